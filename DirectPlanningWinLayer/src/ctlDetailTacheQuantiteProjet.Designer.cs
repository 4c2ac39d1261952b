using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System;

namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class ctlDetailTacheQuantiteProjet : System.Windows.Forms.UserControl
	{
		// UserControl remplace la méthode Dispose pour nettoyer la liste des composants.
		[System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
		{
			try
			{
				if ((disposing && components != null))
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		//REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		//Il peut être modifié en utilisant le Concepteur Windows Form.  
		//Ne la modifiez pas en utilisant l'éditeur de code.
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tps_Arret_Realise = new CalreVo.Controls.VSUniteTextBox();
			this.tps_Arret_Realise.Validated += new System.EventHandler(tps_Arret_Realise_Validated);
			this.pnl_Quantite_Droite = new System.Windows.Forms.Panel();
			this.pnl_Visu_Temps = new System.Windows.Forms.Panel();
			this.lbl_Avert = new System.Windows.Forms.Label();
			this.dte_Fin_Reelle = new CalreVo.Controls.VSDateTimeBox();
			this.dte_Fin_Reelle.Validated += new System.EventHandler(dte_Fin_Reelle_Validated);
			this.tps_Duree_Passage_Realise = new CalreVo.Controls.VSUniteTextBox();
			this.tps_Duree_Passage_Realise.Validated += new System.EventHandler(tps_Duree_Passage_Realise_Validated);
			this.tps_Arret_Passage_Realise = new CalreVo.Controls.VSUniteTextBox();
			this.tps_Arret_Passage_Realise.Validated += new System.EventHandler(tps_Arret_Passage_Realise_Validated);
			this.pnl_Visu_Pointage = new System.Windows.Forms.Panel();
			this.lbl_Pointage = new System.Windows.Forms.Label();
			this.dte_Pointage = new CalreVo.Controls.VSDateTimeBox();
			this.dte_Pointage.Validated += new System.EventHandler(dte_Pointage_Validated);
			this.chk_Saisie_Temps = new CalreVo.Controls.VSCheckBox();
			this.chk_Saisie_Temps.CheckedChanged += new System.EventHandler(chk_Saisie_Temps_CheckedChanged);
			this.rdo_Fin = new RadioButton();
			this.rdo_Fin.CheckedChanged += new System.EventHandler(Methode_Saisie_Temps_CheckedChanged);
			this.rdo_Duree = new RadioButton();
			this.rdo_Duree.CheckedChanged += new System.EventHandler(Methode_Saisie_Temps_CheckedChanged);
			this.rdo_Pointage = new RadioButton();
			this.rdo_Pointage.CheckedChanged += new System.EventHandler(Methode_Saisie_Temps_CheckedChanged);
			this.btn_Recherche_Date = new System.Windows.Forms.Button();
			this.btn_Recherche_Date.Click += new System.EventHandler(btn_Recherche_Date_Click);
			this.dte_Visu_Fin_Initiale = new CalreVo.Controls.VSDateTimeBox();
			this.dte_Visu_Debut_Initiale = new CalreVo.Controls.VSDateTimeBox();
			this.dte_Debut_Reelle = new CalreVo.Controls.VSDateTimeBox();
			this.dte_Debut_Reelle.Validated += new System.EventHandler(dte_Debut_Reelle_Validated);
			this.chk_Commencer = new CalreVo.Controls.VSCheckBox();
			this.chk_Commencer.CheckedChanged += new System.EventHandler(chk_Commencer_CheckedChanged);
			this.pnl_Quantite_Top_Gauche = new System.Windows.Forms.Panel();
			this.lbl_Quantite_Top_Gauche = new System.Windows.Forms.Label();
			this.chk_Terminer = new CalreVo.Controls.VSCheckBox();
			this.chk_Terminer.CheckedChanged += new System.EventHandler(chk_Quantite_Termine_CheckedChanged);
			this.prg_Realiser = new ctlBarreProgression();
			this.prg_Realiser.Etat_Avancement_Start_Changing += new ctlBarreProgression.Etat_Avancement_Start_ChangingEventHandler(prg_Realiser_Etat_Avancement_Start_Changing);
			this.prg_Realiser.MouseDown += new System.Windows.Forms.MouseEventHandler(prg_Realiser_MouseDown);
			this.prg_Realiser.MouseMove += new System.Windows.Forms.MouseEventHandler(prg_Realiser_MouseMove);
			this.prg_Realiser.MouseUp += new System.Windows.Forms.MouseEventHandler(prg_Realiser_MouseUp);
			this.prg_Realiser.Etat_Avancement_Change += new ctlBarreProgression.Etat_Avancement_ChangeEventHandler(prg_Realiser_Etat_Avancement_Change);
			this.pnl_Quantite_Centre = new System.Windows.Forms.Panel();
			this.tps_Passage_Realise = new CalreVo.Controls.VSUniteTextBox();
			this.tps_Passage_Realise.Validated += new System.EventHandler(tps_Passage_Realise_Validated);
			this.lin_Quantite_Bas_Centre = new CalreVo.Controls.VSLine();
			this.lbl_Progression_Realiser = new System.Windows.Forms.Label();
			this.lbl_Titre_Progression_Realiser = new System.Windows.Forms.Label();
			this.pnl_Quantite_Top_Centre = new System.Windows.Forms.Panel();
			this.lbl_Quantite_Top_Centre = new System.Windows.Forms.Label();
			this.lin_Avancement = new CalreVo.Controls.VSLine();
			this.pnl_Quantite_Top_Droite = new System.Windows.Forms.Panel();
			this.lbl_Quantite_Top_Droite = new System.Windows.Forms.Label();
			this.lbl_Planifier = new System.Windows.Forms.Label();
			this.rdo_Planifier_1 = new RadioButton();
			this.rdo_Planifier_2 = new RadioButton();
			this.pic_Tool_Actualiser = new System.Windows.Forms.PictureBox();
			this.pic_Tool_Actualiser.Click += new System.EventHandler(pic_Tool_Actualiser_Click);
			this.pnl_Quantite_Gauche = new System.Windows.Forms.Panel();
			this.tps_Visu_Passage_Restant = new CalreVo.Controls.VSUniteTextBox();
			this.tps_Pauses = new CalreVo.Controls.VSUniteTextBox();
			this.tab_Commentaires = new CalreVo.Controls.VSCustomTabControl();
			this.TabPage1 = new CalreVo.Controls.VSCustomTabPage(this.components);
			this.lbl_Alerter = new System.Windows.Forms.Label();
			this.chk_Acquitter = new CalreVo.Controls.VSCheckBox();
			this.chk_Alerter = new CalreVo.Controls.VSCheckBox();
			this.txt_Commentaire = new CalreVo.Controls.VSRichTextBox();
			this.tps_Visu_Passage_Realise = new CalreVo.Controls.VSUniteTextBox();
			this.tps_Visu_Passage_Prevu = new CalreVo.Controls.VSUniteTextBox();
			this.tps_Visu_Passage_Planifie = new CalreVo.Controls.VSUniteTextBox();
			this.TableLayoutPanel1 = new TableLayoutPanel();
			this.pnl_Quantite_Droite.SuspendLayout();
			this.pnl_Visu_Temps.SuspendLayout();
			this.pnl_Visu_Pointage.SuspendLayout();
			this.pnl_Quantite_Top_Gauche.SuspendLayout();
			this.pnl_Quantite_Centre.SuspendLayout();
			this.pnl_Quantite_Top_Centre.SuspendLayout();
			this.pnl_Quantite_Top_Droite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pic_Tool_Actualiser).BeginInit();
			this.pnl_Quantite_Gauche.SuspendLayout();
			this.tab_Commentaires.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.TableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			//tps_Arret_Realise
			//
			this.tps_Arret_Realise.Autoscaling = true;
			this.tps_Arret_Realise.BoxLeft = 70;
			this.tps_Arret_Realise.BoxText = "0";
			this.tps_Arret_Realise.BoxWidth = 45;
			this.tps_Arret_Realise.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.tps_Arret_Realise.LabelText = "dont arrêts";
			this.tps_Arret_Realise.Location = new System.Drawing.Point(144, 197);
			this.tps_Arret_Realise.MaxValue = 65565;
			this.tps_Arret_Realise.Name = "tps_Arret_Realise";
			this.tps_Arret_Realise.Size = new System.Drawing.Size(131, 20);
			this.tps_Arret_Realise.TabIndex = 15;
			this.tps_Arret_Realise.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Arret_Realise.Valeur = 0;
			//
			//pnl_Quantite_Droite
			//
			this.pnl_Quantite_Droite.BackColor = System.Drawing.SystemColors.Control;
			this.pnl_Quantite_Droite.Controls.Add(this.pnl_Visu_Temps);
			this.pnl_Quantite_Droite.Controls.Add(this.pnl_Visu_Pointage);
			this.pnl_Quantite_Droite.Controls.Add(this.chk_Saisie_Temps);
			this.pnl_Quantite_Droite.Controls.Add(this.rdo_Fin);
			this.pnl_Quantite_Droite.Controls.Add(this.rdo_Duree);
			this.pnl_Quantite_Droite.Controls.Add(this.rdo_Pointage);
			this.pnl_Quantite_Droite.Controls.Add(this.btn_Recherche_Date);
			this.pnl_Quantite_Droite.Controls.Add(this.dte_Visu_Fin_Initiale);
			this.pnl_Quantite_Droite.Controls.Add(this.dte_Visu_Debut_Initiale);
			this.pnl_Quantite_Droite.Controls.Add(this.dte_Debut_Reelle);
			this.pnl_Quantite_Droite.Controls.Add(this.chk_Commencer);
			this.pnl_Quantite_Droite.Controls.Add(this.pnl_Quantite_Top_Gauche);
			this.pnl_Quantite_Droite.Controls.Add(this.chk_Terminer);
			this.pnl_Quantite_Droite.Controls.Add(this.prg_Realiser);
			this.pnl_Quantite_Droite.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Quantite_Droite.Location = new System.Drawing.Point(3, 3);
			this.pnl_Quantite_Droite.Name = "pnl_Quantite_Droite";
			this.pnl_Quantite_Droite.Size = new System.Drawing.Size(481, 306);
			this.pnl_Quantite_Droite.TabIndex = 0;
			//
			//pnl_Visu_Temps
			//
			this.pnl_Visu_Temps.BackColor = System.Drawing.SystemColors.ControlLight;
			this.pnl_Visu_Temps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnl_Visu_Temps.Controls.Add(this.lbl_Avert);
			this.pnl_Visu_Temps.Controls.Add(this.dte_Fin_Reelle);
			this.pnl_Visu_Temps.Controls.Add(this.tps_Duree_Passage_Realise);
			this.pnl_Visu_Temps.Controls.Add(this.tps_Arret_Passage_Realise);
			this.pnl_Visu_Temps.Location = new System.Drawing.Point(6, 134);
			this.pnl_Visu_Temps.Name = "pnl_Visu_Temps";
			this.pnl_Visu_Temps.Size = new System.Drawing.Size(466, 73);
			this.pnl_Visu_Temps.TabIndex = 8;
			//
			//lbl_Avert
			//
			this.lbl_Avert.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Avert.ForeColor = System.Drawing.Color.Red;
			this.lbl_Avert.Location = new System.Drawing.Point(326, 3);
			this.lbl_Avert.Name = "lbl_Avert";
			this.lbl_Avert.Size = new System.Drawing.Size(139, 68);
			this.lbl_Avert.TabIndex = 9;
			this.lbl_Avert.Text = "Avert.";
			//
			//dte_Fin_Reelle
			//
			this.dte_Fin_Reelle.BackColor = System.Drawing.Color.Transparent;
			this.dte_Fin_Reelle.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
			this.dte_Fin_Reelle.BoxWidth = 65;
			this.dte_Fin_Reelle.CalShowWeekNumbers = true;
			this.dte_Fin_Reelle.Creneau = (short)30;
			this.dte_Fin_Reelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dte_Fin_Reelle.LabelText = "x Fin de travail x";
			this.dte_Fin_Reelle.Location = new System.Drawing.Point(3, 37);
			this.dte_Fin_Reelle.Name = "dte_Fin_Reelle";
			this.dte_Fin_Reelle.Size = new System.Drawing.Size(259, 20);
			this.dte_Fin_Reelle.TabIndex = 2;
			this.dte_Fin_Reelle.TimeBtnVisible = true;
			//
			//tps_Duree_Passage_Realise
			//
			this.tps_Duree_Passage_Realise.Autoscaling = true;
			this.tps_Duree_Passage_Realise.BackColor = System.Drawing.Color.Transparent;
			this.tps_Duree_Passage_Realise.BoxLeft = 120;
			this.tps_Duree_Passage_Realise.BoxText = "0";
			this.tps_Duree_Passage_Realise.BoxWidth = 45;
			this.tps_Duree_Passage_Realise.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.tps_Duree_Passage_Realise.LabelText = "Duree passage";
			this.tps_Duree_Passage_Realise.Location = new System.Drawing.Point(0, 11);
			this.tps_Duree_Passage_Realise.MaxValue = 65565;
			this.tps_Duree_Passage_Realise.Name = "tps_Duree_Passage_Realise";
			this.tps_Duree_Passage_Realise.Size = new System.Drawing.Size(180, 20);
			this.tps_Duree_Passage_Realise.TabIndex = 0;
			this.tps_Duree_Passage_Realise.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Duree_Passage_Realise.Valeur = 0;
			//
			//tps_Arret_Passage_Realise
			//
			this.tps_Arret_Passage_Realise.Autoscaling = true;
			this.tps_Arret_Passage_Realise.BackColor = System.Drawing.Color.Transparent;
			this.tps_Arret_Passage_Realise.BoxLeft = 70;
			this.tps_Arret_Passage_Realise.BoxText = "0";
			this.tps_Arret_Passage_Realise.BoxWidth = 45;
			this.tps_Arret_Passage_Realise.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.tps_Arret_Passage_Realise.LabelText = "dont arrêts";
			this.tps_Arret_Passage_Realise.Location = new System.Drawing.Point(186, 11);
			this.tps_Arret_Passage_Realise.MaxValue = 65565;
			this.tps_Arret_Passage_Realise.Name = "tps_Arret_Passage_Realise";
			this.tps_Arret_Passage_Realise.Size = new System.Drawing.Size(131, 20);
			this.tps_Arret_Passage_Realise.TabIndex = 1;
			this.tps_Arret_Passage_Realise.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Arret_Passage_Realise.Valeur = 0;
			//
			//pnl_Visu_Pointage
			//
			this.pnl_Visu_Pointage.BackColor = System.Drawing.SystemColors.ControlLight;
			this.pnl_Visu_Pointage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnl_Visu_Pointage.Controls.Add(this.lbl_Pointage);
			this.pnl_Visu_Pointage.Controls.Add(this.dte_Pointage);
			this.pnl_Visu_Pointage.Location = new System.Drawing.Point(6, 134);
			this.pnl_Visu_Pointage.Name = "pnl_Visu_Pointage";
			this.pnl_Visu_Pointage.Size = new System.Drawing.Size(466, 97);
			this.pnl_Visu_Pointage.TabIndex = 24;
			this.pnl_Visu_Pointage.Visible = false;
			//
			//lbl_Pointage
			//
			this.lbl_Pointage.Location = new System.Drawing.Point(122, 28);
			this.lbl_Pointage.Name = "lbl_Pointage";
			this.lbl_Pointage.Size = new System.Drawing.Size(335, 62);
			this.lbl_Pointage.TabIndex = 8;
			this.lbl_Pointage.Text = "A cette date et heure de poitnage, vous déclarez la quantité produite saisie ci-" +
"dessous. Le temps de production lié à la quantité restante sera évalué sur la ba" +
"se de la cadence prévue.";
			//
			//dte_Pointage
			//
			this.dte_Pointage.BackColor = System.Drawing.Color.Transparent;
			this.dte_Pointage.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
			this.dte_Pointage.BoxWidth = 65;
			this.dte_Pointage.CalShowWeekNumbers = true;
			this.dte_Pointage.Creneau = (short)30;
			this.dte_Pointage.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dte_Pointage.LabelText = "x Fin de travail x";
			this.dte_Pointage.Location = new System.Drawing.Point(3, 3);
			this.dte_Pointage.Name = "dte_Pointage";
			this.dte_Pointage.Size = new System.Drawing.Size(259, 20);
			this.dte_Pointage.TabIndex = 7;
			this.dte_Pointage.TimeBtnVisible = true;
			this.dte_Pointage.Visible = false;
			//
			//chk_Saisie_Temps
			//
			this.chk_Saisie_Temps.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chk_Saisie_Temps.Check_Position = System.Drawing.ContentAlignment.MiddleLeft;
			this.chk_Saisie_Temps.ImageList = null;
			this.chk_Saisie_Temps.LabelAutoSize = false;
			this.chk_Saisie_Temps.LabelText = "Saisie des temps";
			this.chk_Saisie_Temps.Location = new System.Drawing.Point(3, 102);
			this.chk_Saisie_Temps.Name = "chk_Saisie_Temps";
			this.chk_Saisie_Temps.Size = new System.Drawing.Size(133, 20);
			this.chk_Saisie_Temps.TabIndex = 23;
			//
			//rdo_Fin
			//
			this.rdo_Fin.AutoSize = true;
			this.rdo_Fin.Location = new System.Drawing.Point(346, 104);
			this.rdo_Fin.Name = "rdo_Fin";
			this.rdo_Fin.Size = new System.Drawing.Size(90, 17);
			this.rdo_Fin.TabIndex = 7;
			this.rdo_Fin.TabStop = true;
			this.rdo_Fin.Text = "RadioButton3";
			this.rdo_Fin.UseVisualStyleBackColor = true;
			//
			//rdo_Duree
			//
			this.rdo_Duree.AutoSize = true;
			this.rdo_Duree.Location = new System.Drawing.Point(142, 104);
			this.rdo_Duree.Name = "rdo_Duree";
			this.rdo_Duree.Size = new System.Drawing.Size(90, 17);
			this.rdo_Duree.TabIndex = 6;
			this.rdo_Duree.TabStop = true;
			this.rdo_Duree.Text = "RadioButton2";
			this.rdo_Duree.UseVisualStyleBackColor = true;
			//
			//rdo_Pointage
			//
			this.rdo_Pointage.AutoSize = true;
			this.rdo_Pointage.Location = new System.Drawing.Point(244, 104);
			this.rdo_Pointage.Name = "rdo_Pointage";
			this.rdo_Pointage.Size = new System.Drawing.Size(90, 17);
			this.rdo_Pointage.TabIndex = 5;
			this.rdo_Pointage.TabStop = true;
			this.rdo_Pointage.Text = "RadioButton1";
			this.rdo_Pointage.UseVisualStyleBackColor = true;
			this.rdo_Pointage.Visible = false;
			//
			//btn_Recherche_Date
			//
			this.btn_Recherche_Date.Image = global::DirectPlanning.WinLayer.My.Resources.Images.EnSuivant;
			this.btn_Recherche_Date.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_Recherche_Date.Location = new System.Drawing.Point(314, 28);
			this.btn_Recherche_Date.Name = "btn_Recherche_Date";
			this.btn_Recherche_Date.Size = new System.Drawing.Size(123, 23);
			this.btn_Recherche_Date.TabIndex = 2;
			this.btn_Recherche_Date.Text = "Help";
			this.btn_Recherche_Date.UseVisualStyleBackColor = true;
			//
			//dte_Visu_Fin_Initiale
			//
			this.dte_Visu_Fin_Initiale.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
			this.dte_Visu_Fin_Initiale.BoxWidth = 65;
			this.dte_Visu_Fin_Initiale.Creneau = (short)30;
			this.dte_Visu_Fin_Initiale.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dte_Visu_Fin_Initiale.Location = new System.Drawing.Point(296, 55);
			this.dte_Visu_Fin_Initiale.Name = "dte_Visu_Fin_Initiale";
			this.dte_Visu_Fin_Initiale.ReadOnly = true;
			this.dte_Visu_Fin_Initiale.Size = new System.Drawing.Size(160, 20);
			this.dte_Visu_Fin_Initiale.TabIndex = 4;
			this.dte_Visu_Fin_Initiale.TimeBtnVisible = true;
			//
			//dte_Visu_Debut_Initiale
			//
			this.dte_Visu_Debut_Initiale.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
			this.dte_Visu_Debut_Initiale.BoxWidth = 65;
			this.dte_Visu_Debut_Initiale.Creneau = (short)30;
			this.dte_Visu_Debut_Initiale.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dte_Visu_Debut_Initiale.LabelText = "x Initialement prévu x";
			this.dte_Visu_Debut_Initiale.Location = new System.Drawing.Point(6, 55);
			this.dte_Visu_Debut_Initiale.Name = "dte_Visu_Debut_Initiale";
			this.dte_Visu_Debut_Initiale.ReadOnly = true;
			this.dte_Visu_Debut_Initiale.Size = new System.Drawing.Size(273, 20);
			this.dte_Visu_Debut_Initiale.TabIndex = 3;
			this.dte_Visu_Debut_Initiale.TimeBtnVisible = true;
			//
			//dte_Debut_Reelle
			//
			this.dte_Debut_Reelle.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
			this.dte_Debut_Reelle.BoxWidth = 65;
			this.dte_Debut_Reelle.CalShowWeekNumbers = true;
			this.dte_Debut_Reelle.Creneau = (short)30;
			this.dte_Debut_Reelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dte_Debut_Reelle.Location = new System.Drawing.Point(120, 29);
			this.dte_Debut_Reelle.Name = "dte_Debut_Reelle";
			this.dte_Debut_Reelle.ReadOnly = true;
			this.dte_Debut_Reelle.Size = new System.Drawing.Size(159, 20);
			this.dte_Debut_Reelle.TabIndex = 1;
			this.dte_Debut_Reelle.TimeBtnVisible = true;
			//
			//chk_Commencer
			//
			this.chk_Commencer.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chk_Commencer.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
			this.chk_Commencer.ImageList = null;
			this.chk_Commencer.LabelAutoSize = false;
			this.chk_Commencer.LabelText = "Commencer";
			this.chk_Commencer.Location = new System.Drawing.Point(6, 29);
			this.chk_Commencer.Name = "chk_Commencer";
			this.chk_Commencer.Size = new System.Drawing.Size(119, 20);
			this.chk_Commencer.TabIndex = 0;
			//
			//pnl_Quantite_Top_Gauche
			//
			this.pnl_Quantite_Top_Gauche.BackColor = System.Drawing.Color.FromArgb(((int)(191)), ((int)(223)), ((int)(255)));
			this.pnl_Quantite_Top_Gauche.Controls.Add(this.lbl_Quantite_Top_Gauche);
			this.pnl_Quantite_Top_Gauche.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_Quantite_Top_Gauche.Location = new System.Drawing.Point(0, 0);
			this.pnl_Quantite_Top_Gauche.Name = "pnl_Quantite_Top_Gauche";
			this.pnl_Quantite_Top_Gauche.Size = new System.Drawing.Size(481, 23);
			this.pnl_Quantite_Top_Gauche.TabIndex = 1;
			//
			//lbl_Quantite_Top_Gauche
			//
			this.lbl_Quantite_Top_Gauche.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lbl_Quantite_Top_Gauche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Quantite_Top_Gauche.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Quantite_Top_Gauche.Location = new System.Drawing.Point(0, 0);
			this.lbl_Quantite_Top_Gauche.Name = "lbl_Quantite_Top_Gauche";
			this.lbl_Quantite_Top_Gauche.Size = new System.Drawing.Size(481, 23);
			this.lbl_Quantite_Top_Gauche.TabIndex = 0;
			this.lbl_Quantite_Top_Gauche.Text = "Planification initiale prévue";
			this.lbl_Quantite_Top_Gauche.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//chk_Terminer
			//
			this.chk_Terminer.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chk_Terminer.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
			this.chk_Terminer.ImageList = null;
			this.chk_Terminer.LabelAutoSize = false;
			this.chk_Terminer.LabelText = "Tâche terminée";
			this.chk_Terminer.Location = new System.Drawing.Point(314, 274);
			this.chk_Terminer.Name = "chk_Terminer";
			this.chk_Terminer.Size = new System.Drawing.Size(180, 20);
			this.chk_Terminer.TabIndex = 10;
			//
			//prg_Realiser
			//
			this.prg_Realiser.Afficher_Valeur = true;
			this.prg_Realiser.BackColor = System.Drawing.Color.Transparent;
			this.prg_Realiser.Etat_Avancement = 0;
			this.prg_Realiser.InnerText = "f_MettreAJourCtrl";
			this.prg_Realiser.InnerTextHAlignment = StringAlignment.Center;
			this.prg_Realiser.InnerTextVAlignment = StringAlignment.Center;
			this.prg_Realiser.Location = new System.Drawing.Point(7, 273);
			this.prg_Realiser.Name = "prg_Realiser";
			this.prg_Realiser.Progress_BackColor = System.Drawing.Color.White;
			this.prg_Realiser.Progress_ForeColor = System.Drawing.Color.LightSkyBlue;
			this.prg_Realiser.Size = new System.Drawing.Size(284, 26);
			this.prg_Realiser.TabIndex = 9;
			this.prg_Realiser.Valeur_Maximum = 100;
			this.prg_Realiser.Valeur_Minimum = 0;
			//
			//pnl_Quantite_Centre
			//
			this.pnl_Quantite_Centre.BackColor = System.Drawing.SystemColors.Control;
			this.pnl_Quantite_Centre.Controls.Add(this.tps_Arret_Realise);
			this.pnl_Quantite_Centre.Controls.Add(this.tps_Passage_Realise);
			this.pnl_Quantite_Centre.Controls.Add(this.lin_Quantite_Bas_Centre);
			this.pnl_Quantite_Centre.Controls.Add(this.lbl_Progression_Realiser);
			this.pnl_Quantite_Centre.Controls.Add(this.lbl_Titre_Progression_Realiser);
			this.pnl_Quantite_Centre.Controls.Add(this.pnl_Quantite_Top_Centre);
			this.pnl_Quantite_Centre.Controls.Add(this.lin_Avancement);
			this.pnl_Quantite_Centre.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Quantite_Centre.Location = new System.Drawing.Point(435, 3);
			this.pnl_Quantite_Centre.Name = "pnl_Quantite_Centre";
			this.pnl_Quantite_Centre.Size = new System.Drawing.Size(282, 315);
			this.pnl_Quantite_Centre.TabIndex = 1;
			//
			//tps_Passage_Realise
			//
			this.tps_Passage_Realise.Autoscaling = true;
			this.tps_Passage_Realise.BoxLeft = 120;
			this.tps_Passage_Realise.BoxText = "0";
			this.tps_Passage_Realise.BoxWidth = 45;
			this.tps_Passage_Realise.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.tps_Passage_Realise.LabelText = "Durée réalisée";
			this.tps_Passage_Realise.Location = new System.Drawing.Point(41, 223);
			this.tps_Passage_Realise.MaxValue = 65565;
			this.tps_Passage_Realise.Name = "tps_Passage_Realise";
			this.tps_Passage_Realise.Size = new System.Drawing.Size(180, 20);
			this.tps_Passage_Realise.TabIndex = 11;
			this.tps_Passage_Realise.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Passage_Realise.Valeur = 0;
			//
			//lin_Quantite_Bas_Centre
			//
			this.lin_Quantite_Bas_Centre.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lin_Quantite_Bas_Centre.Location = new System.Drawing.Point(3, 148);
			this.lin_Quantite_Bas_Centre.Name = "lin_Quantite_Bas_Centre";
			this.lin_Quantite_Bas_Centre.Size = new System.Drawing.Size(315, 20);
			this.lin_Quantite_Bas_Centre.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
			this.lin_Quantite_Bas_Centre.TabIndex = 4;
			this.lin_Quantite_Bas_Centre.TabStop = false;
			this.lin_Quantite_Bas_Centre.Text = "Durées réalisées";
			//
			//lbl_Progression_Realiser
			//
			this.lbl_Progression_Realiser.AutoSize = true;
			this.lbl_Progression_Realiser.Location = new System.Drawing.Point(86, 55);
			this.lbl_Progression_Realiser.Name = "lbl_Progression_Realiser";
			this.lbl_Progression_Realiser.Size = new System.Drawing.Size(24, 13);
			this.lbl_Progression_Realiser.TabIndex = 8;
			this.lbl_Progression_Realiser.Text = "0 %";
			//
			//lbl_Titre_Progression_Realiser
			//
			this.lbl_Titre_Progression_Realiser.AutoSize = true;
			this.lbl_Titre_Progression_Realiser.Location = new System.Drawing.Point(3, 55);
			this.lbl_Titre_Progression_Realiser.Name = "lbl_Titre_Progression_Realiser";
			this.lbl_Titre_Progression_Realiser.Size = new System.Drawing.Size(73, 13);
			this.lbl_Titre_Progression_Realiser.TabIndex = 7;
			this.lbl_Titre_Progression_Realiser.Text = "Avancement :";
			//
			//pnl_Quantite_Top_Centre
			//
			this.pnl_Quantite_Top_Centre.BackColor = System.Drawing.Color.FromArgb(((int)(191)), ((int)(223)), ((int)(255)));
			this.pnl_Quantite_Top_Centre.Controls.Add(this.lbl_Quantite_Top_Centre);
			this.pnl_Quantite_Top_Centre.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_Quantite_Top_Centre.Location = new System.Drawing.Point(0, 0);
			this.pnl_Quantite_Top_Centre.Name = "pnl_Quantite_Top_Centre";
			this.pnl_Quantite_Top_Centre.Size = new System.Drawing.Size(282, 23);
			this.pnl_Quantite_Top_Centre.TabIndex = 2;
			//
			//lbl_Quantite_Top_Centre
			//
			this.lbl_Quantite_Top_Centre.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lbl_Quantite_Top_Centre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Quantite_Top_Centre.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Quantite_Top_Centre.Location = new System.Drawing.Point(0, 0);
			this.lbl_Quantite_Top_Centre.Name = "lbl_Quantite_Top_Centre";
			this.lbl_Quantite_Top_Centre.Size = new System.Drawing.Size(282, 23);
			this.lbl_Quantite_Top_Centre.TabIndex = 0;
			this.lbl_Quantite_Top_Centre.Text = "Réalisé (déjà constatée )";
			this.lbl_Quantite_Top_Centre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//lin_Avancement
			//
			this.lin_Avancement.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lin_Avancement.Location = new System.Drawing.Point(3, 26);
			this.lin_Avancement.Name = "lin_Avancement";
			this.lin_Avancement.Size = new System.Drawing.Size(317, 20);
			this.lin_Avancement.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
			this.lin_Avancement.TabIndex = 1;
			this.lin_Avancement.TabStop = false;
			this.lin_Avancement.Text = "Avancement";
			//
			//pnl_Quantite_Top_Droite
			//
			this.pnl_Quantite_Top_Droite.BackColor = System.Drawing.Color.FromArgb(((int)(191)), ((int)(223)), ((int)(255)));
			this.pnl_Quantite_Top_Droite.Controls.Add(this.lbl_Quantite_Top_Droite);
			this.pnl_Quantite_Top_Droite.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_Quantite_Top_Droite.Location = new System.Drawing.Point(0, 0);
			this.pnl_Quantite_Top_Droite.Name = "pnl_Quantite_Top_Droite";
			this.pnl_Quantite_Top_Droite.Size = new System.Drawing.Size(567, 23);
			this.pnl_Quantite_Top_Droite.TabIndex = 2;
			//
			//lbl_Quantite_Top_Droite
			//
			this.lbl_Quantite_Top_Droite.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lbl_Quantite_Top_Droite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Quantite_Top_Droite.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Quantite_Top_Droite.Location = new System.Drawing.Point(0, 0);
			this.lbl_Quantite_Top_Droite.Name = "lbl_Quantite_Top_Droite";
			this.lbl_Quantite_Top_Droite.Size = new System.Drawing.Size(567, 23);
			this.lbl_Quantite_Top_Droite.TabIndex = 0;
			this.lbl_Quantite_Top_Droite.Text = "Planification actualisée";
			this.lbl_Quantite_Top_Droite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//lbl_Planifier
			//
			this.lbl_Planifier.Location = new System.Drawing.Point(10, 153);
			this.lbl_Planifier.Name = "lbl_Planifier";
			this.lbl_Planifier.Size = new System.Drawing.Size(317, 18);
			this.lbl_Planifier.TabIndex = 3;
			this.lbl_Planifier.Text = "Cette durée restante est calculée en se basant sur :";
			this.lbl_Planifier.Visible = false;
			//
			//rdo_Planifier_1
			//
			this.rdo_Planifier_1.AutoSize = true;
			this.rdo_Planifier_1.Checked = true;
			this.rdo_Planifier_1.Location = new System.Drawing.Point(333, 151);
			this.rdo_Planifier_1.Name = "rdo_Planifier_1";
			this.rdo_Planifier_1.Size = new System.Drawing.Size(222, 17);
			this.rdo_Planifier_1.TabIndex = 2;
			this.rdo_Planifier_1.TabStop = true;
			this.rdo_Planifier_1.Text = "le temps réalisé déjà constaté (hors arrêts)";
			this.rdo_Planifier_1.UseVisualStyleBackColor = true;
			this.rdo_Planifier_1.Visible = false;
			//
			//rdo_Planifier_2
			//
			this.rdo_Planifier_2.AutoSize = true;
			this.rdo_Planifier_2.Location = new System.Drawing.Point(333, 174);
			this.rdo_Planifier_2.Name = "rdo_Planifier_2";
			this.rdo_Planifier_2.Size = new System.Drawing.Size(141, 17);
			this.rdo_Planifier_2.TabIndex = 3;
			this.rdo_Planifier_2.Text = "le temps théorique prévu";
			this.rdo_Planifier_2.UseVisualStyleBackColor = true;
			this.rdo_Planifier_2.Visible = false;
			//
			//pic_Tool_Actualiser
			//
			this.pic_Tool_Actualiser.Image = global::DirectPlanning.WinLayer.My.Resources.Images.zoom;
			this.pic_Tool_Actualiser.InitialImage = global::DirectPlanning.WinLayer.My.Resources.Images.zoom;
			this.pic_Tool_Actualiser.Location = new System.Drawing.Point(144, 124);
			this.pic_Tool_Actualiser.Name = "pic_Tool_Actualiser";
			this.pic_Tool_Actualiser.Size = new System.Drawing.Size(16, 16);
			this.pic_Tool_Actualiser.TabIndex = 32;
			this.pic_Tool_Actualiser.TabStop = false;
			this.pic_Tool_Actualiser.Visible = false;
			//
			//pnl_Quantite_Gauche
			//
			this.pnl_Quantite_Gauche.BackColor = System.Drawing.SystemColors.Control;
			this.pnl_Quantite_Gauche.Controls.Add(this.tps_Visu_Passage_Restant);
			this.pnl_Quantite_Gauche.Controls.Add(this.tps_Pauses);
			this.pnl_Quantite_Gauche.Controls.Add(this.tab_Commentaires);
			this.pnl_Quantite_Gauche.Controls.Add(this.pic_Tool_Actualiser);
			this.pnl_Quantite_Gauche.Controls.Add(this.tps_Visu_Passage_Realise);
			this.pnl_Quantite_Gauche.Controls.Add(this.tps_Visu_Passage_Prevu);
			this.pnl_Quantite_Gauche.Controls.Add(this.tps_Visu_Passage_Planifie);
			this.pnl_Quantite_Gauche.Controls.Add(this.rdo_Planifier_2);
			this.pnl_Quantite_Gauche.Controls.Add(this.rdo_Planifier_1);
			this.pnl_Quantite_Gauche.Controls.Add(this.lbl_Planifier);
			this.pnl_Quantite_Gauche.Controls.Add(this.pnl_Quantite_Top_Droite);
			this.pnl_Quantite_Gauche.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Quantite_Gauche.Location = new System.Drawing.Point(490, 3);
			this.pnl_Quantite_Gauche.Name = "pnl_Quantite_Gauche";
			this.pnl_Quantite_Gauche.Size = new System.Drawing.Size(567, 306);
			this.pnl_Quantite_Gauche.TabIndex = 0;
			//
			//tps_Visu_Passage_Restant
			//
			this.tps_Visu_Passage_Restant.Autoscaling = true;
			this.tps_Visu_Passage_Restant.BoxLeft = 160;
			this.tps_Visu_Passage_Restant.BoxText = "0";
			this.tps_Visu_Passage_Restant.BoxWidth = 45;
			this.tps_Visu_Passage_Restant.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.tps_Visu_Passage_Restant.LabelText = "* Passage restant *";
			this.tps_Visu_Passage_Restant.Location = new System.Drawing.Point(6, 88);
			this.tps_Visu_Passage_Restant.Name = "tps_Visu_Passage_Restant";
			this.tps_Visu_Passage_Restant.ReadOnly = true;
			this.tps_Visu_Passage_Restant.Size = new System.Drawing.Size(219, 20);
			this.tps_Visu_Passage_Restant.TabIndex = 33;
			this.tps_Visu_Passage_Restant.TabStop = false;
			this.tps_Visu_Passage_Restant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Visu_Passage_Restant.Valeur = 0;
			//
			//tps_Pauses
			//
			this.tps_Pauses.Autoscaling = true;
			this.tps_Pauses.BackColor = System.Drawing.Color.Transparent;
			this.tps_Pauses.BoxLeft = 70;
			this.tps_Pauses.BoxText = "0";
			this.tps_Pauses.BoxWidth = 45;
			this.tps_Pauses.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.tps_Pauses.LabelText = "et pauses";
			this.tps_Pauses.Location = new System.Drawing.Point(231, 114);
			this.tps_Pauses.MaxValue = 65565;
			this.tps_Pauses.Name = "tps_Pauses";
			this.tps_Pauses.ReadOnly = true;
			this.tps_Pauses.Size = new System.Drawing.Size(131, 20);
			this.tps_Pauses.TabIndex = 22;
			this.tps_Pauses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Pauses.Valeur = 0;
			//
			//tab_Commentaires
			//
			this.tab_Commentaires.ColorTabManager = CalreVo.Controls.VSCustomTabControl.eTabColorManager.UserChoice;
			this.tab_Commentaires.Controls.Add(this.TabPage1);
			this.tab_Commentaires.Dock = DockStyle.Bottom;
			this.tab_Commentaires.Location = new System.Drawing.Point(0, 174);
			this.tab_Commentaires.Name = "tab_Commentaires";
			this.tab_Commentaires.Padding = new System.Drawing.Point(9, 0);
			this.tab_Commentaires.SelectedIndex = 0;
			this.tab_Commentaires.Size = new System.Drawing.Size(567, 132);
			this.tab_Commentaires.TabIndex = 4;
			this.tab_Commentaires.TabStyle = CalreVo.Controls.VSCustomTabControl.eTabStyle.Description;
			this.tab_Commentaires.Tag = -1;
			//
			//TabPage1
			//
			this.TabPage1.BackColor = System.Drawing.Color.Transparent;
			this.TabPage1.Controls.Add(this.lbl_Alerter);
			this.TabPage1.Controls.Add(this.chk_Acquitter);
			this.TabPage1.Controls.Add(this.chk_Alerter);
			this.TabPage1.Controls.Add(this.txt_Commentaire);
			this.TabPage1.Location = new System.Drawing.Point(4, 23);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage1.Size = new System.Drawing.Size(559, 105);
			this.TabPage1.TabIndex = 0;
			this.TabPage1.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
			this.TabPage1.Tag = -1;
			this.TabPage1.Text = "ERP";
			//
			//lbl_Alerter
			//
			this.lbl_Alerter.AutoSize = true;
			this.lbl_Alerter.Location = new System.Drawing.Point(6, 85);
			this.lbl_Alerter.Name = "lbl_Alerter";
			this.lbl_Alerter.Size = new System.Drawing.Size(169, 13);
			this.lbl_Alerter.TabIndex = 2;
			this.lbl_Alerter.Text = "xxx ACK le  : 22/22/2222 à 22h22";
			this.lbl_Alerter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//chk_Acquitter
			//
			this.chk_Acquitter.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chk_Acquitter.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
			this.chk_Acquitter.ImageList = null;
			this.chk_Acquitter.LabelAutoSize = false;
			this.chk_Acquitter.LabelText = "Acquitter cette alerte.";
			this.chk_Acquitter.Location = new System.Drawing.Point(230, 82);
			this.chk_Acquitter.Name = "chk_Acquitter";
			this.chk_Acquitter.Size = new System.Drawing.Size(142, 20);
			this.chk_Acquitter.TabIndex = 1;
			this.chk_Acquitter.Visible = false;
			//
			//chk_Alerter
			//
			this.chk_Alerter.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chk_Alerter.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
			this.chk_Alerter.ImageList = null;
			this.chk_Alerter.LabelAutoSize = false;
			this.chk_Alerter.LabelText = "Alerter le planificateur.";
			this.chk_Alerter.Location = new System.Drawing.Point(411, 82);
			this.chk_Alerter.Name = "chk_Alerter";
			this.chk_Alerter.Size = new System.Drawing.Size(142, 20);
			this.chk_Alerter.TabIndex = 3;
			//
			//txt_Commentaire
			//
			this.txt_Commentaire.AllowDrop = true;
			this.txt_Commentaire.Location = new System.Drawing.Point(3, 3);
			this.txt_Commentaire.Name = "txt_Commentaire";
			this.txt_Commentaire.Size = new System.Drawing.Size(556, 76);
			this.txt_Commentaire.TabIndex = 0;
			this.txt_Commentaire.Text = "";
			//
			//tps_Visu_Passage_Realise
			//
			this.tps_Visu_Passage_Realise.Autoscaling = true;
			this.tps_Visu_Passage_Realise.BoxLeft = 160;
			this.tps_Visu_Passage_Realise.BoxText = "0";
			this.tps_Visu_Passage_Realise.BoxWidth = 45;
			this.tps_Visu_Passage_Realise.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.tps_Visu_Passage_Realise.LabelText = "* Passage réalisé *";
			this.tps_Visu_Passage_Realise.Location = new System.Drawing.Point(6, 62);
			this.tps_Visu_Passage_Realise.Name = "tps_Visu_Passage_Realise";
			this.tps_Visu_Passage_Realise.ReadOnly = true;
			this.tps_Visu_Passage_Realise.Size = new System.Drawing.Size(219, 20);
			this.tps_Visu_Passage_Realise.TabIndex = 31;
			this.tps_Visu_Passage_Realise.TabStop = false;
			this.tps_Visu_Passage_Realise.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Visu_Passage_Realise.Valeur = 0;
			//
			//tps_Visu_Passage_Prevu
			//
			this.tps_Visu_Passage_Prevu.Autoscaling = true;
			this.tps_Visu_Passage_Prevu.BoxLeft = 160;
			this.tps_Visu_Passage_Prevu.BoxText = "0";
			this.tps_Visu_Passage_Prevu.BoxWidth = 45;
			this.tps_Visu_Passage_Prevu.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.tps_Visu_Passage_Prevu.LabelText = "* Passage prévu *";
			this.tps_Visu_Passage_Prevu.Location = new System.Drawing.Point(6, 36);
			this.tps_Visu_Passage_Prevu.Name = "tps_Visu_Passage_Prevu";
			this.tps_Visu_Passage_Prevu.ReadOnly = true;
			this.tps_Visu_Passage_Prevu.Size = new System.Drawing.Size(219, 20);
			this.tps_Visu_Passage_Prevu.TabIndex = 20;
			this.tps_Visu_Passage_Prevu.TabStop = false;
			this.tps_Visu_Passage_Prevu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Visu_Passage_Prevu.Valeur = 0;
			//
			//tps_Visu_Passage_Planifie
			//
			this.tps_Visu_Passage_Planifie.Autoscaling = true;
			this.tps_Visu_Passage_Planifie.BoxLeft = 160;
			this.tps_Visu_Passage_Planifie.BoxText = "0";
			this.tps_Visu_Passage_Planifie.BoxWidth = 45;
			this.tps_Visu_Passage_Planifie.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.tps_Visu_Passage_Planifie.LabelText = "* Passage actualisé *";
			this.tps_Visu_Passage_Planifie.Location = new System.Drawing.Point(6, 114);
			this.tps_Visu_Passage_Planifie.Name = "tps_Visu_Passage_Planifie";
			this.tps_Visu_Passage_Planifie.ReadOnly = true;
			this.tps_Visu_Passage_Planifie.Size = new System.Drawing.Size(219, 20);
			this.tps_Visu_Passage_Planifie.TabIndex = 23;
			this.tps_Visu_Passage_Planifie.TabStop = false;
			this.tps_Visu_Passage_Planifie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Visu_Passage_Planifie.Valeur = 0;
			//
			//TableLayoutPanel1
			//
			this.TableLayoutPanel1.ColumnCount = 2;
			this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.0f));
			this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.0f));
			this.TableLayoutPanel1.Controls.Add(this.pnl_Quantite_Droite, 0, 0);
			this.TableLayoutPanel1.Controls.Add(this.pnl_Quantite_Gauche, 1, 0);
			this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanel1.Name = "TableLayoutPanel1";
			this.TableLayoutPanel1.RowCount = 1;
			this.TableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel1.Size = new System.Drawing.Size(1060, 312);
			this.TableLayoutPanel1.TabIndex = 0;
			//
			//ctlDetailTacheQuantiteProjet
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TableLayoutPanel1);
			this.Name = "ctlDetailTacheQuantiteProjet";
			this.Size = new System.Drawing.Size(1060, 312);
			this.pnl_Quantite_Droite.ResumeLayout(false);
			this.pnl_Quantite_Droite.PerformLayout();
			this.pnl_Visu_Temps.ResumeLayout(false);
			this.pnl_Visu_Pointage.ResumeLayout(false);
			this.pnl_Quantite_Top_Gauche.ResumeLayout(false);
			this.pnl_Quantite_Centre.ResumeLayout(false);
			this.pnl_Quantite_Centre.PerformLayout();
			this.pnl_Quantite_Top_Centre.ResumeLayout(false);
			this.pnl_Quantite_Top_Droite.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.pic_Tool_Actualiser).EndInit();
			this.pnl_Quantite_Gauche.ResumeLayout(false);
			this.pnl_Quantite_Gauche.PerformLayout();
			this.tab_Commentaires.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.TabPage1.PerformLayout();
			this.TableLayoutPanel1.ResumeLayout(false);
			this.Leave += new System.EventHandler(ctlDetailTacheQuantiteProjet_Leave);
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		internal CalreVo.Controls.VSUniteTextBox tps_Arret_Realise;
		internal System.Windows.Forms.Panel pnl_Quantite_Droite;
		internal System.Windows.Forms.Panel pnl_Quantite_Top_Gauche;
		internal System.Windows.Forms.Label lbl_Quantite_Top_Gauche;
		internal System.Windows.Forms.Panel pnl_Quantite_Centre;
		internal CalreVo.Controls.VSUniteTextBox tps_Passage_Realise;
		internal CalreVo.Controls.VSLine lin_Quantite_Bas_Centre;
		internal CalreVo.Controls.VSCheckBox chk_Terminer;
		internal System.Windows.Forms.Label lbl_Progression_Realiser;
		internal System.Windows.Forms.Label lbl_Titre_Progression_Realiser;
		internal ctlBarreProgression prg_Realiser;
		internal System.Windows.Forms.Panel pnl_Quantite_Top_Centre;
		internal System.Windows.Forms.Label lbl_Quantite_Top_Centre;
		internal CalreVo.Controls.VSLine lin_Avancement;
		internal System.Windows.Forms.Panel pnl_Visu_Temps;
		internal CalreVo.Controls.VSDateTimeBox dte_Fin_Reelle;
		internal CalreVo.Controls.VSUniteTextBox tps_Duree_Passage_Realise;
		internal CalreVo.Controls.VSUniteTextBox tps_Arret_Passage_Realise;
		internal System.Windows.Forms.Button btn_Recherche_Date;
		internal CalreVo.Controls.VSDateTimeBox dte_Visu_Fin_Initiale;
		internal CalreVo.Controls.VSDateTimeBox dte_Visu_Debut_Initiale;
		internal CalreVo.Controls.VSDateTimeBox dte_Debut_Reelle;
		internal CalreVo.Controls.VSCheckBox chk_Commencer;
		internal System.Windows.Forms.RadioButton rdo_Fin;
		internal System.Windows.Forms.RadioButton rdo_Duree;
		internal System.Windows.Forms.RadioButton rdo_Pointage;
		internal System.Windows.Forms.Panel pnl_Quantite_Top_Droite;
		internal System.Windows.Forms.Label lbl_Quantite_Top_Droite;
		internal System.Windows.Forms.Label lbl_Planifier;
		internal System.Windows.Forms.RadioButton rdo_Planifier_1;
		internal System.Windows.Forms.RadioButton rdo_Planifier_2;
		internal System.Windows.Forms.PictureBox pic_Tool_Actualiser;
		internal System.Windows.Forms.Panel pnl_Quantite_Gauche;
		internal CalreVo.Controls.VSUniteTextBox tps_Visu_Passage_Realise;
		internal CalreVo.Controls.VSUniteTextBox tps_Visu_Passage_Prevu;
		internal CalreVo.Controls.VSUniteTextBox tps_Visu_Passage_Planifie;
		internal CalreVo.Controls.VSCustomTabControl tab_Commentaires;
		internal CalreVo.Controls.VSCustomTabPage TabPage1;
		internal System.Windows.Forms.Label lbl_Alerter;
		internal CalreVo.Controls.VSCheckBox chk_Acquitter;
		internal CalreVo.Controls.VSCheckBox chk_Alerter;
		internal CalreVo.Controls.VSRichTextBox txt_Commentaire;
		internal CalreVo.Controls.VSUniteTextBox tps_Pauses;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
		internal CalreVo.Controls.VSUniteTextBox tps_Visu_Passage_Restant;
		internal CalreVo.Controls.VSCheckBox chk_Saisie_Temps;
		internal System.Windows.Forms.Panel pnl_Visu_Pointage;
		internal System.Windows.Forms.Label lbl_Pointage;
		internal CalreVo.Controls.VSDateTimeBox dte_Pointage;
		internal System.Windows.Forms.Label lbl_Avert;
	}
}
