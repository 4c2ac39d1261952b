/*
 * A Windows Forms user control that draws a label and a unit text around one entry box, and can
 * add a checkbox that unlocks input. It keeps its value as invariant text in BoxText for four data
 * types: integer, decimal, duration in minutes, and free text. KeyPress filters keystrokes by data
 * type. When the box is left, Validating parses the text and checks its limits, lets subscribers
 * cancel through ValidatingValue, and then Validated turns the text into canonical BoxText. Each
 * BoxText assignment redisplays the value through the f_Afficher_ methods, which also refresh
 * _oValeur, and writes to an optional binding whose Format and Parse handlers convert between
 * source values and that text. Read-only state comes from the ReadOnly property or an unchecked
 * checkbox, and it changes colours, key handling and the context menu together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CalreVo.Controls
{
    public partial class VSUniteTextBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Caption texts shared by every instance of the control; while empty, the built-in French
        /// text is shown instead.
        /// </summary>
        private static string _Msg_IncorrectValue = "";
        private static string _Msg_IncorrectDuree = "";
        private static string _Msg_MinMax = "";
        private static string _Msg_Copy = "";

        /// <summary>
        /// The hosted entry box. Every keyboard, focus and validation event reaches the control
        /// through it, and the txt_Texte property wires those handlers.
        /// </summary>
        private TextBox _txt_Texte;
        /// <summary>
        /// The last accepted value. The Valeur setter and each Validated set it. It is restored
        /// when a ValidatingValue subscriber cancels, and a null here empties the box instead.
        /// </summary>
        private object _oldValue;
        private VSColorManager _ColorMan;
        /// <summary>
        /// Culture separators for the parsers, the keystroke filter and the decimal display. They
        /// are captured once at construction, so a later culture change on the thread is not picked
        /// up.
        /// </summary>
        private NumberFormatInfo _NumberInfo;
        private SizeF _LabelWith;
        private CheckBox _chk_Control;
        /// <summary>
        /// The typed value behind the text. Integer display sets it to a long, decimal display to a
        /// decimal, and duration display and validation to an int count of minutes. The Valeur
        /// setter can store any object.
        /// </summary>
        private object _oValeur;
        private bool _blnSaisieValidee;
        private bool _blnClickEnCours;
        private StringFormat _LabelFormat;
        /// <summary>
        /// True when _LabelFont was created by this control, so the LabelFont setter and disposal
        /// may dispose it without touching a font owned elsewhere.
        /// </summary>
        private bool _blnNewFont;
        private bool _ImageLoaded;
        /// <summary>
        /// Cleared by the DecimalDigits, StripDecimalDigits and ThousandsVisible setters. While
        /// false, the next paint or numeric display calls f_Init_BoxFormat before _BoxFormat is
        /// used.
        /// </summary>
        private bool _FormatLoaded;
        /// <summary>
        /// Numeric format string used for integer and decimal display and for the limits in the
        /// min/max message. It stays empty until f_Init_BoxFormat fills it.
        /// </summary>
        private string _BoxFormat = "";
        /// <summary>
        /// The entries start null and f_Valider_Saisie_Duree calls Match on each one, so all four
        /// must be assigned before any duration is validated.
        /// </summary>
        private Regex[] _BoxRegex = new Regex[4];
        private bool _KeepRbtnSpace = true;
        /// <summary>
        /// Multipliers applied to design-time pixel sizes, where 1 means no scaling. The layout
        /// methods in this file read only the X factor.
        /// </summary>
        private float _XScaleFactor = 1f;
        private float _YScaleFactor = 1f;

        #region Code généré par le Concepteur Windows Form



        /// <summary>
        /// The click handler on the control itself sends focus onward when the box is read-only.
        /// </summary>
        public VSUniteTextBox() : base()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets colours and Multiline on the
            // text box that InitializeComponent creates.
            InitializeProperties();
            this.Click += new System.EventHandler(VSUniteTextBox_Click);
        }


        #region initialisation du composant controle (spécifique à ce composant)

        //UserControl remplace Dispose pour nettoyer la liste des composants.
        protected override void Dispose(bool disposing)
        {
            // Only on an explicit dispose: the child controls, the binding and the owned GDI
            // objects are released through Internal_Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                Internal_Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Replacing the text box moves every handler from the old box to the new one, so no
        /// handler stays attached twice or to a dead box.
        /// </summary>
        internal virtual TextBox txt_Texte
        {
            // Synchronized locks on the instance for each accessor, so rewiring in the setter
            // cannot interleave with a read from another thread.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txt_Texte;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // On the first assignment there is no previous box and nothing is detached.
                // Otherwise the old box loses all ten handlers before the new one receives them.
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
                }

                _txt_Texte = value;
                if (_txt_Texte != null)
                {
                    _txt_Texte.KeyDown += TextBox1_KeyDown;
                    _txt_Texte.KeyPress += TextBox1_KeyPress;
                    _txt_Texte.KeyUp += TextBox1_KeyUp;
                    _txt_Texte.Validating += TextBox1_Validating;
                    _txt_Texte.Validated += TextBox1_Validated;
                    _txt_Texte.MouseHover += TextBox1_MouseHover;
                    _txt_Texte.GotFocus += TextBox1_GotFocus;
                    _txt_Texte.Enter += TextBox1_Enter;
                    _txt_Texte.Click += TextBox1_Click;
                    _txt_Texte.TextChanged += TextBox1_TextChanged;
                }
            }
        }

        //Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;
        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this._txt_Texte = new TextBox();
            this._txt_Texte.KeyDown += new System.Windows.Forms.KeyEventHandler(TextBox1_KeyDown);
            this._txt_Texte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBox1_KeyPress);
            this._txt_Texte.KeyUp += new System.Windows.Forms.KeyEventHandler(TextBox1_KeyUp);
            this._txt_Texte.Validating += new System.ComponentModel.CancelEventHandler(TextBox1_Validating);
            this._txt_Texte.Validated += new System.EventHandler(TextBox1_Validated);
            this._txt_Texte.MouseHover += new EventHandler(TextBox1_MouseHover);
            this._txt_Texte.GotFocus += new EventHandler(TextBox1_GotFocus);
            this._txt_Texte.Enter += new EventHandler(TextBox1_Enter);
            this._txt_Texte.Click += new EventHandler(TextBox1_Click);
            this._txt_Texte.TextChanged += new EventHandler(TextBox1_TextChanged);
            SuspendLayout();
            // 
            // TextBox1
            // 
            this._txt_Texte.BorderStyle = BorderStyle.FixedSingle;
            this._txt_Texte.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this._txt_Texte.Location = new Point(96, 8);
            this._txt_Texte.Name = "_txt_Texte";
            this._txt_Texte.Size = new Size(200, 20);
            this._txt_Texte.TabIndex = 0;
            // 
            // VSUniteTextBox
            // 
            this.Controls.Add(_txt_Texte);
            this.Name = "VSUniteTextBox";
            this.Size = new System.Drawing.Size(393, 40);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The checkbox is created and dropped at run time by f_Position_CheckBox; this setter
        /// keeps its handlers attached only to the current instance.
        /// </summary>
        private CheckBox chk_Control
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _chk_Control;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_chk_Control != null)
                {
                    _chk_Control.CheckedChanged -= chk_Control_CheckedChanged;
                    _chk_Control.Click -= chk_Control_Click;
                    _chk_Control.GotFocus -= chk_Control_GotFocus;
                    _chk_Control.KeyDown -= chk_Control_KeyDown;
                    _chk_Control.MouseDown -= chk_Control_MouseDown;
                    _chk_Control.MouseUp -= chk_Control_MouseUp;
                }

                _chk_Control = value;
                if (_chk_Control != null)
                {
                    _chk_Control.CheckedChanged += chk_Control_CheckedChanged;
                    _chk_Control.Click += chk_Control_Click;
                    _chk_Control.GotFocus += chk_Control_GotFocus;
                    _chk_Control.KeyDown += chk_Control_KeyDown;
                    _chk_Control.MouseDown += chk_Control_MouseDown;
                    _chk_Control.MouseUp += chk_Control_MouseUp;
                }
            }
        }

        /// <summary>
        /// Scale factors relative to the 6x13 font base or the 96 dpi base of the parent form. For
        /// example, a form at 120 dpi in Dpi mode gives 120 / 96 = 1.25.
        /// </summary>
        private void f_Init_ScaleFactor()
        {
            // With AutoScaling off, both factors go back to 1, so the next paint also undoes any
            // scaling applied by an earlier one.
            if (!_AutoScaling)
            {
                _XScaleFactor = 1;
                _YScaleFactor = 1;
                return;
            }
            // With no parent form yet, or with no scaling information, the layout stays unscaled.
            if (ParentForm == null || ParentForm.CurrentAutoScaleDimensions.IsEmpty)
            {
                _XScaleFactor = 1;
                _YScaleFactor = 1;
                return;
            }
            // Font mode compares the form's current font cell to a 6x13 base. For example,
            // dimensions of 7x15 give X = 7 / 6 ≈ 1.167 and Y = 15 / 13 ≈ 1.154.
            if (ParentForm.AutoScaleMode == AutoScaleMode.Font)
            {
                _XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width / 6;
                _YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 13;
            }
            else if (ParentForm.AutoScaleMode == AutoScaleMode.Dpi)
            {
                _XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width / 96;
                _YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 96;
            }
            else
            {
                _XScaleFactor = 1;
                _YScaleFactor = 1;
            }
        }

        /// <summary>
        /// Only raises the flag, so OnPaint calls it once until OnImageListHandleRecreated clears
        /// the flag again.
        /// </summary>
        private void f_LoadIcons()
        {
            _ImageLoaded = true;
        }

        /// <summary>
        /// Places the entry box. A BoxLeft of -1 or less anchors the box to the right, leaving room
        /// for the unit text plus 2 pixels.
        /// </summary>
        private void f_Position_TextBox(Graphics g)
        {
            // Design values are scaled before use. For example, BoxLeft 80 and BoxWidth 100 at
            // factor 1.25 give Left 100 and Wide 125.
            int Left = (int)Math.Round((double)_BoxLeft * _XScaleFactor);
            int Wide = (int)Math.Round((double)_BoxWidth * _XScaleFactor);
            double SizeBetweenRightButtons = Math.Round((double)_SizeBetweenRightButtons * _XScaleFactor);
            // The unit text is measured with the label font. The right-anchored box then leaves
            // exactly that width plus 2 pixels for f_Draw_Unite.
            SizeF w_size0 = g.MeasureString(_LabelUnite, _LabelFont);
            TextBox w_txt = txt_Texte;
            // The box takes the control's font at every layout, so a font set directly on the
            // inner box is replaced on the next paint.
            w_txt.Font = this.Font;
            // Top is 0 because OnPaint makes the control exactly as tall as the box.
            w_txt.Top = 0;
            if (_BoxLeft > -1)
            {
                w_txt.Left = Left;
                // Clipped so that the box never runs past the right edge of the control.
                w_txt.Width = Math.Min(Wide, Width - Left);
            }
            else
            {
                // Right-anchored example: control width 393, Wide 100 and a unit 10 pixels wide
                // give Left = 393 - 100 - 10 - 2 = 281.
                w_txt.Left = (int)Math.Round((double)Width - Wide - w_size0.Width - 2);
                w_txt.Width = Wide;
            }
        }

        private void f_Position_CheckBox()
        {
            int w_Size;

            // The checkbox is built lazily on first need. AutoCheck is off because its state is
            // toggled by hand in chk_Control_MouseUp.
            if (_blnCheckBoxVisible)
            {
                if (chk_Control == null)
                {
                    chk_Control = new CheckBox();
                    Controls.Add(chk_Control);
                    chk_Control.AutoCheck = false;
                    chk_Control.TabStop = true;
                    chk_Control.UseVisualStyleBackColor = true;
                    chk_Control.Checked = _blnCheckState;
                }
                else if (chk_Control.Checked != _blnCheckState)
                {
                    chk_Control.Checked = _blnCheckState;
                }

                // Empty text keeps only the check glyph, and its 15-pixel width follows the X
                // scale factor.
                chk_Control.Text = string.Empty;
                w_Size = (int)Math.Round((double)15 * _XScaleFactor);
                chk_Control.Width = w_Size;
                // Centred vertically on the text box.
                chk_Control.Top = (int)Math.Round(txt_Texte.Top + (txt_Texte.Height - chk_Control.Height) / 2.0);
                // The checkbox sits just left of the text box with a 2-pixel gap, so with BoxLeft
                // it needs room on the left of the box.
                chk_Control.Left = (int)Math.Round((double)(txt_Texte.Left - 2 - (chk_Control.Width * _XScaleFactor)));
                chk_Control.Visible = true;
            }
            else
            {
                // Removing it from Controls hides it. Setting the property to null then detaches
                // its handlers, and the next need builds a new instance.
                if (chk_Control != null)
                {
                    Controls.Remove(chk_Control);
                }
                chk_Control = null;
            }
        }

        /// <summary>
        /// The invariant text form stored in BoxText: a plain integer with no group separators.
        /// </summary>
        private string f_Format_Integer_ISO(long p_long)
        {
            return p_long.ToString("0");
        }

        private string f_Format_Decimal_ISO(double p_double)
        {
            // Up to 10 decimals. A comma from the current culture is replaced by a dot so that the
            // stored text stays invariant.
            return p_double.ToString("0.##########").Replace(",", ".");
        }
        /// <summary>
        /// Minutes overload used for the MinValue and MaxValue text in duration messages. For
        /// example, 90 gives "1:30" and 480 gives "8:00".
        /// </summary>
        private string f_Format_Duree_ISO(int p_Duree)
        {
            return f_Format_Duree_ISO(TimeSpan.FromMinutes(p_Duree));
        }
        private string f_Format_Duree_ISO(TimeSpan p_Duree)
        {
            // Hours are counted past 24 instead of rolling over to days. For example, 1530 minutes
            // gives "25:30".
            return string.Format("{0}:{1:00}", (p_Duree.Hours + (p_Duree.Days * 24)), p_Duree.Minutes);
        }

        /// <summary>
        /// Goes through decimal and rounds, so "2.6" gives 3. Null, empty or unparsable text gives
        /// 0.
        /// </summary>
        private long f_Convertir_String_To_Long(string p_Text)
        {
            long l_Val;

            if (p_Text == null)
            { l_Val = 0; }
            else if (p_Text.Length == 0)
            { l_Val = 0; }
            else
            {
                try
                { l_Val = (long)Math.Round(Math.Round(f_Convertir_String_To_Decimal(p_Text))); }
                catch
                { l_Val = 0; }
            }

            return l_Val;
        }

        /// <summary>
        /// Parsed with the current culture's separators. Null, empty or invalid text gives 0 rather
        /// than an error.
        /// </summary>
        private double f_Convertir_String_To_Double(string p_Text)
        {
            double l_Val;

            if (p_Text == null)
            { l_Val = 0; }
            else if (p_Text.Length == 0)
            { l_Val = 0; }
            else
            {
                try
                { l_Val = double.Parse(p_Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, _NumberInfo); }
                catch
                { l_Val = 0; }
            }

            return l_Val; ;
        }

        private decimal f_Convertir_String_To_Decimal(string p_Text)
        {
            decimal l_Val = new decimal();

            if (p_Text == null)
            { l_Val = 0; }
            else if (p_Text.Length == 0)
            { l_Val = 0; }
            else
            {
                try
                { l_Val = decimal.Parse(p_Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, _NumberInfo); }
                catch
                { l_Val = 0; }
            }

            return l_Val; ;
        }

        /// <summary>
        /// Turns entered text into the canonical BoxText for the current data type. Numbers and
        /// durations are trimmed first; free text is kept as entered.
        /// </summary>
        private void f_ModifierBoxText(string p_Text)
        {
            switch (_BoxDataType)
            {
                case eUniteBoxDataType.Integer:
                    // p_Text must not be null for the numeric and duration branches because Trim
                    // is called on it. The free-text branch accepts null.
                    f_ModifierBoxText_Integer(p_Text.Trim());
                    break;

                case eUniteBoxDataType.Decimal:
                    f_ModifierBoxText_Decimal(p_Text.Trim());
                    break;

                case eUniteBoxDataType.Duree:
                    f_ModifierBoxText_Duree(p_Text.Trim());
                    break;

                default:
                    f_ModifierBoxText_String(p_Text);
                    break;
            }
        }

        private void f_ModifierBoxText_Integer(string p_Text)
        {
            long l_Val;
            string l_Text;

            // In ZeroEmptyYes mode, empty input stays empty instead of becoming "0".
            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
            {
                if (p_Text.Length == 0)
                { l_Text = ""; }
                else
                {
                    // Unparsable text becomes 0 here. Validation normally refuses such text before
                    // Validated calls this.
                    l_Val = f_Convertir_String_To_Long(p_Text);
                    l_Text = f_Format_Integer_ISO(l_Val);
                }
            }
            else
            {
                l_Val = f_Convertir_String_To_Long(p_Text);
                l_Text = f_Format_Integer_ISO(l_Val);
                // The display is refreshed even when BoxText does not change, so that reformatted
                // input such as "1 000" is redrawn.
                if ((txt_Texte.Text ?? "") != (BoxText ?? ""))
                { f_Afficher_Integer(); }
            }

            // BoxText is assigned only when the text changes, because its setter redisplays and
            // writes to the data source.
            if ((_BoxText ?? "") != (l_Text ?? ""))
            { BoxText = l_Text; }
        }

        /// <summary>
        /// The duration text comes from _oValeur (minutes) and not from p_Text. Validation must
        /// therefore have stored _oValeur first.
        /// </summary>
        private void f_ModifierBoxText_Duree(string p_Text)
        {
            TimeSpan l_Val;
            string l_Text;

            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
            {
                if (p_Text.Length == 0)
                { l_Text = ""; }
                else
                {
                    l_Val = TimeSpan.FromMinutes(Convert.ToDouble(_oValeur));
                    l_Text = f_Format_Duree_ISO(l_Val);
                }
            }
            else
            {
                if (p_Text.Length == 0)
                    l_Val = TimeSpan.Zero;
                else
                    l_Val = TimeSpan.FromMinutes(Convert.ToDouble(_oValeur));

                l_Text = f_Format_Duree_ISO(l_Val);
            }
            // Unlike the numeric paths, BoxText is assigned every time, so each call redisplays
            // the box and writes to any binding even without a change.
            BoxText = l_Text;
        }

        private void f_ModifierBoxText_Decimal(string p_Text)
        {
            double l_Val;
            string l_Text;

            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
            {
                if (p_Text.Length == 0)
                { l_Text = ""; }
                else
                {
                    l_Val = f_Convertir_String_To_Double(p_Text);
                    l_Text = f_Format_Decimal_ISO(l_Val);
                }
            }
            else
            {
                // Same parse as above. Outside ZeroEmptyYes mode, an empty entry parses to 0 and
                // is stored as "0".
                l_Val = f_Convertir_String_To_Double(p_Text);
                l_Text = f_Format_Decimal_ISO(l_Val);
                // The decimal path stores BoxText, then redraws directly and returns.
                if ((txt_Texte.Text ?? "") != (BoxText ?? ""))
                {
                    if ((_BoxText ?? "") != (l_Text ?? ""))
                    { BoxText = l_Text; }
                    f_Afficher_Decimal((decimal)l_Val);
                    return;
                }
            }

            if ((_BoxText ?? "") != (l_Text ?? ""))
            { BoxText = l_Text; }
        }

        private void f_ModifierBoxText_String(string p_Text)
        {
            // Free text is stored exactly as given, surrounding spaces included, and only on
            // change so that equal text does not rewrite the source.
            if ((_BoxText ?? "") != (p_Text ?? ""))
            { BoxText = p_Text; }
        }

        /// <summary>
        /// Shows _BoxText in the text box in the format of the data type. A null BoxText clears the
        /// box.
        /// </summary>
        protected virtual void f_Afficher_Valeur()
        {
            if (_BoxText == null)
            {
                txt_Texte.Text = "";
                return;
            }

            switch (_BoxDataType)
            {
                case eUniteBoxDataType.Integer:
                    f_Afficher_Integer();
                    break;

                case eUniteBoxDataType.Decimal:
                    f_Afficher_Decimal();
                    break;

                case eUniteBoxDataType.Duree:
                    f_Afficher_Duree();
                    break;

                default:
                    // Free text is shown unchanged, with no trailing padding.
                    txt_Texte.Text = _BoxText;
                    break;
            }
        }

        private void f_Afficher_Integer()
        {
            long l_Val;

            // Empty text in ZeroEmptyYes mode also resets _oValeur to 0.
            if ((_ZeroValue == eTextBoxZero.ZeroEmptyYes) && (_BoxText.Length == 0))
            {
                txt_Texte.Text = "";
                _oValeur = l_Val = 0;
                return;
            }

            l_Val = f_Convertir_String_To_Long(_BoxText);
            // _oValeur is set before the zero check, so Valeur reports 0 even when ZeroYesHide
            // blanks the box.
            _oValeur = l_Val;
            // The format string depends on the data type, the thousands setting and the digit
            // count; it is rebuilt after any of those setters clears _FormatLoaded.
            if (!_FormatLoaded)
            { f_Init_BoxFormat(); }
            // ZeroYesHide blanks a zero value. Every other mode shows it through _BoxFormat like
            // any other number.
            if ((l_Val == 0) && (_ZeroValue == eTextBoxZero.ZeroYesHide))
                txt_Texte.Text = "";
            else
                txt_Texte.Text = l_Val.ToString(_BoxFormat);
        }

        /// <summary>
        /// p_dec lets the caller skip parsing BoxText again when it already holds the value.
        /// </summary>
        private void f_Afficher_Decimal(decimal? p_dec = null)
        {
            decimal l_Val;

            // _BoxText must be non-null here. f_Afficher_Valeur returns before reaching this
            // method when it is null, and the other callers pass text they have just stored.
            if ((_ZeroValue == eTextBoxZero.ZeroEmptyYes) && (_BoxText.Length == 0))
            {
                txt_Texte.Text = "";
                return;
            }

            if (p_dec == null)
            {
                l_Val = f_Convertir_String_To_Decimal(_BoxText);
            }
            else
            {
                l_Val = (decimal)p_dec;
            }
            _oValeur = l_Val;
            if (!_FormatLoaded)
            {
                f_Init_BoxFormat();
            }
            if ((l_Val == 0) && (_ZeroValue == eTextBoxZero.ZeroYesHide))
            {
                txt_Texte.Text = "";
                return;
            }
            if (!_blnStripDecimal)
            {
                // The trailing space matches the spacing added when right-aligned text is
                // displayed.
                txt_Texte.Text = l_Val.ToString(_BoxFormat) + " ";
                return;
            }

            // Rounds to DecimalDigits. Floor and Ceiling scale by 10^n first; for example, 1.239
            // with 2 digits gives floor(123.9) / 100 = 1.23.
            switch (_eArrondi)
            {
                // Normal rounding rounds half to even on decimals. For example, 1.125 with 2
                // digits gives 1.12 and 1.135 gives 1.14.
                case eArrondi.Normal:
                    l_Val = Math.Round(l_Val, DecimalDigits);
                    break;
                case eArrondi.Inferieur:
                    l_Val = (Math.Floor(l_Val * (decimal)(Math.Pow(10, DecimalDigits)))) / ((decimal)Math.Pow(10, DecimalDigits));//ArrondiInférieur
                    break;
                case eArrondi.Superieur:
                    // Ceiling example: 1.231 with 2 digits gives ceiling(123.1) / 100 = 1.24.
                    // Negative values move toward zero, so -1.239 gives -1.23.
                    l_Val = (Math.Ceiling(l_Val * (decimal)(Math.Pow(10, DecimalDigits)))) / ((decimal)Math.Pow(10, DecimalDigits));//ArrondiSupérieur
                    break;
                default:
                    break;
            }


            string l_hours = l_Val.ToString(_BoxFormat);
            string l_Left = string.Empty;
            string l_Right = string.Empty;
            // The format output is split at the culture's separator so that trailing zeros can be
            // dropped from the fractional part.
            int index = l_hours.IndexOf(_NumberInfo.NumberDecimalSeparator);
            if (index >= 0)
            {
                l_Left = l_hours.Substring(0, index);
                l_Right = l_hours.Substring(index + 1);

                // The fraction is cut to DecimalDigits characters. For example, "2500" with 2
                // digits becomes "25".
                if (l_Right.Trim().Length >= DecimalDigits)
                {
                    l_Right = l_Right.Substring(0, DecimalDigits);
                }
                //enlever les 0 à droite
                for (int i = l_Right.Length - 1; i >= 0; i--)
                {
                    if (!l_Right.EndsWith("0"))
                        break;
                    l_Right = l_Right.Remove(i);
                }
            }
            else
            {
                // When the output has no separator, for example with DecimalDigits 0, the whole
                // text is the integer part and the fraction stays empty.
                l_Left = l_hours;
            }

            // A value whose integer and fractional parts are both zero takes the zero display rule
            // instead of the normal text.
            bool l_ZeroAffiche = false;
            if (l_Left.Trim().Length > 0)
            {
                if (int.Parse(l_Left) == 0)
                {
                    if (l_Right.Trim().Length == 0 || int.Parse(l_Right) == 0)
                    {
                        if (_ZeroValue == eTextBoxZero.ZeroEmptyYes && l_Left.Length == 0)
                        {
                            txt_Texte.Text = "";
                        }
                        // Zero is blank under ZeroYesHide and ZeroNo and shown as "0" in other
                        // modes. For example, 0.004 with 2 digits and Normal rounding becomes 0
                        // and follows this rule.
                        if (ZeroValue == eTextBoxZero.ZeroYesHide || ZeroValue == eTextBoxZero.ZeroNo)
                        {
                            txt_Texte.Text = "";
                        }
                        else
                        {
                            txt_Texte.Text = "0";
                        }
                        l_ZeroAffiche = true;
                    }
                }
            }

            if (!l_ZeroAffiche)
            {
                // A fraction that is empty after trimming shows the integer part alone. For
                // example, 12.50 with 2 digits shows "12".
                if (l_Right.Trim().Length == 0 || int.Parse(l_Right) == 0)
                {
                    txt_Texte.Text = l_Left.ToString();
                }
                else
                {
                    // The separator is added back from the culture. For example, integer part "12"
                    // and fraction "5" in a comma culture give "12,5".
                    txt_Texte.Text = l_Left.ToString() + _NumberInfo.NumberDecimalSeparator + l_Right;
                }
            }

            if (!string.IsNullOrEmpty(txt_Texte.Text) && TextAlign == HorizontalAlignment.Right)
            {
                // Right-aligned text gets a trailing space as padding.
                txt_Texte.Text += " ";//bug windows droite alignement
            }


        }

        /// <summary>
        /// Format HH:MM accepte aussi la saisie jour HH:MM
        /// affichage en HH:MM
        /// </summary>
        private void f_Afficher_Duree()
        {
            // The duration is shown from _oValeur in minutes, refreshed from BoxText when it holds
            // a number of minutes. A null value is shown as 0:00.
            if (!_FormatLoaded)
            {
                f_Init_BoxFormat();
            }
            // BoxText from the duration binding holds minutes such as "90", which sets _oValeur to
            // 90 and shows "1:30 ". Text like "1:30" does not parse as a number and keeps the
            // current _oValeur.
            double l_Minutes;
            if (double.TryParse(_BoxText, out l_Minutes))
                _oValeur = (int)Math.Round(l_Minutes);
            TimeSpan l_Val = TimeSpan.FromMinutes(_oValeur == null ? 0 : Convert.ToDouble(_oValeur));
            txt_Texte.Text = string.Format("{0}:{1:00}", (l_Val.Hours + (l_Val.Days * 24)), l_Val.Minutes);
            txt_Texte.Text += " ";//espace à cause du bug alignement droite windows
            // A redisplay marks the entry as not yet validated.
            _blnSaisieValidee = false;
        }

        /// <summary>
        /// Overload for callers that need only the pass or fail result, such as the Text and
        /// SelectedText setters. Any error message still appears.
        /// </summary>
        protected virtual bool f_Valider_Saisie(string p_Text)
        {
            object l_Val = null;
            return f_Valider_Saisie(p_Text, out l_Val);
        }

        /// <summary>
        /// Checks entered text against the type and the limits. On success it returns the parsed
        /// value; on failure it shows a message and returns false.
        /// </summary>
        protected virtual bool f_Valider_Saisie(string p_Text, out object p_Value)
        {
            p_Value = null;
            switch (_BoxDataType)
            {
                case eUniteBoxDataType.Integer:
                    // p_Text must be non-null for the numeric and duration branches because each
                    // one trims it first.
                    return f_Valider_Saisie_Integer(p_Text.Trim(), out p_Value);

                case eUniteBoxDataType.Decimal:
                    return f_Valider_Saisie_Decimal(p_Text.Trim(), out p_Value);

                case eUniteBoxDataType.Duree:
                    return f_Valider_Saisie_Duree(p_Text.Trim(), out p_Value);

                default:
                    // Free text is not trimmed, so spaces entered by the user are kept in the
                    // value.
                    return f_Valider_Saisie_String(p_Text, out p_Value);
            }
        }

        /// <summary>
        /// Empty input counts as 0. Zero is tested only against ZeroNo, never against MinValue or
        /// MaxValue.
        /// </summary>
        private bool f_Valider_Saisie_Integer(string p_Text, out object p_Value)
        {
            long Val = 0;
            p_Value = null;

            if (p_Text.Length == 0)
            { Val = 0; }
            else
            {
                try
                { Val = long.Parse(p_Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands); }
                catch
                {
                    txt_Texte.Select(0, txt_Texte.Text.Length);
                    // A parse failure also shows the min/max message.
                    f_Afficher_message((int)eUniteErreur.ErrMinMax);
                    return (false);
                }
            }

            if (Val == 0)
            {
                if (_ZeroValue == eTextBoxZero.ZeroNo)
                {
                    txt_Texte.Select(0, txt_Texte.Text.Length);
                    f_Afficher_message((int)eUniteErreur.ErrMinMax);
                    return (false);
                }
            }
            else if ((Val < _MinValue) | (Val > _MaxValue))
            {
                txt_Texte.Select(0, txt_Texte.Text.Length);
                f_Afficher_message((int)eUniteErreur.ErrMinMax);
                return (false);
            }

            // The result is a boxed long, and the Validating handler hands it to ValidatingValue
            // subscribers.
            p_Value = Val;
            return (true);
        }

        private bool f_Valider_Saisie_Decimal(string p_Text, out object p_Value)
        {
            double Val;
            p_Value = null;

            // An empty entry counts as 0 and follows the same zero rule as integers.
            if (p_Text.Length == 0)
            { Val = 0; }
            else
            {
                // This parse uses the current culture with default styles, not _NumberInfo with
                // the styles used elsewhere.
                try
                { Val = double.Parse(p_Text); }
                catch (Exception)
                {
                    txt_Texte.Select(0, txt_Texte.Text.Length);
                    f_Afficher_message(0);
                    return (false);
                }
            }

            if (Val == 0)
            {
                if (_ZeroValue == eTextBoxZero.ZeroNo)
                {
                    txt_Texte.Select(0, txt_Texte.Text.Length);
                    f_Afficher_message((int)eUniteErreur.ErrMinMax);
                    return (false);
                }
            }
            else if ((Val < _MinValue) | (Val > _MaxValue))
            {
                txt_Texte.Select(0, txt_Texte.Text.Length);
                f_Afficher_message((int)eUniteErreur.ErrMinMax);
                return (false);
            }

            // The result is a boxed double.
            p_Value = Val;
            return (true);
        }

        /// <summary>
        /// Patterns are tried in order: h:mm, then minutes with "m", then bare hours, then days
        /// plus hours. Empty input means 0.
        /// </summary>
        private bool f_Valider_Saisie_Duree(string p_Text, out object p_Value)
        {
            Match l_Match;
            string l_strJours;
            string l_Hours;
            string l_Minutes;
            p_Value = null;

            if (p_Text.Length == 0)
            {
                // An empty entry validates as 0 minutes, so a MinValue above 0 refuses an empty
                // box with the duration range message.
                return (f_Valider_Saisie_Heure_minute("0", "0", "0", out p_Value));
            }

            // The first pattern that matches with enough groups wins and returns at once. The
            // later patterns are tried only when the earlier ones fail.
            l_Match = _BoxRegex[0].Match(p_Text);
            if (l_Match.Success)
            {
                if (l_Match.Groups.Count >= 3)
                {
                    l_Hours = l_Match.Groups[1].ToString();
                    l_Minutes = l_Match.Groups[2].ToString();
                    // A single minute digit is read as tens. For example, "1:3" means 1 h 30.
                    if (l_Minutes.Length == 1)
                        l_Minutes = l_Minutes + "0";//passer en minutes

                    return (f_Valider_Saisie_Heure_minute("0", l_Hours, l_Minutes, out p_Value));
                }
            }

            l_Match = _BoxRegex[1].Match(p_Text);
            if (l_Match.Success)
            {
                if (l_Match.Groups.Count >= 2)
                {
                    l_Minutes = l_Match.Groups[1].ToString();

                    return (f_Valider_Saisie_Heure_minute("0", "0", l_Minutes, out p_Value));
                }
            }

            l_Match = _BoxRegex[2].Match(p_Text);
            if (l_Match.Success)
            {
                if (l_Match.Groups.Count >= 2)
                {
                    l_Hours = l_Match.Groups[1].ToString();

                    return (f_Valider_Saisie_Heure_minute("0", l_Hours, "0", out p_Value));
                }
            }

            l_Match = _BoxRegex[3].Match(p_Text);
            if (l_Match.Success)
            {
                if (l_Match.Groups.Count >= 3)
                {
                    l_strJours = l_Match.Groups[1].ToString();
                    l_Hours = l_Match.Groups[2].ToString();
                    return (f_Valider_Saisie_Heure_minute(l_strJours, l_Hours, "0", out p_Value));
                }
            }

            // Text that matches none of the four patterns gets the message for the duration
            // format, not the range message.
            f_Afficher_message((int)eUniteErreur.ErrIncorrect);
            return (false);
        }

        private bool f_Valider_Saisie_Heure_minute(string p_strJours, string p_strHeures, string p_strMinutes, out object p_Value)
        {
            int l_intJours;
            int l_intHeures;
            int l_intMinutes;
            long l_lngMinutes = 0;
            p_Value = null;

            // Empty parts count as 0, so optional groups from the patterns can be passed on as
            // they are.
            if (p_strJours.Trim().Length == 0)
                p_strJours = "0";
            if (p_strHeures.Trim().Length == 0)
                p_strHeures = "0";
            if (p_strMinutes.Trim().Length == 0)
                p_strMinutes = "0";

            // A part too large for int fails here with the format message rather than the range
            // message.
            if (int.TryParse(p_strJours, out l_intJours) == false || int.TryParse(p_strHeures, out l_intHeures) == false || int.TryParse(p_strMinutes, out l_intMinutes) == false)
            {
                f_Afficher_message((int)eUniteErreur.ErrIncorrect);
                return (false);
            }

            // Everything is summed in long so that days times 1440 cannot overflow int. For
            // example, 1d 2h gives 1440 + 120 = 1560 minutes.
            l_lngMinutes = l_intMinutes + (l_intJours * 24L * 60) + (l_intHeures * 60L);

            // The limits are compared in minutes. For example, MaxValue 480 refuses "8:30", which
            // is 510 minutes.
            if ((l_lngMinutes < _MinValue) | (l_lngMinutes > _MaxValue))
            {
                f_Afficher_message((int)eUniteErreur.ErrDureeMinMax);
                return (false);
            }

            //Vérifier si > Int32.MaxValue sinon erreur overflow
            if (l_lngMinutes > int.MaxValue)
            {
                f_Afficher_message((int)eUniteErreur.ErrDureeMinMax);
                return (false);
            }

            int value = (int)l_lngMinutes;
            // Validation also writes _oValeur directly, because f_ModifierBoxText_Duree reads the
            // value from there.
            _oValeur = value;
            p_Value = value;
            return (true);
        }

        /// <summary>
        /// Free text always passes; it has no length, pattern or range check beyond MaxLength on
        /// the box.
        /// </summary>
        private bool f_Valider_Saisie_String(string p_Text, out object p_Value)
        {
            p_Value = p_Text;
            return true;
        }

        /// <summary>
        /// Index values come from eUniteErreur. In custom texts, %1 and %2 are replaced by the
        /// minimum and the maximum.
        /// </summary>
        private void f_Afficher_message(int Index)
        {
            string l_Message;

            switch (Index)
            {
                case (int)eUniteErreur.ErrMinMax:
                    if (_Msg_MinMax.Length > 0)
                    {
                        // Custom text example: "Between %1 and %2" with limits 0 and 100 gives
                        // "Between 0 and 100", with each limit formatted by _BoxFormat.
                        l_Message = _Msg_MinMax.Replace("%1", _MinValue.ToString(_BoxFormat));
                        l_Message = l_Message.Replace("%2", _MaxValue.ToString(_BoxFormat));
                    }
                    else
                    { l_Message = "La valeur doit être comprise entre " + _MinValue.ToString(_BoxFormat) + " et " + _MaxValue.ToString(_BoxFormat) + "."; }
                    break;

                case (int)eUniteErreur.ErrIncorrect:
                    if (_Msg_IncorrectDuree.Length > 0)
                    { l_Message = _Msg_IncorrectDuree; }
                    else
                    { l_Message = "Valeur incorrecte. Veuillez saisir au format Heures - Minutes."; }
                    break;

                case (int)eUniteErreur.ErrDureeMinMax:
                    if (_Msg_MinMax.Length > 0)
                    {
                        // Duration limits appear as h:mm. For example, a MaxValue of 1440 appears
                        // as 24:00.
                        l_Message = _Msg_MinMax.Replace("%1", f_Format_Duree_ISO(_MinValue));
                        l_Message = l_Message.Replace("%2", f_Format_Duree_ISO(_MaxValue));
                    }
                    else
                    { l_Message = "La valeur doit être comprise entre " + f_Format_Duree_ISO(_MinValue) + " et " + f_Format_Duree_ISO(_MaxValue) + "."; }
                    break;

                default:
                    if (_Msg_IncorrectValue.Length > 0)
                    { l_Message = _Msg_IncorrectValue; }
                    else
                    { l_Message = "Valeur incorrecte."; }
                    break;
            }

            // The box is modal and titled with LabelText. When called from Validating, focus
            // handling waits until the user closes it.
            MessageBox.Show(l_Message, LabelText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Moves focus to the next tab stop. Failures, such as having no parent or no active
        /// control, are ignored.
        /// </summary>
        private void f_Select_Next_Control()
        {
            try
            {
                txt_Texte.Select();
                // The arguments are forward, tab stops only, nested controls included, and wrap
                // past the last control.
                Parent.SelectNextControl(this, true, true, true, true);
                ParentForm.ActiveControl.Focus();
            }
            catch
            { }
        }

        #endregion

        #region implementation proprietes, evenements, methodes

        /// <summary>
        /// Setting Text runs validation, which may show a message box, and its result is ignored
        /// before the value is stored.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text
        {
            get
            {
                // Returns the displayed text, not BoxText. For example, a decimal appears with the
                // culture's separator and may carry a trailing space.
                return txt_Texte.Text;
            }
            set
            {
                f_Valider_Saisie(value);
                f_ModifierBoxText(value);
            }
        }

        /// <summary>
        /// Canonical text of the value: a plain integer, a decimal with a dot, h:mm after entry or
        /// a minutes count from the binding for durations, or free text. Empty means no value in
        /// ZeroEmptyYes mode.
        /// </summary>
        protected string _BoxText = "";
        [Bindable(true), Category("Box"), DefaultValue(""), Description("La valeur contenue dans ce controle.")]
        public string BoxText
        {
            get
            {
                return (_BoxText);
            }
            // Every assignment redisplays and pushes the value to the data source, because the
            // binding uses DataSourceUpdateMode.Never.
            set
            {
                _BoxText = value;
                f_Afficher_Valeur();
                // WriteValue runs the Parse handler chosen in BindData before the value reaches
                // the data source.
                if (_BindData != null)
                    _BindData.WriteValue();
            }
        }

        private int _BoxWidth = 100;
        [Category("Box"), Localizable(true), DefaultValue(100), Description("Largeur de la partie 'boite' du controle.")]
        public int BoxWidth
        {
            get
            {
                return (_BoxWidth);
            }
            set
            {
                _BoxWidth = value;
                // The layout reads BoxWidth only at paint time, so Invalidate is enough to apply a
                // new width.
                Invalidate();
            }
        }

        private int _BoxHeight = 20;
        [Category("Box"), Localizable(true), DefaultValue(20), Description("Hauteur de la partie 'boite' du controle.")]
        public int BoxHeight
        {
            get
            {
                return (_BoxHeight);
            }
            set
            {
                _BoxHeight = value;
                Invalidate();
            }
        }

        /// <summary>
        /// -1 or less anchors the box to the right of the control next to the unit text. 0 or more
        /// is a left offset that is scaled before use.
        /// </summary>
        private int _BoxLeft = -1;
        [Category("Box"), Localizable(true), DefaultValue(-1), Description("Position gauche de la partie 'boite' du controle.")]
        public int BoxLeft
        {
            get
            {
                return (_BoxLeft);
            }
            set
            {
                _BoxLeft = value;
                Invalidate();
            }
        }

        private bool _AutoScaling = true;
        [Category("Box"), DefaultValue(true), Description("Active ou non la mise à l'échelle automatique par rapport aux propriétés d'affichage de l'ordinateur.")]
        public bool Autoscaling
        {
            get
            {
                return (_AutoScaling);
            }
            set
            {
                // f_Init_ScaleFactor reads this on the next paint, which Invalidate triggers.
                _AutoScaling = value;
                Invalidate();
            }
        }

        [Category("Box"), DefaultValue(typeof(BorderStyle), "FixedSingle"), Description("Style de la bordure du controle.")]
        public BorderStyle BorderStyle
        {
            get
            {
                return (txt_Texte.BorderStyle);
            }
            set
            {
                txt_Texte.BorderStyle = value;
                this.Invalidate();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            get
            {
                return (txt_Texte.SelectionStart);
            }
            set
            {
                txt_Texte.SelectionStart = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionLength
        {
            get
            {
                return (txt_Texte.SelectionLength);
            }
            set
            {
                txt_Texte.SelectionLength = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedText
        {
            get
            {
                return (txt_Texte.SelectedText);
            }
            set
            {
                txt_Texte.SelectedText = value;
                // Only the checks run here, so an invalid insertion shows a message. BoxText
                // follows when the box is validated.
                f_Valider_Saisie(value);
            }
        }

        [Category("Box"), DefaultValue(typeof(HorizontalAlignment), "Left"), Description("Alignement horizontal du texte.")]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return (txt_Texte.TextAlign);
            }
            set
            {
                // Right alignment also makes the decimal display add a trailing space to non-empty
                // text.
                txt_Texte.TextAlign = value;
                this.Invalidate();
            }
        }

        [Category("Box"), DefaultValue(typeof(ScrollBars), "None"), Description("Barres de défilement en multiligne.")]
        public ScrollBars Scrollbars
        {
            get
            {
                return (txt_Texte.ScrollBars);
            }
            set
            {
                txt_Texte.ScrollBars = value;
            }
        }

        [Category("Box"), DefaultValue('\0'), Description("Caractère à afficher pour la saisie d'un mot de passe.")]
        public char PasswordChar
        {
            get
            {
                return (txt_Texte.PasswordChar);
            }
            set
            {
                txt_Texte.PasswordChar = value;
                this.Invalidate();
            }
        }

        [Category("Box"), DefaultValue(typeof(CharacterCasing), "Normal"), Description("Transformation automatique des caractères en majuscules ou en minuscules.")]
        public CharacterCasing CharacterCasing
        {
            get
            {
                return (txt_Texte.CharacterCasing);
            }
            set
            {
                txt_Texte.CharacterCasing = value;
            }
        }

        [Category("Box"), DefaultValue(32767), Description("Longueur maximale du texte saisi (tous types de données).")]
        public int MaxLength
        {
            get
            {
                return (txt_Texte.MaxLength);
            }
            set
            {
                // MaxLength counts displayed characters, so the trailing space that decimal and
                // duration displays add is counted too.
                txt_Texte.MaxLength = value;
            }
        }

        private int _DecimalDigits = 2;
        [Category("Box"), DefaultValue(2), Description("Nombre de chiffres après la virgule (type décimal).")]
        public int DecimalDigits
        {
            get
            {
                return (_DecimalDigits);
            }
            set
            {
                // Values outside 0 to 10 fall back to 0. The limit of 10 matches the 10 optional
                // decimals of the invariant format.
                if ((value >= 0) & (value <= 10))
                { _DecimalDigits = value; }
                else
                { _DecimalDigits = 0; }
                // The format is rebuilt on the next paint or numeric display, not at once.
                _FormatLoaded = false;
            }
        }

        bool _blnStripDecimal = false;
        [Category("Box"), DefaultValue(false), Description("Masque les 0 après la virgule.")]
        public bool StripDecimalDigits
        {
            get
            {
                return (_blnStripDecimal);
            }
            set
            {
                _blnStripDecimal = value;
                _FormatLoaded = false;
            }
        }

        private eTextBoxZero _ZeroValue = eTextBoxZero.ZeroYesHide;
        [Category("Box"), DefaultValue(typeof(eTextBoxZero), "ZeroYesHide"), Description("Indique le comportement de la valeur zéro (Type décimal ou entier).")]
        public eTextBoxZero ZeroValue
        {
            get
            {
                return (_ZeroValue);
            }
            set
            {
                // No redisplay happens here. The new rule applies at the next display, validation
                // or Validated.
                _ZeroValue = value;
            }
        }

        bool _ThousandsVisible = false;
        [Category("Box"), DefaultValue(false), Description("Indique s'il faut afficher le caractère de séparation des milliers (Type décimal ou entier).")]
        public bool ThousandsVisible
        {
            get
            {
                return (_ThousandsVisible);
            }
            set
            {
                _ThousandsVisible = value;
                // Group separators change the display format. KeyPress accepts group separators
                // whatever this value is.
                _FormatLoaded = false;
            }
        }

        private eUniteBoxDataType _BoxDataType = eUniteBoxDataType.Duree;
        [Category("Box"), DefaultValue(eUniteBoxDataType.Duree), Description("Type de données de la valeur contenue dans ce controle.")]
        public eUniteBoxDataType BoxDataType
        {
            get
            {
                return (_BoxDataType);
            }
            set
            {
                // Unlike the other format setters, this one rebuilds the format at once. Set it
                // before BindData, because the binding handlers are chosen from it.
                _BoxDataType = value;
                f_Init_BoxFormat();
            }
        }

        int _MinValue = 0;
        [Category("Box"), DefaultValue(0), Description("Valeur minimale autorisée en saisie (type décimal ou entier).")]
        public int MinValue
        {
            get
            {
                return (_MinValue);
            }
            set
            {
                // The limits use the unit of the data type, so a duration's limits are in minutes;
                // for example, MaxValue 1440 allows up to 24:00. A MinValue above MaxValue refuses
                // every non-zero entry.
                _MinValue = value;
            }
        }

        int _MaxValue = int.MaxValue;
        [Category("Box"), DefaultValue(Int32.MaxValue), Description("Valeur maximale autorisée en saisie (type décimal ou entier).")]
        public int MaxValue
        {
            get
            {
                return (_MaxValue);
            }
            set
            {
                _MaxValue = value;
            }
        }

        private bool _blnCheckBoxVisible = false;
        [Category("Controle"), DefaultValue(false), Description("Lit ou définit si le controle gère la checkbox de validation.")]
        public bool CheckBoxVisible
        {
            get
            {
                return _blnCheckBoxVisible;
            }
            // Turning the checkbox on makes the box read-only until it is checked. The checkbox is
            // then rebuilt or removed.
            set
            {
                _blnCheckBoxVisible = value;

                if (value == false)
                {
                    _ReadOnlyCheck = false;
                }
                else
                {
                    _ReadOnlyCheck = (_blnCheckState == false);
                }

                f_Position_CheckBox();

                if (chk_Control != null)
                {
                    // The checkbox is enabled exactly while it is meant to be shown.
                    chk_Control.Enabled = value;
                }

                // The inner box is read-only if either source blocks it. Losing TabStop with it
                // lets Tab skip a locked box.
                txt_Texte.ReadOnly = _ReadOnly | _ReadOnlyCheck;
                txt_Texte.TabStop = (txt_Texte.ReadOnly == false);
                this.Invalidate();

                chk_Control_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// This getter returns the read-only-by-checkbox flag, so true means input is blocked.
        /// </summary>
        private bool _ReadOnlyCheck = false;
        [Category("Controle"), DefaultValue(true), Description("Lit ou définit si la zone de saisie et active ou non")]
        public Boolean SaisieActive
        {
            get
            {
                return (_ReadOnlyCheck);
            }
        }


        bool _blnCheckState = false;
        [Category("Controle"), DefaultValue(false), Description("Lit ou définit l'état du controle checkbox")]
        public Boolean CheckState
        {
            get
            {
                return _blnCheckState;
            }
            // Unchecked means input is blocked. Reassigning ReadOnly reapplies the colours and the
            // context menu.
            set
            {
                _blnCheckState = value;
                _ReadOnlyCheck = (_blnCheckState == false);
                if (_ReadOnly == false)
                {
                    if (_blnCheckState & chk_Control != null)
                    {
                        chk_Control.Enabled = true;
                    }
                    ReadOnly = _ReadOnly;
                }

                txt_Texte.ReadOnly = _ReadOnly | _ReadOnlyCheck;
                this.Invalidate();
            }
        }

        private bool _ReadOnly = false;
        [Category("Box"), DefaultValue(false), Description("indique si la valeur est en lecture seule.")]
        public bool ReadOnly
        {
            get
            {
                return (_ReadOnly);
            }
            set
            {
                _ReadOnly = value;
                f_Basculer_ReadOnly();
                this.Invalidate();
            }
        }

        private void f_Basculer_ReadOnly()
        {
            // Read-only has two sources, the property and an unchecked checkbox; either one blocks
            // input.
            if (_ReadOnly | _ReadOnlyCheck)
            {
                // Clearing Selectable keeps the user control itself from taking focus while input
                // is blocked.
                SetStyle(ControlStyles.Selectable, false);
                txt_Texte.BackColor = _BoxRoBackColor;
                txt_Texte.ForeColor = _BoxRoForeColor;

                // A new copy-only menu is built on each switch into read-only mode.
                _cms_Box = new ContextMenuStrip();
                if (_Msg_Copy.Length > 0)
                {
                    // The caption comes from the static Msg_Copy when set, so all instances share
                    // it.
                    _cms_Box.Items.Add(_Msg_Copy, null, cms_Copier);
                }
                else
                {
                    _cms_Box.Items.Add("Copier", null, cms_Copier);
                }

                txt_Texte.ContextMenuStrip = _cms_Box;
            }
            else
            {
                SetStyle(ControlStyles.Selectable, true);
                txt_Texte.BackColor = _BoxBackColor;
                txt_Texte.ForeColor = _BoxForeColor;
                txt_Texte.ContextMenuStrip = null;
            }

            //refreche le check bouton si en readonly
            if (_blnCheckBoxVisible && chk_Control != null)
            {
                // The ReadOnly property disables the checkbox. When only the checkbox blocks
                // input, the checkbox stays usable so the user can unlock the box again.
                chk_Control.Enabled = !_ReadOnly;
            }
        }

        private string _LabelUnite = "h";
        [Category("Libellé"), Localizable(true), DefaultValue("h"), Description("Texte de l'unité aprés la boite de saisie de la valeur.")]
        public string LabelUnite
        {
            get
            {
                return (_LabelUnite);
            }
            set
            {
                // At paint time the unit is measured with the label font to place a right-anchored
                // box.
                _LabelUnite = value;
                Invalidate();
            }
        }

        [Category("Valeur"), Localizable(false), DefaultValue(""), Description("Valeur de retour")]
        public object Valeur
        {
            get
            {
                return (_oValeur);
            }
            // Also becomes the value restored when ValidatingValue cancels. A null value leaves
            // _BoxText unchanged.
            set
            {
                _oValeur = value;
                _oldValue = _oValeur;
                if (_oValeur != null)
                {
                    // _BoxText is set directly rather than through the setter, so nothing is
                    // written to the data source. The value's ToString must fit the data type, for
                    // example an int count of minutes for durations.
                    _BoxText = _oValeur.ToString();
                }
                f_Afficher_Valeur();
            }
        }

        private string _LabelText = "";
        [Category("Libellé"), Localizable(true), DefaultValue(""), Description("Texte du libellé devant la boite de saisie de la valeur.")]
        public string LabelText
        {
            get
            {
                return (_LabelText);
            }
            set
            {
                _LabelText = value;
                Invalidate();
            }
        }

        private bool _LabelUnderline = true;
        [Category("Libellé"), DefaultValue(true), Description("Indique si le libellé doit être souligné.")]
        public bool LabelUnderLine
        {
            get
            {
                return (_LabelUnderline);
            }
            set
            {
                _LabelUnderline = value;
                Invalidate();
            }
        }

        private StringAlignment _LabelAlignment;
        [Category("Libellé"), DefaultValue(typeof(StringAlignment), "Near"), Description("Alignement horizontal du libellé.")]
        public StringAlignment LabelAlignment
        {
            get
            {
                return (_LabelAlignment);
            }
            set
            {
                _LabelAlignment = value;
                Invalidate();
            }
        }

        private Font _LabelFont;
        [Category("Libellé"), DefaultValue(""), Description("Fonte du libellé.")]
        public Font LabelFont
        {
            get
            {
                return (_LabelFont);
            }
            // A font created here is disposed before it is replaced. A copy is kept so that the
            // caller's font is never disposed by this control.
            set
            {
                if ((_LabelFont != null) & _blnNewFont)
                {
                    _LabelFont.Dispose();
                }
                // value must not be null, since its Style is read. The copy is always marked as
                // owned so that it can be disposed later.
                _LabelFont = new Font(value, value.Style);
                _blnNewFont = true;
                Invalidate();
            }
        }

        private Color _BoxBackColor;
        [Category("Couleurs"), DefaultValue(typeof(Color), "Window"), Description("Indique la couleur d'arrière-plan de la boite de saisie.")]
        public Color BoxBackColor
        {
            get
            {
                return (_BoxBackColor);
            }
            set
            {
                // In read-only mode the colour is only stored until f_Basculer_ReadOnly switches
                // back to editable.
                _BoxBackColor = value;
                if ((_ReadOnly == false) & (_ReadOnlyCheck == false))
                {
                    txt_Texte.BackColor = value;
                }
            }
        }

        private Color _BoxForeColor;
        [Category("Couleurs"), DefaultValue(typeof(Color), "WindowText"), Description("Indique la couleur du texte de la valeur dans la boite de saisie.")]
        public Color BoxForeColor
        {
            get
            {
                return (_BoxForeColor);
            }
            set
            {
                _BoxForeColor = value;
                if ((_ReadOnly == false) & (_ReadOnlyCheck == false))
                {
                    txt_Texte.ForeColor = value;
                }
            }
        }

        private Color _BoxRoBackColor;
        [Category("Couleurs"), DefaultValue(typeof(Color), "LemonChiffon"), Description("Indique la couleur d'arrière-plan de la boite de saisie lorsque le controle est en lecture seule.")]
        public Color BoxRoBackColor
        {
            get
            {
                return (_BoxRoBackColor);
            }
            set
            {
                // In editable mode the colour is only stored until the control becomes read-only.
                _BoxRoBackColor = value;
                if (_ReadOnly | _ReadOnlyCheck)
                {
                    txt_Texte.BackColor = value;
                }
            }
        }

        private Color _BoxRoForeColor;
        [Category("Couleurs"), DefaultValue(typeof(Color), "Black"), Description("Indique la couleur du texte de la valeur dans la boite de saisie lorsque le controle est en lecture seule.")]
        public Color BoxRoForeColor
        {
            get
            {
                return (_BoxRoForeColor);
            }
            set
            {
                _BoxRoForeColor = value;
                if (_ReadOnly | _ReadOnlyCheck)
                {
                    txt_Texte.ForeColor = value;
                }
            }
        }

        private Color _LineColor;
        [Category("Couleurs"), DefaultValue(typeof(Color), "Window"), Description("Indique la couleur de la ligne sous le libellé.")]
        public Color LineColor
        {
            get
            {
                return (_LineColor);
            }
            set
            {
                _LineColor = value;
            }
        }

        private int _SizeBetweenRightButtons = 6;
        [Category("Boutons"), DefaultValue(6), Description("Distance entre les deux boutons droits.")]
        public int SizeBetweenRightButtons
        {
            get
            {
                return (_SizeBetweenRightButtons);
            }
            set
            {
                _SizeBetweenRightButtons = value;
                Invalidate();
            }
        }

        private ToolTip _ToolTip;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolTip ToolTip
        {
            get
            {
                return (_ToolTip);
            }
            set
            {
                _ToolTip = value;
            }
        }

        private bool _DataEntryValidated = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DataEntryValidated
        {
            get
            {
                // False from the start of Validating until Validated runs. The Enter key reads it
                // to decide whether focus moves on.
                return (_DataEntryValidated);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_IncorrectValue
        {
            get
            {
                return (_Msg_IncorrectValue);
            }
            set
            {
                _Msg_IncorrectValue = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_IncorrectDuree
        {
            get
            {
                return (_Msg_IncorrectDuree);
            }
            set
            {
                _Msg_IncorrectDuree = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_MinMax
        {
            get
            {
                return (_Msg_MinMax);
            }
            set
            {
                _Msg_MinMax = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_Copy
        {
            get
            {
                return (_Msg_Copy);
            }
            set
            {
                _Msg_Copy = value;
            }
        }

        bool _SelectOnFocus;
        [Category("Box"), DefaultValue(false), Description("Flag permettant de selectionner la cellule lorsqu'elle possède le focus.")]
        public bool SelectOnFocus
        {
            get
            {
                return (_SelectOnFocus);
            }
            set
            {
                _SelectOnFocus = value;
            }
        }

        eArrondi _eArrondi;
        [Category("Box"), DefaultValue(0), Description("Defini le type d'arrondi de la valeur décimale.")]
        public eArrondi ArrondiDecimal
        {
            get
            {
                return (_eArrondi);
            }
            set
            {
                // Used only when StripDecimalDigits is on, and read at the next decimal display.
                _eArrondi = value;
            }
        }

        private Binding _BindData;
        public void BindData(object DataSource, string DataMember)
        {
            // Updates go to the source only through BoxText's explicit WriteValue. Durations use
            // their own parse handler.
            _BindData = new Binding("BoxText", DataSource, DataMember, true, DataSourceUpdateMode.Never);
            DataBindings.Add(_BindData);

            // The handlers follow the data type at the time of binding, so BoxDataType must be set
            // before this call.
            switch (_BoxDataType)
            {
                case eUniteBoxDataType.Integer:
                    _BindData.Format += new ConvertEventHandler(OnBindingFormat_Integer);
                    _BindData.Parse += new ConvertEventHandler(OnBindingParse_Integer);
                    break;

                case eUniteBoxDataType.Decimal:
                    _BindData.Format += new ConvertEventHandler(OnBindingFormat_Decimal);
                    _BindData.Parse += new ConvertEventHandler(OnBindingParse_Decimal);
                    break;

                case eUniteBoxDataType.Duree:
                    _BindData.Format += new ConvertEventHandler(OnBindingFormat_Duree);
                    _BindData.Parse += new ConvertEventHandler(OnBindingParse_Duree);
                    break;

                default:
                    _BindData.Format += new ConvertEventHandler(OnBindingFormat_String);
                    _BindData.Parse += new ConvertEventHandler(OnBindingParse_String);
                    break;
            }
        }

        /// <summary>
        /// Handlers are chosen by the current BoxDataType, so changing the type while bound leaves
        /// the original handlers attached.
        /// </summary>
        public void UnBindData()
        {
            // Nothing happens when no binding was ever made.
            if (_BindData == null)
                return;

            DataBindings.Remove(_BindData);

            switch (_BoxDataType)
            {
                case eUniteBoxDataType.Integer:
                    // A new delegate for the same method and instance removes the earlier
                    // subscription, because delegates compare by target and method.
                    _BindData.Format -= new ConvertEventHandler(OnBindingFormat_Integer);
                    _BindData.Parse -= new ConvertEventHandler(OnBindingParse_Integer);
                    break;

                case eUniteBoxDataType.Decimal:
                    _BindData.Format -= new ConvertEventHandler(OnBindingFormat_Decimal);
                    _BindData.Parse -= new ConvertEventHandler(OnBindingParse_Decimal);
                    break;

                case eUniteBoxDataType.Duree:
                    _BindData.Format -= new ConvertEventHandler(OnBindingFormat_Duree);
                    _BindData.Parse -= new ConvertEventHandler(OnBindingParse_Duree);
                    break;

                default:
                    _BindData.Format -= new ConvertEventHandler(OnBindingFormat_String);
                    _BindData.Parse -= new ConvertEventHandler(OnBindingParse_String);
                    break;
            }
        }

        public Point Get_LeftPopUp_Location(Size FormSize)
        {
            return new Point();
        }
        public Point Get_RightPopUp_Location(Size FormSize)
        {
            return new Point();
        }
        public void SelectAll()
        {
            // Nothing happens when the box is empty.
            if (txt_Texte.Text.Length > 0)
            {
                txt_Texte.SelectAll();
            }
        }

        public void Copy()
        {
            if (txt_Texte.SelectionLength > 0)
            {
                txt_Texte.Copy();
            }
        }

        public void Cut()
        {
            if (txt_Texte.SelectionLength > 0)
            {
                txt_Texte.Cut();
            }
        }

        public void Paste()
        {
            if ((_ReadOnly == false) & (_ReadOnlyCheck == false))
            {
                // The paste happens only when the clipboard holds text. Nothing is validated until
                // the box is left.
                if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
                {
                    txt_Texte.Paste();
                }
            }
        }

        /// <summary>
        /// Copy handler for the read-only menu. It copies the selection, or the whole text when
        /// nothing is selected. Empty text copies nothing, since Clipboard.SetText refuses an empty
        /// string.
        /// </summary>
        private void cms_Copier(object sender, EventArgs e)
        {
            if (txt_Texte.SelectionLength > 0)
            {
                Clipboard.SetText(txt_Texte.SelectedText);
            }
            else if (txt_Texte.TextLength > 0)
            {
                Clipboard.SetText(txt_Texte.Text);
            }
        }

        public void Cancel()
        {
            // Drops typed text by showing BoxText again, and the display refreshes _oValeur along
            // the way.
            f_Afficher_Valeur();
        }

        public void SetNewWidth(int p_Width)
        {
            // The scale factors are refreshed first so the width follows the form's current
            // scaling. For example, 200 at 1.25 gives 250.
            f_Init_ScaleFactor();
            Width = (int)Math.Round((double)p_Width * _XScaleFactor);
        }

        public void SetValue(int Value)
        {
            string l_Text = f_getStringValue(Value);

            // BoxText is assigned only on a change, so setting an equal value does not rewrite the
            // data source.
            if ((_BoxText ?? "") != (l_Text ?? ""))
            { BoxText = l_Text; }
        }

        /// <summary>
        /// Zero skips the limits. Other values are clamped into [MinValue, MaxValue] instead of
        /// being refused.
        /// </summary>
        private string f_getStringValue(int Value)
        {
            string l_Text;

            if (Value == 0)
            {
                l_Text = _ZeroValue == eTextBoxZero.ZeroEmptyYes ? "" : f_Format_Integer_ISO(0);
            }
            else
            {
                // Example with MinValue 10 and MaxValue 100: 5 becomes "10", 250 becomes "100",
                // and 0 stays "0", or "" in ZeroEmptyYes mode.
                if (Value < _MinValue)
                { Value = _MinValue; }
                else if (Value > _MaxValue)
                { Value = _MaxValue; }

                l_Text = f_Format_Integer_ISO(Value);
            }
            return l_Text;
        }

        public void SetValue(decimal Value)
        {
            // The value goes through double, so digits past double precision are lost before
            // formatting.
            SetValue(Convert.ToDouble(Value));
        }

        public void SetValue(double Value)
        {
            string l_Text;

            if (Value == 0)
            {
                l_Text = _ZeroValue == eTextBoxZero.ZeroEmptyYes ? "" : f_Format_Decimal_ISO(0);
            }
            else
            {
                // Clamping works as in the int overload. For example, 0.5 with MinValue 1 becomes
                // "1".
                if (Value < _MinValue)
                { Value = _MinValue; }
                else if (Value > _MaxValue)
                { Value = _MaxValue; }

                l_Text = f_Format_Decimal_ISO(Value);
            }

            if ((_BoxText ?? "") != (l_Text ?? ""))
            { BoxText = l_Text; }
        }

        private bool _blnToolTipForcer = false;

        [Bindable(true), Category("Box"), DefaultValue(true), Description("Affiche ou non le contrôle de saisie.")]
        public bool BoxVisible
        {
            get
            {
                return (txt_Texte.Visible);
            }
            set
            {
                txt_Texte.Visible = value;
            }
        }

        /// <summary>
        /// A forced tooltip stops the hover tooltip from overwriting it with the box text.
        /// </summary>
        public void SetToolTip(string p_strTooltip)
        {
            if (_ToolTip == null)
            {
                _ToolTip = new ToolTip();
            }
            _blnToolTipForcer = true;
            _ToolTip.SetToolTip(txt_Texte, p_strTooltip);
            _ToolTip.SetToolTip(this, p_strTooltip);
        }

        public void RemoveToolTip()
        {
            _blnToolTipForcer = false;
            // _ToolTip is used without a null check, so a tooltip must exist from SetToolTip or
            // the ToolTip property before this is called.
            _ToolTip.RemoveAll();
        }

        public int GetIntegerValue()
        {
            int l_intValue;

            if (_BoxText == null)
                l_intValue = 0;
            else if (_BoxText.Length == 0)
                l_intValue = 0;
            else
            {
                // A value beyond the int range, or text that does not parse, gives 0.
                try
                { l_intValue = int.Parse(_BoxText, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands); }
                catch
                { l_intValue = 0; }
            }

            return l_intValue;
        }

        public decimal GetDecimalValue()
        {
            double dValue = GetDoubleValue();
            // Values beyond the decimal range are capped instead of overflowing the cast.
            if (dValue > Convert.ToDouble(decimal.MaxValue))
            {
                return decimal.MaxValue;
            }
            else
            {
                return (decimal)dValue;
            }
        }

        public double GetDoubleValue()
        {
            return f_Convertir_String_To_Double(_BoxText);
        }

        public delegate void CheckChangeEventHandler(ref System.Object sender, System.EventArgs e);
        public event System.EventHandler LeftButtonClick;
        public event System.EventHandler RightButtonClick;
        public delegate void RightButton2ClickEventHandler();
        public event RightButton2ClickEventHandler RightButton2Click;
        /// <summary>
        /// Raised from chk_Control_MouseUp only when the checked state really changes, with the
        /// control passed by ref as sender.
        /// </summary>
        public event CheckChangeEventHandler CheckChange;
        public event System.Windows.Forms.KeyPressEventHandler KeyPress;
        public event System.Windows.Forms.KeyEventHandler KeyDown;
        public event System.Windows.Forms.KeyEventHandler KeyUp;

        /// <summary>
        /// Raised only after the type and range checks pass, and with the inner text box as sender.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler Validating;
        /// <summary>
        /// Gives subscribers the parsed value and a chance to cancel. Cancelling restores _oldValue
        /// and keeps focus in the box.
        /// </summary>
        public event VSCancelEventHandler ValidatingValue;
        public event System.EventHandler Validated;
        public event System.EventHandler TextChanged;

        /// <summary>
        /// Clearing the flag forces f_LoadIcons on the next paint.
        /// </summary>
        private void OnImageListHandleRecreated(object sender, System.EventArgs e)
        {
            _ImageLoaded = false;
            this.Invalidate();
        }

        /// <summary>
        /// Layout is recomputed on every paint, including the control height taken from the text
        /// box height.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            f_Init_ScaleFactor();
            if (!_ImageLoaded)
                f_LoadIcons();
            if (!_FormatLoaded)
                f_Init_BoxFormat();
            // The height follows the text box, so a Height set from outside is undone by the next
            // paint.
            this.Height = txt_Texte.Height;
            f_Position_TextBox(pe.Graphics);
            f_Position_CheckBox();
            f_Draw_Label(pe.Graphics);
            if (txt_Texte.Visible)
            {
                f_Draw_Unite(pe.Graphics);
            }
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.DesignMode == true) return;
        }

        private void TextBox1_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Subscribers see the key first; if they handle it, internal processing is skipped and
            // Enter makes no beep.
            KeyDown?.Invoke(this, e);
            if (e.Handled)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    e.SuppressKeyPress = true;
                }
                return;
            }

            // Reset on every key, so only the key pressed just before the KeyPress counts.
            _KeyDecimalPress = false;
            _blnSaisieValidee = false;
            // In read-only mode only Enter, Ctrl+A and Ctrl+C act; every other key is swallowed.
            if (_ReadOnly | _ReadOnlyCheck)
            {
                switch (e.KeyValue)
                {
                    // The Ctrl key alone is left unhandled so that Ctrl+A and Ctrl+C can follow.
                    case (int)System.Windows.Forms.Keys.Control:
                        break;

                    case (int)System.Windows.Forms.Keys.Return:
                        f_Select_Next_Control();
                        e.Handled = true;
                        if (e.KeyCode == System.Windows.Forms.Keys.Return)
                        {
                            e.SuppressKeyPress = true;
                        }
                        break;

                    case (int)System.Windows.Forms.Keys.A:
                        if (e.Control)
                        {
                            txt_Texte.SelectAll();
                        }
                        e.Handled = true;
                        break;

                    case (int)System.Windows.Forms.Keys.C:
                        if (e.Control)
                        {
                            txt_Texte.Copy();
                        }
                        e.Handled = true;
                        break;

                    default:
                        e.Handled = true;
                        break;
                }
            }
            else
            {
                switch (e.KeyValue)
                {
                    case (int)System.Windows.Forms.Keys.Escape:
                        // Escape shows BoxText again and drops the typed changes, leaving the
                        // caret with no selection.
                        f_Afficher_Valeur();
                        txt_Texte.SelectionLength = 0;
                        e.Handled = true;
                        break;

                    case (int)System.Windows.Forms.Keys.Return:
                        if (txt_Texte.Multiline == false)
                        {
                            // Enter runs validation. Focus moves on only if Validated has set
                            // _DataEntryValidated.
                            this.Validate();
                            if (_DataEntryValidated == true)
                            {
                                f_Select_Next_Control();
                            }
                            else
                            {
                                txt_Texte.Focus();
                            }
                            e.Handled = true;
                            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                            {
                                e.SuppressKeyPress = true;
                            }
                        }
                        break;

                    case (int)System.Windows.Forms.Keys.Decimal:
                        // The numeric keypad's decimal key is remembered so that KeyPress can
                        // replace its character with the culture's separator.
                        _KeyDecimalPress = true;
                        break;

                    case (int)System.Windows.Forms.Keys.A:
                        if (e.Control)
                        {
                            txt_Texte.SelectAll();
                            e.Handled = true;
                        }
                        break;
                }
            }
        }

        protected virtual void TextBox1_KeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // A read-only box drops every character, Backspace and other control characters
            // included.
            if (_ReadOnly | _ReadOnlyCheck)
            {
                e.Handled = true;
                return;
            }

            switch (_BoxDataType)
            {
                case eUniteBoxDataType.Integer:
                    if (char.IsDigit(e.KeyChar) == false)
                    {
                        // Only digits, the minus sign, the group separator and control characters
                        // are allowed.
                        if ((e.KeyChar.ToString() != _NumberInfo.NegativeSign) & (e.KeyChar.ToString() != _NumberInfo.NumberGroupSeparator) & (char.IsControl(e.KeyChar) == false))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    break;

                case eUniteBoxDataType.Decimal:
                    if (char.IsDigit(e.KeyChar) == false)
                    {
                        if ((e.KeyChar.ToString() != _NumberInfo.NegativeSign) & (e.KeyChar.ToString() != _NumberInfo.NumberDecimalSeparator) & (e.KeyChar.ToString() != _NumberInfo.NumberGroupSeparator) & (char.IsControl(e.KeyChar) == false))
                        {
                            if (_KeyDecimalPress)
                            {
                                e.KeyChar = _NumberInfo.NumberDecimalSeparator.ToCharArray()[0];
                            }
                            else
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    break;

                case eUniteBoxDataType.Duree:
                    // Besides digits and control keys, duration input allows the marker characters
                    // listed in InitializeProperties. Their order and count are checked only at
                    // validation.
                    if ((char.IsDigit(e.KeyChar) == false) & (char.IsControl(e.KeyChar) == false) & (_tab_char_duree.Contains(e.KeyChar) == false))
                    {
                        e.Handled = true;
                        return;
                    }
                    break;
            }

            // Subscribers see only characters that passed the filter, possibly rewritten to the
            // culture's decimal separator.
            if (KeyPress != null)
            {
                KeyPress(this, e);
            }
        }

        private void TextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                // Up and Down are marked handled and are not forwarded to KeyUp subscribers.
                case (int)Keys.Up:
                    e.Handled = true;
                    break;
                case (int)Keys.Down:
                    e.Handled = true;
                    break;
                default:
                    if (KeyUp != null)
                    {
                        KeyUp(this, e);
                    }
                    break;
            }
        }



        /// <summary>
        /// Validation runs first. A subscriber that cancels ValidatingValue restores the previous
        /// value, or empties the box if there is none.
        /// </summary>
        private void TextBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            object l_oResult = null;

            // Cleared first so that a failed or cancelled validation leaves it false. Only
            // Validated sets it back.
            _DataEntryValidated = false;
            // Only the ReadOnly property skips validation, so a box locked by its checkbox is
            // still validated.
            if (_ReadOnly == false)
            {
                if (f_Valider_Saisie(txt_Texte.Text, out l_oResult))
                {
                    Validating?.Invoke(sender, e);
                    if (e.Cancel == false)
                    {
                        // l_oResult holds a long, a double, an int count of minutes or a string,
                        // depending on the data type.
                        VSCancelEventArgs l_eVal = new VSCancelEventArgs(e.Cancel, l_oResult);
                        ValidatingValue?.Invoke(this, l_eVal);
                        e.Cancel = l_eVal.Cancel;
                        if (e.Cancel)
                        {

                            if (_oldValue != null)
                            {
                                _oValeur = _oldValue;
                                // Restoring goes through f_ModifierBoxText, which rewrites BoxText
                                // and the data source. e.Cancel stays true, so focus remains in
                                // the box.
                                f_ModifierBoxText(_oValeur.ToString());
                            }
                            else
                            {
                                _oValeur = null;
                                f_ModifierBoxText("");
                            }
                            _DataEntryValidated = false;
                            return;
                        }
                    }
                }
                else
                {
                    // Invalid input keeps focus in the box.
                    e.Cancel = true;
                }
            }
        }

        private void TextBox1_Validated(object sender, System.EventArgs e)
        {
            if (!_ReadOnly)
            {
                _DataEntryValidated = true;
                // Turns the displayed text into BoxText. For durations this relies on _oValeur
                // having been set during Validating.
                f_ModifierBoxText(txt_Texte.Text);
                Validated?.Invoke(this, e);
                // The validated value becomes the value used for later cancellations.
                _oldValue = this.Valeur;
            }
        }

        private void OnBindingFormat_String(object sender, ConvertEventArgs cevent)
        {
            // DBNull is shown as empty text. Other values go through the binding's default
            // formatting.
            if (cevent.Value is System.DBNull)
                cevent.Value = "";
        }

        /// <summary>
        /// Text goes back to the source unchanged.
        /// </summary>
        private void OnBindingParse_String(object sender, ConvertEventArgs cevent)
        {
        }

        /// <summary>
        /// DBNull is shown as 0. Other values become plain integer text; fractional values are
        /// rounded by Convert.ToInt64.
        /// </summary>
        private void OnBindingFormat_Integer(object sender, ConvertEventArgs cevent)
        {
            long val = 0;
            if (cevent.Value is System.DBNull)
                val = 0;
            else if (cevent.Value is int || cevent.Value is short || cevent.Value is long)
                val = Convert.ToInt64(cevent.Value);
            else if (cevent.Value is decimal || cevent.Value is double)
                val = Convert.ToInt64(cevent.Value);
            else
                val = long.Parse(cevent.Value.ToString());

            cevent.Value = f_Format_Integer_ISO(val);
        }

        private void OnBindingFormat_Duree(object sender, ConvertEventArgs cevent)
        {
            TimeSpan val = TimeSpan.Zero;
            if (cevent.Value is System.DBNull)
                val = TimeSpan.Zero;
            else if (cevent.Value is int || cevent.Value is short || cevent.Value is long)
                val = TimeSpan.FromMinutes(Convert.ToInt64(cevent.Value));
            else if (cevent.Value is decimal || cevent.Value is double)
                val = TimeSpan.FromMinutes(Convert.ToDouble(cevent.Value));
            else
            {
                double d;
                // Text that does not parse as a number stays at zero minutes.
                if (double.TryParse(cevent.Value.ToString(), out d))
                {
                    val = TimeSpan.FromMinutes(d);
                }
            }

            // The value sent to BoxText is a number of minutes, not "h:mm"; the display formats it
            // later from _oValeur.
            cevent.Value = val.TotalMinutes;
        }

        private void OnBindingParse_Integer(object sender, ConvertEventArgs cevent)
        {
            // Empty text is written as 0, not DBNull. A target that is not a string receives an
            // int.
            if (cevent.Value.ToString() == "")
            {
                cevent.Value = 0;
                return;
            }
            if (cevent.DesiredType != typeof(string))
                cevent.Value = int.Parse(cevent.Value.ToString());
        }

        private void OnBindingParse_Duree(object sender, ConvertEventArgs cevent)
        {
            if (cevent.Value.ToString() == "")
            {
                cevent.Value = 0;
                return;
            }
            if (cevent.DesiredType != typeof(string))
            {
                string l_Text = cevent.Value.ToString().Trim();
                int l_Sep = l_Text.IndexOf(':');
                // h:mm text turns back into minutes, so "2:15" gives 2 * 60 + 15 = 135. Text
                // without a colon is taken as minutes already.
                if (l_Sep >= 0)
                    cevent.Value = int.Parse(l_Text.Substring(0, l_Sep)) * 60 + int.Parse(l_Text.Substring(l_Sep + 1));
                else
                    cevent.Value = int.Parse(l_Text);
            }
        }

        private void OnBindingFormat_Decimal(object sender, ConvertEventArgs cevent)
        {
            double val;
            if (cevent.Value is System.DBNull)
                val = 0;
            else if (cevent.Value is decimal || cevent.Value is double || cevent.Value is int || cevent.Value is short || cevent.Value is long)
                val = Convert.ToDouble(cevent.Value);
            else
                val = double.Parse(cevent.Value.ToString());

            // The source value becomes invariant text. For example, the decimal 12.50 becomes
            // "12.5".
            cevent.Value = f_Format_Decimal_ISO(val);
        }

        /// <summary>
        /// Empty text is written to the source as 0, never as DBNull.
        /// </summary>
        private void OnBindingParse_Decimal(object sender, ConvertEventArgs cevent)
        {
            if (cevent.Value.ToString() == "")
            {
                cevent.Value = 0;
                return;
            }
            if (cevent.DesiredType != typeof(string))
                cevent.Value = decimal.Parse(cevent.Value.ToString(), CultureInfo.InvariantCulture);
        }

        private void TextBox1_MouseHover(object sender, System.EventArgs e)
        {
            // Hovering shows the full text as a tooltip, unless SetToolTip has forced a fixed
            // text.
            if ((_ToolTip != null) & (_blnToolTipForcer == false))
            {
                _ToolTip.SetToolTip(txt_Texte, txt_Texte.Text);
            }

        }

        private void VSUniteTextBox_Click(object sender, EventArgs e)
        {
            // Only the ReadOnly property moves focus on a click here; a box locked by its checkbox
            // does not.
            if (_ReadOnly)
            {
                f_Select_Next_Control();
            }
        }

        private void TextBox1_GotFocus(object sender, System.EventArgs e)
        {
            // A blocked box pushes focus onward, so it cannot be typed in even when reached by
            // click or code.
            if (_ReadOnly | _ReadOnlyCheck)
            {
                f_Select_Next_Control();
            }
            else
            {
                if (_BoxDataType == eUniteBoxDataType.String)
                {
                    // Free text puts the caret at the end instead of keeping a selection.
                    txt_Texte.SelectionStart = txt_Texte.Text.Length;
                    txt_Texte.SelectionLength = 0;
                }
            }
        }

        protected virtual void TextBox1_Enter(object sender, System.EventArgs e)
        {
            if (_SelectOnFocus)
            {
                this.SelectAll();
            }
        }

        protected virtual void TextBox1_Click(object sender, EventArgs e)
        {
            if (_SelectOnFocus)
            {
                this.SelectAll();
            }
            else
            {
                // Without select-on-focus, the click is raised again as the user control's Click,
                // where VSUniteTextBox_Click may move focus.
                this.OnClick(e);
            }
        }

        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
            // Forwarded with this control as sender rather than the inner box.
            _blnSaisieValidee = false;
            if (TextChanged != null)
                TextChanged(this, e);
        }

        private void chk_Control_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chk_Control_Click(object sender, EventArgs e)
        {

        }

        private void chk_Control_GotFocus(object sender, EventArgs e)
        {

        }

        private void chk_Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Space with a modifier is ignored. Since AutoCheck is off, the toggle is done by
            // hand.
            if (e.Alt | e.Control | e.Shift)
                return;

            if (e.KeyCode == Keys.Space)
            {
                // Toggles through the same path as a mouse click, so the null arguments reach
                // CheckChange as its event arguments.
                chk_Control_MouseUp(null, null);
            }
        }

        private void chk_Control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        /// <summary>
        /// Toggles the state only when a child has focus. It then switches the box between editable
        /// and read-only, and raises CheckChange only on a real change.
        /// </summary>
        private void chk_Control_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bool w_chkstate = _blnCheckState;
            if (chk_Control != null)
            {
                if (this.ActiveControl != null)
                {
                    _blnCheckState = !_blnCheckState;
                    chk_Control.Checked = _blnCheckState;
                }
            }

            if (_blnCheckBoxVisible && chk_Control != null)
            {
                if (chk_Control.Checked == true)
                {
                    _ReadOnlyCheck = false;
                    txt_Texte.BackColor = _BoxBackColor;
                    txt_Texte.ForeColor = _BoxForeColor;
                    _blnCheckState = true;
                    txt_Texte.ReadOnly = _ReadOnly;
                    // Focus moves into the box so that input can start at once after checking.
                    txt_Texte.Focus();
                }
                else
                {
                    txt_Texte.BackColor = _BoxRoBackColor;
                    txt_Texte.ForeColor = _BoxRoForeColor;
                    _ReadOnlyCheck = true;
                    _blnCheckState = false;
                    txt_Texte.ReadOnly = true;
                }

                if (w_chkstate != _blnCheckState)
                {
                    // Copied to a local because the event takes the sender by reference.
                    object w_vsunite = this;
                    CheckChange?.Invoke(ref w_vsunite, e);
                }
            }
        }
    }
    #endregion
    #endregion
}
