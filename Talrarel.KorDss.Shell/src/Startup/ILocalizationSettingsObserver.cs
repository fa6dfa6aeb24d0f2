/*
 * Declares one call handing an observer the language provider, including its save event.
 */
using Talrarel.KorDss.Shell.Settings;

namespace Talrarel.KorDss.Shell.Startup
{
    public interface ILocalizationSettingsObserver
    {
        void Observe(ICurrentLanguageSettingProvider currentLanguageSettingProvider);
    }
}
