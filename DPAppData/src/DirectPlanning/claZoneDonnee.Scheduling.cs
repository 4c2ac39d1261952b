namespace DirectPlanning
{
    public partial class claZoneDonnee
    {
        /// <summary>Zone du paramètre p_NumParam de la donnée p_NumDonnee, montrée dans une liste sous p_Libelle.</summary>
        public claZoneDonnee(string p_Prefixe, string p_TypeDonnee, int p_NumDonnee, int p_NumParam, string p_Libelle) : this(BuildUniqueKey(p_Prefixe, p_TypeDonnee, p_NumDonnee, p_NumParam))
        {
            Libelle = p_Libelle;
        }

        /// <summary>Zone de la donnée p_Donnee, sous son libellé.</summary>
        public claZoneDonnee(claStrDonnee p_Donnee) : this(BuildUniqueKey(p_Donnee.Prefix ?? string.Empty, p_Donnee.TypeDonnee, p_Donnee.NumDonnee, p_Donnee.NumParam))
        {
            Libelle = p_Donnee.Libelle;
        }

        /// <summary>Texte de la zone dans une liste (claStrDonnee.DisplayMember) ; la clé en est la valeur (ValueMember).</summary>
        public string Libelle { get; private set; }
    }
}
