namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Étiquette (Tag) d'un noeud des arbres groupe / ressource : nature du noeud, code de l'élément et
    /// rang de tri (SortTreeItem). Une valeur : chaque noeud garde sa copie.
    /// </summary>
    public struct sTreeItem
    {
        public enum eType
        {
            Groupe,
            Machine
        }

        public eType Type;
        public string Code;
        public short Ordre;
    }
}
