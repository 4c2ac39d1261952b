using System;
using System.Collections.Generic;

namespace DirectPlanning
{
    /// <summary>
    /// Result of the needs/availabilities calculation for one need: per slot, the need of each
    /// machine, the assignments of each secondary resource, and the totals.
    /// </summary>
    public class claDataBesoinDisponibilites
    {
        /// <summary>
        /// The largest use of a slot.
        /// </summary>
        public class UtilisationMax
        {
            public DateTime Date { get; }
            public int Creneau { get; }
            public double Valeur { get; }
            public bool IsLastFromDate { get; }

            public UtilisationMax(DateTime p_dteDate, int p_intCreneau, double p_dblValeur, bool p_blnDernierDuJour)
            {
                Date = p_dteDate;
                Creneau = p_intCreneau;
                Valeur = p_dblValeur;
                IsLastFromDate = p_blnDernierDuJour;
            }
        }

        public int IdBesoin { get; }
        public string Libelle { get; }
        public Dictionary<Tuple<DateTime, int>, claDataTotalBesoinPeriode> Totaux { get; set; } = new Dictionary<Tuple<DateTime, int>, claDataTotalBesoinPeriode>();
        public List<Total> NewTotaux { get; set; }
        /// <summary>Machines (resource code) that need this need.</summary>
        public Dictionary<string, claMachineBesoinDisponibilites> Machines { get; } = new Dictionary<string, claMachineBesoinDisponibilites>();
        /// <summary>Secondary resources (identifier) that serve this need.</summary>
        public Dictionary<int, claRessourcesBesoinDisponibilites> Ressources { get; } = new Dictionary<int, claRessourcesBesoinDisponibilites>();
        public Dictionary<DateTime, claRessourcesBesoinDisponibilites.ValueCell> TotauxMax { get; set; }
        public List<claRessourcesBesoinDisponibilites.TotalMax> NewTotauxMax { get; set; }
        public Dictionary<Tuple<DateTime, int>, UtilisationMax> UtilisationsMax { get; set; }

        public claDataBesoinDisponibilites(int p_intIdBesoin, string p_strLibelle)
        {
            IdBesoin = p_intIdBesoin;
            Libelle = p_strLibelle;
        }
    }

    /// <summary>
    /// The totals of one need in one slot: needed, covered by secondary resources, and the balance
    /// (covered less needed, so never above zero).
    /// </summary>
    public class claDataTotalBesoinPeriode
    {
        public double Total { get; set; }
        public double Affectes { get; set; }
        public double Solde { get; set; }
        public bool IsLastFromDate { get; set; }
    }

    /// <summary>
    /// An uncovered need of one slot, as the statistics window lists it.
    /// </summary>
    public class Total
    {
        public DateTime Date { get; set; }
        public Tuple<DateTime, int> Creneau { get; set; }
        public double Value { get; set; }
        public bool IsLastFromDate { get; set; }
    }

    /// <summary>
    /// The need of one machine per slot.
    /// </summary>
    public class claMachineBesoinDisponibilites
    {
        public string Libelle { get; set; }
        public Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> Besoins { get; set; } = new Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell>();
    }
}
