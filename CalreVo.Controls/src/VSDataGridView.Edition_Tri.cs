/*
 * Adds keyboard shortcuts, edit start and commit, display-order lookups, column autosizing,
 * filtering and sorting to the grid. An edit value goes in through BeginEdit, which loads it into
 * the custom editing controls. f_GetValue reads it back and converts it by column type, and the
 * EndEdit overloads commit through the base grid and raise DataModified. For DataView, DataTable
 * and DataSet sources the sort is kept as a comma-separated string of "[Name] ASC" or "[Name]
 * DESC" clauses, which AddSort, RemoveSort, UnSort and ClearSort rewrite and SortString parses
 * back through f_SetSort. The _blnSuspendLayout flag set by SuspendLayout is read by OnMouseLeave,
 * and the sort methods that clear CurrentCell make _LastSelectedCell current again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;

namespace CalreVo.Controls
{
    public partial class VSDataGridView : DataGridView
    {
        /// <summary>
        /// colonne suivante visible
        /// </summary>
        /// <param name="p_IndexColumn"></param>
        /// <param name="p_blnLigneSuivante"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public int getNextVisibleColumn(int p_IndexColumn, ref bool p_blnLigneSuivante)
        {
            // Returns the index of the next visible column after p_IndexColumn, wrapping to column
            // 0 past the last one; p_blnLigneSuivante tells the caller that the search wrapped, so
            // the move belongs on the next row.
            int i;

            i = -1;
            int j;

            j = 0;

            // Reset first so that a stale value from the caller never survives a search that does
            // not wrap.
            p_blnLigneSuivante = false;

            // Example with 4 columns: from index 3 the search restarts at 0 and the flag is set;
            // from index 1 it starts at 2.
            if (p_IndexColumn + 1 == Columns.Count)
            {
                p_IndexColumn = 0;
                p_blnLigneSuivante = true;
            }
            else
            {
                p_IndexColumn += 1;
            }
            // At most two passes. Example: 5 columns with 3 and 4 hidden, called with 2: the first
            // pass scans 3 and 4 and finds nothing, and the second restarts at 0, returns 0 and
            // sets the flag.
            do
            {
                bool blnTrouve; //colonne trouvée
                blnTrouve = false;

                int n, endExpr;
                endExpr = Columns.Count - 1;

                //boucler chaque colonne
                for (n = p_IndexColumn; n <= endExpr; n++)
                {
                    if (Columns[n].Visible)
                    {
                        i = n;
                        blnTrouve = true;
                        break;
                    }
                }

                if (blnTrouve)
                {
                    break;
                }

                //deuxieme boucle
                j += 1;
                // The second pass starts from column 0 and counts as a wrap to the next row even
                // when the first pass had not wrapped.
                p_IndexColumn = 0;
                p_blnLigneSuivante = true;
            } while (!(i != -1) && j < 2);


            // With no visible column both passes fail, j reaches 2 and -1 is returned.
            return i;

        }

        /// <summary>
        /// evenement appuie touche clavier
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Mono gives Return to the grid as a key, not to ProcessDialogKey as the editor does
            // under .NET (and Tab too when its key is not pre-processed, as Application.DoEvents
            // passes it, the grid keeping the focus while editing), and the base grid would end the
            // edit without DataModified: it commits here as ProcessDialogKey does, its key press suppressed.
            if ((e.KeyData == Keys.Return || e.KeyData == Keys.Tab) && IsCurrentCellInEditMode && ProcessDialogKey(e.KeyData))
            {
                e.SuppressKeyPress = true;
                return;
            }
            // Every key not consumed above gets the base handling first, so the shortcuts below
            // run after it.
            base.OnKeyDown(e);

            //raccourcis clavier
            if (e.Control)
            {
                // Ctrl+A selects according to SelectionMode: all rows, all columns, or every cell
                // in the other modes, with the key press suppressed.
                if (e.KeyCode == Keys.A)
                {
                    e.SuppressKeyPress = true;
                    switch (SelectionMode)
                    {
                        case DataGridViewSelectionMode.FullRowSelect:
                            SelectAllRows();
                            break;
                        case DataGridViewSelectionMode.FullColumnSelect:
                            SelectAllColumns();
                            break;
                        default:
                            SelectAll();
                            break;
                    }
                }
                else if (e.KeyCode == Keys.Z)
                {
                    // When _blnAllowGridManageCopyPasteCut is set, the grid runs undo, redo, paste
                    // and copy itself; otherwise it only raises the matching UserQuery event,
                    // which does nothing when no handler is attached.
                    if (_blnAllowGridManageCopyPasteCut)
                    {
                        Annuler();
                    }
                    else
                    {
                        UserQueryUndo?.Invoke(this, EventArgs.Empty);
                    }
                }
                else if (e.KeyCode == Keys.Y)
                {
                    if (_blnAllowGridManageCopyPasteCut)
                    {
                        Refaire();
                    }
                    else
                    {
                        UserQueryRedo?.Invoke(this, EventArgs.Empty);
                    }
                }
                else if (e.KeyCode == Keys.V)
                {
                    if (_blnAllowGridManageCopyPasteCut)
                    {
                        // The cast requires the current cell to be a VsDataGridViewCell; paste
                        // starts from that cell.
                        Coller((VsDataGridViewCell)CurrentCell);
                    }
                    else
                    {
                        UserQueryPaste?.Invoke(this, EventArgs.Empty);
                    }
                }
                else if ((e.KeyCode == Keys.C))
                {
                    if (_blnAllowGridManageCopyPasteCut)
                    {
                        // Passes null, whereas the context menu's content copy passes the clicked
                        // cell.
                        Copier(null);
                    }
                    else
                    {
                        UserQueryCopy?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                // F2 is handled here only in EditProgrammatically mode and with a current cell;
                // BeginEdit(false) resolves to this class's overload, not the base one.
                if (base.EditMode == DataGridViewEditMode.EditProgrammatically && CurrentCell != null)
                {
                    BeginEdit(false);
                }
            }

            //Gestion du TAB pour edition directe
            else if (e.KeyCode == Keys.Tab)
            {
                // Reached only without Ctrl and outside an edit. After the base handling, the
                // selection is reset to the current cell alone through AjoutSelectionCellule, and
                // the key press is suppressed.
                e.SuppressKeyPress = true;

                ClearSelection();
                AjoutSelectionCellule(CurrentCell.RowIndex, CurrentCell.ColumnIndex);
            }
        }

        /// <summary>
        /// formattage des cellules, appel la fonction de formattage
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // The column's FormatCell rewrites the raw value first, so the base call, which raises
            // the CellFormatting event, hands the handlers the already formatted value.
            if (this.Columns[e.ColumnIndex] != null)
            {
                e.Value = Columns[e.ColumnIndex].FormatCell(e.Value);
            }
            base.OnCellFormatting(e);
        }

        /// <summary>
        /// evenement gestion souris sortie de la zone
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void OnMouseLeave(EventArgs e)
        {
            //mise à jour des entetes de colonne
            Point _Point = Cursor.Position;

            // Stopped before the suspended-layout check, so leaving the control ends autoscrolling
            // even while layout is suspended.
            StopAutoscrollTimer();

            //Declenchement lors de l'affichage de la grille
            if (_blnSuspendLayout)
            {
                // While the flag is set, the hit test, the group highlight reset and the base call
                // are all skipped.
                return;
            }

            // Cursor.Position is in screen coordinates, and HitTest needs client coordinates.
            _Point = this.PointToClient(_Point);
            DataGridView.HitTestInfo Test = HitTest(_Point.X, _Point.Y);

            // The group header highlight is cleared only when the pointer is over a scroll bar or
            // over no grid element at that moment; over a cell or a header it is kept.
            if ((Test.Type == DataGridViewHitTestType.HorizontalScrollBar || Test.Type == DataGridViewHitTestType.VerticalScrollBar || Test.Type == DataGridViewHitTestType.None))
            {
                Groupes.ChangeHighLightGroup(null);
                Groupes.Invalidate();
            }
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// Only forwards to the base handler; the group highlight is reset on the leave side.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            //la position de la colonne a été changée
            base.OnColumnDisplayIndexChanged(e);
            // The header cell is cast to VsDataGridViewColumnHeaderCell, so every column must use
            // that header type; a grouped column's group recomputes its place after the base has
            // applied the new DisplayIndex.
            VsDataGridViewColumnHeaderCell oVsCell = (VsDataGridViewColumnHeaderCell)e.Column.HeaderCell;
            if (oVsCell.Groupe != null) //la colonne faisait partie d'un groupe, mais on l'a déplacée
            {
                oVsCell.Groupe.ChangeIndex(oVsCell);
            }
        }

        /// <summary>
        /// Faire les suspendLayout sniveau du datagridview
        /// </summary>
        /// <remarks></remarks>
        public new void SuspendLayout()
        {
            // This SuspendLayout hides the base method with new, so only calls made through a
            // VSDataGridView reference set the flag; a call through a Control reference suspends
            // layout without it.
            base.SuspendLayout();
            _blnSuspendLayout = true;
        }
        /// <summary>
        /// Faire les ResumeLayout sniveau du datagridview
        /// </summary>
        /// <remarks></remarks>
        public void ResumeLayout(bool performlayout)
        {
            base.ResumeLayout(performlayout);
            // The grid is repainted before the flag is cleared. Only this overload clears the
            // flag, because the parameterless ResumeLayout is the base method and leaves it set.
            this.Refresh();
            _blnSuspendLayout = false;
        }
        /// <summary>
        /// True between this class's SuspendLayout and ResumeLayout(bool).
        /// </summary>
        public bool Suspended
        {
            get
            {
                return _blnSuspendLayout;
            }
        }

        public List<VSDataGridViewColumn> getColumnsByDisplayOrder() //donne les entetes colonne triées par affichage
        {
            // The list is keyed by DisplayIndex, which the grid keeps distinct per column, so Add
            // meets no duplicate key and enumeration yields the columns from left to right, hidden
            // ones included.
            SortedList<int, VSDataGridViewColumn> MyList = new SortedList<int, VSDataGridViewColumn>();
            List<VSDataGridViewColumn> ColList = new List<VSDataGridViewColumn>();

            foreach (VSDataGridViewColumn oColumn in this.Columns)
            {
                MyList.Add(oColumn.DisplayIndex, oColumn);
            }

            foreach (KeyValuePair<int, VSDataGridViewColumn> ovalue in MyList)
            {
                ColList.Add(ovalue.Value);
            }

            return ColList;
        }

        public VSDataGridViewColumn getColumnByDisplayOrder(int p_intDisplayOrder) //donne les entetes colonne triées par affichage
        {
            List<VSDataGridViewColumn> MyList = new List<VSDataGridViewColumn>(Columns.Count);

            // Linear scan over all columns, hidden ones included. The first column whose
            // DisplayIndex matches is returned, or null when none does.
            foreach (VSDataGridViewColumn oColumn in this.Columns)
            {
                if (p_intDisplayOrder == oColumn.DisplayIndex)
                {
                    return oColumn;
                }
            }

            return null;
        }

        /// <summary>
        /// recuperer la liste des items dans la colonne
        /// </summary>
        /// <param name="p_intColumn"></param>
        /// <param name="p_introw"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public List<VSDataGridViewItemDataSource> getEditControlDataList(int p_intColumn, int p_introw)
        {
            //list to return
            List<VSDataGridViewItemDataSource> itemList = new List<VSDataGridViewItemDataSource>();
            // The event args carry a new empty list. A GetSourceList handler may fill it or
            // replace p_List, and p_List is returned afterwards, so with no handler the caller
            // gets an empty list.
            VSDataGridViewListEventArg e = new VSDataGridViewListEventArg(p_intColumn, p_introw, itemList);

            if (Columns[p_intColumn].List == null)
            {
                GetSourceList?.Invoke(this, e);//demande de la source sinon
            }
            else
            {
                // A column with its own List skips the event.
                e.p_List = Columns[p_intColumn].List;
            }
            return e.p_List;
        }

        #region BeginEdit EndEdit

        /// <summary>
        /// edition de cellule - recuperer la valeur puis le mettre dans la cellule
        /// </summary>
        /// <param name="p_SelectAll"></param>
        /// <param name="p_EditValue"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool BeginEdit(bool p_SelectAll, object p_EditValue)
        {
            // Starts the base edit and then loads p_EditValue into the custom editor: a text box
            // takes it as it is, and a date-time box takes it converted to a DateTime. oCell, the
            // last selected cell read before the edit begins, supplies the column whose
            // DataColumnType picks the conversion.
            DataGridViewCell oCell = getDerniereCelluleSelectionnee();

            base.BeginEdit(p_SelectAll);
            object ovalue = null;

            // No editor, or an editor of another type, gets no value; the method returns false in
            // every case.
            if (base.EditingControl != null)
            {
                // Exact type comparison: a class derived from the editing control gets no
                // handling.
                if (base.EditingControl.GetType() == typeof(VsDataGridViewTextBoxEditingControl))
                {
                    ((VsDataGridViewTextBoxEditingControl)base.EditingControl).Value = p_EditValue;
                    // Without select-all, the caret is placed after the last character of BoxText.
                    if (p_SelectAll)
                    {
                        ((VsDataGridViewTextBoxEditingControl)base.EditingControl).SelectAll();
                    }
                    else
                    {
                        ((VsDataGridViewTextBoxEditingControl)base.EditingControl).SelectionStart = ((VsDataGridViewTextBoxEditingControl)EditingControl).BoxText.Length;
                    }
                }
                else if (base.EditingControl.GetType() == typeof(VsDataGridViewDateTimeEditingControl))
                {
                    Type colType;
                    colType = Columns[oCell.ColumnIndex].DataColumnType;

                    // First step: ovalue is set only when the runtime type of p_EditValue fits the
                    // column type. Any mismatch leaves ovalue null, and the box keeps what
                    // base.BeginEdit gave it.
                    if (colType == typeof(DateTime) || colType == typeof(DateTimeOffset)) //date ou date heure
                    {
                        if (p_EditValue.GetType() == typeof(DateTime))
                        {
                            // The DateTime goes through its default string form and back, which
                            // keeps whole seconds only.
                            ovalue = DateTime.Parse(p_EditValue.ToString());
                        }
                    }
                    else if (colType == typeof(TimeSpan)) //Heure
                    {
                        // For a TimeSpan column a DateTime gives only its time of day; a value at
                        // 08:15 gives 08:15:00.
                        if (p_EditValue.GetType() == typeof(DateTime))
                        {
                            DateTime oDate = DateTime.Parse(p_EditValue.ToString());
                            ovalue = oDate.TimeOfDay;
                        }
                        else if (p_EditValue.GetType() == typeof(TimeSpan))
                        {
                            ovalue = (TimeSpan)p_EditValue;
                        }
                    }
                    else if (colType == typeof(Int16) || colType == typeof(Int32) || colType == typeof(Int64))//entier
                    {
                        if (p_EditValue.GetType() == typeof(Int16) || p_EditValue.GetType() == typeof(Int32) || p_EditValue.GetType() == typeof(Int64))
                        {
                            // Every integer width is turned into an int through its text; an Int64
                            // outside the int range makes int.Parse throw OverflowException.
                            ovalue = int.Parse(p_EditValue.ToString());
                        }
                    }

                    if (ovalue != null)
                    {
                        // The conversion depends on how the editor displays the value, not only on
                        // the column type. For a Time box, a TimeSpan value and integer minutes
                        // both get a date base.
                        switch (((VsDataGridViewDateTimeEditingControl)EditingControl).BoxDataType)
                        {
                            case eDateTimeBoxDataType.Date:
                            case eDateTimeBoxDataType.DateTime:

                                Type colType1;
                                colType1 = Columns[oCell.ColumnIndex].DataColumnType;

                                // A Date or DateTime box needs a full date, so a TimeSpan is added
                                // to the date part of MinDate.
                                if (colType1 == typeof(TimeSpan))
                                {
                                    ovalue = ((VsDataGridViewDateTimeEditingControl)EditingControl).MinDate.Date.Add(((TimeSpan)ovalue));
                                }
                                else if (colType1 == typeof(Int16) || colType1 == typeof(Int32) || colType1 == typeof(Int64))
                                {
                                    // An integer column holds minutes: 90 becomes 01:30, and then
                                    // MinDate's date at 01:30.
                                    ovalue = TimeSpan.FromMinutes(double.Parse(ovalue.ToString()));
                                    ovalue = ((VsDataGridViewDateTimeEditingControl)EditingControl).MinDate.Date.Add(((TimeSpan)ovalue));
                                }

                                break;
                            case eDateTimeBoxDataType.Time:


                                Type colType2;
                                colType2 = Columns[oCell.ColumnIndex].DataColumnType;

                                if (colType2 == typeof(Int16) || colType2 == typeof(Int32) || colType2 == typeof(Int64))
                                {
                                    ovalue = ((VsDataGridViewDateTimeEditingControl)EditingControl).MinDate.Date.Add(TimeSpan.FromMinutes(Convert.ToDouble(ovalue)));
                                }
                                else if (colType2 == typeof(TimeSpan))
                                {
                                    ovalue = ((VsDataGridViewDateTimeEditingControl)EditingControl).MinDate.Date.Add(((TimeSpan)ovalue));
                                }
                                break;
                        }

                        ((VsDataGridViewDateTimeEditingControl)base.EditingControl).BoxDate = (DateTime)ovalue;
                    }

                    // The date box has no caret placement when select-all is false.
                    if (p_SelectAll)
                    {
                        ((VsDataGridViewDateTimeEditingControl)EditingControl).SelectAll();
                    }
                }
            }
            return false;
        }
        public bool BeginEdit(bool p_SelectAll)
        {
            // Has the same signature as the virtual base BeginEdit(bool) but does not override it.
            // Calls through a VSDataGridView reference land here and always return false, whatever
            // the base reports; calls through a DataGridView reference reach the base method.
            DataGridViewCell oCell = getDerniereCelluleSelectionnee();

            base.BeginEdit(p_SelectAll);

            return false;
        }
        public bool EndEdit()
        {
            int intColumn;
            int intRow;
            object newValue;
            // During disposal nothing is read or committed and no event is raised.
            if (_blnDisposing)
            {
                return false;
            }

            if (base.EditingControl != null)
            {
                // The position and the editor value are captured before base.EndEdit, because once
                // the edit ends EditingControl is no longer available to f_GetValue.
                intColumn = base.CurrentCell.ColumnIndex;
                intRow = base.CurrentCell.RowIndex;
                newValue = f_GetValue(base.EditingControl);

                try
                {
                    // Exceptions from the commit are swallowed, and the comparison and the event
                    // still follow.
                    base.EndEdit();
                }
                catch (Exception)
                {
                }
                
                // Using != on two object operands compares references, so DataModified is raised
                // unless both are the same instance or both are null; two separately boxed equal
                // numbers count as a change.
                if (newValue != Rows[intRow].Cells[intColumn].Value)
                {
                    DataModified?.Invoke(this, (new VSDataGridViewCellModifiedEventArg(intColumn, intRow, newValue)));
                }
                                
            }
            return false;
        }
        public bool EndEdit(bool p_force)
        {
            int intColumn;
            int intRow;


            // Commits the same way as EndEdit() but without the disposal check; p_force raises
            // DataModified even when the value compares equal.
            object newValue = null;

            if (base.EditingControl != null)
            {
                intColumn = base.CurrentCell.ColumnIndex;
                intRow = base.CurrentCell.RowIndex;
                newValue = f_GetValue(base.EditingControl);

                try
                {
                    base.EndEdit();
                }
                catch
                {
                }
                
                if (p_force || newValue != Rows[intRow].Cells[intColumn].Value)
                {
                    DataModified?.Invoke(this, (new VSDataGridViewCellModifiedEventArg(intColumn, intRow, newValue)));
                }
            }

            return false;
        }

        private object f_GetValue(Control p_Control)
        {
            object Value;

            // A missing, disposed or handle-less control gives null, which the EndEdit overloads
            // then compare like any other value.
            if (p_Control == null || p_Control.IsDisposed || !p_Control.IsHandleCreated)
            {
                return null;
            }

            // selon le contrôle
            switch (p_Control.GetType())
            {
                // The cases match the exact runtime type only; any other control, including a
                // subclass of these, yields null.
                case var @case when @case == typeof(VsDataGridViewCheckBoxEditingControl):
                    // c'est un checkbox
                    Value = ((VsDataGridViewCheckBoxEditingControl)p_Control).Checked;
                    break;
                case var case1 when case1 == typeof(VsDataGridViewTextBoxEditingControl):
                    ((VsDataGridViewTextBoxEditingControl)p_Control).Validate();
                    Value = ((VsDataGridViewTextBoxEditingControl)p_Control).Value;
                    break;
                case var case2 when case2 == typeof(VsDataGridViewMaskedTextBoxEditingControl):
                    Value = ((VsDataGridViewMaskedTextBoxEditingControl)p_Control).Text;
                    break;
                case var case3 when case3 == typeof(VsDataGridViewComboBoxEditingControl):
                    // The combo box and list editors hand back their code or key rather than the
                    // text shown, and the tree view hands back SelectedValue.
                    Value = ((VsDataGridViewComboBoxEditingControl)p_Control).SelectedCode;
                    break;
                case var case4 when case4 == typeof(VsDataGridViewDateTimeEditingControl):
                    ((VsDataGridViewDateTimeEditingControl)p_Control).Validate();

                    Value = ((VsDataGridViewDateTimeEditingControl)p_Control).BoxDate;

                    //REGLE APPLIQUEE : SI COLONNE EST DE TYPE TIMESPAN ALORS CONVERSION DANS TIMESPAN
                    switch (Columns[CurrentCell.ColumnIndex].ColumnType)
                    {
                        // The column's ColumnType decides the shape handed back. Date keeps the
                        // date part at midnight, TimeSpan and MinTimeSpan keep the time of day,
                        // IntTimeSpan gives minutes, and other column types return the full
                        // DateTime.
                        case eTextBoxColumnType.Date:
                            Value = ((DateTime)Value).Date;
                            break;
                        case eTextBoxColumnType.MinTimeSpan:
                        case eTextBoxColumnType.TimeSpan:
                            Value = ((DateTime)Value).TimeOfDay;
                            break;
                        case eTextBoxColumnType.IntTimeSpan:
                            // Gives a double: 14:30 gives 870, and seconds add a fractional part.
                            Value = ((DateTime)Value).TimeOfDay.TotalMinutes;
                            break;
                    }
                   
                    break;
                case var case5 when case5 == typeof(VsDataGridViewFormatEditingControl):
                    Value = ((VsDataGridViewFormatEditingControl)p_Control).Text;
                    break;
                case var case6 when case6 == typeof(VsDataGridViewListeEditingControl):
                    Value = ((VsDataGridViewListeEditingControl)p_Control).SelectedKey;
                    break;
                case var case7 when case7 == typeof(VsDataGridViewTreeViewEditingControl):
                    Value = ((VsDataGridViewTreeViewEditingControl)p_Control).SelectedValue;
                    break;
                default:
                    Value = null;
                    break;
            }

            return Value;
        }

        public bool EndEdit(DataGridViewDataErrorContexts context)
        {
            int intColumn;
            int intRow;

            // Commits with the given error context and raises DataModified without a value,
            // whether or not anything changed. Any exception, such as a null CurrentCell, skips
            // the event; the result is false either way.
            try
            {
                intColumn = base.CurrentCell.ColumnIndex;
                intRow = base.CurrentCell.RowIndex;
                base.EndEdit(context);
                DataModified?.Invoke(this, (new VSDataGridViewCellModifiedEventArg(intColumn, intRow)));
            }
            catch (Exception)
            {
            }
            return false;
        }

        #endregion


        /// <summary>
        /// combox volume control
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        public void EditSelectedValueChange(DataGridViewCellEventArgs e)
        {
            // An editor must be open, since EditingControl is dereferenced first. Only combo box
            // and tree view editors raise CodeChanged, each with SelectedValue as a string.
            Type ControlType = EditingControl.GetType();

            if (ControlType == typeof(VsDataGridViewComboBoxEditingControl))
            {
                CodeChanged?.Invoke(this, new VSDatagridViewCodeChangedEventArg(e.ColumnIndex, e.RowIndex, ((VsDataGridViewComboBoxEditingControl)EditingControl).SelectedValue.ToString()));
            }
            else if (ControlType == typeof(VsDataGridViewTreeViewEditingControl))
            {
                CodeChanged?.Invoke(this, new VSDatagridViewCodeChangedEventArg(e.ColumnIndex, e.RowIndex, ((VsDataGridViewTreeViewEditingControl)EditingControl).SelectedValue.ToString()));
            }
        }

        public void CalcAutosize()
        {
            // Shares the free width of the grid equally among the displayed autosize columns while
            // respecting each column's MinimumWidth.
            List<VSDataGridViewColumn> dcOne;
            int Rest = 0;
            int intLargeurTotale = 0; //largeur totale
            int intNewWidth = 0; ////nouvelle largeur
            bool blnChange = true;
            bool blOffscreen = false;

            //recuperer la liste des colonnes autofit
            dcOne = new List<VSDataGridViewColumn>();
            Rest = 0;
            intLargeurTotale = 0;
            intNewWidth = 0;
            blnChange = true;

            //largeur du RowHeader
            if (RowHeadersVisible)
            {
                // Rest collects the width already taken: the row header, then every displayed
                // fixed-width column.
                Rest = RowHeadersWidth;
            }

            //boucler l'ensemble de sc olonnes visibles
            foreach (VSDataGridViewColumn oColumn in Columns)
            {
                // Hidden columns count for nothing. A visible but undisplayed column is neither
                // sized nor counted, but it switches to the fixed budget below.
                if (oColumn.Visible)
                {
                    //si displayed alors ajuster
                    if (oColumn.Displayed)
                    {
                        //interne
                        if (oColumn.Autosize)
                        {
                            dcOne.Add(oColumn);//liste des colonnes à autosize
                            //VSDataGridView permet de gérer des colonnes autosize et des largeurs calculées
                            //Exemple: La grille prend 2/3 de l'écran   et on l'agrandit au 5/6. Toutes les colonnes sont en autosize.
                            //On calcule la largeur des colonnes autosize. On stocke dans une liste les colonnes à autosize, 
                            //On calcule la largeur des colonnes non autosize et la soustrait a la largeur totale puis on divise  arrondi par le nb de colonnes restantes pour
                            //trouver la nouvelle largeur par colonne
                        }
                        else
                        {
                            Rest += oColumn.Width;
                        }
                    }
                    else
                    {
                        blOffscreen = true;//s'il en trouve une, intLargeurTotale ça sera 65535
                    }
                }
            }

            if (!blOffscreen)
            {
                // Free width is the control width minus Rest minus the vertical scroll bar width,
                // which is subtracted in all cases.
                intLargeurTotale = (this.Width - Rest - VerticalScrollBar.Width);//largeur totale
            }
            else
            {
                // With columns out of view the budget is fixed at 65535, so two autosize columns
                // get 32767 each unless their minimum is larger.
                intLargeurTotale = 65535;
            }

            // Each pass gives every remaining column an equal integer share. A column whose
            // MinimumWidth is at least that share is fixed at its minimum and its width leaves the
            // budget, and any such change triggers another pass for the rest.
            while (blnChange && dcOne.Count > 0 && intLargeurTotale > 0)
            {
                // Example: 300 pixels with minimums 150, 20 and 20 gives a share of 100, so the
                // first column takes 150 and leaves 150. The next pass gives the other two 75
                // each, overwriting their 100, and since nothing changes the loop ends.
                intNewWidth = (intLargeurTotale / dcOne.Count);

                //copier au cas ou on rentre plus d'une fois dans la boucle
                List<VSDataGridViewColumn> dcTwo = new List<VSDataGridViewColumn>();
                // Copied because dcOne is rebuilt during the pass with only the columns that took
                // the share.
                dcTwo.AddRange(dcOne);
                dcOne = new List<VSDataGridViewColumn>();

                blnChange = false;

                foreach (VSDataGridViewColumn oColumn1 in dcTwo)
                {
                    //largeur mini est plus grande?
                    if (((oColumn1).MinimumWidth >= intNewWidth))
                    {
                        oColumn1.Width = oColumn1.MinimumWidth;
                        // Subtracting here does not change the share used for the rest of this
                        // pass, so the budget can fall below zero.
                        intLargeurTotale = (intLargeurTotale - oColumn1.MinimumWidth);
                        blnChange = true;
                    }
                    else
                    {
                        //nouvelle largeur
                        oColumn1.Width = intNewWidth;
                        dcOne.Add(oColumn1);
                    }
                }
            }

            // When the minimums exceed the budget, the columns still holding a share are set to
            // their minimum, and a column whose MinimumWidth is 0 keeps its width. This includes
            // the case where no pass ran because the free width was already negative.
            if (dcOne.Count > 0 && intLargeurTotale < 0)
            {
                foreach (VSDataGridViewColumn oColumn2 in dcOne)
                {
                    if (oColumn2.MinimumWidth > 0)
                    {
                        oColumn2.Width = oColumn2.MinimumWidth;
                    }
                }
            }
        }

        /// <summary>
        /// The permanent filter always applies. A caller filter is ANDed to it, e.g. "(Actif = 1) And
        /// (Nom LIKE 'A%')". A null, empty or blank filter leaves only the permanent one.
        /// </summary>
        public void SetFilter(string p_Filtre)
        {
            //calcul de la fonction de filtre permanent
            if (!string.IsNullOrWhiteSpace(_strFiltrePermanent))//filtre permanent
            {
                if (!string.IsNullOrWhiteSpace(p_Filtre))
                {
                    _strFiltreCourant = "(" + _strFiltrePermanent + ") And (" + p_Filtre + ")";
                }
                else
                {
                    _strFiltreCourant = _strFiltrePermanent;
                }
            }
            else //pas de filtre permanent
            {
                if (!String.IsNullOrWhiteSpace(p_Filtre))
                {
                    _strFiltreCourant = p_Filtre;
                }
                else
                {
                    _strFiltreCourant = String.Empty;
                }
            }

            //execution de la fonction ou triage
            if (_oCurrentDatasource != null)
            {
                // The filter is applied by rebinding: the stored source or its default view
                // becomes DataSource and gets RowFilter. Types match exactly or by direct base
                // class, so a class two levels below DataView, DataTable or DataSet falls to the
                // last branch.
                if (_oCurrentDatasource.GetType() == typeof(System.Data.DataView) || _oCurrentDatasource.GetType().BaseType == typeof(System.Data.DataView))
                {
                    DataSource = _oCurrentDatasource;
                    ((System.Data.DataView)DataSource).RowFilter = _strFiltreCourant;
                }
                else if (_oCurrentDatasource.GetType() == typeof(System.Data.DataTable) || _oCurrentDatasource.GetType().BaseType == typeof(System.Data.DataTable))
                {
                    // A DataTable is bound through its DefaultView, whose RowFilter is shared by
                    // every user of that view.
                    DataSource = ((System.Data.DataTable)_oCurrentDatasource).DefaultView;
                    ((System.Data.DataView)DataSource).RowFilter = _strFiltreCourant;
                }
                else if (_oCurrentDatasource.GetType() == typeof(System.Data.DataSet) || _oCurrentDatasource.GetType().BaseType == typeof(System.Data.DataSet))
                {
                    // For a DataSet the table is named by _strCurrentDataMember; when that is
                    // blank, DataSource is left as it was with no filter set, though Calculate is
                    // still raised.
                    if (_strCurrentDataMember.Trim().Length > 0)
                    {
                        DataSource = (((System.Data.DataSet)_oCurrentDatasource).Tables[_strCurrentDataMember]).DefaultView;
                        ((System.Data.DataView)DataSource).RowFilter = _strFiltreCourant;
                    }
                }
                else
                {
                    // Any other source is rebound as it is, without the filter.
                    DataSource = _oCurrentDatasource;
                }

                // Calculate is raised after each rebinding but not when there is no source.
                Calculate?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                // Without a stored source the grid is unbound, and the computed filter stays in
                // _strFiltreCourant.
                this.DataSource = null;
            }
        }

        /// <summary>
        /// trier la colonne column
        /// </summary>
        /// <param name="p_Column"></param>
        /// <param name="p_Direction"></param>
        /// <remarks></remarks>
        public override void Sort(DataGridViewColumn p_Column, System.ComponentModel.ListSortDirection p_Direction)
        {
            // Ignored while _blnresize is set, without touching the glyphs or raising Sorted.
            if (_blnresize)//dans le cas ou le tri est appelle jsute aprés un resize, rendre la main
            {
                return;
            }

            if (p_Column == null)
            {
                return;
            }

            // Also ignored when several whole columns are selected.
            if ((CurrentSelectionType == eDataGridViewTypeSelection.Colonne && CurrentSelectionColumns.Count > 1))
            {
                return;//empecher de faire un triage sur une selection de colonnes multiples
            }

            // Every glyph is cleared first, so after a sort only the requested column shows one,
            // even when its linked column supplied the order.
            foreach (VSDataGridViewColumn oCol in this.Columns)
            {
                oCol.GetHeaderCell.SortGlyphDirection = SortOrder.None;
            }

            // Programmatic columns go through the sort string: UnSort(false) empties it without
            // raising DefaultSort, so AddSort leaves this column as the only clause.
            if (p_Column.SortMode == DataGridViewColumnSortMode.Programmatic)
            //trier si la colonne est en programatique
            {
                this.UnSort(false);
                this.AddSort(p_Column, p_Direction);
            }
            else if (!((VSDataGridViewColumn)p_Column).RelationActive && ((VSDataGridViewColumn)p_Column).IsDataBound)//trier si liee et pas de relation
            {
                // Bound columns without an active relation use the base grid sort.
                base.Sort(p_Column, p_Direction);
            }
            else if (((VSDataGridViewColumn)p_Column).SortedLinkColumn != -1) // trier ma colonne liée
            {
                // Otherwise the linked column is sorted. With no link and no binding nothing is
                // sorted, yet the glyph is still set below.
                base.Sort(Columns[((VSDataGridViewColumn)p_Column).SortedLinkColumn], p_Direction);
            }

            Columns[p_Column.Name].GetHeaderCell.SortGlyphDirection = p_Direction == System.ComponentModel.ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;

            // A copy in progress does not outlive a sort; it is cleared on both sides before
            // Sorted is raised.
            if (_CopieCell.Copie_En_Cours())//changement de tri avec copie en cours, annuler
            {
                f_Copier_Effacer();
                _CopieCell.Clear();
            }


            // Raises Sorted on every path that got past the early returns.
            OnSorted(EventArgs.Empty);
        }

        /// <summary>
        /// enlever le tri
        /// </summary>
        /// <param name="p_blnEvent"></param>
        /// <remarks></remarks>
        public void UnSort(bool p_blnEvent)
        {
            // Any edit is committed and the current cell cleared before the sort string changes.
            // _LastSelectedCell is made current again afterwards if it still belongs to a grid.
            if (this.IsCurrentCellInEditMode)
            {
                this.EndEdit();
            }

            CurrentCell = null;

            // With no DataSource the current cell stays null.
            if (DataSource == null)
            {
                return;
            }

            Type MyType = DataSource.GetType();

            // Only an exact DataView, DataTable or DataSet has its sort emptied, a DataSet through
            // the table named by DataMember; the glyphs are not reset here.
            if (MyType == typeof(System.Data.DataView))
            {
                ((System.Data.DataView)DataSource).Sort = string.Empty;
            }
            else if (MyType == typeof(System.Data.DataTable))
            {
                ((System.Data.DataTable)DataSource).DefaultView.Sort = string.Empty;
            }
            else if (MyType == typeof(System.Data.DataSet))
            {
                ((System.Data.DataSet)DataSource).Tables[base.DataMember].DefaultView.Sort = string.Empty;
            }

            if (_LastSelectedCell != null && _LastSelectedCell.DataGridView != null)
            {
                CurrentCell = _LastSelectedCell;
            }

            // DefaultSort is raised only when requested, as the context menu's cancel item does;
            // Sort passes false.
            if (p_blnEvent && DefaultSort != null)
            {
                DefaultSort(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// enlever le tri sur la colonne
        /// </summary>
        /// <param name="p_Column"></param>
        /// <remarks></remarks>
        public void RemoveSort(VSDataGridViewColumn p_Column)
        {
            // Removes one column's clause from the sort string and writes the remaining clauses
            // back in their order.
            string strSort = string.Empty;

            if (this.IsCurrentCellInEditMode)
            {
                this.EndEdit();
            }

            this.CurrentCell = null;

            if (DataSource == null)
            {
                return;
            }

            Type MyType = DataSource.GetType();

            if (MyType == typeof(System.Data.DataView))
            {
                strSort = ((System.Data.DataView)DataSource).Sort;
            }
            else if (MyType == typeof(System.Data.DataTable))
            {
                strSort = ((System.Data.DataTable)DataSource).DefaultView.Sort;
            }
            else if (MyType == typeof(System.Data.DataSet))
            {
                strSort = ((System.Data.DataSet)DataSource).Tables[base.DataMember].DefaultView.Sort;
            }

            // The property name is found as plain text at its first occurrence. The arithmetic
            // assumes the clause is written the way AddSort writes it, "[Name] DIR", so intStart -
            // 1 is its opening bracket.
            if (strSort.Contains(p_Column.DataPropertyName))
            {
                int intStart = strSort.IndexOf(p_Column.DataPropertyName);
                int intEnd = strSort.IndexOf(",", intStart);

                // When a comma precedes the bracket, intStart moves back one so that the removal
                // starts at that comma.
                if (intStart > 1 && strSort.Substring(intStart - 2, 1) == ",")
                {
                    intStart -= 1;
                }

                // Example with "[A] ASC,[B] DESC,[C] ASC": removing B gives intStart 9, moved back
                // to 8, and intEnd 16, so Remove(7, 9) drops ",[B] DESC" and leaves "[A] ASC,[C]
                // ASC".
                if (intEnd > 0)
                {
                    strSort = strSort.Remove(intStart - 1, intEnd - intStart + 1);
                }
                else
                {
                    // For the last clause everything from its comma or bracket to the end goes, so
                    // "[A] ASC,[B] DESC" without B becomes "[A] ASC".
                    strSort = strSort.Remove(intStart - 1, ((strSort.Length) - (intStart)) + 1);
                }
            }
            else
            {
                // A column absent from the sort leaves the source untouched; only the current cell
                // is restored.
                if (_LastSelectedCell != null && _LastSelectedCell.DataGridView != null)
                {
                    CurrentCell = _LastSelectedCell;
                }

                return;
            }

            // Removing the first clause leaves a leading comma, so "[A] ASC,[B] DESC" without A
            // becomes ",[B] DESC", trimmed here to "[B] DESC".
            if (strSort.Length > 0 && strSort.Substring(0, 1) == ",")
            {
                strSort = strSort.Remove(0, 1);
            }

            Type MyType1 = DataSource.GetType();

            if (MyType1 == typeof(System.Data.DataView))
            {
                ((System.Data.DataView)DataSource).Sort = strSort;
            }
            else if (MyType1 == typeof(System.Data.DataTable))
            {
                ((System.Data.DataTable)DataSource).DefaultView.Sort = strSort;
            }
            else if (MyType1 == typeof(System.Data.DataSet))
            {
                ((System.Data.DataSet)DataSource).Tables[base.DataMember].DefaultView.Sort = strSort;
            }

            if (_LastSelectedCell != null && _LastSelectedCell.DataGridView != null)
            {
                CurrentCell = _LastSelectedCell;
            }
        }

        /// <summary>
        /// ajouterle tri  sur la colonne ou changer son ordre de tri
        /// </summary>
        /// <param name="p_Column"></param>
        /// <param name="p_Direction"></param>
        /// <remarks></remarks>
        public void AddSort(DataGridViewColumn p_Column, ListSortDirection p_Direction)
        {
            // Adds a clause for the column, or replaces its clause in place, so a multi-column
            // sort keeps its key order while one direction changes.
            string strSort = string.Empty;
            VSDataGridViewColumn oCol = (VSDataGridViewColumn)p_Column; //defini la colonne liee

            if (DataSource == null)
            {
                return;
            }

            // A column with SortedLinkColumn set is sorted by the linked column's name, while the
            // glyph and the SortColumn event still use p_Column.
            if (oCol.SortedLinkColumn != -1)  //il y a une colonne liée
            {
                oCol = Columns[oCol.SortedLinkColumn];
            }


            if (IsCurrentCellInEditMode)
            {
                EndEdit();
            }

            CurrentCell = null;


            Type MyType = DataSource.GetType();

            if (MyType == typeof(System.Data.DataView))
            {
                strSort = ((System.Data.DataView)DataSource).Sort;
            }
            else if (MyType == typeof(System.Data.DataTable))
            {
                strSort = ((System.Data.DataTable)DataSource).DefaultView.Sort;
            }
            else if (MyType == typeof(System.Data.DataSet))
            {
                strSort = ((System.Data.DataSet)DataSource).Tables[base.DataMember].DefaultView.Sort;
            }


            string strDirection = string.Empty;

            // Only the two ListSortDirection values are handled, so a valid direction gives ASC or
            // DESC.
            switch (p_Direction)
            {
                case ListSortDirection.Ascending:
                    strDirection = "ASC";
                    break;
                case ListSortDirection.Descending:
                    strDirection = "DESC";
                    break;
            }


            int intStart = -1;
            int intEnd = -1;
            string strColName = string.Empty;

            //verifier si c'est un Dataset avec un parentTable, dans ce cas utiliser le .ColumnRelationName
            //sinon utiliser le standard
            if (oCol.RelationActive)
            {
                // With an active relation the name takes the "Parent(relation).column" form, for a
                // value taken from a parent table.
                strColName = "Parent(" + oCol.RelationName + ")." + oCol.ColumnRelationName;
            }
            else
            {
                strColName = oCol.DataPropertyName;
            }



            // Presence is tested with the opening bracket, then the position is found without it.
            // The removal follows RemoveSort's arithmetic and leaves intStart where the old clause
            // began.
            if (strSort.Contains("[" + strColName))
            {
                intStart = strSort.IndexOf(strColName);
                intEnd = strSort.IndexOf(",", intStart);

                if (intStart > 1 && strSort.Substring(intStart - 2, 1) == ",")
                {
                    intStart -= 1;
                }

                if (intEnd > 0)
                {
                    strSort = strSort.Remove(intStart - 1, intEnd - intStart + 1);
                }
                else
                {
                    strSort = strSort.Remove(intStart - 1, ((strSort.Length) - (intStart)) + 1);
                }
            }




            // Example: "[A] ASC,[B] DESC" with A set to DESC gives intStart 1. Removing "[A] ASC"
            // leaves ",[B] DESC", and the clause goes back at 0 without a comma, giving "[A]
            // DESC,[B] DESC".
            if (strSort.Trim().Length > 0)
            {
                if (intStart >= 0)
                {
                    if (intStart == 1)
                    {
                        strSort = strSort.Insert(intStart - 1, "[" + strColName + "] " + strDirection);
                    }
                    else
                    {
                        // A later clause goes back at its comma position with its own comma, so
                        // setting B to ASC removes ",[B] DESC" at 7 and inserts ",[B] ASC" there.
                        strSort = strSort.Insert(intStart - 1, ",[" + strColName + "] " + strDirection);
                    }
                }
                else
                {
                    // A column not yet sorted is appended as the last, least significant key.
                    strSort = strSort + ",[" + strColName + "] " + strDirection;
                }
            }
            else
            {
                // When nothing else remains, including when the removed clause was the only one,
                // the string becomes this single clause.
                strSort = "[" + strColName + "] " + strDirection;
            }

            //ajout du tri a la source
            Type MyType1 = DataSource.GetType();

            // Only an exact DataView, DataTable or DataSet receives the string.
            if (MyType1 == typeof(System.Data.DataView))
            {
                ((System.Data.DataView)DataSource).Sort = strSort;
            }
            else if (MyType1 == typeof(System.Data.DataTable))
            {
                ((System.Data.DataTable)DataSource).DefaultView.Sort = strSort;
            }
            else if (MyType1 == typeof(System.Data.DataSet))
            {
                ((System.Data.DataSet)DataSource).Tables[base.DataMember].DefaultView.Sort = strSort;
            }
            else
            {
                //triage en evenementiel
                SortColumn?.Invoke((VSDataGridViewColumn)p_Column, p_Direction);

                // Other sources are sorted by the SortColumn handler, then rebound from
                // _oCurrentDatasource and repainted; the computed string is not used for them.
                DataSource = _oCurrentDatasource;
                this.Invalidate();
            }

            if (_LastSelectedCell != null && _LastSelectedCell.DataGridView != null)
            {
                CurrentCell = _LastSelectedCell;
            }

            // The glyph goes on p_Column even when its linked column was sorted. AddSort does not
            // reset the other glyphs; ClearSort and the Sort override do.
            Columns[p_Column.Name].GetHeaderCell.SortGlyphDirection = p_Direction == System.ComponentModel.ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
        }

        /// <summary>
        /// la propriete sort de la grille
        /// </summary>
        /// <remarks></remarks>
        public string SortString
        {
            get
            {
                string strSort;

                strSort = string.Empty;

                // Reads the sort string of the bound view; the result is empty with no source or
                // with another source type.
                if (DataSource != null)
                {
                    Type MyType = DataSource.GetType();

                    if (MyType == typeof(System.Data.DataView))
                    {
                        strSort = ((System.Data.DataView)DataSource).Sort;
                    }
                    else if (MyType == typeof(System.Data.DataTable))
                    {
                        strSort = ((System.Data.DataTable)DataSource).DefaultView.Sort;
                    }
                    else if (MyType == typeof(System.Data.DataSet))
                    {
                        strSort = ((System.Data.DataSet)DataSource).Tables[base.DataMember].DefaultView.Sort;
                    }
                }
                return strSort;
            }

            set
            {
                // A null value is ignored; any other string clears the current sort first through
                // f_SetSort.
                if (value != null)
                {
                    f_SetSort(value);
                }
            }
        }

        private void f_SetSort(string p_Sort)
        {
            // Clauses are split on commas and each clause on single spaces, then added again
            // through AddSort in order, so the first clause stays the primary key.
            string[] Sorts = p_Sort.Split(',');
            int I;
            VSDataGridViewColumn oCol;

            this.ClearSort();

            for (I = 0; I < Sorts.Length; I++)
            {
                string[] SubSorts = Sorts[I].Split(' ');
                // Only one or two pieces are used: "[A]" sorts ascending and "[A] DESC"
                // descending. A clause with a leading or doubled space, such as " B DESC" after ",
                // ", splits into three pieces and is skipped, and since Split always returns at
                // least one piece, case 0 is never taken.
                switch (SubSorts.Length)
                {
                    case 0:
                        break;
                    case 1:  //un seul tri applique, pas de sens, mettre un sens sur le ghraphique
                        oCol = f_getColumnbyDatacolumnName(SubSorts[0]);
                        if (oCol != null)
                        {
                            this.AddSort(oCol, ListSortDirection.Ascending);
                        }
                        break;
                    case 2:
                        oCol = null;
                        oCol = f_getColumnbyDatacolumnName(SubSorts[0]);
                        if (oCol != null)
                        {
                            // Any direction text containing ASC in any letter case sorts
                            // ascending, and everything else, DESC included, sorts descending.
                            if (SubSorts[1].ToUpper().Contains("ASC"))
                            {
                                this.AddSort(oCol, ListSortDirection.Ascending);
                            }
                            else
                            {
                                this.AddSort(oCol, ListSortDirection.Descending);
                            }
                        }
                        break;
                    default:
                        break;

                }
            }
        }

        public void ClearSort()
        {
            //si le sort est vide effacer le les icones
            if (this.IsCurrentCellInEditMode)
            {
                // Commits any edit, empties the sort string of the bound view and removes every
                // sort glyph. Unlike UnSort it leaves the current cell alone and raises nothing,
                // and with no DataSource it returns before the glyphs are reset.
                this.EndEdit();
            }

            if (DataSource == null)
            {
                return;
            }

            Type MyType = DataSource.GetType();

            if (MyType == typeof(System.Data.DataView))
            {
                ((System.Data.DataView)DataSource).Sort = string.Empty;
            }
            else if (MyType == typeof(System.Data.DataTable))
            {
                ((System.Data.DataTable)DataSource).DefaultView.Sort = string.Empty;
            }
            else if (MyType == typeof(System.Data.DataSet))
            {
                ((System.Data.DataSet)DataSource).Tables[base.DataMember].DefaultView.Sort = string.Empty;
            }

            //enlever les pictogrammes
            foreach (VSDataGridViewColumn oCol in this.Columns)
            {
                oCol.GetHeaderCell.SortGlyphDirection = SortOrder.None;
            }

            return;
        }

        private VSDataGridViewColumn f_getColumnbyDatacolumnName(string p_Name)
        {
            VSDataGridViewColumn oCol = null;
            // Brackets are stripped so that "[Name]" from a sort string matches DataPropertyName,
            // with a null DataPropertyName comparing as empty; the first match wins, and null is
            // returned when none matches.
            string strName = p_Name.Replace("[", "").Replace("]", "");
            foreach (VSDataGridViewColumn oColIn in this.Columns)
            {
                if ((oColIn.DataPropertyName ?? "") == (strName ?? ""))
                {
                    oCol = oColIn;
                    break;
                }
            }

            return oCol;
        }

        private void OnclickMenu(object sender, EventArgs e)
        {
            DataGridView.HitTestInfo Test;

            // The hit test uses the stored _CurrentClickPosition rather than the current pointer
            // position.
            Test = this.HitTest(_CurrentClickPosition.X, _CurrentClickPosition.Y);

            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                // The item's Tag must hold a boxed int, which selects the action; 11 and 12 do
                // nothing, and 2 only shows a message.
                switch ((int)((ToolStripMenuItem)sender).Tag)
                {
                    case 11:
                        break;
                    case 12: //remove
                        break;
                    default:
                        break;
                    case 1:
                        Copier(null); //copy
                        break;
                    case 15:
                        // Content copy passes the clicked cell, whereas plain copy passes null.
                        Copier((VsDataGridViewCell)Rows[Test.RowIndex].Cells[Test.ColumnIndex]); //copy contenu
                        break;
                    case 2:
                        MessageBox.Show("Couper sélection");
                        break;
                    case 3:
                        Coller((VsDataGridViewCell)Rows[Test.RowIndex].Cells[Test.ColumnIndex]); //paste
                        break;
                    case 4:
                        Rows[Test.RowIndex].Cells[Test.ColumnIndex].Selected = false; //remove selection
                        break;
                    case 5:
                        Rows[Test.RowIndex].Cells[Test.ColumnIndex].Selected = true; //select
                        break;
                    case 6:
                        RowSelectionRemove(Test.RowIndex); //remove selection ligne
                        break;
                    case 7:
                        RowSelectionAdd(Test.RowIndex); //ajout selection ligne
                        break;
                    case 8:
                        // Menu sorting goes through the Sort override, with all of its early
                        // returns.
                        this.Sort(Columns[Test.ColumnIndex], ListSortDirection.Ascending);  //sort asc
                        break;
                    case 9:
                        this.Sort(Columns[Test.ColumnIndex], ListSortDirection.Descending); //sort desc
                        break;
                    case 10:
                        // The only call in this class that asks UnSort to raise DefaultSort.
                        this.UnSort(true); //sort annuler
                        break;
                    case 13: //undo
                        Annuler();
                        break;
                    case 14: //redo
                        Refaire();
                        break;
                    case 16://autoriser l'edition
                        // Switches the edit mode of the whole grid; in EditProgrammatically mode,
                        // F2 in OnKeyDown is the keyboard way into an edit.
                        this.EditMode = DataGridViewEditMode.EditOnEnter;
                        break;
                    case 17://interdire l'edition
                        this.EditMode = DataGridViewEditMode.EditProgrammatically;
                        break;
                }
            }
        }
    }
}
