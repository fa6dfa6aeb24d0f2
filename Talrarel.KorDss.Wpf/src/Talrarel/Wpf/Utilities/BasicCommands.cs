using System;
using System.Windows.Input;

namespace Talrarel.Wpf.Utilities
{
    /// <summary>
    /// A command over an action and a can-execute check. CanExecute asks the check on every call,
    /// and CanExecuteChanged is raised whenever WPF requeries commands (CommandManager).
    /// </summary>
    public class BasicCommands : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<bool> _canExecute;

        /// <summary>
        /// A command whose action takes no parameter; the command parameter is ignored.
        /// </summary>
        public BasicCommands(Action execute, Func<bool> canExecute)
            : this(parameter => execute(), canExecute)
        {
        }

        /// <summary>
        /// A command whose action gets the command parameter.
        /// </summary>
        public BasicCommands(Action<object> execute, Func<bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Raised when WPF suggests that commands requery their state.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Returns the can-execute check's answer; the parameter is not used.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return _canExecute();
        }

        /// <summary>
        /// Runs the action with the command parameter.
        /// </summary>
        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
