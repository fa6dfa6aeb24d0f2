// Stand-in of WPF's System.Windows.RoutedEventHandler (PresentationCore) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// Handles a routed event.
    /// </summary>
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}
