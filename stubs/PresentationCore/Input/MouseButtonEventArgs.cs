// Stand-in of WPF's System.Windows.Input.MouseButtonEventArgs (PresentationCore) for running tests
// under Mono: there is no mouse here, so none is raised.
namespace System.Windows.Input
{
    /// <summary>
    /// The data of a mouse button event.
    /// </summary>
    public class MouseButtonEventArgs : MouseEventArgs
    {
        internal MouseButtonEventArgs()
        {
        }
    }
}
