/*
 * Flattens summary groups into one observable list for display. Each summary value is copied into
 * a new Item, and the shared Separator is placed between consecutive groups, with none after the
 * last group.
 */
using DpWpf.ViewModels.BesoinsRessources;
using DpWpf.ViewModels.Shared;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DpWpf.Helpers;
public static class ItemsHelper
{
    public static ObservableCollection<IItem> GetSummaryItemObservableCollection(IEnumerable<SummaryGroup> summaryGroups)
    {
        // The groups are materialised once so their count is known up front; CreateGroupItems
        // needs it to recognise the last group.
        var groups = summaryGroups.ToList();
        int totalGroups = groups.Count;

        return new ObservableCollection<IItem>(
            groups.SelectMany((group, index) => CreateGroupItems(group, index, totalGroups)));
    }

    private static IEnumerable<IItem> CreateGroupItems(SummaryGroup group, int groupIndex, int totalGroups)
    {
        // Items du groupe
        foreach (var summaryValue in group.SummaryValues)
        {
            yield return new Item()
            {
                DatePeriod = summaryValue.DatePeriod,
                Value = summaryValue.Value,
                Foreground = summaryValue.Foreground,
                Background = summaryValue.Background
            };
        }

        // Séparateur si ce n'est pas le dernier groupe
        if (groupIndex < totalGroups - 1)
        {
            // With 3 groups, indices 0 and 1 are followed by a separator and index 2 is not. An
            // empty group that isn't last still yields a separator.
            yield return Separator.Instance;
        }
    }
}
