/*
 * Starts the home module. Startup first subscribes the home message handlers. It then asks the
 * shell navigator to show the home ribbon tab, which it names by a relative URI built from that
 * view's type name.
 */
namespace Talrarel.KorDss.Modules.Home
{
    using System;

    using Talrarel.KorDss.Domain.Interfaces;
    using Talrarel.KorDss.Modules.Home.Domain;
    using Talrarel.KorDss.Modules.Home.Services;
    using Talrarel.KorDss.Modules.Home.Views;

    internal class HomeScreenModuleInitializationService : IHomeScreenModuleInitializationService
    {
        private readonly IHomeMessageHandlerService _messageHandlerService;

        private readonly IShellNavigatorService _navigatorService;

        private readonly IDeviceAttachmentHandler _deviceAttachmentHandler;

        public HomeScreenModuleInitializationService(
            IHomeMessageHandlerService messageHandlerService,
            IShellNavigatorService navigatorService,
            IDeviceAttachmentHandler deviceAttachmentHandler)
        {
            this._messageHandlerService = messageHandlerService;
            this._navigatorService = navigatorService;
            this._deviceAttachmentHandler = deviceAttachmentHandler;
        }

        public void Startup()
        {
            this._messageHandlerService.Register();

            // Type.ToString gives the full type name, e.g.
            // Talrarel.KorDss.Modules.Home.Views.HomeScreenRibbonTabView. That string, as a
            // relative URI, is the only identity the navigator receives for the tab.
            var uri = new Uri(typeof(HomeScreenRibbonTabView).ToString(), UriKind.Relative);
            this._navigatorService.RibbonNavigate(uri);
        }
    }
}
