/*
 * Describes one machine's needs with a title and description, and derives a flat list of summary
 * items from its summary groups.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DpWpf.Helpers;
using DpWpf.ViewModels.Shared;
using System.Collections.Generic;

namespace DpWpf.ViewModels.BesoinsRessources
{
    public class BesoinsMachine : ObservableObject
    {
        private bool _isUpdatingSummaryItems;
        private IEnumerable<SummaryGroup>? _summaryGroups;

        public string? Title { get; set; }
        public string? Description { get; set; }
        public IEnumerable<SummaryGroup>? SummaryGroups
        {
            get => _summaryGroups;
            set
            {
                // SummaryItems is rebuilt only when SetProperty reports an actual change, so
                // assigning the same collection again does no work.
                if (SetProperty(ref _summaryGroups, value))
                {
                    SummaryItems = ItemsHelper.GetSummaryItemObservableCollection(SummaryGroups);
                }
            }
        }
        public IEnumerable<IItem>? SummaryItems { get; set; }
    }
}
