/*
 * Defines a ribbon tab view model that is told the current site by name only.
 */
namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    public interface IViewDataRibbonTabViewModel
    {
        void SetCurrentSite(string siteName);
    }
}
