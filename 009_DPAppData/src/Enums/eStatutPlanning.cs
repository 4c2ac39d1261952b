namespace DirectPlanning
{
    public enum eStatutPlanning
    {
        Aucun = 0,
        En_cours = 2,
        InconnuIP = 3,
        NonValide = 4,
        Termine = 5,
        Ferme = 6,
        OrganisationEnCours = 8,
        Planning_Inconnu = 9,
    }
}
