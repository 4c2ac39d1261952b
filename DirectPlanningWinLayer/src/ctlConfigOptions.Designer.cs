using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated]
	public partial class ctlConfigOptions : ctlConfigBase
	{
		private IContainer components;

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
			pnl_Haut = new Panel();
			chk_Memo_Pwd = new VSCheckBox();
			chk_Memo_Nom = new VSCheckBox();
			chk_Memo_Nom.CheckedChanged += chk_Memo_Nom_CheckedChanged;
			ln_Securite = new VSLine();
			pnl_Haut.SuspendLayout();
			SuspendLayout();
			pnl_Haut.Controls.Add(chk_Memo_Pwd);
			pnl_Haut.Controls.Add(chk_Memo_Nom);
			pnl_Haut.Controls.Add(ln_Securite);
			pnl_Haut.Dock = DockStyle.Top;
			pnl_Haut.Location = new Point(0, 0);
			pnl_Haut.Name = "pnl_Haut";
			pnl_Haut.Size = new Size(690, 101);
			pnl_Haut.TabIndex = 32;
			chk_Memo_Pwd.Check_FlatStyle = FlatStyle.System;
			chk_Memo_Pwd.Check_Position = ContentAlignment.MiddleCenter;
			chk_Memo_Pwd.Enabled = false;
			chk_Memo_Pwd.ImageList = null;
			chk_Memo_Pwd.LabelAutoSize = false;
			chk_Memo_Pwd.LabelText = "Autoriser chaque utilisateur à mémoriser son mot de passe dans son profil Windows.";
			chk_Memo_Pwd.Location = new Point(4, 54);
			chk_Memo_Pwd.Name = "chk_Memo_Pwd";
			chk_Memo_Pwd.Size = new Size(620, 20);
			chk_Memo_Pwd.TabIndex = 7;
			chk_Memo_Nom.Check_FlatStyle = FlatStyle.System;
			chk_Memo_Nom.Check_Position = ContentAlignment.MiddleCenter;
			chk_Memo_Nom.ImageList = null;
			chk_Memo_Nom.LabelAutoSize = false;
			chk_Memo_Nom.LabelText = "Autoriser chaque utilisateur à mémoriser son nom d'utilisateur (login) dans son profil Windows.";
			chk_Memo_Nom.Location = new Point(4, 28);
			chk_Memo_Nom.Name = "chk_Memo_Nom";
			chk_Memo_Nom.Size = new Size(620, 20);
			chk_Memo_Nom.TabIndex = 5;
			ln_Securite.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			ln_Securite.ForeColor = Color.CornflowerBlue;
			ln_Securite.Location = new Point(3, 2);
			ln_Securite.Name = "ln_Securite";
			ln_Securite.Size = new Size(671, 26);
			ln_Securite.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
			ln_Securite.TabIndex = 4;
			ln_Securite.TabStop = false;
			ln_Securite.Text = "Sécurité et droits d'accès";
			// 
			// ctlConfigOptions
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			Controls.Add(pnl_Haut);
			MinimumSize = new Size(690, 300);
			Name = "ctlConfigOptions";
			Size = new Size(690, 367);
			pnl_Haut.ResumeLayout(false);
			ResumeLayout(false);
		}

		internal Panel pnl_Haut;

		internal VSCheckBox chk_Memo_Pwd;

		internal VSCheckBox chk_Memo_Nom;

		internal VSLine ln_Securite;
	}
}
