// Stand-in of WPF's System.Windows.Input.ExecutedRoutedEventArgs (PresentationCore) for running
// tests under Mono.
namespace System.Windows.Input
{
    /// <summary>
    /// A command being run by a command binding.
    /// </summary>
    public sealed class ExecutedRoutedEventArgs : RoutedEventArgs
    {
        internal ExecutedRoutedEventArgs(ICommand command, object parameter)
        {
            Command = command;
            Parameter = parameter;
        }

        /// <summary>
        /// The command run.
        /// </summary>
        public ICommand Command { get; private set; }

        /// <summary>
        /// The command's parameter.
        /// </summary>
        public object Parameter { get; private set; }
    }
}
