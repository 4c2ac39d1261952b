/*
 * Builds Excel-style A1 range text from 1-based row and column numbers, and offers a parameterless
 * call into the OpenOffice export.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;
using ClosedXML.Excel;

namespace CalreVo.Controls
{
    public partial class VSDataGridView : DataGridView
    {

        public static string f_Excel_GetRangeText(int p_Cell1_Row, int p_Cell1_Column, int p_Cell2_Row, int p_Cell2_Column)
        {
            string v_Range1 = CalreVo.Controls.VSDataGridView.f_Excel_ColumnNumber_2_Letter(p_Cell1_Column) + p_Cell1_Row.ToString();
            string v_Range2 = CalreVo.Controls.VSDataGridView.f_Excel_ColumnNumber_2_Letter(p_Cell2_Column) + p_Cell2_Row.ToString();
            // For example, rows 1 and 3 with columns 1 and 2 give "A1:B3".
            return v_Range1 + ":" + v_Range2;
        }
        public static string f_Excel_ColumnNumber_2_Letter(int p_ColumnNumber)
        {
            //handles up to 702 columns (A to ZZ)
            string v_ColLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            if (p_ColumnNumber <= 26)
            {
                // Columns 1 to 26 map directly, so 1 gives "A".
                return v_ColLetters.Substring(p_ColumnNumber - 1, 1);
            }
            else
            {
                // Shifting to 0-based lets the quotient choose the first letter and the remainder
                // the second: 28 becomes 27, giving "A" and "B", so "AB".
                p_ColumnNumber -= 1;
                return v_ColLetters.Substring(p_ColumnNumber / 26 - 1, 1) + v_ColLetters.Substring(p_ColumnNumber % 26, 1);
            }
        }
        public void ExportOpenOffice()
        {
            f_OpenOffice_Export(0, "");
        }
    }
}
