using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using WinControl = System.Windows.Forms.Control;

namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class ctlConfigEntite : ctlConfigBase
    {
        private System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: the following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.chk_Actif = new CalreVo.Controls.VSCheckBox();
            this.chk_Actif.CheckedChanged += new System.EventHandler(this.chk_Actif_CheckedChanged);
            this.txt_Nom = new CalreVo.Controls.VSTextBox();
            this.txt_Nom.Validated += new System.EventHandler(this.txt_Nom_TextChanged);
            this.lin_Entite = new CalreVo.Controls.VSLine();
            this.txt_Identifiant = new CalreVo.Controls.VSTextBox();
            this.txt_Identifiant.Validated += new System.EventHandler(this.txt_Identifiant_Validated);
            this.txt_Designation = new CalreVo.Controls.VSTextBox();
            this.txt_Designation.Validated += new System.EventHandler(this.txt_Designation_Validated);
            this.Zp_1 = new ctlZoneParametrable();
            this.Zp_1.Controle_Donnees_ZoneParametrable += new ctlZoneParametrable.Controle_Donnees_ZoneParametrableEventHandler(this.Zp_1_Controle_Donnees_ZoneParametrable);
            this.Zp_1.Load += new System.EventHandler(this.Zp_1_Load);
            this.Zp_2 = new ctlZoneParametrable();
            this.Zp_2.Controle_Donnees_ZoneParametrable += new ctlZoneParametrable.Controle_Donnees_ZoneParametrableEventHandler(this.Zp_1_Controle_Donnees_ZoneParametrable);
            this.Zp_2.Load += new System.EventHandler(this.Zp_2_Load);
            this.Zp_3 = new ctlZoneParametrable();
            this.Zp_3.Controle_Donnees_ZoneParametrable += new ctlZoneParametrable.Controle_Donnees_ZoneParametrableEventHandler(this.Zp_1_Controle_Donnees_ZoneParametrable);
            this.Zp_3.Load += new System.EventHandler(this.Zp_3_Load);
            this.Zp_4 = new ctlZoneParametrable();
            this.Zp_4.Controle_Donnees_ZoneParametrable += new ctlZoneParametrable.Controle_Donnees_ZoneParametrableEventHandler(this.Zp_1_Controle_Donnees_ZoneParametrable);
            this.Zp_4.Load += new System.EventHandler(this.Zp_4_Load);
            this.Zp_5 = new ctlZoneParametrable();
            this.Zp_5.Controle_Donnees_ZoneParametrable += new ctlZoneParametrable.Controle_Donnees_ZoneParametrableEventHandler(this.Zp_1_Controle_Donnees_ZoneParametrable);
            this.Zp_5.Load += new System.EventHandler(this.Zp_5_Load);
            this.Zp_6 = new ctlZoneParametrable();
            this.Zp_6.Controle_Donnees_ZoneParametrable += new ctlZoneParametrable.Controle_Donnees_ZoneParametrableEventHandler(this.Zp_1_Controle_Donnees_ZoneParametrable);
            this.Zp_6.Load += new System.EventHandler(this.Zp_6_Load);
            this.Zp_7 = new ctlZoneParametrable();
            this.Zp_7.Controle_Donnees_ZoneParametrable += new ctlZoneParametrable.Controle_Donnees_ZoneParametrableEventHandler(this.Zp_1_Controle_Donnees_ZoneParametrable);
            this.Zp_7.Load += new System.EventHandler(this.Zp_7_Load);
            this.Zp_8 = new ctlZoneParametrable();
            this.Zp_8.Controle_Donnees_ZoneParametrable += new ctlZoneParametrable.Controle_Donnees_ZoneParametrableEventHandler(this.Zp_1_Controle_Donnees_ZoneParametrable);
            this.Zp_8.Load += new System.EventHandler(this.Zp_8_Load);
            this.Zp_9 = new ctlZoneParametrable();
            this.Zp_9.Controle_Donnees_ZoneParametrable += new ctlZoneParametrable.Controle_Donnees_ZoneParametrableEventHandler(this.Zp_1_Controle_Donnees_ZoneParametrable);
            this.Zp_10 = new ctlZoneParametrable();
            this.Zp_10.Controle_Donnees_ZoneParametrable += new ctlZoneParametrable.Controle_Donnees_ZoneParametrableEventHandler(this.Zp_1_Controle_Donnees_ZoneParametrable);
            this.chk_Couleur_Auto = new CalreVo.Controls.VSCheckBox();
            this.chk_Couleur_Auto.CheckedChanged += new System.EventHandler(this.chk_Couleur_Auto_CheckedChanged);
            this.VsLine1 = new CalreVo.Controls.VSLine();
            this.lin_Liaison = new CalreVo.Controls.VSLine();
            this.btn_DecalerGauche = new Button();
            this.btn_DecalerGauche.Click += new System.EventHandler(this.btn_DecalerGauche_Click);
            this.btn_DecalerDroite = new Button();
            this.btn_DecalerDroite.Click += new System.EventHandler(this.btn_DecalerDroite_Click);
            this.lbl_Decaler = new Label();
            this.pnl_Liaisons = new Panel();
            this.chk_Liaison_9 = new CalreVo.Controls.VSCheckBox();
            this.chk_Liaison_9.CheckedChanged += new System.EventHandler(this.chk_Liaison_CheckedChanged);
            this.chk_Liaison_8 = new CalreVo.Controls.VSCheckBox();
            this.chk_Liaison_8.CheckedChanged += new System.EventHandler(this.chk_Liaison_CheckedChanged);
            this.chk_Liaison_7 = new CalreVo.Controls.VSCheckBox();
            this.chk_Liaison_7.CheckedChanged += new System.EventHandler(this.chk_Liaison_CheckedChanged);
            this.chk_Liaison_6 = new CalreVo.Controls.VSCheckBox();
            this.chk_Liaison_6.CheckedChanged += new System.EventHandler(this.chk_Liaison_CheckedChanged);
            this.chk_Liaison_5 = new CalreVo.Controls.VSCheckBox();
            this.chk_Liaison_5.CheckedChanged += new System.EventHandler(this.chk_Liaison_CheckedChanged);
            this.chk_Liaison_4 = new CalreVo.Controls.VSCheckBox();
            this.chk_Liaison_4.CheckedChanged += new System.EventHandler(this.chk_Liaison_CheckedChanged);
            this.chk_Liaison_3 = new CalreVo.Controls.VSCheckBox();
            this.chk_Liaison_3.CheckedChanged += new System.EventHandler(this.chk_Liaison_CheckedChanged);
            this.chk_Liaison_2 = new CalreVo.Controls.VSCheckBox();
            this.chk_Liaison_2.CheckedChanged += new System.EventHandler(this.chk_Liaison_CheckedChanged);
            this.chk_Liaison_1 = new CalreVo.Controls.VSCheckBox();
            this.chk_Liaison_1.CheckedChanged += new System.EventHandler(this.chk_Liaison_CheckedChanged);
            this.pnl_Liaisons.SuspendLayout();
            this.SuspendLayout();
            // 
            // chk_Actif
            // 
            this.chk_Actif.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Actif.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_Actif.ImageList = null;
            this.chk_Actif.LabelAutoSize = false;
            this.chk_Actif.LabelText = "Activer l\'entité %1 et la nommer";
            this.chk_Actif.Location = new Point(5, 4);
            this.chk_Actif.Name = "chk_Actif";
            this.chk_Actif.Size = new Size(258, 20);
            this.chk_Actif.TabIndex = 0;
            // 
            // txt_Nom
            // 
            this.txt_Nom.Autoscaling = true;
            this.txt_Nom.BoxWidth = 250;
            this.txt_Nom.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Nom.Location = new Point(263, 4);
            this.txt_Nom.MaxLength = 100;
            this.txt_Nom.Name = "txt_Nom";
            this.txt_Nom.ShowTooltipOnText = true;
            this.txt_Nom.Size = new Size(253, 20);
            this.txt_Nom.TabIndex = 1;
            this.txt_Nom.ToolTipLButton = "";
            this.txt_Nom.ToolTipRButton = "";
            this.txt_Nom.ToolTipRButton2 = "";
            // 
            // lin_Entite
            // 
            this.lin_Entite.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lin_Entite.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lin_Entite.Location = new Point(3, 27);
            this.lin_Entite.Name = "lin_Entite";
            this.lin_Entite.Size = new Size(681, 19);
            this.lin_Entite.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.lin_Entite.TabIndex = 2;
            this.lin_Entite.TabStop = false;
            this.lin_Entite.Text = "Propriété de l\'entité";
            // 
            // txt_Identifiant
            // 
            this.txt_Identifiant.Autoscaling = true;
            this.txt_Identifiant.BoxWidth = 195;
            this.txt_Identifiant.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Identifiant.LabelText = "Identifiant unique";
            this.txt_Identifiant.Location = new Point(3, 48);
            this.txt_Identifiant.MaxLength = 100;
            this.txt_Identifiant.Name = "txt_Identifiant";
            this.txt_Identifiant.ShowTooltipOnText = true;
            this.txt_Identifiant.Size = new Size(348, 20);
            this.txt_Identifiant.TabIndex = 3;
            this.txt_Identifiant.ToolTipLButton = "";
            this.txt_Identifiant.ToolTipRButton = "";
            this.txt_Identifiant.ToolTipRButton2 = "";
            // 
            // txt_Designation
            // 
            this.txt_Designation.Autoscaling = true;
            this.txt_Designation.BoxWidth = 195;
            this.txt_Designation.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.txt_Designation.LabelText = "Désignation";
            this.txt_Designation.Location = new Point(3, 73);
            this.txt_Designation.MaxLength = 100;
            this.txt_Designation.Name = "txt_Designation";
            this.txt_Designation.ShowTooltipOnText = true;
            this.txt_Designation.Size = new Size(348, 20);
            this.txt_Designation.TabIndex = 4;
            this.txt_Designation.ToolTipLButton = "";
            this.txt_Designation.ToolTipRButton = "";
            this.txt_Designation.ToolTipRButton2 = "";
            // 
            // Zp_1
            // 
            this.Zp_1.ComboBoxWidth = 250;
            this.Zp_1.ComboWidth = 310;
            this.Zp_1.Element_Attache = DirectPlanning.eTypeElementSource.Entité;
            this.Zp_1.LabelTypeDeZone = "de Type";
            this.Zp_1.Location = new Point(0, 95);
            this.Zp_1.Maxlength = 100;
            this.Zp_1.Name = "Zp_1";
            this.Zp_1.Numero_Donnee = (short)0;
            this.Zp_1.Numero_Zone = (short)1;
            this.Zp_1.Planning = null;
            this.Zp_1.ReadOnly = false;
            this.Zp_1.Size = new Size(684, 26);
            this.Zp_1.TabIndex = 5;
            this.Zp_1.TextBoxWidth = 175;
            this.Zp_1.TextWidth = 347;
            this.Zp_1.Valeur_Initiale = "";
            // 
            // Zp_2
            // 
            this.Zp_2.ComboBoxWidth = 250;
            this.Zp_2.ComboWidth = 310;
            this.Zp_2.Element_Attache = DirectPlanning.eTypeElementSource.Entité;
            this.Zp_2.LabelTypeDeZone = "de Type";
            this.Zp_2.Location = new Point(0, 120);
            this.Zp_2.Maxlength = 100;
            this.Zp_2.Name = "Zp_2";
            this.Zp_2.Numero_Donnee = (short)0;
            this.Zp_2.Numero_Zone = (short)2;
            this.Zp_2.Planning = null;
            this.Zp_2.ReadOnly = false;
            this.Zp_2.Size = new Size(684, 26);
            this.Zp_2.TabIndex = 6;
            this.Zp_2.TextBoxWidth = 175;
            this.Zp_2.TextWidth = 347;
            this.Zp_2.Valeur_Initiale = "";
            // 
            // Zp_3
            // 
            this.Zp_3.ComboBoxWidth = 250;
            this.Zp_3.ComboWidth = 310;
            this.Zp_3.Element_Attache = DirectPlanning.eTypeElementSource.Entité;
            this.Zp_3.LabelTypeDeZone = "de Type";
            this.Zp_3.Location = new Point(0, 144);
            this.Zp_3.Maxlength = 100;
            this.Zp_3.Name = "Zp_3";
            this.Zp_3.Numero_Donnee = (short)0;
            this.Zp_3.Numero_Zone = (short)3;
            this.Zp_3.Planning = null;
            this.Zp_3.ReadOnly = false;
            this.Zp_3.Size = new Size(684, 26);
            this.Zp_3.TabIndex = 7;
            this.Zp_3.TextBoxWidth = 175;
            this.Zp_3.TextWidth = 347;
            this.Zp_3.Valeur_Initiale = "";
            // 
            // Zp_4
            // 
            this.Zp_4.ComboBoxWidth = 250;
            this.Zp_4.ComboWidth = 310;
            this.Zp_4.Element_Attache = DirectPlanning.eTypeElementSource.Entité;
            this.Zp_4.LabelTypeDeZone = "de Type";
            this.Zp_4.Location = new Point(0, 168);
            this.Zp_4.Maxlength = 100;
            this.Zp_4.Name = "Zp_4";
            this.Zp_4.Numero_Donnee = (short)0;
            this.Zp_4.Numero_Zone = (short)4;
            this.Zp_4.Planning = null;
            this.Zp_4.ReadOnly = false;
            this.Zp_4.Size = new Size(684, 26);
            this.Zp_4.TabIndex = 8;
            this.Zp_4.TextBoxWidth = 175;
            this.Zp_4.TextWidth = 347;
            this.Zp_4.Valeur_Initiale = "";
            // 
            // Zp_5
            // 
            this.Zp_5.ComboBoxWidth = 250;
            this.Zp_5.ComboWidth = 310;
            this.Zp_5.Element_Attache = DirectPlanning.eTypeElementSource.Entité;
            this.Zp_5.LabelTypeDeZone = "de Type";
            this.Zp_5.Location = new Point(0, 192);
            this.Zp_5.Maxlength = 100;
            this.Zp_5.Name = "Zp_5";
            this.Zp_5.Numero_Donnee = (short)0;
            this.Zp_5.Numero_Zone = (short)5;
            this.Zp_5.Planning = null;
            this.Zp_5.ReadOnly = false;
            this.Zp_5.Size = new Size(684, 26);
            this.Zp_5.TabIndex = 9;
            this.Zp_5.TextBoxWidth = 175;
            this.Zp_5.TextWidth = 347;
            this.Zp_5.Valeur_Initiale = "";
            // 
            // Zp_6
            // 
            this.Zp_6.ComboBoxWidth = 250;
            this.Zp_6.ComboWidth = 310;
            this.Zp_6.Element_Attache = DirectPlanning.eTypeElementSource.Entité;
            this.Zp_6.LabelTypeDeZone = "de Type";
            this.Zp_6.Location = new Point(0, 217);
            this.Zp_6.Maxlength = 100;
            this.Zp_6.Name = "Zp_6";
            this.Zp_6.Numero_Donnee = (short)0;
            this.Zp_6.Numero_Zone = (short)6;
            this.Zp_6.Planning = null;
            this.Zp_6.ReadOnly = false;
            this.Zp_6.Size = new Size(684, 26);
            this.Zp_6.TabIndex = 10;
            this.Zp_6.TextBoxWidth = 175;
            this.Zp_6.TextWidth = 347;
            this.Zp_6.Valeur_Initiale = "";
            // 
            // Zp_7
            // 
            this.Zp_7.ComboBoxWidth = 250;
            this.Zp_7.ComboWidth = 310;
            this.Zp_7.Element_Attache = DirectPlanning.eTypeElementSource.Entité;
            this.Zp_7.LabelTypeDeZone = "de Type";
            this.Zp_7.Location = new Point(0, 241);
            this.Zp_7.Maxlength = 100;
            this.Zp_7.Name = "Zp_7";
            this.Zp_7.Numero_Donnee = (short)0;
            this.Zp_7.Numero_Zone = (short)7;
            this.Zp_7.Planning = null;
            this.Zp_7.ReadOnly = false;
            this.Zp_7.Size = new Size(684, 26);
            this.Zp_7.TabIndex = 11;
            this.Zp_7.TextBoxWidth = 175;
            this.Zp_7.TextWidth = 347;
            this.Zp_7.Valeur_Initiale = "";
            // 
            // Zp_8
            // 
            this.Zp_8.ComboBoxWidth = 250;
            this.Zp_8.ComboWidth = 310;
            this.Zp_8.Element_Attache = DirectPlanning.eTypeElementSource.Entité;
            this.Zp_8.LabelTypeDeZone = "de Type";
            this.Zp_8.Location = new Point(0, 265);
            this.Zp_8.Maxlength = 100;
            this.Zp_8.Name = "Zp_8";
            this.Zp_8.Numero_Donnee = (short)0;
            this.Zp_8.Numero_Zone = (short)8;
            this.Zp_8.Planning = null;
            this.Zp_8.ReadOnly = false;
            this.Zp_8.Size = new Size(684, 26);
            this.Zp_8.TabIndex = 12;
            this.Zp_8.TextBoxWidth = 175;
            this.Zp_8.TextWidth = 347;
            this.Zp_8.Valeur_Initiale = "";
            // 
            // Zp_9
            // 
            this.Zp_9.ComboBoxWidth = 250;
            this.Zp_9.ComboWidth = 310;
            this.Zp_9.Element_Attache = DirectPlanning.eTypeElementSource.Entité;
            this.Zp_9.LabelTypeDeZone = "de Type";
            this.Zp_9.Location = new Point(0, 289);
            this.Zp_9.Maxlength = 100;
            this.Zp_9.Name = "Zp_9";
            this.Zp_9.Numero_Donnee = (short)0;
            this.Zp_9.Numero_Zone = (short)9;
            this.Zp_9.Planning = null;
            this.Zp_9.ReadOnly = false;
            this.Zp_9.Size = new Size(684, 26);
            this.Zp_9.TabIndex = 13;
            this.Zp_9.TextBoxWidth = 175;
            this.Zp_9.TextWidth = 347;
            this.Zp_9.Valeur_Initiale = "";
            // 
            // Zp_10
            // 
            this.Zp_10.ComboBoxWidth = 250;
            this.Zp_10.ComboWidth = 310;
            this.Zp_10.Element_Attache = DirectPlanning.eTypeElementSource.Entité;
            this.Zp_10.LabelTypeDeZone = "de Type";
            this.Zp_10.Location = new Point(0, 313);
            this.Zp_10.Maxlength = 100;
            this.Zp_10.Name = "Zp_10";
            this.Zp_10.Numero_Donnee = (short)0;
            this.Zp_10.Numero_Zone = (short)10;
            this.Zp_10.Planning = null;
            this.Zp_10.ReadOnly = false;
            this.Zp_10.Size = new Size(684, 26);
            this.Zp_10.TabIndex = 14;
            this.Zp_10.TextBoxWidth = 175;
            this.Zp_10.TextWidth = 347;
            this.Zp_10.Valeur_Initiale = "";
            // 
            // chk_Couleur_Auto
            // 
            this.chk_Couleur_Auto.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Couleur_Auto.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_Couleur_Auto.ImageList = null;
            this.chk_Couleur_Auto.LabelAutoSize = false;
            this.chk_Couleur_Auto.LabelText = "Attribuer automatiquement une couleur à chaque création de cette entité";
            this.chk_Couleur_Auto.Location = new Point(4, 348);
            this.chk_Couleur_Auto.Name = "chk_Couleur_Auto";
            this.chk_Couleur_Auto.Size = new Size(536, 20);
            this.chk_Couleur_Auto.TabIndex = 15;
            // 
            // VsLine1
            // 
            this.VsLine1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.VsLine1.Location = new Point(682, 0);
            this.VsLine1.Name = "VsLine1";
            this.VsLine1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.VsLine1.Size = new Size(14, 400);
            this.VsLine1.TabIndex = 25;
            this.VsLine1.TabStop = false;
            this.VsLine1.Text = "VsLine1";
            // 
            // lin_Liaison
            // 
            this.lin_Liaison.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lin_Liaison.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lin_Liaison.Location = new Point(702, 27);
            this.lin_Liaison.Name = "lin_Liaison";
            this.lin_Liaison.Size = new Size(311, 19);
            this.lin_Liaison.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.lin_Liaison.TabIndex = 26;
            this.lin_Liaison.TabStop = false;
            this.lin_Liaison.Text = "Liaisons";
            // 
            // btn_DecalerGauche
            // 
            this.btn_DecalerGauche.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_DecalerGauche.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_DecalerGauche.Enabled = false;
            this.btn_DecalerGauche.FlatStyle = FlatStyle.Flat;
            this.btn_DecalerGauche.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_gauche_16;
            this.btn_DecalerGauche.Location = new Point(935, 352);
            this.btn_DecalerGauche.Name = "btn_DecalerGauche";
            this.btn_DecalerGauche.Size = new Size(27, 23);
            this.btn_DecalerGauche.TabIndex = 28;
            this.btn_DecalerGauche.UseVisualStyleBackColor = false;
            // 
            // btn_DecalerDroite
            // 
            this.btn_DecalerDroite.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_DecalerDroite.BackColor = SystemColors.ButtonFace;
            this.btn_DecalerDroite.Enabled = false;
            this.btn_DecalerDroite.FlatStyle = FlatStyle.Flat;
            this.btn_DecalerDroite.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_droite_16;
            this.btn_DecalerDroite.Location = new Point(968, 352);
            this.btn_DecalerDroite.Name = "btn_DecalerDroite";
            this.btn_DecalerDroite.Size = new Size(27, 23);
            this.btn_DecalerDroite.TabIndex = 29;
            this.btn_DecalerDroite.UseVisualStyleBackColor = false;
            // 
            // lbl_Decaler
            // 
            this.lbl_Decaler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbl_Decaler.Location = new Point(707, 357);
            this.lbl_Decaler.Name = "lbl_Decaler";
            this.lbl_Decaler.Size = new Size(222, 13);
            this.lbl_Decaler.TabIndex = 27;
            this.lbl_Decaler.Text = "xxx";
            this.lbl_Decaler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnl_Liaisons
            // 
            this.pnl_Liaisons.Controls.Add(this.chk_Liaison_9);
            this.pnl_Liaisons.Controls.Add(this.chk_Liaison_8);
            this.pnl_Liaisons.Controls.Add(this.chk_Liaison_7);
            this.pnl_Liaisons.Controls.Add(this.chk_Liaison_6);
            this.pnl_Liaisons.Controls.Add(this.chk_Liaison_5);
            this.pnl_Liaisons.Controls.Add(this.chk_Liaison_4);
            this.pnl_Liaisons.Controls.Add(this.chk_Liaison_3);
            this.pnl_Liaisons.Controls.Add(this.chk_Liaison_2);
            this.pnl_Liaisons.Controls.Add(this.chk_Liaison_1);
            this.pnl_Liaisons.Location = new Point(704, 52);
            this.pnl_Liaisons.Name = "pnl_Liaisons";
            this.pnl_Liaisons.Size = new Size(309, 280);
            this.pnl_Liaisons.TabIndex = 30;
            // 
            // chk_Liaison_9
            // 
            this.chk_Liaison_9.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Liaison_9.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Liaison_9.ImageList = null;
            this.chk_Liaison_9.LabelAutoSize = false;
            this.chk_Liaison_9.Location = new Point(-2, 211);
            this.chk_Liaison_9.Name = "chk_Liaison_9";
            this.chk_Liaison_9.Size = new Size(300, 20);
            this.chk_Liaison_9.TabIndex = 33;
            // 
            // chk_Liaison_8
            // 
            this.chk_Liaison_8.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Liaison_8.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Liaison_8.ImageList = null;
            this.chk_Liaison_8.LabelAutoSize = false;
            this.chk_Liaison_8.Location = new Point(-2, 185);
            this.chk_Liaison_8.Name = "chk_Liaison_8";
            this.chk_Liaison_8.Size = new Size(300, 20);
            this.chk_Liaison_8.TabIndex = 32;
            // 
            // chk_Liaison_7
            // 
            this.chk_Liaison_7.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Liaison_7.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Liaison_7.ImageList = null;
            this.chk_Liaison_7.LabelAutoSize = false;
            this.chk_Liaison_7.Location = new Point(-2, 159);
            this.chk_Liaison_7.Name = "chk_Liaison_7";
            this.chk_Liaison_7.Size = new Size(300, 20);
            this.chk_Liaison_7.TabIndex = 31;
            // 
            // chk_Liaison_6
            // 
            this.chk_Liaison_6.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Liaison_6.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Liaison_6.ImageList = null;
            this.chk_Liaison_6.LabelAutoSize = false;
            this.chk_Liaison_6.Location = new Point(-2, 133);
            this.chk_Liaison_6.Name = "chk_Liaison_6";
            this.chk_Liaison_6.Size = new Size(300, 20);
            this.chk_Liaison_6.TabIndex = 30;
            // 
            // chk_Liaison_5
            // 
            this.chk_Liaison_5.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Liaison_5.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Liaison_5.ImageList = null;
            this.chk_Liaison_5.LabelAutoSize = false;
            this.chk_Liaison_5.Location = new Point(-2, 107);
            this.chk_Liaison_5.Name = "chk_Liaison_5";
            this.chk_Liaison_5.Size = new Size(300, 20);
            this.chk_Liaison_5.TabIndex = 29;
            // 
            // chk_Liaison_4
            // 
            this.chk_Liaison_4.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Liaison_4.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Liaison_4.ImageList = null;
            this.chk_Liaison_4.LabelAutoSize = false;
            this.chk_Liaison_4.Location = new Point(-2, 81);
            this.chk_Liaison_4.Name = "chk_Liaison_4";
            this.chk_Liaison_4.Size = new Size(300, 20);
            this.chk_Liaison_4.TabIndex = 28;
            // 
            // chk_Liaison_3
            // 
            this.chk_Liaison_3.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Liaison_3.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Liaison_3.ImageList = null;
            this.chk_Liaison_3.LabelAutoSize = false;
            this.chk_Liaison_3.Location = new Point(-2, 55);
            this.chk_Liaison_3.Name = "chk_Liaison_3";
            this.chk_Liaison_3.Size = new Size(300, 20);
            this.chk_Liaison_3.TabIndex = 27;
            // 
            // chk_Liaison_2
            // 
            this.chk_Liaison_2.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Liaison_2.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Liaison_2.ImageList = null;
            this.chk_Liaison_2.LabelAutoSize = false;
            this.chk_Liaison_2.Location = new Point(-2, 29);
            this.chk_Liaison_2.Name = "chk_Liaison_2";
            this.chk_Liaison_2.Size = new Size(300, 20);
            this.chk_Liaison_2.TabIndex = 26;
            // 
            // chk_Liaison_1
            // 
            this.chk_Liaison_1.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Liaison_1.Check_Position = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_Liaison_1.ImageList = null;
            this.chk_Liaison_1.LabelAutoSize = false;
            this.chk_Liaison_1.Location = new Point(-2, 3);
            this.chk_Liaison_1.Name = "chk_Liaison_1";
            this.chk_Liaison_1.Size = new Size(300, 20);
            this.chk_Liaison_1.TabIndex = 25;
            // 
            // ctlConfigEntite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.Controls.Add(this.pnl_Liaisons);
            this.Controls.Add(this.btn_DecalerGauche);
            this.Controls.Add(this.btn_DecalerDroite);
            this.Controls.Add(this.lbl_Decaler);
            this.Controls.Add(this.lin_Liaison);
            this.Controls.Add(this.VsLine1);
            this.Controls.Add(this.chk_Couleur_Auto);
            this.Controls.Add(this.Zp_10);
            this.Controls.Add(this.Zp_9);
            this.Controls.Add(this.Zp_8);
            this.Controls.Add(this.Zp_7);
            this.Controls.Add(this.Zp_6);
            this.Controls.Add(this.Zp_5);
            this.Controls.Add(this.Zp_4);
            this.Controls.Add(this.Zp_3);
            this.Controls.Add(this.Zp_2);
            this.Controls.Add(this.Zp_1);
            this.Controls.Add(this.txt_Designation);
            this.Controls.Add(this.txt_Identifiant);
            this.Controls.Add(this.lin_Entite);
            this.Controls.Add(this.txt_Nom);
            this.Controls.Add(this.chk_Actif);
            this.MinimumSize = new Size(1022, 400);
            this.Name = "ctlConfigEntite";
            this.Size = new Size(1022, 400);
            this.pnl_Liaisons.ResumeLayout(false);
            this.VisibleChanged += new System.EventHandler(this.ctlConfigEntite_VisibleChanged);
            this.ResumeLayout(false);
        }
        internal CalreVo.Controls.VSCheckBox chk_Actif;
        internal CalreVo.Controls.VSTextBox txt_Nom;
        internal CalreVo.Controls.VSLine lin_Entite;
        internal CalreVo.Controls.VSTextBox txt_Identifiant;
        internal CalreVo.Controls.VSTextBox txt_Designation;
        internal ctlZoneParametrable Zp_1;
        internal ctlZoneParametrable Zp_2;
        internal ctlZoneParametrable Zp_3;
        internal ctlZoneParametrable Zp_4;
        internal ctlZoneParametrable Zp_5;
        internal ctlZoneParametrable Zp_6;
        internal ctlZoneParametrable Zp_7;
        internal ctlZoneParametrable Zp_8;
        internal ctlZoneParametrable Zp_9;
        internal ctlZoneParametrable Zp_10;
        internal CalreVo.Controls.VSCheckBox chk_Couleur_Auto;
        internal CalreVo.Controls.VSLine VsLine1;
        internal CalreVo.Controls.VSLine lin_Liaison;
        internal Button btn_DecalerGauche;
        internal Button btn_DecalerDroite;
        internal Label lbl_Decaler;
        internal Panel pnl_Liaisons;
        internal CalreVo.Controls.VSCheckBox chk_Liaison_9;
        internal CalreVo.Controls.VSCheckBox chk_Liaison_8;
        internal CalreVo.Controls.VSCheckBox chk_Liaison_7;
        internal CalreVo.Controls.VSCheckBox chk_Liaison_6;
        internal CalreVo.Controls.VSCheckBox chk_Liaison_5;
        internal CalreVo.Controls.VSCheckBox chk_Liaison_4;
        internal CalreVo.Controls.VSCheckBox chk_Liaison_3;
        internal CalreVo.Controls.VSCheckBox chk_Liaison_2;
        internal CalreVo.Controls.VSCheckBox chk_Liaison_1;
        private short _intNumero;
        private bool _blnCheckModification;
        private const int _MAXENTITE = 10;
        private AppLayer.ClaAppPlanning _oPlanning;
        private claAppGestionConfigEntite _oclaGestionEntite;
        private dsConfigEntite0.CONFIG_ENTITERow _rowConfigEntite;
        private string _strNomCourant;
        private int _intNumEntiteOrigine;
        private bool[] _blnLiaisonActive = new bool[11];
        public delegate void ActiveEventHandler(int p_Num_Entite, bool p_blnActif);

        public event ActiveEventHandler Active;
        public delegate void ChangeNomEventHandler(int p_Num_Entite, string p_Nom);

        public event ChangeNomEventHandler ChangeNom;
        public delegate void DecalageEventHandler(int p_Num_Entite_Source, int p_Num_Entite_Dest);

        public event DecalageEventHandler Decalage;
        public delegate void CheckEventHandler(int p_Num_Entite, int p_Num_Entite_Liaison, bool p_blnCheck, EventConfigConfirmation e);

        public event CheckEventHandler Check;
        public delegate void Message_CourtEventHandler(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args);

        public event Message_CourtEventHandler Message_Court;
        public delegate void MessageEventHandler(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args);

        public event MessageEventHandler Message;
    }
}
