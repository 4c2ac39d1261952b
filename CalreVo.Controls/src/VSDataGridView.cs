using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
	public partial class VSDataGridView : DataGridView
	{

		//+--------------------------------------------------------------------------------------+
		//|                               Private Methods                                        |
		//+--------------------------------------------------------------------------------------+
		/// <summary>
		/// Lorsqu'on rentre une touche, on vérifie s'il y a une correspondance pour se positionner
		/// sur celle-ci.
		/// </summary>
		/// <param name="p_KeyChar">Caractère de la touche du clavier</param>
		private void f_KeySearch_Go(char p_KeyChar)
		{
			// -1 means no column is configured for type-to-search, so keys are ignored.
			if (_KeySearchColumn == -1)
			{
				return;
			}
			// Letters are lowered so the match ignores case. The cell text is lowered the same way
			// below.
			if (Char.IsLetter(p_KeyChar))
			{
				p_KeyChar = Char.ToLower(p_KeyChar);
			}
			// A new character restarts the search from the top. Pressing the same character again
			// continues from the last match, which cycles through the rows that share that first
			// letter.
			if (p_KeyChar != _KeySearchChar)
			{
				_KeySearchRow = -1;
				_KeySearchChar = p_KeyChar;
			}

			int v_RowFound = -1;
			if (_KeySearchRow < RowCount - 1)
			{
				for (int i = _KeySearchRow + 1; i <= RowCount - 1; i++)
				{
					if (this[_KeySearchColumn, i].Value != null && this[_KeySearchColumn, i].Value is DBNull == false)
					{
						if (this[_KeySearchColumn, i].Value.ToString().ToLower().StartsWith(p_KeyChar.ToString()))
						{
							v_RowFound = i;
							break;
						}
					}
				}
			}
			// Wrap around. If nothing matched after the last hit, the search scans the rows before
			// it, so the last hit row itself is checked last.
			if (v_RowFound == -1 && _KeySearchRow > 0)
			{
				for (int i = 0; i <= _KeySearchRow - 1; i++)
				{
					if (this[_KeySearchColumn, i].Value != null && this[_KeySearchColumn, i].Value is DBNull == false)
					{
						if (this[_KeySearchColumn, i].Value.ToString().ToLower().StartsWith(p_KeyChar.ToString()))
						{
							v_RowFound = i;
							break;
						}
					}
				}
			}
			if (v_RowFound > -1)
			{
				_KeySearchRow = v_RowFound;
				Rows[v_RowFound].Selected = true;
			}
		}

		/// <summary>
		/// Déselectionne la liste des lignes qui est en mode multiselect.
		/// </summary>
		/// <param name="p_BeginIndex">On commence par celle-ci.</param>
		/// <param name="p_EndIndex">On termine par celle-ci.</param>
		private void f_UnSelectRange(int p_BeginIndex, int p_EndIndex)
		{
			// Accepts the range in either order, so a drag upward (begin greater than end) clears
			// the same rows as a drag downward. Indexes outside 0..Rows.Count-1 are skipped rather
			// than thrown on, so callers may pass begin-1 or end+1 at the edges of the grid.
			if (p_BeginIndex < p_EndIndex)
			{
				for (int i = p_BeginIndex; i <= p_EndIndex; i++)
				{
					if (i >= 0 && i < this.Rows.Count)
					{
						this.Rows[i].Selected = false;
					}
				}
			}
			else
			{
				if (p_BeginIndex == p_EndIndex)
				{
					if (p_BeginIndex >= 0 && p_BeginIndex < this.Rows.Count)
					{
						this.Rows[p_BeginIndex].Selected = false;
					}
				}
				else
				{
					for (int i = p_EndIndex; i <= p_BeginIndex; i++)
					{
						if (i >= 0 && i < this.Rows.Count)
						{
							this.Rows[i].Selected = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Sélectionne la liste des lignes qui est en mode multiselect.
		/// </summary>
		/// <param name="p_BeginIndex">On commence par celle-ci.</param>
		/// <param name="p_EndIndex">On termine par celle-ci.</param>
		private void f_SelectRange(int p_BeginIndex, int p_EndIndex)
		{
			// Same ordering and bounds rules as f_UnSelectRange. Rows already selected stay
			// selected, since this only sets Selected to true.
			if (p_BeginIndex < p_EndIndex)
			{
				for (int i = p_BeginIndex; i <= p_EndIndex; i++)
				{
					if (i >= 0 && i < this.Rows.Count)
					{
						this.Rows[i].Selected = true;
					}
				}
			}
			else
			{
				if (p_BeginIndex == p_EndIndex)
				{
					if (p_BeginIndex >= 0 && p_BeginIndex < this.Rows.Count)
					{
						this.Rows[p_BeginIndex].Selected = true;
					}
				}
				else
				{
					for (int i = p_EndIndex; i <= p_BeginIndex; i++)
					{
						if (i >= 0 && i < this.Rows.Count)
						{
							this.Rows[i].Selected = true;
						}
					}
				}
			}
		}
		/// <summary>
		/// Comme le précédent mais inverse les options sélectionnées si on passe au travers d'elle à cause d'un cliquer
		/// et glisser.
		/// </summary>
		/// <param name="p_RowIndex">Ligne à sélectionner</param>
		/// <param name="p_BeginIndex">Ligne qui commence la plage de sélection</param>
		/// <param name="p_EndIndex">Ligne qui termine la plage de sélection</param>
		private void f_SelectRange(int p_RowIndex, int p_BeginIndex, int p_EndIndex)
		{
			// p_BeginIndex is the anchor row of the drag and p_EndIndex the row reached on the
			// previous move. Only the rows between the old end and the new row p_RowIndex are
			// changed, so rows outside the anchor-to-new-row range are cleared. Example: anchor 5,
			// old end 9, new row 7 clears rows 8 and 9 and leaves 5 to 7 selected.
			if (p_RowIndex < 0 || p_RowIndex >= Rows.Count)
			{
				return;
			}
			if (p_BeginIndex < p_EndIndex)
			{	//Ascendant
				// The drag crossed back over the anchor. Rows from the new row up to the anchor
				// are selected, and everything past the anchor down to the old end is cleared.
				if (p_RowIndex < p_BeginIndex)
				{
					f_SelectRange(p_RowIndex, p_BeginIndex - 1);
					f_UnSelectRange(p_BeginIndex + 1, p_EndIndex);
				}
				else if (p_RowIndex == p_BeginIndex)
				{
					f_UnSelectRange(p_BeginIndex + 1, p_EndIndex);
				}
				else if (p_RowIndex < p_EndIndex)
				{
					f_UnSelectRange(p_RowIndex + 1, p_EndIndex);
				}
				else if (p_RowIndex == p_EndIndex)
				{
				}
				else
				{
					f_SelectRange(p_EndIndex + 1, p_RowIndex);
				}
			}
			else if (p_BeginIndex == p_EndIndex)
			{	//Equal
				if (p_RowIndex < p_BeginIndex)
				{
					f_SelectRange(p_RowIndex, p_BeginIndex - 1);
				}
				else if (p_RowIndex == p_BeginIndex)
				{
				}
				else
				{
					f_SelectRange(p_EndIndex + 1, p_RowIndex);
				}
			}
			else
			{	//Descendant
				// Mirror of the ascending case for a drag that started below and moved upward. The
				// same reasoning applies with the comparisons reversed.
				if (p_RowIndex > p_BeginIndex)
				{
					f_SelectRange(p_BeginIndex + 1, p_RowIndex);
					f_UnSelectRange(p_EndIndex, p_BeginIndex - 1);
				}
				else if (p_RowIndex == p_BeginIndex)
				{
					f_UnSelectRange(p_BeginIndex - 1, p_EndIndex);
				}
				else if (p_RowIndex < p_EndIndex)
				{
					f_SelectRange(p_RowIndex, p_EndIndex - 1);
				}
				else if (p_RowIndex == p_EndIndex)
				{
				}
				else
				{
					f_UnSelectRange(p_EndIndex, p_RowIndex - 1);
				}
			}

		}

		/// <summary>
		/// This function will compare two object and consider them equal even if they are like DBNull type.
		/// </summary>
		/// <param name="p_A">First comparison object</param>
		/// <param name="p_B">Second comparison object</param>
		private bool f_Tool_ColumnEqual(object p_A, object p_B)
		{
			// DBNull never equals a real value, but two DBNulls count as the same group. This
			// keeps consecutive empty break values in one group.
			if (p_A == DBNull.Value && p_B == DBNull.Value)
			{
				return true;
			}
			if (p_A == DBNull.Value || p_B == DBNull.Value)
			{
				return false;
			}
			return object.Equals(p_A, p_B);
		}
		/// <summary>
		/// This function will calculate the virtual printing of current data and send it to the printer object
		/// </summary>
		/// <param name="e">PrintPageEventArgs passed from printing event</param>
		/// <param name="p_Location">Point Location for Report Start</param>
		/// <param name="p_MaxLines">Max Lines allowed per page</param>
		/// <param name="p_flag_FullPage">If we want to print full page or not</param>
		/// <param name="p_Echelle">Scale applied to the printable area of the page</param>
		private void f_PrintGrid(PrintPageEventArgs e, Point p_Location, int p_MaxLines, bool p_flag_FullPage, float p_Echelle)
		{

			// This runs once per PrintPage event. Printing state such as _RowNumPrint, _PageNum,
			// the sums and _BreakValue is kept in fields across pages and reset only when the last
			// page is done.
			_ePrint = e;
			_LeftXPrint = p_Location.X;
			_CurrentYPrint = p_Location.Y;
			_flag_Printing = true;
			_flag_Break_Detected = false;
			// The page area is divided by the scale, so a scale of 0.5 on a 700-unit-wide margin
			// gives a 1400-unit logical page. p_Echelle must not be zero.
			_PageBounds = new Rectangle(_ePrint.MarginBounds.X, _ePrint.MarginBounds.Y, (int)Math.Round((_ePrint.MarginBounds.Width / p_Echelle)), (int)Math.Round((_ePrint.MarginBounds.Height / p_Echelle)));

			GetDisplayIndexTable();

			// A break is only used when the named column exists and is a plain text column or a
			// VSDataGridViewColumn. Otherwise the report prints with no groups.
			_flag_Break_Activated = _BreakMappingName.Length > 0;
			if (_flag_Break_Activated && (Columns[_BreakMappingName] == null || (Columns[_BreakMappingName].GetType() != typeof(DataGridViewTextBoxColumn) && Columns[_BreakMappingName].GetType() != typeof(VSDataGridViewColumn))))
			{
				_flag_Break_Activated = false;
			}


			// _RowNumPrint is 0 only on the first page of a job. Sums and the first break value
			// are seeded here and must not be reset on later pages.
			if (_RowNumPrint == 0)
			{//First printing of Print Job
				_ReportSum = new double[Columns.Count];
				_BreakSum = new double[Columns.Count];
				for (int c = 0; c <= _ReportSum.GetUpperBound(0); c++)
				{
					_ReportSum[c] = 0;
					_BreakSum[c] = 0;
				}
				if (_flag_Break_Activated && this.RowCount > 0)
				{
					_BreakValue = Rows[0].Cells[Columns[_BreakMappingName].Index].Value;
				}
				else
				{
					_BreakValue = "";
				}
				_BreakSumValue = "";
			}

			f_PrintHeaders(p_flag_FullPage);
			object v_BreakValue;
			for (int i = _RowNumPrint; i <= RowCount - 1; i++)
			{
				f_PrintRow(this.Rows[i], i);
				if (this.CellBorderStyle != DataGridViewCellBorderStyle.None)
				{
					f_PrintLine();
				}
				// When not printing full pages, p_MaxLines caps the total row index. The caps are
				// not per page: the count runs from row 0 of the grid.
				if (p_flag_FullPage == false && i == p_MaxLines - 1)
				{
					break;
				}
				else if (i < RowCount - 1)
				{
					// A change of the break value ends the page, so every group starts on a new
					// page. The group that just finished is saved in _BreakSumValue for its
					// subtotal label.
					if (_flag_Break_Activated)
					{
						v_BreakValue = Rows[i + 1].Cells[Columns[_BreakMappingName].Index].Value;
						if (!f_Tool_ColumnEqual(_BreakValue, v_BreakValue))
						{
							_flag_Break_Detected = true;
							_BreakSumValue = _BreakValue;
							_BreakValue = v_BreakValue;
							e.HasMorePages = true;
							_RowNumPrint = i + 1;
							break;
						}
					}
					// The overflow check runs after the row is drawn, so the last row on a page
					// can cross the bottom edge.
					if (_CurrentYPrint > _PageBounds.Bottom)
					{
						e.HasMorePages = true;
						_RowNumPrint = i + 1;
						break;
					}
				}
			}

			// This is the subtotal of a group closed by a break. The end-of-report branch below
			// prints the subtotal of the final group.
			if (_flag_Break_Detected && _BreakSumPrinted)
			{
				f_PrintBreakSum();
			}

			if (e.HasMorePages == false)
			{
				if (_BreakSumPrinted)
				{
					_BreakSumValue = _BreakValue;
					f_PrintBreakSum();
				}
				if (_ReportSumPrinted)
				{
					f_PrintReportSum();
				}
				// Reset for the next print job. Otherwise the next job would resume at the old row
				// and page number.
				_RowNumPrint = 0;
				_PageNum = 0;
			}
			_flag_Printing = false;

		}
		/// <summary>
		/// Print titles, page number and headers of columns
		/// </summary>
		/// <param name="p_flag_Page">If this page should have pagenum text aligned to right</param>
		private void f_PrintHeaders(bool p_flag_Page)
		{
			Rectangle r = new Rectangle();
			Rectangle rTmp2 = new Rectangle();
			string strPage;
			StringFormat prtformat = new StringFormat();

			//' Calculate the area for the first title.
			r.X = _LeftXPrint;
			r.Y = _CurrentYPrint;
			r.Width = _PageBounds.Width;
			r.Height = (int)Math.Round(_TitleFont.GetHeight(_ePrint.Graphics));

			prtformat.Alignment = StringAlignment.Center;
			prtformat.LineAlignment = StringAlignment.Center;
			prtformat.Trimming = StringTrimming.EllipsisCharacter;
			prtformat.FormatFlags = StringFormatFlags.NoWrap;
			_ePrint.Graphics.DrawString(_Title, _TitleFont, Brushes.Black, r, prtformat);

			if (_SubTitle.Trim().Length > 0)
			{
				_CurrentYPrint = (int)Math.Round(_CurrentYPrint + _TitleFont.GetHeight(_ePrint.Graphics));
				r.X = _LeftXPrint;
				r.Y = _CurrentYPrint;
				r.Width = _PageBounds.Width;
				r.Height = (int)Math.Round(_TitleFont.GetHeight(_ePrint.Graphics));
				_ePrint.Graphics.DrawString(_SubTitle, _TitleFont, Brushes.Black, r, prtformat);
			}

			// _PageNum is advanced only when headers are drawn with page numbers. The text is
			// right-aligned on the subtitle line, or on the title line when there is no subtitle.
			if (p_flag_Page)
			{
				_PageNum++;
				strPage = "Page " + _PageNum.ToString();
				prtformat.Alignment = StringAlignment.Far;
				_ePrint.Graphics.DrawString(strPage, this.Font, Brushes.Black, r, prtformat);
				_CurrentYPrint += r.Height * 3;
			}
			else
			{
				_CurrentYPrint += r.Height + 3;
			}

			//' Calculate the area for the column headers.
			r.X = _LeftXPrint;
			r.Y = _CurrentYPrint;
			r.Width = 0;
			r.Height = ColumnHeadersHeight;

			prtformat.Alignment = StringAlignment.Center;
			prtformat.LineAlignment = StringAlignment.Center;
			prtformat.Trimming = StringTrimming.EllipsisCharacter;
			prtformat.FormatFlags = StringFormatFlags.NoWrap;



			//reserver l'espace pour le groupe 
			if (GroupExiste())
			{
				r.Y = r.Y + 20;
				_CurrentYPrint += 20;
			}


			//le template
			int nS = 0;
			bool boolPrintTxt;
			int currentIndex = -1;
			int nbColGr = 0;

			// Template columns from the row header are drawn first, left of the grid columns. Row
			// and sum printing must walk them the same way so the columns line up.
			foreach (VSDataGridViewColumn dc in RowTemplate.HeaderCell.Columns.Values)
			{
				nS++;
				r.X += r.Width;

				boolPrintTxt = false;

				//' If the TempRight is outside off the printable page than we are done.
				if (r.X > _PageBounds.Right)
				{
					break;
				}
				//' If the Right of the cell is outside off the printable page, we have to cut it.
				//' We only print until the end off the page. So we set cellWidth to end of page.

				r.Width = dc.Width;
				// A column that crosses the right edge is clipped and ends the header. Columns
				// further right are not printed.
				if (r.X + r.Width > _PageBounds.Right)
				{
					r.Width = _PageBounds.Right - r.X;
					boolPrintTxt = true;
				}

				_ePrint.Graphics.DrawString(dc.Name, dc.HeaderCell.InheritedStyle.Font, Brushes.Black, r, prtformat);

				if (boolPrintTxt)
				{
					break;
				}

			}

			//le datagridview
			for (int i = 0; i <= Columns.Count - 1; i++)
			{
				VSDataGridViewColumn dc = Columns[_DisplayIndexTable[i]];
				if (dc.Visible)
				{
					r.X += r.Width;

					//' Default set to false.
					boolPrintTxt = false;

					//' If the TempRight is outside off the printable page than we are done.
					if (r.X > _PageBounds.Right)
					{
						break;
					}
					//' If the Right of the cell is outside off the printable page, we have to cut it.
					//' We only print until the end off the page. So we set cellWidth to end of page.
					r.Width = dc.Width;
					if (r.X + r.Width > _PageBounds.Right)
					{
						r.Width = _PageBounds.Right - r.X;
						//' Set it true becuase we reach the end of the page and have to stop printing.
						boolPrintTxt = true;
					}

					_ePrint.Graphics.DrawString(dc.HeaderText, dc.HeaderCell.InheritedStyle.Font, Brushes.Black, r, prtformat);

					//le group
					if (dc.GetHeaderCell.Groupe != null)
					{
						rTmp2 = r;
						rTmp2.Y = rTmp2.Y - 20;

						VSDatagridViewHeaderGroup gr = dc.GetHeaderCell.Groupe;

						// A group caption is drawn once, at its first visible column. Columns that
						// follow with the same NumGroup are skipped.
						if (gr.NumGroup != currentIndex)
						{
							currentIndex = gr.NumGroup;

							nbColGr = nS - 1;
							for (int j = 0; j <= gr.ColumnsCount - 1; j++)
							{
								if (gr.getColumn((short)j).Visible)
								{
									nbColGr++;
								}
							}

							_ePrint.Graphics.DrawString(gr.Libelle, dc.HeaderCell.InheritedStyle.Font, Brushes.Black, rTmp2, prtformat);

						}
					}

					if (boolPrintTxt)
					{
						break;
					}

				}
			}

			//' Update the value for Y coordinate.
			_CurrentYPrint += r.Height;

			//' Change TempRight to the end of last printed cell then print a
			//' line border to it on the bottom.
			r.X += r.Width;
			if (r.X > _PageBounds.Right)
			{
				r.X = _PageBounds.Right;
			}
			// _RightXPrint is the right end of the last header drawn. Every later separator line
			// uses it as its width.
			_RightXPrint = r.X;
			f_PrintLine();

		}
		/// <summary>
		/// Print the line above of the row
		/// </summary>
		private void f_PrintLine()
		{
			_ePrint.Graphics.DrawLine(Pens.Black, _LeftXPrint, _CurrentYPrint, _RightXPrint, _CurrentYPrint);
			// Each separator takes 3 units of vertical space.
			_CurrentYPrint += 3;
		}
		/// <summary>
		/// Each row is printed separetly starting with left on each row
		/// </summary>
		/// <param name="p_Row">The Row Object</param>
		/// <param name="p_rownum">The Row Number</param>
		private void f_PrintRow(DataGridViewRow p_Row, int p_rownum)
		{
			Rectangle r = new Rectangle();
			bool boolPrintTxt;
			DataGridViewCellStyle gs;
			object v;

			StringFormat prtformat = new StringFormat();
			prtformat.Alignment = StringAlignment.Near;
			prtformat.LineAlignment = StringAlignment.Center;
			prtformat.Trimming = StringTrimming.EllipsisCharacter;
			prtformat.FormatFlags = StringFormatFlags.NoWrap;

			r.X = _LeftXPrint;
			r.Y = _CurrentYPrint;
			r.Width = 0;
			r.Height = p_Row.Height;


			//le template
			foreach (VSDataGridViewColumn gvc in RowTemplate.HeaderCell.Columns.Values)
			{

				r.X += r.Width;

				boolPrintTxt = false;

				if (r.X > _PageBounds.Right)
				{
					break;
				}

				r.Width = gvc.Width;
				if (r.X + r.Width > _PageBounds.Right)
				{
					r.Width = _PageBounds.Right - r.X;
					boolPrintTxt = true;
				}

				gs = p_Row.Cells[gvc.Index].InheritedStyle;
				// Template cells use the raw Value, and a null value would throw here.
				_ePrint.Graphics.DrawString(p_Row.Cells[gvc.Index].Value.ToString(), gs.Font, Brushes.Black, r, prtformat);


				if (boolPrintTxt)
				{
					break;
				}

			}

			//le datagridview
			for (int i = 0; i <= Columns.Count - 1; i++)
			{
				DataGridViewColumn gc = Columns[_DisplayIndexTable[i]];
				if (gc.Visible)
				{
					gs = p_Row.Cells[_DisplayIndexTable[i]].InheritedStyle;
					v = p_Row.Cells[_DisplayIndexTable[i]].FormattedValue;

					r.X += r.Width;

					boolPrintTxt = false;

					if (r.X > _PageBounds.Right)
					{
						break;
					}

					r.Width = gc.Width;
					if (r.X + r.Width > _PageBounds.Right)
					{
						r.Width = _PageBounds.Right - r.X;
						boolPrintTxt = true;
					}

					//selon le type de la colonne
					if (gc is VSDataGridViewColumn)
					{
						_ePrint.Graphics.DrawString(v.ToString(), gs.Font, Brushes.Black, r, prtformat);
						object vSum = p_Row.Cells[_DisplayIndexTable[i]].Value;
						if (((VSDataGridViewColumn)gc).SumVisible & (vSum is DBNull == false))
						{
							if (_ReportSumPrinted)
							{
								_ReportSum[i] += Convert.ToDouble(vSum);
							}
							if (_BreakSumPrinted)
							{
								_BreakSum[i] += Convert.ToDouble(vSum);
							}
						}
					}
					else if (gc is DataGridViewTextBoxColumn || gc is DataGridViewLinkColumn)
					{		//TextBox and LinkText
						_ePrint.Graphics.DrawString(v.ToString(), gs.Font, Brushes.Black, r, prtformat);
					}
					else if (gc is DataGridViewButtonColumn)
					{		//Button
						// Buttons, check boxes and combo boxes are printed by drawing a temporary
						// control to a bitmap, because cells of those kinds have no text-only
						// form.
						Button B = new Button();
						B.Text = v.ToString();
						B.Size = new Size(gc.Width, r.Height);
						Bitmap bm = new Bitmap(B.Width, B.Height);
						B.DrawToBitmap(bm, new Rectangle(0, 0, bm.Width, bm.Height));
						_ePrint.Graphics.DrawImage(bm, new Point(r.X, r.Y));
					}
					else if (gc is DataGridViewCheckBoxColumn)
					{		//Checkbox
						//Find the location for where to draw the checkbox
						CheckBox cb = new CheckBox();
						cb.Size = new Size(14, 14);
						// The cast assumes a non-null bool. A DBNull or null formatted value would
						// throw.
						cb.Checked = (bool)v;
						Bitmap bm = new Bitmap(r.Width, r.Height);
						Graphics g = Graphics.FromImage(bm);

						g.FillRectangle(Brushes.White, new Rectangle(0, 0, bm.Width, bm.Height));


						cb.DrawToBitmap(bm, new Rectangle((int)Math.Round((bm.Width - cb.Width) / 2.0), (int)Math.Round((bm.Height - cb.Height) / 2.0), cb.Width, cb.Height));


						_ePrint.Graphics.DrawImage(bm, new Point(r.X, r.Y));

						g.Dispose();

					}
					else if (gc is DataGridViewComboBoxColumn)
					{		//Combobox
						ComboBox cmb = new ComboBox();
						cmb.Size = new Size(r.Width, r.Height);
						Bitmap bm = new Bitmap(cmb.Width, cmb.Height);
						cmb.DrawToBitmap(bm, new Rectangle(0, 0, bm.Width, bm.Height));
						_ePrint.Graphics.DrawImage(bm, new Point(r.X, r.Y));
						//Draw the combo box value onto the cell
						_ePrint.Graphics.DrawString(v.ToString(), gs.Font, Brushes.Black, new RectangleF(r.X + 1, r.Y, r.Width - 16, r.Height), prtformat);
					}
					else if (gc is DataGridViewImageColumn && v != null && v is Image)
					{		//Image
						Size newsize = ((Image)v).Size;
						_ePrint.Graphics.DrawImage((Image)v, r.X + (int)Math.Round((r.Width - newsize.Width) / 2.0), r.Y + (int)Math.Round((r.Height - newsize.Height) / 2.0));
					}

					if (boolPrintTxt)
					{
						break;
					}
				}
			}

			//' Upate the global value for Y coordinate for next function.
			_CurrentYPrint += p_Row.Height;

		}
		/// <summary>
		/// Print Sum of Break if there is any column for which sum has been selected.
		/// </summary>
		private void f_PrintBreakSum()
		{
			StringFormat prtformat = new StringFormat();
			SolidBrush Drawbrush = new SolidBrush(Color.Black);
			Rectangle r = new Rectangle();
			int MaxHeight = 0;

			f_PrintLine();

			if (_BreakSumText.Length > 0)
			{
				r.X = _LeftXPrint;
				r.Y = _CurrentYPrint;
				r.Width = _ePrint.MarginBounds.Width;
				r.Height = (int)Math.Round(Font.GetHeight(_ePrint.Graphics));

				prtformat.Alignment = StringAlignment.Near;
				prtformat.LineAlignment = StringAlignment.Near;
				prtformat.Trimming = StringTrimming.EllipsisCharacter;
				prtformat.FormatFlags = StringFormatFlags.NoWrap;
				_ePrint.Graphics.DrawString(_BreakSumText + " : " + _BreakSumValue.ToString(), Font, Drawbrush, r, prtformat);

				MaxHeight = r.Height;
			}

			r.X = _LeftXPrint;
			r.Y = _CurrentYPrint;
			r.Width = 0;
			r.Height = 0;

			//' Do the printing for each colcumn for whole data source.
			//'
			foreach (VSDataGridViewColumn r2 in RowTemplate.HeaderCell.Columns.Values)
			{
				r.X += r2.Width;
			}

			for (int i = 0; i <= Columns.Count - 1; i++)
			{
				DataGridViewColumn c = Columns[_DisplayIndexTable[i]];
				if (c.Visible)
				{
					r.X += r.Width;

					//' If the total width is larger than the printable area, stop printing the columns.
					//'
					if (r.X > _PageBounds.Right)
					{
						break;
					}

					//' return column width to normal.
					r.Width = c.Width;

					//' If the position + the width go beyond the right of the area to print, we need
					//' to adjust the column width to make it shorter it again.
					//'
					if (r.X + r.Width > _PageBounds.Right)
					{
						r.Width = _PageBounds.Right - r.X;
					}

					if (c is VSDataGridViewColumn)
					{
						if (((VSDataGridViewColumn)c).SumVisible)
						{
							_ePrint.Graphics.DrawString(_BreakSum[i].ToString(), Font, Drawbrush, r, prtformat);
							// The break sum is cleared after printing so the next group starts
							// from zero. The report sum is never cleared here.
							_BreakSum[i] = 0;
						}
						if (r.Height > MaxHeight)
						{
							MaxHeight = r.Height;
						}
					}
				}
			}
			//' Upate the global value for Y coordinate for next function.
			_CurrentYPrint += MaxHeight;

			Drawbrush.Dispose();
		}
		/// <summary>
		/// Print Sum of entire data source if there is any column selected for sum.
		/// It only works when all rows are fetched when they are multiple pages.
		/// </summary>
		private void f_PrintReportSum()
		{
			StringFormat prtformat = new StringFormat();
			SolidBrush Drawbrush = new SolidBrush(Color.Black);
			Rectangle r = new Rectangle();
			int MaxHeight = 0;
			DataGridViewColumn c;

			f_PrintLine();

			if (_ReportSumText.Length > 0)
			{
				r.X = _LeftXPrint;
				r.Y = _CurrentYPrint;
				r.Width = _ePrint.MarginBounds.Width;
				r.Height = (int)Math.Round(Font.GetHeight(_ePrint.Graphics));

				prtformat.Alignment = StringAlignment.Near;
				prtformat.LineAlignment = StringAlignment.Near;
				prtformat.Trimming = StringTrimming.EllipsisCharacter;
				prtformat.FormatFlags = StringFormatFlags.NoWrap;
				_ePrint.Graphics.DrawString(_ReportSumText, Font, Drawbrush, r, prtformat);

				MaxHeight = r.Height;
			}

			r.X = _LeftXPrint;
			r.Y = _CurrentYPrint;
			r.Width = 0;
			r.Height = 0;

			//' Do the printing for each colcumn for whole data source.
			//'
			foreach (VSDataGridViewColumn r2 in RowTemplate.HeaderCell.Columns.Values)
			{
				r.X += r2.Width;
			}

			for (int i = 0; i <= Columns.Count - 1; i++)
			{
				c = Columns[_DisplayIndexTable[i]];
				if (c.Visible)
				{
					r.X += r.Width;
					// The report total clips at the scaled _PageBounds.Right, like
					// rows and break sums.
					if (r.X > _PageBounds.Right)
					{
						break;
					}

					//' return column width to normal.
					r.Width = c.Width;

					//' If the position + the width go beyond the right of the area to print, we need
					//' to adjust the column width to make it shorter it again.
					//'
					if (r.X + r.Width > _PageBounds.Right)
						r.Width = _PageBounds.Right - r.X;

					if (c is VSDataGridViewColumn)
					{
						if (((VSDataGridViewColumn)c).SumVisible)
						{
							_ePrint.Graphics.DrawString(_ReportSum[i].ToString(), this.Font, Brushes.Black, r, prtformat);
						}
						if (r.Height > MaxHeight)
						{
							MaxHeight = r.Height;
						}
					}
				}
			}
			//' Upate the global value for Y coordinate for next function.
			_CurrentYPrint += MaxHeight;

			Drawbrush.Dispose();
		}


		//+--------------------------------------------------------------------------------------+
		//|                              Public Methods                                          |
		//+--------------------------------------------------------------------------------------+
		public void AddTitleLine(string pstrTitle, bool p_Clear = false)
		{
			if (p_Clear)
			{
				_lstTitleLine.Clear();
			}
			_lstTitleLine.Add(pstrTitle);
		}

		public void ClearTitleLine()
		{
			_lstTitleLine.Clear();
		}
	}
}
