/*
 * A read-only DataGrid text column that draws its own cells. Each Paint raises CellFormat so a
 * handler can adjust brushes, font, image index or visibility. The cell then shows an ImageList
 * image, uses the base-class drawing, or is drawn by f_DrawCell, which picks a formatter by
 * ColumnType. The numeric and date formatters build a .NET format string once in f_Init_BoxFormat
 * and cache it until ThousandsVisible, LeftUnit or RightUnit is set again. PrintHeader and
 * PrintCell repeat the same drawing on a print Graphics with white and black brushes, and Paint
 * raises LocationChanged whenever the cell's left edge moves.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Reflection;

namespace CalreVo.Controls
{
	public class VSDataGridTextBoxColumn : DataGridTextBoxColumn
	{
		/// <summary>
		/// Passed as the table identifier in every VSFormatCellEventArgs, so CellFormat handlers
		/// can tell which table the cell belongs to.
		/// </summary>
		private int _Table;
		/// <summary>
		/// Sent in the cell event args and as both indexes of the LocationChanged args.
		/// </summary>
		private int _ColumnIndex;
		private ImageList _ImageList;
		/// <summary>
		/// Set by f_LoadBoolIcons, so the resource icons are read only once, on the first Boolean
		/// cell drawn.
		/// </summary>
		private bool _ImageLoaded;
		private eTextBoxColumnType _ColumnType;
		private System.Type _DataColumnType;
		protected StringFormat _StringFormat;
		/// <summary>
		/// Cleared by the unit and thousands setters, so the next formatter call rebuilds
		/// _BoxFormat.
		/// </summary>
		private bool _FormatLoaded;
		/// <summary>
		/// Index 0 is false, 1 is true, and 2 is true on the current row; any entry may be null, in
		/// which case nothing is drawn.
		/// </summary>
		private Image[] _BoolImage = new Image[3];
		private string _LeftUnit = "";
		private string _RightUnit = "";
		private string _BoxFormat = "";
		private string _ExportFormat = "";
		/// <summary>
		/// Only ZeroYesHide is tested; with it, a numeric or minute value of 0 draws as an empty
		/// string.
		/// </summary>
		private eTextBoxZero _ZeroValue;
		private bool _ThousandsVisible;
		protected bool _DBNullVisible;
		private bool _ExportVisible = true;
		private bool _SumVisible;
		private int _DecimalDigits;
		protected bool _ValueVisible = true;
		private bool _FilterVisible = true;
		private string _SumLeftText = "";
		private string _SumRightText = "";
		private bool _Autosize;
		private int _MinWidth;
		/// <summary>
		/// Last X at which Paint drew this column; it starts at 0.
		/// </summary>
		private int _Left;
		/// <summary>
		/// A date cell whose parsed value equals this draws blank; the default DateTime.MinValue
		/// blanks unset dates.
		/// </summary>
		private DateTime _MinDate;

		public event VSFormatCellEventHandler CellFormat;
		public event VSGridColumnMovedEventHandler LocationChanged;

		public VSDataGridTextBoxColumn(int Table, int Column)
			: this(Column)
		{
			// Runs after the single-argument constructor has already set every other default.
			this._Table = Table;
		}

		public VSDataGridTextBoxColumn(int p_ColumnIndex)
		{
			// Edit only opens the text box when ReadOnly is later set to false.
			this.ReadOnly = true;
			this._ColumnIndex = p_ColumnIndex;
			this._ColumnType = eTextBoxColumnType.String;
			this._ImageList = null;
			this._StringFormat = new StringFormat();
			this._StringFormat.Alignment = StringAlignment.Near;
			this._StringFormat.LineAlignment = StringAlignment.Center;
			this._StringFormat.Trimming = StringTrimming.EllipsisCharacter;
			this._StringFormat.FormatFlags = StringFormatFlags.NoWrap;
			this._ZeroValue = eTextBoxZero.ZeroYesHide;
			this._DecimalDigits = 2;
			_Left = 0;
			this._MinDate = DateTime.MinValue;
		}

		public ImageList ImageList
		{
			get { return this._ImageList; }
			set { this._ImageList = value; }
		}

		public eTextBoxColumnType ColumnType
		{
			get { return this._ColumnType; }
			set { this._ColumnType = value; }
		}

		internal int ColumnIndex
		{
			get { return this._ColumnIndex; }
			set { this._ColumnIndex = value; }
		}

		public Type DataColumnType
		{
			get { return this._DataColumnType; }
			set
			{
				this._DataColumnType = value;
				// Maps the CLR type onto ColumnType and overwrites any earlier ColumnType, so set
				// Pourcent, Text, DateTime or MinTimeSpan after this. Types not listed, such as
				// System.Single, become String.
				if (value == System.Type.GetType("System.Boolean")) { this._ColumnType = eTextBoxColumnType.Boolean; }
				else if (value == System.Type.GetType("System.Byte")) { this._ColumnType = eTextBoxColumnType.Integer; }
				else if (value == System.Type.GetType("System.Int16")) { this._ColumnType = eTextBoxColumnType.Integer; }
				else if (value == System.Type.GetType("System.Int32")) { this._ColumnType = eTextBoxColumnType.Integer; }
				else if (value == System.Type.GetType("System.Int64")) { this._ColumnType = eTextBoxColumnType.Integer; }
				else if (value == System.Type.GetType("System.Decimal")) { this._ColumnType = eTextBoxColumnType.Decimal; }
				else if (value == System.Type.GetType("System.Double")) { this._ColumnType = eTextBoxColumnType.Decimal; }
				else if (value == System.Type.GetType("System.DateTime")) { this._ColumnType = eTextBoxColumnType.Date; }
				else { this._ColumnType = eTextBoxColumnType.String; }
			}
		}

		public int DecimalDigits
		{
			get { return this._DecimalDigits; }
			set
			{
				// Values outside 0..10 fall back to 0; for example, 12 gives no decimals rather
				// than 10.
				if (value >= 0 & value <= 10) { this._DecimalDigits = value; }
				else { this._DecimalDigits = 0; }
			}
		}

		public eTextBoxZero ZeroValue
		{
			get { return this._ZeroValue; }
			set { this._ZeroValue = value; }
		}

		public bool ThousandsVisible
		{
			get { return this._ThousandsVisible; }
			set { this._ThousandsVisible = value; this._FormatLoaded = false; }
		}

		public bool DBNullVisible
		{
			get { return this._DBNullVisible; }
			set { this._DBNullVisible = value; }
		}

		public bool FilterVisible
		{
			get { return this._FilterVisible; }
			set { this._FilterVisible = value; }
		}

		public bool SumVisible
		{
			get { return this._SumVisible; }
			set { this._SumVisible = value; }
		}

		public string SumLeftText
		{
			get { return this._SumLeftText; }
			set { this._SumLeftText = value; }
		}

		public string SumRightText
		{
			get { return this._SumRightText; }
			set { this._SumRightText = value; }
		}

		public string LeftUnit
		{
			get { return _LeftUnit; }
			set { this._LeftUnit = value; this._FormatLoaded = false; }
		}

		public string RightUnit
		{
			get { return this._RightUnit; }
			set { this._RightUnit = value; this._FormatLoaded = false; }
		}

		public StringAlignment TextAlignment
		{
			get { return this._StringFormat.Alignment; }
			set { this._StringFormat.Alignment = value; }
		}

		public StringAlignment LineAlignment
		{
			get { return this._StringFormat.LineAlignment; }
			set { this._StringFormat.LineAlignment = value; }
		}

		public bool Autosize
		{
			get { return _Autosize; }
			set { _Autosize = value; }
		}

		public int MinWidth
		{
			get { return _MinWidth; }
			set { _MinWidth = value; }
		}

		/// <summary>
		/// Read-only here; Paint updates it.
		/// </summary>
		public int Left
		{
			get { return _Left; }
		}

		public DateTime MinDate
		{
			get { return this._MinDate; }
			set { this._MinDate = value; }
		}

		public bool ValueVisible
		{
			get { return _ValueVisible; }
			set { _ValueVisible = value; }
		}

		public string ExportFormat
		{
			get { return this._ExportFormat; }
			set { this._ExportFormat = value; }
		}

		public bool ExportVisible
		{
			get { return this._ExportVisible; }
			set { this._ExportVisible = value; }
		}

		private void f_LoadBoolIcons()
		{
			// Images come from a resource set embedded in this assembly; a missing name yields
			// null and leaves that slot empty.
			System.Resources.ResourceManager rm = new ResourceManager("Calrevo.Controls.resImages", this.GetType().Assembly);
			Icon oIcon;

			// With solid grid lines the boxless icons are used and false draws nothing; otherwise
			// three boxed icons are loaded. Each Icon is converted to a Bitmap and then disposed.
			if (this.DataGridTableStyle.GridLineStyle == DataGridLineStyle.Solid)
			{
				this._BoolImage[0] = null;
				oIcon = (Icon)rm.GetObject("Check16_NoBox");
				if (oIcon == null) { this._BoolImage[1] = null; }
				else { this._BoolImage[1] = oIcon.ToBitmap(); oIcon.Dispose(); }
				oIcon = (Icon)rm.GetObject("ReverseCheck16_NoBox");
				if (oIcon == null) { this._BoolImage[2] = null; }
				else { this._BoolImage[2] = oIcon.ToBitmap(); oIcon.Dispose(); }
			}
			else
			{
				oIcon = (Icon)rm.GetObject("NoCheck");
				if (oIcon == null) { this._BoolImage[0] = null; }
				else { this._BoolImage[0] = oIcon.ToBitmap(); oIcon.Dispose(); }
				oIcon = (Icon)rm.GetObject("Check");
				if (oIcon == null) { this._BoolImage[1] = null; }
				else { this._BoolImage[1] = oIcon.ToBitmap(); oIcon.Dispose(); }
				oIcon = (Icon)rm.GetObject("ReverseCheck");
				if (oIcon == null) { this._BoolImage[2] = null; }
				else { this._BoolImage[2] = oIcon.ToBitmap(); oIcon.Dispose(); }
			}
			this._ImageLoaded = true;
		}

		private void f_Init_BoxFormat()
		{
			// Set before the early return, so an explicit Format is also cached.
			this._FormatLoaded = true;
			// A Format set on the base column is used as is, and the units and thousands settings
			// are ignored.
			if (this.Format.Length > 0)
			{
				this._BoxFormat = this.Format;
				return;
			}

			switch (this._ColumnType)
			{
				case eTextBoxColumnType.Integer:
					if (this._ThousandsVisible == true)
					{
						this._BoxFormat = new string("#,0".ToCharArray());
					}
					else
					{
						this._BoxFormat = new string("0".ToCharArray());
					}
					// Units are wrapped in quotes so the custom format treats them as literal
					// text; for example, RightUnit "kg" turns "0" into 0 "kg", and 42 then prints
					// as 42 kg.
					if (this._LeftUnit.Length > 0) { this._BoxFormat = "\"" + this._LeftUnit + "\" " + this._BoxFormat; }
					if (this._RightUnit.Length > 0) { this._BoxFormat = this._BoxFormat + " \"" + this._RightUnit + "\""; }
					break;
				case eTextBoxColumnType.Decimal:
				case eTextBoxColumnType.Pourcent:
					if (this._ThousandsVisible == true)
					{
						// "#,0." has length 4, so padding to DecimalDigits + 4 adds one '0' per
						// digit; with 2 digits this gives "#,0.00", and 1234.5 prints as 1,234.50.
						this._BoxFormat = new string("#,0.".ToCharArray()).PadRight(this._DecimalDigits + 4, '0');
					}
					else
					{
						// Same padding without the group separator; with 2 digits, "0." becomes
						// "0.00".
						this._BoxFormat = new string("0.".ToCharArray()).PadRight(this._DecimalDigits + 2, '0');
					}
					if (this._LeftUnit.Length > 0) { this._BoxFormat = "\"" + this._LeftUnit + "\" " + this._BoxFormat; }
					if (this._RightUnit.Length > 0) { this._BoxFormat = this._BoxFormat + " \"" + this._RightUnit + "\""; }
					break;
				case eTextBoxColumnType.Date:
					// "d" is the culture's short date; "g" (next case) is short date plus short
					// time.
					this._BoxFormat = "d";
					break;
				case eTextBoxColumnType.DateTime:
					this._BoxFormat = "g";
					break;
				default:
					// String, Text and MinTimeSpan get no format unless Format is set; MinTimeSpan
					// then uses its own hours:minutes layout.
					this._BoxFormat = "";
					break;
			}
		}

		/// <summary>
		/// Parses the cell's string form back to Int32. Text that does not parse, such as the empty
		/// string of DBNull, draws blank. The catch returns a hash-mark string when ToString
		/// rejects the format.
		/// </summary>
		private string f_Format_Integer(string Value)
		{
			if (!this._FormatLoaded) { this.f_Init_BoxFormat(); }

			string iFormatString;

			try
			{
				Int32 iValue;
				if (Int32.TryParse(Value, out iValue))
				{
					if (iValue == 0 && _ZeroValue == eTextBoxZero.ZeroYesHide) { iFormatString = ""; }
					else { iFormatString = iValue.ToString(this._BoxFormat); }
				}
				else { iFormatString = ""; }
			}
			catch { iFormatString = "##########"; }

			return iFormatString;
		}

		/// <summary>
		/// Same flow as f_Format_Integer with Decimal; Pourcent cells also come here, so their
		/// value is shown as stored, without scaling.
		/// </summary>
		private string f_Format_Decimal(string Value)
		{
			if (!this._FormatLoaded) { this.f_Init_BoxFormat(); }

			string iFormatString;

			try
			{
				Decimal iValue;
				if (Decimal.TryParse(Value, out iValue))
				{
					if (iValue == 0 && this._ZeroValue == eTextBoxZero.ZeroYesHide) { iFormatString = ""; }
					else { iFormatString = iValue.ToString(this._BoxFormat); }
				}
				else
				{ iFormatString = ""; }
			}
			catch { iFormatString = "##########"; }

			return iFormatString;
		}

		/// <summary>
		/// Serves both Date and DateTime columns; the difference is only the cached "d" or "g"
		/// format. There is no catch, so text that does not parse simply yields an empty string.
		/// </summary>
		private string f_Format_Date(string Value)
		{
			if (!this._FormatLoaded) { this.f_Init_BoxFormat(); }

			string iFormatString;
			DateTime iValue;

			if (DateTime.TryParse(Value, out iValue))
			{
				if (iValue == this._MinDate) { iFormatString = ""; }
				else { iFormatString = iValue.ToString(this._BoxFormat); }
			}
			else { iFormatString = ""; }

			return iFormatString;
		}

		/// <summary>
		/// Treats the number as minutes. With no format it prints whole hours and two-digit
		/// minutes: 135 becomes 2:15, and 1500 becomes 25:00 because TotalHours is not capped at
		/// 24.
		/// </summary>
		private string f_Format_MinTimeSpan(string Value)
		{
			if (!this._FormatLoaded) { this.f_Init_BoxFormat(); }

			string iFormatString;

			try
			{
				Decimal iValue;
				if (Decimal.TryParse(Value, out iValue))
				{
					if (iValue == 0 && this._ZeroValue == eTextBoxZero.ZeroYesHide) { iFormatString = ""; }
					else
					{
						TimeSpan iDate = TimeSpan.FromMinutes(Convert.ToDouble(iValue));
						// A non-blank format goes to String.Format, so it must be a composite
						// format that refers to {0}.
						if (this._BoxFormat.Trim().Length > 0)
						{ iFormatString = String.Format(this._BoxFormat, iDate); }
						else
						{ iFormatString = Math.Floor(iDate.TotalHours).ToString() + ":" + iDate.Minutes.ToString().PadLeft(2, '0'); }
					}
				}
				else
				{ iFormatString = ""; }
			}
			catch { iFormatString = "##########"; }
			return iFormatString;
		}


		/// <summary>
		/// Shared by Paint and PrintCell. The background is filled before the visibility check, so
		/// a hidden value still clears the cell.
		/// </summary>
		internal virtual void f_DrawCell(Graphics g, VSFormatCellEventArgs e, Rectangle p_CellBounds, Object p_CellValue)
		{
			g.FillRectangle(e.BackBrush, p_CellBounds);
			if (!this._ValueVisible || !e.ValueVisible) { return; }

			// When DBNullVisible is set, the placeholder takes priority over the column type;
			// otherwise DBNull reaches the formatters as an empty string and draws blank.
			if (this._DBNullVisible && p_CellValue is System.DBNull)
			{
				g.DrawString("<DBNull>", e.TextFont, e.ForeBrush, p_CellBounds, this._StringFormat);
			}
			else
			{
				switch (this._ColumnType)
				{
					case eTextBoxColumnType.String:
					case eTextBoxColumnType.Text:
						g.DrawString(p_CellValue.ToString(), e.TextFont, e.ForeBrush, p_CellBounds, this._StringFormat);
						break;

					case eTextBoxColumnType.Integer:
						g.DrawString(this.f_Format_Integer(p_CellValue.ToString()), e.TextFont, e.ForeBrush, p_CellBounds, this._StringFormat);
						break;

					case eTextBoxColumnType.Decimal:
					case eTextBoxColumnType.Pourcent:
						g.DrawString(this.f_Format_Decimal(p_CellValue.ToString()), e.TextFont, e.ForeBrush, p_CellBounds, this._StringFormat);
						break;

					case eTextBoxColumnType.Date:
					case eTextBoxColumnType.DateTime:
						g.DrawString(this.f_Format_Date(p_CellValue.ToString()), e.TextFont, e.ForeBrush, p_CellBounds, this._StringFormat);
						break;

					case eTextBoxColumnType.MinTimeSpan:
						g.DrawString(this.f_Format_MinTimeSpan(p_CellValue.ToString()), e.TextFont, e.ForeBrush, p_CellBounds, this._StringFormat);
						break;

					case eTextBoxColumnType.Boolean:
						if (!this._ImageLoaded) { this.f_LoadBoolIcons(); }
						// The 16x16 image is centred horizontally and aligned to the top of the
						// cell.
						Rectangle iRect = new Rectangle(p_CellBounds.X + (p_CellBounds.Width - 16) / 2, p_CellBounds.Y, 16, 16);
						int iBitmap;
						// "true" and "false" match in any case; any other string is parsed as an
						// int, and a failed parse leaves 0, so "1" shows checked and "abc" shows
						// unchecked.
						if (p_CellValue is string)
						{
							string iValue = p_CellValue.ToString();
							if (iValue.ToLower() == "false") iBitmap = 0;
							else if (iValue.ToLower() == "true") iBitmap = 1;
							else int.TryParse(iValue, out iBitmap);
						}
						else if (p_CellValue is System.DBNull)
						{ iBitmap = 0; }
						else if (p_CellValue is bool)
						{
							iBitmap = Convert.ToBoolean(p_CellValue) ? 1 : 0;
						}
						else
						{ int.TryParse(p_CellValue.ToString(), out iBitmap); }

						// On the current row a true value switches to the reversed icon.
						if (iBitmap == 1 & e.RowState == eDataGridRowState.Current) { iBitmap = 2; }
						// Values outside 0..2, for example 5 or -1, draw nothing.
						if (iBitmap >= 0 && iBitmap < this._BoolImage.Length && this._BoolImage[iBitmap] != null) { g.DrawImage(this._BoolImage[iBitmap], iRect); }
						break;
				}
			}
		}

		/// <summary>
		/// Prints the caption centred and one line high, because the height is forced to the
		/// column's FontHeight.
		/// </summary>
		public void PrintHeader(Graphics g, Rectangle p_HeaderBounds, Font p_HeaderFont)
		{
			SolidBrush iBrush = new SolidBrush(Color.Black);

			object iCaption;
			iCaption = this.HeaderText;

			p_HeaderBounds.Height = this.FontHeight;

			StringFormat iStringFormat = new StringFormat();
			iStringFormat.Alignment = StringAlignment.Center;
			iStringFormat.LineAlignment = StringAlignment.Center;
			iStringFormat.Trimming = StringTrimming.EllipsisCharacter;
			iStringFormat.FormatFlags = StringFormatFlags.NoWrap;

			g.DrawString(iCaption.ToString(), p_HeaderFont, iBrush, p_HeaderBounds, iStringFormat);

			iBrush.Dispose();
		}

		/// <summary>
		/// Raises the same CellFormat event as Paint, so printed cells follow the on-screen
		/// formatting, but with white background and black text as defaults.
		/// </summary>
		public void PrintCell(Graphics g, Rectangle p_CellBounds, Object p_CellValue, System.Int32 p_RowNum)
		{
			SolidBrush iBackBrush = new SolidBrush(Color.White);
			SolidBrush iForeBrush = new SolidBrush(Color.Black);
			VSFormatCellEventArgs e = new VSFormatCellEventArgs(this._Table, this._ColumnIndex, p_RowNum, this.DataGridTableStyle.DataGrid.Font, iBackBrush, iForeBrush);

			if (CellFormat != null) { CellFormat(this, e); }
			// The printed row height is the height of the font chosen by the handler.
			p_CellBounds.Height = (int)Math.Round((double)e.TextFont.GetHeight(g));

			// When an image index is set and an ImageList exists, only the image is printed; the
			// text and the background fill are skipped.
			if (_ImageList != null && e.ImageIndex != -1)
			{
				if (e.ImageIndex > -1 && e.ImageIndex < this._ImageList.Images.Count)
				{
					Image iImage = this._ImageList.Images[e.ImageIndex];
					Rectangle iRect = new Rectangle(p_CellBounds.X, p_CellBounds.Y, iImage.Size.Width, p_CellBounds.Height);
					g.DrawImage(iImage, iRect);
				}
			}
			else
			{ this.f_DrawCell(g, e, p_CellBounds, p_CellValue); }

			// A font swapped in by the handler is disposed here, so a handler must hand over a
			// font it does not keep.
			if (e.TextFont != this.DataGridTableStyle.DataGrid.Font) { e.TextFont.Dispose(); }
			iBackBrush.Dispose();
			iForeBrush.Dispose();
		}

		protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, bool ReadOnly,
		  string InstantText, bool CellIsVisible)
		{
			// Uses the ReadOnly property and ignores the parameter; when editing is allowed, the
			// base class always gets false.
			if (!this.ReadOnly) { base.Edit(Source, Rownum, Bounds, false, InstantText, CellIsVisible); }
		}

		/// <summary>
		/// Empty virtual hook for derived columns.
		/// </summary>
		internal virtual void Refresh() { }

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
		  Brush backbrush, Brush forebrush, bool alignToRight)
		{
			System.Drawing.Font iFontTemp = this.DataGridTableStyle.DataGrid.Font;
			VSFormatCellEventArgs e = new VSFormatCellEventArgs(this._Table, this._ColumnIndex, rowNum, iFontTemp, backbrush, forebrush);

			if (CellFormat != null) { CellFormat(this, e); }

			// Because _Left starts at 0, the first paint at a non-zero X also raises
			// LocationChanged; afterwards the event is raised only when scrolling or a column
			// resize shifts X.
			if (this._Left != bounds.X)
			{
				this._Left = bounds.X;
				VSGridColumnMovedEventArgs f = new VSGridColumnMovedEventArgs(_ColumnIndex, _ColumnIndex, bounds.X);
				if (LocationChanged != null) { LocationChanged(this, f); }
			}
			else
			{ this._Left = bounds.X; }

			// In image mode no text is drawn. The image fills the left strip and the rest is
			// filled with the handler's brush; an out-of-range index leaves the whole cell filled.
			if (_ImageList != null && e.ImageIndex != -1)
			{
				if (e.ImageIndex > -1 && e.ImageIndex < this._ImageList.Images.Count)
				{
					Image iImage = this._ImageList.Images[e.ImageIndex];
					Rectangle iRect = new Rectangle(bounds.X, bounds.Y, iImage.Size.Width, bounds.Height);
					// The image strip takes the grid's brush when base drawing is requested, and
					// the handler's brush otherwise.
					if (e.UseBaseClassDrawing) { g.FillRectangle(backbrush, iRect); }
					else { g.FillRectangle(e.BackBrush, iRect); }
					g.DrawImage(iImage, iRect);
					bounds.X = bounds.X + iRect.Width;
					bounds.Width = bounds.Width - iRect.Width;
				}
				g.FillRectangle(e.BackBrush, bounds);
			}

			else if (e.UseBaseClassDrawing) { base.Paint(g, bounds, source, rowNum, backbrush, forebrush, alignToRight); }
			else { this.f_DrawCell(g, e, bounds, this.GetColumnValueAtRow(source, rowNum)); }

			// Same ownership rule as in PrintCell: only a font the handler replaced is disposed,
			// never the grid's own font.
			if (e.TextFont != iFontTemp) { e.TextFont.Dispose(); }
		}
	}
}
