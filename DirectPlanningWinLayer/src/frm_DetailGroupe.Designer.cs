using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frm_DetailGroupe : Form
    {
        private IContainer components;

        internal Button btn_Annuler;

        internal Button btn_OK;

        internal CalreVo.Controls.VSTextBox txt_Libelle;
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
            this.btn_Annuler = new System.Windows.Forms.Button();
            this.btn_Annuler.Click += new System.EventHandler(btn_Annuler_Click);
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_OK.Click += new System.EventHandler(btn_OK_Click);
            this.txt_Libelle = new CalreVo.Controls.VSTextBox();
            this.SuspendLayout();
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Annuler.Location = new System.Drawing.Point(361, 52);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
            this.btn_Annuler.TabIndex = 0;
            this.btn_Annuler.Text = "Button1";
            this.btn_Annuler.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Location = new System.Drawing.Point(280, 52);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "Button2";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // txt_Libelle
            // 
            this.txt_Libelle.Autoscaling = true;
            this.txt_Libelle.BoxWidth = 250;
            this.txt_Libelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txt_Libelle.Location = new System.Drawing.Point(12, 12);
            this.txt_Libelle.Name = "txt_Libelle";
            this.txt_Libelle.Size = new System.Drawing.Size(425, 20);
            this.txt_Libelle.TabIndex = 3;
            // 
            // frm_DetailGroupe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 83);
            this.Controls.Add(this.txt_Libelle);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Annuler);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_DetailGroupe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frm_DetailGroupe";
            this.ResumeLayout(false);
        }
    }
}
