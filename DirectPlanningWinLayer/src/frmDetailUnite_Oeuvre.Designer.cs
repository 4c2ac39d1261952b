#pragma warning disable

namespace DirectPlanning.WinLayer
{
    partial class frmDetailUnite_Oeuvre : frmAdvDetailRoot
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailUnite_Oeuvre));
            this.txt_Lib = new CalreVo.Controls.VSTextBox();
            this.txt_Cod = new CalreVo.Controls.VSTextBox();
            this.txt_Couleur = new CalreVo.Controls.VSTextBox();
            this.txt_Couleur.RightButtonClick += new System.EventHandler(this.txt_Couleur_RightButtonClick);
            this.txt_Couleur.RightButton2Click += new System.EventHandler(this.txt_Couleur_RightButton2Click);
            this.pan_Bas.SuspendLayout();
            this.SuspendLayout();
            // 
            // pan_Bas
            // 
            this.pan_Bas.Location = new System.Drawing.Point(0, 94);
            this.pan_Bas.Size = new System.Drawing.Size(526, 36);
            this.pan_Bas.TabIndex = 3;
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Location = new System.Drawing.Point(607, 7);
            this.btn_Annuler.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(472, 7);
            this.btn_OK.TabIndex = 1;
            // 
            // btn_Suivant
            // 
            this.btn_Suivant.Location = new System.Drawing.Point(337, 7);
            this.btn_Suivant.TabIndex = 0;
            // 
            // txt_Lib
            // 
            this.txt_Lib.Autoscaling = true;
            this.txt_Lib.BoxWidth = 200;
            this.txt_Lib.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Lib.LabelText = "xxx";
            this.txt_Lib.Location = new System.Drawing.Point(13, 38);
            this.txt_Lib.MaxLength = 200;
            this.txt_Lib.MinValue = -2147483648;
            this.txt_Lib.Name = "txt_Lib";
            this.txt_Lib.ShowTooltipOnText = true;
            this.txt_Lib.Size = new System.Drawing.Size(467, 20);
            this.txt_Lib.TabIndex = 1;
            this.txt_Lib.ToolTipLButton = "";
            this.txt_Lib.ToolTipRButton = "";
            this.txt_Lib.ToolTipRButton2 = "";
            // 
            // txt_Cod
            // 
            this.txt_Cod.Autoscaling = true;
            this.txt_Cod.BoxWidth = 200;
            this.txt_Cod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Cod.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Cod.LabelText = "xxx";
            this.txt_Cod.Location = new System.Drawing.Point(12, 12);
            this.txt_Cod.MaxLength = 50;
            this.txt_Cod.MinValue = -2147483648;
            this.txt_Cod.Name = "txt_Cod";
            this.txt_Cod.ShowTooltipOnText = true;
            this.txt_Cod.Size = new System.Drawing.Size(468, 20);
            this.txt_Cod.TabIndex = 0;
            this.txt_Cod.ToolTipLButton = "";
            this.txt_Cod.ToolTipRButton = "";
            this.txt_Cod.ToolTipRButton2 = "";
            // 
            // txt_Couleur
            // 
            this.txt_Couleur.Autoscaling = true;
            this.txt_Couleur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Couleur.LabelText = "xxx";
            this.txt_Couleur.Location = new System.Drawing.Point(13, 64);
            this.txt_Couleur.MinValue = -2147483648;
            this.txt_Couleur.Name = "txt_Couleur";
            this.txt_Couleur.Rbtn2Image = global::DirectPlanning.WinLayer.My.Resources.Images.Change_Couleur;
            this.txt_Couleur.Rbtn2Visible = true;
            this.txt_Couleur.RbtnImage = ((System.Drawing.Image)(resources.GetObject("txt_Couleur.RbtnImage")));
            this.txt_Couleur.RbtnVisible = true;
            this.txt_Couleur.ReadOnly = true;
            this.txt_Couleur.ShowTooltipOnText = true;
            this.txt_Couleur.Size = new System.Drawing.Size(408, 20);
            this.txt_Couleur.TabIndex = 2;
            this.txt_Couleur.ToolTipLButton = "";
            this.txt_Couleur.ToolTipRButton = "";
            this.txt_Couleur.ToolTipRButton2 = "";
            // 
            // frmDetailUnite_Oeuvre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(526, 130);
            this.Controls.Add(this.txt_Lib);
            this.Controls.Add(this.txt_Cod);
            this.Controls.Add(this.txt_Couleur);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDetailUnite_Oeuvre";
            this.Controls.SetChildIndex(this.pan_Bas, 0);
            this.Controls.SetChildIndex(this.txt_Couleur, 0);
            this.Controls.SetChildIndex(this.txt_Cod, 0);
            this.Controls.SetChildIndex(this.txt_Lib, 0);
            this.pan_Bas.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal CalreVo.Controls.VSTextBox txt_Lib;
        internal CalreVo.Controls.VSTextBox txt_Cod;
        internal CalreVo.Controls.VSTextBox txt_Couleur;
        private bool _FormulaireModifie;
    }
}
