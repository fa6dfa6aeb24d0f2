// Stand-in of WPF's System.Windows.Media.SolidColorBrush (PresentationCore) for running tests under
// Mono: a brush holding its colour; nothing is painted.
namespace System.Windows.Media
{
    /// <summary>
    /// A brush of one colour.
    /// </summary>
    public sealed class SolidColorBrush : Brush
    {
        /// <summary>
        /// The Color property.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(SolidColorBrush), new PropertyMetadata(default(Color)));

        /// <summary>
        /// A transparent black brush.
        /// </summary>
        public SolidColorBrush()
        {
        }

        /// <summary>
        /// A brush of this colour.
        /// </summary>
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        /// <summary>
        /// The brush's colour.
        /// </summary>
        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        /// <summary>
        /// A new brush, for Freezable's cloning.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new SolidColorBrush();
        }
    }
}
