/*
 * Builds spreadsheet-style range text such as "A2:C5" from row and column numbers, turning column
 * numbers into letters, and offers an export call with no arguments.
 */
using System;
namespace CalreVo.Controls
{
    public partial class VSDataGrid
    {
        public static string f_Excel_GetRangeText
        (
         int p_Cell1_Row
        ,int p_Cell1_Column
        ,int p_Cell2_Row
        ,int p_Cell2_Column
        )
        {
            var v_Cell1_ColumnLetter = f_Excel_ColumnNumber_2_Letter(p_Cell1_Column);
            var v_Cell2_ColumnLetter = f_Excel_ColumnNumber_2_Letter(p_Cell2_Column);
            return v_Cell1_ColumnLetter + p_Cell1_Row + ":" + v_Cell2_ColumnLetter + p_Cell2_Row;
        }
        public static string f_Excel_ColumnNumber_2_Letter(int p_ColumnNumber)
        {
            int dividend = p_ColumnNumber;
            string columnName = String.Empty;
            int modulo;

            while (dividend != 0)
            {
                // Letters have no zero digit, so one is subtracted before each step; 28 gives B,
                // then A, making "AB", and zero gives an empty string.
                modulo = (dividend - 1) % 26;
                dividend = (dividend - 1) / 26;
                columnName = ((char)(65 + modulo)).ToString() + columnName;
            }

            return columnName;
        }
        public void ExportOpenOffice()
        {
            // Passes fixed arguments 0 and an empty string.
            this.f_OpenOffice_Export(0, "");
        }
    }
}
