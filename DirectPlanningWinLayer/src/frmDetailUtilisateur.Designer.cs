using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer;

[DesignerGenerated]
public class frmDetailUtilisateur : frmAdvDetailRoot
{
	private dsSysUser _oDsSource;

	private dsSysUser.SYS_USERRow _oRowUtilisateur;

	private dsModeAffichage0 _oDsModeAffichage;

	private dsListeParametrable _odsListeParam;

	private int _prevKey;

	private string _strTitre;

	private ctlConfigOptionsPlanning _ctlOptions;

	private bool _blnAvertissement;

	private bool _blnModification;

	private const short CONST_SUPER_UTILISATEUR = 4;

	private const short CONST_ACCESS_MODIFICATION = 3;

	private const short CONST_ACCESS_MODIFICATION_RESTREINTE = 2;

	private const short CONST_ACCESS_CONSULTATION = 1;

	private IContainer components;

	internal TabControl tab_Utilisateur;

	internal TabPage pag_General;

	internal TabPage pag_Affichage;

	internal TableLayoutPanel TableLayoutPanel1;

	internal GroupBox grp_Identification;

	internal VSCheckBox chk_Actif;

	internal VSEmailTextBox txt_Email;

	internal VSTextBox txt_Prenom;

	internal VSTextBox txt_Nom;

	internal VSTextBox txt_Login;

	internal VSTextBox txt_Identifiant;

	internal Panel pnl_Top;

	internal TabPage pag_Liste;

	internal VSComboBox cbo_Mode_Affichage_Defaut;

	internal VSTriStateTreeview trv_Affichages;

	internal Label lbl_Titre_Affichages;

	internal VSTriStateTreeview trv_Listes_Param;

	internal Panel Panel1;

	internal Label lbl_Titre_Liste;

	internal GroupBox grp_Privileges;

	internal VSCheckBox chk_Privilege_5;

	internal VSCheckBox chk_Privilege_4;

	internal VSCheckBox chk_Privilege_3;

	internal VSCheckBox chk_Privilege_2;

	internal VSCheckBox chk_Privilege_1;

	internal GroupBox grp_Niveau_Acces;

	internal RadioButton rdo_Niveau_4;

	internal RadioButton rdo_Niveau_3;

	internal RadioButton rdo_Niveau_2;

	internal RadioButton rdo_Niveau_1;

	internal GroupBox grp_Password;

	internal VSTextBox txt_Password_Confirme;

	internal VSTextBox txt_Password_Nouveau;

