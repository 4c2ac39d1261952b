namespace DirectPlanning
{
    /// <summary>
    /// Donnée qu'un mode d'affichage lit pour grouper, projeter, trier ou colorer, relue de sa clé de
    /// zone (claZoneDonnee : « COD_RESSOURCE », « LIB_ENTITE_3 », « RESSOURCE_1 »). Prefix dit ce qui
    /// est lu (COD, LIB, PARAM, ORDRE...), TypeDonnee la donnée (RESSOURCE, GROUPE_RESSOURCE, ENTITE...)
    /// et Element la donnée telle que le Gantt la lit (l'ordre d'une ressource est ORDRE_RESSOURCE).
    /// </summary>
    public class claStrDonnee
    {
        /// <summary>Propriétés qu'une liste de données montre et rend (DisplayMember / ValueMember).</summary>
        public const string DisplayMember = "Libelle";
        public const string ValueMember = "Key";

        public claStrDonnee(string p_Key)
        {
            claZoneDonnee w_Zone = new claZoneDonnee(p_Key);
            Key = w_Zone.Key;
            Libelle = Key;
            Prefix = w_Zone.Prefixe;
            TypeDonnee = w_Zone.TypeDonnee;
            NumDonnee = w_Zone.NumDonnee;
            NumParam = w_Zone.NumParam;
        }

        /// <summary>La donnée p_Element numéro p_NumDonnee, montrée sous le libellé p_Libelle.</summary>
        public claStrDonnee(string p_Element, int p_NumDonnee, string p_Libelle)
        {
            Key = BuildKey(p_Element, p_NumDonnee);
            TypeDonnee = p_Element ?? string.Empty;
            NumDonnee = p_NumDonnee;
            Libelle = p_Libelle ?? string.Empty;
        }

        public string Key { get; }

        public string Libelle { get; }

        public string Prefix { get; } = string.Empty;

        public string TypeDonnee { get; } = string.Empty;

        public string Element => Prefix == "ORDRE" ? "ORDRE_" + TypeDonnee : TypeDonnee;

        public int NumDonnee { get; }

        public int NumParam { get; }

        /// <summary>Clé de la donnée p_Element numéro p_NumDonnee, sans préfixe : « ENTITE_3 ».</summary>
        public static string BuildKey(string p_Element, int p_NumDonnee)
        {
            return claZoneDonnee.BuildUniqueKey(string.Empty, p_Element, p_NumDonnee);
        }
    }
}
