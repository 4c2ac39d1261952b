using System.Globalization;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// Donnée qu'un mode d'affichage lit pour grouper, projeter, trier ou colorer, relue de sa clé :
    /// la clé d'une zone (claZoneDonnee, « LIB|ENTITE|3|0 ») ou sa forme courte « COD_RESSOURCE_1 »
    /// (préfixe, donnée, numéro). Prefix dit ce qui est lu (COD, LIB, PARAM, ORDRE...), TypeDonnee la
    /// donnée (RESSOURCE, GROUPE_RESSOURCE, ENTITE...) et Element la donnée telle que le Gantt la lit
    /// (l'ordre d'une ressource est ORDRE_RESSOURCE).
    /// </summary>
    public class claStrDonnee
    {
        /// <summary>Propriétés qu'une liste de données montre et rend (DisplayMember / ValueMember).</summary>
        public const string DisplayMember = "Libelle";
        public const string ValueMember = "Key";

        private static readonly string[] s_Prefixes = { "COD", "LIB", "PARAM", "DREF", "ORDRE", "ID" };

        public claStrDonnee(string p_Key)
        {
            Key = p_Key ?? string.Empty;
            Libelle = Key;
            if (Key.Contains("|"))
            {
                claZoneDonnee w_Zone = new claZoneDonnee(Key);
                Prefix = w_Zone.Prefixe;
                TypeDonnee = w_Zone.TypeDonnee;
                NumDonnee = w_Zone.NumDonnee;
                NumParam = w_Zone.NumParam;
                return;
            }

            string[] w_Parties = Key.Split('_');
            int w_intDebut = 0;
            int w_intFin = w_Parties.Length;
            if (w_Parties.Length > 1 && s_Prefixes.Contains(w_Parties[0]))
            {
                Prefix = w_Parties[0];
                w_intDebut = 1;
            }
            if (w_intFin - w_intDebut > 1 && int.TryParse(w_Parties[w_intFin - 1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int w_intNum))
            {
                NumDonnee = w_intNum;
                w_intFin--;
            }
            TypeDonnee = string.Join("_", w_Parties, w_intDebut, w_intFin - w_intDebut);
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

        /// <summary>Clé courte de la donnée p_Element numéro p_NumDonnee : « ENTITE_3 ».</summary>
        public static string BuildKey(string p_Element, int p_NumDonnee)
        {
            return p_Element + "_" + p_NumDonnee.ToString(CultureInfo.InvariantCulture);
        }
    }
}
