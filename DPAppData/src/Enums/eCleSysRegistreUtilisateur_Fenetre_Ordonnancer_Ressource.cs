/*
 * Keys 0 to 7. Height, Left, Top and Width get different numbers here than in
 * eCleSysRegistreUtilisateur_Fenetre_Principale.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource
    {
        Height = 0,
        Left = 1,
        Top = 2,
        Width = 3,
        FenSize = 4,
        Afficher_Aplanifier = 5,
        REG_USER_AFFICHAGE_PLANIF_ORDO = 6,
        WindowState = 7,
    }
}
