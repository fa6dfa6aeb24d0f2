// Stand-in of WPF's System.Windows.MessageBoxResult (PresentationFramework) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// The button the user chose in a message box.
    /// </summary>
    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Yes = 6,
        No = 7
    }
}
