// Stand-in of WPF's System.Windows.ReasonSessionEnding (PresentationFramework) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// Why the Windows session is ending.
    /// </summary>
    public enum ReasonSessionEnding : byte
    {
        Logoff = 0,
        Shutdown = 1
    }
}
