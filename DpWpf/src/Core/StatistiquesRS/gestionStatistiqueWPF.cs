using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning;

namespace DpWpf.core.StatistiquesRS;
/// <summary>
/// Encapsule les méthodes nécessaires au fonctionnement de la fenêtre affichant les besoins et les ressources utilisées.
/// </summary>
public class gestionStatistiqueWPF
{
    /// <summary>
    /// Donnée complémentaire sur l'affectation d'une ressource pour un besoin.
    /// </summary>
    public class BesoinAffecte
    {
        /// <summary>
        /// Libellé du besoin affecté.
        /// </summary>
        public String Libelle { get; set; } = default!;
        /// <summary>
        /// Correspond à la quantité affectée à un besoin en fonction des disponibilités de la ressource secondaire.
        /// </summary>
        public Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> Affecte { get; set; }
        /// <summary>
        /// Constructeur de classe.
        /// </summary>
        public BesoinAffecte() => Affecte = [];
    }

    /// <summary>
    /// Représente une ressource secondaire à prendre en compte pour le calcul des ressources disponibles.
    /// </summary>
    public class ResSec
    {
        private readonly claBag _bag;
        /// <summary>
        /// Identifiant de la ressource secondaire.
        /// </summary>
        public Int64 IdResSec { get; set; }
        /// <summary>
        /// Libellé de la ressource.
        /// </summary>
        public String Libelle { get; set; } = default!;
        /// <summary>
        /// Disponibilité de la ressource secondaire sur un intervalle [date+créneau,date+créneau] sur la période choisie au préalable.
        /// </summary>
        public Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> Disponibilites { get; set; }

        /// <summary>
        /// Solde de la ressource secondaire après le calcul des besoins sur un intervalle [date+créneau, date+créneau] pour la période choisie au préalable.
        /// </summary>
        public Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> Soldes { get; set; }
        /// <summary>
        /// Correspond à la quantité affectée en fonction des disponibilités de la ressource secondaire par rapport à chaque besoin.  
        /// </summary>
        public Dictionary<int, BesoinAffecte> BesoinAffectes { get; set; }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public ResSec(claBag bag)
        {
            // Every collection starts empty, so a resource with no slots still shows as not used
            // and never yields a null dictionary.
            Disponibilites = [];
            Soldes         = [];
            BesoinAffectes = [];
            _bag           = bag;
        }
        /// <summary>
        /// La ressource a été utilisée ?
        /// </summary>
        public Boolean Utilisee => BesoinAffectes.Values.SelectMany(x => x.Affecte).Any(x => x.Value.Value > 0);
        /// <summary>
        /// Traductions disponibilité.
        /// </summary>
        public String tradDispo => _bag.Local.GetText(1, "_#1884", "Disponibilité de la ressource secondaire %1", Libelle);
    }

    /// <summary>
    /// Un besoin des ressources.
    /// </summary>
    public class besoin
    {
        private readonly claBag _bag;
        /// <summary>
        /// Identifiant d'un besoin.
        /// </summary>
        public Int64 IdBesoin { get; set; }
        /// <summary>
        /// Libellé d'un besoin.
        /// </summary>
        public String Libelle { get; set; } = default!;
        /// <summary>
        /// Résumé du besoin.
        /// </summary>
        public claDataBesoinDisponibilites Data { get; set; } = default!;

        /// <summary>
        /// Constructeur de classe.
        /// </summary>
        public besoin(claBag bag) => _bag = bag;

