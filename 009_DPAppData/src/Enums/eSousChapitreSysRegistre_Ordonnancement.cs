namespace DirectPlanning
{
    public enum eSousChapitreSysRegistre_Ordonnancement
    {
        PARAMETRES_V3 = 0,
        V3 = 1,
        Ordo_V3_PlusGrosFacteur = 2,
        Ordonnancement_Ressource = 3,
        Ordo_V3_Parametre_Bon = 4,
        Ordo_V3_Parametre_Excellent = 5,
        Ordo_V3_Parametre_Intermediaire = 6,
        Ordo_V3_Parametre_Meilleur = 7,
        Ordo_V3_Parametre_Moyen = 8,
        Ordonnancement_Par_Ressource = 9,
        PARAMETRES_V3_AVANCE = 10,
        RECHERCHE_1_TRES_RAPIDE = 11,
        RECHERCHE_2_RAPIDE = 12,
        RECHERCHE_3_STANDARD = 13,
        RECHERCHE_4_LENTE = 14,
        RECHERCHE_5_TRES_LENTE = 15,
        V3_Niveau_Recherche1 = 16,
        V3_Niveau_Recherche2 = 17,
        V3_Niveau_Recherche3 = 18,
        V3_Niveau_Recherche4 = 19,
        V3_Niveau_Recherche5 = 20,
    }
}
