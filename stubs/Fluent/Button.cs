// Stand-in for Fluent.Button: a ribbon button with a header; a plain WPF button that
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
        /// The caption; it becomes the button's content.
        /// </summary>
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
    }
}
