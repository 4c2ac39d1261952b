/*
 * Keyboard navigation, selection queries, column construction, header groups and print or export
 * entry points for a custom DataGridView. The Move methods read the current cell or row and the
 * SelectionMode, compute a target, and hand it to CellSelectionChange, RowSelectionChange or
 * ColumnSelectionChange, so any SelectionMode a method's switch does not list leaves the grid
 * unchanged. Column creation goes through the last AddColumn overload, which picks a column class
 * from the value type and input kind and links the column to a group created earlier by AddGroup.
 * The selection lists, the group dictionary and the row template's header cell are shared by these
 * methods, so groups must exist before the columns that name them.
 */
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using static CalreVo.Controls.VSDataGridView;

namespace CalreVo.Controls
{
    public partial class VSDataGridView : DataGridView
    {
        /// <summary>
        /// Remembers the last non-empty step text given to f_Fire_StepEvent, so a call that passes
        /// only a percentage repeats the previous text.
        /// </summary>
        private string _f_Fire_StepEvent_w_static_StepText = "";

        /*************************************************************************************
        /Gestion des Evénements
        *************************************************************************************/

        #region Evènements

        #region f_Fire_Event

        private bool f_Fire_StepEvent(int p_StepPourcent, string p_StepText = "")
        {
            // An empty text keeps the stored one: f_Fire_StepEvent(10, "Export") followed by
            // f_Fire_StepEvent(20) reports 20 with "Export".
            if (p_StepText.Length > 0)
                _f_Fire_StepEvent_w_static_StepText = p_StepText;

            VSProcessingStepEventArgs e = new VSProcessingStepEventArgs(p_StepPourcent, _f_Fire_StepEvent_w_static_StepText);
            // Every subscriber sees the same args object, so any handler can set Cancel; the
            // method returns false when Cancel ends up set, telling the caller to stop.
            ProcessingStep?.Invoke(this, e);
            return !e.Cancel;
        }

        #endregion

        #endregion Evènements

        /*************************************************************************************
        /Gestion Interne gestion des Exports (Généraux)
        *************************************************************************************/
        #region Export

        #region f_Get_Export_Column
        private VSDataGridViewColumn f_Get_Export_Column(int p_Idx)
        {
            // A column is exportable only if it has a non-zero width (checked by
            // f_Get_DataGrid_Column) and ExportVisible is set; otherwise the caller gets null.
            VSDataGridViewColumn colReturn = this.f_Get_DataGrid_Column(p_Idx); ;
            if (colReturn != null && colReturn.ExportVisible) { return colReturn; }
            return null;
        }
        #endregion

        #region f_Get_DataGrid_Column
        private VSDataGridViewColumn f_Get_DataGrid_Column(int p_Idx)
        {
            VSDataGridViewColumn colReturn = null;
            // A zero-width column is reported as null, as though absent; an index outside the
            // collection throws from the Columns indexer rather than returning null.
            if (this.get_Columns(p_Idx).Width > 0)
            {
                colReturn = this.get_Columns(p_Idx);
            }
            return colReturn;
        }

        #endregion

        #endregion Export

        /*************************************************************************************
        /Gestion du Clavier ( Gestion globale de la grille)
        *************************************************************************************/

        #region Gestion Clavier (Selection - Edition)

        #region Gestion des Boutons Clavier (DataGridViewSelectionMode)

        #region Boutons Clavier quelque soit le mode DataGridViewSelectionMode

        //Les touches Home, End, PgUp, PgDn, Ctrl-Right Arrow, Ctrl-Left Arrow, Up Arrow et Down arrow sont remappées par le control
        public void MoveFirst()
        {
            // Goes to row 0 and column index 0, which is an index in the collection rather than a
            // display position; only CellSelect and FullRowSelect are handled.
            switch (this.SelectionMode)
            {
                case DataGridViewSelectionMode.CellSelect:
                    this.CellSelectionChange(0, 0);
                    break;
                case DataGridViewSelectionMode.FullRowSelect:
                    this.RowSelectionChange(0);
                    break;
            }
        }

        public void MoveLast()
        {
            // The last entry of the display-ordered list is the rightmost column on screen, so the
            // move lands there even after the user reorders columns; the list needs at least one
            // column.
            List<VSDataGridViewColumn> ColsList = this.getColumnsByDisplayOrder();

            switch (this.SelectionMode)
            {
                case DataGridViewSelectionMode.CellSelect:
                    this.CellSelectionChange(this.RowCount - 1, ColsList[ColsList.Count - 1].Index);
                    break;
                case DataGridViewSelectionMode.FullRowSelect:
                    this.RowSelectionChange(this.RowCount - 1);
                    break;
            }
        }

