/*
 * Writes the grid's exportable contents into a late-bound spreadsheet object. The caption goes on
 * row 1, an optional report date on row 2, column headers on row 3 and one sheet row per grid row
 * below them. Every pass walks all column styles and skips those for which f_Get_Export_Column
 * returns null, so the counter c maps exported columns to consecutive sheet columns from 1.
 * Headers, formats, values and autofit stay aligned only while each pass skips the same columns.
 * _Phase_Tableur is set before each stage so a failure can be traced to the stage in progress, and
 * f_Fire_StepEvent reports progress during the row loop.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace CalreVo.Controls
{
    public partial class VSDataGrid : DataGrid
    {
        /// <summary>
        /// Returns false only when the step event asks to stop, leaving the sheet partly filled;
        /// otherwise returns true once values and formatting are written. Sheet rows and columns
        /// are 1-based.
        /// </summary>
        private bool f_Excel_Sheet(dynamic p_ExcelSheet)
        {
            dynamic l_ExcelObjet;
            dynamic l_ExcelObjet2;
            int i, n;
            int l;
            VSDataGridTextBoxColumn l_DataGridTextBoxColumn;
            int c = 1;
            int lc;
            // Data row i lands on sheet row l_Row_Header + i + 1, so 50 grid rows fill rows 4 to
            // 53 and l_Row_Last is 53.
            int l_Row_Header = 3;
            int l_Row_Last;
            Color l_Color;
            string l_CellsText;
            object l_Value;
            int l_Progress;
            string l_Message;
            bool l_Data_Error = false;

            _Phase_Tableur = "f_Excel_Sheet/Init";
            n = f_Get_RowCount();
            l_Row_Last = n + l_Row_Header;

            // Centres the caption over the exported columns: 5 columns give ceil(2.5) = 3 and 4
            // columns give 2. With no exported columns c is 0.
            c = (int)Math.Round(Math.Ceiling(f_Get_Export_ColumnCount() / 2.0));

            l_ExcelObjet = p_ExcelSheet.Cells(1, c);
            l_ExcelObjet.value = this.CaptionText;
            l_ExcelObjet.Font.Bold = true;
            l_ExcelObjet.WrapText = false;
            l_ExcelObjet.HorizontalAlignment = -4108;

            if (!String.IsNullOrWhiteSpace(this._Date_Rapport))
            {
                l_ExcelObjet = p_ExcelSheet.Cells(2, 1);
                l_ExcelObjet.value = this._Date_Rapport;
                l_ExcelObjet.Font.Bold = true;
                l_ExcelObjet.WrapText = false;
            }
            
            _Phase_Tableur = "f_Excel_Sheet/Headers";
            c = 0;
            for (int col = 0; col <= _TableStyle.GridColumnStyles.Count - 1; col++)
            {
                l_DataGridTextBoxColumn = f_Get_Export_Column(col);

                if (l_DataGridTextBoxColumn != null)
                {
                    c++;
                    l_ExcelObjet = p_ExcelSheet.Cells(l_Row_Header, c);
                    l_ExcelObjet.value = _TableStyle.GridColumnStyles[col].HeaderText;
                }
            }
            // lc holds the exported column count and sets the width of every later range.
            lc = c;

            _Phase_Tableur = "f_Excel_Sheet/Style";
            l_CellsText = f_Excel_GetRangeText(l_Row_Header, 1, l_Row_Header, lc);
            l_ExcelObjet = p_ExcelSheet.range(l_CellsText);
            l_Color = HeaderBackColor;
            l_ExcelObjet.interior.color = Color.FromArgb(l_Color.R, l_Color.G, l_Color.B);
            // The header cells get the "@" number format.
            l_ExcelObjet.NumberFormat = "@";
            for (l = 7; l <= 10; l++)
            {
                l_ExcelObjet.borders[l].linestyle = 1;
                l_ExcelObjet.borders[l].weight = -4138;
            }
            // Index 11 is only styled when the header range spans more than one column.
            if (lc > 1)
            {
                l_ExcelObjet.borders[11].linestyle = 1;
                l_ExcelObjet.borders[11].weight = -4138;
            }

            c = 0;
            for (int col = 0; col <= _TableStyle.GridColumnStyles.Count - 1; col++)
            {
                l_DataGridTextBoxColumn = f_Get_Export_Column(col);

                if (l_DataGridTextBoxColumn != null)
                {
                    c++;
                    l_CellsText = f_Excel_GetRangeText(l_Row_Header + 1, c, l_Row_Last, c);
                    l_ExcelObjet = p_ExcelSheet.range(l_CellsText);

                    // Date and DateTime columns keep the sheet's own format. A format the sheet
                    // rejects is caught here, so that column stays unformatted and the export goes
                    // on.
                    try
                    {
                        if (l_DataGridTextBoxColumn.ColumnType != eTextBoxColumnType.Date && l_DataGridTextBoxColumn.ColumnType != eTextBoxColumnType.DateTime)
                        {
                            l_ExcelObjet.NumberFormatlocal = f_Export_Get_Format(col, l_DataGridTextBoxColumn, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        var mes1 = ex.Message;
                    }
                }
            }

            _Phase_Tableur = "f_Excel_Sheet/Rows";
            for (i = 0; i <= n - 1; i++)
            {
                // Progress is reported once per 100 rows and scaled into 10 to 89. For n = 1000
                // and i = 500 this gives 10 + floor(40) = 50, with "#1" = 501 and "#2" = 600;
                // Math.Min caps "#2" at n for the last block.
                if (i % 100 == 0)
                {
                    l_Progress = (int)Math.Round(10.0 + Math.Floor((double)i / Convert.ToDouble(n) * 80.0));
                    l_Message = _ExportLinesStepMessage.Replace("#1", (i + 1).ToString());
                    l_Message = l_Message.Replace("#2", Math.Min(i + 100, n).ToString());
                    if (!f_Fire_StepEvent(l_Progress, l_Message))
                        return false;
                }

                c = 0;
                for (int col = 0; col <= _TableStyle.GridColumnStyles.Count - 1; col++)
                {
                    l_DataGridTextBoxColumn = f_Get_Export_Column(col);

                    if (l_DataGridTextBoxColumn != null)
                    {
                        l_Value = f_Export_Get_Valeur(i, col, l_DataGridTextBoxColumn, ref l_Data_Error);
                        
                        // c advances before the value is checked, so a skipped zero leaves its
                        // cell empty without shifting later values.
                        c++;
                        if (f_IsTypeNumeric(l_Value))
                        {
                            // With _blnExportZeroValueVisible false, numeric zeros are not
                            // written.
                            if (_blnExportZeroValueVisible || (!_blnExportZeroValueVisible && Convert.ToDouble(l_Value) != 0d))
                            {
                                l_ExcelObjet = p_ExcelSheet.Cells(l_Row_Header + i + 1, c);
                                l_ExcelObjet.value = l_Value;
                            }
                        }
                        else
                        {
                            l_ExcelObjet = p_ExcelSheet.Cells(l_Row_Header + i + 1, c);
                            l_ExcelObjet.value = l_Value;
                        }
                    }
                }
            }

            // Styles the data block from the first data row to l_Row_Last across lc columns.
            // Indices 11 and 12 are only set for solid grid lines, and only when there is more
            // than one column or more than one row.
            _Phase_Tableur = "f_Excel_Sheet/Borders";
            l_CellsText = f_Excel_GetRangeText(l_Row_Header + 1, 1, l_Row_Last, lc);
            l_ExcelObjet2 = p_ExcelSheet.range(l_CellsText);
            for (int border = 7; border <= 10; border++)
            {
                l_ExcelObjet2.borders[border].linestyle = 1;
                l_ExcelObjet2.borders[border].weight = -4138;
            }
            if (_TableStyle.GridLineStyle == DataGridLineStyle.Solid)
            {
                if (lc > 1)
                {
                    l_ExcelObjet2.borders[11].linestyle = 1;
                    l_ExcelObjet2.borders[11].weight = 2;
                }
                if (n > 1)
                {
                    l_ExcelObjet2.borders[12].linestyle = 1;
                    l_ExcelObjet2.borders[12].weight = 1;
                }
            }

            // _ExportAutoFitRows of 0 disables autofit. A value of -1, or any value at least n,
            // fits whole columns. Otherwise only rows 1 to l_Row_Header + k - 1 are measured: k =
            // 10 gives rows 1 to 12, which is the title rows, the header and the first 9 data
            // rows.
            if (_ExportAutoFitRows != 0)
            {
                int l_LastRowAutofit = l_Row_Header + _ExportAutoFitRows - 1;

                c = 0;
                for (int col = 0; col <= _TableStyle.GridColumnStyles.Count - 1; col++)
                {
                    l_DataGridTextBoxColumn = f_Get_Export_Column(col);

                    if (l_DataGridTextBoxColumn != null)
                    {
                        _Phase_Tableur = "f_Excel_Sheet/Autofit Column " + col.ToString();
                        c++;
                        if (_ExportAutoFitRows == -1 || _ExportAutoFitRows >= n)
                        {
                            l_ExcelObjet = p_ExcelSheet.Cells(1, c);
                            l_ExcelObjet.EntireColumn.AutoFit();
                        }
                        else
                        {
                            l_CellsText = f_Excel_GetRangeText(1, c, l_LastRowAutofit, c);
                            l_ExcelObjet = p_ExcelSheet.range(l_CellsText);
                            l_ExcelObjet.Columns.AutoFit();
                        }
                    }
                }
            }
            
            // The reference is cleared before returning.
            l_ExcelObjet = null;
            return true;
        }
    }
}
