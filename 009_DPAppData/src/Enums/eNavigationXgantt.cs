namespace DirectPlanning
{
    public enum eNavigationXgantt
    {
        AujourdHui = 0,
        FinPlanning = 1,
        DebutPlanning = 2,
        Scroll_Precedent = 3,
        Scroll_Suivant = 4,
        Derniere_Tache_Agrandi = 5,
        Liste_Suivant = 6,
        NAVIG_PERIODE_PRECEDENTE = 7,
        NAVIG_PERIODE_SUIVANTE = 8,
        Premiere_Tache_Agrandi = 9,
        AfficherTout = 10,
        DebutDonnees = NAVIG_PERIODE_PRECEDENTE,
        Derniere_Tache_Journalier = 12,
        FinDonnees = NAVIG_PERIODE_SUIVANTE,
        Poche_Arriere = 14,
        Poche_Avant = 15,
        Premiere_Tache_Journalier = 16,
        Premiere_tache = DebutPlanning,
        TacheSelectionnee = 18,
        DateDebutAidePlanification = 19,
        DateFinAidePlanification = 20,
        DebutEchelle = 21,
        FinEchelle = 22,
        Offset_Ecran = 23,
    }
}
