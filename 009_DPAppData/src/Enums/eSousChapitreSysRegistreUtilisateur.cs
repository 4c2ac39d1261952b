namespace DirectPlanning
{
    public enum eSousChapitreSysRegistreUtilisateur
    {
        Preferences_Global = 0,
        DPDetailsTacheInfo = 1,
        FenetreDetailTache = 2,
        Standard = 3,
        Affichage = 4,
        Applicatif = 5,
        DetailList = 6,
        eRF_DETAIL_TACHE = 7,
        Accueil = 8,
        Calendrier = 9,
        Detail_Tache = 10,
        Pref_General = 11,
        Preferences4 = 12,
        eAffichage = 13,
        eGeneral = 14,
    }
}
