namespace DirectPlanning.WinLayer {
    using System;
    using System.Windows.Forms;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDetailRessourcesSecondaires : frmAdvDetailRoot {
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailRessourcesSecondaires));
            txt_Lib = new CalreVo.Controls.VSTextBox();
            txt_Couleur = new CalreVo.Controls.VSTextBox();
            txt_Couleur.RightButtonClick += new EventHandler(txt_Couleur_RightButtonClick);
            cbo_Famille = new CalreVo.Controls.VSComboBox();
            cbo_Famille.RightButtonClick += new EventHandler(cbo_Famille_RightButtonClick);
            cbo_Famille.SelectedIndexChanged += new EventHandler(cbo_Famille_SelectedIndexChanged);
            vsl_Line_Faction = new CalreVo.Controls.VSLine();
            txt_nuit = new CalreVo.Controls.VSTextBox();
            chk_nuit = new CalreVo.Controls.VSCheckBox();
            chk_nuit.CheckedChanged += new EventHandler(chk_nuit_CheckedChanged);
            txt_aprem = new CalreVo.Controls.VSTextBox();
            chk_aprem = new CalreVo.Controls.VSCheckBox();
            chk_aprem.CheckedChanged += new EventHandler(chk_aprem_CheckedChanged);
            txt_matin = new CalreVo.Controls.VSTextBox();
            chk_matin = new CalreVo.Controls.VSCheckBox();
            chk_matin.CheckedChanged += new EventHandler(chk_matin_CheckedChanged);
            VsLine1 = new CalreVo.Controls.VSLine();
            txt_journee = new CalreVo.Controls.VSTextBox();
            chk_journee = new CalreVo.Controls.VSCheckBox();
            chk_journee.CheckedChanged += new EventHandler(chk_journee_CheckedChanged);
            cbo_interval = new CalreVo.Controls.VSComboBox();
            lbl_Calendrier = new System.Windows.Forms.Label();
            btn_Calendrier = new System.Windows.Forms.Button();
            btn_Calendrier.Click += new EventHandler(btn_Calendrier_Click);
            vsl_Line_Calendrier = new CalreVo.Controls.VSLine();
            txt_Identifiant = new CalreVo.Controls.VSTextBox();
            pan_Bas.SuspendLayout();
            SuspendLayout();
            // 
            // pan_Bas
            // 
            pan_Bas.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            pan_Bas.Dock = System.Windows.Forms.DockStyle.None;
            pan_Bas.Location = new System.Drawing.Point(0, 325);
            pan_Bas.Size = new System.Drawing.Size(414, 34);
            // 
            // btn_Annuler
            // 
            btn_Annuler.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            btn_Annuler.Location = new System.Drawing.Point(329, 5);
            // 
            // btn_OK
            // 
            btn_OK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btn_OK.Location = new System.Drawing.Point(194, 5);
            // 
            // btn_Suivant
            // 
            btn_Suivant.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            btn_Suivant.Location = new System.Drawing.Point(59, 5);
            // 
            // txt_Lib
            // 
            txt_Lib.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txt_Lib.Autoscaling = true;
            txt_Lib.BoxWidth = 220;
            txt_Lib.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            txt_Lib.LabelText = "Libellé";
            txt_Lib.Location = new System.Drawing.Point(12, 35);
            txt_Lib.MaxLength = 200;
            txt_Lib.MinValue = -2147483648;
            txt_Lib.Name = "txt_Lib";
            txt_Lib.ShowTooltipOnText = true;
            txt_Lib.Size = new System.Drawing.Size(385, 20);
            txt_Lib.TabIndex = 1002;
            txt_Lib.ToolTipLButton = "";
            txt_Lib.ToolTipRButton = "";
            txt_Lib.ToolTipRButton2 = "";
            // 
            // txt_Couleur
            // 
            txt_Couleur.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txt_Couleur.Autoscaling = true;
            txt_Couleur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            txt_Couleur.LabelText = "Couleur";
            txt_Couleur.Location = new System.Drawing.Point(12, 95);
            txt_Couleur.MaxLength = 200;
            txt_Couleur.Name = "txt_Couleur";
            txt_Couleur.RbtnImage = global::DirectPlanning.WinLayer.My.Resources.Images.couleur_picker2_16;
            txt_Couleur.RbtnVisible = true;
            txt_Couleur.ReadOnly = true;
            txt_Couleur.ShowTooltipOnText = true;
            txt_Couleur.Size = new System.Drawing.Size(385, 20);
            txt_Couleur.TabIndex = 1006;
            txt_Couleur.ToolTipLButton = "";
            txt_Couleur.ToolTipRButton = "";
            txt_Couleur.ToolTipRButton2 = "";
            // 
            // cbo_Famille
            // 
            cbo_Famille.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            cbo_Famille.BoxWidth = 201;
            cbo_Famille.DropDownAutoSize = true;
            cbo_Famille.DropDownHeight = 106;
            cbo_Famille.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo_Famille.DropDownWidth = 201;
            cbo_Famille.ImageList = null;
            cbo_Famille.Item0ForeColor = System.Drawing.Color.Blue;
            cbo_Famille.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            cbo_Famille.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cbo_Famille.LabelText = "xxxxxxx";
            cbo_Famille.Location = new System.Drawing.Point(12, 61);
            cbo_Famille.Name = "cbo_Famille";
            cbo_Famille.RbtnButtonVisible = true;
            cbo_Famille.RbtnImage = (System.Drawing.Image)resources.GetObject("cbo_Famille.RbtnImage");
            cbo_Famille.SelectedKey = null;
            cbo_Famille.Size = new System.Drawing.Size(385, 27);
            cbo_Famille.TabIndex = 1007;
            // 
            // vsl_Line_Faction
            // 
            vsl_Line_Faction.ForeColor = System.Drawing.Color.CornflowerBlue;
            vsl_Line_Faction.Location = new System.Drawing.Point(7, 121);
            vsl_Line_Faction.Name = "vsl_Line_Faction";
            vsl_Line_Faction.Size = new System.Drawing.Size(399, 23);
            vsl_Line_Faction.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            vsl_Line_Faction.TabIndex = 1009;
            vsl_Line_Faction.TabStop = false;
            vsl_Line_Faction.Text = "Disponibilités des factions xxxxx";
            // 
            // txt_nuit
            // 
            txt_nuit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txt_nuit.Autoscaling = true;
            txt_nuit.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            txt_nuit.BoxWidth = 60;
            txt_nuit.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            txt_nuit.Location = new System.Drawing.Point(331, 202);
            txt_nuit.Name = "txt_nuit";
            txt_nuit.RightToLeft = RightToLeft.No;
            txt_nuit.ShowTooltipOnText = true;
            txt_nuit.Size = new System.Drawing.Size(60, 20);
            txt_nuit.TabIndex = 1022;
            txt_nuit.TextAlign = HorizontalAlignment.Right;
            txt_nuit.ToolTipLButton = "";
            txt_nuit.ToolTipRButton = "";
            txt_nuit.ToolTipRButton2 = "";
            txt_nuit.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;
            // 
            // chk_nuit
            // 
            chk_nuit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            chk_nuit.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            chk_nuit.Check_Position = System.Drawing.ContentAlignment.MiddleLeft;
            chk_nuit.ImageList = null;
            chk_nuit.LabelAutoSize = false;
            chk_nuit.LabelText = "Faction de nuit";
            chk_nuit.Location = new System.Drawing.Point(12, 202);
            chk_nuit.Name = "chk_nuit";
            chk_nuit.Size = new System.Drawing.Size(313, 20);
            chk_nuit.TabIndex = 1021;
            // 
            // txt_aprem
            // 
            txt_aprem.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txt_aprem.Autoscaling = true;
            txt_aprem.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            txt_aprem.BoxWidth = 60;
            txt_aprem.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            txt_aprem.Location = new System.Drawing.Point(331, 176);
            txt_aprem.Name = "txt_aprem";
            txt_aprem.RightToLeft = RightToLeft.No;
            txt_aprem.ShowTooltipOnText = true;
            txt_aprem.Size = new System.Drawing.Size(60, 20);
            txt_aprem.TabIndex = 1020;
            txt_aprem.TextAlign = HorizontalAlignment.Right;
            txt_aprem.ToolTipLButton = "";
            txt_aprem.ToolTipRButton = "";
            txt_aprem.ToolTipRButton2 = "";
            txt_aprem.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;
            // 
            // chk_aprem
            // 
            chk_aprem.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            chk_aprem.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            chk_aprem.Check_Position = System.Drawing.ContentAlignment.MiddleLeft;
            chk_aprem.ImageList = null;
            chk_aprem.LabelAutoSize = false;
            chk_aprem.LabelText = "Faction d'après-midi";
            chk_aprem.Location = new System.Drawing.Point(12, 176);
            chk_aprem.Name = "chk_aprem";
            chk_aprem.Size = new System.Drawing.Size(313, 20);
            chk_aprem.TabIndex = 1019;
            // 
            // txt_matin
            // 
            txt_matin.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txt_matin.Autoscaling = true;
            txt_matin.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            txt_matin.BoxWidth = 60;
            txt_matin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            txt_matin.Location = new System.Drawing.Point(331, 150);
            txt_matin.Name = "txt_matin";
            txt_matin.RightToLeft = RightToLeft.No;
            txt_matin.ShowTooltipOnText = true;
            txt_matin.Size = new System.Drawing.Size(60, 20);
            txt_matin.TabIndex = 1018;
            txt_matin.TextAlign = HorizontalAlignment.Right;
            txt_matin.ToolTipLButton = "";
            txt_matin.ToolTipRButton = "";
            txt_matin.ToolTipRButton2 = "";
            txt_matin.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;
            // 
            // chk_matin
            // 
            chk_matin.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            chk_matin.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            chk_matin.Check_Position = System.Drawing.ContentAlignment.MiddleLeft;
            chk_matin.ImageList = null;
            chk_matin.LabelAutoSize = false;
            chk_matin.LabelText = "Faction du matin";
            chk_matin.Location = new System.Drawing.Point(12, 150);
            chk_matin.Name = "chk_matin";
            chk_matin.Size = new System.Drawing.Size(313, 20);
            chk_matin.TabIndex = 1017;
            // 
            // VsLine1
            // 
            VsLine1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            VsLine1.Location = new System.Drawing.Point(12, 228);
            VsLine1.Name = "VsLine1";
            VsLine1.Size = new System.Drawing.Size(388, 10);
            VsLine1.TabIndex = 1016;
            VsLine1.TabStop = false;
            // 
            // txt_journee
            // 
            txt_journee.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txt_journee.Autoscaling = true;
            txt_journee.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            txt_journee.BoxWidth = 60;
            txt_journee.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            txt_journee.Location = new System.Drawing.Point(331, 244);
            txt_journee.Name = "txt_journee";
            txt_journee.RightToLeft = RightToLeft.No;
            txt_journee.ShowTooltipOnText = true;
            txt_journee.Size = new System.Drawing.Size(60, 20);
            txt_journee.TabIndex = 1015;
            txt_journee.TextAlign = HorizontalAlignment.Right;
            txt_journee.ToolTipLButton = "";
            txt_journee.ToolTipRButton = "";
            txt_journee.ToolTipRButton2 = "";
            txt_journee.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;
            // 
            // chk_journee
            // 
            chk_journee.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            chk_journee.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            chk_journee.Check_Position = System.Drawing.ContentAlignment.MiddleLeft;
            chk_journee.ImageList = null;
            chk_journee.LabelAutoSize = false;
            chk_journee.LabelText = "Faction de jour";
            chk_journee.Location = new System.Drawing.Point(12, 244);
            chk_journee.Name = "chk_journee";
            chk_journee.Size = new System.Drawing.Size(313, 20);
            chk_journee.TabIndex = 1014;
            // 
            // cbo_interval
            // 
            cbo_interval.BoxWidth = 97;
            cbo_interval.DisplayMember = "Affichage";
            cbo_interval.DropDownHeight = 106;
            cbo_interval.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo_interval.DropDownWidth = 100;
            cbo_interval.ImageList = null;
            cbo_interval.Item0ForeColor = System.Drawing.Color.Blue;
            cbo_interval.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            cbo_interval.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cbo_interval.LabelText = "xxxxxxxx";
            cbo_interval.Location = new System.Drawing.Point(12, 294);
            cbo_interval.Name = "cbo_interval";
            cbo_interval.SelectedKey = null;
            cbo_interval.Size = new System.Drawing.Size(384, 21);
            cbo_interval.TabIndex = 1025;
            cbo_interval.ValueMember = "Valeur";
            // 
            // lbl_Calendrier
            // 
            lbl_Calendrier.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            lbl_Calendrier.AutoSize = true;
            lbl_Calendrier.Location = new System.Drawing.Point(9, 299);
            lbl_Calendrier.Name = "lbl_Calendrier";
            lbl_Calendrier.Size = new System.Drawing.Size(39, 13);
            lbl_Calendrier.TabIndex = 1024;
            lbl_Calendrier.Text = "Label1";
            lbl_Calendrier.Visible = false;
            // 
            // btn_Calendrier
            // 
            btn_Calendrier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.cal_calendrier16;
            btn_Calendrier.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btn_Calendrier.Location = new System.Drawing.Point(299, 294);
            btn_Calendrier.Name = "btn_Calendrier";
            btn_Calendrier.Size = new System.Drawing.Size(97, 23);
            btn_Calendrier.TabIndex = 1023;
            btn_Calendrier.Text = "Disponibilités";
            btn_Calendrier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btn_Calendrier.UseVisualStyleBackColor = true;
            btn_Calendrier.Visible = false;
            // 
            // vsl_Line_Calendrier
            // 
            vsl_Line_Calendrier.ForeColor = System.Drawing.Color.CornflowerBlue;
            vsl_Line_Calendrier.Location = new System.Drawing.Point(7, 270);
            vsl_Line_Calendrier.Name = "vsl_Line_Calendrier";
            vsl_Line_Calendrier.Size = new System.Drawing.Size(399, 23);
            vsl_Line_Calendrier.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            vsl_Line_Calendrier.TabIndex = 1026;
            vsl_Line_Calendrier.TabStop = false;
            vsl_Line_Calendrier.Text = "calendrier faction";
            // 
            // txt_Identifiant
            // 
            txt_Identifiant.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txt_Identifiant.Autoscaling = true;
            txt_Identifiant.BoxWidth = 40;
            txt_Identifiant.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            txt_Identifiant.LabelText = "Identifiant";
            txt_Identifiant.Location = new System.Drawing.Point(12, 9);
            txt_Identifiant.Margin = new System.Windows.Forms.Padding(0);
            txt_Identifiant.Name = "txt_Identifiant";
            txt_Identifiant.ReadOnly = true;
            txt_Identifiant.ShowTooltipOnText = true;
            txt_Identifiant.Size = new System.Drawing.Size(205, 20);
            txt_Identifiant.TabIndex = 1027;
            txt_Identifiant.TextAlign = HorizontalAlignment.Right;
            txt_Identifiant.ToolTipLButton = "";
            txt_Identifiant.ToolTipRButton = "";
            txt_Identifiant.ToolTipRButton2 = "";
            // 
            // frmDetailRessourcesSecondaires
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(414, 361);
            Controls.Add(txt_Identifiant);
            Controls.Add(vsl_Line_Calendrier);
            Controls.Add(cbo_interval);
            Controls.Add(lbl_Calendrier);
            Controls.Add(btn_Calendrier);
            Controls.Add(txt_nuit);
            Controls.Add(chk_nuit);
            Controls.Add(txt_aprem);
            Controls.Add(chk_aprem);
            Controls.Add(txt_matin);
            Controls.Add(chk_matin);
            Controls.Add(VsLine1);
            Controls.Add(txt_journee);
            Controls.Add(chk_journee);
            Controls.Add(vsl_Line_Faction);
            Controls.Add(cbo_Famille);
            Controls.Add(txt_Couleur);
            Controls.Add(txt_Lib);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmDetailRessourcesSecondaires";
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(txt_Lib, 0);
            Controls.SetChildIndex(txt_Couleur, 0);
            Controls.SetChildIndex(cbo_Famille, 0);
            Controls.SetChildIndex(vsl_Line_Faction, 0);
            Controls.SetChildIndex(chk_journee, 0);
            Controls.SetChildIndex(txt_journee, 0);
            Controls.SetChildIndex(VsLine1, 0);
            Controls.SetChildIndex(chk_matin, 0);
            Controls.SetChildIndex(txt_matin, 0);
            Controls.SetChildIndex(chk_aprem, 0);
            Controls.SetChildIndex(txt_aprem, 0);
            Controls.SetChildIndex(chk_nuit, 0);
            Controls.SetChildIndex(txt_nuit, 0);
            Controls.SetChildIndex(btn_Calendrier, 0);
            Controls.SetChildIndex(lbl_Calendrier, 0);
            Controls.SetChildIndex(cbo_interval, 0);
            Controls.SetChildIndex(vsl_Line_Calendrier, 0);
            Controls.SetChildIndex(txt_Identifiant, 0);
            pan_Bas.ResumeLayout(false);
            Disposed += new EventHandler(frmListe_Ress_Sec_Disposed);
            ResumeLayout(false);
            PerformLayout();
        }

        internal CalreVo.Controls.VSTextBox txt_Lib;
        internal CalreVo.Controls.VSTextBox txt_Couleur;
        internal CalreVo.Controls.VSComboBox cbo_Famille;
        internal CalreVo.Controls.VSLine vsl_Line_Faction;
        internal CalreVo.Controls.VSTextBox txt_nuit;
        internal CalreVo.Controls.VSCheckBox chk_nuit;
        internal CalreVo.Controls.VSTextBox txt_aprem;
        internal CalreVo.Controls.VSCheckBox chk_aprem;
        internal CalreVo.Controls.VSTextBox txt_matin;
        internal CalreVo.Controls.VSCheckBox chk_matin;
        internal CalreVo.Controls.VSLine VsLine1;
        internal CalreVo.Controls.VSTextBox txt_journee;
        internal CalreVo.Controls.VSCheckBox chk_journee;
        internal CalreVo.Controls.VSComboBox cbo_interval;
        internal System.Windows.Forms.Label lbl_Calendrier;
        internal System.Windows.Forms.Button btn_Calendrier;
        internal CalreVo.Controls.VSLine vsl_Line_Calendrier;
        internal CalreVo.Controls.VSTextBox txt_Identifiant;
    }
}
