using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated]
	public partial class ctlDetailTacheProjet : UserControl
	{
		//UserControl remplace Dispose pour nettoyer la liste des composants.
		[DebuggerNonUserCode]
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

		private System.ComponentModel.IContainer components;

		// NOTE: La procédure suivante est requise par le Concepteur Windows Forms
		// Elle peut être modifiée en utilisant le Concepteur Windows Forms.  
		// Ne la modifiez pas en utilisant l'éditeur de code.
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlDetailTacheProjet));
			lbl_fin = new Label();
			pnl_Haut = new Panel();
			TableLayoutPanel2 = new TableLayoutPanel();
			pnl_Haut_Gauche = new Panel();
			ctl_Ressource = new VsCodeLibellePicker();
			ctl_Ressource.BorderStyle = BorderStyle.FixedSingle;
			ctl_Ressource.Changement_Code += new VsCodeLibellePicker.Changement_CodeEventHandler(ctl_Ressource_Changement_Code);
			ctl_Ressource.NouveauCodeLibellePicker += new VsCodeLibellePicker.NouveauCodeLibellePickerEventHandler(f_Nouveau_Picker);
			ctl_Ressource.Affiche_Code += new VsCodeLibellePicker.Affiche_CodeEventHandler(ctl_Ressource_Affiche_Code);
			ctl_GroupeRessource = new VsCodeLibellePicker();
			ctl_GroupeRessource.BorderStyle = BorderStyle.FixedSingle;
			ctl_GroupeRessource.NouveauCodeLibellePicker += new VsCodeLibellePicker.NouveauCodeLibellePickerEventHandler(f_Nouveau_Picker);
			ctl_GroupeRessource.Affiche_Code += new VsCodeLibellePicker.Affiche_CodeEventHandler(ctl_GroupeRessource_Affiche_Code);
			pnl_Haut_Droite = new Panel();
			txt_NomTache = new VSTextBox();
			txt_NomTache.Validated += new EventHandler(txt_NomTache_Validated);
			chk_APlanifier = new VSCheckBox();
			chk_APlanifier.CheckedChanged += new EventHandler(chk_APlanifier_CheckedChanged);
			tps_Actualise = new VSUniteTextBox();
			dte_Fin_Plus_Tard = new VSDateTimeBox();
			lbl_prevue = new Label();
			pic_Verrou = new PictureBox();
			pic_Verrou.Click += new EventHandler(pic_Verrou_Click);
			chk_Verrouille = new VSCheckBox();
			chk_Verrouille.CheckedChanged += new EventHandler(chk_Verrouille_CheckedChanged);
			pnl_General_Gauche_Bas = new Panel();
			pnl_General_Gauche = new Panel();
			pnl_General_Gauche_Haut = new Panel();
			pnl_General_Droite_Haut = new Panel();
			chk_Commencer = new VSCheckBox();
			chk_Commencer.CheckedChanged += new EventHandler(chk_Commencer_CheckedChanged);
			chk_Commencer.Click += new EventHandler(chk_Commencer_Click);
			chk_Terminer = new VSCheckBox();
			chk_Terminer.CheckedChanged += new EventHandler(chk_Terminer_CheckedChanged);
			chk_Terminer.Click += new EventHandler(chk_Terminer_Click);
			prg_Entete = new ctlBarreProgression();
			prg_Entete.Etat_Avancement_Change += new ctlBarreProgression.Etat_Avancement_ChangeEventHandler(prg_Entete_Etat_Avancement_Change);
			prg_Entete.Etat_Avancement_Start_Changing += new ctlBarreProgression.Etat_Avancement_Start_ChangingEventHandler(prg_Entete_Etat_Avancement_Start_Changing);
			ctl_Marqueurs_H = new ctlMarqueursTache();
			ctl_Marqueurs_H.ClickMarqueur += new ctlMarqueursTache.ClickMarqueurEventHandler(ctl_Marqueurs_H_ClickMarqueur);
			pnl_General = new Panel();
			pnl_General_Droite = new Panel();
			pnl_General_Droite_Bas = new Panel();
			pnl_General_Droite_Bas.Paint += new PaintEventHandler(pnl_General_Droite_Paint);
			dte_Fin_Realise = new VSDateTimeBox();
			dte_Debut_Realise = new VSDateTimeBox();
			ctl_Marqueurs_V = new ctlMarqueursTache();
			ctl_Marqueurs_V.ClickMarqueur += new ctlMarqueursTache.ClickMarqueurEventHandler(ctl_Marqueurs_V_ClickMarqueur);
			dte_Fin_Tache = new VSDateTimeBox();
			dte_Fin_Tache.Validated += new EventHandler(dte_Fin_Tache_Validated);
			dte_Debut_Plus_Tot = new VSDateTimeBox();
			dte_Debut_Tache = new VSDateTimeBox();
			dte_Debut_Tache.Validated += new EventHandler(dte_Debut_Reglage_Validated);
			tps_Prevue = new VSUniteTextBox();
			tps_Prevue.Validated += new EventHandler(tps_Prevue_Validated);
			lbl_duree = new Label();
			lbl_debut = new Label();
			pnl_Haut.SuspendLayout();
			TableLayoutPanel2.SuspendLayout();
			pnl_Haut_Gauche.SuspendLayout();
			pnl_Haut_Droite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pic_Verrou).BeginInit();
			pnl_General_Gauche.SuspendLayout();
			pnl_General_Droite_Haut.SuspendLayout();
			pnl_General.SuspendLayout();
			pnl_General_Droite.SuspendLayout();
			pnl_General_Droite_Bas.SuspendLayout();
			SuspendLayout();
			// 
			// lbl_fin
			// 
			lbl_fin.BackColor = System.Drawing.Color.LightSkyBlue;
			lbl_fin.BorderStyle = BorderStyle.FixedSingle;
			lbl_fin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbl_fin.Location = new System.Drawing.Point(648, 7);
			lbl_fin.Name = "lbl_fin";
			lbl_fin.Size = new System.Drawing.Size(85, 15);
			lbl_fin.TabIndex = 15;
			lbl_fin.Text = "Fin";
			// 
			// pnl_Haut
			// 
			pnl_Haut.Controls.Add(TableLayoutPanel2);
			pnl_Haut.Dock = DockStyle.Top;
			pnl_Haut.Location = new System.Drawing.Point(0, 0);
			pnl_Haut.Name = "pnl_Haut";
			pnl_Haut.Size = new System.Drawing.Size(1020, 64);
			pnl_Haut.TabIndex = 1004;
			// 
			// TableLayoutPanel2
			// 
			TableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			TableLayoutPanel2.ColumnCount = 2;
			TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0f));
			TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0f));
			TableLayoutPanel2.Controls.Add(pnl_Haut_Gauche, 0, 0);
			TableLayoutPanel2.Controls.Add(pnl_Haut_Droite, 1, 0);
			TableLayoutPanel2.Dock = DockStyle.Fill;
			TableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			TableLayoutPanel2.Name = "TableLayoutPanel2";
			TableLayoutPanel2.RowCount = 1;
			TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0f));
			TableLayoutPanel2.Size = new System.Drawing.Size(1020, 64);
			TableLayoutPanel2.TabIndex = 0;
			// 
			// pnl_Haut_Gauche
			// 
			pnl_Haut_Gauche.Controls.Add(ctl_Ressource);
			pnl_Haut_Gauche.Controls.Add(ctl_GroupeRessource);
			pnl_Haut_Gauche.Dock = DockStyle.Fill;
			pnl_Haut_Gauche.Location = new System.Drawing.Point(4, 4);
			pnl_Haut_Gauche.Name = "pnl_Haut_Gauche";
			pnl_Haut_Gauche.Size = new System.Drawing.Size(502, 56);
			pnl_Haut_Gauche.TabIndex = 0;
			// 
			// ctl_Ressource
			// 
			ctl_Ressource.Affiche_Couleur = false;
			ctl_Ressource.Anchor = (AnchorStyles) (AnchorStyles.Left | AnchorStyles.Right);
			ctl_Ressource.AutoCheck = false;
			ctl_Ressource.Autoscaling = true;
			ctl_Ressource.BoxLeft = 180;
			ctl_Ressource.CharacterCasing = CharacterCasing.Upper;
			ctl_Ressource.Code_Localisation = "";
			ctl_Ressource.Colonne_Code = "COD_RESSOURCE";
			ctl_Ressource.Colonne_Libelle = "LIB_RESSOURCE";
			ctl_Ressource.Couleur = System.Drawing.Color.White;
			ctl_Ressource.Couleur_Fond = System.Drawing.SystemColors.Control;
			ctl_Ressource.Couleur_Selection = System.Drawing.Color.LightSkyBlue;
			ctl_Ressource.Filtre_Permanent = "";
			ctl_Ressource.FontLibelleComplementaire = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			ctl_Ressource.KeepRbtnSpace = false;
			ctl_Ressource.Label_Texte = "Machine";
			ctl_Ressource.LabelText = "Machine";
			ctl_Ressource.LbtnEnabled = false;
            ctl_Ressource.LbtnImage = (System.Drawing.Image) resources.GetObject("ctl_Ressource.LbtnImage");
			ctl_Ressource.LbtnVisible = true;
			ctl_Ressource.LibelleBoxText_Width = 170;
			ctl_Ressource.LibelleSeul = false;
			ctl_Ressource.Location = new System.Drawing.Point(3, 27);
			ctl_Ressource.Name = "ctl_Ressource";
			ctl_Ressource.Nom_Colonne_Couleur = "COULEUR";
			ctl_Ressource.Picker = default;
			ctl_Ressource.RbtnImage = (System.Drawing.Image) resources.GetObject("ctl_Ressource.RbtnImage");
			ctl_Ressource.RbtnVisible = true;
			ctl_Ressource.Selectionnable = false;
			ctl_Ressource.Selectionner = false;
			ctl_Ressource.Size = new System.Drawing.Size(484, 20);
			ctl_Ressource.Source = default;
			ctl_Ressource.TabIndex = 1;
			ctl_Ressource.Table = "RESSOURCE";
			ctl_Ressource.TitrePicker = "";
			// 
			// ctl_GroupeRessource
			// 
			ctl_GroupeRessource.Affiche_Couleur = false;
			ctl_GroupeRessource.Anchor = (AnchorStyles) (AnchorStyles.Left | AnchorStyles.Right);
			ctl_GroupeRessource.AutoCheck = false;
			ctl_GroupeRessource.Autoscaling = true;
			ctl_GroupeRessource.BoxLeft = 180;
			ctl_GroupeRessource.CharacterCasing = CharacterCasing.Upper;
			ctl_GroupeRessource.Code_Localisation = "";
			ctl_GroupeRessource.Colonne_Code = "COD_GROUPE_RESSOURCE";
			ctl_GroupeRessource.Colonne_Libelle = "LIB_GROUPE_RESSOURCE";
			ctl_GroupeRessource.Couleur = System.Drawing.Color.White;
			ctl_GroupeRessource.Couleur_Fond = System.Drawing.SystemColors.Control;
			ctl_GroupeRessource.Couleur_Selection = System.Drawing.Color.LightSkyBlue;
			ctl_GroupeRessource.Filtre_Permanent = "";
			ctl_GroupeRessource.FontLibelleComplementaire = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			ctl_GroupeRessource.KeepRbtnSpace = false;
			ctl_GroupeRessource.Label_Texte = "Groupe de ressource";
			ctl_GroupeRessource.LabelText = "Groupe de ressource";
			ctl_GroupeRessource.LbtnEnabled = false;
            ctl_GroupeRessource.LbtnImage = (System.Drawing.Image) resources.GetObject("ctl_GroupeRessource.LbtnImage");
			ctl_GroupeRessource.LbtnVisible = true;
			ctl_GroupeRessource.LibelleBoxText_Width = 170;
			ctl_GroupeRessource.LibelleSeul = false;
			ctl_GroupeRessource.Location = new System.Drawing.Point(3, 3);
			ctl_GroupeRessource.Name = "ctl_GroupeRessource";
			ctl_GroupeRessource.Nom_Colonne_Couleur = "COULEUR";
			ctl_GroupeRessource.Picker = default;
			ctl_GroupeRessource.Selectionnable = false;
			ctl_GroupeRessource.Selectionner = false;
			ctl_GroupeRessource.Size = new System.Drawing.Size(484, 20);
			ctl_GroupeRessource.Source = default;
			ctl_GroupeRessource.TabIndex = 0;
			ctl_GroupeRessource.Table = "GROUPE_RESSOURCE";
			ctl_GroupeRessource.TitrePicker = "";
			// 
			// pnl_Haut_Droite
			// 
			pnl_Haut_Droite.Controls.Add(txt_NomTache);
			pnl_Haut_Droite.Controls.Add(chk_APlanifier);
			pnl_Haut_Droite.Dock = DockStyle.Fill;
			pnl_Haut_Droite.Location = new System.Drawing.Point(513, 4);
			pnl_Haut_Droite.Name = "pnl_Haut_Droite";
			pnl_Haut_Droite.Size = new System.Drawing.Size(503, 56);
			pnl_Haut_Droite.TabIndex = 1;
			// 
			// txt_NomTache
			// 
			txt_NomTache.Anchor = (AnchorStyles) (AnchorStyles.Left | AnchorStyles.Right);
			txt_NomTache.Autoscaling = true;
			txt_NomTache.BoxLeft = 180;
			txt_NomTache.BoxWidth = 300;
			txt_NomTache.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			txt_NomTache.LabelText = "Descriptif de la tâche";
			txt_NomTache.Location = new System.Drawing.Point(4, 3);
			txt_NomTache.MaxLength = 200;
			txt_NomTache.Name = "txt_NomTache";
			txt_NomTache.ShowTooltipOnText = true;
			txt_NomTache.Size = new System.Drawing.Size(496, 20);
			txt_NomTache.TabIndex = 0;
			txt_NomTache.ToolTipLButton = "";
			txt_NomTache.ToolTipRButton = "";
			txt_NomTache.ToolTipRButton2 = "";
			// 
			// chk_APlanifier
			// 
			chk_APlanifier.Check_FlatStyle = FlatStyle.System;
			chk_APlanifier.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
			chk_APlanifier.ImageList = null;
			chk_APlanifier.LabelAutoSize = false;
			chk_APlanifier.LabelText = "Tâche à planifier";
			chk_APlanifier.Location = new System.Drawing.Point(4, 29);
			chk_APlanifier.Name = "chk_APlanifier";
			chk_APlanifier.Size = new System.Drawing.Size(141, 20);
			chk_APlanifier.TabIndex = 6;
			// 
			// tps_Actualise
			// 
			tps_Actualise.Autoscaling = true;
			tps_Actualise.BackColor = System.Drawing.Color.Transparent;
			tps_Actualise.BoxLeft = 130;
			tps_Actualise.BoxVisible = true;
			tps_Actualise.BoxWidth = 45;
			tps_Actualise.CheckBoxVisible = true;
			tps_Actualise.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			tps_Actualise.LabelText = "Durée actualisée xxx";
			tps_Actualise.Location = new System.Drawing.Point(324, 54);
			tps_Actualise.MaxValue = 600000;
			tps_Actualise.Name = "tps_Actualise";
			tps_Actualise.ReadOnly = true;
			tps_Actualise.Size = new System.Drawing.Size(210, 20);
			tps_Actualise.TabIndex = 4;
			tps_Actualise.TextAlign = HorizontalAlignment.Right;
			tps_Actualise.Valeur = null;
			// 
			// dte_Fin_Plus_Tard
			// 
			dte_Fin_Plus_Tard.BackColor = System.Drawing.Color.Transparent;
			dte_Fin_Plus_Tard.BoxDataType = eDateTimeBoxDataType.DateTime;
			dte_Fin_Plus_Tard.BoxLeft = 85;
			dte_Fin_Plus_Tard.BoxWidth = 65;
			dte_Fin_Plus_Tard.CalShowWeekNumbers = true;
			dte_Fin_Plus_Tard.Creneau = 30;
			dte_Fin_Plus_Tard.DayNameVisible = true;
			dte_Fin_Plus_Tard.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dte_Fin_Plus_Tard.LabelText = "Au plus tard xxx";
			dte_Fin_Plus_Tard.Location = new System.Drawing.Point(648, 79);
			dte_Fin_Plus_Tard.Name = "dte_Fin_Plus_Tard";
			dte_Fin_Plus_Tard.ReadOnly = true;
			dte_Fin_Plus_Tard.Size = new System.Drawing.Size(241, 20);
			dte_Fin_Plus_Tard.TabIndex = 5;
			dte_Fin_Plus_Tard.TextAlign = HorizontalAlignment.Center;
			dte_Fin_Plus_Tard.TimeBtnVisible = true;
			// 
			// lbl_prevue
			// 
			lbl_prevue.AutoSize = true;
			lbl_prevue.BackColor = System.Drawing.Color.Transparent;
			lbl_prevue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbl_prevue.Location = new System.Drawing.Point(457, 7);
			lbl_prevue.Name = "lbl_prevue";
			lbl_prevue.Size = new System.Drawing.Size(47, 13);
			lbl_prevue.TabIndex = 13;
			lbl_prevue.Text = "Prévue";
			// 
			// pic_Verrou
			// 
            pic_Verrou.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            pic_Verrou.Image = (System.Drawing.Image)My.Resources.Images.cadenas_ouvert24;
            pic_Verrou.InitialImage = (System.Drawing.Image)My.Resources.Images.cadenas_ouvert24;
			pic_Verrou.Location = new System.Drawing.Point(914, 0);
			pic_Verrou.Name = "pic_Verrou";
			pic_Verrou.Size = new System.Drawing.Size(24, 24);
			pic_Verrou.TabIndex = 10;
			pic_Verrou.TabStop = false;
			// 
			// chk_Verrouille
			// 
            chk_Verrouille.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			chk_Verrouille.Check_FlatStyle = FlatStyle.System;
			chk_Verrouille.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
			chk_Verrouille.ImageList = null;
			chk_Verrouille.LabelAutoSize = false;
			chk_Verrouille.LabelText = "Tâche verrouillée x";
			chk_Verrouille.Location = new System.Drawing.Point(770, 4);
			chk_Verrouille.Name = "chk_Verrouille";
			chk_Verrouille.Size = new System.Drawing.Size(119, 20);
			chk_Verrouille.TabIndex = 7;
			// 
			// pnl_General_Gauche_Bas
			// 
			pnl_General_Gauche_Bas.BackColor = System.Drawing.Color.White;
			pnl_General_Gauche_Bas.Dock = DockStyle.Top;
			pnl_General_Gauche_Bas.Location = new System.Drawing.Point(0, 0);
			pnl_General_Gauche_Bas.Name = "pnl_General_Gauche_Bas";
			pnl_General_Gauche_Bas.Size = new System.Drawing.Size(35, 115);
			pnl_General_Gauche_Bas.TabIndex = 11;
			// 
			// pnl_General_Gauche
			// 
			pnl_General_Gauche.BackColor = System.Drawing.Color.White;
			pnl_General_Gauche.Controls.Add(pnl_General_Gauche_Haut);
			pnl_General_Gauche.Controls.Add(pnl_General_Gauche_Bas);
			pnl_General_Gauche.Dock = DockStyle.Left;
			pnl_General_Gauche.Location = new System.Drawing.Point(0, 0);
			pnl_General_Gauche.Name = "pnl_General_Gauche";
			pnl_General_Gauche.Size = new System.Drawing.Size(35, 142);
			pnl_General_Gauche.TabIndex = 1;
			// 
			// pnl_General_Gauche_Haut
			// 
			pnl_General_Gauche_Haut.BackColor = System.Drawing.Color.White;
			pnl_General_Gauche_Haut.Dock = DockStyle.Top;
			pnl_General_Gauche_Haut.Location = new System.Drawing.Point(0, 115);
			pnl_General_Gauche_Haut.Name = "pnl_General_Gauche_Haut";
			pnl_General_Gauche_Haut.Size = new System.Drawing.Size(35, 35);
			pnl_General_Gauche_Haut.TabIndex = 12;
			// 
			// pnl_General_Droite_Haut
			// 
			pnl_General_Droite_Haut.BackColor = System.Drawing.Color.White;
			pnl_General_Droite_Haut.Controls.Add(chk_Commencer);
			pnl_General_Droite_Haut.Controls.Add(chk_Terminer);
			pnl_General_Droite_Haut.Controls.Add(prg_Entete);
			pnl_General_Droite_Haut.Controls.Add(ctl_Marqueurs_H);
			pnl_General_Droite_Haut.Controls.Add(pic_Verrou);
			pnl_General_Droite_Haut.Controls.Add(chk_Verrouille);
			pnl_General_Droite_Haut.Dock = DockStyle.Top;
			pnl_General_Droite_Haut.ForeColor = System.Drawing.SystemColors.WindowText;
			pnl_General_Droite_Haut.Location = new System.Drawing.Point(0, 115);
			pnl_General_Droite_Haut.Name = "pnl_General_Droite_Haut";
			pnl_General_Droite_Haut.Size = new System.Drawing.Size(985, 32);
			pnl_General_Droite_Haut.TabIndex = 0;
			// 
			// chk_Commencer
			// 
			chk_Commencer.Check_FlatStyle = FlatStyle.System;
			chk_Commencer.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
			chk_Commencer.ImageList = null;
			chk_Commencer.LabelAutoSize = false;
			chk_Commencer.LabelText = "Commencé";
			chk_Commencer.Location = new System.Drawing.Point(143, 7);
			chk_Commencer.Name = "chk_Commencer";
			chk_Commencer.Size = new System.Drawing.Size(150, 20);
			chk_Commencer.TabIndex = 18;
			// 
			// chk_Terminer
			// 
			chk_Terminer.Check_FlatStyle = FlatStyle.System;
			chk_Terminer.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
			chk_Terminer.ImageList = null;
			chk_Terminer.LabelAutoSize = false;
			chk_Terminer.LabelText = "Terminé";
			chk_Terminer.Location = new System.Drawing.Point(613, 7);
			chk_Terminer.Name = "chk_Terminer";
			chk_Terminer.Size = new System.Drawing.Size(136, 20);
			chk_Terminer.TabIndex = 17;
			// 
			// prg_Entete
			// 
			prg_Entete.Afficher_Valeur = false;
			prg_Entete.BackColor = System.Drawing.Color.Transparent;
			prg_Entete.Etat_Avancement = 0;
			prg_Entete.InnerText = "f_MettreAJourCtrl";
			prg_Entete.InnerTextHAlignment = System.Drawing.StringAlignment.Center;
			prg_Entete.InnerTextVAlignment = System.Drawing.StringAlignment.Center;
			prg_Entete.Location = new System.Drawing.Point(359, 7);
			prg_Entete.Name = "prg_Entete";
			prg_Entete.Progress_BackColor = System.Drawing.Color.White;
			prg_Entete.Progress_ForeColor = System.Drawing.Color.LightSkyBlue;
			prg_Entete.Size = new System.Drawing.Size(238, 20);
			prg_Entete.TabIndex = 16;
			prg_Entete.Valeur_Maximum = 100;
			prg_Entete.Valeur_Minimum = 0;
			// 
			// ctl_Marqueurs_H
			// 
			ctl_Marqueurs_H.Affiche_Label = false;
			ctl_Marqueurs_H.BackColor = System.Drawing.Color.Transparent;
			ctl_Marqueurs_H.Label_Texte = "Label1";
			ctl_Marqueurs_H.Largeur_Label = -1;
			ctl_Marqueurs_H.Location = new System.Drawing.Point(3, 6);
			ctl_Marqueurs_H.Marges = new Padding(3, 0, 3, 0);
			ctl_Marqueurs_H.Marqueur_Horizontaux = true;
			ctl_Marqueurs_H.Name = "ctl_Marqueurs_H";
			ctl_Marqueurs_H.ReadOnly = false;
			ctl_Marqueurs_H.Size = new System.Drawing.Size(108, 20);
			ctl_Marqueurs_H.TabIndex = 4;
			ctl_Marqueurs_H.TailleMarqueur = new System.Drawing.Size(18, 18);
			// 
			// pnl_General
			// 
			pnl_General.Controls.Add(pnl_General_Droite);
			pnl_General.Controls.Add(pnl_General_Gauche);
			pnl_General.Dock = DockStyle.Fill;
			pnl_General.Location = new System.Drawing.Point(0, 64);
			pnl_General.Name = "pnl_General";
			pnl_General.Size = new System.Drawing.Size(1020, 142);
			pnl_General.TabIndex = 1005;
			// 
			// pnl_General_Droite
			// 
			pnl_General_Droite.BackColor = System.Drawing.Color.White;
			pnl_General_Droite.Controls.Add(pnl_General_Droite_Haut);
			pnl_General_Droite.Controls.Add(pnl_General_Droite_Bas);
			pnl_General_Droite.Dock = DockStyle.Fill;
			pnl_General_Droite.Location = new System.Drawing.Point(35, 0);
			pnl_General_Droite.Name = "pnl_General_Droite";
			pnl_General_Droite.Size = new System.Drawing.Size(985, 142);
			pnl_General_Droite.TabIndex = 13;
			// 
			// pnl_General_Droite_Bas
			// 
			pnl_General_Droite_Bas.BackColor = System.Drawing.Color.White;
			pnl_General_Droite_Bas.Controls.Add(dte_Fin_Realise);
			pnl_General_Droite_Bas.Controls.Add(dte_Debut_Realise);
			pnl_General_Droite_Bas.Controls.Add(lbl_fin);
			pnl_General_Droite_Bas.Controls.Add(ctl_Marqueurs_V);
			pnl_General_Droite_Bas.Controls.Add(tps_Actualise);
			pnl_General_Droite_Bas.Controls.Add(lbl_prevue);
			pnl_General_Droite_Bas.Controls.Add(dte_Fin_Plus_Tard);
			pnl_General_Droite_Bas.Controls.Add(dte_Fin_Tache);
			pnl_General_Droite_Bas.Controls.Add(dte_Debut_Plus_Tot);
			pnl_General_Droite_Bas.Controls.Add(dte_Debut_Tache);
			pnl_General_Droite_Bas.Controls.Add(tps_Prevue);
			pnl_General_Droite_Bas.Controls.Add(lbl_duree);
			pnl_General_Droite_Bas.Controls.Add(lbl_debut);
			pnl_General_Droite_Bas.Dock = DockStyle.Top;
			pnl_General_Droite_Bas.Location = new System.Drawing.Point(0, 0);
			pnl_General_Droite_Bas.Name = "pnl_General_Droite_Bas";
			pnl_General_Droite_Bas.Size = new System.Drawing.Size(985, 115);
			pnl_General_Droite_Bas.TabIndex = 2;
			// 
			// dte_Fin_Realise
			// 
			dte_Fin_Realise.BackColor = System.Drawing.Color.Transparent;
			dte_Fin_Realise.BoxDataType = eDateTimeBoxDataType.DateTime;
			dte_Fin_Realise.BoxLeft = 85;
			dte_Fin_Realise.BoxWidth = 65;
			dte_Fin_Realise.CalShowWeekNumbers = true;
			dte_Fin_Realise.Creneau = 30;
			dte_Fin_Realise.DayNameVisible = true;
			dte_Fin_Realise.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dte_Fin_Realise.LabelText = "Fin xxx";
			dte_Fin_Realise.Location = new System.Drawing.Point(648, 54);
			dte_Fin_Realise.Name = "dte_Fin_Realise";
			dte_Fin_Realise.Size = new System.Drawing.Size(241, 20);
			dte_Fin_Realise.TabIndex = 17;
			dte_Fin_Realise.TextAlign = HorizontalAlignment.Center;
			dte_Fin_Realise.TimeBtnVisible = true;
			// 
			// dte_Debut_Realise
			// 
			dte_Debut_Realise.BackColor = System.Drawing.Color.Transparent;
			dte_Debut_Realise.BoxDataType = eDateTimeBoxDataType.DateTime;
			dte_Debut_Realise.BoxLeft = 85;
			dte_Debut_Realise.BoxWidth = 65;
			dte_Debut_Realise.CalShowWeekNumbers = true;
			dte_Debut_Realise.Creneau = 30;
			dte_Debut_Realise.DayNameVisible = true;
			dte_Debut_Realise.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dte_Debut_Realise.LabelText = "Début xxx";
			dte_Debut_Realise.Location = new System.Drawing.Point(16, 53);
			dte_Debut_Realise.MaxDate = new DateTime(2035, 12, 31, 0, 0, 0, 0);
			dte_Debut_Realise.Name = "dte_Debut_Realise";
			dte_Debut_Realise.Size = new System.Drawing.Size(228, 20);
			dte_Debut_Realise.TabIndex = 16;
			dte_Debut_Realise.TextAlign = HorizontalAlignment.Center;
			dte_Debut_Realise.TimeBtnVisible = true;
			// 
			// ctl_Marqueurs_V
			// 
			ctl_Marqueurs_V.Affiche_Label = true;
			ctl_Marqueurs_V.BackColor = System.Drawing.Color.Transparent;
			ctl_Marqueurs_V.Label_Texte = "Label1";
			ctl_Marqueurs_V.Largeur_Label = -1;
			ctl_Marqueurs_V.Location = new System.Drawing.Point(920, 2);
			ctl_Marqueurs_V.Marges = new Padding(0, 2, 0, 3);
			ctl_Marqueurs_V.Marqueur_Horizontaux = false;
			ctl_Marqueurs_V.Name = "ctl_Marqueurs_V";
			ctl_Marqueurs_V.ReadOnly = false;
			ctl_Marqueurs_V.Size = new System.Drawing.Size(18, 107);
			ctl_Marqueurs_V.TabIndex = 5;
			ctl_Marqueurs_V.TailleMarqueur = new System.Drawing.Size(18, 18);
			ctl_Marqueurs_V.Visible = false;
			// 
			// dte_Fin_Tache
			// 
			dte_Fin_Tache.BackColor = System.Drawing.Color.Transparent;
			dte_Fin_Tache.BoxDataType = eDateTimeBoxDataType.DateTime;
			dte_Fin_Tache.BoxLeft = 85;
			dte_Fin_Tache.BoxWidth = 65;
			dte_Fin_Tache.CalShowWeekNumbers = true;
			dte_Fin_Tache.Creneau = 30;
			dte_Fin_Tache.DayNameVisible = true;
			dte_Fin_Tache.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dte_Fin_Tache.LabelText = "Fin xxx";
			dte_Fin_Tache.Location = new System.Drawing.Point(648, 28);
			dte_Fin_Tache.Name = "dte_Fin_Tache";
			dte_Fin_Tache.Size = new System.Drawing.Size(241, 20);
			dte_Fin_Tache.TabIndex = 2;
			dte_Fin_Tache.TextAlign = HorizontalAlignment.Center;
			dte_Fin_Tache.TimeBtnVisible = true;
			// 
			// dte_Debut_Plus_Tot
			// 
			dte_Debut_Plus_Tot.BackColor = System.Drawing.Color.Transparent;
			dte_Debut_Plus_Tot.BoxDataType = eDateTimeBoxDataType.DateTime;
			dte_Debut_Plus_Tot.BoxLeft = 85;
			dte_Debut_Plus_Tot.BoxWidth = 65;
			dte_Debut_Plus_Tot.CalShowWeekNumbers = true;
			dte_Debut_Plus_Tot.Creneau = 30;
			dte_Debut_Plus_Tot.DayNameVisible = true;
			dte_Debut_Plus_Tot.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dte_Debut_Plus_Tot.LabelText = "Au plus tôt xxx";
			dte_Debut_Plus_Tot.Location = new System.Drawing.Point(16, 79);
			dte_Debut_Plus_Tot.Name = "dte_Debut_Plus_Tot";
			dte_Debut_Plus_Tot.ReadOnly = true;
			dte_Debut_Plus_Tot.Size = new System.Drawing.Size(228, 20);
			dte_Debut_Plus_Tot.TabIndex = 3;
			dte_Debut_Plus_Tot.TextAlign = HorizontalAlignment.Center;
			dte_Debut_Plus_Tot.TimeBtnVisible = true;
			// 
			// dte_Debut_Tache
			// 
			dte_Debut_Tache.BackColor = System.Drawing.Color.Transparent;
			dte_Debut_Tache.BoxDataType = eDateTimeBoxDataType.DateTime;
			dte_Debut_Tache.BoxLeft = 85;
			dte_Debut_Tache.BoxWidth = 65;
			dte_Debut_Tache.CalShowWeekNumbers = true;
			dte_Debut_Tache.Creneau = 30;
			dte_Debut_Tache.DayNameVisible = true;
			dte_Debut_Tache.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dte_Debut_Tache.LabelText = "Début xxx";
			dte_Debut_Tache.Location = new System.Drawing.Point(16, 27);
			dte_Debut_Tache.MaxDate = new DateTime(2035, 12, 31, 0, 0, 0, 0);
			dte_Debut_Tache.Name = "dte_Debut_Tache";
			dte_Debut_Tache.Size = new System.Drawing.Size(228, 20);
			dte_Debut_Tache.TabIndex = 0;
			dte_Debut_Tache.TextAlign = HorizontalAlignment.Center;
			dte_Debut_Tache.TimeBtnVisible = true;
			// 
			// tps_Prevue
			// 
			tps_Prevue.Autoscaling = true;
			tps_Prevue.BackColor = System.Drawing.Color.Transparent;
			tps_Prevue.BoxLeft = 130;
			tps_Prevue.BoxVisible = true;
			tps_Prevue.BoxWidth = 45;
			tps_Prevue.CheckBoxVisible = true;
			tps_Prevue.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			tps_Prevue.LabelText = "Durée prévue xxx";
			tps_Prevue.Location = new System.Drawing.Point(324, 28);
			tps_Prevue.MaxValue = 60000;
			tps_Prevue.Name = "tps_Prevue";
			tps_Prevue.ReadOnly = true;
			tps_Prevue.Size = new System.Drawing.Size(210, 20);
			tps_Prevue.TabIndex = 1;
			tps_Prevue.TextAlign = HorizontalAlignment.Right;
			tps_Prevue.Valeur = null;
			// 
			// lbl_duree
			// 
			lbl_duree.BackColor = System.Drawing.Color.LightSkyBlue;
			lbl_duree.BorderStyle = BorderStyle.FixedSingle;
			lbl_duree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbl_duree.Location = new System.Drawing.Point(324, 7);
			lbl_duree.Name = "lbl_duree";
			lbl_duree.Size = new System.Drawing.Size(85, 15);
			lbl_duree.TabIndex = 1;
			lbl_duree.Text = "Durée";
			// 
			// lbl_debut
			// 
			lbl_debut.BackColor = System.Drawing.Color.LightSkyBlue;
			lbl_debut.BorderStyle = BorderStyle.FixedSingle;
			lbl_debut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbl_debut.Location = new System.Drawing.Point(16, 7);
			lbl_debut.Name = "lbl_debut";
			lbl_debut.Size = new System.Drawing.Size(85, 15);
			lbl_debut.TabIndex = 0;
			lbl_debut.Text = "Début";
			// 
			// ctlDetailTacheProjet
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(pnl_General);
			Controls.Add(pnl_Haut);
			Name = "ctlDetailTacheProjet";
			Size = new System.Drawing.Size(1020, 206);
			pnl_Haut.ResumeLayout(false);
			TableLayoutPanel2.ResumeLayout(false);
			pnl_Haut_Gauche.ResumeLayout(false);
			pnl_Haut_Droite.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pic_Verrou).EndInit();
			pnl_General_Gauche.ResumeLayout(false);
			pnl_General_Droite_Haut.ResumeLayout(false);
			pnl_General.ResumeLayout(false);
			pnl_General_Droite.ResumeLayout(false);
			pnl_General_Droite_Bas.ResumeLayout(false);
			pnl_General_Droite_Bas.PerformLayout();
			ResumeLayout(false);
		}

		internal Label lbl_fin;
		internal Panel pnl_Haut;
		internal TableLayoutPanel TableLayoutPanel2;
		internal Panel pnl_Haut_Gauche;
		internal VsCodeLibellePicker ctl_Ressource;
		internal VsCodeLibellePicker ctl_GroupeRessource;
		internal VSCheckBox chk_APlanifier;
		internal Panel pnl_Haut_Droite;
		internal VSTextBox txt_NomTache;
		internal ctlMarqueursTache ctl_Marqueurs_V;
		internal ctlMarqueursTache ctl_Marqueurs_H;
		internal VSUniteTextBox tps_Actualise;
		internal VSDateTimeBox dte_Fin_Plus_Tard;
		internal Label lbl_prevue;
		internal PictureBox pic_Verrou;
		internal VSCheckBox chk_Verrouille;
		internal Panel pnl_General_Gauche_Bas;
		internal Panel pnl_General_Gauche;
		internal Panel pnl_General_Gauche_Haut;
		internal Panel pnl_General_Droite_Haut;
		internal Panel pnl_General;
		internal Panel pnl_General_Droite;
		internal Panel pnl_General_Droite_Bas;
		internal VSDateTimeBox dte_Fin_Tache;
		internal VSDateTimeBox dte_Debut_Plus_Tot;
		internal VSDateTimeBox dte_Debut_Tache;
		internal VSUniteTextBox tps_Prevue;
		internal Label lbl_duree;
		internal Label lbl_debut;
		internal ctlBarreProgression prg_Entete;
		internal VSCheckBox chk_Commencer;
		internal VSCheckBox chk_Terminer;
		internal VSDateTimeBox dte_Fin_Realise;
		internal VSDateTimeBox dte_Debut_Realise;
	}
}
