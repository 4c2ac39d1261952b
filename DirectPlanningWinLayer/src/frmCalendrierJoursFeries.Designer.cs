using System;
using System.Windows.Forms;
using DirectPlanning.WinLayer.My.Resources;


namespace DirectPlanning.WinLayer
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class frmCalendrierJoursFeries : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            CalreVo.Controls.VSDataGridViewRow gri_List_LineTemplate = new CalreVo.Controls.VSDataGridViewRow();
            CalreVo.Controls.VSDataGridViewRowHeaderCell gri_List_HeaderTemplate = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendrierJoursFeries));
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.pan_Annee = new System.Windows.Forms.Panel();
            this.btn_Annee_Suiv = new System.Windows.Forms.Button();
            this.btn_Annee_Suiv.Click += new System.EventHandler(this.btn_Annee_Suiv_Click);
            this.lbl_Annee = new System.Windows.Forms.Label();
            this.txt_Annee = new System.Windows.Forms.TextBox();
            this.txt_Annee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Annee_KeyDown);
            this.txt_Annee.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Annee_Validating);
            this.txt_Annee.Validated += new System.EventHandler(this.txt_Annee_Validated);
            this.btn_Annee_Prec = new System.Windows.Forms.Button();
            this.btn_Annee_Prec.Click += new System.EventHandler(this.btn_Annee_Prec_Click);
            this.pnl_Ressources = new System.Windows.Forms.Panel();
            this.pnl_Titre_Ressources = new System.Windows.Forms.Panel();
            this.lbl_Titre_Ressources = new System.Windows.Forms.Label();
            this.trv_List = new CalreVo.Controls.VSTriStateTreeview();
            this.trv_List.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trv_List_AfterCheck);
            this.chk_ToutesMachines = new CalreVo.Controls.VSCheckBox();
            this.chk_ToutesMachines.CheckedChanged += new System.EventHandler(this.chk_ToutesMachines_CheckedChanged);
            this.pnl_Jours = new System.Windows.Forms.Panel();
            this.gri_Liste = new CalreVo.Controls.VSDataGridView();
            this.gri_Liste.CellFormating += new CalreVo.Controls.VSDataGridView.CellFormatingEventHandler(this.gri_Liste_CellFormating);
            this.gri_Liste.ContextMenuShow += new CalreVo.Controls.VSDataGridView.ContextMenuShowEventHandler(this.gri_Liste_ContextMenuShow);
            this.gri_Liste.DoubleClick += new CalreVo.Controls.VSCellPositionEventHandler(this.gri_Liste_DoubleClick);
            this.gri_Liste.SelectionChanged += new EventHandler(this.gri_Liste_SelectionChanged);
            this.gri_Liste.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gri_Liste_KeyDown);
            this.ts_Bar = new System.Windows.Forms.ToolStrip();
            this.tsb_Personaliser = new System.Windows.Forms.ToolStripButton();
            this.tsb_Personaliser.Click += new System.EventHandler(this.tsb_Personaliser_Click);
            this.tsb_Import = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsb_Import_Xml = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Import_Xml.Click += new System.EventHandler(this.tsb_Import_Xml_Click);
            this.tsb_Import_CSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Import_ICS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Export = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsb_Export_XML = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Export_XML.Click += new System.EventHandler(this.tsb_Export_XML_Click);
            this.tsb_Export_CSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Export_ICS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Supprimer = new System.Windows.Forms.ToolStripButton();
            this.tsb_Supprimer.Click += new System.EventHandler(this.tsb_Supprimer_Click);
            this.tsb_Modifier = new System.Windows.Forms.ToolStripButton();
            this.tsb_Modifier.Click += new System.EventHandler(this.tsb_Modifier_Click);
            this.tsb_Ajouter = new System.Windows.Forms.ToolStripButton();
            this.tsb_Ajouter.Click += new System.EventHandler(this.tsb_Ajouter_Click);
            this.Panel1 = new System.Windows.Forms.Panel();
            this.cbo_Pays = new CalreVo.Controls.VSComboBox();
            this.cbo_Pays.SelectedIndexChanged += new System.EventHandler(this.cbo_Pays_SelectedIndexChanged);
            this.pnl_Titre_Jours = new System.Windows.Forms.Panel();
            this.lbl_Titre_Jours = new System.Windows.Forms.Label();
            this.pnl_Jour_Bas = new System.Windows.Forms.Panel();
            this.btn_Annuler = new System.Windows.Forms.Button();
            this.btn_Annuler.Click += new System.EventHandler(this.btn_Annuler_Click);
            this.btn_Enregistrer = new System.Windows.Forms.Button();
            this.btn_Enregistrer.Click += new System.EventHandler(this.btn_Enregistrer_Click);
            this.btn_Supprimer_Liste = new System.Windows.Forms.Button();
            this.btn_Supprimer_Liste.Click += new System.EventHandler(this.btn_Supprimer_Liste_Click);
            this.pnl_Actions = new System.Windows.Forms.Panel();
            this.btn_Tout_Supprimer = new System.Windows.Forms.Button();
            this.btn_Tout_Supprimer.Click += new System.EventHandler(this.btn_Tout_Supprimer_Click);
            this.btn_Supprimer = new System.Windows.Forms.Button();
            this.btn_Supprimer.Click += new System.EventHandler(this.btn_Supprimer_Click);
            this.btn_Ajouter = new System.Windows.Forms.Button();
            this.btn_Ajouter.Click += new System.EventHandler(this.btn_Ajouter_Click);
            this.pnl_Titre_Actions = new System.Windows.Forms.Panel();
            this.lbl_Titre_Actions = new System.Windows.Forms.Label();
            this.btn_Fermer = new System.Windows.Forms.Button();
            this.btn_Fermer.Click += new System.EventHandler(this.btn_Fermer_Click);
            this.cbo_Groupe = new CalreVo.Controls.VSComboBox();
            this.lbl_Fichier = new System.Windows.Forms.Label();
            this.btn_SupGroup = new System.Windows.Forms.Button();
            this.btn_ModGroupe = new System.Windows.Forms.Button();
            this.btn_AddGroupe = new System.Windows.Forms.Button();
            this.btn_SupFichier = new System.Windows.Forms.Button();
            this.btn_ModFichier = new System.Windows.Forms.Button();
            this.btn_AddFichier = new System.Windows.Forms.Button();
            this.pnl_Top.SuspendLayout();
            this.pan_Annee.SuspendLayout();
            this.pnl_Ressources.SuspendLayout();
            this.pnl_Titre_Ressources.SuspendLayout();
            this.pnl_Jours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gri_Liste).BeginInit();
            this.ts_Bar.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.pnl_Titre_Jours.SuspendLayout();
            this.pnl_Jour_Bas.SuspendLayout();
            this.pnl_Actions.SuspendLayout();
            this.pnl_Titre_Actions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Top
            // 
            this.pnl_Top.Controls.Add(this.pan_Annee);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(1173, 38);
            this.pnl_Top.TabIndex = 6;
            // 
            // pan_Annee
            // 
            this.pan_Annee.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.pan_Annee.Controls.Add(this.btn_Annee_Suiv);
            this.pan_Annee.Controls.Add(this.lbl_Annee);
            this.pan_Annee.Controls.Add(this.txt_Annee);
            this.pan_Annee.Controls.Add(this.btn_Annee_Prec);
            this.pan_Annee.Location = new System.Drawing.Point(440, 3);
            this.pan_Annee.Name = "pan_Annee";
            this.pan_Annee.Size = new System.Drawing.Size(293, 29);
            this.pan_Annee.TabIndex = 1;
            // 
            // btn_Annee_Suiv
            // 
            this.btn_Annee_Suiv.Image = Images.fleche_droite_16;
            this.btn_Annee_Suiv.Location = new System.Drawing.Point(228, 3);
            this.btn_Annee_Suiv.Name = "btn_Annee_Suiv";
            this.btn_Annee_Suiv.Size = new System.Drawing.Size(50, 23);
            this.btn_Annee_Suiv.TabIndex = 2;
            this.btn_Annee_Suiv.UseVisualStyleBackColor = true;
            // 
            // lbl_Annee
            // 
            this.lbl_Annee.AutoSize = true;
            this.lbl_Annee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Annee.Location = new System.Drawing.Point(14, 6);
            this.lbl_Annee.Name = "lbl_Annee";
            this.lbl_Annee.Size = new System.Drawing.Size(61, 16);
            this.lbl_Annee.TabIndex = 3;
            this.lbl_Annee.Text = "Annee x :";
            // 
            // txt_Annee
            // 
            this.txt_Annee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txt_Annee.Location = new System.Drawing.Point(137, 4);
            this.txt_Annee.Name = "txt_Annee";
            this.txt_Annee.Size = new System.Drawing.Size(85, 22);
            this.txt_Annee.TabIndex = 1;
            this.txt_Annee.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_Annee_Prec
            // 
            this.btn_Annee_Prec.Image = Images.fleche_gauche_16;
            this.btn_Annee_Prec.Location = new System.Drawing.Point(82, 3);
            this.btn_Annee_Prec.Name = "btn_Annee_Prec";
            this.btn_Annee_Prec.Size = new System.Drawing.Size(50, 23);
            this.btn_Annee_Prec.TabIndex = 0;
            this.btn_Annee_Prec.UseVisualStyleBackColor = true;
            // 
            // pnl_Ressources
            // 
            this.pnl_Ressources.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left);
            this.pnl_Ressources.Controls.Add(this.pnl_Titre_Ressources);
            this.pnl_Ressources.Controls.Add(this.trv_List);
            this.pnl_Ressources.Controls.Add(this.chk_ToutesMachines);
            this.pnl_Ressources.Location = new System.Drawing.Point(12, 44);
            this.pnl_Ressources.Name = "pnl_Ressources";
            this.pnl_Ressources.Size = new System.Drawing.Size(331, 418);
            this.pnl_Ressources.TabIndex = 7;
            // 
            // pnl_Titre_Ressources
            // 
            this.pnl_Titre_Ressources.Controls.Add(this.lbl_Titre_Ressources);
            this.pnl_Titre_Ressources.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Titre_Ressources.Location = new System.Drawing.Point(0, 0);
            this.pnl_Titre_Ressources.Name = "pnl_Titre_Ressources";
            this.pnl_Titre_Ressources.Size = new System.Drawing.Size(331, 27);
            this.pnl_Titre_Ressources.TabIndex = 8;
            // 
            // lbl_Titre_Ressources
            // 
            this.lbl_Titre_Ressources.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.lbl_Titre_Ressources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Titre_Ressources.Location = new System.Drawing.Point(0, 0);
            this.lbl_Titre_Ressources.Name = "lbl_Titre_Ressources";
            this.lbl_Titre_Ressources.Padding = new System.Windows.Forms.Padding(5);
            this.lbl_Titre_Ressources.Size = new System.Drawing.Size(331, 27);
            this.lbl_Titre_Ressources.TabIndex = 0;
            this.lbl_Titre_Ressources.Text = "Label1";
            // 
            // trv_List
            // 
            this.trv_List.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left);
            this.trv_List.ImageIndex = 1;
            this.trv_List.Location = new System.Drawing.Point(4, 71);
            this.trv_List.Name = "trv_List";
            this.trv_List.SelectedImageIndex = 1;
            this.trv_List.Size = new System.Drawing.Size(324, 342);
            this.trv_List.TabIndex = 7;
            // 
            // chk_ToutesMachines
            // 
            this.chk_ToutesMachines.Check_FlatStyle = FlatStyle.System;
            this.chk_ToutesMachines.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_ToutesMachines.ImageList = null;
            this.chk_ToutesMachines.LabelAutoSize = false;
            this.chk_ToutesMachines.LabelText = "Toutes les machines";
            this.chk_ToutesMachines.Location = new System.Drawing.Point(4, 45);
            this.chk_ToutesMachines.Name = "chk_ToutesMachines";
            this.chk_ToutesMachines.Size = new System.Drawing.Size(259, 20);
            this.chk_ToutesMachines.TabIndex = 6;
            // 
            // pnl_Jours
            // 
            this.pnl_Jours.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_Jours.Controls.Add(this.gri_Liste);
            this.pnl_Jours.Controls.Add(this.ts_Bar);
            this.pnl_Jours.Controls.Add(this.Panel1);
            this.pnl_Jours.Controls.Add(this.pnl_Titre_Jours);
            this.pnl_Jours.Controls.Add(this.pnl_Jour_Bas);
            this.pnl_Jours.Location = new System.Drawing.Point(346, 44);
            this.pnl_Jours.Name = "pnl_Jours";
            this.pnl_Jours.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.pnl_Jours.Size = new System.Drawing.Size(461, 418);
            this.pnl_Jours.TabIndex = 8;
            // 
            // gri_Liste
            // 
            this.gri_Liste.ActivateColumnSelectionOnClick = false;
            this.gri_Liste.ActivateEnhancedCopyMode = false;
            this.gri_Liste.ActiveDropBefore = false;
            this.gri_Liste.AllowGridManageCopyPasteCut = false;
            this.gri_Liste.AllowGridManageHeaderRightClick = true;
            this.gri_Liste.AllowUserToAddRows = false;
            this.gri_Liste.AllowUserToChangeEditionMode = false;
            this.gri_Liste.AllowUserToDeleteRows = false;
            this.gri_Liste.AllowUserToOrderColumns = true;
            this.gri_Liste.AllowUserToResizeRows = false;
            this.gri_Liste.AutomaticSelectionOnRightClick = true;
            this.gri_Liste.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.gri_Liste.BreakSumPrinted = false;
            this.gri_Liste.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gri_Liste.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gri_Liste.DataGridViewSumBar = null;
            this.gri_Liste.Datasource = null;
            this.gri_Liste.DisplayCopyOriginCell = false;
            this.gri_Liste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gri_Liste.DropAfterLineColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.gri_Liste.DropBeforeLineColor = System.Drawing.Color.FromArgb(0, 255, 0);
            this.gri_Liste.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.gri_Liste.Export_Sum_Values = false;
            this.gri_Liste.ExportZeroValueVisible = true;
            this.gri_Liste.FilterBar = null;
            this.gri_Liste.FirstDisplayedScrollingRowIndex = -1;
            this.gri_Liste.FrozenSeparationLineColor = System.Drawing.Color.Blue;
            this.gri_Liste.FrozenSeparationLineWidth = 2;
            this.gri_Liste.Location = new System.Drawing.Point(0, 90);
            this.gri_Liste.Name = "gri_Liste";
            this.gri_Liste.PermanentFilter = "";
            this.gri_Liste.PrintRowHeaders = true;
            this.gri_Liste.ReadOnly = true;
            this.gri_Liste.ReportSumPrinted = false;
            gri_List_LineTemplate.Copied = false;
            gri_List_HeaderTemplate.AdvancedBorderStyle = DataGridViewAdvancedCellBorderStyle.InsetDouble;
            gri_List_HeaderTemplate.BorderColor = System.Drawing.Color.Black;
            gri_List_HeaderTemplate.BorderStyle = DataGridViewCellBorderStyle.None;
            gri_List_HeaderTemplate.ErrorText = "";
            gri_List_HeaderTemplate.Style = DataGridViewCellStyle1;
            gri_List_HeaderTemplate.Value = null;
            gri_List_HeaderTemplate.ValueType = typeof(object);
            gri_List_LineTemplate.HeaderCell = gri_List_HeaderTemplate;
            this.gri_Liste.RowTemplate = gri_List_LineTemplate;
            this.gri_Liste.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gri_Liste.SeuilBasculeBeforeAfter = 50;
            this.gri_Liste.ShowFrozenSeparationLine = true;
            this.gri_Liste.Size = new System.Drawing.Size(461, 293);
            this.gri_Liste.SortString = "";
            this.gri_Liste.TabIndex = 11;
            this.gri_Liste.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            // 
            // ts_Bar
            // 
            this.ts_Bar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsb_Personaliser,
			this.tsb_Import,
			this.tsb_Export,
			this.tsb_Supprimer,
			this.tsb_Modifier,
			this.tsb_Ajouter});
            this.ts_Bar.Location = new System.Drawing.Point(0, 65);
            this.ts_Bar.Name = "ts_Bar";
            this.ts_Bar.Size = new System.Drawing.Size(461, 25);
            this.ts_Bar.TabIndex = 12;
            this.ts_Bar.Text = "ToolStrip1";
            // 
            // tsb_Personaliser
            // 
            this.tsb_Personaliser.Image = Images.engrenage_16;
            this.tsb_Personaliser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Personaliser.Name = "tsb_Personaliser";
            this.tsb_Personaliser.Size = new System.Drawing.Size(105, 22);
            this.tsb_Personaliser.Text = "Personaliser xx";
            // 
            // tsb_Import
            // 
            this.tsb_Import.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsb_Import_Xml,
			this.tsb_Import_CSV,
			this.tsb_Import_ICS});
            this.tsb_Import.Image = Images.calendrier_import_16;
            this.tsb_Import.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Import.Name = "tsb_Import";
            this.tsb_Import.Size = new System.Drawing.Size(81, 22);
            this.tsb_Import.Text = "Import x";
            // 
            // tsb_Import_Xml
            // 
            this.tsb_Import_Xml.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Import_Xml.Image")));
            this.tsb_Import_Xml.Name = "tsb_Import_Xml";
            this.tsb_Import_Xml.Size = new System.Drawing.Size(146, 22);
            this.tsb_Import_Xml.Text = "Import XML x";
            // 
            // tsb_Import_CSV
            // 
            this.tsb_Import_CSV.Image = Images.fichier_point_virgule;
            this.tsb_Import_CSV.Name = "tsb_Import_CSV";
            this.tsb_Import_CSV.Size = new System.Drawing.Size(146, 22);
            this.tsb_Import_CSV.Text = "Import CSV x";
            this.tsb_Import_CSV.Visible = false;
            // 
            // tsb_Import_ICS
            // 
            this.tsb_Import_ICS.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Import_ICS.Image")));
            this.tsb_Import_ICS.Name = "tsb_Import_ICS";
            this.tsb_Import_ICS.Size = new System.Drawing.Size(146, 22);
            this.tsb_Import_ICS.Text = "Import ICS x";
            this.tsb_Import_ICS.Visible = false;
            // 
            // tsb_Export
            // 
            this.tsb_Export.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsb_Export_XML,
			this.tsb_Export_CSV,
			this.tsb_Export_ICS});
            this.tsb_Export.Image = Images.calendrier_export_16;
            this.tsb_Export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Export.Name = "tsb_Export";
            this.tsb_Export.Size = new System.Drawing.Size(79, 22);
            this.tsb_Export.Text = "Export x";
            // 
            // tsb_Export_XML
            // 
            this.tsb_Export_XML.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Export_XML.Image")));
            this.tsb_Export_XML.Name = "tsb_Export_XML";
            this.tsb_Export_XML.Size = new System.Drawing.Size(144, 22);
            this.tsb_Export_XML.Text = "Export XML x";
            // 
            // tsb_Export_CSV
            // 
            this.tsb_Export_CSV.Image = Images.fichier_point_virgule;
            this.tsb_Export_CSV.Name = "tsb_Export_CSV";
            this.tsb_Export_CSV.Size = new System.Drawing.Size(144, 22);
            this.tsb_Export_CSV.Text = "Export CSV x";
            this.tsb_Export_CSV.Visible = false;
            // 
            // tsb_Export_ICS
            // 
            this.tsb_Export_ICS.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Export_ICS.Image")));
            this.tsb_Export_ICS.Name = "tsb_Export_ICS";
            this.tsb_Export_ICS.Size = new System.Drawing.Size(144, 22);
            this.tsb_Export_ICS.Text = "Export ICS x";
            this.tsb_Export_ICS.Visible = false;
            // 
            // tsb_Supprimer
            // 
            this.tsb_Supprimer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_Supprimer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Supprimer.Image = Images.calendrier_suppr_16;
            this.tsb_Supprimer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Supprimer.Name = "tsb_Supprimer";
            this.tsb_Supprimer.Size = new System.Drawing.Size(23, 22);
            this.tsb_Supprimer.Text = "ToolStripButton1";
            // 
            // tsb_Modifier
            // 
            this.tsb_Modifier.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_Modifier.Image = Images.calendrier_modifier_16;
            this.tsb_Modifier.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Modifier.Name = "tsb_Modifier";
            this.tsb_Modifier.Size = new System.Drawing.Size(81, 22);
            this.tsb_Modifier.Text = "Modifier x";
            // 
            // tsb_Ajouter
            // 
            this.tsb_Ajouter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_Ajouter.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Ajouter.Image")));
            this.tsb_Ajouter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Ajouter.Name = "tsb_Ajouter";
            this.tsb_Ajouter.Size = new System.Drawing.Size(75, 22);
            this.tsb_Ajouter.Text = "Ajouter x";
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.cbo_Pays);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel1.Location = new System.Drawing.Point(0, 27);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(461, 38);
            this.Panel1.TabIndex = 13;
            // 
            // cbo_Pays
            // 
            this.cbo_Pays.BoxWidth = 300;
            this.cbo_Pays.DropDownHeight = 106;
            this.cbo_Pays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Pays.DropDownWidth = 460;
            this.cbo_Pays.ImageList = null;
            this.cbo_Pays.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Pays.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Pays.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.cbo_Pays.LabelText = "Pays xxx  :";
            this.cbo_Pays.Location = new System.Drawing.Point(10, 9);
            this.cbo_Pays.Name = "cbo_Pays";
            this.cbo_Pays.SelectedKey = null;
            this.cbo_Pays.Size = new System.Drawing.Size(434, 21);
            this.cbo_Pays.TabIndex = 2;
            // 
            // pnl_Titre_Jours
            // 
            this.pnl_Titre_Jours.Controls.Add(this.lbl_Titre_Jours);
            this.pnl_Titre_Jours.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Titre_Jours.Location = new System.Drawing.Point(0, 0);
            this.pnl_Titre_Jours.Name = "pnl_Titre_Jours";
            this.pnl_Titre_Jours.Size = new System.Drawing.Size(461, 27);
            this.pnl_Titre_Jours.TabIndex = 9;
            // 
            // lbl_Titre_Jours
            // 
            this.lbl_Titre_Jours.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.lbl_Titre_Jours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Titre_Jours.Location = new System.Drawing.Point(0, 0);
            this.lbl_Titre_Jours.Name = "lbl_Titre_Jours";
            this.lbl_Titre_Jours.Padding = new System.Windows.Forms.Padding(5);
            this.lbl_Titre_Jours.Size = new System.Drawing.Size(461, 27);
            this.lbl_Titre_Jours.TabIndex = 0;
            this.lbl_Titre_Jours.Text = "Label2";
            // 
            // pnl_Jour_Bas
            // 
            this.pnl_Jour_Bas.Controls.Add(this.btn_Annuler);
            this.pnl_Jour_Bas.Controls.Add(this.btn_Enregistrer);
            this.pnl_Jour_Bas.Controls.Add(this.btn_Supprimer_Liste);
            this.pnl_Jour_Bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Jour_Bas.Location = new System.Drawing.Point(0, 383);
            this.pnl_Jour_Bas.Name = "pnl_Jour_Bas";
            this.pnl_Jour_Bas.Size = new System.Drawing.Size(461, 30);
            this.pnl_Jour_Bas.TabIndex = 0;
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Location = new System.Drawing.Point(383, 6);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
            this.btn_Annuler.TabIndex = 2;
            this.btn_Annuler.Text = "Button3";
            this.btn_Annuler.UseVisualStyleBackColor = true;
            // 
            // btn_Enregistrer
            // 
            this.btn_Enregistrer.Location = new System.Drawing.Point(302, 6);
            this.btn_Enregistrer.Name = "btn_Enregistrer";
            this.btn_Enregistrer.Size = new System.Drawing.Size(75, 23);
            this.btn_Enregistrer.TabIndex = 1;
            this.btn_Enregistrer.Text = "Button2";
            this.btn_Enregistrer.UseVisualStyleBackColor = true;
            // 
            // btn_Supprimer_Liste
            // 
            this.btn_Supprimer_Liste.Location = new System.Drawing.Point(3, 6);
            this.btn_Supprimer_Liste.Name = "btn_Supprimer_Liste";
            this.btn_Supprimer_Liste.Size = new System.Drawing.Size(235, 23);
            this.btn_Supprimer_Liste.TabIndex = 0;
            this.btn_Supprimer_Liste.Text = "Button1";
            this.btn_Supprimer_Liste.UseVisualStyleBackColor = true;
            // 
            // pnl_Actions
            // 
            this.pnl_Actions.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnl_Actions.Controls.Add(this.btn_Tout_Supprimer);
            this.pnl_Actions.Controls.Add(this.btn_Supprimer);
            this.pnl_Actions.Controls.Add(this.btn_Ajouter);
            this.pnl_Actions.Controls.Add(this.pnl_Titre_Actions);
            this.pnl_Actions.Location = new System.Drawing.Point(811, 44);
            this.pnl_Actions.Name = "pnl_Actions";
            this.pnl_Actions.Size = new System.Drawing.Size(350, 418);
            this.pnl_Actions.TabIndex = 9;
            // 
            // btn_Tout_Supprimer
            // 
            this.btn_Tout_Supprimer.Location = new System.Drawing.Point(15, 189);
            this.btn_Tout_Supprimer.Name = "btn_Tout_Supprimer";
            this.btn_Tout_Supprimer.Size = new System.Drawing.Size(320, 23);
            this.btn_Tout_Supprimer.TabIndex = 12;
            this.btn_Tout_Supprimer.Text = "Button3";
            this.btn_Tout_Supprimer.UseVisualStyleBackColor = true;
            // 
            // btn_Supprimer
            // 
            this.btn_Supprimer.Location = new System.Drawing.Point(15, 120);
            this.btn_Supprimer.Name = "btn_Supprimer";
            this.btn_Supprimer.Size = new System.Drawing.Size(320, 23);
            this.btn_Supprimer.TabIndex = 11;
            this.btn_Supprimer.Text = "Button2";
            this.btn_Supprimer.UseVisualStyleBackColor = true;
            // 
            // btn_Ajouter
            // 
            this.btn_Ajouter.Location = new System.Drawing.Point(15, 91);
            this.btn_Ajouter.Name = "btn_Ajouter";
            this.btn_Ajouter.Size = new System.Drawing.Size(320, 23);
            this.btn_Ajouter.TabIndex = 10;
            this.btn_Ajouter.Text = "Button1";
            this.btn_Ajouter.UseVisualStyleBackColor = true;
            // 
            // pnl_Titre_Actions
            // 
            this.pnl_Titre_Actions.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnl_Titre_Actions.Controls.Add(this.lbl_Titre_Actions);
            this.pnl_Titre_Actions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Titre_Actions.Location = new System.Drawing.Point(0, 0);
            this.pnl_Titre_Actions.Name = "pnl_Titre_Actions";
            this.pnl_Titre_Actions.Size = new System.Drawing.Size(350, 27);
            this.pnl_Titre_Actions.TabIndex = 9;
            // 
            // lbl_Titre_Actions
            // 
            this.lbl_Titre_Actions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Titre_Actions.Location = new System.Drawing.Point(0, 0);
            this.lbl_Titre_Actions.Name = "lbl_Titre_Actions";
            this.lbl_Titre_Actions.Padding = new System.Windows.Forms.Padding(5);
            this.lbl_Titre_Actions.Size = new System.Drawing.Size(350, 27);
            this.lbl_Titre_Actions.TabIndex = 0;
            this.lbl_Titre_Actions.Text = "Label3";
            // 
            // btn_Fermer
            // 
            this.btn_Fermer.Location = new System.Drawing.Point(1087, 474);
            this.btn_Fermer.Name = "btn_Fermer";
            this.btn_Fermer.Size = new System.Drawing.Size(75, 23);
            this.btn_Fermer.TabIndex = 10;
            this.btn_Fermer.Text = "Button1";
            this.btn_Fermer.UseVisualStyleBackColor = true;
            // 
            // cbo_Groupe
            // 
            this.cbo_Groupe.BoxWidth = 200;
            this.cbo_Groupe.DisplayMember = "Affichage";
            this.cbo_Groupe.DropDownHeight = 106;
            this.cbo_Groupe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Groupe.DropDownWidth = 200;
            this.cbo_Groupe.ImageList = null;
            this.cbo_Groupe.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Groupe.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Groupe.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.cbo_Groupe.LabelText = "Groupe";
            this.cbo_Groupe.Location = new System.Drawing.Point(16, 474);
            this.cbo_Groupe.Name = "cbo_Groupe";
            this.cbo_Groupe.SelectedKey = null;
            this.cbo_Groupe.Size = new System.Drawing.Size(327, 23);
            this.cbo_Groupe.TabIndex = 17;
            this.cbo_Groupe.ValueMember = "Valeur";
            // 
            // lbl_Fichier
            // 
            this.lbl_Fichier.AutoSize = true;
            this.lbl_Fichier.Location = new System.Drawing.Point(574, 480);
            this.lbl_Fichier.Name = "lbl_Fichier";
            this.lbl_Fichier.Size = new System.Drawing.Size(49, 13);
            this.lbl_Fichier.TabIndex = 18;
            this.lbl_Fichier.Text = "Fichiers :";
            // 
            // btn_SupGroup
            // 
            this.btn_SupGroup.Image = Images.data_supprimer16;
            this.btn_SupGroup.Location = new System.Drawing.Point(457, 474);
            this.btn_SupGroup.Name = "btn_SupGroup";
            this.btn_SupGroup.Size = new System.Drawing.Size(45, 24);
            this.btn_SupGroup.TabIndex = 16;
            this.btn_SupGroup.UseVisualStyleBackColor = true;
            // 
            // btn_ModGroupe
            // 
            this.btn_ModGroupe.Image = Images.data_modifier16;
            this.btn_ModGroupe.Location = new System.Drawing.Point(406, 474);
            this.btn_ModGroupe.Name = "btn_ModGroupe";
            this.btn_ModGroupe.Size = new System.Drawing.Size(45, 24);
            this.btn_ModGroupe.TabIndex = 15;
            this.btn_ModGroupe.UseVisualStyleBackColor = true;
            // 
            // btn_AddGroupe
            // 
            this.btn_AddGroupe.Image = Images.data_creer16;
            this.btn_AddGroupe.Location = new System.Drawing.Point(356, 474);
            this.btn_AddGroupe.Name = "btn_AddGroupe";
            this.btn_AddGroupe.Size = new System.Drawing.Size(45, 24);
            this.btn_AddGroupe.TabIndex = 14;
            this.btn_AddGroupe.UseVisualStyleBackColor = true;
            // 
            // btn_SupFichier
            // 
            this.btn_SupFichier.Image = ((System.Drawing.Image)(resources.GetObject("btn_SupFichier.Image")));
            this.btn_SupFichier.Location = new System.Drawing.Point(796, 473);
            this.btn_SupFichier.Name = "btn_SupFichier";
            this.btn_SupFichier.Size = new System.Drawing.Size(75, 24);
            this.btn_SupFichier.TabIndex = 13;
            this.btn_SupFichier.UseVisualStyleBackColor = true;
            // 
            // btn_ModFichier
            // 
            this.btn_ModFichier.Image = ((System.Drawing.Image)(resources.GetObject("btn_ModFichier.Image")));
            this.btn_ModFichier.Location = new System.Drawing.Point(715, 474);
            this.btn_ModFichier.Name = "btn_ModFichier";
            this.btn_ModFichier.Size = new System.Drawing.Size(75, 24);
            this.btn_ModFichier.TabIndex = 12;
            this.btn_ModFichier.UseVisualStyleBackColor = true;
            // 
            // btn_AddFichier
            // 
            this.btn_AddFichier.Image = ((System.Drawing.Image)(resources.GetObject("btn_AddFichier.Image")));
            this.btn_AddFichier.Location = new System.Drawing.Point(634, 474);
            this.btn_AddFichier.Name = "btn_AddFichier";
            this.btn_AddFichier.Size = new System.Drawing.Size(75, 24);
            this.btn_AddFichier.TabIndex = 11;
            this.btn_AddFichier.UseVisualStyleBackColor = true;
            // 
            // frmCalendrierJoursFeries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1173, 509);
            this.Controls.Add(this.btn_Fermer);
            this.Controls.Add(this.pnl_Actions);
            this.Controls.Add(this.pnl_Jours);
            this.Controls.Add(this.pnl_Ressources);
            this.Controls.Add(this.pnl_Top);
            this.Controls.Add(this.lbl_Fichier);
            this.Controls.Add(this.cbo_Groupe);
            this.Controls.Add(this.btn_SupGroup);
            this.Controls.Add(this.btn_ModGroupe);
            this.Controls.Add(this.btn_AddGroupe);
            this.Controls.Add(this.btn_SupFichier);
            this.Controls.Add(this.btn_ModFichier);
            this.Controls.Add(this.btn_AddFichier);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalendrierJoursFeries";
            this.Text = "frmCalendrierJoursFeries";
            this.pnl_Top.ResumeLayout(false);
            this.pan_Annee.ResumeLayout(false);
            this.pan_Annee.PerformLayout();
            this.pnl_Ressources.ResumeLayout(false);
            this.pnl_Titre_Ressources.ResumeLayout(false);
            this.pnl_Jours.ResumeLayout(false);
            this.pnl_Jours.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.gri_Liste).EndInit();
            this.ts_Bar.ResumeLayout(false);
            this.ts_Bar.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.pnl_Titre_Jours.ResumeLayout(false);
            this.pnl_Jour_Bas.ResumeLayout(false);
            this.pnl_Actions.ResumeLayout(false);
            this.pnl_Titre_Actions.ResumeLayout(false);
            this.KeyDown += frmCalendrierJoursFeries_KeyDown;
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		internal System.Windows.Forms.Panel pnl_Top;
		internal System.Windows.Forms.Panel pan_Annee;
		internal System.Windows.Forms.Button btn_Annee_Suiv;
		internal System.Windows.Forms.Label lbl_Annee;
		internal System.Windows.Forms.TextBox txt_Annee;
		internal System.Windows.Forms.Button btn_Annee_Prec;
		internal System.Windows.Forms.Panel pnl_Ressources;
		internal System.Windows.Forms.Panel pnl_Titre_Ressources;
		internal System.Windows.Forms.Label lbl_Titre_Ressources;
		internal CalreVo.Controls.VSTriStateTreeview trv_List;
		internal CalreVo.Controls.VSCheckBox chk_ToutesMachines;
		internal System.Windows.Forms.Panel pnl_Jours;
		internal System.Windows.Forms.Panel pnl_Titre_Jours;
		internal System.Windows.Forms.Label lbl_Titre_Jours;
		internal System.Windows.Forms.Panel pnl_Actions;
		internal System.Windows.Forms.Button btn_Tout_Supprimer;
		internal System.Windows.Forms.Button btn_Supprimer;
		internal System.Windows.Forms.Button btn_Ajouter;
		internal System.Windows.Forms.Panel pnl_Titre_Actions;
		internal System.Windows.Forms.Label lbl_Titre_Actions;
		internal System.Windows.Forms.Button btn_Fermer;
		internal System.Windows.Forms.ToolStrip ts_Bar;
		internal System.Windows.Forms.ToolStripButton tsb_Personaliser;
		internal CalreVo.Controls.VSDataGridView gri_Liste;
		internal System.Windows.Forms.ToolStripDropDownButton tsb_Import;
		internal System.Windows.Forms.ToolStripMenuItem tsb_Import_Xml;
		internal System.Windows.Forms.ToolStripMenuItem tsb_Import_CSV;
		internal System.Windows.Forms.ToolStripMenuItem tsb_Import_ICS;
		internal System.Windows.Forms.ToolStripDropDownButton tsb_Export;
		internal System.Windows.Forms.ToolStripMenuItem tsb_Export_XML;
		internal System.Windows.Forms.ToolStripMenuItem tsb_Export_CSV;
		internal System.Windows.Forms.ToolStripMenuItem tsb_Export_ICS;
		internal System.Windows.Forms.ToolStripButton tsb_Modifier;
		internal System.Windows.Forms.ToolStripButton tsb_Ajouter;
		internal System.Windows.Forms.ToolStripButton tsb_Supprimer;
		internal System.Windows.Forms.Panel pnl_Jour_Bas;
        internal System.Windows.Forms.Button btn_Annuler;
        internal System.Windows.Forms.Button btn_Enregistrer;
        internal System.Windows.Forms.Button btn_Supprimer_Liste;
        internal System.Windows.Forms.Button btn_AddFichier;
        internal System.Windows.Forms.Button btn_ModFichier;
        internal System.Windows.Forms.Button btn_SupFichier;
        internal System.Windows.Forms.Button btn_AddGroupe;
        internal System.Windows.Forms.Button btn_ModGroupe;
        internal System.Windows.Forms.Button btn_SupGroup;
        internal CalreVo.Controls.VSComboBox cbo_Groupe;
        internal System.Windows.Forms.Label lbl_Fichier;
        internal System.Windows.Forms.Panel Panel1;
        internal CalreVo.Controls.VSComboBox cbo_Pays;
    }
}
