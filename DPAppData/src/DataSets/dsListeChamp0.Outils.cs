namespace DirectPlanning
{
    public partial class dsListeChamp0
    {
        public partial class LISTECHAMPDataTable
        {
            public LISTECHAMPRow InitNewRow(string fieldName)
            {
                var row = (LISTECHAMPRow)NewRow();
                row.FieldName = fieldName;
                return row;
            }

            /// <summary>Libellé long du champ ; le nom du champ lui-même s'il n'est pas dans la liste.</summary>
            public string GetLongName(string fieldName)
            {
                LISTECHAMPRow row = string.IsNullOrEmpty(fieldName) ? null : FindByFieldName(fieldName);
                return row == null ? fieldName : row.LongName;
            }
        }
    }
}
