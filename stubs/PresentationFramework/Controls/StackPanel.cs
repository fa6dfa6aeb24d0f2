// Stand-in of WPF's System.Windows.Controls.StackPanel (PresentationFramework) for running tests
// under Mono: a panel; nothing is laid out or drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// A panel stacking its children in a line.
    /// </summary>
    public class StackPanel : Panel
    {
    }
}
