using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmDialogBaseSupprimer : Form
    {
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogBaseSupprimer));
            btn_DropBase = new System.Windows.Forms.Button();
            btn_DropBase.Click += new System.EventHandler(btn_OK_Click);
            lbl_NomBase = new System.Windows.Forms.Label();
            btn_Annuler = new System.Windows.Forms.Button();
            btn_Annuler.Click += new System.EventHandler(btn_Annuler_Click);
            lbl_Msg = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // btn_DropBase
            // 
            btn_DropBase.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_DropBase.Image = (System.Drawing.Image)resources.GetObject("btn_DropBase.Image");
            btn_DropBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btn_DropBase.Location = new System.Drawing.Point(57, 76);
            btn_DropBase.Name = "btn_DropBase";
            btn_DropBase.Size = new System.Drawing.Size(189, 24);
            btn_DropBase.TabIndex = 29;
            btn_DropBase.Text = "Détruire la base locale";
            btn_DropBase.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btn_DropBase.UseVisualStyleBackColor = true;
            // 
            // lbl_NomBase
            // 
            lbl_NomBase.BackColor = System.Drawing.Color.White;
            lbl_NomBase.Font = new System.Drawing.Font("Courier New", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            lbl_NomBase.ForeColor = System.Drawing.Color.Red;
            lbl_NomBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl_NomBase.Location = new System.Drawing.Point(12, 39);
            lbl_NomBase.Name = "lbl_NomBase";
            lbl_NomBase.Size = new System.Drawing.Size(420, 24);
            lbl_NomBase.TabIndex = 30;
            lbl_NomBase.Text = "ReflexClient7";
            lbl_NomBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Annuler
            // 
            btn_Annuler.Location = new System.Drawing.Point(314, 77);
            btn_Annuler.Name = "btn_Annuler";
            btn_Annuler.Size = new System.Drawing.Size(75, 23);
            btn_Annuler.TabIndex = 32;
            btn_Annuler.Text = "Annuler";
            btn_Annuler.UseVisualStyleBackColor = true;
            // 
            // lbl_Msg
            // 
            lbl_Msg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lbl_Msg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbl_Msg.Location = new System.Drawing.Point(12, 13);
            lbl_Msg.Name = "lbl_Msg";
            lbl_Msg.Size = new System.Drawing.Size(420, 16);
            lbl_Msg.TabIndex = 33;
            lbl_Msg.Text = "Suppression de la base et de toutes ses données";
            // 
            // frmDialogBaseSupprimer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(452, 112);
            Controls.Add(lbl_Msg);
            Controls.Add(btn_Annuler);
            Controls.Add(btn_DropBase);
            Controls.Add(lbl_NomBase);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDialogBaseSupprimer";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmDialogBaseSupprimer";
            ResumeLayout(false);
        }

        internal System.Windows.Forms.Button btn_DropBase;
        internal System.Windows.Forms.Label lbl_NomBase;
        internal System.Windows.Forms.Button btn_Annuler;
        internal System.Windows.Forms.Label lbl_Msg;
    }
}
