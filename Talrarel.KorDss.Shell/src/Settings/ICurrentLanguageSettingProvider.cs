/*
 * Declares the language name and OS-culture flag, plus the settings-saved event.
 */
namespace Talrarel.KorDss.Shell.Settings
{
    public interface ICurrentLanguageSettingProvider : ISaveNotifier
    {
        string CurrentLanguage { get; set; }

        bool UseOsSetCulture { get; set; }
    }
}
