// Stand-in of WPF's System.Windows.SessionEndingCancelEventHandler (PresentationFramework) for
// running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// Handles Application.SessionEnding.
    /// </summary>
    public delegate void SessionEndingCancelEventHandler(object sender, SessionEndingCancelEventArgs e);
}
