namespace DirectPlanning
{
    /// <summary>Un élément d'une liste mise en évidence sur le Gantt : la tâche, par son identifiant.</summary>
    public class ListElementsEvidence
    {
        public string ID_TACHE { get; set; }
    }
}
