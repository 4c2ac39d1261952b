namespace DirectPlanning.WinLayer
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class ctlConfigAlertes : ctlConfigBase
	{
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
	    if (disposing && components != null)
	    {
		components.Dispose();
	    }
	    base.Dispose(disposing);
	}

	//requis par le Concepteur de composants
	private System.ComponentModel.IContainer components;
	internal CalreVo.Controls.VSLine lin_Alerte_Erreur;
	internal CalreVo.Controls.VSTextBox txt_Couleur_manuelle;
	internal CalreVo.Controls.VSTextBox txt_Couleur_Erreur;
	internal CalreVo.Controls.VSTextBox txt_Couleur_risque_trop_tard;
	internal CalreVo.Controls.VSTextBox txt_Couleur_trop_tard;
	internal CalreVo.Controls.VSTextBox txt_Delta_risque_trop_tard;
	internal CalreVo.Controls.VSTextBox txt_Delta_trop_tard;
	internal System.Windows.Forms.Label lbl_risque_trop_tard_2;
	internal System.Windows.Forms.Label lbl_trop_tard_2;
	internal System.Windows.Forms.Label lbl_risque_trop_tard_1;
	internal System.Windows.Forms.Label lbl_trop_tard_1;
	internal System.Windows.Forms.CheckBox chk_Alerte_trop_tard;
	internal System.Windows.Forms.CheckBox chk_Alerte_risque_trop_tard;
	internal CalreVo.Controls.VSUniteTextBox tps_Delta_Trop_Tard;
	internal CalreVo.Controls.VSUniteTextBox tps_Delta_Risque_Trop_Tard;
	internal System.Windows.Forms.Panel Panel_couleurs1;
	internal System.Windows.Forms.Panel Panel_couleurs2;
	internal System.Windows.Forms.Panel pnl_Erreur_Inco;
	internal CalreVo.Controls.VSTextBox txt_Couleur_Notifications;
	internal CalreVo.Controls.VSTextBox txt_Couleur_utilisateur;
	internal System.Windows.Forms.Panel pnl_Notification_Inco;
	internal CalreVo.Controls.VSLine lin_Alerte_Notification;
	internal System.Windows.Forms.CheckBox chk_Erreur_Position_Cycle;
	internal System.Windows.Forms.CheckBox chk_Erreur_Position_Tache_Amont;
	internal System.Windows.Forms.CheckBox chk_Erreur_Position_Date_Fin;
	internal System.Windows.Forms.CheckBox chk_Erreur_Position_Date_Debut;
	internal System.Windows.Forms.CheckBox chk_Erreur_Position_Trop_Tot;
	internal System.Windows.Forms.CheckBox chk_Notification_Position_Verrou_Tache_Commencee;
	internal System.Windows.Forms.CheckBox chk_Notification_Position_Verrou_Chevauchement;
	internal System.Windows.Forms.CheckBox chk_Notification_Position_Tache_Amont;
	internal System.Windows.Forms.CheckBox chk_Notification_Position_Trop_Tot;
	internal CalreVo.Controls.VSLine lin_Alerte_Description;
	internal System.Windows.Forms.CheckBox chk_Notification_Position_Deplanifier;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlConfigAlertes));
			this.lin_Alerte_Erreur = new CalreVo.Controls.VSLine();
			this.txt_Couleur_manuelle = new CalreVo.Controls.VSTextBox();
			this.txt_Couleur_manuelle.RightButtonClick += new System.EventHandler(txt_Couleur_manuelle_RightButtonClick);
			this.txt_Couleur_Erreur = new CalreVo.Controls.VSTextBox();
			this.txt_Couleur_Erreur.RightButtonClick += new System.EventHandler(txt_Couleur_cycle_RightButtonClick);
			this.txt_Couleur_risque_trop_tard = new CalreVo.Controls.VSTextBox();
			this.txt_Couleur_risque_trop_tard.RightButtonClick += new System.EventHandler(txt_Couleur_risque_trop_tard_RightButtonClick);
			this.txt_Couleur_trop_tard = new CalreVo.Controls.VSTextBox();
			this.txt_Couleur_trop_tard.RightButtonClick += new System.EventHandler(txt_Couleur_trop_tard_RightButtonClick);
			this.txt_Delta_risque_trop_tard = new CalreVo.Controls.VSTextBox();
			this.txt_Delta_trop_tard = new CalreVo.Controls.VSTextBox();
			this.lbl_risque_trop_tard_2 = new System.Windows.Forms.Label();
			this.lbl_trop_tard_2 = new System.Windows.Forms.Label();
			this.lbl_risque_trop_tard_1 = new System.Windows.Forms.Label();
			this.lbl_trop_tard_1 = new System.Windows.Forms.Label();
			this.chk_Alerte_trop_tard = new System.Windows.Forms.CheckBox();
			this.chk_Alerte_trop_tard.CheckedChanged += new System.EventHandler(chk_Alerte_xxx_CheckedChanged);
			this.chk_Alerte_risque_trop_tard = new System.Windows.Forms.CheckBox();
			this.chk_Alerte_risque_trop_tard.CheckedChanged += new System.EventHandler(chk_Alerte_xxx_CheckedChanged);
			this.tps_Delta_Trop_Tard = new CalreVo.Controls.VSUniteTextBox();
			this.tps_Delta_Risque_Trop_Tard = new CalreVo.Controls.VSUniteTextBox();
			this.Panel_couleurs1 = new System.Windows.Forms.Panel();
			this.lin_Alerte_Description = new CalreVo.Controls.VSLine();
			this.Panel_couleurs2 = new System.Windows.Forms.Panel();
			this.txt_Couleur_utilisateur = new CalreVo.Controls.VSTextBox();
			this.txt_Couleur_utilisateur.RightButtonClick += new System.EventHandler(txt_Couleur_utilisateur_RightButtonClick);
			this.pnl_Erreur_Inco = new System.Windows.Forms.Panel();
			this.chk_Erreur_Position_Cycle = new System.Windows.Forms.CheckBox();
			this.chk_Erreur_Position_Tache_Amont = new System.Windows.Forms.CheckBox();
			this.chk_Erreur_Position_Date_Fin = new System.Windows.Forms.CheckBox();
			this.chk_Erreur_Position_Date_Debut = new System.Windows.Forms.CheckBox();
			this.chk_Erreur_Position_Trop_Tot = new System.Windows.Forms.CheckBox();
			this.txt_Couleur_Notifications = new CalreVo.Controls.VSTextBox();
			this.txt_Couleur_Notifications.RightButtonClick += new System.EventHandler(txt_Couleur_system_RightButtonClick);
			this.pnl_Notification_Inco = new System.Windows.Forms.Panel();
			this.chk_Notification_Position_Deplanifier = new System.Windows.Forms.CheckBox();
			this.chk_Notification_Position_Verrou_Tache_Commencee = new System.Windows.Forms.CheckBox();
			this.chk_Notification_Position_Verrou_Chevauchement = new System.Windows.Forms.CheckBox();
			this.chk_Notification_Position_Tache_Amont = new System.Windows.Forms.CheckBox();
			this.chk_Notification_Position_Trop_Tot = new System.Windows.Forms.CheckBox();
			this.lin_Alerte_Notification = new CalreVo.Controls.VSLine();
			this.Panel_couleurs1.SuspendLayout();
			this.Panel_couleurs2.SuspendLayout();
			this.pnl_Erreur_Inco.SuspendLayout();
			this.pnl_Notification_Inco.SuspendLayout();
			this.SuspendLayout();
			//
			//lin_Alerte_Erreur
			//
			this.lin_Alerte_Erreur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lin_Alerte_Erreur.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lin_Alerte_Erreur.Location = new System.Drawing.Point(6, 6);
			this.lin_Alerte_Erreur.Name = "lin_Alerte_Erreur";
			this.lin_Alerte_Erreur.Size = new System.Drawing.Size(671, 25);
			this.lin_Alerte_Erreur.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
			this.lin_Alerte_Erreur.TabIndex = 31;
			this.lin_Alerte_Erreur.TabStop = false;
			this.lin_Alerte_Erreur.Text = "xxxErreurs d'incohérence de positionnement";
			//
			//txt_Couleur_manuelle
			//
			this.txt_Couleur_manuelle.Autoscaling = true;
			this.txt_Couleur_manuelle.BoxWidth = 120;
			this.txt_Couleur_manuelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txt_Couleur_manuelle.Location = new System.Drawing.Point(42, 49);
			this.txt_Couleur_manuelle.MinValue = int.MinValue;
			this.txt_Couleur_manuelle.Name = "txt_Couleur_manuelle";
			this.txt_Couleur_manuelle.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Couleur_manuelle.RbtnImage");
			this.txt_Couleur_manuelle.RbtnVisible = true;
			this.txt_Couleur_manuelle.ReadOnly = true;
			this.txt_Couleur_manuelle.ShowTooltipOnText = true;
			this.txt_Couleur_manuelle.Size = new System.Drawing.Size(398, 20);
			this.txt_Couleur_manuelle.TabIndex = 32;
			this.txt_Couleur_manuelle.ToolTipLButton = "";
			this.txt_Couleur_manuelle.ToolTipRButton = "";
			this.txt_Couleur_manuelle.ToolTipRButton2 = "";
			//
			//txt_Couleur_Erreur
			//
			this.txt_Couleur_Erreur.Autoscaling = true;
			this.txt_Couleur_Erreur.BoxWidth = 120;
			this.txt_Couleur_Erreur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txt_Couleur_Erreur.Location = new System.Drawing.Point(42, 152);
			this.txt_Couleur_Erreur.MinValue = int.MinValue;
			this.txt_Couleur_Erreur.Name = "txt_Couleur_Erreur";
			this.txt_Couleur_Erreur.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Couleur_Erreur.RbtnImage");
			this.txt_Couleur_Erreur.RbtnVisible = true;
			this.txt_Couleur_Erreur.ReadOnly = true;
			this.txt_Couleur_Erreur.ShowTooltipOnText = true;
			this.txt_Couleur_Erreur.Size = new System.Drawing.Size(398, 20);
			this.txt_Couleur_Erreur.TabIndex = 34;
			this.txt_Couleur_Erreur.ToolTipLButton = "";
			this.txt_Couleur_Erreur.ToolTipRButton = "";
			this.txt_Couleur_Erreur.ToolTipRButton2 = "";
			//
			//txt_Couleur_risque_trop_tard
			//
			this.txt_Couleur_risque_trop_tard.Autoscaling = true;
			this.txt_Couleur_risque_trop_tard.BoxWidth = 120;
			this.txt_Couleur_risque_trop_tard.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txt_Couleur_risque_trop_tard.Location = new System.Drawing.Point(299, 4);
			this.txt_Couleur_risque_trop_tard.MinValue = int.MinValue;
			this.txt_Couleur_risque_trop_tard.Name = "txt_Couleur_risque_trop_tard";
			this.txt_Couleur_risque_trop_tard.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Couleur_risque_trop_tard.RbtnImage");
			this.txt_Couleur_risque_trop_tard.RbtnVisible = true;
			this.txt_Couleur_risque_trop_tard.ReadOnly = true;
			this.txt_Couleur_risque_trop_tard.ShowTooltipOnText = true;
			this.txt_Couleur_risque_trop_tard.Size = new System.Drawing.Size(141, 20);
			this.txt_Couleur_risque_trop_tard.TabIndex = 28;
			this.txt_Couleur_risque_trop_tard.ToolTipLButton = "";
			this.txt_Couleur_risque_trop_tard.ToolTipRButton = "";
			this.txt_Couleur_risque_trop_tard.ToolTipRButton2 = "";
			//
			//txt_Couleur_trop_tard
			//
			this.txt_Couleur_trop_tard.Autoscaling = true;
			this.txt_Couleur_trop_tard.BoxWidth = 120;
			this.txt_Couleur_trop_tard.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txt_Couleur_trop_tard.Location = new System.Drawing.Point(299, 30);
			this.txt_Couleur_trop_tard.MinValue = int.MinValue;
			this.txt_Couleur_trop_tard.Name = "txt_Couleur_trop_tard";
			this.txt_Couleur_trop_tard.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Couleur_trop_tard.RbtnImage");
			this.txt_Couleur_trop_tard.RbtnVisible = true;
			this.txt_Couleur_trop_tard.ReadOnly = true;
			this.txt_Couleur_trop_tard.ShowTooltipOnText = true;
			this.txt_Couleur_trop_tard.Size = new System.Drawing.Size(141, 20);
			this.txt_Couleur_trop_tard.TabIndex = 22;
			this.txt_Couleur_trop_tard.ToolTipLButton = "";
			this.txt_Couleur_trop_tard.ToolTipRButton = "";
			this.txt_Couleur_trop_tard.ToolTipRButton2 = "";
			//
			//txt_Delta_risque_trop_tard
			//
			this.txt_Delta_risque_trop_tard.Autoscaling = true;
			this.txt_Delta_risque_trop_tard.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
			this.txt_Delta_risque_trop_tard.BoxWidth = 40;
			this.txt_Delta_risque_trop_tard.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txt_Delta_risque_trop_tard.LabelText = "xxx";
			this.txt_Delta_risque_trop_tard.Location = new System.Drawing.Point(189, 23);
			this.txt_Delta_risque_trop_tard.MaxValue = 9999;
			this.txt_Delta_risque_trop_tard.Name = "txt_Delta_risque_trop_tard";
			this.txt_Delta_risque_trop_tard.ShowTooltipOnText = true;
			this.txt_Delta_risque_trop_tard.Size = new System.Drawing.Size(40, 20);
			this.txt_Delta_risque_trop_tard.TabIndex = 30;
			this.txt_Delta_risque_trop_tard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt_Delta_risque_trop_tard.ToolTipLButton = "";
			this.txt_Delta_risque_trop_tard.ToolTipRButton = "";
			this.txt_Delta_risque_trop_tard.ToolTipRButton2 = "";
			this.txt_Delta_risque_trop_tard.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroNoEmpty;
			//
			//txt_Delta_trop_tard
			//
			this.txt_Delta_trop_tard.Autoscaling = true;
			this.txt_Delta_trop_tard.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
			this.txt_Delta_trop_tard.BoxWidth = 40;
			this.txt_Delta_trop_tard.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txt_Delta_trop_tard.LabelText = "xxx";
			this.txt_Delta_trop_tard.Location = new System.Drawing.Point(189, 54);
			this.txt_Delta_trop_tard.MaxValue = 9999;
			this.txt_Delta_trop_tard.Name = "txt_Delta_trop_tard";
			this.txt_Delta_trop_tard.ShowTooltipOnText = true;
			this.txt_Delta_trop_tard.Size = new System.Drawing.Size(40, 20);
			this.txt_Delta_trop_tard.TabIndex = 24;
			this.txt_Delta_trop_tard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt_Delta_trop_tard.ToolTipLButton = "";
			this.txt_Delta_trop_tard.ToolTipRButton = "";
			this.txt_Delta_trop_tard.ToolTipRButton2 = "";
			this.txt_Delta_trop_tard.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroNoEmpty;
			//
			//lbl_risque_trop_tard_2
			//
			this.lbl_risque_trop_tard_2.AutoSize = true;
			this.lbl_risque_trop_tard_2.Location = new System.Drawing.Point(258, 28);
			this.lbl_risque_trop_tard_2.Name = "lbl_risque_trop_tard_2";
			this.lbl_risque_trop_tard_2.Size = new System.Drawing.Size(39, 13);
			this.lbl_risque_trop_tard_2.TabIndex = 22;
			this.lbl_risque_trop_tard_2.Text = "Label1";
			//
			//lbl_trop_tard_2
			//
			this.lbl_trop_tard_2.AutoSize = true;
			this.lbl_trop_tard_2.Location = new System.Drawing.Point(258, 58);
			this.lbl_trop_tard_2.Name = "lbl_trop_tard_2";
			this.lbl_trop_tard_2.Size = new System.Drawing.Size(39, 13);
			this.lbl_trop_tard_2.TabIndex = 21;
			this.lbl_trop_tard_2.Text = "Label1";
			//
			//lbl_risque_trop_tard_1
			//
			this.lbl_risque_trop_tard_1.AutoSize = true;
			this.lbl_risque_trop_tard_1.Location = new System.Drawing.Point(62, 28);
			this.lbl_risque_trop_tard_1.Name = "lbl_risque_trop_tard_1";
			this.lbl_risque_trop_tard_1.Size = new System.Drawing.Size(39, 13);
			this.lbl_risque_trop_tard_1.TabIndex = 18;
			this.lbl_risque_trop_tard_1.Text = "Label1";
			//
			//lbl_trop_tard_1
			//
			this.lbl_trop_tard_1.AutoSize = true;
			this.lbl_trop_tard_1.Location = new System.Drawing.Point(62, 58);
			this.lbl_trop_tard_1.Name = "lbl_trop_tard_1";
			this.lbl_trop_tard_1.Size = new System.Drawing.Size(39, 13);
			this.lbl_trop_tard_1.TabIndex = 17;
			this.lbl_trop_tard_1.Text = "Label1";
			//
			//chk_Alerte_trop_tard
			//
			this.chk_Alerte_trop_tard.AutoSize = true;
			this.chk_Alerte_trop_tard.Location = new System.Drawing.Point(42, 30);
			this.chk_Alerte_trop_tard.Name = "chk_Alerte_trop_tard";
			this.chk_Alerte_trop_tard.Size = new System.Drawing.Size(65, 17);
			this.chk_Alerte_trop_tard.TabIndex = 20;
			this.chk_Alerte_trop_tard.Text = "trop tard";
			this.chk_Alerte_trop_tard.UseVisualStyleBackColor = true;
			//
			//chk_Alerte_risque_trop_tard
			//
			this.chk_Alerte_risque_trop_tard.AutoSize = true;
			this.chk_Alerte_risque_trop_tard.Location = new System.Drawing.Point(42, 2);
			this.chk_Alerte_risque_trop_tard.Name = "chk_Alerte_risque_trop_tard";
			this.chk_Alerte_risque_trop_tard.Size = new System.Drawing.Size(96, 17);
			this.chk_Alerte_risque_trop_tard.TabIndex = 26;
			this.chk_Alerte_risque_trop_tard.Text = "risque trop tard";
			this.chk_Alerte_risque_trop_tard.UseVisualStyleBackColor = true;
			//
			//tps_Delta_Trop_Tard
			//
			this.tps_Delta_Trop_Tard.Autoscaling = true;
			this.tps_Delta_Trop_Tard.BoxWidth = 50;
			this.tps_Delta_Trop_Tard.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tps_Delta_Trop_Tard.LabelUnite = "";
			this.tps_Delta_Trop_Tard.Location = new System.Drawing.Point(189, 54);
			this.tps_Delta_Trop_Tard.Name = "tps_Delta_Trop_Tard";
			this.tps_Delta_Trop_Tard.Size = new System.Drawing.Size(53, 20);
			this.tps_Delta_Trop_Tard.TabIndex = 24;
			this.tps_Delta_Trop_Tard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Delta_Trop_Tard.Valeur = null;
			//
			//tps_Delta_Risque_Trop_Tard
			//
			this.tps_Delta_Risque_Trop_Tard.Autoscaling = true;
			this.tps_Delta_Risque_Trop_Tard.BoxWidth = 50;
			this.tps_Delta_Risque_Trop_Tard.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tps_Delta_Risque_Trop_Tard.LabelUnite = "";
			this.tps_Delta_Risque_Trop_Tard.Location = new System.Drawing.Point(189, 23);
			this.tps_Delta_Risque_Trop_Tard.Name = "tps_Delta_Risque_Trop_Tard";
			this.tps_Delta_Risque_Trop_Tard.Size = new System.Drawing.Size(53, 20);
			this.tps_Delta_Risque_Trop_Tard.TabIndex = 30;
			this.tps_Delta_Risque_Trop_Tard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tps_Delta_Risque_Trop_Tard.Valeur = null;
			//
			//Panel_couleurs1
			//
			this.Panel_couleurs1.Controls.Add(this.tps_Delta_Trop_Tard);
			this.Panel_couleurs1.Controls.Add(this.lin_Alerte_Description);
			this.Panel_couleurs1.Controls.Add(this.txt_Couleur_trop_tard);
			this.Panel_couleurs1.Controls.Add(this.txt_Delta_trop_tard);
			this.Panel_couleurs1.Controls.Add(this.lbl_trop_tard_2);
			this.Panel_couleurs1.Controls.Add(this.lbl_trop_tard_1);
			this.Panel_couleurs1.Controls.Add(this.chk_Alerte_trop_tard);
			this.Panel_couleurs1.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel_couleurs1.Location = new System.Drawing.Point(0, 0);
			this.Panel_couleurs1.Name = "Panel_couleurs1";
			this.Panel_couleurs1.Size = new System.Drawing.Size(690, 82);
			this.Panel_couleurs1.TabIndex = 38;
			//
			//lin_Alerte_Description
			//
			this.lin_Alerte_Description.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lin_Alerte_Description.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lin_Alerte_Description.Location = new System.Drawing.Point(6, 0);
			this.lin_Alerte_Description.Name = "lin_Alerte_Description";
			this.lin_Alerte_Description.Size = new System.Drawing.Size(671, 25);
			this.lin_Alerte_Description.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
			this.lin_Alerte_Description.TabIndex = 33;
			this.lin_Alerte_Description.TabStop = false;
			this.lin_Alerte_Description.Text = "xxxNotifications liées au process";
			//
			//Panel_couleurs2
			//
			this.Panel_couleurs2.Controls.Add(this.tps_Delta_Risque_Trop_Tard);
			this.Panel_couleurs2.Controls.Add(this.txt_Couleur_utilisateur);
			this.Panel_couleurs2.Controls.Add(this.chk_Alerte_risque_trop_tard);
			this.Panel_couleurs2.Controls.Add(this.txt_Couleur_manuelle);
			this.Panel_couleurs2.Controls.Add(this.lbl_risque_trop_tard_1);
			this.Panel_couleurs2.Controls.Add(this.lbl_risque_trop_tard_2);
			this.Panel_couleurs2.Controls.Add(this.txt_Delta_risque_trop_tard);
			this.Panel_couleurs2.Controls.Add(this.txt_Couleur_risque_trop_tard);
			this.Panel_couleurs2.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel_couleurs2.Location = new System.Drawing.Point(0, 82);
			this.Panel_couleurs2.Name = "Panel_couleurs2";
			this.Panel_couleurs2.Size = new System.Drawing.Size(690, 107);
			this.Panel_couleurs2.TabIndex = 39;
			//
			//txt_Couleur_utilisateur
			//
			this.txt_Couleur_utilisateur.Autoscaling = true;
			this.txt_Couleur_utilisateur.BoxWidth = 120;
			this.txt_Couleur_utilisateur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txt_Couleur_utilisateur.Location = new System.Drawing.Point(42, 77);
			this.txt_Couleur_utilisateur.MinValue = int.MinValue;
			this.txt_Couleur_utilisateur.Name = "txt_Couleur_utilisateur";
			this.txt_Couleur_utilisateur.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Couleur_utilisateur.RbtnImage");
			this.txt_Couleur_utilisateur.RbtnVisible = true;
			this.txt_Couleur_utilisateur.ReadOnly = true;
			this.txt_Couleur_utilisateur.ShowTooltipOnText = true;
			this.txt_Couleur_utilisateur.Size = new System.Drawing.Size(398, 20);
			this.txt_Couleur_utilisateur.TabIndex = 33;
			this.txt_Couleur_utilisateur.ToolTipLButton = "";
			this.txt_Couleur_utilisateur.ToolTipRButton = "";
			this.txt_Couleur_utilisateur.ToolTipRButton2 = "";
			//
			//pnl_Erreur_Inco
			//
			this.pnl_Erreur_Inco.Controls.Add(this.chk_Erreur_Position_Cycle);
			this.pnl_Erreur_Inco.Controls.Add(this.chk_Erreur_Position_Tache_Amont);
			this.pnl_Erreur_Inco.Controls.Add(this.chk_Erreur_Position_Date_Fin);
			this.pnl_Erreur_Inco.Controls.Add(this.chk_Erreur_Position_Date_Debut);
			this.pnl_Erreur_Inco.Controls.Add(this.chk_Erreur_Position_Trop_Tot);
			this.pnl_Erreur_Inco.Controls.Add(this.txt_Couleur_Erreur);
			this.pnl_Erreur_Inco.Controls.Add(this.lin_Alerte_Erreur);
			this.pnl_Erreur_Inco.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_Erreur_Inco.Location = new System.Drawing.Point(0, 189);
			this.pnl_Erreur_Inco.Name = "pnl_Erreur_Inco";
			this.pnl_Erreur_Inco.Size = new System.Drawing.Size(690, 185);
			this.pnl_Erreur_Inco.TabIndex = 40;
			//
			//chk_Erreur_Position_Cycle
			//
			this.chk_Erreur_Position_Cycle.AutoSize = true;
			this.chk_Erreur_Position_Cycle.Location = new System.Drawing.Point(42, 129);
			this.chk_Erreur_Position_Cycle.Name = "chk_Erreur_Position_Cycle";
			this.chk_Erreur_Position_Cycle.Size = new System.Drawing.Size(83, 17);
			this.chk_Erreur_Position_Cycle.TabIndex = 39;
			this.chk_Erreur_Position_Cycle.Text = "Erreur Cycle";
			this.chk_Erreur_Position_Cycle.UseVisualStyleBackColor = true;
			//
			//chk_Erreur_Position_Tache_Amont
			//
			this.chk_Erreur_Position_Tache_Amont.AutoSize = true;
			this.chk_Erreur_Position_Tache_Amont.Location = new System.Drawing.Point(42, 106);
			this.chk_Erreur_Position_Tache_Amont.Name = "chk_Erreur_Position_Tache_Amont";
			this.chk_Erreur_Position_Tache_Amont.Size = new System.Drawing.Size(126, 17);
			this.chk_Erreur_Position_Tache_Amont.TabIndex = 38;
			this.chk_Erreur_Position_Tache_Amont.Text = "Position tache Amont";
			this.chk_Erreur_Position_Tache_Amont.UseVisualStyleBackColor = true;
			//
			//chk_Erreur_Position_Date_Fin
			//
			this.chk_Erreur_Position_Date_Fin.AutoSize = true;
			this.chk_Erreur_Position_Date_Fin.Location = new System.Drawing.Point(42, 83);
			this.chk_Erreur_Position_Date_Fin.Name = "chk_Erreur_Position_Date_Fin";
			this.chk_Erreur_Position_Date_Fin.Size = new System.Drawing.Size(101, 17);
			this.chk_Erreur_Position_Date_Fin.TabIndex = 37;
			this.chk_Erreur_Position_Date_Fin.Text = "Position date fin";
			this.chk_Erreur_Position_Date_Fin.UseVisualStyleBackColor = true;
			//
			//chk_Erreur_Position_Date_Debut
			//
			this.chk_Erreur_Position_Date_Debut.AutoSize = true;
			this.chk_Erreur_Position_Date_Debut.Location = new System.Drawing.Point(42, 60);
			this.chk_Erreur_Position_Date_Debut.Name = "chk_Erreur_Position_Date_Debut";
			this.chk_Erreur_Position_Date_Debut.Size = new System.Drawing.Size(117, 17);
			this.chk_Erreur_Position_Date_Debut.TabIndex = 36;
			this.chk_Erreur_Position_Date_Debut.Text = "Position date début";
			this.chk_Erreur_Position_Date_Debut.UseVisualStyleBackColor = true;
			//
			//chk_Erreur_Position_Trop_Tot
			//
			this.chk_Erreur_Position_Trop_Tot.AutoSize = true;
			this.chk_Erreur_Position_Trop_Tot.Location = new System.Drawing.Point(42, 37);
			this.chk_Erreur_Position_Trop_Tot.Name = "chk_Erreur_Position_Trop_Tot";
			this.chk_Erreur_Position_Trop_Tot.Size = new System.Drawing.Size(99, 17);
			this.chk_Erreur_Position_Trop_Tot.TabIndex = 35;
			this.chk_Erreur_Position_Trop_Tot.Text = "Position trop tot";
			this.chk_Erreur_Position_Trop_Tot.UseVisualStyleBackColor = true;
			//
			//txt_Couleur_Notifications
			//
			this.txt_Couleur_Notifications.Autoscaling = true;
			this.txt_Couleur_Notifications.BoxWidth = 120;
			this.txt_Couleur_Notifications.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txt_Couleur_Notifications.Location = new System.Drawing.Point(42, 153);
			this.txt_Couleur_Notifications.MinValue = int.MinValue;
			this.txt_Couleur_Notifications.Name = "txt_Couleur_Notifications";
			this.txt_Couleur_Notifications.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Couleur_Notifications.RbtnImage");
			this.txt_Couleur_Notifications.RbtnVisible = true;
			this.txt_Couleur_Notifications.ReadOnly = true;
			this.txt_Couleur_Notifications.ShowTooltipOnText = true;
			this.txt_Couleur_Notifications.Size = new System.Drawing.Size(398, 20);
			this.txt_Couleur_Notifications.TabIndex = 35;
			this.txt_Couleur_Notifications.ToolTipLButton = "";
			this.txt_Couleur_Notifications.ToolTipRButton = "";
			this.txt_Couleur_Notifications.ToolTipRButton2 = "";
			//
			//pnl_Notification_Inco
			//
			this.pnl_Notification_Inco.Controls.Add(this.chk_Notification_Position_Deplanifier);
			this.pnl_Notification_Inco.Controls.Add(this.chk_Notification_Position_Verrou_Tache_Commencee);
			this.pnl_Notification_Inco.Controls.Add(this.chk_Notification_Position_Verrou_Chevauchement);
			this.pnl_Notification_Inco.Controls.Add(this.chk_Notification_Position_Tache_Amont);
			this.pnl_Notification_Inco.Controls.Add(this.chk_Notification_Position_Trop_Tot);
			this.pnl_Notification_Inco.Controls.Add(this.txt_Couleur_Notifications);
			this.pnl_Notification_Inco.Controls.Add(this.lin_Alerte_Notification);
			this.pnl_Notification_Inco.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_Notification_Inco.Location = new System.Drawing.Point(0, 374);
			this.pnl_Notification_Inco.Name = "pnl_Notification_Inco";
			this.pnl_Notification_Inco.Size = new System.Drawing.Size(690, 176);
			this.pnl_Notification_Inco.TabIndex = 41;
			//
			//chk_Notification_Position_Deplanifier
			//
			this.chk_Notification_Position_Deplanifier.AutoSize = true;
			this.chk_Notification_Position_Deplanifier.Location = new System.Drawing.Point(42, 130);
			this.chk_Notification_Position_Deplanifier.Name = "chk_Notification_Position_Deplanifier";
			this.chk_Notification_Position_Deplanifier.Size = new System.Drawing.Size(76, 17);
			this.chk_Notification_Position_Deplanifier.TabIndex = 44;
			this.chk_Notification_Position_Deplanifier.Text = "Déplanifier";
			this.chk_Notification_Position_Deplanifier.UseVisualStyleBackColor = true;
			//
			//chk_Notification_Position_Verrou_Tache_Commencee
			//
			this.chk_Notification_Position_Verrou_Tache_Commencee.AutoSize = true;
			this.chk_Notification_Position_Verrou_Tache_Commencee.Location = new System.Drawing.Point(42, 106);
			this.chk_Notification_Position_Verrou_Tache_Commencee.Name = "chk_Notification_Position_Verrou_Tache_Commencee";
			this.chk_Notification_Position_Verrou_Tache_Commencee.Size = new System.Drawing.Size(138, 17);
			this.chk_Notification_Position_Verrou_Tache_Commencee.TabIndex = 43;
			this.chk_Notification_Position_Verrou_Tache_Commencee.Text = "Déverrouillé Commencé";
			this.chk_Notification_Position_Verrou_Tache_Commencee.UseVisualStyleBackColor = true;
			//
			//chk_Notification_Position_Verrou_Chevauchement
			//
			this.chk_Notification_Position_Verrou_Chevauchement.AutoSize = true;
			this.chk_Notification_Position_Verrou_Chevauchement.Location = new System.Drawing.Point(42, 83);
			this.chk_Notification_Position_Verrou_Chevauchement.Name = "chk_Notification_Position_Verrou_Chevauchement";
			this.chk_Notification_Position_Verrou_Chevauchement.Size = new System.Drawing.Size(163, 17);
			this.chk_Notification_Position_Verrou_Chevauchement.TabIndex = 42;
			this.chk_Notification_Position_Verrou_Chevauchement.Text = "Déverrouillé Chevauchement";
			this.chk_Notification_Position_Verrou_Chevauchement.UseVisualStyleBackColor = true;
			//
			//chk_Notification_Position_Tache_Amont
			//
			this.chk_Notification_Position_Tache_Amont.AutoSize = true;
			this.chk_Notification_Position_Tache_Amont.Location = new System.Drawing.Point(42, 60);
			this.chk_Notification_Position_Tache_Amont.Name = "chk_Notification_Position_Tache_Amont";
			this.chk_Notification_Position_Tache_Amont.Size = new System.Drawing.Size(90, 17);
			this.chk_Notification_Position_Tache_Amont.TabIndex = 41;
			this.chk_Notification_Position_Tache_Amont.Text = "Tache Amont";
			this.chk_Notification_Position_Tache_Amont.UseVisualStyleBackColor = true;
			//
			//chk_Notification_Position_Trop_Tot
			//
			this.chk_Notification_Position_Trop_Tot.AutoSize = true;
			this.chk_Notification_Position_Trop_Tot.Location = new System.Drawing.Point(42, 37);
			this.chk_Notification_Position_Trop_Tot.Name = "chk_Notification_Position_Trop_Tot";
			this.chk_Notification_Position_Trop_Tot.Size = new System.Drawing.Size(99, 17);
			this.chk_Notification_Position_Trop_Tot.TabIndex = 40;
			this.chk_Notification_Position_Trop_Tot.Text = "Position trop tot";
			this.chk_Notification_Position_Trop_Tot.UseVisualStyleBackColor = true;
			//
			//lin_Alerte_Notification
			//
			this.lin_Alerte_Notification.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lin_Alerte_Notification.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lin_Alerte_Notification.Location = new System.Drawing.Point(6, 6);
			this.lin_Alerte_Notification.Name = "lin_Alerte_Notification";
			this.lin_Alerte_Notification.Size = new System.Drawing.Size(671, 25);
			this.lin_Alerte_Notification.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
			this.lin_Alerte_Notification.TabIndex = 31;
			this.lin_Alerte_Notification.TabStop = false;
			this.lin_Alerte_Notification.Text = "xxxNotification d'incohérence de postionnement possible";
			//
			//ctlConfigAlertes
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pnl_Notification_Inco);
			this.Controls.Add(this.pnl_Erreur_Inco);
			this.Controls.Add(this.Panel_couleurs2);
			this.Controls.Add(this.Panel_couleurs1);
			this.MinimumSize = new System.Drawing.Size(690, 550);
			this.Name = "ctlConfigAlertes";
			this.Size = new System.Drawing.Size(690, 550);
			this.Panel_couleurs1.ResumeLayout(false);
			this.Panel_couleurs1.PerformLayout();
			this.Panel_couleurs2.ResumeLayout(false);
			this.Panel_couleurs2.PerformLayout();
			this.pnl_Erreur_Inco.ResumeLayout(false);
			this.pnl_Erreur_Inco.PerformLayout();
			this.pnl_Notification_Inco.ResumeLayout(false);
			this.pnl_Notification_Inco.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
