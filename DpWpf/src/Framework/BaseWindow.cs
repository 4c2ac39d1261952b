/*
 * Base for windows that each own a dependency-injection scope. The constructor creates the scope
 * from the toolkit's default Ioc provider, resolves the view model of type T from it and binds it
 * as DataContext. The optional parameter is held until OnInitialized, which passes it to the view
 * model's Start. A close that is not cancelled calls Cleanup, which cleans up the view model and
 * then disposes the scope.
 */
using DpWpf.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using CommunityToolkit.Mvvm.DependencyInjection;

namespace DpWpf.Framework
{
    public abstract class BaseWindow<T> : Window where T : BaseViewModel
    {
        protected T ViewModel { get; set; }
        protected IServiceProvider _serviceProvider;
        protected IServiceScope _scope;

        private object _parameter;


        public BaseWindow(object parameter = null)
        {
            _parameter = parameter;
            // Scoped services resolved through this provider live as long as this window's scope,
            // until Cleanup disposes it.
            _scope = Ioc.Default.CreateScope();
            _serviceProvider = _scope.ServiceProvider;
            ViewModel = _serviceProvider.GetRequiredService<T>();
            DataContext = ViewModel;
            this.SnapsToDevicePixels = true;
            this.UseLayoutRounding = true;
            // Lets keyboard input reach this WPF window when it is shown modeless from a Windows
            // Forms host.
            ElementHost.EnableModelessKeyboardInterop(this);
        }
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            ViewModel.Start(_parameter);
        }

        /// <summary>
        /// Cleanup runs only if no handler cancels the close, so a cancelled close leaves the
        /// view model and the scope intact.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!e.Cancel)
            {
                Cleanup();
            }
        }

        public void Cleanup()
        {
            ViewModel?.Cleanup();
            _scope?.Dispose();
        }

        private void BaseWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marking either Alt key as handled stops the event from routing further.
            if (e.SystemKey == Key.LeftAlt || e.SystemKey == Key.RightAlt)
            {
                e.Handled = true;
            }
        }

        private void BaseWindow_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.SystemKey == Key.LeftAlt || e.SystemKey == Key.RightAlt)
            {
                e.Handled = true;
            }
        }
    }
}
