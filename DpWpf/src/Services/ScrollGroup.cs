/*
 * Keeps a TabItem's ScrollViewers in horizontal step: one is the master, and an offset queued from
 * it is pushed to every other viewer. QueueUpdate only records the latest offset and its time.
 * ProcessPendingUpdates, called repeatedly, applies the offset once 16 ms have passed since the
 * last queue, so a burst of scroll events ends in one update with the final offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace DpWpf.Services;

internal class ScrollGroup : IDisposable
{
    public TabItem TabItem { get; }
    /// <summary>
    /// Null until SetMaster is given a viewer from the set; while it is null, every viewer counts
    /// as a slave and receives updates.
    /// </summary>
    public ScrollViewer Master { get; private set; }
    public bool HasPendingUpdates => _hasPendingUpdate && !double.IsNaN(_pendingOffset);
    /// <summary>
    /// A HashSet, so adding the same viewer twice keeps one entry.
    /// </summary>
    private readonly HashSet<ScrollViewer> _allScrollViewers = new();
    private double _pendingOffset = double.NaN;
    private bool _hasPendingUpdate;
    private DateTime _lastUpdateTime = DateTime.MinValue;
    private const double DEBOUNCE_MS = 16; // Un frame à 60fps

    public ScrollGroup(TabItem tabItem)
    {
        TabItem = tabItem;
    }

    public void AddScrollViewer(ScrollViewer scrollViewer)
    {
        _allScrollViewers.Add(scrollViewer);
    }

    public void RemoveScrollViewer(ScrollViewer scrollViewer)
    {
        _allScrollViewers.Remove(scrollViewer);
        if (Master == scrollViewer)
        {
            // The replacement is whichever viewer the HashSet yields first, which has no defined
            // order; it is null when the set is now empty.
            Master = _allScrollViewers.FirstOrDefault();
        }
    }

    public void SetMaster(ScrollViewer master)
    {
        // A viewer not added first is ignored, leaving the current master in place.
        if (_allScrollViewers.Contains(master))
        {
            Master = master;
        }
    }

    /// <summary>
    /// The set is copied to a list, so callers can add or remove viewers while going through the
    /// result.
    /// </summary>
    public IEnumerable<ScrollViewer> GetAllScrollViewers() => _allScrollViewers.ToList();
    public IEnumerable<ScrollViewer> GetSlaveScrollViewers() => _allScrollViewers.Where(sv => sv != Master).ToList();

    public void QueueUpdate(double offset)
    {
        _pendingOffset = offset;
        _hasPendingUpdate = true;
        // Each call restarts the 16 ms wait, so queueing faster than that keeps postponing the
        // update.
        _lastUpdateTime = DateTime.Now;
    }

    public void ProcessPendingUpdates()
    {
        if (!_hasPendingUpdate || double.IsNaN(_pendingOffset))
            return;

        // ✅ DEBOUNCING : Traiter seulement si assez de temps s'est écoulé
        var timeSinceLastUpdate = (DateTime.Now - _lastUpdateTime).TotalMilliseconds;
        // Returns with the update still pending; a later call applies it.
        if (timeSinceLastUpdate < DEBOUNCE_MS)
            return;

        var offset = _pendingOffset;
        _hasPendingUpdate = false;

        foreach (var scrollViewer in GetSlaveScrollViewers())
        {
            var currentOffset = scrollViewer.HorizontalOffset;
            // Clamped to each viewer's own range: offset 500 on a viewer with ScrollableWidth 300
            // scrolls it to 300, and a negative offset becomes 0.
            var limitedOffset = Math.Max(0, Math.Min(offset, scrollViewer.ScrollableWidth));

            // Viewers already within 0.01 px of the target are skipped, avoiding redundant scroll
            // calls.
            if (Math.Abs(currentOffset - limitedOffset) > 0.01)
            {
                scrollViewer.ScrollToHorizontalOffset(limitedOffset);
            }
        }
    }
    /// <summary>
    /// Clears only the set and the master; the viewers themselves are left as they are.
    /// </summary>
    public void Dispose()
    {
        _allScrollViewers.Clear();
        Master = null;
    }
}
