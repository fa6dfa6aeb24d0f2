// Stand-in of WPF's System.Windows.Controls.ListView (PresentationFramework) for running tests under
// Mono; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// A list box showing its items in a view.
    /// </summary>
    public class ListView : ListBox
    {
    }
}
