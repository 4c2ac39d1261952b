namespace DirectPlanning.WinLayer {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Drawing.Text;
    using System.Windows.Forms;

    using My.Resources;

    using CalreVo.Controls;

    public partial class frmDetailListeParametrable : frmDetailRoot {

        [DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailListeParametrable));
            this.PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            this.ts_Actions = new ToolStrip();
            this.btn_ts_Actions_Enregistrer = new ToolStripButton();
            this.ts_Actions_Sep_Enregistrer = new ToolStripSeparator();
            this.btn_ts_Actions_Apercu = new ToolStripButton();
            this.btn_ts_Actions_Imprimer = new ToolStripButton();
            this.ts_Actions_Sep2 = new ToolStripSeparator();
            this.btn_ts_Actions_Calculer = new ToolStripButton();
            this.ToolStripSeparator1 = new ToolStripSeparator();
            this.btn_ts_Actions_Export = new ToolStripSplitButton();
            this.btn_ts_Action_Export_Auto = new ToolStripButton();
            this.mnu_Main = new MenuStrip();
            this.mnut_Fichier = new ToolStripMenuItem();
            this.mnu_Enregistrer = new ToolStripMenuItem();
            this.mnu_Sep2 = new ToolStripSeparator();
            this.mnu_ExportTableur = new ToolStripMenuItem();
            this.mnu_Sep3 = new ToolStripSeparator();
            this.mnu_ConfigImpression = new ToolStripMenuItem();
            this.mnu_Apercu = new ToolStripMenuItem();
            this.mnu_Imprimer = new ToolStripMenuItem();
            this.mnu_Sep1 = new ToolStripSeparator();
            this.mnu_Quitter = new ToolStripMenuItem();
            this.mnut_Liste = new ToolStripMenuItem();
            this.mnu_ListeAfficher = new ToolStripMenuItem();
            this.pan_Nom_Liste = new Panel();
            this.cbo_Groupe = new VSComboBox();
            this.txt_Nom_liste = new VSTextBox();
            this.ong_Resultat = new TabPage();
            this.gri_Liste = new VSDataGrid();
            this.grs_Liste = new VSDataGridSumBar();
            this.grf_Liste = new VSDataGridFilterBar();
            this.pan_Boutons_Resultat = new Panel();
            this.lbl_Compteur = new Label();
            this.btn_MettreEnEvidence = new Button();
            this.btn_Filtrer = new Button();
            this.btn_Modifier = new Button();
            this.ong_Options = new TabPage();
            this.box_Impression = new GroupBox();
            this.txt_PageBreak = new VSTextBox();
            this.chk_ReportSumPrinted = new CheckBox();
            this.chk_BreakSumPrinted = new CheckBox();
            this.chk_PageBreak = new CheckBox();
            this.box_Tri = new GroupBox();
            this.txt_Sort0 = new VSTextBox();
            this.txt_Sort1 = new VSTextBox();
            this.txt_Sort2 = new VSTextBox();
            this.lbl_Puis_1 = new Label();
            this.VsLine4 = new VSLine();
            this.lbl_Puis_0 = new Label();
            this.VsLine3 = new VSLine();
            this.lbl_Trier = new Label();
            this.pan_SortSens2 = new Panel();
            this.rad_SortDesc2 = new RadioButton();
            this.rad_SortAsc2 = new RadioButton();
            this.pan_SortSens1 = new Panel();
            this.rad_SortDesc1 = new RadioButton();
            this.rad_SortAsc1 = new RadioButton();
            this.VsLine2 = new VSLine();
            this.pan_SortSens0 = new Panel();
            this.rad_SortDesc0 = new RadioButton();
            this.rad_SortAsc0 = new RadioButton();
            this.ong_CriteresAvances = new TabPage();
            this.btn_SelectionAvancee = new Button();
            this.txt_Filtre0 = new VSFilterTextBox();
            this.txt_Filtre9 = new VSFilterTextBox();
            this.txt_Filtre8 = new VSFilterTextBox();
            this.txt_Filtre7 = new VSFilterTextBox();
            this.txt_Filtre6 = new VSFilterTextBox();
            this.txt_Filtre5 = new VSFilterTextBox();
            this.txt_Filtre4 = new VSFilterTextBox();
            this.txt_Filtre3 = new VSFilterTextBox();
            this.txt_Filtre2 = new VSFilterTextBox();
            this.txt_Filtre1 = new VSFilterTextBox();
            this.ong_Criteres = new TabPage();
            this.chk_Rest_Ressource = new CheckBox();
            this.GroupBox1 = new GroupBox();
            this.lin_Options = new VSLine();
            this.chk_Inclure_NonPlanifie = new CheckBox();
            this.chk_Inclure_Termine = new CheckBox();
            this.lbl_Rest_Apres_Affichage = new Label();
            this.lbl_Rest_Avant_Affichage = new Label();
            this.chk_Rest_Apres = new CheckBox();
            this.chk_Rest_Avant = new CheckBox();
            this.grp_Rest_Apres = new GroupBox();
            this.cbo_Rest_Apres_Periode = new ComboBox();
            this.txt_Rest_Apres_Periode = new VSTextBox();
            this.dat_Rest_Apres = new VSDateTimeBox();
            this.rad_Rest_Apres_Periode = new RadioButton();
            this.rad_Rest_Apres_Date = new RadioButton();
            this.grp_Rest_Avant = new GroupBox();
            this.cbo_Rest_Avant_Periode = new ComboBox();
            this.txt_Rest_Avant_Periode = new VSTextBox();
            this.dat_Rest_Avant = new VSDateTimeBox();
            this.rad_Rest_Avant_Periode = new RadioButton();
            this.rad_Rest_Avant_Date = new RadioButton();
            this.grp_Options = new GroupBox();
            this.chk_Uniq_Debut_Tache = new CheckBox();
            this.chk_Uniq_Alertes_Notification_Process = new CheckBox();
            this.chk_Uniq_Alertes_Notification_Incoherence = new CheckBox();
            this.chk_Uniq_Alertes_Erreurs_Incoherence = new CheckBox();
            this.lbl_asterix = new Label();
            this.chk_Uniq_AControler = new CheckBox();
            this.chk_Uniq_Import = new CheckBox();
            this.flp_Alerte = new FlowLayoutPanel();
            this.chk_Uniq_Alerte_Retard = new CheckBox();
            this.chk_Uniq_Alerte_RisqueRetard = new CheckBox();
            this.chk_Uniq_Alerte_Marqueur = new CheckBox();
            this.chk_Uniq_Alerte_Manuelle = new CheckBox();
            this.chk_Uniq_Alerte_Utilisateur = new CheckBox();
            this.lin_Voir_uniquement = new VSLine();
            this.chk_Uniq_Verrouille = new CheckBox();
            this.chk_Uniq_Alerte = new CheckBox();
            this.grp_Ressource = new GroupBox();
            this.tvw_Ressources = new ctlRessourceTreeView();
            this.lbl_Rest_Ressource_Affichage = new Label();
            this.ongr_Liste = new TabControl();
            this.ong_Export = new TabPage();
            this.chk_Export_Active = new VSCheckBox();
            this.grp_Export = new GroupBox();
            this.cbo_Export_Mode = new VSComboBox();
            this.txt_Export_Repertoire = new VSTextBox();
            this.chk_Change_Nom = new VSCheckBox();
            this.txt_Export_NomFichier = new VSTextBox();
            this.cbo_Export_Type = new VSComboBox();
            this.chk_Export_Horodatage = new VSCheckBox();
            this.txt_Export_Nb_jours = new VSTextBox();
            this.popr_Tache = new ContextMenuStrip(this.components);
            this.pop_Tache_Filtrer = new ToolStripMenuItem();
            this.pop_Tache_sep_Centrer = new ToolStripSeparator();
            this.pop_Tache_Centrer = new ToolStripMenuItem();
            this.pop_Tache_sep_Detail = new ToolStripSeparator();
            this.pop_Tache_Detail = new ToolStripMenuItem();
            this.pop_Tache_Alertes = new ToolStripMenuItem();
            this.pop_Tache_Alertes_Acquitter = new ToolStripMenuItem();
            this.pop_Tache_Alertes_AcquitterPerm = new ToolStripMenuItem();
            this.pop_Tache_Alertes_Reactiver = new ToolStripMenuItem();
            this.pop_Tache_Marqueurs = new ToolStripMenuItem();
            this.Pop_Tache_Marqueur_1 = new ToolStripMenuItem();
            this.Pop_Tache_Marqueur_2 = new ToolStripMenuItem();
            this.Pop_Tache_Marqueur_3 = new ToolStripMenuItem();
            this.Pop_Tache_Marqueur_4 = new ToolStripMenuItem();
            this.Pop_Tache_Marqueur_5 = new ToolStripMenuItem();
            this.pop_Tache_Marqueurs_sep_vertical = new ToolStripSeparator();
            this.Pop_Tache_Marqueur_6 = new ToolStripMenuItem();
            this.Pop_Tache_Marqueur_7 = new ToolStripMenuItem();
            this.Pop_Tache_Marqueur_8 = new ToolStripMenuItem();
            this.Pop_Tache_Marqueur_9 = new ToolStripMenuItem();
            this.Pop_Tache_Marqueur_10 = new ToolStripMenuItem();
            this.pop_Tache_sep_Planifier = new ToolStripSeparator();
            this.pop_Tache_SelectionPlanning = new ToolStripMenuItem();
            this.ToolStripMenuItem1 = new ToolStripSeparator();
            this.pop_Tache_Planifier_Liste = new ToolStripMenuItem();
            this.pop_Tache_Planifier = new ToolStripMenuItem();
            this.pop_Tache_Non_Planifier = new ToolStripMenuItem();
            this.pop_Tache_Terminer_Liste = new ToolStripMenuItem();
            this.pop_Tache_Commencer = new ToolStripMenuItem();
            this.pop_Tache_Terminer = new ToolStripMenuItem();
            this.pop_Tache_Non_Commencer = new ToolStripMenuItem();
            this.pop_Tache_Verrouiller_Liste = new ToolStripMenuItem();
            this.pop_Tache_Verrouiller = new ToolStripMenuItem();
            this.pop_Tache_Non_Verrouiller = new ToolStripMenuItem();
            this.pop_Tache_Sep_2 = new ToolStripSeparator();
            this.pop_Tache_Deplacer_Vers_Machine_Compatible = new ToolStripMenuItem();
            this.pop_Tache_Reporter = new ToolStripMenuItem();
            this.pop_Tache_Reporter_24h00 = new ToolStripMenuItem();
            this.pop_Tache_Reporter_48h00 = new ToolStripMenuItem();
            this.pop_Tache_Reporter_1_Semaine = new ToolStripMenuItem();
            this.pop_Tache_Reporter_2_Semaines = new ToolStripMenuItem();
            this.pop_Tache_Reporter_Sep_1 = new ToolStripSeparator();
            this.pop_Tache_Reporter_Date = new ToolStripMenuItem();
            this.pop_Tache_Reporter_Plusieurs_Heures = new ToolStripMenuItem();
            this.pop_Tache_Reporter_Plusieurs_Jours = new ToolStripMenuItem();
            this.pop_Tache_Reporter_Plusieurs_Semaines = new ToolStripMenuItem();
            this.pop_Tache_Dupliquer = new ToolStripMenuItem();
            this.pop_Tache_Dupliquer_Endroit = new ToolStripMenuItem();
            this.pop_Tache_Dupliquer_24h00 = new ToolStripMenuItem();
            this.pop_Tache_Dupliquer_48h00 = new ToolStripMenuItem();
            this.pop_Tache_Dupliquer_1_Semaine = new ToolStripMenuItem();
            this.pop_Tache_Dupliquer_2_Semaines = new ToolStripMenuItem();
            this.pop_Tache_Dupliquer_Sep_1 = new ToolStripSeparator();
            this.pop_Tache_Dupliquer_Date = new ToolStripMenuItem();
            this.pop_Tache_Dupliquer_Plusieurs_Heures = new ToolStripMenuItem();
            this.pop_Tache_Dupliquer_Plusieurs_Jours = new ToolStripMenuItem();
            this.pop_Tache_Dupliquer_Plusieurs_Semaines = new ToolStripMenuItem();
            this.pop_Tache_sep_Supprimer = new ToolStripSeparator();
            this.pop_Tache_Supprimer = new ToolStripMenuItem();
            this.pop_Tache_Diviser = new ToolStripMenuItem();
            this.pop_Tache_Fractionner = new ToolStripMenuItem();
            this.ToolStripMenuItem2 = new ToolStripSeparator();
            this.pop_Tache_SelectionnerTout = new ToolStripMenuItem();
            this.ts_Actions.SuspendLayout();
            this.mnu_Main.SuspendLayout();
            this.pan_Nom_Liste.SuspendLayout();
            this.ong_Resultat.SuspendLayout();
            ((ISupportInitialize)(this.gri_Liste)).BeginInit();
            this.pan_Boutons_Resultat.SuspendLayout();
            this.ong_Options.SuspendLayout();
            this.box_Impression.SuspendLayout();
            this.box_Tri.SuspendLayout();
            this.pan_SortSens2.SuspendLayout();
            this.pan_SortSens1.SuspendLayout();
            this.pan_SortSens0.SuspendLayout();
            this.ong_CriteresAvances.SuspendLayout();
            this.ong_Criteres.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.grp_Rest_Apres.SuspendLayout();
            this.grp_Rest_Avant.SuspendLayout();
            this.grp_Options.SuspendLayout();
            this.flp_Alerte.SuspendLayout();
            this.grp_Ressource.SuspendLayout();
            this.ongr_Liste.SuspendLayout();
            this.ong_Export.SuspendLayout();
            this.grp_Export.SuspendLayout();
            this.popr_Tache.SuspendLayout();
            this.SuspendLayout();
            // 
            // PrintDocument1
            // 
            this.PrintDocument1.PrintPage += new PrintPageEventHandler(this.PrintDocument1_PrintPage);
            // 
            // ts_Actions
            // 
            this.ts_Actions.Items.AddRange(new ToolStripItem[] {
            this.btn_ts_Actions_Enregistrer,
            this.ts_Actions_Sep_Enregistrer,
            this.btn_ts_Actions_Apercu,
            this.btn_ts_Actions_Imprimer,
            this.ts_Actions_Sep2,
            this.btn_ts_Actions_Calculer,
            this.ToolStripSeparator1,
            this.btn_ts_Actions_Export,
            this.btn_ts_Action_Export_Auto});
            this.ts_Actions.Location = new Point(0, 24);
            this.ts_Actions.Name = "ts_Actions";
            this.ts_Actions.Size = new Size(817, 25);
            this.ts_Actions.TabIndex = 1;
            // 
            // btn_ts_Actions_Enregistrer
            // 
            this.btn_ts_Actions_Enregistrer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_ts_Actions_Enregistrer.Image = My.Resources.Images.disquette_16;
            this.btn_ts_Actions_Enregistrer.ImageTransparentColor = Color.Magenta;
            this.btn_ts_Actions_Enregistrer.Name = "btn_ts_Actions_Enregistrer";
            this.btn_ts_Actions_Enregistrer.Size = new Size(23, 22);
            this.btn_ts_Actions_Enregistrer.Text = "Enregistrer";
            this.btn_ts_Actions_Enregistrer.Click += new System.EventHandler(this.btn_ts_Actions_Enregistrer_Click);
            // 
            // ts_Actions_Sep_Enregistrer
            // 
            this.ts_Actions_Sep_Enregistrer.Name = "ts_Actions_Sep_Enregistrer";
            this.ts_Actions_Sep_Enregistrer.Size = new Size(6, 25);
            // 
            // btn_ts_Actions_Apercu
            // 
            this.btn_ts_Actions_Apercu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_ts_Actions_Apercu.Image = My.Resources.Images.apercu_16;
            this.btn_ts_Actions_Apercu.ImageTransparentColor = Color.Magenta;
            this.btn_ts_Actions_Apercu.Name = "btn_ts_Actions_Apercu";
            this.btn_ts_Actions_Apercu.Size = new Size(23, 22);
            this.btn_ts_Actions_Apercu.Text = "Aperçu";
            this.btn_ts_Actions_Apercu.ToolTipText = "Aperçu avant impression";
            this.btn_ts_Actions_Apercu.Click += new System.EventHandler(this.btn_ts_Actions_Apercu_Click);
            // 
            // btn_ts_Actions_Imprimer
            // 
            this.btn_ts_Actions_Imprimer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_ts_Actions_Imprimer.Image = My.Resources.Images.imprimante_16;
            this.btn_ts_Actions_Imprimer.ImageTransparentColor = Color.Magenta;
            this.btn_ts_Actions_Imprimer.Name = "btn_ts_Actions_Imprimer";
            this.btn_ts_Actions_Imprimer.Size = new Size(23, 22);
            this.btn_ts_Actions_Imprimer.Text = "Imprimer";
            this.btn_ts_Actions_Imprimer.Click += new System.EventHandler(this.btn_ts_Actions_Imprimer_Click);
            // 
            // ts_Actions_Sep2
            // 
            this.ts_Actions_Sep2.Name = "ts_Actions_Sep2";
            this.ts_Actions_Sep2.Size = new Size(6, 25);
            // 
            // btn_ts_Actions_Calculer
            // 
            this.btn_ts_Actions_Calculer.Image = My.Resources.Images.valider_16;
            this.btn_ts_Actions_Calculer.ImageTransparentColor = Color.Magenta;
            this.btn_ts_Actions_Calculer.Name = "btn_ts_Actions_Calculer";
            this.btn_ts_Actions_Calculer.Size = new Size(105, 22);
            this.btn_ts_Actions_Calculer.Text = "Afficher la liste";
            this.btn_ts_Actions_Calculer.Click += new System.EventHandler(this.btn_ts_Actions_Calculer_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new Size(6, 25);
            // 
            // btn_ts_Actions_Export
            // 
            this.btn_ts_Actions_Export.Image = ((Image)(resources.GetObject("btn_ts_Actions_Export.Image")));
            this.btn_ts_Actions_Export.ImageTransparentColor = Color.Magenta;
            this.btn_ts_Actions_Export.Name = "btn_ts_Actions_Export";
            this.btn_ts_Actions_Export.Size = new Size(60, 22);
            this.btn_ts_Actions_Export.Text = "XXX";
            this.btn_ts_Actions_Export.ButtonClick += new System.EventHandler(this.btn_ts_Actions_Export_Click);
            this.btn_ts_Actions_Export.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.btn_ts_Actions_Export_DropDownItemClicked);
            // 
            // btn_ts_Action_Export_Auto
            // 
            this.btn_ts_Action_Export_Auto.Image = My.Resources.Images.export_param_16;
            this.btn_ts_Action_Export_Auto.ImageTransparentColor = Color.Magenta;
            this.btn_ts_Action_Export_Auto.Name = "btn_ts_Action_Export_Auto";
            this.btn_ts_Action_Export_Auto.Size = new Size(133, 22);
            this.btn_ts_Action_Export_Auto.Text = "Export Automatique";
            this.btn_ts_Action_Export_Auto.Click += new System.EventHandler(this.btn_ts_Export_Auto_Click);
            // 
            // mnu_Main
            // 
            this.mnu_Main.Items.AddRange(new ToolStripItem[] {
            this.mnut_Fichier,
            this.mnut_Liste});
            this.mnu_Main.Location = new Point(0, 0);
            this.mnu_Main.Name = "mnu_Main";
            this.mnu_Main.Size = new Size(817, 24);
            this.mnu_Main.TabIndex = 0;
            // 
            // mnut_Fichier
            // 
            this.mnut_Fichier.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnu_Enregistrer,
            this.mnu_Sep2,
            this.mnu_ExportTableur,
            this.mnu_Sep3,
            this.mnu_ConfigImpression,
            this.mnu_Apercu,
            this.mnu_Imprimer,
            this.mnu_Sep1,
            this.mnu_Quitter});
            this.mnut_Fichier.MergeIndex = 0;
            this.mnut_Fichier.Name = "mnut_Fichier";
            this.mnut_Fichier.Size = new Size(54, 20);
            this.mnut_Fichier.Text = "Fichier";
            // 
            // mnu_Enregistrer
            // 
            this.mnu_Enregistrer.MergeIndex = 2;
            this.mnu_Enregistrer.Name = "mnu_Enregistrer";
            this.mnu_Enregistrer.Size = new Size(214, 22);
            this.mnu_Enregistrer.Text = "Enregistrer…";
            this.mnu_Enregistrer.Click += new System.EventHandler(this.mnu_Enregistrer_Click);
            // 
            // mnu_Sep2
            // 
            this.mnu_Sep2.MergeIndex = 7;
            this.mnu_Sep2.Name = "mnu_Sep2";
            this.mnu_Sep2.Size = new Size(211, 6);
            // 
            // mnu_ExportTableur
            // 
            this.mnu_ExportTableur.Image = ((Image)(resources.GetObject("mnu_ExportTableur.Image")));
            this.mnu_ExportTableur.MergeIndex = 8;
            this.mnu_ExportTableur.Name = "mnu_ExportTableur";
            this.mnu_ExportTableur.Size = new Size(214, 22);
            this.mnu_ExportTableur.Text = "XXX";
            this.mnu_ExportTableur.Click += new System.EventHandler(this.mnu_ExportTableur_Click);
            // 
            // mnu_Sep3
            // 
            this.mnu_Sep3.MergeIndex = 9;
            this.mnu_Sep3.Name = "mnu_Sep3";
            this.mnu_Sep3.Size = new Size(211, 6);
            // 
            // mnu_ConfigImpression
            // 
            this.mnu_ConfigImpression.MergeIndex = 10;
            this.mnu_ConfigImpression.Name = "mnu_ConfigImpression";
            this.mnu_ConfigImpression.Size = new Size(214, 22);
            this.mnu_ConfigImpression.Text = "&Configurer l\'impression...";
            this.mnu_ConfigImpression.Click += new System.EventHandler(this.mnu_ConfigImpression_Click);
            // 
            // mnu_Apercu
            // 
            this.mnu_Apercu.MergeIndex = 11;
            this.mnu_Apercu.Name = "mnu_Apercu";
            this.mnu_Apercu.Size = new Size(214, 22);
            this.mnu_Apercu.Text = "&Aperçu avant impression...";
            this.mnu_Apercu.Click += new System.EventHandler(this.mnu_Apercu_Click);
            // 
            // mnu_Imprimer
            // 
            this.mnu_Imprimer.MergeIndex = 12;
            this.mnu_Imprimer.Name = "mnu_Imprimer";
            this.mnu_Imprimer.Size = new Size(214, 22);
            this.mnu_Imprimer.Text = "&Imprimer";
            this.mnu_Imprimer.Click += new System.EventHandler(this.mnu_Imprimer_Click);
            // 
            // mnu_Sep1
            // 
            this.mnu_Sep1.MergeIndex = 13;
            this.mnu_Sep1.Name = "mnu_Sep1";
            this.mnu_Sep1.Size = new Size(211, 6);
            // 
            // mnu_Quitter
            // 
            this.mnu_Quitter.MergeIndex = 14;
            this.mnu_Quitter.Name = "mnu_Quitter";
            this.mnu_Quitter.Size = new Size(214, 22);
            this.mnu_Quitter.Text = "Quitter";
            this.mnu_Quitter.Click += new System.EventHandler(this.mnu_Quitter_Click);
            // 
            // mnut_Liste
            // 
            this.mnut_Liste.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnu_ListeAfficher});
            this.mnut_Liste.MergeIndex = 2;
            this.mnut_Liste.Name = "mnut_Liste";
            this.mnut_Liste.Size = new Size(43, 20);
            this.mnut_Liste.Text = "Liste";
            // 
            // mnu_ListeAfficher
            // 
            this.mnu_ListeAfficher.MergeIndex = 0;
            this.mnu_ListeAfficher.Name = "mnu_ListeAfficher";
            this.mnu_ListeAfficher.Size = new Size(116, 22);
            this.mnu_ListeAfficher.Text = "Afficher";
            this.mnu_ListeAfficher.Click += new System.EventHandler(this.mnu_ListeAfficher_Click);
            // 
            // pan_Nom_Liste
            // 
            this.pan_Nom_Liste.BackColor = SystemColors.Control;
            this.pan_Nom_Liste.Controls.Add(this.cbo_Groupe);
            this.pan_Nom_Liste.Controls.Add(this.txt_Nom_liste);
            this.pan_Nom_Liste.Dock = DockStyle.Top;
            this.pan_Nom_Liste.Location = new Point(0, 49);
            this.pan_Nom_Liste.Name = "pan_Nom_Liste";
            this.pan_Nom_Liste.Size = new Size(817, 66);
            this.pan_Nom_Liste.TabIndex = 2;
            // 
            // cbo_Groupe
            // 
            this.cbo_Groupe.BoxWidth = 450;
            this.cbo_Groupe.DropDownAutoSize = true;
            this.cbo_Groupe.DropDownHeight = 106;
            this.cbo_Groupe.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_Groupe.DropDownWidth = 200;
            this.cbo_Groupe.ImageList = null;
            this.cbo_Groupe.Item0ForeColor = Color.Blue;
            this.cbo_Groupe.ItemImageMethodSelection = eItemImageMethodSelection.Standard;
            this.cbo_Groupe.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Groupe.LabelText = "xxx Groupe";
            this.cbo_Groupe.Location = new Point(61, 35);
            this.cbo_Groupe.Name = "cbo_Groupe";
            this.cbo_Groupe.RbtnButtonVisible = true;
            this.cbo_Groupe.RbtnImage = ((Image)(resources.GetObject("cbo_Groupe.RbtnImage")));
            this.cbo_Groupe.SelectedKey = null;
            this.cbo_Groupe.Size = new Size(610, 21);
            this.cbo_Groupe.TabIndex = 9;
            this.cbo_Groupe.RightButtonClick += new System.EventHandler(this.cbo_Groupe_RightButtonClick);
            // 
            // txt_Nom_liste
            // 
            this.txt_Nom_liste.Autoscaling = true;
            this.txt_Nom_liste.BoxWidth = 450;
            this.txt_Nom_liste.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Nom_liste.LabelText = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx";
            this.txt_Nom_liste.Location = new Point(61, 9);
            this.txt_Nom_liste.Name = "txt_Nom_liste";
            this.txt_Nom_liste.ShowTooltipOnText = true;
            this.txt_Nom_liste.Size = new Size(590, 20);
            this.txt_Nom_liste.TabIndex = 6;
            this.txt_Nom_liste.ToolTipLButton = "";
            this.txt_Nom_liste.ToolTipRButton = "";
            this.txt_Nom_liste.ToolTipRButton2 = "";
            // 
            // ong_Resultat
            // 
            this.ong_Resultat.Controls.Add(this.gri_Liste);
            this.ong_Resultat.Controls.Add(this.grs_Liste);
            this.ong_Resultat.Controls.Add(this.grf_Liste);
            this.ong_Resultat.Controls.Add(this.pan_Boutons_Resultat);
            this.ong_Resultat.Location = new Point(4, 22);
            this.ong_Resultat.Name = "ong_Resultat";
            this.ong_Resultat.Size = new Size(809, 726);
            this.ong_Resultat.TabIndex = 3;
            this.ong_Resultat.Text = "Résultat";
            this.ong_Resultat.UseVisualStyleBackColor = true;
            // 
            // gri_Liste
            // 
            this.gri_Liste.AllowColumnMoving = true;
            this.gri_Liste.AllowDrop = true;
            this.gri_Liste.BackgroundColor = Color.White;
            this.gri_Liste.BorderStyle = BorderStyle.None;
            this.gri_Liste.CaptionVisible = false;
            this.gri_Liste.DataMember = "";
            this.gri_Liste.Dock = DockStyle.Fill;
            this.gri_Liste.ExportColumnHeaders = true;
            this.gri_Liste.ExportLinesStepMessage = "Transfert des lignes #1 à #2";
            this.gri_Liste.ExportStartStepMessage = "Ouverture du tableur";
            this.gri_Liste.ExportWriteStepMessage = "Enregistrement du fichier sur disque dur";
            this.gri_Liste.ExportZeroValueVisible = true;
            this.gri_Liste.HeaderForeColor = SystemColors.ControlText;
            this.gri_Liste.Location = new Point(0, 24);
            this.gri_Liste.Name = "gri_Liste";
            this.gri_Liste.PreferredColumnWidth = 50;
            this.gri_Liste.PreferredRowHeight = 15;
            this.gri_Liste.ReadOnly = true;
            this.gri_Liste.RowSelectionBackColor = Color.LightBlue;
            this.gri_Liste.RowSelectionForeColor = Color.Black;
            this.gri_Liste.SelectionBackColor = Color.SteelBlue;
            this.gri_Liste.SelectionForeColor = Color.White;
            this.gri_Liste.Size = new Size(809, 641);
            this.gri_Liste.TabIndex = 1;
            this.gri_Liste.ProcessingStep += this.gri_Liste_ProcessingStep;
            this.gri_Liste.DoubleClick += new VSCellPositionEventHandler(this.gri_liste_DoubleClick);
            this.gri_Liste.BackgroundRightClick += new VSCellPositionEventHandler(this.gri_Liste_backgroundRightClick);
            this.gri_Liste.RightClick += new VSCellPositionEventHandler(this.gri_liste_RightClick);
            this.gri_Liste.ColumnHeaderRightClick += new VSCellPositionEventHandler(this.gri_ListeTache_ColumnHeaderRightClick);
            this.gri_Liste.KeyDown += new KeyEventHandler(this.gri_liste_KeyDown);
            this.gri_Liste.PreviewKeyDown += new PreviewKeyDownEventHandler(this.gri_Liste_PreviewKeyDown);
            // 
            // grs_Liste
            // 
            this.grs_Liste.BackColor = Color.LightSkyBlue;
            this.grs_Liste.Dock = DockStyle.Bottom;
            this.grs_Liste.Location = new Point(0, 665);
            this.grs_Liste.Name = "grs_Liste";
            this.grs_Liste.Size = new Size(809, 23);
            this.grs_Liste.TabIndex = 2;
            // 
            // grf_Liste
            // 
            this.grf_Liste.BackColor = Color.LightSkyBlue;
            this.grf_Liste.BtnBackColor = Color.LightSkyBlue;
            this.grf_Liste.BtnVisible = false;
            this.grf_Liste.Dock = DockStyle.Top;
            this.grf_Liste.Location = new Point(0, 0);
            this.grf_Liste.Name = "grf_Liste";
            this.grf_Liste.Size = new Size(809, 24);
            this.grf_Liste.TabIndex = 0;
            this.grf_Liste.FilterChanged += this.grf_Liste_FilterChanged;
            // 
            // pan_Boutons_Resultat
            // 
            this.pan_Boutons_Resultat.BackColor = SystemColors.Control;
            this.pan_Boutons_Resultat.Controls.Add(this.lbl_Compteur);
            this.pan_Boutons_Resultat.Controls.Add(this.btn_MettreEnEvidence);
            this.pan_Boutons_Resultat.Controls.Add(this.btn_Filtrer);
            this.pan_Boutons_Resultat.Controls.Add(this.btn_Modifier);
            this.pan_Boutons_Resultat.Dock = DockStyle.Bottom;
            this.pan_Boutons_Resultat.Location = new Point(0, 688);
            this.pan_Boutons_Resultat.Name = "pan_Boutons_Resultat";
            this.pan_Boutons_Resultat.Size = new Size(809, 38);
            this.pan_Boutons_Resultat.TabIndex = 3;
            // 
            // lbl_Compteur
            // 
            this.lbl_Compteur.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.lbl_Compteur.ForeColor = Color.Blue;
            this.lbl_Compteur.Location = new Point(12, 13);
            this.lbl_Compteur.Name = "lbl_Compteur";
            this.lbl_Compteur.Size = new Size(419, 13);
            this.lbl_Compteur.TabIndex = 0;
            this.lbl_Compteur.Text = "xxx";
            this.lbl_Compteur.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_MettreEnEvidence
            // 
            this.btn_MettreEnEvidence.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_MettreEnEvidence.Location = new Point(437, 8);
            this.btn_MettreEnEvidence.Name = "btn_MettreEnEvidence";
            this.btn_MettreEnEvidence.Size = new Size(152, 23);
            this.btn_MettreEnEvidence.TabIndex = 1;
            this.btn_MettreEnEvidence.Text = "Annuler mise en évidence";
            this.btn_MettreEnEvidence.UseVisualStyleBackColor = true;
            this.btn_MettreEnEvidence.Click += new System.EventHandler(this.btn_MiseEvidence_Click);
            // 
            // btn_Filtrer
            // 
            this.btn_Filtrer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_Filtrer.Location = new Point(595, 8);
            this.btn_Filtrer.Name = "btn_Filtrer";
            this.btn_Filtrer.Size = new Size(100, 23);
            this.btn_Filtrer.TabIndex = 2;
            this.btn_Filtrer.Text = "Filtrer";
            this.btn_Filtrer.UseVisualStyleBackColor = true;
            this.btn_Filtrer.Click += new System.EventHandler(this.btn_Filtrer_Click);
            // 
            // btn_Modifier
            // 
            this.btn_Modifier.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_Modifier.Location = new Point(701, 8);
            this.btn_Modifier.Name = "btn_Modifier";
            this.btn_Modifier.Size = new Size(100, 23);
            this.btn_Modifier.TabIndex = 3;
            this.btn_Modifier.Text = "Modifier";
            this.btn_Modifier.UseVisualStyleBackColor = true;
            this.btn_Modifier.Click += new System.EventHandler(this.btn_Modifier_Click);
            // 
            // ong_Options
            // 
            this.ong_Options.Controls.Add(this.box_Impression);
            this.ong_Options.Controls.Add(this.box_Tri);
            this.ong_Options.Location = new Point(4, 22);
            this.ong_Options.Name = "ong_Options";
            this.ong_Options.Size = new Size(809, 726);
            this.ong_Options.TabIndex = 2;
            this.ong_Options.Text = "Options";
            this.ong_Options.UseVisualStyleBackColor = true;
            // 
            // box_Impression
            // 
            this.box_Impression.Controls.Add(this.txt_PageBreak);
            this.box_Impression.Controls.Add(this.chk_ReportSumPrinted);
            this.box_Impression.Controls.Add(this.chk_BreakSumPrinted);
            this.box_Impression.Controls.Add(this.chk_PageBreak);
            this.box_Impression.Location = new Point(419, 20);
            this.box_Impression.Name = "box_Impression";
            this.box_Impression.Size = new Size(369, 154);
            this.box_Impression.TabIndex = 1;
            this.box_Impression.TabStop = false;
            this.box_Impression.Text = "Options d\'impression";
            // 
            // txt_PageBreak
            // 
            this.txt_PageBreak.Autoscaling = true;
            this.txt_PageBreak.BoxLeft = 0;
            this.txt_PageBreak.BoxWidth = 216;
            this.txt_PageBreak.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_PageBreak.LabelUnderLine = false;
            this.txt_PageBreak.Location = new Point(126, 37);
            this.txt_PageBreak.MaxLength = 100;
            this.txt_PageBreak.MinValue = int.MinValue;
            this.txt_PageBreak.Name = "txt_PageBreak";
            this.txt_PageBreak.RbtnImage = ((Image)(resources.GetObject("txt_PageBreak.RbtnImage")));
            this.txt_PageBreak.RbtnVisible = true;
            this.txt_PageBreak.ReadOnly = true;
            this.txt_PageBreak.ShowTooltipOnText = true;
            this.txt_PageBreak.Size = new Size(237, 20);
            this.txt_PageBreak.TabIndex = 3;
            this.txt_PageBreak.ToolTipLButton = "";
            this.txt_PageBreak.ToolTipRButton = "";
            this.txt_PageBreak.ToolTipRButton2 = "";
            this.txt_PageBreak.RightButtonClick += new System.EventHandler(this.txt_PageBreak_RichtButtonClick);
            // 
            // chk_ReportSumPrinted
            // 
            this.chk_ReportSumPrinted.AutoSize = true;
            this.chk_ReportSumPrinted.ImeMode = ImeMode.NoControl;
            this.chk_ReportSumPrinted.Location = new Point(7, 106);
            this.chk_ReportSumPrinted.Name = "chk_ReportSumPrinted";
            this.chk_ReportSumPrinted.Size = new Size(137, 17);
            this.chk_ReportSumPrinted.TabIndex = 7;
            this.chk_ReportSumPrinted.Text = "Imprimer le total général";
            this.chk_ReportSumPrinted.UseVisualStyleBackColor = true;
            this.chk_ReportSumPrinted.CheckedChanged += new System.EventHandler(this.chk_X_SUM_CheckedChanged);
            // 
            // chk_BreakSumPrinted
            // 
            this.chk_BreakSumPrinted.AutoSize = true;
            this.chk_BreakSumPrinted.ImeMode = ImeMode.NoControl;
            this.chk_BreakSumPrinted.Location = new Point(135, 78);
            this.chk_BreakSumPrinted.Name = "chk_BreakSumPrinted";
            this.chk_BreakSumPrinted.Size = new Size(128, 17);
            this.chk_BreakSumPrinted.TabIndex = 6;
            this.chk_BreakSumPrinted.Text = "Imprimer un sous-total";
            this.chk_BreakSumPrinted.UseVisualStyleBackColor = true;
            this.chk_BreakSumPrinted.CheckedChanged += new System.EventHandler(this.chk_X_SUM_CheckedChanged);
            // 
            // chk_PageBreak
            // 
            this.chk_PageBreak.AutoSize = true;
            this.chk_PageBreak.ImeMode = ImeMode.NoControl;
            this.chk_PageBreak.Location = new Point(7, 40);
            this.chk_PageBreak.Name = "chk_PageBreak";
            this.chk_PageBreak.Size = new Size(114, 17);
            this.chk_PageBreak.TabIndex = 5;
            this.chk_PageBreak.Text = "Saut de page pour";
            this.chk_PageBreak.UseVisualStyleBackColor = true;
            this.chk_PageBreak.CheckedChanged += new System.EventHandler(this.chk_PageBreak_CheckedChanged);
            // 
            // box_Tri
            // 
            this.box_Tri.Controls.Add(this.txt_Sort0);
            this.box_Tri.Controls.Add(this.txt_Sort1);
            this.box_Tri.Controls.Add(this.txt_Sort2);
            this.box_Tri.Controls.Add(this.lbl_Puis_1);
            this.box_Tri.Controls.Add(this.VsLine4);
            this.box_Tri.Controls.Add(this.lbl_Puis_0);
            this.box_Tri.Controls.Add(this.VsLine3);
            this.box_Tri.Controls.Add(this.lbl_Trier);
            this.box_Tri.Controls.Add(this.pan_SortSens2);
            this.box_Tri.Controls.Add(this.pan_SortSens1);
            this.box_Tri.Controls.Add(this.VsLine2);
            this.box_Tri.Controls.Add(this.pan_SortSens0);
            this.box_Tri.Location = new Point(24, 20);
            this.box_Tri.Name = "box_Tri";
            this.box_Tri.Size = new Size(373, 357);
            this.box_Tri.TabIndex = 0;
            this.box_Tri.TabStop = false;
            this.box_Tri.Text = "Ordre de tri";
            // 
            // txt_Sort0
            // 
            this.txt_Sort0.Autoscaling = true;
            this.txt_Sort0.BoxLeft = 0;
            this.txt_Sort0.BoxWidth = 228;
            this.txt_Sort0.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Sort0.LabelUnderLine = false;
            this.txt_Sort0.Location = new Point(6, 78);
            this.txt_Sort0.MaxLength = 100;
            this.txt_Sort0.MinValue = int.MinValue;
            this.txt_Sort0.Name = "txt_Sort0";
            this.txt_Sort0.RbtnImage = ((Image)(resources.GetObject("txt_Sort0.RbtnImage")));
            this.txt_Sort0.RbtnVisible = true;
            this.txt_Sort0.ReadOnly = true;
            this.txt_Sort0.ShowTooltipOnText = true;
            this.txt_Sort0.Size = new Size(247, 20);
            this.txt_Sort0.TabIndex = 15;
            this.txt_Sort0.ToolTipLButton = "";
            this.txt_Sort0.ToolTipRButton = "";
            this.txt_Sort0.ToolTipRButton2 = "";
            this.txt_Sort0.RightButtonClick += new System.EventHandler(this.txt_Sort0_RightButtonClick);
            // 
            // txt_Sort1
            // 
            this.txt_Sort1.Autoscaling = true;
            this.txt_Sort1.BoxLeft = 0;
            this.txt_Sort1.BoxWidth = 228;
            this.txt_Sort1.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Sort1.LabelUnderLine = false;
            this.txt_Sort1.Location = new Point(6, 178);
            this.txt_Sort1.MaxLength = 100;
            this.txt_Sort1.MinValue = int.MinValue;
            this.txt_Sort1.Name = "txt_Sort1";
            this.txt_Sort1.RbtnImage = ((Image)(resources.GetObject("txt_Sort1.RbtnImage")));
            this.txt_Sort1.RbtnVisible = true;
            this.txt_Sort1.ReadOnly = true;
            this.txt_Sort1.ShowTooltipOnText = true;
            this.txt_Sort1.Size = new Size(247, 20);
            this.txt_Sort1.TabIndex = 14;
            this.txt_Sort1.ToolTipLButton = "";
            this.txt_Sort1.ToolTipRButton = "";
            this.txt_Sort1.ToolTipRButton2 = "";
            this.txt_Sort1.RightButtonClick += new System.EventHandler(this.txt_Sort1_RightButtonClick);
            // 
            // txt_Sort2
            // 
            this.txt_Sort2.Autoscaling = true;
            this.txt_Sort2.BoxLeft = 0;
            this.txt_Sort2.BoxWidth = 228;
            this.txt_Sort2.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Sort2.LabelUnderLine = false;
            this.txt_Sort2.Location = new Point(6, 284);
            this.txt_Sort2.MaxLength = 100;
            this.txt_Sort2.MinValue = int.MinValue;
            this.txt_Sort2.Name = "txt_Sort2";
            this.txt_Sort2.RbtnImage = ((Image)(resources.GetObject("txt_Sort2.RbtnImage")));
            this.txt_Sort2.RbtnVisible = true;
            this.txt_Sort2.ReadOnly = true;
            this.txt_Sort2.ShowTooltipOnText = true;
            this.txt_Sort2.Size = new Size(247, 20);
            this.txt_Sort2.TabIndex = 2;
            this.txt_Sort2.ToolTipLButton = "";
            this.txt_Sort2.ToolTipRButton = "";
            this.txt_Sort2.ToolTipRButton2 = "";
            this.txt_Sort2.RightButtonClick += new System.EventHandler(this.txt_Sort2_RightButtonClick);
            // 
            // lbl_Puis_1
            // 
            this.lbl_Puis_1.AutoSize = true;
            this.lbl_Puis_1.ImeMode = ImeMode.NoControl;
            this.lbl_Puis_1.Location = new Point(6, 233);
            this.lbl_Puis_1.Name = "lbl_Puis_1";
            this.lbl_Puis_1.Size = new Size(45, 13);
            this.lbl_Puis_1.TabIndex = 13;
            this.lbl_Puis_1.Text = "Puis par";
            // 
            // VsLine4
            // 
            this.VsLine4.BackColor = Color.Transparent;
            this.VsLine4.ForeColor = SystemColors.ActiveCaption;
            this.VsLine4.Location = new Point(58, 228);
            this.VsLine4.Name = "VsLine4";
            this.VsLine4.Size = new Size(309, 27);
            this.VsLine4.TabIndex = 12;
            this.VsLine4.TabStop = false;
            // 
            // lbl_Puis_0
            // 
            this.lbl_Puis_0.AutoSize = true;
            this.lbl_Puis_0.ImeMode = ImeMode.NoControl;
            this.lbl_Puis_0.Location = new Point(6, 132);
            this.lbl_Puis_0.Name = "lbl_Puis_0";
            this.lbl_Puis_0.Size = new Size(45, 13);
            this.lbl_Puis_0.TabIndex = 11;
            this.lbl_Puis_0.Text = "Puis par";
            // 
            // VsLine3
            // 
            this.VsLine3.BackColor = Color.Transparent;
            this.VsLine3.ForeColor = SystemColors.ActiveCaption;
            this.VsLine3.Location = new Point(58, 127);
            this.VsLine3.Name = "VsLine3";
            this.VsLine3.Size = new Size(309, 27);
            this.VsLine3.TabIndex = 10;
            this.VsLine3.TabStop = false;
            // 
            // lbl_Trier
            // 
            this.lbl_Trier.AutoSize = true;
            this.lbl_Trier.ImeMode = ImeMode.NoControl;
            this.lbl_Trier.Location = new Point(6, 24);
            this.lbl_Trier.Name = "lbl_Trier";
            this.lbl_Trier.Size = new Size(46, 13);
            this.lbl_Trier.TabIndex = 9;
            this.lbl_Trier.Text = "Trier par";
            // 
            // pan_SortSens2
            // 
            this.pan_SortSens2.Controls.Add(this.rad_SortDesc2);
            this.pan_SortSens2.Controls.Add(this.rad_SortAsc2);
            this.pan_SortSens2.Location = new Point(259, 256);
            this.pan_SortSens2.Name = "pan_SortSens2";
            this.pan_SortSens2.Size = new Size(108, 72);
            this.pan_SortSens2.TabIndex = 8;
            // 
            // rad_SortDesc2
            // 
            this.rad_SortDesc2.AutoSize = true;
            this.rad_SortDesc2.ImeMode = ImeMode.NoControl;
            this.rad_SortDesc2.Location = new Point(4, 44);
            this.rad_SortDesc2.Name = "rad_SortDesc2";
            this.rad_SortDesc2.Size = new Size(81, 17);
            this.rad_SortDesc2.TabIndex = 1;
            this.rad_SortDesc2.TabStop = true;
            this.rad_SortDesc2.Text = "Décroissant";
            this.rad_SortDesc2.UseVisualStyleBackColor = true;
            // 
            // rad_SortAsc2
            // 
            this.rad_SortAsc2.AutoSize = true;
            this.rad_SortAsc2.ImeMode = ImeMode.NoControl;
            this.rad_SortAsc2.Location = new Point(4, 10);
            this.rad_SortAsc2.Name = "rad_SortAsc2";
            this.rad_SortAsc2.Size = new Size(68, 17);
            this.rad_SortAsc2.TabIndex = 0;
            this.rad_SortAsc2.TabStop = true;
            this.rad_SortAsc2.Text = "Croissant";
            this.rad_SortAsc2.UseVisualStyleBackColor = true;
            this.rad_SortAsc2.CheckedChanged += new System.EventHandler(this.rad_SortAscX_CheckedChanged);
            // 
            // pan_SortSens1
            // 
            this.pan_SortSens1.Controls.Add(this.rad_SortDesc1);
            this.pan_SortSens1.Controls.Add(this.rad_SortAsc1);
            this.pan_SortSens1.Location = new Point(259, 150);
            this.pan_SortSens1.Name = "pan_SortSens1";
            this.pan_SortSens1.Size = new Size(108, 72);
            this.pan_SortSens1.TabIndex = 7;
            // 
            // rad_SortDesc1
            // 
            this.rad_SortDesc1.AutoSize = true;
            this.rad_SortDesc1.ImeMode = ImeMode.NoControl;
            this.rad_SortDesc1.Location = new Point(4, 44);
            this.rad_SortDesc1.Name = "rad_SortDesc1";
            this.rad_SortDesc1.Size = new Size(81, 17);
            this.rad_SortDesc1.TabIndex = 1;
            this.rad_SortDesc1.TabStop = true;
            this.rad_SortDesc1.Text = "Décroissant";
            this.rad_SortDesc1.UseVisualStyleBackColor = true;
            // 
            // rad_SortAsc1
            // 
            this.rad_SortAsc1.AutoSize = true;
            this.rad_SortAsc1.ImeMode = ImeMode.NoControl;
            this.rad_SortAsc1.Location = new Point(4, 10);
            this.rad_SortAsc1.Name = "rad_SortAsc1";
            this.rad_SortAsc1.Size = new Size(68, 17);
            this.rad_SortAsc1.TabIndex = 0;
            this.rad_SortAsc1.TabStop = true;
            this.rad_SortAsc1.Text = "Croissant";
            this.rad_SortAsc1.UseVisualStyleBackColor = true;
            this.rad_SortAsc1.CheckedChanged += new System.EventHandler(this.rad_SortAscX_CheckedChanged);
            // 
            // VsLine2
            // 
            this.VsLine2.BackColor = Color.Transparent;
            this.VsLine2.ForeColor = SystemColors.ActiveCaption;
            this.VsLine2.Location = new Point(58, 19);
            this.VsLine2.Name = "VsLine2";
            this.VsLine2.Size = new Size(309, 27);
            this.VsLine2.TabIndex = 0;
            this.VsLine2.TabStop = false;
            // 
            // pan_SortSens0
            // 
            this.pan_SortSens0.Controls.Add(this.rad_SortDesc0);
            this.pan_SortSens0.Controls.Add(this.rad_SortAsc0);
            this.pan_SortSens0.Location = new Point(259, 51);
            this.pan_SortSens0.Name = "pan_SortSens0";
            this.pan_SortSens0.Size = new Size(108, 72);
            this.pan_SortSens0.TabIndex = 6;
            // 
            // rad_SortDesc0
            // 
            this.rad_SortDesc0.AutoSize = true;
            this.rad_SortDesc0.ImeMode = ImeMode.NoControl;
            this.rad_SortDesc0.Location = new Point(4, 44);
            this.rad_SortDesc0.Name = "rad_SortDesc0";
            this.rad_SortDesc0.Size = new Size(81, 17);
            this.rad_SortDesc0.TabIndex = 1;
            this.rad_SortDesc0.TabStop = true;
            this.rad_SortDesc0.Text = "Décroissant";
            this.rad_SortDesc0.UseVisualStyleBackColor = true;
            // 
            // rad_SortAsc0
            // 
            this.rad_SortAsc0.AutoSize = true;
            this.rad_SortAsc0.ImeMode = ImeMode.NoControl;
            this.rad_SortAsc0.Location = new Point(4, 10);
            this.rad_SortAsc0.Name = "rad_SortAsc0";
            this.rad_SortAsc0.Size = new Size(68, 17);
            this.rad_SortAsc0.TabIndex = 0;
            this.rad_SortAsc0.TabStop = true;
            this.rad_SortAsc0.Text = "Croissant";
            this.rad_SortAsc0.UseVisualStyleBackColor = true;
            this.rad_SortAsc0.CheckedChanged += new System.EventHandler(this.rad_SortAscX_CheckedChanged);
            // 
            // ong_CriteresAvances
            // 
            this.ong_CriteresAvances.Controls.Add(this.btn_SelectionAvancee);
            this.ong_CriteresAvances.Controls.Add(this.txt_Filtre0);
            this.ong_CriteresAvances.Controls.Add(this.txt_Filtre9);
            this.ong_CriteresAvances.Controls.Add(this.txt_Filtre8);
            this.ong_CriteresAvances.Controls.Add(this.txt_Filtre7);
            this.ong_CriteresAvances.Controls.Add(this.txt_Filtre6);
            this.ong_CriteresAvances.Controls.Add(this.txt_Filtre5);
            this.ong_CriteresAvances.Controls.Add(this.txt_Filtre4);
            this.ong_CriteresAvances.Controls.Add(this.txt_Filtre3);
            this.ong_CriteresAvances.Controls.Add(this.txt_Filtre2);
            this.ong_CriteresAvances.Controls.Add(this.txt_Filtre1);
            this.ong_CriteresAvances.Location = new Point(4, 22);
            this.ong_CriteresAvances.Name = "ong_CriteresAvances";
            this.ong_CriteresAvances.Padding = new Padding(3);
            this.ong_CriteresAvances.Size = new Size(809, 726);
            this.ong_CriteresAvances.TabIndex = 1;
            this.ong_CriteresAvances.Text = "Critères avancés";
            this.ong_CriteresAvances.UseVisualStyleBackColor = true;
            // 
            // btn_SelectionAvancee
            // 
            this.btn_SelectionAvancee.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btn_SelectionAvancee.ImeMode = ImeMode.NoControl;
            this.btn_SelectionAvancee.Location = new Point(664, 579);
            this.btn_SelectionAvancee.Name = "btn_SelectionAvancee";
            this.btn_SelectionAvancee.Size = new Size(136, 23);
            this.btn_SelectionAvancee.TabIndex = 23;
            this.btn_SelectionAvancee.Text = "Sélection avancée...";
            this.btn_SelectionAvancee.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btn_SelectionAvancee.UseVisualStyleBackColor = true;
            this.btn_SelectionAvancee.Visible = false;
            // 
            // txt_Filtre0
            // 
            this.txt_Filtre0.Autoscaling = true;
            this.txt_Filtre0.BoxVisible = true;
            this.txt_Filtre0.BoxWidth = 420;
            this.txt_Filtre0.CaseSensitive = false;
            this.txt_Filtre0.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre0.LbtnImage = My.Resources.Images.picker;
            this.txt_Filtre0.LbtnVisible = true;
            this.txt_Filtre0.LineColor = Color.LightGray;
            this.txt_Filtre0.Location = new Point(21, 19);
            this.txt_Filtre0.MaxLength = 256;
            this.txt_Filtre0.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txt_Filtre0.MinValue = int.MinValue;
            this.txt_Filtre0.Name = "txt_Filtre0";
            this.txt_Filtre0.Rbtn2Image = ((Image)(resources.GetObject("txt_Filtre0.Rbtn2Image")));
            this.txt_Filtre0.Rbtn2Visible = true;
            this.txt_Filtre0.RbtnImage = ((Image)(resources.GetObject("txt_Filtre0.RbtnImage")));
            this.txt_Filtre0.RbtnVisible = true;
            this.txt_Filtre0.ShowTooltipOnText = true;
            this.txt_Filtre0.Size = new Size(763, 20);
            this.txt_Filtre0.SizeBetweenRightButtons = 10;
            this.txt_Filtre0.TabIndex = 2;
            this.txt_Filtre0.ToolTipLButton = "";
            this.txt_Filtre0.ToolTipRButton = "";
            this.txt_Filtre0.ToolTipRButton2 = "";
            this.txt_Filtre0.LeftButtonClick += new System.EventHandler(this.txt_Filtre0_LeftButtonClick);
            this.txt_Filtre0.RightButtonClick += new System.EventHandler(this.txt_Filtre0_RightButtonClick);
            this.txt_Filtre0.RightButton2Click += new System.EventHandler(this.btn_RazFiltre0_Click);
            this.txt_Filtre0.Validated += new System.EventHandler(this.txt_FiltreX_Validated);
            // 
            // txt_Filtre9
            // 
            this.txt_Filtre9.Autoscaling = true;
            this.txt_Filtre9.BoxVisible = true;
            this.txt_Filtre9.BoxWidth = 420;
            this.txt_Filtre9.CaseSensitive = false;
            this.txt_Filtre9.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre9.LbtnImage = My.Resources.Images.picker;
            this.txt_Filtre9.LbtnVisible = true;
            this.txt_Filtre9.LineColor = Color.LightGray;
            this.txt_Filtre9.Location = new Point(21, 384);
            this.txt_Filtre9.MaxLength = 256;
            this.txt_Filtre9.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txt_Filtre9.MinValue = int.MinValue;
            this.txt_Filtre9.Name = "txt_Filtre9";
            this.txt_Filtre9.Rbtn2Image = ((Image)(resources.GetObject("txt_Filtre9.Rbtn2Image")));
            this.txt_Filtre9.Rbtn2Visible = true;
            this.txt_Filtre9.RbtnImage = ((Image)(resources.GetObject("txt_Filtre9.RbtnImage")));
            this.txt_Filtre9.RbtnVisible = true;
            this.txt_Filtre9.ShowTooltipOnText = true;
            this.txt_Filtre9.Size = new Size(763, 20);
            this.txt_Filtre9.SizeBetweenRightButtons = 10;
            this.txt_Filtre9.TabIndex = 0;
            this.txt_Filtre9.ToolTipLButton = "";
            this.txt_Filtre9.ToolTipRButton = "";
            this.txt_Filtre9.ToolTipRButton2 = "";
            this.txt_Filtre9.LeftButtonClick += new System.EventHandler(this.txt_Filtre9_leftButtonClick);
            this.txt_Filtre9.RightButtonClick += new System.EventHandler(this.txt_Filtre9_RightButtonClick);
            this.txt_Filtre9.RightButton2Click += new System.EventHandler(this.btn_RazFiltre9_Click);
            this.txt_Filtre9.Validated += new System.EventHandler(this.txt_FiltreX_Validated);
            // 
            // txt_Filtre8
            // 
            this.txt_Filtre8.Autoscaling = true;
            this.txt_Filtre8.BoxVisible = true;
            this.txt_Filtre8.BoxWidth = 420;
            this.txt_Filtre8.CaseSensitive = false;
            this.txt_Filtre8.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre8.LbtnImage = My.Resources.Images.picker;
            this.txt_Filtre8.LbtnVisible = true;
            this.txt_Filtre8.LineColor = Color.LightGray;
            this.txt_Filtre8.Location = new Point(21, 340);
            this.txt_Filtre8.MaxLength = 256;
            this.txt_Filtre8.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txt_Filtre8.MinValue = int.MinValue;
            this.txt_Filtre8.Name = "txt_Filtre8";
            this.txt_Filtre8.Rbtn2Image = ((Image)(resources.GetObject("txt_Filtre8.Rbtn2Image")));
            this.txt_Filtre8.Rbtn2Visible = true;
            this.txt_Filtre8.RbtnImage = ((Image)(resources.GetObject("txt_Filtre8.RbtnImage")));
            this.txt_Filtre8.RbtnVisible = true;
            this.txt_Filtre8.ShowTooltipOnText = true;
            this.txt_Filtre8.Size = new Size(763, 20);
            this.txt_Filtre8.SizeBetweenRightButtons = 10;
            this.txt_Filtre8.TabIndex = 18;
            this.txt_Filtre8.ToolTipLButton = "";
            this.txt_Filtre8.ToolTipRButton = "";
            this.txt_Filtre8.ToolTipRButton2 = "";
            this.txt_Filtre8.LeftButtonClick += new System.EventHandler(this.txt_Filtre8_leftButtonClick);
            this.txt_Filtre8.RightButtonClick += new System.EventHandler(this.txt_Filtre8_RightButtonClick);
            this.txt_Filtre8.RightButton2Click += new System.EventHandler(this.btn_RazFiltre8_Click);
            this.txt_Filtre8.Validated += new System.EventHandler(this.txt_FiltreX_Validated);
            // 
            // txt_Filtre7
            // 
            this.txt_Filtre7.Autoscaling = true;
            this.txt_Filtre7.BoxVisible = true;
            this.txt_Filtre7.BoxWidth = 420;
            this.txt_Filtre7.CaseSensitive = false;
            this.txt_Filtre7.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre7.LbtnImage = My.Resources.Images.picker;
            this.txt_Filtre7.LbtnVisible = true;
            this.txt_Filtre7.LineColor = Color.LightGray;
            this.txt_Filtre7.Location = new Point(21, 300);
            this.txt_Filtre7.MaxLength = 256;
            this.txt_Filtre7.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txt_Filtre7.MinValue = int.MinValue;
            this.txt_Filtre7.Name = "txt_Filtre7";
            this.txt_Filtre7.Rbtn2Image = ((Image)(resources.GetObject("txt_Filtre7.Rbtn2Image")));
            this.txt_Filtre7.Rbtn2Visible = true;
            this.txt_Filtre7.RbtnImage = ((Image)(resources.GetObject("txt_Filtre7.RbtnImage")));
            this.txt_Filtre7.RbtnVisible = true;
            this.txt_Filtre7.ShowTooltipOnText = true;
            this.txt_Filtre7.Size = new Size(763, 20);
            this.txt_Filtre7.SizeBetweenRightButtons = 10;
            this.txt_Filtre7.TabIndex = 16;
            this.txt_Filtre7.ToolTipLButton = "";
            this.txt_Filtre7.ToolTipRButton = "";
            this.txt_Filtre7.ToolTipRButton2 = "";
            this.txt_Filtre7.LeftButtonClick += new System.EventHandler(this.txt_Filtre7_leftButtonClick);
            this.txt_Filtre7.RightButtonClick += new System.EventHandler(this.txt_Filtre7_RightButtonClick);
            this.txt_Filtre7.RightButton2Click += new System.EventHandler(this.btn_RazFiltre7_Click);
            this.txt_Filtre7.Validated += new System.EventHandler(this.txt_FiltreX_Validated);
            // 
            // txt_Filtre6
            // 
            this.txt_Filtre6.Autoscaling = true;
            this.txt_Filtre6.BoxVisible = true;
            this.txt_Filtre6.BoxWidth = 420;
            this.txt_Filtre6.CaseSensitive = false;
            this.txt_Filtre6.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre6.LbtnImage = My.Resources.Images.picker;
            this.txt_Filtre6.LbtnVisible = true;
            this.txt_Filtre6.LineColor = Color.LightGray;
            this.txt_Filtre6.Location = new Point(21, 260);
            this.txt_Filtre6.MaxLength = 256;
            this.txt_Filtre6.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txt_Filtre6.MinValue = int.MinValue;
            this.txt_Filtre6.Name = "txt_Filtre6";
            this.txt_Filtre6.Rbtn2Image = ((Image)(resources.GetObject("txt_Filtre6.Rbtn2Image")));
            this.txt_Filtre6.Rbtn2Visible = true;
            this.txt_Filtre6.RbtnImage = ((Image)(resources.GetObject("txt_Filtre6.RbtnImage")));
            this.txt_Filtre6.RbtnVisible = true;
            this.txt_Filtre6.ShowTooltipOnText = true;
            this.txt_Filtre6.Size = new Size(763, 20);
            this.txt_Filtre6.SizeBetweenRightButtons = 10;
            this.txt_Filtre6.TabIndex = 14;
            this.txt_Filtre6.ToolTipLButton = "";
            this.txt_Filtre6.ToolTipRButton = "";
            this.txt_Filtre6.ToolTipRButton2 = "";
            this.txt_Filtre6.LeftButtonClick += new System.EventHandler(this.txt_Filtre6_leftButtonClick);
            this.txt_Filtre6.RightButtonClick += new System.EventHandler(this.txt_Filtre6_RightButtonClick);
            this.txt_Filtre6.RightButton2Click += new System.EventHandler(this.btn_RazFiltre6_Click);
            this.txt_Filtre6.Validated += new System.EventHandler(this.txt_FiltreX_Validated);
            // 
            // txt_Filtre5
            // 
            this.txt_Filtre5.Autoscaling = true;
            this.txt_Filtre5.BoxVisible = true;
            this.txt_Filtre5.BoxWidth = 420;
            this.txt_Filtre5.CaseSensitive = false;
            this.txt_Filtre5.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre5.LbtnImage = My.Resources.Images.picker;
            this.txt_Filtre5.LbtnVisible = true;
            this.txt_Filtre5.LineColor = Color.LightGray;
            this.txt_Filtre5.Location = new Point(21, 221);
            this.txt_Filtre5.MaxLength = 256;
            this.txt_Filtre5.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txt_Filtre5.MinValue = int.MinValue;
            this.txt_Filtre5.Name = "txt_Filtre5";
            this.txt_Filtre5.Rbtn2Image = ((Image)(resources.GetObject("txt_Filtre5.Rbtn2Image")));
            this.txt_Filtre5.Rbtn2Visible = true;
            this.txt_Filtre5.RbtnImage = ((Image)(resources.GetObject("txt_Filtre5.RbtnImage")));
            this.txt_Filtre5.RbtnVisible = true;
            this.txt_Filtre5.ShowTooltipOnText = true;
            this.txt_Filtre5.Size = new Size(763, 20);
            this.txt_Filtre5.SizeBetweenRightButtons = 10;
            this.txt_Filtre5.TabIndex = 12;
            this.txt_Filtre5.ToolTipLButton = "";
            this.txt_Filtre5.ToolTipRButton = "";
            this.txt_Filtre5.ToolTipRButton2 = "";
            this.txt_Filtre5.LeftButtonClick += new System.EventHandler(this.txt_Filtre5_leftButtonClick);
            this.txt_Filtre5.RightButtonClick += new System.EventHandler(this.txt_Filtre5_RightButtonClick);
            this.txt_Filtre5.RightButton2Click += new System.EventHandler(this.btn_RazFiltre5_Click);
            this.txt_Filtre5.Validated += new System.EventHandler(this.txt_FiltreX_Validated);
            // 
            // txt_Filtre4
            // 
            this.txt_Filtre4.Autoscaling = true;
            this.txt_Filtre4.BoxVisible = true;
            this.txt_Filtre4.BoxWidth = 420;
            this.txt_Filtre4.CaseSensitive = false;
            this.txt_Filtre4.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre4.LbtnImage = My.Resources.Images.picker;
            this.txt_Filtre4.LbtnVisible = true;
            this.txt_Filtre4.LineColor = Color.LightGray;
            this.txt_Filtre4.Location = new Point(21, 180);
            this.txt_Filtre4.MaxLength = 256;
            this.txt_Filtre4.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txt_Filtre4.MinValue = int.MinValue;
            this.txt_Filtre4.Name = "txt_Filtre4";
            this.txt_Filtre4.Rbtn2Image = ((Image)(resources.GetObject("txt_Filtre4.Rbtn2Image")));
            this.txt_Filtre4.Rbtn2Visible = true;
            this.txt_Filtre4.RbtnImage = ((Image)(resources.GetObject("txt_Filtre4.RbtnImage")));
            this.txt_Filtre4.RbtnVisible = true;
            this.txt_Filtre4.ShowTooltipOnText = true;
            this.txt_Filtre4.Size = new Size(763, 20);
            this.txt_Filtre4.SizeBetweenRightButtons = 10;
            this.txt_Filtre4.TabIndex = 10;
            this.txt_Filtre4.ToolTipLButton = "";
            this.txt_Filtre4.ToolTipRButton = "";
            this.txt_Filtre4.ToolTipRButton2 = "";
            this.txt_Filtre4.LeftButtonClick += new System.EventHandler(this.txt_Filtre4_leftButtonClick);
            this.txt_Filtre4.RightButtonClick += new System.EventHandler(this.txt_Filtre4_RightButtonClick);
            this.txt_Filtre4.RightButton2Click += new System.EventHandler(this.btn_RazFiltre4_Click);
            this.txt_Filtre4.Validated += new System.EventHandler(this.txt_FiltreX_Validated);
            // 
            // txt_Filtre3
            // 
            this.txt_Filtre3.Autoscaling = true;
            this.txt_Filtre3.BoxVisible = true;
            this.txt_Filtre3.BoxWidth = 420;
            this.txt_Filtre3.CaseSensitive = false;
            this.txt_Filtre3.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre3.LbtnImage = My.Resources.Images.picker;
            this.txt_Filtre3.LbtnVisible = true;
            this.txt_Filtre3.LineColor = Color.LightGray;
            this.txt_Filtre3.Location = new Point(21, 138);
            this.txt_Filtre3.MaxLength = 256;
            this.txt_Filtre3.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txt_Filtre3.MinValue = int.MinValue;
            this.txt_Filtre3.Name = "txt_Filtre3";
            this.txt_Filtre3.Rbtn2Image = ((Image)(resources.GetObject("txt_Filtre3.Rbtn2Image")));
            this.txt_Filtre3.Rbtn2Visible = true;
            this.txt_Filtre3.RbtnImage = ((Image)(resources.GetObject("txt_Filtre3.RbtnImage")));
            this.txt_Filtre3.RbtnVisible = true;
            this.txt_Filtre3.ShowTooltipOnText = true;
            this.txt_Filtre3.Size = new Size(763, 20);
            this.txt_Filtre3.SizeBetweenRightButtons = 10;
            this.txt_Filtre3.TabIndex = 8;
            this.txt_Filtre3.ToolTipLButton = "";
            this.txt_Filtre3.ToolTipRButton = "";
            this.txt_Filtre3.ToolTipRButton2 = "";
            this.txt_Filtre3.LeftButtonClick += new System.EventHandler(this.txt_Filtre3_leftButtonClick);
            this.txt_Filtre3.RightButtonClick += new System.EventHandler(this.txt_Filtre3_RightButtonClick);
            this.txt_Filtre3.RightButton2Click += new System.EventHandler(this.btn_RazFiltre3_Click);
            this.txt_Filtre3.Validated += new System.EventHandler(this.txt_FiltreX_Validated);
            // 
            // txt_Filtre2
            // 
            this.txt_Filtre2.Autoscaling = true;
            this.txt_Filtre2.BoxVisible = true;
            this.txt_Filtre2.BoxWidth = 420;
            this.txt_Filtre2.CaseSensitive = false;
            this.txt_Filtre2.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre2.LbtnImage = My.Resources.Images.picker;
            this.txt_Filtre2.LbtnVisible = true;
            this.txt_Filtre2.LineColor = Color.LightGray;
            this.txt_Filtre2.Location = new Point(21, 99);
            this.txt_Filtre2.MaxLength = 256;
            this.txt_Filtre2.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txt_Filtre2.MinValue = int.MinValue;
            this.txt_Filtre2.Name = "txt_Filtre2";
            this.txt_Filtre2.Rbtn2Image = ((Image)(resources.GetObject("txt_Filtre2.Rbtn2Image")));
            this.txt_Filtre2.Rbtn2Visible = true;
            this.txt_Filtre2.RbtnImage = ((Image)(resources.GetObject("txt_Filtre2.RbtnImage")));
            this.txt_Filtre2.RbtnVisible = true;
            this.txt_Filtre2.ShowTooltipOnText = true;
            this.txt_Filtre2.Size = new Size(763, 20);
            this.txt_Filtre2.SizeBetweenRightButtons = 10;
            this.txt_Filtre2.TabIndex = 6;
            this.txt_Filtre2.ToolTipLButton = "";
            this.txt_Filtre2.ToolTipRButton = "";
            this.txt_Filtre2.ToolTipRButton2 = "";
            this.txt_Filtre2.LeftButtonClick += new System.EventHandler(this.txt_Filtre2_leftButtonClick);
            this.txt_Filtre2.RightButtonClick += new System.EventHandler(this.txt_Filtre2_RightButtonClick);
            this.txt_Filtre2.RightButton2Click += new System.EventHandler(this.btn_RazFiltre2_Click);
            this.txt_Filtre2.Validated += new System.EventHandler(this.txt_FiltreX_Validated);
            // 
            // txt_Filtre1
            // 
            this.txt_Filtre1.Autoscaling = true;
            this.txt_Filtre1.BoxVisible = true;
            this.txt_Filtre1.BoxWidth = 420;
            this.txt_Filtre1.CaseSensitive = false;
            this.txt_Filtre1.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Filtre1.LbtnImage = My.Resources.Images.picker;
            this.txt_Filtre1.LbtnVisible = true;
            this.txt_Filtre1.LineColor = Color.LightGray;
            this.txt_Filtre1.Location = new Point(21, 60);
            this.txt_Filtre1.MaxLength = 256;
            this.txt_Filtre1.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txt_Filtre1.MinValue = int.MinValue;
            this.txt_Filtre1.Name = "txt_Filtre1";
            this.txt_Filtre1.Rbtn2Image = ((Image)(resources.GetObject("txt_Filtre1.Rbtn2Image")));
            this.txt_Filtre1.Rbtn2Visible = true;
            this.txt_Filtre1.RbtnImage = ((Image)(resources.GetObject("txt_Filtre1.RbtnImage")));
            this.txt_Filtre1.RbtnVisible = true;
            this.txt_Filtre1.ShowTooltipOnText = true;
            this.txt_Filtre1.Size = new Size(763, 20);
            this.txt_Filtre1.SizeBetweenRightButtons = 10;
            this.txt_Filtre1.TabIndex = 4;
            this.txt_Filtre1.ToolTipLButton = "";
            this.txt_Filtre1.ToolTipRButton = "";
            this.txt_Filtre1.ToolTipRButton2 = "";
            this.txt_Filtre1.LeftButtonClick += new System.EventHandler(this.txt_Filtre1_leftButtonClick);
            this.txt_Filtre1.RightButtonClick += new System.EventHandler(this.txt_Filtre1_RightButtonClick);
            this.txt_Filtre1.RightButton2Click += new System.EventHandler(this.btn_RazFiltre1_Click);
            this.txt_Filtre1.Validated += new System.EventHandler(this.txt_FiltreX_Validated);
            // 
            // ong_Criteres
            // 
            this.ong_Criteres.Controls.Add(this.chk_Rest_Ressource);
            this.ong_Criteres.Controls.Add(this.GroupBox1);
            this.ong_Criteres.Controls.Add(this.lbl_Rest_Apres_Affichage);
            this.ong_Criteres.Controls.Add(this.lbl_Rest_Avant_Affichage);
            this.ong_Criteres.Controls.Add(this.chk_Rest_Apres);
            this.ong_Criteres.Controls.Add(this.chk_Rest_Avant);
            this.ong_Criteres.Controls.Add(this.grp_Rest_Apres);
            this.ong_Criteres.Controls.Add(this.grp_Rest_Avant);
            this.ong_Criteres.Controls.Add(this.grp_Options);
            this.ong_Criteres.Controls.Add(this.grp_Ressource);
            this.ong_Criteres.Location = new Point(4, 22);
            this.ong_Criteres.Name = "ong_Criteres";
            this.ong_Criteres.Padding = new Padding(3);
            this.ong_Criteres.Size = new Size(809, 726);
            this.ong_Criteres.TabIndex = 0;
            this.ong_Criteres.Text = "Critères";
            this.ong_Criteres.UseVisualStyleBackColor = true;
            // 
            // chk_Rest_Ressource
            // 
            this.chk_Rest_Ressource.AutoSize = true;
            this.chk_Rest_Ressource.BackColor = Color.Transparent;
            this.chk_Rest_Ressource.Location = new Point(4, 206);
            this.chk_Rest_Ressource.Name = "chk_Rest_Ressource";
            this.chk_Rest_Ressource.Size = new Size(15, 14);
            this.chk_Rest_Ressource.TabIndex = 22;
            this.chk_Rest_Ressource.UseVisualStyleBackColor = false;
            this.chk_Rest_Ressource.CheckedChanged += new System.EventHandler(this.chk_Rest_Ressource_CheckedChanged);
            // 
            // GroupBox1
            // 
            this.GroupBox1.BackColor = Color.Transparent;
            this.GroupBox1.Controls.Add(this.lin_Options);
            this.GroupBox1.Controls.Add(this.chk_Inclure_NonPlanifie);
            this.GroupBox1.Controls.Add(this.chk_Inclure_Termine);
            this.GroupBox1.Location = new Point(9, 110);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(372, 89);
            this.GroupBox1.TabIndex = 21;
            this.GroupBox1.TabStop = false;
            // 
            // lin_Options
            // 
            this.lin_Options.ForeColor = Color.CornflowerBlue;
            this.lin_Options.Location = new Point(9, 19);
            this.lin_Options.Name = "lin_Options";
            this.lin_Options.Size = new Size(362, 17);
            this.lin_Options.Style = VSLine.VSLine_STYLE.SingleLine;
            this.lin_Options.TabIndex = 11;
            this.lin_Options.TabStop = false;
            this.lin_Options.Text = "Options";
            // 
            // chk_Inclure_NonPlanifie
            // 
            this.chk_Inclure_NonPlanifie.AutoSize = true;
            this.chk_Inclure_NonPlanifie.ImeMode = ImeMode.NoControl;
            this.chk_Inclure_NonPlanifie.Location = new Point(9, 43);
            this.chk_Inclure_NonPlanifie.Name = "chk_Inclure_NonPlanifie";
            this.chk_Inclure_NonPlanifie.Size = new Size(177, 17);
            this.chk_Inclure_NonPlanifie.TabIndex = 2;
            this.chk_Inclure_NonPlanifie.Text = "Inclure les tâches non planifiées";
            this.chk_Inclure_NonPlanifie.UseVisualStyleBackColor = true;
            // 
            // chk_Inclure_Termine
            // 
            this.chk_Inclure_Termine.AutoSize = true;
            this.chk_Inclure_Termine.ImeMode = ImeMode.NoControl;
            this.chk_Inclure_Termine.Location = new Point(9, 66);
            this.chk_Inclure_Termine.Name = "chk_Inclure_Termine";
            this.chk_Inclure_Termine.Size = new Size(157, 17);
            this.chk_Inclure_Termine.TabIndex = 5;
            this.chk_Inclure_Termine.Text = "Inclure les tâches terminées";
            this.chk_Inclure_Termine.UseVisualStyleBackColor = true;
            // 
            // lbl_Rest_Apres_Affichage
            // 
            this.lbl_Rest_Apres_Affichage.AutoSize = true;
            this.lbl_Rest_Apres_Affichage.ForeColor = Color.Blue;
            this.lbl_Rest_Apres_Affichage.Location = new Point(395, 88);
            this.lbl_Rest_Apres_Affichage.Name = "lbl_Rest_Apres_Affichage";
            this.lbl_Rest_Apres_Affichage.Size = new Size(22, 13);
            this.lbl_Rest_Apres_Affichage.TabIndex = 20;
            this.lbl_Rest_Apres_Affichage.Text = "xxx";
            // 
            // lbl_Rest_Avant_Affichage
            // 
            this.lbl_Rest_Avant_Affichage.AutoSize = true;
            this.lbl_Rest_Avant_Affichage.ForeColor = Color.Blue;
            this.lbl_Rest_Avant_Affichage.Location = new Point(10, 88);
            this.lbl_Rest_Avant_Affichage.Name = "lbl_Rest_Avant_Affichage";
            this.lbl_Rest_Avant_Affichage.Size = new Size(22, 13);
            this.lbl_Rest_Avant_Affichage.TabIndex = 19;
            this.lbl_Rest_Avant_Affichage.Text = "xxx";
            // 
            // chk_Rest_Apres
            // 
            this.chk_Rest_Apres.AutoSize = true;
            this.chk_Rest_Apres.BackColor = Color.Transparent;
            this.chk_Rest_Apres.Location = new Point(387, 5);
            this.chk_Rest_Apres.Name = "chk_Rest_Apres";
            this.chk_Rest_Apres.Size = new Size(15, 14);
            this.chk_Rest_Apres.TabIndex = 16;
            this.chk_Rest_Apres.UseVisualStyleBackColor = false;
            this.chk_Rest_Apres.CheckedChanged += new System.EventHandler(this.chk_Rest_Apres_CheckedChanged);
            // 
            // chk_Rest_Avant
            // 
            this.chk_Rest_Avant.AutoSize = true;
            this.chk_Rest_Avant.BackColor = Color.Transparent;
            this.chk_Rest_Avant.Location = new Point(4, 5);
            this.chk_Rest_Avant.Name = "chk_Rest_Avant";
            this.chk_Rest_Avant.Size = new Size(15, 14);
            this.chk_Rest_Avant.TabIndex = 15;
            this.chk_Rest_Avant.UseVisualStyleBackColor = false;
            this.chk_Rest_Avant.CheckedChanged += new System.EventHandler(this.chk_Rest_Apres_CheckedChanged);
            // 
            // grp_Rest_Apres
            // 
            this.grp_Rest_Apres.Controls.Add(this.cbo_Rest_Apres_Periode);
            this.grp_Rest_Apres.Controls.Add(this.txt_Rest_Apres_Periode);
            this.grp_Rest_Apres.Controls.Add(this.dat_Rest_Apres);
            this.grp_Rest_Apres.Controls.Add(this.rad_Rest_Apres_Periode);
            this.grp_Rest_Apres.Controls.Add(this.rad_Rest_Apres_Date);
            this.grp_Rest_Apres.Location = new Point(392, 6);
            this.grp_Rest_Apres.Name = "grp_Rest_Apres";
            this.grp_Rest_Apres.Size = new Size(408, 79);
            this.grp_Rest_Apres.TabIndex = 14;
            this.grp_Rest_Apres.TabStop = false;
            // 
            // cbo_Rest_Apres_Periode
            // 
            this.cbo_Rest_Apres_Periode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_Rest_Apres_Periode.FormattingEnabled = true;
            this.cbo_Rest_Apres_Periode.Location = new Point(74, 49);
            this.cbo_Rest_Apres_Periode.Name = "cbo_Rest_Apres_Periode";
            this.cbo_Rest_Apres_Periode.Size = new Size(208, 21);
            this.cbo_Rest_Apres_Periode.TabIndex = 19;
            // 
            // txt_Rest_Apres_Periode
            // 
            this.txt_Rest_Apres_Periode.Autoscaling = true;
            this.txt_Rest_Apres_Periode.BoxDataType = eTextBoxDataType.Decimal;
            this.txt_Rest_Apres_Periode.BoxVisible = true;
            this.txt_Rest_Apres_Periode.BoxWidth = 40;
            this.txt_Rest_Apres_Periode.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Rest_Apres_Periode.LabelText = "xxx";
            this.txt_Rest_Apres_Periode.Location = new Point(28, 50);
            this.txt_Rest_Apres_Periode.MaxValue = 9999;
            this.txt_Rest_Apres_Periode.Name = "txt_Rest_Apres_Periode";
            this.txt_Rest_Apres_Periode.ShowTooltipOnText = true;
            this.txt_Rest_Apres_Periode.Size = new Size(40, 20);
            this.txt_Rest_Apres_Periode.TabIndex = 16;
            this.txt_Rest_Apres_Periode.TextAlign = HorizontalAlignment.Right;
            this.txt_Rest_Apres_Periode.ToolTipLButton = "";
            this.txt_Rest_Apres_Periode.ToolTipRButton = "";
            this.txt_Rest_Apres_Periode.ToolTipRButton2 = "";
            this.txt_Rest_Apres_Periode.ZeroValue = eTextBoxZero.ZeroYes;
            // 
            // dat_Rest_Apres
            // 
            this.dat_Rest_Apres.BoxDataType = eDateTimeBoxDataType.DateTime;
            this.dat_Rest_Apres.Creneau = 30;
            this.dat_Rest_Apres.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dat_Rest_Apres.LabelUnderLine = false;
            this.dat_Rest_Apres.Location = new Point(122, 20);
            this.dat_Rest_Apres.Margin = new Padding(5, 3, 3, 3);
            this.dat_Rest_Apres.Name = "dat_Rest_Apres";
            this.dat_Rest_Apres.Size = new Size(160, 20);
            this.dat_Rest_Apres.TabIndex = 15;
            this.dat_Rest_Apres.TimeBtnVisible = true;
            // 
            // rad_Rest_Apres_Periode
            // 
            this.rad_Rest_Apres_Periode.AutoSize = true;
            this.rad_Rest_Apres_Periode.Location = new Point(10, 53);
            this.rad_Rest_Apres_Periode.Name = "rad_Rest_Apres_Periode";
            this.rad_Rest_Apres_Periode.Size = new Size(14, 13);
            this.rad_Rest_Apres_Periode.TabIndex = 14;
            this.rad_Rest_Apres_Periode.TabStop = true;
            this.rad_Rest_Apres_Periode.UseVisualStyleBackColor = true;
            this.rad_Rest_Apres_Periode.CheckedChanged += new System.EventHandler(this.rad_Rest_xxx_xxx_CheckedChanged);
            // 
            // rad_Rest_Apres_Date
            // 
            this.rad_Rest_Apres_Date.AutoSize = true;
            this.rad_Rest_Apres_Date.Location = new Point(10, 23);
            this.rad_Rest_Apres_Date.Name = "rad_Rest_Apres_Date";
            this.rad_Rest_Apres_Date.Size = new Size(40, 17);
            this.rad_Rest_Apres_Date.TabIndex = 13;
            this.rad_Rest_Apres_Date.TabStop = true;
            this.rad_Rest_Apres_Date.Text = "xxx";
            this.rad_Rest_Apres_Date.UseVisualStyleBackColor = true;
            this.rad_Rest_Apres_Date.CheckedChanged += new System.EventHandler(this.rad_Rest_xxx_xxx_CheckedChanged);
            // 
            // grp_Rest_Avant
            // 
            this.grp_Rest_Avant.Controls.Add(this.cbo_Rest_Avant_Periode);
            this.grp_Rest_Avant.Controls.Add(this.txt_Rest_Avant_Periode);
            this.grp_Rest_Avant.Controls.Add(this.dat_Rest_Avant);
            this.grp_Rest_Avant.Controls.Add(this.rad_Rest_Avant_Periode);
            this.grp_Rest_Avant.Controls.Add(this.rad_Rest_Avant_Date);
            this.grp_Rest_Avant.Location = new Point(9, 6);
            this.grp_Rest_Avant.Name = "grp_Rest_Avant";
            this.grp_Rest_Avant.Size = new Size(372, 79);
            this.grp_Rest_Avant.TabIndex = 13;
            this.grp_Rest_Avant.TabStop = false;
            // 
            // cbo_Rest_Avant_Periode
            // 
            this.cbo_Rest_Avant_Periode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_Rest_Avant_Periode.FormattingEnabled = true;
            this.cbo_Rest_Avant_Periode.Location = new Point(74, 49);
            this.cbo_Rest_Avant_Periode.Name = "cbo_Rest_Avant_Periode";
            this.cbo_Rest_Avant_Periode.Size = new Size(208, 21);
            this.cbo_Rest_Avant_Periode.TabIndex = 18;
            // 
            // txt_Rest_Avant_Periode
            // 
            this.txt_Rest_Avant_Periode.Autoscaling = true;
            this.txt_Rest_Avant_Periode.BoxDataType = eTextBoxDataType.Decimal;
            this.txt_Rest_Avant_Periode.BoxVisible = true;
            this.txt_Rest_Avant_Periode.BoxWidth = 40;
            this.txt_Rest_Avant_Periode.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Rest_Avant_Periode.LabelText = "xxx";
            this.txt_Rest_Avant_Periode.Location = new Point(28, 50);
            this.txt_Rest_Avant_Periode.MaxValue = 9999;
            this.txt_Rest_Avant_Periode.MinValue = -1;
            this.txt_Rest_Avant_Periode.Name = "txt_Rest_Avant_Periode";
            this.txt_Rest_Avant_Periode.ShowTooltipOnText = true;
            this.txt_Rest_Avant_Periode.Size = new Size(40, 20);
            this.txt_Rest_Avant_Periode.TabIndex = 16;
            this.txt_Rest_Avant_Periode.TextAlign = HorizontalAlignment.Right;
            this.txt_Rest_Avant_Periode.ToolTipLButton = "";
            this.txt_Rest_Avant_Periode.ToolTipRButton = "";
            this.txt_Rest_Avant_Periode.ToolTipRButton2 = "";
            this.txt_Rest_Avant_Periode.ZeroValue = eTextBoxZero.ZeroYes;
            // 
            // dat_Rest_Avant
            // 
            this.dat_Rest_Avant.BoxDataType = eDateTimeBoxDataType.DateTime;
            this.dat_Rest_Avant.Creneau = 30;
            this.dat_Rest_Avant.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dat_Rest_Avant.LabelUnderLine = false;
            this.dat_Rest_Avant.Location = new Point(122, 20);
            this.dat_Rest_Avant.Margin = new Padding(5, 3, 3, 3);
            this.dat_Rest_Avant.Name = "dat_Rest_Avant";
            this.dat_Rest_Avant.Size = new Size(160, 20);
            this.dat_Rest_Avant.TabIndex = 15;
            this.dat_Rest_Avant.TimeBtnVisible = true;
            // 
            // rad_Rest_Avant_Periode
            // 
            this.rad_Rest_Avant_Periode.AutoSize = true;
            this.rad_Rest_Avant_Periode.Location = new Point(10, 53);
            this.rad_Rest_Avant_Periode.Name = "rad_Rest_Avant_Periode";
            this.rad_Rest_Avant_Periode.Size = new Size(14, 13);
            this.rad_Rest_Avant_Periode.TabIndex = 14;
            this.rad_Rest_Avant_Periode.TabStop = true;
            this.rad_Rest_Avant_Periode.UseVisualStyleBackColor = true;
            this.rad_Rest_Avant_Periode.CheckedChanged += new System.EventHandler(this.rad_Rest_xxx_xxx_CheckedChanged);
            // 
            // rad_Rest_Avant_Date
            // 
            this.rad_Rest_Avant_Date.AutoSize = true;
            this.rad_Rest_Avant_Date.Location = new Point(10, 22);
            this.rad_Rest_Avant_Date.Name = "rad_Rest_Avant_Date";
            this.rad_Rest_Avant_Date.Size = new Size(40, 17);
            this.rad_Rest_Avant_Date.TabIndex = 13;
            this.rad_Rest_Avant_Date.TabStop = true;
            this.rad_Rest_Avant_Date.Text = "xxx";
            this.rad_Rest_Avant_Date.UseVisualStyleBackColor = true;
            this.rad_Rest_Avant_Date.CheckedChanged += new System.EventHandler(this.rad_Rest_xxx_xxx_CheckedChanged);
            // 
            // grp_Options
            // 
            this.grp_Options.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)));
            this.grp_Options.BackColor = Color.Transparent;
            this.grp_Options.Controls.Add(this.chk_Uniq_Debut_Tache);
            this.grp_Options.Controls.Add(this.chk_Uniq_Alertes_Notification_Process);
            this.grp_Options.Controls.Add(this.chk_Uniq_Alertes_Notification_Incoherence);
            this.grp_Options.Controls.Add(this.chk_Uniq_Alertes_Erreurs_Incoherence);
            this.grp_Options.Controls.Add(this.lbl_asterix);
            this.grp_Options.Controls.Add(this.chk_Uniq_AControler);
            this.grp_Options.Controls.Add(this.chk_Uniq_Import);
            this.grp_Options.Controls.Add(this.flp_Alerte);
            this.grp_Options.Controls.Add(this.lin_Voir_uniquement);
            this.grp_Options.Controls.Add(this.chk_Uniq_Verrouille);
            this.grp_Options.Controls.Add(this.chk_Uniq_Alerte);
            this.grp_Options.Location = new Point(392, 110);
            this.grp_Options.Name = "grp_Options";
            this.grp_Options.Size = new Size(408, 610);
            this.grp_Options.TabIndex = 4;
            this.grp_Options.TabStop = false;
            // 
            // chk_Uniq_Debut_Tache
            // 
            this.chk_Uniq_Debut_Tache.AutoSize = true;
            this.chk_Uniq_Debut_Tache.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Debut_Tache.Location = new Point(6, 335);
            this.chk_Uniq_Debut_Tache.Name = "chk_Uniq_Debut_Tache";
            this.chk_Uniq_Debut_Tache.Size = new Size(241, 17);
            this.chk_Uniq_Debut_Tache.TabIndex = 20;
            this.chk_Uniq_Debut_Tache.Text = "Les tâches qui commencent sur cette période";
            // 
            // chk_Uniq_Alertes_Notification_Process
            // 
            this.chk_Uniq_Alertes_Notification_Process.AutoSize = true;
            this.chk_Uniq_Alertes_Notification_Process.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Alertes_Notification_Process.Location = new Point(24, 87);
            this.chk_Uniq_Alertes_Notification_Process.Name = "chk_Uniq_Alertes_Notification_Process";
            this.chk_Uniq_Alertes_Notification_Process.Size = new Size(122, 17);
            this.chk_Uniq_Alertes_Notification_Process.TabIndex = 19;
            this.chk_Uniq_Alertes_Notification_Process.Text = "Les tâches en alerte";
            this.chk_Uniq_Alertes_Notification_Process.CheckedChanged += new System.EventHandler(this.chk_Uniq_Alertes_Notification_Process_CheckedChanged);
            // 
            // chk_Uniq_Alertes_Notification_Incoherence
            // 
            this.chk_Uniq_Alertes_Notification_Incoherence.AutoSize = true;
            this.chk_Uniq_Alertes_Notification_Incoherence.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Alertes_Notification_Incoherence.Location = new Point(24, 266);
            this.chk_Uniq_Alertes_Notification_Incoherence.Name = "chk_Uniq_Alertes_Notification_Incoherence";
            this.chk_Uniq_Alertes_Notification_Incoherence.Size = new Size(131, 17);
            this.chk_Uniq_Alertes_Notification_Incoherence.TabIndex = 18;
            this.chk_Uniq_Alertes_Notification_Incoherence.Text = "Les tâches à controler";
            // 
            // chk_Uniq_Alertes_Erreurs_Incoherence
            // 
            this.chk_Uniq_Alertes_Erreurs_Incoherence.AutoSize = true;
            this.chk_Uniq_Alertes_Erreurs_Incoherence.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Alertes_Erreurs_Incoherence.Location = new Point(24, 243);
            this.chk_Uniq_Alertes_Erreurs_Incoherence.Name = "chk_Uniq_Alertes_Erreurs_Incoherence";
            this.chk_Uniq_Alertes_Erreurs_Incoherence.Size = new Size(159, 17);
            this.chk_Uniq_Alertes_Erreurs_Incoherence.TabIndex = 17;
            this.chk_Uniq_Alertes_Erreurs_Incoherence.Text = "Les tâches du dernier import";
            // 
            // lbl_asterix
            // 
            this.lbl_asterix.AutoSize = true;
            this.lbl_asterix.Location = new Point(3, 356);
            this.lbl_asterix.Name = "lbl_asterix";
            this.lbl_asterix.Size = new Size(22, 13);
            this.lbl_asterix.TabIndex = 16;
            this.lbl_asterix.Text = "xxx";
            // 
            // chk_Uniq_AControler
            // 
            this.chk_Uniq_AControler.AutoSize = true;
            this.chk_Uniq_AControler.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_AControler.Location = new Point(6, 312);
            this.chk_Uniq_AControler.Name = "chk_Uniq_AControler";
            this.chk_Uniq_AControler.Size = new Size(320, 17);
            this.chk_Uniq_AControler.TabIndex = 15;
            this.chk_Uniq_AControler.Text = "Les tâches à contrôler (suite à traitement sur une ressource) (*)";
            // 
            // chk_Uniq_Import
            // 
            this.chk_Uniq_Import.AutoSize = true;
            this.chk_Uniq_Import.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Import.Location = new Point(6, 289);
            this.chk_Uniq_Import.Name = "chk_Uniq_Import";
            this.chk_Uniq_Import.Size = new Size(172, 17);
            this.chk_Uniq_Import.TabIndex = 14;
            this.chk_Uniq_Import.Text = "Les tâches du dernier import (*)";
            // 
            // flp_Alerte
            // 
            this.flp_Alerte.Controls.Add(this.chk_Uniq_Alerte_Retard);
            this.flp_Alerte.Controls.Add(this.chk_Uniq_Alerte_RisqueRetard);
            this.flp_Alerte.Controls.Add(this.chk_Uniq_Alerte_Marqueur);
            this.flp_Alerte.Controls.Add(this.chk_Uniq_Alerte_Manuelle);
            this.flp_Alerte.Controls.Add(this.chk_Uniq_Alerte_Utilisateur);
            this.flp_Alerte.FlowDirection = FlowDirection.TopDown;
            this.flp_Alerte.Location = new Point(37, 110);
            this.flp_Alerte.Name = "flp_Alerte";
            this.flp_Alerte.Size = new Size(334, 127);
            this.flp_Alerte.TabIndex = 13;
            // 
            // chk_Uniq_Alerte_Retard
            // 
            this.chk_Uniq_Alerte_Retard.AutoSize = true;
            this.chk_Uniq_Alerte_Retard.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Alerte_Retard.Location = new Point(3, 3);
            this.chk_Uniq_Alerte_Retard.Name = "chk_Uniq_Alerte_Retard";
            this.chk_Uniq_Alerte_Retard.Size = new Size(123, 17);
            this.chk_Uniq_Alerte_Retard.TabIndex = 6;
            this.chk_Uniq_Alerte_Retard.Text = "Les tâches en retard";
            this.chk_Uniq_Alerte_Retard.CheckedChanged += new System.EventHandler(this.chk_Uniq_Alerte_Retard_CheckedChanged);
            // 
            // chk_Uniq_Alerte_RisqueRetard
            // 
            this.chk_Uniq_Alerte_RisqueRetard.AutoSize = true;
            this.chk_Uniq_Alerte_RisqueRetard.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Alerte_RisqueRetard.Location = new Point(3, 26);
            this.chk_Uniq_Alerte_RisqueRetard.Name = "chk_Uniq_Alerte_RisqueRetard";
            this.chk_Uniq_Alerte_RisqueRetard.Size = new Size(181, 17);
            this.chk_Uniq_Alerte_RisqueRetard.TabIndex = 2;
            this.chk_Uniq_Alerte_RisqueRetard.Text = "Les tâches avec risque de retard";
            this.chk_Uniq_Alerte_RisqueRetard.CheckedChanged += new System.EventHandler(this.chk_Uniq_Alerte_RisqueRetard_CheckedChanged);
            // 
            // chk_Uniq_Alerte_Marqueur
            // 
            this.chk_Uniq_Alerte_Marqueur.AutoSize = true;
            this.chk_Uniq_Alerte_Marqueur.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Alerte_Marqueur.Location = new Point(3, 49);
            this.chk_Uniq_Alerte_Marqueur.Name = "chk_Uniq_Alerte_Marqueur";
            this.chk_Uniq_Alerte_Marqueur.Size = new Size(250, 17);
            this.chk_Uniq_Alerte_Marqueur.TabIndex = 8;
            this.chk_Uniq_Alerte_Marqueur.Text = "Les tâches en retard d\'une attente de réception";
            this.chk_Uniq_Alerte_Marqueur.CheckedChanged += new System.EventHandler(this.chk_Uniq_Alerte_Marqueur_CheckedChanged);
            // 
            // chk_Uniq_Alerte_Manuelle
            // 
            this.chk_Uniq_Alerte_Manuelle.AutoSize = true;
            this.chk_Uniq_Alerte_Manuelle.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Alerte_Manuelle.Location = new Point(3, 72);
            this.chk_Uniq_Alerte_Manuelle.Name = "chk_Uniq_Alerte_Manuelle";
            this.chk_Uniq_Alerte_Manuelle.Size = new Size(167, 17);
            this.chk_Uniq_Alerte_Manuelle.TabIndex = 9;
            this.chk_Uniq_Alerte_Manuelle.Text = "Les tâches en alerte manuelle";
            this.chk_Uniq_Alerte_Manuelle.CheckedChanged += new System.EventHandler(this.chk_Uniq_Alerte_Manuelle_CheckedChanged);
            // 
            // chk_Uniq_Alerte_Utilisateur
            // 
            this.chk_Uniq_Alerte_Utilisateur.AutoSize = true;
            this.chk_Uniq_Alerte_Utilisateur.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Alerte_Utilisateur.Location = new Point(3, 95);
            this.chk_Uniq_Alerte_Utilisateur.Name = "chk_Uniq_Alerte_Utilisateur";
            this.chk_Uniq_Alerte_Utilisateur.Size = new Size(169, 17);
            this.chk_Uniq_Alerte_Utilisateur.TabIndex = 7;
            this.chk_Uniq_Alerte_Utilisateur.Text = "Les tâches en alerte utilisateur";
            this.chk_Uniq_Alerte_Utilisateur.CheckedChanged += new System.EventHandler(this.chk_Uniq_Alerte_Utilisateur_CheckedChanged);
            // 
            // lin_Voir_uniquement
            // 
            this.lin_Voir_uniquement.ForeColor = Color.CornflowerBlue;
            this.lin_Voir_uniquement.Location = new Point(6, 19);
            this.lin_Voir_uniquement.Name = "lin_Voir_uniquement";
            this.lin_Voir_uniquement.Size = new Size(379, 17);
            this.lin_Voir_uniquement.Style = VSLine.VSLine_STYLE.SingleLine;
            this.lin_Voir_uniquement.TabIndex = 12;
            this.lin_Voir_uniquement.TabStop = false;
            this.lin_Voir_uniquement.Text = "Voir uniquement";
            // 
            // chk_Uniq_Verrouille
            // 
            this.chk_Uniq_Verrouille.AutoSize = true;
            this.chk_Uniq_Verrouille.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Verrouille.Location = new Point(6, 40);
            this.chk_Uniq_Verrouille.Name = "chk_Uniq_Verrouille";
            this.chk_Uniq_Verrouille.Size = new Size(134, 17);
            this.chk_Uniq_Verrouille.TabIndex = 0;
            this.chk_Uniq_Verrouille.Text = "Les tâches verrouillées";
            // 
            // chk_Uniq_Alerte
            // 
            this.chk_Uniq_Alerte.AutoSize = true;
            this.chk_Uniq_Alerte.ImeMode = ImeMode.NoControl;
            this.chk_Uniq_Alerte.Location = new Point(6, 63);
            this.chk_Uniq_Alerte.Name = "chk_Uniq_Alerte";
            this.chk_Uniq_Alerte.Size = new Size(122, 17);
            this.chk_Uniq_Alerte.TabIndex = 1;
            this.chk_Uniq_Alerte.Text = "Les tâches en alerte";
            this.chk_Uniq_Alerte.CheckedChanged += new System.EventHandler(this.chk_Option_Alerte_CheckedChanged);
            // 
            // grp_Ressource
            // 
            this.grp_Ressource.Controls.Add(this.tvw_Ressources);
            this.grp_Ressource.Controls.Add(this.lbl_Rest_Ressource_Affichage);
            this.grp_Ressource.Enabled = false;
            this.grp_Ressource.Location = new Point(9, 205);
            this.grp_Ressource.Name = "grp_Ressource";
            this.grp_Ressource.Size = new Size(372, 479);
            this.grp_Ressource.TabIndex = 18;
            this.grp_Ressource.TabStop = false;
            // 
            // tvw_Ressources
            // 
            this.tvw_Ressources.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)));
            this.tvw_Ressources.Enabled = false;
            this.tvw_Ressources.Filtrer_Ressources = false;
            this.tvw_Ressources.Groupe_ReducedList = null;
            this.tvw_Ressources.Groupe_SelectedList = null;
            this.tvw_Ressources.Libelle_Option_Groupe_Ressource = "";
            this.tvw_Ressources.Libelle_Option_Ressource = "";
            this.tvw_Ressources.Location = new Point(6, 19);
            this.tvw_Ressources.Name = "tvw_Ressources";
            this.tvw_Ressources.PorteeRessource = ePorteeRessource.Groupes_et_Ressources;
            this.tvw_Ressources.Ressource_ReducedList = null;
            this.tvw_Ressources.Ressource_SelectedList = null;
            this.tvw_Ressources.Size = new Size(360, 454);
            this.tvw_Ressources.TabIndex = 14;
            // 
            // lbl_Rest_Ressource_Affichage
            // 
            this.lbl_Rest_Ressource_Affichage.AutoSize = true;
            this.lbl_Rest_Ressource_Affichage.ForeColor = Color.Blue;
            this.lbl_Rest_Ressource_Affichage.Location = new Point(7, 290);
            this.lbl_Rest_Ressource_Affichage.Name = "lbl_Rest_Ressource_Affichage";
            this.lbl_Rest_Ressource_Affichage.Size = new Size(22, 13);
            this.lbl_Rest_Ressource_Affichage.TabIndex = 21;
            this.lbl_Rest_Ressource_Affichage.Text = "xxx";
            // 
            // ongr_Liste
            // 
            this.ongr_Liste.Controls.Add(this.ong_Criteres);
            this.ongr_Liste.Controls.Add(this.ong_CriteresAvances);
            this.ongr_Liste.Controls.Add(this.ong_Options);
            this.ongr_Liste.Controls.Add(this.ong_Export);
            this.ongr_Liste.Controls.Add(this.ong_Resultat);
            this.ongr_Liste.Dock = DockStyle.Fill;
            this.ongr_Liste.Location = new Point(0, 115);
            this.ongr_Liste.Name = "ongr_Liste";
            this.ongr_Liste.SelectedIndex = 0;
            this.ongr_Liste.Size = new Size(817, 752);
            this.ongr_Liste.TabIndex = 3;
            // 
            // ong_Export
            // 
            this.ong_Export.Controls.Add(this.chk_Export_Active);
            this.ong_Export.Controls.Add(this.grp_Export);
            this.ong_Export.Location = new Point(4, 22);
            this.ong_Export.Name = "ong_Export";
            this.ong_Export.Size = new Size(809, 726);
            this.ong_Export.TabIndex = 4;
            this.ong_Export.Text = "Export automatique";
            this.ong_Export.UseVisualStyleBackColor = true;
            // 
            // chk_Export_Active
            // 
            this.chk_Export_Active.Check_FlatStyle = FlatStyle.System;
            this.chk_Export_Active.Check_Position = ContentAlignment.MiddleLeft;
            this.chk_Export_Active.ImageList = null;
            this.chk_Export_Active.LabelAutoSize = false;
            this.chk_Export_Active.Location = new Point(1, 3);
            this.chk_Export_Active.Name = "chk_Export_Active";
            this.chk_Export_Active.Size = new Size(17, 20);
            this.chk_Export_Active.TabIndex = 9;
            this.chk_Export_Active.CheckedChanged += new System.EventHandler(this.chk_Export_Active_Click);
            // 
            // grp_Export
            // 
            this.grp_Export.Controls.Add(this.cbo_Export_Mode);
            this.grp_Export.Controls.Add(this.txt_Export_Repertoire);
            this.grp_Export.Controls.Add(this.chk_Change_Nom);
            this.grp_Export.Controls.Add(this.txt_Export_NomFichier);
            this.grp_Export.Controls.Add(this.cbo_Export_Type);
            this.grp_Export.Controls.Add(this.chk_Export_Horodatage);
            this.grp_Export.Controls.Add(this.txt_Export_Nb_jours);
            this.grp_Export.Location = new Point(10, 7);
            this.grp_Export.Name = "grp_Export";
            this.grp_Export.Size = new Size(787, 153);
            this.grp_Export.TabIndex = 8;
            this.grp_Export.TabStop = false;
            this.grp_Export.Text = "Active export automatique";
            // 
            // cbo_Export_Mode
            // 
            this.cbo_Export_Mode.BoxWidth = 250;
            this.cbo_Export_Mode.DropDownHeight = 106;
            this.cbo_Export_Mode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_Export_Mode.DropDownWidth = 200;
            this.cbo_Export_Mode.ImageList = null;
            this.cbo_Export_Mode.Item0ForeColor = Color.Blue;
            this.cbo_Export_Mode.ItemImageMethodSelection = eItemImageMethodSelection.Standard;
            this.cbo_Export_Mode.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Export_Mode.LabelText = "Mode d\'exécution";
            this.cbo_Export_Mode.Location = new Point(6, 19);
            this.cbo_Export_Mode.Name = "cbo_Export_Mode";
            this.cbo_Export_Mode.SelectedKey = null;
            this.cbo_Export_Mode.Size = new Size(648, 21);
            this.cbo_Export_Mode.TabIndex = 1;
            // 
            // txt_Export_Repertoire
            // 
            this.txt_Export_Repertoire.Autoscaling = true;
            this.txt_Export_Repertoire.BoxVisible = true;
            this.txt_Export_Repertoire.BoxWidth = 400;
            this.txt_Export_Repertoire.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Export_Repertoire.LabelText = "Répertoire de sauvegarde";
            this.txt_Export_Repertoire.LbtnImage = ((Image)(resources.GetObject("txt_Export_Repertoire.LbtnImage")));
            this.txt_Export_Repertoire.LbtnVisible = true;
            this.txt_Export_Repertoire.Location = new Point(6, 70);
            this.txt_Export_Repertoire.Name = "txt_Export_Repertoire";
            this.txt_Export_Repertoire.RbtnImage = ((Image)(resources.GetObject("txt_Export_Repertoire.RbtnImage")));
            this.txt_Export_Repertoire.RbtnVisible = true;
            this.txt_Export_Repertoire.ShowTooltipOnText = true;
            this.txt_Export_Repertoire.Size = new Size(667, 20);
            this.txt_Export_Repertoire.TabIndex = 2;
            this.txt_Export_Repertoire.ToolTipLButton = "";
            this.txt_Export_Repertoire.ToolTipRButton = "";
            this.txt_Export_Repertoire.ToolTipRButton2 = "";
            this.txt_Export_Repertoire.LeftButtonClick += new System.EventHandler(this.txt_Export_Repertoire_LeftButtonClick);
            this.txt_Export_Repertoire.RightButtonClick += new System.EventHandler(this.txt_Export_Repertoire_RightButtonClick);
            // 
            // chk_Change_Nom
            // 
            this.chk_Change_Nom.Check_FlatStyle = FlatStyle.System;
            this.chk_Change_Nom.Check_Position = ContentAlignment.MiddleLeft;
            this.chk_Change_Nom.ImageList = null;
            this.chk_Change_Nom.LabelAutoSize = false;
            this.chk_Change_Nom.Location = new Point(235, 96);
            this.chk_Change_Nom.Name = "chk_Change_Nom";
            this.chk_Change_Nom.Size = new Size(17, 20);
            this.chk_Change_Nom.TabIndex = 7;
            this.chk_Change_Nom.CheckedChanged += new System.EventHandler(this.chk_Change_Nom_CheckedChanged);
            // 
            // txt_Export_NomFichier
            // 
            this.txt_Export_NomFichier.Autoscaling = true;
            this.txt_Export_NomFichier.BoxVisible = true;
            this.txt_Export_NomFichier.BoxWidth = 400;
            this.txt_Export_NomFichier.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Export_NomFichier.LabelText = "Nom de base du fichier sans l\'extension";
            this.txt_Export_NomFichier.Location = new Point(6, 96);
            this.txt_Export_NomFichier.Name = "txt_Export_NomFichier";
            this.txt_Export_NomFichier.ShowTooltipOnText = true;
            this.txt_Export_NomFichier.Size = new Size(648, 20);
            this.txt_Export_NomFichier.TabIndex = 3;
            this.txt_Export_NomFichier.ToolTipLButton = "";
            this.txt_Export_NomFichier.ToolTipRButton = "";
            this.txt_Export_NomFichier.ToolTipRButton2 = "";
            this.txt_Export_NomFichier.Validated += new System.EventHandler(this.txt_Export_NomFichier_Validated);
            // 
            // cbo_Export_Type
            // 
            this.cbo_Export_Type.BoxWidth = 250;
            this.cbo_Export_Type.DropDownHeight = 106;
            this.cbo_Export_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_Export_Type.DropDownWidth = 200;
            this.cbo_Export_Type.ImageList = null;
            this.cbo_Export_Type.Item0ForeColor = Color.Blue;
            this.cbo_Export_Type.ItemImageMethodSelection = eItemImageMethodSelection.Standard;
            this.cbo_Export_Type.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Export_Type.LabelText = "Type d\'export";
            this.cbo_Export_Type.Location = new Point(6, 46);
            this.cbo_Export_Type.Name = "cbo_Export_Type";
            this.cbo_Export_Type.SelectedKey = null;
            this.cbo_Export_Type.Size = new Size(648, 21);
            this.cbo_Export_Type.TabIndex = 6;
            // 
            // chk_Export_Horodatage
            // 
            this.chk_Export_Horodatage.Check_FlatStyle = FlatStyle.System;
            this.chk_Export_Horodatage.Check_Position = ContentAlignment.MiddleLeft;
            this.chk_Export_Horodatage.ImageList = null;
            this.chk_Export_Horodatage.LabelAutoSize = false;
            this.chk_Export_Horodatage.LabelText = "Active l\'horodatage";
            this.chk_Export_Horodatage.Location = new Point(6, 122);
            this.chk_Export_Horodatage.Name = "chk_Export_Horodatage";
            this.chk_Export_Horodatage.Size = new Size(222, 20);
            this.chk_Export_Horodatage.TabIndex = 4;
            this.chk_Export_Horodatage.CheckedChanged += new System.EventHandler(this.chk_Export_Horodatage_CheckedChanged);
            // 
            // txt_Export_Nb_jours
            // 
            this.txt_Export_Nb_jours.Autoscaling = true;
            this.txt_Export_Nb_jours.BoxDataType = eTextBoxDataType.Decimal;
            this.txt_Export_Nb_jours.BoxVisible = true;
            this.txt_Export_Nb_jours.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Export_Nb_jours.LabelText = "Nombres de jours conservés";
            this.txt_Export_Nb_jours.Location = new Point(303, 122);
            this.txt_Export_Nb_jours.Name = "txt_Export_Nb_jours";
            this.txt_Export_Nb_jours.ShowTooltipOnText = true;
            this.txt_Export_Nb_jours.Size = new Size(351, 20);
            this.txt_Export_Nb_jours.TabIndex = 5;
            this.txt_Export_Nb_jours.ToolTipLButton = "";
            this.txt_Export_Nb_jours.ToolTipRButton = "";
            this.txt_Export_Nb_jours.ToolTipRButton2 = "";
            // 
            // popr_Tache
            // 
            this.popr_Tache.Items.AddRange(new ToolStripItem[] {
            this.pop_Tache_Filtrer,
            this.pop_Tache_sep_Centrer,
            this.pop_Tache_Centrer,
            this.pop_Tache_sep_Detail,
            this.pop_Tache_Detail,
            this.pop_Tache_Alertes,
            this.pop_Tache_Marqueurs,
            this.pop_Tache_sep_Planifier,
            this.pop_Tache_SelectionPlanning,
            this.ToolStripMenuItem1,
            this.pop_Tache_Planifier_Liste,
            this.pop_Tache_Terminer_Liste,
            this.pop_Tache_Verrouiller_Liste,
            this.pop_Tache_Sep_2,
            this.pop_Tache_Deplacer_Vers_Machine_Compatible,
            this.pop_Tache_Reporter,
            this.pop_Tache_Dupliquer,
            this.pop_Tache_sep_Supprimer,
            this.pop_Tache_Supprimer,
            this.pop_Tache_Diviser,
            this.pop_Tache_Fractionner,
            this.ToolStripMenuItem2,
            this.pop_Tache_SelectionnerTout});
            this.popr_Tache.Name = "popr_Tache";
            this.popr_Tache.Size = new Size(257, 398);
            // 
            // pop_Tache_Filtrer
            // 
            this.pop_Tache_Filtrer.Name = "pop_Tache_Filtrer";
            this.pop_Tache_Filtrer.Size = new Size(256, 22);
            this.pop_Tache_Filtrer.Text = "Sélectionner pour filtre sur...";
            this.pop_Tache_Filtrer.Click += new System.EventHandler(this.pop_Tache_Filtrer_Click);
            // 
            // pop_Tache_sep_Centrer
            // 
            this.pop_Tache_sep_Centrer.Name = "pop_Tache_sep_Centrer";
            this.pop_Tache_sep_Centrer.Size = new Size(253, 6);
            // 
            // pop_Tache_Centrer
            // 
            this.pop_Tache_Centrer.Name = "pop_Tache_Centrer";
            this.pop_Tache_Centrer.Size = new Size(256, 22);
            this.pop_Tache_Centrer.Text = "Centrer sur la tâche";
            this.pop_Tache_Centrer.Click += new System.EventHandler(this.pop_Tache_Centrer_Click);
            // 
            // pop_Tache_sep_Detail
            // 
            this.pop_Tache_sep_Detail.Name = "pop_Tache_sep_Detail";
            this.pop_Tache_sep_Detail.Size = new Size(253, 6);
            // 
            // pop_Tache_Detail
            // 
            this.pop_Tache_Detail.Image = My.Resources.Images.data_modifier16;
            this.pop_Tache_Detail.Name = "pop_Tache_Detail";
            this.pop_Tache_Detail.Size = new Size(256, 22);
            this.pop_Tache_Detail.Text = "Detail de la tâche…";
            this.pop_Tache_Detail.Click += new System.EventHandler(this.pop_Tache_Detail_Click);
            // 
            // pop_Tache_Alertes
            // 
            this.pop_Tache_Alertes.DropDownItems.AddRange(new ToolStripItem[] {
            this.pop_Tache_Alertes_Acquitter,
            this.pop_Tache_Alertes_AcquitterPerm,
            this.pop_Tache_Alertes_Reactiver});
            this.pop_Tache_Alertes.Image = My.Resources.Images.attention_16;
            this.pop_Tache_Alertes.Name = "pop_Tache_Alertes";
            this.pop_Tache_Alertes.Size = new Size(256, 22);
            this.pop_Tache_Alertes.Text = "Alertes";
            // 
            // pop_Tache_Alertes_Acquitter
            // 
            this.pop_Tache_Alertes_Acquitter.Image = My.Resources.Images.action_annuler16;
            this.pop_Tache_Alertes_Acquitter.Name = "pop_Tache_Alertes_Acquitter";
            this.pop_Tache_Alertes_Acquitter.Size = new Size(389, 22);
            this.pop_Tache_Alertes_Acquitter.Text = "Acquitter les alertes des tâches sélectionnées";
            this.pop_Tache_Alertes_Acquitter.Click += new System.EventHandler(this.pop_Tache_Alertes_Acquitter_Click);
            // 
            // pop_Tache_Alertes_AcquitterPerm
            // 
            this.pop_Tache_Alertes_AcquitterPerm.Name = "pop_Tache_Alertes_AcquitterPerm";
            this.pop_Tache_Alertes_AcquitterPerm.Size = new Size(389, 22);
            this.pop_Tache_Alertes_AcquitterPerm.Text = "Acquitter définitivement les alertes des tâches sélectionnées";
            this.pop_Tache_Alertes_AcquitterPerm.Click += new System.EventHandler(this.pop_Tache_Alertes_AcquitterPerm_Click);
            // 
            // pop_Tache_Alertes_Reactiver
            // 
            this.pop_Tache_Alertes_Reactiver.Image = My.Resources.Images.action_valider16;
            this.pop_Tache_Alertes_Reactiver.Name = "pop_Tache_Alertes_Reactiver";
            this.pop_Tache_Alertes_Reactiver.Size = new Size(389, 22);
            this.pop_Tache_Alertes_Reactiver.Text = "Réactiver les alertes";
            this.pop_Tache_Alertes_Reactiver.Click += new System.EventHandler(this.pop_Tache_Alertes_Reactiver_Click);
            // 
            // pop_Tache_Marqueurs
            // 
            this.pop_Tache_Marqueurs.DropDownItems.AddRange(new ToolStripItem[] {
            this.Pop_Tache_Marqueur_1,
            this.Pop_Tache_Marqueur_2,
            this.Pop_Tache_Marqueur_3,
            this.Pop_Tache_Marqueur_4,
            this.Pop_Tache_Marqueur_5,
            this.pop_Tache_Marqueurs_sep_vertical,
            this.Pop_Tache_Marqueur_6,
            this.Pop_Tache_Marqueur_7,
            this.Pop_Tache_Marqueur_8,
            this.Pop_Tache_Marqueur_9,
            this.Pop_Tache_Marqueur_10});
            this.pop_Tache_Marqueurs.Image = My.Resources.Images.marqueur_tricolore16;
            this.pop_Tache_Marqueurs.Name = "pop_Tache_Marqueurs";
            this.pop_Tache_Marqueurs.Size = new Size(256, 22);
            this.pop_Tache_Marqueurs.Text = "Marqueurs";
            // 
            // Pop_Tache_Marqueur_1
            // 
            this.Pop_Tache_Marqueur_1.Name = "Pop_Tache_Marqueur_1";
            this.Pop_Tache_Marqueur_1.Size = new Size(141, 22);
            this.Pop_Tache_Marqueur_1.Text = "Marqueur 1";
            this.Pop_Tache_Marqueur_1.Click += new System.EventHandler(this.Pop_Tache_Marqueur_1_Click);
            // 
            // Pop_Tache_Marqueur_2
            // 
            this.Pop_Tache_Marqueur_2.Name = "Pop_Tache_Marqueur_2";
            this.Pop_Tache_Marqueur_2.Size = new Size(141, 22);
            this.Pop_Tache_Marqueur_2.Text = "Marqueur 2";
            this.Pop_Tache_Marqueur_2.Click += new System.EventHandler(this.Pop_Tache_Marqueur_2_Click);
            // 
            // Pop_Tache_Marqueur_3
            // 
            this.Pop_Tache_Marqueur_3.Name = "Pop_Tache_Marqueur_3";
            this.Pop_Tache_Marqueur_3.Size = new Size(141, 22);
            this.Pop_Tache_Marqueur_3.Text = "Marqueur 3";
            this.Pop_Tache_Marqueur_3.Click += new System.EventHandler(this.Pop_Tache_Marqueur_3_Click);
            // 
            // Pop_Tache_Marqueur_4
            // 
            this.Pop_Tache_Marqueur_4.Name = "Pop_Tache_Marqueur_4";
            this.Pop_Tache_Marqueur_4.Size = new Size(141, 22);
            this.Pop_Tache_Marqueur_4.Text = "Marqueur 4";
            this.Pop_Tache_Marqueur_4.Click += new System.EventHandler(this.Pop_Tache_Marqueur_4_Click);
            // 
            // Pop_Tache_Marqueur_5
            // 
            this.Pop_Tache_Marqueur_5.Name = "Pop_Tache_Marqueur_5";
            this.Pop_Tache_Marqueur_5.Size = new Size(141, 22);
            this.Pop_Tache_Marqueur_5.Text = "Marqueur 5";
            this.Pop_Tache_Marqueur_5.Click += new System.EventHandler(this.Pop_Tache_Marqueur_5_Click);
            // 
            // pop_Tache_Marqueurs_sep_vertical
            // 
            this.pop_Tache_Marqueurs_sep_vertical.Name = "pop_Tache_Marqueurs_sep_vertical";
            this.pop_Tache_Marqueurs_sep_vertical.Size = new Size(138, 6);
            // 
            // Pop_Tache_Marqueur_6
            // 
            this.Pop_Tache_Marqueur_6.Name = "Pop_Tache_Marqueur_6";
            this.Pop_Tache_Marqueur_6.Size = new Size(141, 22);
            this.Pop_Tache_Marqueur_6.Text = "Marqueur 6";
            this.Pop_Tache_Marqueur_6.Click += new System.EventHandler(this.Pop_Tache_Marqueur_6_Click);
            // 
            // Pop_Tache_Marqueur_7
            // 
            this.Pop_Tache_Marqueur_7.Name = "Pop_Tache_Marqueur_7";
            this.Pop_Tache_Marqueur_7.Size = new Size(141, 22);
            this.Pop_Tache_Marqueur_7.Text = "Marqueur 7";
            this.Pop_Tache_Marqueur_7.Click += new System.EventHandler(this.Pop_Tache_Marqueur_7_Click);
            // 
            // Pop_Tache_Marqueur_8
            // 
            this.Pop_Tache_Marqueur_8.Name = "Pop_Tache_Marqueur_8";
            this.Pop_Tache_Marqueur_8.Size = new Size(141, 22);
            this.Pop_Tache_Marqueur_8.Text = "Marqueur 8";
            this.Pop_Tache_Marqueur_8.Click += new System.EventHandler(this.Pop_Tache_Marqueur_8_Click);
            // 
            // Pop_Tache_Marqueur_9
            // 
            this.Pop_Tache_Marqueur_9.Name = "Pop_Tache_Marqueur_9";
            this.Pop_Tache_Marqueur_9.Size = new Size(141, 22);
            this.Pop_Tache_Marqueur_9.Text = "Marqueur 9";
            this.Pop_Tache_Marqueur_9.Click += new System.EventHandler(this.Pop_Tache_Marqueur_9_Click);
            // 
            // Pop_Tache_Marqueur_10
            // 
            this.Pop_Tache_Marqueur_10.Name = "Pop_Tache_Marqueur_10";
            this.Pop_Tache_Marqueur_10.Size = new Size(141, 22);
            this.Pop_Tache_Marqueur_10.Text = "Marqueur 10";
            this.Pop_Tache_Marqueur_10.Click += new System.EventHandler(this.Pop_Tache_Marqueur_10_Click);
            // 
            // pop_Tache_sep_Planifier
            // 
            this.pop_Tache_sep_Planifier.Name = "pop_Tache_sep_Planifier";
            this.pop_Tache_sep_Planifier.Size = new Size(253, 6);
            // 
            // pop_Tache_SelectionPlanning
            // 
            this.pop_Tache_SelectionPlanning.Image = My.Resources.Images.select16;
            this.pop_Tache_SelectionPlanning.Name = "pop_Tache_SelectionPlanning";
            this.pop_Tache_SelectionPlanning.Size = new Size(256, 22);
            this.pop_Tache_SelectionPlanning.Text = "Sélectionner dans le planning";
            this.pop_Tache_SelectionPlanning.Click += new System.EventHandler(this.pop_Tache_SelectionPlanning_Click);
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new Size(253, 6);
            // 
            // pop_Tache_Planifier_Liste
            // 
            this.pop_Tache_Planifier_Liste.DropDownItems.AddRange(new ToolStripItem[] {
            this.pop_Tache_Planifier,
            this.pop_Tache_Non_Planifier});
            this.pop_Tache_Planifier_Liste.Image = My.Resources.Images.action_valider16;
            this.pop_Tache_Planifier_Liste.Name = "pop_Tache_Planifier_Liste";
            this.pop_Tache_Planifier_Liste.Size = new Size(256, 22);
            this.pop_Tache_Planifier_Liste.Text = "Planifier";
            // 
            // pop_Tache_Planifier
            // 
            this.pop_Tache_Planifier.Image = My.Resources.Images.action_valider16;
            this.pop_Tache_Planifier.Name = "pop_Tache_Planifier";
            this.pop_Tache_Planifier.Size = new Size(185, 22);
            this.pop_Tache_Planifier.Text = "Planifier les tâches";
            this.pop_Tache_Planifier.Click += new System.EventHandler(this.pop_Tache_Planifier_Click);
            // 
            // pop_Tache_Non_Planifier
            // 
            this.pop_Tache_Non_Planifier.Image = My.Resources.Images.action_annuler16;
            this.pop_Tache_Non_Planifier.Name = "pop_Tache_Non_Planifier";
            this.pop_Tache_Non_Planifier.Size = new Size(185, 22);
            this.pop_Tache_Non_Planifier.Text = "Déplanifier les tâches";
            this.pop_Tache_Non_Planifier.Click += new System.EventHandler(this.pop_Tache_Non_Planifier_Click);
            // 
            // pop_Tache_Terminer_Liste
            // 
            this.pop_Tache_Terminer_Liste.DropDownItems.AddRange(new ToolStripItem[] {
            this.pop_Tache_Commencer,
            this.pop_Tache_Terminer,
            this.pop_Tache_Non_Commencer});
            this.pop_Tache_Terminer_Liste.Image = My.Resources.Images.progression_max_16;
            this.pop_Tache_Terminer_Liste.Name = "pop_Tache_Terminer_Liste";
            this.pop_Tache_Terminer_Liste.Size = new Size(256, 22);
            this.pop_Tache_Terminer_Liste.Text = "Terminer";
            // 
            // pop_Tache_Commencer
            // 
            this.pop_Tache_Commencer.Image = My.Resources.Images.Commencer_16;
            this.pop_Tache_Commencer.Name = "pop_Tache_Commencer";
            this.pop_Tache_Commencer.Size = new Size(208, 22);
            this.pop_Tache_Commencer.Text = "Commencer";
            this.pop_Tache_Commencer.Click += new System.EventHandler(this.pop_Tache_Commencer_Click);
            // 
            // pop_Tache_Terminer
            // 
            this.pop_Tache_Terminer.Image = My.Resources.Images.progression_max_16;
            this.pop_Tache_Terminer.Name = "pop_Tache_Terminer";
            this.pop_Tache_Terminer.Size = new Size(208, 22);
            this.pop_Tache_Terminer.Text = "Terminer les tâches";
            this.pop_Tache_Terminer.Click += new System.EventHandler(this.pop_Tache_Terminer_Click);
            // 
            // pop_Tache_Non_Commencer
            // 
            this.pop_Tache_Non_Commencer.Image = My.Resources.Images.progression_min_16;
            this.pop_Tache_Non_Commencer.Name = "pop_Tache_Non_Commencer";
            this.pop_Tache_Non_Commencer.Size = new Size(208, 22);
            this.pop_Tache_Non_Commencer.Text = "Tâches non commencées";
            this.pop_Tache_Non_Commencer.Click += new System.EventHandler(this.pop_Tache_Non_Commencer_Click);
            // 
            // pop_Tache_Verrouiller_Liste
            // 
            this.pop_Tache_Verrouiller_Liste.DropDownItems.AddRange(new ToolStripItem[] {
            this.pop_Tache_Verrouiller,
            this.pop_Tache_Non_Verrouiller});
            this.pop_Tache_Verrouiller_Liste.Image = My.Resources.Images.cadenas_ferme16;
            this.pop_Tache_Verrouiller_Liste.Name = "pop_Tache_Verrouiller_Liste";
            this.pop_Tache_Verrouiller_Liste.Size = new Size(256, 22);
            this.pop_Tache_Verrouiller_Liste.Text = "Verrouiller";
            // 
            // pop_Tache_Verrouiller
            // 
            this.pop_Tache_Verrouiller.Image = My.Resources.Images.cadenas_ferme16;
            this.pop_Tache_Verrouiller.Name = "pop_Tache_Verrouiller";
            this.pop_Tache_Verrouiller.Size = new Size(195, 22);
            this.pop_Tache_Verrouiller.Text = "Verrouiller les tâches";
            this.pop_Tache_Verrouiller.Click += new System.EventHandler(this.pop_Tache_Verrouiller_Click);
            // 
            // pop_Tache_Non_Verrouiller
            // 
            this.pop_Tache_Non_Verrouiller.Image = My.Resources.Images.cadenas_ouvert16;
            this.pop_Tache_Non_Verrouiller.Name = "pop_Tache_Non_Verrouiller";
            this.pop_Tache_Non_Verrouiller.Size = new Size(195, 22);
            this.pop_Tache_Non_Verrouiller.Text = "Déverrouiller les tâches";
            this.pop_Tache_Non_Verrouiller.Click += new System.EventHandler(this.pop_Tache_Non_Verrouiller_Click);
            // 
            // pop_Tache_Sep_2
            // 
            this.pop_Tache_Sep_2.Name = "pop_Tache_Sep_2";
            this.pop_Tache_Sep_2.Size = new Size(253, 6);
            // 
            // pop_Tache_Deplacer_Vers_Machine_Compatible
            // 
            this.pop_Tache_Deplacer_Vers_Machine_Compatible.Image = My.Resources.Images.move_ressource16;
            this.pop_Tache_Deplacer_Vers_Machine_Compatible.Name = "pop_Tache_Deplacer_Vers_Machine_Compatible";
            this.pop_Tache_Deplacer_Vers_Machine_Compatible.Size = new Size(256, 22);
            this.pop_Tache_Deplacer_Vers_Machine_Compatible.Text = "Déplacer vers machine compatible";
            this.pop_Tache_Deplacer_Vers_Machine_Compatible.Click += new System.EventHandler(this.pop_Tache_Deplacer_Vers_Machine_Compatible_Click);
            // 
            // pop_Tache_Reporter
            // 
            this.pop_Tache_Reporter.DropDownItems.AddRange(new ToolStripItem[] {
            this.pop_Tache_Reporter_24h00,
            this.pop_Tache_Reporter_48h00,
            this.pop_Tache_Reporter_1_Semaine,
            this.pop_Tache_Reporter_2_Semaines,
            this.pop_Tache_Reporter_Sep_1,
            this.pop_Tache_Reporter_Date,
            this.pop_Tache_Reporter_Plusieurs_Heures,
            this.pop_Tache_Reporter_Plusieurs_Jours,
            this.pop_Tache_Reporter_Plusieurs_Semaines});
            this.pop_Tache_Reporter.Image = My.Resources.Images.move_reporter16;
            this.pop_Tache_Reporter.Name = "pop_Tache_Reporter";
            this.pop_Tache_Reporter.Size = new Size(256, 22);
            this.pop_Tache_Reporter.Text = "Reporter";
            // 
            // pop_Tache_Reporter_24h00
            // 
            this.pop_Tache_Reporter_24h00.Name = "pop_Tache_Reporter_24h00";
            this.pop_Tache_Reporter_24h00.Size = new Size(210, 22);
            this.pop_Tache_Reporter_24h00.Text = "dans 24h00";
            this.pop_Tache_Reporter_24h00.Click += new System.EventHandler(this.pop_Tache_Reporter_24h00_Click);
            // 
            // pop_Tache_Reporter_48h00
            // 
            this.pop_Tache_Reporter_48h00.Name = "pop_Tache_Reporter_48h00";
            this.pop_Tache_Reporter_48h00.Size = new Size(210, 22);
            this.pop_Tache_Reporter_48h00.Text = "dans 48h00";
            this.pop_Tache_Reporter_48h00.Click += new System.EventHandler(this.pop_Tache_Reporter_48h00_Click);
            // 
            // pop_Tache_Reporter_1_Semaine
            // 
            this.pop_Tache_Reporter_1_Semaine.Name = "pop_Tache_Reporter_1_Semaine";
            this.pop_Tache_Reporter_1_Semaine.Size = new Size(210, 22);
            this.pop_Tache_Reporter_1_Semaine.Text = "dans une semaine";
            this.pop_Tache_Reporter_1_Semaine.Click += new System.EventHandler(this.pop_Tache_Reporter_1_Semaine_Click);
            // 
            // pop_Tache_Reporter_2_Semaines
            // 
            this.pop_Tache_Reporter_2_Semaines.Name = "pop_Tache_Reporter_2_Semaines";
            this.pop_Tache_Reporter_2_Semaines.Size = new Size(210, 22);
            this.pop_Tache_Reporter_2_Semaines.Text = "dans deux semaines";
            this.pop_Tache_Reporter_2_Semaines.Click += new System.EventHandler(this.pop_Tache_Reporter_2_Semaines_Click);
            // 
            // pop_Tache_Reporter_Sep_1
            // 
            this.pop_Tache_Reporter_Sep_1.Name = "pop_Tache_Reporter_Sep_1";
            this.pop_Tache_Reporter_Sep_1.Size = new Size(207, 6);
            // 
            // pop_Tache_Reporter_Date
            // 
            this.pop_Tache_Reporter_Date.Name = "pop_Tache_Reporter_Date";
            this.pop_Tache_Reporter_Date.Size = new Size(210, 22);
            this.pop_Tache_Reporter_Date.Text = "à une date donnée...";
            this.pop_Tache_Reporter_Date.Click += new System.EventHandler(this.pop_Tache_Reporter_Date_Click);
            // 
            // pop_Tache_Reporter_Plusieurs_Heures
            // 
            this.pop_Tache_Reporter_Plusieurs_Heures.Name = "pop_Tache_Reporter_Plusieurs_Heures";
            this.pop_Tache_Reporter_Plusieurs_Heures.Size = new Size(210, 22);
            this.pop_Tache_Reporter_Plusieurs_Heures.Text = "dans plusieurs heures...";
            this.pop_Tache_Reporter_Plusieurs_Heures.Click += new System.EventHandler(this.pop_Tache_Reporter_Plusieurs_Heures_Click);
            // 
            // pop_Tache_Reporter_Plusieurs_Jours
            // 
            this.pop_Tache_Reporter_Plusieurs_Jours.Name = "pop_Tache_Reporter_Plusieurs_Jours";
            this.pop_Tache_Reporter_Plusieurs_Jours.Size = new Size(210, 22);
            this.pop_Tache_Reporter_Plusieurs_Jours.Text = "dans plusieurs jours...";
            this.pop_Tache_Reporter_Plusieurs_Jours.Click += new System.EventHandler(this.pop_Tache_Reporter_Plusieurs_Jours_Click);
            // 
            // pop_Tache_Reporter_Plusieurs_Semaines
            // 
            this.pop_Tache_Reporter_Plusieurs_Semaines.Name = "pop_Tache_Reporter_Plusieurs_Semaines";
            this.pop_Tache_Reporter_Plusieurs_Semaines.Size = new Size(210, 22);
            this.pop_Tache_Reporter_Plusieurs_Semaines.Text = "dans plusieurs semaines...";
            this.pop_Tache_Reporter_Plusieurs_Semaines.Click += new System.EventHandler(this.pop_Tache_Reporter_Plusieurs_Semaines_Click);
            // 
            // pop_Tache_Dupliquer
            // 
            this.pop_Tache_Dupliquer.DropDownItems.AddRange(new ToolStripItem[] {
            this.pop_Tache_Dupliquer_Endroit,
            this.pop_Tache_Dupliquer_24h00,
            this.pop_Tache_Dupliquer_48h00,
            this.pop_Tache_Dupliquer_1_Semaine,
            this.pop_Tache_Dupliquer_2_Semaines,
            this.pop_Tache_Dupliquer_Sep_1,
            this.pop_Tache_Dupliquer_Date,
            this.pop_Tache_Dupliquer_Plusieurs_Heures,
            this.pop_Tache_Dupliquer_Plusieurs_Jours,
            this.pop_Tache_Dupliquer_Plusieurs_Semaines});
            this.pop_Tache_Dupliquer.Image = My.Resources.Images.move_dupliquer16;
            this.pop_Tache_Dupliquer.Name = "pop_Tache_Dupliquer";
            this.pop_Tache_Dupliquer.Size = new Size(256, 22);
            this.pop_Tache_Dupliquer.Text = "Dupliquer";
            // 
            // pop_Tache_Dupliquer_Endroit
            // 
            this.pop_Tache_Dupliquer_Endroit.Name = "pop_Tache_Dupliquer_Endroit";
            this.pop_Tache_Dupliquer_Endroit.Size = new Size(210, 22);
            this.pop_Tache_Dupliquer_Endroit.Text = "à cet endroit";
            this.pop_Tache_Dupliquer_Endroit.Click += new System.EventHandler(this.pop_Tache_Dupliquer_Endroit_Click);
            // 
            // pop_Tache_Dupliquer_24h00
            // 
            this.pop_Tache_Dupliquer_24h00.Name = "pop_Tache_Dupliquer_24h00";
            this.pop_Tache_Dupliquer_24h00.Size = new Size(210, 22);
            this.pop_Tache_Dupliquer_24h00.Text = "dans 24h00";
            this.pop_Tache_Dupliquer_24h00.Click += new System.EventHandler(this.pop_Tache_Dupliquer_24h00_Click);
            // 
            // pop_Tache_Dupliquer_48h00
            // 
            this.pop_Tache_Dupliquer_48h00.Name = "pop_Tache_Dupliquer_48h00";
            this.pop_Tache_Dupliquer_48h00.Size = new Size(210, 22);
            this.pop_Tache_Dupliquer_48h00.Text = "dans 48h00";
            this.pop_Tache_Dupliquer_48h00.Click += new System.EventHandler(this.pop_Tache_Dupliquer_48h00_Click);
            // 
            // pop_Tache_Dupliquer_1_Semaine
            // 
            this.pop_Tache_Dupliquer_1_Semaine.Name = "pop_Tache_Dupliquer_1_Semaine";
            this.pop_Tache_Dupliquer_1_Semaine.Size = new Size(210, 22);
            this.pop_Tache_Dupliquer_1_Semaine.Text = "dans une semaine";
            this.pop_Tache_Dupliquer_1_Semaine.Click += new System.EventHandler(this.pop_Tache_Dupliquer_1_Semaine_Click);
            // 
            // pop_Tache_Dupliquer_2_Semaines
            // 
            this.pop_Tache_Dupliquer_2_Semaines.Name = "pop_Tache_Dupliquer_2_Semaines";
            this.pop_Tache_Dupliquer_2_Semaines.Size = new Size(210, 22);
            this.pop_Tache_Dupliquer_2_Semaines.Text = "dans deux semaines";
            this.pop_Tache_Dupliquer_2_Semaines.Click += new System.EventHandler(this.pop_Tache_Dupliquer_2_Semaines_Click);
            // 
            // pop_Tache_Dupliquer_Sep_1
            // 
            this.pop_Tache_Dupliquer_Sep_1.Name = "pop_Tache_Dupliquer_Sep_1";
            this.pop_Tache_Dupliquer_Sep_1.Size = new Size(207, 6);
            // 
            // pop_Tache_Dupliquer_Date
            // 
            this.pop_Tache_Dupliquer_Date.Name = "pop_Tache_Dupliquer_Date";
            this.pop_Tache_Dupliquer_Date.Size = new Size(210, 22);
            this.pop_Tache_Dupliquer_Date.Text = "à une date donnée...";
            this.pop_Tache_Dupliquer_Date.Click += new System.EventHandler(this.pop_Tache_Dupliquer_Date_Click);
            // 
            // pop_Tache_Dupliquer_Plusieurs_Heures
            // 
            this.pop_Tache_Dupliquer_Plusieurs_Heures.Name = "pop_Tache_Dupliquer_Plusieurs_Heures";
            this.pop_Tache_Dupliquer_Plusieurs_Heures.Size = new Size(210, 22);
            this.pop_Tache_Dupliquer_Plusieurs_Heures.Text = "dans plusieurs heures...";
            this.pop_Tache_Dupliquer_Plusieurs_Heures.Click += new System.EventHandler(this.pop_Tache_Dupliquer_Plusieurs_Heures_Click);
            // 
            // pop_Tache_Dupliquer_Plusieurs_Jours
            // 
            this.pop_Tache_Dupliquer_Plusieurs_Jours.Name = "pop_Tache_Dupliquer_Plusieurs_Jours";
            this.pop_Tache_Dupliquer_Plusieurs_Jours.Size = new Size(210, 22);
            this.pop_Tache_Dupliquer_Plusieurs_Jours.Text = "dans plusieurs jours...";
            this.pop_Tache_Dupliquer_Plusieurs_Jours.Click += new System.EventHandler(this.pop_Tache_Dupliquer_Plusieurs_Jours_Click);
            // 
            // pop_Tache_Dupliquer_Plusieurs_Semaines
            // 
            this.pop_Tache_Dupliquer_Plusieurs_Semaines.Name = "pop_Tache_Dupliquer_Plusieurs_Semaines";
            this.pop_Tache_Dupliquer_Plusieurs_Semaines.Size = new Size(210, 22);
            this.pop_Tache_Dupliquer_Plusieurs_Semaines.Text = "dans plusieurs semaines...";
            this.pop_Tache_Dupliquer_Plusieurs_Semaines.Click += new System.EventHandler(this.pop_Tache_Dupliquer_Plusieurs_Semaines_Click);
            // 
            // pop_Tache_sep_Supprimer
            // 
            this.pop_Tache_sep_Supprimer.Name = "pop_Tache_sep_Supprimer";
            this.pop_Tache_sep_Supprimer.Size = new Size(253, 6);
            // 
            // pop_Tache_Supprimer
            // 
            this.pop_Tache_Supprimer.Image = My.Resources.Images.edit_supprimer16;
            this.pop_Tache_Supprimer.Name = "pop_Tache_Supprimer";
            this.pop_Tache_Supprimer.Size = new Size(256, 22);
            this.pop_Tache_Supprimer.Text = "Supprimer...";
            this.pop_Tache_Supprimer.Click += new System.EventHandler(this.pop_Tache_Supprimer_Click);
            // 
            // pop_Tache_Diviser
            // 
            this.pop_Tache_Diviser.Image = My.Resources.Images.Fractionner_tache_16;
            this.pop_Tache_Diviser.Name = "pop_Tache_Diviser";
            this.pop_Tache_Diviser.Size = new Size(256, 22);
            this.pop_Tache_Diviser.Text = "Scinder...";
            this.pop_Tache_Diviser.Click += new System.EventHandler(this.pop_Tache_Diviser_Click);
            // 
            // pop_Tache_Fractionner
            // 
            this.pop_Tache_Fractionner.Image = My.Resources.Images.subdiviser_tache_16;
            this.pop_Tache_Fractionner.Name = "pop_Tache_Fractionner";
            this.pop_Tache_Fractionner.Size = new Size(256, 22);
            this.pop_Tache_Fractionner.Text = "Fractionner...";
            this.pop_Tache_Fractionner.Click += new System.EventHandler(this.pop_Tache_Fractionner_Click);
            // 
            // ToolStripMenuItem2
            // 
            this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
            this.ToolStripMenuItem2.Size = new Size(253, 6);
            // 
            // pop_Tache_SelectionnerTout
            // 
            this.pop_Tache_SelectionnerTout.Name = "pop_Tache_SelectionnerTout";
            this.pop_Tache_SelectionnerTout.Size = new Size(256, 22);
            this.pop_Tache_SelectionnerTout.Text = "Sélectionner tout";
            this.pop_Tache_SelectionnerTout.Click += new System.EventHandler(this.pop_Tache_SelectionnerTout_Click);
            // 
            // frmDetailListeParametrable
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(817, 867);
            this.Controls.Add(this.ongr_Liste);
            this.Controls.Add(this.pan_Nom_Liste);
            this.Controls.Add(this.ts_Actions);
            this.Controls.Add(this.mnu_Main);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new Size(200, 39);
            this.Name = "frmDetailListeParametrable";
            this.ShowInTaskbar = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "3+";
            this.Activated += new System.EventHandler(this.frmDetailListeParametrable_Activated);
            this.FormClosing += new FormClosingEventHandler(this.frmDetailListeParametrable_FormClosing);
            this.Shown += new System.EventHandler(this.frmDetailListeParametrable_Shown);
            this.LocationChanged += new System.EventHandler(this.frmDetailListeParametrable_LocationChanged);
            this.Resize += new System.EventHandler(this.frmDetailListeParametrable_Resize);
            this.Controls.SetChildIndex(this.mnu_Main, 0);
            this.Controls.SetChildIndex(this.ts_Actions, 0);
            this.Controls.SetChildIndex(this.pan_Nom_Liste, 0);
            this.Controls.SetChildIndex(this.ongr_Liste, 0);
            this.ts_Actions.ResumeLayout(false);
            this.ts_Actions.PerformLayout();
            this.mnu_Main.ResumeLayout(false);
            this.mnu_Main.PerformLayout();
            this.pan_Nom_Liste.ResumeLayout(false);
            this.ong_Resultat.ResumeLayout(false);
            ((ISupportInitialize)(this.gri_Liste)).EndInit();
            this.pan_Boutons_Resultat.ResumeLayout(false);
            this.ong_Options.ResumeLayout(false);
            this.box_Impression.ResumeLayout(false);
            this.box_Impression.PerformLayout();
            this.box_Tri.ResumeLayout(false);
            this.box_Tri.PerformLayout();
            this.pan_SortSens2.ResumeLayout(false);
            this.pan_SortSens2.PerformLayout();
            this.pan_SortSens1.ResumeLayout(false);
            this.pan_SortSens1.PerformLayout();
            this.pan_SortSens0.ResumeLayout(false);
            this.pan_SortSens0.PerformLayout();
            this.ong_CriteresAvances.ResumeLayout(false);
            this.ong_Criteres.ResumeLayout(false);
            this.ong_Criteres.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.grp_Rest_Apres.ResumeLayout(false);
            this.grp_Rest_Apres.PerformLayout();
            this.grp_Rest_Avant.ResumeLayout(false);
            this.grp_Rest_Avant.PerformLayout();
            this.grp_Options.ResumeLayout(false);
            this.grp_Options.PerformLayout();
            this.flp_Alerte.ResumeLayout(false);
            this.flp_Alerte.PerformLayout();
            this.grp_Ressource.ResumeLayout(false);
            this.grp_Ressource.PerformLayout();
            this.ongr_Liste.ResumeLayout(false);
            this.ong_Export.ResumeLayout(false);
            this.grp_Export.ResumeLayout(false);
            this.popr_Tache.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
