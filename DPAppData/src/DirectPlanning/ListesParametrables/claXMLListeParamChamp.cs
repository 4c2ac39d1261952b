namespace DirectPlanning
{
    /// <summary>Colonne affichée d'une liste paramétrable : le champ, sa largeur et sa place.</summary>
    public class claXMLListeParamChamp
    {
        public string FieldName { get; set; } = "";
        public int Width { get; set; }
        public int Position { get; set; }
    }
}
