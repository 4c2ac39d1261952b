/*
 * View model pairing a title with date groups of summary values; assigning SummaryGroups rebuilds
 * SummaryItems through ItemsHelper.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using DpWpf.Helpers;
using DpWpf.ViewModels.Shared;

namespace DpWpf.ViewModels.BesoinsRessources
{
    public class DisponibiliteAndAffecte : ObservableObject
    {
        public string Title { get; set; }
        private IEnumerable<SummaryGroup> _summaryGroups;
        public IEnumerable<SummaryGroup> SummaryGroups
        {
            get => _summaryGroups;
            set
            {
                if (SetProperty(ref _summaryGroups, value, nameof(SummaryGroups)))
                {
                    SummaryItems = ItemsHelper.GetSummaryItemObservableCollection(SummaryGroups);

                }
            }
        }

        /// <summary>
        /// Raises no notification of its own and is replaced only through the SummaryGroups setter.
        /// </summary>
        public IEnumerable<IItem> SummaryItems { get; set; }




    }
}
