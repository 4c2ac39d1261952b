/*
 * Wraps an async delegate as a WPF ICommand. CanExecute consults the optional predicate and
 * answers true without one, and ExecuteAsync runs the delegate only when that predicate allows it.
 * The ICommand members convert the object parameter before forwarding it. The Reverse variants add
 * no behaviour of their own, and the non-generic one adapts parameterless delegates.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DpWpf.Framework;

namespace DpWpf.Commands
{
    /// <summary>
    /// Runs its work only while canExecute allows it; otherwise ExecuteAsync completes at once.
    /// </summary>
    public class AsyncCommand<T> : IAsyncCommand<T>
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;

        public event EventHandler CanExecuteChanged;

        public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute(T parameter) => _canExecute?.Invoke(parameter) ?? true;

        public Task ExecuteAsync(T parameter) => CanExecute(parameter) ? _execute(parameter) : Task.CompletedTask;

        /// <summary>
        /// A parameter that is not a T, null included, is replaced by default(T) before the
        /// predicate sees it.
        /// </summary>
        bool ICommand.CanExecute(object parameter) => CanExecute(parameter is T value ? value : default);

        void ICommand.Execute(object parameter) => ExecuteAsync(parameter is T value ? value : default).FireAndForgetSafeAsync();
    }

    public class ReverseAsyncCommand<T> : AsyncCommand<T>, IReverseAsyncCommand<T>
    {
        public ReverseAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null) : base(execute, canExecute)
        {
        }
    }

    public class ReverseAsyncCommand : ReverseAsyncCommand<object>, IReverseAsyncCommand
    {
        /// <summary>
        /// A null canExecute stays null, so CanExecute still answers true; both wrappers ignore the
        /// command parameter.
        /// </summary>
        public ReverseAsyncCommand(Func<Task> execute, Func<bool> canExecute = null)
            : base(_ => execute(), canExecute == null ? null : _ => canExecute())
        {
        }

        public Task ExecuteAsync() => ExecuteAsync(null);
    }
}
