// Stand-in for Prism 4's Microsoft.Practices.Prism.Commands.DelegateCommand. It raises
// CanExecuteChanged itself when told to, with no WPF CommandManager.
using System;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    /// <summary>
    /// A command that calls a delegate to execute and another to tell whether it can execute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _executeMethod;
        private readonly Func<bool> _canExecuteMethod;

        /// <summary>
        /// Makes a command that can always execute.
        /// </summary>
        public DelegateCommand(Action executeMethod)
            : this(executeMethod, () => true)
        {
        }

        /// <summary>
        /// Makes a command that executes executeMethod and asks canExecuteMethod whether it can.
        /// </summary>
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }

            if (canExecuteMethod == null)
            {
                throw new ArgumentNullException("canExecuteMethod");
            }

            _executeMethod = executeMethod;
            _canExecuteMethod = canExecuteMethod;
        }

        /// <summary>
        /// Raised by RaiseCanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Runs the execute delegate.
        /// </summary>
        public void Execute()
        {
            _executeMethod();
        }

        /// <summary>
        /// Asks the can-execute delegate.
        /// </summary>
        public bool CanExecute()
        {
            return _canExecuteMethod();
        }

        /// <summary>
        /// Tells the command's users that CanExecute may answer differently now.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        void ICommand.Execute(object parameter)
        {
            Execute();
        }

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute();
        }
    }
}
