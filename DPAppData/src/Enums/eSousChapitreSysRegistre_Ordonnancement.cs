namespace DirectPlanning
{
    public enum eSousChapitreSysRegistre_Ordonnancement
    {
        PARAMETRES_V3 = 5,
        // The scheduling screen saves its options (fm_enregistrerSession) under V3 and reads them under PARAMETRES_V3.
        V3 = PARAMETRES_V3,
        Ordonnancement_Ressource = 8,
        Ordonnancement_Par_Ressource = 14,
        PARAMETRES_V3_AVANCE = 15,
        V3_Niveau_Recherche1 = 0,
        V3_Niveau_Recherche2 = 1,
        V3_Niveau_Recherche3 = 2,
        V3_Niveau_Recherche4 = 3,
        V3_Niveau_Recherche5 = 4,
        // One quality's settings: saved by the scheduling screen under V3_Niveau_Recherche1..5, read back by the
        // same screen under RECHERCHE_1..5 and by its expert settings under Ordo_V3_Parametre_Moyen..Meilleur.
        RECHERCHE_1_TRES_RAPIDE = V3_Niveau_Recherche1,
        RECHERCHE_2_RAPIDE = V3_Niveau_Recherche2,
        RECHERCHE_3_STANDARD = V3_Niveau_Recherche3,
        RECHERCHE_4_LENTE = V3_Niveau_Recherche4,
        RECHERCHE_5_TRES_LENTE = V3_Niveau_Recherche5,
        Ordo_V3_Parametre_Moyen = V3_Niveau_Recherche1,
        Ordo_V3_Parametre_Intermediaire = V3_Niveau_Recherche2,
        Ordo_V3_Parametre_Bon = V3_Niveau_Recherche3,
        Ordo_V3_Parametre_Excellent = V3_Niveau_Recherche4,
        Ordo_V3_Parametre_Meilleur = V3_Niveau_Recherche5,
    }
}
