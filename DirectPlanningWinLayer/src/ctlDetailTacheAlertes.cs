/*
 * Displays the alerts of one planning task as a list of ctlAlerteDetail frames, under a header
 * that holds the task's manual alert text, its rich-text notes and a toolstrip of filter
 * checkboxes. Initialise stores the bag, planning, task and input mode, creates a
 * claControleurListeAlertes and builds the filter checkboxes. Actualise then reloads the
 * controller's detail table, rebuilds every frame from it and refreshes the manual alert box and
 * the acknowledged count. Frame events and context menu items either change the selection or call
 * _oTache.Alertes.AcquitterAlerte, after which Actualise runs again and ModificationAlerte is
 * raised so the host can redraw the task. Editing is offered only in the Planification and
 * MiseAJourQCI input modes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// pnl_Alertes_Haut is added to Controls last, so it is docked first at the top, the filter
    /// toolstrip sits below it and flp_Alertes fills the rest; the notes toggle hides the lower two
    /// and stretches the header to full height.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class ctlDetailTacheAlertes : UserControl
    {

        // UserControl remplace Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in the finally block, so the control itself is released even if
            // disposing the component container throws.
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Requise par le Concepteur de composants
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur de composants
        // Elle peut être modifiée en utilisant le Concepteur de composants.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            tsp_Filtres = new ToolStrip();
            flp_Alertes = new FlowLayoutPanel();
            pnl_Alertes_Haut = new Panel();
            pic_NoteActive = new PictureBox();
            pnl_Liste_Alertes = new Panel();
            lbl_Liste_Alertes = new Label();
            pnl_Top_Alerte = new Panel();
            lbl_Alerte_Manuelle = new Label();
            btn_Notes_Alerte = new Button();
            btn_Notes_Alerte.Click += new EventHandler(btn_Notes_Alerte_Click);
            txt_Alerte_Manuelle = new VSTextBox();
            txt_Alerte_Manuelle.RightButtonClick += new EventHandler(txt_Alerte_Manuelle_RightButtonClick);
            txt_Alerte_Manuelle.Validated += new EventHandler(txt_Alerte_Manuelle_Validated);
            txt_Com_Alerte_Manuelle = new VSNotePad();
            txt_Com_Alerte_Manuelle.Validated += new EventHandler(txt_Com_Alerte_Manuelle_Validated);
            pnl_Alertes_Haut.SuspendLayout();
            ((ISupportInitialize)pic_NoteActive).BeginInit();
            pnl_Liste_Alertes.SuspendLayout();
            pnl_Top_Alerte.SuspendLayout();
            SuspendLayout();
            // 
            // tsp_Filtres
            // 
            tsp_Filtres.Location = new Point(0, 90);
            tsp_Filtres.Margin = new Padding(0, 5, 0, 0);
            tsp_Filtres.Name = "tsp_Filtres";
            tsp_Filtres.Padding = new Padding(0, 5, 1, 0);
            tsp_Filtres.Size = new Size(987, 25);
            tsp_Filtres.TabIndex = 0;
            tsp_Filtres.Text = "ToolStrip1";
            // 
            // flp_Alertes
            // 
            flp_Alertes.Dock = DockStyle.Fill;
            flp_Alertes.Location = new Point(0, 115);
            flp_Alertes.Name = "flp_Alertes";
            flp_Alertes.Size = new Size(987, 228);
            flp_Alertes.TabIndex = 1;
            // 
            // pnl_Alertes_Haut
            // 
            pnl_Alertes_Haut.Controls.Add(pic_NoteActive);
            pnl_Alertes_Haut.Controls.Add(pnl_Liste_Alertes);
            pnl_Alertes_Haut.Controls.Add(pnl_Top_Alerte);
            pnl_Alertes_Haut.Controls.Add(btn_Notes_Alerte);
            pnl_Alertes_Haut.Controls.Add(txt_Alerte_Manuelle);
            pnl_Alertes_Haut.Controls.Add(txt_Com_Alerte_Manuelle);
            pnl_Alertes_Haut.Dock = DockStyle.Top;
            pnl_Alertes_Haut.Location = new Point(0, 0);
            pnl_Alertes_Haut.Name = "pnl_Alertes_Haut";
            pnl_Alertes_Haut.Size = new Size(987, 90);
            pnl_Alertes_Haut.TabIndex = 14;
            // 
            // pic_NoteActive
            // 
            pic_NoteActive.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pic_NoteActive.Location = new Point(954, 37);
            pic_NoteActive.Name = "pic_NoteActive";
            pic_NoteActive.Size = new Size(16, 16);
            pic_NoteActive.TabIndex = 21;
            pic_NoteActive.TabStop = false;
            // 
            // pnl_Liste_Alertes
            // 
            pnl_Liste_Alertes.Controls.Add(lbl_Liste_Alertes);
            pnl_Liste_Alertes.Dock = DockStyle.Bottom;
            pnl_Liste_Alertes.Location = new Point(0, 61);
            pnl_Liste_Alertes.Name = "pnl_Liste_Alertes";
            pnl_Liste_Alertes.Padding = new Padding(2);
            pnl_Liste_Alertes.Size = new Size(987, 29);
            pnl_Liste_Alertes.TabIndex = 20;
            // 
            // lbl_Liste_Alertes
            // 
            lbl_Liste_Alertes.BackColor = Color.LightSkyBlue;
            lbl_Liste_Alertes.BorderStyle = BorderStyle.FixedSingle;
            lbl_Liste_Alertes.Dock = DockStyle.Top;
            lbl_Liste_Alertes.Location = new Point(2, 2);
            lbl_Liste_Alertes.Name = "lbl_Liste_Alertes";
            lbl_Liste_Alertes.Size = new Size(983, 23);
            lbl_Liste_Alertes.TabIndex = 20;
            lbl_Liste_Alertes.Text = "Planification initiale prévue";
            lbl_Liste_Alertes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnl_Top_Alerte
            // 
            pnl_Top_Alerte.Controls.Add(lbl_Alerte_Manuelle);
            pnl_Top_Alerte.Dock = DockStyle.Top;
            pnl_Top_Alerte.Location = new Point(0, 0);
            pnl_Top_Alerte.Name = "pnl_Top_Alerte";
            pnl_Top_Alerte.Padding = new Padding(2);
            pnl_Top_Alerte.Size = new Size(987, 29);
            pnl_Top_Alerte.TabIndex = 19;
            // 
            // lbl_Alerte_Manuelle
            // 
            lbl_Alerte_Manuelle.BackColor = Color.LightSkyBlue;
            lbl_Alerte_Manuelle.BorderStyle = BorderStyle.FixedSingle;
            lbl_Alerte_Manuelle.Dock = DockStyle.Top;
            lbl_Alerte_Manuelle.Location = new Point(2, 2);
            lbl_Alerte_Manuelle.Name = "lbl_Alerte_Manuelle";
            lbl_Alerte_Manuelle.Size = new Size(983, 23);
            lbl_Alerte_Manuelle.TabIndex = 20;
            lbl_Alerte_Manuelle.Text = "Planification initiale prévue";
            lbl_Alerte_Manuelle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btn_Notes_Alerte
            // 
            btn_Notes_Alerte.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_Notes_Alerte.ImageAlign = ContentAlignment.MiddleLeft;
            btn_Notes_Alerte.Location = new Point(854, 32);
            btn_Notes_Alerte.Name = "btn_Notes_Alerte";
            btn_Notes_Alerte.Padding = new Padding(0, 0, 5, 0);
            btn_Notes_Alerte.Size = new Size(94, 23);
            btn_Notes_Alerte.TabIndex = 15;
            btn_Notes_Alerte.Text = "Masquer Notes";
            btn_Notes_Alerte.UseVisualStyleBackColor = true;
            // 
            // txt_Alerte_Manuelle
            // 
            this.txt_Alerte_Manuelle.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            txt_Alerte_Manuelle.Autoscaling = true;
            txt_Alerte_Manuelle.BoxLeft = 120;
            txt_Alerte_Manuelle.BoxWidth = 700;
            txt_Alerte_Manuelle.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txt_Alerte_Manuelle.LabelText = "Alerte manuelle";
            txt_Alerte_Manuelle.Location = new Point(3, 35);
            txt_Alerte_Manuelle.MaxLength = 200;
            txt_Alerte_Manuelle.Name = "txt_Alerte_Manuelle";
            txt_Alerte_Manuelle.RbtnImage = My.Resources.Images.action_annuler16;
            txt_Alerte_Manuelle.RbtnVisible = true;
            txt_Alerte_Manuelle.Size = new Size(845, 20);
            txt_Alerte_Manuelle.TabIndex = 14;
            txt_Alerte_Manuelle.ToolTipLButton = "";
            txt_Alerte_Manuelle.ToolTipRButton = "";
            txt_Alerte_Manuelle.ToolTipRButton2 = "";
            // 
            // txt_Com_Alerte_Manuelle
            // 
            this.txt_Com_Alerte_Manuelle.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            txt_Com_Alerte_Manuelle.Autoscaling = true;
            txt_Com_Alerte_Manuelle.BackColor = SystemColors.Control;
            txt_Com_Alerte_Manuelle.BoxLeft = 100;
            txt_Com_Alerte_Manuelle.BoxRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1036{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}\r\n";
            txt_Com_Alerte_Manuelle.BoxWidth = 250;
            txt_Com_Alerte_Manuelle.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txt_Com_Alerte_Manuelle.LabelText = "Commentaires";
            txt_Com_Alerte_Manuelle.Location = new Point(1, 59);
            txt_Com_Alerte_Manuelle.Name = "txt_Com_Alerte_Manuelle";
            txt_Com_Alerte_Manuelle.Size = new Size(984, 24);
            txt_Com_Alerte_Manuelle.TabIndex = 18;
            txt_Com_Alerte_Manuelle.Visible = false;
            // 
            // ctlDetailTacheAlertes
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(flp_Alertes);
            Controls.Add(tsp_Filtres);
            Controls.Add(pnl_Alertes_Haut);
            Name = "ctlDetailTacheAlertes";
            Size = new Size(987, 343);
            pnl_Alertes_Haut.ResumeLayout(false);
            ((ISupportInitialize)pic_NoteActive).EndInit();
            pnl_Liste_Alertes.ResumeLayout(false);
            pnl_Top_Alerte.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Receives the filter checkboxes built at run time by f_Configurer_Filtres; it holds no
        /// items in the designer.
        /// </summary>
        internal ToolStrip tsp_Filtres;
        /// <summary>
        /// Holds one ctlAlerteDetail per row of the controller's detail table; f_EffaceAlertes and
        /// the selection loops cast every child to that type, so no other kind of control may be
        /// added here.
        /// </summary>
        internal FlowLayoutPanel flp_Alertes;
        internal Panel pnl_Alertes_Haut;
        /// <summary>
        /// Toggles between the alert list and the enlarged notes editor; its caption is recomputed
        /// from the task's note and the user's rights.
        /// </summary>
        internal Button btn_Notes_Alerte;
        /// <summary>
        /// Manual alert text, limited to 200 characters; its right button acknowledges the manual
        /// alert and is shown only while that alert is active and unacknowledged.
        /// </summary>
        internal VSTextBox txt_Alerte_Manuelle;
        /// <summary>
        /// Rich-text notes editor, hidden until the notes button is pressed; its RTF is what gets
        /// stored in the task's Lib_Alerte_Commentaire.
        /// </summary>
        internal VSNotePad txt_Com_Alerte_Manuelle;
        internal Panel pnl_Top_Alerte;
        internal Label lbl_Alerte_Manuelle;
        internal Panel pnl_Liste_Alertes;
        internal Label lbl_Liste_Alertes;
        /// <summary>
        /// Shows whether the task has notes; f_Contexte_Alerte sets its image from the plain text
        /// of the notes editor.
        /// </summary>
        internal PictureBox pic_NoteActive;
        #region "Variables privées"
        private claControleurListeAlertes _oclaControleur; // Controleur=objet métier. Celui-ci contient donc une grille critère pour extraire les lignes souhaitées.
        /// <summary>
        /// Task whose alerts are shown; its Alertes collection receives every acknowledge and
        /// reactivate call made from this control.
        /// </summary>
        private claAppGestionTache _oTache;
        private claBag _oBag;
        private ClaAppPlanning _oPlanning;
        private ctlAlerteDetail _lastAlerte; // dernier contrôle alerte sélectionné
        private ctlAlerteDetail _curAlerteMenu; // alerte dont le menu est visible.
        private bool _blnSuspended;
        /// <summary>
        /// Set to true while f_Click_MenuItem applies a menu action and reset to false before the
        /// refresh.
        /// </summary>
        private bool _blnAction;
        /// <summary>
        /// True while the notes editor occupies the control; flipped at the end of each notes
        /// button click.
        /// </summary>
        private bool _blnNoteVisible;
        /// <summary>
        /// Header height while the alert list is visible; equals the designer height of
        /// pnl_Alertes_Haut.
        /// </summary>
        private const int CONST_MIN_PANEL_HAUT = 90;
        #endregion
        #region "Evenements"
        public delegate void ModificationAlerteEventHandler(object sender, EventAlerte e);
        /// <summary>
        /// Raised with an alert number and a boolean; the frame and menu handlers raise it after
        /// Actualise, while the manual alert handlers raise it before their refresh.
        /// </summary>
        public event ModificationAlerteEventHandler ModificationAlerte;
        #endregion

        public bool Tache_Unique
        {
            get;
            set;
        }

        #region "Constructeurs"
        public ctlDetailTacheAlertes() : base()
        {

            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
            // Notes start hidden, matching the designer, where the notes editor is invisible.
            _blnNoteVisible = false;
            // Ajoutez une initialisation quelconque après l'appel InitializeComponent()

        }
        #endregion
        #region "Méthodes publiques"
        /// <summary>
        /// Tear-down order: frames and their handlers first, then the filter handlers and toolstrip
        /// items, then the controller's data, and only then the base control.
        /// </summary>
        public void Dispose()
        {
            f_EffaceAlertes();
            f_RemoveHandlers();
            // Guarded because Initialise may never have run, in which case no controller exists.
            if (_oclaControleur is not null)
                _oclaControleur.Decharger();
            _oTache = null;
            _oBag = null;
            _oPlanning = null;
            base.Dispose();
        }

        /// <summary>
        /// The finalizer only detaches the filter checkbox handlers and clears the toolstrip items.
        /// </summary>
        ~ctlDetailTacheAlertes()
        {
            f_RemoveHandlers();
        }

        #region "Déclarations privées"
        /// <summary>
        /// Input mode given to Initialise; Planification and MiseAJourQCI allow edits, and
        /// Consultation also suppresses the context menu.
        /// </summary>
        private eModeSaisie _ModeSaisie;
        #endregion

        // Méthode : Initialise 
        // - Chargement de la liste des alertes du la tâche sélectionnée
        public bool Initialise(claBag p_oBag, ClaAppPlanning p_oPlanning, claAppGestionTache p_oTache, eModeSaisie p_ModeSaisie)
        {
            // Initialise must run before Actualise or any handler, since it sets every reference
            // they dereference.
            _ModeSaisie = p_ModeSaisie;
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            _oTache = p_oTache;
            // A new controller is created on each call and loaded for a list holding just this
            // task's identifier.
            _oclaControleur = new claControleurListeAlertes(_oBag, _oPlanning);
            var lstTaches = new List<long>();
            lstTaches.Add(p_oTache.Identifiant);
            // The detail table is loaded here before f_Configurer_Filtres assigns the filter
            // properties; no frame is built in Initialise, so the list is only filled when
            // Actualise runs.
            _oclaControleur.Charger_Detail(lstTaches);
            tsp_Filtres.BackColor = Color.FromArgb(214, 228, 244);
            f_Configurer_Filtres();
            frmMain.DefInstance.WinMain.Localiser_NotePad(txt_Com_Alerte_Manuelle);
            txt_Alerte_Manuelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1798", "Alerte manuelle");
            // Caption rule: a non-blank note offers to show it; with no note, Consultation mode or
            // restricted access labels the button as having no note and disables it; otherwise it
            // offers to create one. The same rule is applied again when the notes are hidden.
            if (_oTache.Lib_Alerte_Commentaire.Trim().Length > 0)
                btn_Notes_Alerte.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3448", "Afficher notes");
            else if (_ModeSaisie == eModeSaisie.Consultation || _oPlanning.Utilisateur_Courant.Test_Acces_Restreint())
            {
                btn_Notes_Alerte.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3449", "Aucune note");
                btn_Notes_Alerte.Enabled = false;
            }
            else
                btn_Notes_Alerte.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3450", "Créer notes");
            txt_Com_Alerte_Manuelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0509", "Commentaires");
            lbl_Alerte_Manuelle.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1798", "Alerte manuelle");
            lbl_Liste_Alertes.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3451", "Liste complète des alertes sur cette tâche");
            // Widens the manual alert box to the control width less 280 pixels; at the designer
            // width of 987 that gives 707.
            txt_Alerte_Manuelle.BoxWidth = Width - 280;
            return true;
        }

        // Méthode : Actualise 
        // - Recharger les alertes
        public void Actualise()
        {
            // Suspends both this control and the flow panel so that rebuilding all frames leads to
            // one layout pass, run by ResumeLayout(true) at the end.
            SuspendLayout();
            // Until Initialise has set the task and the controller, only the suspend and resume
            // calls run.
            if (_oTache is not null && _oclaControleur is not null)
            {
                var lstTaches = new List<long>();
                lstTaches.Add(_oTache.Identifiant);
                // The controller gets the task before reloading, and Charge_Alertes reads the
                // refreshed DataTableDetail, so the reload must come first.
                _oclaControleur.TacheGestion = _oTache;
                _oclaControleur.Charger_Detail(lstTaches);
                Charge_Alertes();
                // Overwrites both header boxes with the values stored on the task, then recomputes
                // their state.
                f_Charge_Controle();
                // Updates the acknowledged count shown on the cti_Etat_ACK checkbox.
                f_Compte_Nb_Acquittee();
            }

            ResumeLayout(true);
        }

        /// <summary>
        /// Also suspends flp_Alertes, so a SuspendLayout/ResumeLayout pair on this control covers
        /// the frame list as well.
        /// </summary>
        public void SuspendLayout()
        {
            base.SuspendLayout();
            this.flp_Alertes.SuspendLayout();
        }

        public void ResumeLayout()
        {
            base.ResumeLayout();
            this.flp_Alertes.ResumeLayout();
        }

        public void ResumeLayout(bool p_Resume)
        {
            // With p_Resume true, the pending layout is performed immediately on both controls.
            base.ResumeLayout(p_Resume);
            this.flp_Alertes.ResumeLayout(p_Resume);
        }
        #endregion

        #region "Déclarations privées"
        // Méthode :
        // - Récupération du nombre d'alertes non traitées pour la tâche visualisée.
        private int Nb_Alertes()
        {
            // Counts rows that are neither acknowledged nor permanently acknowledged; for example,
            // rows with ACK/ACK_PERM of (false,false), (true,false) and (false,true) give 1. The
            // sort order passed to Select does not change the count.
            var intNB_Alerte = 0;
            foreach (DataRow oLigne in _oclaControleur.DataTableDetail.Select("", "ACK ASC ,ACK_PERM ASC , NUM_ALERTE DESC", DataViewRowState.CurrentRows))
            {
                if (!(bool)oLigne["ACK"] && !(bool)oLigne["ACK_PERM"])
                    intNB_Alerte += 1;
            }

            return intNB_Alerte;
        }

        // Méthode :
        // - Récupération du nombre d'alertes acquittées pour la tâche visualisée.
        private int Nb_Alertes_Acquittees()
        {
            // Taken from the task's alert collection, not from the filtered detail table, so the
            // count does not depend on the filters.
            return _oTache.Alertes.Count_Acquittees;
        }

        private void f_Compte_Nb_Acquittee()
        {
            // Only the item named cti_Etat_ACK is relabelled, for example with its localised
            // caption followed by " (3)" when three alerts are acknowledged.
            foreach (dynamic tsOption in this.tsp_Filtres.Items)
            {
                if (tsOption.Name == "cti_Etat_ACK")
                    ((ToolStripCheckBox)tsOption).Text = _oBag.Local.GetText(Asy.Id_Res, "_#3336", "Voir les alertes acquittées") + " (" + Nb_Alertes_Acquittees() + ")";
            }
        }

        // Méthode : f_Charge_Controle
        // - Charger les contrôles sur Notes et Alerte
        // - Les positionner et modifier en conséquence.
        private void f_Charge_Controle()
        {
            txt_Alerte_Manuelle.Text = _oTache.Lib_Alerte_Manuelle;
            txt_Com_Alerte_Manuelle.BoxRtf = _oTache.Lib_Alerte_Commentaire;
            // Outside Planification and MiseAJourQCI, both header boxes are made read-only.
            if (_ModeSaisie != eModeSaisie.Planification && _ModeSaisie != eModeSaisie.MiseAJourQCI)
            {
                txt_Com_Alerte_Manuelle.ReadOnly = true;
                txt_Alerte_Manuelle.ReadOnly = true;
            }

            // Sets the acknowledge button and the notes icon from the values just loaded.
            f_Contexte_Alerte();
        }

        private void f_Contexte_Alerte()
        {
            // Looks up the task's manual free alert; when it is null, the box falls to the plain
            // white state without a button.
            claAppGestionTacheAlerte oAlerte = _oTache.Alertes.Find(eFamille_Alerte.Notification, eClasse_Alerte.ALERTE_MANUELLE_LIBRE, eNumero_Alerte.ALE__MANUELLE_LIBRE, 0);
            // The acknowledge button is offered only in an editable mode, for an alert that is
            // active and neither acknowledged nor permanently acknowledged; every other case hides
            // it and paints the box white.
            if ((_ModeSaisie == eModeSaisie.Planification | _ModeSaisie == eModeSaisie.MiseAJourQCI) && oAlerte is not null)
            {
                // Gestion des droit pour pouvoir acquitter ou réactiver seulement si on a les droits en planif.
                if (oAlerte.Active & !oAlerte.Alerte_Acquittee & !oAlerte.Alerte_Acquittee_Permanent)
                {
                    txt_Alerte_Manuelle.RbtnImage = My.Resources.Images.action_annuler16;
                    txt_Alerte_Manuelle.RbtnVisible = true;
                    txt_Alerte_Manuelle.ToolTipRButton = _oBag.Local.GetText(Asy.Id_Res, "_#3445", "Acquitter cette alerte : supprimer cette alerte du visuel de la tâche sur le planning.");
                    // The box takes the planning's Couleur_Alerte_Manuelle setting, read as an
                    // ARGB integer.
                    txt_Alerte_Manuelle.BoxBackColor = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Manuelle);
                }
                else
                {
                    txt_Alerte_Manuelle.RbtnVisible = false;
                    txt_Alerte_Manuelle.BoxBackColor = Color.White;
                }
            }
            else
            {
                txt_Alerte_Manuelle.RbtnVisible = false;
                txt_Alerte_Manuelle.BoxBackColor = Color.White;
            }

            // The icon is chosen from the plain text of the notes, so an RTF body with only blank
            // text counts as no notes.
            if (txt_Com_Alerte_Manuelle.BoxText.Trim().Length > 0)
                this.pic_NoteActive.Image = My.Resources.Images.avec_notes;
            else
                this.pic_NoteActive.Image = My.Resources.Images.sans_notes;
        }

        // Méthode :
        // - Remplir le FlowLayoutPanel avec les données récupérées du Controleur.
        // - Appel des routines de création des cadres actif et actif/Priris en compte.

        public void Charge_Alertes()
        {
            // Frames are rebuilt from scratch on each call, and the old ones are detached and
            // disposed first.
            f_EffaceAlertes();
            // Pour chaque alerte de la tâche
            foreach (DataRow oLigne in _oclaControleur.DataTableDetail.Select("", "NUM_ALERTE DESC", DataViewRowState.CurrentRows))
            {
                // One compact frame per row, with the highest alert number first because of the
                // NUM_ALERTE DESC sort.
                ctlAlerteDetail ctlCadre = new ctlAlerteDetail();
                ctlCadre.Compacte = true;
                ctlCadre.Id_Alerte = (long)oLigne["ID_ALERTE"];
                ctlCadre.Id_Tache = (long)oLigne["ID_TACHE"];
                string strDesc = oLigne["Alerte"].ToString();
                // Line feeds become spaces because the frame receives its text as a single line.
                strDesc = strDesc.Replace(Constants.vbLf, " ");
                ctlCadre.TexteLignes = new string[] { strDesc };
                ctlCadre.Couleur = Color.FromArgb((int)oLigne["Couleur"]);
                // Gradient colours follow the main form's active display record; when the form,
                // its status or its active display is missing, the colours stay flat.
                if (frmMain.DefInstance is not null)
                {
                    if (frmMain.DefInstance.FormStatus is not null && frmMain.DefInstance.FormStatus.AffichageActif is not null)
                        ctlCadre.Couleurs_Degradees = frmMain.DefInstance.FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_COULEUR_DEGRADEE;
                    else
                        ctlCadre.Couleurs_Degradees = false;
                }
                else
                    ctlCadre.Couleurs_Degradees = false;
                ctlCadre.AfficheDetail = true;
                ctlCadre.Bag = _oBag;
                // Frames are marked modifiable only in the two editable modes.
                ctlCadre.Modifiable = _ModeSaisie == eModeSaisie.Planification | _ModeSaisie == eModeSaisie.MiseAJourQCI;
                ctlCadre.Classe_Alerte = (string)oLigne["Classe"];
                // Si alerte acquittée
                if (!((bool)oLigne["ACK"] == false & (bool)oLigne["ACK_PERM"] == false))
                {
                    // Reached when ACK or ACK_PERM is true: the frame is shown as taken into
                    // account, greyed with WhiteSmoke and dated from dte_ACK. Permanent records
                    // which of the two flags was set, and the UNACK menu action uses it to choose
                    // its reactivation call.
                    ctlCadre.Prise_En_Compte = true;
                    if ((bool)oLigne["ACK_PERM"])
                        ctlCadre.Permanent = true;
                    else
                        ctlCadre.Permanent = false;
                    ctlCadre.Date_Prise_En_Compte = (DateTime)oLigne["dte_ACK"];
                    ctlCadre.Couleur = Color.WhiteSmoke;
                }
                else
                    ctlCadre.Prise_En_Compte = false;
                // Each frame is 25 pixels narrower than the flow panel.
                ctlCadre.Width = this.flp_Alertes.Width - 25;

                // Evenements :
                ctlCadre.ClickAlerte += f_Click_Alerte;
                // Every handler attached here is detached in f_EffaceAlertes before the frame is
                // disposed.
                ctlCadre.RightClickAlerte += f_Click_Droit_Alerte;
                ctlCadre.AcquitterAlerte += f_AcquitterAlerte;
                ctlCadre.ReactiverAlerte += f_ReactiverAlerte;

                // Ajouter au flowLayout du panel approprié
                this.flp_Alertes.Controls.Add(ctlCadre);
            }
        }

        private void f_EffaceAlertes()
        {
            // Walks backwards because each iteration removes the child at the current index.
            for (int intCadre = this.flp_Alertes.Controls.Count - 1; intCadre >= 0; intCadre -= 1)
            {
                ctlAlerteDetail ctlCadre = (ctlAlerteDetail)this.flp_Alertes.Controls[intCadre];

                // Décharger les évenements :
                ctlCadre.ClickAlerte -= f_Click_Alerte;
                ctlCadre.RightClickAlerte -= f_Click_Droit_Alerte;
                ctlCadre.AcquitterAlerte -= f_AcquitterAlerte;
                ctlCadre.ReactiverAlerte -= f_ReactiverAlerte;
                this.flp_Alertes.Controls.Remove(ctlCadre);
                // The frame is disposed after removal, and its handlers are already detached, so
                // it keeps no link back to this control.
                ctlCadre.Dispose();
            }
        }

        private void f_Click_Alerte(object sender, EventArgs e)
        {
            // A left click reduces the selection to the clicked frame unless Shift or Ctrl is
            // held.
            this.f_ChangeSelection_Alerte(sender, true);
        }

        private void f_ChangeSelection_Alerte(object sender, bool p_blnClickGauche)
        {
            // Gestion pour la sélection multiple avec la touche SHIFT et également pour
            // le changement du dernier composant sélectionné
            bool blnDeb = false;
            // Shift+click works on a range between _lastAlerte, the anchor, and the clicked frame,
            // walking the frames in display order; blnDeb marks that the walk has entered the
            // range.
            bool blnSelect = true;
            ctlAlerteDetail oQCI;
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // Example with the anchor at index 1 and a click on index 4: index 1 sets blnDeb,
                // indexes 2 and 3 get blnSelect (true), index 4 is selected and the loop stops,
                // leaving the anchor unchanged.
                if (_lastAlerte is not null)
                {
                    foreach (ctlAlerteDetail oQCIBoucle in this.flp_Alertes.Controls)
                    {
                        if (oQCIBoucle == sender & !blnDeb)
                        {
                            // The clicked frame is reached before the anchor: it is selected,
                            // frames after it get blnSelect, now false, and the anchor is set to
                            // false when reached, which ends the walk.
                            blnSelect = false;
                            blnDeb = true;
                        }

                        if (oQCIBoucle == _lastAlerte)
                        {
                            blnDeb = true;
                        }
                        else
                        {
                            if (blnDeb)
                            {
                                if (oQCIBoucle != sender)
                                    oQCIBoucle.Selectionner = blnSelect;
                                else
                                    oQCIBoucle.Selectionner = true;
                            }
                        }

                        if (!blnSelect)
                        {
                            if (oQCIBoucle == _lastAlerte)
                            {
                                oQCIBoucle.Selectionner = blnSelect;
                                break;
                            }
                        }
                        else if (oQCIBoucle == sender)
                            break;
                    }
                }
            }
            else if (!((Control.ModifierKeys & Keys.Control) == Keys.Control) & (!((ctlAlerteDetail)sender).Selectionner | p_blnClickGauche))
            {
                // Without a modifier key, a left click, or a right click on an unselected frame,
                // leaves only the clicked frame selected; a right click on an already selected
                // frame keeps the current selection, so the context menu acts on all of it.
                foreach (ctlAlerteDetail oQCIBoucle in this.flp_Alertes.Controls)
                {
                    if (oQCIBoucle != sender)
                        oQCIBoucle.Selectionner = false;
                    else
                        oQCIBoucle.Selectionner = true;
                }
            }

            // Collects the task identifiers of the selected frames; if none is selected, the
            // clicked frame's identifier is used.
            var lstSelections = new List<long>();
            foreach (ctlAlerteDetail oQCI_loopVariable in this.flp_Alertes.Controls)
            {
                oQCI = oQCI_loopVariable;
                if (oQCI.Selectionner)
                    lstSelections.Add(oQCI.Id_Tache);
            }

            // The clicked frame becomes the anchor for the next Shift+click.
            _lastAlerte = (ctlAlerteDetail)sender;
            // Si aucun composant sélectionné on selectionne celui la
            if (lstSelections.Count == 0)
                lstSelections.Add(_lastAlerte.Id_Tache);
        }

        // Click droit sur une alerte : 
        // Affichage du menu contextuel pour la tâche sélectionnée
        private void f_Click_Droit_Alerte(object sender, EventArgs e)
        {
            // The selection is updated first so the menu counts include the right-clicked frame;
            // no menu is shown in Consultation mode.
            this.f_ChangeSelection_Alerte(sender, false);
            if (_ModeSaisie != eModeSaisie.Consultation)
                this.f_Affiche_MenuContextuel((ctlAlerteDetail)sender);
        }

        private void f_AcquitterAlerte(object sender, EventArgs e)
        {
            // A frame asked to acknowledge its own alert: on success the list is rebuilt and
            // listeners get the number of the collection's Dernier_Ajouter alert.
            long lngID_Alerte = ((ctlAlerteDetail)sender).Id_Alerte;
            // Same argument pattern as the ACK menu item; ACK-PERM passes true as the second
            // argument instead.
            if (_oTache.Alertes.AcquitterAlerte(lngID_Alerte, false, true))
            {
                Actualise();
                ModificationAlerte?.Invoke(this, new EventAlerte(_oTache.Alertes.Dernier_Ajouter.Numero_Alerte, true));
            }
        }

        // evenement, ctlAlerte demande à réactiver l'alerte
        // la fonction renvoi un message d'erreur ou reactive l'alerte
        private void f_ReactiverAlerte(object sender, EventArgs e)
        {
            long lngID_Alerte = ((ctlAlerteDetail)sender).Id_Alerte;
            // First tries the call that UNACK uses for a non-permanent acknowledgement; if that
            // returns false, it tries the one used for a permanent acknowledgement. Either success
            // refreshes the list and raises ModificationAlerte with false.
            if (_oTache.Alertes.AcquitterAlerte(lngID_Alerte, false, false))
            {
                Actualise();
                // Notifier le contrôle pour affichage ou non du cadre
                ModificationAlerte?.Invoke(this, new EventAlerte(_oTache.Alertes.Dernier_Ajouter.Numero_Alerte, false));
            }
            else if (_oTache.Alertes.AcquitterAlerte(lngID_Alerte, true, false))
            {
                Actualise();
                // Notifier le contrôle pour affichage ou non du cadre
                ModificationAlerte?.Invoke(this, new EventAlerte(_oTache.Alertes.Dernier_Ajouter.Numero_Alerte, false));
            }
        }

        // Methode :
        // - Suivant la ou les alertes sélectionées dans la liste afficher le menu.
        private void f_Affiche_MenuContextuel(ctlAlerteDetail p_Alerte)
        {
            int intActive = 0, intACK = 0;
            // Remembers the frame on which the menu was opened.
            _curAlerteMenu = p_Alerte;
            // Counts the selected frames that are still active and those already taken into
            // account; these counts decide which items appear.
            f_GetAlertes_Selectionnees(ref intActive, ref intACK);
            var p = Cursor.Position;
            // Converts the cursor's screen position into this control's client coordinates, which
            // Show(this, p) expects.
            p = PointToClient(p);

            // création du menu contextuel
            ContextMenuStrip mnsContext = new ContextMenuStrip();
            mnsContext.Items.Clear();
            // Acknowledge items appear only if at least one selected alert is active, and
            // reactivate only if one is acknowledged. For example, two active and one acknowledged
            // selected give ACK, ACK-PERM, separator, UNACK, separator, SELECT.
            if (intActive > 0)
            {
                // The item Name is the key f_Click_MenuItem dispatches on; the localised caption
                // plays no part in dispatch.
                var cti = new ToolStripMenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3452", "Acquitter les alertes sélectionées."), My.Resources.Images.action_annuler16, f_Click_MenuItem);
                cti.Name = "ACK";
                mnsContext.Items.Add(cti);
                cti = new ToolStripMenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3453", "Acquitter définitivement les alertes sélectionnées."), null, f_Click_MenuItem);
                cti.Name = "ACK-PERM";
                mnsContext.Items.Add(cti);
            }
            if (intACK > 0)
            {
                if (intActive > 0)
                    mnsContext.Items.Add("-");
                var cti = new ToolStripMenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3322", "Réactiver les alertes des tâches sélectionnées"), My.Resources.Images.action_valider16, f_Click_MenuItem);
                cti.Name = "UNACK";
                mnsContext.Items.Add(cti);
            }
            // Select-all is always offered, after a separator.
            mnsContext.Items.Add("-");
            var _ctiMenuItem = new ToolStripMenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3326", "Sélectionner toutes les alertes"), null, f_Click_MenuItem);
            _ctiMenuItem.Name = "SELECT";
            mnsContext.Items.Add(_ctiMenuItem);

            mnsContext.Show(this, p);
        }

        // Methode :
        // - Suivant la sélection de contrôles retourner le nombre d'alertes actives 
        // - et Prises en compte
        private void f_GetAlertes_Selectionnees(ref int p_intActive, ref int p_intPrisEnCharge)
        {
            // Both counters are reset here, so the values passed in by the caller do not matter.
            p_intActive = 0;
            p_intPrisEnCharge = 0;
            foreach (ctlAlerteDetail oCtlAlerte in this.flp_Alertes.Controls)
            {
                if (oCtlAlerte.Selectionner)
                {
                    // Prise_En_Compte false means active; true means acknowledged, whether
                    // permanently or not.
                    if (!oCtlAlerte.Prise_En_Compte)
                        p_intActive += 1;
                    else
                        p_intPrisEnCharge += 1;
                }
            }
        }

        // evenement menu item
        // - recupere les id alerte selectionnées
        // appel appropie (active ou priris en compte ) et passe en parametres la liste des Id
        private void f_Click_MenuItem(object sender, EventArgs e)
        {
            // Dispatches on the item Name with case-insensitive comparison. ACK, ACK-PERM and
            // UNACK act on each selected frame's alert and then trigger one refresh; the selection
            // names only change frame flags, with no refresh.
            var mnuI = (ToolStripMenuItem)sender;
            bool blnActualise = false;
            _blnAction = true;

            string argp_Texte = mnuI.Name ?? "";
            if (string.Compare(argp_Texte, "ACK", true) == 0)
            {
                // Pour chaque alerte selectionnee acquitter l'alerte active
                foreach (ctlAlerteDetail oCtlAlerte in this.flp_Alertes.Controls)
                {
                    if (oCtlAlerte.Selectionner)
                        _oTache.Alertes.AcquitterAlerte(oCtlAlerte.Id_Alerte, false, true);
                }

                blnActualise = true;
            }
            else if (string.Compare(Strings.LCase(mnuI.Name), "ACK-PERM", true) == 0)
            {
                // Pour chaque alerte selectionnee acquitter l'alerte active definitif
                foreach (ctlAlerteDetail oCtlAlerte in this.flp_Alertes.Controls)
                {
                    if (oCtlAlerte.Selectionner)
                        _oTache.Alertes.AcquitterAlerte(oCtlAlerte.Id_Alerte, true, true);
                }
                blnActualise = true;
            }
            else if (string.Compare(Strings.LCase(mnuI.Name), "UNACK", true) == 0)
            {
                // Pour chaque alerte selectionnee ne pas acquitter l'alerte active
                // traitee plus tard
                foreach (ctlAlerteDetail oCtlAlerte in this.flp_Alertes.Controls)
                {
                    if (oCtlAlerte.Selectionner)
                    {
                        // The frame's Permanent flag, set in Charge_Alertes from ACK_PERM, chooses
                        // the reactivation call that matches how the alert was acknowledged.
                        if (oCtlAlerte.Permanent)
                            _oTache.Alertes.AcquitterAlerte(oCtlAlerte.Id_Alerte, true, false);
                        else
                            _oTache.Alertes.AcquitterAlerte(oCtlAlerte.Id_Alerte, false, false);
                    }
                }
                blnActualise = true;
            }
            else if (string.Compare(Strings.LCase(mnuI.Name), "SELECT", true) == 0)
            {
                // Sélectionner tous les id alerte
                foreach (ctlAlerteDetail oCtlAlerte in this.flp_Alertes.Controls)
                    oCtlAlerte.Selectionner = true;
            }
            else if (string.Compare(Strings.LCase(mnuI.Name), "UNSELECT", true) == 0)
            {
                // Des-Sélectionner tous les id alerte
                foreach (ctlAlerteDetail oCtlAlerte in this.flp_Alertes.Controls)
                    oCtlAlerte.Selectionner = false;
            }
            else if (string.Compare(Strings.LCase(mnuI.Name), "INVERT", true) == 0)
            {
                // Inverser la sélection
                foreach (ctlAlerteDetail oCtlAlerte in this.flp_Alertes.Controls)
                    oCtlAlerte.Selectionner = !oCtlAlerte.Selectionner;
            }

            _blnAction = false;
            // Mettre à jour l'affichage
            if (blnActualise)
            {
                // One Actualise after the whole loop rather than one per alert, followed by a
                // single notification.
                Actualise();
                ModificationAlerte?.Invoke(this, new EventAlerte(_oTache.Alertes.Dernier_Ajouter.Numero_Alerte, true));
            }
        }

        // Méthode :
        // - Création de checkbox pour gestion des filtres.
        private void f_Configurer_Filtres()
        {
            // Each checkbox is created only if no item of that name exists, so calling Initialise
            // again on the same control does not duplicate them.
            if (tsp_Filtres is not null)
            {
                // The three family filters exist only when the planning type is not Service;
                // f_Click_Filtre applies the same test before reading them.
                if (_oPlanning.Type_Planning != eTypePlanning.Service & _oPlanning.Type_Planning != eTypePlanning.Service)
                {
                    // S'il n'y a pas de toolstrip deja present dans le controle alors on les créé
                    if (tsp_Filtres.Items.Find("cti_Classe_Notif", false).Length == 0)
                    {
                        var ctiCheckBox = new ToolStripCheckBox();
                        ctiCheckBox.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3454", "Notification process");
                        ctiCheckBox.Name = "cti_Classe_Notif";
                        tsp_Filtres.Items.Add(ctiCheckBox);
                        // Checked is set before the handler is attached, so creating the box does
                        // not trigger a refresh.
                        ctiCheckBox.Checked = true;
                        ctiCheckBox.CheckedChanged += f_Click_Filtre;
                    }

                    if (tsp_Filtres.Items.Find("cti_Classe_Erreur_Inco", false).Length == 0)
                    {
                        var ctiCheckBox = new ToolStripCheckBox();
                        ctiCheckBox.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3455", "Erreurs incohérence");
                        ctiCheckBox.Name = "cti_Classe_Erreur_Inco";
                        tsp_Filtres.Items.Add(ctiCheckBox);
                        ctiCheckBox.Checked = true;
                        ctiCheckBox.CheckedChanged += new System.EventHandler(f_Click_Filtre);
                    }

                    if (tsp_Filtres.Items.Find("cti_Classe_Notif_Inco", false).Length == 0)
                    {
                        var ctiCheckBox = new ToolStripCheckBox();
                        ctiCheckBox.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3456", "Notifications incohérence");
                        ctiCheckBox.Name = "cti_Classe_Notif_Inco";
                        tsp_Filtres.Items.Add(ctiCheckBox);
                        ctiCheckBox.Checked = true;
                        ctiCheckBox.CheckedChanged += new System.EventHandler(f_Click_Filtre);
                    }
                }

                if (tsp_Filtres.Items.Find("cti_Etat_ACK", false).Length == 0)
                {
                    var ctiCheckBox = new ToolStripCheckBox();
                    // Acknowledged filter, right-aligned at a fixed 190x22 size; its caption
                    // carries the acknowledged count, which f_Compte_Nb_Acquittee refreshes.
                    ctiCheckBox.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3336", "Voir les alertes acquittées") + " (" + Nb_Alertes_Acquittees() + ")";
                    ctiCheckBox.Alignment = ToolStripItemAlignment.Right;
                    ctiCheckBox.Name = "cti_Etat_ACK";
                    ctiCheckBox.AutoSize = false;
                    ctiCheckBox.Width = 190;
                    ctiCheckBox.Height = 22;
                    tsp_Filtres.Items.Add(ctiCheckBox);
                    // Unchecked at creation, matching the controller state set below, where only
                    // the default state is shown.
                    ctiCheckBox.Checked = false;
                    ctiCheckBox.CheckedChanged += f_Click_Filtre;
                }

                // Initial controller filters: default alert state only, every family and every
                // class. This corresponds to all family boxes checked and the acknowledged box
                // unchecked.
                _oclaControleur.Filtre_TousEtat = false;
                _oclaControleur.Filtre_Etat = eEtat_Alerte.Defaut;
                _oclaControleur.Filtre_ToutesFamilles = true;
                _oclaControleur.Filtre_ToutesClasses = true;
            }
        }

        private void f_RemoveHandlers()
        {
            // Every item is cast to ToolStripCheckBox, since f_Configurer_Filtres adds only
            // checkboxes; after Clear, a later f_Configurer_Filtres call creates them again.
            foreach (object oItem in this.tsp_Filtres.Items)
                ((ToolStripCheckBox)oItem).CheckedChanged -= new System.EventHandler(f_Click_Filtre);
            tsp_Filtres.Items.Clear();
        }

        // Methode :
        // - Evenement : Click sur une checkbox des filtres : On recupère les filtres positionnés sur la liste
        // - Ces filtres sont mis dans la grille critère du contrôleur
        // - On redéclenche l'actualisation des composants
        private void f_Click_Filtre(object sender, EventArgs e)
        {
            // Rebuilds the whole filter from every checkbox on each change, whichever box fired;
            // the family list is cleared first so it does not accumulate.
            var cti = (ToolStripCheckBox)sender;
            _oclaControleur.Filtre_ToutesClasses = true;
            _oclaControleur.Filtre_ToutesFamilles = false;
            _oclaControleur.Filtre_Famille.Clear();
            // The family boxes are read only outside Service plannings, where they were created;
            // the indexer returns null for a missing item.
            if (_oPlanning.Type_Planning != eTypePlanning.Service)
            {
                // If any family box is unchecked, only the checked families are listed. For
                // example, Notification and Notifications incohérence checked with Erreurs
                // incohérence unchecked gives {Notification, Notifications_Incoherence}; with all
                // three checked, every family is allowed.
                if (!((ToolStripCheckBox)tsp_Filtres.Items["cti_Classe_Notif"]).Checked | !((ToolStripCheckBox)tsp_Filtres.Items["cti_Classe_Erreur_Inco"]).Checked | !((ToolStripCheckBox)tsp_Filtres.Items["cti_Classe_Notif_Inco"]).Checked)
                {
                    _oclaControleur.Filtre_ToutesFamilles = false;
                    if (((ToolStripCheckBox)tsp_Filtres.Items["cti_Classe_Notif"]).Checked)
                    {
                        _oclaControleur.Filtre_Famille.Add(eFamille_Alerte.Notification);
                    }

                    if (((ToolStripCheckBox)tsp_Filtres.Items["cti_Classe_Erreur_Inco"]).Checked)
                    {
                        _oclaControleur.Filtre_Famille.Add(eFamille_Alerte.Erreurs_Incoherence);
                    }

                    if (((ToolStripCheckBox)tsp_Filtres.Items["cti_Classe_Notif_Inco"]).Checked)
                    {
                        _oclaControleur.Filtre_Famille.Add(eFamille_Alerte.Notifications_Incoherence);
                    }
                }
                else
                    _oclaControleur.Filtre_ToutesFamilles = true;
            }
            else
                _oclaControleur.Filtre_ToutesFamilles = true;

            // Checked shows alerts in every state; unchecked keeps only the default state.
            if (((ToolStripCheckBox)tsp_Filtres.Items["cti_Etat_ACK"]).Checked)
            {
                _oclaControleur.Filtre_TousEtat = true;
            }
            else
            {
                _oclaControleur.Filtre_TousEtat = false;
                _oclaControleur.Filtre_Etat = eEtat_Alerte.Defaut;
            }

            // Reloads the data and rebuilds the frames under the new filter.
            this.Actualise();
        }

        // Methode :
        // - Evenement : le contrôle Combo est sélectionné. On positionne l'indice correspondant dans la grille du contrôleur.
        // - Le contrôleur va relire les données.
        private void f_Selection_Filtre(object sender, EventArgs e)
        {
            var cmo = (ToolStripComboBox)sender;
            // The selected cboItem's Valeur is an alert state or family index, where -1 stands for
            // all.
            int intIndice = (int)((cboItem)cmo.SelectedItem).Valeur;
            if (string.Compare(cmo.Name, "cti_Combo_Etat", true) == 0)
            {
                if (intIndice == -1) // toutes
                    _oclaControleur.Filtre_TousEtat = true;
                else
                {
                    _oclaControleur.Filtre_TousEtat = false;
                    _oclaControleur.Filtre_Etat = (eEtat_Alerte)intIndice;
                }
            }
            else if (string.Compare(cmo.Name, "cti_Combo_Source", true) == 0)
            {
                if (intIndice == -1)    // toutes
                    _oclaControleur.Filtre_ToutesFamilles = true;
                else
                {
                    _oclaControleur.Filtre_ToutesFamilles = false;
                    _oclaControleur.Filtre_Famille.Add((eFamille_Alerte)intIndice);
                }
            }

            // Reloads so the controller rereads the data with the changed filter.
            this.Actualise();
        }
        #endregion

        private void txt_Alerte_Manuelle_RightButtonClick(object sender, EventArgs e)
        {
            // Acknowledges the manual free alert through its Alerte_Acquittee flag rather than
            // through AcquitterAlerte; the refresh runs even when the task has no such alert.
            claAppGestionTacheAlerte oAlerte = _oTache.Alertes.Find(eFamille_Alerte.Notification, eClasse_Alerte.ALERTE_MANUELLE_LIBRE, eNumero_Alerte.ALE__MANUELLE_LIBRE, 0);
            if (oAlerte is not null)
            {
                oAlerte.Alerte_Acquittee = true;
                ModificationAlerte?.Invoke(this, new EventAlerte(oAlerte.Numero_Alerte, true));
            }
            Actualise();
        }

        private void txt_Alerte_Manuelle_Validated(object sender, EventArgs e)
        {
            // The task receives the plain text, listeners are notified with the manual alert
            // number, then the box state and the list are refreshed.
            _oTache.Lib_Alerte_Manuelle = txt_Alerte_Manuelle.BoxText;
            ModificationAlerte?.Invoke(this, new EventAlerte(eNumero_Alerte.ALE__MANUELLE_LIBRE, true));
            f_Contexte_Alerte();
            Actualise();
        }

        private void txt_Com_Alerte_Manuelle_Validated(object sender, EventArgs e)
        {
            // The RTF is stored only if the note has visible text; a blank note is stored as an
            // empty string and the box is cleared, so a whitespace-only note counts as no note for
            // the caption and the icon.
            if (txt_Com_Alerte_Manuelle.BoxText.Trim().Length > 0)
                _oTache.Lib_Alerte_Commentaire = txt_Com_Alerte_Manuelle.BoxRtf;
            else
            {
                _oTache.Lib_Alerte_Commentaire = string.Empty;
                txt_Com_Alerte_Manuelle.BoxText = string.Empty;
            }

            f_Contexte_Alerte(); // status note
        }

        private void btn_Notes_Alerte_Click(object sender, EventArgs e)
        {
            // Hiding the notes: the header returns to 90 pixels and the list, filters and caption
            // are restored; the caption follows the same rule as in Initialise, without touching
            // Enabled.
            if (_blnNoteVisible)
            {
                this.pnl_Alertes_Haut.Height = CONST_MIN_PANEL_HAUT;
                this.pnl_Liste_Alertes.Visible = true;
                this.flp_Alertes.Visible = true;
                this.lbl_Liste_Alertes.Visible = true;
                this.tsp_Filtres.Visible = true;
                this.txt_Com_Alerte_Manuelle.Visible = false;
                this.txt_Com_Alerte_Manuelle.Height = 25;
                if (_oTache.Lib_Alerte_Commentaire.Trim().Length > 0)
                    btn_Notes_Alerte.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3448", "Afficher notes");
                else if (_ModeSaisie == eModeSaisie.Consultation || _oPlanning.Utilisateur_Courant.Test_Acces_Restreint())
                    btn_Notes_Alerte.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3449", "Aucune note");
                else
                    btn_Notes_Alerte.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3450", "Créer notes");
            }

            else
            {
                // Showing the notes: the list and filters are hidden, the header takes the full
                // height of the control, and the notes editor is sized to it and brought in front
                // of the other header children.
                this.flp_Alertes.Visible = false;
                this.lbl_Liste_Alertes.Visible = false;
                this.tsp_Filtres.Visible = false;
                this.pnl_Alertes_Haut.Height = Height;
                this.pnl_Liste_Alertes.Visible = true;
                this.txt_Com_Alerte_Manuelle.Visible = true;
                this.txt_Com_Alerte_Manuelle.Height = Height - 61;
                this.txt_Com_Alerte_Manuelle.BoxWidth = Width - 100;
                this.txt_Com_Alerte_Manuelle.BringToFront();
                btn_Notes_Alerte.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3457", "Masquer notes");
            }

            // Flipped last so each branch above reads the state as it was before the click.
            _blnNoteVisible = !_blnNoteVisible;
        }
    }
}
