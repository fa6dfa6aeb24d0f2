/*
 * Builds one time chart and one depth chart for each distinct parameter that settings enable
 * across a set of measurement sessions. It also builds a grid of parameter rows for each session,
 * which the user ticks to show that row's data on those charts. SetMeasurementSessions drives
 * everything: it rebuilds the charts, then rebuilds the rows and re-ticks the series that were
 * ticked before the reload. A handler on each row adds or removes a series on the chart for the
 * row's parameter, showing or collapsing the chart, and then refreshes the hint-text visibility.
 */
namespace Talrarel.KorDss.Modules.DataView.ViewModels {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;

    using Microsoft.Practices.Prism;

    using Visiblox.Charts;

    using Talrarel.Common.Enums;
    using Talrarel.KorDss.Common.Extensions;
    using Talrarel.KorDss.Common.Utilities;
    using Talrarel.KorDss.Domain.Models;
    using Talrarel.KorDss.Domain.Settings;
    using Talrarel.KorDss.Modules.DataView.Charts;
    using Talrarel.KorDss.Modules.DataView.Services;

    public class StaticDataGraphTabViewModel : NotifyPropertyChangedBase {
        private readonly ParameterDataGridRowItemViewModelFactory _parameterRowFactory;
        private readonly ChartBehaviorSynchronizer _chartBehaviorSynchronizer;
        private readonly IParamCodeSettings _settings;

        private readonly ChartCollection _timeCharts = new ChartCollection();
        private readonly ChartCollection _depthCharts = new ChartCollection();
        private IList<MultiSensorParameterMeasurementSession> _measurementSessions;
        private readonly LineSeriesColorPicker _lineSeriesColorPicker;

        public StaticDataGraphTabViewModel(ParameterDataGridRowItemViewModelFactory parameterRowFactory,
            ChartBehaviorSynchronizer chartBehaviorSynchronizer, IParamCodeSettings settings) {

            _parameterRowFactory = parameterRowFactory;
            _chartBehaviorSynchronizer = chartBehaviorSynchronizer;
            _settings = settings;
            ParameterRowItemViewModels = new BindingList<ParameterDataGridRowItemViewModel>();
            _lineSeriesColorPicker = new LineSeriesColorPicker();
            ChartAggregate = new ChartCollectionAggregate();
        }

        /// <summary>
        /// The hint is visible only while no row has either graph ticked, including when the grid
        /// is empty; Hidden keeps its layout space rather than collapsing it.
        /// </summary>
        public Visibility PleaseSelectGraphTextVisibility {
            get {
                return ParameterRowItemViewModels.Any(x => x.IsMeasurementGraphEnabled || x.IsProfileGraphEnabled) ? Visibility.Hidden : Visibility.Visible;
            }
        }

        /// <summary>
        /// True once SetMeasurementSessions has stored a non-null list.
        /// </summary>
        public bool SavedSessionsPopulated {
            get { return _measurementSessions != null; }
        }

        /// <summary>
        /// The same list instance is captured by every row handler, so later Enable calls search
        /// this list for the session to plot.
        /// </summary>
        public void SetMeasurementSessions(IList<MultiSensorParameterMeasurementSession> measurementSessions) {
            _measurementSessions = measurementSessions;
            InitControls(_measurementSessions);
        }

        /// <summary>
        /// Charts must be rebuilt before the grid, because re-ticking old selections in
        /// InitParameterDataGrid adds series to whichever charts exist at that moment.
        /// </summary>
        private void InitControls(IList<MultiSensorParameterMeasurementSession> measurementSessions) {
            InitCharts(measurementSessions);
            InitParameterDataGrid(measurementSessions);
            RaisePropertyChangedEvent(() => Charts);
        }

