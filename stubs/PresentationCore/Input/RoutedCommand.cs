// Stand-in of WPF's System.Windows.Input.RoutedCommand (PresentationCore) for running tests under
// Mono: a named command; it is carried out by the command bindings that name it.
namespace System.Windows.Input
{
    /// <summary>
    /// A command whose work is done by a command binding.
    /// </summary>
    public class RoutedCommand : ICommand
    {
        /// <summary>
        /// A command of this name and owner.
        /// </summary>
        public RoutedCommand(string name, Type ownerType)
        {
            Name = name;
            OwnerType = ownerType;
        }

        /// <summary>
        /// Raised when whether the command can run may have changed.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// The command's name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The type that declares the command.
        /// </summary>
        public Type OwnerType { get; private set; }

        /// <summary>
        /// There is no focused element here to route to, so nothing can run the command.
        /// </summary>
        bool ICommand.CanExecute(object parameter)
        {
            return false;
        }

        /// <summary>
        /// There is no focused element here to route to: nothing is done.
        /// </summary>
        void ICommand.Execute(object parameter)
        {
        }
    }
}
