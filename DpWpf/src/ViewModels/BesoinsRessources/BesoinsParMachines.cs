/*
 * An expandable block of needs grouped by machine that starts loading work when it is opened.
 * Expanding it fires the parent command without awaiting it. Assigning MaxBesoin rebuilds its
 * summary items, and assigning the machine list copies it into an observable collection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DpWpf.Commands;
using DpWpf.Framework;
using DpWpf.Helpers;
using DpWpf.Interfaces;
using DpWpf.ViewModels.Shared;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DpWpf.ViewModels.BesoinsRessources
{
    public class BesoinsParMachines : ObservableObject
    {
        /// <summary>
        /// Set while the IsExpanded setter runs, so a re-entrant set from a binding or the command
        /// returns immediately.
        /// </summary>
        private bool _isExpandedChanging;
        public IAsyncCommand? ParentAsyncCommand { get; }
        public BesoinsParMachines(IAsyncCommand commandAsParameter)
        {
            ParentAsyncCommand = commandAsParameter;
        }
        public string? Title { get; set; }
        public string? ExpanderHeader { get; set; }

        private bool _isExpanded;
        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                if (_isExpandedChanging) return;

                StackOverflowProtection.Execute($"SetIsExpanded_{GetHashCode()}", () =>
                {
                    _isExpandedChanging = true;
                    try
                    {
                        // Only a transition to true fires the command. Collapsing, or setting the
                        // value it already has, stores nothing new and starts nothing.
                        if (SetProperty(ref _isExpanded, value) && IsExpanded)
                        {
                            var command = ParentAsyncCommand;
                            // This return leaves only the lambda; the finally block still resets
                            // the flag.
                            if (command is null) return;
                            // No error handler is passed and the command is not awaited, so the
                            // setter returns before the command finishes.
                            TaskUtilities.FireAndForgetSafeAsync(command.ExecuteAsync(), null, default);
                        }
                    }
                    finally
                    {
                        _isExpandedChanging = false;
                    }
                });
            }
        }

        private IEnumerable<SummaryGroup>? _maxBesoin;
        public IEnumerable<SummaryGroup>? MaxBesoin
        {
            get => _maxBesoin;
            set
            {
                if (SetProperty(ref _maxBesoin, value))
                {
                    SummaryItems = ItemsHelper.GetSummaryItemObservableCollection(MaxBesoin);
                }
            }
        }
        public IEnumerable<IItem>? SummaryItems { get; set; }

        private ObservableCollection<BesoinsMachine>? _allBesoinsMachines;
        /// <summary>
        /// The given sequence is copied into a new collection. Null clears it, and no change
        /// notification is raised.
        /// </summary>
        public IEnumerable<BesoinsMachine>? BesoinsMachine { get => _allBesoinsMachines; set => _allBesoinsMachines = value is null ? null : new ObservableCollection<BesoinsMachine>(value); }
    }

}
