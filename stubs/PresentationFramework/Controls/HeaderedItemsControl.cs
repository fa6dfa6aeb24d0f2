// Stand-in of WPF's System.Windows.Controls.HeaderedItemsControl (PresentationFramework) for
// running tests under Mono: it holds its header; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// An items control with a header.
    /// </summary>
    public class HeaderedItemsControl : ItemsControl
    {
        /// <summary>
        /// The Header property.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(HeaderedItemsControl), new PropertyMetadata(null));

        /// <summary>
        /// The header.
        /// </summary>
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
    }
}
