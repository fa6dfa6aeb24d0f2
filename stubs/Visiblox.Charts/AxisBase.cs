// Stand-in for Visiblox.Charts.AxisBase: an axis over values of one type, its zoom a dependency
// property so charts can follow each other's zoom; nothing drawn.
using System.Windows;

namespace Visiblox.Charts
{
    /// <summary>
    /// An axis over values of type T.
    /// </summary>
    public abstract class AxisBase<T> : DependencyObject, IAxis
    {
        /// <summary>
        /// Backs Zoom; whole range shown at first.
        /// </summary>
        public static readonly DependencyProperty ZoomProperty =
            DependencyProperty.Register("Zoom", typeof(Zoom), typeof(AxisBase<T>), new PropertyMetadata(new Zoom()));

        /// <summary>
        /// A shown axis with its labels shown.
        /// </summary>
        protected AxisBase()
        {
            ShowAxis = true;
            LabelPosition = AxisLabelPosition.Show;
        }

        /// <summary>
        /// The part of the data range shown.
        /// </summary>
        public Zoom Zoom
        {
            get { return (Zoom)GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }

        /// <summary>
        /// Whether the axis is shown.
        /// </summary>
        public bool ShowAxis { get; set; }

        /// <summary>
        /// Whether the axis labels are shown.
        /// </summary>
        public AxisLabelPosition LabelPosition { get; set; }
    }
}
