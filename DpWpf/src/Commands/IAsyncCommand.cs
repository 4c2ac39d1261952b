using System.Threading.Tasks;
using System.Windows.Input;

namespace DpWpf.Commands
{
    /// <summary>
    /// A command whose work is awaited by the code that runs it, and that a view can also bind.
    /// </summary>
    public interface IAsyncCommand : ICommand
    {
        Task ExecuteAsync();
    }

    public interface IAsyncCommand<T> : ICommand
    {
        Task ExecuteAsync(T parameter);
    }

    /// <summary>
    /// A command that the view hands to its view model, so that the view model can act on the view
    /// (scroll, register the scroll viewers of a tab).
    /// </summary>
    public interface IReverseAsyncCommand : IAsyncCommand
    {
    }

    public interface IReverseAsyncCommand<T> : IAsyncCommand<T>
    {
    }
}
