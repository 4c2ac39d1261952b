namespace DirectPlanning.WinLayer;

using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class frmAcquitterAlertes : Form
{
    private IContainer components;
    internal Button btn_Annuler;
    internal Button btn_Ok;
    internal Label lbl_Titre;
    internal CalreVo.Controls.VSDateTimeBox dte_DateMin;
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(frmAcquitterAlertes));
        btn_Annuler = new Button();
        btn_Annuler.Click += new EventHandler(btn_Annuler_Click);
        btn_Ok = new Button();
        btn_Ok.Click += new EventHandler(btn_Ok_Click);
        lbl_Titre = new Label();
        dte_DateMin = new CalreVo.Controls.VSDateTimeBox();
        SuspendLayout();
        // 
        // btn_Annuler
        // 
        btn_Annuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btn_Annuler.Location = new Point(451, 114);
        btn_Annuler.Name = "btn_Annuler";
        btn_Annuler.Size = new Size(75, 23);
        btn_Annuler.TabIndex = 3;
        btn_Annuler.Text = "Button2";
        btn_Annuler.UseVisualStyleBackColor = true;
        // 
        // btn_Ok
        // 
        btn_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btn_Ok.Location = new Point(370, 114);
        btn_Ok.Name = "btn_Ok";
        btn_Ok.Size = new Size(75, 23);
        btn_Ok.TabIndex = 2;
        btn_Ok.Text = "Button1";
        btn_Ok.UseVisualStyleBackColor = true;
        // 
        // lbl_Titre
        // 
        lbl_Titre.AutoSize = true;
        lbl_Titre.Location = new Point(6, 9);
        lbl_Titre.Name = "lbl_Titre";
        lbl_Titre.Size = new Size(39, 13);
        lbl_Titre.TabIndex = 9;
        lbl_Titre.Text = "Label1";
        // 
        // dte_DateMin
        // 
        dte_DateMin.BoxWidth = 70;
        dte_DateMin.Creneau = 30;
        dte_DateMin.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        dte_DateMin.Location = new Point(12, 30);
        dte_DateMin.Name = "dte_DateMin";
        dte_DateMin.Size = new Size(433, 20);
        dte_DateMin.TabIndex = 7;
        dte_DateMin.TimeBtnVisible = true;
        // 
        // frmAcquitterAlertes
        // 
        AutoScaleDimensions = new SizeF(6.0f, 13.0f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(538, 149);
        Controls.Add(lbl_Titre);
        Controls.Add(dte_DateMin);
        Controls.Add(btn_Annuler);
        Controls.Add(btn_Ok);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Icon = (Icon)resources.GetObject("$this.Icon");
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmAcquitterAlertes";
        StartPosition = FormStartPosition.CenterParent;
        Text = "frmAcquitterAlertes";
        KeyDown += new KeyEventHandler(frmAcquitterAlertes_KeyDown);
        ResumeLayout(false);
        PerformLayout();
    }
}
