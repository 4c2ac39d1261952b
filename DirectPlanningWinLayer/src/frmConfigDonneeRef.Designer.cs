namespace DirectPlanning.WinLayer;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class frmConfigDonneeRef : frmDetailRoot
{
    private global::System.ComponentModel.IContainer components;
    internal global::CalreVo.Controls.VSTextBox txt_Lib;
    internal global::CalreVo.Controls.VSTextBox txt_Num;
    [global::System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        if ((disposing && components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmConfigDonneeRef));
        txt_Lib = new global::CalreVo.Controls.VSTextBox();
        txt_Num = new global::CalreVo.Controls.VSTextBox();
        pan_Bas.SuspendLayout();
        SuspendLayout();
        // 
        // btn_Annuler
        // 
        btn_Annuler.Location = new global::System.Drawing.Point(381, 7);
        // 
        // btn_OK
        // 
        btn_OK.Location = new global::System.Drawing.Point(246, 7);
        // 
        // btn_Suivant
        // 
        btn_Suivant.Location = new global::System.Drawing.Point(111, 7);
        // 
        // pan_Bas
        // 
        pan_Bas.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left;
        pan_Bas.Dock = global::System.Windows.Forms.DockStyle.Bottom;
        pan_Bas.Location = new global::System.Drawing.Point(0, 76);
        pan_Bas.Size = new global::System.Drawing.Size(411, 36);
        // 
        // txt_Lib
        // 
        txt_Lib.Autoscaling = true;
        txt_Lib.BoxWidth = 220;
        txt_Lib.LabelFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        txt_Lib.LabelText = "xxx";
        txt_Lib.Location = new global::System.Drawing.Point(12, 38);
        txt_Lib.MaxLength = 200;
        txt_Lib.MinValue = int.MinValue;
        txt_Lib.Name = "txt_Lib";
        txt_Lib.ShowTooltipOnText = true;
        txt_Lib.Size = new global::System.Drawing.Size(385, 20);
        txt_Lib.TabIndex = 1002;
        txt_Lib.ToolTipLButton = "";
        txt_Lib.ToolTipRButton = "";
        txt_Lib.ToolTipRButton2 = "";
        // 
        // txt_Num
        // 
        txt_Num.Autoscaling = true;
        txt_Num.BoxDataType = global::CalreVo.Controls.eTextBoxDataType.Integer;
        txt_Num.BoxWidth = 50;
        txt_Num.LabelFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        txt_Num.LabelText = "xxx";
        txt_Num.Location = new global::System.Drawing.Point(12, 12);
        txt_Num.MaxLength = 50;
        txt_Num.MaxValue = 9999;
        txt_Num.MinValue = 1;
        txt_Num.Name = "txt_Num";
        txt_Num.ShowTooltipOnText = true;
        txt_Num.Size = new global::System.Drawing.Size(215, 20);
        txt_Num.TabIndex = 1001;
        txt_Num.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
        txt_Num.ToolTipLButton = "";
        txt_Num.ToolTipRButton = "";
        txt_Num.ToolTipRButton2 = "";
        // 
        // frmConfigDonneeRef
        // 
        AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
        ClientSize = new global::System.Drawing.Size(411, 112);
        Controls.Add(txt_Lib);
        Controls.Add(txt_Num);
        Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
        Name = "frmConfigDonneeRef";
        Controls.SetChildIndex(pan_Bas, 0);
        Controls.SetChildIndex(txt_Num, 0);
        Controls.SetChildIndex(txt_Lib, 0);
        pan_Bas.ResumeLayout(false);
        Disposed += new global::System.EventHandler(frmConfigDonneeRef_Disposed);
        ResumeLayout(false);
    }
}
