/*
 * Keeps one chart per parameter code and keeps each chart's visibility and x-axis layout in step
 * with the series it shows. AddSeries and RemoveSeries find the chart for a series by its
 * parameter. A chart is shown when a series arrives and collapsed when its last series leaves. Any
 * change to the collection, or a visibility change raised by a chart added to it, reruns
 * UpdateAxes. After that, only the last visible chart draws its x axis, and x labels on visible
 * charts are hidden once more than five of them are visible.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Editors.Helpers;
using Visiblox.Charts;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Talrarel.KorDss.Wpf.Converters;

namespace Talrarel.KorDss.Modules.DataView.Charts
{
    public class ChartCollection : ObservableCollection<BaseParameterChart>
    {
        /// <summary>
        /// This is the number of visible charts up to which x labels stay shown; above it, labels
        /// on the visible charts are hidden.
        /// </summary>
        private const int MaxExpandedChartCount = 5;
        /// <summary>
        /// One picker is shared by all charts, and it picks each colour from the parameter and the
        /// chart's series count.
        /// </summary>
        private readonly LineSeriesColorPicker _lineSeriesColorPicker;
        
        public ChartCollection()
        {
            _lineSeriesColorPicker = new LineSeriesColorPicker();
            CollectionChanged += OnCollectionChanged;
        }

        public void AddSeries<Tx, Ty>(SeriesKey seriesKey, ObservableCollection<ChartPoint<Tx, Ty>> observableCollection)
        {
            // First throws InvalidOperationException when no chart has this parameter, so the
            // chart must already be in the collection before its series are added.
            var chart = this.First(ch => ch.ParamCode == seriesKey.Parameter);

            // Because we are showing at least one, make the charts visible
            chart.Visibility = Visibility.Visible;
            
            // The colour index is the series count before adding, so a chart's first series gets
            // index 0, its second gets 1, and so on.
            chart.AddSeries(observableCollection, seriesKey.SensorSerialNumber, seriesKey.SessionName, _lineSeriesColorPicker.GetColor(seriesKey.Parameter, chart.Series.Count));
        }

        public void RemoveSeries(SeriesKey seriesKey)
        {
            // Unlike AddSeries, an unknown parameter is ignored here.
            var chart = this.FirstOrDefault(x => x.ParamCode == seriesKey.Parameter);
            if (chart == null)
            {
                return;
            }
            
            chart.RemoveSeries(seriesKey.SensorSerialNumber, seriesKey.SessionName);

            // Collapsing an emptied chart takes it out of VisibleCharts, so it no longer counts
            // toward the label limit or competes for the x axis.
            if (chart.Series.Any() == false)
            {
                chart.Visibility = Visibility.Collapsed;
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // This runs for every kind of change, removals and resets included, not only
            // additions.
            UpdateAxes();
            if(notifyCollectionChangedEventArgs.NewItems != null)
            {
                // Only items arriving through this event get the visibility handler.
                foreach(var newItem in notifyCollectionChangedEventArgs.NewItems)
                {
                    (newItem as BaseParameterChart).VisibilityChangedEvent += ChartCollection_VisibilityChangedEvent;
                }
            }
        }

        void ChartCollection_VisibilityChangedEvent()
        {
            UpdateAxes();
        }

        private void UpdateAxes()
        {
            // With more than five charts in total, every chart, hidden ones included, is first set
            // to Show; the next step then overrides the visible ones.
            if(Count > MaxExpandedChartCount)
            {
                foreach (var baseParameterChart in this)
                {
                    baseParameterChart.XLabelPosition = AxisLabelPosition.Show;
                }
            }

            UpdateXAxisLabelPosition();
            EnableOnlyLastGraphsXAxis();
        }

        private void UpdateXAxisLabelPosition()
        {
            foreach (var baseParameterChart in this.VisibleCharts)
            {
                // VisibleCharts is re-queried on each pass; for example, six visible charts all
                // get Hide, while five all get Show.
                baseParameterChart.XLabelPosition = (this.VisibleCharts.Count() <= MaxExpandedChartCount)
                                                       ? AxisLabelPosition.Show
                                                       : AxisLabelPosition.Hide;
            }
        }

        private IEnumerable<BaseParameterChart> VisibleCharts
        {
            // The query is lazy, so every enumeration reflects each chart's current Visibility.
            get { return this.Where(x => x.Visibility == Visibility.Visible); }
        }

        private void EnableOnlyLastGraphsXAxis()
        {
            // Every chart is cleared first, so a chart that used to be last does not keep its
            // axis.
            this.ForEach(x => x.ShowXAxis = false);

            if (VisibleCharts.Any() == false)
            {
                return;
            }
            // The choice follows collection order: with charts A, B and C where C is collapsed, B
            // gets the x axis.
            VisibleCharts.Last().ShowXAxis = true;
        }
    }
}
