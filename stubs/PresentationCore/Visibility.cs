// Stand-in of WPF's System.Windows.Visibility (PresentationCore) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// Whether an element is shown, hidden but laid out, or left out.
    /// </summary>
    public enum Visibility : byte
    {
        Visible = 0,
        Hidden = 1,
        Collapsed = 2
    }
}
