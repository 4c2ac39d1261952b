/*
 * Extension methods that start a task without awaiting it at the call site. Each async void method
 * awaits the task, or the delegate's task, and hands any exception to an optional IErrorHandler.
 * The handler's own task is again fire-and-forgotten with no handler, so a failing handler cannot
 * recurse.
 */
using DpWpf.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace DpWpf.Framework
{
    public static class TaskUtilities
    {
        public static async void FireAndForgetSafeAsync(this Func<Task> func, IErrorHandler errorHandler = null, CancellationToken ct = default)
        {
            try
            {
                if (func?.Invoke() is { } task) await task;
            }
            catch (Exception ex)
            {
                errorHandler?.ErrorHandlerAsync(ex,ct).FireAndForgetSafeAsync(null, ct);
            }
        }

        public static async void FireAndForgetSafeAsync(this Task task, IErrorHandler errorHandler = null,
            CancellationToken ct = default)
        {
            try
            {
                await task;
            }
            catch (Exception ex)
            {
                errorHandler?.ErrorHandlerAsync(ex,ct).FireAndForgetSafeAsync(null, ct);
            }
        }
    }
}
