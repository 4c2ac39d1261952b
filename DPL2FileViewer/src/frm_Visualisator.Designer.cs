namespace DPL2_File_Viewer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frm_Visualisator : System.Windows.Forms.Form
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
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

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Visualisator));

            pnl_Planning = new global::System.Windows.Forms.Panel();
            ctlTabControl = new CalreVo.Controls.VSCustomTabControl();
            pnl_Information = new global::System.Windows.Forms.Panel();
            lbl_Informations = new System.Windows.Forms.Label();
            cbo_Table = new CalreVo.Controls.VSComboBox();
            cbo_Table.SelectedIndexChanged += new System.EventHandler(this.cbo_Table_SelectedIndexChanged);
            txt_Fichier = new CalreVo.Controls.VSTextBox();
            txt_Fichier.RightButtonClick += new System.EventHandler(this.txt_Fichier_RightButtonClick);
            txt_Fichier.RightButton2Click += new System.EventHandler(this.txt_Fichier_RightButton2Click);
            txt_Fichier.LeftButtonClick += new System.EventHandler(this.txt_Fichier_LeftButtonClick);
            pnl_Fichier = new global::System.Windows.Forms.Panel();
            btn_Analyser = new global::System.Windows.Forms.Button();
            btn_Analyser.Click += new System.EventHandler(this.btn_Analyser_Click);
            btn_Enregistrer = new global::System.Windows.Forms.Button();
            btn_Enregistrer.Click += new System.EventHandler(this.btn_Enregistrer_Click);
            btn_Charger = new global::System.Windows.Forms.Button();
            btn_Charger.Click += new System.EventHandler(this.btn_Charger_Click);
            pnl_Planning.SuspendLayout();
            pnl_Information.SuspendLayout();
            pnl_Fichier.SuspendLayout();
            SuspendLayout();
            // 
            // pnl_Planning
            // 
            pnl_Planning.Controls.Add(ctlTabControl);
            pnl_Planning.Controls.Add(pnl_Information);
            pnl_Planning.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Planning.Location = new System.Drawing.Point(0, 42);
            pnl_Planning.Name = "pnl_Planning";
            pnl_Planning.Size = new System.Drawing.Size(1012, 435);
            pnl_Planning.TabIndex = 3;
            // 
            // ctlTabControl
            // 
            ctlTabControl.ColorTabManager = CalreVo.Controls.VSCustomTabControl.eTabColorManager.Custom;
            ctlTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            ctlTabControl.Location = new System.Drawing.Point(0, 30);
            ctlTabControl.Name = "ctlTabControl";
            ctlTabControl.Padding = new System.Drawing.Point(9, 0);
            ctlTabControl.SelectedIndex = 0;
            ctlTabControl.Size = new System.Drawing.Size(1012, 405);
            ctlTabControl.TabIndex = 1;
            ctlTabControl.TabStyle = CalreVo.Controls.VSCustomTabControl.eTabStyle.Softness;
            // 
            // pnl_Information
            // 
            pnl_Information.Controls.Add(lbl_Informations);
            pnl_Information.Controls.Add(cbo_Table);
            pnl_Information.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Information.Location = new System.Drawing.Point(0, 0);
            pnl_Information.Name = "pnl_Information";
            pnl_Information.Size = new System.Drawing.Size(1012, 30);
            pnl_Information.TabIndex = 0;
            // 
            // lbl_Informations
            // 
            lbl_Informations.AutoSize = true;
            lbl_Informations.Location = new System.Drawing.Point(659, 11);
            lbl_Informations.Name = "lbl_Informations";
            lbl_Informations.Size = new System.Drawing.Size(0, 13);
            lbl_Informations.TabIndex = 1;
            // 
            // cbo_Table
            // 
            cbo_Table.BoxWidth = 300;
            cbo_Table.DropDownHeight = 106;
            cbo_Table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbo_Table.DropDownWidth = 200;
            cbo_Table.ImageList = null;
            cbo_Table.Item0ForeColor = System.Drawing.Color.Blue;
            cbo_Table.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.Standard;
            cbo_Table.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cbo_Table.LabelText = "Table visualisée";
            cbo_Table.Location = new System.Drawing.Point(12, 3);
            cbo_Table.Name = "cbo_Table";
            cbo_Table.Size = new System.Drawing.Size(591, 21);
            cbo_Table.TabIndex = 0;
            // 
            // txt_Fichier
            // 
            txt_Fichier.Autoscaling = true;
            txt_Fichier.BoxWidth = 400;
            txt_Fichier.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            txt_Fichier.LabelText = "Fichier à inspecter";
            txt_Fichier.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Fichier.LbtnImage");
            txt_Fichier.LbtnVisible = true;
            txt_Fichier.Location = new System.Drawing.Point(12, 12);
            txt_Fichier.Name = "txt_Fichier";
            txt_Fichier.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Fichier.RbtnImage");
            txt_Fichier.RbtnVisible = true;
            txt_Fichier.ShowTooltipOnText = true;
            txt_Fichier.Size = new System.Drawing.Size(710, 20);
            txt_Fichier.TabIndex = 0;
            txt_Fichier.ToolTipLButton = "";
            txt_Fichier.ToolTipRButton = "";
            txt_Fichier.ToolTipRButton2 = "";
            // 
            // pnl_Fichier
            // 
            pnl_Fichier.Controls.Add(btn_Analyser);
            pnl_Fichier.Controls.Add(btn_Enregistrer);
            pnl_Fichier.Controls.Add(txt_Fichier);
            pnl_Fichier.Controls.Add(btn_Charger);
            pnl_Fichier.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Fichier.Location = new System.Drawing.Point(0, 0);
            pnl_Fichier.Name = "pnl_Fichier";
            pnl_Fichier.Size = new System.Drawing.Size(1012, 42);
            pnl_Fichier.TabIndex = 2;
            // 
            // btn_Analyser
            // 
            btn_Analyser.Location = new System.Drawing.Point(890, 9);
            btn_Analyser.Name = "btn_Analyser";
            btn_Analyser.Size = new System.Drawing.Size(75, 23);
            btn_Analyser.TabIndex = 3;
            btn_Analyser.Text = "Analyser";
            btn_Analyser.UseVisualStyleBackColor = true;
            // 
            // btn_Enregistrer
            // 
            btn_Enregistrer.Enabled = false;
            btn_Enregistrer.Location = new System.Drawing.Point(809, 9);
            btn_Enregistrer.Name = "btn_Enregistrer";
            btn_Enregistrer.Size = new System.Drawing.Size(75, 23);
            btn_Enregistrer.TabIndex = 2;
            btn_Enregistrer.Text = "Enregistrer";
            btn_Enregistrer.UseVisualStyleBackColor = true;
            // 
            // btn_Charger
            // 
            btn_Charger.Enabled = false;
            btn_Charger.Location = new System.Drawing.Point(728, 9);
            btn_Charger.Name = "btn_Charger";
            btn_Charger.Size = new System.Drawing.Size(75, 23);
            btn_Charger.TabIndex = 1;
            btn_Charger.Text = "Charger";
            btn_Charger.UseVisualStyleBackColor = true;
            // 
            // frm_Visualisator
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1012, 477);
            Controls.Add(pnl_Planning);
            Controls.Add(pnl_Fichier);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frm_Visualisator";
            Text = "Visualisateur de fichier DirectPlanning";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            pnl_Planning.ResumeLayout(false);
            pnl_Information.ResumeLayout(false);
            pnl_Information.PerformLayout();
            pnl_Fichier.ResumeLayout(false);
            ResumeLayout(false);
        }

        internal System.Windows.Forms.Panel pnl_Planning;
        internal System.Windows.Forms.Panel pnl_Information;
        internal CalreVo.Controls.VSTextBox txt_Fichier;
        internal System.Windows.Forms.Panel pnl_Fichier;
        internal CalreVo.Controls.VSCustomTabControl ctlTabControl;
        internal CalreVo.Controls.VSComboBox cbo_Table;
        internal System.Windows.Forms.Button btn_Enregistrer;
        internal System.Windows.Forms.Button btn_Charger;
        internal System.Windows.Forms.Label lbl_Informations;
        internal System.Windows.Forms.Button btn_Analyser;
    }
}
