using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer;

[DesignerGenerated]
public partial class frmGraphique : Form
{
	private IContainer components;

	internal ctlGraphiqueType CtlGraphique1;

	internal Button Button1;

	internal Button Button2;

	internal Button btn_Fermer;

	internal FlowLayoutPanel flp_Graphique;

	internal Button Button3;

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
		claGraphiqueTitreType claGraphiqueTitreType = new claGraphiqueTitreType();
		this.Button1 = new System.Windows.Forms.Button();
		this.Button1.Click += new System.EventHandler(Button2_Click);
		this.Button2 = new System.Windows.Forms.Button();
		this.Button2.Click += new System.EventHandler(Button2_Click);
		this.btn_Fermer = new System.Windows.Forms.Button();
		this.flp_Graphique = new System.Windows.Forms.FlowLayoutPanel();
		this.CtlGraphique1 = new ctlGraphiqueType();
		this.Button3 = new System.Windows.Forms.Button();
		this.Button3.Click += new System.EventHandler(Button3_Click);
		this.SuspendLayout();
		this.Button1.Location = new System.Drawing.Point(37, 26);
		this.Button1.Name = "Button1";
		this.Button1.Size = new System.Drawing.Size(75, 23);
		this.Button1.TabIndex = 1;
		this.Button1.Text = "Baton";
		this.Button1.UseVisualStyleBackColor = true;
		this.Button2.Location = new System.Drawing.Point(164, 26);
		this.Button2.Name = "Button2";
		this.Button2.Size = new System.Drawing.Size(75, 23);
		this.Button2.TabIndex = 2;
		this.Button2.Text = "Courbe";
		this.Button2.UseVisualStyleBackColor = true;
		this.btn_Fermer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.btn_Fermer.Location = new System.Drawing.Point(713, 415);
		this.btn_Fermer.Name = "btn_Fermer";
		this.btn_Fermer.Size = new System.Drawing.Size(75, 23);
		this.btn_Fermer.TabIndex = 3;
		this.btn_Fermer.Text = "Fermer";
		this.btn_Fermer.UseVisualStyleBackColor = true;
		this.flp_Graphique.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.flp_Graphique.AutoScroll = true;
		this.flp_Graphique.Location = new System.Drawing.Point(12, 55);
		this.flp_Graphique.Name = "flp_Graphique";
		this.flp_Graphique.Size = new System.Drawing.Size(776, 354);
		this.flp_Graphique.TabIndex = 4;
		this.CtlGraphique1.AfficherLegendes = false;
		this.CtlGraphique1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.CtlGraphique1.Location = new System.Drawing.Point(12, 87);
		this.CtlGraphique1.Name = "CtlGraphique1";
		this.CtlGraphique1.Size = new System.Drawing.Size(776, 303);
		this.CtlGraphique1.TabIndex = 0;
		claGraphiqueTitreType.Couleur = System.Drawing.Color.Empty;
		claGraphiqueTitreType.Couleur_Degrade = System.Drawing.Color.Empty;
		claGraphiqueTitreType.CouleurTexte = System.Drawing.Color.Empty;
		claGraphiqueTitreType.Degrader = false;
		claGraphiqueTitreType.Font = null;
		claGraphiqueTitreType.Titre = null;
		this.CtlGraphique1.Titre = claGraphiqueTitreType;
		this.Button3.Location = new System.Drawing.Point(276, 26);
		this.Button3.Name = "Button3";
		this.Button3.Size = new System.Drawing.Size(118, 23);
		this.Button3.TabIndex = 5;
		this.Button3.Text = "Machine 2001";
		this.Button3.UseVisualStyleBackColor = true;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(800, 450);
		this.Controls.Add(this.Button3);
		this.Controls.Add(this.flp_Graphique);
		this.Controls.Add(this.btn_Fermer);
		this.Controls.Add(this.Button2);
		this.Controls.Add(this.Button1);
		this.Controls.Add(this.CtlGraphique1);
		base.Name = "frmGraphique";
		this.Text = "frmGraphique";
		this.ResumeLayout(false);
	}
}
