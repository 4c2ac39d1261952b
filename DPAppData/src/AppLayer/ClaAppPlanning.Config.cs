using System.Data;
using System.Linq;

namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        /// <summary>
        /// Oublie les collections lues des tables du planning (ressources, méthodes de calcul,
        /// plugins) : après une reprise des tables, elles se relisent.
        /// </summary>
        public void Dechargement_Collections()
        {
            _oCollectionRessources = null;
            _oMethodesCalcul = null;
            _oPlugins = null;
        }

        /// <summary>Relit les collections du planning ; p_blnForcer : même celles déjà lues.</summary>
        public void Chargement_Collections(bool p_blnForcer)
        {
            if (p_blnForcer)
                Dechargement_Collections();
            _ = Collection_Ressources;
            _ = MethodesCalculPlanning;
            _ = Collection_Plugins;
        }

        /// <summary>Retire de la tâche l'alerte (famille, classe, numéro, référence), rangée aussitôt si p_blnEnregistrer ; faux si elle n'existait pas.</summary>
        public bool Supprime_AlerteTache(dsTache1.TACHERow p_RowTache, eFamille_Alerte p_Famille, eClasse_Alerte p_Classe, eNumero_Alerte p_Numero, int p_IdReference, bool p_blnEnregistrer)
        {
            claAppGestionTacheAlertesCollection w_oAlertes = claAppGestionTacheAlertesCollection.Factory(Bag, this, p_RowTache.ID_TACHE);
            if (w_oAlertes == null || !w_oAlertes.Supprimer_Alerte(p_Famille, p_Classe, p_Numero, p_IdReference))
                return false;
            return !p_blnEnregistrer || w_oAlertes.Enregistrer();
        }

        /// <summary>Recalcule et range les alertes de toutes les tâches du planning.</summary>
        public void IndusTache_Actualise_Alertes()
        {
            foreach (claAppGestionTache w_oTache in f_Taches(w_Row => true))
                w_oTache.Calcul_Alertes(true);
        }

        /// <summary>
        /// Vrai si le planning peut passer au type p_Type : hors industrie, aucune tâche ne doit porter
        /// de quantité, de temps de réglage ou de passage réalisés, ni d'élément technique ; en
        /// service, aucune non plus d'état d'avancement.
        /// </summary>
        public bool Controle_Changement_Type(eTypePlanning p_Type)
        {
            if (p_Type == eTypePlanning.eOrdonnancement)
                return true;
            if (dsTache.TACHE_ELEMENT_TECHNIQUE.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows).Length > 0)
                return false;
            return !dsTache.TACHE.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows).Cast<dsTache1.TACHERow>().Any(w_Row =>
                f_Positif(w_Row, "QTE_REALISEE") || f_Positif(w_Row, "DUREE_REGLAGE_REALISEE") || f_Positif(w_Row, "DUREE_PASSAGE_REALISEE")
                || (p_Type == eTypePlanning.Service && f_Positif(w_Row, "DEGRE_AVANCEMENT")));
        }

        private static bool f_Positif(DataRow p_Row, string p_Colonne) => !p_Row.IsNull(p_Colonne) && System.Convert.ToDecimal(p_Row[p_Colonne]) > 0;
    }
}
