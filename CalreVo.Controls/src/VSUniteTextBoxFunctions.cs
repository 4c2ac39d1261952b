/*
 * Paints a caption to the left of the inner txt_Texte box and a unit caption to its right, and
 * builds the display format or duration parsing patterns for the chosen data type. Both draw
 * helpers take the caller's Graphics and share _LabelFormat, so each one sets its alignment before
 * drawing. f_Init_BoxFormat fills _BoxFormat and _BoxRegex from _BoxDataType and then sets
 * _FormatLoaded.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;

namespace CalreVo.Controls
{
    public partial class VSUniteTextBox : System.Windows.Forms.UserControl
    {
        #region fonctions calcul affichage

        /// <summary>
        /// Draws _LabelText in the strip from the left edge of the control up to txt_Texte, centred
        /// vertically over the full control height and moved down 2 pixels when txt_Texte is
        /// multiline. Any exception is written to the console and then rethrown.
        /// </summary>
        private void f_Draw_Label(Graphics g)
        {
            Rectangle l_Rect = new Rectangle();
            try
            {
                SolidBrush w_Brush;

                if (this.Enabled)
                    w_Brush = new SolidBrush(this.ForeColor);
                else
                    w_Brush = new SolidBrush(SystemColors.GrayText);

                l_Rect.X = 0;
                if (txt_Texte.Multiline)
                {
                    l_Rect.Y = 2;
                }
                else
                {
                    l_Rect.Y = 0;
                }
                // When _blnCheckBoxVisible is set, the label ends 20 pixels further left; a
                // txt_Texte.Left of 100 gives a width of 78 instead of 96.
                if (_blnCheckBoxVisible)
                {
                    l_Rect.Width = txt_Texte.Left - 2 - 20;
                }
                else
                {
                    l_Rect.Width = txt_Texte.Left - 4;
                }
                l_Rect.Height = this.Height;

                SizeF w_SizeF;
                w_SizeF = g.MeasureString(_LabelText, _LabelFont);

                // f_Draw_Unite sets Alignment to Near on this shared object, so it is set again
                // here on each call.
                _LabelFormat.LineAlignment = StringAlignment.Center;
                _LabelFormat.Alignment = _LabelAlignment;

                g.DrawString(_LabelText, _LabelFont, w_Brush, l_Rect, _LabelFormat);

                // The underline runs along the bottom pixel row from x 0 to the label width.
                if (_LabelUnderline)
                {
                    Pen l_Pen;
                    Point l_Deb = new Point(0, this.Height - 1);
                    Point l_Fin = new Point(l_Rect.Width, this.Height - 1);

                    l_Pen = new Pen(_LineColor);
                    g.DrawLine(l_Pen, l_Deb, l_Fin);
                    l_Pen.Dispose();
                }
                w_Brush.Dispose();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        private void f_Draw_Unite(Graphics g)
        {
            Rectangle l_Rect = new Rectangle();
            SolidBrush w_Brush;

            if (this.Enabled)
                w_Brush = new SolidBrush(this.ForeColor);
            else
                w_Brush = new SolidBrush(SystemColors.GrayText);

            // The unit caption fills the space from 2 pixels right of txt_Texte to the right edge
            // of the control and is always aligned Near.
            l_Rect.X = txt_Texte.Right + 2;
            if (txt_Texte.Multiline)
            {
                l_Rect.Y = 2;
            }
            else
            {
                l_Rect.Y = 0;
            }
            l_Rect.Width = this.Width - txt_Texte.Right - 2;
            l_Rect.Height = this.Height;

            _LabelFormat.LineAlignment = StringAlignment.Center;
            _LabelFormat.Alignment = StringAlignment.Near;

            g.DrawString(_LabelUnite, _LabelFont, w_Brush, l_Rect, _LabelFormat);
            if (_LabelUnderline)
            {
                Pen l_Pen;
                Point l_Deb = new Point(0, this.Height - 1);
                Point l_Fin = new Point(l_Rect.Width, this.Height - 1);

                l_Pen = new Pen(_LineColor);
                g.DrawLine(l_Pen, l_Deb, l_Fin);
                l_Pen.Dispose();
            }
            w_Brush.Dispose();
        }

        #endregion


        #region fonctions liees a l'utilisation de l'objet
        private bool _KeyDecimalPress;

        private System.Collections.Generic.List<char> _tab_char_duree;

        /// <summary>
        /// Builds _BoxFormat for numeric types or _BoxRegex for durations, then marks the format as
        /// loaded.
        /// </summary>
        private void f_Init_BoxFormat()
        {
            switch (_BoxDataType)
            {
                case eUniteBoxDataType.Integer:
                    _BoxRegex = null;
                    if (_ThousandsVisible)
                        _BoxFormat = "#,0";
                    else
                        _BoxFormat = "0";

                    // A trailing space is added, so the format becomes "#,0 " with thousands shown
                    // or "0 " without.
                    _BoxFormat += " ";
                    break;

                case eUniteBoxDataType.Decimal:
                    _BoxRegex = null;
                    if (_ThousandsVisible)
                        _BoxFormat = "#,0." + "".PadRight(_DecimalDigits, '0');
                    else
                        _BoxFormat = "0." + "".PadRight(_DecimalDigits, '0');

                    _BoxFormat += " ";//espace à droite pour esthétique
                    break;

                case eUniteBoxDataType.Duree:
                    // An existing array is reused, but all four patterns are built again on each
                    // call.
                    if (_BoxRegex == null)
                    {
                        _BoxRegex = new Regex[4];
                    }
                    // Matches digits, then a colon, dot, comma or h, then optional minutes from 0
                    // to 59 and an optional m; "1h30" captures 1 and 30.
                    _BoxRegex[0] = new Regex(@"^\s*(\d*)\s*[:.,h]\s*(([0-5]?|[0-5]\d))\s*[m]?\s*$", RegexOptions.IgnoreCase);
                    _BoxRegex[1] = new Regex(@"^\s*(\d+)\s*[m]\s*$", RegexOptions.IgnoreCase);
                    _BoxRegex[2] = new Regex(@"^\s*(\d+)\s*$", RegexOptions.IgnoreCase);
                    // Matches digits, then d or j, then an empty value or one from 0 to 23 and an
                    // optional h; "2j5" captures 2 and 5.
                    _BoxRegex[3] = new Regex(@"^\s*(\d+)\s*[dj]\s*(([01]?\d?|[2]?[0-3]?))\s*[h]?\s*$", RegexOptions.IgnoreCase);
                    _BoxFormat = "";
                    break;

                // Any other data type clears the patterns and uses an empty format.
                default:
                    _BoxRegex = null;
                    _BoxFormat = "";
                    break;
            }
            _FormatLoaded = true;
        }

        #endregion
    }
}
