/*
 * Paints a text grid cell so that values repeated in the row above or below stand out. The whole
 * text is drawn in red when it equals a neighbour's text, ignoring case; otherwise each word it
 * shares with a neighbour is drawn in green. Paint stores the lowercased neighbour texts and a
 * clone of the fore brush in fields before calling the base painter. f_DrawCell reads those
 * fields, so its result depends on the last Paint call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CalreVo.Controls
{
	public class VSDataGridColorTextBoxColumn : VSDataGridTextBoxColumn
	{
		private string _OverCellValue;
		private string _BelowCellValue;
		private System.Drawing.Brush _ForeBrush;
		/// <summary>
		/// Both highlight brushes belong to the column and are released in Dispose.
		/// </summary>
		private System.Drawing.Brush _EqualBrush = new SolidBrush(System.Drawing.Color.Red);
		private System.Drawing.Brush _WordBrush = new SolidBrush(System.Drawing.Color.Green);

		public VSDataGridColorTextBoxColumn(int Table, int Column)
			: base(Table, Column)
		{
		}

		public VSDataGridColorTextBoxColumn(int p_ColumnIndex)
			: base(p_ColumnIndex)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this._ForeBrush != null)
				{
					this._ForeBrush.Dispose();
				}
				this._EqualBrush.Dispose();
				this._WordBrush.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Brush backbrush, System.Drawing.Brush forebrush, bool alignToRight)
		{
			if (this._ForeBrush != null)
			{
				this._ForeBrush.Dispose();
			}
			// Each Paint frees the previous clone, so only one copy is held at a time until
			// Dispose frees it.
			this._ForeBrush = (Brush)(forebrush.Clone());

			if (rowNum == 0)
			{
				_OverCellValue = "";
			}
			else
			{
				_OverCellValue = this.GetColumnValueAtRow(source, rowNum - 1).ToString().ToLower();
			}

			// The last row has no row below, so an empty string stands in. For example, with 5
			// rows, row 4 is compared only with row 3.
			if (rowNum == ((VSDataGrid)DataGridTableStyle.DataGrid).f_Get_RowCount() - 1)
			{
				_BelowCellValue = "";
			}
			else
			{
				_BelowCellValue = this.GetColumnValueAtRow(source, rowNum + 1).ToString().ToLower();
			}

			base.Paint(g, bounds, source, rowNum, backbrush, forebrush, alignToRight);
		}

		internal override void f_DrawCell(Graphics g, VSFormatCellEventArgs e, Rectangle p_CellBounds, object p_CellValue)
		{
			g.FillRectangle(e.BackBrush, p_CellBounds);

			if (!_ValueVisible || !e.ValueVisible)
			{
				return;
			}

			if (_DBNullVisible && (p_CellValue is DBNull))
			{
				g.DrawString("<DBNull>", e.TextFont, e.ForeBrush, p_CellBounds, _StringFormat);
				return;
			}

			string sValue = p_CellValue.ToString();

			Pen PenEvent1 = new Pen(e.ForeBrush);
			Pen PenEvent2 = new Pen(_ForeBrush);

			// When the brush given with the event has a different color from the one saved in
			// Paint, the plain text is drawn with no highlighting. The pens are disposed only on
			// the other branch.
			if (PenEvent1.Color != PenEvent2.Color)
			{
				g.DrawString(sValue, e.TextFont, e.ForeBrush, p_CellBounds, _StringFormat);
				return;
			}
			else
			{
				PenEvent1.Dispose();
				PenEvent2.Dispose();
			}

			if (String.Compare(sValue, _BelowCellValue, true) == 0 || String.Compare(sValue, _OverCellValue, true) == 0) //la valeur de la cellule courante est semblable à la valeur de la cellule en dessous ou au-dessus
			{
				g.DrawString(sValue, e.TextFont, _EqualBrush, p_CellBounds, _StringFormat);
			}
			else
			{
				System.Collections.Generic.List<string> lst1 = new List<string>();
				System.Collections.Generic.List<string> lst2 = new List<string>();
				string val;
				bool isExist = false;

				// A space is put before each hyphen so it starts its own word; for example
				// "jean-paul" splits into "jean" and "-paul". Empty words of the current cell
				// and words of 0 or 1 character of the neighbour cells are skipped.
				foreach (string s in sValue.Replace("-", " -").Split(' '))
				{
					val = s;
					if (val.Length > 0)
					{
						lst1.Add(val);
					}
				}

				foreach (string s in _BelowCellValue.Replace("-", " -").Split(' '))
				{
					val = s;
					if (val.Trim().Length > 1)
					{
						lst2.Add(val);
					}
				}

				foreach (string s in _OverCellValue.Replace("-", " -").Split(' '))
				{
					val = s;
					if (val.Trim().Length > 1)
					{
						lst2.Add(val);
					}
				}

				foreach (string valString in lst1)
				{
					val = valString;
					// The neighbour words are already lowercase from Paint, so the current word is
					// lowercased here to match them.
					if (lst2.Contains(val.ToLower()))
					{
						isExist = true;
						break;
					}
				}

				if (isExist == false) //aucun mot de la cellule courante n'existe dans les cellules voisines
				{
					g.DrawString(sValue, e.TextFont, e.ForeBrush, p_CellBounds, _StringFormat);
					return;
				}

				val = "";
				float l;
				// The words are drawn one by one, and the X position moves right by the measured
				// width of the previous piece. Each piece after the first gets a leading space
				// unless it starts with a hyphen. For example, "red-blue sky" is drawn as "red",
				// then "-blue", then " sky".
				for (int i = 0, loopTo = lst1.Count - 1; i <= loopTo; i++)
				{
					if (i == 0)
					{
						val = lst1[i];
					}
					else
					{
						l = g.MeasureString(val, e.TextFont).Width;
						p_CellBounds.X += System.Convert.ToInt32(Math.Floor(l));
						if (lst1[i].StartsWith("-"))
						{
							val = lst1[i];
						}
						else
						{
							val = " " + lst1[i];
						}
					}

					// The word is drawn green only if it appears among the neighbour words of two
					// or more characters.
					if (lst2.Contains(lst1[i].ToLower()))
					{
						g.DrawString(val, e.TextFont, _WordBrush, p_CellBounds, _StringFormat);
					}
					else
					{
						g.DrawString(val, e.TextFont, e.ForeBrush, p_CellBounds, _StringFormat);
					}
				}
			}
		}
	}
}
