namespace DirectPlanning
{
    public enum eTypeChargementListe
    {
        Selection = 0,
        Contextuel = 1,
        SelectionGantt = 2,
        CriteresRapides = Contextuel,
        Visibilite = 4,
    }
}
