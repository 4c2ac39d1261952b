namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmSelectionCopieVers : System.Windows.Forms.Form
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

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_OK.Click += new System.EventHandler(btn_OK_Click);
            this.btn_Annuler = new System.Windows.Forms.Button();
            this.btn_Annuler.Click += new System.EventHandler(btn_Annuler_Click);
            this.pnl_Gauche = new System.Windows.Forms.Panel();
            this.pnl_TopGauche = new System.Windows.Forms.Panel();
            this.lbl_Titre_Machines = new System.Windows.Forms.Label();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.pnl_Droit = new System.Windows.Forms.Panel();
            this.flp_Options = new System.Windows.Forms.FlowLayoutPanel();
            this.chk_Semaine_Annuelle = new CalreVo.Controls.VSCheckBox();
            this.chk_Semaine_Annuelle.CheckedChanged += new System.EventHandler(chk_Semaine_Annuelle_CheckedChanged);
            this.chk_Semaine_Hebdo = new CalreVo.Controls.VSCheckBox();
            this.chk_Semaine_Hebdo.CheckedChanged += new System.EventHandler(chk_Semaine_Hebdo_CheckedChanged);
            this.chk_Horaires_Jours_Imposes = new CalreVo.Controls.VSCheckBox();
            this.chk_Horaires_Jours_Imposes.CheckedChanged += new System.EventHandler(chk_Horaires_Jours_Imposes_CheckedChanged);
            this.chk_Jour_Feries = new CalreVo.Controls.VSCheckBox();
            this.chk_Jour_Feries.CheckedChanged += new System.EventHandler(chk_Jour_Feries_CheckedChanged);
            this.pnl_TopDroit = new System.Windows.Forms.Panel();
            this.lbl_Titre_Options = new System.Windows.Forms.Label();
            this.trv_List = new CalreVo.Controls.VSTriStateTreeview();
            this.trv_List.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(trv_List_AfterCheck);
            this.chk_ToutesMachines = new CalreVo.Controls.VSCheckBox();
            this.chk_ToutesMachines.CheckedChanged += new System.EventHandler(chk_ToutesMachines_CheckedChanged);
            this.pnl_Gauche.SuspendLayout();
            this.pnl_TopGauche.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.pnl_Droit.SuspendLayout();
            this.flp_Options.SuspendLayout();
            this.pnl_TopDroit.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(771, 9);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 12;
            this.btn_OK.Text = "OK x";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Location = new System.Drawing.Point(852, 9);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
            this.btn_Annuler.TabIndex = 11;
            this.btn_Annuler.Text = "Annuler x";
            this.btn_Annuler.UseVisualStyleBackColor = true;
            // 
            // pnl_Gauche
            // 
            this.pnl_Gauche.Controls.Add(this.pnl_TopGauche);
            this.pnl_Gauche.Controls.Add(this.trv_List);
            this.pnl_Gauche.Controls.Add(this.chk_ToutesMachines);
            this.pnl_Gauche.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Gauche.Location = new System.Drawing.Point(0, 0);
            this.pnl_Gauche.Name = "pnl_Gauche";
            this.pnl_Gauche.Size = new System.Drawing.Size(448, 326);
            this.pnl_Gauche.TabIndex = 13;
            // 
            // pnl_TopGauche
            // 
            this.pnl_TopGauche.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnl_TopGauche.Controls.Add(this.lbl_Titre_Machines);
            this.pnl_TopGauche.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_TopGauche.Location = new System.Drawing.Point(0, 0);
            this.pnl_TopGauche.Name = "pnl_TopGauche";
            this.pnl_TopGauche.Size = new System.Drawing.Size(448, 38);
            this.pnl_TopGauche.TabIndex = 14;
            // 
            // lbl_Titre_Machines
            // 
            this.lbl_Titre_Machines.AutoSize = true;
            this.lbl_Titre_Machines.Location = new System.Drawing.Point(12, 9);
            this.lbl_Titre_Machines.Name = "lbl_Titre_Machines";
            this.lbl_Titre_Machines.Size = new System.Drawing.Size(243, 13);
            this.lbl_Titre_Machines.TabIndex = 12;
            this.lbl_Titre_Machines.Text = "Afficher les calendriers des machines suivantes : x";
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.btn_OK);
            this.Panel2.Controls.Add(this.btn_Annuler);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel2.Location = new System.Drawing.Point(0, 326);
            this.Panel2.Name = "pnlLisere";
            this.Panel2.Size = new System.Drawing.Size(939, 44);
            this.Panel2.TabIndex = 14;
            // 
            // pnl_Droit
            // 
            this.pnl_Droit.Controls.Add(this.flp_Options);
            this.pnl_Droit.Controls.Add(this.pnl_TopDroit);
            this.pnl_Droit.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Droit.Location = new System.Drawing.Point(447, 0);
            this.pnl_Droit.Name = "pnl_Droit";
            this.pnl_Droit.Size = new System.Drawing.Size(492, 326);
            this.pnl_Droit.TabIndex = 15;
            // 
            // flp_Options
            // 
            this.flp_Options.Controls.Add(this.chk_Semaine_Annuelle);
            this.flp_Options.Controls.Add(this.chk_Semaine_Hebdo);
            this.flp_Options.Controls.Add(this.chk_Horaires_Jours_Imposes);
            this.flp_Options.Controls.Add(this.chk_Jour_Feries);
            this.flp_Options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Options.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Options.Location = new System.Drawing.Point(0, 38);
            this.flp_Options.Name = "flp_Options";
            this.flp_Options.Padding = new System.Windows.Forms.Padding(0, 28, 0, 0);
            this.flp_Options.Size = new System.Drawing.Size(492, 288);
            this.flp_Options.TabIndex = 16;
            // 
            // chk_Semaine_Annuelle
            // 
            this.chk_Semaine_Annuelle.ImageList = null;
            this.chk_Semaine_Annuelle.Location = new System.Drawing.Point(3, 31);
            this.chk_Semaine_Annuelle.Name = "chk_Semaine_Annuelle";
            this.chk_Semaine_Annuelle.Size = new System.Drawing.Size(477, 20);
            this.chk_Semaine_Annuelle.TabIndex = 0;
            // 
            // chk_Semaine_Hebdo
            // 
            this.chk_Semaine_Hebdo.ImageList = null;
            this.chk_Semaine_Hebdo.Location = new System.Drawing.Point(3, 57);
            this.chk_Semaine_Hebdo.Name = "chk_Semaine_Hebdo";
            this.chk_Semaine_Hebdo.Size = new System.Drawing.Size(477, 20);
            this.chk_Semaine_Hebdo.TabIndex = 1;
            // 
            // chk_Horaires_Jours_Imposes
            // 
            this.chk_Horaires_Jours_Imposes.ImageList = null;
            this.chk_Horaires_Jours_Imposes.Location = new System.Drawing.Point(3, 83);
            this.chk_Horaires_Jours_Imposes.Name = "chk_Horaires_Jours_Imposes";
            this.chk_Horaires_Jours_Imposes.Size = new System.Drawing.Size(477, 20);
            this.chk_Horaires_Jours_Imposes.TabIndex = 2;
            // 
            // chk_Jour_Feries
            // 
            this.chk_Jour_Feries.ImageList = null;
            this.chk_Jour_Feries.Location = new System.Drawing.Point(3, 109);
            this.chk_Jour_Feries.Name = "chk_Jour_Feries";
            this.chk_Jour_Feries.Size = new System.Drawing.Size(477, 20);
            this.chk_Jour_Feries.TabIndex = 3;
            // 
            // pnl_TopDroit
            // 
            this.pnl_TopDroit.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnl_TopDroit.Controls.Add(this.lbl_Titre_Options);
            this.pnl_TopDroit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_TopDroit.Location = new System.Drawing.Point(0, 0);
            this.pnl_TopDroit.Name = "pnl_TopDroit";
            this.pnl_TopDroit.Size = new System.Drawing.Size(492, 38);
            this.pnl_TopDroit.TabIndex = 15;
            // 
            // lbl_Titre_Options
            // 
            this.lbl_Titre_Options.AutoSize = true;
            this.lbl_Titre_Options.Location = new System.Drawing.Point(7, 9);
            this.lbl_Titre_Options.Name = "lbl_Titre_Options";
            this.lbl_Titre_Options.Size = new System.Drawing.Size(243, 13);
            this.lbl_Titre_Options.TabIndex = 12;
            this.lbl_Titre_Options.Text = "Afficher les calendriers des machines suivantes : x";
            // 
            // trv_List
            // 
            this.trv_List.ImageIndex = 1;
            this.trv_List.Location = new System.Drawing.Point(6, 70);
            this.trv_List.Name = "trv_List";
            this.trv_List.SelectedImageIndex = 1;
            this.trv_List.Size = new System.Drawing.Size(435, 250);
            this.trv_List.TabIndex = 13;
            // 
            // chk_ToutesMachines
            // 
            this.chk_ToutesMachines.ImageList = null;
            this.chk_ToutesMachines.LabelText = "Toutes les machines";
            this.chk_ToutesMachines.Location = new System.Drawing.Point(6, 44);
            this.chk_ToutesMachines.Name = "chk_ToutesMachines";
            this.chk_ToutesMachines.Size = new System.Drawing.Size(300, 20);
            this.chk_ToutesMachines.TabIndex = 12;
            // 
            // frmSelectionCopieVers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(939, 370);
            this.Controls.Add(this.pnl_Droit);
            this.Controls.Add(this.pnl_Gauche);
            this.Controls.Add(this.Panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectionCopieVers";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmSelectionCopieVers";
            this.pnl_Gauche.ResumeLayout(false);
            this.pnl_TopGauche.ResumeLayout(false);
            this.pnl_TopGauche.PerformLayout();
            this.Panel2.ResumeLayout(false);
            this.pnl_Droit.ResumeLayout(false);
            this.flp_Options.ResumeLayout(false);
            this.pnl_TopDroit.ResumeLayout(false);
            this.pnl_TopDroit.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Button btn_OK;
        internal System.Windows.Forms.Button btn_Annuler;
        internal System.Windows.Forms.Panel pnl_Gauche;
        internal CalreVo.Controls.VSTriStateTreeview trv_List;
        internal CalreVo.Controls.VSCheckBox chk_ToutesMachines;
        internal System.Windows.Forms.Panel Panel2;
        internal System.Windows.Forms.Panel pnl_TopGauche;
        internal System.Windows.Forms.Label lbl_Titre_Machines;
        internal System.Windows.Forms.Panel pnl_Droit;
        internal System.Windows.Forms.Panel pnl_TopDroit;
        internal System.Windows.Forms.Label lbl_Titre_Options;
        internal System.Windows.Forms.FlowLayoutPanel flp_Options;
        internal CalreVo.Controls.VSCheckBox chk_Semaine_Annuelle;
        internal CalreVo.Controls.VSCheckBox chk_Semaine_Hebdo;
        internal CalreVo.Controls.VSCheckBox chk_Horaires_Jours_Imposes;
        internal CalreVo.Controls.VSCheckBox chk_Jour_Feries;
    }
}
