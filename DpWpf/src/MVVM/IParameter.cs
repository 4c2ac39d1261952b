namespace DpWpf.MVVM
{
    /// <summary>
    /// What a window hands to its BaseVM's Init.
    /// </summary>
    public interface IParameter
    {
    }
}
