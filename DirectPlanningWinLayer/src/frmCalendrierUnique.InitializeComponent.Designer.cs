using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmCalendrierUnique
    {
        /// <summary>
        /// The grid is added first so its Fill dock takes the space the docked panels leave.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendrierUnique));
            var VsDataGridViewRow1 = new VSDataGridViewRow();
            var vs = new VSDataGridViewRowHeaderCell();
            var DataGridViewCellStyle1 = new DataGridViewCellStyle();
            pan_Haut = new System.Windows.Forms.Panel();
            pic_Efface_Annuelle = new System.Windows.Forms.PictureBox();
            pic_Efface_Annuelle.MouseHover += new EventHandler(pic_MouseHover);
            pic_Efface_Annuelle.Click += new EventHandler(pic_Efface_Annuelle_Click);
            btn_CopierVers = new System.Windows.Forms.Button();
            btn_CopierVers.Click += new EventHandler(btn_CopierVers_Click);
            txt_SemaineAnnuelle = new VSTextBox();
            txt_SemaineAnnuelle.RightButtonClick += new EventHandler(txt_SemaineAnnuelle_RightButtonClick);
            txt_SemaineAnnuelle.LeftButtonClick += new EventHandler(txt_SemaineAnnuelle_LeftButtonClick);
            txt_Calendrier = new VsCodeLibellePicker();
            txt_Calendrier.BorderStyle = BorderStyle.FixedSingle;
            txt_Calendrier.Affiche_Code += new CalreVo.Controls.VsCodeLibellePicker.Affiche_CodeEventHandler(txt_Calendrier_Affiche_Code);
            txt_Calendrier.Changement_Code += new CalreVo.Controls.VsCodeLibellePicker.Changement_CodeEventHandler(txt_Calendrier_Changement_Code);
            txt_Calendrier.Validated += new EventHandler(txt_Calendrier_Validated);
            txt_Calendrier.NouveauCodeLibellePicker += new CalreVo.Controls.VsCodeLibellePicker.NouveauCodeLibellePickerEventHandler(txt_Calendrier_NouveauCodeLibellePicker);
            txt_Calendrier.Avant_Changement_Code += new CalreVo.Controls.VsCodeLibellePicker.Avant_Changement_CodeEventHandler(txt_Calendrier_Avant_Changement_Code);
            txt_Calendrier.Demande_Filtrage += new CalreVo.Controls.VsCodeLibellePicker.Demande_FiltrageEventHandler(txt_Calendrier_Demande_Filtrage);
            txt_Calendrier.Selection += new CalreVo.Controls.VsCodeLibellePicker.SelectionEventHandler(txt_Calendrier_Selection);
            pan_Annee = new System.Windows.Forms.Panel();
            btn_Annee_Suiv = new System.Windows.Forms.Button();
            btn_Annee_Suiv.Click += new EventHandler(btn_Annee_Suiv_Click);
            lbl_Annee = new System.Windows.Forms.Label();
            txt_Annee = new System.Windows.Forms.TextBox();
            txt_Annee.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_Annee_KeyDown);
            txt_Annee.Validating += new System.ComponentModel.CancelEventHandler(txt_Annee_Validating);
            txt_Annee.Validated += new EventHandler(txt_Annee_Validated);
            btn_Annee_Prec = new System.Windows.Forms.Button();
            btn_Annee_Prec.Click += new EventHandler(btn_Annee_Prec_Click);
            txt_Echelle = new VSTextBox();
            tsm_Principal = new System.Windows.Forms.ToolStrip();
            tsb_Selection_Periode = new System.Windows.Forms.ToolStripDropDownButton();
            tsb_Selection_Periode.Click += new EventHandler(tsb_Selection_Periode_Click);
            tsb_Legende = new System.Windows.Forms.ToolStripButton();
            tsb_Legende.Click += new EventHandler(tsb_Legende_Click);
            tsb_Semaines_Type = new System.Windows.Forms.ToolStripButton();
            tsb_Semaines_Type.Click += new EventHandler(tsb_Semaines_Type_Click);
            tsb_Jours_Type = new System.Windows.Forms.ToolStripButton();
            tsb_Jours_Type.Click += new EventHandler(tsb_Jours_Type_Click);
            tss_Separateur2 = new System.Windows.Forms.ToolStripSeparator();
            tsb_Effacer = new System.Windows.Forms.ToolStripButton();
            tsb_Effacer.Click += new EventHandler(tsb_Effacer_Click);
            tsb_Coller = new System.Windows.Forms.ToolStripButton();
            tsb_Coller.Click += new EventHandler(tsb_Coller_Click);
            tsb_Copier = new System.Windows.Forms.ToolStripButton();
            tsb_Copier.Click += new EventHandler(tsb_Copier_Click);
            tss_Separateur1 = new System.Windows.Forms.ToolStripSeparator();
            btn_ts_Actions_Export = new System.Windows.Forms.ToolStripSplitButton();
            btn_ts_Actions_Export.ButtonClick += new EventHandler(btn_ts_Actions_Export_ButtonClick);
            tsb_Export = new System.Windows.Forms.ToolStripButton();
            tsb_Export.Click += new EventHandler(tsb_Export_Click);
            tsb_Imprimer = new System.Windows.Forms.ToolStripButton();
            tsb_Imprimer.Click += new EventHandler(tsb_Imprimer_Click);
            tsb_Apercu = new System.Windows.Forms.ToolStripButton();
            tsb_Apercu.Click += new EventHandler(tsb_Apercu_Click);
            pan_Detail = new System.Windows.Forms.Panel();
            pan_Detail_Jours = new System.Windows.Forms.Panel();
            pan_Selection_Multiple = new System.Windows.Forms.Panel();
            lbl_JourNonTravaille = new System.Windows.Forms.Label();
            lbl_Legende = new System.Windows.Forms.Label();
            pan_Legende_Exception = new System.Windows.Forms.Panel();
            lbl_Legende_Exception = new System.Windows.Forms.Label();
            pan_Legende_Herite = new System.Windows.Forms.Panel();
            lbl_Legende_Herite = new System.Windows.Forms.Label();
            pan_Legende_Impose = new System.Windows.Forms.Panel();
            lbl_Legende_Impose = new System.Windows.Forms.Label();
            lbl_Selection_Multiple = new System.Windows.Forms.Label();
            pan_Detail_Semaines = new System.Windows.Forms.Panel();
            pic_SemaineHebomadaire_Efface = new System.Windows.Forms.PictureBox();
            pic_SemaineHebomadaire_Efface.MouseHover += new EventHandler(pic_MouseHover);
            pic_SemaineHebomadaire_Efface.Click += new EventHandler(pic_SemaineHebomadaire_Efface_Click);
            pic_JourType_Modif = new System.Windows.Forms.PictureBox();
            pic_JourType_Modif.MouseHover += new EventHandler(pic_MouseHover);
            pic_JourType_Modif.Click += new EventHandler(pic_JourType_Modif_Click);
            pic_JourType_Efface = new System.Windows.Forms.PictureBox();
            pic_JourType_Efface.Click += new EventHandler(pic_Semaine_Hebdo_Efface_Click);
            pic_JourType_Efface.MouseHover += new EventHandler(pic_MouseHover);
            pic_JourType_Efface.MouseHover += new EventHandler(pic_MouseHover);
            lbl_Periode_Calendrier = new System.Windows.Forms.Label();
            lbl_Nom_Jour = new System.Windows.Forms.Label();
            txt_JourType = new VSTextBox();
            txt_JourType.RightButtonClick += new EventHandler(txt_JourType_RightButtonClick);
            txt_JourType.LeftButtonClick += new EventHandler(txt_JourType_LeftButtonClick);
            txt_SemaineHebdomadaire = new VSTextBox();
            txt_SemaineHebdomadaire.LeftButtonClick += new EventHandler(txt_SemaineHebdomadaire_LeftButtonClick);
            txt_SemaineHebdomadaire.RightButtonClick += new EventHandler(txt_SemaineHebdomadaire_RightButtonClick);
            btn_Affiche_Masque_Detail = new System.Windows.Forms.Button();
            btn_Affiche_Masque_Detail.Click += new EventHandler(btn_Affiche_Masque_Detail_Click);
            pan_Bas = new System.Windows.Forms.Panel();
            btn_Fermer = new System.Windows.Forms.Button();
            btn_Fermer.Click += new EventHandler(btn_Fermer_Click);
            PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDocument1_PrintPage);
            gri_Calendrier = new VSDataGridView();
            gri_Calendrier.CellBeginEdit += new DataGridViewCellCancelEventHandler(gri_Calendrier_CellBeginEdit);
            gri_Calendrier.CellHeaderFormating += new VSDataGridView.CellHeaderFormatingEventHandler(gri_Calendrier_CellHeaderFormating);
            gri_Calendrier.UserQueryCopy += new VSDataGridView.UserQueryCopyEventHandler(gri_Calendrier_UserQueryCopy);
            gri_Calendrier.UserQueryPaste += new VSDataGridView.UserQueryPasteEventHandler(gri_Calendrier_UserQueryPaste);
            gri_Calendrier.UserQueryRedo += new VSDataGridView.UserQueryRedoEventHandler(gri_Calendrier_UserQueryRedo);
            gri_Calendrier.UserQueryUndo += new VSDataGridView.UserQueryUndoEventHandler(gri_Calendrier_UserQueryUndo);
            gri_Calendrier.CellFormating += new VSDataGridView.CellFormatingEventHandler(gri_Calendrier_CellFormating);
            gri_Calendrier.CellValueChanged += new DataGridViewCellEventHandler(gri_Calendrier_CellValueChanged);
            gri_Calendrier.ContextMenuShow += new VSDataGridView.ContextMenuShowEventHandler(gri_Calendrier_ContextMenuShow);
            gri_Calendrier.SelectionChanged += new EventHandler(gri_Calendrier_SelectionChanged);
            gri_Calendrier.ProcessingStep += new VSProcessingStepEventHandler(gri_Calendrier_ProcessingStep);
            gri_Calendrier.CellEnter += new DataGridViewCellEventHandler(gri_Calendrier_CellEnter);
            pan_Echelle_Temps = new Panel();
            lbl_Echelle_Temps = new Label();
            pan_Haut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pic_Efface_Annuelle).BeginInit();
            pan_Annee.SuspendLayout();
            tsm_Principal.SuspendLayout();
            pan_Detail.SuspendLayout();
            pan_Detail_Jours.SuspendLayout();
            pan_Selection_Multiple.SuspendLayout();
            pan_Legende_Exception.SuspendLayout();
            pan_Legende_Herite.SuspendLayout();
            pan_Legende_Impose.SuspendLayout();
            pan_Detail_Semaines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pic_SemaineHebomadaire_Efface).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_JourType_Modif).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_JourType_Efface).BeginInit();
            pan_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Calendrier).BeginInit();
            pan_Echelle_Temps.SuspendLayout();
            SuspendLayout();
            // 
            // pan_Haut
            // 
            pan_Haut.Controls.Add(pic_Efface_Annuelle);
            pan_Haut.Controls.Add(btn_CopierVers);
            pan_Haut.Controls.Add(txt_SemaineAnnuelle);
            pan_Haut.Controls.Add(txt_Calendrier);
            pan_Haut.Controls.Add(pan_Annee);
            pan_Haut.Controls.Add(txt_Echelle);
            pan_Haut.Dock = DockStyle.Top;
            pan_Haut.Location = new Point(0, 0);
            pan_Haut.Name = "pan_Haut";
            pan_Haut.Size = new Size(1254, 85);
            pan_Haut.TabIndex = 0;
            // 
            // pic_Efface_Annuelle
            // 
            pic_Efface_Annuelle.Image = My.Resources.Images.fichier_supprime_16;
            pic_Efface_Annuelle.Location = new Point(1028, 53);
            pic_Efface_Annuelle.Name = "pic_Efface_Annuelle";
            pic_Efface_Annuelle.Size = new Size(16, 16);
            pic_Efface_Annuelle.TabIndex = 13;
            pic_Efface_Annuelle.TabStop = false;
            // 
            // btn_CopierVers
            // 
            btn_CopierVers.Enabled = false;
            btn_CopierVers.Location = new Point(1142, 49);
            btn_CopierVers.Name = "btn_CopierVers";
            btn_CopierVers.Size = new Size(104, 23);
            btn_CopierVers.TabIndex = 7;
            btn_CopierVers.Text = "xxx";
            btn_CopierVers.UseVisualStyleBackColor = true;
            // 
            // txt_SemaineAnnuelle
            // 
            txt_SemaineAnnuelle.Autoscaling = true;
            txt_SemaineAnnuelle.BoxWidth = 250;
            txt_SemaineAnnuelle.Enabled = false;
            txt_SemaineAnnuelle.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_SemaineAnnuelle.LbtnImage = (Image)resources.GetObject("txt_SemaineAnnuelle.LbtnImage");
            txt_SemaineAnnuelle.LbtnVisible = true;
            txt_SemaineAnnuelle.Location = new Point(546, 52);
            txt_SemaineAnnuelle.Name = "txt_SemaineAnnuelle";
            txt_SemaineAnnuelle.RbtnImage = (Image)resources.GetObject("txt_SemaineAnnuelle.RbtnImage");
            txt_SemaineAnnuelle.RbtnVisible = true;
            txt_SemaineAnnuelle.ReadOnly = true;
            txt_SemaineAnnuelle.ShowTooltipOnText = true;
            txt_SemaineAnnuelle.Size = new Size(477, 20);
            txt_SemaineAnnuelle.TabIndex = 2;
            txt_SemaineAnnuelle.ToolTipLButton = "";
            txt_SemaineAnnuelle.ToolTipRButton = "";
            txt_SemaineAnnuelle.ToolTipRButton2 = "";
            // 
            // txt_Calendrier
            // 
            txt_Calendrier.Affiche_Couleur = false;
            txt_Calendrier.AutoCheck = false;
            txt_Calendrier.Autoscaling = true;
            txt_Calendrier.CharacterCasing = CharacterCasing.Upper;
            txt_Calendrier.Code_Localisation = "";
            txt_Calendrier.Colonne_Code = "COD_RESSOURCE";
            txt_Calendrier.Colonne_Libelle = "LIB_RESSOURCE";
            txt_Calendrier.Couleur = Color.White;
            txt_Calendrier.Couleur_Fond = SystemColors.Control;
            txt_Calendrier.Couleur_Selection = Color.LightSkyBlue;
            txt_Calendrier.Filtre_Permanent = "";
            txt_Calendrier.FontLibelleComplementaire = new Font("Microsoft Sans Serif", 8.25f);
            txt_Calendrier.KeepRbtnSpace = false;
            txt_Calendrier.Label_Texte = "";
            txt_Calendrier.LbtnEnabled = false;
            txt_Calendrier.LbtnImage = (Image)resources.GetObject("txt_Calendrier.LbtnImage");
            txt_Calendrier.LbtnVisible = true;
            txt_Calendrier.LibelleSeul = false;
            txt_Calendrier.Location = new Point(12, 52);
            txt_Calendrier.Name = "txt_Calendrier";
            txt_Calendrier.Nom_Colonne_Couleur = "COULEUR";
            txt_Calendrier.Picker = null;
            txt_Calendrier.RbtnImage = (Image)resources.GetObject("txt_Calendrier.RbtnImage");
            txt_Calendrier.RbtnVisible = true;
            txt_Calendrier.Selectionnable = false;
            txt_Calendrier.Selectionner = false;
            txt_Calendrier.Size = new Size(456, 20);
            txt_Calendrier.Source = null;
            txt_Calendrier.TabIndex = 1;
            txt_Calendrier.Table = "RESSOURCE";
            txt_Calendrier.TitrePicker = "";
            // 
            // pan_Annee
            // 
            pan_Annee.Controls.Add(btn_Annee_Suiv);
            pan_Annee.Controls.Add(lbl_Annee);
            pan_Annee.Controls.Add(txt_Annee);
            pan_Annee.Controls.Add(btn_Annee_Prec);
            pan_Annee.Location = new Point(546, 12);
            pan_Annee.Name = "pan_Annee";
            pan_Annee.Size = new Size(293, 29);
            pan_Annee.TabIndex = 0;
            // 
            // btn_Annee_Suiv
            // 
            btn_Annee_Suiv.Image = My.Resources.Images.fleche_droite_16;
            btn_Annee_Suiv.Location = new Point(228, 3);
            btn_Annee_Suiv.Name = "btn_Annee_Suiv";
            btn_Annee_Suiv.Size = new Size(50, 23);
            btn_Annee_Suiv.TabIndex = 2;
            btn_Annee_Suiv.UseVisualStyleBackColor = true;
            // 
            // lbl_Annee
            // 
            lbl_Annee.AutoSize = true;
            lbl_Annee.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_Annee.Location = new Point(14, 6);
            lbl_Annee.Name = "lbl_Annee";
            lbl_Annee.Size = new Size(61, 16);
            lbl_Annee.TabIndex = 3;
            lbl_Annee.Text = "Annee x :";
            // 
            // txt_Annee
            // 
            txt_Annee.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            txt_Annee.Location = new Point(137, 4);
            txt_Annee.Name = "txt_Annee";
            txt_Annee.Size = new Size(85, 22);
            txt_Annee.TabIndex = 1;
            txt_Annee.TextAlign = HorizontalAlignment.Center;
            // 
            // btn_Annee_Prec
            // 
            btn_Annee_Prec.Image = My.Resources.Images.fleche_gauche_16;
            btn_Annee_Prec.Location = new Point(82, 3);
            btn_Annee_Prec.Name = "btn_Annee_Prec";
            btn_Annee_Prec.Size = new Size(50, 23);
            btn_Annee_Prec.TabIndex = 0;
            btn_Annee_Prec.UseVisualStyleBackColor = true;
            // 
            // txt_Echelle
            // 
            txt_Echelle.Autoscaling = true;
            txt_Echelle.BoxWidth = 300;
            txt_Echelle.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_Echelle.Location = new Point(15, 52);
            txt_Echelle.Name = "txt_Echelle";
            txt_Echelle.ReadOnly = true;
            txt_Echelle.ShowTooltipOnText = true;
            txt_Echelle.Size = new Size(472, 20);
            txt_Echelle.TabIndex = 9;
            txt_Echelle.ToolTipLButton = "";
            txt_Echelle.ToolTipRButton = "";
            txt_Echelle.ToolTipRButton2 = "";
            // 
            // tsm_Principal
            // 
            tsm_Principal.Items.AddRange(new ToolStripItem[] { tsb_Selection_Periode, tsb_Legende, tsb_Semaines_Type, tsb_Jours_Type, tss_Separateur2, tsb_Effacer, tsb_Coller, tsb_Copier, tss_Separateur1, btn_ts_Actions_Export, tsb_Export, tsb_Imprimer, tsb_Apercu });
            tsm_Principal.Location = new Point(0, 137);
            tsm_Principal.Name = "tsm_Principal";
            tsm_Principal.Size = new Size(1254, 25);
            tsm_Principal.TabIndex = 1;
            tsm_Principal.Text = "ToolStrip1";
            // 
            // tsb_Selection_Periode
            // 
            tsb_Selection_Periode.ImageTransparentColor = Color.Magenta;
            tsb_Selection_Periode.Name = "tsb_Selection_Periode";
            tsb_Selection_Periode.Size = new Size(120, 22);
            tsb_Selection_Periode.Text = "Sélection période x";
            // 
            // tsb_Legende
            // 
            tsb_Legende.Alignment = ToolStripItemAlignment.Right;
            tsb_Legende.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Legende.Image = My.Resources.Images.interro_simple_16;
            tsb_Legende.ImageTransparentColor = Color.Magenta;
            tsb_Legende.Name = "tsb_Legende";
            tsb_Legende.Size = new Size(23, 22);
            tsb_Legende.Text = "ToolStripButton1";
            // 
            // tsb_Semaines_Type
            // 
            tsb_Semaines_Type.Alignment = ToolStripItemAlignment.Right;
            tsb_Semaines_Type.Image = My.Resources.Images.cal_semaine_type_16;
            tsb_Semaines_Type.ImageTransparentColor = Color.Magenta;
            tsb_Semaines_Type.Name = "tsb_Semaines_Type";
            tsb_Semaines_Type.Size = new Size(118, 22);
            tsb_Semaines_Type.Text = "Semaines Types x";
            // 
            // tsb_Jours_Type
            // 
            tsb_Jours_Type.Alignment = ToolStripItemAlignment.Right;
            tsb_Jours_Type.Image = My.Resources.Images.cal_jour_type_16;
            tsb_Jours_Type.ImageTransparentColor = Color.Magenta;
            tsb_Jours_Type.Name = "tsb_Jours_Type";
            tsb_Jours_Type.Size = new Size(94, 22);
            tsb_Jours_Type.Text = "Jours types x";
            // 
            // tss_Separateur2
            // 
            tss_Separateur2.Alignment = ToolStripItemAlignment.Right;
            tss_Separateur2.Name = "tss_Separateur2";
            tss_Separateur2.Size = new Size(6, 25);
            // 
            // tsb_Effacer
            // 
            tsb_Effacer.Alignment = ToolStripItemAlignment.Right;
            tsb_Effacer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Effacer.Image = My.Resources.Images.fichier_supprime_16;
            tsb_Effacer.ImageTransparentColor = Color.Magenta;
            tsb_Effacer.Name = "tsb_Effacer";
            tsb_Effacer.Size = new Size(23, 22);
            tsb_Effacer.Text = "xxx";
            // 
            // tsb_Coller
            // 
            tsb_Coller.Alignment = ToolStripItemAlignment.Right;
            tsb_Coller.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Coller.Enabled = false;
            tsb_Coller.Image = My.Resources.Images.fichier_coller_16;
            tsb_Coller.ImageTransparentColor = Color.Magenta;
            tsb_Coller.Name = "tsb_Coller";
            tsb_Coller.Size = new Size(23, 22);
            tsb_Coller.Text = "xxx";
            // 
            // tsb_Copier
            // 
            tsb_Copier.Alignment = ToolStripItemAlignment.Right;
            tsb_Copier.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Copier.Image = My.Resources.Images.fichier_dupliquer_16;
            tsb_Copier.ImageTransparentColor = Color.Magenta;
            tsb_Copier.Name = "tsb_Copier";
            tsb_Copier.Size = new Size(23, 22);
            tsb_Copier.Text = "xxx";
            // 
            // tss_Separateur1
            // 
            tss_Separateur1.Alignment = ToolStripItemAlignment.Right;
            tss_Separateur1.Name = "tss_Separateur1";
            tss_Separateur1.Size = new Size(6, 25);
            // 
            // btn_ts_Actions_Export
            // 
            btn_ts_Actions_Export.Alignment = ToolStripItemAlignment.Right;
            btn_ts_Actions_Export.Image = (Image)resources.GetObject("btn_ts_Actions_Export.Image");
            btn_ts_Actions_Export.ImageTransparentColor = Color.Magenta;
            btn_ts_Actions_Export.Name = "btn_ts_Actions_Export";
            btn_ts_Actions_Export.Size = new Size(60, 22);
            btn_ts_Actions_Export.Text = "XXX";
            // 
            // tsb_Export
            // 
            tsb_Export.Alignment = ToolStripItemAlignment.Right;
            tsb_Export.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Export.Image = My.Resources.Images.fichier_Excel16;
            tsb_Export.ImageTransparentColor = Color.Magenta;
            tsb_Export.Name = "tsb_Export";
            tsb_Export.Size = new Size(23, 22);
            tsb_Export.Text = "xxx";
            tsb_Export.Visible = false;
            // 
            // tsb_Imprimer
            // 
            tsb_Imprimer.Alignment = ToolStripItemAlignment.Right;
            tsb_Imprimer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Imprimer.Image = My.Resources.Images.imprimante_16;
            tsb_Imprimer.ImageTransparentColor = Color.Magenta;
            tsb_Imprimer.Name = "tsb_Imprimer";
            tsb_Imprimer.Size = new Size(23, 22);
            tsb_Imprimer.Text = "xxx";
            // 
            // tsb_Apercu
            // 
            tsb_Apercu.Alignment = ToolStripItemAlignment.Right;
            tsb_Apercu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Apercu.Image = My.Resources.Images.apercu_16;
            tsb_Apercu.ImageTransparentColor = Color.Magenta;
            tsb_Apercu.Name = "tsb_Apercu";
            tsb_Apercu.Size = new Size(23, 22);
            tsb_Apercu.Text = "xxx";
            // 
            // pan_Detail
            // 
            pan_Detail.AutoSize = true;
            pan_Detail.Controls.Add(pan_Detail_Jours);
            pan_Detail.Controls.Add(pan_Detail_Semaines);
            pan_Detail.Dock = DockStyle.Bottom;
            pan_Detail.Location = new Point(0, 510);
            pan_Detail.Name = "pan_Detail";
            pan_Detail.Size = new Size(1254, 166);
            pan_Detail.TabIndex = 3;
            // 
            // pan_Detail_Jours
            // 
            pan_Detail_Jours.Controls.Add(pan_Selection_Multiple);
            pan_Detail_Jours.Dock = DockStyle.Bottom;
            pan_Detail_Jours.Location = new Point(0, 53);
            pan_Detail_Jours.Name = "pan_Detail_Jours";
            pan_Detail_Jours.Size = new Size(1254, 113);
            pan_Detail_Jours.TabIndex = 1;
            // 
            // pan_Selection_Multiple
            // 
            pan_Selection_Multiple.BackColor = Color.White;
            pan_Selection_Multiple.Controls.Add(lbl_JourNonTravaille);
            pan_Selection_Multiple.Controls.Add(lbl_Legende);
            pan_Selection_Multiple.Controls.Add(pan_Legende_Exception);
            pan_Selection_Multiple.Controls.Add(pan_Legende_Herite);
            pan_Selection_Multiple.Controls.Add(pan_Legende_Impose);
            pan_Selection_Multiple.Controls.Add(lbl_Selection_Multiple);
            pan_Selection_Multiple.Dock = DockStyle.Fill;
            pan_Selection_Multiple.Location = new Point(0, 0);
            pan_Selection_Multiple.Name = "pan_Selection_Multiple";
            pan_Selection_Multiple.Size = new Size(1254, 113);
            pan_Selection_Multiple.TabIndex = 27;
            // 
            // lbl_JourNonTravaille
            // 
            lbl_JourNonTravaille.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbl_JourNonTravaille.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_JourNonTravaille.ForeColor = SystemColors.ControlDark;
            lbl_JourNonTravaille.Location = new Point(0, 0);
            lbl_JourNonTravaille.Name = "lbl_JourNonTravaille";
            lbl_JourNonTravaille.Size = new Size(1116, 113);
            lbl_JourNonTravaille.TabIndex = 27;
            lbl_JourNonTravaille.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Legende
            // 
            lbl_Legende.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lbl_Legende.AutoSize = true;
            lbl_Legende.Location = new Point(1119, 13);
            lbl_Legende.Name = "lbl_Legende";
            lbl_Legende.Size = new Size(39, 13);
            lbl_Legende.TabIndex = 26;
            lbl_Legende.Text = "Label1";
            // 
            // pan_Legende_Exception
            // 
            pan_Legende_Exception.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pan_Legende_Exception.BackColor = Color.MistyRose;
            pan_Legende_Exception.BorderStyle = BorderStyle.FixedSingle;
            pan_Legende_Exception.Controls.Add(lbl_Legende_Exception);
            pan_Legende_Exception.Location = new Point(1122, 83);
            pan_Legende_Exception.Name = "pan_Legende_Exception";
            pan_Legende_Exception.Size = new Size(124, 22);
            pan_Legende_Exception.TabIndex = 25;
            // 
            // lbl_Legende_Exception
            // 
            lbl_Legende_Exception.AutoSize = true;
            lbl_Legende_Exception.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl_Legende_Exception.Location = new Point(4, 4);
            lbl_Legende_Exception.Name = "lbl_Legende_Exception";
            lbl_Legende_Exception.Size = new Size(45, 13);
            lbl_Legende_Exception.TabIndex = 0;
            lbl_Legende_Exception.Text = "Label5";
            // 
            // pan_Legende_Herite
            // 
            pan_Legende_Herite.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pan_Legende_Herite.BackColor = Color.White;
            pan_Legende_Herite.BorderStyle = BorderStyle.FixedSingle;
            pan_Legende_Herite.Controls.Add(lbl_Legende_Herite);
            pan_Legende_Herite.Location = new Point(1122, 31);
            pan_Legende_Herite.Name = "pan_Legende_Herite";
            pan_Legende_Herite.Size = new Size(124, 22);
            pan_Legende_Herite.TabIndex = 24;
            // 
            // lbl_Legende_Herite
            // 
            lbl_Legende_Herite.AutoSize = true;
            lbl_Legende_Herite.ForeColor = Color.DarkGray;
            lbl_Legende_Herite.Location = new Point(3, 4);
            lbl_Legende_Herite.Name = "lbl_Legende_Herite";
            lbl_Legende_Herite.Size = new Size(39, 13);
            lbl_Legende_Herite.TabIndex = 0;
            lbl_Legende_Herite.Text = "Label3";
            // 
            // pan_Legende_Impose
            // 
            pan_Legende_Impose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pan_Legende_Impose.BackColor = Color.LemonChiffon;
            pan_Legende_Impose.BorderStyle = BorderStyle.FixedSingle;
            pan_Legende_Impose.Controls.Add(lbl_Legende_Impose);
            pan_Legende_Impose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            pan_Legende_Impose.Location = new Point(1122, 57);
            pan_Legende_Impose.Name = "pan_Legende_Impose";
            pan_Legende_Impose.Size = new Size(124, 22);
            pan_Legende_Impose.TabIndex = 25;
            // 
            // lbl_Legende_Impose
            // 
            lbl_Legende_Impose.AutoSize = true;
            lbl_Legende_Impose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl_Legende_Impose.Location = new Point(4, 4);
            lbl_Legende_Impose.Name = "lbl_Legende_Impose";
            lbl_Legende_Impose.Size = new Size(45, 13);
            lbl_Legende_Impose.TabIndex = 0;
            lbl_Legende_Impose.Text = "Label4";
            // 
            // lbl_Selection_Multiple
            // 
            lbl_Selection_Multiple.Dock = DockStyle.Fill;
            lbl_Selection_Multiple.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_Selection_Multiple.ForeColor = SystemColors.ControlDark;
            lbl_Selection_Multiple.Location = new Point(0, 0);
            lbl_Selection_Multiple.Name = "lbl_Selection_Multiple";
            lbl_Selection_Multiple.Size = new Size(1254, 113);
            lbl_Selection_Multiple.TabIndex = 0;
            lbl_Selection_Multiple.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pan_Detail_Semaines
            // 
            pan_Detail_Semaines.Controls.Add(pic_SemaineHebomadaire_Efface);
            pan_Detail_Semaines.Controls.Add(pic_JourType_Modif);
            pan_Detail_Semaines.Controls.Add(pic_JourType_Efface);
            pan_Detail_Semaines.Controls.Add(lbl_Periode_Calendrier);
            pan_Detail_Semaines.Controls.Add(lbl_Nom_Jour);
            pan_Detail_Semaines.Controls.Add(txt_JourType);
            pan_Detail_Semaines.Controls.Add(txt_SemaineHebdomadaire);
            pan_Detail_Semaines.Controls.Add(btn_Affiche_Masque_Detail);
            pan_Detail_Semaines.Dock = DockStyle.Top;
            pan_Detail_Semaines.Location = new Point(0, 0);
            pan_Detail_Semaines.Name = "pan_Detail_Semaines";
            pan_Detail_Semaines.Size = new Size(1254, 53);
            pan_Detail_Semaines.TabIndex = 0;
            // 
            // pic_SemaineHebomadaire_Efface
            // 
            pic_SemaineHebomadaire_Efface.Image = My.Resources.Images.data_supprimer16;
            pic_SemaineHebomadaire_Efface.Location = new Point(471, 6);
            pic_SemaineHebomadaire_Efface.Name = "pic_SemaineHebomadaire_Efface";
            pic_SemaineHebomadaire_Efface.Size = new Size(16, 16);
            pic_SemaineHebomadaire_Efface.TabIndex = 12;
            pic_SemaineHebomadaire_Efface.TabStop = false;
            // 
            // pic_JourType_Modif
            // 
            pic_JourType_Modif.Image = My.Resources.Images.data_modifier16;
            pic_JourType_Modif.Location = new Point(471, 32);
            pic_JourType_Modif.Name = "pic_JourType_Modif";
            pic_JourType_Modif.Size = new Size(16, 16);
            pic_JourType_Modif.TabIndex = 11;
            pic_JourType_Modif.TabStop = false;
            pic_JourType_Modif.Tag = 1;
            // 
            // pic_JourType_Efface
            // 
            pic_JourType_Efface.Image = My.Resources.Images.data_supprimer16;
            pic_JourType_Efface.Location = new Point(493, 32);
            pic_JourType_Efface.Name = "pic_JourType_Efface";
            pic_JourType_Efface.Size = new Size(16, 16);
            pic_JourType_Efface.TabIndex = 5;
            pic_JourType_Efface.TabStop = false;
            // 
            // lbl_Periode_Calendrier
            // 
            lbl_Periode_Calendrier.AutoSize = true;
            lbl_Periode_Calendrier.Location = new Point(532, 9);
            lbl_Periode_Calendrier.Name = "lbl_Periode_Calendrier";
            lbl_Periode_Calendrier.Size = new Size(39, 13);
            lbl_Periode_Calendrier.TabIndex = 4;
            lbl_Periode_Calendrier.Text = "Label2";
            // 
            // lbl_Nom_Jour
            // 
            lbl_Nom_Jour.AutoSize = true;
            lbl_Nom_Jour.Location = new Point(532, 35);
            lbl_Nom_Jour.Name = "lbl_Nom_Jour";
            lbl_Nom_Jour.Size = new Size(39, 13);
            lbl_Nom_Jour.TabIndex = 3;
            lbl_Nom_Jour.Text = "Label1";
            // 
            // txt_JourType
            // 
            txt_JourType.Autoscaling = true;
            txt_JourType.BoxWidth = 200;
            txt_JourType.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_JourType.LbtnImage = (Image)resources.GetObject("txt_JourType.LbtnImage");
            txt_JourType.LbtnVisible = true;
            txt_JourType.Location = new Point(12, 31);
            txt_JourType.Name = "txt_JourType";
            txt_JourType.RbtnImage = (Image)resources.GetObject("txt_JourType.RbtnImage");
            txt_JourType.RbtnVisible = true;
            txt_JourType.ReadOnly = true;
            txt_JourType.ShowTooltipOnText = true;
            txt_JourType.Size = new Size(456, 20);
            txt_JourType.TabIndex = 1;
            txt_JourType.ToolTipLButton = "";
            txt_JourType.ToolTipRButton = "";
            txt_JourType.ToolTipRButton2 = "";
            // 
            // txt_SemaineHebdomadaire
            // 
            txt_SemaineHebdomadaire.Autoscaling = true;
            txt_SemaineHebdomadaire.BoxWidth = 200;
            txt_SemaineHebdomadaire.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_SemaineHebdomadaire.LbtnImage = (Image)resources.GetObject("txt_SemaineHebdomadaire.LbtnImage");
            txt_SemaineHebdomadaire.LbtnVisible = true;
            txt_SemaineHebdomadaire.Location = new Point(12, 4);
            txt_SemaineHebdomadaire.Name = "txt_SemaineHebdomadaire";
            txt_SemaineHebdomadaire.RbtnImage = (Image)resources.GetObject("txt_SemaineHebdomadaire.RbtnImage");
            txt_SemaineHebdomadaire.RbtnVisible = true;
            txt_SemaineHebdomadaire.ReadOnly = true;
            txt_SemaineHebdomadaire.ShowTooltipOnText = true;
            txt_SemaineHebdomadaire.Size = new Size(456, 20);
            txt_SemaineHebdomadaire.TabIndex = 0;
            txt_SemaineHebdomadaire.ToolTipLButton = "";
            txt_SemaineHebdomadaire.ToolTipRButton = "";
            txt_SemaineHebdomadaire.ToolTipRButton2 = "";
            // 
            // btn_Affiche_Masque_Detail
            // 
            btn_Affiche_Masque_Detail.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Affiche_Masque_Detail.Image = My.Resources.Images.fleche_bas;
            btn_Affiche_Masque_Detail.ImageAlign = ContentAlignment.MiddleRight;
            btn_Affiche_Masque_Detail.Location = new Point(1122, 3);
            btn_Affiche_Masque_Detail.Name = "btn_Affiche_Masque_Detail";
            btn_Affiche_Masque_Detail.Size = new Size(112, 47);
            btn_Affiche_Masque_Detail.TabIndex = 2;
            btn_Affiche_Masque_Detail.Text = "Afficher détail xx";
            btn_Affiche_Masque_Detail.TextAlign = ContentAlignment.MiddleLeft;
            btn_Affiche_Masque_Detail.UseVisualStyleBackColor = false;
            // 
            // pan_Bas
            // 
            pan_Bas.Controls.Add(btn_Fermer);
            pan_Bas.Dock = DockStyle.Bottom;
            pan_Bas.Location = new Point(0, 676);
            pan_Bas.Name = "pan_Bas";
            pan_Bas.Size = new Size(1254, 36);
            pan_Bas.TabIndex = 4;
            // 
            // btn_Fermer
            // 
            btn_Fermer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Fermer.Location = new Point(1171, 6);
            btn_Fermer.Name = "btn_Fermer";
            btn_Fermer.Size = new Size(75, 23);
            btn_Fermer.TabIndex = 0;
            btn_Fermer.Text = "Fermer x";
            btn_Fermer.UseVisualStyleBackColor = true;
            // 
            // PrintDocument1
            // 
            // 
            // gri_Calendrier
            // 
            gri_Calendrier.ActivateColumnSelectionOnClick = false;
            gri_Calendrier.ActivateEnhancedCopyMode = false;
            gri_Calendrier.ActiveDropBefore = false;
            gri_Calendrier.AllowGridManageCopyPasteCut = false;
            gri_Calendrier.AllowGridManageHeaderRightClick = true;
            gri_Calendrier.AllowUserToAddRows = false;
            gri_Calendrier.AllowUserToChangeEditionMode = false;
            gri_Calendrier.AllowUserToDeleteRows = false;
            gri_Calendrier.AllowUserToOrderColumns = true;
            gri_Calendrier.AllowUserToResizeRows = false;
            gri_Calendrier.AutomaticSelectionOnRightClick = false;
            gri_Calendrier.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            gri_Calendrier.BreakSumPrinted = false;
            gri_Calendrier.CellBorderStyle = DataGridViewCellBorderStyle.None;
            gri_Calendrier.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gri_Calendrier.DataGridViewSumBar = null;
            gri_Calendrier.Datasource = null;
            gri_Calendrier.DisplayCopyOriginCell = false;
            gri_Calendrier.Dock = DockStyle.Fill;
            gri_Calendrier.DropAfterLineColor = Color.FromArgb(255, 0, 0);
            gri_Calendrier.DropBeforeLineColor = Color.FromArgb(0, 255, 0);
            gri_Calendrier.EditMode = DataGridViewEditMode.EditProgrammatically;
            gri_Calendrier.Export_Sum_Values = false;
            gri_Calendrier.ExportZeroValueVisible = true;
            gri_Calendrier.FilterBar = null;
            gri_Calendrier.FirstDisplayedScrollingRowIndex = -1;
            gri_Calendrier.FrozenSeparationLineColor = Color.Blue;
            gri_Calendrier.FrozenSeparationLineWidth = 2;
            gri_Calendrier.Location = new Point(0, 162);
            gri_Calendrier.Name = "gri_Calendrier";
            gri_Calendrier.PermanentFilter = "";
            gri_Calendrier.PrintRowHeaders = true;
            gri_Calendrier.ReadOnly = true;
            gri_Calendrier.ReportSumPrinted = false;
            VsDataGridViewRow1.Copied = false;
            vs.AdvancedBorderStyle = DataGridViewAdvancedCellBorderStyle.InsetDouble;
            vs.BorderColor = Color.Black;
            vs.BorderStyle = DataGridViewCellBorderStyle.None;
            vs.ErrorText = "";
            vs.Style = DataGridViewCellStyle1;
            vs.Value = null;
            vs.ValueType = typeof(object);
            VsDataGridViewRow1.HeaderCell = vs;
            gri_Calendrier.RowTemplate = VsDataGridViewRow1;
            gri_Calendrier.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gri_Calendrier.SeuilBasculeBeforeAfter = 50;
            gri_Calendrier.ShowFrozenSeparationLine = true;
            gri_Calendrier.Size = new Size(1254, 348);
            gri_Calendrier.SortString = "";
            gri_Calendrier.TabIndex = 2;
            gri_Calendrier.TitleFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            // 
            // pan_Echelle_Temps
            // 
            pan_Echelle_Temps.Controls.Add(lbl_Echelle_Temps);
            pan_Echelle_Temps.Dock = DockStyle.Top;
            pan_Echelle_Temps.Location = new Point(0, 85);
            pan_Echelle_Temps.Name = "pan_Echelle_Temps";
            pan_Echelle_Temps.Size = new Size(1254, 52);
            pan_Echelle_Temps.TabIndex = 5;
            // 
            // lbl_Echelle_Temps
            // 
            lbl_Echelle_Temps.Dock = DockStyle.Fill;
            lbl_Echelle_Temps.Location = new Point(0, 0);
            lbl_Echelle_Temps.Name = "lbl_Echelle_Temps";
            lbl_Echelle_Temps.Size = new Size(1254, 52);
            lbl_Echelle_Temps.TabIndex = 9;
            lbl_Echelle_Temps.Visible = false;
            // 
            // frmCalendrierUnique
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1254, 712);
            Controls.Add(gri_Calendrier);
            Controls.Add(tsm_Principal);
            Controls.Add(pan_Echelle_Temps);           
            Controls.Add(pan_Detail);            
            Controls.Add(pan_Bas);
            Controls.Add(pan_Haut);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new Size(1270, 750);
            Name = "frmCalendrierUnique";
            Text = "frmCalendrierRessouces";
            WindowState = FormWindowState.Maximized;
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmCalendrierUnique_FormClosed);
            Shown += new EventHandler(frmCalendrierUnique_Shown);
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmCalendrierRessouces_KeyDown);
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(frmCalendrierRessouces_KeyPress);
            Resize += new EventHandler(frmCalendrierRessouces_Resize);
            KeyUp += new System.Windows.Forms.KeyEventHandler(Form_KeyUp);
            pan_Haut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pic_Efface_Annuelle).EndInit();
            pan_Annee.ResumeLayout(false);
            pan_Annee.PerformLayout();
            tsm_Principal.ResumeLayout(false);
            tsm_Principal.PerformLayout();
            pan_Detail.ResumeLayout(false);
            pan_Detail_Jours.ResumeLayout(false);
            pan_Selection_Multiple.ResumeLayout(false);
            pan_Selection_Multiple.PerformLayout();
            pan_Legende_Exception.ResumeLayout(false);
            pan_Legende_Exception.PerformLayout();
            pan_Legende_Herite.ResumeLayout(false);
            pan_Legende_Herite.PerformLayout();
            pan_Legende_Impose.ResumeLayout(false);
            pan_Legende_Impose.PerformLayout();
            pan_Detail_Semaines.ResumeLayout(false);
            pan_Detail_Semaines.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pic_SemaineHebomadaire_Efface).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_JourType_Modif).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_JourType_Efface).EndInit();
            pan_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gri_Calendrier).EndInit();
            pan_Echelle_Temps.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
