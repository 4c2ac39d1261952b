namespace DirectPlanning.WinLayer
{
    /// <summary>Texte localisé de la fenêtre des alertes : libellé d'un type d'alerte avec sa couleur (ARGB), ou d'un bouton.</summary>
    public class TexteAlerte
    {
        public string Texte { get; set; } = string.Empty;

        public int Couleur { get; set; }
    }
}
