using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmAdminBases : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
//Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null)
					components.Dispose();
			} finally {
				base.Dispose(disposing);
			}
		}
		internal System.Windows.Forms.Panel Panel_bas;
		internal System.Windows.Forms.Button btn_Fermer;
		internal System.Windows.Forms.Panel pan_Gauche;
		internal System.Windows.Forms.Label Lbl_ListBases;
		internal System.Windows.Forms.ListBox lst_BasesLocales;
		internal System.Windows.Forms.Panel pan_InfoBase;
		internal System.Windows.Forms.GroupBox grp_ActionBase;
		internal System.Windows.Forms.Button btn_SupprimerBase;
		internal System.Windows.Forms.Button btn_AdminBase;
		internal System.Windows.Forms.GroupBox grp_InfoBase;
		internal CalreVo.Controls.VSTextBox txt_DescriptionBase;
		internal CalreVo.Controls.VSTextBox txt_Verrou;
		internal CalreVo.Controls.VSTextBox txt_VersionBase;
		internal CalreVo.Controls.VSTextBox txt_NomBase;
		internal CalreVo.Controls.VSCustomTabControl CustomTabControl1;
		internal CalreVo.Controls.VSCustomTabPage tab_Informations;
		internal System.Windows.Forms.Panel pan_Admin_Bas;
		internal System.Windows.Forms.Button btn_RedefinirMotPasse;
		internal System.Windows.Forms.CheckBox chk_Supprimer;
		internal System.Windows.Forms.Button btn_SupprimerVerrou;
		internal System.Windows.Forms.Label lbl_BaseNonAdministrable;
		internal System.Windows.Forms.Button btn_ModeSI;
		internal System.Windows.Forms.Label lbl_Acces_SI;
        internal Button btn_UnlockDP;
        internal Label lbl_Verrou_User_DP;
        //Cette méthode est requise par le Concepteur Windows Form.
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdminBases));
            this.Panel_bas = new System.Windows.Forms.Panel();
            this.btn_Fermer = new System.Windows.Forms.Button();
            this.CustomTabControl1 = new CalreVo.Controls.VSCustomTabControl();
            this.tab_Informations = new CalreVo.Controls.VSCustomTabPage(this.components);
            this.lbl_Verrou_User_DP = new System.Windows.Forms.Label();
            this.pan_InfoBase = new System.Windows.Forms.Panel();
            this.grp_InfoBase = new System.Windows.Forms.GroupBox();
            this.btn_SupprimerVerrou = new System.Windows.Forms.Button();
            this.txt_DescriptionBase = new CalreVo.Controls.VSTextBox();
            this.txt_Verrou = new CalreVo.Controls.VSTextBox();
            this.txt_VersionBase = new CalreVo.Controls.VSTextBox();
            this.txt_NomBase = new CalreVo.Controls.VSTextBox();
            this.grp_ActionBase = new System.Windows.Forms.GroupBox();
            this.lbl_Acces_SI = new System.Windows.Forms.Label();
            this.btn_ModeSI = new System.Windows.Forms.Button();
            this.lbl_BaseNonAdministrable = new System.Windows.Forms.Label();
            this.chk_Supprimer = new System.Windows.Forms.CheckBox();
            this.btn_SupprimerBase = new System.Windows.Forms.Button();
            this.btn_AdminBase = new System.Windows.Forms.Button();
            this.pan_Gauche = new System.Windows.Forms.Panel();
            this.Lbl_ListBases = new System.Windows.Forms.Label();
            this.lst_BasesLocales = new System.Windows.Forms.ListBox();
            this.pan_Admin_Bas = new System.Windows.Forms.Panel();
            this.btn_UnlockDP = new System.Windows.Forms.Button();
            this.btn_RedefinirMotPasse = new System.Windows.Forms.Button();
            this.Panel_bas.SuspendLayout();
            this.CustomTabControl1.SuspendLayout();
            this.tab_Informations.SuspendLayout();
            this.pan_InfoBase.SuspendLayout();
            this.grp_InfoBase.SuspendLayout();
            this.grp_ActionBase.SuspendLayout();
            this.pan_Gauche.SuspendLayout();
            this.pan_Admin_Bas.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_bas
            // 
            this.Panel_bas.Controls.Add(this.btn_Fermer);
            this.Panel_bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_bas.Location = new System.Drawing.Point(0, 420);
            this.Panel_bas.Name = "Panel_bas";
            this.Panel_bas.Size = new System.Drawing.Size(848, 32);
            this.Panel_bas.TabIndex = 1;
            // 
            // btn_Fermer
            // 
            this.btn_Fermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Fermer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Fermer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Fermer.Location = new System.Drawing.Point(760, 5);
            this.btn_Fermer.Name = "btn_Fermer";
            this.btn_Fermer.Size = new System.Drawing.Size(75, 23);
            this.btn_Fermer.TabIndex = 0;
            this.btn_Fermer.Text = "xxx";
            this.btn_Fermer.Click += new System.EventHandler(this.btn_Fermer_Click);
            // 
            // CustomTabControl1
            // 
            this.CustomTabControl1.ColorTabManager = CalreVo.Controls.VSCustomTabControl.eTabColorManager.Custom;
            this.CustomTabControl1.Controls.Add(this.tab_Informations);
            this.CustomTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CustomTabControl1.ItemSize = new System.Drawing.Size(0, 20);
            this.CustomTabControl1.Location = new System.Drawing.Point(0, 0);
            this.CustomTabControl1.Name = "CustomTabControl1";
            this.CustomTabControl1.Padding = new System.Drawing.Point(40, 0);
            this.CustomTabControl1.SelectedIndex = 0;
            this.CustomTabControl1.Size = new System.Drawing.Size(848, 420);
            this.CustomTabControl1.TabIndex = 0;
            this.CustomTabControl1.TabStyle = CalreVo.Controls.VSCustomTabControl.eTabStyle.Boxed;
            // 
            // tab_Informations
            // 
            this.tab_Informations.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Informations.Controls.Add(this.lbl_Verrou_User_DP);
            this.tab_Informations.Controls.Add(this.pan_InfoBase);
            this.tab_Informations.Controls.Add(this.pan_Gauche);
            this.tab_Informations.Controls.Add(this.pan_Admin_Bas);
            this.tab_Informations.Location = new System.Drawing.Point(4, 24);
            this.tab_Informations.Name = "tab_Informations";
            this.tab_Informations.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Informations.Size = new System.Drawing.Size(840, 392);
            this.tab_Informations.TabIndex = 0;
            this.tab_Informations.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            this.tab_Informations.Text = "Administration des bases";
            // 
            // lbl_Verrou_User_DP
            // 
            this.lbl_Verrou_User_DP.Location = new System.Drawing.Point(276, 297);
            this.lbl_Verrou_User_DP.Name = "lbl_Verrou_User_DP";
            this.lbl_Verrou_User_DP.Size = new System.Drawing.Size(561, 52);
            this.lbl_Verrou_User_DP.TabIndex = 17;
            // 
            // pan_InfoBase
            // 
            this.pan_InfoBase.Controls.Add(this.grp_InfoBase);
            this.pan_InfoBase.Controls.Add(this.grp_ActionBase);
            this.pan_InfoBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_InfoBase.Location = new System.Drawing.Point(276, 3);
            this.pan_InfoBase.Name = "pan_InfoBase";
            this.pan_InfoBase.Size = new System.Drawing.Size(561, 346);
            this.pan_InfoBase.TabIndex = 1;
            // 
            // grp_InfoBase
            // 
            this.grp_InfoBase.Controls.Add(this.btn_SupprimerVerrou);
            this.grp_InfoBase.Controls.Add(this.txt_DescriptionBase);
            this.grp_InfoBase.Controls.Add(this.txt_Verrou);
            this.grp_InfoBase.Controls.Add(this.txt_VersionBase);
            this.grp_InfoBase.Controls.Add(this.txt_NomBase);
            this.grp_InfoBase.Location = new System.Drawing.Point(6, 15);
            this.grp_InfoBase.Name = "grp_InfoBase";
            this.grp_InfoBase.Size = new System.Drawing.Size(542, 141);
            this.grp_InfoBase.TabIndex = 0;
            this.grp_InfoBase.TabStop = false;
            this.grp_InfoBase.Text = "xxx";
            // 
            // btn_SupprimerVerrou
            // 
            this.btn_SupprimerVerrou.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_SupprimerVerrou.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_SupprimerVerrou.Location = new System.Drawing.Point(425, 105);
            this.btn_SupprimerVerrou.Name = "btn_SupprimerVerrou";
            this.btn_SupprimerVerrou.Size = new System.Drawing.Size(113, 23);
            this.btn_SupprimerVerrou.TabIndex = 4;
            this.btn_SupprimerVerrou.Text = "Supprimer le verrou";
            this.btn_SupprimerVerrou.Click += new System.EventHandler(this.btn_SupprimerVerrou_Click);
            // 
            // txt_DescriptionBase
            // 
            this.txt_DescriptionBase.Autoscaling = true;
            this.txt_DescriptionBase.BoxWidth = 250;
            this.txt_DescriptionBase.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_DescriptionBase.LabelText = "Description de la base";
            this.txt_DescriptionBase.Location = new System.Drawing.Point(8, 45);
            this.txt_DescriptionBase.MinValue = -2147483648;
            this.txt_DescriptionBase.Name = "txt_DescriptionBase";
            this.txt_DescriptionBase.ReadOnly = true;
            this.txt_DescriptionBase.ShowTooltipOnText = true;
            this.txt_DescriptionBase.Size = new System.Drawing.Size(411, 20);
            this.txt_DescriptionBase.TabIndex = 1;
            this.txt_DescriptionBase.ToolTipLButton = "";
            this.txt_DescriptionBase.ToolTipRButton = "";
            this.txt_DescriptionBase.ToolTipRButton2 = "";
            // 
            // txt_Verrou
            // 
            this.txt_Verrou.Autoscaling = true;
            this.txt_Verrou.BoxBackColor = System.Drawing.Color.LemonChiffon;
            this.txt_Verrou.BoxWidth = 250;
            this.txt_Verrou.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Verrou.LabelText = "Verrou d\'accès";
            this.txt_Verrou.Location = new System.Drawing.Point(8, 106);
            this.txt_Verrou.MinValue = -2147483648;
            this.txt_Verrou.Name = "txt_Verrou";
            this.txt_Verrou.ReadOnly = true;
            this.txt_Verrou.ShowTooltipOnText = true;
            this.txt_Verrou.Size = new System.Drawing.Size(411, 20);
            this.txt_Verrou.TabIndex = 3;
            this.txt_Verrou.ToolTipLButton = "";
            this.txt_Verrou.ToolTipRButton = "";
            this.txt_Verrou.ToolTipRButton2 = "";
            // 
            // txt_VersionBase
            // 
            this.txt_VersionBase.Autoscaling = true;
            this.txt_VersionBase.BoxBackColor = System.Drawing.Color.LemonChiffon;
            this.txt_VersionBase.BoxWidth = 60;
            this.txt_VersionBase.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_VersionBase.LabelText = "Version de la base";
            this.txt_VersionBase.Location = new System.Drawing.Point(8, 80);
            this.txt_VersionBase.MinValue = -2147483648;
            this.txt_VersionBase.Name = "txt_VersionBase";
            this.txt_VersionBase.ReadOnly = true;
            this.txt_VersionBase.ShowTooltipOnText = true;
            this.txt_VersionBase.Size = new System.Drawing.Size(221, 20);
            this.txt_VersionBase.TabIndex = 2;
            this.txt_VersionBase.ToolTipLButton = "";
            this.txt_VersionBase.ToolTipRButton = "";
            this.txt_VersionBase.ToolTipRButton2 = "";
            // 
            // txt_NomBase
            // 
            this.txt_NomBase.Autoscaling = true;
            this.txt_NomBase.BoxBackColor = System.Drawing.Color.LemonChiffon;
            this.txt_NomBase.BoxWidth = 120;
            this.txt_NomBase.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_NomBase.LabelText = "Nom de la base";
            this.txt_NomBase.Location = new System.Drawing.Point(8, 19);
            this.txt_NomBase.MinValue = -2147483648;
            this.txt_NomBase.Name = "txt_NomBase";
            this.txt_NomBase.ReadOnly = true;
            this.txt_NomBase.ShowTooltipOnText = true;
            this.txt_NomBase.Size = new System.Drawing.Size(281, 20);
            this.txt_NomBase.TabIndex = 0;
            this.txt_NomBase.ToolTipLButton = "";
            this.txt_NomBase.ToolTipRButton = "";
            this.txt_NomBase.ToolTipRButton2 = "";
            // 
            // grp_ActionBase
            // 
            this.grp_ActionBase.Controls.Add(this.lbl_Acces_SI);
            this.grp_ActionBase.Controls.Add(this.btn_ModeSI);
            this.grp_ActionBase.Controls.Add(this.lbl_BaseNonAdministrable);
            this.grp_ActionBase.Controls.Add(this.chk_Supprimer);
            this.grp_ActionBase.Controls.Add(this.btn_SupprimerBase);
            this.grp_ActionBase.Controls.Add(this.btn_AdminBase);
            this.grp_ActionBase.Location = new System.Drawing.Point(6, 171);
            this.grp_ActionBase.Name = "grp_ActionBase";
            this.grp_ActionBase.Size = new System.Drawing.Size(542, 169);
            this.grp_ActionBase.TabIndex = 1;
            this.grp_ActionBase.TabStop = false;
            this.grp_ActionBase.Text = "xxx";
            // 
            // lbl_Acces_SI
            // 
            this.lbl_Acces_SI.Location = new System.Drawing.Point(201, 90);
            this.lbl_Acces_SI.Name = "lbl_Acces_SI";
            this.lbl_Acces_SI.Size = new System.Drawing.Size(335, 46);
            this.lbl_Acces_SI.TabIndex = 16;
            // 
            // btn_ModeSI
            // 
            this.btn_ModeSI.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_ModeSI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_ModeSI.Location = new System.Drawing.Point(376, 139);
            this.btn_ModeSI.Name = "btn_ModeSI";
            this.btn_ModeSI.Size = new System.Drawing.Size(160, 23);
            this.btn_ModeSI.TabIndex = 15;
            this.btn_ModeSI.Text = "Lever le mode Single User";
            this.btn_ModeSI.Click += new System.EventHandler(this.btn_ModeSI_Click);
            // 
            // lbl_BaseNonAdministrable
            // 
            this.lbl_BaseNonAdministrable.Location = new System.Drawing.Point(201, 30);
            this.lbl_BaseNonAdministrable.Name = "lbl_BaseNonAdministrable";
            this.lbl_BaseNonAdministrable.Size = new System.Drawing.Size(335, 46);
            this.lbl_BaseNonAdministrable.TabIndex = 14;
            // 
            // chk_Supprimer
            // 
            this.chk_Supprimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_Supprimer.Location = new System.Drawing.Point(8, 139);
            this.chk_Supprimer.Name = "chk_Supprimer";
            this.chk_Supprimer.Size = new System.Drawing.Size(24, 24);
            this.chk_Supprimer.TabIndex = 13;
            this.chk_Supprimer.CheckedChanged += new System.EventHandler(this.chk_Supprimer_CheckedChanged);
            // 
            // btn_SupprimerBase
            // 
            this.btn_SupprimerBase.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_SupprimerBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_SupprimerBase.Location = new System.Drawing.Point(34, 139);
            this.btn_SupprimerBase.Name = "btn_SupprimerBase";
            this.btn_SupprimerBase.Size = new System.Drawing.Size(160, 23);
            this.btn_SupprimerBase.TabIndex = 1;
            this.btn_SupprimerBase.Text = "Supprimer la base";
            this.btn_SupprimerBase.Click += new System.EventHandler(this.btn_SupprimerBase_Click);
            // 
            // btn_AdminBase
            // 
            this.btn_AdminBase.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_AdminBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_AdminBase.Location = new System.Drawing.Point(34, 28);
            this.btn_AdminBase.Name = "btn_AdminBase";
            this.btn_AdminBase.Size = new System.Drawing.Size(160, 23);
            this.btn_AdminBase.TabIndex = 0;
            this.btn_AdminBase.Text = "Administrer la base";
            this.btn_AdminBase.Click += new System.EventHandler(this.btn_AdminBase_Click);
            // 
            // pan_Gauche
            // 
            this.pan_Gauche.Controls.Add(this.Lbl_ListBases);
            this.pan_Gauche.Controls.Add(this.lst_BasesLocales);
            this.pan_Gauche.Dock = System.Windows.Forms.DockStyle.Left;
            this.pan_Gauche.Location = new System.Drawing.Point(3, 3);
            this.pan_Gauche.Name = "pan_Gauche";
            this.pan_Gauche.Size = new System.Drawing.Size(273, 346);
            this.pan_Gauche.TabIndex = 0;
            // 
            // Lbl_ListBases
            // 
            this.Lbl_ListBases.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Lbl_ListBases.Location = new System.Drawing.Point(5, 15);
            this.Lbl_ListBases.Name = "Lbl_ListBases";
            this.Lbl_ListBases.Size = new System.Drawing.Size(143, 20);
            this.Lbl_ListBases.TabIndex = 0;
            this.Lbl_ListBases.Text = "Liste des bases :";
            // 
            // lst_BasesLocales
            // 
            this.lst_BasesLocales.Location = new System.Drawing.Point(5, 38);
            this.lst_BasesLocales.Name = "lst_BasesLocales";
            this.lst_BasesLocales.Size = new System.Drawing.Size(262, 303);
            this.lst_BasesLocales.TabIndex = 1;
            this.lst_BasesLocales.SelectedIndexChanged += new System.EventHandler(this.lst_BasesLocales_SelectedIndexChanged);
            this.lst_BasesLocales.DoubleClick += new System.EventHandler(this.lst_BasesLocales_DoubleClick);
            // 
            // pan_Admin_Bas
            // 
            this.pan_Admin_Bas.Controls.Add(this.btn_UnlockDP);
            this.pan_Admin_Bas.Controls.Add(this.btn_RedefinirMotPasse);
            this.pan_Admin_Bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pan_Admin_Bas.Location = new System.Drawing.Point(3, 349);
            this.pan_Admin_Bas.Name = "pan_Admin_Bas";
            this.pan_Admin_Bas.Size = new System.Drawing.Size(834, 40);
            this.pan_Admin_Bas.TabIndex = 2;
            // 
            // btn_UnlockDP
            // 
            this.btn_UnlockDP.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_UnlockDP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_UnlockDP.Location = new System.Drawing.Point(563, 9);
            this.btn_UnlockDP.Name = "btn_UnlockDP";
            this.btn_UnlockDP.Size = new System.Drawing.Size(252, 23);
            this.btn_UnlockDP.TabIndex = 16;
            this.btn_UnlockDP.Text = "Supprimer le verrouillage du compte DP";
            this.btn_UnlockDP.Click += new System.EventHandler(this.btn_UnlockDP_Click);
            // 
            // btn_RedefinirMotPasse
            // 
            this.btn_RedefinirMotPasse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_RedefinirMotPasse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_RedefinirMotPasse.Location = new System.Drawing.Point(7, 9);
            this.btn_RedefinirMotPasse.Name = "btn_RedefinirMotPasse";
            this.btn_RedefinirMotPasse.Size = new System.Drawing.Size(334, 23);
            this.btn_RedefinirMotPasse.TabIndex = 0;
            this.btn_RedefinirMotPasse.Text = "xxx";
            this.btn_RedefinirMotPasse.Click += new System.EventHandler(this.btn_RedefinirMotPasse_Click);
            // 
            // frmAdminBases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 452);
            this.Controls.Add(this.CustomTabControl1);
            this.Controls.Add(this.Panel_bas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAdminBases";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmAdminBase";
            this.Panel_bas.ResumeLayout(false);
            this.CustomTabControl1.ResumeLayout(false);
            this.tab_Informations.ResumeLayout(false);
            this.pan_InfoBase.ResumeLayout(false);
            this.grp_InfoBase.ResumeLayout(false);
            this.grp_ActionBase.ResumeLayout(false);
            this.pan_Gauche.ResumeLayout(false);
            this.pan_Admin_Bas.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
