// Stand-in of WPF's System.Windows.Controls.RowDefinition (PresentationFramework) for running tests
// under Mono: only the type, which views name rows of their grids by; nothing is laid out.
namespace System.Windows.Controls
{
    /// <summary>
    /// A row of a grid.
    /// </summary>
    public class RowDefinition
    {
    }
}
