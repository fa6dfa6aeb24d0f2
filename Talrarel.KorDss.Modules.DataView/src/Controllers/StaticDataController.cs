/*
 * Loading happens only when the filter view closes: the handler subscribed in the constructor
 * reads the chosen sessions from the repository, hands them to the graph tab, builds the grid's
 * columns and rows, adds the map pins, notifies listeners and then shows the stored data view. The
 * session list kept here is the state that HasData and the CSV export read, while the print
 * preview reads the grid collections held by the view model. Until a filter close with session
 * ids, the list is empty, so HasData is false and an export receives no sessions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.DataView.Domain;
using Talrarel.KorDss.Modules.DataView.Services;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Talrarel.KorDss.Modules.DataView.Views.Controls;

namespace Talrarel.KorDss.Modules.DataView.Controllers
{
    /// <summary>
    /// Runs the stored data screen: opens the filter, loads the sessions accepted there into the
    /// graph tab, the measurement data grid and the map, and exports or previews what is loaded.
    /// </summary>
    public class StaticDataController : IStaticDataController
    {
        private readonly IViewDataShellNavigator _viewDataShellNavigator;
        private readonly IStaticDataViewModel _staticDataViewModel;
        private readonly IMultiSensorParameterMeasurementSessionRepository _measurementSessionRepository;
        private readonly IMeasurementSessionCsvExportProcess _measurementSessionCsvExportProcess;
        private readonly MeasurementDataGridFactory _measurementDataGridFactory;
        /// <summary>
        /// Replaced as a whole on each accepted filter, never added to; it starts as an empty list
        /// rather than null so HasData and the export work before any load.
        /// </summary>
        private IList<MultiSensorParameterMeasurementSession> _measurementSessions = new List<MultiSensorParameterMeasurementSession>();

        public StaticDataController(
            IViewDataShellNavigator viewDataShellNavigator,
            IFilterStaticDataViewModel filterStaticDataViewModel,
            IStaticDataViewModel staticDataViewModel,
            IMultiSensorParameterMeasurementSessionRepository measurementSessionRepository,
            IMeasurementSessionCsvExportProcess measurementSessionCsvExportProcess,
            IParamCodeSettings paramCodeSettings,
            IViewDataTranslations translations)
        {
            _viewDataShellNavigator = viewDataShellNavigator;
            _staticDataViewModel = staticDataViewModel;
            _measurementSessionRepository = measurementSessionRepository;
            _measurementSessionCsvExportProcess = measurementSessionCsvExportProcess;
            _measurementDataGridFactory = new MeasurementDataGridFactory(paramCodeSettings, translations);
            // This subscription is the only way sessions get into the controller.
            filterStaticDataViewModel.OnClose += FilterStaticDataViewModelOnClose;
        }

        public event Action OnStaticDataChanged;

        public bool HasData
        {
            get { return _measurementSessions.Any(); }
        }

        public void ExportMeasurementDataToCsv()
        {
            // Hands over the current session list, which is empty before any accepted filter.
            _measurementSessionCsvExportProcess.Export(_measurementSessions);
        }

        public void ShowFilterData(bool showRecentlyImportedData)
        {
            _viewDataShellNavigator.NavigateToFilterStaticData(showRecentlyImportedData);
        }

        public void ShowStaticDataPrintPreview()
        {
            // Passes the collections the grid is showing now, so the preview reflects the last
            // load.
            _viewDataShellNavigator.NavigateToStaticDataPrintPreview(_staticDataViewModel.MeasurementColumns, _staticDataViewModel.MeasurementRowItemViewModels);
        }

        /// <summary>
        /// Null session names mean the filter was cancelled: the overlay closes and what is loaded
        /// stays.
        /// </summary>
        private void FilterStaticDataViewModelOnClose(IEnumerable<string> selectedSessionIds)
        {
            // The overlay is closed in both the cancelled and the accepted case.
            _viewDataShellNavigator.CloseOverlay();
            if (selectedSessionIds == null)
            {
                return;
            }

            // Both lists are materialised, so the repository gets a concrete list and the stored
            // result is not re-queried each time HasData or the export reads it.
            _measurementSessions = _measurementSessionRepository.GetByIds(selectedSessionIds.ToList()).ToList();

            _staticDataViewModel.GraphTab.SetMeasurementSessions(_measurementSessions);

            IEnumerable<ColumnDetail> columns;
            IEnumerable<MeasurementDataGridRowItemViewModel> rows;
            _measurementDataGridFactory.Create(_measurementSessions, out columns, out rows);
            // New collections are assigned instead of being refilled, so bindings to these
            // properties see a new value; MeasurementDataGridView's Columns binding rebuilds its
            // columns on such a change.
            _staticDataViewModel.MeasurementColumns = new ObservableCollection<ColumnDetail>(columns);
            _staticDataViewModel.MeasurementRowItemViewModels = new ObservableCollection<MeasurementDataGridRowItemViewModel>(rows);
            _staticDataViewModel.AddPushPointsFromAvailableData();

            // Copying the delegate first keeps a listener that unsubscribes between the null check
            // and the call from causing a null reference.
            var handler = OnStaticDataChanged;
            if (handler != null)
            {
                handler();
            }

            // Navigation comes last, after the graph, grid, map and listeners have all been
            // updated.
            _viewDataShellNavigator.NavigateToStaticData();
        }
    }
}
