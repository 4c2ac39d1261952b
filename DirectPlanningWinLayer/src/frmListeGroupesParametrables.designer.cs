namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public partial class frmListeGroupesParametrables
    {
        private System.ComponentModel.IContainer components = null;
        private claPaletteDP _oPalette;
        private claGanttAffichage _oAffichageActif;
        private string _FiltreListe;
        private string _ColumnName_Code;
        private int _IdxColCodeInterne;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListeGroupesParametrables));
            pan_Bas.SuspendLayout();
            gri_Liste.BeginInit();
            SuspendLayout();
            // 
            // pan_Bas
            // 
            pan_Bas.Location = new System.Drawing.Point(0, 387);
            pan_Bas.Size = new System.Drawing.Size(583, 36);
            // 
            // btn_Fermer
            // 
            btn_Fermer.Location = new System.Drawing.Point(499, 6);
            // 
            // grf_Liste
            // 
            grf_Liste.BtnVisible = true;
            grf_Liste.Location = new System.Drawing.Point(0, 31);
            grf_Liste.Size = new System.Drawing.Size(583, 24);
            // 
            // gri_Liste
            // 
            gri_Liste.Location = new System.Drawing.Point(0, 55);
            gri_Liste.Size = new System.Drawing.Size(583, 332);
            // 
            // frmListeGroupesParametrables
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(583, 449);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "frmListeGroupesParametrables";
            ShowIcon = true;
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(grf_Liste, 0);
            Controls.SetChildIndex(gri_Liste, 0);
            pan_Bas.ResumeLayout(false);
            gri_Liste.EndInit();
            Activated += new System.EventHandler(frmListeGroupesParametrables_Activated);
            ResumeLayout(false);
            PerformLayout();

        }


        #endregion

        public claGanttAffichage AffichageActif
        {
            get { return _oAffichageActif; }
            set { _oAffichageActif = value; }
        }
    }
}
