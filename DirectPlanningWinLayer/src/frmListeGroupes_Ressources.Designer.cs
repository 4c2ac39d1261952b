namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmListeGroupes_Ressources : frmAdvListeRoot
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListeGroupes_Ressources));
            pan_Bas.SuspendLayout();
            gri_Liste.BeginInit();
            SuspendLayout();
            pan_Bas.Location = new System.Drawing.Point(0, 554);
            pan_Bas.Size = new System.Drawing.Size(634, 36);
            pan_Bas.TabIndex = 0;
            btn_Fermer.Location = new System.Drawing.Point(603, 7);
            grf_Liste.BtnVisible = true;
            grf_Liste.Size = new System.Drawing.Size(634, 24);
            gri_Liste.Size = new System.Drawing.Size(634, 473);
            pnl_Filtres.Size = new System.Drawing.Size(634, 30);
            btn_Selectionner.Location = new System.Drawing.Point(516, 7);
            Affiche_Bouton_Colonnes = true;
            Affiche_Bouton_Couleur = true;
            Affiche_Bouton_Recherche_Taches = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            ClientSize = new System.Drawing.Size(634, 612);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmListeGroupes_Ressources";
            ShowIcon = true;
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(pnl_Filtres, 0);
            Controls.SetChildIndex(grf_Liste, 0);
            Controls.SetChildIndex(gri_Liste, 0);
            pan_Bas.ResumeLayout(false);
            gri_Liste.EndInit();
            FormClosing += frmListeGroupes_Ressources_Closing;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
