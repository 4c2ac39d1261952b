/*
 * Builds a labelled input control: a WinForms UserControl that paints a label, hosts an inner
 * TextBox and draws up to three clickable images, Lbtn, Rbtn and Rbtn2, beside it. The value is
 * stored in _BoxText as culture-neutral text, with plain digits or a dot separator, and is
 * reformatted for display from BoxDataType, units, thousands and zero rules. Keys are filtered in
 * KeyPress, checked on Validating through f_Valider_Saisie and committed on Validated through
 * f_ModifierBoxText into BoxText. The BoxText setter redisplays the value and pushes it to an
 * optional binding. Each paint rescales, loads missing icons and lays out the right buttons, the
 * box and then Lbtn, each step reading the previous one's result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization; // Ajoute pour récupérer les formats courants
using System.Text.RegularExpressions; // Ajoute pour la gestion de formats de temps
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public partial class VSTextBox : UserControl
    {
        #region Déclarations

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing field of the TextBox1 property; InitializeComponent assigns it directly and then
        /// hooks its events through the property getter, so each handler is attached once.
        /// </summary>
        private System.Windows.Forms.TextBox _TextBox1;
        /// <summary>
        /// Created in InitializeProperties and disposed in Internal_Dispose; f_Draw_Buttons hands
        /// it the pushed-state highlight and the drawing of images for disabled buttons.
        /// </summary>
        private VSColorManager _ColorMan;
        /// <summary>
        /// Captured once from CultureInfo.CurrentCulture at construction, so a later culture change
        /// is not seen; it supplies the separators used to filter keys and to convert between typed
        /// text and the stored dot form.
        /// </summary>
        private NumberFormatInfo _NumberInfo;

        /// <summary>
        /// Set only for the MinTimeSpan type by f_Init_BoxFormat and null for every other type;
        /// f_Afficher_MinTimeSpan relies on it being set before it runs.
        /// </summary>
        private Regex _BoxRegex;

        /// <summary>
        /// -1 places the box against the right-hand buttons; any value above -1 is an unscaled left
        /// position that is multiplied by _XScaleFactor during layout.
        /// </summary>
        private int _BoxLeft = -1;
        /// <summary>
        /// Unscaled width of the inner box; layout multiplies it by _XScaleFactor and, when BoxLeft
        /// is set, caps it so the box does not reach into the right buttons.
        /// </summary>
        private int _BoxWidth = 100;
        /// <summary>
        /// Custom numeric format string built by f_Init_BoxFormat, for example "#,0.00 " for two
        /// decimals with grouping; it drives the displayed number and the min/max figures in the
        /// warning message.
        /// </summary>
        private string _BoxFormat = "";
        /// <summary>
        /// Positionne un flag pour conserver l'état de validation
        /// </summary>
        private bool _DataEntryValidated = true;

        /// <summary>
        /// Stored value as text: plain digits for Integer, digits with a dot for Decimal, free text
        /// otherwise. Display, GetValue and the data binding all start from this string, never from
        /// the displayed text.
        /// </summary>
        protected string _BoxText = "";
        /// <summary>
        /// Last value given to SetValue or committed by the String path; GetValue returns it as is
        /// only for MinTimeSpan, and the Validating rollback reads it back through Value for that
        /// type.
        /// </summary>
        protected object _Value;
        private string _LabelText = "";
        private StringAlignment _LabelAlignment;
        private StringFormat _LabelFormat;
        private Font _LabelFont;
        /// <summary>
        /// Becomes true once the LabelFont setter has made its own copy; only then do the setter
        /// and Internal_Dispose dispose _LabelFont, so the font built in InitializeProperties is
        /// left alone.
        /// </summary>
        private bool _blnNewFont = false;
        private bool _LabelUnderline = true;
        private string _LeftUnit = "";
        private string _RightUnit = "";
        private Color _BoxBackColor;
        private Color _BoxForeColor;
        private Color _BoxRoBackColor;
        private Color _BoxRoForeColor;
        private Color _LineColor;
        /// <summary>
        /// Cleared by every image, visibility, enabled and KeepRbtnSpace setter; OnPaint calls
        /// f_LoadIcons while it is false, which sets it back to true.
        /// </summary>
        private bool _ImageLoaded;
        private Image _LbtnImage;
        private Image _RbtnImage;
        private bool _LbtnVisible;
        private bool _RbtnVisible;
        private bool _LbtnEnabled = true;
        private bool _RbtnEnabled = true;
        /// <summary>
        /// Client-area rectangles recomputed on each paint; the mouse handlers hit-test against
        /// them and the pop-up helpers convert them to screen coordinates.
        /// </summary>
        private Rectangle _LbtnBounds;
        private Rectangle _RbtnBounds;
        /// <summary>
        /// Set by OnMouseDown inside a usable button and cleared by OnMouseUp, which then runs that
        /// button's action; while set, the button is painted pushed.
        /// </summary>
        private bool _LbtnClic;
        private bool _RbtnClic;
        private eTextBoxDataType _BoxDataType;
        private int _DecimalDigits;
        /// <summary>
        /// False after any setter that changes the number format; display methods and OnPaint
        /// rebuild _BoxFormat lazily when they find it false.
        /// </summary>
        private bool _FormatLoaded;
        /// <summary>
        /// Range bounds applied only to nonzero numbers; zero is governed by _ZeroValue instead,
        /// both in validation and in SetValue clamping.
        /// </summary>
        private int _MinValue;
        private int _MaxValue;
        private eTextBoxZero _ZeroValue;
        private bool _ThousandsVisible;
        private ToolTip _ToolTip;
        /// <summary>
        /// Set in KeyDown when the numeric keypad decimal key is pressed and cleared on every other
        /// unhandled key, so KeyPress can swap that key's character for the culture's decimal
        /// separator.
        /// </summary>
        private bool _KeyDecimalPress;
        private bool _ReadOnly;
        /// <summary>
        /// True while a String value is longer than ctOverflowLength; the control then behaves as
        /// read-only and shows a placeholder instead of the text.
        /// </summary>
        private bool _Overflow;
        /// <summary>
        /// Binding made by BindData on BoxText; the BoxText setter calls WriteValue on it, which is
        /// how the data source receives new values.
        /// </summary>
        private System.Windows.Forms.Binding _BindData;
        private Rectangle _Rbtn2Bounds;
        private Image _Rbtn2Image;
        private bool _Rbtn2Visible;
        private bool _Rbtn2Enabled = true;
        private bool _Rbtn2Clic;
        /// <summary>
        /// Multipliers from the parent form's auto-scale dimensions, recomputed by
        /// f_Init_ScaleFactor on each paint and applied to every unscaled width, left position and
        /// icon size.
        /// </summary>
        private float _XScaleFactor = 1.0f;
        private float _YScaleFactor = 1.0f;
        private bool _AutoScaling = true;
        private bool _SelectOnFocus;
        /// <summary>
        /// Context menu holding a single copy item, built by f_Basculer_ReadOnly each time it
        /// switches into the read-only look.
        /// </summary>
        private ContextMenuStrip _cms_Box;
        /// <summary>
        /// Shared by every instance; while a message is empty the code falls back to its built-in
        /// French text.
        /// </summary>
        private static string _Msg_IncorrectValue = "";
        private static string _Msg_MinMax = "";
        private static string _Msg_Copy = "";
        private static string _Msg_Overflow = "";

        /// <summary>
        /// Unscaled gap between Rbtn and Rbtn2; it is multiplied by _XScaleFactor in both the box
        /// and the button layout so the two stay consistent.
        /// </summary>
        private int _SizeBetweenRightButtons = 6;
        /// <summary>
        /// When Rbtn2 is visible, true reserves Rbtn's slot, and loads its image for sizing, even
        /// while Rbtn itself is hidden.
        /// </summary>
        private bool _KeepRbtnSpace = true;

        /// <summary>
        /// Length in characters above which a String value is not shown and the control switches to
        /// its overflow, read-only state.
        /// </summary>
        const int ctOverflowLength = 2500;
        #endregion

        #region ToolTip

        //Propriétés du tooltip (Lib.)
        private string _strTextToolTip = string.Empty;

        //Propriétés du tooltip
        private bool _blnToolTipVisible = true;
        /// <summary>
        /// Gates the hover tooltip on the inner box in TextBox1_MouseHover; the button tooltips
        /// shown by OnMouseMove ignore it.
        /// </summary>
        public bool ShowTooltipOnText
        {
            get
            {
                return _blnToolTipVisible;
            }

            set
            {
                _blnToolTipVisible = value;
            }
        }

        /// <summary>
        /// Tooltip texts set on the control itself by OnMouseMove when the pointer is over the
        /// matching button; an empty text shows none.
        /// </summary>
        private string _strToolTipRButton = string.Empty;
        private string _strToolTipLButton = string.Empty;
        private string _strToolTipRButton2 = string.Empty;
        /// <summary>
        /// Which button's tooltip is currently set: 0 none, 1 Lbtn, 2 Rbtn, 3 Rbtn2. OnMouseMove
        /// compares against it so it does not reset the same tooltip on every mouse move.
        /// </summary>
        private int _intLastTootTip;
        #endregion

        #region constructeur et destructeur
        /// <summary>
        /// InitializeComponent must run first, because InitializeProperties writes colors to
        /// TextBox1, which only exists once the designer code has created it.
        /// </summary>
        public VSTextBox() : base()
        {
            //Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            //Ajoutez une initialisation quelconque après l'appel InitializeComponent()
            InitializeProperties();
        }

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on explicit disposal; the finalizer path skips it and goes
            // straight to the base class.
            if (disposing)
            {
                if (components is not null)
                {
                    components.Dispose();
                }
                // Unhooks the inner box events and disposes images, fonts, the color manager, the
                // string format and the tooltip before the base class disposes child controls.
                Internal_Dispose();

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setter unhooks every handler from the old box before hooking the same set to the new
        /// one, so only the current box drives this control. The Synchronized attribute makes both
        /// accessors lock on the instance.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _TextBox1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_TextBox1 is not null)
                {
                    _TextBox1.KeyDown -= TextBox1_KeyDown;
                    _TextBox1.KeyPress -= TextBox1_KeyPress;
                    _TextBox1.KeyUp -= TextBox1_KeyUp;
                    _TextBox1.Validating -= TextBox1_Validating;
                    _TextBox1.Validated -= TextBox1_Validated;
                    _TextBox1.MouseHover -= TextBox1_MouseHover;
                    _TextBox1.GotFocus -= TextBox1_GotFocus;
                    _TextBox1.Enter -= TextBox1_Enter;
                    _TextBox1.Click -= TextBox1_Click;
                    _TextBox1.TextChanged -= TextBox1_TextChanged;
                }
                _TextBox1 = value;
                if (_TextBox1 is not null)
                {
                    _TextBox1.KeyDown += TextBox1_KeyDown;
                    _TextBox1.KeyPress += TextBox1_KeyPress;
                    _TextBox1.KeyUp += TextBox1_KeyUp;
                    _TextBox1.Validating += TextBox1_Validating;
                    _TextBox1.Validated += TextBox1_Validated;
                    _TextBox1.MouseHover += TextBox1_MouseHover;
                    _TextBox1.GotFocus += TextBox1_GotFocus;
                    _TextBox1.Enter += TextBox1_Enter;
                    _TextBox1.Click += TextBox1_Click;
                    _TextBox1.TextChanged += TextBox1_TextChanged;
                }
            }
        }

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            _TextBox1 = new System.Windows.Forms.TextBox();
            TextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(TextBox1_KeyDown);
            TextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBox1_KeyPress);
            TextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(TextBox1_KeyUp);
            TextBox1.Validating += new System.ComponentModel.CancelEventHandler(TextBox1_Validating);
            TextBox1.Validated += new System.EventHandler(TextBox1_Validated);
            TextBox1.MouseHover += new System.EventHandler(TextBox1_MouseHover);
            TextBox1.GotFocus += new System.EventHandler(TextBox1_GotFocus);
            TextBox1.Enter += new System.EventHandler(TextBox1_Enter);
            TextBox1.Click += new System.EventHandler(TextBox1_Click);
            TextBox1.TextChanged += new System.EventHandler(TextBox1_TextChanged);
            SuspendLayout();
            // 
            // _TextBox1
            // 
            TextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            TextBox1.Location = new System.Drawing.Point(96, 8);
            TextBox1.Name = "_TextBox1";
            TextBox1.Size = new System.Drawing.Size(200, 20);
            TextBox1.TabIndex = 0;
            TextBox1.Text = "";
            // 
            // VSTextBox
            // 
            Controls.Add(TextBox1);
            Name = "VSTextBox";
            Size = new System.Drawing.Size(300, 40);
            ResumeLayout(false);

        }

        /// <summary>
        /// Sets double-buffered user painting and the defaults that the DefaultValue attributes on
        /// the properties describe, so the designer treats these values as unchanged.
        /// </summary>
        private void InitializeProperties()
{
    // Optimisation des styles de contrôle pour le rendu
    this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

    // Initialisation des propriétés d'affichage
    _LabelFormat = new StringFormat();
    _LabelAlignment = StringAlignment.Near;
    // The label font is a copy of the control Font at construction time; later changes to Font do
    // not reach the label unless LabelFont is set.
    _LabelFont = new Font(this.Font, this.Font.Style);

    // Only the trimming and wrap settings persist; f_Draw_Label rewrites Alignment and
    // LineAlignment on every paint.
    var labelFormat = _LabelFormat; // Utilisation d'une variable locale pour simplifier l'accès
    labelFormat.Alignment = StringAlignment.Near; // Alignement du texte
    labelFormat.LineAlignment = StringAlignment.Center; // Centrage verticale
    labelFormat.Trimming = StringTrimming.EllipsisCharacter; // Affichage des points de suspension si le texte est trop long
    labelFormat.FormatFlags = StringFormatFlags.NoWrap; // Pas de retour à la ligne automatique

    // Initialisation des zones cliquables
    _LbtnBounds = new Rectangle(0, 0, 0, 0);
    _RbtnBounds = new Rectangle(0, 0, 0, 0);
    _Rbtn2Bounds = new Rectangle(0, 0, 0, 0);

    // Configuration des couleurs par défaut
    _BoxBackColor = SystemColors.Window; // Couleur de fond de la zone de texte
    _BoxForeColor = SystemColors.WindowText; // Couleur du texte
    _BoxRoBackColor = Color.LemonChiffon; // Couleur de fond en lecture seule
    _BoxRoForeColor = Color.Black; // Couleur du texte en lecture seule
    // The underline drawn under the label uses this color, which by default matches the box
    // background color.
    _LineColor = SystemColors.Window; // Couleur de la ligne sous le libellé

    TextBox1.BackColor = _BoxBackColor; // Appliquer la couleur de fond initiale
    TextBox1.ForeColor = _BoxForeColor; // Appliquer la couleur du texte initiale

    // Configuration des types de données
    _BoxDataType = eTextBoxDataType.String; // Type de données par défaut
    // ZeroYesHide shows a zero number as an empty box while still storing "0".
    _ZeroValue = eTextBoxZero.ZeroYesHide; // Affichage des zéros (caché par défaut)
    _DecimalDigits = 2; // Nombre de décimales affichées
    _MinValue = 0; // Valeur minimale
    // With the default range 0 to int.MaxValue, negative numbers fail validation and are raised to
    // 0 by SetValue's clamping.
    _MaxValue = int.MaxValue; // Valeur maximale

    // Initialisation des contrôles
    _ColorMan = new VSColorManager(); // Gestionnaire de couleurs
    // Used by KeyPress, f_Convertir_String_To_Double and f_ModifierBoxText_Decimal, so all three
    // agree on separators.
    _NumberInfo = CultureInfo.CurrentCulture.NumberFormat; // Format numérique basé sur la culture actuelle

    // Configuration des états
    _ReadOnly = false; // Non-lecture seule par défaut
    _Overflow = false; // Pas de débordement par défaut
}

        /// <summary>
        /// Public and callable before Dispose; the binding handlers removed are chosen from the
        /// current BoxDataType, so that type should not change after BindData for the matching pair
        /// to be removed. Images held by the control, including ones assigned through the image
        /// properties, are disposed here.
        /// </summary>
        public void Internal_Dispose()
        {
            {
                //REM Première chose à faire le dérefférencement des évenements
                TextBox1.KeyDown -= TextBox1_KeyDown;
                TextBox1.KeyPress -= TextBox1_KeyPress;
                TextBox1.KeyUp -= TextBox1_KeyUp;
                TextBox1.Validating -= TextBox1_Validating;
                TextBox1.Validated -= TextBox1_Validated;
                TextBox1.MouseHover -= TextBox1_MouseHover;
                TextBox1.GotFocus -= TextBox1_GotFocus;
                TextBox1.Enter -= TextBox1_Enter;
                TextBox1.Click -= TextBox1_Click;
                TextBox1.TextChanged -= TextBox1_TextChanged;
                if ((_Rbtn2Image is not null))
                {
                    _Rbtn2Image.Dispose();
                }

                if ((_LbtnImage is not null))
                {
                    _LbtnImage.Dispose();
                }

                if ((_RbtnImage is not null))
                {
                    _RbtnImage.Dispose();
                }

                // Only a font created by the LabelFont setter is disposed; the reference is
                // cleared so a second call does not dispose it again.
                if (_LabelFont is not null && _blnNewFont == true)
                {
                    _LabelFont.Dispose();
                    _LabelFont = null;
                }

                if ((_ColorMan is not null))
                {
                    _ColorMan.Dispose();
                }

                // Each data type has its own Format and Parse pair, mirroring the switch in
                // BindData.
                if ((_BindData is not null))
                {
                    switch (_BoxDataType)
                    {
                        case eTextBoxDataType.Integer:
                            {
                                _BindData.Format -= OnBindingFormat_Integer;
                                _BindData.Parse -= OnBindingParse_Integer;
                                break;
                            }
                        case eTextBoxDataType.Decimal:
                            {
                                _BindData.Format -= OnBindingFormat_Decimal;
                                _BindData.Parse -= OnBindingParse_Decimal;
                                break;
                            }
                        default:
                            {
                                _BindData.Format -= OnBindingFormat_String;
                                _BindData.Parse -= OnBindingParse_String;
                                break;
                            }
                    }
                }

            }
            if ((_LabelFormat is not null))
            {
                _LabelFormat.Dispose();
            }

            // RemoveAll clears tooltips set on the inner box and on this control before the
            // tooltip component is disposed.
            if ((_ToolTip is not null))
            {
                _ToolTip.RemoveAll();
                _ToolTip.Dispose();
            }
        }

        #endregion

        #region Fonctions
        /// <summary>
        /// Returns a screen position for a pop-up of FormSize anchored at a button's top-left,
        /// pulled back so it stays inside the working area's width and height. Example: button at
        /// screen X 1800, pop-up width 300, working width 1920: 2100 &gt; 1920, so X becomes 1620.
        /// </summary>
        private Point f_Calculer_PopUp_Location(Size FormSize, Rectangle BtnBounds)
        {
            Rectangle Screen_Rect;
            Rectangle Btn_Bounds;
            Point Location = new Point();
            // Button bounds are client coordinates; they are converted to screen coordinates
            // before being compared with the working area.
            Btn_Bounds = RectangleToScreen(BtnBounds);
            Screen_Rect = SystemInformation.WorkingArea;
            if (((Btn_Bounds.Left + FormSize.Width) > Screen_Rect.Width))
            {
                Location.X = Screen_Rect.Width - FormSize.Width;
            }
            else
            {
                Location.X = Btn_Bounds.Left;
            }

            if (((Btn_Bounds.Top + FormSize.Height) > Screen_Rect.Height))
            {
                Location.Y = Screen_Rect.Height - FormSize.Height;
            }
            else
            {
                Location.Y = Btn_Bounds.Top;
            }

            return Location;
        }

        /// <summary>
        /// Derives the scale factors from the parent form, using 1.0 when auto-scaling is off,
        /// there is no parent form or its dimensions are empty. Font mode divides by 6 by 13, Dpi
        /// mode by 96: a 144 DPI form gives 1.5 on both axes.
        /// </summary>
        private void f_Init_ScaleFactor()
        {
            if (_AutoScaling == false)
            {
                _XScaleFactor = 1.0f;
                _YScaleFactor = 1.0f;

            }
            else
            {
                if (ParentForm is null || ParentForm.CurrentAutoScaleDimensions.IsEmpty == true)
                {
                    _XScaleFactor = 1.0f;
                    _YScaleFactor = 1.0f;
                }
                else
                {
                    if (ParentForm.AutoScaleMode == AutoScaleMode.Font)
                    {
                        // Font mode compares the form's current average character size to 6 by 13,
                        // so a form measuring 7 by 15 scales X by about 1.17 and Y by about 1.15.
                        _XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width / 6.0f;
                        _YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 13.0f;
                    }
                    else if (ParentForm.AutoScaleMode == AutoScaleMode.Dpi)
                    {
                        _XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width / 96.0f;
                        _YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 96.0f;
                    }
                    else
                    {
                        _XScaleFactor = 1.0f;
                        _YScaleFactor = 1.0f;
                    }
                }
            }
        }

        /// <summary>
        /// Loads built-in icons only for visible buttons that have no image. A hidden button keeps
        /// its image, so a later show draws it again.
        /// </summary>
        private void f_LoadIcons()
        {
            // One resource manager is created on first need and reused for the later buttons in
            // the same call.
            System.Resources.ResourceManager RM = null;
            Icon Ico_Left;

            //Left Button
            if (_LbtnVisible == true)
            {
                if ((_LbtnImage is null))
                {
                    // The Lbtn image comes from an Icon resource converted to a bitmap, after
                    // which the icon itself is disposed; a missing resource leaves the image null,
                    // so a plain frame is drawn.
                    RM = new System.Resources.ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
                    Ico_Left = (Icon)RM.GetObject("LeftButtonIcon");
                    if ((Ico_Left is null))
                    {
                        _LbtnImage = null;
                    }
                    else
                    {
                        _LbtnImage = Ico_Left.ToBitmap();
                        Ico_Left.Dispose();
                    }
                }
            }

            //Right button (1)
            if ((_RbtnVisible == true) || ((_Rbtn2Visible == true) && _KeepRbtnSpace))
            {
                // Rbtn's image is also loaded when only Rbtn2 is visible with KeepRbtnSpace,
                // because the layout sizes the reserved slot from it. This resource is read
                // directly as an Image, with no icon conversion.
                if ((_RbtnImage is null))
                {
                    if ((RM is null))
                    {
                        RM = new System.Resources.ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
                    }
                    _RbtnImage = (Image)RM.GetObject("picker");
                }
            }

            //Right Button (2)
            if (_Rbtn2Visible == true)
            {
                if ((_Rbtn2Image is null))
                {
                    if ((RM is null))
                    {
                        RM = new System.Resources.ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
                    }

                    // Same icon-to-bitmap path as Lbtn; the Ico_Left variable is reused for
                    // Rbtn2's icon.
                    Ico_Left = (Icon)RM.GetObject("RightButton2Icon");
                    if ((Ico_Left is null))
                    {
                        _Rbtn2Image = null;
                    }
                    else
                    {
                        _Rbtn2Image = Ico_Left.ToBitmap();
                        Ico_Left.Dispose();
                    }


                }
            }

            // Set even when a resource was missing, so a missing icon is not looked up again on
            // every paint.
            _ImageLoaded = true;

        }

        /// <summary>
        /// Draws the label text in the strip left of the box, shortened with an ellipsis when too
        /// long, and an optional one-pixel line along the bottom row. Errors are logged and
        /// rethrown, and OnPaint swallows them.
        /// </summary>
        private void f_Draw_Label(System.Drawing.Graphics g)
        {
            SolidBrush LabelBrush;
            Rectangle Rect;
            Pen Ligne;
            Point P1;
            Point P2;

            Rect = new Rectangle();

            try
            {
                //Brosse
                if (Enabled == true)
                {
                    // A disabled control paints its label in the system gray text color instead of
                    // ForeColor.
                    LabelBrush = new SolidBrush(ForeColor);
                }
                else
                {
                    LabelBrush = new SolidBrush(SystemColors.GrayText);
                }

                //DistanceRect
                Rect.X = 0;
                // Multiline boxes align the label to the top with a 2-pixel offset; single-line
                // boxes center it vertically.
                if (TextBox1.Multiline == true)
                {
                    Rect.Y = 2;
                }
                else
                {
                    Rect.Y = 0;
                }

                //Gendarme sur bouton force largeur bien que.....
                if (_LbtnVisible == true)
                {
                    // The label width stops before Lbtn and its 3-pixel gap so the text never
                    // paints under the button; this reads _LbtnBounds from the layout that runs
                    // before drawing.
                    Rect.Width = TextBox1.Left - _LbtnBounds.Width - 3;
                }
                else
                {
                    Rect.Width = TextBox1.Left;
                }

                // Hauteur
                Rect.Height = Height;

                //Formate
                _LabelFormat.Alignment = _LabelAlignment;
                if (TextBox1.Multiline == true)
                {
                    _LabelFormat.LineAlignment = StringAlignment.Near;
                }
                else
                {
                    _LabelFormat.LineAlignment = StringAlignment.Center;
                }

                g.DrawString(_LabelText, _LabelFont, LabelBrush, Rect, _LabelFormat);

                // The underline spans the label width, not the whole control.
                if (_LabelUnderline == true)
                {
                    Ligne = new System.Drawing.Pen(_LineColor);
                    P1 = new Point(0, Height - 1);
                    P2 = new Point(Rect.Width, Height - 1);
                    g.DrawLine(Ligne, P1, P2);
                    Ligne.Dispose();
                }

                LabelBrush.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }

        }

        /// <summary>
        /// Places the inner box either at the scaled BoxLeft or against the right edge, after
        /// reserving Rgt pixels for the right buttons. Example: width 300, BoxWidth 100, scale 1,
        /// only Rbtn visible and 18 wide: Rgt is 21, so the box starts at 179.
        /// </summary>
        private void f_Position_TextBox()
        {
            int Rgt;
            int Left;
            int Width;
            int w;

            Left = (int)System.Math.Round(_BoxLeft * _XScaleFactor);
            Width = (int)System.Math.Round(_BoxWidth * _XScaleFactor);
            w = (int)System.Math.Round(_SizeBetweenRightButtons * _XScaleFactor);
            //SizeOfButton + 3 mais theoriquement les 3 sont deja dans le sizeof
            if (_Rbtn2Visible == true)
            {
                if ((_RbtnVisible == true) || _KeepRbtnSpace)
                {
                    // Both slots are reserved: Rbtn width plus 3, then Rbtn2 width plus the scaled
                    // gap. With 16-pixel icons and gap 6 this reserves 41 pixels.
                    Rgt = _RbtnBounds.Width + 3 + _Rbtn2Bounds.Width + w;
                }
                else
                {
                    Rgt = _Rbtn2Bounds.Width + 3;
                }
            }
            else if (_RbtnVisible == true)
            {
                Rgt = _RbtnBounds.Width + 3;
            }
            else
            {
                Rgt = 0;
            }

            //Force la mise a jour du TextBox sinon les position droite et gauche sont faussees
            TextBox1.Font = Font;
            TextBox1.Top = 0;
            // With BoxLeft set, the width is capped at what remains between the left position and
            // the buttons. Example: width 300, BoxLeft 120, BoxWidth 200, Rgt 21 gives a width of
            // 159.
            if (_BoxLeft > -1)
            {
                TextBox1.Left = Left;
                TextBox1.Width = System.Math.Min(Width, this.Width - Left - Rgt);
            }
            else
            {
                TextBox1.Left = this.Width - Width - Rgt;
                TextBox1.Width = Width;
            }

        }

        /// <summary>
        /// Places Lbtn 3 pixels left of the inner box, so it must run after f_Position_TextBox; a
        /// hidden Lbtn gets an empty rectangle, which no click can hit.
        /// </summary>
        private void f_Position_LeftButton()
        {
            Size ImageSize;

            if (_LbtnVisible == true)
            {
                if (!(_LbtnImage is null))
                {
                    ImageSize = _LbtnImage.Size;
                }
                else
                {
                    // Without an image the button is a square two pixels shorter than the control.
                    ImageSize = new Size(Height - 2, Height - 2);
                }

                //Adapte la taille de l'icone à l'écran
                ImageSize.Width = (int)System.Math.Round(ImageSize.Width * _XScaleFactor);
                ImageSize.Height = (int)System.Math.Round(ImageSize.Height * _YScaleFactor);

                _LbtnBounds.X = TextBox1.Left - ImageSize.Width - 3;
                if (TextBox1.Multiline == true)
                {
                    _LbtnBounds.Y = 2;
                }
                else
                {
                    // Single-line centering, one pixel up: control height 20 and icon height 16
                    // give Y = (20 - 16) / 2 - 1 = 1.
                    _LbtnBounds.Y = (Height - ImageSize.Height) / 2 - 1;
                }

                _LbtnBounds.Width = ImageSize.Width;
                _LbtnBounds.Height = ImageSize.Height;
            }
            else
            {
                //Rin nul alors pas de bouton moi pas voir
                _LbtnBounds = new Rectangle(0, 0, 0, 0);
            }

        }

        /// <summary>
        /// Lays out Rbtn and Rbtn2 from their image sizes, or from a square two pixels shorter than
        /// the control when an image is missing. It runs before f_Position_TextBox, which reads the
        /// widths set here.
        /// </summary>
        private void f_Position_RightButtons()
        {
            Size ImageSize;
            Size ImageSizeRight2;
            int TotalWidth;
            int EmptyWidth;
            int BoxWidth;

            // deux boutons droit et pas visible || KeepRbtnSpace
            if (_Rbtn2Visible == true)
            {
                // When Rbtn's slot is kept, Rbtn sits right after the box and Rbtn2 follows after
                // the scaled gap.
                if ((_RbtnVisible == true) || _KeepRbtnSpace)
                {
                    try
                    {
                        if ((_RbtnImage is null))
                        {
                            ImageSize = new Size(Height - 2, Height - 2);
                        }
                        else
                        {
                            ImageSize = _RbtnImage.Size;
                        }

                        if ((_Rbtn2Image is null))
                        {
                            ImageSizeRight2 = new Size(Height - 2, Height - 2);
                        }
                        else
                        {
                            ImageSizeRight2 = _Rbtn2Image.Size;
                        }
                    }
                    catch (Exception ex)
                    {
                        ImageSize = new Size(Height - 2, Height - 2);
                        ImageSizeRight2 = new Size(Height - 2, Height - 2);
                    }

                    //Adapte la taille de l'icone à l'écran
                    ImageSize.Width = (int)System.Math.Round(ImageSize.Width * _XScaleFactor);
                    ImageSize.Height = (int)System.Math.Round(ImageSize.Height * _YScaleFactor);
                    ImageSizeRight2.Width = (int)System.Math.Round(ImageSizeRight2.Width * _XScaleFactor);
                    ImageSizeRight2.Height = (int)System.Math.Round(ImageSizeRight2.Height * _YScaleFactor);

                    int w;
                    w = (int)System.Math.Round(_SizeBetweenRightButtons * _XScaleFactor);

                    if (_BoxLeft > -1)
                    {
                        int LeftBox;
                        //calculer la position gauche de la boite
                        LeftBox = (int)System.Math.Round(_BoxLeft * _XScaleFactor);

                        //calculer la position droite du boutton 1 :
                        TotalWidth = ImageSize.Width + 3 + ImageSizeRight2.Width + w;
                        // Repeats the box-width cap of f_Position_TextBox so Rbtn lands 3 pixels
                        // after the box's right edge. Example: BoxLeft 120, BoxWidth 200, width
                        // 300, icons 16, gap 6: the cap is 300 - 120 - 41 = 139, so Rbtn.X is 262.
                        BoxWidth = (int)System.Math.Round(System.Math.Min(_BoxWidth * _XScaleFactor, Width - LeftBox - TotalWidth));
                        _RbtnBounds.X = LeftBox + BoxWidth + 3;
                        _Rbtn2Bounds.X = _RbtnBounds.X + ImageSize.Width + w;
                    }
                    else
                    {
                        // Right-aligned case: Rbtn2 ends 1 pixel from the edge and Rbtn sits one
                        // gap to its left. Width 300, icons 16, gap 6 give Rbtn2.X 283 and Rbtn.X
                        // 261.
                        _RbtnBounds.X = Width - ImageSize.Width - ImageSizeRight2.Width - 1 - w;
                        _Rbtn2Bounds.X = Width - ImageSizeRight2.Width - 1;
                    }

                    if (TextBox1.Multiline == true)
                    {
                        _RbtnBounds.Y = 2;
                        _Rbtn2Bounds.Y = 2;
                    }
                    else
                    {
                        _RbtnBounds.Y = (Height - ImageSize.Height) / 2 - 1;
                        _Rbtn2Bounds.Y = (Height - ImageSizeRight2.Height) / 2 - 1;
                    }

                    _RbtnBounds.Width = ImageSize.Width;
                    _RbtnBounds.Height = ImageSize.Height;
                    _Rbtn2Bounds.Width = ImageSizeRight2.Width;
                    _Rbtn2Bounds.Height = ImageSizeRight2.Height;
                }
                else
                {
                    //Right button 2 etvisible mais pasde droit et pas visible ET pas cache
                    //Alors Rin nul 2 actif visuellement meme quil est cache lui meme
                    try
                    {
                        // Only Rbtn2 occupies a slot here, so it takes Rbtn's usual place directly
                        // after the box or at the right edge.
                        if ((_Rbtn2Image is null))
                        {
                            ImageSize = new Size(Height - 2, Height - 2);
                        }
                        else
                        {
                            ImageSize = _Rbtn2Image.Size;
                        }
                    }
                    catch (Exception ex)
                    {
                        ImageSize = new Size(Height - 2, Height - 2);
                    }

                    ImageSize.Width = (int)System.Math.Round(ImageSize.Width * _XScaleFactor);
                    ImageSize.Height = (int)System.Math.Round(ImageSize.Height * _YScaleFactor);


                    if (_BoxLeft > -1)
                    {
                        int LeftBox;
                        LeftBox = (int)System.Math.Round(_BoxLeft * _XScaleFactor);

                        TotalWidth = ImageSize.Width + 3;
                        BoxWidth = (int)System.Math.Round(System.Math.Min(_BoxWidth * _XScaleFactor, Width - LeftBox - TotalWidth));

                        _Rbtn2Bounds.X = LeftBox + BoxWidth + 3;
                    }
                    else
                    {
                        _Rbtn2Bounds.X = Width - ImageSize.Width - 1;
                    }

                    if (TextBox1.Multiline == true)
                    {
                        _Rbtn2Bounds.Y = 2;
                    }
                    else
                    {
                        _Rbtn2Bounds.Y = (Height - ImageSize.Height) / 2 - 1;
                    }

                    _Rbtn2Bounds.Width = ImageSize.Width;
                    _Rbtn2Bounds.Height = ImageSize.Height;
                }



            }
            else
            {
                //UN BOUTTON
                if (_RbtnVisible == true)
                {
                    // A single Rbtn uses the same placement: after the capped box when BoxLeft is
                    // set, otherwise 1 pixel from the right edge.
                    try
                    {
                        if ((_RbtnImage is null))
                        {
                            ImageSize = new Size(Height - 2, Height - 2);
                        }
                        else
                        {
                            ImageSize = _RbtnImage.Size;
                        }
                    }
                    catch (Exception ex)
                    {
                        ImageSize = new Size(Height - 2, Height - 2);
                    }
                    ImageSize.Width = (int)System.Math.Round(ImageSize.Width * _XScaleFactor);
                    ImageSize.Height = (int)System.Math.Round(ImageSize.Height * _YScaleFactor);

                    if (_BoxLeft > -1)
                    {
                        int LeftBox;
                        LeftBox = (int)System.Math.Round(_BoxLeft * _XScaleFactor);          //calculer la position gauche de la boite

                        TotalWidth = ImageSize.Width + 3;
                        BoxWidth = (int)System.Math.Round(System.Math.Min(_BoxWidth * _XScaleFactor, Width - LeftBox - TotalWidth));

                        _RbtnBounds.X = LeftBox + BoxWidth + 3;
                    }
                    else
                    {
                        _RbtnBounds.X = Width - ImageSize.Width - 1;
                    }

                    if (TextBox1.Multiline == true)
                    {
                        _RbtnBounds.Y = 2;
                    }
                    else
                    {
                        _RbtnBounds.Y = (Height - ImageSize.Height) / 2 - 1;
                    }

                    _RbtnBounds.Width = ImageSize.Width;
                    _RbtnBounds.Height = ImageSize.Height;
                }
                else
                {
                    //Rin nul plusieurs incoherences
                    _RbtnBounds = new Rectangle(0, 0, 0, 0);
                    // With neither right button visible both rectangles are emptied, so stale
                    // bounds cannot catch clicks.
                    _Rbtn2Bounds = new Rectangle(0, 0, 0, 0);
                }
            }

        }

        /// <summary>
        /// Paints each visible button: a black frame when it has no image, otherwise the image,
        /// normal or in the disabled style, over a pushed highlight while the mouse is held. Each
        /// button has its own try block, so an error on one does not stop the others.
        /// </summary>
        private void f_Draw_Buttons(System.Drawing.Graphics g)
        {
            Pen Cadre;

            //Bouton Gauche
            try
            {
                if (_LbtnVisible == true)
                {
                    if ((_LbtnImage is null))
                    {
                        Cadre = new Pen(Color.Black, 1.0f);
                        g.DrawRectangle(Cadre, _LbtnBounds);
                        Cadre.Dispose();
                    }
                    else
                    {
                        if (_LbtnClic == true)
                        {
                            // The highlight is drawn before the image so the image stays on top of
                            // it.
                            _ColorMan.DrawButtonHighlight(g, _LbtnBounds, false, VSColorManager.HighlightMode.Pushed);
                        }

                        if (_LbtnEnabled == true)
                        {
                            g.DrawImage(_LbtnImage, _LbtnBounds, new Rectangle(0, 0, _LbtnImage.Width, _LbtnImage.Height), GraphicsUnit.Pixel);
                        }
                        else
                        {
                            _ColorMan.DrawImageDisabled(g, _LbtnImage, _LbtnBounds, BackColor);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                //Bouton Droit
                if (_RbtnVisible == true)
                {
                    if ((_RbtnImage is null))
                    {
                        Cadre = new Pen(Color.Black, 1.0f);
                        g.DrawRectangle(Cadre, _RbtnBounds);
                        Cadre.Dispose();
                    }
                    else
                    {
                        if (_RbtnClic == true)
                        {
                            _ColorMan.DrawButtonHighlight(g, _RbtnBounds, false, VSColorManager.HighlightMode.Pushed);
                        }

                        if (_RbtnEnabled == true)
                        {
                            g.DrawImage(_RbtnImage, _RbtnBounds, new Rectangle(0, 0, _RbtnImage.Width, _RbtnImage.Height), GraphicsUnit.Pixel);
                        }
                        else
                        {
                            _ColorMan.DrawImageDisabled(g, _RbtnImage, _RbtnBounds, BackColor);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                //Bouton Droit 2
                if (_Rbtn2Visible == true)
                {
                    if ((_Rbtn2Image is null))
                    {
                        Cadre = new Pen(Color.Black, 1.0f);
                        g.DrawRectangle(Cadre, _Rbtn2Bounds);
                        Cadre.Dispose();
                    }
                    else
                    {
                        if (_Rbtn2Clic == true)
                        {
                            _ColorMan.DrawButtonHighlight(g, _Rbtn2Bounds, false, VSColorManager.HighlightMode.Pushed);
                        }

                        if (_Rbtn2Enabled == true)
                        {
                            g.DrawImage(_Rbtn2Image, _Rbtn2Bounds);
                            g.DrawImage(_Rbtn2Image, _Rbtn2Bounds, new Rectangle(0, 0, _Rbtn2Image.Width, _Rbtn2Image.Height), GraphicsUnit.Pixel);
                        }
                        else
                        {
                            _ColorMan.DrawImageDisabled(g, _Rbtn2Image, _Rbtn2Bounds, BackColor);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Builds _BoxFormat and _BoxRegex for the current type. Units are wrapped in quotes so the
        /// format prints them as literal text. Example: Decimal, ThousandsVisible, 2 digits and
        /// right unit "kg" give "#,0.00 \"kg\" ", which shows 1234.5 as "1,234.50 kg " in an
        /// English culture.
        /// </summary>
        private void f_Init_BoxFormat()
        {
            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    _BoxRegex = null;
                    if (_ThousandsVisible == true)
                    {
                        _BoxFormat = new string("#,0".ToCharArray());
                    }
                    else
                    {
                        _BoxFormat = new string("0".ToCharArray());
                    }

                    if (_LeftUnit.Length > 0)
                    {
                        _BoxFormat = "\"" + _LeftUnit + "\" " + _BoxFormat;
                    }

                    if (_RightUnit.Length > 0)
                    {
                        _BoxFormat = _BoxFormat + " \"" + _RightUnit + "\"";
                    }

                    // A trailing space ends each number format; f_FilterString trims it away when
                    // the text is read back.
                    _BoxFormat = _BoxFormat + " ";
                    break;
                case eTextBoxDataType.Decimal:
                    _BoxRegex = null;
                    if (_ThousandsVisible == true)
                    {
                        // "#,0." has 4 characters, so padding to DecimalDigits + 4 adds one zero
                        // per decimal: 3 digits give "#,0.000". The branch without grouping pads
                        // "0." to DecimalDigits + 2 the same way.
                        _BoxFormat = new string("#,0.".ToCharArray()).PadRight(_DecimalDigits + 4, '0');
                    }
                    else
                    {
                        _BoxFormat = new string("0.".ToCharArray()).PadRight(_DecimalDigits + 2, '0');
                    }

                    if (_LeftUnit.Length > 0)
                    {
                        _BoxFormat = "\"" + _LeftUnit + "\" " + _BoxFormat;
                    }

                    if (_RightUnit.Length > 0)
                    {
                        _BoxFormat = _BoxFormat + " \"" + _RightUnit + "\"";
                    }

                    _BoxFormat = _BoxFormat + " ";
                    break;
                case eTextBoxDataType.MinTimeSpan:
                    // Accepts optional days ending in d or j, hours ending in h or a colon, and
                    // minutes with an optional m, case-insensitively. "1d2h30" gives day 1, hour
                    // 2, min 30; "2:15" gives hour 2, min 15.
                    _BoxRegex = new Regex(@"^((?<day>\d+)[dj])?((?<hour>\d+)[h:])?((?<min>\d+)m?)?$", RegexOptions.IgnoreCase);
                    _BoxFormat = "";
                    // For MinTimeSpan this format only carries the quoted right unit;
                    // f_Afficher_MinTimeSpan builds its text directly and appends _RightUnit
                    // itself.
                    if (_RightUnit.Length > 0)
                    {
                        _BoxFormat = _BoxFormat + " \"" + _RightUnit + "\"";
                    }

                    break;
                default:
                    _BoxRegex = null;
                    _BoxFormat = "";
                    break;
            }

            _FormatLoaded = true;
        }

        /// <summary>
        /// Plain digits without grouping, the stored form for integers: 1234 becomes "1234".
        /// </summary>
        private string f_Format_Integer_ISO(long p_long)
        {
            return p_long.ToString("0");
        }

        /// <summary>
        /// Conversion d'un Double en String pour valeur décimale en ISO 1.2.356
        /// </summary>
        /// <param name="p_double"></param>
        /// <returns>la chaine Format</returns>
        private string f_Format_Decimal_ISO(double p_double)
        {
            // Up to ten decimals with trailing zeros dropped, and any comma turned into a dot so
            // the stored form is the same in every culture: 1234.5 in a comma culture gives
            // "1234,5", stored as "1234.5".
            return p_double.ToString("0.##########").Replace(",", ".");
        }

        /// <summary>
        /// Returns 0 for null, empty or unparseable text; the parse accepts a leading sign and the
        /// current culture's group separator.
        /// </summary>
        private long f_Convertir_String_To_Long(string p_Text)
        {
            if (p_Text is null)
            {
                return 0L;
            }
            else if (p_Text.Length == 0)
            {
                return 0L;
            }
            else
            {
                try
                {
                    return long.Parse(p_Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands);
                }
                catch
                {
                    return 0L;
                }
            }
        }

        /// <summary>
        /// Converts the stored dot form back to a number: the dot is swapped for the culture
        /// separator before parsing. Null, empty or unparseable text gives 0. In a comma culture
        /// "1234.5" becomes "1234,5" and parses to 1234.5.
        /// </summary>
        private double f_Convertir_String_To_Double(string p_Text)
        {
            if (p_Text is null)
            {
                return 0.0d;
            }
            else if (p_Text.Length == 0)
            {
                return 0.0d;
            }
            else
            {
                // This reverses the dot storage form: the dot is swapped for the current culture's
                // separator before parsing.
                p_Text = p_Text.Replace(".", _NumberInfo.NumberDecimalSeparator);
                try
                {
                    return double.Parse(p_Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands);
                }
                catch
                {
                    return 0.0d;
                }
            }
        }

        /// <summary>
        /// Commits displayed or typed text to BoxText by type. Integer and Decimal strip units
        /// first; MinTimeSpan and String store the text unchanged through the String path.
        /// </summary>
        private void f_ModifierBoxText(string p_Text)
        {
            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    f_ModifierBoxText_Integer(f_FilterString(p_Text));
                    break;
                case eTextBoxDataType.Decimal:
                    f_ModifierBoxText_Decimal(f_FilterString(p_Text));
                    break;
                default:
                    f_ModifierBoxText_String(p_Text);
                    break;
            }
        }

        private void f_ModifierBoxText_Integer(string p_Text)
        {
            long vlng_Value;
            string vstr_BoxText;

            // Only ZeroEmptyYes keeps an empty box empty; every other mode stores empty input as
            // "0", since empty text converts to 0.
            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
            {
                if (p_Text.Length == 0)
                {
                    vstr_BoxText = "";
                }
                else
                {
                    vlng_Value = f_Convertir_String_To_Long(p_Text);
                    vstr_BoxText = f_Format_Integer_ISO(vlng_Value);
                }
            }
            else
            {
                vlng_Value = f_Convertir_String_To_Long(p_Text);
                vstr_BoxText = f_Format_Integer_ISO(vlng_Value);
            }

            // BoxText is set only on a real change, because its setter redisplays the value and
            // writes to the binding.
            if ((_BoxText ?? "") != (vstr_BoxText ?? ""))
            {
                BoxText = vstr_BoxText;
            }

        }

        private void f_ModifierBoxText_Decimal(string p_Text)
        {
            double vdbl_Value;
            string vstr_BoxText;

            // Text that still shows the stored value, rounded to DecimalDigits, keeps that value.
            if (!string.IsNullOrEmpty(_BoxText) && p_Text == f_FilterString(f_Convertir_String_To_Double(_BoxText).ToString(_BoxFormat)))
            {
                // Example: stored "1.2345" with 2 digits displays "1.23"; leaving that text
                // untouched returns here and keeps 1.2345 instead of cutting it to 1.23.
                return;
            }
            // Typed text uses the current culture; it is brought to the stored dot form first.
            p_Text = p_Text.Replace(_NumberInfo.NumberGroupSeparator, "").Replace(_NumberInfo.NumberDecimalSeparator, ".");
            // After the culture-to-dot step, "1,234.5" typed in an English culture has become
            // "1234.5".
            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
            {
                if (p_Text.Length == 0)
                {
                    vstr_BoxText = "";
                }
                else
                {
                    vdbl_Value = f_Convertir_String_To_Double(p_Text);
                    vstr_BoxText = f_Format_Decimal_ISO(vdbl_Value);
                }
            }
            else
            {
                vdbl_Value = f_Convertir_String_To_Double(p_Text);
                vstr_BoxText = f_Format_Decimal_ISO(vdbl_Value);
            }

            // Same change check as the Integer path, so the binding is written only when the
            // stored text differs.
            if ((_BoxText ?? "") != (vstr_BoxText ?? ""))
            {
                BoxText = vstr_BoxText;
            }

        }

        /// <summary>
        /// Ignored while overflowing, so the placeholder shown in the box cannot replace the long
        /// stored text; otherwise _Value follows BoxText.
        /// </summary>
        private void f_ModifierBoxText_String(string p_Text)
        {
            if (!_Overflow)
            {
                if ((_BoxText ?? "") != (p_Text ?? ""))
                {
                    BoxText = p_Text;
                    _Value = p_Text;
                }
            }
        }

        /// <summary>
        /// Removes every occurrence of each unit, not only at the ends, then trims. Example:
        /// "1,234.50 kg " with right unit "kg" becomes "1,234.50".
        /// </summary>
        private string f_FilterString(string p_Text)
        {
            //RAZ Unité
            if (LeftUnit.Length > 0)
            {
                p_Text = p_Text.Replace(LeftUnit, "");
            }

            if (RightUnit.Length > 0)
            {
                p_Text = p_Text.Replace(RightUnit, "");
            }

            //Trim
            p_Text = p_Text.Trim();

            return p_Text;
        }

        /// <summary>
        /// Rebuilds TextBox1.Text from _BoxText; a null value clears the box before any
        /// type-specific method can read it.
        /// </summary>
        protected virtual void f_Afficher_Valeur()
        {
            if (_BoxText is null)
            {
                TextBox1.Text = "";
            }
            else
            {
                switch (_BoxDataType)
                {
                    case eTextBoxDataType.Integer:
                        f_Afficher_Integer();
                        break;
                    case eTextBoxDataType.Decimal:
                        f_Afficher_Decimal();
                        break;
                    case eTextBoxDataType.MinTimeSpan:
                        f_Afficher_MinTimeSpan();
                        break;
                    default:
                        f_afficher_String();
                        break;
                }
            }
        }

        private void f_Afficher_Integer()
        {
            // With ZeroEmptyYes an empty stored value stays an empty box instead of showing 0.
            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes && _BoxText.Length == 0)
            {
                TextBox1.Text = "";
            }
            else
            {
                long vlng_Value = f_Convertir_String_To_Long(_BoxText);

                if (_FormatLoaded == false)
                {
                    f_Init_BoxFormat();
                }

                if (vlng_Value == 0)
                {
                    // ZeroYesHide shows 0 as an empty box; the other modes format it like any
                    // value, for example "0 kg ".
                    if (_ZeroValue == eTextBoxZero.ZeroYesHide)
                    {
                        TextBox1.Text = "";
                    }
                    else
                    {
                        TextBox1.Text = vlng_Value.ToString(_BoxFormat);
                    }
                }
                else
                {
                    TextBox1.Text = vlng_Value.ToString(_BoxFormat);
                }
            }
        }

        private void f_Afficher_Decimal()
        {
            // Same zero rules as the integer display, applied to the parsed double.
            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes && _BoxText.Length == 0)
            {
                TextBox1.Text = "";
            }
            else
            {
                double vdbl_Value = f_Convertir_String_To_Double(_BoxText);
                if (_FormatLoaded == false)
                {
                    f_Init_BoxFormat();
                }

                if (vdbl_Value == 0)
                {
                    if (_ZeroValue == eTextBoxZero.ZeroYesHide)
                    {
                        TextBox1.Text = "";
                    }
                    else
                    {
                        TextBox1.Text = vdbl_Value.ToString(_BoxFormat);
                    }
                }
                else
                {
                    TextBox1.Text = vdbl_Value.ToString(_BoxFormat);
                }
            }
        }

        /// <summary>
        /// Shows a minute count as hours and minutes. The text is lowercased, with "min", "day" and
        /// "jour" shortened and spaces removed. Example: "1 day 2h 5min" becomes "1d2h5m", which is
        /// 1440 + 120 + 5 = 1565 minutes, shown as "26:05". Text that does not match leaves every
        /// group empty, so the value counts as 0.
        /// </summary>
        private void f_Afficher_MinTimeSpan()
        {
            if (_FormatLoaded == false)
            {
                f_Init_BoxFormat();
            }

            double vmymDdouble;
            string vmySTR;
            Match m;
            int Day, Hour, Min;
            TimeSpan TS;

            // The shortening turns word units into the single letters the regex expects.
            vmySTR = _BoxText.ToLower().Replace("min", "m").Replace("day", "d").Replace("jour", "j").Replace(" ", "");
            m = _BoxRegex.Match(vmySTR);

            Day = int.Parse(m.Groups["day"].Value.ToString() == "" ? "0" : m.Groups["day"].Value.ToString());
            Hour = int.Parse(m.Groups["hour"].Value.ToString() == "" ? "0" : m.Groups["hour"].Value.ToString());
            Min = int.Parse(m.Groups["min"].Value.ToString() == "" ? "0" : m.Groups["min"].Value.ToString());

            // Days, hours and minutes are summed as minutes, so "90" alone is read as 90 minutes.
            vmymDdouble = (Day * 1440) + (Hour * 60) + Min;

            if (vmymDdouble == 0 && _ZeroValue == eTextBoxZero.ZeroYesHide)
            {
                TextBox1.Text = "";
            }
            else
            {
                TS = TimeSpan.FromMinutes(vmymDdouble);

                // TotalHours is floored rather than wrapped at 24, so 1565 minutes show 26 hours,
                // not 2.
                TextBox1.Text =  Math.Floor(TS.TotalHours).ToString() + ":" + TS.Minutes.ToString().PadLeft(2, '0');
                if (_RightUnit.Length > 0)
                {
                    TextBox1.Text += _RightUnit;
                }
            }
        }

        /// <summary>
        /// Shows a string as is, or a placeholder when it is longer than ctOverflowLength; entering
        /// or leaving the overflow state switches the read-only look.
        /// </summary>
        private void f_afficher_String()
        {
            if (_BoxText.Length > ctOverflowLength)
            {
                //chaîne trop longue, on active la lecture seule si nécesssaire
                if (!_Overflow)
                {
                    _Overflow = true;
                    // Only the change into overflow switches the look, so repeated long values do
                    // not rebuild the context menu.
                    f_Basculer_ReadOnly();
                }

                if (_Msg_Overflow.Length > 0)
                {
                    TextBox1.Text = "< " + _Msg_Overflow + " >";
                }
                else
                {
                    TextBox1.Text = "< Le texte est trop long pour être affiché. >";
                }
            }
            else
            {
                if (_Overflow == true)
                {
                    _Overflow = false;
                    f_Basculer_ReadOnly();
                }

                TextBox1.Text = _BoxText;
            }
        }

        /// <summary>
        /// Applies the read-only look when ReadOnly or overflow holds: not selectable, read-only
        /// colors and a copy menu. Otherwise it restores the editable colors and removes the menu;
        /// the inner TextBox's own ReadOnly flag is not touched, since key filtering blocks edits
        /// instead.
        /// </summary>
        private void f_Basculer_ReadOnly()
        {
            if (_ReadOnly || _Overflow)
            {
                SetStyle(ControlStyles.Selectable, false);
                TextBox1.BackColor = _BoxRoBackColor;
                TextBox1.ForeColor = _BoxRoForeColor;
                //Ajout menu contextuel de copie
                _cms_Box = new ContextMenuStrip();
                if (_Msg_Copy.Length > 0)
                {
                    _cms_Box.Items.Add(_Msg_Copy, null, cms_Copier);
                }
                else
                {
                    _cms_Box.Items.Add("Copier", null, cms_Copier);
                }

                // A new menu is built on every switch into the read-only look.
                TextBox1.ContextMenuStrip = _cms_Box;
            }
            else
            {
                SetStyle(ControlStyles.Selectable, true);
                TextBox1.BackColor = _BoxBackColor;
                TextBox1.ForeColor = _BoxForeColor;
                TextBox1.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Validation for callers that only need the verdict; the parsed value is discarded.
        /// </summary>
        protected virtual bool f_Valider_Saisie(string p_Text)
        {
            object f = null;
            return f_Valider_Saisie(p_Text, out f);
        }

        /// <summary>
        /// Strips units for every type; the String and MinTimeSpan types accept any text and return
        /// it as the value.
        /// </summary>
        protected virtual bool f_Valider_Saisie(string p_Text, out object p_Value)
        {
            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    return f_Valider_Saisie_Integer(f_FilterString(p_Text), out p_Value);
                case eTextBoxDataType.Decimal:
                    return f_Valider_Saisie_Decimal(f_FilterString(p_Text), out p_Value);
                default:
                    return f_Valider_Saisie_String(f_FilterString(p_Text), out p_Value);
            }
        }

        /// <summary>
        /// Empty text counts as 0. Zero passes unless ZeroNoEmpty, and the range check applies only
        /// to nonzero numbers. Example: MinValue 10 rejects "5" but accepts "0". On failure the
        /// text is selected, the range warning is shown and false is returned.
        /// </summary>
        private bool f_Valider_Saisie_Integer(string p_Text, out object p_Value)
        {
            p_Value = null;

            //Récup Int
            long vlng_Value;
            if (p_Text.Length == 0)
            {
                vlng_Value = 0;
            }
            else
            {
                try
                {
                    // The text is still in the current culture here, so typed group separators are
                    // accepted.
                    vlng_Value = long.Parse(p_Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands);
                }
                catch
                {
                    TextBox1.Select(0, TextBox1.Text.Length);
                    f_Afficher_message(1);
                    return false;
                }
            }

            //Validité de la valeur
            if (vlng_Value == 0)
            {
                if (_ZeroValue == eTextBoxZero.ZeroNoEmpty)
                {
                    TextBox1.Select(0, TextBox1.Text.Length);
                    f_Afficher_message(1);
                    return false;
                }
            }
            else if ((vlng_Value < _MinValue) | (vlng_Value > _MaxValue))
            {
                TextBox1.Select(0, TextBox1.Text.Length);
                f_Afficher_message(1);
                return false;
            }
            p_Value = vlng_Value;
            return true;
        }

        /// <summary>
        /// Same rules as the integer check, parsed as a double in the current culture; the range
        /// bounds are the integer MinValue and MaxValue.
        /// </summary>
        private bool f_Valider_Saisie_Decimal(string p_Text, out object p_Value)
        {
            p_Value = null;

            //Récup Double
            double vdbl_Value;
            if (p_Text.Length == 0)
            {
                vdbl_Value = 0d;
            }
            else
            {
                try
                {
                    vdbl_Value = double.Parse(p_Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands);
                }
                catch
                {
                    TextBox1.Select(0, TextBox1.Text.Length);
                    f_Afficher_message(1);
                    return false;
                }
            }

            //Validité de la valeur
            if (vdbl_Value == 0d)
            {
                if (_ZeroValue == eTextBoxZero.ZeroNoEmpty)
                {
                    TextBox1.Select(0, TextBox1.Text.Length);
                    f_Afficher_message(1);
                    return false;
                }
            }
            else if ((vdbl_Value < _MinValue) | (vdbl_Value > _MaxValue))
            {
                TextBox1.Select(0, TextBox1.Text.Length);
                f_Afficher_message(1);
                return false;
            }
            p_Value = vdbl_Value;
            return true;
        }

        private bool f_Valider_Saisie_String(string p_Text, out object p_Value)
        {
            p_Value = p_Text;
            return true;
        }

        /// <summary>
        /// Index 1 builds the range warning, replacing %1 and %2 in the custom message with the
        /// bounds formatted through _BoxFormat; any other index uses the incorrect-value text. The
        /// caption is the label text, and the box is modal.
        /// </summary>
        private void f_Afficher_message(int Index)
        {
            string vstrMessage;
            if (Index == 1)
            {
                if (_Msg_MinMax.Length > 0)
                {
                    vstrMessage = _Msg_MinMax.Replace("%1", _MinValue.ToString(_BoxFormat));
                    vstrMessage = vstrMessage.Replace("%2", _MaxValue.ToString(_BoxFormat));
                }
                else
                {
                    vstrMessage = "La valeur doit être comprise entre " + _MinValue.ToString(_BoxFormat) + " et " + _MaxValue.ToString(_BoxFormat) + ".";
                }
            }
            else
            {
                if (_Msg_IncorrectValue.Length > 0)
                {
                    vstrMessage = _Msg_IncorrectValue;
                }
                else
                {
                    vstrMessage = "Valeur incorrecte.";
                }
            }

            MessageBox.Show(vstrMessage, LabelText, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

        /// <summary>
        /// When editable, the pending text is validated and committed before LeftButtonClick fires,
        /// so handlers read the current value; invalid text refocuses the box and raises no event.
        /// Read-only or overflowing controls raise the event directly.
        /// </summary>
        protected void f_Action_LbtnClic()
        {
            if (!_LbtnVisible || !_LbtnEnabled)
            {
                return;
            }

            if (_ReadOnly || _Overflow)
            {
                if (LeftButtonClick is not null)
                {
                    LeftButtonClick(this, new System.EventArgs());
                }
            }
            else
            {
                if (f_Valider_Saisie(TextBox1.Text))
                {
                    f_ModifierBoxText(TextBox1.Text);
                    if (LeftButtonClick is not null)
                    {
                        LeftButtonClick(this, new System.EventArgs());
                    }
                }
                else
                {
                    TextBox1.Focus();
                }
            }
        }

        /// <summary>
        /// Same order for Rbtn: validate, commit, then raise RightButtonClick, or refocus on
        /// invalid text.
        /// </summary>
        protected void f_Action_RbtnClic()
        {
            if (!_RbtnVisible || !_RbtnEnabled)
            {
                return;
            }

            if (_ReadOnly || _Overflow)
            {
                if (RightButtonClick is not null)
                {
                    RightButtonClick(this, new System.EventArgs());
                }
            }
            else
            {
                if (f_Valider_Saisie(TextBox1.Text))
                {
                    f_ModifierBoxText(TextBox1.Text);
                    if (RightButtonClick is not null)
                    {
                        RightButtonClick(this, new System.EventArgs());
                    }
                }
                else
                {
                    TextBox1.Focus();
                }
            }
        }

        /// <summary>
        /// Same order for Rbtn2 and RightButton2Click.
        /// </summary>
        protected void f_Action_Rbtn2Clic()
        {
            if (!_Rbtn2Visible || !_Rbtn2Enabled)
            {
                return;
            }

            if (_ReadOnly || _Overflow)
            {
                if (RightButton2Click is not null)
                {
                    RightButton2Click(this, new System.EventArgs());
                }
            }
            else
            {
                if (f_Valider_Saisie(TextBox1.Text))
                {
                    f_ModifierBoxText(TextBox1.Text);
                    if (RightButton2Click is not null)
                    {
                        RightButton2Click(this, new System.EventArgs());
                    }
                }
                else
                {
                    TextBox1.Focus();
                }
            }
        }
        #endregion

        #region Propriétés

        #region Tooltip
        /// <summary>
        /// Shown by OnMouseMove while the pointer is over Rbtn.
        /// </summary>
        public string ToolTipRButton
        {
            get
            {
                return _strToolTipRButton;
            }

            set
            {
                _strToolTipRButton = value;
            }
        }

        public string ToolTipLButton
        {
            get
            {
                return _strToolTipLButton;
            }

            set
            {
                _strToolTipLButton = value;
            }
        }

        public string ToolTipRButton2
        {
            get
            {
                return _strToolTipRButton2;
            }

            set
            {
                _strToolTipRButton2 = value;
            }
        }
        #endregion

        /// <summary>
        /// The getter returns the displayed text, units and grouping included, not the stored
        /// value. The setter runs validation, which on bad numeric text selects it and shows the
        /// warning, and then commits the value through f_ModifierBoxText either way.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text
        {
            get
            {
                return TextBox1.Text;
            }
            set
            {
                f_Valider_Saisie(value);
                f_ModifierBoxText(value);
            }
        }
        /// <summary>
        /// The setter takes the text as given, without validation or clamping, redisplays it and
        /// writes it to the binding; BindData uses update mode Never, so this WriteValue is what
        /// updates the source.
        /// </summary>
        [Bindable(true), Category("Box"), DefaultValue(""), Description("La valeur contenue dans ce controle.")]
        public string BoxText
        {
            get
            {
                return _BoxText;
            }
            set
            {
                _BoxText = value;
                f_Afficher_Valeur();
                if (_BindData is not null)
                {
                    _BindData.WriteValue();
                }
            }
        }
        /// <summary>
        /// Setting it repaints, and OnPaint relays out the box and buttons from the new value.
        /// </summary>
        [Category("Box"), DefaultValue(-1), Description("Position gauche de la partie 'boite' du controle.")]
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
        [Category("Box"), DefaultValue(100), Description("Largeur de la partie 'boite' du controle.")]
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
        /// Turning it off forces both scale factors to 1 on the next paint.
        /// </summary>
        [Category("Box"), DefaultValue(true), Description("Active ou non la mise à l'échelle automatique par rapport aux propriétés d'affichage de l'ordinateur.")]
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
        [Category("Box"), DefaultValue(typeof(BorderStyle), "FixedSingle"), Description("Style de la bordure du controle.")]
        public new BorderStyle BorderStyle
        {
            get
            {
                return TextBox1.BorderStyle;
            }
            set
            {
                TextBox1.BorderStyle = value;
                Invalidate();
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            get
            {
                return TextBox1.SelectionStart;
            }
            set
            {
                TextBox1.SelectionStart = value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionLength
        {
            get
            {
                return TextBox1.SelectionLength;
            }
            set
            {
                TextBox1.SelectionLength = value;
            }
        }
        /// <summary>
        /// The setter replaces the selection and then validates only the inserted text, not the
        /// whole box.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedText
        {
            get
            {
                return TextBox1.SelectedText;
            }
            set
            {
                TextBox1.SelectedText = value;
                f_Valider_Saisie(value);
            }
        }
        [Category("Box"), DefaultValue(typeof(HorizontalAlignment), "Left"), Description("Alignement horizontal du texte.")]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return TextBox1.TextAlign;
            }
            set
            {
                TextBox1.TextAlign = value;
                Invalidate();
            }
        }
        [Category("Box"), DefaultValue(false), Description("Autorise ou non la saisie d'un texte sur plusieurs lignes.")]
        public bool Multiline
        {
            get
            {
                return TextBox1.Multiline;
            }
            set
            {
                TextBox1.Multiline = value;
                Invalidate();
            }
        }
        [Category("Box"), DefaultValue(typeof(ScrollBars), "None"), Description("Barres de défilement en multiligne.")]
        public ScrollBars Scrollbars
        {
            get
            {
                return TextBox1.ScrollBars;
            }
            set
            {
                TextBox1.ScrollBars = value;
            }
        }
        [Category("Box"), DefaultValue('\0'), Description("Caractère à afficher pour la saisie d'un mot de passe.")]
        public char PasswordChar
        {
            get
            {
                return TextBox1.PasswordChar;
            }
            set
            {
                TextBox1.PasswordChar = value;
                Invalidate();
            }
        }
        [Category("Box"), DefaultValue(typeof(CharacterCasing), "Normal"), Description("Transformation automatique des caractères en majuscules ou en minuscules.")]
        public CharacterCasing CharacterCasing
        {
            get
            {
                return TextBox1.CharacterCasing;
            }
            set
            {
                TextBox1.CharacterCasing = value;
            }
        }
        [Category("Box"), DefaultValue(32767), Description("Longueur maximale du texte saisi (tous types de données).")]
        public int MaxLength
        {
            get
            {
                return TextBox1.MaxLength;
            }
            set
            {
                TextBox1.MaxLength = value;
            }
        }
        /// <summary>
        /// Values outside 0 to 10 become 0, so 12 gives no decimals; the format is rebuilt on the
        /// next display or paint.
        /// </summary>
        [Category("Box"), DefaultValue(2), Description("Nombre de chiffres après la virgule (type décimal).")]
        public int DecimalDigits
        {
            get
            {
                return _DecimalDigits;
            }
            set
            {
                if (value >= 0 & value <= 10)
                {
                    _DecimalDigits = value;
                }
                else
                {
                    _DecimalDigits = 0;
                }

                _FormatLoaded = false;
            }
        }
        /// <summary>
        /// Not redisplayed here; the new zero rule shows on the next display.
        /// </summary>
        [Category("Box"), DefaultValue(typeof(eTextBoxZero), "ZeroYesHide"), Description("Indique le comportement de la valeur zéro (Type décimal ou entier).")]
        public eTextBoxZero ZeroValue
        {
            get
            {
                return _ZeroValue;
            }
            set
            {
                _ZeroValue = value;
            }
        }
        /// <summary>
        /// Clears _FormatLoaded so the next display or paint rebuilds _BoxFormat with or without
        /// grouping.
        /// </summary>
        [Category("Box"), DefaultValue(false), Description("Indique s'il faut afficher le caractère de séparation des milliers (Type décimal ou entier).")]
        public bool ThousandsVisible
        {
            get
            {
                return _ThousandsVisible;
            }
            set
            {
                _ThousandsVisible = value;
                _FormatLoaded = false;
            }
        }
        /// <summary>
        /// Changing a unit changes both the format and what f_FilterString strips from typed text.
        /// </summary>
        [Category("Box"), Localizable(true), DefaultValue(""), Description("Texte de l'unité à ajouter à gauche de la valeur (Type décimal ou entier.")]
        public string LeftUnit
        {
            get
            {
                return _LeftUnit;
            }
            set
            {
                _LeftUnit = value;
                _FormatLoaded = false;
            }
        }

        [Category("Box"), Localizable(true), DefaultValue(""), Description("Texte de l'unité à ajouter à droite de la valeur (Type décimal ou entier.")]
        public string RightUnit
        {
            get
            {
                return _RightUnit;
            }
            set
            {
                _RightUnit = value;
                _FormatLoaded = false;
            }
        }

        /// <summary>
        /// Rebuilds the format at once but does not redisplay, and the binding handlers stay the
        /// ones BindData chose, so set the type before BindData.
        /// </summary>
        [Category("Box"), DefaultValue(typeof(eTextBoxDataType), "String"), Description("Type de données de la valeur contenue dans ce controle.")]
        public eTextBoxDataType BoxDataType
        {
            get
            {
                return _BoxDataType;
            }
            set
            {
                _BoxDataType = value;
                f_Init_BoxFormat();
            }
        }
        /// <summary>
        /// Also clamps nonzero values passed to SetValue.
        /// </summary>
        [Category("Box"), DefaultValue(0), Description("Valeur minimale autorisée en saisie (type décimal ou entier).")]
        public int MinValue
        {
            get
            {
                return _MinValue;
            }
            set
            {
                _MinValue = value;
            }
        }
        [Category("Box"), DefaultValue(int.MaxValue), Description("Valeur maximale autorisée en saisie (type décimal ou entier).")]
        public int MaxValue
        {
            get
            {
                return _MaxValue;
            }
            set
            {
                _MaxValue = value;
            }
        }
        /// <summary>
        /// Read-only; only f_afficher_String changes the state behind it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Overflow
        {
            get
            {
                return _Overflow;
            }
        }
        /// <summary>
        /// Applies the read-only or editable look at once through f_Basculer_ReadOnly.
        /// </summary>
        [Category("Box"), DefaultValue(false), Description("indique si la valeur est en lecture seule.")]
        public bool ReadOnly
        {
            get
            {
                return _ReadOnly;
            }
            set
            {
                _ReadOnly = value;
                f_Basculer_ReadOnly();
            }
        }
        [Category("Libellé"), Localizable(true), DefaultValue(""), Description("Texte du libellé devant la boite de saisie de la valeur.")]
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

        [Category("Libellé"), DefaultValue(true), Description("Indique si le libellé doit être souligné.")]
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

        [Category("Libellé"), DefaultValue(typeof(StringAlignment), "Near"), Description("Alignement horizontal du libellé.")]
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
        /// The setter copies the given font and disposes the previous copy only if this setter made
        /// it; the value must not be null, because its Style is read.
        /// </summary>
        [Category("Libellé"), DefaultValue(""), Description("Fonte du libellé.")]
        public Font LabelFont
        {
            get
            {
                return _LabelFont;
            }
            set
            {
                if ((_LabelFont is not null) && _blnNewFont == true)
                {
                    _LabelFont.Dispose();
                }

                _LabelFont = new Font(value, value.Style);
                _blnNewFont = true;
                Invalidate();
            }
        }

        /// <summary>
        /// Applied to the box at once only while editable; otherwise it is kept for
        /// f_Basculer_ReadOnly to restore.
        /// </summary>
        [Category("Couleurs"), DefaultValue(typeof(Color), "Window"), Description("Indique la couleur d'arrière-plan de la boite de saisie.")]
        public Color BoxBackColor
        {
            get
            {
                return _BoxBackColor;
            }
            set
            {
                _BoxBackColor = value;
                if (!_ReadOnly && !_Overflow)
                {
                    TextBox1.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Same rule as BoxBackColor for the text color.
        /// </summary>
        [Category("Couleurs"), DefaultValue(typeof(Color), "WindowText"), Description("Indique la couleur du texte de la valeur dans la boite de saisie.")]
        public Color BoxForeColor
        {
            get
            {
                return _BoxForeColor;
            }
            set
            {
                _BoxForeColor = value;
                if (!_ReadOnly && !_Overflow)
                {
                    TextBox1.ForeColor = value;
                }
            }
        }

        /// <summary>
        /// Applied at once only while read-only or overflowing; otherwise used on the next switch
        /// to the read-only look.
        /// </summary>
        [Category("Couleurs"), DefaultValue(typeof(Color), "LemonChiffon"), Description("Indique la couleur d'arrière-plan de la boite de saisie lorsque le controle est en lecture seule.")]
        public Color BoxRoBackColor
        {
            get
            {
                return _BoxRoBackColor;
            }
            set
            {
                _BoxRoBackColor = value;
                if (_ReadOnly || _Overflow)
                {
                    TextBox1.BackColor = value;
                }
            }
        }

        [Category("Couleurs"), DefaultValue(typeof(Color), "Black"), Description("Indique la couleur du texte de la valeur dans la boite de saisie lorsque le controle est en lecture seule.")]
        public Color BoxRoForeColor
        {
            get
            {
                return _BoxRoForeColor;
            }
            set
            {
                _BoxRoForeColor = value;
                if (_ReadOnly || _Overflow)
                {
                    TextBox1.ForeColor = value;
                }
            }
        }

        /// <summary>
        /// No repaint is requested; the new color appears on the next paint.
        /// </summary>
        [Category("Couleurs"), DefaultValue(typeof(Color), "Window"), Description("Indique la couleur de la ligne sous le libellé.")]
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

        /// <summary>
        /// The control disposes the image it holds in Internal_Dispose. Setting null lets the next
        /// paint load the built-in icon again while the button is visible.
        /// </summary>
        [Category("Boutons"), DefaultValue(typeof(Image), "nothing"), Description("Image du bouton gauche.")]
        public Image LbtnImage
        {
            get
            {
                return _LbtnImage;
            }
            set
            {
                _LbtnImage = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }
        [Category("Boutons"), DefaultValue(typeof(Image), "nothing"), Description("Image du bouton droit.")]
        public Image RbtnImage
        {
            get
            {
                return _RbtnImage;
            }
            set
            {
                _RbtnImage = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }
        [Category("Boutons"), DefaultValue(typeof(Image), "nothing"), Description("Image du deuxième bouton droit.")]
        public Image Rbtn2Image
        {
            get
            {
                return _Rbtn2Image;
            }
            set
            {
                _Rbtn2Image = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Clearing _ImageLoaded makes the next paint load an icon for a newly shown button.
        /// </summary>
        [Category("Boutons"), DefaultValue(false), Description("Indique si le bouton gauche doit etre visible.")]
        public bool LbtnVisible
        {
            get
            {
                return _LbtnVisible;
            }
            set
            {
                _LbtnVisible = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons"), DefaultValue(false), Description("Indique si le bouton droit doit etre visible.")]
        public bool RbtnVisible
        {
            get
            {
                return _RbtnVisible;
            }
            set
            {
                _RbtnVisible = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons"), DefaultValue(false), Description("Indique si le deuxième bouton droit doit être visible.")]
        public bool Rbtn2Visible
        {
            get
            {
                return _Rbtn2Visible;
            }
            set
            {
                _Rbtn2Visible = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons"), DefaultValue(6), Description("Distance entre les deux boutons droits.")]
        public int SizeBetweenRightButtons
        {
            get
            {
                return _SizeBetweenRightButtons;
            }
            set
            {
                _SizeBetweenRightButtons = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Changes both layout and icon loading, since the kept slot is sized from Rbtn's image.
        /// </summary>
        [Category("Boutons"), DefaultValue(true), Description("Indique si l'espace du premier bouton droit est conservé.")]
        public bool KeepRbtnSpace
        {
            get
            {
                return _KeepRbtnSpace;
            }
            set
            {
                _KeepRbtnSpace = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        /// <summary>
        /// A disabled button is drawn in the disabled style, ignores clicks and shows no tooltip.
        /// </summary>
        [Category("Boutons"), DefaultValue(true), Description("Indique si le bouton gauche doit etre Enabled.")]
        public bool LbtnEnabled
        {
            get
            {
                return _LbtnEnabled;
            }
            set
            {
                _LbtnEnabled = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons"), DefaultValue(true), Description("Indique si le bouton droit doit etre Enabled.")]
        public bool RbtnEnabled
        {
            get
            {
                return _RbtnEnabled;
            }
            set
            {
                _RbtnEnabled = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Boutons"), DefaultValue(true), Description("Indique si le deuxième bouton droit doit être Enabled.")]
        public bool Rbtn2Enabled
        {
            get
            {
                return _Rbtn2Enabled;
            }
            set
            {
                _Rbtn2Enabled = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        /// <summary>
        /// May be null until ToolTipTexte or a mouse move creates one; SetToolTip and RemoveToolTip
        /// need it set.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolTip ToolTip
        {
            get
            {
                return _ToolTip;
            }
            set
            {
                _ToolTip = value;
            }
        }

        /// <summary>
        /// False from the start of Validating until Validated runs, so it stays false after a
        /// cancelled validation.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DataEntryValidated
        {
            get
            {
                return _DataEntryValidated;
            }
        }
        /// <summary>
        /// Static, so a message set here applies to every instance.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_IncorrectValue
        {
            get
            {
                return _Msg_IncorrectValue;
            }
            set
            {
                _Msg_IncorrectValue = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_MinMax
        {
            get
            {
                return _Msg_MinMax;
            }
            set
            {
                _Msg_MinMax = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public static string Msg_Copy
        {
            get
            {
                return _Msg_Copy;
            }
            set
            {
                _Msg_Copy = value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_Overflow
        {
            get
            {
                return _Msg_Overflow;
            }
            set
            {
                _Msg_Overflow = value;
            }
        }
        [Category("Box"), DefaultValue(false), Description("Flag permettant de selectionner la cellule lorsqu'elle possède le focus.")]
        public bool SelectOnFocus
        {
            get
            {
                return _SelectOnFocus;
            }
            set
            {
                _SelectOnFocus = value;
            }
        }

        /// <summary>
        /// Reads and writes go through GetValue and the private SetValue, which pick a conversion
        /// by BoxDataType.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get
            {
                return GetValue();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// Non-blank text creates the tooltip component if there is none; a null value would throw
        /// on Trim.
        /// </summary>
        [DefaultValue("")]
        [Category("Libellé")]
        [Description("Definit le texte du tooltip associée à la box")]
        public string ToolTipTexte
        {
            get
            {
                return _strTextToolTip;
            }
            set
            {
                _strTextToolTip = value;
                if (_strTextToolTip.Trim().Length != 0 && _ToolTip is null)
                    _ToolTip = new ToolTip();
            }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Binds BoxText with formatting on and source updates left to the BoxText setter's
        /// WriteValue. Format and Parse handlers are chosen from the type at call time, so set
        /// BoxDataType first; each call adds a new binding.
        /// </summary>
        public void BindData(object DataSource, string DataMember)
        {
            _BindData = new System.Windows.Forms.Binding("BoxText", DataSource, DataMember, true, System.Windows.Forms.DataSourceUpdateMode.Never);
            DataBindings.Add(_BindData);
            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    {
                        _BindData.Format += new System.Windows.Forms.ConvertEventHandler(OnBindingFormat_Integer);
                        _BindData.Parse += new System.Windows.Forms.ConvertEventHandler(OnBindingParse_Integer);
                        break;
                    }
                case eTextBoxDataType.Decimal:
                    {
                        _BindData.Format += new System.Windows.Forms.ConvertEventHandler(OnBindingFormat_Decimal);
                        _BindData.Parse += new System.Windows.Forms.ConvertEventHandler(OnBindingParse_Decimal);
                        break;
                    }
                default:
                    {
                        _BindData.Format += new System.Windows.Forms.ConvertEventHandler(OnBindingFormat_String);
                        _BindData.Parse += new System.Windows.Forms.ConvertEventHandler(OnBindingParse_String);
                        break;
                    }
            }

        }

        /// <summary>
        /// Position for a pop-up of the given size anchored at Lbtn, kept inside the working area.
        /// </summary>
        public Point Get_LeftPopUp_Location(Size FormSize)
        {
            return f_Calculer_PopUp_Location(FormSize, _LbtnBounds);
        }

        public Point Get_RightPopUp_Location(Size FormSize)
        {
            return f_Calculer_PopUp_Location(FormSize, _RbtnBounds);
        }

        /// <summary>
        /// Selects only when there is text.
        /// </summary>
        public void SelectAll()
        {
            if (TextBox1.Text.Length > 0)
            {
                TextBox1.SelectAll();
            }
        }

        public void Copy()
        {
            if (TextBox1.SelectionLength > 0)
            {
                TextBox1.Copy();
            }
        }

        public void Cut()
        {
            if (TextBox1.SelectionLength > 0)
            {
                TextBox1.Cut();
            }
        }

        /// <summary>
        /// Pastes only into an editable box and only when the clipboard holds text.
        /// </summary>
        public void Paste()
        {
            if (!_ReadOnly && !_Overflow)
            {
                var iData = Clipboard.GetDataObject();
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    TextBox1.Paste();
                }
            }
        }

        /// <summary>
        /// Copies the selection, or the whole box text when nothing is selected; an empty box
        /// leaves the clipboard alone.
        /// </summary>
        private void cms_Copier(object sender, System.EventArgs e)
        {
            if (TextBox1.SelectionLength > 0)
            {
                Clipboard.SetText(TextBox1.SelectedText);
            }
            else if (TextBox1.TextLength > 0)
            {
                Clipboard.SetText(TextBox1.Text);
            }
        }

        /// <summary>
        /// Discards typing by redisplaying the stored value.
        /// </summary>
        public void Cancel()
        {
            f_Afficher_Valeur();
        }

        /// <summary>
        /// Takes an unscaled width: 200 with a scale of 1.5 gives 300.
        /// </summary>
        public void SetNewWidth(int p_Width)
        {
            f_Init_ScaleFactor();
            Width = (int)System.Math.Round(p_Width * _XScaleFactor);
        }

        //permet de setter la propriété Value via overload de la méthode
        private void SetValue(object Value)
        {
            // Integer text is parsed as a decimal, clamped to the int range and rounded, halves to
            // even, so 2.5 gives 2 and 3.5 gives 4; unparseable text gives 0. Decimal and
            // MinTimeSpan parse as decimal, or fall back to 0. Null becomes 0 or an empty string.
            if (Value is not null)
            {
                switch (_BoxDataType)
                {
                    case eTextBoxDataType.Integer:
                        try { SetValue((int)System.Math.Round(System.Math.Min(System.Math.Max(decimal.Parse(Value.ToString(), NumberStyles.Float | NumberStyles.AllowThousands), int.MinValue), int.MaxValue))); }
                        catch (Exception ex) { SetValue(0); }
                        break;
                    case eTextBoxDataType.Decimal:
                    case eTextBoxDataType.MinTimeSpan:
                        try { SetValue(decimal.Parse(Value.ToString())); }
                        catch (Exception ex) { SetValue(0d); }
                        break;
                    default:
                        BoxText = Value.ToString();
                        break;
                }

            }
            else
            {
                switch (_BoxDataType)
                {
                    case eTextBoxDataType.Integer:
                        SetValue(0);
                        break;
                    case eTextBoxDataType.Decimal:
                    case eTextBoxDataType.MinTimeSpan:
                        SetValue((double)0);
                        break;
                    default:
                        BoxText = string.Empty;
                        break;
                }

            }

            // Overwrites whatever the typed overload stored in _Value with the original object.
            _Value = Value;

        }

        /// <summary>
        /// Formats, clamps and stores the integer, writing BoxText only when the text changes.
        /// </summary>
        public void SetValue(int Value)
        {
            string Txt = f_getStringValueInt(Value);
            if ((_BoxText ?? "") != (Txt ?? ""))
            {
                BoxText = Txt;
            }

            _Value = Value;
        }

        /// <summary>
        /// Zero becomes "" under ZeroEmptyYes and "0" otherwise; nonzero values are clamped first.
        /// Example: MinValue 10 turns 5 into "10".
        /// </summary>
        private string f_getStringValueInt(int Value)
        {
            string vstr_BoxText;
            if (Value == 0)
            {
                if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
                {
                    vstr_BoxText = "";
                }
                else
                {
                    vstr_BoxText = f_Format_Integer_ISO(0L);
                }
            }
            else
            {
                if (Value < _MinValue)
                {
                    Value = _MinValue;
                }
                else if (Value > _MaxValue)
                {
                    Value = _MaxValue;
                }

                vstr_BoxText = f_Format_Integer_ISO(Value);
            }

            return vstr_BoxText;

        }

        /// <summary>
        /// Goes through double, so values beyond double precision lose digits.
        /// </summary>
        public void SetValue(decimal Value)
        {
            SetValue(Convert.ToDouble(Value));
        }

        public void SetValue(double Value)
        {
            string Txt = f_getStringValueDec(Value);
            if ((_BoxText ?? "") != (Txt ?? ""))
            {
                BoxText = Txt;
            }

            _Value = Value;
        }

        /// <summary>
        /// Same rules as the integer version, producing the dot form: 0.5 with MinValue 1 becomes
        /// "1".
        /// </summary>
        private string f_getStringValueDec(double Value)
        {
            string vstr_BoxText;
            if (Value == 0d)
            {
                if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
                {
                    vstr_BoxText = "";
                }
                else
                {
                    vstr_BoxText = f_Format_Decimal_ISO(0);
                }
            }
            else
            {
                if (Value < _MinValue)
                {
                    Value = _MinValue;
                }
                else if (Value > _MaxValue)
                {
                    Value = _MaxValue;
                }

                vstr_BoxText = f_Format_Decimal_ISO(Value);
            }

            return vstr_BoxText;

        }

        /// <summary>
        /// Hides only the inner box; the label and buttons keep painting.
        /// </summary>
        [Bindable(true), Category("Box"), DefaultValue(true), Description("Affiche ou non le contrôle de saisie.")]
        public bool BoxVisible
        {
            get
            {
                return TextBox1.Visible;
            }
            set
            {
                TextBox1.Visible = value;
            }
        }

        /// <summary>
        /// Sets the same text on the inner box and the control; _ToolTip must already exist.
        /// </summary>
        public void SetToolTip(string p_strTooltip)
        {
            _ToolTip.SetToolTip(TextBox1, p_strTooltip);
            _ToolTip.SetToolTip(this, p_strTooltip);
        }

        public void RemoveToolTip()
        {
            _ToolTip.RemoveAll();
        }

        /// <summary>
        /// Integer returns an int, Decimal a decimal, MinTimeSpan the last value passed in, and
        /// other types the stored text.
        /// </summary>
        public object GetValue()
        {
            switch (BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    return GetIntegerValue();
                case eTextBoxDataType.Decimal:
                    return GetDecimalValue();
                case eTextBoxDataType.MinTimeSpan:
                    return _Value;
                default:
                    return _BoxText;
            }
        }

        /// <summary>
        /// Text outside the int range fails to parse and returns 0, as does empty or null text.
        /// </summary>
        public int GetIntegerValue()
        {
            if (_BoxText is null)
            {
                return 0;
            }
            else if (_BoxText.Length == 0)
            {
                return 0;
            }
            else
            {
                try
                {
                    return int.Parse(_BoxText, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Values above decimal.MaxValue are capped; only the upper bound is checked.
        /// </summary>
        public decimal GetDecimalValue()
        {
            var v = GetDoubleValue();
            if (v > Convert.ToDouble(decimal.MaxValue)) return decimal.MaxValue;
            return (decimal)v;
        }

        public double GetDoubleValue()
        {
            return f_Convertir_String_To_Double(_BoxText);
        }
        #endregion

        #region Eléments de collections

        #region Evénements

        /// <summary>
        /// Raised by the matching button action after its commit step.
        /// </summary>
        public event System.EventHandler LeftButtonClick;
        public event System.EventHandler RightButtonClick;
        public event System.EventHandler RightButton2Click;
        /// <summary>
        /// These hide the base events; they are raised from the inner box handlers with this
        /// control as sender, except Validating, which passes the inner box.
        /// </summary>
        public new event System.Windows.Forms.KeyPressEventHandler KeyPress;
        public new event System.Windows.Forms.KeyEventHandler KeyDown;
        public new event System.Windows.Forms.KeyEventHandler KeyUp;
        public new event System.ComponentModel.CancelEventHandler Validating;
        /// <summary>
        /// Raised during Validating with the parsed value; setting Cancel rejects the entry and
        /// restores the stored value in the box.
        /// </summary>
        public event VSCancelEventHandler ValidatingValue;
        public new event System.EventHandler Validated;
        public event System.EventHandler TextChanged;
        #endregion

        #region Proprietes
        #endregion

        #region  Methodes

        #endregion

        #endregion

        #region Gestion évènements

        /// <summary>
        /// Forces icons to load again and repaints.
        /// </summary>
        private void OnImageListHandleRecreated(object sender, System.EventArgs e)
        {
            _ImageLoaded = false;
            Invalidate();
        }

        /// <summary>
        /// Each paint rescales, loads missing icons and builds a missing format before layout.
        /// Right buttons, box and Lbtn are placed in that order, since each reads the previous
        /// result. Any exception is swallowed, so a failing paint leaves parts undrawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                f_Init_ScaleFactor();
                if (!_ImageLoaded)
                {
                    f_LoadIcons();
                }

                if (!_FormatLoaded)
                {
                    f_Init_BoxFormat();
                }

                // A single-line control takes its height from the inner box; a multiline box grows
                // to the control's height.
                if (TextBox1.Multiline == true)
                {
                    TextBox1.Height = Height;
                }
                else
                {
                    Height = TextBox1.Height;
                }

                f_Position_RightButtons();
                f_Position_TextBox();
                f_Position_LeftButton();
                f_Draw_Label(pe.Graphics);
                f_Draw_Buttons(pe.Graphics);
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Repaints so OnPaint relays out for the new size.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        /// <summary>
        /// Ignored in design mode and while nothing in the control has focus; only the first button
        /// containing the point is marked pressed.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // si active control en focus pas forcement en mode design alors activer aussi ici
            if (DesignMode)
            {
                return;
            }

            if (ActiveControl is null)
            {
                return;
            }

            if (_LbtnBounds.Contains(e.X, e.Y) && _LbtnVisible && _LbtnEnabled)
            {
                _LbtnClic = true;
                Invalidate(_LbtnBounds);
            }
            else if (_RbtnBounds.Contains(e.X, e.Y) && _RbtnVisible && _RbtnEnabled)
            {
                _RbtnClic = true;
                Invalidate(_RbtnBounds);
            }
            else if (_Rbtn2Bounds.Contains(e.X, e.Y) && _Rbtn2Visible && _Rbtn2Enabled)
            {
                _Rbtn2Clic = true;
                Invalidate(_Rbtn2Bounds);
            }
        }

        /// <summary>
        /// The action runs whenever a press flag is set, even if the mouse was released outside the
        /// button.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // si active control en focus pas forcement en mode design alors activer aussi ici
            if (DesignMode)
            {
                return;
            }

            if (_LbtnClic)
            {
                _LbtnClic = false;
                Invalidate(_LbtnBounds);
                f_Action_LbtnClic();
            }
            else if (_RbtnClic)
            {
                _RbtnClic = false;
                Invalidate(_RbtnBounds);
                f_Action_RbtnClic();
            }
            else if (_Rbtn2Clic)
            {
                _Rbtn2Clic = false;
                Invalidate(_Rbtn2Bounds);
                f_Action_Rbtn2Clic();
            }
        }

        /// <summary>
        /// Creates the tooltip on first move, shows a hand cursor and the matching tooltip over a
        /// usable button, and outside the buttons resets the cursor and removes every tooltip,
        /// including the hover text on the inner box.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_ToolTip is null)
            {
                _ToolTip = new ToolTip();
            }

            if (_LbtnVisible && _LbtnEnabled && _LbtnBounds.Contains(e.X, e.Y))
            {
                Cursor = Cursors.Hand;
                if (!string.IsNullOrEmpty(_strToolTipLButton) && _intLastTootTip != 1)
                {
                    _intLastTootTip = 1;
                    _ToolTip.SetToolTip(this, _strToolTipLButton);
                }
            }
            else if (_RbtnVisible && _RbtnEnabled && _RbtnBounds.Contains(e.X, e.Y))
            {
                Cursor = Cursors.Hand;
                if (!string.IsNullOrEmpty(_strToolTipRButton) && _intLastTootTip != 2)
                {
                    _intLastTootTip = 2;
                    _ToolTip.SetToolTip(this, _strToolTipRButton);
                }
            }
            else if (_Rbtn2Visible && _Rbtn2Enabled && _Rbtn2Bounds.Contains(e.X, e.Y))
            {
                Cursor = Cursors.Hand;
                if (!string.IsNullOrEmpty(_strToolTipRButton2) && _intLastTootTip != 3)
                {
                    _intLastTootTip = 3;
                    _ToolTip.SetToolTip(this, _strToolTipRButton2);
                }
            }
            else
            {
                Cursor = Cursors.Default;
                _ToolTip.RemoveAll();
                _intLastTootTip = 0;
            }
        }

        /// <summary>
        /// Outside KeyDown handlers run first; if they mark the key handled, processing stops and
        /// Enter is also suppressed so it does not ding.
        /// </summary>
        private void TextBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (KeyDown is not null)
            {
                KeyDown(this, e);
            }

            if (e.Handled)
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                }
                return;
            }

            _KeyDecimalPress = false;

            // Read-only or overflowing: Enter moves focus, Ctrl+A and Ctrl+C work, F7 and F8 run
            // the button actions, and every other key is marked handled so it changes nothing.
            if (_ReadOnly || _Overflow)
            {
                switch (e.KeyValue)
                {
                    case (int)Keys.Alt:
                        {
                            //Ne rien faire
                            break;
                        }
                    // GetNextControl only finds the next control in tab order; focus is moved only
                    // when one exists.
                    case (int)Keys.Return:
                        {
                            Control NextControl;
                            NextControl = Parent.GetNextControl(this, true);
                            if ((NextControl is not null))
                            {
                                NextControl.Focus();
                            }

                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;
                        }
                    case (int)Keys.A:
                        {
                            if (e.Control)
                            {
                                TextBox1.SelectAll();
                            }

                            e.Handled = true;
                            break;
                        }
                    case (int)Keys.C:
                        {
                            if (e.Control)
                            {
                                TextBox1.Copy();
                            }

                            e.Handled = true;
                            break;
                        }
                    case (int)Keys.F7:
                        {
                            f_Action_RbtnClic();
                            e.Handled = true;
                            break;
                        }
                    case (int)Keys.F8:
                        {
                            f_Action_LbtnClic();
                            e.Handled = true;
                            break;
                        }
                    default:
                        {
                            e.Handled = true;
                            break;
                        }
                }
            }
            else
            {
                switch (e.KeyValue)
                {
                    // Escape restores the displayed stored value and clears the selection,
                    // dropping anything typed.
                    case (int)Keys.Escape:
                        {
                            f_Afficher_Valeur();
                            TextBox1.SelectionLength = 0;
                            e.Handled = true;
                            break;
                        }
                    // In a single-line box Enter validates and moves focus but does not commit;
                    // committing happens in Validated when focus leaves.
                    case (int)Keys.Return:
                        {
                            if (TextBox1.Multiline == false)
                            {
                                if (f_Valider_Saisie(TextBox1.Text))
                                {
                                    f_getNextControl();
                                }
                                else
                                {
                                    TextBox1.Focus();
                                }
                                e.Handled = true;
                                e.SuppressKeyPress = true;
                            }

                            break;
                        }
                    // Only noted here; TextBox1_KeyPress does the character swap.
                    case (int)Keys.Decimal:
                        {
                            _KeyDecimalPress = true;
                            break;
                        }
                    case (int)Keys.A:
                        {
                            if (e.Control)
                            {
                                TextBox1.SelectAll();
                                e.Handled = true;
                            }

                            break;
                        }
                    // F7 acts like clicking Rbtn and F8 like clicking Lbtn, in both the read-only
                    // and the editable branch.
                    case (int)Keys.F7:
                        {
                            f_Action_RbtnClic();
                            e.Handled = true;
                            break;
                        }
                    case (int)Keys.F8:
                        {
                            f_Action_LbtnClic();
                            e.Handled = true;
                            break;
                        }
                }
            }
            
        }

        /// <summary>
        /// Moves focus forward with wrapping: the form's SelectNextControl when the parent's base
        /// type is Form, the parent's when it is UserControl, and otherwise the form if there is
        /// one, else the parent.
        /// </summary>
        private void f_getNextControl()
        {
            Control NextControl = null;
            System.Type vsys_containerType;
            vsys_containerType = Parent.GetType();
            if (vsys_containerType == typeof(Control.ControlCollection))
            {
                ParentForm.SelectNextControl(this, true, true, true, true);
            }
            else if (vsys_containerType == typeof(Control))
            {
                Parent.SelectNextControl(this, true, true, true, true);
            }
            else if (Parent.GetType().BaseType is not null)
            {
                System.Type vsys_BaseType = Parent.GetType().BaseType;
                if (vsys_BaseType == typeof(Form))
                {
                    ParentForm.SelectNextControl(this, true, true, true, true);
                }
                else if (vsys_BaseType == typeof(UserControl))
                {
                    Parent.SelectNextControl(this, true, true, true, true);
                }
                else
                {
                    (ParentForm ?? Parent).SelectNextControl(this, true, true, true, true);
                }

            }

            if ((NextControl is not null))
            {
                NextControl.Focus();
            }
        }

        /// <summary>
        /// Rejects keys before they reach the box. Integer accepts digits, the negative sign, the
        /// group separator and control keys; Decimal also accepts the decimal separator. Outside
        /// KeyPress handlers only see accepted characters.
        /// </summary>
        protected virtual void TextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (_ReadOnly || _Overflow)
            {
                e.Handled = true;
                return;
            }

            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    if (char.IsDigit(e.KeyChar) == false &&
                        e.KeyChar.ToString() != _NumberInfo.NegativeSign &&
                        e.KeyChar.ToString() != _NumberInfo.NumberGroupSeparator &&
                        char.IsControl(e.KeyChar) == false)
                    {
                        e.Handled = true;
                    }
                    else if (KeyPress is not null)
                    {
                        KeyPress(this, e);
                    }
                    break;
                case eTextBoxDataType.Decimal:
                    if (char.IsDigit(e.KeyChar) == false &&
                        e.KeyChar.ToString() != _NumberInfo.NegativeSign &&
                        e.KeyChar.ToString() != _NumberInfo.NumberDecimalSeparator &&
                        e.KeyChar.ToString() != _NumberInfo.NumberGroupSeparator &&
                        char.IsControl(e.KeyChar) == false)
                    {
                        // The keypad decimal key becomes the culture separator, so a '.' from the
                        // keypad is entered as ',' in a comma culture.
                        if (_KeyDecimalPress == true)
                        {
                            e.KeyChar = _NumberInfo.NumberDecimalSeparator.ToCharArray()[0];
                            if (KeyPress is not null)
                            {
                                KeyPress(this, e);
                            }
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else if (KeyPress is not null)
                    {
                        KeyPress(this, e);
                    }
                    break;
                case eTextBoxDataType.String:
                default:
                    if (KeyPress is not null)
                    {
                        KeyPress(this, e);
                    }
                    break;
            }
        }

        /// <summary>
        /// Up and Down are marked handled and not forwarded; other keys reach outside KeyUp
        /// handlers.
        /// </summary>
        private void TextBox1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (int)Keys.Up:
                    {
                        e.Handled = true;   //Pour empêcher tout changement de valeur
                        break;
                    }
                case (int)Keys.Down:
                    {
                        e.Handled = true;   //Pour empêcher tout changement de valeur
                        break;
                    }
                default:
                    {
                        if (KeyUp is not null)
                        {
                            KeyUp(this, e);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Validates the entry of the inner box once it has had the focus, as ContainerControl.Validate does on Windows
        /// (Mono's does nothing): Validating, then, when accepted, Validated, which writes it to BoxText.
        /// </summary>
        public new bool Validate()
        {
            var w_Args = new CancelEventArgs();
            // Runs only while the inner box has focus; otherwise nothing is validated and true is
            // returned.
            if (ActiveControl == TextBox1)
                TextBox1_Validating(TextBox1, w_Args);
            if (ActiveControl == TextBox1 && !w_Args.Cancel)
                TextBox1_Validated(TextBox1, EventArgs.Empty);
            return !w_Args.Cancel;
        }

        /// <summary>
        /// Rejects unparseable or out-of-range text by cancelling, which keeps focus in the box.
        /// Valid text raises Validating, then ValidatingValue with the parsed value. A veto from
        /// ValidatingValue rewrites BoxText from the current Value to roll back the display.
        /// Read-only controls skip all checks.
        /// </summary>
        private void TextBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            object Value = null;
            _DataEntryValidated = false;
            if (!_ReadOnly)
            {
                if (f_Valider_Saisie(TextBox1.Text, out Value))
                {
                    if (Validating is not null)
                    {
                        Validating(sender, e);
                    }

                    if (!e.Cancel)
                    {
                        VSCancelEventArgs val = new VSCancelEventArgs(e.Cancel, Value);
                        if (ValidatingValue is not null)
                        {
                            ValidatingValue(this, val);
                        }
                        // A cancel from ValidatingValue becomes the framework's cancel, so the
                        // Validated commit does not run.
                        e.Cancel = val.Cancel;
                        if (e.Cancel)
                        {
                            switch (_BoxDataType)
                            {
                                case eTextBoxDataType.Integer:
                                    BoxText = f_getStringValueInt((int)this.Value);
                                    break;
                                case eTextBoxDataType.Decimal:
                                case eTextBoxDataType.MinTimeSpan:
                                    BoxText = f_getStringValueDec(Convert.ToDouble(this.Value));
                                    break;
                            }

                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Commits the text to BoxText even when read-only, but raises Validated only for editable
        /// controls.
        /// </summary>
        private void TextBox1_Validated(object sender, System.EventArgs e)
        {
            _DataEntryValidated = true;
            f_ModifierBoxText(TextBox1.Text);
            if (!_ReadOnly)
            {
                if (Validated is not null)
                {
                    Validated(this, e);
                }
            }
        }

        #region Binding évènements

        /// <summary>
        /// DBNull is shown as empty text; other values pass through unchanged.
        /// </summary>
        private void OnBindingFormat_String(object sender, System.Windows.Forms.ConvertEventArgs cevent)
        {
            if (cevent.Value is System.DBNull)
            {
                cevent.Value = "";
            }
        }
        private void OnBindingParse_String(object sender, System.Windows.Forms.ConvertEventArgs cevent)
        {
        }

        /// <summary>
        /// Turns a source value into the stored integer text. DBNull gives "0"; decimals and
        /// doubles are rounded halves to even, so 12.5 gives "12" and 13.5 gives "14".
        /// </summary>
        private void OnBindingFormat_Integer(object sender, System.Windows.Forms.ConvertEventArgs cevent)
        {
            long Value = 0L;

            if (cevent.Value is System.DBNull)
            {
                Value = 0L;
            }
            else if (cevent.Value is int || cevent.Value is short || cevent.Value is long)
            {
                // The value is parsed from its text; doubles and decimals go to the next branch,
                // which rounds them.
                Value = long.Parse(cevent.Value.ToString());
            }
            else if (cevent.Value is decimal || cevent.Value is double)
            {
                Value = (long)System.Math.Round(Convert.ToDecimal(cevent.Value));
            }
            else
            {
                Value = (long)System.Math.Round(decimal.Parse(cevent.Value.ToString()));
            }

            cevent.Value = f_Format_Integer_ISO(Value);
        }

        /// <summary>
        /// Empty text goes back as 0; otherwise the text is parsed as a double when the source does
        /// not want a string.
        /// </summary>
        private void OnBindingParse_Integer(object sender, System.Windows.Forms.ConvertEventArgs cevent)
        {
            if (cevent.Value.ToString() == "")
            {
                cevent.Value = 0;
            }
            else if (cevent.DesiredType != typeof(string))
            {
                cevent.Value = double.Parse(cevent.Value.ToString());
            }
        }

        /// <summary>
        /// DBNull gives "0"; other values are parsed from their current-culture text and stored in
        /// dot form, so 1234.5 becomes "1234.5".
        /// </summary>
        private void OnBindingFormat_Decimal(object sender, System.Windows.Forms.ConvertEventArgs cevent)
        {
            double Value;

            if (cevent.Value is System.DBNull)
            {
                Value = 0.0d;
            }
            else if (cevent.Value is decimal || cevent.Value is double || cevent.Value is int || cevent.Value is short || cevent.Value is long)
            {
                Value = double.Parse(cevent.Value.ToString());
            }
            else
            {
                Value = double.Parse(cevent.Value.ToString());
            }

            cevent.Value = f_Format_Decimal_ISO(Value);
        }

        /// <summary>
        /// The stored dot form is parsed with the invariant culture, so "1234.5" gives 1234.5 in
        /// any culture; empty text gives 0.
        /// </summary>
        private void OnBindingParse_Decimal(object sender, System.Windows.Forms.ConvertEventArgs cevent)
        {
            if (cevent.Value.ToString() == "")
            {
                cevent.Value = 0;
            }
            else if (cevent.DesiredType != typeof(string))
            {
                cevent.Value = decimal.Parse(cevent.Value.ToString(), CultureInfo.InvariantCulture);
            }
        }

        #endregion

        #region ToolTip évènements

        //Evénement MouseHover pour tooltip
        private void TextBox1_MouseHover(object sender, System.EventArgs e)
        {
            // Nothing shows for password boxes. Otherwise the explicit tooltip text wins, then the
            // units when the box is empty, then the box's own text, which shows values too long
            // for the box.
            if (_ToolTip is not null)
            {
                if (_blnToolTipVisible)
                {
                    if (!(PasswordChar.ToString().Trim().Trim('\0').Length > 0))
                    {
                        if (_strTextToolTip.Trim().Length > 0)
                        {
                            _ToolTip.SetToolTip(TextBox1, _strTextToolTip);
                        }
                        else if (TextBox1.Text.Length == 0)
                        {
                            _ToolTip.SetToolTip(TextBox1, _LeftUnit + " " + _RightUnit);
                        }
                        else
                        {
                            _ToolTip.SetToolTip(TextBox1, TextBox1.Text);
                        }
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// For String values the caret goes to the end without selection; other types keep the
        /// default focus behavior.
        /// </summary>
        private void TextBox1_GotFocus(object sender, System.EventArgs e)
        {
            switch (_BoxDataType)
            {
                case eTextBoxDataType.String:
                    TextBox1.SelectionStart = TextBox1.Text.Length;
                    TextBox1.SelectionLength = 0;
                    break;
            }

        }

        /// <summary>
        /// With SelectOnFocus, entering the box selects all of its text.
        /// </summary>
        protected virtual void TextBox1_Enter(object sender, System.EventArgs e)
        {
            if (_SelectOnFocus == true)
            {
                SelectAll();
            }

        }

        /// <summary>
        /// With SelectOnFocus a click reselects the text and no Click event is raised; otherwise
        /// the click is passed on as this control's Click.
        /// </summary>
        protected virtual void TextBox1_Click(object sender, System.EventArgs e)
        {
            if (_SelectOnFocus == true)
            {
                SelectAll();
            }
            else
            {
                OnClick(e);
            }
        }
        /// <summary>
        /// Only String values commit on every keystroke, which also writes the binding and raises
        /// TextChanged; numeric types commit only when validated.
        /// </summary>
        protected virtual void TextBox1_TextChanged(object sender, System.EventArgs e)
        {
            switch (_BoxDataType)
            {
                case eTextBoxDataType.String:
                    f_ModifierBoxText_String(TextBox1.Text);
                    if (TextChanged != null)
                    {
                        TextChanged(this, e);
                    }
                    break;
            }
        }
        #endregion
    }
}
