namespace DirectPlanning
{
    /// <summary>Tri d'une liste paramétrable : rang (0 principal, 1 secondaire, 2 tertiaire), champ et sens.</summary>
    public class claXMLListeParamTri
    {
        public short Index { get; set; }
        public string FieldName { get; set; } = "";
        public bool Ascending { get; set; } = true;
    }
}
