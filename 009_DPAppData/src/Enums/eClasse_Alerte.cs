namespace DirectPlanning
{
    public enum eClasse_Alerte
    {
        Temporel = 0,
        eTEMPSREGLAGEPREVU = 1,
        Alerte_Inactive = 2,
        Generique = 3,
        Tache = 4,
        eClasAlerte_Avertissement = 5,
        ALERTE_MANUELLE_LIBRE = 6,
        ClasseAlerte_Tache = 7,
        Classe_Alertes_Marqueurs = 8,
        Contrainte_tot_tard = 9,
        Type0 = 10,
        Contrainte_reelle = 11,
        Erreur = 12,
        Niveau0_Notification = 13,
        Niveau1_Erreur = 14,
    }
}
