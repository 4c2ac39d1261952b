using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace DpWpf.Interfaces
{
    /// <summary>
    /// Animated scrolling of one ScrollViewer (SmoothScrollService).
    /// </summary>
    public interface ISmoothScrollService
    {
        Task SmoothScrollToAsync(ScrollViewer scrollViewer, double targetOffset, bool isHorizontal = true, int durationMs = 100);
    }

    /// <summary>
    /// Keeps the horizontal scroll of every grid of a tab in step with its main ScrollViewer
    /// (SynchronizedScrollService).
    /// </summary>
    public interface ISynchronizedScrollService
    {
        void RegisterScrollGroup(TabItem tabItem, ScrollViewer main, IEnumerable<ScrollViewer> children);
        void UnregisterScrollGroupFromTabItem(TabItem tabItem);
    }
}
