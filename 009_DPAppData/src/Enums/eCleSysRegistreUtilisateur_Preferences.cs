namespace DirectPlanning
{
    public enum eCleSysRegistreUtilisateur_Preferences
    {
        ActualiserAuto = 0,
        GANTT_ZONE_RECHERCHE = 1,
        Position_Jour_Actualisation = 2,
        Position_Jour_Chargement = 3,
        ChTri_Derniere = 4,
        DateAncrageActive = 5,
        DateAncrageDate = 6,
        DateVueGauche = 7,
        Gantt_Date_Visibilite_Taches_Debut = 8,
        Index_Contexte_Courant = 9,
        eMemoriserDateFinAffichage = 11,
        ePreferencesPositionnementAuDebut = 12,
    }
}
