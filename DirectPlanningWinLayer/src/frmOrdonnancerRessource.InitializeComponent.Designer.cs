namespace DirectPlanning.WinLayer
{
    internal partial class frmOrdonnancerRessource : System.Windows.Forms.Form
    {

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            CalreVo.Controls.VSDataGridViewRow dataGridViewRow1 = new CalreVo.Controls.VSDataGridViewRow();
            CalreVo.Controls.VSDataGridViewRowHeaderCell dataGridViewHeaderCell1 = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrdonnancerRessource));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            CalreVo.Controls.VSDataGridViewRow dataGridViewRow2 = new CalreVo.Controls.VSDataGridViewRow();
            CalreVo.Controls.VSDataGridViewRowHeaderCell dataGridViewHeaderCell2 = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pan_Bas = new System.Windows.Forms.Panel();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Annuler = new System.Windows.Forms.Button();
            this.pan_Haut = new System.Windows.Forms.Panel();
            this.barre_Ressources_1 = new DirectPlanning.WinLayer.ctlFlowPanelBoutons();
            this.pan_Ressource_1 = new System.Windows.Forms.Panel();
            this.picCouleur = new System.Windows.Forms.PictureBox();
            this.lbl_Machines = new System.Windows.Forms.Label();
            this.ctl_Section = new CalreVo.Controls.VsCodeLibellePicker();
            this.ts_Actions = new System.Windows.Forms.ToolStrip();
            this.btn_ts_Annuler = new System.Windows.Forms.ToolStripButton();
            this.btn_ts_Refaire = new System.Windows.Forms.ToolStripButton();
            this.btn_ts_Afficher_Aplanifier = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_ts_Copier_Config = new System.Windows.Forms.ToolStripButton();
            this.btn_ts_Options = new System.Windows.Forms.ToolStripButton();
            this.ts_AllerDateJour = new System.Windows.Forms.ToolStripButton();
            this.btn_ts_Actualiser = new System.Windows.Forms.ToolStripButton();
            this.btn_ts_ActualiseGantt = new System.Windows.Forms.ToolStripButton();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dat_Depuis = new CalreVo.Controls.VSDateTimeBox();
            this.gri_Liste1 = new CalreVo.Controls.VSDataGridView();
            this.grf_Liste = new CalreVo.Controls.VSDataGridViewFilterBar();
            this.pan_Boutons_1 = new System.Windows.Forms.Panel();
            this.btn_Coller_Selection_Tache_Precedente = new System.Windows.Forms.Button();
            this.btn_Deplacer_Selection_APlanifier = new System.Windows.Forms.Button();
            this.btn_Regrouper_Selection = new System.Windows.Forms.Button();
            this.btn_Monter_Selection = new System.Windows.Forms.Button();
            this.btn_Descendre_Selection = new System.Windows.Forms.Button();
            this.gri_Liste2 = new CalreVo.Controls.VSDataGridView();
            this.pan_Milieu = new System.Windows.Forms.Panel();
            this.barre_Ressources_2 = new DirectPlanning.WinLayer.ctlFlowPanelBoutons();
            this.pan_Ressource_2 = new System.Windows.Forms.Panel();
            this.btn_Affiche_Aplanifier = new System.Windows.Forms.Button();
            this.pan_Boutons_2 = new System.Windows.Forms.Panel();
            this.btn_Deplacer_Selection_Planifier = new System.Windows.Forms.Button();
            this.pan_Bas.SuspendLayout();
            this.pan_Haut.SuspendLayout();
            this.pan_Ressource_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCouleur)).BeginInit();
            this.ts_Actions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gri_Liste1)).BeginInit();
            this.pan_Boutons_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gri_Liste2)).BeginInit();
            this.pan_Milieu.SuspendLayout();
            this.pan_Ressource_2.SuspendLayout();
            this.pan_Boutons_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pan_Bas
            // 
            this.pan_Bas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pan_Bas.Controls.Add(this.btn_OK);
            this.pan_Bas.Controls.Add(this.btn_Annuler);
            this.pan_Bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pan_Bas.ImeMode = System.Windows.Forms.ImeMode.On;
            this.pan_Bas.Location = new System.Drawing.Point(0, 538);
            this.pan_Bas.Name = "pan_Bas";
            this.pan_Bas.Size = new System.Drawing.Size(900, 36);
            this.pan_Bas.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
            this.btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.Location = new System.Drawing.Point(680, 7);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(127, 23);
            this.btn_OK.TabIndex = 1002;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = false;
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Annuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Annuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Annuler.Location = new System.Drawing.Point(815, 7);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
            this.btn_Annuler.TabIndex = 1003;
            this.btn_Annuler.Text = "Annuler";
            this.btn_Annuler.Click += new System.EventHandler(this.btn_Annuler_Click);
            // 
            // pan_Haut
            // 
            this.pan_Haut.Controls.Add(this.barre_Ressources_1);
            this.pan_Haut.Controls.Add(this.pan_Ressource_1);
            this.pan_Haut.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_Haut.Location = new System.Drawing.Point(0, 0);
            this.pan_Haut.Name = "pan_Haut";
            this.pan_Haut.Size = new System.Drawing.Size(852, 30);
            this.pan_Haut.TabIndex = 0;
            // 
            // barre_Ressources_1
            // 
            this.barre_Ressources_1.AutoScroll = true;
            this.barre_Ressources_1.AutoSize = true;
            this.barre_Ressources_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barre_Ressources_1.Location = new System.Drawing.Point(506, 0);
            this.barre_Ressources_1.Name = "barre_Ressources_1";
            this.barre_Ressources_1.Size = new System.Drawing.Size(346, 30);
            this.barre_Ressources_1.TabIndex = 4;
            this.barre_Ressources_1.ButtonClick += new DirectPlanning.WinLayer.ctlFlowPanelBoutons.ButtonClickEventHandler(this.pan_Barre_Ressources_1_ButtonClick);
            // 
            // pan_Ressource_1
            // 
            this.pan_Ressource_1.Controls.Add(this.picCouleur);
            this.pan_Ressource_1.Controls.Add(this.lbl_Machines);
            this.pan_Ressource_1.Controls.Add(this.ctl_Section);
            this.pan_Ressource_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pan_Ressource_1.Location = new System.Drawing.Point(0, 0);
            this.pan_Ressource_1.Name = "pan_Ressource_1";
            this.pan_Ressource_1.Size = new System.Drawing.Size(506, 30);
            this.pan_Ressource_1.TabIndex = 3;
            // 
            // picCouleur
            // 
            this.picCouleur.Image = global::DirectPlanning.WinLayer.My.Resources.Images.Change_Couleur;
            this.picCouleur.Location = new System.Drawing.Point(389, 4);
            this.picCouleur.Name = "picCouleur";
            this.picCouleur.Size = new System.Drawing.Size(20, 20);
            this.picCouleur.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCouleur.TabIndex = 4;
            this.picCouleur.TabStop = false;
            this.picCouleur.Click += new System.EventHandler(this.picCouleur_Click);
            // 
            // lbl_Machines
            // 
            this.lbl_Machines.AutoSize = true;
            this.lbl_Machines.Location = new System.Drawing.Point(417, 8);
            this.lbl_Machines.Name = "lbl_Machines";
            this.lbl_Machines.Size = new System.Drawing.Size(74, 13);
            this.lbl_Machines.TabIndex = 3;
            this.lbl_Machines.Text = "xxx_Machines";
            this.lbl_Machines.Click += new System.EventHandler(this.lbl_Machines_Click);
            // 
            // ctl_Section
            // 
            this.ctl_Section.Affiche_Couleur = false;
            this.ctl_Section.AutoCheck = false;
            this.ctl_Section.Autoscaling = true;
            this.ctl_Section.BoxLeft = 90;
            this.ctl_Section.BoxWidth = 90;
            this.ctl_Section.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctl_Section.Code_Localisation = "";
            this.ctl_Section.Colonne_Code = "COD_GROUPE_RESSOURCE";
            this.ctl_Section.Colonne_Libelle = "LIB_GROUPE_RESSOURCE";
            this.ctl_Section.Couleur = System.Drawing.Color.White;
            this.ctl_Section.Couleur_Fond = System.Drawing.SystemColors.Control;
            this.ctl_Section.Couleur_Selection = System.Drawing.Color.LightSkyBlue;
            this.ctl_Section.Filtre_Permanent = "";
            this.ctl_Section.FontLibelleComplementaire = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.ctl_Section.KeepRbtnSpace = false;
            this.ctl_Section.Label_Texte = "Section";
            this.ctl_Section.LabelText = "Section";
            this.ctl_Section.LabelUnderLine = false;
            this.ctl_Section.LbtnEnabled = false;
            this.ctl_Section.LibelleBoxText_Width = 170;
            this.ctl_Section.LibelleSeul = false;
            this.ctl_Section.Location = new System.Drawing.Point(4, 5);
            this.ctl_Section.Margin = new System.Windows.Forms.Padding(4);
            this.ctl_Section.Name = "ctl_Section";
            this.ctl_Section.Nom_Colonne_Couleur = "COULEUR";
            this.ctl_Section.Picker = null;
            this.ctl_Section.RbtnImage = global::DirectPlanning.WinLayer.My.Resources.Images.menu_deroulant_16;
            this.ctl_Section.RbtnVisible = true;
            this.ctl_Section.Selectionnable = false;
            this.ctl_Section.Selectionner = false;
            this.ctl_Section.Size = new System.Drawing.Size(403, 20);
            this.ctl_Section.Source = null;
            this.ctl_Section.TabIndex = 2;
            this.ctl_Section.Table = "GROUPE_RESSOURCE";
            this.ctl_Section.TitrePicker = "";
            this.ctl_Section.Changement_Code += new CalreVo.Controls.VsCodeLibellePicker.Changement_CodeEventHandler(this.ctl_Ressource_Changement_Code);
            // 
            // ts_Actions
            // 
            this.ts_Actions.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ts_Actions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_ts_Annuler,
            this.btn_ts_Refaire,
            this.btn_ts_Afficher_Aplanifier,
            this.ToolStripSeparator1,
            this.btn_ts_Copier_Config,
            this.btn_ts_Options,
            this.ts_AllerDateJour,
            this.btn_ts_Actualiser,
            this.btn_ts_ActualiseGantt});
            this.ts_Actions.Location = new System.Drawing.Point(0, 0);
            this.ts_Actions.Name = "ts_Actions";
            this.ts_Actions.Size = new System.Drawing.Size(900, 27);
            this.ts_Actions.TabIndex = 23;
            // 
            // btn_ts_Annuler
            // 
            this.btn_ts_Annuler.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ts_Annuler.Image = global::DirectPlanning.WinLayer.My.Resources.Images.retour_arriere_16;
            this.btn_ts_Annuler.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ts_Annuler.Name = "btn_ts_Annuler";
            this.btn_ts_Annuler.Size = new System.Drawing.Size(24, 24);
            this.btn_ts_Annuler.Text = "ToolStripButton1";
            this.btn_ts_Annuler.Click += new System.EventHandler(this.btn_ts_Annuler_Click);
            // 
            // btn_ts_Refaire
            // 
            this.btn_ts_Refaire.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ts_Refaire.Image = global::DirectPlanning.WinLayer.My.Resources.Images.retour_avant_16;
            this.btn_ts_Refaire.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ts_Refaire.Name = "btn_ts_Refaire";
            this.btn_ts_Refaire.Size = new System.Drawing.Size(24, 24);
            this.btn_ts_Refaire.Text = "ToolStripButton2";
            this.btn_ts_Refaire.Click += new System.EventHandler(this.btn_ts_Refaire_Click);
            // 
            // btn_ts_Afficher_Aplanifier
            // 
            this.btn_ts_Afficher_Aplanifier.BackColor = System.Drawing.SystemColors.Control;
            this.btn_ts_Afficher_Aplanifier.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_ts_Afficher_Aplanifier.Checked = true;
            this.btn_ts_Afficher_Aplanifier.CheckOnClick = true;
            this.btn_ts_Afficher_Aplanifier.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btn_ts_Afficher_Aplanifier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.valider_16;
            this.btn_ts_Afficher_Aplanifier.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btn_ts_Afficher_Aplanifier.Name = "btn_ts_Afficher_Aplanifier";
            this.btn_ts_Afficher_Aplanifier.Size = new System.Drawing.Size(190, 24);
            this.btn_ts_Afficher_Aplanifier.Text = "[Afficher les taches à planifier]";
            this.btn_ts_Afficher_Aplanifier.CheckedChanged += new System.EventHandler(this.btn_ts_Afficher_Aplanifier_CheckedChanged);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // btn_ts_Copier_Config
            // 
            this.btn_ts_Copier_Config.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btn_ts_Copier_Config.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fichier_dupliquer_16;
            this.btn_ts_Copier_Config.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ts_Copier_Config.Name = "btn_ts_Copier_Config";
            this.btn_ts_Copier_Config.Size = new System.Drawing.Size(147, 24);
            this.btn_ts_Copier_Config.Text = "[copier configuration]";
            this.btn_ts_Copier_Config.Click += new System.EventHandler(this.btn_ts_Copier_Config_Click);
            // 
            // btn_ts_Options
            // 
            this.btn_ts_Options.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btn_ts_Options.Image = global::DirectPlanning.WinLayer.My.Resources.Images.engrenage_16;
            this.btn_ts_Options.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ts_Options.Name = "btn_ts_Options";
            this.btn_ts_Options.Size = new System.Drawing.Size(79, 24);
            this.btn_ts_Options.Text = "[options]";
            this.btn_ts_Options.Click += new System.EventHandler(this.btn_ts_Options_Click);
            // 
            // ts_AllerDateJour
            // 
            this.ts_AllerDateJour.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_bas_cercle_16;
            this.ts_AllerDateJour.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_AllerDateJour.Name = "ts_AllerDateJour";
            this.ts_AllerDateJour.Size = new System.Drawing.Size(79, 24);
            this.ts_AllerDateJour.Text = "Date jour";
            this.ts_AllerDateJour.Click += new System.EventHandler(this.ts_AllerDateJour_Click);
            // 
            // btn_ts_Actualiser
            // 
            this.btn_ts_Actualiser.Image = global::DirectPlanning.WinLayer.My.Resources.Images.actualisation_16;
            this.btn_ts_Actualiser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ts_Actualiser.Name = "btn_ts_Actualiser";
            this.btn_ts_Actualiser.Size = new System.Drawing.Size(119, 24);
            this.btn_ts_Actualiser.Text = "Actualiser la liste";
            this.btn_ts_Actualiser.Click += new System.EventHandler(this.btn_ts_Actualiser_Click);
            // 
            // btn_ts_ActualiseGantt
            // 
            this.btn_ts_ActualiseGantt.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btn_ts_ActualiseGantt.Image = global::DirectPlanning.WinLayer.My.Resources.Images.valider_16;
            this.btn_ts_ActualiseGantt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ts_ActualiseGantt.Name = "btn_ts_ActualiseGantt";
            this.btn_ts_ActualiseGantt.Size = new System.Drawing.Size(111, 24);
            this.btn_ts_ActualiseGantt.Text = "Actualise Gantt";
            this.btn_ts_ActualiseGantt.Visible = false;
            this.btn_ts_ActualiseGantt.Click += new System.EventHandler(this.btn_ts_ActualiseGantt_Click);
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer1.Location = new System.Drawing.Point(0, 27);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.dat_Depuis);
            this.SplitContainer1.Panel1.Controls.Add(this.gri_Liste1);
            this.SplitContainer1.Panel1.Controls.Add(this.grf_Liste);
            this.SplitContainer1.Panel1.Controls.Add(this.pan_Haut);
            this.SplitContainer1.Panel1.Controls.Add(this.pan_Boutons_1);
            this.SplitContainer1.Panel1MinSize = 350;
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.gri_Liste2);
            this.SplitContainer1.Panel2.Controls.Add(this.pan_Milieu);
            this.SplitContainer1.Panel2.Controls.Add(this.pan_Boutons_2);
            this.SplitContainer1.Panel2MinSize = 100;
            this.SplitContainer1.Size = new System.Drawing.Size(900, 511);
            this.SplitContainer1.SplitterDistance = 351;
            this.SplitContainer1.TabIndex = 24;
            // 
            // dat_Depuis
            // 
            this.dat_Depuis.BoxLeft = 90;
            this.dat_Depuis.BoxWidth = 70;
            this.dat_Depuis.Creneau = ((short)(30));
            this.dat_Depuis.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dat_Depuis.LabelText = "Depuis le :";
            this.dat_Depuis.LabelUnderLine = false;
            this.dat_Depuis.Location = new System.Drawing.Point(4, 31);
            this.dat_Depuis.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.dat_Depuis.Name = "dat_Depuis";
            this.dat_Depuis.Size = new System.Drawing.Size(209, 20);
            this.dat_Depuis.TabIndex = 16;
            this.dat_Depuis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dat_Depuis.TimeBtnVisible = true;
            this.dat_Depuis.DateChanged += new System.EventHandler(this.dat_Depuis_DateChanged);
            // 
            // gri_Liste1
            // 
            this.gri_Liste1.ActivateColumnSelectionOnClick = false;
            this.gri_Liste1.ActivateEnhancedCopyMode = false;
            this.gri_Liste1.ActiveDropBefore = true;
            this.gri_Liste1.AllowGridManageCopyPasteCut = false;
            this.gri_Liste1.AllowGridManageHeaderRightClick = true;
            this.gri_Liste1.AllowUserToAddRows = false;
            this.gri_Liste1.AllowUserToChangeEditionMode = false;
            this.gri_Liste1.AllowUserToDeleteRows = false;
            this.gri_Liste1.AllowUserToDragRowHeaders = true;
            this.gri_Liste1.AllowUserToOrderColumns = true;
            this.gri_Liste1.AllowUserToResizeRows = false;
            this.gri_Liste1.AutomaticSelectionOnRightClick = false;
            this.gri_Liste1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gri_Liste1.BackgroundColor = System.Drawing.Color.White;
            this.gri_Liste1.BreakSumPrinted = false;
            this.gri_Liste1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gri_Liste1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gri_Liste1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gri_Liste1.DataGridViewSumBar = null;
            this.gri_Liste1.Datasource = null;
            this.gri_Liste1.DisplayCopyOriginCell = false;
            this.gri_Liste1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gri_Liste1.DropAfterLineColor = System.Drawing.Color.FromArgb(                                  ((int)(((byte)(255)))),                                   ((int)(((byte)(0)))),                                   ((int)(((byte)(0)))));
            this.gri_Liste1.DropBeforeLineColor = System.Drawing.Color.FromArgb(                                   ((int)(((byte)(0)))),                                    ((int)(((byte)(255)))),                                    ((int)(((byte)(0)))));
            this.gri_Liste1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gri_Liste1.Export_Sum_Values = false;
            this.gri_Liste1.ExportZeroValueVisible = true;
            this.gri_Liste1.FilterBar = this.grf_Liste;
            this.gri_Liste1.FilterBarIndependante = true;
            this.gri_Liste1.FrozenSeparationLineColor = System.Drawing.Color.Black;
            this.gri_Liste1.FrozenSeparationLineWidth = ((short)(1));
            this.gri_Liste1.Location = new System.Drawing.Point(0, 54);
            this.gri_Liste1.Name = "gri_Liste1";
            this.gri_Liste1.PermanentFilter = "";
            this.gri_Liste1.PrintRowHeaders = true;
            this.gri_Liste1.ReadOnly = true;
            this.gri_Liste1.ReportSumPrinted = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gri_Liste1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gri_Liste1.RowHeadersWidth = 30;
            dataGridViewRow1.Copied = false;
            dataGridViewRow1.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewHeaderCell1.AdvancedBorderStyle = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.InsetDouble;
            dataGridViewHeaderCell1.BorderColor = System.Drawing.Color.Black;
            dataGridViewHeaderCell1.BorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewHeaderCell1.ErrorText = "";
            dataGridViewHeaderCell1.Style = dataGridViewCellStyle5;
            dataGridViewHeaderCell1.Value = null;
            dataGridViewHeaderCell1.ValueType = typeof(object);
            dataGridViewRow1.HeaderCell = dataGridViewHeaderCell1;
            dataGridViewRow1.Height = 30;
            this.gri_Liste1.RowTemplate = dataGridViewRow1;
            this.gri_Liste1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gri_Liste1.SeuilBasculeBeforeAfter = ((short)(10));
            this.gri_Liste1.ShowFrozenSeparationLine = true;
            this.gri_Liste1.Size = new System.Drawing.Size(852, 297);
            this.gri_Liste1.SortString = "";
            this.gri_Liste1.TabIndex = 11;
            this.gri_Liste1.Tag = ((short)(1));
            this.gri_Liste1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gri_Liste1.BackgroundRightClick += new CalreVo.Controls.VSCellPositionEventHandler(this.gri_ListeX_BackgroundRightClick);
            this.gri_Liste1.ColumnHeaderRightClick += new CalreVo.Controls.VSCellPositionEventHandler(this.gri_ListeX_ColumnHeaderRightClick);
            this.gri_Liste1.ContextMenuShow += new CalreVo.Controls.VSDataGridView.ContextMenuShowEventHandler(this.gri_Liste1_ContextMenuShow);
            this.gri_Liste1.CellFormating += new CalreVo.Controls.VSDataGridView.CellFormatingEventHandler(this.gri_ListeX_CellFormating);
            this.gri_Liste1.DragDrop += new CalreVo.Controls.VSDataGridViewDragEventHandler(this.gri_ListeX_DragDrop);
            this.gri_Liste1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gri_ListeX_CellDoubleClick);
            this.gri_Liste1.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gri_ListeX_ColumnDisplayIndexChanged);
            this.gri_Liste1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gri_Liste1_ColumnHeaderMouseDoubleClick);
            this.gri_Liste1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gri_ListeX_ColumnWidthChanged);
            this.gri_Liste1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gri_Liste1_Scroll);
            this.gri_Liste1.SelectionChanged += new System.EventHandler(this.gri_ListeX_SelectionChanged);
            // 
            // grf_Liste
            // 
            this.grf_Liste.BtnBackColor = System.Drawing.Color.Gold;
            this.grf_Liste.BtnVisible = true;
            this.grf_Liste.DataGridView = null;
            this.grf_Liste.Dock = System.Windows.Forms.DockStyle.Top;
            this.grf_Liste.Filters = ((System.Collections.Generic.IDictionary<int, string>)(resources.GetObject("grf_Liste.Filters")));
            this.grf_Liste.Gestion_Entity = false;
            this.grf_Liste.KeySensitive = false;
            this.grf_Liste.Location = new System.Drawing.Point(0, 30);
            this.grf_Liste.Name = "grf_Liste";
            this.grf_Liste.Size = new System.Drawing.Size(852, 24);
            this.grf_Liste.TabIndex = 12;
            this.grf_Liste.FilterChanging += new System.ComponentModel.CancelEventHandler(this.grf_Liste_FilterChanging);
            // 
            // pan_Boutons_1
            // 
            this.pan_Boutons_1.Controls.Add(this.btn_Coller_Selection_Tache_Precedente);
            this.pan_Boutons_1.Controls.Add(this.btn_Deplacer_Selection_APlanifier);
            this.pan_Boutons_1.Controls.Add(this.btn_Regrouper_Selection);
            this.pan_Boutons_1.Controls.Add(this.btn_Monter_Selection);
            this.pan_Boutons_1.Controls.Add(this.btn_Descendre_Selection);
            this.pan_Boutons_1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pan_Boutons_1.Location = new System.Drawing.Point(852, 0);
            this.pan_Boutons_1.Name = "pan_Boutons_1";
            this.pan_Boutons_1.Size = new System.Drawing.Size(48, 351);
            this.pan_Boutons_1.TabIndex = 17;
            // 
            // btn_Coller_Selection_Tache_Precedente
            // 
            this.btn_Coller_Selection_Tache_Precedente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Coller_Selection_Tache_Precedente.Image = global::DirectPlanning.WinLayer.My.Resources.Images.coller_tache_32;
            this.btn_Coller_Selection_Tache_Precedente.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Coller_Selection_Tache_Precedente.Location = new System.Drawing.Point(3, 54);
            this.btn_Coller_Selection_Tache_Precedente.Name = "btn_Coller_Selection_Tache_Precedente";
            this.btn_Coller_Selection_Tache_Precedente.Size = new System.Drawing.Size(40, 40);
            this.btn_Coller_Selection_Tache_Precedente.TabIndex = 17;
            this.btn_Coller_Selection_Tache_Precedente.Click += new System.EventHandler(this.btn_Coller_Selection_Tache_Precedente_Click);
            // 
            // btn_Deplacer_Selection_APlanifier
            // 
            this.btn_Deplacer_Selection_APlanifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Deplacer_Selection_APlanifier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.deplanifier_32;
            this.btn_Deplacer_Selection_APlanifier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Deplacer_Selection_APlanifier.Location = new System.Drawing.Point(3, 308);
            this.btn_Deplacer_Selection_APlanifier.Name = "btn_Deplacer_Selection_APlanifier";
            this.btn_Deplacer_Selection_APlanifier.Size = new System.Drawing.Size(40, 40);
            this.btn_Deplacer_Selection_APlanifier.TabIndex = 16;
            this.btn_Deplacer_Selection_APlanifier.Click += new System.EventHandler(this.btn_Deplacer_grille2_Click);
            // 
            // btn_Regrouper_Selection
            // 
            this.btn_Regrouper_Selection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Regrouper_Selection.Image = global::DirectPlanning.WinLayer.My.Resources.Images.regrouper_tache_32;
            this.btn_Regrouper_Selection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Regrouper_Selection.Location = new System.Drawing.Point(3, 100);
            this.btn_Regrouper_Selection.Name = "btn_Regrouper_Selection";
            this.btn_Regrouper_Selection.Size = new System.Drawing.Size(40, 40);
            this.btn_Regrouper_Selection.TabIndex = 12;
            this.btn_Regrouper_Selection.Click += new System.EventHandler(this.btn_Tasser_Click);
            // 
            // btn_Monter_Selection
            // 
            this.btn_Monter_Selection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Monter_Selection.Image = global::DirectPlanning.WinLayer.My.Resources.Images.monter_tache_32;
            this.btn_Monter_Selection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Monter_Selection.Location = new System.Drawing.Point(3, 187);
            this.btn_Monter_Selection.Name = "btn_Monter_Selection";
            this.btn_Monter_Selection.Size = new System.Drawing.Size(40, 40);
            this.btn_Monter_Selection.TabIndex = 13;
            this.btn_Monter_Selection.Click += new System.EventHandler(this.btn_Monter_Click);
            // 
            // btn_Descendre_Selection
            // 
            this.btn_Descendre_Selection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Descendre_Selection.Image = global::DirectPlanning.WinLayer.My.Resources.Images.descendre_tache_32;
            this.btn_Descendre_Selection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Descendre_Selection.Location = new System.Drawing.Point(3, 233);
            this.btn_Descendre_Selection.Name = "btn_Descendre_Selection";
            this.btn_Descendre_Selection.Size = new System.Drawing.Size(40, 40);
            this.btn_Descendre_Selection.TabIndex = 14;
            this.btn_Descendre_Selection.Click += new System.EventHandler(this.btn_Descendre_Click);
            // 
            // gri_Liste2
            // 
            this.gri_Liste2.ActivateColumnSelectionOnClick = false;
            this.gri_Liste2.ActivateEnhancedCopyMode = false;
            this.gri_Liste2.ActiveDropBefore = true;
            this.gri_Liste2.AllowGridManageCopyPasteCut = false;
            this.gri_Liste2.AllowGridManageHeaderRightClick = true;
            this.gri_Liste2.AllowUserToAddRows = false;
            this.gri_Liste2.AllowUserToChangeEditionMode = false;
            this.gri_Liste2.AllowUserToDeleteRows = false;
            this.gri_Liste2.AllowUserToDragRowHeaders = true;
            this.gri_Liste2.AllowUserToOrderColumns = true;
            this.gri_Liste2.AllowUserToResizeRows = false;
            this.gri_Liste2.AutomaticSelectionOnRightClick = false;
            this.gri_Liste2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gri_Liste2.BackgroundColor = System.Drawing.Color.White;
            this.gri_Liste2.BreakSumPrinted = false;
            this.gri_Liste2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gri_Liste2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gri_Liste2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gri_Liste2.DataGridViewSumBar = null;
            this.gri_Liste2.Datasource = null;
            this.gri_Liste2.DisplayCopyOriginCell = false;
            this.gri_Liste2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gri_Liste2.DropAfterLineColor = System.Drawing.Color.FromArgb(                                  ((int)(((byte)(255)))),                                   ((int)(((byte)(0)))),                                   ((int)(((byte)(0)))));
            this.gri_Liste2.DropBeforeLineColor = System.Drawing.Color.FromArgb(                                   ((int)(((byte)(0)))),                                    ((int)(((byte)(255)))),                                    ((int)(((byte)(0)))));
            this.gri_Liste2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gri_Liste2.Export_Sum_Values = false;
            this.gri_Liste2.ExportZeroValueVisible = true;
            this.gri_Liste2.FilterBar = null;
            this.gri_Liste2.FilterBarIndependante = true;
            this.gri_Liste2.FrozenSeparationLineColor = System.Drawing.Color.Blue;
            this.gri_Liste2.FrozenSeparationLineWidth = ((short)(2));
            this.gri_Liste2.Location = new System.Drawing.Point(0, 33);
            this.gri_Liste2.Name = "gri_Liste2";
            this.gri_Liste2.PermanentFilter = "";
            this.gri_Liste2.PrintRowHeaders = true;
            this.gri_Liste2.ReadOnly = true;
            this.gri_Liste2.ReportSumPrinted = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gri_Liste2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gri_Liste2.RowHeadersWidth = 30;
            dataGridViewRow2.Copied = false;
            dataGridViewRow2.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewHeaderCell2.AdvancedBorderStyle = System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.InsetDouble;
            dataGridViewHeaderCell2.BorderColor = System.Drawing.Color.Black;
            dataGridViewHeaderCell2.BorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewHeaderCell2.ErrorText = "";
            dataGridViewHeaderCell2.Style = dataGridViewCellStyle6;
            dataGridViewHeaderCell2.Value = null;
            dataGridViewHeaderCell2.ValueType = typeof(object);
            dataGridViewRow2.HeaderCell = dataGridViewHeaderCell2;
            dataGridViewRow2.Height = 30;
            this.gri_Liste2.RowTemplate = dataGridViewRow2;
            this.gri_Liste2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gri_Liste2.SeuilBasculeBeforeAfter = ((short)(10));
            this.gri_Liste2.ShowFrozenSeparationLine = true;
            this.gri_Liste2.Size = new System.Drawing.Size(852, 123);
            this.gri_Liste2.SortString = "";
            this.gri_Liste2.TabIndex = 11;
            this.gri_Liste2.Tag = ((short)(2));
            this.gri_Liste2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gri_Liste2.BackgroundRightClick += new CalreVo.Controls.VSCellPositionEventHandler(this.gri_ListeX_BackgroundRightClick);
            this.gri_Liste2.ColumnHeaderRightClick += new CalreVo.Controls.VSCellPositionEventHandler(this.gri_ListeX_ColumnHeaderRightClick);
            this.gri_Liste2.ContextMenuShow += new CalreVo.Controls.VSDataGridView.ContextMenuShowEventHandler(this.gri_Liste2_ContextMenuShow);
            this.gri_Liste2.CellFormating += new CalreVo.Controls.VSDataGridView.CellFormatingEventHandler(this.gri_ListeX_CellFormating);
            this.gri_Liste2.DragDrop += new CalreVo.Controls.VSDataGridViewDragEventHandler(this.gri_ListeX_DragDrop);
            this.gri_Liste2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gri_ListeX_CellDoubleClick);
            this.gri_Liste2.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gri_ListeX_ColumnDisplayIndexChanged);
            this.gri_Liste2.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gri_ListeX_ColumnWidthChanged);
            this.gri_Liste2.SelectionChanged += new System.EventHandler(this.gri_ListeX_SelectionChanged);
            // 
            // pan_Milieu
            // 
            this.pan_Milieu.Controls.Add(this.barre_Ressources_2);
            this.pan_Milieu.Controls.Add(this.pan_Ressource_2);
            this.pan_Milieu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_Milieu.Location = new System.Drawing.Point(0, 0);
            this.pan_Milieu.Name = "pan_Milieu";
            this.pan_Milieu.Size = new System.Drawing.Size(852, 33);
            this.pan_Milieu.TabIndex = 0;
            // 
            // barre_Ressources_2
            // 
            this.barre_Ressources_2.AutoScroll = true;
            this.barre_Ressources_2.AutoSize = true;
            this.barre_Ressources_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barre_Ressources_2.Location = new System.Drawing.Point(403, 0);
            this.barre_Ressources_2.Name = "barre_Ressources_2";
            this.barre_Ressources_2.Size = new System.Drawing.Size(449, 33);
            this.barre_Ressources_2.TabIndex = 5;
            this.barre_Ressources_2.ButtonClick += new DirectPlanning.WinLayer.ctlFlowPanelBoutons.ButtonClickEventHandler(this.pan_Barre_Ressources_2_ButtonClick);
            // 
            // pan_Ressource_2
            // 
            this.pan_Ressource_2.Controls.Add(this.btn_Affiche_Aplanifier);
            this.pan_Ressource_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pan_Ressource_2.Location = new System.Drawing.Point(0, 0);
            this.pan_Ressource_2.Name = "pan_Ressource_2";
            this.pan_Ressource_2.Size = new System.Drawing.Size(403, 33);
            this.pan_Ressource_2.TabIndex = 4;
            // 
            // btn_Affiche_Aplanifier
            // 
            this.btn_Affiche_Aplanifier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.quitter16;
            this.btn_Affiche_Aplanifier.Location = new System.Drawing.Point(4, 5);
            this.btn_Affiche_Aplanifier.Name = "btn_Affiche_Aplanifier";
            this.btn_Affiche_Aplanifier.Size = new System.Drawing.Size(146, 23);
            this.btn_Affiche_Aplanifier.TabIndex = 3;
            this.btn_Affiche_Aplanifier.Text = "Button1";
            this.btn_Affiche_Aplanifier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Affiche_Aplanifier.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_Affiche_Aplanifier.UseVisualStyleBackColor = true;
            this.btn_Affiche_Aplanifier.Click += new System.EventHandler(this.btn_Affiche_Aplanifier_Click);
            // 
            // pan_Boutons_2
            // 
            this.pan_Boutons_2.Controls.Add(this.btn_Deplacer_Selection_Planifier);
            this.pan_Boutons_2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pan_Boutons_2.Location = new System.Drawing.Point(852, 0);
            this.pan_Boutons_2.Name = "pan_Boutons_2";
            this.pan_Boutons_2.Size = new System.Drawing.Size(48, 156);
            this.pan_Boutons_2.TabIndex = 12;
            // 
            // btn_Deplacer_Selection_Planifier
            // 
            this.btn_Deplacer_Selection_Planifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Deplacer_Selection_Planifier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.planifier_32;
            this.btn_Deplacer_Selection_Planifier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Deplacer_Selection_Planifier.Location = new System.Drawing.Point(3, 33);
            this.btn_Deplacer_Selection_Planifier.Name = "btn_Deplacer_Selection_Planifier";
            this.btn_Deplacer_Selection_Planifier.Size = new System.Drawing.Size(40, 40);
            this.btn_Deplacer_Selection_Planifier.TabIndex = 17;
            this.btn_Deplacer_Selection_Planifier.Click += new System.EventHandler(this.btn_Deplacer_grille1_Click);
            // 
            // frmOrdonnancerRessource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 574);
            this.Controls.Add(this.SplitContainer1);
            this.Controls.Add(this.ts_Actions);
            this.Controls.Add(this.pan_Bas);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(720, 599);
            this.Name = "frmOrdonnancerRessource";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmOrdonnancerRessource";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOrdonnancerRessource_FormClosing);
            this.Shown += new System.EventHandler(this.frmOrdonnancerRessource_Shown);
            this.LocationChanged += new System.EventHandler(this.frmOrdonnancerRessource_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOrdonnancerRessource_KeyDown);
            this.Resize += new System.EventHandler(this.frmOrdonnancerRessource_Resize);
            this.pan_Bas.ResumeLayout(false);
            this.pan_Haut.ResumeLayout(false);
            this.pan_Haut.PerformLayout();
            this.pan_Ressource_1.ResumeLayout(false);
            this.pan_Ressource_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCouleur)).EndInit();
            this.ts_Actions.ResumeLayout(false);
            this.ts_Actions.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gri_Liste1)).EndInit();
            this.pan_Boutons_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gri_Liste2)).EndInit();
            this.pan_Milieu.ResumeLayout(false);
            this.pan_Milieu.PerformLayout();
            this.pan_Ressource_2.ResumeLayout(false);
            this.pan_Boutons_2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
} // end of root namespace
