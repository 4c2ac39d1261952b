namespace DirectPlanning
{
    public enum eStatutEvidence
    {
        Afficher = 0,
        Inactif = 1,
        Suspendu = 2,
        Actif = 3,
        DESACTIVE = 4,
    }
}
