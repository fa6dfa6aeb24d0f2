// Stand-in of WPF's System.Windows.Input.CanExecuteRoutedEventArgs (PresentationCore) for running
// tests under Mono.
namespace System.Windows.Input
{
    /// <summary>
    /// The question whether a command can run, asked of a command binding.
    /// </summary>
    public sealed class CanExecuteRoutedEventArgs : RoutedEventArgs
    {
        internal CanExecuteRoutedEventArgs(ICommand command, object parameter)
        {
            Command = command;
            Parameter = parameter;
        }

        /// <summary>
        /// The command asked about.
        /// </summary>
        public ICommand Command { get; private set; }

        /// <summary>
        /// The command's parameter.
        /// </summary>
        public object Parameter { get; private set; }

        /// <summary>
        /// The answer: whether the command can run.
        /// </summary>
        public bool CanExecute { get; set; }
    }
}
