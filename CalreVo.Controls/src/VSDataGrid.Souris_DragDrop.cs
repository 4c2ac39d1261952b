/*
 * Gives the grid its own mouse, drag-and-drop and typing behaviour. OnMouseDown hit-tests each
 * left or right press, raises the grid's click events and keeps a per-row multi-selection. For a
 * single left press on a header or cell it also records a drag box and a drag source. OnMouseMove
 * starts a drag once the pointer leaves that box, and OnQueryContinueDrag cancels it outside the
 * owning form. OnDragDrop either reorders columns or raises DragDrop with source and target.
 * _CancelMouseUpEvent, set on press and read on release, decides whether the base grid sees the
 * mouse-up.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
  public partial class VSDataGrid : DataGrid
  {
    protected override void OnMouseDown(MouseEventArgs e)
    {
      // Every press starts with no pending drag, so a drag can only begin from the press that set
      // these fields below.
      this._DragBox = Rectangle.Empty;
      this._DragSource = null;
      if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
      {
        DataGrid.HitTestInfo hitTestInfo = this.HitTest(e.X, e.Y);
        switch (hitTestInfo.Type)
        {
          case DataGrid.HitTestType.ColumnHeader:
            this.f_KeySearch_Init(hitTestInfo.Column);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
              // The drag box is centred on the press point: with _DragSize 4x4, a press at
              // (100,50) gives a box at (98,48), 4 wide and 4 high. The pointer must leave it
              // before OnMouseMove starts a drag.
              this._DragBox = new Rectangle(new Point((int) Math.Round(e.X - this._DragSize.Width / 2.0), (int) Math.Round(e.Y - this._DragSize.Height / 2.0)), this._DragSize);
              this._DragSource = new VSGridDragEventArgs(this, hitTestInfo.Row, hitTestInfo.Column, hitTestInfo.Type, "");
              // This is an exact type match against the first table style only, so subclasses of
              // the join column take the ordinary header path.
              if (this.TableStyles[0].GridColumnStyles[hitTestInfo.Column].GetType() == typeof (VSDataGridJoinTextBoxColumn))
              {
                VSDataGridJoinTextBoxColumn columnStyle = (VSDataGridJoinTextBoxColumn) this.TableStyles[0].GridColumnStyles[hitTestInfo.Column];
                if (this.DataSource.GetType() == typeof (DataView))
                {
                  DataView dataSource = (DataView) this.DataSource;
                  // For relation "R" and parent field "Name", a column "R.Name" with expression
                  // "Parent(R).Name" is added once, and its name is kept in _tabSupRelation.
                  if (dataSource.Table.Columns[columnStyle.RelationName + "." + columnStyle.ParentField.ColumnName] == null)
                  {
                    dataSource.Table.Columns.Add(columnStyle.RelationName + "." + columnStyle.ParentField.ColumnName, columnStyle.ParentField.DataType, "Parent(" + columnStyle.RelationName + ")." + columnStyle.ParentField.ColumnName);
                    this._tabSupRelation.Add(columnStyle.RelationName + "." + columnStyle.ParentField.ColumnName);
                  }
                  // Clicking a join header toggles the sort. If the sort already names this
                  // column, it becomes descending unless it already contains "DESC", in which case
                  // it becomes ascending. Any other sort is replaced by this column ascending.
                  if (dataSource.Sort.Contains(columnStyle.RelationName + "." + columnStyle.ParentField.ColumnName))
                  {
                    if (!dataSource.Sort.Contains("DESC"))
                      dataSource.Sort = columnStyle.RelationName + "." + columnStyle.ParentField.ColumnName + " DESC";
                    else
                      dataSource.Sort = columnStyle.RelationName + "." + columnStyle.ParentField.ColumnName;
                  }
                  else
                    dataSource.Sort = columnStyle.RelationName + "." + columnStyle.ParentField.ColumnName;
                }
                // The break leaves the switch, so for a join header neither ColumnHeaderLeftClick
                // nor base.OnMouseDown runs.
                this.f_Refresh_Columns();
                break;
              }
              if (this.ColumnHeaderLeftClick != null)
              {
                VSCellPositionEventArgs e1 = new VSCellPositionEventArgs(hitTestInfo.Row, hitTestInfo.Column, e.X, e.Y);
                this.ColumnHeaderLeftClick(this, e1);
              }
            }
            else if (e.Button == MouseButtons.Right && e.Clicks == 1 && this.ColumnHeaderRightClick != null)
            {
              VSCellPositionEventArgs e1 = new VSCellPositionEventArgs(hitTestInfo.Row, hitTestInfo.Column, e.X, e.Y);
              this.ColumnHeaderRightClick(this, e1);
            }
            this._CancelMouseUpEvent = false;
            base.OnMouseDown(e);
            break;
          case DataGrid.HitTestType.Cell:
            this.f_KeySearch_Init(hitTestInfo.Column);
            // Cell presses keep the base grid from seeing the matching mouse-up. The base only
            // sees the press itself on a single left click.
            this._CancelMouseUpEvent = true;
            this.ResetSelection();
            this.CurrentCell = new DataGridCell(hitTestInfo.Row, hitTestInfo.Column);
            this.Select(hitTestInfo.Row);
            this.f_Verifier_Tableau_Selection(hitTestInfo.Row);
            if (e.Button == MouseButtons.Left)
            {
              if (e.Clicks == 2)
              {
                // A double-click moves the anchor row used by Shift-click, then raises only
                // DoubleClick.
                this._LastRowClicked = hitTestInfo.Row;
                if (this.DoubleClick != null)
                {
                  VSCellPositionEventArgs e1 = new VSCellPositionEventArgs(hitTestInfo.Row, hitTestInfo.Column, e.X, e.Y);
                  this.DoubleClick(this, e1);
                  break;
                }
                break;
              }
              if (e.Clicks == 1)
              {
                if (this._RowSelectionEnabled)
                {
                  if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                  {
                    // Ctrl-click flips just this row's mark and leaves the others unchanged.
                    this._MultiRowSelection[hitTestInfo.Row] = !this._MultiRowSelection[hitTestInfo.Row];
                  }
                  else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && this._LastRowClicked > -1)
                  {
                    // Shift-click marks the inclusive range between the anchor and this row and
                    // keeps earlier marks. With anchor 7 and a click on row 3, rows 3 to 7 are
                    // set.
                    int firstRow;
                    int lastRow;
                    if (this._LastRowClicked < hitTestInfo.Row)
                    {
                      firstRow = this._LastRowClicked;
                      lastRow = hitTestInfo.Row;
                    }
                    else
                    {
                      firstRow = hitTestInfo.Row;
                      lastRow = this._LastRowClicked;
                    }
                    for (int index = firstRow; index <= lastRow; ++index)
                      this._MultiRowSelection[index] = true;
                    this.Invalidate();
                  }
                  else
                  {
                    // A plain click leaves exactly one row marked.
                    this.UnSelectAllRows();
                    this._MultiRowSelection[hitTestInfo.Row] = true;
                  }
                }
                this._DragBox = new Rectangle(new Point((int) Math.Round(e.X - this._DragSize.Width / 2.0), (int) Math.Round(e.Y - this._DragSize.Height / 2.0)), this._DragSize);
                string str;
                // DBNull cells are dragged as an empty string; other values use ToString().
                if (!(base[hitTestInfo.Row, hitTestInfo.Column] is System.DBNull))
                  str = base[hitTestInfo.Row, hitTestInfo.Column].ToString();
                else
                  str = "";
                this._DragSource = new VSGridDragEventArgs(this, hitTestInfo.Row, hitTestInfo.Column, hitTestInfo.Type, str);
                // The anchor is updated only after the Shift range is built, so the next
                // Shift-click measures from this row.
                this._LastRowClicked = hitTestInfo.Row;
                base.OnMouseDown(e);
                if (this.LeftClick != null)
                {
                  VSCellPositionEventArgs e1 = new VSCellPositionEventArgs(hitTestInfo.Row, hitTestInfo.Column, e.X, e.Y);
                  this.LeftClick(this, e1);
                }
                if (this.SelectionChanged != null)
                {
                  this.SelectionChanged();
                  break;
                }
                break;
              }
              break;
            }
            if (e.Clicks == 1)
            {
              // A right-click on a row that is already marked keeps the whole multi-selection. A
              // right-click on an unmarked row resets the selection to that row.
              if (this._RowSelectionEnabled && !this._MultiRowSelection[hitTestInfo.Row])
              {
                this.UnSelectAllRows();
                this._MultiRowSelection[hitTestInfo.Row] = true;
              }
              this._LastRowClicked = hitTestInfo.Row;
              if (this.RightClick != null)
              {
                VSCellPositionEventArgs e1 = new VSCellPositionEventArgs(hitTestInfo.Row, hitTestInfo.Column, e.X, e.Y);
                this.RightClick(this, e1);
              }
              if (this.SelectionChanged != null)
              {
                this.SelectionChanged();
                break;
              }
              break;
            }
            break;
          // None means the press hit the grid background, not a cell or header.
          case DataGrid.HitTestType.None:
            this.f_KeySearch_Init(-1);
            // A background double-click or right-click is handled here and never reaches the base
            // grid, neither on press nor on release.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
              this._CancelMouseUpEvent = true;
              if (this.BackgroundDoubleClick != null)
              {
                this.BackgroundDoubleClick();
                break;
              }
              break;
            }
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
              this._CancelMouseUpEvent = true;
              if (this.BackgroundRightClick != null)
              {
                VSCellPositionEventArgs e1 = new VSCellPositionEventArgs(hitTestInfo.Row, hitTestInfo.Column, e.X, e.Y);
                this.BackgroundRightClick(this, e1);
                break;
              }
              break;
            }
            this._CancelMouseUpEvent = false;
            base.OnMouseDown(e);
            break;
          default:
            // Other hit areas, such as row headers, reset key search and fall back to the base
            // grid.
            this.f_KeySearch_Init(-1);
            this._CancelMouseUpEvent = false;
            base.OnMouseDown(e);
            break;
        }
      }
      else
      {
        // Presses of other mouse buttons go straight to the base grid.
        this._CancelMouseUpEvent = false;
        base.OnMouseDown(e);
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      if (!this._CancelMouseUpEvent)
        base.OnMouseUp(e);
      // Clearing the drag state on every release means a click without movement leaves no drag
      // pending for a later move.
      this._DragBox = Rectangle.Empty;
      this._DragSource = null;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      // A drag starts only while the left button is held, a drag box was recorded, and the pointer
      // has moved outside that box.
      if ((e.Button & MouseButtons.Left) != MouseButtons.Left || !(this._DragBox != Rectangle.Empty) || this._DragBox.Contains(e.X, e.Y))
        return;
      // The working-area origin is saved so OnQueryContinueDrag can turn screen positions into the
      // desktop coordinates that DesktopBounds uses.
      this._ScreenOffset = SystemInformation.WorkingArea.Location;
      // DoDragDrop does not return until the drag ends. The payload is the VSGridDragEventArgs
      // built on the press.
      this.DoDragDrop(this._DragSource, DragDropEffects.All);
    }

    protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
    {
      base.OnQueryContinueDrag(e);
      Form form = this.FindForm();
      // The mouse position, shifted by the saved working-area origin, is compared with the form's
      // desktop bounds, edges included. While it stays inside, the drag continues.
      if (Control.MousePosition.X - this._ScreenOffset.X >= form.DesktopBounds.Left && Control.MousePosition.X - this._ScreenOffset.X <= form.DesktopBounds.Right && Control.MousePosition.Y - this._ScreenOffset.Y >= form.DesktopBounds.Top && Control.MousePosition.Y - this._ScreenOffset.Y <= form.DesktopBounds.Bottom)
        return;
      // Leaving the form cancels the drag and drops the recorded source, so nothing can be dropped
      // outside the form.
      e.Action = DragAction.Cancel;
      this._DragBox = Rectangle.Empty;
      this._DragSource = null;
    }

    protected override void OnDragOver(DragEventArgs e)
    {
      base.OnDragOver(e);
      // Only a VSGridDragEventArgs payload is accepted, whichever grid it came from, and only as a
      // move.
      if (e.Data.GetDataPresent(typeof (VSGridDragEventArgs)))
        e.Effect = DragDropEffects.Move;
      else
        e.Effect = DragDropEffects.None;
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
      base.OnDragDrop(e);
      if (!e.Data.GetDataPresent(typeof (VSGridDragEventArgs)))
      {
        e.Effect = DragDropEffects.None;
      }
      else
      {
        VSGridDragEventArgs data = (VSGridDragEventArgs) e.Data.GetData(typeof (VSGridDragEventArgs));
        // Drop coordinates arrive in screen space and must be made client-relative before
        // hit-testing.
        Point client = this.PointToClient(new Point(e.X, e.Y));
        DataGrid.HitTestInfo hitTestInfo = this.HitTest(client);
        switch (hitTestInfo.Type)
        {
          case DataGrid.HitTestType.ColumnHeader:
            // Columns are reordered only when a header of this same grid lands on one of its
            // headers. Any other drop onto a header is ignored.
            if (data.Grid != this || data.HitType != DataGrid.HitTestType.ColumnHeader)
              break;
            this.f_Move_Columns(data.Column, hitTestInfo.Column, client.X);
            break;
          default:
            // The target is described like the source: its text is the cell value, or empty for
            // DBNull and for anything other than a cell.
            VSGridDragEventArgs e2 = new VSGridDragEventArgs(this, hitTestInfo.Row, hitTestInfo.Column, hitTestInfo.Type, hitTestInfo.Type == DataGrid.HitTestType.Cell && !(base[hitTestInfo.Row, hitTestInfo.Column] is System.DBNull) ? base[hitTestInfo.Row, hitTestInfo.Column].ToString() : "");
            // DragDrop is raised only when the effect is Move, which OnDragOver sets for accepted
            // payloads.
            if (e.Effect != DragDropEffects.Move || this.DragDrop == null)
              break;
            this.DragDrop(data, e2);
            break;
        }
      }
    }

    private void VSDataGrid_ColumnHeaderLeftClick(object sender, VSCellPositionEventArgs e)
    {
      // A left header click rebuilds the column layout.
      this.f_Refresh_Columns();
    }

    private void VSDataGrid_DataSourceChanged(object sender, EventArgs e)
    {
      this.f_Refresh_Columns();
    }

    private void VSDataGrid_Navigate(object sender, NavigateEventArgs ne)
    {
      // Marks in the multi-selection are row positions, so they are cleared when the grid
      // navigates to other rows.
      this.UnSelectAllRows();
    }

    protected override void OnEnter(EventArgs e)
    {
      try { base.OnEnter(e); }
      // Mono's grid edits its current cell on entry, before it has laid out its rows (or with none): no cell to edit yet.
      catch (IndexOutOfRangeException) { }
      // On entry, the column used by key search is cleared.
      this._KeySearchColumn = -1;
    }

    protected override void OnKeyPress(KeyPressEventArgs kpe)
    {
      base.OnKeyPress(kpe);
      // Only letters, digits, punctuation and symbols feed the key search. Spaces and control
      // characters such as Backspace or Enter are passed to the base grid only.
      if (!char.IsLetterOrDigit(kpe.KeyChar) && !char.IsPunctuation(kpe.KeyChar) && !char.IsSymbol(kpe.KeyChar))
        return;
      this.f_KeySearch_Go(kpe.KeyChar);
    }
  }
}
