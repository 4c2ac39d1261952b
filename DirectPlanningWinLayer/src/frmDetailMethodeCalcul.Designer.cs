namespace DirectPlanning.WinLayer
{
    partial class frmDetailMethodeCalcul
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        internal System.Windows.Forms.Label lbl_Libelle;
        internal System.Windows.Forms.TextBox txt_Libelle;
        internal System.Windows.Forms.CheckBox chk_Actif;
        internal System.Windows.Forms.Label lbl_Contexte;
        internal System.Windows.Forms.ComboBox cbo_Contexte;
        internal System.Windows.Forms.Label lbl_Type_Retour;
        internal System.Windows.Forms.ComboBox cbo_Type_Retour;
        internal Calrevo.Controls.VSScriptEditor SE;
        internal System.Windows.Forms.Button btn_Tester;
        internal System.Windows.Forms.Button btn_Erreurs_Execution;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailMethodeCalcul));
            this.lbl_Libelle = new System.Windows.Forms.Label();
            this.txt_Libelle = new System.Windows.Forms.TextBox();
            this.chk_Actif = new System.Windows.Forms.CheckBox();
            this.lbl_Contexte = new System.Windows.Forms.Label();
            this.cbo_Contexte = new System.Windows.Forms.ComboBox();
            this.lbl_Type_Retour = new System.Windows.Forms.Label();
            this.cbo_Type_Retour = new System.Windows.Forms.ComboBox();
            this.SE = new Calrevo.Controls.VSScriptEditor();
            this.btn_Tester = new System.Windows.Forms.Button();
            this.btn_Erreurs_Execution = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Libelle
            // 
            this.lbl_Libelle.Location = new System.Drawing.Point(12, 15);
            this.lbl_Libelle.Name = "lbl_Libelle";
            this.lbl_Libelle.Size = new System.Drawing.Size(110, 20);
            this.lbl_Libelle.Text = "Nom";
            // 
            // txt_Libelle
            // 
            this.txt_Libelle.Location = new System.Drawing.Point(128, 12);
            this.txt_Libelle.MaxLength = 100;
            this.txt_Libelle.Name = "txt_Libelle";
            this.txt_Libelle.Size = new System.Drawing.Size(330, 20);
            this.txt_Libelle.TabIndex = 0;
            // 
            // chk_Actif
            // 
            this.chk_Actif.Location = new System.Drawing.Point(480, 12);
            this.chk_Actif.Name = "chk_Actif";
            this.chk_Actif.Size = new System.Drawing.Size(120, 20);
            this.chk_Actif.TabIndex = 1;
            this.chk_Actif.Text = "Active";
            // 
            // lbl_Contexte
            // 
            this.lbl_Contexte.Location = new System.Drawing.Point(12, 43);
            this.lbl_Contexte.Name = "lbl_Contexte";
            this.lbl_Contexte.Size = new System.Drawing.Size(110, 20);
            this.lbl_Contexte.Text = "Contexte";
            // 
            // cbo_Contexte
            // 
            this.cbo_Contexte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Contexte.Location = new System.Drawing.Point(128, 40);
            this.cbo_Contexte.Name = "cbo_Contexte";
            this.cbo_Contexte.Size = new System.Drawing.Size(150, 21);
            this.cbo_Contexte.TabIndex = 2;
            // 
            // lbl_Type_Retour
            // 
            this.lbl_Type_Retour.Location = new System.Drawing.Point(300, 43);
            this.lbl_Type_Retour.Name = "lbl_Type_Retour";
            this.lbl_Type_Retour.Size = new System.Drawing.Size(100, 20);
            this.lbl_Type_Retour.Text = "Type de retour";
            // 
            // cbo_Type_Retour
            // 
            this.cbo_Type_Retour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Type_Retour.Location = new System.Drawing.Point(406, 40);
            this.cbo_Type_Retour.Name = "cbo_Type_Retour";
            this.cbo_Type_Retour.Size = new System.Drawing.Size(150, 21);
            this.cbo_Type_Retour.TabIndex = 3;
            // 
            // SE
            // 
            this.SE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SE.Location = new System.Drawing.Point(12, 72);
            this.SE.Name = "SE";
            this.SE.Size = new System.Drawing.Size(760, 400);
            this.SE.TabIndex = 4;
            // 
            // btn_Tester
            // 
            this.btn_Tester.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Tester.Location = new System.Drawing.Point(12, 480);
            this.btn_Tester.Name = "btn_Tester";
            this.btn_Tester.Size = new System.Drawing.Size(150, 23);
            this.btn_Tester.TabIndex = 5;
            this.btn_Tester.Text = "Tester le code";
            this.btn_Tester.Click += new System.EventHandler(this.btn_Tester_Click);
            // 
            // btn_Erreurs_Execution
            // 
            this.btn_Erreurs_Execution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Erreurs_Execution.Location = new System.Drawing.Point(170, 480);
            this.btn_Erreurs_Execution.Name = "btn_Erreurs_Execution";
            this.btn_Erreurs_Execution.Size = new System.Drawing.Size(180, 23);
            this.btn_Erreurs_Execution.TabIndex = 6;
            this.btn_Erreurs_Execution.Text = "Erreurs d'exécution";
            this.btn_Erreurs_Execution.Click += new System.EventHandler(this.btn_Erreurs_Execution_Click);
            // 
            // frmDetailMethodeCalcul
            // 
            this.ClientSize = new System.Drawing.Size(784, 548);
            this.Controls.Add(this.lbl_Libelle);
            this.Controls.Add(this.txt_Libelle);
            this.Controls.Add(this.chk_Actif);
            this.Controls.Add(this.lbl_Contexte);
            this.Controls.Add(this.cbo_Contexte);
            this.Controls.Add(this.lbl_Type_Retour);
            this.Controls.Add(this.cbo_Type_Retour);
            this.Controls.Add(this.SE);
            this.Controls.Add(this.btn_Tester);
            this.Controls.Add(this.btn_Erreurs_Execution);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "frmDetailMethodeCalcul";
            this.Text = "Formule programmable";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