        public void MovePageDown()
        {
            // DisplayedRowCount(false) counts only rows that are fully visible, so one page step
            // moves by the rows the user can read in full.
            int LignesPerPage = this.DisplayedRowCount(false);
            // Paging needs a current row and cell as a starting point; without them nothing moves.
            if (this.CurrentRow == null || this.CurrentCell == null)
            {
                return;
            }
            // Clamped to the last row: with 20 rows per page and 100 rows, row 5 goes to 25 and
            // row 90 goes to min(110, 99) = 99.
            int index = Math.Min(this.CurrentRow.Index + LignesPerPage, this.RowCount - 1);
            switch (this.SelectionMode)
            {
                case DataGridViewSelectionMode.CellSelect:
                    this.CellSelectionChange(index, this.CurrentCell.ColumnIndex);
                    break;
                case DataGridViewSelectionMode.FullRowSelect:
                    this.RowSelectionChange(index);
                    break;
            }
        }

        public void MovePageUp()
        {
            int LignesPerPage = this.DisplayedRowCount(false);
            if (this.CurrentRow == null || this.CurrentCell == null)
            {
                return;
            }
            // Clamped to the first row: row 12 with 20 rows per page gives max(-8, 0) = 0.
            int index = Math.Max(this.CurrentRow.Index - LignesPerPage, 0);
            switch (this.SelectionMode)
            {
                case DataGridViewSelectionMode.CellSelect:
                    this.CellSelectionChange(index, this.CurrentCell.ColumnIndex);
                    break;
                case DataGridViewSelectionMode.FullRowSelect:
                    this.RowSelectionChange(index);
                    break;
            }
        }

        public void MoveRowDown()
        {
            if (this.CurrentRow == null || this.CurrentCell == null)
            {
                return;
            }
            // On the last row the call does nothing; there is no wrap to the top.
            if (this.CurrentRow.Index < (this.RowCount - 1))
            {
                switch (this.SelectionMode)
                {
                    case DataGridViewSelectionMode.CellSelect:
                        // CellSelect keeps the current column and moves the row; FullRowSelect
                        // moves the whole row.
                        this.CellSelectionChange(this.CurrentCell.RowIndex + 1, this.CurrentCell.ColumnIndex);
                        break;
                    case DataGridViewSelectionMode.FullRowSelect:
                        this.RowSelectionChange(this.CurrentRow.Index + 1);
                        break;
                }
            }
        }

        public void MoveRowUp()
        {
            if (this.CurrentRow == null || this.CurrentCell == null)
            {
                return;
            }
            // On the first row the call does nothing; there is no wrap to the bottom.
            if (this.CurrentRow.Index > 0)
            {
                switch (this.SelectionMode)
                {
                    case DataGridViewSelectionMode.CellSelect:
                        this.CellSelectionChange(this.CurrentCell.RowIndex - 1, this.CurrentCell.ColumnIndex);
                        break;
                    case DataGridViewSelectionMode.FullRowSelect:
                        this.RowSelectionChange(this.CurrentRow.Index - 1);
                        break;
                }
            }
        }

        public void MoveColumnLeft()
        {
            if (this.CurrentCell == null)
            {
                return;
            }
            // Neighbours are found by DisplayIndex, so left and right follow the on-screen order,
            // not the column collection order.
            int CurDisplayIndex = this.get_Columns(this.CurrentCell.ColumnIndex).DisplayIndex;
            VSDataGridViewColumn NewCol = getColumnByDisplayOrder(CurDisplayIndex - 1);
            int gtt = 0;
            // A null neighbour means there is no column at that display position, and the move
            // ends there.
            if (NewCol != null)
            {
                gtt = NewCol.Index;
            }
            else
            {
                return;
            }
            if (gtt >= 0)
            {
                switch (this.SelectionMode)
                {
                    case DataGridViewSelectionMode.CellSelect:
                        this.CellSelectionChange(this.CurrentCell.RowIndex, gtt);
                        break;
                    // Sideways moves act in CellSelect and FullColumnSelect; in FullRowSelect they
                    // do nothing.
                    case DataGridViewSelectionMode.FullColumnSelect:
                        this.ColumnSelectionChange(gtt);
                        break;
                }
            }
        }

