/*
 * Wraps delegates as a WPF ICommand. Execute forwards the parameter to the required action, and
 * CanExecute asks the optional predicate, answering true when none was given; enablement is
 * re-queried whenever WPF's CommandManager suggests it.
 */
using System;
using System.Windows.Input;

namespace WelvoZo.Corporativo.Infrastructure.Command
{
    public class RelayCommand : ICommand
    {
        readonly Action<object> _execute;
        readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // A null action is rejected here, so Execute never has to check it.
            if (execute == null)
                throw new ArgumentNullException("execute");
            _execute = execute;
            _canExecute = canExecute;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        /// <summary>
        /// Handlers join CommandManager.RequerySuggested, so bound controls re-check CanExecute
        /// after WPF input and focus changes without the command raising anything itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        #region ICommand Members

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        #endregion ICommand Members
    }
}
