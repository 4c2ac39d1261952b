using System;

namespace CalreVo.Controls
{
	#region VSCellPositionEventArgs

	/// <summary>
	/// Cell under a point: grid row and column with the X and Y that were tested.
	/// </summary>
	public class VSCellPositionEventArgs : EventArgs
	{

		private int _Row;
		private int _Column;
		private int _X;
		private int _Y;

		public VSCellPositionEventArgs(int Row, int Column, int X, int Y) : base()
		{
			_Row = Row;
			_Column = Column;
			_X = X;
			_Y = Y;
		}

		public int Row
		{
			get
			{
				return _Row;
			}
			set
			{
				_Row = value;
			}
		}

		public int Column
		{
			get
			{
				return _Column;
			}
			set
			{
				_Column = value;
			}
		}

		public int X
		{
			get
			{
				return _X;
			}
			set
			{
				_X = value;
			}
		}

		public int Y
		{
			get
			{
				return _Y;
			}
			set
			{
				_Y = value;
			}
		}

	}
	#endregion
	#region VSFormatCellEventArgs

	/// <summary>
	/// Lets a handler change how one cell is drawn; the constructor defaults are no image (-1),
	/// normal state, own drawing, value shown and no border.
	/// </summary>
	public class VSFormatCellEventArgs : EventArgs
	{
		private int _Table, _Column, _Row;
		private System.Drawing.Font _Font;
		private System.Drawing.Brush _BackBrush, _ForeBrush;
		private int _ImageIndex;
		private eDataGridRowState _RowState;
		private bool _UseBaseClassDrawing;
		private bool _ValueVisible;

		private int _BorderWidth;

		public VSFormatCellEventArgs(int Table, int Column, int Row, System.Drawing.Font Font1, System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush)
		{
			_Row = Row;
			_Column = Column;
			_Table = Table;
			_Font = Font1;
			_BackBrush = BackBrush;
			_ForeBrush = ForeBrush;
			// -1 means no state image is drawn.
			_ImageIndex = -1;
			_RowState = eDataGridRowState.Normal;
			_UseBaseClassDrawing = false;
			_ValueVisible = true;
			_BorderWidth = 0;
		}

		/// <summary>
		/// Indice de la table du DataGrid.
		/// Number corresponding to the cell's table (zero based).
		/// </summary>
		public int Table
		{
			get
			{
				return _Table;
			}
			set
			{
				_Table = value;
			}
		}

		/// <summary>
		/// Indice de la colonne du DataGrid.
		/// Number corresponding to the cell's column (zero based).
		/// </summary>
		public int Column
		{
			get
			{
				return _Column;
			}
			set
			{
				_Column = value;
			}
		}

		/// <summary>
		/// Indice de la ligne du DataGrid.
		/// Number corresponding to the cell's row (zero based).
		/// </summary>
		public int Row
		{
			get
			{
				return _Row;
			}
			set
			{
				_Row = value;
			}
		}

		/// <summary>
		/// Font de dessin du texte.
		/// </summary>
		public System.Drawing.Font TextFont
		{
			get
			{
				return _Font;
			}
			set
			{
				_Font = value;
			}
		}

		/// <summary>
		/// Brosse de fond de dessin.
		/// </summary>
		public System.Drawing.Brush BackBrush
		{
			get
			{
				return _BackBrush;
			}
			set
			{
				_BackBrush = value;
			}
		}

		/// <summary>
		/// Brosse de dessimage du texte.
		/// </summary>
		public System.Drawing.Brush ForeBrush
		{
			get
			{
				return _ForeBrush;
			}
			set
			{
				_ForeBrush = value;
			}
		}

		/// <summary>
		/// Indice -1 à X de l'image utilisée pour représenter l'état de la ligne.
		/// </summary>
		public int ImageIndex
		{
			get
			{
				return _ImageIndex;
			}
			set
			{
				_ImageIndex = value;
			}
		}

		/// <summary>
		/// DataGridRowState de la ligne du datagrid en cours.
		/// </summary>
		public eDataGridRowState RowState
		{
			set
			{
				_RowState = value;
			}
			get
			{
				return _RowState;
			}
		}

		/// <summary>
		/// Indique si l'on veut utiliser le dessinage de la classe parente.
		/// </summary>
		/// <value>Default value is False.</value>
		public bool UseBaseClassDrawing
		{
			get
			{
				return _UseBaseClassDrawing;
			}
			set
			{
				_UseBaseClassDrawing = value;
			}
		}

		/// <summary>
		/// Indique si la valeur doit être visible ou pas.
		/// </summary>
		/// <value>Default value is True.</value>
		public bool ValueVisible
		{
			get
			{
				return _ValueVisible;
			}
			set
			{
				_ValueVisible = value;
			}
		}

		/// <summary>
		/// Zero by default, meaning no border.
		/// </summary>
		public int BorderWidth
		{
			get
			{
				return _BorderWidth;
			}
			set
			{
				_BorderWidth = value;
			}
		}
	}

	#endregion
	#region VSGridDragEventArgs

	/// <summary>
	/// Drag data with the target cell; the string-only constructor marks a drop outside any cell
	/// with row and column -1 and HitTestType.None.
	/// </summary>
	public class VSGridDragEventArgs
	{

		private VSDataGrid _Grid;
		private int _Row;
		private int _Column;
		private System.Windows.Forms.DataGrid.HitTestType _HitType;
		private string _Data;

		public VSGridDragEventArgs(VSDataGrid Grid, int Row, int Column, System.Windows.Forms.DataGrid.HitTestType HitType, string Data) : base()
		{
			_Grid = Grid;
			_Row = Row;
			_Column = Column;
			_HitType = HitType;
			_Data = Data;
		}

		public VSGridDragEventArgs(string Data) : base()
		{
			_Grid = null;
			_Row = -1;
			_Column = -1;
			_HitType = System.Windows.Forms.DataGrid.HitTestType.None;
			_Data = Data;
		}

		public VSDataGrid Grid
		{
			get
			{
				return _Grid;
			}
		}

		public int Row
		{
			get
			{
				return _Row;
			}
		}

		public int Column
		{
			get
			{
				return _Column;
			}
		}

		public System.Windows.Forms.DataGrid.HitTestType HitType
		{
			get
			{
				return _HitType;
			}
		}

		public string Data
		{
			get
			{
				return _Data;
			}
		}
	}

	#endregion
	#region VSGridColumnMovedEventArgs

	/// <summary>
	/// A column moved from ColumnIndex to NewIndex; Left is the new left pixel edge, which the
	/// filter bar uses to place the box 2 pixels in.
	/// </summary>
	public class VSGridColumnMovedEventArgs
	{

		private int _ColumnIndex;
		private int _NewIndex;
		private int _Left;

		/// <summary>
		/// Read-only once built, so one instance can be passed to several handlers.
		/// </summary>
		public VSGridColumnMovedEventArgs(int p_ColumnIndex, int p_NewIndex, int p_Left) : base()
		{
			_ColumnIndex = p_ColumnIndex;
			_NewIndex = p_NewIndex;
			_Left = p_Left;
		}

		public int ColumnIndex
		{
			get
			{
				return _ColumnIndex;
			}
		}

		public int NewIndex
		{
			get
			{
				return _NewIndex;
			}
		}

		public int Left
		{
			get
			{
				return _Left;
			}
		}
	}

	#endregion

}
