// Stand-in of WPF's System.Windows.Controls.TextBox (PresentationFramework) for running tests under
// Mono: it holds its text; nothing is drawn.
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    /// <summary>
    /// An editable text.
    /// </summary>
    public class TextBox : TextBoxBase
    {
        /// <summary>
        /// The Text property.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(TextBox), new PropertyMetadata(string.Empty));

        /// <summary>
        /// The TextWrapping property.
        /// </summary>
        public static readonly DependencyProperty TextWrappingProperty =
            DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(TextBox), new PropertyMetadata(TextWrapping.NoWrap));

        /// <summary>
        /// The text.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Whether the text wraps.
        /// </summary>
        public TextWrapping TextWrapping
        {
            get { return (TextWrapping)GetValue(TextWrappingProperty); }
            set { SetValue(TextWrappingProperty, value); }
        }
    }
}
