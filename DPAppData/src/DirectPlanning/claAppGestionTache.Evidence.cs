using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion d'une tâche du planning (table TACHE de dsTache1, clé ID_TACHE).</summary>
    public partial class claAppGestionTache : claAppGestionRoot
    {
        private claAppGestionRessource _oRessource;

        public claAppGestionTache(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsTache.TACHE;

        public new dsTache1.TACHERow Enregistrement => (dsTache1.TACHERow)base.Enregistrement;

        public bool Charger(long p_IdTache)
        {
            return Charger_Cle(p_IdTache);
        }

        /// <summary>
        /// Charge la tâche d'identifiant donné dans p_Tache, créée si besoin ; faux si elle n'existe pas.
        /// p_blnRecharger : la ligne est relue même quand p_Tache la porte déjà (elle l'est à chaque appel).
        /// </summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, long p_IdTache, ref claAppGestionTache p_Tache, bool p_blnRecharger = false)
        {
            if (p_Tache == null)
            {
                p_Tache = new claAppGestionTache(p_oPlanning.Bag, p_oPlanning);
            }

            return p_Tache.Charger(p_IdTache);
        }

        /// <summary>Ressource de la tâche chargée, rechargée à chaque lecture ; non chargée si la tâche n'a pas de ressource connue.</summary>
        public claAppGestionRessource Ressource
        {
            get
            {
                if (_oRessource == null)
                {
                    _oRessource = new claAppGestionRessource(_oBag, _oPlanning);
                }

                if (!EstCharger || !_oRessource.Charger(Enregistrement.COD_RESSOURCE))
                {
                    _oRessource.Decharger();
                }

                return _oRessource;
            }
        }
    }
}
