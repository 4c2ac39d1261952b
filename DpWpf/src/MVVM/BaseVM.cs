/*
 * Lifecycle contract for view models: Init, then Start, then Cleanup.
 */
namespace DpWpf.MVVM
{
    public abstract class BaseVM : ObservableObject
    {
        public abstract void Init(IParameter parameter = null);

        public abstract void Start();

        public abstract void Cleanup();
    }
}
