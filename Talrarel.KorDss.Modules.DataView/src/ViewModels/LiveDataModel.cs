/*
 * Keeps the live readings for one handheld in three stores keyed by sensor parameter: time chart
 * points, depth chart points and plain value lists, each capped at MaxMeasurementCount with the
 * oldest dropped first. The keys come from the sensor states of HandheldState. Assigning a new
 * state empties the old collections and rebuilds the keys from it. Each incoming multi-parameter
 * measurement is fanned out to all three stores, with depth points added only when the state has a
 * depth sensor. A settings event recomputes which parameters are enabled for display.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Xpf.Editors.Helpers;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.DataView.Charts;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
                      public class LiveDataModel : NotifyPropertyChangedBase, ILiveDataModel
    {
        /// <summary>
        /// Cap shared by the saved measurement list and every per-parameter collection.
        /// </summary>
        public const int MaxMeasurementCount = 1000;
        private HandheldState _handheldState;
        private readonly IParamCodeSettings _settings;

        public IDictionary<SensorParameter, ObservableCollection<ChartPoint<DateTime, double>>> TimeSeriesValueDictionary { get; private set; }

        public IDictionary<SensorParameter, ObservableCollection<ChartPoint<double, double>>> DepthSeriesValueDictionary { get; private set; }

        public IDictionary<SensorParameter, ObservableCollection<double>> ParameterValueDictionary { get; private set; }

        public IList<SensorParameter> AllSensorParameters { get; private set; }

        public IList<SensorParameter> AvailableSensorParameters { get; private set; }

        public HandheldState HandheldState
        {
            get { return _handheldState; }
            set
            {
                _handheldState = value;

                // Empties the existing collections before InitData drops them and adds new ones,
                // so anything still holding the old collections sees them cleared rather than left
                // with stale points.
                ClearMeasurements();
                InitData();

                RaisePropertyChangedEvent(() => HandheldState);
            }
        }



        /// <summary>
        /// The latest measurements are kept here up to MaxMeasurementCount, and ClearMeasurements does not empty it.
        /// </summary>
        private readonly IList<MultiSensorParameterMeasurement> _savedMeasurements = new List <MultiSensorParameterMeasurement>();


        public LiveDataModel(HandheldState handheldState, IParamCodeSettings settings)
        {
            _handheldState = handheldState;
            _settings = settings;
            // Keeps AvailableSensorParameters in step with enablement changes made after
            // construction.
            _settings.ParamCodeEnablementChangedEvent += OnParamCodeEnablementChangedEvent;
            // These must exist before InitData below, which clears and fills them.
            DepthSeriesValueDictionary = new Dictionary<SensorParameter, ObservableCollection<ChartPoint<double, double>>>();
            ParameterValueDictionary = new Dictionary<SensorParameter, ObservableCollection<double>>();
            TimeSeriesValueDictionary = new Dictionary<SensorParameter, ObservableCollection<ChartPoint<DateTime, double>>>();

            AllSensorParameters = new List<SensorParameter>();
            AvailableSensorParameters = new List<SensorParameter>();
            InitData();
        }

        public void ClearAll()
        {
            // Goes through the HandheldState setter, so measurements are cleared and keys rebuilt
            // from a newly constructed state.
            HandheldState = new HandheldState();
        }

        public void ClearMeasurements()
        {
            // Only the contents are removed; keys and collection instances stay, so bindings keep
            // the same instances.
            TimeSeriesValueDictionary.Values.ForEach(x => x.Clear());
            DepthSeriesValueDictionary.Values.ForEach(x => x.Clear());
            ParameterValueDictionary.Values.ForEach(x => x.Clear());
        }

        private void InitData()
        {
            // One SensorParameter per code of each sensor; e.g. two sensors reporting 3 and 2
            // codes give 5 entries.
            AllSensorParameters.Clear();
            foreach (SensorState sensorState in HandheldState.SensorStates)
            {
                foreach (var parameterCode in sensorState.Parameters)
                {
                    AllSensorParameters.Add(new SensorParameter(parameterCode, sensorState.SerialNumber));
                }
            }

            // A new list replaces the old one rather than being edited, and the change event tells
            // bound views to read it again.
            AvailableSensorParameters = GetAvailableSensorParameters();
            RaisePropertyChangedEvent(() => AvailableSensorParameters);

            TimeSeriesValueDictionary.Clear();
            DepthSeriesValueDictionary.Clear();
            ParameterValueDictionary.Clear();
            // Every parameter gets an empty collection in each store, enabled or not; if two
            // entries compare equal, Dictionary.Add throws ArgumentException.
            foreach (var sensorParameter in AllSensorParameters)
            {
                TimeSeriesValueDictionary.Add(sensorParameter, new ObservableCollection<ChartPoint<DateTime, double>>());
                DepthSeriesValueDictionary.Add(sensorParameter, new ObservableCollection<ChartPoint<double, double>>());
                ParameterValueDictionary.Add(sensorParameter, new ObservableCollection<double>());
            }
        }

        private IList<SensorParameter> GetAvailableSensorParameters()
        {
            // Filters by parameter code only, so every sensor carrying a disabled code is left
            // out.
            return AllSensorParameters.Where(x => _settings.IsEnabled(x.Parameter)).ToList();
        }

        public void AddMultiParameterMeasurement(MultiSensorParameterMeasurement measurement)
        {
            // One add per call means removing a single oldest entry keeps the list at most
            // MaxMeasurementCount; e.g. the 1001st add removes index 0, leaving 1000.
            _savedMeasurements.Add(measurement);
            if (_savedMeasurements.Count > MaxMeasurementCount)
            {
                _savedMeasurements.RemoveAt(0);
            }

            // Depth points need a depth reading to pair with, so this store is skipped when the
            // state has no depth sensor parameters.
            if (HandheldState.DepthSensorParameters.Any())
            {
                AddMultiParameterMeasurementToDepthSerieses(HandheldState, measurement);
            }

            AddMultiParameterMeasurementToTimeSerieses(measurement);

            AddMultiParameterMeasurementToParameterValues(measurement);
        }

        private void OnParamCodeEnablementChangedEvent()
        {
            AvailableSensorParameters = GetAvailableSensorParameters();
            RaisePropertyChangedEvent(() => AvailableSensorParameters);
        }

        private void AddMultiParameterMeasurementToParameterValues(MultiSensorParameterMeasurement measurement)
        {
            // Readings whose key is not among the current state's parameters are ignored.
            foreach (var keyValuePair in measurement.SensorParameterMeasurements)
            {
                if (ParameterValueDictionary.ContainsKey(keyValuePair.Key))
                {
                    var values = ParameterValueDictionary[keyValuePair.Key];
                    values.Add(keyValuePair.Value);
                    LimitParameterValuesCount(values);
                }
            }
        }

        private void LimitParameterValuesCount(ObservableCollection<double> parameterValues)
        {
            // Removes only one item, relying on callers adding one value before each check.
            if (parameterValues.Count > MaxMeasurementCount)
            {
                parameterValues.Remove(parameterValues.First());
            }
        }

        private void AddMultiParameterMeasurementToTimeSerieses(MultiSensorParameterMeasurement measurement)
        {
            foreach (var keyValuePair in measurement.SensorParameterMeasurements)
            {
                if(TimeSeriesValueDictionary.ContainsKey(keyValuePair.Key))
                {
                    var chartPoints = TimeSeriesValueDictionary[keyValuePair.Key];
                    // Each point pairs the measurement's time with the reading.
                    chartPoints.Add(new ChartPoint<DateTime, double>(measurement.Time, keyValuePair.Value));
                    LimitTimeChartPointsCount(chartPoints);
                }
            }
        }

        private void LimitTimeChartPointsCount(ObservableCollection<ChartPoint<DateTime,double>> chartPoints)
        {
            if (chartPoints.Count > MaxMeasurementCount)
            {
                chartPoints.Remove(chartPoints.First());
            }
        }

        private void AddMultiParameterMeasurementToDepthSerieses(HandheldState handheldState, MultiSensorParameterMeasurement measurement)
        {
            foreach (var measurementKeyValuePair in measurement.SensorParameterMeasurements)
            {
                if (DepthSeriesValueDictionary.ContainsKey(measurementKeyValuePair.Key))
                {
                    // The first depth sensor parameter is the depth source for every series.
                    var depthSensorParameter = handheldState.DepthSensorParameters.First();
                    // Measurements without a depth reading from that sensor add no depth point, so
                    // a depth series can have fewer points than its time series.
                    if (measurement.HasDepth(depthSensorParameter))
                    {
                        var chartPoints = DepthSeriesValueDictionary[measurementKeyValuePair.Key];
                        var depthMeasurement = measurement.GetDepthMeasurement(depthSensorParameter, measurementKeyValuePair.Key);
                        // Depth goes on the x axis and the reading on the y axis.
                        chartPoints.Add(new ChartPoint<double, double>(depthMeasurement.Depth, depthMeasurement.Value));
                        LimitDepthChartPointsCount(chartPoints);
                    }
                }
            }
        }

        private void LimitDepthChartPointsCount(ObservableCollection<ChartPoint<double,double>> chartPoints)
        {
            // Same single-removal trimming as the time and value series.
            if (chartPoints.Count > MaxMeasurementCount)
            {
                chartPoints.Remove(chartPoints.First());
            }
        }
    }
}
