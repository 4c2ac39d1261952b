using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.DataLayer;
namespace DirectPlanning.WinLayer
{
    partial class frmDetailOrdoPoidsTabou : frmDetailRoot
    {
        internal VSTextBox txt_Lmax;
        internal VSTextBox txt_Cmax;
        internal VSTextBox txt_EUi;
        internal VSTextBox txt_ETi;

        private COEFF_ORDO_V3 _oCoeff = new COEFF_ORDO_V3();

        public COEFF_ORDO_V3 Coeff
        {
            get
            {
                _oCoeff.COEFF_CMAX = decimal.Parse(this.txt_Cmax.BoxText);
                _oCoeff.COEFF_LMAX = decimal.Parse(this.txt_Lmax.BoxText);
                _oCoeff.COEFF_ETI = decimal.Parse(this.txt_ETi.BoxText);
                _oCoeff.COEFF_EUI = decimal.Parse(this.txt_EUi.BoxText);

                return _oCoeff;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailOrdoPoidsTabou));
            this.txt_Lmax = new CalreVo.Controls.VSTextBox();
            this.txt_Lmax.Validated += new System.EventHandler(this.txt_Cmax_Validated);
            this.txt_Cmax = new CalreVo.Controls.VSTextBox();
            this.txt_Cmax.Validated += new System.EventHandler(this.txt_Cmax_Validated);
            this.txt_EUi = new CalreVo.Controls.VSTextBox();
            this.txt_EUi.Validated += new System.EventHandler(this.txt_Cmax_Validated);
            this.txt_ETi = new CalreVo.Controls.VSTextBox();
            this.txt_ETi.Validated += new System.EventHandler(this.txt_Cmax_Validated);
            this.pan_Bas.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Location = new System.Drawing.Point(385, 6);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(252, 6);
            // 
            // btn_Suivant
            // 
            this.btn_Suivant.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.btn_Suivant.Location = new System.Drawing.Point(119, 6);
            // 
            // pan_Bas
            // 
            this.pan_Bas.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.pan_Bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pan_Bas.Location = new System.Drawing.Point(0, 135);
            this.pan_Bas.Size = new System.Drawing.Size(472, 36);
            // 
            // txt_Lmax
            // 
            this.txt_Lmax.Autoscaling = true;
            this.txt_Lmax.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_Lmax.BoxText = "0.00";
            this.txt_Lmax.BoxWidth = 155;
            this.txt_Lmax.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Lmax.LabelText = "xxx";
            this.txt_Lmax.Location = new System.Drawing.Point(12, 64);
            this.txt_Lmax.MaxValue = 1;
            this.txt_Lmax.Name = "txt_Lmax";
            this.txt_Lmax.ShowTooltipOnText = true;
            this.txt_Lmax.Size = new System.Drawing.Size(448, 20);
            this.txt_Lmax.TabIndex = 1002;
            this.txt_Lmax.ToolTipLButton = "";
            this.txt_Lmax.ToolTipRButton = "";
            this.txt_Lmax.ToolTipRButton2 = "";
            this.txt_Lmax.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;
            // 
            // txt_Cmax
            // 
            this.txt_Cmax.Autoscaling = true;
            this.txt_Cmax.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_Cmax.BoxText = "0.00";
            this.txt_Cmax.BoxWidth = 155;
            this.txt_Cmax.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Cmax.LabelText = "xxx";
            this.txt_Cmax.Location = new System.Drawing.Point(12, 90);
            this.txt_Cmax.MaxValue = 1;
            this.txt_Cmax.Name = "txt_Cmax";
            this.txt_Cmax.ShowTooltipOnText = true;
            this.txt_Cmax.Size = new System.Drawing.Size(448, 20);
            this.txt_Cmax.TabIndex = 1002;
            this.txt_Cmax.ToolTipLButton = "";
            this.txt_Cmax.ToolTipRButton = "";
            this.txt_Cmax.ToolTipRButton2 = "";
            this.txt_Cmax.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;
            // 
            // txt_EUi
            // 
            this.txt_EUi.Autoscaling = true;
            this.txt_EUi.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_EUi.BoxText = "0.00";
            this.txt_EUi.BoxWidth = 155;
            this.txt_EUi.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_EUi.LabelText = "xxx";
            this.txt_EUi.Location = new System.Drawing.Point(12, 12);
            this.txt_EUi.MaxValue = 1;
            this.txt_EUi.Name = "txt_EUi";
            this.txt_EUi.ShowTooltipOnText = true;
            this.txt_EUi.Size = new System.Drawing.Size(448, 20);
            this.txt_EUi.TabIndex = 1002;
            this.txt_EUi.ToolTipLButton = "";
            this.txt_EUi.ToolTipRButton = "";
            this.txt_EUi.ToolTipRButton2 = "";
            this.txt_EUi.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;
            // 
            // txt_ETi
            // 
            this.txt_ETi.Autoscaling = true;
            this.txt_ETi.BoxDataType = CalreVo.Controls.eTextBoxDataType.Decimal;
            this.txt_ETi.BoxText = "0.00";
            this.txt_ETi.BoxWidth = 155;
            this.txt_ETi.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_ETi.LabelText = "xxx";
            this.txt_ETi.Location = new System.Drawing.Point(12, 38);
            this.txt_ETi.MaxValue = 1;
            this.txt_ETi.Name = "txt_ETi";
            this.txt_ETi.ShowTooltipOnText = true;
            this.txt_ETi.Size = new System.Drawing.Size(448, 20);
            this.txt_ETi.TabIndex = 1002;
            this.txt_ETi.ToolTipLButton = "";
            this.txt_ETi.ToolTipRButton = "";
            this.txt_ETi.ToolTipRButton2 = "";
            this.txt_ETi.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;
            // 
            // frmDetailOrdoPoidsTabou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(472, 171);
            this.Controls.Add(this.txt_Lmax);
            this.Controls.Add(this.txt_Cmax);
            this.Controls.Add(this.txt_ETi);
            this.Controls.Add(this.txt_EUi);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmDetailOrdoPoidsTabou";
            this.Controls.SetChildIndex(this.pan_Bas, 0);
            this.Controls.SetChildIndex(this.txt_EUi, 0);
            this.Controls.SetChildIndex(this.txt_ETi, 0);
            this.Controls.SetChildIndex(this.txt_Cmax, 0);
            this.Controls.SetChildIndex(this.txt_Lmax, 0);
            this.pan_Bas.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
