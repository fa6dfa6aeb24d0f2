// Stand-in of WPF's System.Windows.TextWrapping (PresentationCore) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// Whether text wraps at the edge.
    /// </summary>
    public enum TextWrapping
    {
        WrapWithOverflow = 0,
        NoWrap = 1,
        Wrap = 2
    }
}
