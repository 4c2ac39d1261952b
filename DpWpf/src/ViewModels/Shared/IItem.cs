namespace DpWpf.ViewModels.Shared
{
    /// <summary>
    /// An entry of the statistics lists: a value (Item) or a separator between two days.
    /// </summary>
    public interface IItem
    {
        bool IsSeparator { get; }
        bool HasContent { get; }
    }
}
