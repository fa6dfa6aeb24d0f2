using System.Reflection;
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Modules.Instrument.ViewModels;

namespace Talrarel.KorDss.Modules.Instrument.Services
{
    /// <summary>
    /// Turns messenger traffic into ribbon and navigation changes for the Instrument module.
    /// Registrations are keyed by this instance, so Unregister removes them all.
    /// </summary>
    internal class InstrumentMessageHandlerService : IInstrumentMessageHandlerService
    {
        private readonly IMessenger _messenger;
        private readonly IInstrumentRibbonTabViewModel _instrumentRibbonTabViewModel;
        private readonly IInstrumentNavigatorService _navigatorService;

        public InstrumentMessageHandlerService(IMessenger messenger, IInstrumentRibbonTabViewModel instrumentRibbonTabViewModel, IInstrumentNavigatorService navigatorService)
        {
            _messenger = messenger;
            _instrumentRibbonTabViewModel = instrumentRibbonTabViewModel;
            _navigatorService = navigatorService;
        }

        public void Register()
        {
            // The ribbon is disabled while a recording runs and enabled again when it stops.
            _messenger.Register<MeasurementRecordingStartingMessage>(this, message => _instrumentRibbonTabViewModel.InstrumentRibbonTabEnabled = false);
            _messenger.Register<MeasurementRecordingStoppingMessage>(this, message => _instrumentRibbonTabViewModel.InstrumentRibbonTabEnabled = true);
            _messenger.Register<NavigateToModuleMessage>(this, HandleNavigateToModuleMessage);
        }

        public void Unregister()
        {
            _messenger.Unregister(this);
        }

        /// <summary>
        /// Navigates only when the module name holds this assembly's name followed by a dot, so
        /// the InstrumentConfig module's tab does not match.
        /// </summary>
        private void HandleNavigateToModuleMessage(NavigateToModuleMessage message)
        {
            var moduleName = Assembly.GetExecutingAssembly().GetName().Name;
            if (message.ModuleName.Contains(moduleName + "."))
            {
                _navigatorService.NavigateToInstrumentMap();
            }
        }
    }
}
