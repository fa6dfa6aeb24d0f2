// Stand-in of WPF's System.Windows.Controls.ColumnDefinition (PresentationFramework) for running
// tests under Mono: only the type, which views name columns of their grids by; nothing is laid out.
namespace System.Windows.Controls
{
    /// <summary>
    /// A column of a grid.
    /// </summary>
    public class ColumnDefinition
    {
    }
}
