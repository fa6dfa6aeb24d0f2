// Stand-in of WPF's System.Windows.Input.CommandBinding (PresentationCore) for running tests under Mono.
namespace System.Windows.Input
{
    /// <summary>
    /// Ties a command to the handlers that run it and tell whether it can run.
    /// </summary>
    public class CommandBinding
    {
        /// <summary>
        /// A binding of the command to its handlers.
        /// </summary>
        public CommandBinding(ICommand command, ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecute)
        {
            Command = command;
            if (executed != null)
            {
                Executed += executed;
            }
            if (canExecute != null)
            {
                CanExecute += canExecute;
            }
        }

        /// <summary>
        /// Raised to run the command.
        /// </summary>
        public event ExecutedRoutedEventHandler Executed;

        /// <summary>
        /// Raised to ask whether the command can run.
        /// </summary>
        public event CanExecuteRoutedEventHandler CanExecute;

        /// <summary>
        /// The command bound.
        /// </summary>
        public ICommand Command { get; set; }
    }
}
