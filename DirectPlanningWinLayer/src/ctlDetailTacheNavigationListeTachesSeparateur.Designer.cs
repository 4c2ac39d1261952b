using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class ctlDetailTacheNavigationListeTachesSeparateur : UserControl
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
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this._Label1 = new Label();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this._Label1.BackColor = Color.Transparent;
            this._Label1.Dock = DockStyle.Fill;
            this._Label1.Location = new Point(0, 0);
            this._Label1.Name = "_Label1";
            this._Label1.Size = new Size(149, 15);
            this._Label1.TabIndex = 0;
            this._Label1.Text = "Groupe A";
            this._Label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ctlDetailTacheNavigationListeTachesSeparateur
            // 
            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightSkyBlue;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this._Label1);
            this.Margin = new Padding(0);
            this.Name = "ctlDetailTacheNavigationListeTachesSeparateur";
            this.Size = new Size(149, 15);
            this.ResumeLayout(false);
        }

        private Label _Label1;

        public virtual Label Label1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private string _libelle;

        public string Libelle
        {
            get
            {
                return _libelle;
            }

            set
            {
                _libelle = value;
                Label1.Text = value;
            }
        }
    }
}
