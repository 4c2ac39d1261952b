namespace DirectPlanning
{
    /// <summary>
    /// Type de zone paramétrable « complexe » : la valeur enregistrée (TYPE_PARAM_n) porte le type de
    /// zone dans ses 16 bits bas et, au-dessus, le numéro de la fonction programmée qui calcule la zone
    /// (0 : aucune). Un type simple se lit donc tel quel.
    /// </summary>
    public class claTypeParamComplexe
    {
        private const int DECALAGE_FONCTION = 16;

        public claTypeParamComplexe(long p_intTypeParam)
        {
            TypeZone = (eNumTypeZone)(p_intTypeParam & 0xFFFF);
            NumFonction = (int)(p_intTypeParam >> DECALAGE_FONCTION);
        }

        public eNumTypeZone TypeZone { get; }

        /// <summary>Identifiant de la méthode du compilateur qui donne la valeur de la zone ; 0 si aucune.</summary>
        public int NumFonction { get; }
    }
}
