using System.Collections.ObjectModel;
using Talrarel.KorDss.Modules.DataView.Domain;
using Talrarel.KorDss.Modules.DataView.Views.Controls;

namespace Talrarel.KorDss.Modules.DataView.Services
{
    /// <summary>
    /// The two screens NavigateToLastView can return to.
    /// </summary>
    public enum ViewDataScreen
    {
        LiveData,
        StaticData
    }

    public delegate void ActiveScreenChangeEventHandler();

    public interface IViewDataShellNavigator
    {
        ViewDataScreen LastViewDataScreenShown { get; }

        /// <summary>
        /// A settable delegate rather than an event, so assigning it replaces any earlier handler.
        /// </summary>
        ActiveScreenChangeEventHandler ActiveScreenChangeEvent { get; set; }

        void NavigateToSelectSite();
        void NavigateToFilterData();

        /// <summary>
        /// This method will naviagate to the last near top level screen shown. This screen was either the LIveData or StaticData screen. This method
        /// sets a flag that indicates DataView navigation should navigate to the last near top level screen shown and not the default. 
        /// </summary>
        void NavigateToLastView();
        void NavigateToLiveData();
        void NavigateToFilterStaticData(bool showRecentlyImportedData);
        void NavigateToStaticData();
        void CloseOverlay();
        /// <summary>
        /// Closes only the named overlay view.
        /// </summary>
        void CloseOverlay(string viewName);
        /// <summary>
        /// The print preview is given the grid's own column and row collections.
        /// </summary>
        void NavigateToStaticDataPrintPreview(ObservableCollection<ColumnDetail> columns, ObservableCollection<MeasurementDataGridRowItemViewModel> rows);
    }
}
