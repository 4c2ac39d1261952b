namespace DirectPlanning
{
    /// <summary>Place de la fenêtre de la liste ; Left à -1 : pas de place gardée, la fenêtre est centrée, à la taille de son formulaire.</summary>
    public class claXMLListeParamFenetre
    {
        public int WindowState { get; set; }
        public int Left { get; set; } = -1;
        public int Top { get; set; } = -1;
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
