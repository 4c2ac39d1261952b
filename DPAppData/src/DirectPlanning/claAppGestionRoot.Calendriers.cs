using System;
using System.Data;

namespace DirectPlanning
{
    public abstract partial class claAppGestionRoot
    {
        /// <summary>Code de l'enregistrement dont le nouvel enregistrement est la copie (Dupliquer).</summary>
        public string Code_Dupliquer { get; private set; } = string.Empty;

        /// <summary>
        /// Vrai quand aucun autre enregistrement que celui de code p_strCode ne porte le libellé
        /// p_strLibelle (sans tenir compte de la casse) ; sinon faux, avec le message.
        /// </summary>
        public bool Controle_Unicite(string p_strCode, string p_strLibelle)
        {
            if (NomChampLibelle == null)
                return true;
            string w_strLibelle = (p_strLibelle ?? string.Empty).Trim();
            foreach (DataRow w_Row in Table.Rows)
            {
                if (w_Row.RowState == DataRowState.Deleted || ReferenceEquals(w_Row, Enregistrement) || Convert.ToString(w_Row[NomChampCode]) == p_strCode)
                    continue;
                if (string.Equals(Convert.ToString(w_Row[NomChampLibelle]).Trim(), w_strLibelle, StringComparison.CurrentCultureIgnoreCase))
                    return Refuser(Texte("Le libellé « %1 » existe déjà.", w_strLibelle));
            }
            return true;
        }
    }
}