        public void MoveColumnRight()
        {
            if (this.CurrentCell == null)
            {
                return;
            }
            int CurDisplayIndex = this.get_Columns(this.CurrentCell.ColumnIndex).DisplayIndex;
            // The same lookup as MoveColumnLeft, one display position to the right.
            VSDataGridViewColumn NewCol = getColumnByDisplayOrder(CurDisplayIndex + 1);
            int gtt = 0;
            if (NewCol != null)
            {
                gtt = NewCol.Index;
            }

            else
            {
                return;
            }
            if (gtt < this.ColumnCount )
            {
                switch (this.SelectionMode)
                {
                    case DataGridViewSelectionMode.CellSelect:
                        this.CellSelectionChange(this.CurrentCell.RowIndex, gtt);
                        break;
                    case DataGridViewSelectionMode.FullColumnSelect:
                        this.ColumnSelectionChange(gtt);
                        break;
                }
            }
        }

        #endregion

        #endregion Gestion des Boutons Clavier (DataGridViewSelectionMode)

        //-- Gestion des SelectionChanges --

        #region Gestion des Highlights Row, Column, ou Cell selon le mode DataGridViewSelectionMode
        public bool isRowSelected(int p_intRowNum)
        {
            // True only in FullRowSelect mode and only when the row number is among the values
            // stored in _ListSelectionLignes.
            return (this.SelectionMode == DataGridViewSelectionMode.FullRowSelect && _ListSelectionLignes.ContainsValue(p_intRowNum));
        }

        public bool isCellSelected(int p_intRowNum, int p_intColNum)
        {
            if (this.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                // The cell is looked up by a coordinate built from the row and column, and counts
                // only in CellSelect mode.
                sDataGridViewCellCoordinate zClef = new sDataGridViewCellCoordinate();
                zClef.Column = p_intColNum;
                zClef.Row = p_intRowNum;
                return _ListSelectionCellules.ContainsValue(zClef);
            }
            return false;
        }
        public bool isColumnSelected(int p_intColNum)
        {
            return (this.SelectionMode == DataGridViewSelectionMode.FullColumnSelect
            && _ListSelectionLignes.ContainsValue(p_intColNum));
        }

        private void FlushSelectionChanged()
        {
        }

        #endregion

        #region Gestion des Select
        //------------------------------------------------------
        // Selection
        //------------------------------------------------------
        public void ClearSelection()
        {
            // The control's own selection lists are emptied (Tout) before the base grid's
            // selection, then Update repaints at once. This method hides the base ClearSelection,
            // so a call made through a DataGridView reference does not run it.
            EffaceSelection(eDataGridViewTypeSelection.Tout, true);
            base.ClearSelection();
            Update();
        }

        public  void InvertSelection()
        {
            // Update forces the inverted selection to be painted straight away rather than at the
            // next paint cycle.
            InverseSelection();
            Update();
        }

        protected void ClearSelection(int p_intRow, int p_intColumns, bool p_blnException)
        {
            p_blnException = false;
            EffaceSelection(eDataGridViewTypeSelection.Tout, true);
            base.ClearSelection(p_intColumns, p_intRow, p_blnException);
            Update();
        }

        public sDataGridViewCellCoordinate getFirstCellSelected()
        {
            // Starts both coordinates at Int32.MaxValue, so with no selected cell the result stays
            // (MaxValue, MaxValue).
            sDataGridViewCellCoordinate zReturn = new sDataGridViewCellCoordinate();
            zReturn.Column = Int32.MaxValue;
            zReturn.Row = Int32.MaxValue;
            // Row and column minima are taken separately: with cells (row 2, col 5) and (row 4,
            // col 1) selected, the result is row 2, col 1, which need not be a selected cell.
            foreach (VsDataGridViewCell cell in this.SelectedCells)
            {
                if (cell.ColumnIndex < zReturn.Column)
                {
                    zReturn.Column = cell.ColumnIndex;
                }
                if (cell.RowIndex < zReturn.Row)
                {
                    zReturn.Row = cell.RowIndex;
                }
            }
            return zReturn;
        }




        public void Select(int p_RowIndex)
        {
            // Out-of-range indexes are ignored silently. Both ends of the tracked range collapse
            // onto this row before the row is added to the control's selection list.
            if (p_RowIndex >= 0 && p_RowIndex < RowCount)
            {
                Rows[p_RowIndex].Selected = true;
                _BeginSelectionIndex = _EndSelectionIndex = p_RowIndex;
                RowSelectionAdd(p_RowIndex);
            }
        }


