namespace DirectPlanning
{
    public enum eStatutPlanning
    {
        Aucun = 0,
        // The idle status the main window and the scheduling screen set, which the background processes wait for.
        AucunChangement = Aucun,
        Normal = Aucun,
        En_cours = 2,
        InconnuIP = 3,
        NonValide = 4,
        Termine = 5,
        Ferme = 6,
        OrganisationEnCours = 8,
        Planning_Inconnu = 9,
    }
}
