/*
 * Combines a caption painted directly on the user control with a panel holding a rich text box and
 * a formatting toolbar. Each OnPaint recomputes scale factors from the parent form, places the box
 * panel from BoxLeft and BoxWidth, then draws the caption and its underline in the strip left of
 * that panel. The toolbar replaces the small "Notes" label while the rich text box has focus, or
 * permanently when ShowAlwaysToolBar is set. Toolbar buttons act on the current selection of the
 * rich text box, and ReadOnly disables them except Copy and swallows key presses. Two flags track
 * whether the selection font and caption font were created here, so that Internal_Dispose, called
 * from Dispose, releases only those.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public partial class VSNotePad : UserControl
    {
        #region " Code genere par le Concepteur Windows Form "

        /// <summary>
        /// InitializeComponent must run first, because InitializeProperties touches the toolbar,
        /// the labels and the color pickers that it creates.
        /// </summary>
        public VSNotePad() : base()
        {

            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            // Ajoutez une initialisation quelconque après l'appel InitializeComponent()
            InitializeProperties();

            // External Initialization

            ts_NotePad = _ts_NotePad;
            // The box's handlers were already attached in InitializeComponent. The setter first
            // detaches them from the same instance and then reattaches them, so each handler stays
            // subscribed exactly once.
            VsRichTextBox1 = _VsRichTextBox1;
            // Replaces the designer names of the backing fields with the public property names.
            _ts_NotePad.Name = "ts_NotePad";
            _VsRichTextBox1.Name = "VsRichTextBox1";
        }

        /// <summary>
        /// Sets runtime defaults. _ToolTip is already non-null here because field initializers run
        /// before the constructor body.
        /// </summary>
        private void InitializeProperties()
        {
            _LabelFormat = new StringFormat();
            _LabelAlignment = StringAlignment.Near;
            _LabelFont = new Font(Font, Font.Style);

            // f_Draw_Label overwrites Alignment and LineAlignment on every paint, so only the
            // ellipsis trimming and NoWrap set here persist.
            StringFormat _with1 = _LabelFormat;
            _with1.Alignment = StringAlignment.Near;
            _with1.LineAlignment = StringAlignment.Center;
            _with1.Trimming = StringTrimming.EllipsisCharacter;
            _with1.FormatFlags = StringFormatFlags.NoWrap;

            _ToolTip.AutomaticDelay = 200;
            _ToolTip.ShowAlways = true;
            _ToolTip.IsBalloon = true;

            // The toolbar starts hidden and the caption label visible, which matches the
            // ShowAlwaysToolBar default of false and the focus handlers below.
            lbl_ToolBar.Text = "";
            _LineColor = SystemColors.Window;
            _BoxRoBackColor = Color.LemonChiffon;
            _ReadOnly = false;
            VsRichTextBox1.AllowDrop = true;
            _ShowAlwaysToolBar = false;
            ts_NotePad.Visible = false;
            lbl_ToolBar.Visible = true;

            f_Initialiser_ColorPicker();
        }

        /// <summary>
        /// Adds six colors to each picker's Colors list before calling its InitializeColorPicker.
        /// </summary>
        private void f_Initialiser_ColorPicker()
        {
            {
                var withBlock1 = btn_BackColor.Colors;
                withBlock1.Add(Color.White);
                withBlock1.Add(Color.Yellow);
                withBlock1.Add(Color.Orange);
                withBlock1.Add(Color.LightGreen);
                withBlock1.Add(Color.Cyan);
                withBlock1.Add(Color.LightPink);
            }
            ;
            btn_BackColor.InitializeColorPicker();

            {
                var withBlock2 = btn_ForeColor.Colors;
                withBlock2.Add(Color.Black);
                withBlock2.Add(Color.Gray);
                withBlock2.Add(Color.Blue);
                withBlock2.Add(Color.Red);
                withBlock2.Add(Color.DarkOrange);
                withBlock2.Add(Color.Green);
            }
            ;
            btn_ForeColor.InitializeColorPicker();
        }

        /// <summary>
        /// Called from Dispose whether or not disposing is true. The selection font is disposed
        /// only when f_Modifier_FontStyle created the last one. The caption font is disposed only
        /// when it came through the LabelFont setter.
        /// </summary>
        public void Internal_Dispose()
        {
            if (VsRichTextBox1 is object && VsRichTextBox1.SelectionFont is object && _isnewSelectionFont)
                VsRichTextBox1.SelectionFont.Dispose();

            if (_LabelFormat is object)
                _LabelFormat.Dispose();

            if (_ToolTip is object)
            {
                _ToolTip.RemoveAll();
                _ToolTip.Dispose();
            }

            if (_LabelFont is object && _isnewLabelFont)
            {
                _LabelFont.Dispose();
                _LabelFont = null;
            }
        }
        #endregion


        #region " KeyDown est partagé "
        /// <summary>
        /// Declares an event with the same name as the inherited Control.KeyDown and hides it.
        /// Subscribers holding a VSNotePad reference attach to this event, not to the base one.
        /// </summary>
        public event KeyEventHandler KeyDown;
        #endregion

        #region " Enum Control "
        /// <summary>
        /// Each member name equals the Name of a toolbar item, which SetToolTip relies on when it
        /// looks up an item by Enum.GetName.
        /// </summary>
        public enum eVSNotePadControl
        {
            cbo_Style = 1,
            btn_Bold = 2,
            btn_Italic = 3,
            btn_Underline = 4,
            btn_BackColor = 5,
            btn_ForeColor = 6,
            btn_Bullet = 7,
            btn_Delete = 8,
            btn_Paste = 9,
            btn_Copy = 10,
            btn_Cut = 11,
            btn_InsertLink = 12
        }
        #endregion

        #region " Variables locales "
        // --- PROPRIETES ---
        private int _BoxLeft = -1;
        /// <summary>
        /// Values are in design units and are multiplied by _XScaleFactor in f_Position_Composants.
        /// A _BoxLeft of -1 means "not set", and the panel is then anchored to the right edge, or
        /// to 0 when docked Fill.
        /// </summary>
        private int _BoxWidth = 100;
        private string _LabelText = "";
        private bool _LabelUnderline = true;

        // --- DIVERS ---
        private bool _AutoScaling = true;
        private ToolTip _ToolTip = new ToolTip();
        /// <summary>
        /// Reset to 1 unless f_Init_ScaleFactor finds a scalable parent form. They are recomputed
        /// on every paint and in SetNewWidth.
        /// </summary>
        private float _XScaleFactor = 1f;
        private float _YScaleFactor = 1f;
        #endregion

        #region " Propriétés du controle "

        #region "... Propriétés de 'Box' ..."
        /// <summary>
        /// Positioning happens only in OnPaint, so each layout setter calls Invalidate to get the
        /// panel moved on the next paint.
        /// </summary>
        [System.ComponentModel.Category("Box")]
        [System.ComponentModel.DefaultValue(-1)]
        [System.ComponentModel.Description("Position gauche de la partie 'boite' du controle. Obligatoire si Dock=Fill")]
        public int BoxLeft
        {
            get
            {
                return _BoxLeft;
            }
            set
            {
                _BoxLeft = value;
                Invalidate();
            }
        }

        [System.ComponentModel.Category("Box")]
        [System.ComponentModel.DefaultValue(100)]
        [System.ComponentModel.Description("Largeur de la partie 'boite' du controle. N'est pas pris en compte si Dock=Fill")]
        public int BoxWidth
        {
            get
            {
                return _BoxWidth;
            }
            set
            {
                _BoxWidth = value;
                Invalidate();
            }
        }

        /// <summary>
        /// When false, f_Init_ScaleFactor forces both factors to 1, so BoxLeft and BoxWidth are
        /// used as raw pixels.
        /// </summary>
        [System.ComponentModel.Category("Box")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Active ou non la mise à l'échelle automatique par rapport aux propriétés d'affichage de l'ordinateur.")]
        public bool Autoscaling
        {
            get
            {
                return _AutoScaling;
            }
            set
            {
                _AutoScaling = value;
                Invalidate();
            }
        }

        #endregion

        #region "... Properties du 'Libellé' ..."

        [System.ComponentModel.Category("Libellé")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("Texte du libellé devant la boite de saisie de la valeur.")]
        public string LabelText
        {
            get
            {
                return _LabelText;
            }
            set
            {
                _LabelText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Stores a new Font built from the value and sets _isnewLabelFont, so Internal_Dispose
        /// will release it. A null value throws when value.Style is read.
        /// </summary>
        [System.ComponentModel.Category("Libellé")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("Fonte du libellé.")]
        public Font LabelFont
        {
            get
            {
                return _LabelFont;
            }
            set
            {
                _isnewLabelFont = true;
                _LabelFont = new Font(value, value.Style);
                Invalidate();
            }
        }

        #endregion

        #region "... Properties du 'Barre d'outils' ..."

        /// <summary>
        /// Reads and writes the small toolbar label directly. It is not painted by f_Draw_Label.
        /// </summary>
        [System.ComponentModel.Category("Barre d'outils")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("Texte du libellé dans la barre d'outils.")]
        public string ToolBarText
        {
            get
            {
                return lbl_ToolBar.Text;
            }
            set
            {
                lbl_ToolBar.Text = value;
            }
        }

        /// <summary>
        /// Turning this off hides the toolbar only when the box is not focused. If the box is
        /// focused, VsRichTextBox1_LostFocus hides it later.
        /// </summary>
        [System.ComponentModel.Category("Barre d'outils")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Indique que la barre d'outils est toujours visible.")]
        public bool ShowAlwaysToolBar
        {
            get
            {
                return _ShowAlwaysToolBar;
            }
            set
            {
                _ShowAlwaysToolBar = value;
                if (value)
                {
                    ts_NotePad.Visible = true;
                    lbl_ToolBar.Visible = false;
                }
                else
                {
                    if (VsRichTextBox1.Focused == false)
                    {
                        ts_NotePad.Visible = false;
                        lbl_ToolBar.Visible = true;
                    }
                }
            }
        }

        #endregion

        #region "... Propriétés de l'affichage ..."

        [System.ComponentModel.Category("Libellé")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Indique si le libellé doit être souligné.")]
        public bool LabelUnderLine
        {
            get
            {
                return _LabelUnderline;
            }
            set
            {
                _LabelUnderline = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Copied into _LabelFormat.Alignment at each f_Draw_Label call.
        /// </summary>
        [System.ComponentModel.Category("Libellé")]
        [System.ComponentModel.DefaultValue(typeof(StringAlignment), "Near")]
        [System.ComponentModel.Description("Alignement horizontal du libellé.")]
        public StringAlignment LabelAlignment
        {
            get
            {
                return _LabelAlignment;
            }
            set
            {
                _LabelAlignment = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Applied to the box immediately only while read-only. Otherwise the ReadOnly setter
        /// applies it when read-only is switched on.
        /// </summary>
        [System.ComponentModel.Category("Couleurs")]
        [System.ComponentModel.DefaultValue(typeof(Color), "LemonChiffon")]
        [System.ComponentModel.Description("Indique la couleur d'arrière-plan de la boite de saisie lorsque le controle est en lecture seule.")]
        public Color BoxRoBackColor
        {
            get
            {
                return _BoxRoBackColor;
            }
            set
            {
                _BoxRoBackColor = value;
                if (_ReadOnly)
                    VsRichTextBox1.BackColor = value;
            }
        }

        /// <summary>
        /// The setter does not invalidate, so a new line color shows only at the next repaint.
        /// </summary>
        [System.ComponentModel.Category("Couleurs")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Window")]
        [System.ComponentModel.Description("Indique la couleur de la ligne sous le libellé.")]
        public Color LineColor
        {
            get
            {
                return _LineColor;
            }
            set
            {
                _LineColor = value;
            }
        }

        #endregion

        #region "... Propriétés de la boite de saisie ..."

        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Category("Box")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("La valeur contenue dans ce controle (en format TEXT).")]
        public string BoxText
        {
            get
            {
                return VsRichTextBox1.Text;
            }
            set
            {
                VsRichTextBox1.Text = value;
            }
        }

        /// <summary>
        /// A value starting with {\rtf is loaded as RTF, and anything else as plain text. For
        /// example, "hello" becomes the box's Text. A null value throws on StartsWith.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Category("Box")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("La valeur contenue dans ce controle (en format RTF).")]
        public string BoxRtf
        {
            get
            {
                return VsRichTextBox1.Rtf;
            }
            set
            {
                if (value.StartsWith(@"{\rtf"))
                    VsRichTextBox1.Rtf = value;
                else
                    VsRichTextBox1.Text = value;
            }
        }

        /// <summary>
        /// Read-only also clears ControlStyles.Selectable and, together with the KeyPress handler,
        /// blocks typing.
        /// </summary>
        [System.ComponentModel.Category("Box")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("indique si la valeur est en lecture seule.")]
        public bool ReadOnly
        {
            get
            {
                return _ReadOnly;
            }
            set
            {
                _ReadOnly = value;
                VsRichTextBox1.ReadOnly = value;
                SetStyle(ControlStyles.Selectable, !value);
                if (value)
                {
                    VsRichTextBox1.BackColor = _BoxRoBackColor;
                    // Disables every toolbar item and then re-enables Copy, so text can still be
                    // copied. lbl_ToolBar is not a toolbar item, so it is enabled separately.
                    foreach (ToolStripItem _Control in ts_NotePad.Items)
                        _Control.Enabled = false;
                    lbl_ToolBar.Enabled = true;
                    btn_Copy.Enabled = true;
                }
                else
                {
                    // Leaving read-only sets a fixed white background rather than restoring an
                    // earlier color.
                    VsRichTextBox1.BackColor = Color.White;
                    foreach (ToolStripItem _Control in ts_NotePad.Items)
                        _Control.Enabled = true;
                }
                Invalidate();
            }
        }

        #endregion

        #endregion

        #region " Méthodes du controle "

        /// <summary>
        /// Scales a design-time width to the current form. For example, with a parent in Font mode
        /// at 7x15, the factor is 7/6 ≈ 1.1667, and SetNewWidth(300) gives Width 350.
        /// </summary>
        public void SetNewWidth(int p_Width)
        {
            f_Init_ScaleFactor();
            Width = (int)Math.Round(p_Width * _XScaleFactor);
        }

        /// <summary>
        /// Finds the item by the enum's name, so btn_Bold targets the item named "btn_Bold". A name
        /// that is not found is ignored silently.
        /// </summary>
        public void SetToolTip(eVSNotePadControl p_Control, string p_tooltiptext)
        {
            string name;
            name = Enum.GetName(typeof(eVSNotePadControl), p_Control);
            if (ts_NotePad.Items.ContainsKey(name))
                ts_NotePad.Items[name].ToolTipText = p_tooltiptext;
        }

        /// <summary>
        /// Replaces the single-letter captions set in the designer ("G", "I", "S") with the given
        /// texts.
        /// </summary>
        public void SetFontText(string p_Bold, string p_Italic, string p_Underlined)
        {
            btn_Bold.Text = p_Bold;
            btn_Italic.Text = p_Italic;
            btn_Underline.Text = p_Underlined;
        }

        /// <summary>
        /// Expects exactly three drop-down items in order. For example, p_Titre "Heading" gives
        /// "Heading 1" and "Heading 2".
        /// </summary>
        public void SetStyleText(string p_Bar, string p_Normal, string p_Titre)
        {
            cbo_Style.Text = p_Bar;
            cbo_Style.DropDownItems[0].Text = p_Normal;
            cbo_Style.DropDownItems[1].Text = p_Titre + " 1";
            cbo_Style.DropDownItems[2].Text = p_Titre + " 2";
        }
        #endregion

        #region " Méthodes privées "

        /// <summary>
        /// Derives the scale from the parent form's current AutoScaleDimensions. The 6x13 base
        /// matches this control's own design AutoScaleDimensions, and 96 is the standard DPI. For
        /// example, Font mode at 7x15 gives 1.1667 and 1.1538, and Dpi mode at 120x120 gives 1.25
        /// for both. Without a parent form, with empty dimensions, or in any other mode, both
        /// factors are 1.
        /// </summary>
        private void f_Init_ScaleFactor()
        {
            if (_AutoScaling == false)
            {
                _XScaleFactor = 1f;
                _YScaleFactor = 1f;
                return;
            }

            if (ParentForm == null || ParentForm.CurrentAutoScaleDimensions.IsEmpty == true)
            {
                _XScaleFactor = 1f;
                _YScaleFactor = 1f;
                return;
            }

            if (ParentForm.AutoScaleMode == AutoScaleMode.Font)
            {
                _XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width / 6f;
                _YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 13f;
            }
            else if (ParentForm.AutoScaleMode == AutoScaleMode.Dpi)
            {
                _XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width / 96f;
                _YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 96f;
            }
            else
            {
                _XScaleFactor = 1f;
                _YScaleFactor = 1f;
            }
        }

        /// <summary>
        /// Sizes pan_Box to the full control height and sets its left edge and width. f_Draw_Label
        /// later uses pan_Box.Left as the caption width, so this must run first.
        /// </summary>
        private void f_Position_Composants()
        {
            int l_BoxLeft;
            int l_BoxWidth;
            Panel _with2;

            l_BoxLeft = (int)Math.Round(_BoxLeft * _XScaleFactor);
            l_BoxWidth = (int)Math.Round(_BoxWidth * _XScaleFactor);

            _with2 = pan_Box;
            _with2.Top = 0;
            _with2.Height = Height;

            if (Dock == DockStyle.Fill)
            {
                if (_BoxLeft > -1)
                    _with2.Left = l_BoxLeft;
                else
                    _with2.Left = 0;
                _with2.Width = Width - l_BoxLeft;
            }
            else
            {
                // Not docked Fill, Width 545, factor 1, BoxWidth 100: with BoxLeft -1 the panel
                // goes to Left 445 with Width 100. With BoxLeft 120 it goes to Left 120 with Width
                // Min(100, 425) = 100.
                if (_BoxLeft > -1)
                    _with2.Left = l_BoxLeft;
                else
                    _with2.Left = Width - l_BoxWidth;
                _with2.Width = Math.Min(l_BoxWidth, Width - l_BoxLeft);
            }
        }

        /// <summary>
        /// Draws the caption in a rectangle from x 0 to the panel's left edge, starting 3 pixels
        /// below the top of the rich text box. With the 25-pixel toolbar panel docked on top, the
        /// caption starts at y 28 and the underline is drawn 16 pixels lower. Any exception is
        /// swallowed, so a drawing failure leaves the caption blank instead of breaking the paint.
        /// </summary>
        private void f_Draw_Label(Graphics g)
        {
            Rectangle l_LabelRect;
            SolidBrush l_LabelBrush;

            l_LabelRect = new Rectangle();
            try
            {
                // A disabled control paints its caption in the system gray text color.
                if (Enabled)
                    l_LabelBrush = new SolidBrush(ForeColor);
                else
                    l_LabelBrush = new SolidBrush(SystemColors.GrayText);

                l_LabelRect.X = 0;
                l_LabelRect.Y = VsRichTextBox1.Top + 3;
                l_LabelRect.Width = pan_Box.Left;
                l_LabelRect.Height = Height;

                _LabelFormat.Alignment = _LabelAlignment;
                _LabelFormat.LineAlignment = StringAlignment.Near;

                // Affiche le libellé
                g.DrawString(_LabelText, _LabelFont, l_LabelBrush, l_LabelRect, _LabelFormat);

                // Dessine la ligne dessous
                if (_LabelUnderline == true)
                {
                    Point l_Pt1;
                    Point l_Pt2;
                    Pen l_LinePen;

                    l_Pt1 = new Point(0, l_LabelRect.Y + 16);
                    l_Pt2 = new Point(l_LabelRect.Width, l_Pt1.Y);
                    l_LinePen = new Pen(_LineColor);
                    g.DrawLine(l_LinePen, l_Pt1, l_Pt2);
                    l_LinePen.Dispose();
                }

                if (l_LabelBrush is object)
                    l_LabelBrush.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Toggles one style bit on the selection while keeping its font name and size. If the bit
        /// is already set, XOR clears it, so Bold|Italic with Bold gives Italic. Otherwise OR adds
        /// it. SelectionFont is null when the selection mixes fonts, and then nothing changes.
        /// </summary>
        private void f_Modifier_FontStyle(FontStyle p_FontStyle)
        {
            if (VsRichTextBox1.SelectionFont == null)
                return;

            if ((VsRichTextBox1.SelectionFont.Style & p_FontStyle) == p_FontStyle)
            {
                if (VsRichTextBox1.SelectionFont is object && _isnewSelectionFont)
                    VsRichTextBox1.SelectionFont.Dispose();

                // Marks the font as created here, so the next toggle or Internal_Dispose releases
                // it.
                _isnewSelectionFont = true;
                VsRichTextBox1.SelectionFont = new Font(VsRichTextBox1.SelectionFont.Name, VsRichTextBox1.SelectionFont.Size, VsRichTextBox1.SelectionFont.Style ^ p_FontStyle); // pas |
            }
            else
            {
                if (VsRichTextBox1.SelectionFont is object && _isnewSelectionFont)
                    VsRichTextBox1.SelectionFont.Dispose();

                _isnewSelectionFont = true;
                VsRichTextBox1.SelectionFont = new Font(VsRichTextBox1.SelectionFont.Name, VsRichTextBox1.SelectionFont.Size, VsRichTextBox1.SelectionFont.Style | p_FontStyle);
            }
        }

        private void f_Inserer_Lien()
        {
            var l_OpenFile = new OpenFileDialog();
            var l_text = "";

            l_OpenFile.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            l_OpenFile.Filter = "All files (*.*)|*.*";
            l_OpenFile.FilterIndex = 1;
            l_OpenFile.RestoreDirectory = false;
            l_OpenFile.Multiselect = true;
            l_OpenFile.Title = btn_InsertLink.ToolTipText;

            if (l_OpenFile.ShowDialog() == DialogResult.OK)
            {
                if (l_OpenFile.FileNames.Length > 0)
                {
                    int l_Index;
                    int l_IndexMax;

                    l_IndexMax = l_OpenFile.FileNames.GetUpperBound(0);
                    for (l_Index = 0; l_Index <= l_IndexMax; l_Index++)
                    {
                        if (l_Index == 0)
                            l_text = "<file://" + l_OpenFile.FileNames[l_Index] + ">";
                        else
                            l_text = l_text + Environment.NewLine + "<file://" + l_OpenFile.FileNames[l_Index] + ">";
                    }

                    f_Inserer_Texte(l_text);
                }
            }
        }

        /// <summary>
        /// Inserts the text at the caret by rebuilding Text from the parts before and after
        /// SelectionStart. A trailing space is added unless the text already ends with a newline.
        /// </summary>
        private void f_Inserer_Texte(string p_Texte)
        {
            string l_Texte;
            string l_Texte_Avant;
            string l_Texte_Apres;

            if (p_Texte.EndsWith(Environment.NewLine))
                l_Texte = p_Texte;    // Pas d'ajout
            else 
                l_Texte = p_Texte + " "; // Un espace en plus
            l_Texte_Avant = VsRichTextBox1.Text.Substring(0, VsRichTextBox1.SelectionStart);
            l_Texte_Apres = VsRichTextBox1.Text.Substring(VsRichTextBox1.SelectionStart);
            {
                VSRichTextBox _with3 = VsRichTextBox1;
                _with3.Text = l_Texte_Avant + l_Texte + l_Texte_Apres;
                _with3.SelectionStart = l_Texte_Avant.Length + l_Texte.Replace(Environment.NewLine, "\n").Length;
                _with3.SelectionLength = 0;
                _with3.ScrollToCaret();
                _with3.Focus();
            }
        }
        #endregion

        #region " Evènements des poignées du controle "

        #region "... Evenements de la barre des boutons ..."

        /// <summary>
        /// Cut and Delete require the control to be editable and some text to be selected. Copy
        /// only requires a selection, so it still works in read-only mode.
        /// </summary>
        private void btn_Cut_Click(object sender, EventArgs e)
        {
            if ((_ReadOnly == false) && VsRichTextBox1.SelectedText.Length > 0)
                VsRichTextBox1.Cut();
        }

        private void btn_Copy_Click(object sender, EventArgs e)
        {
            if (VsRichTextBox1.SelectedText.Length > 0)
                VsRichTextBox1.Copy();
        }

        /// <summary>
        /// Paste has no selection check and replaces the current selection, if any, as
        /// RichTextBox.Paste does.
        /// </summary>
        private void btn_Paste_Click(object sender, EventArgs e)
        {
            if ((_ReadOnly == false))
                VsRichTextBox1.Paste();
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if ((_ReadOnly == false) && VsRichTextBox1.SelectedText.Length > 0)
                VsRichTextBox1.SelectedText = "";
        }

        private void btn_Bold_Click(object sender, EventArgs e)
        {
            f_Modifier_FontStyle(FontStyle.Bold);
        }

        private void btn_Italic_Click(object sender, EventArgs e)
        {
            f_Modifier_FontStyle(FontStyle.Italic);
        }

        private void btn_Underline_Click(object sender, EventArgs e)
        {
            f_Modifier_FontStyle(FontStyle.Underline);
        }

        /// <summary>
        /// Flips the bullet state of the selected paragraphs based on the current SelectionBullet
        /// value.
        /// </summary>
        private void btn_Bullet_Click(object sender, EventArgs e)
        {
            VsRichTextBox1.SelectionBullet = !VsRichTextBox1.SelectionBullet;
        }

        /// <summary>
        /// All three style items share this handler and apply the clicked item's own font: 8.25
        /// regular, 12 bold, or 9.75 italic. The flag is cleared because that font belongs to the
        /// menu item and must not be disposed by f_Modifier_FontStyle or Internal_Dispose.
        /// </summary>
        private void item_StyleX_Click(object sender, EventArgs e)
        {
            _isnewSelectionFont = false;
            VsRichTextBox1.SelectionFont = ((ToolStripMenuItem)sender).Font;
        }

        /// <summary>
        /// The color pickers raise ColorClick with the chosen color, which becomes the selection's
        /// highlight or text color.
        /// </summary>
        private void btn_backColor_Click(object sender, Color color)
        {
            VsRichTextBox1.SelectionBackColor = color;
        }

        private void btn_ForeColor_Click(object sender, Color Color)
        {
            VsRichTextBox1.SelectionColor = Color;
        }

        /// <summary>
        /// The ReadOnly setter also disables this button, and this check guards calls made while it
        /// is still enabled.
        /// </summary>
        private void btn_InsertLink_Click(object sender, EventArgs e)
        {
            if ((_ReadOnly == false))
                f_Inserer_Lien();
        }
        #endregion

        #endregion


        #region " Evènements du controle "

        /// <summary>
        /// Runs in a fixed order: the scale factors feed the panel position, and the panel's left
        /// edge bounds the caption drawn last.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            f_Init_ScaleFactor();
            f_Position_Composants();
            f_Draw_Label(pe.Graphics);
        }

        /// <summary>
        /// Layout is recomputed only during painting, so a resize has to request a repaint.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Pour recalculer le rectangle d'affichage du libellé
            Invalidate();
        }

        /// <summary>
        /// Refresh repaints the toolbar immediately instead of waiting for the next paint cycle.
        /// </summary>
        private void VsRichTextBox1_GotFocus(object sender, EventArgs e)
        {
            lbl_ToolBar.Visible = false;
            ts_NotePad.Visible = true;
            ts_NotePad.Refresh();
        }

        /// <summary>
        /// The toolbar stays visible when ShowAlwaysToolBar is set. Otherwise the caption label
        /// takes its place again.
        /// </summary>
        private void VsRichTextBox1_LostFocus(object sender, EventArgs e)
        {
            if (_ShowAlwaysToolBar == false)
            {
                ts_NotePad.Visible = false;
                lbl_ToolBar.Visible = true;
            }
        }

        /// <summary>
        /// Virtual, so derived controls can extend it. Setting Handled stops the character from
        /// reaching the box while the control is read-only.
        /// </summary>
        protected virtual void VsRichTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_ReadOnly)
            {
                // On ne modifie pas en lecture seule
                e.Handled = true;
                return;
            }
        }

        #endregion

        #region " Variables protegees "
        private StringAlignment _LabelAlignment;
        private StringFormat _LabelFormat;
        private Font _LabelFont;
        private Color _BoxRoBackColor;
        private Color _LineColor;
        private bool _ReadOnly;
        private bool _ShowAlwaysToolBar;
        /// <summary>
        /// These flags are true only while the current caption or selection font was created by
        /// this control. They decide what Internal_Dispose and f_Modifier_FontStyle may dispose.
        /// </summary>
        private bool _isnewLabelFont = false;
        private bool _isnewSelectionFont = false;
        #endregion
    }
}
