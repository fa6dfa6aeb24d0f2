using System;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.Instrument.Views;

namespace Talrarel.KorDss.Modules.Instrument.Services
{
    /// <summary>
    /// Runs once when the module starts: wires up messaging, then shows the module's ribbon tab.
    /// </summary>
    internal class InstrumentStartupService : IInstrumentStartupService
    {
        private readonly IInstrumentMessageHandlerService _messageHandlerService;
        private readonly IShellNavigatorService _shellNavigatorService;

        public InstrumentStartupService(IInstrumentMessageHandlerService messageHandlerService, IShellNavigatorService shellNavigatorService)
        {
            _messageHandlerService = messageHandlerService;
            _shellNavigatorService = shellNavigatorService;
        }

        /// <summary>
        /// Handlers are registered before the ribbon tab is shown, so selecting the tab finds them.
        /// </summary>
        public void Startup()
        {
            _messageHandlerService.Register();

            var uri = new Uri(typeof(InstrumentRibbonTabView).ToString(), UriKind.Relative);
            _shellNavigatorService.RibbonNavigate(uri);
        }
    }
}
