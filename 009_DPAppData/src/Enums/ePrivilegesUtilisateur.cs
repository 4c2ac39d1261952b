namespace DirectPlanning
{
    [System.Flags]
    public enum ePrivilegesUtilisateur
    {
        Administrateur = 1 << 0,
        Modification = 1 << 1,
        ePUTraceur = 1 << 2,
        eProduction = 1 << 3,
        Modifier = 1 << 4,
        Ressources = 1 << 5,
        ePriv_Gestion_Parametres = 1 << 6,
        ePriv_Gestion_Ressources = 1 << 7,
        Administrateur_DirectGestion = 1 << 8,
        Administrateur_Planning = 1 << 9,
        Consultation = 1 << 10,
        Gestionnaire = 1 << 11,
        ModifQtite = 1 << 12,
        PLANIFICATEUR = 1 << 13,
        Administration = 1 << 14,
        Configuration = 1 << 15,
        Entites = 1 << 16,
        Gestion_Activites = 1 << 17,
        Gestion_Ressources = 1 << 18,
        ModifPlanning = 1 << 19,
        ModifierElementTechniques = 1 << 20,
        ProjectionsRessources = 1 << 21,
        RepEntite = 1 << 22,
        Tout_Planifier = 1 << 23,
        VPlanning = 1 << 24,
    }
}
