using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated()]
	public partial class ctlJourFerie : UserControl
	{
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private IContainer components;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.txt_Libelle = new VSTextBox();
			this.txt_Libelle.Validated += new EventHandler(this.txt_Libelle_Validated);
			this.dte_Jour = new VSDateTimeBox();
			this.dte_Jour.Validated += new EventHandler(this.dte_Jour_Validated);
			this.btn_Supprimer = new Button();
			this.btn_Supprimer.Click += new EventHandler(this.btn_Supprimer_Click);
			this.SuspendLayout();
			//
			//txt_Libelle
			//
			this.txt_Libelle.Autoscaling = true;
			this.txt_Libelle.BoxWidth = 300;
			this.txt_Libelle.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			this.txt_Libelle.Location = new Point(3, 3);
			this.txt_Libelle.Name = "txt_Libelle";
			this.txt_Libelle.Size = new Size(308, 20);
			this.txt_Libelle.TabIndex = 1;
			//
			//dte_Jour
			//
			this.dte_Jour.Creneau = Conversions.ToShort(30);
			this.dte_Jour.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			this.dte_Jour.Location = new Point(317, 3);
			this.dte_Jour.Name = "dte_Jour";
			this.dte_Jour.Size = new Size(101, 20);
			this.dte_Jour.TabIndex = 2;
			this.dte_Jour.TimeBtnVisible = true;
			//
			//btn_Supprimer
			//
			this.btn_Supprimer.Image = DirectPlanning.WinLayer.My.Resources.Images.data_supprimer16;
			this.btn_Supprimer.Location = new Point(424, 2);
			this.btn_Supprimer.Name = "btn_Supprimer";
			this.btn_Supprimer.Size = new Size(20, 20);
			this.btn_Supprimer.TabIndex = 3;
			this.btn_Supprimer.UseVisualStyleBackColor = true;
			//
			//ctlJourFerie
			//
			this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.btn_Supprimer);
			this.Controls.Add(this.dte_Jour);
			this.Controls.Add(this.txt_Libelle);
			this.Name = "ctlJourFerie";
			this.Size = new Size(448, 26);
			this.ResumeLayout(false);
		}

		internal VSTextBox txt_Libelle;
		internal VSDateTimeBox dte_Jour;
		internal Button btn_Supprimer;
	}
}
