namespace DirectPlanning.WinLayer
{
    using Microsoft.VisualBasic.CompilerServices;

    [DesignerGenerated()]
    public partial class frmCalendrierTraitementLot : System.Windows.Forms.Form
    {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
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

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendrierTraitementLot));
            pnl_Calendriers = new System.Windows.Forms.Panel();
            trv_List = new CalreVo.Controls.VSTriStateTreeview();
            trv_List.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(trv_List_AfterCheck);
            chk_ToutesMachines = new CalreVo.Controls.VSCheckBox();
            chk_ToutesMachines.CheckedChanged += new System.EventHandler(chk_ToutesMachines_CheckedChanged);
            lbl_Liste_Machine = new System.Windows.Forms.Label();
            pnl_Actions = new System.Windows.Forms.Panel();
            rdo_Action_Supprime_Jour_Type = new System.Windows.Forms.RadioButton();
            rdo_Action_Supprime_Jour_Type.CheckedChanged += new System.EventHandler(rdo_Action_Ajoute_Annuelle_CheckedChanged);
            rdo_Action_Modif_Jour_Type = new System.Windows.Forms.RadioButton();
            rdo_Action_Modif_Jour_Type.CheckedChanged += new System.EventHandler(rdo_Action_Ajoute_Annuelle_CheckedChanged);
            rdo_Action_Supprime_Hebdomadaire = new System.Windows.Forms.RadioButton();
            rdo_Action_Supprime_Hebdomadaire.CheckedChanged += new System.EventHandler(rdo_Action_Ajoute_Annuelle_CheckedChanged);
            rdo_Action_Modif_Hebdomadaire = new System.Windows.Forms.RadioButton();
            rdo_Action_Modif_Hebdomadaire.CheckedChanged += new System.EventHandler(rdo_Action_Ajoute_Annuelle_CheckedChanged);
            rdo_Action_Supprime_Annuelle = new System.Windows.Forms.RadioButton();
            rdo_Action_Supprime_Annuelle.CheckedChanged += new System.EventHandler(rdo_Action_Ajoute_Annuelle_CheckedChanged);
            rdo_Action_Modif_Annuelle = new System.Windows.Forms.RadioButton();
            rdo_Action_Modif_Annuelle.CheckedChanged += new System.EventHandler(rdo_Action_Ajoute_Annuelle_CheckedChanged);
            lbl_Liste_Actions = new System.Windows.Forms.Label();
            pnl_Arguments = new System.Windows.Forms.Panel();
            pnl_Periode = new System.Windows.Forms.Panel();
            lbl_Periode = new System.Windows.Forms.Label();
            lbl_Dtefin = new System.Windows.Forms.Label();
            lbl_Dtedebut = new System.Windows.Forms.Label();
            dat_fin = new CalreVo.Controls.VSDateTimeBox();
            dat_fin.Validated += new System.EventHandler(dat_fin_ValueChanged);
            dat_debut = new CalreVo.Controls.VSDateTimeBox();
            dat_debut.Validated += new System.EventHandler(dat_debut_ValueChanged);
            pnl_Selection = new System.Windows.Forms.Panel();
            lbl_Selection = new System.Windows.Forms.Label();
            txt_Selection = new CalreVo.Controls.VSTextBox();
            txt_Selection.LeftButtonClick += new System.EventHandler(txt_Selection_LeftButtonClick);
            txt_Selection.RightButtonClick += new System.EventHandler(txt_Selection_RightButtonClick);
            Panel2 = new System.Windows.Forms.Panel();
            btn_Execute = new System.Windows.Forms.Button();
            btn_Execute.Click += new System.EventHandler(btn_Execute_Click);
            lbl_Information_Argument = new System.Windows.Forms.Label();
            lbl_Liste_Argument = new System.Windows.Forms.Label();
            pan_Annee = new System.Windows.Forms.Panel();
            btn_Annee_Suiv = new System.Windows.Forms.Button();
            btn_Annee_Suiv.Click += new System.EventHandler(btn_Annee_Suiv_Click);
            lbl_Annee = new System.Windows.Forms.Label();
            txt_Annee = new System.Windows.Forms.TextBox();
            txt_Annee.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_Annee_KeyDown);
            txt_Annee.Validating += new System.ComponentModel.CancelEventHandler(txt_Annee_Validating);
            btn_Annee_Prec = new System.Windows.Forms.Button();
            btn_Annee_Prec.Click += new System.EventHandler(btn_Annee_Prec_Click);
            Panel1 = new System.Windows.Forms.Panel();
            btn_Fermer = new System.Windows.Forms.Button();
            btn_Fermer.Click += new System.EventHandler(btn_Fermer_Click);
            pnl_Calendriers.SuspendLayout();
            pnl_Actions.SuspendLayout();
            pnl_Arguments.SuspendLayout();
            pnl_Periode.SuspendLayout();
            pnl_Selection.SuspendLayout();
            Panel2.SuspendLayout();
            pan_Annee.SuspendLayout();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // pnl_Calendriers
            // 
            pnl_Calendriers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_Calendriers.Controls.Add(trv_List);
            pnl_Calendriers.Controls.Add(chk_ToutesMachines);
            pnl_Calendriers.Controls.Add(lbl_Liste_Machine);
            pnl_Calendriers.Location = new System.Drawing.Point(12, 50);
            pnl_Calendriers.Name = "pnl_Calendriers";
            pnl_Calendriers.Size = new System.Drawing.Size(381, 325);
            pnl_Calendriers.TabIndex = 0;
            // 
            // trv_List
            // 
            trv_List.ImageIndex = 1;
            trv_List.Location = new System.Drawing.Point(3, 52);
            trv_List.Name = "trv_List";
            trv_List.SelectedImageIndex = 1;
            trv_List.Size = new System.Drawing.Size(376, 270);
            trv_List.TabIndex = 5;
            // 
            // chk_ToutesMachines
            // 
            chk_ToutesMachines.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            chk_ToutesMachines.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            chk_ToutesMachines.ImageList = null;
            chk_ToutesMachines.LabelAutoSize = false;
            chk_ToutesMachines.LabelText = "Toutes les machines";
            chk_ToutesMachines.Location = new System.Drawing.Point(3, 26);
            chk_ToutesMachines.Name = "chk_ToutesMachines";
            chk_ToutesMachines.Size = new System.Drawing.Size(266, 20);
            chk_ToutesMachines.TabIndex = 4;
            // 
            // lbl_Liste_Machine
            // 
            lbl_Liste_Machine.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            lbl_Liste_Machine.Dock = System.Windows.Forms.DockStyle.Top;
            lbl_Liste_Machine.Location = new System.Drawing.Point(0, 0);
            lbl_Liste_Machine.Name = "lbl_Liste_Machine";
            lbl_Liste_Machine.Padding = new System.Windows.Forms.Padding(3);
            lbl_Liste_Machine.Size = new System.Drawing.Size(379, 23);
            lbl_Liste_Machine.TabIndex = 0;
            lbl_Liste_Machine.Text = "Label1";
            // 
            // pnl_Actions
            // 
            pnl_Actions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_Actions.Controls.Add(rdo_Action_Supprime_Jour_Type);
            pnl_Actions.Controls.Add(rdo_Action_Modif_Jour_Type);
            pnl_Actions.Controls.Add(rdo_Action_Supprime_Hebdomadaire);
            pnl_Actions.Controls.Add(rdo_Action_Modif_Hebdomadaire);
            pnl_Actions.Controls.Add(rdo_Action_Supprime_Annuelle);
            pnl_Actions.Controls.Add(rdo_Action_Modif_Annuelle);
            pnl_Actions.Controls.Add(lbl_Liste_Actions);
            pnl_Actions.Location = new System.Drawing.Point(399, 50);
            pnl_Actions.Name = "pnl_Actions";
            pnl_Actions.Size = new System.Drawing.Size(381, 325);
            pnl_Actions.TabIndex = 1;
            // 
            // rdo_Action_Supprime_Jour_Type
            // 
            rdo_Action_Supprime_Jour_Type.AutoSize = true;
            rdo_Action_Supprime_Jour_Type.Location = new System.Drawing.Point(21, 259);
            rdo_Action_Supprime_Jour_Type.Name = "rdo_Action_Supprime_Jour_Type";
            rdo_Action_Supprime_Jour_Type.Size = new System.Drawing.Size(90, 17);
            rdo_Action_Supprime_Jour_Type.TabIndex = 7;
            rdo_Action_Supprime_Jour_Type.TabStop = true;
            rdo_Action_Supprime_Jour_Type.Text = "RadioButton1";
            rdo_Action_Supprime_Jour_Type.UseVisualStyleBackColor = true;
            // 
            // rdo_Action_Modif_Jour_Type
            // 
            rdo_Action_Modif_Jour_Type.AutoSize = true;
            rdo_Action_Modif_Jour_Type.Location = new System.Drawing.Point(21, 130);
            rdo_Action_Modif_Jour_Type.Name = "rdo_Action_Modif_Jour_Type";
            rdo_Action_Modif_Jour_Type.Size = new System.Drawing.Size(90, 17);
            rdo_Action_Modif_Jour_Type.TabIndex = 6;
            rdo_Action_Modif_Jour_Type.TabStop = true;
            rdo_Action_Modif_Jour_Type.Text = "RadioButton1";
            rdo_Action_Modif_Jour_Type.UseVisualStyleBackColor = true;
            // 
            // rdo_Action_Supprime_Hebdomadaire
            // 
            rdo_Action_Supprime_Hebdomadaire.AutoSize = true;
            rdo_Action_Supprime_Hebdomadaire.Location = new System.Drawing.Point(21, 220);
            rdo_Action_Supprime_Hebdomadaire.Name = "rdo_Action_Supprime_Hebdomadaire";
            rdo_Action_Supprime_Hebdomadaire.Size = new System.Drawing.Size(90, 17);
            rdo_Action_Supprime_Hebdomadaire.TabIndex = 5;
            rdo_Action_Supprime_Hebdomadaire.TabStop = true;
            rdo_Action_Supprime_Hebdomadaire.Text = "RadioButton1";
            rdo_Action_Supprime_Hebdomadaire.UseVisualStyleBackColor = true;
            // 
            // rdo_Action_Modif_Hebdomadaire
            // 
            rdo_Action_Modif_Hebdomadaire.AutoSize = true;
            rdo_Action_Modif_Hebdomadaire.Location = new System.Drawing.Point(21, 92);
            rdo_Action_Modif_Hebdomadaire.Name = "rdo_Action_Modif_Hebdomadaire";
            rdo_Action_Modif_Hebdomadaire.Size = new System.Drawing.Size(90, 17);
            rdo_Action_Modif_Hebdomadaire.TabIndex = 4;
            rdo_Action_Modif_Hebdomadaire.TabStop = true;
            rdo_Action_Modif_Hebdomadaire.Text = "RadioButton1";
            rdo_Action_Modif_Hebdomadaire.UseVisualStyleBackColor = true;
            // 
            // rdo_Action_Supprime_Annuelle
            // 
            rdo_Action_Supprime_Annuelle.AutoSize = true;
            rdo_Action_Supprime_Annuelle.Location = new System.Drawing.Point(21, 180);
            rdo_Action_Supprime_Annuelle.Name = "rdo_Action_Supprime_Annuelle";
            rdo_Action_Supprime_Annuelle.Size = new System.Drawing.Size(90, 17);
            rdo_Action_Supprime_Annuelle.TabIndex = 3;
            rdo_Action_Supprime_Annuelle.TabStop = true;
            rdo_Action_Supprime_Annuelle.Text = "RadioButton1";
            rdo_Action_Supprime_Annuelle.UseVisualStyleBackColor = true;
            // 
            // rdo_Action_Modif_Annuelle
            // 
            rdo_Action_Modif_Annuelle.AutoSize = true;
            rdo_Action_Modif_Annuelle.Location = new System.Drawing.Point(21, 52);
            rdo_Action_Modif_Annuelle.Name = "rdo_Action_Modif_Annuelle";
            rdo_Action_Modif_Annuelle.Size = new System.Drawing.Size(90, 17);
            rdo_Action_Modif_Annuelle.TabIndex = 2;
            rdo_Action_Modif_Annuelle.TabStop = true;
            rdo_Action_Modif_Annuelle.Text = "RadioButton1";
            rdo_Action_Modif_Annuelle.UseVisualStyleBackColor = true;
            // 
            // lbl_Liste_Actions
            // 
            lbl_Liste_Actions.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            lbl_Liste_Actions.Dock = System.Windows.Forms.DockStyle.Top;
            lbl_Liste_Actions.Location = new System.Drawing.Point(0, 0);
            lbl_Liste_Actions.Name = "lbl_Liste_Actions";
            lbl_Liste_Actions.Padding = new System.Windows.Forms.Padding(3);
            lbl_Liste_Actions.Size = new System.Drawing.Size(379, 23);
            lbl_Liste_Actions.TabIndex = 1;
            lbl_Liste_Actions.Text = "Label2";
            // 
            // pnl_Arguments
            // 
            pnl_Arguments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_Arguments.Controls.Add(pnl_Periode);
            pnl_Arguments.Controls.Add(pnl_Selection);
            pnl_Arguments.Controls.Add(Panel2);
            pnl_Arguments.Controls.Add(lbl_Information_Argument);
            pnl_Arguments.Controls.Add(lbl_Liste_Argument);
            pnl_Arguments.Location = new System.Drawing.Point(786, 50);
            pnl_Arguments.Name = "pnl_Arguments";
            pnl_Arguments.Size = new System.Drawing.Size(381, 325);
            pnl_Arguments.TabIndex = 2;
            // 
            // pnl_Periode
            // 
            pnl_Periode.Controls.Add(lbl_Periode);
            pnl_Periode.Controls.Add(lbl_Dtefin);
            pnl_Periode.Controls.Add(lbl_Dtedebut);
            pnl_Periode.Controls.Add(dat_fin);
            pnl_Periode.Controls.Add(dat_debut);
            pnl_Periode.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Periode.Location = new System.Drawing.Point(0, 140);
            pnl_Periode.Name = "pnl_Periode";
            pnl_Periode.Size = new System.Drawing.Size(379, 100);
            pnl_Periode.TabIndex = 3;
            // 
            // lbl_Periode
            // 
            lbl_Periode.AutoSize = true;
            lbl_Periode.Location = new System.Drawing.Point(18, 8);
            lbl_Periode.Name = "lbl_Periode";
            lbl_Periode.Size = new System.Drawing.Size(61, 13);
            lbl_Periode.TabIndex = 34;
            lbl_Periode.Text = "Periode xxx";
            // 
            // lbl_Dtefin
            // 
            lbl_Dtefin.AutoSize = true;
            lbl_Dtefin.ForeColor = System.Drawing.Color.SteelBlue;
            lbl_Dtefin.Location = new System.Drawing.Point(272, 71);
            lbl_Dtefin.Name = "lbl_Dtefin";
            lbl_Dtefin.Size = new System.Drawing.Size(17, 13);
            lbl_Dtefin.TabIndex = 33;
            lbl_Dtefin.Text = "Sf";
            // 
            // lbl_Dtedebut
            // 
            lbl_Dtedebut.AutoSize = true;
            lbl_Dtedebut.ForeColor = System.Drawing.Color.SteelBlue;
            lbl_Dtedebut.Location = new System.Drawing.Point(271, 40);
            lbl_Dtedebut.Name = "lbl_Dtedebut";
            lbl_Dtedebut.Size = new System.Drawing.Size(20, 13);
            lbl_Dtedebut.TabIndex = 32;
            lbl_Dtedebut.Text = "Sd";
            // 
            // dat_fin
            // 
            dat_fin.BoxWidth = 64;
            dat_fin.Creneau = 30;
            dat_fin.DayNameVisible = true;
            dat_fin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            dat_fin.LabelText = "Au";
            dat_fin.Location = new System.Drawing.Point(90, 68);
            dat_fin.Name = "dat_fin";
            dat_fin.Size = new System.Drawing.Size(176, 20);
            dat_fin.TabIndex = 31;
            dat_fin.TimeBtnVisible = true;
            // 
            // dat_debut
            // 
            dat_debut.BoxWidth = 64;
            dat_debut.Creneau = 30;
            dat_debut.DayNameVisible = true;
            dat_debut.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            dat_debut.LabelText = "Du";
            dat_debut.Location = new System.Drawing.Point(89, 36);
            dat_debut.Name = "dat_debut";
            dat_debut.Size = new System.Drawing.Size(176, 20);
            dat_debut.TabIndex = 30;
            dat_debut.TimeBtnVisible = true;
            // 
            // pnl_Selection
            // 
            pnl_Selection.Controls.Add(lbl_Selection);
            pnl_Selection.Controls.Add(txt_Selection);
            pnl_Selection.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Selection.Location = new System.Drawing.Point(0, 80);
            pnl_Selection.Name = "pnl_Selection";
            pnl_Selection.Size = new System.Drawing.Size(379, 60);
            pnl_Selection.TabIndex = 5;
            // 
            // lbl_Selection
            // 
            lbl_Selection.AutoSize = true;
            lbl_Selection.Location = new System.Drawing.Point(18, 4);
            lbl_Selection.Name = "lbl_Selection";
            lbl_Selection.Size = new System.Drawing.Size(69, 13);
            lbl_Selection.TabIndex = 1;
            lbl_Selection.Text = "Sélection xxx";
            // 
            // txt_Selection
            // 
            txt_Selection.Autoscaling = true;
            txt_Selection.BoxRoBackColor = System.Drawing.Color.White;
            txt_Selection.BoxWidth = 300;
            txt_Selection.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Selection.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Selection.LbtnImage");
            txt_Selection.LbtnVisible = true;
            txt_Selection.Location = new System.Drawing.Point(18, 34);
            txt_Selection.Name = "txt_Selection";
            txt_Selection.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Selection.RbtnImage");
            txt_Selection.RbtnVisible = true;
            txt_Selection.ReadOnly = true;
            txt_Selection.ShowTooltipOnText = true;
            txt_Selection.Size = new System.Drawing.Size(345, 20);
            txt_Selection.TabIndex = 0;
            txt_Selection.ToolTipLButton = "";
            txt_Selection.ToolTipRButton = "";
            txt_Selection.ToolTipRButton2 = "";
            // 
            // Panel2
            // 
            Panel2.Controls.Add(btn_Execute);
            Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            Panel2.Location = new System.Drawing.Point(0, 262);
            Panel2.Name = "Panel2";
            Panel2.Size = new System.Drawing.Size(379, 61);
            Panel2.TabIndex = 4;
            // 
            // btn_Execute
            // 
            btn_Execute.Location = new System.Drawing.Point(75, 16);
            btn_Execute.Name = "btn_Execute";
            btn_Execute.Size = new System.Drawing.Size(230, 23);
            btn_Execute.TabIndex = 3;
            btn_Execute.Text = "xxx";
            btn_Execute.UseVisualStyleBackColor = true;
            // 
            // lbl_Information_Argument
            // 
            lbl_Information_Argument.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            lbl_Information_Argument.Dock = System.Windows.Forms.DockStyle.Top;
            lbl_Information_Argument.Location = new System.Drawing.Point(0, 23);
            lbl_Information_Argument.Name = "lbl_Information_Argument";
            lbl_Information_Argument.Padding = new System.Windows.Forms.Padding(5);
            lbl_Information_Argument.Size = new System.Drawing.Size(379, 57);
            lbl_Information_Argument.TabIndex = 1;
            lbl_Information_Argument.Text = "xxx";
            // 
            // lbl_Liste_Argument
            // 
            lbl_Liste_Argument.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            lbl_Liste_Argument.Dock = System.Windows.Forms.DockStyle.Top;
            lbl_Liste_Argument.Location = new System.Drawing.Point(0, 0);
            lbl_Liste_Argument.Name = "lbl_Liste_Argument";
            lbl_Liste_Argument.Padding = new System.Windows.Forms.Padding(3);
            lbl_Liste_Argument.Size = new System.Drawing.Size(379, 23);
            lbl_Liste_Argument.TabIndex = 0;
            lbl_Liste_Argument.Text = "Label3";
            // 
            // pan_Annee
            // 
            pan_Annee.Controls.Add(btn_Annee_Suiv);
            pan_Annee.Controls.Add(lbl_Annee);
            pan_Annee.Controls.Add(txt_Annee);
            pan_Annee.Controls.Add(btn_Annee_Prec);
            pan_Annee.Location = new System.Drawing.Point(442, 12);
            pan_Annee.Name = "pan_Annee";
            pan_Annee.Size = new System.Drawing.Size(293, 29);
            pan_Annee.TabIndex = 3;
            // 
            // btn_Annee_Suiv
            // 
            btn_Annee_Suiv.Image = My.Resources.Images.fleche_droite_16;
            btn_Annee_Suiv.Location = new System.Drawing.Point(228, 3);
            btn_Annee_Suiv.Name = "btn_Annee_Suiv";
            btn_Annee_Suiv.Size = new System.Drawing.Size(50, 23);
            btn_Annee_Suiv.TabIndex = 2;
            btn_Annee_Suiv.UseVisualStyleBackColor = true;
            // 
            // lbl_Annee
            // 
            lbl_Annee.AutoSize = true;
            lbl_Annee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lbl_Annee.Location = new System.Drawing.Point(14, 6);
            lbl_Annee.Name = "lbl_Annee";
            lbl_Annee.Size = new System.Drawing.Size(61, 16);
            lbl_Annee.TabIndex = 3;
            lbl_Annee.Text = "Annee x :";
            // 
            // txt_Annee
            // 
            txt_Annee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            txt_Annee.Location = new System.Drawing.Point(137, 4);
            txt_Annee.Name = "txt_Annee";
            txt_Annee.Size = new System.Drawing.Size(85, 22);
            txt_Annee.TabIndex = 1;
            txt_Annee.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_Annee_Prec
            // 
            btn_Annee_Prec.Image = My.Resources.Images.fleche_gauche_16;
            btn_Annee_Prec.Location = new System.Drawing.Point(82, 3);
            btn_Annee_Prec.Name = "btn_Annee_Prec";
            btn_Annee_Prec.Size = new System.Drawing.Size(50, 23);
            btn_Annee_Prec.TabIndex = 0;
            btn_Annee_Prec.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            Panel1.Controls.Add(btn_Fermer);
            Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            Panel1.Location = new System.Drawing.Point(0, 381);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(1177, 43);
            Panel1.TabIndex = 4;
            // 
            // btn_Fermer
            // 
            btn_Fermer.Location = new System.Drawing.Point(1090, 8);
            btn_Fermer.Name = "btn_Fermer";
            btn_Fermer.Size = new System.Drawing.Size(75, 23);
            btn_Fermer.TabIndex = 0;
            btn_Fermer.Text = "xxx";
            btn_Fermer.UseVisualStyleBackColor = true;
            // 
            // frmCalendrierTraitementLot
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1177, 424);
            Controls.Add(Panel1);
            Controls.Add(pan_Annee);
            Controls.Add(pnl_Arguments);
            Controls.Add(pnl_Actions);
            Controls.Add(pnl_Calendriers);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCalendrierTraitementLot";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "frmCalendrierTraitementLot";
            pnl_Calendriers.ResumeLayout(false);
            pnl_Actions.ResumeLayout(false);
            pnl_Actions.PerformLayout();
            pnl_Arguments.ResumeLayout(false);
            pnl_Periode.ResumeLayout(false);
            pnl_Periode.PerformLayout();
            pnl_Selection.ResumeLayout(false);
            pnl_Selection.PerformLayout();
            Panel2.ResumeLayout(false);
            pan_Annee.ResumeLayout(false);
            pan_Annee.PerformLayout();
            Panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        internal System.Windows.Forms.Panel pnl_Calendriers;
        internal System.Windows.Forms.Label lbl_Liste_Machine;
        internal System.Windows.Forms.Panel pnl_Actions;
        internal System.Windows.Forms.Label lbl_Liste_Actions;
        internal System.Windows.Forms.Panel pnl_Arguments;
        internal System.Windows.Forms.Label lbl_Liste_Argument;
        internal CalreVo.Controls.VSTriStateTreeview trv_List;
        internal CalreVo.Controls.VSCheckBox chk_ToutesMachines;
        internal System.Windows.Forms.RadioButton rdo_Action_Supprime_Jour_Type;
        internal System.Windows.Forms.RadioButton rdo_Action_Modif_Jour_Type;
        internal System.Windows.Forms.RadioButton rdo_Action_Supprime_Hebdomadaire;
        internal System.Windows.Forms.RadioButton rdo_Action_Modif_Hebdomadaire;
        internal System.Windows.Forms.RadioButton rdo_Action_Supprime_Annuelle;
        internal System.Windows.Forms.RadioButton rdo_Action_Modif_Annuelle;
        internal System.Windows.Forms.Label lbl_Information_Argument;
        internal System.Windows.Forms.Panel pnl_Periode;
        internal System.Windows.Forms.Panel pnl_Selection;
        internal System.Windows.Forms.Label lbl_Selection;
        internal CalreVo.Controls.VSTextBox txt_Selection;
        internal System.Windows.Forms.Panel Panel2;
        internal System.Windows.Forms.Button btn_Execute;
        internal System.Windows.Forms.Panel pan_Annee;
        internal System.Windows.Forms.Button btn_Annee_Suiv;
        internal System.Windows.Forms.Label lbl_Annee;
        internal System.Windows.Forms.TextBox txt_Annee;
        internal System.Windows.Forms.Button btn_Annee_Prec;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Button btn_Fermer;
        internal System.Windows.Forms.Label lbl_Periode;
        internal System.Windows.Forms.Label lbl_Dtefin;
        internal System.Windows.Forms.Label lbl_Dtedebut;
        internal CalreVo.Controls.VSDateTimeBox dat_fin;
        internal CalreVo.Controls.VSDateTimeBox dat_debut;
    }
}
