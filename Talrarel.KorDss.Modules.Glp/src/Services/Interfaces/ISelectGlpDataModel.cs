using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Modules.Glp.ViewModels;
using Talrarel.KorDss.Wpf.ViewModels.Controls.Selector;

namespace Talrarel.KorDss.Modules.Glp.Services.Interfaces
{
    /// <summary>
    /// Represents the model associated with the GLP Search View
    /// </summary>
    public interface ISelectGlpDataModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The collection of enablable ParamCodes
        /// </summary>
        WeakObservableCollection<IEnableable> ParamCodeEnablementViewModels { get; }

        /// <summary>
        /// The collection of enablable ProbeTypeCodes
        /// </summary>
        WeakObservableCollection<IEnableable> ProbeTypeEnablementViewModels { get; }

        /// <summary>
        /// The unfiltered collection of handheld descriptions
        /// </summary>
        ObservableCollection<Domain.HandheldDescription> HandheldList { get; }

        /// <summary>
        /// The collection of filtered calibration infos from the original source document
        /// </summary>
        ObservableCollection<FilterCalibrationInfoViewModel> FilteredCalibrationInfoList { get; }

        /// <summary>
        /// The serial number to filter on
        /// </summary>
        string SearchSensorSerial { get; set; }

        /// <summary>
        /// The technician to filter on
        /// </summary>
        string SearchTechnician { get; set; }

        /// <summary>
        /// If the Apply Data Button is enabled.
        /// </summary>
        bool IsApplyDataButtonEnabled { get; }

        /// <summary>
        /// If the end date is enabled.
        /// </summary>
        bool IsEndDateEnabled { get; }

        /// <summary>
        /// If we just saw a csv we should show the imported rows
        /// </summary>
        bool ShowRecentlyImportedData { get; set; }

        /// <summary>
        /// The visibility of the ListView of glp results.
        /// </summary>
        Visibility GlpResultsAvailable { get; set; }

        /// <summary>
        /// The StartDateText to filter on
        /// </summary>
        string StartDateText { get; set; }

        /// <summary>
        /// The EndDateText to filter on
        /// </summary>
        string EndDateText { get; set; }

        /// <summary>
        /// The start date used for filtering
        /// </summary>
        DateTime? StartDate { get; set; }

        /// <summary>
        /// The end date used for filtering
        /// </summary>
        DateTime? EndDate { get; set; }

        /// <summary>
        /// Sets the 'Display on GLP-View' toggle for all filtered results.
        /// </summary>
        /// <param name="enabled">The display state.</param>
        void SetEnabledPropertyOfAllFilteredResults(bool enabled);

        /// <summary>
        /// Updates the current handheld list, clearing it and only presenting results from the
        /// selected probe types and param codes. This is run after a setting change as well.
        /// </summary>
        void UpdateHandheldListWithCurrentFilterSelection();

        /// <summary>
        /// Restores the search screen layout to its default arrangement.
        /// </summary>
        void ResetScreenLayout();
    }
}
