using System.Windows.Forms;
using System.Drawing;

using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace DirectPlanning.WinLayer;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGeneratedAttribute]
public partial class frmDetailDuree : frmDetailRoot
{

    //Form remplace la méthode Dispose pour nettoyer la liste des composants.
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try {
            if (disposing && components is not null) {
                components.Dispose();
            }
        }
        finally {
            base.Dispose(disposing);
        }
    }

    private System.ComponentModel.IContainer components;

    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        dur_Duree = new CalreVo.Controls.VSDurationBox();
        pan_Bas.SuspendLayout();
        SuspendLayout();
        // 
        // btn_Annuler
        // 
        btn_Annuler.Location = new Point(294, 7);
        // 
        // btn_OK
        // 
        btn_OK.Location = new Point(161, 7);
        // 
        // btn_Suivant
        // 
        btn_Suivant.Location = new Point(28, 7);
        // 
        // pan_Bas
        // 
        pan_Bas.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        pan_Bas.Dock = DockStyle.Bottom;
        pan_Bas.Location = new Point(0, 94);
        pan_Bas.Size = new Size(381, 36);
        // 
        // dur_Duree
        // 
        dur_Duree.AllowDrop = true;
        dur_Duree.BorderStyle = BorderStyle.FixedSingle;
        dur_Duree.Box1Width = 72;
        dur_Duree.Location = new Point(38, 34);
        dur_Duree.Name = "dur_Duree";
        dur_Duree.Size = new Size(341, 20);
        dur_Duree.TabIndex = 1001;
        dur_Duree.Unit1LabelText = "H";
        dur_Duree.Unit1LabelWidth = 18;
        dur_Duree.Unit2LabelText = "min";
        dur_Duree.Unit2LabelWidth = 30;
        // 
        // frmDetailDuree
        // 
        AutoScaleDimensions = new SizeF(6.0f, 13.0f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(381, 130);
        Controls.Add(dur_Duree);
        Name = "frmDetailDuree";
        Text = "xxx";
        Controls.SetChildIndex(pan_Bas, 0);
        Controls.SetChildIndex(dur_Duree, 0);
        pan_Bas.ResumeLayout(false);
        ResumeLayout(false);
    }

    internal virtual CalreVo.Controls.VSDurationBox dur_Duree {
        get {
            return _dur_Duree;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
            _dur_Duree = value;
        }
    }
}
