using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated]
    public partial class ctlBarreProgression : UserControl
    {
        private global::System.ComponentModel.IContainer components;
        [DebuggerNonUserCode]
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
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.prgProgression = new VSProgressBar();
            this.prgProgression.MouseDown += new MouseEventHandler(this.prgProgression_MouseDown);
            this.prgProgression.MouseMove += new MouseEventHandler(this.prgProgressione_MouseMove);
            this.prgProgression.MouseUp += new MouseEventHandler(this.prgProgression_MouseUp);
            this.prgProgression.Click += new EventHandler(this.prgProgression_Click);
            this.SuspendLayout();
            // 
            // prgProgression
            // 
            this.prgProgression.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.prgProgression.ForeColor = Color.Transparent;
            this.prgProgression.InnerText = "f_MettreAJourCtrl";
            this.prgProgression.InnerTextHAlignment = global::System.Drawing.StringAlignment.Center;
            this.prgProgression.InnerTextVAlignment = global::System.Drawing.StringAlignment.Center;
            this.prgProgression.Location = new global::System.Drawing.Point(0, 0);
            this.prgProgression.Name = "prgProgression";
            this.prgProgression.Progress_BackColor = global::System.Drawing.Color.FromArgb(192, 192, 0);
            this.prgProgression.Progress_ForeColor = global::System.Drawing.Color.FromArgb(45, 220, 65);
            this.prgProgression.Size = new global::System.Drawing.Size(298, 18);
            this.prgProgression.Style = global::System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgProgression.TabIndex = 0;
            this.prgProgression.Value = 50;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.Transparent;
            this.Controls.Add(this.prgProgression);
            this.Name = "ctlBarreProgression";
            this.Size = new global::System.Drawing.Size(301, 26);
            this.ResumeLayout(false);
        }

        internal VSProgressBar prgProgression;
    }
}
