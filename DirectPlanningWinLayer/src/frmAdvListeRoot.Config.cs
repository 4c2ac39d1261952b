using System;

namespace DirectPlanning.WinLayer
{
    public partial class frmAdvListeRoot
    {
        /// <summary>Valeur cherchée dans la colonne de filtrage (Colonne_Filtrage), ou expression de filtre sans colonne nommée.</summary>
        public string Filtre
        {
            get => _strFiltre;
            set => _strFiltre = value ?? string.Empty;
        }

        /// <summary>Se place sur la ligne de code p_strCode ; faux quand la liste ne l'a pas.</summary>
        protected bool Grille_Selectionner_Code(string p_strCode)
        {
            if (_dv_Liste == null || string.IsNullOrEmpty(p_strCode))
                return false;
            string w_strColonne = _NomColonneCode.Length > 0 ? _NomColonneCode : Table_Liste.PrimaryKey[0].ColumnName;
            for (int w_Index = 0; w_Index < _dv_Liste.Count; w_Index++)
            {
                if (Convert.ToString(_dv_Liste[w_Index][w_strColonne]) == p_strCode)
                {
                    gri_Liste.CurrentRowIndex = w_Index;
                    return true;
                }
            }
            return false;
        }
    }
}
