using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
        [DesignerGenerated()]
        public partial class ctlSubdivisions_VueTaches : UserControl, IVueCtlSubdivision
        {

            // UserControl remplace la méthode Dispose pour nettoyer la liste des composants.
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

            // Requis par le Concepteur Windows Form
            private System.ComponentModel.IContainer components;

            // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
            // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
            // Ne la modifiez pas en utilisant l'éditeur de code.
            [DebuggerStepThrough()]
            private void InitializeComponent()
            {
                this.pnl_Titre = new System.Windows.Forms.Panel();
                this.chk_ToutSelectionner = new System.Windows.Forms.CheckBox();
                this.chk_ToutSelectionner.CheckedChanged += new System.EventHandler(this.chk_ToutSelectionner_CheckedChanged);
                this.lbl_Titre = new System.Windows.Forms.Label();
                this.flp_Lignes = new System.Windows.Forms.FlowLayoutPanel();
                this.flp_Lignes.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ctlSubdivisions_VueTaches_MouseWheel);
                this.ctlTitre = new ctlSubdivision_Element_Titre();
                this.pnl_Titre.SuspendLayout();
                this.SuspendLayout();
                // 
                // pnl_Titre
                // 
                this.pnl_Titre.BackColor = Color.LightBlue;
                this.pnl_Titre.Controls.Add(this.chk_ToutSelectionner);
                this.pnl_Titre.Controls.Add(this.lbl_Titre);
                this.pnl_Titre.Dock = DockStyle.Top;
                this.pnl_Titre.Location = new Point(0, 0);
                this.pnl_Titre.Name = "pnl_Titre";
                this.pnl_Titre.Size = new Size(321, 22);
                this.pnl_Titre.TabIndex = 0;
                // 
                // chk_ToutSelectionner
                // 
                this.chk_ToutSelectionner.BackColor = Color.Transparent;
                this.chk_ToutSelectionner.Location = new Point(3, 2);
                this.chk_ToutSelectionner.Name = "chk_ToutSelectionner";
                this.chk_ToutSelectionner.Size = new Size(120, 19);
                this.chk_ToutSelectionner.TabIndex = 1;
                this.chk_ToutSelectionner.Text = "CheckBox1";
                this.chk_ToutSelectionner.UseVisualStyleBackColor = false;
                // 
                // lbl_Titre
                // 
                this.lbl_Titre.BackColor = Color.Transparent;
                this.lbl_Titre.BorderStyle = BorderStyle.Fixed3D;
                this.lbl_Titre.Dock = DockStyle.Fill;
                this.lbl_Titre.Location = new Point(0, 0);
                this.lbl_Titre.Name = "lbl_Titre";
                this.lbl_Titre.Size = new Size(321, 22);
                this.lbl_Titre.TabIndex = 0;
                this.lbl_Titre.Text = "Label1";
                this.lbl_Titre.TextAlign = ContentAlignment.MiddleCenter;
                // 
                // flp_Lignes
                // 
                this.flp_Lignes.Dock = DockStyle.Fill;
                this.flp_Lignes.Location = new Point(0, 44);
                this.flp_Lignes.Name = "flp_Lignes";
                this.flp_Lignes.Size = new Size(321, 131);
                this.flp_Lignes.TabIndex = 2;
                // 
                // ctlTitre
                // 
                this.ctlTitre.Dock = DockStyle.Top;
                this.ctlTitre.Location = new Point(0, 22);
                this.ctlTitre.Name = "ctlTitre";
                this.ctlTitre.NbColonnes = 4;
                this.ctlTitre.ScrollPadding = 0;
                this.ctlTitre.Size = new Size(321, 22);
                this.ctlTitre.TabIndex = 1;
                // 
                // ctlSubdivisions_VueTaches
                // 
                this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.AutoScroll = true;
                this.BorderStyle = BorderStyle.Fixed3D;
                this.Controls.Add(this.flp_Lignes);
                this.Controls.Add(this.ctlTitre);
                this.Controls.Add(this.pnl_Titre);
                this.Name = "ctlSubdivisions_VueTaches";
                this.Size = new Size(321, 175);
                this.pnl_Titre.ResumeLayout(false);
                this.Resize += new System.EventHandler(this.ctl_Resize);
                this.ResumeLayout(false);
            }

            internal Panel pnl_Titre;
            internal Label lbl_Titre;
            internal ctlSubdivision_Element_Titre ctlTitre;
            internal FlowLayoutPanel flp_Lignes;
            internal CheckBox chk_ToutSelectionner;
        }
}
