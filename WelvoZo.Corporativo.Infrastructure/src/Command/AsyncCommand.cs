/*
 * ICommand that runs its function on a BackgroundWorker and raises WorkedCompleted when it ends,
 * with the function's result (e.Result) or the exception it threw (e.Error). The worker raises the
 * event on the thread that called Execute when that thread has a synchronization context (the UI
 * thread in WPF), so handlers may touch the screen. The parameter is converted to TParam, so a
 * binding or a caller may pass "2" to a command over int?.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace WelvoZo.Corporativo.Infrastructure.Command
{
    public class AsyncCommand<TParam, TResult> : ICommand
    {
        private readonly Func<TParam, TResult> _function;

        public AsyncCommand(Func<TParam, TResult> function)
        {
            if (function == null)
                throw new ArgumentNullException("function");
            _function = function;
        }

        public event RunWorkerCompletedEventHandler WorkedCompleted;

        /// <summary>
        /// Never raised: the command can always run.
        /// </summary>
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
            TParam argument = ConvertParameter(parameter);

            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) => e.Result = _function((TParam)e.Argument);
            worker.RunWorkerCompleted += (s, e) =>
            {
                worker.Dispose();
                RunWorkerCompletedEventHandler handler = WorkedCompleted;
                if (handler != null)
                    handler(this, e);
            };
            worker.RunWorkerAsync(argument);
        }

        private static TParam ConvertParameter(object parameter)
        {
            if (parameter == null)
                return default(TParam);
            if (parameter is TParam)
                return (TParam)parameter;
            return (TParam)TypeDescriptor.GetConverter(typeof(TParam)).ConvertFrom(parameter);
        }
    }
}
