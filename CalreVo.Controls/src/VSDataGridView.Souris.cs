/*
 * Turns mouse and key input on the grid into its own row, column and cell selection model, plus a
 * context menu, column resizing, column reordering and drag set-up. A mouse press is hit-tested
 * and, by the selection mode and the Ctrl or Shift keys, passed to the selection helpers that
 * replace, extend, toggle or clear the selection. A right press then rebuilds the shared context
 * menu and raises ContextMenuShow. A left press on a header border arms a resize, and a single
 * left press arms drag state. OnMouseUp finishes the resize or column move armed on press, clears
 * the drag fields and raises SelectionChanged, so it relies on the state OnMouseDown left in
 * _intResizeColumn, _DragSource and DragDropType.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace CalreVo.Controls
{
    public partial class VSDataGridView: DataGridView
    {
        /*
            | Fonctions standards de gestion de sélection grid
            _blnOnMouseDown : Informe le controle que nous somme sur un evenement du type enfoncement
            _blnSelectionEncours : Informe le contrôle que le processus de selection est en cours (interdit la fin d'edition qui est demandée nativement à chaque changement de selection)
        */
        #region Méthodes héritées

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // ea stays null unless a right press hits a cell or a row header, or a column header
            // while _blnAllowGridManageHeaderRightClick is set; the menu is shown only when it is
            // non-null.
            VSDataGridViewContextMenuEventArg ea = null;
            DataGridView.HitTestInfo Hitest;

            // Set when this method has made or kept a selection that the base grid must not redo,
            // such as an automatic right-click selection or a left press on a selected cell that
            // may be dragged; when true, base.OnMouseDown is not called near the end.
            Boolean blnShowPopup = false;

            // Raised for the length of the press; the main exits lower it again, but the
            // suspended-layout and edit-mode returns below leave it raised.
            _blnOnMouseDown = true;

            // Scroll positions taken before any selection change; near the end they are compared
            // with the new ones, and if selecting scrolled the grid, base.OnMouseDown is skipped
            // because the press point no longer lies over the same cell.
            int iOldFirstDisplayedScrollingRowIndex = this.FirstDisplayedScrollingRowIndex;
            int iOldFirstDisplayedScrollingColumnIndex = this.FirstDisplayedScrollingColumnIndex;

            // _DragBox
            _DragBox = Rectangle.Empty;
            // Drag state is cleared on every press, even when layout is suspended, so a drag armed
            // by an earlier press cannot carry over; only a single left press near the end arms it
            // again.
            _DragSource = null;

            // While layout is suspended the press is dropped entirely: no selection, no menu, and
            // no base call.
            if (_blnSuspendLayout)
            {
                return;
            }

            // Si on est en train de saisir une case
            if (this.IsCurrentCellInEditMode)
            {
                // Mono's grid ends the edit in its OnMouseDown, before OnCellMouseDown would
                // commit it: it is committed here first.
                this.EndEdit(true);
                // The base grid handles the press itself once the edit has been committed; this
                // method then makes no selection change and shows no menu.
                base.OnMouseDown(e);
                // In cell-select mode the editor is opened again on the current cell when its
                // column asks for EditOnSelect, unless EditOnEnter already does that.
                if (SelectionMode == DataGridViewSelectionMode.CellSelect && this.EditMode != DataGridViewEditMode.EditOnEnter && this.Columns[this.CurrentCell.ColumnIndex].EditOnSelect == true)
                {
                    this.BeginEdit(false);
                }
                return;
            }

            // The press point is kept in _CurrentClickPosition for use outside this method.
            _CurrentClickPosition = e.Location;

            // Raised before any selection change; each branch below lowers it before or right
            // after calling a selection helper, and it is lowered once more before the
            // EditOnSelect check near the end.
            _blnSelectionEncours = true;

            /// On cache notre menu, et on supprime tous les items ajoutés

            _cmsMenu.Items.Clear();
            // Items from an earlier right click are removed, so the menu built below holds only
            // items for this click.
            _cmsMenu.Hide();

            // On va recupérer les coordonees du clik de souris pour les utiliser dans l'eventuel menu contextuel
            Hitest = this.HitTest(e.X, e.Y);

            // Automatic selection applies only to a press without Ctrl or Shift whose row index
            // and column index are both valid, which is a data cell, since header hits carry -1 on
            // one axis.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control && (Control.ModifierKeys & Keys.Shift) != Keys.Shift && Hitest.RowIndex != -1 && Hitest.ColumnIndex != -1)
            {
                // The press goes on only when nothing is selected yet, or when the cell under the
                // pointer is not selected and automatic right-click selection is on.
                if (CurrentSelectionType == eDataGridViewTypeSelection.Aucun || (!this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex].Selected && _blnAutomaticSelectionOnRightClick))
                {

                    // Only a right press with the option on replaces the selection here; the unit
                    // that gets selected follows the selection mode.
                    if (_blnAutomaticSelectionOnRightClick && (e.Button & MouseButtons.Right) == MouseButtons.Right)
                    {
                        switch (this.SelectionMode)
                        {
                            case DataGridViewSelectionMode.FullRowSelect:
                                // In full-row mode the whole row under the pointer becomes the
                                // selection.
                                if (Hitest.Type != DataGridViewHitTestType.ColumnHeader)
                                {
                                    this._blnSelectionEncours = false;
                                    this.RowSelectionChange(Hitest.RowIndex);
                                    blnShowPopup = true;
                                }
                                break;
                            case DataGridViewSelectionMode.FullColumnSelect:
                                // In full-column mode the selection is replaced only when the hit
                                // is a column header.
                                if (Hitest.Type == DataGridViewHitTestType.ColumnHeader)
                                {
                                    this._blnSelectionEncours = false;
                                    this.ColumnSelectionChange(Hitest.RowIndex);
                                    blnShowPopup = true;
                                }
                                break;
                            default:
                                // In the other modes only the single cell is selected.
                                if (Hitest.Type == DataGridViewHitTestType.Cell)
                                {
                                    this._blnSelectionEncours = false;
                                    this.CellSelectionChange(Hitest.RowIndex, Hitest.ColumnIndex);
                                    blnShowPopup = true;
                                }
                                break;
                        }
                    }
                }
            }

            /// Traitement des clics normaux ou a droite sur une cellule
            if (Hitest.Type == DataGridViewHitTestType.Cell)
            {
                /// Bouton DROIT :
                /// Verification qu'aucune autre cellule ne soit pas selectionnee. En cas d'absence créer la selection
                /// + Declenchement du menu

                if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
                {
                    // Right press on a cell: a cell that is already selected keeps the current
                    // selection, so the menu acts on all of it; any other cell replaces the
                    // selection with its row, column or cell and becomes the current cell.
                    if (this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex].Selected)
                    {
                        /// La cellule affectée par le clic de souris est selectionnee sur l'une des colonnes 
                        this._blnSelectionEncours = false;

                    }
                    else
                    {
                        this._blnSelectionEncours = false;

                        switch (this.SelectionMode)
                        {
                            case DataGridViewSelectionMode.FullRowSelect:
                                // Each case checks the unit first so an already selected row,
                                // column or cell is not selected again.
                                if (!this.Rows[Hitest.RowIndex].Selected)
                                {
                                    this.RowSelectionChange(Hitest.RowIndex);
                                }
                                break;
                            case DataGridViewSelectionMode.FullColumnSelect:
                                if (!this.Columns[Hitest.ColumnIndex].Selected)
                                {
                                    this.ColumnSelectionChange(Hitest.ColumnIndex);
                                }
                                break;
                            default:
                                if (!this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex].Selected)
                                {
                                    this.CellSelectionChange(Hitest.RowIndex, Hitest.ColumnIndex);
                                }
                                break;
                        }

                        // The current cell follows the right-clicked cell, so focus and the menu
                        // both point at it.
                        this.CurrentCell = this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex];
                    }
                }
                else if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    // Shift with a left press extends the selection up to the clicked row, column
                    // or cell through the Range helpers; only in cell mode does the current cell
                    // move as well.
                    if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        /// Shift : Selection de composition

                        switch (this.SelectionMode)
                        {
                            case DataGridViewSelectionMode.FullRowSelect:
                                this.RowSelectionRange(Hitest.RowIndex);
                                break;
                            case DataGridViewSelectionMode.FullColumnSelect:
                                this.ColumnSelectionRange(Hitest.ColumnIndex);
                                break;
                            default:
                                this.CellSelectionRange(Hitest.RowIndex, Hitest.ColumnIndex);
                                this.CurrentCell = this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex];
                                break;
                        }

                        this._blnSelectionEncours = false;
                    } else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        /// Control : Ajout de composant a la selection
                        this._blnSelectionEncours = false;

                        // Ctrl toggles the clicked unit: in full-row mode, Ctrl-clicking any cell
                        // of a selected row removes the whole row, and Ctrl-clicking a cell of an
                        // unselected row adds that row.
                        if (this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex].Selected)
                        {
                            switch (this.SelectionMode)
                            {
                                case DataGridViewSelectionMode.FullRowSelect:
                                    this.RowSelectionRemove(Hitest.RowIndex);
                                    break;
                                case DataGridViewSelectionMode.FullColumnSelect:
                                    this.ColumnSelectionRemove(Hitest.ColumnIndex);
                                    break;
                                default:
                                    this.CellSelectionRemove(Hitest.RowIndex, Hitest.ColumnIndex);
                                    break;
                            }
                        }
                        else
                        {
                            switch (this.SelectionMode)
                            {
                                case DataGridViewSelectionMode.FullRowSelect:
                                    this.RowSelectionAdd(Hitest.RowIndex);
                                    break;
                                case DataGridViewSelectionMode.FullColumnSelect:
                                    this.ColumnSelectionAdd(Hitest.ColumnIndex);
                                    break;
                                default:
                                    this.CellSelectionAdd(Hitest.RowIndex, Hitest.ColumnIndex);
                                    break;
                            }

                        }
                        // Returning here skips the menu, EditOnSelect, base.OnMouseDown and drag
                        // set-up, so the base grid cannot replace the toggled selection with the
                        // clicked cell.
                        this._blnOnMouseDown = false;
                        return;
                    }
                    else
                    {
                        this._blnSelectionEncours = false;
                        // A plain left press on a selected cell keeps the selection; with cell
                        // dragging allowed, blnShowPopup keeps the base grid from collapsing a
                        // multiple selection before it can be dragged.
                        if (this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex].Selected == true)
                        {
                            if (this.AllowUserToDragCells == true)
                            {
                                blnShowPopup = true;
                            }
                        }
                        else
                        {
                            // A plain left press on an unselected cell replaces the selection with
                            // its row, column or cell; only in cell mode does the current cell
                            // move too.
                            switch (this.SelectionMode)
                            {
                                case DataGridViewSelectionMode.FullRowSelect:
                                    this.RowSelectionChange(Hitest.RowIndex);
                                    break;
                                case DataGridViewSelectionMode.FullColumnSelect:
                                    this.ColumnSelectionChange(Hitest.ColumnIndex);
                                    break;
                                default:
                                    this.CellSelectionChange(Hitest.RowIndex, Hitest.ColumnIndex);
                                    this.CurrentCell = this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex];
                                    break;
                            }
                        }
                    }
                }
            }
            else if( Hitest.Type == DataGridViewHitTestType.ColumnHeader & this.SelectionMode != DataGridViewSelectionMode.FullRowSelect)
            {
                // Column header presses are handled here unless the grid is in full-row mode; a
                // right press on an unselected column selects that column alone.
                if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
                {
                    if (this.Columns[Hitest.ColumnIndex].Selected)
                    {
                        this._blnSelectionEncours = false;
                    }
                    else
                    {
                        this._blnSelectionEncours = false;
                        this.ColumnSelectionChange(Hitest.ColumnIndex);
                    }
                }

                else if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    // On a column header, Shift extends the column range and Ctrl toggles the
                    // column, like presses on cells.
                    if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        this.ColumnSelectionRange(Hitest.ColumnIndex);
                        this._blnSelectionEncours = false;
                    }
                    else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        this._blnSelectionEncours = false;
                        if (this.Columns[Hitest.ColumnIndex].Selected)
                        {
                            this.ColumnSelectionRemove(Hitest.ColumnIndex);
                        }
                        else
                        {
                            this.ColumnSelectionAdd(Hitest.ColumnIndex);
                        }
                    }
                    else
                    {
                        // A plain press on a column header moves the current cell to the first row
                        // of that column when there are rows, and then makes the column the whole
                        // selection.
                        if (this.Rows.Count > 0) this.CurrentCell = this.Rows[0].Cells[Hitest.ColumnIndex];
                        if (this.Columns[Hitest.ColumnIndex].Selected)
                        {
                            this.ColumnSelectionChange(Hitest.ColumnIndex);
                        }
                        else
                        {
                            this.ColumnSelectionChange(Hitest.ColumnIndex);
                        }

                        this._blnSelectionEncours = false;
                    }
                }

            }
            else if( Hitest.Type == DataGridViewHitTestType.RowHeader & this.SelectionMode != DataGridViewSelectionMode.FullColumnSelect)
            {
                // Row header presses mirror the column header rules and are handled unless the
                // grid is in full-column mode.
                if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
                {
                    if (this.Rows[Hitest.RowIndex].Selected)
                    {
                        this._blnSelectionEncours = false;
                    }
                    else
                    {
                        this._blnSelectionEncours = false;
                        this.RowSelectionChange(Hitest.RowIndex);
                    }
                }
                else if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        this.RowSelectionRange(Hitest.RowIndex);
                        this._blnSelectionEncours = false;
                    }
                    else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        this._blnSelectionEncours = false;
                        if (this.Rows[Hitest.RowIndex].Selected)
                        {
                            this.RowSelectionRemove(Hitest.RowIndex);
                        }
                        else
                        {
                            this.RowSelectionAdd(Hitest.RowIndex);
                        }
                    }

                    else
                    {
                        // A plain press on a row header selects that row, then moves the current
                        // cell to the row's first displayed scrolling column; that index is -1
                        // when no such column is shown, and the current cell is then left
                        // unchanged.
                        this.RowSelectionChange(Hitest.RowIndex);
                        if (this.FirstDisplayedScrollingColumnIndex > -1)
                            this.CurrentCell = this.Rows[Hitest.RowIndex].Cells[this.FirstDisplayedScrollingColumnIndex];
                        this._blnSelectionEncours = false;
                    }
                }
            }
            else if( Hitest.Type == DataGridViewHitTestType.None)
            {
                // A press on the empty area outside rows and headers clears every kind of
                // selection.
                this._blnSelectionEncours = false;
                this.EffaceSelection(eDataGridViewTypeSelection.Tout, true);
            }

            /// Demande d'affichage du popup, mais avant il est passé par SelectionChanged pour mémoriser les informations de selection
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                // Creation du menu contextuel
                if (Hitest.Type == DataGridViewHitTestType.Cell)
                {

                    // A right-clicked cell that is still unselected at this point is selected now
                    // when automatic selection is on, so the menu below reads a selected state.
                    if (!this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex].Selected && _blnAutomaticSelectionOnRightClick) {
                        this.CellSelectionChange(Hitest.RowIndex, Hitest.ColumnIndex);
                        blnShowPopup = true;
                    }

                    // The event args carry the menu, hit type, column, row and cell value, so
                    // ContextMenuShow handlers can add items of their own for this cell.
                    ea = new VSDataGridViewContextMenuEventArg(this._cmsMenu, Hitest.Type, Hitest.ColumnIndex, Hitest.RowIndex, this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex].Value);

                    // The Tag numbers pick the action in OnclickMenu: 1 copy selection, 15 copy
                    // from this cell, 2 cut, and 3 paste, which is offered only when _CopieCell
                    // holds copied cells.
                    if (_blnAllowGridManageCopyPasteCut == true)
                    {
                        this._cmsMenu.Items.Add("Copier la sélection", null, this.OnclickMenu).Tag = 1;
                        if (_blnActivateEnhancedCopyMode == true)
                            this._cmsMenu.Items.Add("Copier à partir de cette cellule", null, this.OnclickMenu).Tag = 15;

                        this._cmsMenu.Items.Add("Couper", null, this.OnclickMenu).Tag = 2;
                        if (this._CopieCell.Count > 0)
                        {
                            this._cmsMenu.Items.Add("Coller", null, this.OnclickMenu).Tag = 3;
                        }
                    }

                    // Tag 4 deselects and tag 5 selects, chosen by the clicked cell's current
                    // state, after a separator.
                    if (this.Rows[Hitest.RowIndex].Cells[Hitest.ColumnIndex].Selected)
                    {
                        f_cmsMenu_Add_Separator();
                        this._cmsMenu.Items.Add("Dé-sélectionner", null, this.OnclickMenu).Tag = 4;
                    }
                    else
                    {
                        this.f_cmsMenu_Add_Separator();
                        this._cmsMenu.Items.Add("Sélectionner", null, this.OnclickMenu).Tag = 5;
                    }

                    // Undo (13) and redo (14) appear only when the _oModifications history allows
                    // them, under one shared separator.
                    if (this._oModifications.UndoPossible() || this._oModifications.RedoPossible())
                    {
                        f_cmsMenu_Add_Separator();
                        if (this._oModifications.UndoPossible())
                            this._cmsMenu.Items.Add("Annuler", null, this.OnclickMenu).Tag = 13;
                        if (this._oModifications.RedoPossible())
                            this._cmsMenu.Items.Add("Refaire", null, this.OnclickMenu).Tag = 14;
                    }

                    // When the user may switch edit modes, tag 16 turns on EditOnEnter and tag 17
                    // returns to double-click editing, depending on the current mode.
                    if (this._blnAllowUserToChangeEditionMode)
                    {
                        this.f_cmsMenu_Add_Separator();
                        if (this.EditMode != DataGridViewEditMode.EditOnEnter)
                            this._cmsMenu.Items.Add("Passer en mode édition à la volée", null, this.OnclickMenu).Tag = 16;
                        else
                            this._cmsMenu.Items.Add("Passer en mode édition standard (Double click)", null, this.OnclickMenu).Tag = 17;
                    }

                    // The clicked coordinates are stored for the menu actions and for placing the
                    // menu under the clicked row below.
                    this._lastRightClickCoordinates = new sDataGridViewCellCoordinate();
                    this._lastRightClickCoordinates.Row = Hitest.RowIndex;
                    this._lastRightClickCoordinates.Column = Hitest.ColumnIndex;

                }
                else if (Hitest.Type == DataGridViewHitTestType.RowHeader)
                {

                    // Row header right press: an unselected row becomes the selection when
                    // automatic selection is on; the args carry column -1 and no value.
                    if (!this.Rows[Hitest.RowIndex].Selected && _blnAutomaticSelectionOnRightClick)
                    {
                        this._blnSelectionEncours = false;
                        this.RowSelectionChange(Hitest.RowIndex);
                        blnShowPopup = true;
                    }

                    ea = new VSDataGridViewContextMenuEventArg(this._cmsMenu, Hitest.Type, -1, Hitest.RowIndex, null);

                    if (this.Rows[Hitest.RowIndex].Selected)
                    {
                        this._cmsMenu.Items.Add("Dé-sélectionner", null, this.OnclickMenu).Tag = 6;
                    }
                    else
                    {
                        // For a row that is not selected as a whole, f_RowIsSelected decides
                        // whether Deselect (6) is offered as well; Select (7) is always offered
                        // then.
                        if (this.f_RowIsSelected(Hitest.RowIndex))
                        {
                            this._cmsMenu.Items.Add("Dé-sélectionner", null, this.OnclickMenu).Tag = 6;
                        }

                        this._cmsMenu.Items.Add("Sélectionner", null, this.OnclickMenu).Tag = 7;
                    }

                    this._lastRightClickCoordinates = new sDataGridViewCellCoordinate();
                    this._lastRightClickCoordinates.Row = Hitest.RowIndex;
                    this._lastRightClickCoordinates.Column = Hitest.ColumnIndex;
                }
                else if (Hitest.Type == DataGridViewHitTestType.ColumnHeader)
                {

                    if (!this.Columns[Hitest.ColumnIndex].Selected && _blnAutomaticSelectionOnRightClick)
                    {
                        this._blnSelectionEncours = false;
                        this.ColumnSelectionChange(Hitest.ColumnIndex);
                        blnShowPopup = true;
                    }

                    // Without _blnAllowGridManageHeaderRightClick, ea stays null, so a right press
                    // on a column header shows no menu at all.
                    if (this._blnAllowGridManageHeaderRightClick)
                    {
                        ea = new VSDataGridViewContextMenuEventArg(this._cmsMenu, Hitest.Type, Hitest.ColumnIndex, -1, null);

                        // Tags 8, 9 and 10 ask OnclickMenu for ascending, descending or no sort on
                        // the clicked column.
                        this._cmsMenu.Items.Add("Tri croissant", null, this.OnclickMenu).Tag = 8;
                        this._cmsMenu.Items.Add("Tri décroissant", null, this.OnclickMenu).Tag = 9;
                        this._cmsMenu.Items.Add("Aucun tri", null, this.OnclickMenu).Tag = 10;

                        this.f_cmsMenu_Add_Separator();
                        // Tag 11 deselects the column and tag 12 selects it; a column that is not
                        // selected as a whole may get both, depending on f_ColumnIsSelected.
                        if (this.Columns[Hitest.ColumnIndex].Selected)
                        {
                            this._cmsMenu.Items.Add("Dé-sélectionner", null, this.OnclickMenu).Tag = 11;
                        }
                        else
                        {

                            if (this.f_ColumnIsSelected(Hitest.ColumnIndex))
                            {
                                this._cmsMenu.Items.Add("Dé-sélectionner", null, this.OnclickMenu).Tag = 11;
                            }
                            this._cmsMenu.Items.Add("Sélectionner", null, this.OnclickMenu).Tag = 12;
                        }

                        // Row is -1 here because the press was on the header row.
                        this._lastRightClickCoordinates = new sDataGridViewCellCoordinate();
                        this._lastRightClickCoordinates.Row = Hitest.RowIndex;
                        this._lastRightClickCoordinates.Column = Hitest.ColumnIndex;
                    }
                    else if (Hitest.Type == DataGridViewHitTestType.None)
                    {
                        ea = new VSDataGridViewContextMenuEventArg(this._cmsMenu, Hitest.Type, -1, -1, null);
                        this._lastRightClickCoordinates = new sDataGridViewCellCoordinate();
                        this._lastRightClickCoordinates.Row = Hitest.RowIndex;
                        this._lastRightClickCoordinates.Column = Hitest.ColumnIndex;
                    }

                }

                /// Affichage du popup si necessaire (parceque ca rend les menus en mode token corrects
                if (ea != null)
                {
                    // Handlers run before the menu is shown, so items they add appear. The menu is
                    // shown only when the stored column and row both lie between -1 and the count
                    // minus one, since -1 stands for a header.
                    ContextMenuShow?.Invoke(this, ea);
                    try
                    {
                        if (this._lastRightClickCoordinates.Column >= -1 && this._lastRightClickCoordinates.Column < this.Columns.Count && this._lastRightClickCoordinates.Row >= -1 && this._lastRightClickCoordinates.Row < this.Rows.Count)
                        {
                            // For a header press at column 3 the rectangle is that of header cell
                            // (3, -1); the menu opens at the press X, just below the bottom edge
                            // of that rectangle.
                            Rectangle myRect = this.GetCellDisplayRectangle(this._lastRightClickCoordinates.Column, this._lastRightClickCoordinates.Row, false);

                            try
                            {
                                // A failure while showing the menu is swallowed so that it does
                                // not interrupt handling the press.
                                _cmsMenu.Show(this, e.X, myRect.Y + myRect.Height);
                            }
                            catch (Exception)
                            {
                            }

                        }
                    }
                    catch (Exception)
                    {
                    }
                }

            }
            // *************************************************************
            // LE CLICK GAUCHE
            else if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // ETUDE DES CLICS SUR LES TITRES DE COLONNES
                // POUR DETECTER LES COLONNES REDIMENSIONNABLES LORS DU ON MOUSEDOWN
                if (Hitest.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    // The header's Groupe is kept in _GroupeCourant before any resize test.
                    this._GroupeCourant = this.Columns[Hitest.ColumnIndex].GetHeaderCell.Groupe;

                    // A resize is armed only when the cursor already shows SizeWE and the column
                    // does not fill; _intResizeColumn then names the column OnMouseUp will resize.
                    if (this.Cursor == Cursors.SizeWE && this.Columns[Hitest.ColumnIndex].AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                    {
                        // For the first displayed scrolling column, a press within 5 pixels of its
                        // left edge has no column to its left in the scrolling area, so no column
                        // is armed (-1); a press anywhere else on it arms that column.
                        if (this.FirstDisplayedScrollingColumnIndex == Hitest.ColumnIndex)
                        {
                            if (e.Location.X >= this.Columns[Hitest.ColumnIndex].GetHeaderCell.CurrentBounds.X - 5
                                && e.Location.X <= this.Columns[Hitest.ColumnIndex].GetHeaderCell.CurrentBounds.X + 5)
                            {
                                this._intResizeColumn = -1;
                            }
                            else
                            {
                                this._intResizeColumn = Hitest.ColumnIndex;
                            }
                            this._blnOnMouseDown = false;
                            base.OnMouseDown(e);
                            return;
                        }

                        // Within 5 pixels of a left edge, the border belongs to the column shown
                        // just before it. For example, with the edge at X 200 and DisplayIndex 4,
                        // a press at 197 arms the column at DisplayIndex 3, while a press at 300
                        // arms the clicked column.
                        if (this.Columns[Hitest.ColumnIndex].DisplayIndex > 0
                            && e.Location.X >= (this.Columns[Hitest.ColumnIndex].GetHeaderCell.CurrentBounds.X - 5)
                            && e.Location.X <= this.Columns[Hitest.ColumnIndex].GetHeaderCell.CurrentBounds.X + 5)
                        {
                            this._intResizeColumn = this.getColumnByDisplayOrder(this.Columns[Hitest.ColumnIndex].DisplayIndex - 1).Index;
                        }
                        else
                        {
                            this._intResizeColumn = Hitest.ColumnIndex;
                        }
                        // Returning after the base call lets the grid's own header handling go on,
                        // and skips the selection edit check and drag set-up.
                        this._blnOnMouseDown = false;
                        base.OnMouseDown(e);
                        return;
                    }
                    else
                        this._intResizeColumn = -1;
                }
                // Si clic sur le cube en haut à gauche de la grille
                else if (Hitest.Type == DataGridViewHitTestType.TopLeftHeader)
                {
                    // A press on the top-left header returns without the base call, so the grid's
                    // own handling of that corner does not run.
                    this._blnOnMouseDown = false;
                    return;
                }
            }

            /// Enfin, on va vérifier que le controle éventuel du GridCell.EditOnSelect, si nous sommes sur CellSelectMode
            this._blnSelectionEncours = false;
            // In cell mode, a column that asks for EditOnSelect has its editor opened as soon as
            // the press settles on it, unless EditOnEnter already does so.
            if (this.CurrentCell != null && SelectionMode == DataGridViewSelectionMode.CellSelect && this.EditMode != DataGridViewEditMode.EditOnEnter && this.Columns[this.CurrentCell.ColumnIndex].EditOnSelect == true)
            {
                this.BeginEdit(false);
            }

            if (!blnShowPopup)
            {
                // When selecting scrolled the grid, base.OnMouseDown is not called; otherwise the
                // base grid gets the press unchanged.
                if (this.FirstDisplayedScrollingRowIndex != iOldFirstDisplayedScrollingRowIndex || this.FirstDisplayedScrollingColumnIndex != iOldFirstDisplayedScrollingColumnIndex)
                {
                    if (Hitest != null && Hitest.Type != DataGridViewHitTestType.None && Hitest.ColumnIndex >= 0 && Hitest.RowIndex >= 0)
                    {
                        int mouseX = this.GetColumnDisplayRectangle(Hitest.ColumnIndex, false).X;
                        int mouseY = this.GetRowDisplayRectangle(Hitest.RowIndex, false).Y;
                        _ = new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, mouseX, mouseY, e.Delta);
                    }
                }
                else
                {
                    base.OnMouseDown(e);
                }
            }

            // Drag state is armed only for a single left press while AllowDrop is set.
            if (AllowDrop & (e.Button == MouseButtons.Left & e.Clicks == 1))
            {
                var lngListSelectionFragment = new List<int>();
                // For row header presses, or in full-row mode, the indexes in _ListSelectionLignes
                // go into the drag args; otherwise the list is empty.
                if (Hitest.Type == DataGridViewHitTestType.RowHeader | this.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    foreach (int i in _ListSelectionLignes.Values)
                    {
                        lngListSelectionFragment.Add(i);
                    }
                }

                if (Hitest.Type == DataGridViewHitTestType.RowHeader && this._blnAllowUserToDragRowHeaders)
                {
                    // _DragBox is a _DragSize rectangle centered on the press point: a 4 by 4 size
                    // at (100, 50) gives a box whose corner is at (98, 48).
                    _DragBox = new Rectangle(new Point((int)Math.Round(e.X - _DragSize.Width / 2.0), (int)Math.Round(e.Y - _DragSize.Height / 2.0)), _DragSize);
                    _DragSource = new VSDataGridViewDragEventArgs(this, Hitest.RowIndex, Hitest.ColumnIndex, Hitest.Type, string.Empty, lngListSelectionFragment, false);
                }
                else if (Hitest.Type == DataGridViewHitTestType.ColumnHeader && AllowUserToOrderColumns == true)
                {
                    // Only columns marked Moveable can be dragged; DragDropType 1 and
                    // DragDropSourceIndex are read by OnMouseUp to reorder columns.
                    if (Columns[Hitest.ColumnIndex].Moveable == true)
                    {
                        _DragBox = new Rectangle(new Point((int)Math.Round(e.X - _DragSize.Width / 2.0), (int)Math.Round(e.Y - _DragSize.Height / 2.0)), _DragSize);
                        _DragSource = new VSDataGridViewDragEventArgs(this, Hitest.RowIndex, Hitest.ColumnIndex, Hitest.Type, string.Empty, lngListSelectionFragment, false);

                        DragDropType = 1;
                        DragDropSourceIndex = Hitest.ColumnIndex;

                        // A screenshot of the header cell, taken from one pixel left of it and one
                        // pixel wider, becomes _dragCursor with its hot spot at the top-left
                        // corner.
                        var myTest = CursorUtil.AsBitmap(CursorUtil.GetScreenshot(this.Handle, new Point(Hitest.ColumnX - 1, Hitest.RowY), new Size(this.Columns[Hitest.ColumnIndex].Width + 1, ColumnHeadersHeight)));
                        var pointer = this.PointToScreen(new Point(Hitest.ColumnX, Hitest.RowY));
                        _dragCursor = CursorUtil.CreateCursor(myTest, 0, 0);

                    }
                }
                else if (Hitest.Type == DataGridViewHitTestType.Cell && _blnAllowUserToDragCells)
                {
                    _DragBox = new Rectangle(new Point((int)Math.Round(e.X - _DragSize.Width / 2.0), (int)Math.Round(e.Y - _DragSize.Height / 2.0)), _DragSize);
                    string myVal;
                    // The cell's value travels in the drag args as text, and as an empty string
                    // when the cell or its value is null.
                    if (base[Hitest.ColumnIndex, Hitest.RowIndex] == null)
                    {
                        myVal = "";
                    }
                    else
                    {
                        if (base[Hitest.ColumnIndex, Hitest.RowIndex].Value != null)
                        {
                            myVal = base[Hitest.ColumnIndex, Hitest.RowIndex].Value.ToString();
                        }
                        else
                        {
                            myVal = "";
                        }
                    }
                    _DragSource = new VSDataGridViewDragEventArgs(this, Hitest.RowIndex, Hitest.ColumnIndex, Hitest.Type, myVal, lngListSelectionFragment, false);
                }
            }

            // Cleared at the end of normal handling so later code sees no press in progress.
            this._blnOnMouseDown = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The release point is hit-tested once and used by every branch below.
            DataGridView.HitTestInfo whereClicked = this.HitTest(e.Location.X, e.Location.Y);
            // A resize armed by OnMouseDown is applied here, when _blnresize is set and a column
            // was armed.
            if (this._blnresize)
            {
                if (this._intResizeColumn != -1)
                {
                    if (this._lastCursorPos.X != this.Columns[this._intResizeColumn].GetHeaderCell.CurrentBounds.X)
                    {
                        // A cursor left of the header's left edge gives width = edge X - cursor X
                        // (edge 200, cursor 150 gives 50); the other branch gives cursor X - edge
                        // X (cursor 260 gives 60). The grid and Groupes are both redrawn.
                        if (this._lastCursorPos.X < this.Columns[this._intResizeColumn].GetHeaderCell.CurrentBounds.X)
                        {
                            this.Columns[this._intResizeColumn].Width = this.Columns[this._intResizeColumn].GetHeaderCell.CurrentBounds.X - this._lastCursorPos.X;
                            this.Invalidate(true);
                            this.Groupes.Invalidate();

                        }
                        else if (this._lastCursorPos.X > this.Columns[this._intResizeColumn].HeaderCell.ContentBounds.X)
                        {
                            this.Columns[this._intResizeColumn].Width = this._lastCursorPos.X - this.Columns[this._intResizeColumn].GetHeaderCell.CurrentBounds.X;
                            this.Invalidate(true);
                            this.Groupes.Invalidate();
                        }
                    }
                }
            }

            // Resize state is reset before the suspended-layout check, so it is cleared on every
            // release.
            this._blnresize = false;
            this._intResizeColumn = -1;

            if (this._blnSuspendLayout)
            {
                return;
            }

            if (whereClicked.Type == DataGridViewHitTestType.ColumnHeader)
            {
                // A header drag armed as type 1 is dropped on a different column: the rules below
                // pick the new DisplayIndex for the dragged column.
                if (this.DragDropType == 1 && this._DragSource != null && this.DragDropSourceIndex != whereClicked.ColumnIndex)
                {
                    if (this.Columns[whereClicked.ColumnIndex].DisplayIndex == this.GetVisibleColumnsCount())
                    {
                        this.Columns[this._DragSource.Column].DisplayIndex = this.Columns[whereClicked.ColumnIndex].DisplayIndex;
                    }
                    else if (this.Columns[whereClicked.ColumnIndex].Frozen == true)
                    {
                        // Dropping on a frozen column puts the dragged column right after the last
                        // frozen one: with frozen columns at DisplayIndex 0 and 1, it gets 2.
                        int max = -1;
                        foreach (VSDataGridViewColumn myCol in this.Columns)
                        {
                            if (myCol.Frozen)
                            {
                                max = Math.Max(max, myCol.DisplayIndex);
                            }
                        }
                        this.Columns[this._DragSource.Column].DisplayIndex = max + 1;
                    }
                    else if (this.Columns[whereClicked.ColumnIndex].DisplayIndex >= this.GetVisibleColumnsCount())
                    {
                        this.Columns[this._DragSource.Column].DisplayIndex = this.Columns[whereClicked.ColumnIndex].DisplayIndex;
                    }
                    else if (this.Columns[this._DragSource.Column].DisplayIndex > this.Columns[whereClicked.ColumnIndex].DisplayIndex)
                    {
                        // Moving left puts the dragged column just after the target; moving right
                        // gives it the target's DisplayIndex.
                        this.Columns[this._DragSource.Column].DisplayIndex = this.Columns[whereClicked.ColumnIndex].DisplayIndex + 1;
                    }
                    else
                    {
                        this.Columns[this._DragSource.Column].DisplayIndex = this.Columns[whereClicked.ColumnIndex].DisplayIndex;
                    }
                }
            }
            else if (whereClicked.Type == DataGridViewHitTestType.Cell)
            {
                // Releasing over a cell other than the current one whose column asks for
                // EditOnSelect commits any open edit, moves the current cell there and opens its
                // editor.
                if (this.Columns[whereClicked.ColumnIndex].EditOnSelect == true && this.CurrentCell != this.Rows[whereClicked.RowIndex].Cells[whereClicked.ColumnIndex])
                {
                    if (this.IsCurrentCellInEditMode)
                        this.EndEdit();
                    this.CurrentCell = this.Rows[whereClicked.RowIndex].Cells[whereClicked.ColumnIndex];
                    if (this.IsCurrentCellInEditMode == false) BeginEdit(false);
                }
            }
            else if (whereClicked.Type == DataGridViewHitTestType.HorizontalScrollBar)
            {
                // A release on the horizontal scrollbar redraws the grid and its child controls.
                this.Invalidate(true);
            }
            else if (whereClicked.Type == DataGridViewHitTestType.TopLeftHeader && this._DragSource != null)
            {
                // Dropping on the top-left header moves the dragged column to DisplayIndex 1;
                // column 0 and out-of-range indexes are left alone.
                if (this._DragSource.Column > 0 && this._DragSource.Column < this.Columns.Count)
                {
                    this.Columns[this._DragSource.Column].DisplayIndex = 1;
                }
            }
            // Drag state and the cursor are reset after every release that reaches this point.
            this._DragBox = Rectangle.Empty;
            this._DragSource = null;
            this.DragDropType = -1;
            this.Cursor = Cursors.Default;
            base.OnMouseUp(e);
            // The selection flag is lowered after the base call, then SelectionChanged is raised
            // once by hand so listeners see the final selection of the press.
            this._blnSelectionEncours = false;
            this.OnSelectionChanged(System.EventArgs.Empty);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs p_EventArgs)
        {
            // While layout is suspended, double clicks are dropped without reaching the base grid.
            if (this._blnSuspendLayout)
            {
                return;
            }

            if ((p_EventArgs.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                DataGridView.HitTestInfo whereClicked = this.HitTest(p_EventArgs.X, p_EventArgs.Y);

                // A double click on the empty area raises BackgroundDoubleClick before the base
                // handling.
                if (whereClicked.Type == DataGridViewHitTestType.None)
                {
                    this.BackgroundDoubleClick?.Invoke();
                    base.OnMouseDoubleClick(p_EventArgs);

                }
                else if (whereClicked.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    // With the resize cursor shown, the column whose right edge lies within 4
                    // pixels of the click is sized to fit all its cells: a column at X 100 with
                    // width 80 matches clicks from 176 to 184. The method returns without the base
                    // call, and a header double click without that cursor does nothing.
                    if (this.Cursor == Cursors.SizeWE)
                    {
                        int deplacement = -1;

                        foreach (VSDataGridViewColumn myCol in this.Columns)
                        {
                            if (myCol.GetHeaderCell.CurrentBounds.X + myCol.GetHeaderCell.CurrentBounds.Width - 4 <= p_EventArgs.X)
                            {
                                if (myCol.GetHeaderCell.CurrentBounds.X + myCol.GetHeaderCell.CurrentBounds.Width + 4 >= p_EventArgs.X)
                                {
                                    deplacement = myCol.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
                                    myCol.Width = deplacement;
                                    this.InvalidateColumn(myCol.Index);
                                    this._blnresize = false;
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    base.OnMouseDoubleClick(p_EventArgs);
                }
            }
            else
            {
                // Double clicks with other buttons go straight to the base grid.
                base.OnMouseDoubleClick(p_EventArgs);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Each time focus enters the grid, _KeySearchColumn goes back to -1 before any key
            // search runs.
            this._KeySearchColumn = -1;
        }

        protected override void OnKeyPress(KeyPressEventArgs kpe)
        {
            // Enter is handled here instead of by the base grid, in full-row mode with a row
            // selection and in cell mode.
            if (kpe.KeyChar == (char) Keys.Return)
            {
                if (SelectionMode != DataGridViewSelectionMode.CellSelect){

                    // In full-row mode with a row as the last selection, Enter on the last row
                    // wraps to row 0; otherwise the current row is selected. Other cases fall
                    // through to the base grid, and Enter never starts a key search.
                    if (SelectionMode == DataGridViewSelectionMode.FullRowSelect && this._sLastSelection.Type == eDataGridViewTypeSelection.Ligne )
                    {
                        if (this._sLastSelection.Reference.Row == this.Rows.Count - 1)
                            this.RowSelectionChange(0);
                        else
                            this.RowSelectionChange(this.CurrentRow.Index);

                        kpe.Handled = true;
                        return;
                    }

                } 
                else
                {
                    // In cell mode, getNextVisibleColumn gives the next visible column; when it
                    // sets lastFound, Enter selects that column on the same row, or on row 0 when
                    // the current row is the last one.
                    if (this.CurrentCell != null)
                    {
                        bool lastFound = false;
                        int nextCol = this.getNextVisibleColumn(this.CurrentCell.ColumnIndex, ref lastFound);
                        if (lastFound == true)
                        {
                            if (this.CurrentCell.RowIndex == this.Rows.Count - 1)
                                this.CellSelectionChange(0, nextCol);
                            else
                                this.CellSelectionChange(this.CurrentCell.RowIndex, nextCol);
                        }
                        else
                        {
                            if (this.CurrentCell.RowIndex == this.Rows.Count - 1)
                                this.CellSelectionChange(this.CurrentCell.RowIndex, nextCol);
                            else
                                this.CellSelectionChange(this.CurrentCell.RowIndex - 1, nextCol);
                        }
                    }
                    // Enter is marked handled in cell mode even without a current cell, so the
                    // base grid never sees it there.
                    kpe.Handled = true;
                    return;
                }
            }

            base.OnKeyPress(kpe);

            // Letters, digits, punctuation and symbols that reach this point go to f_KeySearch_Go
            // after the base grid has processed them.
            if ( Char.IsLetterOrDigit(kpe.KeyChar) || Char.IsPunctuation(kpe.KeyChar) || Char.IsSymbol(kpe.KeyChar))
            {
                this.f_KeySearch_Go(kpe.KeyChar);
            }
        }
    }
}
#endregion
