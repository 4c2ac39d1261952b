/*
 * A base window that sets its view model as DataContext and drives the model's lifecycle. It calls
 * Init with the optional parameter in the constructor, Start once WPF raises OnInitialized, and
 * Cleanup on a close that is not cancelled.
 */
using DpWpf.MVVM;
using System;
using System.ComponentModel;
using System.Windows;

namespace DpWpf.MVVM
{
    public abstract class BaseWindow<Tvm> : Window where Tvm : BaseVM
    {
        protected Tvm ViewModel { get; set; }

        public BaseWindow(Tvm viewModel, IParameter parameter = null)
        {
            this.DataContext = ViewModel = viewModel;

            ViewModel.Init(parameter);
        }


        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            ViewModel.Start();
        }

        /// <summary>
        /// Cleanup runs only if no Closing handler cancels the close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (!e.Cancel)
            {
                this.Cleanup();
            }
        }


        /// <summary>
        /// An override that does not call base skips the view model's Cleanup.
        /// </summary>
        protected virtual void Cleanup()
        {
            ViewModel.Cleanup();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
        }
    }
}
