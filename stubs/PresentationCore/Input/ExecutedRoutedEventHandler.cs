// Stand-in of WPF's System.Windows.Input.ExecutedRoutedEventHandler (PresentationCore) for running
// tests under Mono.
namespace System.Windows.Input
{
    /// <summary>
    /// Runs a command for a command binding.
    /// </summary>
    public delegate void ExecutedRoutedEventHandler(object sender, ExecutedRoutedEventArgs e);
}
