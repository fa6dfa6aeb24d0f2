// Stand-in for Visiblox.Charts.TrackballBehaviour: follows the mouse over the chart, its current
// point a dependency property so charts can follow each other's trackball; nothing drawn.
using System.Windows;
using System.Windows.Input;

namespace Visiblox.Charts
{
    /// <summary>
    /// Tracks the point under the mouse on the chart.
    /// </summary>
    public class TrackballBehaviour : DependencyObject, IBehaviour
    {
        /// <summary>
        /// Backs CurrentPoint.
        /// </summary>
        public static readonly DependencyProperty CurrentPointProperty =
            DependencyProperty.Register("CurrentPoint", typeof(Point?), typeof(TrackballBehaviour));

        private Chart _chart;

        /// <summary>
        /// The point tracked, in chart coordinates, or null while the mouse is off the chart.
        /// </summary>
        public Point? CurrentPoint
        {
            get { return (Point?)GetValue(CurrentPointProperty); }
            set { SetValue(CurrentPointProperty, value); }
        }

        /// <summary>
        /// The chart tracked, or null when detached.
        /// </summary>
        public Chart Chart
        {
            get { return _chart; }
            set
            {
                if (_chart != null)
                {
                    _chart.MouseMove -= OnMouseMove;
                    _chart.MouseLeave -= OnMouseLeave;
                }
                _chart = value;
                // Cleared rather than set to null: Mono's WindowsBase takes no null for a
                // Point? property; WPF reads both as null.
                ClearValue(CurrentPointProperty);
                if (_chart != null)
                {
                    _chart.MouseMove += OnMouseMove;
                    _chart.MouseLeave += OnMouseLeave;
                }
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            CurrentPoint = e.GetPosition(_chart);
        }

        private void OnMouseLeave(object sender, MouseEventArgs e)
        {
            ClearValue(CurrentPointProperty);
        }
    }
}
