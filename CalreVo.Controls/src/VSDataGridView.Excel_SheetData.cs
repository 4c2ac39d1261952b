/*
 * Writes the grid into a worksheet reached through late-bound dynamic calls: optional title,
 * report date, subtitle and extra title lines at the top, then a header row, one sheet row per
 * grid row, and finally per-column number formats and widths. Columns are walked in display order
 * through _DisplayIndexTable, which GetDisplayIndexTable must fill before any loop reads it. Only
 * columns with ExportVisible set get a sheet column, numbered from 1 without gaps. intY carries
 * the header row down through the title steps, and every later row position is computed from it.
 */
using System;
using System.Windows.Forms;
using ClosedXML.Excel;



namespace CalreVo.Controls
{
    /// <summary>
    /// Export d'un datagridView vers Excel.
    /// </summary>
    public partial class VSDataGridView : DataGridView
    {
		//--------------------------------------------------------
		// la feuille de résultat Excel
		//--------------------------------------------------------
		private void f_Excel_SheetData(dynamic p_ExcelSheet)
		{	int		intColCount, intY, intZ, intX, intI, intVisibleColCount;
            dynamic	objC1;
            VSDataGridViewColumn objColumn, objCBord;
            string  strXlsDecimal, strLblInt, strRange;
			string	strSep = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			string	strGrp = System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
			string	strFmtInt = "#" + strGrp + "##0;-#" + strGrp + "##0;0";
			object	objValue;
            const int xlContinuous = 1;
            const int xlMedium = -4138;
            const int xlHAlignCenter = -4108;
            const int xlHAlignLeft = -4131;

            // Titre
            // -----
			// Composition horizontale du tableau Excel
			//-----------------------------------------
			GetDisplayIndexTable();
			intVisibleColCount = GetVisibleColumnsCount();

            // Gestion des titres

            intY = 1;
            // intY starts at 1, the header row when nothing is shown above it; a title pushes it
            // to 2.
            if (!this._Title.Equals(""))
            {
                intY++;
                p_ExcelSheet.Range(f_Excel_GetRangeText(1, 2, 1, intVisibleColCount)).Merge();
                p_ExcelSheet.Cells(1, 1).Value = this._Title;
                p_ExcelSheet.Cells(1, 1).Font.Bold = true;
                p_ExcelSheet.Cells(1, 1).HorizontalAlignment = xlHAlignCenter;

                // Border indices 7 to 10 each get a continuous medium line on the merged title
                // range.
                objC1 = p_ExcelSheet.range(f_Excel_GetRangeText(1, 2, 1, intVisibleColCount));
                for (int i = 7; i <= 10; i++)
                {
                    objC1.borders(i).linestyle = xlContinuous;
                    objC1.borders(i).weight = xlMedium;
                }
            }

            if (!string.IsNullOrWhiteSpace(this._Date_Rapport))
            {
                p_ExcelSheet.Cells(2, 1).Value = this._Date_Rapport;
                p_ExcelSheet.Cells(2, 1).Font.Bold = true;
                p_ExcelSheet.Cells(2, 1).HorizontalAlignment = xlHAlignCenter;
                // Max keeps the header below the date on row 2, whether or not a title already
                // moved intY.
                intY = Math.Max(intY, 3);
            }

            // Gestion des sous-titres 
            // -----------------------
            if (!this._SubTitle.Equals(""))
            {
                p_ExcelSheet.Range(f_Excel_GetRangeText(3, 2, 3, intVisibleColCount)).Merge();
                p_ExcelSheet.Cells(3, 2).Value = this._SubTitle;
                p_ExcelSheet.Cells(3, 2).Font.Bold = true;
                p_ExcelSheet.Cells(3, 2).HorizontalAlignment = xlHAlignCenter;
                // The header row moves below the subtitle on row 3.
                intY = Math.Max(intY + 1, 4);
            }
            // Each extra line goes in column 2 at intY, which then moves past it; with title, date
            // and subtitle set intY is 4, so two lines fill rows 4 and 5 and, after the blank row,
            // the header lands on row 7.
            foreach (string strLine in _lstTitleLine)
            {
                p_ExcelSheet.Cells(intY, 2).Value = strLine;
                p_ExcelSheet.Cells(intY, 2).Font.Bold = false ;
                intY++;
            }
            if (_lstTitleLine.Count > 0)
            {
                intY++; // Laisser une ligne libre entre le titre et l'entête
            }

            // intZ is the last data row: with the header on row 4 and 10 grid rows, data runs from
            // row 5 to row 14.
            intZ = this.RowCount + intY;

			intX = 0;
			for (int t = 0; t <= Columns.Count - 1; t++)
			{
				objColumn = Columns[_DisplayIndexTable[t]];
				if (objColumn.ExportVisible)
				{
					intX += 1;
					p_ExcelSheet.Cells(intY, intX).value = objColumn.HeaderText;
                }
			}
			intColCount = intX;

            // Nommer la ligne d'entete
            //-------------------------
            strRange = f_Excel_GetRangeText(intY, 1, intY, intColCount);
            objC1 = p_ExcelSheet.range(strRange);
            // Naming the header range "fields" lets the header row be addressed by name in the
            // sheet.
            objC1.name = "fields";

            // Données
            // -------
			for (intI = 0; intI <= RowCount - 1; intI++)
			{	intX = 0;
				for (int t = 0; t <= Columns.Count - 1; t++)
				{
					objColumn = Columns[_DisplayIndexTable[t]];
					if (objColumn.ExportVisible)
					{	
                        // Cells are read by grid column index while intX counts only exported
                        // columns, so skipped columns leave no gap; grid row intI lands on sheet
                        // row intY + intI + 1, directly under the header.
                        objValue = Rows[intI].Cells[_DisplayIndexTable[t]].Value;

						objCBord = objColumn;
						if (objCBord != null)
						{
							if (objCBord.ColumnType == eTextBoxColumnType.Date)
							{
                                // Only DateTime cells are compared; other values are written as
                                // they are. MinDate is written as an empty
                                // cell.
                                if (objValue is System.DateTime && (System.DateTime)objValue == objCBord.MinDate)
                                {
                                    objValue = "";
                                }
							}
							intX += 1;
							p_ExcelSheet.Cells(intY + intI + 1, intX).value = objValue;
						}
					}
				}
			}

			//------------------------
			// Formatage des donnees 
			//------------------------ 
			intX = 0;
            for (int t = 0; t <= Columns.Count - 1; t++)
            {
                objColumn = Columns[_DisplayIndexTable[t]];
                if (objColumn.ExportVisible)
				{	
                    intX += 1;
					objCBord = objColumn;
					if (objCBord != null)
					{	
                        // Each format covers one sheet column from the first data row down to
                        // intZ, leaving the header cell untouched.
                        strRange = f_Excel_GetRangeText(intY + 1, intX, intZ, intX);
                        objC1 = p_ExcelSheet.range(strRange);
                        switch (objCBord.ColumnType)
                        {
                            case eTextBoxColumnType.Integer:
                                // The integer format groups thousands with no decimals and has
                                // separate sections for negatives and zero.
                                objC1.NumberFormatLocal = strFmtInt;
                                break;

                            case eTextBoxColumnType.Decimal:
                                if (objCBord.DecimalDigits > 0)
                                {
                                    // With a comma decimal separator, a space group separator and
                                    // two digits, this yields ",00" and "# ##0,00;-# ##0,00;0,00";
                                    // NumberFormatLocal takes these culture separators as written.
                                    strXlsDecimal = strSep + new string('0', objCBord.DecimalDigits);
                                    strLblInt = "#" + strGrp + "##0" + strXlsDecimal + ";-#" + strGrp + "##0" + strXlsDecimal + ";0" + strXlsDecimal;
                                    objC1.NumberFormatLocal = strLblInt;
                                }
                                else
                                {
                                    objC1.NumberFormatLocal = strFmtInt;
                                }
                                break;

							case eTextBoxColumnType.Date:
                                objC1.HorizontalAlignment = xlHAlignLeft;
                                break;

                        }
					}
					// AutoFit runs after values and formats are set, so widths follow the
					// formatted text.
					p_ExcelSheet.Cells(1, intX).EntireColumn.AutoFit();
				}
			}
		}

    }


}
