// Stand-in of WPF's System.Windows.Controls.Primitives.TextBoxBase (PresentationFramework) for
// running tests under Mono; nothing is drawn.
namespace System.Windows.Controls.Primitives
{
    /// <summary>
    /// The base of text editing controls.
    /// </summary>
    public abstract class TextBoxBase : Control
    {
        /// <summary>
        /// The AcceptsReturn property.
        /// </summary>
        public static readonly DependencyProperty AcceptsReturnProperty =
            DependencyProperty.Register("AcceptsReturn", typeof(bool), typeof(TextBoxBase), new PropertyMetadata(false));

        /// <summary>
        /// Creates the control.
        /// </summary>
        protected TextBoxBase()
        {
        }

        /// <summary>
        /// Whether Enter starts a new line.
        /// </summary>
        public bool AcceptsReturn
        {
            get { return (bool)GetValue(AcceptsReturnProperty); }
            set { SetValue(AcceptsReturnProperty, value); }
        }
    }
}
