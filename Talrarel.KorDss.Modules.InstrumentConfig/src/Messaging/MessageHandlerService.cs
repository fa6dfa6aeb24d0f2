/*
 * Subscribes this service on an MVVM Light messenger and forwards each message to an injected
 * collaborator. Culture messages go to the localization service, XML import messages go to the
 * configuration importer, and recording, site and device messages go to the ribbon view model.
 * Module navigation messages go to the navigator, but only when they name this assembly. Nothing
 * is subscribed until Register is called. Unregister drops every subscription at once, so a host
 * that calls Register must pair it with Unregister to stop receiving messages.
 */
using System.Reflection;
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels;
using Talrarel.Localization;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Messaging
{
    public class MessageHandlerService : IMessageHandlerService
    {
        private readonly IInstrumentConfigurationNavigatorService _navigator;
        private readonly ILocalizationService _localizationService;
        private readonly IMessenger _messenger;
        private readonly IInstruConfigRibbonViewModel _instruConfigRibbonViewModel;
        private readonly IInstrumentConfigFileImporter _configFileImporter;

        public MessageHandlerService(IMessenger messenger, 
            IInstruConfigRibbonViewModel instruConfigRibbonViewModel, 
            IInstrumentConfigFileImporter configFileImporter,
            ILocalizationService localizationContext,
            IInstrumentConfigurationNavigatorService navigator)
        {
            _navigator = navigator;
            _localizationService = localizationContext;
            _messenger = messenger;
            _instruConfigRibbonViewModel = instruConfigRibbonViewModel;
            _configFileImporter = configFileImporter;
        }

        /// <summary>
        /// Subscribes to all message types in one call; the two helpers split the subscriptions by
        /// the part of the module that sends them.
        /// </summary>
        public void Register()
        {
            RegisterViewInstruConfigViewModel();
            RegisterRibbon();
            _messenger.Register<UpdateCurrentCultureMessage>(this, HandleUpdateCurrentCultureMessage);
        }

        private void RegisterViewInstruConfigViewModel()
        {
            _messenger.Register<ImportConfigurationFromXmlMessage>(this, HandleImportConfigurationFromXmlMessage);
        }

        private void RegisterRibbon()
        {
            _messenger.Register<ShowAllDevicesDisconnectedMessage>(this, HandleShowAllDevicesDisconnectedMessage);
            // Starting a recording disables the ribbon and stopping re-enables it, so the ribbon
            // stays locked while a capture is in progress.
            _messenger.Register<MeasurementRecordingStartingMessage>(this, HandleStartCaptureSequenceMessage);
            _messenger.Register<MeasurementRecordingStoppingMessage>(this, HandleStopCaptureSequenceMessage);
            _messenger.Register<NavigateToModuleMessage>(this, HandleNavigateToModuleMessage);
            _messenger.Register<NavigateCreateNewSitesMessage>(this,HandleNavigateCreateNewSitesMessage);
            _messenger.Register<NavigateManageSitesMessage>(this,HandleNavigateManageSitesMessage);
        }

        private void HandleUpdateCurrentCultureMessage(UpdateCurrentCultureMessage message)
        {
            // Assigns the culture carried by the message, letting translated text follow a culture
            // change broadcast elsewhere.
            _localizationService.CurrentCulture = message.Culture;
        }

        private void HandleImportConfigurationFromXmlMessage(ImportConfigurationFromXmlMessage message)
        {
           // Hands over the file names and progress callback unchanged, so the importer alone
           // decides how progress is reported.
           _configFileImporter.Import(message.FileNames, message.ProgressCallback);
        }

        public void Unregister()
        {
            // Removes every registration this instance made, for all message types at once.
            _messenger.Unregister(this);
        }

        #region Ribbon Message Handler

        private void HandleNavigateManageSitesMessage(NavigateManageSitesMessage obj)
        {
            _instruConfigRibbonViewModel.ManageSites();
        }

        private void HandleNavigateCreateNewSitesMessage(NavigateCreateNewSitesMessage obj)
        {
            _instruConfigRibbonViewModel.CreateNewSite();
        }

        private void HandleStopCaptureSequenceMessage(MeasurementRecordingStoppingMessage obj)
        {
            _instruConfigRibbonViewModel.InstruConfigRibbonEnabled = true;
        }

        private void HandleStartCaptureSequenceMessage(MeasurementRecordingStartingMessage obj)
        {
            _instruConfigRibbonViewModel.InstruConfigRibbonEnabled = false;
        }

        private void HandleShowAllDevicesDisconnectedMessage(ShowAllDevicesDisconnectedMessage obj)
        {
            _instruConfigRibbonViewModel.ShowAllDevicesDisconnected();
        }

        private void HandleNavigateToModuleMessage(NavigateToModuleMessage message)
        {
            // The simple name of the assembly running this code serves as the module identity to
            // match against.
            var moduleName = Assembly.GetExecutingAssembly().GetName().Name;
            // The match is a substring test with a trailing dot. If the assembly were "A.B", then
            // "A.B.Views.Main" matches, while "A.B" alone and "A.BExtra.View" do not. ModuleName
            // must not be null here.
            if (message.ModuleName.Contains(moduleName + "."))
            {
                _navigator.NavigateToViewInstruConfig();
            }
        }
        #endregion
    }
}
