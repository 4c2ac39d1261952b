namespace DirectPlanning
{
    /// <summary>Option nommée d'une liste paramétrable (claXMLListeParamTache.get_Option / set_Option).</summary>
    public class claXMLListeParamOption
    {
        public string Nom { get; set; }
        public object Valeur { get; set; }
    }
}
