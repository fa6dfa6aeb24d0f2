/*
 * Declares the one member every settings tab shares: a read-only Header string.
 */
namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    public interface ISettingsViewModel
    {
        string Header { get; }
    }
}
