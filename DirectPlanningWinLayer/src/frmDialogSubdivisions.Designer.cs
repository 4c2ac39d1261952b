using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmDialogSubdivisions : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        internal Panel pnl_Haut;
        internal Label lbl_Titre;
        internal Label lbl_NbSubdivisions;
        internal NumericUpDown upd_Subdivisions;
        internal Panel pnl_ListeTaches;
        internal Panel pnl_Bas;
        internal Panel pnl_VueGamme;
        internal Button btn_OK;
        internal Button btn_Annuler;
        internal System.Windows.Forms.Integration.ElementHost HostWpf_Gamme;
        internal DpWpf.Core.GammeView GammeView1;
        internal RadioButton rdo_Fractionner;
        internal RadioButton rdo_Scinder;
        internal ctlSubdivision_ListeTaches ctl_VueGenerale;
        internal SplitContainer SplitContainer1;
        internal Label lbl_TitreGamme;
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Remarque : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmDialogSubdivisions));
            this.pnl_Haut = new Panel();
            this.rdo_Fractionner = new RadioButton();
            this.rdo_Fractionner.CheckedChanged += new EventHandler(rdo_Fractionner_CheckedChanged);
            this.rdo_Scinder = new RadioButton();
            this.rdo_Scinder.CheckedChanged += new EventHandler(rdo_Fractionner_CheckedChanged);
            this.lbl_NbSubdivisions = new Label();
            this.upd_Subdivisions = new NumericUpDown();
            this.upd_Subdivisions.ValueChanged += new EventHandler(upd_Subdivisions_ValueChanged);
            this.upd_Subdivisions.Validating += new CancelEventHandler(upd_Subdivisions_Validating);
            this.lbl_Titre = new Label();
            this.pnl_ListeTaches = new Panel();
            this.ctl_VueGenerale = new ctlSubdivision_ListeTaches();
            this.ctl_VueGenerale.DeselectionneTout += new ctlSubdivision_ListeTaches.DeselectionneToutEventHandler(ctl_VueGenerale_DeselectionneTout);
            this.ctl_VueGenerale.SelectionneTout += new ctlSubdivision_ListeTaches.SelectionneToutEventHandler(ctl_VueGenerale_SelectionneTout);
            this.ctl_VueGenerale.Click += new ctlSubdivision_ListeTaches.ClickEventHandler(ctl_VueGenerale_Click);
            this.ctl_VueGenerale.ClickSubdivision += new ctlSubdivision_ListeTaches.ClickSubdivisionEventHandler(ctl_VueGenerale_Click);
            this.pnl_Bas = new Panel();
            this.btn_OK = new Button();
            this.btn_OK.Click += new EventHandler(btn_OK_Click);
            this.btn_Annuler = new Button();
            this.btn_Annuler.Click += new EventHandler(btn_Annuler_Click);
            this.pnl_VueGamme = new Panel();
            this.lbl_TitreGamme = new Label();
            this.HostWpf_Gamme = new System.Windows.Forms.Integration.ElementHost();
            this.GammeView1 = new DpWpf.Core.GammeView();
            this.SplitContainer1 = new SplitContainer();
            this.SplitContainer1.Paint += new PaintEventHandler(SplitContainer1_Paint);
            this.SplitContainer1.SplitterMoved += new SplitterEventHandler(SplitContainer1_SplitterMoved);
            this.pnl_Haut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.upd_Subdivisions).BeginInit();
            this.pnl_ListeTaches.SuspendLayout();
            this.pnl_Bas.SuspendLayout();
            this.pnl_VueGamme.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer1).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Haut
            // 
            this.pnl_Haut.Controls.Add(this.rdo_Fractionner);
            this.pnl_Haut.Controls.Add(this.rdo_Scinder);
            this.pnl_Haut.Controls.Add(this.lbl_NbSubdivisions);
            this.pnl_Haut.Controls.Add(this.upd_Subdivisions);
            this.pnl_Haut.Controls.Add(this.lbl_Titre);
            this.pnl_Haut.Dock = DockStyle.Top;
            this.pnl_Haut.Location = new Point(0, 0);
            this.pnl_Haut.Name = "pnl_Haut";
            this.pnl_Haut.Size = new Size(1093, 36);
            this.pnl_Haut.TabIndex = 0;
            // 
            // rdo_Fractionner
            // 
            this.rdo_Fractionner.AutoSize = true;
            this.rdo_Fractionner.Location = new Point(271, 9);
            this.rdo_Fractionner.Name = "rdo_Fractionner";
            this.rdo_Fractionner.Size = new Size(147, 17);
            this.rdo_Fractionner.TabIndex = 6;
            this.rdo_Fractionner.TabStop = true;
            this.rdo_Fractionner.Text = "Fractionner une tâche xxx";
            this.rdo_Fractionner.UseVisualStyleBackColor = true;
            // 
            // rdo_Scinder
            // 
            this.rdo_Scinder.AutoSize = true;
            this.rdo_Scinder.Location = new Point(12, 9);
            this.rdo_Scinder.Name = "rdo_Scinder";
            this.rdo_Scinder.Size = new Size(127, 17);
            this.rdo_Scinder.TabIndex = 5;
            this.rdo_Scinder.TabStop = true;
            this.rdo_Scinder.Text = "Scinder la gamme xxx";
            this.rdo_Scinder.UseVisualStyleBackColor = true;
            // 
            // lbl_NbSubdivisions
            // 
            this.lbl_NbSubdivisions.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
            this.lbl_NbSubdivisions.AutoSize = true;
            this.lbl_NbSubdivisions.Location = new Point(878, 11);
            this.lbl_NbSubdivisions.Name = "lbl_NbSubdivisions";
            this.lbl_NbSubdivisions.Size = new Size(125, 13);
            this.lbl_NbSubdivisions.TabIndex = 4;
            this.lbl_NbSubdivisions.Text = "Nombre de subdivisions :";
            // 
            // upd_Subdivisions
            // 
            this.upd_Subdivisions.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
            this.upd_Subdivisions.Location = new Point(1030, 9);
            this.upd_Subdivisions.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.upd_Subdivisions.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.upd_Subdivisions.Name = "upd_Subdivisions";
            this.upd_Subdivisions.Size = new Size(41, 20);
            this.upd_Subdivisions.TabIndex = 3;
            this.upd_Subdivisions.TextAlign = HorizontalAlignment.Center;
            this.upd_Subdivisions.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // lbl_Titre
            // 
            this.lbl_Titre.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.lbl_Titre.Location = new Point(465, 11);
            this.lbl_Titre.Name = "lbl_Titre";
            this.lbl_Titre.Size = new Size(407, 13);
            this.lbl_Titre.TabIndex = 0;
            this.lbl_Titre.Text = "Détail des subdivisions";
            this.lbl_Titre.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnl_ListeTaches
            // 
            this.pnl_ListeTaches.Controls.Add(this.ctl_VueGenerale);
            this.pnl_ListeTaches.Dock = DockStyle.Fill;
            this.pnl_ListeTaches.Location = new Point(0, 0);
            this.pnl_ListeTaches.Name = "pnl_ListeTaches";
            this.pnl_ListeTaches.Size = new Size(1091, 231);
            this.pnl_ListeTaches.TabIndex = 1;
            // 
            // ctl_VueGenerale
            // 
            this.ctl_VueGenerale.ControleurSubdivision = null;
            this.ctl_VueGenerale.Couleur = Color.Empty;
            this.ctl_VueGenerale.Dock = DockStyle.Fill;
            this.ctl_VueGenerale.Location = new Point(0, 0);
            this.ctl_VueGenerale.MultiSelection = true;
            this.ctl_VueGenerale.Name = "ctl_VueGenerale";
            this.ctl_VueGenerale.NbSubdivisions = 2;
            this.ctl_VueGenerale.Planning = null;
            this.ctl_VueGenerale.Size = new Size(1091, 231);
            this.ctl_VueGenerale.TabIndex = 0;
            // 
            // pnl_Bas
            // 
            this.pnl_Bas.Controls.Add(this.btn_OK);
            this.pnl_Bas.Controls.Add(this.btn_Annuler);
            this.pnl_Bas.Dock = DockStyle.Bottom;
            this.pnl_Bas.Location = new Point(0, 511);
            this.pnl_Bas.Name = "pnl_Bas";
            this.pnl_Bas.Size = new Size(1093, 45);
            this.pnl_Bas.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = AnchorStyles.Right;
            this.btn_OK.Location = new Point(838, 10);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(162, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK xxx";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Anchor = AnchorStyles.Right;
            this.btn_Annuler.Location = new Point(1006, 10);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new Size(75, 23);
            this.btn_Annuler.TabIndex = 0;
            this.btn_Annuler.Text = "Annuler xxx";
            this.btn_Annuler.UseVisualStyleBackColor = true;
            // 
            // pnl_VueGamme
            // 
            this.pnl_VueGamme.Controls.Add(this.lbl_TitreGamme);
            this.pnl_VueGamme.Controls.Add(this.HostWpf_Gamme);
            this.pnl_VueGamme.Dock = DockStyle.Fill;
            this.pnl_VueGamme.Location = new Point(0, 0);
            this.pnl_VueGamme.Name = "pnl_VueGamme";
            this.pnl_VueGamme.Size = new Size(1091, 234);
            this.pnl_VueGamme.TabIndex = 3;
            // 
            // lbl_TitreGamme
            // 
            this.lbl_TitreGamme.AutoSize = true;
            this.lbl_TitreGamme.Location = new Point(12, 16);
            this.lbl_TitreGamme.Name = "lbl_TitreGamme";
            this.lbl_TitreGamme.Size = new Size(188, 13);
            this.lbl_TitreGamme.TabIndex = 1;
            this.lbl_TitreGamme.Text = "Aperçu de la gamme après subdivision";
            this.lbl_TitreGamme.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // HostWpf_Gamme
            // 
            this.HostWpf_Gamme.Dock = DockStyle.Fill;
            this.HostWpf_Gamme.Location = new Point(0, 0);
            this.HostWpf_Gamme.Name = "HostWpf_Gamme";
            this.HostWpf_Gamme.Size = new Size(1091, 234);
            this.HostWpf_Gamme.TabIndex = 0;
            this.HostWpf_Gamme.Text = "ElementHost1";
            this.HostWpf_Gamme.Child = this.GammeView1;
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.BorderStyle = BorderStyle.FixedSingle;
            this.SplitContainer1.Dock = DockStyle.Fill;
            this.SplitContainer1.Location = new Point(0, 36);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Orientation = Orientation.Horizontal;
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.pnl_ListeTaches);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.pnl_VueGamme);
            this.SplitContainer1.Size = new Size(1093, 475);
            this.SplitContainer1.SplitterDistance = 233;
            this.SplitContainer1.SplitterWidth = 6;
            this.SplitContainer1.TabIndex = 1;
            // 
            // frmDialogSubdivisions
            // 
            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1093, 556);
            this.Controls.Add(this.SplitContainer1);
            this.Controls.Add(this.pnl_Haut);
            this.Controls.Add(this.pnl_Bas);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(970, 530);
            this.Name = "frmDialogSubdivisions";
            this.Text = "frmDialogSubdivisions";
            this.WindowState = FormWindowState.Maximized;
            this.pnl_Haut.ResumeLayout(false);
            this.pnl_Haut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.upd_Subdivisions).EndInit();
            this.pnl_ListeTaches.ResumeLayout(false);
            this.pnl_Bas.ResumeLayout(false);
            this.pnl_VueGamme.ResumeLayout(false);
            this.pnl_VueGamme.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer1).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.ResizeEnd += new EventHandler(frmDialogSubdivisions_ResizeEnd);
            this.Resize += new EventHandler(frmDialogSubdivisions_Resize);
            this.Shown += new EventHandler(frmDialogSubdivisions_Shown);
            this.Load += new EventHandler(frmDialogSubdivisions_Load);
            this.ResumeLayout(false);
        }
    }
}
