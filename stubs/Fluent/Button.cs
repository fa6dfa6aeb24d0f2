// Stand-in for Fluent.Button: a ribbon button with a header and icons; a plain WPF button that
// shows its header as its content.
using System.Windows;

namespace Fluent
{
    /// <summary>
    /// A ribbon button. Its header is its caption.
    /// </summary>
    public class Button : System.Windows.Controls.Button
    {
        /// <summary>
        /// Backs Header.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(Button),
                new PropertyMetadata(null, (d, e) => ((Button)d).Content = e.NewValue));

        /// <summary>
        /// Backs Icon.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(object), typeof(Button));

        /// <summary>
        /// Backs LargeIcon.
        /// </summary>
        public static readonly DependencyProperty LargeIconProperty =
            DependencyProperty.Register("LargeIcon", typeof(object), typeof(Button));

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
