using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace DirectPlanning.WinLayer
{
	[DesignerGenerated()]
	public partial class frmListeMethodesCalcul : frmListeRoot
	{
		// Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Requise par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Panel pan_Haut;
		internal System.Windows.Forms.Label lbl_Description;

		// REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		// Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		// Ne la modifiez pas en utilisant l'éditeur de code.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListeMethodesCalcul));
			this.pan_Haut = new System.Windows.Forms.Panel();
			this.lbl_Description = new System.Windows.Forms.Label();
			this.pan_Bas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gri_Liste).BeginInit();
			this.pan_Haut.SuspendLayout();
			this.SuspendLayout();
			//
			//pan_Bas
			//
			this.pan_Bas.Location = new System.Drawing.Point(0, 366);
			this.pan_Bas.Size = new System.Drawing.Size(663, 36);
			//
			//btn_Fermer
			//
			this.btn_Fermer.Location = new System.Drawing.Point(908, 6);
			//
			//grf_Liste
			//
			this.grf_Liste.BtnVisible = true;
			this.grf_Liste.Location = new System.Drawing.Point(0, 60);
			this.grf_Liste.Size = new System.Drawing.Size(663, 24);
			//
			//gri_Liste
			//
			this.gri_Liste.Location = new System.Drawing.Point(0, 84);
			this.gri_Liste.Size = new System.Drawing.Size(663, 282);
			//
			//pan_Haut
			//
			this.pan_Haut.Controls.Add(this.lbl_Description);
			this.pan_Haut.Dock = System.Windows.Forms.DockStyle.Top;
			this.pan_Haut.Location = new System.Drawing.Point(0, 31);
			this.pan_Haut.Name = "pan_Haut";
			this.pan_Haut.Size = new System.Drawing.Size(663, 29);
			this.pan_Haut.TabIndex = 40;
			//
			//lbl_Description
			//
			this.lbl_Description.AutoSize = true;
			this.lbl_Description.Location = new System.Drawing.Point(13, 8);
			this.lbl_Description.Name = "lbl_Description";
			this.lbl_Description.Size = new System.Drawing.Size(45, 15);
			this.lbl_Description.TabIndex = 0;
			this.lbl_Description.Text = "Label1";
			//
			//frmListeMethodesCalcul
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.ClientSize = new System.Drawing.Size(663, 428);
			this.Controls.Add(this.pan_Haut);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmListeMethodesCalcul";
			this.ShowIcon = true;
			this.Controls.SetChildIndex(this.pan_Haut, 0);
			this.Controls.SetChildIndex(this.pan_Bas, 0);
			this.Controls.SetChildIndex(this.grf_Liste, 0);
			this.Controls.SetChildIndex(this.gri_Liste, 0);
			this.pan_Bas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gri_Liste).EndInit();
			this.pan_Haut.ResumeLayout(false);
			this.pan_Haut.PerformLayout();
			this.Activated += new System.EventHandler(frmListeMethodesCalcul_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmListeMethodesCalcul_FormClosing);
			this.Resize += new System.EventHandler(frmListeMethodesCalcul_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
