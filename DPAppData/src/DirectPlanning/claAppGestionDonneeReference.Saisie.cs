namespace DirectPlanning
{
    /// <summary>Saisie d'une valeur de donnée de référence : son code est unique dans sa donnée (NUM_DONNEE_REF).</summary>
    public partial class claAppGestionDonneeReference
    {
        protected override string NomChampNumero => "NUM_DONNEE_REF";
        protected override string NomChampCode => "COD_DONNEE_REF";
        protected override string NomChampLibelle => "LIB_DONNEE_REF";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("la donnée de référence");
    }
}
