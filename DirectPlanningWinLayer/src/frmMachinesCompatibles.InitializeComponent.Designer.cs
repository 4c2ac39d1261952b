using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	public partial class frmMachinesCompatibles : Form
	{
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectPlanning.WinLayer.frmMachinesCompatibles));
            this.pnl_Operation = new System.Windows.Forms.Panel();
            this.txt_Operation = new CalreVo.Controls.VsCodeLibellePicker();
            this.txt_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Operation.LeftButtonClick += new System.EventHandler(txt_Operation_LeftButtonClick);
            this.txt_Unite_Oeuvre = new CalreVo.Controls.VsCodeLibellePicker();
            this.txt_Unite_Oeuvre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Unite_Oeuvre.LeftButtonClick += new System.EventHandler(txt_Unite_Oeuvre_LeftButtonClick);
            this.pnl_Top_Machine = new System.Windows.Forms.Panel();
            this.lbl_Titre_Machine = new System.Windows.Forms.Label();
            this.pnl_Listes = new System.Windows.Forms.Panel();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_Liste_Compatible = new System.Windows.Forms.Panel();
            this.trv_Machines_Compatibles = new CalreVo.Controls.VSTreeView();
            this.trv_Machines_Compatibles.DoubleClick += new System.EventHandler(trv_Machines_Compatibles_DoubleClick);
            this.trv_Machines_Compatibles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(trv_Machines_Compatibles_AfterSelect);
            this.trv_Machines_Compatibles.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(trv_Machines_Compatibles_ItemDrag);
            this.trv_Machines_Compatibles.DragEnter += new System.Windows.Forms.DragEventHandler(tvw_DragEnter);
            this.trv_Machines_Compatibles.DragOver += new System.Windows.Forms.DragEventHandler(trv_Machines_Compatibles_DragOver);
            this.trv_Machines_Compatibles.DragDrop += new System.Windows.Forms.DragEventHandler(trv_Machines_Compatibles_DragDrop);
            this.pnl_Bouton_Gauche = new System.Windows.Forms.Panel();
            this._ts_bar_Compatible = new System.Windows.Forms.ToolStrip();
            this.ts_btn_Supprimer_Machine = new System.Windows.Forms.ToolStripButton();
            this.ts_btn_Supprimer_Machine.Click += new System.EventHandler(ts_btn_Supprimer_Machine_Click);
            this.ts_btn_Modifier_Machine = new System.Windows.Forms.ToolStripButton();
            this.ts_btn_Modifier_Machine.Click += new System.EventHandler(ts_btn_Modifier_Machine_Click);
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._ts_btn_Supprimer_Famille = new System.Windows.Forms.ToolStripButton();
            this._ts_btn_Supprimer_Famille.Click += new System.EventHandler(ts_btn_Supprimer_Famille_Click);
            this._ts_btn_Modifier_Famille = new System.Windows.Forms.ToolStripButton();
            this._ts_btn_Modifier_Famille.Click += new System.EventHandler(ts_btn_Modifier_Famille_Click);
            this._ts_btn_Nouvelle_Famille = new System.Windows.Forms.ToolStripButton();
            this._ts_btn_Nouvelle_Famille.Click += new System.EventHandler(ts_btn_Nouvelle_Famille_Click);
            this.pnl_Titre_Gauche = new System.Windows.Forms.Panel();
            this.lbl_Titre_Gauche = new System.Windows.Forms.Label();
            this.pnl_Liste_Disponible = new System.Windows.Forms.Panel();
            this.trv_Machine_Disponibles = new CalreVo.Controls.VSTreeView();
            this.trv_Machine_Disponibles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(trv_Machine_Disponibles_AfterSelect);
            this.trv_Machine_Disponibles.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(trv_Machine_Disponibles_ItemDrag);
            this.trv_Machine_Disponibles.DragEnter += new System.Windows.Forms.DragEventHandler(tvw_DragEnter);
            this.trv_Machine_Disponibles.DragOver += new System.Windows.Forms.DragEventHandler(trv_Machines_Compatibles_DragOver);
            this.trv_Machine_Disponibles.DragDrop += new System.Windows.Forms.DragEventHandler(trv_Machine_Disponibles_DragDrop);
            this.pnl_Boutons_Droite = new System.Windows.Forms.Panel();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ts_btn_Ajouter_Machine = new System.Windows.Forms.ToolStripButton();
            this.ts_btn_Ajouter_Machine.Click += new System.EventHandler(ts_btn_Ajouter_Machine_Click);
            this.pnl_Titre_Droite = new System.Windows.Forms.Panel();
            this.lbl_Titre_Droite = new System.Windows.Forms.Label();
            this.pnl_Reglages_Cadences = new System.Windows.Forms.Panel();
            this.pnl_Titre_Bas = new System.Windows.Forms.Panel();
            this.lbl_Titre_Bas = new System.Windows.Forms.Label();
            this.btn_Copier_Vers = new System.Windows.Forms.Button();
            this.btn_Copier_Vers.Click += new System.EventHandler(btn_Copier_Vers_Click);
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_Cadences = new System.Windows.Forms.Panel();
            this.chk_Expert_Cadence = new CalreVo.Controls.VSCheckBox();
            this.chk_Expert_Cadence.CheckedChanged += new System.EventHandler(chk_Expert_Cadence_CheckedChanged);
            this.txt_Expert_Cadence = new CalreVo.Controls.VSTextBox();
            this.txt_Expert_Cadence.LeftButtonClick += new System.EventHandler(txt_Expert_Cadence_LeftButtonClick);
            this.txt_Expert_Cadence.RightButtonClick += new System.EventHandler(txt_Expert_Cadence_RightButtonClick);
            this.txt_Expert_Cadence.RightButton2Click += new System.EventHandler(txt_Expert_Cadence_RightButton2Click);
            this.lin_Cadence_Machine = new CalreVo.Controls.VSLine();
            this.lin_Cadence_Operation = new CalreVo.Controls.VSLine();
            this.btn_Cadence_Plage_2_Tech = new System.Windows.Forms.Button();
            this.btn_Cadence_Plage_2_Tech.Click += new System.EventHandler(btn_Cadence_Plage_2_Tech_Click);
            this.btn_Cadence_Plage_1_Tech = new System.Windows.Forms.Button();
            this.btn_Cadence_Plage_1_Tech.Click += new System.EventHandler(btn_Cadence_Plage_1_Tech_Click);
            this.btn_Cadence_Plage = new System.Windows.Forms.Button();
            this.btn_Cadence_Plage.Click += new System.EventHandler(btn_Cadence_Plage_Click);
            this.rdo_Cadence_Plage_2_Tech = new System.Windows.Forms.RadioButton();
            this.rdo_Cadence_Plage_2_Tech.CheckedChanged += new System.EventHandler(rdo_Cadence_Plage_2_Tech_CheckedChanged);
            this.rdo_Cadence_Plage_1_Tech = new System.Windows.Forms.RadioButton();
            this.rdo_Cadence_Plage_1_Tech.CheckedChanged += new System.EventHandler(rdo_Cadence_Plage_1_Tech_CheckedChanged);
            this.rdo_Cadence_Plage = new System.Windows.Forms.RadioButton();
            this.rdo_Cadence_Plage.CheckedChanged += new System.EventHandler(rdo_Cadence_Plage_CheckedChanged);
            this.txt_Cadence_Impose = new CalreVo.Controls.VSUniteTextBox();
            this.txt_Cadence_Impose.Validated += new System.EventHandler(txt_Cadence_Impose_Validated);
            this.txt_Cadence_Impose.Validating += new System.ComponentModel.CancelEventHandler(txt_Cadence_Impose_Validating);
            this.txt_Cadence_Impose.ValidatingValue += new CalreVo.Controls.VSCancelEventHandler(txt_Cadence_Impose_ValidatingValue);
            this.rdo_Cadence_Impose = new System.Windows.Forms.RadioButton();
            this.rdo_Cadence_Impose.CheckedChanged += new System.EventHandler(rdo_Cadence_Impose_CheckedChanged);
            this.chk_Cadence_Impose = new System.Windows.Forms.CheckBox();
            this.chk_Cadence_Impose.CheckedChanged += new System.EventHandler(chk_Cadence_Impose_CheckedChanged);
            this.txt_Cadence_Defaut = new CalreVo.Controls.VSUniteTextBox();
            this.txt_Cadence_Defaut.Validated += new System.EventHandler(txt_Cadence_Defaut_Validated);
            this.pnl_Reglages = new System.Windows.Forms.Panel();
            this.chk_Expert_Reglage = new CalreVo.Controls.VSCheckBox();
            this.chk_Expert_Reglage.CheckedChanged += new System.EventHandler(chk_Expert_Reglage_CheckedChanged);
            this.txt_Expert_Reglage = new CalreVo.Controls.VSTextBox();
            this.txt_Expert_Reglage.LeftButtonClick += new System.EventHandler(txt_Expert_Reglage_LeftButtonClick);
            this.txt_Expert_Reglage.RightButtonClick += new System.EventHandler(txt_Expert_Reglage_RightButtonClick);
            this.txt_Expert_Reglage.RightButton2Click += new System.EventHandler(txt_Expert_Reglage_RightButton2Click);
            this.lin_Reglage_Machine = new CalreVo.Controls.VSLine();
            this.lin_Reglage_Operation = new CalreVo.Controls.VSLine();
            this.btn_Saisie_Reglage_2_Tech = new System.Windows.Forms.Button();
            this.btn_Saisie_Reglage_2_Tech.Click += new System.EventHandler(btn_Saisie_Reglage_2_Tech_Click);
            this.btn_Saisie_Reglage_1_tech = new System.Windows.Forms.Button();
            this.btn_Saisie_Reglage_1_tech.Click += new System.EventHandler(btn_Saisie_Reglage_1_tech_Click);
            this.txt_Reglage_Impose = new CalreVo.Controls.VSUniteTextBox();
            this.txt_Reglage_Impose.Validated += new System.EventHandler(txt_Reglage_Impose_Validated);
            this.rdo_Reglage_2_Tech = new System.Windows.Forms.RadioButton();
            this.rdo_Reglage_2_Tech.CheckedChanged += new System.EventHandler(rdo_Reglage_2_Tech_CheckedChanged);
            this.rdo_Reglage_1_Tech = new System.Windows.Forms.RadioButton();
            this.rdo_Reglage_1_Tech.CheckedChanged += new System.EventHandler(rdo_Reglage_1_Tech_CheckedChanged);
            this.rdo_Reglage_Imposer = new System.Windows.Forms.RadioButton();
            this.rdo_Reglage_Imposer.CheckedChanged += new System.EventHandler(rdo_Reglage_Imposer_CheckedChanged);
            this.chk_Reglage_Impose = new System.Windows.Forms.CheckBox();
            this.chk_Reglage_Impose.CheckedChanged += new System.EventHandler(chk_Reglage_Impose_CheckedChanged);
            this.txt_Reglage_defaut = new CalreVo.Controls.VSUniteTextBox();
            this.txt_Reglage_defaut.Validated += new System.EventHandler(txt_Reglage_defaut_Validated);
            this.lbl_Non_Automatique = new System.Windows.Forms.Label();
            this.pnl_Bas = new System.Windows.Forms.Panel();
            this.btn_terminer = new System.Windows.Forms.Button();
            this.btn_terminer.Click += new System.EventHandler(btn_terminer_Click);
            this.pnl_Lst_Operation = new System.Windows.Forms.Panel();
            this.lst_Operation = new CalreVo.Controls.VSListBox();
            this.lst_Operation.SelectedIndexChanged += new System.EventHandler(lst_Operation_SelectedIndexChanged);
            this.pnl_Top_Operation = new System.Windows.Forms.Panel();
            this.pnl_Interne_Top_Operation = new System.Windows.Forms.Panel();
            this.lbl_Ressource = new System.Windows.Forms.Label();
            this.pnl_Operation.SuspendLayout();
            this.pnl_Top_Machine.SuspendLayout();
            this.pnl_Listes.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            this.pnl_Liste_Compatible.SuspendLayout();
            this.pnl_Bouton_Gauche.SuspendLayout();
            this._ts_bar_Compatible.SuspendLayout();
            this.pnl_Titre_Gauche.SuspendLayout();
            this.pnl_Liste_Disponible.SuspendLayout();
            this.pnl_Boutons_Droite.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            this.pnl_Titre_Droite.SuspendLayout();


            this.pnl_Reglages_Cadences.SuspendLayout();
            this.pnl_Titre_Bas.SuspendLayout();
            this.TableLayoutPanel2.SuspendLayout();
            this.pnl_Cadences.SuspendLayout();
            this.pnl_Reglages.SuspendLayout();
            this.pnl_Bas.SuspendLayout();
            this.pnl_Lst_Operation.SuspendLayout();
            this.pnl_Top_Operation.SuspendLayout();
            this.pnl_Interne_Top_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Operation
            // 
            this.pnl_Operation.Controls.Add(this.txt_Operation);
            this.pnl_Operation.Controls.Add(this.txt_Unite_Oeuvre);
            this.pnl_Operation.Controls.Add(this.pnl_Top_Machine);
            this.pnl_Operation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Operation.Location = new System.Drawing.Point(182, 0);
            this.pnl_Operation.Name = "pnl_Operation";
            this.pnl_Operation.Size = new System.Drawing.Size(826, 84);
            this.pnl_Operation.TabIndex = 0;
            // 
            // txt_Operation
            // 
            this.txt_Operation.Affiche_Couleur = false;
            this.txt_Operation.AutoCheck = false;
            this.txt_Operation.Autoscaling = true;
            this.txt_Operation.BoxLeft = 245;
            this.txt_Operation.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Operation.Code_Localisation = "";
            this.txt_Operation.Couleur = System.Drawing.Color.White;
            this.txt_Operation.Couleur_Fond = System.Drawing.SystemColors.Control;
            this.txt_Operation.Couleur_Selection = System.Drawing.Color.LightSkyBlue;
            this.txt_Operation.Filtre_Permanent = "";
            this.txt_Operation.FontLibelleComplementaire = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Operation.KeepRbtnSpace = false;
            this.txt_Operation.Label_Texte = "Opération";
            this.txt_Operation.LabelText = "Opération";
            this.txt_Operation.LbtnEnabled = false;
            this.txt_Operation.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Operation.LbtnImage")));
            this.txt_Operation.LbtnVisible = true;
            this.txt_Operation.LibelleBoxText_Width = 170;
            this.txt_Operation.LibelleSeul = false;
            this.txt_Operation.Location = new System.Drawing.Point(8, 32);
            this.txt_Operation.Name = "txt_Operation";
            this.txt_Operation.Nom_Colonne_Couleur = "COULEUR";
            this.txt_Operation.Picker = null;
            this.txt_Operation.ReadOnly = true;
            this.txt_Operation.Selectionnable = false;
            this.txt_Operation.Selectionner = false;
            this.txt_Operation.Size = new System.Drawing.Size(544, 20);
            this.txt_Operation.Source = null;
            this.txt_Operation.TabIndex = 4;
            this.txt_Operation.TitrePicker = "";
            // 
            // txt_Unite_Oeuvre
            // 
            this.txt_Unite_Oeuvre.Affiche_Couleur = false;
            this.txt_Unite_Oeuvre.AutoCheck = false;
            this.txt_Unite_Oeuvre.Autoscaling = true;
            this.txt_Unite_Oeuvre.BoxLeft = 245;
            this.txt_Unite_Oeuvre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Unite_Oeuvre.Code_Localisation = "";
            this.txt_Unite_Oeuvre.Couleur = System.Drawing.Color.White;
            this.txt_Unite_Oeuvre.Couleur_Fond = System.Drawing.SystemColors.Control;
            this.txt_Unite_Oeuvre.Couleur_Selection = System.Drawing.Color.LightSkyBlue;
            this.txt_Unite_Oeuvre.Filtre_Permanent = "";
            this.txt_Unite_Oeuvre.FontLibelleComplementaire = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Unite_Oeuvre.KeepRbtnSpace = false;
            this.txt_Unite_Oeuvre.Label_Texte = "Unité d\'œuvre";
            this.txt_Unite_Oeuvre.LabelText = "Unité d\'œuvre";
            this.txt_Unite_Oeuvre.LbtnEnabled = false;
            this.txt_Unite_Oeuvre.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Unite_Oeuvre.LbtnImage")));
            this.txt_Unite_Oeuvre.LbtnVisible = true;
            this.txt_Unite_Oeuvre.LibelleBoxText_Width = 170;
            this.txt_Unite_Oeuvre.LibelleSeul = false;
            this.txt_Unite_Oeuvre.Location = new System.Drawing.Point(8, 58);
            this.txt_Unite_Oeuvre.Name = "txt_Unite_Oeuvre";
            this.txt_Unite_Oeuvre.Nom_Colonne_Couleur = "COULEUR";
            this.txt_Unite_Oeuvre.Picker = null;
            this.txt_Unite_Oeuvre.ReadOnly = true;
            this.txt_Unite_Oeuvre.Selectionnable = false;
            this.txt_Unite_Oeuvre.Selectionner = false;
            this.txt_Unite_Oeuvre.Size = new System.Drawing.Size(542, 20);
            this.txt_Unite_Oeuvre.Source = null;
            this.txt_Unite_Oeuvre.TabIndex = 3;
            this.txt_Unite_Oeuvre.TitrePicker = "";
            // 
            // pnl_Top_Machine
            // 
            this.pnl_Top_Machine.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnl_Top_Machine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Top_Machine.Controls.Add(this.lbl_Titre_Machine);
            this.pnl_Top_Machine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top_Machine.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top_Machine.Name = "pnl_Top_Machine";
            this.pnl_Top_Machine.Size = new System.Drawing.Size(826, 25);
            this.pnl_Top_Machine.TabIndex = 2;
            // 
            // lbl_Titre_Machine
            // 
            this.lbl_Titre_Machine.AutoSize = true;
            this.lbl_Titre_Machine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.lbl_Titre_Machine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Titre_Machine.Location = new System.Drawing.Point(4, 4);
            this.lbl_Titre_Machine.Name = "lbl_Titre_Machine";
            this.lbl_Titre_Machine.Size = new System.Drawing.Size(48, 16);
            this.lbl_Titre_Machine.TabIndex = 0;
            this.lbl_Titre_Machine.Text = "Label1";
            // 
            // pnl_Listes
            // 
            this.pnl_Listes.Controls.Add(this.TableLayoutPanel1);
            this.pnl_Listes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Listes.Location = new System.Drawing.Point(182, 84);
            this.pnl_Listes.Name = "pnl_Listes";
            this.pnl_Listes.Size = new System.Drawing.Size(826, 210);
            this.pnl_Listes.TabIndex = 1;
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40f));
            this.TableLayoutPanel1.Controls.Add(this.pnl_Liste_Compatible, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.pnl_Liste_Disponible, 1, 0);
            this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 210f));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(826, 210);
            this.TableLayoutPanel1.TabIndex = 0;
            // 
            // pnl_Liste_Compatible
            // 
            this.pnl_Liste_Compatible.Controls.Add(this.trv_Machines_Compatibles);
            this.pnl_Liste_Compatible.Controls.Add(this.pnl_Bouton_Gauche);
            this.pnl_Liste_Compatible.Controls.Add(this.pnl_Titre_Gauche);
            this.pnl_Liste_Compatible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Liste_Compatible.Location = new System.Drawing.Point(3, 3);
            this.pnl_Liste_Compatible.Name = "pnl_Liste_Compatible";
            this.pnl_Liste_Compatible.Size = new System.Drawing.Size(489, 204);
            this.pnl_Liste_Compatible.TabIndex = 0;
            // 
            // trv_Machines_Compatibles
            // 
            this.trv_Machines_Compatibles.AllowDrop = true;
            this.trv_Machines_Compatibles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trv_Machines_Compatibles.Location = new System.Drawing.Point(0, 54);
            this.trv_Machines_Compatibles.Name = "trv_Machines_Compatibles";
            this.trv_Machines_Compatibles.SelectedNodesList = ((System.Collections.Generic.List<TreeNode>)(resources.GetObject("trv_Machines_Compatibles.SelectedNodesList")));
            this.trv_Machines_Compatibles.Size = new System.Drawing.Size(489, 150);
            this.trv_Machines_Compatibles.TabIndex = 2;
            // 
            // pnl_Bouton_Gauche
            // 
            this.pnl_Bouton_Gauche.Controls.Add(this._ts_bar_Compatible);
            this.pnl_Bouton_Gauche.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Bouton_Gauche.Location = new System.Drawing.Point(0, 25);
            this.pnl_Bouton_Gauche.Name = "pnl_Bouton_Gauche";
            this.pnl_Bouton_Gauche.Size = new System.Drawing.Size(489, 29);
            this.pnl_Bouton_Gauche.TabIndex = 1;
            // 
            // _ts_bar_Compatible
            // 
            this._ts_bar_Compatible.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._ts_bar_Compatible.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_btn_Supprimer_Machine,
            this.ts_btn_Modifier_Machine,
            this.ToolStripSeparator1,
            this._ts_btn_Supprimer_Famille,
            this._ts_btn_Modifier_Famille,
            this._ts_btn_Nouvelle_Famille});
            this._ts_bar_Compatible.Location = new System.Drawing.Point(0, 0);
            this._ts_bar_Compatible.Name = "_ts_bar_Compatible";
            this._ts_bar_Compatible.Size = new System.Drawing.Size(489, 25);
            this._ts_bar_Compatible.TabIndex = 35;
            // 
            // ts_btn_Supprimer_Machine
            // 
            this.ts_btn_Supprimer_Machine.Alignment = ToolStripItemAlignment.Right;
            this.ts_btn_Supprimer_Machine.Image = My.Resources.Images.fleche_droite_verte_16;
            this.ts_btn_Supprimer_Machine.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ts_btn_Supprimer_Machine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_btn_Supprimer_Machine.Name = "ts_btn_Supprimer_Machine";
            this.ts_btn_Supprimer_Machine.Size = new System.Drawing.Size(110, 22);
            this.ts_btn_Supprimer_Machine.Text = "Retirer machine";
            this.ts_btn_Supprimer_Machine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ts_btn_Modifier_Machine
            // 
            this.ts_btn_Modifier_Machine.Alignment = ToolStripItemAlignment.Right;
            this.ts_btn_Modifier_Machine.Image = My.Resources.Images.machine_16;
            this.ts_btn_Modifier_Machine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_btn_Modifier_Machine.Name = "ts_btn_Modifier_Machine";
            this.ts_btn_Modifier_Machine.Size = new System.Drawing.Size(121, 22);
            this.ts_btn_Modifier_Machine.Text = "Modifier machine";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Alignment = ToolStripItemAlignment.Right;
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // _ts_btn_Supprimer_Famille
            // 
            this._ts_btn_Supprimer_Famille.Alignment = ToolStripItemAlignment.Right;
            this._ts_btn_Supprimer_Famille.Image = My.Resources.Images.fichier_supp_16;
            this._ts_btn_Supprimer_Famille.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ts_btn_Supprimer_Famille.Margin = new System.Windows.Forms.Padding(0);
            this._ts_btn_Supprimer_Famille.Name = "_ts_btn_Supprimer_Famille";
            this._ts_btn_Supprimer_Famille.Overflow = ToolStripItemOverflow.Never;
            this._ts_btn_Supprimer_Famille.Size = new System.Drawing.Size(82, 25);
            this._ts_btn_Supprimer_Famille.Text = "Supprimer";
            // 
            // _ts_btn_Modifier_Famille
            // 
            this._ts_btn_Modifier_Famille.Alignment = ToolStripItemAlignment.Right;
            this._ts_btn_Modifier_Famille.Image = My.Resources.Images.crayon_16;
            this._ts_btn_Modifier_Famille.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ts_btn_Modifier_Famille.Name = "_ts_btn_Modifier_Famille";
            this._ts_btn_Modifier_Famille.Overflow = ToolStripItemOverflow.Never;
            this._ts_btn_Modifier_Famille.Size = new System.Drawing.Size(72, 22);
            this._ts_btn_Modifier_Famille.Text = "Modifier";
            // 
            // _ts_btn_Nouvelle_Famille
            // 
            this._ts_btn_Nouvelle_Famille.Alignment = ToolStripItemAlignment.Right;
            this._ts_btn_Nouvelle_Famille.Image = My.Resources.Images.fichier_plus_16;
            this._ts_btn_Nouvelle_Famille.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ts_btn_Nouvelle_Famille.Name = "_ts_btn_Nouvelle_Famille";
            this._ts_btn_Nouvelle_Famille.Overflow = ToolStripItemOverflow.Never;
            this._ts_btn_Nouvelle_Famille.Size = new System.Drawing.Size(75, 22);
            this._ts_btn_Nouvelle_Famille.Text = "Nouveau";
            // 
            // pnl_Titre_Gauche
            // 
            this.pnl_Titre_Gauche.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnl_Titre_Gauche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Titre_Gauche.Controls.Add(this.lbl_Titre_Gauche);
            this.pnl_Titre_Gauche.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Titre_Gauche.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Titre_Gauche.Location = new System.Drawing.Point(0, 0);
            this.pnl_Titre_Gauche.Name = "pnl_Titre_Gauche";
            this.pnl_Titre_Gauche.Size = new System.Drawing.Size(489, 25);
            this.pnl_Titre_Gauche.TabIndex = 0;
            // 
            // lbl_Titre_Gauche
            // 
            this.lbl_Titre_Gauche.AutoSize = true;
            this.lbl_Titre_Gauche.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.lbl_Titre_Gauche.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Titre_Gauche.Location = new System.Drawing.Point(4, 4);
            this.lbl_Titre_Gauche.Name = "lbl_Titre_Gauche";
            this.lbl_Titre_Gauche.Size = new System.Drawing.Size(48, 16);
            this.lbl_Titre_Gauche.TabIndex = 0;
            this.lbl_Titre_Gauche.Text = "Label1";
            // 
            // pnl_Liste_Disponible
            // 
            this.pnl_Liste_Disponible.Controls.Add(this.trv_Machine_Disponibles);
            this.pnl_Liste_Disponible.Controls.Add(this.pnl_Boutons_Droite);
            this.pnl_Liste_Disponible.Controls.Add(this.pnl_Titre_Droite);
            this.pnl_Liste_Disponible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Liste_Disponible.Location = new System.Drawing.Point(498, 3);
            this.pnl_Liste_Disponible.Name = "pnl_Liste_Disponible";
            this.pnl_Liste_Disponible.Size = new System.Drawing.Size(325, 204);
            this.pnl_Liste_Disponible.TabIndex = 1;
            // 
            // trv_Machine_Disponibles
            // 
            this.trv_Machine_Disponibles.AllowDrop = true;
            this.trv_Machine_Disponibles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trv_Machine_Disponibles.HideSelection = false;
            this.trv_Machine_Disponibles.Location = new System.Drawing.Point(0, 54);
            this.trv_Machine_Disponibles.Name = "trv_Machine_Disponibles";
            this.trv_Machine_Disponibles.SelectedNodesList = ((System.Collections.Generic.List<TreeNode>)(resources.GetObject("trv_Machine_Disponibles.SelectedNodesList")));
            this.trv_Machine_Disponibles.Size = new System.Drawing.Size(325, 150);
            this.trv_Machine_Disponibles.TabIndex = 2;
            // 
            // pnl_Boutons_Droite
            // 
            this.pnl_Boutons_Droite.Controls.Add(this.ToolStrip1);
            this.pnl_Boutons_Droite.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Boutons_Droite.Location = new System.Drawing.Point(0, 25);
            this.pnl_Boutons_Droite.Name = "pnl_Boutons_Droite";
            this.pnl_Boutons_Droite.Size = new System.Drawing.Size(325, 29);
            this.pnl_Boutons_Droite.TabIndex = 1;
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_btn_Ajouter_Machine});
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(325, 25);
            this.ToolStrip1.TabIndex = 1;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // ts_btn_Ajouter_Machine
            // 
            this.ts_btn_Ajouter_Machine.Alignment = ToolStripItemAlignment.Right;
            this.ts_btn_Ajouter_Machine.Image = My.Resources.Images.fleche_gauche_verte_16;
            this.ts_btn_Ajouter_Machine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_btn_Ajouter_Machine.Name = "ts_btn_Ajouter_Machine";
            this.ts_btn_Ajouter_Machine.Size = new System.Drawing.Size(115, 22);
            this.ts_btn_Ajouter_Machine.Text = "Ajouter machine";
            // 
            // pnl_Titre_Droite
            // 
            this.pnl_Titre_Droite.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnl_Titre_Droite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Titre_Droite.Controls.Add(this.lbl_Titre_Droite);
            this.pnl_Titre_Droite.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Titre_Droite.Location = new System.Drawing.Point(0, 0);
            this.pnl_Titre_Droite.Name = "pnl_Titre_Droite";
            this.pnl_Titre_Droite.Size = new System.Drawing.Size(325, 25);
            this.pnl_Titre_Droite.TabIndex = 0;
            // 
            // lbl_Titre_Droite
            // 
            this.lbl_Titre_Droite.AutoSize = true;
            this.lbl_Titre_Droite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.lbl_Titre_Droite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Titre_Droite.Location = new System.Drawing.Point(4, 4);
            this.lbl_Titre_Droite.Name = "lbl_Titre_Droite";
            this.lbl_Titre_Droite.Size = new System.Drawing.Size(48, 16);
            this.lbl_Titre_Droite.TabIndex = 0;
            this.lbl_Titre_Droite.Text = "Label2";
            // 
            // pnl_Reglages_Cadences
            // 
            this.pnl_Reglages_Cadences.Controls.Add(this.pnl_Titre_Bas);
            this.pnl_Reglages_Cadences.Controls.Add(this.TableLayoutPanel2);
            this.pnl_Reglages_Cadences.Controls.Add(this.lbl_Non_Automatique);
            this.pnl_Reglages_Cadences.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Reglages_Cadences.Location = new System.Drawing.Point(182, 294);
            this.pnl_Reglages_Cadences.Name = "pnl_Reglages_Cadences";
            this.pnl_Reglages_Cadences.Size = new System.Drawing.Size(826, 305);
            this.pnl_Reglages_Cadences.TabIndex = 3;
            // 
            // pnl_Titre_Bas
            // 
            this.pnl_Titre_Bas.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnl_Titre_Bas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Titre_Bas.Controls.Add(this.lbl_Titre_Bas);
            this.pnl_Titre_Bas.Controls.Add(this.btn_Copier_Vers);
            this.pnl_Titre_Bas.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Titre_Bas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Titre_Bas.Location = new System.Drawing.Point(0, 0);
            this.pnl_Titre_Bas.Name = "pnl_Titre_Bas";
            this.pnl_Titre_Bas.Size = new System.Drawing.Size(826, 25);
            this.pnl_Titre_Bas.TabIndex = 1;
            // 
            // lbl_Titre_Bas
            // 
            this.lbl_Titre_Bas.AutoSize = true;
            this.lbl_Titre_Bas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.lbl_Titre_Bas.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Titre_Bas.Location = new System.Drawing.Point(4, 4);
            this.lbl_Titre_Bas.Name = "lbl_Titre_Bas";
            this.lbl_Titre_Bas.Size = new System.Drawing.Size(48, 16);
            this.lbl_Titre_Bas.TabIndex = 0;
            this.lbl_Titre_Bas.Text = "Label1";
            // 
            // btn_Copier_Vers
            // 
            this.btn_Copier_Vers.Location = new System.Drawing.Point(716, 0);
            this.btn_Copier_Vers.Name = "btn_Copier_Vers";
            this.btn_Copier_Vers.Size = new System.Drawing.Size(97, 23);
            this.btn_Copier_Vers.TabIndex = 0;
            this.btn_Copier_Vers.Text = "Copier vers …";
            this.btn_Copier_Vers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Copier_Vers.UseVisualStyleBackColor = true;
            // 
            // TableLayoutPanel2
            // 
            this.TableLayoutPanel2.ColumnCount = 2;
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.42615f));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.57385f));
            this.TableLayoutPanel2.Controls.Add(this.pnl_Cadences, 1, 0);
            this.TableLayoutPanel2.Controls.Add(this.pnl_Reglages, 0, 0);
            this.TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.RowCount = 1;
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.TableLayoutPanel2.Size = new System.Drawing.Size(826, 305);
            this.TableLayoutPanel2.TabIndex = 2;
            // 
            // pnl_Cadences
            // 
            this.pnl_Cadences.Controls.Add(this.chk_Expert_Cadence);
            this.pnl_Cadences.Controls.Add(this.txt_Expert_Cadence);
            this.pnl_Cadences.Controls.Add(this.lin_Cadence_Machine);
            this.pnl_Cadences.Controls.Add(this.lin_Cadence_Operation);
            this.pnl_Cadences.Controls.Add(this.btn_Cadence_Plage_2_Tech);
            this.pnl_Cadences.Controls.Add(this.btn_Cadence_Plage_1_Tech);
            this.pnl_Cadences.Controls.Add(this.btn_Cadence_Plage);
            this.pnl_Cadences.Controls.Add(this.rdo_Cadence_Plage_2_Tech);
            this.pnl_Cadences.Controls.Add(this.rdo_Cadence_Plage_1_Tech);
            this.pnl_Cadences.Controls.Add(this.rdo_Cadence_Plage);
            this.pnl_Cadences.Controls.Add(this.txt_Cadence_Impose);
            this.pnl_Cadences.Controls.Add(this.rdo_Cadence_Impose);
            this.pnl_Cadences.Controls.Add(this.chk_Cadence_Impose);
            this.pnl_Cadences.Controls.Add(this.txt_Cadence_Defaut);
            this.pnl_Cadences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Cadences.Location = new System.Drawing.Point(403, 3);
            this.pnl_Cadences.Name = "pnl_Cadences";
            this.pnl_Cadences.Size = new System.Drawing.Size(420, 299);
            this.pnl_Cadences.TabIndex = 1;
            // 
            // chk_Expert_Cadence
            // 
            this.chk_Expert_Cadence.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Expert_Cadence.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Expert_Cadence.ImageList = null;
            this.chk_Expert_Cadence.LabelAutoSize = false;
            this.chk_Expert_Cadence.Location = new System.Drawing.Point(7, 242);
            this.chk_Expert_Cadence.Name = "chk_Expert_Cadence";
            this.chk_Expert_Cadence.Size = new System.Drawing.Size(179, 20);
            this.chk_Expert_Cadence.TabIndex = 18;
            // 
            // txt_Expert_Cadence
            // 
            this.txt_Expert_Cadence.Autoscaling = true;
            this.txt_Expert_Cadence.BoxWidth = 160;
            this.txt_Expert_Cadence.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Expert_Cadence.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Expert_Cadence.LbtnImage")));
            this.txt_Expert_Cadence.LbtnVisible = true;
            this.txt_Expert_Cadence.Location = new System.Drawing.Point(192, 242);
            this.txt_Expert_Cadence.Name = "txt_Expert_Cadence";
            this.txt_Expert_Cadence.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Expert_Cadence.Rbtn2Image")));
            this.txt_Expert_Cadence.Rbtn2Visible = true;
            this.txt_Expert_Cadence.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Expert_Cadence.RbtnImage")));
            this.txt_Expert_Cadence.RbtnVisible = true;
            this.txt_Expert_Cadence.ReadOnly = true;
            this.txt_Expert_Cadence.ShowTooltipOnText = true;
            this.txt_Expert_Cadence.Size = new System.Drawing.Size(219, 20);
            this.txt_Expert_Cadence.TabIndex = 17;
            this.txt_Expert_Cadence.ToolTipLButton = "";
            this.txt_Expert_Cadence.ToolTipRButton = "";
            this.txt_Expert_Cadence.ToolTipRButton2 = "";
            // 
            // lin_Cadence_Machine
            // 
            this.lin_Cadence_Machine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lin_Cadence_Machine.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lin_Cadence_Machine.Location = new System.Drawing.Point(8, 5);
            this.lin_Cadence_Machine.Name = "lin_Cadence_Machine";
            this.lin_Cadence_Machine.Size = new System.Drawing.Size(408, 19);
            this.lin_Cadence_Machine.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.lin_Cadence_Machine.TabIndex = 16;
            this.lin_Cadence_Machine.TabStop = false;
            this.lin_Cadence_Machine.Text = "Pour cette machine";
            // 
            // lin_Cadence_Operation
            // 
            this.lin_Cadence_Operation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lin_Cadence_Operation.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lin_Cadence_Operation.Location = new System.Drawing.Point(8, 55);
            this.lin_Cadence_Operation.Name = "lin_Cadence_Operation";
            this.lin_Cadence_Operation.Size = new System.Drawing.Size(408, 19);
            this.lin_Cadence_Operation.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.lin_Cadence_Operation.TabIndex = 15;
            this.lin_Cadence_Operation.TabStop = false;
            this.lin_Cadence_Operation.Text = "Pour cette opération";
            // 
            // btn_Cadence_Plage_2_Tech
            // 
            this.btn_Cadence_Plage_2_Tech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cadence_Plage_2_Tech.Location = new System.Drawing.Point(356, 213);
            this.btn_Cadence_Plage_2_Tech.Name = "btn_Cadence_Plage_2_Tech";
            this.btn_Cadence_Plage_2_Tech.Size = new System.Drawing.Size(55, 23);
            this.btn_Cadence_Plage_2_Tech.TabIndex = 14;
            this.btn_Cadence_Plage_2_Tech.Text = "Saisie";
            this.btn_Cadence_Plage_2_Tech.UseVisualStyleBackColor = true;
            // 
            // btn_Cadence_Plage_1_Tech
            // 
            this.btn_Cadence_Plage_1_Tech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cadence_Plage_1_Tech.Location = new System.Drawing.Point(356, 172);
            this.btn_Cadence_Plage_1_Tech.Name = "btn_Cadence_Plage_1_Tech";
            this.btn_Cadence_Plage_1_Tech.Size = new System.Drawing.Size(55, 23);
            this.btn_Cadence_Plage_1_Tech.TabIndex = 13;
            this.btn_Cadence_Plage_1_Tech.Text = "Saisie";
            this.btn_Cadence_Plage_1_Tech.UseVisualStyleBackColor = true;
            // 
            // btn_Cadence_Plage
            // 
            this.btn_Cadence_Plage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cadence_Plage.Location = new System.Drawing.Point(356, 135);
            this.btn_Cadence_Plage.Name = "btn_Cadence_Plage";
            this.btn_Cadence_Plage.Size = new System.Drawing.Size(55, 23);
            this.btn_Cadence_Plage.TabIndex = 12;
            this.btn_Cadence_Plage.Text = "Saisie";
            this.btn_Cadence_Plage.UseVisualStyleBackColor = true;
            // 
            // rdo_Cadence_Plage_2_Tech
            // 
            this.rdo_Cadence_Plage_2_Tech.Location = new System.Drawing.Point(31, 206);
            this.rdo_Cadence_Plage_2_Tech.Name = "rdo_Cadence_Plage_2_Tech";
            this.rdo_Cadence_Plage_2_Tech.Size = new System.Drawing.Size(296, 30);
            this.rdo_Cadence_Plage_2_Tech.TabIndex = 11;
            this.rdo_Cadence_Plage_2_Tech.TabStop = true;
            this.rdo_Cadence_Plage_2_Tech.Text = "Cadence par plage de quantité et dépendant de deux éléments technique :";
            this.rdo_Cadence_Plage_2_Tech.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdo_Cadence_Plage_2_Tech.UseVisualStyleBackColor = true;
            // 
            // rdo_Cadence_Plage_1_Tech
            // 
            this.rdo_Cadence_Plage_1_Tech.Location = new System.Drawing.Point(31, 165);
            this.rdo_Cadence_Plage_1_Tech.Name = "rdo_Cadence_Plage_1_Tech";
            this.rdo_Cadence_Plage_1_Tech.Size = new System.Drawing.Size(296, 36);
            this.rdo_Cadence_Plage_1_Tech.TabIndex = 10;
            this.rdo_Cadence_Plage_1_Tech.TabStop = true;
            this.rdo_Cadence_Plage_1_Tech.Text = "Cadence par plage de quantité et dépendant d\'un élément technique :";
            this.rdo_Cadence_Plage_1_Tech.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdo_Cadence_Plage_1_Tech.UseCompatibleTextRendering = true;
            this.rdo_Cadence_Plage_1_Tech.UseVisualStyleBackColor = true;
            // 
            // rdo_Cadence_Plage
            // 
            this.rdo_Cadence_Plage.Location = new System.Drawing.Point(31, 137);
            this.rdo_Cadence_Plage.Name = "rdo_Cadence_Plage";
            this.rdo_Cadence_Plage.Size = new System.Drawing.Size(296, 18);
            this.rdo_Cadence_Plage.TabIndex = 9;
            this.rdo_Cadence_Plage.TabStop = true;
            this.rdo_Cadence_Plage.Text = "Cadence par plage de quantité :";
            this.rdo_Cadence_Plage.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdo_Cadence_Plage.UseCompatibleTextRendering = true;
            this.rdo_Cadence_Plage.UseVisualStyleBackColor = true;
            // 
            // txt_Cadence_Impose
            // 
            this.txt_Cadence_Impose.Autoscaling = true;
            this.txt_Cadence_Impose.BoxDataType = CalreVo.Controls.eUniteBoxDataType.Integer;
            this.txt_Cadence_Impose.BoxLeft = 1;
            this.txt_Cadence_Impose.BoxText = "0";
            this.txt_Cadence_Impose.BoxVisible = true;
            this.txt_Cadence_Impose.BoxWidth = 75;
            this.txt_Cadence_Impose.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Cadence_Impose.LabelUnite = "";
            this.txt_Cadence_Impose.Location = new System.Drawing.Point(237, 99);
            this.txt_Cadence_Impose.Name = "txt_Cadence_Impose";
            this.txt_Cadence_Impose.Size = new System.Drawing.Size(189, 20);
            this.txt_Cadence_Impose.TabIndex = 8;
            this.txt_Cadence_Impose.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Cadence_Impose.ThousandsVisible = true;
            this.txt_Cadence_Impose.Valeur = 0;
            this.txt_Cadence_Impose.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYesHide;
            // 
            // rdo_Cadence_Impose
            // 
            this.rdo_Cadence_Impose.AutoSize = true;
            this.rdo_Cadence_Impose.Location = new System.Drawing.Point(31, 103);
            this.rdo_Cadence_Impose.Name = "rdo_Cadence_Impose";
            this.rdo_Cadence_Impose.Size = new System.Drawing.Size(116, 17);
            this.rdo_Cadence_Impose.TabIndex = 7;
            this.rdo_Cadence_Impose.TabStop = true;
            this.rdo_Cadence_Impose.Text = "Cadence imposée :";
            this.rdo_Cadence_Impose.UseVisualStyleBackColor = true;
            // 
            // chk_Cadence_Impose
            // 
            this.chk_Cadence_Impose.AutoSize = true;
            this.chk_Cadence_Impose.Location = new System.Drawing.Point(7, 80);
            this.chk_Cadence_Impose.Name = "chk_Cadence_Impose";
            this.chk_Cadence_Impose.Size = new System.Drawing.Size(129, 17);
            this.chk_Cadence_Impose.TabIndex = 2;
            this.chk_Cadence_Impose.Text = "Imposer une cadence";
            this.chk_Cadence_Impose.UseVisualStyleBackColor = true;
            // 
            // txt_Cadence_Defaut
            // 
            this.txt_Cadence_Defaut.Autoscaling = true;
            this.txt_Cadence_Defaut.BoxDataType = CalreVo.Controls.eUniteBoxDataType.Integer;
            this.txt_Cadence_Defaut.BoxLeft = 231;
            this.txt_Cadence_Defaut.BoxText = "0";
            this.txt_Cadence_Defaut.BoxVisible = true;
            this.txt_Cadence_Defaut.BoxWidth = 75;
            this.txt_Cadence_Defaut.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Cadence_Defaut.LabelText = "Cadence moyenne par défaut :";
            this.txt_Cadence_Defaut.LabelUnite = "Mètres linéaires/h";
            this.txt_Cadence_Defaut.Location = new System.Drawing.Point(7, 27);
            this.txt_Cadence_Defaut.Name = "txt_Cadence_Defaut";
            this.txt_Cadence_Defaut.ReadOnly = true;
            this.txt_Cadence_Defaut.Size = new System.Drawing.Size(413, 20);
            this.txt_Cadence_Defaut.TabIndex = 1;
            this.txt_Cadence_Defaut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Cadence_Defaut.ThousandsVisible = true;
            this.txt_Cadence_Defaut.Valeur = 0;
            // 
            // pnl_Reglages
            // 
            this.pnl_Reglages.Controls.Add(this.chk_Expert_Reglage);
            this.pnl_Reglages.Controls.Add(this.txt_Expert_Reglage);
            this.pnl_Reglages.Controls.Add(this.lin_Reglage_Machine);
            this.pnl_Reglages.Controls.Add(this.lin_Reglage_Operation);
            this.pnl_Reglages.Controls.Add(this.btn_Saisie_Reglage_2_Tech);
            this.pnl_Reglages.Controls.Add(this.btn_Saisie_Reglage_1_tech);
            this.pnl_Reglages.Controls.Add(this.txt_Reglage_Impose);
            this.pnl_Reglages.Controls.Add(this.rdo_Reglage_2_Tech);
            this.pnl_Reglages.Controls.Add(this.rdo_Reglage_1_Tech);
            this.pnl_Reglages.Controls.Add(this.rdo_Reglage_Imposer);
            this.pnl_Reglages.Controls.Add(this.chk_Reglage_Impose);
            this.pnl_Reglages.Controls.Add(this.txt_Reglage_defaut);
            this.pnl_Reglages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Reglages.Location = new System.Drawing.Point(3, 3);
            this.pnl_Reglages.Name = "pnl_Reglages";
            this.pnl_Reglages.Size = new System.Drawing.Size(394, 299);
            this.pnl_Reglages.TabIndex = 0;
            // 
            // chk_Expert_Reglage
            // 
            this.chk_Expert_Reglage.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Expert_Reglage.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Expert_Reglage.ImageList = null;
            this.chk_Expert_Reglage.LabelAutoSize = false;
            this.chk_Expert_Reglage.Location = new System.Drawing.Point(9, 242);
            this.chk_Expert_Reglage.Name = "chk_Expert_Reglage";
            this.chk_Expert_Reglage.Size = new System.Drawing.Size(151, 20);
            this.chk_Expert_Reglage.TabIndex = 12;
            // 
            // txt_Expert_Reglage
            // 
            this.txt_Expert_Reglage.Autoscaling = true;
            this.txt_Expert_Reglage.BoxWidth = 160;
            this.txt_Expert_Reglage.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Expert_Reglage.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Expert_Reglage.LbtnImage")));
            this.txt_Expert_Reglage.LbtnVisible = true;
            this.txt_Expert_Reglage.Location = new System.Drawing.Point(166, 242);
            this.txt_Expert_Reglage.Name = "txt_Expert_Reglage";
            this.txt_Expert_Reglage.Rbtn2Image = ((System.Drawing.Image)(resources.GetObject("txt_Expert_Reglage.Rbtn2Image")));
            this.txt_Expert_Reglage.Rbtn2Visible = true;
            this.txt_Expert_Reglage.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Expert_Reglage.RbtnImage")));
            this.txt_Expert_Reglage.RbtnVisible = true;
            this.txt_Expert_Reglage.ReadOnly = true;
            this.txt_Expert_Reglage.ShowTooltipOnText = true;
            this.txt_Expert_Reglage.Size = new System.Drawing.Size(218, 20);
            this.txt_Expert_Reglage.TabIndex = 11;
            this.txt_Expert_Reglage.ToolTipLButton = "";
            this.txt_Expert_Reglage.ToolTipRButton = "";
            this.txt_Expert_Reglage.ToolTipRButton2 = "";
            // 
            // lin_Reglage_Machine
            // 
            this.lin_Reglage_Machine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lin_Reglage_Machine.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lin_Reglage_Machine.Location = new System.Drawing.Point(3, 3);
            this.lin_Reglage_Machine.Name = "lin_Reglage_Machine";
            this.lin_Reglage_Machine.Size = new System.Drawing.Size(383, 19);
            this.lin_Reglage_Machine.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.lin_Reglage_Machine.TabIndex = 10;
            this.lin_Reglage_Machine.TabStop = false;
            this.lin_Reglage_Machine.Text = "Pour cette machine";
            // 
            // lin_Reglage_Operation
            // 
            this.lin_Reglage_Operation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lin_Reglage_Operation.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lin_Reglage_Operation.Location = new System.Drawing.Point(2, 55);
            this.lin_Reglage_Operation.Name = "lin_Reglage_Operation";
            this.lin_Reglage_Operation.Size = new System.Drawing.Size(383, 19);
            this.lin_Reglage_Operation.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.lin_Reglage_Operation.TabIndex = 9;
            this.lin_Reglage_Operation.TabStop = false;
            this.lin_Reglage_Operation.Text = "Pour cette opération";
            // 
            // btn_Saisie_Reglage_2_Tech
            // 
            this.btn_Saisie_Reglage_2_Tech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Saisie_Reglage_2_Tech.Location = new System.Drawing.Point(332, 172);
            this.btn_Saisie_Reglage_2_Tech.Name = "btn_Saisie_Reglage_2_Tech";
            this.btn_Saisie_Reglage_2_Tech.Size = new System.Drawing.Size(55, 23);
            this.btn_Saisie_Reglage_2_Tech.TabIndex = 8;
            this.btn_Saisie_Reglage_2_Tech.Text = "Saisie";
            this.btn_Saisie_Reglage_2_Tech.UseVisualStyleBackColor = true;
            // 
            // btn_Saisie_Reglage_1_tech
            // 
            this.btn_Saisie_Reglage_1_tech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Saisie_Reglage_1_tech.Location = new System.Drawing.Point(330, 135);
            this.btn_Saisie_Reglage_1_tech.Name = "btn_Saisie_Reglage_1_tech";
            this.btn_Saisie_Reglage_1_tech.Size = new System.Drawing.Size(56, 23);
            this.btn_Saisie_Reglage_1_tech.TabIndex = 7;
            this.btn_Saisie_Reglage_1_tech.Text = "Saisie";
            this.btn_Saisie_Reglage_1_tech.UseVisualStyleBackColor = true;
            // 
            // txt_Reglage_Impose
            // 
            this.txt_Reglage_Impose.Autoscaling = true;
            this.txt_Reglage_Impose.BoxLeft = 1;
            this.txt_Reglage_Impose.BoxVisible = true;
            this.txt_Reglage_Impose.BoxWidth = 75;
            this.txt_Reglage_Impose.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Reglage_Impose.Location = new System.Drawing.Point(259, 99);
            this.txt_Reglage_Impose.Name = "txt_Reglage_Impose";
            this.txt_Reglage_Impose.Size = new System.Drawing.Size(96, 20);
            this.txt_Reglage_Impose.TabIndex = 6;
            this.txt_Reglage_Impose.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Reglage_Impose.Valeur = null;
            // 
            // rdo_Reglage_2_Tech
            // 
            this.rdo_Reglage_2_Tech.Location = new System.Drawing.Point(31, 167);
            this.rdo_Reglage_2_Tech.Name = "rdo_Reglage_2_Tech";
            this.rdo_Reglage_2_Tech.Size = new System.Drawing.Size(293, 33);
            this.rdo_Reglage_2_Tech.TabIndex = 4;
            this.rdo_Reglage_2_Tech.TabStop = true;
            this.rdo_Reglage_2_Tech.Text = "Temps de réglage dépendant de deux \r\néléments techniques :  ";
            this.rdo_Reglage_2_Tech.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdo_Reglage_2_Tech.UseVisualStyleBackColor = true;
            // 
            // rdo_Reglage_1_Tech
            // 
            this.rdo_Reglage_1_Tech.Location = new System.Drawing.Point(31, 131);
            this.rdo_Reglage_1_Tech.Name = "rdo_Reglage_1_Tech";
            this.rdo_Reglage_1_Tech.Size = new System.Drawing.Size(293, 31);
            this.rdo_Reglage_1_Tech.TabIndex = 3;
            this.rdo_Reglage_1_Tech.TabStop = true;
            this.rdo_Reglage_1_Tech.Text = "Temps de réglage dépendant d\'un \r\nélément technique :";
            this.rdo_Reglage_1_Tech.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdo_Reglage_1_Tech.UseVisualStyleBackColor = true;
            // 
            // rdo_Reglage_Imposer
            // 
            this.rdo_Reglage_Imposer.AutoSize = true;
            this.rdo_Reglage_Imposer.Location = new System.Drawing.Point(31, 103);
            this.rdo_Reglage_Imposer.Name = "rdo_Reglage_Imposer";
            this.rdo_Reglage_Imposer.Size = new System.Drawing.Size(155, 17);
            this.rdo_Reglage_Imposer.TabIndex = 2;
            this.rdo_Reglage_Imposer.TabStop = true;
            this.rdo_Reglage_Imposer.Text = "Temps de réglage imposé : ";
            this.rdo_Reglage_Imposer.UseVisualStyleBackColor = true;
            // 
            // chk_Reglage_Impose
            // 
            this.chk_Reglage_Impose.AutoSize = true;
            this.chk_Reglage_Impose.Location = new System.Drawing.Point(9, 80);
            this.chk_Reglage_Impose.Name = "chk_Reglage_Impose";
            this.chk_Reglage_Impose.Size = new System.Drawing.Size(162, 17);
            this.chk_Reglage_Impose.TabIndex = 1;
            this.chk_Reglage_Impose.Text = "Imposer un temps de réglage";
            this.chk_Reglage_Impose.UseVisualStyleBackColor = true;
            // 
            // txt_Reglage_defaut
            // 
            this.txt_Reglage_defaut.Autoscaling = true;
            this.txt_Reglage_defaut.BoxLeft = 256;
            this.txt_Reglage_defaut.BoxVisible = true;
            this.txt_Reglage_defaut.BoxWidth = 75;
            this.txt_Reglage_defaut.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Reglage_defaut.LabelText = "Temps de réglage par défaut :";
            this.txt_Reglage_defaut.Location = new System.Drawing.Point(3, 28);
            this.txt_Reglage_defaut.Name = "txt_Reglage_defaut";
            this.txt_Reglage_defaut.ReadOnly = true;
            this.txt_Reglage_defaut.Size = new System.Drawing.Size(382, 20);
            this.txt_Reglage_defaut.TabIndex = 0;
            this.txt_Reglage_defaut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Reglage_defaut.Valeur = null;
            // 
            // lbl_Non_Automatique
            // 
            this.lbl_Non_Automatique.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Non_Automatique.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.lbl_Non_Automatique.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Non_Automatique.Location = new System.Drawing.Point(0, 0);
            this.lbl_Non_Automatique.Name = "lbl_Non_Automatique";
            this.lbl_Non_Automatique.Size = new System.Drawing.Size(826, 305);
            this.lbl_Non_Automatique.TabIndex = 3;
            this.lbl_Non_Automatique.Text = "xxx Calcul automatique inactifs";
            this.lbl_Non_Automatique.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Non_Automatique.Visible = false;
            // 
            // pnl_Bas
            // 
            this.pnl_Bas.Controls.Add(this.btn_terminer);
            this.pnl_Bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bas.Location = new System.Drawing.Point(182, 599);
            this.pnl_Bas.Name = "pnl_Bas";
            this.pnl_Bas.Size = new System.Drawing.Size(826, 38);
            this.pnl_Bas.TabIndex = 4;
            // 
            // btn_terminer
            // 
            this.btn_terminer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_terminer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_terminer.Location = new System.Drawing.Point(739, 8);
            this.btn_terminer.Name = "btn_terminer";
            this.btn_terminer.Size = new System.Drawing.Size(75, 23);
            this.btn_terminer.TabIndex = 8;
            this.btn_terminer.Text = "Terminer";
            this.btn_terminer.UseVisualStyleBackColor = true;
            // 
            // pnl_Lst_Operation
            // 
            this.pnl_Lst_Operation.Controls.Add(this.lst_Operation);
            this.pnl_Lst_Operation.Controls.Add(this.pnl_Top_Operation);
            this.pnl_Lst_Operation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Lst_Operation.Location = new System.Drawing.Point(0, 0);
            this.pnl_Lst_Operation.Name = "pnl_Lst_Operation";
            this.pnl_Lst_Operation.Size = new System.Drawing.Size(182, 637);
            this.pnl_Lst_Operation.TabIndex = 5;
            // 
            // lst_Operation
            // 
            this.lst_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lst_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_Operation.FormattingEnabled = true;
            this.lst_Operation.Location = new System.Drawing.Point(0, 25);
            this.lst_Operation.Name = "lst_Operation";
            this.lst_Operation.Size = new System.Drawing.Size(182, 612);
            this.lst_Operation.TabIndex = 2;
            // 
            // pnl_Top_Operation
            // 
            this.pnl_Top_Operation.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnl_Top_Operation.Controls.Add(this.pnl_Interne_Top_Operation);
            this.pnl_Top_Operation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top_Operation.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top_Operation.Name = "pnl_Top_Operation";
            this.pnl_Top_Operation.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.pnl_Top_Operation.Size = new System.Drawing.Size(182, 25);
            this.pnl_Top_Operation.TabIndex = 1;
            // 
            // pnl_Interne_Top_Operation
            // 
            this.pnl_Interne_Top_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Interne_Top_Operation.Controls.Add(this.lbl_Ressource);
            this.pnl_Interne_Top_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Interne_Top_Operation.Location = new System.Drawing.Point(0, 0);
            this.pnl_Interne_Top_Operation.Name = "pnl_Interne_Top_Operation";
            this.pnl_Interne_Top_Operation.Size = new System.Drawing.Size(179, 25);
            this.pnl_Interne_Top_Operation.TabIndex = 1;
            // 
            // lbl_Ressource
            // 
            this.lbl_Ressource.BackColor = System.Drawing.Color.LightSkyBlue;
            this.lbl_Ressource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Ressource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            this.lbl_Ressource.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Ressource.Location = new System.Drawing.Point(0, 0);
            this.lbl_Ressource.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_Ressource.Name = "lbl_Ressource";
            this.lbl_Ressource.Size = new System.Drawing.Size(177, 23);
            this.lbl_Ressource.TabIndex = 1;
            this.lbl_Ressource.Text = "Label1";
            this.lbl_Ressource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmMachinesCompatibles
            // 
            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 637);
            this.Controls.Add(this.pnl_Listes);
            this.Controls.Add(this.pnl_Operation);
            this.Controls.Add(this.pnl_Reglages_Cadences);
            this.Controls.Add(this.pnl_Bas);
            this.Controls.Add(this.pnl_Lst_Operation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(887, 675);
            this.Name = "frmMachinesCompatibles";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmMachinesCompatibles";
            this.pnl_Operation.ResumeLayout(false);
            this.pnl_Top_Machine.ResumeLayout(false);
            this.pnl_Top_Machine.PerformLayout();
            this.pnl_Listes.ResumeLayout(false);
            this.TableLayoutPanel1.ResumeLayout(false);
            this.pnl_Liste_Compatible.ResumeLayout(false);
            this.pnl_Bouton_Gauche.ResumeLayout(false);
            this.pnl_Bouton_Gauche.PerformLayout();
            this._ts_bar_Compatible.ResumeLayout(false);
            this._ts_bar_Compatible.PerformLayout();
            this.pnl_Titre_Gauche.ResumeLayout(false);
            this.pnl_Titre_Gauche.PerformLayout();
            this.pnl_Liste_Disponible.ResumeLayout(false);
            this.pnl_Boutons_Droite.ResumeLayout(false);
            this.pnl_Boutons_Droite.PerformLayout();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();

            this.pnl_Titre_Droite.ResumeLayout(false);
            this.pnl_Titre_Droite.PerformLayout();
            this.pnl_Reglages_Cadences.ResumeLayout(false);
            this.pnl_Titre_Bas.ResumeLayout(false);
            this.pnl_Titre_Bas.PerformLayout();
            this.TableLayoutPanel2.ResumeLayout(false);
            this.pnl_Cadences.ResumeLayout(false);
            this.pnl_Cadences.PerformLayout();
            this.pnl_Reglages.ResumeLayout(false);
            this.pnl_Reglages.PerformLayout();
            this.pnl_Bas.ResumeLayout(false);
            this.pnl_Lst_Operation.ResumeLayout(false);
            this.pnl_Top_Operation.ResumeLayout(false);
            this.pnl_Interne_Top_Operation.ResumeLayout(false);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmMachinesCompatibles_FormClosing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmMachinesCompatibles_FormClosing);
            this.ResumeLayout(false);
		}
	}
}
