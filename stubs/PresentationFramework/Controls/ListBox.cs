// Stand-in of WPF's System.Windows.Controls.ListBox (PresentationFramework) for running tests under
// Mono; nothing is drawn.
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    /// <summary>
    /// A list of selectable items.
    /// </summary>
    public class ListBox : Selector
    {
    }
}
