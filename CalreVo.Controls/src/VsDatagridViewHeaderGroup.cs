/*
 * Draws a header band that spans a group of column header cells above a DataGridView's columns.
 * Member header cells are kept in a dictionary keyed by the order in which they were added. The
 * group reaches its neighbours through the VSDatagridViewHeaderGroupCollection that sets its
 * back-reference on Add. Paint finds the leftmost and rightmost displayed member columns and fills
 * a 30-pixel-high gradient band between them, starting no further left than the previous displayed
 * group's right edge. It then writes the label and records the band in CurrentBounds for the next
 * group's Paint. The group must be in a collection before Paint runs or HighLight is set to true.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalreVo.Controls
{
	public class VSDatagridViewHeaderGroup : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Member header cells keyed 0, 1, 2 and so on, in the order AddColumn received them;
        /// ChangeIndex may swap two entries.
        /// </summary>
        Dictionary<int, VsDataGridViewColumnHeaderCell>        _tabColonneHeader;
        VsDataGridViewColumnHeaderCell _FirstColumn;
        VsDataGridViewColumnHeaderCell _LastColumn;
        Rectangle _sSize;
        string _strNom;
        string _strLibelle;
        bool _blnHighLight;
        VSDatagridViewHeaderGroupCollection _oVsCollection;
        /// <summary>
        /// The band drawn by the last Paint that got a positive width, and Empty before that. The
        /// next group reads it through getPrevious to avoid overlapping this band.
        /// </summary>
        Rectangle _CurrentBounds;
        /// <summary>
        /// The key under which Dispose looks for this group in its collection.
        /// </summary>
        short _shtnumGroup;
        public VSDatagridViewHeaderGroup(string p_strNom, string p_strLibelle)
        {
            _tabColonneHeader = new Dictionary<int, VsDataGridViewColumnHeaderCell>();
            _sSize = System.Drawing.Rectangle.Empty;
            _strNom = p_strNom;
            _strLibelle = p_strLibelle;
            _CurrentBounds = Rectangle.Empty;
            // A null back colour means "use the default grey". The BackColor getter returns that
            // grey until a colour has been set.
            _backColor = null;
        }
        public void Dispose()
        {
            // With the members cleared, ColumnsCount becomes 0 and GetPreferredSize returns
            // Size.Empty.
            _tabColonneHeader.Clear();
            // Only this group leaves its owning collection (keyed by its number, as AddGroup adds
            // it); a group never added to a collection has none to leave.
            VSDatagridViewHeaderGroup g;
            if (_oVsCollection != null && _oVsCollection.TryGetValue(_shtnumGroup, out g) && g == this)
                _oVsCollection.Remove(_shtnumGroup);
            _FirstColumn = null;
            _LastColumn = null;
        }
        object _backColor;
        public Color BackColor
        {
            get
            {
                return _backColor == null ? Color.FromArgb(255, 240, 240, 240) : (Color)_backColor;
            }
            set
            {
                _backColor = value;
            }
        }
        /// <summary>
        /// Setting true clears HighLight on every other group of the collection, so only this one
        /// stays highlighted; the collection must already be set. Nothing is repainted here.
        /// </summary>
        public bool HighLight
        {
            get
            {
                return _blnHighLight;
            }
            set
            {
                if (_blnHighLight != value)
                {
                    _blnHighLight = value;
                    if(value)
                        _oVsCollection.ChangeHighLightGroup(this);
                }
            }
        }
        public VSDatagridViewHeaderGroupCollection VsGroupeCollection
        {
            get { return _oVsCollection; }
            set { _oVsCollection = value; }
        }
        public Rectangle CurrentBounds
        {
            get { return _CurrentBounds; }
        }
        public string Libelle
        {
            get { return _strLibelle; }
            // Repaints the member headers so the new label shows.
            set { _strLibelle = value; Invalidate(); }
        }
        public string Nom
        {
            get { return _strNom; }
        }
        public short NumGroup
        {
            get { return _shtnumGroup; }
            set { _shtnumGroup = value; }
        }
        public int ColumnsCount
        {
            get { return _tabColonneHeader.Count; }
        }
        public void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle)
        {
            VSDatagridViewHeaderGroup prev;
            int PrevRight=0;

            // getPrevious returns this group when no group sits at the key before it, which leaves
            // PrevRight at 0.
            prev= _oVsCollection.getPrevious(this);
            if (prev !=this && prev.Displayed)
            {
                PrevRight = prev.CurrentBounds.Right;
            }

            _FirstColumn = getFirstColumn();
            VsDataGridViewColumnHeaderCell _FirstColumnText = getFirstColumnText();            
            _LastColumn = getLastColumn();

            if (_FirstColumn != null)
            {
                // Clamping to the previous group's right edge keeps the bands from overlapping.
                // For example, a first column at X 120 after a group ending at 150 starts the band
                // at 150. With no displayed member column, cellBounds keeps the caller's values.
                cellBounds.X = Math.Max(_FirstColumn.CurrentBounds.Left, PrevRight);
                cellBounds.Y = 1;
                cellBounds.Height = 30;
            }
            if (_LastColumn != null && _FirstColumn != null)
            {
                // The width runs from the first displayed column's left edge to the last one's
                // right edge; for example, 100 to 350 gives 250.
                cellBounds.Width = _LastColumn.CurrentBounds.Right - _FirstColumn.CurrentBounds.X;
            }

			// Nothing is drawn, and CurrentBounds keeps its previous value.
			if (cellBounds.Width <= 0)
            {
                return;
            }
            _CurrentBounds = cellBounds;

            System.Drawing.Drawing2D.LinearGradientBrush interiorLinearGradientBrush;
            // A highlighted group uses a light blue gradient; other groups use the set back colour
            // or the default grey. Each gradient fades to white from top to bottom.
            if (_blnHighLight)
            {
                interiorLinearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(cellBounds, Color.FromArgb(189, 237, 255), Color.White, 90.0F, false);
            }
            else
            {
                if (_backColor != null)
                {
                    interiorLinearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(cellBounds, (Color)_backColor, Color.White, 90.0F, false);
                }
                else
                {
                    interiorLinearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(cellBounds, Color.FromArgb(255, 240, 240, 240), Color.White, 90.0F, false);
                }
            }
            graphics.FillRectangle(interiorLinearGradientBrush, cellBounds);
            graphics.DrawRectangle(Pens.Gray, cellBounds);
            // The label starts at the first member whose column is not partly scrolled off, so it
            // stays readable while the band itself may begin further left.
            if (_FirstColumnText != null && _FirstColumnText != _FirstColumn)
            {
                cellBounds.X = _FirstColumnText.CurrentBounds.X;
            }
            SolidBrush cellForeColorBrush = new SolidBrush(cellStyle.ForeColor);
            graphics.DrawString(_strLibelle, cellStyle.Font, cellForeColorBrush,
                new Point(cellBounds.Left + 3, (int)Math.Round((double)cellBounds.Height / 3)));
            cellForeColorBrush.Dispose();
            interiorLinearGradientBrush.Dispose();
        }
        /// <summary>
        /// Fills a 30-pixel band for a header cell outside any group, shifted one pixel right. It
        /// uses a gradient from the style's back colour to white and draws no border or text.
        /// </summary>
        public static void Paint_Blank_Header(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle)
        {
            cellBounds.X = cellBounds.Left + 1;
            cellBounds.Y = 1;
            cellBounds.Height = 30;
            cellBounds.Width = cellBounds.Width;
            System.Drawing.Drawing2D.LinearGradientBrush interiorLinearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(cellBounds, cellStyle.BackColor, Color.White, 90.0F, false);
            graphics.FillRectangle(interiorLinearGradientBrush, cellBounds);
            interiorLinearGradientBrush.Dispose();
		}
		/// <summary>
		/// The height is fixed at 30. The width is the larger of the label's measured width and the
		/// summed widths of the visible member cells; for example, an 80-pixel label over columns
		/// of 60 and 50 gives 110. A group with no members returns Size.Empty.
		/// </summary>
		public Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
		{
			Size s;
			s = new Size();
			s.Height = 30;
			if (_tabColonneHeader.Count == 0)
			{
				return Size.Empty;
			}
			int _GroupnWidth = System.Windows.Forms.DataGridViewCell.MeasureTextWidth(graphics, _strLibelle, cellStyle.Font, 30, TextFormatFlags.Default);
			foreach (VsDataGridViewColumnHeaderCell c in _tabColonneHeader.Values)
			{
				if (c.Visible)
				{
					s.Width += c.OwningColumn.Width;
				}
			}
			s.Width = Math.Max(_GroupnWidth, s.Width);
			return s;
		}
		/// <summary>
		/// Keeps the base content rectangle but forces the group's 30-pixel height.
		/// </summary>
		protected override Rectangle GetContentBounds(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex)
		{
			Rectangle r = base.GetContentBounds(graphics, cellStyle, rowIndex);
			r.Height = 30;
			return r;
		}
		/// <summary>
		/// Asks each member's grid to repaint that column's header cell; members not attached to a
		/// VSDataGridView are skipped.
		/// </summary>
		public void Invalidate()
		{
			foreach (VsDataGridViewColumnHeaderCell Col in _tabColonneHeader.Values)
			{
				if (Col.VSDataGridView != null)
				{
					Col.VSDataGridView.InvalidateCell(Col.OwningColumn.HeaderCell);
				}
			}
		}

		#region COLUMNS MANAGMENT
		/// <summary>
		/// The key is the current count, so keys stay consecutive, and the same cell added twice
		/// gets two keys. Returns the new member count.
		/// </summary>
		public int AddColumn(VsDataGridViewColumnHeaderCell p_Column)
		{
			_tabColonneHeader.Add(_tabColonneHeader.Count, p_Column);
			_sSize.Width = p_Column.Size.Width;
			_FirstColumn = getFirstColumn();
			_LastColumn = getLastColumn();
			return _tabColonneHeader.Count;
		}
		/// <summary>
		/// Looks up by key, not by display position; a missing key throws KeyNotFoundException.
		/// </summary>
		public VsDataGridViewColumnHeaderCell getColumn(short p_shtNum)
		{
			return _tabColonneHeader[p_shtNum];
		}
		/// <summary>
		/// Returns the member with the lowest DisplayIndex among columns that are visible,
		/// displayed and in a grid, or null if there is none. On a tie, the first one enumerated
		/// wins.
		/// </summary>
		public VsDataGridViewColumnHeaderCell getFirstColumn()
		{
			int intClosestIndex = int.MaxValue;
			VsDataGridViewColumnHeaderCell col = null;
			foreach (VsDataGridViewColumnHeaderCell c in _tabColonneHeader.Values)
			{
				if (c.OwningColumn != null && c.OwningColumn.Visible && c.OwningColumn.Displayed && c.OwningColumn.DisplayIndex < intClosestIndex && c.OwningColumn.DataGridView != null)
				{
					intClosestIndex = c.OwningColumn.DisplayIndex;
					col = c;
				}
			}
			return col;
		}
		/// <summary>
		/// Same search as getFirstColumn, except that a group with several members skips the grid's
		/// first scrolling column while part of it is hidden. Example: with members at display
		/// indexes 3 and 4, where column 3 is the first scrolling column and 20 pixels of it are
		/// hidden, the result is column 4.
		/// </summary>
		public VsDataGridViewColumnHeaderCell getFirstColumnText()
		{
			int intClosestIndex = int.MaxValue;
			VsDataGridViewColumnHeaderCell col = null;
			foreach (VsDataGridViewColumnHeaderCell c in _tabColonneHeader.Values)
			{
				if (c.OwningColumn != null && c.OwningColumn.Visible && c.OwningColumn.Displayed && c.OwningColumn.DisplayIndex < intClosestIndex && c.OwningColumn.DataGridView != null)
				{
					if(c.OwningColumn.DataGridView.FirstDisplayedScrollingColumnIndex == c.ColumnIndex 
						&& c.OwningColumn.DataGridView.FirstDisplayedScrollingColumnHiddenWidth > 0 && _tabColonneHeader.Count >1)
						{
					}
					else
					{
						intClosestIndex = c.OwningColumn.DisplayIndex;
						col = c;
					}
				}
			}
			return col;
		}
		/// <summary>
		/// Returns the member with the highest DisplayIndex among visible, displayed columns, or
		/// null if there is none. Unlike getFirstColumn, it does not require the column to be in a
		/// grid.
		/// </summary>
		public VsDataGridViewColumnHeaderCell getLastColumn()
		{
			int intClosestIndex = int.MinValue;
			VsDataGridViewColumnHeaderCell col = null;
			foreach (VsDataGridViewColumnHeaderCell c in _tabColonneHeader.Values)
			{
				if (c.OwningColumn != null && c.OwningColumn.Visible && c.OwningColumn.Displayed && c.OwningColumn.DisplayIndex > intClosestIndex)
				{
					intClosestIndex = c.OwningColumn.DisplayIndex;
					col = c;
				}
			}
			return col;
		}
		/// <summary>
		/// Adopts p_head when it has no group. If p_head is a member, its entry is swapped with
		/// that of the last member enumerated whose column has the same DisplayIndex as p_head's.
		/// When that member is p_head itself, the dictionary is unchanged. A header that is not a
		/// member changes nothing beyond its Groupe.
		/// </summary>
		public void ChangeIndex(VsDataGridViewColumnHeaderCell p_head)
		{

			VsDataGridViewColumnHeaderCell head = null;

			int TestIdx = -1;
			int TestIdxHead = -1;

			if (p_head.Groupe == null)
				p_head.Groupe = this;

			foreach (int idx in _tabColonneHeader.Keys)
			{
				if (_tabColonneHeader[idx] == p_head)
				{
					TestIdx = idx;
					foreach (int idx2 in _tabColonneHeader.Keys)
					{
						if (_tabColonneHeader[idx2].OwningColumn.DisplayIndex == p_head.OwningColumn.DisplayIndex)
						{
							TestIdxHead = idx2;
						}
					}
					if (TestIdxHead != -1)
						head = _tabColonneHeader[TestIdxHead];
				}
			}
			if (TestIdx != -1 && head != null)
			{
				_tabColonneHeader[TestIdxHead] = p_head;
				_tabColonneHeader[TestIdx] = head;
			}
		}
		#endregion
	}

}
