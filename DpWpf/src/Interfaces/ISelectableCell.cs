namespace DpWpf.Interfaces
{
    /// <summary>
    /// A cell of the statistics grids that the date selection highlights.
    /// </summary>
    public interface ISelectableCell
    {
        bool IsSelected { get; set; }
    }
}
