using System.Collections.Generic;

namespace DirectPlanning
{
    /// <summary>
    /// Entrée d'un menu de données (la couleur des tâches du ruban) : la zone qu'elle choisit et les
    /// entrées qu'elle ouvre en sous-menu (la fiche d'une entité et ses paramètres, ...).
    /// </summary>
    public class claZoneDonneeItem
    {
        /// <summary>Entrée du paramètre p_NumParam de la donnée p_NumDonnee, montrée sous p_Libelle.</summary>
        public claZoneDonneeItem(string p_Prefixe, string p_TypeDonnee, int p_NumDonnee, int p_NumParam, string p_Libelle)
            : this(new claZoneDonnee(p_Prefixe, p_TypeDonnee, p_NumDonnee, p_NumParam, p_Libelle))
        {
        }

        /// <summary>Entrée de la donnée p_Donnee, sous son libellé.</summary>
        public claZoneDonneeItem(claStrDonnee p_Donnee) : this(new claZoneDonnee(p_Donnee))
        {
        }

        private claZoneDonneeItem(claZoneDonnee p_Zone)
        {
            ZoneDonnee = p_Zone;
        }

        public claZoneDonnee ZoneDonnee { get; }

        public List<claZoneDonneeItem> SubItems { get; } = new List<claZoneDonneeItem>();
    }
}
