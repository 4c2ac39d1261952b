/*
 * Sets up the control's paint styles, label format, colours, value limits, culture number format
 * and allowed duration characters at construction, and releases its handlers, binding and owned
 * resources at disposal.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace CalreVo.Controls
{
    public partial class VSUniteTextBox : UserControl
    {
        #region Procédures internes appelées par le code généré par le Concepteur Windows Form

        /// <summary>
        /// Sets the defaults that the designer attributes declare. The number format is taken from
        /// the culture at creation time.
        /// </summary>
        private void InitializeProperties()
        {
            // User painting with double buffering lets OnPaint lay out and draw the label and unit
            // without flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            _LabelFormat = new StringFormat();
            _LabelAlignment = StringAlignment.Near;
            // The label font is a copy of the control font, marked as owned so that the LabelFont
            // setter and disposal may release it.
            _LabelFont = new Font(this.Font, this.Font.Style);
            _blnNewFont = true;
            _LabelFormat.Alignment = StringAlignment.Near;
            _LabelFormat.LineAlignment = StringAlignment.Center;
            _LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
            _LabelFormat.FormatFlags = StringFormatFlags.NoWrap;

            _BoxBackColor = SystemColors.Window;
            _BoxForeColor = SystemColors.WindowText;
            _BoxRoBackColor = Color.LemonChiffon;
            _BoxRoForeColor = Color.Black;
            _LineColor = SystemColors.Window;
            txt_Texte.BackColor = _BoxBackColor;
            txt_Texte.ForeColor = _BoxForeColor;
            txt_Texte.Multiline = false;
            // These fields are set directly, bypassing the property setters, so no format rebuild
            // or redraw happens during construction.
            _BoxDataType = eUniteBoxDataType.Duree;
            _ZeroValue = eTextBoxZero.ZeroYesHide;
            _DecimalDigits = 2;
            _MinValue = 0;
            _MaxValue = int.MaxValue;
            _ColorMan = new VSColorManager();
            _NumberInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

            // Characters allowed in duration input besides digits: day, hour and minute markers
            // plus separators.
            char[] liste = { 'j', 'J', 'd', 'D', 'h', 'H', 'm', 'M', ':', ',', '.' };
            _tab_char_duree = new System.Collections.Generic.List<char>(liste);

            _ReadOnly = false;
            _blnStripDecimal = false;
        }
        #endregion

        #region dispose controle
        /// <summary>
        /// Detaches every handler and releases the owned GDI objects, menu, tooltip and binding.
        /// Called from Dispose.
        /// </summary>
        public void Internal_Dispose()
        {
            // Every handler is detached before the owned objects are released, so no event reaches
            // a disposed part.
            this.Click -= VSUniteTextBox_Click;

            if (_chk_Control != null)
            {
                _chk_Control.CheckedChanged -= chk_Control_CheckedChanged;
                _chk_Control.Click -= chk_Control_Click;
                _chk_Control.GotFocus -= chk_Control_GotFocus;
                _chk_Control.KeyDown -= chk_Control_KeyDown;
                _chk_Control.MouseDown -= chk_Control_MouseDown;
                _chk_Control.MouseUp -= chk_Control_MouseUp;
            }

            if (_txt_Texte != null)
            {
                _txt_Texte.KeyDown -= TextBox1_KeyDown;
                _txt_Texte.KeyPress -= TextBox1_KeyPress;
                _txt_Texte.KeyUp -= TextBox1_KeyUp;
                _txt_Texte.Validating -= TextBox1_Validating;
                _txt_Texte.Validated -= TextBox1_Validated;
                _txt_Texte.MouseHover -= TextBox1_MouseHover;
                _txt_Texte.GotFocus -= TextBox1_GotFocus;
                _txt_Texte.Enter -= TextBox1_Enter;
                _txt_Texte.Click -= TextBox1_Click;
                _txt_Texte.TextChanged -= TextBox1_TextChanged;

                // The layout gives the box the control's own font (w_txt.Font = Font), which is shared (the form's, or
                // Control.DefaultFont): only the font the box was created with is disposed.
                if (!ReferenceEquals(_txt_Texte.Font, Font) && !ReferenceEquals(_txt_Texte.Font, DefaultFont))
                    _txt_Texte.Font.Dispose();
            }
            if (_LabelFormat != null)
            {
                _LabelFormat.Dispose();
            }
            if (_ColorMan != null)
            {
                _ColorMan.Dispose();
            }
            // Removes the binding and the Format and Parse handlers chosen for the current data
            // type.
            UnBindData();
            // Only a font marked as owned is disposed, and the field is cleared afterwards.
            if (_LabelFont != null && _blnNewFont)
            {
                _LabelFont.Dispose();
                _LabelFont = null;
            }
            if (_ToolTip != null)
            {
                _ToolTip.RemoveAll();
                _ToolTip.Dispose();
            }
            if (_ColorMan != null)
            {
                _ColorMan.Dispose();
            }
            // The copy-only menu built by f_Basculer_ReadOnly is emptied and disposed.
            if (_cms_Box != null)
            {
                _cms_Box.Items.Clear();
                _cms_Box.Dispose();
            }
        }
        #endregion
    }
}
