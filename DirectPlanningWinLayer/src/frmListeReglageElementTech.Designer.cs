using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class frmListeReglageElementTech : frmListeRoot
    {
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            pan_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Liste).BeginInit();
            SuspendLayout();
            // 
            // pan_Bas
            // 
            pan_Bas.Location = new System.Drawing.Point(0, 387);
            pan_Bas.Size = new System.Drawing.Size(634, 36);
            // 
            // btn_Fermer
            // 
            btn_Fermer.Location = new System.Drawing.Point(601, 6);
            // 
            // grf_Liste
            // 
            grf_Liste.BtnVisible = true;
            grf_Liste.Location = new System.Drawing.Point(0, 31);
            grf_Liste.Size = new System.Drawing.Size(634, 24);
            // 
            // gri_Liste
            // 
            gri_Liste.Location = new System.Drawing.Point(0, 55);
            gri_Liste.Size = new System.Drawing.Size(634, 332);
            // 
            // frmListeReglageElementTech
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            ClientSize = new System.Drawing.Size(634, 449);
            Name = "frmListeReglageElementTech";
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(grf_Liste, 0);
            Controls.SetChildIndex(gri_Liste, 0);
            pan_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gri_Liste).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
