// Stand-in for Visiblox.Charts.PanBehaviour: dragging with the left button moves the X axis zoom
// along the range by the distance dragged.
using System.Windows;
using System.Windows.Input;

namespace Visiblox.Charts
{
    /// <summary>
    /// Pans the chart's X axis as the mouse is dragged.
    /// </summary>
    public class PanBehaviour : IBehaviour
    {
        private Chart _chart;
        private Point? _lastPosition;

        /// <summary>
        /// The chart panned, or null when detached.
        /// </summary>
        public Chart Chart
        {
            get { return _chart; }
            set
            {
                if (_chart != null)
                {
                    _chart.MouseLeftButtonDown -= OnMouseLeftButtonDown;
                    _chart.MouseMove -= OnMouseMove;
                    _chart.MouseLeftButtonUp -= OnMouseLeftButtonUp;
                }
                _chart = value;
                _lastPosition = null;
                if (_chart != null)
                {
                    _chart.MouseLeftButtonDown += OnMouseLeftButtonDown;
                    _chart.MouseMove += OnMouseMove;
                    _chart.MouseLeftButtonUp += OnMouseLeftButtonUp;
                }
            }
        }

        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _lastPosition = e.GetPosition(_chart);
            _chart.CaptureMouse();
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (_lastPosition == null || _chart.XAxis == null || _chart.ActualWidth <= 0)
            {
                return;
            }
            var position = e.GetPosition(_chart);
            var zoom = _chart.XAxis.Zoom;
            var shift = (position.X - _lastPosition.Value.X) / _chart.ActualWidth * zoom.Scale;
            _chart.XAxis.Zoom = new Zoom(zoom.Offset - shift, zoom.Scale);
            _lastPosition = position;
        }

        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _lastPosition = null;
            _chart.ReleaseMouseCapture();
        }
    }
}
