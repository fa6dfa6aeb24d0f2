using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Talrarel.KorDss.Modules.DataView.Charts
{
    /// <summary>
    /// Makes a set of charts move together: panning or zooming one chart's X axis, or moving the
    /// trackball over one chart, does the same on the others.
    /// </summary>
    public class ChartBehaviorSynchronizer
    {
        /// <summary>
        /// The charts now in the collection share their X axis zoom, held in zoomProperty.
        /// </summary>
        public void SyncChartsToPanUniformly(IEnumerable<BaseParameterChart> charts, DependencyProperty zoomProperty)
        {
            Sync(charts.ToList(), x => (DependencyObject)x.XAxis, zoomProperty);
        }

        /// <summary>
        /// The charts now in the collection share their trackball position.
        /// </summary>
        public void SyncChartTrackballs(IEnumerable<BaseParameterChart> charts)
        {
            Sync(charts.ToList(), x => x.Trackball, Visiblox.Charts.TrackballBehaviour.CurrentPointProperty);
        }

        /// <summary>
        /// A chart's part passes its changes on while the chart is shown (loaded), so charts that
        /// are replaced and no longer shown are not held by the property's change handlers.
        /// </summary>
        private static void Sync(IList<BaseParameterChart> charts, Func<BaseParameterChart, DependencyObject> partOf, DependencyProperty property)
        {
            var targets = charts.Select(partOf).ToList();
            var copying = false;
            foreach (var chart in charts)
            {
                var source = partOf(chart);
                EventHandler copy = (sender, args) =>
                {
                    // Setting the others raises this handler on each of them; only the first
                    // change is passed on.
                    if (copying)
                    {
                        return;
                    }

                    copying = true;
                    try
                    {
                        var value = source.GetValue(property);
                        foreach (var other in targets.Where(x => !ReferenceEquals(x, source)))
                        {
                            other.SetValue(property, value);
                        }
                    }
                    finally
                    {
                        copying = false;
                    }
                };
                chart.Loaded += (sender, args) => DependencyPropertyDescriptor.FromProperty(property, source.GetType()).AddValueChanged(source, copy);
                chart.Unloaded += (sender, args) => DependencyPropertyDescriptor.FromProperty(property, source.GetType()).RemoveValueChanged(source, copy);
            }
        }
    }
}
