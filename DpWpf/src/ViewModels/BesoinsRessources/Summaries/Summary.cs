/*
 * Summary view model that derives two flat item lists from SummaryGroups. SummaryItems is built
 * from the groups directly. MaxSummaryItems is built from MaxSummaryGroups, which keeps only the
 * largest value per date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

using DpWpf.Helpers;
using DpWpf.ViewModels.BesoinsRessources.Selectables;
using DpWpf.ViewModels.Shared;

namespace DpWpf.ViewModels.BesoinsRessources.Summaries
{
    public class Summary : ObservableObject
    {
        public string Title { get; set; }
        public string TitleMax { get; set; }

        private IEnumerable<SummaryGroup> _maxSummaryGroups;
        public IEnumerable<SummaryGroup> MaxSummaryGroups
        {
            get => _maxSummaryGroups;
            set
            {
                if (SetProperty(ref _maxSummaryGroups,value,nameof(MaxSummaryGroups)))
                {
                    MaxSummaryItems = ItemsHelper.GetSummaryItemObservableCollection(MaxSummaryGroups);

                }
            }
        }
        public IEnumerable<IItem> MaxSummaryItems { get; set; }

        public IEnumerable<IItem> SummaryItems { get; set; }

        private IEnumerable<SummaryGroup> _summaryGroups;
        public IEnumerable<SummaryGroup> SummaryGroups
        {
            get => _summaryGroups;
            set
            {
                if (SetProperty(ref _summaryGroups, value, nameof(SummaryGroups)))
                {
                    SummaryItems = ItemsHelper.GetSummaryItemObservableCollection(SummaryGroups);
                    // Each group is reduced to its single highest value, so values 2, 7, 5 keep 7;
                    // on a tie the first in order wins. A group with no values makes First throw
                    // when the projection is enumerated. A null SummaryGroups gives an empty
                    // array, which in turn rebuilds MaxSummaryItems.
                    MaxSummaryGroups = SummaryGroups?.Select(x => new SummaryGroup()
                    {
                        Date = x.Date,
                        SummaryValues = new[] { x.SummaryValues.OrderByDescending(y => y.Value).First() }
                    }) ?? Array.Empty<SummaryGroup>();
                }
            }
        }
    }
}
