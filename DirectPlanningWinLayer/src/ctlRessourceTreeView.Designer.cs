namespace DirectPlanning.WinLayer
{
    partial class ctlRessourceTreeView
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.grp_Choix = new System.Windows.Forms.GroupBox();
            this.FlowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.opt_Global = new System.Windows.Forms.RadioButton();
            this.opt_Global.CheckedChanged += new System.EventHandler(this.opt_global_CheckedChanged);
            this.opt_GroupeRessource = new System.Windows.Forms.RadioButton();
            this.opt_GroupeRessource.CheckedChanged += new System.EventHandler(this.opt_GroupeRessource_CheckedChanged);
            this.opt_Ressource = new System.Windows.Forms.RadioButton();
            this.opt_Ressource.CheckedChanged += new System.EventHandler(this.opt_Ressource_CheckedChanged);
            this.tvw_Select = new CalreVo.Controls.VSTriStateTreeview();
            this.tvw_Select.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvw_Select_AfterCheck);
            this.pan_Haut = new System.Windows.Forms.Panel();
            this.grp_Choix.SuspendLayout();
            this.FlowLayoutPanel1.SuspendLayout();
            this.pan_Haut.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_Choix
            // 
            this.grp_Choix.Controls.Add(this.FlowLayoutPanel1);
            this.grp_Choix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Choix.Location = new System.Drawing.Point(0, 0);
            this.grp_Choix.Name = "grp_Choix";
            this.grp_Choix.Size = new System.Drawing.Size(289, 99);
            this.grp_Choix.TabIndex = 0;
            this.grp_Choix.TabStop = false;
            this.grp_Choix.Text = "xxx";
            // 
            // FlowLayoutPanel1
            // 
            this.FlowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.FlowLayoutPanel1.Controls.Add(this.opt_Global);
            this.FlowLayoutPanel1.Controls.Add(this.opt_GroupeRessource);
            this.FlowLayoutPanel1.Controls.Add(this.opt_Ressource);
            this.FlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FlowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.FlowLayoutPanel1.Name = "FlowLayoutPanel1";
            this.FlowLayoutPanel1.Size = new System.Drawing.Size(283, 80);
            this.FlowLayoutPanel1.TabIndex = 0;
            // 
            // opt_Global
            // 
            this.opt_Global.AutoSize = true;
            this.opt_Global.Location = new System.Drawing.Point(3, 3);
            this.opt_Global.Name = "opt_Global";
            this.opt_Global.Size = new System.Drawing.Size(40, 17);
            this.opt_Global.TabIndex = 0;
            this.opt_Global.TabStop = true;
            this.opt_Global.Text = "xxx";
            this.opt_Global.UseVisualStyleBackColor = true;
            // 
            // opt_GroupeRessource
            // 
            this.opt_GroupeRessource.AutoSize = true;
            this.opt_GroupeRessource.Location = new System.Drawing.Point(3, 26);
            this.opt_GroupeRessource.Name = "opt_GroupeRessource";
            this.opt_GroupeRessource.Size = new System.Drawing.Size(40, 17);
            this.opt_GroupeRessource.TabIndex = 1;
            this.opt_GroupeRessource.TabStop = true;
            this.opt_GroupeRessource.Text = "xxx";
            this.opt_GroupeRessource.UseVisualStyleBackColor = true;
            // 
            // opt_Ressource
            // 
            this.opt_Ressource.AutoSize = true;
            this.opt_Ressource.Location = new System.Drawing.Point(3, 49);
            this.opt_Ressource.Name = "opt_Ressource";
            this.opt_Ressource.Size = new System.Drawing.Size(40, 17);
            this.opt_Ressource.TabIndex = 2;
            this.opt_Ressource.TabStop = true;
            this.opt_Ressource.Text = "xxx";
            this.opt_Ressource.UseVisualStyleBackColor = true;
            // 
            // tvw_Select
            // 
            this.tvw_Select.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvw_Select.ImageIndex = 1;
            this.tvw_Select.Location = new System.Drawing.Point(0, 99);
            this.tvw_Select.Name = "tvw_Select";
            this.tvw_Select.SelectedImageIndex = 1;
            this.tvw_Select.Size = new System.Drawing.Size(289, 112);
            this.tvw_Select.TabIndex = 5;
            // 
            // pan_Haut
            // 
            this.pan_Haut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.pan_Haut.Controls.Add(this.grp_Choix);
            this.pan_Haut.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_Haut.Location = new System.Drawing.Point(0, 0);
            this.pan_Haut.Name = "pan_Haut";
            this.pan_Haut.Size = new System.Drawing.Size(289, 99);
            this.pan_Haut.TabIndex = 0;
            // 
            // ctlRessourceTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvw_Select);
            this.Controls.Add(this.pan_Haut);
            this.Name = "ctlRessourceTreeView";
            this.Size = new System.Drawing.Size(289, 211);
            this.grp_Choix.ResumeLayout(false);
            this.FlowLayoutPanel1.ResumeLayout(false);
            this.FlowLayoutPanel1.PerformLayout();
            this.pan_Haut.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox grp_Choix;
        internal System.Windows.Forms.FlowLayoutPanel FlowLayoutPanel1;
        internal System.Windows.Forms.RadioButton opt_Global;
        internal System.Windows.Forms.RadioButton opt_GroupeRessource;
        internal System.Windows.Forms.RadioButton opt_Ressource;
        internal CalreVo.Controls.VSTriStateTreeview tvw_Select;
        internal System.Windows.Forms.Panel pan_Haut;
    }
}
