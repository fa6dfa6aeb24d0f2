/*
 * Declares writing a KorDssSettings object to a caller-given file location.
 */
namespace Talrarel.KorDss.Shell.Settings
{
    public interface IKorDssSettingsFileSaver
    {
        void Save(KorDssSettings korDssSettings, string settingsFileLocation);
    }
}
