/*
 * Runs the shell's one-time startup steps against a Unity container, resolving each service it
 * needs as it goes. Startup registers the modules' translation services and starts optional sync
 * services. It then wires connection events to growl notifications, settles the UI culture from
 * stored settings, and finally begins observing language changes. Choosing the language may change
 * UseOsSetCulture or CurrentLanguage in the settings manager and save them.
 */
using System.Linq;
using Unity;
using System.Collections.Generic;
using System.Globalization;
using Talrarel.KorDss.Shell.Services;
using Talrarel.Localization;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Shell.Startup
{
    public class ShellStartupService 
    {
        private readonly IUnityContainer _container;
        private readonly ILocalizationSettingsObserver _localizationSettingsObserver;

        public ShellStartupService(IUnityContainer container,
                                   ILocalizationSettingsObserver localizationSettingsObserver)
        {
            _container = container;
            _localizationSettingsObserver = localizationSettingsObserver;
        }

        /// <summary>
        /// Translations are registered before the culture is chosen, and the language observer is
        /// attached last. As a result, the setting changes made while resolving the language happen
        /// before observing starts.
        /// </summary>
        public void Startup() 
        {
            RegisterTranslationServices();
            StartSyncServices();
            InitGrowlNotificationService();
            UpdateCurrentLanguage();
            ObserveLanguageChange();           
       }

        private void RegisterTranslationServices()
        {
            // The six translation sets registered here match the six defaults built in
            // TranslationServiceInitializer.GetLocalization.
            LocalizationContext.Instance.RegisterTranslationService(_container.Resolve<ShellTranslations>());
            LocalizationContext.Instance.RegisterTranslationService(_container.Resolve<InstrumentTranslations>());
            LocalizationContext.Instance.RegisterTranslationService(_container.Resolve<InstrumentConfigurationTranslations>());
            LocalizationContext.Instance.RegisterTranslationService(_container.Resolve<HomeScreenTranslations>());
            LocalizationContext.Instance.RegisterTranslationService(_container.Resolve<GlpViewerTranslations>());
            LocalizationContext.Instance.RegisterTranslationService(_container.Resolve<ViewDataTranslations>());
        }

        private void StartSyncServices()
        {
            IServiceSettingsProvider serviceSettingsProvider = _container.Resolve<IServiceSettingsProvider>();
            // Each sync service is resolved and registered only when its own provider flag is set.
            // Otherwise it is never created.
            if (serviceSettingsProvider.ShouldAutoDownloadBitmaps)
            {
                _container.Resolve<SyncBitmapService>().Register();
            }

            if (serviceSettingsProvider.ShouldAutoDownloadCsvs)
            {
                _container.Resolve<SyncCsvService>().Register();
            }
        }

        private void InitGrowlNotificationService()
        {
            IGrowlNotificationService growlService = _container.Resolve<IGrowlNotificationService>();
            IConnectionManager connectionManager = _container.Resolve<IConnectionManager>();
            IDispatcher dispatcher = _container.Resolve<IDispatcher>();

            // Each connection event hands its reaction to dispatcher.Invoke instead of calling the
            // growl service on the thread that raised the event. The probe lists are captured in
            // lambdas and passed along unchanged.
            connectionManager.DeviceUnexpectedlyDisconnectedEvent += delegate
                {
                    dispatcher.Invoke(growlService.ReactToDeviceUnexpectedlyDisconnected);
                };

            connectionManager.DeviceProbesAddedEvent += delegate(IEnumerable<ProbeType> addedProbes)
                {
                    dispatcher.Invoke(() => growlService.ReactToProbesAdded(addedProbes));
                };

            connectionManager.DeviceProbesRemovedEvent += delegate(IEnumerable<ProbeType> removedProbes)
                {
                    dispatcher.Invoke(() => growlService.ReactToProbesRemoved(removedProbes));
                };
        }

        private void UpdateCurrentLanguage()
        {
            ISettingsManager settingsManager = _container.Resolve<ISettingsManager>();
            ILocalizationService localizationService = _container.Resolve<ILocalizationService>();

            // On first startup, the culture already active in the localization service is adopted.
            // Its native name is stored as the language, and no supported-culture lookup takes
            // place.
            if (settingsManager.FirstTimeStartup)
            {
                settingsManager.CurrentLanguage = localizationService.CurrentCulture.NativeName;
            }
            else
            {
                // This runs first because it may switch UseOsSetCulture off, which changes which
                // of the branches below is taken.
                AdjustUseOsSetCultureSettingBasedOnOsCultureLanguageCombo(localizationService, settingsManager);
                
                if (settingsManager.UseOsSetCulture)
                {
                    CultureInfo language = localizationService.SupportedCultures
                                                            .FirstOrDefault(
                                                                lang => lang.NativeName == settingsManager.CurrentLanguage);
                    // If the stored language matches no supported culture, the OS-culture mode is
                    // turned off and saved. The method then returns with the current culture left
                    // unchanged for this run.
                    if (language == null)
                    {
                        settingsManager.UseOsSetCulture = false;
                        settingsManager.Save();

                        return;
                    }

                    // Combines the chosen language with the OS's current regional culture, so that
                    // text comes from the stored language while formats follow the OS.
                    localizationService.CurrentCulture = localizationService.GenerateNewCultureFromLanguageAndRegionalCultures(
                          language,
                          CultureInfo.CurrentCulture);
                }
                else if (localizationService.SupportedCultures.Any(
                             lang => lang.NativeName == settingsManager.CurrentLanguage))
                {
                    localizationService.CurrentCulture =
                        localizationService.SupportedCultures.First(
                            lang => lang.NativeName == settingsManager.CurrentLanguage);
                }
                else
                {
                    // Falls back to the first supported culture when the stored name matches none,
                    // and stores that culture's native name as the new current language.
                    localizationService.CurrentCulture = localizationService.SupportedCultures.First();
                    settingsManager.CurrentLanguage = localizationService.CurrentCulture.NativeName;
                }
            }
        }

        private void AdjustUseOsSetCultureSettingBasedOnOsCultureLanguageCombo(ILocalizationService localizationService, ISettingsManager settingsManager)
        {
            CultureInfo currentLanguageCulture =
                localizationService.SupportedCultures.FirstOrDefault(lang => lang.NativeName == settingsManager.CurrentLanguage);

            // When there is no matching culture, nothing is changed here, and
            // UpdateCurrentLanguage handles the missing match itself.
            if (currentLanguageCulture == null)
            {
                return;
            }

            string newCultureName = localizationService
                .GenerateNewCultureNameFromLanguageAndRegionalCultures(currentLanguageCulture,
                    localizationService.DefaultCulture);

            // The probe combines the language with DefaultCulture, whereas UpdateCurrentLanguage
            // later combines it with CultureInfo.CurrentCulture. If the system cannot build the
            // combined name, the OS-culture mode is disabled and saved.
            bool isCultureNameSupportedBySystem =
                localizationService.IsCultureNameSupportedBySystem(newCultureName);
            if (!isCultureNameSupportedBySystem)
            {
                settingsManager.UseOsSetCulture = false;
                settingsManager.Save();
            }
        }

        private void ObserveLanguageChange()
        {
            // The provider is resolved from the container here, after the language settings above
            // have been settled.
            _localizationSettingsObserver.Observe(_container.Resolve<ICurrentLanguageSettingProvider>());
        }
    }
}
