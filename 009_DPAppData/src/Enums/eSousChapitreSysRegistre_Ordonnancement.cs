namespace DirectPlanning
{
    public enum eSousChapitreSysRegistre_Ordonnancement
    {
        PARAMETRES_V3 = 5,
        V3 = 6,
        Ordo_V3_PlusGrosFacteur = 7,
        Ordonnancement_Ressource = 8,
        Ordo_V3_Parametre_Bon = 9,
        Ordo_V3_Parametre_Excellent = 10,
        Ordo_V3_Parametre_Intermediaire = 11,
        Ordo_V3_Parametre_Meilleur = 12,
        Ordo_V3_Parametre_Moyen = 13,
        Ordonnancement_Par_Ressource = 14,
        PARAMETRES_V3_AVANCE = 15,
        RECHERCHE_1_TRES_RAPIDE = 16,
        RECHERCHE_2_RAPIDE = 17,
        RECHERCHE_3_STANDARD = 18,
        RECHERCHE_4_LENTE = 19,
        RECHERCHE_5_TRES_LENTE = 20,
        V3_Niveau_Recherche1 = 0,
        V3_Niveau_Recherche2 = 1,
        V3_Niveau_Recherche3 = 2,
        V3_Niveau_Recherche4 = 3,
        V3_Niveau_Recherche5 = 4,
    }
}
