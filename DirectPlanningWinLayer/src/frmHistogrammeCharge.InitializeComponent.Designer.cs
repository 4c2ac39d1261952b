using Microsoft.VisualBasic.CompilerServices;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.WinLayer.My;
using DirectPlanning.WinLayer.My.Resources;

namespace DirectPlanning.WinLayer
{
        public partial class frmHistogrammeCharge : System.Windows.Forms.Form
    {

            [System.Diagnostics.DebuggerStepThrough()]
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHistogrammeCharge));
                this.lbl_voletConstruction = new System.Windows.Forms.Label();
                this.lbl_voletConstruction.Click += new System.EventHandler(this.lbl_voletConstruction_Click);
                this.pan_construction = new System.Windows.Forms.Panel();
                this.lbl_au = new System.Windows.Forms.Label();
                this.lbl_du = new System.Windows.Forms.Label();
                this.dat_fin = new System.Windows.Forms.DateTimePicker();
                this.dat_debut = new System.Windows.Forms.DateTimePicker();
                this.gpr_echelle = new System.Windows.Forms.GroupBox();
                this.opt_mois = new System.Windows.Forms.RadioButton();
                this.opt_semaine = new System.Windows.Forms.RadioButton();
                this.opt_jour = new System.Windows.Forms.RadioButton();
                this.grp_donneesAffichees = new System.Windows.Forms.GroupBox();
                this.lbl_valeur = new System.Windows.Forms.Label();
                this.chk_afficheValeurCapacite = new System.Windows.Forms.CheckBox();
                this.chk_afficheValeurDispo = new System.Windows.Forms.CheckBox();
                this.chk_afficheValeurChargeAplanif = new System.Windows.Forms.CheckBox();
                this.chk_afficheValeurCharge = new System.Windows.Forms.CheckBox();
                this.chk_capacite = new System.Windows.Forms.CheckBox();
                this.chk_capacite.CheckedChanged += new System.EventHandler(this.chk_capacite_CheckedChanged);
                this.chk_disponibilite = new System.Windows.Forms.CheckBox();
                this.chk_disponibilite.CheckedChanged += new System.EventHandler(this.chk_disponibilite_CheckedChanged);
                this.chk_chargeAplanif = new System.Windows.Forms.CheckBox();
                this.chk_chargeAplanif.CheckedChanged += new System.EventHandler(this.chk_chargeAplanif_CheckedChanged);
                this.chk_charge = new System.Windows.Forms.CheckBox();
                this.chk_charge.CheckedChanged += new System.EventHandler(this.chk_charge_CheckedChanged);
                this.pan_selection = new System.Windows.Forms.FlowLayoutPanel();
                this.trv_Ressource = new DirectPlanning.WinLayer.ctlRessourceTreeView();
                this.trv_Ressource.OptionChanged += new System.EventHandler(this.trv_Ressource_OptionChanged);
                this.chk_diagrammeSection = new System.Windows.Forms.CheckBox();
                this.chk_diagrammeMachine = new System.Windows.Forms.CheckBox();
                this.lbl_voletSelection = new System.Windows.Forms.Label();
                this.lbl_voletSelection.Click += new System.EventHandler(this.lbl_selection_Click);
                this._ts_bar_bouton = new System.Windows.Forms.ToolStrip();
                this.btn_Apercu = new System.Windows.Forms.ToolStripButton();
                this.btn_Apercu.Click += new System.EventHandler(this.btn_Apercu_Click);
                this.btn_imprimer = new System.Windows.Forms.ToolStripButton();
                this.btn_imprimer.Click += new System.EventHandler(this.btn_imprimer_Click);
                this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                this.btn_exportExcel = new System.Windows.Forms.ToolStripButton();
                this.btn_exportExcel.Click += new System.EventHandler(this.btn_exportExcel_Click);
                this.btn_ts_Actions_Export = new System.Windows.Forms.ToolStripSplitButton();
                this.btn_ts_Actions_Export.ButtonClick += new System.EventHandler(this.btn_ts_Actions_Export_Click);
                this.btn_actualiser = new System.Windows.Forms.ToolStripButton();
                this.btn_actualiser.Click += new System.EventHandler(this.btn_actualiser_Click);
                this.btn_fermer = new System.Windows.Forms.Button();
                this.btn_fermer.Click += new System.EventHandler(this.btn_fermer_Click);
                this.PrintDocument1 = new System.Drawing.Printing.PrintDocument();
                this.PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
                this.flp_Graphique = new System.Windows.Forms.FlowLayoutPanel();
                this.flp_Graphique.Resize += new System.EventHandler(this.flp_Graphique_Resize);
                this.pan_bas = new System.Windows.Forms.Panel();
                this.pan_gauche = new System.Windows.Forms.Panel();
                this.pan_construction.SuspendLayout();
                this.gpr_echelle.SuspendLayout();
                this.grp_donneesAffichees.SuspendLayout();
                this.pan_selection.SuspendLayout();
                this._ts_bar_bouton.SuspendLayout();
                this.pan_bas.SuspendLayout();
                this.pan_gauche.SuspendLayout();
                this.SuspendLayout();
                // 
                // lbl_voletConstruction
                // 
                this.lbl_voletConstruction.BackColor = System.Drawing.SystemColors.Info;
                this.lbl_voletConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
                this.lbl_voletConstruction.Location = new System.Drawing.Point(3, 0);
                this.lbl_voletConstruction.Name = "lbl_voletConstruction";
                this.lbl_voletConstruction.Size = new System.Drawing.Size(18, 211);
                this.lbl_voletConstruction.TabIndex = 1;
                this.lbl_voletConstruction.Text = "C\r\no\r\nn\r\ns\r\nt\r\nr\r\nu\r\nc\r\nt\r\ni\r\no\r\nn";
                this.lbl_voletConstruction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // pan_construction
                // 
                this.pan_construction.BackColor = System.Drawing.SystemColors.Info;
                this.pan_construction.Controls.Add(this.lbl_au);
                this.pan_construction.Controls.Add(this.lbl_du);
                this.pan_construction.Controls.Add(this.dat_fin);
                this.pan_construction.Controls.Add(this.dat_debut);
                this.pan_construction.Controls.Add(this.gpr_echelle);
                this.pan_construction.Controls.Add(this.grp_donneesAffichees);
                this.pan_construction.Location = new System.Drawing.Point(25, 0);
                this.pan_construction.Name = "pan_construction";
                this.pan_construction.Size = new System.Drawing.Size(228, 480);
                this.pan_construction.TabIndex = 2;
                // 
                // lbl_au
                // 
                this.lbl_au.AutoSize = true;
                this.lbl_au.Location = new System.Drawing.Point(6, 342);
                this.lbl_au.Name = "lbl_au";
                this.lbl_au.Size = new System.Drawing.Size(30, 13);
                this.lbl_au.TabIndex = 2;
                this.lbl_au.Text = "xAux";
                this.lbl_au.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                // 
                // lbl_du
                // 
                this.lbl_du.AutoSize = true;
                this.lbl_du.Location = new System.Drawing.Point(6, 316);
                this.lbl_du.Name = "lbl_du";
                this.lbl_du.Size = new System.Drawing.Size(31, 13);
                this.lbl_du.TabIndex = 2;
                this.lbl_du.Text = "xDux";
                this.lbl_du.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                // 
                // dat_fin
                // 
                this.dat_fin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
                this.dat_fin.Location = new System.Drawing.Point(54, 338);
                this.dat_fin.Name = "dat_fin";
                this.dat_fin.Size = new System.Drawing.Size(102, 20);
                this.dat_fin.TabIndex = 13;
                this.dat_fin.Value = new System.DateTime(2007, 7, 2, 0, 0, 0, 0);
                // 
                // dat_debut
                // 
                this.dat_debut.Format = System.Windows.Forms.DateTimePickerFormat.Short;
                this.dat_debut.Location = new System.Drawing.Point(54, 312);
                this.dat_debut.Name = "dat_debut";
                this.dat_debut.Size = new System.Drawing.Size(102, 20);
                this.dat_debut.TabIndex = 12;
                this.dat_debut.Value = new System.DateTime(2007, 7, 2, 0, 0, 0, 0);
                // 
                // gpr_echelle
                // 
                this.gpr_echelle.Controls.Add(this.opt_mois);
                this.gpr_echelle.Controls.Add(this.opt_semaine);
                this.gpr_echelle.Controls.Add(this.opt_jour);
                this.gpr_echelle.Location = new System.Drawing.Point(6, 185);
                this.gpr_echelle.Name = "gpr_echelle";
                this.gpr_echelle.Size = new System.Drawing.Size(216, 110);
                this.gpr_echelle.TabIndex = 1;
                this.gpr_echelle.TabStop = false;
                this.gpr_echelle.Text = "xEchelle de tempsxx";
                // 
                // opt_mois
                // 
                this.opt_mois.AutoSize = true;
                this.opt_mois.Location = new System.Drawing.Point(17, 69);
                this.opt_mois.Name = "opt_mois";
                this.opt_mois.Size = new System.Drawing.Size(57, 17);
                this.opt_mois.TabIndex = 11;
                this.opt_mois.Text = "xMoisx";
                this.opt_mois.UseVisualStyleBackColor = true;
                // 
                // opt_semaine
                // 
                this.opt_semaine.AutoSize = true;
                this.opt_semaine.Location = new System.Drawing.Point(17, 46);
                this.opt_semaine.Name = "opt_semaine";
                this.opt_semaine.Size = new System.Drawing.Size(76, 17);
                this.opt_semaine.TabIndex = 10;
                this.opt_semaine.Text = "xSemainex";
                this.opt_semaine.UseVisualStyleBackColor = true;
                // 
                // opt_jour
                // 
                this.opt_jour.AutoSize = true;
                this.opt_jour.Checked = true;
                this.opt_jour.Location = new System.Drawing.Point(17, 23);
                this.opt_jour.Name = "opt_jour";
                this.opt_jour.Size = new System.Drawing.Size(55, 17);
                this.opt_jour.TabIndex = 9;
                this.opt_jour.TabStop = true;
                this.opt_jour.Text = "xJourx";
                this.opt_jour.UseVisualStyleBackColor = true;
                // 
                // grp_donneesAffichees
                // 
                this.grp_donneesAffichees.Controls.Add(this.lbl_valeur);
                this.grp_donneesAffichees.Controls.Add(this.chk_afficheValeurCapacite);
                this.grp_donneesAffichees.Controls.Add(this.chk_afficheValeurDispo);
                this.grp_donneesAffichees.Controls.Add(this.chk_afficheValeurChargeAplanif);
                this.grp_donneesAffichees.Controls.Add(this.chk_afficheValeurCharge);
                this.grp_donneesAffichees.Controls.Add(this.chk_capacite);
                this.grp_donneesAffichees.Controls.Add(this.chk_disponibilite);
                this.grp_donneesAffichees.Controls.Add(this.chk_chargeAplanif);
                this.grp_donneesAffichees.Controls.Add(this.chk_charge);
                this.grp_donneesAffichees.Location = new System.Drawing.Point(6, 14);
                this.grp_donneesAffichees.Name = "grp_donneesAffichees";
                this.grp_donneesAffichees.Size = new System.Drawing.Size(216, 165);
                this.grp_donneesAffichees.TabIndex = 0;
                this.grp_donneesAffichees.TabStop = false;
                this.grp_donneesAffichees.Text = "xDonnée Affichéesx";
                // 
                // lbl_valeur
                // 
                this.lbl_valeur.AutoSize = true;
                this.lbl_valeur.Location = new System.Drawing.Point(134, 16);
                this.lbl_valeur.Name = "lbl_valeur";
                this.lbl_valeur.Size = new System.Drawing.Size(47, 13);
                this.lbl_valeur.TabIndex = 2;
                this.lbl_valeur.Text = "xValeurs";
                this.lbl_valeur.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                // 
                // chk_afficheValeurCapacite
                // 
                this.chk_afficheValeurCapacite.AutoSize = true;
                this.chk_afficheValeurCapacite.Location = new System.Drawing.Point(156, 137);
                this.chk_afficheValeurCapacite.Name = "chk_afficheValeurCapacite";
                this.chk_afficheValeurCapacite.Size = new System.Drawing.Size(15, 14);
                this.chk_afficheValeurCapacite.TabIndex = 8;
                this.chk_afficheValeurCapacite.UseVisualStyleBackColor = true;
                // 
                // chk_afficheValeurDispo
                // 
                this.chk_afficheValeurDispo.AutoSize = true;
                this.chk_afficheValeurDispo.Location = new System.Drawing.Point(156, 109);
                this.chk_afficheValeurDispo.Name = "chk_afficheValeurDispo";
                this.chk_afficheValeurDispo.Size = new System.Drawing.Size(15, 14);
                this.chk_afficheValeurDispo.TabIndex = 6;
                this.chk_afficheValeurDispo.UseVisualStyleBackColor = true;
                // 
                // chk_afficheValeurChargeAplanif
                // 
                this.chk_afficheValeurChargeAplanif.AutoSize = true;
                this.chk_afficheValeurChargeAplanif.Location = new System.Drawing.Point(156, 81);
                this.chk_afficheValeurChargeAplanif.Name = "chk_afficheValeurChargeAplanif";
                this.chk_afficheValeurChargeAplanif.Size = new System.Drawing.Size(15, 14);
                this.chk_afficheValeurChargeAplanif.TabIndex = 4;
                this.chk_afficheValeurChargeAplanif.UseVisualStyleBackColor = true;
                // 
                // chk_afficheValeurCharge
                // 
                this.chk_afficheValeurCharge.AutoSize = true;
                this.chk_afficheValeurCharge.Location = new System.Drawing.Point(156, 53);
                this.chk_afficheValeurCharge.Name = "chk_afficheValeurCharge";
                this.chk_afficheValeurCharge.Size = new System.Drawing.Size(15, 14);
                this.chk_afficheValeurCharge.TabIndex = 2;
                this.chk_afficheValeurCharge.UseVisualStyleBackColor = true;
                // 
                // chk_capacite
                // 
                this.chk_capacite.Location = new System.Drawing.Point(6, 133);
                this.chk_capacite.Name = "chk_capacite";
                this.chk_capacite.Size = new System.Drawing.Size(144, 22);
                this.chk_capacite.TabIndex = 7;
                this.chk_capacite.Text = "xCapacitéx";
                this.chk_capacite.UseVisualStyleBackColor = true;
                // 
                // chk_disponibilite
                // 
                this.chk_disponibilite.Location = new System.Drawing.Point(6, 105);
                this.chk_disponibilite.Name = "chk_disponibilite";
                this.chk_disponibilite.Size = new System.Drawing.Size(144, 22);
                this.chk_disponibilite.TabIndex = 5;
                this.chk_disponibilite.Text = "xDisponibilitéx";
                this.chk_disponibilite.UseVisualStyleBackColor = true;
                // 
                // chk_chargeAplanif
                // 
                this.chk_chargeAplanif.Location = new System.Drawing.Point(6, 77);
                this.chk_chargeAplanif.Name = "chk_chargeAplanif";
                this.chk_chargeAplanif.Size = new System.Drawing.Size(144, 22);
                this.chk_chargeAplanif.TabIndex = 3;
                this.chk_chargeAplanif.Text = "xCharge à planifierx";
                this.chk_chargeAplanif.UseVisualStyleBackColor = true;
                // 
                // chk_charge
                // 
                this.chk_charge.Location = new System.Drawing.Point(6, 49);
                this.chk_charge.Name = "chk_charge";
                this.chk_charge.Size = new System.Drawing.Size(144, 22);
                this.chk_charge.TabIndex = 1;
                this.chk_charge.Text = "xChargex";
                this.chk_charge.UseVisualStyleBackColor = true;
                // 
                // pan_selection
                // 
                this.pan_selection.BackColor = System.Drawing.Color.LightSteelBlue;
                this.pan_selection.Controls.Add(this.trv_Ressource);
                this.pan_selection.Controls.Add(this.chk_diagrammeSection);
                this.pan_selection.Controls.Add(this.chk_diagrammeMachine);
                this.pan_selection.Location = new System.Drawing.Point(24, 1);
                this.pan_selection.Name = "pan_selection";
                this.pan_selection.Size = new System.Drawing.Size(228, 479);
                this.pan_selection.TabIndex = 3;
                // 
                // trv_Ressource
                // 
                this.trv_Ressource.Filtrer_Ressources = false;
                this.trv_Ressource.Groupe_ReducedList = (System.Collections.ArrayList)resources.GetObject("trv_Ressource.Groupe_ReducedList");
                this.trv_Ressource.Groupe_SelectedList = (System.Collections.ArrayList)resources.GetObject("trv_Ressource.Groupe_SelectedList");
                this.trv_Ressource.Libelle_Option_Groupe_Ressource = "";
                this.trv_Ressource.Libelle_Option_Ressource = "";
                this.trv_Ressource.Location = new System.Drawing.Point(3, 3);
                this.trv_Ressource.Name = "trv_Ressource";
                this.trv_Ressource.PorteeRessource = DirectPlanning.ePorteeRessource.AUCUNE;
                this.trv_Ressource.Ressource_ReducedList = (System.Collections.ArrayList)resources.GetObject("trv_Ressource.Ressource_ReducedList");
                this.trv_Ressource.Ressource_SelectedList = (System.Collections.ArrayList)resources.GetObject("trv_Ressource.Ressource_SelectedList");
                this.trv_Ressource.Size = new System.Drawing.Size(219, 352);
                this.trv_Ressource.TabIndex = 20;
                // 
                // chk_diagrammeSection
                // 
                this.chk_diagrammeSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                this.chk_diagrammeSection.Location = new System.Drawing.Point(3, 361);
                this.chk_diagrammeSection.Name = "chk_diagrammeSection";
                this.chk_diagrammeSection.Size = new System.Drawing.Size(219, 32);
                this.chk_diagrammeSection.TabIndex = 41;
                this.chk_diagrammeSection.Text = "Ajouter un histogramme par section";
                this.chk_diagrammeSection.UseVisualStyleBackColor = true;
                // 
                // chk_diagrammeMachine
                // 
                this.chk_diagrammeMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                this.chk_diagrammeMachine.Location = new System.Drawing.Point(3, 399);
                this.chk_diagrammeMachine.Name = "chk_diagrammeMachine";
                this.chk_diagrammeMachine.Size = new System.Drawing.Size(219, 26);
                this.chk_diagrammeMachine.TabIndex = 42;
                this.chk_diagrammeMachine.Text = "Ajouter un histogramme par ressource";
                this.chk_diagrammeMachine.UseVisualStyleBackColor = true;
                // 
                // lbl_voletSelection
                // 
                this.lbl_voletSelection.BackColor = System.Drawing.Color.LightSteelBlue;
                this.lbl_voletSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
                this.lbl_voletSelection.Location = new System.Drawing.Point(3, 211);
                this.lbl_voletSelection.Name = "lbl_voletSelection";
                this.lbl_voletSelection.Size = new System.Drawing.Size(18, 183);
                this.lbl_voletSelection.TabIndex = 1;
                this.lbl_voletSelection.Text = "S\r\né\r\nl\r\ne\r\nc\r\nt\r\ni\r\no\r\nn";
                this.lbl_voletSelection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // _ts_bar_bouton
                // 
                this._ts_bar_bouton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
                this._ts_bar_bouton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.btn_Apercu,
					this.btn_imprimer,
					this.ToolStripSeparator1,
					this.btn_exportExcel,
					this.btn_ts_Actions_Export,
					this.btn_actualiser});
                this._ts_bar_bouton.Location = new System.Drawing.Point(0, 0);
                this._ts_bar_bouton.Name = "_ts_bar_bouton";
                this._ts_bar_bouton.Size = new System.Drawing.Size(744, 25);
                this._ts_bar_bouton.TabIndex = 35;
                // 
                // btn_Apercu
                // 
                this.btn_Apercu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.btn_Apercu.Image = (System.Drawing.Image)DirectPlanning.WinLayer.My.Resources.Images.fichier_apercu16;
                this.btn_Apercu.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.btn_Apercu.Name = "btn_Apercu";
                this.btn_Apercu.Size = new System.Drawing.Size(23, 22);
                this.btn_Apercu.Text = "ToolStripButton1";
                // 
                // btn_imprimer
                // 
                this.btn_imprimer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.btn_imprimer.Image = (System.Drawing.Image)DirectPlanning.WinLayer.My.Resources.Images.imprimante_16;
                this.btn_imprimer.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.btn_imprimer.Name = "btn_imprimer";
                this.btn_imprimer.Size = new System.Drawing.Size(23, 22);
                this.btn_imprimer.Text = "xxImprimerxx";
                // 
                // ToolStripSeparator1
                // 
                this.ToolStripSeparator1.Name = "ToolStripSeparator1";
                this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
                // 
                // btn_exportExcel
                // 
                this.btn_exportExcel.Image = (System.Drawing.Image)DirectPlanning.WinLayer.My.Resources.Images.fichier_Excel16;
                this.btn_exportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.btn_exportExcel.Name = "btn_exportExcel";
                this.btn_exportExcel.Size = new System.Drawing.Size(161, 22);
                this.btn_exportExcel.Text = "xx Exporter vers Excel xxx";
                this.btn_exportExcel.Visible = false;
                // 
                // btn_ts_Actions_Export
                // 
                this.btn_ts_Actions_Export.Image = (Image)resources.GetObject("btn_ts_Actions_Export.Image");
                this.btn_ts_Actions_Export.ImageTransparentColor = Color.Magenta;
                this.btn_ts_Actions_Export.Name = "btn_ts_Actions_Export";
                this.btn_ts_Actions_Export.Size = new Size(60, 22);
                this.btn_ts_Actions_Export.Text = "XXX";
                // 
                // btn_actualiser
                // 
                this.btn_actualiser.Image = (System.Drawing.Image)DirectPlanning.WinLayer.My.Resources.Images.fichier_actualiser16;
                this.btn_actualiser.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.btn_actualiser.Name = "btn_actualiser";
                this.btn_actualiser.Size = new System.Drawing.Size(109, 22);
                this.btn_actualiser.Text = "xx Actualiser xx";
                // 
                // btn_fermer
                // 
                this.btn_fermer.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
                this.btn_fermer.Location = new System.Drawing.Point(657, 8);
                this.btn_fermer.Name = "btn_fermer";
                this.btn_fermer.Size = new System.Drawing.Size(75, 23);
                this.btn_fermer.TabIndex = 100;
                this.btn_fermer.Text = "xxFermer xx";
                this.btn_fermer.UseVisualStyleBackColor = true;
                // 
                // flp_Graphique
                // 
                this.flp_Graphique.AutoScroll = true;
                this.flp_Graphique.Dock = System.Windows.Forms.DockStyle.Fill;
                this.flp_Graphique.Location = new System.Drawing.Point(258, 25);
                this.flp_Graphique.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
                this.flp_Graphique.Name = "flp_Graphique";
                this.flp_Graphique.Size = new System.Drawing.Size(486, 482);
                this.flp_Graphique.TabIndex = 0;
                // 
                // pan_bas
                // 
                this.pan_bas.Controls.Add(this.btn_fermer);
                this.pan_bas.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.pan_bas.Location = new System.Drawing.Point(0, 507);
                this.pan_bas.Name = "pan_bas";
                this.pan_bas.Size = new System.Drawing.Size(744, 38);
                this.pan_bas.TabIndex = 102;
                // 
                // pan_gauche
                // 
                this.pan_gauche.Controls.Add(this.pan_selection);
                this.pan_gauche.Controls.Add(this.pan_construction);
                this.pan_gauche.Controls.Add(this.lbl_voletConstruction);
                this.pan_gauche.Controls.Add(this.lbl_voletSelection);
                this.pan_gauche.Dock = System.Windows.Forms.DockStyle.Left;
                this.pan_gauche.Location = new System.Drawing.Point(0, 25);
                this.pan_gauche.Name = "pan_gauche";
                this.pan_gauche.Size = new System.Drawing.Size(258, 482);
                this.pan_gauche.TabIndex = 103;
                // 
                // frmHistogrammeCharge
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(744, 545);
                this.Controls.Add(this.flp_Graphique);
                this.Controls.Add(this.pan_gauche);
                this.Controls.Add(this.pan_bas);
                this.Controls.Add(this._ts_bar_bouton);
                this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
                this.KeyPreview = true;
                this.Name = "frmHistogrammeCharge";
                this.ShowInTaskbar = false;
                this.Text = "frmHistogrammeCharge";
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.pan_construction.ResumeLayout(false);
                this.pan_construction.PerformLayout();
                this.gpr_echelle.ResumeLayout(false);
                this.gpr_echelle.PerformLayout();
                this.grp_donneesAffichees.ResumeLayout(false);
                this.grp_donneesAffichees.PerformLayout();
                this.pan_selection.ResumeLayout(false);
                this._ts_bar_bouton.ResumeLayout(false);
                this._ts_bar_bouton.PerformLayout();
                this.pan_bas.ResumeLayout(false);
                this.pan_gauche.ResumeLayout(false);
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHistogrammeCharge_KeyDown);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHistogrammeCharge_FormClosing);
                this.ResumeLayout(false);
                this.PerformLayout();

            }
        }
    }
