using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// Zone de données affichable (projection, groupement, couleur...) désignée par une clé unique
    /// « préfixe_donnée_numéro », celle que lisent les écrans : « COD_RESSOURCE », « LIB_GROUPE_RESSOURCE »,
    /// « ORDRE_RESSOURCE », « LIB_ENTITE_3 », « METHODE_CALCUL_12 » (une formule : son numéro, sans
    /// préfixe) ; le paramètre d'une donnée suit son préfixe : « PARAM_2_ENTITE_3 », « PARAM_4_TACHE ».
    /// Une donnée qui n'existe qu'une fois (ressource, section, unité d'œuvre, opération) n'écrit pas son
    /// numéro, qui se relit 1.
    /// </summary>
    public partial class claZoneDonnee
    {
        private const char SEPARATEUR = '_';

        private static readonly string[] s_Prefixes = { "ID_ERP", "COD", "LIB", "ORDRE", "PARAM", "DREF", "ID", "EXT" };

        private static readonly string[] s_DonneesUniques = { "RESSOURCE", "GROUPE_RESSOURCE", "UNITE_OEUVRE", "ACTIVITE_TACHE", "ACTIVITE", "OPERATION" };

        /// <summary>Relit une clé faite par BuildUniqueKey ; les parties absentes valent vide ou 0.</summary>
        public claZoneDonnee(string p_Key)
        {
            string w_strReste = p_Key ?? string.Empty;
            Prefixe = s_Prefixes.FirstOrDefault(p => w_strReste.StartsWith(p + SEPARATEUR)) ?? string.Empty;
            var w_Parties = new List<string>(w_strReste.Substring(Prefixe.Length == 0 ? 0 : Prefixe.Length + 1).Split(SEPARATEUR));
            if (Prefixe.Length > 0 && w_Parties.Count > 1 && int.TryParse(w_Parties[0], NumberStyles.None, CultureInfo.InvariantCulture, out int numParam))
            {
                NumParam = numParam;
                w_Parties.RemoveAt(0);
            }
            if (w_Parties.Count > 1 && int.TryParse(w_Parties[w_Parties.Count - 1], NumberStyles.None, CultureInfo.InvariantCulture, out int numDonnee))
            {
                NumDonnee = numDonnee;
                w_Parties.RemoveAt(w_Parties.Count - 1);
            }
            TypeDonnee = string.Join(SEPARATEUR.ToString(), w_Parties);
            if (NumDonnee == 0 && s_DonneesUniques.Contains(TypeDonnee))
                NumDonnee = 1;
            Key = BuildUniqueKey(Prefixe, TypeDonnee, NumDonnee, NumParam);
        }

        public string Key { get; }

        /// <summary>Ce que la zone lit de la donnée : PARAM (un paramètre), COD, LIB, ID...</summary>
        public string Prefixe { get; }

        /// <summary>Donnée lue : TACHE, RESSOURCE, GROUPE_RESSOURCE, ENTITE...</summary>
        public string TypeDonnee { get; }

        public int NumDonnee { get; }

        public int NumParam { get; }

        public static string BuildUniqueKey(string p_Prefixe, string p_TypeDonnee, int p_NumDonnee, int p_NumParam = 0)
        {
            var w_Parties = new List<string>();
            if (!string.IsNullOrEmpty(p_Prefixe) && p_TypeDonnee != "METHODE_CALCUL")
                w_Parties.Add(p_Prefixe);
            if (p_NumParam != 0)
                w_Parties.Add(p_NumParam.ToString(CultureInfo.InvariantCulture));
            w_Parties.Add(p_TypeDonnee);
            if (p_NumDonnee != 0 && !s_DonneesUniques.Contains(p_TypeDonnee))
                w_Parties.Add(p_NumDonnee.ToString(CultureInfo.InvariantCulture));
            return string.Join(SEPARATEUR.ToString(), w_Parties);
        }
    }
}
