/*
 * Draws one parameter's readings as line series, one per sensor and session, each mirroring an
 * observable collection of chart points. AddSeries keys a line by a title built from serial number
 * and session name, copies the points into a data series and copies them again on every collection
 * change. It stores a closure that later unhooks that handler and removes the line; RemoveSeries
 * runs and drops it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Media;
using Talrarel.Common.Enums;
using Visiblox.Charts;

namespace Talrarel.KorDss.Modules.DataView.Charts
{
    /// <summary>
    /// A chart of one parameter: one line series per sensor and session, each following the
    /// points it was given as they change.
    /// </summary>
    public abstract class BaseParameterChart : Chart
    {
        /// <summary>
        /// Title to the action that unsubscribes a line's collection handler and removes the line,
        /// so the source collection stops holding the handler once the line goes.
        /// </summary>
        private readonly Dictionary<string, Action> _seriesRemovers = new Dictionary<string, Action>();

        protected BaseParameterChart(ParamCode paramCode, bool isVisible, IAxis xAxis)
        {
            ParamCode = paramCode;
            Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
            XAxis = xAxis;
            YAxis = new DoubleAxis();
            Trackball = new TrackballBehaviour();
            var behaviourManager = new BehaviourManager();
            behaviourManager.Behaviours.Add(new PanBehaviour());
            behaviourManager.Behaviours.Add(Trackball);
            Behaviour = behaviourManager;
        }

        /// <summary>
        /// Raised whenever the chart's Visibility changes.
        /// </summary>
        public event VisibilityChangedEventHandler VisibilityChangedEvent;

        public ParamCode ParamCode { get; private set; }

        /// <summary>
        /// The trackball that follows the mouse over this chart.
        /// </summary>
        public TrackballBehaviour Trackball { get; private set; }

        public AxisLabelPosition XLabelPosition
        {
            get { return XAxis.LabelPosition; }
            set { XAxis.LabelPosition = value; }
        }

        public bool ShowXAxis
        {
            get { return XAxis.ShowAxis; }
            set { XAxis.ShowAxis = value; }
        }

        /// <summary>
        /// Adds a line of the given colour for the sensor and session; the line follows later
        /// changes to the points.
        /// </summary>
        public void AddSeries<Tx, Ty>(ObservableCollection<ChartPoint<Tx, Ty>> chartPoints, string sensorSerialNumber, string sessionName, Color color)
        {
            var key = SeriesTitle(sensorSerialNumber, sessionName);
            // A line with the same title is replaced, not duplicated: its old handler is unhooked
            // first, or the old line would stay and keep following its collection.
            RemoveSeries(sensorSerialNumber, sessionName);

            var dataSeries = new DataSeries<Tx, Ty> { Title = key };
            // Any change, even adding one point, clears and copies the whole collection again.
            NotifyCollectionChangedEventHandler follow = (sender, args) => CopyPoints(chartPoints, dataSeries);
            // The collection may already hold points before any change is raised.
            CopyPoints(chartPoints, dataSeries);
            chartPoints.CollectionChanged += follow;

            var lineSeries = new LineSeries { DataSeries = dataSeries, LineStroke = new SolidColorBrush(color) };
            Series.Add(lineSeries);
            _seriesRemovers[key] = () =>
            {
                chartPoints.CollectionChanged -= follow;
                Series.Remove(lineSeries);
            };
        }

        /// <summary>
        /// Removes the sensor and session's line, if shown.
        /// </summary>
        public void RemoveSeries(string sensorSerialNumber, string sessionName)
        {
            Action remove;
            var key = SeriesTitle(sensorSerialNumber, sessionName);
            if (_seriesRemovers.TryGetValue(key, out remove))
            {
                // The entry is dropped before the action runs, so a second call for the same title
                // does nothing.
                _seriesRemovers.Remove(key);
                remove();
            }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // The event carries no arguments, so listeners read Visibility themselves.
            if (e.Property == VisibilityProperty && VisibilityChangedEvent != null)
            {
                VisibilityChangedEvent();
            }
        }

        private static string SeriesTitle(string sensorSerialNumber, string sessionName)
        {
            // "A12" with "Run 1" gives "A12 - Run 1"; with a null or empty session it gives "A12",
            // the same key as the serial number alone.
            return string.IsNullOrEmpty(sessionName) ? sensorSerialNumber : sensorSerialNumber + " - " + sessionName;
        }

        private static void CopyPoints<Tx, Ty>(IEnumerable<ChartPoint<Tx, Ty>> chartPoints, DataSeries<Tx, Ty> dataSeries)
        {
            // Clearing first keeps the data series equal to the collection, including removed
            // points.
            dataSeries.Clear();
            foreach (var chartPoint in chartPoints)
            {
                dataSeries.Add(new DataPoint<Tx, Ty>(chartPoint.XValue, chartPoint.YValue));
            }
        }
    }
}
