using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System;

namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class ctlDetailTacheNavigation : UserControl
    {
        // UserControl remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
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

        // REMARQUE: la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.pnl_Ressource = new System.Windows.Forms.Panel();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.Panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel3_Paint);
            this.btn_Res_Suivant = new System.Windows.Forms.Button();
            this.btn_Res_Suivant.Click += new System.EventHandler(this.btn_Res_Suivant_Click);
            this.btn_Res_Precedent = new System.Windows.Forms.Button();
            this.btn_Res_Precedent.Click += new System.EventHandler(this.btn_Res_Precedent_Click);
            this.pnl_navigationGamme = new System.Windows.Forms.Panel();
            this.CtlDetailTacheNavigationBasePremier = new DirectPlanning.WinLayer.ctlDetailTacheNavigationBase();
            this.CtlDetailTacheNavigationBasePrecedent = new DirectPlanning.WinLayer.ctlDetailTacheNavigationBase();
            this.CtlDetailTacheNavigationBaseSuivant = new DirectPlanning.WinLayer.ctlDetailTacheNavigationBase();
            this.CtlDetailTacheNavigationBaseDernier = new DirectPlanning.WinLayer.ctlDetailTacheNavigationBase();
            this.pnl_Ressource.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.pnl_navigationGamme.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Ressource
            // 
            this.pnl_Ressource.AutoSize = true;
            this.pnl_Ressource.Controls.Add(this.Panel3);
            this.pnl_Ressource.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Ressource.Location = new System.Drawing.Point(0, 0);
            this.pnl_Ressource.Name = "pnl_Ressource";
            this.pnl_Ressource.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_Ressource.Size = new System.Drawing.Size(106, 43);
            this.pnl_Ressource.TabIndex = 0;
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.btn_Res_Suivant);
            this.Panel3.Controls.Add(this.btn_Res_Precedent);
            this.Panel3.Location = new System.Drawing.Point(0, 3);
            this.Panel3.Margin = new System.Windows.Forms.Padding(0);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(103, 36);
            this.Panel3.TabIndex = 7;
            // 
            // btn_Res_Suivant
            // 
            this.btn_Res_Suivant.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_Next16_green;
            this.btn_Res_Suivant.Location = new System.Drawing.Point(55, 6);
            this.btn_Res_Suivant.Name = "btn_Res_Suivant";
            this.btn_Res_Suivant.Size = new System.Drawing.Size(42, 23);
            this.btn_Res_Suivant.TabIndex = 1;
            this.btn_Res_Suivant.UseVisualStyleBackColor = true;
            // 
            // btn_Res_Precedent
            // 
            this.btn_Res_Precedent.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_Prev16_green;
            this.btn_Res_Precedent.Location = new System.Drawing.Point(4, 6);
            this.btn_Res_Precedent.Name = "btn_Res_Precedent";
            this.btn_Res_Precedent.Size = new System.Drawing.Size(42, 23);
            this.btn_Res_Precedent.TabIndex = 0;
            this.btn_Res_Precedent.UseVisualStyleBackColor = true;
            // 
            // pnl_navigationGamme
            // 
            this.pnl_navigationGamme.Controls.Add(this.CtlDetailTacheNavigationBasePremier);
            this.pnl_navigationGamme.Controls.Add(this.CtlDetailTacheNavigationBasePrecedent);
            this.pnl_navigationGamme.Controls.Add(this.CtlDetailTacheNavigationBaseSuivant);
            this.pnl_navigationGamme.Controls.Add(this.CtlDetailTacheNavigationBaseDernier);
            this.pnl_navigationGamme.Location = new System.Drawing.Point(110, 0);
            this.pnl_navigationGamme.Name = "pnl_navigationGamme";
            this.pnl_navigationGamme.Size = new System.Drawing.Size(1008, 45);
            this.pnl_navigationGamme.TabIndex = 7;
            // 
            // CtlDetailTacheNavigationBasePremier
            // 
            this.CtlDetailTacheNavigationBasePremier.BackColor = System.Drawing.SystemColors.Control;
            this.CtlDetailTacheNavigationBasePremier.Bag = null;
            this.CtlDetailTacheNavigationBasePremier.BoutonAGauche = false;
            this.CtlDetailTacheNavigationBasePremier.Deplacement = DirectPlanning.eDeplacementDestination.PREMIERE;
            this.CtlDetailTacheNavigationBasePremier.Enabled = false;
            this.CtlDetailTacheNavigationBasePremier.ImageBouton = My.Resources.Images.fleche_set1_First2_16;
            this.CtlDetailTacheNavigationBasePremier.Location = new System.Drawing.Point(3, 5);
            this.CtlDetailTacheNavigationBasePremier.Name = "CtlDetailTacheNavigationBasePremier";
            this.CtlDetailTacheNavigationBasePremier.Size = new System.Drawing.Size(217, 36);
            this.CtlDetailTacheNavigationBasePremier.TabIndex = 4;
            // 
            // CtlDetailTacheNavigationBasePrecedent
            // 
            this.CtlDetailTacheNavigationBasePrecedent.BackColor = System.Drawing.SystemColors.Control;
            this.CtlDetailTacheNavigationBasePrecedent.Bag = null;
            this.CtlDetailTacheNavigationBasePrecedent.BoutonAGauche = false;
            this.CtlDetailTacheNavigationBasePrecedent.Deplacement = DirectPlanning.eDeplacementDestination.PRECEDENTE;
            this.CtlDetailTacheNavigationBasePrecedent.Enabled = false;
            this.CtlDetailTacheNavigationBasePrecedent.ImageBouton = My.Resources.Images.fleche_set1_Prev16;
            this.CtlDetailTacheNavigationBasePrecedent.Location = new System.Drawing.Point(226, 5);
            this.CtlDetailTacheNavigationBasePrecedent.Name = "CtlDetailTacheNavigationBasePrecedent";
            this.CtlDetailTacheNavigationBasePrecedent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CtlDetailTacheNavigationBasePrecedent.Size = new System.Drawing.Size(219, 36);
            this.CtlDetailTacheNavigationBasePrecedent.TabIndex = 4;
            // 
            // CtlDetailTacheNavigationBaseSuivant
            // 
            this.CtlDetailTacheNavigationBaseSuivant.BackColor = System.Drawing.SystemColors.Control;
            this.CtlDetailTacheNavigationBaseSuivant.Bag = null;
            this.CtlDetailTacheNavigationBaseSuivant.BoutonAGauche = true;
            this.CtlDetailTacheNavigationBaseSuivant.Deplacement = DirectPlanning.eDeplacementDestination.SUIVANTE;
            this.CtlDetailTacheNavigationBaseSuivant.Enabled = false;
            this.CtlDetailTacheNavigationBaseSuivant.ImageBouton = My.Resources.Images.fleche_set1_Next16;
            this.CtlDetailTacheNavigationBaseSuivant.Location = new System.Drawing.Point(451, 5);
            this.CtlDetailTacheNavigationBaseSuivant.Name = "CtlDetailTacheNavigationBaseSuivant";
            this.CtlDetailTacheNavigationBaseSuivant.Size = new System.Drawing.Size(218, 36);
            this.CtlDetailTacheNavigationBaseSuivant.TabIndex = 5;
            // 
            // CtlDetailTacheNavigationBaseDernier
            // 
            this.CtlDetailTacheNavigationBaseDernier.BackColor = System.Drawing.SystemColors.Control;
            this.CtlDetailTacheNavigationBaseDernier.Bag = null;
            this.CtlDetailTacheNavigationBaseDernier.BoutonAGauche = true;
            this.CtlDetailTacheNavigationBaseDernier.Deplacement = DirectPlanning.eDeplacementDestination.DERNIERE;
            this.CtlDetailTacheNavigationBaseDernier.Enabled = false;
            this.CtlDetailTacheNavigationBaseDernier.ImageBouton = My.Resources.Images.fleche_set1_Last2_16;
            this.CtlDetailTacheNavigationBaseDernier.Location = new System.Drawing.Point(675, 5);
            this.CtlDetailTacheNavigationBaseDernier.Name = "CtlDetailTacheNavigationBaseDernier";
            this.CtlDetailTacheNavigationBaseDernier.Size = new System.Drawing.Size(214, 36);
            this.CtlDetailTacheNavigationBaseDernier.TabIndex = 6;
            // 
            // ctlDetailTacheNavigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_navigationGamme);
            this.Controls.Add(this.pnl_Ressource);
            this.DoubleBuffered = true;
            this.Name = "ctlDetailTacheNavigation";
            this.Size = new System.Drawing.Size(1060, 43);
            this.pnl_Ressource.ResumeLayout(false);
            this.Panel3.ResumeLayout(false);
            this.pnl_navigationGamme.ResumeLayout(false);
            this.Resize += new System.EventHandler(this.ctlDetailTacheNavigation_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal ctlDetailTacheNavigationBase CtlDetailTacheNavigationBasePrecedent;
        internal ctlDetailTacheNavigationBase CtlDetailTacheNavigationBaseSuivant;
        internal ctlDetailTacheNavigationBase CtlDetailTacheNavigationBasePremier;
        internal System.Windows.Forms.Panel pnl_navigationGamme;
        internal System.Windows.Forms.Panel pnl_Ressource;
        internal ctlDetailTacheNavigationBase CtlDetailTacheNavigationBaseDernier;
        internal System.Windows.Forms.Panel Panel3;
        internal System.Windows.Forms.Button btn_Res_Suivant;
        internal System.Windows.Forms.Button btn_Res_Precedent;
    }
}
