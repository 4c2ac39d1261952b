using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class ctlDetailTicket : UserControl
	{
		private IContainer components;

		[DebuggerNonUserCode]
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

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			pnl_Ticket_Fond = new Panel();
			pnl_Ticket_Fond.Paint += new PaintEventHandler(pnl_Ticket_Fond_Paint);
			ctl_Marqueurs_V = new ctlMarqueursTache();
			ctl_Marqueurs_V.ClickMarqueur += new ctlMarqueursTache.ClickMarqueurEventHandler(ctl_Marqueurs_V_ClickMarqueur);
			pnl_Ticket_Fond.SuspendLayout();
			SuspendLayout();
			pnl_Ticket_Fond.BorderStyle = BorderStyle.FixedSingle;
			pnl_Ticket_Fond.Controls.Add(ctl_Marqueurs_V);
			pnl_Ticket_Fond.Location = new Point(16, 10);
			pnl_Ticket_Fond.Name = "pnl_Ticket_Fond";
			pnl_Ticket_Fond.Size = new Size(948, 155);
			pnl_Ticket_Fond.TabIndex = 0;
			ctl_Marqueurs_V.Affiche_Label = true;
			ctl_Marqueurs_V.BackColor = Color.Transparent;
			ctl_Marqueurs_V.BackgroundImageLayout = ImageLayout.None;
			ctl_Marqueurs_V.Label_Texte = "Label1";
			ctl_Marqueurs_V.Largeur_Label = -1;
			ctl_Marqueurs_V.Location = new Point(0, 0);
			ctl_Marqueurs_V.Marges = new Padding(0, 1, 0, 2);
			ctl_Marqueurs_V.Marqueur_Horizontaux = false;
			ctl_Marqueurs_V.Name = "ctl_Marqueurs_V";
			ctl_Marqueurs_V.ReadOnly = false;
			ctl_Marqueurs_V.Size = new Size(22, 101);
			ctl_Marqueurs_V.TabIndex = 6;
			ctl_Marqueurs_V.TabStop = false;
			ctl_Marqueurs_V.TailleMarqueur = new Size(18, 18);
			ctl_Marqueurs_V.Visible = false;
			AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(pnl_Ticket_Fond);
			Name = "ctlDetailTicket";
			Size = new Size(1026, 182);
			pnl_Ticket_Fond.ResumeLayout(false);
			Resize += new EventHandler(ctlDetailTicket_Resize);
			ResumeLayout(false);
		}

		internal Panel pnl_Ticket_Fond;
		private ctlMarqueursTache ctl_Marqueurs_V;
	}
}
