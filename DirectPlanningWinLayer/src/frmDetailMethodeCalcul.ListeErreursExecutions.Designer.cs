using System;

namespace DirectPlanning.WinLayer {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmDetailMethodeCalcul_ListeErreursExecutions : global::System.Windows.Forms.Form {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && this.components != null) {
                    this.components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        internal CalreVo.Controls.VSRichTextBox txt_Liste_Erreurs;
        internal System.Windows.Forms.Label lbl_Titre;
        internal System.Windows.Forms.Button btn_OK;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailMethodeCalcul_ListeErreursExecutions));
            this.txt_Liste_Erreurs = new CalreVo.Controls.VSRichTextBox();
            this.lbl_Titre = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            this.SuspendLayout();
            // 
            // txt_Liste_Erreurs
            // 
            this.txt_Liste_Erreurs.AllowDrop = true;
            this.txt_Liste_Erreurs.Location = new System.Drawing.Point(12, 43);
            this.txt_Liste_Erreurs.Name = "txt_Liste_Erreurs";
            this.txt_Liste_Erreurs.Size = new System.Drawing.Size(781, 353);
            this.txt_Liste_Erreurs.TabIndex = 0;
            this.txt_Liste_Erreurs.Text = "";
            // 
            // lbl_Titre
            // 
            this.lbl_Titre.AutoSize = true;
            this.lbl_Titre.Location = new System.Drawing.Point(12, 18);
            this.lbl_Titre.Name = "lbl_Titre";
            this.lbl_Titre.Size = new System.Drawing.Size(141, 13);
            this.lbl_Titre.TabIndex = 1;
            this.lbl_Titre.Text = "Liste des erreurs d\'exécution";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(718, 407);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // frmDetailMethodeCalcul_ListeErreursExecutions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 442);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_Titre);
            this.Controls.Add(this.txt_Liste_Erreurs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDetailMethodeCalcul_ListeErreursExecutions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Liste des erreurs d\'exécution pour la méthode : <%1>";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public frmDetailMethodeCalcul_ListeErreursExecutions(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning)
        {
            this.InitializeComponent();
            this._oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }
        private claBag _oBag;
        private AppLayer.ClaAppPlanning _oPlanning;
        private claAppGestionMethodeCalcul _oMethode;

        public void Formulaire_Configurer(claAppGestionMethodeCalcul p_claMeth)
        {
            if (p_claMeth is object)
            {
                this._oMethode = p_claMeth;
                this.Formulaire_Localiser();
                this.f_Charger_Liste_Erreur();
            }
        }

        private void Formulaire_Localiser()
        {
            this.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3996", "Liste des erreurs d'exécution pour la méthode : <%1>", new[] { this._oMethode.Libelle });
            this.lbl_Titre.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3997", "Liste des erreurs d'exécution:", Array.Empty<string>());
            this.btn_OK.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK", Array.Empty<string>());
        }

        /// <summary>
        /// Charger la liste des erreurs de la méthode courante.
        /// </summary>
        private void f_Charger_Liste_Erreur()
        {
            var _oSB = new System.Text.StringBuilder();
            if (this._oPlanning.Compilateur.ErreurParMethode.ContainsKey(this._oMethode.Identifiant))
            {
                foreach (var _stErreur in this._oPlanning.Compilateur.ErreurParMethode[this._oMethode.Identifiant])
                {
                    if (!string.IsNullOrWhiteSpace(_stErreur))
                    {
                        _oSB.AppendLine(_stErreur);
                    }
                }
            }
            this.txt_Liste_Erreurs.Text = _oSB.ToString();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
