namespace DirectPlanning.WinLayer
{
	public partial class frmDetailModeAffichage : frmDetailRoot
	{
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailModeAffichage));
            this.txt_Lib = new CalreVo.Controls.VSTextBox();
            this.grp_Projection = new System.Windows.Forms.GroupBox();
            this.cbo_Zone_Projection_Affichage = new CalreVo.Controls.VSComboBox();
            this.cbo_Zone_Projection_Asc = new CalreVo.Controls.VSComboBox();
            this.cbo_Zone_Projection_Tri = new CalreVo.Controls.VSComboBox();
            this.cbo_Donnee_Projection = new CalreVo.Controls.VSComboBox();
            this.cbo_Zone_Groupement_Affichage = new CalreVo.Controls.VSComboBox();
            this.cbo_Zone_Groupement_Asc = new CalreVo.Controls.VSComboBox();
            this.cbo_Zone_Groupement_Tri = new CalreVo.Controls.VSComboBox();
            this.cbo_Donnee_Groupement = new CalreVo.Controls.VSComboBox();
            this.lbl_Zone_Projection_Affichage = new System.Windows.Forms.Label();
            this.lbl_Zone_Projection_Tri_Asc = new System.Windows.Forms.Label();
            this.lbl_Zone_Projection_Tri = new System.Windows.Forms.Label();
            this.lbl_Zone_Projection = new System.Windows.Forms.Label();
            this.lbl_Zone_Groupement_Affichage = new System.Windows.Forms.Label();
            this.lbl_Zone_Groupement_Tri_Asc = new System.Windows.Forms.Label();
            this.lbl_Zone_Groupement_Tri = new System.Windows.Forms.Label();
            this.lbl_Zone_Groupement = new System.Windows.Forms.Label();
            this.grp_EchelleTemps = new System.Windows.Forms.GroupBox();
            this.txt_Zoom_Global = new CalreVo.Controls.VSUniteTextBox();
            this.chk_Echelle_Temps_Condensee = new CalreVo.Controls.VSCheckBox();
            this.chk_Affiche_Grille = new CalreVo.Controls.VSCheckBox();
            this.cbo_Echelle_Temps = new CalreVo.Controls.VSComboBox();
            this.lbl_Echelle_Temps = new System.Windows.Forms.Label();
            this.cbo_Taille_Texte = new CalreVo.Controls.VSComboBox();
            this.lbl_Taille_Texte = new System.Windows.Forms.Label();
            this.pan_Haut = new System.Windows.Forms.Panel();
            this.ongr_Affichage = new System.Windows.Forms.TabControl();
            this.ong_Affichage_1 = new System.Windows.Forms.TabPage();
            this.txt_Couleur_Inactivite = new CalreVo.Controls.VSTextBox();
            this.lin_Zone_Couleur_Inactivite = new CalreVo.Controls.VSLine();
            this.rdo_Couleur_Degrade_Inactivite = new System.Windows.Forms.RadioButton();
            this.rdo_Couleur_Uni_Inactivite = new System.Windows.Forms.RadioButton();
            this.lbl_Couleur_Inactivite = new System.Windows.Forms.Label();
            this.pan_Milieu_Vide_1 = new System.Windows.Forms.Panel();
            this.ong_Affichage_2 = new System.Windows.Forms.TabPage();
            this.grp_Tache = new System.Windows.Forms.GroupBox();
            this.pan_Tache_Bas = new System.Windows.Forms.Panel();
            this.chk_Affiche_Layer_Reglage = new CalreVo.Controls.VSCheckBox();
            this.lbl_Numero_Ligne_Prinicpale = new System.Windows.Forms.Label();
            this.upd_Num_Ligne_Principale = new System.Windows.Forms.NumericUpDown();
            this.pic_Tool_Liens = new System.Windows.Forms.PictureBox();
            this.chk_Affiche_Coloration_Lien = new CalreVo.Controls.VSCheckBox();
            this.upd_Num_Ligne_Alerte = new System.Windows.Forms.NumericUpDown();
            this.chk_Affiche_Alerte = new CalreVo.Controls.VSCheckBox();
            this.chk_Affiche_liens_directs = new CalreVo.Controls.VSCheckBox();
            this.chk_Affiche_Jauge = new CalreVo.Controls.VSCheckBox();
            this.chk_Affiche_Verrou = new CalreVo.Controls.VSCheckBox();
            this.pan_Tache_Haut = new System.Windows.Forms.Panel();
            this.pic_echange_45 = new System.Windows.Forms.PictureBox();
            this.pic_echange_34 = new System.Windows.Forms.PictureBox();
            this.pic_echange_23 = new System.Windows.Forms.PictureBox();
            this.pic_echange_12 = new System.Windows.Forms.PictureBox();
            this.chk_Couleur_Layer_5 = new CalreVo.Controls.VSCheckBox();
            this.chk_Couleur_Layer_4 = new CalreVo.Controls.VSCheckBox();
            this.chk_Couleur_Layer_3 = new CalreVo.Controls.VSCheckBox();
            this.chk_Couleur_Layer_2 = new CalreVo.Controls.VSCheckBox();
            this.chk_Couleur_Layer_1 = new CalreVo.Controls.VSCheckBox();
            this.cbo_Couleur_Layer_5 = new CalreVo.Controls.VSComboBox();
            this.cbo_Couleur_Layer_4 = new CalreVo.Controls.VSComboBox();
            this.cbo_Couleur_Layer_3 = new CalreVo.Controls.VSComboBox();
            this.cbo_Couleur_Layer_2 = new CalreVo.Controls.VSComboBox();
            this.txt_Zone_Layer_2_A = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_2_B = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_2_C = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_3_A = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_3_B = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_5_C = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_3_C = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_5_B = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_4_A = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_5_A = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_4_B = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_4_C = new CalreVo.Controls.VSTextBox();
            this.cbo_Couleur_Layer_1 = new CalreVo.Controls.VSComboBox();
            this.txt_Zone_Layer_1_C = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_1_B = new CalreVo.Controls.VSTextBox();
            this.txt_Zone_Layer_1_A = new CalreVo.Controls.VSTextBox();
            this.rad_Couleur_Degrade = new System.Windows.Forms.RadioButton();
            this.rad_Couleur_Uni = new System.Windows.Forms.RadioButton();
            this.cbo_Donnee_Couleur_Tache = new CalreVo.Controls.VSComboBox();
            this.upd_Nb_Ligne_Par_Tache = new System.Windows.Forms.NumericUpDown();
            this.lbl_Nb_Ligne_par_Tache = new System.Windows.Forms.Label();
            this.lbl_Zone_Couleur_Tache = new System.Windows.Forms.Label();
            this.lbl_Couleur_Layer_1 = new System.Windows.Forms.Label();
            this.lbl_Couleur_Degrade = new System.Windows.Forms.Label();
            this.lbl_Couleur_Layer_2 = new System.Windows.Forms.Label();
            this.lbl_Couleur_Layer_3 = new System.Windows.Forms.Label();
            this.lbl_Couleur_Layer_4 = new System.Windows.Forms.Label();
            this.lbl_Couleur_Layer_5 = new System.Windows.Forms.Label();
            this.lbl_layer_1 = new System.Windows.Forms.Label();
            this.lbl_layer_2 = new System.Windows.Forms.Label();
            this.lbl_layer_3 = new System.Windows.Forms.Label();
            this.lbl_layer_4 = new System.Windows.Forms.Label();
            this.lbl_layer_5 = new System.Windows.Forms.Label();
            this.ong_Affichage_3 = new System.Windows.Forms.TabPage();
            this.Ctl_SchemaTache = new ctlSchemaTache();
            this.grp_MarqueursV = new System.Windows.Forms.GroupBox();
            this.chk_VisuMarqueur_10 = new CalreVo.Controls.VSCheckBox();
            this.chk_VisuMarqueur_6 = new CalreVo.Controls.VSCheckBox();
            this.chk_VisuMarqueur_9 = new CalreVo.Controls.VSCheckBox();
            this.chk_VisuMarqueur_7 = new CalreVo.Controls.VSCheckBox();
            this.chk_VisuMarqueur_8 = new CalreVo.Controls.VSCheckBox();
            this.grp_MarqueursH = new System.Windows.Forms.GroupBox();
            this.chk_VisuMarqueur_5 = new CalreVo.Controls.VSCheckBox();
            this.chk_VisuMarqueur_4 = new CalreVo.Controls.VSCheckBox();
            this.chk_VisuMarqueur_3 = new CalreVo.Controls.VSCheckBox();
            this.chk_VisuMarqueur_2 = new CalreVo.Controls.VSCheckBox();
            this.chk_VisuMarqueur_1 = new CalreVo.Controls.VSCheckBox();
            this.ong_Affichage_Echelle = new System.Windows.Forms.TabPage();
            this.pnl_Echelles = new System.Windows.Forms.Panel();
            this.lbl_Zoom_Commentaire = new System.Windows.Forms.Label();
            this.lbl_Coefficient_Zoom_5 = new System.Windows.Forms.Label();
            this.lbl_Coefficient_Zoom_4 = new System.Windows.Forms.Label();
            this.lbl_Coefficient_Zoom_3 = new System.Windows.Forms.Label();
            this.lbl_Coefficient_Zoom_2 = new System.Windows.Forms.Label();
            this.lbl_Coefficient_Zoom_1 = new System.Windows.Forms.Label();
            this.lbl_Resultat_5 = new System.Windows.Forms.Label();
            this.lbl_Resultat_4 = new System.Windows.Forms.Label();
            this.lbl_Resultat_3 = new System.Windows.Forms.Label();
            this.lbl_Resultat_2 = new System.Windows.Forms.Label();
            this.lbl_Resultat_1 = new System.Windows.Forms.Label();
            this.lbl_Etiquette_Zoom_D_1 = new System.Windows.Forms.Label();
            this.lbl_Etiquette_Zoom_G_1 = new System.Windows.Forms.Label();
            this.trk_Zoom_1 = new System.Windows.Forms.TrackBar();
            this.lbl_Etiquette_Zoom_D_2 = new System.Windows.Forms.Label();
            this.lbl_Etiquette_Zoom_G_2 = new System.Windows.Forms.Label();
            this.trk_Zoom_2 = new System.Windows.Forms.TrackBar();
            this.lbl_Etiquette_Zoom_D_3 = new System.Windows.Forms.Label();
            this.lbl_Etiquette_Zoom_G_3 = new System.Windows.Forms.Label();
            this.trk_Zoom_3 = new System.Windows.Forms.TrackBar();
            this.lbl_Etiquette_Zoom_D_4 = new System.Windows.Forms.Label();
            this.lbl_Etiquette_Zoom_G_4 = new System.Windows.Forms.Label();
            this.trk_Zoom_4 = new System.Windows.Forms.TrackBar();
            this.lbl_Etiquette_Zoom_D_5 = new System.Windows.Forms.Label();
            this.lbl_Etiquette_Zoom_G_5 = new System.Windows.Forms.Label();
            this.trk_Zoom_5 = new System.Windows.Forms.TrackBar();
            this.VsLine12 = new CalreVo.Controls.VSLine();
            this.lbl_Niveau_Zoom_5 = new System.Windows.Forms.Label();
            this.lbl_Niveau_Zoom_4 = new System.Windows.Forms.Label();
            this.lbl_Niveau_Zoom_3 = new System.Windows.Forms.Label();
            this.lbl_Niveau_Zoom_2 = new System.Windows.Forms.Label();
            this.lbl_Niveau_Zoom_1 = new System.Windows.Forms.Label();
            this.VsLine11 = new CalreVo.Controls.VSLine();
            this.VsLine10 = new CalreVo.Controls.VSLine();
            this.VsLine9 = new CalreVo.Controls.VSLine();
            this.VsLine8 = new CalreVo.Controls.VSLine();
            this.img_Zoom_1 = new System.Windows.Forms.PictureBox();
            this.VsLine2 = new CalreVo.Controls.VSLine();
            this.lbl_Nom_Zoom_5 = new System.Windows.Forms.Label();
            this.lbl_Nom_Zoom_4 = new System.Windows.Forms.Label();
            this.lbl_Nom_Zoom_3 = new System.Windows.Forms.Label();
            this.lbl_Nom_Zoom_2 = new System.Windows.Forms.Label();
            this.lbl_Resultat = new System.Windows.Forms.Label();
            this.btn_Echelle_Defaut = new System.Windows.Forms.Button();
            this.lin_Echelle_Temps = new CalreVo.Controls.VSLine();
            this.lbl_Nom_Zoom_1 = new System.Windows.Forms.Label();
            this.img_Zoom_5 = new System.Windows.Forms.PictureBox();
            this.img_Zoom_4 = new System.Windows.Forms.PictureBox();
            this.img_Zoom_3 = new System.Windows.Forms.PictureBox();
            this.img_Zoom_2 = new System.Windows.Forms.PictureBox();
            this.VsLine3 = new CalreVo.Controls.VSLine();
            this.VsLine4 = new CalreVo.Controls.VSLine();
            this.VsLine5 = new CalreVo.Controls.VSLine();
            this.VsLine6 = new CalreVo.Controls.VSLine();
            this.VsLine7 = new CalreVo.Controls.VSLine();
            this.ong_Detail_Tache = new System.Windows.Forms.TabPage();
            this.grp_Navigation = new System.Windows.Forms.GroupBox();
            this.txt_Navigation_Texte = new CalreVo.Controls.VSTextBox();
            this.txt_Navigation_Couleur = new CalreVo.Controls.VSComboBox();
            this.chk_Navigation_Couleur = new CalreVo.Controls.VSCheckBox();
            this.lbl_Navigation_Couleur = new System.Windows.Forms.Label();
            this.lbl_Navigation_Texte = new System.Windows.Forms.Label();
            this.chk_Navigation_Texte = new CalreVo.Controls.VSCheckBox();
            this.chk_Couleur_Fond_Ticket = new CalreVo.Controls.VSCheckBox();
            this.cbo_Couleur_Fond_Ticket = new CalreVo.Controls.VSComboBox();
            this.grp_Ligne_5 = new System.Windows.Forms.GroupBox();
            this.chk_Couleur_Ticket_Ligne_5 = new CalreVo.Controls.VSCheckBox();
            this.txt_Couleur_Ligne_5 = new CalreVo.Controls.VSComboBox();
            this.txt_Visuel_Ligne_5 = new CalreVo.Controls.VSTextBox();
            this.rdo_Ligne_Differente_5 = new System.Windows.Forms.RadioButton();
            this.rdo_Ligne_Identique_5 = new System.Windows.Forms.RadioButton();
            this.grp_Ligne_4 = new System.Windows.Forms.GroupBox();
            this.chk_Couleur_Ticket_Ligne_4 = new CalreVo.Controls.VSCheckBox();
            this.txt_Couleur_Ligne_4 = new CalreVo.Controls.VSComboBox();
            this.txt_Visuel_Ligne_4 = new CalreVo.Controls.VSTextBox();
            this.rdo_Ligne_Differente_4 = new System.Windows.Forms.RadioButton();
            this.rdo_Ligne_Identique_4 = new System.Windows.Forms.RadioButton();
            this.grp_Ligne_3 = new System.Windows.Forms.GroupBox();
            this.chk_Couleur_Ticket_Ligne_3 = new CalreVo.Controls.VSCheckBox();
            this.txt_Couleur_Ligne_3 = new CalreVo.Controls.VSComboBox();
            this.txt_Visuel_Ligne_3 = new CalreVo.Controls.VSTextBox();
            this.rdo_Ligne_Differente_3 = new System.Windows.Forms.RadioButton();
            this.rdo_Ligne_Identique_3 = new System.Windows.Forms.RadioButton();
            this.grp_Ligne_2 = new System.Windows.Forms.GroupBox();
            this.chk_Couleur_Ticket_Ligne_2 = new CalreVo.Controls.VSCheckBox();
            this.txt_Couleur_Ligne_2 = new CalreVo.Controls.VSComboBox();
            this.txt_Visuel_Ligne_2 = new CalreVo.Controls.VSTextBox();
            this.rdo_Ligne_Differente_2 = new System.Windows.Forms.RadioButton();
            this.rdo_Ligne_Identique_2 = new System.Windows.Forms.RadioButton();
            this.grp_Ligne_1 = new System.Windows.Forms.GroupBox();
            this.chk_Couleur_Ticket_Ligne_1 = new CalreVo.Controls.VSCheckBox();
            this.txt_Couleur_Ligne_1 = new CalreVo.Controls.VSComboBox();
            this.txt_Visuel_Ligne_1 = new CalreVo.Controls.VSTextBox();
            this.rdo_Ligne_Differente_1 = new System.Windows.Forms.RadioButton();
            this.rdo_Ligne_Identique_1 = new System.Windows.Forms.RadioButton();
            this.chk_Afficher_Detail_Tache = new CalreVo.Controls.VSCheckBox();
            this.ong_Affichage_Rest = new System.Windows.Forms.TabPage();
            this.chk_Rest_Avant = new System.Windows.Forms.CheckBox();
            this.chk_Rest_Ressource = new System.Windows.Forms.CheckBox();
            this.chk_Rest_Apres = new System.Windows.Forms.CheckBox();
            this.grp_APlanifier = new System.Windows.Forms.GroupBox();
            this.rdo_A_planifier_3 = new System.Windows.Forms.RadioButton();
            this.rdo_A_planifier_2 = new System.Windows.Forms.RadioButton();
            this.rdo_A_planifier_1 = new System.Windows.Forms.RadioButton();
            this.grp_Ressource = new System.Windows.Forms.GroupBox();
            this.tvw_Ressource = new ctlRessourceTreeView();
            this.grp_Rest_Apres = new System.Windows.Forms.GroupBox();
            this.txt_Rest_Apres_Periode = new CalreVo.Controls.VSTextBox();
            this.cbo_Rest_Apres_Periode = new CalreVo.Controls.VSComboBox();
            this.dat_Rest_Apres = new CalreVo.Controls.VSDateTimeBox();
            this.rad_Rest_Apres_Periode = new System.Windows.Forms.RadioButton();
            this.rad_Rest_Apres_Date = new System.Windows.Forms.RadioButton();
            this.grp_Rest_Avant = new System.Windows.Forms.GroupBox();
            this.txt_Rest_Avant_Periode = new CalreVo.Controls.VSTextBox();
            this.cbo_Rest_Avant_Periode = new CalreVo.Controls.VSComboBox();
            this.dat_Rest_Avant = new CalreVo.Controls.VSDateTimeBox();
            this.rad_Rest_Avant_Periode = new System.Windows.Forms.RadioButton();
            this.rad_Rest_Avant_Date = new System.Windows.Forms.RadioButton();
            this.grp_Projection.SuspendLayout();
            this.grp_EchelleTemps.SuspendLayout();
            this.pan_Haut.SuspendLayout();
            this.ongr_Affichage.SuspendLayout();
            this.ong_Affichage_1.SuspendLayout();
            this.ong_Affichage_2.SuspendLayout();
            this.grp_Tache.SuspendLayout();
            this.pan_Tache_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upd_Num_Ligne_Principale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Tool_Liens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upd_Num_Ligne_Alerte)).BeginInit();
            this.pan_Tache_Haut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_echange_45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_echange_34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_echange_23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_echange_12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upd_Nb_Ligne_Par_Tache)).BeginInit();
            this.ong_Affichage_3.SuspendLayout();
            this.grp_MarqueursV.SuspendLayout();
            this.grp_MarqueursH.SuspendLayout();
            this.ong_Affichage_Echelle.SuspendLayout();
            this.pnl_Echelles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trk_Zoom_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trk_Zoom_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trk_Zoom_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trk_Zoom_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trk_Zoom_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Zoom_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Zoom_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Zoom_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Zoom_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Zoom_2)).BeginInit();
            this.ong_Detail_Tache.SuspendLayout();
            this.grp_Navigation.SuspendLayout();
            this.grp_Ligne_5.SuspendLayout();
            this.grp_Ligne_4.SuspendLayout();
            this.grp_Ligne_3.SuspendLayout();
            this.grp_Ligne_2.SuspendLayout();
            this.grp_Ligne_1.SuspendLayout();
            this.ong_Affichage_Rest.SuspendLayout();
            this.grp_APlanifier.SuspendLayout();
            this.grp_Ressource.SuspendLayout();
            this.grp_Rest_Apres.SuspendLayout();
            this.grp_Rest_Avant.SuspendLayout();
            this.SuspendLayout();
			// 
			// txt_Lib
			// 
            this.txt_Lib.Autoscaling = true;
            this.txt_Lib.BoxWidth = 220;
            this.txt_Lib.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Lib.LabelText = "xxx";
            this.txt_Lib.Location = new System.Drawing.Point(12, 12);
            this.txt_Lib.MaxLength = 100;
            this.txt_Lib.MinValue = -2147483648;
            this.txt_Lib.Name = "txt_Lib";
            this.txt_Lib.ShowTooltipOnText = true;
            this.txt_Lib.Size = new System.Drawing.Size(485, 20);
            this.txt_Lib.TabIndex = 0;
            this.txt_Lib.ToolTipLButton = "";
            this.txt_Lib.ToolTipRButton = "";
            this.txt_Lib.ToolTipRButton2 = "";
			// 
			// grp_Projection
			// 
            this.grp_Projection.Controls.Add(this.cbo_Zone_Projection_Affichage);
            this.grp_Projection.Controls.Add(this.cbo_Zone_Projection_Asc);
            this.grp_Projection.Controls.Add(this.cbo_Zone_Projection_Tri);
            this.grp_Projection.Controls.Add(this.cbo_Donnee_Projection);
            this.grp_Projection.Controls.Add(this.cbo_Zone_Groupement_Affichage);
            this.grp_Projection.Controls.Add(this.cbo_Zone_Groupement_Asc);
            this.grp_Projection.Controls.Add(this.cbo_Zone_Groupement_Tri);
            this.grp_Projection.Controls.Add(this.cbo_Donnee_Groupement);
            this.grp_Projection.Controls.Add(this.lbl_Zone_Projection_Affichage);
            this.grp_Projection.Controls.Add(this.lbl_Zone_Projection_Tri_Asc);
            this.grp_Projection.Controls.Add(this.lbl_Zone_Projection_Tri);
            this.grp_Projection.Controls.Add(this.lbl_Zone_Projection);
            this.grp_Projection.Controls.Add(this.lbl_Zone_Groupement_Affichage);
            this.grp_Projection.Controls.Add(this.lbl_Zone_Groupement_Tri_Asc);
            this.grp_Projection.Controls.Add(this.lbl_Zone_Groupement_Tri);
            this.grp_Projection.Controls.Add(this.lbl_Zone_Groupement);
            this.grp_Projection.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_Projection.Location = new System.Drawing.Point(3, 3);
            this.grp_Projection.Name = "grp_Projection";
            this.grp_Projection.Size = new System.Drawing.Size(940, 113);
            this.grp_Projection.TabIndex = 0;
            this.grp_Projection.TabStop = false;
            this.grp_Projection.Text = "Projection";
			// 
			// cbo_Zone_Projection_Affichage
			// 
			this.cbo_Zone_Projection_Affichage.BoxLeft = 0;
            this.cbo_Zone_Projection_Affichage.BoxWidth = 141;
            this.cbo_Zone_Projection_Affichage.DropDownAutoSize = true;
            this.cbo_Zone_Projection_Affichage.DropDownHeight = 106;
            this.cbo_Zone_Projection_Affichage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Zone_Projection_Affichage.DropDownWidth = 141;
            this.cbo_Zone_Projection_Affichage.ImageList = null;
            this.cbo_Zone_Projection_Affichage.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Zone_Projection_Affichage.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Zone_Projection_Affichage.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbo_Zone_Projection_Affichage.Location = new System.Drawing.Point(394, 86);
            this.cbo_Zone_Projection_Affichage.Name = "cbo_Zone_Projection_Affichage";
            this.cbo_Zone_Projection_Affichage.SelectedKey = null;
            this.cbo_Zone_Projection_Affichage.Size = new System.Drawing.Size(141, 21);
            this.cbo_Zone_Projection_Affichage.TabIndex = 7;
			// 
			// cbo_Zone_Projection_Asc
			// 
			this.cbo_Zone_Projection_Asc.BoxLeft = 0;
            this.cbo_Zone_Projection_Asc.BoxWidth = 63;
            this.cbo_Zone_Projection_Asc.DropDownHeight = 106;
            this.cbo_Zone_Projection_Asc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Zone_Projection_Asc.DropDownWidth = 50;
            this.cbo_Zone_Projection_Asc.ImageList = null;
            this.cbo_Zone_Projection_Asc.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Zone_Projection_Asc.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Zone_Projection_Asc.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbo_Zone_Projection_Asc.Location = new System.Drawing.Point(323, 86);
            this.cbo_Zone_Projection_Asc.Name = "cbo_Zone_Projection_Asc";
            this.cbo_Zone_Projection_Asc.SelectedKey = null;
            this.cbo_Zone_Projection_Asc.Size = new System.Drawing.Size(63, 21);
            this.cbo_Zone_Projection_Asc.TabIndex = 6;
			// 
			// cbo_Zone_Projection_Tri
			// 
			this.cbo_Zone_Projection_Tri.BoxLeft = 0;
            this.cbo_Zone_Projection_Tri.BoxWidth = 141;
            this.cbo_Zone_Projection_Tri.DropDownAutoSize = true;
            this.cbo_Zone_Projection_Tri.DropDownHeight = 106;
            this.cbo_Zone_Projection_Tri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Zone_Projection_Tri.DropDownWidth = 141;
            this.cbo_Zone_Projection_Tri.ImageList = null;
            this.cbo_Zone_Projection_Tri.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Zone_Projection_Tri.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Zone_Projection_Tri.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbo_Zone_Projection_Tri.Location = new System.Drawing.Point(176, 86);
            this.cbo_Zone_Projection_Tri.Name = "cbo_Zone_Projection_Tri";
            this.cbo_Zone_Projection_Tri.SelectedKey = null;
            this.cbo_Zone_Projection_Tri.Size = new System.Drawing.Size(141, 21);
            this.cbo_Zone_Projection_Tri.TabIndex = 5;
            this.cbo_Zone_Projection_Tri.SelectedIndexChanged += new System.EventHandler(this.cbo_Zone_x_tri_SelectedIndexChanged);
			// 
			// cbo_Donnee_Projection
			// 
			this.cbo_Donnee_Projection.BoxLeft = 0;
			this.cbo_Donnee_Projection.BoxWidth = 162;
			this.cbo_Donnee_Projection.DropDownAutoSize = true;
			this.cbo_Donnee_Projection.DropDownHeight = 106;
            this.cbo_Donnee_Projection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Donnee_Projection.DropDownWidth = 162;
			this.cbo_Donnee_Projection.ImageList = null;
            this.cbo_Donnee_Projection.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Donnee_Projection.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Donnee_Projection.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbo_Donnee_Projection.Location = new System.Drawing.Point(8, 86);
			this.cbo_Donnee_Projection.Name = "cbo_Donnee_Projection";
			this.cbo_Donnee_Projection.SelectedKey = null;
			this.cbo_Donnee_Projection.Size = new System.Drawing.Size(162, 21);
			this.cbo_Donnee_Projection.TabIndex = 4;
            this.cbo_Donnee_Projection.SelectedIndexChanged += new System.EventHandler(this.cbo_Donnee_Projection_SelectedIndexChanged);
			// 
			// cbo_Zone_Groupement_Affichage
			// 
			this.cbo_Zone_Groupement_Affichage.BoxLeft = 0;
            this.cbo_Zone_Groupement_Affichage.BoxWidth = 141;
			this.cbo_Zone_Groupement_Affichage.DropDownAutoSize = true;
			this.cbo_Zone_Groupement_Affichage.DropDownHeight = 106;
            this.cbo_Zone_Groupement_Affichage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Zone_Groupement_Affichage.DropDownWidth = 141;
			this.cbo_Zone_Groupement_Affichage.ImageList = null;
            this.cbo_Zone_Groupement_Affichage.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Zone_Groupement_Affichage.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Zone_Groupement_Affichage.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbo_Zone_Groupement_Affichage.Location = new System.Drawing.Point(394, 38);
			this.cbo_Zone_Groupement_Affichage.Name = "cbo_Zone_Groupement_Affichage";
			this.cbo_Zone_Groupement_Affichage.SelectedKey = null;
            this.cbo_Zone_Groupement_Affichage.Size = new System.Drawing.Size(141, 21);
			this.cbo_Zone_Groupement_Affichage.TabIndex = 3;
			// 
			// cbo_Zone_Groupement_Asc
			// 
			this.cbo_Zone_Groupement_Asc.BoxLeft = 0;
			this.cbo_Zone_Groupement_Asc.BoxWidth = 63;
			this.cbo_Zone_Groupement_Asc.DropDownHeight = 106;
            this.cbo_Zone_Groupement_Asc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Zone_Groupement_Asc.DropDownWidth = 50;
			this.cbo_Zone_Groupement_Asc.ImageList = null;
            this.cbo_Zone_Groupement_Asc.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Zone_Groupement_Asc.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Zone_Groupement_Asc.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbo_Zone_Groupement_Asc.Location = new System.Drawing.Point(323, 38);
			this.cbo_Zone_Groupement_Asc.Name = "cbo_Zone_Groupement_Asc";
			this.cbo_Zone_Groupement_Asc.SelectedKey = null;
            this.cbo_Zone_Groupement_Asc.Size = new System.Drawing.Size(63, 21);
			this.cbo_Zone_Groupement_Asc.TabIndex = 2;
			// 
			// cbo_Zone_Groupement_Tri
			// 
			this.cbo_Zone_Groupement_Tri.BoxLeft = 0;
            this.cbo_Zone_Groupement_Tri.BoxWidth = 141;
			this.cbo_Zone_Groupement_Tri.DropDownAutoSize = true;
			this.cbo_Zone_Groupement_Tri.DropDownHeight = 106;
            this.cbo_Zone_Groupement_Tri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Zone_Groupement_Tri.DropDownWidth = 141;
			this.cbo_Zone_Groupement_Tri.ImageList = null;
            this.cbo_Zone_Groupement_Tri.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Zone_Groupement_Tri.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Zone_Groupement_Tri.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbo_Zone_Groupement_Tri.Location = new System.Drawing.Point(176, 38);
			this.cbo_Zone_Groupement_Tri.Name = "cbo_Zone_Groupement_Tri";
			this.cbo_Zone_Groupement_Tri.SelectedKey = null;
            this.cbo_Zone_Groupement_Tri.Size = new System.Drawing.Size(141, 21);
			this.cbo_Zone_Groupement_Tri.TabIndex = 1;
            this.cbo_Zone_Groupement_Tri.SelectedIndexChanged += new System.EventHandler(this.cbo_Zone_x_tri_SelectedIndexChanged);
			// 
			// cbo_Donnee_Groupement
			// 
			this.cbo_Donnee_Groupement.BoxLeft = 0;
			this.cbo_Donnee_Groupement.BoxWidth = 162;
			this.cbo_Donnee_Groupement.DropDownAutoSize = true;
			this.cbo_Donnee_Groupement.DropDownHeight = 106;
            this.cbo_Donnee_Groupement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Donnee_Groupement.DropDownWidth = 162;
			this.cbo_Donnee_Groupement.ImageList = null;
            this.cbo_Donnee_Groupement.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Donnee_Groupement.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Donnee_Groupement.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbo_Donnee_Groupement.Location = new System.Drawing.Point(8, 38);
			this.cbo_Donnee_Groupement.Name = "cbo_Donnee_Groupement";
			this.cbo_Donnee_Groupement.SelectedKey = null;
			this.cbo_Donnee_Groupement.Size = new System.Drawing.Size(162, 21);
			this.cbo_Donnee_Groupement.TabIndex = 0;
            this.cbo_Donnee_Groupement.SelectedIndexChanged += new System.EventHandler(this.cbo_Donnee_Groupement_SelectedIndexChanged);
			// 
			// lbl_Zone_Projection_Affichage
			// 
            this.lbl_Zone_Projection_Affichage.AutoSize = true;
            this.lbl_Zone_Projection_Affichage.Location = new System.Drawing.Point(393, 70);
            this.lbl_Zone_Projection_Affichage.Name = "lbl_Zone_Projection_Affichage";
			this.lbl_Zone_Projection_Affichage.Size = new System.Drawing.Size(39, 13);
			this.lbl_Zone_Projection_Affichage.TabIndex = 14;
			this.lbl_Zone_Projection_Affichage.Text = "Label4";
			// 
			// lbl_Zone_Projection_Tri_Asc
			// 
            this.lbl_Zone_Projection_Tri_Asc.AutoSize = true;
            this.lbl_Zone_Projection_Tri_Asc.Location = new System.Drawing.Point(322, 70);
            this.lbl_Zone_Projection_Tri_Asc.Name = "lbl_Zone_Projection_Tri_Asc";
			this.lbl_Zone_Projection_Tri_Asc.Size = new System.Drawing.Size(39, 13);
			this.lbl_Zone_Projection_Tri_Asc.TabIndex = 12;
			this.lbl_Zone_Projection_Tri_Asc.Text = "Label3";
			// 
			// lbl_Zone_Projection_Tri
			// 
            this.lbl_Zone_Projection_Tri.AutoSize = true;
            this.lbl_Zone_Projection_Tri.Location = new System.Drawing.Point(175, 70);
            this.lbl_Zone_Projection_Tri.Name = "lbl_Zone_Projection_Tri";
			this.lbl_Zone_Projection_Tri.Size = new System.Drawing.Size(39, 13);
			this.lbl_Zone_Projection_Tri.TabIndex = 10;
			this.lbl_Zone_Projection_Tri.Text = "Label2";
			// 
			// lbl_Zone_Projection
			// 
            this.lbl_Zone_Projection.AutoSize = true;
            this.lbl_Zone_Projection.Location = new System.Drawing.Point(7, 70);
            this.lbl_Zone_Projection.Name = "lbl_Zone_Projection";
			this.lbl_Zone_Projection.Size = new System.Drawing.Size(39, 13);
			this.lbl_Zone_Projection.TabIndex = 8;
			this.lbl_Zone_Projection.Text = "Label1";
			// 
			// lbl_Zone_Groupement_Affichage
			// 
            this.lbl_Zone_Groupement_Affichage.AutoSize = true;
            this.lbl_Zone_Groupement_Affichage.Location = new System.Drawing.Point(393, 22);
            this.lbl_Zone_Groupement_Affichage.Name = "lbl_Zone_Groupement_Affichage";
			this.lbl_Zone_Groupement_Affichage.Size = new System.Drawing.Size(39, 13);
			this.lbl_Zone_Groupement_Affichage.TabIndex = 6;
			this.lbl_Zone_Groupement_Affichage.Text = "Label3";
			// 
			// lbl_Zone_Groupement_Tri_Asc
			// 
            this.lbl_Zone_Groupement_Tri_Asc.AutoSize = true;
            this.lbl_Zone_Groupement_Tri_Asc.Location = new System.Drawing.Point(322, 22);
            this.lbl_Zone_Groupement_Tri_Asc.Name = "lbl_Zone_Groupement_Tri_Asc";
			this.lbl_Zone_Groupement_Tri_Asc.Size = new System.Drawing.Size(39, 13);
			this.lbl_Zone_Groupement_Tri_Asc.TabIndex = 4;
			this.lbl_Zone_Groupement_Tri_Asc.Text = "Label2";
			// 
			// lbl_Zone_Groupement_Tri
			// 
            this.lbl_Zone_Groupement_Tri.AutoSize = true;
            this.lbl_Zone_Groupement_Tri.Location = new System.Drawing.Point(175, 22);
            this.lbl_Zone_Groupement_Tri.Name = "lbl_Zone_Groupement_Tri";
			this.lbl_Zone_Groupement_Tri.Size = new System.Drawing.Size(39, 13);
			this.lbl_Zone_Groupement_Tri.TabIndex = 2;
			this.lbl_Zone_Groupement_Tri.Text = "Label1";
			// 
			// lbl_Zone_Groupement
			// 
            this.lbl_Zone_Groupement.AutoSize = true;
            this.lbl_Zone_Groupement.Location = new System.Drawing.Point(7, 22);
            this.lbl_Zone_Groupement.Name = "lbl_Zone_Groupement";
			this.lbl_Zone_Groupement.Size = new System.Drawing.Size(39, 13);
			this.lbl_Zone_Groupement.TabIndex = 0;
			this.lbl_Zone_Groupement.Text = "Label1";
			// 
			// grp_EchelleTemps
			// 
            this.grp_EchelleTemps.Controls.Add(this.txt_Zoom_Global);
            this.grp_EchelleTemps.Controls.Add(this.chk_Echelle_Temps_Condensee);
            this.grp_EchelleTemps.Controls.Add(this.chk_Affiche_Grille);
            this.grp_EchelleTemps.Controls.Add(this.cbo_Echelle_Temps);
            this.grp_EchelleTemps.Controls.Add(this.lbl_Echelle_Temps);
            this.grp_EchelleTemps.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_EchelleTemps.Location = new System.Drawing.Point(3, 126);
            this.grp_EchelleTemps.Name = "grp_EchelleTemps";
            this.grp_EchelleTemps.Size = new System.Drawing.Size(940, 128);
            this.grp_EchelleTemps.TabIndex = 1;
            this.grp_EchelleTemps.TabStop = false;
            this.grp_EchelleTemps.Text = "Ecran";
			// 
			// txt_Zoom_Global
			// 
            this.txt_Zoom_Global.Autoscaling = true;
			this.txt_Zoom_Global.BoxDataType = CalreVo.Controls.eUniteBoxDataType.Integer;
			this.txt_Zoom_Global.BoxText = "0";
			this.txt_Zoom_Global.BoxVisible = true;
            this.txt_Zoom_Global.BoxWidth = 50;
            this.txt_Zoom_Global.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Zoom_Global.LabelText = "Zoom d\'affichage";
			this.txt_Zoom_Global.LabelUnderLine = false;
			this.txt_Zoom_Global.LabelUnite = "%";
			this.txt_Zoom_Global.Location = new System.Drawing.Point(13, 49);
			this.txt_Zoom_Global.MaxValue = 250;
			this.txt_Zoom_Global.MinValue = 10;
			this.txt_Zoom_Global.Name = "txt_Zoom_Global";
            this.txt_Zoom_Global.Size = new System.Drawing.Size(228, 20);
			this.txt_Zoom_Global.TabIndex = 55;
			this.txt_Zoom_Global.Valeur = 0L;
			this.txt_Zoom_Global.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroEmptyYes;
			// 
			// chk_Echelle_Temps_Condensee
			// 
            this.chk_Echelle_Temps_Condensee.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Echelle_Temps_Condensee.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Echelle_Temps_Condensee.ImageList = null;
            this.chk_Echelle_Temps_Condensee.LabelAutoSize = false;
            this.chk_Echelle_Temps_Condensee.LabelUnderLine = false;
            this.chk_Echelle_Temps_Condensee.Location = new System.Drawing.Point(7, 75);
            this.chk_Echelle_Temps_Condensee.Name = "chk_Echelle_Temps_Condensee";
			this.chk_Echelle_Temps_Condensee.RbtnButtonEnabled = false;
            this.chk_Echelle_Temps_Condensee.Size = new System.Drawing.Size(482, 20);
			this.chk_Echelle_Temps_Condensee.TabIndex = 3;
			// 
			// chk_Affiche_Grille
			// 
            this.chk_Affiche_Grille.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Affiche_Grille.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Affiche_Grille.ImageList = null;
            this.chk_Affiche_Grille.LabelAutoSize = false;
            this.chk_Affiche_Grille.LabelUnderLine = false;
            this.chk_Affiche_Grille.Location = new System.Drawing.Point(7, 101);
            this.chk_Affiche_Grille.Name = "chk_Affiche_Grille";
			this.chk_Affiche_Grille.RbtnButtonEnabled = false;
            this.chk_Affiche_Grille.Size = new System.Drawing.Size(482, 20);
			this.chk_Affiche_Grille.TabIndex = 1;
			// 
			// cbo_Echelle_Temps
			// 
            this.cbo_Echelle_Temps.BoxLeft = 0;
            this.cbo_Echelle_Temps.BoxWidth = 142;
            this.cbo_Echelle_Temps.DropDownAutoSize = true;
            this.cbo_Echelle_Temps.DropDownHeight = 106;
            this.cbo_Echelle_Temps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Echelle_Temps.DropDownWidth = 142;
            this.cbo_Echelle_Temps.ImageList = null;
            this.cbo_Echelle_Temps.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Echelle_Temps.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Echelle_Temps.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbo_Echelle_Temps.Location = new System.Drawing.Point(175, 18);
            this.cbo_Echelle_Temps.Name = "cbo_Echelle_Temps";
            this.cbo_Echelle_Temps.SelectedKey = null;
			this.cbo_Echelle_Temps.Size = new System.Drawing.Size(142, 21);
			this.cbo_Echelle_Temps.TabIndex = 0;
			// 
			// lbl_Echelle_Temps
			// 
            this.lbl_Echelle_Temps.AutoSize = true;
            this.lbl_Echelle_Temps.Location = new System.Drawing.Point(10, 26);
            this.lbl_Echelle_Temps.Name = "lbl_Echelle_Temps";
			this.lbl_Echelle_Temps.Size = new System.Drawing.Size(139, 13);
			this.lbl_Echelle_Temps.TabIndex = 0;
			this.lbl_Echelle_Temps.Text = "Echelle de temps par défaut";
			// 
			// cbo_Taille_Texte
			// 
			this.cbo_Taille_Texte.BoxLeft = 0;
			this.cbo_Taille_Texte.BoxWidth = 145;
			this.cbo_Taille_Texte.DropDownAutoSize = true;
			this.cbo_Taille_Texte.DropDownHeight = 106;
            this.cbo_Taille_Texte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Taille_Texte.DropDownWidth = 200;
			this.cbo_Taille_Texte.ImageList = null;
            this.cbo_Taille_Texte.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_Taille_Texte.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            this.cbo_Taille_Texte.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbo_Taille_Texte.Location = new System.Drawing.Point(221, 68);
			this.cbo_Taille_Texte.Name = "cbo_Taille_Texte";
			this.cbo_Taille_Texte.SelectedKey = null;
			this.cbo_Taille_Texte.Size = new System.Drawing.Size(239, 21);
			this.cbo_Taille_Texte.TabIndex = 8;
			// 
			// lbl_Taille_Texte
			// 
            this.lbl_Taille_Texte.AutoSize = true;
            this.lbl_Taille_Texte.Location = new System.Drawing.Point(21, 68);
            this.lbl_Taille_Texte.Name = "lbl_Taille_Texte";
			this.lbl_Taille_Texte.Size = new System.Drawing.Size(39, 13);
			this.lbl_Taille_Texte.TabIndex = 7;
			this.lbl_Taille_Texte.Text = "Label1";
			// 
			// pan_Haut
			// 
			this.pan_Haut.BackColor = System.Drawing.SystemColors.Control;
            this.pan_Haut.Controls.Add(this.txt_Lib);
            this.pan_Haut.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_Haut.Location = new System.Drawing.Point(0, 0);
            this.pan_Haut.Name = "pan_Haut";
            this.pan_Haut.Size = new System.Drawing.Size(954, 42);
            this.pan_Haut.TabIndex = 0;
			// 
			// ongr_Affichage
			// 
            this.ongr_Affichage.Controls.Add(this.ong_Affichage_1);
            this.ongr_Affichage.Controls.Add(this.ong_Affichage_2);
            this.ongr_Affichage.Controls.Add(this.ong_Affichage_3);
            this.ongr_Affichage.Controls.Add(this.ong_Affichage_Echelle);
            this.ongr_Affichage.Controls.Add(this.ong_Detail_Tache);
            this.ongr_Affichage.Controls.Add(this.ong_Affichage_Rest);
            this.ongr_Affichage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ongr_Affichage.Location = new System.Drawing.Point(0, 42);
            this.ongr_Affichage.Name = "ongr_Affichage";
            this.ongr_Affichage.SelectedIndex = 0;
            this.ongr_Affichage.Size = new System.Drawing.Size(954, 652);
            this.ongr_Affichage.TabIndex = 1;
			// 
			// ong_Affichage_1
			// 
            this.ong_Affichage_1.BackColor = System.Drawing.SystemColors.Control;
            this.ong_Affichage_1.Controls.Add(this.txt_Couleur_Inactivite);
            this.ong_Affichage_1.Controls.Add(this.lin_Zone_Couleur_Inactivite);
            this.ong_Affichage_1.Controls.Add(this.rdo_Couleur_Degrade_Inactivite);
            this.ong_Affichage_1.Controls.Add(this.rdo_Couleur_Uni_Inactivite);
            this.ong_Affichage_1.Controls.Add(this.lbl_Couleur_Inactivite);
            this.ong_Affichage_1.Controls.Add(this.grp_EchelleTemps);
            this.ong_Affichage_1.Controls.Add(this.pan_Milieu_Vide_1);
            this.ong_Affichage_1.Controls.Add(this.grp_Projection);
            this.ong_Affichage_1.Location = new System.Drawing.Point(4, 22);
            this.ong_Affichage_1.Name = "ong_Affichage_1";
            this.ong_Affichage_1.Padding = new System.Windows.Forms.Padding(3);
            this.ong_Affichage_1.Size = new System.Drawing.Size(946, 626);
            this.ong_Affichage_1.TabIndex = 0;
            this.ong_Affichage_1.Text = "panel 1";
			// 
			// txt_Couleur_Inactivite
			// 
            this.txt_Couleur_Inactivite.Autoscaling = true;
            this.txt_Couleur_Inactivite.BoxVisible = true;
            this.txt_Couleur_Inactivite.BoxWidth = 120;
            this.txt_Couleur_Inactivite.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Couleur_Inactivite.LabelText = "xxx";
            this.txt_Couleur_Inactivite.Location = new System.Drawing.Point(174, 287);
            this.txt_Couleur_Inactivite.MinValue = -2147483648;
            this.txt_Couleur_Inactivite.Name = "txt_Couleur_Inactivite";
            this.txt_Couleur_Inactivite.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Couleur_Inactivite.RbtnImage")));
            this.txt_Couleur_Inactivite.RbtnVisible = true;
            this.txt_Couleur_Inactivite.ReadOnly = true;
            this.txt_Couleur_Inactivite.ShowTooltipOnText = true;
            this.txt_Couleur_Inactivite.Size = new System.Drawing.Size(141, 20);
            this.txt_Couleur_Inactivite.TabIndex = 4;
            this.txt_Couleur_Inactivite.ToolTipLButton = "";
            this.txt_Couleur_Inactivite.ToolTipRButton = "";
            this.txt_Couleur_Inactivite.ToolTipRButton2 = "";
            this.txt_Couleur_Inactivite.RightButtonClick += new System.EventHandler(this.txt_Couleur_Inactivite_RightButtonClick_1);
			// 
			// lin_Zone_Couleur_Inactivite
			// 
            this.lin_Zone_Couleur_Inactivite.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lin_Zone_Couleur_Inactivite.Location = new System.Drawing.Point(10, 260);
            this.lin_Zone_Couleur_Inactivite.Name = "lin_Zone_Couleur_Inactivite";
            this.lin_Zone_Couleur_Inactivite.Size = new System.Drawing.Size(918, 17);
            this.lin_Zone_Couleur_Inactivite.Style = CalreVo.Controls.VSLine.VSLine_STYLE.Color3D;
            this.lin_Zone_Couleur_Inactivite.TabIndex = 2;
            this.lin_Zone_Couleur_Inactivite.TabStop = false;
            this.lin_Zone_Couleur_Inactivite.Text = "Zones d\'inactivités";
			// 
			// rdo_Couleur_Degrade_Inactivite
			// 
            this.rdo_Couleur_Degrade_Inactivite.AutoSize = true;
            this.rdo_Couleur_Degrade_Inactivite.Location = new System.Drawing.Point(410, 287);
            this.rdo_Couleur_Degrade_Inactivite.Name = "rdo_Couleur_Degrade_Inactivite";
            this.rdo_Couleur_Degrade_Inactivite.Size = new System.Drawing.Size(66, 17);
            this.rdo_Couleur_Degrade_Inactivite.TabIndex = 6;
            this.rdo_Couleur_Degrade_Inactivite.Text = "Dégradé";
            this.rdo_Couleur_Degrade_Inactivite.UseVisualStyleBackColor = true;
			// 
			// rdo_Couleur_Uni_Inactivite
			// 
            this.rdo_Couleur_Uni_Inactivite.AutoSize = true;
            this.rdo_Couleur_Uni_Inactivite.Checked = true;
            this.rdo_Couleur_Uni_Inactivite.Location = new System.Drawing.Point(325, 287);
            this.rdo_Couleur_Uni_Inactivite.Name = "rdo_Couleur_Uni_Inactivite";
            this.rdo_Couleur_Uni_Inactivite.Size = new System.Drawing.Size(70, 17);
            this.rdo_Couleur_Uni_Inactivite.TabIndex = 5;
            this.rdo_Couleur_Uni_Inactivite.TabStop = true;
            this.rdo_Couleur_Uni_Inactivite.Text = "hachurée";
            this.rdo_Couleur_Uni_Inactivite.UseVisualStyleBackColor = true;
			// 
			// lbl_Couleur_Inactivite
			// 
            this.lbl_Couleur_Inactivite.AutoSize = true;
            this.lbl_Couleur_Inactivite.Location = new System.Drawing.Point(12, 289);
            this.lbl_Couleur_Inactivite.Name = "lbl_Couleur_Inactivite";
			this.lbl_Couleur_Inactivite.Size = new System.Drawing.Size(39, 13);
			this.lbl_Couleur_Inactivite.TabIndex = 3;
			this.lbl_Couleur_Inactivite.Text = "Label1";
			// 
			// pan_Milieu_Vide_1
			// 
            this.pan_Milieu_Vide_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_Milieu_Vide_1.Location = new System.Drawing.Point(3, 116);
            this.pan_Milieu_Vide_1.Name = "pan_Milieu_Vide_1";
            this.pan_Milieu_Vide_1.Size = new System.Drawing.Size(940, 10);
            this.pan_Milieu_Vide_1.TabIndex = 0;
			// 
			// ong_Affichage_2
			// 
            this.ong_Affichage_2.BackColor = System.Drawing.SystemColors.Control;
            this.ong_Affichage_2.Controls.Add(this.grp_Tache);
            this.ong_Affichage_2.Location = new System.Drawing.Point(4, 22);
            this.ong_Affichage_2.Name = "ong_Affichage_2";
            this.ong_Affichage_2.Padding = new System.Windows.Forms.Padding(3);
            this.ong_Affichage_2.Size = new System.Drawing.Size(946, 626);
            this.ong_Affichage_2.TabIndex = 1;
            this.ong_Affichage_2.Text = "panel 2";
			// 
			// grp_Tache
			// 
            this.grp_Tache.Controls.Add(this.pan_Tache_Bas);
            this.grp_Tache.Controls.Add(this.pan_Tache_Haut);
            this.grp_Tache.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Tache.Location = new System.Drawing.Point(3, 3);
            this.grp_Tache.Name = "grp_Tache";
            this.grp_Tache.Size = new System.Drawing.Size(940, 620);
            this.grp_Tache.TabIndex = 11;
            this.grp_Tache.TabStop = false;
            this.grp_Tache.Text = "Tache";
			// 
			// pan_Tache_Bas
			// 
            this.pan_Tache_Bas.Controls.Add(this.chk_Affiche_Layer_Reglage);
            this.pan_Tache_Bas.Controls.Add(this.lbl_Numero_Ligne_Prinicpale);
            this.pan_Tache_Bas.Controls.Add(this.upd_Num_Ligne_Principale);
            this.pan_Tache_Bas.Controls.Add(this.pic_Tool_Liens);
            this.pan_Tache_Bas.Controls.Add(this.chk_Affiche_Coloration_Lien);
            this.pan_Tache_Bas.Controls.Add(this.upd_Num_Ligne_Alerte);
            this.pan_Tache_Bas.Controls.Add(this.chk_Affiche_Alerte);
            this.pan_Tache_Bas.Controls.Add(this.chk_Affiche_liens_directs);
            this.pan_Tache_Bas.Controls.Add(this.chk_Affiche_Jauge);
            this.pan_Tache_Bas.Controls.Add(this.chk_Affiche_Verrou);
            this.pan_Tache_Bas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_Tache_Bas.Location = new System.Drawing.Point(3, 322);
            this.pan_Tache_Bas.Name = "pan_Tache_Bas";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
		}
	}
}
