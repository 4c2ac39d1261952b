using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class frmListePlugin : frmListeRoot
	{
		private IContainer components;

		internal Panel pan_Haut;

		internal Label lbl_Description;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListePlugin));
			this.pan_Haut = new System.Windows.Forms.Panel();
			this.lbl_Description = new System.Windows.Forms.Label();
			this.pan_Bas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gri_Liste).BeginInit();
			this.pan_Haut.SuspendLayout();
			base.SuspendLayout();
			this.pan_Bas.Location = new System.Drawing.Point(0, 366);
			this.pan_Bas.Size = new System.Drawing.Size(862, 36);
			this.btn_Fermer.Location = new System.Drawing.Point(1057, 6);
			this.grf_Liste.BtnVisible = true;
			this.grf_Liste.Location = new System.Drawing.Point(0, 60);
			this.grf_Liste.Size = new System.Drawing.Size(862, 24);
			this.gri_Liste.Location = new System.Drawing.Point(0, 84);
			this.gri_Liste.Size = new System.Drawing.Size(862, 282);
			this.pan_Haut.Controls.Add(this.lbl_Description);
			this.pan_Haut.Dock = System.Windows.Forms.DockStyle.Top;
			this.pan_Haut.Location = new System.Drawing.Point(0, 31);
			this.pan_Haut.Name = "pan_Haut";
			this.pan_Haut.Size = new System.Drawing.Size(862, 29);
			this.pan_Haut.TabIndex = 40;
			this.lbl_Description.AutoSize = true;
			this.lbl_Description.Location = new System.Drawing.Point(13, 8);
			this.lbl_Description.Name = "lbl_Description";
			this.lbl_Description.Size = new System.Drawing.Size(45, 15);
			this.lbl_Description.TabIndex = 0;
			this.lbl_Description.Text = "Label1";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.ClientSize = new System.Drawing.Size(862, 428);
			base.Controls.Add(this.pan_Haut);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmListePlugin";
			base.ShowIcon = true;
			base.Controls.SetChildIndex(this.pan_Haut, 0);
			base.Controls.SetChildIndex(this.pan_Bas, 0);
			base.Controls.SetChildIndex(this.grf_Liste, 0);
			base.Controls.SetChildIndex(this.gri_Liste, 0);
			this.pan_Bas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gri_Liste).EndInit();
			this.pan_Haut.ResumeLayout(false);
			this.pan_Haut.PerformLayout();
			base.Activated += new System.EventHandler(this.frmConfigListePlugin_Activated);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfigListePlugin_FormClosing);
			base.Resize += new System.EventHandler(this.frmListePlugin_Resize);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
