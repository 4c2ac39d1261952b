/*
 * Draws and handles a DataGridView column header that can carry a 16-pixel "+" button in its lower
 * right corner, a sort triangle, vertical text and a 30-pixel group band above the header. Paint
 * stores the bounds it drew in _CurrentBounds. OnClick and OnMouseDown test the grid's last click
 * position against those bounds and then raise ButtonAddClick, raise GroupClick and select the
 * column, or cycle the column's sort. OnMouseMove sets hover flags that Paint reads to choose the
 * highlight and button look, and it invalidates only when a flag changes. GetPreferredSize and
 * GetContentBounds add the same 16-pixel button width and 30-pixel band height that drawing uses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalreVo.Controls
{
	public class VsDataGridViewColumnHeaderCell : System.Windows.Forms.DataGridViewColumnHeaderCell
    {
        #region " Gestion Des Objets "

        #region " Déclaration des variables"
        /// <summary>
        /// When true, Paint rotates the header text by -90 degrees, and the size methods swap width
        /// and height.
        /// </summary>
        private bool _blnDrawTextVertical;
        /// <summary>
        /// Turns on the "+" button: drawing, hit-testing and the extra 16 pixels of width in the
        /// size methods all depend on this flag.
        /// </summary>
        private bool _blnAddButtonVisible;
        /// <summary>
        /// Caption drawn inside the add button by DrawButton and DrawButtonPressed.
        /// </summary>
        private string _strTexte = "+";
        private System.Windows.Forms.ButtonState _EtatBouton;
        /// <summary>
        /// Colours for the hovered button look in DrawButton: a glossy top gradient, an outer and
        /// centre background, and an outer and inner border.
        /// </summary>
        private System.Drawing.Color ButtonSelectedGlossyNorth = FromHex("#A5A5A5");
        private System.Drawing.Color ButtonSelectedGlossySouth = FromHex("#E5E5E5");
        private System.Drawing.Color ButtonSelectedBgOut = FromHex("#D8D8D8");
        private System.Drawing.Color ButtonSelectedBgCenter = FromHex("#B7B7B7");
        private System.Drawing.Color ButtonSelectedBorderOut = FromHex("#787878");
        private System.Drawing.Color ButtonSelectedBorderIn = FromHex("#D3D3D3");

        /// <summary>
        /// Matching colours for the pressed look drawn by DrawButtonPressed; the glossy pair is
        /// always painted there.
        /// </summary>
        public System.Drawing.Color ButtonPressedBgOut = FromHex("#DBDBFF");
        public System.Drawing.Color ButtonPressedBgCenter = FromHex("#93A5FF");
        public System.Drawing.Color ButtonPressedBorderOut = FromHex("#4765FF");
        public System.Drawing.Color ButtonPressedBorderIn = FromHex("#ADBDFF");
        public System.Drawing.Color ButtonPressedGlossyNorth = FromHex("#7880C1");
        public System.Drawing.Color ButtonPressedGlossySouth = FromHex("#C9D2FF");
        /// <summary>
        /// Set by OnMouseMove while the mouse is over the button and cleared when it leaves; Paint
        /// uses it to choose the hovered look.
        /// </summary>
        private bool _blnButtonHighLight;
        /// <summary>
        /// Set in OnMouseDown on the button and cleared in OnMouseUp; while it is true Paint draws
        /// the pressed look ahead of the hover look.
        /// </summary>
        private bool _blnButtonPressed;
        /// <summary>
        /// Cell rectangle from the most recent Paint, below the group band when groups exist;
        /// OnClick and OnMouseDown hit-test against it, so it stays empty until the first paint.
        /// </summary>
        private System.Drawing.Rectangle _CurrentBounds;

        /// <summary>
        /// Group whose band is painted above this header; when it is null, the band hit-tests
        /// always fail.
        /// </summary>
        private VSDatagridViewHeaderGroup _oGroupe;
        #endregion
        #region " Délégation "
        public delegate void ButtonAddClickEventHandler(object sender, System.Windows.Forms.DataGridViewCellEventArgs e);
        public delegate void GroupClickEventHandler(object sender, System.Windows.Forms.DataGridViewCellEventArgs e);

        public enum Corners : int
        {
            None = 0,
            NorthWest = 2,
            NorthEast = 4,
            SouthEast = 8,
            SouthWest = 16,
            All = 30,
            North = 6,
            South = 24,
            East = 12,
            West = 18
        }

        public event ButtonAddClickEventHandler ButtonAddClick;
        public event GroupClickEventHandler GroupClick;
        #endregion
        #region " Propriétés "
        public bool DrawTextVertical
        {
            get
            {
                return _blnDrawTextVertical;
            }
            set
            {
                _blnDrawTextVertical = value;
            }
        }
        public bool AddButtonVisible
        {
            get
            {
                return _blnAddButtonVisible;
            }
            set
            {
                _blnAddButtonVisible = value;
            }
        }

        /// <summary>
        /// Casts the hosting grid, so this cell assumes it lives in a VSDataGridView; before the
        /// cell is added to a grid the result is null.
        /// </summary>
        public VSDataGridView VSDataGridView
        {
            get
            {
                return (VSDataGridView)this.DataGridView;
            }
        }

        public VSDatagridViewHeaderGroup Groupe
        {
            get
            {
                return _oGroupe;
            }
            set
            {
                _oGroupe = value;
            }
        }

        public System.Drawing.Rectangle CurrentBounds
        {
            get
            {
                return _CurrentBounds;
            }
        }

        /// <summary>
        /// Holds a SortOrder value in a ListSortDirection-typed field. The casts move only the
        /// integer, so the value read back is the one written, and the default 0 reads back as
        /// SortOrder.None.
        /// </summary>
        private System.ComponentModel.ListSortDirection _SortGlyphDirection;

        public System.Windows.Forms.SortOrder SortGlyphDirection
        {
            get
            {
                return (System.Windows.Forms.SortOrder)this._SortGlyphDirection;
            }
            set
            {
                this._SortGlyphDirection = (System.ComponentModel.ListSortDirection)value;
            }
        }

        /// <summary>
        /// Hides the base property with a cast, so VSDataGridViewColumn members such as
        /// RelationActive, SortedLinkColumn and Copied can be reached directly.
        /// </summary>
        public VSDataGridViewColumn OwningColumn
        {
            get
            {
                return (VSDataGridViewColumn)base.OwningColumn;
            }
        }

        #endregion
        #region " Constructeurs Et Destructeurs "
        /// <summary>
        /// Used by Clone: only the two drawing flags are carried over, not the group, the sort
        /// state or event handlers.
        /// </summary>
        public VsDataGridViewColumnHeaderCell(VsDataGridViewColumnHeaderCell p_Header)
        {
            this.DrawTextVertical = p_Header.DrawTextVertical;
            this.AddButtonVisible = p_Header.AddButtonVisible;
            this._EtatBouton = System.Windows.Forms.ButtonState.Normal;
            // Floor for the preferred header height in GetPreferredSize; both constructors set it,
            // so it is 25 in every case.
            _minHeight = 25;
        }

        public VsDataGridViewColumnHeaderCell()
        {
            _minHeight = 25;
        }

        public void Dispose()
        {
            _oGroupe = null;
        }

        #endregion

        #endregion

        #region " Gestion des events "


        protected override void OnContentClick(System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            base.OnContentClick(e);
        }

        protected override void OnEnter(int rowIndex, bool throughMouseClick)
        {
            base.OnEnter(rowIndex, throughMouseClick);
        }

        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            base.OnLeave(rowIndex, throughMouseClick);
        }

        /// <summary>
        /// Sorts out the click by zone. A click on the add button only raises ButtonAddClick and
        /// skips base handling and selection. A click in the group band raises GroupClick and then
        /// selects the column. Anywhere else the click may cycle the sort and then selects the
        /// column.
        /// </summary>
        protected override void OnClick(System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            System.Drawing.Point p_Location = this.VSDataGridView.CurrentClickPosition;
            if (this.TestButtonBounds(p_Location, this._CurrentBounds))
            {
                if (ButtonAddClick != null)
                    ButtonAddClick(this, e);
                return;
            }
            else if (this.TestGroupeBounds(p_Location, this._CurrentBounds))
            {
                if (GroupClick != null)
                    GroupClick(this, e);
                // Base click handling runs only for band and plain clicks, never for the add
                // button.
                base.OnClick(e);
                // Ctrl adds this column to the selection, Shift extends a range to it, and no
                // modifier replaces the selection with this column.
                if (this.VSDataGridView.ActivateColumnSelectionOnClick)
                {
                    // Selectionne la colonne en enlevant les autres si touche CTRL non utilisée
                    if (Control.ModifierKeys.HasFlag(Keys.Control))
                    {
                        this.VSDataGridView.ColumnSelectionAdd(this.ColumnIndex);
                    }
                    else if (Control.ModifierKeys.HasFlag(Keys.Shift))
                    {
                        this.VSDataGridView.ColumnSelectionRange(this.ColumnIndex);
                    }
                    else
                    {
                        this.VSDataGridView.ColumnSelectionChange(this.ColumnIndex);
                    }
                }
            }
            else
            {
                base.OnClick(e);
                // Read before any sorting, because Alt decides whether the sort replaces the
                // current one or is added to a multi-column sort.
                bool blnAltKeyPress = Control.ModifierKeys.HasFlag(Keys.Alt);
                // The SizeWE cursor means the click came from a column-border resize, so both
                // sorting and column selection are skipped.
                if (this.VSDataGridView.Cursor == Cursors.SizeWE) return;

                // Sorting only happens without Ctrl or Shift, since those modifiers are kept for
                // column selection below.
                if (!Control.ModifierKeys.HasFlag(Keys.Control))
                {
                    if (!Control.ModifierKeys.HasFlag(Keys.Shift))
                    {
                        if ((int)this.OwningColumn.SortMode != (int)System.Windows.Forms.DataGridViewColumnSortMode.NotSortable)
                        {
                            if (!this.OwningColumn.RelationActive)
                            {
                                // A column is only sortable when it is data bound or is linked to
                                // another column for sorting (SortedLinkColumn other than -1).
                                if (this.OwningColumn.IsDataBound || OwningColumn.SortedLinkColumn != -1)
                                {
                                    // Each click moves one step around the cycle None to Ascending
                                    // to Descending to None. The glyph direction is updated after
                                    // the grid call so the next click continues from the new
                                    // state.
                                    switch (this.SortGlyphDirection)
                                    {
                                        case System.Windows.Forms.SortOrder.None:
                                            // Setting Programmatic mode stops the grid from
                                            // sorting on its own when the header is clicked, so
                                            // the sort is driven only through VSDataGridView.
                                            this.OwningColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
                                            if (blnAltKeyPress)
                                            {
                                                this.VSDataGridView.AddSort(this.OwningColumn, ListSortDirection.Ascending);
                                            }
                                            else
                                            {
                                                this.VSDataGridView.Sort(this.OwningColumn, ListSortDirection.Ascending);
                                            }
                                            this.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                                            break;
                                        case System.Windows.Forms.SortOrder.Ascending:
                                            this.OwningColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
                                            if (blnAltKeyPress)
                                            {
                                                this.VSDataGridView.AddSort(OwningColumn, System.ComponentModel.ListSortDirection.Descending);
                                            }
                                            else
                                            {
                                                this.VSDataGridView.Sort(OwningColumn, System.ComponentModel.ListSortDirection.Descending);
                                            }
                                            this.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                                            break;
                                        case System.Windows.Forms.SortOrder.Descending:
                                            // Leaving Descending removes only this column's sort
                                            // under Alt; otherwise the grid is unsorted.
                                            if (blnAltKeyPress)
                                            {
                                                this.VSDataGridView.RemoveSort(OwningColumn);
                                            }
                                            else
                                            {
                                                this.VSDataGridView.UnSort(true);
                                            }
                                            this.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                                            break;
                                    }
                                }

                            }
                        }

                    }
                }

                // Selectionne la colonne en enlevant les autres si touche CTRL non utilisée
                if (this.VSDataGridView.ActivateColumnSelectionOnClick)
                {
                    if (Control.ModifierKeys.HasFlag(Keys.Control))
                    {
                        this.VSDataGridView.ColumnSelectionAdd(this.ColumnIndex);
                    }
                    else if (Control.ModifierKeys.HasFlag(Keys.Shift))
                    {
                        this.VSDataGridView.ColumnSelectionRange(this.ColumnIndex);
                    }
                    else
                    {
                        this.VSDataGridView.ColumnSelectionChange(this.ColumnIndex);
                    }
                }
            }
        }

        /// <summary>
        /// A press on the button only marks it pressed and skips the base handler. A press in the
        /// group band is swallowed entirely. Only presses elsewhere reach the grid's own mouse-down
        /// handling.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            System.Drawing.Point p_Location = this.VSDataGridView.CurrentClickPosition;
            if (this.TestButtonBounds(p_Location, this._CurrentBounds))
            {
                this._blnButtonPressed = true;
                return;
            }
            else if (!this.TestGroupeBounds(p_Location, this._CurrentBounds))
            {
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Hover flag for the header body outside the button and band; Paint uses it to draw the
        /// light blue gradient and to skip the grey selected colour.
        /// </summary>
        bool _blnHighLight;
        protected override void OnMouseEnter(int rowIndex)
        {
            this._blnHighLight = false;
            base.OnMouseEnter(rowIndex);
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            this._blnHighLight = false;
            base.OnMouseLeave(rowIndex);
        }

        protected override void OnMouseUp(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            this._blnButtonPressed = false;
            base.OnMouseUp(e);

        }

        protected override void OnMouseMove(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // While a column is being resized, the event goes straight to the base and no hover
            // state changes.
            if (this.VSDataGridView.Resizing)
            {
                base.OnMouseMove(e);
                return;
            }

            // Tests in cell-local coordinates (0,0 to Size), unlike the click handlers, which use
            // the painted bounds.
            bool blnButtonVisibility = this.TestButtonBounds(e.Location, new System.Drawing.Rectangle(0, 0, this.Size.Width, this.Size.Height));
            this._blnHighLight = false;
            // The button flag changes, and the cell repaints, only when the pointer crosses the
            // button edge, so plain moves cause no repaint.
            if (this._blnButtonHighLight)
            {
                if (blnButtonVisibility == false)
                {
                    this._blnButtonHighLight = blnButtonVisibility;
                    this.VSDataGridView.InvalidateCell(OwningColumn.HeaderCell);
                }
            }
            else
            {
                if (blnButtonVisibility)
                {
                    this._blnButtonHighLight = blnButtonVisibility;
                    this.VSDataGridView.InvalidateCell(OwningColumn.HeaderCell);
                }
            }


            // The band is tested only when the pointer is not over the button. TestGroupeBounds
            // with a local rectangle covers the top 30 pixels of the cell.
            if (blnButtonVisibility == false)
            {
                blnButtonVisibility = this.TestGroupeBounds(e.Location, new System.Drawing.Rectangle(0, 0, this.Size.Width, this.Size.Height));
                if (this.Groupe != null)
                {
                    // Inside the band, the group is highlighted and the group strip repainted
                    // once. Outside it, the group highlight is dropped and the header body is
                    // highlighted instead.
                    if (blnButtonVisibility)
                    {
                        if (Groupe.HighLight == false)
                        {
                            this.Groupe.HighLight = true;
                            this.VSDataGridView.Groupes.Invalidate();
                        }
                    }
                    else
                    {
                        if (this.Groupe.HighLight == true)
                        {
                            this.Groupe.HighLight = false;
                            this.VSDataGridView.Groupes.Invalidate();
                        }
                        this._blnHighLight = true;
                        this.VSDataGridView.InvalidateCell(OwningColumn.HeaderCell);
                    }
                }
                else
                {
                    // Without a group, the body highlight is set but the cell is not invalidated
                    // here, so it shows on the next repaint.
                    this._blnHighLight = true;
                }
            }
        }

        /// <summary>
        /// The mouse-related UnsharesRow overrides also clear the body highlight, so it does not
        /// stay on after the pointer enters or leaves.
        /// </summary>
        protected override bool MouseLeaveUnsharesRow(int rowIndex)
        {
            this._blnHighLight = false;
            return base.MouseLeaveUnsharesRow(rowIndex);
        }

        protected override bool MouseMoveUnsharesRow(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            this._blnHighLight = false;
            return base.MouseMoveUnsharesRow(e);
        }

        protected override bool EnterUnsharesRow(int rowIndex, bool throughMouseClick)
        {
            return base.EnterUnsharesRow(rowIndex, throughMouseClick);
        }

        protected override bool LeaveUnsharesRow(int rowIndex, bool throughMouseClick)
        {
            return base.LeaveUnsharesRow(rowIndex, throughMouseClick);
        }

        protected override bool MouseEnterUnsharesRow(int rowIndex)
        {
            this._blnHighLight = false;
            return base.MouseEnterUnsharesRow(rowIndex);
        }
        /// <summary>
        /// Tests against a 16x16 square inset 2 pixels from the right and bottom edges, the same
        /// square DrawButton paints. For example, bounds at X 100 with width 80 and height 55 give
        /// the square X 162 to 177 and Y 37 to 52.
        /// </summary>
        private bool TestButtonBounds(System.Drawing.Point p_Point, System.Drawing.Rectangle bounds)
        {
            System.Drawing.Rectangle oRect = default(System.Drawing.Rectangle);
            if (this._blnAddButtonVisible)
            {
                oRect.X = bounds.Right - 18;
                oRect.Y = bounds.Bottom - 18;
                oRect.Width = 16;
                oRect.Height = 16;
                if (oRect.Contains(p_Point))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The band spans the bounds' width but always starts at Y 0 and is 30 pixels high,
        /// matching the 30 pixels Paint reserves above the header.
        /// </summary>
        private bool TestGroupeBounds(System.Drawing.Point p_Point, System.Drawing.Rectangle bounds)
        {
            System.Drawing.Rectangle oRect = default(System.Drawing.Rectangle);
            if (this.Groupe != null)
            {
                oRect.X = bounds.X;
                oRect.Y = 0;
                oRect.Width = bounds.Width;
                oRect.Height = 30;
                if (oRect.Contains(p_Point))
                {
                    return true;
                }
                return false;
            }
            return false;
        }


        public override object Clone()
        {
            return new VsDataGridViewColumnHeaderCell(this);
        }

        /// <summary>
        /// Paints the cell in layers: the background and base borders, then the text, the button,
        /// the sort glyph, the group band, the copy underline and the right-edge divider. Each
        /// later layer draws over the earlier ones.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, System.Windows.Forms.DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, System.Windows.Forms.DataGridViewCellStyle cellStyle, System.Windows.Forms.DataGridViewAdvancedBorderStyle advancedBorderStyle, System.Windows.Forms.DataGridViewPaintParts paintParts)
        {
            int miOffsetHeaderRow = 0;
            bool blnGroupes = this.VSDataGridView.GroupExiste();
            System.Windows.Forms.DataGridViewCellStyle p_CellStyle = new System.Windows.Forms.DataGridViewCellStyle(cellStyle);

            // With groups present, the header area is pushed 30 pixels down so the band above it
            // is left for the group painting at the end.
            if (blnGroupes)
            {
                cellBounds.Height -= 30;
                cellBounds.Y += 30;
            }

            // Replaces the requested parts so the base never draws content foreground; the text is
            // drawn here instead, and the base also receives empty strings as the value.
            paintParts = System.Windows.Forms.DataGridViewPaintParts.Background | System.Windows.Forms.DataGridViewPaintParts.Border | System.Windows.Forms.DataGridViewPaintParts.Focus | System.Windows.Forms.DataGridViewPaintParts.SelectionBackground;
            if (this._blnHighLight)
            {
                System.Drawing.Color p_BackGroundColor = System.Drawing.Color.FromArgb(227, 247, 255);
                System.Drawing.Color p_BackGroundColorEnd = System.Drawing.Color.FromArgb(183, 231, 251);
                using (LinearGradientBrush brush = new LinearGradientBrush(cellBounds, p_BackGroundColor, p_BackGroundColorEnd, 90.0f))
                {
                    graphics.FillRectangle(brush, cellBounds);
                }
                paintParts &= ~System.Windows.Forms.DataGridViewPaintParts.Background;
            }

            // A selected column turns grey unless it is hovered. Otherwise a back colour set on
            // the header's own style wins over the style passed in.
            if (OwningColumn.Selected == true && !_blnHighLight)
            {
                p_CellStyle.BackColor = Color.Gray;
            }
            else if (OwningColumn.HeaderCell.Style.BackColor != Color.Empty)
            {
                p_CellStyle.BackColor = OwningColumn.HeaderCell.Style.BackColor;
            }

            using (SolidBrush brsh = new SolidBrush(p_CellStyle.BackColor))
            {
                graphics.FillRectangle(brsh, cellBounds);
            }
            paintParts &= ~System.Windows.Forms.DataGridViewPaintParts.Background;

            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, "", "", errorText, cellStyle, advancedBorderStyle, paintParts);
            // Saved for OnClick and OnMouseDown, which hit-test the button and band against these
            // shifted bounds.
            this._CurrentBounds.Width = cellBounds.Width;
            this._CurrentBounds.Height = cellBounds.Height;
            this._CurrentBounds.X = cellBounds.X;
            this._CurrentBounds.Y = cellBounds.Y;

			// The text is drawn at the origin and rotated -90 degrees so it reads bottom to top,
			// anchored near the bottom of the cell, less the row header width and 5 pixels.
			if(this._blnDrawTextVertical){
					graphics.TranslateTransform(  - clipBounds.X, clipBounds.Y, MatrixOrder.Append );
					graphics.RotateTransform(-90, MatrixOrder.Append );

					if(this.VSDataGridView.RowHeadersVisible){
						miOffsetHeaderRow = this.VSDataGridView.RowHeadersWidth;
					    }else{
						miOffsetHeaderRow = 0;
					    }
					graphics.TranslateTransform( this._CurrentBounds.X, this._CurrentBounds.Y + this._CurrentBounds.Height - miOffsetHeaderRow - 5, MatrixOrder.Append );

					using(StringFormat format= new StringFormat(StringFormatFlags.NoClip)){
					using(SolidBrush brush= new SolidBrush(cellStyle.ForeColor) ){
					    graphics.DrawString(value.ToString(), cellStyle.Font, brush, new Point(0, 0), format);
					}
					// The transform is reset so the button, glyph and band drawn afterwards are
					// not rotated.
					graphics.ResetTransform();
					}
				}
				else{

					// The 30 here matches the band height removed from cellBounds above.
					if(blnGroupes){
					miOffsetHeaderRow=30;
					}

					System.Drawing.SizeF fsize = System.Windows.Forms.DataGridViewCell.MeasureTextSize(graphics, this.Value.ToString(), cellStyle.Font, System.Windows.Forms.TextFormatFlags.Default);

					using(StringFormat format= new StringFormat(StringFormatFlags.NoWrap)){
					using(SolidBrush brush= new SolidBrush(cellStyle.ForeColor) ){
					    // The text is centred vertically in the header row below the group band (.NET
					    // passes that row as clipBounds, Mono the whole paint area: the text fell under the rows).
					    // Example: a header 55 high, a band of 30 and text 15 high give Y = 30
					    // + (55 - 45) / 2 = 35.
					    graphics.DrawString(value.ToString(), cellStyle.Font, brush, new Rectangle(cellBounds.Left + 3, Convert.ToInt32(Math.Round(miOffsetHeaderRow + (DataGridView.ColumnHeadersHeight - (miOffsetHeaderRow + fsize.Height)) / 2.0f)), cellBounds.Width - 1, cellBounds.Height - 1),
					       format );
					}
					}
				}


			// Pressed takes priority over hover, so the button stays pressed-looking even while
			// hovered.
			if(this._blnAddButtonVisible){

				// + Add Button
				if(this._blnButtonHighLight & !this._blnButtonPressed){
						this.DrawButton(graphics, cellBounds, Corners.All, true);
				} else if(this._blnButtonPressed){
						this.DrawButtonPressed(graphics, cellBounds, Corners.All);
				} else {
						this.DrawButton(graphics, cellBounds, Corners.All, false);
				    }
			}
			// The glyph is drawn only for an active sort; None draws nothing.
			switch(this.SortGlyphDirection){
                case System.Windows.Forms.SortOrder.Ascending:
                case System.Windows.Forms.SortOrder.Descending:
						Paint_Sort_Glyph(graphics, clipBounds, cellBounds);
						break;
			}

			// Both painters receive the shifted cellBounds; when groups exist but this column has
			// none, a blank band keeps the header row level.
			if(this.Groupe != null){
				this.Groupe.Paint(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
			} else {
					if(blnGroupes){
						VSDatagridViewHeaderGroup.Paint_Blank_Header(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
					}
				}

			// A 2-pixel blue line along the bottom edge marks a column flagged as copied.
			if(OwningColumn.Copied){
                using (Pen p = new Pen(Brushes.Blue, 2))
                {
                    graphics.DrawLine(p, new Point(cellBounds.Right, cellBounds.Bottom - 2), new Point(cellBounds.Left, cellBounds.Bottom - 2));
                }
            }

            // A light grey line and a white line on the right edge draw the divider between
            // headers.
            graphics.DrawLine(Pens.LightGray, cellBounds.Right - 1, cellBounds.Top + 1, cellBounds.Right - 1, cellBounds.Bottom - 2);
			graphics.DrawLine(Pens.White, cellBounds.Right,    cellBounds.Top + 1, cellBounds.Right,    cellBounds.Bottom - 2);

			p_CellStyle = null;
		}

		int _minHeight;

		/// <summary>
		/// Places the 16x16 glyph box left of the add button when the button is visible (right edge
		/// minus 34), otherwise in the corner (right minus 16). The triangle is inset 4 pixels: for
		/// a box at 0,0, ascending gives points (4,12), (8,4), (12,12), and descending gives (4,5),
		/// (8,12), (12,5).
		/// </summary>
		private void Paint_Sort_Glyph(Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds){
				System.Drawing.Rectangle r=default(System.Drawing.Rectangle);
				int w=4;
				if(this._blnAddButtonVisible){
					r.X=cellBounds.Right-18-16;
					r.Y=cellBounds.Bottom-18;
					r.Width=16;
					r.Height=16;
					} else{
					r.X=cellBounds.Right-16;
					r.Y=cellBounds.Bottom-16;
					r.Width=16;
					r.Height=16;
					}
					using(GraphicsPath p = new GraphicsPath() ){
						switch(this.SortGlyphDirection){
                            case System.Windows.Forms.SortOrder.Ascending:
									p.AddPolygon(new Point[]{ new Point(  r.Left + w  ,  r.Bottom - w  ), new Point(  r.Left + 8 ,  r.Top + w  ), new Point(  r.Right - w  ,  r.Bottom - w  ), new Point(  r.Left + w  ,  r.Bottom - w  ) });
								break;
							case System.Windows.Forms.SortOrder.Descending:
									p.AddPolygon(new Point[]{ new Point(  r.Left + w  ,  r.Top + w + 1  ), new Point(  r.Left + 8 ,  r.Bottom - w  ), new Point(  r.Right - w ,  r.Top + w + 1  ), new Point(  r.Left + w  ,  r.Top + w + 1  ) });
								break;
							}
							// + Fill the new path
						graphics.FillPath( Brushes.DarkGray, p );
						}


		}

		private void PaintButton(Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, System.Windows.Forms.DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, System.Windows.Forms.DataGridViewCellStyle cellStyle, System.Windows.Forms.DataGridViewAdvancedBorderStyle advancedBorderStyle, System.Windows.Forms.DataGridViewPaintParts paintParts){
				System.Drawing.Rectangle r=default(System.Drawing.Rectangle);
				r.X=cellBounds.Right-18;
				r.Y=cellBounds.Bottom-18;
				r.Width=16;
				r.Height=16;

				Corners oCorners= Corners.All;

				System.Drawing.Rectangle r3 = Rectangle.FromLTRB( r.Left + 1, r.Top + 1, r.Right - 2, r.Top + Convert.ToInt32(r.Height*0.36) );
				if(System.Windows.Forms.Application.RenderWithVisualStyles){
						if(this._blnButtonHighLight){
							using(GraphicsPath path = RoundRectangle( r3, 3,
								(((oCorners & Corners.NorthWest) | (oCorners & Corners.NorthEast ) )    )  )  ){
							using(LinearGradientBrush brush = new LinearGradientBrush( r3, this.ButtonSelectedGlossyNorth, this.ButtonSelectedGlossySouth, 90 ) ){
								brush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
								graphics.FillPath( brush, path );
								}

						    }
						}

					    System.Windows.Forms.ButtonRenderer.DrawButton(graphics, r, this._strTexte, cellStyle.Font, false, (System.Windows.Forms.VisualStyles.PushButtonState)this._EtatBouton);
					}
					else{
						int intOffset=0;
						System.Windows.Forms.ButtonRenderer.DrawButton(graphics, r, this._strTexte, cellStyle.Font, false, (System.Windows.Forms.VisualStyles.PushButtonState)this._EtatBouton);

                        graphics.FillPolygon(System.Drawing.SystemBrushes.ControlText,
                            new Point[]{
                                                 new Point(r.Width/2+r.Left-1+intOffset,  r.Height*3/4+r.Top-1+intOffset),
                                                 new Point(r.Width/4+r.Left+intOffset,  r.Height/2+r.Top-1+intOffset),
                                                 new Point(r.Width*3/4+r.Left-1+intOffset,  r.Height/2+r.Top-1+intOffset)
                                                 });
						}

			}
		/// <summary>
		/// Draws the button in its normal or hovered look. The incoming bounds are the whole cell
		/// and are reduced to the same 16x16 square used by TestButtonBounds, so what is drawn and
		/// what is hit stay aligned. Empty bounds draw nothing.
		/// </summary>
		public void DrawButton(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, Corners corners__1, bool p_blnSelect){
			if(bounds.Height <= 0 | bounds.Width <= 0){
				return;
			}
			bounds = new System.Drawing.Rectangle(){
                X = bounds.Right - 18,
                Y = bounds.Bottom - 18,
                Width = 16,
                Height = 16
            };
            // r1 is one pixel smaller so the outer pen stays inside the square. r2 is the inner
            // border. r3 is the top glossy strip: 16 * 0.36 rounds to 6, so it ends 6 pixels below
            // the top.
            System.Drawing.Rectangle r1 = Rectangle.FromLTRB(bounds.Left, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
				System.Drawing.Rectangle r2 = Rectangle.FromLTRB(bounds.Left + 1, bounds.Top + 1, bounds.Right - 2, bounds.Bottom - 2);
				System.Drawing.Rectangle r3 = Rectangle.FromLTRB(bounds.Left + 1, bounds.Top + 1, bounds.Right - 2, bounds.Top + Convert.ToInt32(bounds.Height * 0.36));
				using(GraphicsPath path1 = RoundRectangle(r1, 3, corners__1)){
				using(SolidBrush brush1 = new SolidBrush(this.ButtonSelectedBgOut)){
				    g.FillPath(brush1, path1);
				}
				using(GraphicsPath path = new GraphicsPath()){
					// An ellipse twice the button height, centred on the bottom edge, gives a glow
					// that rises from the bottom centre.
					path.AddEllipse(new System.Drawing.Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height * 2));
					path.CloseFigure();
					using(PathGradientBrush brush = new PathGradientBrush(path)){
						brush.WrapMode = WrapMode.Clamp;
						brush.CenterPoint = new PointF(System.Convert.ToSingle(bounds.Left + (bounds.Width/2.0)), Convert.ToSingle(bounds.Bottom));
						brush.CenterColor = ButtonSelectedBgCenter;
						brush.SurroundColors = new Color[]{ButtonSelectedBgOut};
						Blend blend = new Blend(3);
						blend.Factors = new float[]{0.0f, 0.8f, 0.0f};
						blend.Positions = new float[]{0.0f, 0.3f, 1.0f};
						// The current clip is saved and narrowed to the rounded shape's box so the
						// glow cannot spill outside the button, then restored for later drawing.
						Region reg1 = g.Clip;
						Region reg = new Region(path1);
						reg.Intersect(reg1);
						g.SetClip( reg.GetBounds(g) );
						g.FillPath(brush, path);
						g.Clip = reg1;
						reg.Dispose();
						reg1 = null;
					    }
				    }

				using(Pen pen = new Pen( ButtonSelectedBorderOut)){
				    g.DrawPath(pen, path1);
				}
					using (GraphicsPath path = RoundRectangle(r2, 3, corners__1)){
					using (Pen pen = new Pen(ButtonSelectedBorderIn)){
				    g.DrawPath(pen, path);
				    }
				    }


				// The glossy top only appears on hover.
				if(p_blnSelect){
					using(GraphicsPath path = RoundRectangle(r3, 3, 
					((corners__1 & Corners.NorthWest) | (corners__1 & Corners.NorthEast) ) )  ){
					using(LinearGradientBrush brush = new LinearGradientBrush(r3, this.ButtonSelectedGlossyNorth, this.ButtonSelectedGlossySouth, 90.0f)){
						brush.WrapMode = WrapMode.TileFlipXY;
						g.FillPath(brush, path);
						}
					}
			        }
                        // Growing the box by 2 pixels up and down, to 20 pixels high, gives the
                        // 12-point caption room to fit vertically.
                        bounds.Inflate(0, 2);
		            using(Font oFont=new Font("Arial", 12))
                    {
                        g.DrawString(this._strTexte, oFont, Brushes.Black, bounds);
				    }
				    }
				    }


		/// <summary>
		/// Same layering as DrawButton with the pressed colours. The glossy top is always drawn,
		/// and a top inner shadow is added last.
		/// </summary>
		public void DrawButtonPressed(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, Corners corners__1){
			bounds = new System.Drawing.Rectangle(){
                X = bounds.Right - 18,
                Y = bounds.Bottom - 18,
                Width = 16,
                Height = 16
            };
            System.Drawing.Rectangle r1 = Rectangle.FromLTRB(bounds.Left, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
				System.Drawing.Rectangle r2 = Rectangle.FromLTRB(bounds.Left + 1, bounds.Top + 1, bounds.Right - 2, bounds.Bottom - 2);
				System.Drawing.Rectangle r3 = Rectangle.FromLTRB(bounds.Left + 1, bounds.Top + 1, bounds.Right- 2, bounds.Top + Convert.ToInt32(bounds.Height * 0.36));
				using(GraphicsPath path1 = RoundRectangle(r1, 3, corners__1)){
                using (SolidBrush brush1 = new SolidBrush(this.ButtonPressedBgOut))
                {
                    g.FillPath(brush1, path1);
				}
				using(GraphicsPath path = new GraphicsPath()){
					path.AddEllipse(new System.Drawing.Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height * 2));
					path.CloseFigure();
					using(PathGradientBrush brush = new PathGradientBrush(path)){
						brush.WrapMode = WrapMode.Clamp;
						brush.CenterPoint = new PointF(Convert.ToSingle(bounds.Left + (bounds.Width / 2.0)), Convert.ToSingle(bounds.Bottom));
						brush.CenterColor = this.ButtonPressedBgCenter;
						brush.SurroundColors = new Color[] { ButtonPressedBgOut };
						Blend blend = new Blend(3);
						blend.Factors = new float[] { 0.0f, 0.8f, 0.0f };
						blend.Positions = new float[] { 0.0f, 0.3f, 1.0f };
						Region reg1 = g.Clip;
						Region reg = new Region(path1);
						reg.Intersect(reg1);
						g.SetClip(reg.GetBounds(g));
						g.FillPath(brush, path);
						g.Clip = reg1;
						reg.Dispose();
						reg1 = null;
					}
				}
				using(Pen pen = new Pen(this.ButtonPressedBorderOut)){
				    g.DrawPath(pen, path1);
				}
					using(GraphicsPath path= RoundRectangle( r2, 3, corners__1 ) ){
					using(Pen pen= new Pen(this.ButtonPressedBorderIn) ){
				    g.DrawPath(pen, path);
				    }
				    }
					using(GraphicsPath path = RoundRectangle( r3, 3, 
						corners__1 & Corners.NorthWest | corners__1 & Corners.NorthEast ) ) {
					using( LinearGradientBrush  brush = new LinearGradientBrush(r3, this.ButtonPressedGlossyNorth, this.ButtonPressedGlossySouth, 90.0f)){
					brush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
					g.FillPath(brush, path);
					}
					}
                        bounds.Inflate(0, 2);


						using(Font oFont=new Font("Arial", 12)){
                        g.DrawString(this._strTexte, oFont, Brushes.Black, bounds);
                        }

				DrawPressedShadow(g, r1);
				}

				}



		/// <summary>
		/// Adds 16 pixels of width for the button and swaps width and height for vertical text,
		/// then adds the 30-pixel band when groups exist, so the content area matches what Paint
		/// uses.
		/// </summary>
		protected override Rectangle GetContentBounds(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex) 
        {
            System.Drawing.Rectangle p_Rect;
			if(!_blnAddButtonVisible && !_blnDrawTextVertical){
				p_Rect = base.GetContentBounds(graphics, cellStyle, rowIndex);
				} else{
					p_Rect = base.GetContentBounds(graphics, cellStyle, rowIndex);

					if(this._blnAddButtonVisible){
						p_Rect.Width += 16;
					}

					if(this._blnDrawTextVertical){
						int intHeight = p_Rect.Width;
						p_Rect.Width = p_Rect.Height;
						p_Rect.Height = intHeight;
						}
				}

	        if(this.VSDataGridView.GroupExiste()){
				p_Rect.Height+=30;
				}

				return p_Rect;
			}


            /// <summary>
            /// Measures the header text with a font half a point larger, then raises the height to
            /// at least 25. It then widens for the group label, the button or vertical text, adds
            /// the band, and keeps at least the column's minimum width. For example, text of 60x14
            /// gives 60x25, 76x25 with the button, and 76x55 with groups.
            /// </summary>
            protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize) {
				Size p_Size = default(Size) ;
			int intHeight=0;
            using(Font fTemp=new Font(cellStyle.Font.FontFamily, (Single)(cellStyle.Font.Size + 0.5))){
			p_Size = DataGridViewCell.MeasureTextSize(graphics, this.OwningColumn.HeaderText, fTemp, TextFormatFlags.Default );
			}
			if(p_Size.Height<this._minHeight){
				p_Size.Height=this._minHeight;
			}

			// The group label sets the width only under auto-sizing modes that take the header
			// into account; Fill, None, NotSet and AllCellsExceptHeader are left out.
			if(this.OwningColumn.AutoSizeWidth & this.OwningColumn.AutoSizeMode !=DataGridViewAutoSizeColumnMode.Fill & this.OwningColumn.AutoSizeMode!= DataGridViewAutoSizeColumnMode.None & this.OwningColumn.AutoSizeMode!=DataGridViewAutoSizeColumnMode.NotSet & this.OwningColumn.AutoSizeMode!=DataGridViewAutoSizeColumnMode.AllCellsExceptHeader & this.Groupe !=null){
				p_Size.Width=Math.Max(p_Size.Width, DataGridViewCell.MeasureTextSize(graphics, Groupe.Libelle, cellStyle.Font, TextFormatFlags.Default).Width);				
				}

			if(this._blnAddButtonVisible || this._blnDrawTextVertical){

					// A group of a single column has no neighbours to share its label, so this
					// column must be wide enough for the label plus 5 pixels.
					if(this.Groupe != null && this.Groupe.ColumnsCount==1){
						p_Size.Width=Math.Max(p_Size.Width, DataGridViewCell.MeasureTextSize(graphics, Groupe.Libelle, cellStyle.Font, TextFormatFlags.Default).Width+5);
						}

					if(this._blnAddButtonVisible){
						p_Size.Width+=16;
					}

					// For vertical text the rotated size becomes the header's size, and the height
					// is set to the text's measured width plus 5.
					if(this._blnDrawTextVertical){
						intHeight= p_Size.Width;
						p_Size.Width= p_Size.Height;
						p_Size.Height= intHeight;
						p_Size.Height = DataGridViewCell.MeasureTextSize(graphics, this.Value.ToString(), cellStyle.Font, TextFormatFlags.Default).Width + 5;
					}
			}
            if (this.VSDataGridView.GroupExiste()){
				p_Size.Height+=30;
			}
			p_Size.Width=Math.Max(p_Size.Width, this.OwningColumn.MinimumWidth);

			return p_Size;
		}

		// Création d'objets particuliers
		public static GraphicsPath RoundRectangle(System.Drawing.Rectangle r, int radius, Corners corners__1)
		{
			// Each corner whose flag is set gets an arc of twice the radius; other corners stay
			// square. For example, radius 3 with North (NorthWest plus NorthEast, 6) rounds only
			// the top two corners with 6-pixel arcs.
			GraphicsPath path = new GraphicsPath();
			int diameter = radius * 2;
			int nw = (corners__1 & Corners.NorthWest) == Corners.NorthWest ? diameter : 0;
			int ne = (corners__1 & Corners.NorthEast) == Corners.NorthEast ? diameter : 0;
			int se = (corners__1 & Corners.SouthEast) == Corners.SouthEast ? diameter : 0;
			int sw = (corners__1 & Corners.SouthWest) == Corners.SouthWest ? diameter : 0;

			// The edges and arcs are added clockwise from the top left so the figure closes into
			// one outline.
			path.AddLine(r.Left + nw, r.Top, r.Right - ne, r.Top);
			if(ne > 0){
					path.AddArc(Rectangle.FromLTRB(r.Right - ne, r.Top, r.Right, r.Top + ne), -90, 90);
				}
			path.AddLine(r.Right, r.Top + ne, r.Right, r.Bottom - se);
			if(se > 0){
					path.AddArc(Rectangle.FromLTRB(r.Right - se, r.Bottom - se, r.Right, r.Bottom), 0, 90);
				}
			path.AddLine(r.Right - se, r.Bottom, r.Left + sw, r.Bottom);
			if(sw > 0){
					path.AddArc(Rectangle.FromLTRB(r.Left, r.Bottom - sw, r.Left + sw, r.Bottom), 90, 90);
				}
			path.AddLine(r.Left, r.Bottom - sw, r.Left, r.Top + nw);
			if (nw > 0) {
					path.AddArc(Rectangle.FromLTRB(r.Left, r.Top, r.Left + nw, r.Top + nw), 180, 90);
				}
			path.CloseFigure();
		    return path;
		}

		/// <summary>Convert Hex string to Color</summary>
		internal static System.Drawing.Color FromHex(string hex)
		{

				// Accepts six hex digits with or without a leading "#" and throws for any other
				// length. Each pair is parsed as red, green and blue, for example "0A" gives 10,
				// and the colour is fully opaque.
				if(hex.StartsWith("#")){
						hex = hex.Substring(1);
					}
				if(hex.Length != 6){
						throw new Exception("Color not valid");
					}
				return System.Drawing.Color.FromArgb(int.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber), int.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber), int.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));

			}


		/// <summary>
		/// Darkens the top 4 pixels of the button with a black gradient that runs from alpha 50 to
		/// transparent, rounding only the top corners, to suggest a pressed-in edge.
		/// </summary>
		public void DrawPressedShadow(Graphics g, System.Drawing.Rectangle r)
		{
			System.Drawing.Rectangle r1 = Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Top + 4);
			using(GraphicsPath path = RoundRectangle(r1, 3, Corners.North)){
				using(LinearGradientBrush brush = new LinearGradientBrush(r1, Color.FromArgb(50, Color.Black), Color.FromArgb(0, Color.Black), 90.0f)){
					brush.WrapMode = WrapMode.TileFlipXY;
					g.FillPath(brush, path);
				}
			}
		}

        #endregion
		}
		}
