/*
 * Implements a WinForms user control that pairs an editable code box with a read-only label box.
 * It paints its own caption, underline and side buttons, and looks each entered code up in a table
 * of a DataSet to fill the label and an optional colour swatch. Each paint recomputes the scale
 * factor, loads icons and the number format when flagged, then lays out the right buttons before
 * the text boxes and the left button, because each position is computed from the one before. Typed
 * text passes the key filters, then on Validating the type check and the table lookup in
 * f_Action_Valider_Code, and on Validated becomes the stored BoxText string that an optional
 * binding writes back. The right button or F7 opens an IfrmPickerCodeLib dialog built from the
 * stored options, filters and permanent filter; an accepted choice is looked up again and raises
 * Changement_Code, and selectable siblings form one exclusive group through the radio button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace CalreVo.Controls
{
    /// <summary>
    /// The stored value lives in _BoxText in a culture-neutral form (plain digits, or a dot for
    /// decimals), and the text shown in txt_Code is derived from it through _BoxFormat, so the two
    /// differ for numeric types: in en-US, stored "1234.5" with thousands on and two digits shows
    /// as "1,234.50 ".
    /// </summary>
    public class VsCodeLibellePicker : UserControl
    {
        #region "Events"
        #region " delegate and class"

        /// <summary>
        /// Event data for Affiche_Code, carrying the current code and label; the one-argument
        /// constructor leaves Libelle as an empty string rather than null.
        /// </summary>
        public class eventCodeLibelle : EventArgs
        {
            #region "Properties"

            private readonly string _strCode;
            private readonly string _strLibelle;

            public string Code => _strCode;

            public string Libelle => _strLibelle;
            #endregion

            #region "New"
            public eventCodeLibelle(string p_strCode)
            {
                _strCode = p_strCode;
                _strLibelle = string.Empty;
            }

            public eventCodeLibelle(string p_strCode, string p_strLibelle)
            {
                _strCode = p_strCode;
                _strLibelle = p_strLibelle;
            }
            #endregion

        }
        /// <summary>
        /// Event data for Avant_Changement_Code: a handler refuses the code chosen in the picker
        /// dialog by setting the public blnCancel field to true, and f_Action_Affiche_Picker reads
        /// that field back from the same object after raising the event.
        /// </summary>
        public class eventCancelCodeLibelle : EventArgs
        {
            #region "Properties"

            private readonly string _strCode;
            private readonly string _strLibelle;
            public bool blnCancel;

            public string Code => _strCode;

            public string Libelle => _strLibelle;
            #endregion "Properties"

            #region "New"
            /// <summary>
            /// The ref parameter is only read here: its value seeds blnCancel, and any later change
            /// travels through the field of this object, not through the caller's variable.
            /// </summary>
            public eventCancelCodeLibelle(string p_strCode, string p_strLibelle, ref bool p_blnCancel)
            {
                _strCode = p_strCode;
                _strLibelle = p_strLibelle;
                blnCancel = p_blnCancel;
            }
            #endregion
        }

        /// <summary>
        /// Event data for Demande_Filtrage; a handler writes an extra DataTable filter expression
        /// into Filtre, and the empty default adds nothing to the dialog's filter.
        /// </summary>
        public class eventCodeLibelleFiltrage : EventArgs
        {
            #region "Properties"
            //Déclaration des variables locale
            private string _strFiltre;
            #endregion

            #region"New"
            public eventCodeLibelleFiltrage()
            {
                _strFiltre = string.Empty;
            }
            #region Properties


            /// <summary>
            /// Filtre permanent adatpé à l'évenement Picker_Filtrage
            /// </summary>
            public string Filtre
            {
                get { return _strFiltre; }
                set { _strFiltre = value; }
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Delegate types for the events below; RightButton2Click takes no sender and no arguments,
        /// so its handler cannot tell from the call alone which picker raised it.
        /// </summary>
        public delegate void Affiche_CodeEventHandler(object sender, eventCodeLibelle e);
        public delegate void Avant_Changement_CodeEventHandler(object sender, eventCancelCodeLibelle e);
        public delegate void Changement_CodeEventHandler(object sender, EventArgs e);
        public delegate void Demande_FiltrageEventHandler(object sender, eventCodeLibelleFiltrage e);
        public delegate void NouveauCodeLibellePickerEventHandler(object sender, EventArgs e);
        public delegate void RightButton2ClickEventHandler();
        public delegate void SelectionEventHandler(object sender, EventArgs e);

        #endregion

        /// <summary>
        /// These events reuse names of inherited Control events (KeyPress, KeyDown, KeyUp,
        /// Validating, Validated, TextChanged) and hide them; they are raised from the handlers of
        /// the inner code box, with this control as sender.
        /// </summary>
        public event EventHandler LeftButtonClick;
        public event EventHandler RightButtonClick;
        public event RightButton2ClickEventHandler RightButton2Click;
        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event CancelEventHandler Validating;
        public event EventHandler Validated;
        public event EventHandler TextChanged;
        /// <summary>
        /// Raised on a left button release or F8, with the code and label currently displayed.
        /// </summary>
        public event Affiche_CodeEventHandler Affiche_Code;
        /// <summary>
        /// Raised each time the picker dialog is about to open, so the host can narrow the list for
        /// that opening only.
        /// </summary>
        public event Demande_FiltrageEventHandler Demande_Filtrage;
        //Evenement relatif au changement du code du pour le picker
        //utiliser pour le récuperer des informations autre sur le formulaire appelant
        public event Changement_CodeEventHandler Changement_Code;
        /// <summary>
        /// Raised after a code is chosen in the dialog and before it is written into the box; see
        /// eventCancelCodeLibelle for refusing it.
        /// </summary>
        public event Avant_Changement_CodeEventHandler Avant_Changement_Code;
        /// <summary>
        /// Raised when this picker becomes the selected one among its selectable siblings, before
        /// its radio button is checked.
        /// </summary>
        public event SelectionEventHandler Selection;
        /// <summary>
        /// Raised first when the dialog is requested, before the Picker null check, so a handler
        /// can still assign the dialog through the Picker property.
        /// </summary>
        public event NouveauCodeLibellePickerEventHandler NouveauCodeLibellePicker;
        #endregion
        #region "Variables"

        #region " Designer"
        private IContainer components;
        /// <summary>
        /// txt_Code holds the editable code; txt_Libelle shows the label found in the table and is
        /// read-only without a tab stop; rdo_Selection marks this picker as the selected one of a
        /// sibling group.
        /// </summary>
        internal TextBox txt_Code;
        internal TextBox txt_Libelle;
        internal RadioButton rdo_Selection;
        #endregion
        #region " Control"

        /// <summary>
        /// Draws the pushed highlight and the greyed disabled image for the painted buttons.
        /// </summary>
        private VSColorManager _ColorMan;
        /// <summary>
        /// Captured once from CurrentCulture; the negative sign, group separator and decimal
        /// separator used by key filtering, parsing and normalization all come from it.
        /// </summary>
        private NumberFormatInfo _NumberInfo;
        /// <summary>
        /// Only built for MinTimeSpan, where f_Afficher_MinTimeSpan matches the stored text against
        /// it; null for every other type.
        /// </summary>
        private Regex _BoxRegex;
        private StringAlignment _LabelAlignment;
        /// <summary>
        /// One StringFormat reused by every paint; f_Draw_Label reassigns its alignment and line
        /// alignment each time.
        /// </summary>
        private StringFormat _LabelFormat;
        private Color _BoxBackColor;
        private Color _BoxForeColor;
        private Color _BoxRoBackColor;
        private Color _BoxRoForeColor;
        private Color _LineColor;
        /// <summary>
        /// False forces f_LoadIcons on the next paint; every image, visibility and enabled setter
        /// clears it.
        /// </summary>
        private bool _ImageLoaded;
        private Image _LbtnImage;
        private Image _RbtnImage;
        private bool _LbtnVisible;
        private bool _RbtnVisible;
        /// <summary>
        /// Button rectangles in client coordinates, recomputed on each paint; an all-zero rectangle
        /// contains no point, so an empty slot takes no clicks.
        /// </summary>
        private Rectangle _LbtnBounds;
        private Rectangle _RbtnBounds;
        /// <summary>
        /// Press flags set in OnMouseDown and consumed, then cleared, in OnMouseUp.
        /// </summary>
        private bool _LbtnClic;
        private bool _RbtnClic;
        /// <summary>
        /// -1 selects the right-anchored layout; any value from 0 up is the unscaled left edge of
        /// the code box.
        /// </summary>
        private int _BoxLeft = -1;
        private int _BoxWidth = 100;
        /// <summary>
        /// Custom .NET numeric format built by f_Init_BoxFormat for display; empty for string and
        /// time types.
        /// </summary>
        private string _BoxFormat = "";
        private eTextBoxDataType _BoxDataType;
        private int _DecimalDigits;
        /// <summary>
        /// False means _BoxFormat no longer matches the digits, thousands or unit settings; their
        /// setters clear it and display or paint rebuilds it.
        /// </summary>
        private bool _FormatLoaded;
        /// <summary>
        /// Bounds used by validation, by SetValue clamping and by the range message, for decimal
        /// values as well as integers.
        /// </summary>
        private int _MinValue;
        private int _MaxValue;
        private eTextBoxZero _ZeroValue;
        private bool _ThousandsVisible;
        /// <summary>
        /// Stays false from the moment Validating starts until Validated runs.
        /// </summary>
        private bool _DataEntryValidated = true;
        private ToolTip _ToolTip;
        /// <summary>
        /// Set in KeyDown for the numeric keypad decimal key and read in KeyPress to substitute the
        /// culture's separator; reset on every KeyDown.
        /// </summary>
        private bool _KeyDecimalPress;
        private bool _ReadOnly;
        /// <summary>
        /// The binding created by BindData; the BoxText setter pushes through it and
        /// Internal_Dispose unhooks its handlers.
        /// </summary>
        private Binding _BindData;
        /// <summary>
        /// Second right slot, holding the selection arrow or the colour swatch.
        /// </summary>
        private Rectangle _Rbtn2Bounds;
        private bool _Rbtn2Clic;
        private Image _Image_Selection;
        /// <summary>
        /// In colour or selectable layouts, keeps the first right slot sized even while the right
        /// button is hidden.
        /// </summary>
        private bool _KeepRbtnSpace;
        private bool _SelectOnFocus;
        private string _LeftUnit = "";
        private string _RightUnit = "";
        // Menu de Base
        private ContextMenuStrip _cms_Box;
        private bool _LbtnEnabled = true;
        private bool _RbtnEnabled = true;
        /// <summary>
        /// When false, f_Init_ScaleFactor pins both factors to 1.
        /// </summary>
        private bool _AutoScaling = true;
        private int _SizeBetweenRightButtons = 6;    // espace statndard entre les deux boutons de droite (1 et 2 typiquement).
        /// <summary>
        /// Multipliers applied to every unscaled size during layout; refreshed at the start of each
        /// paint and by SetNewWidth.
        /// </summary>
        private float _XScaleFactor = 1;
        private float _YScaleFactor = 1;
        //variable AJOUTEES car propriété virtual
        protected string _BoxText = "";
        private string _LabelText = "";
        private bool _LabelUnderline = true;
        #endregion



        #region "Variables lié à l'utilisation du picker dans un DataGrid ou autre"
        /// <summary>
        /// Name the DataTable inside _dsSource and the code and label columns used by the lookup
        /// and handed to the dialog.
        /// </summary>
        private string _strTableSource = string.Empty;
        private string _strColonneCode = string.Empty;
        private string _strColonneLibelle = string.Empty;
        /// <summary>
        /// Column whose integer value is read as an ARGB colour for the swatch.
        /// </summary>
        private string _strNomColonneCouleur = "COULEUR";
        private string _strCodeLocalisation = string.Empty;
        private DataSet _dsSource;
        private IfrmPickerCodeLib _frmPicker;
        private string _strLabelDefaut = string.Empty;
        private string _strTitrePicker = string.Empty;
        /// <summary>
        /// DataTable.Select expression wrapped in parentheses and ANDed into every lookup and into
        /// the dialog's grid filter.
        /// </summary>
        private string _strFiltrePermanent = string.Empty;

        /// <summary>
        /// Keyed by the caller's code; SortedList keeps entries ordered by that key, which is the
        /// order they are replayed into the dialog.
        /// </summary>
        private SortedList<int, sOptionPicker> _tabOptions = new SortedList<int, sOptionPicker>();
        private SortedList<int, sFiltrePicker> _tabFiltre = new SortedList<int, sFiltrePicker>();
        #endregion

        #region "Variables lié au rendu de la codebox (type,format ...)"
        /// <summary>
        /// Turns on the radio button, the caption offset, the selection arrow slot and exclusive
        /// selection among siblings.
        /// </summary>
        private bool _blnSelectionnable;
        /// <summary>
        /// Focus flags for the two boxes; Set_Focus keeps the selection colour while either is
        /// true.
        /// </summary>
        private bool _blnFocusCode;
        private bool _blnFocusLibelle;
        private bool _blnSelectionner;
        /// <summary>
        /// Caption-only mode: both boxes are hidden and only the caption and the complementary
        /// caption are painted.
        /// </summary>
        private bool _blnLibelleSeul;
        private bool _blnAutoCheck;
        private bool _blnAfficheCouleur;
        private int _LibBoxWidth = 150;
        private bool _blnReadOnly;
        private Color _clrCouleur = Color.White;
        /// <summary>
        /// Label text shown in txt_Libelle; f_Afficher_Valeur copies it into the box.
        /// </summary>
        private string _LibBoxText = string.Empty;
        /// <summary>
        /// Couleur utilisé lorsqu'on clic sur le controle
        /// </summary>
        private Color _clrCouleurSelection = Color.LightSkyBlue;
        private Color _clrBackColor = SystemColors.Control;
        /// <summary>
        /// Result of the last lookup; Validating cancels and Changement_Code stays silent while it
        /// is false.
        /// </summary>
        private bool _blnSelectionValide;
        private Image _imgSelection;
        /// <summary>
        /// Re-entry guard for f_Selection_Change, whose radio and sibling updates call back into
        /// it.
        /// </summary>
        private bool _blnSelectionEnCours;
        private string _strLibelleComplementaire;
        /// <summary>
        /// Font of the complementary caption; a strikeout copy of Font unless replaced through
        /// FontLibelleComplementaire.
        /// </summary>
        private Font _ftLibelleComplementaire;

        /// <summary>
        /// Set by a press on the radio button and consumed by its release.
        /// </summary>
        private bool _blnClickRdoDown;

        /// <summary>
        /// Neither field is assigned before the constructor reapplies them, so they carry the enum
        /// and bool defaults.
        /// </summary>
        private CharacterCasing _CharacterCasing;
        private bool _AutoCheck;
        // variable AJOUTE car propriété AUTOSIZE
        private static string _Msg_IncorrectValue = "";
        private static string _Msg_MinMax = "";
        private static string _Msg_Copy = "";

        // Variables ajoutées pour redefinition des propriétés
        private Rectangle _LabelBounds = new Rectangle(0, 2, 150, 18);
        /// <summary>
        /// Code seen by the last lookup; Changement_Code fires only when txt_Code differs from it.
        /// </summary>
        private string _strAncienCode = string.Empty;
        #endregion
        #endregion

        #region " DataEntry"

        private BorderStyle _BorderStyle = BorderStyle.FixedSingle;
        #endregion
        #region "Constructeur"

        public VsCodeLibellePicker()
        {
            //Pour chaque instance de ce controle, on appelle la procédure _
            //InitializeComponent pour créer les controles et on appelle la _
            //procédure InitializeProperties pour effectuer les initialisations suivantes

            //Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
            //Initialiser les propriétés
            InitializeProperties();
            // Reapplies settings after InitializeComponent: _CharacterCasing has never been
            // assigned and carries CharacterCasing.Normal, which replaces the Upper casing set in
            // the designer code; ReadOnly false sets the edit colours and removes any context
            // menu; AutoCheck copies the unset _AutoCheck, which is false.
            BorderStyle = _BorderStyle;
            CharacterCasing = _CharacterCasing;
            ReadOnly = _ReadOnly;
            AutoCheck = _AutoCheck;
        }

        #endregion

        #region "Procédure Windows Form Designer generated code "

        //Clause dispose du Designer pour les controles et l'initialisation des propriétés"
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                // Runs whether disposing is true or not and releases the menu, images, option
                // lists, format, font and binding handlers; base.Dispose sits in finally so it
                // runs even when this throws.
                Internal_Dispose();
                //Appel au Dispose de la classe parent UserControl
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //REMARQUE : la partie suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.
        //Ne la modifiez pas en utilisant l'éditeur de code.

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.txt_Code = new System.Windows.Forms.TextBox();
            this.txt_Code.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_Code_KeyDown);
            this.txt_Code.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txt_Code_KeyPress);
            this.txt_Code.KeyUp += new System.Windows.Forms.KeyEventHandler(txt_Code_KeyUp);
            this.txt_Code.Validating += new System.ComponentModel.CancelEventHandler(txt_Code_Validating);
            this.txt_Code.Validated += new System.EventHandler(txt_Code_Validated);
            this.txt_Code.MouseHover += new System.EventHandler(txt_Code_MouseHover);
            this.txt_Code.GotFocus += new System.EventHandler(txt_Code_GotFocus);
            this.txt_Code.Enter += new System.EventHandler(txt_Code_Enter);
            this.txt_Code.Click += new System.EventHandler(txt_Code_Click);
            this.txt_Code.TextChanged += new System.EventHandler(txt_Code_TextChanged);
            this.txt_Code.Leave += new System.EventHandler(txt_Code_Leave);
            this.txt_Code.KeyDown += new System.Windows.Forms.KeyEventHandler(VsCodeLibellePicker_KeyDown);
            this.txt_Libelle = new System.Windows.Forms.TextBox();
            this.txt_Libelle.GotFocus += new System.EventHandler(txt_Libelle_GotFocus);
            this.txt_Libelle.Click += new System.EventHandler(txt_Libelle_Click);
            this.txt_Libelle.Leave += new System.EventHandler(txt_Libelle_Leave);
            this.txt_Libelle.KeyDown += new System.Windows.Forms.KeyEventHandler(VsCodeLibellePicker_KeyDown);
            this.rdo_Selection = new System.Windows.Forms.RadioButton();
            this.rdo_Selection.CheckedChanged += new System.EventHandler(rdo_Selection_CheckedChanged);
            this.rdo_Selection.MouseDown += new System.Windows.Forms.MouseEventHandler(rdo_Selection_MouseDown);
            this.rdo_Selection.MouseUp += new System.Windows.Forms.MouseEventHandler(rdo_Selection_MouseUp);
            this.SuspendLayout();
            //
            //txt_Code
            //
            this.txt_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Code.Location = new System.Drawing.Point(148, 2);
            this.txt_Code.Name = "txt_Code";
            this.txt_Code.Size = new System.Drawing.Size(100, 20);
            this.txt_Code.TabIndex = 0;
            //
            //txt_Libelle
            //
            this.txt_Libelle.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_Libelle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Libelle.Location = new System.Drawing.Point(255, 2);
            this.txt_Libelle.Name = "txt_Libelle";
            this.txt_Libelle.ReadOnly = true;
            this.txt_Libelle.Size = new System.Drawing.Size(176, 20);
            this.txt_Libelle.TabIndex = 1;
            this.txt_Libelle.TabStop = false;
            //
            //rdo_Selection
            //
            this.rdo_Selection.AutoCheck = false;
            this.rdo_Selection.BackColor = System.Drawing.Color.Transparent;
            this.rdo_Selection.Location = new System.Drawing.Point(3, 3);
            this.rdo_Selection.Name = "rdo_Selection";
            this.rdo_Selection.Size = new System.Drawing.Size(14, 20);
            this.rdo_Selection.TabIndex = 2;
            this.rdo_Selection.TabStop = true;
            this.rdo_Selection.UseVisualStyleBackColor = false;
            //
            //VsCodeLibellePicker
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txt_Libelle);
            this.Controls.Add(this.txt_Code);
            this.Controls.Add(this.rdo_Selection);
            this.Name = "VsCodeLibellePicker";
            this.Size = new System.Drawing.Size(494, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region "Procedures"
        #region " Life cycle"

        /// <summary>
        /// Sets defaults the field declarations do not; UserPaint with AllPaintingInWmPaint and
        /// double buffering lets OnPaint draw the caption and buttons itself without flicker.
        /// </summary>
        private void InitializeProperties()
        {
            //Indique au contrôle de gérer son propre style de dessin et de double buffer
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // Caption format: left aligned, vertically centred, trimmed with an ellipsis and kept
            // on one line.
            _LabelFormat = new StringFormat();
            _LabelAlignment = StringAlignment.Near;
            _LabelFormat.Alignment = StringAlignment.Near;
            _LabelFormat.LineAlignment = StringAlignment.Center;
            _LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
            _LabelFormat.FormatFlags = StringFormatFlags.NoWrap;

            _LbtnBounds = new Rectangle(0, 0, 0, 0);
            _RbtnBounds = new Rectangle(0, 0, 0, 0);
            _Rbtn2Bounds = new Rectangle(0, 0, 0, 0);

            _BoxBackColor = SystemColors.Window;
            _BoxForeColor = SystemColors.WindowText;
            _BoxRoBackColor = Color.LemonChiffon;
            _BoxRoForeColor = Color.Black;
            _LineColor = SystemColors.Window;
            txt_Code.BackColor = _BoxBackColor;
            txt_Code.ForeColor = _BoxForeColor;

            // Defaults: String type, zero hidden, two decimals and the range 0 to int.MaxValue;
            // with MinValue at 0, negative numbers fail validation and SetValue raises them to 0
            // until MinValue is lowered.
            _BoxDataType = eTextBoxDataType.String;
            _ZeroValue = eTextBoxZero.ZeroYesHide;
            _DecimalDigits = 2;
            _MinValue = 0;
            _MaxValue = int.MaxValue;

            _ColorMan = new VSColorManager();
            _NumberInfo = CultureInfo.CurrentCulture.NumberFormat;

            _ReadOnly = false;

            // Overrides the field's true initializer, so the left button stays disabled until
            // f_Action_Valider_Code finds a code.
            _LbtnEnabled = false;

            _strLibelleComplementaire = string.Empty;
            // Built from the font current at construction; a later Font change does not rebuild
            // it.
            _ftLibelleComplementaire = new Font(Font, FontStyle.Strikeout);
        }

        /// <summary>
        /// Public so a host can release resources early; every step checks for null, and the
        /// binding handlers removed are chosen by the same switch on _BoxDataType as in BindData.
        /// </summary>
        public void Internal_Dispose()
        {
            if (_cms_Box != null)
            {
                _cms_Box.Dispose();
                _cms_Box = null;
            }

            if (_LbtnImage != null)
            {
                _LbtnImage.Dispose();
            }

            if (_RbtnImage != null)
            {
                _RbtnImage.Dispose();
            }

            // The lists are nulled after clearing, so the option and filter methods must not be
            // called once this has run.
            if (_tabOptions != null)
            {
                _tabOptions.Clear();
                _tabOptions = null;
            }

            if (_tabFiltre != null)
            {
                _tabFiltre.Clear();
                _tabFiltre = null;
            }

            if (_ColorMan != null)
            {
                _ColorMan.Dispose();
            }

            if (_BindData != null)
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
            if (_ColorMan != null)
            {
                _ColorMan.Dispose();
            }

            if (_LabelFormat != null)
            {
                _LabelFormat.Dispose();
            }

            if (_ftLibelleComplementaire != null)
            {
                _ftLibelleComplementaire.Dispose();
            }
        }



        #endregion
        #region "Gestion du design graphique et rendu"

        /// <summary>
        /// Derives the ratio between the parent form's current auto-scale dimensions and the base
        /// the control was designed at: 6x13 in Font mode, 96 DPI in Dpi mode. Example: a form font
        /// measuring 7x15 gives X = 7/6 ≈ 1.167 and Y = 15/13 ≈ 1.154, while 144 DPI gives 1.5 on
        /// both axes. No parent form, empty dimensions or any other mode yields 1.
        /// </summary>
        private void f_Init_ScaleFactor()
        {
            if (!_AutoScaling)
            {
                _XScaleFactor = 1;
                _YScaleFactor = 1;
                return;
            }
            if (ParentForm == null || ParentForm.CurrentAutoScaleDimensions.IsEmpty)
            {
                _XScaleFactor = 1;
                _YScaleFactor = 1;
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
                _XScaleFactor = 1;
                _YScaleFactor = 1;
            }
        }

        /// <summary>
        /// Loads the built-in images from embedded resources only when a slot is visible and still
        /// empty. A hidden slot keeps its image, so a later show draws it again.
        /// </summary>
        private void f_LoadIcons()
        {
            System.Resources.ResourceManager rm = null;
            if (_LbtnVisible)
            {
                //gestion des bouton de gauche
                if (_LbtnImage == null)
                {
                    // When GetObject returns null the slot stays null, and f_Draw_Buttons then
                    // draws a plain outlined rectangle in its place.
                    rm = new System.Resources.ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
                    Icon Ico = (Icon)rm.GetObject("LeftButtonIcon");
                    if (Ico == null)
                    {
                        _LbtnImage = null;
                    }
                    else
                    {
                        // The icon is converted to a bitmap and released, leaving the bitmap as
                        // the only image kept.
                        _LbtnImage = Ico.ToBitmap();
                        Ico.Dispose();
                    }
                }
            }

            // The right image is also loaded when colour display keeps the first right slot,
            // because f_Position_RightButtons sizes that slot from it.
            if (_RbtnVisible | (_blnAfficheCouleur & _KeepRbtnSpace))
            {
                if (_RbtnImage == null)
                {
                    // At most one ResourceManager is created per call and shared by the later
                    // slots.
                    if (rm == null)
                    {
                        rm = new System.Resources.ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
                    }
                    _RbtnImage = (Image)(rm.GetObject("picker"));
                }
            }

            //eventuel boutons de selection:
            if (_blnSelectionnable)
            {
                if (_Image_Selection == null)
                {
                    if (rm == null)
                    {
                        rm = new System.Resources.ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
                    }
                    _Image_Selection = (Image)(rm.GetObject("fleche_Selection"));
                }
            }

            // Set even when a resource came back null, so the lookup is not repeated until a
            // setter clears the flag again.
            _ImageLoaded = true;
        }

        /// <summary>
        /// Paints the caption in the area left of the code box, or left of the left button, then a
        /// struck-through complementary caption after it in caption-only mode, then an underline
        /// along the bottom edge. The rectangle is computed here on each paint and kept in
        /// _LabelBounds for AutoCheck hit tests in OnMouseUp.
        /// </summary>
        private void f_Draw_Label(Graphics g)
        {
            //affichage du label associé à la zone de text.
            Font fnt = new Font(Font, Font.Style);
            try
            {
                //Calcul des bornes du label
                Brush b;
                if (Enabled)
                {
                    b = new SolidBrush(this.ForeColor);
                }
                else
                {
                    b = new SolidBrush(SystemColors.GrayText);
                }

                // A selectable picker starts its caption 20 pixels in, leaving room for the radio
                // button at the left edge.
                if (_blnSelectionnable)
                {
                    _LabelBounds.X = 20;
                    _LabelBounds.Y = 0;
                }
                else
                {
                    _LabelBounds.X = 0;
                    if (txt_Code.Multiline)
                    {
                        _LabelBounds.Y = 2;
                    }
                    else
                    {
                        _LabelBounds.Y = 0;
                    }
                }

                if (_LbtnVisible)
                {
                    // Relies on f_Position_LeftButton having run earlier in the same paint: a code
                    // box at 213 and a 16-pixel button give 213 - 16 - 3 = 194 pixels of caption
                    // width.
                    _LabelBounds.Width = txt_Code.Left - _LbtnBounds.Width - 3;
                }
                else
                {
                    _LabelBounds.Width = txt_Code.Left;
                }
                _LabelBounds.Height = Height;

                // StringFormat rejects an undefined alignment value with an exception, in which
                // case Near is used.
                try
                {
                    _LabelFormat.Alignment = _LabelAlignment;
                }
                catch (Exception)
                {
                    _LabelFormat.Alignment = StringAlignment.Near;
                }

                // A multiline box gets a top-aligned caption, so the caption sits beside the first
                // text line.
                if (txt_Code.Multiline)
                {
                    _LabelFormat.LineAlignment = StringAlignment.Near;
                }
                else
                {
                    _LabelFormat.LineAlignment = StringAlignment.Center;
                }

                ////affichage du libellé;
                g.DrawString(_LabelText, fnt, b, _LabelBounds, _LabelFormat);
                b.Dispose();

                //Affichage du lobellé complémentaire
                var lblCpl = new Rectangle();
                // The complementary caption starts 10 pixels after the measured caption: a caption
                // measuring 80.4 at X 20 gives a rectangle at round(80.4 + 10 + 20) = 110, as wide
                // as its own measured text plus 10.
                if (_blnLibelleSeul)
                {
                    SizeF szfLib;
                    szfLib = g.MeasureString(_LabelText, fnt, Width);
                    SizeF szfLibCpl;
                    szfLibCpl = g.MeasureString(_strLibelleComplementaire, fnt, Width);

                    if (Enabled)
                    {
                        b = new SolidBrush(ForeColor);
                    }
                    else
                    {
                        b = new SolidBrush(SystemColors.GrayText);
                    }

                    lblCpl = new Rectangle((int)Math.Round(szfLib.Width + 10 + _LabelBounds.X), 0, (int)Math.Round(szfLibCpl.Width + 10), Height);
                    ////affichage du libellé complémenatire;
                    g.DrawString(_strLibelleComplementaire, _ftLibelleComplementaire, b, lblCpl, _LabelFormat);
                    b.Dispose();
                }

                ////affichage de la ligne du bas;
                if (_LabelUnderline)
                {
                    Point ptDebut;
                    ptDebut = new Point(_LabelBounds.Left, Height - 1);
                    Point ptFin;

                    // With a complementary caption shown, the underline runs to its right edge;
                    // otherwise it ends at an x equal to the caption width.
                    if (_blnLibelleSeul && !string.IsNullOrEmpty(_strLibelleComplementaire))
                    {
                        ptFin = new Point(lblCpl.Right, Height - 1);
                    }
                    else
                    {
                        ptFin = new Point(_LabelBounds.Width, Height - 1);
                    }

                    var pen = new Pen(_LineColor);
                    g.DrawLine(pen, ptDebut, ptFin);
                    pen.Dispose();
                }
            }
            catch (Exception er)
            {
                // The exception is written to the console and rethrown unchanged to the paint
                // caller.
                Console.WriteLine(er);
                throw;
            }

            fnt.Dispose();
        }

        /// <summary>
        /// Places the two text boxes once f_Position_RightButtons has sized the right slots, since
        /// RightBorder is built from those widths. With BoxLeft at -1 the label box is anchored to
        /// the right edge less RightBorder and the code box sits 12 scaled pixels before it;
        /// otherwise the code box starts at BoxLeft and the label box follows, shrunk when space
        /// runs out.
        /// </summary>
        private void f_Position_TextBox()
        {
            rdo_Selection.Top = 0;
            rdo_Selection.Visible = _blnSelectionnable;
            // Caption-only mode hides both boxes and empties the first right slot, so that button
            // takes no clicks.
            if (_blnLibelleSeul)
            {
                rdo_Selection.Text = string.Empty;
                txt_Code.Visible = false;
                txt_Libelle.Visible = false;
                _RbtnBounds = Rectangle.Empty;
                return;
            }
            rdo_Selection.Text = string.Empty;
            txt_Code.Visible = true;
            txt_Libelle.Visible = true;

            txt_Code.Font = Font;
            txt_Code.Top = 0;
            txt_Libelle.Top = 0;

            int RightBorder;
            int boxLeft = (int)Math.Round(_BoxLeft * _XScaleFactor);
            int boxWidth = (int)Math.Round(_BoxWidth * _XScaleFactor);
            int LibBoxWidth = (int)Math.Round(_LibBoxWidth * _XScaleFactor);
            int _intSpace_Between = (int)Math.Round(_SizeBetweenRightButtons * _XScaleFactor);
            int _intSpace_Between_Code_Libelle = (int)Math.Round(12f * _XScaleFactor);
            //Calcul de la borde droite de la zone
            if (_blnAfficheCouleur | _blnSelectionnable)
            {
                if (_RbtnVisible | _KeepRbtnSpace)
                {
                    RightBorder = _RbtnBounds.Width + 3 + _Rbtn2Bounds.Width + _intSpace_Between;
                }
                else
                {
                    RightBorder = _Rbtn2Bounds.Width + 3;
                }
            }
            else
                if (_RbtnVisible)
            {
                RightBorder = _RbtnBounds.Width + 3;
            }
            else
            {
                RightBorder = 0;
            }

            txt_Code.Width = boxWidth;

            if (_BoxLeft > -1)
            {
                // Left-anchored: with BoxLeft 148 at scale 1, the label box starts at 148 + 100 +
                // 12 = 260 and gets min(150, 494 - 260 - 19) = 150 pixels in a 494-pixel control.
                txt_Code.Left = boxLeft;
                txt_Libelle.Left = txt_Code.Right + _intSpace_Between_Code_Libelle;
                txt_Libelle.Width = Math.Min(LibBoxWidth, Width - txt_Libelle.Left - RightBorder);
            }
            else
            {
                // Right-anchored: with width 494, label 150, code 100 and RightBorder 19, the
                // label box starts at 494 - 150 - 19 = 325 and the code box at 325 - 100 - 12 =
                // 213.
                txt_Libelle.Width = LibBoxWidth;
                txt_Libelle.Left = Width - LibBoxWidth - RightBorder;
                txt_Code.Left = txt_Libelle.Left - boxWidth - _intSpace_Between_Code_Libelle;
            }


        }

        /// <summary>
        /// Places the left button 3 pixels before the code box, so it has to run after
        /// f_Position_TextBox. Without an image the button is a square of Height - 2; in
        /// single-line mode it is centred one pixel high, so Height 20 and a 16-pixel image give Y
        /// = (20 - 16) / 2 - 1 = 1.
        /// </summary>
        private void f_Position_LeftButton()
        {
            if (_LbtnVisible)
            {
                Size sz;
                if (_LbtnImage == null)
                {
                    sz = new Size(Height - 2, Height - 2);
                }
                else
                {
                    sz = _LbtnImage.Size;
                }
                sz.Width = (int)Math.Round(sz.Width * _XScaleFactor);
                sz.Height = (int)Math.Round(sz.Height * _YScaleFactor);

                _LbtnBounds.X = txt_Code.Left - sz.Width - 3;
                if (txt_Code.Multiline)
                {
                    _LbtnBounds.Y = 2;
                }
                else
                {
                    _LbtnBounds.Y = (Height - sz.Height) / 2 - 1;
                }
                _LbtnBounds.Width = sz.Width;
                _LbtnBounds.Height = sz.Height;
            }
            else
            {
                _LbtnBounds = new Rectangle(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Computes the right slots from image sizes, scaled, and repeats the text-box arithmetic
        /// so the slots land just right of the label box. Colour or selectable mode uses two slots
        /// separated by SizeBetweenRightButtons; otherwise only the first slot exists while the
        /// right button is visible, and both are emptied when it is not.
        /// </summary>
        private void f_Position_RightButtons()
        {
            int intSpace_Code_Libelle = (int)Math.Round(12f * _XScaleFactor);
            if (_blnAfficheCouleur | _blnSelectionnable)
            {
                if (_RbtnVisible | _KeepRbtnSpace)
                {
                    Size sz;
                    if (_RbtnImage == null)
                    {
                        sz = new Size(Height - 2, Height - 2);
                    }
                    else
                    {
                        sz = _RbtnImage.Size;
                    }
                    Size sz2;
                    // The second slot takes the selection arrow's size only on a selectable
                    // picker; a colour swatch slot uses the square of Height - 2.
                    if (_blnSelectionnable && _Image_Selection != null)
                    {
                        sz2 = _Image_Selection.Size;
                    }
                    else
                    {
                        sz2 = new Size(Height - 2, Height - 2);
                    }
                    sz.Width = (int)Math.Round(sz.Width * _XScaleFactor);
                    sz.Height = (int)Math.Round(sz.Height * _YScaleFactor);
                    sz2.Width = (int)Math.Round(sz2.Width * _XScaleFactor);
                    sz2.Height = (int)Math.Round(sz2.Height * _YScaleFactor);

                    // The unscaled box width is scaled here, as in f_Position_TextBox, so the button
                    // X values follow the laid-out code box.
                    int intTxtWidth = (int)Math.Round(_BoxWidth * _XScaleFactor);
                    int intSpace_Between = (int)Math.Round(_SizeBetweenRightButtons * _XScaleFactor);

                    // Left-anchored, with BoxLeft 148, code 100, label 150, width 494, a 16-pixel
                    // button, an 18-pixel second slot and spacing 6: RightBorder is 43, the label
                    // stays 150, slot one lands at 148 + 100 + 12 + 150 + 3 = 413 and slot two at
                    // 413 + 16 + 6 = 435.
                    if (_BoxLeft > -1)
                    {
                        int intTxtLeft = (int)Math.Round(_BoxLeft * _XScaleFactor);
                        int RightBorder = sz.Width + 3 + sz2.Width + intSpace_Between;

                        int blnLibBoxWidth = (int)Math.Round(Math.Min(_LibBoxWidth * _XScaleFactor, Width - intTxtLeft - RightBorder - intSpace_Code_Libelle - intTxtWidth));

                        _RbtnBounds.X = intTxtLeft + intTxtWidth + intSpace_Code_Libelle + blnLibBoxWidth + 3;
                        _Rbtn2Bounds.X = _RbtnBounds.X + sz.Width + intSpace_Between;
                    }
                    else
                    {
                        // Right-anchored, width 494 with the same sizes: slot two at 494 - 18 - 1
                        // = 475 and slot one at 494 - 16 - 18 - 1 - 6 = 453.
                        _RbtnBounds.X = Width - sz.Width - sz2.Width - 1 - intSpace_Between;
                        _Rbtn2Bounds.X = Width - sz2.Width - 1;
                    }

                    // Multiline top-aligns both slots at Y 2; otherwise each is centred one pixel
                    // high, as for the left button.
                    if (txt_Code.Multiline)
                    {
                        _RbtnBounds.Y = 2;
                        _Rbtn2Bounds.Y = 2;
                    }
                    else
                    {
                        _RbtnBounds.Y = (Height - sz.Height) / 2 - 1;
                        _Rbtn2Bounds.Y = (Height - sz2.Height) / 2 - 1;
                    }
                    _RbtnBounds.Width = sz.Width;
                    _RbtnBounds.Height = sz.Height;
                    _Rbtn2Bounds.Width = sz2.Width;
                    _Rbtn2Bounds.Height = sz2.Height;
                }
                else // right buttons invisible
                {
                    // Colour or selectable mode with no first right button keeps only the second
                    // slot, placed the same way.
                    Size sz2;
                    if (_blnSelectionnable && _Image_Selection != null)
                    {
                        sz2 = _Image_Selection.Size;
                    }
                    else
                    {
                        sz2 = new Size(Height - 2, Height - 2);
                    }
                    sz2.Width = (int)Math.Round(sz2.Width * _XScaleFactor);
                    sz2.Height = (int)Math.Round(sz2.Height * _YScaleFactor);
                    int txtWidth = (int)Math.Round(_BoxWidth * _XScaleFactor);

                    if (_BoxLeft > -1)
                    {
                        int txtLeft = (int)Math.Round(_BoxLeft * _XScaleFactor);
                        int rightBorder = sz2.Width + 3;

                        int blnLibBoxWidth = (int)Math.Round(Math.Min(_LibBoxWidth * _XScaleFactor, Width - txtLeft - rightBorder - intSpace_Code_Libelle - txtWidth));

                        _Rbtn2Bounds.X = txtLeft + txtWidth + intSpace_Code_Libelle + blnLibBoxWidth + 3;
                    }
                    else
                    {
                        _Rbtn2Bounds.X = Width - sz2.Width - 1;
                    }

                    if (txt_Code.Multiline)
                    {
                        _Rbtn2Bounds.Y = 2;
                    }
                    else
                    {
                        _Rbtn2Bounds.Y = (Height - sz2.Height) / 2 - 1;
                    }
                    _Rbtn2Bounds.Width = sz2.Width;
                    _Rbtn2Bounds.Height = sz2.Height;
                }
            }
            else if (_RbtnVisible)
            {
                // Plain mode with a visible right button gets one slot: left-anchored with BoxLeft
                // 148, width 494 and a 16-pixel image, the code width is min(100, 327) = 100, the
                // label width min(150, 215) = 150 and X = 413; right-anchored X is 494 - 16 - 1 =
                // 477.
                Size sz;
                if (_RbtnImage == null)
                {
                    sz = new Size(Height - 2, Height - 2);
                }
                else
                {
                    sz = _RbtnImage.Size;
                }
                sz.Width = (int)Math.Round(sz.Width * _XScaleFactor);
                sz.Height = (int)Math.Round(sz.Height * _YScaleFactor);

                if (_BoxLeft > -1)
                {
                    int txtLeft = (int)Math.Round(_BoxLeft * _XScaleFactor);
                    int rightBorder = sz.Width + 3;

                    int tmpBoxWidth = (int)Math.Round(Math.Min(_BoxWidth * _XScaleFactor, Width - txtLeft - rightBorder));

                    rightBorder = sz.Width + 3;
                    int blnLibBoxWidth = (int)Math.Round(Math.Min(_LibBoxWidth * _XScaleFactor, Width - txtLeft - rightBorder - intSpace_Code_Libelle - tmpBoxWidth));

                    _RbtnBounds.X = txtLeft + tmpBoxWidth + intSpace_Code_Libelle + blnLibBoxWidth + 3;
                }
                else
                {
                    _RbtnBounds.X = Width - sz.Width - 1;
                }

                if (txt_Code.Multiline)
                {
                    _RbtnBounds.Y = 2;
                }
                else
                {
                    _RbtnBounds.Y = (Height - sz.Height) / 2 - 1;
                }
                _RbtnBounds.Width = sz.Width;
                _RbtnBounds.Height = sz.Height;
            }
            else
            {
                // Neither mode nor a right button: both slots are emptied, so nothing there can be
                // hit by the mouse.
                _RbtnBounds = new Rectangle(0, 0, 0, 0);
                _Rbtn2Bounds = new Rectangle(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Draws each button from the bounds computed earlier in the same paint: an outline without
        /// an image, otherwise a pushed highlight while pressed and a greyed image when disabled.
        /// The second right slot shows the selection arrow on a selected selectable picker,
        /// otherwise the colour swatch when colour display is on and the colour is neither White
        /// nor Empty.
        /// </summary>
        private void f_Draw_Buttons(Graphics g)
        {
            if (_LbtnVisible)
            {
                if (_LbtnImage == null)
                {
                    Pen p = new Pen(Color.Black, 1);
                    g.DrawRectangle(p, _LbtnBounds);
                    p.Dispose();
                }
                else
                {
                    if (_LbtnClic)
                    {
                        // The highlight is painted before the image so the image lands on top of
                        // it.
                        _ColorMan.DrawButtonHighlight(g, _LbtnBounds, false, VSColorManager.HighlightMode.Pushed);
                    }
                    if (_LbtnEnabled)
                    {
                        g.DrawImage(_LbtnImage, _LbtnBounds, new Rectangle(0, 0, _LbtnImage.Width, _LbtnImage.Height), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        _ColorMan.DrawImageDisabled(g, _LbtnImage, _LbtnBounds, BackColor);
                    }
                }
            }
            if (_RbtnVisible)
            {
                if (_RbtnImage == null)
                {
                    Pen p = new Pen(Color.Black, 1);
                    g.DrawRectangle(p, _RbtnBounds);
                    p.Dispose();
                }
                else
                {
                    if (_RbtnClic)
                    {
                        _ColorMan.DrawButtonHighlight(g, _RbtnBounds, false, VSColorManager.HighlightMode.Pushed);
                    }
                    if (_RbtnEnabled)
                    {
                        g.DrawImage(_RbtnImage, _RbtnBounds, new Rectangle(0, 0, _RbtnImage.Width, _RbtnImage.Height), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        _ColorMan.DrawImageDisabled(g, _RbtnImage, _RbtnBounds, BackColor);
                    }
                }
            }
            // dessin du 2ème bouton (de droite)
            if (_blnSelectionnable && _blnSelectionner)
            {
                if (_Image_Selection == null)
                {
                    Pen p = new Pen(Color.Black, 1);
                    g.DrawRectangle(p, _Rbtn2Bounds);
                    p.Dispose();
                }
                else
                {
                    g.DrawImage(_Image_Selection, _Rbtn2Bounds, new Rectangle(0, 0, _Image_Selection.Width, _Image_Selection.Height), GraphicsUnit.Pixel);
                }
            }

            else if (_blnAfficheCouleur && !(_clrCouleur == Color.White) && !(_clrCouleur == Color.Empty))
            {
                var br = new SolidBrush(_clrCouleur);
                var p = new Pen(Color.FromArgb(100, 100, 100));
                var rect = new Rectangle();

                // The swatch is a fixed 20x20 square at the slot's X - 1 and the top edge,
                // whatever the slot's own size; the outline uses 19x19 because DrawRectangle
                // covers width + 1 pixels, so both cover the same 20 pixels.
                rect.X = _Rbtn2Bounds.X - 1;
                rect.Y = 0;
                rect.Width = 20;
                rect.Height = 20;
                g.FillRectangle(br, rect);
                rect.Width = 19;
                rect.Height = 19;
                g.DrawRectangle(p, rect);
                br.Dispose();
                p.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Builds the custom numeric display format, or the MinTimeSpan parsing regex, and marks
        /// the format as loaded. Units become quoted literals and numeric formats end with a space.
        /// Example for Decimal with thousands on, 2 digits and right unit kg: "#,0.".PadRight(6,
        /// '0') gives "#,0.00", then "#,0.00 "kg" " after the unit and the space, so 1234.5 shows
        /// as "1,234.50 kg " in en-US.
        /// </summary>
        private void f_Init_BoxFormat()
        {
            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    {
                        _BoxRegex = null;
                        if (_ThousandsVisible)
                        {
                            _BoxFormat = "#,0";
                        }
                        else
                        {
                            _BoxFormat = "0";
                        }
                        if (_LeftUnit.Length > 0)
                        {
                            _BoxFormat = $"\"{_LeftUnit}\" {_BoxFormat}";
                        }
                        if (_RightUnit.Length > 0)
                        {
                            _BoxFormat = $"{_BoxFormat} \"{_RightUnit}\"";
                        }
                        _BoxFormat += " ";
                        break;
                    }

                case eTextBoxDataType.Decimal:
                    {
                        _BoxRegex = null;
                        if (_ThousandsVisible)
                        {
                            // PadRight counts the four characters of the prefix, so the padded
                            // string ends with exactly _DecimalDigits zeros after the point.
                            _BoxFormat = "#,0.".PadRight(_DecimalDigits + 4, '0');
                        }
                        else
                        {
                            _BoxFormat = "0.".PadRight(_DecimalDigits + 2, '0');
                        }
                        if (_LeftUnit.Length > 0)
                        {
                            _BoxFormat = $"\"{_LeftUnit}\" {_BoxFormat}";
                        }
                        if (_RightUnit.Length > 0)
                        {
                            _BoxFormat = $"{_BoxFormat} \"{_RightUnit}\"";
                        }
                        _BoxFormat += " ";
                        break;
                    }

                case eTextBoxDataType.MinTimeSpan:
                    {
                        // Accepts an optional day count ending in d or j, an optional hour count
                        // ending in h and an optional minute count with an optional m, anchored at
                        // both ends and case-insensitive: "1j2h30" gives day 1, hour 2 and min 30.
                        _BoxRegex = new Regex(@"^((?<day>\d+)[dj])?((?<hour>\d+)h)?((?<min>\d+)m?)?$", RegexOptions.IgnoreCase);
                        _BoxFormat = "";
                        break;
                    }

                default:
                    {
                        _BoxRegex = null;
                        _BoxFormat = "";
                        break;
                    }
            }
            _FormatLoaded = true;

        }

        /// <summary>
        /// Stored integers are plain digits without grouping: 1234567 becomes "1234567".
        /// </summary>
        private string f_Format_Integer_ISO(long p_long)
        {
            return p_long.ToString("0");
        }

        /// <summary>
        /// Stored decimals keep up to ten fractional digits with a dot as separator whatever the
        /// culture: 12.5 formats as "12,5" under a comma culture and becomes "12.5"; the format has
        /// no grouping, so the only comma replaced is the decimal one.
        /// </summary>
        private string f_Format_Decimal_ISO(double p_double)
        {
            string Text = p_double.ToString("0.##########");
            Text = Text.Replace(",", ".");
            return Text;
        }

        /// <summary>
        /// Null, empty and unparsable text all give 0, so a caller cannot tell zero from bad input;
        /// group separators of the current culture are accepted, so "1,234" gives 1234 in en-US.
        /// </summary>
        private long f_Convertir_String_To_Long(string p_Text)
        {
            long Integer;
            if (p_Text == null)
            {
                Integer = 0;
            }
            else if (p_Text.Length == 0)
            {
                Integer = 0;
            }
            else
            {
                try
                {
                    Integer = long.Parse(p_Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands);
                }
                catch
                {
                    Integer = 0;
                }
            }
            return Integer;
        }

        private double f_Convertir_String_To_Double(string p_Text)
        {
            double Decimal;
            // Null, empty and unparsable text give 0; under a comma culture "12.5" is turned into
            // "12,5" below and parses to 12.5.
            if (p_Text == null)
            {
                Decimal = 0;
            }
            else if (p_Text.Length == 0)
            {
                Decimal = 0;
            }
            else
            {
                // Stored values always use a dot, which is swapped for the current culture's
                // decimal separator before parsing.
                p_Text = p_Text.Replace(".", _NumberInfo.NumberDecimalSeparator);
                try
                {
                    Decimal = double.Parse(p_Text,
                        NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands);
                }
                catch
                {
                    Decimal = 0;
                }
            }
            return Decimal;
        }

        /// <summary>
        /// Normalizes typed or assigned text into the stored BoxText form of the current type;
        /// numeric text first loses its units through f_FilterString, while MinTimeSpan falls into
        /// the string branch and is stored as typed.
        /// </summary>
        private void f_ModifierBoxText(string p_Text)
        {
            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    {
                        f_ModifierBoxText_Integer(f_FilterString(p_Text));
                        break;
                    }

                case eTextBoxDataType.Decimal:
                    {
                        f_ModifierBoxText_Decimal(f_FilterString(p_Text));
                        break;
                    }

                default:
                    {
                        f_ModifierBoxText_String(p_Text);
                        break;
                    }
            }
        }

        /// <summary>
        /// With ZeroEmptyYes an empty entry stays empty; every other input is parsed, bad text
        /// becoming 0, and stored as plain digits, so "1,234 " ends up as "1234". BoxText is
        /// assigned only when the stored text changes, which avoids a redisplay and a binding write
        /// for an identical value.
        /// </summary>
        private void f_ModifierBoxText_Integer(string p_Text)
        {
            long Integer;
            string Text;

            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
            {
                if (p_Text.Length == 0)
                {
                    Text = "";
                }
                else
                {
                    Integer = f_Convertir_String_To_Long(p_Text);
                    Text = f_Format_Integer_ISO(Integer);
                }
            }
            else
            {
                Integer = f_Convertir_String_To_Long(p_Text);
                Text = f_Format_Integer_ISO(Integer);
            }

            if ((_BoxText ?? "") != (Text ?? ""))
            {
                BoxText = Text;
            }
        }

        /// <summary>
        /// Example of the early return in en-US: stored "1234.5678" with format "0.00 " displays
        /// "1234.57 ", filtered to "1234.57"; while the box still holds that text the four-digit
        /// stored value is kept instead of being rounded to 1234.57.
        /// </summary>
        private void f_ModifierBoxText_Decimal(string p_Text)
        {
            // Text that still shows the stored value, rounded to DecimalDigits, keeps that value.
            if (!string.IsNullOrEmpty(_BoxText) && p_Text == f_FilterString(f_Convertir_String_To_Double(_BoxText).ToString(_BoxFormat)))
            {
                return;
            }
            // Typed text uses the current culture; it is brought to the stored dot form first.
            p_Text = p_Text.Replace(_NumberInfo.NumberGroupSeparator, "").Replace(_NumberInfo.NumberDecimalSeparator, ".");
            double Decimal;
            string Text;

            // In en-US, "1,234.5" loses its group separator, becomes "1234.5", parses to 1234.5
            // and is stored as "1234.5"; ZeroEmptyYes keeps an empty entry empty.
            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
            {
                if (p_Text.Length == 0)
                {
                    Text = "";
                }
                else
                {
                    Decimal = f_Convertir_String_To_Double(p_Text);
                    Text = f_Format_Decimal_ISO(Decimal);
                }
            }
            else
            {
                Decimal = f_Convertir_String_To_Double(p_Text);
                Text = f_Format_Decimal_ISO(Decimal);
            }

            if ((_BoxText ?? "") != (Text ?? ""))
            {
                BoxText = Text;
            }
        }

        private void f_ModifierBoxText_String(string p_Text)
        {
            // Both string paths end here; after a change the label box is refreshed from
            // _LibBoxText.
            if ((_BoxText ?? "") != (p_Text ?? ""))
            {
                BoxText = p_Text;
                txt_Libelle.Text = _LibBoxText;
            }
        }

        /// <summary>
        /// Supprime les unité de droite et de gauche
        /// </summary>
        private string f_FilterString(string p_Text)
        {
            // Every occurrence of each unit is removed, not only a leading or trailing one, then
            // the ends are trimmed: with right unit kg, "12.50 kg " becomes "12.50".
            if (LeftUnit.Length > 0)
            {
                p_Text = p_Text.Replace(LeftUnit, "");
            }
            if (RightUnit.Length > 0)
            {
                p_Text = p_Text.Replace(RightUnit, "");
            }
            p_Text = p_Text.Trim();
            return p_Text;
        }

        /// <summary>
        /// Rebuilds the displayed code text from _BoxText for the current type, copies _LibBoxText
        /// into the label box and repaints at once through Refresh. It is virtual so a derived
        /// control can change how the value is shown; Cancel, Escape, SetCode and SetLibelle all
        /// rely on it.
        /// </summary>
        protected virtual void f_Afficher_Valeur()
        {
            //Permet d'afficher la modification de valeur
            if (_BoxText == null)
            {
                txt_Code.Text = string.Empty;
                txt_Libelle.Text = string.Empty;
            }
            else
            {
                switch (_BoxDataType)
                {
                    case eTextBoxDataType.Integer:
                        {
                            f_Afficher_Integer();
                            break;
                        }

                    case eTextBoxDataType.Decimal:
                        {
                            f_Afficher_Decimal();
                            break;
                        }

                    case eTextBoxDataType.MinTimeSpan:
                        {
                            f_Afficher_MinTimeSpan();
                            break;
                        }

                    default:
                        {
                            // Strings are shown exactly as stored.
                            txt_Code.Text = _BoxText;
                            break;
                        }
                }
                txt_Libelle.Text = _LibBoxText;
            }
            Invalidate(true);
            Refresh();
        }

        /// <summary>
        /// Empty with ZeroEmptyYes shows nothing, zero with ZeroYesHide shows nothing, and any
        /// other value is formatted with _BoxFormat in the current culture: stored "1234567" with
        /// thousands on shows "1,234,567 " in en-US.
        /// </summary>
        private void f_Afficher_Integer()
        {
            long Integer;
            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes && _BoxText.Length == 0)
            {
                txt_Code.Text = "";
            }
            else
            {
                Integer = f_Convertir_String_To_Long(_BoxText);
                if (!_FormatLoaded)
                {
                    f_Init_BoxFormat();
                }
                if (Integer == 0 && _ZeroValue == eTextBoxZero.ZeroYesHide)
                {
                    txt_Code.Text = "";
                }
                else
                {
                    IFormattable Number = Integer;
                    txt_Code.Text = Number.ToString(_BoxFormat, null);
                }
            }
        }

        /// <summary>
        /// Same rules for decimals: stored "0.5" with two digits shows "0.50 ", stored "0" with
        /// ZeroYesHide shows an empty box.
        /// </summary>
        private void f_Afficher_Decimal()
        {
            double Decimal;
            if (_ZeroValue == eTextBoxZero.ZeroEmptyYes && _BoxText.Length == 0)
            {
                txt_Code.Text = "";
            }
            else
            {
                Decimal = f_Convertir_String_To_Double(_BoxText);
                if (!_FormatLoaded)
                {
                    f_Init_BoxFormat();
                }
                if (Decimal == 0 && _ZeroValue == eTextBoxZero.ZeroYesHide)
                {
                    txt_Code.Text = "";
                }
                else
                {
                    IFormattable Number = Decimal;
                    txt_Code.Text = Number.ToString(_BoxFormat, null);
                }
            }
        }

        /// <summary>
        /// Brings the stored text to the regex's short form, adds the groups up as minutes and
        /// shows the total as hours and minutes. Example: "2 H 05 min" lower-cases to "2 h 05 min",
        /// becomes "2h05m", gives 125 minutes and shows "2 H 05 min" again, so the displayed form
        /// parses back to itself. Text the regex does not match leaves every group empty, TryParse
        /// yields 0 and the value counts as zero.
        /// </summary>
        private void f_Afficher_MinTimeSpan()
        {
            if (!_FormatLoaded)
            {
                f_Init_BoxFormat();
            }

            TimeSpan sp_Time;
            int _intJour, _intHeur, _intMin;
            decimal _decTotalMin;
            string _strValeur = _BoxText.ToLower().Replace("min", "m").Replace("day", "d").Replace("jour", "j").Replace(" ", "");
            Match _Match = _BoxRegex.Match(_strValeur);
            int.TryParse(_Match.Groups["day"].Value, out _intJour);
            int.TryParse(_Match.Groups["hour"].Value, out _intHeur);
            int.TryParse(_Match.Groups["min"].Value, out _intMin);
            // "1j2h30" gives 1 × 1440 + 2 × 60 + 30 = 1590 minutes.
            _decTotalMin = (decimal)((_intJour * 1440) + (_intHeur * 60) + _intMin);

            if (_decTotalMin == decimal.Zero && _ZeroValue == eTextBoxZero.ZeroYesHide)
            {
                txt_Code.Text = "";
            }
            else
            {
                sp_Time = TimeSpan.FromMinutes(Convert.ToDouble(_decTotalMin));
                // Days are folded into hours: 1590 minutes is 1 day 2:30 and shows as "26 H 30
                // min", while 45 minutes shows as "45 min".
                _intHeur = sp_Time.Days * 24 + sp_Time.Hours;
                if (_intHeur > 0)
                {
                    txt_Code.Text = _intHeur.ToString() + " H " + sp_Time.Minutes.ToString().PadLeft(2, '0') + " min";
                }
                else
                {
                    txt_Code.Text = sp_Time.Minutes.ToString() + " min";
                }
            }
        }

        /// <summary>
        /// Checks typed text for the current type after stripping units, and returns false after
        /// showing a warning box. It is virtual so a derived picker can add rules; String and
        /// MinTimeSpan text is always accepted.
        /// </summary>
        protected virtual bool f_Valider_Saisie(string p_Text)
        {
            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    {

                        return f_Valider_Saisie_Integer(f_FilterString(p_Text));
                    }

                case eTextBoxDataType.Decimal:
                    {

                        return f_Valider_Saisie_Decimal(f_FilterString(p_Text));
                    }

                default:
                    {

                        return f_Valider_Saisie_String(f_FilterString(p_Text));
                    }
            }
        }

        /// <summary>
        /// Empty text counts as 0. Zero is refused only with ZeroDenyNever and otherwise skips the
        /// range check, so with MinValue 5 an entry of 0 still passes; any other value must lie
        /// within MinValue..MaxValue. On failure the whole box text is selected, so retyping
        /// replaces it.
        /// </summary>
        private bool f_Valider_Saisie_Integer(string p_Text)
        {
            long Integer;

            if (p_Text.Length == 0)
            {
                Integer = 0;
            }
            else
            {
                try
                {
                    Integer = long.Parse(p_Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands);
                }
                catch
                {
                    txt_Code.Select(0, txt_Code.Text.Length);
                    f_Afficher_message(1);

                    return false;
                }
            }

            if (Integer == 0)
            {
                if (_ZeroValue == eTextBoxZero.ZeroDenyNever)
                {
                    txt_Code.Select(0, txt_Code.Text.Length);
                    f_Afficher_message(1);

                    return false;
                }
            }
            else if (Integer < _MinValue | Integer > _MaxValue)
            {
                txt_Code.Select(0, txt_Code.Text.Length);
                f_Afficher_message(1);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rules on a double parsed with the current culture; the int bounds are compared as
        /// doubles, so with MaxValue 100 an entry of 100.01 fails.
        /// </summary>
        private bool f_Valider_Saisie_Decimal(string p_Text)
        {
            double Decimal;

            if (p_Text.Length == 0)
            {
                Decimal = 0;
            }
            else
            {
                try
                {
                    Decimal = double.Parse(p_Text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands);
                }
                catch
                {
                    txt_Code.Select(0, txt_Code.Text.Length);
                    f_Afficher_message(1);

                    return false;
                }
            }

            if (Decimal == 0)
            {
                if (_ZeroValue == eTextBoxZero.ZeroDenyNever)
                {
                    txt_Code.Select(0, txt_Code.Text.Length);
                    f_Afficher_message(1);

                    return false;
                }
            }
            else if (Decimal < _MinValue | Decimal > _MaxValue)
            {
                txt_Code.Select(0, txt_Code.Text.Length);
                f_Afficher_message(1);

                return false;
            }

            return true;
        }

        private bool f_Valider_Saisie_String(string p_Text)
        {
            return true;
        }

        /// <summary>
        /// Index 1 builds the range message, replacing %1 and %2 of Msg_MinMax with the bounds
        /// formatted by _BoxFormat: with format "0 " and bounds 1 and 10, "Between %1 and %2"
        /// becomes "Between 1  and 10 ". Any other index shows Msg_IncorrectValue. The validators
        /// pass 1 for parse failures as well as range errors, and the box is titled with LabelText.
        /// </summary>
        private void f_Afficher_message(int Index)
        {
            string Texte;

            if (Index == 1)
            {
                if (_Msg_MinMax.Length > 0)
                {
                    Texte = _Msg_MinMax.Replace("%1", _MinValue.ToString(_BoxFormat, null));
                    Texte = Texte.Replace("%2", _MaxValue.ToString(_BoxFormat, null));
                }
                else
                {
                    Texte = "La valeur doit être comprise entre " + _MinValue.ToString(_BoxFormat, null) + " et " + _MaxValue.ToString(_BoxFormat, null) + ".";
                }
            }
            else
            {
                if (_Msg_IncorrectValue.Length > 0)
                {
                    Texte = _Msg_IncorrectValue;
                }
                else
                {
                    Texte = "Valeur incorrecte.";
                }
            }

            MessageBox.Show(Texte, LabelText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        #endregion
        #region "Properties"
        /// <summary>
        /// Prise en charge des propriétés de picjer en mode convetion standard
        /// </summary>
        #region " Others properties"
        /// <summary>
        /// Valeur saisie
        /// </summary>
        /// <remarks></remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text
        {
            get
            {
                // Returns the displayed text, with formatting and units, not the stored BoxText:
                // "1,234.50 kg " rather than "1234.5".
                return txt_Code.Text;
            }
            set
            {
                // Validation may show a warning box before the text is normalized and stored.
                f_Valider_Saisie(value);
                f_ModifierBoxText(value);
            }
        }

        #endregion
        #region " Box properties"
        /// <summary>
        /// Valeur contenue dans ce controle lié à eTextBoxDataType (Obligatoiremenet non null)
        /// </summary>
        /// <remarks></remarks>
        [Bindable(true)]
        [Category("Box")]
        [Description("La valeur contenue dans ce controle.")]

        [Browsable(true)]
        [DefaultValue("")]
        public string BoxText
        {
            get
            {
                return _BoxText;
            }
            set
            {
                // Every assignment redisplays and, when bound, writes to the source at once; that
                // is the only path by which the binding writes back, since BindData uses
                // DataSourceUpdateMode.Never.
                _BoxText = value;
                f_Afficher_Valeur();
                if (!(_BindData == null))
                {
                    _BindData.WriteValue();
                }
            }
        }

        /// <summary>
        /// Position automatique du code (mode tabulaire).
        /// -1 ne se préccuype pas de cette propriété
        /// </summary>
        [Category("Box")]
        [Description("Position gauche de la partie 'boite' du controle.")]

        [Browsable(true)]
        [DefaultValue(-1)]
        public int BoxLeft
        {
            get
            {
                return _BoxLeft;
            }
            set
            {
                // Only invalidates; the new position takes effect in the layout done by OnPaint,
                // as for the other size setters.
                _BoxLeft = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Longueur de la boite de saisie du code
        /// </summary>
        /// <remarks></remarks>
        [Category("Box")]
        [Description("Largeur de la partie 'boite' du controle.")]

        [Browsable(true)]
        [DefaultValue(100)]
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
        /// Longueur de la boite de saisie du libelle de Libellé
        /// </summary>
        [DefaultValue(150)]

        public int LibelleBoxText_Width
        {
            get
            {
                return _LibBoxWidth;
            }
            set
            {
                _LibBoxWidth = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Active la mise à l'échelle automatique es spropriétés d'affichage (logfonts et résolution)
        /// </summary>
        [Category("Box")]
        [Description("Active ou non la mise à l'échelle automatique par rapport aux propriétés d'affichage de l'ordinateur.")]

        [Browsable(true)]
        [DefaultValue(true)]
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

        /// <summary>
        /// Style de bordure du controle
        /// </summary>
        [Category("Box")]
        [Description("Style de la bordure du controle.")]

        [Browsable(true)]
        [DefaultValue(BorderStyle.FixedSingle)]
        public new BorderStyle BorderStyle
        {
            get
            {
                // Hides UserControl.BorderStyle: it reads the code box border, and an assignment
                // goes to both inner boxes, so the control itself draws no frame.
                return txt_Code.BorderStyle;
            }
            set
            {
                txt_Code.BorderStyle = value;
                txt_Libelle.BorderStyle = value;
                Invalidate();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            get
            {
                return txt_Code.SelectionStart;
            }
            set
            {
                txt_Code.SelectionStart = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionLength
        {
            get
            {
                return txt_Code.SelectionLength;
            }
            set
            {
                txt_Code.SelectionLength = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedText
        {
            get
            {
                return txt_Code.SelectedText;
            }
            set
            {
                // Replaces the selection in the code box, then validates only the inserted
                // fragment rather than the whole text.
                txt_Code.SelectedText = value;
                f_Valider_Saisie(value);
            }
        }

        /// <summary>
        /// Alignement du Texte
        /// </summary>
        [Category("Box")]
        [Description("Alignement horizontal du texte.")]

        [Browsable(true)]
        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return txt_Code.TextAlign;
            }
            set
            {
                txt_Code.TextAlign = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Flag de controle du autzisé la saisie multiligne
        /// </summary>
        [Category("Box")]
        [Description("Autorise ou non la saisie d'un texte sur plusieurs lignes.")]

        [Browsable(true)]
        [DefaultValue(false)]
        public bool Multiline
        {
            get
            {
                return txt_Code.Multiline;
            }
            set
            {
                // Multiline changes layout: OnPaint stretches the code box to the control height
                // instead of sizing the control to the box, and caption and buttons become
                // top-aligned.
                txt_Code.Multiline = value;
                Invalidate();
            }
        }

        [Category("Box")]
        [Description("Barres de défilement en multiligne.")]

        [Browsable(true)]
        [DefaultValue(ScrollBars.None)]
        public ScrollBars Scrollbars
        {
            get
            {
                return txt_Code.ScrollBars;
            }
            set
            {
                txt_Code.ScrollBars = value;
            }
        }

        /// <summary>
        /// Flag de remplacement d'affichage du text tapé par un carractère masquant
        /// </summary>
        [Category("Box")]
        [Description("Caractère à afficher pour la saisie d'un mot de passe.")]

        [Browsable(true)]
        [DefaultValue('\0')]
        public char PasswordChar
        {
            get
            {
                return txt_Code.PasswordChar;
            }
            set
            {
                txt_Code.PasswordChar = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Permet de spécifier  la transformation des carractères en majuscule minuscule ou normal lors d'une saisie.
        /// </summary>
        /// <remarks></remarks>
        [Category("Box")]
        [Description("Transformation automatique des caractères en majuscules ou en minuscules.")]

        [Browsable(true)]
        [DefaultValue(CharacterCasing.Normal)]
        public CharacterCasing CharacterCasing
        {
            get
            {
                return txt_Code.CharacterCasing;
            }
            set
            {
                txt_Code.CharacterCasing = value;
            }
        }

        /// <summary>
        /// Longueur max des données saisies
        /// </summary>

        [Category("Box")]
        [Description("Longueur maximale du texte saisi (tous types de données).")]

        [Browsable(true)]
        [DefaultValue(32767)]
        public int MaxLength
        {
            get
            {
                return txt_Code.MaxLength;
            }
            set
            {
                txt_Code.MaxLength = value;
            }
        }

        [Category("Box")]
        [Description("Nombre de chiffres après la virgule (type décimal).")]

        [Browsable(true)]
        [DefaultValue(2)]
        public int DecimalDigits
        {
            get
            {
                return _DecimalDigits;
            }
            set
            {
                // Values outside 0..10 become 0, so 12 gives 0; clearing _FormatLoaded makes the
                // next display or paint rebuild the format.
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

        [Category("Box")]
        [Description("Indique le comportement de la valeur zéro (Type décimal ou entier).")]

        [Browsable(true)]
        [DefaultValue(eTextBoxZero.ZeroYesHide)]
        public eTextBoxZero ZeroValue
        {
            get
            {
                return _ZeroValue;
            }
            set
            {
                // Takes effect at the next display, validation or SetValue; the current text is
                // not redrawn here.
                _ZeroValue = value;
            }
        }

        [Category("Box")]
        [Description("Indique s'il faut afficher le caractère de séparation des milliers (Type décimal ou entier).")]

        [Browsable(true)]
        [DefaultValue(false)]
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

        [Category("Box")]
        [Localizable(true)]
        [Description("Texte de l'unité à ajouter à gauche de la valeur (Type décimal ou entier.")]

        [Browsable(true)]
        [DefaultValue("")]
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

        [Category("Box")]
        [Localizable(true)]
        [Description("Texte de l'unité à ajouter à droite de la valeur (Type décimal ou entier.")]

        [Browsable(true)]
        [DefaultValue("")]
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
        /// Type de données  de la valeur contenue dans ce controle.
        /// </summary>
        /// <remarks></remarks>
        [Category("Box")]
        [Description("Type de données de la valeur contenue dans ce controle.")]

        [Browsable(true)]
        [DefaultValue(eTextBoxDataType.String)]
        public eTextBoxDataType BoxDataType
        {
            get
            {
                return _BoxDataType;
            }
            set
            {
                // The format is rebuilt at once but the displayed text is not refreshed; BindData
                // picks its handlers from the type current at binding time, so this has to be set
                // before BindData.
                _BoxDataType = value;
                f_Init_BoxFormat();
            }
        }

        [Category("Box")]
        [Description("Valeur minimale autorisée en saisie (type décimal ou entier).")]

        [Browsable(true)]
        [DefaultValue(0)]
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

        [Category("Box")]
        [Description("Valeur maximale autorisée en saisie (type décimal ou entier).")]

        [Browsable(true)]
        [DefaultValue(int.MaxValue)]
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
        /// CHangement du mode lecture écriture
        /// </summary>
        /// <remarks></remarks>
        [Category("Box")]
        [DefaultValue(false)]
        [Description("indique si la valeur est en lecture seule.")]

        public bool ReadOnly
        {
            get
            {
                return _ReadOnly;
            }
            set
            {
                // Removes the control from tab selection through ControlStyles.Selectable,
                // switches the code box to the read-only colours and gives it a context menu with
                // a single copy item titled Msg_Copy or the French default; the key handlers
                // swallow typing while _ReadOnly is set.
                _ReadOnly = value;
                SetStyle(ControlStyles.Selectable, !value);
                if (value)
                {
                    txt_Code.BackColor = _BoxRoBackColor;
                    txt_Code.ForeColor = _BoxRoForeColor;
                    _cms_Box = new ContextMenuStrip();
                    if (_Msg_Copy.Length > 0)
                    {
                        _cms_Box.Items.Add(_Msg_Copy, null, cms_Copier);
                    }
                    else
                    {
                        _cms_Box.Items.Add("Copier", null, cms_Copier);
                    }
                    txt_Code.ContextMenuStrip = _cms_Box;
                }
                else
                {
                    txt_Code.BackColor = _BoxBackColor;
                    txt_Code.ForeColor = _BoxForeColor;
                    txt_Code.ContextMenuStrip = null;
                }
            }
        }
        #endregion


        #region " Label properties"
        /// <summary>
        /// Texte du libellé associé
        /// </summary>
        [Category("Libellé")]
        [Description("Texte du libellé devant la boite de saisie de la valeur.")]

        [Browsable(true)]
        [DefaultValue("")]
        [Localizable(true)]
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
        /// Controle si le libellé doit être souilgné (trait horizontal bas) ou non 
        /// </summary>
        [Category("Libellé")]
        [Description("Indique si le libellé doit être souligné.")]

        [Browsable(true)]
        [DefaultValue(true)]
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
        /// Alignement du libellé
        /// </summary>
        [Category("Libellé")]
        [Description("Alignement horizontal du libellé.")]

        [Browsable(true)]
        [DefaultValue(StringAlignment.Near)]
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


        #endregion
        #region " Colors properties"
        [Category("Couleurs")]
        [Description("Indique la couleur d'arrière-plan de la boite de saisie.")]

        [Browsable(true)]
        [DefaultValue(typeof(Color), "Window")]
        public Color BoxBackColor
        {
            get
            {
                return _BoxBackColor;
            }
            set
            {
                // Stores the edit-mode colour and shows it only outside read-only mode;
                // f_Action_Valider_Code also writes through this setter, so its salmon or white
                // replaces a colour set at design time.
                _BoxBackColor = value;
                if (!_ReadOnly)
                {
                    txt_Code.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Couleur du text contenu dans la boite de saisie en mode EDIT
        /// </summary>
        [Category("Couleurs")]
        [Description("Indique la couleur du texte de la valeur dans la boite de saisie.")]

        [Browsable(true)]
        [DefaultValue(typeof(Color), "WindowText")]
        public Color BoxForeColor
        {
            get
            {
                return _BoxForeColor;
            }
            set
            {
                _BoxForeColor = value;
                if (!_ReadOnly)
                {
                    txt_Code.ForeColor = value;
                }
            }
        }

        /// <summary>
        /// Couleur du text contenu dans la boite de saisie en mode LECTURE
        /// </summary>
        [Category("Couleurs")]
        [Description("Indique la couleur d'arrière-plan de la boite de saisie lorsque le controle est en lecture seule.")]

        [Browsable(true)]
        [DefaultValue(typeof(Color), "LemonChiffon")]
        public Color BoxRoBackColor
        {
            get
            {
                return _BoxRoBackColor;
            }
            set
            {
                // Stored for read-only mode and shown only while the picker is read-only.
                _BoxRoBackColor = value;
                if (_ReadOnly)
                {
                    txt_Code.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Couleur du text contenu dans la boite de saisie en mode EDIT
        /// </summary>
        [Category("Couleurs")]
        [Description("Indique la couleur du texte de la valeur dans la boite de saisie lorsque le controle est en lecture seule.")]

        [Browsable(true)]
        [DefaultValue(typeof(Color), "Black")]
        public Color BoxRoForeColor
        {
            get
            {
                return _BoxRoForeColor;
            }
            set
            {
                _BoxRoForeColor = value;
                if (_ReadOnly)
                {
                    txt_Code.ForeColor = value;
                }
            }
        }

        /// <summary>
        /// Couleur du libellé souligné
        /// </summary>
        [Category("Couleurs")]
        [Description("Indique la couleur de la ligne sous le libellé.")]

        [Browsable(true)]
        [DefaultValue(typeof(Color), "Window")]
        public Color LineColor
        {
            get
            {
                return _LineColor;
            }
            set
            {
                _LineColor = value;
                Invalidate();
            }
        }
        #endregion


        #region " Buttons properties"
        /// <summary>
        /// image associé au bouton de gauche
        /// </summary>
        [Category("Boutons")]
        [Description("Image du bouton gauche.")]

        [Browsable(true)]
        [DefaultValue(typeof(Image), "nothing")]
        public Image LbtnImage
        {
            get
            {
                return _LbtnImage;
            }
            set
            {
                // The given image is used as is; assigning null while the button is visible lets
                // f_LoadIcons reload the built-in icon on the next paint.
                _LbtnImage = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        /// <summary>
        /// image associé au bouton de droite
        /// </summary>
        [Category("Boutons")]
        [Description("Image du bouton droit.")]

        [Browsable(true)]
        [DefaultValue(typeof(Image), "nothing")]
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
        /// <summary>
        /// Permet de ne pas cacher l'espace du boutons droit
        /// </summary>
        /// <remarks></remarks>
        [Category("Boutons")]
        [Description("Indique si l'espace du premier bouton droit est conservé.")]

        [Browsable(true)]
        [DefaultValue(false)]
        public bool KeepRbtnSpace
        {
            get
            {
                return _KeepRbtnSpace;
            }
            set
            {
                // Matters only in colour or selectable layouts, where the first right slot keeps
                // its size while the right button is hidden and its image is loaded to size it.
                _KeepRbtnSpace = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }


        /// <summary>
        /// Indique si le boutton de gauche doit etre visible ou non
        /// </summary>
        [Category("Boutons")]
        [Description("Indique si le bouton gauche doit etre visible.")]

        [Browsable(true)]
        [DefaultValue(false)]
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

        /// <summary>
        /// Indique si le bouton droit doit etre visibel ou non
        /// </summary>
        [Category("Boutons")]
        [Description("Indique si le bouton droit doit etre visible.")]

        [Browsable(true)]
        [DefaultValue(false)]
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
        /// <summary>
        /// Gestion de la distance entre les deux boutons droits inclus
        /// </summary>
        [Category("Boutons")]
        [Description("Distance entre les deux boutons droits.")]
        [Browsable(true)]
        [DefaultValue(6)]
        public int SizeBetweenRightButtons
        {
            get
            {
                return _SizeBetweenRightButtons;
            }
            set
            {
                // Unscaled gap multiplied by the X factor during layout: 6 at factor 1.5 gives 9
                // pixels.
                _SizeBetweenRightButtons = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Indique si le bouton gauche est enable
        /// </summary>
        [Category("Boutons")]
        [Description("Indique si le bouton gauche doit etre Enabled.")]

        [Browsable(true)]
        [DefaultValue(true)]
        public bool LbtnEnabled
        {
            get
            {
                return _LbtnEnabled;
            }
            set
            {
                // f_Action_Valider_Code overwrites this flag after each lookup, true when the code
                // is found and false otherwise, so a value set here lasts until the next lookup.
                _LbtnEnabled = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Indique si le bouton droit est enable
        /// </summary>
        [Category("Boutons")]
        [Description("Indique si le bouton droit doit etre Enabled.")]

        [Browsable(true)]
        [DefaultValue(true)]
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
        #endregion


        #region " DataEntry properties"
        /// <summary>
        /// Controle du ToolTip à afficher sur la boite de saisie
        /// </summary>
        /// <remarks></remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolTip ToolTip
        {
            get
            {
                return _ToolTip;
            }
            set
            {
                // Optional; when set, hovering the code box shows its text, or the units when the
                // box is empty.
                _ToolTip = value;
            }
        }

        /// <summary>
        /// état de la saisie
        /// </summary>
        /// <remarks></remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DataEntryValidated
        {
            get
            {
                return _DataEntryValidated;
            }
        }
        #endregion


        #region " Messages properties"
        /// <summary>
        /// Gestion des messages d'avertissements 
        /// </summary>
        /// <remarks></remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Msg_IncorrectValue
        {
            get
            {
                return _Msg_IncorrectValue;
            }

            set
            {
                // Static: one assignment changes the text for every picker in the process, as for
                // the two other messages.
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        #endregion

        /// <summary>
        /// Flag qui determine si la boite de saisie est selectionner lorsqu'elle recoit le focus
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        [Category("Box")]
        [Description("Flag permettant de selectionner la cellule lorsqu'elle possède le focus.")]

        [Browsable(true)]
        [DefaultValue(false)]
        public bool SelectOnFocus
        {
            get
            {
                return _SelectOnFocus;
            }
            set
            {
                // Selects all code text on Enter and on each click; a click then does not raise
                // the control's own Click event.
                _SelectOnFocus = value;
            }
        }

        /// <summary>
        /// Retoutne Value dependange du type porté, string,decimal,double,int
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get
            {
                // Returns an int for Integer, a decimal for Decimal and the stored string for
                // every other type, MinTimeSpan included.
                return GetValue();
            }
            set
            {
                // Goes through the private SetValue(object), which converts for the current type.
                SetValue(value);
            }
        }

        /// <summary>
        /// Recupère le dataset qui contient la liste des codes et des libellés
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public DataSet Source
        {
            get
            {
                return _dsSource;
            }
            set
            {
                // Read by every lookup and handed to the dialog; the table named by Table is taken
                // from it.
                _dsSource = value;
            }
        }

        [DefaultValue("")]
        public string Table
        {
            get
            {
                return _strTableSource;
            }
            set
            {
                _strTableSource = value;
            }
        }

        [DefaultValue("")]
        public string Colonne_Code
        {
            get
            {
                return _strColonneCode;
            }
            set
            {
                _strColonneCode = value;
            }
        }

        [DefaultValue("")]
        public string Colonne_Libelle
        {
            get
            {
                return _strColonneLibelle;
            }
            set
            {
                _strColonneLibelle = value;
            }
        }

        [DefaultValue("_#0000")]
        public string Code_Localisation
        {
            get
            {
                return _strCodeLocalisation;
            }
            set
            {
                _strCodeLocalisation = value;
            }
        }

        public string Label_Texte
        {
            get
            {
                return _LabelText;
            }
            set
            {
                // Same field as LabelText under another name.
                _LabelText = value;
                Invalidate();
            }
        }

        public IfrmPickerCodeLib Picker
        {
            get
            {
                return _frmPicker;
            }
            set
            {
                // Dialog opened by the right button or F7; while it is null, a request only raises
                // NouveauCodeLibellePicker.
                _frmPicker = value;
            }
        }

        public string TitrePicker
        {
            get
            {
                return _strTitrePicker;
            }
            set
            {
                _strTitrePicker = value;
            }
        }

        /// <summary>
        /// Appliquation d'un filtre permanent pour le picker qui va s'additionner à ce dernier
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Filtre_Permanent
        {
            // Written in DataTable.Select syntax; it is combined with the code test in each lookup
            // and with the Demande_Filtrage filter for the dialog.
            get { return _strFiltrePermanent; }
            set { _strFiltrePermanent = value; }
        }

        public bool Selectionnable
        {
            get
            {
                return _blnSelectionnable;
            }
            set
            {
                // Clearing _ImageLoaded makes the next paint load the selection arrow.
                _blnSelectionnable = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [DefaultValue(false)]
        public bool AutoCheck
        {
            get
            {
                return _blnAutoCheck;
            }
            set
            {
                // When true, focusing or clicking either box, or releasing the mouse on the
                // caption, selects this picker.
                _blnAutoCheck = value;
            }
        }

        public bool Selectionner
        {
            get
            {
                return _blnSelectionner;
            }
            set
            {
                // Ignored unless the picker is selectable and the value actually changes;
                // f_Selection_Change does the work.
                if (_blnSelectionnable & _blnSelectionner != value)
                {
                    f_Selection_Change(value);
                }
            }
        }

        /// <summary>
        /// image associé au bouton de droite
        /// </summary>
        [Category("Boutons")]
        [Description("Image du deuxième bouton droit.")]

        [Browsable(true)]
        [DefaultValue(typeof(Image), "nothing")]
        public Image Image_Selection
        {
            get
            {
                return _Image_Selection;
            }
            set
            {
                _Image_Selection = value;
                _ImageLoaded = false;
                Invalidate();
            }
        }

        [Category("Libellé")]
        [Description("Police de caractère du libellé complémentaire")]

        [Browsable(true)]
        [DefaultValue("")]
        public Font FontLibelleComplementaire
        {
            get
            {
                return _ftLibelleComplementaire;
            }
            set
            {
                _ftLibelleComplementaire = value;
                Invalidate();
            }
        }

        public bool LibelleSeul
        {
            get
            {
                return _blnLibelleSeul;
            }
            set
            {
                // In caption-only mode the radio button is widened to nearly the whole control so
                // it covers the caption; leaving the mode restores a 13-pixel button at the top.
                _blnLibelleSeul = value;
                if (value == true)
                {
                    rdo_Selection.Width = Width - 3;
                }
                else
                {
                    rdo_Selection.Top = 0;
                    rdo_Selection.Width = 13;
                }
                Invalidate();
            }
        }

        [Category("Libellé")]
        [Description("Libellé complémentaire affiché uniquement avec le mode libellé seul")]

        [Browsable(true)]
        [DefaultValue("")]
        public string Label_Complementaire
        {
            get
            {
                return _strLibelleComplementaire;
            }
            set
            {
                _strLibelleComplementaire = value;
                Invalidate();
            }
        }

        public bool Affiche_Couleur
        {
            get
            {
                return _blnAfficheCouleur;
            }
            set
            {
                // Turns on the colour swatch of the second right slot, filled from the table's
                // colour column by each lookup or by SetCouleur.
                _blnAfficheCouleur = value;
                Invalidate();
            }
        }

        public Color Couleur
        {
            get
            {
                return _clrCouleur;
            }
            set
            {
                _clrCouleur = value;
                Invalidate();
            }
        }

        public Color Couleur_Selection
        {
            get
            {
                return _clrCouleurSelection;
            }
            set
            {
                _clrCouleurSelection = value;
                Invalidate();
            }
        }

        public Color Couleur_Fond
        {
            get
            {
                return _clrBackColor;
            }
            set
            {
                // Background restored by Set_Focus when a selectable picker loses selection;
                // assigning it does not repaint.
                _clrBackColor = value;
            }
        }

        public string Nom_Colonne_Couleur
        {
            get
            {
                return _strNomColonneCouleur;
            }
            set
            {
                _strNomColonneCouleur = value;
            }
        }
        #endregion
        /// <summary>
        /// Correspond au controle de saisie 
        /// </summary>
        #region "Procédures"
        #region " Others properties"
        /// <summary>
        /// Fonction de binding de données
        /// </summary>
        /// <remarks></remarks>
        public void BindData(object DataSource, string DataMember)
        {
            // Binds BoxText to DataMember of DataSource with formatting on and
            // DataSourceUpdateMode.Never, so the source is written only by the BoxText setter's
            // WriteValue. The Format handlers turn source values into the stored text form and the
            // Parse handlers turn it back, chosen by the current BoxDataType. A second call adds
            // another binding for the same property, which DataBindings refuses with an exception.
            _BindData = new Binding("BoxText", DataSource, DataMember, true, DataSourceUpdateMode.Never);
            DataBindings.Add(_BindData);
            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    {
                        _BindData.Format += OnBindingFormat_Integer;
                        _BindData.Parse += OnBindingParse_Integer;
                        break;
                    }

                case eTextBoxDataType.Decimal:
                    {
                        _BindData.Format += OnBindingFormat_Decimal;
                        _BindData.Parse += OnBindingParse_Decimal;
                        break;
                    }

                default:
                    {
                        _BindData.Format += OnBindingFormat_String;
                        _BindData.Parse += OnBindingParse_String;
                        break;
                    }
            }
        }
        #endregion

        #region "Accés au champs d'édition"


        public void SelectAll()
        {
            // Does nothing on an empty box.
            if (txt_Code.Text.Length > 0)
            {
                txt_Code.SelectAll();
            }
        }

        public void Copy()
        {
            // Copy and Cut act only on a non-empty selection.
            if (txt_Code.SelectionLength > 0)
            {
                txt_Code.Copy();
            }
        }

        public void Cut()
        {
            if (txt_Code.SelectionLength > 0)
            {
                txt_Code.Cut();
            }
        }

        public void Paste()
        {
            // Pastes only in edit mode and only text data; the pasted text skips the KeyPress
            // character filter and is checked only when Validating runs.
            if (!_ReadOnly && Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                txt_Code.Paste();
            }
        }

        private void cms_Copier(object sender, EventArgs e)
        {
            // Copies the selection, or the whole text when nothing is selected; an empty box
            // copies nothing, as Clipboard.SetText refuses an empty string.
            if (txt_Code.SelectionLength > 0)
            {
                Clipboard.SetText(txt_Code.SelectedText);
            }
            else if (txt_Code.TextLength > 0)
            {
                Clipboard.SetText(txt_Code.Text);
            }
        }

        public void Cancel()
        {
            //Permet d'annuler la modifification d'un champ
            f_Afficher_Valeur();
        }

        /// <summary>
        /// Défini la nouvelle largeur
        /// </summary>
        /// <param name="p_Width"></param>
        /// <remarks></remarks>
        public void SetNewWidth(int p_Width)
        {
            // The factor is otherwise refreshed only during paint, so it is recomputed before use:
            // a requested 400 at factor 1.25 gives a width of 500.
            f_Init_ScaleFactor();
            this.Width = (int)Math.Round(p_Width * _XScaleFactor);
        }
        #endregion

        #region "Attribuer et récupérer la valeur"
        /// <summary>
        /// Converts an untyped value for the current data type. For Integer, any numeric value that
        /// fits an int is converted; anything else stores 0. A null value
        /// throws in the String branch.
        /// </summary>
        private void SetValue(object Value)
        {
            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    {
                        try
                        {
                            // Convert.ToInt32 also accepts numeric strings in the current culture
                            // and rounds doubles to the nearest even integer on ties, so 2.5
                            // becomes 2 and 3.5 becomes 4; the stored result still goes through
                            // the zero and range rules of SetValue(int).
                            SetValue(Convert.ToInt32(Value));
                        }
                        catch
                        {
                            SetValue(0);
                        }

                        break;
                    }

                case eTextBoxDataType.Decimal:
                    {
                        try
                        {
                            SetValue(Convert.ToDouble(Value));
                        }
                        catch
                        {
                            SetValue(0.0);
                        }

                        break;
                    }

                default:
                    {
                        BoxText = Value.ToString();
                        break;
                    }
            }
        }

        /// <summary>
        /// Zero skips clamping and becomes empty under ZeroEmptyYes, otherwise "0"; any other value
        /// is clamped into MinValue..MaxValue before storing, so with the range 1..10, 25 stores
        /// "10" and -3 stores "1". An unchanged text skips the BoxText assignment, and with it the
        /// redisplay and the binding write.
        /// </summary>
        public void SetValue(int Value)
        {
            string Text;

            if (Value == 0)
            {
                if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
                {
                    Text = "";
                }
                else
                {
                    Text = f_Format_Integer_ISO(0);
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

                Text = f_Format_Integer_ISO(Value);
            }

            if ((_BoxText ?? "") != (Text ?? ""))
            {
                BoxText = Text;
            }
        }

        public void SetValue(decimal Value)
        {
            // Goes through double, so digits beyond double precision are lost.
            SetValue(Convert.ToDouble(Value));
        }

        public void SetValue(double Value)
        {
            // Same rules on doubles: with the range 0..100, 150.5 stores "100" and 12.25 stores
            // "12.25".
            string Text;

            if (Value == 0)
            {
                if (_ZeroValue == eTextBoxZero.ZeroEmptyYes)
                {
                    Text = "";
                }
                else
                {
                    Text = f_Format_Decimal_ISO(0);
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

                Text = f_Format_Decimal_ISO(Value);
            }

            if ((_BoxText ?? "") != (Text ?? ""))
            {
                BoxText = Text;
            }
        }

        private object GetValue()
        {
            //get the user control Value
            switch (_BoxDataType)
            {
                case eTextBoxDataType.Integer:
                    {
                        return GetIntegerValue();
                    }

                case eTextBoxDataType.Decimal:
                    {
                        return GetDecimalValue();
                    }

                default:
                    {
                        // MinTimeSpan and String return the stored text as is, not a number of
                        // minutes.
                        return _BoxText;
                    }
            }
        }

        /// <summary>
        /// Parses the stored text; null, empty or non-integer text and values outside the int range
        /// all give 0.
        /// </summary>
        public int GetIntegerValue()
        {
            int Integer;

            if (_BoxText == null)
            {
                Integer = 0;
            }
            else if (_BoxText.Length == 0)
            {
                Integer = 0;
            }
            else
            {
                try
                {
                    Integer = int.Parse(_BoxText, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands);
                }
                catch
                {
                    Integer = 0;
                }
            }
            return Integer;
        }

        public decimal GetDecimalValue()
        {

            //Cannot convert double.MaxValue to decimal
            double dcma = GetDoubleValue();
            if (dcma > Convert.ToDouble(decimal.MaxValue))
            {
                return decimal.MaxValue;
            }
            else
            {
                return Convert.ToDecimal(dcma);
            }

        }

        public double GetDoubleValue()
        {
            double Decimal;

            // Reads the dot form stored in BoxText; null, empty or unparsable text gives 0.
            Decimal = f_Convertir_String_To_Double(_BoxText);

            return Decimal;
        }

        /// <summary>
        /// Défini le code à afficher
        /// </summary>
        /// <param name="p_strCode"></param>
        /// <remarks></remarks>
        public void SetCode(string p_strCode)
        {
            // Writes the code straight into the field and the box, bypassing the BoxText setter,
            // so the binding is not written. _strAncienCode gets the same code, so the lookup that
            // follows sees no change and does not raise Changement_Code; it fills the label and
            // colour, which f_Afficher_Valeur then shows.
            if (string.IsNullOrEmpty(p_strCode))
            {
                _BoxText = string.Empty;
                _strAncienCode = string.Empty;
                txt_Code.Text = string.Empty;
            }
            else
            {
                _BoxText = p_strCode;
                _strAncienCode = p_strCode;
                txt_Code.Text = p_strCode;
            }
            f_Action_Valider_Code();
            f_Afficher_Valeur();
        }

        /// <summary>
        /// Récupère le code encours
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string GetCode()
        {
            // Returns the displayed text, which for numeric types includes formatting and units.
            return txt_Code.Text;
        }

        /// <summary>
        /// Récupère le libelle actuel
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string GetLibelle()
        {
            return txt_Libelle.Text;
        }

        public void SetLibelle(string p_strlibelle)
        {
            //Permet d'affecter un nouvelle libelle
            _LibBoxText = p_strlibelle;
            f_Afficher_Valeur();

        }

        public void SetCheck()
        {
            // Checking the radio raises CheckedChanged, which runs f_Selection_Change(true) and
            // deselects the siblings.
            rdo_Selection.Checked = true;
        }

        public void SetCouleur(Color p_Couleur)
        {
            //Cas 1 affichage simple de couleur
            if (_blnAfficheCouleur & !_blnSelectionnable)
            {
                _clrCouleur = p_Couleur;
                Refresh();
            }
        }

        /// <summary>
        /// Ajoute une Option
        /// </summary>
        /// permet d'ajouter une option au picker version code
        /// </param>
        /// <param name="p_intCode">code repsentant de l'option</param>
        /// <param name="p_strLabel">Libelle de l'option</param>
        /// <param name="p_blnEtat">état initilal de la valeur</param>
        /// <param name="p_strFiltre">expresson filtrage sous format sqlDataTable</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool Ajoute_Option(int p_intCode, string p_strLabel, bool p_blnEtat, string p_strFiltre = "", string p_strRelationFiltreLier = "", string p_strColonneLier = "", string p_strFiltreLier = "")
        {
            // Stores the option in _tabOptions, replacing any entry with the same code, and always
            // returns true; stored options are sent to the dialog each time it opens.
            var st_Opt = new sOptionPicker();
            st_Opt.Code = p_intCode;
            st_Opt.Etat = p_blnEtat;
            st_Opt.Filtre = p_strFiltre;
            st_Opt.Label = p_strLabel;
            st_Opt.RelationFiltreLier = p_strRelationFiltreLier;
            st_Opt.ColonneLier = p_strColonneLier;
            st_Opt.FiltreLier = p_strFiltreLier;

            if (_tabOptions.ContainsKey(p_intCode))
            {
                _tabOptions.Remove(p_intCode);
            }

            _tabOptions.Add(p_intCode, st_Opt);
            return true;

        }

        /// <summary>
        /// Supprimer une option grace a son code ou toute les options si le code est egale à -1
        /// </summary>
        /// <param name="p_intCode">Codes de l'option existante</param>
        /// <remarks></remarks>
        public void SupprimmeOption(int p_intCode)
        {
            // -1 clears every option; an unknown code is ignored.
            if (p_intCode == -1)
            {
                _tabOptions.Clear();
            }
            else if (_tabOptions.ContainsKey(p_intCode))
            {
                _tabOptions.Remove(p_intCode);
            }
        }

        /// <summary>
        /// Ajout d'un filtre à la saisie code/libelle (écran standard de recherche)
        /// </summary>
        /// <param name="p_intCode">code du filtre</param>
        /// <param name="p_strLabel">Libelle du filtre</param>
        /// <param name="p_strNomChampCodeFiltrage">Nom du du champ de données dans le DataTable correspondant à la chaine de caratère entré par l'utilisateur pour le code</param>
        /// <param name="p_strNomChampLibFiltrage">Nom du du champ de données dans le DataTable correspondant à la chaine de caratère entré par l'utilisateur pour le libelle</param>
        /// <param name="p_strLibelleChampCode">Libelle du champ de filtrage code</param>
        /// <param name="p_strLibelleChampLibelle">Libelle du champ de filtrage libelle</param>
        /// <param name="p_strFiltreCodeDefaut">Valeur initiale pour le code</param>
        /// <param name="p_strFiltreLibelleDefaut">valeur initial pour le libelle</param>
        /// <param name="p_strFiltreOptionnel">filtre additionnel à la saisie code/libelle</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool Ajoute_Filtre_Code_Libelle(int p_intCode, string p_strLabel, string p_strNomChampCodeFiltrage, string p_strNomChampLibFiltrage, string p_strLibelleChampCode, string p_strLibelleChampLibelle, string p_strFiltreCodeDefaut = "", string p_strFiltreLibelleDefaut = "", string p_strFiltreOptionnel = "")
        {

            // Stores the filter in _tabFiltre, replacing any entry with the same code, and always
            // returns true; like options, stored filters are replayed into the dialog on every
            // opening.
            var st_Filtre = new sFiltrePicker();
            st_Filtre.iCode = p_intCode;
            st_Filtre.Libelle = p_strLabel;
            st_Filtre.NomChampCodeFiltrage = p_strNomChampCodeFiltrage;
            st_Filtre.NomChampLibFiltrage = p_strNomChampLibFiltrage;
            st_Filtre.LibChampCodeFiltrage = p_strLibelleChampCode;
            st_Filtre.LibChampLibelleFiltrage = p_strLibelleChampLibelle;
            st_Filtre.ValeurCodeDefaut = p_strFiltreCodeDefaut;
            st_Filtre.ValeurLibelleDefaut = p_strFiltreLibelleDefaut;
            st_Filtre.FiltreOptionnel = p_strFiltreOptionnel;

            if (_tabFiltre.ContainsKey(p_intCode))
            {
                _tabFiltre.Remove(p_intCode);
            }

            _tabFiltre.Add(p_intCode, st_Filtre);
            return true;

        }

        /// <summary>
        /// Supprimer un filtre code/libelle grace a son code ou toute les options si le code est egale à -1
        /// </summary>
        /// <param name="p_intCode">Codes du filtre</param>
        /// <remarks></remarks>
        public void SupprimmeFiltre(int p_intCode)
        {
            // -1 clears every filter; an unknown code is ignored.
            if (p_intCode == -1)
            {
                _tabFiltre.Clear();
            }
            else if (_tabFiltre.ContainsKey(p_intCode))
            {
                _tabFiltre.Remove(p_intCode);
            }
        }


        #endregion

        #region "Action"
        /// <summary>
        /// Recherche le libelle associé au code saisi et affiche le résultat.
        /// </summary>
        /// <remarks></remarks>
        private void f_Action_Valider_Code()
        {
            //Exemple d'implementation du filtrage permanent
            if (txt_Code.Text.Trim().Length > 0 && _dsSource != null)
            {
                // A lookup needs a non-blank code and a source; the expression ANDs the permanent
                // filter with an equality test on the code column, quoted by PrepareString.
                // Example: permanent "ACTIF = 1", column CODE and code "AB" give "(ACTIF = 1) AND
                // CODE= 'AB'".
                DataRow[] _drFind;
                string _strExprRecherche = string.Empty;
                if (_strFiltrePermanent.Trim().Length > 0)
                {
                    _strExprRecherche = "(" + _strFiltrePermanent + ") AND ";
                }
                _strExprRecherche = _strExprRecherche + _strColonneCode + "= " + PrepareString(txt_Code.Text.Trim());

                // Select may match several rows; only the first one is used below.
                _drFind = _dsSource.Tables[_strTableSource].Select(_strExprRecherche);

                if (_drFind.Length == 0)
                {
                    // Unknown code: the box turns salmon, label and colour are cleared, the left
                    // button is disabled, and the false validity makes Validating cancel.
                    _blnSelectionValide = false;
                    BoxBackColor = Color.Salmon;
                    _LibBoxText = string.Empty;
                    txt_Libelle.Text = string.Empty;
                    _LbtnEnabled = false;
                    _clrCouleur = Color.Empty;
                    _Rbtn2Bounds = new Rectangle(0, 0, 0, 0);
                }
                else
                {
                    try
                    {
                        // The colour column holds an ARGB integer; a missing column, DBNull or a
                        // non-numeric value throws and falls back to Black.
                        _clrCouleur = Color.FromArgb(Convert.ToInt32(_drFind[0][_strNomColonneCouleur]));
                    }
                    catch (Exception)
                    {
                        _clrCouleur = Color.Black;
                    }

                    // Without a label column, _LibBoxText keeps its previous value.
                    if (_strColonneLibelle.Trim().Length > 0)
                    {
                        _LibBoxText = _drFind[0][_strColonneLibelle].ToString();
                        txt_Libelle.Text = _LibBoxText;
                    }

                    // The colour becomes Empty when the label is blank or the colour is White or
                    // Empty, which stops f_Draw_Buttons from painting a swatch.
                    if (string.IsNullOrWhiteSpace(_LibBoxText) || _clrCouleur == Color.Empty || _clrCouleur == Color.White)
                    {
                        _clrCouleur = Color.Empty;
                        _Rbtn2Bounds = new Rectangle(0, 0, 0, 0);
                    }

                    BoxBackColor = Color.White;
                    _blnSelectionValide = true;
                    _LbtnEnabled = true;
                }
            }
            else
            {
                // Blank code or no source: an editable picker counts as valid and goes white,
                // while a read-only one keeps its previous validity and colour; label, left button
                // and colour are cleared either way.
                if (!_ReadOnly)
                {
                    BoxBackColor = Color.White;
                    _blnSelectionValide = true;
                }
                _LibBoxText = string.Empty;
                txt_Libelle.Text = string.Empty;
                _LbtnEnabled = false;
                _clrCouleur = Color.Empty;
                _Rbtn2Bounds = new Rectangle(0, 0, 0, 0);
            }

            // Changement_Code fires only on a real change to a found or blank code, and the
            // remembered code is replaced afterwards even when the lookup failed.
            if ((_strAncienCode ?? "") != (txt_Code.Text ?? "") && _blnSelectionValide)
            {
                if (Changement_Code != null)
                {
                    Changement_Code(this, new EventArgs());
                }
            }
            _strAncienCode = txt_Code.Text;

            // Refresh repaints immediately, so the layout and swatch reflect the lookup before the
            // caller goes on.
            Invalidate();
            Refresh();
        }

        /// <summary>
        /// Gestion de l'affichage du picker pour les recherches
        /// </summary>
        /// <remarks></remarks>
        private void f_Action_Affiche_Picker()
        {
            // Raised before the Picker check, so a handler can supply the dialog through the
            // Picker property just in time.
            if (NouveauCodeLibellePicker != null)
            {
                NouveauCodeLibellePicker(this, new EventArgs());
            }

            if (_frmPicker == null)
            {
                return;
            }
            //récupére le filtre encours

            var e = new eventCodeLibelleFiltrage();
            // A handler may add a filter for this opening only: permanent "ACTIF = 1" and event
            // "TYPE = 'X'" give the grid filter "(ACTIF = 1) AND (TYPE = 'X')", and the event
            // filter alone is used when no permanent filter is set.
            if (Demande_Filtrage != null)
            {
                Demande_Filtrage(this, e);
            }
            // The event filter is joined with AND only when a permanent filter is set.
            _frmPicker.FiltreGrille = _strFiltrePermanent;
            if (e.Filtre.Trim().Length > 0)
            {
                _frmPicker.FiltreGrille = !string.IsNullOrWhiteSpace(_strFiltrePermanent) ? "(" + _frmPicker.FiltreGrille + ") AND (" + e.Filtre + ")" : e.Filtre;
            }
            // The dialog receives the same DataSet, table and columns as the lookup, plus the
            // current code as its starting point.
            _frmPicker.ds_ListeCodes = _dsSource;
            _frmPicker.Nom_DataTable = _strTableSource;
            _frmPicker.Nom_Colonne_Code = _strColonneCode;
            _frmPicker.Nom_Colonne_Libelle = _strColonneLibelle;
            _frmPicker.Code_Initial = txt_Code.Text;
            _frmPicker.Options_Visible = false;
            // Options_Visible becomes true when any option or filter is stored, and every stored
            // entry is passed again at each opening.
            if (_tabOptions.Count > 0)
            {
                _frmPicker.Options_Visible = true;
                foreach (sOptionPicker x in _tabOptions.Values)
                {
                    _frmPicker.Ajoute_Option(x.Code, x.Label, x.Etat, x.Filtre,x.RelationFiltreLier,x.ColonneLier,x.FiltreLier);
                }
            }

            if (_tabFiltre.Count > 0)
            {
                _frmPicker.Options_Visible = true;
                foreach (sFiltrePicker x in _tabFiltre.Values)
                {
                    _frmPicker.Ajoute_Filtre_Code_Libelle(x.iCode, x.Libelle, x.NomChampCodeFiltrage, x.NomChampLibFiltrage, x.LibChampCodeFiltrage, x.LibChampLibelleFiltrage, x.ValeurCodeDefaut, x.ValeurLibelleDefaut, x.FiltreOptionnel);
                }
            }
            _frmPicker.Titre = _strTitrePicker;
            // Formulaire_Configurer comes after every setting and entry has been passed, and
            // before positioning and Codes_Filtrer_Liste.
            _frmPicker.Formulaire_Configurer();
            var rect = new Rectangle();
            // Positioning starts from the first right button's bounds in screen coordinates.
            rect = RectangleToScreen(_RbtnBounds);

            //Ajustement de position du picker
            if (typeof(Form) == (_frmPicker.GetType().BaseType))
            {
                // Only a dialog whose class derives directly from Form is aligned: one narrower
                // than the button's right edge gets its right edge aligned with the button's, and
                // a wider one starts at the control's left edge on screen.
                if (((Form)(Object)_frmPicker).Width + (Width - _RbtnBounds.Right) < Width)
                {
                    rect.X = rect.Right - ((Form)(Object)_frmPicker).Width;
                }
                else
                {
                    rect.X = rect.Right - Width + (Width - _RbtnBounds.Right);
                }

                var tmpCtr = Screen.FromRectangle(rect);
                // When the dialog would pass the bottom of the screen's working area, the
                // rectangle is moved up by the control height plus the dialog height.
                if (rect.Bottom + _frmPicker.Height > tmpCtr.WorkingArea.Bottom)
                {
                    rect.Y -= Height + _frmPicker.Height;
                }
            }
            // The dialog's top is the rectangle's bottom: just under the button, or roughly above
            // the control after the upward shift.
            rect.Y = rect.Bottom;

            _frmPicker.Location = rect.Location;

            _frmPicker.Codes_Filtrer_Liste();
            // Modal over the parent form; only OK with at least one chosen code is applied, and
            // only the first chosen code and label are used.
            if (_frmPicker.ShowDialog(ParentForm) == DialogResult.OK)
            {
                if (_frmPicker.Code_Choisi.Length != 0)
                {
                    bool blnCancel = false;
                    // blnCancel starts false; a handler refuses the choice by setting
                    // e1.blnCancel.
                    var e1 = new eventCancelCodeLibelle(_frmPicker.Code_Choisi[0], _frmPicker.Libelle_Choisi[0], ref blnCancel);
                    if (Avant_Changement_Code != null)
                    {
                        Avant_Changement_Code(this, e1);
                    }

                    if (!e1.blnCancel)
                    {
                        // The chosen code and label are written before the lookup, which may
                        // replace the label with the table's value and raises Changement_Code when
                        // the code differs.
                        txt_Code.Text = _frmPicker.Code_Choisi[0];
                        _LibBoxText = _frmPicker.Libelle_Choisi[0];
                        f_Action_Valider_Code();
                        f_Afficher_Valeur();
                    }
                }
            }
        }

        private void Set_Focus(bool p_blnFocus)
        {
            //Permet de gerer le changement de couleur dans le cas d'une saisie ligne
            if (_blnSelectionnable)
            {
                // Only selectable pickers react: gaining selection paints Couleur_Selection and
                // hides the underline; losing it restores Couleur_Fond and the underline unless
                // one of the boxes still has focus.
                if (p_blnFocus)
                {
                    BackColor = _clrCouleurSelection;
                    _LabelUnderline = false;
                }
                else
                {
                    if (!(_blnFocusCode | _blnFocusLibelle))
                    {
                        BackColor = _clrBackColor;
                        _LabelUnderline = true;
                    }
                }
            }
        }

        private void f_Selection_Change(bool p_blnSelect)
        {
            //Eviter de boucler au niveau de l'event
            if (_blnSelectionEnCours) return;
            //eventuelle erreur de sasie
            if (Parent == null) return;

            // Keeps selection exclusive among sibling pickers. Checking rdo_Selection below raises
            // CheckedChanged, which calls back in and returns at once on the guard; clearing a
            // sibling goes through its Selectionner setter, which runs its own
            // f_Selection_Change(false) and unchecks its radio. A picker without a parent is left
            // untouched.
            _blnSelectionEnCours = true;

            _blnSelectionner = p_blnSelect;
            Set_Focus(p_blnSelect);
            if (_blnSelectionner)
            {
                foreach (Control ctr in Parent.Controls)
                {
                    // Only controls whose runtime type is exactly this class and whose Name
                    // differs are cleared; derived pickers and pickers in other containers keep
                    // their state.
                    if (typeof(VsCodeLibellePicker) == ctr.GetType())
                    {
                        if ((ctr.Name ?? "") != (Name ?? ""))
                        {
                            ((VsCodeLibellePicker)(Object)ctr).Selectionner = false;
                        }
                    }
                }
                //s'il à le gestion de selectionnable on réagit!
                if (_blnSelectionnable)
                {
                    // Selection is raised before the radio is checked.
                    if (Selection != null)
                    {
                        Selection(this, new EventArgs());
                    }

                    rdo_Selection.Checked = true;
                }
            }
            else
            {
                rdo_Selection.Checked = false;
            }
            _blnSelectionEnCours = false;
            Invalidate();

        }
        #endregion
        #region "Method"
        public static string PrepareString(string p_String)
        {
            // Quotes a value for a DataTable expression, doubling embedded single quotes: O'Neil
            // becomes 'O''Neil'. A null argument throws.
            return "'" + p_String.Replace("'", "''") + "'";
        }
        #endregion
        #region " Gestion des evenements "

        private void OnImageListHandleRecreated(object sender, EventArgs e)
        {
            // the image has been recreated so we need to re-load them
            _ImageLoaded = false;
            // and redraw
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Each paint recomputes scale and layout before drawing, in the order the positioning
            // methods need: right slots first, since the text boxes use their widths, then the
            // text boxes, then the left button, placed from the code box. Single-line mode sizes
            // the control to the code box height; multiline stretches the box to the control. The
            // child boxes paint themselves; only caption, underline and buttons are drawn here.
            f_Init_ScaleFactor();

            if (_ImageLoaded == false)
            {
                f_LoadIcons();
            }
            if (_FormatLoaded == false)
            {
                f_Init_BoxFormat();
            }
            if (txt_Code.Multiline)
            {
                txt_Code.Height = this.Height;
            }
            else
            {
                this.Height = txt_Code.Height;
            }

            f_Position_RightButtons();
            f_Position_TextBox();
            f_Position_LeftButton();


            f_Draw_Label(pe.Graphics);
            f_Draw_Buttons(pe.Graphics);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Layout is recomputed in OnPaint, so invalidating is enough.
            Invalidate();
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Records which painted button was pressed, in the priority left, right, second right,
            // so only one flag is set. The right slots ignore presses in read-only mode while the
            // left button does not, the second slot reacts only with colour display on, and a
            // press while no child control is active is ignored.
            base.OnMouseDown(e);
            if (this.DesignMode == true)
            {
                return;
            }
            //Petit tric en cas de double click !!! (dégradation en cas de non focus)
            if (this.ActiveControl == null)
            {
                return;
            }

            if (_LbtnBounds.Contains(e.X, e.Y) & _LbtnVisible & _LbtnEnabled)
            {
                _LbtnClic = true;
                Invalidate(_LbtnBounds);
            }
            else if (_RbtnBounds.Contains(e.X, e.Y) & _RbtnVisible & _RbtnEnabled & !_ReadOnly)
            {
                _RbtnClic = true;
                Invalidate(_RbtnBounds);
            }
            else if (_Rbtn2Bounds.Contains(e.X, e.Y) & _blnAfficheCouleur & !_ReadOnly)
            {
                _Rbtn2Clic = true;
                Invalidate(_Rbtn2Bounds);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.DesignMode == true)
            {
                return;
            }
            //Petit tric en cas de double click !!! (dégradation en cas de non focus)
            if (this.ActiveControl == null)
            {
                return;
            }

            // Every release while a child is active reruns the lookup, which can raise
            // Changement_Code, before any button action.
            f_Action_Valider_Code();
            // With AutoCheck, a release inside the caption rectangle selects this picker.
            if (_LabelBounds.Contains(e.Location) & _blnAutoCheck)
            {
                rdo_Selection.Checked = true;
                Set_Focus(true);
            }
            // The action follows the flag set on press; the release position is not tested.
            // Read-only pickers act without validation; editable ones must pass f_Valider_Saisie,
            // store the normalized text and then act, and on failure focus returns to the code
            // box.
            if (_LbtnClic)
            {
                _LbtnClic = false;
                Invalidate(_LbtnBounds);
                if (_ReadOnly)
                {
                    if (LeftButtonClick != null)
                    {
                        LeftButtonClick(this, new EventArgs());
                    }

                    if (Affiche_Code != null)
                    {
                        Affiche_Code(this, new eventCodeLibelle(GetCode(), GetLibelle()));
                    }

                }
                else if (f_Valider_Saisie(txt_Code.Text))
                {
                    f_ModifierBoxText(txt_Code.Text);
                    if (LeftButtonClick != null)
                    {
                        LeftButtonClick(this, new EventArgs());
                    }

                    if (Affiche_Code != null)
                    {
                        Affiche_Code(this, new eventCodeLibelle(GetCode(), GetLibelle()));
                    }

                }
                else
                {
                    txt_Code.Focus();
                }

            }
            else if (_RbtnClic)
            {
                // The first right button opens the picker dialog; it raises no RightButtonClick.
                _RbtnClic = false;
                Invalidate(_RbtnBounds);
                if (_ReadOnly)
                {
                    f_Action_Affiche_Picker();
                }
                else if (f_Valider_Saisie(txt_Code.Text))
                {
                    f_ModifierBoxText(txt_Code.Text);
                    f_Action_Affiche_Picker();
                }
                else
                {
                    txt_Code.Focus();
                }

            }
            else if (_Rbtn2Clic)
            {
                // The second right slot raises RightButton2Click.
                _Rbtn2Clic = false;
                Invalidate(_Rbtn2Bounds);
                if (_ReadOnly)
                {
                    if (RightButton2Click != null)
                    {
                        RightButton2Click();
                    }

                }
                else if (f_Valider_Saisie(txt_Code.Text))
                {
                    f_ModifierBoxText(txt_Code.Text);
                    if (RightButton2Click != null)
                    {
                        RightButton2Click();
                    }

                }
                else
                {
                    txt_Code.Focus();
                }
            }

        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Hand cursor over the visible enabled left or right button; the second right slot
            // keeps the default cursor.
            if (_LbtnVisible & _LbtnEnabled & _LbtnBounds.Contains(e.X, e.Y))
            {
                Cursor = Cursors.Hand;
            }
            else if (_RbtnVisible & _RbtnEnabled & _RbtnBounds.Contains(e.X, e.Y))
            {
                Cursor = Cursors.Hand;
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Evenement lié à la saisie au clavier
        /// </summary>
        private void txt_Code_KeyDown(object sender, KeyEventArgs e)
        {
            //Appel event utilisateur
            if (KeyDown != null)
            {
                // The host sees the key first and stops all handling below by setting Handled.
                KeyDown(this, e);
            }
            if (e.Handled)
            {
                return;
            }
            // Reset on every key, so only the key just pressed can mark a keypad decimal.
            _KeyDecimalPress = false;
            if (_ReadOnly)
            {


                // Read-only: Enter moves on, Ctrl+A selects all and Ctrl+C copies; every other
                // key, including A and C without Control, is swallowed.
                switch (e.KeyValue)
                {
                    case (int)Keys.Control:
                        break;

                    //Cas Touche ENTREE
                    case (int)Keys.Enter:
                        // SelectNextControl moves forward from this picker through tab stops,
                        // entering nested containers and wrapping at the end; ParentForm must
                        // exist.
                        ParentForm.SelectNextControl(this, true, true, true, true);
                        e.Handled = true;
                        break;

                    case (int)Keys.A:
                        if (e.Control)
                        {
                            txt_Code.SelectAll();
                        };
                        e.Handled = true;
                        break;

                    case (int)Keys.C:
                        if (e.Control)
                        {
                            txt_Code.Copy();
                        };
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
                    case (int)Keys.Escape:
                        {
                            // Escape discards typed text by redisplaying the stored value and
                            // clears the selection.
                            f_Afficher_Valeur();
                            txt_Code.SelectionLength = 0;
                            e.Handled = true;
                            break;
                        }

                    // Enter on a single-line box validates: valid text moves focus on, so
                    // Validating runs the lookup, and invalid text stays focused after its
                    // warning; a multiline box keeps Enter as a newline.
                    case (int)Keys.Enter:
                        {
                            //Champ multiline : comportement standard
                            if (!txt_Code.Multiline)
                            {
                                if (f_Valider_Saisie(txt_Code.Text))
                                {
                                    ParentForm.SelectNextControl(this, true, true, true, true);
                                }
                                else
                                {
                                    txt_Code.Focus();
                                }
                                e.Handled = true;
                            }
                            break;
                        }

                    case (int)Keys.Decimal:
                        {
                            // Flags the numeric keypad decimal key so KeyPress can turn its
                            // character into the culture's separator.
                            _KeyDecimalPress = true;
                            break;
                        }

                    case (int)Keys.A:
                        {
                            if (e.Control)
                            {
                                txt_Code.SelectAll();
                                e.Handled = true;
                            }
                            break;
                        }

                }
            }
        }

        /// <summary>
        /// Gestion de l'evenemnt touch pressée ou non, ayant une action sur la box de text sous jacente
        /// </summary>
        protected virtual void txt_Code_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Read-only swallows every character. For numbers only digits, the culture's negative
            // sign and group separator, control characters such as backspace or paste shortcuts
            // and, for decimals, the decimal separator get through; accepted characters also reach
            // the host's KeyPress, while rejected ones are marked handled and never reach the box.
            if (_ReadOnly)
            {
                e.Handled = true;
            }
            else
            {

                switch (_BoxDataType)
                {

                    case eTextBoxDataType.Integer:
                        {
                            //Permet de controler la saisie
                            if (char.IsDigit(e.KeyChar) ||
                               e.KeyChar.ToString() == _NumberInfo.NegativeSign ||
                                e.KeyChar.ToString() == _NumberInfo.NumberGroupSeparator ||
                               char.IsControl(e.KeyChar))
                            {
                                if (this.KeyPress != null)
                                {
                                    this.KeyPress(this, e);
                                }
                            }
                            else
                            {
                                e.Handled = true;
                            }

                            break;
                        }

                    case eTextBoxDataType.Decimal:
                        {
                            if (char.IsDigit(e.KeyChar) ||
                                e.KeyChar.ToString() == _NumberInfo.NegativeSign ||
                                e.KeyChar.ToString() == _NumberInfo.NumberDecimalSeparator ||
                                e.KeyChar.ToString() == _NumberInfo.NumberGroupSeparator ||
                                char.IsControl(e.KeyChar))
                            {
                                if (this.KeyPress != null)
                                {
                                    this.KeyPress(this, e);
                                }
                            }
                            else if (_KeyDecimalPress)
                            {
                                // A keypad decimal key is rewritten to the first character of the
                                // culture's decimal separator, so under a comma culture the keypad
                                // point types a comma.
                                e.KeyChar = _NumberInfo.NumberDecimalSeparator.ToCharArray()[0];
                                if (this.KeyPress != null)
                                {
                                    this.KeyPress(this, e);
                                }
                            }
                            else
                            {
                                e.Handled = true;
                            }
                            break;
                        }

                    default:
                        {
                            //Control normal pat le parent!!!!
                            if (this.KeyPress != null)
                            {
                                // String and time types accept every character.
                                this.KeyPress(this, e);
                            }

                            break;
                        }

                }

            }
        }

        private void txt_Code_KeyUp(object sender, KeyEventArgs e)
        {
            // Up and Down are marked handled and not passed on; every other key goes to the host's
            // KeyUp.
            switch (e.KeyValue)
            {
                case (int)Keys.Up:
                    {
                        e.Handled = true;
                        break;
                    }

                case (int)Keys.Down:
                    {
                        e.Handled = true;
                        break;
                    }

                default:
                    {
                        //Control normal pat le parent!!!!
                        if (this.KeyUp != null)
                        {
                            this.KeyUp(this, e);
                        }

                        break;
                    }

            }
        }
        private void txt_Code_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the code box. In edit mode the text must pass
            // f_Valider_Saisie and the lookup must find the code or see it blank; otherwise Cancel
            // keeps focus in the box. The host's Validating runs only after a successful lookup
            // and can still cancel through the same arguments, and a read-only picker passes
            // without any lookup.
            _DataEntryValidated = false;

            if (_ReadOnly == false)
            {
                if (f_Valider_Saisie(txt_Code.Text))
                {
                    f_Action_Valider_Code();
                    if (_blnSelectionValide)
                    {
                        if (Validating != null)
                        {
                            Validating(this, e);
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void txt_Code_Validated(object sender, EventArgs e)
        {
            // The typed text is normalized into BoxText first, then the display is refreshed from
            // the stored value.
            _DataEntryValidated = true;
            f_ModifierBoxText(txt_Code.Text);
            f_Afficher_Valeur();
            // Raised to the host after the value is stored, so its handlers read the final
            // BoxText.
            if (Validated != null)
            {
                Validated(this, e);
            }
        }
        #endregion

        #region " Gestion des evenements sur le binding"
        private void OnBindingFormat_String(object sender, ConvertEventArgs cevent)
        {
            // DBNull from the source shows as empty text; other values pass unchanged.
            if (cevent.Value is DBNull)
            {
                cevent.Value = "";
            }
        }

        private void OnBindingParse_String(object sender, ConvertEventArgs cevent)
        {

        }

        private void OnBindingFormat_Integer(object sender, ConvertEventArgs cevent)
        {
            // Turns the source value into the plain digits of BoxText: DBNull gives "0", integral
            // types convert directly, decimal or double are truncated toward zero (12.9 gives
            // "12"), and anything else is parsed from its text, which throws when that text is not
            // an integer.
            long _value = 0;

            if (cevent.Value is DBNull)
            {
                _value = 0;
            }
            else if (cevent.Value is int || cevent.Value is short || cevent.Value is long)
            {
                _value = Convert.ToInt64(cevent.Value);
            }
            else if (cevent.Value is decimal || cevent.Value is double)
            {
                _value = (long)Convert.ToDouble(cevent.Value);
            }
            else
            {
                _value = long.Parse(cevent.Value.ToString());
            }

            cevent.Value = f_Format_Integer_ISO(_value);
        }

        private void OnBindingParse_Integer(object sender, ConvertEventArgs cevent)
        {
            // Empty text goes back as 0; for a non-string target the stored digits are parsed as
            // an int.
            if (cevent.Value.ToString() == "")
            {
                cevent.Value = 0;
            }
            else if (cevent.DesiredType != typeof(string))
            {
                cevent.Value = int.Parse(cevent.Value.ToString());
            }

        }

        private void OnBindingFormat_Decimal(object sender, ConvertEventArgs cevent)
        {
            // DBNull gives "0", numeric types go through double, other values are parsed in the
            // current culture; the result is the dot form from f_Format_Decimal_ISO.
            double _double = default(double);
            if (cevent.Value is DBNull)
            {
                _double = 0;
            }
            else if (cevent.Value is decimal || cevent.Value is double || cevent.Value is int || cevent.Value is short || cevent.Value is long)
            {
                _double = Convert.ToDouble(cevent.Value);
            }
            else
            {
                _double = double.Parse(cevent.Value.ToString());
            }

            cevent.Value = f_Format_Decimal_ISO(_double);
        }

        private void OnBindingParse_Decimal(object sender, ConvertEventArgs cevent)
        {
            // Parsed with the invariant culture because the stored form always uses a dot, so
            // "12.5" gives 12.5m in any culture.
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
        #region "Gestion des évenements standardmodif """
        private void txt_Code_MouseHover(object sender, EventArgs e)
        {
            // The tip is reassigned on every hover, so it follows the current text.
            if (_ToolTip != null)
            {
                if (txt_Code.Text.Length == 0)
                {
                    _ToolTip.SetToolTip(txt_Code, _LeftUnit + " " + _RightUnit);
                }
                else
                {
                    _ToolTip.SetToolTip(txt_Code, txt_Code.Text);
                }
            }
        }

        private void txt_Code_GotFocus(object sender, EventArgs e)
        {
            // String boxes get the caret at the end with no selection. With AutoCheck, checking a
            // radio that was not yet checked raises CheckedChanged, which runs f_Selection_Change
            // and deselects the siblings.
            _blnFocusCode = true;
            if (_blnAutoCheck)
            {
                _blnSelectionner = true;
                rdo_Selection.Checked = true;
            }

            if (_BoxDataType == eTextBoxDataType.String)
            {
                txt_Code.SelectionStart = txt_Code.Text.Length;
                txt_Code.SelectionLength = 0;
            }
        }

        protected virtual void txt_Code_Enter(object sender, EventArgs e)
        {
            // Virtual so a derived picker can change entry behaviour; the focus flag and AutoCheck
            // are handled as in GotFocus.
            if (_SelectOnFocus)
            {
                SelectAll();
            }
            _blnFocusCode = true;
            if (_blnAutoCheck)
            {
                _blnSelectionner = true;
                rdo_Selection.Checked = true;
            }
        }

        protected virtual void txt_Code_Click(object sender, EventArgs e)
        {
            // With SelectOnFocus each click selects all instead of being forwarded; otherwise the
            // control's own Click is raised through OnClick.
            if (_SelectOnFocus)
            {
                SelectAll();
            }
            else
            {
                this.OnClick(e);
            }

            _blnFocusCode = true;
            if (_blnAutoCheck)
            {
                _blnSelectionner = true;
                rdo_Selection.Checked = true;
            }
        }

        private void txt_Code_TextChanged(object sender, EventArgs e)
        {
            // For String type every keystroke is copied into BoxText at once, which redisplays
            // and, when bound, writes to the source; numeric types wait for validation, and the
            // host's TextChanged is raised only for String.
            if (_BoxDataType == eTextBoxDataType.String)
            {
                this.f_ModifierBoxText_String(this.txt_Code.Text);
                if (this.TextChanged != null)
                {
                    this.TextChanged(this, e);
                }
            }
        }

        private void rdo_Selection_CheckedChanged(object sender, EventArgs e)
        {
            // Both user clicks and code that sets Checked end up here.
            f_Selection_Change(rdo_Selection.Checked);
        }

        private void txt_Code_Leave(object sender, EventArgs e)
        {
            // Clearing the flag lets a later deselection restore the background once neither box
            // has focus.
            _blnFocusCode = false;
        }

        private void txt_Libelle_GotFocus(object sender, EventArgs e)
        {
            _blnFocusLibelle = true;
            if (_blnAutoCheck)
            {
                _blnSelectionner = true;
                rdo_Selection.Checked = true;
            }
        }

        private void txt_Libelle_Click(object sender, EventArgs e)
        {
            _blnFocusLibelle = true;
            if (_blnAutoCheck)
            {
                _blnSelectionner = true;
                rdo_Selection.Checked = true;
            }
        }

        private void txt_Libelle_Leave(object sender, EventArgs e)
        {
            _blnFocusLibelle = false;
        }

        private void VsCodeLibellePicker_KeyDown(object sender, KeyEventArgs e)
        {
            // Attached to both boxes, and on the code box it runs after txt_Code_KeyDown: F7 opens
            // the dialog as the right button does and F8 raises Affiche_Code as the left button
            // does, each only while that button is visible and enabled. Unlike the mouse path, no
            // validation runs first, and F8 raises no LeftButtonClick.
            switch (e.KeyCode)
            {
                case Keys.F7:
                    {
                        f_Action_RbtnClic();
                        e.Handled = true;
                        break;
                    }

                case Keys.F8:
                    {
                        f_Action_LbtnClic();
                        e.Handled = true;
                        break;
                    }
            }
        }

        protected void f_Action_LbtnClic()
        {
            // Protected so a derived picker can trigger the left-button action.
            if (!(_LbtnVisible && _LbtnEnabled))
            {
                return;
            }

            if (Affiche_Code != null)
            {
                Affiche_Code(this, new eventCodeLibelle(GetCode(), GetLibelle()));
            }
        }

        protected void f_Action_RbtnClic()
        {
            if (!(_RbtnVisible && _RbtnEnabled))
            {
                return;
            }

            f_Action_Affiche_Picker();
        }

        private void rdo_Selection_MouseDown(object sender, MouseEventArgs e)
        {
            // The radio has AutoCheck off, so a press on a selectable picker is recorded here and
            // its release checks the radio.
            if (this._blnSelectionnable && !this._blnReadOnly)
            {
                this._blnClickRdoDown = true;
            }
        }

        private void rdo_Selection_MouseUp(object sender, MouseEventArgs e)
        {
            // The release checks the radio even when the pointer has left it, which raises
            // CheckedChanged and selects this picker.
            if (this._blnClickRdoDown)
            {
                this._blnClickRdoDown = false;
                this.rdo_Selection.Checked = true;
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// Information concernant les filtres additif pour le picker
        /// </summary>
        /// <remarks></remarks>
        #region Structure
        struct sFiltrePicker
        {
            /// <summary>
            /// One search filter kept in _tabFiltre under iCode and passed field by field to the
            /// dialog's Ajoute_Filtre_Code_Libelle.
            /// </summary>
            public int iCode;
            public string Libelle;
            public string NomChampCodeFiltrage;
            public string NomChampLibFiltrage;
            public string LibChampCodeFiltrage;
            public string LibChampLibelleFiltrage;
            public string ValeurCodeDefaut;
            public string ValeurLibelleDefaut;
            public string FiltreOptionnel;
        }

        /// <summary>
        /// Structure lié aux option du picker, utiliser lorsque le dropdown est afficher
        /// </summary>
        /// <remarks></remarks>
        struct sOptionPicker
        {
            /// <summary>
            /// One option kept in _tabOptions under Code and passed field by field to the dialog's
            /// Ajoute_Option.
            /// </summary>
            public int Code;
            public string Label;
            public bool Etat;
            public string Filtre;
            public string RelationFiltreLier;
            public string ColonneLier;
            public string FiltreLier;
        }
        #endregion
    }
}
