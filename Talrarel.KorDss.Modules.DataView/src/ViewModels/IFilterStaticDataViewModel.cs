/*
 * Defines the view model for the static-data filter screen, extending IViewModel with a list of
 * strings as its type argument. It holds search criteria: site name, folder tag, sensor serial,
 * technician, and start and end dates, each date with a text form. It also holds the filtered
 * site-session list with its selection, parameter-code toggles, and visibility and enabled flags
 * for the list, progress ring and messages. A map control is supplied through SetMapProvider and
 * read back as MappingService. OnClose hands back the chosen session IDs.
 */
using System;
using System.Collections.Generic;
using Talrarel.Common.Enums;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.DataView.ViewModels.Controls;
using Talrarel.KorDss.Wpf.Views.Controls;
using Talrarel.KorDss.Wpf.ViewModels.Controls.Selector;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    public interface IFilterStaticDataViewModel : IViewModel<IList<string>>
    {
        void SetMapProvider(ICustomMapControl mappingService);
        event FilterStaticDataAcceptEventHandler OnClose;
        ICustomMapControl MappingService { get; }
        System.Windows.Visibility ListViewVis { get; }
        System.Windows.Visibility ProgressRingVis { get; }
        bool IsSelectAllEnabled { get; set; }
        bool ShowRecentlyImportedData { get; }
        SiteSessionListItemViewModel SelectedSiteSessionViewModel { get; set; }
        /// <summary>
        /// Each item in this weak observable collection is an IEnableable, one per parameter code,
        /// that the filter can switch on or off.
        /// </summary>
        WeakObservableCollection<IEnableable> ParamCodeEnableables { get; set; }
        string SearchSiteName { get; set; }
        string FolderTagCriteria { get; set; }
        string SearchSensorSerial { get; set; }
        string SearchTechnician { get; set; }
        List<SiteSessionListItemViewModel> FilteredSiteSessionViewModels { get; set; }
        bool CanDeleteSelectedData { get; }
        bool CanCancel { get; }
        bool CanAcceptDataSelection { get; }
        bool IsEndDateEnabled { get; }
        System.Windows.Visibility NoDataResultsAvailableMessageVisibility { get;}
        string StartDateText { get; set; }
        string EndDateText { get; set; }
        DateTime? StartDate { get; set; }
        string NotificationText { get; set; }
        DateTime? EndDate { get; set; }
        double MapRowHeight { get; }
        string MeasurementResultsSelected { get; }
        System.Windows.Visibility MeasurementResultsSelectedVis { get; }
        void SignalToRefreshDataUponNextView();
    }
}
