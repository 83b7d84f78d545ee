/*
 * Wraps a delegate as a WPF ICommand: it holds either a parameterless Action or an Action<object>,
 * plus an optional predicate that gates CanExecute. A null predicate means the command is always
 * enabled. CanExecuteChanged is routed to CommandManager.RequerySuggested, so WPF re-queries
 * CanExecute on its own and no code here raises the event.
 */
using System;
using System.Windows.Input;

namespace ABP.ViewModel
{
    public class BaseCommand : ICommand
    {
        #region Fields
        private readonly Action _action;
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Forwards to the (Action, Predicate&lt;object&gt;) overload because the argument is typed
        /// Action, so only _action is set.
        /// </summary>
        public BaseCommand(Action action)
            : this(action, null)
        {
        }

        public BaseCommand(Action<object> execute)
           : this(execute, null)
        {
        }


        public BaseCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
            _canExecute = canExecute;
        }

        public BaseCommand(Action execute, Predicate<object> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _action = execute;
            _canExecute = canExecute;
        }
        #endregion Constructors

        #region ICommand Members
        public bool CanExecute(object parameter)
        {
            return _canExecute == null ? true : _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            // Each constructor sets exactly one of _execute or _action, so the other branch always
            // has a delegate to call.
            if (_execute != null)
                _execute(parameter);
            else
                _action();
        }
        #endregion ICommand Members
    }
}
