/*
 * Builds a check box control that paints its own label, underline, focus box and optional
 * right-hand button around a small hosted CheckBox whose AutoCheck is off, so every toggle comes
 * from this code. Property setters only store state and call Invalidate; OnPaint then loads the
 * button image once, lays out the label and button rectangles from the current size, places the
 * inner box, and draws. A mouse press records whether it landed on the label or the button, and
 * the release toggles Checked or raises RightButtonClick. Changes of the inner box reach
 * CheckedChanged unless the control is read-only, and BindData ties Checked to a data source with
 * its own value conversions.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Security.Cryptography.X509Certificates;
using CalreVo;

namespace CalreVo.Controls
{
    public class VSCheckBox : UserControl
    {
        private IContainer components;
        private CheckBox _CheckBox1;

        /// <summary>
        /// The setter moves the four event handlers from the old inner box to the new one, so
        /// handlers stay attached to only the box currently held; both accessors lock on this
        /// instance.
        /// </summary>
        internal virtual CheckBox CheckBox1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _CheckBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CheckBox1 != null) { _CheckBox1.CheckedChanged -= CheckBox1_CheckedChanged; _CheckBox1.Enter -= CheckBox1_Enter; _CheckBox1.Leave -= CheckBox1_Leave; _CheckBox1.Click -= CheckBox1_Click; }
                _CheckBox1 = value;
                if (_CheckBox1 != null) { _CheckBox1.CheckedChanged += CheckBox1_CheckedChanged; _CheckBox1.Enter += CheckBox1_Enter; _CheckBox1.Leave += CheckBox1_Leave; _CheckBox1.Click += CheckBox1_Click; }
            }
        }

        /// <summary>
        /// Handlers are attached straight to the field here, not through the CheckBox1 setter.
        /// AutoCheck false means clicking the inner box never toggles it by itself; CheckBox1_Click
        /// and OnMouseUp do that. Location and width set here are replaced by f_DrawCheckBox on
        /// every paint.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            _CheckBox1 = new CheckBox();
            _CheckBox1.CheckedChanged += CheckBox1_CheckedChanged;
            _CheckBox1.Enter += CheckBox1_Enter;
            _CheckBox1.Leave += CheckBox1_Leave;
            _CheckBox1.Click += CheckBox1_Click;
            SuspendLayout();
            // 
            // _CheckBox1
            // 
            _CheckBox1.AutoCheck = false;
            _CheckBox1.CheckAlign = ContentAlignment.BottomLeft;
            _CheckBox1.FlatStyle = FlatStyle.System;
            _CheckBox1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _CheckBox1.Location = new Point(3, 0);
            _CheckBox1.Name = "_CheckBox1";
            _CheckBox1.Size = new Size(19, 21);
            _CheckBox1.TabIndex = 0;
            // 
            // VSCheckBox
            // 
            Controls.Add(_CheckBox1);
            Name = "VSCheckBox";
            Size = new Size(222, 22);
            ResumeLayout(false);
        }

        public VSCheckBox()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the Height change inside it causes a
            // resize and repaint that use the inner box and the fields set up there.
            InitializeProperties();
        }

        private void InitializeProperties()
        {

            // The control draws everything in OnPaint, into an off-screen buffer, with the
            // background handled in the same paint pass.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            _LabelFormat = new StringFormat();
            _LabelAlignment = StringAlignment.Near;
            // This local refers to the same StringFormat object, so the settings below configure
            // _LabelFormat itself. Alignment is set again from _LabelAlignment on each paint.
            var _LabelFormat_Env = _LabelFormat;
            _LabelFormat_Env.Alignment = StringAlignment.Near;
            // prend alignement de LabelAlignment
            _LabelFormat_Env.LineAlignment = StringAlignment.Center;
            // Ellipsis trimming plus NoWrap keep the label on one line, cut with an ellipsis when
            // it is wider than its bounds.
            _LabelFormat_Env.Trimming = StringTrimming.EllipsisCharacter;
            _LabelFormat_Env.FormatFlags = StringFormatFlags.NoWrap;

            // Empty until the first paint computes them, so a mouse press before then matches
            // neither the label nor the button.
            _LabelBounds = new Rectangle(0, 0, 0, 0);
            _RbtnBounds = new Rectangle(0, 0, 0, 0);
            _LineColor = SystemColors.Window;
            _RoForeColor = Color.Black;

            _ColorMan = new VSColorManager();
            _CheckBoxHPosition = ContentAlignment.TopCenter;
            Height = 20;
        }

        ~VSCheckBox()
        {
            if (_ColorMan != null)
                _ColorMan.Dispose();
            if (_LabelFormat != null)
                _LabelFormat.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // The container of designer components is released only on explicit disposal.
            if (disposing 
                && (components != null))
            {
                components.Dispose();
            }
            // Runs f_Liberer_Ressources() even when disposing is false, that is, also on the
            // finalizer path.
            f_Liberer_Ressources();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Frees the color manager, the label format and the button image, then detaches the
        /// binding's Format and Parse handlers so the Binding stops calling into this control.
        /// </summary>
        private void f_Liberer_Ressources()
        {
            if (_ColorMan != null)
                _ColorMan.Dispose();
            if (_LabelFormat != null)
                _LabelFormat.Dispose();
            if (_RbtnImage != null)
                _RbtnImage.Dispose();

            if (_BindData != null)
            {
                _BindData.Format -= OnBindingFormat;
                _BindData.Parse -= OnBindingParse;
            }
        }

        #region "Properties"

        public FlatStyle Check_FlatStyle
        {
            get
            {
                return CheckBox1.FlatStyle;
            }

            set
            {
                CheckBox1.FlatStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Besides setting the inner box's CheckAlign, the value chooses in f_DrawCheckBox the row
        /// (top, middle or bottom) where the inner box is placed; the Left, Center or Right part
        /// does not move it.
        /// </summary>
        public ContentAlignment Check_Position
        {
            get
            {
                return CheckBox1.CheckAlign;
            }

            set
            {
                CheckBox1.CheckAlign = value;
                Invalidate();
            }
        }

        /// <summary>
        /// When true, f_DrawLabel anchors the text at the top, lets it draw past its bounds, and
        /// starts the bounds 3 pixels down.
        /// </summary>
        public bool LabelAutoSize
        {
            get
            {
                return _blnLabelAutosize;
            }

            set
            {
                _blnLabelAutosize = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The getter always returns null and the setter ignores its value, so the visible text
        /// comes only from LabelText; it is also hidden from the property grid and from designer
        /// code.
        /// </summary>
        [Browsable(false), 
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
         public new string Text
        {
            get{ return null; }

            set{ return; }
        }

        /// <summary>
        /// Writing a different value raises CheckedChanged through CheckBox1_CheckedChanged unless
        /// ReadOnly is set. BindData binds to this property by its name.
        /// </summary>
        [Category("Box"),
        DefaultValue(false),
        Description("Indique si la case est cochée ou n'est pas cochée."),
        Bindable(true)]
        public bool Checked
        {
            get
            {
                return CheckBox1.Checked;
            }

            set
            {
                CheckBox1.Checked = value;
            }
        }

        [Category("Box"), 
         DefaultValue(false),
         Description("indique si la case est en lecture seule.")]
        public bool ReadOnly
        {
            get
            {
                return _ReadOnly;
            }

            set
            {

                _ReadOnly = value;

                // Clearing Selectable keeps the control itself from taking focus, and disabling
                // the inner box stops its clicks and focus; OnMouseUp also returns early while
                // read-only.
                SetStyle(ControlStyles.Selectable, !value);
                CheckBox1.Enabled = !_ReadOnly;
                Invalidate();
            }
        }

        [Category("Libellé"),
         DefaultValue(""),
         Description("Texte du libellé devant la boite de saisie de la valeur."),
         Localizable(true)]
        public string LabelText
        {
            get{ return _LabelText; }
            set
            {
                _LabelText = value;
                Invalidate();
            }
        }

        [Category("Libellé"),
         DefaultValue(true),
         Description("Indique si le libellé doit être souligné.")]
        public bool LabelUnderLine
        {
            get{ return _LabelUnderline; }
            set
            {
                _LabelUnderline = value;
                Invalidate();
            }
        }

        [Category("Libellé"),
         DefaultValue(StringAlignment.Near),
         Description("Alignement horizontal du libellé.")]
        public StringAlignment LabelAlignment
        {
            get{ return _LabelAlignment; }
            set
            {
                _LabelAlignment = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Only stores the color, which the underline uses from the next paint on.
        /// </summary>
        [Category("Libellé"),
         DefaultValue(typeof(Color), "Window"),
         Description("Indique la couleur de la ligne sous le libellé.")]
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

        [Category("Couleurs"),
         DefaultValue(typeof(Color), "Black"),
         Description("Indique la couleur du libellé lorsque le controle est en lecture seule.")]
        public Color RoForeColor
        {
            get
            {
                return _RoForeColor;
            }

            set
            {
                _RoForeColor = value;
                // The color is used only while read-only, so a repaint is needed only then.
                if (_ReadOnly)
                    Invalidate();
            }
        }

        [Category("Boutons"),
         Description("Le contrôle ImageList associé.")]
        public ImageList ImageList
        {
            get{ return _ImageList; }

            set
            {

                // The RecreateHandle subscription moves from the old list to the new one; clearing
                // the list resets the index to -1 so f_LoadIcons falls back to the resource icon.
                if (_ImageList != null)
                    _ImageList.RecreateHandle -= OnImageListHandleRecreated;

                _ImageList = value;

                if (_ImageList != null)
                    _ImageList.RecreateHandle += OnImageListHandleRecreated;
                else
                    _RbtnImageIndex = -1;

                Invalidate();
            }
        }

        [Category("Boutons"),
         DefaultValue(-1),
         Description("Index de l'image du bouton droit."),
         TypeConverterAttribute(typeof(ImageIndexConverter)),
         EditorAttribute("System.Windows.Forms.Design.ImageIndexEditor", typeof(UITypeEditor))]
        public int RbtnImageIndex
        {
            get{ return _RbtnImageIndex; }
            set
            {

                // The index is stored only while an ImageList is set; otherwise the stored index
                // stays as it was. Clearing _ImageLoaded makes the next paint load the image
                // again.
                if (_ImageList != null)
                    _RbtnImageIndex = value;
                else
                    value = -1;

                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons"),
         DefaultValue(false),
         Description("Indique si le bouton droit doit etre visible.")]
        public bool RbtnButtonVisible
        {
            get{ return _RbtnVisible; }

            set
            {
                _RbtnVisible = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        /// <summary>
        /// A disabled button ignores presses in OnMouseDown and is drawn through DrawImageDisabled.
        /// </summary>
        [Category("Boutons"),
         DefaultValue(true),
         Description("Indique si le bouton droit doit etre Enabled.")]
        public bool RbtnButtonEnabled
        {
            get{ return _RbtnEnabled; }

            set
            {
                _RbtnEnabled = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        #endregion

        #region "Fonctions"

        // sert aux uc qui sont parent du controle pour déterminer le float scalefactor
        private void f_Init_ScaleFactor()
        {
            // Without a parent form or scale dimensions both factors stay 1. Font mode divides the
            // current dimensions by 6 and 13, so 7 x 15 gives about 1.167 and 1.154; Dpi mode
            // divides by 96, so 120 x 120 gives 1.25.
            if (ParentForm == null
                || ParentForm.CurrentAutoScaleDimensions.IsEmpty)
            {
                _XScaleFactor = 1.0f;
                _YScaleFactor = 1.0f;
                return;
            }

            switch (ParentForm.AutoScaleMode)
            {
                case AutoScaleMode.Font:
                    {
                        _XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width / 6.0f;
                        _YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 13.0f;
                        break;
                    }
                case AutoScaleMode.Dpi:
                    {
                        _XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width / 96.0f;
                        _YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 96.0f;
                        break;
                    }
                default:
                    {
                        _XScaleFactor = 1.0f;
                        _YScaleFactor = 1.0f;
                        break;
                    }
            }
        }

        /// <summary>
        /// The button is square at Height - 2 without an image, or the image size, right-aligned.
        /// With Width 222 and Height 20 and no image: size 18 x 18, X = 204, Y = (20 - 18) / 2 - 1
        /// = 0.
        /// </summary>
        private void f_SetButtonsBounds()
        {
            // find size
            if (_RbtnVisible)
            {
                Size sizeRBtn;
                if (_RbtnImage == null)
                    sizeRBtn = new Size(Height - 2, Height - 2);
                else
                    sizeRBtn = _RbtnImage.Size;

                // calculate bounds
                _RbtnBounds.X = Width - sizeRBtn.Width;
                _RbtnBounds.Y = (Height - sizeRBtn.Height) / 2 - 1;
                _RbtnBounds.Width = sizeRBtn.Width;
                _RbtnBounds.Height = sizeRBtn.Height;
            }
            else
                _RbtnBounds = new Rectangle(0, 0, 0, 0);

            // A ref local is needed because Rectangle is a struct; a plain copy would leave the
            // field unchanged.
            ref Rectangle _LabelBounds_Env = ref _LabelBounds;
            // The label starts at 22, right of the inner box (Left 2, Width 20). With the 18-pixel
            // button above its width is 222 - 18 - 25 = 179, leaving 3 pixels before the button;
            // without a button it is 200.
            _LabelBounds_Env.X = 22;
            _LabelBounds_Env.Y = 0;
            if (_RbtnVisible)
                _LabelBounds_Env.Width = Width - _RbtnBounds.Width - 25;
            else
                _LabelBounds_Env.Width = Width - 22;
            _LabelBounds_Env.Height = Height;
        }

        private void f_LoadIcons()
        {
            if (_RbtnVisible)
            {
                // With no list or an index of -1 the icon comes from the assembly resources and is
                // converted to a bitmap; if GetObject returns null the image stays null and
                // f_DrawButtons draws only an outline.
                if (_ImageList == null 
                    || _RbtnImageIndex == -1)
                {
                    ResourceManager rm = new ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
                    Icon obj = (Icon)rm.GetObject("RightButtonIcon");
                    if (obj == null)
                        _RbtnImage = null;
                    else
                    {
                        _RbtnImage = obj.ToBitmap();
                        obj.Dispose();
                    }
                }
                else
                {
                    _RbtnImage = _ImageList.Images[_RbtnImageIndex];
                }
            }
            else
                _RbtnImage = null;

            // Set even when no image was found, so the load is not repeated on each paint; the
            // button properties and a recreated list handle clear it.
            _ImageLoaded = true;
        }

        private void f_DrawCheckBox()
        {
            // Every ContentAlignment value falls into one of the three rows below. For the middle
            // row with Height 20 and an inner box 21 high, (20 - 21) / 2 = -0.5, which Math.Round
            // takes to 0.
            switch (Check_Position)
            {
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                {
                        CheckBox check = CheckBox1;
                        check.Top = Height - check.Height - 3;
                        check.Left = 2;
                        check.Width = 20;
                        break;
                    }

                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    {
                        CheckBox check = CheckBox1;
                        check.Top = (int)Math.Round(((Height - check.Height) / 2d));
                        check.Left = 2;
                        check.Width = 20;
                        break;
                    }

                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    {
                        CheckBox check = CheckBox1;
                        check.Top = 1;
                        check.Left = 2;
                        check.Width = 20;
                        break;
                    }
            }

            // Copied on each paint so the inner box follows this control's Font.
            CheckBox1.Font = Font;
        }

        private void f_DrawLabel(Graphics g)
        {
            SolidBrush br = null;
            Pen p = null;

            // prépare couleur
            if (!Enabled)
                br = new SolidBrush(SystemColors.GrayText);
            else if (_ReadOnly)
                br = new SolidBrush(_RoForeColor);
            else
                br = new SolidBrush(ForeColor);

            // Set on each paint because the LabelAlignment setter only stores the value.
            _LabelFormat.Alignment = _LabelAlignment;
            _LabelFormat.LineAlignment = StringAlignment.Center;

            if (_blnLabelAutosize)
            {
                // NoClip replaces the NoWrap flag, so the text may wrap and draw past its bounds.
                // f_SetButtonsBounds resets Y and Height before each call, so the 3 and Height - 4
                // apply only while this flag is on.
                _LabelFormat.LineAlignment = StringAlignment.Near;
                _LabelFormat.FormatFlags = StringFormatFlags.NoClip;
                _LabelBounds.Y = 3;
                _LabelBounds.Height = Height - 4;
            }

            // dessine libellé
            using (Font f = new Font(Font, Font.Style))
            {
                g.DrawString(_LabelText, f, br, _LabelBounds, _LabelFormat);
            }

            // dessine trait
            if (_LabelUnderline)
            {
                // The underline runs on the bottom pixel row from x 0, under the inner box, to the
                // label's right edge.
                Point p1 = new Point(0, Height - 1);
                Point p2 = new Point(_LabelBounds.Right, Height - 1);
                p = new Pen(_LineColor);
                g.DrawLine(p, p1, p2);
                p.Dispose();
            }

            // dessine encadré si focus
            if (_IsSelected)
            {
                // The dotted box uses the label's own color and is sized to the measured text, not
                // to the label bounds, one pixel taller than the text.
                p = new Pen(br);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                SizeF size = g.MeasureString(_LabelText, Font);
                Rectangle rect = new Rectangle();
                rect.X = _LabelBounds.Left;
                rect.Y = _LabelBounds.Top;
                rect.Width = (int)Math.Round(size.Width);
                rect.Height = (int)Math.Round(size.Height + 1);
                g.DrawRectangle(p, rect);
                p.Dispose();
            }

            if (br != null)
                br.Dispose();
        }

        private void f_DrawButtons(Graphics g)
        {
            if (_RbtnVisible)
            {
                // Without an image the button is just a one-pixel black outline of its bounds.
                if (_RbtnImage == null)
                {
                    Pen p = new Pen(Color.Black, 1);
                    g.DrawRectangle(p, _RbtnBounds);
                    p.Dispose();

                }
                else
                {
                    // highlight
                    if (_RbtnClic)
                        _ColorMan.DrawButtonHighlight(g, _RbtnBounds, false, VSColorManager.HighlightMode.Pushed);

                    if (_RbtnEnabled)
                    {
                        // dessine image
                        g.DrawImage(_RbtnImage, _RbtnBounds);
                    }
                    else
                    {
                        _ColorMan.DrawImageDisabled(g, _RbtnImage, _RbtnBounds, BackColor);
                    }
                }
            }
        }


        // implementation des bouton pour popup
        public Point f_Calculer_PopUp_Location(Size FormSize, Rectangle BtnBounds)
        {
            Rectangle bt_origin = RectangleToScreen(_RbtnBounds);

            Rectangle visible_desk = SystemInformation.WorkingArea;

            Point p = new Point();

            // calcul emplacement
            if ((bt_origin.Left + FormSize.Width) > visible_desk.Width)
                p.X = visible_desk.Width - FormSize.Width;
            else
                p.X = bt_origin.Left;

            if ((bt_origin.Top + FormSize.Height) > visible_desk.Height)
                // move vertical to fit window
                p.Y = visible_desk.Height - FormSize.Height;
            else
                p.Y = bt_origin.Top;

            return p;
        }

        public delegate void RightButtonClickEventHandler();

        /// <summary>
        /// Raised from OnMouseUp after a press and release that began on an enabled button.
        /// </summary>
        public event RightButtonClickEventHandler RightButtonClick;

        /// <summary>
        /// Raised with this control as sender, not the inner box.
        /// </summary>
        public event EventHandler CheckedChanged;

        public Point Get_RightPopUp_Location(Size FormSize)
        {
            return f_Calculer_PopUp_Location(FormSize, _RbtnBounds);
        }

        /// <summary>
        /// Multiplies by the horizontal factor freshly computed from the parent form; 200 at a
        /// factor of 1.25 becomes 250.
        /// </summary>
        public void SetNewWidth(int p_Width)
        {
            f_Init_ScaleFactor();
            Width = (int)Math.Round(((double)(p_Width * _XScaleFactor)));
        }

        private void OnImageListHandleRecreated(object sender, EventArgs e)
        {
            // A recreated list handle may hold different images, so the next paint reloads the
            // button image.
            _ImageLoaded = false;
            Invalidate();
        }

        #endregion

        #region "Overridables"

        // fonctions overridable permettant d'écrire le controle
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The image loads before the bounds are computed because the button size comes from
            // the image, and the bounds come before drawing because the label width depends on the
            // button width.
            if (!_ImageLoaded)
                f_LoadIcons();

            f_SetButtonsBounds();

            f_DrawCheckBox();

            // show label and line
            f_DrawLabel(pe.Graphics);

            // show image in buttons
            f_DrawButtons(pe.Graphics);
        }

        protected override void OnResize(EventArgs e)
        {
            // The repaint recomputes the bounds for the new size.
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Returns in the designer so clicks there never toggle or press anything.
            if (DesignMode)
                return;

            // The label is tested first; with the 3-pixel gap the two rectangles do not overlap.
            // Only the button area is repainted to show it pushed.
            if (_LabelBounds.Contains(e.X, e.Y))
            {
                _LabelClic = true;
            }
            else 
                if (_RbtnBounds.Contains(e.X, e.Y)
                    && _RbtnEnabled)
                {
                    _RbtnClic = true;
                    Invalidate(_RbtnBounds);
                }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (DesignMode)
                return;

            if (_ReadOnly)
                return;

            // Nothing happens while no child of this control is active.
            if (ActiveControl == null)
                return;

            if (_LabelClic)
            {
                _LabelClic = false;
                // Toggling the inner box raises CheckedChanged through CheckBox1_CheckedChanged.
                CheckBox1.Checked = !CheckBox1.Checked;
            }
            else
            {
                if (_RbtnClic)
                {
                    _RbtnClic = false;
                    // Repaints the button without the pushed highlight before the event runs.
                    Invalidate(_RbtnBounds);
                    if (RightButtonClick != null)
                        RightButtonClick();
                }
            }
        }

        #endregion

        #region "Variables"

        private VSColorManager _ColorMan;

        // label
        private string _LabelText = "";
        private bool _LabelUnderline = true;
        private StringAlignment _LabelAlignment;
        private StringFormat _LabelFormat;
        private Rectangle _LabelBounds;
        private bool _LabelClic = false;

        // btn image
        private ImageList _ImageList;
        private bool _ImageLoaded = false;
        private Image _RbtnImage;
        private int _RbtnImageIndex = -1;
        private bool _RbtnVisible = false;
        private bool _RbtnEnabled = true;
        private Rectangle _RbtnBounds;
        private bool _RbtnClic = false;

        // underneath line
        private Color _LineColor;

        // focus
        private bool _IsSelected = false;

        private Color _RoForeColor;
        private bool _ReadOnly = false;

        private bool _blnLabelAutosize = false;
        private ContentAlignment _CheckBoxHPosition;
        private float _XScaleFactor = 1.0f;
        private float _YScaleFactor = 1.0f;
     
        #endregion

        #region "CheckBox"

        /// <summary>
        /// Kept so f_Liberer_Ressources can detach the handlers later.
        /// </summary>
        private Binding _BindData;

        /// <summary>
        /// Binds Checked to the given member, with OnBindingFormat converting values read from the
        /// source and OnBindingParse converting values written back.
        /// </summary>
        public void BindData(object DataSource, string DataMember)
        {
            _BindData = new Binding("Checked", DataSource, DataMember);
            
            _BindData.Format += OnBindingFormat;
            _BindData.Parse += OnBindingParse;
            DataBindings.Add(_BindData);
        }

        /// <summary>
        /// DBNull becomes false; "true" and "false" match in any letter case; any other string is
        /// true unless it is exactly "0", so "1", "yes" and "" all give true. Values that are
        /// neither DBNull nor strings pass through unchanged.
        /// </summary>
        private void OnBindingFormat(object sender, System.Windows.Forms.ConvertEventArgs cevent)
        {
            if (cevent.Value is DBNull)
            {
                cevent.Value = false;
                return;
            }

            if (cevent.Value is string)
            {
                string text_value = ((string)cevent.Value);
                if (text_value.ToLower() == "false")
                {
                    cevent.Value = false;
                    return;
                }
                else if (text_value.ToLower() == "true")
                {
                    cevent.Value = true;
                    return;
                }

                cevent.Value = cevent.Value.ToString() != "0";
            }
        }

        /// <summary>
        /// Runs when Checked is written back to the source, with the Value holding the bool from
        /// Checked; together with OnBindingFormat a "1" or "0" column round-trips.
        /// </summary>
        private void OnBindingParse(object sender, System.Windows.Forms.ConvertEventArgs cevent)
        {
            // Checks that we are converting to a string type.
            if (ReferenceEquals(cevent.DesiredType, typeof(string)))
            {
                // Writes back "1" or "0" only for string targets; other target types keep the
                // bool. Checked becomes "1", unchecked "0".
                cevent.Value = (bool)cevent.Value ? "1" : "0";
            }
        }

        private void CheckBox1_Enter(object sender, EventArgs e)
        {
            // Focus on the inner box turns on the dotted frame around the label.
            _IsSelected = true;
            Invalidate();
        }

        private void CheckBox1_Leave(object sender, EventArgs e)
        {
            _IsSelected = false;
            Invalidate();
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // While read-only no CheckedChanged is raised, even when Checked is set from code.
            if (_ReadOnly)
                return;
            CheckBox1.Invalidate();
            CheckedChanged?.Invoke(this, e);
        }

        /// <summary>
        /// AutoCheck is off, so this handler does the toggle itself; clicks do nothing while no
        /// child of this control is active, and the inner box is disabled while read-only.
        /// </summary>
        private void CheckBox1_Click(object sender, EventArgs e)
        {
            if (ActiveControl == null)
                return;

            CheckBox1.Checked = !CheckBox1.Checked;
        }

        #endregion
    }
}
