/*
 * Keeps the grid's own selection model, a list of selected rows, a list of selected columns and a
 * list of selected cells, each keyed by a counter that rises on every addition, and copies it onto
 * the base grid's Selected flags while repainting what changed. The Change, Add, Range and Remove
 * methods for each kind all follow the same pattern: the outermost call takes the
 * _blnSelectionEncours flag, nested calls leave it alone, and only the call that took it clears it
 * and calls OnSelectionChanged, so one user action gives one event. _TypeSelectionCourante records
 * which kind is active. Add and Range clear everything when another kind is active.
 * _sLastSelection is the anchor that the range methods extend from. OnSelectionChanged only raises
 * the base event when _blnSelectionChange is set and no blocking flag is up. Associer links grids
 * so that they can react to each other's selection and copy events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalreVo.Controls
{
  public partial class VSDataGridView : DataGridView
  {
    /// <summary>
    /// Links this grid and p_DataGridView both ways and joins the new grid to every grid already
    /// linked here, so the whole group ends up fully meshed. The call p_DataGridView.Associer(this)
    /// comes back into this method, and _blnAssociationEnCours stops that nested call at once,
    /// which prevents endless recursion. The Contains check means that linking the same grid twice
    /// adds no second subscription. Any exception is caught and not rethrown; the flag is still
    /// reset.
    /// </summary>
    public void Associer(VSDataGridView p_DataGridView)
    {
      try
      {
        if (this._blnAssociationEnCours)
          return;
        this._blnAssociationEnCours = true;
        if (!this._oListAssociation.Contains(p_DataGridView))
        {
          p_DataGridView.Associer(this);
          // Each grid already in the group is linked to the new one, so for A–B plus C, B also
          // subscribes to C.
          foreach (VSDataGridView vsDataGridView in this._oListAssociation)
            vsDataGridView.Associer(p_DataGridView);
          p_DataGridView.AssociationSelectionChanged += new VSDataGridView.AssociationSelectionChangedEventHandler(this.f_Association_Selection_Change);
          p_DataGridView.AssociationCopyChanged += new VSDataGridView.AssociationCopyChangedEventHandler(this.f_Association_Copie_Change);
          this._oListAssociation.Add(p_DataGridView);
        }
        this._blnAssociationEnCours = false;
      }
      catch (Exception ex)
      {
        this._blnAssociationEnCours = false;
      }
    }

    public event VSDataGridView.AssociationSelectionChangedEventHandler AssociationSelectionChanged;

    public event VSDataGridView.AssociationCopyChangedEventHandler AssociationCopyChanged;

    public event VSDataGridView.DataModifiedEventHandler DataModified;

    /// <summary>
    /// Raised by a linked grid; this grid drops its own selection.
    /// </summary>
    private void f_Association_Selection_Change(object sender, EventArgs e) => this.ClearSelection();

    /// <summary>
    /// Takes the sender's current copy, so every grid in the group holds the same copy source.
    /// </summary>
    private void f_Association_Copie_Change(object sender, EventArgs e) => this._CopieCell = ((VSDataGridView) sender).GetCopieEnCours;

    /// <summary>
    /// Makes p_RowIndex the only selected row. num is 1 only when this call took the in-progress
    /// flag; a nested call leaves it 0 and raises nothing.
    /// </summary>
    public void RowSelectionChange(int p_RowIndex)
    {
      int num = 0;
      if (p_RowIndex < 0 || p_RowIndex >= this.Rows.Count)
        return;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      VsDataGridViewCell currentCell = (VsDataGridViewCell) this.CurrentCell;
      // CurrentCell moves to the first visible cell of the row before the early-exit test, so it
      // moves even when the row was already the only one selected.
      this.CurrentCell = this.get_Rows(p_RowIndex).GetFirstVisibleCell();
      if (this._TypeSelectionCourante == eDataGridViewTypeSelection.Ligne && this._ListSelectionLignes.Count == 1 && this._ListSelectionLignes.ContainsValue(p_RowIndex))
      {
        if (num != 0)
          this._blnSelectionEncours = false;
      }
      else
      {
        this.EffaceSelection(this._TypeSelectionCourante);
        this._sLastSelection.Type = eDataGridViewTypeSelection.Ligne;
        // A column of -1 marks the anchor as a whole row.
        this._sLastSelection.Reference.Column = -1;
        this._sLastSelection.Reference.Row = p_RowIndex;
        this._TypeSelectionCourante = eDataGridViewTypeSelection.Ligne;
        this.AjouteSelectionLigne(p_RowIndex);
        // Keeps the column the user was in when the row did not change. Example: current cell (row
        // 3, col 5), select row 3: CurrentCell goes to (3, 0) and is then put back to (3, 5).
        if (currentCell != null && this.CurrentCell.RowIndex == currentCell.RowIndex)
          this.CurrentCell = currentCell;
        this._blnSelectionChange = true;
        if (num == 0)
          return;
        this._blnSelectionEncours = false;
        this.OnSelectionChanged(EventArgs.Empty);
      }
    }

    /// <summary>
    /// Adds one row and keeps the others. A row already in the list is a no-op, and so is an
    /// out-of-range index. Switching from another kind first clears everything, anchor included.
    /// CurrentCell is not moved.
    /// </summary>
    public void RowSelectionAdd(int p_RowIndex)
    {
      int num = 0;
      if (p_RowIndex < 0 || p_RowIndex >= this.Rows.Count)
        return;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      if (this._TypeSelectionCourante != eDataGridViewTypeSelection.Ligne)
        this.EffaceSelection(eDataGridViewTypeSelection.Tout);
      else if (this._ListSelectionLignes.ContainsValue(p_RowIndex))
      {
        if (num != 0)
          this._blnSelectionEncours = false;
        return;
      }
      this._sLastSelection.Type = eDataGridViewTypeSelection.Ligne;
      this._sLastSelection.Reference.Column = -1;
      this._sLastSelection.Reference.Row = p_RowIndex;
      this._TypeSelectionCourante = eDataGridViewTypeSelection.Ligne;
      this.AjouteSelectionLigne(p_RowIndex);
      this._blnSelectionChange = true;
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Selects every row between the anchor and p_RowIndex, both ends included. If no row anchor
    /// exists, the clicked row becomes the anchor and the range is that one row. The anchor itself
    /// is not moved, so repeated calls pivot around the same row. With p_blnAjout the earlier rows
    /// stay selected.
    /// </summary>
    public void RowSelectionRange(int p_RowIndex, bool p_blnAjout = false)
    {
      int num1 = 0;
      if (p_RowIndex < 0 || p_RowIndex >= this.Rows.Count)
        return;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num1 = 1;
      }
      int num2 = 0;
      if (this._TypeSelectionCourante != eDataGridViewTypeSelection.Ligne)
        this.EffaceSelection(eDataGridViewTypeSelection.Tout);
      if (this._sLastSelection.Type == eDataGridViewTypeSelection.Ligne)
      {
        num2 = this._sLastSelection.Reference.Row;
      }
      else
      {
        num2 = p_RowIndex;
        this._TypeSelectionCourante = eDataGridViewTypeSelection.Ligne;
        this._sLastSelection.Type = eDataGridViewTypeSelection.Ligne;
        this._sLastSelection.Reference.Column = -1;
        this._sLastSelection.Reference.Row = p_RowIndex;
      }
      if (!p_blnAjout)
        this.EffaceSelection(eDataGridViewTypeSelection.Ligne, false);
      // Example: anchor 2, target 5 adds 2,3,4,5; anchor 5, target 2 adds 5,4,3,2.
      if (num2 < p_RowIndex)
      {
        for (int intRow = num2; intRow <= p_RowIndex; ++intRow)
        {
          this.AjouteSelectionLigne(intRow);
          this._blnSelectionChange = true;
        }
      }
      else
      {
        for (int intRow = num2; intRow >= p_RowIndex; --intRow)
        {
          this.AjouteSelectionLigne(intRow);
          this._blnSelectionChange = true;
        }
      }
      this._TypeSelectionCourante = eDataGridViewTypeSelection.Ligne;
      if (num1 == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Adds the row under a new key, so the list keeps selection order. It does not check whether
    /// the row is already listed; RowSelectionAdd checks this before calling.
    /// </summary>
    private void AjouteSelectionLigne(int p_RowIndex)
    {
      if (p_RowIndex < 0 || p_RowIndex >= this.Rows.Count)
        return;
      ++this._intLastRowSelectionKey;
      this._ListSelectionLignes.Add(this._intLastRowSelectionKey, p_RowIndex);
      this.f_SelectionLigne(p_RowIndex, true);
    }

    /// <summary>
    /// Sets the base row's Selected flag and repaints the row and each selectable cell in it. It
    /// also marks the selection as changed for OnSelectionChanged.
    /// </summary>
    private void f_SelectionLigne(int p_RowIndex, bool p_blnSelect)
    {
      if (p_RowIndex < 0 || p_RowIndex >= this.Rows.Count)
        return;
      this.get_Rows(p_RowIndex).Selected = p_blnSelect;
      this.InvalidateRow(p_RowIndex);
      int count = this.Columns.Count;
      for (int columnIndex = 0; columnIndex <= count - 1; ++columnIndex)
      {
        if (this.get_Columns(columnIndex).Selectable)
          this.InvalidateCell(columnIndex, p_RowIndex);
      }
      this._blnSelectionChange = true;
    }

    /// <summary>
    /// Only a row that is in the list is removed. This method does not take the in-progress flag.
    /// f_SelectionLigne has already set _blnSelectionChange, so the event call here is not held
    /// back by that flag.
    /// </summary>
    public void RowSelectionRemove(int p_RowIndex)
    {
      if (p_RowIndex < 0 || p_RowIndex >= this.Rows.Count || !this._ListSelectionLignes.ContainsValue(p_RowIndex))
        return;
      this.f_SelectionLigne(p_RowIndex, false);
      this._ListSelectionLignes.RemoveAt(this._ListSelectionLignes.IndexOfValue(p_RowIndex));
      this.OnSelectionChanged(EventArgs.Empty);
      this._blnSelectionChange = true;
    }

    /// <summary>
    /// Makes p_ColumnIndex the only selected column. CurrentCell is moved to that column in the
    /// first displayed row and put back at the end. On the early-exit path it stays moved.
    /// </summary>
    public void ColumnSelectionChange(int p_ColumnIndex)
    {
      int num = 0;
      if (p_ColumnIndex < 0 || p_ColumnIndex >= this.Columns.Count)
        return;
      VsDataGridViewCell currentCell = (VsDataGridViewCell) this.CurrentCell;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      if (this.FirstDisplayedScrollingRowIndex >= 0)
        this.CurrentCell = this.get_Rows(this.FirstDisplayedScrollingRowIndex).Cells(p_ColumnIndex);
      if (this._TypeSelectionCourante == eDataGridViewTypeSelection.Colonne && this._ListSelectionColonnes.Count == 1 && this._ListSelectionColonnes.ContainsValue(p_ColumnIndex))
      {
        if (num != 0)
          this._blnSelectionEncours = false;
        return;
      }
      this.EffaceSelection(this._TypeSelectionCourante);
      this._sLastSelection.Type = eDataGridViewTypeSelection.Colonne;
      this._sLastSelection.Reference.Column = p_ColumnIndex;
      // A row of -1 marks the anchor as a whole column.
      this._sLastSelection.Reference.Row = -1;
      this._TypeSelectionCourante = eDataGridViewTypeSelection.Colonne;
      this.AjouteSelectionColonne(p_ColumnIndex);
      this.CurrentCell = currentCell;
      this._blnSelectionChange = true;
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Adds one column and keeps the others. Its rules are the same as RowSelectionAdd:
    /// out-of-range or already-listed does nothing, and another active kind is cleared first.
    /// </summary>
    public void ColumnSelectionAdd(int p_ColumnIndex)
    {
      int num = 0;
      if (p_ColumnIndex < 0 || p_ColumnIndex >= this.Columns.Count)
        return;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      if (this._TypeSelectionCourante != eDataGridViewTypeSelection.Colonne)
        this.EffaceSelection(eDataGridViewTypeSelection.Tout);
      else if (this._ListSelectionColonnes.ContainsValue(p_ColumnIndex))
      {
        if (num != 0)
          this._blnSelectionEncours = false;
        return;
      }
      this._sLastSelection.Type = eDataGridViewTypeSelection.Colonne;
      this._sLastSelection.Reference.Column = p_ColumnIndex;
      this._sLastSelection.Reference.Row = -1;
      this._TypeSelectionCourante = eDataGridViewTypeSelection.Colonne;
      this.AjouteSelectionColonne(p_ColumnIndex);
      this._blnSelectionChange = true;
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Selects all columns between the column anchor and p_ColumnIndex, both ends included. Unlike
    /// RowSelectionRange it always clears the earlier columns first. Without a column anchor, it
    /// selects only p_ColumnIndex and makes that column the anchor.
    /// </summary>
    public void ColumnSelectionRange(int p_ColumnIndex)
    {
      int num1 = 0;
      if (p_ColumnIndex < 0 || p_ColumnIndex >= this.Columns.Count)
        return;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num1 = 1;
      }
      int num2 = 0;
      if (this._TypeSelectionCourante != eDataGridViewTypeSelection.Colonne)
        this.EffaceSelection(eDataGridViewTypeSelection.Tout);
      if (this._sLastSelection.Type == eDataGridViewTypeSelection.Colonne)
      {
        num2 = this._sLastSelection.Reference.Column;
      }
      else
      {
        num2 = p_ColumnIndex;
        this._TypeSelectionCourante = eDataGridViewTypeSelection.Colonne;
        this._sLastSelection.Type = eDataGridViewTypeSelection.Colonne;
        this._sLastSelection.Reference.Column = p_ColumnIndex;
        this._sLastSelection.Reference.Row = -1;
      }
      this.EffaceSelection(eDataGridViewTypeSelection.Colonne, false);
      if (num2 < p_ColumnIndex)
      {
        for (int num3 = num2; num3 <= p_ColumnIndex; ++num3)
          this.AjouteSelectionColonne(num3);
      }
      else
      {
        for (int num4 = num2; num4 >= p_ColumnIndex; --num4)
          this.AjouteSelectionColonne(num4);
      }
      this._TypeSelectionCourante = eDataGridViewTypeSelection.Colonne;
      this._blnSelectionChange = true;
      if (num1 == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Raises no event itself. It does not hold the in-progress flag, so f_SelectionColonne takes
    /// it and raises one.
    /// </summary>
    public void ColumnSelectionRemove(int p_ColumnIndex)
    {
      if (p_ColumnIndex < 0 || p_ColumnIndex >= this.Columns.Count || !this._ListSelectionColonnes.ContainsValue(p_ColumnIndex))
        return;
      this.f_SelectionColonne(p_ColumnIndex, false);
      this._ListSelectionColonnes.RemoveAt(this._ListSelectionColonnes.IndexOfValue(p_ColumnIndex));
      this._blnSelectionChange = true;
    }

    /// <summary>
    /// Adds the column under a new key with no duplicate check; callers test ContainsValue first
    /// when they need to.
    /// </summary>
    private void AjouteSelectionColonne(int p_ColumnIndex)
    {
      if (p_ColumnIndex < 0 || p_ColumnIndex >= this.Columns.Count)
        return;
      ++this._intLastColSelectionKey;
      this._ListSelectionColonnes.Add(this._intLastColSelectionKey, p_ColumnIndex);
      this.f_SelectionColonne(p_ColumnIndex, true);
    }

    /// <summary>
    /// Does nothing for a column that is not Selectable. Otherwise it marks the column and each
    /// cell in it, row by row, so the base grid shows the whole column as selected. When called
    /// alone it raises the event; under an outer call it leaves that to the caller.
    /// </summary>
    private void f_SelectionColonne(int p_ColumnIndex, bool p_blnSelect)
    {
      int num = 0;
      if (p_ColumnIndex < 0 || p_ColumnIndex >= this.Columns.Count)
        return;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      if (this.get_Columns(p_ColumnIndex).Selectable)
      {
        this.InvalidateColumn(p_ColumnIndex);
        this.get_Columns(p_ColumnIndex).Selected = p_blnSelect;
        int count = this.Rows.Count;
        for (int intRow = 0; intRow <= count - 1; ++intRow)
          this.f_GetLigne(intRow).Cells(p_ColumnIndex).Selected = p_blnSelect;
      }
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Makes one cell the only selection. If the cell being edited refuses EndEdit, nothing
    /// changes.
    /// </summary>
    public void CellSelectionChange(int p_RowIndex, int p_ColumnIndex)
    {
      int num = 0;
      if (p_RowIndex < 0 || p_RowIndex > this.Rows.Count || (p_ColumnIndex < 0 || p_ColumnIndex > this.Columns.Count))
        return;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      if (this.IsCurrentCellInEditMode && !this.EndEdit())
      {
        if (num != 0)
          this._blnSelectionEncours = false;
        return;
      }
      this.CurrentCell = this.get_Rows(p_RowIndex).Cells(p_ColumnIndex);
      // Early exit when this exact cell is already the only selected cell.
      if (this._TypeSelectionCourante == eDataGridViewTypeSelection.Cellule && this._ListSelectionCellules.Count == 1)
      {
        foreach (sDataGridViewCellCoordinate selectionCellule in this._ListSelectionCellules.Values)
        {
          if (selectionCellule.Column == p_ColumnIndex && selectionCellule.Row == p_RowIndex)
          {
            if (num != 0)
              this._blnSelectionEncours = false;
            return;
          }
        }
      }
      this.EffaceSelection(this._TypeSelectionCourante);
      this._sLastSelection.Type = eDataGridViewTypeSelection.Cellule;
      this._sLastSelection.Reference.Column = p_ColumnIndex;
      this._sLastSelection.Reference.Row = p_RowIndex;
      this._TypeSelectionCourante = eDataGridViewTypeSelection.Cellule;
      this.AjoutSelectionCellule(p_RowIndex, p_ColumnIndex);
      this._blnSelectionChange = true;
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Adds one cell and keeps the others when cells are already the active kind; otherwise it
    /// clears everything first. A cell already listed is a no-op. CurrentCell always moves to the
    /// target.
    /// </summary>
    public void CellSelectionAdd(int p_RowIndex, int p_ColumnIndex)
    {
      if (p_RowIndex < 0 || p_RowIndex > this.Rows.Count || (p_ColumnIndex < 0 || p_ColumnIndex > this.Columns.Count))
        return;
      this._blnSelectionEncours = true;
      this.CurrentCell = this.get_Rows(p_RowIndex).Cells(p_ColumnIndex);
      if (this._TypeSelectionCourante != eDataGridViewTypeSelection.Cellule)
      {
        this.EffaceSelection(eDataGridViewTypeSelection.Tout);
      }
      else
      {
        foreach (sDataGridViewCellCoordinate selectionCellule in this._ListSelectionCellules.Values)
        {
          if (selectionCellule.Column == p_ColumnIndex && selectionCellule.Row == p_RowIndex)
          {
            this._blnSelectionEncours = false;
            return;
          }
        }
      }
      this._sLastSelection.Type = eDataGridViewTypeSelection.Cellule;
      this._sLastSelection.Reference.Column = p_ColumnIndex;
      this._sLastSelection.Reference.Row = p_RowIndex;
      this._TypeSelectionCourante = eDataGridViewTypeSelection.Cellule;
      this.AjoutSelectionCellule(p_RowIndex, p_ColumnIndex);
      // Sets Selected again on every listed cell once CurrentCell has moved.
      this.f_ForceSelectionCellules();
      this._blnSelectionChange = true;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Selects every cell as one rectangle from (0,0) to the last row and column. It returns at
    /// once when no cell is displayed. Layout is suspended, and the first displayed cell is
    /// restored afterwards, so the view does not scroll.
    /// </summary>
    public new void SelectAll()
    {
      VsDataGridViewCell firstDisplayedCell = (VsDataGridViewCell) this.FirstDisplayedCell;
      VsDataGridViewCell currentCell = (VsDataGridViewCell) this.CurrentCell;
      int num1 = 0;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num1 = 1;
      }
      if (firstDisplayedCell == null)
      {
        if (num1 != 0)
          this._blnSelectionEncours = false;
        return;
      }
      this.SuspendLayout();
      this.ClearSelection();
      this.CurrentCell = null;
      this._sLastSelection.Type = eDataGridViewTypeSelection.Cellule;
      this._sLastSelection.Reference = new sDataGridViewCellCoordinate()
      {
        Column = 0,
        Row = 0
      };
      // The first displayed cell is added, the anchor is put back on the first cell, and the call
      // below stretches the range to the last row and column, with drag mode on so nothing outside
      // is removed.
      this.CellSelectionAdd(firstDisplayedCell.RowIndex, firstDisplayedCell.ColumnIndex);
      this._sLastSelection.Reference.Column = 0;
      this._sLastSelection.Reference.Row = 0;
      // Arguments: the anchor is not moved, the earlier cells are kept (add mode), and drag mode
      // is on.
      this.CellSelectionRange(this.RowCount - 1, this.ColumnCount - 1, false, true, true);
      this.FirstDisplayedCell = firstDisplayedCell;
      this.ResumeLayout(true);
      if (num1 == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Selects every row. RowSelectionChange(0) sets the row anchor at row 0 and the range call
    /// extends it to the last row. With no rows, both calls fail their bounds check and nothing is
    /// selected.
    /// </summary>
    public void SelectAllRows()
    {
      VsDataGridViewCell firstDisplayedCell = (VsDataGridViewCell) this.FirstDisplayedCell;
      VsDataGridViewCell currentCell = (VsDataGridViewCell) this.CurrentCell;
      int num = 0;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      this.SuspendLayout();
      this.ClearSelection();
      this.CurrentCell = null;
      this._sLastSelection.Type = eDataGridViewTypeSelection.Cellule;
      this._sLastSelection.Reference = new sDataGridViewCellCoordinate()
      {
        Column = 0,
        Row = 0
      };
      this.RowSelectionChange(0);
      this.RowSelectionRange(this.RowCount - 1);
      this.FirstDisplayedCell = firstDisplayedCell;
      this.ResumeLayout(true);
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// The first visible column becomes the anchor, and the range runs from it to the last column.
    /// Example: column 0 hidden and 1–4 visible selects 1..4. If no column is visible, there is no
    /// column anchor and only the last column is selected.
    /// </summary>
    public void SelectAllColumns()
    {
      VsDataGridViewCell firstDisplayedCell = (VsDataGridViewCell) this.FirstDisplayedCell;
      VsDataGridViewCell currentCell = (VsDataGridViewCell) this.CurrentCell;
      int num = 0;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      this.SuspendLayout();
      this.ClearSelection();
      this.CurrentCell = null;
      this._sLastSelection.Type = eDataGridViewTypeSelection.Cellule;
      this._sLastSelection.Reference = new sDataGridViewCellCoordinate()
      {
        Column = 0,
        Row = 0
      };
      foreach (VSDataGridViewColumn column in this.Columns)
      {
        if (column.Visible)
        {
          this.ColumnSelectionChange(column.Index);
          break;
        }
      }
      this.ColumnSelectionRange(this.Columns.Count - 1);
      this.FirstDisplayedCell = firstDisplayedCell;
      this.ResumeLayout(true);
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Selects the rectangle between the cell anchor and (p_RowIndex, p_ColumnIndex).
    /// p_blnNewPosition moves the anchor to the target at the end. p_blnAjoute keeps the earlier
    /// cells when cells are already active. p_blnGlisser, the drag mode, skips clearing at the
    /// start; at the end, when neither Control nor Shift is held, it removes listed cells outside
    /// the rectangle instead.
    /// </summary>
    public void CellSelectionRange(int p_RowIndex, int p_ColumnIndex, bool p_blnNewPosition = true, bool p_blnAjoute = false, bool p_blnGlisser = false)
    {
      int num1 = 0;
      int num2 = 0;
      int num3 = 0;
      if (p_RowIndex < 0 || p_RowIndex > this.Rows.Count || (p_ColumnIndex < 0 || p_ColumnIndex > this.Columns.Count))
        return;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num3 = 1;
      }
      // CurrentCell only follows the target when that cell is visible.
      if (this.get_Rows(p_RowIndex).Cells(p_ColumnIndex).Visible)
        this.CurrentCell = this.get_Rows(p_RowIndex).Cells(p_ColumnIndex);
      if (!p_blnAjoute || this._TypeSelectionCourante != eDataGridViewTypeSelection.Cellule)
        this.EffaceSelection(eDataGridViewTypeSelection.Tout, false);
      if (this._sLastSelection.Type == eDataGridViewTypeSelection.Cellule)
      {
        num1 = this._sLastSelection.Reference.Column;
        num2 = this._sLastSelection.Reference.Row;
      }
      else
      {
        num1 = p_ColumnIndex;
        num2 = p_RowIndex;
        this._TypeSelectionCourante = eDataGridViewTypeSelection.Cellule;
        this._sLastSelection.Type = eDataGridViewTypeSelection.Cellule;
        this._sLastSelection.Reference.Column = p_ColumnIndex;
        this._sLastSelection.Reference.Row = p_RowIndex;
      }
      // num1/num2 already hold the anchor, so clearing it here with p_blnNewPosition causes no
      // harm; it is set again at the end.
      if (!p_blnGlisser)
        this.EffaceSelection(eDataGridViewTypeSelection.Cellule, p_blnNewPosition);
      this._TypeSelectionCourante = eDataGridViewTypeSelection.Cellule;
      // Both directions are handled. Example: anchor (row 2, col 1), target (row 4, col 3) adds
      // columns 1..3 × rows 2..4, which is 9 cells. AjoutSelectionCellule skips cells already
      // listed.
      if (num1 < p_ColumnIndex)
      {
        for (int num4 = num1; num4 <= p_ColumnIndex; ++num4)
        {
          if (num2 < p_RowIndex)
          {
            for (int num5 = num2; num5 <= p_RowIndex; ++num5)
              this.AjoutSelectionCellule(num5, num4);
          }
          else
          {
            for (int num6 = num2; num6 >= p_RowIndex; --num6)
              this.AjoutSelectionCellule(num6, num4);
          }
        }
      }
      else
      {
        for (int num7 = num1; num7 >= p_ColumnIndex; --num7)
        {
          if (num2 < p_RowIndex)
          {
            for (int num8 = num2; num8 <= p_RowIndex; ++num8)
              this.AjoutSelectionCellule(num8, num7);
          }
          else
          {
            for (int num9 = num2; num9 >= p_RowIndex; --num9)
              this.AjoutSelectionCellule(num9, num7);
          }
        }
      }
      // The cells outside the rectangle are collected first and removed afterwards, because
      // CellSelectionRemove changes _ListSelectionCellules and that list cannot be changed while
      // it is being enumerated.
      List<sDataGridViewCellCoordinate> coordinateList = new List<sDataGridViewCellCoordinate>();
      if (p_blnGlisser && !Control.ModifierKeys.HasFlag(Keys.Control) && !Control.ModifierKeys.HasFlag(Keys.Shift))
      {
        // The four branches differ only in whether the anchor or the target is the low bound on
        // each axis. Example: while dragging from (2,1), the selection shrinks from (5,3) to
        // (4,3), and the cells of row 5 are removed.
        if (num1 < p_ColumnIndex)
        {
          if (num2 < p_RowIndex)
          {
            foreach (sDataGridViewCellCoordinate selectionCellule in this._ListSelectionCellules.Values)
            {
              if (selectionCellule.Column < num1 || selectionCellule.Column > p_ColumnIndex)
              {
                coordinateList.Add(selectionCellule);
              }
              else
              {
                if (selectionCellule.Row < num2 || selectionCellule.Row > p_RowIndex)
                  coordinateList.Add(selectionCellule);
              }
            }
          }
          else
          {
            foreach (sDataGridViewCellCoordinate selectionCellule in this._ListSelectionCellules.Values)
            {
              if (selectionCellule.Column < num1 || selectionCellule.Column > p_ColumnIndex)
              {
                coordinateList.Add(selectionCellule);
              }
              else
              {
                if (selectionCellule.Row < p_RowIndex || selectionCellule.Row > num2)
                  coordinateList.Add(selectionCellule);
              }
            }
          }
        }
        else if (num2 < p_RowIndex)
        {
          foreach (sDataGridViewCellCoordinate selectionCellule in this._ListSelectionCellules.Values)
          {
            if (selectionCellule.Column < p_ColumnIndex || selectionCellule.Column > num1)
            {
              coordinateList.Add(selectionCellule);
            }
            else
            {
              if (selectionCellule.Row < num2 || selectionCellule.Row > p_RowIndex)
                coordinateList.Add(selectionCellule);
            }
          }
        }
        else
        {
          foreach (sDataGridViewCellCoordinate selectionCellule in this._ListSelectionCellules.Values)
          {
            if (selectionCellule.Column < p_ColumnIndex || selectionCellule.Column > num1)
            {
              coordinateList.Add(selectionCellule);
            }
            else
            {
              if (selectionCellule.Row < p_RowIndex || selectionCellule.Row > num2)
                coordinateList.Add(selectionCellule);
            }
          }
        }
        foreach (sDataGridViewCellCoordinate gridViewCellCoordinate in coordinateList)
          this.CellSelectionRemove(gridViewCellCoordinate.Row, gridViewCellCoordinate.Column);
      }
      this._blnSelectionChange = true;
      if (p_blnNewPosition)
      {
        this._sLastSelection.Type = eDataGridViewTypeSelection.Cellule;
        this._sLastSelection.Reference.Column = p_ColumnIndex;
        this._sLastSelection.Reference.Row = p_RowIndex;
      }
      // In add mode, Selected is set again on every listed cell, including those from before this
      // call.
      if (p_blnAjoute)
        this.f_ForceSelectionCellules();
      if (num3 == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Removes one listed cell. Coordinates are matched by value. CurrentCell then moves to the
    /// last entry of the base SelectedCells, or stays where it is if none is selected. The
    /// remaining cells get their Selected flag set again.
    /// </summary>
    public void CellSelectionRemove(int p_RowIndex, int p_ColumnIndex)
    {
      int num = 0;
      if (p_RowIndex < 0 || p_RowIndex > this.Rows.Count || (p_ColumnIndex < 0 || p_ColumnIndex > this.Columns.Count))
        return;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      sDataGridViewCellCoordinate gridViewCellCoordinate;
      gridViewCellCoordinate.Row = p_RowIndex;
      gridViewCellCoordinate.Column = p_ColumnIndex;
      if (this._ListSelectionCellules.ContainsValue(gridViewCellCoordinate))
      {
        this.f_SelectionCellule(p_RowIndex, p_ColumnIndex, false);
        this._ListSelectionCellules.Remove(this._ListSelectionCellules.Keys[this._ListSelectionCellules.IndexOfValue(gridViewCellCoordinate)]);
        this.CurrentCell = this.getDerniereCelluleSelectionnee();
        this.f_ForceSelectionCellules();
        this._blnSelectionChange = true;
      }
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Unlike the row and column helpers, this one skips coordinates already listed. The key
    /// counter still rises on every call, so keys can have gaps, but the order is kept.
    /// </summary>
    private void AjoutSelectionCellule(int p_RowIndex, int p_ColumnIndex)
    {
      int num = 0;
      if (p_RowIndex < 0 || p_RowIndex > this.Rows.Count || (p_ColumnIndex < 0 || p_ColumnIndex > this.Columns.Count))
        return;
      sDataGridViewCellCoordinate gridViewCellCoordinate;
      gridViewCellCoordinate.Row = p_RowIndex;
      gridViewCellCoordinate.Column = p_ColumnIndex;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      ++this._intLastCellSelectionKey;
      if (!this._ListSelectionCellules.ContainsValue(gridViewCellCoordinate))
        this._ListSelectionCellules.Add(this._intLastCellSelectionKey, gridViewCellCoordinate);
      this.f_SelectionCellule(p_RowIndex, p_ColumnIndex, true);
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Repaints the cell and sets its Selected flag. Only raises the event when no outer call holds
    /// the in-progress flag.
    /// </summary>
    private void f_SelectionCellule(int p_RowIndex, int p_ColumnIndex, bool p_blnSelect)
    {
      int num = 0;
      if (p_RowIndex < 0 || p_RowIndex > this.Rows.Count || (p_ColumnIndex < 0 || p_ColumnIndex > this.Columns.Count))
        return;
      this.InvalidateCell(p_ColumnIndex, p_RowIndex);
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      this.f_GetLigne(p_RowIndex).Cells(p_ColumnIndex).Selected = p_blnSelect;
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Sets Selected to true for each cell in the list.
    /// </summary>
    private void f_ForceSelectionCellules()
    {
      int num = 0;
      if (!this._blnSelectionEncours)
      {
        this._blnSelectionEncours = true;
        num = 1;
      }
      foreach (sDataGridViewCellCoordinate selectionCellule in this._ListSelectionCellules.Values)
        this.f_GetLigne(selectionCellule.Row).Cells(selectionCellule.Column).Selected = true;
      if (num == 0)
        return;
      this._blnSelectionEncours = false;
      this.OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Returns the last entry of the base SelectedCells. When nothing is selected it falls back to
    /// CurrentCell, which may be null.
    /// </summary>
    public DataGridViewCell getDerniereCelluleSelectionnee()
    {
      return this.SelectedCells.Count > 0 ? this.SelectedCells[this.SelectedCells.Count - 1] : this.CurrentCell;
    }

    /// <summary>
    /// Returns null for an index at or past the row count rather than throwing.
    /// </summary>
    private VSDataGridViewRow f_GetLigne(int p_intRow)
    {
      return this.Rows.Count <= p_intRow ? (VSDataGridViewRow) null : this.get_Rows(p_intRow);
    }

    /// <summary>
    /// This is the only place the base event is raised. It is held back while disposing, resizing,
    /// during a mouse-down, while blocked, while an operation is in progress, or when nothing
    /// changed. The change flag is cleared before raising, so one change gives one event. A
    /// held-back change keeps the flag, so the next allowed call still reports it.
    /// </summary>
    protected override void OnSelectionChanged(EventArgs e)
    {
      if (this._blnDisposing || this._blnBloqueSelectionChange || this._blnOnMouseDown || (this._blnSelectionEncours || !this._blnSelectionChange || (this._blnresize || this.Disposing) || this.IsDisposed))
        return;
      this._blnSelectionChange = false;
      base.OnSelectionChanged(e);
    }

    /// <summary>
    /// Raises CellHeaderFormating only when it has subscribers.
    /// </summary>
    protected internal void OnCellHeaderFormating(VSDataGridViewRowHeaderCellFormatEventArg e)
    {
      if (this.CellHeaderFormating == null)
        return;
      this.CellHeaderFormating(this, e);
    }

    /// <summary>
    /// Ends any edit first, then clears the lists of the given kind; Tout clears all three. The
    /// active kind always becomes Aucun. p_blnTout true also drops the anchor; the range methods
    /// pass false so that they can keep extending from it.
    /// </summary>
    private void EffaceSelection(eDataGridViewTypeSelection p_Type, bool p_blnTout = true)
    {
      if (this.CurrentCell != null && this.CurrentCell.IsInEditMode)
        this.EndEdit();
      switch (p_Type)
      {
        case eDataGridViewTypeSelection.Colonne:
          this.f_EffaceSelectionColonnes();
          break;
        case eDataGridViewTypeSelection.Cellule:
          this.f_EffaceSelectionCellules();
          break;
        case eDataGridViewTypeSelection.Tout:
          this.f_EffaceSelectionLignes();
          this.f_EffaceSelectionColonnes();
          this.f_EffaceSelectionCellules();
          break;
        case eDataGridViewTypeSelection.Ligne:
          this.f_EffaceSelectionLignes();
          break;
      }
      this._TypeSelectionCourante = eDataGridViewTypeSelection.Aucun;
      if (p_blnTout)
      {
        this._sLastSelection.Type = eDataGridViewTypeSelection.Aucun;
        this._sLastSelection.Reference.Column = -1;
        this._sLastSelection.Reference.Row = -1;
      }
      this._blnSelectionChange = true;
    }

    /// <summary>
    /// Only row and column selections are inverted; for any other kind the selection is left as it
    /// is. The active kind is set to Aucun in every case.
    /// </summary>
    private void InverseSelection()
    {
      if (this.CurrentCell != null && this.CurrentCell.IsInEditMode)
        this.EndEdit();
      eDataGridViewTypeSelection selectionCourante = this._TypeSelectionCourante;
      if (selectionCourante != eDataGridViewTypeSelection.Ligne)
      {
        if (selectionCourante == eDataGridViewTypeSelection.Colonne)
          this.f_InverseSelectionColonnes();
      }
      else
        this.f_InverseSelectionLignes();
      this._TypeSelectionCourante = eDataGridViewTypeSelection.Aucun;
    }

    /// <summary>
    /// Copies the selection before clearing it, then adds every row that was not in the copy.
    /// Example: rows 0–4 with {1,3} selected become {0,2,4}.
    /// </summary>
    private void f_InverseSelectionLignes()
    {
      SortedList<int, int> sortedList = new SortedList<int, int>(this._ListSelectionLignes);
      foreach (int key in this._ListSelectionLignes.Values)
        this.f_SelectionLigne(key, false);
      this._ListSelectionLignes.Clear();
      foreach (VSDataGridViewRow row in this.Rows)
      {
        if (!sortedList.ContainsValue(row.Index))
          this.AjouteSelectionLigne(row.Index);
      }
    }

    /// <summary>
    /// Blocks the event while each column changes and raises a single call at the end.
    /// </summary>
    private void f_InverseSelectionColonnes()
    {
      this._blnBloqueSelectionChange = true;
      SortedList<int, int> sortedList = new SortedList<int, int>(this._ListSelectionColonnes);
      foreach (int key in this._ListSelectionColonnes.Values)
        this.f_SelectionColonne(key, false);
      this._ListSelectionColonnes.Clear();
      foreach (VSDataGridViewColumn column in this.Columns)
      {
        if (!sortedList.ContainsValue(column.Index))
          this.AjouteSelectionColonne(column.Index);
      }
      this._blnBloqueSelectionChange = false;
      this.OnSelectionChanged(new EventArgs());
    }

    /// <summary>
    /// Skips row indexes at or past the current row count, which can happen when rows have been
    /// removed since they were selected. The event is blocked during the loop and called once
    /// afterwards.
    /// </summary>
    private void f_EffaceSelectionLignes()
    {
      this._blnBloqueSelectionChange = true;
      foreach (int key in this._ListSelectionLignes.Values)
      {
        if (this.Rows.Count > key)
          this.f_SelectionLigne(key, false);
      }
      this._ListSelectionLignes.Clear();
      this._blnBloqueSelectionChange = false;
      this.OnSelectionChanged(new EventArgs());
    }

    /// <summary>
    /// Unselects each listed column with the event blocked, empties the list, and then calls
    /// OnSelectionChanged once.
    /// </summary>
    private void f_EffaceSelectionColonnes()
    {
      this._blnBloqueSelectionChange = true;
      foreach (int key in this._ListSelectionColonnes.Values)
        this.f_SelectionColonne(key, false);
      this._ListSelectionColonnes.Clear();
      this._blnBloqueSelectionChange = false;
      this.OnSelectionChanged(new EventArgs());
    }
  }
}
