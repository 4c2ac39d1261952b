/*
 * Writes the grid's exported columns into an OpenOffice Calc sheet through dynamic UNO calls, and
 * returns false only when the progress callback asks to stop. The sheet gets a title on the first
 * row, column headers on the third row, and one sheet row per DataTable row from the fourth row
 * on. The method walks the grid's column styles four times: for headers, for column formats, for
 * data and for autofit. Each pass keeps only the styles for which f_Get_Export_Column returns a
 * column and numbers them from zero, so a given grid column always lands in the same sheet column.
 * Number formats are built from the current culture's separators and assigned to whole column
 * ranges before any data is written.
 */
namespace CalreVo.Controls {
    
    
    /// <summary>
    /// Grid Personalisée.
    /// </summary>
    public partial class VSDataGrid : System.Windows.Forms.DataGrid {
        /// <summary>
        /// Booléen indiquant si l'export OpenOffice Calc s'est bien passé.
        /// </summary>
        private bool f_OpenOffice_Sheet(object p_ooServiceManager, object p_ooBook, object p_ooSheet) {
            // Déclaration des variables.
            dynamic objColumns = null;
            dynamic objColumn = null;
            dynamic objCell = null;
            dynamic objRange = null;
            int intColumnsCount;
            string strRangeText;
            int intRows;
            int intTop;
            int intRow;
            VSDataGridTextBoxColumn objColumn0;
            int intColumn;
            int intLeft;
            int intBottom;
            string strDecimalSeparator;
            string strGroupingSeparator;
            string strDecimalFormat;
            string strDecimals;
            int intDecimalFormatId = -1;
            int intDecimalDigits;
            dynamic objBorderLine = null;
            dynamic objBorderLineOuter = null;
            dynamic objTableBorder = null;
            dynamic objTableBorderOuter = null;
            object objValue;
            int intMinutes;
            string strText;
            System.DateTime datDate;
            int intFormatId;
            
            // Each step writes its name to the shared field _Phase_Tableur before it starts, and
            // the loops add the row and column they reached, so the field always names the last
            // step entered.
            _Phase_Tableur = "f_OpenOffice_Sheet/Init";
            // Colonnes.
            objColumns = ((dynamic)p_ooSheet).GetColumns();
            // Affectation des formats de nombres.
            System.Globalization.CultureInfo myCulture = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name, false);
            // The culture above is built with user overrides turned off, so these separators come
            // from the culture's default settings rather than from the user's customised regional
            // options.
            strDecimalSeparator = myCulture.NumberFormat.NumberDecimalSeparator;
            strGroupingSeparator = myCulture.NumberFormat.NumberGroupSeparator;
            // Three sections: positive, negative and zero. With a comma as group separator this
            // gives "#,##0;-#,##0;0", so 1234 shows as 1,234 and zero shows as a plain 0.
            strDecimalFormat = "#" + strGroupingSeparator + "##0;-#" + strGroupingSeparator + "##0;0";
            intDecimalFormatId = this.f_OpenOffice_Get_FormatId(p_ooBook, strDecimalFormat);
            // "@" is the spreadsheet text format. It is used for the title, the headers, String
            // columns, and Date columns without an ExportFormat.
            intFormatId = this.f_OpenOffice_Get_FormatId(p_ooBook, "@");
            // Objets de formatage.
            objBorderLine = ((dynamic)p_ooServiceManager).Bridge_GetStruct("com.sun.star.table.BorderLine");
            objBorderLineOuter = ((dynamic)p_ooServiceManager).Bridge_GetStruct("com.sun.star.table.BorderLine");
            objBorderLine.Color = 0;
            objBorderLine.InnerLineWidth = 0;
            objBorderLine.OuterLineWidth = 40;
            objBorderLine.LineDistance = 0;
            objBorderLineOuter.Color = 0;
            objBorderLineOuter.InnerLineWidth = 0;
            objBorderLineOuter.OuterLineWidth = 60;
            objBorderLineOuter.LineDistance = 0;
            // Border for the data block: the thick line on all four sides and the thinner line
            // between rows and between columns.
            objTableBorder = ((dynamic)p_ooServiceManager).Bridge_GetStruct("com.sun.star.table.TableBorder");
            objTableBorder.TopLine = objBorderLineOuter;
            objTableBorder.IsTopLineValid = true;
            objTableBorder.BottomLine = objBorderLineOuter;
            objTableBorder.IsBottomLineValid = true;
            objTableBorder.LeftLine = objBorderLineOuter;
            objTableBorder.IsLeftLineValid = true;
            objTableBorder.RightLine = objBorderLineOuter;
            objTableBorder.IsRightLineValid = true;
            objTableBorder.HorizontalLine = objBorderLine;
            objTableBorder.IsHorizontalLineValid = true;
            objTableBorder.VerticalLine = objBorderLine;
            objTableBorder.IsVerticalLineValid = true;
            // Border for the single header row: it has no horizontal line, and the separators
            // between header cells use the thick line.
            objTableBorderOuter = ((dynamic)p_ooServiceManager).Bridge_GetStruct("com.sun.star.table.TableBorder");
            objTableBorderOuter.TopLine = objBorderLineOuter;
            objTableBorderOuter.IsTopLineValid = true;
            objTableBorderOuter.BottomLine = objBorderLineOuter;
            objTableBorderOuter.IsBottomLineValid = true;
            objTableBorderOuter.LeftLine = objBorderLineOuter;
            objTableBorderOuter.IsLeftLineValid = true;
            objTableBorderOuter.RightLine = objBorderLineOuter;
            objTableBorderOuter.IsRightLineValid = true;
            objTableBorderOuter.VerticalLine = objBorderLineOuter;
            objTableBorderOuter.IsVerticalLineValid = true;
            // Informations sur la tableau.
            intRows = this.f_Get_RowCount();
            // The last data row, counted from one. For example, 10 rows fill sheet rows 4 to 13,
            // so intBottom is 13.
            intBottom = intRows + 3;
            // Half the exported column count, rounded up, gives a roughly centred column for the
            // title. With 5 exported columns this is 3, so the title goes to zero-based column 2.
            intColumnsCount = ((int)(System.Math.Round(System.Math.Ceiling(((double)(this.f_Get_Export_ColumnCount()) / 2)))));
            objCell = ((dynamic)p_ooSheet).GetCellByPosition((intColumnsCount - 1), 0);
            objCell.NumberFormat = intFormatId;
            objCell.String = CaptionText;
            objCell.CharWeight = 150;
            objCell.HoriJustify = 2;
            objCell.IsTextWrapped = false;
            // Entêtes des colonnes.
            _Phase_Tableur = "f_OpenOffice_Sheet/Headers";
            // The counter restarts at -1 and grows only for exported columns, so sheet columns are
            // packed with no gaps where grid columns are skipped.
            intColumnsCount = -1;        
            for (intColumn = 0; (intColumn <= (_TableStyle.GridColumnStyles.Count - 1)); intColumn = (intColumn + 1)) {
                objColumn0 = this.f_Get_Export_Column(intColumn);
                if ((objColumn0 != null)) {
                    intColumnsCount = (intColumnsCount + 1);
                    objCell = ((dynamic)p_ooSheet).GetCellByPosition(intColumnsCount, (3 - 1));
                    objCell.NumberFormat = intFormatId;
                    objCell.String = _TableStyle.GridColumnStyles[intColumn].HeaderText;
                }
            }
            intLeft = (intColumnsCount + 1);
            _Phase_Tableur = "f_OpenOffice_Sheet/Style";
            // Header row range from the first to the last exported column. It uses the same
            // one-based numbering as the other range calls, matching zero-based row 2 above.
            strRangeText = f_Excel_GetRangeText(3, 1, 3, intLeft);
            objRange = ((dynamic)p_ooSheet).getCellRangeByName(strRangeText);
            objRange.CellBackColor = f_OpenOffice_Color_to_Integer(HeaderBackColor);
            objRange.NumberFormat = intFormatId;
            objRange.TableBorder = objTableBorderOuter;
            intColumnsCount = -1;
            for (intColumn = 0; (intColumn <= (_TableStyle.GridColumnStyles.Count - 1)); intColumn = (intColumn + 1)) {
                objColumn0 = this.f_Get_Export_Column(intColumn);
                if ((objColumn0 != null)) {
                    _Phase_Tableur = "f_OpenOffice_Sheet/Format Column " + intColumn.ToString();
                    intColumnsCount = (intColumnsCount + 1);
                    // One column from the first data row down to intBottom. With 10 rows and the
                    // second exported column, this covers rows 4 to 13 of column 2.
                    strRangeText = f_Excel_GetRangeText((3 + 1), (intColumnsCount + 1), intBottom, (intColumnsCount + 1));
                    objRange = ((dynamic)p_ooSheet).getCellRangeByName(strRangeText);
                    switch (objColumn0.ColumnType) {
                        case eTextBoxColumnType.String:
                            objRange.NumberFormat = intFormatId;
                            break;
                        case eTextBoxColumnType.Integer:
                            objRange.NumberFormat = intDecimalFormatId;
                            break;
                        case eTextBoxColumnType.Decimal:
                            intDecimalDigits = objColumn0.DecimalDigits;
                            if ((intDecimalDigits > 0)) {
                                strDecimals = (strDecimalSeparator + new string('0', intDecimalDigits));
                                // With 2 digits and comma/period separators this builds
                                // "#,##0.00;-#,##0.00;0.00". Zero digits falls back to the integer
                                // format.
                                strDecimalFormat = "#" + strGroupingSeparator + "##0" + strDecimals + ";-#" + strGroupingSeparator + "##0" + strDecimals + ";0" + strDecimals;
                                objRange.NumberFormat = this.f_OpenOffice_Get_FormatId(p_ooBook, strDecimalFormat);
                            }
                            else {
                                objRange.NumberFormat = intDecimalFormatId;
                            }
                            break;
                        case eTextBoxColumnType.Pourcent:
                            intDecimalDigits = objColumn0.DecimalDigits;
                            if ((intDecimalDigits > 0)) {
                                // With 1 digit and a period separator this gives "0.0%". The data
                                // loop divides values by 100 to suit this format.
                                strDecimalFormat = "0" + strDecimalSeparator + new string('0', intDecimalDigits) + "%";
                            }
                            else {
                                strDecimalFormat = "0%";
                            }
                            objRange.NumberFormat = this.f_OpenOffice_Get_FormatId(p_ooBook, strDecimalFormat);
                            break;
                        case eTextBoxColumnType.Date:
                            objRange.HoriJustify = 1;
                            if ((string.IsNullOrEmpty(objColumn0.ExportFormat) == false)) {
                                objRange.NumberFormat = this.f_OpenOffice_Get_FormatId(p_ooBook, objColumn0.ExportFormat);
                            }
                            else {
                                objRange.NumberFormat = intFormatId;
                            }
                            break;
                        case eTextBoxColumnType.MinTimeSpan:
                            // The bracketed hours keep counting past 24, so a duration of 30 hours
                            // shows as 30:00 instead of wrapping to 06:00.
                            strDecimalFormat = "[HH]:MM";
                            objRange.NumberFormat = this.f_OpenOffice_Get_FormatId(p_ooBook, strDecimalFormat);
                            break;
                    }
                }
            }
            // Données.
            _Phase_Tableur = "f_OpenOffice_Sheet/Rows";
            for (intRow = 0; (intRow <= (intRows - 1)); intRow = (intRow + 1)) {
                if (((intRow % 100) == 0)) {
                    // Progress is reported every 100 rows and runs from 10 to 89. For example, row
                    // 500 of 1000 gives 10 + floor(0.5 × 80) = 50.
                    intTop = ((int)(System.Math.Round((10 + System.Math.Floor(((((double)(intRow)) / ((double)(intRows))) * 80))))));
                    // "#1" and "#2" become the first and last row of the block. At row 1000 of
                    // 1050 the block is 1001 to 1050, because the end is capped at the row count.
                    strText = _ExportLinesStepMessage.Replace("#1", (intRow + 1).ToString());
                    strText = strText.Replace("#2", System.Math.Min((intRow + 100), intRows).ToString());
                    // A false answer from the step event stops the export at once, leaving the
                    // rows written so far on the sheet.
                    if ((this.f_Fire_StepEvent(intTop, strText) == false)) {
                        return false;
                    }
                }
                intColumnsCount = -1;
                for (intColumn = 0; (intColumn <= (_TableStyle.GridColumnStyles.Count - 1)); intColumn = (intColumn + 1)) {
                    objColumn0 = this.f_Get_Export_Column(intColumn);
                    if ((objColumn0 != null)) {
                        intColumnsCount = (intColumnsCount + 1);
                        _Phase_Tableur = "f_OpenOffice_Sheet/Row " + intRow.ToString() + " Column " + intColumn.ToString();
                        System.Data.DataRowCollection colRows = _DataTable.Rows;
                        // f_Get_Valeur takes the grid column index, while the cell below uses the
                        // packed sheet column index. The two differ whenever an earlier column is
                        // skipped.
                        objValue = this.f_Get_Valeur(colRows[intRow], intColumn);
                        // Data starts at zero-based sheet row 3, just under the headers at row 2.
                        objCell = ((dynamic)p_ooSheet).GetCellByPosition(intColumnsCount, (3 + intRow));
                        if (objValue is System.DBNull) {
                            objCell.String = "";
                            continue;
                        }
                        // A Date value is parsed from its text. If it can't be parsed, or it
                        // equals the column's MinDate, the cell is left blank.
                        if ((objColumn0.ColumnType == eTextBoxColumnType.Date)) {
                            if (System.DateTime.TryParse(objValue.ToString(), out datDate)) {
                                if (datDate == objColumn0.MinDate) {
                                    objCell.String = "";
                                    continue;
                                }
                                if ((string.IsNullOrEmpty(objColumn0.ExportFormat) == false)) {
                                    // With an ExportFormat the date is stored as a real date
                                    // value, shown through the format assigned to the column.
                                    // Without one it is written as text using the grid's display
                                    // Format.
                                    objCell.Value = datDate;
                                    continue;
                                }
                                objValue = datDate.ToString(objColumn0.Format);
                                objCell.String = objValue.ToString();
                                continue;
                            }
                            objCell.String = "";
                            continue;
                        }
                        if ((objColumn0.ColumnType == eTextBoxColumnType.MinTimeSpan)) {
                            // Minutes are turned into a fraction of a day, so 90 becomes 0.0625
                            // and shows as 01:30 under "[HH]:MM". Non-integer values leave the
                            // cell untouched.
                            if (int.TryParse(objValue.ToString(), out intMinutes)) {
                                objCell.value = (((double)(intMinutes)) / 1440);
                                continue;
                            }
                            continue;
                        }
                        if ((objColumn0.ColumnType == eTextBoxColumnType.Boolean)) {
                            objCell.Value = ((bool)(objValue));
                            continue;
                        }
                        if ((objColumn0.ColumnType == eTextBoxColumnType.Pourcent)) {
                            if (double.TryParse(objValue.ToString(), out double dblPourcent)) {
                                // Percent values are stored as hundredths of one, so 15 becomes
                                // 0.15 and shows as 15%; non-numeric values leave the cell empty.
                                objCell.Value = dblPourcent / 100;
                            }
                            continue;
                        }
                        // String columns are written as text, so values that look like numbers or
                        // dates are kept exactly as they appear.
                        if ((objColumn0.ColumnType == eTextBoxColumnType.String)) {
                            objCell.String = objValue.ToString();
                            continue;
                        }
                        // Integer, Decimal and any other column type pass the raw value, which
                        // takes the number format set on the column range.
                        objCell.Value = objValue;
                    }
                }
            }
            // Cellules de Bordure.
            _Phase_Tableur = "f_OpenOffice_Sheet/Borders";
            // Covers every data cell from the first data row to intBottom and from column 1 to the
            // last exported column.
            strRangeText = f_Excel_GetRangeText((3 + 1), 1, intBottom, intLeft);
            objRange = ((dynamic)p_ooSheet).getCellRangeByName(strRangeText);
            objRange.TableBorder = objTableBorder;
            // Autofit ?
            if ((_ExportAutoFitRows != 0)) {
                intColumnsCount = -1;
                for (intColumn = 0; (intColumn <= (_TableStyle.GridColumnStyles.Count - 1)); intColumn = (intColumn + 1)) {
                    objColumn0 = this.f_Get_Export_Column(intColumn);
                    if ((objColumn0 != null)) {
                        intColumnsCount = (intColumnsCount + 1);
                        _Phase_Tableur = "f_OpenOffice_Sheet/Autofit Column " + intColumn.ToString();
                        objColumn = objColumns.getByIndex(intColumnsCount);
                        objColumn.OptimalWidth = true;
                    }
                }
            }
            // Drops the method's references to the UNO objects before reporting success.
            objRange = null;
            objCell = null;
            objColumn = null;
            return true;
        }
    }
}
