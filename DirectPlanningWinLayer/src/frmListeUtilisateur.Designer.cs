namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmListeUtilisateur : frmAdvListeRoot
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListeUtilisateur));
            pan_Bas.SuspendLayout();
            gri_Liste.BeginInit();
            SuspendLayout();
            pan_Bas.Location = new System.Drawing.Point(0, 550);
            pan_Bas.Size = new System.Drawing.Size(634, 36);
            btn_Fermer.Location = new System.Drawing.Point(576, 7);
            grf_Liste.BtnVisible = true;
            grf_Liste.Location = new System.Drawing.Point(0, 61);
            grf_Liste.Size = new System.Drawing.Size(634, 24);
            gri_Liste.Location = new System.Drawing.Point(0, 85);
            gri_Liste.Size = new System.Drawing.Size(634, 465);
            pnl_Filtres.Location = new System.Drawing.Point(0, 31);
            pnl_Filtres.Size = new System.Drawing.Size(634, 30);
            btn_Selectionner.Location = new System.Drawing.Point(489, 7);
            Affiche_Bouton_Colonnes = true;
            Affiche_Bouton_Couleur = true;
            Affiche_Bouton_Recherche_Taches = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            ClientSize = new System.Drawing.Size(634, 612);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(600, 360);
            Name = "frmListeUtilisateur";
            ShowIcon = true;
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(pnl_Filtres, 0);
            Controls.SetChildIndex(grf_Liste, 0);
            Controls.SetChildIndex(gri_Liste, 0);
            pan_Bas.ResumeLayout(false);
            gri_Liste.EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
