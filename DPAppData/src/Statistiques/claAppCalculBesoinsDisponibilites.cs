/*
 * Shares the supply of secondary resources among needs, slot by slot, and keeps the results both
 * per need and per resource. Callers register needs with AjouterBesoin, link resources with
 * AjouterRessourceBesoin, add machine quantities and availabilities, and then call Calculer with
 * the slots to evaluate. Calculer resets balances and rewrites CollectionCalculs,
 * Collection_Ressources_Besoins and the Solde_Ressources table on every run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// Needs against availabilities of the secondary resources, per time slot (date, minutes from
    /// midnight of the slot's start). In every slot the needs are served in their order, each by
    /// its secondary resources in their order; what a resource gives to a need is no longer
    /// available to the needs that come after it.
    /// </summary>
    public class claAppCalculBesoinsDisponibilites
    {
        /// <summary>
        /// Kept in step with CollectionCalculs: AjouterBesoin adds to both, and Calculer looks up
        /// each listed need there.
        /// </summary>
        private readonly List<claBesoins> _lstBesoins = new List<claBesoins>();

        /// <summary>Result per need (identifier).</summary>
        public Dictionary<long, claDataBesoinDisponibilites> CollectionCalculs { get; } = new Dictionary<long, claDataBesoinDisponibilites>();

        /// <summary>Result per secondary resource (identifier).</summary>
        public Dictionary<int, claDataRessourcesBesoin> Collection_Ressources_Besoins { get; } = new Dictionary<int, claDataRessourcesBesoin>();

        /// <summary>One row per need and slot: Id_Besoin, Date (the day), Creneau, Solde.</summary>
        public DataTable Solde_Ressources { get; }

        public List<claBesoins> Besoins => _lstBesoins;

        public claAppCalculBesoinsDisponibilites()
        {
            // The Solde column holds the negated remainder: zero when a need is fully served, or
            // negative by the uncovered quantity.
            Solde_Ressources = new DataTable("Solde_Ressources");
            Solde_Ressources.Columns.Add("Id_Besoin", typeof(int));
            Solde_Ressources.Columns.Add("Date", typeof(DateTime));
            Solde_Ressources.Columns.Add("Creneau", typeof(int));
            Solde_Ressources.Columns.Add("Solde", typeof(double));
        }

        #region Données

        public void AjouterBesoin(claBesoins p_oBesoin)
        {
            // A repeated identifier is ignored, so the label and order from the first registration
            // are kept.
            if (CollectionCalculs.ContainsKey(p_oBesoin.IdBesoin))
            {
                return;
            }
            _lstBesoins.Add(p_oBesoin);
            CollectionCalculs.Add(p_oBesoin.IdBesoin, new claDataBesoinDisponibilites(p_oBesoin.IdBesoin, p_oBesoin.Libelle));
        }

        /// <summary>
        /// The secondary resource p_intIdRS serves the need p_intIdBesoin, at rank p_intOrdre among
        /// the need's resources.
        /// </summary>
        public void AjouterRessourceBesoin(int p_intIdBesoin, int p_intIdRS, string p_strLibelle, int p_intOrdreRessource, int p_intOrdre)
        {
            // A resource shared by several needs is registered once. Later calls keep its first
            // label and Ordre_Ressource.
            if (!Collection_Ressources_Besoins.ContainsKey(p_intIdRS))
            {
                Collection_Ressources_Besoins.Add(p_intIdRS, new claDataRessourcesBesoin { Numero_Ressource = p_intIdRS, Libelle_Ressource = p_strLibelle, Ordre_Ressource = p_intOrdreRessource });
            }
            // Throws KeyNotFoundException unless AjouterBesoin added the need first. A repeated
            // need and resource pair replaces the earlier entry and its rank.
            CollectionCalculs[p_intIdBesoin].Ressources[p_intIdRS] = new claRessourcesBesoinDisponibilites { Identifiant = p_intIdRS, Libelle = p_strLibelle, Ordre = p_intOrdre };
        }

        /// <summary>
        /// Adds p_dblQuantite to what the machine p_strCodeMachine needs of the need in the slot.
        /// </summary>
        public void AjouterBesoinMachine(int p_intIdBesoin, string p_strCodeMachine, string p_strLibelleMachine, Tuple<DateTime, int> p_Creneau, double p_dblQuantite)
        {
            Dictionary<string, claMachineBesoinDisponibilites> w_colMachines = CollectionCalculs[p_intIdBesoin].Machines;
            // A machine is created on first use and keeps the first label given for its code.
            if (!w_colMachines.TryGetValue(p_strCodeMachine, out claMachineBesoinDisponibilites w_oMachine))
            {
                w_oMachine = new claMachineBesoinDisponibilites { Libelle = p_strLibelleMachine };
                w_colMachines.Add(p_strCodeMachine, w_oMachine);
            }
            // Slot tuples compare by value, so separate tuples with an equal date and minute count
            // address the same cell. Repeated additions accumulate; for example, 4 then 6 give 10.
            if (w_oMachine.Besoins.TryGetValue(p_Creneau, out claRessourcesBesoinDisponibilites.ValueCell w_oCellule))
            {
                w_oCellule.Value += p_dblQuantite;
            }
            else
            {
                w_oMachine.Besoins.Add(p_Creneau, new claRessourcesBesoinDisponibilites.ValueCell(p_dblQuantite, false, false));
            }
        }

        /// <summary>
        /// Adds p_dblQuantite to what the secondary resource has available in the slot.
        /// </summary>
        public void AjouterDisponibilite(int p_intIdRS, Tuple<DateTime, int> p_Creneau, double p_dblQuantite)
        {
            // Throws KeyNotFoundException for a resource not yet linked through
            // AjouterRessourceBesoin. Availabilities accumulate in the same way as machine
            // quantities.
            f_Data(Collection_Ressources_Besoins[p_intIdRS], p_Creneau).Disponible += p_dblQuantite;
        }

        /// <summary>
        /// Returns the resource's cell for the slot, creating an empty one on first access so that
        /// callers can add to it directly.
        /// </summary>
        private static claDataBesoins f_Data(claDataRessourcesBesoin p_oRessource, Tuple<DateTime, int> p_Creneau)
        {
            if (!p_oRessource.Datas.TryGetValue(p_Creneau, out claDataBesoins w_oData))
            {
                w_oData = new claDataBesoins();
                p_oRessource.Datas.Add(p_Creneau, w_oData);
            }
            return w_oData;
        }

        #endregion

        #region Calcul

        public void Calculer(IEnumerable<Tuple<DateTime, int>> p_colCreneaux)
        {
            // Slots are sorted by date and then by minutes. A slot listed twice is processed
            // twice, the second time against the balances the first pass left.
            List<Tuple<DateTime, int>> w_lstCreneaux = p_colCreneaux.OrderBy(x => x.Item1).ThenBy(x => x.Item2).ToList();
            Solde_Ressources.Clear();
            // Resets every slot's balance to the full availability and clears old allocations, so
            // Calculer can run again on the same data. This loop also creates the cells that the
            // Datas lookup in the allocation loop expects.
            foreach (claDataRessourcesBesoin w_oRessource in Collection_Ressources_Besoins.Values)
            {
                foreach (Tuple<DateTime, int> w_Creneau in w_lstCreneaux)
                {
                    claDataBesoins w_oData = f_Data(w_oRessource, w_Creneau);
                    w_oData.Solde = w_oData.Disponible;
                    w_oData.Besoins_Affectes.Clear();
                }
            }

            foreach (Tuple<DateTime, int> w_Creneau in w_lstCreneaux)
            {
                // Needs are served by ascending Ordre. The stable sort keeps registration order
                // among needs with equal Ordre.
                foreach (claBesoins w_oBesoin in _lstBesoins.OrderBy(x => x.Ordre))
                {
                    claDataBesoinDisponibilites w_oCalcul = CollectionCalculs[w_oBesoin.IdBesoin];
                    // A need's demand in a slot is the sum over its machines; a machine with
                    // nothing in that slot counts as 0.
                    double w_dblTotal = w_oCalcul.Machines.Values.Sum(x => x.Besoins.TryGetValue(w_Creneau, out claRessourcesBesoinDisponibilites.ValueCell w_oCellule) ? w_oCellule.Value : 0);
                    double w_dblReste = w_dblTotal;
                    foreach (claRessourcesBesoinDisponibilites w_oRS in w_oCalcul.Ressources.Values.OrderBy(x => x.Ordre))
                    {
                        claDataBesoins w_oData = Collection_Ressources_Besoins[w_oRS.Identifiant].Datas[w_Creneau];
                        // Each resource gives what is still needed, capped by its balance and
                        // never less than zero. Example: need A (Ordre 1) totals 10 and need B
                        // (Ordre 2) totals 5, both served by R, which has 12. A takes 10 and
                        // leaves R with 2; B takes 2 and ends 3 short.
                        double w_dblAffecte = Math.Max(0, Math.Min(w_dblReste, w_oData.Solde));
                        // The resource-side record holds the balance before and after this need,
                        // not the original availability.
                        w_oRS.Disponibilites[w_Creneau] = new claDataDisponibilitesRessource { Disponible = w_oData.Solde, Affectes = w_dblAffecte, Solde = w_oData.Solde - w_dblAffecte };
                        w_oData.Besoins_Affectes[w_oBesoin.IdBesoin] = new claDataBesoin { IdBesoin = w_oBesoin.IdBesoin, Libelle_Besoin = w_oBesoin.Libelle, Ordre = w_oBesoin.Ordre, Affectes = w_dblAffecte };
                        w_oData.Solde -= w_dblAffecte;
                        w_dblReste -= w_dblAffecte;
                    }
                    // Solde is -w_dblReste: 0 when the need is fully covered, or -3 for B in the
                    // example. Affectes is what was actually given.
                    w_oCalcul.Totaux[w_Creneau] = new claDataTotalBesoinPeriode { Total = w_dblTotal, Affectes = w_dblTotal - w_dblReste, Solde = -w_dblReste };
                    Solde_Ressources.Rows.Add(w_oBesoin.IdBesoin, w_Creneau.Item1, w_Creneau.Item2, -w_dblReste);
                }
            }
        }

        #endregion
    }
}
