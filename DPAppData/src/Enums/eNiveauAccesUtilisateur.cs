namespace DirectPlanning
{
    /// <summary>
    /// Niveau d'accès au planning (SYS_USER.NIVEAU_ACCES_PLANNING), numéroté comme la fiche
    /// utilisateur le range : 1 consultation, 2 modification restreinte, 3 modification (privilèges au
    /// choix), 4 super-utilisateur (tous les privilèges, celui que reçoit le créateur du planning).
    /// </summary>
    public enum eNiveauAccesUtilisateur
    {
        Modification = 3,
        eNivAcces_Administrateur = 4,
    }
}
