// Stand-in of WPF's System.Windows.Media.Visual (PresentationCore) for running tests under Mono:
// the base of elements; nothing is drawn.
namespace System.Windows.Media
{
    /// <summary>
    /// The base of every element.
    /// </summary>
    public abstract class Visual : DependencyObject
    {
        /// <summary>
        /// Creates the visual.
        /// </summary>
        protected Visual()
        {
        }
    }
}
