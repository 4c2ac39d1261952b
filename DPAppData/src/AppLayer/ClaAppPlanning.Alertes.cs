using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DirectPlanning.AppLayer
{
    /// <summary>Traitements des alertes de toutes les tâches du planning.</summary>
    public partial class ClaAppPlanning
    {
        /// <summary>Acquitte les alertes actives des tâches qui finissent au plus tard à p_dteLimite.</summary>
        public void Acquitter_Toutes_Alertes(DateTime p_dteLimite)
        {
            foreach (claAppGestionTache w_oTache in f_Taches(w_Row => w_Row.DATE_FIN_TACHE <= p_dteLimite))
            {
                claAppGestionTacheAlertesCollection w_oAlertes = w_oTache.Alertes;
                foreach (claAppGestionTacheAlerte w_oAlerte in w_oAlertes.ToList())
                    w_oAlertes.AcquitterAlerte(w_oAlerte.Identifiant, false, true);
            }
        }

        /// <summary>
        /// Reconstruit les alertes : leurs acquittements tombent et les alertes calculées sont
        /// reprises. Les tâches qui finissent avant p_dteMin (DateTime.MinValue : aucune),
        /// les tâches terminées si p_blnSansTachesTerminees, et les alertes acquittées
        /// définitivement si p_blnSansAcquitteesPermanent, ne sont pas traitées.
        /// </summary>
        public void Actualise_Toutes_Alertes(DateTime p_dteMin, bool p_blnSansTachesTerminees, bool p_blnSansAcquitteesPermanent)
        {
            foreach (claAppGestionTache w_oTache in f_Taches(w_Row => w_Row.DATE_FIN_TACHE >= p_dteMin && !(p_blnSansTachesTerminees && w_Row.FLAG_TACHE_TERMINEE)))
            {
                foreach (claAppGestionTacheAlerte w_oAlerte in w_oTache.Alertes)
                {
                    if (w_oAlerte.EstSupprimer || (p_blnSansAcquitteesPermanent && w_oAlerte.Alerte_Acquittee_Permanent))
                        continue;
                    w_oAlerte.Alerte_Acquittee_Permanent = false;
                    w_oAlerte.Alerte_Acquittee = false;
                }
                w_oTache.Calcul_Alertes(true);
            }
        }

        /// <summary>Les tâches présentes du planning qui passent le filtre, chacune chargée dans sa gestion.</summary>
        private IEnumerable<claAppGestionTache> f_Taches(Func<dsTache1.TACHERow, bool> p_Filtre)
        {
            foreach (dsTache1.TACHERow w_Row in dsTache.TACHE.Select(string.Empty, "ID_TACHE", DataViewRowState.CurrentRows))
            {
                if (!p_Filtre(w_Row))
                    continue;
                claAppGestionTache w_oTache = null;
                if (claAppGestionTache.Factory(this, w_Row.ID_TACHE, ref w_oTache))
                    yield return w_oTache;
            }
        }
    }
}