	internal TabPage pag_Options;

	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailUtilisateur));
		tab_Utilisateur = new System.Windows.Forms.TabControl();
		pag_General = new System.Windows.Forms.TabPage();
		TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		grp_Niveau_Acces = new System.Windows.Forms.GroupBox();
		rdo_Niveau_4 = new System.Windows.Forms.RadioButton();
		rdo_Niveau_4.CheckedChanged += new System.EventHandler(rdo_Niveau_CheckedChanged);
		rdo_Niveau_3 = new System.Windows.Forms.RadioButton();
		rdo_Niveau_3.CheckedChanged += new System.EventHandler(rdo_Niveau_CheckedChanged);
		rdo_Niveau_2 = new System.Windows.Forms.RadioButton();
		rdo_Niveau_2.CheckedChanged += new System.EventHandler(rdo_Niveau_CheckedChanged);
		rdo_Niveau_1 = new System.Windows.Forms.RadioButton();
		rdo_Niveau_1.CheckedChanged += new System.EventHandler(rdo_Niveau_CheckedChanged);
		grp_Identification = new System.Windows.Forms.GroupBox();
		chk_Actif = new CalreVo.Controls.VSCheckBox();
		txt_Email = new CalreVo.Controls.VSEmailTextBox();
		txt_Email.LeftButtonClick += new System.EventHandler(txt_Email_LeftButtonClick);
		txt_Prenom = new CalreVo.Controls.VSTextBox();
		txt_Nom = new CalreVo.Controls.VSTextBox();
		txt_Login = new CalreVo.Controls.VSTextBox();
		txt_Login.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_Login_KeyDown);
		txt_Login.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txt_Login_KeyPress);
		txt_Login.Validated += new System.EventHandler(txt_Login_Validated);
		txt_Identifiant = new CalreVo.Controls.VSTextBox();
		grp_Password = new System.Windows.Forms.GroupBox();
		txt_Password_Confirme = new CalreVo.Controls.VSTextBox();
		txt_Password_Nouveau = new CalreVo.Controls.VSTextBox();
		txt_Password_Nouveau.Validated += new System.EventHandler(txt_Password_Nouveau_Validated);
		txt_Password_Nouveau.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txt_Password_Nouveau_KeyPress);
		grp_Privileges = new System.Windows.Forms.GroupBox();
		chk_Privilege_5 = new CalreVo.Controls.VSCheckBox();
		chk_Privilege_4 = new CalreVo.Controls.VSCheckBox();
		chk_Privilege_3 = new CalreVo.Controls.VSCheckBox();
		chk_Privilege_2 = new CalreVo.Controls.VSCheckBox();
		chk_Privilege_1 = new CalreVo.Controls.VSCheckBox();
		pag_Options = new System.Windows.Forms.TabPage();
		pag_Affichage = new System.Windows.Forms.TabPage();
		trv_Affichages = new CalreVo.Controls.VSTriStateTreeview();
		trv_Affichages.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(trv_Affichages_BeforeCheck);
		trv_Affichages.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(trv_Affichages_AfterCheck);
		pnl_Top = new System.Windows.Forms.Panel();
		lbl_Titre_Affichages = new System.Windows.Forms.Label();
		cbo_Mode_Affichage_Defaut = new CalreVo.Controls.VSComboBox();
		cbo_Mode_Affichage_Defaut.SelectedIndexChanged += new System.EventHandler(cbo_Mode_Affichage_Defaut_SelectedIndexChang);
		pag_Liste = new System.Windows.Forms.TabPage();
		trv_Listes_Param = new CalreVo.Controls.VSTriStateTreeview();
		trv_Listes_Param.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(trv_Listes_Param_BeforeCheck);
		Panel1 = new System.Windows.Forms.Panel();
		lbl_Titre_Liste = new System.Windows.Forms.Label();
		pan_Bas.SuspendLayout();
		tab_Utilisateur.SuspendLayout();
		pag_General.SuspendLayout();
		TableLayoutPanel1.SuspendLayout();
		grp_Niveau_Acces.SuspendLayout();
		grp_Identification.SuspendLayout();
		grp_Password.SuspendLayout();
		grp_Privileges.SuspendLayout();
		pag_Affichage.SuspendLayout();
		pnl_Top.SuspendLayout();
		pag_Liste.SuspendLayout();
		Panel1.SuspendLayout();
		SuspendLayout();
		pan_Bas.Location = new System.Drawing.Point(0, 431);
		pan_Bas.Size = new System.Drawing.Size(923, 36);
		pan_Bas.TabIndex = 1;
		btn_Annuler.Location = new System.Drawing.Point(1401, 6);
		btn_Annuler.TabIndex = 2;
		btn_OK.Location = new System.Drawing.Point(1266, 6);
		btn_OK.TabIndex = 1;
		btn_Suivant.Location = new System.Drawing.Point(1131, 6);
		btn_Suivant.TabIndex = 0;
		btn_Suivant.Visible = false;
		tab_Utilisateur.Controls.Add(pag_General);
		tab_Utilisateur.Controls.Add(pag_Options);
		tab_Utilisateur.Controls.Add(pag_Affichage);
		tab_Utilisateur.Controls.Add(pag_Liste);
		tab_Utilisateur.Dock = System.Windows.Forms.DockStyle.Fill;
		tab_Utilisateur.Location = new System.Drawing.Point(0, 0);
		tab_Utilisateur.Name = "tab_Utilisateur";
		tab_Utilisateur.SelectedIndex = 0;
		tab_Utilisateur.Size = new System.Drawing.Size(923, 431);
		tab_Utilisateur.TabIndex = 0;
		pag_General.BackColor = System.Drawing.Color.Transparent;
		pag_General.Controls.Add(TableLayoutPanel1);
		pag_General.Location = new System.Drawing.Point(4, 22);
		pag_General.Name = "pag_General";
		pag_General.Padding = new System.Windows.Forms.Padding(3);
		pag_General.Size = new System.Drawing.Size(915, 405);
		pag_General.TabIndex = 0;
		pag_General.Text = "Utilisateur";
		TableLayoutPanel1.ColumnCount = 2;
		TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.56436f));
		TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.43564f));
		TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		TableLayoutPanel1.Controls.Add(grp_Niveau_Acces, 0, 1);
		TableLayoutPanel1.Controls.Add(grp_Identification, 0, 0);
		TableLayoutPanel1.Controls.Add(grp_Password, 1, 0);
		TableLayoutPanel1.Controls.Add(grp_Privileges, 1, 1);
		TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		TableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
		TableLayoutPanel1.Name = "TableLayoutPanel1";
		TableLayoutPanel1.RowCount = 2;
		TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		TableLayoutPanel1.Size = new System.Drawing.Size(909, 399);
		TableLayoutPanel1.TabIndex = 0;
		grp_Niveau_Acces.Controls.Add(rdo_Niveau_4);
		grp_Niveau_Acces.Controls.Add(rdo_Niveau_3);
		grp_Niveau_Acces.Controls.Add(rdo_Niveau_2);
		grp_Niveau_Acces.Controls.Add(rdo_Niveau_1);
		grp_Niveau_Acces.Dock = System.Windows.Forms.DockStyle.Fill;
		grp_Niveau_Acces.Location = new System.Drawing.Point(3, 202);
		grp_Niveau_Acces.Name = "grp_Niveau_Acces";
		grp_Niveau_Acces.Size = new System.Drawing.Size(390, 194);
		grp_Niveau_Acces.TabIndex = 6;
		grp_Niveau_Acces.TabStop = false;
		grp_Niveau_Acces.Text = "Niveau d'accès planning";
		rdo_Niveau_4.AutoSize = true;
		rdo_Niveau_4.Checked = true;
		rdo_Niveau_4.Location = new System.Drawing.Point(4, 91);
		rdo_Niveau_4.Name = "rdo_Niveau_4";
		rdo_Niveau_4.Size = new System.Drawing.Size(130, 17);
		rdo_Niveau_4.TabIndex = 3;
		rdo_Niveau_4.TabStop = true;
		rdo_Niveau_4.Text = "Accès en consultation";
		rdo_Niveau_4.UseVisualStyleBackColor = true;
		rdo_Niveau_3.AutoSize = true;
		rdo_Niveau_3.Location = new System.Drawing.Point(4, 68);
		rdo_Niveau_3.Name = "rdo_Niveau_3";
		rdo_Niveau_3.Size = new System.Drawing.Size(175, 17);
		rdo_Niveau_3.TabIndex = 2;
		rdo_Niveau_3.TabStop = true;
		rdo_Niveau_3.Text = "Accès en modification restreinte";
		rdo_Niveau_3.UseVisualStyleBackColor = true;
		rdo_Niveau_2.AutoSize = true;
		rdo_Niveau_2.Location = new System.Drawing.Point(4, 45);
		rdo_Niveau_2.Name = "rdo_Niveau_2";
		rdo_Niveau_2.Size = new System.Drawing.Size(129, 17);
		rdo_Niveau_2.TabIndex = 1;
		rdo_Niveau_2.TabStop = true;
		rdo_Niveau_2.Text = "Accès en modification";
		rdo_Niveau_2.UseVisualStyleBackColor = true;
		rdo_Niveau_1.AutoSize = true;
		rdo_Niveau_1.Location = new System.Drawing.Point(4, 22);
		rdo_Niveau_1.Name = "rdo_Niveau_1";
		rdo_Niveau_1.Size = new System.Drawing.Size(100, 17);
		rdo_Niveau_1.TabIndex = 0;
		rdo_Niveau_1.TabStop = true;
		rdo_Niveau_1.Text = "Super-utilisateur";
		rdo_Niveau_1.UseVisualStyleBackColor = true;
		grp_Identification.Controls.Add(chk_Actif);
		grp_Identification.Controls.Add(txt_Email);
		grp_Identification.Controls.Add(txt_Prenom);
		grp_Identification.Controls.Add(txt_Nom);
		grp_Identification.Controls.Add(txt_Login);
		grp_Identification.Controls.Add(txt_Identifiant);
		grp_Identification.Dock = System.Windows.Forms.DockStyle.Fill;
		grp_Identification.Location = new System.Drawing.Point(3, 3);
		grp_Identification.Name = "grp_Identification";
		grp_Identification.Size = new System.Drawing.Size(390, 193);
		grp_Identification.TabIndex = 0;
		grp_Identification.TabStop = false;
		grp_Identification.Text = "Identification";
		chk_Actif.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Actif.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Actif.ImageList = null;
		chk_Actif.LabelAutoSize = false;
		chk_Actif.LabelText = "Utilisateur actif";
		chk_Actif.Location = new System.Drawing.Point(7, 155);
		chk_Actif.Name = "chk_Actif";
		chk_Actif.Size = new System.Drawing.Size(345, 20);
		chk_Actif.TabIndex = 6;
		txt_Email.Autoscaling = true;
		txt_Email.BoxWidth = 200;
		txt_Email.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		txt_Email.LabelText = "Email";
		txt_Email.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Email.LbtnImage");
		txt_Email.LbtnVisible = true;
		txt_Email.Location = new System.Drawing.Point(7, 128);
		txt_Email.MaxLength = 100;
		txt_Email.Name = "txt_Email";
		txt_Email.ShowTooltipOnText = true;
		txt_Email.Size = new System.Drawing.Size(345, 20);
		txt_Email.TabIndex = 5;
		txt_Email.ToolTipLButton = "";
		txt_Email.ToolTipRButton = "";
		txt_Email.ToolTipRButton2 = "";
		txt_Prenom.Autoscaling = true;
		txt_Prenom.BoxWidth = 200;
		txt_Prenom.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		txt_Prenom.LabelText = "Prénom";
		txt_Prenom.Location = new System.Drawing.Point(7, 101);
		txt_Prenom.MaxLength = 50;
		txt_Prenom.Name = "txt_Prenom";
		txt_Prenom.ShowTooltipOnText = true;
		txt_Prenom.Size = new System.Drawing.Size(345, 20);
		txt_Prenom.TabIndex = 3;
		txt_Prenom.ToolTipLButton = "";
		txt_Prenom.ToolTipRButton = "";
		txt_Prenom.ToolTipRButton2 = "";
		txt_Nom.Autoscaling = true;
		txt_Nom.BoxWidth = 200;
		txt_Nom.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		txt_Nom.LabelText = "Nom";
		txt_Nom.Location = new System.Drawing.Point(7, 74);
		txt_Nom.MaxLength = 50;
		txt_Nom.Name = "txt_Nom";
		txt_Nom.ShowTooltipOnText = true;
		txt_Nom.Size = new System.Drawing.Size(345, 20);
		txt_Nom.TabIndex = 2;
		txt_Nom.ToolTipLButton = "";
		txt_Nom.ToolTipRButton = "";
		txt_Nom.ToolTipRButton2 = "";
		txt_Login.Autoscaling = true;
		txt_Login.BoxWidth = 200;
		txt_Login.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		txt_Login.LabelText = "Login";
		txt_Login.Location = new System.Drawing.Point(7, 47);
		txt_Login.MaxLength = 50;
		txt_Login.Name = "txt_Login";
		txt_Login.ReadOnly = true;
		txt_Login.ShowTooltipOnText = true;
		txt_Login.Size = new System.Drawing.Size(345, 20);
		txt_Login.TabIndex = 1;
		txt_Login.ToolTipLButton = "";
		txt_Login.ToolTipRButton = "";
		txt_Login.ToolTipRButton2 = "";
		txt_Identifiant.Autoscaling = true;
		txt_Identifiant.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		txt_Identifiant.LabelText = "Identifiant";
		txt_Identifiant.Location = new System.Drawing.Point(7, 20);
		txt_Identifiant.Name = "txt_Identifiant";
		txt_Identifiant.ReadOnly = true;
		txt_Identifiant.ShowTooltipOnText = true;
		txt_Identifiant.Size = new System.Drawing.Size(245, 20);
		txt_Identifiant.TabIndex = 0;
		txt_Identifiant.ToolTipLButton = "";
		txt_Identifiant.ToolTipRButton = "";
		txt_Identifiant.ToolTipRButton2 = "";
		grp_Password.Controls.Add(txt_Password_Confirme);
		grp_Password.Controls.Add(txt_Password_Nouveau);
		grp_Password.Dock = System.Windows.Forms.DockStyle.Fill;
		grp_Password.Location = new System.Drawing.Point(399, 3);
		grp_Password.Name = "grp_Password";
		grp_Password.Size = new System.Drawing.Size(507, 193);
		grp_Password.TabIndex = 9;
		grp_Password.TabStop = false;
		grp_Password.Text = "Définir le mot de passe";
		txt_Password_Confirme.Autoscaling = true;
		txt_Password_Confirme.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		txt_Password_Confirme.LabelText = "Confirmer le mot de passe";
		txt_Password_Confirme.Location = new System.Drawing.Point(4, 47);
		txt_Password_Confirme.MaxLength = 50;
		txt_Password_Confirme.Name = "txt_Password_Confirme";
		txt_Password_Confirme.PasswordChar = '*';
		txt_Password_Confirme.ShowTooltipOnText = true;
		txt_Password_Confirme.Size = new System.Drawing.Size(345, 20);
		txt_Password_Confirme.TabIndex = 9;
		txt_Password_Confirme.ToolTipLButton = "";
		txt_Password_Confirme.ToolTipRButton = "";
		txt_Password_Confirme.ToolTipRButton2 = "";
		txt_Password_Nouveau.Autoscaling = true;
		txt_Password_Nouveau.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		txt_Password_Nouveau.LabelText = "Nouveau mot de passe";
		txt_Password_Nouveau.Location = new System.Drawing.Point(3, 20);
		txt_Password_Nouveau.MaxLength = 50;
		txt_Password_Nouveau.Name = "txt_Password_Nouveau";
		txt_Password_Nouveau.PasswordChar = '*';
		txt_Password_Nouveau.ShowTooltipOnText = true;
		txt_Password_Nouveau.Size = new System.Drawing.Size(346, 20);
		txt_Password_Nouveau.TabIndex = 8;
		txt_Password_Nouveau.ToolTipLButton = "";
		txt_Password_Nouveau.ToolTipRButton = "";
		txt_Password_Nouveau.ToolTipRButton2 = "";
		grp_Privileges.Controls.Add(chk_Privilege_5);
		grp_Privileges.Controls.Add(chk_Privilege_4);
		grp_Privileges.Controls.Add(chk_Privilege_3);
		grp_Privileges.Controls.Add(chk_Privilege_2);
		grp_Privileges.Controls.Add(chk_Privilege_1);
		grp_Privileges.Dock = System.Windows.Forms.DockStyle.Fill;
		grp_Privileges.Location = new System.Drawing.Point(399, 202);
		grp_Privileges.Name = "grp_Privileges";
		grp_Privileges.Size = new System.Drawing.Size(507, 194);
		grp_Privileges.TabIndex = 7;
		grp_Privileges.TabStop = false;
		grp_Privileges.Text = "Privilèges";
		chk_Privilege_5.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Privilege_5.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Privilege_5.Enabled = false;
		chk_Privilege_5.ImageList = null;
		chk_Privilege_5.LabelAutoSize = false;
		chk_Privilege_5.LabelText = "Gérer les entités";
		chk_Privilege_5.Location = new System.Drawing.Point(7, 97);
		chk_Privilege_5.Name = "chk_Privilege_5";
		chk_Privilege_5.Size = new System.Drawing.Size(300, 20);
		chk_Privilege_5.TabIndex = 4;
		chk_Privilege_4.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Privilege_4.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Privilege_4.Enabled = false;
		chk_Privilege_4.ImageList = null;
		chk_Privilege_4.LabelAutoSize = false;
		chk_Privilege_4.LabelText = "Gérer les calendriers";
		chk_Privilege_4.Location = new System.Drawing.Point(7, 71);
		chk_Privilege_4.Name = "chk_Privilege_4";
		chk_Privilege_4.Size = new System.Drawing.Size(300, 20);
		chk_Privilege_4.TabIndex = 3;
		chk_Privilege_3.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Privilege_3.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Privilege_3.Enabled = false;
		chk_Privilege_3.ImageList = null;
		chk_Privilege_3.LabelAutoSize = false;
		chk_Privilege_3.LabelText = "Gérer les données techniques";
		chk_Privilege_3.Location = new System.Drawing.Point(7, 45);
		chk_Privilege_3.Name = "chk_Privilege_3";
		chk_Privilege_3.Size = new System.Drawing.Size(300, 20);
		chk_Privilege_3.TabIndex = 2;
		chk_Privilege_2.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Privilege_2.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Privilege_2.Enabled = false;
		chk_Privilege_2.ImageList = null;
		chk_Privilege_2.LabelAutoSize = false;
		chk_Privilege_2.LabelText = "Utiliser l'ordonnancement (si licence active)";
		chk_Privilege_2.Location = new System.Drawing.Point(7, 168);
		chk_Privilege_2.Name = "chk_Privilege_2";
		chk_Privilege_2.Size = new System.Drawing.Size(300, 20);
		chk_Privilege_2.TabIndex = 1;
		chk_Privilege_2.Visible = false;
		chk_Privilege_1.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
		chk_Privilege_1.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
		chk_Privilege_1.Enabled = false;
		chk_Privilege_1.ImageList = null;
		chk_Privilege_1.LabelAutoSize = false;
		chk_Privilege_1.LabelText = "Configurer le planning";
		chk_Privilege_1.Location = new System.Drawing.Point(7, 19);
		chk_Privilege_1.Name = "chk_Privilege_1";
		chk_Privilege_1.Size = new System.Drawing.Size(300, 20);
		chk_Privilege_1.TabIndex = 0;
		pag_Options.Location = new System.Drawing.Point(4, 22);
		pag_Options.Name = "pag_Options";
		pag_Options.Padding = new System.Windows.Forms.Padding(3);
		pag_Options.Size = new System.Drawing.Size(915, 405);
		pag_Options.TabIndex = 3;
		pag_Options.Text = "Options utilisateur";
		pag_Options.UseVisualStyleBackColor = true;
		pag_Affichage.BackColor = System.Drawing.Color.Transparent;
		pag_Affichage.Controls.Add(trv_Affichages);
		pag_Affichage.Controls.Add(pnl_Top);
		pag_Affichage.Location = new System.Drawing.Point(4, 22);
		pag_Affichage.Name = "pag_Affichage";
		pag_Affichage.Padding = new System.Windows.Forms.Padding(3);
		pag_Affichage.Size = new System.Drawing.Size(915, 405);
		pag_Affichage.TabIndex = 1;
		pag_Affichage.Text = "Modes d'affichage autorisés";
		trv_Affichages.Dock = System.Windows.Forms.DockStyle.Fill;
		trv_Affichages.FullRowSelect = true;
		trv_Affichages.ImageIndex = 1;
		trv_Affichages.Location = new System.Drawing.Point(3, 55);
		trv_Affichages.Name = "trv_Affichages";
		trv_Affichages.SelectedImageIndex = 1;
		trv_Affichages.Size = new System.Drawing.Size(909, 347);
		trv_Affichages.TabIndex = 2;
		pnl_Top.Controls.Add(lbl_Titre_Affichages);
		pnl_Top.Controls.Add(cbo_Mode_Affichage_Defaut);
		pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
		pnl_Top.Location = new System.Drawing.Point(3, 3);
		pnl_Top.Name = "pnl_Top";
		pnl_Top.Size = new System.Drawing.Size(909, 52);
		pnl_Top.TabIndex = 1;
		lbl_Titre_Affichages.AutoSize = true;
		lbl_Titre_Affichages.Location = new System.Drawing.Point(5, 33);
		lbl_Titre_Affichages.Name = "lbl_Titre_Affichages";
		lbl_Titre_Affichages.Size = new System.Drawing.Size(350, 13);
		lbl_Titre_Affichages.TabIndex = 1;
		lbl_Titre_Affichages.Text = "Sélectionnez les modes d'affichages auxquels cet utilisateur aura accès :";
		cbo_Mode_Affichage_Defaut.BoxWidth = 250;
		cbo_Mode_Affichage_Defaut.DropDownHeight = 106;
		cbo_Mode_Affichage_Defaut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cbo_Mode_Affichage_Defaut.DropDownWidth = 121;
		cbo_Mode_Affichage_Defaut.ImageList = null;
		cbo_Mode_Affichage_Defaut.Item0ForeColor = System.Drawing.Color.Blue;
		cbo_Mode_Affichage_Defaut.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
		cbo_Mode_Affichage_Defaut.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		cbo_Mode_Affichage_Defaut.LabelText = "Sélectionnez le mode d'affichage par défaut de l'utilisateur :  ";
		cbo_Mode_Affichage_Defaut.Location = new System.Drawing.Point(6, 4);
		cbo_Mode_Affichage_Defaut.Name = "cbo_Mode_Affichage_Defaut";
		cbo_Mode_Affichage_Defaut.SelectedKey = null;
		cbo_Mode_Affichage_Defaut.Size = new System.Drawing.Size(664, 21);
		cbo_Mode_Affichage_Defaut.TabIndex = 0;
		pag_Liste.BackColor = System.Drawing.SystemColors.ButtonFace;
		pag_Liste.Controls.Add(trv_Listes_Param);
		pag_Liste.Controls.Add(Panel1);
		pag_Liste.Location = new System.Drawing.Point(4, 22);
		pag_Liste.Name = "pag_Liste";
		pag_Liste.Size = new System.Drawing.Size(915, 405);
		pag_Liste.TabIndex = 2;
		pag_Liste.Text = "Listes paramétrables utilisateur";
		trv_Listes_Param.Dock = System.Windows.Forms.DockStyle.Fill;
		trv_Listes_Param.FullRowSelect = true;
		trv_Listes_Param.ImageIndex = 1;
		trv_Listes_Param.Location = new System.Drawing.Point(0, 32);
		trv_Listes_Param.Name = "trv_Listes_Param";
		trv_Listes_Param.SelectedImageIndex = 1;
		trv_Listes_Param.Size = new System.Drawing.Size(915, 373);
		trv_Listes_Param.TabIndex = 3;
		Panel1.Controls.Add(lbl_Titre_Liste);
		Panel1.Dock = System.Windows.Forms.DockStyle.Top;
		Panel1.Location = new System.Drawing.Point(0, 0);
		Panel1.Name = "Panel1";
		Panel1.Size = new System.Drawing.Size(915, 32);
		Panel1.TabIndex = 1;
		lbl_Titre_Liste.AutoSize = true;
		lbl_Titre_Liste.Location = new System.Drawing.Point(7, 10);
		lbl_Titre_Liste.Name = "lbl_Titre_Liste";
		lbl_Titre_Liste.Size = new System.Drawing.Size(350, 13);
		lbl_Titre_Liste.TabIndex = 4;
		lbl_Titre_Liste.Text = "Sélectionnez les modes d'affichages auxquels cet utilisateur aura accès :";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.ClientSize = new System.Drawing.Size(923, 467);
		base.Controls.Add(tab_Utilisateur);
		base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		base.Name = "frmDetailUtilisateur";
		Text = "Modification de l'utilisateur «Admin»";
		base.Controls.SetChildIndex(pan_Bas, 0);
		base.Controls.SetChildIndex(tab_Utilisateur, 0);
		pan_Bas.ResumeLayout(false);
		tab_Utilisateur.ResumeLayout(false);
		pag_General.ResumeLayout(false);
		TableLayoutPanel1.ResumeLayout(false);
		grp_Niveau_Acces.ResumeLayout(false);
		grp_Niveau_Acces.PerformLayout();
		grp_Identification.ResumeLayout(false);
		grp_Password.ResumeLayout(false);
		grp_Privileges.ResumeLayout(false);
		pag_Affichage.ResumeLayout(false);
		pnl_Top.ResumeLayout(false);
		pnl_Top.PerformLayout();
		pag_Liste.ResumeLayout(false);
		Panel1.ResumeLayout(false);
		Panel1.PerformLayout();
		ResumeLayout(false);
	}

	public frmDetailUtilisateur(claBag p_oBag, ref dsSysUser p_dsSource, ref DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, ref frmAdvListeRoot p_frmListeParent)
		: base(p_oBag, p_oPlanning, p_frmListeParent)
	{
		InitializeComponent();
		_oDsSource = p_dsSource;
		_oDsModeAffichage = p_oPlanning.dsModeAffichage;
		_odsListeParam = p_oPlanning.dsListeParametrable;
		_strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#1817", "Utilisateur");
		_oClassGestion = new claAppGestionUtilisateur(_oBag, _oPlanning);
		_strNomChampCode = "LOGIN";
		_strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1818", "Gestion des utilisateurs");
		f_Configuration_Controles();
	}

	public claAppGestionUtilisateur ClasseGestion => (claAppGestionUtilisateur)_oClassGestion;

	public override bool Formulaire_Configurer(eModeSaisie p_Mode, object p_Code = null)
	{
		if (!base.Formulaire_Configurer(p_Mode, p_Code))
		{
			return false;
		}
		_ctlOptions = new ctlConfigOptionsPlanning(_oBag);
		pag_Options.Controls.Add(_ctlOptions);
		_ctlOptions.Visible = true;
		_ctlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
		if (p_Mode == eModeSaisie.Ajout)
		{
			Formulaire_Saisie_Initialiser();
		}
		else if (p_Mode == eModeSaisie.Duplication)
		{
			Formulaire_Saisie_Dupliquer(Conversions.ToString(p_Code));
		}
		else
		{
			Formulaire_Saisie_Charger(p_Code);
		}
		btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
		btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
		btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;
		Formulaire_Localiser();
		f_Chargement_Affichage_Autoriser();
		_FormulaireCharge = true;
		if (txt_Login.CanFocus)
		{
			ActiveControl = txt_Login;
		}
		return true;
	}

	protected override void Formulaire_Localiser()
	{
		base.Formulaire_Localiser();
		txt_Email.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1819", "Email");
		txt_Identifiant.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1661", "Identifiant");
		txt_Login.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1820", "Login");
		txt_Nom.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1821", "Nom");
		txt_Password_Confirme.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1822", "Confirmer le mot de passe");
		txt_Password_Nouveau.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1823", "Nouveau mot de passe");
		txt_Prenom.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1824", "Prénom");
		chk_Actif.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3949", "Utilisateur actif");
		chk_Privilege_1.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1825", "Configurer le planning");
		chk_Privilege_2.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1826", "Utiliser l'ordonnancement (si licence active)");
		chk_Privilege_3.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1827", "Gérer les données techniques");
		chk_Privilege_4.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1828", "Gérer les calendriers");
		chk_Privilege_5.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1829", "Gérer les entités");
		rdo_Niveau_4.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1830", "Accès en consultation");
		rdo_Niveau_3.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1831", "Accès en modification restreinte");
		rdo_Niveau_2.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1832", "Accès en modification");
		rdo_Niveau_1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1833", "Super - utilisateur");
		cbo_Mode_Affichage_Defaut.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1834", "Sélectionnez le mode d'affichage par défaut de l'utilisateur :");
		pag_Affichage.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1835", "Modes d'affichage autorisés");
		pag_General.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1817", "Utilisateur");
		pag_Liste.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1836", "Listes paramétrables utilisateur");
		grp_Identification.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1837", "Identification");
		grp_Niveau_Acces.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1838", "Niveau d'accès planning");
		grp_Password.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1839", "Définir le mot de passe");
		grp_Privileges.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1840", "Privilèges");
		lbl_Titre_Affichages.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1841", "Sélectionnez les modes d'affichages auxquels cet utilisateur aura accès :");
		lbl_Titre_Liste.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1842", "Sélectionnez les listes paramétrables auxquelles cet utilisateur aura accès :");
		_ctlOptions.Controle_Initialiser();
	}

	protected override DialogResult Formulaire_Saisie_Enregistrer(bool p_Confirmer)
	{
		DialogResult functionReturnValue = base.Formulaire_Saisie_Enregistrer(p_Confirmer);
		if (functionReturnValue == DialogResult.OK)
		{
			foreach (TreeNode oNode in trv_Affichages.Nodes)
			{
				if (trv_Affichages.IsNodeChecked(oNode))
				{
					ClasseGestion.Supprime_Mode_Affichage_Interdit(Conversions.ToInteger(oNode.Tag));
				}
				else
				{
					ClasseGestion.Ajoute_Mode_Affichage_Interdit(Conversions.ToInteger(oNode.Tag));
				}
			}
			foreach (TreeNode oNode2 in trv_Listes_Param.Nodes)
			{
				if (trv_Listes_Param.IsNodeChecked(oNode2))
				{
					ClasseGestion.Supprimer_Liste_Param_Interdit(Conversions.ToInteger(oNode2.Tag));
				}
				else
				{
					ClasseGestion.Ajouter_Liste_Param_Interdit(Conversions.ToInteger(oNode2.Tag));
				}
			}
		}
		else
		{
			if (functionReturnValue == DialogResult.Cancel)
			{
				return DialogResult.Cancel;
			}
			return DialogResult.Retry;
		}
		int p_IntControle = -1;
		if (ClasseGestion.Valider(ref p_IntControle))
		{
			ClasseGestion.Enregistrer();
		}
		else
		{
			functionReturnValue = DialogResult.Cancel;
		}
		claUser oUser;
		if (_ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication)
		{
			oUser = new claUser(_oBag, ClasseGestion.Enregistrement);
			_oPlanning.Collection_Utilisateur.Add(oUser);
		}
		oUser = _oPlanning.Collection_Utilisateur.Find(ClasseGestion.Enregistrement.ID_USER);
		oUser.Charger(ClasseGestion.Enregistrement);
		oUser.EstCourant(_oPlanning);
		_ctlOptions.Controle_Sauvegarder(_oPlanning, oUser);
		int p_IntControle2 = -1;
		if (oUser.ClasseGestion.Valider(ref p_IntControle2))
		{
			oUser.ClasseGestion.Enregistrer();
			dsSysUser oDs = _oPlanning.dsSysUser;
			oUser.Sauvegarder(ClasseGestion.Enregistrement, oDs);
			_oPlanning.dsSysUser = oDs;
		}
		else
		{
			functionReturnValue = DialogResult.Cancel;
		}
		if (_Btn_OK_clic && !_blnAvertissement && rdo_Niveau_3.Checked && !Conversions.ToBoolean(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.ImportUtilise)))
		{
			MessageBox.Show(Strings.Replace(_oLocal.GetText(Asy.Id_Res, "_#1843", "La connexion en mode modification restreinte nécessite l'activation de l'import automatique.%1L'activation se fait dans la configuration générale du planning / Import Export automatique."), "%1", Environment.NewLine), _oLocal.GetText(Asy.Id_Res, "_#2840", "L'import automatique n'est pas activé"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			_blnAvertissement = true;
		}
		return functionReturnValue;
	}

	public override void Formulaire_Saisie_Charger(object p_Code)
	{
		base.Formulaire_Saisie_Charger(p_Code);
		claUser oUser = ((!(p_Code.GetType() == typeof(string))) ? _oPlanning.Collection_Utilisateur.Find(Conversions.ToInteger(p_Code)) : _oPlanning.Collection_Utilisateur.Find(Conversions.ToString(p_Code)));
		oUser.EstCourant(_oPlanning);
		_ctlOptions.Controle_Charger(_oPlanning, oUser);
		txt_Login.Focus();
		if (ClasseGestion.EstCharger && ClasseGestion.Enregistrement.ID_USER == 0)
		{
			rdo_Niveau_1.Enabled = false;
			rdo_Niveau_2.Enabled = false;
			rdo_Niveau_3.Enabled = false;
			rdo_Niveau_4.Enabled = false;
		}
		else
		{
			rdo_Niveau_1.Enabled = true;
			rdo_Niveau_2.Enabled = true;
			rdo_Niveau_3.Enabled = true;
			rdo_Niveau_4.Enabled = true;
		}
	}

	protected override bool f_Controle_Modification()
	{
		txt_Identifiant.Validate();
		txt_Login.Validate();
		txt_Nom.Validate();
		txt_Prenom.Validate();
		txt_Email.Validate();
		if (ClasseGestion.Enregistrement == null)
		{
			if (txt_Identifiant.BoxText.Trim().Length > 0)
			{
				return true;
			}
			if (txt_Login.BoxText.Trim().Length > 0)
			{
				return true;
			}
			if (txt_Nom.BoxText.Trim().Length > 0 || txt_Prenom.BoxText.Trim().Length > 0 || txt_Email.BoxText.Trim().Length > 0)
			{
				return true;
			}
			return false;
		}
		if (ClasseGestion.EstModifie || _blnModification)
		{
			return true;
		}
		if (chk_Actif.Checked != ClasseGestion.Enregistrement.FLAG_ACTIF)
		{
			return true;
		}
		if (txt_Identifiant.BoxText != Conversions.ToString(ClasseGestion.Enregistrement.ID_USER))
		{
			return true;
		}
		if (Operators.CompareString(txt_Login.BoxText, ClasseGestion.Enregistrement.LOGIN, TextCompare: false) != 0)
		{
			return true;
		}
		if (Operators.CompareString(txt_Nom.BoxText, ClasseGestion.Enregistrement.NOM, TextCompare: false) != 0)
		{
			return true;
		}
		if (Operators.CompareString(txt_Prenom.BoxText, ClasseGestion.Enregistrement.PRENOM, TextCompare: false) != 0)
		{
			return true;
		}
		if (Operators.CompareString(txt_Email.BoxText, ClasseGestion.Enregistrement.EMAIL, TextCompare: false) != 0)
		{
			return true;
		}
		if (chk_Privilege_1.Checked != (ClasseGestion.Enregistrement.PRIVILEGES & Conversions.ToInteger(chk_Privilege_1.Tag)) > 0L)
		{
			return true;
		}
		if (chk_Privilege_2.Checked != (ClasseGestion.Enregistrement.PRIVILEGES & Conversions.ToInteger(chk_Privilege_2.Tag)) > 0L)
		{
			return true;
		}
		if (chk_Privilege_4.Checked != (ClasseGestion.Enregistrement.PRIVILEGES & Conversions.ToInteger(chk_Privilege_4.Tag)) > 0L)
		{
			return true;
		}
		if (chk_Privilege_5.Checked != (ClasseGestion.Enregistrement.PRIVILEGES & Conversions.ToInteger(chk_Privilege_5.Tag)) > 0L)
		{
			return true;
		}
		if (chk_Privilege_3.Checked != (ClasseGestion.Enregistrement.PRIVILEGES & Conversions.ToInteger(chk_Privilege_3.Tag)) > 0L)
		{
			return true;
		}
		if (txt_Password_Nouveau.BoxText.Trim().Length > 0)
		{
			return true;
		}
		if (ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING == Conversions.ToShort(rdo_Niveau_1.Tag) && !rdo_Niveau_1.Checked)
		{
			return true;
		}
		if (ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING == Conversions.ToShort(rdo_Niveau_2.Tag) && !rdo_Niveau_2.Checked)
		{
			return true;
		}
		if (ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING == Conversions.ToShort(rdo_Niveau_3.Tag) && !rdo_Niveau_3.Checked)
		{
			return true;
		}
		if (ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING == Conversions.ToShort(rdo_Niveau_4.Tag) && !rdo_Niveau_4.Checked)
		{
			return true;
		}
		if (ClasseGestion.Enregistrement.ID_MODE_AFFICHAGE_DEFAUT != Conversions.ToInteger(cbo_Mode_Affichage_Defaut.SelectedKey))
		{
			return true;
		}
		_ctlOptions.Controle_Valider(_oPlanning);
		if (_ctlOptions.EstModifier)
		{
			return true;
		}
		if (_blnModification)
		{
			return true;
		}
		return false;
	}

	protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
	{
		f_Positionne_Donnees_Enregistrement();
		int p_IntControle = -1;
		ClasseGestion.Active_Evenement_Message = false;
		if (!ClasseGestion.Valider(ref p_IntControle))
		{
			switch (p_IntControle)
			{
			case 1:
				txt_Login.Focus();
				break;
			case 2:
				txt_Nom.Focus();
				break;
			}
			ClasseGestion.Active_Evenement_Message = true;
			p_strMessage = _oClassGestion.Dernier_Message;
			return false;
		}
		ClasseGestion.Active_Evenement_Message = true;
		if (_ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication)
		{
			if (txt_Password_Nouveau.BoxText.Trim().Length == 0)
			{
				p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1844", "Le mot de passe n'est pas renseigné.");
				return false;
			}
			if (txt_Password_Confirme.BoxText.Trim().Length == 0)
			{
				p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1845", "Le champ de controle de saisie du mot de passe n'est pas renseigné.");
				return false;
			}
			if (txt_Password_Nouveau.BoxText.Trim().Length > 0 && Operators.CompareString(txt_Password_Nouveau.BoxText, txt_Password_Confirme.BoxText, TextCompare: false) != 0)
			{
				p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1846", "Les mots de passe ne correspondent pas.");
				return false;
			}
		}
		else if (txt_Password_Nouveau.BoxText.Trim().Length > 0 & (_ModeSaisie == eModeSaisie.Modification || txt_Password_Nouveau.BoxText.Trim().Length > 0) && Operators.CompareString(txt_Password_Nouveau.BoxText, txt_Password_Confirme.BoxText, TextCompare: false) != 0)
		{
			p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1846", "Les mots de passe ne correspondent pas.");
			return false;
		}
		return true;
	}

	protected override void Formulaire_Saisie_Abandonner()
	{
	}

	protected override void Formulaire_Saisie_Initialiser()
	{
		base.Formulaire_Saisie_Initialiser();
		_ctlOptions.Controle_Charger(_oPlanning, null);
	}

	protected override void Formulaire_Saisie_Dupliquer(string p_Code)
	{
		base.Formulaire_Saisie_Dupliquer(p_Code);
		f_Chargement_Affichage_Autoriser(int.Parse(p_Code));
		f_Chargement_Listes_Parametrables_Autorisees(int.Parse(p_Code));
		txt_Login.ReadOnly = false;
		txt_Nom.ReadOnly = false;
		txt_Prenom.ReadOnly = false;
		txt_Email.ReadOnly = false;
		chk_Actif.Checked = true;
		chk_Actif.ReadOnly = true;
	}

	protected override void Formulaire_Agencer()
	{
		Verrouillage_Administrateur(ClasseGestion.Enregistrement.ID_USER == 0 && _ModeSaisie != eModeSaisie.Duplication);
		if (_ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication)
		{
			txt_Login.ReadOnly = false;
			chk_Actif.Enabled = false;
		}
		btn_Suivant.Visible = false;
	}

	private void f_Configuration_Controles()
	{
		rdo_Niveau_1.Tag = (short)4;
		rdo_Niveau_2.Tag = (short)3;
		rdo_Niveau_3.Tag = (short)2;
		rdo_Niveau_4.Tag = (short)1;
		chk_Privilege_1.Tag = 1L;
		chk_Privilege_2.Tag = 2L;
		chk_Privilege_3.Tag = 4L;
		chk_Privilege_4.Tag = 8L;
		chk_Privilege_5.Tag = 16L;
		cbo_Mode_Affichage_Defaut.SelectedValue = 1;
	}

	protected override void f_Positionne_Donnees_Formulaire()
	{
		chk_Actif.Checked = ClasseGestion.Enregistrement.FLAG_ACTIF;
		txt_Identifiant.BoxText = Conversions.ToString(ClasseGestion.Enregistrement.ID_USER);
		txt_Login.BoxText = ClasseGestion.Enregistrement.LOGIN;
		txt_Nom.BoxText = ClasseGestion.Enregistrement.NOM;
		txt_Prenom.BoxText = ClasseGestion.Enregistrement.PRENOM;
		txt_Email.BoxText = ClasseGestion.Enregistrement.EMAIL;
		rdo_Niveau_3.Checked = false;
		rdo_Niveau_2.Checked = false;
		rdo_Niveau_1.Checked = false;
		rdo_Niveau_4.Checked = true;
		if (Conversions.ToShort(rdo_Niveau_1.Tag) == ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING)
		{
			rdo_Niveau_1.Checked = true;
		}
		else if (Conversions.ToShort(rdo_Niveau_2.Tag) == ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING)
		{
			rdo_Niveau_2.Checked = true;
		}
		else if (Conversions.ToShort(rdo_Niveau_3.Tag) == ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING)
		{
			rdo_Niveau_3.Checked = true;
		}
		else if (Conversions.ToShort(rdo_Niveau_4.Tag) == ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING)
		{
			rdo_Niveau_4.Checked = true;
		}
		else
		{
			string oMsg = _oBag.Local.GetText(Asy.Id_Res, "_#1818", "Gestion des utilisateurs");
			MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#1847", "Le niveau d'accès est inconnu."), oMsg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			rdo_Niveau_4.Checked = true;
			return;
		}
		chk_Privilege_1.Checked = (ClasseGestion.Enregistrement.PRIVILEGES & Conversions.ToInteger(chk_Privilege_1.Tag)) > 0;
		chk_Privilege_2.Checked = (ClasseGestion.Enregistrement.PRIVILEGES & Conversions.ToInteger(chk_Privilege_2.Tag)) > 0;
		chk_Privilege_4.Checked = (ClasseGestion.Enregistrement.PRIVILEGES & Conversions.ToInteger(chk_Privilege_4.Tag)) > 0;
		chk_Privilege_5.Checked = (ClasseGestion.Enregistrement.PRIVILEGES & Conversions.ToInteger(chk_Privilege_5.Tag)) > 0;
		chk_Privilege_3.Checked = (ClasseGestion.Enregistrement.PRIVILEGES & Conversions.ToInteger(chk_Privilege_3.Tag)) > 0;
		f_Chargement_Affichage_Autoriser();
		f_Chargement_Listes_Parametrables_Autorisees();
	}

	protected override void f_Positionne_Donnees_Enregistrement()
	{
		CalreVo.Kernel.ClaCryptographie oCryp = new CalreVo.Kernel.ClaCryptographie("<ENCRYPTION_KEY_24CHARS>", "<IV_8CH>");
		txt_Login.Validate();
		txt_Nom.Validate();
		txt_Prenom.Validate();
		txt_Email.Validate();
		if (_ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication)
		{
			ClasseGestion.Enregistrement.LOGIN = Strings.LCase(txt_Login.BoxText);
		}
		ClasseGestion.Enregistrement.NOM = txt_Nom.BoxText;
		ClasseGestion.Enregistrement.PRENOM = txt_Prenom.BoxText;
		ClasseGestion.Enregistrement.EMAIL = txt_Email.BoxText;
		ClasseGestion.Enregistrement.FLAG_ACTIF = chk_Actif.Checked;
		ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING = 0;
		if (rdo_Niveau_4.Checked)
		{
			ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING = Conversions.ToShort(rdo_Niveau_4.Tag);
		}
		else if (rdo_Niveau_1.Checked)
		{
			ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING = Conversions.ToShort(rdo_Niveau_1.Tag);
		}
		else if (rdo_Niveau_2.Checked)
		{
			ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING = Conversions.ToShort(rdo_Niveau_2.Tag);
		}
		else if (rdo_Niveau_3.Checked)
		{
			ClasseGestion.Enregistrement.NIVEAU_ACCES_PLANNING = Conversions.ToShort(rdo_Niveau_3.Tag);
		}
		ClasseGestion.Enregistrement.PRIVILEGES = 0L;
		if (chk_Privilege_4.Checked)
		{
			ClasseGestion.Enregistrement.PRIVILEGES |= Conversions.ToInteger(chk_Privilege_4.Tag);
		}
		if (chk_Privilege_5.Checked)
		{
			ClasseGestion.Enregistrement.PRIVILEGES |= Conversions.ToInteger(chk_Privilege_5.Tag);
		}
		if (chk_Privilege_2.Checked)
		{
			ClasseGestion.Enregistrement.PRIVILEGES |= Conversions.ToInteger(chk_Privilege_2.Tag);
		}
		if (chk_Privilege_3.Checked)
		{
			ClasseGestion.Enregistrement.PRIVILEGES |= Conversions.ToInteger(chk_Privilege_3.Tag);
		}
		if (chk_Privilege_1.Checked)
		{
			ClasseGestion.Enregistrement.PRIVILEGES |= Conversions.ToInteger(chk_Privilege_1.Tag);
		}
		if (txt_Password_Confirme.BoxText.Trim().Length > 0)
		{
			if (oCryp.EncrypteChaine(txt_Password_Confirme.BoxText))
			{
				ClasseGestion.Enregistrement.PASSWORD = oCryp.ChaineEncryptee;
			}
			else
			{
				throw new Exception("Error While Cripting password");
			}
		}
		ClasseGestion.Enregistrement.ID_MODE_AFFICHAGE_DEFAUT = Conversions.ToInteger(cbo_Mode_Affichage_Defaut.SelectedKey);
	}

	private void txt_Email_LeftButtonClick(object sender, EventArgs e)
	{
	}

	private void Verrouillage_Administrateur(bool p_Verrou)
	{
		txt_Nom.ReadOnly = p_Verrou;
		txt_Prenom.ReadOnly = p_Verrou;
		txt_Email.ReadOnly = p_Verrou;
		chk_Actif.ReadOnly = p_Verrou;
		trv_Affichages.Enabled = !p_Verrou;
		trv_Listes_Param.Enabled = !p_Verrou;
	}

	private void f_Chargement_Affichage_Autoriser(int p_IntCode = -1)
	{
		if (_ModeSaisie == eModeSaisie.Duplication && p_IntCode == -1)
		{
			return;
		}
		trv_Affichages.Nodes.Clear();
		cbo_Mode_Affichage_Defaut.ClearKeys();
		foreach (dsModeAffichage0.MODE_AFFICHAGERow oRow in _oDsModeAffichage.MODE_AFFICHAGE.Select("", _oDsModeAffichage.MODE_AFFICHAGE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows))
		{
			TreeNode oTn = trv_Affichages.Nodes.Add(oRow.LIB_MODE_AFFICHAGE);
			oTn.Tag = oRow.ID_MODE_AFFICHAGE;
			trv_Affichages.CheckNode(oTn);
			cbo_Mode_Affichage_Defaut.AddKey(oRow.LIB_MODE_AFFICHAGE, oRow.ID_MODE_AFFICHAGE);
		}
		claAppGestionUtilisateur oGestion = ClasseGestion;
		if (p_IntCode != -1)
		{
			claAppGestionUtilisateur oGestionCode = new claAppGestionUtilisateur(_oBag, _oPlanning);
			if (oGestionCode.Charger(p_IntCode))
			{
				oGestion = oGestionCode;
			}
		}
		if (oGestion.Enregistrement != null)
		{
			if (oGestion.Enregistrement.RowState != DataRowState.Deleted && oGestion.Enregistrement.RowState != DataRowState.Detached)
			{
				foreach (dsSysUser.SYS_USER_MODE_AFFICHAGE_INTERDITRow oRowInterdit in oGestion.GetListeModeAffichagesInterdit())
				{
					foreach (TreeNode oTn2 in trv_Affichages.Nodes)
					{
						if (Conversions.ToInteger(oTn2.Tag) == oRowInterdit.ID_MODE_AFFICHAGE)
						{
							trv_Affichages.UncheckNode(oTn2);
						}
					}
				}
			}
			cbo_Mode_Affichage_Defaut.SelectedKey = oGestion.Enregistrement.ID_MODE_AFFICHAGE_DEFAUT;
			_prevKey = oGestion.Enregistrement.ID_MODE_AFFICHAGE_DEFAUT;
			return;
		}
		cbo_Mode_Affichage_Defaut.SelectedKey = 1;
		_prevKey = 1;
	}

	private void f_Chargement_Listes_Parametrables_Autorisees(int p_IntCode = -1)
	{
		if (_ModeSaisie == eModeSaisie.Duplication && p_IntCode == -1)
		{
			return;
		}
		trv_Listes_Param.Nodes.Clear();
		foreach (dsListeParametrable.LISTE_PARAMETRABLERow oRow in _odsListeParam.LISTE_PARAMETRABLE.Select("", _odsListeParam.LISTE_PARAMETRABLE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows))
		{
			TreeNode oTn = trv_Listes_Param.Nodes.Add(oRow.LIB_LISTE_PARAMETRABLE);
			oTn.Tag = oRow.ID_LISTE_PARAMETRABLE;
			trv_Listes_Param.CheckNode(oTn);
		}
		claAppGestionUtilisateur oGestion = ClasseGestion;
		if (p_IntCode != -1)
		{
			claAppGestionUtilisateur oGestionCode = new claAppGestionUtilisateur(_oBag, _oPlanning);
			if (oGestionCode.Charger(p_IntCode))
			{
				oGestion = oGestionCode;
			}
		}
		if (oGestion.Enregistrement != null)
		{
			foreach (dsSysUser.SYS_USER_LISTE_PARAMETRABLE_INTERDITRow oRowInterdit in oGestion.GetListeListeParamInterdits())
			{
				foreach (TreeNode oTn2 in trv_Listes_Param.Nodes)
				{
					if (Conversions.ToInteger(oTn2.Tag) == oRowInterdit.ID_LISTE_PARAMETRABLE)
					{
						trv_Listes_Param.UncheckNode(oTn2);
					}
				}
			}
		}
	}

	private void cbo_Mode_Affichage_Defaut_SelectedIndexChang(object sender, EventArgs e)
	{
		foreach (TreeNode oTn in trv_Affichages.Nodes)
		{
			if (Conversions.ToInteger(oTn.Tag) != Conversions.ToInteger(cbo_Mode_Affichage_Defaut.SelectedKey))
			{
				continue;
			}
			if (!trv_Affichages.IsNodeChecked(oTn))
			{
				MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1848", "Ce mode d'affichage n'est pas autorisé pour cet utilisateur : il ne peut pas être choisi comme mode d'affichage par défaut."), _oBag.Local.GetText(Asy.Id_Res, "_#1818", "Gestion des utilisateurs"), MessageBoxButtons.OK);
				cbo_Mode_Affichage_Defaut.SelectedKey = _prevKey;
				break;
			}
			_prevKey = Conversions.ToInteger(cbo_Mode_Affichage_Defaut.SelectedKey);
			break;
		}
	}

	private void trv_Affichages_BeforeCheck(object sender, TreeViewCancelEventArgs e)
	{
		if (!_FormulaireCharge)
		{
			return;
		}
		if (ClasseGestion.Enregistrement == null)
		{
			return;
		}
		if (ClasseGestion.Enregistrement.ID_USER == 0 && _ModeSaisie != eModeSaisie.Duplication && _FormulaireCharge)
		{
			e.Cancel = true;
		}
		else if (Conversions.ToInteger(e.Node.Tag) == Conversions.ToInteger(cbo_Mode_Affichage_Defaut.SelectedKey) && trv_Affichages.IsNodeChecked(e.Node))
		{
			MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1849", "Vous ne pouvez pas désélectionner le mode d'affichage par défaut de cet utilisateur."), _strTitre, MessageBoxButtons.OK);
			e.Cancel = true;
		}
		else if (!e.Cancel && _FormulaireCharge)
		{
			_blnModification = true;
		}
	}

	private void trv_Listes_Param_BeforeCheck(object sender, TreeViewCancelEventArgs e)
	{
		if (!_FormulaireCharge)
		{
			return;
		}
		if (ClasseGestion.Enregistrement == null)
		{
			return;
		}
		if (ClasseGestion.Enregistrement.ID_USER == 0 && _ModeSaisie != eModeSaisie.Duplication && _FormulaireCharge)
		{
			e.Cancel = true;
		}
		else if (!e.Cancel && _FormulaireCharge)
		{
			_blnModification = true;
		}
	}

	private void txt_Password_Nouveau_Validated(object sender, EventArgs e)
	{
		if (txt_Password_Nouveau.BoxText.Trim().Length > 0 && txt_Password_Nouveau.BoxText.Trim().Length < 3)
		{
			MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1850", "Le mot de passe doit avoir un minimum de 3 caractères."), _strTitre, MessageBoxButtons.OK);
			txt_Password_Nouveau.Focus();
		}
	}

	private void txt_Login_KeyDown(object sender, KeyEventArgs e)
	{
		if ((e.KeyCode < Keys.A || e.KeyCode > Keys.Z) && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) && (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9 || !e.Shift) && e.KeyCode != Keys.Back && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Home && e.KeyCode != Keys.End && e.KeyCode != Keys.Delete && e.KeyCode != Keys.Subtract && e.KeyCode != Keys.Add && (e.KeyCode != Keys.D6 || e.Shift || e.Alt) && (e.KeyCode != Keys.D8 || e.Shift || e.Alt) && e.KeyCode != Keys.Decimal && e.KeyCode != Keys.OemPeriod)
		{
			e.SuppressKeyPress = true;
		}
	}

	private void rdo_Niveau_CheckedChanged(object sender, EventArgs e)
	{
		object Tag = ((RadioButton)sender).Tag;
		if (!(Tag is short))
		{
			return;
		}
		switch (Conversions.ToShort(Tag))
		{
		case 4:
			chk_Privilege_1.Checked = true;
			chk_Privilege_2.Checked = true;
			chk_Privilege_3.Checked = true;
			chk_Privilege_4.Checked = true;
			chk_Privilege_5.Checked = true;
			chk_Privilege_1.Enabled = false;
			chk_Privilege_2.Enabled = false;
			chk_Privilege_3.Enabled = false;
			chk_Privilege_4.Enabled = false;
			chk_Privilege_5.Enabled = false;
			break;
		case 3:
			chk_Privilege_1.Checked = true;
			chk_Privilege_2.Checked = true;
			chk_Privilege_3.Checked = true;
			chk_Privilege_4.Checked = true;
			chk_Privilege_5.Checked = true;
			chk_Privilege_1.Enabled = true;
			chk_Privilege_2.Enabled = true;
			chk_Privilege_3.Enabled = true;
			chk_Privilege_4.Enabled = true;
			chk_Privilege_5.Enabled = true;
			break;
		case 1:
		case 2:
			chk_Privilege_1.Checked = false;
			chk_Privilege_2.Checked = false;
			chk_Privilege_3.Checked = false;
			chk_Privilege_4.Checked = false;
			chk_Privilege_5.Checked = false;
			chk_Privilege_1.Enabled = false;
			chk_Privilege_2.Enabled = false;
			chk_Privilege_3.Enabled = false;
			chk_Privilege_4.Enabled = false;
			chk_Privilege_5.Enabled = false;
			break;
		}
	}

	private void txt_Password_Nouveau_KeyPress(object sender, KeyPressEventArgs e)
	{
	}

	private void txt_Login_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (Operators.CompareString(e.KeyChar.ToString(), ";", TextCompare: false) == 0)
		{
			e.Handled = true;
		}
	}

	private void txt_Login_Validated(object sender, EventArgs e)
	{
		txt_Login.BoxText = Strings.LCase(txt_Login.BoxText);
	}

	private void trv_Affichages_AfterCheck(object sender, TreeViewEventArgs e)
	{
	}
}
