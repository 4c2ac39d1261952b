using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using CalreVo.Controls;
using System.Drawing;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using DirectPlanning;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated()]
	public partial class frmDialogAssistantCreation : Form
	{

		// Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// components stays null when the designer created nothing that needs to be
				// disposed.
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				// In finally, so the base form is disposed even if disposing the components
				// throws.
				base.Dispose(disposing);
			}
		}

		// Requis par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;

		// REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		// Il peut être modifié en utilisant le Concepteur Windows Form.  
		// Ne la modifiez pas en utilisant l'éditeur de code.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogAssistantCreation));
			this.pnlTitre = new System.Windows.Forms.Panel();
			this.lbl_Titre_Etape = new System.Windows.Forms.Label();
			this.pnlBasPage = new System.Windows.Forms.Panel();
			this.btnPrecedent = new System.Windows.Forms.Button();
			this.btnSuivant = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.pnl_Etape1 = new System.Windows.Forms.Panel();
			this.rdo_Option_Type_Service = new System.Windows.Forms.RadioButton();
			this.rdo_Option_Type_Projet = new System.Windows.Forms.RadioButton();
			this.rdo_Option_Type_Industrie = new System.Windows.Forms.RadioButton();
			this.lbl_Selection_Etape_1 = new System.Windows.Forms.Label();
			this.lbl_Titre_Etape_1 = new System.Windows.Forms.Label();
			this.pnl_Etape5 = new System.Windows.Forms.Panel();
			this.lbl_Msg_Fin_Etape = new System.Windows.Forms.Label();
			this.lbl_Etape_Progression_Courante = new System.Windows.Forms.Label();
			this.prg_Database = new System.Windows.Forms.ProgressBar();
			this.lbl_Titre_Etape_5 = new System.Windows.Forms.Label();
			this.pnl_Etape4 = new System.Windows.Forms.Panel();
			this.txt_Confirmer_Pwd = new CalreVo.Controls.VSTextBox();
			this.txt_Definir_Pwd = new CalreVo.Controls.VSTextBox();
			this.lbl_Etape_4_2 = new System.Windows.Forms.Label();
			this.lbl_Titre_Etape_4 = new System.Windows.Forms.Label();
			this.pnl_Etape3 = new System.Windows.Forms.Panel();
			this.txt_Nom_Planning = new CalreVo.Controls.VSTextBox();
			this.lbl_Titre_Etape_3 = new System.Windows.Forms.Label();
			this.pnl_Etape2 = new System.Windows.Forms.Panel();
			this.lst_Etape2 = new System.Windows.Forms.ListBox();
			this.lbl_Selection_Etape_2 = new System.Windows.Forms.Label();
			this.lbl_Titre_Etape_2 = new System.Windows.Forms.Label();
			this.pnlTitre.SuspendLayout();
			this.pnlBasPage.SuspendLayout();
			this.pnl_Etape1.SuspendLayout();
			this.pnl_Etape5.SuspendLayout();
			this.pnl_Etape4.SuspendLayout();
			this.pnl_Etape3.SuspendLayout();
			this.pnl_Etape2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTitre
			// 
			this.pnlTitre.BackColor = System.Drawing.Color.Transparent;
			this.pnlTitre.Controls.Add(this.lbl_Titre_Etape);
			this.pnlTitre.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTitre.Location = new System.Drawing.Point(0, 0);
			this.pnlTitre.Name = "pnlTitre";
			this.pnlTitre.Size = new System.Drawing.Size(750, 25);
			this.pnlTitre.TabIndex = 0;
			// 
			// lbl_Titre_Etape
			// 
			this.lbl_Titre_Etape.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Titre_Etape.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Titre_Etape.ForeColor = System.Drawing.Color.White;
			this.lbl_Titre_Etape.Location = new System.Drawing.Point(0, 0);
			this.lbl_Titre_Etape.Name = "lbl_Titre_Etape";
			this.lbl_Titre_Etape.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lbl_Titre_Etape.Size = new System.Drawing.Size(750, 25);
			this.lbl_Titre_Etape.TabIndex = 0;
			this.lbl_Titre_Etape.Text = "Creation d\'un nouveau planning";
			this.lbl_Titre_Etape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_Titre_Etape.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Titre_Etape_MouseDown);
			this.lbl_Titre_Etape.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_Titre_Etape_MouseMove);
			// 
			// pnlBasPage
			// 
			this.pnlBasPage.BackColor = System.Drawing.Color.Transparent;
			this.pnlBasPage.Controls.Add(this.btnPrecedent);
			this.pnlBasPage.Controls.Add(this.btnSuivant);
			this.pnlBasPage.Controls.Add(this.btnAnnuler);
			this.pnlBasPage.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBasPage.Location = new System.Drawing.Point(0, 311);
			this.pnlBasPage.Name = "pnlBasPage";
			this.pnlBasPage.Size = new System.Drawing.Size(750, 39);
			this.pnlBasPage.TabIndex = 1;
			// 
			// btnPrecedent
			// 
			this.btnPrecedent.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPrecedent.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_Prev16;
			this.btnPrecedent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrecedent.Location = new System.Drawing.Point(422, 6);
			this.btnPrecedent.Name = "btnPrecedent";
			this.btnPrecedent.Size = new System.Drawing.Size(100, 28);
			this.btnPrecedent.TabIndex = 2;
			this.btnPrecedent.Tag = "";
			this.btnPrecedent.Text = "Précédent";
			this.btnPrecedent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPrecedent.UseVisualStyleBackColor = true;
			this.btnPrecedent.Click += new System.EventHandler(this.btnPrecedent_Click);
			// 
			// btnSuivant
			// 
			this.btnSuivant.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSuivant.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_Next16;
			this.btnSuivant.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSuivant.Location = new System.Drawing.Point(528, 6);
			this.btnSuivant.Name = "btnSuivant";
			this.btnSuivant.Size = new System.Drawing.Size(100, 28);
			this.btnSuivant.TabIndex = 1;
			this.btnSuivant.Text = "Suivant";
			this.btnSuivant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSuivant.UseVisualStyleBackColor = true;
			this.btnSuivant.Click += new System.EventHandler(this.btnSuivant_Click);
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAnnuler.Location = new System.Drawing.Point(634, 6);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(95, 28);
			this.btnAnnuler.TabIndex = 0;
			this.btnAnnuler.TabStop = false;
			this.btnAnnuler.Text = "Annuler";
			this.btnAnnuler.UseVisualStyleBackColor = true;
			this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
			// 
			// pnl_Etape1
			// 
			this.pnl_Etape1.BackColor = System.Drawing.Color.Transparent;
			this.pnl_Etape1.Controls.Add(this.rdo_Option_Type_Service);
			this.pnl_Etape1.Controls.Add(this.rdo_Option_Type_Projet);
			this.pnl_Etape1.Controls.Add(this.rdo_Option_Type_Industrie);
			this.pnl_Etape1.Controls.Add(this.lbl_Selection_Etape_1);
			this.pnl_Etape1.Controls.Add(this.lbl_Titre_Etape_1);
			this.pnl_Etape1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Etape1.Location = new System.Drawing.Point(0, 25);
			this.pnl_Etape1.Name = "pnl_Etape1";
			this.pnl_Etape1.Size = new System.Drawing.Size(750, 286);
			this.pnl_Etape1.TabIndex = 2;
			// 
			// rdo_Option_Type_Service
			// 
			this.rdo_Option_Type_Service.AutoSize = true;
			this.rdo_Option_Type_Service.Location = new System.Drawing.Point(20, 148);
			this.rdo_Option_Type_Service.Name = "rdo_Option_Type_Service";
			this.rdo_Option_Type_Service.Size = new System.Drawing.Size(230, 17);
			this.rdo_Option_Type_Service.TabIndex = 6;
			this.rdo_Option_Type_Service.Text = "Un planning vierge de type « Service ».      ";
			this.rdo_Option_Type_Service.UseVisualStyleBackColor = true;
			// 
			// rdo_Option_Type_Projet
			// 
			this.rdo_Option_Type_Projet.AutoSize = true;
			this.rdo_Option_Type_Projet.Location = new System.Drawing.Point(20, 115);
			this.rdo_Option_Type_Projet.Name = "rdo_Option_Type_Projet";
			this.rdo_Option_Type_Projet.Size = new System.Drawing.Size(218, 17);
			this.rdo_Option_Type_Projet.TabIndex = 1;
			this.rdo_Option_Type_Projet.Text = "Un planning vierge de type « Projet».      ";
			this.rdo_Option_Type_Projet.UseVisualStyleBackColor = true;
			// 
			// rdo_Option_Type_Industrie
			// 
			this.rdo_Option_Type_Industrie.AutoSize = true;
			this.rdo_Option_Type_Industrie.Checked = true;
			this.rdo_Option_Type_Industrie.Location = new System.Drawing.Point(20, 82);
			this.rdo_Option_Type_Industrie.Name = "rdo_Option_Type_Industrie";
			this.rdo_Option_Type_Industrie.Size = new System.Drawing.Size(225, 17);
			this.rdo_Option_Type_Industrie.TabIndex = 0;
			this.rdo_Option_Type_Industrie.TabStop = true;
			this.rdo_Option_Type_Industrie.Text = "Un planning vierge de type « Industrie ».   ";
			this.rdo_Option_Type_Industrie.UseVisualStyleBackColor = true;
			// 
			// lbl_Selection_Etape_1
			// 
			this.lbl_Selection_Etape_1.AutoSize = true;
			this.lbl_Selection_Etape_1.Location = new System.Drawing.Point(12, 48);
			this.lbl_Selection_Etape_1.Name = "lbl_Selection_Etape_1";
			this.lbl_Selection_Etape_1.Size = new System.Drawing.Size(208, 13);
			this.lbl_Selection_Etape_1.TabIndex = 4;
			this.lbl_Selection_Etape_1.Text = "Quel type de planning désirez-vous créer ?";
			// 
			// lbl_Titre_Etape_1
			// 
			this.lbl_Titre_Etape_1.AutoSize = true;
			this.lbl_Titre_Etape_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lbl_Titre_Etape_1.Location = new System.Drawing.Point(9, 13);
			this.lbl_Titre_Etape_1.Name = "lbl_Titre_Etape_1";
			this.lbl_Titre_Etape_1.Size = new System.Drawing.Size(469, 17);
			this.lbl_Titre_Etape_1.TabIndex = 5;
			this.lbl_Titre_Etape_1.Text = "Bienvenue dans l\'assistant de création d\'un nouveau planning. ";
			// 
			// pnl_Etape5
			// 
			this.pnl_Etape5.BackColor = System.Drawing.Color.Transparent;
			this.pnl_Etape5.Controls.Add(this.lbl_Msg_Fin_Etape);
			this.pnl_Etape5.Controls.Add(this.lbl_Etape_Progression_Courante);
			this.pnl_Etape5.Controls.Add(this.prg_Database);
			this.pnl_Etape5.Controls.Add(this.lbl_Titre_Etape_5);
			this.pnl_Etape5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Etape5.Location = new System.Drawing.Point(0, 25);
			this.pnl_Etape5.Name = "pnl_Etape5";
			this.pnl_Etape5.Size = new System.Drawing.Size(750, 286);
			this.pnl_Etape5.TabIndex = 8;
			this.pnl_Etape5.Visible = false;
			// 
			// lbl_Msg_Fin_Etape
			// 
			this.lbl_Msg_Fin_Etape.AutoSize = true;
			this.lbl_Msg_Fin_Etape.Location = new System.Drawing.Point(12, 115);
			this.lbl_Msg_Fin_Etape.Name = "lbl_Msg_Fin_Etape";
			this.lbl_Msg_Fin_Etape.Size = new System.Drawing.Size(48, 13);
			this.lbl_Msg_Fin_Etape.TabIndex = 3;
			this.lbl_Msg_Fin_Etape.Text = "Texte fin";
			// 
			// lbl_Etape_Progression_Courante
			// 
			this.lbl_Etape_Progression_Courante.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_Etape_Progression_Courante.AutoSize = true;
			this.lbl_Etape_Progression_Courante.Location = new System.Drawing.Point(332, 109);
			this.lbl_Etape_Progression_Courante.Name = "lbl_Etape_Progression_Courante";
			this.lbl_Etape_Progression_Courante.Size = new System.Drawing.Size(81, 13);
			this.lbl_Etape_Progression_Courante.TabIndex = 2;
			this.lbl_Etape_Progression_Courante.Text = "Etape Courante";
			// 
			// prg_Database
			// 
			this.prg_Database.Location = new System.Drawing.Point(15, 64);
			this.prg_Database.Maximum = 3;
			this.prg_Database.Name = "prg_Database";
			this.prg_Database.Size = new System.Drawing.Size(718, 23);
			this.prg_Database.TabIndex = 0;
			// 
			// lbl_Titre_Etape_5
			// 
			this.lbl_Titre_Etape_5.AutoSize = true;
			this.lbl_Titre_Etape_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lbl_Titre_Etape_5.Location = new System.Drawing.Point(9, 13);
			this.lbl_Titre_Etape_5.Name = "lbl_Titre_Etape_5";
			this.lbl_Titre_Etape_5.Size = new System.Drawing.Size(473, 17);
			this.lbl_Titre_Etape_5.TabIndex = 1;
			this.lbl_Titre_Etape_5.Text = "La création de votre planning est en cours, merci de patienter …";
			// 
			// pnl_Etape4
			// 
			this.pnl_Etape4.BackColor = System.Drawing.Color.Transparent;
			this.pnl_Etape4.Controls.Add(this.txt_Confirmer_Pwd);
			this.pnl_Etape4.Controls.Add(this.txt_Definir_Pwd);
			this.pnl_Etape4.Controls.Add(this.lbl_Etape_4_2);
			this.pnl_Etape4.Controls.Add(this.lbl_Titre_Etape_4);
			this.pnl_Etape4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Etape4.Location = new System.Drawing.Point(0, 25);
			this.pnl_Etape4.Name = "pnl_Etape4";
			this.pnl_Etape4.Size = new System.Drawing.Size(750, 286);
			this.pnl_Etape4.TabIndex = 9;
			this.pnl_Etape4.Visible = false;
			// 
			// txt_Confirmer_Pwd
			// 
			this.txt_Confirmer_Pwd.Autoscaling = true;
			this.txt_Confirmer_Pwd.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_Confirmer_Pwd.LabelText = "Confirmer ce mot de passe    ";
			this.txt_Confirmer_Pwd.Location = new System.Drawing.Point(37, 113);
			this.txt_Confirmer_Pwd.MaxLength = 20;
			this.txt_Confirmer_Pwd.Name = "txt_Confirmer_Pwd";
			this.txt_Confirmer_Pwd.PasswordChar = '*';
			this.txt_Confirmer_Pwd.Size = new System.Drawing.Size(300, 20);
			this.txt_Confirmer_Pwd.TabIndex = 1;
			// 
			// txt_Definir_Pwd
			// 
			this.txt_Definir_Pwd.Autoscaling = true;
			this.txt_Definir_Pwd.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_Definir_Pwd.LabelText = "Définir un mot de passe   ";
			this.txt_Definir_Pwd.Location = new System.Drawing.Point(37, 87);
			this.txt_Definir_Pwd.MaxLength = 20;
			this.txt_Definir_Pwd.Name = "txt_Definir_Pwd";
			this.txt_Definir_Pwd.PasswordChar = '*';
			this.txt_Definir_Pwd.Size = new System.Drawing.Size(300, 20);
			this.txt_Definir_Pwd.TabIndex = 0;
			// 
			// lbl_Etape_4_2
			// 
			this.lbl_Etape_4_2.AutoSize = true;
			this.lbl_Etape_4_2.Location = new System.Drawing.Point(12, 57);
			this.lbl_Etape_4_2.Name = "lbl_Etape_4_2";
			this.lbl_Etape_4_2.Size = new System.Drawing.Size(439, 13);
			this.lbl_Etape_4_2.TabIndex = 4;
			this.lbl_Etape_4_2.Text = "Merci de définir un mot de passe pour l\'administrateur de ce planning (Utilisateur" +
    " « admin » ):";
			// 
			// lbl_Titre_Etape_4
			// 
			this.lbl_Titre_Etape_4.AutoSize = true;
			this.lbl_Titre_Etape_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Titre_Etape_4.Location = new System.Drawing.Point(9, 13);
			this.lbl_Titre_Etape_4.Name = "lbl_Titre_Etape_4";
			this.lbl_Titre_Etape_4.Size = new System.Drawing.Size(513, 17);
			this.lbl_Titre_Etape_4.TabIndex = 3;
			this.lbl_Titre_Etape_4.Tag = "";
			this.lbl_Titre_Etape_4.Text = "DirectPlanning dispose d\'une gestion des habilitations par utilisateur.";
			// 
			// pnl_Etape3
			// 
			this.pnl_Etape3.BackColor = System.Drawing.Color.Transparent;
			this.pnl_Etape3.Controls.Add(this.txt_Nom_Planning);
			this.pnl_Etape3.Controls.Add(this.lbl_Titre_Etape_3);
			this.pnl_Etape3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Etape3.Location = new System.Drawing.Point(0, 25);
			this.pnl_Etape3.Name = "pnl_Etape3";
			this.pnl_Etape3.Size = new System.Drawing.Size(750, 286);
			this.pnl_Etape3.TabIndex = 10;
			this.pnl_Etape3.Visible = false;
			// 
			// txt_Nom_Planning
			// 
			this.txt_Nom_Planning.Autoscaling = true;
			this.txt_Nom_Planning.BoxWidth = 400;
			this.txt_Nom_Planning.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_Nom_Planning.LabelText = "Nom du planning :";
			this.txt_Nom_Planning.Location = new System.Drawing.Point(12, 51);
			this.txt_Nom_Planning.Name = "txt_Nom_Planning";
			this.txt_Nom_Planning.Size = new System.Drawing.Size(632, 20);
			this.txt_Nom_Planning.TabIndex = 0;
			// 
			// lbl_Titre_Etape_3
			// 
			this.lbl_Titre_Etape_3.AutoSize = true;
			this.lbl_Titre_Etape_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lbl_Titre_Etape_3.Location = new System.Drawing.Point(9, 13);
			this.lbl_Titre_Etape_3.Name = "lbl_Titre_Etape_3";
			this.lbl_Titre_Etape_3.Size = new System.Drawing.Size(309, 17);
			this.lbl_Titre_Etape_3.TabIndex = 1;
			this.lbl_Titre_Etape_3.Text = "Merci de saisir un nom pour ce planning. ";
			// 
			// pnl_Etape2
			// 
			this.pnl_Etape2.BackColor = System.Drawing.Color.Transparent;
			this.pnl_Etape2.Controls.Add(this.lst_Etape2);
			this.pnl_Etape2.Controls.Add(this.lbl_Selection_Etape_2);
			this.pnl_Etape2.Controls.Add(this.lbl_Titre_Etape_2);
			this.pnl_Etape2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Etape2.Location = new System.Drawing.Point(0, 25);
			this.pnl_Etape2.Name = "pnl_Etape2";
			this.pnl_Etape2.Size = new System.Drawing.Size(750, 286);
			this.pnl_Etape2.TabIndex = 11;
			this.pnl_Etape2.Visible = false;
			// 
			// lst_Etape2
			// 
			this.lst_Etape2.FormattingEnabled = true;
			this.lst_Etape2.HorizontalScrollbar = true;
			this.lst_Etape2.Location = new System.Drawing.Point(13, 65);
			this.lst_Etape2.Name = "lst_Etape2";
			this.lst_Etape2.Size = new System.Drawing.Size(581, 160);
			this.lst_Etape2.TabIndex = 0;
			// 
			// lbl_Selection_Etape_2
			// 
			this.lbl_Selection_Etape_2.AutoSize = true;
			this.lbl_Selection_Etape_2.Location = new System.Drawing.Point(12, 48);
			this.lbl_Selection_Etape_2.Name = "lbl_Selection_Etape_2";
			this.lbl_Selection_Etape_2.Size = new System.Drawing.Size(207, 13);
			this.lbl_Selection_Etape_2.TabIndex = 2;
			this.lbl_Selection_Etape_2.Text = "Veuillez sélectionner votre modèle métier  :";
			// 
			// lbl_Titre_Etape_2
			// 
			this.lbl_Titre_Etape_2.AutoSize = true;
			this.lbl_Titre_Etape_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lbl_Titre_Etape_2.Location = new System.Drawing.Point(9, 13);
			this.lbl_Titre_Etape_2.Name = "lbl_Titre_Etape_2";
			this.lbl_Titre_Etape_2.Size = new System.Drawing.Size(561, 17);
			this.lbl_Titre_Etape_2.TabIndex = 1;
			this.lbl_Titre_Etape_2.Text = "Vous avez choisi un planning préconfiguré se basant sur un modèle métier. ";
			// 
			// frmDialogAssistantCreation
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(750, 350);
			this.ControlBox = false;
			this.Controls.Add(this.pnl_Etape1);
			this.Controls.Add(this.pnl_Etape2);
			this.Controls.Add(this.pnl_Etape5);
			this.Controls.Add(this.pnl_Etape4);
			this.Controls.Add(this.pnl_Etape3);
			this.Controls.Add(this.pnlBasPage);
			this.Controls.Add(this.pnlTitre);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "frmDialogAssistantCreation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmDialogAssistant";
			this.pnlTitre.ResumeLayout(false);
			this.pnlBasPage.ResumeLayout(false);
			this.pnl_Etape1.ResumeLayout(false);
			this.pnl_Etape1.PerformLayout();
			this.pnl_Etape5.ResumeLayout(false);
			this.pnl_Etape5.PerformLayout();
			this.pnl_Etape4.ResumeLayout(false);
			this.pnl_Etape4.PerformLayout();
			this.pnl_Etape3.ResumeLayout(false);
			this.pnl_Etape3.PerformLayout();
			this.pnl_Etape2.ResumeLayout(false);
			this.pnl_Etape2.PerformLayout();
			this.Load += new System.EventHandler(this.frmDialogAssistantCreation_Load);
			this.Activated += new System.EventHandler(this.frmFichiersRecents_Activated);
			this.Move += new System.EventHandler(this.frmFichiersRecents_Move);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDialogAssistantCreation_KeyDown);
			this.ResumeLayout(false);

		}

		internal System.Windows.Forms.Panel pnlTitre;
		internal System.Windows.Forms.Panel pnlBasPage;
		internal System.Windows.Forms.Panel pnl_Etape1;
		internal System.Windows.Forms.Label lbl_Titre_Etape;
		internal System.Windows.Forms.Button btnPrecedent;
		internal System.Windows.Forms.Button btnSuivant;
		internal System.Windows.Forms.Button btnAnnuler;
		/// <summary>
		/// The five step panels fill the same docked area. The code file keeps exactly one visible
		/// at a time, indexed by step number minus one.
		/// </summary>
		internal System.Windows.Forms.Panel pnl_Etape5;
		internal System.Windows.Forms.Panel pnl_Etape4;
		internal System.Windows.Forms.Panel pnl_Etape3;
		internal CalreVo.Controls.VSTextBox txt_Nom_Planning;
		internal System.Windows.Forms.Label lbl_Titre_Etape_3;
		internal System.Windows.Forms.Panel pnl_Etape2;
		internal System.Windows.Forms.Label lbl_Titre_Etape_2;
		internal System.Windows.Forms.Label lbl_Titre_Etape_4;
		internal System.Windows.Forms.RadioButton rdo_Option_Type_Projet;
		internal System.Windows.Forms.RadioButton rdo_Option_Type_Industrie;
		internal System.Windows.Forms.Label lbl_Selection_Etape_1;
		internal System.Windows.Forms.Label lbl_Titre_Etape_1;
		internal System.Windows.Forms.ListBox lst_Etape2;
		internal System.Windows.Forms.Label lbl_Selection_Etape_2;
		internal System.Windows.Forms.Label lbl_Etape_Progression_Courante;
		/// <summary>
		/// Starts with a maximum of 3, one tick per base-creation stage. Template import can raise
		/// the maximum.
		/// </summary>
		internal System.Windows.Forms.ProgressBar prg_Database;
		internal System.Windows.Forms.Label lbl_Titre_Etape_5;
		internal CalreVo.Controls.VSTextBox txt_Confirmer_Pwd;
		internal CalreVo.Controls.VSTextBox txt_Definir_Pwd;
		internal System.Windows.Forms.Label lbl_Etape_4_2;
		internal System.Windows.Forms.RadioButton rdo_Option_Type_Service;
		internal System.Windows.Forms.Label lbl_Msg_Fin_Etape;
	}
}