        /// <summary>
        /// Permet d'assigner la dernière valeur du jour.
        /// </summary>
        /// <param name="datesCreneauValeur">Valeurs des crénaux par date.</param>
        public void setLastValueOfDay(Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> datesCreneauValeur)
        {
            #region Disponibilités

            // Rebuilding the dictionary in date order, then slot order, fixes the visit order
            // below, because later steps keep each date's last written value; for example slots 8
            // and 10 of the same day are read as 8 first, then 10.
            Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> w_oOrderedDisponibilites = datesCreneauValeur
                                                                                                                      .OrderBy(x => x.Key.Item1)
                                                                                                                      .ThenBy(x => x.Key.Item2)
                                                                                                                      .ToDictionary(x => x.Key,
                                                                                                                                    x => x.Value);
            // Holds one entry per kept (date, slot) key, so a key seen twice in the input would
            // throw on Add.
            Dictionary<Tuple<DateTime, int>, claDataBesoinDisponibilites.UtilisationMax> w_UtilisationMax = new Dictionary<Tuple<DateTime, int>, claDataBesoinDisponibilites.UtilisationMax>();
            // Keyed by day only: each day keeps the largest absolute value seen across its slots.
            Dictionary<DateTime, claRessourcesBesoinDisponibilites.ValueCell> w_TotauxDispMax             = new Dictionary<DateTime, claRessourcesBesoinDisponibilites.ValueCell>();
            foreach (KeyValuePair<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> w_oDispoMaxDBesoins in w_oOrderedDisponibilites)
            {
                // Only slots that carry a total are kept; slots with no total are skipped and get
                // no UtilisationMax entry.
                if (!Data.Totaux.TryGetValue(w_oDispoMaxDBesoins.Key, out claDataTotalBesoinPeriode w_oTempTotal))
                {
                    continue;
                }
                w_oTempTotal.IsLastFromDate = datesCreneauValeur[w_oDispoMaxDBesoins.Key].IsLastFromDate;
                // The UtilisationMax takes its last-of-day flag from the ordered copy, which holds
                // the same cell as the input dictionary for this key.
                w_UtilisationMax.Add(new Tuple<DateTime, int>(w_oDispoMaxDBesoins.Key.Item1, w_oDispoMaxDBesoins.Key.Item2),
                                     new claDataBesoinDisponibilites.UtilisationMax(w_oDispoMaxDBesoins.Key.Item1, w_oDispoMaxDBesoins.Key.Item2, w_oTempTotal.Total,
                                                                                    w_oDispoMaxDBesoins.Value.IsLastFromDate));
                // Worked example: values -3 and 5 on the same day keep 5, and values -7 and 2 keep
                // 7, since the comparison uses absolute values.
                if (w_TotauxDispMax.ContainsKey(w_oDispoMaxDBesoins.Key.Item1))
                {
                    w_TotauxDispMax[w_oDispoMaxDBesoins.Key.Item1].Value = Math.Max(w_TotauxDispMax[w_oDispoMaxDBesoins.Key.Item1].Value
                                                                                  , Math.Abs(w_oDispoMaxDBesoins.Value.Value));
                }
                else
                {
                    // The first slot of a day sets that day's last-of-day flag, and later slots of
                    // the same day do not change it.
                    w_TotauxDispMax.Add(w_oDispoMaxDBesoins.Key.Item1,
                                        new claRessourcesBesoinDisponibilites.ValueCell(Math.Abs(w_oDispoMaxDBesoins.Value.Value),
                                                                                        datesCreneauValeur[w_oDispoMaxDBesoins.Key].IsLastFromDate,
                                                                                        false));
                }
            }

            // TotauxMax takes the per-day maxima; only UtilisationsMax keeps the per-slot data.
            Data.UtilisationsMax = w_UtilisationMax;
            Data.TotauxMax       = w_TotauxDispMax;
            // NewTotauxMax copies each daily maximum into new cells with the third flag set to
            // false, so changing these copies leaves TotauxMax unchanged.
            Data.NewTotauxMax = Data.TotauxMax.Select(x => new claRessourcesBesoinDisponibilites.TotalMax
                                                           {
                                                               Date  = x.Key,
                                                               Value = new claRessourcesBesoinDisponibilites.ValueCell(x.Value.Value, x.Value.IsLastFromDate, false)
                                                           })
                                     .ToList();
            #endregion
        }
    }
}