        private void InitCharts(IEnumerable<MultiSensorParameterMeasurementSession> measurementSessions) {
            // Flattens every measurement key's parameter, removes duplicates and drops parameters
            // disabled in settings. For example, keys (Temp,s1), (Temp,s2) and (Cond,s1) with Cond
            // disabled give [Temp], so one time chart and one depth chart.
            var foundParameters =
                measurementSessions.SelectMany(x => x.MultiSensorParameterMeasurements)
                    .SelectMany(x => x.SensorParameterMeasurements)
                    .Select(x => x.Key.Parameter)
                    .Distinct().Where(x => _settings.IsEnabled(x))
                    .ToList();


            // The two collections are reused across reloads; only ChartAggregate is replaced.
            _timeCharts.Clear();
            _timeCharts.AddRange(foundParameters.Select(x => new TimeChart(x, false)));
            // Time charts share pan along the DateTimeAxis zoom and share trackballs; depth charts
            // below share only pan, along the DoubleAxis zoom.
            _chartBehaviorSynchronizer.SyncChartsToPanUniformly(_timeCharts, DateTimeAxis.ZoomProperty);
            _chartBehaviorSynchronizer.SyncChartTrackballs(_timeCharts);

            _depthCharts.Clear();
            _depthCharts.AddRange(foundParameters.Select(x => new DepthChart(x, false)));
            _chartBehaviorSynchronizer.SyncChartsToPanUniformly(_depthCharts, DoubleAxis.ZoomProperty);

            // Combines both collections, which the Charts property then reads.
            ChartAggregate = new ChartCollectionAggregate(new[] { _timeCharts, _depthCharts });
        }

        private void InitParameterDataGrid(IList<MultiSensorParameterMeasurementSession> measurementSessions) {
            // Series keys of ticked rows are captured before the rows are cleared, so the
            // selections can be restored on the new rows.
            List<SeriesKey> timeSeriesKeys = ParameterRowItemViewModels.Where(x => x.IsMeasurementGraphEnabled).Select(x => x.SeriesKey).ToList();
            List<SeriesKey> depthSeriesKeys = ParameterRowItemViewModels.Where(x => x.IsProfileGraphEnabled).Select(x => x.SeriesKey).ToList();
            ParameterRowItemViewModels.Clear();
            int sessionIndex = 0;
            foreach (MultiSensorParameterMeasurementSession measurementSession in measurementSessions) {
                // The index is pre-incremented, so the first session is passed 1.
                var parameterRows = _parameterRowFactory.CreateRows(measurementSession.State, ++sessionIndex).ToList();
                ParameterRowItemViewModels.AddRange(parameterRows);

                foreach (var parameterRow in parameterRows) {
                    // The handler captures this call's measurementSessions list. It locates the
                    // series by the row's session name and by a sensor parameter built from the
                    // row's parameter and serial number.
                    parameterRow.PropertyChanged += (sender, args) => {
                        var row = sender as ParameterDataGridRowItemViewModel;
                        if (row != null) {
                            if (args.PropertyName == this.GetPropertyName(() => row.IsMeasurementGraphEnabled)) {
                                var sensorParameter = new SensorParameter(row.ParamCode, row.SensorSerialNumber);
                                if (row.IsMeasurementGraphEnabled) {
                                    EnableTimeSeries(measurementSessions, sensorParameter, row.SessionName);
                                }
                                else {
                                    DisableTimeSeries(sensorParameter, row.SessionName);
                                }
                            }

                            if (args.PropertyName == this.GetPropertyName(() => row.IsProfileGraphEnabled)) {
                                var sensorParameter = new SensorParameter(row.ParamCode, row.SensorSerialNumber);
                                if (row.IsProfileGraphEnabled) {
                                    EnableDepthSeries(measurementSessions, sensorParameter, row.SessionName);
                                }
                                else {
                                    DisableDepthSeries(sensorParameter, row.SessionName);
                                }
                            }

                            // Raised after any property change on the row, not only the two graph
                            // flags.
                            RaisePropertyChangedEvent(() => PleaseSelectGraphTextVisibility);
                        }
                    };
                    
                    // Copies into the row the values of every measurement in this session whose
                    // key matches the row's parameter and sensor serial number.
                    foreach (var measurement in measurementSession.MultiSensorParameterMeasurements) {
                        var filteredMeasurements = measurement.SensorParameterMeasurements.Where(x => x.Key.Parameter == parameterRow.ParamCode && x.Key.SensorSerialNumber == parameterRow.SensorSerialNumber).ToList();
                        parameterRow.Measurements.AddRange(filteredMeasurements.Select(x => x.Value));
                    }
                }
            }

            // Rows whose key no longer exists after the reload are skipped. Only the first row
            // with an equal key is re-ticked, which then goes through that row's handler if the
            // row raises PropertyChanged for the change.
            foreach (SeriesKey seriesKey in timeSeriesKeys) {
                ParameterDataGridRowItemViewModel row = ParameterRowItemViewModels.FirstOrDefault(x => x.SeriesKey.Equals(seriesKey));
                if (row != null) {
                    row.IsMeasurementGraphEnabled = true;
                }
            }
            foreach (SeriesKey seriesKey in depthSeriesKeys) {
                ParameterDataGridRowItemViewModel row = ParameterRowItemViewModels.FirstOrDefault(x => x.SeriesKey.Equals(seriesKey));
                if (row != null) {
                    row.IsProfileGraphEnabled = true;
                }
            }
        }

