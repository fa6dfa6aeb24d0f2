// Stand-in for Fluent.ToggleButton: a ribbon toggle button with a header and icons; a plain WPF
// toggle button that shows its header as its content.
using System.Windows;

namespace Fluent
{
    /// <summary>
    /// A ribbon button that stays pressed while checked. Its header is its caption.
    /// </summary>
    public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
        /// <summary>
        /// Backs Header.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(ToggleButton),
                new PropertyMetadata(null, (d, e) => ((ToggleButton)d).Content = e.NewValue));

        /// <summary>
        /// Backs Icon.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(object), typeof(ToggleButton));

        /// <summary>
        /// Backs LargeIcon.
        /// </summary>
        public static readonly DependencyProperty LargeIconProperty =
            DependencyProperty.Register("LargeIcon", typeof(object), typeof(ToggleButton));

        /// <summary>
        /// The caption; it becomes the button's content.
        /// </summary>
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// The small icon.
        /// </summary>
        public object Icon
        {
            get { return GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// The large icon.
        /// </summary>
        public object LargeIcon
        {
            get { return GetValue(LargeIconProperty); }
            set { SetValue(LargeIconProperty, value); }
        }
    }
}
