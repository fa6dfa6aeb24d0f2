/*
 * Declares one read-only string of version text for the splash view model.
 */
namespace Talrarel.KorDss.Shell.ViewModels
{
    public interface ISplashWindowViewModel
    {
        string VersionText { get; }
    }
}