        public void UnSelect(int p_RowIndex)
        {
            if (p_RowIndex >= 0 && p_RowIndex < this.RowCount)
            {
                this.Rows[p_RowIndex].Selected = false;
                // -1 at both ends marks that no range is anchored after the row is removed.
                _BeginSelectionIndex = _EndSelectionIndex = -1;
                this.RowSelectionRemove(p_RowIndex);
            }
        }

        #endregion

        #endregion

        /*************************************************************************************
        /Gestion des Propriétés
        *************************************************************************************/
        #region Propriétés

        #region Propriétés Paramétrage Externe (Gestion Interface Externe)

        #region Gestion des Entêtes 2 Niveaux

        #region AddGroup
        //Gestion des Groupes
        public int AddGroup(string p_strNom, string p_strLibelle)
        {
            // Group numbers are 1-based and come from the count before the add: with two groups,
            // the new one gets key 3 and the method returns 3. That value is what AddColumn
            // expects in p_NumGroup.
            VSDatagridViewHeaderGroup NewGroup = new VSDatagridViewHeaderGroup(p_strNom, p_strLibelle);
            NewGroup.NumGroup = (short)(_colGroupes.Count + 1);
            this._colGroupes.Add(_colGroupes.Count + 1, NewGroup);
            return _colGroupes.Count;
        }

        #endregion

        #region AddColumnLibelle & AddColumnDatasource

        public VSDataGridViewColumn AddColumnBascule(string p_strNom, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur = 100, bool p_blnReadOnly = true, List<VSDataGridViewItemDataSource> p_List = null)
        {
            // A group number of 0 means no group; AddColumn ignores it.
            return this.AddColumn(p_strNom, p_strChamp, p_eType, eDataGridViewTypeSaisie.Bascule, p_intLargeur, p_blnReadOnly, p_List, 0);
        }

        public VSDataGridViewColumn AddColumnBascule(string p_strNom, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur = 100, bool p_blnReadOnly = true, List<VSDataGridViewItemDataSource> p_List = null, int p_numGroup = 0)
        {
            return this.AddColumn(p_strNom, p_strChamp, p_eType, eDataGridViewTypeSaisie.Bascule, p_intLargeur, p_blnReadOnly, p_List, p_numGroup);
        }

        public VSDataGridViewColumn AddColumnTreeView(string p_strNom, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur = 100, bool p_blnReadOnly = true, List<VSDataGridViewItemDataSource> p_List = null)
        {
            return this.AddColumn(p_strNom, p_strChamp, p_eType, eDataGridViewTypeSaisie.TreeView, p_intLargeur, p_blnReadOnly, p_List, 0);
        }

        public VSDataGridViewColumn AddColumnTreeView(string p_strNom, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur = 100, bool p_blnReadOnly = true, List<VSDataGridViewItemDataSource> p_List = null, int p_numGroup = 0)
        {
            return this.AddColumn(p_strNom, p_strChamp, p_eType, eDataGridViewTypeSaisie.TreeView, p_intLargeur, p_blnReadOnly, p_List, p_numGroup);
        }

        public VSDataGridViewColumn AddColumnList(string p_strNom, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur = 100, bool p_blnReadOnly = true, List<VSDataGridViewItemDataSource> p_List = null)
        {
            return this.AddColumn(p_strNom, p_strChamp, p_eType, eDataGridViewTypeSaisie.ListeChoix, p_intLargeur, p_blnReadOnly, p_List, 0);
        }

        public VSDataGridViewColumn AddColumnList(string p_strNom, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur = 100, bool p_blnReadOnly = true, List<VSDataGridViewItemDataSource> p_List = null, int p_numGroup = 0)
        {
            return this.AddColumn(p_strNom, p_strChamp, p_eType, eDataGridViewTypeSaisie.ListeChoix, p_intLargeur, p_blnReadOnly, p_List, p_numGroup);
        }

        public VSDataGridViewColumn AddColumnComboBox(string p_strNom, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur = 100, bool p_blnReadOnly = true, List<VSDataGridViewItemDataSource> p_List = null)
        {
            return this.AddColumn(p_strNom, p_strChamp, p_eType, eDataGridViewTypeSaisie.ComboBox, p_intLargeur, p_blnReadOnly, p_List, 0);
        }

        public VSDataGridViewColumn AddColumnComboBox(string p_strNom, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur = 100, bool p_blnReadOnly = true, List<VSDataGridViewItemDataSource> p_List = null, int p_numGroup = 0)
        {
            return this.AddColumn(p_strNom, p_strChamp, p_eType, eDataGridViewTypeSaisie.ComboBox, p_intLargeur, p_blnReadOnly, p_List, p_numGroup);
        }

