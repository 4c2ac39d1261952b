using System.ComponentModel;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer {
    public partial class ctlSubdivision_ListeTaches : UserControl {

        //UserControl remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.flp_Subdivisions = new FlowLayoutPanel();
            this.SplitContainer1 = new SplitContainer();
            this.SplitContainer1.Paint += new PaintEventHandler(SplitContainer1_Paint);
            this.pnl_Popup = new Panel();
            this.lbl_Popup = new Label();
            this.ctlTaches = new ctlSubdivisions_VueTaches();
            this.ctlTaches.SubMouseWheel += new ctlSubdivisions_VueTaches.SubMouseWheelEventHandler(CtlSubdivisions_VueTaches1_SubMouseWheel);
            this.ctlTaches.ActiveLigne += new ctlSubdivisions_VueTaches.ActiveLigneEventHandler(CtlSubdivisions_VueTaches1_ActiveLigne);
            this.ctlTaches.DeselectionneTout += new ctlSubdivisions_VueTaches.DeselectionneToutEventHandler(ctlTaches_DeselectionneTout);
            this.ctlTaches.SelectionneTout += new ctlSubdivisions_VueTaches.SelectionneToutEventHandler(ctlTaches_SelectionneTout);
            this.ctlTaches.Click += new ctlSubdivisions_VueTaches.ClickEventHandler(ctlTaches_Click);
            ((ISupportInitialize)this.SplitContainer1).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.pnl_Popup.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp_Subdivisions
            // 
            this.flp_Subdivisions.AutoScroll = true;
            this.flp_Subdivisions.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.flp_Subdivisions.Dock = DockStyle.Fill;
            this.flp_Subdivisions.Location = new System.Drawing.Point(0, 0);
            this.flp_Subdivisions.Margin = new Padding(0);
            this.flp_Subdivisions.Name = "flp_Subdivisions";
            this.flp_Subdivisions.Size = new System.Drawing.Size(692, 178);
            this.flp_Subdivisions.TabIndex = 1;
            this.flp_Subdivisions.WrapContents = false;
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = DockStyle.Fill;
            this.SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.ctlTaches);
            this.SplitContainer1.Panel1MinSize = 460;
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.flp_Subdivisions);
            this.SplitContainer1.Size = new System.Drawing.Size(1158, 178);
            this.SplitContainer1.SplitterDistance = 460;
            this.SplitContainer1.SplitterWidth = 6;
            this.SplitContainer1.TabIndex = 2;
            // 
            // pnl_Popup
            // 
            this.pnl_Popup.BackColor = System.Drawing.Color.LemonChiffon;
            this.pnl_Popup.Controls.Add(this.lbl_Popup);
            this.pnl_Popup.Location = new System.Drawing.Point(466, 149);
            this.pnl_Popup.Name = "pnl_Popup";
            this.pnl_Popup.Size = new System.Drawing.Size(692, 29);
            this.pnl_Popup.TabIndex = 1;
            this.pnl_Popup.Visible = false;
            // 
            // lbl_Popup
            // 
            this.lbl_Popup.AutoSize = true;
            this.lbl_Popup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.lbl_Popup.ForeColor = System.Drawing.Color.IndianRed;
            this.lbl_Popup.Location = new System.Drawing.Point(9, 6);
            this.lbl_Popup.Name = "lbl_Popup";
            this.lbl_Popup.Size = new System.Drawing.Size(51, 15);
            this.lbl_Popup.TabIndex = 0;
            this.lbl_Popup.Text = "Label1";
            // 
            // ctlTaches
            // 
            this.ctlTaches.AutoScroll = true;
            this.ctlTaches.BorderStyle = BorderStyle.FixedSingle;
            this.ctlTaches.Couleur = System.Drawing.Color.LightSkyBlue;
            this.ctlTaches.Dock = DockStyle.Fill;
            this.ctlTaches.Location = new System.Drawing.Point(0, 0);
            this.ctlTaches.Name = "ctlTaches";
            this.ctlTaches.Size = new System.Drawing.Size(460, 178);
            this.ctlTaches.TabIndex = 0;
            this.ctlTaches.Titre = "Gamme courante";
            this.ctlTaches.ToutSelectionnerVisible = true;
            // 
            // ctlSubdivision_ListeTaches
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnl_Popup);
            this.Controls.Add(this.SplitContainer1);
            this.Name = "ctlSubdivision_ListeTaches";
            this.Size = new System.Drawing.Size(1158, 178);
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.SplitContainer1).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.pnl_Popup.ResumeLayout(false);
            this.pnl_Popup.PerformLayout();
            this.MouseWheel += new MouseEventHandler(ctlSubdivision_ListeTaches_MouseWheel);
            this.Resize += new System.EventHandler(CtlSubdivisions_VueTaches1_Resize);
            this.SizeChanged += new System.EventHandler(ctlSubdivision_ListeTaches_SizeChanged);
            this.ResumeLayout(false);
        }

        internal ctlSubdivisions_VueTaches ctlTaches;
        internal FlowLayoutPanel flp_Subdivisions;
        internal SplitContainer SplitContainer1;
        internal Panel pnl_Popup;
        internal Label lbl_Popup;
        IContainer components;

        private DirectPlanning.AppLayer.ClaAppPlanning _oplanning;
        private int _intNBSubdivisions;
        private bool _blnMultiSelection;
        private claControleurSubdivision _oclaSubdivision;
        private Timer _timer;
    }
}
