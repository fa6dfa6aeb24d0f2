// Stand-in of WPF's System.Windows.MessageBoxImage (PresentationFramework) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// The icon a message box shows.
    /// </summary>
    public enum MessageBoxImage
    {
        None = 0,
        Error = 16,
        Hand = 16,
        Stop = 16,
        Question = 32,
        Exclamation = 48,
        Warning = 48,
        Asterisk = 64,
        Information = 64
    }
}
