#pragma warning disable 1591
namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class ctlFlowPanelBoutons : System.Windows.Forms.UserControl
    {

        //UserControl remplace Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        //Requise par le Concepteur Composants
        private System.ComponentModel.IContainer components;

        #region Code généré par le Concepteur Composants

        //REMARQUE : la procédure suivante est requise par le Concepteur Composants
        //Elle peut être modifiée en utilisant le Concepteur Composants.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.flp_Buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_Scroll = new System.Windows.Forms.Panel();
            this.btn_Droite = new System.Windows.Forms.Button();
            this.btn_Gauche = new System.Windows.Forms.Button();
            this.pan_Flow = new System.Windows.Forms.Panel();
            this.pan_Scroll.SuspendLayout();
            this.pan_Flow.SuspendLayout();
            this.SuspendLayout();
            this.flp_Buttons.Location = new System.Drawing.Point(3, 3);
            this.flp_Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.flp_Buttons.Name = "flp_Buttons";
            this.flp_Buttons.Size = new System.Drawing.Size(213, 24);
            this.flp_Buttons.TabIndex = 0;

            this.pan_Scroll.Controls.Add(this.btn_Droite);
            this.pan_Scroll.Controls.Add(this.btn_Gauche);
            this.pan_Scroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.pan_Scroll.Location = new System.Drawing.Point(222, 0);
            this.pan_Scroll.Name = "pan_Scroll";
            this.pan_Scroll.Size = new System.Drawing.Size(74, 30);
            this.pan_Scroll.TabIndex = 1;
            this.btn_Droite.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Droite.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_set2_Next16;
            this.btn_Droite.ImeMode = System.Windows.Forms.ImeMode.Inherit;
            this.btn_Droite.Location = new System.Drawing.Point(0x27, 3);
            this.btn_Droite.Name = "btn_Droite";
            this.btn_Droite.Size = new System.Drawing.Size(0x20, 0x18);
            this.btn_Droite.TabIndex = 0xf;
            this.btn_Droite.Click += new System.EventHandler(this.btn_Page_Droite_Click);
            this.btn_Gauche.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Gauche.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_set2_Prev16;
            this.btn_Gauche.ImeMode = System.Windows.Forms.ImeMode.Inherit;
            this.btn_Gauche.Location = new System.Drawing.Point(3, 3);
            this.btn_Gauche.Name = "btn_Gauche";
            this.btn_Gauche.Size = new System.Drawing.Size(0x20, 0x18);
            this.btn_Gauche.TabIndex = 14;
            this.btn_Gauche.Click += new System.EventHandler(this.btn_Page_Gauche_Click);
            this.pan_Flow.Controls.Add(this.flp_Buttons);
            this.pan_Flow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_Flow.Location = new System.Drawing.Point(0, 0);
            this.pan_Flow.Name = "pan_Flow";
            this.pan_Flow.Size = new System.Drawing.Size(222, 30);
            this.pan_Flow.TabIndex = 2;
            this.Controls.Add(this.pan_Flow);
            this.Controls.Add(this.pan_Scroll);
            this.Name = "ctlFlowPanelBoutons";
            this.Size = new System.Drawing.Size(0x128, 30);
            this.Resize += new System.EventHandler(this.ctlFlowPanelBoutons_Resize);
            this.pan_Scroll.ResumeLayout(false);
            this.pan_Flow.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.FlowLayoutPanel flp_Buttons;
        internal System.Windows.Forms.Panel pan_Scroll;
        internal System.Windows.Forms.Button btn_Gauche;
        internal System.Windows.Forms.Button btn_Droite;
        internal System.Windows.Forms.Panel pan_Flow;
        #endregion
    }
}
#pragma warning restore 1591
