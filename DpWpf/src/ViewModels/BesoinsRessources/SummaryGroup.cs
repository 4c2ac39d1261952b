/*
 * Plain data holder pairing a date with its summary values; both are auto-properties, so neither
 * raises a change notification.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;

using DpWpf.Helpers;
using DpWpf.ViewModels.BesoinsRessources.Selectables;
using DpWpf.ViewModels.BesoinsRessources.Summaries;

namespace DpWpf.ViewModels.BesoinsRessources
{
    public class SummaryGroup : ObservableObject
    {
        public DateTime Date { get; set; }

        public IEnumerable<SummaryValue> SummaryValues { get; set; }
    }
}
