// Stand-in of WPF's System.Windows.MessageBoxButton (PresentationFramework) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// The buttons a message box offers.
    /// </summary>
    public enum MessageBoxButton
    {
        OK = 0,
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4
    }
}
