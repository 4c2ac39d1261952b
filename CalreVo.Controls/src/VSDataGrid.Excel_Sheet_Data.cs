/*
 * Writes the grid's rows into a spreadsheet sheet that is driven through late-bound dynamic calls.
 * It first adds optional caption and report-date rows, then a header row whose range is named
 * "fields", then a number format for each column, and finally the cell values. Each of the three
 * column loops applies the same f_Get_Export_Column filter, so a skipped grid column never leaves
 * a gap and sheet columns stay numbered 1, 2, 3 in step. Progress is reported every 100 rows, and
 * _Phase_Tableur is updated at each stage, down to the row and column being written.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.CSharp.RuntimeBinder;

namespace CalreVo.Controls
{
    public partial class VSDataGrid : System.Windows.Forms.DataGrid
    {

        /// <summary>
        /// Returns false only when the step event declines to go on; otherwise it returns true
        /// after every row is written. Because p_ExcelSheet is dynamic, member names are resolved
        /// at run time, so a wrong member fails only when it is reached.
        /// </summary>
        private
        bool f_Excel_Sheet_Data(dynamic p_ExcelSheet)
        {
            dynamic xls_Cell, xls_Range;
            int i,
            r,
            rg,
            rowCount,
            row,
            column,
            rowBegin,
            startLine = 1;
            VSDataGridTextBoxColumn tbCol;
            int lastRow;

            string decSep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            string grpSep = NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
            // Integer pattern built from the current culture's separators; with ',' as the group
            // separator it reads "#,##0;-#,##0;0", giving the positive, negative and zero
            // sections.
            string sNumFmt = "#" + grpSep + "##0;-#" + grpSep + "##0;0";

            _Phase_Tableur = "f_Excel_SheetData/Init";

            rowCount = this.f_Get_RowCount();

            // The header row is row 4, or row 5 when a caption is shown; data starts on the row
            // below it.
            startLine = 4;  // 3 lignes de titre
            if (!this.CaptionText.Equals(""))
            {
                startLine = startLine + 1;
                p_ExcelSheet.Range(f_Excel_GetRangeText(1, 2, 1, this._TableStyle.GridColumnStyles.Count - 1)).Merge();
                xls_Cell = p_ExcelSheet.Cells(1, 1);
                xls_Cell.Value = this.CaptionText;
                xls_Cell.Font.Bold = true;
                xls_Cell.HorizontalAlignment = -4108;
                xls_Range = p_ExcelSheet.range(f_Excel_GetRangeText(1, 2, 1, this._TableStyle.GridColumnStyles.Count - 1));
                for (rg = 7; rg <= 10; rg++)
                {
                    xls_Range.borders(rg).linestyle = 1;
                    xls_Range.borders(rg).weight = -4138;
                }
            }
            if (!string.IsNullOrWhiteSpace(this._Date_Rapport))
            {
                p_ExcelSheet.Range(f_Excel_GetRangeText(2, 2, 2, this._TableStyle.GridColumnStyles.Count - 1)).Merge();
                xls_Cell = p_ExcelSheet.Cells(2, 1);
                xls_Cell.Value = this._Date_Rapport;
                xls_Cell.Font.Bold = true;
                xls_Cell.HorizontalAlignment = -4108;
            }

            // lastRow is the final data row: with 10 rows and startLine 5, data fills rows 6 to
            // 15.
            lastRow = rowCount + startLine;

            this._Phase_Tableur = "f_Excel_SheetData/Headers";

            // headers
            column = 0;
            for (i = 0; i <= this._TableStyle.GridColumnStyles.Count - 1; i++)
            {
                tbCol = this.f_Get_Export_Column(i);
                if (tbCol != null)
                {
                    column = column + 1;
                    p_ExcelSheet.Cells(startLine, column).value = this._TableStyle.GridColumnStyles[i].HeaderText;
                }
            }
            // row now holds the count of exported columns, which is the last column of the header
            // range.
            row = column;

            var xlsCells = f_Excel_GetRangeText(startLine, 1, startLine, row);
            xls_Range = p_ExcelSheet.range(xlsCells);
            xls_Range.name = "fields";


            // column formats
            column = 0;
            for (i = 0; i <= this._TableStyle.GridColumnStyles.Count - 1; i++)
            {
                tbCol = this.f_Get_Export_Column(i);
                if (tbCol != null)
                {
                    _Phase_Tableur = "f_Excel_SheetData/Format Column " + i.ToString();
                    column++;
                    // Covers this sheet column from the first data row down to lastRow, so the
                    // format applies before any value is written.
                    var rgDt = f_Excel_GetRangeText(startLine + 1, column, lastRow, column);
                    xls_Range = p_ExcelSheet.range(rgDt);

                    switch (tbCol.ColumnType)
                    {
                    case eTextBoxColumnType.String:
                        xls_Range.NumberFormatlocal = "@";
                        break;
                    case eTextBoxColumnType.Integer:
                        xls_Range.NumberFormatlocal = sNumFmt;
                        break;
                    case eTextBoxColumnType.Decimal:
                        if (tbCol.DecimalDigits > 0)
                        {
                            // With 2 digits and '.' as the decimal separator this gives ".00", so
                            // the pattern becomes "#,##0.00;-#,##0.00;0.00".
                            string decS = decSep + new string('0', tbCol.DecimalDigits);
                            xls_Range.NumberFormatlocal = "#" + grpSep + "##0" + decS + ";-#" + grpSep + "##0" + decS + ";0" + decS;
                        } else
                        {
                            xls_Range.NumberFormatlocal = sNumFmt;
                        }
                        break;
                    case eTextBoxColumnType.Pourcent:
                        if (tbCol.DecimalDigits > 0)
                        {
                            // One digit gives "0.0%"; values are divided by 100 when written, so
                            // 25 shows as 25.0%.
                            xls_Range.NumberFormatlocal = "0" + decSep + new string('0', tbCol.DecimalDigits) + "%";
                        }
                        else
                        {
                            xls_Range.NumberFormatlocal = "0%";
                        }
                        break;
                    case eTextBoxColumnType.Date:
                        xls_Range.HorizontalAlignment = -4131;
                        // A date format is set only when ExportFormat is given; only then does the
                        // row loop write real DateTime values for it to act on.
                        if (! string.IsNullOrEmpty(tbCol.ExportFormat))
                        {
                            xls_Range.NumberFormatlocal = tbCol.ExportFormat;
                        }
                        break;
                    }
                }
            }
            _Phase_Tableur = "f_Excel_SheetData/Rows";
            // writing data
            rowBegin = rowCount - 1;
            for (r = 0; r <= rowBegin; r++)
            {
                // progression de 10 à 90, mise à jour toutes les 100 lignes
                if (r % 100 == 0)
                {
                    // Maps row position onto 10 to 90: for r = 100 of 1000 rows, 10 + floor(0.1 ×
                    // 80) = 18.
                    var percent = (int)Math.Round(10d + Math.Floor((double)r / (double)rowCount * 80));
                    var m1 = this._ExportLinesStepMessage.Replace("#1", (r + 1).ToString());
                    // "#1" and "#2" become the first and last row of this batch, for example 101
                    // and 200, capped at rowCount.
                    m1 = m1.Replace("#2", Math.Min(r + 100, rowCount).ToString());
                    // A false result from the step event stops the export at once, with rows
                    // already written left in place.
                    if (!f_Fire_StepEvent(percent, m1)) return false;
                }
                column = 0;
                for (i = 0; i <= this._TableStyle.GridColumnStyles.Count - 1; i++)
                {
                    tbCol = this.f_Get_Export_Column(i);
                    if (tbCol != null)
                    {
                        _Phase_Tableur = "f_Excel_SheetData/Row " + r.ToString() + " Column " + i.ToString();
                        var dtvalue = _DataTable.Rows[r];
                        // The value is read by grid style index i, not by sheet column, so skipped
                        // columns do not shift it.
                        var v = this.f_Get_Valeur(dtvalue, i);
                        if (tbCol.ColumnType  == eTextBoxColumnType.Date)
                        {
                            // The value is parsed from its text. An unparsable value, or a value
                            // equal to MinDate, becomes an empty cell. With ExportFormat set, the
                            // DateTime is written as is so the sheet format applies; otherwise it
                            // is written as text formatted with Format.
                            if (DateTime.TryParse(v.ToString(), out DateTime d))
                            {
                                if (d == tbCol.MinDate)
                                {
                                    v = "";
                                }
                                else if (!string.IsNullOrEmpty(tbCol.ExportFormat))
                                {
                                    v = d;
                                }
                                else
                                {
                                    v = d.ToString(tbCol.Format);
                                }

                            } else
                            {
                                v = "";
                            }
                        } else if (tbCol.ColumnType == eTextBoxColumnType.Pourcent)
                        {
                            // Stored as a fraction to match the "%" cell format: 25 becomes 0.25.
                            v = Convert.ToDouble(v) / 100;
                        } else if (tbCol.ColumnType == eTextBoxColumnType.Boolean)
                        {
                            v = (bool)v;
                        }
                        column = column + 1;
                        // Sheet row is offset by the title rows and header: r = 0 lands on
                        // startLine + 1.
                        p_ExcelSheet.Cells(startLine + r + 1, column).value = v;
                    }
                }
            }
            xls_Range = null;


            return true;
        }
    }


}