        private void EnableDepthSeries(IEnumerable<MultiSensorParameterMeasurementSession> measurementSessions, SensorParameter sensorParameter, string sessionName) {

            // No depth chart exists for a parameter that is disabled in settings. This returns
            // early in that case, as the time methods do.
            var chart = _depthCharts.FirstOrDefault(ch => ch.ParamCode == sensorParameter.Parameter);
            if (chart == null) {
                return;
            }
            chart.Visibility = Visibility.Visible;

            // Cond is passed to GetDepthMeasurements when settings enable it; otherwise Cond25C is
            // passed.
            var pullMethod = ParamCode.Cond25C;
            if (_settings.IsEnabled(ParamCode.Cond)) {
                pullMethod = ParamCode.Cond;
            }

            // First throws InvalidOperationException if no session has both this name and a state
            // for the sensor parameter.
            var session = measurementSessions.First(x => x.State.SessionName == sessionName && x.State.HasSensorState(sensorParameter));
            var chartPoints = session
                .GetDepthMeasurements(pullMethod, sensorParameter)
                .Select(x => new ChartPoint<double, double>(x.Depth, x.Value)).ToObservableCollection();
            // The colour index is the chart's series count before adding, so the third series
            // added to a chart is given index 2.
            chart.AddSeries(chartPoints, sensorParameter.SensorSerialNumber, session.State.SessionName,
                this._lineSeriesColorPicker.GetColor(sensorParameter.Parameter, chart.Series.Count));
        }

        /// <summary>
        /// Removes the series for this serial number and session name, and collapses the chart once
        /// it has no series left.
        /// </summary>
        private void DisableDepthSeries(SensorParameter sensorParameter, string sessionName) {
            var chart = _depthCharts.FirstOrDefault(ch => ch.ParamCode == sensorParameter.Parameter);
            if (chart == null) {
                return;
            }
            chart.RemoveSeries(sensorParameter.SensorSerialNumber, sessionName);
            if (!chart.Series.Any()) {
                chart.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Mirrors EnableDepthSeries, but plots time against value and needs no conductivity
        /// method.
        /// </summary>
        private void EnableTimeSeries(IEnumerable<MultiSensorParameterMeasurementSession> measurementSessions, SensorParameter sensorParameter, string sessionName) {
            var chart = _timeCharts.FirstOrDefault(ch => ch.ParamCode == sensorParameter.Parameter);
            if (chart == null) {
                return;
            }

            chart.Visibility = Visibility.Visible;

            // Throws InvalidOperationException like the depth lookup if no session matches both
            // name and sensor state.
            var session = measurementSessions.First(x => x.State.SessionName == sessionName && x.State.HasSensorState(sensorParameter));
            var chartPoints = session
                .GetTimeMeasurements(sensorParameter)
                .Select(x => new ChartPoint<DateTime, double>(x.Time, x.Value)).ToObservableCollection();
            chart.AddSeries(chartPoints, sensorParameter.SensorSerialNumber, session.State.SessionName,
                this._lineSeriesColorPicker.GetColor(sensorParameter.Parameter, chart.Series.Count));
        }

        /// <summary>
        /// Same removal and collapse rule as DisableDepthSeries, applied to the time charts.
        /// </summary>
        private void DisableTimeSeries(SensorParameter sensorParameter, string sessionName) {
            var chart = _timeCharts.FirstOrDefault(ch => ch.ParamCode == sensorParameter.Parameter);
            if (chart == null) {
                return;
            }

            chart.RemoveSeries(sensorParameter.SensorSerialNumber, sessionName);
            if (!chart.Series.Any()) {
                chart.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Starts as an empty aggregate from the constructor and is replaced on each InitCharts
        /// call.
        /// </summary>
        public ChartCollectionAggregate ChartAggregate { get; private set; }

        /// <summary>
        /// Rebuilt from ChartAggregate on each read, so the view picks up new charts when
        /// InitControls raises the Charts change.
        /// </summary>
        public ObservableCollection<Chart> Charts {
            get { return ChartAggregate.Charts.ToObservableCollection(); }
        }

        /// <summary>
        /// Row handlers are attached only to rows added by InitParameterDataGrid, not to rows
        /// placed in a list assigned through this setter.
        /// </summary>
        public BindingList<ParameterDataGridRowItemViewModel> ParameterRowItemViewModels { get; set; }
    }
}
