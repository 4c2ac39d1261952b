/*
 * A Windows Forms user control for entering a duration. The duration is stored as a whole number
 * of minutes and shown either as hours plus minutes or as days. Two NumericUpDown boxes take
 * input, and two read-only TextBoxes mirror them; the ReadOnly property decides which pair is
 * visible. Setting BoxDuration clamps the value and pushes it into the boxes through
 * f_Afficher_Duration. Key handling and validation read the boxes back through f_Valider_Saisie.
 * Layout and the painted labels are recomputed on every paint from the width properties and the
 * parent form's scale factors, so most setters just store a value and call Invalidate.
 */
#region Imports
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data;
#endregion

namespace CalreVo.Controls
{
    public class VSDurationBox : UserControl
    {
        //Inheritance du control 

        #region Variable
        private IContainer components;
        /// <summary>
        /// Editable box for the first unit: hours in HourMinute mode, days in Day mode.
        /// </summary>
        private NumericUpDown _upd_Unit1;
        /// <summary>
        /// Read-only mirror of the first unit, shown in place of _upd_Unit1 while ReadOnly is true;
        /// it gets the same Left and Width in f_DrawTextBox.
        /// </summary>
        private TextBox _txt_Unit1;
        private TextBox _txt_Unit2;
        /// <summary>
        /// Editable minutes box, laid out and shown only in HourMinute mode.
        /// </summary>
        private NumericUpDown _upd_Unit2;
        private string _LabelText = "";
        private bool _LabelUnderline = true;
        /// <summary>
        /// Applies only to the main label; the two unit labels are always drawn with Near
        /// alignment.
        /// </summary>
        private StringAlignment _LabelAlignment;
        private Color _BoxBackColor;
        private Color _BoxForeColor;
        private Color _BoxRoBackColor;
        private Color _BoxRoForeColor;
        /// <summary>
        /// Pen colour of the underline drawn under the main label when _LabelUnderline is true.
        /// </summary>
        private Color _LineColor;
        /// <summary>
        /// Decides how the minutes are split across the boxes and whether the second pair of boxes
        /// is shown.
        /// </summary>
        private eDurationBoxUnit _BoxUnit;
        private bool _ReadOnly;
        /// <summary>
        /// Duration in minutes. The BoxDuration setter keeps it between _MinValue and _MaxValue,
        /// and f_Valider_Saisie writes it directly.
        /// </summary>
        private int _BoxDuration;
        private int _MinValue;
        private int _MaxValue;
        /// <summary>
        /// One StringFormat reused for all three labels. Its Alignment is reset before each
        /// DrawString, and this control disposes it in f_Liberer_Ressources.
        /// </summary>
        private StringFormat _LabelFormat;
        private string _Unit1LabelText = "";
        private string _Unit2LabelText = "";
        private int _Unit1LabelWidth = 50;
        private int _Unit2LabelWidth = 50;
        /// <summary>
        /// Box widths are in unscaled pixels and are multiplied by _XScaleFactor in f_DrawTextBox,
        /// while the label widths are used as they are.
        /// </summary>
        private int _Box1Width = 80;
        private int _Box2Width = 40;
        /// <summary>
        /// Recomputed from _BoxUnit in f_DrawTextBox and read by f_DrawLabel, so it is current only
        /// after a layout pass in OnPaint.
        /// </summary>
        private bool _Unit2Visible;
        /// <summary>
        /// Set in OnPaint from the parent form's auto-scale dimensions; both factors stay 1 until
        /// the first paint.
        /// </summary>
        private float _XScaleFactor = 1f;
        private float _YScaleFactor = 1f;
        /// <summary>
        /// Set true while f_Afficher_Duration or f_Valider_Saisie move values between _BoxDuration
        /// and the boxes, and set false again at their end.
        /// </summary>
        private bool _Validation_en_cours;
        /// <summary>
        /// Binding created by BindData, kept so its Format and Parse handlers can be detached when
        /// the control is disposed.
        /// </summary>
        private Binding _BindData;
        #endregion

        public VSDurationBox()
        {
            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
            // Must follow InitializeComponent, because it sets colours and visibility on the child
            // boxes created there.
            InitializeProperties();
        }

