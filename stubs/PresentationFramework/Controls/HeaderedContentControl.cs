// Stand-in of WPF's System.Windows.Controls.HeaderedContentControl (PresentationFramework) for
// running tests under Mono: only the type, the base of tab items; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// A content control with a header.
    /// </summary>
    public class HeaderedContentControl : ContentControl
    {
    }
}
