using System;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmAdminDetailBase : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        //Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Forms
        //Elle peut être modifiée en utilisant le Concepteur Windows Forms.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdminDetailBase));
            this.Panel_bas = new System.Windows.Forms.Panel();
            this.btn_Fermer = new System.Windows.Forms.Button();
            this.btn_Fermer.Click += new System.EventHandler(this.btn_Fermer_Click);
            this.Ongr_Admin = new CalreVo.Controls.VSCustomTabControl();
            this.Ongr_Admin.Click += new System.EventHandler(this.Ongr_Admin_Click);
            this.ong_general = new CalreVo.Controls.VSCustomTabPage(this.components);
            this.ong_general.Resize += new System.EventHandler(this.ong_ListeX_Resize);
            this.grp_Verrou = new System.Windows.Forms.GroupBox();
            this.txt_UserVerrou = new CalreVo.Controls.VSTextBox();
            this.txt_DateVerrou = new CalreVo.Controls.VSTextBox();
            this.txt_Verrou = new CalreVo.Controls.VSTextBox();
            this.grp_InfoBase = new System.Windows.Forms.GroupBox();
            this.txt_DescriptionBase = new CalreVo.Controls.VSTextBox();
            this.txt_VersionBase = new CalreVo.Controls.VSTextBox();
            this.txt_NomBase = new CalreVo.Controls.VSTextBox();
            this.ong_sessions = new CalreVo.Controls.VSCustomTabPage(this.components);
            this.ong_sessions.Resize += new System.EventHandler(this.ong_ListeX_Resize);
            this.bar_Session = new System.Windows.Forms.ToolBar();
            this.bar_Session.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.bar_Sessions_Click);
            this.btn_bar_Session_Modifier = new System.Windows.Forms.ToolBarButton();
            this.ListImage_boutons = new System.Windows.Forms.ImageList(this.components);
            this.gri_ListeSession = new CalreVo.Controls.VSDataGrid();
            this.gri_ListeSession.DoubleClick += new CalreVo.Controls.VSCellPositionEventHandler(this.gri_ListeSession_DoubleClick);
            this.popr_ts_ListeSession = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pop_ts_ModifierSession = new System.Windows.Forms.ToolStripMenuItem();
            this.pop_ts_ModifierSession.Click += new System.EventHandler(this.pop_ts_modifierSession_Click);
            this.Panel3 = new System.Windows.Forms.Panel();
            this.dat_FiltreSessionDebut = new CalreVo.Controls.VSDateTimeBox();
            this.dat_FiltreSessionDebut.Validated += new System.EventHandler(this.dat_FiltreSessionDebut_Validated);
            this.btn_InitRechercherSession = new System.Windows.Forms.Button();
            this.btn_InitRechercherSession.Click += new System.EventHandler(this.btn_InitRechercherSession_Click);
            this.btn_RechercherSession = new System.Windows.Forms.Button();
            this.btn_RechercherSession.Click += new System.EventHandler(this.btn_RechercherSession_Click);
            this.chk_FiltreSessionErreur = new System.Windows.Forms.CheckBox();
            this.chk_FiltreSessionErreur.Click += new System.EventHandler(this.chk_FiltreSessionErreur_Click);
            this.txt_FiltreSessionId = new CalreVo.Controls.VSTextBox();
            this.dat_FiltreSessionFin = new CalreVo.Controls.VSDateTimeBox();
            this.dat_FiltreSessionFin.Validated += new System.EventHandler(this.dat_FiltreSessionFin_Validated);
            this.ong_infosbase = new CalreVo.Controls.VSCustomTabPage(this.components);
            this.ong_infosbase.Resize += new System.EventHandler(this.ong_ListeX_Resize);
            this.gri_ListeFichiers = new CalreVo.Controls.VSDataGrid();
            this.Panel8 = new System.Windows.Forms.Panel();
            this.btn_StatsImprimer = new System.Windows.Forms.Button();
            this.btn_StatsImprimer.Click += new System.EventHandler(this.btn_StatsImprimer_Click);
            this.Panel1 = new System.Windows.Forms.Panel();
            this.txt_InfoSize = new CalreVo.Controls.VSTextBox();
            this.lbl_Fichiers = new System.Windows.Forms.Label();
            this.VsLine5 = new CalreVo.Controls.VSLine();
            this.VsLine6 = new CalreVo.Controls.VSLine();
            this.VsLine2 = new CalreVo.Controls.VSLine();
            this.VsLine4 = new CalreVo.Controls.VSLine();
            this.VsLine1 = new CalreVo.Controls.VSLine();
            this.txt_InfoUnused = new CalreVo.Controls.VSTextBox();
            this.txt_InfoUnallocated = new CalreVo.Controls.VSTextBox();
            this.txt_InfoSize_Index = new CalreVo.Controls.VSTextBox();
            this.txt_InfoSize_Data = new CalreVo.Controls.VSTextBox();
            this.txt_InfoReserved = new CalreVo.Controls.VSTextBox();
            this.txt_InfoFileData = new CalreVo.Controls.VSTextBox();
            this.txt_InfoFileLog = new CalreVo.Controls.VSTextBox();
            this.VsLine3 = new CalreVo.Controls.VSLine();
            this.ong_infosTables = new CalreVo.Controls.VSCustomTabPage(this.components);
            this.ong_infosTables.Resize += new System.EventHandler(this.ong_ListeX_Resize);
            this.gri_ListeTables = new CalreVo.Controls.VSDataGrid();
            this.Panel9 = new System.Windows.Forms.Panel();
            this.btn_TablesImprimer = new System.Windows.Forms.Button();
            this.btn_TablesImprimer.Click += new System.EventHandler(this.btn_TablesImprimer_Click);
            this.ong_maintenance = new CalreVo.Controls.VSCustomTabPage(this.components);
            this.ong_maintenance.Resize += new System.EventHandler(this.ong_ListeX_Resize);
            this.btn_Maintenance = new System.Windows.Forms.Button();
            this.btn_Maintenance.Click += new System.EventHandler(this.btn_Maintenance_Click);
            this.lbl_Maintenance = new System.Windows.Forms.Label();
            this.btn_CompacterBase = new System.Windows.Forms.Button();
            this.btn_CompacterBase.Click += new System.EventHandler(this.btn_CompacterBase_Click);
            this.lbl_CompacterBase = new System.Windows.Forms.Label();
            this.chk_SupprLock = new System.Windows.Forms.CheckBox();
            this.chk_SupprLock.CheckedChanged += new System.EventHandler(this.chk_SupprLock_CheckedChanged);
            this.lbl_ModeEmploi = new System.Windows.Forms.Label();
            this.lbl_Warning = new System.Windows.Forms.Label();
            this.btn_SupprLock = new System.Windows.Forms.Button();
            this.btn_SupprLock.Click += new System.EventHandler(this.btn_SupprLock_Click);
            this.lbl_SupprLock = new System.Windows.Forms.Label();
            this.btn_EpurerSessions = new System.Windows.Forms.Button();
            this.btn_EpurerSessions.Click += new System.EventHandler(this.btn_EpurerSessions_Click);
            this.chk_Maintenance = new System.Windows.Forms.CheckBox();
            this.chk_Maintenance.CheckedChanged += new System.EventHandler(this.chk_Maintenance_CheckedChanged);
            this.lbl_PurgeHisto = new System.Windows.Forms.Label();
            this.bar_Statut = new System.Windows.Forms.StatusBar();
            this._PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            this._PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument1_PrintPage);
            this.Panel_bas.SuspendLayout();
            this.Ongr_Admin.SuspendLayout();
            this.ong_general.SuspendLayout();
            this.grp_Verrou.SuspendLayout();
            this.grp_InfoBase.SuspendLayout();
            this.ong_sessions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gri_ListeSession).BeginInit();
            this.popr_ts_ListeSession.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.ong_infosbase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gri_ListeFichiers).BeginInit();
            this.Panel8.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.ong_infosTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gri_ListeTables).BeginInit();
            this.Panel9.SuspendLayout();
            this.ong_maintenance.SuspendLayout();
            this.SuspendLayout();

            // Panel_bas
            // 
            this.Panel_bas.Controls.Add(this.btn_Fermer);
            this.Panel_bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_bas.Location = new System.Drawing.Point(0, 406);
            this.Panel_bas.Name = "Panel_bas";
            this.Panel_bas.Size = new System.Drawing.Size(757, 32);
            this.Panel_bas.TabIndex = 2;

            // btn_Fermer
            // 
            this.btn_Fermer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Fermer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Fermer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Fermer.Location = new System.Drawing.Point(669, 5);
            this.btn_Fermer.Name = "btn_Fermer";
            this.btn_Fermer.Size = new System.Drawing.Size(75, 23);
            this.btn_Fermer.TabIndex = 0;
            this.btn_Fermer.Text = "xxx";

            // Ongr_Admin
            // 
            this.Ongr_Admin.ColorTabManager = CalreVo.Controls.VSCustomTabControl.eTabColorManager.Lemon_Lime;
            this.Ongr_Admin.Controls.Add(this.ong_general);
            this.Ongr_Admin.Controls.Add(this.ong_sessions);
            this.Ongr_Admin.Controls.Add(this.ong_infosbase);
            this.Ongr_Admin.Controls.Add(this.ong_infosTables);
            this.Ongr_Admin.Controls.Add(this.ong_maintenance);
            this.Ongr_Admin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ongr_Admin.ItemSize = new System.Drawing.Size(0, 20);
            this.Ongr_Admin.Location = new System.Drawing.Point(0, 0);
            this.Ongr_Admin.Name = "Ongr_Admin";
            this.Ongr_Admin.Padding = new System.Drawing.Point(40, 0);
            this.Ongr_Admin.SelectedIndex = 0;
            this.Ongr_Admin.Size = new System.Drawing.Size(757, 390);
            this.Ongr_Admin.TabIndex = 3;
            this.Ongr_Admin.TabStyle = CalreVo.Controls.VSCustomTabControl.eTabStyle.StyleLinea;

            // ong_general
            // 
            this.ong_general.BackColor = System.Drawing.SystemColors.Control;
            this.ong_general.Controls.Add(this.grp_Verrou);
            this.ong_general.Controls.Add(this.grp_InfoBase);
            this.ong_general.Location = new System.Drawing.Point(4, 24);
            this.ong_general.Name = "ong_general";
            this.ong_general.Padding = new System.Windows.Forms.Padding(3);
            this.ong_general.Size = new System.Drawing.Size(749, 362);
            this.ong_general.TabIndex = 0;
            this.ong_general.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            this.ong_general.Text = "Général";

            // grp_Verrou
            // 
            this.grp_Verrou.Controls.Add(this.txt_UserVerrou);
            this.grp_Verrou.Controls.Add(this.txt_DateVerrou);
            this.grp_Verrou.Controls.Add(this.txt_Verrou);
            this.grp_Verrou.Location = new System.Drawing.Point(8, 147);
            this.grp_Verrou.Name = "grp_Verrou";
            this.grp_Verrou.Size = new System.Drawing.Size(497, 108);
            this.grp_Verrou.TabIndex = 5;
            this.grp_Verrou.TabStop = false;
            this.grp_Verrou.Text = "xxx";

            // txt_UserVerrou
            //
            this.txt_UserVerrou.Autoscaling = true;
            this.txt_UserVerrou.BoxBackColor = System.Drawing.Color.LemonChiffon;
            this.txt_UserVerrou.BoxWidth = 120;
            this.txt_UserVerrou.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_UserVerrou.LabelText = "Auteur du verrou";
            this.txt_UserVerrou.Location = new System.Drawing.Point(8, 71);
            this.txt_UserVerrou.MinValue = int.MinValue;
            this.txt_UserVerrou.Name = "txt_UserVerrou";
            this.txt_UserVerrou.ReadOnly = true;
            this.txt_UserVerrou.ShowTooltipOnText = true;
            this.txt_UserVerrou.Size = new System.Drawing.Size(281, 20);
            this.txt_UserVerrou.TabIndex = 5;
            this.txt_UserVerrou.ToolTipLButton = "";
            this.txt_UserVerrou.ToolTipRButton = "";
            this.txt_UserVerrou.ToolTipRButton2 = "";

            // txt_DateVerrou
            // 
            this.txt_DateVerrou.Autoscaling = true;
            this.txt_DateVerrou.BoxBackColor = System.Drawing.Color.LemonChiffon;
            this.txt_DateVerrou.BoxWidth = 120;
            this.txt_DateVerrou.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_DateVerrou.LabelText = "Date du verrou";
            this.txt_DateVerrou.Location = new System.Drawing.Point(8, 45);
            this.txt_DateVerrou.MinValue = int.MinValue;
            this.txt_DateVerrou.Name = "txt_DateVerrou";
            this.txt_DateVerrou.ReadOnly = true;
            this.txt_DateVerrou.ShowTooltipOnText = true;
            this.txt_DateVerrou.Size = new System.Drawing.Size(281, 20);
            this.txt_DateVerrou.TabIndex = 4;
            this.txt_DateVerrou.ToolTipLButton = "";
            this.txt_DateVerrou.ToolTipRButton = "";
            this.txt_DateVerrou.ToolTipRButton2 = "";

            // txt_Verrou
            // 
            this.txt_Verrou.Autoscaling = true;
            this.txt_Verrou.BoxBackColor = System.Drawing.Color.LemonChiffon;
            this.txt_Verrou.BoxWidth = 250;
            this.txt_Verrou.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Verrou.LabelText = "Verrou d\'accès";
            this.txt_Verrou.Location = new System.Drawing.Point(8, 19);
            this.txt_Verrou.MinValue = int.MinValue;
            this.txt_Verrou.Name = "txt_Verrou";
            this.txt_Verrou.ReadOnly = true;
            this.txt_Verrou.ShowTooltipOnText = true;
            this.txt_Verrou.Size = new System.Drawing.Size(411, 20);
            this.txt_Verrou.TabIndex = 3;
            this.txt_Verrou.ToolTipLButton = "";
            this.txt_Verrou.ToolTipRButton = "";
            this.txt_Verrou.ToolTipRButton2 = "";

            // grp_InfoBase
            // 
            this.grp_InfoBase.Controls.Add(this.txt_DescriptionBase);
            this.grp_InfoBase.Controls.Add(this.txt_VersionBase);
            this.grp_InfoBase.Controls.Add(this.txt_NomBase);
            this.grp_InfoBase.Location = new System.Drawing.Point(8, 15);
            this.grp_InfoBase.Name = "grp_InfoBase";
            this.grp_InfoBase.Size = new System.Drawing.Size(497, 117);
            this.grp_InfoBase.TabIndex = 4;
            this.grp_InfoBase.TabStop = false;
            this.grp_InfoBase.Text = "xxx";

            // txt_DescriptionBase
            // 
            this.txt_DescriptionBase.Autoscaling = true;
            this.txt_DescriptionBase.BoxWidth = 250;
            this.txt_DescriptionBase.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_DescriptionBase.LabelText = "Description de la base";
            this.txt_DescriptionBase.Location = new System.Drawing.Point(8, 45);
            this.txt_DescriptionBase.MinValue = int.MinValue;
            this.txt_DescriptionBase.Name = "txt_DescriptionBase";
            this.txt_DescriptionBase.ReadOnly = true;
            this.txt_DescriptionBase.ShowTooltipOnText = true;
            this.txt_DescriptionBase.Size = new System.Drawing.Size(411, 20);
            this.txt_DescriptionBase.TabIndex = 1;
            this.txt_DescriptionBase.ToolTipLButton = "";
            this.txt_DescriptionBase.ToolTipRButton = "";
            this.txt_DescriptionBase.ToolTipRButton2 = "";

            // txt_VersionBase
            // 
            this.txt_VersionBase.Autoscaling = true;
            this.txt_VersionBase.BoxBackColor = System.Drawing.Color.LemonChiffon;
            this.txt_VersionBase.BoxWidth = 60;
            this.txt_VersionBase.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_VersionBase.LabelText = "Version de la base";
            this.txt_VersionBase.Location = new System.Drawing.Point(8, 80);
            this.txt_VersionBase.MinValue = int.MinValue;
            this.txt_VersionBase.Name = "txt_VersionBase";
            this.txt_VersionBase.ReadOnly = true;
            this.txt_VersionBase.ShowTooltipOnText = true;
            this.txt_VersionBase.Size = new System.Drawing.Size(221, 20);
            this.txt_VersionBase.TabIndex = 2;
            this.txt_VersionBase.ToolTipLButton = "";
            this.txt_VersionBase.ToolTipRButton = "";
            this.txt_VersionBase.ToolTipRButton2 = "";

            // txt_NomBase
            // 
            this.txt_NomBase.Autoscaling = true;
            this.txt_NomBase.BoxBackColor = System.Drawing.Color.LemonChiffon;
            this.txt_NomBase.BoxWidth = 120;
            this.txt_NomBase.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_NomBase.LabelText = "Nom de la base";
            this.txt_NomBase.Location = new System.Drawing.Point(8, 19);
            this.txt_NomBase.MinValue = int.MinValue;
            this.txt_NomBase.Name = "txt_NomBase";
            this.txt_NomBase.ReadOnly = true;
            this.txt_NomBase.ShowTooltipOnText = true;
            this.txt_NomBase.Size = new System.Drawing.Size(281, 20);
            this.txt_NomBase.TabIndex = 0;
            this.txt_NomBase.ToolTipLButton = "";
            this.txt_NomBase.ToolTipRButton = "";
            this.txt_NomBase.ToolTipRButton2 = "";

            // ong_sessions
            // 
            this.ong_sessions.Controls.Add(this.bar_Session);
            this.ong_sessions.Controls.Add(this.gri_ListeSession);
            this.ong_sessions.Controls.Add(this.Panel3);
            this.ong_sessions.Location = new System.Drawing.Point(4, 24);
            this.ong_sessions.Name = "ong_sessions";
            this.ong_sessions.Size = new System.Drawing.Size(749, 362);
            this.ong_sessions.TabIndex = 1;
            this.ong_sessions.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            this.ong_sessions.Text = "Sessions";
            this.ong_sessions.UseVisualStyleBackColor = true;

            // bar_Session
            // 
            this.bar_Session.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bar_Session.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.bar_Session.AutoSize = false;
            this.bar_Session.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bar_Session.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.btn_bar_Session_Modifier});
            this.bar_Session.ButtonSize = new System.Drawing.Size(16, 16);
            this.bar_Session.Divider = false;
            this.bar_Session.Dock = System.Windows.Forms.DockStyle.None;
            this.bar_Session.DropDownArrows = true;
            this.bar_Session.ImageList = this.ListImage_boutons;
            this.bar_Session.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bar_Session.Location = new System.Drawing.Point(685, 66);
            this.bar_Session.Name = "bar_Session";
            this.bar_Session.ShowToolTips = true;
            this.bar_Session.Size = new System.Drawing.Size(27, 24);
            this.bar_Session.TabIndex = 12;

            // btn_bar_Session_Modifier
            // 
            this.btn_bar_Session_Modifier.ImageIndex = 1;
            this.btn_bar_Session_Modifier.Name = "btn_bar_Session_Modifier";
            this.btn_bar_Session_Modifier.ToolTipText = "Consulter une session";

            // ListImage_boutons
            // 
            this.ListImage_boutons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListImage_boutons.ImageStream")));
            this.ListImage_boutons.TransparentColor = System.Drawing.Color.Transparent;
            this.ListImage_boutons.Images.SetKeyName(0, "");
            this.ListImage_boutons.Images.SetKeyName(1, "");
            this.ListImage_boutons.Images.SetKeyName(2, "");

            // gri_ListeSession
            // 
            this.gri_ListeSession.AlternatingBackColor = System.Drawing.Color.Lavender;
            this.gri_ListeSession.BackColor = System.Drawing.Color.White;
            this.gri_ListeSession.BackgroundColor = System.Drawing.Color.White;
            this.gri_ListeSession.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gri_ListeSession.CaptionBackColor = System.Drawing.Color.DarkTurquoise;
            this.gri_ListeSession.CaptionFont = new System.Drawing.Font("Verdana", 11.25F);
            this.gri_ListeSession.CaptionForeColor = System.Drawing.SystemColors.WindowText;
            this.gri_ListeSession.ContextMenuStrip = this.popr_ts_ListeSession;
            this.gri_ListeSession.DataMember = "";
            this.gri_ListeSession.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gri_ListeSession.ExportColumnHeaders = true;
            this.gri_ListeSession.ExportLinesStepMessage = "Transfert des lignes #1 à #2";
            this.gri_ListeSession.ExportStartStepMessage = "Ouverture du tableur";
            this.gri_ListeSession.ExportWriteStepMessage = "Enregistrement du fichier sur disque dur";
            this.gri_ListeSession.ExportZeroValueVisible = true;
            this.gri_ListeSession.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.gri_ListeSession.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.gri_ListeSession.Location = new System.Drawing.Point(0, 66);
            this.gri_ListeSession.Name = "gri_ListeSession";
            this.gri_ListeSession.PreferredColumnWidth = 50;
            this.gri_ListeSession.PreferredRowHeight = 15;
            this.gri_ListeSession.ReadOnly = true;
            this.gri_ListeSession.RowHeaderWidth = 30;
            this.gri_ListeSession.RowSelectionBackColor = System.Drawing.Color.LightBlue;
            this.gri_ListeSession.RowSelectionEnabled = false;
            this.gri_ListeSession.RowSelectionForeColor = System.Drawing.Color.Black;
            this.gri_ListeSession.SelectionBackColor = System.Drawing.Color.SteelBlue;
            this.gri_ListeSession.SelectionForeColor = System.Drawing.Color.White;
            this.gri_ListeSession.Size = new System.Drawing.Size(749, 296);
            this.gri_ListeSession.TabIndex = 11;
            this.gri_ListeSession.TabStop = false;

            // popr_ts_ListeSession
            // 
            this.popr_ts_ListeSession.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.popr_ts_ListeSession.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pop_ts_ModifierSession});
            this.popr_ts_ListeSession.Name = "popr_ts_ListeSession";
            this.popr_ts_ListeSession.Size = new System.Drawing.Size(229, 28);

            // pop_ts_ModifierSession
            // 
            this.pop_ts_ModifierSession.MergeIndex = 0;
            this.pop_ts_ModifierSession.Name = "pop_ts_ModifierSession";
            this.pop_ts_ModifierSession.Size = new System.Drawing.Size(228, 24);
            this.pop_ts_ModifierSession.Text = "&Consulter une session...";

            // Panel3
            // 
            this.Panel3.Controls.Add(this.dat_FiltreSessionDebut);
            this.Panel3.Controls.Add(this.btn_InitRechercherSession);
            this.Panel3.Controls.Add(this.btn_RechercherSession);
            this.Panel3.Controls.Add(this.chk_FiltreSessionErreur);
            this.Panel3.Controls.Add(this.txt_FiltreSessionId);
            this.Panel3.Controls.Add(this.dat_FiltreSessionFin);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel3.Location = new System.Drawing.Point(0, 0);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(749, 66);
            this.Panel3.TabIndex = 1;

            // dat_FiltreSessionDebut
            // 
            this.dat_FiltreSessionDebut.Creneau = ((short)(30));
            this.dat_FiltreSessionDebut.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dat_FiltreSessionDebut.LabelText = "Sessions du :";
            this.dat_FiltreSessionDebut.LabelUnderLine = false;
            this.dat_FiltreSessionDebut.Location = new System.Drawing.Point(280, 8);
            this.dat_FiltreSessionDebut.Name = "dat_FiltreSessionDebut";
            this.dat_FiltreSessionDebut.Size = new System.Drawing.Size(187, 20);
            this.dat_FiltreSessionDebut.TabIndex = 6;
            this.dat_FiltreSessionDebut.TimeBtnVisible = true;

            // btn_InitRechercherSession
            // 
            this.btn_InitRechercherSession.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_InitRechercherSession.BackgroundImage")));
            this.btn_InitRechercherSession.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_InitRechercherSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.0f);
            this.btn_InitRechercherSession.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_InitRechercherSession.Location = new System.Drawing.Point(217, 8);
            this.btn_InitRechercherSession.Name = "btn_InitRechercherSession";
            this.btn_InitRechercherSession.Size = new System.Drawing.Size(20, 20);
            this.btn_InitRechercherSession.TabIndex = 5;

            // btn_RechercherSession
            // 
            this.btn_RechercherSession.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_RechercherSession.BackgroundImage")));
            this.btn_RechercherSession.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RechercherSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.0f);
            this.btn_RechercherSession.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_RechercherSession.Location = new System.Drawing.Point(193, 8);
            this.btn_RechercherSession.Name = "btn_RechercherSession";
            this.btn_RechercherSession.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_RechercherSession.Size = new System.Drawing.Size(20, 20);
            this.btn_RechercherSession.TabIndex = 4;

            // chk_FiltreSessionErreur
            // 
            this.chk_FiltreSessionErreur.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_FiltreSessionErreur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_FiltreSessionErreur.Location = new System.Drawing.Point(16, 34);
            this.chk_FiltreSessionErreur.Name = "chk_FiltreSessionErreur";
            this.chk_FiltreSessionErreur.Size = new System.Drawing.Size(272, 21);
            this.chk_FiltreSessionErreur.TabIndex = 8;
            this.chk_FiltreSessionErreur.Text = "Voir uniquement les sessions en erreur";

            // txt_FiltreSessionId
            // 
            this.txt_FiltreSessionId.Autoscaling = true;
            this.txt_FiltreSessionId.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_FiltreSessionId.BoxVisible = true;
            this.txt_FiltreSessionId.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_FiltreSessionId.LabelText = "Id Session";
            this.txt_FiltreSessionId.LabelUnderLine = false;
            this.txt_FiltreSessionId.Location = new System.Drawing.Point(16, 8);
            this.txt_FiltreSessionId.MaxLength = 99;
            this.txt_FiltreSessionId.MaxValue = 1000000000;
            this.txt_FiltreSessionId.Name = "txt_FiltreSessionId";
            this.txt_FiltreSessionId.ShowTooltipOnText = true;
            this.txt_FiltreSessionId.Size = new System.Drawing.Size(168, 20);
            this.txt_FiltreSessionId.TabIndex = 1;
            this.txt_FiltreSessionId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_FiltreSessionId.ToolTipLButton = "";
            this.txt_FiltreSessionId.ToolTipRButton = "";
            this.txt_FiltreSessionId.ToolTipRButton2 = "";

            // dat_FiltreSessionFin
            // 
            this.dat_FiltreSessionFin.Creneau = ((short)(30));
            this.dat_FiltreSessionFin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dat_FiltreSessionFin.LabelText = "au :";
            this.dat_FiltreSessionFin.LabelUnderLine = false;
            this.dat_FiltreSessionFin.Location = new System.Drawing.Point(489, 8);
            this.dat_FiltreSessionFin.Name = "dat_FiltreSessionFin";
            this.dat_FiltreSessionFin.Size = new System.Drawing.Size(172, 20);
            this.dat_FiltreSessionFin.TabIndex = 7;
            this.dat_FiltreSessionFin.TimeBtnVisible = true;

            // ong_infosbase
            // 
            this.ong_infosbase.Controls.Add(this.gri_ListeFichiers);
            this.ong_infosbase.Controls.Add(this.Panel8);
            this.ong_infosbase.Controls.Add(this.Panel1);
            this.ong_infosbase.Location = new System.Drawing.Point(4, 24);
            this.ong_infosbase.Name = "ong_infosbase";
            this.ong_infosbase.Size = new System.Drawing.Size(749, 362);
            this.ong_infosbase.TabIndex = 2;
            this.ong_infosbase.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            this.ong_infosbase.Text = "Infos base";
            this.ong_infosbase.UseVisualStyleBackColor = true;

            // gri_ListeFichiers
            // 
            this.gri_ListeFichiers.AlternatingBackColor = System.Drawing.Color.Lavender;
            this.gri_ListeFichiers.BackColor = System.Drawing.Color.White;
            this.gri_ListeFichiers.BackgroundColor = System.Drawing.Color.White;
            this.gri_ListeFichiers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gri_ListeFichiers.CaptionBackColor = System.Drawing.Color.LightYellow;
            this.gri_ListeFichiers.CaptionFont = new System.Drawing.Font("Verdana", 11.25F);
            this.gri_ListeFichiers.CaptionForeColor = System.Drawing.SystemColors.WindowText;
            this.gri_ListeFichiers.DataMember = "";
            this.gri_ListeFichiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gri_ListeFichiers.ExportColumnHeaders = true;
            this.gri_ListeFichiers.ExportLinesStepMessage = "Transfert des lignes #1 à #2";
            this.gri_ListeFichiers.ExportStartStepMessage = "Ouverture du tableur";
            this.gri_ListeFichiers.ExportWriteStepMessage = "Enregistrement du fichier sur disque dur";
            this.gri_ListeFichiers.ExportZeroValueVisible = true;
            this.gri_ListeFichiers.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.gri_ListeFichiers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.gri_ListeFichiers.Location = new System.Drawing.Point(0, 184);
            this.gri_ListeFichiers.Name = "gri_ListeFichiers";
            this.gri_ListeFichiers.PreferredColumnWidth = 50;
            this.gri_ListeFichiers.PreferredRowHeight = 15;
            this.gri_ListeFichiers.ReadOnly = true;
            this.gri_ListeFichiers.RowHeaderWidth = 30;
            this.gri_ListeFichiers.RowSelectionBackColor = System.Drawing.Color.LightBlue;
            this.gri_ListeFichiers.RowSelectionEnabled = false;
            this.gri_ListeFichiers.RowSelectionForeColor = System.Drawing.Color.Black;
            this.gri_ListeFichiers.SelectionBackColor = System.Drawing.Color.SteelBlue;
            this.gri_ListeFichiers.SelectionForeColor = System.Drawing.Color.White;
            this.gri_ListeFichiers.Size = new System.Drawing.Size(749, 146);
            this.gri_ListeFichiers.TabIndex = 7;
            this.gri_ListeFichiers.TabStop = false;

            // Panel8
            // 
            this.Panel8.Controls.Add(this.btn_StatsImprimer);
            this.Panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel8.Location = new System.Drawing.Point(0, 330);
            this.Panel8.Name = "Panel8";
            this.Panel8.Size = new System.Drawing.Size(749, 32);
            this.Panel8.TabIndex = 8;

            // btn_StatsImprimer
            // 
            this.btn_StatsImprimer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_StatsImprimer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_StatsImprimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_StatsImprimer.Location = new System.Drawing.Point(660, 5);
            this.btn_StatsImprimer.Name = "btn_StatsImprimer";
            this.btn_StatsImprimer.Size = new System.Drawing.Size(72, 23);
            this.btn_StatsImprimer.TabIndex = 17;
            this.btn_StatsImprimer.Text = "Imprimer";

            // Panel1
            // 
            this.Panel1.Controls.Add(this.txt_InfoSize);
            this.Panel1.Controls.Add(this.lbl_Fichiers);
            this.Panel1.Controls.Add(this.VsLine5);
            this.Panel1.Controls.Add(this.VsLine6);
            this.Panel1.Controls.Add(this.VsLine2);
            this.Panel1.Controls.Add(this.VsLine4);
            this.Panel1.Controls.Add(this.VsLine1);
            this.Panel1.Controls.Add(this.txt_InfoUnused);
            this.Panel1.Controls.Add(this.txt_InfoUnallocated);
            this.Panel1.Controls.Add(this.txt_InfoSize_Index);
            this.Panel1.Controls.Add(this.txt_InfoSize_Data);
            this.Panel1.Controls.Add(this.txt_InfoReserved);
            this.Panel1.Controls.Add(this.txt_InfoFileData);
            this.Panel1.Controls.Add(this.txt_InfoFileLog);
            this.Panel1.Controls.Add(this.VsLine3);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(749, 184);
            this.Panel1.TabIndex = 6;

            // txt_InfoSize
            // 
            this.txt_InfoSize.Autoscaling = true;
            this.txt_InfoSize.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_InfoSize.BoxVisible = true;
            this.txt_InfoSize.DecimalDigits = 3;
            this.txt_InfoSize.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_InfoSize.LabelText = "Taille base";
            this.txt_InfoSize.Location = new System.Drawing.Point(8, 112);
            this.txt_InfoSize.MinValue = int.MinValue;
            this.txt_InfoSize.Name = "txt_InfoSize";
            this.txt_InfoSize.ReadOnly = true;
            this.txt_InfoSize.RightUnit = "Ko";
            this.txt_InfoSize.ShowTooltipOnText = true;
            this.txt_InfoSize.Size = new System.Drawing.Size(152, 20);
            this.txt_InfoSize.TabIndex = 6;
            this.txt_InfoSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_InfoSize.ThousandsVisible = true;
            this.txt_InfoSize.ToolTipLButton = "";
            this.txt_InfoSize.ToolTipRButton = "";
            this.txt_InfoSize.ToolTipRButton2 = "";
            this.txt_InfoSize.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;

            // lbl_Fichiers
            // 
            this.lbl_Fichiers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Fichiers.Location = new System.Drawing.Point(200, 56);
            this.lbl_Fichiers.Name = "lbl_Fichiers";
            this.lbl_Fichiers.Size = new System.Drawing.Size(56, 16);
            this.lbl_Fichiers.TabIndex = 16;
            this.lbl_Fichiers.Text = "Fichiers :";

            // VsLine5
            // 
            this.VsLine5.Location = new System.Drawing.Point(536, 48);
            this.VsLine5.Name = "VsLine5";
            this.VsLine5.Size = new System.Drawing.Size(24, 16);
            this.VsLine5.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.VsLine5.TabIndex = 15;
            this.VsLine5.TabStop = false;

            // VsLine6
            // 
            this.VsLine6.Location = new System.Drawing.Point(560, 16);
            this.VsLine6.Name = "VsLine6";
            this.VsLine6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.VsLine6.Size = new System.Drawing.Size(4, 88);
            this.VsLine6.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.VsLine6.TabIndex = 14;
            this.VsLine6.TabStop = false;

            // VsLine2
            // 
            this.VsLine2.Location = new System.Drawing.Point(352, 80);
            this.VsLine2.Name = "VsLine2";
            this.VsLine2.Size = new System.Drawing.Size(24, 16);
            this.VsLine2.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.VsLine2.TabIndex = 13;
            this.VsLine2.TabStop = false;

            // VsLine4
            // 
            this.VsLine4.Location = new System.Drawing.Point(376, 48);
            this.VsLine4.Name = "VsLine4";
            this.VsLine4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.VsLine4.Size = new System.Drawing.Size(4, 88);
            this.VsLine4.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.VsLine4.TabIndex = 12;
            this.VsLine4.TabStop = false;

            // VsLine1
            // 
            this.VsLine1.Location = new System.Drawing.Point(160, 112);
            this.VsLine1.Name = "VsLine1";
            this.VsLine1.Size = new System.Drawing.Size(24, 16);
            this.VsLine1.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.VsLine1.TabIndex = 11;
            this.VsLine1.TabStop = false;

            // txt_InfoUnused
            // 
            this.txt_InfoUnused.Autoscaling = true;
            this.txt_InfoUnused.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_InfoUnused.BoxVisible = true;
            this.txt_InfoUnused.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_InfoUnused.LabelText = "Non utilisé";
            this.txt_InfoUnused.Location = new System.Drawing.Point(576, 80);
            this.txt_InfoUnused.MinValue = int.MinValue;
            this.txt_InfoUnused.Name = "txt_InfoUnused";
            this.txt_InfoUnused.ReadOnly = true;
            this.txt_InfoUnused.RightUnit = "Ko";
            this.txt_InfoUnused.ShowTooltipOnText = true;
            this.txt_InfoUnused.Size = new System.Drawing.Size(152, 20);
            this.txt_InfoUnused.TabIndex = 10;
            this.txt_InfoUnused.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_InfoUnused.ThousandsVisible = true;
            this.txt_InfoUnused.ToolTipLButton = "";
            this.txt_InfoUnused.ToolTipRButton = "";
            this.txt_InfoUnused.ToolTipRButton2 = "";

            // txt_InfoUnallocated
            // 
            this.txt_InfoUnallocated.Autoscaling = true;
            this.txt_InfoUnallocated.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_InfoUnallocated.BoxVisible = true;
            this.txt_InfoUnallocated.DecimalDigits = 3;
            this.txt_InfoUnallocated.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_InfoUnallocated.LabelText = "Non alloué";
            this.txt_InfoUnallocated.Location = new System.Drawing.Point(384, 112);
            this.txt_InfoUnallocated.MinValue = int.MinValue;
            this.txt_InfoUnallocated.Name = "txt_InfoUnallocated";
            this.txt_InfoUnallocated.ReadOnly = true;
            this.txt_InfoUnallocated.RightUnit = "Ko";
            this.txt_InfoUnallocated.ShowTooltipOnText = true;
            this.txt_InfoUnallocated.Size = new System.Drawing.Size(152, 20);
            this.txt_InfoUnallocated.TabIndex = 9;
            this.txt_InfoUnallocated.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_InfoUnallocated.ThousandsVisible = true;
            this.txt_InfoUnallocated.ToolTipLButton = "";
            this.txt_InfoUnallocated.ToolTipRButton = "";
            this.txt_InfoUnallocated.ToolTipRButton2 = "";

            // txt_InfoSize_Index
            // 
            this.txt_InfoSize_Index.Autoscaling = true;
            this.txt_InfoSize_Index.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_InfoSize_Index.BoxVisible = true;
            this.txt_InfoSize_Index.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_InfoSize_Index.LabelText = "Index";
            this.txt_InfoSize_Index.Location = new System.Drawing.Point(576, 48);
            this.txt_InfoSize_Index.MinValue = int.MinValue;
            this.txt_InfoSize_Index.Name = "txt_InfoSize_Index";
            this.txt_InfoSize_Index.ReadOnly = true;
            this.txt_InfoSize_Index.RightUnit = "Ko";
            this.txt_InfoSize_Index.ShowTooltipOnText = true;
            this.txt_InfoSize_Index.Size = new System.Drawing.Size(152, 20);
            this.txt_InfoSize_Index.TabIndex = 8;
            this.txt_InfoSize_Index.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_InfoSize_Index.ThousandsVisible = true;
            this.txt_InfoSize_Index.ToolTipLButton = "";
            this.txt_InfoSize_Index.ToolTipRButton = "";
            this.txt_InfoSize_Index.ToolTipRButton2 = "";
            this.txt_InfoSize_Index.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;

            // txt_InfoSize_Data
            // 
            this.txt_InfoSize_Data.Autoscaling = true;
            this.txt_InfoSize_Data.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_InfoSize_Data.BoxVisible = true;
            this.txt_InfoSize_Data.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_InfoSize_Data.LabelText = "Données";
            this.txt_InfoSize_Data.Location = new System.Drawing.Point(576, 16);
            this.txt_InfoSize_Data.MinValue = int.MinValue;
            this.txt_InfoSize_Data.Name = "txt_InfoSize_Data";
            this.txt_InfoSize_Data.ReadOnly = true;
            this.txt_InfoSize_Data.RightUnit = "Ko";
            this.txt_InfoSize_Data.ShowTooltipOnText = true;
            this.txt_InfoSize_Data.Size = new System.Drawing.Size(152, 20);
            this.txt_InfoSize_Data.TabIndex = 7;
            this.txt_InfoSize_Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_InfoSize_Data.ThousandsVisible = true;
            this.txt_InfoSize_Data.ToolTipLButton = "";
            this.txt_InfoSize_Data.ToolTipRButton = "";
            this.txt_InfoSize_Data.ToolTipRButton2 = "";
            this.txt_InfoSize_Data.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;

            // txt_InfoReserved
            // 
            this.txt_InfoReserved.Autoscaling = true;
            this.txt_InfoReserved.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_InfoReserved.BoxText = "0";
            this.txt_InfoReserved.BoxVisible = true;
            this.txt_InfoReserved.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_InfoReserved.LabelText = "Alloué";
            this.txt_InfoReserved.Location = new System.Drawing.Point(384, 48);
            this.txt_InfoReserved.MinValue = int.MinValue;
            this.txt_InfoReserved.Name = "txt_InfoReserved";
            this.txt_InfoReserved.ReadOnly = true;
            this.txt_InfoReserved.RightUnit = "Ko";
            this.txt_InfoReserved.ShowTooltipOnText = true;
            this.txt_InfoReserved.Size = new System.Drawing.Size(152, 20);
            this.txt_InfoReserved.TabIndex = 6;
            this.txt_InfoReserved.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_InfoReserved.ThousandsVisible = true;
            this.txt_InfoReserved.ToolTipLButton = "";
            this.txt_InfoReserved.ToolTipRButton = "";
            this.txt_InfoReserved.ToolTipRButton2 = "";
            this.txt_InfoReserved.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;

            // txt_InfoFileData
            // 
            this.txt_InfoFileData.Autoscaling = true;
            this.txt_InfoFileData.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_InfoFileData.BoxVisible = true;
            this.txt_InfoFileData.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_InfoFileData.LabelText = "Data";
            this.txt_InfoFileData.Location = new System.Drawing.Point(200, 80);
            this.txt_InfoFileData.MinValue = int.MinValue;
            this.txt_InfoFileData.Name = "txt_InfoFileData";
            this.txt_InfoFileData.ReadOnly = true;
            this.txt_InfoFileData.RightUnit = "Ko";
            this.txt_InfoFileData.ShowTooltipOnText = true;
            this.txt_InfoFileData.Size = new System.Drawing.Size(152, 20);
            this.txt_InfoFileData.TabIndex = 10;
            this.txt_InfoFileData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_InfoFileData.ThousandsVisible = true;
            this.txt_InfoFileData.ToolTipLButton = "";
            this.txt_InfoFileData.ToolTipRButton = "";
            this.txt_InfoFileData.ToolTipRButton2 = "";

            // txt_InfoFileLog
            // 
            this.txt_InfoFileLog.Autoscaling = true;
            this.txt_InfoFileLog.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_InfoFileLog.BoxVisible = true;
            this.txt_InfoFileLog.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_InfoFileLog.LabelText = "Log";
            this.txt_InfoFileLog.Location = new System.Drawing.Point(200, 144);
            this.txt_InfoFileLog.MinValue = int.MinValue;
            this.txt_InfoFileLog.Name = "txt_InfoFileLog";
            this.txt_InfoFileLog.ReadOnly = true;
            this.txt_InfoFileLog.RightUnit = "Ko";
            this.txt_InfoFileLog.ShowTooltipOnText = true;
            this.txt_InfoFileLog.Size = new System.Drawing.Size(152, 20);
            this.txt_InfoFileLog.TabIndex = 10;
            this.txt_InfoFileLog.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_InfoFileLog.ThousandsVisible = true;
            this.txt_InfoFileLog.ToolTipLButton = "";
            this.txt_InfoFileLog.ToolTipRButton = "";
            this.txt_InfoFileLog.ToolTipRButton2 = "";

            // VsLine3
            // 
            this.VsLine3.Location = new System.Drawing.Point(184, 56);
            this.VsLine3.Name = "VsLine3";
            this.VsLine3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.VsLine3.Size = new System.Drawing.Size(4, 112);
            this.VsLine3.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.VsLine3.TabIndex = 11;
            this.VsLine3.TabStop = false;

            // ong_infosTables
            // 
            this.ong_infosTables.Controls.Add(this.gri_ListeTables);
            this.ong_infosTables.Controls.Add(this.Panel9);
            this.ong_infosTables.Location = new System.Drawing.Point(4, 24);
            this.ong_infosTables.Name = "ong_infosTables";
            this.ong_infosTables.Size = new System.Drawing.Size(749, 362);
            this.ong_infosTables.TabIndex = 3;
            this.ong_infosTables.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            this.ong_infosTables.Text = "Infos Tables";
            this.ong_infosTables.UseVisualStyleBackColor = true;

            // gri_ListeTables
            // 
            this.gri_ListeTables.AlternatingBackColor = System.Drawing.Color.Lavender;
            this.gri_ListeTables.BackColor = System.Drawing.Color.White;
            this.gri_ListeTables.BackgroundColor = System.Drawing.Color.White;
            this.gri_ListeTables.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gri_ListeTables.CaptionBackColor = System.Drawing.Color.LightYellow;
            this.gri_ListeTables.CaptionFont = new System.Drawing.Font("Verdana", 11.25F);
            this.gri_ListeTables.CaptionForeColor = System.Drawing.SystemColors.WindowText;
            this.gri_ListeTables.DataMember = "";
            this.gri_ListeTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gri_ListeTables.ExportColumnHeaders = true;
            this.gri_ListeTables.ExportLinesStepMessage = "Transfert des lignes #1 à #2";
            this.gri_ListeTables.ExportStartStepMessage = "Ouverture du tableur";
            this.gri_ListeTables.ExportWriteStepMessage = "Enregistrement du fichier sur disque dur";
            this.gri_ListeTables.ExportZeroValueVisible = true;
            this.gri_ListeTables.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.gri_ListeTables.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.gri_ListeTables.Location = new System.Drawing.Point(0, 0);
            this.gri_ListeTables.Name = "gri_ListeTables";
            this.gri_ListeTables.PreferredColumnWidth = 50;
            this.gri_ListeTables.PreferredRowHeight = 15;
            this.gri_ListeTables.ReadOnly = true;
            this.gri_ListeTables.RowHeaderWidth = 30;
            this.gri_ListeTables.RowSelectionBackColor = System.Drawing.Color.LightBlue;
            this.gri_ListeTables.RowSelectionEnabled = false;
            this.gri_ListeTables.RowSelectionForeColor = System.Drawing.Color.Black;
            this.gri_ListeTables.SelectionBackColor = System.Drawing.Color.SteelBlue;
            this.gri_ListeTables.SelectionForeColor = System.Drawing.Color.White;
            this.gri_ListeTables.Size = new System.Drawing.Size(749, 330);
            this.gri_ListeTables.TabIndex = 10;
            this.gri_ListeTables.TabStop = false;

            // Panel9
            // 
            this.Panel9.Controls.Add(this.btn_TablesImprimer);
            this.Panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel9.Location = new System.Drawing.Point(0, 330);
            this.Panel9.Name = "Panel9";
            this.Panel9.Size = new System.Drawing.Size(749, 32);
            this.Panel9.TabIndex = 9;

            // btn_TablesImprimer
            // 
            this.btn_TablesImprimer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_TablesImprimer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_TablesImprimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_TablesImprimer.Location = new System.Drawing.Point(660, 5);
            this.btn_TablesImprimer.Name = "btn_TablesImprimer";
            this.btn_TablesImprimer.Size = new System.Drawing.Size(72, 23);
            this.btn_TablesImprimer.TabIndex = 17;
            this.btn_TablesImprimer.Text = "Imprimer";

            // ong_maintenance
            // 
            this.ong_maintenance.Controls.Add(this.btn_Maintenance);
            this.ong_maintenance.Controls.Add(this.lbl_Maintenance);
            this.ong_maintenance.Controls.Add(this.btn_CompacterBase);
            this.ong_maintenance.Controls.Add(this.lbl_CompacterBase);
            this.ong_maintenance.Controls.Add(this.chk_SupprLock);
            this.ong_maintenance.Controls.Add(this.lbl_ModeEmploi);
            this.ong_maintenance.Controls.Add(this.lbl_Warning);
            this.ong_maintenance.Controls.Add(this.btn_SupprLock);
            this.ong_maintenance.Controls.Add(this.lbl_SupprLock);
            this.ong_maintenance.Controls.Add(this.btn_EpurerSessions);
            this.ong_maintenance.Controls.Add(this.chk_Maintenance);
            this.ong_maintenance.Controls.Add(this.lbl_PurgeHisto);
            this.ong_maintenance.Location = new System.Drawing.Point(4, 24);
            this.ong_maintenance.Name = "ong_maintenance";
            this.ong_maintenance.Size = new System.Drawing.Size(749, 362);
            this.ong_maintenance.TabIndex = 4;
            this.ong_maintenance.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            this.ong_maintenance.Text = "Maintenance";
            this.ong_maintenance.UseVisualStyleBackColor = true;

            // btn_Maintenance
            // 
            this.btn_Maintenance.Enabled = false;
            this.btn_Maintenance.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Maintenance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn_Maintenance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Maintenance.Location = new System.Drawing.Point(32, 117);
            this.btn_Maintenance.Name = "btn_Maintenance";
            this.btn_Maintenance.Size = new System.Drawing.Size(248, 23);
            this.btn_Maintenance.TabIndex = 6;
            this.btn_Maintenance.Text = "Maintenance";

            // lbl_Maintenance
            // 
            this.lbl_Maintenance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Maintenance.Location = new System.Drawing.Point(286, 122);
            this.lbl_Maintenance.Name = "lbl_Maintenance";
            this.lbl_Maintenance.Size = new System.Drawing.Size(405, 24);
            this.lbl_Maintenance.TabIndex = 7;
            this.lbl_Maintenance.Text = "xxx";

            // btn_CompacterBase
            // 
            this.btn_CompacterBase.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_CompacterBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_CompacterBase.Location = new System.Drawing.Point(32, 196);
            this.btn_CompacterBase.Name = "btn_CompacterBase";
            this.btn_CompacterBase.Size = new System.Drawing.Size(248, 24);
            this.btn_CompacterBase.TabIndex = 10;
            this.btn_CompacterBase.Text = "Compacter la base";

            // lbl_CompacterBase
            // 
            this.lbl_CompacterBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CompacterBase.Location = new System.Drawing.Point(286, 202);
            this.lbl_CompacterBase.Name = "lbl_CompacterBase";
            this.lbl_CompacterBase.Size = new System.Drawing.Size(405, 32);
            this.lbl_CompacterBase.TabIndex = 11;
            this.lbl_CompacterBase.Text = "xxx";

            // chk_SupprLock
            // 
            this.chk_SupprLock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_SupprLock.Location = new System.Drawing.Point(8, 79);
            this.chk_SupprLock.Name = "chk_SupprLock";
            this.chk_SupprLock.Size = new System.Drawing.Size(24, 24);
            this.chk_SupprLock.TabIndex = 2;

            // lbl_ModeEmploi
            // 
            this.lbl_ModeEmploi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ModeEmploi.Location = new System.Drawing.Point(8, 47);
            this.lbl_ModeEmploi.Name = "lbl_ModeEmploi";
            this.lbl_ModeEmploi.Size = new System.Drawing.Size(432, 24);
            this.lbl_ModeEmploi.TabIndex = 1;
            this.lbl_ModeEmploi.Text = "Cliquez sur la case à cocher pour activer le bouton situé à sa droite.";

            // lbl_Warning
            // 
            this.lbl_Warning.ForeColor = System.Drawing.Color.Red;
            this.lbl_Warning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Warning.Location = new System.Drawing.Point(8, 15);
            this.lbl_Warning.Name = "lbl_Warning";
            this.lbl_Warning.Size = new System.Drawing.Size(679, 32);
            this.lbl_Warning.TabIndex = 0;
            this.lbl_Warning.Text = "Attention ! Les fonctions de maintenance ci-dessous sont à utiliser avec une extrème prudence et seulement par un administrateur confirmé.";

            // btn_SupprLock
            // 
            this.btn_SupprLock.Enabled = false;
            this.btn_SupprLock.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_SupprLock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_SupprLock.Location = new System.Drawing.Point(32, 79);
            this.btn_SupprLock.Name = "btn_SupprLock";
            this.btn_SupprLock.Size = new System.Drawing.Size(248, 24);
            this.btn_SupprLock.TabIndex = 3;
            this.btn_SupprLock.Text = "Suppression du verrou";

            // lbl_SupprLock
            // 
            this.lbl_SupprLock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_SupprLock.Location = new System.Drawing.Point(288, 84);
            this.lbl_SupprLock.Name = "lbl_SupprLock";
            this.lbl_SupprLock.Size = new System.Drawing.Size(400, 32);
            this.lbl_SupprLock.TabIndex = 4;
            this.lbl_SupprLock.Text = "xxx";

            // btn_EpurerSessions
            // 
            this.btn_EpurerSessions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_EpurerSessions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_EpurerSessions.Location = new System.Drawing.Point(32, 155);
            this.btn_EpurerSessions.Name = "btn_EpurerSessions";
            this.btn_EpurerSessions.Size = new System.Drawing.Size(248, 24);
            this.btn_EpurerSessions.TabIndex = 8;
            this.btn_EpurerSessions.Text = "Epuration de l\'historique";

            // chk_Maintenance
            // 
            this.chk_Maintenance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chk_Maintenance.Location = new System.Drawing.Point(8, 116);
            this.chk_Maintenance.Name = "chk_Maintenance";
            this.chk_Maintenance.Size = new System.Drawing.Size(24, 24);
            this.chk_Maintenance.TabIndex = 5;

            // lbl_PurgeHisto
            // 
            this.lbl_PurgeHisto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_PurgeHisto.Location = new System.Drawing.Point(286, 161);
            this.lbl_PurgeHisto.Name = "lbl_PurgeHisto";
            this.lbl_PurgeHisto.Size = new System.Drawing.Size(405, 32);
            this.lbl_PurgeHisto.TabIndex = 9;
            this.lbl_PurgeHisto.Text = "xxx";

            // bar_Statut
            // 
            this.bar_Statut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bar_Statut.Location = new System.Drawing.Point(0, 390);
            this.bar_Statut.Name = "bar_Statut";
            this.bar_Statut.Size = new System.Drawing.Size(757, 16);
            this.bar_Statut.SizingGrip = false;
            this.bar_Statut.TabIndex = 4;

            // frmAdminDetailBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 438);
            this.Controls.Add(this.Ongr_Admin);
            this.Controls.Add(this.bar_Statut);
            this.Controls.Add(this.Panel_bas);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmAdminDetailBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmAdminDetailBase";
            this.Panel_bas.ResumeLayout(false);
            this.Ongr_Admin.ResumeLayout(false);
            this.ong_general.ResumeLayout(false);
            this.grp_Verrou.ResumeLayout(false);
            this.grp_InfoBase.ResumeLayout(false);
            this.ong_sessions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gri_ListeSession).EndInit();
            this.popr_ts_ListeSession.ResumeLayout(false);
            this.Panel3.ResumeLayout(false);
            this.ong_infosbase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gri_ListeFichiers).EndInit();
            this.Panel8.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.ong_infosTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gri_ListeTables).EndInit();
            this.Panel9.ResumeLayout(false);
            this.ong_maintenance.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Panel Panel_bas;
        internal System.Windows.Forms.Button btn_Fermer;
        internal CalreVo.Controls.VSCustomTabControl Ongr_Admin;
        internal CalreVo.Controls.VSCustomTabPage ong_general;
        internal CalreVo.Controls.VSCustomTabPage ong_sessions;
        internal CalreVo.Controls.VSCustomTabPage ong_infosbase;
        internal CalreVo.Controls.VSCustomTabPage ong_infosTables;
        internal CalreVo.Controls.VSCustomTabPage ong_maintenance;
        internal System.Windows.Forms.GroupBox grp_Verrou;
        internal CalreVo.Controls.VSTextBox txt_Verrou;
        internal System.Windows.Forms.GroupBox grp_InfoBase;
        internal CalreVo.Controls.VSTextBox txt_DescriptionBase;
        internal CalreVo.Controls.VSTextBox txt_VersionBase;
        internal CalreVo.Controls.VSTextBox txt_NomBase;
        internal CalreVo.Controls.VSTextBox txt_UserVerrou;
        internal CalreVo.Controls.VSTextBox txt_DateVerrou;
        internal System.Windows.Forms.Button btn_Maintenance;
        internal System.Windows.Forms.Label lbl_Maintenance;
        internal System.Windows.Forms.Button btn_CompacterBase;
        internal System.Windows.Forms.Label lbl_CompacterBase;
        internal System.Windows.Forms.CheckBox chk_SupprLock;
        internal System.Windows.Forms.Label lbl_ModeEmploi;
        internal System.Windows.Forms.Label lbl_Warning;
        internal System.Windows.Forms.Button btn_SupprLock;
        internal System.Windows.Forms.Label lbl_SupprLock;
        internal System.Windows.Forms.Button btn_EpurerSessions;
        internal System.Windows.Forms.CheckBox chk_Maintenance;
        internal System.Windows.Forms.Label lbl_PurgeHisto;
        internal System.Windows.Forms.Panel Panel8;
        internal System.Windows.Forms.Button btn_StatsImprimer;
        internal System.Windows.Forms.Panel Panel1;
        internal CalreVo.Controls.VSTextBox txt_InfoSize;
        internal System.Windows.Forms.Label lbl_Fichiers;
        internal CalreVo.Controls.VSLine VsLine5;
        internal CalreVo.Controls.VSLine VsLine6;
        internal CalreVo.Controls.VSLine VsLine2;
        internal CalreVo.Controls.VSLine VsLine4;
        internal CalreVo.Controls.VSLine VsLine1;
        internal CalreVo.Controls.VSTextBox txt_InfoUnused;
        internal CalreVo.Controls.VSTextBox txt_InfoUnallocated;
        internal CalreVo.Controls.VSTextBox txt_InfoSize_Index;
        internal CalreVo.Controls.VSTextBox txt_InfoSize_Data;
        internal CalreVo.Controls.VSTextBox txt_InfoReserved;
        internal CalreVo.Controls.VSTextBox txt_InfoFileData;
        internal CalreVo.Controls.VSTextBox txt_InfoFileLog;
        internal CalreVo.Controls.VSLine VsLine3;
        internal CalreVo.Controls.VSDataGrid gri_ListeFichiers;
        internal CalreVo.Controls.VSDataGrid gri_ListeTables;
        internal System.Windows.Forms.Panel Panel9;
        internal System.Windows.Forms.Button btn_TablesImprimer;
        internal System.Windows.Forms.Panel Panel3;
        internal CalreVo.Controls.VSDateTimeBox dat_FiltreSessionDebut;
        internal System.Windows.Forms.Button btn_InitRechercherSession;
        internal System.Windows.Forms.Button btn_RechercherSession;
        internal System.Windows.Forms.CheckBox chk_FiltreSessionErreur;
        internal CalreVo.Controls.VSTextBox txt_FiltreSessionId;
        internal CalreVo.Controls.VSDateTimeBox dat_FiltreSessionFin;
        internal System.Windows.Forms.ToolBar bar_Session;
        internal System.Windows.Forms.ToolBarButton btn_bar_Session_Modifier;
        internal CalreVo.Controls.VSDataGrid gri_ListeSession;
        internal System.Windows.Forms.ContextMenuStrip popr_ts_ListeSession;
        internal System.Windows.Forms.ToolStripMenuItem pop_ts_ModifierSession;
        internal System.Windows.Forms.ImageList ListImage_boutons;
        internal System.Windows.Forms.StatusBar bar_Statut;

        private System.Drawing.Printing.PrintDocument _PrintDocument1;

        public virtual System.Drawing.Printing.PrintDocument PrintDocument1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _PrintDocument1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_PrintDocument1 != null)
                {
                    _PrintDocument1.PrintPage -= PrintDocument1_PrintPage;
                }

                _PrintDocument1 = value;
                if (_PrintDocument1 != null)
                {
                    _PrintDocument1.PrintPage += PrintDocument1_PrintPage;
                }
            }
        }
    }
}
