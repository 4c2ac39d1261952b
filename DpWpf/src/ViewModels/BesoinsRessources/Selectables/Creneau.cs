/*
 * Selectable cell holding a fixed DateTime, whose Time shows it as 24-hour hours and minutes, for
 * example 14:05.
 */
using System;
using DpWpf.ViewModels.Abstract;

namespace DpWpf.ViewModels.BesoinsRessources.Selectables
{
    public class Creneau : SelectableValue
    {
        public readonly DateTime Date;

        public string Time => Date.ToString("HH:mm");

        public Creneau(DateTime date)
        {
            Date = date;
        }
    }
}
