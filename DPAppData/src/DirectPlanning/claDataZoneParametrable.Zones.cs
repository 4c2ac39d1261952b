namespace DirectPlanning
{
    public static partial class claDataZoneParametrable
    {
        /// <summary>
        /// Numéro de la donnée de référence (NUM_DONNEE_REF) d'une zone de type liste : le nombre que
        /// la valeur TYPE_PARAM_n porte au-dessus du type de zone (claTypeParamComplexe).
        /// </summary>
        public static int GetNumDonnee(long p_intTypeParam)
        {
            return new claTypeParamComplexe(p_intTypeParam).NumFonction;
        }
    }
}
