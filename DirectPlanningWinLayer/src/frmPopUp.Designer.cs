using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated()]
	public class frmPopUp : Form
	{
		private System.ComponentModel.IContainer components;

		public frmPopUp() : base()
		{
			InitializeComponent();
			this.lbl_Titre.Text = "";
			this.lbl_Titre.Text = "";
		}

	//Form remplace la méthode Dispose pour nettoyer la liste des composants.
	[DebuggerNonUserCode()]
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

	private void InitializeComponent()
		{
			lbl_Texte = new Label();
			lbl_Titre = new Label();
			grp_Texte = new GroupBox();
			Pic_Quitter = new PictureBox();
			pic_Info = new PictureBox();
			grp_Texte.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) Pic_Quitter).BeginInit();
			((System.ComponentModel.ISupportInitialize) pic_Info).BeginInit();
			SuspendLayout();
			// 
			// lbl_Texte
			// 
			lbl_Texte.Dock = DockStyle.Fill;
			lbl_Texte.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lbl_Texte.Location = new Point(12, 21);
			lbl_Texte.Name = "lbl_Texte";
			lbl_Texte.Size = new Size(517, 12);
			lbl_Texte.TabIndex = 12;
			lbl_Texte.Text = "msg";
			lbl_Texte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_Titre
			// 
			lbl_Titre.Font = new Font("Verdana", 7f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lbl_Titre.Location = new Point(27, 4);
			lbl_Titre.Name = "lbl_Titre";
			lbl_Titre.Size = new Size(505, 18);
			lbl_Titre.TabIndex = 11;
			lbl_Titre.Text = "Titre";
			lbl_Titre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// grp_Texte
			// 
			grp_Texte.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right)));
			grp_Texte.Controls.Add(lbl_Texte);
			grp_Texte.Location = new Point(9, 25);
			grp_Texte.Name = "grp_Texte";
			grp_Texte.Padding = new Padding(12, 6, 12, 12);
			grp_Texte.Size = new Size(541, 45);
			grp_Texte.TabIndex = 14;
			grp_Texte.TabStop = false;
			// 
			// Pic_Quitter
			// 
			Pic_Quitter.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
			Pic_Quitter.Image = My.Resources.Images.croix_rouge_16;
			Pic_Quitter.Location = new Point(542, 5);
			Pic_Quitter.Name = "Pic_Quitter";
			Pic_Quitter.Size = new Size(16, 16);
			Pic_Quitter.SizeMode = PictureBoxSizeMode.AutoSize;
			Pic_Quitter.TabIndex = 15;
			Pic_Quitter.TabStop = false;
			this.Pic_Quitter.Click += new EventHandler(this.Pic_Quitter_Click);
			// 
			// pic_Info
			// 
			pic_Info.Image = My.Resources.Images.information_simple_16;
			pic_Info.Location = new Point(5, 5);
			pic_Info.Name = "pic_Info";
			pic_Info.Size = new Size(16, 16);
			pic_Info.SizeMode = PictureBoxSizeMode.AutoSize;
			pic_Info.TabIndex = 16;
			pic_Info.TabStop = false;
			// 
			// frmPopUp
			// 
			AutoScaleDimensions = new SizeF(8f, 16f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.LemonChiffon;
			BackgroundImageLayout = ImageLayout.None;
			ClientSize = new Size(562, 78);
			ControlBox = false;
			Controls.Add(pic_Info);
			Controls.Add(Pic_Quitter);
			Controls.Add(lbl_Titre);
			Controls.Add(grp_Texte);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			KeyPreview = true;
			Margin = new Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmPopUp";
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.Manual;
			this.Activated += new EventHandler(this.frmPopUp_Activated);
			grp_Texte.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) Pic_Quitter).EndInit();
			((System.ComponentModel.ISupportInitialize) pic_Info).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		internal Label lbl_Texte;
		internal Label lbl_Titre;
		internal GroupBox grp_Texte;
		internal PictureBox Pic_Quitter;
		internal PictureBox pic_Info;
		public string Texte
		{
			get
			{
				return lbl_Texte.Text;
			}
			set
			{
				lbl_Texte.Text = value;
				f_Adapter_Hauteur();
			}
		}

		public string Titre
		{
			get
			{
				return lbl_Titre.Text;
			}
			set
			{
				lbl_Titre.Text = value;
			}
		}

		private void Pic_Quitter_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{

			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.DialogResult = DialogResult.Abort;
			}
		}

		public void SetIconWarning()
		{

		}

		private void frmPopUp_Activated(object sender, System.EventArgs e)
		{
			if (this.Right > System.Windows.Forms.Screen.GetWorkingArea(this.Location).Width)
			{
				this.Left = System.Windows.Forms.Screen.GetWorkingArea(this.Location).Width - this.Width;
			}
			if (this.Bottom > System.Windows.Forms.Screen.GetWorkingArea(this.Location).Height)
			{
				this.Top = System.Windows.Forms.Screen.GetWorkingArea(this.Location).Height - this.Height;
			}
		}
		private void f_Adapter_Hauteur()
		{
			Graphics g = lbl_Texte.CreateGraphics();

			this.Height = 80;
			int i = (int) Math.Round(g.MeasureString(this.lbl_Texte.Text, this.lbl_Texte.Font, this.lbl_Texte.Width).Height) - this.lbl_Texte.Height;
			if (i > 0)
			{
				this.Height += i;
			}
			g.Dispose();
		}
		private void lbl_Titre_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}

}
