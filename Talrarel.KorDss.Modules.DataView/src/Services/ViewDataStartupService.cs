/*
 * Sets up the data-view module when Startup is called. It sets the Xceed toolkit license and hands
 * the ribbon-tab and binary-import message handlers to the aggregate message handler service. Only
 * after that list is passed does it register that service, then the measurement sync service.
 * Finally it shows the module's ribbon tab in the shell.
 */
using System.Collections.Generic;
using System;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.DataView.Controllers;
using Talrarel.KorDss.Modules.DataView.Messenging;
using Talrarel.KorDss.Modules.DataView.Services;
using Xceed.Wpf.Toolkit;

namespace Talrarel.KorDss.Modules.DataView.Services
{
    public class ViewDataStartupService : IViewDataStartupService
    {
        /// <summary>
        /// All five services come in through the constructor and are used only by Startup.
        /// </summary>
        private readonly IShellNavigatorService _shellNavigatorService;
        private readonly ISyncMeasurementDataService _syncMeasurementDataService;
        private readonly IViewDataRibbonTabViewModelMessageHandlingService _viewDataRibbonTabViewModelMessageHandlingService;
        private readonly IImportBinarySensorDataMessageHandler _importBinarySensorDataMessageHandler;
        private readonly IAggregateMessageHandlerService _aggregateMessageHandlerService;

        public ViewDataStartupService(IShellNavigatorService shellNavigatorService, 
            ISyncMeasurementDataService syncMeasurementDataService,
            IViewDataRibbonTabViewModelMessageHandlingService viewDataRibbonTabViewModelMessageHandlingService,
            IImportBinarySensorDataMessageHandler importBinarySensorDataMessageHandler,
            IAggregateMessageHandlerService aggregateMessageHandlerService)
        {
            _shellNavigatorService = shellNavigatorService;
            _syncMeasurementDataService = syncMeasurementDataService;
            _viewDataRibbonTabViewModelMessageHandlingService = viewDataRibbonTabViewModelMessageHandlingService;
            _importBinarySensorDataMessageHandler = importBinarySensorDataMessageHandler;
            _aggregateMessageHandlerService = aggregateMessageHandlerService;
        }

        public void Startup()
        {

            // Registers the Xceed license phrase
            Licenser.LicenseKey = "YOUR-XCEED-LICENSE-KEY";

            // Exactly these two handlers are passed, in a list built fresh on each Startup call,
            // before Register is called on the aggregate.
            _aggregateMessageHandlerService.UpdateMessageHandlerServicesAvailable(new List<IMessageHandlerService>()
                                                          {
                                                              _viewDataRibbonTabViewModelMessageHandlingService, 
                                                              _importBinarySensorDataMessageHandler
                                                          });
            _aggregateMessageHandlerService.Register();

            _syncMeasurementDataService.Register();

            // The ribbon tab is navigated to last, after all registrations have been made.
            var uri = new Uri(typeof(Views.ViewDataRibbonTab).ToString(), UriKind.Relative);
            _shellNavigatorService.RibbonNavigate(uri);
        }
    }
}
