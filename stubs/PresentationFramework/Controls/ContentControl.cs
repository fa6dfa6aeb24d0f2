// Stand-in of WPF's System.Windows.Controls.ContentControl (PresentationFramework) for running
// tests under Mono: it holds its content; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// A control holding one piece of content.
    /// </summary>
    public class ContentControl : Control
    {
        /// <summary>
        /// The Content property.
        /// </summary>
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(ContentControl), new PropertyMetadata(null));

        /// <summary>
        /// The content.
        /// </summary>
        public virtual object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
    }
}
