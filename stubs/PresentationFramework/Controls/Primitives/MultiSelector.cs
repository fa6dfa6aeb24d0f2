// Stand-in of WPF's System.Windows.Controls.Primitives.MultiSelector (PresentationFramework) for
// running tests under Mono; nothing is drawn.
namespace System.Windows.Controls.Primitives
{
    /// <summary>
    /// A selector from which several items can be selected.
    /// </summary>
    public abstract class MultiSelector : Selector
    {
        /// <summary>
        /// Creates the selector.
        /// </summary>
        protected MultiSelector()
        {
        }
    }
}