        //Contrôle remplaçant la méthode Dispose pour nettoyer la liste des composants.
        protected override void Dispose(bool disposing)
        {
            if ((disposing && components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true; it detaches the binding handlers and disposes
            // the label StringFormat.
            f_Liberer_Ressources();
            base.Dispose(disposing);
        }

        #region Wrapper control

        /// <summary>
        /// Valeur 1
        /// </summary> 
        internal virtual NumericUpDown upd_Unit1
        {
            // Synchronized makes each accessor lock on this instance, so reads and swaps of the
            // wrapped box are serialized with the other synchronized accessors of the same
            // control.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _upd_Unit1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                //Suppression des gestionnaires d'event AVANT l'assignation de la valeur.
                if ((_upd_Unit1 != null))
                {
                    // Detaching from the old box first means a replaced box no longer raises
                    // KeyDown, Validating, Validated or GotFocus into this control.
                    _upd_Unit1.KeyDown -= upd_x_KeyDown;
                    _upd_Unit1.Validating -= upd_x_Validating;
                    _upd_Unit1.Validated -= upd_x_Validated;
                    _upd_Unit1.GotFocus -= upd_x_GotFocus;
                }

                _upd_Unit1 = value;
                //Ajout des gestionnaires d'event APRES l'assignation de la valeur.
                if ((_upd_Unit1 != null))
                {
                    // Both NumericUpDowns share the same four handlers; the handlers tell the
                    // boxes apart through sender where they need to.
                    _upd_Unit1.KeyDown += upd_x_KeyDown;
                    _upd_Unit1.Validating += upd_x_Validating;
                    _upd_Unit1.Validated += upd_x_Validated;
                    _upd_Unit1.GotFocus += upd_x_GotFocus;
                }
            }
        }

        /// <summary>
        /// Valeur 1 en readonly
        /// </summary> 
        internal virtual TextBox txt_Unit1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txt_Unit1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                //Suppression des gestionnaires d'event AVANT l'assignation de la valeur.
                if ((_txt_Unit1 != null))
                {
                    // The read-only boxes need only GotFocus, which pushes focus on to the next
                    // control.
                    _txt_Unit1.GotFocus -= TextBox_x_GotFocus;
                }

                _txt_Unit1 = value;
                //Ajout des gestionnaires d'event APRES l'assignation de la valeur.
                if ((_txt_Unit1 != null))
                {
                    _txt_Unit1.GotFocus += TextBox_x_GotFocus;
                }
            }
        }

        /// <summary>
        /// Valeur 2 en readonly
        /// </summary> 
        internal virtual TextBox txt_Unit2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txt_Unit2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                //Suppression des gestionnaires d'event AVANT l'assignation de la valeur.
                if ((_txt_Unit2 != null))
                {
                    _txt_Unit2.GotFocus -= TextBox_x_GotFocus;
                }

