/*
 * Writes the grid's exportable columns and rows either to a ClosedXML workbook saved to a file or
 * to a CSV writer, with helpers for number formats, colours and column counts. The OpenXML path
 * runs ExportOpenXML, f_OpenXml_Export, then f_OpenXml_Sheet; the CSV path runs ExportCSV,
 * f_Export_CSV_Start, then f_Export_CSV. Both report progress through f_Fire_StepEvent at 5, at
 * every 100th row between 10 and 90, and at 95, and a false reply stops the export. Every column
 * loop filters through f_Get_Export_Column, so sheet columns are numbered alike across headers,
 * formats, values and sums. _Phase_Tableur holds the current step so the OpenXML error box can
 * name it.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CalreVo.Controls
{
	public partial class VSDataGridView : DataGridView
	{
		/// <summary>
		/// Cached id from the last f_OpenOffice_Get_FormatId call; -1 means the format was neither
		/// found nor created.
		/// </summary>
		private int _f_OpenOffice_Get_FormatId_w_FormatId = -1;
		/// <summary>
		/// Format string that the cached id belongs to; a repeated request for the same string
		/// returns the cached id without asking the document again.
		/// </summary>
		private string _f_OpenOffice_Get_FormatId_w_Format = "";

		/// <summary>
		/// Looks the format up in the document's number-format collection for its CharLocale, and
		/// adds it when queryKey answers -1; if adding throws, -1 is cached and returned. Only the
		/// last string is remembered, so a call with a different string replaces the cache.
		/// </summary>
		private int f_OpenOffice_Get_FormatId(dynamic p_oDoc,string p_NumberFormat)
		{
			if ((p_NumberFormat??"")== (_f_OpenOffice_Get_FormatId_w_Format??"")) {
				return _f_OpenOffice_Get_FormatId_w_FormatId;
			}

			_f_OpenOffice_Get_FormatId_w_Format = p_NumberFormat;
			_f_OpenOffice_Get_FormatId_w_FormatId = (int)(p_oDoc.getNumberFormats.queryKey(p_NumberFormat, p_oDoc.CharLocale, false));

			if (_f_OpenOffice_Get_FormatId_w_FormatId == -1) {
				try {
					_f_OpenOffice_Get_FormatId_w_FormatId = (int)(p_oDoc.getNumberFormats.addNew(p_NumberFormat, p_oDoc.CharLocale));
				} catch (Exception) {
					_f_OpenOffice_Get_FormatId_w_FormatId = -1;
				}
			}

			return _f_OpenOffice_Get_FormatId_w_FormatId;
		}





		/// <summary>
		/// Packs red, green and blue into one 0xRRGGBB integer, ignoring alpha, by building a hex
		/// string of two digits per channel and parsing it in base 16. Example: R=255, G=128, B=0
		/// gives "0xff8000", which is 16744448.
		/// </summary>
		public static int f_OpenOffice_Color_to_Integer( Color Color)
		{
			return Convert.ToInt32( "0x" + (Color.R != 0 ? Color.R.ToString("x") : "00").PadLeft(2, '0') + (Color.G != 0 ? Color.G.ToString("x") : "00").PadLeft(2, '0') + (Color.B != 0 ? Color.B.ToString("x") : "00").PadLeft(2, '0') , 16);
		}


		/// <summary>
		/// Returns true when the file is saved and also when the export is cancelled or has no
		/// columns to write; false only after an error box.
		/// </summary>
		public bool ExportOpenXML( string p_Path)
		{
			return f_OpenXml_Export(0, p_Path);
		}



		/// <summary>
		/// Builds a new workbook with one sheet named Export, fills it only when p_TypeExport is 0,
		/// deletes any existing file at p_Fichier and saves there. Any other p_TypeExport saves the
		/// sheet empty.
		/// </summary>
		private bool f_OpenXml_Export( byte p_TypeExport,  string p_Fichier)
		{
			ClosedXML.Excel.XLWorkbook oWorkbook;
			ClosedXML.Excel.IXLWorksheet oWorkbookSheet;
			string cTitre = "VSDATAGRID - Export Open XML";
			// Variable retour de la fonction
			bool funcRet = false;
			// Pas encore terminé
			bool DejaTermine = false;

			// _Phase_Tableur is set before each step so the catch block below can report which
			// step failed.
			_Phase_Tableur = "Init";

			// The 5% step event lets the listener cancel before any work; that returns true
			// without writing a file.
			if (!(f_Fire_StepEvent(5, _ExportStartStepMessage))) {
				DejaTermine = true;
				return true;
			}

			Cursor.Current = Cursors.WaitCursor;
			_Phase_Tableur = "Create Workbook";

			oWorkbook = new ClosedXML.Excel.XLWorkbook();

			try {
				_Phase_Tableur = "Add Sheet";
				oWorkbookSheet = oWorkbook.Worksheets.Add("Export");
				if (p_TypeExport == 0) {
					// f_OpenXml_Sheet returns false for zero exportable columns or a cancel during
					// rows; either way nothing is saved, yet true is returned.
					if (!(f_OpenXml_Sheet(oWorkbookSheet))) {
						DejaTermine = true;
						return true;
					}
				}

				_Phase_Tableur = "Save File";

				if (!(f_Fire_StepEvent(95, _ExportWriteStepMessage))) {
					DejaTermine = true;
					return true;
				}

				// The old file is removed before SaveAs, so if saving then fails the previous file
				// is already gone.
				if (File.Exists(p_Fichier)) {
					File.Delete(p_Fichier);
				}

				oWorkbook.SaveAs(p_Fichier);
				funcRet = true;

			} catch (Exception ex) {
				// Exceptions from adding the sheet onwards end here, showing the phase name, and
				// the method returns false.
				MessageBox.Show("Internal Error : Export OpenXML" + Environment.NewLine + "-->" + _Phase_Tableur + Environment.NewLine + ex.Message, cTitre, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} finally {
				// The wait cursor is restored on success, cancel and error alike.
				Cursor.Current = Cursors.Default;
			}
			return funcRet;
		}

		/// <summary>
		/// Lays the sheet out top to bottom: optional title, date and subtitle, extra title lines,
		/// optional group row, header row, data, optional sum row, then autofit. RowPosition tracks
		/// the header row: it starts at 3 and each block adds to it, so a title (2), a date and a
		/// subtitle bring it to 7, with headers in row 7 and data from row 8.
		/// </summary>
		private bool f_OpenXml_Sheet(ClosedXML.Excel.IXLWorksheet p_WorkSheet)
		{
			int TotalLignes;
			int RowIndex;
			int ColumnIndex;
			int MaxColumns = 1;
			int MaxRows;
			int RowPosition = 3;
			ClosedXML.Excel.IXLRange oRange;
			ClosedXML.Excel.IXLRange oCellRange;
			ClosedXML.Excel.IXLCell oCell;

			int Derniere_Ligne;
			int Derniere_Colonne;

			string cProgressionCouche = "";
			int lngProgression = 0;
			int pProgMin = 10;

			_Phase_Tableur = "f_openxml_Sheet/Init";
			// Nombre total de ligne de données
			TotalLignes = f_Get_RowCount();
			Derniere_Colonne = this.GetVisibleColumnsCount();

			// Half the exported column count, rounded up, picks a row-1 cell to style bold and
			// centred: 5 columns gives column 3. Zero columns gives 0 and the sheet is abandoned.
			MaxColumns = (int)Math.Round(Math.Ceiling(f_Get_Export_ColumnCount() / 2.0));
			if (MaxColumns <= 0) {
				return false;
			}

			oCell = p_WorkSheet.Cell(1, MaxColumns);
			oCell.Style.Font.SetBold ();
			oCell.Style.Alignment.SetWrapText ((false));
			oCell.Style.Alignment.SetHorizontal (ClosedXML.Excel.XLAlignmentHorizontalValues.Center);

			_Phase_Tableur = "f_openxml_Sheet/Headers";
			// Titre du classeur
			if (!(_Title.Equals(""))) {
				RowPosition += 1;

				p_WorkSheet.Range(f_Excel_GetRangeText(1, 1, 1, Derniere_Colonne)).Merge ();

				oCell = p_WorkSheet.Cell(1, 1);
				oCell.Value = _Title;
				oCell.Style.Font.Bold = true;
				oCell.Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Center;

				oCellRange = p_WorkSheet.Range(f_Excel_GetRangeText(1, 1, 1, Derniere_Colonne));
				oCellRange.Style.Border.SetTopBorder (ClosedXML.Excel.XLBorderStyleValues.Medium);
				oCellRange.Style.Border.SetBottomBorder (ClosedXML.Excel.XLBorderStyleValues.Medium);
				oCellRange.Style.Border.SetLeftBorder (ClosedXML.Excel.XLBorderStyleValues.Medium);
				oCellRange.Style.Border.SetRightBorder (ClosedXML.Excel.XLBorderStyleValues.Medium);

				RowPosition += 1;
			}

			// Date du rapport
			if (!(string.IsNullOrWhiteSpace(_Date_Rapport))) {
				oCell = p_WorkSheet.Cell(2, 1);
				oCell.Value = _Date_Rapport;
				oCell.Style.Font.Bold = true;
				oCell.Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Left;
				RowPosition += 1;
			}

			//Sous-Titre du classeur
			if (!(_SubTitle.Equals(""))) {
				p_WorkSheet.Range(f_Excel_GetRangeText(3, 1, 3, Derniere_Colonne)).Merge ();

				oCell = p_WorkSheet.Cell(3, 1);
				oCell.Value = _SubTitle;
				oCell.Style.Font.Bold = true;
				oCell.Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Center;
				RowPosition += 1;
			}

			// Titre de la liste de valeur
			foreach (string oTitleLine in _lstTitleLine) {
				// Each extra title line goes in column 2 of the row above RowPosition, which then
				// moves down, so lines stack one per row and push the headers lower.
				oCell = p_WorkSheet.Cell(RowPosition - 1, 2);
				oCell.Value = oTitleLine;
				oCell.Style.Font.Bold = false;
				RowPosition += 1;
			}

			MaxColumns = 0;

			//==============================================
			//  HEADERS GROUP
			//==============================================
			ColumnIndex = 0;
			if (GroupExiste()) {
				int NbTotalColumns;
				// Group labels are shifted right by this count, matching the blank cells the CSV
				// export writes before its group labels.
				NbTotalColumns = this.RowTemplate.HeaderCell.Columns.Count;

				foreach (VSDatagridViewHeaderGroup oHeaderGroup in this.Groupes.Values) {
					for (int HeaderGroupColumnIndex = 0; HeaderGroupColumnIndex <= oHeaderGroup.ColumnsCount - 1; HeaderGroupColumnIndex++) {
						VsDataGridViewColumnHeaderCell HeaderGroupCell = oHeaderGroup.getColumn((short)HeaderGroupColumnIndex);
						if (HeaderGroupCell.OwningColumn.ExportVisible && HeaderGroupCell.OwningColumn.Visible) {
							MaxColumns += 1;
							// Each exported, visible member column gets the group's label, so a
							// group over three such columns repeats it in three adjacent cells.
							p_WorkSheet.Cell(RowPosition, ColumnIndex+MaxColumns+ NbTotalColumns).Value = oHeaderGroup.Libelle;
						}
					}
				}
				// The group row takes the old RowPosition, so column headers move one row down.
				RowPosition += 1;
			}

			//==============================================
			//  HEADERS COLONNES
			//==============================================
			MaxColumns = 0;
			for (ColumnIndex = 0; ColumnIndex <= this.Columns.Count - 1; ColumnIndex++) {
				VSDataGridViewColumn oColumn = f_Get_Export_Column(ColumnIndex);
				if (oColumn is not null) {
					MaxColumns += 1;
					p_WorkSheet.Cell(RowPosition, MaxColumns).Value = this.Columns[ColumnIndex].HeaderText;
				}
			}

			// Valeur de la dernière ligne de données
			Derniere_Ligne = TotalLignes + RowPosition;


			_Phase_Tableur = "f_openxml_Sheet/Style";

			// MaxRows keeps the exported column count, the right edge of every later header,
			// border and sum range.
			MaxRows = MaxColumns;


			// formatage: Couleur du Header
			if (GroupExiste()) {
				// With groups, the fill and borders cover both the group row and the header row.
				oRange = p_WorkSheet.Range(f_Excel_GetRangeText(RowPosition - 1, 1, RowPosition, MaxRows));
			} else {
				oRange = p_WorkSheet.Range(f_Excel_GetRangeText(RowPosition, 1, RowPosition, MaxRows));
			}
			oRange.Style.Fill.SetBackgroundColor (ClosedXML.Excel.XLColor.FromColor( ColumnHeadersDefaultCellStyle.BackColor));
			oRange.Style.NumberFormat.SetFormat ("@");
			oRange.Style.Border.SetOutsideBorder (ClosedXML.Excel.XLBorderStyleValues.Medium);
			oRange.Style.Border.SetInsideBorder (ClosedXML.Excel.XLBorderStyleValues.Medium);

			//==============================================
			//  NUMBER FORMAT
			//==============================================
			// Mise en forme des cellules
			MaxColumns = 0;
			for (ColumnIndex = 0; ColumnIndex <= this.Columns.Count - 1; ColumnIndex++) {
				VSDataGridViewColumn oColumn = f_Get_Export_Column(ColumnIndex);
				if (oColumn is not null) {
					MaxColumns += 1;
					// Each column's number format is applied to all its data rows before any value
					// is written.
					oRange = p_WorkSheet.Range(f_Excel_GetRangeText(RowPosition + 1, MaxColumns, Derniere_Ligne, MaxColumns));
					oRange.Style.NumberFormat.SetFormat (f_Export_Get_OpenXml_Format(ColumnIndex, oColumn));
				}
			}

			//==============================================
			// ECRITURE DES LIGNES
			//==============================================
			_Phase_Tableur = "f_openxml_Sheet/Rows";
			for (RowIndex = 0; RowIndex <= TotalLignes - 1; RowIndex++) {
				if ((RowIndex % 100) == 0) {
					// Progress runs from 10 to 90 and is refreshed every 100 rows: at row index
					// 500 of 1000 it is 10 + floor(0.5 × 80) = 50, and the message replaces #1 and
					// #2 with 501 and 600.
					lngProgression = (int)Math.Round(pProgMin + Math.Floor((double)RowIndex / TotalLignes * (90 - pProgMin)));
					cProgressionCouche = _ExportLinesStepMessage.Replace("#1", (RowIndex + 1).ToString());
					cProgressionCouche = cProgressionCouche.Replace("#2", (Math.Min(RowIndex + 100, TotalLignes)).ToString());
					if (!(f_Fire_StepEvent(lngProgression, cProgressionCouche))) {
						// A cancel leaves the sheet half filled; the caller then returns without
						// saving.
						return false;
					}
				}
				MaxColumns = 0;
				// Ligne
				for (ColumnIndex = 0; ColumnIndex <= this.Columns.Count - 1; ColumnIndex++) {
					VSDataGridViewColumn oColumn = f_Get_Export_Column(ColumnIndex);
					if (oColumn is not null) {
						object Valeur;
						MaxColumns += 1;
						// IntTimeSpan minutes become TimeSpan values here, so the "[hh]:mm" column
						// format shows them as durations.
						Valeur = f_getOpenXMlValue(this.Rows[RowIndex].Cells[ColumnIndex].Value,oColumn);
						// Any exception while writing a value, including GetType on a null value
						// inside f_IsTypeNumeric, is swallowed, leaving the cell blank while the
						// export continues.
						try {
							if (f_IsTypeNumeric(Valeur)) {
								// When zero values are hidden, numeric zeros leave their cell
								// empty; non-numeric values, TimeSpan included, are written
								// regardless.
								if (this._blnExportZeroValueVisible || (!this._blnExportZeroValueVisible && Convert.ToDouble(Valeur) != 0.0)) {
									oCell = p_WorkSheet.Cell( RowPosition + RowIndex +1, MaxColumns);
									oCell.SetValue( ClosedXML.Excel.XLCellValue.FromObject(Valeur));
								}
							} else {
								oCell = p_WorkSheet.Cell( RowPosition + RowIndex + 1, MaxColumns);
								oCell.SetValue( ClosedXML.Excel.XLCellValue.FromObject(Valeur));
							}
						} catch (Exception) {
						}
					}
				}
			}

			_Phase_Tableur = "f_openxml_Sheet/Borders";

			// Only the outer edge of the data block is bordered, not each cell.
			oRange = p_WorkSheet.Range(f_Excel_GetRangeText(RowPosition + 1, 1, Derniere_Ligne, MaxRows));
			oRange.Style.Border.SetOutsideBorder (ClosedXML.Excel.XLBorderStyleValues.Medium);

			//==============================================
			//  SUM VALUES
			//==============================================
			MaxColumns = 0;

			// The sum row goes directly under the last data row and is written only when sums are
			// requested and a sum bar exists.
			if (_ExportSumValues && !(_DataGridViewSumBar is null)) {
				for (ColumnIndex = 0; ColumnIndex <= this.Columns.Count - 1; ColumnIndex++) {
					VSDataGridViewColumn oColumn = f_Get_Export_Column(ColumnIndex);
					if (oColumn is not null) {
						MaxColumns += 1;
						if (oColumn.SumVisible) {
							object SumValeur;
							SumValeur = _DataGridViewSumBar.Value(oColumn.Index);
							// When the column has a maximum, the sum becomes text such as "120 /
							// 200" instead of a number.
							if (oColumn.MaxValue != Double.MaxValue) {
								SumValeur = SumValeur.ToString() + " / " + oColumn.MaxValue.ToString();
							}

							oCell = p_WorkSheet.Cell(Derniere_Ligne + 1, MaxColumns);
							oCell.SetValue( ClosedXML.Excel.XLCellValue.FromObject( SumValeur));
							oCell.Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Right;
						}
					}
				}

				// formatage: Couleur du Header
				oRange = p_WorkSheet.Range(f_Excel_GetRangeText(Derniere_Ligne + 1, 1, Derniere_Ligne + 1, MaxRows));
				oRange.Style.Fill.SetBackgroundColor (ClosedXML.Excel.XLColor.FromColor( ColumnHeadersDefaultCellStyle.BackColor));
				oRange.Style.Border.SetOutsideBorder (ClosedXML.Excel.XLBorderStyleValues.Medium);
				oRange.Style.Border.SetInsideBorder (ClosedXML.Excel.XLBorderStyleValues.Medium);
			}

			MaxColumns = 0;
			//==============================================
			//  AUTOFIT COLUMNS
			//==============================================
			for (ColumnIndex = 0; ColumnIndex <= this.Columns.Count - 1; ColumnIndex++) {
				VSDataGridViewColumn oColumn = f_Get_Export_Column(ColumnIndex);
				if (oColumn is not null) {
					_Phase_Tableur = "f_openxml_Sheet/Autofit Column " + ColumnIndex.ToString();
					MaxColumns += 1;
					// Adjusting from a row-1 cell fits the whole worksheet column to its contents.
					oCell = (p_WorkSheet.Cell (1, MaxColumns));
					oCell.WorksheetColumn().AdjustToContents ();
				}
			}

			return true;
		}

		/// <summary>
		/// Returns true only for the listed integer types, decimal and double; float, TimeSpan,
		/// strings and all other types return false. A null value makes GetType throw.
		/// </summary>
		private bool f_IsTypeNumeric( object p_oValeur)
		{
			Type theType;

			theType = p_oValeur.GetType();
			if (theType == typeof(int) || theType == typeof(decimal) || theType == typeof(long) 
				|| theType == typeof(double) || theType == typeof(Int16) || theType == typeof(UInt32) 
				|| theType == typeof(UInt64) || theType == typeof(UInt64) || theType == typeof(UInt16) || theType == typeof(UInt32) 
				|| theType == typeof(UInt64) || theType == typeof(Byte) || theType == typeof(SByte)) {

				return true;
			} else {
				return false;
			}


		}

		/// <summary>
		/// Only int values in IntTimeSpan columns change, read as minutes: 90 becomes a TimeSpan of
		/// 1:30:00. Every other value passes through unchanged.
		/// </summary>
		private object f_getOpenXMlValue(object p_oValue, VSDataGridViewColumn p_oColumn)
		{
			if (p_oColumn.ColumnType == eTextBoxColumnType.IntTimeSpan && p_oValue is int iMinutes) {
				return new TimeSpan(0, iMinutes, 0);
			}

			return p_oValue;
		}

		/// <summary>
		/// Builds a format from the current culture's separators. Under en-US, Integer gives
		/// "#,##0;\-#,##0;0" (positives, negatives with a minus, zero as 0), Decimal with 2 digits
		/// gives "#,###.00", Pourcent with 1 digit "0.0%". Types with no case, such as Boolean,
		/// give "".
		/// </summary>
		private string f_Export_Get_Format(int p_Idx_Grid, VSDataGridViewColumn p_TextColumn)
		{
			string funcRet = "";
			string dcm;
			string gsep;
			string gdecsep;

			dcm = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			gsep = NumberFormatInfo.CurrentInfo.NumberGroupSeparator;

			gdecsep = "#" + gsep + "##0;\\-#" + gsep + "##0;0";

			_Phase_Tableur = "Format Column " + p_Idx_Grid.ToString();

			switch (p_TextColumn.ColumnType) {
				case eTextBoxColumnType.String:
					funcRet = "@";
					break;
				case eTextBoxColumnType.Integer:
					funcRet = gdecsep;
					break;
				case eTextBoxColumnType.Decimal:
					if (p_TextColumn.DecimalDigits > 0) {
						string cDecSep;
						cDecSep = dcm + new string('0', p_TextColumn.DecimalDigits);
						funcRet = "#" + gsep + "###" + cDecSep;
					} else {
						funcRet = gdecsep;
					}
					break;
				case eTextBoxColumnType.Pourcent:
					if (p_TextColumn.DecimalDigits > 0) {
						funcRet = "0" + dcm + new string('0', p_TextColumn.DecimalDigits) + "%";
					} else {
						funcRet = "0%";
					}
					break;
				case eTextBoxColumnType.Date:
					funcRet = p_TextColumn.ExportFormat;
					break;
				case eTextBoxColumnType.MinTimeSpan:
				case eTextBoxColumnType.IntTimeSpan:
					funcRet = "[hh]:mm";
					break;

			}
			return funcRet;
		}

		/// <summary>
		/// Same mapping for ClosedXML but with fixed "," and "." separators, as workbook format
		/// codes use them whatever the user's culture; Decimal with 2 digits gives "#,##0.00", so
		/// values below 1 keep their leading zero.
		/// </summary>
		private string f_Export_Get_OpenXml_Format(int p_Idx_Grid, VSDataGridViewColumn p_TextColumn)
		{
			string funcRet = "";
			string dcm;
			string gsep;
			string gdecsep;

			dcm = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			gsep = ",";

			gdecsep = "#" + gsep + "##0;\\-#" + gsep + "##0;0";

			_Phase_Tableur = "Format Column " + p_Idx_Grid.ToString();

			switch (p_TextColumn.ColumnType) {
				case eTextBoxColumnType.String:
					funcRet = "@";
					break;
				case eTextBoxColumnType.Integer:
					funcRet = gdecsep;
					break;
				case eTextBoxColumnType.Decimal:
					if (p_TextColumn.DecimalDigits > 0) {
						string cDecSep;
						cDecSep = "." + new string('0', p_TextColumn.DecimalDigits);
						funcRet = "#" + gsep + "##0" + cDecSep;
					} else {
						funcRet = gdecsep;
					}
					break;
				case eTextBoxColumnType.Pourcent:
					if (p_TextColumn.DecimalDigits > 0) {
						funcRet = "0." + new string('0', p_TextColumn.DecimalDigits) + "%";
					} else {
						funcRet = "0%";
					}
					break;
				case eTextBoxColumnType.Date:
					funcRet = p_TextColumn.ExportFormat;
					break;
				case eTextBoxColumnType.MinTimeSpan:
				case eTextBoxColumnType.IntTimeSpan:
					funcRet = "[hh]:mm";
					break;

			}
			return funcRet;
		}




		public bool ExportCSV(string p_Path, string p_Separator)
		{
			return f_Export_CSV_Start(p_Path, new VSCtlCSVStreamWriter(p_Path, p_Separator));
		}

		public bool ExportCSV(string p_Path, string p_Separator, bool p_DecimalPointIsComma)
		{
			return f_Export_CSV_Start(p_Path, new VSCtlCSVStreamWriter(p_Path, p_Separator, p_DecimalPointIsComma));
		}



		/// <summary>
		/// As with OpenXML, a cancel returns true; the writer is closed on cancel and on error.
		/// </summary>
		private bool f_Export_CSV_Start(string p_Path, VSCtlCSVStreamWriter p_oCSV)
		{
			bool funcRet = false;
			string cTitre = "VSDATAGRIDVIEW - Export Fichier CSV";

			if (!(f_Fire_StepEvent(5, _ExportStartStepMessage))) {
				p_oCSV.Close();
				return true;
			}

			Cursor.Current = Cursors.WaitCursor;

			try {
				if (!(f_Export_CSV(p_oCSV))) {
					return true;
				}

				if (!(f_Fire_StepEvent(95, _ExportWriteStepMessage))) {
					return true;
				}

				// Close runs before funcRet is set, so if it throws, the finally block tries once
				// more and swallows that second error.
				p_oCSV.Close();

				funcRet = true;
			} catch (Exception ex) {
				// An error shows a message and the method returns false.
				MessageBox.Show("Internal Error : Export CSV" + Environment.NewLine + ex.Message, cTitre, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

			} finally {
				if (!funcRet) {
					try {
						p_oCSV.Close();
					} catch (Exception) {
					}
				}
				Cursor.Current = Cursors.Default;
			}

			return funcRet;
		}

		/// <summary>
		/// Writes an optional group row and a header row, then the data rows. Each data row starts
		/// with NewLine, so the header row is ended by the first data row, and no NewLine call here
		/// follows the last data row.
		/// </summary>
		private bool f_Export_CSV( VSCtlCSVStreamWriter p_oCSV)
		{
			VSDataGridViewColumn oColumn;
			int RowIndex;
			int ColumnIndex;
			object Valeur;
			int TotalLignes;
			DateTime vDate;
			int ProgMin = 0;
			int lngProgressionTotal;
			string cProgressionCouche;
			int lngProgression;

			if (_ExportColumnHeaders) {
				// Header Cells
				int MaxColumns;
				MaxColumns = this.RowTemplate.HeaderCell.Columns.Count;

				// Blank cells fill the offset before the group labels so they line up above their
				// columns.
				if (GroupExiste()) {
					for (ColumnIndex = 0; ColumnIndex < MaxColumns; ColumnIndex++) {
						p_oCSV.AddValue("");
					}
					foreach (VSDatagridViewHeaderGroup oHeaderGroup in this.Groupes.Values) {
						for (int HeaderGroupColumnIndex = 0; HeaderGroupColumnIndex <= (oHeaderGroup.ColumnsCount - 1); HeaderGroupColumnIndex++) {
							VsDataGridViewColumnHeaderCell HeaderGroupCell = oHeaderGroup.getColumn((short)HeaderGroupColumnIndex);
							if (HeaderGroupCell.OwningColumn.ExportVisible && HeaderGroupCell.OwningColumn.Visible) {
								try {
									// An exception while writing a label is shown in a message box
									// and the export goes on.
									p_oCSV.AddValue(oHeaderGroup.Libelle);
								} catch (Exception ex) {
									MessageBox.Show(ex.Message);
								}
							}
						}
					}
					p_oCSV.NewLine();
				}

				// HEADERS DES CELLULES
				for (ColumnIndex = 0; ColumnIndex <= this.Columns.Count - 1; ColumnIndex++) {
					oColumn = f_Get_Export_Column(ColumnIndex);
					if (oColumn is not null) {
						try {
							p_oCSV.AddValue(this.Columns[ColumnIndex].HeaderText);
						} catch (Exception ex) {
							MessageBox.Show(ex.Message);
						}
					}
				}
			}

			// DONNEES
			TotalLignes = f_Get_RowCount();

			for (RowIndex = 0; RowIndex <= TotalLignes - 1; RowIndex++) {
				if ((RowIndex % 100) == 0) {
					// Progress starts at 10 and climbs to 90, as in the sheet export.
					lngProgressionTotal = ProgMin + 10;

					lngProgression = (int)Math.Round(lngProgressionTotal + Math.Floor((double)RowIndex / TotalLignes * (90 - lngProgressionTotal)));
					cProgressionCouche = _ExportLinesStepMessage.Replace("#1", (RowIndex + 1).ToString());
					cProgressionCouche = cProgressionCouche.Replace("#2", (Math.Min(RowIndex + 100, TotalLignes)).ToString());
					if (!(f_Fire_StepEvent(lngProgression, cProgressionCouche))) {
						return false;
					}
				}

				p_oCSV.NewLine();
				for (ColumnIndex = 0; ColumnIndex <= this.Columns.Count - 1; ColumnIndex++) {
					oColumn = f_Get_Export_Column(ColumnIndex);
					if (oColumn is not null) {
						Valeur = this.Rows[RowIndex].Cells[ColumnIndex].Value;
						// Null and DBNull become "", so later ToString and GetType calls always
						// have a value.
						if (Valeur is null || Valeur is DBNull) {
							Valeur = "";
						}
						
						try {
							if (oColumn.ColumnType == eTextBoxColumnType.Date) {
								// Dates are parsed from their text with the current culture; a
								// date equal to the column's MinDate, or text that does not parse,
								// is written as an empty cell.
								if (DateTime.TryParse(Valeur.ToString(), out vDate)) {
									
									if (vDate == oColumn.MinDate) {
										Valeur = "";
									} else {
										Valeur = vDate;
									}
								} else {
									Valeur = "";
								}
							} else if (oColumn.ColumnType == eTextBoxColumnType.MinTimeSpan) {
								Type theType;

								theType = Valeur.GetType();
							
							    if (theType == typeof(Int32)) {
									// Hours are written in total, so 1500 minutes, which is
									// 25 hours, is written as 25:00.
									Valeur = f_Export_TimeSpan_Text(TimeSpan.FromMinutes(System.Convert.ToDouble(Valeur)));
								} else if (theType == typeof(TimeSpan)) {
									Valeur = f_Export_TimeSpan_Text((TimeSpan)Valeur);
								} else {
									Valeur = Valeur.ToString();
								}

							} else if (oColumn.ColumnType == eTextBoxColumnType.IntTimeSpan) {
								Type theType;

								theType = Valeur.GetType();
								if (theType == typeof(Int32)) {
									// IntTimeSpan gets the same text as MinTimeSpan: an int counts
									// minutes, a TimeSpan is used as is, and anything else is
									// written through ToString.
									Valeur = f_Export_TimeSpan_Text(TimeSpan.FromMinutes(System.Convert.ToDouble(Valeur)));
								} else if (theType == typeof(TimeSpan)) {
									Valeur = f_Export_TimeSpan_Text((TimeSpan)Valeur);
								} else {
									Valeur = Valeur.ToString();
								}
							} else if (oColumn.ColumnType == eTextBoxColumnType.Pourcent) {
								int valeurInt;
								// Whole-number percentages are written as fractions: 25 becomes
								// 0.25. Text that is not a whole number stays unchanged.
								if (Int32.TryParse(Valeur.ToString(),out valeurInt)) {
									Valeur = (double)valeurInt / 100.0;
								}
							} else if (oColumn.ColumnType == eTextBoxColumnType.Boolean) {
								Valeur = Valeur.ToString();
							}

						// A failing write shows the message, and the loop moves on to the next
						// column.
						p_oCSV.AddValue(Valeur);
						} catch (Exception ex) {
							MessageBox.Show(ex.Message);
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Duration drops the sign, TotalHours is cut to whole hours with at least two digits, and
		/// Minutes gives the rest: -90 minutes gives "01:30" and 6000 minutes gives "100:00".
		/// </summary>
		private static string f_Export_TimeSpan_Text(TimeSpan p_Value)
		{
			TimeSpan vDuree = p_Value.Duration();
			return ((long)vDuree.TotalHours).ToString("00", CultureInfo.InvariantCulture) + ":" + vDuree.Minutes.ToString("00", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Adds a "-" item only when the menu already has items, so the menu never begins with one.
		/// </summary>
		private void f_cmsMenu_Add_Separator()
		{
			if (_cmsMenu.Items.Count > 0) {
				_cmsMenu.Items.Add("-");
			}
		}


		/// <summary>
		/// Counts columns for which f_Get_Export_Column returns a column, the same filter the
		/// export loops use, so the result equals the number of columns they write.
		/// </summary>
		internal int f_Get_Export_ColumnCount()
		{
			int funcRet = 0;
			for (int ColumnIndex = 0, loopTo = Columns.Count - 1; ColumnIndex <= loopTo; ColumnIndex++) {
				if (!(f_Get_Export_Column(ColumnIndex) is null)) {
					funcRet += 1;
				}
			}

			return funcRet;
		}

	}
}
