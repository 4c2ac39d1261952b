using CalreVo.Controls;
using DirectPlanning.WinLayer.My;

namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmListeBesoins : frmAdvListeRoot
	{
		//Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private System.ComponentModel.IContainer components;

		//REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		//Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		//Ne la modifiez pas en utilisant l'éditeur de code.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListeBesoins));
			this.txt_Cod_Ressource = new global::CalreVo.Controls.VsCodeLibellePicker();
			this.txt_Cod_Ressource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_Cod_Ressource.NouveauCodeLibellePicker += new global::CalreVo.Controls.VsCodeLibellePicker.NouveauCodeLibellePickerEventHandler(this.txt_Cod_Besoin_NouveauCodeLibellePicker);
			this.txt_Cod_Ressource.Changement_Code += new global::CalreVo.Controls.VsCodeLibellePicker.Changement_CodeEventHandler(this.txt_Cod_Ressource_Changement_Code);
			this.pan_Bas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gri_Liste).BeginInit();
			this.pnl_Filtres.SuspendLayout();
			this.SuspendLayout();
			// 
			// pan_Bas
			// 
			this.pan_Bas.Location = new System.Drawing.Point(0, 392);
			this.pan_Bas.Size = new System.Drawing.Size(800, 36);
			// 
			// btn_Fermer
			// 
			this.btn_Fermer.Location = new System.Drawing.Point(1487, 7);
			// 
			// grf_Liste
			// 
			this.grf_Liste.BtnVisible = true;
			this.grf_Liste.Size = new System.Drawing.Size(800, 23);
			// 
			// gri_Liste
			// 
			this.gri_Liste.Location = new System.Drawing.Point(0, 80);
			this.gri_Liste.Size = new System.Drawing.Size(800, 312);
			// 
			// pnl_Filtres
			// 
			this.pnl_Filtres.Controls.Add(this.txt_Cod_Ressource);
			this.pnl_Filtres.Size = new System.Drawing.Size(800, 30);
			this.pnl_Filtres.Controls.SetChildIndex(this.txt_Cod_Ressource, 0);
			// 
			// btn_Selectionner
			// 
			this.btn_Selectionner.Location = new System.Drawing.Point(1400, 7);
			// 
			// txt_Cod_Ressource
			// 
			this.txt_Cod_Ressource.Affiche_Couleur = false;
			this.txt_Cod_Ressource.AutoCheck = false;
			this.txt_Cod_Ressource.Autoscaling = true;
			this.txt_Cod_Ressource.BoxDataType = global::CalreVo.Controls.eTextBoxDataType.String;
			this.txt_Cod_Ressource.BoxWidth = 50;
			this.txt_Cod_Ressource.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txt_Cod_Ressource.Code_Localisation = "";
			this.txt_Cod_Ressource.Couleur = System.Drawing.Color.White;
			this.txt_Cod_Ressource.Couleur_Fond = System.Drawing.SystemColors.Control;
			this.txt_Cod_Ressource.Couleur_Selection = System.Drawing.Color.LightSkyBlue;
			this.txt_Cod_Ressource.Filtre_Permanent = "";
			this.txt_Cod_Ressource.FontLibelleComplementaire = null;
			this.txt_Cod_Ressource.KeepRbtnSpace = false;
			this.txt_Cod_Ressource.Label_Texte = "Utilisant cette ressource";
			this.txt_Cod_Ressource.LabelText = "Utilisant cette ressource";
			this.txt_Cod_Ressource.LbtnEnabled = false;
			this.txt_Cod_Ressource.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Cod_Ressource.LbtnImage");
			this.txt_Cod_Ressource.LbtnVisible = true;
			this.txt_Cod_Ressource.LibelleSeul = false;
			this.txt_Cod_Ressource.Location = new System.Drawing.Point(12, 4);
			this.txt_Cod_Ressource.Name = "txt_Cod_Ressource";
			this.txt_Cod_Ressource.Nom_Colonne_Couleur = "COULEUR";
			this.txt_Cod_Ressource.Picker = null;
			this.txt_Cod_Ressource.RbtnImage = global::DirectPlanning.WinLayer.My.Resources.Images.menu_deroulant_16;
			this.txt_Cod_Ressource.RbtnVisible = true;
			this.txt_Cod_Ressource.Selectionnable = false;
			this.txt_Cod_Ressource.Selectionner = false;
			this.txt_Cod_Ressource.Size = new System.Drawing.Size(531, 20);
			this.txt_Cod_Ressource.Source = null;
			this.txt_Cod_Ressource.TabIndex = 11;
			this.txt_Cod_Ressource.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt_Cod_Ressource.TitrePicker = "";
			// 
			// frmListeBesoins
			// 
			this.Affiche_Bouton_Colonnes = true;
			this.Affiche_Bouton_Couleur = true;
			this.Affiche_Bouton_Recherche_Taches = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "frmListeBesoins";
			this.ShowIcon = true;
			this.Text = "frmListeBesoins";
			this.Controls.SetChildIndex(this.pan_Bas, 0);
			this.Controls.SetChildIndex(this.pnl_Filtres, 0);
			this.Controls.SetChildIndex(this.grf_Liste, 0);
			this.Controls.SetChildIndex(this.gri_Liste, 0);
			this.pan_Bas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gri_Liste).EndInit();
			this.pnl_Filtres.ResumeLayout(false);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmListeBesoins_Closing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal global::CalreVo.Controls.VsCodeLibellePicker txt_Cod_Ressource;
	}
}
