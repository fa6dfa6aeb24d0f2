using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Modules.DataView.Charts;
using Talrarel.KorDss.Modules.DataView.Services;
using Talrarel.Wpf.Utilities;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Regions;
using Visiblox.Charts;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
	public class LiveDataViewModel : NotifyPropertyChangedBase, IRegionMemberLifetime, ILiveDataViewModel
	{
		private readonly ParameterDataGridRowItemViewModelFactory _parameterRowFactory;
		private readonly ChartBehaviorSynchronizer _chartBehaviorSynchronizer;
		private WeakPropertyChangedHandler<ILiveDataModel> _weakModelHandheldStateChangedObserver = null;
		private WeakCollectionPropertyObserver<ParameterDataGridRowItemViewModel> _parameterDataGridRowItemViewModel_IsMeasurementGraphEnabled_Observer;
		private WeakCollectionPropertyObserver<ParameterDataGridRowItemViewModel> _parameterDataGridRowItemViewModel_IsProfileGraphEnabled_Observer;
		private bool _isDeviceConnected;
		private bool _captureSingleTextDisplayTrigger;
		private bool _captureInProgressTextDisplayed;
		private readonly ChartCollection _timeCharts = new ChartCollection();
		private readonly ChartCollection _depthCharts = new ChartCollection();

        /// <summary>
        /// Constructs an instance of <see cref="LiveDataViewModel"/>. The constructor takes the
        /// rows factory as an injected dependency.
        /// </summary>
        /// <param name="parameterRowFactory">The parameter row factory.</param>
        /// <param name="chartBehaviorSynchronizer">The chart behavior synchronizer.</param>
		public LiveDataViewModel(ParameterDataGridRowItemViewModelFactory parameterRowFactory, ChartBehaviorSynchronizer chartBehaviorSynchronizer)
		{
			_parameterRowFactory = parameterRowFactory;
			_chartBehaviorSynchronizer = chartBehaviorSynchronizer;
            ParameterDataGridRows = new WeakObservableCollection<ParameterDataGridRowItemViewModel>();
            ChartAggregate = new ChartCollectionAggregate();
		}

		/// <summary>
		/// Gets the chart aggregate which allows the view to expose this member's charts
		/// as view model bound properties.
		/// </summary>
		public ChartCollectionAggregate ChartAggregate { get; private set; }

		/// <summary>
		/// Gets the charts of <see cref="ChartAggregate"/>.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<Chart> Charts { get { return ChartAggregate.Charts.ToObservableCollection(); } }

		/// <summary>
		/// Gets the collection of <see cref="ParameterDataGridRowItemViewModel"/>s to bind the user interface to.
		/// </summary>
		public WeakObservableCollection<ParameterDataGridRowItemViewModel> ParameterDataGridRows { get; private set; }

        /// <summary>
        /// Gets visibility of the text asking the user to select graphs; which 
        /// only becomes visible when a device is connected, but no graphs are checked.
        /// </summary>
        public Visibility PleaseSelectGraphTextVisibility
        {
            get
            {
                // The prompt is hidden while disconnected so it never shows alongside the "No
                // Connected Devices" text.
                if (IsAnyGraphEnabled || !IsDeviceConnected)
                    return Visibility.Hidden;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets visibility of the text "No Connected Devices", which is only invisible
        /// when a device is connected.
        /// </summary>
        public Visibility NoConnectedDevicesTextVisibility
        {
            get
            {
                if (IsDeviceConnected)
                    return Visibility.Hidden;
                else
                    return Visibility.Visible;
            }
        }

		/// <summary>
		/// <para>Gets or sets if a device is connected.</para>
		/// <para>Changing this property also updates the visibility of the
		///     "No Connected Devices" and graph selection texts.
		/// </para>
		/// </summary>
		public bool IsDeviceConnected
		{
			get { return _isDeviceConnected; }
			set
			{
				// Equal values are ignored so the two visibility texts are not re-raised
				// needlessly.
				if (value == _isDeviceConnected) return;

				_isDeviceConnected = value;
                RaisePropertyChangedEvent(() => IsDeviceConnected);
                RaisePropertyChangedEvent(() => NoConnectedDevicesTextVisibility);
                RaisePropertyChangedEvent(() => PleaseSelectGraphTextVisibility);
			}
		}

		/// <summary>
		/// <para>Gets or sets the trigger for displaying the single capture text.</para>
		/// <para>Setting it always notifies the view of a change from false to true.</para>
		/// </summary>
		public bool CaptureSingleTextDisplayTrigger
		{
			get { return _captureSingleTextDisplayTrigger; }
			set
			{
				// Resetting to false and raising first guarantees the view sees a false-to-true
				// transition every time, so a trigger bound to the true value fires on each single
				// capture even when the field was already true.
				_captureSingleTextDisplayTrigger = false;
				RaisePropertyChangedEvent(() => CaptureSingleTextDisplayTrigger);
				_captureSingleTextDisplayTrigger = true;
				RaisePropertyChangedEvent(() => CaptureSingleTextDisplayTrigger);
			}
		}

        /// <summary>
        /// Reacts to the coordinator's message to capture a single measurement -
        /// by notifying the view to display the single capture text.
        /// </summary>
        public void ReactToSingleMeasurement()
        {
            CaptureSingleTextDisplayTrigger = true;
        }

		/// <summary>
		/// Gets whether or not any of the parameter's graph enabled properties are true.
		/// </summary>
		public bool IsAnyGraphEnabled
		{
			get { return ParameterDataGridRows.Any(x => x.IsMeasurementGraphEnabled || x.IsProfileGraphEnabled); }
		}

		/// <summary>
		/// <para>Gets or sets if the "Data Capture In Progress" text should be displayed.</para>
		/// <para>The text is displayed as long as this property is true.</para>
		/// </summary>
		public bool CaptureInProgressTextDisplayed
		{
			get { return _captureInProgressTextDisplayed; }
			set
			{
				// There is no equality check, so the view is notified on every set, including
				// repeated begin or end messages.
				_captureInProgressTextDisplayed = value;
                RaisePropertyChangedEvent(() => CaptureInProgressTextDisplayed);
			}
		}

        /// <summary>
        /// Reacts to the coordinator's message to start recording - by notifying
        /// the view to display the text "Capture In Progress".
        /// </summary>
        public void ReactToBeginRecording()
        {
            CaptureInProgressTextDisplayed = true;
        }

        /// <summary>
        /// Reacts to the coordinator's message to end the database recording - by notifying
        /// the view to STOP displaying the text "Capture In Progress".
        /// </summary>
        public void ReactToEndRecording()
        {
            CaptureInProgressTextDisplayed = false;
        }

		/// <summary>
		/// Gets a flag to indicate that this view model should not be removed from the region it is a member of.
		/// </summary>
		public bool KeepAlive
		{
			// Returning true keeps this view model in the region so charts and checked rows
			// survive navigation.
			get { return true; }  // This view should be brought back to the foreground when navigating back.
		}

        public ILiveDataModel Model { get; private set; }
		/// <summary>
		/// Sets the model.
		/// </summary>
		/// <param name="model">The model to set.</param>
        public void SetModel(ILiveDataModel model)
        {
            Model = model;

            Action OnModelChanged = () =>
            {
                InitCharts();
                InitParameterDataGridRows();
            };

            // The observer is held in a field so the weak handler stays reachable; each call
            // replaces the previous observer, so only the latest model drives a rebuild.
            _weakModelHandheldStateChangedObserver = new WeakPropertyChangedHandler<ILiveDataModel>(model);
            _weakModelHandheldStateChangedObserver.AddHandler(() => model.HandheldState, OnModelChanged);
            _weakModelHandheldStateChangedObserver.AddHandler(() => model.AvailableSensorParameters, OnModelChanged);

            // The first build runs here directly because the handlers registered above only fire
            // on later changes to HandheldState or AvailableSensorParameters.
            InitCharts();
            InitParameterDataGridRows();
        }

		/// <summary>
		/// Initializes the graphs.
		/// </summary>
		private void InitCharts()
		{
			// Charts are rebuilt from scratch, so any series added earlier is discarded and has to
			// be re-added through the row change handlers.
			ChartAggregate.Charts.Clear();

			// Distinct keeps one time chart and one depth chart per parameter even when several
			// sensors report the same parameter; series for each sensor are then added by key.
			var parameters = Model.AllSensorParameters.Select(x => x.Parameter).Distinct().ToList();

			// Create the collection of individual charts.
			_timeCharts.Clear();
			_timeCharts.AddRange(parameters.Select(x => new TimeChart(x,false)));
			// Time and depth charts are synced on separate axis types (DateTime zoom versus double
			// zoom), so panning one time chart moves only the other time charts.
			_chartBehaviorSynchronizer.SyncChartsToPanUniformly(_timeCharts, AxisBase<DateTime>.ZoomProperty);
			// Only the time charts share a trackball; the depth charts are synced for panning
			// alone.
			_chartBehaviorSynchronizer.SyncChartTrackballs(_timeCharts);

			_depthCharts.Clear();
			_depthCharts.AddRange(parameters.Select(x => new DepthChart(x,false)));
			_chartBehaviorSynchronizer.SyncChartsToPanUniformly(_depthCharts, AxisBase<double>.ZoomProperty);

			// The aggregate is replaced instead of refilled, so anything bound to the old instance
			// keeps stale charts; Charts is re-raised so the view picks up the new one.
			ChartAggregate = new ChartCollectionAggregate(new[]{_timeCharts, _depthCharts});
			RaisePropertyChangedEvent(() => Charts);
		}

        /// <summary>
        /// Initializes the parameters and sensors datagrid rows.
        /// </summary>
		private void InitParameterDataGridRows()
		{
			// The checked rows are captured before the grid is cleared because the rebuilt rows
			// start unchecked; without this list a model change would silently drop every plotted
			// graph.
			var timeGraphParameters = ParameterDataGridRows.Where(x => x.IsMeasurementGraphEnabled).Select(x => x.SensorParameter).ToList();
			var depthGraphParameters = ParameterDataGridRows.Where(x => x.IsProfileGraphEnabled).Select(x => x.SensorParameter).ToList();

			ParameterDataGridRows.Clear();
			// 1 is passed through to the factory unchanged; its meaning is decided there.
			ParameterDataGridRows.AddRange(_parameterRowFactory.CreateRows(Model.HandheldState, 1));
            // Observers are attached before the graph flags are restored below, so re-enabling a
            // row goes through the change handlers and adds its series back to the freshly built
            // charts.
            InitParameterDataGridRowsPropertyObservers();

			// Now that the rows are created, attach the known measurements to them.
			foreach(var row in ParameterDataGridRows)
				if(Model.ParameterValueDictionary.ContainsKey(row.SensorParameter))
					row.Measurements = Model.ParameterValueDictionary[row.SensorParameter];

			// Re-enable the graphs that were enabled before the rows were recreated.
			EnableTimeCharts(timeGraphParameters);
			EnableDepthCharts(depthGraphParameters);

			RaisePropertyChangedEvent(() => ParameterDataGridRows);
			RaisePropertyChangedEvent(() => IsAnyGraphEnabled);
			RaisePropertyChangedEvent(() => PleaseSelectGraphTextVisibility);
		}

        /// <summary>
        /// A previously plotted parameter is re-enabled only if a sensor with the same parameter
        /// and serial number is still available, so graphs for a removed sensor stay off.
        /// </summary>
        private void EnableDepthCharts(IEnumerable<SensorParameter> sensorParameters)
        {
            foreach (var sensorParameter in sensorParameters)
                if (Model.AvailableSensorParameters.Any(x =>
                                                        x.Parameter == sensorParameter.Parameter &&
                                                        x.SensorSerialNumber == sensorParameter.SensorSerialNumber))
                {
                    // Rows are matched with SensorParameter.Equals, which can be stricter than the
                    // parameter and serial number check above; a parameter that passes but has no
                    // equal row is skipped.
                    var row = ParameterDataGridRows.FirstOrDefault(x => x.SensorParameter.Equals(sensorParameter));
                    if (row != null) row.IsProfileGraphEnabled = true;
                }
        }
        private void EnableTimeCharts(IEnumerable<SensorParameter> sensorParameters)
        {
            foreach (var sensorParameter in sensorParameters)
                if (Model.AvailableSensorParameters.Any(x =>
                                                        x.Parameter == sensorParameter.Parameter &&
                                                        x.SensorSerialNumber == sensorParameter.SensorSerialNumber))
                {
                    var row = ParameterDataGridRows.FirstOrDefault(x => x.SensorParameter.Equals(sensorParameter));
                    if (row != null) row.IsMeasurementGraphEnabled = true;
                }
        }

        private void InitParameterDataGridRowsPropertyObservers()
        {
            // On an empty grid no observers are created and the earlier ones stay in place; the
            // First() expressions below are only used to name the property, but they need at least
            // one row to be safe.
            if (ParameterDataGridRows.Any())
            {
                _parameterDataGridRowItemViewModel_IsMeasurementGraphEnabled_Observer = new WeakCollectionPropertyObserver<ParameterDataGridRowItemViewModel>(ParameterDataGridRows);
                _parameterDataGridRowItemViewModel_IsMeasurementGraphEnabled_Observer.Add(() => ParameterDataGridRows.First().IsMeasurementGraphEnabled, OnIsTimeGraphEnabledChanged);

                _parameterDataGridRowItemViewModel_IsProfileGraphEnabled_Observer = new WeakCollectionPropertyObserver<ParameterDataGridRowItemViewModel>(ParameterDataGridRows);
                _parameterDataGridRowItemViewModel_IsProfileGraphEnabled_Observer.Add(() => ParameterDataGridRows.First().IsProfileGraphEnabled, OnIsDepthGraphEnabledChanged);
            }
        }

		/// <summary>
		/// Called when [is time graph enabled changed].
		/// </summary>
		/// <param name="row">The row.</param>
		private void OnIsTimeGraphEnabledChanged(ParameterDataGridRowItemViewModel row)
		{
			// The empty string is the same first key part on both add and remove, so a series is
			// removed under exactly the key it was added with.
			var parameterKey = new SeriesKey("", row.SensorParameter);
			// Indexing the dictionary throws if the model has no time series for this parameter;
			// the handler assumes every grid row has one.
			if (row.IsMeasurementGraphEnabled)
				_timeCharts.AddSeries(parameterKey, Model.TimeSeriesValueDictionary[row.SensorParameter]);
			else
				_timeCharts.RemoveSeries(parameterKey);
			RaisePropertyChangedEvent(() => IsAnyGraphEnabled);
			RaisePropertyChangedEvent(() => PleaseSelectGraphTextVisibility);
		}

        /// <summary>
		/// Called when [is depth graph enabled changed].
		/// </summary>
		/// <param name="row">The row.</param>
		private void OnIsDepthGraphEnabledChanged(ParameterDataGridRowItemViewModel row)
		{
			var parameterKey = new SeriesKey("", row.SensorParameter);
			if (row.IsProfileGraphEnabled)
				_depthCharts.AddSeries(parameterKey, Model.DepthSeriesValueDictionary[row.SensorParameter]);
			else
				_depthCharts.RemoveSeries(parameterKey);
			RaisePropertyChangedEvent(() => IsAnyGraphEnabled);
			RaisePropertyChangedEvent(() => PleaseSelectGraphTextVisibility);
		}
	}
}
