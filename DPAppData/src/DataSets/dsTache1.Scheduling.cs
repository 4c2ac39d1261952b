namespace DirectPlanning
{
    public partial class dsTache1
    {
        public partial class TACHERow
        {
            /// <summary>
            /// Tâche d'origine d'une part de subdivision (claControleurSubdivision) ; 0 pour une tâche qui
            /// n'est pas issue d'une subdivision. Les parts d'une même tâche la portent toutes.
            /// </summary>
            public long ID_TACHE_ORIGINE { get => Lire<long>("ID_TACHE_ORIGINE"); set => Ecrire("ID_TACHE_ORIGINE", value); }
        }
    }
}
