/*
 * Wraps an owner-drawn image combo box in a user control that paints its own label to the left of
 * the box, with optional left and right image buttons beside it. Property setters either pass the
 * value straight to the inner box, or store it and call Invalidate. OnPaint then recomputes the
 * scale factors, loads button icons if needed, sizes and places the box, draws the label, and
 * finally computes the button bounds and draws the buttons. The mouse handlers hit-test the button
 * rectangles stored by the last paint to raise the click events. A Hashtable maps list items to
 * keys for AddKey, SelectKey and SelectedKey, alongside helpers for standard DataSource binding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CalreVo.Controls
{
    /// <summary>
    /// The inner box is held in ComboBox1. The wrapper events GotFocus, Validating, Validated,
    /// SelectedIndexChanged and DropDown are raised from the inner box's handlers with this control
    /// as the sender, while LeftButtonClick and RightButtonClick come from this control's own mouse
    /// handling.
    /// </summary>
    public class VSComboBox : UserControl
    {
        /// <summary>
        /// The image-index map and the selection method are set before InitializeComponent.
        /// InitializeProperties runs after it because it writes colours to ComboBox1, which exists
        /// only once InitializeComponent has assigned it through the property setter that wires the
        /// inner events.
        /// </summary>
        public VSComboBox()
        {
            m_tabItemImageIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_eItemImageMethodSelection = eItemImageMethodSelection.Standard;

            // This call is required by the Component Designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            InitializeProperties();

            // Inside this class, GotFocus names the event declared below rather than
            // Control.GotFocus, so this handler is added to the event that ComboBox1_GotFocus
            // raises each time the inner box gains focus.
            this.GotFocus += VSComboBox_GotFocus;
        }

        // Overrides dispose so that the component list is cleaned up.
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on a disposing call; the finalizer path goes
            // straight to the base class.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                // Internal_Dispose detaches the inner-box handlers and frees the colour manager,
                // label format, button images and any label font this control created.
                Internal_Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Replacing the inner box moves all six event subscriptions. Handlers are removed from the
        /// old instance before the field changes and added to the new one afterwards, so a replaced
        /// box no longer forwards events here and no box is wired twice.
        /// </summary>
        internal virtual VSImageComboBox ComboBox1
        {
            get { return _ComboBox1; }
            set
            {
                if (_ComboBox1 != null)
                {
                    _ComboBox1.GotFocus                 -= ComboBox1_GotFocus;
                    _ComboBox1.Validating               -= ComboBox1_Validating;
                    _ComboBox1.Validated                -= ComboBox1_Validated;
                    _ComboBox1.SelectedIndexChanged     -= ComboBox1_SelectedIndexChanged;
                    _ComboBox1.DropDown                 -= ComboBox1_DropDown;
                    _ComboBox1.KeyDown                  -= ComboBox1_KeyDown;
                }

                _ComboBox1 = value;

                if (_ComboBox1 != null)
                {
                    _ComboBox1.GotFocus                 += ComboBox1_GotFocus;
                    _ComboBox1.Validating               += ComboBox1_Validating;
                    _ComboBox1.Validated                += ComboBox1_Validated;
                    _ComboBox1.SelectedIndexChanged     += ComboBox1_SelectedIndexChanged;
                    _ComboBox1.DropDown                 += ComboBox1_DropDown;
                    _ComboBox1.KeyDown                  += ComboBox1_KeyDown;
                }
            }
        }

        /// <summary>
        /// Designer layout. The Location and Size written here are overwritten on every paint:
        /// f_DrawComboBox sets Top, Left and Width, and OnPaint sets Height.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.ComboBox1 = new VSImageComboBox();
            this.SuspendLayout();
            // 
            // ComboBox1
            // 
            this.ComboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            this.ComboBox1.FormattingEnabled = true;
            this.ComboBox1.ImageList = null;
            this.ComboBox1.Item0ForeColor = Color.Blue;
            this.ComboBox1.Item0Text = "";
            this.ComboBox1.Location = new Point(145, 3);
            this.ComboBox1.Name = "_ComboBox1";
            this.ComboBox1.Size = new Size(121, 21);
            this.ComboBox1.TabIndex = 1;
            // 
            // VSComboBox
            // 
            this.Controls.Add(this.ComboBox1);
            this.Name = "VSDataComboBox";
            this.Size = new Size(300, 32);
            this.ResumeLayout(false);
        }

        // Initialise les valeurs par défaut des propriétés
        private void InitializeProperties()
        {
            // fonction modifiable grace à OnPaint
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            _LabelFormat = new StringFormat();
            _LabelAlignment = StringAlignment.Near;
            // The label font starts as a copy of the control's Font. _blnNewFont stays false for
            // this copy, so neither Internal_Dispose nor the LabelFont setter disposes it; only
            // fonts created by that setter are disposed.
            _LabelFont = new Font(Font, Font.Style);

            {
                // The label is drawn vertically centred on a single line and ends in an ellipsis
                // when too long. f_DrawLabel overwrites only Alignment, from LabelAlignment,
                // before each draw.
                var withBlock = _LabelFormat;
                withBlock.Alignment          = StringAlignment.Near;
                withBlock.LineAlignment      = StringAlignment.Center;
                withBlock.Trimming           = StringTrimming.EllipsisCharacter;
                withBlock.FormatFlags        = StringFormatFlags.NoWrap;
            }

            // The button rectangles stay empty until the first paint, so mouse hit tests made
            // before then find nothing.
            _LbtnBounds = new Rectangle(0, 0, 0, 0);
            _RbtnBounds = new Rectangle(0, 0, 0, 0);

            // The normal and read-only colour pairs are kept separately. The ReadOnly setter
            // copies one pair or the other onto the inner box, and each Box*Color setter pushes to
            // the box only while its own mode is current.
            _BoxBackColor   = SystemColors.Window;
            _BoxForeColor   = SystemColors.WindowText;
            _BoxRoBackColor = Color.LemonChiffon;
            _BoxRoForeColor = Color.Black;

            // The box starts in the normal colours, matching the default of false for _ReadOnly.
            ComboBox1.BackColor         = _BoxBackColor;
            ComboBox1.ForeColor         = _BoxForeColor;

            _DropDownAutoSize = false;

            _ColorMan   = new VSColorManager();
            _LineColor  = SystemColors.Window;
        }

        // Libère toutes les ressources utilisées par le contrôle
        public void Internal_Dispose()
        {
            // These are the same six handlers the ComboBox1 setter attaches, so after this the
            // inner box holds no delegate back to this control.
            if (_ComboBox1 != null)
            {
                _ComboBox1.GotFocus                 -= ComboBox1_GotFocus;
                _ComboBox1.Validating               -= ComboBox1_Validating;
                _ComboBox1.Validated                -= ComboBox1_Validated;
                _ComboBox1.SelectedIndexChanged     -= ComboBox1_SelectedIndexChanged;
                _ComboBox1.DropDown                 -= ComboBox1_DropDown;
                _ComboBox1.KeyDown                  -= ComboBox1_KeyDown;
            }
            if (_ColorMan != null)
                _ColorMan.Dispose();
            // _BindData holds the binding from the most recent BindData or BindData_Text call.
            if (_BindData != null)
                _BindData.Format -= OnBindingFormat;
            if (_LabelFormat != null)
                _LabelFormat.Dispose();
            // Button images are disposed whether they were loaded from resources in f_LoadIcons or
            // supplied through LbtnImage or RbtnImage.
            if (_LbtnImage != null)
                _LbtnImage.Dispose();
            if (_RbtnImage != null)
                _RbtnImage.Dispose();
            // Only a font created by the LabelFont setter is disposed; the initial copy made in
            // InitializeProperties is left alone because _blnNewFont is still false for it.
            if (_LabelFont != null && _blnNewFont)
                _LabelFont.Dispose();
        }

        // Remets à jour les coefficients d'échelle nécessaires pour le dessin du contrôle
        private void f_Init_ScaleFactor()
        {
            // With no parent form, or with empty auto-scale dimensions, both factors fall back to
            // 1.
            if (ParentForm != null && (!ParentForm.CurrentAutoScaleDimensions.IsEmpty))
            {
                switch (ParentForm.AutoScaleMode)
                {
                    // Font mode divides the form's current scale dimensions by 6 and 13. For
                    // example, 7 x 15 gives X = 7 / 6 ≈ 1.167 and Y = 15 / 13 ≈ 1.154.
                    case AutoScaleMode.Font:
                        _XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width  / 6.0f;
                        _YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 13.0f;
                        break;
                    // Dpi mode divides both axes by 96, so 120 x 120 gives 1.25 for each and 96 x
                    // 96 gives 1.
                    case AutoScaleMode.Dpi:
                        _XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width  / 96.0f;
                        _YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 96.0f;
                        break;
                    // None, Inherit and any other mode leave drawing unscaled.
                    default:
                        _XScaleFactor = 1.0f;
                        _YScaleFactor = 1.0f;
                        break;
                }
            }
            else
            {
                _XScaleFactor = 1.0f;
                _YScaleFactor = 1.0f;
            }
        }

        // charge les icones
        private void f_LoadIcons()
        {
            // One ResourceManager is created lazily and shared by both branches, so it is built
            // only when at least one visible button still has no image.
            ResourceManager resMan = null;

            // Loading is skipped for a hidden button and for a button that already has an image,
            // so an image set through LbtnImage or RbtnImage is never replaced here.
            if (_LbtnVisible)
            {
                if (_LbtnImage == null)
                {
                    resMan = new ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
                    // If the resource is missing, _LbtnImage stays null. f_SetButtonsBounds and
                    // f_DrawButtons then fall back to a plain black outline square sized from
                    // Height.
                    Icon icon = (Icon)resMan.GetObject("LeftButtonIcon");
                    if (icon == null)
                    {
                        _LbtnImage = null;
                    }
                    else
                    {
                        // The icon is converted to a bitmap and then disposed, so only the bitmap
                        // is kept; Internal_Dispose frees it later.
                        _LbtnImage = icon.ToBitmap();
                        icon.Dispose();
                    }
                }
            }
            // A hidden button keeps its image, so a later show draws it again.

            if (_RbtnVisible)
            {
                if (_RbtnImage == null)
                {
                    if (resMan == null)
                        resMan = new ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
                    // The right button's image is stored as a clone of the resource object, and
                    // Internal_Dispose later frees that clone.
                    Image img = (Image)resMan.GetObject("picker");
                    _RbtnImage = (Image)img.Clone();
                }
            }

            // The flag is set even when a resource was missing, so loading is not retried on every
            // paint. The button and image setters and an ImageList handle rebuild clear it, which
            // forces another attempt.
            _ImageLoaded = true;
        }

        // Dessine l'objet 'ComboBox1' selon les nouvelles valeurs des propriétés
        private void f_DrawComboBox()
        {
            // Box position and width are scaled by the X factor. For example, BoxLeft 100 and
            // BoxWidth 100 at a factor of 1.25 both become 125.
            int nBoxLeft     = (int)Math.Round(_BoxLeft  * _XScaleFactor);
            int nBoxWidth    = (int)Math.Round(_BoxWidth * _XScaleFactor);
            // The right-button margin is that button's width from the previous f_SetButtonsBounds
            // run plus a 3-pixel gap. The previous width is used because OnPaint places the box
            // before it recomputes the button bounds.
            int nRightMargin = _RbtnVisible ? _RbtnBounds.Width + 3 : 0;

            VSImageComboBox box = ComboBox1;
            box.Font = Font;
            box.Top = 0;

            // A non-negative BoxLeft anchors the box at that scaled offset and clips its width so
            // it stops at the right edge minus the margin. For example, control width 300, left
            // 125, box width 200 and margin 23 give min(200, 152) = 152.
            if (_BoxLeft > -1)
            {
                box.Left  = nBoxLeft;
                box.Width = Math.Min(nBoxWidth, Width - nBoxLeft - nRightMargin);
            }
            else
            {
                // A BoxLeft of -1 or less right-aligns the box. With control width 300, box width
                // 100 and margin 23, the box starts at x = 177.
                box.Left  = Width - nBoxWidth - nRightMargin;
                box.Width = nBoxWidth;
            }
        }

        // Dessine le libellé
        private void f_DrawLabel(Graphics g)
        {
            var rLabel      = new Rectangle();
            // A disabled control draws its label in the system grey text colour instead of
            // ForeColor.
            SolidBrush pin  = Enabled ? new SolidBrush(ForeColor) : new SolidBrush(SystemColors.GrayText);

            rLabel.X        = 0;
            rLabel.Y        = 0;
            // The label area runs from x 0 to the box's left edge. When the left button is shown,
            // its width and a 3-pixel gap are taken off, so the text never draws under the button.
            rLabel.Width    = _LbtnVisible ? ComboBox1.Left - _LbtnBounds.Width -3 : ComboBox1.Left;
            rLabel.Height   = Height;

            _LabelFormat.Alignment = _LabelAlignment;
            g.DrawString(_LabelText, _LabelFont, pin, rLabel, _LabelFormat);

            // The underline runs along the bottom pixel row for the label area's width, drawn in
            // LineColor rather than the text colour.
            if (_LabelUnderline)
            {
                var pt1  = new Point(0, Height - 1);
                var pt2  = new Point(rLabel.Width, Height - 1);
                using (Pen underpin = new Pen(_LineColor))
                    g.DrawLine(underpin, pt1, pt2);
            }

            // The brush is created on each paint, so it is disposed here.
            pin.Dispose();
        }

        // Met à jour les dimensions des boutons selon l'objet 'Dessous' et le tag du contrôle
        private void f_SetButtonsBounds()
        {
            // calcul des dimensions des boutons à partir des images
            Size szButton;

            if (_LbtnVisible)
            {
                // Without an image the button is a square two pixels shorter than the control;
                // with an image it takes the image's size. Both are then scaled, so a 16 x 16
                // image at factors of 1.25 becomes 20 x 20.
                szButton = _LbtnImage == null ? new Size(Height - 2, Height - 2) : _LbtnImage.Size;
                szButton.Width       = (int)Math.Round(szButton.Width  * _XScaleFactor);
                szButton.Height      = (int)Math.Round(szButton.Height * _YScaleFactor);

                // The left button sits 3 pixels left of the box and is vertically centred, then
                // shifted up one pixel. For example, height 32 and button height 20 give Y = (32 -
                // 20) / 2 - 1 = 5.
                _LbtnBounds.X        = ComboBox1.Left - szButton.Width - 3;
                _LbtnBounds.Y        = (Height - szButton.Height) / 2 - 1;
                _LbtnBounds.Width    = szButton.Width;
                _LbtnBounds.Height   = szButton.Height;
            }
            else
            {
                // A hidden button gets an empty rectangle, so mouse hit tests and popup placement
                // never match it.
                _LbtnBounds = new Rectangle(0, 0, 0, 0);
            }

            if (_RbtnVisible)
            {
                szButton = _RbtnImage == null ? new Size(Height - 2, Height - 2) : _RbtnImage.Size;
                szButton.Width       = (int)Math.Round(szButton.Width  * _XScaleFactor);
                szButton.Height      = (int)Math.Round(szButton.Height * _YScaleFactor);

                // With a fixed BoxLeft, the right button's X is BoxLeft plus the scaled box width
                // plus 3. For example, 100 + 125 + 3 = 228.
                if (_BoxLeft > -1)
                {
                    int nBoxWidth     = (int)Math.Round(_BoxWidth * _XScaleFactor);
                    _RbtnBounds.X     = _BoxLeft + nBoxWidth + 3;
                }
                else
                {
                    // When the box is right-aligned, the button sits flush with the control's
                    // right edge, inside the margin f_DrawComboBox reserved for it.
                    _RbtnBounds.X     = Width - szButton.Width;
                }

                _RbtnBounds.Y         = (Height - szButton.Height) / 2 - 1;
                _RbtnBounds.Width     = szButton.Width;
                _RbtnBounds.Height    = szButton.Height;
            }
            else
            {
                _RbtnBounds = new Rectangle(0, 0, 0, 0);
            }
        }

        // Dessine les boutons
        private void f_DrawButtons(Graphics g)
        {
            // For a visible button with no image, only an outline is drawn at its bounds. With an
            // image, a pressed button first gets the colour manager's pushed highlight. The image
            // is then drawn normally only if both the button and the whole control are enabled,
            // and otherwise through DrawImageDisabled against BackColor.
            if (_LbtnVisible)
            {
                if (_LbtnImage == null)
                {
                    using (Pen pen = new Pen(Color.Black, 1))
                        g.DrawRectangle(pen, _LbtnBounds);
                }
                else
                {
                    if (_LbtnClic)
                        _ColorMan.DrawButtonHighlight(g, _LbtnBounds, false, VSColorManager.HighlightMode.Pushed);

                    if (_LbtnEnabled && Enabled)
                        g.DrawImage(_LbtnImage, _LbtnBounds);
                    else
                        _ColorMan.DrawImageDisabled(g, _LbtnImage, _LbtnBounds, BackColor);
                }
            }

            // The right button repeats the same drawing steps with its own visibility, pressed and
            // enabled flags and its own bounds.
            if (_RbtnVisible)
            {
                if (_RbtnImage == null)
                {
                    using (Pen pen = new Pen(Color.Black, 1))
                        g.DrawRectangle(pen, _RbtnBounds);
                }
                else
                {
                    if (_RbtnClic)
                        _ColorMan.DrawButtonHighlight(g, _RbtnBounds, false, VSColorManager.HighlightMode.Pushed);

                    if (_RbtnEnabled && Enabled)
                        g.DrawImage(_RbtnImage, _RbtnBounds);
                    else
                        _ColorMan.DrawImageDisabled(g, _RbtnImage, _RbtnBounds, BackColor);
                }
            }
        }

        // Calcul la Location d'un popup
        public Point f_Calculer_PopUp_Location(Size FormSize, Rectangle BtnBounds)
        {
            // The button rectangle is converted from client to screen coordinates, and the popup's
            // top-left corner goes there. It is pulled left or up when the popup would pass the
            // working area's width or height. For example, a button at screen X 1800 with a
            // 300-wide popup and a 1920-wide area gives 1800 + 300 > 1920, so X becomes 1620.
            Rectangle BtnScreenBounds = RectangleToScreen(BtnBounds);
            Rectangle ScreenBounds    = SystemInformation.WorkingArea;
            Point pt = new Point();

            if (BtnScreenBounds.Left + FormSize.Width > ScreenBounds.Width)
                pt.X = ScreenBounds.Width - FormSize.Width;
            else
                pt.X = BtnScreenBounds.Left;
            if (BtnScreenBounds.Top + FormSize.Height > ScreenBounds.Height)
                pt.Y = ScreenBounds.Height - FormSize.Height;
            else
                pt.Y = BtnScreenBounds.Top;

            return pt;
        }


        // propriétés
        [Category("Comportement")]
        [DefaultValue(false)]
        [Description("Indique si la liste déroulante se redimensionne automatiquement pour s'ajuster à son contenu.")]
        public bool DropDownAutoSize
        {
            get  { return _DropDownAutoSize; }
            set { _DropDownAutoSize = value; }
        }

        [Category("Comportement")]
        [DefaultValue(false)]
        [Description("Hauteur de la liste déroulante.")]
        public int DropDownHeight
        {
            get  { return ComboBox1.DropDownHeight; }
            set  { ComboBox1.DropDownHeight = value; }
        }

        [Category("Comportement")]
        [DefaultValue(false)]
        [Description("Largeur de la liste déroulante.")]
        public int DropDownWidth
        {
            get  { return ComboBox1.DropDownWidth; }
            set  { ComboBox1.DropDownWidth = value; }
        }

        [Category("Comportement")]
        [DefaultValue(false)]
        [Description("Style de la liste déroulante.")]
        public ComboBoxStyle DropDownStyle
        {
            get  { return ComboBox1.DropDownStyle; }
            set
            {
                // Selecting the inner box after the style change moves focus into it.
                ComboBox1.DropDownStyle = value;
                ComboBox1.Select();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedDisplayMember
        {
            get
            {
                // Any failed guard yields null. When the guards pass, a cell that holds no value
                // comes back as DBNull.Value, because DataRow returns that, so callers must handle
                // both.
                if (DataSource == null)
                    return null;

                if (DisplayMember.Length == 0)
                    return null;

                // Only a DataTable source with a selection gives a value; Rows is indexed by
                // SelectedIndex.
                if (ComboBox1.SelectedIndex < 0 || !(DataSource is DataTable))
                    return null;

                return  ((DataTable)DataSource).Rows[ComboBox1.SelectedIndex][DisplayMember];
            }
        }

        [Browsable(false)]
        [Bindable(true)]
        public object SelectedValueMember
        {
            get
            {
                // The guards are the same as in SelectedDisplayMember, but this reads the
                // ValueMember column of the row at the selected position.
                if (DataSource == null)
                    return null;

                if (ValueMember.Length == 0)
                    return null;

                if (ComboBox1.SelectedIndex < 0 || !(DataSource is DataTable))
                    return null;

                return  ((DataTable)DataSource).Rows[ComboBox1.SelectedIndex][ValueMember];
            }
        }

        [Browsable(false)]
        [Bindable(true)]
        [DefaultValue(null)]
        public object SelectedValue
        {
            get  { return ComboBox1.SelectedValue; }
            set  { ComboBox1.SelectedValue = value; }
        }

        [Browsable(false)]
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            get  { return ComboBox1.SelectedIndex; }
            set  { ComboBox1.SelectedIndex = value; }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get  { return ComboBox1.SelectedItem; }
        }

        [Browsable(false)]
        public ComboBox.ObjectCollection Items
        {
            get  { return ComboBox1.Items; }
        }

        [Browsable(false)]
        public int OriginalSelectedIndex
        {
            // This holds the index captured when the inner box last gained focus, so it can be
            // compared with SelectedIndex in a Validating or SelectedIndexChanged handler.
            get  { return _OriginalSelectedIndex; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            get  { return ComboBox1.SelectionStart; }
            set  { ComboBox1.SelectionStart = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionLength
        {
            get  { return ComboBox1.SelectionLength; }
            set  { ComboBox1.SelectionLength = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedText
        {
            get  { return ComboBox1.SelectedText; }
            set  { ComboBox1.SelectedText = value; }
        }

        [Category("Libellé")]
        [Localizable(true)]
        [DefaultValue("")]
        [Description("Texte du libellé devant la boite de saisie de la valeur.")]
        public string LabelText
        {
            get  { return _LabelText; }
            set
            {
                _LabelText = value;
                // Drawing-related setters like this one only store the value and invalidate;
                // OnPaint applies it on the next repaint.
                Invalidate();
            }
        }

        [Category("Libellé")]
        [DefaultValue(StringAlignment.Near)]
        [Description("Alignement horizontal du libellé.")]
        public StringAlignment LabelAlignment
        {
            get  { return _LabelAlignment; }
            set
            {
                _LabelAlignment = value;
                Invalidate();
            }
        }

        [Category("Libellé")]
        [DefaultValue("")]
        [Description("Fonte du libellé.")]
        public Font LabelFont
        {
            get  { return _LabelFont; }
            set
            {
                // A font created earlier by this setter is disposed before it is replaced. The
                // setter always stores its own new copy, so disposing the caller's font later does
                // not affect the label. A null value throws when value.Style is read.
                if (_LabelFont != null && _blnNewFont)
                    _LabelFont.Dispose();

                _LabelFont = new Font(value, value.Style);
                _blnNewFont = true;
                Invalidate();
            }
        }

        [Bindable(true)]
        [Category("Box")]
        [DefaultValue("")]
        [Description("Obtient ou définit la propriété 'Text' du combo.")]
        public string BoxText
        {
            get  { return ComboBox1.Text; }
            set  { ComboBox1.Text = value; }
        }

        [Category("Couleurs")]
        [DefaultValue(typeof(Color), "Window")]
        [Description("Indique la couleur d'arrière-plan de la boite de saisie.")]
        public Color BoxBackColor
        {
            get  { return _BoxBackColor; }
            set
            {
                // The value is always stored, but it reaches the inner box at once only in normal
                // mode; in read-only mode it takes effect when ReadOnly is cleared.
                _BoxBackColor = value;
                if (!_ReadOnly)
                    ComboBox1.BackColor = value;
            }
        }

        [Category("Couleurs")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Description("Indique la couleur du texte de la valeur dans la boite de saisie.")]
        public Color BoxForeColor
        {
            get  { return _BoxForeColor; }
            set
            {
                _BoxForeColor = value;
                if (!_ReadOnly)
                    ComboBox1.ForeColor = value;
            }
        }

        [Category("Couleurs")]
        [DefaultValue(typeof(Color), "LemonChiffon")]
        [Description("Indique la couleur d'arrière-plan de la boite de saisie lorsque le controle est en lecture seule.")]
        public Color BoxRoBackColor
        {
            get  { return _BoxRoBackColor; }
            set
            {
                // The value is always stored, but it reaches the inner box at once only while the
                // control is read-only; otherwise the ReadOnly setter applies it later.
                _BoxRoBackColor = value;
                if (_ReadOnly)
                    ComboBox1.BackColor = value;
            }
        }

        [Category("Couleurs")]
        [DefaultValue(typeof(Color), "Black")]
        [Description("Indique la couleur du texte de la valeur dans la boite de saisie lorsque le controle est en lecture seule.")]
        public Color BoxRoForeColor
        {
            get  { return _BoxRoForeColor; }
            set
            {
                _BoxRoForeColor = value;
                if (_ReadOnly)
                    ComboBox1.ForeColor = value;
            }
        }

        [Category("Box")]
        [DefaultValue(-1)]
        [Description("Position gauche de la partie 'boite' du controle.")]
        public int BoxLeft
        {
            get  { return _BoxLeft; }
            set
            {
                // Any negative value makes f_DrawComboBox right-align the box instead of anchoring
                // it.
                _BoxLeft = value;
                Invalidate();
            }
        }

        [Category("Box")]
        [Localizable(true)]
        [DefaultValue(100)]
        [Description("Largeur de la partie 'combo' du controle.")]
        public int BoxWidth
        {
            get  { return _BoxWidth; }
            set
            {
                _BoxWidth = value;
                Invalidate();
            }
        }

        [Category("Box")]
        [DefaultValue(32767)]
        [Description("Longueur maximale du texte saisi.")]
        public int MaxLength
        {
            get  { return _MaxLength; }
            set
            {
                // This value is not passed to the inner box. It is read only by
                // OnBindingParse_String, where it trims text written back through a BindData_Text
                // binding.
                _MaxLength = value;
            }
        }

        [Category("Box")]
        [DefaultValue(false)]
        [Description("indique si le combobox est en lecture seule.")]
        public bool ReadOnly
        {
            get  { return _ReadOnly; }
            set
            {
                // Read-only disables the whole control, so the label greys, the buttons draw
                // disabled and the control gets no mouse input. It also makes the control
                // unselectable and swaps in the read-only colour pair; clearing it restores the
                // normal pair.
                _ReadOnly = value;
                Enabled = !value;
                SetStyle(ControlStyles.Selectable, !value);
                if (value)
                {
                    ComboBox1.BackColor = _BoxRoBackColor;
                    ComboBox1.ForeColor = _BoxRoForeColor;
                }
                else
                {
                    ComboBox1.BackColor = _BoxBackColor;
                    ComboBox1.ForeColor = _BoxForeColor;
                }
            }
        }

        [Category("Couleurs")]
        [DefaultValue(typeof(Color), "Window")]
        [Description("Indique la couleur de la ligne sous le libellé.")]
        public Color LineColor
        {
            get  { return _LineColor; }
            // Unlike the label setters, this one does not invalidate, so the new colour appears at
            // the next repaint.
            set  { _LineColor = value; }
        }

        [Category("Libellé")]
        [DefaultValue(true)]
        [Description("Indique si le libellé doit être souligné.")]
        public bool LabelUnderLine
        {
            get  { return _LabelUnderline; }
            set
            {
                _LabelUnderline = value;
                Invalidate();
            }
        }

        [Category("Box")]
        [DefaultValue(8)]
        [Description("Le nombre maximal d'entrées à afficher dans la liste déroulante.")]
        public int MaxDropDownItems
        {
            get  { return ComboBox1.MaxDropDownItems; }
            set  { ComboBox1.MaxDropDownItems = value; }
        }

        [Category("Box")]
        [DefaultValue(false)]
        [Description("Indique si une image doit être dessinée devant chaque élément.")]
        public bool ImageItemVisible
        {
            get  { return ComboBox1.ImageItemVisible; }
            set
            {
                ComboBox1.ImageItemVisible = value;
                Invalidate();
            }
        }

        [Category("Box")]
        [Localizable(true)]
        [DefaultValue("")]
        [Description("Indique le texte forcé de l'élément dont ValueMember='0'.")]
        public string Item0Text
        {
            get  { return ComboBox1.Item0Text; }
            set  { ComboBox1.Item0Text = value; }
        }

        [Category("Box")]
        [DefaultValue("")]
        [Description("Indique la couleur du texte de l'élément dont ValueMember='0'.")]
        public Color Item0ForeColor
        {
            get  { return ComboBox1.Item0ForeColor; }
            set  { ComboBox1.Item0ForeColor = value; }
        }

        [Category("Box")]
        [Description("Le contrôle ImageList associé.")]
        public ImageList ImageList
        {
            get  { return _ImageList; }
            set
            {
                // The RecreateHandle handler moves from the old list to the new one, so only the
                // current list triggers an icon reload. The list is also handed to the inner box.
                if (_ImageList != null)
                    _ImageList.RecreateHandle -= OnImageListHandleRecreated;

                _ImageList = value;
                ComboBox1.ImageList = value;

                if (_ImageList != null)
                    _ImageList.RecreateHandle += OnImageListHandleRecreated;

                Invalidate();
            }
        }

        [Category("Boutons")]
        [DefaultValue(typeof(Image), "nothing")]
        [Description("Image du bouton gauche.")]
        public Image LbtnImage
        {
            get  { return _LbtnImage; }
            set
            {
                // Clearing _ImageLoaded makes the next paint run f_LoadIcons. A non-null image set
                // here is kept, because f_LoadIcons fills only a null slot; setting null lets the
                // resource icon load again while the button is visible.
                _LbtnImage = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons")]
        [DefaultValue(typeof(Image), "nothing")]
        [Description("Image du bouton droit.")]
        public Image RbtnImage
        {
            get  { return _RbtnImage; }
            set
            {
                _RbtnImage = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons")]
        [DefaultValue(false)]
        [Description("Indique si le bouton gauche doit etre visible.")]
        public bool LbtnButtonVisible
        {
            get  { return _LbtnVisible; }
            set
            {
                // Showing a button requires f_LoadIcons to run again, so the loaded flag is
                // cleared here.
                _LbtnVisible = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons")]
        [DefaultValue(false)]
        [Description("Indique si le bouton droit doit etre visible.")]
        public bool RbtnButtonVisible
        {
            get  { return _RbtnVisible; }
            set
            {
                _RbtnVisible = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons")]
        [DefaultValue(true)]
        [Description("Indique si le bouton gauche doit etre Enabled.")]
        public bool LbtnButtonEnabled
        {
            get  { return _LbtnEnabled; }
            set
            {
                // Clearing the flag and invalidating makes the next paint redraw the button in its
                // enabled or disabled look.
                _LbtnEnabled = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons")]
        [DefaultValue(true)]
        [Description("Indique si le bouton droit doit etre Enabled.")]
        public bool RbtnButtonEnabled
        {
            get  { return _RbtnEnabled; }
            set
            {
                _RbtnEnabled = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Données")]
        [DefaultValue(null)]
        [Description("La source de données que le controle utilisera pour charger la liste déroulante.")]
        [TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
        public object DataSource
        {
            get  { return ComboBox1.DataSource; }
            set  { ComboBox1.DataSource = value; }
        }

        [Category("Données")]
        [DefaultValue("")]
        [Description("La colonne que le controle affichera dans la liste déroulante.")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string DisplayMember
        {
            get  { return ComboBox1.DisplayMember; }
            set  { ComboBox1.DisplayMember = value; }
        }

        [Category("Données")]
        [DefaultValue("")]
        [Description("La colonne que le controle utilisera pour lier la liste déroulante avec le contexte de données du formulaire.")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string ValueMember
        {
            get  { return ComboBox1.ValueMember; }
            set  { ComboBox1.ValueMember = value; }
        }


        [Browsable(false)]
        [DefaultValue("-1")]
        public object SelectedKey
        {
            get
            {
                // This looks up the selected item in the item-to-key table. It returns null when
                // there is no table, no selection, or the item was added without a key, and it
                // also turns any lookup exception into null.
                if (_ColKey != null && ComboBox1.SelectedItem != null)
                {
                    try
                    {
                        return _ColKey.ContainsKey(ComboBox1.SelectedItem) ? _ColKey[ComboBox1.SelectedItem] : null;
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Setting goes through SelectKey, and the bool it returns is not used here.
                SelectKey(value);
            }
        }

        // spécifique au dessin des items multi colonnes
        private Dictionary<int,int> m_tabItemImageIndex;

        public int get_ItemImageIndex(int p_ItemIndex)
        {
            int nIndex = -1;
            m_tabItemImageIndex.TryGetValue(p_ItemIndex, out nIndex);
            return nIndex;
        }

        public void set_ItemImageIndex(int p_ItemIndex, int value)
        {
            // The entry for this item position is added or overwritten, so a local copy is kept,
            // and then the stored value is passed on to the inner box.
            if (m_tabItemImageIndex.ContainsKey(p_ItemIndex))
            {
                m_tabItemImageIndex[p_ItemIndex] = value;
            }
            else
            {
                m_tabItemImageIndex.Add(p_ItemIndex, value);
            }

            ComboBox1.set_ItemImageIndex(p_ItemIndex, m_tabItemImageIndex[p_ItemIndex]);
        }

        private eItemImageMethodSelection m_eItemImageMethodSelection;
        public eItemImageMethodSelection ItemImageMethodSelection
        {
            get => m_eItemImageMethodSelection;
            set
            {
                // The value is stored locally and also forwarded, so the getter reads it without
                // going to the inner box.
                m_eItemImageMethodSelection = value;
                ComboBox1.ItemImageMethodSelection = value;
            }
        }

        // Lie une source de données à l'objet
        // et spécifie la membre à afficher dans l'objet sélectionné
        public void BindData(object DataSource, string DataMember)
        {
            // This binds SelectedValue to a member of the source, so the bound value picks the
            // matching list item. OnBindingFormat turns DBNull into -1 when an int is requested.
            // _BindData keeps only the latest binding made here.
            _BindData = new Binding("SelectedValue", DataSource, DataMember);
            DataBindings.Add(_BindData);
            _BindData.Format += OnBindingFormat;
        }

        // Lie une source de données à l'objet
        // et spécifie la membre à afficher dans l'objet sélectionné
        public void BindData_Text(object DataSource, string DataMember)
        {
            // This binds the box text instead. Format turns DBNull into an empty string on the way
            // in, and Parse trims text to MaxLength on the way out; with MaxLength 5, the text
            // "abcdefg" writes "abcde".
            _BindData = new Binding("BoxText", DataSource, DataMember);
            DataBindings.Add(_BindData);
            _BindData.Format += OnBindingFormat_String;
            _BindData.Parse  += OnBindingParse_String;
        }

        // Retourne le coin supérieur gauche à utiliser pour
        // le popup lorsque l'on va vers la gauche
        public Point Get_LeftPopUp_Location(Size FormSize)
        {
            // The popup is placed against the left button's bounds from the last paint.
            return f_Calculer_PopUp_Location(FormSize, _LbtnBounds);
        }

        // Retourne le coin supérieur gauche à utiliser pour
        // le popup lorsque l'on va vers la droite
        public Point Get_RightPopUp_Location(Size FormSize)
        {
            return f_Calculer_PopUp_Location(FormSize, _RbtnBounds);
        }

        // Retourne l'index d'un 'item' selon sa valeur
        public int GetIndexOf(string Item)
        {
            // A linear scan compares each item's ToString with case-sensitive, ordinal string
            // equality. The first match wins, and -1 means no match or an empty list.
            int nIndex = -1;

            for (int i = 0; i <= ComboBox1.Items.Count - 1; i++)
            {
                if (ComboBox1.Items[i].ToString() == Item)
                {
                    nIndex = i;
                    break;
                }
            }

            return nIndex;
        }

        // Remet la liste à zéro
        public void ClearKeys()
        {
            // Both the list and the item-to-key table are emptied so they stay in step.
            ComboBox1.Items.Clear();
            if (_ColKey != null)
                _ColKey.Clear();
        }

        // Ajoute un items à la liste (pour modifier ColKey)
        public object AddKey(object Item, object Key)
        {
            // The item is always added to the list, but the pair is recorded only when neither the
            // item nor the key is already in the table. A duplicate therefore stays in the list
            // without a key, and SelectedKey returns null for it. The new list index is returned
            // boxed as an object.
            if (_ColKey == null)
                _ColKey = new Hashtable();

            int nIndex = ComboBox1.Items.Add(Item);
            if (!_ColKey.ContainsKey(Item) & !_ColKey.ContainsValue(Key))
                _ColKey.Add(Item, Key);

            return nIndex;
        }

        // Séléctionne un items de la liste à partir de sa Key
        public bool SelectKey(object Key)
        {
            // When there are items and a table, a known key selects the item it maps from and
            // returns true, and an unknown key selects the first item and returns false. An empty
            // list or a missing table returns false and leaves the selection alone. Keys match
            // through Equals, so a key stored as int 5 does not match a long 5.
            if (ComboBox1.Items.Count > 0 && _ColKey != null)
            {
                if (_ColKey.ContainsValue(Key))
                {
                    IDictionaryEnumerator Enumber = _ColKey.GetEnumerator();
                    while (Enumber.MoveNext())
                    {
                        if (Enumber.Value.Equals(Key))
                        {
                            ComboBox1.SelectedItem = Enumber.Key;
                            break;
                        }
                    }

                    return true;
                }
                else
                {
                    SelectFirstItem();
                    Key = SelectedKey;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        // Sélectionne un items de la liste à partir de sa Value
        public bool SelectValue(object Value)
        {
            try
            {
                // The value is assigned through SelectedValue. If that throws, or leaves no value
                // selected, the first item is selected instead.
                SelectedValue = Value;
            }
            catch
            {
                SelectFirstItem();
            }

            if (SelectedValue == null)
            {
                SelectFirstItem();
            }

            return false;
        }

        // Sélectionne un items de la liste à partir de son index
        public bool SelectIndex(int Index)
        {
            // Out-of-range indexes, including -1, fall back to the first item rather than clearing
            // the selection.
            if (Index < 0 || Index >= ComboBox1.Items.Count)
            {
                SelectFirstItem();
            }
            else
            {
                try
                {
                    ComboBox1.SelectedIndex = Index;
                }
                catch
                {
                    SelectFirstItem();
                }
            }

            return false;
        }

        // Sélectionne le premier items de la liste
        public void SelectFirstItem()
        {
            try
            {
                // Index 0 throws on an empty list, so the catch clears the selection with -1
                // instead.
                ComboBox1.SelectedIndex = 0;
            }
            catch
            {
                ComboBox1.SelectedIndex = -1;
            }
        }

        // Modifie la taille entière du contrôle (Et non le Width)
        public void SetNewWidth(int p_Width)
        {
            // The scale factors are refreshed first so the design width is scaled for the parent
            // form. For example, 300 at a Dpi factor of 1.25 gives a Width of 375.
            f_Init_ScaleFactor();
            Width = (int)Math.Round(p_Width * _XScaleFactor);
        }


        // évènements

        public event EventHandler LeftButtonClick;

        public event EventHandler RightButtonClick;

        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Validating, Validated and GotFocus hide the Control events of the same names.
        /// Subscribers using a VSComboBox reference get the inner box's events, while code using a
        /// Control reference gets this control's own.
        /// </summary>
        public event CancelEventHandler Validating;

        public event EventHandler Validated;

        public event EventHandler GotFocus;

        public event EventHandler DropDown;

        private void ComboBox1_GotFocus(object sender, EventArgs e)
        {
            // The current index is captured before subscribers run, so OriginalSelectedIndex
            // already holds it inside their handlers.
            _OriginalSelectedIndex = ComboBox1.SelectedIndex;

            GotFocus?.Invoke(this, e);
        }

        private void ComboBox1_Validating(object sender, CancelEventArgs e)
        {
            // The same CancelEventArgs object is passed on, so a subscriber that sets Cancel
            // cancels the inner box's validation.
            Validating?.Invoke(this, e);
        }

        private void ComboBox1_Validated(object sender, EventArgs e)
        {
            Validated?.Invoke(this, e);
        }

        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each selection change moves focus to the next tab stop on the parent form,
                // wrapping around and searching nested containers, and then raises the public
                // event. Any error while moving focus is swallowed, so the event is still raised.
                if (ParentForm != null)
                {
                    ParentForm.SelectNextControl(this, true, true, true, true);
                    if (ParentForm.ActiveControl != null)
                        ParentForm.ActiveControl.Focus();
                    else
                        ParentForm.Focus();
                }
            }
            catch
            {}

            SelectedIndexChanged?.Invoke(this, e);
        }

        private void ComboBox1_DropDown(object sender, EventArgs e)
        {
            // In both branches subscribers run before the width is set, so any change they make to
            // the items or to DropDownWidth is taken into account. Without auto-size, the list is
            // only kept at least as wide as the box.
            if (!_DropDownAutoSize)
            {
                DropDown?.Invoke(this, e);
                ComboBox1.DropDownWidth = Math.Max(ComboBox1.DropDownWidth, ComboBox1.Width);
            }
            else
            {
                DropDown?.Invoke(this, e);
                // With auto-size, each item's ToString is measured in the box font, and the widest
                // plus 5 becomes the width. When there are more items than MaxDropDownItems, a
                // further 22 is added. For example, a widest item of 143.6 with 12 items and 8
                // visible gives 144 + 5 + 22 = 171.
                System.Drawing.Graphics g = ComboBox1.CreateGraphics();
                IEnumerator Enumber = ComboBox1.Items.GetEnumerator();

                float NewWidth;
                float MaxWidth = 0;

                try
                {
                    while (Enumber.MoveNext())
                    {
                        NewWidth = g.MeasureString(Enumber.Current.ToString(), ComboBox1.Font).Width;
                        if (MaxWidth < NewWidth)
                            MaxWidth = NewWidth;
                    }
                    ComboBox1.DropDownWidth = (int)Math.Round(MaxWidth) + 5;

                    if (ComboBox1.Items.Count > ComboBox1.MaxDropDownItems)
                        ComboBox1.DropDownWidth += 22;
                }
                catch
                {}
                finally
                {
                    // The Graphics object from CreateGraphics is released here even when measuring
                    // fails.
                    g.Dispose();
                }
            }
        }

        // évènements du contrôle

        // L'ImageList est en train d'être recrée
        private void OnImageListHandleRecreated(object sender, EventArgs e)
        {
            // A rebuilt ImageList handle makes icon loading run again on the next paint.
            _ImageLoaded = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The order of these steps matters. Scale factors come first because every later step
            // uses them. The box is placed before the label because the label width reads
            // ComboBox1.Left, and the button bounds are computed after the box, since the left
            // button is placed from ComboBox1.Left, and before the buttons are drawn.
            f_Init_ScaleFactor();

            if (!_ImageLoaded)
                f_LoadIcons();

            // The inner box takes the full control height on each paint.
            ComboBox1.Height = Height;
            f_DrawComboBox();
            f_DrawLabel(pe.Graphics);
            f_SetButtonsBounds();
            f_DrawButtons(pe.Graphics);
        }

        protected override void OnResize(EventArgs e)
        {
            // Any size change triggers a repaint, which lays out the box and buttons again for the
            // new size.
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Presses are ignored in the designer. A press inside an enabled button's bounds marks
            // that button pressed and repaints only its rectangle so the pushed highlight shows;
            // the left button is tested first.
            if (DesignMode)
                return;

            if (_LbtnBounds.Contains(e.X, e.Y) && _LbtnEnabled)
            {
                _LbtnClic = true;
                Invalidate(_LbtnBounds);
            }
            else if (_RbtnBounds.Contains(e.X, e.Y) && _RbtnEnabled)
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

            // Releasing the mouse raises the click for whichever button was pressed, wherever the
            // pointer now is. The pressed flag is cleared so the highlight disappears on the
            // repaint.
            if (_LbtnClic)
            {
                _LbtnClic = false;
                Invalidate(_LbtnBounds);
                LeftButtonClick?.Invoke(this, new EventArgs());
            }
            else if (_RbtnClic)
            {
                _RbtnClic = false;
                Invalidate(_RbtnBounds);
                RightButtonClick?.Invoke(this, new EventArgs());
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // The hand cursor is shown over a visible, enabled left button, and the default cursor
            // everywhere else.
            if (_LbtnVisible && _LbtnEnabled && _LbtnBounds.Contains(e.X, e.Y))
                Cursor = Cursors.Hand;
            else
                Cursor = Cursors.Default;
        }

        // Convertit les valeurs de l'objet BindData pour s'assurer
        // de la compatibilité avec les valeurs de l'objet VS_ComboBox
        private void OnBindingFormat(object sender, ConvertEventArgs cevent)
        {
            // Only conversions to int are changed; a DBNull source value becomes -1, and every
            // other value passes through unchanged.
            if (cevent.DesiredType != typeof(int))
                return;

            if (cevent.Value is System.DBNull)
                cevent.Value = -1;
        }

        // Convertit les valeurs de l'objet BindData pour s'assurer
        // de la compatibilité avec les valeurs de l'objet VS_ComboBox
        private void OnBindingFormat_String(object sender, ConvertEventArgs cevent)
        {
            // DBNull becomes empty box text; any other value is left as it is.
            if (cevent.Value is System.DBNull)
                cevent.Value = "";
        }

        // Convertit les valeurs de l'objet BindData pour s'assurer
        // de la compatibilité avec les valeurs (limite de taille) de l'objet VS_ComboBox
        private void OnBindingParse_String(object sender, ConvertEventArgs cevent)
        {
            // Text longer than MaxLength is cut to its first MaxLength characters before it
            // reaches the data source.
            if (cevent.Value.ToString().Length > _MaxLength)
                cevent.Value = cevent.Value.ToString().Substring(0, _MaxLength);
        }

        // Variables internes

        private VSImageComboBox _ComboBox1;
        private IContainer components;
        private VSColorManager _ColorMan;
        private StringAlignment _LabelAlignment;
        private StringFormat _LabelFormat;
        private Font _LabelFont;
        /// <summary>
        /// This is true only once the LabelFont setter has created the current font, which tells
        /// the disposal code that the control owns it.
        /// </summary>
        private bool _blnNewFont;
        private Color _LineColor;
        protected ImageList _ImageList;
        /// <summary>
        /// False means the next paint must run f_LoadIcons.
        /// </summary>
        private bool _ImageLoaded;
        private Image _LbtnImage;
        private Image _RbtnImage;
        private bool _LbtnVisible;
        private bool _RbtnVisible;
        /// <summary>
        /// The button rectangles are in client coordinates. f_SetButtonsBounds writes them during
        /// paint; the mouse handlers, the label width and popup placement read them.
        /// </summary>
        private Rectangle _LbtnBounds;
        private Rectangle _RbtnBounds;
        /// <summary>
        /// Set by a press inside the button and cleared on release; while set, the button draws the
        /// pushed highlight.
        /// </summary>
        private bool _LbtnClic;
        private bool _RbtnClic;
        private int _OriginalSelectedIndex;
        private Color _BoxBackColor;
        private Color _BoxForeColor;
        private Color _BoxRoBackColor;
        private Color _BoxRoForeColor;
        private bool _ReadOnly;
        private bool _DropDownAutoSize;
        private Binding _BindData;

        /// <summary>
        /// -1 means the box is right-aligned; see f_DrawComboBox.
        /// </summary>
        private int _BoxLeft               = -1;
        private int _BoxWidth              = 100;
        private string _LabelText          = "";
        private bool _LabelUnderline       = true;
        private bool _LbtnEnabled          = true;
        private bool _RbtnEnabled          = true;
        private int _MaxLength             = 32767;
              
        // Listes internes
        protected Hashtable _ColKey        = new Hashtable();

        // Variables pour gérer la taille de l'objet
        private float _XScaleFactor       = 1.0f;
        /// <summary>
        /// Both scale factors start at 1 and are recomputed on every paint and by SetNewWidth.
        /// </summary>
        private float _YScaleFactor       = 1.0f;

        /// <summary>
        /// Marking Enter as handled stops the inner box from processing it as a key press, while
        /// KeyDown handlers still see it.
        /// </summary>
        private void ComboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // on evite le bip
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

        private void VSComboBox_GotFocus(object sender, EventArgs e)
        {

        }
    }
}
