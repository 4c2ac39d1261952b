using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DirectPlanning.WinLayer.My;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	internal partial class frmOrdonnancementV3 : Form
	{
		
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrdonnancementV3));
			this.Tab_Resultats = new System.Windows.Forms.TabControl();
			this.tab_normal = new System.Windows.Forms.TabPage();
			this.btn_restore = new System.Windows.Forms.Button();
			this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
			this.lbl_EUi = new System.Windows.Forms.Label();
			this.lbl_rouge = new System.Windows.Forms.Label();
			this.lbl_ETi = new System.Windows.Forms.Label();
			this.lbl_Cmax = new System.Windows.Forms.Label();
			this.lbl_Lmax = new System.Windows.Forms.Label();
			this.lbl_qualite = new System.Windows.Forms.Label();
			this.btn_voirSolution = new System.Windows.Forms.Button();
			this.btn_voirSolution.Click += new System.EventHandler(this.btn_voirSolution_Click);
			this.gri_resultatEUi = new System.Windows.Forms.DataGridView();
			this.gri_resultatEUi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gri_qualite_CellDoubleClick);
			this.gri_resultatEUi.SelectionChanged += new System.EventHandler(this.gri_qualite_SelectionChanged);
			this.EUi_Solution = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EUi_qualite = new System.Windows.Forms.DataGridViewImageColumn();
			this.EUi_nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gri_resultatETi = new System.Windows.Forms.DataGridView();
			this.gri_resultatETi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gri_qualite_CellDoubleClick);
			this.gri_resultatETi.SelectionChanged += new System.EventHandler(this.gri_qualite_SelectionChanged);
			this.ETi_solution = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ETi_Qualite = new System.Windows.Forms.DataGridViewImageColumn();
			this.ETi_Duree = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gri_resultatCmax = new System.Windows.Forms.DataGridView();
			this.gri_resultatCmax.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gri_qualite_CellDoubleClick);
			this.gri_resultatCmax.SelectionChanged += new System.EventHandler(this.gri_qualite_SelectionChanged);
			this.Cmax_Solution = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Cmax_qualite = new System.Windows.Forms.DataGridViewImageColumn();
			this.Cmax_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gri_resultatLmax = new System.Windows.Forms.DataGridView();
			this.gri_resultatLmax.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gri_qualite_CellDoubleClick);
			this.gri_resultatLmax.SelectionChanged += new System.EventHandler(this.gri_qualite_SelectionChanged);
			this.Tmax_Solution = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tmax_qualite = new System.Windows.Forms.DataGridViewImageColumn();
			this.Tmax_duree = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gri_qualite = new System.Windows.Forms.DataGridView();
			this.gri_qualite.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gri_qualite_CellDoubleClick);
			this.gri_qualite.SelectionChanged += new System.EventHandler(this.gri_qualite_SelectionChanged);
			this.numsol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.qual_Solution = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.qual_Qualite = new System.Windows.Forms.DataGridViewImageColumn();
			this.tab_graphique = new System.Windows.Forms.TabPage();
			this.pan_graphique = new System.Windows.Forms.Panel();
			this.lbl_graphHisto = new System.Windows.Forms.Label();
			this.lbl_graphHisto.Click += new System.EventHandler(this.lbl_graphHisto_Click);
			this.pan_configurationGraphique = new System.Windows.Forms.Panel();
			this.FlowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.grp_type = new System.Windows.Forms.GroupBox();
			this.rdb_projection = new System.Windows.Forms.RadioButton();
			this.rdb_projection.CheckedChanged += new System.EventHandler(this.rdb_analyse_CheckedChanged);
			this.rdb_contribution = new System.Windows.Forms.RadioButton();
			this.rdb_contribution.CheckedChanged += new System.EventHandler(this.rdb_analyse_CheckedChanged);
			this.grp_projection = new System.Windows.Forms.GroupBox();
			this.lbl_projAxeY = new System.Windows.Forms.Label();
			this.lbl_projAxeX = new System.Windows.Forms.Label();
			this.cbo_axeX = new System.Windows.Forms.ComboBox();
			this.cbo_axeX.SelectedIndexChanged += new System.EventHandler(this.cbo_axe_SelectedIndexChanged);
			this.cbo_axeY = new System.Windows.Forms.ComboBox();
			this.cbo_axeY.SelectedIndexChanged += new System.EventHandler(this.cbo_axe_SelectedIndexChanged);
			this.chk_affNumero = new System.Windows.Forms.CheckBox();
			this.chk_affNumero.CheckedChanged += new System.EventHandler(this.chk_affNumero_CheckedChanged);
			this.grp_analyse = new System.Windows.Forms.GroupBox();
			this.chk_analyseCmax = new System.Windows.Forms.CheckBox();
			this.chk_analyseCmax.CheckedChanged += new System.EventHandler(this.chk_analysexxx_CheckedChanged);
			this.VsLine1 = new CalreVo.Controls.VSLine();
			this.chk_analyseLmax = new System.Windows.Forms.CheckBox();
			this.chk_analyseLmax.CheckedChanged += new System.EventHandler(this.chk_analysexxx_CheckedChanged);
			this.chk_analyseETi = new System.Windows.Forms.CheckBox();
			this.chk_analyseETi.CheckedChanged += new System.EventHandler(this.chk_analysexxx_CheckedChanged);
			this.chk_uniforme = new System.Windows.Forms.CheckBox();
			this.chk_uniforme.CheckedChanged += new System.EventHandler(this.chk_analysexxx_CheckedChanged);
			this.chk_analyseEUi = new System.Windows.Forms.CheckBox();
			this.chk_analyseEUi.CheckedChanged += new System.EventHandler(this.chk_analysexxx_CheckedChanged);
			this.tab_resultatsExpert = new System.Windows.Forms.TabPage();
			this.lbl_rouge2 = new System.Windows.Forms.Label();
			this.btn_voirSolution2 = new System.Windows.Forms.Button();
			this.btn_voirSolution2.Click += new System.EventHandler(this.btn_voirSolution_Click);
			this.gri_Resultats = new System.Windows.Forms.DataGridView();
			this.gri_Resultats.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gri_qualite_CellDoubleClick);
			this.gri_Resultats.SelectionChanged += new System.EventHandler(this.gri_qualite_SelectionChanged);
			this.numsol_expert = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.exp_Solution = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.exp_EUi = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.exp_ETi = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.exp_Lmax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.exp_Cmax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tab_parametre = new System.Windows.Forms.TabPage();
			this.btn_RAZ_Configuration = new System.Windows.Forms.Button();
			this.btn_RAZ_Configuration.Click += new System.EventHandler(this.btn_RAZ_Configuration_Click);
			this.btn_rafraichir = new System.Windows.Forms.Button();
			this.btn_rafraichir.Click += new System.EventHandler(this.btn_rafraichir_Click);
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.lbl_titreQualite = new System.Windows.Forms.Label();
			this.btn_configuration = new System.Windows.Forms.Button();
			this.btn_configuration.Click += new System.EventHandler(this.btn_configuration_Click);
			this.chk_affectation = new System.Windows.Forms.CheckBox();
			this.chk_affectation.CheckedChanged += new System.EventHandler(this.chk_affectation_CheckedChanged);
			this.upd_nombreSolutions = new System.Windows.Forms.NumericUpDown();
			this.upd_nombreSolutions.ValueChanged += new System.EventHandler(this.upd_nombreSolutions_ValueChanged);
			this.lbl_nombreSolution = new System.Windows.Forms.Label();
			this.chk_limiterSolutions = new System.Windows.Forms.CheckBox();
			this.chk_limiterSolutions.CheckedChanged += new System.EventHandler(this.chk_limiterSolutions_CheckedChanged);
			this.gpr_choixCritere = new System.Windows.Forms.GroupBox();
			this.lbl_chk_Cmax = new System.Windows.Forms.Label();
			this.lbl_chk_TSETi = new System.Windows.Forms.Label();
			this.lbl_chk_TSEUi = new System.Windows.Forms.Label();
			this.lbl_chk_Lmax = new System.Windows.Forms.Label();
			this.lbl_plusimportant = new System.Windows.Forms.Label();
			this.lbl_moinsimportant = new System.Windows.Forms.Label();
			this.trb_EUi = new System.Windows.Forms.TrackBar();
			this.trb_EUi.Scroll += new System.EventHandler(this.trb_Scroll);
			this.trb_ETi = new System.Windows.Forms.TrackBar();
			this.trb_ETi.Scroll += new System.EventHandler(this.trb_Scroll);
			this.trb_Cmax = new System.Windows.Forms.TrackBar();
			this.trb_Cmax.Scroll += new System.EventHandler(this.trb_Scroll);
			this.trb_Lmax = new System.Windows.Forms.TrackBar();
			this.trb_Lmax.Scroll += new System.EventHandler(this.trb_Scroll);
			this.chk_TSEUi = new System.Windows.Forms.CheckBox();
			this.chk_TSEUi.CheckedChanged += new System.EventHandler(this.chk_TSCmax_CheckedChanged);
			this.chk_TSETi = new System.Windows.Forms.CheckBox();
			this.chk_TSETi.CheckedChanged += new System.EventHandler(this.chk_TSCmax_CheckedChanged);
			this.chk_TSCmax = new System.Windows.Forms.CheckBox();
			this.chk_TSCmax.CheckedChanged += new System.EventHandler(this.chk_TSCmax_CheckedChanged);
			this.chk_TSLmax = new System.Windows.Forms.CheckBox();
			this.chk_TSLmax.CheckedChanged += new System.EventHandler(this.chk_TSCmax_CheckedChanged);
			this.chk_activerAG = new System.Windows.Forms.CheckBox();
			this.chk_activerAG.CheckedChanged += new System.EventHandler(this.chk_activerAG_CheckedChanged);
			this.trb_qualite = new System.Windows.Forms.TrackBar();
			this.trb_qualite.ValueChanged += new System.EventHandler(this.trb_qualite_ValueChanged);
			this.lbl_rapide = new System.Windows.Forms.Label();
			this.pop_graphique = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnu_copier = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_enregistrer = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_enregistrer.Click += new System.EventHandler(this.mnu_enregistrer_Click);
			this.mnu_unzoom = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_unzoom.Click += new System.EventHandler(this.mnu_unzoom_Click);
			this.btn_ordonnancer = new System.Windows.Forms.Button();
			this.btn_ordonnancer.Click += new System.EventHandler(this.btn_ordonnancer_Click);
			this.btn_fermer = new System.Windows.Forms.Button();
			this.btn_fermer.Click += new System.EventHandler(this.btn_fermer_Click);
			this.lbl_invalide = new System.Windows.Forms.Label();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lbl_temps = new System.Windows.Forms.Label();
			this.CONFIGORDOV3TSBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.Tab_Resultats.SuspendLayout();
			this.tab_normal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gri_resultatEUi).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gri_resultatETi).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gri_resultatCmax).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gri_resultatLmax).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gri_qualite).BeginInit();
			this.tab_graphique.SuspendLayout();
			this.pan_configurationGraphique.SuspendLayout();
			this.FlowLayoutPanel1.SuspendLayout();
			this.grp_type.SuspendLayout();
			this.grp_projection.SuspendLayout();
			this.grp_analyse.SuspendLayout();
			this.tab_resultatsExpert.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gri_Resultats).BeginInit();
			this.tab_parametre.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.upd_nombreSolutions).BeginInit();
			this.gpr_choixCritere.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.trb_EUi).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb_ETi).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb_Cmax).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb_Lmax).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb_qualite).BeginInit();
			this.pop_graphique.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.CONFIGORDOV3TSBindingSource).BeginInit();
			this.SuspendLayout();
			// 
			// Tab_Resultats
			// 
			this.Tab_Resultats.Controls.Add(this.tab_normal);
			this.Tab_Resultats.Controls.Add(this.tab_graphique);
			this.Tab_Resultats.Controls.Add(this.tab_resultatsExpert);
			this.Tab_Resultats.Controls.Add(this.tab_parametre);
			this.Tab_Resultats.Location = new System.Drawing.Point(12, 12);
			this.Tab_Resultats.Name = "Tab_Resultats";
			this.Tab_Resultats.SelectedIndex = 0;
			this.Tab_Resultats.Size = new System.Drawing.Size(900, 476);
			this.Tab_Resultats.TabIndex = 0;
			// 
			// tab_normal
			// 
			this.tab_normal.Controls.Add(this.btn_restore);
			this.tab_normal.Controls.Add(this.lbl_EUi);
			this.tab_normal.Controls.Add(this.lbl_rouge);
			this.tab_normal.Controls.Add(this.lbl_ETi);
			this.tab_normal.Controls.Add(this.lbl_Cmax);
			this.tab_normal.Controls.Add(this.lbl_Lmax);
			this.tab_normal.Controls.Add(this.lbl_qualite);
			this.tab_normal.Controls.Add(this.btn_voirSolution);
			this.tab_normal.Controls.Add(this.gri_resultatEUi);
			this.tab_normal.Controls.Add(this.gri_resultatETi);
			this.tab_normal.Controls.Add(this.gri_resultatCmax);
			this.tab_normal.Controls.Add(this.gri_resultatLmax);
			this.tab_normal.Controls.Add(this.gri_qualite);
			this.tab_normal.Location = new System.Drawing.Point(4, 22);
			this.tab_normal.Name = "tab_normal";
			this.tab_normal.Padding = new System.Windows.Forms.Padding(3);
			this.tab_normal.Size = new System.Drawing.Size(892, 450);
			this.tab_normal.TabIndex = 0;
			this.tab_normal.Text = "Résultats";
			this.tab_normal.UseVisualStyleBackColor = true;
			// 
			// btn_restore
			// 
			this.btn_restore.Image = (System.Drawing.Image)My.Resources.Images.reduire;
			this.btn_restore.Location = new System.Drawing.Point(113, 16);
			this.btn_restore.Name = "btn_restore";
			this.btn_restore.Size = new System.Drawing.Size(18, 18);
			this.btn_restore.TabIndex = 7;
			this.btn_restore.UseVisualStyleBackColor = true;
			// 
			// lbl_EUi
			// 
			this.lbl_EUi.AutoSize = true;
			this.lbl_EUi.Location = new System.Drawing.Point(137, 19);
			this.lbl_EUi.Name = "lbl_EUi";
			this.lbl_EUi.Size = new System.Drawing.Size(133, 15);
			this.lbl_EUi.TabIndex = 3;
			this.lbl_EUi.Text = "Nombre d\'OF en retard";
			// 
			// lbl_rouge
			// 
			this.lbl_rouge.AutoSize = true;
			this.lbl_rouge.Location = new System.Drawing.Point(482, 426);
			this.lbl_rouge.Name = "lbl_rouge";
			this.lbl_rouge.Size = new System.Drawing.Size(306, 15);
			this.lbl_rouge.TabIndex = 3;
			this.lbl_rouge.Text = "La solution actuellement projetée est affichée en rouge";
			this.lbl_rouge.Visible = false;
			// 
			// lbl_ETi
			// 
			this.lbl_ETi.AutoSize = true;
			this.lbl_ETi.Location = new System.Drawing.Point(300, 19);
			this.lbl_ETi.Name = "lbl_ETi";
			this.lbl_ETi.Size = new System.Drawing.Size(115, 15);
			this.lbl_ETi.TabIndex = 3;
			this.lbl_ETi.Text = "Somme des retards";
			// 
			// lbl_Cmax
			// 
			this.lbl_Cmax.AutoSize = true;
			this.lbl_Cmax.Location = new System.Drawing.Point(664, 19);
			this.lbl_Cmax.Name = "lbl_Cmax";
			this.lbl_Cmax.Size = new System.Drawing.Size(178, 15);
			this.lbl_Cmax.TabIndex = 3;
			this.lbl_Cmax.Text = "Date de fin de la dernière tâche";
			// 
			// lbl_Lmax
			// 
			this.lbl_Lmax.AutoSize = true;
			this.lbl_Lmax.Location = new System.Drawing.Point(482, 19);
			this.lbl_Lmax.Name = "lbl_Lmax";
			this.lbl_Lmax.Size = new System.Drawing.Size(101, 15);
			this.lbl_Lmax.TabIndex = 3;
			this.lbl_Lmax.Text = "Plus grand retard";
			// 
			// lbl_qualite
			// 
			this.lbl_qualite.AutoSize = true;
			this.lbl_qualite.Location = new System.Drawing.Point(6, 19);
			this.lbl_qualite.Name = "lbl_qualite";
			this.lbl_qualite.Size = new System.Drawing.Size(46, 15);
			this.lbl_qualite.TabIndex = 3;
			this.lbl_qualite.Text = "Qualité";
			// 
			// btn_voirSolution
			// 
			this.btn_voirSolution.AutoSize = true;
			this.btn_voirSolution.Location = new System.Drawing.Point(6, 421);
			this.btn_voirSolution.Name = "btn_voirSolution";
			this.btn_voirSolution.Size = new System.Drawing.Size(161, 25);
			this.btn_voirSolution.TabIndex = 2;
			this.btn_voirSolution.Text = "Sélectionner cette solution";
			this.btn_voirSolution.UseVisualStyleBackColor = true;
			// 
			// gri_resultatEUi
			// 
			this.gri_resultatEUi.AllowUserToAddRows = false;
			this.gri_resultatEUi.AllowUserToDeleteRows = false;
			this.gri_resultatEUi.AllowUserToResizeRows = false;
			this.gri_resultatEUi.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gri_resultatEUi.Columns.AddRange(new DataGridViewColumn[] { this.EUi_Solution, this.EUi_qualite, this.EUi_nombre });
			this.gri_resultatEUi.Location = new System.Drawing.Point(140, 39);
			this.gri_resultatEUi.MultiSelect = false;
			this.gri_resultatEUi.Name = "gri_resultatEUi";
			this.gri_resultatEUi.RowHeadersVisible = false;
			this.gri_resultatEUi.RowHeadersWidth = 51;
			this.gri_resultatEUi.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gri_resultatEUi.Size = new System.Drawing.Size(157, 376);
			this.gri_resultatEUi.TabIndex = 1;
			// 
			// EUi_Solution
			// 
			this.EUi_Solution.HeaderText = "Sol.";
			this.EUi_Solution.MinimumWidth = 6;
			this.EUi_Solution.Name = "EUi_Solution";
			this.EUi_Solution.ReadOnly = true;
			this.EUi_Solution.Width = 30;
			// 
			// EUi_qualite
			// 
			this.EUi_qualite.HeaderText = "Qualité";
			this.EUi_qualite.MinimumWidth = 6;
			this.EUi_qualite.Name = "EUi_qualite";
			this.EUi_qualite.ReadOnly = true;
			this.EUi_qualite.Width = 55;
			// 
			// EUi_nombre
			// 
			this.EUi_nombre.HeaderText = "Nombre";
			this.EUi_nombre.MinimumWidth = 6;
			this.EUi_nombre.Name = "EUi_nombre";
			this.EUi_nombre.ReadOnly = true;
			this.EUi_nombre.Width = 50;
			// 
			// gri_resultatETi
			// 
			this.gri_resultatETi.AllowUserToAddRows = false;
			this.gri_resultatETi.AllowUserToDeleteRows = false;
			this.gri_resultatETi.AllowUserToResizeRows = false;
			this.gri_resultatETi.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gri_resultatETi.Columns.AddRange(new DataGridViewColumn[] { this.ETi_solution, this.ETi_Qualite, this.ETi_Duree });
			this.gri_resultatETi.Location = new System.Drawing.Point(303, 39);
			this.gri_resultatETi.MultiSelect = false;
			this.gri_resultatETi.Name = "gri_resultatETi";
			this.gri_resultatETi.RowHeadersVisible = false;
			this.gri_resultatETi.RowHeadersWidth = 51;
			this.gri_resultatETi.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gri_resultatETi.Size = new System.Drawing.Size(176, 376);
			this.gri_resultatETi.TabIndex = 1;
			// 
			// ETi_solution
			// 
			this.ETi_solution.HeaderText = "Sol.";
			this.ETi_solution.MinimumWidth = 6;
			this.ETi_solution.Name = "ETi_solution";
			this.ETi_solution.ReadOnly = true;
			this.ETi_solution.Width = 30;
			// 
			// ETi_Qualite
			// 
			this.ETi_Qualite.HeaderText = "Qualité";
			this.ETi_Qualite.MinimumWidth = 6;
			this.ETi_Qualite.Name = "ETi_Qualite";
			this.ETi_Qualite.ReadOnly = true;
			this.ETi_Qualite.Width = 55;
			// 
			// ETi_Duree
			// 
			this.ETi_Duree.HeaderText = "Durée";
			this.ETi_Duree.MinimumWidth = 6;
			this.ETi_Duree.Name = "ETi_Duree";
			this.ETi_Duree.ReadOnly = true;
			this.ETi_Duree.Width = 65;
			// 
			// gri_resultatCmax
			// 
			this.gri_resultatCmax.AllowUserToAddRows = false;
			this.gri_resultatCmax.AllowUserToDeleteRows = false;
			this.gri_resultatCmax.AllowUserToResizeRows = false;
			this.gri_resultatCmax.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gri_resultatCmax.Columns.AddRange(new DataGridViewColumn[] { this.Cmax_Solution, this.Cmax_qualite, this.Cmax_date });
			this.gri_resultatCmax.Location = new System.Drawing.Point(667, 39);
			this.gri_resultatCmax.MultiSelect = false;
			this.gri_resultatCmax.Name = "gri_resultatCmax";
			this.gri_resultatCmax.RowHeadersVisible = false;
			this.gri_resultatCmax.RowHeadersWidth = 51;
			this.gri_resultatCmax.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gri_resultatCmax.Size = new System.Drawing.Size(203, 376);
			this.gri_resultatCmax.TabIndex = 1;
			// 
			// Cmax_Solution
			// 
			this.Cmax_Solution.HeaderText = "Sol.";
			this.Cmax_Solution.MinimumWidth = 6;
			this.Cmax_Solution.Name = "Cmax_Solution";
			this.Cmax_Solution.ReadOnly = true;
			this.Cmax_Solution.Width = 30;
			// 
			// Cmax_qualite
			// 
			this.Cmax_qualite.HeaderText = "Qualité";
			this.Cmax_qualite.MinimumWidth = 6;
			this.Cmax_qualite.Name = "Cmax_qualite";
			this.Cmax_qualite.ReadOnly = true;
			this.Cmax_qualite.Width = 55;
			// 
			// Cmax_date
			// 
			this.Cmax_date.HeaderText = "Date";
			this.Cmax_date.MinimumWidth = 6;
			this.Cmax_date.Name = "Cmax_date";
			this.Cmax_date.ReadOnly = true;
			this.Cmax_date.Width = 97;
			// 
			// gri_resultatLmax
			// 
			this.gri_resultatLmax.AllowUserToAddRows = false;
			this.gri_resultatLmax.AllowUserToDeleteRows = false;
			this.gri_resultatLmax.AllowUserToResizeRows = false;
			this.gri_resultatLmax.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gri_resultatLmax.Columns.AddRange(new DataGridViewColumn[] { this.Tmax_Solution, this.Tmax_qualite, this.Tmax_duree });
			this.gri_resultatLmax.Location = new System.Drawing.Point(485, 39);
			this.gri_resultatLmax.MultiSelect = false;
			this.gri_resultatLmax.Name = "gri_resultatLmax";
			this.gri_resultatLmax.RowHeadersVisible = false;
			this.gri_resultatLmax.RowHeadersWidth = 51;
			this.gri_resultatLmax.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gri_resultatLmax.Size = new System.Drawing.Size(176, 376);
			this.gri_resultatLmax.TabIndex = 1;
			// 
			// Tmax_Solution
			// 
			this.Tmax_Solution.HeaderText = "Sol.";
			this.Tmax_Solution.MinimumWidth = 6;
			this.Tmax_Solution.Name = "Tmax_Solution";
			this.Tmax_Solution.ReadOnly = true;
			this.Tmax_Solution.Width = 30;
			// 
			// Tmax_qualite
			// 
			this.Tmax_qualite.HeaderText = "Qualité";
			this.Tmax_qualite.MinimumWidth = 6;
			this.Tmax_qualite.Name = "Tmax_qualite";
			this.Tmax_qualite.ReadOnly = true;
			this.Tmax_qualite.Width = 55;
			// 
			// Tmax_duree
			// 
			this.Tmax_duree.HeaderText = "Durée";
			this.Tmax_duree.MinimumWidth = 6;
			this.Tmax_duree.Name = "Tmax_duree";
			this.Tmax_duree.ReadOnly = true;
			this.Tmax_duree.Width = 65;
			// 
			// gri_qualite
			// 
			this.gri_qualite.AllowUserToAddRows = false;
			this.gri_qualite.AllowUserToDeleteRows = false;
			this.gri_qualite.AllowUserToResizeRows = false;
			this.gri_qualite.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gri_qualite.Columns.AddRange(new DataGridViewColumn[] { this.numsol, this.qual_Solution, this.qual_Qualite });
			this.gri_qualite.Location = new System.Drawing.Point(6, 39);
			this.gri_qualite.MultiSelect = false;
			this.gri_qualite.Name = "gri_qualite";
			this.gri_qualite.ReadOnly = true;
			this.gri_qualite.RowHeadersVisible = false;
			this.gri_qualite.RowHeadersWidth = 51;
			this.gri_qualite.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gri_qualite.Size = new System.Drawing.Size(128, 376);
			this.gri_qualite.TabIndex = 0;
			// 
			// numsol
			// 
			this.numsol.HeaderText = "";
			this.numsol.MinimumWidth = 6;
			this.numsol.Name = "numsol";
			this.numsol.ReadOnly = true;
			this.numsol.Visible = false;
			this.numsol.Width = 125;
			// 
			// qual_Solution
			// 
			this.qual_Solution.HeaderText = "Solution";
			this.qual_Solution.MinimumWidth = 6;
			this.qual_Solution.Name = "qual_Solution";
			this.qual_Solution.ReadOnly = true;
			this.qual_Solution.Resizable = DataGridViewTriState.False;
			this.qual_Solution.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.qual_Solution.Width = 48;
			// 
			// qual_Qualite
			// 
			this.qual_Qualite.HeaderText = "Qualité";
			this.qual_Qualite.MinimumWidth = 6;
			this.qual_Qualite.Name = "qual_Qualite";
			this.qual_Qualite.ReadOnly = true;
			this.qual_Qualite.Resizable = DataGridViewTriState.False;
			this.qual_Qualite.Width = 58;
			// 
			// tab_graphique
			// 
			this.tab_graphique.Controls.Add(this.pan_graphique);
			this.tab_graphique.Controls.Add(this.lbl_graphHisto);
			this.tab_graphique.Controls.Add(this.pan_configurationGraphique);
			this.tab_graphique.Location = new System.Drawing.Point(4, 22);
			this.tab_graphique.Name = "tab_graphique";
			this.tab_graphique.Padding = new System.Windows.Forms.Padding(3);
			this.tab_graphique.Size = new System.Drawing.Size(892, 450);
			this.tab_graphique.TabIndex = 1;
			this.tab_graphique.Text = "Graphiques";
			this.tab_graphique.UseVisualStyleBackColor = true;
			// 
			// pan_graphique
			// 
			this.pan_graphique.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pan_graphique.Location = new System.Drawing.Point(194, 8);
			this.pan_graphique.Name = "pan_graphique";
			this.pan_graphique.Size = new System.Drawing.Size(692, 438);
			this.pan_graphique.TabIndex = 2;
			// 
			// lbl_graphHisto
			// 
			this.lbl_graphHisto.BackColor = System.Drawing.Color.LemonChiffon;
			this.lbl_graphHisto.Image = (System.Drawing.Image)My.Resources.Images.fleche_droite;
			this.lbl_graphHisto.Location = new System.Drawing.Point(6, 6);
			this.lbl_graphHisto.Name = "lbl_graphHisto";
			this.lbl_graphHisto.Size = new System.Drawing.Size(18, 113);
			this.lbl_graphHisto.TabIndex = 1;
			// 
			// pan_configurationGraphique
			// 
			this.pan_configurationGraphique.BackColor = System.Drawing.Color.LemonChiffon;
			this.pan_configurationGraphique.Controls.Add(this.FlowLayoutPanel1);
			this.pan_configurationGraphique.Location = new System.Drawing.Point(24, 6);
			this.pan_configurationGraphique.Name = "pan_configurationGraphique";
			this.pan_configurationGraphique.Size = new System.Drawing.Size(167, 438);
			this.pan_configurationGraphique.TabIndex = 0;
			this.pan_configurationGraphique.Visible = false;
			// 
			// FlowLayoutPanel1
			// 
			this.FlowLayoutPanel1.Controls.Add(this.grp_type);
			this.FlowLayoutPanel1.Controls.Add(this.grp_projection);
			this.FlowLayoutPanel1.Controls.Add(this.grp_analyse);
			this.FlowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.FlowLayoutPanel1.Name = "FlowLayoutPanel1";
			this.FlowLayoutPanel1.Size = new System.Drawing.Size(168, 426);
			this.FlowLayoutPanel1.TabIndex = 4;
			// 
			// grp_type
			// 
			this.grp_type.Controls.Add(this.rdb_projection);
			this.grp_type.Controls.Add(this.rdb_contribution);
			this.grp_type.Location = new System.Drawing.Point(3, 3);
			this.grp_type.Name = "grp_type";
			this.grp_type.Size = new System.Drawing.Size(161, 67);
			this.grp_type.TabIndex = 2;
			this.grp_type.TabStop = false;
			this.grp_type.Text = "xxx";
			// 
			// rdb_projection
			// 
			this.rdb_projection.AutoSize = true;
			this.rdb_projection.Location = new System.Drawing.Point(6, 42);
			this.rdb_projection.Name = "rdb_projection";
			this.rdb_projection.Size = new System.Drawing.Size(46, 19);
			this.rdb_projection.TabIndex = 2;
			this.rdb_projection.Text = "xxx";
			this.rdb_projection.UseVisualStyleBackColor = true;
			// 
			// rdb_contribution
			// 
			this.rdb_contribution.AutoSize = true;
			this.rdb_contribution.Checked = true;
			this.rdb_contribution.Location = new System.Drawing.Point(6, 19);
			this.rdb_contribution.Name = "rdb_contribution";
			this.rdb_contribution.Size = new System.Drawing.Size(46, 19);
			this.rdb_contribution.TabIndex = 1;
			this.rdb_contribution.TabStop = true;
			this.rdb_contribution.Text = "xxx";
			this.rdb_contribution.UseVisualStyleBackColor = true;
			// 
			// grp_projection
			// 
			this.grp_projection.Controls.Add(this.lbl_projAxeY);
			this.grp_projection.Controls.Add(this.lbl_projAxeX);
			this.grp_projection.Controls.Add(this.cbo_axeX);
			this.grp_projection.Controls.Add(this.cbo_axeY);
			this.grp_projection.Controls.Add(this.chk_affNumero);
			this.grp_projection.Location = new System.Drawing.Point(3, 76);
			this.grp_projection.Name = "grp_projection";
			this.grp_projection.Size = new System.Drawing.Size(161, 161);
			this.grp_projection.TabIndex = 1;
			this.grp_projection.TabStop = false;
			this.grp_projection.Text = "xxx";
			// 
			// lbl_projAxeY
			// 
			this.lbl_projAxeY.AutoSize = true;
			this.lbl_projAxeY.Location = new System.Drawing.Point(6, 70);
			this.lbl_projAxeY.Name = "lbl_projAxeY";
			this.lbl_projAxeY.Size = new System.Drawing.Size(25, 15);
			this.lbl_projAxeY.TabIndex = 1;
			this.lbl_projAxeY.Text = "xxx";
			// 
			// lbl_projAxeX
			// 
			this.lbl_projAxeX.AutoSize = true;
			this.lbl_projAxeX.Location = new System.Drawing.Point(6, 16);
			this.lbl_projAxeX.Name = "lbl_projAxeX";
			this.lbl_projAxeX.Size = new System.Drawing.Size(25, 15);
			this.lbl_projAxeX.TabIndex = 1;
			this.lbl_projAxeX.Text = "xxx";
			// 
			// cbo_axeX
			// 
			this.cbo_axeX.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbo_axeX.FormattingEnabled = true;
			this.cbo_axeX.Location = new System.Drawing.Point(6, 33);
			this.cbo_axeX.Name = "cbo_axeX";
			this.cbo_axeX.Size = new System.Drawing.Size(148, 21);
			this.cbo_axeX.TabIndex = 0;
			// 
			// cbo_axeY
			// 
			this.cbo_axeY.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbo_axeY.FormattingEnabled = true;
			this.cbo_axeY.Location = new System.Drawing.Point(6, 87);
			this.cbo_axeY.Name = "cbo_axeY";
			this.cbo_axeY.Size = new System.Drawing.Size(148, 21);
			this.cbo_axeY.TabIndex = 0;
			// 
			// chk_affNumero
			// 
			this.chk_affNumero.Checked = true;
			this.chk_affNumero.CheckState = CheckState.Checked;
			this.chk_affNumero.Location = new System.Drawing.Point(6, 114);
			this.chk_affNumero.Name = "chk_affNumero";
			this.chk_affNumero.Size = new System.Drawing.Size(145, 39);
			this.chk_affNumero.TabIndex = 2;
			this.chk_affNumero.Text = "xxx";
			this.chk_affNumero.UseVisualStyleBackColor = true;
			// 
			// grp_analyse
			// 
			this.grp_analyse.Controls.Add(this.chk_analyseCmax);
			this.grp_analyse.Controls.Add(this.VsLine1);
			this.grp_analyse.Controls.Add(this.chk_analyseLmax);
			this.grp_analyse.Controls.Add(this.chk_analyseETi);
			this.grp_analyse.Controls.Add(this.chk_uniforme);
			this.grp_analyse.Controls.Add(this.chk_analyseEUi);
			this.grp_analyse.Location = new System.Drawing.Point(3, 243);
			this.grp_analyse.Name = "grp_analyse";
			this.grp_analyse.Size = new System.Drawing.Size(160, 272);
			this.grp_analyse.TabIndex = 3;
			this.grp_analyse.TabStop = false;
			this.grp_analyse.Text = "xxx";
			// 
			// chk_analyseCmax
			// 
			this.chk_analyseCmax.Checked = true;
			this.chk_analyseCmax.CheckState = CheckState.Checked;
			this.chk_analyseCmax.Location = new System.Drawing.Point(6, 145);
			this.chk_analyseCmax.Name = "chk_analyseCmax";
			this.chk_analyseCmax.Size = new System.Drawing.Size(148, 36);
			this.chk_analyseCmax.TabIndex = 2;
			this.chk_analyseCmax.Text = "xxx";
			this.chk_analyseCmax.UseVisualStyleBackColor = true;
			// 
			// VsLine1
			// 
			this.VsLine1.Location = new System.Drawing.Point(6, 187);
			this.VsLine1.Name = "VsLine1";
			this.VsLine1.Size = new System.Drawing.Size(148, 14);
			this.VsLine1.TabIndex = 1;
			this.VsLine1.TabStop = false;
			// 
			// chk_analyseLmax
			// 
			this.chk_analyseLmax.Checked = true;
			this.chk_analyseLmax.CheckState = CheckState.Checked;
			this.chk_analyseLmax.Location = new System.Drawing.Point(6, 103);
			this.chk_analyseLmax.Name = "chk_analyseLmax";
			this.chk_analyseLmax.Size = new System.Drawing.Size(148, 36);
			this.chk_analyseLmax.TabIndex = 0;
			this.chk_analyseLmax.Text = "xxx";
			this.chk_analyseLmax.UseVisualStyleBackColor = true;
			// 
			// chk_analyseETi
			// 
			this.chk_analyseETi.Checked = true;
			this.chk_analyseETi.CheckState = CheckState.Checked;
			this.chk_analyseETi.Location = new System.Drawing.Point(6, 61);
			this.chk_analyseETi.Name = "chk_analyseETi";
			this.chk_analyseETi.Size = new System.Drawing.Size(148, 36);
			this.chk_analyseETi.TabIndex = 0;
			this.chk_analyseETi.Text = "xxx";
			this.chk_analyseETi.UseVisualStyleBackColor = true;
			// 
			// chk_uniforme
			// 
			this.chk_uniforme.Location = new System.Drawing.Point(3, 207);
			this.chk_uniforme.Name = "chk_uniforme";
			this.chk_uniforme.Size = new System.Drawing.Size(148, 49);
			this.chk_uniforme.TabIndex = 0;
			this.chk_uniforme.Text = "xxx";
			this.chk_uniforme.UseVisualStyleBackColor = true;
			// 
			// chk_analyseEUi
			// 
			this.chk_analyseEUi.Checked = true;
			this.chk_analyseEUi.CheckState = CheckState.Checked;
			this.chk_analyseEUi.Location = new System.Drawing.Point(6, 19);
			this.chk_analyseEUi.Name = "chk_analyseEUi";
			this.chk_analyseEUi.Size = new System.Drawing.Size(148, 36);
			this.chk_analyseEUi.TabIndex = 0;
			this.chk_analyseEUi.Text = "xxx";
			this.chk_analyseEUi.UseVisualStyleBackColor = true;
			// 
			// tab_resultatsExpert
			// 
			this.tab_resultatsExpert.Controls.Add(this.lbl_rouge2);
			this.tab_resultatsExpert.Controls.Add(this.btn_voirSolution2);
			this.tab_resultatsExpert.Controls.Add(this.gri_Resultats);
			this.tab_resultatsExpert.Location = new System.Drawing.Point(4, 22);
			this.tab_resultatsExpert.Name = "tab_resultatsExpert";
			this.tab_resultatsExpert.Padding = new System.Windows.Forms.Padding(3);
			this.tab_resultatsExpert.Size = new System.Drawing.Size(892, 450);
			this.tab_resultatsExpert.TabIndex = 2;
			this.tab_resultatsExpert.Text = "Résultats expert";
			this.tab_resultatsExpert.UseVisualStyleBackColor = true;
			// 
			// lbl_rouge2
			// 
			this.lbl_rouge2.AutoSize = true;
			this.lbl_rouge2.Location = new System.Drawing.Point(204, 426);
			this.lbl_rouge2.Name = "lbl_rouge2";
			this.lbl_rouge2.Size = new System.Drawing.Size(306, 15);
			this.lbl_rouge2.TabIndex = 4;
			this.lbl_rouge2.Text = "La solution actuellement projetée est affichée en rouge";
			this.lbl_rouge2.Visible = false;
			// 
			// btn_voirSolution2
			// 
			this.btn_voirSolution2.AutoSize = true;
			this.btn_voirSolution2.Location = new System.Drawing.Point(6, 421);
			this.btn_voirSolution2.Name = "btn_voirSolution2";
			this.btn_voirSolution2.Size = new System.Drawing.Size(161, 25);
			this.btn_voirSolution2.TabIndex = 1;
			this.btn_voirSolution2.Text = "Sélectionner cette solution";
			this.btn_voirSolution2.UseVisualStyleBackColor = true;
			// 
			// gri_Resultats
			// 
			this.gri_Resultats.AllowUserToAddRows = false;
			this.gri_Resultats.AllowUserToDeleteRows = false;
			this.gri_Resultats.AllowUserToOrderColumns = true;
			this.gri_Resultats.AllowUserToResizeRows = false;
			this.gri_Resultats.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gri_Resultats.Columns.AddRange(new DataGridViewColumn[] { this.numsol_expert, this.exp_Solution, this.exp_EUi, this.exp_ETi, this.exp_Lmax, this.exp_Cmax });
			this.gri_Resultats.Location = new System.Drawing.Point(6, 6);
			this.gri_Resultats.MultiSelect = false;
			this.gri_Resultats.Name = "gri_Resultats";
			this.gri_Resultats.RowHeadersVisible = false;
			this.gri_Resultats.RowHeadersWidth = 51;
			this.gri_Resultats.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gri_Resultats.Size = new System.Drawing.Size(624, 399);
			this.gri_Resultats.TabIndex = 0;
			// 
			// numsol_expert
			// 
			this.numsol_expert.HeaderText = "";
			this.numsol_expert.MinimumWidth = 6;
			this.numsol_expert.Name = "numsol_expert";
			this.numsol_expert.Visible = false;
			this.numsol_expert.Width = 125;
			// 
			// exp_Solution
			// 
			this.exp_Solution.HeaderText = "Solution";
			this.exp_Solution.MinimumWidth = 6;
			this.exp_Solution.Name = "exp_Solution";
			this.exp_Solution.ReadOnly = true;
			this.exp_Solution.Width = 125;
			// 
			// exp_EUi
			// 
			this.exp_EUi.HeaderText = "Nombre des OF en retard";
			this.exp_EUi.MinimumWidth = 6;
			this.exp_EUi.Name = "exp_EUi";
			this.exp_EUi.ReadOnly = true;
			this.exp_EUi.Width = 125;
			// 
			// exp_ETi
			// 
			this.exp_ETi.HeaderText = "Somme des retards";
			this.exp_ETi.MinimumWidth = 6;
			this.exp_ETi.Name = "exp_ETi";
			this.exp_ETi.ReadOnly = true;
			this.exp_ETi.Width = 125;
			// 
			// exp_Lmax
			// 
			this.exp_Lmax.HeaderText = "Plus grand retard";
			this.exp_Lmax.MinimumWidth = 6;
			this.exp_Lmax.Name = "exp_Lmax";
			this.exp_Lmax.ReadOnly = true;
			this.exp_Lmax.Width = 125;
			// 
			// exp_Cmax
			// 
			this.exp_Cmax.HeaderText = "Date de fin de la dernière tâche";
			this.exp_Cmax.MinimumWidth = 6;
			this.exp_Cmax.Name = "exp_Cmax";
			this.exp_Cmax.ReadOnly = true;
			this.exp_Cmax.Width = 150;
			// 
			// tab_parametre
			// 
			this.tab_parametre.Controls.Add(this.btn_RAZ_Configuration);
			this.tab_parametre.Controls.Add(this.btn_rafraichir);
			this.tab_parametre.Controls.Add(this.GroupBox1);
			this.tab_parametre.Location = new System.Drawing.Point(4, 22);
			this.tab_parametre.Name = "tab_parametre";
			this.tab_parametre.Padding = new System.Windows.Forms.Padding(3);
			this.tab_parametre.Size = new System.Drawing.Size(892, 450);
			this.tab_parametre.TabIndex = 3;
			this.tab_parametre.Text = "Paramètres";
			this.tab_parametre.UseVisualStyleBackColor = true;
			// 
			// btn_RAZ_Configuration
			// 
			this.btn_RAZ_Configuration.Location = new System.Drawing.Point(706, 421);
			this.btn_RAZ_Configuration.Name = "btn_RAZ_Configuration";
			this.btn_RAZ_Configuration.Size = new System.Drawing.Size(174, 23);
			this.btn_RAZ_Configuration.TabIndex = 2;
			this.btn_RAZ_Configuration.Text = "Valeur par défaut";
			this.btn_RAZ_Configuration.UseVisualStyleBackColor = true;
			// 
			// btn_rafraichir
			// 
			this.btn_rafraichir.Location = new System.Drawing.Point(6, 421);
			this.btn_rafraichir.Name = "btn_rafraichir";
			this.btn_rafraichir.Size = new System.Drawing.Size(174, 23);
			this.btn_rafraichir.TabIndex = 1;
			this.btn_rafraichir.Text = "Raffraichir le classement";
			this.btn_rafraichir.UseVisualStyleBackColor = true;
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.lbl_titreQualite);
			this.GroupBox1.Controls.Add(this.btn_configuration);
			this.GroupBox1.Controls.Add(this.chk_affectation);
			this.GroupBox1.Controls.Add(this.upd_nombreSolutions);
			this.GroupBox1.Controls.Add(this.lbl_nombreSolution);
			this.GroupBox1.Controls.Add(this.chk_limiterSolutions);
			this.GroupBox1.Controls.Add(this.gpr_choixCritere);
			this.GroupBox1.Controls.Add(this.chk_activerAG);
			this.GroupBox1.Controls.Add(this.trb_qualite);
			this.GroupBox1.Controls.Add(this.lbl_rapide);
			this.GroupBox1.Location = new System.Drawing.Point(6, 6);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(880, 404);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Paramètres de l\'ordonnancement";
			// 
			// lbl_titreQualite
			// 
			this.lbl_titreQualite.Location = new System.Drawing.Point(212, 21);
			this.lbl_titreQualite.Name = "lbl_titreQualite";
			this.lbl_titreQualite.Size = new System.Drawing.Size(144, 16);
			this.lbl_titreQualite.TabIndex = 9;
			this.lbl_titreQualite.Text = "xxx";
			this.lbl_titreQualite.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btn_configuration
			// 
			this.btn_configuration.Location = new System.Drawing.Point(404, 42);
			this.btn_configuration.Name = "btn_configuration";
			this.btn_configuration.Size = new System.Drawing.Size(215, 23);
			this.btn_configuration.TabIndex = 8;
			this.btn_configuration.Text = "xxx";
			this.btn_configuration.UseVisualStyleBackColor = true;
			// 
			// chk_affectation
			// 
			this.chk_affectation.AutoSize = true;
			this.chk_affectation.Checked = true;
			this.chk_affectation.CheckState = CheckState.Checked;
			this.chk_affectation.Location = new System.Drawing.Point(252, 78);
			this.chk_affectation.Name = "chk_affectation";
			this.chk_affectation.Size = new System.Drawing.Size(47, 19);
			this.chk_affectation.TabIndex = 7;
			this.chk_affectation.Text = "xxx";
			this.chk_affectation.UseVisualStyleBackColor = true;
			// 
			// upd_nombreSolutions
			// 
			this.upd_nombreSolutions.Location = new System.Drawing.Point(180, 369);
			this.upd_nombreSolutions.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.upd_nombreSolutions.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.upd_nombreSolutions.Name = "upd_nombreSolutions";
			this.upd_nombreSolutions.Size = new System.Drawing.Size(66, 20);
			this.upd_nombreSolutions.TabIndex = 6;
			this.upd_nombreSolutions.Value = new decimal(new int[] { 10, 0, 0, 0 });
			// 
			// lbl_nombreSolution
			// 
			this.lbl_nombreSolution.Location = new System.Drawing.Point(35, 371);
			this.lbl_nombreSolution.Name = "lbl_nombreSolution";
			this.lbl_nombreSolution.Size = new System.Drawing.Size(139, 18);
			this.lbl_nombreSolution.TabIndex = 5;
			this.lbl_nombreSolution.Text = "Nombre de solutions";
			this.lbl_nombreSolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chk_limiterSolutions
			// 
			this.chk_limiterSolutions.AutoSize = true;
			this.chk_limiterSolutions.Location = new System.Drawing.Point(38, 351);
			this.chk_limiterSolutions.Name = "chk_limiterSolutions";
			this.chk_limiterSolutions.Size = new System.Drawing.Size(250, 19);
			this.chk_limiterSolutions.TabIndex = 4;
			this.chk_limiterSolutions.Text = "Limiter le nombre de solutions proposée";
			this.chk_limiterSolutions.UseVisualStyleBackColor = true;
			// 
			// gpr_choixCritere
			// 
			this.gpr_choixCritere.Controls.Add(this.lbl_chk_Cmax);
			this.gpr_choixCritere.Controls.Add(this.lbl_chk_TSETi);
			this.gpr_choixCritere.Controls.Add(this.lbl_chk_TSEUi);
			this.gpr_choixCritere.Controls.Add(this.lbl_chk_Lmax);
			this.gpr_choixCritere.Controls.Add(this.lbl_plusimportant);
			this.gpr_choixCritere.Controls.Add(this.lbl_moinsimportant);
			this.gpr_choixCritere.Controls.Add(this.trb_EUi);
			this.gpr_choixCritere.Controls.Add(this.trb_ETi);
			this.gpr_choixCritere.Controls.Add(this.trb_Cmax);
			this.gpr_choixCritere.Controls.Add(this.trb_Lmax);
			this.gpr_choixCritere.Controls.Add(this.chk_TSEUi);
			this.gpr_choixCritere.Controls.Add(this.chk_TSETi);
			this.gpr_choixCritere.Controls.Add(this.chk_TSCmax);
			this.gpr_choixCritere.Controls.Add(this.chk_TSLmax);
			this.gpr_choixCritere.Location = new System.Drawing.Point(6, 107);
			this.gpr_choixCritere.Name = "gpr_choixCritere";
			this.gpr_choixCritere.Size = new System.Drawing.Size(868, 238);
			this.gpr_choixCritere.TabIndex = 3;
			this.gpr_choixCritere.TabStop = false;
			this.gpr_choixCritere.Text = "Choix et importance relative des critères de recherche";
			// 
			// lbl_chk_Cmax
			// 
			this.lbl_chk_Cmax.AutoSize = true;
			this.lbl_chk_Cmax.Location = new System.Drawing.Point(51, 139);
			this.lbl_chk_Cmax.Name = "lbl_chk_Cmax";
			this.lbl_chk_Cmax.Size = new System.Drawing.Size(101, 15);
			this.lbl_chk_Cmax.TabIndex = 6;
			this.lbl_chk_Cmax.Text = "Plus grand retard";
			// 
			// lbl_chk_TSETi
			// 
			this.lbl_chk_TSETi.AutoSize = true;
			this.lbl_chk_TSETi.Location = new System.Drawing.Point(52, 93);
			this.lbl_chk_TSETi.Name = "lbl_chk_TSETi";
			this.lbl_chk_TSETi.Size = new System.Drawing.Size(115, 15);
			this.lbl_chk_TSETi.TabIndex = 5;
			this.lbl_chk_TSETi.Text = "Somme des retards";
			// 
			// lbl_chk_TSEUi
			// 
			this.lbl_chk_TSEUi.AutoSize = true;
			this.lbl_chk_TSEUi.Location = new System.Drawing.Point(52, 46);
			this.lbl_chk_TSEUi.Name = "lbl_chk_TSEUi";
			this.lbl_chk_TSEUi.Size = new System.Drawing.Size(133, 15);
			this.lbl_chk_TSEUi.TabIndex = 4;
			this.lbl_chk_TSEUi.Text = "Nombre d\'OF en retard";
			// 
			// lbl_chk_Lmax
			// 
			this.lbl_chk_Lmax.AutoSize = true;
			this.lbl_chk_Lmax.Location = new System.Drawing.Point(51, 188);
			this.lbl_chk_Lmax.Name = "lbl_chk_Lmax";
			this.lbl_chk_Lmax.Size = new System.Drawing.Size(178, 15);
			this.lbl_chk_Lmax.TabIndex = 3;
			this.lbl_chk_Lmax.Text = "Date de fin de la dernière tâche";
			// 
			// lbl_plusimportant
			// 
			this.lbl_plusimportant.AutoSize = true;
			this.lbl_plusimportant.Location = new System.Drawing.Point(616, 24);
			this.lbl_plusimportant.Name = "lbl_plusimportant";
			this.lbl_plusimportant.Size = new System.Drawing.Size(86, 15);
			this.lbl_plusimportant.TabIndex = 2;
			this.lbl_plusimportant.Text = "Plus important";
			// 
			// lbl_moinsimportant
			// 
			this.lbl_moinsimportant.AutoSize = true;
			this.lbl_moinsimportant.Location = new System.Drawing.Point(217, 24);
			this.lbl_moinsimportant.Name = "lbl_moinsimportant";
			this.lbl_moinsimportant.Size = new System.Drawing.Size(96, 15);
			this.lbl_moinsimportant.TabIndex = 2;
			this.lbl_moinsimportant.Text = "Moins important";
			// 
			// trb_EUi
			// 
			this.trb_EUi.Location = new System.Drawing.Point(246, 40);
			this.trb_EUi.Maximum = 20;
			this.trb_EUi.Name = "trb_EUi";
			this.trb_EUi.Size = new System.Drawing.Size(432, 56);
			this.trb_EUi.TabIndex = 1;
			this.trb_EUi.TickFrequency = 2;
			this.trb_EUi.Value = 10;
			// 
			// trb_ETi
			// 
			this.trb_ETi.Location = new System.Drawing.Point(246, 87);
			this.trb_ETi.Maximum = 20;
			this.trb_ETi.Name = "trb_ETi";
			this.trb_ETi.Size = new System.Drawing.Size(432, 56);
			this.trb_ETi.TabIndex = 1;
			this.trb_ETi.TickFrequency = 2;
			this.trb_ETi.Value = 10;
			// 
			// trb_Cmax
			// 
			this.trb_Cmax.Location = new System.Drawing.Point(246, 181);
			this.trb_Cmax.Maximum = 20;
			this.trb_Cmax.Name = "trb_Cmax";
			this.trb_Cmax.Size = new System.Drawing.Size(432, 56);
			this.trb_Cmax.TabIndex = 1;
			this.trb_Cmax.TickFrequency = 2;
			this.trb_Cmax.Value = 10;
			// 
			// trb_Lmax
			// 
			this.trb_Lmax.Location = new System.Drawing.Point(246, 134);
			this.trb_Lmax.Maximum = 20;
			this.trb_Lmax.Name = "trb_Lmax";
			this.trb_Lmax.Size = new System.Drawing.Size(432, 56);
			this.trb_Lmax.TabIndex = 1;
			this.trb_Lmax.TickFrequency = 2;
			this.trb_Lmax.Value = 10;
			// 
			// chk_TSEUi
			// 
			this.chk_TSEUi.Checked = true;
			this.chk_TSEUi.CheckState = CheckState.Checked;
			this.chk_TSEUi.Location = new System.Drawing.Point(32, 135);
			this.chk_TSEUi.Name = "chk_TSEUi";
			this.chk_TSEUi.Size = new System.Drawing.Size(208, 24);
			this.chk_TSEUi.TabIndex = 0;
			this.chk_TSEUi.Text = "Nombre d\'OF en retard";
			this.chk_TSEUi.UseVisualStyleBackColor = true;
			this.chk_TSEUi.Visible = false;
			// 
			// chk_TSETi
			// 
			this.chk_TSETi.Checked = true;
			this.chk_TSETi.CheckState = CheckState.Checked;
			this.chk_TSETi.Location = new System.Drawing.Point(32, 87);
			this.chk_TSETi.Name = "chk_TSETi";
			this.chk_TSETi.Size = new System.Drawing.Size(208, 24);
			this.chk_TSETi.TabIndex = 0;
			this.chk_TSETi.Text = "Somme des retards";
			this.chk_TSETi.UseVisualStyleBackColor = true;
			this.chk_TSETi.Visible = false;
			// 
			// chk_TSCmax
			// 
			this.chk_TSCmax.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chk_TSCmax.Checked = true;
			this.chk_TSCmax.CheckState = CheckState.Checked;
			this.chk_TSCmax.Location = new System.Drawing.Point(32, 187);
			this.chk_TSCmax.Name = "chk_TSCmax";
			this.chk_TSCmax.Size = new System.Drawing.Size(208, 41);
			this.chk_TSCmax.TabIndex = 0;
			this.chk_TSCmax.Text = "Date de fin de la dernière tâche";
			this.chk_TSCmax.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chk_TSCmax.UseVisualStyleBackColor = true;
			this.chk_TSCmax.Visible = false;
			// 
			// chk_TSLmax
			// 
			this.chk_TSLmax.Checked = true;
			this.chk_TSLmax.CheckState = CheckState.Checked;
			this.chk_TSLmax.Location = new System.Drawing.Point(32, 40);
			this.chk_TSLmax.Name = "chk_TSLmax";
			this.chk_TSLmax.Size = new System.Drawing.Size(208, 24);
			this.chk_TSLmax.TabIndex = 0;
			this.chk_TSLmax.Text = "Plus grand retard";
			this.chk_TSLmax.UseVisualStyleBackColor = true;
			this.chk_TSLmax.Visible = false;
			// 
			// chk_activerAG
			// 
			this.chk_activerAG.AutoSize = true;
			this.chk_activerAG.Location = new System.Drawing.Point(6, 71);
			this.chk_activerAG.Name = "chk_activerAG";
			this.chk_activerAG.Size = new System.Drawing.Size(157, 34);
			this.chk_activerAG.TabIndex = 2;
			this.chk_activerAG.Text = "Activer la diversification \r\n(Algorithme Génétique)";
			this.chk_activerAG.UseVisualStyleBackColor = true;
			// 
			// trb_qualite
			// 
			this.trb_qualite.LargeChange = 1;
			this.trb_qualite.Location = new System.Drawing.Point(180, 40);
			this.trb_qualite.Maximum = 4;
			this.trb_qualite.Name = "trb_qualite";
			this.trb_qualite.Size = new System.Drawing.Size(192, 56);
			this.trb_qualite.TabIndex = 1;
			// 
			// lbl_rapide
			// 
			this.lbl_rapide.Location = new System.Drawing.Point(38, 16);
			this.lbl_rapide.Name = "lbl_rapide";
			this.lbl_rapide.Size = new System.Drawing.Size(188, 23);
			this.lbl_rapide.TabIndex = 0;
			this.lbl_rapide.Text = "Recherche rapide";
			this.lbl_rapide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pop_graphique
			// 
			this.pop_graphique.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.pop_graphique.Items.AddRange(new ToolStripItem[] { this.mnu_copier, this.mnu_enregistrer, this.mnu_unzoom });
			this.pop_graphique.Name = "pop_graphique";
			this.pop_graphique.Size = new System.Drawing.Size(251, 82);
			// 
			// mnu_copier
			// 
			this.mnu_copier.Image = (System.Drawing.Image)My.Resources.Images.edit_copier16;
			this.mnu_copier.Name = "mnu_copier";
			this.mnu_copier.Size = new System.Drawing.Size(250, 26);
			this.mnu_copier.Text = "Copier";
			// 
			// mnu_enregistrer
			// 
			this.mnu_enregistrer.Image = (System.Drawing.Image)My.Resources.Images.fichier_enregistrer16;
			this.mnu_enregistrer.Name = "mnu_enregistrer";
			this.mnu_enregistrer.Size = new System.Drawing.Size(250, 26);
			this.mnu_enregistrer.Text = "Enregistrer l\'image sous…";
			// 
			// mnu_unzoom
			// 
			this.mnu_unzoom.Name = "mnu_unzoom";
			this.mnu_unzoom.Size = new System.Drawing.Size(250, 26);
			this.mnu_unzoom.Text = "Recadrer";
			// 
			// btn_ordonnancer
			// 
			this.btn_ordonnancer.Location = new System.Drawing.Point(12, 506);
			this.btn_ordonnancer.Name = "btn_ordonnancer";
			this.btn_ordonnancer.Size = new System.Drawing.Size(109, 23);
			this.btn_ordonnancer.TabIndex = 1;
			this.btn_ordonnancer.Text = "Ordonnancer";
			this.btn_ordonnancer.UseVisualStyleBackColor = true;
			// 
			// btn_fermer
			// 
			this.btn_fermer.Location = new System.Drawing.Point(837, 506);
			this.btn_fermer.Name = "btn_fermer";
			this.btn_fermer.Size = new System.Drawing.Size(75, 23);
			this.btn_fermer.TabIndex = 2;
			this.btn_fermer.Text = "Fermer";
			this.btn_fermer.UseVisualStyleBackColor = true;
			// 
			// lbl_invalide
			// 
			this.lbl_invalide.AutoSize = true;
			this.lbl_invalide.Location = new System.Drawing.Point(347, 506);
			this.lbl_invalide.Name = "lbl_invalide";
			this.lbl_invalide.Size = new System.Drawing.Size(392, 15);
			this.lbl_invalide.TabIndex = 3;
			this.lbl_invalide.Text = "Les solutions ne sont plus valides. Veuillez relancer l\'ordonnancement.";
			this.lbl_invalide.Visible = false;
			// 
			// lbl_temps
			// 
			this.lbl_temps.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lbl_temps.AutoSize = true;
			this.lbl_temps.Location = new System.Drawing.Point(871, 9);
			this.lbl_temps.Name = "lbl_temps";
			this.lbl_temps.Size = new System.Drawing.Size(38, 15);
			this.lbl_temps.TabIndex = 8;
			this.lbl_temps.Text = "00:00";
			this.lbl_temps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// frmOrdonnancementV3
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(924, 541);
			this.Controls.Add(this.lbl_temps);
			this.Controls.Add(this.lbl_invalide);
			this.Controls.Add(this.btn_fermer);
			this.Controls.Add(this.btn_ordonnancer);
			this.Controls.Add(this.Tab_Resultats);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "frmOrdonnancementV3";
			this.Text = "Ordonnancement v3";
			this.TopMost = true;
			this.Tab_Resultats.ResumeLayout(false);
			this.tab_normal.ResumeLayout(false);
			this.tab_normal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.gri_resultatEUi).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gri_resultatETi).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gri_resultatCmax).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gri_resultatLmax).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gri_qualite).EndInit();
			this.tab_graphique.ResumeLayout(false);
			this.pan_configurationGraphique.ResumeLayout(false);
			this.FlowLayoutPanel1.ResumeLayout(false);
			this.grp_type.ResumeLayout(false);
			this.grp_type.PerformLayout();
			this.grp_projection.ResumeLayout(false);
			this.grp_projection.PerformLayout();
			this.grp_analyse.ResumeLayout(false);
			this.tab_resultatsExpert.ResumeLayout(false);
			this.tab_resultatsExpert.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.gri_Resultats).EndInit();
			this.tab_parametre.ResumeLayout(false);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.upd_nombreSolutions).EndInit();
			this.gpr_choixCritere.ResumeLayout(false);
			this.gpr_choixCritere.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.trb_EUi).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb_ETi).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb_Cmax).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb_Lmax).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb_qualite).EndInit();
			this.pop_graphique.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.CONFIGORDOV3TSBindingSource).EndInit();
			this.FormClosing += new FormClosingEventHandler(this.frmOrdonnancementV3_FormClosing);
			this.ResizeEnd += new System.EventHandler(this.frmOrdonnancementV3_ResizeEnd);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
