using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;
namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDialogAssistantOuvrir : System.Windows.Forms.Form
    {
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

        //Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogAssistantOuvrir));
            this.pnlTitre = new System.Windows.Forms.Panel();
            this.lbl_Titre_Etape = new System.Windows.Forms.Label();
            this.lbl_Titre_Etape.MouseDown += new System.Windows.Forms.MouseEventHandler(lbl_Titre_Etape_MouseDown);
            this.lbl_Titre_Etape.MouseMove += new System.Windows.Forms.MouseEventHandler(lbl_Titre_Etape_MouseMove);
            this.pnlBasPage = new System.Windows.Forms.Panel();
            this.btnOuvrir = new System.Windows.Forms.Button();
            this.btnOuvrir.Click += new System.EventHandler(btnOuvrir_Click);
            this.btnPrecedent = new System.Windows.Forms.Button();
            this.btnPrecedent.Click += new System.EventHandler(btnPrecedent_Click);
            this.btnSuivant = new System.Windows.Forms.Button();
            this.btnSuivant.Click += new System.EventHandler(btnSuivant_Click);
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.btnAnnuler.Click += new System.EventHandler(btnAnnuler_Click);
            this.pnl_Etape1 = new System.Windows.Forms.Panel();
            this.rdo_Ouvrir_Demo = new System.Windows.Forms.RadioButton();
            this.rdo_Ouvrir_1_2 = new System.Windows.Forms.RadioButton();
            this.rdo_Ouvrir_Export = new System.Windows.Forms.RadioButton();
            this.rdo_Ouvrir_Planning = new System.Windows.Forms.RadioButton();
            this.Label3 = new System.Windows.Forms.Label();
            this.lbl_Titre_Etape_1 = new System.Windows.Forms.Label();
            this.pnl_Etape7 = new System.Windows.Forms.Panel();
            this.lbl_Etape_Progression_Courante = new System.Windows.Forms.Label();
            this.prg_Database = new System.Windows.Forms.ProgressBar();
            this.lbl_Titre_Etape_7 = new System.Windows.Forms.Label();
            this.pnl_Etape4 = new System.Windows.Forms.Panel();
            this.pnl_Etape3 = new System.Windows.Forms.Panel();
            this.cbo_ListeBases = new CalreVo.Controls.VSComboBox();
            this.lbl_Titre_Etape_3 = new System.Windows.Forms.Label();
            this.pnl_Etape2 = new System.Windows.Forms.Panel();
            this.cbo_ListeServeur = new System.Windows.Forms.ComboBox();
            this.cbo_ListeServeur.DropDown += new System.EventHandler(cbo_ListeServeur_DropDown);
            this.rdo_choix = new System.Windows.Forms.RadioButton();
            this.rdo_choix.CheckedChanged += new System.EventHandler(rdo_local_CheckedChanged);
            this.Label2 = new System.Windows.Forms.Label();
            this.rdo_local = new System.Windows.Forms.RadioButton();
            this.rdo_local.CheckedChanged += new System.EventHandler(rdo_local_CheckedChanged);
            this.Label1 = new System.Windows.Forms.Label();
            this.lbl_Titre_Etape2 = new System.Windows.Forms.Label();
            this.pnl_Etape5 = new System.Windows.Forms.Panel();
            this.rdo_Option_Type_Industrie = new System.Windows.Forms.RadioButton();
            this.rdo_Option_Type_Projet = new System.Windows.Forms.RadioButton();
            this.rdo_Option_Type_Service = new System.Windows.Forms.RadioButton();
            this.lbl_choix_typePlanning = new System.Windows.Forms.Label();
            this.lbl_Titre_Etape_5 = new System.Windows.Forms.Label();
            this.pnl_Etape6 = new System.Windows.Forms.Panel();
            this.rdo_Exemple_en = new System.Windows.Forms.RadioButton();
            this.rdo_Exemple_fr = new System.Windows.Forms.RadioButton();
            this.rdo_Exemple_fr.CheckedChanged += new System.EventHandler(rdo_Exemple_fr_CheckedChanged);
            this.lst_Etape6 = new System.Windows.Forms.ListBox();
            this.lbl_choix_PlanningDemo = new System.Windows.Forms.Label();
            this.lbl_Titre_Etape_6 = new System.Windows.Forms.Label();
            this.pnlTitre.SuspendLayout();
            this.pnlBasPage.SuspendLayout();
            this.pnl_Etape1.SuspendLayout();
            this.pnl_Etape7.SuspendLayout();
            this.pnl_Etape3.SuspendLayout();
            this.pnl_Etape2.SuspendLayout();
            this.pnl_Etape5.SuspendLayout();
            this.pnl_Etape6.SuspendLayout();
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
            this.lbl_Titre_Etape.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Titre_Etape.ForeColor = System.Drawing.Color.White;
            this.lbl_Titre_Etape.Location = new System.Drawing.Point(0, 0);
            this.lbl_Titre_Etape.Name = "lbl_Titre_Etape";
            this.lbl_Titre_Etape.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbl_Titre_Etape.Size = new System.Drawing.Size(750, 25);
            this.lbl_Titre_Etape.TabIndex = 0;
            this.lbl_Titre_Etape.Text = "Creation d\'un nouveau planning";
            this.lbl_Titre_Etape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBasPage
            // 
            this.pnlBasPage.BackColor = System.Drawing.Color.Transparent;
            this.pnlBasPage.Controls.Add(this.btnOuvrir);
            this.pnlBasPage.Controls.Add(this.btnPrecedent);
            this.pnlBasPage.Controls.Add(this.btnSuivant);
            this.pnlBasPage.Controls.Add(this.btnAnnuler);
            this.pnlBasPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBasPage.Location = new System.Drawing.Point(0, 311);
            this.pnlBasPage.Name = "pnlBasPage";
            this.pnlBasPage.Size = new System.Drawing.Size(750, 39);
            this.pnlBasPage.TabIndex = 500;
            // 
            // btnOuvrir
            // 
            this.btnOuvrir.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOuvrir.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOuvrir.Location = new System.Drawing.Point(514, 6);
            this.btnOuvrir.Name = "btnOuvrir";
            this.btnOuvrir.Size = new System.Drawing.Size(114, 28);
            this.btnOuvrir.TabIndex = 1;
            this.btnOuvrir.Text = "Ouvrir ce planning";
            this.btnOuvrir.UseVisualStyleBackColor = true;
            this.btnOuvrir.Visible = false;
            // 
            // btnPrecedent
            // 
            this.btnPrecedent.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrecedent.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_Prev16;
            this.btnPrecedent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrecedent.Location = new System.Drawing.Point(408, 6);
            this.btnPrecedent.Name = "btnPrecedent";
            this.btnPrecedent.Size = new System.Drawing.Size(100, 28);
            this.btnPrecedent.TabIndex = 2;
            this.btnPrecedent.Tag = "";
            this.btnPrecedent.Text = "Précédent";
            this.btnPrecedent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrecedent.UseVisualStyleBackColor = true;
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
            // 
            // pnl_Etape1
            // 
            this.pnl_Etape1.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Etape1.Controls.Add(this.rdo_Ouvrir_Demo);
            this.pnl_Etape1.Controls.Add(this.rdo_Ouvrir_1_2);
            this.pnl_Etape1.Controls.Add(this.rdo_Ouvrir_Export);
            this.pnl_Etape1.Controls.Add(this.rdo_Ouvrir_Planning);
            this.pnl_Etape1.Controls.Add(this.Label3);
            this.pnl_Etape1.Controls.Add(this.lbl_Titre_Etape_1);
            this.pnl_Etape1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Etape1.Location = new System.Drawing.Point(0, 25);
            this.pnl_Etape1.Name = "pnl_Etape1";
            this.pnl_Etape1.Size = new System.Drawing.Size(750, 286);
            this.pnl_Etape1.TabIndex = 2;
            // 
            // rdo_Ouvrir_Demo
            // 
            this.rdo_Ouvrir_Demo.AutoSize = true;
            this.rdo_Ouvrir_Demo.Location = new System.Drawing.Point(20, 105);
            this.rdo_Ouvrir_Demo.Name = "rdo_Ouvrir_Demo";
            this.rdo_Ouvrir_Demo.Size = new System.Drawing.Size(234, 17);
            this.rdo_Ouvrir_Demo.TabIndex = 6;
            this.rdo_Ouvrir_Demo.Text = "Ouvrir un planning de démonstration (.DPL2)";
            this.rdo_Ouvrir_Demo.UseVisualStyleBackColor = true;
            // 
            // rdo_Ouvrir_1_2
            // 
            this.rdo_Ouvrir_1_2.AutoSize = true;
            this.rdo_Ouvrir_1_2.Location = new System.Drawing.Point(20, 151);
            this.rdo_Ouvrir_1_2.Name = "rdo_Ouvrir_1_2";
            this.rdo_Ouvrir_1_2.Size = new System.Drawing.Size(268, 17);
            this.rdo_Ouvrir_1_2.TabIndex = 3;
            this.rdo_Ouvrir_1_2.Text = "Ouvrir un fichier planning DirectPlanning 1.2 (.DPL) ";
            this.rdo_Ouvrir_1_2.UseVisualStyleBackColor = true;
            this.rdo_Ouvrir_1_2.Visible = false;
            // 
            // rdo_Ouvrir_Export
            // 
            this.rdo_Ouvrir_Export.AutoSize = true;
            this.rdo_Ouvrir_Export.Location = new System.Drawing.Point(20, 128);
            this.rdo_Ouvrir_Export.Name = "rdo_Ouvrir_Export";
            this.rdo_Ouvrir_Export.Size = new System.Drawing.Size(253, 17);
            this.rdo_Ouvrir_Export.TabIndex = 1;
            this.rdo_Ouvrir_Export.Text = "Ouvrir un fichier d\'export DirectPlanning (.DPL2) ";
            this.rdo_Ouvrir_Export.UseVisualStyleBackColor = true;
            // 
            // rdo_Ouvrir_Planning
            // 
            this.rdo_Ouvrir_Planning.AutoSize = true;
            this.rdo_Ouvrir_Planning.Checked = true;
            this.rdo_Ouvrir_Planning.Location = new System.Drawing.Point(20, 82);
            this.rdo_Ouvrir_Planning.Name = "rdo_Ouvrir_Planning";
            this.rdo_Ouvrir_Planning.Size = new System.Drawing.Size(126, 17);
            this.rdo_Ouvrir_Planning.TabIndex = 0;
            this.rdo_Ouvrir_Planning.TabStop = true;
            this.rdo_Ouvrir_Planning.Text = "Ouvrir un planning.    ";
            this.rdo_Ouvrir_Planning.UseVisualStyleBackColor = true;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 48);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(133, 13);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Que souhaitez-vous faire ?";
            // 
            // lbl_Titre_Etape_1
            // 
            this.lbl_Titre_Etape_1.AutoSize = true;
            this.lbl_Titre_Etape_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Bold);
            this.lbl_Titre_Etape_1.Location = new System.Drawing.Point(9, 13);
            this.lbl_Titre_Etape_1.Name = "lbl_Titre_Etape_1";
            this.lbl_Titre_Etape_1.Size = new System.Drawing.Size(403, 17);
            this.lbl_Titre_Etape_1.TabIndex = 4;
            this.lbl_Titre_Etape_1.Text = "Bienvenue dans l\'assistant d\'ouverture d\'un planning. ";
            // 
            // pnl_Etape7
            // 
            this.pnl_Etape7.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Etape7.Controls.Add(this.lbl_Etape_Progression_Courante);
            this.pnl_Etape7.Controls.Add(this.prg_Database);
            this.pnl_Etape7.Controls.Add(this.lbl_Titre_Etape_7);
            this.pnl_Etape7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Etape7.Location = new System.Drawing.Point(0, 25);
            this.pnl_Etape7.Name = "pnl_Etape7";
            this.pnl_Etape7.Size = new System.Drawing.Size(750, 286);
            this.pnl_Etape7.TabIndex = 8;
            this.pnl_Etape7.Visible = false;
            // 
            // lbl_Etape_Progression_Courante
            // 
            this.lbl_Etape_Progression_Courante.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Etape_Progression_Courante.AutoSize = true;
            this.lbl_Etape_Progression_Courante.Location = new System.Drawing.Point(332, 84);
            this.lbl_Etape_Progression_Courante.Name = "lbl_Etape_Progression_Courante";
            this.lbl_Etape_Progression_Courante.Size = new System.Drawing.Size(81, 13);
            this.lbl_Etape_Progression_Courante.TabIndex = 2;
            this.lbl_Etape_Progression_Courante.Text = "Etape Courante";
            // 
            // prg_Database
            // 
            this.prg_Database.Location = new System.Drawing.Point(15, 64);
            this.prg_Database.Name = "prg_Database";
            this.prg_Database.Size = new System.Drawing.Size(718, 23);
            this.prg_Database.TabIndex = 0;
            // 
            // lbl_Titre_Etape_7
            // 
            this.lbl_Titre_Etape_7.AutoSize = true;
            this.lbl_Titre_Etape_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Bold);
            this.lbl_Titre_Etape_7.Location = new System.Drawing.Point(9, 13);
            this.lbl_Titre_Etape_7.Name = "lbl_Titre_Etape_7";
            this.lbl_Titre_Etape_7.Size = new System.Drawing.Size(473, 17);
            this.lbl_Titre_Etape_7.TabIndex = 1;
            this.lbl_Titre_Etape_7.Text = "La création de votre planning est en cours, merci de patienter …";
            // 
            // pnl_Etape4
            // 
            this.pnl_Etape4.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Etape4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Etape4.Location = new System.Drawing.Point(0, 25);
            this.pnl_Etape4.Name = "pnl_Etape4";
            this.pnl_Etape4.Size = new System.Drawing.Size(750, 286);
            this.pnl_Etape4.TabIndex = 9;
            this.pnl_Etape4.Visible = false;
            // 
            // pnl_Etape3
            // 
            this.pnl_Etape3.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Etape3.Controls.Add(this.cbo_ListeBases);
            this.pnl_Etape3.Controls.Add(this.lbl_Titre_Etape_3);
            this.pnl_Etape3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Etape3.Location = new System.Drawing.Point(0, 25);
            this.pnl_Etape3.Name = "pnl_Etape3";
            this.pnl_Etape3.Size = new System.Drawing.Size(750, 286);
            this.pnl_Etape3.TabIndex = 10;
            this.pnl_Etape3.Visible = false;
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
            this.cbo_ListeBases.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbo_ListeBases.LabelText = "Identifiant et nom du planning :";
            this.cbo_ListeBases.Location = new System.Drawing.Point(74, 82);
            this.cbo_ListeBases.Name = "cbo_ListeBases";
            this.cbo_ListeBases.SelectedKey = null;
            this.cbo_ListeBases.Size = new System.Drawing.Size(520, 22);
            this.cbo_ListeBases.TabIndex = 0;
            // 
            // lbl_Titre_Etape_3
            // 
            this.lbl_Titre_Etape_3.AutoSize = true;
            this.lbl_Titre_Etape_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Bold);
            this.lbl_Titre_Etape_3.Location = new System.Drawing.Point(9, 13);
            this.lbl_Titre_Etape_3.Name = "lbl_Titre_Etape_3";
            this.lbl_Titre_Etape_3.Size = new System.Drawing.Size(312, 17);
            this.lbl_Titre_Etape_3.TabIndex = 2;
            this.lbl_Titre_Etape_3.Text = "Veuillez sélectionnez le planning à ouvrir.";
            // 
            // pnl_Etape2
            // 
            this.pnl_Etape2.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Etape2.Controls.Add(this.cbo_ListeServeur);
            this.pnl_Etape2.Controls.Add(this.rdo_choix);
            this.pnl_Etape2.Controls.Add(this.Label2);
            this.pnl_Etape2.Controls.Add(this.rdo_local);
            this.pnl_Etape2.Controls.Add(this.Label1);
            this.pnl_Etape2.Controls.Add(this.lbl_Titre_Etape2);
            this.pnl_Etape2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Etape2.Location = new System.Drawing.Point(0, 25);
            this.pnl_Etape2.Name = "pnl_Etape2";
            this.pnl_Etape2.Size = new System.Drawing.Size(750, 286);
            this.pnl_Etape2.TabIndex = 11;
            this.pnl_Etape2.Visible = false;
            // 
            // cbo_ListeServeur
            // 
            this.cbo_ListeServeur.FormattingEnabled = true;
            this.cbo_ListeServeur.Location = new System.Drawing.Point(178, 143);
            this.cbo_ListeServeur.Name = "cbo_ListeServeur";
            this.cbo_ListeServeur.Size = new System.Drawing.Size(286, 21);
            this.cbo_ListeServeur.TabIndex = 6;
            // 
            // rdo_choix
            // 
            this.rdo_choix.AutoSize = true;
            this.rdo_choix.Location = new System.Drawing.Point(46, 144);
            this.rdo_choix.Name = "rdo_choix";
            this.rdo_choix.Size = new System.Drawing.Size(101, 17);
            this.rdo_choix.TabIndex = 5;
            this.rdo_choix.Text = "Sur l\'ordinateur :";
            this.rdo_choix.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(12, 102);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(124, 13);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Ouvrir un planning situé :";
            // 
            // rdo_local
            // 
            this.rdo_local.AutoSize = true;
            this.rdo_local.Checked = true;
            this.rdo_local.Location = new System.Drawing.Point(46, 121);
            this.rdo_local.Name = "rdo_local";
            this.rdo_local.Size = new System.Drawing.Size(109, 17);
            this.rdo_local.TabIndex = 3;
            this.rdo_local.TabStop = true;
            this.rdo_local.Text = "Sur cet ordinateur";
            this.rdo_local.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 48);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(395, 13);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Veuillez sélectionner l\'ordinateur hébergeant le planning que vous souhaitez ouvr" +
    "ir.";
            // 
            // lbl_Titre_Etape2
            // 
            this.lbl_Titre_Etape2.AutoSize = true;
            this.lbl_Titre_Etape2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Bold);
            this.lbl_Titre_Etape2.Location = new System.Drawing.Point(9, 13);
            this.lbl_Titre_Etape2.Name = "lbl_Titre_Etape2";
            this.lbl_Titre_Etape2.Size = new System.Drawing.Size(223, 17);
            this.lbl_Titre_Etape2.TabIndex = 1;
            this.lbl_Titre_Etape2.Text = "Sélection de l\'ordinateur hôte";
            // 
            // pnl_Etape5
            // 
            this.pnl_Etape5.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Etape5.Controls.Add(this.rdo_Option_Type_Industrie);
            this.pnl_Etape5.Controls.Add(this.rdo_Option_Type_Projet);
            this.pnl_Etape5.Controls.Add(this.rdo_Option_Type_Service);
            this.pnl_Etape5.Controls.Add(this.lbl_choix_typePlanning);
            this.pnl_Etape5.Controls.Add(this.lbl_Titre_Etape_5);
            this.pnl_Etape5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Etape5.Location = new System.Drawing.Point(0, 25);
            this.pnl_Etape5.Name = "pnl_Etape5";
            this.pnl_Etape5.Size = new System.Drawing.Size(750, 286);
            this.pnl_Etape5.TabIndex = 501;
            this.pnl_Etape5.Visible = false;
            // 
            // rdo_Option_Type_Industrie
            // 
            this.rdo_Option_Type_Industrie.AutoSize = true;
            this.rdo_Option_Type_Industrie.Location = new System.Drawing.Point(20, 105);
            this.rdo_Option_Type_Industrie.Name = "rdo_Option_Type_Industrie";
            this.rdo_Option_Type_Industrie.Size = new System.Drawing.Size(14, 13);
            this.rdo_Option_Type_Industrie.TabIndex = 3;
            this.rdo_Option_Type_Industrie.UseVisualStyleBackColor = true;
            // 
            // rdo_Option_Type_Projet
            // 
            this.rdo_Option_Type_Projet.AutoSize = true;
            this.rdo_Option_Type_Projet.Location = new System.Drawing.Point(20, 128);
            this.rdo_Option_Type_Projet.Name = "rdo_Option_Type_Projet";
            this.rdo_Option_Type_Projet.Size = new System.Drawing.Size(14, 13);
            this.rdo_Option_Type_Projet.TabIndex = 5;
            this.rdo_Option_Type_Projet.UseVisualStyleBackColor = true;
            // 
            // rdo_Option_Type_Service
            // 
            this.rdo_Option_Type_Service.AutoSize = true;
            this.rdo_Option_Type_Service.Location = new System.Drawing.Point(20, 151);
            this.rdo_Option_Type_Service.Name = "rdo_Option_Type_Service";
            this.rdo_Option_Type_Service.Size = new System.Drawing.Size(14, 13);
            this.rdo_Option_Type_Service.TabIndex = 7;
            this.rdo_Option_Type_Service.UseVisualStyleBackColor = true;
            // 
            // lbl_choix_typePlanning
            // 
            this.lbl_choix_typePlanning.AutoSize = true;
            this.lbl_choix_typePlanning.Location = new System.Drawing.Point(12, 48);
            this.lbl_choix_typePlanning.Name = "lbl_choix_typePlanning";
            this.lbl_choix_typePlanning.Size = new System.Drawing.Size(133, 13);
            this.lbl_choix_typePlanning.TabIndex = 5;
            this.lbl_choix_typePlanning.Text = "Que souhaitez-vous faire ?";
            // 
            // lbl_Titre_Etape_5
            // 
            this.lbl_Titre_Etape_5.AutoSize = true;
            this.lbl_Titre_Etape_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Bold);
            this.lbl_Titre_Etape_5.Location = new System.Drawing.Point(9, 13);
            this.lbl_Titre_Etape_5.Name = "lbl_Titre_Etape_5";
            this.lbl_Titre_Etape_5.Size = new System.Drawing.Size(470, 17);
            this.lbl_Titre_Etape_5.TabIndex = 4;
            this.lbl_Titre_Etape_5.Text = "Bienvenue dans l\'assistant d\'ouverture d\'un nouveau planning. ";
            // 
            // pnl_Etape6
            // 
            this.pnl_Etape6.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Etape6.Controls.Add(this.rdo_Exemple_en);
            this.pnl_Etape6.Controls.Add(this.rdo_Exemple_fr);
            this.pnl_Etape6.Controls.Add(this.lst_Etape6);
            this.pnl_Etape6.Controls.Add(this.lbl_choix_PlanningDemo);
            this.pnl_Etape6.Controls.Add(this.lbl_Titre_Etape_6);
            this.pnl_Etape6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Etape6.Location = new System.Drawing.Point(0, 25);
            this.pnl_Etape6.Name = "pnl_Etape6";
            this.pnl_Etape6.Size = new System.Drawing.Size(750, 286);
            this.pnl_Etape6.TabIndex = 502;
            this.pnl_Etape6.Visible = false;
            // 
            // rdo_Exemple_en
            // 
            this.rdo_Exemple_en.AutoSize = true;
            this.rdo_Exemple_en.Location = new System.Drawing.Point(571, 46);
            this.rdo_Exemple_en.Name = "rdo_Exemple_en";
            this.rdo_Exemple_en.Size = new System.Drawing.Size(90, 17);
            this.rdo_Exemple_en.TabIndex = 8;
            this.rdo_Exemple_en.TabStop = true;
            this.rdo_Exemple_en.Text = "RadioButton2";
            this.rdo_Exemple_en.UseVisualStyleBackColor = true;
            // 
            // rdo_Exemple_fr
            // 
            this.rdo_Exemple_fr.AutoSize = true;
            this.rdo_Exemple_fr.Location = new System.Drawing.Point(392, 46);
            this.rdo_Exemple_fr.Name = "rdo_Exemple_fr";
            this.rdo_Exemple_fr.Size = new System.Drawing.Size(90, 17);
            this.rdo_Exemple_fr.TabIndex = 7;
            this.rdo_Exemple_fr.TabStop = true;
            this.rdo_Exemple_fr.Text = "RadioButton1";
            this.rdo_Exemple_fr.UseVisualStyleBackColor = true;
            // 
            // lst_Etape6
            // 
            this.lst_Etape6.FormattingEnabled = true;
            this.lst_Etape6.HorizontalScrollbar = true;
            this.lst_Etape6.Location = new System.Drawing.Point(13, 65);
            this.lst_Etape6.Name = "lst_Etape6";
            this.lst_Etape6.Size = new System.Drawing.Size(581, 160);
            this.lst_Etape6.TabIndex = 6;
            // 
            // lbl_choix_PlanningDemo
            // 
            this.lbl_choix_PlanningDemo.AutoSize = true;
            this.lbl_choix_PlanningDemo.Location = new System.Drawing.Point(12, 48);
            this.lbl_choix_PlanningDemo.Name = "lbl_choix_PlanningDemo";
            this.lbl_choix_PlanningDemo.Size = new System.Drawing.Size(133, 13);
            this.lbl_choix_PlanningDemo.TabIndex = 5;
            this.lbl_choix_PlanningDemo.Text = "Que souhaitez-vous faire ?";
            // 
            // lbl_Titre_Etape_6
            // 
            this.lbl_Titre_Etape_6.AutoSize = true;
            this.lbl_Titre_Etape_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Bold);
            this.lbl_Titre_Etape_6.Location = new System.Drawing.Point(9, 13);
            this.lbl_Titre_Etape_6.Name = "lbl_Titre_Etape_6";
            this.lbl_Titre_Etape_6.Size = new System.Drawing.Size(470, 17);
            this.lbl_Titre_Etape_6.TabIndex = 4;
            this.lbl_Titre_Etape_6.Text = "Bienvenue dans l\'assistant d\'ouverture d\'un nouveau planning. ";
            // 
            // frmDialogAssistantOuvrir
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            this.ClientSize = new System.Drawing.Size(750, 350);
            this.ControlBox = false;
            this.Controls.Add(this.pnl_Etape6);
            this.Controls.Add(this.pnl_Etape5);
            this.Controls.Add(this.pnl_Etape4);
            this.Controls.Add(this.pnl_Etape3);
            this.Controls.Add(this.pnl_Etape2);
            this.Controls.Add(this.pnl_Etape1);
            this.Controls.Add(this.pnl_Etape7);
            this.Controls.Add(this.pnlBasPage);
            this.Controls.Add(this.pnlTitre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDialogAssistantOuvrir";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDialogAssistant";
            this.pnlTitre.ResumeLayout(false);
            this.pnlBasPage.ResumeLayout(false);
            this.pnl_Etape1.ResumeLayout(false);
            this.pnl_Etape1.PerformLayout();
            this.pnl_Etape7.ResumeLayout(false);
            this.pnl_Etape7.PerformLayout();
            this.pnl_Etape3.ResumeLayout(false);
            this.pnl_Etape3.PerformLayout();
            this.pnl_Etape2.ResumeLayout(false);
            this.pnl_Etape2.PerformLayout();
            this.pnl_Etape5.ResumeLayout(false);
            this.pnl_Etape5.PerformLayout();
            this.pnl_Etape6.ResumeLayout(false);
            this.pnl_Etape6.PerformLayout();
            this.Load += new System.EventHandler(frmDialogAssistantOuvrir_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmDialogAssistantCreation_KeyDown);
            this.Activated += new System.EventHandler(frmDialogAssistantOuvrir_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmDialogAssistantOuvrir_Closing);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Panel pnlTitre;
        internal System.Windows.Forms.Panel pnlBasPage;
        internal System.Windows.Forms.Panel pnl_Etape1;
        internal System.Windows.Forms.Label lbl_Titre_Etape;
        internal System.Windows.Forms.Button btnPrecedent;
        internal System.Windows.Forms.Button btnSuivant;
        internal System.Windows.Forms.Button btnAnnuler;
        internal System.Windows.Forms.Panel pnl_Etape7;
        internal System.Windows.Forms.Panel pnl_Etape4;
        internal System.Windows.Forms.Panel pnl_Etape3;
        internal System.Windows.Forms.Label lbl_Titre_Etape_3;
        internal System.Windows.Forms.Panel pnl_Etape2;
        internal System.Windows.Forms.Label lbl_Titre_Etape2;
        internal System.Windows.Forms.RadioButton rdo_Ouvrir_Export;
        internal System.Windows.Forms.RadioButton rdo_Ouvrir_Planning;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label lbl_Titre_Etape_1;
        internal System.Windows.Forms.Label lbl_Etape_Progression_Courante;
        internal System.Windows.Forms.ProgressBar prg_Database;
        internal System.Windows.Forms.Label lbl_Titre_Etape_7;
        internal System.Windows.Forms.RadioButton rdo_Ouvrir_1_2;
        internal CalreVo.Controls.VSComboBox cbo_ListeBases;
        internal System.Windows.Forms.Button btnOuvrir;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.RadioButton rdo_choix;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.RadioButton rdo_local;
        internal System.Windows.Forms.ComboBox cbo_ListeServeur;
        internal System.Windows.Forms.RadioButton rdo_Ouvrir_Demo;
        internal System.Windows.Forms.Panel pnl_Etape5;
        internal System.Windows.Forms.RadioButton rdo_Option_Type_Industrie;
        internal System.Windows.Forms.RadioButton rdo_Option_Type_Projet;
        internal System.Windows.Forms.RadioButton rdo_Option_Type_Service;
        internal System.Windows.Forms.Label lbl_choix_typePlanning;
        internal System.Windows.Forms.Label lbl_Titre_Etape_5;
        internal System.Windows.Forms.Panel pnl_Etape6;
        internal System.Windows.Forms.Label lbl_choix_PlanningDemo;
        internal System.Windows.Forms.Label lbl_Titre_Etape_6;
        internal System.Windows.Forms.ListBox lst_Etape6;
        internal System.Windows.Forms.RadioButton rdo_Exemple_en;
        internal System.Windows.Forms.RadioButton rdo_Exemple_fr;
        #region Fields

        private claBag _obag;
        private int _intEtapeCourante, _intEtapeSuivante, _intEtapePrecedente;
        private const int _ctEtapeMaximum = 7;
        private DirectPlanning.DataLayer.claDataScriptDP _oScript;
        private ClaAppPlanning _oPlanning;
        private bool _blnlstCharge = false;
        private bool _blnEtape2 = false;
        private string _strUser;

        private string _strPwd;
        #endregion
    }
}
