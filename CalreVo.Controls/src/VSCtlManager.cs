/*
 * Prints the data-entry controls found in a WinForms control tree onto a print page, and checks
 * whether every VSTextBox in a tree reports valid input. Imprimer_Controles_DataBox first stores
 * the PrintPageEventArgs in _ePrint, then starts the recursive walk. The walk sends each visible
 * VSTextBox, VSDateTimeBox, VSComboBox or VSCheckBox to its own drawing method, and descends into
 * other containers with an accumulated offset. Each drawing method places a label strip of Width
 * minus BoxWidth on the left, with an optional underline and a colon, then draws the value to its
 * right. The drawing methods share _ePrint for their Graphics.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace CalreVo.Controls
{
    /// <summary>
    /// Class de gestion des controles CalreVo10.
    /// </summary>
    public class VSCtlManager
    {
        /// <summary>
        /// Page arguments whose Graphics every drawing method uses; it is assigned only in
        /// Imprimer_Controles_DataBox, so that entry point must run before the walk or any single
        /// drawing method is called.
        /// </summary>
        private PrintPageEventArgs _ePrint;

        /// <summary>
        /// Imprimer une collection de contrôle CalreVo10.
        /// Méthode récursive.
        /// </summary>
        /// <param name="p_Controls">Collection des contrôles.</param>
        /// <param name="p_Origine">Rectangle d'origine déjà imprimé.</param>
        public void f_Imprimer_Collection_Controles_DataBox(Control.ControlCollection p_Controls, Point p_Origine)
        {
            Point lOrigine;

            // Depth-first walk; p_Origine is the page position of p_Controls' parent, and each
            // control's Left/Top is added to it to get page coordinates.
            foreach (Control lControle in p_Controls)
            {
                // An invisible control is not drawn, but it still falls through to the HasChildren
                // test, so its visible children are still visited.
                if (lControle.Visible)
                {
                    // A matched control is drawn and then skipped with continue, so any child
                    // controls of a printed field are never visited.
                    if (lControle is VSTextBox)
                    {
                        Imprimer_Controle_VSTextBox((VSTextBox)lControle, p_Origine);
                        continue;
                    }
                    if (lControle is VSDateTimeBox)
                    {
                        Imprimer_Controle_VSDataDateTimeBox((VSDateTimeBox)lControle, p_Origine);
                        continue;
                    }
                    if (lControle is VSComboBox)
                    {
                        Imprimer_Controle_VSDataComboBox((VSComboBox)lControle, p_Origine);
                        continue;
                    }
                    if (lControle is VSCheckBox)
                    {
                        Imprimer_Controle_VSDataCheckBox((VSCheckBox)lControle, p_Origine);
                        continue;
                    }
                }

                if (lControle.HasChildren)
                {
                    // Shifts the origin by this container's position, e.g. origin (0,0) and a
                    // panel at (10,20) gives (10,20), so a child at (5,5) prints at (15,25).
                    lOrigine = new Point(p_Origine.X + lControle.Left, p_Origine.Y + lControle.Top);

                    f_Imprimer_Collection_Controles_DataBox(lControle.Controls, lOrigine);
                }
            }
        }
        /// <summary>
        /// Imprimer un contrôle VSTextBox.
        /// </summary>
        /// <param name="p_TextBox">Contrôle à imprimer.</param>
        /// <param name="p_Origine">Rectangle d'origine déjà imprimé.</param>
        public void Imprimer_Controle_VSTextBox(VSTextBox p_TextBox, Point p_Origine)
        {
            Rectangle lDrawRect = new Rectangle();
            SolidBrush lSolidBrush = new SolidBrush(p_TextBox.ForeColor);
            StringFormat lStringFormat = new StringFormat();
            Pen lPen;
            Point lStart, lStop;
            // The label strip takes whatever width the box leaves, e.g. Width 200 and BoxWidth 120
            // give an 80 px label; zero or negative means no label is drawn.
            int lLabelWidth = p_TextBox.Width - p_TextBox.BoxWidth;

            // Label
            lDrawRect.X = p_Origine.X + p_TextBox.Left;
            lDrawRect.Y = p_Origine.Y + p_TextBox.Top;
            lDrawRect.Width = lLabelWidth;
            lDrawRect.Height = p_TextBox.Height;

            // The label stays on one line and is cut with an ellipsis when it overflows its strip.
            lStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            lStringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            lStringFormat.Alignment = p_TextBox.LabelAlignment;
            // A multiline box aligns its label with the first line at the top instead of centring
            // it vertically.
            if (p_TextBox.Multiline)
            {
                lStringFormat.LineAlignment = StringAlignment.Near;
            }
            else
            {
                lStringFormat.LineAlignment = StringAlignment.Center;
            }
            // The label is drawn only when there is both room for it and text to show.
            if (lLabelWidth > 0 & p_TextBox.LabelText.Length > 0)
            {
                _ePrint.Graphics.DrawString(p_TextBox.LabelText, p_TextBox.Font, lSolidBrush, lDrawRect, lStringFormat);
            }

            if (p_TextBox.LabelUnderLine)
            {
                // The underline runs the full label width, 2 px above the bottom of the control's
                // rectangle.
                lStart = new Point(lDrawRect.X, lDrawRect.Y + p_TextBox.Height - 2);
                lStop = new Point(lStart.X + lLabelWidth, lStart.Y);

                lPen = new Pen(lSolidBrush);
                if (lLabelWidth > 0)
                {
                    _ePrint.Graphics.DrawLine(lPen, lStart, lStop);
                }

                lPen.Dispose();
            }

            if (p_TextBox.LabelText.Length > 0)
            {
                // The colon goes in a 4 px slot ending 2 px before the box, e.g. an 80 px label
                // puts it at Left+74 to Left+78.
                lDrawRect.X = p_Origine.X + p_TextBox.Left + lLabelWidth - 6;
                lDrawRect.Width = 4;
                lStringFormat.Alignment = StringAlignment.Near;

                if (lLabelWidth > 0 & p_TextBox.LabelText.Length > 0)
                {
                    _ePrint.Graphics.DrawString(":", p_TextBox.Font, lSolidBrush, lDrawRect, lStringFormat);
                }
            }

            // Box
            lDrawRect.X = p_Origine.X + p_TextBox.Left + lLabelWidth;
            // The box starts right after the label strip and is drawn 20 px wider than BoxWidth,
            // e.g. BoxWidth 120 gives a 140 px area from Left+80.
            lDrawRect.Width = p_TextBox.BoxWidth + 20;

            lStringFormat.Alignment = (StringAlignment)p_TextBox.TextAlign;
            if (p_TextBox.Multiline)
            {
                // Multiline text wraps without an ellipsis, and LineLimit keeps only lines that
                // fit whole in the control's height.
                lStringFormat.Trimming = StringTrimming.None;
                lStringFormat.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            }

            _ePrint.Graphics.DrawString(p_TextBox.Text, p_TextBox.Font, lSolidBrush, lDrawRect, lStringFormat);

            lSolidBrush.Dispose();
            lStringFormat.Dispose();
        }
        /// <summary>
        /// Imprimer un contrôle VSDataDateTimeBox.
        /// </summary>
        /// <param name="p_DateTimeBox">Contrôle à imprimer.</param>
        /// <param name="p_Origine">Rectangle d'origine déjà imprimé.</param>
        public void Imprimer_Controle_VSDataDateTimeBox(VSDateTimeBox p_DateTimeBox, Point p_Origine)
        {
            Rectangle lDrawRect = new Rectangle();
            SolidBrush lSolidBrush = new SolidBrush(p_DateTimeBox.ForeColor);
            StringFormat lStringFormat = new StringFormat();
            Pen lPen;
            Point lStart, lStop;
            string lText;
            // Same label layout as the text box, but the label is always centred vertically.
            int lLabelWidth = p_DateTimeBox.Width - p_DateTimeBox.BoxWidth;

            // Label
            lDrawRect.X = p_Origine.X + p_DateTimeBox.Left;
            lDrawRect.Y = p_Origine.Y + p_DateTimeBox.Top;
            lDrawRect.Width = lLabelWidth;
            lDrawRect.Height = p_DateTimeBox.Height;

            lStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            lStringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            lStringFormat.Alignment = p_DateTimeBox.LabelAlignment;
            lStringFormat.LineAlignment = StringAlignment.Center;

            if (lLabelWidth > 0 & p_DateTimeBox.LabelText.Length > 0)
            {
                _ePrint.Graphics.DrawString(p_DateTimeBox.LabelText, p_DateTimeBox.Font, lSolidBrush, lDrawRect, lStringFormat);
            }

            if (p_DateTimeBox.LabelUnderLine)
            {
                lStart = new Point(lDrawRect.X, lDrawRect.Y + p_DateTimeBox.Height - 2);
                lStop = new Point(lStart.X + lLabelWidth, lStart.Y);

                lPen = new Pen(lSolidBrush);
                if (lLabelWidth > 0)
                {
                    _ePrint.Graphics.DrawLine(lPen, lStart, lStop);
                }

                lPen.Dispose();
            }

            if (p_DateTimeBox.LabelText.Length > 0)
            {
                lDrawRect.X = p_Origine.X + p_DateTimeBox.Left + lLabelWidth - 6;
                lDrawRect.Width = 4;
                lStringFormat.Alignment = StringAlignment.Near;

                if (lLabelWidth > 0 & p_DateTimeBox.LabelText.Length > 0)
                {
                    _ePrint.Graphics.DrawString(":", p_DateTimeBox.Font, lSolidBrush, lDrawRect, lStringFormat);
                }
            }
            // For a null date only the label, underline and colon are printed and the method
            // returns before the box.
            if (p_DateTimeBox.IsNullDate())
            {
                return;
            }

            // Box
            lDrawRect.X = p_Origine.X + p_DateTimeBox.Left + lLabelWidth;
            lDrawRect.Width = p_DateTimeBox.BoxWidth;

            lStringFormat.Alignment = (StringAlignment)p_DateTimeBox.TextAlign;
            lText = "";
            // Prefixes the abbreviated day name in the current culture, followed by a space.
            if (p_DateTimeBox.DayNameVisible)
            {
                lText += p_DateTimeBox.BoxDate.ToString("ddd") + " ";
            }

            // Date prints the short date, Time prints the short time, and any other data type
            // prints both, separated by a space.
            switch (p_DateTimeBox.BoxDataType)
            {
                case eDateTimeBoxDataType.Date:
                    lText += p_DateTimeBox.BoxDate.ToShortDateString();
                    break;
                case eDateTimeBoxDataType.Time:
                    lText += p_DateTimeBox.BoxDate.ToShortTimeString();
                    break;
                default:
                    lText += p_DateTimeBox.BoxDate.ToShortDateString() + " " + p_DateTimeBox.BoxDate.ToShortTimeString();
                    break;
            }
            _ePrint.Graphics.DrawString(lText, p_DateTimeBox.Font, lSolidBrush, lDrawRect, lStringFormat);

            lSolidBrush.Dispose();
        }
        /// <summary>
        /// Imprimer un contrôle VSDataComboBox.
        /// </summary>
        /// <param name="p_ComboBox">Contrôle à imprimer.</param>
        /// <param name="p_Origine">Rectangle d'origine déjà imprimé.</param>
        public void Imprimer_Controle_VSDataComboBox(VSComboBox p_ComboBox, Point p_Origine)
        {
            Rectangle lDrawRect = new Rectangle();
            SolidBrush lSolidBrush = new SolidBrush(p_ComboBox.ForeColor);
            StringFormat lStringFormat = new StringFormat();
            Pen lPen;
            Point lStart, lStop;
            // Label, underline and colon follow the same layout as the text box.
            int lLabelWidth = p_ComboBox.Width - p_ComboBox.BoxWidth;

            // Label
            lDrawRect.X = p_Origine.X + p_ComboBox.Left;
            lDrawRect.Y = p_Origine.Y + p_ComboBox.Top;
            lDrawRect.Width = lLabelWidth;
            lDrawRect.Height = p_ComboBox.Height;

            lStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            lStringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            lStringFormat.Alignment = p_ComboBox.LabelAlignment;
            lStringFormat.LineAlignment = StringAlignment.Center;

            if (lLabelWidth > 0 & p_ComboBox.LabelText.Length > 0)
            {
                _ePrint.Graphics.DrawString(p_ComboBox.LabelText, p_ComboBox.Font, lSolidBrush, lDrawRect, lStringFormat);
            }

            if (p_ComboBox.LabelUnderLine)
            {
                lStart = new Point(lDrawRect.X, lDrawRect.Y + p_ComboBox.Height - 2);
                lStop = new Point(lStart.X + lLabelWidth, lStart.Y);

                lPen = new Pen(lSolidBrush);
                if (lLabelWidth > 0)
                {
                    _ePrint.Graphics.DrawLine(lPen, lStart, lStop);
                }

                lPen.Dispose();
            }

            if (p_ComboBox.LabelText.Length > 0)
            {
                lDrawRect.X = p_Origine.X + p_ComboBox.Left + lLabelWidth - 6;
                lDrawRect.Width = 4;
                lStringFormat.Alignment = StringAlignment.Near;

                if (lLabelWidth > 0 & p_ComboBox.LabelText.Length > 0)
                {
                    _ePrint.Graphics.DrawString(":", p_ComboBox.Font, lSolidBrush, lDrawRect, lStringFormat);
                }
            }

            // Box
            lDrawRect.X = p_Origine.X + p_ComboBox.Left + lLabelWidth;
            // Unlike the text box, the value area is exactly BoxWidth wide and always
            // left-aligned.
            lDrawRect.Width = p_ComboBox.BoxWidth;
            lStringFormat.Alignment = StringAlignment.Near;
            // SelectedDisplayMember is null when nothing is selected; it prints as empty text.
            _ePrint.Graphics.DrawString(System.Convert.ToString(p_ComboBox.SelectedDisplayMember), p_ComboBox.Font, lSolidBrush, lDrawRect, lStringFormat);

            lSolidBrush.Dispose();
            lStringFormat.Dispose();
        }
        /// <summary>
        /// Imprimer un contrôle VSDataCheckBox.
        /// </summary>
        /// <param name="p_CheckBox">Contrôle à imprimer.</param>
        /// <param name="p_Origine">Rectangle d'origine déjà imprimé.</param>
        public void Imprimer_Controle_VSDataCheckBox(VSCheckBox p_CheckBox, Point p_Origine)
        {
            Rectangle lDrawCheckRect = new Rectangle();
            Rectangle lDrawLabelRect = new Rectangle();
            SolidBrush lSolidBrush = new SolidBrush(p_CheckBox.ForeColor);
            StringFormat lStringFormat = new StringFormat();
            
            //CheckBox
            lDrawCheckRect.X = p_Origine.X + p_CheckBox.Left;
            lDrawCheckRect.Y = p_Origine.Y + p_CheckBox.Top + 1;
            // The check square is a fixed 20 px wide at the control's left edge and is shifted 1
            // px down.
            lDrawCheckRect.Width = 20;
            lDrawCheckRect.Height = p_CheckBox.Height;

            if (p_CheckBox.Checked)
            {
                // A checked box prints as Checked; an unchecked one prints with
                // ButtonState.Inactive, which ControlPaint draws greyed.
                ControlPaint.DrawCheckBox(_ePrint.Graphics, lDrawCheckRect, ButtonState.Checked);
            }
            else
            {
                ControlPaint.DrawCheckBox(_ePrint.Graphics, lDrawCheckRect, ButtonState.Inactive);
            }

            // Label
            lDrawLabelRect.X = p_Origine.X + p_CheckBox.Left + 22;
            lDrawLabelRect.Y = p_Origine.Y + p_CheckBox.Top;
            lDrawLabelRect.Width = p_CheckBox.Width - 22;
            lDrawLabelRect.Height = p_CheckBox.Height;
            
            lStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            lStringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            lStringFormat.Alignment = p_CheckBox.LabelAlignment;
            lStringFormat.LineAlignment = StringAlignment.Center;

            // The label is drawn even when LabelText is empty, since no length test guards this
            // call.
            _ePrint.Graphics.DrawString(p_CheckBox.LabelText, p_CheckBox.Font, lSolidBrush, lDrawLabelRect, lStringFormat);

            if (p_CheckBox.LabelUnderLine)
            {
                Pen gPen;
                // This underline sits 1 px below the label rectangle's bottom edge and spans the
                // label's full width.
                Point lStart = new Point(lDrawLabelRect.X, lDrawLabelRect.Y + p_CheckBox.Height + 1);
                Point lStop = new Point(lStart.X + lDrawLabelRect.Width, lStart.Y);

                gPen = new Pen(lSolidBrush);
                _ePrint.Graphics.DrawLine(gPen, lStart, lStop);

                gPen.Dispose();
            }

            lSolidBrush.Dispose();
            lStringFormat.Dispose();
        }
        /// <summary>
        /// Valider la saisie des textbox.
        /// </summary>
        /// <param name="p_Controls">Collections des contrôles.</param>
        /// <returns>True si saisie valide, False sinon.</returns>
        public bool Valider_Saisie_VSTextBox(Control.ControlCollection p_Controls)
        {
            // Starts true, so an empty collection or one without any VSTextBox counts as valid.
            bool lReturn = true;

            foreach (Control lControle in p_Controls)
            {
                // Stops at the first VSTextBox whose DataEntryValidated is false; visibility is
                // not checked here, so hidden text boxes count too.
                if (lControle is VSTextBox)
                {
                    if (((VSTextBox)lControle).DataEntryValidated)
                    {
                        continue;
                    }
                    else
                    {
                        lReturn = false;
                        break;
                    }
                }

                // Non-text-box containers are searched recursively, and a false result from any
                // depth ends the whole search.
                if (lControle.HasChildren)
                {
                    if (!Valider_Saisie_VSTextBox(lControle.Controls))
                    {
                        lReturn = false;
                        break;
                    }
                }
            }
            return lReturn;
        }
        /// <summary>
        /// Entry point for a PrintPage handler: stores e for the drawing methods and then prints
        /// the tree from p_Origine.
        /// </summary>
        public void Imprimer_Controles_DataBox(PrintPageEventArgs e, Control.ControlCollection p_Controls, Point p_Origine)
        {
            _ePrint = e;
            f_Imprimer_Collection_Controles_DataBox(p_Controls, p_Origine);
            
        }
    }
}
