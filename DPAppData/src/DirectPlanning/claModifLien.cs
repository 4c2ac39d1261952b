namespace DirectPlanning
{
    /// <summary>Modification d'un lien à répercuter sur les écrans : ses tâches source et destination, son type et l'action faite.</summary>
    public class claModifLien
    {
        public claModifLien(long p_IdSource, long p_IdDestination, short p_Type, eTypeActionModification p_Action)
        {
            Noeud_Source = p_IdSource;
            Noeud_Destination = p_IdDestination;
            Type = p_Type;
            Action = p_Action;
        }

        public long Noeud_Source { get; }

        public long Noeud_Destination { get; }

        public short Type { get; }

        public eTypeActionModification Action { get; }
    }
}
