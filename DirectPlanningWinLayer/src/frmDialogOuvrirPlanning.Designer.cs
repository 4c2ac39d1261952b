namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDialogOuvrirPlanning : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        #region "Code généré par le Concepteur Windows Form "

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // REMARQUE : La procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        internal System.Windows.Forms.Panel pan_bas;
        internal System.Windows.Forms.Button btn_Annuler;

        internal System.Windows.Forms.Button btn_OK;

        internal CalreVo.Controls.VSComboBox cbo_ListeBases;
        internal CalreVo.Controls.VSTextBox txt_Serveur;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            pan_bas = new System.Windows.Forms.Panel();
            btn_Annuler = new System.Windows.Forms.Button();
            btn_Annuler.Click += new System.EventHandler(btn_Annuler_Click);
            btn_OK = new System.Windows.Forms.Button();
            btn_OK.Click += new System.EventHandler(btn_OK_Click);
            cbo_ListeBases = new CalreVo.Controls.VSComboBox();
            txt_Serveur = new CalreVo.Controls.VSTextBox();
            txt_Serveur.RightButtonClick += new System.EventHandler(txt_Serveur_RightButtonClick);
            txt_Serveur.TextChanged += new System.EventHandler(txt_Serveur_TextChanged);
            pan_bas.SuspendLayout();
            SuspendLayout();
            // 
            // pan_bas
            // 
            pan_bas.BackColor = System.Drawing.SystemColors.Control;
            pan_bas.Controls.Add(btn_Annuler);
            pan_bas.Controls.Add(btn_OK);
            pan_bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            pan_bas.Location = new System.Drawing.Point(0, 108);
            pan_bas.Name = "pan_bas";
            pan_bas.Size = new System.Drawing.Size(641, 33);
            pan_bas.TabIndex = 13;
            // 
            // btn_Annuler
            // 
            btn_Annuler.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btn_Annuler.BackColor = System.Drawing.SystemColors.Control;
            btn_Annuler.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_Annuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btn_Annuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            btn_Annuler.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_Annuler.Location = new System.Drawing.Point(538, 7);
            btn_Annuler.Name = "btn_Annuler";
            btn_Annuler.Size = new System.Drawing.Size(98, 23);
            btn_Annuler.TabIndex = 2;
            btn_Annuler.Text = "Annuler";
            btn_Annuler.UseVisualStyleBackColor = false;
            // 
            // btn_OK
            // 
            btn_OK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btn_OK.BackColor = System.Drawing.SystemColors.Control;
            btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_OK.Location = new System.Drawing.Point(434, 7);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new System.Drawing.Size(98, 23);
            btn_OK.TabIndex = 1;
            btn_OK.Text = "OK";
            btn_OK.UseVisualStyleBackColor = false;
            // 
            // cbo_ListeBases
            // 
            cbo_ListeBases.BoxWidth = 250;
            cbo_ListeBases.DropDownHeight = 106;
            cbo_ListeBases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbo_ListeBases.DropDownWidth = 250;
            cbo_ListeBases.Enabled = false;
            cbo_ListeBases.ImageList = null;
            cbo_ListeBases.Item0ForeColor = System.Drawing.Color.Blue;
            cbo_ListeBases.Location = new System.Drawing.Point(12, 40);
            cbo_ListeBases.Name = "cbo_ListeBases";
            cbo_ListeBases.Size = new System.Drawing.Size(401, 22);
            cbo_ListeBases.TabIndex = 15;
            // 
            // txt_Serveur
            // 
            txt_Serveur.Autoscaling = true;
            txt_Serveur.BoxWidth = 250;
            txt_Serveur.Location = new System.Drawing.Point(12, 14);
            txt_Serveur.Name = "txt_Serveur";
            txt_Serveur.RbtnImage = My.Resources.Images.edit_rechercher16;
            txt_Serveur.RbtnVisible = true;
            txt_Serveur.Size = new System.Drawing.Size(421, 20);
            txt_Serveur.TabIndex = 16;
            // 
            // frmDialogOuvrirPlanning
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(641, 141);
            Controls.Add(txt_Serveur);
            Controls.Add(cbo_ListeBases);
            Controls.Add(pan_bas);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "frmDialogOuvrirPlanning";
            Text = "frmDialogOuvrirPlanning";
            pan_bas.ResumeLayout(false);
            Activated += new System.EventHandler(frmDialogOuvrirPlanning_Activated);
            ResumeLayout(false);
        }
        #endregion
    }
}
