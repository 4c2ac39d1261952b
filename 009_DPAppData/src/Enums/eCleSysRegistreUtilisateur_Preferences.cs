namespace DirectPlanning
{
    public enum eCleSysRegistreUtilisateur_Preferences
    {
        ActualiserAuto = 0,
        Actualisation_Planning_Automatique = 1,
        GANTT_ZONE_RECHERCHE = 2,
        Position_Jour_Actualisation = 3,
        Position_Jour_Chargement = 4,
        Actualisation_Automatique = 5,
        ChTri_Derniere = 6,
        DateAncrageActive = 7,
        DateAncrageDate = 8,
        DateVueGauche = 9,
        Gantt_Date_Visibilite_Taches_Debut = 10,
        Index_Contexte_Courant = 11,
        Scroll_Auto_Date_Courante = 12,
        eMemoriserDateFinAffichage = 13,
        ePreferencesPositionnementAuDebut = 14,
    }
}
