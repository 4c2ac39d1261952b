namespace DirectPlanning
{
    [System.Flags]
    public enum eNiveauAccesUtilisateur
    {
        eNivAcces_Administrateur = 1 << 0,
        eN_SYSTEME = 1 << 1,
        eSimple = 1 << 2,
        ModifierDonnees = 1 << 3,
        Ressource = 1 << 4,
        Administrateur = 1 << 5,
        Modification = 1 << 6,
        Administration = 1 << 7,
        Adminstrateur = 1 << 8,
        Configurateur = 1 << 9,
        Lecture_Ecriture = 1 << 10,
        Planning_Complet = 1 << 11,
        Standarts = 1 << 12,
        VisuSurAll = 1 << 13,
        Action_Ecriture = 1 << 14,
        AdministrateurPlanning = 1 << 15,
        Lecture_Ecriture_et_Creation = 1 << 16,
        Programmeur = 1 << 17,
        Secondaire = 1 << 18,
    }
}
