// Stand-in of WPF's System.Windows.Controls.Grid (PresentationFramework) for running tests under
// Mono; nothing is laid out or drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// A panel of rows and columns.
    /// </summary>
    public class Grid : Panel
    {
    }
}
