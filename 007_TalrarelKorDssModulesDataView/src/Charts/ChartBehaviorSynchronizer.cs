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
            Sync(charts.Select(x => (DependencyObject)x.XAxis).ToList(), zoomProperty);
        }

        /// <summary>
        /// The charts now in the collection share their trackball position.
        /// </summary>
        public void SyncChartTrackballs(IEnumerable<BaseParameterChart> charts)
        {
            Sync(charts.Select(x => (DependencyObject)x.Trackball).ToList(), Visiblox.Charts.TrackballBehaviour.CurrentPointProperty);
        }

        private static void Sync(IList<DependencyObject> targets, DependencyProperty property)
        {
            var copying = false;
            foreach (var target in targets)
            {
                var source = target;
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
                DependencyPropertyDescriptor.FromProperty(property, source.GetType()).AddValueChanged(source, copy);
            }
        }
    }
}