        public VSDataGridViewColumn AddHeaderColumn(string p_strLibelle, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur)
        {
            // The header column is built like any grid column and then hidden, made unselectable,
            // read-only and fixed in width, because it is drawn in the row header instead of as a
            // grid column.
            VSDataGridViewColumn NewCol = this.AddColumn(p_strLibelle, p_strChamp, p_eType, eDataGridViewTypeSaisie.Standard, p_intLargeur, true);

            NewCol.Visible = false;
            NewCol.Selectable = false;
            NewCol.ReadOnly = true;
            NewCol.Resizable = DataGridViewTriState.False;

            // Its position in the row header is the count of header columns already there, so
            // header columns appear in the order they are added.
            this.RowTemplate.HeaderCell.AddColumn(NewCol, (short)RowTemplate.HeaderCell.List.Count);
            // The first header column replaces the default row-header width and later ones add to
            // it: widths 80 then 60 give 140.
            if (RowTemplate.HeaderCell.List.Count == 1)
            {
                this.RowHeadersWidth = NewCol.Width;
            }
            else
            {
                this.RowHeadersWidth += NewCol.Width;
            }
            return NewCol;
        }

        public VSDataGridViewColumn AddHeaderColumn(string p_strLibelle, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur, string p_strFormat)
        {
            VSDataGridViewColumn NewCol = this.AddColumn(p_strLibelle, p_strChamp, p_eType, eDataGridViewTypeSaisie.Standard, p_intLargeur, true);

            NewCol.Visible = false;
            NewCol.Selectable = false;
            NewCol.ReadOnly = true;
            NewCol.Resizable = DataGridViewTriState.False;
            NewCol.Format = p_strFormat;
            // Same registration and width rule as the overload above, plus a display format.
            this.RowTemplate.HeaderCell.AddColumn(NewCol, (short)RowTemplate.HeaderCell.List.Count);
            if (RowTemplate.HeaderCell.List.Count == 1)
            {
                this.RowHeadersWidth = NewCol.Width;
            }
            else
            {
                this.RowHeadersWidth += NewCol.Width;
            }

            // The format is set on both the column and its header cell style, so either one gives
            // the same format.
            NewCol.GetHeaderCell.Style.Format= p_strFormat;

            return NewCol;
        }

        public VSDataGridViewColumn AddColumn(string p_strLibelle, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur, bool p_blnReadOnly, short p_NumGroup, List<VSDataGridViewItemDataSource> p_List = null)
        {
            // Overload taking a short group number; it creates a Standard column.
            return this.AddColumn(p_strLibelle, p_strChamp, p_eType, eDataGridViewTypeSaisie.Standard, p_intLargeur, p_blnReadOnly, p_List, p_NumGroup);
        }

        public VSDataGridViewColumn AddColumn(string p_strLibelle, string p_strChamp, eTextBoxColumnType p_eType, int p_intLargeur, bool p_blnReadOnly, List<VSDataGridViewItemDataSource> p_List = null)
        {
            return this.AddColumn(p_strLibelle, p_strChamp, p_eType, eDataGridViewTypeSaisie.Standard, p_intLargeur, p_blnReadOnly, p_List, 0);
        }

