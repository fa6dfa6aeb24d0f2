/*
 * Declares navigation between GLP screens: selecting data, viewing data, print preview, and
 * closing an overlay.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Modules.Glp.ViewModels.Printing;

namespace Talrarel.KorDss.Modules.Glp.Services
{
	public interface IGlpNavigatorService
    {
        void CloseOverlay();

		void NavigateToSelectGlpData();

		void NavigateToViewGlpData();

        /// <summary>
        /// Print preview receives the records to show directly.
        /// </summary>
        void NavigateToPrintPreview(IEnumerable<GlpRecordViewModel> glpRecords);
    }
}
