// Stand-in of WPF's System.Windows.Input.MouseButtonEventHandler (PresentationCore) for running
// tests under Mono.
namespace System.Windows.Input
{
    /// <summary>
    /// Handles a mouse button event.
    /// </summary>
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}
