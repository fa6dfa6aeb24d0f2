/*
 * Maps GLP navigation requests onto the shell navigator. The select-data view and print preview
 * open in the overlay, and the viewer opens in the main area. Views are addressed by relative Uris
 * built from their full type names, matching the container's named view registrations.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.Glp.Services.Interfaces;
using Talrarel.KorDss.Modules.Glp.ViewModels.Printing;
using Talrarel.KorDss.Modules.Glp.Views;

#endregion

namespace Talrarel.KorDss.Modules.Glp.Services
{
    internal class GlpNavigatorService: IGlpNavigatorService
    {
        #region Constructors and Destructors

        public GlpNavigatorService(IShellNavigatorService shellNavigatorService)
        {
            _shellNavigatorService = shellNavigatorService;
        }

        #endregion

        #region Interface Implementations

        #region IGlpNavigatorService Members

        public void CloseOverlay()
        { 
			// Also serves as the print preview's close handler.
			_shellNavigatorService.CloseOverlay();
        }

        public void NavigateToSelectGlpData()
        {
            // The Uri text must equal the name used when SelectGlpDataView was registered, or the
            // shell cannot resolve the view.
            var uri = new Uri(typeof(SelectGlpDataView).ToString(), UriKind.Relative);
            _shellNavigatorService.OverlayNavigate(uri);
        }

        /// <summary>
        /// The viewer panel is a single instance so we just navigate to it and it'll refresh.  
        /// </summary>
        public void NavigateToViewGlpData()
        {
            var uri = new Uri(typeof(ViewGlpView).ToString(), UriKind.Relative);
            _shellNavigatorService.MainAreaNavigate(uri);
        }


        public void NavigateToPrintPreview(IEnumerable<GlpRecordViewModel> glpRecords)
        {
            // The preview is created directly and handed over as an object, not resolved through a
            // Uri.
            var overlay = new GlpReportPreview();
            // Subscribing before navigation ensures that closing the preview closes the overlay.
            overlay.OnClose += CloseOverlay;
            // Records are assigned before display so the preview has its data when shown.
            overlay.GlpRecordsSource = glpRecords;

            _shellNavigatorService.OverlayNavigate(overlay);
        }

        #endregion

        #endregion

        #region Instance Variables

        private readonly IShellNavigatorService _shellNavigatorService;

        #endregion

    }
}
