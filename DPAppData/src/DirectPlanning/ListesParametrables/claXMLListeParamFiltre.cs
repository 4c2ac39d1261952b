namespace DirectPlanning
{
    /// <summary>Filtre d'une liste paramétrable : le champ et le texte saisi dans sa zone de filtre.</summary>
    public class claXMLListeParamFiltre
    {
        public string FieldName { get; set; } = "";
        public string FilterText { get; set; } = "";
    }
}