        public VSDataGridViewColumn AddColumn(string p_strLibelle, string p_strChamp, eTextBoxColumnType p_eType, eDataGridViewTypeSaisie p_TypeSaisie = eDataGridViewTypeSaisie.Standard, int p_intLargeur = 100, bool p_blnReadOnly = true, List<VSDataGridViewItemDataSource> p_List = null, int p_NumGroup = 0)
        {
            VSDataGridViewColumn NewCol = null;
            VSDatagridViewHeaderGroup Group = null;
            // The flag stays raised while the column is built and added, and is lowered just
            // before returning.
            _blnSelectionEncours = true;
            // Creation de la colonne
            if (this.Columns != null)
            {
                // The value type decides the column class and ValueType; p_TypeSaisie only matters
                // for String, Text, Boolean and Integer.
                switch (p_eType)
                {
                    case eTextBoxColumnType.String:
                    case eTextBoxColumnType.Text:
                        // The four listed input kinds get their own column; any other kind
                        // gets a plain text box column.
                        switch (p_TypeSaisie)
                        {
                            case eDataGridViewTypeSaisie.Standard:
                                NewCol = new VsDataGridViewTextBoxColumn();
                                break;
                            case eDataGridViewTypeSaisie.ComboBox:
                                NewCol = new VsDataGridViewComboBoxColumn();
                                break;
                            case eDataGridViewTypeSaisie.ListeChoix:
                                NewCol = new VsDataGridViewListeColumn();
                                break;
                            case eDataGridViewTypeSaisie.TreeView:
                                NewCol = new VsDataGridViewTreeViewColumn();
                                break;
                            default:
                                NewCol = new VsDataGridViewTextBoxColumn();
                                break;
                        }
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(string);
                        break;
                    case eTextBoxColumnType.Boolean:
                        // A Boolean column becomes a text-and-image column for ImageComboBox and a
                        // check box column otherwise, but its ValueType is bool either way.
                        if (p_TypeSaisie == eDataGridViewTypeSaisie.ImageComboBox)
                        {
                            NewCol = new VsDataGridViewTextImageColumn();
                        }
                        else
                        {
                            NewCol = new VsDataGridViewCheckBoxColumn();
                        }
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(bool);
                        break;
                    // Date, DateTime, MinTimeSpan, TimeSpan and IntTimeSpan all use the date-time
                    // column class; only ValueType tells them apart (DateTime, TimeSpan or int).
                    case eTextBoxColumnType.Date:
                        NewCol = new VsDataGridViewDateTimeColumn();
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(DateTime);
                        break;
                    case eTextBoxColumnType.DateTime:
                        NewCol = new VsDataGridViewDateTimeColumn();
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(DateTime);
                        break;
                    case eTextBoxColumnType.MinTimeSpan:
                        NewCol = new VsDataGridViewDateTimeColumn();
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(TimeSpan);
                        // The custom TimeSpan format shows hours and minutes with a quoted literal
                        // colon, and it is set on the header cell style only.
                        NewCol.HeaderCell.Style.Format = "hh':'mm";
                        break;
                    case eTextBoxColumnType.TimeSpan:
                        NewCol = new VsDataGridViewDateTimeColumn();
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(TimeSpan);
                        break;
                    case eTextBoxColumnType.IntTimeSpan:
                        NewCol = new VsDataGridViewDateTimeColumn();
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(int);
                        break;
                    case eTextBoxColumnType.Decimal:
                        NewCol = new VsDataGridViewTextBoxColumn();
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(decimal);
                        // Decimal columns start with two decimal places.
                        NewCol.DecimalDigits = 2;
                        break;
                    case eTextBoxColumnType.Integer:
                        if (p_TypeSaisie == eDataGridViewTypeSaisie.ImageComboBox)
                        {
                            NewCol = new VsDataGridViewTextImageColumn();
                        }
                        else
                        {
                            NewCol = new VsDataGridViewTextBoxColumn();
                        }
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(int);
                        break;
                    case eTextBoxColumnType.Pourcent:
                        NewCol = new VsDataGridViewTextBoxColumn();
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(decimal);
                        NewCol.DecimalDigits = 2;
                        // Pourcent is a two-decimal value shown with a "%" unit on its right.
                        NewCol.RightUnit = "%";
                        break;
                    default:
                        NewCol = new VsDataGridViewTextBoxColumn();
                        NewCol.ColumnType = p_eType;
                        NewCol.ValueType = typeof(string);
                        break;
                }
                // A group number of 0, or one that AddGroup never returned, leaves the column with
                // no group, and no error is raised.
                if (p_NumGroup > 0 && _colGroupes.ContainsKey(p_NumGroup))
                {
                    Group = _colGroupes[p_NumGroup];
                }
                NewCol.Name = p_strLibelle;
                NewCol.DataPropertyName = p_strChamp;
                if (p_eType == eTextBoxColumnType.Integer)
                {
                    // Only Integer columns go through f_AppliqueDataColumType, after the name and
                    // data property are set.
                    this.f_AppliqueDataColumType(NewCol);
                }
                // Bascule has no class of its own: it is the column built by the value type, with
                // the Bascule flag turned on.
                if (p_TypeSaisie == eDataGridViewTypeSaisie.Bascule)
                    NewCol.Bascule = true;
                NewCol.HeaderText = p_strLibelle;
                NewCol.ReadOnly = p_blnReadOnly;
                // .NET raises a width under MinimumWidth to it; Mono throws instead.
                NewCol.Width = Math.Max(p_intLargeur, NewCol.MinimumWidth);
                NewCol.ColumnType = p_eType;
                NewCol.SortMode = DataGridViewColumnSortMode.Automatic;
                NewCol.GetHeaderCell.DrawTextVertical = false;
                NewCol.GetHeaderCell.AddButtonVisible = false;

                if (Group != null)
                {
                    Group.AddColumn(NewCol.GetHeaderCell);
                }
                // Groupe is assigned even when Group is null, so a column with no group has a null
                // Groupe on its header cell.
                NewCol.GetHeaderCell.Groupe = Group;
                // The column is added only after it is fully set up. DisplayIndex is assigned by
                // the add, which is why OriginalDisplayIndex is read afterwards.
                this.Columns.Add(NewCol);

                NewCol.OriginalDisplayIndex = NewCol.DisplayIndex;
                NewCol.ToolTipText = String.Empty;
                NewCol.List = p_List;
                // Cell tooltips are switched off for the whole grid each time a column is added.
                ShowCellToolTips = false;
                // Set after the add; AddHeaderColumn sets Resizable back to False after this
                // returns.
                NewCol.Resizable = DataGridViewTriState.True;
            }
            _blnSelectionEncours = false;
            return NewCol;
        }
        #endregion AddColumnLibelle & AddColumnDatasource
        #endregion

