// Stand-in of WPF's System.Windows.Controls.ScrollViewer (PresentationFramework) for running tests
// under Mono; nothing is drawn or scrolled.
namespace System.Windows.Controls
{
    /// <summary>
    /// A scrollable area.
    /// </summary>
    public class ScrollViewer : ContentControl
    {
    }
}
