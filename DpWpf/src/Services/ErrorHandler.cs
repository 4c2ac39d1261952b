/*
 * Implements IErrorHandler without handling anything: both methods complete at once, and the retry
 * variant always reports true.
 */
using DpWpf.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace DpWpf.Services;
public class ErrorHandler : IErrorHandler
{
    public Task ErrorHandlerAsync(Exception ex, CancellationToken ct) => Task.FromResult(true);
    public Task<bool> ErrorHandlerWithRetryAsync(Exception ex, CancellationToken ct) => Task.FromResult(true);
}
