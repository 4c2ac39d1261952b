using System;
using System.Threading;
using System.Threading.Tasks;
using CalreVo.Kernel;
using DpWpf.Exceptions;
using DpWpf.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests.Wpf
{
    public class BaseViewModelTests
    {
        private class VueModeleAttente : BaseViewModel
        {
            public VueModeleAttente(TimeSpan delai) : base(new ServiceCollection().AddSingleton<ClaLocalisation>().BuildServiceProvider())
            {
                DefaultTimeOut = delai;
            }

            protected override Task StartAsync(CancellationToken ct) => Task.Delay(Timeout.Infinite, ct);
        }

        [Fact]
        public async Task Closing_the_window_cancels_the_start_as_the_users_doing()
        {
            var vm = new VueModeleAttente(TimeSpan.FromMinutes(5));
            Task start = vm.StartAsync();
            Assert.True(vm.IsBusy);

            vm.Cleanup();

            await Assert.ThrowsAsync<TaskCanceledByUserException>(() => start);
            Assert.False(vm.IsBusy);
        }

        [Fact]
        public async Task A_start_that_outlasts_its_time_out_is_cancelled_but_not_by_the_user()
        {
            var vm = new VueModeleAttente(TimeSpan.FromMilliseconds(20));

            var ex = await Assert.ThrowsAnyAsync<TaskCanceledException>(() => vm.StartAsync());

            Assert.IsNotType<TaskCanceledByUserException>(ex);
            Assert.False(vm.IsBusy);
        }
    }
}
