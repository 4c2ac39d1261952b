namespace DpWpf.Core
{
    /// <summary>
    /// Action of a task context-menu entry (TackContextualMenuParams), given the task's identifier.
    /// </summary>
    public delegate void TaskDelegate(long taskId);
}
