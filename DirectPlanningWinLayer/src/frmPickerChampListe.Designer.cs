namespace DirectPlanning.WinLayer
{
    partial class frmPickerChampListe
    {
        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.Button btn_OK;
        internal System.Windows.Forms.Panel pan_bas;
        internal System.Windows.Forms.Panel pan_Form;
        internal System.Windows.Forms.Button btn_Annuler;
        internal CalreVo.Controls.VSTriStateTreeview tvw_Champs;
        internal System.Windows.Forms.Panel Pan_haut;
        internal System.Windows.Forms.Label lbl_Titre;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_OK = new System.Windows.Forms.Button();
            this.pan_bas = new System.Windows.Forms.Panel();
            this.btn_Annuler = new System.Windows.Forms.Button();
            this.pan_Form = new System.Windows.Forms.Panel();
            this.tvw_Champs = new CalreVo.Controls.VSTriStateTreeview();
            this.Pan_haut = new System.Windows.Forms.Panel();
            this.lbl_Titre = new System.Windows.Forms.Label();
            this.pan_bas.SuspendLayout();
            this.pan_Form.SuspendLayout();
            this.Pan_haut.SuspendLayout();
            this.SuspendLayout();
            //
            // btn_OK
            //
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
            this.btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_OK.Location = new System.Drawing.Point(142, 6);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(104, 23);
            this.btn_OK.TabIndex = 25;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_Ok_Click);
            //
            // pan_bas
            //
            this.pan_bas.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.pan_bas.Controls.Add(this.btn_Annuler);
            this.pan_bas.Controls.Add(this.btn_OK);
            this.pan_bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pan_bas.Location = new System.Drawing.Point(0, 425);
            this.pan_bas.Name = "pan_bas";
            this.pan_bas.Size = new System.Drawing.Size(367, 32);
            this.pan_bas.TabIndex = 29;
            //
            // btn_Annuler
            //
            this.btn_Annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Annuler.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Annuler.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Annuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Annuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Annuler.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Annuler.Location = new System.Drawing.Point(252, 6);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new System.Drawing.Size(104, 23);
            this.btn_Annuler.TabIndex = 25;
            this.btn_Annuler.Text = "Annuler";
            this.btn_Annuler.UseVisualStyleBackColor = false;
            this.btn_Annuler.Click += new System.EventHandler(this.btn_Annuler_Click);
            //
            // pan_Form
            //
            this.pan_Form.BackColor = System.Drawing.Color.Bisque;
            this.pan_Form.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Form.Controls.Add(this.tvw_Champs);
            this.pan_Form.Controls.Add(this.Pan_haut);
            this.pan_Form.Controls.Add(this.pan_bas);
            this.pan_Form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_Form.Location = new System.Drawing.Point(0, 0);
            this.pan_Form.Name = "pan_Form";
            this.pan_Form.Size = new System.Drawing.Size(369, 459);
            this.pan_Form.TabIndex = 30;
            //
            // tvw_Champs
            //
            this.tvw_Champs.BackColor = System.Drawing.Color.LemonChiffon;
            this.tvw_Champs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvw_Champs.ImageIndex = 1;
            this.tvw_Champs.Location = new System.Drawing.Point(0, 32);
            this.tvw_Champs.Name = "tvw_Champs";
            this.tvw_Champs.SelectedImageIndex = 1;
            this.tvw_Champs.Size = new System.Drawing.Size(367, 393);
            this.tvw_Champs.TabIndex = 32;
            this.tvw_Champs.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvw_aftercheck);
            this.tvw_Champs.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvw_Champs_BeforeCheck);
            this.tvw_Champs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvw_KeyDown);
            this.tvw_Champs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvw_Champs_MouseDown);
            this.tvw_Champs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvw_Champs_MouseUp);
            //
            // Pan_haut
            //
            this.Pan_haut.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.Pan_haut.Controls.Add(this.lbl_Titre);
            this.Pan_haut.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pan_haut.Location = new System.Drawing.Point(0, 0);
            this.Pan_haut.Name = "Pan_haut";
            this.Pan_haut.Size = new System.Drawing.Size(367, 32);
            this.Pan_haut.TabIndex = 31;
            //
            // lbl_Titre
            //
            this.lbl_Titre.AutoSize = true;
            this.lbl_Titre.Location = new System.Drawing.Point(12, 10);
            this.lbl_Titre.Name = "lbl_Titre";
            this.lbl_Titre.Size = new System.Drawing.Size(27, 13);
            this.lbl_Titre.TabIndex = 0;
            this.lbl_Titre.Text = "xxxx";
            //
            // frmPickerChampListe
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 459);
            this.Controls.Add(this.pan_Form);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmPickerChampListe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Activated += new System.EventHandler(this.frmPickerChampListe_Activated);
            this.pan_bas.ResumeLayout(false);
            this.pan_Form.ResumeLayout(false);
            this.Pan_haut.ResumeLayout(false);
            this.Pan_haut.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
