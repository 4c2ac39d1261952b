/*
 * An abstract base for WPF view models that tracks how many operations are running and runs
 * asynchronous work under cancellation tokens it registers itself. StartAsync marks the view model
 * busy, runs the subclass's StartAsync under a timeout token, subscribes to messages, and then
 * clears the busy flag. Each Execute helper goes through
 * ExecuteWithCancellationTokenSourceFactory, which stores a CancellationTokenSource under a new
 * guid in a shared, locked registry. Cleanup cancels every registered source and marks it as
 * manually cancelled, so an awaiting call can tell a cleanup cancellation from a timeout. After
 * that, Cleanup disposes the dependency-injection scope the view model owns.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DpWpf.Exceptions;
using DpWpf.Framework;
using DpWpf.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalreVo.Kernel;

namespace DpWpf.ViewModels
{
    public abstract class BaseViewModel : ObservableRecipient
    {
        private readonly object _locker = new();
        /// <summary>
        /// Holds the token source of each in-flight registered operation, keyed by a guid created
        /// per call. Entries are removed when the call finishes, and Cleanup cancels all that
        /// remain.
        /// </summary>
        private readonly Dictionary<Guid, CancellationTokenSource> _cts = [];
        /// <summary>
        /// Holds the guids that Cleanup cancelled. The catch block reads this list to raise
        /// TaskCanceledByUserException instead of passing a timeout's TaskCanceledException
        /// through.
        /// </summary>
        private readonly List<Guid> _pendingManualCancellation = [];
        protected readonly ClaLocalisation Localisation;
        protected readonly IServiceProvider ServiceProvider;
        private readonly IServiceScope _scope;

        /// <summary>
        /// Changed only through Interlocked. Overlapping operations stack: two concurrent calls
        /// give 2, and IsBusy stays true until both have decremented.
        /// </summary>
        private int _busyCounter;
        protected IErrorHandler ErrorHandler { get; }
        protected object? Parameter { get; private set; }

        public int BusyCounter => _busyCounter;
        public bool IsBusy => _busyCounter > 0;

        private TimeSpan _defaultTimeOut = TimeSpan.FromSeconds(30);
        protected TimeSpan DefaultTimeOut
        {
            get => _defaultTimeOut;
            set => SetProperty(ref _defaultTimeOut, value);
        }

        public BaseViewModel(IServiceProvider serviceProvider)
        {
            // Each view model resolves its services from its own scope, so scoped services are not
            // shared with other view models. Cleanup disposes this scope.
            _scope = serviceProvider.CreateScope();
            ServiceProvider = _scope.ServiceProvider;
            Localisation = ServiceProvider.GetRequiredService<ClaLocalisation>();
            ErrorHandler = ServiceProvider.GetRequiredService<IErrorHandler>();
        }

        public void Start(object? parameter = null)
        {
            if (IsBusy) return;
            // The lambda ignores the outer token, so the inner StartAsync runs under its own
            // timeout token. Because the outer call is safe, any failure goes to ErrorHandler and
            // is not thrown.
            TaskUtilities.FireAndForgetSafeAsync(ExecuteWithCancellationTokenSafe((ct) => StartAsync(parameter)), ErrorHandler, CancellationToken.None);
        }

        public async Task StartAsync(object? parameter = null)
        {
            // A start requested while any operation is running is silently dropped.
            if (IsBusy) return;

            try
            {
                Parameter = parameter;
                IncrementBusyCounter();

                // This call is not safe: a timeout or another exception propagates to the caller.
                // In that case SubscribeToMessages is skipped, but the finally block still
                // decrements the counter.
                await ExecuteWithTimeOut(StartAsync);
                SubscribeToMessages();
            }
            finally
            {
                DecrementBusyCounter();
            }
        }

        protected abstract Task StartAsync(CancellationToken ct);

        protected Task ExecuteWithTimeOut(Func<CancellationToken, Task> func, TimeSpan? timeout = default)
        {
            return ExecuteWithTimeOut((ct) => WrapIntoGenericTask<object?, CancellationToken>(func, ct), timeout);
        }

        protected Task<T?> ExecuteWithTimeOut<T>(Func<CancellationToken, Task<T?>> func, TimeSpan? timeout = default)
        {
            // The source cancels itself after timeout, or after DefaultTimeOut (30 seconds unless
            // changed) when timeout is null. isSafe is false, so exceptions reach the caller.
            return ExecuteWithCancellationTokenSourceFactory(func, () => new CancellationTokenSource(timeout ?? DefaultTimeOut), (cts) => cts.Token, isSafe: default);
        }

        protected void IncrementBusyCounter()
        {
            Interlocked.Increment(ref _busyCounter);
            // Notifies both properties because IsBusy is derived from the counter and commands
            // using DefaultCanExecute depend on it.
            OnPropertyChanged(nameof(BusyCounter));
            OnPropertyChanged(nameof(IsBusy));
        }

        protected void DecrementBusyCounter()
        {
            Interlocked.Decrement(ref _busyCounter);
            OnPropertyChanged(nameof(BusyCounter));
            OnPropertyChanged(nameof(IsBusy));
        }

        public void Cleanup()
        {
            // OnDeactivated comes from ObservableRecipient and, by default, unregisters this
            // recipient from the messenger. Dispose is the subclass hook.
            OnDeactivated();
            Dispose();

            Parameter = null;
            _busyCounter = 0;

            lock (_locker)
            {
                var keys = _cts.Keys.ToList();
                if (keys.Count > 0)
                {
                    // Monitor locks are reentrant, so ManuallyCancelTask and
                    // RemoveCancellationTokenSource can take _locker again inside this lock.
                    // Marking a guid as pending before removing it lets the awaiting call report a
                    // user cancellation.
                    for (int i = keys.Count - 1; i >= 0; i--)
                    {
                        var key = keys[i];
                        ManuallyCancelTask(key);
                        RemoveCancellationTokenSource(key);
                        keys.Remove(key);
                    }
                }
                _cts.Clear();
            }

            // Disposed last. Localisation, ErrorHandler and anything else resolved from
            // ServiceProvider belong to this scope, so the view model should not run operations
            // after Cleanup.
            _scope.Dispose();
        }

        public virtual void Dispose() { }

        private void ManuallyCancelTask(Guid guid)
        {
            lock (_locker)
            {
                if (_cts.TryGetValue(guid, out var cts))
                {
                    _pendingManualCancellation.Add(guid);
                    cts?.Cancel();
                }
            }
        }

        private void RemoveCancellationTokenSource(Guid guid)
        {
            lock (_locker)
            {
                try
                {
                    if (_cts.TryGetValue(guid, out var cts))
                    {
                        _cts.Remove(guid);
                        // Cancelling before disposing means any work still observing the token
                        // sees cancellation. A guid that is not present, such as on the second
                        // removal after a successful call, does nothing.
                        cts?.Cancel();
                        cts?.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from Cancel or Dispose are passed to ErrorHandler on a separate
                    // fire-and-forget path rather than thrown while the lock is held.
                    TaskUtilities.FireAndForgetSafeAsync(ExecuteWithCancellationTokenSafe((ct) => ErrorHandler.ErrorHandlerAsync(ex, ct)), default, CancellationToken.None);
                }
            }
        }

        protected Task ExecuteWithCancellationTokenSafe(Func<CancellationToken, Task> func)
        {
            return ExecuteWithCancellationTokenSafe((ct) => WrapIntoGenericTask<object?, CancellationToken>(func, ct));
        }

        protected Task<T?> ExecuteWithCancellationTokenSafe<T>(Func<CancellationToken, Task<T?>> func)
        {
            // A plain source with no timeout. With isSafe true, exceptions go to ErrorHandler and
            // the call returns default instead of throwing.
            return ExecuteWithCancellationTokenSourceFactory(func, () => new CancellationTokenSource(), (cts) => cts.Token, isSafe: true);
        }

        private async Task<T?> WrapIntoGenericTask<T, TToken>(Func<TToken, Task>? func, TToken ct)
        {
            // A null func or a null task yields default without awaiting. This lets non-generic
            // Task delegates share the generic pipeline.
            var task = func?.Invoke(ct);
            if (task is not null)
            {
                await task;
            }
            return default;
        }

        public virtual bool DefaultCanExecute()
        {
            return !IsBusy;
        }

        public virtual bool DefaultCanExecute<T>(T parameter)
        {
            return DefaultCanExecute();
        }

        private async Task<T?> ExecuteWithCancellationTokenSourceFactory<T, TToken>(Func<TToken, Task<T?>> func, Func<CancellationTokenSource> cancellationTokenSourceBuilder, Func<CancellationTokenSource, TToken> tokenExtractor, bool isSafe = false)
        {
            // A fresh guid per call keeps concurrent calls from colliding in the registry. The
            // finally block always unregisters the call, whatever the outcome.
            var guid = Guid.NewGuid();
            var cts = cancellationTokenSourceBuilder();
            AddCancellationTokenSource(guid, cts);
            T? result;
            try
            {
                var token = tokenExtractor(cts);
                result = await ExecuteWithCancellationToken(func, token);
                RemoveCancellationTokenSource(guid);
            }
            catch (TaskCanceledException ex)
            {
                // The guid is only in the pending list when Cleanup cancelled the call. A timeout
                // leaves it out, so the call falls into the else branch.
                if (IsManuallyCanceledTask(guid))
                {
                    RemoveFromPendingManualCancellation(guid);
                    if (!isSafe)
                    {
                        throw new TaskCanceledByUserException(ex.Message, ex);
                    }
                }
                else
                {
                    if (!isSafe)
                    {
                        throw;
                    }
                    else
                    {
                        // An OperationCanceledException that is not a TaskCanceledException skips
                        // this branch and reaches the general catch below.
                        await ErrorHandler.ErrorHandlerAsync(ex, cts.Token);
                    }
                }
                return default;
            }
            catch (Exception ex)
            {
                // Safe calls report the error and return default. Unsafe calls rethrow with the
                // original stack trace.
                if (!isSafe)
                {
                    throw;
                }
                else
                {
                    await ErrorHandler.ErrorHandlerAsync(ex, cts.Token);
                }
                return default;
            }
            finally
            {
                RemoveCancellationTokenSource(guid);
            }
            return result;
        }

        private void RemoveFromPendingManualCancellation(Guid guid)
        {
            lock (_locker)
            {
                if (_pendingManualCancellation.Contains(guid))
                {
                    _pendingManualCancellation?.Remove(guid);
                }
            }
        }

        protected async Task<T?> ExecuteWithCancellationToken<TToken, T>(Func<TToken, Task<T>>? func, TToken token)
        {
            // Invokes func with the given token without registering a source, so Cleanup cannot
            // cancel this call. A null func returns default.
            T? obj = default;
            var task = func?.Invoke(token);
            if (task is not null)
            {
                obj = await task;
            }
            return obj;
        }

        protected Task ExecuteWithCancellationToken(Func<CancellationToken, Task> func)
        {
            return ExecuteWithCancellationToken((ct) => WrapIntoGenericTask<object?, CancellationToken>(func, ct));
        }

        protected Task<T?> ExecuteWithCancellationToken<T>(Func<CancellationToken, Task<T?>> func)
        {
            // Behaves exactly like ExecuteWithCancellationTokenSafe: the call is registered and
            // errors are reported, not thrown.
            return ExecuteWithCancellationTokenSourceFactory(func, () => new CancellationTokenSource(), (cts) => cts.Token, isSafe: true);
        }

        private void AddCancellationTokenSource(Guid guid, CancellationTokenSource cts)
        {
            lock (_locker)
            {
                _cts.Add(guid, cts);
            }
        }

        private bool IsManuallyCanceledTask(Guid guid)
        {
            lock (_locker)
            {
                return _pendingManualCancellation.Contains(guid);
            }
        }

        public virtual void SubscribeToMessages()
        {
            // Unsubscribing first lets a repeated StartAsync subscribe again without duplicate
            // handlers, provided overrides call the base method first.
            UnsubscribeFromMessages();
        }

        public virtual void UnsubscribeFromMessages()
        {
        }
    }
}
