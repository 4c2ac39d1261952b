/*
 * Shows a strip of read-only total boxes under a VSDataGridView, with one VSTextBox per grid
 * column lined up beneath it. Assigning DataGridView hooks the grid's events and builds the boxes
 * through f_Init_Boxes and f_Add_Box. f_Positionne_TextBox then aligns the boxes with the grid's
 * display order, frozen columns and horizontal scroll. Calculate reads the grid's data source and
 * fills each box with a sum or a count under the combined row filter. It flags a total above the
 * column's MaxValue with the error colour, and it runs again on grid data changes, column moves
 * and Calculate requests.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace CalreVo.Controls
{
	public class VSDataGridViewSumBar : UserControl
	{
		private IContainer components;

		private VSDataGridView _DataGridView;

		/// <summary>
		/// Holds one box per grid column, indexed by the column's Index and not its display
		/// position. It is an empty array when no grid or no columns are set, so every index check
		/// against it then fails.
		/// </summary>
		private VSTextBox[] _TextBox;

		private bool _SyntaxError;

		private bool _SuspendUpdate;

		private Color _SumBackColor;

		private Color _SumForeColor;

		private Color _SumErrorColor;

		private const string _ct_Indicateur_erreur = " (?)";

		public VSDataGridViewSumBar()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent, so the height of 23 set here replaces the designer
			// height of 32.
			this.InitializeProperties();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.Name = "VSDataGridSumBar";
			this.Size = new Size(312, 32);
		}

		private void InitializeProperties()
		{
			// Owner-drawn, double-buffered painting keeps the repositioning done on scroll and
			// resize from flickering.
			base.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			this.Height = 23;
			this._TextBox = new VSTextBox[0];
			this._SyntaxError = false;
			this._SumBackColor = Color.LemonChiffon;
			this._SumForeColor = Color.Black;
			this._SumErrorColor = Color.LightSalmon;
		}

		/// <summary>
		/// Detaches the Calculate and Reseted handlers that the DataGridView setter attached.
		/// </summary>
		~VSDataGridViewSumBar()
		{
			if (this._DataGridView != null)
			{
				this._DataGridView.Calculate -= new VSDataGridView.CalculateEventHandler(this.f_Calculate);
				this._DataGridView.Reseted -= new VSDataGridView.ResetedEventHandler(this.f_DatagridReset);
			}
		}

		[DefaultValue("")]
		public string Filter { get; set; }

		/// <summary>
		/// The old grid's Calculate and Reseted handlers are removed before the new grid is hooked.
		/// The grid also gets a back-reference to this bar. Null empties the bar, and a grid
		/// rebuilds the boxes.
		/// </summary>
		[DefaultValue(null)]
		public VSDataGridView DataGridView
		{
			get
			{
				return this._DataGridView;
			}
			set
			{
				if (this._DataGridView != null)
				{
					this._DataGridView.Calculate -= new VSDataGridView.CalculateEventHandler(this.f_Calculate);
					this._DataGridView.Reseted -= new VSDataGridView.ResetedEventHandler(this.f_DatagridReset);
				}

				this._DataGridView = value;
				if (this._DataGridView != null)
				{
					this._DataGridView.Calculate += new VSDataGridView.CalculateEventHandler(this.f_Calculate);
					this._DataGridView.Reseted += new VSDataGridView.ResetedEventHandler(this.f_DatagridReset);
					this._DataGridView.DataGridViewSumBar = this;
				}

				if (value == null)
				{
					this.f_Clear();
				}
				else
				{
					this.f_Init_Datagrid();
				}
			}
		}

		/// <summary>
		/// GetUpperBound(0) is Length - 1, so with no boxes the bound is -1 and this returns "".
		/// </summary>
		public string get_SumText(int Index)
		{
			if (Index >= 0 & Index <= this._TextBox.GetUpperBound(0))
			{
				return this._TextBox[Index].BoxText;
			}
			return "";
		}

		/// <summary>
		/// An out-of-range index or a missing box is ignored silently. _SuspendUpdate is true only
		/// while the box text is written.
		/// </summary>
		public void SetSumText(int index, string Text)
		{
			if (index >= 0 & index <= this._TextBox.GetUpperBound(0))
			{
				if (this._TextBox[index] != null)
				{
					this._SuspendUpdate = true;
					this._TextBox[index].BoxText = Text;
					this._SuspendUpdate = false;
				}
			}
		}

		/// <summary>
		/// This colour is copied into each box when the box is created and again on every
		/// Calculate. Changing it does not repaint the current boxes before then.
		/// </summary>
		[DefaultValue(typeof(Color), "LemonChiffon")]
		public Color SumBackColor
		{
			get
			{
				return this._SumBackColor;
			}
			set
			{
				this._SumBackColor = value;
			}
		}

		/// <summary>
		/// This colour is only applied when boxes are created in f_Add_Box.
		/// </summary>
		[DefaultValue(typeof(Color), "Black")]
		public Color SumForeColor
		{
			get
			{
				return this._SumForeColor;
			}
			set
			{
				this._SumForeColor = value;
			}
		}

		[DefaultValue(typeof(Color), "LightSalmon")]
		public Color SumErrorBackColor
		{
			get
			{
				return this._SumErrorColor;
			}
			set
			{
				this._SumErrorColor = value;
			}
		}




		/// <summary>
		/// Each box is taken out of Controls before it is disposed. The array is then replaced by
		/// an empty one, so later index checks find no boxes.
		/// </summary>
		private void f_Clear()
		{
			int num = this._TextBox.GetUpperBound(0);
			int i;

			for (i = 0; i <= num; i++)
			{
				if (this._TextBox[i] != null)
				{
					this.Controls.Remove(this._TextBox[i]);
					this._TextBox[i].Dispose();
					this._TextBox[i] = null;
				}
			}
			this._TextBox = new VSTextBox[0];
		}

		/// <summary>
		/// Returns true only when a grid is assigned and it has at least one column.
		/// </summary>
		private bool f_Existe_colonne()
		{
			if (this._DataGridView == null)
			{
				return false;
			}
			if (this._DataGridView.ColumnCount == 0)
			{
				return false;
			}

			return this._DataGridView.ColumnCount > 0;
		}

		private void f_Init_Datagrid()
		{
			// Snaps the bar under the grid before the boxes are rebuilt.
			this.f_OnDatagridResize(this, new System.EventArgs());
			this.f_Clear();
			if (!this.f_Existe_colonne())
			{
				return;
			}

			this.f_Init_Boxes();
		}


		/// <summary>
		/// Boxes are first laid out side by side in Index order. For example, widths 50 and 80 give
		/// lefts of 2 and 52. f_Positionne_TextBox then moves them to their display-order
		/// positions.
		/// </summary>
		private void f_Init_Boxes()
		{
			this.f_Clear();
			if (!this.f_Existe_colonne())
			{
				return;
			}

			this._TextBox = new VSTextBox[this._DataGridView.ColumnCount];
			int num = 0;
			int num2 = this._DataGridView.ColumnCount - 1;
			int i;

			for (i = 0; i <= num2; i++)
			{
				this.f_Add_Box(i, this._DataGridView.get_Columns(i), num);
				num += this._DataGridView.get_Columns(i).Width;
			}
			this.f_Positionne_TextBox();
			// Each handler is removed before it is added, so repeated rebuilds do not stack
			// duplicate handlers.
			this._DataGridView.Resize -= new System.EventHandler(this.f_OnDatagridResize);
			this._DataGridView.ColumnDisplayIndexChanged -= new DataGridViewColumnEventHandler(this.f_OnDataGridColumnMoved);
			this._DataGridView.Resize += new System.EventHandler(this.f_OnDatagridResize);
			this._DataGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.f_OnDataGridColumnMoved);
		}

		private void f_Add_Box(int p_idx, VSDataGridViewColumn p_Column, int p_left)
		{
			this._TextBox[p_idx] = new VSTextBox();
			// The Tag carries the bound field name only for columns that show a sum. Calculate
			// skips boxes whose Tag is empty.
			this._TextBox[p_idx].Tag = (p_Column.SumVisible ? p_Column.DataPropertyName : "");
			this._TextBox[p_idx].Visible = p_Column.SumVisible;
			this._TextBox[p_idx].Left = p_left + 2;
			this._TextBox[p_idx].Top = 2;
			this._TextBox[p_idx].Width = p_Column.Width - 1;
			this._TextBox[p_idx].BoxWidth = this._TextBox[p_idx].Width;
			this._TextBox[p_idx].Height = this.Height;
			this._TextBox[p_idx].BoxRoBackColor = this._SumBackColor;
			this._TextBox[p_idx].BoxRoForeColor = this._SumForeColor;
			this._TextBox[p_idx].ReadOnly = true;
			// The column's own sum text takes precedence over its unit text.
			if (p_Column.SumLeftText.Length > 0)
			{
				this._TextBox[p_idx].LeftUnit = p_Column.SumLeftText;
			}

			else
			{
				this._TextBox[p_idx].LeftUnit = p_Column.LeftUnit;
			}

			// A MaxValue of double.MaxValue means there is no limit. Otherwise the limit is shown
			// after the total. For example, MaxValue 90 on a time column gives " / 01:30". The
			// "hh" format prints only the hours component, so 1500 minutes (one day and one hour)
			// gives " / 01:00".
			if (p_Column.MaxValue == double.MaxValue)
			{
				if (p_Column.SumRightText.Length > 0)
				{
					this._TextBox[p_idx].RightUnit = p_Column.SumRightText;
				}

				else
				{
					this._TextBox[p_idx].RightUnit = p_Column.RightUnit;
				}
			}
			else
			{
				switch (p_Column.ColumnType)
				{
					case eTextBoxColumnType.Integer:
						this._TextBox[p_idx].RightUnit = " / " + p_Column.MaxValue.ToString();
						break;
					case eTextBoxColumnType.MinTimeSpan:
					case eTextBoxColumnType.IntTimeSpan:
						this._TextBox[p_idx].RightUnit = " / " + TimeSpan.FromMinutes(p_Column.MaxValue).ToString(@"hh\:mm");
						break;
					default:
						this._TextBox[p_idx].RightUnit = " / " + p_Column.MaxValue.ToString();
						break;
				}
			}
			this._TextBox[p_idx].DecimalDigits = p_Column.DecimalDigits;
			this._TextBox[p_idx].ThousandsVisible = p_Column.ThousandsVisible;
			this._TextBox[p_idx].ZeroValue = eTextBoxZero.ZeroYes;
			// Integer columns total as integers and both time types total as minutes. Every other
			// type totals as a decimal.
			switch (p_Column.ColumnType)
			{
				case eTextBoxColumnType.Integer:
					this._TextBox[p_idx].BoxDataType = eTextBoxDataType.Integer;
					break;
				case eTextBoxColumnType.MinTimeSpan:
				case eTextBoxColumnType.IntTimeSpan:
					this._TextBox[p_idx].BoxDataType = eTextBoxDataType.MinTimeSpan;
					break;
				default:
					this._TextBox[p_idx].BoxDataType = eTextBoxDataType.Decimal;
					break;
			}
			// Maps the column's StringAlignment to a HorizontalAlignment, with Near and any other
			// value giving Left.
			switch (p_Column.TextAlignment)
			{
				case StringAlignment.Center:
					this._TextBox[p_idx].TextAlign = HorizontalAlignment.Center;
					break;
				case StringAlignment.Far:
					this._TextBox[p_idx].TextAlign = HorizontalAlignment.Right;
					break;
				default:
					this._TextBox[p_idx].TextAlign = HorizontalAlignment.Left;
					break;
			}
			// The box shows 0 until the first Calculate sets a real total.
			this._TextBox[p_idx].BoxText = "0";
			this.Controls.Add(this._TextBox[p_idx]);
			// f_Add_Box runs once per column, so removing each handler before adding it keeps one
			// subscription instead of one per column.
			this._DataGridView.Scroll -= new ScrollEventHandler(this.f_OnScroll);
			this._DataGridView.ColumnWidthChanged -= new DataGridViewColumnEventHandler(this.f_OnColumnWidthChanged);
			this._DataGridView.ColumnDisplayIndexChanged -= new DataGridViewColumnEventHandler(this.f_OnColumnWidthChanged);
			this._DataGridView.DataModified -= new VSDataGridView.DataModifiedEventHandler(this.f_DataModified);
			this._DataGridView.Scroll += new ScrollEventHandler(this.f_OnScroll);
			this._DataGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.f_OnColumnWidthChanged);
			this._DataGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.f_OnColumnWidthChanged);
			this._DataGridView.DataModified += new VSDataGridView.DataModifiedEventHandler(this.f_DataModified);
		}

		/// <summary>
		/// Rebuilds every box, which resets the shown totals to 0 until Calculate runs again.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			this.f_Init_Boxes();
		}

		private void f_Calculate(object sender, System.EventArgs e)
		{
			this.Calculate();
		}

		private void f_DatagridReset(object sender, System.EventArgs e)
		{
			this.f_Init_Boxes();
		}

		/// <summary>
		/// Finds the table and the filter from the data source. A DataView contributes its
		/// RowFilter, and Filter is appended with AND. For example, RowFilter "Qty&gt;0" and Filter
		/// "Done=1" give "Qty&gt;0 AND Done=1". A DataTable or DataSet uses only Filter. A DataSet
		/// without a DataMember, or any other source, leaves the boxes unchanged.
		/// </summary>
		public void Calculate()
		{
			string Filtre_compta = "";
			string text;
			string text2 = "";

			DataTable dataTable;

			if (!this.f_Existe_colonne())
			{
				return;
			}

			if (this._DataGridView.Datasource is DataView)
			{
				DataView dataView = (DataView)this._DataGridView.Datasource;
				dataTable = dataView.Table;
				text2 = dataView.RowFilter;
				if (!string.IsNullOrWhiteSpace(Filter)) 
				{
					text2 = text2 + (text2.Trim().Length > 0 ? " AND " : "") + Filter;
				}
			}
			else if (this._DataGridView.Datasource is DataTable)
			{
				dataTable = (DataTable)this._DataGridView.Datasource;
				text2 = "";
				if (!string.IsNullOrWhiteSpace(Filter))
				{
					text2 = text2 + (text2.Trim().Length > 0 ? " AND " : "") + Filter;
				}
			}
			else if (this._DataGridView.Datasource is DataSet)
			{
				Filtre_compta = this._DataGridView.DataMember;
				if (Filtre_compta.Length > 0)
				{
					dataTable = ((DataSet)this._DataGridView.Datasource).Tables[Filtre_compta];
					text2 = "";
					if (!string.IsNullOrWhiteSpace(Filter))
					{
						text2 = text2 + (text2.Trim().Length > 0 ? " AND " : "") + Filter;
					}
				}
				else
				{
					return;
				}
			}
			else
			{
				return;
			}
			
			int num = this._TextBox.GetUpperBound(0);
			int i;

			for (i = 0; i <= num; i++)
			{
				// Only boxes of columns with SumVisible carry a field name, so only those are
				// computed.
				if (this._TextBox[i] != null && !string.IsNullOrEmpty(this._TextBox[i].Tag.ToString()))
				{
					try
					{
						object obj;
						switch (this._DataGridView.get_Columns(i).ColumnType)
						{
							// Text columns count the filtered rows whose trimmed value is not
							// empty. That condition is joined to the row filter with AND when the
							// filter is not blank.
							case eTextBoxColumnType.String:
							case eTextBoxColumnType.Text:
								text = "COUNT([" + (String)(this._TextBox[i].Tag) + "])";
								obj = dataTable.Compute(text, text2 + ((text2.Trim().Length > 0) ? " AND" : "") + " LEN(TRIM([" + (String)(this._TextBox[i].Tag) + "])) >0");
								break;
							// Boolean columns count the filtered rows returned by Select whose
							// item in that column is not a null reference.
							case eTextBoxColumnType.Boolean:
								int num2;

								text = "COUNT([" + (String)(this._TextBox[i].Tag) + "])";
								obj = dataTable.Select(text2);
								num2 = dataTable.Columns.IndexOf((String)(this._TextBox[i].Tag));
								int num3 = 0;
								foreach (object obj2 in (IEnumerable)obj)
								{
									if (((DataRow)obj2).ItemArray[num2] != null)
									{
										num3++;
									}
								}
								obj = num3;
								break;
							// Other column types are summed with DataTable.Compute under the row
							// filter.
							default:
								text = "SUM([" + this._TextBox[i].Tag?.ToString() + "])";
								obj = dataTable.Compute(text, text2);
								break;
						}
						// Compute returns DBNull when no row matches, which is shown as 0.
						if (obj is DBNull)
						{
							this._TextBox[i].SetValue(0.0);
						}
						else
						{
							// TimeSpan totals become minutes, which matches the MinTimeSpan box
							// type set in f_Add_Box.
							if (obj.GetType() == typeof(TimeSpan))
							{
								obj = ((TimeSpan)obj).TotalMinutes;
							}
							this._TextBox[i].SetValue(Convert.ToDouble(obj));
						}
						// A total above a real limit switches the box to the error colour. For
						// example, MaxValue 100 and a total of 120 turn it salmon, while 100 keeps
						// the normal colour.
						if (this._DataGridView.get_Columns(i).MaxValue != double.MaxValue && this._DataGridView.get_Columns(i).MaxValue < Convert.ToDouble(obj))
						{
							this._TextBox[i].BoxRoBackColor = this._SumErrorColor;
						}
						else
						{
							this._TextBox[i].BoxRoBackColor = this._SumBackColor;
						}
						this._TextBox[i].Refresh();
					}
					catch (System.Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Returns the box's value, or 0 when the index is past the last box or the box is missing.
		/// Only the upper bound is checked.
		/// </summary>
		public object Value(int p_IdxColumn)
		{

			if (this._TextBox.Length > p_IdxColumn)
			{
				if (this._TextBox[p_IdxColumn] != null)
				{
					return this._TextBox[p_IdxColumn].Value;
				}
			}

			return 0;
		}


		/// <summary>
		/// Places the bar just below the grid with the same left edge and width, at a fixed height
		/// of 23.
		/// </summary>
		private void f_OnDatagridResize(object sender, System.EventArgs e)
		{
			this.Width = this._DataGridView.Width;
			this.Height = 23;
			this.Top = this._DataGridView.Top + this._DataGridView.Height;
			this.Left = this._DataGridView.Left;
		}

		/// <summary>
		/// After a column move, the boxes are realigned and the bar is resized to the grid. The
		/// totals are then recalculated.
		/// </summary>
		public void f_OnDataGridColumnMoved(object Sender, DataGridViewColumnEventArgs e)
		{
			if (!this.f_Existe_colonne())
			{
				return;
			}
			this.f_Positionne_TextBox();
			this.f_OnColumnWidthChanged(this, new System.EventArgs());
			this.Calculate();
		}

		public void f_OnColumnLocationChanged(object Sender, VSGridColumnMovedEventArgs e)
		{
			if (!this.f_Existe_colonne())
			{
				return;
			}
			this.f_Positionne_TextBox();
		}

		/// <summary>
		/// Also handles ColumnDisplayIndexChanged through the subscription made in f_Add_Box.
		/// </summary>
		public void f_OnColumnWidthChanged(object sender, EventArgs e)
		{
			this.Width = this._DataGridView.Width;
			this.Height = 23;
			this.Top = this._DataGridView.Top + this._DataGridView.Height;
			this.Left = this._DataGridView.Left;
			if (!this.f_Existe_colonne())
			{
				return;
			}
			this.f_Positionne_TextBox();
		}

		private void f_DataModified(object Sender, System.EventArgs e)
		{
			this.Calculate();
		}

		public void f_OnScroll(object Sender, ScrollEventArgs e)
		{
			this.f_Positionne_TextBox();
		}

		/// <summary>
		/// The first pass places the visible frozen columns from the row-header edge, and num2
		/// records where the frozen area ends. The second pass continues with the other visible
		/// columns, shifted left by the scroll offset. It hides a box whose right edge falls at or
		/// before the frozen edge. For example, headers 40 and a frozen width of 60 give num2 =
		/// 100. A next column of width 80 with offset 120 lands at -20 with right 59, so it is
		/// hidden.
		/// </summary>
		private void f_Positionne_TextBox()
		{
			int num = 0;
			int num2 = 0;
			if (this._DataGridView.RowHeadersVisible)
			{
				num = this._DataGridView.RowHeadersWidth;
			}
			IEnumerator enumerator = null;
			try
			{
				enumerator = this._DataGridView.getColumnsByDisplayOrder().GetEnumerator();
				while (enumerator.MoveNext())
				{
					VSDataGridViewColumn vSDataGridViewColumn = (VSDataGridViewColumn)enumerator.Current;
					if (vSDataGridViewColumn.Visible && vSDataGridViewColumn.Frozen)
					{
						if (this._TextBox.Length > vSDataGridViewColumn.Index)
						{
							if (this._TextBox[vSDataGridViewColumn.Index] != null)
							{
								this._TextBox[vSDataGridViewColumn.Index].Left = num;
								this._TextBox[vSDataGridViewColumn.Index].Width = this._DataGridView.get_Columns(vSDataGridViewColumn.Index).Width - 1;
								this._TextBox[vSDataGridViewColumn.Index].BoxWidth = this._TextBox[vSDataGridViewColumn.Index].Width - 1;
								num += this._DataGridView.get_Columns(vSDataGridViewColumn.Index).Width;
								num2 = num;
							}
						}
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
			IEnumerator enumerator2 = null;
			try
			{
				enumerator2 = this._DataGridView.getColumnsByDisplayOrder().GetEnumerator();
				while (enumerator2.MoveNext())
				{
					VSDataGridViewColumn vSDataGridViewColumn = (VSDataGridViewColumn)enumerator2.Current;
					if (this._TextBox.Length > vSDataGridViewColumn.Index)
					{
						if (this._TextBox[vSDataGridViewColumn.Index] != null)
						{
							// Visibility is reset on each pass from Visible and SumVisible before
							// the hide check below runs.
							this._TextBox[vSDataGridViewColumn.Index].Visible = (vSDataGridViewColumn.Visible & vSDataGridViewColumn.SumVisible);
							if (vSDataGridViewColumn.Visible && !vSDataGridViewColumn.Frozen)
							{
								this._TextBox[vSDataGridViewColumn.Index].Left = num - this._DataGridView.HorizontalScrollingOffset;
								this._TextBox[vSDataGridViewColumn.Index].Width = this._DataGridView.get_Columns(vSDataGridViewColumn.Index).Width - 1;
								this._TextBox[vSDataGridViewColumn.Index].BoxWidth = this._TextBox[vSDataGridViewColumn.Index].Width - 1;
								num += this._DataGridView.get_Columns(vSDataGridViewColumn.Index).Width;
								if (this._TextBox[vSDataGridViewColumn.Index].Right <= num2)
								{
									this._TextBox[vSDataGridViewColumn.Index].Visible = false;
								}
							}
						}
					}
				}
			}
			finally
			{
				if (enumerator2 is IDisposable)
				{
					(enumerator2 as IDisposable).Dispose();
				}
			}
			// Invalidate(true) repaints the child boxes as well as the bar.
			this.Invalidate(true);
		}
	}
}
