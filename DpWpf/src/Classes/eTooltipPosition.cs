namespace DpWpf.Classes
{
    /// <summary>
    /// Side of a task tile where its tooltip opens (TaskModel.TooltipPosition).
    /// </summary>
    public enum eTooltipPosition
    {
        Top,
        Right,
        Left,
        Bottom
    }
}
