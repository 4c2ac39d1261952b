/*
 * Writes the grid's exported columns into one office-suite spreadsheet sheet, driving the
 * com.sun.star API through dynamic bridge objects. The method first writes a title block (title,
 * optional report date, optional subtitle, optional title lines), which sets the row of the
 * header. It then writes the header row, sets a number format on each exported column, and fills
 * the data rows, raising a progress step every 100 rows. After the data it can add a sums row, and
 * it finishes with borders and auto-fitted column widths. _Phase_Tableur is updated before each
 * step so that it names the step in progress.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public partial class VSDataGridView : System.Windows.Forms.DataGridView
    {
        /// <summary>
        /// Returns false as soon as f_Fire_StepEvent answers false, leaving the sheet partly
        /// filled; otherwise returns true. Cells are addressed zero-based through
        /// GetCellByPosition(column, row), while the ranges built with f_Excel_GetRangeText are
        /// given one-based (row, column, row, column), as the header range below shows.
        /// </summary>
        private bool f_OpenOffice_Sheet(dynamic p_ooServiceManager, object p_ooBook, dynamic p_ooSheet)
        {
            dynamic ooColumns = null;
            dynamic ooColumn = null;
            dynamic ooCellAddress;
            dynamic ooCellRange;
            object vPropertyValue;
            int vRow;
            int vRowCount;
            int vTotalRow;
            VSDataGridViewColumn vExportColumn;
            // vCurrentLine is the one-based row of the header. It starts at 4 so that zero-based
            // rows 0 to 2 stay free for the title, the date and the subtitle.
            int vCurrentColumn = 1, vLastColumn, vCurrentLine = 4;
            string vDecimalSeparator, vGroupSeparator;
            string vDecimalFormat;

            _Phase_Tableur = "f_OpenOffice_Sheet/Init";

            //Get columns
            ooColumns = p_ooSheet.GetColumns();

            //Format des cellules
            System.Globalization.CultureInfo vCulture = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name, false);
            vDecimalSeparator = vCulture.NumberFormat.NumberDecimalSeparator;
            vGroupSeparator = vCulture.NumberFormat.NumberGroupSeparator;
            // Builds positive;negative;zero sections with the culture's group separator. With a
            // "," separator this gives "#,##0;-#,##0;0".
            vDecimalFormat = "#" + vGroupSeparator + "##0;-#" + vGroupSeparator + "##0;0";
            // Both format ids are looked up once and reused by the header, body and sums ranges
            // below.
            int SF_FormatIndex_Integer = f_OpenOffice_Get_FormatId(p_ooBook, vDecimalFormat);
            int SF_FormatIndex_Text = f_OpenOffice_Get_FormatId(p_ooBook, "@");

            dynamic ooBorder = p_ooServiceManager.Bridge_GetStruct("com.sun.star.table.BorderLine");
            // Two line styles with the same colour differ only in OuterLineWidth, 40 for thin and
            // 60 for thick (BorderLine widths are in hundredths of a millimetre).
            dynamic ooBorder2 = p_ooServiceManager.Bridge_GetStruct("com.sun.star.table.BorderLine");

            //Set a black thin border
            ooBorder.Color = 0x000000;
            ooBorder.InnerLineWidth = 0;
            ooBorder.OuterLineWidth = 40;
            ooBorder.LineDistance = 0;

            //Set a black thick border
            ooBorder2.Color = 0x000000;
            ooBorder2.InnerLineWidth = 0;
            ooBorder2.OuterLineWidth = 60;
            ooBorder2.LineDistance = 0;

            // Body border: a thick outline with thin horizontal and vertical lines between cells.
            // It is applied to the data area near the end.
            dynamic ooTableBorder = p_ooServiceManager.Bridge_GetStruct("com.sun.star.table.TableBorder");
            ooTableBorder.TopLine = ooBorder2;
            ooTableBorder.IsTopLineValid = true;
            ooTableBorder.BottomLine = ooBorder2;
            ooTableBorder.IsBottomLineValid = true;
            ooTableBorder.LeftLine = ooBorder2;
            ooTableBorder.IsLeftLineValid = true;
            ooTableBorder.RightLine = ooBorder2;
            ooTableBorder.IsRightLineValid = true;
            ooTableBorder.HorizontalLine = ooBorder;
            ooTableBorder.IsHorizontalLineValid = true;
            ooTableBorder.VerticalLine = ooBorder;
            ooTableBorder.IsVerticalLineValid = true;

            // Border for the single-row header and sums ranges: a thick outline and thick vertical
            // separators. No horizontal line is set here.
            dynamic ooTableBorder3 = p_ooServiceManager.Bridge_GetStruct("com.sun.star.table.TableBorder");
            ooTableBorder3.TopLine = ooBorder2;
            ooTableBorder3.IsTopLineValid = true;
            ooTableBorder3.BottomLine = ooBorder2;
            ooTableBorder3.IsBottomLineValid = true;
            ooTableBorder3.LeftLine = ooBorder2;
            ooTableBorder3.IsLeftLineValid = true;
            ooTableBorder3.RightLine = ooBorder2;
            ooTableBorder3.IsRightLineValid = true;
            ooTableBorder3.VerticalLine = ooBorder2;
            ooTableBorder3.IsVerticalLineValid = true;

            // Get Column Cnt
            vLastColumn = (int)Math.Round(Math.Ceiling(f_Get_Export_ColumnCount() / (double)2.0));

            // Title
            ooCellAddress = p_ooSheet.GetCellByPosition(vLastColumn - 1, 0);
            ooCellAddress.NumberFormat = SF_FormatIndex_Text;
            ooCellAddress.String = _Title;
            ooCellAddress.CharWeight = 150;
            ooCellAddress.HoriJustify = 2;  //Center
            ooCellAddress.IsTextWrapped = false;

            // Report date
            if (!string.IsNullOrWhiteSpace(_Date_Rapport))
            {
                // The report date goes in the first column of the second row and is skipped when
                // blank.
                ooCellAddress = p_ooSheet.GetCellByPosition(0, 1);
                ooCellAddress.NumberFormat = SF_FormatIndex_Text;
                ooCellAddress.String = _Date_Rapport;
                ooCellAddress.CharWeight = 150;
                ooCellAddress.IsTextWrapped = false;
            }

            // SubTitle
            if (!_SubTitle.Equals(""))
            {
                // Get Column Cnt
                vLastColumn = (int)Math.Round(Math.Ceiling(f_Get_Export_ColumnCount() / (double)2.0));

                // The subtitle uses the third row, so the header moves down one line to one-based
                // row 5.
                ooCellAddress = p_ooSheet.GetCellByPosition(vLastColumn - 1, 2);
                ooCellAddress.String = _SubTitle;
                ooCellAddress.CharWeight = 150;
                ooCellAddress.HoriJustify = 2;  //Center
                ooCellAddress.IsTextWrapped = false;

                vCurrentLine += 1;
            }

            // Titles lines
            foreach (string vTitle in _lstTitleLine)
            {
                // Each title line is written in zero-based column 2, starting at the row the
                // header would otherwise use, and pushes the header down one row.
                ooCellAddress = p_ooSheet.GetCellByPosition(2, vCurrentLine - 1);
                ooCellAddress.String = vTitle;
                ooCellAddress.CharWeight = 150;

                vCurrentLine += 1;
            }

            if (_lstTitleLine.Count > 0)
            {
                // Leaves one blank row between the title lines and the header.
                vCurrentLine += 1;
            }

            //Rows
            vRowCount = f_Get_RowCount();

            //Total row
            vTotalRow = vRowCount + vCurrentLine;

            _Phase_Tableur = "f_OpenOffice_Sheet/Headers";
            // Starting at -1 and counting only columns for which f_Get_Export_Column returns
            // non-null packs the exported columns side by side. Skipped grid columns leave no gap,
            // and the later loops repeat this mapping.
            vCurrentColumn = -1;
            for (int vCol = 0; vCol <= Columns.Count - 1; vCol++)
            {
                vExportColumn = f_Get_Export_Column(vCol);
                if (vExportColumn != null)
                {
                    vCurrentColumn += 1;

                    ooCellAddress = p_ooSheet.GetCellByPosition(vCurrentColumn, vCurrentLine - 1);
                    ooCellAddress.NumberFormat = SF_FormatIndex_Text;
                    ooCellAddress.String = Columns[vCol].HeaderText;
                }
            }

            // From here on, vLastColumn is the one-based index of the last exported column, which
            // bounds every full-width range below.
            vLastColumn = vCurrentColumn + 1;

            //Header Style
            _Phase_Tableur = "f_OpenOffice_Sheet/Style";

            // Styles the header row from column 1 to the last exported column with the grid's
            // header background and the header border.
            string vCellRange = f_Excel_GetRangeText(vCurrentLine, 1, vCurrentLine, vLastColumn);

            ooCellRange = p_ooSheet.getCellRangeByName(vCellRange);
            ooCellRange.CellBackColor = f_OpenOffice_Color_to_Integer(ColumnHeadersDefaultCellStyle.BackColor);
            ooCellRange.NumberFormat = SF_FormatIndex_Text;
            ooCellRange.TableBorder = ooTableBorder3;

            vCurrentColumn = -1;
            for (int vCol = 0; vCol <= Columns.Count - 1; vCol++)
            {
                vExportColumn = f_Get_Export_Column(vCol);
                if (vExportColumn != null)
                {
                    _Phase_Tableur = "f_OpenOffice_Sheet/Format Column " + vCol.ToString();

                    vCurrentColumn += 1;

                    //Column Style
                    vCellRange = f_Excel_GetRangeText(vCurrentLine + 1, vCurrentColumn + 1, vTotalRow, vCurrentColumn + 1);

                    ooCellRange = p_ooSheet.getCellRangeByName(vCellRange);

                    switch (vExportColumn.ColumnType)
                    {
                        case eTextBoxColumnType.String:
                            ooCellRange.NumberFormat = SF_FormatIndex_Text;
                            break;

                        case eTextBoxColumnType.Integer:
                            ooCellRange.NumberFormat = SF_FormatIndex_Integer;
                            break;

                        case eTextBoxColumnType.Decimal:
                            if (vExportColumn.DecimalDigits > 0)
                            {
                                // With 2 digits and a "." decimal separator this gives ".00", and
                                // the format becomes "#,##0.00;-#,##0.00;0.00". Each such format
                                // is looked up separately rather than cached.
                                string p_DecimalDigit = vDecimalSeparator + new string('0', vExportColumn.DecimalDigits);
                                vDecimalFormat = "#" + vGroupSeparator + "##0" + p_DecimalDigit + ";-#" + vGroupSeparator + "##0" + p_DecimalDigit + ";0" + p_DecimalDigit;

                                ooCellRange.NumberFormat = f_OpenOffice_Get_FormatId(p_ooBook, vDecimalFormat);
                            }
                            else
                            {
                                ooCellRange.NumberFormat = SF_FormatIndex_Integer;
                            }
                            break;

                        case eTextBoxColumnType.Pourcent:
                            if (vExportColumn.DecimalDigits > 0)
                            {
                                // One digit gives "0.0%". Data cells are divided by 100 when
                                // written, to match this format.
                                vDecimalFormat = "0" + vDecimalSeparator + new string('0', vExportColumn.DecimalDigits) + "%";
                            }
                            else
                            {
                                vDecimalFormat = "0%";
                            }

                            ooCellRange.NumberFormat = f_OpenOffice_Get_FormatId(p_ooBook, vDecimalFormat);
                            break;

                        case eTextBoxColumnType.Date:
                            // Date columns are left-aligned (value 1 of the same alignment enum,
                            // where 2 is centre and 3 is right). A column without ExportFormat is
                            // formatted as text, because its dates are written as strings.
                            ooCellRange.HoriJustify = 1;
                            if (!string.IsNullOrEmpty(vExportColumn.ExportFormat))
                            {
                                ooCellRange.NumberFormat = f_OpenOffice_Get_FormatId(p_ooBook, vExportColumn.ExportFormat);
                            }
                            else
                            {
                                ooCellRange.NumberFormat = SF_FormatIndex_Text;
                            }
                            break;
                        case eTextBoxColumnType.MinTimeSpan:
                            // The bracketed hours keep counting past 24, so durations of a day or
                            // more do not wrap around.
                            vDecimalFormat = "[HH]:MM";
                            ooCellRange.NumberFormat = f_OpenOffice_Get_FormatId(p_ooBook, vDecimalFormat);
                            break;
                    }
                }
            }

            //Rows
            _Phase_Tableur = "f_OpenOffice_Sheet/Rows";
            int vNextStepValue;
            string vStepMessage;
            for (vRow = 0; vRow <= vRowCount - 1; vRow++)
            {
                // Progress runs from 10 to 89. At row 200 of 1000 the value is 10 + floor(0.2 ×
                // 80) = 26, and the message replaces "#1" with 201 and "#2" with min(300, 1000) =
                // 300.
                if (vRow % 100 == 0)
                {
                    vNextStepValue = (int)Math.Round(10.0 + Math.Floor(vRow / (double)vRowCount * 80.0));
                    vStepMessage = _ExportLinesStepMessage.Replace("#1", (vRow + 1).ToString());
                    vStepMessage = vStepMessage.Replace("#2", Math.Min(vRow + 100, vRowCount).ToString());
                    if (f_Fire_StepEvent(vNextStepValue, vStepMessage) == false)
                    {
                        return false;
                    }
                }

                vCurrentColumn = -1;
                for (int vCol = 0; vCol <= Columns.Count - 1; vCol++)
                {
                    vExportColumn = f_Get_Export_Column(vCol);
                    if (vExportColumn != null)
                    {
                        vCurrentColumn += 1;
                        _Phase_Tableur = "f_OpenOffice_Sheet/Row " + vRow.ToString() + " Column " + vCol.ToString();
                        vPropertyValue = Rows[vRow].Cells[vExportColumn.Index].Value;

                        // Data row vRow lands in zero-based row vCurrentLine + vRow, which is just
                        // below the header at zero-based vCurrentLine - 1.
                        ooCellAddress = p_ooSheet.GetCellByPosition(vCurrentColumn, vCurrentLine + vRow);

                        // Null and DBNull become an empty string whatever the column type.
                        if (vPropertyValue is DBNull || vPropertyValue == null)
                        {
                            ooCellAddress.String = "";
                        }
                        else if (vExportColumn.ColumnType == eTextBoxColumnType.Date)
                        {
                            // Dates are re-parsed from the value's text with the current culture,
                            // and text that does not parse leaves an empty cell. A date equal to
                            // the column's MinDate is blanked. With an ExportFormat the date is
                            // stored as a value for the column format to display. Otherwise it is
                            // written as text using the grid's display format.
                            if (DateTime.TryParse(vPropertyValue.ToString(), out DateTime date_result))
                            {
                                //Manage minimum date
                                if (date_result == vExportColumn.MinDate)
                                {
                                    ooCellAddress.String = "";
                                }
                                else if (!string.IsNullOrEmpty(vExportColumn.ExportFormat))
                                {
                                    ooCellAddress.Value = date_result;
                                }
                                else
                                {
                                    vPropertyValue = date_result.ToString(vExportColumn.DefaultCellStyle.Format);
                                    ooCellAddress.String = vPropertyValue.ToString();
                                }
                            }
                            else
                            {
                                ooCellAddress.String = "";
                            }
                        }
                        else if (vExportColumn.ColumnType == eTextBoxColumnType.MinTimeSpan)
                        {
                            // Spreadsheet times are fractions of a day, so the minutes are divided
                            // by 1440. For example, 90 minutes gives 0.0625 and shows as 01:30. A
                            // value that is not an integer leaves the cell untouched.
                            if (int.TryParse(vPropertyValue.ToString(), out int vNbMinutes))
                            {
                                ooCellAddress.value = vNbMinutes / 1440.0;
                            }
                        }
                        else if (vExportColumn.ColumnType == eTextBoxColumnType.Boolean)
                        {
                            ooCellAddress.Value = (bool)vPropertyValue;
                        }
                        else if (vExportColumn.ColumnType == eTextBoxColumnType.Pourcent)
                        {
                            if (double.TryParse(vPropertyValue.ToString(), out double vPourcentVal))
                            {
                                // The grid holds percentages, but the "%" format multiplies
                                // by 100, so the value is divided first. For example, 25 is stored
                                // as 0.25 and shows as 25%. A non-numeric value leaves the cell
                                // empty.
                                ooCellAddress.Value = vPourcentVal / 100.0;
                            }
                        }
                        else if (vExportColumn.ColumnType == eTextBoxColumnType.String)
                        {
                            // Strings are always written as text, which matches the text format
                            // set on the column.
                            ooCellAddress.String = vPropertyValue.ToString();
                        }
                        else
                        {
                            //Decimal, Integer
                            ooCellAddress.Value = vPropertyValue;
                        }
                    }
                }
            }

            //Sums
            if (_ExportSumValues && _DataGridViewSumBar != null)
            {
                // This loop counts from 0 and increments after writing, which gives the same
                // packed positions as the loops that start at -1. Sums go in zero-based row
                // vTotalRow, directly under the last data row.
                vCurrentColumn = 0;
                for (int vCol = 0; vCol <= Columns.Count - 1; vCol++)
                {
                    vExportColumn = f_Get_Export_Column(vCol);
                    if (vExportColumn != null)
                    {
                        if (vExportColumn.SumVisible)
                        {
                            vPropertyValue = _DataGridViewSumBar.Value(vExportColumn.Index);

                            ooCellAddress = p_ooSheet.GetCellByPosition(vCurrentColumn, vTotalRow);
                            if (vExportColumn.MaxValue != double.MaxValue)
                            {
                                // When the column has a maximum, the sum is written as text such
                                // as "12 / 40".
                                vPropertyValue = vPropertyValue.ToString() + " / " + vExportColumn.MaxValue.ToString();
                            }
                            ooCellAddress.String = vPropertyValue.ToString();
                            ooCellAddress.HoriJustify = 3;  //Right
                        }
                        vCurrentColumn += 1;
                    }
                }

                //Sums Style
                vCellRange = f_Excel_GetRangeText(vTotalRow + 1, 1, vTotalRow + 1, vLastColumn);

                ooCellRange = p_ooSheet.getCellRangeByName(vCellRange);
                ooCellRange.CellBackColor = f_OpenOffice_Color_to_Integer(ColumnHeadersDefaultCellStyle.BackColor);
                ooCellRange.NumberFormat = SF_FormatIndex_Text;
                ooCellRange.TableBorder = ooTableBorder3;
            }

            //Columns Styles
            _Phase_Tableur = "f_OpenOffice_Sheet/Borders";

            // Covers only the data rows; the header and sums rows keep the borders they already
            // have.
            vCellRange = f_Excel_GetRangeText(vCurrentLine + 1, 1, vTotalRow, vLastColumn);

            ooCellRange = p_ooSheet.getCellRangeByName(vCellRange);
            ooCellRange.TableBorder = ooTableBorder;

            vCurrentColumn = -1;
            for (int vCol = 0; vCol <= Columns.Count - 1; vCol++)
            {
                vExportColumn = f_Get_Export_Column(vCol);
                if (vExportColumn != null)
                {
                    vCurrentColumn += 1;

                    _Phase_Tableur = "f_OpenOffice_Sheet/Autofit Column " + vCol.ToString();
                    // Setting OptimalWidth makes the sheet size each exported column to its
                    // content, the headers included.
                    ooColumn = ooColumns.getByIndex(vCurrentColumn);
                    ooColumn.OptimalWidth = true;
                }
            }

            // Drops the method's references to the bridged cell, range and column objects before
            // it reports success.
            ooCellRange = null;
            ooCellAddress = null;
            ooColumn = null;

            return true;
        }
    }
}
