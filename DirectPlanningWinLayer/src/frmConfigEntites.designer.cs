namespace DirectPlanning.WinLayer {
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Drawing;
    using DirectPlanning;
    using DirectPlanning.AppLayer;
    using Microsoft.VisualBasic.CompilerServices;
    using CalreVo.Controls;
    using CalreVo.Kernel;


    [DesignerGenerated()]
    public partial class frmConfigEntites : frmAdvConfigRoot {
        
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            if (disposing && components is not null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        internal System.Windows.Forms.Label lbl_Chargement;

        [DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigEntites));
            this.lbl_Chargement = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splContenu)).BeginInit();
            this.splContenu.SuspendLayout();
            this.pnlListe.SuspendLayout();
            this.SuspendLayout();
            // 
            // _oMenuListe
            // 
            this._oMenuListe.BackColor = System.Drawing.SystemColors.InactiveCaption;
            // 
            // lbl_Chargement
            // 
            this.lbl_Chargement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Chargement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Chargement.Location = new System.Drawing.Point(0, 0);
            this.lbl_Chargement.Name = "lbl_Chargement";
            this.lbl_Chargement.Size = new System.Drawing.Size(474, 262);
            this.lbl_Chargement.TabIndex = 10;
            this.lbl_Chargement.Text = "Chargement en cours…";
            this.lbl_Chargement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmConfigEntites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(474, 298);
            this.Code_Localisation = "_#1533";
            this.Controls.Add(this.lbl_Chargement);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConfigEntites";
            this.Text = "Configuration des entités";
            this.Titre = "Configuration des entités";
            this.Controls.SetChildIndex(this.lbl_Chargement, 0);
            this.Controls.SetChildIndex(this.pnlListe, 0);
            this.Controls.SetChildIndex(this.splContenu, 0);
            ((System.ComponentModel.ISupportInitialize)(this.splContenu)).EndInit();
            this.splContenu.ResumeLayout(false);
            this.pnlListe.ResumeLayout(false);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfigEntites_FormClosing);
            this.ResumeLayout(false);

        }
    }
}
