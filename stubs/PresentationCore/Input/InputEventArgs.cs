// Stand-in of WPF's System.Windows.Input.InputEventArgs (PresentationCore) for running tests under
// Mono: there is no input device here, so none is raised.
namespace System.Windows.Input
{
    /// <summary>
    /// The data of an input event.
    /// </summary>
    public class InputEventArgs : RoutedEventArgs
    {
        internal InputEventArgs()
        {
        }
    }
}
