// Stand-in of WPF's System.Windows.Controls.SelectionChangedEventHandler (PresentationFramework)
// for running tests under Mono.
namespace System.Windows.Controls
{
    /// <summary>
    /// Handles a change of selection.
    /// </summary>
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
