namespace DirectPlanning
{
    public enum eChapitreSysRegistreUtilisateur
    {
        Preferences = 0,
        DPDetailsTache = 1,
        App = 2,
        Fenêtres = 3,
        Standard = 4,
        Gantt = 5,
        Groupe_Preferences = 6,
        eR_FENETRE = 7,
        Fenetre = 8,
        Preferences1 = 9,
        TypeUtils_Pref = 10,
        eGeneral = 11,
        eUtilisateur = 12,
    }
}
