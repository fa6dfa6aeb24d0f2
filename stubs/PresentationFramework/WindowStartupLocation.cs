// Stand-in of WPF's System.Windows.WindowStartupLocation (PresentationFramework) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// Where a window first appears.
    /// </summary>
    public enum WindowStartupLocation
    {
        Manual = 0,
        CenterScreen = 1,
        CenterOwner = 2
    }
}
