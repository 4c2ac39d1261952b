namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Nœud du Gantt dont la modification est à annuler : Annule_Modification relit la tâche de
    /// cet identifiant.
    /// </summary>
    public struct sNodeModifier
    {
        public string ID_NODE;
    }
}
