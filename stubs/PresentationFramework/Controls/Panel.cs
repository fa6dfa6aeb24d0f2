// Stand-in of WPF's System.Windows.Controls.Panel (PresentationFramework) for running tests under
// Mono; nothing is laid out or drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// The base of layout panels.
    /// </summary>
    public abstract class Panel : FrameworkElement
    {
        /// <summary>
        /// Creates the panel.
        /// </summary>
        protected Panel()
        {
        }
    }
}
