namespace DirectPlanning
{
    public enum eClasse_Alerte
    {
        /// <summary>Classe des alertes personnelles de commentaire (posée aussi comme valeur par défaut).</summary>
        Alerte_Inactive = 0,
        Tache = 1,
        Temporel = 2,
        eTEMPSREGLAGEPREVU = 3,
        Generique = 4,
        eClasAlerte_Avertissement = 5,
        ALERTE_MANUELLE_LIBRE = 6,
        Classe_Alertes_Marqueurs = 7,
        Contrainte_tot_tard = 8,
        Contrainte_reelle = 9,
        Niveau0_Notification = 10,
        Niveau1_Erreur = 11,
    }
}
