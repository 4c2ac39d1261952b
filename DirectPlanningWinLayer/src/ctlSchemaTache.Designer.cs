namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class ctlSchemaTache : System.Windows.Forms.UserControl
    {
        // UserControl remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // Requis par le Concepteur de composants
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.PictureBox pic_Marqueur_10;
        internal System.Windows.Forms.PictureBox pic_Marqueur_1;
        internal System.Windows.Forms.PictureBox pic_Marqueur_9;
        internal System.Windows.Forms.PictureBox pic_Marqueur_2;
        internal System.Windows.Forms.PictureBox pic_Marqueur_8;
        internal System.Windows.Forms.PictureBox pic_Marqueur_3;
        internal System.Windows.Forms.PictureBox pic_Marqueur_7;
        internal System.Windows.Forms.PictureBox pic_Marqueur_4;
        internal System.Windows.Forms.PictureBox pic_Marqueur_6;
        internal System.Windows.Forms.PictureBox pic_Marqueur_5;
        internal System.Windows.Forms.Label lbl_Marqueur_1;
        internal System.Windows.Forms.Label lbl_Marqueur_2;
        internal System.Windows.Forms.Label lbl_Marqueur_3;
        internal System.Windows.Forms.Label lbl_Marqueur_4;
        internal System.Windows.Forms.Label lbl_Marqueur_5;
        internal System.Windows.Forms.Label lbl_Marqueur_6;
        internal System.Windows.Forms.Label lbl_Marqueur_7;
        internal System.Windows.Forms.Label lbl_Marqueur_8;
        internal System.Windows.Forms.Label lbl_Marqueur_9;
        internal System.Windows.Forms.Label lbl_Marqueur_10;
        internal System.Windows.Forms.Label lbl_Ligne_1;
        internal System.Windows.Forms.Label lbl_Ligne_2;
        internal System.Windows.Forms.Label lbl_Ligne_3;
        internal System.Windows.Forms.Label lbl_Ligne_4;
        internal System.Windows.Forms.Label lbl_Ligne_5;
        internal System.Windows.Forms.Panel pan_Tache;

        // REMARQUE : la procédure suivante est requise par le Concepteur de composants
        // Elle peut être modifiée en utilisant le Concepteur de composants.  
        // Ne la modifiez pas avec l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            pic_Marqueur_10 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_10.Click += new System.EventHandler(pic_Marqueur_10_Click);
            pic_Marqueur_10.Paint += new System.Windows.Forms.PaintEventHandler(pic_Marqueur_10_Paint);
            pic_Marqueur_1 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_1.Click += new System.EventHandler(pic_Marqueur_1_Click);
            pic_Marqueur_1.Paint += new System.Windows.Forms.PaintEventHandler(pic_Marqueur_1_Paint);
            pic_Marqueur_9 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_9.Click += new System.EventHandler(pic_Marqueur_9_Click);
            pic_Marqueur_9.Paint += new System.Windows.Forms.PaintEventHandler(pic_Marqueur_9_Paint);
            pic_Marqueur_2 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_2.Click += new System.EventHandler(pic_Marqueur_2_Click);
            pic_Marqueur_2.Paint += new System.Windows.Forms.PaintEventHandler(pic_Marqueur_2_Paint);
            pic_Marqueur_8 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_8.Click += new System.EventHandler(pic_Marqueur_8_Click);
            pic_Marqueur_8.Paint += new System.Windows.Forms.PaintEventHandler(pic_Marqueur_8_Paint);
            pic_Marqueur_3 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_3.Click += new System.EventHandler(pic_Marqueur_3_Click);
            pic_Marqueur_3.Paint += new System.Windows.Forms.PaintEventHandler(pic_Marqueur_3_Paint);
            pic_Marqueur_7 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_7.Click += new System.EventHandler(pic_Marqueur_7_Click);
            pic_Marqueur_7.Paint += new System.Windows.Forms.PaintEventHandler(pic_Marqueur_7_Paint);
            pic_Marqueur_4 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_4.Click += new System.EventHandler(pic_Marqueur_4_Click);
            pic_Marqueur_4.Paint += new System.Windows.Forms.PaintEventHandler(pic_Marqueur_4_Paint);
            pic_Marqueur_6 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_6.Click += new System.EventHandler(pic_Marqueur_6_Click);
            pic_Marqueur_6.Paint += new System.Windows.Forms.PaintEventHandler(pic_Marqueur_6_Paint);
            pic_Marqueur_5 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_5.Click += new System.EventHandler(pic_Marqueur_5_Click);
            pic_Marqueur_5.Paint += new System.Windows.Forms.PaintEventHandler(pic_Marqueur_5_Paint);
            lbl_Marqueur_1 = new System.Windows.Forms.Label();
            lbl_Marqueur_2 = new System.Windows.Forms.Label();
            lbl_Marqueur_3 = new System.Windows.Forms.Label();
            lbl_Marqueur_4 = new System.Windows.Forms.Label();
            lbl_Marqueur_5 = new System.Windows.Forms.Label();
            lbl_Marqueur_6 = new System.Windows.Forms.Label();
            lbl_Marqueur_7 = new System.Windows.Forms.Label();
            lbl_Marqueur_8 = new System.Windows.Forms.Label();
            lbl_Marqueur_9 = new System.Windows.Forms.Label();
            lbl_Marqueur_10 = new System.Windows.Forms.Label();
            lbl_Ligne_1 = new System.Windows.Forms.Label();
            lbl_Ligne_2 = new System.Windows.Forms.Label();
            lbl_Ligne_3 = new System.Windows.Forms.Label();
            lbl_Ligne_4 = new System.Windows.Forms.Label();
            lbl_Ligne_5 = new System.Windows.Forms.Label();
            pan_Tache = new System.Windows.Forms.Panel();
            pan_Tache.Paint += new System.Windows.Forms.PaintEventHandler(pic_Tache_Paint);
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_5).BeginInit();
            pan_Tache.SuspendLayout();
            SuspendLayout();
            // 
            // pic_Marqueur_10
            // 
            pic_Marqueur_10.BackColor = System.Drawing.Color.Orange;
            pic_Marqueur_10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pic_Marqueur_10.Location = new System.Drawing.Point(223, 80);
            pic_Marqueur_10.Name = "pic_Marqueur_10";
            pic_Marqueur_10.Size = new System.Drawing.Size(20, 20);
            pic_Marqueur_10.TabIndex = 21;
            pic_Marqueur_10.TabStop = false;
            // 
            // pic_Marqueur_1
            // 
            pic_Marqueur_1.BackColor = System.Drawing.Color.Orange;
            pic_Marqueur_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pic_Marqueur_1.Location = new System.Drawing.Point(3, 16);
            pic_Marqueur_1.Name = "pic_Marqueur_1";
            pic_Marqueur_1.Size = new System.Drawing.Size(20, 20);
            pic_Marqueur_1.TabIndex = 13;
            pic_Marqueur_1.TabStop = false;
            // 
            // pic_Marqueur_9
            // 
            pic_Marqueur_9.BackColor = System.Drawing.Color.Wheat;
            pic_Marqueur_9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pic_Marqueur_9.Location = new System.Drawing.Point(223, 61);
            pic_Marqueur_9.Name = "pic_Marqueur_9";
            pic_Marqueur_9.Size = new System.Drawing.Size(20, 20);
            pic_Marqueur_9.TabIndex = 20;
            pic_Marqueur_9.TabStop = false;
            // 
            // pic_Marqueur_2
            // 
            pic_Marqueur_2.BackColor = System.Drawing.Color.Wheat;
            pic_Marqueur_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pic_Marqueur_2.Location = new System.Drawing.Point(22, 16);
            pic_Marqueur_2.Name = "pic_Marqueur_2";
            pic_Marqueur_2.Size = new System.Drawing.Size(20, 20);
            pic_Marqueur_2.TabIndex = 12;
            pic_Marqueur_2.TabStop = false;
            // 
            // pic_Marqueur_8
            // 
            pic_Marqueur_8.BackColor = System.Drawing.Color.Orange;
            pic_Marqueur_8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pic_Marqueur_8.Location = new System.Drawing.Point(223, 42);
            pic_Marqueur_8.Name = "pic_Marqueur_8";
            pic_Marqueur_8.Size = new System.Drawing.Size(20, 20);
            pic_Marqueur_8.TabIndex = 19;
            pic_Marqueur_8.TabStop = false;
            // 
            // pic_Marqueur_3
            // 
            pic_Marqueur_3.BackColor = System.Drawing.Color.Orange;
            pic_Marqueur_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pic_Marqueur_3.Location = new System.Drawing.Point(41, 16);
            pic_Marqueur_3.Name = "pic_Marqueur_3";
            pic_Marqueur_3.Size = new System.Drawing.Size(20, 20);
            pic_Marqueur_3.TabIndex = 14;
            pic_Marqueur_3.TabStop = false;
            // 
            // pic_Marqueur_7
            // 
            pic_Marqueur_7.BackColor = System.Drawing.Color.Wheat;
            pic_Marqueur_7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pic_Marqueur_7.Location = new System.Drawing.Point(223, 23);
            pic_Marqueur_7.Name = "pic_Marqueur_7";
            pic_Marqueur_7.Size = new System.Drawing.Size(20, 20);
            pic_Marqueur_7.TabIndex = 18;
            pic_Marqueur_7.TabStop = false;
            // 
            // pic_Marqueur_4
            // 
            pic_Marqueur_4.BackColor = System.Drawing.Color.Wheat;
            pic_Marqueur_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pic_Marqueur_4.Location = new System.Drawing.Point(60, 16);
            pic_Marqueur_4.Name = "pic_Marqueur_4";
            pic_Marqueur_4.Size = new System.Drawing.Size(20, 20);
            pic_Marqueur_4.TabIndex = 15;
            pic_Marqueur_4.TabStop = false;
            // 
            // pic_Marqueur_6
            // 
            pic_Marqueur_6.BackColor = System.Drawing.Color.Orange;
            pic_Marqueur_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pic_Marqueur_6.Location = new System.Drawing.Point(223, 4);
            pic_Marqueur_6.Name = "pic_Marqueur_6";
            pic_Marqueur_6.Size = new System.Drawing.Size(20, 20);
            pic_Marqueur_6.TabIndex = 17;
            pic_Marqueur_6.TabStop = false;
            // 
            // pic_Marqueur_5
            // 
            pic_Marqueur_5.BackColor = System.Drawing.Color.Orange;
            pic_Marqueur_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pic_Marqueur_5.Location = new System.Drawing.Point(79, 16);
            pic_Marqueur_5.Name = "pic_Marqueur_5";
            pic_Marqueur_5.Size = new System.Drawing.Size(20, 20);
            pic_Marqueur_5.TabIndex = 16;
            pic_Marqueur_5.TabStop = false;
            // 
            // lbl_Marqueur_1
            // 
            lbl_Marqueur_1.AutoSize = true;
            lbl_Marqueur_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lbl_Marqueur_1.Location = new System.Drawing.Point(6, 2);
            lbl_Marqueur_1.Name = "lbl_Marqueur_1";
            lbl_Marqueur_1.Size = new System.Drawing.Size(14, 13);
            lbl_Marqueur_1.TabIndex = 22;
            lbl_Marqueur_1.Text = "1";
            // 
            // lbl_Marqueur_2
            // 
            lbl_Marqueur_2.AutoSize = true;
            lbl_Marqueur_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lbl_Marqueur_2.Location = new System.Drawing.Point(25, 2);
            lbl_Marqueur_2.Name = "lbl_Marqueur_2";
            lbl_Marqueur_2.Size = new System.Drawing.Size(14, 13);
            lbl_Marqueur_2.TabIndex = 22;
            lbl_Marqueur_2.Text = "2";
            // 
            // lbl_Marqueur_3
            // 
            lbl_Marqueur_3.AutoSize = true;
            lbl_Marqueur_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lbl_Marqueur_3.Location = new System.Drawing.Point(44, 2);
            lbl_Marqueur_3.Name = "lbl_Marqueur_3";
            lbl_Marqueur_3.Size = new System.Drawing.Size(14, 13);
            lbl_Marqueur_3.TabIndex = 22;
            lbl_Marqueur_3.Text = "3";
            // 
            // lbl_Marqueur_4
            // 
            lbl_Marqueur_4.AutoSize = true;
            lbl_Marqueur_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lbl_Marqueur_4.Location = new System.Drawing.Point(63, 2);
            lbl_Marqueur_4.Name = "lbl_Marqueur_4";
            lbl_Marqueur_4.Size = new System.Drawing.Size(14, 13);
            lbl_Marqueur_4.TabIndex = 22;
            lbl_Marqueur_4.Text = "4";
            // 
            // lbl_Marqueur_5
            // 
            lbl_Marqueur_5.AutoSize = true;
            lbl_Marqueur_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lbl_Marqueur_5.Location = new System.Drawing.Point(82, 2);
            lbl_Marqueur_5.Name = "lbl_Marqueur_5";
            lbl_Marqueur_5.Size = new System.Drawing.Size(14, 13);
            lbl_Marqueur_5.TabIndex = 22;
            lbl_Marqueur_5.Text = "5";
            // 
            // lbl_Marqueur_6
            // 
            lbl_Marqueur_6.AutoSize = true;
            lbl_Marqueur_6.BackColor = System.Drawing.Color.Transparent;
            lbl_Marqueur_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lbl_Marqueur_6.Location = new System.Drawing.Point(207, 7);
            lbl_Marqueur_6.Name = "lbl_Marqueur_6";
            lbl_Marqueur_6.Size = new System.Drawing.Size(14, 13);
            lbl_Marqueur_6.TabIndex = 22;
            lbl_Marqueur_6.Text = "6";
            // 
            // lbl_Marqueur_7
            // 
            lbl_Marqueur_7.AutoSize = true;
            lbl_Marqueur_7.BackColor = System.Drawing.Color.Transparent;
            lbl_Marqueur_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lbl_Marqueur_7.Location = new System.Drawing.Point(207, 26);
            lbl_Marqueur_7.Name = "lbl_Marqueur_7";
            lbl_Marqueur_7.Size = new System.Drawing.Size(14, 13);
            lbl_Marqueur_7.TabIndex = 22;
            lbl_Marqueur_7.Text = "7";
            // 
            // lbl_Marqueur_8
            // 
            lbl_Marqueur_8.AutoSize = true;
            lbl_Marqueur_8.BackColor = System.Drawing.Color.Transparent;
            lbl_Marqueur_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lbl_Marqueur_8.Location = new System.Drawing.Point(207, 45);
            lbl_Marqueur_8.Name = "lbl_Marqueur_8";
            lbl_Marqueur_8.Size = new System.Drawing.Size(14, 13);
            lbl_Marqueur_8.TabIndex = 22;
            lbl_Marqueur_8.Text = "8";
            // 
            // lbl_Marqueur_9
            // 
            lbl_Marqueur_9.AutoSize = true;
            lbl_Marqueur_9.BackColor = System.Drawing.Color.Transparent;
            lbl_Marqueur_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lbl_Marqueur_9.Location = new System.Drawing.Point(207, 64);
            lbl_Marqueur_9.Name = "lbl_Marqueur_9";
            lbl_Marqueur_9.Size = new System.Drawing.Size(14, 13);
            lbl_Marqueur_9.TabIndex = 22;
            lbl_Marqueur_9.Text = "9";
            // 
            // lbl_Marqueur_10
            // 
            lbl_Marqueur_10.AutoSize = true;
            lbl_Marqueur_10.BackColor = System.Drawing.Color.Transparent;
            lbl_Marqueur_10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lbl_Marqueur_10.Location = new System.Drawing.Point(200, 84);
            lbl_Marqueur_10.Name = "lbl_Marqueur_10";
            lbl_Marqueur_10.Size = new System.Drawing.Size(21, 13);
            lbl_Marqueur_10.TabIndex = 22;
            lbl_Marqueur_10.Text = "10";
            // 
            // lbl_Ligne_1
            // 
            lbl_Ligne_1.AutoSize = true;
            lbl_Ligne_1.BackColor = System.Drawing.Color.Transparent;
            lbl_Ligne_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            lbl_Ligne_1.Location = new System.Drawing.Point(3, 7);
            lbl_Ligne_1.Name = "lbl_Ligne_1";
            lbl_Ligne_1.Size = new System.Drawing.Size(42, 13);
            lbl_Ligne_1.TabIndex = 23;
            lbl_Ligne_1.Text = "Ligne 1";
            // 
            // lbl_Ligne_2
            // 
            lbl_Ligne_2.AutoSize = true;
            lbl_Ligne_2.BackColor = System.Drawing.Color.Transparent;
            lbl_Ligne_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            lbl_Ligne_2.Location = new System.Drawing.Point(3, 26);
            lbl_Ligne_2.Name = "lbl_Ligne_2";
            lbl_Ligne_2.Size = new System.Drawing.Size(42, 13);
            lbl_Ligne_2.TabIndex = 23;
            lbl_Ligne_2.Text = "Ligne 2";
            // 
            // lbl_Ligne_3
            // 
            lbl_Ligne_3.AutoSize = true;
            lbl_Ligne_3.BackColor = System.Drawing.Color.Transparent;
            lbl_Ligne_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            lbl_Ligne_3.Location = new System.Drawing.Point(3, 45);
            lbl_Ligne_3.Name = "lbl_Ligne_3";
            lbl_Ligne_3.Size = new System.Drawing.Size(42, 13);
            lbl_Ligne_3.TabIndex = 23;
            lbl_Ligne_3.Text = "Ligne 3";
            // 
            // lbl_Ligne_4
            // 
            lbl_Ligne_4.AutoSize = true;
            lbl_Ligne_4.BackColor = System.Drawing.Color.Transparent;
            lbl_Ligne_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            lbl_Ligne_4.Location = new System.Drawing.Point(3, 64);
            lbl_Ligne_4.Name = "lbl_Ligne_4";
            lbl_Ligne_4.Size = new System.Drawing.Size(42, 13);
            lbl_Ligne_4.TabIndex = 23;
            lbl_Ligne_4.Text = "Ligne 4";
            // 
            // lbl_Ligne_5
            // 
            lbl_Ligne_5.AutoSize = true;
            lbl_Ligne_5.BackColor = System.Drawing.Color.Transparent;
            lbl_Ligne_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            lbl_Ligne_5.Location = new System.Drawing.Point(3, 84);
            lbl_Ligne_5.Name = "lbl_Ligne_5";
            lbl_Ligne_5.Size = new System.Drawing.Size(42, 13);
            lbl_Ligne_5.TabIndex = 23;
            lbl_Ligne_5.Text = "Ligne 5";
            // 
            // pan_Tache
            // 
            pan_Tache.BackColor = System.Drawing.Color.Yellow;
            pan_Tache.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pan_Tache.Controls.Add(lbl_Ligne_1);
            pan_Tache.Controls.Add(lbl_Ligne_5);
            pan_Tache.Controls.Add(pic_Marqueur_6);
            pan_Tache.Controls.Add(lbl_Ligne_4);
            pan_Tache.Controls.Add(pic_Marqueur_7);
            pan_Tache.Controls.Add(lbl_Ligne_3);
            pan_Tache.Controls.Add(pic_Marqueur_8);
            pan_Tache.Controls.Add(lbl_Ligne_2);
            pan_Tache.Controls.Add(pic_Marqueur_9);
            pan_Tache.Controls.Add(pic_Marqueur_10);
            pan_Tache.Controls.Add(lbl_Marqueur_10);
            pan_Tache.Controls.Add(lbl_Marqueur_6);
            pan_Tache.Controls.Add(lbl_Marqueur_9);
            pan_Tache.Controls.Add(lbl_Marqueur_7);
            pan_Tache.Controls.Add(lbl_Marqueur_8);
            pan_Tache.Location = new System.Drawing.Point(3, 42);
            pan_Tache.Name = "pan_Tache";
            pan_Tache.Size = new System.Drawing.Size(247, 106);
            pan_Tache.TabIndex = 24;
            // 
            // ctlSchemaTache
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(pan_Tache);
            Controls.Add(pic_Marqueur_1);
            Controls.Add(pic_Marqueur_2);
            Controls.Add(pic_Marqueur_3);
            Controls.Add(pic_Marqueur_4);
            Controls.Add(pic_Marqueur_5);
            Controls.Add(lbl_Marqueur_5);
            Controls.Add(lbl_Marqueur_4);
            Controls.Add(lbl_Marqueur_3);
            Controls.Add(lbl_Marqueur_2);
            Controls.Add(lbl_Marqueur_1);
            Name = "ctlSchemaTache";
            Size = new System.Drawing.Size(253, 151);
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_10).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_9).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_8).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_7).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_6).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Marqueur_5).EndInit();
            pan_Tache.ResumeLayout(false);
            pan_Tache.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label[] _tab_lbl_Marqueur = new System.Windows.Forms.Label[10];
        private System.Windows.Forms.PictureBox[] _tab_pic_Marqueur = new System.Windows.Forms.PictureBox[10];
        private System.Windows.Forms.Label[] _tab_lbl_Ligne = new System.Windows.Forms.Label[5];
    }
}
