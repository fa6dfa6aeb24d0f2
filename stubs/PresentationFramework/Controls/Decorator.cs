// Stand-in of WPF's System.Windows.Controls.Decorator (PresentationFramework) for running tests
// under Mono: it holds its child; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// An element around one child element.
    /// </summary>
    public class Decorator : FrameworkElement
    {
        /// <summary>
        /// The decorated element.
        /// </summary>
        public virtual UIElement Child { get; set; }
    }
}
