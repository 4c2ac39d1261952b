using System;
using System.Collections.Generic;

namespace DirectPlanning
{
    /// <summary>
    /// Availabilities of one secondary resource for one need, per time slot (date, minutes from
    /// midnight), as the needs/availabilities calculation leaves them.
    /// </summary>
    public class claRessourcesBesoinDisponibilites
    {
        /// <summary>
        /// One value of a statistics grid: the value, whether its slot is the last of its day, and
        /// whether the date selection highlights it.
        /// </summary>
        public class ValueCell
        {
            public double Value { get; set; }
            public bool IsLastFromDate { get; set; }
            public bool IsSelected { get; set; }

            public ValueCell(double p_dblValeur, bool p_blnDernierDuJour, bool p_blnSelectionne)
            {
                Value = p_dblValeur;
                IsLastFromDate = p_blnDernierDuJour;
                IsSelected = p_blnSelectionne;
            }
        }

        /// <summary>
        /// The largest value of a day.
        /// </summary>
        public class TotalMax
        {
            public DateTime Date { get; set; }
            public ValueCell Value { get; set; }
        }

        public int Identifiant { get; set; }
        public string Libelle { get; set; }
        public int Ordre { get; set; }
        public Dictionary<Tuple<DateTime, int>, claDataDisponibilitesRessource> Disponibilites { get; set; } = new Dictionary<Tuple<DateTime, int>, claDataDisponibilitesRessource>();
    }

    /// <summary>
    /// One slot of a secondary resource for one need: what was still available when the need was
    /// served, what was assigned to it, and what remains.
    /// </summary>
    public class claDataDisponibilitesRessource
    {
        /// <summary>
        /// The grid cell of the assigned quantity (value, last-of-day and selection flags).
        /// </summary>
        public claRessourcesBesoinDisponibilites.ValueCell ValueCell { get; } = new claRessourcesBesoinDisponibilites.ValueCell(0, false, false);
        public double Disponible { get; set; }
        public double Affectes { get => ValueCell.Value; set => ValueCell.Value = value; }
        public double Solde { get; set; }
        public bool IsLastFromDate { get => ValueCell.IsLastFromDate; set => ValueCell.IsLastFromDate = value; }
    }
}
