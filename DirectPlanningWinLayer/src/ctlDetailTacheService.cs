/*
 * Shows one service task held in a claAppGestionTache and writes the user's edits back into it.
 * Localiser must run first because it stores the bag and sets the labels. Charger then binds the
 * planning and the task, fills the pickers, marker strips, start date and flags, and applies the
 * lock state. Control_Agencer moves controls according to the display mode and restores the saved
 * entry mode, and Actualise_Affichage refreshes the parts selected by eTypeActualisation flags.
 * Several Validated and CheckedChanged handlers push edits into the detail, and _blnActionEncours
 * keeps the code's own writes from echoing back. Two radio buttons, stored as a user preference,
 * decide whether the end date or the duration is editable.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Input;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	/// <summary>
	/// Detail panel for a service task. It mirrors a claAppGestionTache and writes user edits back
	/// to it.
	/// </summary>
	[DesignerGenerated]
	public class ctlDetailTacheService : UserControl, IDetailTacheBase
	{
		/// <summary>
		/// Designer component container; Dispose releases it only when it is not null.
		/// </summary>
		private IContainer components;

		internal Panel pnl_Haut;

		internal TableLayoutPanel TableLayoutPanel2;

		internal Panel pnl_Haut_Gauche;

		internal VsCodeLibellePicker ctl_Ressource;

		internal VsCodeLibellePicker ctl_GroupeRessource;

		internal VSCheckBox chk_APlanifier;

		internal Panel pnl_Haut_Droite;

		internal VSTextBox txt_NomTache;

		internal Panel pnl_Bas;

		internal VSDateTimeBox dte_Debut_Reglage;

		internal VSUniteTextBox tps_Passage;

		internal RadioButton rdo_Saisie_Fin;

		internal RadioButton rdo_Saisie_Duree;

		internal VSDateTimeBox dte_Fin_Tache;

		internal ctlMarqueursTache ctl_Marqueurs_V;

		internal ctlMarqueursTache ctl_Marqueurs_H;

		internal VSNotePad txt_Note;

		internal PictureBox pic_Verrou;

		internal VSCheckBox chk_Verrouille;

		/// <summary>
		/// Set only by Localiser; used for localized texts, the picker forms and the detail
		/// dialogs.
		/// </summary>
		private claBag _oBag;

		/// <summary>
		/// Set by Charger; supplies the data sets, the registry labels, the marker configuration
		/// and the current user's rights and preferences.
		/// </summary>
		private ClaAppPlanning _oPlanning;

		/// <summary>
		/// The task being shown; it is null until Charger runs, and Control_Agencer checks for
		/// that.
		/// </summary>
		private claAppGestionTache _oClasseDetail;

		/// <summary>
		/// This flag is true while the code itself writes into the controls. It tells the Validated
		/// and Changement_Code handlers not to push those values back into _oClasseDetail. Every
		/// path that sets it must clear it afterwards.
		/// </summary>
		private bool _blnActionEncours;

		/// <summary>
		/// Set by Mode_Affichage; while it is null or not loaded, Control_Agencer leaves the
		/// controls where the designer placed them.
		/// </summary>
		private claAppGestionModeAffichage _oClaModeAffichage;

		/// <summary>
		/// Taken from Charger; in Consultation mode Verrouiller makes most fields read-only
		/// whatever the task lock says.
		/// </summary>
		private eModeSaisie _ModeSaisie;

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

		/// <summary>
		/// Creates each control and hooks its handlers right after construction, then sets the
		/// properties with layout suspended. ctl_Marqueurs_V and txt_Note start hidden;
		/// Control_Agencer decides the marker strips' visibility later.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlDetailTacheService));
			pnl_Haut = new System.Windows.Forms.Panel();
			TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			pnl_Haut_Gauche = new System.Windows.Forms.Panel();
			ctl_Ressource = new CalreVo.Controls.VsCodeLibellePicker();
			ctl_Ressource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctl_Ressource.Changement_Code += new CalreVo.Controls.VsCodeLibellePicker.Changement_CodeEventHandler(ctl_Ressource_Changement_Code);
			ctl_Ressource.NouveauCodeLibellePicker += new CalreVo.Controls.VsCodeLibellePicker.NouveauCodeLibellePickerEventHandler(f_Nouveau_Picker);
			ctl_Ressource.Affiche_Code += new CalreVo.Controls.VsCodeLibellePicker.Affiche_CodeEventHandler(ctl_Ressource_Affiche_Code);
			ctl_GroupeRessource = new CalreVo.Controls.VsCodeLibellePicker();
			ctl_GroupeRessource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			ctl_GroupeRessource.NouveauCodeLibellePicker += new CalreVo.Controls.VsCodeLibellePicker.NouveauCodeLibellePickerEventHandler(f_Nouveau_Picker);
			ctl_GroupeRessource.Affiche_Code += new CalreVo.Controls.VsCodeLibellePicker.Affiche_CodeEventHandler(ctl_GroupeRessource_Affiche_Code);
			pnl_Haut_Droite = new System.Windows.Forms.Panel();
			rdo_Saisie_Fin = new System.Windows.Forms.RadioButton();
			rdo_Saisie_Fin.CheckedChanged += new System.EventHandler(rdo_Saisie_Fin_CheckedChanged);
			rdo_Saisie_Duree = new System.Windows.Forms.RadioButton();
			rdo_Saisie_Duree.CheckedChanged += new System.EventHandler(rdo_Saisie_Duree_CheckedChanged);
			dte_Fin_Tache = new CalreVo.Controls.VSDateTimeBox();
			dte_Fin_Tache.Validated += new System.EventHandler(dte_Fin_Tache_Validated);
			dte_Fin_Tache.Validating += new System.ComponentModel.CancelEventHandler(dte_Fin_Tache_Validating);

			dte_Fin_Tache.Click += new System.EventHandler(dte_Fin_Tache_Click);
			tps_Passage = new CalreVo.Controls.VSUniteTextBox();
			tps_Passage.Validated += new System.EventHandler(tps_Passage_Validated);

			tps_Passage.Click += new System.EventHandler(tps_Passage_Click);
			dte_Debut_Reglage = new CalreVo.Controls.VSDateTimeBox();
			dte_Debut_Reglage.Validated += new System.EventHandler(dte_Debut_Reglage_Validated);
			chk_APlanifier = new CalreVo.Controls.VSCheckBox();
			chk_APlanifier.CheckedChanged += new System.EventHandler(chk_APlanifier_CheckedChanged);
			pic_Verrou = new System.Windows.Forms.PictureBox();

			pic_Verrou.Click += new System.EventHandler(pic_Verrou_Click);
			chk_Verrouille = new CalreVo.Controls.VSCheckBox();
			chk_Verrouille.CheckedChanged += new System.EventHandler(chk_Verrouille_CheckedChanged);
			txt_NomTache = new CalreVo.Controls.VSTextBox();
			txt_NomTache.Validated += new System.EventHandler(txt_NomTache_Validated);
			pnl_Bas = new System.Windows.Forms.Panel();
			txt_Note = new CalreVo.Controls.VSNotePad();
			txt_Note.Validated += new System.EventHandler(txt_Note_Validated);
			ctl_Marqueurs_V = new DirectPlanning.WinLayer.ctlMarqueursTache();
			ctl_Marqueurs_V.ClickMarqueur += new DirectPlanning.WinLayer.ctlMarqueursTache.ClickMarqueurEventHandler(ctl_Marqueurs_V_ClickMarqueur);
			ctl_Marqueurs_H = new DirectPlanning.WinLayer.ctlMarqueursTache();
			ctl_Marqueurs_H.ClickMarqueur += new DirectPlanning.WinLayer.ctlMarqueursTache.ClickMarqueurEventHandler(ctl_Marqueurs_H_ClickMarqueur);
			pnl_Haut.SuspendLayout();
			TableLayoutPanel2.SuspendLayout();
			pnl_Haut_Gauche.SuspendLayout();
			pnl_Haut_Droite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pic_Verrou).BeginInit();
			pnl_Bas.SuspendLayout();
			SuspendLayout();
			//
			//pnl_Haut
			//
			pnl_Haut.Controls.Add(TableLayoutPanel2);
			pnl_Haut.Dock = System.Windows.Forms.DockStyle.Top;
			pnl_Haut.Location = new System.Drawing.Point(0, 0);
			pnl_Haut.Name = "pnl_Haut";
			pnl_Haut.Size = new System.Drawing.Size(1020, 81);
			pnl_Haut.TabIndex = 1003;
			//
			//TableLayoutPanel2
			//
			TableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			TableLayoutPanel2.ColumnCount = 2;
			TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			TableLayoutPanel2.Controls.Add(pnl_Haut_Gauche, 0, 0);
			TableLayoutPanel2.Controls.Add(pnl_Haut_Droite, 1, 0);
			TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			TableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			TableLayoutPanel2.Name = "TableLayoutPanel2";
			TableLayoutPanel2.RowCount = 1;
			TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			TableLayoutPanel2.Size = new System.Drawing.Size(1020, 81);
			TableLayoutPanel2.TabIndex = 0;
			//
			//pnl_Haut_Gauche
			//
			pnl_Haut_Gauche.Controls.Add(ctl_Ressource);
			pnl_Haut_Gauche.Controls.Add(ctl_GroupeRessource);
			pnl_Haut_Gauche.Dock = System.Windows.Forms.DockStyle.Fill;
			pnl_Haut_Gauche.Location = new System.Drawing.Point(4, 4);
			pnl_Haut_Gauche.Name = "pnl_Haut_Gauche";
			pnl_Haut_Gauche.Size = new System.Drawing.Size(502, 73);
			pnl_Haut_Gauche.TabIndex = 0;
			//
			//ctl_Ressource
			//
			ctl_Ressource.Affiche_Couleur = false;
			ctl_Ressource.Anchor = AnchorStyles.Left | AnchorStyles.Right;

			ctl_Ressource.AutoCheck = false;
			ctl_Ressource.Autoscaling = true;
			ctl_Ressource.BoxLeft = 180;
			ctl_Ressource.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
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
			ctl_Ressource.LbtnImage = (System.Drawing.Image)resources.GetObject("ctl_Ressource.LbtnImage");
			ctl_Ressource.LbtnVisible = true;
			ctl_Ressource.LibelleBoxText_Width = 170;
			ctl_Ressource.LibelleSeul = false;
			ctl_Ressource.Location = new System.Drawing.Point(4, 27);
			ctl_Ressource.Name = "ctl_Ressource";
			ctl_Ressource.Nom_Colonne_Couleur = "COULEUR";
			ctl_Ressource.Picker = null;
			ctl_Ressource.RbtnImage = (System.Drawing.Image)resources.GetObject("ctl_Ressource.RbtnImage");
			ctl_Ressource.RbtnVisible = true;
			ctl_Ressource.Selectionnable = false;
			ctl_Ressource.Selectionner = false;
			ctl_Ressource.Size = new System.Drawing.Size(484, 20);
			ctl_Ressource.Source = null;
			ctl_Ressource.TabIndex = 1;
			ctl_Ressource.Table = "RESSOURCE";
			ctl_Ressource.TitrePicker = "";
			//
			//ctl_GroupeRessource
			//
			ctl_GroupeRessource.Affiche_Couleur = false;
			ctl_GroupeRessource.Anchor = AnchorStyles.Left | AnchorStyles.Right;

			ctl_GroupeRessource.AutoCheck = false;
			ctl_GroupeRessource.Autoscaling = true;
			ctl_GroupeRessource.BoxLeft = 180;
			ctl_GroupeRessource.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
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
			ctl_GroupeRessource.LbtnImage = (System.Drawing.Image)resources.GetObject("ctl_GroupeRessource.LbtnImage");
			ctl_GroupeRessource.LbtnVisible = true;
			ctl_GroupeRessource.LibelleBoxText_Width = 170;
			ctl_GroupeRessource.LibelleSeul = false;
			ctl_GroupeRessource.Location = new System.Drawing.Point(4, 3);
			ctl_GroupeRessource.Name = "ctl_GroupeRessource";
			ctl_GroupeRessource.Nom_Colonne_Couleur = "COULEUR";
			ctl_GroupeRessource.Picker = null;
			ctl_GroupeRessource.ReadOnly = true;
			ctl_GroupeRessource.Selectionnable = false;
			ctl_GroupeRessource.Selectionner = false;
			ctl_GroupeRessource.Size = new System.Drawing.Size(484, 20);
			ctl_GroupeRessource.Source = null;
			ctl_GroupeRessource.TabIndex = 0;
			ctl_GroupeRessource.Table = "GROUPE_RESSOURCE";
			ctl_GroupeRessource.TitrePicker = "";
			//
			//pnl_Haut_Droite
			//
			pnl_Haut_Droite.Controls.Add(rdo_Saisie_Fin);
			pnl_Haut_Droite.Controls.Add(rdo_Saisie_Duree);
			pnl_Haut_Droite.Controls.Add(dte_Fin_Tache);
			pnl_Haut_Droite.Controls.Add(tps_Passage);
			pnl_Haut_Droite.Controls.Add(dte_Debut_Reglage);
			pnl_Haut_Droite.Dock = System.Windows.Forms.DockStyle.Fill;
			pnl_Haut_Droite.Location = new System.Drawing.Point(513, 4);
			pnl_Haut_Droite.Name = "pnl_Haut_Droite";
			pnl_Haut_Droite.Size = new System.Drawing.Size(503, 73);
			pnl_Haut_Droite.TabIndex = 1;
			//
			//rdo_Saisie_Fin
			//
			rdo_Saisie_Fin.AutoSize = true;
			rdo_Saisie_Fin.Location = new System.Drawing.Point(7, 54);
			rdo_Saisie_Fin.Name = "rdo_Saisie_Fin";
			rdo_Saisie_Fin.Size = new System.Drawing.Size(14, 13);
			rdo_Saisie_Fin.TabIndex = 14;
			rdo_Saisie_Fin.TabStop = true;
			rdo_Saisie_Fin.UseVisualStyleBackColor = true;
			//
			//rdo_Saisie_Duree
			//
			rdo_Saisie_Duree.AutoSize = true;
			rdo_Saisie_Duree.Location = new System.Drawing.Point(7, 29);
			rdo_Saisie_Duree.Name = "rdo_Saisie_Duree";
			rdo_Saisie_Duree.Size = new System.Drawing.Size(14, 13);
			rdo_Saisie_Duree.TabIndex = 13;
			rdo_Saisie_Duree.TabStop = true;
			rdo_Saisie_Duree.UseVisualStyleBackColor = true;
			//
			//dte_Fin_Tache
			//
			dte_Fin_Tache.BackColor = System.Drawing.Color.Transparent;
			dte_Fin_Tache.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
			dte_Fin_Tache.BoxLeft = 85;
			dte_Fin_Tache.BoxWidth = 65;
			dte_Fin_Tache.CalShowWeekNumbers = true;
			dte_Fin_Tache.Creneau = 30;
			dte_Fin_Tache.DayNameVisible = true;
			dte_Fin_Tache.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dte_Fin_Tache.LabelText = "Fin";
			dte_Fin_Tache.Location = new System.Drawing.Point(35, 52);
			dte_Fin_Tache.MaxDate = new System.DateTime(2035, 12, 31, 0, 0, 0, 0);
			dte_Fin_Tache.Name = "dte_Fin_Tache";
			dte_Fin_Tache.ReadOnly = true;
			dte_Fin_Tache.Size = new System.Drawing.Size(228, 20);
			dte_Fin_Tache.TabIndex = 12;
			dte_Fin_Tache.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			dte_Fin_Tache.TimeBtnVisible = true;
			//
			//tps_Passage
			//
			tps_Passage.Autoscaling = true;
			tps_Passage.BackColor = System.Drawing.Color.Transparent;
			tps_Passage.BoxLeft = 85;
			tps_Passage.BoxWidth = 45;
			tps_Passage.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tps_Passage.LabelText = "Durée";
			tps_Passage.Location = new System.Drawing.Point(35, 27);
			tps_Passage.MaxValue = 65565;
			tps_Passage.Name = "tps_Passage";
			tps_Passage.Size = new System.Drawing.Size(158, 20);
			tps_Passage.TabIndex = 7;
			tps_Passage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tps_Passage.Valeur = null;
			//
			//dte_Debut_Reglage
			//
			dte_Debut_Reglage.BackColor = System.Drawing.Color.Transparent;
			dte_Debut_Reglage.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
			dte_Debut_Reglage.BoxLeft = 85;
			dte_Debut_Reglage.BoxWidth = 65;
			dte_Debut_Reglage.CalShowWeekNumbers = true;
			dte_Debut_Reglage.Creneau = 30;
			dte_Debut_Reglage.DayNameVisible = true;
			dte_Debut_Reglage.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dte_Debut_Reglage.LabelText = "Début";
			dte_Debut_Reglage.Location = new System.Drawing.Point(35, 3);
			dte_Debut_Reglage.MaxDate = new System.DateTime(2035, 12, 31, 0, 0, 0, 0);
			dte_Debut_Reglage.Name = "dte_Debut_Reglage";
			dte_Debut_Reglage.Size = new System.Drawing.Size(228, 20);
			dte_Debut_Reglage.TabIndex = 5;
			dte_Debut_Reglage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			dte_Debut_Reglage.TimeBtnVisible = true;
			//
			//chk_APlanifier
			//
			chk_APlanifier.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			chk_APlanifier.Check_Position = System.Drawing.ContentAlignment.MiddleLeft;
			chk_APlanifier.ImageList = null;
			chk_APlanifier.LabelAutoSize = false;
			chk_APlanifier.LabelText = "Tâche à planifier";
			chk_APlanifier.Location = new System.Drawing.Point(185, 46);
			chk_APlanifier.Name = "chk_APlanifier";
			chk_APlanifier.Size = new System.Drawing.Size(141, 20);
			chk_APlanifier.TabIndex = 6;
			//
			//pic_Verrou
			//
			pic_Verrou.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			pic_Verrou.Image = Images.cadenas_ouvert24;
			pic_Verrou.InitialImage = Images.cadenas_ouvert24;
			pic_Verrou.Location = new System.Drawing.Point(959, 42);
			pic_Verrou.Name = "pic_Verrou";
			pic_Verrou.Size = new System.Drawing.Size(24, 24);
			pic_Verrou.TabIndex = 16;
			pic_Verrou.TabStop = false;
			//
			//chk_Verrouille
			//
			chk_Verrouille.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			chk_Verrouille.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			chk_Verrouille.Check_Position = System.Drawing.ContentAlignment.MiddleLeft;
			chk_Verrouille.ImageList = null;
			chk_Verrouille.LabelAutoSize = false;
			chk_Verrouille.LabelText = "Tâche verrouillée";
			chk_Verrouille.Location = new System.Drawing.Point(836, 46);
			chk_Verrouille.Name = "chk_Verrouille";
			chk_Verrouille.Size = new System.Drawing.Size(117, 20);
			chk_Verrouille.TabIndex = 15;
			//
			//txt_NomTache
			//
			txt_NomTache.Autoscaling = true;
			txt_NomTache.BoxLeft = 180;
			txt_NomTache.BoxWidth = 800;
			txt_NomTache.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			txt_NomTache.LabelText = "Descriptif de la tâche";
			txt_NomTache.Location = new System.Drawing.Point(3, 5);
			txt_NomTache.Name = "txt_NomTache";
			txt_NomTache.ShowTooltipOnText = true;
			txt_NomTache.Size = new System.Drawing.Size(1013, 20);
			txt_NomTache.TabIndex = 0;
			txt_NomTache.ToolTipLButton = "";
			txt_NomTache.ToolTipRButton = "";
			txt_NomTache.ToolTipRButton2 = "";
			//
			//pnl_Bas
			//
			pnl_Bas.Controls.Add(pic_Verrou);
			pnl_Bas.Controls.Add(ctl_Marqueurs_V);
			pnl_Bas.Controls.Add(chk_APlanifier);
			pnl_Bas.Controls.Add(ctl_Marqueurs_H);
			pnl_Bas.Controls.Add(txt_NomTache);
			pnl_Bas.Controls.Add(chk_Verrouille);
			pnl_Bas.Controls.Add(txt_Note);
			pnl_Bas.Dock = System.Windows.Forms.DockStyle.Fill;
			pnl_Bas.Location = new System.Drawing.Point(0, 81);
			pnl_Bas.Name = "pnl_Bas";
			pnl_Bas.Size = new System.Drawing.Size(1020, 76);
			pnl_Bas.TabIndex = 1004;
			//
			//txt_Note
			//
			txt_Note.Autoscaling = true;
			txt_Note.BoxLeft = 180;
			txt_Note.BoxRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\nouicompat\\deflang1036{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n{\\*\\generator Riched20 10.0.18362}\\viewkind4\\uc1 \r\n\\pard\\f0\\fs17\\par\r\n}\r\n";
			txt_Note.BoxWidth = 800;
			txt_Note.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			txt_Note.Location = new System.Drawing.Point(3, 30);
			txt_Note.Name = "txt_Note";
			txt_Note.Size = new System.Drawing.Size(1008, 10);
			txt_Note.TabIndex = 1006;
			txt_Note.Visible = false;
			//
			//ctl_Marqueurs_V
			//
			ctl_Marqueurs_V.Affiche_Label = true;
			ctl_Marqueurs_V.BackColor = System.Drawing.Color.Transparent;
			ctl_Marqueurs_V.Label_Texte = "Marqueurs Verticaux";
			ctl_Marqueurs_V.Largeur_Label = -1;

			ctl_Marqueurs_V.Location = new System.Drawing.Point(561, 46);
			ctl_Marqueurs_V.Marges = new System.Windows.Forms.Padding(3, 0, 3, 0);
			ctl_Marqueurs_V.Marqueur_Horizontaux = true;
			ctl_Marqueurs_V.Name = "ctl_Marqueurs_V";
			ctl_Marqueurs_V.ReadOnly = false;
			ctl_Marqueurs_V.Size = new System.Drawing.Size(215, 23);
			ctl_Marqueurs_V.TabIndex = 6;
			ctl_Marqueurs_V.TailleMarqueur = new System.Drawing.Size(18, 18);
			ctl_Marqueurs_V.Visible = false;
			//
			//ctl_Marqueurs_H
			//
			ctl_Marqueurs_H.Affiche_Label = true;
			ctl_Marqueurs_H.BackColor = System.Drawing.Color.Transparent;
			ctl_Marqueurs_H.Label_Texte = "Marqueurs Horizontaux";
			ctl_Marqueurs_H.Largeur_Label = -1;

			ctl_Marqueurs_H.Location = new System.Drawing.Point(185, 42);
			ctl_Marqueurs_H.Marges = new System.Windows.Forms.Padding(3, 0, 3, 0);
			ctl_Marqueurs_H.Marqueur_Horizontaux = true;
			ctl_Marqueurs_H.Name = "ctl_Marqueurs_H";
			ctl_Marqueurs_H.ReadOnly = false;
			ctl_Marqueurs_H.Size = new System.Drawing.Size(227, 23);
			ctl_Marqueurs_H.TabIndex = 5;
			ctl_Marqueurs_H.TailleMarqueur = new System.Drawing.Size(18, 18);
			//
			//ctlDetailTacheService
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(pnl_Bas);
			Controls.Add(pnl_Haut);
			Name = "ctlDetailTacheService";
			Size = new System.Drawing.Size(1020, 157);
			pnl_Haut.ResumeLayout(false);
			TableLayoutPanel2.ResumeLayout(false);
			pnl_Haut_Gauche.ResumeLayout(false);
			pnl_Haut_Droite.ResumeLayout(false);
			pnl_Haut_Droite.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pic_Verrou).EndInit();
			pnl_Bas.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Change_Verrou is raised by Action_Verrouiller and ClickMarqueur by the two marker strip
		/// handlers.
		/// </summary>
		public event IDetailTacheBase.Change_PlanifierEventHandler Change_Planifier;

		public event IDetailTacheBase.Change_VerrouEventHandler Change_Verrou;

		public event IDetailTacheBase.Change_CommencerEventHandler Change_Commencer;

		public event IDetailTacheBase.Change_TerminerEventHandler Change_Terminer;

		public event IDetailTacheBase.Change_Code_RessourceEventHandler Change_Code_Ressource;

		public event IDetailTacheBase.Change_Code_ActiviteEventHandler Change_Code_Activite;

		public event IDetailTacheBase.ClickMarqueurEventHandler ClickMarqueur;

		public event IDetailTacheBase.Actualise_AlerteEventHandler Actualise_Alerte;

		/// <summary>
		/// Builds the controls only; Localiser and then Charger are still needed before the panel
		/// can show a task.
		/// </summary>
		public ctlDetailTacheService()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Builds the controls and calls Raz_Controle; the bag used by the handlers still comes
		/// from Localiser.
		/// </summary>
		public ctlDetailTacheService(claBag p_oBag, ClaAppPlanning p_oPlanning)
		{
			InitializeComponent();
			Raz_Controle();
		}

		/// <summary>
		/// Copies the checkbox straight into the record flag. It runs on each CheckedChanged,
		/// including when Charger or Actualise_Affichage sets the box from the record, and then it
		/// writes the same value back.
		/// </summary>
		private void Action_A_Planifier()
		{
			_oClasseDetail.Enregistrement.FLAG_TACHE_A_PLANIFIER = chk_APlanifier.Checked;
		}

		private void Action_Verrouiller()
		{
			// The checkbox is then reset from _oClasseDetail.Verrouiller under the guard. The box
			// and the raised event therefore carry the value read back from the detail, not
			// necessarily the one clicked.
			_oClasseDetail.Verrouiller = chk_Verrouille.Checked;
			_blnActionEncours = true;
			chk_Verrouille.Checked = _oClasseDetail.Verrouiller;
			_blnActionEncours = false;
			IDetailTacheBase.Change_VerrouEventHandler change_VerrouEvent = Change_Verrou;
			change_VerrouEvent?.Invoke(this, _oClasseDetail.Verrouiller);
		}

		private void ctl_Ressource_Changement_Code(object sender, EventArgs e)
		{
			if (!_blnActionEncours)
			{
				// This reacts only to a user's choice; programmatic SetCode runs under
				// _blnActionEncours.
				_oClasseDetail.ChangeCodeRessource(ctl_Ressource.GetCode(), true, DialogResult.No, true);
				// Re-reads the group and resource from the detail under the guard, so both pickers
				// show what ChangeCodeRessource settled on.
				Control_Agencer();
			}
		}

		/// <summary>
		/// This is shared by both pickers. Each request gets a new resource picker form built from
		/// the current bag and planning.
		/// </summary>
		private void f_Nouveau_Picker(object sender, EventArgs e)
		{
			((VsCodeLibellePicker)sender).Picker = new frmPickerRessource(_oBag, _oPlanning);
			((VsCodeLibellePicker)sender).BorderStyle = BorderStyle.FixedSingle;
		}

		/// <summary>
		/// Called from Charger, so _oPlanning must already be set.
		/// </summary>
		private void Formulaire_Initialise_Marqueur()
		{
			// Marker numbers 1 to 10 are split across two strips of five: 1–5 go to the horizontal
			// strip unchanged, and 6–10 go to the vertical strip as slot index − 5. For example,
			// marker 8 becomes vertical slot 3. Only markers whose configured label is not blank
			// are activated.
			for (int index = 1; index <= 10; index++)
			{
				// A number with no configuration row is skipped. The loop only activates markers
				// and never clears one already active.
				dsConfigMarqueur0.CONFIG_MARQUEURRow oConfigMarqueur = _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.FindByNUM_MARQUEUR((short)index);
				if (oConfigMarqueur != null && oConfigMarqueur.LABEL_MARQUEUR.Trim().Length > 0)
				{
					if (index < 6)
					{
						ctl_Marqueurs_H.set_MarqueurActif(index, value: true);
						ctl_Marqueurs_H.SetToolTipMarqueur(index, oConfigMarqueur.LABEL_MARQUEUR);
					}
					else
					{
						ctl_Marqueurs_V.set_MarqueurActif(index - 5, value: true);
						ctl_Marqueurs_V.SetToolTipMarqueur(index - 5, oConfigMarqueur.LABEL_MARQUEUR);
					}
				}
			}
		}

		private void Formulaire_Initialise_Controle_Filtres(ref claAppGestionTache p_oDetailTache)
		{
		}

		private void chk_APlanifier_CheckedChanged(object sender, EventArgs e)
		{
			Action_A_Planifier();
		}

		/// <summary>
		/// If no task is loaded yet, Control_Agencer returns at once and the stored mode takes
		/// effect at the next Control_Agencer call.
		/// </summary>
		public void Mode_Affichage(claAppGestionModeAffichage p_ModeAffichage)
		{
			_oClaModeAffichage = p_ModeAffichage;
			Control_Agencer();
		}

		/// <summary>
		/// Always returns false, so this panel never reports an alert.
		/// </summary>
		public bool Alerte_Presente
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// The mode, planning and detail are stored before anything else because Verrouiller,
		/// Formulaire_Initialise_Marqueur and the handlers fired by the later writes all read these
		/// fields. It always returns true.
		/// </summary>
		public bool Charger(ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail, eModeSaisie p_ModeSaisie)
		{
			// GetBrushMarqueur writes through this ref whether the marker stays visible when
			// inactive. The same variable is reused for all ten markers.
			bool Verou = true;
			_ModeSaisie = p_ModeSaisie;
			_oPlanning = p_oPlanning;
			_oClasseDetail = p_oDetail;
			// Labels and picker titles come from the planning registry and replace the designer
			// texts. _oBag is set only by Localiser, so Localiser must run before Charger.
			ctl_GroupeRessource.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#1338", "Liste de sélection des %1", (string)_oPlanning.SysRegistre.Get_Valeur_Registre((eChapitreSysRegistre)1, (eSousChapitreSysRegistre_General)10, (eCleSysRegistre_Ressource)0));
			ctl_Ressource.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#3238", "Liste de sélection des ressources '%1'", (string)_oPlanning.SysRegistre.Get_Valeur_Registre((eChapitreSysRegistre)1, (eSousChapitreSysRegistre_General)10, (eCleSysRegistre_Ressource)3));
			ctl_GroupeRessource.Label_Texte = (string)_oPlanning.SysRegistre.Get_Valeur_Registre((eChapitreSysRegistre)1, (eSousChapitreSysRegistre_General)10, (eCleSysRegistre_Ressource)0);
			ctl_Ressource.Label_Texte = (string)_oPlanning.SysRegistre.Get_Valeur_Registre((eChapitreSysRegistre)1, (eSousChapitreSysRegistre_General)10, (eCleSysRegistre_Ressource)3);
			// ctl_GroupeRessource has no Changement_Code handler wired, so unlike the resource
			// picker below it needs no guard.
			if (p_oDetail.GroupeRessource.EstCharger)
			{
				ctl_GroupeRessource.SetCode(p_oDetail.GroupeRessource.Enregistrement.COD_GROUPE_RESSOURCE);
				ctl_GroupeRessource.SetLibelle(p_oDetail.GroupeRessource.Enregistrement.LIB_GROUPE_RESSOURCE);
			}
			if (p_oDetail.Ressource.EstCharger)
			{
				// Without the guard, setting the code would reach ctl_Resource_Changement_Code and
				// call ChangeCodeRessource for the value just loaded.
				_blnActionEncours = true;
				ctl_Ressource.SetCode(p_oDetail.Ressource.Enregistrement.COD_RESSOURCE);
				ctl_Ressource.SetLibelle(p_oDetail.Ressource.Enregistrement.LIB_RESSOURCE);
				_blnActionEncours = false;
			}
			txt_NomTache.BoxText = p_oDetail.Enregistrement.LIB_TACHE;
			ctl_GroupeRessource.Label_Texte = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre((eChapitreSysRegistre)1, (eSousChapitreSysRegistre_General)10, (eCleSysRegistre_Ressource)0);
			ctl_Ressource.Label_Texte = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre((eChapitreSysRegistre)1, (eSousChapitreSysRegistre_General)10, (eCleSysRegistre_Ressource)3);
			// Markers 1–5 fill the horizontal strip and 6–10 the vertical one as slots 1–5; each
			// GetBrushMarqueur call also sets whether that slot shows when inactive.
			for (short i = 1; i <= 5; i++)
			{
				ctl_Marqueurs_H.set_MarqueurBrush(i, p_oDetail.ColGestionMarqueurs.GetBrushMarqueur(i, ref Verou));
				ctl_Marqueurs_H.set_MarqueurInactifVisible(i, Verou);
			}
			for (short i2 = 6; i2 <= 10; i2++)
			{
				ctl_Marqueurs_V.set_MarqueurBrush(i2 - 5, p_oDetail.ColGestionMarqueurs.GetBrushMarqueur(i2, ref Verou));
				ctl_Marqueurs_V.set_MarqueurInactifVisible(i2 - 5, Verou);
			}
			// Setting Checked can fire chk_APlanifier_CheckedChanged, which writes the same flag
			// back into the record.
			chk_APlanifier.Checked = p_oDetail.Enregistrement.FLAG_TACHE_A_PLANIFIER;
			// Only the start date is filled here; the end date and duration are filled by
			// Actualise_Affichage with the Date and Duree flags.
			dte_Debut_Reglage.BoxDate = p_oDetail.Enregistrement.DATE_DEBUT_TACHE;
			ctl_GroupeRessource.Source = _oPlanning.dsGroupeRessource;
			ctl_Ressource.Source = _oPlanning.dsRessource;
            Formulaire_Initialise_Marqueur();
			Formulaire_Initialise_Controle_Filtres(ref p_oDetail);
			// When CheckedChanged fires here, its handler runs Action_Verrouiller, which writes
			// the lock back and raises Change_Verrou.
			chk_Verrouille.Checked = _oClasseDetail.Verrouiller;
			// Verrouiller also reads the radio buttons, which at this point still hold whatever
			// state they had before Charger.
			Verrouiller(chk_Verrouille.Checked);
			bool Initial;
			// This runs after Verrouiller so it overrides the ReadOnly that Verrouiller set on the
			// lock box. Outside read mode the lock box and notes end up read-only. In read mode
			// they are editable only for a user with restricted access.
			if (_ModeSaisie == eModeSaisie.Consultation)
			{
				Initial = !_oPlanning.Utilisateur_Courant.Test_Acces_Restreint();
			}
			else
			{
				Initial = true;
			}
			chk_Verrouille.ReadOnly = Initial;
			txt_Note.ReadOnly = Initial;
			return true;
		}

		public void Control_Agencer()
		{
			// The control has no task before Charger, so layout is skipped until then.
			if (_oClasseDetail == null)
			{
				return;
			}
			// The guard stops the code and resource updates below from firing
			// ctl_Ressource_Changement_Code back into the detail.
			_blnActionEncours = true;
			// A strip is shown only when it has at least one active marker, which comes from
			// Formulaire_Initialise_Marqueur.
			if (ctl_Marqueurs_H.NbMarqueurs() > 0)
			{
				ctl_Marqueurs_H.Visible = true;
				ctl_Marqueurs_H.Refresh();
			}
			else
			{
				ctl_Marqueurs_H.Visible = false;
			}
			if (ctl_Marqueurs_V.NbMarqueurs() > 0)
			{
				ctl_Marqueurs_V.Visible = true;
				ctl_Marqueurs_V.Refresh();
			}
			else
			{
				ctl_Marqueurs_V.Visible = false;
			}
			if (_oClaModeAffichage != null && _oClaModeAffichage.EstCharger)
			{
				if (!_oClaModeAffichage.Affiche_Ticket_Detail_Tache)
				{
					// Adding a control to another panel's Controls moves it out of pnl_Bas. This
					// layout is used when the ticket detail is hidden.
					pnl_Haut_Gauche.Controls.Add(chk_APlanifier);
					chk_APlanifier.Location = new System.Drawing.Point(183, 51);
					pnl_Haut_Droite.Controls.Add(chk_Verrouille);
					chk_Verrouille.Location = new System.Drawing.Point(321, 51);
					pnl_Haut_Droite.Controls.Add(pic_Verrou);
					pic_Verrou.Location = new System.Drawing.Point(444, 43);
					ctl_Marqueurs_H.Size = new System.Drawing.Size(215, 23);
					ctl_Marqueurs_H.Largeur_Label = -1;
					ctl_Marqueurs_H.Location = new System.Drawing.Point(185, 46);
				}
				else
				{
					// With the ticket detail shown, the horizontal strip loses its label, and the
					// vertical strip is hidden even if it has markers.
					ctl_Marqueurs_H.Location = new System.Drawing.Point(40, 48);
					ctl_Marqueurs_H.Largeur_Label = 0;
					ctl_Marqueurs_H.Width = 100;
					ctl_Marqueurs_V.Visible = false;
					chk_APlanifier.Location = new System.Drawing.Point(185, 46);
				}
			}
			// These writes run under the guard, so reapplying the codes does not call
			// ChangeCodeRessource again.
			if (_oClasseDetail.GroupeRessource.EstCharger)
			{
				ctl_GroupeRessource.SetCode(_oClasseDetail.GroupeRessource.Enregistrement.COD_GROUPE_RESSOURCE);
				ctl_GroupeRessource.SetLibelle(_oClasseDetail.GroupeRessource.Enregistrement.LIB_GROUPE_RESSOURCE);
			}
			if (_oClasseDetail.Ressource.EstCharger)
			{
				ctl_Ressource.SetCode(_oClasseDetail.Ressource.Enregistrement.COD_RESSOURCE);
				ctl_Ressource.SetLibelle(_oClasseDetail.Ressource.Enregistrement.LIB_RESSOURCE);
			}
			// A stored preference of 1 means entry by duration; any other value, including unset,
			// means entry by end date. The radio handlers write 1 or 2 to the same key.
			if ((int)_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, (eCleSysRegistreUtilisateur_Fenetre_Detail_Tache)3) == 1)
			{
				// Checking a radio runs its CheckedChanged handler, which flips the ReadOnly pair
				// and stores the same preference again.
				rdo_Saisie_Duree.Checked = true;
				rdo_Saisie_Fin.Checked = false;
			}
			else
			{
				rdo_Saisie_Duree.Checked = false;
				rdo_Saisie_Fin.Checked = true;
			}
			// Verrouiller comes last so that the ReadOnly of the end date and duration matches the
			// radio state just restored.
			Verrouiller(_oClasseDetail.Verrouiller);
			_blnActionEncours = false;
		}

		/// <summary>
		/// Must be called before Charger, because Charger and several handlers read _oBag.
		/// </summary>
		public void Localiser(claBag p_oBag)
		{
			_oBag = p_oBag;
			txt_NomTache.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#1329", "Descriptif de la tâche ");
			chk_APlanifier.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#1331", "Tâche à planifier");
			dte_Debut_Reglage.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#0644", "Début");
			tps_Passage.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#0650", "Durée");
			dte_Fin_Tache.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#0645", "Fin");
			ctl_Marqueurs_H.Label_Texte = p_oBag.Local.GetText(Asy.Id_Res, "_#1250", "Marqueurs horizontaux");
			ctl_Marqueurs_V.Label_Texte = p_oBag.Local.GetText(Asy.Id_Res, "_#1251", "Marqueurs verticaux");
			txt_Note.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1378", "Notes");
			chk_Verrouille.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1332", "Tâche verrouillée");
			// Passes the note pad to the main window's Localiser_NotePad.
			frmMain.DefInstance.WinMain.Localiser_NotePad(txt_Note);
		}

		public void Raz_Controle()
		{
		}

		/// <summary>
		/// Returns false without saving anything; the handlers have already written the edits into
		/// the detail.
		/// </summary>
		public bool Sauvegarder(ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail)
		{
			return false;
		}

		/// <summary>
		/// Example: with no lock, a mode other than Consultation and rdo_Saisie_Fin checked, the
		/// end date is editable and the duration is read-only. With the lock set, both fields and
		/// both radios are frozen.
		/// </summary>
		public void Verrouiller(bool p_blnVerrou)
		{
			// The effective lock is the task lock OR read mode. The group picker is always
			// read-only.
			ctl_Ressource.ReadOnly = p_blnVerrou || _ModeSaisie == eModeSaisie.Consultation;
			dte_Debut_Reglage.ReadOnly = p_blnVerrou || _ModeSaisie == eModeSaisie.Consultation;
			// The end date is editable only in end-date mode, and the duration only in duration
			// mode (see the tps_Passage line below). The radio handlers flip the same pair
			// directly.
			dte_Fin_Tache.ReadOnly = p_blnVerrou || _ModeSaisie == eModeSaisie.Consultation || !rdo_Saisie_Fin.Checked;
			// A user with restricted access can always edit the task name, even when the task is
			// locked or in read mode.
			if (_oPlanning.Utilisateur_Courant.Test_Acces_Restreint())
			{
				txt_NomTache.ReadOnly = false;
			}
			else
			{
				txt_NomTache.ReadOnly = _ModeSaisie == eModeSaisie.Consultation;
			}
			ctl_GroupeRessource.ReadOnly = true;
			// These two boxes depend only on the mode and not on the lock, so a locked task can
			// still be unlocked outside read mode.
			chk_APlanifier.ReadOnly = _ModeSaisie == eModeSaisie.Consultation;
			chk_Verrouille.ReadOnly = _ModeSaisie == eModeSaisie.Consultation;
			rdo_Saisie_Duree.Enabled = !p_blnVerrou && _ModeSaisie != eModeSaisie.Consultation;
			rdo_Saisie_Fin.Enabled = !p_blnVerrou && _ModeSaisie != eModeSaisie.Consultation;
			tps_Passage.ReadOnly = p_blnVerrou || _ModeSaisie == eModeSaisie.Consultation || !rdo_Saisie_Duree.Checked;
		}

		public void Actualise_Affichage(eTypeActualisation eType)
		{
			// This branch runs only when every bit of 9046 is set in eType; a single matching flag
			// is not enough. The later flag tests each need just their own bit.
			if (((int)eType & 9046) == 9046)
			{
				// This block runs before the guard below is set. Control_Agencer sets and clears
				// its own guard, and the checkbox writes may fire their CheckedChanged handlers.
				txt_NomTache.BoxText = _oClasseDetail.Libelle;
	            chk_APlanifier.Checked = _oClasseDetail.A_Planifier;
	            chk_Verrouille.Checked = _oClasseDetail.Verrouiller;
	            Control_Agencer();
			}
			// The guard keeps the writes below from feeding back into the detail through the
			// Validated handlers.
			_blnActionEncours = true;
			if ((eType & eTypeActualisation.Date) == eTypeActualisation.Date)
			{
				dte_Debut_Reglage.BoxDate = _oClasseDetail.Date_Debut_Tache;
				dte_Fin_Tache.BoxDate = _oClasseDetail.Date_Fin_Tache;
			}
			if ((eType & eTypeActualisation.Notes) == eTypeActualisation.Notes)
			{
				txt_Note.BoxRtf = _oClasseDetail.Notes;
			}
			if ((eType & eTypeActualisation.Marqueur) == eTypeActualisation.Marqueur)
			{
				f_Actualise_Marqueurs();
			}
			if ((eType & eTypeActualisation.Duree) == eTypeActualisation.Duree)
			{
				tps_Passage.Valeur = _oClasseDetail.Duree_Passage_Prevue;
			}
			_blnActionEncours = false;
		}

		/// <summary>
		/// Same brush and visibility pass as in Charger, run when Actualise_Affichage gets the
		/// Marqueur flag.
		/// </summary>
		private void f_Actualise_Marqueurs()
		{
			bool Verou = true;
			for (short i = 1; i <= 5; i++)
			{
				ctl_Marqueurs_H.set_MarqueurBrush(i, _oClasseDetail.ColGestionMarqueurs.GetBrushMarqueur(i, ref Verou));
				ctl_Marqueurs_H.set_MarqueurInactifVisible(i, Verou);
			}
			for (short i2 = 6; i2 <= 10; i2++)
			{
				ctl_Marqueurs_V.set_MarqueurBrush(i2 - 5, _oClasseDetail.ColGestionMarqueurs.GetBrushMarqueur(i2, ref Verou));
				ctl_Marqueurs_V.set_MarqueurInactifVisible(i2 - 5, Verou);
			}
		}

		private void txt_Note_Validated(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// A cleared box (null) is refilled with the detail's duration, and any other value is
		/// stored as an int. The guard keeps that refill from running this handler again.
		/// </summary>
		private void tps_Passage_Validated(object sender, EventArgs e)
		{
			if (!_blnActionEncours)
			{
				_blnActionEncours = true;
				if (tps_Passage.Valeur != null)
				{
					_oClasseDetail.Duree_Passage_Prevue = (int)tps_Passage.Valeur;
				}
				else
				{
					tps_Passage.Valeur = _oClasseDetail.Duree_Passage_Prevue;
				}
				_blnActionEncours = false;
			}
		}

		/// <summary>
		/// CheckedChanged fires for the button that is being unchecked as well, so only the newly
		/// checked button acts.
		/// </summary>
		private void rdo_Saisie_Fin_CheckedChanged(object sender, EventArgs e)
		{
			if (rdo_Saisie_Fin.Checked)
			{
				tps_Passage.ReadOnly = true;
				dte_Fin_Tache.ReadOnly = false;
				// 2 marks end-date entry; Control_Agencer reads any value other than 1 as this
				// mode.
				_oPlanning.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, (eCleSysRegistreUtilisateur_Fenetre_Detail_Tache)3, 2);
			}
		}

		private void rdo_Saisie_Duree_CheckedChanged(object sender, EventArgs e)
		{
			if (rdo_Saisie_Duree.Checked)
			{
				tps_Passage.ReadOnly = false;
				dte_Fin_Tache.ReadOnly = true;
				_oPlanning.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, (eCleSysRegistreUtilisateur_Fenetre_Detail_Tache)3, 1);
			}
		}

		private void dte_Fin_Tache_Validated(object sender, EventArgs e)
		{
			if (_blnActionEncours)
			{
				return;
			}
			_blnActionEncours = true;
			if (rdo_Saisie_Fin.Checked)
			{
				// Editing the end date only changes the stored duration. A non-positive duration,
				// or any edit outside end-date mode, puts the end date back to the detail's value.
				int iDuree_Passage = _oClasseDetail.Calcul_Duree(dte_Debut_Reglage.BoxDate, dte_Fin_Tache.BoxDate);
				if (iDuree_Passage > 0)
				{
					_oClasseDetail.Duree_Passage_Prevue = iDuree_Passage;
				}
				else
				{
					dte_Fin_Tache.BoxDate = _oClasseDetail.Date_Fin_Tache;
				}
			}
			else
			{
				dte_Fin_Tache.BoxDate = _oClasseDetail.Date_Fin_Tache;
			}
			_blnActionEncours = false;
		}

		/// <summary>
		/// WinForms runs Validating before Validated. When Cancel is set, dte_Fin_Tache_Validated
		/// does not run for that attempt.
		/// </summary>
		private void dte_Fin_Tache_Validating(object sender, CancelEventArgs e)
		{
			if (!_blnActionEncours)
			{
				DateTime dtedate = dte_Fin_Tache.BoxDate;
				DateTime dtedate2 = dte_Debut_Reglage.BoxDate;
				// An end equal to the start is rejected as well as an earlier one. Cancel keeps
				// the focus in the end field until the user corrects it.
				if (DateTime.Compare(dtedate, dtedate2) <= 0)
				{
					e.Cancel = true;
					MessageBox.Show(ParentForm, _oBag.Local.GetText(Asy.Id_Res, "_#1379", "Vous ne pouvez pas définir une date de fin inférieure, ou égale à la date de début de la tâche"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Unlike the end date, the start date is checked only against the control's MinDate, not
		/// against the end date.
		/// </summary>
		private void dte_Debut_Reglage_Validated(object sender, EventArgs e)
		{
			if (_blnActionEncours)
			{
				return;
			}

            DateTime dtedte = dte_Debut_Reglage.BoxDate;
            DateTime minDate = dte_Debut_Reglage.MinDate;
            // A start on or before the control's MinDate is refused and the field is reset to the
            // task's stored start.
            if (DateTime.Compare(dtedte, minDate) <= 0)
			{
				MessageBox.Show(ParentForm, _oBag.Local.GetText(Asy.Id_Res, "_#1337", "La date saisie n'est pas valide"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				dte_Debut_Reglage.BoxDate = _oClasseDetail.Date_Debut_Tache;
			}
			else
			{
				_oClasseDetail.Date_Debut_Tache = dte_Debut_Reglage.BoxDate;
			}
		}

		/// <summary>
		/// Horizontal slots 1–5 already match marker numbers 1–5, so the event arguments pass
		/// through unchanged.
		/// </summary>
		private void ctl_Marqueurs_H_ClickMarqueur(object sender, EventClickMarqueurTache e)
		{
			ClickMarqueur?.Invoke(this, e);
		}

		private void ctl_Marqueurs_V_ClickMarqueur(object sender, EventClickMarqueurTache e)
		{
			// Vertical slots are numbered 1–5 locally, so 5 is added back to report the global
			// marker number (slot 3 is marker 8). The checked cast throws OverflowException if the
			// sum leaves the short range.
			ClickMarqueur?.Invoke(this, new EventClickMarqueurTache(checked((short)(e.Num_Marqueur + 5))));
		}

		/// <summary>
		/// The group's detail opens in read mode as a modal dialog, and only when the picker holds
		/// a non-blank code.
		/// </summary>
		private void ctl_GroupeRessource_Affiche_Code(object sender, VsCodeLibellePicker.eventCodeLibelle e)
		{
			frmDetailGroupe_Ressource frmD = new frmDetailGroupe_Ressource(_oBag, _oPlanning, null, new claPaletteDP());
			if (ctl_GroupeRessource.GetCode().Trim().Length > 0)
			{
				frmD.Formulaire_Configurer(eModeSaisie.Consultation, ctl_GroupeRessource.GetCode());
				frmD.ShowDialog(ParentForm);
			}
		}

		private void ctl_Ressource_Affiche_Code(object sender, VsCodeLibellePicker.eventCodeLibelle e)
		{
			frmDetailRessource frmD = new frmDetailRessource(_oBag, _oPlanning, null, new claPaletteDP());
			if (ctl_Ressource.GetCode().Trim().Length > 0)
			{
				frmD.Formulaire_Configurer(eModeSaisie.Consultation, ctl_Ressource.GetCode());
				frmD.ShowDialog(ParentForm);
				// The detail dialog is disposed once it closes. It is only shown when a code is
				// entered.
				frmD.Dispose();
			}
		}

		/// <summary>
		/// The text is written into Libelle on every validation, whether it changed or not.
		/// </summary>
		private void txt_NomTache_Validated(object sender, EventArgs e)
		{
			_oClasseDetail.Libelle = txt_NomTache.BoxText;
		}

		/// <summary>
		/// The padlock picture works as a second toggle for the lock box and does nothing while the
		/// box is read-only.
		/// </summary>
		private void pic_Verrou_Click(object sender, EventArgs e)
		{
			if (!chk_Verrouille.ReadOnly)
			{
				chk_Verrouille.Checked = !chk_Verrouille.Checked;
				Action_Verrouiller();
			}
		}

		private void chk_Verrouille_CheckedChanged(object sender, EventArgs e)
		{
			Action_Verrouiller();
		}

		private void tps_Passage_Click(object sender, EventArgs e)
		{
			// Clicking the read-only duration switches to duration mode first, which makes it
			// editable, and then gives it focus.
			if (!rdo_Saisie_Duree.Checked)
			{
				rdo_Saisie_Duree.Checked = true;
				tps_Passage.Focus();
			}
		}

		private void dte_Fin_Tache_Click(object sender, EventArgs e)
		{
			// Clicking the end date switches to end-date mode the same way before focusing it.
			if (!rdo_Saisie_Fin.Checked)
			{
				rdo_Saisie_Fin.Checked = true;
				dte_Fin_Tache.Focus();
			}
		}
	}
}