        #region ResetColonnees

        public bool Reset()
        {

            // Selection is cleared while rows still exist. The data source is detached before
            // Rows.Clear, because WinForms throws when rows are cleared on a data-bound grid.
            this.ClearSelection();
            this.Datasource = null;
            Rows.Clear();
            Groupes.Clear();
            Columns.Clear();
            // Invalidate(true) also repaints child controls, such as an open editing control,
            // before Reseted is raised.
            this.Invalidate(true);

            Reseted?.Invoke(this, EventArgs.Empty);
            return false;
        }

        #endregion
        #region Fonctions outils internes

        // Gestion du Numéro de Ligne
        public int[] GetDisplayIndexTable()
        {
            // Builds a table from display position to column index: for DisplayIndex values 2, 0,
            // 1 on columns 0, 1, 2, the result is [1, 2, 0]. The table is also cached in
            // _DisplayIndexTable.
            int[] zz = new int[this.Columns.Count];
            for (int i = 0, topI = this.Columns.Count - 1; i <= topI; i++)
            {
                zz[this.get_Columns(i).DisplayIndex] = i;
            }
            _DisplayIndexTable = zz;
            return zz;
        }

        public VSDataGridViewColumn get_Columns(int p_Index)
        {
            // The cast through object requires every column in the grid to be a
            // VSDataGridViewColumn; any other column throws InvalidCastException.
            return (VSDataGridViewColumn)(object)base.Columns[p_Index];
        }

        public VSDataGridViewColumn get_Columns(string p_Name)
        {
            return (VSDataGridViewColumn)(object)base.Columns[p_Name];
        }
        #endregion Fonctions outils internes
        #region Getion Impression & Taille

        public int GetVisibleColumnsCount()
        {
            int rtt = 0;
            // Row-header columns are counted by ExportVisible and grid columns by Visible.
            // Row-header columns are hidden, so the second loop does not count them again: one
            // exported header column plus four visible columns give 5.
            foreach (VSDataGridViewColumn col in RowTemplate.HeaderCell.Columns.Values)
            {
                if (col.ExportVisible)
                rtt++;
            }
            for (int i = 0, topI = this.Columns.Count-1; i <= topI; i++)
            {
                if (this.get_Columns(i).Visible)
                    rtt++;
            }
            return rtt;
        }

