// Stand-in of WPF's System.Windows.Controls.DataGrid (PresentationFramework) for running tests
// under Mono; nothing is drawn.
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    /// <summary>
    /// A grid of rows and columns of data.
    /// </summary>
    public class DataGrid : MultiSelector
    {
    }
}
