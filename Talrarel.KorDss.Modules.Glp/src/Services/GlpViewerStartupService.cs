#region Using Directives

using System;

using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.Glp.Services.Interfaces;
using Talrarel.KorDss.Modules.Glp.Views;

#endregion

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Service which starts the Glp viewer
    /// </summary>
    public class GlpViewerStartupService : IGlpViewerStartupService
    {

        private readonly IShellNavigatorService _navigator;
        private readonly ISyncGlpService _syncGlpService;
        private readonly IGlpMessageHandlerService _messageHandlerService;

        /// <summary>
        /// Instantiates a new instance of the StartupService class.
        /// </summary>
        public GlpViewerStartupService(IShellNavigatorService navigator, ISyncGlpService syncGlpService, IGlpMessageHandlerService messageHandlerService)
        {
            _navigator = navigator;
            _syncGlpService = syncGlpService;
            _messageHandlerService = messageHandlerService;
        }

        #region IStartupService Members

        /// <summary>
        /// Registers the sync and message handler services and shows the Glp Viewer ribbon tab
        /// </summary>
        public void Startup()
        {
            // The sync and message handler services are registered before the ribbon tab is shown,
            // so the tab's commands can rely on them being in place.
            _syncGlpService.Register();
            _messageHandlerService.Register();
            ShowRibbonTab(_navigator);
        }

        /// <summary>
        /// Displays the Glp Viewer ribbon tab
        /// </summary>
        private void ShowRibbonTab(IShellNavigatorService navigatorService)
        {
            // The relative Uri is the view's full type name, which matches the name the view was
            // registered under in the container.
            var tabViewUri = new Uri(typeof(GLPViewerRibbonTabView).ToString(), UriKind.Relative);
            navigatorService.RibbonNavigate(tabViewUri);
        } 

        #endregion
    }
}
