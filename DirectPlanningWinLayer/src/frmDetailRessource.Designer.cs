using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDetailRessource : frmAdvDetailRoot
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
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

        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailRessource));
            lbl_Element_technique = new Label();
            ongr_Ressource = new VSCustomTabControl();
            ongr_Ressource.SelectedIndexChanged += new EventHandler(ongr_Ressource_SelectedIndexChanged);
            ong_General = new VSCustomTabPage(components);
            pnl_Zones_Param = new Panel();
            ln_Zones_Param = new VSLine();
            pnl_Donnees_Technique = new Panel();
            chk_Expert_Contrainte = new VSCheckBox();
            chk_Expert_Contrainte.CheckedChanged += new EventHandler(chk_Expert_Contrainte_CheckedChanged);
            txt_Expert_Contrainte = new VSTextBox();
            txt_Expert_Contrainte.LeftButtonClick += new EventHandler(txt_Expert_Contrainte_LeftButtonClick);
            txt_Expert_Contrainte.RightButton2Click += new EventHandler(txt_Expert_Contrainte_RightButton2Click);
            txt_Expert_Contrainte.RightButtonClick += new EventHandler(txt_Expert_Reglage_RightButtonClick);
            txt_Pourcent_Gache = new VSUniteTextBox();
            txt_Pourcent_Gache.Validated += new EventHandler(txt_Pourcent_Gache_Validated);
            txt_Cod_Unite_Oeuvre_Cad = new VsCodeLibellePicker();
            txt_Cod_Unite_Oeuvre_Cad.BorderStyle = BorderStyle.FixedSingle;
            txt_Cod_Unite_Oeuvre_Cad.Changement_Code += new VsCodeLibellePicker.Changement_CodeEventHandler(txt_Cod_Unite_Oeuvre_Cad_Changement_Code);
            txt_Cod_Unite_Oeuvre_Cad.LeftButtonClick += new EventHandler(txt_Cod_Unite_Oeuvre_Cad_LeftButtonClick);
            txt_Cod_Unite_Oeuvre_Oper = new VsCodeLibellePicker();
            txt_Cod_Unite_Oeuvre_Oper.BorderStyle = BorderStyle.FixedSingle;
            txt_Cod_Unite_Oeuvre_Oper.Changement_Code += new VsCodeLibellePicker.Changement_CodeEventHandler(txt_Cod_Unite_Oeuvre_Oper_Changement_Code);
            txt_Cod_Unite_Oeuvre_Oper.LeftButtonClick += new EventHandler(txt_Cod_Unite_Oeuvre_Oper_LeftButtonClick);
            chk_Calcul_Automatique = new VSCheckBox();
            chk_Calcul_Automatique.CheckedChanged += new EventHandler(chk_Calcul_Automatique_CheckedChanged);
            txt_Cod_Operation_Def = new VsCodeLibellePicker();
            txt_Cod_Operation_Def.BorderStyle = BorderStyle.FixedSingle;
            txt_Cod_Operation_Def.LeftButtonClick += new EventHandler(txt_Cod_Operation_Def_LeftButtonClick);
            txt_Cod_Operation_Def.Validated += new EventHandler(txt_Cod_Operation_Def_Validated);
            txt_Cod_Unite_Oeuvre_Prod = new VsCodeLibellePicker();
            txt_Cod_Unite_Oeuvre_Prod.BorderStyle = BorderStyle.FixedSingle;
            txt_Cod_Unite_Oeuvre_Prod.Changement_Code += new VsCodeLibellePicker.Changement_CodeEventHandler(txt_Cod_Unite_Oeuvre_Prod_Changement_Code);
            txt_Cod_Unite_Oeuvre_Prod.LeftButtonClick += new EventHandler(txt_Cod_Unite_Oeuvre_Prod_LeftButtonClick);
            txt_Cadence = new VSUniteTextBox();
            txt_Cadence.Validated += new EventHandler(txt_Cadence_Validated);
            txt_Duree_Reglage = new VSUniteTextBox();
            txt_Duree_Reglage.Validated += new EventHandler(txt_Duree_Reglage_Validated);
            ln_Donnees_Technique = new VSLine();
            pnl_General = new Panel();
            txt_Section = new VsCodeLibellePicker();
            txt_Section.BorderStyle = BorderStyle.FixedSingle;
            txt_Section.LeftButtonClick += new EventHandler(txt_Section_LeftButtonClick);
            txt_Cod = new VSTextBox();
            txt_Lib = new VSTextBox();
            txt_Couleur = new VSTextBox();
            txt_Couleur.RightButtonClick += new EventHandler(txt_Couleur_RightButtonClick);
            txt_Couleur.RightButton2Click += new EventHandler(txt_Couleur_RightButton2Click);
            ong_Memo = new VSCustomTabPage(components);
            pan_Notes = new Panel();
            txt_Note = new VSNotePad();
            ong_Param = new VSCustomTabPage(components);
            flp_Element_technique = new FlowLayoutPanel();
            ong_InfosProcess = new VSCustomTabPage(components);
            lbl_desc_InfosProcess = new Label();
            flp_InfosProcess = new FlowLayoutPanel();
            ong_RS = new VSCustomTabPage(components);
            lbl_DescBesoins = new Label();
            flp_Besoins = new FlowLayoutPanel();
            VsUniteTextBox1 = new VSUniteTextBox();
            pan_Bas.SuspendLayout();
            ongr_Ressource.SuspendLayout();
            ong_General.SuspendLayout();
            pnl_Zones_Param.SuspendLayout();
            pnl_Donnees_Technique.SuspendLayout();
            pnl_General.SuspendLayout();
            ong_Memo.SuspendLayout();
            pan_Notes.SuspendLayout();
            ong_Param.SuspendLayout();
            ong_InfosProcess.SuspendLayout();
            ong_RS.SuspendLayout();
            SuspendLayout();
            // 
            // pan_Bas
            // 
            pan_Bas.Location = new Point(0, 624);
            pan_Bas.Size = new Size(611, 36);
            pan_Bas.TabIndex = 1;
            // 
            // btn_Annuler
            // 
            btn_Annuler.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btn_Annuler.Location = new Point(526, 6);
            btn_Annuler.TabIndex = 2;
            // 
            // btn_OK
            // 
            btn_OK.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btn_OK.Location = new Point(391, 6);
            btn_OK.TabIndex = 1;
            // 
            // btn_Suivant
            // 
            btn_Suivant.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btn_Suivant.Location = new Point(256, 6);
            btn_Suivant.TabIndex = 0;
            // 
            // lbl_Element_technique
            // 
            lbl_Element_technique.AutoSize = true;
            lbl_Element_technique.Location = new Point(10, 7);
            lbl_Element_technique.Name = "lbl_Element_technique";
            lbl_Element_technique.Size = new Size(485, 13);
            lbl_Element_technique.TabIndex = 0;
            lbl_Element_technique.Text = "Veuillez décocher les éléments techniques qui n\'ont pas d\'intérêt ou pas de sens pour cette machine :";
            // 
            // ongr_Ressource
            // 
            ongr_Ressource.ColorTabManager = VSCustomTabControl.eTabColorManager.Panel;
            ongr_Ressource.Controls.Add(ong_General);
            ongr_Ressource.Controls.Add(ong_Memo);
            ongr_Ressource.Controls.Add(ong_Param);
            ongr_Ressource.Controls.Add(ong_InfosProcess);
            ongr_Ressource.Controls.Add(ong_RS);
            ongr_Ressource.Dock = DockStyle.Fill;
            ongr_Ressource.HotTrack = true;
            ongr_Ressource.ItemSize = new Size(62, 18);
            ongr_Ressource.Location = new Point(0, 0);
            ongr_Ressource.Name = "ongr_Ressource";
            ongr_Ressource.Padding = new Point(25, 0);
            ongr_Ressource.SelectedIndex = 0;
            ongr_Ressource.Size = new Size(611, 624);
            ongr_Ressource.TabIndex = 0;
            ongr_Ressource.TabStyle = VSCustomTabControl.eTabStyle.Normal;
            // 
            // ong_General
            // 
            ong_General.BackColor = Color.White;
            ong_General.Controls.Add(pnl_Zones_Param);
            ong_General.Controls.Add(pnl_Donnees_Technique);
            ong_General.Controls.Add(pnl_General);
            ong_General.Location = new Point(4, 22);
            ong_General.Name = "ong_General";
            ong_General.Padding = new Padding(3);
            ong_General.Size = new Size(603, 598);
            ong_General.TabIndex = 0;
            ong_General.TabState = VSCustomTabPage.eTabState.Normal;
            ong_General.Text = "Général";
            // 
            // pnl_Zones_Param
            // 
            pnl_Zones_Param.Controls.Add(ln_Zones_Param);
            pnl_Zones_Param.Dock = DockStyle.Fill;
            pnl_Zones_Param.Location = new Point(3, 373);
            pnl_Zones_Param.Name = "pnl_Zones_Param";
            pnl_Zones_Param.Size = new Size(597, 222);
            pnl_Zones_Param.TabIndex = 2;
            // 
            // ln_Zones_Param
            // 
            ln_Zones_Param.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ln_Zones_Param.ForeColor = Color.CornflowerBlue;
            ln_Zones_Param.Location = new Point(3, 0);
            ln_Zones_Param.Name = "ln_Zones_Param";
            ln_Zones_Param.Size = new Size(584, 20);
            ln_Zones_Param.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            ln_Zones_Param.TabIndex = 0;
            ln_Zones_Param.TabStop = false;
            ln_Zones_Param.Text = "Données complémentaires";
            // 
            // pnl_Donnees_Technique
            // 
            pnl_Donnees_Technique.Controls.Add(chk_Expert_Contrainte);
            pnl_Donnees_Technique.Controls.Add(txt_Expert_Contrainte);
            pnl_Donnees_Technique.Controls.Add(txt_Pourcent_Gache);
            pnl_Donnees_Technique.Controls.Add(txt_Cod_Unite_Oeuvre_Cad);
            pnl_Donnees_Technique.Controls.Add(txt_Cod_Unite_Oeuvre_Oper);
            pnl_Donnees_Technique.Controls.Add(chk_Calcul_Automatique);
            pnl_Donnees_Technique.Controls.Add(txt_Cod_Operation_Def);
            pnl_Donnees_Technique.Controls.Add(txt_Cod_Unite_Oeuvre_Prod);
            pnl_Donnees_Technique.Controls.Add(txt_Cadence);
            pnl_Donnees_Technique.Controls.Add(txt_Duree_Reglage);
            pnl_Donnees_Technique.Controls.Add(ln_Donnees_Technique);
            pnl_Donnees_Technique.Dock = DockStyle.Top;
            pnl_Donnees_Technique.Location = new Point(3, 112);
            pnl_Donnees_Technique.Name = "pnl_Donnees_Technique";
            pnl_Donnees_Technique.Size = new Size(597, 261);
            pnl_Donnees_Technique.TabIndex = 1;
            // 
            // chk_Expert_Contrainte
            // 
            chk_Expert_Contrainte.Check_FlatStyle = FlatStyle.System;
            chk_Expert_Contrainte.Check_Position = ContentAlignment.MiddleCenter;
            chk_Expert_Contrainte.ImageList = null;
            chk_Expert_Contrainte.LabelAutoSize = false;
            chk_Expert_Contrainte.Location = new Point(12, 235);
            chk_Expert_Contrainte.Name = "chk_Expert_Contrainte";
            chk_Expert_Contrainte.Size = new Size(209, 20);
            chk_Expert_Contrainte.TabIndex = 8;
            // 
            // txt_Expert_Contrainte
            // 
            txt_Expert_Contrainte.Autoscaling = true;
            txt_Expert_Contrainte.BoxWidth = 294;
            txt_Expert_Contrainte.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_Expert_Contrainte.LbtnImage = (Image)resources.GetObject("txt_Expert_Contrainte.LbtnImage");
            txt_Expert_Contrainte.LbtnVisible = true;
            txt_Expert_Contrainte.Location = new Point(235, 235);
            txt_Expert_Contrainte.Name = "txt_Expert_Contrainte";
            txt_Expert_Contrainte.Rbtn2Image = (Image)resources.GetObject("txt_Expert_Contrainte.Rbtn2Image");
            txt_Expert_Contrainte.Rbtn2Visible = true;
            txt_Expert_Contrainte.RbtnImage = (Image)resources.GetObject("txt_Expert_Contrainte.RbtnImage");
            txt_Expert_Contrainte.RbtnVisible = true;
            txt_Expert_Contrainte.ReadOnly = true;
            txt_Expert_Contrainte.ShowTooltipOnText = true;
            txt_Expert_Contrainte.Size = new Size(352, 20);
            txt_Expert_Contrainte.TabIndex = 9;
            txt_Expert_Contrainte.ToolTipLButton = "";
            txt_Expert_Contrainte.ToolTipRButton = "";
            txt_Expert_Contrainte.ToolTipRButton2 = "";
            // 
            // txt_Pourcent_Gache
            // 
            txt_Pourcent_Gache.Autoscaling = true;
            txt_Pourcent_Gache.BoxDataType = eUniteBoxDataType.Decimal;
            txt_Pourcent_Gache.BoxLeft = 244;
            txt_Pourcent_Gache.BoxText = "0";
            txt_Pourcent_Gache.BoxVisible = true;
            txt_Pourcent_Gache.BoxWidth = 50;
            txt_Pourcent_Gache.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_Pourcent_Gache.LabelText = "Gâche variable";
            txt_Pourcent_Gache.LabelUnite = "%";
            txt_Pourcent_Gache.Location = new Point(8, 211);
            txt_Pourcent_Gache.Name = "txt_Pourcent_Gache";
            txt_Pourcent_Gache.Size = new Size(357, 20);
            txt_Pourcent_Gache.StripDecimalDigits = true;
            txt_Pourcent_Gache.TabIndex = 7;
            txt_Pourcent_Gache.TextAlign = HorizontalAlignment.Right;
            txt_Pourcent_Gache.Valeur = (decimal)0d;
            txt_Pourcent_Gache.ZeroValue = eTextBoxZero.ZeroYes;
            // 
            // txt_Cod_Unite_Oeuvre_Cad
            // 
            txt_Cod_Unite_Oeuvre_Cad.Affiche_Couleur = false;
            txt_Cod_Unite_Oeuvre_Cad.AutoCheck = false;
            txt_Cod_Unite_Oeuvre_Cad.Autoscaling = true;
            txt_Cod_Unite_Oeuvre_Cad.BoxLeft = 244;
            txt_Cod_Unite_Oeuvre_Cad.CharacterCasing = CharacterCasing.Upper;
            txt_Cod_Unite_Oeuvre_Cad.Code_Localisation = "";
            txt_Cod_Unite_Oeuvre_Cad.Couleur = Color.White;
            txt_Cod_Unite_Oeuvre_Cad.Couleur_Fond = SystemColors.Control;
            txt_Cod_Unite_Oeuvre_Cad.Couleur_Selection = Color.LightSkyBlue;
            txt_Cod_Unite_Oeuvre_Cad.Filtre_Permanent = "";
            txt_Cod_Unite_Oeuvre_Cad.FontLibelleComplementaire = null;
            txt_Cod_Unite_Oeuvre_Cad.KeepRbtnSpace = false;
            txt_Cod_Unite_Oeuvre_Cad.Label_Texte = "Unité oeuvre cadence";
            txt_Cod_Unite_Oeuvre_Cad.LabelText = "Unité oeuvre cadence";
            txt_Cod_Unite_Oeuvre_Cad.LbtnEnabled = false;
            txt_Cod_Unite_Oeuvre_Cad.LbtnImage = (Image)resources.GetObject("txt_Cod_Unite_Oeuvre_Cad.LbtnImage");
            txt_Cod_Unite_Oeuvre_Cad.LbtnVisible = true;
            txt_Cod_Unite_Oeuvre_Cad.LibelleBoxText_Width = 180;
            txt_Cod_Unite_Oeuvre_Cad.LibelleSeul = false;
            txt_Cod_Unite_Oeuvre_Cad.Location = new Point(8, 133);
            txt_Cod_Unite_Oeuvre_Cad.Name = "txt_Cod_Unite_Oeuvre_Cad";
            txt_Cod_Unite_Oeuvre_Cad.Nom_Colonne_Couleur = "COULEUR";
            txt_Cod_Unite_Oeuvre_Cad.Picker = null;
            txt_Cod_Unite_Oeuvre_Cad.RbtnImage = (Image)resources.GetObject("txt_Cod_Unite_Oeuvre_Cad.RbtnImage");
            txt_Cod_Unite_Oeuvre_Cad.RbtnVisible = true;
            txt_Cod_Unite_Oeuvre_Cad.Selectionnable = false;
            txt_Cod_Unite_Oeuvre_Cad.Selectionner = false;
            txt_Cod_Unite_Oeuvre_Cad.Size = new Size(558, 20);
            txt_Cod_Unite_Oeuvre_Cad.Source = null;
            txt_Cod_Unite_Oeuvre_Cad.TabIndex = 4;
            txt_Cod_Unite_Oeuvre_Cad.TitrePicker = "";
            // 
            // txt_Cod_Unite_Oeuvre_Oper
            // 
            txt_Cod_Unite_Oeuvre_Oper.Affiche_Couleur = false;
            txt_Cod_Unite_Oeuvre_Oper.AutoCheck = false;
            txt_Cod_Unite_Oeuvre_Oper.Autoscaling = true;
            txt_Cod_Unite_Oeuvre_Oper.BoxLeft = 244;
            txt_Cod_Unite_Oeuvre_Oper.CharacterCasing = CharacterCasing.Upper;
            txt_Cod_Unite_Oeuvre_Oper.Code_Localisation = "";
            txt_Cod_Unite_Oeuvre_Oper.Couleur = Color.White;
            txt_Cod_Unite_Oeuvre_Oper.Couleur_Fond = SystemColors.Control;
            txt_Cod_Unite_Oeuvre_Oper.Couleur_Selection = Color.LightSkyBlue;
            txt_Cod_Unite_Oeuvre_Oper.Filtre_Permanent = "";
            txt_Cod_Unite_Oeuvre_Oper.FontLibelleComplementaire = null;
            txt_Cod_Unite_Oeuvre_Oper.KeepRbtnSpace = false;
            txt_Cod_Unite_Oeuvre_Oper.Label_Texte = "Unité oeuvre opératoire";
            txt_Cod_Unite_Oeuvre_Oper.LabelText = "Unité oeuvre opératoire";
            txt_Cod_Unite_Oeuvre_Oper.LbtnEnabled = false;
            txt_Cod_Unite_Oeuvre_Oper.LbtnImage = (Image)resources.GetObject("txt_Cod_Unite_Oeuvre_Oper.LbtnImage");
            txt_Cod_Unite_Oeuvre_Oper.LbtnVisible = true;
            txt_Cod_Unite_Oeuvre_Oper.LibelleBoxText_Width = 180;
            txt_Cod_Unite_Oeuvre_Oper.LibelleSeul = false;
            txt_Cod_Unite_Oeuvre_Oper.Location = new Point(8, 107);
            txt_Cod_Unite_Oeuvre_Oper.Name = "txt_Cod_Unite_Oeuvre_Oper";
            txt_Cod_Unite_Oeuvre_Oper.Nom_Colonne_Couleur = "COULEUR";
            txt_Cod_Unite_Oeuvre_Oper.Picker = null;
            txt_Cod_Unite_Oeuvre_Oper.RbtnImage = (Image)resources.GetObject("txt_Cod_Unite_Oeuvre_Oper.RbtnImage");
            txt_Cod_Unite_Oeuvre_Oper.RbtnVisible = true;
            txt_Cod_Unite_Oeuvre_Oper.Selectionnable = false;
            txt_Cod_Unite_Oeuvre_Oper.Selectionner = false;
            txt_Cod_Unite_Oeuvre_Oper.Size = new Size(558, 20);
            txt_Cod_Unite_Oeuvre_Oper.Source = null;
            txt_Cod_Unite_Oeuvre_Oper.TabIndex = 3;
            txt_Cod_Unite_Oeuvre_Oper.TitrePicker = "";
            // 
            // chk_Calcul_Automatique
            // 
            chk_Calcul_Automatique.Check_FlatStyle = FlatStyle.System;
            chk_Calcul_Automatique.Check_Position = ContentAlignment.MiddleCenter;
            chk_Calcul_Automatique.ImageList = null;
            chk_Calcul_Automatique.LabelAutoSize = false;
            chk_Calcul_Automatique.LabelText = "Calcul automatique";
            chk_Calcul_Automatique.Location = new Point(11, 81);
            chk_Calcul_Automatique.Name = "chk_Calcul_Automatique";
            chk_Calcul_Automatique.Size = new Size(525, 20);
            chk_Calcul_Automatique.TabIndex = 2;
            // 
            // txt_Cod_Operation_Def
            // 
            txt_Cod_Operation_Def.Affiche_Couleur = false;
            txt_Cod_Operation_Def.AutoCheck = false;
            txt_Cod_Operation_Def.Autoscaling = true;
            txt_Cod_Operation_Def.BoxLeft = 244;
            txt_Cod_Operation_Def.CharacterCasing = CharacterCasing.Upper;
            txt_Cod_Operation_Def.Code_Localisation = "";
            txt_Cod_Operation_Def.Couleur = Color.White;
            txt_Cod_Operation_Def.Couleur_Fond = SystemColors.Control;
            txt_Cod_Operation_Def.Couleur_Selection = Color.LightSkyBlue;
            txt_Cod_Operation_Def.Filtre_Permanent = "";
            txt_Cod_Operation_Def.FontLibelleComplementaire = null;
            txt_Cod_Operation_Def.KeepRbtnSpace = false;
            txt_Cod_Operation_Def.Label_Texte = "Opération Défaut";
            txt_Cod_Operation_Def.LabelText = "Opération Défaut";
            txt_Cod_Operation_Def.LbtnEnabled = false;
            txt_Cod_Operation_Def.LbtnImage = (Image)resources.GetObject("txt_Cod_Operation_Def.LbtnImage");
            txt_Cod_Operation_Def.LbtnVisible = true;
            txt_Cod_Operation_Def.LibelleBoxText_Width = 180;
            txt_Cod_Operation_Def.LibelleSeul = false;
            txt_Cod_Operation_Def.Location = new Point(8, 55);
            txt_Cod_Operation_Def.Name = "txt_Cod_Operation_Def";
            txt_Cod_Operation_Def.Nom_Colonne_Couleur = "COULEUR";
            txt_Cod_Operation_Def.Picker = null;
            txt_Cod_Operation_Def.RbtnImage = (Image)resources.GetObject("txt_Cod_Operation_Def.RbtnImage");
            txt_Cod_Operation_Def.RbtnVisible = true;
            txt_Cod_Operation_Def.Selectionnable = false;
            txt_Cod_Operation_Def.Selectionner = false;
            txt_Cod_Operation_Def.Size = new Size(558, 20);
            txt_Cod_Operation_Def.Source = null;
            txt_Cod_Operation_Def.TabIndex = 1;
            txt_Cod_Operation_Def.TitrePicker = "";
            // 
            // txt_Cod_Unite_Oeuvre_Prod
            // 
            txt_Cod_Unite_Oeuvre_Prod.Affiche_Couleur = false;
            txt_Cod_Unite_Oeuvre_Prod.AutoCheck = false;
            txt_Cod_Unite_Oeuvre_Prod.Autoscaling = true;
            txt_Cod_Unite_Oeuvre_Prod.BoxLeft = 244;
            txt_Cod_Unite_Oeuvre_Prod.CharacterCasing = CharacterCasing.Upper;
            txt_Cod_Unite_Oeuvre_Prod.Code_Localisation = "";
            txt_Cod_Unite_Oeuvre_Prod.Couleur = Color.White;
            txt_Cod_Unite_Oeuvre_Prod.Couleur_Fond = SystemColors.Control;
            txt_Cod_Unite_Oeuvre_Prod.Couleur_Selection = Color.LightSkyBlue;
            txt_Cod_Unite_Oeuvre_Prod.Filtre_Permanent = "";
            txt_Cod_Unite_Oeuvre_Prod.FontLibelleComplementaire = new Font("Microsoft Sans Serif", 8.25f);
            txt_Cod_Unite_Oeuvre_Prod.KeepRbtnSpace = false;
            txt_Cod_Unite_Oeuvre_Prod.Label_Texte = "Unité oeuvre à produire";
            txt_Cod_Unite_Oeuvre_Prod.LabelText = "Unité oeuvre à produire";
            txt_Cod_Unite_Oeuvre_Prod.LbtnEnabled = false;
            txt_Cod_Unite_Oeuvre_Prod.LbtnImage = (Image)resources.GetObject("txt_Cod_Unite_Oeuvre_Prod.LbtnImage");
            txt_Cod_Unite_Oeuvre_Prod.LbtnVisible = true;
            txt_Cod_Unite_Oeuvre_Prod.LibelleBoxText_Width = 180;
            txt_Cod_Unite_Oeuvre_Prod.LibelleSeul = false;
            txt_Cod_Unite_Oeuvre_Prod.Location = new Point(8, 29);
            txt_Cod_Unite_Oeuvre_Prod.Name = "txt_Cod_Unite_Oeuvre_Prod";
            txt_Cod_Unite_Oeuvre_Prod.Nom_Colonne_Couleur = "COULEUR";
            txt_Cod_Unite_Oeuvre_Prod.Picker = null;
            txt_Cod_Unite_Oeuvre_Prod.RbtnImage = (Image)resources.GetObject("txt_Cod_Unite_Oeuvre_Prod.RbtnImage");
            txt_Cod_Unite_Oeuvre_Prod.RbtnVisible = true;
            txt_Cod_Unite_Oeuvre_Prod.Selectionnable = false;
            txt_Cod_Unite_Oeuvre_Prod.Selectionner = false;
            txt_Cod_Unite_Oeuvre_Prod.Size = new Size(558, 20);
            txt_Cod_Unite_Oeuvre_Prod.Source = null;
            txt_Cod_Unite_Oeuvre_Prod.TabIndex = 0;
            txt_Cod_Unite_Oeuvre_Prod.TitrePicker = "";
            // 
            // txt_Cadence
            // 
            txt_Cadence.Autoscaling = true;
            txt_Cadence.BoxDataType = eUniteBoxDataType.Integer;
            txt_Cadence.BoxLeft = 244;
            txt_Cadence.BoxText = "0";
            txt_Cadence.BoxVisible = true;
            txt_Cadence.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_Cadence.LabelText = "Cadence moyenne";
            txt_Cadence.Location = new Point(8, 185);
            txt_Cadence.Name = "txt_Cadence";
            txt_Cadence.Size = new Size(529, 20);
            txt_Cadence.TabIndex = 6;
            txt_Cadence.TextAlign = HorizontalAlignment.Right;
            txt_Cadence.ThousandsVisible = true;
            txt_Cadence.Valeur = 0;
            // 
            // txt_Duree_Reglage
            // 
            txt_Duree_Reglage.Autoscaling = true;
            txt_Duree_Reglage.BoxLeft = 244;
            txt_Duree_Reglage.BoxVisible = true;
            txt_Duree_Reglage.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_Duree_Reglage.LabelText = "Durée de réglage";
            txt_Duree_Reglage.Location = new Point(7, 159);
            txt_Duree_Reglage.Name = "txt_Duree_Reglage";
            txt_Duree_Reglage.Size = new Size(529, 20);
            txt_Duree_Reglage.TabIndex = 5;
            txt_Duree_Reglage.TextAlign = HorizontalAlignment.Right;
            txt_Duree_Reglage.Valeur = null;
            // 
            // ln_Donnees_Technique
            // 
            ln_Donnees_Technique.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ln_Donnees_Technique.ForeColor = Color.CornflowerBlue;
            ln_Donnees_Technique.Location = new Point(3, 3);
            ln_Donnees_Technique.Name = "ln_Donnees_Technique";
            ln_Donnees_Technique.Size = new Size(584, 20);
            ln_Donnees_Technique.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            ln_Donnees_Technique.TabIndex = 0;
            ln_Donnees_Technique.TabStop = false;
            ln_Donnees_Technique.Text = "Données complémentaires";
            // 
            // pnl_General
            // 
            pnl_General.Controls.Add(txt_Section);
            pnl_General.Controls.Add(txt_Cod);
            pnl_General.Controls.Add(txt_Lib);
            pnl_General.Controls.Add(txt_Couleur);
            pnl_General.Dock = DockStyle.Top;
            pnl_General.Location = new Point(3, 3);
            pnl_General.Name = "pnl_General";
            pnl_General.Size = new Size(597, 109);
            pnl_General.TabIndex = 0;
            // 
            // txt_Section
            // 
            txt_Section.Affiche_Couleur = false;
            txt_Section.AutoCheck = false;
            txt_Section.Autoscaling = true;
            txt_Section.BoxLeft = 244;
            txt_Section.CharacterCasing = CharacterCasing.Upper;
            txt_Section.Code_Localisation = "";
            txt_Section.Couleur = Color.White;
            txt_Section.Couleur_Fond = SystemColors.Control;
            txt_Section.Couleur_Selection = Color.LightSkyBlue;
            txt_Section.Filtre_Permanent = "";
            txt_Section.FontLibelleComplementaire = null;
            txt_Section.KeepRbtnSpace = false;
            txt_Section.Label_Texte = "Groupe ressource";
            txt_Section.LabelText = "Groupe ressource";
            txt_Section.LbtnEnabled = false;
            txt_Section.LbtnImage = (Image)resources.GetObject("txt_Section.LbtnImage");
            txt_Section.LbtnVisible = true;
            txt_Section.LibelleBoxText_Width = 180;
            txt_Section.LibelleSeul = false;
            txt_Section.Location = new Point(7, 58);
            txt_Section.Name = "txt_Section";
            txt_Section.Nom_Colonne_Couleur = "COULEUR";
            txt_Section.Picker = null;
            txt_Section.RbtnImage = (Image)resources.GetObject("txt_Section.RbtnImage");
            txt_Section.RbtnVisible = true;
            txt_Section.Selectionnable = false;
            txt_Section.Selectionner = false;
            txt_Section.Size = new Size(559, 20);
            txt_Section.Source = null;
            txt_Section.TabIndex = 2;
            txt_Section.TitrePicker = "";
            // 
            // txt_Cod
            // 
            txt_Cod.Autoscaling = true;
            txt_Cod.BoxLeft = 244;
            txt_Cod.BoxWidth = 292;
            txt_Cod.CharacterCasing = CharacterCasing.Upper;
            txt_Cod.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_Cod.LabelText = "Code Machine";
            txt_Cod.Location = new Point(8, 6);
            txt_Cod.MaxLength = 50;
            txt_Cod.MinValue = -2147483648;
            txt_Cod.Name = "txt_Cod";
            txt_Cod.ShowTooltipOnText = true;
            txt_Cod.Size = new Size(558, 20);
            txt_Cod.TabIndex = 0;
            txt_Cod.ToolTipLButton = "";
            txt_Cod.ToolTipRButton = "";
            txt_Cod.ToolTipRButton2 = "";
            // 
            // txt_Lib
            // 
            txt_Lib.Autoscaling = true;
            txt_Lib.BoxLeft = 244;
            txt_Lib.BoxWidth = 292;
            txt_Lib.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_Lib.LabelText = "Libellé Machine";
            txt_Lib.Location = new Point(8, 32);
            txt_Lib.MaxLength = 200;
            txt_Lib.MinValue = -2147483648;
            txt_Lib.Name = "txt_Lib";
            txt_Lib.ShowTooltipOnText = true;
            txt_Lib.Size = new Size(558, 20);
            txt_Lib.TabIndex = 1;
            txt_Lib.ToolTipLButton = "";
            txt_Lib.ToolTipRButton = "";
            txt_Lib.ToolTipRButton2 = "";
            // 
            // txt_Couleur
            // 
            txt_Couleur.Autoscaling = true;
            txt_Couleur.BoxLeft = 244;
            txt_Couleur.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_Couleur.LabelText = "Couleur";
            txt_Couleur.Location = new Point(7, 85);
            txt_Couleur.MinValue = -2147483648;
            txt_Couleur.Name = "txt_Couleur";
            txt_Couleur.Rbtn2Image = (Image)resources.GetObject("txt_Couleur.Rbtn2Image");
            txt_Couleur.Rbtn2Visible = true;
            txt_Couleur.RbtnImage = (Image)resources.GetObject("txt_Couleur.RbtnImage");
            txt_Couleur.RbtnVisible = true;
            txt_Couleur.ReadOnly = true;
            txt_Couleur.ShowTooltipOnText = true;
            txt_Couleur.Size = new Size(390, 20);
            txt_Couleur.TabIndex = 3;
            txt_Couleur.ToolTipLButton = "";
            txt_Couleur.ToolTipRButton = "";
            txt_Couleur.ToolTipRButton2 = "";
            // 
            // ong_Memo
            // 
            ong_Memo.BackColor = Color.White;
            ong_Memo.Controls.Add(pan_Notes);
            ong_Memo.Location = new Point(4, 22);
            ong_Memo.Name = "ong_Memo";
            ong_Memo.Padding = new Padding(3);
            ong_Memo.Size = new Size(603, 598);
            ong_Memo.TabIndex = 2;
            ong_Memo.TabState = VSCustomTabPage.eTabState.Normal;
            ong_Memo.Text = "Notes";
            // 
            // pan_Notes
            // 
            pan_Notes.BackColor = SystemColors.Control;
            pan_Notes.Controls.Add(txt_Note);
            pan_Notes.Dock = DockStyle.Fill;
            pan_Notes.Location = new Point(3, 3);
            pan_Notes.Name = "pan_Notes";
            pan_Notes.Size = new Size(597, 592);
            pan_Notes.TabIndex = 2;
            // 
            // txt_Note
            // 
            txt_Note.Autoscaling = true;
            txt_Note.BoxLeft = 0;
            txt_Note.BoxRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\nouicompat\\deflang1036{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n{\\*\\generator Riched20 10.0.19041}\\viewkind4\\uc1 \r\n\\pard\\f0\\fs17\\par\r\n}\r\n";
            txt_Note.BoxWidth = 800;
            txt_Note.Dock = DockStyle.Fill;
            txt_Note.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_Note.Location = new Point(0, 0);
            txt_Note.Name = "txt_Note";
            txt_Note.Size = new Size(597, 592);
            txt_Note.TabIndex = 8;
            // 
            // ong_Param
            // 
            ong_Param.BackColor = Color.White;
            ong_Param.Controls.Add(flp_Element_technique);
            ong_Param.Controls.Add(lbl_Element_technique);
            ong_Param.Location = new Point(4, 22);
            ong_Param.Name = "ong_Param";
            ong_Param.Padding = new Padding(3);
            ong_Param.Size = new Size(603, 598);
            ong_Param.TabIndex = 1;
            ong_Param.TabState = VSCustomTabPage.eTabState.Normal;
            ong_Param.Text = "Eléments techniques";
            // 
            // flp_Element_technique
            // 
            flp_Element_technique.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flp_Element_technique.AutoScroll = true;
            flp_Element_technique.Location = new Point(14, 35);
            flp_Element_technique.Margin = new Padding(0);
            flp_Element_technique.Name = "flp_Element_technique";
            flp_Element_technique.Size = new Size(584, 493);
            flp_Element_technique.TabIndex = 2;
            // 
            // ong_InfosProcess
            // 
            ong_InfosProcess.Controls.Add(lbl_desc_InfosProcess);
            ong_InfosProcess.Controls.Add(flp_InfosProcess);
            ong_InfosProcess.Location = new Point(4, 22);
            ong_InfosProcess.Name = "ong_InfosProcess";
            ong_InfosProcess.Padding = new Padding(3);
            ong_InfosProcess.Size = new Size(603, 598);
            ong_InfosProcess.TabIndex = 3;
            ong_InfosProcess.TabState = VSCustomTabPage.eTabState.Normal;
            ong_InfosProcess.Text = "Informations process";
            ong_InfosProcess.UseVisualStyleBackColor = true;
            // 
            // lbl_desc_InfosProcess
            // 
            lbl_desc_InfosProcess.AutoSize = true;
            lbl_desc_InfosProcess.Location = new Point(10, 7);
            lbl_desc_InfosProcess.Name = "lbl_desc_InfosProcess";
            lbl_desc_InfosProcess.Size = new Size(27, 13);
            lbl_desc_InfosProcess.TabIndex = 2;
            lbl_desc_InfosProcess.Text = "xxxx";
            // 
            // flp_InfosProcess
            // 
            flp_InfosProcess.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flp_InfosProcess.AutoScroll = true;
            flp_InfosProcess.Location = new Point(14, 35);
            flp_InfosProcess.Margin = new Padding(0);
            flp_InfosProcess.Name = "flp_InfosProcess";
            flp_InfosProcess.Size = new Size(581, 560);
            flp_InfosProcess.TabIndex = 1;
            // 
            // ong_RS
            // 
            ong_RS.Controls.Add(lbl_DescBesoins);
            ong_RS.Controls.Add(flp_Besoins);
            ong_RS.Location = new Point(4, 22);
            ong_RS.Name = "ong_RS";
            ong_RS.Size = new Size(603, 598);
            ong_RS.TabIndex = 4;
            ong_RS.TabState = VSCustomTabPage.eTabState.Normal;
            ong_RS.Text = "Ressource Secondaires";
            ong_RS.UseVisualStyleBackColor = true;
            // 
            // lbl_DescBesoins
            // 
            lbl_DescBesoins.AutoSize = true;
            lbl_DescBesoins.Location = new Point(9, 5);
            lbl_DescBesoins.Name = "lbl_DescBesoins";
            lbl_DescBesoins.Size = new Size(27, 13);
            lbl_DescBesoins.TabIndex = 4;
            lbl_DescBesoins.Text = "xxxx";
            // 
            // flp_Besoins
            // 
            flp_Besoins.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flp_Besoins.AutoScroll = true;
            flp_Besoins.Location = new Point(13, 33);
            flp_Besoins.Margin = new Padding(0);
            flp_Besoins.Name = "flp_Besoins";
            flp_Besoins.Size = new Size(581, 560);
            flp_Besoins.TabIndex = 3;
            // 
            // VsUniteTextBox1
            // 
            VsUniteTextBox1.Autoscaling = true;
            VsUniteTextBox1.BoxDataType = eUniteBoxDataType.Duree;
            VsUniteTextBox1.BoxLeft = 243;
            VsUniteTextBox1.BoxVisible = true;
            VsUniteTextBox1.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            VsUniteTextBox1.Location = new Point(8, 106);
            VsUniteTextBox1.Name = "VsUniteTextBox1";
            VsUniteTextBox1.Size = new Size(393, 21);
            VsUniteTextBox1.TabIndex = 1;
            VsUniteTextBox1.Valeur = null;
            // 
            // frmDetailRessource
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(611, 660);
            Controls.Add(ongr_Ressource);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmDetailRessource";
            Text = "xxx";
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(ongr_Ressource, 0);
            pan_Bas.ResumeLayout(false);
            ongr_Ressource.ResumeLayout(false);
            ong_General.ResumeLayout(false);
            pnl_Zones_Param.ResumeLayout(false);
            pnl_Donnees_Technique.ResumeLayout(false);
            pnl_General.ResumeLayout(false);
            ong_Memo.ResumeLayout(false);
            pan_Notes.ResumeLayout(false);
            ong_Param.ResumeLayout(false);
            ong_Param.PerformLayout();
            ong_InfosProcess.ResumeLayout(false);
            ong_InfosProcess.PerformLayout();
            ong_RS.ResumeLayout(false);
            ong_RS.PerformLayout();
            FormClosed += new FormClosedEventHandler(frmDetailRessource_FormClosed);
            Activated += new EventHandler(frmDetailRessource_Activated);
            Shown += new EventHandler(frmDetailRessource_Shown);
            ResumeLayout(false);
        }

        internal VSCustomTabControl ongr_Ressource;
        internal VSCustomTabPage ong_General;
        internal VSCustomTabPage ong_Param;
        internal Panel pnl_Zones_Param;
        internal Panel pnl_General;
        internal VSTextBox txt_Cod;
        internal VSTextBox txt_Lib;
        internal VSTextBox txt_Couleur;
        internal VSLine ln_Zones_Param;
        internal Panel pnl_Donnees_Technique;
        internal VSLine ln_Donnees_Technique;
        internal Label lbl_Element_technique;
        internal VSUniteTextBox txt_Duree_Reglage;
        internal VSUniteTextBox VsUniteTextBox1;
        internal VSUniteTextBox txt_Cadence;

        internal VSCustomTabPage ong_Memo;
        internal Panel pan_Notes;
        internal VSNotePad txt_Note;

        internal VSCustomTabPage ong_InfosProcess;
        internal FlowLayoutPanel flp_InfosProcess;
        internal Label lbl_desc_InfosProcess;
        internal VSCheckBox chk_Calcul_Automatique;
        internal VsCodeLibellePicker txt_Cod_Operation_Def;
        internal VsCodeLibellePicker txt_Cod_Unite_Oeuvre_Prod;
        internal VSUniteTextBox txt_Pourcent_Gache;
        internal VsCodeLibellePicker txt_Cod_Unite_Oeuvre_Cad;
        internal VsCodeLibellePicker txt_Cod_Unite_Oeuvre_Oper;
        internal VsCodeLibellePicker txt_Section;
        internal FlowLayoutPanel flp_Element_technique;
        internal VSCheckBox chk_Expert_Contrainte;
        internal VSTextBox txt_Expert_Contrainte;

        internal VSCustomTabPage ong_RS;
        internal Label lbl_DescBesoins;
        internal FlowLayoutPanel flp_Besoins;
    }
}
