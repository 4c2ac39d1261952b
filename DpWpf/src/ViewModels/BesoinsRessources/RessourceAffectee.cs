/*
 * Row model for an assigned resource, holding a title, its summaries and a background set by the
 * caller, with EvenBackground and OddBackground brushes supplied for that purpose.
 */
using System.Collections.Generic;
using System.Windows.Media;
using CommunityToolkit.Mvvm.ComponentModel;

using DpWpf.ViewModels.BesoinsRessources.Summaries;

namespace DpWpf.ViewModels.BesoinsRessources
{
    public class RessourceAffectee : ObservableObject
    {

        public SolidColorBrush Background { get; set; }

        public string Title { get; set; }

        public IEnumerable<Summary> SummariesResSec { get; set; }

        internal static readonly SolidColorBrush EvenBackground = new(Colors.White);
        internal static readonly SolidColorBrush OddBackground = new(Colors.LightGray);
    }
}
