/*
 * Extends a WinForms DataGrid with progress events, column refresh, drag reordering of columns,
 * single-key incremental search and paged printing with group subtotals and grand totals. To move
 * a column, the grid's table style is rebuilt in the new order and the data binding is detached
 * and reattached around the swap. Printing runs as one f_PrintGrid call per PrintPage event.
 * Between calls, fields such as _RowNumPrint, _PageNum, _BreakValue and the sum arrays carry the
 * state, so each page resumes where the last one stopped. Within a page, the header, row, line and
 * sum routines all advance the shared _CurrentYPrint cursor and clip columns to _PageBounds. The
 * Excel entry points only forward to f_Excel_Export with a mode number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Microsoft.Win32;
using ClosedXML.Excel;
namespace CalreVo.Controls
{
    //ajout :2009/09/16
    public partial class VSDataGrid : System.Windows.Forms.DataGrid
    {

        //ajout :2009-01-20 (début)
        private bool f_Fire_StepEvent(int p_StepPourcent, string p_StepText = "")
        {
            // A non-empty text replaces the stored step text, while an empty one reuses the text
            // stored by an earlier call, so callers can report only a new percentage and keep the
            // last message.
            if (p_StepText.Length > 0)
            {
                _f_Fire_StepEvent_w_static_StepText = p_StepText;
            }
            VSProcessingStepEventArgs e = new VSProcessingStepEventArgs(p_StepPourcent, _f_Fire_StepEvent_w_static_StepText);

            // Every handler gets the same args object, so any of them can set Cancel, and the flag
            // is read only after all handlers have run.
            ProcessingStep?.Invoke(this, e);

            // Returns true to go on and false when a handler asked to cancel the processing.
            return !(e.Cancel);
        }
        //ajout :2009-01-20 (fin)
        //modif(début) : 2009-08-10 : si DataSource = DataView
        private void f_Refresh_Columns()
        {
            // Walks every table style and every column style in it, and refreshes only the
            // VSDataGridTextBoxColumn instances; other column style types are skipped.
            for (var nstyle = 0; nstyle <= this.TableStyles.Count - 1; ++nstyle)
            {
                for (var ncol = 0; ncol <= this.TableStyles[nstyle].GridColumnStyles.Count - 1; ++ncol)
                {
                    if (this.TableStyles[nstyle].GridColumnStyles[ncol] is VSDataGridTextBoxColumn)
                    {
                        ((VSDataGridTextBoxColumn)this.TableStyles[nstyle].GridColumnStyles[ncol]).Refresh();
                    }
                }
            }
        }
        //modif(fin)
        public void Refresh_Columns()
        {
            f_Refresh_Columns();
        }
        private void f_Move_Columns(int p_col_source, int p_col_cible, int p_mouseX)
        {
            // When moving is disabled the call returns at once and no ColumnMoved event is raised.
            if (!(_AllowColumnMoving))
                return;

            // Dropping a column onto itself changes nothing and raises no event.
            if (p_col_source == p_col_cible)
                return;

            string myTableName = GetCurrentTableName();
            //modif(début) : 2009-08-10 : si DataSource = DataView
            System.Windows.Forms.DataGridTableStyle myTableStyle;
            // With no current table name the first table style is used, otherwise the style mapped
            // to that table name.
            if (myTableName.Length == 0)
            {
                myTableStyle = TableStyles[0];
            }
            else
            {
                myTableStyle = TableStyles[myTableName];
            }
            //modif(fin)
            System.Windows.Forms.DataGridTableStyle newTableStyle = new System.Windows.Forms.DataGridTableStyle();
            // Only the properties copied here carry over to the rebuilt style; any other table
            // style property takes the DataGridTableStyle default.
            newTableStyle.MappingName = myTableStyle.MappingName;
            newTableStyle.ReadOnly = myTableStyle.ReadOnly;
            newTableStyle.RowHeadersVisible = myTableStyle.RowHeadersVisible;
            newTableStyle.AllowSorting = myTableStyle.AllowSorting;
            newTableStyle.BackColor = myTableStyle.BackColor;
            newTableStyle.ForeColor = myTableStyle.ForeColor;
            newTableStyle.GridLineColor = myTableStyle.GridLineColor;
            newTableStyle.GridLineStyle = myTableStyle.GridLineStyle;
            newTableStyle.HeaderBackColor = myTableStyle.HeaderBackColor;
            newTableStyle.HeaderForeColor = myTableStyle.HeaderForeColor;
            newTableStyle.HeaderFont = myTableStyle.HeaderFont;
            newTableStyle.PreferredColumnWidth = myTableStyle.PreferredColumnWidth;
            newTableStyle.PreferredRowHeight = myTableStyle.PreferredRowHeight;

            // x counts positions in the new order, and each column added gets ColumnIndex = x so
            // every VSDataGridTextBoxColumn knows its new place.
            int x = -1;
            // Example with columns A,B,C,D, source 3 and target 1: col 0 adds A (x=0); col 1 is
            // the target and the target is left of the source, so D goes in first (x=1), then B
            // (x=2); col 2 adds C (x=3); col 3 is the source and is skipped, giving A,D,B,C. With
            // source 0 and target 2 the result is B,C,A,D.
            for (var col = 0; col <= myTableStyle.GridColumnStyles.Count - 1; ++col)
            {
                // A move to the left puts the source column just before the target column.
                if (col == p_col_cible & p_col_cible < p_col_source)
                {
                    x = x + 1;
                    if (myTableStyle.GridColumnStyles[p_col_source] is VSDataGridTextBoxColumn)
                    {
                        ((VSDataGridTextBoxColumn)myTableStyle.GridColumnStyles[p_col_source]).ColumnIndex = x;
                    }
                    newTableStyle.GridColumnStyles.Add(myTableStyle.GridColumnStyles[p_col_source]);
                }
                // The source column is left out at its old position, so it appears exactly once in
                // the new style.
                if (col != p_col_source)
                {
                    x = x + 1;
                    if (myTableStyle.GridColumnStyles[col] is VSDataGridTextBoxColumn)
                    {
                        ((VSDataGridTextBoxColumn)myTableStyle.GridColumnStyles[col]).ColumnIndex = x;
                    }
                    newTableStyle.GridColumnStyles.Add(myTableStyle.GridColumnStyles[col]);
                }
                // A move to the right puts the source column just after the target column.
                if (col == p_col_cible & p_col_source < p_col_cible)
                {
                    x = x + 1;
                    if (myTableStyle.GridColumnStyles[p_col_source] is VSDataGridTextBoxColumn)
                    {
                        ((VSDataGridTextBoxColumn)myTableStyle.GridColumnStyles[p_col_source]).ColumnIndex = x;
                    }
                    newTableStyle.GridColumnStyles.Add(myTableStyle.GridColumnStyles[p_col_source]);
                }
            }

            // DataSource and DataMember are saved and cleared before the table style is swapped,
            // then restored, so the grid rebinds and shows the new column order.
            object myDataMember;
            object myDataSource;
            myDataSource = this.DataSource;
            myDataMember = this.DataMember;

            this.DataSource = null;
            this.DataMember = null;

            this.TableStyles.Remove(myTableStyle);
            this.TableStyles.Add(newTableStyle);

            this.DataSource = myDataSource;
            this.DataMember = myDataMember.ToString();

            // The event carries the source and target indices as given, and 0 as its third
            // argument.
            VSGridColumnMovedEventArgs e = new VSGridColumnMovedEventArgs(p_col_source, p_col_cible, 0);

            ColumnMoved?.Invoke(this, e);
        }
        private void f_KeySearch_Init(int p_Column)
        {
            // Choosing another column restarts the search from the top, while the same column
            // keeps the last matched row.
            if (p_Column != _KeySearchColumn)
            {
                _KeySearchRow = -1;
                _KeySearchColumn = p_Column;
            }

            // Setting the remembered key to a space means the next key other than a space counts
            // as a new key and restarts the scan from the first row.
            _KeySearchChar = ' ';
        }
        private void f_KeySearch_Go(char p_KeyChar)
        {
            int n;
            int ligne;

            // A column index of -1 means no search column has been set, so key presses are
            // ignored.
            if (_KeySearchColumn == -1)
                return;

            // Letters are lowered so the match ignores case, because the cell text is lowered too
            // before StartsWith.
            if (char.IsLetter(p_KeyChar))
            {
                p_KeyChar = char.ToLower(p_KeyChar);
            }

            // A different key restarts from the top, and the same key again continues after the
            // last match, cycling through the rows that start with that character.
            if (p_KeyChar != _KeySearchChar)
            {
                _KeySearchRow = -1;
                _KeySearchChar = p_KeyChar;
            }

            n = f_Get_RowCount();
            ligne = -1;
            // The first pass scans from the row after the last match to the end. Example with rows
            // apple, banana, avocado and 'a' pressed three times: the matches are row 0, then row
            // 2, then the wrap pass finds row 0 again.
            if (_KeySearchRow < n - 1)
            {
                for (int l = _KeySearchRow + 1, loopTo = n - 1; l <= loopTo; l++)
                {
                    // MODIF(début) ajout test "Is System.DBNull"
                    if (!(this[l, _KeySearchColumn] is DBNull) && this[l, _KeySearchColumn].ToString().ToLower().StartsWith(p_KeyChar.ToString()))
                    {
                        // MODIF(fin)
                        ligne = l;
                        break;
                    }
                }
            }

            // The second pass wraps around from row 0 up to the row before the last match. Neither
            // pass looks at the last matched row itself, so a value that is the only match stays
            // selected on repeated presses.
            if (ligne == -1 && _KeySearchRow > 0)
            {
                for (int l = 0, loopTo1 = _KeySearchRow - 1; l <= loopTo1; l++)
                {
                    // MODIF(début) ajout test "Is System.DBNull"
                    if (!(this[l, _KeySearchColumn] is DBNull) && this[l, _KeySearchColumn].ToString().ToLower().StartsWith(p_KeyChar.ToString()))
                    {
                        // MODIF(fin)
                        ligne = l;
                        break;
                    }
                }
            }

            // When no row matches, the selection and the remembered row stay as they were.
            if (ligne > -1)
            {
                _KeySearchRow = ligne;
                // Other selections are cleared first, so only the matched row ends up selected.
                UnSelectAllRows();
                Select(ligne);
            }
        }

        // ajout (début)
        private bool f_Definir_Tables_Travail()
        {
            // Sets the working _DataTable, _DataRows and _TableStyle used by printing, and returns
            // false when the DataSource is not a DataView, DataTable or DataSet, or when a DataSet
            // has no current table name.
            if (this.DataSource is DataView)
            {
                // For a DataView, _DataTable is a copy made by ToTable, while _DataRows are
                // re-selected from the underlying table with the view's filter, sort and row
                // state, so printed rows follow the view's order.
                _DataTable = ((DataView)this.DataSource).ToTable();
                _DataRows = ((DataView)this.DataSource).Table.Select(((DataView)this.DataSource).RowFilter, ((DataView)this.DataSource).Sort, ((DataView)this.DataSource).RowStateFilter);
                // A DataView or DataTable source always uses the first table style.
                _TableStyle = this.TableStyles[0];
            }
            else if (this.DataSource is DataTable)
            {
                _DataTable = (DataTable)this.DataSource;
                // Select with an empty filter and sort returns the table's current rows as an
                // array, which the paged print indexes by _RowNumPrint.
                _DataRows = ((DataTable)this.DataSource).Select("", "");
                _TableStyle = this.TableStyles[0];
            }
            else if (this.DataSource is DataSet)
            {
                if (this.GetCurrentTableName().Length == 0)
                    return false;

                // The table and its style are both looked up by the current table name.
                _DataTable = ((DataSet)this.DataSource).Tables[this.GetCurrentTableName()];
                _DataRows = ((DataSet)this.DataSource).Tables[this.GetCurrentTableName()].Select("", "");
                _TableStyle = this.TableStyles[this.GetCurrentTableName()];
            }
            else
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Prints one page and is called once per PrintPage event. When p_Flag_FullPage is false it
        /// stops after the row whose index is p_MaxLines - 1, and when true it fills the page and
        /// numbers it.
        /// </summary>
        private void f_PrintGrid(PrintPageEventArgs e, System.Drawing.Point p_Location, int p_MaxLines, bool p_Flag_FullPage, float p_Echelle)
        {
            Rectangle mg;
            int LASTROW;
            string newRowValue = "";
            int i;

            if (!(f_Definir_Tables_Travail()))
                return;
            // LASTROW is the row count, so the valid indices run from 0 to LASTROW - 1.
            LASTROW = _DataRows.Length;

            _ePrint = e;
            _LeftXPrint = p_Location.X;
            _CurrentYPrint = p_Location.Y;
            _flag_Printing = true;
            _flag_Break_Detected = false;

            mg = _ePrint.MarginBounds;
            // The printable area is divided by p_Echelle, for example a margin width of 700 with
            // p_Echelle 1.25 gives a working width of 560.
            _PageBounds = new Rectangle(mg.X, mg.Y, (int)Math.Round(mg.Width / p_Echelle), (int)Math.Round(mg.Height / p_Echelle));

            // _RowNumPrint equal to 0 marks the first page of a job, so the sums are reset here
            // and the first group key is taken from row 0.
            if (_RowNumPrint == 0)
            {
                _ReportSum = new double[_TableStyle.GridColumnStyles.Count];
                _BreakSum = new double[_TableStyle.GridColumnStyles.Count];

                for (int y = 0, loopTo = _ReportSum.GetUpperBound(0); y <= loopTo; y++)
                {
                    _ReportSum[y] = 0.0;
                    _BreakSum[y] = 0.0;
                }

                // With breaks turned on and at least one row, the current group key is the break
                // column value of row 0, and DBNull becomes an empty string.
                if (_flag_Break_Activated & LASTROW > 0)
                {
                    if (_DataRows[0][_BreakMappingName] is DBNull)
                    {
                        _BreakValue = "";
                    }
                    else
                    {
                        _BreakValue = _DataRows[0][_BreakMappingName].ToString();
                    }
                }
                else
                {
                    _BreakValue = "";
                }

                _BreakSumValue = "";
            }

            // Headers are printed again on every page, which also sets _RightXPrint for the row
            // lines.
            f_PrintHeaders(p_Flag_FullPage);

            // Starts at _RowNumPrint, the row where the previous page stopped, or 0 on the first
            // page.
            for (i = _RowNumPrint; i <= LASTROW - 1; ++i)
            {
                f_PrintRow(_DataRows[i], i);
                if (_TableStyle.GridLineStyle == System.Windows.Forms.DataGridLineStyle.Solid)
                {
                    f_PrintLine();
                }

                // Outside full-page mode, the row count limit ends the page without setting
                // HasMorePages.
                if (!(p_Flag_FullPage))
                {
                    if (i == p_MaxLines - 1)
                        break;
                }

                // The break and overflow checks run only between rows, so after the last row the
                // loop ends and HasMorePages stays false.
                if (i < LASTROW - 1)
                {
                    if (_flag_Break_Activated)
                    {
                        if (_DataRows[i + 1][_BreakMappingName] is DBNull)
                        {
                            newRowValue = "";
                        }
                        else
                        {
                            newRowValue = _DataRows[i + 1][_BreakMappingName].ToString();
                        }

                        // Group keys are compared without regard to case, so Paris and PARIS fall
                        // in the same group. A change ends the page, so each group starts on a new
                        // page, and _BreakSumValue keeps the finished key for the subtotal label.
                        if (string.Compare(_BreakValue, newRowValue, true) != 0)
                        {
                            _flag_Break_Detected = true;
                            _BreakSumValue = _BreakValue;
                            _BreakValue = newRowValue;
                            e.HasMorePages = true;
                            _RowNumPrint = i + 1;
                            break;
                        }
                    }

                    // Overflow is checked after a row is drawn, so the last row on a page can
                    // reach past the bottom bound before the page is ended.
                    if (_CurrentYPrint > _PageBounds.Bottom)
                    {
                        e.HasMorePages = true;
                        _RowNumPrint = i + 1;
                        break;
                    }
                }
            }

            // A subtotal is printed at the foot of a page only when the page ended on a group
            // change, not when it ended on overflow.
            if (_flag_Break_Detected)
            {
                if (_BreakSumPrinted)
                {
                    f_PrintBreakSum();
                }
            }

            // On the last page the subtotal of the final group is printed with the current key,
            // then the grand total, and the counters go back to 0 so the next print job starts
            // fresh.
            if (!e.HasMorePages)
            {
                if (_BreakSumPrinted)
                {
                    _BreakSumValue = _BreakValue;
                    f_PrintBreakSum();
                }

                if (_ReportSumPrinted)
                {
                    f_PrintReportSum();
                }

                _RowNumPrint = 0;
                _PageNum = 0;
            }

            _flag_Printing = false;
        }
        /// <summary>
        /// Draws the caption centered across the page width, and in page mode a right-aligned page
        /// number on the same line. It then draws the column headers, records _RightXPrint and
        /// draws a rule under them.
        /// </summary>
        private void f_PrintHeaders(bool p_flag_Page)
        {
            Rectangle myRect;
            myRect = new Rectangle();

            int myHauteurMax = 0;
            string myPageText;
            Pen myPen = new Pen(Color.Black);
            StringFormat myStringFormat = new StringFormat();
            SolidBrush myBrush = new SolidBrush(Color.Black);
            bool myFlag;

            myRect.X = _LeftXPrint;
            myRect.Y = _CurrentYPrint;
            myRect.Width = _PageBounds.Width;
            // Line heights throughout the printout come from CaptionFont measured on the printer
            // Graphics.
            myRect.Height = (int)Math.Round(CaptionFont.GetHeight(_ePrint.Graphics));

            myStringFormat.Alignment = StringAlignment.Center;
            myStringFormat.LineAlignment = StringAlignment.Center;
            myStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            myStringFormat.FormatFlags = StringFormatFlags.NoWrap;
            _ePrint.Graphics.DrawString(CaptionText, CaptionFont, myBrush, myRect, myStringFormat);

            if (p_flag_Page)
            {
                // _PageNum goes up by one on each numbered page and is reset only when f_PrintGrid
                // finishes a job.
                _PageNum = _PageNum + 1;
                myPageText = "Page " + _PageNum.ToString();
                myStringFormat.Alignment = StringAlignment.Far;
                _ePrint.Graphics.DrawString(myPageText, CaptionFont, myBrush, myRect, myStringFormat);
                // Page mode leaves three caption heights below the caption, otherwise one caption
                // height plus 3 units; with a height of 20 that is 60 versus 23.
                _CurrentYPrint = _CurrentYPrint + myRect.Height * 3;
            }
            else
            {
                _CurrentYPrint = _CurrentYPrint + myRect.Height + 3;
            }

            myRect.X = _LeftXPrint;
            myRect.Y = _CurrentYPrint;
            // Width starts at 0 so that adding it places the first column at _LeftXPrint.
            myRect.Width = 0;
            myRect.Height = (int)Math.Round(CaptionFont.GetHeight(_ePrint.Graphics));

            for (var col = 0; col <= _TableStyle.GridColumnStyles.Count - 1; ++col)
            {
                // Zero-width columns and columns that are not VSDataGridTextBoxColumn get no
                // header.
                if (_TableStyle.GridColumnStyles[col].Width > 0)
                {
                    if (_TableStyle.GridColumnStyles[col] is VSDataGridTextBoxColumn)
                    {
                        myRect.X = myRect.X + myRect.Width;
                        myFlag = false;
                        // A column that starts past the right edge is dropped. One that runs over
                        // the edge is cut to fit and is the last printed: with Right 600, X 550
                        // and width 100 it gets width 50 and the loop stops.
                        if (myRect.X > _PageBounds.Right)
                        {
                            break;
                        }
                        myRect.Width = _TableStyle.GridColumnStyles[col].Width;
                        if (myRect.X + myRect.Width > _PageBounds.Right)
                        {
                            myRect.Width = _PageBounds.Right - myRect.X;
                            myFlag = true;
                        }
                        if (_TableStyle.GridColumnStyles[col] is VSDataGridTextBoxColumn)
                        {
                            ((VSDataGridTextBoxColumn)_TableStyle.GridColumnStyles[col]).PrintHeader(_ePrint.Graphics, myRect, this.Font);
                        }
                        // myRect is a struct passed by value and its Height is never changed here,
                        // so myHauteurMax becomes the caption line height once any header is
                        // printed, or stays 0 otherwise.
                        if (myRect.Height > myHauteurMax)
                        {
                            myHauteurMax = myRect.Height;
                        }
                        if (myFlag)
                            break;
                    }
                }
            }

            _CurrentYPrint = _CurrentYPrint + myHauteurMax;
            // The right edge of the last printed header, capped at the page's right bound, becomes
            // _RightXPrint, the end point of every rule drawn by f_PrintLine.
            myRect.X = myRect.X + myRect.Width;
            if (myRect.X > _PageBounds.Right)
            {
                myRect.X = _PageBounds.Right;
            }
            _RightXPrint = myRect.X;

            f_PrintLine();

            myPen.Dispose();
            myBrush.Dispose();
        }
        /// <summary>
        /// Draws a rule from _LeftXPrint to _RightXPrint at the current height and moves down 3
        /// units, so on each page it relies on f_PrintHeaders having set _RightXPrint.
        /// </summary>
        private void f_PrintLine()
        {
            Pen myPen = new Pen(Color.Black);

            _ePrint.Graphics.DrawLine(myPen, _LeftXPrint, _CurrentYPrint, _RightXPrint, _CurrentYPrint);
            _CurrentYPrint = _CurrentYPrint + 3;
        }
        private void f_PrintRow(DataRow p_DataRow, int p_rownum)
        {
            Rectangle myRect;
            myRect = new Rectangle();

            int myHauteurMax = 0;
            bool myFlag;
            object myValeur;

            myRect.X = _LeftXPrint;
            myRect.Y = _CurrentYPrint;
            myRect.Width = 0;
            myRect.Height = (int)Math.Round(CaptionFont.GetHeight(_ePrint.Graphics));

            // Lays out the cells with the same left-to-right clipping as the headers, for the
            // columns f_Get_DataGrid_Column returns.
            for (int i = 0, loopTo = _TableStyle.GridColumnStyles.Count - 1; i <= loopTo; i++)
            {
                if (f_Get_DataGrid_Column(i) != null)
                {
                    //oui
                    myRect.X = myRect.X + myRect.Width;
                    myFlag = false;
                    if (myRect.X > _PageBounds.Right)
                    {
                        break;
                    }
                    myRect.Width = _TableStyle.GridColumnStyles[i].Width;
                    if (myRect.X + myRect.Width > _PageBounds.Right)
                    {
                        myRect.Width = _PageBounds.Right - myRect.X;
                        myFlag = true;
                    }
                    // The cell value comes from f_Get_Valeur for this row and column index, and
                    // PrintCell also gets the row number.
                    myValeur = f_Get_Valeur(p_DataRow, i);
                    VSDataGridTextBoxColumn myDataGrid = (VSDataGridTextBoxColumn)_TableStyle.GridColumnStyles[i];
                    myDataGrid.PrintCell(_ePrint.Graphics, myRect, myValeur, p_rownum);
                    //Sum
                    //modif(début) : 2009-08-10 : More robust code behavior for Convert.ToDouble
                    if (myDataGrid.SumVisible & !(myValeur is DBNull))
                    {
                        if (_ReportSumPrinted)
                        {
                            _ReportSum[i] += Convert.ToDouble(myValeur);
                        }

                        if (_BreakSumPrinted)
                        {
                            _BreakSum[i] += Convert.ToDouble(myValeur);
                        }
                    }
                    //modif(fin)
                    //Hauteur
                    if (myRect.Height > myHauteurMax)
                    {
                        myHauteurMax = myRect.Height;
                    }

                    if (myFlag)
                        break;
                }
            }

            // The cursor moves down by one caption line height once any cell is printed.
            _CurrentYPrint = _CurrentYPrint + myHauteurMax;
        }
        /// <summary>
        /// Prints the subtotal line for the group just finished and sets each printed summed column
        /// back to zero for the next group.
        /// </summary>
        private void f_PrintBreakSum()
        {
            StringFormat myStringFormat = new StringFormat();
            SolidBrush myBrush = new SolidBrush(Color.Black);
            Rectangle myRect;
            myRect = new Rectangle();
            int myHauteurMax = 0;
            VSDataGridTextBoxColumn myDataGrid;

            // The rule above the subtotals also moves the cursor down 3 units.
            f_PrintLine();

            // The label reads as the break text, a colon and the group key, for example Total :
            // Paris. The cursor is not moved after it, so the label and the sums are drawn on the
            // same line.
            if (_BreakSumText.Length > 0)
            {
                myRect.X = _LeftXPrint;
                myRect.Y = _CurrentYPrint;
                myRect.Width = _PageBounds.Width;
                myRect.Height = (int)Math.Round(CaptionFont.GetHeight(_ePrint.Graphics));

                myStringFormat.Alignment = StringAlignment.Near;
                myStringFormat.LineAlignment = StringAlignment.Near;
                myStringFormat.Trimming = StringTrimming.EllipsisCharacter;
                myStringFormat.FormatFlags = StringFormatFlags.NoWrap;

                _ePrint.Graphics.DrawString(_BreakSumText + " : " + _BreakSumValue, HeaderFont, myBrush, myRect, myStringFormat);
                myHauteurMax = myRect.Height;
            }

            myRect.X = _LeftXPrint;
            myRect.Y = _CurrentYPrint;
            myRect.Width = 0;
            myRect.Height = (int)Math.Round(CaptionFont.GetHeight(_ePrint.Graphics));

            for (int i = 0, loopTo = _TableStyle.GridColumnStyles.Count - 1; i <= loopTo; i++)
            {
                if (f_Get_DataGrid_Column(i) != null)
                {
                    myRect.X = myRect.X + myRect.Width;
                    if (myRect.X > _PageBounds.Right)
                    {
                        break;
                    }
                    myRect.Width = _TableStyle.GridColumnStyles[i].Width;
                    if (myRect.X + myRect.Width > _PageBounds.Right)
                    {
                        myRect.Width = _PageBounds.Right - myRect.X;
                    }
                    if (_TableStyle.GridColumnStyles[i] is VSDataGridTextBoxColumn)
                    {
                        myDataGrid = (VSDataGridTextBoxColumn)_TableStyle.GridColumnStyles[i];
                        if (myDataGrid.SumVisible)
                        {
                            // PrintCell gets the subtotal as a double with row number 0, and the
                            // sum is then cleared so the next group counts from zero.
                            myDataGrid.PrintCell(_ePrint.Graphics, myRect, _BreakSum[i], 0);
                            _BreakSum[i] = 0.0;
                        }

                        if (myRect.Height > myHauteurMax)
                        {
                            myHauteurMax = myRect.Height;
                        }
                    }
                }
            }

            _CurrentYPrint = _CurrentYPrint + myHauteurMax;
            myBrush.Dispose();
        }
        /// <summary>
        /// Prints the grand total line in the same layout as the group subtotals, but with only the
        /// label text and without clearing the sums.
        /// </summary>
        private void f_PrintReportSum()
        {
            StringFormat myStringFormat = new StringFormat();
            SolidBrush myBrush = new SolidBrush(Color.Black);
            Rectangle myRect;
            myRect = new Rectangle();
            int myHauteurMax = 0;
            VSDataGridTextBoxColumn myDataGrid;

            f_PrintLine();

            if (_ReportSumText.Length > 0)
            {
                myRect.X = _LeftXPrint;
                myRect.Y = _CurrentYPrint;
                myRect.Width = _PageBounds.Width;
                myRect.Height = (int)Math.Round(CaptionFont.GetHeight(_ePrint.Graphics));

                myStringFormat.Alignment = StringAlignment.Near;
                myStringFormat.LineAlignment = StringAlignment.Near;
                myStringFormat.Trimming = StringTrimming.EllipsisCharacter;
                myStringFormat.FormatFlags = StringFormatFlags.NoWrap;

                _ePrint.Graphics.DrawString(_ReportSumText, HeaderFont, myBrush, myRect, myStringFormat);
                myHauteurMax = myRect.Height;
            }

            myRect.X = _LeftXPrint;
            myRect.Y = _CurrentYPrint;
            myRect.Width = 0;
            myRect.Height = (int)Math.Round(CaptionFont.GetHeight(_ePrint.Graphics));

            for (int i = 0, loopTo = _TableStyle.GridColumnStyles.Count - 1; i <= loopTo; i++)
            {
                if (f_Get_DataGrid_Column(i) != null)
                {
                    myRect.X = myRect.X + myRect.Width;
                    if (myRect.X > _PageBounds.Right)
                    {
                        break;
                    }
                    myRect.Width = _TableStyle.GridColumnStyles[i].Width;
                    if (myRect.X + myRect.Width > _PageBounds.Right)
                    {
                        myRect.Width = _PageBounds.Right - myRect.X;
                    }
                    if (_TableStyle.GridColumnStyles[i] is VSDataGridTextBoxColumn)
                    {
                        myDataGrid = (VSDataGridTextBoxColumn)_TableStyle.GridColumnStyles[i];
                        if (myDataGrid.SumVisible)
                        {
                            // _ReportSum holds every summed value printed since the first page of
                            // the job, so this line shows the totals for the whole printout.
                            myDataGrid.PrintCell(_ePrint.Graphics, myRect, _ReportSum[i], 0);
                        }

                        if (myRect.Height > myHauteurMax)
                        {
                            myHauteurMax = myRect.Height;
                        }
                    }
                }
            }

            _CurrentYPrint = _CurrentYPrint + myHauteurMax;
            myBrush.Dispose();
        }

        public void ExportExcel()
        {
            // Calls f_Excel_Export with mode 0 and an empty file name.
            f_Excel_Export(0, "");
        }
        public bool ExportExcelData(string p_Fichier)
        {
            // Calls f_Excel_Export with mode 1 and the given file name, and passes its result back
            // to the caller.
            return f_Excel_Export(1, p_Fichier);
        }

    }
}
