// Stand-in of WPF's System.Windows.Controls.TreeView (PresentationFramework) for running tests
// under Mono; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// A tree of items.
    /// </summary>
    public class TreeView : ItemsControl
    {
    }
}
