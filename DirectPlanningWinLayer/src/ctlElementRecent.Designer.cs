using System.ComponentModel;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class ctlElementRecent : UserControl
    {
        //UserControl remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Requise par le Concepteur Windows Form
        private IContainer components;

        internal Panel pnl_Image;
        internal Panel pnl_Contenu;
        internal Label lbl_Ligne2;
        internal Label lbl_Ligne1;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            pnl_Image = new Panel();
            pnl_Image.Click += new System.EventHandler(lbl_Ligne1_Click);
            pnl_Image.DoubleClick += new System.EventHandler(lbl_Ligne1_DoubleClick);
            pnl_Image.MouseHover += new System.EventHandler(lbl_Ligne1_MouseHover);
            pnl_Contenu = new Panel();
            pnl_Contenu.Click += new System.EventHandler(lbl_Ligne1_Click);
            pnl_Contenu.DoubleClick += new System.EventHandler(lbl_Ligne1_DoubleClick);
            pnl_Contenu.MouseHover += new System.EventHandler(lbl_Ligne1_MouseHover);
            lbl_Ligne2 = new Label();
            lbl_Ligne2.Click += new System.EventHandler(lbl_Ligne1_Click);
            lbl_Ligne2.DoubleClick += new System.EventHandler(lbl_Ligne1_DoubleClick);
            lbl_Ligne2.MouseHover += new System.EventHandler(lbl_Ligne1_MouseHover);
            lbl_Ligne1 = new Label();
            lbl_Ligne1.Click += new System.EventHandler(lbl_Ligne1_Click);
            lbl_Ligne1.DoubleClick += new System.EventHandler(lbl_Ligne1_DoubleClick);
            lbl_Ligne1.MouseHover += new System.EventHandler(lbl_Ligne1_MouseHover);
            pnl_Contenu.SuspendLayout();
            SuspendLayout();
            // 
            // pnl_Image
            // 
            pnl_Image.BackColor = System.Drawing.Color.Transparent;
            pnl_Image.BackgroundImageLayout = ImageLayout.Center;
            pnl_Image.Dock = DockStyle.Left;
            pnl_Image.Location = new System.Drawing.Point(0, 0);
            pnl_Image.Name = "pnl_Image";
            pnl_Image.Size = new System.Drawing.Size(43, 45);
            pnl_Image.TabIndex = 0;
            // 
            // pnl_Contenu
            // 
            pnl_Contenu.BackColor = System.Drawing.Color.Transparent;
            pnl_Contenu.Controls.Add(lbl_Ligne2);
            pnl_Contenu.Controls.Add(lbl_Ligne1);
            pnl_Contenu.Dock = DockStyle.Fill;
            pnl_Contenu.Location = new System.Drawing.Point(43, 0);
            pnl_Contenu.Name = "pnl_Contenu";
            pnl_Contenu.Size = new System.Drawing.Size(407, 45);
            pnl_Contenu.TabIndex = 1;
            // 
            // lbl_Ligne2
            // 
            lbl_Ligne2.AutoEllipsis = true;
            lbl_Ligne2.BackColor = System.Drawing.Color.Transparent;
            lbl_Ligne2.Dock = DockStyle.Bottom;
            lbl_Ligne2.ForeColor = System.Drawing.SystemColors.ControlDark;
            lbl_Ligne2.Location = new System.Drawing.Point(0, 25);
            lbl_Ligne2.Name = "lbl_Ligne2";
            lbl_Ligne2.Size = new System.Drawing.Size(407, 20);
            lbl_Ligne2.TabIndex = 1;
            lbl_Ligne2.Text = "Label2";
            // 
            // lbl_Ligne1
            // 
            lbl_Ligne1.AutoEllipsis = true;
            lbl_Ligne1.BackColor = System.Drawing.Color.Transparent;
            lbl_Ligne1.Dock = DockStyle.Top;
            lbl_Ligne1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl_Ligne1.Location = new System.Drawing.Point(0, 0);
            lbl_Ligne1.Name = "lbl_Ligne1";
            lbl_Ligne1.Padding = new Padding(0, 4, 0, 0);
            lbl_Ligne1.Size = new System.Drawing.Size(407, 20);
            lbl_Ligne1.TabIndex = 0;
            lbl_Ligne1.Text = "Label1";
            // 
            // ctlElementRecent
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnl_Contenu);
            Controls.Add(pnl_Image);
            Name = "ctlElementRecent";
            Size = new System.Drawing.Size(450, 45);
            pnl_Contenu.ResumeLayout(false);
            Paint += new PaintEventHandler(ctlElementRecent_Paint);
            ResumeLayout(false);
        }
    }
}
