using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace CalreVo.Controls
{
	public partial class VSDataGridView : DataGridView
	{
		private void f_EffaceSelectionCellules()
		{
			// The flag is raised so selection-change handling can ignore each deselection below.
			// SelectionChanged is raised once at the end instead.
			this._blnBloqueSelectionChange = true;
			foreach (sDataGridViewCellCoordinate oCoord in this._ListSelectionCellules.Values) {
				// Stored coordinates whose row index is at or past Rows.Count are skipped here,
				// but the Clear below still drops them.
				if (Rows.Count > oCoord.Row) {
					base.Rows[oCoord.Row].Cells[oCoord.Column].Selected = false;
				}
			}
			this._ListSelectionCellules.Clear();
			this._blnBloqueSelectionChange = false;
			this.OnSelectionChanged(new EventArgs());
		}

		/// <summary>
		/// Deselectionne toutes les cellules de la grid
		/// </summary>
		private void f_UnselectAll()
		{
			for (int i = 0; i <= RowCount - 1; i++) {
				for (int j = 0; j <= Columns.Count - 1; j++) {
					Rows[i].Cells[j].Selected = false;
				}
			}
		}

		/// <summary>
		/// Retourne un booleen si la ligne est selectionnee
		/// </summary>
		private bool f_RowIsSelected(int p_intRow)
		{
			// The result depends only on the row's own Selected flag. With zero columns, it is
			// false.
			bool oResult = false;
			for (int i = 0; i <= Columns.Count - 1; i++) {
				if (Rows[p_intRow].Selected) {
					return true;
				}
			}
			return oResult;
		}

		/// <summary>
		/// Retourne un booleen si la colonne est selectionnee
		/// </summary>
		private bool f_ColumnIsSelected(int p_intColumn)
		{
			// The column counts as selected if it is itself selected or every one of its cells is.
			// With no rows, the result is true.
			bool oResult = true;
			if (Columns[p_intColumn].Selected) {
				return true;
			}
			for (int j = 0; j <= Rows.Count - 1; j++) {
				if (!Rows[j].Cells[p_intColumn].Selected) {
					return false;
				}
			}
			return oResult;
		}

		private DataGridViewHitTestType f_GetHitTypeCell(DataGridViewCellMouseEventArgs p_EventArgs)
		{
			DataGridViewHitTestType oHitType = DataGridViewHitTestType.None;
			// A RowIndex or ColumnIndex of -1 marks the header area.
			if (p_EventArgs.RowIndex == -1 && p_EventArgs.ColumnIndex == -1) {
				oHitType = DataGridViewHitTestType.TopLeftHeader;
			} else if (p_EventArgs.RowIndex == -1) {
				oHitType = DataGridViewHitTestType.ColumnHeader;
			} else if (p_EventArgs.ColumnIndex == -1) {
				oHitType = DataGridViewHitTestType.RowHeader;
			} else {
				oHitType = DataGridViewHitTestType.Cell;
			}
			return oHitType;
		}

		protected override void OnNotifyMessage(System.Windows.Forms.Message m)
		{
			base.OnNotifyMessage(m);
		}

		public override bool PreProcessMessage(ref Message msg)
		{
			// While _blnSuspendLayout is true, this returns true, so keyboard messages count as
			// handled and never reach the base grid.
			return this._blnSuspendLayout || base.PreProcessMessage(ref msg);
		}

		public bool Copier(VsDataGridViewCell p_CellRef)
		{
			VsDataGridViewCell oCellule;
			// With no cell given, the origin is taken from the current selection.
			if (p_CellRef == null) {
				oCellule = f_Determine_Origine();
			} else {
				oCellule = p_CellRef;
			}

			f_Copier_Effacer();

			// Permettre ? un controle de se reseter
			// qd on colle et qd on vient de copier
			// cet evenement se declenche
			AssociationCopyChanged?.Invoke(this, EventArgs.Empty);

			// - Iterate through all cells and copy the ones that are selected
			if (!f_Copier_Parcours_Selection(oCellule, false)) {
				return false;
			}
			return true;
		}

		public bool Coller(VsDataGridViewCell p_Cell)
		{
			VsDataGridViewCell oCell;
			int iRow;
			int iCol;

			// Nothing is pasted without a target cell, and no undo record is opened.
			if (p_Cell == null) {
				return false;
			}

			// The flag stays set for the whole paste, including the CollerTerminer handlers, so
			// edits they see can be recognised as pasted.
			this._blnPasteInProgress = true;

			// - Add a record into the undo/redo collection
			this._oModifications.Add();

			// - If there is only one copied element, paste it in all the selected cells
			vsDataGridViewPasted oChangeds = new vsDataGridViewPasted();
			// A single copied value is written to every selected cell whose column is writable and
			// whose ValueType equals the value's runtime type exactly.
			if (_CopieCell.Count == 1) {
				object oValue = this._CopieCell[0].Value;
				foreach (VsDataGridViewCell oItem in this.SelectedCells) {
					oCell = oItem;
					if (!oCell.OwningColumn.ReadOnly && oCell.OwningColumn.ValueType == oValue?.GetType()) {
						// - Store the modified cell in the undo/redo collection
						_oModifications.CurrentModification.AddModification(oCell);

						oCell.Value = oValue;

						sDataGridViewPaste sPaste = new sDataGridViewPaste();
						sPaste.Row = oCell.RowIndex;
						sPaste.Column = oCell.ColumnIndex;
						sPaste.Value = oValue;
						oChangeds.Liste.Add(sPaste);
					}
				}
			} else {

				// - Paste continguous selected cells
				foreach (VsDataGridViewCopyElement oItem in _CopieCell) {
					// Each copied element keeps its offset from the copy origin. An element at
					// offset X=1, Y=2 pasted onto row 5, column 3 lands at row 7, column 4.
					// Targets outside the grid are skipped.
					iRow = p_Cell.RowIndex + oItem.Decalage_Reference_Y;
					iCol = p_Cell.ColumnIndex + oItem.Decalage_Reference_X;
					if (iRow >= 0 && iRow < this.Rows.Count && iCol >= 0 && iCol < this.Columns.Count) {
						oCell = (VsDataGridViewCell)this.Rows[iRow].Cells[iCol];
						// Runtime types are compared exactly, so a cell whose current value has a
						// different type is left unchanged.
						if (!this.Columns[oCell.ColumnIndex].ReadOnly && oCell.Value?.GetType() == oItem.Value?.GetType()) {
							_oModifications.CurrentModification.AddModification(oCell);
							oCell.Value = oItem.Value;
							sDataGridViewPaste sPaste = new sDataGridViewPaste();
							sPaste.Row = oCell.RowIndex;
							sPaste.Column = oCell.ColumnIndex;
							sPaste.Value = oItem.Value;
							oChangeds.Liste.Add(sPaste);
						}
					}
				}
			}

			// This closes the undo record opened before the loops, so it covers every cell changed
			// by this paste.
			_oModifications.CurrentModification.Valider();

			// Raise the CollerTerminer event
			CollerTerminer?.Invoke(this, oChangeds);

			this._blnPasteInProgress = false;

			// This always returns false, whatever was pasted.
			return false;
		}

		private VsDataGridViewCell f_Determine_Origine()
		{
			VsDataGridViewCell depart = null;
			// - On commence par la fin
			int iRow = int.MaxValue;
			int iCol = int.MaxValue;
			int iDisplay = int.MaxValue;
			// - On compare les premieres cellules de ces coordonnees
			// - et on parcours, de la gauche vers la droite 
			switch (_TypeSelectionCourante) {
				// - for cells
				case eDataGridViewTypeSelection.Cellule:
					foreach (VsDataGridViewCell oItem in this.SelectedCells) {
						// The test uses <=, so later cells on the same topmost row can still
						// narrow the leftmost column.
						if (oItem.RowIndex <= iRow) {
							// - On cherche la colonne qui est la plus a gauche
							// - il peut y avoir plusieurs cellules dans la meme ligne
							if (oItem.Visible && oItem.ColumnIndex < iCol) {
								iCol = oItem.ColumnIndex;
							}
							iRow = oItem.RowIndex;
						}
					}
					break;
				// - for columns
				case eDataGridViewTypeSelection.Colonne:
					foreach (int oItem in this._ListSelectionColonnes.Values) {
						if (this.Columns[oItem].DisplayIndex <= iDisplay) {
							// Hidden columns are ignored, and the column kept is the leftmost in
							// display order.
							if (this.Columns[oItem].Visible && this.Columns[oItem].DisplayIndex < iDisplay) {
								iDisplay = this.Columns[oItem].DisplayIndex;
								iCol = oItem;
							}
							iRow = 0;
						}
					}
					break;
				// - for rows
				case eDataGridViewTypeSelection.Ligne:
					foreach (int oItem in this._ListSelectionLignes.Values) {
						if (oItem <= iRow) {
							// Hidden rows never become the origin, and the origin column is set to
							// 0.
							if (this.Rows[oItem].Visible) {
								iRow = oItem;
							}
							iCol = 0;
						}
					}
					break;
			}
			if (iCol < int.MaxValue && iRow < int.MaxValue) {
				depart = (VsDataGridViewCell)base.Rows[iRow].Cells[iCol];
			}
			return depart;
		}

		/// <summary>
		///  Efface la copie des cellules   
		/// </summary>
		private bool f_Copier_Effacer()
		{
			// Copied flags are reset before the clear, so no cell keeps its copied look.
			foreach (VsDataGridViewCopyElement oItem in this._CopieCell) {
				// - On remet tout a False
				oItem.Cell.Copied = false;
			}

			// Row or column flags are reset across the whole grid and repainted, because the
			// previous copy may have marked any of them.
			switch (_CopieCell.CopyType) {
				case eDataGridViewTypeSelection.Ligne:
					foreach (VSDataGridViewRow oRow in Rows) {
						oRow.Copied = false;
						this.InvalidateRow(oRow.Index);
					}
					break;
				case eDataGridViewTypeSelection.Colonne:
					foreach (VSDataGridViewColumn oCol in Columns) {
						oCol.Copied = false;
						this.InvalidateColumn(oCol.Index);
					}
					break;
			}
			this._CopieCell.Clear();
			return false;
		}

		/// <summary>
		/// Parcours la selection dans le type courant et copie dans le tableau prevu
		/// </summary>
		private bool f_Copier_Parcours_Selection(VsDataGridViewCell p_CellOrigine, bool p_blnCouper)
		{
			// Remettre a faux le mode copie sur toutes les cellules
			f_Copier_Effacer();

			// The origin must be set before cells are added, so that each element's offset is
			// measured from it.
			_CopieCell.Point_Origine(p_CellOrigine);
			this._CopieCell.CopyType = this.CurrentSelectionType;

			// Parcours de toutes les cellules
			// Pour chaque element, ajouter a la collection de copie

			foreach (VsDataGridViewCell oCell in SelectedCells)
				if (!f_Copier_Ajoute_Cellule(oCell, this.CurrentSelectionType)) {
					return false;
				} else {
					switch (this.CurrentSelectionType) {
						case eDataGridViewTypeSelection.Ligne:
							((VSDataGridViewRow)Rows[oCell.RowIndex]).Copied = true;
							this.InvalidateRow(oCell.RowIndex);
							break;
						case eDataGridViewTypeSelection.Colonne:
							oCell.OwningColumn.Copied = true;
							this.InvalidateColumn(oCell.ColumnIndex);
							break;
					}
				}

			if (this._blnDisplayCopyOrigineCell) {
				p_CellOrigine.CopyReference = true;
			}

			return false;
		}

		/// <summary>
		/// Ajoute la cellule a la collection de copies
		/// Met a jour les caracteristiques de la cellules
		/// </summary>
		private bool f_Copier_Ajoute_Cellule(VsDataGridViewCell p_CellCourante, eDataGridViewTypeSelection p_TypeSelection)
		{
			// A cell is flagged as copied only when the collection accepts it. A refusal stops the
			// whole selection pass.
			if (this._CopieCell.Add(p_CellCourante)) {
				p_CellCourante.Copied = true;
				p_CellCourante.Type_Copy = p_TypeSelection;
				return true;
			}
			return false;
		}


		/// <summary>
		/// Pour chaque cellule de la grid sur le OnCellFormating
        /// on « appelle » l'event CellFormating
        /// les cellules aillant besoin d'un rendu special seront
        /// ensuite renseigner dans cet event en passant dans le Tag de la cellule les differents
		/// parametres necessaires
		/// </summary>
		protected internal void getCellFormat(VsDataGridViewCell p_Cell, int p_ColumnIndex, int p_rowindex, Object p_Value, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewElementStates cellState)
		{
			// No CellFormating event is raised while Suspended is true.
			if (!this.Suspended) {
				VSDataGridViewCellFormatEventArg oArgs = new VSDataGridViewCellFormatEventArg(p_Cell, p_ColumnIndex, p_rowindex, p_Value, cellStyle, advancedBorderStyle, cellState);
				CellFormating?.Invoke(this, oArgs);
			}
		}

		internal int f_Get_RowCount()
		{
			string sTableName = "";
			int nbRow = 0;
			// Only DataView, DataTable and DataSet sources are counted. Any other source, or no
			// source, gives 0.
			if (DataSource != null) {
				if (this.DataSource is DataView) {
					nbRow = ((DataView)DataSource).Count;
				} else if (this.DataSource is DataTable) {
					nbRow = ((DataTable)DataSource).Rows.Count;
				} else if (this.DataSource is DataSet) {
					sTableName = this.DataMember;
					// With a DataSet, DataMember names the table. An empty DataMember gives 0.
					if (sTableName.Length > 0) {
						nbRow = ((DataSet)DataSource).Tables[sTableName].Rows.Count;
					}
				}
			}
			return nbRow;
		}

		public bool Annuler()
		{
			// Undo and redo set the same flag as paste, so the value changes they make are treated
			// like pasted ones.
			this._blnPasteInProgress = true;
			this._oModifications.Undo();
			this._blnPasteInProgress = false;
			return false;
		}

		public bool Refaire()
		{
			this._blnPasteInProgress = true;
			this._oModifications.Redo();
			this._blnPasteInProgress = false;
			return false;
		}

		private bool f_Annuler()
		{
			return false;

		}

		private bool f_Refaire()
		{
			return false;

		}

		private bool f_Ajouter_Annuler()
		{
			return false;

		}

		public void Modification_Cellule(VsDataGridViewCell p_cell)
		{
			_oModifications.Add();
			_oModifications.CurrentModification.AddModification(p_cell);
		}

		public void Valide_Modification()
		{
			if (_oModifications.CurrentModification!=null)
				_oModifications.CurrentModification.Valider();
		}

		private void Horizontal_Scroll(object sender, ScrollEventArgs e)
		{
			switch (e.Type) {
				// Groupes is repainted only on terminal scroll events. During continuous
				// scrolling, only its Scrolling flag is set.
				case ScrollEventType.ThumbPosition:
				case ScrollEventType.First:
				case ScrollEventType.Last:
				case ScrollEventType.EndScroll:
					Groupes.Scrolling = false;
					Groupes.Invalidate();
					break;
				default:
					Groupes.Scrolling = true;
					break;
			}

		}

		protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
		{
			base.OnQueryContinueDrag(e);

			Form oForm = FindForm();

			// Autoscroll is stopped on every query and restarted by the next OnDragOver.
			StopAutoscrollTimer();

			// The non-short-circuit | evaluates all four tests. The drag is cancelled once the
			// pointer, shifted by _ScreenOffset, leaves the form's desktop bounds.
			if (Control.MousePosition.X - _ScreenOffset.X < oForm.DesktopBounds.Left |
				 Control.MousePosition.X - _ScreenOffset.X > oForm.DesktopBounds.Right |
				 Control.MousePosition.Y - _ScreenOffset.Y < oForm.DesktopBounds.Top |
				 Control.MousePosition.Y - _ScreenOffset.Y > oForm.DesktopBounds.Bottom) {
				e.Action = DragAction.Cancel;
				_DragBox = Rectangle.Empty;
				_DragSource = null;
			}
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			if (AllowDrop == false || !e.Data.GetDataPresent(typeof(VSDataGridViewDragEventArgs))) {
				e.Effect = DragDropEffects.None;
				return;
			} else {
				e.Effect = DragDropEffects.Move;

				if (_blnAllowDropBetweenRows) {

					Point oClientPoint = this.PointToClient(new Point(e.X, e.Y));
					HitTestInfo oRowHit = this.HitTest(oClientPoint.X, oClientPoint.Y);

					if (oRowHit.RowIndex > -1) {
						_DropRowIndex = oRowHit.RowIndex;
						int iHeight = this.Rows[oRowHit.RowIndex].Height;
						// _shtSeuilBasculeBeforeAfter is a percentage of row height. With a
						// 20-pixel row and a value of 50, points more than 10 pixels below the row
						// top count as after the row.
						if (oClientPoint.Y > oRowHit.RowY + iHeight * _shtSeuilBasculeBeforeAfter / 100.0) {
							if (_blnActiveDropBefore) {
                                if (_DropRowIndex == this.RowCount -1)
                                {
                                    _blnDropBefore = false;
                                }
                                else
                                {
									// Pas dernier rang on switch en dropafter
                                    _blnDropBefore = false;
                                }
								this.Invalidate();
							} else {
								// Without drop-before mode, the drop index moves on to the
								// following row.
								_DropRowIndex++;
							}
						} else if (_blnActiveDropBefore) {
							if (_blnDropBefore == false) {
								this.Invalidate();
							}
							_blnDropBefore = true;
						}
					}
					else if (oRowHit.Type == DataGridViewHitTestType.None) {
						// Over empty space past the rows, the target is the last row in
						// drop-before mode, otherwise the position after it.
						if (_blnActiveDropBefore) {
							this._DropRowIndex = this.RowCount - 1;
						} else {
							// - S'inserera en dessous du dernier element
							this._DropRowIndex = this.RowCount;
						}
					} else {
						_DropRowIndex = -1;
					}

					// The grid is repainted only when the target index changes, not on every
					// drag-over.
					if (_DropRowIndex_Old != _DropRowIndex) {
						this.Invalidate();
						_DropRowIndex_Old = _DropRowIndex;
					}

					// If the mouse is over the grid, scroll it into view
					Point clientOverGridPoint = this.PointToClient(new Point(e.X, e.Y));
					if (clientOverGridPoint.Y < Height - 1) {
						GetNewRowIndex(clientOverGridPoint.Y);
						StartAutoscrollTimer(e);
					}
				}
			}
			base.OnDragOver(e);
		}


		protected override void OnDragLeave(EventArgs e)
		{
			StopAutoscrollTimer();
			// https://msdn.microsoft.com/en-us/library/system.windows.forms.control.ondragleave(v=vs.110).aspx
			base.OnDragLeave(e);
		}



		// - Fire when an item is released over a node
		protected override void OnDragDrop(DragEventArgs e)
		{
			VSDataGridViewDragEventArgs sorteDrag = null;
			VSDataGridViewDragEventArgs entreeDrag = null;

			base.OnDragDrop(e);
			try {
				StopAutoscrollTimer();

				// Anything other than a Move carrying VSDataGridViewDragEventArgs is refused, and
				// the drop markers are cleared.
				if (((!e.Data.GetDataPresent(typeof(VSDataGridViewDragEventArgs))) ||
					 e.Effect != DragDropEffects.Move)) {
					e.Effect = DragDropEffects.None;
					this._DropRowIndex = -1;
					this._DropRowIndex_Old = -1;
					Invalidate();
					return;
				}

				sorteDrag = (VSDataGridViewDragEventArgs)e.Data.GetData(typeof(VSDataGridViewDragEventArgs));

				Point clientPoint = this.PointToClient(new Point(e.X, e.Y));
				HitTestInfo oRowHit = HitTest(clientPoint.X, clientPoint.Y);
				if (oRowHit.Type == DataGridViewHitTestType.ColumnHeader) {
					if (this.DragDropType == 1) {
						// When DragDropType is 1, the source column takes the display position of
						// the header under the pointer.
						this.Columns[this._DragSource.Column].DisplayIndex = this.Columns[oRowHit.ColumnIndex].DisplayIndex;
					}
				} else {
					if (_blnAllowDropBetweenRows) {
						bool blnSenceAvant = false;
						if (oRowHit.RowIndex > -1) {
							int iHeight = this.Rows[oRowHit.RowIndex].Height;
							if (clientPoint.Y < oRowHit.RowY + iHeight * this.SeuilBasculeBeforeAfter / 100.0) {
								blnSenceAvant = true;
							}
						}
						// Before-or-after is recomputed at drop time from the pointer position,
						// using the same row-height percentage as OnDragOver.
						entreeDrag = new VSDataGridViewDragEventArgs(this, this._DropRowIndex, -1, oRowHit.Type, string.Empty, null, blnSenceAvant);
						DragDrop?.Invoke(sorteDrag, entreeDrag);
					} else {
						if (oRowHit.Type == DataGridViewHitTestType.Cell) {
							string s = "";
							// An empty string is passed when the cell has no value.
							if (this[oRowHit.ColumnIndex, oRowHit.RowIndex]?.Value != null) {
								s = this[oRowHit.ColumnIndex, oRowHit.RowIndex].Value.ToString();
							}
							entreeDrag = new VSDataGridViewDragEventArgs(this, oRowHit.RowIndex, oRowHit.ColumnIndex, oRowHit.Type, s, null, false);
							DragDrop?.Invoke(sorteDrag, entreeDrag);
						}
					}
				}
			} catch (Exception) {
			} finally {
				// This runs even after an exception or the early return, so drag state never
				// carries over into the next drag.
				this.DragDropType = -1;
				this._DropRowIndex = -1;
				this._DropRowIndex_Old = -1;
				this._DragBox = Rectangle.Empty;
				this._DragSource = null;
				this.Invalidate(true);
				this.Update();
			}
		}

		public DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects)
		{
			return base.DoDragDrop(data, allowedEffects);
		}

		#region EvenementsDragDrop

		private void VSDataGridView_DragLeave(object sender, EventArgs e)
		{
			this._DropRowIndex = -1;
			this._DropRowIndex_Old = -1;
			this.Invalidate();
		}

		#endregion

		private void VSDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Each time rows are added, the template's minimum height is set to its current
			// height.
			RowTemplate.MinimumHeight = RowTemplate.Height;
		}

		private void SetupTimer()
		{
			_autoScrollTimer = new Timer();
			// 25 ms gives about 40 one-row scroll steps per second.
			_autoScrollTimer.Interval = 25;
			_autoScrollTimer.Enabled = false;
			_autoScrollTimer.Tick += new EventHandler(OnAutoscrollTimerTick);
		}

		private void StartAutoscrollTimer(DragEventArgs args)
		{
			Point clientPoint = this.PointToClient(new Point(args.X, args.Y));

			// Scrolling starts within half a font height of the top or bottom edge, and only when
			// there is room to scroll that way.
			if (clientPoint.Y <= this.Font.Height / 2.0 && FirstDisplayedScrollingRowIndex > 0) {
				_scrollDirection = -1;
				_autoScrollTimer.Enabled = true;
				return;
			}

			if (clientPoint.Y >= (this.ClientSize.Height - this.Font.Height / 2.0) &&
				 FirstDisplayedScrollingRowIndex < Rows.Count - 1) {
				_scrollDirection = 1;
				_autoScrollTimer.Enabled = true;
				return;
			}
			_autoScrollTimer.Enabled = false;
		}

		private void StopAutoscrollTimer()
		{
			_autoScrollTimer.Enabled = false;
		}

		private void OnAutoscrollTimerTick(object sender, EventArgs e)
		{
			// The limits are checked again on every tick, because the first displayed row can
			// reach an end while the timer is still running.
			if ((_scrollDirection < 0 && FirstDisplayedScrollingRowIndex > 0) ||
				 (_scrollDirection > 0 && FirstDisplayedScrollingRowIndex < RowCount - 1)) {
				FirstDisplayedScrollingRowIndex += (_scrollDirection);
			}
		}

		private int GetNewRowIndex(int clientY)
		{
			int indexMax = Rows.Count - 1;
			// With no rows, the insert index is 0.
			if (Rows.Count == 0) {
				// cas particulier, si aucune ligne, drop Index
				return 0;
			}

			// if we move above the top row, then return 0
			if (clientY < GetRowDisplayRectangle(0, true).Top) {
				return 0;
			}

			// if we move below the last row, then return the row count
			int distance = GetRowDisplayRectangle(indexMax, true).Bottom;
			if (distance > 0 && clientY >= distance) {
				return indexMax + 1;
			}

			// finally we should have a valid volid row index
			// can retrieve the row at the given point
			dynamic rowIndexUnderMouse = HitTest(2, clientY);
			if (rowIndexUnderMouse.RowIndex == -1) return FirstDisplayedScrollingRowIndex;
			double rowCenter = clientY;
			double rowTop = GetRowDisplayRectangle(rowIndexUnderMouse.RowIndex, false).Top;
			double rowHeight = Rows[rowIndexUnderMouse.RowIndex].Height;

			// The top quarter of a row inserts before it, anything lower inserts after it. With a
			// 20-pixel row whose top is at 100, y = 104 gives the row's index and y = 105 gives
			// index + 1.
			if (rowCenter < rowTop + rowHeight / 4.0) {
				// if point is in the top quarter of the row, return the index of this row
				return rowIndexUnderMouse.RowIndex;
			} else {
				// if point is below the top quarter of the row, return the index of the row + 1
				return rowIndexUnderMouse.RowIndex + 1;
			}
		}
	}
}
