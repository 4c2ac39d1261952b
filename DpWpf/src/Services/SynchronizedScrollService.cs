/*
 * Keeps the horizontal offset of several ScrollViewers per TabItem in line with one master viewer.
 * RegisterScrollGroup attaches a ScrollChanged handler to each viewer and records it so it can be
 * detached later. OnScrollChanged reacts only to the master's horizontal moves: it applies jumps
 * over 50 units to the slaves at once and queues smaller ones on the group. A background
 * DispatcherTimer firing every 64 ms asks each group with queued offsets to process them. The
 * shared _isUpdating flag drops scroll events and ticks that arrive while the service itself is
 * moving viewers.
 */
using DpWpf.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DpWpf.Services
{
    /// <summary>
    /// Service professionnel pour la gestion des défilements synchronisés
    /// </summary>
    public class SynchronizedScrollService : ISynchronizedScrollService, IDisposable
    {
        private readonly ISmoothScrollService _smoothScrollService;
        private readonly Dictionary<TabItem, ScrollGroup> _scrollGroups = new();
        /// <summary>
        /// Keyed by viewer and holding the exact delegate, because a lambda handler can only be
        /// detached with the same instance.
        /// </summary>
        private readonly Dictionary<ScrollViewer, (TabItem TabItem, ScrollChangedEventHandler Handler)> _scrollHandlers = new();
        private readonly DispatcherTimer _updateTimer;
        /// <summary>
        /// True only while the service itself moves viewers; OnScrollChanged, timer ticks and
        /// SynchronizeGroupSmoothlyAsync return at once while it is set.
        /// </summary>
        private bool _isUpdating;

        private const int UPDATE_INTERVAL_MS = 64;
        /// <summary>
        /// Horizontal changes of less than one unit, in either direction, are ignored.
        /// </summary>
        private const double MIN_OFFSET_DIFFERENCE = 1.0;

        public SynchronizedScrollService(ISmoothScrollService smoothScrollService)
        {
            _smoothScrollService = smoothScrollService;

            _updateTimer = new DispatcherTimer(DispatcherPriority.Background)
            {
                Interval = TimeSpan.FromMilliseconds(UPDATE_INTERVAL_MS)
            };
            _updateTimer.Tick += OnUpdateTimerTick;
            // The timer starts at construction and keeps ticking until Dispose, even while no
            // group is registered.
            _updateTimer.Start();
        }

        public void RegisterScrollGroup(TabItem tabItem, ScrollViewer main, IEnumerable<ScrollViewer> children)
        {
            if (tabItem == null) return;

            // Re-registering a tab first detaches its old handlers and group, so its viewers are
            // not subscribed twice for that tab.
            if (_scrollGroups.ContainsKey(tabItem))
            {
                UnregisterScrollGroupFromTabItem(tabItem);
            }

            var group = new ScrollGroup(tabItem);

            foreach (var scrollViewer in children.Where(sv => sv != null))
            {
                group.AddScrollViewer(scrollViewer);
                var handler = new ScrollChangedEventHandler((sender, e) =>
                    OnScrollChanged(tabItem, sender as ScrollViewer, e));
                // The entry is keyed by viewer, so registering one viewer under a second tab
                // replaces the record made for the first.
                _scrollHandlers[scrollViewer] = (tabItem, handler);
                scrollViewer.ScrollChanged += handler;
            }

            // The given main becomes master only if it is also among the children; otherwise the
            // first child is used, and with no children the group has no master.
            if (main != null && children.Contains(main))
            {
                group.SetMaster(main);
            }
            else if (children.Any())
            {
                group.SetMaster(children.First());
            }

            _scrollGroups[tabItem] = group;
        }

        public void UnregisterScrollGroupFromTabItem(TabItem tabItem)
        {
            if (tabItem == null) return;

            if (!_scrollGroups.TryGetValue(tabItem, out var group))
                return;

            var scrollViewersToRemove = group.GetAllScrollViewers().ToList();
            foreach (var scrollViewer in scrollViewersToRemove)
            {
                if (_scrollHandlers.TryGetValue(scrollViewer, out var handlerInfo))
                {
                    // Only handlers recorded for this tab are removed, so a viewer since
                    // registered under another tab keeps that tab's handler.
                    if (handlerInfo.TabItem == tabItem)
                    {
                        scrollViewer.ScrollChanged -= handlerInfo.Handler;
                        _scrollHandlers.Remove(scrollViewer);
                    }
                }
            }

            group.Dispose();
            _scrollGroups.Remove(tabItem);
        }

        private void OnScrollChanged(TabItem tabItem, ScrollViewer sender, ScrollChangedEventArgs e)
        {
            if (_isUpdating) return;
            // A vertical-only scroll reports a HorizontalChange of 0 and stops here, as does any
            // event from a slave.
            if (!_scrollGroups.TryGetValue(tabItem, out var group) ||
                group.Master != sender ||
                Math.Abs(e.HorizontalChange) < MIN_OFFSET_DIFFERENCE)
                return;

            var correctedOffset = CalculateCorrectedOffset(sender);

            // Pour les gros changements, appliquer immédiatement au lieu d'attendre le timer
            if (Math.Abs(e.HorizontalChange) > 50)
            {
                // For example, a change of 80 takes this immediate path, while a change of exactly
                // 50 or of 20 is only queued for the next tick.
                try
                {
                    _isUpdating = true;
                    // The jump replaces an offset still queued, so the next tick does not scroll
                    // the slaves back to it.
                    if (group.HasPendingUpdates)
                    {
                        group.QueueUpdate(correctedOffset);
                    }
                    ImmediateSynchronizeSlaves(group, correctedOffset);
                }
                finally
                {
                    _isUpdating = false;
                }
            }
            else
            {
                group.QueueUpdate(correctedOffset);
            }
        }

        /// <summary>
        /// Clamps to the range 0 to ScrollableWidth: with ScrollableWidth 300, an offset of 320
        /// becomes 300 and -5 becomes 0.
        /// </summary>
        private double CalculateCorrectedOffset(ScrollViewer masterScrollViewer)
        {
            var maxPossibleOffset = masterScrollViewer.ScrollableWidth;
            return Math.Max(0, Math.Min(masterScrollViewer.HorizontalOffset, maxPossibleOffset));
        }

        private void ImmediateSynchronizeSlaves(ScrollGroup group, double targetOffset)
        {
            var slaveScrollViewers = group.GetSlaveScrollViewers();

            foreach (var slave in slaveScrollViewers)
            {
                // Each slave is clamped to its own range, so a target of 400 on a slave with
                // ScrollableWidth 250 scrolls it to 250.
                var correctedTargetOffset = Math.Max(0, Math.Min(targetOffset, slave.ScrollableWidth));
                slave.ScrollToHorizontalOffset(correctedTargetOffset);
            }
        }

        private void OnUpdateTimerTick(object sender, EventArgs e)
        {
            if (_isUpdating) return;

            _isUpdating = true;
            try
            {
                // The loop enumerates a snapshot list rather than the live dictionary.
                var groupsToProcess = _scrollGroups.Values.ToList();

                foreach (var group in groupsToProcess)
                {
                    if (group.HasPendingUpdates)
                    {
                        group.ProcessPendingUpdates();
                    }
                }
            }
            finally
            {
                _isUpdating = false;
            }
        }

        /// <summary>
        /// Stops the timer before teardown so no tick runs against groups being disposed; each
        /// detach and each dispose is wrapped so one failure does not stop the rest.
        /// </summary>
        public void Dispose()
        {
            _updateTimer?.Stop();
            _updateTimer.Tick -= OnUpdateTimerTick;

            foreach (var kvp in _scrollHandlers.ToList())
            {
                try
                {
                    kvp.Key.ScrollChanged -= kvp.Value.Handler;
                }
                catch (Exception)
                {
                }
            }
            _scrollHandlers.Clear();

            foreach (var group in _scrollGroups.Values.ToList())
            {
                try
                {
                    group.Dispose();
                }
                catch (Exception)
                {
                }
            }
            _scrollGroups.Clear();
        }

        /// <summary>
        /// Moves every slave of the tab's group to targetOffset, either animated in parallel
        /// through the smooth scroll service or set directly, skipping slaves already within 0.1 of
        /// it; unlike the other paths, the target is not clamped here. The flag stays set across
        /// the awaits, so master scroll events raised during the animation are ignored.
        /// </summary>
        public async Task SynchronizeGroupSmoothlyAsync(TabItem tabItem, double targetOffset, bool useSmoothing = true)
        {
            if (_isUpdating || !_scrollGroups.TryGetValue(tabItem, out var group))
                return;

            _isUpdating = true;
            try
            {
                var slaveScrollViewers = group.GetSlaveScrollViewers().ToList();

                if (useSmoothing)
                {
                    var tasks = slaveScrollViewers.Select(slave =>
                        _smoothScrollService.SmoothScrollToAsync(slave, targetOffset, true, 100));
                    await Task.WhenAll(tasks);
                }
                else
                {
                    foreach (var slave in slaveScrollViewers)
                    {
                        if (Math.Abs(slave.HorizontalOffset - targetOffset) > 0.1)
                        {
                            slave.ScrollToHorizontalOffset(targetOffset);
                        }
                    }
                }
            }
            finally
            {
                _isUpdating = false;
            }
        }
    }
}
