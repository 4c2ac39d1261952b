/*
 * Runs a Windows Forms detail dialog that edits one technical element record made of a code, a
 * label and a colour, all within the configuration chosen by an element number. The full
 * constructor creates two management objects. One handles the element records. The other is a
 * read-only configuration manager whose record supplies the element number, the window title and
 * the field captions. After construction, Formulaire_Configurer loads that configuration, arranges
 * the buttons, and then starts a new record, duplicates one or loads one depending on the entry
 * mode. The text boxes are copied back into the management record before validation, and several
 * comparison methods check the controls against that record to detect unsaved edits.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Derives from frmAdvDetailRoot, which supplies _oClassGestion, _ModeSaisie, _rowDetail,
    /// _oBag, the bottom panel and the three buttons used below.
    /// </summary>
    [DesignerGenerated()]
    public class frmDetailElementTech : frmAdvDetailRoot
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Components are released only on an explicit dispose; the container may be null
                // if the designer added no components.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Runs in finally so the base form is disposed even if releasing the components
                // throws.
                base.Dispose(disposing);
            }
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailElementTech));
            txt_Couleur = new CalreVo.Controls.VSTextBox();
            txt_Couleur.RightButtonClick += new EventHandler(txt_Couleur_RightButtonClick);
            txt_Couleur.RightButton2Click += new EventHandler(txt_Couleur_RightButton2Click);
            txt_Cod = new CalreVo.Controls.VSTextBox();
            txt_Lib = new CalreVo.Controls.VSTextBox();
            pan_Bas.SuspendLayout();
            SuspendLayout();
            // 
            // pan_Bas
            // 
            pan_Bas.Location = new System.Drawing.Point(0, 94);
            pan_Bas.Size = new System.Drawing.Size(527, 36);
            pan_Bas.TabIndex = 3;
            // 
            // btn_Annuler
            // 
            btn_Annuler.Location = new System.Drawing.Point(609, 7);
            btn_Annuler.TabIndex = 2;
            // 
            // btn_OK
            // 
            btn_OK.Location = new System.Drawing.Point(474, 7);
            btn_OK.TabIndex = 1;
            // 
            // btn_Suivant
            // 
            btn_Suivant.Location = new System.Drawing.Point(339, 7);
            btn_Suivant.TabIndex = 0;
            // 
            // txt_Couleur
            // 
            txt_Couleur.Autoscaling = true;
            txt_Couleur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Couleur.LabelText = "xxx";
            txt_Couleur.Location = new System.Drawing.Point(11, 64);
            txt_Couleur.MinValue = int.MinValue;
            txt_Couleur.Name = "txt_Couleur";
            txt_Couleur.Rbtn2Image = (System.Drawing.Image)resources.GetObject("txt_Couleur.Rbtn2Image");
            txt_Couleur.Rbtn2Visible = true;
            txt_Couleur.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Couleur.RbtnImage");
            txt_Couleur.RbtnVisible = true;
            txt_Couleur.ReadOnly = true;
            txt_Couleur.ShowTooltipOnText = true;
            txt_Couleur.Size = new System.Drawing.Size(402, 20);
            txt_Couleur.TabIndex = 2;
            txt_Couleur.ToolTipLButton = "";
            txt_Couleur.ToolTipRButton = "";
            txt_Couleur.ToolTipRButton2 = "";
            // 
            // txt_Cod
            // 
            txt_Cod.Autoscaling = true;
            txt_Cod.BoxWidth = 200;
            txt_Cod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txt_Cod.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Cod.LabelText = "xxx";
            txt_Cod.Location = new System.Drawing.Point(13, 12);
            txt_Cod.MaxLength = 50;
            txt_Cod.MinValue = int.MinValue;
            txt_Cod.Name = "txt_Cod";
            txt_Cod.ShowTooltipOnText = true;
            txt_Cod.Size = new System.Drawing.Size(459, 20);
            txt_Cod.TabIndex = 0;
            txt_Cod.ToolTipLButton = "";
            txt_Cod.ToolTipRButton = "";
            txt_Cod.ToolTipRButton2 = "";
            // 
            // txt_Lib
            // 
            txt_Lib.Autoscaling = true;
            txt_Lib.BoxWidth = 200;
            txt_Lib.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Lib.LabelText = "xxx";
            txt_Lib.Location = new System.Drawing.Point(13, 38);
            txt_Lib.MaxLength = 200;
            txt_Lib.MinValue = int.MinValue;
            txt_Lib.Name = "txt_Lib";
            txt_Lib.ShowTooltipOnText = true;
            txt_Lib.Size = new System.Drawing.Size(459, 20);
            txt_Lib.TabIndex = 1;
            txt_Lib.ToolTipLButton = "";
            txt_Lib.ToolTipRButton = "";
            txt_Lib.ToolTipRButton2 = "";
            // 
            // frmDetailElementTech
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(527, 130);
            Controls.Add(txt_Lib);
            Controls.Add(txt_Cod);
            Controls.Add(txt_Couleur);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmDetailElementTech";
            Text = "xxx";
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(txt_Couleur, 0);
            Controls.SetChildIndex(txt_Cod, 0);
            Controls.SetChildIndex(txt_Lib, 0);
            pan_Bas.ResumeLayout(false);
            ResumeLayout(false);
        }

        internal CalreVo.Controls.VSTextBox txt_Couleur;
        internal CalreVo.Controls.VSTextBox txt_Cod;
        internal CalreVo.Controls.VSTextBox txt_Lib;
        private bool _FormulaireModifie;
        private DirectPlanning.AppLayer.claAppDonnee _AppDonnee;
        /// <summary>
        /// Loaded in Formulaire_Configurer from the element number; its record provides
        /// NUM_ELEMENT_TECHNIQUE and the label texts used by Formulaire_Agencer.
        /// </summary>
        private claAppGestionConfigElementTechnique _oclaConfigtechnique;
        /// <summary>
        /// Set to true only by ElementTech_Row_Modifie when an existing record differs from the
        /// controls, and never reset here; read through ActualiseAffichage.
        /// </summary>
        private bool _blnActualiseAffichage;
        public claAppGestionElementTechnique ClasseGestion
        {
            get
            {
                // Typed view of the base management object; the full constructor assigns a
                // claAppGestionElementTechnique to it.
                return (claAppGestionElementTechnique)_oClassGestion;
            }
        }

        public bool ActualiseAffichage
        {
            get
            {
                return _blnActualiseAffichage;
            }
        }

        private claPaletteDP _oPalette = new claPaletteDP();
        /// <summary>
        /// Colour applied by the second colour button; White acts as a marker for no suggestion
        /// yet, so the next click asks the management object for the next colour.
        /// </summary>
        private System.Drawing.Color _CouleurFlash = System.Drawing.Color.White;
        private ToolTip _ToolTip = new ToolTip();

        /// <summary>
        /// Builds the controls only; _oClassGestion and _oclaConfigtechnique stay unassigned with
        /// this constructor.
        /// </summary>
        public frmDetailElementTech() : base()
        {
            InitializeComponent();
        }

        public frmDetailElementTech(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent, CalreVo.Kernel.claPalette p_oPalette) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            // A null palette is replaced by a fresh claPaletteDP; a non-null one must be a
            // claPaletteDP or the cast throws InvalidCastException.
            if (p_oPalette == null)
            {
                _oPalette = new claPaletteDP();
            }
            else
            {
                _oPalette = (claPaletteDP)p_oPalette;
            }

            // The title and code field name are set before InitializeComponent;
            // Formulaire_Configurer later replaces the title with the configuration label.
            _strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#1430", "Elément technique");
            _strNomChampCode = "COD_ELEMENT_TECHNIQUE";
            InitializeComponent();
            _oClassGestion = new claAppGestionElementTechnique(_oBag, _oPlanning);
            _oclaConfigtechnique = new claAppGestionConfigElementTechnique(_oBag, _oPlanning);
            // The configuration is only read here, to supply labels and the element number.
            _oclaConfigtechnique.Lecture_Seule = true;
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            txt_Couleur.LabelText = _oLocal.GetText(Asy.Id_Res, "_#0677", "Couleur");
            // Reapplies the same lengths the designer sets, 50 for the code and 200 for the label.
            txt_Cod.MaxLength = 50;
            txt_Lib.MaxLength = 200;
            // The same localised hint is used both as a standard ToolTip and as the control's own
            // ToolTipTexte.
            _ToolTip.SetToolTip(txt_Couleur, _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible"));
            txt_Couleur.ToolTipTexte = _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible");
        }

        /// <summary>
        /// Returns false and leaves the form unfilled when the configuration for p_NumElement
        /// cannot be loaded; otherwise true, even if loading the record itself fails.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_NumElement, string p_CodeElement)
        {
            base.Formulaire_Configurer(p_Mode, p_CodeElement);
            // Unloading first ensures that a configuration from an earlier call is not kept when
            // Charger fails.
            _oclaConfigtechnique.Decharger();
            if (!_oclaConfigtechnique.Charger(p_NumElement))
            {
                return false;
            }

            // Right-aligns the buttons from the panel's right edge: with a 527-wide panel and
            // 75-wide buttons, Annuler goes to 440, OK to 358 and Suivant to 276.
            btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;
            // Agencer sets the captions from the configuration first; Localiser then sets the
            // colour caption and tooltips.
            Formulaire_Agencer();
            Formulaire_Localiser();
            // Any mode other than Ajout or Duplication, such as SELECTION, loads the existing
            // record for p_CodeElement.
            if (p_Mode == eModeSaisie.Ajout)
            {
                Formulaire_Saisie_Initialiser();
            }
            else if (p_Mode == eModeSaisie.Duplication)
            {
                Formulaire_Saisie_Dupliquer(p_CodeElement);
            }
            else
            {
                Formulaire_Saisie_Charger(p_CodeElement);
            }

            _strTitreFenetre = _oclaConfigtechnique.Enregistrement.LABEL_ELEMENT_TECHNIQUE;
            _FormulaireCharge = true;
            if (txt_Cod.CanFocus)
            {
                ActiveControl = txt_Cod;
            }

            return true;
        }

        protected override void Formulaire_Agencer()
        {
            Text = _oclaConfigtechnique.Enregistrement.LABEL_ELEMENT_TECHNIQUE;
            txt_Cod.LabelText = _oclaConfigtechnique.Enregistrement.LABEL_COD_ELEMENT_TECHNIQUE;
            txt_Lib.LabelText = _oclaConfigtechnique.Enregistrement.LABEL_LIB_ELEMENT_TECHNIQUE;
            // The code is editable only while creating a record; every other mode shows it
            // read-only.
            txt_Cod.ReadOnly = _ModeSaisie != eModeSaisie.Ajout && _ModeSaisie != eModeSaisie.Duplication;
            // Selection mode also locks the label and disables both colour buttons, so nothing can
            // be edited.
            if (_ModeSaisie == eModeSaisie.SELECTION)
            {
                txt_Lib.ReadOnly = true;
                txt_Couleur.RbtnEnabled = false;
                txt_Couleur.Rbtn2Enabled = false;
            }
        }

        protected override void Formulaire_Saisie_Initialiser()
        {
            // Cancels and unloads any previous record before asking for a new one with an empty
            // code.
            _oClassGestion.Annuler();
            _oClassGestion.Decharger();
            // If no record can be created the form closes and returns before handlers are
            // attached.
            if (ClasseGestion.Ajouter((int)_oclaConfigtechnique.Enregistrement.NUM_ELEMENT_TECHNIQUE, ""))
            {
                _rowDetail = _oClassGestion.Enregistrement;
            }
            else
            {
                Close();
                return;
            }

            f_Addhandlers();
            // COULEUR holds an ARGB integer, and FromArgb rebuilds the displayed colour from it.
            txt_Couleur.BoxRoBackColor = System.Drawing.Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
            txt_Cod.BoxText = "";
            txt_Lib.BoxText = "";
            Formulaire_Agencer();
            // Resetting to White makes the first click on the second colour button fetch the next
            // colour.
            _CouleurFlash = System.Drawing.Color.White;
            _SaisieEnregistree = false;
            txt_Cod.Focus();
        }

        protected bool Formulaire_Saisie_Dupliquer(string p_CodeElement)
        {
            // On failure the method returns false and leaves the controls untouched.
            if (ClasseGestion.Dupliquer((int)_oclaConfigtechnique.Enregistrement.NUM_ELEMENT_TECHNIQUE, p_CodeElement))
            {
                Formulaire_Agencer();
                txt_Couleur.BoxRoBackColor = System.Drawing.Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
                txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_ELEMENT_TECHNIQUE;
                txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_ELEMENT_TECHNIQUE;
                // Unlike loading, duplication keeps the code editable so the copy can receive its
                // own code.
                txt_Cod.ReadOnly = false;
                // A palette colour is preset, so the second button applies it at once instead of
                // asking for the next colour.
                _CouleurFlash = _oPalette.GetCouleurEloignee().Color;
                txt_Lib.Focus();
                f_Addhandlers();
            }
            else
            {
                return false;
            }

            return true;
        }

        protected void Formulaire_Saisie_Charger(string p_CodeElement)
        {
            // A failed load or a null record returns silently, leaving the controls empty and
            // without handlers.
            if (!ClasseGestion.Charger((int)_oclaConfigtechnique.Enregistrement.NUM_ELEMENT_TECHNIQUE, p_CodeElement))
            {
                return;
            }

            if (ClasseGestion.Enregistrement is null)
            {
                return;
            }

            f_Addhandlers();
            Formulaire_Agencer();
            txt_Couleur.BoxRoBackColor = System.Drawing.Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
            txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_ELEMENT_TECHNIQUE;
            txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_ELEMENT_TECHNIQUE;
            txt_Cod.ReadOnly = true;
            // Presets the next colour so the second button can apply it on its first click.
            _CouleurFlash = ClasseGestion.Get_Couleur_Suivante();
            txt_Lib.Focus();
        }

        protected override void f_Positionne_Donnees_Formulaire()
        {
            txt_Couleur.BoxRoBackColor = System.Drawing.Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
            txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_ELEMENT_TECHNIQUE;
            txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_ELEMENT_TECHNIQUE;
        }

        protected override void f_Positionne_Donnees_Enregistrement()
        {
            txt_Cod.Validate();
            txt_Lib.Validate();
            // The code is copied back only in creation modes, matching the read-only code box in
            // the other modes.
            if (_ModeSaisie == eModeSaisie.Ajout | _ModeSaisie == eModeSaisie.Duplication)
            {
                ClasseGestion.Enregistrement.COD_ELEMENT_TECHNIQUE = txt_Cod.BoxText;
            }

            // ToArgb is the inverse of the FromArgb used when displaying, so the stored integer
            // round-trips.
            ClasseGestion.Enregistrement.COULEUR = txt_Couleur.BoxRoBackColor.ToArgb();
            ClasseGestion.Enregistrement.LIB_ELEMENT_TECHNIQUE = txt_Lib.BoxText;
        }

        /// <summary>
        /// Returns true on the first difference found. Null is treated as an empty string, and
        /// case, kana type and width are ignored, so "abc" against "ABC" is not a change.
        /// </summary>
        protected override bool f_Controle_Modification()
        {
            txt_Cod.Validate();
            txt_Lib.Validate();
            if (string.Compare(ClasseGestion.Enregistrement.COD_ELEMENT_TECHNIQUE ?? "", txt_Cod.BoxText ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
            {
                return true;
            }

            if (string.Compare(ClasseGestion.Enregistrement.LIB_ELEMENT_TECHNIQUE ?? "", txt_Lib.BoxText ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
            {
                return true;
            }

            // In creation modes a colour change counts only when both text boxes are blank. For
            // example, a duplicate whose copied code and label are left unchanged but whose colour
            // was changed returns false.
            if (_ModeSaisie == eModeSaisie.Ajout | _ModeSaisie == eModeSaisie.Duplication)
            {
                if (txt_Cod.BoxText.Trim().Length == 0 && txt_Lib.BoxText.Trim().Length == 0)
                {
                    if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
                {
                    return true;
                }
            }

            return false;
        }

        protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            int nChampErreur = -1;
            // Copies all fields, including the configuration number, into the record before
            // validation.
            ElementTech_Modifier_Row();
            // Message events are off during validation and turned back on on both return paths;
            // the last message is returned through p_strMessage instead.
            ClasseGestion.Active_Evenement_Message = false;
            if (!ClasseGestion.Valider(ref nChampErreur))
            {
                // Error field 1 focuses the code and 2 the label; any other index moves no focus.
                switch (nChampErreur)
                {
                    case 1:
                        {
                            txt_Cod.Focus();
                            break;
                        }

                    case 2:
                        {
                            txt_Lib.Focus();
                            break;
                        }
                }

                ClasseGestion.Active_Evenement_Message = true;
                p_strMessage = _oClassGestion.Dernier_Message;
                return false;
            }

            ClasseGestion.Active_Evenement_Message = true;
            return true;
        }

        private void ElementTech_Ajouter_Row()
        {
            ClasseGestion.Ajouter((int)_oclaConfigtechnique.Enregistrement.NUM_ELEMENT_TECHNIQUE, txt_Cod.BoxText);
        }

        /// <summary>
        /// Unlike f_Positionne_Donnees_Enregistrement, this writes the code whatever the mode and
        /// also sets the element number.
        /// </summary>
        private void ElementTech_Modifier_Row()
        {
            txt_Cod.Validate();
            txt_Lib.Validate();
            ClasseGestion.Enregistrement.COD_ELEMENT_TECHNIQUE = txt_Cod.BoxText;
            ClasseGestion.Enregistrement.COULEUR = txt_Couleur.BoxRoBackColor.ToArgb();
            ClasseGestion.Enregistrement.LIB_ELEMENT_TECHNIQUE = txt_Lib.BoxText;
            ClasseGestion.Enregistrement.NUM_ELEMENT_TECHNIQUE = _oclaConfigtechnique.Enregistrement.NUM_ELEMENT_TECHNIQUE;
        }

        private bool ElementTech_Row_Modifie()
        {
            txt_Cod.Validate();
            txt_Lib.Validate();
            // Only Ajout checks for any non-blank text and ignores the colour; Duplication falls
            // into the comparison branch and is checked against the copied record.
            if (_ModeSaisie == eModeSaisie.Ajout)
            {
                if (txt_Cod.BoxText.Trim().Length > 0)
                {
                    return true;
                }

                if (txt_Lib.BoxText.Trim().Length > 0)
                {
                    return true;
                }
            }
            else
            {
                if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
                {
                    _blnActualiseAffichage = true;
                    return true;
                }

                // Uses the same case-, kana- and width-insensitive comparison as
                // f_Control_Modification, with null read as empty.
                if (string.Compare(ClasseGestion.Enregistrement.COD_ELEMENT_TECHNIQUE ?? "", txt_Cod.BoxText ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                {
                    _blnActualiseAffichage = true;
                    return true;
                }

                if (string.Compare(ClasseGestion.Enregistrement.LIB_ELEMENT_TECHNIQUE ?? "", txt_Lib.BoxText ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                {
                    _blnActualiseAffichage = true;
                    return true;
                }
            }

            return false;
        }

        private void Action_Ouvrir_ColorPicker()
        {
            var oColorPicker = new frmColorPicker();
            oColorPicker.StartPosition = FormStartPosition.CenterParent ;
            oColorPicker.ShowInTaskbar = false;
            // The picker starts from the palette and the current colour; the colour changes only
            // when the dialog returns OK.
            oColorPicker.Formulaire_Configurer(_oPalette, txt_Couleur.BoxRoBackColor);
            if (oColorPicker.ShowDialog(this) == DialogResult.OK)
            {
                txt_Couleur.BoxRoBackColor = oColorPicker.CouleurChoisie;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent to the first right button of the colour box.
        /// </summary>
        private void txt_Couleur_RightButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_ColorPicker();
        }

        private void txt_Couleur_RightButton2Click(object sender, EventArgs e)
        {
            // With no suggestion yet, fetches the next colour, shows it and remembers it. Later
            // clicks never advance further; they only restore the remembered colour if the user
            // has since changed it, for example through the picker. If the fetched colour is
            // itself White, the next click fetches again.
            if (_CouleurFlash.ToArgb() == System.Drawing.Color.White.ToArgb())
            {
                txt_Couleur.BoxRoBackColor = ClasseGestion.Get_Couleur_Suivante();
                _CouleurFlash = txt_Couleur.BoxRoBackColor;
            }
            else if (txt_Couleur.BoxRoBackColor != _CouleurFlash)
            {
                txt_Couleur.BoxRoBackColor = _CouleurFlash;
            }
        }
    }
}
