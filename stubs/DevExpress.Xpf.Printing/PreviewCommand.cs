// Part of the DevExpress.Xpf.Printing stand-in: the command type behind LinkPreviewModel's commands.
using System;
using System.Windows.Input;

namespace DevExpress.Xpf.Printing
{
    /// <summary>
    /// A command that always can run and runs one action.
    /// </summary>
    internal class PreviewCommand : ICommand
    {
        private readonly Action<object> _execute;

        public PreviewCommand(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
