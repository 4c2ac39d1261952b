using System;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Alertes de la tâche chargée et leur calcul d'après les réglages du planning.</summary>
    public partial class claAppGestionTache
    {
        private claAppGestionTacheAlertesCollection _oAlertes;
        private long _IdTacheAlertes = -1;

        /// <summary>Alertes de la tâche chargée, relues quand une autre tâche est chargée.</summary>
        public claAppGestionTacheAlertesCollection Alertes
        {
            get
            {
                if (!EstCharger)
                    return null;
                if (_oAlertes == null || _IdTacheAlertes != Enregistrement.ID_TACHE)
                {
                    _oAlertes = claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, Enregistrement.ID_TACHE);
                    _IdTacheAlertes = Enregistrement.ID_TACHE;
                }
                return _oAlertes;
            }
        }

        /// <summary>
        /// Lève ou retire l'alerte manuelle (un texte est saisi sur la tâche) et les alertes de retard de la tâche d'après sa fin au plus tard
        /// (DATE_FIN_AU_PLUS_TARD_REELLE) : « en retard » quand elle finit plus de
        /// Delta_Alerte_Trop_Tard heures après, « risque d'être en retard » quand elle finit moins
        /// de Delta_Alerte_Risque_Trop_Tard heures avant (sans être en retard). Une tâche terminée,
        /// sans fin au plus tard, ou une alerte désactivée dans les réglages, n'a pas l'alerte.
        /// p_blnEnregistrer écrit aussitôt les alertes dans le planning.
        /// </summary>
        public void Calcul_Alertes(bool p_blnEnregistrer = true)
        {
            claAppGestionTacheAlertesCollection w_oAlertes = Alertes;
            if (w_oAlertes == null)
                return;
            dsTache1.TACHERow w_Tache = Enregistrement;
            claSysRegistre w_oRegistre = _oPlanning.SysRegistre;

            bool w_blnRetard = false;
            bool w_blnRisque = false;
            if (!w_Tache.FLAG_TACHE_TERMINEE && !w_Tache.IsNull("DATE_FIN_AU_PLUS_TARD_REELLE") && w_oRegistre.Alerte_Trop_Tard)
            {
                DateTime w_dteFinPlusTard = (DateTime)w_Tache["DATE_FIN_AU_PLUS_TARD_REELLE"];
                w_blnRetard = w_Tache.DATE_FIN_TACHE > w_dteFinPlusTard.AddHours(w_oRegistre.Delta_Alerte_Trop_Tard);
                w_blnRisque = !w_blnRetard && w_oRegistre.Alerte_Risque_Trop_Tard && w_Tache.DATE_FIN_TACHE > w_dteFinPlusTard.AddHours(-w_oRegistre.Delta_Alerte_Risque_Trop_Tard);
            }

            f_Positionner_Alerte(w_oAlertes, !string.IsNullOrWhiteSpace(w_Tache.LIB_ALERTE_MANUELLE), eFamille_Alerte.Notification, eClasse_Alerte.ALERTE_MANUELLE_LIBRE, eNumero_Alerte.ALE__MANUELLE_LIBRE);
            f_Positionner_Alerte(w_oAlertes, w_blnRetard, eFamille_Alerte.Contraintes_Reelles, eClasse_Alerte.Contrainte_reelle, eNumero_Alerte.PLUS_TARD_QUE_PLUS_TARD);
            f_Positionner_Alerte(w_oAlertes, w_blnRisque, eFamille_Alerte.Contrainte_Temporelle, eClasse_Alerte.Generique, eNumero_Alerte.Risque_contrainte_tache_trop_tard);

            if (p_blnEnregistrer)
                w_oAlertes.Enregistrer();
        }

        /// <summary>Relit les alertes de la tâche (après leur effacement dans le planning) et les recalcule.</summary>
        public void ReinitialiseAlertes()
        {
            _oAlertes = null;
            Calcul_Alertes(true);
        }

        private void f_Positionner_Alerte(claAppGestionTacheAlertesCollection p_oAlertes, bool p_blnLevee, eFamille_Alerte p_Famille, eClasse_Alerte p_Classe, eNumero_Alerte p_Numero)
        {
            if (p_blnLevee)
            {
                bool w_blnNouvelle = false;
                p_oAlertes.Ajouter_Alerte(p_Famille, p_Classe, p_Numero, 0, Enregistrement.DATE_DEBUT_TACHE, Enregistrement.DATE_FIN_TACHE, ref w_blnNouvelle);
            }
            else
            {
                p_oAlertes.Supprimer_Alerte(p_Famille, p_Classe, p_Numero, 0);
            }
        }
    }
}
