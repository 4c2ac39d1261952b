using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmOptionsCopie : Form
    {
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

        private IContainer components;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            pan_Haut = new Panel();
            lbl_Message = new Label();
            pan_Centre = new Panel();
            grp_Options = new GroupBox();
            chk_Jour_Feries = new CheckBox();
            chk_Jour_Feries.CheckedChanged += new EventHandler(chk_Jour_Feries_CheckedChanged);
            chk_Horaires_Jours_Imposes = new CheckBox();
            chk_Horaires_Jours_Imposes.CheckedChanged += new EventHandler(chk_Horaires_Jours_Imposes_CheckedChanged);
            chk_Semaine_Hebdo = new CheckBox();
            chk_Semaine_Hebdo.CheckedChanged += new EventHandler(chk_Semaine_Hebdo_CheckedChanged);
            chk_Semaine_Annuelle = new CheckBox();
            chk_Semaine_Annuelle.CheckedChanged += new EventHandler(chk_Semaine_Annuelle_CheckedChanged);
            pan_Bas = new Panel();
            btn_OK = new Button();
            btn_OK.Click += new EventHandler(btn_OK_Click);
            btn_Annuler = new Button();
            btn_Annuler.Click += new EventHandler(btn_Annuler_Click);
            pan_Haut.SuspendLayout();
            pan_Centre.SuspendLayout();
            grp_Options.SuspendLayout();
            pan_Bas.SuspendLayout();
            SuspendLayout();
            // 
            // pan_Haut
            // 
            pan_Haut.BackColor = SystemColors.GradientInactiveCaption;
            pan_Haut.Controls.Add(lbl_Message);
            pan_Haut.Dock = DockStyle.Top;
            pan_Haut.Location = new Point(0, 0);
            pan_Haut.Name = "pan_Haut";
            pan_Haut.Size = new Size(519, 39);
            pan_Haut.TabIndex = 2;
            // 
            // lbl_Message
            // 
            lbl_Message.AutoSize = true;
            lbl_Message.Location = new Point(4, 13);
            lbl_Message.Name = "lbl_Message";
            lbl_Message.Size = new Size(68, 13);
            lbl_Message.TabIndex = 0;
            lbl_Message.Text = "Message xxx";
            // 
            // pan_Centre
            // 
            pan_Centre.Controls.Add(grp_Options);
            pan_Centre.Dock = DockStyle.Fill;
            pan_Centre.Location = new Point(0, 39);
            pan_Centre.Margin = new Padding(10);
            pan_Centre.Name = "pan_Centre";
            pan_Centre.Padding = new Padding(5);
            pan_Centre.Size = new Size(519, 129);
            pan_Centre.TabIndex = 1;
            // 
            // grp_Options
            // 
            grp_Options.Controls.Add(chk_Jour_Feries);
            grp_Options.Controls.Add(chk_Horaires_Jours_Imposes);
            grp_Options.Controls.Add(chk_Semaine_Hebdo);
            grp_Options.Controls.Add(chk_Semaine_Annuelle);
            grp_Options.Dock = DockStyle.Fill;
            grp_Options.Location = new Point(5, 5);
            grp_Options.Name = "grp_Options";
            grp_Options.Size = new Size(509, 119);
            grp_Options.TabIndex = 0;
            grp_Options.TabStop = false;
            // 
            // chk_Jour_Feries
            // 
            chk_Jour_Feries.AutoSize = true;
            chk_Jour_Feries.Dock = DockStyle.Top;
            chk_Jour_Feries.Location = new Point(3, 85);
            chk_Jour_Feries.Name = "chk_Jour_Feries";
            chk_Jour_Feries.Padding = new Padding(3);
            chk_Jour_Feries.Size = new Size(503, 23);
            chk_Jour_Feries.TabIndex = 3;
            chk_Jour_Feries.Text = "Jours fériés xxx";
            chk_Jour_Feries.UseVisualStyleBackColor = true;
            chk_Jour_Feries.Visible = false;
            // 
            // chk_Horaires_Jours_Imposes
            // 
            chk_Horaires_Jours_Imposes.AutoSize = true;
            chk_Horaires_Jours_Imposes.Dock = DockStyle.Top;
            chk_Horaires_Jours_Imposes.Location = new Point(3, 62);
            chk_Horaires_Jours_Imposes.Name = "chk_Horaires_Jours_Imposes";
            chk_Horaires_Jours_Imposes.Padding = new Padding(3);
            chk_Horaires_Jours_Imposes.Size = new Size(503, 23);
            chk_Horaires_Jours_Imposes.TabIndex = 2;
            chk_Horaires_Jours_Imposes.Text = "Jour imposés xxx";
            chk_Horaires_Jours_Imposes.UseVisualStyleBackColor = true;
            // 
            // chk_Semaine_Hebdo
            // 
            chk_Semaine_Hebdo.AutoSize = true;
            chk_Semaine_Hebdo.Dock = DockStyle.Top;
            chk_Semaine_Hebdo.Location = new Point(3, 39);
            chk_Semaine_Hebdo.Name = "chk_Semaine_Hebdo";
            chk_Semaine_Hebdo.Padding = new Padding(3);
            chk_Semaine_Hebdo.Size = new Size(503, 23);
            chk_Semaine_Hebdo.TabIndex = 1;
            chk_Semaine_Hebdo.Text = "Hebdo xxx";
            chk_Semaine_Hebdo.UseVisualStyleBackColor = true;
            // 
            // chk_Semaine_Annuelle
            // 
            chk_Semaine_Annuelle.AutoSize = true;
            chk_Semaine_Annuelle.Dock = DockStyle.Top;
            chk_Semaine_Annuelle.Location = new Point(3, 16);
            chk_Semaine_Annuelle.Name = "chk_Semaine_Annuelle";
            chk_Semaine_Annuelle.Padding = new Padding(3);
            chk_Semaine_Annuelle.Size = new Size(503, 23);
            chk_Semaine_Annuelle.TabIndex = 0;
            chk_Semaine_Annuelle.Text = "Annuelle xxx";
            chk_Semaine_Annuelle.UseVisualStyleBackColor = true;
            // 
            // pan_Bas
            // 
            pan_Bas.Controls.Add(btn_OK);
            pan_Bas.Controls.Add(btn_Annuler);
            pan_Bas.Dock = DockStyle.Bottom;
            pan_Bas.Location = new Point(0, 168);
            pan_Bas.Name = "pan_Bas";
            pan_Bas.Size = new Size(519, 43);
            pan_Bas.TabIndex = 0;
            // 
            // btn_OK
            // 
            btn_OK.Location = new Point(360, 8);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(75, 23);
            btn_OK.TabIndex = 0;
            btn_OK.Text = "OK x";
            btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Annuler
            // 
            btn_Annuler.Location = new Point(441, 8);
            btn_Annuler.Name = "btn_Annuler";
            btn_Annuler.Size = new Size(75, 23);
            btn_Annuler.TabIndex = 1;
            btn_Annuler.Text = "Annuler x";
            btn_Annuler.UseVisualStyleBackColor = true;
            // 
            // frmOptionsCopie
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(519, 211);
            Controls.Add(pan_Centre);
            Controls.Add(pan_Bas);
            Controls.Add(pan_Haut);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            Name = "frmOptionsCopie";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frm_OptionsCopie";
            pan_Haut.ResumeLayout(false);
            pan_Haut.PerformLayout();
            pan_Centre.ResumeLayout(false);
            grp_Options.ResumeLayout(false);
            grp_Options.PerformLayout();
            pan_Bas.ResumeLayout(false);
            KeyDown += new KeyEventHandler(frmCalendrierRessouces_KeyDown);
            ResumeLayout(false);
        }

        internal Panel pan_Haut;
        internal Label lbl_Message;
        internal Panel pan_Centre;
        internal GroupBox grp_Options;
        internal Panel pan_Bas;
        internal Button btn_OK;
        internal Button btn_Annuler;
        internal CheckBox chk_Jour_Feries;
        internal CheckBox chk_Horaires_Jours_Imposes;
        internal CheckBox chk_Semaine_Hebdo;
        internal CheckBox chk_Semaine_Annuelle;
    }
}
