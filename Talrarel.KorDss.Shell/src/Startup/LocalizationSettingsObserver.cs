/*
 * Switches the application's culture whenever the observed language setting provider raises its
 * saved event. With UseOsSetCulture on, it applies the culture provider's default culture;
 * otherwise it applies the provider's current language. Observe must be called before any save for
 * the switch to happen, and each call adds another subscription.
 */
using System;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.Startup
{
    public class LocalizationSettingsObserver : ILocalizationSettingsObserver
    {
        private readonly ICurrentCultureProvider _currentCultureProvider;
        private ICurrentLanguageSettingProvider _currentLanguageSettingProvider;

        public LocalizationSettingsObserver(ICurrentCultureProvider currentCultureProvider)
        {
            if (currentCultureProvider == null)
            {
                throw new ArgumentNullException("currentCultureProvider");
            }
            _currentCultureProvider = currentCultureProvider;
        }

        public void Observe(ICurrentLanguageSettingProvider currentLanguageSettingProvider)
        {
            if (currentLanguageSettingProvider == null)
            {
                throw new ArgumentNullException("currentLanguageSettingProvider");
            }
            _currentLanguageSettingProvider = currentLanguageSettingProvider;
            _currentLanguageSettingProvider.SettingsSavedEvent += CurrentLanguageSettingProviderOnSettingsSavedEvent;
        }

        /// <summary>
        /// UseOsSetCulture is read from the event argument, but the language comes from the
        /// provider stored by the most recent Observe call.
        /// </summary>
        private void CurrentLanguageSettingProviderOnSettingsSavedEvent(ISettingsManager settings)
        {
            if (settings.UseOsSetCulture)
            {
                _currentCultureProvider.SetCurrentCulture(_currentCultureProvider.DefaultCulture);
            }
            else
            {
                _currentCultureProvider.SetCurrentCulture(_currentLanguageSettingProvider.CurrentLanguage);
            }
        }
    }
}
