using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public partial class ctlConfigOptionsExcel : ctlConfigBase
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // Requise par le Concepteur Windows Form
        private IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Il peut être modifié en utilisant le Concepteur Windows Form.  
        // Ne le modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            rad_OpenOffice = new RadioButton();
            rad_Excel = new RadioButton();
            grp_Excel = new GroupBox();
            txt_Excel_DateDefaut = new CalreVo.Controls.VSTextBox();
            grp_Tableur = new GroupBox();
            txt_OpenOffice_DateDefaut = new CalreVo.Controls.VSTextBox();
            grp_oo = new GroupBox();
            grp_Excel.SuspendLayout();
            grp_Tableur.SuspendLayout();
            grp_oo.SuspendLayout();
            SuspendLayout();
            // 
            // rad_OpenOffice
            // 
            rad_OpenOffice.AutoSize = true;
            rad_OpenOffice.Location = new System.Drawing.Point(15, 41);
            rad_OpenOffice.Name = "rad_OpenOffice";
            rad_OpenOffice.Size = new System.Drawing.Size(40, 17);
            rad_OpenOffice.TabIndex = 1;
            rad_OpenOffice.TabStop = true;
            rad_OpenOffice.Text = "xxx";
            rad_OpenOffice.UseVisualStyleBackColor = true;
            // 
            // rad_Excel
            // 
            rad_Excel.AutoSize = true;
            rad_Excel.Location = new System.Drawing.Point(15, 19);
            rad_Excel.Name = "rad_Excel";
            rad_Excel.Size = new System.Drawing.Size(40, 17);
            rad_Excel.TabIndex = 0;
            rad_Excel.TabStop = true;
            rad_Excel.Text = "xxx";
            rad_Excel.UseVisualStyleBackColor = true;
            // 
            // grp_Excel
            // 
            grp_Excel.Controls.Add(txt_Excel_DateDefaut);
            grp_Excel.Location = new System.Drawing.Point(4, 85);
            grp_Excel.Name = "grp_Excel";
            grp_Excel.Size = new System.Drawing.Size(333, 54);
            grp_Excel.TabIndex = 6;
            grp_Excel.TabStop = false;
            grp_Excel.Text = "xxx";
            // 
            // txt_Excel_DateDefaut
            // 
            txt_Excel_DateDefaut.Autoscaling = true;
            txt_Excel_DateDefaut.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txt_Excel_DateDefaut.LabelText = "xxx";
            txt_Excel_DateDefaut.Location = new System.Drawing.Point(8, 19);
            txt_Excel_DateDefaut.MaxValue = 65535;
            txt_Excel_DateDefaut.MinValue = 1025;
            txt_Excel_DateDefaut.Name = "txt_Excel_DateDefaut";
            txt_Excel_DateDefaut.ShowTooltipOnText = true;
            txt_Excel_DateDefaut.Size = new System.Drawing.Size(313, 20);
            txt_Excel_DateDefaut.TabIndex = 3;
            txt_Excel_DateDefaut.ToolTipLButton = "";
            txt_Excel_DateDefaut.ToolTipRButton = "";
            txt_Excel_DateDefaut.ToolTipRButton2 = "";
            // 
            // grp_Tableur
            // 
            grp_Tableur.Controls.Add(rad_OpenOffice);
            grp_Tableur.Controls.Add(rad_Excel);
            grp_Tableur.Location = new System.Drawing.Point(5, 13);
            grp_Tableur.Name = "grp_Tableur";
            grp_Tableur.Size = new System.Drawing.Size(671, 66);
            grp_Tableur.TabIndex = 5;
            grp_Tableur.TabStop = false;
            grp_Tableur.Text = "xxx";
            // 
            // txt_OpenOffice_DateDefaut
            // 
            txt_OpenOffice_DateDefaut.Autoscaling = true;
            txt_OpenOffice_DateDefaut.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txt_OpenOffice_DateDefaut.LabelText = "xxx";
            txt_OpenOffice_DateDefaut.Location = new System.Drawing.Point(10, 19);
            txt_OpenOffice_DateDefaut.MaxValue = 65535;
            txt_OpenOffice_DateDefaut.MinValue = 1025;
            txt_OpenOffice_DateDefaut.Name = "txt_OpenOffice_DateDefaut";
            txt_OpenOffice_DateDefaut.ShowTooltipOnText = true;
            txt_OpenOffice_DateDefaut.Size = new System.Drawing.Size(317, 20);
            txt_OpenOffice_DateDefaut.TabIndex = 3;
            txt_OpenOffice_DateDefaut.ToolTipLButton = "";
            txt_OpenOffice_DateDefaut.ToolTipRButton = "";
            txt_OpenOffice_DateDefaut.ToolTipRButton2 = "";
            // 
            // grp_oo
            // 
            grp_oo.Controls.Add(txt_OpenOffice_DateDefaut);
            grp_oo.Location = new System.Drawing.Point(343, 85);
            grp_oo.Name = "grp_oo";
            grp_oo.Size = new System.Drawing.Size(333, 54);
            grp_oo.TabIndex = 7;
            grp_oo.TabStop = false;
            grp_oo.Text = "xxx";
            // 
            // ctlConfigOptionsExcel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grp_Excel);
            Controls.Add(grp_Tableur);
            Controls.Add(grp_oo);
            MinimumSize = new System.Drawing.Size(690, 300);
            Name = "ctlConfigOptionsExcel";
            Size = new System.Drawing.Size(690, 300);
            grp_Excel.ResumeLayout(false);
            grp_Tableur.ResumeLayout(false);
            grp_Tableur.PerformLayout();
            grp_oo.ResumeLayout(false);
            ResumeLayout(false);
        }

        internal RadioButton rad_OpenOffice;
        internal RadioButton rad_Excel;
        internal GroupBox grp_Excel;
        internal CalreVo.Controls.VSTextBox txt_Excel_DateDefaut;
        internal GroupBox grp_Tableur;
        internal CalreVo.Controls.VSTextBox txt_OpenOffice_DateDefaut;
        internal GroupBox grp_oo;
    }
}
