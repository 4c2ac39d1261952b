/*
 * Defines a text-box grid cell that adds custom painting and click-to-toggle editing on top of the
 * standard cell, and reads most of its settings from its VSDataGridViewColumn and VSDataGridView.
 * Paint works in stages on a copy of the cell style: selection colors, the grid's getCellFormat
 * hook, an optional back color taken from the bound data, and an optional gradient. It then calls
 * the base paint and draws the copy frame or custom border, drop lines, the frozen-column
 * separator and the bottom-right extra text on top. A click on a selected, editable cell calls
 * Bascule, which steps the value through the column's list or inverts a boolean. GetValue resolves
 * relation columns from the parent data row, and SetValue tells the grid about each change unless
 * a paste is running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace CalreVo.Controls
{
	public class VsDataGridViewCell : DataGridViewTextBoxCell
	{
		/// <summary>
		/// Cached image list; the ImageList getter replaces it with the column's list whenever an
		/// owning column exists, so a value set here only lasts on a cell without a column.
		/// </summary>
		private ImageList _lstImage;
		private bool _blnClicked;
		private bool _blnCopied;
		private eDataGridViewTypeSelection _eTypeCopy;
		private bool _blnCopyReference;
		/// <summary>
		/// Bit flags for the sides of the dashed copy frame drawn in Paint; for example 0x3 draws
		/// the right and top sides, and 0xF draws all four.
		/// </summary>
		private int _intCopyBorderStyle;
		private object _oImageSup;
		private string _oTextSup;
		private bool _blnBascule;
		/// <summary>
		/// Both the gradient mode and the gradient color must be non-null for Paint to draw a
		/// gradient background.
		/// </summary>
		private LinearGradientMode? _eGradiantMode;
		private Color? _eGradiantColor;
		private string _strTexteComplement;
		// formatage des bordures
		private DataGridViewAdvancedCellBorderStyle _eAdvBorderStyle;
		private DataGridViewCellBorderStyle _BorderStyle;
		/// <summary>
		/// Sides drawn in BorderColor; any non-zero value makes Paint drop the base border and draw
		/// these lines instead, unless the cell is marked as copied.
		/// </summary>
		private Border3DSide _eBorderSides;
		private Color _eBorderColor;

		public VsDataGridViewCell()
			: base()
		{
			if (OwningColumn != null)
			{
				_lstImage = OwningColumn.ListeImage;
			}
			_blnClicked = false;
			_blnCopied = false;
			_blnCopyReference = false;
			_oImageSup = null;
			_oTextSup = null;
			_blnBascule = false;
			_eGradiantMode = null;
			_eGradiantColor = null;
			_strTexteComplement = string.Empty;
			_eAdvBorderStyle = DataGridViewAdvancedCellBorderStyle.InsetDouble;
			_BorderStyle = DataGridViewCellBorderStyle.None;
			_eBorderSides = 0;
			_eBorderColor = Color.Black;
		}

		public VSDataGridView VsDataGridView
		{
			get { return (VSDataGridView)DataGridView; }
		}

		public ImageList ImageList
		{
			get
			{
				if (OwningColumn != null)
				{
					_lstImage = OwningColumn.ListeImage;
				}
				return _lstImage;
			}
			set
			{
				_lstImage = value;
			}
		}

		public new VSDataGridViewColumn OwningColumn
		{
			get
			{
				return (VSDataGridViewColumn)base.OwningColumn;
			}
		}


		public bool Clicked
		{
			get
			{
				return _blnClicked;
			}
		}

		public bool Copied
		{
			get
			{
				return _blnCopied;
			}
			set
			{
				// Clearing the copied flag also clears CopyReference; every set invalidates the
				// cell so Paint draws or removes the dashed frame.
				_blnCopied = value;
				if (!value)
				{
					_blnCopyReference = value;
				}
				if (VsDataGridView != null)
				{
					VsDataGridView.InvalidateCell(this);
				}
			}
		}

		public eDataGridViewTypeSelection Type_Copy
		{
			get
			{
				return _eTypeCopy;
			}
			set
			{
				_eTypeCopy = value;
			}
		}

		public bool CopyReference
		{
			get
			{
				return _blnCopyReference;
			}
			set
			{
				_blnCopyReference = value;
			}
		}

		public Image ImageSup
		{
			get
			{
				return (Image)_oImageSup;
			}
			set
			{
				_oImageSup = value;
			}
		}

		public string TextSup
		{
			get
			{
				return _oTextSup;
			}
			set
			{
				_oTextSup = value;
			}
		}

		public new bool Selected
		{
			get
			{
				return base.Selected;
			}
			set
			{
				// On an invisible cell the setter does nothing, and Selected keeps its old value.
				if (this.Visible)
				{
					base.Selected = value;
				}
			}
		}

		public LinearGradientMode? Gradiant
		{
			get
			{
				return _eGradiantMode;
			}
			set
			{
				_eGradiantMode = value;
			}
		}

		public Color? GradiantColor
		{
			get
			{
				return _eGradiantColor;
			}
			set
			{
				_eGradiantColor = value;
			}
		}

		public string TexteComplement
		{
			get
			{
				return _strTexteComplement;
			}
			set
			{
				_strTexteComplement = value;
			}
		}

		public int CopyBorderStyle
		{
			get
			{
				return _intCopyBorderStyle;
			}
			set
			{
				_intCopyBorderStyle = value;
			}
		}

		public DataGridViewAdvancedCellBorderStyle AdvancedBorderStyle
		{
			get
			{
				return _eAdvBorderStyle;
			}
			set
			{
				_eAdvBorderStyle = value;
			}
		}

		public DataGridViewCellBorderStyle BorderStyle
		{
			get
			{
				return _BorderStyle;
			}
			set
			{
				_BorderStyle = value;
			}
		}

		public Border3DSide Border
		{
			get
			{
				return _eBorderSides;
			}
			set
			{
				_eBorderSides = value;
			}
		}

		public Color BorderColor
		{
			get
			{
				return _eBorderColor;
			}
			set
			{
				_eBorderColor = value;
			}
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			// A zero-width cell gets the stock painting with none of the extras below.
			if (cellBounds.Width <= 0)
			{
				base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
				return;
			}

			// Work on a copy so the color changes below apply to this paint only and leave the
			// style passed in untouched.
			DataGridViewCellStyle myCellStyle = new DataGridViewCellStyle(cellStyle);

			if (Selected)
			{
				myCellStyle.BackColor = VsDataGridView.DefaultCellStyle.SelectionBackColor;
				myCellStyle.ForeColor = VsDataGridView.DefaultCellStyle.SelectionForeColor;
			}

			VsDataGridViewCell oCell = this;
			// The grid's getCellFormat hook gets the copied style after the selection colors are
			// set and before the data-driven back color, which can still override it.
			VsDataGridView.getCellFormat(oCell, ColumnIndex, rowIndex, value, myCellStyle, advancedBorderStyle, cellState);

			if (OwningColumn.BackgroundColorType == VSDataGridViewBackGroundColorType.EnFonctionDesValeurs)
			{

				// affecte la couleur de fond de la cellule
				object oCouleur = null;
				Color cBkColor = default(Color);
				// With the Column reference the color is this cell's own value; otherwise it is
				// read from the field BackgroundColorFieldReference of the bound data, located by
				// the grid row index.
				if (OwningColumn.BackgroundColorReference == VSDataGridViewBackGroundColorReference.Column)
				{
					oCouleur = DataGridView.Rows[rowIndex].Cells[ColumnIndex].Value;
				}
				else
				{
					// Only an exact DataView or a class derived directly from it matches; the grid
					// row index is used as the position in the view, and the named relation, if
					// any, leads to the parent row.
					if (VsDataGridView.Datasource.GetType() == typeof(DataView) || VsDataGridView.Datasource.GetType().BaseType == typeof(DataView))
					{
						if (((DataView)VsDataGridView.Datasource).Table.Columns.Contains(OwningColumn.BackgroundColorFieldReference))
						{
							if (OwningColumn.BackGroundColorRelationReference.Trim().Length > 0)
							{
								DataRow oParentRow = ((DataView)VsDataGridView.Datasource)[rowIndex].Row.GetParentRow(OwningColumn.BackGroundColorRelationReference);
								if (oParentRow != null)
								{
									oCouleur = oParentRow[OwningColumn.BackgroundColorFieldReference];
								}
							}
							else
							{
								oCouleur = ((DataView)VsDataGridView.Datasource)[rowIndex][OwningColumn.BackgroundColorFieldReference];
							}
						}
						else
						{
							// A missing field yields a Color object, which matches neither
							// conversion below, so the style's back color stays as it is.
							oCouleur = Color.White;
						}
					}
					else
					{
						if (VsDataGridView.Datasource.GetType() == typeof(DataTable) || VsDataGridView.Datasource.GetType().BaseType == typeof(DataTable))
						{
							if (((DataTable)VsDataGridView.Datasource).Columns.Contains(OwningColumn.BackgroundColorFieldReference))
							{
								oCouleur = ((DataTable)VsDataGridView.Datasource).Rows[rowIndex][OwningColumn.BackgroundColorFieldReference];
							}
							else
							{
								oCouleur = Color.White;
							}
						}
						else
						{
							if (VsDataGridView.Datasource.GetType() == typeof(DataSet) || VsDataGridView.Datasource.GetType().BaseType == typeof(DataSet))
							{
								// For a DataSet the table is picked by the grid's DataMember, and
								// the relation is followed only if that table has a parent
								// relation with that name.
								if (((DataSet)VsDataGridView.Datasource).Tables[VsDataGridView.DataMember].Columns.Contains(OwningColumn.BackgroundColorFieldReference))
								{
									if (OwningColumn.BackGroundColorRelationReference.Trim().Length > 0)
									{
										if (((DataSet)VsDataGridView.Datasource).Tables[VsDataGridView.DataMember].ParentRelations[OwningColumn.BackGroundColorRelationReference] != null)
										{
											DataRow oParentRow = ((DataSet)VsDataGridView.Datasource).Tables[VsDataGridView.DataMember].Rows[rowIndex].GetParentRow(OwningColumn.BackGroundColorRelationReference);
											if (oParentRow != null)
											{
												oCouleur = oParentRow[OwningColumn.BackgroundColorFieldReference];
											}
										}
									}
									else
									{
										oCouleur = ((DataSet)this.DataGridView.DataSource).Tables[this.DataGridView.DataMember].Rows[rowIndex][OwningColumn.BackgroundColorFieldReference];
									}
								}
								else
								{
									oCouleur = Color.White;
								}
							}
						}
					}
				}

				// Integer-like values are read as a packed ARGB number and strings as color names;
				// DBNull or any other type leaves cBkColor empty and the back color unchanged.
				if (oCouleur != null)
				{
					Type t = oCouleur.GetType();
					if (t == typeof(int) || t == typeof(decimal) || t == typeof(int) || t == typeof(long))
					{
						// Converting to long and then taking the low 32 bits unchecked lets values
						// above int.MaxValue wrap instead of overflowing; a decimal outside the
						// long range still throws.
						cBkColor = Color.FromArgb(unchecked((int)Convert.ToInt64(oCouleur)));
					}
					else
					{
						if (t == typeof(string))
						{
							cBkColor = Color.FromName(oCouleur.ToString());
						}
					}
					if (cBkColor != Color.Empty)
					{
						// An alpha of zero is taken as opaque: 16711680 (0x00FF0000) has A = 0 and
						// becomes opaque red (255, 255, 0, 0).
						if (cBkColor.A == 0)
						{
							cBkColor = Color.FromArgb(255, cBkColor);
						}
						myCellStyle.BackColor = cBkColor;
					}
				}
				oCouleur = null; // RAZ
			}

			// gradient ?
			if (!Selected)
			{
				// Selected cells skip the gradient so the selection color stays visible; once the
				// gradient is drawn, Background is removed from paintParts so base.Paint does not
				// paint over it.
				if (Gradiant != null)
				{
					if (GradiantColor != null)
					{
						LinearGradientBrush oBrush = new LinearGradientBrush(cellBounds, myCellStyle.BackColor, (Color)GradiantColor, (LinearGradientMode)Gradiant);
						graphics.FillRectangle(oBrush, cellBounds);
						paintParts -= DataGridViewPaintParts.Background;
						oBrush.Dispose();
					}
				}
			}

			// A custom border replaces the base one, so base.Paint must not draw it.
			if (Border != 0)
			{
				paintParts -= DataGridViewPaintParts.Border;
			}


			// Runs after the gradient and before the overlays, so the gradient lies under the text
			// and the frame, lines and extra text are drawn on top.
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, myCellStyle, advancedBorderStyle, paintParts);

			// pour le copier/coller
			if (_blnCopied)
			{
				Pen oPen = new Pen(Brushes.Blue);
				oPen.DashStyle = DashStyle.Dash;

				// Shrinking by one pixel on every side draws the dashed frame just inside the cell
				// bounds.
				cellBounds.Inflate(-1, -1);

				if ((_intCopyBorderStyle & 0x1) > 0)
				{ // droite
					graphics.DrawLine(oPen, new Point(cellBounds.Right, cellBounds.Top), new Point(cellBounds.Right, cellBounds.Bottom));
				}
				if ((_intCopyBorderStyle & 0x2) > 0)
				{ // haut
					graphics.DrawLine(oPen, new Point(cellBounds.Right, cellBounds.Top), new Point(cellBounds.Left, cellBounds.Top));
				}
				if ((_intCopyBorderStyle & 0x4) > 0)
				{ // gauche
					graphics.DrawLine(oPen, new Point(cellBounds.Left, cellBounds.Top), new Point(cellBounds.Left, cellBounds.Bottom));
				}
				if ((_intCopyBorderStyle & 0x8) > 0)
				{ // bas
					graphics.DrawLine(oPen, new Point(cellBounds.Right, cellBounds.Bottom), new Point(cellBounds.Left, cellBounds.Bottom));
				}

				// A small green triangle, five pixels on each side in the top-right corner, marks
				// the reference cell of the copy.
				if (_blnCopyReference)
				{
					using (GraphicsPath p = new GraphicsPath())
					{
						p.AddPolygon(new Point[] { new Point(cellBounds.Right - 5, cellBounds.Top), new Point(cellBounds.Right, cellBounds.Top), new Point(cellBounds.Right, cellBounds.Top + 5), new Point(cellBounds.Right - 5, cellBounds.Top) });
						graphics.FillPath(Brushes.Green, p);
					}
				}

				oPen.Dispose();
				oPen = null;
			}
			else
			{
				// border
				if (Border != 0)
				{
					// The custom border is drawn only when the cell is not marked as copied; its
					// right side sits on Right - 1 so it stays inside the cell.
					SolidBrush oBrush = new SolidBrush(_eBorderColor);
					Pen oPen = new Pen(oBrush);
					oPen.DashStyle = DashStyle.Solid;
					if (_eAdvBorderStyle != DataGridViewAdvancedCellBorderStyle.None)
					{
						switch (_eAdvBorderStyle)
						{
							case DataGridViewAdvancedCellBorderStyle.None:
								break;
							case DataGridViewAdvancedCellBorderStyle.Single:
								break;
							case DataGridViewAdvancedCellBorderStyle.Inset:
								break;
							case DataGridViewAdvancedCellBorderStyle.InsetDouble:
								break;
							case DataGridViewAdvancedCellBorderStyle.Outset:
								break;
						}
					}
					else
					{
						if (_BorderStyle != DataGridViewCellBorderStyle.None)
						{
							switch (_BorderStyle)
							{
								case DataGridViewCellBorderStyle.Single:

									break;
								case DataGridViewCellBorderStyle.Raised:
									break;
								case DataGridViewCellBorderStyle.Sunken:
									break;
							}
						}
					}

					// Each side is drawn when its flag is set or when Border equals
					// Border3DSide.All; for example Left | Bottom draws two lines.
					if ((int)(_eBorderSides & Border3DSide.Right) > 0 || _eBorderSides == Border3DSide.All) // droite
					{
						graphics.DrawLine(oPen, new Point(cellBounds.Right - 1, cellBounds.Top), new Point(cellBounds.Right - 1, cellBounds.Bottom));
					}
					if ((int)(_eBorderSides & Border3DSide.Top) > 0 || _eBorderSides == Border3DSide.All) // haut
					{
						graphics.DrawLine(oPen, new Point(cellBounds.Right - 1, cellBounds.Top), new Point(cellBounds.Left, cellBounds.Top));
					}
					if ((int)(_eBorderSides & Border3DSide.Left) > 0 || _eBorderSides == Border3DSide.All) // Gauche
					{
						graphics.DrawLine(oPen, new Point(cellBounds.Left, cellBounds.Top), new Point(cellBounds.Left, cellBounds.Bottom));
					}
					if ((int)(_eBorderSides & Border3DSide.Bottom) > 0 || _eBorderSides == Border3DSide.All) // Bas
					{
						graphics.DrawLine(oPen, new Point(cellBounds.Right - 1, cellBounds.Bottom), new Point(cellBounds.Left, cellBounds.Bottom));
					}
					oPen.Dispose();
					oBrush.Dispose();
					oPen = null;
					oBrush = null;
				}
			} // copied

			// le drop
			if (rowIndex == VsDataGridView.DropRowIndex)
			{

				// On the drop row a 2-pixel line goes on the top edge for a drop before the row
				// and on the bottom edge for a drop after it, each in its own grid color.
				if (VsDataGridView.DropBefore)
				{
					using (Pen oPen = new Pen(VsDataGridView.DropBeforeLineColor, 2))
					{
						graphics.DrawLine(oPen, cellBounds.Left, cellBounds.Top - 1, cellBounds.Right, cellBounds.Top - 1);
					}
				}
				else
				{
					using (Pen oPen = new Pen(VsDataGridView.DropAfterLineColor, 2))
					{
						graphics.DrawLine(oPen, cellBounds.Left, cellBounds.Bottom - 1, cellBounds.Right, cellBounds.Bottom - 1);
					}
				}

			}
			else if (rowIndex == this.DataGridView.RowCount - 1 && VsDataGridView.DropRowIndex == (rowIndex + 1))
			{

				// A DropRowIndex one past the last row marks a drop at the end, shown on the last
				// row's bottom edge; here DropBefore only picks the color.
				if (VsDataGridView.DropBefore)
				{
					using (Pen oPen = new Pen(VsDataGridView.DropBeforeLineColor, 2))
					{
						graphics.DrawLine(oPen, cellBounds.Left, cellBounds.Bottom - 1, cellBounds.Right, cellBounds.Bottom - 1);
					}
				}
				else
				{
					using (Pen oPen = new Pen(VsDataGridView.DropAfterLineColor, 2))
					{
						graphics.DrawLine(oPen, cellBounds.Left, cellBounds.Bottom - 1, cellBounds.Right, cellBounds.Bottom - 1);
					}
				}
			}

			// Gestion des colonnes figés
			if (VsDataGridView.ShowFrozenSeparationLine && VsDataGridView.get_Columns(ColumnIndex).Frozen)
			{
				// The separator goes on a frozen column's right edge only when the next visible
				// column is not frozen, so it appears once between the frozen block and the
				// scrolling columns.
				VSDataGridViewColumn oNextVisibleColumn = VsDataGridView.Columns.GetNextVisibleColumn(ColumnIndex);
				if (oNextVisibleColumn != null && !oNextVisibleColumn.Frozen)
				{ // la prochaine cellule visible n'est pas figée
					using (Pen oPen = new Pen(VsDataGridView.FrozenSeparationLineColor, VsDataGridView.FrozenSeparationLineWidth))
					{
						graphics.DrawLine(oPen, cellBounds.Right - 1, cellBounds.Top, cellBounds.Right - 1, cellBounds.Bottom);
					}
				}
			}

			// texte complémentaire
			if (!string.IsNullOrWhiteSpace(_strTexteComplement))
			{
				// The extra text is measured so that it ends at the cell's bottom-right corner,
				// drawn in the cell's font and fore color.
				SizeF szText = graphics.MeasureString(_strTexteComplement, myCellStyle.Font);
				StringFormat oFormat = new StringFormat();
				oFormat.Alignment = StringAlignment.Near;
				using (SolidBrush oBrush = new SolidBrush(myCellStyle.ForeColor))
				{
					graphics.DrawString(_strTexteComplement, myCellStyle.Font, oBrush, cellBounds.Right - szText.Width, cellBounds.Bottom - szText.Height, oFormat);
				}
			}

			if (myCellStyle != null)
			{
				myCellStyle = null;
			}
		}


		#region Fonctions internes

		/// <summary>
		/// Toggles only an editable cell that is selected and not editing, or, in full-row
		/// selection, when the current row is selected and its cell in this column is not editing,
		/// and only if the column has Bascule set.
		/// </summary>
		public void Bascule()
		{
			if (!ReadOnly)
			{
				if ((Selected && !this.IsInEditMode) || (VsDataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect && VsDataGridView.CurrentRow != null && VsDataGridView.CurrentRow.Selected && !VsDataGridView.CurrentRow.Cells[OwningColumn.Index].IsInEditMode))
				{
					if (OwningColumn.Bascule)
					{
						// With a non-empty column list the value moves to the entry
						// GetNextIndexList returns after the one FindIndexList matches, and that
						// entry's Code is converted to the cell's ValueType.
						if (OwningColumn.List != null && OwningColumn.List.Count > 0)
						{
							int iIndexList = 0;
							// RowIndex -1 means a shared cell, so the value is read and written
							// through the current row's cell in this column.
							if (RowIndex == -1)
							{
								iIndexList = OwningColumn.FindIndexList(VsDataGridView.CurrentRow.Cells[OwningColumn.Index].Value);
								iIndexList = OwningColumn.GetNextIndexList(iIndexList);
								VsDataGridView.CurrentRow.Cells[OwningColumn.Index].Value = Convert.ChangeType(OwningColumn.List[iIndexList].Code, ValueType);
							}
							else
							{
								iIndexList = OwningColumn.FindIndexList(Value);
								iIndexList = OwningColumn.GetNextIndexList(iIndexList);
								Value = Convert.ChangeType(OwningColumn.List[iIndexList].Code, ValueType);
							}
						}
						else
						{
							// Boolean columns without a list invert the value and store it in the
							// current row's cell in this column; a null or DBNull value makes the
							// bool cast throw.
							if (OwningColumn.ColumnType == eTextBoxColumnType.Boolean)
							{
								if (RowIndex == -1)
								{
									VsDataGridView.CurrentRow.Cells[OwningColumn.Index].Value = !(bool)VsDataGridView.CurrentRow.Cells[OwningColumn.Index].Value;
								}
								else
								{
									VsDataGridView.CurrentRow.Cells[OwningColumn.Index].Value = !(bool)Value;
								}
							}
						}
					} // Bascule
				} // Selected
			} // ReadOnly
		}

		protected override void OnClick(DataGridViewCellEventArgs e)
		{
			// While the grid is suspended a click neither toggles nor reaches base.OnClick.
			if (VsDataGridView.Suspended)
			{
				return;
			}
			Bascule();
			// Clicked stays true until the cell is entered or left again.
			if (!_blnClicked)
			{
				_blnClicked = true;
			}
			base.OnClick(e);
		}

		#endregion 

		#region Fonctions héritées

		/// <summary>
		/// Les cellules éditent dans le contrôle de leur EditType. DataGridViewTextBoxCell de .NET ne prépare le
		/// contrôle d'édition de la grille que si c'est une TextBox ; celle de Mono met sa propre TextBox à sa place,
		/// que les cellules dérivées ne peuvent plus lire comme leur contrôle : elle n'y est appelée que pour une TextBox.
		/// </summary>
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			if (DataGridView.EditingControl is TextBox)
				base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter,
			TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			// Formatting goes through the virtual VSGetFormattedValue so subclasses can change it;
			// the version here returns the raw value unformatted.
			return VSGetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
		}


		protected virtual object VSGetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			return value;
		}

		protected override object GetValue(int rowIndex)
		{
			// Row index -1 has no value of its own and yields null; relation columns read their
			// value from the parent data row.
			if (rowIndex == -1)
				return null;

			if (OwningColumn.RelationActive)
				return f_GetValueRelation(rowIndex);
			else
				return base.GetValue(rowIndex);
		}

		protected override void OnLeave(int rowIndex, bool throughMouseClick)
		{
			_blnClicked = false;
			_blnBascule = false;
			base.OnLeave(rowIndex, throughMouseClick);
		}

		protected override void OnEnter(int rowIndex, bool throughMouseClick)
		{
			_blnClicked = false;
			base.OnEnter(rowIndex, throughMouseClick);
		}

		protected override bool SetValue(int rowIndex, object value)
		{
			// Outside a paste the grid is called before base.SetValue and again after it, in that
			// order; during a paste neither call is made.
			if (VsDataGridView != null && !VsDataGridView.PasteInProgress)
			{
				VsDataGridView.Modification_Cellule(this);
			}

			bool blnValue = base.SetValue(rowIndex, value);

			if (VsDataGridView != null && !VsDataGridView.PasteInProgress)
			{
				VsDataGridView.Valide_Modification();
			}
			return blnValue;
		}

		public override bool ReadOnly
		{
			get
			{
				// If reading the owning row's ReadOnly throws, the exception is ignored and the
				// cell's own flag decides.
				try
				{
					if (OwningRow.ReadOnly)
					{
						return true;
					}
				}
				catch (Exception)
				{
				}
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
			}
		}

		private object f_GetValueRelation(int rowIndex)
		{
			object retValue = null;
			try
			{
				DataGridViewRow oRow = VsDataGridView.get_Rows(rowIndex);
				// The bound item is used dynamically as an object with a Row property; the parent
				// row found through RelationName supplies the ColumnRelationName field, and no
				// bound item gives null.
				if (oRow.DataBoundItem != null)
				{
					VSDataGridViewColumn oColumn = OwningColumn;
					string sRelationName = oColumn.RelationName;
					string sColumnRelationName = oColumn.ColumnRelationName;
					retValue = ((dynamic)oRow.DataBoundItem).Row.GetParentRow(sRelationName)[sColumnRelationName];
				}
			}
			catch
			{
				// Any failure, such as an unknown relation, no parent row or a bound item without
				// Row, shows this text instead of a value.
				retValue = "Unknow relation";
			}
			return retValue;
		}

		#endregion
	}
}
