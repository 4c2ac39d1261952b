using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class ctlDetailTacheNavigationEtatAvancement : UserControl
    {

        // UserControl remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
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
        private IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this._Panel1 = new Panel();
            this._Panel1.Paint += new PaintEventHandler(Panel1_Paint);
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this._Panel1.BackColor = Color.Transparent;
            this._Panel1.Dock = DockStyle.Fill;
            this._Panel1.Location = new Point(0, 0);
            this._Panel1.Name = "_Panel1";
            this._Panel1.Size = new Size(148, 6);
            this._Panel1.TabIndex = 0;
            // 
            // ctlDetailTacheNavigationEtatAvancement
            // 
            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this._Panel1);
            this.Margin = new Padding(0);
            this.Name = "ctlDetailTacheNavigationEtatAvancement";
            this.Size = new Size(148, 6);
            this.ResumeLayout(false);
        }

        private Panel _Panel1;

        public virtual Panel Panel1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Panel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Panel1 is object)
                {
                    _Panel1.Paint -= new PaintEventHandler(Panel1_Paint);
                }

                _Panel1 = value;
                if (_Panel1 is object)
                {
                    _Panel1.Paint += new PaintEventHandler(Panel1_Paint);
                }
            }
        }
    }
}
