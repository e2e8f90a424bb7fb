/*
 * Adapts an execute delegate and an optional predicate to ICommand; with no predicate, CanExecute
 * always returns true, and CanExecuteChanged fires only when the owner calls
 * RaiseCanExecuteChanged.
 */
using System;
using System.Windows.Input;

namespace DravoVio.Common
{
    public class DelegateCommand : ICommand
    {
        private readonly Predicate<object> _canExecute;
        private readonly Action<object> _execute;

        public DelegateCommand(Action<object> execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Predicate<Object> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute; ;
        }

        public bool CanExecute(object parameter)
        {
            if (_canExecute == null)
            {
                return true;
            }
            return _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Call this after state read by the predicate changes, so that bound controls query
        /// CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, EventArgs.Empty);
            }
        }

    }
}
