/*
 * Declares six keys numbered 0 to 5 in declaration order, with Ancrage at zero.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte
    {
        Ancrage = 0,
        Ouverte = 1,
        Fenetre_Alerte_Machine = 2,
        Fenetre_Alerte_Visible = 3,
        Fenetre_Principale_Ouverte = 4,
        Id_Version_Application = 5,
    }
}
