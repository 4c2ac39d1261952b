/*
 * A user-options panel for the planning configuration screen, with three checkboxes for planning
 * refresh and positioning preferences and a button that resets stored window positions.
 * Controle_Initialiser and Controle_Localiser set the title and texts. Controle_Charger copies the
 * user's stored preferences into the checkboxes and clears the modified flag. After that, every
 * CheckedChanged handler sets the flag, and automatic refresh controls whether the dependent
 * date-positioning box is enabled. Controle_Sauvegarder writes the three states back and persists
 * them. The reset button acts at once through the user object that Controle_Charger stored, so
 * loading must come first.
 */
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated]
    public class ctlConfigOptionsPlanning : ctlConfigBase
    {
        // Fields
        private IContainer components;
        internal CalreVo.Controls.VSCheckBox chk_Position_Jour_Actualisation;
        /// <summary>
        /// Master option: while it is unchecked, chk_Position_Jour_Actualisation is disabled and
        /// forced to false, both here and on load.
        /// </summary>
        internal CalreVo.Controls.VSCheckBox chk_Actualisation_Automatique;
        internal CalreVo.Controls.VSCheckBox chk_Position_Jour_Chargement;
        internal System.Windows.Forms.Label lbl_Reinit_Positions;
        internal System.Windows.Forms.Button btn_Reinit_Positions;

        /// <summary>
        /// Set by each checkbox handler and cleared at the end of Controle_Charger; it is exposed
        /// read-only through EstModifier.
        /// </summary>
        private bool _blnModifier;
        /// <summary>
        /// Assigned in Controle_Charger. Controle_Valider and Controle_Sauvegarder take a parameter
        /// with the same name, which hides this field inside those methods.
        /// </summary>
        private ClaAppPlanning _oPlanning;
        /// <summary>
        /// Assigned only by Controle_Charger and used by the reset button; it stays null until a
        /// load has run.
        /// </summary>
        private claUser _claUSer;

        // Methods
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                // The base call sits in finally so the base class still disposes even if disposing
                // components throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Each handler is attached right after its control is created and before its properties
        /// are set. Layout stays suspended while the five controls are configured and added, then
        /// is resumed and performed once.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.chk_Position_Jour_Actualisation = new CalreVo.Controls.VSCheckBox();
            this.chk_Position_Jour_Actualisation.CheckedChanged += new System.EventHandler(this.chk_Position_Jour_Actualisation_CheckedChanged);
            this.chk_Actualisation_Automatique = new CalreVo.Controls.VSCheckBox();
            this.chk_Actualisation_Automatique.CheckedChanged += new System.EventHandler(this.chk_Actualisation_Automatique_CheckedChanged);
            this.chk_Position_Jour_Chargement = new CalreVo.Controls.VSCheckBox();
            this.chk_Position_Jour_Chargement.CheckedChanged += new System.EventHandler(this.chk_Position_Jour_Chargement_CheckedChanged);
            this.lbl_Reinit_Positions = new System.Windows.Forms.Label();
            this.btn_Reinit_Positions = new System.Windows.Forms.Button();
            this.btn_Reinit_Positions.Click += new System.EventHandler(this.btn_Reinit_Positions_Click);
            this.SuspendLayout();
            // 
            // chk_Position_Jour_Actualisation
            // 
            this.chk_Position_Jour_Actualisation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_Position_Jour_Actualisation.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Position_Jour_Actualisation.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_Position_Jour_Actualisation.ImageList = null;
            this.chk_Position_Jour_Actualisation.LabelAutoSize = false;
            this.chk_Position_Jour_Actualisation.LabelText = "xxx A l’actualisation du planning se positionner automatiquement à la date du jour" +
    ".";
            this.chk_Position_Jour_Actualisation.Location = new System.Drawing.Point(21, 55);
            this.chk_Position_Jour_Actualisation.Name = "chk_Position_Jour_Actualisation";
            this.chk_Position_Jour_Actualisation.Size = new System.Drawing.Size(776, 20);
            this.chk_Position_Jour_Actualisation.TabIndex = 18;
            // 
            // chk_Actualisation_Automatique
            // 
            this.chk_Actualisation_Automatique.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_Actualisation_Automatique.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Actualisation_Automatique.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_Actualisation_Automatique.ImageList = null;
            this.chk_Actualisation_Automatique.LabelAutoSize = false;
            this.chk_Actualisation_Automatique.LabelText = "xxx Actualisation automatique d’un planning ouvert en consultation (si utilisateur" +
    " inactif).";
            this.chk_Actualisation_Automatique.Location = new System.Drawing.Point(3, 29);
            this.chk_Actualisation_Automatique.Name = "chk_Actualisation_Automatique";
            this.chk_Actualisation_Automatique.Size = new System.Drawing.Size(794, 20);
            this.chk_Actualisation_Automatique.TabIndex = 17;
            // 
            // chk_Position_Jour_Chargement
            // 
            this.chk_Position_Jour_Chargement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_Position_Jour_Chargement.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Position_Jour_Chargement.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_Position_Jour_Chargement.ImageList = null;
            this.chk_Position_Jour_Chargement.LabelAutoSize = false;
            this.chk_Position_Jour_Chargement.LabelText = "xxx A l’ouverture du planning se positionner automatiquement à la date du jour.";
            this.chk_Position_Jour_Chargement.Location = new System.Drawing.Point(3, 3);
            this.chk_Position_Jour_Chargement.Name = "chk_Position_Jour_Chargement";
            this.chk_Position_Jour_Chargement.Size = new System.Drawing.Size(794, 20);
            this.chk_Position_Jour_Chargement.TabIndex = 16;
            // 
            // lbl_Reinit_Positions
            // 
            this.lbl_Reinit_Positions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Reinit_Positions.AutoSize = true;
            this.lbl_Reinit_Positions.Location = new System.Drawing.Point(0, 373);
            this.lbl_Reinit_Positions.Name = "lbl_Reinit_Positions";
            this.lbl_Reinit_Positions.Size = new System.Drawing.Size(187, 13);
            this.lbl_Reinit_Positions.TabIndex = 19;
            this.lbl_Reinit_Positions.Text = "Réinitialiser les positions des fenêtres :";
            // 
            // btn_Reinit_Positions
            // 
            this.btn_Reinit_Positions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Reinit_Positions.Location = new System.Drawing.Point(234, 368);
            this.btn_Reinit_Positions.Name = "btn_Reinit_Positions";
            this.btn_Reinit_Positions.Size = new System.Drawing.Size(75, 23);
            this.btn_Reinit_Positions.TabIndex = 20;
            this.btn_Reinit_Positions.Text = "...";
            this.btn_Reinit_Positions.UseVisualStyleBackColor = true;
            // 
            // ctlConfigOptionsPlanning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Reinit_Positions);
            this.Controls.Add(this.lbl_Reinit_Positions);
            this.Controls.Add(this.chk_Position_Jour_Actualisation);
            this.Controls.Add(this.chk_Actualisation_Automatique);
            this.Controls.Add(this.chk_Position_Jour_Chargement);
            this.MinimumSize = new System.Drawing.Size(800, 300);
            this.Name = "ctlConfigOptionsPlanning";
            this.Size = new System.Drawing.Size(800, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public ctlConfigOptionsPlanning
            (claBag p_obag) : base(p_obag)
        {
            // The flag starts false; Controle_Charger clears it again after applying the stored
            // preferences.
            _blnModifier = false;
            InitializeComponent();
        }

        // Properties
        public bool EstModifier
        {
            // True once any checkbox has changed since the last Controle_Charger.
            get
            {
                return _blnModifier;
            }
        }

        // Event methods

        private void chk_Actualisation_Automatique_CheckedChanged
            (object sender, EventArgs e)
        {
            // Enabled follows this box's Checked value, the same rule Controle_Charger applies
            // after loading.
            if (chk_Actualisation_Automatique.Checked)
            {
                chk_Position_Jour_Actualisation.Enabled = true;
            }
            else
            {
                chk_Position_Jour_Actualisation.Enabled = false;
                // Unchecking raises this box's own CheckedChanged, which sets the flag again.
                chk_Position_Jour_Actualisation.Checked = false;
            }
            _blnModifier = true;
        }

        private void chk_Position_Jour_Actualisation_CheckedChanged
            (object sender, EventArgs e)
        {
            // Any change marks the panel modified, including one made by code rather than by the
            // user.
            _blnModifier = true;
        }

        private void chk_Position_Jour_Chargement_CheckedChanged
            (object sender, EventArgs e)
        {
            _blnModifier = true;
        }

        private void btn_Reinit_Positions_Click
            (object sender, EventArgs e)
        {
            // The dialog is owned by Formulaire_Conteneur, and both of its texts come from
            // Bag.Local.GetText, which takes a resource id and a default text.
            if (MessageBox.Show(Formulaire_Conteneur, Bag.Local.GetText
                (Asy.Id_Res, "_#3970", "Vous allez effacer tous les paramètres liés aux positions des fenêtres." + 
                "%/Désirez-vous continuer ?"), Bag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Nothing here runs unless the user answers Yes. The tool windows are closed
                // before the stored positions are cleared, and the clearing is done last.
                frmMain.DefInstance.Action_Fermer_Rechercher_Taches();
                frmMain.DefInstance.Action_Fermer_Rechercher_Alertes_Taches();
                frmMain.DefInstance.Action_Fermer_Localiseur(true);
                frmMain.DefInstance.Action_Fermer_Gamme_Courante(true);
                frmMain.DefInstance.Action_Fermer_Ordonnancement_Ressource();
                // This takes effect at once. It does not go through Controle_Sauvegarder and does
                // not set the modified flag.
                _claUSer.Reinitialise_Positions_Fenetres();
            }
        }

        // Method actions

        public override void Controle_Initialiser()
        {
            // The base is initialised first, and the code and title fields it declares are then
            // overwritten for this panel.
            base.Controle_Initialiser();
            _strCode_Localisation = "_#0000";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#2659", "Options utilisateur");
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            // Replaces the label texts set in InitializeComponent with localized ones, using the
            // given defaults.
            chk_Actualisation_Automatique.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#3267", 
                "Actualisation automatique d’un planning ouvert en consultation (si utilisateur inactif depuis quelques instants).");
            chk_Position_Jour_Actualisation.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#3268",
                "Lors de l’actualisation automatique d’un planning, se repositionner automatiquement à la date et heure du jour.");
            chk_Position_Jour_Chargement.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#3269",
                "A l’ouverture du planning se positionner automatiquement à la date et heure du jour (plutôt que de se repositionner à la dernière date consultée).");
            lbl_Reinit_Positions.Text = Bag.Local.GetText(Asy.Id_Res, "_#3968", "Réinitialiser les positions des fenêtres :");
            btn_Reinit_Positions.Text = Bag.Local.GetText(Asy.Id_Res, "_#3969", "Réinitialiser");
        }

        public override bool Controle_Valider
            (ClaAppPlanning _oPlanning)
        {
            // Returns true whatever the base call does.
            base.Controle_Valider(_oPlanning);
            return true;
        }

        /// <summary>
        /// Example: with automatic refresh stored as false and the dependent option stored as true,
        /// the dependent box ends up unchecked and disabled, and EstModifier reads false.
        /// </summary>
        public bool Controle_Charger
            (ClaAppPlanning p_oPlanning, claUser p_claUSer)
        {
            base.Controle_Charger(p_oPlanning);
            _oPlanning = p_oPlanning;
            _claUSer = p_claUSer;
            // With no user, the checkboxes keep their current state, but the enable rule below
            // still applies.
            if (_claUSer != null)
            {
                // These unboxing casts need a boxed bool; a preference never written reads false,
                // the default its key declares.
                chk_Position_Jour_Chargement.Checked = (bool)p_claUSer.GetPreference
                    (eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.Position_Jour_Chargement);
                // Automatic refresh is loaded before the dependent option. Its handler may uncheck
                // the dependent box, but the next line sets that box from its own stored value, so
                // the block below is what finally enforces the rule.
                chk_Actualisation_Automatique.Checked = (bool)p_claUSer.GetPreference
                    (eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto);
                chk_Position_Jour_Actualisation.Checked = (bool)p_claUSer.GetPreference
                    (eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.Position_Jour_Actualisation);
            };
            if (chk_Actualisation_Automatique.Checked)
            {
                chk_Position_Jour_Actualisation.Enabled = true;
            }
            else
            {
                chk_Position_Jour_Actualisation.Enabled = false;
                // Unchecking here keeps the dependent preference false whenever automatic refresh
                // is off, so saving can never store it as true on its own. This also raises
                // CheckedChanged, which is why the flag is cleared just after.
                chk_Position_Jour_Actualisation.Checked = false;
            };
            // Setting Checked above fires the handlers, which set the flag. Clearing it last means
            // EstModifier reports only changes the user makes after loading.
            _blnModifier = false;
            return true;
        }

        /// <summary>
        /// Writes the current state of every checkbox, whether or not EstModifier is true.
        /// </summary>
        public bool Controle_Sauvegarder
            (ClaAppPlanning _oPlanning, claUser p_claUSer)
        {
            base.Controle_Sauvegarder(_oPlanning);
            // Unlike Controle_Charger, there is no null check on p_claUSer here. All three
            // preferences are set before Sauvegarder writes them.
            p_claUSer.SetPreference(eChapitreSysRegistreUtilisateur.Preferences,
                eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.Position_Jour_Chargement,
                chk_Position_Jour_Chargement.Checked);
            p_claUSer.SetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global,
                eCleSysRegistreUtilisateur_Preferences.ActualiserAuto, chk_Actualisation_Automatique.Checked);
            p_claUSer.SetPreference(eChapitreSysRegistreUtilisateur.Preferences,
                eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.Position_Jour_Actualisation,
                chk_Position_Jour_Actualisation.Checked);
            // Persistence uses the dsSysUser data set of the planning passed in, not the
            // _oPlanning field.
            p_claUSer.Sauvegarder(p_claUSer.ClasseGestion.Enregistrement, _oPlanning.dsSysUser);
            // Always returns true once the writes complete; an exception thrown by a call above
            // propagates to the caller instead.
            return true;
        }
    }
}
