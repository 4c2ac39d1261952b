namespace DirectPlanning
{
    public partial class claZoneDonnee
    {
        /// <summary>Zone de la donnée p_NumDonnee de type p_TypeDonnee lue par p_Prefixe (COD, LIB...).</summary>
        public claZoneDonnee(string p_Prefixe, string p_TypeDonnee, int p_NumDonnee) : this(BuildUniqueKey(p_Prefixe, p_TypeDonnee, p_NumDonnee))
        {
        }
    }
}
