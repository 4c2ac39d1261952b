namespace DirectPlanning
{
    public enum eTypeChargementListe
    {
        Selection = 0,
        Contextuel = 1,
        SelectionGantt = 2,
        CriteresRapides = Contextuel,
        // Loaded with the selection once a Gantt window exists: the Gantt's extend-selection menu.
        Visibilite = SelectionGantt,
    }
}
