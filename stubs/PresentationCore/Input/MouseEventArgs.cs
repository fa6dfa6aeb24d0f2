// Stand-in of WPF's System.Windows.Input.MouseEventArgs (PresentationCore) for running tests under
// Mono: there is no mouse here, so none is raised.
namespace System.Windows.Input
{
    /// <summary>
    /// The data of a mouse event.
    /// </summary>
    public class MouseEventArgs : InputEventArgs
    {
        internal MouseEventArgs()
        {
        }
    }
}
