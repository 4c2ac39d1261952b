/*
 * Builds a fixed-size dialog of expert settings for two scheduling searches. A tabu-search group
 * holds iteration limits, two options and a read-only grid of weighting-coefficient sets (∑Ui,
 * ∑Ti, Lmax, Cmax) driven by a small toolbar. A genetic-algorithm group holds population,
 * generation and mutation limits. InitializeComponent creates every control and wires the event
 * handlers that carry the behaviour, all between the matching Suspend/Begin and Resume/End layout
 * calls. Dispose releases the container that owns the binding sources.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;


namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class frmOrdonnancementExpert : Form
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in finally so the form's own handles are released even if
            // disposing the component container throws.
            try
            {
                // components holds only the binding sources built in InitializeComponent; controls
                // are disposed by the base class through Controls.
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrdonnancementExpert));
            btn_valeurDefaut = new System.Windows.Forms.Button();
            btn_valeurDefaut.Click += new System.EventHandler(btn_valeurDefaut_Click_1);
            group_AG = new System.Windows.Forms.GroupBox();
            grp_AG = new System.Windows.Forms.GroupBox();
            chk_Lmax = new System.Windows.Forms.CheckBox();
            chk_Lmax.CheckedChanged += new System.EventHandler(chk_Lmax_CheckedChanged);
            chk_choisirAG = new System.Windows.Forms.CheckBox();
            chk_choisirAG.CheckedChanged += new System.EventHandler(chk_choisirAG_CheckedChanged);
            chk_Cmax = new System.Windows.Forms.CheckBox();
            chk_Cmax.CheckedChanged += new System.EventHandler(chk_Lmax_CheckedChanged);
            chk_ETi = new System.Windows.Forms.CheckBox();
            chk_ETi.CheckedChanged += new System.EventHandler(chk_Lmax_CheckedChanged);
            chk_EUi = new System.Windows.Forms.CheckBox();
            chk_EUi.CheckedChanged += new System.EventHandler(chk_Lmax_CheckedChanged);
            Label5 = new System.Windows.Forms.Label();
            upd_mutation = new System.Windows.Forms.NumericUpDown();
            upd_mutation.ValueChanged += new System.EventHandler(upd_xxx_ValueChanged);
            Label4 = new System.Windows.Forms.Label();
            upd_genMax = new System.Windows.Forms.NumericUpDown();
            upd_genMax.ValueChanged += new System.EventHandler(upd_xxx_ValueChanged);
            Label3 = new System.Windows.Forms.Label();
            upd_genSansAmel = new System.Windows.Forms.NumericUpDown();
            upd_genSansAmel.ValueChanged += new System.EventHandler(upd_xxx_ValueChanged);
            Label2 = new System.Windows.Forms.Label();
            upd_taillePopulation = new System.Windows.Forms.NumericUpDown();
            upd_taillePopulation.ValueChanged += new System.EventHandler(upd_xxx_ValueChanged);
            group_tabou = new System.Windows.Forms.GroupBox();
            grp_tabou = new System.Windows.Forms.GroupBox();
            lbl_defETi = new System.Windows.Forms.Label();
            lbl_defLmax = new System.Windows.Forms.Label();
            chk_choisirCoeff = new System.Windows.Forms.CheckBox();
            chk_choisirCoeff.CheckedChanged += new System.EventHandler(chk_choisirCoeff_CheckedChanged);
            lbl_defEUi = new System.Windows.Forms.Label();
            lbl_defCmax = new System.Windows.Forms.Label();
            pan_coefficients = new System.Windows.Forms.Panel();
            gri_Coefficient = new System.Windows.Forms.DataGridView();
            gri_Coefficient.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(gri_Coefficient_CellDoubleClick1);
            ID_LIGNE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            COEFFEUIDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            COEFFETIDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            COEFFLMAXDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            COEFFCMAXDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            COEFFORDOV3BindingSource2 = new System.Windows.Forms.BindingSource(components);
            ts_bar_Liste = new System.Windows.Forms.ToolStrip();
            ts_btn_Liste_Supprimer = new System.Windows.Forms.ToolStripButton();
            ts_btn_Liste_Supprimer.Click += new System.EventHandler(ts_btn_Liste_Supprimer_Click);
            ts_btn_Liste_Modifier = new System.Windows.Forms.ToolStripButton();
            ts_btn_Liste_Modifier.Click += new System.EventHandler(ts_btn_Liste_Modifier_Click);
            ts_btn_Liste_Dupliquer = new System.Windows.Forms.ToolStripButton();
            ts_btn_Liste_Dupliquer.Click += new System.EventHandler(ts_btn_Liste_Dupliquer_Click);
            ts_btn_Liste_Nouveau = new System.Windows.Forms.ToolStripButton();
            ts_btn_Liste_Nouveau.Click += new System.EventHandler(ts_btn_Liste_Nouveau_Click);
            chk_reprise = new System.Windows.Forms.CheckBox();
            chk_grandVoisinage = new System.Windows.Forms.CheckBox();
            upd_nbIterSansAmelMax = new System.Windows.Forms.NumericUpDown();
            upd_nbIterSansAmelMax.ValueChanged += new System.EventHandler(upd_xxx_ValueChanged);
            upd_nbIterMax = new System.Windows.Forms.NumericUpDown();
            upd_nbIterMax.ValueChanged += new System.EventHandler(upd_xxx_ValueChanged);
            Label1 = new System.Windows.Forms.Label();
            lbl_nbIterMax = new System.Windows.Forms.Label();
            CONFIGORDOV3TSDataTableBindingSource = new System.Windows.Forms.BindingSource(components);
            btn_fermer = new System.Windows.Forms.Button();
            btn_fermer.Click += new System.EventHandler(btn_fermer_Click);
            CONFIGORDOV3TSBindingSource = new System.Windows.Forms.BindingSource(components);
            COLCOEFFORDOV3BindingSource = new System.Windows.Forms.BindingSource(components);
            COEFFORDOV3BindingSource1 = new System.Windows.Forms.BindingSource(components);
            COEFFORDOV3BindingSource = new System.Windows.Forms.BindingSource(components);
            group_AG.SuspendLayout();
            grp_AG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)upd_mutation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)upd_genMax).BeginInit();
            ((System.ComponentModel.ISupportInitialize)upd_genSansAmel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)upd_taillePopulation).BeginInit();
            group_tabou.SuspendLayout();
            grp_tabou.SuspendLayout();
            pan_coefficients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Coefficient).BeginInit();
            ((System.ComponentModel.ISupportInitialize)COEFFORDOV3BindingSource2).BeginInit();
            ts_bar_Liste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)upd_nbIterSansAmelMax).BeginInit();
            ((System.ComponentModel.ISupportInitialize)upd_nbIterMax).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CONFIGORDOV3TSDataTableBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CONFIGORDOV3TSBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)COLCOEFFORDOV3BindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)COEFFORDOV3BindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)COEFFORDOV3BindingSource).BeginInit();
            SuspendLayout();
            // 
            // btn_valeurDefaut
            // 
            btn_valeurDefaut.FlatStyle = FlatStyle.System;
            btn_valeurDefaut.Location = new Point(486, 461);
            btn_valeurDefaut.Name = "btn_valeurDefaut";
            btn_valeurDefaut.Size = new Size(128, 23);
            btn_valeurDefaut.TabIndex = 18;
            btn_valeurDefaut.Text = "Valeurs par défaut";
            btn_valeurDefaut.UseVisualStyleBackColor = true;
            // 
            // group_AG
            // 
            group_AG.Controls.Add(grp_AG);
            group_AG.Controls.Add(Label5);
            group_AG.Controls.Add(upd_mutation);
            group_AG.Controls.Add(Label4);
            group_AG.Controls.Add(upd_genMax);
            group_AG.Controls.Add(Label3);
            group_AG.Controls.Add(upd_genSansAmel);
            group_AG.Controls.Add(Label2);
            group_AG.Controls.Add(upd_taillePopulation);
            group_AG.Location = new Point(12, 256);
            group_AG.Name = "group_AG";
            group_AG.Size = new Size(736, 199);
            group_AG.TabIndex = 17;
            group_AG.TabStop = false;
            group_AG.Text = "Algorithme Génétique";
            // 
            // grp_AG
            // 
            grp_AG.Controls.Add(chk_Lmax);
            grp_AG.Controls.Add(chk_choisirAG);
            grp_AG.Controls.Add(chk_Cmax);
            grp_AG.Controls.Add(chk_ETi);
            grp_AG.Controls.Add(chk_EUi);
            grp_AG.Location = new Point(361, 14);
            grp_AG.Name = "grp_AG";
            grp_AG.Size = new Size(355, 179);
            grp_AG.TabIndex = 12;
            grp_AG.TabStop = false;
            grp_AG.Text = "GroupBox1";
            grp_AG.Visible = false;
            // 
            // chk_Lmax
            // 
            chk_Lmax.AutoSize = true;
            chk_Lmax.Location = new Point(18, 57);
            chk_Lmax.Name = "chk_Lmax";
            chk_Lmax.Size = new Size(123, 19);
            chk_Lmax.TabIndex = 2;
            chk_Lmax.Text = "Plus grand retard";
            chk_Lmax.UseVisualStyleBackColor = true;
            // 
            // chk_choisirAG
            // 
            chk_choisirAG.AutoSize = true;
            chk_choisirAG.Location = new Point(18, 22);
            chk_choisirAG.Name = "chk_choisirAG";
            chk_choisirAG.Size = new Size(159, 19);
            chk_choisirAG.TabIndex = 11;
            chk_choisirAG.Text = "Protéger les coefficients";
            chk_choisirAG.UseVisualStyleBackColor = true;
            // 
            // chk_Cmax
            // 
            chk_Cmax.AutoSize = true;
            chk_Cmax.Location = new Point(18, 156);
            chk_Cmax.Name = "chk_Cmax";
            chk_Cmax.Size = new Size(200, 19);
            chk_Cmax.TabIndex = 2;
            chk_Cmax.Text = "Date de fin de la dernière tâche";
            chk_Cmax.UseVisualStyleBackColor = true;
            // 
            // chk_ETi
            // 
            chk_ETi.AutoSize = true;
            chk_ETi.Location = new Point(18, 89);
            chk_ETi.Name = "chk_ETi";
            chk_ETi.Size = new Size(137, 19);
            chk_ETi.TabIndex = 2;
            chk_ETi.Text = "Somme des retards";
            chk_ETi.UseVisualStyleBackColor = true;
            // 
            // chk_EUi
            // 
            chk_EUi.AutoSize = true;
            chk_EUi.Location = new Point(18, 122);
            chk_EUi.Name = "chk_EUi";
            chk_EUi.Size = new Size(155, 19);
            chk_EUi.TabIndex = 2;
            chk_EUi.Text = "Nombre d'OF en retard";
            chk_EUi.UseVisualStyleBackColor = true;
            // 
            // Label5
            // 
            Label5.Location = new Point(6, 159);
            Label5.Name = "Label5";
            Label5.Size = new Size(168, 18);
            Label5.TabIndex = 0;
            Label5.Text = "Taux de mutation";
            // 
            // upd_mutation
            // 
            upd_mutation.DecimalPlaces = 3;
            upd_mutation.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            upd_mutation.Location = new Point(180, 157);
            upd_mutation.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            upd_mutation.Name = "upd_mutation";
            upd_mutation.Size = new Size(91, 20);
            upd_mutation.TabIndex = 1;
            upd_mutation.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // Label4
            // 
            Label4.Location = new Point(6, 72);
            Label4.Name = "Label4";
            Label4.Size = new Size(168, 32);
            Label4.TabIndex = 0;
            Label4.Text = "Nombre de générations maximum";
            // 
            // upd_genMax
            // 
            upd_genMax.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            upd_genMax.Location = new Point(180, 70);
            upd_genMax.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
            upd_genMax.Name = "upd_genMax";
            upd_genMax.Size = new Size(91, 20);
            upd_genMax.TabIndex = 1;
            upd_genMax.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            // 
            // Label3
            // 
            Label3.Location = new Point(6, 104);
            Label3.Name = "Label3";
            Label3.Size = new Size(168, 33);
            Label3.TabIndex = 0;
            Label3.Text = "Nombre de génération sans amélioration maximum";
            // 
            // upd_genSansAmel
            // 
            upd_genSansAmel.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            upd_genSansAmel.Location = new Point(180, 104);
            upd_genSansAmel.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
            upd_genSansAmel.Name = "upd_genSansAmel";
            upd_genSansAmel.Size = new Size(91, 20);
            upd_genSansAmel.TabIndex = 1;
            upd_genSansAmel.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // Label2
            // 
            Label2.Location = new Point(6, 35);
            Label2.Name = "Label2";
            Label2.Size = new Size(168, 18);
            Label2.TabIndex = 0;
            Label2.Text = "Taille de la population";
            // 
            // upd_taillePopulation
            // 
            upd_taillePopulation.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            upd_taillePopulation.Location = new Point(180, 33);
            upd_taillePopulation.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
            upd_taillePopulation.Name = "upd_taillePopulation";
            upd_taillePopulation.Size = new Size(91, 20);
            upd_taillePopulation.TabIndex = 1;
            upd_taillePopulation.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // group_tabou
            // 
            group_tabou.Controls.Add(grp_tabou);
            group_tabou.Controls.Add(chk_reprise);
            group_tabou.Controls.Add(chk_grandVoisinage);
            group_tabou.Controls.Add(upd_nbIterSansAmelMax);
            group_tabou.Controls.Add(upd_nbIterMax);
            group_tabou.Controls.Add(Label1);
            group_tabou.Controls.Add(lbl_nbIterMax);
            group_tabou.Location = new Point(12, 12);
            group_tabou.Name = "group_tabou";
            group_tabou.Size = new Size(736, 238);
            group_tabou.TabIndex = 19;
            group_tabou.TabStop = false;
            group_tabou.Text = "Recherche Tabou";
            // 
            // grp_tabou
            // 
            grp_tabou.Controls.Add(lbl_defETi);
            grp_tabou.Controls.Add(lbl_defLmax);
            grp_tabou.Controls.Add(chk_choisirCoeff);
            grp_tabou.Controls.Add(lbl_defEUi);
            grp_tabou.Controls.Add(lbl_defCmax);
            grp_tabou.Controls.Add(pan_coefficients);
            grp_tabou.Location = new Point(277, 12);
            grp_tabou.Name = "grp_tabou";
            grp_tabou.Size = new Size(453, 220);
            grp_tabou.TabIndex = 12;
            grp_tabou.TabStop = false;
            grp_tabou.Text = "GroupBox2";
            // 
            // lbl_defETi
            // 
            lbl_defETi.Location = new Point(298, 87);
            lbl_defETi.Name = "lbl_defETi";
            lbl_defETi.Size = new Size(147, 29);
            lbl_defETi.TabIndex = 12;
            lbl_defETi.Text = "Lmax : Plus grand retard";
            // 
            // lbl_defLmax
            // 
            lbl_defLmax.Location = new Point(298, 124);
            lbl_defLmax.Name = "lbl_defLmax";
            lbl_defLmax.Size = new Size(147, 28);
            lbl_defLmax.TabIndex = 8;
            lbl_defLmax.Text = "Lmax : Plus grand retard";
            // 
            // chk_choisirCoeff
            // 
            chk_choisirCoeff.AutoSize = true;
            chk_choisirCoeff.Location = new Point(300, 19);
            chk_choisirCoeff.Name = "chk_choisirCoeff";
            chk_choisirCoeff.Size = new Size(159, 19);
            chk_choisirCoeff.TabIndex = 11;
            chk_choisirCoeff.Text = "Protéger les coefficients";
            chk_choisirCoeff.UseVisualStyleBackColor = true;
            // 
            // lbl_defEUi
            // 
            lbl_defEUi.Location = new Point(298, 49);
            lbl_defEUi.Name = "lbl_defEUi";
            lbl_defEUi.Size = new Size(147, 26);
            lbl_defEUi.TabIndex = 10;
            lbl_defEUi.Text = "Lmax : Plus grand retard";
            // 
            // lbl_defCmax
            // 
            lbl_defCmax.Location = new Point(298, 166);
            lbl_defCmax.Name = "lbl_defCmax";
            lbl_defCmax.Size = new Size(147, 25);
            lbl_defCmax.TabIndex = 8;
            lbl_defCmax.Text = "Lmax : Plus grand retard";
            // 
            // pan_coefficients
            // 
            pan_coefficients.Controls.Add(gri_Coefficient);
            pan_coefficients.Controls.Add(ts_bar_Liste);
            pan_coefficients.Location = new Point(6, 19);
            pan_coefficients.Name = "pan_coefficients";
            pan_coefficients.Size = new Size(266, 184);
            pan_coefficients.TabIndex = 7;
            // 
            // gri_Coefficient
            // 
            gri_Coefficient.AllowUserToAddRows = false;
            gri_Coefficient.AllowUserToDeleteRows = false;
            gri_Coefficient.AllowUserToResizeRows = false;
            gri_Coefficient.AutoGenerateColumns = false;
            gri_Coefficient.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gri_Coefficient.Columns.AddRange(new DataGridViewColumn[] { ID_LIGNE, COEFFEUIDataGridViewTextBoxColumn, COEFFETIDataGridViewTextBoxColumn, COEFFLMAXDataGridViewTextBoxColumn, COEFFCMAXDataGridViewTextBoxColumn });
            gri_Coefficient.DataSource = COEFFORDOV3BindingSource2;
            gri_Coefficient.Dock = DockStyle.Fill;
            gri_Coefficient.Location = new Point(0, 31);
            gri_Coefficient.MultiSelect = false;
            gri_Coefficient.Name = "gri_Coefficient";
            gri_Coefficient.ReadOnly = true;
            gri_Coefficient.RowHeadersWidth = 51;
            gri_Coefficient.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gri_Coefficient.Size = new Size(266, 153);
            gri_Coefficient.TabIndex = 39;
            // 
            // ID_LIGNE
            // 
            ID_LIGNE.DataPropertyName = "ID_LIGNE";
            ID_LIGNE.HeaderText = "ID_LIGNE";
            ID_LIGNE.MinimumWidth = 6;
            ID_LIGNE.Name = "ID_LIGNE";
            ID_LIGNE.ReadOnly = true;
            ID_LIGNE.Visible = false;
            ID_LIGNE.Width = 125;
            // 
            // COEFFEUIDataGridViewTextBoxColumn
            // 
            COEFFEUIDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            COEFFEUIDataGridViewTextBoxColumn.DataPropertyName = "COEFF_EUI";
            COEFFEUIDataGridViewTextBoxColumn.HeaderText = "∑Ui";
            COEFFEUIDataGridViewTextBoxColumn.MinimumWidth = 6;
            COEFFEUIDataGridViewTextBoxColumn.Name = "COEFFEUIDataGridViewTextBoxColumn";
            COEFFEUIDataGridViewTextBoxColumn.ReadOnly = true;
            COEFFEUIDataGridViewTextBoxColumn.Width = 57;
            // 
            // COEFFETIDataGridViewTextBoxColumn
            // 
            COEFFETIDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            COEFFETIDataGridViewTextBoxColumn.DataPropertyName = "COEFF_ETI";
            COEFFETIDataGridViewTextBoxColumn.HeaderText = "∑Ti";
            COEFFETIDataGridViewTextBoxColumn.MinimumWidth = 6;
            COEFFETIDataGridViewTextBoxColumn.Name = "COEFFETIDataGridViewTextBoxColumn";
            COEFFETIDataGridViewTextBoxColumn.ReadOnly = true;
            COEFFETIDataGridViewTextBoxColumn.Width = 55;
            // 
            // COEFFLMAXDataGridViewTextBoxColumn
            // 
            COEFFLMAXDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            COEFFLMAXDataGridViewTextBoxColumn.DataPropertyName = "COEFF_LMAX";
            COEFFLMAXDataGridViewTextBoxColumn.HeaderText = "Lmax";
            COEFFLMAXDataGridViewTextBoxColumn.MinimumWidth = 6;
            COEFFLMAXDataGridViewTextBoxColumn.Name = "COEFFLMAXDataGridViewTextBoxColumn";
            COEFFLMAXDataGridViewTextBoxColumn.ReadOnly = true;
            COEFFLMAXDataGridViewTextBoxColumn.Width = 67;
            // 
            // COEFFCMAXDataGridViewTextBoxColumn
            // 
            COEFFCMAXDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            COEFFCMAXDataGridViewTextBoxColumn.DataPropertyName = "COEFF_CMAX";
            COEFFCMAXDataGridViewTextBoxColumn.HeaderText = "Cmax";
            COEFFCMAXDataGridViewTextBoxColumn.MinimumWidth = 6;
            COEFFCMAXDataGridViewTextBoxColumn.Name = "COEFFCMAXDataGridViewTextBoxColumn";
            COEFFCMAXDataGridViewTextBoxColumn.ReadOnly = true;
            COEFFCMAXDataGridViewTextBoxColumn.Width = 68;
            // 
            // COEFFORDOV3BindingSource2
            // 
            COEFFORDOV3BindingSource2.DataSource = typeof(DirectPlanning.DataLayer.COEFF_ORDO_V3);
            // 
            // ts_bar_Liste
            // 
            ts_bar_Liste.GripStyle = ToolStripGripStyle.Hidden;
            ts_bar_Liste.ImageScalingSize = new Size(20, 20);
            ts_bar_Liste.Items.AddRange(new ToolStripItem[] { ts_btn_Liste_Supprimer, ts_btn_Liste_Modifier, ts_btn_Liste_Dupliquer, ts_btn_Liste_Nouveau });
            ts_bar_Liste.Location = new Point(0, 0);
            ts_bar_Liste.Name = "ts_bar_Liste";
            ts_bar_Liste.Size = new Size(266, 31);
            ts_bar_Liste.TabIndex = 35;
            // 
            // ts_btn_Liste_Supprimer
            // 
            ts_btn_Liste_Supprimer.Alignment = ToolStripItemAlignment.Right;
            ts_btn_Liste_Supprimer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ts_btn_Liste_Supprimer.Image = My.Resources.Images.fichier_supp_16;
            ts_btn_Liste_Supprimer.ImageTransparentColor = Color.Magenta;
            ts_btn_Liste_Supprimer.Margin = new Padding(0);
            ts_btn_Liste_Supprimer.Name = "ts_btn_Liste_Supprimer";
            ts_btn_Liste_Supprimer.Size = new Size(29, 31);
            ts_btn_Liste_Supprimer.Text = "Supprimer";
            // 
            // ts_btn_Liste_Modifier
            // 
            ts_btn_Liste_Modifier.Alignment = ToolStripItemAlignment.Right;
            ts_btn_Liste_Modifier.Image = My.Resources.Images.crayon_16;
            ts_btn_Liste_Modifier.ImageTransparentColor = Color.Magenta;
            ts_btn_Liste_Modifier.Name = "ts_btn_Liste_Modifier";
            ts_btn_Liste_Modifier.Size = new Size(90, 28);
            ts_btn_Liste_Modifier.Text = "Modifier";
            // 
            // ts_btn_Liste_Dupliquer
            // 
            ts_btn_Liste_Dupliquer.Alignment = ToolStripItemAlignment.Right;
            ts_btn_Liste_Dupliquer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ts_btn_Liste_Dupliquer.Image = My.Resources.Images.dupliquer_16;
            ts_btn_Liste_Dupliquer.ImageTransparentColor = Color.Magenta;
            ts_btn_Liste_Dupliquer.Name = "ts_btn_Liste_Dupliquer";
            ts_btn_Liste_Dupliquer.Size = new Size(29, 28);
            ts_btn_Liste_Dupliquer.Text = "Dupliquer";
            // 
            // ts_btn_Liste_Nouveau
            // 
            ts_btn_Liste_Nouveau.Alignment = ToolStripItemAlignment.Right;
            ts_btn_Liste_Nouveau.Image = My.Resources.Images.fichier_plus_16;
            ts_btn_Liste_Nouveau.ImageTransparentColor = Color.Magenta;
            ts_btn_Liste_Nouveau.Name = "ts_btn_Liste_Nouveau";
            ts_btn_Liste_Nouveau.Size = new Size(92, 28);
            ts_btn_Liste_Nouveau.Text = "Nouveau";
            // 
            // chk_reprise
            // 
            chk_reprise.Location = new Point(6, 143);
            chk_reprise.Name = "chk_reprise";
            chk_reprise.RightToLeft = RightToLeft.Yes;
            chk_reprise.Size = new Size(184, 24);
            chk_reprise.TabIndex = 2;
            chk_reprise.Text = "Reprise à chaud";
            chk_reprise.TextAlign = ContentAlignment.MiddleRight;
            chk_reprise.UseVisualStyleBackColor = true;
            // 
            // chk_grandVoisinage
            // 
            chk_grandVoisinage.Location = new Point(6, 107);
            chk_grandVoisinage.Name = "chk_grandVoisinage";
            chk_grandVoisinage.RightToLeft = RightToLeft.Yes;
            chk_grandVoisinage.Size = new Size(184, 24);
            chk_grandVoisinage.TabIndex = 2;
            chk_grandVoisinage.Text = "Grand voisinage";
            chk_grandVoisinage.TextAlign = ContentAlignment.MiddleRight;
            chk_grandVoisinage.UseVisualStyleBackColor = true;
            // 
            // upd_nbIterSansAmelMax
            // 
            upd_nbIterSansAmelMax.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            upd_nbIterSansAmelMax.Location = new Point(180, 67);
            upd_nbIterSansAmelMax.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
            upd_nbIterSansAmelMax.Name = "upd_nbIterSansAmelMax";
            upd_nbIterSansAmelMax.Size = new Size(91, 20);
            upd_nbIterSansAmelMax.TabIndex = 1;
            upd_nbIterSansAmelMax.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // upd_nbIterMax
            // 
            upd_nbIterMax.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            upd_nbIterMax.Location = new Point(180, 32);
            upd_nbIterMax.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
            upd_nbIterMax.Name = "upd_nbIterMax";
            upd_nbIterMax.Size = new Size(91, 20);
            upd_nbIterMax.TabIndex = 1;
            upd_nbIterMax.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            // 
            // Label1
            // 
            Label1.Location = new Point(6, 67);
            Label1.Name = "Label1";
            Label1.Size = new Size(168, 33);
            Label1.TabIndex = 0;
            Label1.Text = "Nombre d'itérations maximum sans amélioration";
            // 
            // lbl_nbIterMax
            // 
            lbl_nbIterMax.Location = new Point(6, 34);
            lbl_nbIterMax.Name = "lbl_nbIterMax";
            lbl_nbIterMax.Size = new Size(168, 33);
            lbl_nbIterMax.TabIndex = 0;
            lbl_nbIterMax.Text = "Nombre d'itérations maximum";
            // 
            // btn_fermer
            // 
            btn_fermer.FlatStyle = FlatStyle.System;
            btn_fermer.Location = new Point(620, 461);
            btn_fermer.Name = "btn_fermer";
            btn_fermer.Size = new Size(128, 23);
            btn_fermer.TabIndex = 18;
            btn_fermer.Text = "xxx";
            btn_fermer.UseVisualStyleBackColor = true;
            // 
            // CONFIGORDOV3TSBindingSource
            // 
            CONFIGORDOV3TSBindingSource.DataMember = "CONFIG_ORDO_V3_TS";
            // 
            // COLCOEFFORDOV3BindingSource
            // 
            COLCOEFFORDOV3BindingSource.DataSource = typeof(DirectPlanning.DataLayer.COL_COEFF_ORDO_V3);
            // 
            // COEFFORDOV3BindingSource1
            // 
            COEFFORDOV3BindingSource1.DataSource = typeof(DirectPlanning.DataLayer.COEFF_ORDO_V3);
            // 
            // COEFFORDOV3BindingSource
            // 
            COEFFORDOV3BindingSource.DataSource = typeof(DirectPlanning.DataLayer.COEFF_ORDO_V3);
            // 
            // frmOrdonnancementExpert
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(760, 495);
            ControlBox = false;
            Controls.Add(group_tabou);
            Controls.Add(btn_fermer);
            Controls.Add(btn_valeurDefaut);
            Controls.Add(group_AG);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmOrdonnancementExpert";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ccc";
            group_AG.ResumeLayout(false);
            grp_AG.ResumeLayout(false);
            grp_AG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)upd_mutation).EndInit();
            ((System.ComponentModel.ISupportInitialize)upd_genMax).EndInit();
            ((System.ComponentModel.ISupportInitialize)upd_genSansAmel).EndInit();
            ((System.ComponentModel.ISupportInitialize)upd_taillePopulation).EndInit();
            group_tabou.ResumeLayout(false);
            grp_tabou.ResumeLayout(false);
            grp_tabou.PerformLayout();
            pan_coefficients.ResumeLayout(false);
            pan_coefficients.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Coefficient).EndInit();
            ((System.ComponentModel.ISupportInitialize)COEFFORDOV3BindingSource2).EndInit();
            ts_bar_Liste.ResumeLayout(false);
            ts_bar_Liste.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)upd_nbIterSansAmelMax).EndInit();
            ((System.ComponentModel.ISupportInitialize)upd_nbIterMax).EndInit();
            ((System.ComponentModel.ISupportInitialize)CONFIGORDOV3TSDataTableBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)CONFIGORDOV3TSBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)COLCOEFFORDOV3BindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)COEFFORDOV3BindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)COEFFORDOV3BindingSource).EndInit();
            FormClosing += frmOrdonnancementExpert_FormClosing;
            ResumeLayout(false);
        }

        /// <summary>
        /// Click goes to btn_valeurDefaut_Click_1; with ControlBox off the title bar has no close
        /// box, so btn_fermer beside it is the form's on-screen way to close.
        /// </summary>
        internal Button btn_valeurDefaut;
        internal GroupBox group_AG;
        internal CheckBox chk_EUi;
        internal CheckBox chk_ETi;
        internal CheckBox chk_Cmax;
        /// <summary>
        /// chk_Cmax, chk_ETi, chk_EUi and this box all share the chk_Lmax_CheckedChanged handler.
        /// </summary>
        internal CheckBox chk_Lmax;
        internal Label Label5;
        /// <summary>
        /// Range 0 to 1 in steps of 0.01, default 0.5; a value outside the range throws when
        /// assigned to Value.
        /// </summary>
        internal NumericUpDown upd_mutation;
        internal Label Label4;
        /// <summary>
        /// The five integer limits step by 10 and cap at 100,000,000,000, built from decimal parts
        /// 23 × 2^32 + 1,215,752,192; each of them, and upd_mutation, raises upd_xxx_ValueChanged.
        /// </summary>
        internal NumericUpDown upd_genMax;
        internal Label Label3;
        internal NumericUpDown upd_genSansAmel;
        internal Label Label2;
        internal NumericUpDown upd_taillePopulation;
        internal GroupBox group_tabou;
        internal Label lbl_defEUi;
        internal Label lbl_defCmax;
        internal Label lbl_defLmax;
        internal Panel pan_coefficients;
        /// <summary>
        /// The designer binding is replaced at runtime: Formulaire_Configurer and the list actions
        /// set DataSource straight to the coefficient collection.
        /// </summary>
        internal DataGridView gri_Coefficient;
        /// <summary>
        /// All four buttons are right-aligned, and right-aligned items fill from the right edge, so
        /// the Items order Supprimer, Modifier, Dupliquer, Nouveau shows on screen as Nouveau,
        /// Dupliquer, Modifier, Supprimer.
        /// </summary>
        protected ToolStrip ts_bar_Liste;
        protected ToolStripButton ts_btn_Liste_Supprimer;
        protected ToolStripButton ts_btn_Liste_Modifier;
        protected ToolStripButton ts_btn_Liste_Dupliquer;
        protected ToolStripButton ts_btn_Liste_Nouveau;
        /// <summary>
        /// Neither this box nor chk_grandVoisinage has a CheckedChanged handler attached in
        /// InitializeComponent.
        /// </summary>
        internal CheckBox chk_reprise;
        internal CheckBox chk_grandVoisinage;
        internal NumericUpDown upd_nbIterSansAmelMax;
        internal NumericUpDown upd_nbIterMax;
        internal Label Label1;
        internal Label lbl_nbIterMax;
        internal Button btn_fermer;
        internal BindingSource CONFIGORDOV3TSDataTableBindingSource;
        /// <summary>
        /// Shares its caption with chk_choisirCoeff but raises chk_choisirAG_CheckedChanged; it
        /// sits inside grp_AG, which starts hidden, so it stays out of sight until grp_AG is shown.
        /// </summary>
        internal CheckBox chk_choisirAG;
        internal CheckBox chk_choisirCoeff;
        internal GroupBox grp_AG;
        internal GroupBox grp_tabou;
        internal BindingSource COEFFORDOV3BindingSource;
        internal BindingSource COLCOEFFORDOV3BindingSource;
        internal BindingSource CONFIGORDOV3TSBindingSource;
        internal BindingSource COEFFORDOV3BindingSource1;
        /// <summary>
        /// Typed to COEFF_ORDO_V3, it exposes that type's properties, which the grid columns name
        /// through DataPropertyName: ID_LIGNE, COEFF_EUI, COEFF_ETI, COEFF_LMAX and COEFF_CMAX.
        /// </summary>
        internal BindingSource COEFFORDOV3BindingSource2;
        /// <summary>
        /// Must stay the first column: the edit and duplicate actions read Cells[0] as the set's
        /// int id, although the column is hidden.
        /// </summary>
        internal DataGridViewTextBoxColumn ID_LIGNE;
        internal DataGridViewTextBoxColumn COEFFEUIDataGridViewTextBoxColumn;
        internal DataGridViewTextBoxColumn COEFFETIDataGridViewTextBoxColumn;
        internal DataGridViewTextBoxColumn COEFFLMAXDataGridViewTextBoxColumn;
        internal DataGridViewTextBoxColumn COEFFCMAXDataGridViewTextBoxColumn;
        internal Label lbl_defETi;
    }
}
