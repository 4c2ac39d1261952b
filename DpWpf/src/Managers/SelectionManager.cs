/*
 * Holds one application-wide selected Item and toggles it: selecting another item moves the
 * selection, and selecting the current one clears it. The stored reference changes at once, while
 * the items' IsSelected flags are updated later through the calling thread's dispatcher at
 * Background priority.
 */
using System;
using DpWpf.ViewModels.Shared;

namespace DpWpf.Managers;

public static class SelectionManager
{
    private static DateTime? SelectedDatePeriod { get; set; }
    private static Item _selectedItem;
    public static Item SelectedItem => _selectedItem;

    public static void SelectItem(Item item)
    {
        // A value equal to the current selection, including null when nothing is selected, clears
        // instead of selecting.
        if (_selectedItem == item)
        {
            ClearSelection();
            return;
        }

        // The previous item is captured before the field changes so the deferred callback still
        // knows which item to unmark.
        var previousItem = _selectedItem;
        _selectedItem = item;

        // CurrentDispatcher belongs to the calling thread, so the flags only change if that thread
        // runs a dispatcher loop, normally the UI thread.
        System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
        {
            if (previousItem != null)
            {
                previousItem.IsSelected = false;
            }

            if (item != null)
            {
                item.IsSelected = true;
            }
        }), System.Windows.Threading.DispatcherPriority.Background);
    }

    private static void ClearSelection()
    {
        var previousItem = _selectedItem;
        _selectedItem = null;

        if (previousItem != null)
        {
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                previousItem.IsSelected = false;
            }), System.Windows.Threading.DispatcherPriority.Background);
        }
    }
}
