// Stand-in of WPF's System.Windows.Controls.Border (PresentationFramework) for running tests under
// Mono: it holds its child; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// A decorator that draws a border around its child.
    /// </summary>
    public class Border : Decorator
    {
    }
}
