// Stand-in of WPF's System.Windows.Controls.TabItem (PresentationFramework) for running tests
// under Mono: only the type, which views' tabs are; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// A tab of a tab control.
    /// </summary>
    public class TabItem : HeaderedContentControl
    {
    }
}
