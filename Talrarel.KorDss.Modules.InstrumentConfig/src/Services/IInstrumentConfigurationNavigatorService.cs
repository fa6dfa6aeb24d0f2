/*
 * Declares navigation to the instrument configuration screens. Site group modification and site
 * modification each have two overloads, one with no argument and one taking a name. CloseOverlay
 * and a print preview taking an InstrumentConfigViewModel complete the set.
 */
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    public interface IInstrumentConfigurationNavigatorService
    {
        void NavigateToViewInstruConfig();
        void NavigateToManageSiteGroups();
        void NavigateToSiteGroupModification();
        void NavigateToSiteGroupModification(string siteGroupName);
        void NavigateToManageSites();
        void NavigateToSiteModification();
        void NavigateToSiteModification(string siteName);
        void NavigateToManageInstruConfigView();
        void CloseOverlay();
        void NavigateToPrintPreview(InstrumentConfigViewModel vm);
    }
}
