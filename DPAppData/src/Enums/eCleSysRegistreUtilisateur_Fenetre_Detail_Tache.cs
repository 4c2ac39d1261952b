using System.ComponentModel;

namespace DirectPlanning
{
    /// <summary>DefaultValue : ce que vaut la préférence tant qu'elle n'est pas écrite.</summary>
    public enum eCleSysRegistreUtilisateur_Fenetre_Detail_Tache
    {
        [DefaultValue(0)] DernierCodeSelect = 0,
        [DefaultValue(0)] DernierTypeSelect = 2,
        DETAIL_TACHE_SEL_ENTITE = 4,
        DETAIL_TACHE_SEL_TYPE_ENTITE = 5,
        [DefaultValue(0)] Page_Ouverture = 1,
        /// <summary>Saisie des temps de la fiche : 1 par la durée, 2 par la fin.</summary>
        [DefaultValue(0)] Mode_Saisie_Temps = 3,
    }
}
