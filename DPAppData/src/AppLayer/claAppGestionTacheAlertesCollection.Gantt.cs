using System.Collections;
using System.Linq;

namespace DirectPlanning.AppLayer
{
    public partial class claAppGestionTacheAlertesCollection
    {
        /// <summary>L'alerte prioritaire est l'alerte manuelle : elle s'impose seule sur la tâche.</summary>
        public bool Alerte_Forcee => Alerte_Prioritaire == eNumero_Alerte.ALE__MANUELLE_LIBRE;

        /// <summary>
        /// L'alerte prioritaire reste à montrer quand la tâche est terminée : celles que l'on saisit
        /// (alerte manuelle, commentaire d'un utilisateur) le restent, les alertes calculées non.
        /// </summary>
        public bool AlerteVisibleTacheTerminee => Alerte_Prioritaire == eNumero_Alerte.ALE__MANUELLE_LIBRE || Alerte_Prioritaire == eNumero_Alerte.A151_SaisieCommentaire;

        /// <summary>Ajoute à p_Liste le texte de chaque alerte active de la tâche (non acquittée) ; p_Famille, quand il est donné, n'en garde qu'une famille.</summary>
        public void GetListeAlertes(IList p_Liste, object p_Famille)
        {
            int w_intCouleur = 0;
            foreach (claAppGestionTacheAlerte w_oAlerte in f_Actives().Where(a => !a.Alerte_Acquittee && !a.Alerte_Acquittee_Permanent
                                                                                 && (p_Famille == null || a.Famille_Alerte == (eFamille_Alerte)p_Famille)))
                p_Liste.Add(GetLibAlerte_Tache((int)w_oAlerte.Numero_Alerte, w_oAlerte.Id_Reference, ref w_intCouleur, true));
        }
    }
}
