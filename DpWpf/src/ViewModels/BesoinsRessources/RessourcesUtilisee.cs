/*
 * Expander view model holding DisponibiliteAndAffecte rows and SoldesDisponibilites groups. The
 * groups' setter flattens them into SoldesDisponibilitesItems through ItemsHelper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using DpWpf.Commands;
using DpWpf.Framework;
using DpWpf.Helpers;
using DpWpf.ViewModels;
using DpWpf.ViewModels.BesoinsRessources;
using DpWpf.ViewModels.Shared;

namespace DpWpf.ViewModels.BesoinsRessources
{
    public class RessourcesUtilisee : ObservableObject
    {
        private bool _isExpanded;
        public IAsyncCommand ParentAsyncCommand { get; }
        public string Title { get; set; }
        public string ExpanderHeader { get; set; }
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                // Only a change to true runs the command, without awaiting it; exceptions are
                // caught and dropped because no error handler is passed.
                if (SetProperty(ref _isExpanded, value, nameof(IsExpanded)))
                    if (IsExpanded) ParentAsyncCommand?.ExecuteAsync().FireAndForgetSafeAsync();
            }
        }

        public IEnumerable<DisponibiliteAndAffecte> DisponibiliteAndAffectes { get; set; }

        private IEnumerable<SummaryGroup> _soldesDisponibilites;

        public IEnumerable<SummaryGroup> SoldesDisponibilites
        {
            get => _soldesDisponibilites;
            set
            {
                if (SetProperty(ref _soldesDisponibilites, value, nameof(SoldesDisponibilites)))
                {
                    SoldesDisponibilitesItems = ItemsHelper.GetSummaryItemObservableCollection(SoldesDisponibilites);

                }
            }
        }

        /// <summary>
        /// Assigned only by the SoldesDisponibilites setter and raises no notification of its own.
        /// </summary>
        public IEnumerable<IItem> SoldesDisponibilitesItems { get; set; }
    }
}
