/*
 * Bridges messenger traffic to the home screen. Register subscribes three handlers on the injected
 * messenger, with this object as recipient. Recording start and stop messages disable and
 * re-enable the home ribbon through its view model. A navigate message naming this assembly
 * switches the main area to the home view.
 */
namespace Talrarel.KorDss.Modules.Home.Services
{
    using System;
    using System.Reflection;

    using GalaSoft.MvvmLight.Messaging;

    using Talrarel.KorDss.Domain.Interfaces;
    using Talrarel.KorDss.Domain.MessageObjects;
    using Talrarel.KorDss.Modules.Home.ViewModels;
    using Talrarel.KorDss.Modules.Home.Views;

    internal class HomeMessageHandlerService : IHomeMessageHandlerService
    {
        private readonly IHomeScreenRibbonTabViewModel _homeScreenRibbonTabViewModel;

        private readonly IShellNavigatorService _shellNavigatorService;

        private readonly IMessenger _messenger;

        public HomeMessageHandlerService(
            IMessenger messenger, 
            IHomeScreenRibbonTabViewModel homeScreenRibbonTabViewModel, 
            IShellNavigatorService shellNavigatorService)
        {
            this._homeScreenRibbonTabViewModel = homeScreenRibbonTabViewModel;
            this._shellNavigatorService = shellNavigatorService;
            this._messenger = messenger;
        }

        public void Register()
        {
            this.RegisterHomeScreenRibbonTabViewModel();
        }

        public void Unregister()
        {
            // Unregistering by recipient removes every subscription made with this object as
            // recipient, which covers all three made in RegisterHomeScreenRibbonTabViewModel.
            this._messenger.Unregister(this);
        }

        private void RegisterHomeScreenRibbonTabViewModel()
        {
            this._messenger.Register<MeasurementRecordingStartingMessage>(this, this.HandleStartSavingDataSequenceMessage);
            this._messenger.Register<MeasurementRecordingStoppingMessage>(this, this.HandleStopSavingDataSequenceMessage);
            this._messenger.Register<NavigateToModuleMessage>(this, this.HandleNavigateToModuleMessage);
        }

        private void HandleStopSavingDataSequenceMessage(MeasurementRecordingStoppingMessage obj)
        {
            this._homeScreenRibbonTabViewModel.HomeScreenRibbonEnabled = true;
        }

        private void HandleStartSavingDataSequenceMessage(MeasurementRecordingStartingMessage obj)
        {
            this._homeScreenRibbonTabViewModel.HomeScreenRibbonEnabled = false;
        }

        private void HandleNavigateToModuleMessage(NavigateToModuleMessage message)
        {
            string moduleName = Assembly.GetExecutingAssembly().GetName().Name;
            // The assembly name must appear followed by a dot. For an assembly named
            // Talrarel.KorDss.Modules.Home, a module name of
            // Talrarel.KorDss.Modules.Home.HomeScreenModuleRoot navigates, while the bare assembly
            // name returns here.
            if (!message.ModuleName.Contains(moduleName + "."))
            {
                return;
            }

            // The main-area target is the home view's full type name as a relative URI, built the
            // same way as the ribbon URI in the initialization service.
            var uri = new Uri(typeof(HomeView).ToString(), UriKind.Relative);
            this._shellNavigatorService.MainAreaNavigate(uri);
        }
    }
}
