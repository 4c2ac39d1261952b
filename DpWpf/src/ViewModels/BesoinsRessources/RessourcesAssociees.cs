/*
 * Expander view model whose expansion runs the parent's async command without waiting for it. It
 * copies RessourceAffectees into its own ObservableCollection. It turns MaxRessourceAssociee
 * groups into a flat SummaryItems list through ItemsHelper.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using DpWpf.Commands;
using DpWpf.Framework;
using DpWpf.Helpers;
using DpWpf.ViewModels;
using DpWpf.ViewModels.BesoinsRessources;
using DpWpf.ViewModels.BesoinsRessources.Summaries;
using DpWpf.ViewModels.Shared;

namespace DpWpf.ViewModels.BesoinsRessources
{
    public class RessourcesAssociees : ObservableObject
    {
        private bool _isExpanded;
        private ObservableCollection<RessourceAffectee> _allRessourceAffectees;


        public string Title { get; set; }
        public string ExpanderHeader { get; set; }
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                // Only a change to true starts the command: collapsing does nothing, and setting
                // true again while already expanded does not rerun it because SetProperty reports
                // no change. No error handler is passed, so exceptions from the command are caught
                // and dropped.
                if (SetProperty(ref _isExpanded, value, nameof(IsExpanded)))
                    if (IsExpanded) ParentAsyncCommand?.ExecuteAsync().FireAndForgetSafeAsync();
            }
        }

        public RessourcesAssociees(IAsyncCommand parentAsyncCommand)
        {
            ParentAsyncCommand = parentAsyncCommand;
        }

        public IAsyncCommand ParentAsyncCommand { get; }

        private IEnumerable<SummaryGroup> _maxRessourceAssociee;

        public IEnumerable<SummaryGroup> MaxRessourceAssociee
        {
            get => _maxRessourceAssociee;
            set
            {
                if (SetProperty(ref _maxRessourceAssociee, value, nameof(MaxRessourceAssociee)))
                {
                    // Rebuilt only when the groups change; SummaryItems itself raises no
                    // notification.
                    SummaryItems = ItemsHelper.GetSummaryItemObservableCollection(MaxRessourceAssociee);
                }

            }

        }

        public IEnumerable<IItem> SummaryItems { get; set; }

        public IEnumerable<RessourceAffectee> RessourceAffectees
        {
            get => _allRessourceAffectees;
            // Copies the given sequence into a new collection without raising a change
            // notification; a null value throws from the ObservableCollection constructor.
            set => _allRessourceAffectees = new ObservableCollection<RessourceAffectee>(value);
        }

    }

}
