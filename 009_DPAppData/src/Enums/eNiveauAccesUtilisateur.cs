namespace DirectPlanning
{
    public enum eNiveauAccesUtilisateur
    {
        eNivAcces_Administrateur = 0,
        eN_SYSTEME = 4,
        eSimple = 1,
        ModifierDonnees = 2,
        Ressource = 3,
        Administrateur = 5,
        Modification = 6,
        Administration = 7,
        Adminstrateur = 8,
        Configurateur = 9,
        Lecture_Ecriture = 10,
        Planning_Complet = 11,
        Standarts = 12,
        VisuSurAll = 13,
        Action_Ecriture = 14,
        AdministrateurPlanning = 15,
        Lecture_Ecriture_et_Creation = 16,
        Programmeur = 17,
        Secondaire = 18,
    }
}
