/*
 * Writes the grid into a late-bound Excel worksheet in this order: an optional title, report date,
 * subtitle and free text lines at the top, then a header row, one sheet row per grid row and an
 * optional totals row, and last the borders, number formats and column widths. Export-visible
 * columns listed in RowTemplate.HeaderCell.Columns always take the first sheet columns. The
 * remaining export-visible columns follow in the order given by _DisplayIndexTable. One row
 * counter, v_RowDisplayVisibleIndexNew, is pushed down by the optional top blocks and then fixes
 * the header row; every data, total and formatting range is computed from it. Progress is reported
 * through f_Fire_StepEvent once per data row.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;//Nécessaire

namespace CalreVo.Controls
{
	public partial class VSDataGridView : DataGridView
	{
		/// <summary>
		/// p_ExcelSheet is used through Excel's Range, range and Cells members, so every coordinate
		/// passed to Cells or f_Excel_GetRangeText is a 1-based row, column pair.
		/// </summary>
		private void f_Excel_Sheet(dynamic p_ExcelSheet)
		{
			// Excel enumeration values held as plain ints because the sheet is late-bound. The
			// border loops count from xlEdgeLeft upward: 7 to 10 covers the left, top, bottom and
			// right edges, and going on to 11 adds the inside vertical lines.
			const int xlContinuous = 1;
			const int xlHairline = 1;
			const int xlThin = 2;
			const int xlMedium = -4138;
			const int xlCenter = -4108;
			const int xlLeft = -4131;
			const int xlRight = -4152;
			const int xlEdgeLeft = 7;
			const int xlEdgeRight = 10;
			const int xlInsideVertical = 11;
			const int xlInsideHorizontal = 12;

			dynamic v_oCellValue;
			dynamic v_oRange;
			object v_oCellRange;
			VSDataGridViewColumn v_oDisplayColumns;
			int v_ColumnDisplayVisibleIndexNew = 1;
			int v_ColumnDisplayVisibleIndexMax;
			int v_RepeatHeaderColumnsCount;
			String v_Range;
			// The separators come from the current culture, and the formats built from them are
			// assigned through NumberFormatlocal. With a ',' group separator the integer format is
			// "#,##0;-#,##0;0", which has positive, negative and zero sections.
			String v_CaractereDecimale = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			String v_CaractereMilliers = System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
			String v_FormatNumeric_0Digit = "#" + v_CaractereMilliers + "##0;-#" + v_CaractereMilliers + "##0;0";
			String v_FormatNumeric_1Digit;
			Color v_CouleurFondColonne;
			// The header row starts at 4, leaving rows 1 to 3 for the title, date and subtitle.
			// The title and the subtitle each push it down one more row.
			int v_RowDisplayVisibleIndexNew = 4;
			int v_RowDataVisibleIndex;
			int v_ColIndex;
			int v_iRow;
			VSDatagridViewHeaderGroup v_oDataGridViewHeaderGroup;
			int v_iColonneGroup_PrevIndex = -1;
			int v_iColonneGroup_Range_I1;
			int v_iColonneGroup_Range_I2;

			// Runs before any loop below indexes Columns through _DisplayIndexTable.
			GetDisplayIndexTable();

			// Only sizes the merged title and subtitle rows; after the header row is built it is
			// replaced by the number of columns actually written.
			v_ColumnDisplayVisibleIndexMax = GetVisibleColumnsCount();

			// Headers
			if (!_Title.Equals(""))
			{
				v_RowDisplayVisibleIndexNew += 1;
				p_ExcelSheet.Range(f_Excel_GetRangeText(1, 2, 1, v_ColumnDisplayVisibleIndexMax)).Merge();
				v_oCellValue = p_ExcelSheet.Cells(1, 2);
				v_oCellValue.Value = _Title;
				v_oCellValue.Font.Bold = true;
				v_oCellValue.HorizontalAlignment = xlCenter;
				v_oRange = p_ExcelSheet.range(f_Excel_GetRangeText(1, 2, 1, v_ColumnDisplayVisibleIndexMax));
				for (int v_LineStyle = xlEdgeLeft; v_LineStyle <= xlEdgeRight; v_LineStyle++)
				{
					v_oRange.borders(v_LineStyle).linestyle = xlContinuous;
					v_oRange.borders(v_LineStyle).weight = xlMedium;
				}
			}

			if (!String.IsNullOrWhiteSpace(_Date_Rapport))
			{
				// The date goes in row 2, column 1, and does not move the header row.
				v_oCellValue = p_ExcelSheet.Cells(2, 1);
				v_oCellValue.Value = _Date_Rapport;
				v_oCellValue.Font.Bold = true;
				v_oCellValue.HorizontalAlignment = xlCenter;
			}

			if (!_SubTitle.Equals(""))
			{
				p_ExcelSheet.Range(f_Excel_GetRangeText(3, 2, 3, v_ColumnDisplayVisibleIndexMax)).Merge();
				v_oCellValue = p_ExcelSheet.Cells(3, 2);
				v_oCellValue.Value = _SubTitle;
				v_oCellValue.Font.Bold = true;
				v_oCellValue.HorizontalAlignment = xlCenter;
				v_RowDisplayVisibleIndexNew = v_RowDisplayVisibleIndexNew + 1;
			}

			foreach (String v_sTitleLine in _lstTitleLine)
			{
				// Each text line is written one row above the counter, then the counter advances.
				// With a title and subtitle the counter is 6, so two lines land in rows 5 and 6
				// and the counter ends at 8.
				v_oCellValue = p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew - 1, 2);
				v_oCellValue.Value = v_sTitleLine;
				v_oCellValue.Font.Bold = false;
				v_RowDisplayVisibleIndexNew += 1;
			}

			// The extra row leaves room for the group labels, which are written on the row just
			// above the header. In the example above the header lands on row 9 and the group
			// labels on row 8.
			if (_lstTitleLine.Count > 0)
				   v_RowDisplayVisibleIndexNew = v_RowDisplayVisibleIndexNew + 1;

			// Cells
			v_RowDataVisibleIndex = RowCount + v_RowDisplayVisibleIndexNew;

			// Repeat-header columns take sheet columns 1..n and are labelled with Name, not
			// HeaderText. n is kept in v_RepeatHeaderColumnsCount so that every later pass places
			// the other columns after them.
			v_ColumnDisplayVisibleIndexNew = 0;
			foreach (VSDataGridViewColumn v_oDisplayColumns_loopVariable in RowTemplate.HeaderCell.Columns.Values)
			{
				v_oDisplayColumns = v_oDisplayColumns_loopVariable;
				// RepeatHeaderColumns
				if (v_oDisplayColumns.ExportVisible)
				{
					v_ColumnDisplayVisibleIndexNew = v_ColumnDisplayVisibleIndexNew + 1;
					p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew, v_ColumnDisplayVisibleIndexNew).value = v_oDisplayColumns.Name;
				}
			}

			v_RepeatHeaderColumnsCount = v_ColumnDisplayVisibleIndexNew;
			v_CouleurFondColonne = ColumnHeadersDefaultCellStyle.BackColor;

			for (v_ColIndex = 0; v_ColIndex <= Columns.Count - 1; v_ColIndex++)
			{
				// Columns already placed as repeat-header columns are skipped here.
				v_oDisplayColumns = Columns[_DisplayIndexTable[v_ColIndex]];
				if (v_oDisplayColumns.ExportVisible && !RowTemplate.HeaderCell.Columns.ContainsValue(v_oDisplayColumns))
				{
					v_ColumnDisplayVisibleIndexNew = v_ColumnDisplayVisibleIndexNew + 1;
					p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew, v_ColumnDisplayVisibleIndexNew).value = v_oDisplayColumns.HeaderText;
					if (v_oDisplayColumns.GetHeaderCell.Groupe != null)
					{
						v_oDataGridViewHeaderGroup = v_oDisplayColumns.GetHeaderCell.Groupe;
						// A label is written only when NumGroup differs from the previous grouped
						// column's, so each run of columns sharing a group number gets one label.
						// The span counts the group's columns whose Visible is true. For example,
						// 3 visible columns starting at sheet column 4 give I1 = 4 and I2 = 3 + 3
						// = 6, so columns 4 to 6 are merged.
						if (v_oDataGridViewHeaderGroup.NumGroup != v_iColonneGroup_PrevIndex)
						{
							v_iColonneGroup_PrevIndex = v_oDataGridViewHeaderGroup.NumGroup;
							v_iColonneGroup_Range_I1 = v_ColumnDisplayVisibleIndexNew;
							v_iColonneGroup_Range_I2 = v_iColonneGroup_Range_I1 - 1;

							for (short v_iclng = 0; v_iclng <= v_oDataGridViewHeaderGroup.ColumnsCount - 1; v_iclng++)
							{
								if (v_oDataGridViewHeaderGroup.getColumn(v_iclng).Visible)
									v_iColonneGroup_Range_I2 = v_iColonneGroup_Range_I2 + 1;
							}

							p_ExcelSheet.range(f_Excel_GetRangeText(v_RowDisplayVisibleIndexNew - 1, v_iColonneGroup_Range_I1, v_RowDisplayVisibleIndexNew - 1, v_iColonneGroup_Range_I2)).Merge();
							v_oCellValue = p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew - 1, v_iColonneGroup_Range_I1);
							v_oCellValue.Value = v_oDataGridViewHeaderGroup.Libelle;
							v_oCellValue.Font.Bold = false;

							v_oRange = p_ExcelSheet.range(f_Excel_GetRangeText(v_RowDisplayVisibleIndexNew - 1, v_iColonneGroup_Range_I1, v_RowDisplayVisibleIndexNew - 1, v_iColonneGroup_Range_I2));
							for (int v_LineStyle = xlEdgeLeft, loopTo3 = xlEdgeRight; v_LineStyle <= loopTo3; v_LineStyle++)
							{
								v_oRange.borders(v_LineStyle).linestyle = xlContinuous;
								v_oRange.borders(v_LineStyle).weight = xlMedium;
							}

							// FromArgb with R, G and B drops the alpha of the grid's header
							// colour.
							v_oRange.interior.color = Color.FromArgb(v_CouleurFondColonne.R, v_CouleurFondColonne.G, v_CouleurFondColonne.B);
						}
					}
				}
			}

			// From here on, the column count is the number of columns written to the header row,
			// not the count used for the title.
			v_ColumnDisplayVisibleIndexMax = v_ColumnDisplayVisibleIndexNew;

			v_Range = f_Excel_GetRangeText(v_RowDisplayVisibleIndexNew, 1, v_RowDisplayVisibleIndexNew, v_ColumnDisplayVisibleIndexMax);
			v_oRange = p_ExcelSheet.range(v_Range);
			v_CouleurFondColonne = ColumnHeadersDefaultCellStyle.BackColor;
			v_oRange.interior.color = Color.FromArgb(v_CouleurFondColonne.R, v_CouleurFondColonne.G, v_CouleurFondColonne.B);
			// The header cells get text format. The border loop up to xlInsideVertical adds the
			// outer edges and the lines between header cells.
			v_oRange.NumberFormat = "@";

			for (int v_LineStyle = xlEdgeLeft, loopTo5 = xlInsideVertical; v_LineStyle <= loopTo5; v_LineStyle++)
			{
				v_oRange.borders(v_LineStyle).linestyle = xlContinuous;
				v_oRange.borders(v_LineStyle).weight = xlMedium;
			}

			// RepeatHeaderRows
			int v_i1 = RowCount - 1;
			// Grid row v_iRow goes to sheet row header row + v_iRow + 1.
			for (v_iRow = 0; v_iRow <= v_i1; v_iRow++)
			{
				v_ColumnDisplayVisibleIndexNew = 0;
				foreach (VSDataGridViewColumn v_oDisplayColumns_loopVariable in RowTemplate.HeaderCell.Columns.Values)
				{
					v_oDisplayColumns = v_oDisplayColumns_loopVariable;
					if (!v_oDisplayColumns.ExportVisible)
						continue;
					v_ColumnDisplayVisibleIndexNew += 1;
					v_oCellRange = Rows[v_iRow].Cells[v_oDisplayColumns.Index].Value;
					// Each cell is set to text, given the raw value, and then overwritten, so what
					// it finally holds is the result of f_getFormated_Value.
					p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew + v_iRow + 1, v_ColumnDisplayVisibleIndexNew).NumberFormat = "@";
					p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew + v_iRow + 1, v_ColumnDisplayVisibleIndexNew).value = v_oCellRange;
					p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew + v_iRow + 1, v_ColumnDisplayVisibleIndexNew).value = f_getFormated_Value(v_oCellRange, v_oDisplayColumns);
				}

				// Lignes
				v_ColumnDisplayVisibleIndexNew = v_RepeatHeaderColumnsCount;
				for (int v_Col = 0, loopTo6 = Columns.Count - 1; v_Col <= loopTo6; v_Col++)
				{
					v_oDisplayColumns = Columns[_DisplayIndexTable[v_Col]];
					if (v_oDisplayColumns.ExportVisible && !RowTemplate.HeaderCell.Columns.ContainsValue(v_oDisplayColumns))
					{
						v_ColumnDisplayVisibleIndexNew = v_ColumnDisplayVisibleIndexNew + 1;
						v_oCellRange = Rows[v_iRow].Cells[_DisplayIndexTable[v_Col]].Value;
						object v_oFormatedValue = f_getFormated_Value(v_oCellRange, v_oDisplayColumns);
						// When a formatted value is numeric and zero and
						// _blnExportZeroValueVisible is false, the cell is left empty instead of
						// showing 0.
						if (f_IsTypeNumeric(v_oFormatedValue))
						{
							if (_blnExportZeroValueVisible || (!_blnExportZeroValueVisible && Convert.ToDouble(v_oFormatedValue) != 0d))
								p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew + v_iRow + 1, v_ColumnDisplayVisibleIndexNew).value = v_oFormatedValue;
						}
						else
							p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew + v_iRow + 1, v_ColumnDisplayVisibleIndexNew).value = v_oFormatedValue;
					}
				}

				// The percentage uses the zero-based row index, so RowCount 4 reports 0, 25, 50
				// and 75. With no rows, neither the loop nor its division runs.
				f_Fire_StepEvent((int)Math.Round(v_iRow / (double)RowCount * 100d), "");
			}

			// Footers
			if (_ExportSumValues && _DataGridViewSumBar is object)
			{
				// After the data loop v_iRow equals RowCount, so the totals go on row header +
				// RowCount + 1, the row just below the last data row (v_RowDataVisibleIndex + 1).
				v_ColumnDisplayVisibleIndexNew = 0;

				v_ColumnDisplayVisibleIndexNew = v_RepeatHeaderColumnsCount;
				for (int v_Col = 0, loopTo7 = Columns.Count - 1; v_Col <= loopTo7; v_Col++)
				{
					v_oCellRange = null;
					v_oDisplayColumns = Columns[_DisplayIndexTable[v_Col]];
					// This column counter starts after the repeat-header columns and skips them,
					// so the totals follow the same layout as the data rows.
					if (v_oDisplayColumns.ExportVisible && !RowTemplate.HeaderCell.Columns.ContainsValue(v_oDisplayColumns))
					{
						v_ColumnDisplayVisibleIndexNew = v_ColumnDisplayVisibleIndexNew + 1;
						if (v_oDisplayColumns.SumVisible && !RowTemplate.HeaderCell.Columns.ContainsValue(v_oDisplayColumns))
						{
							// A column whose MaxValue is not double.MaxValue shows "total / max"
							// as a string, so 12 and 20 give "12 / 20". Otherwise the raw total is
							// kept.
							if (v_oDisplayColumns.MaxValue != double.MaxValue)
								v_oCellRange = _DataGridViewSumBar.Value(v_oDisplayColumns.Index)?.ToString() + " / " + v_oDisplayColumns.MaxValue;
							else
								v_oCellRange = _DataGridViewSumBar.Value(v_oDisplayColumns.Index);
							// The cell is set to text, and the last assignment, from
							// f_getFormated_Value, decides its content; the cell is then
							// right-aligned.
							p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew + v_iRow + 1, v_ColumnDisplayVisibleIndexNew).NumberFormat = "@";
							p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew + v_iRow + 1, v_ColumnDisplayVisibleIndexNew).value = v_oCellRange;
							p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew + v_iRow + 1, v_ColumnDisplayVisibleIndexNew).value = v_oCellRange;
							p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew + v_iRow + 1, v_ColumnDisplayVisibleIndexNew).value = f_getFormated_Value(v_oCellRange, v_oDisplayColumns);
							p_ExcelSheet.Cells(v_RowDisplayVisibleIndexNew + v_iRow + 1, v_ColumnDisplayVisibleIndexNew).HorizontalAlignment = xlRight;
						}
					}
				}

				// Sum
				v_Range = f_Excel_GetRangeText(v_RowDataVisibleIndex + 1, 1, v_RowDataVisibleIndex + 1, v_ColumnDisplayVisibleIndexMax);
				// The totals row gets the header background and the same outer and inside-vertical
				// borders as the header row.
				v_oRange = p_ExcelSheet.range(v_Range);
				v_CouleurFondColonne = ColumnHeadersDefaultCellStyle.BackColor;
				v_oRange.interior.color = Color.FromArgb(v_CouleurFondColonne.R, v_CouleurFondColonne.G, v_CouleurFondColonne.B);

				for (int v_LineStyle = xlEdgeLeft, loopTo8 = xlInsideVertical; v_LineStyle <= loopTo8; v_LineStyle++)
				{
					v_oRange.borders(v_LineStyle).linestyle = xlContinuous;
					v_oRange.borders(v_LineStyle).weight = xlMedium;
				}
			}

			// The data block runs from the first data row to the last and gets medium outer edges;
			// the totals row lies outside it.
			v_Range = f_Excel_GetRangeText(v_RowDisplayVisibleIndexNew + 1, 1, v_RowDataVisibleIndex, v_ColumnDisplayVisibleIndexMax);
			v_oRange = p_ExcelSheet.range(v_Range);
			for (int v_LineStyle = xlEdgeLeft; v_LineStyle <= xlEdgeRight; v_LineStyle++)
			{
				v_oRange.borders(v_LineStyle).linestyle = xlContinuous;
				v_oRange.borders(v_LineStyle).weight = xlMedium;
			}

			// Inside lines
			if (BorderStyle != (BorderStyle)4)
			{
				// The data block gets thin inside vertical lines and hairline horizontal ones.
				// Both are skipped when BorderStyle equals the value cast from 4.
				v_oRange.borders(xlInsideVertical).linestyle = xlContinuous;
				v_oRange.borders(xlInsideVertical).weight = xlThin;
				v_oRange.borders(xlInsideHorizontal).linestyle = xlContinuous;
				v_oRange.borders(xlInsideHorizontal).weight = xlHairline;
			}

			// Taille
			v_ColumnDisplayVisibleIndexNew = v_RepeatHeaderColumnsCount;
			for (int v_Col = 0, loopTo12 = Columns.Count - 1; v_Col <= loopTo12; v_Col++)
			{
				// Rebuilds the same column mapping as the data pass. A repeat-header column's
				// sheet column is its 1-based position among the export-visible repeat-header
				// columns; the other columns count on from v_RepeatHeaderColumnsCount.
				v_oDisplayColumns = Columns[_DisplayIndexTable[v_Col]];
				if (v_oDisplayColumns.ExportVisible)
				{
					int v_iSheetColumn;
					if (RowTemplate.HeaderCell.Columns.ContainsValue(v_oDisplayColumns))
						v_iSheetColumn = RowTemplate.HeaderCell.Columns.Values.Cast<VSDataGridViewColumn>().Where(c => c.ExportVisible).ToList().IndexOf(v_oDisplayColumns) + 1;
					else
					{
						v_ColumnDisplayVisibleIndexNew = v_ColumnDisplayVisibleIndexNew + 1;
						v_iSheetColumn = v_ColumnDisplayVisibleIndexNew;
					}
					if (v_oDisplayColumns is object)
					{
						VSDataGridViewColumn v_oInfoColumns = v_oDisplayColumns;
						// The range covers only the data rows, so the header and totals rows keep
						// the formats already set on them.
						v_Range = f_Excel_GetRangeText(v_RowDisplayVisibleIndexNew + 1, v_iSheetColumn, v_RowDataVisibleIndex, v_iSheetColumn);
						v_oRange = p_ExcelSheet.range(v_Range);
						switch (v_oInfoColumns.ColumnType)
						{
							case eTextBoxColumnType.Integer:
								{
									v_oRange.NumberFormatlocal = v_FormatNumeric_0Digit;
									break;
								}
							case eTextBoxColumnType.Decimal:
								{
									if (v_oInfoColumns.DecimalDigits > 0)
									{
										// With '.' as decimal separator, ',' as group separator
										// and DecimalDigits 2, the suffix is ".00" and the format
										// is "#,##0.00;-#,##0.00;0.00".
										v_FormatNumeric_1Digit = v_CaractereDecimale + new String('0', v_oInfoColumns.DecimalDigits);
										var v_FormatDecimal = "#" + v_CaractereMilliers + "##0" + v_FormatNumeric_1Digit + ";-#" + v_CaractereMilliers + "##0" + v_FormatNumeric_1Digit + ";0" + v_FormatNumeric_1Digit;
										v_oRange.NumberFormatlocal = v_FormatDecimal;
									}

									else
										v_oRange.NumberFormatlocal = v_FormatNumeric_0Digit;
									break;
								}
							case eTextBoxColumnType.Date:
								{
									// Date columns only get left alignment; their number format is
									// not changed.
									v_oRange.HorizontalAlignment = xlLeft;
									break;
								}
						}
					}
					// Row 1 is only a way to reach the whole sheet column, so AutoFit sizes the
					// entire column.
					p_ExcelSheet.Cells(1, v_iSheetColumn).EntireColumn.AutoFit();
				}
			}
		}
	}
}
