/*
 * Drives the grid's selection, editing commits and totals from its mouse, keyboard and scroll
 * overrides. Selection changes go through the class's CellSelection*, RowSelection* and
 * ColumnSelection* helpers, not only the base grid. A mouse press picks the new selection from the
 * modifier keys, the selection mode and what was hit, and stores the clicked row in
 * _BeginSelectionIndex/_EndSelectionIndex as the anchor for later Shift clicks. Mouse moves extend
 * that selection while _blnStartMultiSelect stays set between mouse down and mouse up. Key up
 * grows or shrinks a Shift selection using the direction and Shift state left by the previous key,
 * and the key-preview and dialog-key overrides save the editor's value before the base grid moves.
 * Value commits in SumVisible columns raise Calculate, and _blnSuspendLayout makes most mouse
 * handlers return at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public partial class VSDataGridView : System.Windows.Forms.DataGridView
    {
        #region "evenements"
        /// <summary>
        /// Handles a press in three stages. If a cell is being edited, the edit is committed and
        /// the selection follows the click. Otherwise, unless the grid is full-row with MultiSelect
        /// on, a left press made while the current cell is not selected is handled on its own. The
        /// rest applies the Ctrl, Shift and plain-click rules to data rows and raises LeftClick or
        /// RightClick on a single click.
        /// </summary>
        protected override void OnCellMouseDown(System.Windows.Forms.DataGridViewCellMouseEventArgs p_EventArgs)
        {
            // While layout is suspended the press is dropped entirely, including the base handler,
            // so the current cell does not move either.
            if (this._blnSuspendLayout)
            {
                return;

            }
            // OnCellMouseMove reads this flag to allow drag selection, and OnCellMouseUp clears it
            // again.
            if (this.MultiSelect == true)
            {
                this._blnStartMultiSelect = true;
            }
            
            if (this.IsCurrentCellInEditMode == true)
            {
                // Only a press on a data row takes this editing path. A header press (row -1) ends
                // the edit at the else branch and then falls through to the code below.
                if (p_EventArgs.RowIndex >=0 && p_EventArgs.RowIndex < base.Rows.Count)
                {
                    // Pressing a different cell commits the edit with EndEdit(true) before the
                    // base handler moves the current cell. Pressing the cell being edited leaves
                    // its editor open.
                    if (this.CurrentCell.RowIndex != p_EventArgs.RowIndex || this.CurrentCell.ColumnIndex != p_EventArgs.ColumnIndex)
                    {
                        this.EndEdit(true);
                    }
                    base.OnCellMouseDown(p_EventArgs);
                    // The selection is set by hand only when the base call left the current cell
                    // somewhere other than the clicked cell. In every case the press ends at the
                    // return below and never reaches the modifier-key rules.
                    if (this.CurrentCell.RowIndex != p_EventArgs.RowIndex || this.CurrentCell.ColumnIndex != p_EventArgs.ColumnIndex)
                    {
                        this._blnSelectionEncours = false;
                        // Full-row and full-column modes select the whole row or column wherever
                        // the press landed. Other modes go by the hit type below, and hit types
                        // not listed there leave the selection unchanged.
                        switch (this.SelectionMode)
                        {
                            case System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect:
                                this.RowSelectionChange(p_EventArgs.RowIndex);
                                return;
                            case System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect:
                                this._blnSelectionEncours = false;
                                this.ColumnSelectionChange(p_EventArgs.ColumnIndex);
                                return;
                        }
                        switch (this.f_GetHitTypeCell(p_EventArgs))
                        {
                            case System.Windows.Forms.DataGridViewHitTestType.Cell:
                                this.CellSelectionChange(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex);
                                return;
                            case System.Windows.Forms.DataGridViewHitTestType.ColumnHeader:
                                this.ColumnSelectionChange(p_EventArgs.ColumnIndex);
                                return;
                            case System.Windows.Forms.DataGridViewHitTestType.RowHeader:
                                this.RowSelectionChange(p_EventArgs.RowIndex);
                                return;
                        }
                    }
                    return;
                }
                else
                {
                    // A press outside the data rows ends the edit with the parameterless EndEdit,
                    // then continues into the normal click handling.
                    this.EndEdit();
                }
            }
            // This block is skipped for full-row grids with MultiSelect on, and for any press that
            // includes the right button. Such presses go straight to the range rules further down.
            if(this.MultiSelect == false || base.SelectionMode != System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect)
            {
                if((p_EventArgs.Button & System.Windows.Forms.MouseButtons.Right) != System.Windows.Forms.MouseButtons.Right)
                {
                    if(this.CurrentCell != null)
                    {
                        // This path applies only when the current cell is not selected. Once the
                        // current cell is selected, left presses go on to the anchor-based rules
                        // below.
                        if (this.CurrentCell.Selected == false)
                        {
                            switch (this.f_GetHitTypeCell(p_EventArgs))
                            {
                                case System.Windows.Forms.DataGridViewHitTestType.Cell:
                                    // Ctrl adds the clicked cell to the selection, Shift calls
                                    // CellSelectionRange for it, and a plain press replaces the
                                    // selection with that cell. Each choice returns without
                                    // calling the base handler.
                                    if (System.Windows.Forms.Control.ModifierKeys.HasFlag(Keys.Control))
                                    {
                                        this.CellSelectionAdd(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex);
                                        return;
                                    }
                                    else if (System.Windows.Forms.Control.ModifierKeys.HasFlag(Keys.Shift))
                                    {
                                        this.CellSelectionRange(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex, false, true, false);
                                        return;
                                    }
                                    else
                                    {
                                        this.CellSelectionChange(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex);
                                        return;
                                    }
                                // Header and top-left hits return without calling the base
                                // handler, so such presses change nothing here. Any other hit type
                                // is passed to the base grid.
                                case System.Windows.Forms.DataGridViewHitTestType.ColumnHeader:
                                    return;
                                case System.Windows.Forms.DataGridViewHitTestType.RowHeader:
                                    return;
                                case System.Windows.Forms.DataGridViewHitTestType.TopLeftHeader:

                                    return;
                                default:
                                    base.OnCellMouseDown(p_EventArgs);
                                    return;
                            }                            
                        }                                               
                    }
                    
                }
            }
            // Only left or right presses reach the selection rules. Other buttons get the base
            // behaviour alone and never raise LeftClick or RightClick.
            if ((p_EventArgs.Button & System.Windows.Forms.MouseButtons.Right) == System.Windows.Forms.MouseButtons.Right || (p_EventArgs.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
            {
                // Presses outside the data rows, including header presses at row -1, go to the
                // base handler and return before the click events.
                if (p_EventArgs.RowIndex >= 0 && p_EventArgs.RowIndex < base.Rows.Count)
                {
                    this.f_KeySearch_Init(p_EventArgs.ColumnIndex);
                    // The test is exact equality, so Ctrl+Shift fails here and is handled by the
                    // Ctrl branch instead.
                    if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
                    {
                        // With no anchor (-1), a Shift press acts like a first click: the mode's
                        // remove helper runs on the clicked position and that row becomes the
                        // anchor. With an anchor, f_SelectRange receives the clicked row together
                        // with the stored bounds.
                        if (this._BeginSelectionIndex == -1)
                        {
                            switch (this.SelectionMode)
                            {
                                case System.Windows.Forms.DataGridViewSelectionMode.CellSelect:
                                    this.CellSelectionRemove(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex);
                                    break;
                                case System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect:
                                    this.RowSelectionRemove(p_EventArgs.RowIndex);
                                    break;
                                case System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect:
                                    this.ColumnSelectionRemove(p_EventArgs.ColumnIndex);
                                    break;
                            }
                            this._BeginSelectionIndex = p_EventArgs.RowIndex;
                            this._EndSelectionIndex = p_EventArgs.RowIndex;
                        }
                        else
                        {
                            this.f_SelectRange(p_EventArgs.RowIndex, this._BeginSelectionIndex, this._EndSelectionIndex);
                        }
                        base.OnCellMouseDown(p_EventArgs);
                    }
                    else if (System.Windows.Forms.Control.ModifierKeys.HasFlag(System.Windows.Forms.Keys.Control) && (p_EventArgs.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
                    {
                        if (base.Rows[p_EventArgs.RowIndex].Selected == true)
                        {
                            base.OnCellMouseDown(p_EventArgs);
                            switch (this.SelectionMode)
                            {
                                case System.Windows.Forms.DataGridViewSelectionMode.CellSelect:
                                    this.CellSelectionRemove(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex);
                                    break;
                                case System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect:
                                    this.RowSelectionRemove(p_EventArgs.RowIndex);
                                    break;
                                case System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect:
                                    this.ColumnSelectionRemove(p_EventArgs.ColumnIndex);
                                    break;
                            }
                            this._BeginSelectionIndex = -1;
                            this._EndSelectionIndex = -1;
                        }
                        else
                        {
                            this._BeginSelectionIndex = p_EventArgs.RowIndex;
                            this._EndSelectionIndex = p_EventArgs.RowIndex;
                            base.OnCellMouseDown(p_EventArgs);
                        }
                    }
                    else if((p_EventArgs.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
                    {
                        
                        base.ClearSelection();

                        switch (this.SelectionMode)
                        {
                            case System.Windows.Forms.DataGridViewSelectionMode.CellSelect:
                                this.CellSelectionChange(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex);
                                break;
                            case System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect:
                                
                                this.RowSelectionChange(p_EventArgs.RowIndex);
                                break;
                            case System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect:
                                this.ColumnSelectionChange(p_EventArgs.ColumnIndex);
                                break;
                        }
                        this._BeginSelectionIndex = p_EventArgs.RowIndex;
                        this._EndSelectionIndex = p_EventArgs.RowIndex;
                        base.OnCellMouseDown(p_EventArgs);
                    }
                    
                }
                else
                {
                    base.OnCellMouseDown(p_EventArgs);
                    return;
                }
                
            }
            else
            {
                base.OnCellMouseDown(p_EventArgs);
                return;
            }
            // This is reached only for a left or right press on a data row. Clicks == 1 keeps the
            // second press of a double click from raising the event again, and the left button
            // wins when both buttons are down.
            if (p_EventArgs.Clicks == 1)
            {
                if ((p_EventArgs.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
                {
					if(this.LeftClick != null)
					{
                        // The X and Y passed on are the event's coordinates, which
                        // DataGridViewCellMouseEventArgs gives relative to the cell.
                        this.LeftClick(this, new VSCellPositionEventArgs(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex, p_EventArgs.X, p_EventArgs.Y));
					}                    
                }
                else
                {
					if(this.RightClick != null)
					{
                        this.RightClick(this, new VSCellPositionEventArgs(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex, p_EventArgs.X, p_EventArgs.Y));
					}	
                }
            }
        }

        protected override void OnCellMouseUp(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseUp(e);
            // Ending the press stops the drag selection that OnCellMouseMove performs while the
            // flag is set.
            if(this.MultiSelect == true)
            {
                this._blnStartMultiSelect = false;
            }
        }

        private void VSDataGridView_DataSourceChanged(object sender, System.EventArgs e)
        {
                // The handler forwards the original sender and arguments to Calculate.
                this.Calculate?.Invoke(sender,e);
        }
        
        /// <summary>
        /// Runs after an arrow key has moved the current cell and brings the class's own selection
        /// into line with it. The branch is chosen by SelectionMode or CurrentSelectionType. Shift
        /// grows the selection, and a Shift key that reverses the previous Shift direction shrinks
        /// it instead.
        /// </summary>
        private void VSDataGridView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (this.SelectionMode == System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect || this.CurrentSelectionType == eDataGridViewTypeSelection.Ligne)
                {
                    if (e.Shift)
                    {
                        // The shrink test needs the previous key up to have been a Shift key as
                        // well. _blnSensUp holds whether that key was Up. For example, after
                        // Shift+Down (_blnSensUp false), a Shift+Up removes the row of
                        // _sLastSelection if _ListSelectionLignes holds it; otherwise it only
                        // marks the selection as changed.
                        if (this._blnLastShit)
                        {
                            if ((this._blnSensUp && e.KeyCode == System.Windows.Forms.Keys.Down) || (this._blnSensUp == false && e.KeyCode == System.Windows.Forms.Keys.Up))
                            {
                                if (this._ListSelectionLignes != null && this._ListSelectionLignes.ContainsValue(this._sLastSelection.Reference.Row))
                                {
                                    this.RowSelectionRemove(this._sLastSelection.Reference.Row);
                                }
                                else
                                {
                                    this._blnSelectionChange = true;
                                }
                            }
                            else
                            {
                                // Moving further in the same direction adds the new current row.
                                if(this.CurrentCell != null)
                                {
                                    this._blnSelectionChange = true;
                                    this.RowSelectionAdd(this.CurrentCell.RowIndex);
                                }
                                
                            }
                        }
                        else
                        {
                            if (this.CurrentCell != null)
                            {
                                this._blnSelectionChange = true;
                                this.RowSelectionAdd(this.CurrentCell.RowIndex);
                            }
                        }
                        // SelectionChanged is raised here through OnSelectionChanged. OnScroll
                        // also returns early while _blnSelectionChange is set.
                        if (this._blnSelectionChange)
                        {
                            this.OnSelectionChanged(new System.EventArgs());
                        }
                        this._blnLastShit = true;
                    }
                    else
                    {
                        // An arrow without Shift collapses the selection to the current row and
                        // breaks the Shift chain.
                        if (this.CurrentCell != null)
                        {
                            this._blnLastShit = false;
                            this.RowSelectionChange(this.CurrentCell.RowIndex);
                        }
                    }
                }
                else if (this.SelectionMode == System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect || this.CurrentSelectionType == eDataGridViewTypeSelection.Colonne)
                {
                    // Applies the same grow-and-shrink rules to columns, keyed on the current
                    // cell's column index.
                    if (e.Shift)
                    {
                        if (this._blnLastShit)
                        {
                            if ((this._blnSensUp && e.KeyCode == System.Windows.Forms.Keys.Down) || (this._blnSensUp == false && e.KeyCode == System.Windows.Forms.Keys.Up))
                            {
                                if (this._ListSelectionCellules != null && this._ListSelectionColonnes.ContainsValue(this._sLastSelection.Reference.Column))
                                {
                                    this.ColumnSelectionRemove(this._sLastSelection.Reference.Column);
                                }
                                else
                                {
                                    this._blnSelectionChange = true;
                                }
                            }
                            else
                            {
                                if (this.CurrentCell != null)
                                {
                                    this.ColumnSelectionAdd(this.CurrentCell.ColumnIndex);
                                    this._blnSelectionChange = true;
                                }
                            }
                        }
                        else
                        {
                            if (this.CurrentCell != null)
                            {
                                this.ColumnSelectionAdd(this.CurrentCell.ColumnIndex);
                                this._blnSelectionChange = true;
                            }
                        }
                        if (this._blnSelectionChange)
                        {
                            this.OnSelectionChanged(new System.EventArgs());
                        }
                        this._blnLastShit = true;
                    }
                    else
                    {
                        if (this.CurrentCell != null)
                        {
                            this.ColumnSelectionChange(this.CurrentCell.ColumnIndex);
                            this._blnLastShit = true;
                        }
                    }
                }
                else if (this.SelectionMode == System.Windows.Forms.DataGridViewSelectionMode.CellSelect)
                {
                    if (e.Shift)
                    {
                        if (this._blnLastShit)
                        {
                            if ((this._blnSensUp && e.KeyCode == System.Windows.Forms.Keys.Down) || (this._blnSensUp == false && e.KeyCode == System.Windows.Forms.Keys.Up))
                            {
                                // The coordinate is built from the last selection's reference so
                                // it can be looked up as a value in _ListSelectionCellules.
                                sDataGridViewCellCoordinate l_Cell;
                                l_Cell.Column = this._sLastSelection.Reference.Column;
                                l_Cell.Row = this._sLastSelection.Reference.Row;
                                if (this._ListSelectionCellules != null && this._ListSelectionCellules.ContainsValue(l_Cell))
                                {
                                    this.CellSelectionRemove(l_Cell.Row, l_Cell.Column);
                                }
                                else
                                {
                                    this._blnSelectionChange = true;
                                }
                            }
                            else
                            {
                                if(this.CurrentCell != null)
                                {
                                    // In cell mode, growing calls CellSelectionRange toward the
                                    // current cell rather than adding single cells.
                                    this.CellSelectionRange(this.CurrentCell.RowIndex, this.CurrentCell.ColumnIndex,false,true,false);
                                    this._blnSelectionChange = true;
                                }                                
                            }
                        }
                        else
                        {
                            if (this.CurrentCell != null)
                            {                                    
                                this.CellSelectionRange(this.CurrentCell.RowIndex, this.CurrentCell.ColumnIndex,false,true, false);
                                this._blnSelectionChange = true;                                
                            }
                        }
                        if (this._blnSelectionChange)
                        {
                            this.OnSelectionChanged(new System.EventArgs());
                        }
                        this._blnLastShit = true;
                    }
                    else
                    {
                        if (this.CurrentCell != null)
                        {
                            this.CellSelectionChange(this.CurrentCell.RowIndex, this.CurrentCell.ColumnIndex);
                            this._blnLastShit = true;
                        }
                    }
                }
            }
            // The direction is stored for the next key up on every key, not only on arrows. It is
            // true only for Up; Down, Left, Right and any other key store false.
            this._blnSensUp = e.KeyCode == System.Windows.Forms.Keys.Up;
          }

        /// <summary>
        /// Handles Up or Down while an editor holds a value. The value and its position are saved,
        /// the edit is committed, the base grid moves, and the saved value is written back into the
        /// cell it came from. Totals are then refreshed.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // The low 16 bits of WParam carry the virtual key code.
            Keys l_Keys = (Keys)((int)m.WParam & 0xFFFF);

            // 0x0102 is WM_CHAR, so character messages are left alone and only the other key
            // messages carrying Up or Down take this path.
            if (m.Msg != 0x0102 && (l_Keys == System.Windows.Forms.Keys.Up || l_Keys == System.Windows.Forms.Keys.Down))
            {
                int l_ColumnIndex = -1;
                int l_RowIndex = -1;
                object l_Value = null;
                // A null value from f_GetValue means there is nothing to carry over, and the key
                // goes to the base grid unchanged.
                l_Value = this.f_GetValue(this.EditingControl);
                if (l_Value != null)
                {
                    if (this.CurrentCell != null)
                    {
                        // While _blnSelectionEncours is set, the target is the last entry of
                        // SelectedCells rather than the current cell. OnCellMouseDown clears this
                        // flag when it sets the selection by hand.
                        if (this._blnSelectionEncours)
                        {
                            l_ColumnIndex = this.SelectedCells[this.SelectedCells.Count - 1].ColumnIndex;
                            l_RowIndex = this.SelectedCells[this.SelectedCells.Count - 1].RowIndex;
                        }
                        else
                        {
                            l_ColumnIndex = this.CurrentCell.ColumnIndex;
                            l_RowIndex = this.CurrentCell.RowIndex;
                        }
                        // The value was read before the commit and is written back after the base
                        // grid has processed the key, so the move and the stored value both take
                        // effect.
                        this.EndEdit(true);
                        base.ProcessKeyPreview(ref m);
                        // If the saved row no longer exists after the move, nothing is written.
                        // The edit is cancelled instead and SelectNextCell picks the next
                        // position.
                        if (this.Rows.Count > l_RowIndex)
                        {
                            this.Rows[l_RowIndex].Cells[l_ColumnIndex].Value = l_Value;
                        }
                        else
                        {
                            base.CancelEdit();
                            this.SelectNextCell(l_RowIndex, l_ColumnIndex);
                        }
                        if (this.Columns[l_ColumnIndex].SumVisible == true)
                        {
                            this.Calculate?.Invoke(this, new System.EventArgs());
                        }
                        // Returning true marks the key as handled, so the base preview is not run
                        // a second time.
                        return true;
                    }
                }
            }
            return base.ProcessKeyPreview(ref m);
        }


        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            // Return and Tab commit the editor the same way the arrow keys do. Tab then goes on to
            // the base grid, which moves to the next cell; after Return, editing restarts on the
            // current cell when its column has EditOnSelect set.
            if (keyData == System.Windows.Forms.Keys.Return || keyData == System.Windows.Forms.Keys.Tab)
            {
                int l_ColumnIndex = -1;
                int l_RowIndex = -1;
                object l_Value = null;
                // Without an editor, or when f_GetValue returns null, Return and Tab get the base
                // grid's usual handling.
                if (this.EditingControl != null)
                {
                    l_Value = this.f_GetValue(this.EditingControl);
                    if (l_Value != null)
                    {
                        if (this.CurrentCell != null)
                        {
                            l_ColumnIndex = this.CurrentCell.ColumnIndex;
                            l_RowIndex = this.CurrentCell.RowIndex;
                            this.EndEdit(true);
                            if (this.Rows.Count > l_RowIndex)
                            {
                                // Writing the value into the saved position raises
                                // CellValueChanged, which pushes it into the bound row.
                                this.Rows[l_RowIndex].Cells[l_ColumnIndex].Value = l_Value;
                            }
                            else
                            {
                                base.CancelEdit();
                                this.SelectNextCell(l_RowIndex, l_ColumnIndex);
                            }
                            if (this.Columns[l_ColumnIndex].SumVisible == true)
                            {
                                this.Calculate?.Invoke(this, new System.EventArgs());
                            }
                            if (keyData == System.Windows.Forms.Keys.Tab)
                            {
                                return base.ProcessDialogKey(keyData);
                            }
                            if (this.Columns[this.CurrentCell.ColumnIndex].EditOnSelect)
                            {
                                this.BeginEdit(true);
                            }
                            return true;
                        }
                    }
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Chooses the cell after a given position and selects it. In cell mode, p_row equal to
        /// Rows.Count (one past the last row) wraps to row 0 and the next column, and p_Column
        /// equal to Columns.Count wraps the column to 0. For example, with 10 rows, (10, 2) becomes
        /// (0, 3), while (4, 2) becomes (5, 2).
        /// </summary>
        public void SelectNextCell(int p_row, int p_Column)
        {
            int l_RowIndex;
            int l_ColumnIndex;
            switch (this.SelectionMode)
            {
                case System.Windows.Forms.DataGridViewSelectionMode.CellSelect:
                    if (p_row == this.Rows.Count)
                    {
                        l_RowIndex = 0;
                        if (p_Column == this.Columns.Count)
                        {
                            l_ColumnIndex = 0;
                        } else
                        {
                            l_ColumnIndex = p_Column + 1;
                            while (this.Columns[p_Column].Visible == false)
                            {
                                l_ColumnIndex ++;
                                if (l_ColumnIndex == this.Columns.Count)
                                {
                                    l_ColumnIndex =0;
                                }

                            }

                        }
                    }
                    else
                    {
                        l_RowIndex = p_row + 1;
                        l_ColumnIndex = p_Column;
                    }
                    this.CellSelectionChange(l_RowIndex, l_ColumnIndex);
                    break;
                // Column-oriented modes select the given column and row-oriented modes the given
                // row. Any other mode selects nothing.
                case System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect:
                    this.ColumnSelectionChange(p_Column);
                    break;
                case System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect:
                    this.ColumnSelectionChange(p_Column);
                    break;
                case System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect:
                    this.RowSelectionChange(p_row);
                    break;
                case System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect:
                    this.RowSelectionChange(p_row);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// A request for row -1 (the header row) resets ColumnHeadersHeight from
        /// f_Calcul_Header_Height, unless layout is suspended.
        /// </summary>
        private void VSDataGridView_RowHeightInfoNeeded(object sender, System.Windows.Forms.DataGridViewRowHeightInfoNeededEventArgs e)
        {
            if (this._blnSuspendLayout == false)
            {
                if (e.RowIndex == -1)
                {
                    this.ColumnHeadersHeight = this.f_Calcul_Header_Height();
                }
            }
        }

        /// <summary>
        /// Copies an edited cell's value into the bound DataRowView or DataRow, under the column's
        /// DataPropertyName. Unbound rows, whose DataBoundItem is null, and other item types are
        /// not written back. Calculate runs afterwards for SumVisible columns.
        /// </summary>
        private void _DataGridView_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Header-row notifications (row -1) carry no data row to update.
            if (e.RowIndex < 0)
            {
                return;
            }
            System.Type l_Type = null;
            l_Type = this.Rows[e.RowIndex].DataBoundItem?.GetType();
            if (l_Type == typeof(System.Data.DataRowView))
            {
                ((System.Data.DataRowView)this.Rows[e.RowIndex].DataBoundItem)[this.Columns[e.ColumnIndex].DataPropertyName] = this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }
            else
            {
                if (l_Type == typeof(System.Data.DataRow))
                {
                    ((System.Data.DataRow)(this.Rows[e.RowIndex].DataBoundItem))[this.Columns[e.ColumnIndex].DataPropertyName] = this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                }
            }
            if (this.Columns[e.ColumnIndex].SumVisible == true)
            {
                this.Calculate?.Invoke(sender,new System.EventArgs());
            }
        }

        private void dataGridView1_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {

        }

        public override void NotifyCurrentCellDirty(bool dirty)
        {
            base.NotifyCurrentCellDirty(dirty);
            // Calculate runs both when a cell becomes dirty and when it is cleared, in any column.
            this.Calculate?.Invoke(this,new System.EventArgs());
        }


        #endregion

        /// <summary>
        /// Extends the selection while dragging with the left button. This needs MultiSelect,
        /// _blnAllowMultiSelectionByMouseMove, a press that set _blnStartMultiSelect, and a cursor
        /// other than the column-resize SizeWE. _sLastPosition remembers the last cell, so the
        /// range is rebuilt only when the pointer enters a new cell.
        /// </summary>
        protected override void OnCellMouseMove(System.Windows.Forms.DataGridViewCellMouseEventArgs p_EventArgs)
        {
            if (this._blnSuspendLayout == true)
            {
                return;
            }
            if (this.MultiSelect == true && this._blnAllowMultiSelectionByMouseMove == true)
            {
                base.OnCellMouseMove(p_EventArgs);
                if ((p_EventArgs.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left && this.Cursor != System.Windows.Forms.Cursors.SizeWE && this._blnStartMultiSelect == true)
                {
                    // During a column-resize drag, OnMouseMove sets _blnresize, and selection
                    // stops without recording the position.
                    if (this._blnresize == true)
                    {
                        return;
                    }
                    if (this._sLastSelection.Type == eDataGridViewTypeSelection.Cellule)
                    {
                        // The first move after the press finds _sLastPosition at -1, so it only
                        // records the cell; ranges start on the next cell entered. The flags
                        // passed to CellSelectionRange depend on whether a cell is being edited.
                        if (this._sLastPosition.Column != -1 && this._sLastPosition.Row != -1 && (this._sLastPosition.Column != p_EventArgs.ColumnIndex || this._sLastPosition.Row != p_EventArgs.RowIndex))
                        {
                            if (this.IsCurrentCellInEditMode == true)
                            {
                                this.CellSelectionRange(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex, true, false, false);
                            }
                            else
                            {
                                this.CellSelectionRange(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex, false, true, true);
                            }
                        }
                    }
                    else if (this.SelectionMode == System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect)
                    {
                        if (p_EventArgs.RowIndex > -1)
                        {
                            // Row ranges skip the header row (-1). Holding Ctrl is passed on to
                            // RowSelectionRange.
                            this.RowSelectionRange(p_EventArgs.RowIndex, System.Windows.Forms.Control.ModifierKeys.HasFlag(System.Windows.Forms.Keys.Control));
                        }
                    }
                    else if (this.SelectionMode == System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect)
                    {
                        this.ColumnSelectionRange(p_EventArgs.ColumnIndex);
                    }
                    this._sLastPosition.Column = p_EventArgs.ColumnIndex;
                    this._sLastPosition.Row = p_EventArgs.RowIndex;

                }
                else
                {
                    // Any move that is not a drag resets the position to -1, so the next drag
                    // starts by recording its first cell.
                    this._sLastPosition.Column = -1;
                    this._sLastPosition.Row = -1;
                }
            }
            else
            {
                this._sLastPosition.Column = -1;
                this._sLastPosition.Row = -1;
            }
        }

        protected override void OnColumnWidthChanged(System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            // Invalidate(true) repaints child controls as well as the grid after a width change.
            this.Invalidate(true);
        }

        /// <summary>
        /// A header click clears the row anchor, so a following Shift click starts a new range. A
        /// right click raises ColumnHeaderRightClick with X moved from cell-relative to grid
        /// coordinates. For example, X 12 in a header whose display rectangle starts at 200 gives
        /// 212. If GetCellDisplayRectangle throws, the cell-relative X is kept.
        /// </summary>
        protected override void OnColumnHeaderMouseClick(System.Windows.Forms.DataGridViewCellMouseEventArgs p_EventArgs)
        {
            this._BeginSelectionIndex = -1;
            this._EndSelectionIndex = -1;
            this.f_KeySearch_Init(p_EventArgs.ColumnIndex);
            if ((p_EventArgs.Button & System.Windows.Forms.MouseButtons.Right) == System.Windows.Forms.MouseButtons.Right)
            {
                int l_X = p_EventArgs.X;
                try
                {
                    l_X = l_X + (this.GetCellDisplayRectangle(p_EventArgs.ColumnIndex, p_EventArgs.RowIndex, true).X);
                }
                catch
                {

                }

                this.ColumnHeaderRightClick?.Invoke(this,new VSCellPositionEventArgs(p_EventArgs.RowIndex,p_EventArgs.ColumnIndex,l_X, p_EventArgs.Y));
            }
            base.OnColumnHeaderMouseClick(p_EventArgs);
        }
        /// <summary>
        /// A double click on an editable cell under EditProgrammatically starts editing, or calls
        /// Bascule() on the cell when its column has Bascule set. Any other double click on a data
        /// row raises DoubleClick at position 0,0 and runs the base handler. Header double clicks
        /// do neither.
        /// </summary>
        protected override void OnCellDoubleClick(System.Windows.Forms.DataGridViewCellEventArgs p_EventArgs)
        {

            if(this._blnSuspendLayout == true)
            {
                return;
            }
            if(this.IsCurrentCellInEditMode == true)
            {
                base.EndEdit();
            }
            if (this.EditMode == System.Windows.Forms.DataGridViewEditMode.EditProgrammatically && p_EventArgs.RowIndex >= 0 && p_EventArgs.ColumnIndex >= 0 && this.Columns[p_EventArgs.ColumnIndex].ReadOnly == false && this.Columns[p_EventArgs.ColumnIndex].Bascule == false )
            {
                bool l_blnOk = false;   
                try
                {
                    // BeginEdit(false) starts editing without selecting all the text. If it
                    // throws, one more call is made, and an exception from that call propagates.
                    l_blnOk = this.BeginEdit(false);
                }
                catch (System.Exception)
                {
                    l_blnOk = this.BeginEdit(false);
                }
                
                // Focus is moved to the editor when editing started and the editor is not a
                // VsDataGridViewComboBoxEditingControl.
                if (l_blnOk == true && this.EditingControl.GetType() != typeof(VsDataGridViewComboBoxEditingControl))
                {
                    this.EditingControl.Focus();
                }

            }
            else if (this.EditMode == System.Windows.Forms.DataGridViewEditMode.EditProgrammatically && p_EventArgs.RowIndex >= 0 && p_EventArgs.ColumnIndex >= 0 && this.Columns[p_EventArgs.ColumnIndex].ReadOnly == false && this.Columns[p_EventArgs.ColumnIndex].Bascule == true)
            {
                ((VsDataGridViewCell)this.Rows[p_EventArgs.RowIndex].Cells[p_EventArgs.ColumnIndex]).Bascule();
            }
            else
            {
                if (p_EventArgs.RowIndex > -1)
                {
                    this.DoubleClick?.Invoke(this,new VSCellPositionEventArgs(p_EventArgs.RowIndex, p_EventArgs.ColumnIndex,0,0));
                    base.OnCellDoubleClick(p_EventArgs);
                }

            }

        }

        /// <summary>
        /// The hit test is taken before the suspend check, and _CurrentClickPosition records the
        /// location. The base handler, which raises MouseClick, runs only for cells and column
        /// headers.
        /// </summary>
        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs p_EventArgs)
        {
            System.Windows.Forms.DataGridView.HitTestInfo l_HitTest;
            l_HitTest = this.HitTest(p_EventArgs.X, p_EventArgs.Y);
            if (this._blnSuspendLayout == true)
            {
                return;
            }
            this._CurrentClickPosition = p_EventArgs.Location;
            if (l_HitTest.Type == System.Windows.Forms.DataGridViewHitTestType.Cell || l_HitTest.Type == System.Windows.Forms.DataGridViewHitTestType.ColumnHeader)
            {
                base.OnMouseClick(p_EventArgs);
            }
            // A click on empty grid area passes -1 to f_KeySearch_Init. A right click there raises
            // BackgroundRightClick with row and column -1 and the grid coordinates of the click.
            if (l_HitTest.Type == System.Windows.Forms.DataGridViewHitTestType.None)
            {
                this.f_KeySearch_Init(-1);
                if ((p_EventArgs.Button & System.Windows.Forms.MouseButtons.Right) == System.Windows.Forms.MouseButtons.Right)
                {
                    this.BackgroundRightClick?.Invoke(this,new VSCellPositionEventArgs(-1, -1, p_EventArgs.X,p_EventArgs.Y));
                }
            }
            // Any click clears the Shift chain, so the next Shift+arrow in the key-up handler
            // grows from the current cell instead of shrinking.
            this._blnLastShit = false;
        }

        protected override void OnScroll(System.Windows.Forms.ScrollEventArgs e)
        {
            // Mono's grid counts its hidden columns (and those drawn in the row headers) in the widths it
            // scrolls by, so a cell made current could scroll it although all its shown columns fit, leaving
            // the first ones out: it goes back to its start then (OnResize sets the columns from the bar's value;
            // its vertical scroll comes here too, so the offset goes to 0 first).
            if (this.HorizontalScrollingOffset > 0 && (this.RowHeadersVisible ? this.RowHeadersWidth : 0) + base.Columns.GetColumnsWidth(System.Windows.Forms.DataGridViewElementStates.Visible) <= this.ClientSize.Width - (this.VerticalScrollBar.Visible ? this.VerticalScrollBar.Width : 0))
            {
                this.HorizontalScrollingOffset = 0;
                this.HorizontalScrollBar.Value = 0;
                this.OnResize(System.EventArgs.Empty);
                return;
            }
            // While _blnSelectionChange is set, scrolling skips the base handling and the Groupes
            // repaint.
            if (this._blnSelectionChange)
            {
                return;

            }
            base.OnScroll(e);
            // After a horizontal scroll, Groupes is invalidated when present so it redraws with
            // the new offset.
            if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.HorizontalScroll)
            {
                if (this.Groupes != null)
                {
                    this.Groupes.Invalidate();
                }
            }
        }
        /// <summary>
        /// Over the column headers, finds which column border the pointer is within 6 pixels of.
        /// For a header spanning 100 to 180, X from 175 to 185 picks that column, and X from 95 to
        /// 105 picks the previous column by display order, or -1 when this is the first displayed
        /// scrolling column. The default cursor is then shown for -1, non-resizable or Fill
        /// columns. The rest handles resize drawing and drag start.
        /// </summary>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.DataGridView.HitTestInfo l_Hit;
            if (e.Location.Y < this.ColumnHeadersHeight)
            {
                l_Hit = this.HitTest(e.X, e.Y);
                if (l_Hit.Type == System.Windows.Forms.DataGridViewHitTestType.ColumnHeader)
                {
                    int l_Column = 0;
                    if (e.X > this.Columns[l_Hit.ColumnIndex].GetHeaderCell.CurrentBounds.Right - 6 && e.X < this.Columns[l_Hit.ColumnIndex].GetHeaderCell.CurrentBounds.Right + 6)
                    {
                        l_Column = l_Hit.ColumnIndex;
                    }
                    else if (e.X > this.Columns[l_Hit.ColumnIndex].GetHeaderCell.CurrentBounds.Left - 6)
                    {
                        if (e.X < this.Columns[l_Hit.ColumnIndex].GetHeaderCell.CurrentBounds.Left + 6)
                        {
                            if (this.FirstDisplayedScrollingColumnIndex == l_Hit.ColumnIndex)
                            {
                                l_Column = -1;
                            }
                            else 
                                if (this.getColumnByDisplayOrder(this.Columns[l_Hit.ColumnIndex].DisplayIndex - 1) != null)
                            {
                                l_Column = this.getColumnByDisplayOrder(this.Columns[l_Hit.ColumnIndex].DisplayIndex - 1).Index;
                            }
                        }
                    }
                    if (l_Column == -1 || this.Columns[l_Column].Resizable == System.Windows.Forms.DataGridViewTriState.False || this.Columns[l_Column].AutoSizeMode == System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else
                {
                    if (l_Hit.Type == System.Windows.Forms.DataGridViewHitTestType.TopLeftHeader)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
            // The SizeWE cursor with _intResizeColumn set and the left button down marks a resize
            // in progress. OnCellMouseMove reads this to stop drag selection.
            if (this.Cursor == System.Windows.Forms.Cursors.SizeWE)
            {
                if (this._intResizeColumn != -1)
                {
                    if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                    {
                        this._blnresize = true;
                    }
                }
            }
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (this._blnresize)
                {
                    // During a resize, a black vertical line is drawn at the pointer X, straight
                    // onto the window through Graphics.FromHwnd. The 1-pixel strip at the previous
                    // position is invalidated so the repaint erases the old line, and releasing
                    // the button clears _blnresize.
                    Graphics l_gr = Graphics.FromHwnd(this.Handle);
                    l_gr.DrawLine(Pens.Black, new Point(e.Location.X, this.ColumnHeadersHeight + 1), new Point(e.Location.X, this.Height));
                    this.Invalidate(new Rectangle(_lastCursorPos.X, this.ColumnHeadersHeight + 1, 1, this.Height));
                    this._lastCursorPos = e.Location;
                    l_gr.Dispose();
                }
            }else
            {
                this._blnresize = false;
            }
            // Once the pointer leaves _DragBox with the left button held, a column-header source
            // only switches to _dragCursor, or nothing when columns cannot be reordered. Both
            // header cases return before the base handler; any other source starts DoDragDrop with
            // _DragSource.
            if (this.AllowDrop)
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    if (this._DragBox != Rectangle.Empty)
                    {
                        if (_DragBox.Contains(e.X, e.Y) == false)
                        {
                            this._ScreenOffset = SystemInformation.WorkingArea.Location;
                            if (this._DragSource.HitType == DataGridViewHitTestType.ColumnHeader)
                            {
                                if (!this.AllowUserToOrderColumns)
                                {
                                    return;
                                }
                                this.Cursor = this._dragCursor;
                                return;
                            }
                            else
                            {
                                if (this._DragSource != null)
                                {
                                    this.DoDragDrop(this._DragSource, DragDropEffects.All);
                                }

                            }
                        }
                    }
                }
            }
            // The base handler runs last, except after the column-header drag returns above.
            base.OnMouseMove(e);
            
            
        }
    }
}
