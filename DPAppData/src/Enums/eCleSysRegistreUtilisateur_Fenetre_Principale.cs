/*
 * Seven keys numbered 0 to 6, with Mode_Affichage_Fenetre_Principale as the zero value.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistreUtilisateur_Fenetre_Principale
    {
        Mode_Affichage_Fenetre_Principale = 0,
        Height = 1,
        Left = 2,
        Top = 3,
        Width = 4,
        Machine_Name = 5,
        WindowState = 6,
    }
}
