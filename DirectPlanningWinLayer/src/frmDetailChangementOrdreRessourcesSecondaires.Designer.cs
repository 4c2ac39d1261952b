using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated()]
	public partial class frmDetailChangementOrdreRessourcesSecondaires : Form, IFormulaireDP
	{
		private System.ComponentModel.IContainer components;

		internal System.Windows.Forms.ToolStrip tsm_Principal;
		internal System.Windows.Forms.ToolStripButton tsb_Legende;
		internal System.Windows.Forms.ToolStripSeparator tss_Separateur2;
		internal System.Windows.Forms.ToolStripButton tsb_Effacer;
		internal System.Windows.Forms.ToolStripButton tsb_Coller;
		internal System.Windows.Forms.ToolStripButton tsb_Copier;
		internal System.Windows.Forms.ToolStripSeparator tss_Separateur1;
		internal System.Windows.Forms.ToolStripSplitButton btn_ts_Actions_Export;
		internal System.Windows.Forms.ToolStripButton tsb_Imprimer;
		internal System.Windows.Forms.ToolStripButton tsb_Apercu;
		internal Panel pnl_Bas;
		internal Button btn_OK;
		internal Button btn_Annuler;
		internal System.Windows.Forms.ToolStripButton btn_Monter;
		internal System.Windows.Forms.ToolStripButton btn_Descendre;
		internal CalreVo.Controls.VSListView lstOrdre;
		internal ColumnHeader Ordre;
		internal ColumnHeader Besoin;
		internal ColumnHeader RS;
		internal Label lbl_explication;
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

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailChangementOrdreRessourcesSecondaires));
			this.tsm_Principal = new System.Windows.Forms.ToolStrip();
			this.tsb_Legende = new System.Windows.Forms.ToolStripButton();
			this.tss_Separateur2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsb_Effacer = new System.Windows.Forms.ToolStripButton();
			this.tsb_Coller = new System.Windows.Forms.ToolStripButton();
			this.tsb_Copier = new System.Windows.Forms.ToolStripButton();
			this.tss_Separateur1 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_ts_Actions_Export = new System.Windows.Forms.ToolStripSplitButton();
			this.tsb_Imprimer = new System.Windows.Forms.ToolStripButton();
			this.tsb_Apercu = new System.Windows.Forms.ToolStripButton();
			this.btn_Monter = new System.Windows.Forms.ToolStripButton();
			this.btn_Descendre = new System.Windows.Forms.ToolStripButton();
			this.pnl_Bas = new System.Windows.Forms.Panel();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			this.btn_Annuler = new System.Windows.Forms.Button();
			this.btn_Annuler.Click += new System.EventHandler(this.btn_Annuler_Click);
			this.lstOrdre = new CalreVo.Controls.VSListView();
			this.Ordre = new System.Windows.Forms.ColumnHeader();
			this.RS = new System.Windows.Forms.ColumnHeader();
			this.Besoin = new System.Windows.Forms.ColumnHeader();
			this.lbl_explication = new System.Windows.Forms.Label();
			this.tsm_Principal.SuspendLayout();
			this.pnl_Bas.SuspendLayout();
			this.SuspendLayout();
			//
			//tsm_Principal
			//
			this.tsm_Principal.ImageScalingSize = new Size(20, 20);
			this.tsm_Principal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsb_Legende, this.tss_Separateur2, this.tsb_Effacer, this.tsb_Coller, this.tsb_Copier, this.tss_Separateur1, this.btn_ts_Actions_Export, this.tsb_Imprimer, this.tsb_Apercu, this.btn_Monter, this.btn_Descendre });
			this.tsm_Principal.Location = new System.Drawing.Point(0, 30);
			this.tsm_Principal.Name = "tsm_Principal";
			this.tsm_Principal.Size = new System.Drawing.Size(591, 27);
			this.tsm_Principal.TabIndex = 3;
			this.tsm_Principal.Text = "ToolStrip1";
			//
			//tsb_Legende
			//
			this.tsb_Legende.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsb_Legende.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_Legende.Image = My.Resources.Images.interro_simple_16;
			this.tsb_Legende.ImageTransparentColor = Color.Magenta;
			this.tsb_Legende.Name = "tsb_Legende";
			this.tsb_Legende.Size = new System.Drawing.Size(24, 24);
			this.tsb_Legende.Text = "ToolStripButton1";
			this.tsb_Legende.Visible = false;
			//
			//tss_Separateur2
			//
			this.tss_Separateur2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tss_Separateur2.Name = "tss_Separateur2";
			this.tss_Separateur2.Size = new System.Drawing.Size(6, 27);
			this.tss_Separateur2.Visible = false;
			//
			//tsb_Effacer
			//
			this.tsb_Effacer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsb_Effacer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_Effacer.Image = My.Resources.Images.fichier_supp_16;
			this.tsb_Effacer.ImageTransparentColor = Color.Magenta;
			this.tsb_Effacer.Name = "tsb_Effacer";
			this.tsb_Effacer.Size = new System.Drawing.Size(24, 24);
			this.tsb_Effacer.Text = "xxx";
			this.tsb_Effacer.Visible = false;
			//
			//tsb_Coller
			//
			this.tsb_Coller.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsb_Coller.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_Coller.Enabled = false;
			this.tsb_Coller.Image = My.Resources.Images.edit_coller16;
			this.tsb_Coller.ImageTransparentColor = Color.Magenta;
			this.tsb_Coller.Name = "tsb_Coller";
			this.tsb_Coller.Size = new System.Drawing.Size(24, 24);
			this.tsb_Coller.Text = "xxx";
			this.tsb_Coller.Visible = false;
			//
			//tsb_Copier
			//
			this.tsb_Copier.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsb_Copier.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_Copier.Image = My.Resources.Images.dupliquer_16;
			this.tsb_Copier.ImageTransparentColor = Color.Magenta;
			this.tsb_Copier.Name = "tsb_Copier";
			this.tsb_Copier.Size = new System.Drawing.Size(24, 24);
			this.tsb_Copier.Text = "xxx";
			this.tsb_Copier.Visible = false;
			//
			//tss_Separateur1
			//
			this.tss_Separateur1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tss_Separateur1.Name = "tss_Separateur1";
			this.tss_Separateur1.Size = new System.Drawing.Size(6, 27);
			this.tss_Separateur1.Visible = false;
			//
			//btn_ts_Actions_Export
			//
			this.btn_ts_Actions_Export.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btn_ts_Actions_Export.Image = (System.Drawing.Image)resources.GetObject("btn_ts_Actions_Export.Image");
			this.btn_ts_Actions_Export.ImageTransparentColor = Color.Magenta;
			this.btn_ts_Actions_Export.Name = "btn_ts_Actions_Export";
			this.btn_ts_Actions_Export.Size = new System.Drawing.Size(64, 24);
			this.btn_ts_Actions_Export.Text = "XXX";
			this.btn_ts_Actions_Export.Visible = false;
			//
			//tsb_Imprimer
			//
			this.tsb_Imprimer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsb_Imprimer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_Imprimer.Image = My.Resources.Images.imprimante_16;
			this.tsb_Imprimer.ImageTransparentColor = Color.Magenta;
			this.tsb_Imprimer.Name = "tsb_Imprimer";
			this.tsb_Imprimer.Size = new System.Drawing.Size(24, 24);
			this.tsb_Imprimer.Text = "xxx";
			this.tsb_Imprimer.Visible = false;
			//
			//tsb_Apercu
			//
			this.tsb_Apercu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsb_Apercu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_Apercu.Image = My.Resources.Images.apercu_16;
			this.tsb_Apercu.ImageTransparentColor = Color.Magenta;
			this.tsb_Apercu.Name = "tsb_Apercu";
			this.tsb_Apercu.Size = new System.Drawing.Size(24, 24);
			this.tsb_Apercu.Text = "xxx";
			this.tsb_Apercu.Visible = false;
			//
			//btn_Monter
			//
			this.btn_Monter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_Monter.Image = My.Resources.Images.ordre_haut_16;
			this.btn_Monter.ImageTransparentColor = Color.Magenta;
			this.btn_Monter.Name = "btn_Monter";
			this.btn_Monter.Size = new System.Drawing.Size(24, 24);
			this.btn_Monter.Click += new System.EventHandler(btn_Monter_Click);
			//
			//btn_Descendre
			//
			this.btn_Descendre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btn_Descendre.Image = My.Resources.Images.ordre_bas_16;
			this.btn_Descendre.ImageTransparentColor = Color.Magenta;
			this.btn_Descendre.Name = "btn_Descendre";
			this.btn_Descendre.Size = new System.Drawing.Size(24, 24);
			this.btn_Descendre.Click += new System.EventHandler(btn_Descendre_Click);
			//
			//pnl_Bas
			//
			this.pnl_Bas.Controls.Add(this.btn_OK);
			this.pnl_Bas.Controls.Add(this.btn_Annuler);
			this.pnl_Bas.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnl_Bas.Location = new System.Drawing.Point(0, 431);
			this.pnl_Bas.Name = "pnl_Bas";
			this.pnl_Bas.Size = new System.Drawing.Size(591, 44);
			this.pnl_Bas.TabIndex = 4;
			//
			//btn_OK
			//
			this.btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btn_OK.Location = new System.Drawing.Point(367, 9);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(131, 23);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "Enregistrer et fermer";
			this.btn_OK.UseVisualStyleBackColor = true;
			//
			//btn_Annuler
			//
			this.btn_Annuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btn_Annuler.Location = new System.Drawing.Point(504, 9);
			this.btn_Annuler.Name = "btn_Annuler";
			this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
			this.btn_Annuler.TabIndex = 0;
			this.btn_Annuler.Text = "Annuler";
			this.btn_Annuler.UseVisualStyleBackColor = true;
			//
			//lstOrdre
			//
			this.lstOrdre.AllowDrop = true;
			this.lstOrdre.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.Ordre, this.RS, this.Besoin });
			this.lstOrdre.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstOrdre.FullRowSelect = true;
			this.lstOrdre.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstOrdre.HideSelection = false;
			this.lstOrdre.Location = new System.Drawing.Point(0, 57);
			this.lstOrdre.Name = "lstOrdre";
			this.lstOrdre.Size = new System.Drawing.Size(591, 374);
			this.lstOrdre.TabIndex = 5;
			this.lstOrdre.UseCompatibleStateImageBehavior = false;
			this.lstOrdre.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstOrdre_ItemSelectionChanged);
			this.lstOrdre.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstOrdre_MouseClick);
			this.lstOrdre.MouseLeave += new System.EventHandler(this.lstOrdre_MouseLeave);
			this.lstOrdre.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstOrdre_MouseUp);
			//
			//Ordre
			//
			this.Ordre.Text = "Ordre";
			this.Ordre.Width = 50;
			//
			//RS
			//
			this.RS.Text = "Ressource";
			this.RS.Width = 150;
			//
			//Besoin
			//
			this.Besoin.Text = "Besoin";
			this.Besoin.Width = 150;
			//
			//lbl_explication
			//
			this.lbl_explication.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_explication.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_explication.Location = new System.Drawing.Point(0, 0);
			this.lbl_explication.Name = "lbl_explication";
			this.lbl_explication.Padding = new Padding(10, 8, 0, 0);
			this.lbl_explication.Size = new System.Drawing.Size(591, 30);
			this.lbl_explication.TabIndex = 2;
			this.lbl_explication.Text = "Label1";

			//'frmDetailChangementOrdreRessourcesSecondaires
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(591, 475);
			this.Controls.Add(this.lstOrdre);
			this.Controls.Add(this.pnl_Bas);
			this.Controls.Add(this.tsm_Principal);
			this.Controls.Add(this.lbl_explication);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(607, 514);
			this.Name = "frmDetailChangementOrdreRessourcesSecondaires";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmDetailChangementOrdreRessourcesSecondaires";
			this.SizeChanged += new System.EventHandler(this.frmDetailChangementOrdreRessourcesSecondaires_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.key_escape_pressed);
			this.tsm_Principal.ResumeLayout(false);
			this.tsm_Principal.PerformLayout();
			this.pnl_Bas.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