                _txt_Unit2 = value;
                //Ajout des gestionnaires d'event APRES l'assignation de la valeur.
                if ((_txt_Unit2 != null))
                {
                    _txt_Unit2.GotFocus += TextBox_x_GotFocus;
                }
            }
        }

        /// <summary>
        /// Valeur 2
        /// </summary> 
        internal virtual NumericUpDown upd_Unit2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _upd_Unit2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                //Suppression des gestionnaires d'event AVANT l'assignation de la valeur.
                if ((_upd_Unit2 != null))
                {
                    _upd_Unit2.KeyDown -= upd_x_KeyDown;
                    _upd_Unit2.Validating -= upd_x_Validating;
                    _upd_Unit2.Validated -= upd_x_Validated;
                    _upd_Unit2.GotFocus -= upd_x_GotFocus;
                }

                _upd_Unit2 = value;
                //Ajout des gestionnaires d'event APRES l'assignation de la valeur.
                if ((_upd_Unit2 != null))
                {
                    _upd_Unit2.KeyDown += upd_x_KeyDown;
                    _upd_Unit2.Validating += upd_x_Validating;
                    _upd_Unit2.Validated += upd_x_Validated;
                    _upd_Unit2.GotFocus += upd_x_GotFocus;
                }
            }
        }
        #endregion

        #region Composants Designer

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            _upd_Unit1 = new NumericUpDown();
            _upd_Unit1.KeyDown += upd_x_KeyDown;
            _upd_Unit1.Validating += upd_x_Validating;
            _upd_Unit1.Validated += upd_x_Validated;
            _upd_Unit1.GotFocus += upd_x_GotFocus;
            _upd_Unit2 = new NumericUpDown();
            _upd_Unit2.KeyDown += upd_x_KeyDown;
            _upd_Unit2.Validating += upd_x_Validating;
            _upd_Unit2.Validated += upd_x_Validated;
            _upd_Unit2.GotFocus += upd_x_GotFocus;
            _txt_Unit1 = new TextBox();
            _txt_Unit1.GotFocus += TextBox_x_GotFocus;
            _txt_Unit2 = new TextBox();
            _txt_Unit2.GotFocus += TextBox_x_GotFocus;
            ((System.ComponentModel.ISupportInitialize)_upd_Unit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_upd_Unit2).BeginInit();
            this.SuspendLayout();
            // 
            // upd_Unit1
            // 
            this._upd_Unit1.Location = new System.Drawing.Point(87, 8);
            this._upd_Unit1.Name = "_upd_Unit1";
            this._upd_Unit1.Size = new System.Drawing.Size(63, 20);
            this._upd_Unit1.TabIndex = 0;
            this._upd_Unit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // upd_Unit2
            // 
            this._upd_Unit2.Location = new System.Drawing.Point(229, 8);
            this._upd_Unit2.Name = "_upd_Unit2";
            this._upd_Unit2.Size = new System.Drawing.Size(40, 20);
            this._upd_Unit2.TabIndex = 1;
            this._upd_Unit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_Unit1
            // 
            this._txt_Unit1.Location = new System.Drawing.Point(169, 8);
            this._txt_Unit1.Name = "_txt_Unit1";
            this._txt_Unit1.ReadOnly = true;
            this._txt_Unit1.Size = new System.Drawing.Size(54, 20);
            this._txt_Unit1.TabIndex = 2;
            this._txt_Unit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_Unit2
            // 
            this._txt_Unit2.Location = new System.Drawing.Point(275, 8);
            this._txt_Unit2.Name = "_txt_Unit2";
            this._txt_Unit2.ReadOnly = true;
            this._txt_Unit2.Size = new System.Drawing.Size(54, 20);
            this._txt_Unit2.TabIndex = 2;
            this._txt_Unit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // VSDurationBox
            // 
            this.Controls.Add(this._txt_Unit2);
            this.Controls.Add(this._txt_Unit1);
            this.Controls.Add(this._upd_Unit2);
            this.Controls.Add(this._upd_Unit1);
            this.Name = "VSDurationBox";
            this.Size = new System.Drawing.Size(332, 40);
            ((System.ComponentModel.ISupportInitialize)_upd_Unit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)_upd_Unit2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Init varriables
        /// <summary>
        /// Sets the paint styles, the label format, the colours and the minute range. The
        /// NumericUpDown pair starts visible and the TextBox pair hidden, which matches _ReadOnly
        /// being false.
        /// </summary>
        private void InitializeProperties()
        {
            const ControlStyles CS_STYLE = ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer;

            //Style: Dessin géré par le controle plutot que par l'OS, 
            //async pour eviter le clignotement lors d'un redessin du controle,
            //utilisation du Buffer pour eviter le clignotement du controle.
            this.SetStyle(CS_STYLE, true);

            _LabelFormat = new StringFormat();
            _LabelAlignment = StringAlignment.Near;
            _LabelFormat.Alignment = StringAlignment.Near;
            _LabelFormat.LineAlignment = StringAlignment.Center;
            // Together with NoWrap, a label too long for its rectangle stays on one line and ends
            // in an ellipsis.
            _LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
            _LabelFormat.FormatFlags = StringFormatFlags.NoWrap;

            _ReadOnly = false;

            _BoxBackColor = SystemColors.Window;
            _BoxForeColor = SystemColors.WindowText;
            // Read-only colours go only on the TextBoxes, and editable colours only on the
            // NumericUpDowns.
            _BoxRoBackColor = Color.LemonChiffon;
            _BoxRoForeColor = Color.Black;
            _LineColor = SystemColors.Window;

            upd_Unit1.BackColor = _BoxBackColor;
            upd_Unit1.ForeColor = _BoxForeColor;
            upd_Unit2.BackColor = _BoxBackColor;
            upd_Unit2.ForeColor = _BoxForeColor;
            upd_Unit1.Visible = true;
            upd_Unit2.Visible = true;

            txt_Unit1.BackColor = _BoxRoBackColor;
            txt_Unit1.ForeColor = _BoxRoForeColor;
            txt_Unit2.BackColor = _BoxRoBackColor;
            txt_Unit2.ForeColor = _BoxRoForeColor;
            txt_Unit1.Visible = false;
            txt_Unit2.Visible = false;

            _BoxUnit = eDurationBoxUnit.HourMinute;
            //Minutes minimum
            _MinValue = 0;
            //Durée max (366 jours) : 
            _MaxValue = 8784 * 60;
        }
        /// <summary>
        /// The null checks cover a control that never had BindData called and a StringFormat that
        /// was never created.
        /// </summary>
        private void f_Liberer_Ressources()
        {
            //Severance des handlers
            if ((_BindData != null))
            {
                _BindData.Format -= OnBindingFormat;
                _BindData.Parse -= OnBindingParse;
            }
            if ((_LabelFormat != null))
            {
                _LabelFormat.Dispose();
            }
        }
        #endregion

        #region Proprietes
        /// <summary>
        /// Hides the inherited Text with a getter that always returns an empty string and no
        /// setter, and keeps it out of the Properties window and designer serialization; the value
        /// is read through BoxDuration instead.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string Text
        {
            get { return ""; }
        }

        /// <summary>
        /// Indique la durée en minutes dans la boite de saisie.
        /// </summary>
        [Browsable(false), DefaultValue(0)]
        public int BoxDuration
        {
            get { return _BoxDuration; }
            set
            {
                // Clamps out-of-range input instead of rejecting it: -5 becomes 0, and 600000
                // becomes 527040.
                if (value < _MinValue)
                {
                    value = _MinValue;
                }
                else if (value > _MaxValue)
                {
                    value = _MaxValue;
                }

                _BoxDuration = value;
                // Refreshes both box pairs on every set, even when the value has not changed.
                f_Afficher_Duration();
            }
        }

        /// <summary>
        /// Indique l'unité de duration de la boite de saisie.
        /// </summary>
        [Category("Box"), DefaultValue(eDurationBoxUnit.HourMinute), Description("Unité de durée en saisie.")]
        public eDurationBoxUnit BoxUnit
        {
            get { return _BoxUnit; }
            // Only stores the unit. Box values and maxima change the next time f_Afficher_Duration
            // runs, and the layout follows on the next paint.
            set { _BoxUnit = value; }
        }

        /// <summary>
        /// Indique le style de la bordure du controle.
        /// </summary>
        [Category("Box"), DefaultValue(typeof(BorderStyle), "Fixed3D"), Description("Style de la bordure du controle.")]
        public BorderStyle BorderStyle
        {
            // The getter reads the first box only; the setter writes all four boxes so they stay
            // alike.
            get { return upd_Unit1.BorderStyle; }
            set
            {
                upd_Unit1.BorderStyle = value;
                upd_Unit2.BorderStyle = value;
                txt_Unit1.BorderStyle = value;
                txt_Unit2.BorderStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Indique la largeur de la partie 'Unité 1' du controle.
        /// </summary>
        [Category("Box"), Localizable(true), DefaultValue(80), Description("Largeur de la partie 'Unité 1' du controle.")]
        public int Box1Width
        {
            get { return _Box1Width; }
            set { _Box1Width = value; this.Invalidate(); }
        }

        /// <summary>
        /// Indique la largeur de la partie 'Unité 2' du controle.
        /// </summary>
        [Category("Box"), Localizable(true), DefaultValue(40), Description("Largeur de la partie 'Unité 2' du controle.")]
        public int Box2Width
        {
            get { return _Box2Width; }
            set { _Box2Width = value; this.Invalidate(); }
        }

        /// <summary>
        /// Texte du libellé devant la boite de saisie de la valeur.
        /// </summary>
        [Category("Libellé"), Localizable(true), DefaultValue(""), Description("Texte du libellé devant la boite de saisie de la valeur.")]
        public string LabelText
        {
            get { return _LabelText; }
            set { _LabelText = value; this.Invalidate(); }
        }

        /// <summary>
        /// Texte du libellé derrière la boite de saisie 1.
        /// </summary>
        [Category("Libellé"), Localizable(true), DefaultValue(""), Description("Texte du libellé derrière la boite de saisie 1.")]
        public string Unit1LabelText
        {
            get { return _Unit1LabelText; }
            set { _Unit1LabelText = value; this.Invalidate(); }
        }

        /// <summary>
        /// Texte du libellé derrière la boite de saisie 2.
        /// </summary>
        [Category("Libellé"), Localizable(true), DefaultValue(""), Description("Texte du libellé derrière la boite de saisie 2.")]
        public string Unit2LabelText
        {
            get { return _Unit2LabelText; }
            set { _Unit2LabelText = value; this.Invalidate(); }
        }

        /// <summary>
        /// Indique si le libellé doit être souligné.
        /// </summary>
        [Category("Libellé"), DefaultValue(true), Description("Indique si le libellé doit être souligné.")]
        public bool LabelUnderLine
        {
            get { return _LabelUnderline; }
            set { _LabelUnderline = value; this.Invalidate(); }
        }

        /// <summary>
        /// Indique la largeur de la partie 'libellé Unité 1' du controle.
        /// </summary>
        [Category("Libellé"), Localizable(true), DefaultValue(50), Description("Largeur de la partie 'libellé Unité 1' du controle.")]
        public int Unit1LabelWidth
        {
            get { return _Unit1LabelWidth; }
            set { _Unit1LabelWidth = value; this.Invalidate(); }
        }

        /// <summary>
        /// Indique la largeur de la partie 'libellé Unité 2' du controle.
        /// </summary>
        [Category("Libellé"), Localizable(true), DefaultValue(50), Description("Largeur de la partie 'libellé Unité 2' du controle.")]
        public int Unit2LabelWidth
        {
            get { return _Unit2LabelWidth; }
            set { _Unit2LabelWidth = value; this.Invalidate(); }
        }

        /// <summary>
        /// Indique l'alignement horizontal du libellé.
        /// </summary>
        [Category("Libellé"), DefaultValue(StringAlignment.Near), Description("Alignement horizontal du libellé.")]
        public StringAlignment LabelAlignment
        {
            get { return _LabelAlignment; }
            set { _LabelAlignment = value; this.Invalidate(); }
        }

        /// <summary>
        /// Indique la couleur d'arrière-plan de la boite de saisie.
        /// </summary>
        [Category("Couleurs"), DefaultValue(typeof(Color), "Window"), Description("Indique la couleur d'arrière-plan de la boite de saisie.")]
        public Color BoxBackColor
        {
            get { return _BoxBackColor; }
            // Applied to the child boxes at once, so no repaint of this control is needed.
            set { _BoxBackColor = value; upd_Unit1.BackColor = value; upd_Unit2.BackColor = value; }
        }

        /// <summary>
        /// Indique la couleur du texte de la valeur dans la boite de saisie.
        /// </summary>
        [Category("Couleurs"), DefaultValue(typeof(Color), "WindowText"), Description("Indique la couleur du texte de la valeur dans la boite de saisie.")]
        public Color BoxForeColor
        {
            get { return _BoxForeColor; }
            set { _BoxForeColor = value; upd_Unit1.ForeColor = value; upd_Unit2.ForeColor = value; }
        }

        /// <summary>
        /// Indique la couleur d'arrière-plan de la boite de saisie lorsque le controle est en lecture seule.
        /// </summary>
        [Category("Couleurs"), DefaultValue(typeof(Color), "LemonChiffon"), Description("Indique la couleur d'arrière-plan de la boite de saisie lorsque le controle est en lecture seule.")]
        public Color BoxRoBackColor
        {
            get { return _BoxRoBackColor; }
            set { _BoxRoBackColor = value; txt_Unit1.BackColor = value; txt_Unit2.BackColor = value; }
        }

        /// <summary>
        /// Indique la couleur du texte de la valeur dans la boite de saisie lorsque le controle est en lecture seule.
        /// </summary>
        [Category("Couleurs"), DefaultValue(typeof(Color), "Black"), Description("Indique la couleur du texte de la valeur dans la boite de saisie lorsque le controle est en lecture seule.")]
        public Color BoxRoForeColor
        {
            get { return _BoxRoForeColor; }
            set { _BoxRoForeColor = value; txt_Unit1.ForeColor = value; txt_Unit2.ForeColor = value; }
        }

        /// <summary>
        /// Indique la couleur de la ligne sous le libellé.
        /// </summary>
        [Category("Couleurs"), DefaultValue(typeof(Color), "Window"), Description("Indique la couleur de la ligne sous le libellé.")]
        public Color LineColor
        {
            get { return _LineColor; }
            // Read only by f_DrawLabel. The setter does not invalidate, so the new colour shows on
            // the next paint.
            set { _LineColor = value; }
        }

        /// <summary>
        /// indique si la valeur est en lecture seule.
        /// </summary>
        [Category("Box"), DefaultValue(false), Description("indique si la valeur est en lecture seule.")]
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                // Swaps which pair is visible; clearing Selectable keeps this control from being
                // selected while it is read-only.
                _ReadOnly = value;
                txt_Unit1.Visible = value;
                txt_Unit2.Visible = value;
                upd_Unit1.Visible = !value;
                upd_Unit2.Visible = !value;
                this.SetStyle(ControlStyles.Selectable, !value);
            }
        }
        #endregion

        //Dessine la boite de saisie
        private void f_DrawTextBox()
        {
            // Boxes are packed against the right edge. Example with scale 1, Width 332 and default
            // widths: pos_x = 332 - 80 - 50 = 202, and in HourMinute mode 202 - 40 - 50 = 112.
            int pos_x;
            // Scaled widths are rounded to the nearest pixel; for example, 80 at a factor of 1.25
            // gives 100.
            int width_1 = Convert.ToInt32(Math.Round(_Box1Width * _XScaleFactor));
            int width_2 = Convert.ToInt32(Math.Round(_Box2Width * _XScaleFactor));

            //Si on gère la durée en minute, on laisse l'option d'afficher le deuxième boitd 'unité
            if (_BoxUnit == eDurationBoxUnit.HourMinute)
            {
                _Unit2Visible = true;
            }
            else
            {
                _Unit2Visible = false;
            }

            pos_x = this.Width - width_1 - _Unit1LabelWidth;
            if (_Unit2Visible)
            {
                pos_x = pos_x - width_2 - _Unit2LabelWidth;
            }

            txt_Unit1.Visible = _ReadOnly;
            txt_Unit1.Top = 0;
            txt_Unit1.Width = width_1;
            txt_Unit1.Left = pos_x;
            txt_Unit1.Font = Font;

            upd_Unit1.Visible = !_ReadOnly;
            upd_Unit1.Top = 0;
            upd_Unit1.Width = width_1;
            upd_Unit1.Left = pos_x;
            upd_Unit1.Font = Font;

            if (_Unit2Visible)
            {
                txt_Unit2.Visible = _ReadOnly;
                txt_Unit2.Top = 0;
                // The second box starts after the first box plus Unit1LabelWidth, which leaves
                // room for the first unit label. With the numbers above, 112 + 80 + 50 = 242.
                txt_Unit2.Left = txt_Unit1.Left + txt_Unit1.Width + Unit1LabelWidth;
                txt_Unit2.Width = width_2;
                txt_Unit2.Font = Font;

                upd_Unit2.Visible = !_ReadOnly;
                upd_Unit2.Top = 0;
                upd_Unit2.Left = upd_Unit1.Left + upd_Unit1.Width + Unit1LabelWidth;
                upd_Unit2.Width = width_2;
                upd_Unit2.Font = Font;
            }
            else
            {
                // In Day mode both second boxes are hidden whatever ReadOnly says.
                upd_Unit2.Visible = false;
                txt_Unit2.Visible = false;
            }
        }

        //Affiche les libelles
        private void f_DrawLabel(Graphics g)
        {
            // Draws the main label left of the first box and a unit label right of each box.
            // Positions come from the TextBoxes, which share Left and Width with the
            // NumericUpDowns, so this works in both modes; it must run after f_DrawTextBox in the
            // same paint.
            Rectangle rect;
            SolidBrush brush;

            rect = new Rectangle();
            if (Enabled)
            {
                brush = new SolidBrush(ForeColor);
            }
            else
            {
                // Disabled controls draw all labels in GrayText.
                brush = new SolidBrush(SystemColors.GrayText);
            }

            //Le premier libellé
            rect.X = 0;
            rect.Y = 0;
            // The main label fills everything left of the first box, for example 112 pixels in
            // HourMinute mode at default widths.
            rect.Width = txt_Unit1.Left;
            rect.Height = Height;
            _LabelFormat.Alignment = _LabelAlignment;
            _LabelFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(_LabelText, Font, brush, rect, _LabelFormat);

            //Souligné du premier libellé
            if (_LabelUnderline)
            {
                Pen pen;
                // The underline runs along the bottom pixel row, from x = 0 to the end of the main
                // label area.
                Point pt1 = new Point(0, this.Height - 1);
                Point pt2 = new Point(rect.Width, this.Height - 1);

                pen = new Pen(_LineColor);
                g.DrawLine(pen, pt1, pt2);
                pen.Dispose();
            }

            //Le deuxième libellé
            rect.X = txt_Unit1.Left + txt_Unit1.Width + 2;
            rect.Y = 0;
            rect.Width = Unit1LabelWidth - 4;
            rect.Height = Height;
            _LabelFormat.Alignment = StringAlignment.Near;
            _LabelFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(_Unit1LabelText, Font, brush, rect, _LabelFormat);

            //Le troisième libellé
            if (_Unit2Visible)
            {
                rect.X = txt_Unit2.Left + txt_Unit2.Width + 2;
                rect.Y = 0;
                rect.Width = Unit2LabelWidth - 4;
                rect.Height = Height;
                _LabelFormat.Alignment = StringAlignment.Near;
                _LabelFormat.LineAlignment = StringAlignment.Center;
                g.DrawString(_Unit2LabelText, Font, brush, rect, _LabelFormat);
            }

            // A new brush is made on each paint, so it is disposed here.
            brush.Dispose();
        }

        //Affiche la duration dans la boite de saisie.
        private void f_Afficher_Duration()
        {
            // Writes _BoxDuration into both box pairs, split according to _BoxUnit.
            _Validation_en_cours = true;

            int u1, u2;
            switch (_BoxUnit)
            {
                case eDurationBoxUnit.HourMinute:
                    // Example: 135 minutes gives u1 = 2 hours and u2 = 15 minutes.
                    u1 = _BoxDuration / 60;
                    u2 = _BoxDuration % 60;
                    // Maximum is set before Value, because assigning a NumericUpDown Value outside
                    // Minimum..Maximum throws ArgumentOutOfRangeException.
                    upd_Unit1.Maximum = 8784;
                    upd_Unit2.Maximum = 59;
                    break;
                case eDurationBoxUnit.Day:
                    // Integer division drops leftover minutes: 3000 gives 3000 / 60 = 50 hours,
                    // then 50 / 24 = 2 days, and the remaining 120 minutes are not shown.
                    u1 = _BoxDuration / 60 / 24;
                    u2 = 0;
                    upd_Unit1.Maximum = 366;
                    break;
                default:
                    // Any other unit value shows zero in both boxes.
                    u1 = 0;
                    u2 = 0;
                    break;
            }
            upd_Unit1.Value = u1;
            upd_Unit2.Value = u2;
            // The TextBoxes get the same numbers, so the read-only view matches the editable one.
            txt_Unit1.Text = Convert.ToString(u1);
            txt_Unit2.Text = Convert.ToString(u2);
            this.Invalidate();

            _Validation_en_cours = false;
        }

        //Retourne 'vrai' si il n'y a pas d'erreur
        private bool f_Valider_Saisie()
        {
            // Reads both NumericUpDowns, caps each part to its unit range, rebuilds the minute
            // total and stores it.
            int u1, u2, value;
            bool problem = false;

            _Validation_en_cours = true;

            // Value is a decimal and is rounded to the nearest integer before use.
            u1 = Convert.ToInt32(Math.Round(upd_Unit1.Value));
            u2 = Convert.ToInt32(Math.Round(upd_Unit2.Value));

            switch (_BoxUnit)
            {
                case eDurationBoxUnit.HourMinute:
                    // Parts above the unit limits are capped and flagged, so the boxes are
                    // rewritten below.
                    if (u1 > 8784)
                    {
                        u1 = 8784;
                        problem = true;
                    }
                    if (u2 > 59)
                    {
                        u2 = 59;
                        problem = true;
                    }
                    // Example: 3 hours and 45 minutes give 3 * 60 + 45 = 225.
                    value = u1 * 60 + u2;
                    break;
                case eDurationBoxUnit.Day:
                    if (u1 > 366)
                    {
                        u1 = 366;
                        problem = true;
                    }
                    // Example: 2 days give 2 * 60 * 24 = 2880 minutes; the second box is ignored
                    // in this mode.
                    value = u1 * 60 * 24;
                    break;
                default:
                    value = 0;
                    break;
            }

            if (value != _BoxDuration)
            {
                // Writes the field directly, so the clamp and redisplay in the BoxDuration setter
                // do not run here.
                _BoxDuration = value;
            }
            if (problem)
            {
                // Redisplays only when a part was capped, which writes the capped value back into
                // the NumericUpDowns.
                f_Afficher_Duration();
            }
            txt_Unit1.Text = Convert.ToString(u1);
            txt_Unit2.Text = Convert.ToString(u2);
            _Validation_en_cours = false;
            // Returns true on every path. Capped input is corrected on screen rather than reported
            // through the return value.
            return true;
        }
        #region Methodes publics
        /// <summary>
        /// Méthode utilisée pour lier le controle aux propriétés d'un objet.
        /// </summary>
        /// <param name="DataSource">objet à lier</param>
        /// <param name="DataMember">propriété de l'objet à lier au controle.</param>
        public void BindData(object DataSource, string DataMember)
        {
            // Binds the BoxDuration property to DataMember of DataSource; the handlers are
            // attached after the binding is added to DataBindings.
            _BindData = new Binding("BoxDuration", DataSource, DataMember);
            this.DataBindings.Add(_BindData);
            _BindData.Format += OnBindingFormat;
            _BindData.Parse += OnBindingParse;
        }
        #endregion
        #region Methodes Overrides
        /// <summary>
        /// These events hide the inherited ones. The box handlers raise them with this control, not
        /// the inner box, as sender.
        /// </summary>
        public new event KeyEventHandler KeyDown;
        public new event KeyEventHandler KeyUp;
        public new event KeyPressEventHandler KeyPress;
        public new event CancelEventHandler Validating;
        public new event EventHandler Validated;
        public event EventHandler LeftButtonClick;

        /// <summary>
        /// Computes the scale factors, matches the control's height to the first box, lays out the
        /// boxes, then draws the labels, in that order, because the labels read the box positions.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            float DPI_ScaleFactor;

            //ne devrait jamais arriver, mais prevention d'erreur pour le designer qui n'a pas de parentForm
            if ((this.ParentForm == null) || this.ParentForm.CurrentAutoScaleDimensions.IsEmpty)
            {
                _XScaleFactor = 1f;
                _YScaleFactor = 1f;
            }
            else if (this.ParentForm.AutoScaleMode == AutoScaleMode.Font)
            {
                // With Font scaling the ratio is taken against 6 by 13; for example, a width of 7
                // gives a factor of 7 / 6, about 1.17.
                _XScaleFactor = this.ParentForm.CurrentAutoScaleDimensions.Width / 6f;
                _YScaleFactor = this.ParentForm.CurrentAutoScaleDimensions.Height / 13.0f;
            }
            else if (this.ParentForm.AutoScaleMode == AutoScaleMode.Dpi)
            {
                // With Dpi scaling the ratio is taken against 96; for example, 120 DPI gives a
                // factor of 1.25.
                DPI_ScaleFactor = this.ParentForm.CurrentAutoScaleDimensions.Width / 96.0f;
                _XScaleFactor = DPI_ScaleFactor;
                _YScaleFactor = this.ParentForm.CurrentAutoScaleDimensions.Height / 96.0f;
            }
            else
            {
                _XScaleFactor = 1f;
                _YScaleFactor = 1f;
            }

            // The control's height follows the first box, so a font change resizes the whole
            // control.
            this.Height = upd_Unit1.Height;
            f_DrawTextBox();
            f_DrawLabel(pe.Graphics);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A resize repaints so the right-packed layout is recomputed for the new width.
            this.Invalidate();
        }
        #endregion

        #region Boite de saisie : Gestion des touches de saisie et validation de la saisie.
        //Key down d'une box de saisie
        private void upd_x_KeyDown(object sender, KeyEventArgs e)
        {
            // Subscribers see the key first, and setting Handled skips the built-in Escape, Return
            // and Ctrl+A handling.
            if ((KeyDown != null))
            {
                KeyDown(this, e);
            }
            if (e.Handled)
            {
                return;
            }

            switch (e.KeyValue)
            {
                case (int)Keys.Escape:
                    // Escape discards typed changes by rewriting the boxes from the stored
                    // _BoxDuration.
                    f_Afficher_Duration();
                    e.Handled = true;
                    break;
                case (int)Keys.Return:
                    // Return commits the boxes and moves focus to the next control on the parent
                    // form, so a parent form is required here.
                    if (f_Valider_Saisie())
                    {
                        ParentForm.SelectNextControl(this, true, true, true, true);
                    }
                    else
                    {
                        upd_Unit1.Focus();
                    }
                    e.Handled = true;
                    break;
                case (int)Keys.A:
                    //Ctrl + A
                    if (e.Control)
                    {
                        NumericUpDown upd = sender as NumericUpDown;
                        if (upd != null)
                        {
                            // Selects the digits of the current value; for example, a value of 12
                            // selects 2 characters.
                            upd.Select(0, upd.Value.ToString().Length);
                        }
                        e.Handled = true;
                    }
                    break;
            }
        }

        //Envoi de message de validation de la boite de saisie
        private void upd_x_Validating(object sender, CancelEventArgs e)
        {
            // Commits the boxes first, then passes the same CancelEventArgs to subscribers so they
            // can cancel focus leaving.
            if (f_Valider_Saisie())
            {
                if ((Validating != null))
                {
                    Validating(this, e);
                }
            }
            else
            {
                // Cancelling keeps focus in the box.
                e.Cancel = true;
            }
        }

        private void upd_x_Validated(object sender, EventArgs e)
        {
            if ((Validated != null))
            {
                Validated(this, e);
            }
        }

        private void OnBindingFormat(object sender, ConvertEventArgs cevent)
        {
            // A DBNull from the data source becomes 0 before it reaches the BoxDuration setter.
            if (cevent.Value is DBNull)
            {
                cevent.Value = 0;
            }
        }
        /// <summary>
        /// Leaves the value unchanged, so BoxDuration goes back to the source as it is.
        /// </summary>
        private void OnBindingParse(object sender, ConvertEventArgs cevent)
        {
        }
        #endregion

        #region Gestion pour gérer le Tab = ne selectionne que le déroulant (partie gauche)

        //Selectionne le texte de la boite, ou passe au controle suivant si elle est en lecture seule
        private void upd_x_GotFocus(object sender, EventArgs e)
        {
            // If the first box is ReadOnly, focus is pushed on to the next control instead of
            // staying; any exception, such as from a missing parent form, is swallowed.
            if (upd_Unit1.ReadOnly)
            {
                try
                {
                    ParentForm.SelectNextControl(this, true, true, true, true);
                    this.ParentForm.ActiveControl.Focus();
                }
                catch
                {
                    // ignored
                }
            }
            else
            {
                NumericUpDown upd = sender as NumericUpDown;
                if (upd != null)
                {
                    // Selects the whole number on entry so typing replaces it.
                    upd.Select(0, upd.Value.ToString().Length);
                }
            }
        }

        //Passe au controle suivant quand le focus est sur une boite en lecture seule
        private void TextBox_x_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Skips the read-only TextBoxes when tabbing; any exception, such as from a
                // missing parent form, is ignored.
                ParentForm.SelectNextControl(this, true, true, true, true);
                this.ParentForm.ActiveControl.Focus();
            }
            catch
            {
                // ignored
            }
        }
        #endregion
    }
}
