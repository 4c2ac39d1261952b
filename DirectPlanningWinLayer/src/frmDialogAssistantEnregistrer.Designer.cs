namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDialogAssistantEnregistrer : System.Windows.Forms.Form
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel pnlTitre;
        internal System.Windows.Forms.Panel pnlBasPage;
        internal System.Windows.Forms.Panel pnl_Etape1;
        internal System.Windows.Forms.Label lbl_Titre_Etape;
        internal System.Windows.Forms.Button btnPrecedent;
        internal System.Windows.Forms.Button btnSuivant;
        internal System.Windows.Forms.Button btnAnnuler;
        internal System.Windows.Forms.Panel pnl_Etape7;
        internal System.Windows.Forms.Panel pnl_Etape5;
        internal System.Windows.Forms.Panel pnl_Etape3;
        internal System.Windows.Forms.Panel pnl_Etape2;
        internal System.Windows.Forms.Label lbl_Titre_Etape_2;
        internal System.Windows.Forms.Label lbl_Titre_Etape_5;
        internal System.Windows.Forms.RadioButton rdo_Option_Export_MDPL;
        internal System.Windows.Forms.RadioButton rdo_Option_Export_DPL;
        internal System.Windows.Forms.RadioButton rdo_Option_Base;
        internal System.Windows.Forms.Label lbl_Selection_Etape_1;
        internal System.Windows.Forms.Label lbl_Titre_Etape_1;
        internal System.Windows.Forms.Label lbl_Etape_Progression_Courante;
        internal System.Windows.Forms.ProgressBar prg_Database;
        internal System.Windows.Forms.Label lbl_Titre_Etape_7;
        internal CalreVo.Controls.VSTextBox txt_Confirmer_Pwd;
        internal CalreVo.Controls.VSTextBox txt_Definir_Pwd;
        internal System.Windows.Forms.Label lbl_Message_Etape_5;
        internal CalreVo.Controls.VSTextBox txt_Fichier_Export_Etape_2;
        internal System.Windows.Forms.Label lbl_Selection_Etape_2;
        internal CalreVo.Controls.VSTextBox txt_Fichier_Export_Etape_3;
        internal System.Windows.Forms.Label lbl_Selection_Etape_3;
        internal System.Windows.Forms.Label lbl_Titre_Etape_3;
        internal System.Windows.Forms.Panel pnl_Etape4;
        internal System.Windows.Forms.Label lbl_Titre_Etape_4;
        internal System.Windows.Forms.PictureBox pic_Erreur;
        internal CalreVo.Controls.VSTextBox txt_Nom_Planning;
        internal System.Windows.Forms.Panel pnl_Etape6;
        internal System.Windows.Forms.Label lbl_Titre_Etape_6;
        internal System.Windows.Forms.Label lbl_Message_Etape_6;
        internal System.Windows.Forms.Label lbl_Message_Etape_7;
        internal CalreVo.Controls.VSTextBox txt_Nom_Base;
        internal CalreVo.Controls.VSTextBox txt_Nom_Serveur;
        internal CalreVo.Controls.VSCheckBox chk_Planning_Demonstration;
        internal System.Windows.Forms.Panel pnl_Etape8;
        internal System.Windows.Forms.RadioButton rdo_Base_Ecraser;
        internal System.Windows.Forms.RadioButton rdo_Base_Nouvelle;
        internal System.Windows.Forms.Label lbl_Selection_Etape_8;
        internal System.Windows.Forms.Label lbl_Titre_Etape_8;
        internal System.Windows.Forms.Panel pnl_Etape9;
        internal CalreVo.Controls.VSComboBox cbo_ListeBases;
        internal System.Windows.Forms.Label lbl_Titre_Etape_9;
        internal System.Windows.Forms.Label lbl_Detail_Etape_8;
        internal System.Windows.Forms.Panel pnl_Etape10;
        internal System.Windows.Forms.ComboBox cbo_ListeServeur;
        internal System.Windows.Forms.RadioButton rdo_distant;
        internal System.Windows.Forms.Label lbl_Detail2_Etape10;
        internal System.Windows.Forms.RadioButton rdo_local;
        internal System.Windows.Forms.Label lbl_Detail1_Etape10;
        internal System.Windows.Forms.Label lbl_Titre_Etape10;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogAssistantEnregistrer));
            pnlTitre = new System.Windows.Forms.Panel();
            lbl_Titre_Etape = new System.Windows.Forms.Label();
            lbl_Titre_Etape.MouseDown += new System.Windows.Forms.MouseEventHandler(lbl_Titre_Etape_MouseDown);
            lbl_Titre_Etape.MouseMove += new System.Windows.Forms.MouseEventHandler(lbl_Titre_Etape_MouseMove);
            pic_Erreur = new System.Windows.Forms.PictureBox();
            pnlBasPage = new System.Windows.Forms.Panel();
            btnPrecedent = new System.Windows.Forms.Button();
            btnPrecedent.Click += new System.EventHandler(btnPrecedent_Click);
            btnSuivant = new System.Windows.Forms.Button();
            btnSuivant.Click += new System.EventHandler(btnSuivant_Click);
            btnAnnuler = new System.Windows.Forms.Button();
            btnAnnuler.Click += new System.EventHandler(btnAnnuler_Click);
            pnl_Etape1 = new System.Windows.Forms.Panel();
            rdo_Option_Export_MDPL = new System.Windows.Forms.RadioButton();
            rdo_Option_Export_DPL = new System.Windows.Forms.RadioButton();
            rdo_Option_Base = new System.Windows.Forms.RadioButton();
            lbl_Selection_Etape_1 = new System.Windows.Forms.Label();
            lbl_Titre_Etape_1 = new System.Windows.Forms.Label();
            pnl_Etape7 = new System.Windows.Forms.Panel();
            lbl_Message_Etape_7 = new System.Windows.Forms.Label();
            txt_Nom_Base = new CalreVo.Controls.VSTextBox();
            txt_Nom_Serveur = new CalreVo.Controls.VSTextBox();
            lbl_Etape_Progression_Courante = new System.Windows.Forms.Label();
            prg_Database = new System.Windows.Forms.ProgressBar();
            lbl_Titre_Etape_7 = new System.Windows.Forms.Label();
            pnl_Etape5 = new System.Windows.Forms.Panel();
            txt_Confirmer_Pwd = new CalreVo.Controls.VSTextBox();
            txt_Definir_Pwd = new CalreVo.Controls.VSTextBox();
            lbl_Message_Etape_5 = new System.Windows.Forms.Label();
            lbl_Titre_Etape_5 = new System.Windows.Forms.Label();
            pnl_Etape3 = new System.Windows.Forms.Panel();
            txt_Fichier_Export_Etape_3 = new CalreVo.Controls.VSTextBox();
            txt_Fichier_Export_Etape_3.LeftButtonClick += new System.EventHandler(txt_Fichier_Export_Etape_3_LeftButtonClick);
            txt_Fichier_Export_Etape_3.RightButtonClick += new System.EventHandler(txt_Fichier_Export_Etape_3_RightButtonClick);
            lbl_Selection_Etape_3 = new System.Windows.Forms.Label();
            lbl_Titre_Etape_3 = new System.Windows.Forms.Label();
            pnl_Etape2 = new System.Windows.Forms.Panel();
            chk_Planning_Demonstration = new CalreVo.Controls.VSCheckBox();
            txt_Fichier_Export_Etape_2 = new CalreVo.Controls.VSTextBox();
            txt_Fichier_Export_Etape_2.LeftButtonClick += new System.EventHandler(txt_Fichier_Export_Etape_2_LeftButtonClick);
            txt_Fichier_Export_Etape_2.RightButtonClick += new System.EventHandler(txt_Fichier_Export_Etape_2_RightButtonClick);
            lbl_Selection_Etape_2 = new System.Windows.Forms.Label();
            lbl_Titre_Etape_2 = new System.Windows.Forms.Label();
            pnl_Etape4 = new System.Windows.Forms.Panel();
            txt_Nom_Planning = new CalreVo.Controls.VSTextBox();
            lbl_Titre_Etape_4 = new System.Windows.Forms.Label();
            pnl_Etape6 = new System.Windows.Forms.Panel();
            lbl_Message_Etape_6 = new System.Windows.Forms.Label();
            lbl_Titre_Etape_6 = new System.Windows.Forms.Label();
            pnl_Etape8 = new System.Windows.Forms.Panel();
            lbl_Detail_Etape_8 = new System.Windows.Forms.Label();
            rdo_Base_Ecraser = new System.Windows.Forms.RadioButton();
            rdo_Base_Nouvelle = new System.Windows.Forms.RadioButton();
            lbl_Selection_Etape_8 = new System.Windows.Forms.Label();
            lbl_Titre_Etape_8 = new System.Windows.Forms.Label();
            pnl_Etape9 = new System.Windows.Forms.Panel();
            cbo_ListeBases = new CalreVo.Controls.VSComboBox();
            cbo_ListeBases.SelectedIndexChanged += new System.EventHandler(cbo_ListeBases_SelectedIndexChanged);
            lbl_Titre_Etape_9 = new System.Windows.Forms.Label();
            pnl_Etape10 = new System.Windows.Forms.Panel();
            cbo_ListeServeur = new System.Windows.Forms.ComboBox();
            cbo_ListeServeur.DropDown += new System.EventHandler(cbo_ListeServeur_DropDown);
            rdo_distant = new System.Windows.Forms.RadioButton();
            rdo_distant.CheckedChanged += new System.EventHandler(rdo_local_CheckedChanged);
            lbl_Detail2_Etape10 = new System.Windows.Forms.Label();
            rdo_local = new System.Windows.Forms.RadioButton();
            rdo_local.CheckedChanged += new System.EventHandler(rdo_local_CheckedChanged);
            lbl_Detail1_Etape10 = new System.Windows.Forms.Label();
            lbl_Titre_Etape10 = new System.Windows.Forms.Label();
            pnlTitre.SuspendLayout();
            (pic_Erreur as System.ComponentModel.ISupportInitialize).BeginInit();
            pnlBasPage.SuspendLayout();
            pnl_Etape1.SuspendLayout();
            pnl_Etape7.SuspendLayout();
            pnl_Etape5.SuspendLayout();
            pnl_Etape3.SuspendLayout();
            pnl_Etape2.SuspendLayout();
            pnl_Etape4.SuspendLayout();
            pnl_Etape6.SuspendLayout();
            pnl_Etape8.SuspendLayout();
            pnl_Etape9.SuspendLayout();
            pnl_Etape10.SuspendLayout();
            SuspendLayout();
            // 
            // pnlTitre
            // 
            pnlTitre.BackColor = System.Drawing.Color.Transparent;
            pnlTitre.Controls.Add(lbl_Titre_Etape);
            pnlTitre.Controls.Add(pic_Erreur);
            pnlTitre.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTitre.Location = new System.Drawing.Point(0, 0);
            pnlTitre.Name = "pnlTitre";
            pnlTitre.Size = new System.Drawing.Size(750, 23);
            pnlTitre.TabIndex = 0;
            // 
            // lbl_Titre_Etape
            // 
            lbl_Titre_Etape.BackColor = System.Drawing.Color.Transparent;
            lbl_Titre_Etape.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_Titre_Etape.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl_Titre_Etape.ForeColor = System.Drawing.Color.White;
            lbl_Titre_Etape.Location = new System.Drawing.Point(34, 0);
            lbl_Titre_Etape.Name = "lbl_Titre_Etape";
            lbl_Titre_Etape.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            lbl_Titre_Etape.Size = new System.Drawing.Size(716, 23);
            lbl_Titre_Etape.TabIndex = 0;
            lbl_Titre_Etape.Text = "Creation d\'un nouveau planning";
            lbl_Titre_Etape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pic_Erreur
            // 
            pic_Erreur.Dock = System.Windows.Forms.DockStyle.Left;
            pic_Erreur.Image = global::DirectPlanning.WinLayer.My.Resources.Images.edit_supprimer16;
            pic_Erreur.Location = new System.Drawing.Point(0, 0);
            pic_Erreur.Name = "pic_Erreur";
            pic_Erreur.Size = new System.Drawing.Size(34, 23);
            pic_Erreur.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pic_Erreur.TabIndex = 1;
            pic_Erreur.TabStop = false;
            pic_Erreur.Visible = false;
            // 
            // pnlBasPage
            // 
            pnlBasPage.BackColor = System.Drawing.Color.Transparent;
            pnlBasPage.Controls.Add(btnPrecedent);
            pnlBasPage.Controls.Add(btnSuivant);
            pnlBasPage.Controls.Add(btnAnnuler);
            pnlBasPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlBasPage.Location = new System.Drawing.Point(0, 311);
            pnlBasPage.Name = "pnlBasPage";
            pnlBasPage.Size = new System.Drawing.Size(750, 39);
            pnlBasPage.TabIndex = 1;
            // 
            // btnPrecedent
            // 
            btnPrecedent.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnPrecedent.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_Prev16;
            btnPrecedent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnPrecedent.Location = new System.Drawing.Point(422, 6);
            btnPrecedent.Name = "btnPrecedent";
            btnPrecedent.Size = new System.Drawing.Size(100, 28);
            btnPrecedent.TabIndex = 2;
            btnPrecedent.Tag = "";
            btnPrecedent.Text = "Précédent";
            btnPrecedent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnPrecedent.UseVisualStyleBackColor = true;
            // 
            // btnSuivant
            // 
            btnSuivant.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnSuivant.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_Next16;
            btnSuivant.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSuivant.Location = new System.Drawing.Point(528, 6);
            btnSuivant.Name = "btnSuivant";
            btnSuivant.Size = new System.Drawing.Size(100, 28);
            btnSuivant.TabIndex = 1;
            btnSuivant.Text = "Suivant";
            btnSuivant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSuivant.UseVisualStyleBackColor = true;
            // 
            // btnAnnuler
            // 
            btnAnnuler.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnAnnuler.Location = new System.Drawing.Point(634, 6);
            btnAnnuler.Name = "btnAnnuler";
            btnAnnuler.Size = new System.Drawing.Size(95, 28);
            btnAnnuler.TabIndex = 0;
            btnAnnuler.TabStop = false;
            btnAnnuler.Text = "Annuler";
            btnAnnuler.UseVisualStyleBackColor = true;
            // 
            // pnl_Etape1
            // 
            pnl_Etape1.BackColor = System.Drawing.Color.Transparent;
            pnl_Etape1.Controls.Add(rdo_Option_Export_MDPL);
            pnl_Etape1.Controls.Add(rdo_Option_Export_DPL);
            pnl_Etape1.Controls.Add(rdo_Option_Base);
            pnl_Etape1.Controls.Add(lbl_Selection_Etape_1);
            pnl_Etape1.Controls.Add(lbl_Titre_Etape_1);
            pnl_Etape1.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Etape1.Location = new System.Drawing.Point(0, 23);
            pnl_Etape1.Name = "pnl_Etape1";
            pnl_Etape1.Size = new System.Drawing.Size(750, 288);
            pnl_Etape1.TabIndex = 2;
            // 
            // rdo_Option_Export_MDPL
            // 
            rdo_Option_Export_MDPL.AutoSize = true;
            rdo_Option_Export_MDPL.Location = new System.Drawing.Point(26, 134);
            rdo_Option_Export_MDPL.Name = "rdo_Option_Export_MDPL";
            rdo_Option_Export_MDPL.Size = new System.Drawing.Size(57, 17);
            rdo_Option_Export_MDPL.TabIndex = 2;
            rdo_Option_Export_MDPL.Text = "radio 3";
            rdo_Option_Export_MDPL.UseVisualStyleBackColor = true;
            rdo_Option_Export_MDPL.Visible = false;
            // 
            // rdo_Option_Export_DPL
            // 
            rdo_Option_Export_DPL.AutoSize = true;
            rdo_Option_Export_DPL.Location = new System.Drawing.Point(26, 108);
            rdo_Option_Export_DPL.Name = "rdo_Option_Export_DPL";
            rdo_Option_Export_DPL.Size = new System.Drawing.Size(57, 17);
            rdo_Option_Export_DPL.TabIndex = 1;
            rdo_Option_Export_DPL.Text = "radio 2";
            rdo_Option_Export_DPL.UseVisualStyleBackColor = true;
            // 
            // rdo_Option_Base
            // 
            rdo_Option_Base.AutoSize = true;
            rdo_Option_Base.Checked = true;
            rdo_Option_Base.Location = new System.Drawing.Point(26, 81);
            rdo_Option_Base.Name = "rdo_Option_Base";
            rdo_Option_Base.Size = new System.Drawing.Size(57, 17);
            rdo_Option_Base.TabIndex = 0;
            rdo_Option_Base.TabStop = true;
            rdo_Option_Base.Text = "radio 1";
            rdo_Option_Base.UseVisualStyleBackColor = true;
            // 
            // lbl_Selection_Etape_1
            // 
            lbl_Selection_Etape_1.AutoSize = true;
            lbl_Selection_Etape_1.Location = new System.Drawing.Point(12, 49);
            lbl_Selection_Etape_1.Name = "lbl_Selection_Etape_1";
            lbl_Selection_Etape_1.Size = new System.Drawing.Size(208, 13);
            lbl_Selection_Etape_1.TabIndex = 4;
            lbl_Selection_Etape_1.Text = "Quel type de planning désirez-vous créer ?";
            // 
            // lbl_Titre_Etape_1
            // 
            lbl_Titre_Etape_1.AutoSize = true;
            lbl_Titre_Etape_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold);
            lbl_Titre_Etape_1.Location = new System.Drawing.Point(9, 13);
            lbl_Titre_Etape_1.Name = "lbl_Titre_Etape_1";
            lbl_Titre_Etape_1.Size = new System.Drawing.Size(469, 17);
            lbl_Titre_Etape_1.TabIndex = 3;
            lbl_Titre_Etape_1.Text = "Bienvenue dans l\'assistant de création d\'un nouveau planning. ";
            // 
            // pnl_Etape7
            // 
            pnl_Etape7.BackColor = System.Drawing.Color.Transparent;
            pnl_Etape7.Controls.Add(lbl_Message_Etape_7);
            pnl_Etape7.Controls.Add(txt_Nom_Base);
            pnl_Etape7.Controls.Add(txt_Nom_Serveur);
            pnl_Etape7.Controls.Add(lbl_Etape_Progression_Courante);
            pnl_Etape7.Controls.Add(prg_Database);
            pnl_Etape7.Controls.Add(lbl_Titre_Etape_7);
            pnl_Etape7.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Etape7.Location = new System.Drawing.Point(0, 23);
            pnl_Etape7.Name = "pnl_Etape7";
            pnl_Etape7.Size = new System.Drawing.Size(750, 288);
            pnl_Etape7.TabIndex = 8;
            pnl_Etape7.Visible = false;
            // 
            // lbl_Message_Etape_7
            // 
            lbl_Message_Etape_7.AutoSize = true;
            lbl_Message_Etape_7.Location = new System.Drawing.Point(12, 51);
            lbl_Message_Etape_7.Name = "lbl_Message_Etape_7";
            lbl_Message_Etape_7.Size = new System.Drawing.Size(466, 13);
            lbl_Message_Etape_7.TabIndex = 3;
            lbl_Message_Etape_7.Text = "Pour accéder à ce planning depuis un autre ordinateur vous devrez fournir les éléments suivants :";
            // 
            // txt_Nom_Base
            // 
            this.txt_Nom_Base.Autoscaling = true;
            this.txt_Nom_Base.BoxWidth = 300;
            this.txt_Nom_Base.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Nom_Base.LabelText = "Identifiant et nom du planning";
            this.txt_Nom_Base.Location = new System.Drawing.Point(12, 97);
            this.txt_Nom_Base.Name = "txt_Nom_Base";
            this.txt_Nom_Base.ReadOnly = true;
            this.txt_Nom_Base.ShowTooltipOnText = true;
            this.txt_Nom_Base.Size = new System.Drawing.Size(526, 20);
            this.txt_Nom_Base.TabIndex = 1;
            this.txt_Nom_Base.ToolTipLButton = "";
            this.txt_Nom_Base.ToolTipRButton = "";
            this.txt_Nom_Base.ToolTipRButton2 = "";
            // 
            // txt_Nom_Serveur
            // 
            this.txt_Nom_Serveur.Autoscaling = true;
            this.txt_Nom_Serveur.BoxWidth = 300;
            this.txt_Nom_Serveur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Nom_Serveur.LabelText = "Nom du serveur";
            this.txt_Nom_Serveur.Location = new System.Drawing.Point(12, 73);
            this.txt_Nom_Serveur.Name = "txt_Nom_Serveur";
            this.txt_Nom_Serveur.ReadOnly = true;
            this.txt_Nom_Serveur.ShowTooltipOnText = true;
            this.txt_Nom_Serveur.Size = new System.Drawing.Size(526, 20);
            this.txt_Nom_Serveur.TabIndex = 0;
            this.txt_Nom_Serveur.ToolTipLButton = "";
            this.txt_Nom_Serveur.ToolTipRButton = "";
            this.txt_Nom_Serveur.ToolTipRButton2 = "";
            // 
            // lbl_Etape_Progression_Courante
            // 
            lbl_Etape_Progression_Courante.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lbl_Etape_Progression_Courante.AutoSize = true;
            lbl_Etape_Progression_Courante.Location = new System.Drawing.Point(335, 224);
            lbl_Etape_Progression_Courante.Name = "lbl_Etape_Progression_Courante";
            lbl_Etape_Progression_Courante.Size = new System.Drawing.Size(81, 13);
            lbl_Etape_Progression_Courante.TabIndex = 5;
            lbl_Etape_Progression_Courante.Text = "Etape Courante";
            // 
            // prg_Database
            // 
            prg_Database.Location = new System.Drawing.Point(15, 183);
            prg_Database.Maximum = 3;
            prg_Database.Name = "prg_Database";
            prg_Database.Size = new System.Drawing.Size(718, 23);
            prg_Database.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            prg_Database.TabIndex = 4;
            // 
            // lbl_Titre_Etape_7
            // 
            lbl_Titre_Etape_7.AutoSize = true;
            lbl_Titre_Etape_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold);
            lbl_Titre_Etape_7.Location = new System.Drawing.Point(9, 13);
            lbl_Titre_Etape_7.Name = "lbl_Titre_Etape_7";
            lbl_Titre_Etape_7.Size = new System.Drawing.Size(473, 17);
            lbl_Titre_Etape_7.TabIndex = 2;
            lbl_Titre_Etape_7.Text = "La création de votre planning est en cours, merci de patienter …";
            // 
            // pnl_Etape5
            // 
            pnl_Etape5.BackColor = System.Drawing.Color.Transparent;
            pnl_Etape5.Controls.Add(txt_Confirmer_Pwd);
            pnl_Etape5.Controls.Add(txt_Definir_Pwd);
            pnl_Etape5.Controls.Add(lbl_Message_Etape_5);
            pnl_Etape5.Controls.Add(lbl_Titre_Etape_5);
            pnl_Etape5.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Etape5.Location = new System.Drawing.Point(0, 23);
            pnl_Etape5.Name = "pnl_Etape5";
            pnl_Etape5.Size = new System.Drawing.Size(750, 288);
            pnl_Etape5.TabIndex = 9;
            pnl_Etape5.Visible = false;
            // 
            // txt_Confirmer_Pwd
            // 
            this.txt_Confirmer_Pwd.Autoscaling = true;
            this.txt_Confirmer_Pwd.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Confirmer_Pwd.LabelText = "Confirmer ce mot de passe    ";
            this.txt_Confirmer_Pwd.Location = new System.Drawing.Point(37, 113);
            this.txt_Confirmer_Pwd.Name = "txt_Confirmer_Pwd";
            this.txt_Confirmer_Pwd.PasswordChar = '*';
            this.txt_Confirmer_Pwd.ShowTooltipOnText = true;
            this.txt_Confirmer_Pwd.Size = new System.Drawing.Size(300, 20);
            this.txt_Confirmer_Pwd.TabIndex = 1;
            this.txt_Confirmer_Pwd.ToolTipLButton = "";
            this.txt_Confirmer_Pwd.ToolTipRButton = "";
            this.txt_Confirmer_Pwd.ToolTipRButton2 = "";
            // 
            // txt_Definir_Pwd
            // 
            this.txt_Definir_Pwd.Autoscaling = true;
            this.txt_Definir_Pwd.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Definir_Pwd.LabelText = "Définir un mot de passe   ";
            this.txt_Definir_Pwd.Location = new System.Drawing.Point(37, 87);
            this.txt_Definir_Pwd.Name = "txt_Definir_Pwd";
            this.txt_Definir_Pwd.PasswordChar = '*';
            this.txt_Definir_Pwd.ShowTooltipOnText = true;
            this.txt_Definir_Pwd.Size = new System.Drawing.Size(300, 20);
            this.txt_Definir_Pwd.TabIndex = 0;
            this.txt_Definir_Pwd.ToolTipLButton = "";
            this.txt_Definir_Pwd.ToolTipRButton = "";
            this.txt_Definir_Pwd.ToolTipRButton2 = "";
            // 
            // lbl_Message_Etape_5
            // 
            lbl_Message_Etape_5.AutoSize = true;
            lbl_Message_Etape_5.Location = new System.Drawing.Point(12, 57);
            lbl_Message_Etape_5.Name = "lbl_Message_Etape_5";
            lbl_Message_Etape_5.Size = new System.Drawing.Size(439, 13);
            lbl_Message_Etape_5.TabIndex = 3;
            lbl_Message_Etape_5.Text = "Merci de définir un mot de passe pour l\'administrateur de ce planning (Utilisateur « admin » ):";
            // 
            // lbl_Titre_Etape_5
            // 
            lbl_Titre_Etape_5.AutoSize = true;
            lbl_Titre_Etape_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold);
            lbl_Titre_Etape_5.Location = new System.Drawing.Point(9, 13);
            lbl_Titre_Etape_5.Name = "lbl_Titre_Etape_5";
            lbl_Titre_Etape_5.Size = new System.Drawing.Size(521, 17);
            lbl_Titre_Etape_5.TabIndex = 2;
            lbl_Titre_Etape_5.Tag = "";
            lbl_Titre_Etape_5.Text = "DirectPlanning dispose d\'une gestion des habilitations par utilisateurs.";
            // 
            // pnl_Etape3
            // 
            pnl_Etape3.BackColor = System.Drawing.Color.Transparent;
            pnl_Etape3.Controls.Add(txt_Fichier_Export_Etape_3);
            pnl_Etape3.Controls.Add(lbl_Selection_Etape_3);
            pnl_Etape3.Controls.Add(lbl_Titre_Etape_3);
            pnl_Etape3.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Etape3.Location = new System.Drawing.Point(0, 23);
            pnl_Etape3.Name = "pnl_Etape3";
            pnl_Etape3.Size = new System.Drawing.Size(750, 288);
            pnl_Etape3.TabIndex = 10;
            pnl_Etape3.Visible = false;
            // 
            // txt_Fichier_Export_Etape_3
            // 
            this.txt_Fichier_Export_Etape_3.Autoscaling = true;
            this.txt_Fichier_Export_Etape_3.BoxWidth = 530;
            this.txt_Fichier_Export_Etape_3.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Fichier_Export_Etape_3.LabelText = "Chemin vers le fichier :";
            this.txt_Fichier_Export_Etape_3.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Fichier_Export_Etape_3.LbtnImage")));
            this.txt_Fichier_Export_Etape_3.LbtnVisible = true;
            this.txt_Fichier_Export_Etape_3.Location = new System.Drawing.Point(12, 89);
            this.txt_Fichier_Export_Etape_3.Name = "txt_Fichier_Export_Etape_3";
            this.txt_Fichier_Export_Etape_3.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Fichier_Export_Etape_3.RbtnImage")));
            this.txt_Fichier_Export_Etape_3.RbtnVisible = true;
            this.txt_Fichier_Export_Etape_3.ShowTooltipOnText = true;
            this.txt_Fichier_Export_Etape_3.Size = new System.Drawing.Size(714, 20);
            this.txt_Fichier_Export_Etape_3.TabIndex = 10;
            this.txt_Fichier_Export_Etape_3.ToolTipLButton = "";
            this.txt_Fichier_Export_Etape_3.ToolTipRButton = "";
            this.txt_Fichier_Export_Etape_3.ToolTipRButton2 = "";
            // 
            // lbl_Selection_Etape_3
            // 
            lbl_Selection_Etape_3.AutoSize = true;
            lbl_Selection_Etape_3.Location = new System.Drawing.Point(9, 68);
            lbl_Selection_Etape_3.Name = "lbl_Selection_Etape_3";
            lbl_Selection_Etape_3.Size = new System.Drawing.Size(321, 13);
            lbl_Selection_Etape_3.TabIndex = 2;
            lbl_Selection_Etape_3.Text = "Veuillez choisir l\'emplacement de sauvegarde de ce fichier modèle.";
            // 
            // lbl_Titre_Etape_3
            // 
            lbl_Titre_Etape_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold);
            lbl_Titre_Etape_3.Location = new System.Drawing.Point(9, 13);
            lbl_Titre_Etape_3.Name = "lbl_Titre_Etape_3";
            lbl_Titre_Etape_3.Size = new System.Drawing.Size(724, 38);
            lbl_Titre_Etape_3.TabIndex = 1;
            lbl_Titre_Etape_3.Text = "Enregistrement du planning dans un fichier modèle";
            // 
            // pnl_Etape2
            // 
            pnl_Etape2.BackColor = System.Drawing.Color.Transparent;
            pnl_Etape2.Controls.Add(chk_Planning_Demonstration);
            pnl_Etape2.Controls.Add(txt_Fichier_Export_Etape_2);
            pnl_Etape2.Controls.Add(lbl_Selection_Etape_2);
            pnl_Etape2.Controls.Add(lbl_Titre_Etape_2);
            pnl_Etape2.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Etape2.Location = new System.Drawing.Point(0, 23);
            pnl_Etape2.Name = "pnl_Etape2";
            pnl_Etape2.Size = new System.Drawing.Size(750, 288);
            pnl_Etape2.TabIndex = 11;
            pnl_Etape2.Visible = false;
            // 
            // chk_Planning_Demonstration
            // 
            this.chk_Planning_Demonstration.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Planning_Demonstration.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Planning_Demonstration.ImageList = null;
            this.chk_Planning_Demonstration.LabelAutoSize = false;
            this.chk_Planning_Demonstration.LabelText = "Planning de démonstration";
            this.chk_Planning_Demonstration.Location = new System.Drawing.Point(162, 183);
            this.chk_Planning_Demonstration.Name = "chk_Planning_Demonstration";
            this.chk_Planning_Demonstration.Size = new System.Drawing.Size(300, 20);
            this.chk_Planning_Demonstration.TabIndex = 11;
            this.chk_Planning_Demonstration.Visible = false;
            // 
            // txt_Fichier_Export_Etape_2
            // 
            this.txt_Fichier_Export_Etape_2.Autoscaling = true;
            this.txt_Fichier_Export_Etape_2.BoxWidth = 530;
            this.txt_Fichier_Export_Etape_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Fichier_Export_Etape_2.LabelText = "Chemin vers le fichier :";
            this.txt_Fichier_Export_Etape_2.LbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Fichier_Export_Etape_2.LbtnImage")));
            this.txt_Fichier_Export_Etape_2.LbtnVisible = true;
            this.txt_Fichier_Export_Etape_2.Location = new System.Drawing.Point(15, 126);
            this.txt_Fichier_Export_Etape_2.Name = "txt_Fichier_Export_Etape_2";
            this.txt_Fichier_Export_Etape_2.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Fichier_Export_Etape_2.RbtnImage")));
            this.txt_Fichier_Export_Etape_2.RbtnVisible = true;
            this.txt_Fichier_Export_Etape_2.ShowTooltipOnText = true;
            this.txt_Fichier_Export_Etape_2.Size = new System.Drawing.Size(714, 20);
            this.txt_Fichier_Export_Etape_2.TabIndex = 10;
            this.txt_Fichier_Export_Etape_2.ToolTipLButton = "";
            this.txt_Fichier_Export_Etape_2.ToolTipRButton = "";
            this.txt_Fichier_Export_Etape_2.ToolTipRButton2 = "";
            // 
            // lbl_Selection_Etape_2
            // 
            lbl_Selection_Etape_2.AutoSize = true;
            lbl_Selection_Etape_2.Location = new System.Drawing.Point(12, 93);
            lbl_Selection_Etape_2.Name = "lbl_Selection_Etape_2";
            lbl_Selection_Etape_2.Size = new System.Drawing.Size(324, 13);
            lbl_Selection_Etape_2.TabIndex = 2;
            lbl_Selection_Etape_2.Text = "Veuillez choisir l\'emplacement de sauvegarde de ce fichier d\'export.";
            // 
            // lbl_Titre_Etape_2
            // 
            lbl_Titre_Etape_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold);
            lbl_Titre_Etape_2.Location = new System.Drawing.Point(9, 13);
            lbl_Titre_Etape_2.Name = "lbl_Titre_Etape_2";
            lbl_Titre_Etape_2.Size = new System.Drawing.Size(724, 74);
            lbl_Titre_Etape_2.TabIndex = 1;
            lbl_Titre_Etape_2.Text = "Vous avez choisi un planning préconfiguré se basant sur un modèle métier. ";
            // 
            // pnl_Etape4
            // 
            pnl_Etape4.BackColor = System.Drawing.Color.Transparent;
            pnl_Etape4.Controls.Add(txt_Nom_Planning);
            pnl_Etape4.Controls.Add(lbl_Titre_Etape_4);
            pnl_Etape4.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Etape4.Location = new System.Drawing.Point(0, 23);
            pnl_Etape4.Name = "pnl_Etape4";
            pnl_Etape4.Size = new System.Drawing.Size(750, 288);
            pnl_Etape4.TabIndex = 5;
            pnl_Etape4.Visible = false;
            // 
            // txt_Nom_Planning
            // 
            this.txt_Nom_Planning.Autoscaling = true;
            this.txt_Nom_Planning.BoxWidth = 300;
            this.txt_Nom_Planning.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Nom_Planning.LabelText = "Nom du planning";
            this.txt_Nom_Planning.Location = new System.Drawing.Point(12, 59);
            this.txt_Nom_Planning.MaxLength = 100;
            this.txt_Nom_Planning.Name = "txt_Nom_Planning";
            this.txt_Nom_Planning.ShowTooltipOnText = true;
            this.txt_Nom_Planning.Size = new System.Drawing.Size(550, 20);
            this.txt_Nom_Planning.TabIndex = 0;
            this.txt_Nom_Planning.ToolTipLButton = "";
            this.txt_Nom_Planning.ToolTipRButton = "";
            this.txt_Nom_Planning.ToolTipRButton2 = "";
            // 
            // lbl_Titre_Etape_4
            // 
            lbl_Titre_Etape_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold);
            lbl_Titre_Etape_4.Location = new System.Drawing.Point(9, 13);
            lbl_Titre_Etape_4.Name = "lbl_Titre_Etape_4";
            lbl_Titre_Etape_4.Size = new System.Drawing.Size(724, 38);
            lbl_Titre_Etape_4.TabIndex = 1;
            lbl_Titre_Etape_4.Text = "Label1";
            // 
            // pnl_Etape6
            // 
            pnl_Etape6.BackColor = System.Drawing.Color.Transparent;
            pnl_Etape6.Controls.Add(lbl_Message_Etape_6);
            pnl_Etape6.Controls.Add(lbl_Titre_Etape_6);
            pnl_Etape6.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Etape6.Location = new System.Drawing.Point(0, 23);
            pnl_Etape6.Name = "pnl_Etape6";
            pnl_Etape6.Size = new System.Drawing.Size(750, 288);
            pnl_Etape6.TabIndex = 3;
            pnl_Etape6.Visible = false;
            // 
            // lbl_Message_Etape_6
            // 
            lbl_Message_Etape_6.AutoSize = true;
            lbl_Message_Etape_6.Location = new System.Drawing.Point(12, 87);
            lbl_Message_Etape_6.Name = "lbl_Message_Etape_6";
            lbl_Message_Etape_6.Size = new System.Drawing.Size(39, 13);
            lbl_Message_Etape_6.TabIndex = 1;
            lbl_Message_Etape_6.Text = "Label1";
            // 
            // lbl_Titre_Etape_6
            // 
            lbl_Titre_Etape_6.AutoSize = true;
            lbl_Titre_Etape_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold);
            lbl_Titre_Etape_6.Location = new System.Drawing.Point(9, 13);
            lbl_Titre_Etape_6.Name = "lbl_Titre_Etape_6";
            lbl_Titre_Etape_6.Size = new System.Drawing.Size(57, 17);
            lbl_Titre_Etape_6.TabIndex = 0;
            lbl_Titre_Etape_6.Text = "Label1";
            // 
            // pnl_Etape8
            // 
            pnl_Etape8.BackColor = System.Drawing.Color.Transparent;
            pnl_Etape8.Controls.Add(lbl_Detail_Etape_8);
            pnl_Etape8.Controls.Add(rdo_Base_Ecraser);
            pnl_Etape8.Controls.Add(rdo_Base_Nouvelle);
            pnl_Etape8.Controls.Add(lbl_Selection_Etape_8);
            pnl_Etape8.Controls.Add(lbl_Titre_Etape_8);
            pnl_Etape8.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Etape8.Location = new System.Drawing.Point(0, 23);
            pnl_Etape8.Name = "pnl_Etape8";
            pnl_Etape8.Size = new System.Drawing.Size(750, 288);
            pnl_Etape8.TabIndex = 12;
            // 
            // lbl_Detail_Etape_8
            // 
            lbl_Detail_Etape_8.Location = new System.Drawing.Point(12, 224);
            lbl_Detail_Etape_8.Name = "lbl_Detail_Etape_8";
            lbl_Detail_Etape_8.Size = new System.Drawing.Size(721, 48);
            lbl_Detail_Etape_8.TabIndex = 5;
            lbl_Detail_Etape_8.Text = "Que voulez-vous faire ?";
            // 
            // rdo_Base_Ecraser
            // 
            rdo_Base_Ecraser.AutoSize = true;
            rdo_Base_Ecraser.Location = new System.Drawing.Point(26, 109);
            rdo_Base_Ecraser.Name = "rdo_Base_Ecraser";
            rdo_Base_Ecraser.Size = new System.Drawing.Size(61, 17);
            rdo_Base_Ecraser.TabIndex = 2;
            rdo_Base_Ecraser.Text = "Ecraser";
            rdo_Base_Ecraser.UseVisualStyleBackColor = true;
            // 
            // rdo_Base_Nouvelle
            // 
            rdo_Base_Nouvelle.AutoSize = true;
            rdo_Base_Nouvelle.Checked = true;
            rdo_Base_Nouvelle.Location = new System.Drawing.Point(26, 80);
            rdo_Base_Nouvelle.Name = "rdo_Base_Nouvelle";
            rdo_Base_Nouvelle.Size = new System.Drawing.Size(69, 17);
            rdo_Base_Nouvelle.TabIndex = 1;
            rdo_Base_Nouvelle.TabStop = true;
            rdo_Base_Nouvelle.Text = "Nouveau";
            rdo_Base_Nouvelle.UseVisualStyleBackColor = true;
            // 
            // lbl_Selection_Etape_8
            // 
            lbl_Selection_Etape_8.AutoSize = true;
            lbl_Selection_Etape_8.Location = new System.Drawing.Point(12, 49);
            lbl_Selection_Etape_8.Name = "lbl_Selection_Etape_8";
            lbl_Selection_Etape_8.Size = new System.Drawing.Size(119, 13);
            lbl_Selection_Etape_8.TabIndex = 4;
            lbl_Selection_Etape_8.Text = "Que voulez-vous faire ?";
            // 
            // lbl_Titre_Etape_8
            // 
            lbl_Titre_Etape_8.AutoSize = true;
            lbl_Titre_Etape_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold);
            lbl_Titre_Etape_8.Location = new System.Drawing.Point(9, 13);
            lbl_Titre_Etape_8.Name = "lbl_Titre_Etape_8";
            lbl_Titre_Etape_8.Size = new System.Drawing.Size(469, 17);
            lbl_Titre_Etape_8.TabIndex = 3;
            lbl_Titre_Etape_8.Text = "Bienvenue dans l\'assistant de création d\'un nouveau planning. ";
            // 
            // pnl_Etape9
            // 
            pnl_Etape9.BackColor = System.Drawing.Color.Transparent;
            pnl_Etape9.Controls.Add(cbo_ListeBases);
            pnl_Etape9.Controls.Add(lbl_Titre_Etape_9);
            pnl_Etape9.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Etape9.Location = new System.Drawing.Point(0, 23);
            pnl_Etape9.Name = "pnl_Etape9";
            pnl_Etape9.Size = new System.Drawing.Size(750, 288);
            pnl_Etape9.TabIndex = 13;
            pnl_Etape9.Visible = false;
            // 
            // cbo_ListeBases
            // 
            this.cbo_ListeBases.BoxWidth = 350;
            this.cbo_ListeBases.DropDownHeight = 106;
            this.cbo_ListeBases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_ListeBases.DropDownWidth = 250;
            this.cbo_ListeBases.ImageList = null;
            this.cbo_ListeBases.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_ListeBases.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.ItemData;
            this.cbo_ListeBases.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.cbo_ListeBases.LabelText = "Nom du planning";
            this.cbo_ListeBases.Location = new System.Drawing.Point(74, 82);
            this.cbo_ListeBases.Name = "cbo_ListeBases";
            this.cbo_ListeBases.SelectedKey = null;
            this.cbo_ListeBases.Size = new System.Drawing.Size(520, 22);
            this.cbo_ListeBases.TabIndex = 0;
            // 
            // lbl_Titre_Etape_9
            // 
            lbl_Titre_Etape_9.AutoSize = true;
            lbl_Titre_Etape_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold);
            lbl_Titre_Etape_9.Location = new System.Drawing.Point(9, 13);
            lbl_Titre_Etape_9.Name = "lbl_Titre_Etape_9";
            lbl_Titre_Etape_9.Size = new System.Drawing.Size(312, 17);
            lbl_Titre_Etape_9.TabIndex = 2;
            lbl_Titre_Etape_9.Text = "Veuillez sélectionnez le planning à ouvrir.";
            // 
            // pnl_Etape10
            // 
            pnl_Etape10.BackColor = System.Drawing.Color.Transparent;
            pnl_Etape10.Controls.Add(cbo_ListeServeur);
            pnl_Etape10.Controls.Add(rdo_distant);
            pnl_Etape10.Controls.Add(lbl_Detail2_Etape10);
            pnl_Etape10.Controls.Add(rdo_local);
            pnl_Etape10.Controls.Add(lbl_Detail1_Etape10);
            pnl_Etape10.Controls.Add(lbl_Titre_Etape10);
            pnl_Etape10.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Etape10.Location = new System.Drawing.Point(0, 23);
            pnl_Etape10.Name = "pnl_Etape10";
            pnl_Etape10.Size = new System.Drawing.Size(750, 288);
            pnl_Etape10.TabIndex = 14;
            pnl_Etape10.Visible = false;
            // 
            // cbo_ListeServeur
            // 
            cbo_ListeServeur.FormattingEnabled = true;
            cbo_ListeServeur.Location = new System.Drawing.Point(178, 143);
            cbo_ListeServeur.Name = "cbo_ListeServeur";
            cbo_ListeServeur.Size = new System.Drawing.Size(286, 21);
            cbo_ListeServeur.TabIndex = 6;
            // 
            // rdo_distant
            // 
            rdo_distant.AutoSize = true;
            rdo_distant.Location = new System.Drawing.Point(46, 144);
            rdo_distant.Name = "rdo_distant";
            rdo_distant.Size = new System.Drawing.Size(101, 17);
            rdo_distant.TabIndex = 5;
            rdo_distant.Text = "Sur l\'ordinateur :";
            rdo_distant.UseVisualStyleBackColor = true;
            // 
            // lbl_Detail2_Etape10
            // 
            lbl_Detail2_Etape10.AutoSize = true;
            lbl_Detail2_Etape10.Location = new System.Drawing.Point(12, 102);
            lbl_Detail2_Etape10.Name = "lbl_Detail2_Etape10";
            lbl_Detail2_Etape10.Size = new System.Drawing.Size(124, 13);
            lbl_Detail2_Etape10.TabIndex = 4;
            lbl_Detail2_Etape10.Text = "Ouvrir un planning situé :";
            // 
            // rdo_local
            // 
            rdo_local.AutoSize = true;
            rdo_local.Checked = true;
            rdo_local.Location = new System.Drawing.Point(46, 121);
            rdo_local.Name = "rdo_local";
            rdo_local.Size = new System.Drawing.Size(109, 17);
            rdo_local.TabIndex = 3;
            rdo_local.TabStop = true;
            rdo_local.Text = "Sur cet ordinateur";
            rdo_local.UseVisualStyleBackColor = true;
            // 
            // lbl_Detail1_Etape10
            // 
            lbl_Detail1_Etape10.AutoSize = true;
            lbl_Detail1_Etape10.Location = new System.Drawing.Point(12, 48);
            lbl_Detail1_Etape10.Name = "lbl_Detail1_Etape10";
            lbl_Detail1_Etape10.Size = new System.Drawing.Size(395, 13);
            lbl_Detail1_Etape10.TabIndex = 2;
            lbl_Detail1_Etape10.Text = "Veuillez sélectionner l\'ordinateur hébergeant le planning que vous souhaitez ouvrir.";
            // 
            // lbl_Titre_Etape10
            // 
            lbl_Titre_Etape10.AutoSize = true;
            lbl_Titre_Etape10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold);
            lbl_Titre_Etape10.Location = new System.Drawing.Point(9, 13);
            lbl_Titre_Etape10.Name = "lbl_Titre_Etape10";
            lbl_Titre_Etape10.Size = new System.Drawing.Size(223, 17);
            lbl_Titre_Etape10.TabIndex = 1;
            lbl_Titre_Etape10.Text = "Sélection de l\'ordinateur hôte";
            // 
            // frmDialogAssistantEnregistrer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(750, 350);
            this.ControlBox = false;
            this.Controls.Add(pnl_Etape1);
            this.Controls.Add(pnl_Etape2);
            this.Controls.Add(pnl_Etape9);
            this.Controls.Add(pnl_Etape4);
            this.Controls.Add(pnl_Etape7);
            this.Controls.Add(pnl_Etape8);
            this.Controls.Add(pnl_Etape3);
            this.Controls.Add(pnl_Etape10);
            this.Controls.Add(pnl_Etape5);
            this.Controls.Add(pnl_Etape6);
            this.Controls.Add(pnlBasPage);
            this.Controls.Add(pnlTitre);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmDialogAssistantEnregistrer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDialogAssistant";
            pnlTitre.ResumeLayout(false);
            (pic_Erreur as System.ComponentModel.ISupportInitialize).EndInit();
            pnlBasPage.ResumeLayout(false);
            pnl_Etape1.ResumeLayout(false);
            pnl_Etape1.PerformLayout();
            pnl_Etape7.ResumeLayout(false);
            pnl_Etape7.PerformLayout();
            pnl_Etape5.ResumeLayout(false);
            pnl_Etape5.PerformLayout();
            pnl_Etape3.ResumeLayout(false);
            pnl_Etape3.PerformLayout();
            pnl_Etape2.ResumeLayout(false);
            pnl_Etape2.PerformLayout();
            pnl_Etape4.ResumeLayout(false);
            pnl_Etape6.ResumeLayout(false);
            pnl_Etape6.PerformLayout();
            pnl_Etape8.ResumeLayout(false);
            pnl_Etape8.PerformLayout();
            pnl_Etape9.ResumeLayout(false);
            pnl_Etape9.PerformLayout();
            pnl_Etape10.ResumeLayout(false);
            pnl_Etape10.PerformLayout();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmDialogAssistantEnregistrer_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmDialogAssistantCreation_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmDialogAssistantEnregistrer_Closing);
            this.Load += new System.EventHandler(frmDialogAssistantEnregistrer_Load);
            this.Activated += new System.EventHandler(frmFichiersRecents_Activated);
            this.Move += new System.EventHandler(frmFichiersRecents_Move);
            ResumeLayout(false);
        }
    }
}
