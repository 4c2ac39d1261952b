namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDetailTache : frmAdvDetailRoot
    {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailTache));
            pnl_Informations = new System.Windows.Forms.Panel();
            ctl_Onglets = new CalreVo.Controls.VSCustomTabControl();
            tab_Informations = new CalreVo.Controls.VSCustomTabPage(components);
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            flp_Entites = new System.Windows.Forms.FlowLayoutPanel();
            Panel3 = new System.Windows.Forms.Panel();
            flp_Parametres = new System.Windows.Forms.FlowLayoutPanel();
            tab_Besoins = new CalreVo.Controls.VSCustomTabPage(components);
            lbl_besoinVide = new System.Windows.Forms.Label();
            tab_Marqueurs = new CalreVo.Controls.VSCustomTabPage(components);
            TableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            flp_Marqueurs = new System.Windows.Forms.FlowLayoutPanel();
            tab_Contraintes = new CalreVo.Controls.VSCustomTabPage(components);
            TableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            pnl_Contrainte_Droite = new System.Windows.Forms.Panel();
            txt_Alerte_trop_tot = new CalreVo.Controls.VSTextBox();
            lbl_Debut_au_plus_tot_gamme = new System.Windows.Forms.Label();
            lbl_Debut_au_plus_tot_tache = new System.Windows.Forms.Label();
            dte_Debut_Gamme_Reelle = new CalreVo.Controls.VSDateTimeBox();
            dte_Contrainte_Debut_Reelle = new CalreVo.Controls.VSDateTimeBox();
            dte_Contrainte_Debut_Predecesseur = new CalreVo.Controls.VSDateTimeBox();
            dte_Contrainte_Debut_Marqueur = new CalreVo.Controls.VSDateTimeBox();
            chk_Contrainte_Debut_Manuelle = new CalreVo.Controls.VSCheckBox();
            dte_Contrainte_Debut_Manuelle = new CalreVo.Controls.VSDateTimeBox();
            pnl_Contrainte_Gauche = new System.Windows.Forms.Panel();
            txt_Alerte_trop_tard = new CalreVo.Controls.VSTextBox();
            lbl_fin_au_plus_tard_gamme = new System.Windows.Forms.Label();
            lbl_fin_au_plus_tard_tache = new System.Windows.Forms.Label();
            dte_Fin_Gamme_Reelle = new CalreVo.Controls.VSDateTimeBox();
            dte_Contrainte_Fin_Reelle = new CalreVo.Controls.VSDateTimeBox();
            dte_Contrainte_Fin_Successeurs = new CalreVo.Controls.VSDateTimeBox();
            chk_Contrainte_Fin_Manuelle = new CalreVo.Controls.VSCheckBox();
            dte_Contrainte_Fin_Manuelle = new CalreVo.Controls.VSDateTimeBox();
            tab_Realise = new CalreVo.Controls.VSCustomTabPage(components);
            tab_Alertes = new CalreVo.Controls.VSCustomTabPage(components);
            tab_Gamme = new CalreVo.Controls.VSCustomTabPage(components);
            pnl_Marqueur_Droite = new System.Windows.Forms.Panel();
            HostWpf_Gamme = new System.Windows.Forms.Integration.ElementHost();
            tab_Notes = new CalreVo.Controls.VSCustomTabPage(components);
            pan_Notes = new System.Windows.Forms.Panel();
            pad_Memo = new CalreVo.Controls.VSNotePad();
            tab_Technique = new CalreVo.Controls.VSCustomTabPage(components);
            TableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            flp_Elements_Technique = new System.Windows.Forms.FlowLayoutPanel();
            CtlDetailTacheNavigation1 = new ctlDetailTacheNavigation();
            pnl_Informations.SuspendLayout();
            ctl_Onglets.SuspendLayout();
            tab_Informations.SuspendLayout();
            TableLayoutPanel1.SuspendLayout();
            Panel3.SuspendLayout();
            tab_Besoins.SuspendLayout();
            tab_Marqueurs.SuspendLayout();
            TableLayoutPanel6.SuspendLayout();
            tab_Contraintes.SuspendLayout();
            TableLayoutPanel5.SuspendLayout();
            pnl_Contrainte_Droite.SuspendLayout();
            pnl_Contrainte_Gauche.SuspendLayout();
            tab_Gamme.SuspendLayout();
            pnl_Marqueur_Droite.SuspendLayout();
            tab_Notes.SuspendLayout();
            pan_Notes.SuspendLayout();
            tab_Technique.SuspendLayout();
            TableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // pnl_Informations
            // 
            pnl_Informations.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            pnl_Informations.Controls.Add(ctl_Onglets);
            pnl_Informations.Location = new System.Drawing.Point(0, 234);
            pnl_Informations.Name = "pnl_Informations";
            pnl_Informations.Size = new System.Drawing.Size(1064, 375);
            pnl_Informations.TabIndex = 0;
            // 
            // ctl_Onglets
            // 
            ctl_Onglets.CausesValidation = false;
            ctl_Onglets.ColorTabManager = CalreVo.Controls.VSCustomTabControl.eTabColorManager.Shades;
            ctl_Onglets.Controls.Add(tab_Informations);
            ctl_Onglets.Controls.Add(tab_Besoins);
            ctl_Onglets.Controls.Add(tab_Marqueurs);
            ctl_Onglets.Controls.Add(tab_Contraintes);
            ctl_Onglets.Controls.Add(tab_Realise);
            ctl_Onglets.Controls.Add(tab_Alertes);
            ctl_Onglets.Controls.Add(tab_Gamme);
            ctl_Onglets.Controls.Add(tab_Notes);
            ctl_Onglets.Controls.Add(tab_Technique);
            ctl_Onglets.HotTrack = true;
            ctl_Onglets.ItemSize = new System.Drawing.Size(0, 25);
            ctl_Onglets.Location = new System.Drawing.Point(2, 8);
            ctl_Onglets.Name = "ctl_Onglets";
            ctl_Onglets.Padding = new System.Drawing.Point(25, 0);
            ctl_Onglets.SelectedIndex = 0;
            ctl_Onglets.Size = new System.Drawing.Size(1063, 355);
            ctl_Onglets.TabIndex = 0;
            ctl_Onglets.TabStop = false;
            ctl_Onglets.TabStyle = CalreVo.Controls.VSCustomTabControl.eTabStyle.VisualStudio;
            ctl_Onglets.SelectedIndexChanged += new System.EventHandler(ctl_Onglets_SelectedIndexChanged);
            ctl_Onglets.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(ctl_Onglets_Selecting);
            // 
            // tab_Informations
            // 
            tab_Informations.BackColor = System.Drawing.Color.White;
            tab_Informations.Controls.Add(TableLayoutPanel1);
            tab_Informations.Location = new System.Drawing.Point(4, 29);
            tab_Informations.Name = "tab_Informations";
            tab_Informations.Padding = new System.Windows.Forms.Padding(3);
            tab_Informations.Size = new System.Drawing.Size(1055, 322);
            tab_Informations.TabIndex = 0;
            tab_Informations.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            tab_Informations.Tag = 0;
            tab_Informations.Text = "Informations";
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444f));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.55556f));
            TableLayoutPanel1.Controls.Add(flp_Entites, 0, 0);
            TableLayoutPanel1.Controls.Add(Panel3, 1, 0);
            TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            TableLayoutPanel1.Size = new System.Drawing.Size(1049, 316);
            TableLayoutPanel1.TabIndex = 0;
            // 
            // flp_Entites
            // 
            flp_Entites.BackColor = System.Drawing.SystemColors.Control;
            flp_Entites.Dock = System.Windows.Forms.DockStyle.Fill;
            flp_Entites.Location = new System.Drawing.Point(0, 0);
            flp_Entites.Margin = new System.Windows.Forms.Padding(0);
            flp_Entites.Name = "flp_Entites";
            flp_Entites.Size = new System.Drawing.Size(466, 316);
            flp_Entites.TabIndex = 1;
            // 
            // Panel3
            // 
            Panel3.BackColor = System.Drawing.Color.LightSkyBlue;
            Panel3.Controls.Add(flp_Parametres);
            Panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            Panel3.Location = new System.Drawing.Point(466, 0);
            Panel3.Margin = new System.Windows.Forms.Padding(0);
            Panel3.Name = "Panel3";
            Panel3.Padding = new System.Windows.Forms.Padding(6);
            Panel3.Size = new System.Drawing.Size(583, 316);
            Panel3.TabIndex = 1;
            // 
            // flp_Parametres
            // 
            flp_Parametres.BackColor = System.Drawing.Color.Beige;
            flp_Parametres.Dock = System.Windows.Forms.DockStyle.Fill;
            flp_Parametres.Location = new System.Drawing.Point(6, 6);
            flp_Parametres.Name = "flp_Parametres";
            flp_Parametres.Size = new System.Drawing.Size(571, 304);
            flp_Parametres.TabIndex = 2;
            // 
            // tab_Besoins
            // 
            tab_Besoins.Controls.Add(lbl_besoinVide);
            tab_Besoins.Location = new System.Drawing.Point(4, 29);
            tab_Besoins.Name = "tab_Besoins";
            tab_Besoins.Padding = new System.Windows.Forms.Padding(5);
            tab_Besoins.Size = new System.Drawing.Size(1055, 322);
            tab_Besoins.TabIndex = 8;
            tab_Besoins.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            tab_Besoins.Tag = 8;
            tab_Besoins.Text = "Besoins";
            tab_Besoins.UseVisualStyleBackColor = true;
            // 
            // lbl_besoinVide
            // 
            lbl_besoinVide.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_besoinVide.LiveSetting = System.Windows.Forms.Automation.AutomationLiveSetting.Assertive;
            lbl_besoinVide.Location = new System.Drawing.Point(5, 5);
            lbl_besoinVide.Name = "lbl_besoinVide";
            lbl_besoinVide.Size = new System.Drawing.Size(1045, 312);
            lbl_besoinVide.TabIndex = 0;
            lbl_besoinVide.Text = "xxxxxx";
            lbl_besoinVide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tab_Marqueurs
            // 
            tab_Marqueurs.BackColor = System.Drawing.Color.White;
            tab_Marqueurs.Controls.Add(TableLayoutPanel6);
            tab_Marqueurs.Location = new System.Drawing.Point(4, 29);
            tab_Marqueurs.Name = "tab_Marqueurs";
            tab_Marqueurs.Padding = new System.Windows.Forms.Padding(3);
            tab_Marqueurs.Size = new System.Drawing.Size(1055, 322);
            tab_Marqueurs.TabIndex = 3;
            tab_Marqueurs.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            tab_Marqueurs.Tag = 3;
            tab_Marqueurs.Text = "Marqueurs";
            // 
            // TableLayoutPanel6
            // 
            TableLayoutPanel6.ColumnCount = 1;
            TableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.0f));
            TableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.0f));
            TableLayoutPanel6.Controls.Add(flp_Marqueurs, 0, 0);
            TableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            TableLayoutPanel6.Name = "TableLayoutPanel6";
            TableLayoutPanel6.RowCount = 1;
            TableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            TableLayoutPanel6.Size = new System.Drawing.Size(1049, 316);
            TableLayoutPanel6.TabIndex = 0;
            // 
            // flp_Marqueurs
            // 
            flp_Marqueurs.BackColor = System.Drawing.SystemColors.Control;
            flp_Marqueurs.Dock = System.Windows.Forms.DockStyle.Fill;
            flp_Marqueurs.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flp_Marqueurs.Location = new System.Drawing.Point(3, 3);
            flp_Marqueurs.Name = "flp_Marqueurs";
            flp_Marqueurs.Size = new System.Drawing.Size(1043, 310);
            flp_Marqueurs.TabIndex = 0;
            // 
            // tab_Contraintes
            // 
            tab_Contraintes.BackColor = System.Drawing.Color.White;
            tab_Contraintes.CausesValidation = false;
            tab_Contraintes.Controls.Add(TableLayoutPanel5);
            tab_Contraintes.Location = new System.Drawing.Point(4, 29);
            tab_Contraintes.Name = "tab_Contraintes";
            tab_Contraintes.Padding = new System.Windows.Forms.Padding(3);
            tab_Contraintes.Size = new System.Drawing.Size(1055, 322);
            tab_Contraintes.TabIndex = 4;
            tab_Contraintes.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            tab_Contraintes.Tag = 5;
            tab_Contraintes.Text = "Contraintes horaires";
            // 
            // TableLayoutPanel5
            // 
            TableLayoutPanel5.ColumnCount = 2;
            TableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            TableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            TableLayoutPanel5.Controls.Add(pnl_Contrainte_Droite, 0, 0);
            TableLayoutPanel5.Controls.Add(pnl_Contrainte_Gauche, 1, 0);
            TableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            TableLayoutPanel5.Name = "TableLayoutPanel5";
            TableLayoutPanel5.RowCount = 1;
            TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            TableLayoutPanel5.Size = new System.Drawing.Size(1049, 316);
            TableLayoutPanel5.TabIndex = 0;
            // 
            // pnl_Contrainte_Droite
            // 
            pnl_Contrainte_Droite.BackColor = System.Drawing.SystemColors.Control;
            pnl_Contrainte_Droite.Controls.Add(txt_Alerte_trop_tot);
            pnl_Contrainte_Droite.Controls.Add(lbl_Debut_au_plus_tot_gamme);
            pnl_Contrainte_Droite.Controls.Add(lbl_Debut_au_plus_tot_tache);
            pnl_Contrainte_Droite.Controls.Add(dte_Debut_Gamme_Reelle);
            pnl_Contrainte_Droite.Controls.Add(dte_Contrainte_Debut_Reelle);
            pnl_Contrainte_Droite.Controls.Add(dte_Contrainte_Debut_Predecesseur);
            pnl_Contrainte_Droite.Controls.Add(dte_Contrainte_Debut_Marqueur);
            pnl_Contrainte_Droite.Controls.Add(chk_Contrainte_Debut_Manuelle);
            pnl_Contrainte_Droite.Controls.Add(dte_Contrainte_Debut_Manuelle);
            pnl_Contrainte_Droite.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Contrainte_Droite.Location = new System.Drawing.Point(3, 3);
            pnl_Contrainte_Droite.Name = "pnl_Contrainte_Droite";
            pnl_Contrainte_Droite.Size = new System.Drawing.Size(518, 310);
            pnl_Contrainte_Droite.TabIndex = 0;
            // 
            // txt_Alerte_trop_tot
            // 
            txt_Alerte_trop_tot.Autoscaling = true;
            txt_Alerte_trop_tot.BoxLeft = 80;
            txt_Alerte_trop_tot.BoxText = "Aucune alerte";
            txt_Alerte_trop_tot.BoxWidth = 343;
            txt_Alerte_trop_tot.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Alerte_trop_tot.LabelText = "Alerte";
            txt_Alerte_trop_tot.Location = new System.Drawing.Point(25, 142);
            txt_Alerte_trop_tot.Name = "txt_Alerte_trop_tot";
            txt_Alerte_trop_tot.ReadOnly = true;
            txt_Alerte_trop_tot.ShowTooltipOnText = true;
            txt_Alerte_trop_tot.Size = new System.Drawing.Size(447, 20);
            txt_Alerte_trop_tot.TabIndex = 5;
            txt_Alerte_trop_tot.ToolTipLButton = "";
            txt_Alerte_trop_tot.ToolTipRButton = "";
            txt_Alerte_trop_tot.ToolTipRButton2 = "";
            txt_Alerte_trop_tot.RightButtonClick += new System.EventHandler(txt_Alerte_trop_tot_RightButtonClick);
            // 
            // lbl_Debut_au_plus_tot_gamme
            // 
            lbl_Debut_au_plus_tot_gamme.BackColor = System.Drawing.Color.LightSkyBlue;
            lbl_Debut_au_plus_tot_gamme.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbl_Debut_au_plus_tot_gamme.Location = new System.Drawing.Point(0, 199);
            lbl_Debut_au_plus_tot_gamme.Name = "lbl_Debut_au_plus_tot_gamme";
            lbl_Debut_au_plus_tot_gamme.Size = new System.Drawing.Size(493, 23);
            lbl_Debut_au_plus_tot_gamme.TabIndex = 6;
            lbl_Debut_au_plus_tot_gamme.Text = "Début au plus tôt de la gamme";
            lbl_Debut_au_plus_tot_gamme.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Debut_au_plus_tot_tache
            // 
            lbl_Debut_au_plus_tot_tache.BackColor = System.Drawing.Color.LightSkyBlue;
            lbl_Debut_au_plus_tot_tache.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbl_Debut_au_plus_tot_tache.Location = new System.Drawing.Point(0, 0);
            lbl_Debut_au_plus_tot_tache.Name = "lbl_Debut_au_plus_tot_tache";
            lbl_Debut_au_plus_tot_tache.Size = new System.Drawing.Size(493, 23);
            lbl_Debut_au_plus_tot_tache.TabIndex = 11;
            lbl_Debut_au_plus_tot_tache.Text = "Début au plus tôt de la tâche";
            lbl_Debut_au_plus_tot_tache.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dte_Debut_Gamme_Reelle
            // 
            dte_Debut_Gamme_Reelle.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dte_Debut_Gamme_Reelle.BoxLeft = 300;
            dte_Debut_Gamme_Reelle.BoxWidth = 65;
            dte_Debut_Gamme_Reelle.Creneau = 30;
            dte_Debut_Gamme_Reelle.DayNameVisible = true;
            dte_Debut_Gamme_Reelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dte_Debut_Gamme_Reelle.LabelText = "Début au plus tôt de la gamme";
            dte_Debut_Gamme_Reelle.Location = new System.Drawing.Point(25, 239);
            dte_Debut_Gamme_Reelle.Name = "dte_Debut_Gamme_Reelle";
            dte_Debut_Gamme_Reelle.ReadOnly = true;
            dte_Debut_Gamme_Reelle.Size = new System.Drawing.Size(447, 20);
            dte_Debut_Gamme_Reelle.TabIndex = 7;
            dte_Debut_Gamme_Reelle.TimeBtnVisible = true;
            // 
            // dte_Contrainte_Debut_Reelle
            // 
            dte_Contrainte_Debut_Reelle.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dte_Contrainte_Debut_Reelle.BoxLeft = 300;
            dte_Contrainte_Debut_Reelle.BoxWidth = 65;
            dte_Contrainte_Debut_Reelle.Creneau = 30;
            dte_Contrainte_Debut_Reelle.DayNameVisible = true;
            dte_Contrainte_Debut_Reelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dte_Contrainte_Debut_Reelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dte_Contrainte_Debut_Reelle.LabelText = "Début au plus tôt de la tâche";
            dte_Contrainte_Debut_Reelle.Location = new System.Drawing.Point(25, 107);
            dte_Contrainte_Debut_Reelle.Name = "dte_Contrainte_Debut_Reelle";
            dte_Contrainte_Debut_Reelle.ReadOnly = true;
            dte_Contrainte_Debut_Reelle.Size = new System.Drawing.Size(447, 20);
            dte_Contrainte_Debut_Reelle.TabIndex = 4;
            dte_Contrainte_Debut_Reelle.TimeBtnVisible = true;
            // 
            // dte_Contrainte_Debut_Predecesseur
            // 
            dte_Contrainte_Debut_Predecesseur.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dte_Contrainte_Debut_Predecesseur.BoxLeft = 300;
            dte_Contrainte_Debut_Predecesseur.BoxWidth = 65;
            dte_Contrainte_Debut_Predecesseur.Creneau = 30;
            dte_Contrainte_Debut_Predecesseur.DayNameVisible = true;
            dte_Contrainte_Debut_Predecesseur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dte_Contrainte_Debut_Predecesseur.LabelText = "Contrainte imposée par les tâches en amont";
            dte_Contrainte_Debut_Predecesseur.Location = new System.Drawing.Point(25, 55);
            dte_Contrainte_Debut_Predecesseur.Name = "dte_Contrainte_Debut_Predecesseur";
            dte_Contrainte_Debut_Predecesseur.ReadOnly = true;
            dte_Contrainte_Debut_Predecesseur.Size = new System.Drawing.Size(447, 20);
            dte_Contrainte_Debut_Predecesseur.TabIndex = 2;
            dte_Contrainte_Debut_Predecesseur.TimeBtnVisible = true;
            // 
            // dte_Contrainte_Debut_Marqueur
            // 
            dte_Contrainte_Debut_Marqueur.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dte_Contrainte_Debut_Marqueur.BoxLeft = 300;
            dte_Contrainte_Debut_Marqueur.BoxWidth = 65;
            dte_Contrainte_Debut_Marqueur.Creneau = 30;
            dte_Contrainte_Debut_Marqueur.DayNameVisible = true;
            dte_Contrainte_Debut_Marqueur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dte_Contrainte_Debut_Marqueur.LabelText = "Imposée par l'un des marqueurs";
            dte_Contrainte_Debut_Marqueur.Location = new System.Drawing.Point(25, 81);
            dte_Contrainte_Debut_Marqueur.Name = "dte_Contrainte_Debut_Marqueur";
            dte_Contrainte_Debut_Marqueur.ReadOnly = true;
            dte_Contrainte_Debut_Marqueur.Size = new System.Drawing.Size(447, 20);
            dte_Contrainte_Debut_Marqueur.TabIndex = 3;
            dte_Contrainte_Debut_Marqueur.TimeBtnVisible = true;
            // 
            // chk_Contrainte_Debut_Manuelle
            // 
            chk_Contrainte_Debut_Manuelle.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            chk_Contrainte_Debut_Manuelle.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            chk_Contrainte_Debut_Manuelle.ImageList = null;
            chk_Contrainte_Debut_Manuelle.LabelAutoSize = false;
            chk_Contrainte_Debut_Manuelle.LabelText = "Imposée manuellement";
            chk_Contrainte_Debut_Manuelle.Location = new System.Drawing.Point(3, 29);
            chk_Contrainte_Debut_Manuelle.Name = "chk_Contrainte_Debut_Manuelle";
            chk_Contrainte_Debut_Manuelle.Size = new System.Drawing.Size(271, 20);
            chk_Contrainte_Debut_Manuelle.TabIndex = 0;
            chk_Contrainte_Debut_Manuelle.CheckedChanged += new System.EventHandler(chk_Contrainte_Debut_Manuelle_CheckedChanged);
            // 
            // dte_Contrainte_Debut_Manuelle
            // 
            dte_Contrainte_Debut_Manuelle.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dte_Contrainte_Debut_Manuelle.BoxWidth = 65;
            dte_Contrainte_Debut_Manuelle.CalShowWeekNumbers = true;
            dte_Contrainte_Debut_Manuelle.Creneau = 30;
            dte_Contrainte_Debut_Manuelle.DayNameVisible = true;
            dte_Contrainte_Debut_Manuelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dte_Contrainte_Debut_Manuelle.Location = new System.Drawing.Point(265, 29);
            dte_Contrainte_Debut_Manuelle.MaxDate = new System.DateTime(2035, 12, 31, 0, 0, 0, 0);
            dte_Contrainte_Debut_Manuelle.Name = "dte_Contrainte_Debut_Manuelle";
            dte_Contrainte_Debut_Manuelle.ReadOnly = true;
            dte_Contrainte_Debut_Manuelle.Size = new System.Drawing.Size(202, 20);
            dte_Contrainte_Debut_Manuelle.TabIndex = 1;
            dte_Contrainte_Debut_Manuelle.TimeBtnVisible = true;
            dte_Contrainte_Debut_Manuelle.Validated += new System.EventHandler(dte_Contrainte_Debut_Manuelle_Validated);
            // 
            // pnl_Contrainte_Gauche
            // 
            pnl_Contrainte_Gauche.BackColor = System.Drawing.SystemColors.Control;
            pnl_Contrainte_Gauche.Controls.Add(txt_Alerte_trop_tard);
            pnl_Contrainte_Gauche.Controls.Add(lbl_fin_au_plus_tard_gamme);
            pnl_Contrainte_Gauche.Controls.Add(lbl_fin_au_plus_tard_tache);
            pnl_Contrainte_Gauche.Controls.Add(dte_Fin_Gamme_Reelle);
            pnl_Contrainte_Gauche.Controls.Add(dte_Contrainte_Fin_Reelle);
            pnl_Contrainte_Gauche.Controls.Add(dte_Contrainte_Fin_Successeurs);
            pnl_Contrainte_Gauche.Controls.Add(chk_Contrainte_Fin_Manuelle);
            pnl_Contrainte_Gauche.Controls.Add(dte_Contrainte_Fin_Manuelle);
            pnl_Contrainte_Gauche.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Contrainte_Gauche.Location = new System.Drawing.Point(527, 3);
            pnl_Contrainte_Gauche.Name = "pnl_Contrainte_Gauche";
            pnl_Contrainte_Gauche.Size = new System.Drawing.Size(519, 310);
            pnl_Contrainte_Gauche.TabIndex = 1;
            // 
            // txt_Alerte_trop_tard
            // 
            txt_Alerte_trop_tard.Autoscaling = true;
            txt_Alerte_trop_tard.BoxLeft = 80;
            txt_Alerte_trop_tard.BoxText = "Aucune alerte";
            txt_Alerte_trop_tard.BoxWidth = 343;
            txt_Alerte_trop_tard.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Alerte_trop_tard.LabelText = "Alerte";
            txt_Alerte_trop_tard.Location = new System.Drawing.Point(25, 142);
            txt_Alerte_trop_tard.Name = "txt_Alerte_trop_tard";
            txt_Alerte_trop_tard.ReadOnly = true;
            txt_Alerte_trop_tard.ShowTooltipOnText = true;
            txt_Alerte_trop_tard.Size = new System.Drawing.Size(443, 20);
            txt_Alerte_trop_tard.TabIndex = 4;
            txt_Alerte_trop_tard.ToolTipLButton = "";
            txt_Alerte_trop_tard.ToolTipRButton = "";
            txt_Alerte_trop_tard.ToolTipRButton2 = "";
            txt_Alerte_trop_tard.RightButtonClick += new System.EventHandler(txt_Alerte_trop_tard_RightButtonClick);
            // 
            // lbl_fin_au_plus_tard_gamme
            // 
            lbl_fin_au_plus_tard_gamme.BackColor = System.Drawing.Color.LightSkyBlue;
            lbl_fin_au_plus_tard_gamme.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbl_fin_au_plus_tard_gamme.Location = new System.Drawing.Point(0, 199);
            lbl_fin_au_plus_tard_gamme.Name = "lbl_fin_au_plus_tard_gamme";
            lbl_fin_au_plus_tard_gamme.Size = new System.Drawing.Size(493, 23);
            lbl_fin_au_plus_tard_gamme.TabIndex = 5;
            lbl_fin_au_plus_tard_gamme.Text = "Fin au plus tard de la gamme";
            lbl_fin_au_plus_tard_gamme.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_fin_au_plus_tard_tache
            // 
            lbl_fin_au_plus_tard_tache.BackColor = System.Drawing.Color.LightSkyBlue;
            lbl_fin_au_plus_tard_tache.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbl_fin_au_plus_tard_tache.Location = new System.Drawing.Point(0, 0);
            lbl_fin_au_plus_tard_tache.Name = "lbl_fin_au_plus_tard_tache";
            lbl_fin_au_plus_tard_tache.Size = new System.Drawing.Size(493, 23);
            lbl_fin_au_plus_tard_tache.TabIndex = 12;
            lbl_fin_au_plus_tard_tache.Text = "Fin au plus tard de la tâche";
            lbl_fin_au_plus_tard_tache.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dte_Fin_Gamme_Reelle
            // 
            dte_Fin_Gamme_Reelle.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dte_Fin_Gamme_Reelle.BoxLeft = 300;
            dte_Fin_Gamme_Reelle.BoxWidth = 65;
            dte_Fin_Gamme_Reelle.Creneau = 30;
            dte_Fin_Gamme_Reelle.DayNameVisible = true;
            dte_Fin_Gamme_Reelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dte_Fin_Gamme_Reelle.LabelText = "Fin au plus tard de la gamme";
            dte_Fin_Gamme_Reelle.Location = new System.Drawing.Point(25, 239);
            dte_Fin_Gamme_Reelle.Name = "dte_Fin_Gamme_Reelle";
            dte_Fin_Gamme_Reelle.ReadOnly = true;
            dte_Fin_Gamme_Reelle.Size = new System.Drawing.Size(443, 20);
            dte_Fin_Gamme_Reelle.TabIndex = 6;
            dte_Fin_Gamme_Reelle.TimeBtnVisible = true;
            // 
            // dte_Contrainte_Fin_Reelle
            // 
            dte_Contrainte_Fin_Reelle.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dte_Contrainte_Fin_Reelle.BoxLeft = 300;
            dte_Contrainte_Fin_Reelle.BoxWidth = 65;
            dte_Contrainte_Fin_Reelle.Creneau = 30;
            dte_Contrainte_Fin_Reelle.DayNameVisible = true;
            dte_Contrainte_Fin_Reelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dte_Contrainte_Fin_Reelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dte_Contrainte_Fin_Reelle.LabelText = "Fin au plus tard de la tâche";
            dte_Contrainte_Fin_Reelle.Location = new System.Drawing.Point(25, 107);
            dte_Contrainte_Fin_Reelle.Name = "dte_Contrainte_Fin_Reelle";
            dte_Contrainte_Fin_Reelle.ReadOnly = true;
            dte_Contrainte_Fin_Reelle.Size = new System.Drawing.Size(443, 20);
            dte_Contrainte_Fin_Reelle.TabIndex = 3;
            dte_Contrainte_Fin_Reelle.TimeBtnVisible = true;
            // 
            // dte_Contrainte_Fin_Successeurs
            // 
            dte_Contrainte_Fin_Successeurs.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dte_Contrainte_Fin_Successeurs.BoxLeft = 300;
            dte_Contrainte_Fin_Successeurs.BoxWidth = 65;
            dte_Contrainte_Fin_Successeurs.Creneau = 30;
            dte_Contrainte_Fin_Successeurs.DayNameVisible = true;
            dte_Contrainte_Fin_Successeurs.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dte_Contrainte_Fin_Successeurs.LabelText = "Contrainte imposée par les tâches en aval";
            dte_Contrainte_Fin_Successeurs.Location = new System.Drawing.Point(25, 55);
            dte_Contrainte_Fin_Successeurs.Name = "dte_Contrainte_Fin_Successeurs";
            dte_Contrainte_Fin_Successeurs.ReadOnly = true;
            dte_Contrainte_Fin_Successeurs.Size = new System.Drawing.Size(443, 20);
            dte_Contrainte_Fin_Successeurs.TabIndex = 2;
            dte_Contrainte_Fin_Successeurs.TimeBtnVisible = true;
            // 
            // chk_Contrainte_Fin_Manuelle
            // 
            chk_Contrainte_Fin_Manuelle.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            chk_Contrainte_Fin_Manuelle.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            chk_Contrainte_Fin_Manuelle.ImageList = null;
            chk_Contrainte_Fin_Manuelle.LabelAutoSize = false;
            chk_Contrainte_Fin_Manuelle.LabelText = "Imposée manuellement";
            chk_Contrainte_Fin_Manuelle.Location = new System.Drawing.Point(3, 29);
            chk_Contrainte_Fin_Manuelle.Name = "chk_Contrainte_Fin_Manuelle";
            chk_Contrainte_Fin_Manuelle.Size = new System.Drawing.Size(261, 20);
            chk_Contrainte_Fin_Manuelle.TabIndex = 0;
            chk_Contrainte_Fin_Manuelle.CheckedChanged += new System.EventHandler(chk_Contrainte_Fin_Manuelle_CheckedChanged);
            // 
            // dte_Contrainte_Fin_Manuelle
            // 
            dte_Contrainte_Fin_Manuelle.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dte_Contrainte_Fin_Manuelle.BoxWidth = 65;
            dte_Contrainte_Fin_Manuelle.CalShowWeekNumbers = true;
            dte_Contrainte_Fin_Manuelle.Creneau = 30;
            dte_Contrainte_Fin_Manuelle.DayNameVisible = true;
            dte_Contrainte_Fin_Manuelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dte_Contrainte_Fin_Manuelle.Location = new System.Drawing.Point(263, 29);
            dte_Contrainte_Fin_Manuelle.MaxDate = new System.DateTime(2035, 12, 31, 0, 0, 0, 0);
            dte_Contrainte_Fin_Manuelle.Name = "dte_Contrainte_Fin_Manuelle";
            dte_Contrainte_Fin_Manuelle.ReadOnly = true;
            dte_Contrainte_Fin_Manuelle.Size = new System.Drawing.Size(204, 20);
            dte_Contrainte_Fin_Manuelle.TabIndex = 1;
            dte_Contrainte_Fin_Manuelle.TimeBtnVisible = true;
            dte_Contrainte_Fin_Manuelle.Validated += new System.EventHandler(dte_Contrainte_Fin_Manuelle_Validated);
            // 
            // tab_Realise
            // 
            tab_Realise.BackColor = System.Drawing.Color.White;
            tab_Realise.Location = new System.Drawing.Point(4, 29);
            tab_Realise.Name = "tab_Realise";
            tab_Realise.Padding = new System.Windows.Forms.Padding(3);
            tab_Realise.Size = new System.Drawing.Size(1055, 322);
            tab_Realise.TabIndex = 1;
            tab_Realise.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            tab_Realise.Tag = 1;
            tab_Realise.Text = "Etat d'avancement";
            // 
            // tab_Alertes
            // 
            tab_Alertes.Location = new System.Drawing.Point(4, 29);
            tab_Alertes.Name = "tab_Alertes";
            tab_Alertes.Size = new System.Drawing.Size(1055, 322);
            tab_Alertes.TabIndex = 6;
            tab_Alertes.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            tab_Alertes.Tag = 4;
            tab_Alertes.Text = "Alertes";
            tab_Alertes.UseVisualStyleBackColor = true;
            // 
            // tab_Gamme
            // 
            tab_Gamme.Controls.Add(pnl_Marqueur_Droite);
            tab_Gamme.Location = new System.Drawing.Point(4, 29);
            tab_Gamme.Name = "tab_Gamme";
            tab_Gamme.Size = new System.Drawing.Size(1055, 322);
            tab_Gamme.TabIndex = 7;
            tab_Gamme.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            tab_Gamme.Tag = 7;
            tab_Gamme.Text = "Gamme";
            tab_Gamme.UseVisualStyleBackColor = true;
            // 
            // pnl_Marqueur_Droite
            // 
            pnl_Marqueur_Droite.BackColor = System.Drawing.SystemColors.Control;
            pnl_Marqueur_Droite.Controls.Add(HostWpf_Gamme);
            pnl_Marqueur_Droite.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Marqueur_Droite.Location = new System.Drawing.Point(0, 0);
            pnl_Marqueur_Droite.Name = "pnl_Marqueur_Droite";
            pnl_Marqueur_Droite.Size = new System.Drawing.Size(1055, 322);
            pnl_Marqueur_Droite.TabIndex = 2;
            // 
            // HostWpf_Gamme
            // 
            HostWpf_Gamme.Dock = System.Windows.Forms.DockStyle.Fill;
            HostWpf_Gamme.Location = new System.Drawing.Point(0, 0);
            HostWpf_Gamme.Name = "HostWpf_Gamme";
            HostWpf_Gamme.Size = new System.Drawing.Size(1055, 322);
            HostWpf_Gamme.TabIndex = 0;
            HostWpf_Gamme.Text = "ElementHost1";
            HostWpf_Gamme.Child = null;
            // 
            // tab_Notes
            // 
            tab_Notes.BackColor = System.Drawing.Color.White;
            tab_Notes.Controls.Add(pan_Notes);
            tab_Notes.Location = new System.Drawing.Point(4, 29);
            tab_Notes.Name = "tab_Notes";
            tab_Notes.Padding = new System.Windows.Forms.Padding(3);
            tab_Notes.Size = new System.Drawing.Size(1055, 322);
            tab_Notes.TabIndex = 5;
            tab_Notes.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            tab_Notes.Tag = 6;
            tab_Notes.Text = "Notes";
            // 
            // pan_Notes
            // 
            pan_Notes.BackColor = System.Drawing.SystemColors.Control;
            pan_Notes.Controls.Add(pad_Memo);
            pan_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            pan_Notes.Location = new System.Drawing.Point(3, 3);
            pan_Notes.Name = "pan_Notes";
            pan_Notes.Size = new System.Drawing.Size(1049, 316);
            pan_Notes.TabIndex = 1;
            // 
            // pad_Memo
            // 
            pad_Memo.Autoscaling = true;
            pad_Memo.BoxLeft = 120;
            pad_Memo.BoxRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\nouicompat\\deflang1036{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n{\\*\\generator Riched20 10.0.26100}\\viewkind4\\uc1 \r\n\\pard\\f0\\fs17\\par\r\n}\r\n";
            pad_Memo.BoxWidth = 875;
            pad_Memo.Dock = System.Windows.Forms.DockStyle.Fill;
            pad_Memo.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            pad_Memo.Location = new System.Drawing.Point(0, 0);
            pad_Memo.Name = "pad_Memo";
            pad_Memo.Size = new System.Drawing.Size(1049, 316);
            pad_Memo.TabIndex = 1005;
            pad_Memo.Validated += new System.EventHandler(pad_memo_Validated);
            // 
            // tab_Technique
            // 
            tab_Technique.BackColor = System.Drawing.Color.White;
            tab_Technique.Controls.Add(TableLayoutPanel4);
            tab_Technique.Location = new System.Drawing.Point(4, 29);
            tab_Technique.Name = "tab_Technique";
            tab_Technique.Padding = new System.Windows.Forms.Padding(3);
            tab_Technique.Size = new System.Drawing.Size(1055, 322);
            tab_Technique.TabIndex = 2;
            tab_Technique.TabState = CalreVo.Controls.VSCustomTabPage.eTabState.Normal;
            tab_Technique.Tag = 2;
            tab_Technique.Text = "Eléments techniques";
            // 
            // TableLayoutPanel4
            // 
            TableLayoutPanel4.ColumnCount = 1;
            TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            TableLayoutPanel4.Controls.Add(flp_Elements_Technique, 0, 0);
            TableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            TableLayoutPanel4.Name = "TableLayoutPanel4";
            TableLayoutPanel4.RowCount = 1;
            TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            TableLayoutPanel4.Size = new System.Drawing.Size(1049, 316);
            TableLayoutPanel4.TabIndex = 0;
            // 
            // flp_Elements_Technique
            // 
            flp_Elements_Technique.BackColor = System.Drawing.SystemColors.Control;
            TableLayoutPanel4.SetColumnSpan(flp_Elements_Technique, 2);
            flp_Elements_Technique.Dock = System.Windows.Forms.DockStyle.Fill;
            flp_Elements_Technique.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flp_Elements_Technique.Location = new System.Drawing.Point(3, 3);
            flp_Elements_Technique.Name = "flp_Elements_Technique";
            flp_Elements_Technique.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flp_Elements_Technique.Size = new System.Drawing.Size(1043, 310);
            flp_Elements_Technique.TabIndex = 0;
            // 
            // CtlDetailTacheNavigation1
            // 
            CtlDetailTacheNavigation1.Bag = null;
            CtlDetailTacheNavigation1.ClasseGestion = null;
            CtlDetailTacheNavigation1.Location = new System.Drawing.Point(6, 5);
            CtlDetailTacheNavigation1.Name = "CtlDetailTacheNavigation1";
            CtlDetailTacheNavigation1.Planning = null;
            CtlDetailTacheNavigation1.Size = new System.Drawing.Size(699, 50);
            CtlDetailTacheNavigation1.TabIndex = 1004;
            CtlDetailTacheNavigation1.Deplacement += new ctlDetailTacheNavigation.DeplacementEventHandler(CtlDetailTacheNavigation1_Deplacement);
            // 
            // frmDetailTache
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(1064, 650);
            Controls.Add(pnl_Informations);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmDetailTache";
            Activated += new System.EventHandler(frmDetailTache_Activated);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmDetailTache_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmDetailTache_FormClosed);
            SizeChanged += new System.EventHandler(frmDetailTache_SizeChanged);
            KeyUp += new System.Windows.Forms.KeyEventHandler(frmDetailTache_KeyUp);
            Resize += new System.EventHandler(frmDetailTache_Resize);
            Controls.SetChildIndex(pnl_Informations, 0);
            pnl_Informations.ResumeLayout(false);
            ctl_Onglets.ResumeLayout(false);
            tab_Informations.ResumeLayout(false);
            TableLayoutPanel1.ResumeLayout(false);
            Panel3.ResumeLayout(false);
            tab_Besoins.ResumeLayout(false);
            tab_Marqueurs.ResumeLayout(false);
            TableLayoutPanel6.ResumeLayout(false);
            tab_Contraintes.ResumeLayout(false);
            TableLayoutPanel5.ResumeLayout(false);
            pnl_Contrainte_Droite.ResumeLayout(false);
            pnl_Contrainte_Gauche.ResumeLayout(false);
            tab_Gamme.ResumeLayout(false);
            pnl_Marqueur_Droite.ResumeLayout(false);
            tab_Notes.ResumeLayout(false);
            pan_Notes.ResumeLayout(false);
            tab_Technique.ResumeLayout(false);
            TableLayoutPanel4.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
