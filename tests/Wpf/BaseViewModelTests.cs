/*
 * Tests how BaseViewModel's start ends: a cleanup cancels it as a user cancellation, a timeout
 * cancels it without that type, and a failure in a background Start goes to the IErrorHandler.
 * VueModele plugs a work delegate and DefaultTimeOut into the base class. Journal records the
 * first error through a TaskCompletionSource so a test can await it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CalreVo.Kernel;
using DpWpf.Exceptions;
using DpWpf.Interfaces;
using DpWpf.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests.Wpf
{
    public class BaseViewModelTests
    {
        /// <summary>
        /// This error handler records the first exception it receives. TrySetResult ignores any
        /// later ones instead of throwing.
        /// </summary>
        private class Journal : IErrorHandler
        {
            public readonly TaskCompletionSource<Exception> Recue = new TaskCompletionSource<Exception>();

            public Task ErrorHandlerAsync(Exception ex, CancellationToken ct)
            {
                Recue.TrySetResult(ex);
                return Task.CompletedTask;
            }

            /// <summary>
            /// The retry variant always declines a retry.
            /// </summary>
            public Task<bool> ErrorHandlerWithRetryAsync(Exception ex, CancellationToken ct) => Task.FromResult(false);
        }

        private class VueModele : BaseViewModel
        {
            private readonly Func<CancellationToken, Task> _travail;

            /// <summary>
            /// The service provider holds a ClaLocalisation and the IErrorHandler. A fresh Journal
            /// is used when none is given, so tests that ignore errors need not create one.
            /// </summary>
            public VueModele(TimeSpan delai, Func<CancellationToken, Task> travail, Journal journal = null)
                : base(new ServiceCollection().AddSingleton<ClaLocalisation>().AddSingleton<IErrorHandler>(journal ?? new Journal()).BuildServiceProvider())
            {
                DefaultTimeOut = delai;
                _travail = travail;
            }

            protected override Task StartAsync(CancellationToken ct) => _travail(ct);
        }

        /// <summary>
        /// This task never completes on its own. Only cancelling the token ends it, so the outcome
        /// depends on who cancels.
        /// </summary>
        private static Task Attendre(CancellationToken ct) => Task.Delay(Timeout.Infinite, ct);

        [Fact]
        public async Task Closing_the_window_cancels_the_start_as_the_users_doing()
        {
            // A five-minute timeout rules the timeout out as the cause of the cancellation.
            var vm = new VueModele(TimeSpan.FromMinutes(5), Attendre);
            Task start = vm.StartAsync();
            Assert.True(vm.IsBusy);

            vm.Cleanup();

            await Assert.ThrowsAsync<TaskCanceledByUserException>(() => start);
            Assert.False(vm.IsBusy);
        }

        [Fact]
        public async Task A_start_that_outlasts_its_time_out_is_cancelled_but_not_by_the_user()
        {
            // With 20 ms and work that only ends on cancellation, the timeout is the one thing
            // that can end the start.
            var vm = new VueModele(TimeSpan.FromMilliseconds(20), Attendre);

            var ex = await Assert.ThrowsAnyAsync<TaskCanceledException>(() => vm.StartAsync());

            Assert.IsNotType<TaskCanceledByUserException>(ex);
            Assert.False(vm.IsBusy);
        }

        [Fact]
        public async Task A_failing_start_in_the_background_reaches_the_error_handler()
        {
            var journal = new Journal();
            var vm = new VueModele(TimeSpan.FromMinutes(5), ct => throw new InvalidOperationException("calcul"), journal);

            // Start is not awaited, so the exception can only surface through the error handler.
            vm.Start();

            // WhenAny against a 60-second delay stops the test from hanging if the handler is
            // never called.
            var recue = await Task.WhenAny(journal.Recue.Task, Task.Delay(60000));
            Assert.Same(journal.Recue.Task, recue);
            Assert.Equal("calcul", journal.Recue.Task.Result.Message);
        }
    }
}
