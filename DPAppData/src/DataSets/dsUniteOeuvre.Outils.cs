/*
 * Creates an UNITE_OEUVRE row with its code already set; NewRow leaves it detached from the table
 * until it is added, for instance through AddUNITE_OEUVRERow.
 */
namespace DirectPlanning
{
    public partial class dsUniteOeuvre
    {
        public partial class UNITE_OEUVREDataTable
        {
            public UNITE_OEUVRERow InitNewRow(string codUniteOeuvre)
            {
                var row = (UNITE_OEUVRERow)NewRow();
                row.COD_UNITE_OEUVRE = codUniteOeuvre;
                return row;
            }
        }
    }
}
