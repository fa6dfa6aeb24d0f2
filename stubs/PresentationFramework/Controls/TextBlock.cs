// Stand-in of WPF's System.Windows.Controls.TextBlock (PresentationFramework) for running tests
// under Mono; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// A block of text.
    /// </summary>
    public class TextBlock : FrameworkElement
    {
    }
}
