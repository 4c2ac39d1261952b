/*
 * Selectable cell carrying a numeric Value with its date and period, which subclasses use to
 * colour themselves.
 */
using System;
using DpWpf.ViewModels.Abstract;

namespace DpWpf.ViewModels.BesoinsRessources.Selectables
{
    public class SummaryValue : SelectableValue
    {
        public DateTime DatePeriod { get; set; }
        public int Period { get; set; }

        public double Value { get; set; }
    }
}
