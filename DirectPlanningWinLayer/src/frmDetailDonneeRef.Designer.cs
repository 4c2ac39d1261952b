using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
namespace DirectPlanning.WinLayer;

[DesignerGenerated]
public partial class frmDetailDonneeRef : frmAdvDetailRoot
{
	private IContainer components;

	internal VSTextBox txt_Couleur;

	internal VSTextBox txt_Cod;

	internal VSTextBox txt_Lib;

	[DebuggerNonUserCode]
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

	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectPlanning.WinLayer.frmDetailDonneeRef));
		this.txt_Couleur = new CalreVo.Controls.VSTextBox();
		this.txt_Couleur.RightButtonClick += new System.EventHandler(this.txt_Couleur_RightButtonClick);
		this.txt_Couleur.RightButton2Click += new System.EventHandler(this.txt_Couleur_RightButton2Click);
		this.txt_Cod = new CalreVo.Controls.VSTextBox();
		this.txt_Lib = new CalreVo.Controls.VSTextBox();
		this.pan_Bas.SuspendLayout();
		base.SuspendLayout();
		this.pan_Bas.Location = new System.Drawing.Point(0, 94);
		this.pan_Bas.Size = new System.Drawing.Size(527, 36);
		this.pan_Bas.TabIndex = 3;
		this.btn_Annuler.Location = new System.Drawing.Point(609, 7);
		this.btn_Annuler.TabIndex = 2;
		this.btn_OK.Location = new System.Drawing.Point(474, 7);
		this.btn_OK.TabIndex = 1;
		this.btn_Suivant.Location = new System.Drawing.Point(339, 7);
		this.btn_Suivant.TabIndex = 0;
		this.txt_Couleur.Autoscaling = true;
		this.txt_Couleur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		this.txt_Couleur.LabelText = "xxx";
		this.txt_Couleur.Location = new System.Drawing.Point(11, 64);
		this.txt_Couleur.MinValue = int.MinValue;
		this.txt_Couleur.Name = "txt_Couleur";
		this.txt_Couleur.Rbtn2Image = (System.Drawing.Image)resources.GetObject("txt_Couleur.Rbtn2Image");
		this.txt_Couleur.Rbtn2Visible = true;
		this.txt_Couleur.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Couleur.RbtnImage");
		this.txt_Couleur.RbtnVisible = true;
		this.txt_Couleur.ReadOnly = true;
		this.txt_Couleur.ShowTooltipOnText = true;
		this.txt_Couleur.Size = new System.Drawing.Size(402, 20);
		this.txt_Couleur.TabIndex = 2;
		this.txt_Couleur.ToolTipLButton = "";
		this.txt_Couleur.ToolTipRButton = "";
		this.txt_Couleur.ToolTipRButton2 = "";
		this.txt_Cod.Autoscaling = true;
		this.txt_Cod.BoxWidth = 200;
		this.txt_Cod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.txt_Cod.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		this.txt_Cod.LabelText = "xxx";
		this.txt_Cod.Location = new System.Drawing.Point(13, 12);
		this.txt_Cod.MaxLength = 50;
		this.txt_Cod.MinValue = int.MinValue;
		this.txt_Cod.Name = "txt_Cod";
		this.txt_Cod.ShowTooltipOnText = true;
		this.txt_Cod.Size = new System.Drawing.Size(459, 20);
		this.txt_Cod.TabIndex = 0;
		this.txt_Cod.ToolTipLButton = "";
		this.txt_Cod.ToolTipRButton = "";
		this.txt_Cod.ToolTipRButton2 = "";
		this.txt_Lib.Autoscaling = true;
		this.txt_Lib.BoxWidth = 200;
		this.txt_Lib.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
		this.txt_Lib.LabelText = "xxx";
		this.txt_Lib.Location = new System.Drawing.Point(13, 38);
		this.txt_Lib.MaxLength = 200;
		this.txt_Lib.MinValue = int.MinValue;
		this.txt_Lib.Name = "txt_Lib";
		this.txt_Lib.ShowTooltipOnText = true;
		this.txt_Lib.Size = new System.Drawing.Size(459, 20);
		this.txt_Lib.TabIndex = 1;
		this.txt_Lib.ToolTipLButton = "";
		this.txt_Lib.ToolTipRButton = "";
		this.txt_Lib.ToolTipRButton2 = "";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(527, 130);
		base.Controls.Add(this.txt_Lib);
		base.Controls.Add(this.txt_Cod);
		base.Controls.Add(this.txt_Couleur);
		base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		base.Name = "frmDetailDonneeRef";
		this.Text = "xxx";
		base.Controls.SetChildIndex(this.pan_Bas, 0);
		base.Controls.SetChildIndex(this.txt_Couleur, 0);
		base.Controls.SetChildIndex(this.txt_Cod, 0);
		base.Controls.SetChildIndex(this.txt_Lib, 0);
		this.pan_Bas.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
