using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailCalendrier : frmAdvDetailRoot
    {
        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form.
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailCalendrier));
            btn_HoraireX6 = new Button();
            btn_HoraireX5 = new Button();
            btn_HoraireX4 = new Button();
            btn_HoraireX3 = new Button();
            btn_HoraireX2 = new Button();
            btn_HoraireX1 = new Button();
            btn_HoraireX0 = new Button();
            lbl_Jour6 = new Label();
            lbl_Jour5 = new Label();
            lbl_Jour4 = new Label();
            lbl_Jour3 = new Label();
            lbl_Jour2 = new Label();
            lbl_Jour1 = new Label();
            lbl_Jour0 = new Label();
            lbl_TitreSemaine = new Label();
            btn_Action6 = new Button();
            btn_Action5 = new Button();
            btn_Action4 = new Button();
            btn_Action3 = new Button();
            btn_Action2 = new Button();
            btn_Action1 = new Button();
            btn_Action0 = new Button();
            btn_Action_SemaineType1 = new Button();
            lbl_Plage6_4 = new Label();
            lbl_Plage6_3 = new Label();
            btn_Copier = new Button();
            btn_SemainesType = new Button();
            btn_JoursType = new Button();
            lbl_Plage6_2 = new Label();
            lbl_Plage6_1 = new Label();
            lbl_Plage6_0 = new Label();
            lbl_Plage5_4 = new Label();
            lbl_Plage5_3 = new Label();
            lbl_Plage5_2 = new Label();
            lbl_Plage5_1 = new Label();
            lbl_Plage5_0 = new Label();
            lbl_Plage4_4 = new Label();
            lbl_Plage4_3 = new Label();
            lbl_Plage4_2 = new Label();
            lbl_Plage4_1 = new Label();
            lbl_Plage4_0 = new Label();
            lbl_Plage3_4 = new Label();
            lbl_Plage3_3 = new Label();
            lbl_Plage3_2 = new Label();
            lbl_Plage3_1 = new Label();
            lbl_Plage3_0 = new Label();
            lbl_Plage2_4 = new Label();
            lbl_Plage2_3 = new Label();
            lbl_Plage2_2 = new Label();
            Panel_Droite = new Panel();
            lbl_Plage0_1 = new Label();
            lbl_Semaine_Type1 = new Label();
            lbl_Titre_Horaire_6 = new Label();
            lbl_Titre_Horaire_5 = new Label();
            lbl_Titre_Horaire_4 = new Label();
            lbl_Titre_Horaire_3 = new Label();
            lbl_Titre_Horaire_2 = new Label();
            lbl_Titre_Horaire_1 = new Label();
            lbl_Titre_Horaire_0 = new Label();
            lbl_Titre_JourType_6 = new Label();
            lbl_Titre_JourType_5 = new Label();
            lbl_Titre_JourType_4 = new Label();
            lbl_Titre_JourType_3 = new Label();
            lbl_Titre_JourType_2 = new Label();
            lbl_Titre_JourType_1 = new Label();
            lbl_Titre_JourType_0 = new Label();
            lbl_Plage2_1 = new Label();
            lbl_Plage2_0 = new Label();
            lbl_Plage1_2 = new Label();
            lbl_Plage1_1 = new Label();
            lbl_Plage1_0 = new Label();
            lbl_Plage0_2 = new Label();
            lbl_JourType6 = new Label();
            lbl_JourType5 = new Label();
            lbl_JourType4 = new Label();
            lbl_JourType3 = new Label();
            lbl_JourType2 = new Label();
            lbl_JourType1 = new Label();
            lbl_Plage0_0 = new Label();
            lbl_JourType0 = new Label();
            chk_JourType5 = new CheckBox();
            chk_JourType6 = new CheckBox();
            chk_JourType4 = new CheckBox();
            chk_JourType3 = new CheckBox();
            chk_JourType2 = new CheckBox();
            chk_JourType1 = new CheckBox();
            chk_JourType0 = new CheckBox();
            lbl_SemaineType1 = new Label();
            lin_Jours = new CalreVo.Controls.VSLine();
            chk_SemaineType1 = new CheckBox();
            chk_HoraireX0 = new CheckBox();
            chk_HoraireX1 = new CheckBox();
            chk_HoraireX2 = new CheckBox();
            chk_HoraireX3 = new CheckBox();
            chk_HoraireX4 = new CheckBox();
            chk_HoraireX6 = new CheckBox();
            chk_HoraireX5 = new CheckBox();
            lbl_Plage0_3 = new Label();
            lbl_Plage0_4 = new Label();
            lbl_Plage1_4 = new Label();
            lbl_Plage1_3 = new Label();
            lbl_Annees = new Label();
            Splitter1 = new Splitter();
            lis_Semaines = new ListView();
            Panel_Gauche = new Panel();
            Panel_Haut = new Panel();
            lbl_Type_Semaine = new Label();
            chk_SemaineType_Annuelle = new CheckBox();
            btn_ModeSaisie = new Button();
            btn_ModeListe = new Button();
            txt_FiltreSemaineType = new VSTextBox();
            txt_FiltreJoursType = new VSTextBox();
            rdo_Filtre_Jour_Specifique = new RadioButton();
            rdo_Filtre_Semaine_Specifique = new RadioButton();
            rdo_Filtre_Semaine_Diff = new RadioButton();
            rdo_Filtre_Tout_Voir = new RadioButton();
            lin_Haut = new CalreVo.Controls.VSLine();
            txt_Semaines_Type = new VSTextBox();
            txt_Libelle = new VSTextBox();
            upd_Annee = new NumericUpDown();
            pan_Bas.SuspendLayout();
            Panel_Droite.SuspendLayout();
            Panel_Gauche.SuspendLayout();
            Panel_Haut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)upd_Annee).BeginInit();
            SuspendLayout();
            // 
            // pan_Bas
            // 
            pan_Bas.Controls.Add(btn_JoursType);
            pan_Bas.Controls.Add(btn_SemainesType);
            pan_Bas.Controls.Add(btn_Copier);
            pan_Bas.Location = new Point(219, 673);
            pan_Bas.Size = new Size(766, 36);
            pan_Bas.Controls.SetChildIndex(btn_OK, 0);
            pan_Bas.Controls.SetChildIndex(btn_Annuler, 0);
            pan_Bas.Controls.SetChildIndex(btn_Copier, 0);
            pan_Bas.Controls.SetChildIndex(btn_SemainesType, 0);
            pan_Bas.Controls.SetChildIndex(btn_Suivant, 0);
            pan_Bas.Controls.SetChildIndex(btn_JoursType, 0);
            // 
            // btn_Annuler
            // 
            btn_Annuler.Location = new Point(1306, 7);
            btn_Annuler.TabIndex = 5;
            btn_Annuler.Visible = false;
            // 
            // btn_OK
            // 
            btn_OK.Location = new Point(1171, 7);
            btn_OK.TabIndex = 4;
            // 
            // btn_Suivant
            // 
            btn_Suivant.Location = new Point(1036, 7);
            btn_Suivant.TabIndex = 3;
            // 
            // btn_HoraireX6
            // 
            btn_HoraireX6.BackColor = SystemColors.Control;
            btn_HoraireX6.Cursor = Cursors.Default;
            btn_HoraireX6.FlatStyle = FlatStyle.Popup;
            btn_HoraireX6.ForeColor = SystemColors.ControlText;
            btn_HoraireX6.ImeMode = ImeMode.NoControl;
            btn_HoraireX6.Location = new Point(564, 448);
            btn_HoraireX6.Name = "btn_HoraireX6";
            btn_HoraireX6.RightToLeft = RightToLeft.No;
            btn_HoraireX6.Size = new Size(17, 17);
            btn_HoraireX6.TabIndex = 64;
            btn_HoraireX6.Tag = "7";
            btn_HoraireX6.UseVisualStyleBackColor = false;
            // 
            // btn_HoraireX5
            // 
            btn_HoraireX5.BackColor = SystemColors.Control;
            btn_HoraireX5.Cursor = Cursors.Default;
            btn_HoraireX5.FlatStyle = FlatStyle.Popup;
            btn_HoraireX5.ForeColor = SystemColors.ControlText;
            btn_HoraireX5.ImeMode = ImeMode.NoControl;
            btn_HoraireX5.Location = new Point(564, 392);
            btn_HoraireX5.Name = "btn_HoraireX5";
            btn_HoraireX5.RightToLeft = RightToLeft.No;
            btn_HoraireX5.Size = new Size(17, 17);
            btn_HoraireX5.TabIndex = 55;
            btn_HoraireX5.Tag = "6";
            btn_HoraireX5.UseVisualStyleBackColor = false;
            // 
            // btn_HoraireX4
            // 
            btn_HoraireX4.BackColor = SystemColors.Control;
            btn_HoraireX4.Cursor = Cursors.Default;
            btn_HoraireX4.FlatStyle = FlatStyle.Popup;
            btn_HoraireX4.ForeColor = SystemColors.ControlText;
            btn_HoraireX4.ImeMode = ImeMode.NoControl;
            btn_HoraireX4.Location = new Point(564, 336);
            btn_HoraireX4.Name = "btn_HoraireX4";
            btn_HoraireX4.RightToLeft = RightToLeft.No;
            btn_HoraireX4.Size = new Size(17, 17);
            btn_HoraireX4.TabIndex = 46;
            btn_HoraireX4.Tag = "5";
            btn_HoraireX4.UseVisualStyleBackColor = false;
            // 
            // btn_HoraireX3
            // 
            btn_HoraireX3.BackColor = SystemColors.Control;
            btn_HoraireX3.Cursor = Cursors.Default;
            btn_HoraireX3.FlatStyle = FlatStyle.Popup;
            btn_HoraireX3.ForeColor = SystemColors.ControlText;
            btn_HoraireX3.ImeMode = ImeMode.NoControl;
            btn_HoraireX3.Location = new Point(564, 280);
            btn_HoraireX3.Name = "btn_HoraireX3";
            btn_HoraireX3.RightToLeft = RightToLeft.No;
            btn_HoraireX3.Size = new Size(17, 17);
            btn_HoraireX3.TabIndex = 37;
            btn_HoraireX3.Tag = "4";
            btn_HoraireX3.UseVisualStyleBackColor = false;
            // 
            // btn_HoraireX2
            // 
            btn_HoraireX2.BackColor = SystemColors.Control;
            btn_HoraireX2.Cursor = Cursors.Default;
            btn_HoraireX2.FlatStyle = FlatStyle.Popup;
            btn_HoraireX2.ForeColor = SystemColors.ControlText;
            btn_HoraireX2.ImeMode = ImeMode.NoControl;
            btn_HoraireX2.Location = new Point(564, 224);
            btn_HoraireX2.Name = "btn_HoraireX2";
            btn_HoraireX2.RightToLeft = RightToLeft.No;
            btn_HoraireX2.Size = new Size(17, 17);
            btn_HoraireX2.TabIndex = 28;
            btn_HoraireX2.Tag = "3";
            btn_HoraireX2.UseVisualStyleBackColor = false;
            // 
            // btn_HoraireX1
            // 
            btn_HoraireX1.BackColor = SystemColors.Control;
            btn_HoraireX1.Cursor = Cursors.Default;
            btn_HoraireX1.FlatStyle = FlatStyle.Popup;
            btn_HoraireX1.ForeColor = SystemColors.ControlText;
            btn_HoraireX1.ImeMode = ImeMode.NoControl;
            btn_HoraireX1.Location = new Point(564, 168);
            btn_HoraireX1.Name = "btn_HoraireX1";
            btn_HoraireX1.RightToLeft = RightToLeft.No;
            btn_HoraireX1.Size = new Size(17, 17);
            btn_HoraireX1.TabIndex = 19;
            btn_HoraireX1.Tag = "2";
            btn_HoraireX1.UseVisualStyleBackColor = false;
            // 
            // btn_HoraireX0
            // 
            btn_HoraireX0.BackColor = SystemColors.Control;
            btn_HoraireX0.Cursor = Cursors.Default;
            btn_HoraireX0.FlatStyle = FlatStyle.Popup;
            btn_HoraireX0.ForeColor = SystemColors.ControlText;
            btn_HoraireX0.ImeMode = ImeMode.NoControl;
            btn_HoraireX0.Location = new Point(564, 111);
            btn_HoraireX0.Name = "btn_HoraireX0";
            btn_HoraireX0.RightToLeft = RightToLeft.No;
            btn_HoraireX0.Size = new Size(17, 17);
            btn_HoraireX0.TabIndex = 10;
            btn_HoraireX0.Tag = "1";
            btn_HoraireX0.UseVisualStyleBackColor = false;
            // 
            // lbl_Jour6
            // 
            lbl_Jour6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            lbl_Jour6.ImeMode = ImeMode.NoControl;
            lbl_Jour6.Location = new Point(8, 416);
            lbl_Jour6.Name = "lbl_Jour6";
            lbl_Jour6.Size = new Size(440, 16);
            lbl_Jour6.TabIndex = 283;
            lbl_Jour6.Text = "Dimanche :";
            // 
            // lbl_Jour5
            // 
            lbl_Jour5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            lbl_Jour5.ImeMode = ImeMode.NoControl;
            lbl_Jour5.Location = new Point(8, 360);
            lbl_Jour5.Name = "lbl_Jour5";
            lbl_Jour5.Size = new Size(464, 16);
            lbl_Jour5.TabIndex = 282;
            lbl_Jour5.Text = "Samedi :";
            // 
            // lbl_Jour4
            // 
            lbl_Jour4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            lbl_Jour4.ImeMode = ImeMode.NoControl;
            lbl_Jour4.Location = new Point(8, 304);
            lbl_Jour4.Name = "lbl_Jour4";
            lbl_Jour4.Size = new Size(440, 16);
            lbl_Jour4.TabIndex = 281;
            lbl_Jour4.Text = "Vendredi :";
            // 
            // lbl_Jour3
            // 
            lbl_Jour3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            lbl_Jour3.ImeMode = ImeMode.NoControl;
            lbl_Jour3.Location = new Point(8, 248);
            lbl_Jour3.Name = "lbl_Jour3";
            lbl_Jour3.Size = new Size(472, 16);
            lbl_Jour3.TabIndex = 280;
            lbl_Jour3.Text = "Jeudi :";
            // 
            // lbl_Jour2
            // 
            lbl_Jour2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            lbl_Jour2.ImeMode = ImeMode.NoControl;
            lbl_Jour2.Location = new Point(8, 192);
            lbl_Jour2.Name = "lbl_Jour2";
            lbl_Jour2.Size = new Size(480, 16);
            lbl_Jour2.TabIndex = 279;
            lbl_Jour2.Text = "Mercredi :";
            // 
            // lbl_Jour1
            // 
            lbl_Jour1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            lbl_Jour1.ImeMode = ImeMode.NoControl;
            lbl_Jour1.Location = new Point(8, 136);
            lbl_Jour1.Name = "lbl_Jour1";
            lbl_Jour1.Size = new Size(456, 16);
            lbl_Jour1.TabIndex = 278;
            lbl_Jour1.Text = "Mardi :";
            // 
            // lbl_Jour0
            // 
            lbl_Jour0.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            lbl_Jour0.ImeMode = ImeMode.NoControl;
            lbl_Jour0.Location = new Point(8, 80);
            lbl_Jour0.Name = "lbl_Jour0";
            lbl_Jour0.Size = new Size(456, 16);
            lbl_Jour0.TabIndex = 277;
            lbl_Jour0.Text = "Lundi :";
            // 
            // lbl_TitreSemaine
            // 
            lbl_TitreSemaine.ImeMode = ImeMode.NoControl;
            lbl_TitreSemaine.Location = new Point(8, 8);
            lbl_TitreSemaine.Name = "lbl_TitreSemaine";
            lbl_TitreSemaine.Size = new Size(464, 16);
            lbl_TitreSemaine.TabIndex = 276;
            lbl_TitreSemaine.Text = "Semaine 00";
            // 
            // btn_Action6
            // 
            btn_Action6.BackColor = SystemColors.Control;
            btn_Action6.Cursor = Cursors.Default;
            btn_Action6.FlatStyle = FlatStyle.Popup;
            btn_Action6.ForeColor = SystemColors.ControlText;
            btn_Action6.ImeMode = ImeMode.NoControl;
            btn_Action6.Location = new Point(564, 432);
            btn_Action6.Name = "btn_Action6";
            btn_Action6.RightToLeft = RightToLeft.No;
            btn_Action6.Size = new Size(17, 17);
            btn_Action6.TabIndex = 57;
            btn_Action6.Tag = "7";
            btn_Action6.UseVisualStyleBackColor = false;
            // 
            // btn_Action5
            // 
            btn_Action5.BackColor = SystemColors.Control;
            btn_Action5.Cursor = Cursors.Default;
            btn_Action5.FlatStyle = FlatStyle.Popup;
            btn_Action5.ForeColor = SystemColors.ControlText;
            btn_Action5.ImeMode = ImeMode.NoControl;
            btn_Action5.Location = new Point(564, 376);
            btn_Action5.Name = "btn_Action5";
            btn_Action5.RightToLeft = RightToLeft.No;
            btn_Action5.Size = new Size(17, 17);
            btn_Action5.TabIndex = 48;
            btn_Action5.Tag = "6";
            btn_Action5.UseVisualStyleBackColor = false;
            // 
            // btn_Action4
            // 
            btn_Action4.BackColor = SystemColors.Control;
            btn_Action4.Cursor = Cursors.Default;
            btn_Action4.FlatStyle = FlatStyle.Popup;
            btn_Action4.ForeColor = SystemColors.ControlText;
            btn_Action4.ImeMode = ImeMode.NoControl;
            btn_Action4.Location = new Point(564, 320);
            btn_Action4.Name = "btn_Action4";
            btn_Action4.RightToLeft = RightToLeft.No;
            btn_Action4.Size = new Size(17, 17);
            btn_Action4.TabIndex = 39;
            btn_Action4.Tag = "5";
            btn_Action4.UseVisualStyleBackColor = false;
            // 
            // btn_Action3
            // 
            btn_Action3.BackColor = SystemColors.Control;
            btn_Action3.Cursor = Cursors.Default;
            btn_Action3.FlatStyle = FlatStyle.Popup;
            btn_Action3.ForeColor = SystemColors.ControlText;
            btn_Action3.ImeMode = ImeMode.NoControl;
            btn_Action3.Location = new Point(564, 264);
            btn_Action3.Name = "btn_Action3";
            btn_Action3.RightToLeft = RightToLeft.No;
            btn_Action3.Size = new Size(17, 17);
            btn_Action3.TabIndex = 30;
            btn_Action3.Tag = "4";
            btn_Action3.UseVisualStyleBackColor = false;
            // 
            // btn_Action2
            // 
            btn_Action2.BackColor = SystemColors.Control;
            btn_Action2.Cursor = Cursors.Default;
            btn_Action2.FlatStyle = FlatStyle.Popup;
            btn_Action2.ForeColor = SystemColors.ControlText;
            btn_Action2.ImeMode = ImeMode.NoControl;
            btn_Action2.Location = new Point(564, 208);
            btn_Action2.Name = "btn_Action2";
            btn_Action2.RightToLeft = RightToLeft.No;
            btn_Action2.Size = new Size(17, 16);
            btn_Action2.TabIndex = 21;
            btn_Action2.Tag = "3";
            btn_Action2.UseVisualStyleBackColor = false;
            // 
            // btn_Action1
            // 
            btn_Action1.BackColor = SystemColors.Control;
            btn_Action1.Cursor = Cursors.Default;
            btn_Action1.FlatStyle = FlatStyle.Popup;
            btn_Action1.ForeColor = SystemColors.ControlText;
            btn_Action1.ImeMode = ImeMode.NoControl;
            btn_Action1.Location = new Point(564, 152);
            btn_Action1.Name = "btn_Action1";
            btn_Action1.RightToLeft = RightToLeft.No;
            btn_Action1.Size = new Size(17, 17);
            btn_Action1.TabIndex = 12;
            btn_Action1.Tag = "2";
            btn_Action1.UseVisualStyleBackColor = false;
            // 
            // btn_Action0
            // 
            btn_Action0.BackColor = SystemColors.Control;
            btn_Action0.Cursor = Cursors.Default;
            btn_Action0.FlatStyle = FlatStyle.Popup;
            btn_Action0.ForeColor = SystemColors.ControlText;
            btn_Action0.ImeMode = ImeMode.NoControl;
            btn_Action0.Location = new Point(564, 95);
            btn_Action0.Name = "btn_Action0";
            btn_Action0.RightToLeft = RightToLeft.No;
            btn_Action0.Size = new Size(17, 17);
            btn_Action0.TabIndex = 3;
            btn_Action0.Tag = "1";
            btn_Action0.UseVisualStyleBackColor = false;
            // 
            // btn_Action_SemaineType1
            // 
            btn_Action_SemaineType1.BackColor = SystemColors.Control;
            btn_Action_SemaineType1.Cursor = Cursors.Default;
            btn_Action_SemaineType1.FlatStyle = FlatStyle.Popup;
            btn_Action_SemaineType1.ForeColor = SystemColors.ControlText;
            btn_Action_SemaineType1.ImeMode = ImeMode.NoControl;
            btn_Action_SemaineType1.Location = new Point(564, 31);
            btn_Action_SemaineType1.Name = "btn_Action_SemaineType1";
            btn_Action_SemaineType1.RightToLeft = RightToLeft.No;
            btn_Action_SemaineType1.Size = new Size(17, 17);
            btn_Action_SemaineType1.TabIndex = 1;
            btn_Action_SemaineType1.UseVisualStyleBackColor = false;
            // 
            // lbl_Plage6_4
            // 
            lbl_Plage6_4.BackColor = SystemColors.Window;
            lbl_Plage6_4.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage6_4.FlatStyle = FlatStyle.System;
            lbl_Plage6_4.ForeColor = SystemColors.ControlText;
            lbl_Plage6_4.ImeMode = ImeMode.NoControl;
            lbl_Plage6_4.Location = new Point(456, 448);
            lbl_Plage6_4.Name = "lbl_Plage6_4";
            lbl_Plage6_4.Size = new Size(72, 16);
            lbl_Plage6_4.TabIndex = 63;
            lbl_Plage6_4.Text = "00:00-00:00 ";
            lbl_Plage6_4.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage6_4.Visible = false;
            // 
            // lbl_Plage6_3
            // 
            lbl_Plage6_3.BackColor = SystemColors.Window;
            lbl_Plage6_3.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage6_3.FlatStyle = FlatStyle.System;
            lbl_Plage6_3.ForeColor = SystemColors.ControlText;
            lbl_Plage6_3.ImeMode = ImeMode.NoControl;
            lbl_Plage6_3.Location = new Point(384, 448);
            lbl_Plage6_3.Name = "lbl_Plage6_3";
            lbl_Plage6_3.Size = new Size(72, 16);
            lbl_Plage6_3.TabIndex = 62;
            lbl_Plage6_3.Text = "00:00-00:00 ";
            lbl_Plage6_3.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage6_3.Visible = false;
            // 
            // btn_Copier
            // 
            btn_Copier.Enabled = false;
            btn_Copier.FlatStyle = FlatStyle.System;
            btn_Copier.ImeMode = ImeMode.NoControl;
            btn_Copier.Location = new Point(226, 7);
            btn_Copier.Name = "btn_Copier";
            btn_Copier.Size = new Size(104, 23);
            btn_Copier.TabIndex = 2;
            btn_Copier.Text = "Copier vers...";
            // 
            // btn_SemainesType
            // 
            btn_SemainesType.FlatStyle = FlatStyle.System;
            btn_SemainesType.ImeMode = ImeMode.NoControl;
            btn_SemainesType.Location = new Point(116, 7);
            btn_SemainesType.Name = "btn_SemainesType";
            btn_SemainesType.Size = new Size(104, 23);
            btn_SemainesType.TabIndex = 1;
            btn_SemainesType.Text = "Semaines Types...";
            // 
            // btn_JoursType
            // 
            btn_JoursType.FlatStyle = FlatStyle.System;
            btn_JoursType.ImeMode = ImeMode.NoControl;
            btn_JoursType.Location = new Point(6, 7);
            btn_JoursType.Name = "btn_JoursType";
            btn_JoursType.Size = new Size(104, 23);
            btn_JoursType.TabIndex = 0;
            btn_JoursType.Text = "Jours Types...";
            // 
            // lbl_Plage6_2
            // 
            lbl_Plage6_2.BackColor = SystemColors.Window;
            lbl_Plage6_2.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage6_2.FlatStyle = FlatStyle.System;
            lbl_Plage6_2.ForeColor = SystemColors.ControlText;
            lbl_Plage6_2.ImeMode = ImeMode.NoControl;
            lbl_Plage6_2.Location = new Point(428, 448);
            lbl_Plage6_2.Name = "lbl_Plage6_2";
            lbl_Plage6_2.Size = new Size(130, 16);
            lbl_Plage6_2.TabIndex = 61;
            lbl_Plage6_2.Text = "00:00-00:00 ";
            lbl_Plage6_2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage6_1
            // 
            lbl_Plage6_1.BackColor = SystemColors.Window;
            lbl_Plage6_1.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage6_1.FlatStyle = FlatStyle.System;
            lbl_Plage6_1.ForeColor = SystemColors.ControlText;
            lbl_Plage6_1.ImeMode = ImeMode.NoControl;
            lbl_Plage6_1.Location = new Point(298, 448);
            lbl_Plage6_1.Name = "lbl_Plage6_1";
            lbl_Plage6_1.Size = new Size(130, 16);
            lbl_Plage6_1.TabIndex = 60;
            lbl_Plage6_1.Text = "00:00-00:00 ";
            lbl_Plage6_1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage6_0
            // 
            lbl_Plage6_0.BackColor = SystemColors.Window;
            lbl_Plage6_0.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage6_0.FlatStyle = FlatStyle.System;
            lbl_Plage6_0.ForeColor = SystemColors.ControlText;
            lbl_Plage6_0.ImeMode = ImeMode.NoControl;
            lbl_Plage6_0.Location = new Point(168, 448);
            lbl_Plage6_0.Name = "lbl_Plage6_0";
            lbl_Plage6_0.Size = new Size(130, 16);
            lbl_Plage6_0.TabIndex = 59;
            lbl_Plage6_0.Text = "00:00-00:00 ";
            lbl_Plage6_0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage5_4
            // 
            lbl_Plage5_4.BackColor = SystemColors.Window;
            lbl_Plage5_4.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage5_4.FlatStyle = FlatStyle.System;
            lbl_Plage5_4.ForeColor = SystemColors.ControlText;
            lbl_Plage5_4.ImeMode = ImeMode.NoControl;
            lbl_Plage5_4.Location = new Point(456, 392);
            lbl_Plage5_4.Name = "lbl_Plage5_4";
            lbl_Plage5_4.Size = new Size(72, 16);
            lbl_Plage5_4.TabIndex = 54;
            lbl_Plage5_4.Text = "00:00-00:00 ";
            lbl_Plage5_4.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage5_4.Visible = false;
            // 
            // lbl_Plage5_3
            // 
            lbl_Plage5_3.BackColor = SystemColors.Window;
            lbl_Plage5_3.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage5_3.FlatStyle = FlatStyle.System;
            lbl_Plage5_3.ForeColor = SystemColors.ControlText;
            lbl_Plage5_3.ImeMode = ImeMode.NoControl;
            lbl_Plage5_3.Location = new Point(384, 392);
            lbl_Plage5_3.Name = "lbl_Plage5_3";
            lbl_Plage5_3.Size = new Size(72, 16);
            lbl_Plage5_3.TabIndex = 53;
            lbl_Plage5_3.Text = "00:00-00:00 ";
            lbl_Plage5_3.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage5_3.Visible = false;
            // 
            // lbl_Plage5_2
            // 
            lbl_Plage5_2.BackColor = SystemColors.Window;
            lbl_Plage5_2.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage5_2.FlatStyle = FlatStyle.System;
            lbl_Plage5_2.ForeColor = SystemColors.ControlText;
            lbl_Plage5_2.ImeMode = ImeMode.NoControl;
            lbl_Plage5_2.Location = new Point(428, 392);
            lbl_Plage5_2.Name = "lbl_Plage5_2";
            lbl_Plage5_2.Size = new Size(130, 16);
            lbl_Plage5_2.TabIndex = 52;
            lbl_Plage5_2.Text = "00:00-00:00 ";
            lbl_Plage5_2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage5_1
            // 
            lbl_Plage5_1.BackColor = SystemColors.Window;
            lbl_Plage5_1.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage5_1.FlatStyle = FlatStyle.System;
            lbl_Plage5_1.ForeColor = SystemColors.ControlText;
            lbl_Plage5_1.ImeMode = ImeMode.NoControl;
            lbl_Plage5_1.Location = new Point(298, 392);
            lbl_Plage5_1.Name = "lbl_Plage5_1";
            lbl_Plage5_1.Size = new Size(130, 16);
            lbl_Plage5_1.TabIndex = 51;
            lbl_Plage5_1.Text = "00:00-00:00 ";
            lbl_Plage5_1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage5_0
            // 
            lbl_Plage5_0.BackColor = SystemColors.Window;
            lbl_Plage5_0.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage5_0.FlatStyle = FlatStyle.System;
            lbl_Plage5_0.ForeColor = SystemColors.ControlText;
            lbl_Plage5_0.ImeMode = ImeMode.NoControl;
            lbl_Plage5_0.Location = new Point(168, 392);
            lbl_Plage5_0.Name = "lbl_Plage5_0";
            lbl_Plage5_0.Size = new Size(130, 16);
            lbl_Plage5_0.TabIndex = 50;
            lbl_Plage5_0.Text = "00:00-00:00 ";
            lbl_Plage5_0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage4_4
            // 
            lbl_Plage4_4.BackColor = SystemColors.Window;
            lbl_Plage4_4.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage4_4.FlatStyle = FlatStyle.System;
            lbl_Plage4_4.ForeColor = SystemColors.ControlText;
            lbl_Plage4_4.ImeMode = ImeMode.NoControl;
            lbl_Plage4_4.Location = new Point(456, 336);
            lbl_Plage4_4.Name = "lbl_Plage4_4";
            lbl_Plage4_4.Size = new Size(72, 16);
            lbl_Plage4_4.TabIndex = 45;
            lbl_Plage4_4.Text = "00:00-00:00 ";
            lbl_Plage4_4.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage4_4.Visible = false;
            // 
            // lbl_Plage4_3
            // 
            lbl_Plage4_3.BackColor = SystemColors.Window;
            lbl_Plage4_3.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage4_3.FlatStyle = FlatStyle.System;
            lbl_Plage4_3.ForeColor = SystemColors.ControlText;
            lbl_Plage4_3.ImeMode = ImeMode.NoControl;
            lbl_Plage4_3.Location = new Point(384, 336);
            lbl_Plage4_3.Name = "lbl_Plage4_3";
            lbl_Plage4_3.Size = new Size(72, 16);
            lbl_Plage4_3.TabIndex = 44;
            lbl_Plage4_3.Text = "00:00-00:00 ";
            lbl_Plage4_3.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage4_3.Visible = false;
            // 
            // lbl_Plage4_2
            // 
            lbl_Plage4_2.BackColor = SystemColors.Window;
            lbl_Plage4_2.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage4_2.FlatStyle = FlatStyle.System;
            lbl_Plage4_2.ForeColor = SystemColors.ControlText;
            lbl_Plage4_2.ImeMode = ImeMode.NoControl;
            lbl_Plage4_2.Location = new Point(428, 336);
            lbl_Plage4_2.Name = "lbl_Plage4_2";
            lbl_Plage4_2.Size = new Size(130, 16);
            lbl_Plage4_2.TabIndex = 43;
            lbl_Plage4_2.Text = "00:00-00:00 ";
            lbl_Plage4_2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage4_1
            // 
            lbl_Plage4_1.BackColor = SystemColors.Window;
            lbl_Plage4_1.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage4_1.FlatStyle = FlatStyle.System;
            lbl_Plage4_1.ForeColor = SystemColors.ControlText;
            lbl_Plage4_1.ImeMode = ImeMode.NoControl;
            lbl_Plage4_1.Location = new Point(298, 336);
            lbl_Plage4_1.Name = "lbl_Plage4_1";
            lbl_Plage4_1.Size = new Size(130, 16);
            lbl_Plage4_1.TabIndex = 42;
            lbl_Plage4_1.Text = "00:00-00:00 ";
            lbl_Plage4_1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage4_0
            // 
            lbl_Plage4_0.BackColor = SystemColors.Window;
            lbl_Plage4_0.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage4_0.FlatStyle = FlatStyle.System;
            lbl_Plage4_0.ForeColor = SystemColors.ControlText;
            lbl_Plage4_0.ImeMode = ImeMode.NoControl;
            lbl_Plage4_0.Location = new Point(168, 336);
            lbl_Plage4_0.Name = "lbl_Plage4_0";
            lbl_Plage4_0.Size = new Size(130, 16);
            lbl_Plage4_0.TabIndex = 41;
            lbl_Plage4_0.Text = "00:00-00:00 ";
            lbl_Plage4_0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage3_4
            // 
            lbl_Plage3_4.BackColor = SystemColors.Window;
            lbl_Plage3_4.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage3_4.FlatStyle = FlatStyle.System;
            lbl_Plage3_4.ForeColor = SystemColors.ControlText;
            lbl_Plage3_4.ImeMode = ImeMode.NoControl;
            lbl_Plage3_4.Location = new Point(456, 280);
            lbl_Plage3_4.Name = "lbl_Plage3_4";
            lbl_Plage3_4.Size = new Size(72, 16);
            lbl_Plage3_4.TabIndex = 36;
            lbl_Plage3_4.Text = "00:00-00:00 ";
            lbl_Plage3_4.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage3_4.Visible = false;
            // 
            // lbl_Plage3_3
            // 
            lbl_Plage3_3.BackColor = SystemColors.Window;
            lbl_Plage3_3.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage3_3.FlatStyle = FlatStyle.System;
            lbl_Plage3_3.ForeColor = SystemColors.ControlText;
            lbl_Plage3_3.ImeMode = ImeMode.NoControl;
            lbl_Plage3_3.Location = new Point(384, 280);
            lbl_Plage3_3.Name = "lbl_Plage3_3";
            lbl_Plage3_3.Size = new Size(72, 16);
            lbl_Plage3_3.TabIndex = 35;
            lbl_Plage3_3.Text = "00:00-00:00 ";
            lbl_Plage3_3.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage3_3.Visible = false;
            // 
            // lbl_Plage3_2
            // 
            lbl_Plage3_2.BackColor = SystemColors.Window;
            lbl_Plage3_2.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage3_2.FlatStyle = FlatStyle.System;
            lbl_Plage3_2.ForeColor = SystemColors.ControlText;
            lbl_Plage3_2.ImeMode = ImeMode.NoControl;
            lbl_Plage3_2.Location = new Point(428, 280);
            lbl_Plage3_2.Name = "lbl_Plage3_2";
            lbl_Plage3_2.Size = new Size(130, 16);
            lbl_Plage3_2.TabIndex = 34;
            lbl_Plage3_2.Text = "00:00-00:00 ";
            lbl_Plage3_2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage3_1
            // 
            lbl_Plage3_1.BackColor = SystemColors.Window;
            lbl_Plage3_1.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage3_1.FlatStyle = FlatStyle.System;
            lbl_Plage3_1.ForeColor = SystemColors.ControlText;
            lbl_Plage3_1.ImeMode = ImeMode.NoControl;
            lbl_Plage3_1.Location = new Point(298, 280);
            lbl_Plage3_1.Name = "lbl_Plage3_1";
            lbl_Plage3_1.Size = new Size(130, 16);
            lbl_Plage3_1.TabIndex = 33;
            lbl_Plage3_1.Text = "00:00-00:00 ";
            lbl_Plage3_1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage3_0
            // 
            lbl_Plage3_0.BackColor = SystemColors.Window;
            lbl_Plage3_0.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage3_0.FlatStyle = FlatStyle.System;
            lbl_Plage3_0.ForeColor = SystemColors.ControlText;
            lbl_Plage3_0.ImeMode = ImeMode.NoControl;
            lbl_Plage3_0.Location = new Point(168, 280);
            lbl_Plage3_0.Name = "lbl_Plage3_0";
            lbl_Plage3_0.Size = new Size(130, 16);
            lbl_Plage3_0.TabIndex = 32;
            lbl_Plage3_0.Text = "00:00-00:00 ";
            lbl_Plage3_0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage2_4
            // 
            lbl_Plage2_4.BackColor = SystemColors.Window;
            lbl_Plage2_4.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage2_4.FlatStyle = FlatStyle.System;
            lbl_Plage2_4.ForeColor = SystemColors.ControlText;
            lbl_Plage2_4.ImeMode = ImeMode.NoControl;
            lbl_Plage2_4.Location = new Point(456, 224);
            lbl_Plage2_4.Name = "lbl_Plage2_4";
            lbl_Plage2_4.Size = new Size(72, 16);
            lbl_Plage2_4.TabIndex = 27;
            lbl_Plage2_4.Text = "00:00-00:00 ";
            lbl_Plage2_4.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage2_4.Visible = false;
            // 
            // lbl_Plage2_3
            // 
            lbl_Plage2_3.BackColor = SystemColors.Window;
            lbl_Plage2_3.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage2_3.FlatStyle = FlatStyle.System;
            lbl_Plage2_3.ForeColor = SystemColors.ControlText;
            lbl_Plage2_3.ImeMode = ImeMode.NoControl;
            lbl_Plage2_3.Location = new Point(384, 224);
            lbl_Plage2_3.Name = "lbl_Plage2_3";
            lbl_Plage2_3.Size = new Size(72, 16);
            lbl_Plage2_3.TabIndex = 26;
            lbl_Plage2_3.Text = "00:00-00:00 ";
            lbl_Plage2_3.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage2_3.Visible = false;
            // 
            // lbl_Plage2_2
            // 
            lbl_Plage2_2.BackColor = SystemColors.Window;
            lbl_Plage2_2.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage2_2.FlatStyle = FlatStyle.System;
            lbl_Plage2_2.ForeColor = SystemColors.ControlText;
            lbl_Plage2_2.ImeMode = ImeMode.NoControl;
            lbl_Plage2_2.Location = new Point(428, 224);
            lbl_Plage2_2.Name = "lbl_Plage2_2";
            lbl_Plage2_2.Size = new Size(130, 16);
            lbl_Plage2_2.TabIndex = 25;
            lbl_Plage2_2.Text = "00:00-00:00 ";
            lbl_Plage2_2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Panel_Droite
            // 
            Panel_Droite.BorderStyle = BorderStyle.Fixed3D;
            Panel_Droite.Controls.Add(lbl_Plage0_1);
            Panel_Droite.Controls.Add(lbl_Semaine_Type1);
            Panel_Droite.Controls.Add(lbl_Titre_Horaire_6);
            Panel_Droite.Controls.Add(lbl_Titre_Horaire_5);
            Panel_Droite.Controls.Add(lbl_Titre_Horaire_4);
            Panel_Droite.Controls.Add(lbl_Titre_Horaire_3);
            Panel_Droite.Controls.Add(lbl_Titre_Horaire_2);
            Panel_Droite.Controls.Add(lbl_Titre_Horaire_1);
            Panel_Droite.Controls.Add(lbl_Titre_Horaire_0);
            Panel_Droite.Controls.Add(lbl_Titre_JourType_6);
            Panel_Droite.Controls.Add(lbl_Titre_JourType_5);
            Panel_Droite.Controls.Add(lbl_Titre_JourType_4);
            Panel_Droite.Controls.Add(lbl_Titre_JourType_3);
            Panel_Droite.Controls.Add(lbl_Titre_JourType_2);
            Panel_Droite.Controls.Add(lbl_Titre_JourType_1);
            Panel_Droite.Controls.Add(lbl_Titre_JourType_0);
            Panel_Droite.Controls.Add(btn_HoraireX6);
            Panel_Droite.Controls.Add(btn_HoraireX5);
            Panel_Droite.Controls.Add(btn_HoraireX4);
            Panel_Droite.Controls.Add(btn_HoraireX3);
            Panel_Droite.Controls.Add(btn_HoraireX2);
            Panel_Droite.Controls.Add(btn_HoraireX1);
            Panel_Droite.Controls.Add(btn_HoraireX0);
            Panel_Droite.Controls.Add(lbl_Jour6);
            Panel_Droite.Controls.Add(lbl_Jour5);
            Panel_Droite.Controls.Add(lbl_Jour4);
            Panel_Droite.Controls.Add(lbl_Jour3);
            Panel_Droite.Controls.Add(lbl_Jour2);
            Panel_Droite.Controls.Add(lbl_Jour1);
            Panel_Droite.Controls.Add(lbl_Jour0);
            Panel_Droite.Controls.Add(lbl_TitreSemaine);
            Panel_Droite.Controls.Add(btn_Action6);
            Panel_Droite.Controls.Add(btn_Action5);
            Panel_Droite.Controls.Add(btn_Action4);
            Panel_Droite.Controls.Add(btn_Action3);
            Panel_Droite.Controls.Add(btn_Action2);
            Panel_Droite.Controls.Add(btn_Action1);
            Panel_Droite.Controls.Add(btn_Action0);
            Panel_Droite.Controls.Add(btn_Action_SemaineType1);
            Panel_Droite.Controls.Add(lbl_Plage6_2);
            Panel_Droite.Controls.Add(lbl_Plage6_1);
            Panel_Droite.Controls.Add(lbl_Plage6_0);
            Panel_Droite.Controls.Add(lbl_Plage5_2);
            Panel_Droite.Controls.Add(lbl_Plage5_1);
            Panel_Droite.Controls.Add(lbl_Plage5_0);
            Panel_Droite.Controls.Add(lbl_Plage4_2);
            Panel_Droite.Controls.Add(lbl_Plage4_1);
            Panel_Droite.Controls.Add(lbl_Plage4_0);
            Panel_Droite.Controls.Add(lbl_Plage3_2);
            Panel_Droite.Controls.Add(lbl_Plage3_1);
            Panel_Droite.Controls.Add(lbl_Plage3_0);
            Panel_Droite.Controls.Add(lbl_Plage2_2);
            Panel_Droite.Controls.Add(lbl_Plage2_1);
            Panel_Droite.Controls.Add(lbl_Plage2_0);
            Panel_Droite.Controls.Add(lbl_Plage1_2);
            Panel_Droite.Controls.Add(lbl_Plage1_1);
            Panel_Droite.Controls.Add(lbl_Plage1_0);
            Panel_Droite.Controls.Add(lbl_Plage0_2);
            Panel_Droite.Controls.Add(lbl_JourType6);
            Panel_Droite.Controls.Add(lbl_JourType5);
            Panel_Droite.Controls.Add(lbl_JourType4);
            Panel_Droite.Controls.Add(lbl_JourType3);
            Panel_Droite.Controls.Add(lbl_JourType2);
            Panel_Droite.Controls.Add(lbl_JourType1);
            Panel_Droite.Controls.Add(lbl_Plage0_0);
            Panel_Droite.Controls.Add(lbl_JourType0);
            Panel_Droite.Controls.Add(chk_JourType5);
            Panel_Droite.Controls.Add(chk_JourType6);
            Panel_Droite.Controls.Add(chk_JourType4);
            Panel_Droite.Controls.Add(chk_JourType3);
            Panel_Droite.Controls.Add(chk_JourType2);
            Panel_Droite.Controls.Add(chk_JourType1);
            Panel_Droite.Controls.Add(chk_JourType0);
            Panel_Droite.Controls.Add(lbl_SemaineType1);
            Panel_Droite.Controls.Add(lin_Jours);
            Panel_Droite.Controls.Add(chk_SemaineType1);
            Panel_Droite.Controls.Add(chk_HoraireX0);
            Panel_Droite.Controls.Add(chk_HoraireX1);
            Panel_Droite.Controls.Add(chk_HoraireX2);
            Panel_Droite.Controls.Add(chk_HoraireX3);
            Panel_Droite.Controls.Add(chk_HoraireX4);
            Panel_Droite.Controls.Add(chk_HoraireX6);
            Panel_Droite.Controls.Add(chk_HoraireX5);
            Panel_Droite.Controls.Add(lbl_Plage0_3);
            Panel_Droite.Controls.Add(lbl_Plage0_4);
            Panel_Droite.Controls.Add(lbl_Plage6_4);
            Panel_Droite.Controls.Add(lbl_Plage6_3);
            Panel_Droite.Controls.Add(lbl_Plage5_4);
            Panel_Droite.Controls.Add(lbl_Plage5_3);
            Panel_Droite.Controls.Add(lbl_Plage4_4);
            Panel_Droite.Controls.Add(lbl_Plage4_3);
            Panel_Droite.Controls.Add(lbl_Plage3_4);
            Panel_Droite.Controls.Add(lbl_Plage3_3);
            Panel_Droite.Controls.Add(lbl_Plage2_4);
            Panel_Droite.Controls.Add(lbl_Plage2_3);
            Panel_Droite.Controls.Add(lbl_Plage1_4);
            Panel_Droite.Controls.Add(lbl_Plage1_3);
            Panel_Droite.Dock = DockStyle.Fill;
            Panel_Droite.Location = new Point(219, 195);
            Panel_Droite.Name = "Panel_Droite";
            Panel_Droite.Size = new Size(766, 514);
            Panel_Droite.TabIndex = 1;
            // 
            // lbl_Plage0_1
            // 
            lbl_Plage0_1.BackColor = SystemColors.Window;
            lbl_Plage0_1.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage0_1.FlatStyle = FlatStyle.System;
            lbl_Plage0_1.ForeColor = SystemColors.ControlText;
            lbl_Plage0_1.ImeMode = ImeMode.NoControl;
            lbl_Plage0_1.Location = new Point(298, 112);
            lbl_Plage0_1.Name = "lbl_Plage0_1";
            lbl_Plage0_1.Size = new Size(130, 16);
            lbl_Plage0_1.TabIndex = 6;
            lbl_Plage0_1.Text = "00:00-00:00 ";
            lbl_Plage0_1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Semaine_Type1
            // 
            lbl_Semaine_Type1.AutoSize = true;
            lbl_Semaine_Type1.Location = new Point(45, 33);
            lbl_Semaine_Type1.Name = "lbl_Semaine_Type1";
            lbl_Semaine_Type1.Size = new Size(39, 13);
            lbl_Semaine_Type1.TabIndex = 305;
            lbl_Semaine_Type1.Text = "Label1";
            // 
            // lbl_Titre_Horaire_6
            // 
            lbl_Titre_Horaire_6.AutoSize = true;
            lbl_Titre_Horaire_6.Location = new Point(45, 449);
            lbl_Titre_Horaire_6.Name = "lbl_Titre_Horaire_6";
            lbl_Titre_Horaire_6.Size = new Size(39, 13);
            lbl_Titre_Horaire_6.TabIndex = 304;
            lbl_Titre_Horaire_6.Tag = "6";
            lbl_Titre_Horaire_6.Text = "Label1";
            // 
            // lbl_Titre_Horaire_5
            // 
            lbl_Titre_Horaire_5.AutoSize = true;
            lbl_Titre_Horaire_5.Location = new Point(45, 393);
            lbl_Titre_Horaire_5.Name = "lbl_Titre_Horaire_5";
            lbl_Titre_Horaire_5.Size = new Size(39, 13);
            lbl_Titre_Horaire_5.TabIndex = 303;
            lbl_Titre_Horaire_5.Tag = "5";
            lbl_Titre_Horaire_5.Text = "Label1";
            // 
            // lbl_Titre_Horaire_4
            // 
            lbl_Titre_Horaire_4.AutoSize = true;
            lbl_Titre_Horaire_4.Location = new Point(45, 337);
            lbl_Titre_Horaire_4.Name = "lbl_Titre_Horaire_4";
            lbl_Titre_Horaire_4.Size = new Size(39, 13);
            lbl_Titre_Horaire_4.TabIndex = 302;
            lbl_Titre_Horaire_4.Tag = "4";
            lbl_Titre_Horaire_4.Text = "Label1";
            // 
            // lbl_Titre_Horaire_3
            // 
            lbl_Titre_Horaire_3.AutoSize = true;
            lbl_Titre_Horaire_3.Location = new Point(45, 282);
            lbl_Titre_Horaire_3.Name = "lbl_Titre_Horaire_3";
            lbl_Titre_Horaire_3.Size = new Size(39, 13);
            lbl_Titre_Horaire_3.TabIndex = 301;
            lbl_Titre_Horaire_3.Tag = "3";
            lbl_Titre_Horaire_3.Text = "Label1";
            // 
            // lbl_Titre_Horaire_2
            // 
            lbl_Titre_Horaire_2.AutoSize = true;
            lbl_Titre_Horaire_2.Location = new Point(45, 226);
            lbl_Titre_Horaire_2.Name = "lbl_Titre_Horaire_2";
            lbl_Titre_Horaire_2.Size = new Size(39, 13);
            lbl_Titre_Horaire_2.TabIndex = 300;
            lbl_Titre_Horaire_2.Tag = "2";
            lbl_Titre_Horaire_2.Text = "Label1";
            // 
            // lbl_Titre_Horaire_1
            // 
            lbl_Titre_Horaire_1.AutoSize = true;
            lbl_Titre_Horaire_1.Location = new Point(45, 170);
            lbl_Titre_Horaire_1.Name = "lbl_Titre_Horaire_1";
            lbl_Titre_Horaire_1.Size = new Size(39, 13);
            lbl_Titre_Horaire_1.TabIndex = 299;
            lbl_Titre_Horaire_1.Tag = "1";
            lbl_Titre_Horaire_1.Text = "Label1";
            // 
            // lbl_Titre_Horaire_0
            // 
            lbl_Titre_Horaire_0.AutoSize = true;
            lbl_Titre_Horaire_0.Location = new Point(45, 114);
            lbl_Titre_Horaire_0.Name = "lbl_Titre_Horaire_0";
            lbl_Titre_Horaire_0.Size = new Size(39, 13);
            lbl_Titre_Horaire_0.TabIndex = 298;
            lbl_Titre_Horaire_0.Tag = "0";
            lbl_Titre_Horaire_0.Text = "Label1";
            // 
            // lbl_Titre_JourType_6
            // 
            lbl_Titre_JourType_6.AutoSize = true;
            lbl_Titre_JourType_6.Location = new Point(45, 433);
            lbl_Titre_JourType_6.Name = "lbl_Titre_JourType_6";
            lbl_Titre_JourType_6.Size = new Size(39, 13);
            lbl_Titre_JourType_6.TabIndex = 297;
            lbl_Titre_JourType_6.Tag = "6";
            lbl_Titre_JourType_6.Text = "Label1";
            // 
            // lbl_Titre_JourType_5
            // 
            lbl_Titre_JourType_5.AutoSize = true;
            lbl_Titre_JourType_5.Location = new Point(45, 377);
            lbl_Titre_JourType_5.Name = "lbl_Titre_JourType_5";
            lbl_Titre_JourType_5.Size = new Size(39, 13);
            lbl_Titre_JourType_5.TabIndex = 296;
            lbl_Titre_JourType_5.Tag = "5";
            lbl_Titre_JourType_5.Text = "Label1";
            // 
            // lbl_Titre_JourType_4
            // 
            lbl_Titre_JourType_4.AutoSize = true;
            lbl_Titre_JourType_4.Location = new Point(45, 321);
            lbl_Titre_JourType_4.Name = "lbl_Titre_JourType_4";
            lbl_Titre_JourType_4.Size = new Size(39, 13);
            lbl_Titre_JourType_4.TabIndex = 295;
            lbl_Titre_JourType_4.Tag = "4";
            lbl_Titre_JourType_4.Text = "Label1";
            // 
            // lbl_Titre_JourType_3
            // 
            lbl_Titre_JourType_3.AutoSize = true;
            lbl_Titre_JourType_3.Location = new Point(45, 265);
            lbl_Titre_JourType_3.Name = "lbl_Titre_JourType_3";
            lbl_Titre_JourType_3.Size = new Size(39, 13);
            lbl_Titre_JourType_3.TabIndex = 294;
            lbl_Titre_JourType_3.Tag = "3";
            lbl_Titre_JourType_3.Text = "Label1";
            // 
            // lbl_Titre_JourType_2
            // 
            lbl_Titre_JourType_2.AutoSize = true;
            lbl_Titre_JourType_2.Location = new Point(45, 209);
            lbl_Titre_JourType_2.Name = "lbl_Titre_JourType_2";
            lbl_Titre_JourType_2.Size = new Size(39, 13);
            lbl_Titre_JourType_2.TabIndex = 293;
            lbl_Titre_JourType_2.Tag = "2";
            lbl_Titre_JourType_2.Text = "Label1";
            // 
            // lbl_Titre_JourType_1
            // 
            lbl_Titre_JourType_1.AutoSize = true;
            lbl_Titre_JourType_1.Location = new Point(45, 154);
            lbl_Titre_JourType_1.Name = "lbl_Titre_JourType_1";
            lbl_Titre_JourType_1.Size = new Size(39, 13);
            lbl_Titre_JourType_1.TabIndex = 292;
            lbl_Titre_JourType_1.Tag = "1";
            lbl_Titre_JourType_1.Text = "Label1";
            // 
            // lbl_Titre_JourType_0
            // 
            lbl_Titre_JourType_0.AutoSize = true;
            lbl_Titre_JourType_0.Location = new Point(45, 97);
            lbl_Titre_JourType_0.Name = "lbl_Titre_JourType_0";
            lbl_Titre_JourType_0.Size = new Size(39, 13);
            lbl_Titre_JourType_0.TabIndex = 291;
            lbl_Titre_JourType_0.Tag = "0";
            lbl_Titre_JourType_0.Text = "Label1";
            // 
            // lbl_Plage2_1
            // 
            lbl_Plage2_1.BackColor = SystemColors.Window;
            lbl_Plage2_1.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage2_1.FlatStyle = FlatStyle.System;
            lbl_Plage2_1.ForeColor = SystemColors.ControlText;
            lbl_Plage2_1.ImeMode = ImeMode.NoControl;
            lbl_Plage2_1.Location = new Point(298, 224);
            lbl_Plage2_1.Name = "lbl_Plage2_1";
            lbl_Plage2_1.Size = new Size(130, 16);
            lbl_Plage2_1.TabIndex = 24;
            lbl_Plage2_1.Text = "00:00-00:00 ";
            lbl_Plage2_1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage2_0
            // 
            lbl_Plage2_0.BackColor = SystemColors.Window;
            lbl_Plage2_0.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage2_0.FlatStyle = FlatStyle.System;
            lbl_Plage2_0.ForeColor = SystemColors.ControlText;
            lbl_Plage2_0.ImeMode = ImeMode.NoControl;
            lbl_Plage2_0.Location = new Point(168, 224);
            lbl_Plage2_0.Name = "lbl_Plage2_0";
            lbl_Plage2_0.Size = new Size(130, 16);
            lbl_Plage2_0.TabIndex = 23;
            lbl_Plage2_0.Text = "00:00-00:00 ";
            lbl_Plage2_0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage1_2
            // 
            lbl_Plage1_2.BackColor = SystemColors.Window;
            lbl_Plage1_2.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage1_2.FlatStyle = FlatStyle.System;
            lbl_Plage1_2.ForeColor = SystemColors.ControlText;
            lbl_Plage1_2.ImeMode = ImeMode.NoControl;
            lbl_Plage1_2.Location = new Point(428, 168);
            lbl_Plage1_2.Name = "lbl_Plage1_2";
            lbl_Plage1_2.Size = new Size(130, 16);
            lbl_Plage1_2.TabIndex = 16;
            lbl_Plage1_2.Text = "00:00-00:00 ";
            lbl_Plage1_2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage1_1
            // 
            lbl_Plage1_1.BackColor = SystemColors.Window;
            lbl_Plage1_1.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage1_1.FlatStyle = FlatStyle.System;
            lbl_Plage1_1.ForeColor = SystemColors.ControlText;
            lbl_Plage1_1.ImeMode = ImeMode.NoControl;
            lbl_Plage1_1.Location = new Point(298, 168);
            lbl_Plage1_1.Name = "lbl_Plage1_1";
            lbl_Plage1_1.Size = new Size(130, 16);
            lbl_Plage1_1.TabIndex = 15;
            lbl_Plage1_1.Text = "00:00-00:00 ";
            lbl_Plage1_1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage1_0
            // 
            lbl_Plage1_0.BackColor = SystemColors.Window;
            lbl_Plage1_0.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage1_0.FlatStyle = FlatStyle.System;
            lbl_Plage1_0.ForeColor = SystemColors.ControlText;
            lbl_Plage1_0.ImeMode = ImeMode.NoControl;
            lbl_Plage1_0.Location = new Point(168, 168);
            lbl_Plage1_0.Name = "lbl_Plage1_0";
            lbl_Plage1_0.Size = new Size(130, 16);
            lbl_Plage1_0.TabIndex = 14;
            lbl_Plage1_0.Text = "00:00-00:00 ";
            lbl_Plage1_0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Plage0_2
            // 
            lbl_Plage0_2.BackColor = SystemColors.Window;
            lbl_Plage0_2.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage0_2.FlatStyle = FlatStyle.System;
            lbl_Plage0_2.ForeColor = SystemColors.ControlText;
            lbl_Plage0_2.ImeMode = ImeMode.NoControl;
            lbl_Plage0_2.Location = new Point(428, 112);
            lbl_Plage0_2.Name = "lbl_Plage0_2";
            lbl_Plage0_2.Size = new Size(130, 16);
            lbl_Plage0_2.TabIndex = 7;
            lbl_Plage0_2.Text = "00:00-00:00 ";
            lbl_Plage0_2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_JourType6
            // 
            lbl_JourType6.BorderStyle = BorderStyle.Fixed3D;
            lbl_JourType6.FlatStyle = FlatStyle.System;
            lbl_JourType6.ForeColor = SystemColors.ControlText;
            lbl_JourType6.ImeMode = ImeMode.NoControl;
            lbl_JourType6.Location = new Point(168, 432);
            lbl_JourType6.Name = "lbl_JourType6";
            lbl_JourType6.Size = new Size(390, 16);
            lbl_JourType6.TabIndex = 226;
            lbl_JourType6.Text = "x";
            // 
            // lbl_JourType5
            // 
            lbl_JourType5.BorderStyle = BorderStyle.Fixed3D;
            lbl_JourType5.FlatStyle = FlatStyle.System;
            lbl_JourType5.ForeColor = SystemColors.ControlText;
            lbl_JourType5.ImeMode = ImeMode.NoControl;
            lbl_JourType5.Location = new Point(168, 376);
            lbl_JourType5.Name = "lbl_JourType5";
            lbl_JourType5.Size = new Size(390, 16);
            lbl_JourType5.TabIndex = 225;
            lbl_JourType5.Text = "x";
            // 
            // lbl_JourType4
            // 
            lbl_JourType4.BorderStyle = BorderStyle.Fixed3D;
            lbl_JourType4.FlatStyle = FlatStyle.System;
            lbl_JourType4.ForeColor = SystemColors.ControlText;
            lbl_JourType4.ImeMode = ImeMode.NoControl;
            lbl_JourType4.Location = new Point(168, 320);
            lbl_JourType4.Name = "lbl_JourType4";
            lbl_JourType4.Size = new Size(390, 16);
            lbl_JourType4.TabIndex = 224;
            lbl_JourType4.Text = "x";
            // 
            // lbl_JourType3
            // 
            lbl_JourType3.BorderStyle = BorderStyle.Fixed3D;
            lbl_JourType3.FlatStyle = FlatStyle.System;
            lbl_JourType3.ForeColor = SystemColors.ControlText;
            lbl_JourType3.ImeMode = ImeMode.NoControl;
            lbl_JourType3.Location = new Point(168, 264);
            lbl_JourType3.Name = "lbl_JourType3";
            lbl_JourType3.Size = new Size(390, 16);
            lbl_JourType3.TabIndex = 223;
            lbl_JourType3.Text = "x";
            // 
            // lbl_JourType2
            // 
            lbl_JourType2.BorderStyle = BorderStyle.Fixed3D;
            lbl_JourType2.FlatStyle = FlatStyle.System;
            lbl_JourType2.ForeColor = SystemColors.ControlText;
            lbl_JourType2.ImeMode = ImeMode.NoControl;
            lbl_JourType2.Location = new Point(168, 208);
            lbl_JourType2.Name = "lbl_JourType2";
            lbl_JourType2.Size = new Size(390, 16);
            lbl_JourType2.TabIndex = 222;
            lbl_JourType2.Text = "x";
            // 
            // lbl_JourType1
            // 
            lbl_JourType1.BorderStyle = BorderStyle.Fixed3D;
            lbl_JourType1.FlatStyle = FlatStyle.System;
            lbl_JourType1.ForeColor = SystemColors.ControlText;
            lbl_JourType1.ImeMode = ImeMode.NoControl;
            lbl_JourType1.Location = new Point(168, 152);
            lbl_JourType1.Name = "lbl_JourType1";
            lbl_JourType1.Size = new Size(390, 16);
            lbl_JourType1.TabIndex = 221;
            lbl_JourType1.Text = "x";
            // 
            // lbl_Plage0_0
            // 
            lbl_Plage0_0.BackColor = SystemColors.Window;
            lbl_Plage0_0.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage0_0.FlatStyle = FlatStyle.System;
            lbl_Plage0_0.ForeColor = SystemColors.ControlText;
            lbl_Plage0_0.ImeMode = ImeMode.NoControl;
            lbl_Plage0_0.Location = new Point(168, 112);
            lbl_Plage0_0.Name = "lbl_Plage0_0";
            lbl_Plage0_0.Size = new Size(130, 16);
            lbl_Plage0_0.TabIndex = 5;
            lbl_Plage0_0.Text = "00:00-00:00 ";
            lbl_Plage0_0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_JourType0
            // 
            lbl_JourType0.BorderStyle = BorderStyle.Fixed3D;
            lbl_JourType0.FlatStyle = FlatStyle.System;
            lbl_JourType0.ForeColor = SystemColors.ControlText;
            lbl_JourType0.ImeMode = ImeMode.NoControl;
            lbl_JourType0.Location = new Point(168, 96);
            lbl_JourType0.Name = "lbl_JourType0";
            lbl_JourType0.Size = new Size(390, 16);
            lbl_JourType0.TabIndex = 219;
            lbl_JourType0.Text = "x";
            // 
            // chk_JourType5
            // 
            chk_JourType5.FlatStyle = FlatStyle.System;
            chk_JourType5.ImeMode = ImeMode.NoControl;
            chk_JourType5.Location = new Point(32, 376);
            chk_JourType5.Name = "chk_JourType5";
            chk_JourType5.Size = new Size(15, 16);
            chk_JourType5.TabIndex = 47;
            chk_JourType5.Tag = "6";
            chk_JourType5.Text = "Jour Type :";
            // 
            // chk_JourType6
            // 
            chk_JourType6.FlatStyle = FlatStyle.System;
            chk_JourType6.ImeMode = ImeMode.NoControl;
            chk_JourType6.Location = new Point(32, 432);
            chk_JourType6.Name = "chk_JourType6";
            chk_JourType6.Size = new Size(15, 16);
            chk_JourType6.TabIndex = 56;
            chk_JourType6.Tag = "7";
            chk_JourType6.Text = "Jour Type :";
            // 
            // chk_JourType4
            // 
            chk_JourType4.FlatStyle = FlatStyle.System;
            chk_JourType4.ImeMode = ImeMode.NoControl;
            chk_JourType4.Location = new Point(32, 320);
            chk_JourType4.Name = "chk_JourType4";
            chk_JourType4.Size = new Size(15, 16);
            chk_JourType4.TabIndex = 38;
            chk_JourType4.Tag = "5";
            chk_JourType4.Text = "Jour Type :";
            // 
            // chk_JourType3
            // 
            chk_JourType3.FlatStyle = FlatStyle.System;
            chk_JourType3.ImeMode = ImeMode.NoControl;
            chk_JourType3.Location = new Point(32, 264);
            chk_JourType3.Name = "chk_JourType3";
            chk_JourType3.Size = new Size(15, 16);
            chk_JourType3.TabIndex = 29;
            chk_JourType3.Tag = "4";
            chk_JourType3.Text = "Jour Type :";
            // 
            // chk_JourType2
            // 
            chk_JourType2.FlatStyle = FlatStyle.System;
            chk_JourType2.ImeMode = ImeMode.NoControl;
            chk_JourType2.Location = new Point(32, 208);
            chk_JourType2.Name = "chk_JourType2";
            chk_JourType2.Size = new Size(15, 16);
            chk_JourType2.TabIndex = 20;
            chk_JourType2.Tag = "3";
            chk_JourType2.Text = "Jour Type :";
            // 
            // chk_JourType1
            // 
            chk_JourType1.FlatStyle = FlatStyle.System;
            chk_JourType1.ImeMode = ImeMode.NoControl;
            chk_JourType1.Location = new Point(32, 152);
            chk_JourType1.Name = "chk_JourType1";
            chk_JourType1.Size = new Size(15, 16);
            chk_JourType1.TabIndex = 11;
            chk_JourType1.Tag = "2";
            chk_JourType1.Text = "Jour Type :";
            // 
            // chk_JourType0
            // 
            chk_JourType0.FlatStyle = FlatStyle.System;
            chk_JourType0.ImeMode = ImeMode.NoControl;
            chk_JourType0.Location = new Point(32, 96);
            chk_JourType0.Name = "chk_JourType0";
            chk_JourType0.Size = new Size(15, 16);
            chk_JourType0.TabIndex = 2;
            chk_JourType0.Tag = "1";
            chk_JourType0.Text = "Jour Type :";
            // 
            // lbl_SemaineType1
            // 
            lbl_SemaineType1.BorderStyle = BorderStyle.Fixed3D;
            lbl_SemaineType1.FlatStyle = FlatStyle.System;
            lbl_SemaineType1.ForeColor = SystemColors.ControlText;
            lbl_SemaineType1.ImeMode = ImeMode.NoControl;
            lbl_SemaineType1.Location = new Point(168, 32);
            lbl_SemaineType1.Name = "lbl_SemaineType1";
            lbl_SemaineType1.Size = new Size(390, 16);
            lbl_SemaineType1.TabIndex = 157;
            lbl_SemaineType1.Text = "x";
            // 
            // lin_Jours
            // 
            lin_Jours.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            lin_Jours.Location = new Point(8, 56);
            lin_Jours.Name = "lin_Jours";
            lin_Jours.Size = new Size(751, 16);
            lin_Jours.TabIndex = 159;
            lin_Jours.TabStop = false;
            lin_Jours.Text = "Jours travaillés";
            // 
            // chk_SemaineType1
            // 
            chk_SemaineType1.FlatStyle = FlatStyle.System;
            chk_SemaineType1.ImeMode = ImeMode.NoControl;
            chk_SemaineType1.Location = new Point(32, 32);
            chk_SemaineType1.Name = "chk_SemaineType1";
            chk_SemaineType1.Size = new Size(15, 16);
            chk_SemaineType1.TabIndex = 0;
            chk_SemaineType1.Text = "Semaine type :";
            // 
            // chk_HoraireX0
            // 
            chk_HoraireX0.FlatStyle = FlatStyle.System;
            chk_HoraireX0.ImeMode = ImeMode.NoControl;
            chk_HoraireX0.Location = new Point(32, 112);
            chk_HoraireX0.Name = "chk_HoraireX0";
            chk_HoraireX0.Size = new Size(15, 16);
            chk_HoraireX0.TabIndex = 4;
            chk_HoraireX0.Tag = "1";
            chk_HoraireX0.Text = "Horaire spécifique :";
            // 
            // chk_HoraireX1
            // 
            chk_HoraireX1.FlatStyle = FlatStyle.System;
            chk_HoraireX1.ImeMode = ImeMode.NoControl;
            chk_HoraireX1.Location = new Point(32, 168);
            chk_HoraireX1.Name = "chk_HoraireX1";
            chk_HoraireX1.Size = new Size(15, 16);
            chk_HoraireX1.TabIndex = 13;
            chk_HoraireX1.Tag = "2";
            chk_HoraireX1.Text = "Horaire spécifique :";
            // 
            // chk_HoraireX2
            // 
            chk_HoraireX2.FlatStyle = FlatStyle.System;
            chk_HoraireX2.ImeMode = ImeMode.NoControl;
            chk_HoraireX2.Location = new Point(32, 224);
            chk_HoraireX2.Name = "chk_HoraireX2";
            chk_HoraireX2.Size = new Size(15, 16);
            chk_HoraireX2.TabIndex = 22;
            chk_HoraireX2.Tag = "3";
            chk_HoraireX2.Text = "Horaire spécifique :";
            // 
            // chk_HoraireX3
            // 
            chk_HoraireX3.FlatStyle = FlatStyle.System;
            chk_HoraireX3.ImeMode = ImeMode.NoControl;
            chk_HoraireX3.Location = new Point(32, 280);
            chk_HoraireX3.Name = "chk_HoraireX3";
            chk_HoraireX3.Size = new Size(15, 16);
            chk_HoraireX3.TabIndex = 31;
            chk_HoraireX3.Tag = "4";
            chk_HoraireX3.Text = "Horaire spécifique :";
            // 
            // chk_HoraireX4
            // 
            chk_HoraireX4.FlatStyle = FlatStyle.System;
            chk_HoraireX4.ImeMode = ImeMode.NoControl;
            chk_HoraireX4.Location = new Point(32, 336);
            chk_HoraireX4.Name = "chk_HoraireX4";
            chk_HoraireX4.Size = new Size(15, 16);
            chk_HoraireX4.TabIndex = 40;
            chk_HoraireX4.Tag = "5";
            chk_HoraireX4.Text = "Horaire spécifique :";
            // 
            // chk_HoraireX6
            // 
            chk_HoraireX6.FlatStyle = FlatStyle.System;
            chk_HoraireX6.ImeMode = ImeMode.NoControl;
            chk_HoraireX6.Location = new Point(32, 448);
            chk_HoraireX6.Name = "chk_HoraireX6";
            chk_HoraireX6.Size = new Size(15, 16);
            chk_HoraireX6.TabIndex = 58;
            chk_HoraireX6.Tag = "7";
            chk_HoraireX6.Text = "Horaire spécifique :";
            // 
            // chk_HoraireX5
            // 
            chk_HoraireX5.FlatStyle = FlatStyle.System;
            chk_HoraireX5.ImeMode = ImeMode.NoControl;
            chk_HoraireX5.Location = new Point(32, 392);
            chk_HoraireX5.Name = "chk_HoraireX5";
            chk_HoraireX5.Size = new Size(15, 16);
            chk_HoraireX5.TabIndex = 49;
            chk_HoraireX5.Tag = "6";
            chk_HoraireX5.Text = "Horaire spécifique :";
            // 
            // lbl_Plage0_3
            // 
            lbl_Plage0_3.BackColor = SystemColors.Window;
            lbl_Plage0_3.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage0_3.FlatStyle = FlatStyle.System;
            lbl_Plage0_3.ForeColor = SystemColors.ControlText;
            lbl_Plage0_3.ImeMode = ImeMode.NoControl;
            lbl_Plage0_3.Location = new Point(384, 112);
            lbl_Plage0_3.Name = "lbl_Plage0_3";
            lbl_Plage0_3.Size = new Size(72, 16);
            lbl_Plage0_3.TabIndex = 8;
            lbl_Plage0_3.Text = "00:00-00:00 ";
            lbl_Plage0_3.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage0_3.Visible = false;
            // 
            // lbl_Plage0_4
            // 
            lbl_Plage0_4.BackColor = SystemColors.Window;
            lbl_Plage0_4.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage0_4.FlatStyle = FlatStyle.System;
            lbl_Plage0_4.ForeColor = SystemColors.ControlText;
            lbl_Plage0_4.ImeMode = ImeMode.NoControl;
            lbl_Plage0_4.Location = new Point(456, 112);
            lbl_Plage0_4.Name = "lbl_Plage0_4";
            lbl_Plage0_4.Size = new Size(72, 16);
            lbl_Plage0_4.TabIndex = 9;
            lbl_Plage0_4.Text = "00:00-00:00 ";
            lbl_Plage0_4.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage0_4.Visible = false;
            // 
            // lbl_Plage1_4
            // 
            lbl_Plage1_4.BackColor = SystemColors.Window;
            lbl_Plage1_4.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage1_4.FlatStyle = FlatStyle.System;
            lbl_Plage1_4.ForeColor = SystemColors.ControlText;
            lbl_Plage1_4.ImeMode = ImeMode.NoControl;
            lbl_Plage1_4.Location = new Point(456, 168);
            lbl_Plage1_4.Name = "lbl_Plage1_4";
            lbl_Plage1_4.Size = new Size(72, 16);
            lbl_Plage1_4.TabIndex = 18;
            lbl_Plage1_4.Text = "00:00-00:00 ";
            lbl_Plage1_4.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage1_4.Visible = false;
            // 
            // lbl_Plage1_3
            // 
            lbl_Plage1_3.BackColor = SystemColors.Window;
            lbl_Plage1_3.BorderStyle = BorderStyle.Fixed3D;
            lbl_Plage1_3.FlatStyle = FlatStyle.System;
            lbl_Plage1_3.ForeColor = SystemColors.ControlText;
            lbl_Plage1_3.ImeMode = ImeMode.NoControl;
            lbl_Plage1_3.Location = new Point(384, 168);
            lbl_Plage1_3.Name = "lbl_Plage1_3";
            lbl_Plage1_3.Size = new Size(72, 16);
            lbl_Plage1_3.TabIndex = 17;
            lbl_Plage1_3.Text = "00:00-00:00 ";
            lbl_Plage1_3.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Plage1_3.Visible = false;
            // 
            // lbl_Annees
            // 
            lbl_Annees.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            lbl_Annees.ImeMode = ImeMode.NoControl;
            lbl_Annees.Location = new Point(857, 14);
            lbl_Annees.Name = "lbl_Annees";
            lbl_Annees.Size = new Size(48, 16);
            lbl_Annees.TabIndex = 155;
            lbl_Annees.Text = "Année :";
            // 
            // Splitter1
            // 
            Splitter1.ImeMode = ImeMode.NoControl;
            Splitter1.Location = new Point(216, 195);
            Splitter1.MinExtra = 0;
            Splitter1.MinSize = 210;
            Splitter1.Name = "Splitter1";
            Splitter1.Size = new Size(3, 514);
            Splitter1.TabIndex = 3;
            Splitter1.TabStop = false;
            // 
            // lis_Semaines
            // 
            lis_Semaines.AllowColumnReorder = true;
            lis_Semaines.BorderStyle = BorderStyle.None;
            lis_Semaines.Dock = DockStyle.Fill;
            lis_Semaines.FullRowSelect = true;
            lis_Semaines.HideSelection = false;
            lis_Semaines.Location = new Point(0, 0);
            lis_Semaines.MultiSelect = false;
            lis_Semaines.Name = "lis_Semaines";
            lis_Semaines.Size = new Size(212, 510);
            lis_Semaines.TabIndex = 0;
            lis_Semaines.UseCompatibleStateImageBehavior = false;
            lis_Semaines.View = View.Details;
            // 
            // Panel_Gauche
            // 
            Panel_Gauche.BorderStyle = BorderStyle.Fixed3D;
            Panel_Gauche.Controls.Add(lis_Semaines);
            Panel_Gauche.Dock = DockStyle.Left;
            Panel_Gauche.Location = new Point(0, 195);
            Panel_Gauche.Name = "Panel_Gauche";
            Panel_Gauche.Size = new Size(216, 514);
            Panel_Gauche.TabIndex = 0;
            // 
            // Panel_Haut
            // 
            Panel_Haut.Controls.Add(lbl_Type_Semaine);
            Panel_Haut.Controls.Add(chk_SemaineType_Annuelle);
            Panel_Haut.Controls.Add(btn_ModeSaisie);
            Panel_Haut.Controls.Add(btn_ModeListe);
            Panel_Haut.Controls.Add(txt_FiltreSemaineType);
            Panel_Haut.Controls.Add(txt_FiltreJoursType);
            Panel_Haut.Controls.Add(rdo_Filtre_Jour_Specifique);
            Panel_Haut.Controls.Add(rdo_Filtre_Semaine_Specifique);
            Panel_Haut.Controls.Add(rdo_Filtre_Semaine_Diff);
            Panel_Haut.Controls.Add(rdo_Filtre_Tout_Voir);
            Panel_Haut.Controls.Add(lin_Haut);
            Panel_Haut.Controls.Add(txt_Semaines_Type);
            Panel_Haut.Controls.Add(txt_Libelle);
            Panel_Haut.Controls.Add(upd_Annee);
            Panel_Haut.Controls.Add(lbl_Annees);
            Panel_Haut.Dock = DockStyle.Top;
            Panel_Haut.Location = new Point(0, 0);
            Panel_Haut.Name = "Panel_Haut";
            Panel_Haut.Size = new Size(985, 195);
            Panel_Haut.TabIndex = 2;
            // 
            // lbl_Type_Semaine
            // 
            lbl_Type_Semaine.AutoSize = true;
            lbl_Type_Semaine.Location = new Point(494, 41);
            lbl_Type_Semaine.Name = "lbl_Type_Semaine";
            lbl_Type_Semaine.Size = new Size(39, 13);
            lbl_Type_Semaine.TabIndex = 306;
            lbl_Type_Semaine.Text = "Label1";
            // 
            // chk_SemaineType_Annuelle
            // 
            chk_SemaineType_Annuelle.AutoSize = true;
            chk_SemaineType_Annuelle.Location = new Point(480, 41);
            chk_SemaineType_Annuelle.Name = "chk_SemaineType_Annuelle";
            chk_SemaineType_Annuelle.Size = new Size(15, 14);
            chk_SemaineType_Annuelle.TabIndex = 219;
            chk_SemaineType_Annuelle.UseVisualStyleBackColor = true;
            // 
            // btn_ModeSaisie
            // 
            btn_ModeSaisie.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btn_ModeSaisie.Enabled = false;
            btn_ModeSaisie.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_gauche_verte_16;
            btn_ModeSaisie.ImageAlign = ContentAlignment.MiddleLeft;
            btn_ModeSaisie.Location = new Point(873, 165);
            btn_ModeSaisie.Name = "btn_ModeSaisie";
            btn_ModeSaisie.Size = new Size(100, 23);
            btn_ModeSaisie.TabIndex = 10;
            btn_ModeSaisie.Text = "Mode saisie";
            btn_ModeSaisie.TextAlign = ContentAlignment.MiddleRight;
            btn_ModeSaisie.UseVisualStyleBackColor = true;
            // 
            // btn_ModeListe
            // 
            btn_ModeListe.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_droite_verte_16;
            btn_ModeListe.ImageAlign = ContentAlignment.MiddleRight;
            btn_ModeListe.Location = new Point(12, 165);
            btn_ModeListe.Name = "btn_ModeListe";
            btn_ModeListe.Size = new Size(100, 23);
            btn_ModeListe.TabIndex = 9;
            btn_ModeListe.Text = "Mode liste";
            btn_ModeListe.TextAlign = ContentAlignment.MiddleLeft;
            btn_ModeListe.UseVisualStyleBackColor = true;
            // 
            // txt_FiltreSemaineType
            // 
            txt_FiltreSemaineType.Autoscaling = true;
            txt_FiltreSemaineType.BoxWidth = 300;
            txt_FiltreSemaineType.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            txt_FiltreSemaineType.Location = new Point(324, 114);
            txt_FiltreSemaineType.Name = "txt_FiltreSemaineType";
            txt_FiltreSemaineType.RbtnEnabled = false;
            txt_FiltreSemaineType.RbtnImage = (Image)resources.GetObject("txt_FiltreSemaineType.RbtnImage");
            txt_FiltreSemaineType.RbtnVisible = true;
            txt_FiltreSemaineType.ReadOnly = true;
            txt_FiltreSemaineType.ShowTooltipOnText = true;
            txt_FiltreSemaineType.Size = new Size(326, 20);
            txt_FiltreSemaineType.TabIndex = 6;
            txt_FiltreSemaineType.ToolTipLButton = "";
            txt_FiltreSemaineType.ToolTipRButton = "";
            txt_FiltreSemaineType.ToolTipRButton2 = "";
            // 
            // txt_FiltreJoursType
            // 
            txt_FiltreJoursType.Autoscaling = true;
            txt_FiltreJoursType.BoxWidth = 300;
            txt_FiltreJoursType.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            txt_FiltreJoursType.Location = new Point(324, 140);
            txt_FiltreJoursType.Name = "txt_FiltreJoursType";
            txt_FiltreJoursType.RbtnEnabled = false;
            txt_FiltreJoursType.RbtnImage = (Image)resources.GetObject("txt_FiltreJoursType.RbtnImage");
            txt_FiltreJoursType.RbtnVisible = true;
            txt_FiltreJoursType.ReadOnly = true;
            txt_FiltreJoursType.ShowTooltipOnText = true;
            txt_FiltreJoursType.Size = new Size(326, 20);
            txt_FiltreJoursType.TabIndex = 8;
            txt_FiltreJoursType.ToolTipLButton = "";
            txt_FiltreJoursType.ToolTipRButton = "";
            txt_FiltreJoursType.ToolTipRButton2 = "";
            // 
            // rdo_Filtre_Jour_Specifique
            // 
            rdo_Filtre_Jour_Specifique.AutoSize = true;
            rdo_Filtre_Jour_Specifique.Location = new Point(6, 140);
            rdo_Filtre_Jour_Specifique.Name = "rdo_Filtre_Jour_Specifique";
            rdo_Filtre_Jour_Specifique.Size = new Size(262, 17);
            rdo_Filtre_Jour_Specifique.TabIndex = 7;
            rdo_Filtre_Jour_Specifique.Text = "Voir uniquement les semaines utilisant le jour type :";
            rdo_Filtre_Jour_Specifique.UseVisualStyleBackColor = true;
            // 
            // rdo_Filtre_Semaine_Specifique
            // 
            rdo_Filtre_Semaine_Specifique.AutoSize = true;
            rdo_Filtre_Semaine_Specifique.Location = new Point(6, 116);
            rdo_Filtre_Semaine_Specifique.Name = "rdo_Filtre_Semaine_Specifique";
            rdo_Filtre_Semaine_Specifique.Size = new Size(287, 17);
            rdo_Filtre_Semaine_Specifique.TabIndex = 5;
            rdo_Filtre_Semaine_Specifique.Text = "Voir uniquement les semaines utilisant la semaine type : ";
            rdo_Filtre_Semaine_Specifique.UseVisualStyleBackColor = true;
            // 
            // rdo_Filtre_Semaine_Diff
            // 
            rdo_Filtre_Semaine_Diff.AutoSize = true;
            rdo_Filtre_Semaine_Diff.Location = new Point(6, 92);
            rdo_Filtre_Semaine_Diff.Name = "rdo_Filtre_Semaine_Diff";
            rdo_Filtre_Semaine_Diff.Size = new Size(445, 17);
            rdo_Filtre_Semaine_Diff.TabIndex = 4;
            rdo_Filtre_Semaine_Diff.Text = "Voir uniquement les semaines aux horaires différents de ceux de la semaine type annuelle";
            rdo_Filtre_Semaine_Diff.UseVisualStyleBackColor = true;
            // 
            // rdo_Filtre_Tout_Voir
            // 
            rdo_Filtre_Tout_Voir.AutoSize = true;
            rdo_Filtre_Tout_Voir.Checked = true;
            rdo_Filtre_Tout_Voir.Location = new Point(6, 70);
            rdo_Filtre_Tout_Voir.Name = "rdo_Filtre_Tout_Voir";
            rdo_Filtre_Tout_Voir.Size = new Size(138, 17);
            rdo_Filtre_Tout_Voir.TabIndex = 3;
            rdo_Filtre_Tout_Voir.TabStop = true;
            rdo_Filtre_Tout_Voir.Text = "Voir toutes les semaines";
            rdo_Filtre_Tout_Voir.UseVisualStyleBackColor = true;
            // 
            // lin_Haut
            // 
            lin_Haut.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            lin_Haut.Location = new Point(6, 57);
            lin_Haut.Name = "lin_Haut";
            lin_Haut.Size = new Size(974, 14);
            lin_Haut.TabIndex = 210;
            lin_Haut.TabStop = false;
            // 
            // txt_Semaines_Type
            // 
            txt_Semaines_Type.Autoscaling = true;
            txt_Semaines_Type.BoxWidth = 300;
            txt_Semaines_Type.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            txt_Semaines_Type.Location = new Point(652, 37);
            txt_Semaines_Type.Name = "txt_Semaines_Type";
            txt_Semaines_Type.RbtnEnabled = false;
            txt_Semaines_Type.RbtnImage = (Image)resources.GetObject("txt_Semaines_Type.RbtnImage");
            txt_Semaines_Type.RbtnVisible = true;
            txt_Semaines_Type.ReadOnly = true;
            txt_Semaines_Type.ShowTooltipOnText = true;
            txt_Semaines_Type.Size = new Size(322, 20);
            txt_Semaines_Type.TabIndex = 2;
            txt_Semaines_Type.ToolTipLButton = "";
            txt_Semaines_Type.ToolTipRButton = "";
            txt_Semaines_Type.ToolTipRButton2 = "";
            // 
            // txt_Libelle
            // 
            txt_Libelle.Autoscaling = true;
            txt_Libelle.BoxWidth = 300;
            txt_Libelle.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            txt_Libelle.LabelText = "Ressource";
            txt_Libelle.Location = new Point(6, 10);
            txt_Libelle.Name = "txt_Libelle";
            txt_Libelle.ReadOnly = true;
            txt_Libelle.ShowTooltipOnText = true;
            txt_Libelle.Size = new Size(516, 20);
            txt_Libelle.TabIndex = 0;
            txt_Libelle.ToolTipLButton = "";
            txt_Libelle.ToolTipRButton = "";
            txt_Libelle.ToolTipRButton2 = "";
            // 
            // upd_Annee
            // 
            upd_Annee.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            upd_Annee.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            upd_Annee.Location = new Point(911, 10);
            upd_Annee.Maximum = new decimal(new int[] {2999, 0, 0, 0});
            upd_Annee.Minimum = new decimal(new int[] {1900, 0, 0, 0});
            upd_Annee.Name = "upd_Annee";
            upd_Annee.Size = new Size(64, 20);
            upd_Annee.TabIndex = 1;
            upd_Annee.TextAlign = HorizontalAlignment.Center;
            upd_Annee.Value = new decimal(new int[] {2006, 0, 0, 0});
            // 
            // frmDetailCalendrier
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(985, 709);
            Controls.Add(Panel_Droite);
            Controls.Add(Splitter1);
            Controls.Add(Panel_Gauche);
            Controls.Add(Panel_Haut);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = true;
            MinimizeBox = true;
            MinimumSize = new Size(991, 737);
            Name = "frmDetailCalendrier";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmDetailCalendrier";
            Controls.SetChildIndex(Panel_Haut, 0);
            Controls.SetChildIndex(Panel_Gauche, 0);
            Controls.SetChildIndex(Splitter1, 0);
            Controls.SetChildIndex(Panel_Droite, 0);
            Controls.SetChildIndex(pan_Bas, 0);
            pan_Bas.ResumeLayout(false);
            Panel_Droite.ResumeLayout(false);
            Panel_Droite.PerformLayout();
            Panel_Gauche.ResumeLayout(false);
            Panel_Haut.ResumeLayout(false);
            Panel_Haut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)upd_Annee).EndInit();
            ResumeLayout(false);
        }
    }
}
