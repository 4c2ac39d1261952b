namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class frmCasEmploiCalendrier : global::System.Windows.Forms.Form
	{

		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::DirectPlanning.WinLayer.frmCasEmploiCalendrier));
			this.pnl_Bas = new global::System.Windows.Forms.Panel();
			this.btn_Terminer = new global::System.Windows.Forms.Button();
			this.btn_Terminer.Click += new global::System.EventHandler(this.btn_Terminer_Click);
			this.pnl_Haut = new global::System.Windows.Forms.Panel();
			this.ToolStrip1 = new global::System.Windows.Forms.ToolStrip();
			this.ts_btn_Modifier = new global::System.Windows.Forms.ToolStripButton();
			this.ts_btn_Modifier.Click += new global::System.EventHandler(this.ts_btn_Modifier_Click);
			this.lbl_Commentaire = new global::System.Windows.Forms.Label();
			this.trv_Emploi = new global::System.Windows.Forms.TreeView();
			this.trv_Emploi.AfterSelect += new global::System.Windows.Forms.TreeViewEventHandler(this.trv_Emploi_AfterSelect);
			this.trv_Emploi.DoubleClick += new global::System.EventHandler(this.trv_Emploi_DoubleClick);
			this.pnl_Bas.SuspendLayout();
			this.pnl_Haut.SuspendLayout();
			this.ToolStrip1.SuspendLayout();
			this.SuspendLayout();
			this.pnl_Bas.Controls.Add(this.btn_Terminer);
			this.pnl_Bas.Dock = global::System.Windows.Forms.DockStyle.Bottom;
			this.pnl_Bas.Location = new global::System.Drawing.Point(0, 376);
			this.pnl_Bas.Name = "pnl_Bas";
			this.pnl_Bas.Size = new global::System.Drawing.Size(676, 44);
			this.pnl_Bas.TabIndex = 0;
			this.btn_Terminer.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.btn_Terminer.Location = new global::System.Drawing.Point(589, 9);
			this.btn_Terminer.Name = "btn_Terminer";
			this.btn_Terminer.Size = new global::System.Drawing.Size(75, 23);
			this.btn_Terminer.TabIndex = 0;
			this.btn_Terminer.Text = "Terminer";
			this.btn_Terminer.UseVisualStyleBackColor = true;
			this.pnl_Haut.Controls.Add(this.ToolStrip1);
			this.pnl_Haut.Controls.Add(this.lbl_Commentaire);
			this.pnl_Haut.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.pnl_Haut.Location = new global::System.Drawing.Point(0, 0);
			this.pnl_Haut.Name = "pnl_Haut";
			this.pnl_Haut.Size = new global::System.Drawing.Size(676, 60);
			this.pnl_Haut.TabIndex = 2;
			this.ToolStrip1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
			global::System.Windows.Forms.ToolStripItem[] toolStripItems = new global::System.Windows.Forms.ToolStripItem[]
			{
				this.ts_btn_Modifier
			};
			this.ToolStrip1.Items.AddRange(toolStripItems);
			this.ToolStrip1.Location = new global::System.Drawing.Point(0, 35);
			this.ToolStrip1.Name = "ToolStrip1";
			this.ToolStrip1.Size = new global::System.Drawing.Size(676, 25);
			this.ToolStrip1.TabIndex = 5;
			this.ToolStrip1.Text = "ToolStrip1";
			this.ts_btn_Modifier.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
			this.ts_btn_Modifier.Image = (global::System.Drawing.Image)global::DirectPlanning.WinLayer.My.Resources.Images.fichier_modifier_16;
			this.ts_btn_Modifier.ImageTransparentColor = global::System.Drawing.Color.Magenta;
			this.ts_btn_Modifier.Name = "ts_btn_Modifier";
			this.ts_btn_Modifier.Size = new global::System.Drawing.Size(72, 22);
			this.ts_btn_Modifier.Text = "Modifier";
			this.ts_btn_Modifier.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.lbl_Commentaire.AutoSize = true;
			this.lbl_Commentaire.Location = new global::System.Drawing.Point(12, 9);
			this.lbl_Commentaire.Name = "lbl_Commentaire";
			this.lbl_Commentaire.Size = new global::System.Drawing.Size(114, 13);
			this.lbl_Commentaire.TabIndex = 4;
			this.lbl_Commentaire.Text = "Commentaire utilisation";
			this.lbl_Commentaire.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.trv_Emploi.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.trv_Emploi.Location = new global::System.Drawing.Point(0, 60);
			this.trv_Emploi.Name = "trv_Emploi";
			this.trv_Emploi.Size = new global::System.Drawing.Size(676, 316);
			this.trv_Emploi.TabIndex = 3;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(676, 420);
			base.Controls.Add(this.trv_Emploi);
			base.Controls.Add(this.pnl_Haut);
			base.Controls.Add(this.pnl_Bas);
			base.Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.Name = "frmCasEmploiCalendrier";
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmCasEmploiCalendrier";
			this.pnl_Bas.ResumeLayout(false);
			this.pnl_Haut.ResumeLayout(false);
			this.pnl_Haut.PerformLayout();
			this.ToolStrip1.ResumeLayout(false);
			this.ToolStrip1.PerformLayout();
			this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.frmCasEmploiCalendrier_KeyDown);
			this.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
			base.ResumeLayout(false);
		}

		private global::System.ComponentModel.IContainer components;

		internal global::System.Windows.Forms.Panel pnl_Bas;

		internal global::System.Windows.Forms.Button btn_Terminer;

		internal global::System.Windows.Forms.Panel pnl_Haut;

		internal global::System.Windows.Forms.TreeView trv_Emploi;

		internal global::System.Windows.Forms.Label lbl_Commentaire;

		internal global::System.Windows.Forms.ToolStrip ToolStrip1;

		internal global::System.Windows.Forms.ToolStripButton ts_btn_Modifier;
	}
}
