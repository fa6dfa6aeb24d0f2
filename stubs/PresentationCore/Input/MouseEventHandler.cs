// Stand-in of WPF's System.Windows.Input.MouseEventHandler (PresentationCore) for running tests under Mono.
namespace System.Windows.Input
{
    /// <summary>
    /// Handles a mouse event.
    /// </summary>
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
}
