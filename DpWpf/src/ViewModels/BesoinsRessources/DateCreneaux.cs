/*
 * Represents one date and its time slots: each integer slot is combined with the date into a
 * Creneau, and each Creneau is mirrored as a summary item for display.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DpWpf.Helpers;
using DpWpf.ViewModels.BesoinsRessources.Selectables;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DpWpf.ViewModels.BesoinsRessources
{
    public class DateCreneaux : ObservableObject
    {
        public readonly DateTime Date;
        /// <summary>
        /// In a custom format the slash is the current culture's date separator, so the output
        /// follows the UI culture.
        /// </summary>
        public string DayMonthYear => Date.ToString("dd/MM/yyyy");
        public string DayMonth => Date.ToString("dd/MM");
        public IList<Creneau> Creneaux { get; private set; }
        public IList<Shared.IItem>? SummaryItems { get; private set; }

        public DateCreneaux(DateTime date, IList<int> creneaux) 
        {

            Date = date;
            Creneaux = creneaux.Select(x => new Creneau(Date.ExistingWithTime(x))).ToList();
            // Creates one item per slot in the same order, with DatePeriod set to the slot's date
            // and Value set to its time.
            SummaryItems = Creneaux.Select(x => new Shared.Item() { DatePeriod = x.Date, Value = x.Time }).ToList<Shared.IItem>();
        }


    }
}
