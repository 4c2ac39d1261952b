/*
 * Exports the grid's exportable columns and rows to three targets: an .xlsx workbook built with
 * ClosedXML, a delimited file written through VSCtlCSVStreamWriter, and lists of length-prefixed
 * strings for a spreadsheet request. Each export first calls f_Definir_Tables_Travail, then walks
 * _TableStyle.GridColumnStyles and keeps only the columns for which f_Get_Export_Column returns
 * non-null, so headers, formats and values line up through a running output-column counter. The
 * xlsx and CSV exports report progress through f_Fire_StepEvent: 5 at start, 10 to 90 every
 * hundred rows, and 95 before writing. A false return from f_Fire_StepEvent cancels the export,
 * and _Phase_Tableur records the current step so an error message can name it. The file also holds
 * an OpenOffice number-format lookup, a colour-to-integer helper and the grid's event
 * declarations.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ClosedXML;
using ClosedXML.Excel;

namespace CalreVo.Controls
{
  public partial class VSDataGrid : System.Windows.Forms.DataGrid
  {
  #region Internals

  #region f_OpenOffice_Get_FormatId
    /// <summary>
    /// One-entry cache: the last format string and its id are kept in two fields, so repeated calls
    /// with the same string return at once without touching the document. The cache is keyed on the
    /// string only, not on the document or its locale.
    /// </summary>
    private int f_OpenOffice_Get_FormatId(object p_oDoc, string p_NumberFormat)
    {
      // Null and empty are treated as the same key here.
      if ((p_NumberFormat ?? "") == (_f_OpenOffice_Get_FormatId_w_Format ?? ""))
      {
        return _f_OpenOffice_Get_FormatId_w_FormatId;
      }
      _f_OpenOffice_Get_FormatId_w_Format = p_NumberFormat;
      // queryKey looks up the format for the document's CharLocale, and -1 means it is not
      // registered yet.
      _f_OpenOffice_Get_FormatId_w_FormatId = (int)((dynamic)p_oDoc).getNumberFormats.queryKey(
                                                     p_NumberFormat,
                                                     ((dynamic)p_oDoc).CharLocale,
                                                     false);

      if (_f_OpenOffice_Get_FormatId_w_FormatId == -1)
      {
        try
        {
          // Registers the format. If addNew throws, -1 is cached and returned for this string
          // until a different format is requested.
          _f_OpenOffice_Get_FormatId_w_FormatId = (int)((dynamic)p_oDoc).getNumberFormats.addNew(
                                                          p_NumberFormat,
                                                          ((dynamic)p_oDoc).CharLocale);
        }
        catch
        {
          _f_OpenOffice_Get_FormatId_w_FormatId = -1;
        }
      }
      return _f_OpenOffice_Get_FormatId_w_FormatId;
    }
  #endregion

  #region f_OpenOffice_Color_to_Integer
    /// <summary>
    /// Builds the colour as six hex digits RRGGBB and parses them as base 16, ignoring alpha. For
    /// example, (255,128,0) gives "ff", "80", "00", which becomes 0xff8000, or 16744448. A channel
    /// of 10 gives "a", which is padded to "0a".
    /// </summary>
    public static int f_OpenOffice_Color_to_Integer(Color p_Color)
    {
      string R;
      string V;
      string B;

      R = p_Color.R != 0 ? p_Color.R.ToString("x") : "00";
      V = p_Color.G != 0 ? p_Color.G.ToString("x") : "00";
      B = p_Color.B != 0 ? p_Color.B.ToString("x") : "00";
      return Convert.ToInt32("0x" + R.PadLeft(2, '0') + V.PadLeft(2, '0') + B.PadLeft(2, '0'), 16);
    }
  #endregion
  #endregion

  #region Fonctions Exposées

  #region ExportOpenXML (Grid vers Open XML File .xlsx)
    /// <summary>
    /// Type 0 is the only type that fills the sheet. Returns true on success or on cancel, and
    /// false when the working tables cannot be set up or an exception is caught.
    /// </summary>
    public Boolean ExportOpenXML(string p_Path)
    {
      return f_OpenXml_Export(0, p_Path);
    }

    /// <summary>
    /// A cancel at the 5% step returns true before the cursor or the workbook is touched. A cancel
    /// inside f_OpenXml_Sheet or at 95% also returns true, but nothing is saved.
    /// </summary>
    private Boolean f_OpenXml_Export(byte p_TypeExport, string p_Fichier)
    {
      XLWorkbook oWB;
      IXLWorksheet oWS;
      string sCaption = "VSDATAGRID - Export Open XML";
      Boolean outcome = false;
      Boolean blnEscape = false;

      // _Phase_Tableur is updated before each step so the catch block can show where the export
      // failed.
      _Phase_Tableur = "Init";
      if (!f_Fire_StepEvent(5, _ExportStartStepMessage))
      {
        blnEscape = true;
        return true;
      }
      if (!f_Definir_Tables_Travail())
      {
        return false;
      }
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
      _Phase_Tableur = "Create Workbook";
     
      //Set the open xml document 
      oWB = new XLWorkbook();
      
      //Add a custom worksheet
      
      try
      {
        _Phase_Tableur = "Add Sheet";
        oWS = oWB.Worksheets.Add("Export");

        // f_OpenXml_Sheet returns false only when a progress event is refused during the row loop.
        if (p_TypeExport == 0 && !f_OpenXml_Sheet(oWS))
        {
          blnEscape = true;
          return true;
        }

        _Phase_Tableur = "Save File";
        if (!f_Fire_StepEvent(95, _ExportWriteStepMessage))
        {
          blnEscape = true;
          return true;
        }
        // The existing file is removed before SaveAs. If SaveAs then throws, the error is shown
        // and no file remains at that path.
        if (System.IO.File.Exists(p_Fichier)) System.IO.File.Delete(p_Fichier);
        oWB.SaveAs(p_Fichier);
        outcome = true;
      }
      catch (Exception ex)
      {
        MessageBox.Show("Internal Error : Export OpenXML" + Environment.NewLine + "-->" + _Phase_Tableur + Environment.NewLine + ex.Message, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      finally
      {
        try
        {
        }
        catch
        {
        }
        // The cursor is restored on every path that reached the try block.
        System.Windows.Forms.Cursor.Current = Cursors.Default;
      }
    return outcome; ;
    }

    /// <summary>
    /// Lays out row 1 as the caption, row 2 as the optional report date, row 4 as the headers and
    /// rows 5 to firstdetailRow as data. With 10 rows, firstdetailRow is 14, so the data fills rows
    /// 5 to 14. Returns false only on cancel.
    /// </summary>
    private Boolean f_OpenXml_Sheet(IXLWorksheet p_WorkSheet)
    {
      IXLRange range;
      int nButoire;
      int rowcount = 1;
      int maxcol;
      int headertextrow = 4;
      int firstdetailRow;
      string value;
      VSDataGridTextBoxColumn column;
      bool bText = false;

      _Phase_Tableur = "f_openxml_Sheet/Init";

      nButoire = f_Get_RowCount();
      firstdetailRow = nButoire + headertextrow;

      // maxcol first holds the middle column for the caption. With 5 exported columns, ceil(2.5)
      // is 3, so the caption goes in C1. From the header loop on, maxcol holds the count of
      // exported columns instead.
      maxcol = (int)Math.Round(Math.Ceiling(f_Get_Export_ColumnCount() / 2d));
      p_WorkSheet.Cell(1, maxcol).Value = CaptionText;
      p_WorkSheet.Cell(1, maxcol).Style.Font.SetBold();
      p_WorkSheet.Cell(1, maxcol).Style.Alignment.SetWrapText(false);
      p_WorkSheet.Cell(1, maxcol).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

      // The date row is written only when _Date_Rapport has visible text, so row 2 stays empty
      // otherwise.
      if (!string.IsNullOrWhiteSpace(_Date_Rapport))
      {
        p_WorkSheet.Cell(2, 1).Value = _Date_Rapport;
        p_WorkSheet.Cell(2, 1).Style.Font.SetBold();
        p_WorkSheet.Cell(2, 1).Style.Alignment.SetWrapText(false);
        p_WorkSheet.Cell(2, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
      }
        _Phase_Tableur = "f_openxml_Sheet/Headers";
        // rowcount is used as the output column counter here and in the later loops, not as a row
        // count.
        rowcount = 0;
        for (int i = 0, lp = _TableStyle.GridColumnStyles.Count - 1; i <= lp; i++)
        {
          column = f_Get_Export_Column(i);
          if (column != null)
          {
            rowcount += 1;
            // The header text comes from grid style i but lands in output column rowcount, so
            // skipped columns leave no gaps.
            p_WorkSheet.Cell(headertextrow, rowcount).Value = _TableStyle.GridColumnStyles[i].HeaderText;
          }
        }
        maxcol = rowcount;

        // Style Header
        _Phase_Tableur = "f_openxml_Sheet/Style";
        // Converts the corner rows and columns to an address for Range. The header row gets the
        // header back colour, text format and medium borders.
        value = f_Excel_GetRangeText(headertextrow, 1, headertextrow, maxcol);
        range = p_WorkSheet.Range(value);
        range.Style.Fill.SetBackgroundColor(XLColor.FromColor(HeaderBackColor));
        range.Style.NumberFormat.SetFormat("@");
        range.Style.Border.SetOutsideBorder(XLBorderStyleValues.Medium);
        range.Style.Border.SetInsideBorder(XLBorderStyleValues.Medium);

      // Style Format
      rowcount = 0;
      // Each column's number format is set over the whole data block before any value is written.
      // Text cells set later override it cell by cell.
      for (int i = 0, lp2 = _TableStyle.GridColumnStyles.Count - 1; i <= lp2; i++)
      {
        column = f_Get_Export_Column(i);
        if (column != null)
        {
          rowcount += 1;
          value = f_Excel_GetRangeText(headertextrow + 1, rowcount, firstdetailRow, rowcount);
          range = p_WorkSheet.Range(value);
          range.Style.NumberFormat.SetFormat(f_Export_Get_OpenXml_Format(i, column));
        }
      }

      _Phase_Tableur = "f_openxml_Sheet/Rows";
      for (int i = 0, lp3 = nButoire - 1; i <= lp3; i++)
      {
        if (i % 100 == 0)
        {
          // Maps progress onto 10 to 90. For n = 1000 and i = 500, the step is 10 + floor(0.5 ×
          // 80) = 50. #1 becomes 501 and #2 becomes min(600, 1000) = 600.
          int value2 = (int)Math.Round(10d + Math.Floor(i / (double)nButoire * 80d));
          string value3 = _ExportLinesStepMessage.Replace("#1", (i + 1).ToString());
          value3 = value3.Replace("#2", Math.Min(i + 100, nButoire).ToString());

          if (!f_Fire_StepEvent(value2, value3))
          {
            // A cancel stops at the current row. f_OpenXml_Export then skips saving.
            return false;
          }
        }

        rowcount = 0;
        for (int j = 0, lp1 = _TableStyle.GridColumnStyles.Count - 1; j <= lp1; j++)
        {
          column = f_Get_Export_Column(j);
          if (column != null)
          {
            rowcount += 1;
            // f_Export_Get_Valeur returns the cell value and sets bText by ref. When bText is
            // true, the cell is formatted as text before its value is set.
            var val = f_Export_Get_Valeur(i, j, column, ref bText);
            if (bText)
            {
              p_WorkSheet.Cell(headertextrow + i + 1, rowcount).Style.NumberFormat.SetFormat("@");
            }
            if (f_IsTypeNumeric(val))
            {
            
              // A numeric zero is left as an empty cell unless _blnExportZeroValueVisible is set.
              // Non-zero numbers and all non-numeric values are always written.
              if (_blnExportZeroValueVisible || (!_blnExportZeroValueVisible && Convert.ToDouble(val) != 0))
              {
                p_WorkSheet.Cell(headertextrow + i + 1, rowcount).SetValue(XLCellValue.FromObject(val, null));
              }
            }
            else
            {
              p_WorkSheet.Cell(headertextrow + i + 1, rowcount).SetValue(XLCellValue.FromObject(val, null));
            }
          }
        }
      }

      // Border
      _Phase_Tableur = "f_openxml_Sheet/Borders";
      // Medium outside border around the data block only. The header block has its own border from
      // the header step.
      value = f_Excel_GetRangeText(headertextrow + 1, 1, firstdetailRow, maxcol);
      range = p_WorkSheet.Range(value);
      range.Style.Border.SetOutsideBorder(XLBorderStyleValues.Medium);
      // With solid grid lines, hair inside borders are added when there is more than one row. A
      // thin right border is then added per exported column. That loop ends one style before the
      // last, so the last grid column style never gets the thin border.
      if (_TableStyle.GridLineStyle == DataGridLineStyle.Solid)
      {
        if (nButoire > 1)
        {
          range.Style.Border.SetInsideBorder(XLBorderStyleValues.Hair);
        }
        if (maxcol > 1)
        {
          rowcount = 0;
          for (int j = 0, lp4 = _TableStyle.GridColumnStyles.Count - 2; j <= lp4; j++)
          {
            column = f_Get_Export_Column(j);
            if (column != null)
            {
              rowcount += 1;
              value = f_Excel_GetRangeText(headertextrow + 1, rowcount, firstdetailRow, rowcount);
              range = p_WorkSheet.Range(value);
              range.Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
            }
          }
        }
      }

      // _ExportAutoFitRows of 0 skips autofit. -1, or a row count within the limit, fits whole
      // columns. Otherwise fitting covers rows 1 to headertextrow + N - 1: for N = 50, rows 1 to
      // 53, which are the title, headers and the first 49 data rows.
      if (_ExportAutoFitRows != 0)
      {
        int endRow = headertextrow + _ExportAutoFitRows - 1;
        rowcount = 0;
        for (int i = 0, lp5 = _TableStyle.GridColumnStyles.Count - 1; i <= lp5; i++)
        {
          column = f_Get_Export_Column(i);
          if (column != null)
          {
            _Phase_Tableur = "f_openxml_Sheet/Autofit Column " + i.ToString();
            rowcount += 1;
            if (_ExportAutoFitRows == -1 || nButoire <= _ExportAutoFitRows)
            {
              // The column is reached through its row-1 cell, and rowcount is the output column,
              // not the grid index i.
              p_WorkSheet.Cell(1, rowcount).WorksheetColumn().AdjustToContents();
            }
            else
            {
              p_WorkSheet.Cell(1, rowcount).WorksheetColumn().AdjustToContents(1, endRow);
            }
          }
        }
      }

      range = null;
      return true;
    }
  #endregion

  #region Export vers CSV
    /// <summary>
    /// The writer is created with the path before any check, so f_Export_CSV_Start owns it and must
    /// close it on every return.
    /// </summary>
    public Boolean ExportCSV(string p_Path, string p_Separator)
    {
      return f_Export_CSV_Start(p_Path, new VSCtlCSVStreamWriter(p_Path, p_Separator));
    }
    /// <summary>
    /// Same as the two-argument overload, but passes the decimal-comma choice to the writer.
    /// </summary>
    public Boolean ExportCSV(string p_Path, string p_Separator, bool p_DecimalPointIsComma)
    {
      return f_Export_CSV_Start(p_Path, new VSCtlCSVStreamWriter(p_Path, p_Separator, p_DecimalPointIsComma));
    }
  #region Internals
  #region f_Export_CSV
    /// <summary>
    /// Same return rules as the Open XML export: cancel returns true, failure to set up returns
    /// false. The writer is closed here on cancel and on error too.
    /// </summary>
    private Boolean f_Export_CSV_Start(string p_Path, VSCtlCSVStreamWriter p_oCSV)
    {
      bool outcome = false;
      string sCaption = "VSDATAGRID - Export Fichier CSV";

      if (!f_Fire_StepEvent(5, _ExportStartStepMessage))
      {
        p_oCSV.Close();
        return true;
      }
      if (!f_Definir_Tables_Travail())
      {
        p_oCSV.Close();
        return false;
      }
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
      try
      {
        // f_Export_CSV returns false only on cancel. Returning true with outcome still false lets
        // the finally block close the writer.
        if (!f_Export_CSV(p_oCSV))
        {
          return true;
        }
        if (!f_Fire_StepEvent(95, _ExportWriteStepMessage))
        {
          return true;
        }
        // Closed on success before outcome is set. If Close throws, the message is shown and the
        // finally block tries Close again.
        p_oCSV.Close();

        outcome = true;
      }
      catch (Exception ex)
      {
        MessageBox.Show("Internal Error : Export CSV" + Environment.NewLine + ex.Message, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      finally
      {
        if (!outcome)
        {
          try
          {
            p_oCSV.Close();
          }
          catch
          {
          }
        }
        System.Windows.Forms.Cursor.Current = Cursors.Default;
      }
    return outcome; ;
    }

    /// <summary>
    /// Writes an optional header line, then one line per row. NewLine is called before each data
    /// row's values, so every row, including the first, starts a new line. Values are converted per
    /// column type before AddValue. Returns false only on cancel.
    /// </summary>
    private Boolean f_Export_CSV(VSCtlCSVStreamWriter p_oCSV)
    {
      VSDataGridTextBoxColumn column;
      object val;
      int intVal;
      DateTime TryDate;
      int row;
      int nSousCoupe;
      string v;

      if (_ExportColumnHeaders)
      {
        for (int i = 0, lp = _TableStyle.GridColumnStyles.Count - 1; i <= lp; i++)
        {
          column = f_Get_Export_Column(i);
          if (column != null)
          {
            p_oCSV.AddValue(_TableStyle.GridColumnStyles[i].HeaderText);
          }
        }
      }

      nSousCoupe = f_Get_RowCount();
      for (int i = 0, lp1 = nSousCoupe - 1; i <= lp1; i++)
      {
        if (i % 100 == 0)
        {
          // Same progress mapping as the xlsx export: 10 + floor(i / n × 80), reported every
          // hundred rows.
          row = (int)Math.Round(10d + Math.Floor(i / (double)nSousCoupe * 80d));
          v = _ExportLinesStepMessage.Replace("#1", (i + 1).ToString());
          v = v.Replace("#2", Math.Min(i + 100, nSousCoupe).ToString());
          if (!f_Fire_StepEvent(row, v))
          {
            return false;
          }
        }

        p_oCSV.NewLine();
        for (int j1 = 0, lp2 = _TableStyle.GridColumnStyles.Count - 1; j1 <= lp2; j1++)
        {
          column = f_Get_Export_Column(j1);
          if (column != null)
          {
            // DBNull becomes "" so the type checks below can call ToString and GetType on a
            // non-null value.
            val = f_Get_Valeur(_DataTable.Rows[i], j1);
            if (val is DBNull)
            {
              val = "";
            }

            if (column.ColumnType == eTextBoxColumnType.Date)
            {
              // A date equal to the column's MinDate is treated as no date and written empty. Text
              // that does not parse is also written empty.
              if (DateTime.TryParse(val.ToString(), out TryDate))
              {
                if (TryDate == column.MinDate)
                {
                  val = "";
                }
                else
                {
                  val = TryDate;
                }
              }
              else
              {
                val = "";
              }
            }
            else if (column.ColumnType == eTextBoxColumnType.MinTimeSpan)
            {
              // Converts minutes to a fraction of a day, e.g. 90 gives 90 / 1440 = 0.0625. Strings
              // are converted only when they parse as int, so "" or "1.5" stay as text.
              switch (Type.GetTypeCode(val.GetType()))
              {
                case TypeCode.Byte:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.SByte:
                case TypeCode.Single:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                  val = Convert.ToDouble(val) / (60 * 24);
                  break;

                case TypeCode.String:
                  if (int.TryParse(val.ToString(), out intVal))
                  {
                    val = intVal / (60d * 24);
                  }
                  break;

                default:
                  if (int.TryParse(val.ToString(), out intVal))
                  {
                    val = intVal / (60d * 24);
                  }
                  break;
              }
            }
            else if (column.ColumnType == eTextBoxColumnType.Pourcent)
            {


              // Divides by 100, so 12.5 becomes 0.125. Strings are converted only when they parse
              // as int, so "12.5" stays as text.
              switch (Type.GetTypeCode(val.GetType()))
              {
                case TypeCode.Byte:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.SByte:
                case TypeCode.Single:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                  val = Convert.ToDouble(val) / 100;
                  break;

                case TypeCode.String:
                  if (int.TryParse(val.ToString(), out intVal))
                  {
                    val = intVal / 100d;
                  }
                  break;

                default:
                  if (int.TryParse(val.ToString(), out intVal))
                  {
                    val = intVal / 100d;
                  }
                  break;
              }
            }
            else if (column.ColumnType == eTextBoxColumnType.Boolean)
            {
              // An empty value is written empty; the cast throws if the cell is not a bool, and that
              // error is caught in f_Export_CSV_Start.
              if (!"".Equals(val))
              {
                val = (bool)val;
              }
            }

            p_oCSV.AddValue(val);
          }
        }
      }
      return true;
    }
  #endregion
  #endregion
  #endregion
  #region Export vers TABLEUR VMC
    /// <summary>
    /// Returns one header descriptor per exported column, in grid order, or an empty list when the
    /// working tables cannot be set up. The format code is "T" for string, "N0" for integer, "N" or
    /// "P" plus DecimalDigits for decimal and percent, "D" plus the export format or a default for
    /// dates, and "S" for anything else.
    /// </summary>
    public List<string> ExportVMCColumns()
    {
      List<string> outcome = new List<string>();
      string QCaption;
      string QFormat;
      VSDataGridTextBoxColumn column;
      int QtyCols = 1;

      if (!f_Definir_Tables_Travail())
      {
        return outcome;
      }
      QtyCols = 0;

      for (int i = 0, lp = _TableStyle.GridColumnStyles.Count - 1; i <= lp; i++)
      {
        column = f_Get_Export_Column(i);
        if (column != null)
        {
          QtyCols += 1;
          QCaption = _TableStyle.GridColumnStyles[i].HeaderText;

          switch (column.ColumnType)
          {
            case eTextBoxColumnType.String:
              QFormat = "T";
              break;
            case eTextBoxColumnType.Integer:
              QFormat = "N0";
              break;
            case eTextBoxColumnType.Decimal:
              // DecimalDigits 2 gives "N2".
              QFormat = "N" + column.DecimalDigits.ToString("0");
              break;
            case eTextBoxColumnType.Pourcent:
              QFormat = "P" + column.DecimalDigits.ToString("0");
              break;
            case eTextBoxColumnType.Date:
              if (!string.IsNullOrEmpty(column.ExportFormat))
              {
                QFormat = "D" + column.ExportFormat;
              }
              else
              {
                QFormat = "Djj/mm/aaaa";
              }
              break;
            default:
              QFormat = "S";
              break;
          }

          outcome.Add(f_VMC_Format_Demande_Tableur_Entete_Colonne(QCaption, QFormat));
        }
      }
      return outcome;
    }

    /// <summary>
    /// Returns one string per row, made of each exported column's value with a length prefix in
    /// header order. Fires no progress events and cannot be cancelled, and any conversion error
    /// goes to the caller.
    /// </summary>
    public List<String> ExportVMCData()
    {
      List<string> outcome = new List<string>();
      VSDataGridTextBoxColumn column;
      object val;
      string QValue;
      DateTime TryDate;
      string QMontant;

      if (!f_Definir_Tables_Travail())
      {
        return outcome;
      }
      {
        var endRow = f_Get_RowCount() - 1;
        for (int i = 0; i <= endRow; i++)
        {
          QMontant = "";
          for (int j = 0, lp = _TableStyle.GridColumnStyles.Count - 1; j <= lp; j++)
          {
            column = f_Get_Export_Column(j);
            if (column != null)
            {
              // Reads the row directly by the style's MappingName, unlike the CSV export, which
              // goes through f_Get_Valeur.
              val = _DataTable.Rows[i][_TableStyle.GridColumnStyles[j].MappingName];
              if (val is DBNull)
              {
                QValue = "";
              }
              else if (column.ColumnType == eTextBoxColumnType.Integer)
              {
                // Other numeric types such as long or decimal are converted to a whole number.
                QValue = Convert.ToInt64(val).ToString("0");
              }
              else if (column.ColumnType == eTextBoxColumnType.Decimal)
              {
                // Invariant culture with exactly DecimalDigits decimals, e.g. 3.14159 with 2
                // digits gives "3.14".
                QValue = Convert.ToDouble(val).ToString("0." + new string('0', column.DecimalDigits), System.Globalization.CultureInfo.InvariantCulture);
              }
              else if (column.ColumnType == eTextBoxColumnType.Date)
              {
                // A date equal to MinDate, or text that does not parse, gives "". When
                // ExportFormat is set, the header carries it and the value uses the default
                // DateTime.ToString. Otherwise column.Format is used.
                if (DateTime.TryParse(val.ToString(), out TryDate))
                {
                  if (TryDate == column.MinDate)
                  {
                    QValue = "";
                  }
                  else if (!string.IsNullOrEmpty(column.ExportFormat))
                  {
                    QValue = TryDate.ToString();
                  }
                  else
                  {
                    QValue = TryDate.ToString(column.Format);
                  }
                }
                else
                {
                  QValue = "";
                }
              }
              else if (column.ColumnType == eTextBoxColumnType.Pourcent)
              {
                val = Convert.ToDouble(val) / 100;
                // Percent values get two decimals more than DecimalDigits, e.g. 12.5 with no
                // digits gives "0.13" and with one digit gives "0.125".
                QValue = Convert.ToDouble(val).ToString("0.00" + new string('0', column.DecimalDigits), System.Globalization.CultureInfo.InvariantCulture);
              }
              else if (column.ColumnType == eTextBoxColumnType.Boolean)
              {
                // The cast throws for non-bool values, which the caller sees. ToString gives
                // "True" or "False".
                val = (bool)val;
                QValue = val.ToString();
              }
              else
              {
                QValue = val.ToString();
              }
              QMontant += f_VMC_Format_Demande_Tableur_Donnees(QValue);
            }
          }
          outcome.Add(QMontant);
        }
      }

      return outcome;
    }

    /// <summary>
    /// Header descriptor: "D00", a three-digit title length, the title, a two-digit format length,
    /// the format and "D00". For example, "Nom" with "T" gives "D00003Nom01TD00". A title of 1000
    /// characters or more widens the length field.
    /// </summary>
    private string f_VMC_Format_Demande_Tableur_Entete_Colonne(string p_Titre, string p_Format)
    {
      return "D" + "00" + p_Titre.Length.ToString("000") + p_Titre + p_Format.Length.ToString("00") + p_Format + "D" + "00";
    }

    /// <summary>
    /// Prefixes the value with its length. Lengths up to 255 go through
    /// f_Tool_Convert_Integer_To_Hexa with width 2. Longer ones use "L" plus four decimal digits,
    /// e.g. 300 characters gives "L0300", and 10000 or more gives five digits.
    /// </summary>
    private string f_VMC_Format_Demande_Tableur_Donnees(string p_Donnee)
    {
      string outcome;
      int nLen = p_Donnee.Length;

      if (nLen > 255)
      {
        outcome = "L" + nLen.ToString("0000");
      }
      else
      {
        outcome = f_Tool_Convert_Integer_To_Hexa((UInt32)nLen, 2);
      }

      outcome += p_Donnee;
      return outcome;
    }
  #endregion
  #endregion
    #region Delegates

    // Double-Clic sur une cellule
    public event VSCellPositionEventHandler DoubleClick;
      
    // Double-clic sur le fond.
    public delegate void BackgroundDoubleClickEventHandler();
    /// <summary>
    /// Raised without arguments, unlike the cell events, which carry a position.
    /// </summary>
    public event BackgroundDoubleClickEventHandler BackgroundDoubleClick;

    // Clic Droit sur le fond
    public event VSCellPositionEventHandler BackgroundRightClick;

    // Clic droit sur une cellule
    public event VSCellPositionEventHandler RightClick;

    // Single clic sur une cellule
    public event VSCellPositionEventHandler LeftClick;
      
    // Clic Gauche sur une entête de colonne 
    public event VSCellPositionEventHandler ColumnHeaderLeftClick;
    // Clic Droit sur une entête de colonne 
    public event VSCellPositionEventHandler ColumnHeaderRightClick;
    // Sélection d'une ligne
    public delegate void SelectionChangedEventHandler();
    /// <summary>
    /// Carries no arguments; handlers read the selection from the grid.
    /// </summary>
    public event SelectionChangedEventHandler SelectionChanged;

    /// <summary>
    /// Declared with the same name as the DragDrop event inherited from Control, so it hides it.
    /// Handlers added through a VSDataGrid reference attach here, and those added through a Control
    /// reference attach to the inherited event.
    /// </summary>
    public event VSGridDragEventHandler DragDrop;

    public event VSGridColumnMovedEventHandler ColumnMoved;

    #endregion
  }
}
