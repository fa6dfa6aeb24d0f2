// Stand-in for Fluent.ToggleButton: a ribbon toggle button with a header; a plain WPF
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
        /// The caption; it becomes the button's content.
        /// </summary>
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
    }
}
