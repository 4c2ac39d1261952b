namespace DirectPlanning
{
    public partial class dsListeConfig
    {
        public partial class dtListeChampDataTable
        {
            /// <summary>Plus aucun champ n'est obligatoire.</summary>
            public void ClearRequired()
            {
                foreach (dtListeChampRow row in this)
                    row.Required = false;
            }

            /// <summary>Le champ devient obligatoire (sans effet pour un champ absent de la liste).</summary>
            public void RequireField(string fieldName)
            {
                dtListeChampRow row = string.IsNullOrEmpty(fieldName) ? null : FindByFieldName(fieldName);
                if (row != null)
                    row.Required = true;
            }

            /// <summary>Vrai si le champ est dans la liste et peut être affiché dans la grille.</summary>
            public bool IsGridEnabled(string fieldName)
            {
                dtListeChampRow row = string.IsNullOrEmpty(fieldName) ? null : FindByFieldName(fieldName);
                return row != null && row.GridEnabled;
            }
        }
    }
}
