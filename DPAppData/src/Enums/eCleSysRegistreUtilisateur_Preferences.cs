using System.ComponentModel;

namespace DirectPlanning
{
    /// <summary>Les préférences de l'utilisateur ; DefaultValue : ce qu'elles valent, du type que lisent les écrans, tant qu'elles ne sont pas écrites.</summary>
    public enum eCleSysRegistreUtilisateur_Preferences
    {
        [DefaultValue(false)] ActualiserAuto = 0,
        [DefaultValue("")] GANTT_ZONE_RECHERCHE = 1,
        [DefaultValue(false)] Position_Jour_Actualisation = 2,
        [DefaultValue(false)] Position_Jour_Chargement = 3,
        [DefaultValue(false)] DateAncrageActive = 5,
        DateAncrageDate = 6,
        DateVueGauche = 7,
        // « Même ressource » (eCleCriteresRapides.Resource), le contexte où la fenêtre principale démarre.
        [DefaultValue("10")] Index_Contexte_Courant = 9,
        eMemoriserDateFinAffichage = 11,
        ePreferencesPositionnementAuDebut = 12,
    }
}
