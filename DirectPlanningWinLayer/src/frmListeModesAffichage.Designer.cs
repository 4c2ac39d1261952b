using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class frmListeModesAffichage : frmListeRoot
    {
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmListeModesAffichage));
            pan_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Liste).BeginInit();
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
            // frmListeModesAffichage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            ClientSize = new System.Drawing.Size(583, 449);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmListeModesAffichage";
            ShowIcon = true;
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(grf_Liste, 0);
            Controls.SetChildIndex(gri_Liste, 0);
            pan_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gri_Liste).EndInit();
            Activated += frmListeModesAffichage_Activated;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
