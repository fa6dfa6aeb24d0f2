/*
 * Defines the view model for picking a site: name and description search text, a filtered binding
 * list of sites with the current selection, and visibility and enabled flags for the list,
 * progress ring and buttons. A map control is given through SetMapProvider, and SiteSelectedEvent
 * reports the chosen Site.
 */
using System.ComponentModel;
using System.Windows;
using Talrarel.KorDss.Wpf.Utilities;
using Talrarel.KorDss.Wpf.Views.Controls;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    public interface ISelectSiteViewModel
    {
        void SetMapProvider(ICustomMapControl mappingService);
        event SiteSelectedEventHandler SiteSelectedEvent;
        Visibility ListViewVis { get; }
        Visibility ProgressRingVis { get; set; }
        bool ProgressRingActive { get; set; }
        bool IsCancelButtonEnabled { get; set; }
        string SiteNameSearch { get; set; }
        string SiteDescriptionSearch { get; set; }
        SiteViewModel SelectedSite { get; set; }
        BindingList<SiteViewModel> FilteredDataList { get; set; }
        bool IsApplyDataButtonEnabled { get; }
        Visibility DataResultsAvailable { get; set; }
        ICustomMapControl MappingService { get; }
        double MapRowHeight { get; }

    }
}
