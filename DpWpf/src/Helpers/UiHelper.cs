/*
 * Walks the WPF visual tree. Breadth-first searches downward either collect every descendant of a
 * type or stop at the first ScrollViewer, and a short upward walk finds the nearest ancestor of a
 * type. Each walk has a cap (10000 nodes, 20 nodes, 10 parents), so a large tree can't make it run
 * long, but matches past the cap are missed. Errors reading a node's children are swallowed in the
 * downward walks, so one bad node doesn't end the search.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DpWpf.Helpers;

public static class UiHelper
{
    public static IEnumerable<ScrollViewer> GetScrollViewersFromTabItem(this TabItem tabItem)
    {
        if (tabItem == null)
        {
            return Array.Empty<ScrollViewer>();
        }

        // Searches the tab's Content rather than the TabItem. Content that isn't a
        // FrameworkElement, such as a plain string, gives an empty sequence.
        return FindVisualChildrenIterative<ScrollViewer>(tabItem.Content as FrameworkElement);
    }

    // Alternative générique pour d'autres usages
    public static IEnumerable<T> FindVisualChildren<T>(this FrameworkElement parent) where T : FrameworkElement
    {
        // The parent itself is included when it is already a T.
        return FindVisualChildrenIterative<T>(parent);
    }

    /// <summary>
    /// An iterator: nothing is walked until the result is enumerated, and each new enumeration
    /// walks again.
    /// </summary>
    private static IEnumerable<T> FindVisualChildrenIterative<T>(DependencyObject parent) where T : DependencyObject
    {
        if (parent == null) yield break;

        var queue = new Queue<DependencyObject>();
        queue.Enqueue(parent);
        int processedCount = 0;

        // Stops after 10000 dequeued nodes even if the queue isn't empty; descendants past that
        // point are left out without notice.
        while (queue.Count > 0 && processedCount < 10000)
        {
            var current = queue.Dequeue();

            // Matches are still walked into, so a T nested inside another T is returned too, with
            // ancestors before their descendants.
            if (current is T result)
                yield return result;

            // A node whose children can't be read still counts and is still returned if it
            // matches; only its subtree is lost.
            try
            {
                var childCount = VisualTreeHelper.GetChildrenCount(current);
                for (int i = 0; i < childCount; i++)
                {
                    var child = VisualTreeHelper.GetChild(current, i);
                    if (child != null)
                    {
                        queue.Enqueue(child);
                    }
                }
            }
            catch (System.Exception)
            {
                // Erreurs du VisualTree ignorées
            }

            processedCount++;
        }
    }

    /// <summary>
    /// Starts at the parent, so the child is never returned even when it is a T. Only the first 10
    /// ancestors are checked, and null is returned beyond that.
    /// </summary>
    public static T FindParent<T>(DependencyObject child) where T : DependencyObject
    {
        if (child == null)
            return null;

        var parentObject = VisualTreeHelper.GetParent(child);
        var counter = 0;

        while (parentObject != null && counter < 10)
        {
            if (parentObject is T parent)
                return parent;

            parentObject = VisualTreeHelper.GetParent(parentObject);
            counter++;
        }

        return null;
    }

    /// <summary>
    /// Returns parent itself if it is a ScrollViewer. Otherwise it returns the first ScrollViewer
    /// met in breadth-first order, checked as each child is found, or null.
    /// </summary>
    public static ScrollViewer FindFirstScrollViewer(DependencyObject parent)
    {
        if (parent == null)
            return null;

        // Vérification directe si c'est déjà un ScrollViewer
        if (parent is ScrollViewer directScrollViewer)
            return directScrollViewer;


        // Recherche BFS optimisée pour trouver le premier ScrollViewer
        var queue = new Queue<DependencyObject>();
        queue.Enqueue(parent);
        int processedCount = 0;
        // This counts nodes whose children were examined. Those children are still checked
        // directly, so a ScrollViewer one level below the 20th node is still found.
        const int maxItems = 20; // Limiter la recherche

        while (queue.Count > 0 && processedCount < maxItems)
        {
            var current = queue.Dequeue();
            processedCount++;

            if (current is ScrollViewer scrollViewer)
                return scrollViewer;

            // A node whose children can't be read is skipped but still counts towards the limit.
            try
            {
                var childCount = VisualTreeHelper.GetChildrenCount(current);
                for (int i = 0; i < childCount; i++)
                {
                    var child = VisualTreeHelper.GetChild(current, i);
                    if (child != null)
                    {
                        // Vérification directe avant d'ajouter à la queue
                        if (child is ScrollViewer childScrollViewer)
                            return childScrollViewer;

                        queue.Enqueue(child);
                    }
                }
            }
            catch
            {
                // Continue avec les autres éléments
                continue;
            }
        }

        return null;
    }
}
