/* 
 * VSDataGridFilterBar
 */

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalreVo.Controls
{
	#region VSDataGridFilterBar

	/// <summary>
	/// VSDataGridFilterBar
	/// </summary>
	public class VSDataGridFilterBar : UserControl
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Reset button. InitializeComponent assigns the field directly and attaches btn_Raz_Click.
		/// </summary>
		Button _btn_Raz;

		VSDataGrid _DataGrid;
		/// <summary>
		/// One box per column of the grid's first table style, indexed like GridColumnStyles. Slots
		/// for columns that are not VSDataGridTextBoxColumn stay null.
		/// </summary>
		VSFilterTextBox[] _TextBox;
		
		/// <summary>
		/// Combined filter expression rebuilt by f_Filtrer. It is empty when no box contributes or
		/// when any box fails to build its part.
		/// </summary>
		string _Filter;
		/// <summary>
		/// Set when at least one non-empty box's BuildFilter returned false during the last
		/// f_Filtrer.
		/// </summary>
		bool _SyntaxError;
		/// <summary>
		/// Raised while text is set from code, so f_OnTextBoxValidated does not refilter.
		/// </summary>
		bool _SuspendUpdate;
		/// <summary>
		/// Set by a key release in any box and cleared after filtering, so validation refilters
		/// only after typing.
		/// </summary>
		bool _TextChanged;

		/// <summary>
		/// When true, each key release in a String box validates that box and refilters at once.
		/// </summary>
		bool _KeySensitive;
		const string _ct_Indicateur_erreur = " (?)";

		public VSDataGridFilterBar(): base()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();

			//Add any initialization after the InitializeComponent() call
			InitializeProperties();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The setter detaches btn_Raz_Click from the previous button before attaching it to the
		/// new one, so a replaced button no longer triggers a reset.
		/// </summary>
		internal virtual Button btn_Raz
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return _btn_Raz;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
			    if (_btn_Raz != null)
			    {
			        _btn_Raz.Click -= new System.EventHandler(this.btn_Raz_Click);
			    }
			    _btn_Raz = value;
			    if (_btn_Raz != null)
			    {
			        _btn_Raz.Click += new System.EventHandler(this.btn_Raz_Click);
			    }
			}
		}

        #region Code généré par le Concepteur Windows Form

        //NOTE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VSDataGridFilterBar));
            this._btn_Raz = new System.Windows.Forms.Button();
            this._btn_Raz.Click += new System.EventHandler(this.btn_Raz_Click);
            this.SuspendLayout();
            // 
            // _btn_Raz
            // 
            this._btn_Raz.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._btn_Raz.BackColor = System.Drawing.Color.Gold;
            this._btn_Raz.Image = (System.Drawing.Image)resources.GetObject("btn_Raz.Image");
            this._btn_Raz.Location = new System.Drawing.Point(280, 2);
            this._btn_Raz.Name = "_btn_Raz";
            this._btn_Raz.Size = new System.Drawing.Size(19, 19);
            this._btn_Raz.TabIndex = 0;
            // 
            // VSDataGridFilterBar
            // 
            this.Controls.Add(this._btn_Raz);
            this.Name = "VSDataGridFilterBar";
            this.Size = new System.Drawing.Size(312, 32);
            this.ResumeLayout(false);
        }

        #endregion

        public delegate void FilterChangedEventHandler();
        public event FilterChangedEventHandler FilterChanged;

		#region Initialisation

		/// <summary>
		/// Turns on double-buffered user painting. The bar starts with no boxes and an empty filter
		/// until a grid is assigned.
		/// </summary>
		private void InitializeProperties()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer , true);
			this.Height = 24;
			_TextBox = new VSFilterTextBox[] {};
			_Filter = "";
			_SyntaxError = false;
		}

		~VSDataGridFilterBar()
		{
		}

		#endregion
		#region Propriétés

		[DefaultValue(typeof(VSDataGrid), null)]
		public VSDataGrid DataGrid
		{
			get
			{
				return _DataGrid;
			}
			// First unhooks the resize, column-move and per-column location/width handlers from
			// the old grid, so that grid no longer drives this bar. Then it clears all boxes for
			// null, or rebuilds them for the new grid.
			set
			{
				if (_DataGrid != null)
				{
					_DataGrid.Resize -= f_OnDatagridResize;
					_DataGrid.ColumnMoved -= f_OnDataGridColumnMoved;
					if (f_Existe_colonne())
					{
						foreach (DataGridColumnStyle OldCol in _DataGrid.TableStyles[0].GridColumnStyles)
						{
							if (OldCol is VSDataGridTextBoxColumn)
							{
								((VSDataGridTextBoxColumn)OldCol).LocationChanged -= f_OnColumnLocationChanged;
								((VSDataGridTextBoxColumn)OldCol).WidthChanged -= f_OnColumnWidthChanged;
							}
						}
					}
				}
				_DataGrid = value;
				if (value == null)
				{
					f_Clear();
				}
				else
				{
					f_Init_Datagrid();
				}
			}
		}

		/// <summary>
		/// Filtre contruit à partir du contenu des boites de text.
		/// </summary>
		public string Filter
		{
			get
			{
				return _Filter;
			}
		}

		/// <summary>
		/// Returns an empty string when Index is out of range or the column has no box. &amp; binds
		/// tighter than &amp;&amp;, so the array is read only after both bounds checks pass.
		/// </summary>
		public string get_FilterText(int Index)
		{
			if (Index >= 0 & Index <= _TextBox.GetUpperBound(0) && _TextBox[Index] != null)
			{
				return _TextBox[Index].BoxText;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Sets a box's text without refiltering: _SuspendUpdate blocks the Validated handler
		/// meanwhile, and clearing _TextChanged stops a later validation from refiltering. Filter
		/// keeps its old value until BuildFilter is called.
		/// </summary>
		public void SetFilterText(int index, string Text)
		{
			if (index >= 0 & index <= _TextBox.GetUpperBound(0) && _TextBox[index] != null)
			{
				_SuspendUpdate = true;
				_TextBox[index].BoxText = Text;	
				_SuspendUpdate = false;
				_TextChanged = false;
			}
		}
        /// <summary>
        /// Uses the same guard as SetFilterText but leaves _TextChanged as it is, so an edit still
        /// pending refilters on the next validation.
        /// </summary>
        public void SetDataValue(int index, string Text, bool p_EraseIfEquals = true)
        {
            if (index >= 0 & index <= _TextBox.GetUpperBound(0) && _TextBox[index] != null)
            {
                _SuspendUpdate = true;
                _TextBox[index].SetDataValue(Text, p_EraseIfEquals);
                _SuspendUpdate = false;
            }
        }

		/// <summary>
		/// Recomputes Filter from the current box texts and raises FilterChanged if the result
		/// differs.
		/// </summary>
		public void BuildFilter()
		{
			f_Filtrer();
		}

		[DefaultValue(typeof(Color), "Gold")]
		public Color BtnBackColor
		{
			get
			{
				return btn_Raz.BackColor;
			}
			set
			{
				btn_Raz.BackColor = value;
			}
		}
		
		[DefaultValue(true)]
		public bool BtnVisible
		{
			get
			{
				return btn_Raz.Visible;
			}
			set
			{
				btn_Raz.Visible = value;
			}
		}

		[DefaultValue(false)]
		public bool KeySensitive
		{
			get
			{
				return _KeySensitive;
			}
			set
			{
				_KeySensitive = value;
			}
		}

		public bool SyntaxError
		{
			get
			{
				return _SyntaxError;
			}
		}

		#endregion
		#region Méthodes

		/// <summary>
		/// Unhooks, removes and disposes each existing box, then replaces the array with an empty
		/// one and resets the filter state. FilterChanged is not raised.
		/// </summary>
		private void f_Clear()
		{
			for (int i = 0, loopTo = _TextBox.GetUpperBound(0); i <= loopTo; i++)
			{
				if (_TextBox[i] == null)
				{
					continue;
				}
				_TextBox[i].KeyUp -= f_OnTextBoxKeyUp;
				_TextBox[i].Validated -= f_OnTextBoxValidated;
				this.Controls.Remove(_TextBox[i]);
				_TextBox[i].Dispose();
				_TextBox[i] = null;
			}
			_TextBox = new VSFilterTextBox[] {};
			_Filter = "";
			_SyntaxError = false;
			_TextChanged = false;
		}

		/// <summary>
		/// True only when a grid is assigned, it has a table style, and the first style has
		/// columns. Every grid-dependent step checks this first.
		/// </summary>
		private bool f_Existe_colonne()
		{
			if (_DataGrid == null)
			{
				return false;
			}
			if (_DataGrid.TableStyles.Count == 0)
			{
				return false;
			}
			return _DataGrid.TableStyles[0].GridColumnStyles.Count > 0;
		}

		/// <summary>
		/// Positions the bar over the grid, then rebuilds the boxes.
		/// </summary>
		private void f_Init_Datagrid()
		{
			f_OnDatagridResize(this, new EventArgs());
			f_Clear();
			if (!f_Existe_colonne())
			{
				return;
			}
			f_Init_Boxes();
		}

		/// <summary>
		/// Creates a box for each VSDataGridTextBoxColumn at a running offset equal to the sum of
		/// all preceding column widths, boxed or not. Example: widths 50, 80, 60 give boxes at Left
		/// 2, 52 and 132.
		/// </summary>
		private void f_Init_Boxes()
		{
			f_Clear();
			if (!f_Existe_colonne())
			{
				return;
			}

			DataGridTableStyle _Table = _DataGrid.TableStyles[0];
			_TextBox = new VSFilterTextBox[(_Table.GridColumnStyles.Count)];
			DataGridColumnStyle ColStyle;
			int gridIndex;
			int Left = 0;

			for (gridIndex = 0; gridIndex <= _Table.GridColumnStyles.Count - 1; gridIndex++)
			{
				ColStyle = _Table.GridColumnStyles[gridIndex];
				if (ColStyle is VSDataGridTextBoxColumn)
				{
					f_Add_Box(gridIndex, (VSDataGridTextBoxColumn)ColStyle, Left);
				}
				Left += ColStyle.Width;
			}

			_Filter = "";
			_SyntaxError = false;
			_TextChanged = false;

			// Unsubscribing before subscribing keeps a single handler of each kind when boxes are
			// rebuilt for the same grid.
			_DataGrid.Resize -= f_OnDatagridResize;
			_DataGrid.ColumnMoved -= f_OnDataGridColumnMoved;
			_DataGrid.Resize += f_OnDatagridResize;
			_DataGrid.ColumnMoved += f_OnDataGridColumnMoved;
		}

		/// <summary>
		/// The box is inset 2 pixels and is 1 pixel narrower than its column. It is visible only
		/// when the column has both FilterVisible and ValueVisible. Join columns also pass their
		/// relation name and parent column name to the box.
		/// </summary>
		private void f_Add_Box(int p_idx, VSDataGridTextBoxColumn p_Column, int p_left)
		{
			_TextBox[p_idx] = new VSFilterTextBox();
			ref VSFilterTextBox box = ref _TextBox[p_idx];
			box.ColumnName = p_Column.MappingName;
			box.ColumnType = (eFilterTextBoxColumnType)p_Column.ColumnType;
			box.Left = p_left + 2;
			box.Top = 2;
			box.Width = p_Column.Width - 1;
			box.BoxWidth = box.Width;
			box.Height = Height;
			box.Autoscaling = false;
			box.MinDate = p_Column.MinDate;
			box.Visible = p_Column.FilterVisible && p_Column.ValueVisible;
			if (p_Column.GetType() == typeof(VSDataGridJoinTextBoxColumn))
			{
				_TextBox[p_idx].SetRelation(((VSDataGridJoinTextBoxColumn)p_Column).RelationName, ((VSDataGridJoinTextBoxColumn)p_Column).ParentField.ColumnName);
			}
			_TextBox[p_idx].KeyUp += f_OnTextBoxKeyUp;
			_TextBox[p_idx].Validated += f_OnTextBoxValidated;
			Controls.Add(_TextBox[p_idx]);

			// The -= / += pair avoids duplicate subscriptions when the same column gets a box
			// again.
			p_Column.LocationChanged -= f_OnColumnLocationChanged;
			p_Column.WidthChanged -= f_OnColumnWidthChanged;
			p_Column.LocationChanged += f_OnColumnLocationChanged;
			p_Column.WidthChanged += f_OnColumnWidthChanged;
		}

		/// <summary>
		/// Only String boxes are validated and reported true. For other types the caller skips
		/// keystroke filtering, so they refilter on validation.
		/// </summary>
		private bool f_Validate(object sender)
		{
			VSFilterTextBox FilterTextBox;
			bool _ret = false;

			if (sender is VSFilterTextBox)
			{
				FilterTextBox = (VSFilterTextBox)sender;
				if (FilterTextBox.ColumnType == eFilterTextBoxColumnType.String)
				{
					FilterTextBox.Validate();
					_ret = true;
				}
			}
			return _ret;
		}

		/// <summary>
		/// Uses every non-empty box of a VSDataGridTextBoxColumn. A failing BuildFilter sets
		/// SyntaxError, which leaves Filter empty. A single fragment is used as is, and several are
		/// wrapped and joined: A and B give "(A) AND (B)".
		/// </summary>
		private void f_Filtrer()
		{
			DataGridTableStyle _Table;
			var _Col = new List<string>();
			int gridIndex;
			string OldFilter = _Filter;

			_Filter = "";
			_SyntaxError = false;
			_TextChanged = false;

			if (!f_Existe_colonne())
			{
				return;
			}

			_Table = _DataGrid.TableStyles[0];
			for (gridIndex = 0; gridIndex <= _Table.GridColumnStyles.Count - 1; gridIndex++)
			{
				if (_Table.GridColumnStyles[gridIndex] is VSDataGridTextBoxColumn && _TextBox[gridIndex].BoxText.Length > 0) 
				{
					if (_TextBox[gridIndex].BuildFilter())
					{
						if (_TextBox[gridIndex].Filter.Length > 0)
						{
							_Col.Add(_TextBox[gridIndex].Filter);
						}
					}
					else 
					{
						_SyntaxError = true;
					}
				}
			}

			if (! _SyntaxError & _Col.Count > 0)
			{
                if (_Col.Count == 1)
                {
                    _Filter = _Col[0];
                }
                else
                {
                    _Filter = "(" + string.Join(") AND (", _Col.ToArray()) + ")";
                }
            }
            // Runs on every pass, even when the filter has not changed.
            DataGrid.Refresh_Columns();

			// ?? turns null into an empty string, so null and empty count as the same filter and
			// FilterChanged fires only on a real change.
			if ((OldFilter ?? "") != (_Filter ?? ""))
			{
				if (FilterChanged != null)
				{
					FilterChanged();
				}
			}
		}
		
		/// <summary>
		/// Besides repainting, replaces every box with a new one and resets Filter, without raising
		/// FilterChanged.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			f_Init_Boxes();
		}

		#endregion
		#region Evènements des boites de text

		/// <summary>
		/// Marks the text as changed. In KeySensitive mode, String boxes filter on each key
		/// release, while other types wait for validation.
		/// </summary>
		private void f_OnTextBoxKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
			_TextChanged = true;
			if (_KeySensitive)
			{
				if (f_Validate(sender))
				{
					f_Filtrer();
				}
			}
		}

		/// <summary>
		/// Leaving a box refilters only after typing, and never while text is being set from code.
		/// </summary>
		private void f_OnTextBoxValidated(object sender, EventArgs e)
		{
			if (!_SuspendUpdate)
			{
				if (_TextChanged)
				{
					f_Filtrer();
				}
			}
		}
		#endregion
		#region Evènements de DataGrid

		/// <summary>
		/// Keeps the bar 23 pixels tall, directly above the grid and as wide as it, with the
		/// 20-pixel reset button at its right edge.
		/// </summary>
		private void f_OnDatagridResize(object sender, EventArgs e)
		{
			Width = _DataGrid.Width;
			Height = 23;
			Top = _DataGrid.Top - Height;
			Left = _DataGrid.Left;
			btn_Raz.Width = 20;
			btn_Raz.Height = 20;
			btn_Raz.Top = 2;
			btn_Raz.Left = Width - 20;
		}

		/// <summary>
		/// Rebuilds the box array in the new column order. The moved box goes in before slot
		/// NewIndex when moving left, after it when moving right, and is skipped at its old slot.
		/// Example: boxes [a,b,c] with column 0 moved to 2 give [b,c,a], and 2 moved to 0 gives
		/// [c,a,b]. Tab order then follows the new positions, and all boxes are laid out again.
		/// </summary>
		public void f_OnDataGridColumnMoved(object Sender, VSGridColumnMovedEventArgs e)
		{
			if (!f_Existe_colonne())
			{
				return;
			}

			VSFilterTextBox[] _textBox = new VSFilterTextBox[(_DataGrid.TableStyles[0].GridColumnStyles.Count)];
			int _newIndex = -1;

			for (int ctlIndex = 0, loopTo = _TextBox.GetUpperBound(0); ctlIndex <= loopTo; ctlIndex++)
			{
				if (ctlIndex == e.NewIndex && e.NewIndex < e.ColumnIndex) 
				{
					_newIndex += 1;
			    	_textBox[_newIndex] = _TextBox[e.ColumnIndex];
				}


				if (ctlIndex != e.ColumnIndex) 
				{
					_newIndex += 1;
			    	_textBox[_newIndex] = _TextBox[ctlIndex];
				}

				if (ctlIndex == e.NewIndex && e.ColumnIndex < e.NewIndex) 
				{
					_newIndex += 1;
			    	_textBox[_newIndex] = _TextBox[e.ColumnIndex];
				}
			}

			for (int ctlIndex = 0, loopTo1 = _textBox.GetUpperBound(0); ctlIndex <= loopTo1; ctlIndex++)
			{
			    // Slots of non-text columns are null and are skipped.
			    if (_textBox[ctlIndex] != null)
			    {
			        _textBox[ctlIndex].TabIndex = ctlIndex;
			    }
			}

			_TextBox = _textBox;
			f_OnColumnWidthChanged(this, new EventArgs());
		}

		/// <summary>
		/// Anchors the moved column's box at e.Left with the sender's width. It then walks left,
		/// subtracting widths, and right, adding them, to place the other boxes. Sender is read
		/// dynamically and must expose Width, and any exception during this layout is ignored.
		/// </summary>
		public void f_OnColumnLocationChanged(object Sender, VSGridColumnMovedEventArgs e)
		{
			if (!f_Existe_colonne())
			{
				return;
			}
			try
			{
				DataGridTableStyle _Table = _DataGrid.TableStyles[0];
				_TextBox[e.ColumnIndex].Left = e.Left + 2;
				_TextBox[e.ColumnIndex].Width = (int)((dynamic)Sender).Width - 1;  // On doit rendre la boîte à text supérieure
				_TextBox[e.ColumnIndex].BoxWidth = _TextBox[e.ColumnIndex].Width; // à la colonne lie.
				DataGridColumnStyle ColStyle;
				int Left = e.Left;
				for (int gridIndex = e.ColumnIndex - 1; gridIndex >= 0; gridIndex--)
				{
					ColStyle = _Table.GridColumnStyles[gridIndex];
					Left -= ColStyle.Width;
					if (ColStyle is VSDataGridTextBoxColumn)
					{
					    ref VSFilterTextBox box = ref _TextBox[gridIndex];
					    box.Left = Left + 2;
					    box.Width = ColStyle.Width - 1;
					    box.BoxWidth = box.Width;
					}
				}

				Left = e.Left + ((dynamic)Sender).Width;
				for (int gridIndex = e.ColumnIndex + 1, loopTo = _Table.GridColumnStyles.Count - 1; gridIndex <= loopTo; gridIndex++)
				{
					ColStyle = _Table.GridColumnStyles[gridIndex];
					if (ColStyle is VSDataGridTextBoxColumn)
					{
					    ref VSFilterTextBox box = ref _TextBox[gridIndex];
					    box.Left = Left + 2;
					    box.Width = ColStyle.Width - 1;
					    box.BoxWidth = box.Width;
					}

					Left += ColStyle.Width;
				}
			}
			catch (Exception ex)
			{
			}
		}
		 
		/// <summary>
		/// Re-anchors the bar to the grid, then lays out each box by accumulating column widths as
		/// f_Init_Boxes does.
		/// </summary>
		public void f_OnColumnWidthChanged(object sender, EventArgs e)
		{
            Width = _DataGrid.Width;
			Height = 23;
			Top = _DataGrid.Top - Height;
			this.Left = _DataGrid.Left;

			if (!f_Existe_colonne())
			{
				return;
			}

            DataGridTableStyle _Table = _DataGrid.TableStyles[0];
            DataGridColumnStyle ColStyle;
            // The first column's Left gives the scroll offset for all boxes.
            int Left = _DataGrid.f_Get_Left_Premiere_Colonne();

            for (int gridIndex = 0, loopTo = _Table.GridColumnStyles.Count - 1; gridIndex <= loopTo; gridIndex++)
            {
                ColStyle = _Table.GridColumnStyles[gridIndex];

                if (ColStyle is VSDataGridTextBoxColumn)
                {
                    ref VSFilterTextBox box = ref _TextBox[gridIndex];
                    box.Left = Left + 2;
                    box.Width = ColStyle.Width - 1;
                    box.BoxWidth = box.Width;
                    _TextBox[gridIndex].Height += 1;
                }

                Left += ColStyle.Width;
            }
        }

		#endregion

		/// <summary>
		/// Empties every box and the filter directly rather than through f_Filtrer, so
		/// FilterChanged fires only if a filter was active. _TextChanged is left true, so the next
		/// validation refilters.
		/// </summary>
		private void btn_Raz_Click(object sender, System.EventArgs e)
		{

			string OldFilter = _Filter;
			for (int i = 0, loopTo = _TextBox.GetUpperBound(0); i <= loopTo; i++)
			{
				// Slots of non-text columns are null and are skipped.
				if (_TextBox[i] != null)
				{
					_TextBox[i].BoxText =  "";
				}
			}

			_Filter = string.Empty;
			_SyntaxError = false;
			_TextChanged = true;
			DataGrid.Refresh_Columns();

			if ((OldFilter ?? "") != (_Filter ?? ""))
			{
				if (FilterChanged != null)
				{
					FilterChanged();
				}
			}
		}

    }

	#endregion
}
