using System;
using System.Threading;
using System.Threading.Tasks;

namespace DpWpf.Interfaces
{
    /// <summary>
    /// Receives the errors of the view models' background work (BaseViewModel, TaskUtilities).
    /// </summary>
    public interface IErrorHandler
    {
        Task ErrorHandlerAsync(Exception ex, CancellationToken ct);
        Task<bool> ErrorHandlerWithRetryAsync(Exception ex, CancellationToken ct);
    }
}