        private int f_Calcul_Header_Height()
        {
            Size zSize;
            int zz = 0;
            // Takes the tallest preferred header height among all columns, hidden ones included.
            foreach (VSDataGridViewColumn cols in Columns)
            {
                zSize = cols.HeaderCell.PreferredSize;
                zz = Math.Max(zSize.Height, zz);
            }

            if (GroupExiste())
            {
                // When any group exists, 30 pixels are added for the group band drawn above the
                // column headers.
                zz = zz + 30;
            }
            return zz;
        }
        private void f_Calcul_Largeur_Colonne()
        {
            int zz;
            foreach (VSDataGridViewColumn cols in Columns)
            {
                if (cols.Visible && cols.AutoSizeWidth)
                {
                    // Non-Fill columns get 10 pixels of padding: a preferred width of 85 becomes
                    // 95. It is applied only if it is above MinimumWidth, and in that case it
                    // replaces the current width even when the current width is larger.
                    zz = cols.GetPreferredWidth(cols.AutoSizeMode, true);
                    if (cols.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                    {
                        zz += 10;
                    }
                    if (cols.MinimumWidth < zz)
                        cols.Width = zz;
                }
            }
        }

        public bool GroupExiste()
        {
            // Also handles a group dictionary that was never created.
            if (_colGroupes != null && _colGroupes.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Gestion des événements venant de l'extérieur

        #region Gestion des Evenements liés Aux menu contextuels

        private void f_Display_MenuContextuel(object sender, EventArgs e)
        {
            // Meant for a ContextMenuStrip event, since sender is cast to one; it keeps the menu
            // from running past the right edge of its monitor.
            ContextMenuStrip c = (ContextMenuStrip)sender;
            if (c.Items.Count == 0) { return; }

            // Screen.FromPoint picks the monitor holding the menu's point, so on several screens
            // the limit is that monitor's right edge.
            Screen screenFromWindow = Screen.FromPoint(this.PointToScreen(c.Location));

            int iLargeurMenu = 0;
            foreach (ToolStripItem t in c.Items)
            {
                iLargeurMenu = Math.Max(t.Width, iLargeurMenu);
            }

            // The menu width is taken as the widest item plus 10 pixels.
            iLargeurMenu = iLargeurMenu + 10;

            int MenuPASCR = this.PointToScreen(c.Location).X + iLargeurMenu;
            int EcranPASCR = screenFromWindow.Bounds.Right;

            // If Location.X plus the width reaches the screen's right edge, the menu is placed 10
            // pixels clear of it: right edge 1920, width 210, X 1800 gives 2010 >= 1920, so Left
            // becomes 1920 - 210 - 10 = 1700.
            if (c.Location.X + iLargeurMenu >= EcranPASCR)
            {
                c.Left = EcranPASCR - iLargeurMenu - 10;
                return;
            }

            // Otherwise, if the position converted by PointToScreen overflows, the menu moves left
            // by exactly that overflow.
            if (MenuPASCR > EcranPASCR)
            {
                c.Left = c.Left - (MenuPASCR - EcranPASCR);
            }
        }


        #endregion Gestion des Evenements liés Aux menu contextuels

        #endregion Private Gestion des Evénements Externes

        /*************************************************************************************
        /Gestion des Inits
        *************************************************************************************/
        #region Inits
        protected override void OnPaint(PaintEventArgs e)
        {
            // Mono's grid does not size its header row in AutoSize mode by itself, as .NET does: the row
            // kept the 30 pixels set at construction, and under a group's 30-pixel band each header cell
            // was 0 high. The row takes the header cells' preferred height (the band included); a grid
            // with no column yet keeps its own (Mono would compute 0 and refuse a height under 4).
            if (ColumnHeadersHeightSizeMode == DataGridViewColumnHeadersHeightSizeMode.AutoSize && ColumnCount > 0)
                AutoResizeColumnHeadersHeight();
            base.OnPaint(e);
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
        }
        #endregion

        #endregion Accessoires

        #endregion Propriétés

        #region Export Excel
        public void PrintPage(PrintPageEventArgs e)
        {
            // A full page starts at the top-left of the page margins and uses a scale of 1;
            // PrintFrame instead takes the caller's location and a line limit, and passes false
            // where PrintPage passes true.
            this.f_PrintGrid(e, new Point(e.MarginBounds.X, e.MarginBounds.Y), 0,true, 1f);
        }

        public void PrintFrame(PrintPageEventArgs e, Point p_Location, int p_MaxLines)
        {
            this.f_PrintGrid(e, p_Location, p_MaxLines, false, 1f);
        }

        /// <summary>
        /// Same as PrintPage(e), with a scale supplied by the caller.
        /// </summary>
        public void PrintPage(PrintPageEventArgs e, float p_Echelle)
        {
            this.f_PrintGrid(e, new Point(e.MarginBounds.X, e.MarginBounds.Y), 0, true, p_Echelle);
        }

        public void PrintFrame(PrintPageEventArgs e, Point p_Location, int p_MaxLines, float p_Echelle)
        {
            this.f_PrintGrid(e, p_Location, p_MaxLines, false, p_Echelle);
        }

        // Export classique Excel export
        public void ExportExcel()
        {
            // Forwards to f_Excel_Export with mode 0 and no file name; ExportExcelData passes mode
            // 1 with a file name and returns f_Excel_Export's result.
            this.f_Excel_Export(0, "");
        }

        // Export classique Excel export
        public bool ExportExcelData(string p_Fichier)
        {
            return this.f_Excel_Export(1, p_Fichier);
        }

        #endregion
    }
}
