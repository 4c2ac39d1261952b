/*
 * Holds one hourly entry: a title, the per-machine needs, the associated resources and a summary
 * of the needs that are not covered.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DpWpf.ViewModels.BesoinsRessources.Summaries;

namespace DpWpf.ViewModels.BesoinsRessources
{
    public class BesoinHoraire : ObservableObject
    {
        public string? Title { get; set; }
        public BesoinsParMachines? BesoinsParMachines { get; set; }
        public RessourcesAssociees? RessourcesAssociees { get; set; }
        public Summary BesoinsNonCouverts { get; set; }
    }
}
