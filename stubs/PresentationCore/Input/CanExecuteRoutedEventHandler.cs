// Stand-in of WPF's System.Windows.Input.CanExecuteRoutedEventHandler (PresentationCore) for
// running tests under Mono.
namespace System.Windows.Input
{
    /// <summary>
    /// Answers for a command binding whether its command can run.
    /// </summary>
    public delegate void CanExecuteRoutedEventHandler(object sender, CanExecuteRoutedEventArgs e);
}
