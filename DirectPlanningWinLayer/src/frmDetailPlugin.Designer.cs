namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class frmDetailPlugin : DirectPlanning.WinLayer.frmDetailRoot
	{
		private System.ComponentModel.IContainer components;
		internal CalreVo.Controls.VSCheckBox chk_Actif;
		internal System.Windows.Forms.Button btn_Configurer;
		internal CalreVo.Controls.VSTextBox txt_GUID;
		internal CalreVo.Controls.VSTextBox txt_Lib_Plugin;
		internal CalreVo.Controls.VSTextBox txt_Nom_Fichier;
		internal CalreVo.Controls.VSTextBox txt_Version;
		internal CalreVo.Controls.VSTextBox txt_Type_Plugin;
		internal CalreVo.Controls.VSTextBox txt_Description;
		internal CalreVo.Controls.VSTextBox txt_Statut;
		internal CalreVo.Controls.VSTextBox txt_Declencheur;
		internal CalreVo.Controls.VSLine ln_Infos;
		internal CalreVo.Controls.VSLine ln_Config;
		internal CalreVo.Controls.VSTextBox txt_Message;
		internal CalreVo.Controls.VSTextBox txt_Statut_Derniere_Exec;
		internal CalreVo.Controls.VSTextBox txt_Message_Derniere_Exec;
		internal CalreVo.Controls.VSDateTimeBox dte_Derniere_Execution;
		internal CalreVo.Controls.VSLine lin_Execution;
		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components is object)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailPlugin));
			chk_Actif = new CalreVo.Controls.VSCheckBox();
			chk_Actif.CheckedChanged += chk_Actif_Click;
			btn_Configurer = new System.Windows.Forms.Button();
			btn_Configurer.Click += btn_Configurer_Click;
			txt_GUID = new CalreVo.Controls.VSTextBox();
			txt_Lib_Plugin = new CalreVo.Controls.VSTextBox();
			txt_Nom_Fichier = new CalreVo.Controls.VSTextBox();
			txt_Nom_Fichier.LeftButtonClick += txt_Nom_Fichier_LeftButtonClick;
			txt_Version = new CalreVo.Controls.VSTextBox();
			txt_Type_Plugin = new CalreVo.Controls.VSTextBox();
			txt_Description = new CalreVo.Controls.VSTextBox();
			txt_Statut = new CalreVo.Controls.VSTextBox();
			txt_Declencheur = new CalreVo.Controls.VSTextBox();
			ln_Infos = new CalreVo.Controls.VSLine();
			ln_Config = new CalreVo.Controls.VSLine();
			txt_Message = new CalreVo.Controls.VSTextBox();
			txt_Statut_Derniere_Exec = new CalreVo.Controls.VSTextBox();
			txt_Message_Derniere_Exec = new CalreVo.Controls.VSTextBox();
			dte_Derniere_Execution = new CalreVo.Controls.VSDateTimeBox();
			lin_Execution = new CalreVo.Controls.VSLine();
			pan_Bas.SuspendLayout();
			SuspendLayout();
			// 
			// btn_Annuler
			// 
			this.btn_Annuler.Location = new System.Drawing.Point(508, 6);
			this.btn_Annuler.TabIndex = 2;
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(373, 6);
			this.btn_OK.TabIndex = 1;
			// 
			// btn_Suivant
			// 
			this.btn_Suivant.Location = new System.Drawing.Point(238, 6);
			this.btn_Suivant.TabIndex = 0;
			// 
			// pan_Bas
			// 
			this.pan_Bas.Location = new System.Drawing.Point(2, 559);
			this.pan_Bas.Size = new System.Drawing.Size(593, 36);
			this.pan_Bas.TabIndex = 3;
			// 
			// chk_Actif
			// 
			this.chk_Actif.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chk_Actif.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
			this.chk_Actif.ImageList = null;
			this.chk_Actif.LabelAutoSize = false;
			this.chk_Actif.LabelText = "xxx";
			this.chk_Actif.Location = new System.Drawing.Point(98, 522);
			this.chk_Actif.Name = "chk_Actif";
			this.chk_Actif.Size = new System.Drawing.Size(172, 20);
			this.chk_Actif.TabIndex = 5;
			// 
			// btn_Configurer
			// 
			this.btn_Configurer.Location = new System.Drawing.Point(375, 522);
			this.btn_Configurer.Name = "btn_Configurer";
			this.btn_Configurer.Size = new System.Drawing.Size(129, 23);
			this.btn_Configurer.TabIndex = 6;
			this.btn_Configurer.Text = "xxx";
			this.btn_Configurer.UseVisualStyleBackColor = true;
			// 
			// txt_GUID
			// 
			this.txt_GUID.Autoscaling = true;
			this.txt_GUID.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.txt_GUID.BoxForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.txt_GUID.BoxLeft = 244;
			this.txt_GUID.BoxWidth = 292;
			this.txt_GUID.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_GUID.LabelText = "GUID";
			this.txt_GUID.Location = new System.Drawing.Point(18, 38);
			this.txt_GUID.MaxLength = 50;
			this.txt_GUID.MinValue = -2147483648;
			this.txt_GUID.Name = "txt_GUID";
			this.txt_GUID.ReadOnly = true;
			this.txt_GUID.ShowTooltipOnText = true;
			this.txt_GUID.Size = new System.Drawing.Size(558, 20);
			this.txt_GUID.TabIndex = 7;
			this.txt_GUID.ToolTipLButton = "";
			this.txt_GUID.ToolTipRButton = "";
			this.txt_GUID.ToolTipRButton2 = "";
			// 
			// txt_Lib_Plugin
			// 
			this.txt_Lib_Plugin.Autoscaling = true;
			this.txt_Lib_Plugin.BoxLeft = 244;
			this.txt_Lib_Plugin.BoxWidth = 292;
			this.txt_Lib_Plugin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Lib_Plugin.LabelText = "Libellé Plugin";
			this.txt_Lib_Plugin.Location = new System.Drawing.Point(18, 64);
			this.txt_Lib_Plugin.MaxLength = 200;
			this.txt_Lib_Plugin.MinValue = -2147483648;
			this.txt_Lib_Plugin.Name = "txt_Lib_Plugin";
			this.txt_Lib_Plugin.ReadOnly = true;
			this.txt_Lib_Plugin.ShowTooltipOnText = true;
			this.txt_Lib_Plugin.Size = new System.Drawing.Size(558, 20);
			this.txt_Lib_Plugin.TabIndex = 8;
			this.txt_Lib_Plugin.ToolTipLButton = "";
			this.txt_Lib_Plugin.ToolTipRButton = "";
			this.txt_Lib_Plugin.ToolTipRButton2 = "";
			// 
			// txt_Nom_Fichier
			// 
			this.txt_Nom_Fichier.Autoscaling = true;
			this.txt_Nom_Fichier.BoxLeft = 244;
			this.txt_Nom_Fichier.BoxWidth = 292;
			this.txt_Nom_Fichier.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Nom_Fichier.LabelText = "Nom du fichier";
			this.txt_Nom_Fichier.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Nom_Fichier.LbtnImage");
			this.txt_Nom_Fichier.LbtnVisible = true;
			this.txt_Nom_Fichier.Location = new System.Drawing.Point(18, 197);
			this.txt_Nom_Fichier.MaxLength = 200;
			this.txt_Nom_Fichier.MinValue = -2147483648;
			this.txt_Nom_Fichier.Name = "txt_Nom_Fichier";
			this.txt_Nom_Fichier.ReadOnly = true;
			this.txt_Nom_Fichier.ShowTooltipOnText = true;
			this.txt_Nom_Fichier.Size = new System.Drawing.Size(558, 20);
			this.txt_Nom_Fichier.TabIndex = 9;
			this.txt_Nom_Fichier.ToolTipLButton = "";
			this.txt_Nom_Fichier.ToolTipRButton = "";
			this.txt_Nom_Fichier.ToolTipRButton2 = "";
			// 
			// txt_Version
			// 
			this.txt_Version.Autoscaling = true;
			this.txt_Version.BoxLeft = 244;
			this.txt_Version.BoxWidth = 292;
			this.txt_Version.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Version.LabelText = "Version";
			this.txt_Version.Location = new System.Drawing.Point(18, 223);
			this.txt_Version.MaxLength = 200;
			this.txt_Version.MinValue = -2147483648;
			this.txt_Version.Name = "txt_Version";
			this.txt_Version.ReadOnly = true;
			this.txt_Version.ShowTooltipOnText = true;
			this.txt_Version.Size = new System.Drawing.Size(558, 20);
			this.txt_Version.TabIndex = 10;
			this.txt_Version.ToolTipLButton = "";
			this.txt_Version.ToolTipRButton = "";
			this.txt_Version.ToolTipRButton2 = "";
			// 
			// txt_Type_Plugin
			// 
			this.txt_Type_Plugin.Autoscaling = true;
			this.txt_Type_Plugin.BoxLeft = 244;
			this.txt_Type_Plugin.BoxWidth = 292;
			this.txt_Type_Plugin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Type_Plugin.LabelText = "Type de plugin";
			this.txt_Type_Plugin.Location = new System.Drawing.Point(18, 145);
			this.txt_Type_Plugin.MaxLength = 200;
			this.txt_Type_Plugin.MinValue = -2147483648;
			this.txt_Type_Plugin.Name = "txt_Type_Plugin";
			this.txt_Type_Plugin.ReadOnly = true;
			this.txt_Type_Plugin.ShowTooltipOnText = true;
			this.txt_Type_Plugin.Size = new System.Drawing.Size(558, 20);
			this.txt_Type_Plugin.TabIndex = 11;
			this.txt_Type_Plugin.ToolTipLButton = "";
			this.txt_Type_Plugin.ToolTipRButton = "";
			this.txt_Type_Plugin.ToolTipRButton2 = "";
			// 
			// txt_Description
			// 
			this.txt_Description.Autoscaling = true;
			this.txt_Description.BoxLeft = 244;
			this.txt_Description.BoxWidth = 292;
			this.txt_Description.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Description.LabelText = "Description";
			this.txt_Description.Location = new System.Drawing.Point(18, 90);
			this.txt_Description.MaxLength = 200;
			this.txt_Description.MinValue = -2147483648;
			this.txt_Description.Multiline = true;
			this.txt_Description.Name = "txt_Description";
			this.txt_Description.ReadOnly = true;
			this.txt_Description.ShowTooltipOnText = true;
			this.txt_Description.Size = new System.Drawing.Size(558, 49);
			this.txt_Description.TabIndex = 12;
			this.txt_Description.ToolTipLButton = "";
			this.txt_Description.ToolTipRButton = "";
			this.txt_Description.ToolTipRButton2 = "";
			// 
			// txt_Statut
			// 
			this.txt_Statut.Autoscaling = true;
			this.txt_Statut.BoxLeft = 244;
			this.txt_Statut.BoxWidth = 292;
			this.txt_Statut.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Statut.LabelText = "Statut";
			this.txt_Statut.Location = new System.Drawing.Point(18, 249);
			this.txt_Statut.MaxLength = 200;
			this.txt_Statut.MinValue = -2147483648;
			this.txt_Statut.Name = "txt_Statut";
			this.txt_Statut.ReadOnly = true;
			this.txt_Statut.ShowTooltipOnText = true;
			this.txt_Statut.Size = new System.Drawing.Size(558, 20);
			this.txt_Statut.TabIndex = 13;
			this.txt_Statut.ToolTipLButton = "";
			this.txt_Statut.ToolTipRButton = "";
			this.txt_Statut.ToolTipRButton2 = "";
			// 
			// txt_Declencheur
			// 
			this.txt_Declencheur.Autoscaling = true;
			this.txt_Declencheur.BoxLeft = 244;
			this.txt_Declencheur.BoxWidth = 292;
			this.txt_Declencheur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Declencheur.LabelText = "Déclenché par";
			this.txt_Declencheur.Location = new System.Drawing.Point(18, 171);
			this.txt_Declencheur.MaxLength = 200;
			this.txt_Declencheur.MinValue = -2147483648;
			this.txt_Declencheur.Name = "txt_Declencheur";
			this.txt_Declencheur.ReadOnly = true;
			this.txt_Declencheur.ShowTooltipOnText = true;
			this.txt_Declencheur.Size = new System.Drawing.Size(558, 20);
			this.txt_Declencheur.TabIndex = 14;
			this.txt_Declencheur.ToolTipLButton = "";
			this.txt_Declencheur.ToolTipRButton = "";
			this.txt_Declencheur.ToolTipRButton2 = "";
			// 
			// ln_Infos
			// 
			this.ln_Infos.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.ln_Infos.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.ln_Infos.Location = new System.Drawing.Point(8, 12);
			this.ln_Infos.Name = "ln_Infos";
			this.ln_Infos.Size = new System.Drawing.Size(573, 20);
			this.ln_Infos.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
			this.ln_Infos.TabIndex = 15;
			this.ln_Infos.TabStop = false;
			this.ln_Infos.Text = "Infos";
			// 
			// ln_Config
			// 
			this.ln_Config.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.ln_Config.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.ln_Config.Location = new System.Drawing.Point(8, 489);
			this.ln_Config.Name = "ln_Config";
			this.ln_Config.Size = new System.Drawing.Size(573, 20);
			this.ln_Config.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
			this.ln_Config.TabIndex = 16;
			this.ln_Config.TabStop = false;
			this.ln_Config.Text = "Configuration";
			// 
			// txt_Message
			// 
			this.txt_Message.Autoscaling = true;
			this.txt_Message.BoxLeft = 244;
			this.txt_Message.BoxWidth = 292;
			this.txt_Message.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Message.LabelText = "txt_Message";
			this.txt_Message.Location = new System.Drawing.Point(18, 275);
			this.txt_Message.MaxLength = 200;
			this.txt_Message.MinValue = -2147483648;
			this.txt_Message.Multiline = true;
			this.txt_Message.Name = "txt_Message";
			this.txt_Message.ReadOnly = true;
			this.txt_Message.ShowTooltipOnText = true;
			this.txt_Message.Size = new System.Drawing.Size(558, 69);
			this.txt_Message.TabIndex = 17;
			this.txt_Message.ToolTipLButton = "";
			this.txt_Message.ToolTipRButton = "";
			this.txt_Message.ToolTipRButton2 = "";
			// 
			// txt_Statut_Derniere_Exec
			// 
			this.txt_Statut_Derniere_Exec.Autoscaling = true;
			this.txt_Statut_Derniere_Exec.BoxLeft = 244;
			this.txt_Statut_Derniere_Exec.BoxWidth = 292;
			this.txt_Statut_Derniere_Exec.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Statut_Derniere_Exec.LabelText = "Statut dernière exécution";
			this.txt_Statut_Derniere_Exec.Location = new System.Drawing.Point(18, 403);
			this.txt_Statut_Derniere_Exec.MaxLength = 200;
			this.txt_Statut_Derniere_Exec.MinValue = -2147483648;
			this.txt_Statut_Derniere_Exec.Name = "txt_Statut_Derniere_Exec";
			this.txt_Statut_Derniere_Exec.Rbtn2Enabled = false;
			this.txt_Statut_Derniere_Exec.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Statut_Derniere_Exec.RbtnImage");
			this.txt_Statut_Derniere_Exec.RbtnVisible = true;
			this.txt_Statut_Derniere_Exec.ReadOnly = true;
			this.txt_Statut_Derniere_Exec.ShowTooltipOnText = true;
			this.txt_Statut_Derniere_Exec.Size = new System.Drawing.Size(558, 20);
			this.txt_Statut_Derniere_Exec.TabIndex = 18;
			this.txt_Statut_Derniere_Exec.ToolTipLButton = "";
			this.txt_Statut_Derniere_Exec.ToolTipRButton = "";
			this.txt_Statut_Derniere_Exec.ToolTipRButton2 = "";
			// 
			// txt_Message_Derniere_Exec
			// 
			this.txt_Message_Derniere_Exec.Autoscaling = true;
			this.txt_Message_Derniere_Exec.BoxLeft = 244;
			this.txt_Message_Derniere_Exec.BoxWidth = 292;
			this.txt_Message_Derniere_Exec.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.txt_Message_Derniere_Exec.LabelText = "Message de dernière exécution";
			this.txt_Message_Derniere_Exec.Location = new System.Drawing.Point(18, 429);
			this.txt_Message_Derniere_Exec.MaxLength = 200;
			this.txt_Message_Derniere_Exec.MinValue = -2147483648;
			this.txt_Message_Derniere_Exec.Multiline = true;
			this.txt_Message_Derniere_Exec.Name = "txt_Message_Derniere_Exec";
			this.txt_Message_Derniere_Exec.ReadOnly = true;
			this.txt_Message_Derniere_Exec.ShowTooltipOnText = true;
			this.txt_Message_Derniere_Exec.Size = new System.Drawing.Size(558, 54);
			this.txt_Message_Derniere_Exec.TabIndex = 19;
			this.txt_Message_Derniere_Exec.ToolTipLButton = "";
			this.txt_Message_Derniere_Exec.ToolTipRButton = "";
			this.txt_Message_Derniere_Exec.ToolTipRButton2 = "";
			// 
			// dte_Derniere_Execution
			// 
			this.dte_Derniere_Execution.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Date;
			this.dte_Derniere_Execution.Creneau = 30;
			this.dte_Derniere_Execution.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.dte_Derniere_Execution.LabelText = "Date denière exécution";
			this.dte_Derniere_Execution.Location = new System.Drawing.Point(18, 377);
			this.dte_Derniere_Execution.Name = "dte_Derniere_Execution";
			this.dte_Derniere_Execution.ReadOnly = true;
			this.dte_Derniere_Execution.Size = new System.Drawing.Size(401, 20);
			this.dte_Derniere_Execution.TabIndex = 20;
			this.dte_Derniere_Execution.TimeBtnVisible = true;
			// 
			// lin_Execution
			// 
			this.lin_Execution.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lin_Execution.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lin_Execution.Location = new System.Drawing.Point(12, 349);
			this.lin_Execution.Name = "lin_Execution";
			this.lin_Execution.Size = new System.Drawing.Size(573, 20);
			this.lin_Execution.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
			this.lin_Execution.TabIndex = 21;
			this.lin_Execution.TabStop = false;
			this.lin_Execution.Text = "Exécution";
			// 
			// frmDetailPlugin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(593, 596);
			this.Controls.Add(lin_Execution);
			this.Controls.Add(dte_Derniere_Execution);
			this.Controls.Add(txt_Message_Derniere_Exec);
			this.Controls.Add(txt_Statut_Derniere_Exec);
			this.Controls.Add(txt_Message);
			this.Controls.Add(ln_Config);
			this.Controls.Add(ln_Infos);
			this.Controls.Add(txt_Declencheur);
			this.Controls.Add(txt_Statut);
			this.Controls.Add(txt_Description);
			this.Controls.Add(txt_Type_Plugin);
			this.Controls.Add(txt_Version);
			this.Controls.Add(txt_Nom_Fichier);
			this.Controls.Add(txt_Lib_Plugin);
			this.Controls.Add(txt_GUID);
			this.Controls.Add(btn_Configurer);
			this.Controls.Add(chk_Actif);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "frmDetailPlugin";
			this.Text = "xxx";
			this.Controls.SetChildIndex(this.chk_Actif, 0);
			this.Controls.SetChildIndex(this.pan_Bas, 0);
			this.Controls.SetChildIndex(this.btn_Configurer, 0);
			this.Controls.SetChildIndex(this.txt_GUID, 0);
			this.Controls.SetChildIndex(this.txt_Lib_Plugin, 0);
			this.Controls.SetChildIndex(this.txt_Nom_Fichier, 0);
			this.Controls.SetChildIndex(this.txt_Version, 0);
			this.Controls.SetChildIndex(this.txt_Type_Plugin, 0);
			this.Controls.SetChildIndex(this.txt_Description, 0);
			this.Controls.SetChildIndex(this.txt_Statut, 0);
			this.Controls.SetChildIndex(this.txt_Declencheur, 0);
			this.Controls.SetChildIndex(this.ln_Infos, 0);
			this.Controls.SetChildIndex(this.ln_Config, 0);
			this.Controls.SetChildIndex(this.txt_Message, 0);
			this.Controls.SetChildIndex(this.txt_Statut_Derniere_Exec, 0);
			this.Controls.SetChildIndex(this.txt_Message_Derniere_Exec, 0);
			this.Controls.SetChildIndex(this.dte_Derniere_Execution, 0);
			this.Controls.SetChildIndex(this.lin_Execution, 0);
			this.pan_Bas.ResumeLayout(false);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmDetailPlugin_FormClosing);
			ResumeLayout(false);
		}
	}
}
