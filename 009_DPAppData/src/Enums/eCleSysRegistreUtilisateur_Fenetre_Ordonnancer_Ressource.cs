namespace DirectPlanning
{
    public enum eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource
    {
        Height = 0,
        Width = 1,
        Left = 2,
        Top = 3,
        Afficher_Aplanifier = 4,
        FenSize = 5,
        POSX = 6,
        POSY = 7,
        TAILLE = 8,
        REG_USER_AFFICHAGE_PLANIF_ORDO = 9,
        WindowState = 10,
    }
}
