/*
 * Provides the detail form for one activity record, called an operation or an activity depending
 * on the planning's service mode, with fields for its code, label, unit of work and colour.
 * Formulaire_Configurer positions the buttons, lays out and localises the form, and then
 * initialises, duplicates or loads the record. It then decides whether the unit of work may
 * change, and stores the reason in _shtCodeErreurUnite, which the unit picker button reads later.
 * Saving copies the fields into the record through f_Positionne_Donnees_Enregistrement, validates
 * them through the management object, and can then link the saved activity to a resource. The
 * shared _blnActionEnCours flag makes Action_Valider_Unite_Oeuvre return at once while the form is
 * validating or copying fields itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Data.Common;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public class frmDetailOperation : frmAdvDetailRoot
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose call, and only when
            // it exists, before the base form releases its own resources.
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Requis par le Concepteur Windows Form
        private IContainer components;

        /// <summary>
        /// Activity label, limited to 200 characters both here and again in Formulaire_Agencer.
        /// </summary>
        internal CalreVo.Controls.VSTextBox txt_Lib;
        /// <summary>
        /// Activity code, upper-cased and limited to 50 characters; Formulaire_Agencer makes it
        /// editable only when adding or duplicating.
        /// </summary>
        internal CalreVo.Controls.VSTextBox txt_Cod;
        /// <summary>
        /// Read-only box whose background colour (BoxRoBackColor) holds the activity colour; its
        /// first right button opens the colour picker and its second picks or restores a colour.
        /// </summary>
        internal CalreVo.Controls.VSTextBox txt_Couleur;
        /// <summary>
        /// Read-only label of the unit of work, filled by Action_Valider_Unite_Oeuvre; its right
        /// button either opens the unit picker or explains why the unit is locked.
        /// </summary>
        internal CalreVo.Controls.VSTextBox txt_Lib_Unite;
        /// <summary>
        /// Unit of work code typed by the user; leaving the field validates it with messages, and
        /// its left button opens the unit's detail window.
        /// </summary>
        internal CalreVo.Controls.VSTextBox txt_Cod_Unite;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Il peut être modifié en utilisant le Concepteur Windows Form.  
        // Ne le modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailOperation));
            txt_Lib = new CalreVo.Controls.VSTextBox();
            txt_Cod = new CalreVo.Controls.VSTextBox();
            txt_Couleur = new CalreVo.Controls.VSTextBox();
            txt_Couleur.RightButtonClick += new EventHandler(txt_Couleur_RightButtonClick);
            txt_Couleur.RightButton2Click += new EventHandler(txt_Couleur_RightButton2Click);
            txt_Lib_Unite = new CalreVo.Controls.VSTextBox();
            txt_Lib_Unite.RightButtonClick += new EventHandler(txt_Lib_Unite_RightButtonClick);
            txt_Cod_Unite = new CalreVo.Controls.VSTextBox();
            txt_Cod_Unite.Validated += new EventHandler(txt_Cod_Unite_Validated);
            txt_Cod_Unite.LeftButtonClick += new EventHandler(txt_Cod_Unite_LeftButtonClick);
            pan_Bas.SuspendLayout();
            SuspendLayout();
            // 
            // pan_Bas
            // 
            pan_Bas.Location = new System.Drawing.Point(0, 122);
            pan_Bas.Size = new System.Drawing.Size(581, 36);
            pan_Bas.TabIndex = 5;
            // 
            // btn_Annuler
            // 
            btn_Annuler.Location = new System.Drawing.Point(717, 6);
            btn_Annuler.TabIndex = 2;
            // 
            // btn_OK
            // 
            btn_OK.Location = new System.Drawing.Point(582, 6);
            btn_OK.TabIndex = 1;
            // 
            // btn_Suivant
            // 
            btn_Suivant.Location = new System.Drawing.Point(447, 6);
            btn_Suivant.TabIndex = 0;
            // 
            // txt_Lib
            // 
            txt_Lib.Autoscaling = true;
            txt_Lib.BoxWidth = 263;
            txt_Lib.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Lib.LabelText = "xxx";
            txt_Lib.Location = new System.Drawing.Point(13, 38);
            txt_Lib.MaxLength = 200;
            txt_Lib.MinValue = int.MinValue;
            txt_Lib.Name = "txt_Lib";
            txt_Lib.ShowTooltipOnText = true;
            txt_Lib.Size = new System.Drawing.Size(530, 20);
            txt_Lib.TabIndex = 1;
            txt_Lib.ToolTipLButton = "";
            txt_Lib.ToolTipRButton = "";
            txt_Lib.ToolTipRButton2 = "";
            // 
            // txt_Cod
            // 
            txt_Cod.Autoscaling = true;
            txt_Cod.BoxWidth = 263;
            txt_Cod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txt_Cod.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Cod.LabelText = "xxx";
            txt_Cod.Location = new System.Drawing.Point(12, 12);
            txt_Cod.MaxLength = 50;
            txt_Cod.MinValue = int.MinValue;
            txt_Cod.Name = "txt_Cod";
            txt_Cod.ShowTooltipOnText = true;
            txt_Cod.Size = new System.Drawing.Size(531, 20);
            txt_Cod.TabIndex = 0;
            txt_Cod.ToolTipLButton = "";
            txt_Cod.ToolTipRButton = "";
            txt_Cod.ToolTipRButton2 = "";
            // 
            // txt_Couleur
            // 
            txt_Couleur.Autoscaling = true;
            txt_Couleur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Couleur.LabelText = "xxx";
            txt_Couleur.Location = new System.Drawing.Point(12, 90);
            txt_Couleur.MinValue = int.MinValue;
            txt_Couleur.Name = "txt_Couleur";
            txt_Couleur.Rbtn2Image = DirectPlanning.WinLayer.My.Resources.Images.Change_Couleur;
            txt_Couleur.Rbtn2Visible = true;
            txt_Couleur.RbtnImage = (Image)resources.GetObject("txt_Couleur.RbtnImage");
            txt_Couleur.RbtnVisible = true;
            txt_Couleur.ReadOnly = true;
            txt_Couleur.ShowTooltipOnText = true;
            txt_Couleur.Size = new System.Drawing.Size(409, 20);
            txt_Couleur.TabIndex = 4;
            txt_Couleur.ToolTipLButton = "";
            txt_Couleur.ToolTipRButton = "";
            txt_Couleur.ToolTipRButton2 = "";
            // 
            // txt_Lib_Unite
            // 
            txt_Lib_Unite.Autoscaling = true;
            txt_Lib_Unite.AutoValidate = AutoValidate.EnablePreventFocusChange;
            txt_Lib_Unite.BoxWidth = 158;
            txt_Lib_Unite.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Lib_Unite.LabelText = "xxx";
            txt_Lib_Unite.Location = new System.Drawing.Point(385, 64);
            txt_Lib_Unite.MinValue = int.MinValue;
            txt_Lib_Unite.Name = "txt_Lib_Unite";
            txt_Lib_Unite.RbtnImage = (Image)resources.GetObject("txt_Lib_Unite.RbtnImage");
            txt_Lib_Unite.RbtnVisible = true;
            txt_Lib_Unite.ReadOnly = true;
            txt_Lib_Unite.ShowTooltipOnText = true;
            txt_Lib_Unite.Size = new System.Drawing.Size(177, 20);
            txt_Lib_Unite.TabIndex = 3;
            txt_Lib_Unite.ToolTipLButton = "";
            txt_Lib_Unite.ToolTipRButton = "";
            txt_Lib_Unite.ToolTipRButton2 = "";
            // 
            // txt_Cod_Unite
            // 
            txt_Cod_Unite.Autoscaling = true;
            txt_Cod_Unite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txt_Cod_Unite.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Cod_Unite.LabelText = "Unité d'œuvre";
            txt_Cod_Unite.LbtnImage = (Image)resources.GetObject("txt_Cod_Unite.LbtnImage");
            txt_Cod_Unite.LbtnVisible = true;
            txt_Cod_Unite.Location = new System.Drawing.Point(12, 64);
            txt_Cod_Unite.MaxLength = 50;
            txt_Cod_Unite.MinValue = int.MinValue;
            txt_Cod_Unite.Name = "txt_Cod_Unite";
            txt_Cod_Unite.ShowTooltipOnText = true;
            txt_Cod_Unite.Size = new System.Drawing.Size(368, 20);
            txt_Cod_Unite.TabIndex = 2;
            txt_Cod_Unite.ToolTipLButton = "";
            txt_Cod_Unite.ToolTipRButton = "";
            txt_Cod_Unite.ToolTipRButton2 = "";
            // 
            // frmDetailOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            ClientSize = new System.Drawing.Size(581, 158);
            Controls.Add(txt_Cod_Unite);
            Controls.Add(txt_Lib_Unite);
            Controls.Add(txt_Lib);
            Controls.Add(txt_Cod);
            Controls.Add(txt_Couleur);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmDetailOperation";
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(txt_Couleur, 0);
            Controls.SetChildIndex(txt_Cod, 0);
            Controls.SetChildIndex(txt_Lib, 0);
            Controls.SetChildIndex(txt_Lib_Unite, 0);
            Controls.SetChildIndex(txt_Cod_Unite, 0);
            pan_Bas.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Default palette, replaced in the main constructor by the caller's palette when one is
        /// given.
        /// </summary>
        private claPaletteDP _oPalette = new claPaletteDP();
        /// <summary>
        /// White means no reference colour is held yet; txt_Couleur_RightButton2Click then fetches
        /// the next free colour instead of restoring one.
        /// </summary>
        private Color _Couleur_Initiale = System.Drawing.Color.White;
        /// <summary>
        /// Starts empty; Formulaire_Charger_ComboBox fills it with a placeholder row followed by
        /// the planning's units.
        /// </summary>
        private dsUniteOeuvre.UNITE_OEUVREDataTable _dt_UniteOeuvre;

        /// <summary>
        /// When not null, this unit is forced into the form and the unit code becomes read-only.
        /// </summary>
        private string _strUniteOeuvre;
        /// <summary>
        /// Optional resource; if set when the record is saved, the activity is linked to it.
        /// </summary>
        private claAppGestionRessource _oClaRessource;
        private ToolTip _ToolTip = new ToolTip();
        /// <summary>
        /// Reason the unit is locked: 0 means free (picker allowed), 1 means forced by
        /// Unite_Oeuvre, 2 means linked to at least one resource, and 3 means used as a default
        /// operation.
        /// </summary>
        private short _shtCodeErreurUnite;
        private ToolTip _ToolTipCoul = new ToolTip();
        /// <summary>
        /// Last unit code written to the record; f_Positionne_Donnees_Formulaire puts it back when
        /// no unit is forced.
        /// </summary>
        private string _strCodeCourant;

        #region "Constructeurs"

        /// <summary>
        /// Builds only the controls; the bag, planning and management object set by the other
        /// constructor stay unset here.
        /// </summary>
        public frmDetailOperation() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Main constructor: takes the palette, sets the title and key column, and creates the
        /// activity management object that ClasseGestion exposes.
        /// </summary>
        public frmDetailOperation(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent, CalreVo.Kernel.claPalette p_oPalette) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            // Palette
            // pour la gestion des couleurs
            if (p_oPalette == null)
            {
                _oPalette = new claPaletteDP();
            }
            else
            {
                // The caller's palette must be a claPaletteDP, or this cast throws
                // InvalidCastException.
                _oPalette = (claPaletteDP)p_oPalette;
            }

            InitializeComponent();

            // Titre de la fenêtre
            if (p_oPlanning.Mode_Service)
            {
                // The title word depends on the planning mode: "Activité" in service mode,
                // "Opération" otherwise.
                _strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#1761", "Activité");
            }
            else
            {
                _strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#1328", "Opération");
            }
            // Tells the base form which column of the activity table holds the record code.
            _strNomChampCode = _oPlanning.dsActivite.ACTIVITE.COD_ACTIVITEColumn.ColumnName;

            _oClassGestion = new claAppGestionActivite(_oBag, _oPlanning);

            // contruit un dsUniteOeuvre vide,sert pour le combobox
            _dt_UniteOeuvre = new dsUniteOeuvre.UNITE_OEUVREDataTable();
            // Merging an empty table adds no rows to the activity dataset's unit table; only its
            // schema can be merged in.
            _oPlanning.dsActivite.UNITE_OEUVRE.Merge(_dt_UniteOeuvre, false);
            _oClaRessource = null;
            _strCodeCourant = string.Empty;

        }

        #endregion

        #region "Propriétés"

        /// <summary>
        /// Set before Formulaire_Configurer to force a unit of work; it is read both there and in
        /// f_Positionne_Donnees_Formulaire.
        /// </summary>
        public string Unite_Oeuvre
        {
            get
            {
                return _strUniteOeuvre;
            }

            set
            {
                _strUniteOeuvre = value;
            }
        }
        /// <summary>
        /// Set before saving to have Formulaire_Saisie_Enregistrer link the new activity to this
        /// resource.
        /// </summary>
        public claAppGestionRessource Ressource
        {
            get
            {
                return _oClaRessource;
            }

            set
            {
                _oClaRessource = value;
            }
        }

        /// <summary>
        /// Typed view of the base management object created in the constructor.
        /// </summary>
        public claAppGestionActivite ClasseGestion
        {
            get
            {
                return (claAppGestionActivite)_oClassGestion;
            }
        }

        #endregion

        #region "Méthodes et sub génériques"

        /// <summary>
        /// Replaces the designer's placeholder labels with localised texts; the code and label
        /// captions follow the same service-mode switch as the title.
        /// </summary>
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();

            txt_Couleur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0677", "Couleur");

            if (_oPlanning.Mode_Service)
            {
                Text = _oBag.Local.GetText(Asy.Id_Res, "_#1761", "Activité");
                txt_Cod.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1762", "Code de l'activité");
                txt_Lib.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1763", "Libellé de l'activité");
            }
            else
            {
                Text = _oBag.Local.GetText(Asy.Id_Res, "_#1328", "Opération");
                txt_Cod.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1764", "Code de l'opération");
                txt_Lib.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1765", "Libellé de l'opération");
            }
            txt_Cod_Unite.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3615", "Unité d'œuvre de la quantité à produire");


            // The same colour help text is given both to a separate ToolTip and to the control's
            // own ToolTipTexte.
            _ToolTipCoul.SetToolTip(txt_Couleur, _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible"));
            txt_Couleur.ToolTipTexte = _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible");
        }

        /// <summary>
        /// Configures the form for a mode, loads or prepares the record, then decides whether the
        /// unit of work may change and records why in _shtCodeErreurUnite.
        /// </summary>
        public override bool Formulaire_Configurer(eModeSaisie p_Mode, object p_Code = null)
        {
            // Only the mode is passed to the base; _ModeSaisie, which later steps read, is set by
            // that call.
            base.Formulaire_Configurer(p_Mode);

            // Right-aligns the buttons: Annuler sits 12 px from the panel edge, and OK and Suivant
            // each sit 7 px to the left of the previous one; with a 581 px panel and 75 px buttons
            // this gives 494, 412 and 330.
            btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;

            // Layout runs before loading so that read-only states match the mode before the fields
            // are filled.
            Formulaire_Agencer();
            Formulaire_Localiser();
            if (p_Mode == eModeSaisie.Ajout)
            {
                Formulaire_Saisie_Initialiser();
            }
            else if (p_Mode == eModeSaisie.Duplication)
            {
                // In duplication the source code must be a string.
                Formulaire_Saisie_Dupliquer((string)p_Code);
            }
            else
            {
                Formulaire_Saisie_Charger(p_Code);
            }
            txt_Cod_Unite.ToolTipTexte = string.Empty;
            _shtCodeErreurUnite = 0;
            // A forced unit overrides the loaded one; if it is not found, the silent validation
            // clears it, then the code is locked and the picker button disabled (reason 1).
            if (this.Unite_Oeuvre is not null)
            {
                txt_Cod_Unite.BoxText = this.Unite_Oeuvre;
                Action_Valider_Unite_Oeuvre(true);
                txt_Cod_Unite.ReadOnly = true;
                txt_Lib_Unite.RbtnEnabled = false;
                _ToolTip = new ToolTip();
                txt_Cod_Unite.ToolTipTexte = _oBag.Local.GetText(Asy.Id_Res, "_#1766", "L'unité d'œuvre ne peut être différente de celle de la machine sélectionnée.");
                _ToolTip.SetToolTip(this.txt_Cod_Unite, _oBag.Local.GetText(Asy.Id_Res, "_#1766", "L'unité d'œuvre ne peut être différente de celle de la machine sélectionnée."));
                _shtCodeErreurUnite = 1;
            }
            else if (_ModeSaisie == eModeSaisie.Modification)
            {
                // Pointing the association list at this activity loads its resource links before
                // counting them.
                ClasseGestion.ActiviteRessource.ActivitePrincipale = (string)p_Code;
                // With any resource link, the code is locked, but the picker button stays enabled
                // so that a click explains the lock (reason 2).
                if (ClasseGestion.ActiviteRessource.Enregistrements.Length > 0)
                {
                    txt_Cod_Unite.ReadOnly = true;
                    txt_Lib_Unite.RbtnEnabled = true;
                    _shtCodeErreurUnite = 2;
                }
                else if (ClasseGestion.Est_Operation_Defaut())
                {
                    // An activity used as a default operation is locked in the same way, with its
                    // own message (reason 3).
                    txt_Cod_Unite.ReadOnly = true;
                    txt_Lib_Unite.RbtnEnabled = true;
                    _shtCodeErreurUnite = 3;
                }
            }
            // The picker and detail-window actions do nothing until this flag is set, so events
            // raised while loading cannot open them.
            _FormulaireCharge = true;
            txt_Cod.Focus();
            return true;
        }

        /// <summary>
        /// Applies fixed length limits and mode-dependent read-only states; the base call in
        /// Formulaire_Configurer must have set _ModeSaisie first.
        /// </summary>
        protected override void Formulaire_Agencer()
        {
            txt_Cod.MaxLength = 50;
            txt_Lib.MaxLength = 200;

            // The code is a key and can be typed only for a new record, either added or
            // duplicated.
            txt_Cod.ReadOnly = !(_ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication);

            // Consultation disables every input, including both colour buttons and the unit
            // picker.
            if (_ModeSaisie == eModeSaisie.Consultation)
            {
                txt_Lib.ReadOnly = true;
                txt_Couleur.RbtnEnabled = false;
                txt_Couleur.Rbtn2Enabled = false;
                txt_Cod_Unite.ReadOnly = true;
                txt_Lib_Unite.RbtnEnabled = false;
            }
        }

        /// <summary>
        /// For a new record, the record's starting colour becomes the reference that the second
        /// colour button restores.
        /// </summary>
        protected override void Formulaire_Saisie_Initialiser()
        {
            base.Formulaire_Saisie_Initialiser();
            _Couleur_Initiale = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
        }

        public override void Formulaire_Saisie_Charger(object p_Code)
        {
            base.Formulaire_Saisie_Charger(p_Code);
            // For a loaded record, the reference is reset to White, so the first click on the
            // second colour button fetches the next free colour.
            _Couleur_Initiale = Color.White;
        }

        /// <summary>
        /// Returns false with a message when the management object rejects the record, and moves
        /// focus to the field it reports.
        /// </summary>
        protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            // retourne indice du champs en erreur
            int intIndiceErrone = 0;

            // The flag is raised while the boxes validate, so any call to
            // Action_Valider_Unite_Oeuvre during these events returns at once.
            _blnActionEnCours = true;
            txt_Cod.Validate();
            txt_Lib.Validate();
            _blnActionEnCours = false;
            // The record must hold the current field values before the management object checks
            // them.
            f_Positionne_Donnees_Enregistrement();


            _blnActionEnCours = true;
            // Message events are switched off during Valider and switched back on in both the
            // failure and the success branch.
            _oClassGestion.Active_Evenement_Message = false;
            if (!_oClassGestion.Valider(ref intIndiceErrone))
            {
                // Index 1 is the code and 2 the label; any other index moves focus nowhere.
                switch (intIndiceErrone)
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
                p_strMessage = _oClassGestion.Dernier_Message;
                _oClassGestion.Active_Evenement_Message = true;
                _blnActionEnCours = false;
                return false;
            }
            _oClassGestion.Active_Evenement_Message = true;
            _blnActionEnCours = false;

            return true;
        }

        protected override DialogResult Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            // La fonction retourne OK si tout va bien, le résultat de l'enregistrement de base sinon

            DialogResult drlRet = DialogResult.None;
            int IErreur, iFamille;


            // A base result other than OK is returned unchanged, and the resource link is then
            // skipped.
            drlRet = base.Formulaire_Saisie_Enregistrer(p_Confirmer);
            if (drlRet != DialogResult.OK)
                return drlRet;
            // Enregistre les compétences associées à cette activité
            if (_oClaRessource is not null)
            {
                // Loads family data for the activity; the comment notes that the argument is not
                // used.
                ClasseGestion.Charger_RessourceFamille(false); // paramètre = non pris en compte
                // A family identifier of -1 means none was found, and no resource link is added.
                iFamille = ClasseGestion.ActiviteFamille.getIdentifiantFamille(1);
                if (iFamille != -1)
                {
                    // Validation and saving of the association run only when Ajouter reports that
                    // the link was added.
                    if (ClasseGestion.ActiviteRessource.Ajouter(ClasseGestion.Enregistrement.COD_ACTIVITE, _oClaRessource.Enregistrement.COD_RESSOURCE, iFamille))
                    {
                        IErreur = -1;
                        ClasseGestion.ActiviteRessource.Valider(ref IErreur);
                        ClasseGestion.ActiviteRessource.Enregistrer();
                    }
                }
            }
            // OK is returned whether or not a resource link was made.
            return DialogResult.OK;
        }

        /// <summary>
        /// Builds the unit list: a placeholder row with key "0" first, then every current unit of
        /// the planning sorted by label.
        /// </summary>
        private void Formulaire_Charger_ComboBox()
        {
            // insère valeur non renseignée
            // insert des nouvelles valeurs
            var row = _dt_UniteOeuvre.InitNewRow(0.ToString());
            row.LIB_UNITE_OEUVRE = _oLocal.GetText(Asy.Id_Res, "_#1769", "<Non renseigné>");
            _dt_UniteOeuvre.AddUNITE_OEUVRERow(row);
            // An empty filter keeps all rows, sorted by the label column; CurrentRows leaves out
            // deleted rows.
            foreach (DataRow rowValeurBrut in _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.Select("", _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.LIB_UNITE_OEUVREColumn.ColumnName, DataViewRowState.CurrentRows))
            {
                row = (dsUniteOeuvre.UNITE_OEUVRERow)rowValeurBrut;
                // ImportRow copies the row into the local table, leaving the planning's table
                // unchanged.
                _dt_UniteOeuvre.ImportRow(row);
            }
        }

        /// <summary>
        /// Returns true at the first difference between the fields and the record, checked in this
        /// order: colour, unit, label, code, then the management object's own modified flag.
        /// </summary>
        protected override bool f_Controle_Modification()
        {
            _blnActionEnCours = true;
            txt_Cod.Validate();
            txt_Lib.Validate();
            txt_Cod_Unite.Validate();
            _blnActionEnCours = false;
            // Colours are compared by their ARGB integer, which is also how they are stored.
            if (!(ClasseGestion.Enregistrement.COULEUR == txt_Couleur.BoxRoBackColor.ToArgb()))
            {
                return true;
            }

            // These string comparisons ignore case, so "kg" against "KG" counts as unchanged.
            if (!(Operators.CompareString(ClasseGestion.Enregistrement.COD_UNITE_OEUVRE, txt_Cod_Unite.BoxText, true) == 0))
            {
                return true;
            }

            if (!(Operators.CompareString(ClasseGestion.Enregistrement.LIB_ACTIVITE, txt_Lib.BoxText, true) == 0))
            {
                return true;
            }

            if (!(Operators.CompareString(ClasseGestion.Enregistrement.COD_ACTIVITE, txt_Cod.BoxText, true) == 0))
            {
                return true;
            }
            if (_oClassGestion.EstModifie)
            {
                // certains paramètres supplémentaires ont changé
                return true;
            }

            // rien n'a été modifié
            return false;
        }

        /// <summary>
        /// Copies the fields into the record; the boxes are validated first, under the flag, so
        /// pending edits are committed.
        /// </summary>
        protected override void f_Positionne_Donnees_Enregistrement()
        {
            _blnActionEnCours = true;
            txt_Cod.Validate();
            txt_Lib.Validate();
            txt_Cod_Unite.Validate();
            if (_ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication)
            {
                // The code is written only for a new record, because it is read-only in every
                // other mode.
                ClasseGestion.Enregistrement.COD_ACTIVITE = txt_Cod.BoxText;
            }
            ClasseGestion.Enregistrement.COULEUR = txt_Couleur.BoxRoBackColor.ToArgb();
            ClasseGestion.Enregistrement.LIB_ACTIVITE = txt_Lib.BoxText;
            ClasseGestion.Enregistrement.COD_UNITE_OEUVRE = txt_Cod_Unite.BoxText;
            // Kept so that a later reload of the form shows the same unit again.
            _strCodeCourant = txt_Cod_Unite.BoxText;
            _blnActionEnCours = false;
        }

        /// <summary>
        /// Fills the fields from the record by column name, then lets a forced unit or the last
        /// saved unit replace the stored one.
        /// </summary>
        protected override void f_Positionne_Donnees_Formulaire()
        {
            txt_Couleur.BoxRoBackColor = Color.FromArgb((int)_oClassGestion.Enregistrement["COULEUR"]);
            txt_Cod.BoxText = (string)_oClassGestion.Enregistrement["COD_ACTIVITE"];
            txt_Lib.BoxText = (string)_oClassGestion.Enregistrement["LIB_ACTIVITE"];
            txt_Cod_Unite.BoxText = (string)_oClassGestion.Enregistrement["COD_UNITE_OEUVRE"];
            if (this.Unite_Oeuvre is not null)
            {
                txt_Cod_Unite.BoxText = this.Unite_Oeuvre;
                // The forced unit is locked only if it exists; otherwise the silent validation has
                // already cleared it.
                if (Action_Valider_Unite_Oeuvre(true))
                {
                    txt_Cod_Unite.ReadOnly = true;
                    txt_Lib_Unite.RbtnEnabled = false;
                }
            }
            else if (_strCodeCourant.Trim().Length > 0)
            {
                txt_Cod_Unite.BoxText = _strCodeCourant;
                Action_Valider_Unite_Oeuvre(true);
            }
            // The final silent validation fills the unit label, and it empties the code if that
            // code is not found.
            Action_Valider_Unite_Oeuvre(true);
        }


        /// <summary>
        /// Opens the palette colour picker on the current colour; the box colour changes only when
        /// the picker returns OK.
        /// </summary>
        private void Action_Ouvrir_ColorPicker()
        {
            // Affichage du color picker

            CalreVo.Kernel.frmColorPicker frm_Couleur = new CalreVo.Kernel.frmColorPicker();
            {
                frm_Couleur.StartPosition = FormStartPosition.CenterScreen;
                frm_Couleur.ShowInTaskbar = false;
                frm_Couleur.Formulaire_Configurer(_oPalette, txt_Couleur.BoxRoBackColor);
                if (frm_Couleur.ShowDialog(this) == DialogResult.OK)
                {
                    txt_Couleur.BoxRoBackColor = frm_Couleur.CouleurChoisie;
                }
            }

        }

        /// <summary>
        /// Opens a single-choice list of units next to the label box and copies the chosen code and
        /// label back.
        /// </summary>
        private void Action_Ouvrir_Picker_Unite_Oeuvre()
        {
            // instancie une nouvelle fenêtre
            var frmPopListe = new frmPickerCodeLib(_oBag);
            if (!_FormulaireCharge)
                return;

            frmPopListe.ds_ListeCodes = _oPlanning.dsUniteOeuvre;
            frmPopListe.Nom_DataTable = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.TableName;
            frmPopListe.Nom_Colonne_Code = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.COD_UNITE_OEUVREColumn.ColumnName;
            frmPopListe.Nom_Colonne_Libelle = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.LIB_UNITE_OEUVREColumn.ColumnName;
            frmPopListe.Largeur_Colonne_Code = txt_Cod_Unite.Width;
            frmPopListe.FiltreGrille = "";

            // Titre
            frmPopListe.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1770", "Sélection d'une unité d'œuvre");

            frmPopListe.Options_Visible = false;    // pas d'option de filtrage
            frmPopListe.SelectionMultiplePermise = false;
            // Rows are sorted by the ORDRE column, not by label.
            frmPopListe.Tri = "ORDRE";

            // Définit la position de la fenêtre popup
            var rectFenetreParent = txt_Lib_Unite.RectangleToScreen(txt_Lib_Unite.ClientRectangle);
            // The popup opens at the right end of the label box: a box at screen X 400 and 177 px
            // wide gives X 561.
            rectFenetreParent.X += txt_Lib_Unite.Width - 16;
            frmPopListe.Location = rectFenetreParent.Location;

            // The current code is passed so that the list can start on it.
            frmPopListe.Code_Initial = txt_Cod_Unite.BoxText;

            frmPopListe.Formulaire_Configurer();

            // affiche la fenêtre popup
            if (frmPopListe.ShowDialog(this) == DialogResult.OK)
            {
                // Multiple selection is off, so only the first chosen code and label are read.
                txt_Cod_Unite.BoxText = frmPopListe._Code_Choisi[0];
                txt_Lib_Unite.BoxText = frmPopListe._Libelle_Choisi[0];
                txt_Cod_Unite.LbtnEnabled = true;
                // Moves focus to the next control in the tab order after a choice is made.
                Select(true, true);
            }
            else
            {
                // récupère le focus
                txt_Cod_Unite.Focus();
            }

            // décharge la fenêtre
            frmPopListe.Dispose();
        }

        /// <summary>
        /// Checks the unit code against the planning's units. It returns true when the code is
        /// empty or found, and false when it is not found or when another action is running. With
        /// p_Muet set, an unknown code is cleared without a message.
        /// </summary>
        private bool Action_Valider_Unite_Oeuvre(bool p_Muet)
        {
            // Re-entry guard: focus changes and Validate calls made inside this method or during
            // copy steps would otherwise run it again.
            if (_blnActionEnCours)
            {
                return false;
            }
            _blnActionEnCours = true;
            if (txt_Cod_Unite.BoxText.Trim().Length == 0)
            {
                // l'unité d'œuvre est considérée à vide
                txt_Lib_Unite.BoxText = "";
                txt_Cod_Unite.LbtnEnabled = false;
                txt_Cod_Unite.BoxBackColor = Color.White;
                _blnActionEnCours = false;
                return true;
            }
            else
            {
                // recherche dans le dataset
                var rowFound = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.FindByCOD_UNITE_OEUVRE(txt_Cod_Unite.BoxText);
                if (rowFound is null)
                {
                    // non trouvé
                    if (p_Muet && txt_Cod_Unite.BoxText.Trim().Length > 0)
                    {
                        // un code est saisi, il n'est pas trouvé, et on ne veut pas de message 
                        // on vide la saisie
                        txt_Cod_Unite.BoxText = "";
                        txt_Lib_Unite.BoxText = "";
                        txt_Cod_Unite.LbtnEnabled = false;
                        txt_Cod_Unite.BoxBackColor = Color.White;
                    }
                    else
                    {
                        // The message appears only when the box is not already salmon; typing
                        // "XYZ" and leaving twice shows it once, and the salmon colour stays until
                        // a valid or empty code is checked.
                        if (txt_Cod_Unite.BoxBackColor != Color.Salmon)
                        {
                            // un code est saisi, il n'est pas trouvé, on veut un message 
                            MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#1771", "L'unité d'œuvre '%1' n'existe pas.", [txt_Cod_Unite.BoxText]), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        txt_Cod_Unite.Focus();
                        txt_Lib_Unite.BoxText = "";
                        txt_Cod_Unite.LbtnEnabled = false;
                        txt_Cod_Unite.BoxBackColor = Color.Salmon;
                    }
                    _blnActionEnCours = false;
                    return false;
                }
                else
                {
                    // trouvé
                    txt_Cod_Unite.BoxBackColor = Color.White;
                    txt_Lib_Unite.BoxText = rowFound.LIB_UNITE_OEUVRE;
                    txt_Cod_Unite.LbtnEnabled = true;
                    _blnActionEnCours = false;
                    return true;
                }
            }
        }

        /// <summary>
        /// Opens the unit's detail window read-only, 30 px right of and below this form, but only
        /// for a loaded form and an existing, non-empty unit.
        /// </summary>
        private void Action_Ouvrir_Fenetre_Detail_Unite_Oeuvre()
        {
            if (!_FormulaireCharge)
                return;
            if (!Action_Valider_Unite_Oeuvre(true))
                return;
            // Needed because an empty code passes validation.
            if (txt_Cod_Unite.BoxText.Length == 0)
                return;
            int XOffset = 30, YOffset = 30;
            var fenEdition = new frmDetailUnite_Oeuvre(_oBag, _oPlanning, null, _oPalette)
            {
                StartPosition = FormStartPosition.Manual,
                Left = Left + XOffset,
                Top = Top + YOffset
            };
            fenEdition.Formulaire_Configurer(eModeSaisie.Consultation, txt_Cod_Unite.BoxText);
            fenEdition.ShowDialog(this);
        }
        #endregion

        #region "Routines événementielles"

        private void txt_Couleur_RightButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_ColorPicker();
        }

        /// <summary>
        /// Second colour button: with no reference colour (White), it fetches the next free colour
        /// and keeps it as the reference; otherwise it restores the reference if the colour has
        /// changed, so a picked colour can be undone.
        /// </summary>
        private void txt_Couleur_RightButton2Click()
        {
            if (_Couleur_Initiale.ToArgb() == System.Drawing.Color.White.ToArgb())
            {
                txt_Couleur.BoxRoBackColor = _oClassGestion.Get_Couleur_Suivante();
                _Couleur_Initiale = txt_Couleur.BoxRoBackColor;
            }
            else if (txt_Couleur.BoxRoBackColor != _Couleur_Initiale)
            {
                txt_Couleur.BoxRoBackColor = _Couleur_Initiale;
            }
        }

        private void txt_Lib_Unite_RightButtonClick(object sender, EventArgs e)
        {
            // Reason 1 has no branch; its button is disabled by Formulaire_Configurer anyway.
            switch (_shtCodeErreurUnite)
            {
                case 0:
                    // Ouvrir le PickerunitÉ d'œuvre
                    Action_Ouvrir_Picker_Unite_Oeuvre();
                    break;
                case 2:
                    // affiche le message d'erreur : relation activité / machine
                    MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1772", "Cette opération est configurée en association avec au moins une machine compatible.%/%/Veuillez supprimer cette association avant de pouvoir modifier l'unité d'œuvre."), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 3:
                    // affiche le message d'erreur : opération par défaut
                    MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1773", "Cette opération est utilisée comme opération par défaut sur au moins une machine.%/%/Veuillez supprimer cette association avant de pouvoir modifier l'unité d'œuvre."), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        private void txt_Cod_Unite_Validated(object sender, EventArgs e)
        {
            // The non-silent mode reports an unknown code and marks the box salmon.
            Action_Valider_Unite_Oeuvre(false);
        }

        private void txt_Cod_Unite_LeftButtonClick(object sender, EventArgs e)
        {
            Action_Ouvrir_Fenetre_Detail_Unite_Oeuvre();
        }
        /// <summary>
        /// Adapts the parameterless handler to the EventHandler signature used in
        /// InitializeComponent.
        /// </summary>
        private void txt_Couleur_RightButton2Click(object sender, EventArgs e)
        {
            txt_Couleur_RightButton2Click();
        }

        #endregion
    }
}
