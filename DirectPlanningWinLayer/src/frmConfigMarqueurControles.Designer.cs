using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using CalreVo.Controls;

using DirectPlanning.AppLayer;


namespace DirectPlanning.WinLayer
{
    public partial class frmConfigMarqueurControles : frmDetailRoot
    {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigMarqueurControles));
            this.Zp_10 = new WinLayer.ctlZoneParametrable();
            this.Zp_9 = new WinLayer.ctlZoneParametrable();
            this.Zp_8 = new WinLayer.ctlZoneParametrable();
            this.Zp_7 = new WinLayer.ctlZoneParametrable();
            this.Zp_6 = new WinLayer.ctlZoneParametrable();
            this.Zp_5 = new WinLayer.ctlZoneParametrable();
            this.Zp_4 = new WinLayer.ctlZoneParametrable();
            this.Zp_3 = new WinLayer.ctlZoneParametrable();
            this.Zp_2 = new WinLayer.ctlZoneParametrable();
            this.Zp_1 = new WinLayer.ctlZoneParametrable();
            this.pan_Bas.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Location = new System.Drawing.Point(628, 7);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(533, 7);
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            // 
            // btn_Suivant
            // 
            this.btn_Suivant.Location = new System.Drawing.Point(443, 7);
            this.btn_Suivant.Size = new System.Drawing.Size(75, 23);
            // 
            // pan_Bas
            // 
            this.pan_Bas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.pan_Bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pan_Bas.Location = new System.Drawing.Point(0, 323);
            this.pan_Bas.Size = new System.Drawing.Size(711, 36);
            // 
            // Zp_10
            // 
            this.Zp_10.ComboBoxWidth = 250;
            this.Zp_10.ComboWidth = 310;
            this.Zp_10.LabelNomZone = "Zone configurable %1";
            this.Zp_10.LabelTypeDeZone = "de Type";
            this.Zp_10.Location = new System.Drawing.Point(12, 289);
            this.Zp_10.Maxlength = 32767;
            this.Zp_10.Name = "Zp_10";
            this.Zp_10.Numero_Donnee = 0;
            this.Zp_10.Numero_Zone = 10;
            this.Zp_10.Planning = null;
            this.Zp_10.Size = new System.Drawing.Size(749, 26);
            this.Zp_10.TabIndex = 17;
            this.Zp_10.TextBoxWidth = 175;
            this.Zp_10.TextWidth = 347;
            this.Zp_10.Valeur_Initiale = "";
            // 
            // Zp_9
            // 
            this.Zp_9.ComboBoxWidth = 250;
            this.Zp_9.ComboWidth = 310;
            this.Zp_9.LabelNomZone = "Zone configurable %1";
            this.Zp_9.LabelTypeDeZone = "de Type";
            this.Zp_9.Location = new System.Drawing.Point(12, 258);
            this.Zp_9.Maxlength = 32767;
            this.Zp_9.Name = "Zp_9";
            this.Zp_9.Numero_Donnee = 0;
            this.Zp_9.Numero_Zone = 9;
            this.Zp_9.Planning = null;
            this.Zp_9.Size = new System.Drawing.Size(749, 26);
            this.Zp_9.TabIndex = 16;
            this.Zp_9.TextBoxWidth = 175;
            this.Zp_9.TextWidth = 347;
            this.Zp_9.Valeur_Initiale = "";
            // 
            // Zp_8
            // 
            this.Zp_8.ComboBoxWidth = 250;
            this.Zp_8.ComboWidth = 310;
            this.Zp_8.LabelNomZone = "Zone configurable %1";
            this.Zp_8.LabelTypeDeZone = "de Type";
            this.Zp_8.Location = new System.Drawing.Point(12, 227);
            this.Zp_8.Maxlength = 32767;
            this.Zp_8.Name = "Zp_8";
            this.Zp_8.Numero_Donnee = 0;
            this.Zp_8.Numero_Zone = 8;
            this.Zp_8.Planning = null;
            this.Zp_8.Size = new System.Drawing.Size(749, 26);
            this.Zp_8.TabIndex = 15;
            this.Zp_8.TextBoxWidth = 175;
            this.Zp_8.TextWidth = 347;
            this.Zp_8.Valeur_Initiale = "";
            // 
            // Zp_7
            // 
            this.Zp_7.ComboBoxWidth = 250;
            this.Zp_7.ComboWidth = 310;
            this.Zp_7.LabelNomZone = "Zone configurable %1";
            this.Zp_7.LabelTypeDeZone = "de Type";
            this.Zp_7.Location = new System.Drawing.Point(12, 196);
            this.Zp_7.Maxlength = 32767;
            this.Zp_7.Name = "Zp_7";
            this.Zp_7.Numero_Donnee = 0;
            this.Zp_7.Numero_Zone = 7;
            this.Zp_7.Planning = null;
            this.Zp_7.Size = new System.Drawing.Size(749, 26);
            this.Zp_7.TabIndex = 14;
            this.Zp_7.TextBoxWidth = 175;
            this.Zp_7.TextWidth = 347;
            this.Zp_7.Valeur_Initiale = "";
            // 
            // Zp_6
            // 
            this.Zp_6.ComboBoxWidth = 250;
            this.Zp_6.ComboWidth = 310;
            this.Zp_6.LabelNomZone = "Zone configurable %1";
            this.Zp_6.LabelTypeDeZone = "de Type";
            this.Zp_6.Location = new System.Drawing.Point(12, 165);
            this.Zp_6.Maxlength = 32767;
            this.Zp_6.Name = "Zp_6";
            this.Zp_6.Numero_Donnee = 0;
            this.Zp_6.Numero_Zone = 6;
            this.Zp_6.Planning = null;
            this.Zp_6.Size = new System.Drawing.Size(749, 26);
            this.Zp_6.TabIndex = 13;
            this.Zp_6.TextBoxWidth = 175;
            this.Zp_6.TextWidth = 347;
            this.Zp_6.Valeur_Initiale = "";
            // 
            // Zp_5
            // 
            this.Zp_5.ComboBoxWidth = 250;
            this.Zp_5.ComboWidth = 310;
            this.Zp_5.LabelNomZone = "Zone configurable %1";
            this.Zp_5.LabelTypeDeZone = "de Type";
            this.Zp_5.Location = new System.Drawing.Point(12, 134);
            this.Zp_5.Maxlength = 32767;
            this.Zp_5.Name = "Zp_5";
            this.Zp_5.Numero_Donnee = 0;
            this.Zp_5.Numero_Zone = 5;
            this.Zp_5.Planning = null;
            this.Zp_5.Size = new System.Drawing.Size(749, 26);
            this.Zp_5.TabIndex = 12;
            this.Zp_5.TextBoxWidth = 175;
            this.Zp_5.TextWidth = 347;
            this.Zp_5.Valeur_Initiale = "";
            // 
            // Zp_4
            // 
            this.Zp_4.ComboBoxWidth = 250;
            this.Zp_4.ComboWidth = 310;
            this.Zp_4.LabelNomZone = "Zone configurable %1";
            this.Zp_4.LabelTypeDeZone = "de Type";
            this.Zp_4.Location = new System.Drawing.Point(12, 103);
            this.Zp_4.Maxlength = 32767;
            this.Zp_4.Name = "Zp_4";
            this.Zp_4.Numero_Donnee = 0;
            this.Zp_4.Numero_Zone = 4;
            this.Zp_4.Planning = null;
            this.Zp_4.Size = new System.Drawing.Size(749, 26);
            this.Zp_4.TabIndex = 11;
            this.Zp_4.TextBoxWidth = 175;
            this.Zp_4.TextWidth = 347;
            this.Zp_4.Valeur_Initiale = "";
            // 
            // Zp_3
            // 
            this.Zp_3.ComboBoxWidth = 250;
            this.Zp_3.ComboWidth = 310;
            this.Zp_3.LabelNomZone = "Zone configurable %1";
            this.Zp_3.LabelTypeDeZone = "de Type";
            this.Zp_3.Location = new System.Drawing.Point(12, 72);
            this.Zp_3.Maxlength = 32767;
            this.Zp_3.Name = "Zp_3";
            this.Zp_3.Numero_Donnee = 0;
            this.Zp_3.Numero_Zone = 3;
            this.Zp_3.Planning = null;
            this.Zp_3.Size = new System.Drawing.Size(749, 26);
            this.Zp_3.TabIndex = 10;
            this.Zp_3.TextBoxWidth = 175;
            this.Zp_3.TextWidth = 347;
            this.Zp_3.Valeur_Initiale = "";
            // 
            // Zp_2
            // 
            this.Zp_2.ComboBoxWidth = 250;
            this.Zp_2.ComboWidth = 310;
            this.Zp_2.LabelNomZone = "Zone configurable %1";
            this.Zp_2.LabelTypeDeZone = "de Type";
            this.Zp_2.Location = new System.Drawing.Point(12, 41);
            this.Zp_2.Maxlength = 32767;
            this.Zp_2.Name = "Zp_2";
            this.Zp_2.Numero_Donnee = 0;
            this.Zp_2.Numero_Zone = 2;
            this.Zp_2.Planning = null;
            this.Zp_2.Size = new System.Drawing.Size(749, 26);
            this.Zp_2.TabIndex = 9;
            this.Zp_2.TextBoxWidth = 175;
            this.Zp_2.TextWidth = 347;
            this.Zp_2.Valeur_Initiale = "";
            // 
            // Zp_1
            // 
            this.Zp_1.ComboBoxWidth = 250;
            this.Zp_1.ComboWidth = 310;
            this.Zp_1.LabelNomZone = "Zone configurable %1";
            this.Zp_1.LabelTypeDeZone = "de Type";
            this.Zp_1.Location = new System.Drawing.Point(12, 10);
            this.Zp_1.Maxlength = 32767;
            this.Zp_1.Name = "Zp_1";
            this.Zp_1.Numero_Donnee = 0;
            this.Zp_1.Numero_Zone = 1;
            this.Zp_1.Planning = null;
            this.Zp_1.Size = new System.Drawing.Size(749, 26);
            this.Zp_1.TabIndex = 8;
            this.Zp_1.TextBoxWidth = 175;
            this.Zp_1.TextWidth = 347;
            this.Zp_1.Valeur_Initiale = "";
            // 
            // frmConfigMarqueurControles
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btn_Annuler;
            this.ClientSize = new System.Drawing.Size(711, 359);
            this.Controls.Add(this.Zp_10);
            this.Controls.Add(this.Zp_9);
            this.Controls.Add(this.Zp_8);
            this.Controls.Add(this.Zp_7);
            this.Controls.Add(this.Zp_6);
            this.Controls.Add(this.Zp_5);
            this.Controls.Add(this.Zp_4);
            this.Controls.Add(this.Zp_3);
            this.Controls.Add(this.Zp_2);
            this.Controls.Add(this.Zp_1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConfigMarqueurControles";
            this.Controls.SetChildIndex(this.pan_Bas, 0);
            this.Controls.SetChildIndex(this.Zp_1, 0);
            this.Controls.SetChildIndex(this.Zp_2, 0);
            this.Controls.SetChildIndex(this.Zp_3, 0);
            this.Controls.SetChildIndex(this.Zp_4, 0);
            this.Controls.SetChildIndex(this.Zp_5, 0);
            this.Controls.SetChildIndex(this.Zp_6, 0);
            this.Controls.SetChildIndex(this.Zp_7, 0);
            this.Controls.SetChildIndex(this.Zp_8, 0);
            this.Controls.SetChildIndex(this.Zp_9, 0);
            this.Controls.SetChildIndex(this.Zp_10, 0);
            this.pan_Bas.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal ctlZoneParametrable Zp_1;
        internal ctlZoneParametrable Zp_2;
        internal ctlZoneParametrable Zp_3;
        internal ctlZoneParametrable Zp_4;
        internal ctlZoneParametrable Zp_5;
        internal ctlZoneParametrable Zp_6;
        internal ctlZoneParametrable Zp_7;
        internal ctlZoneParametrable Zp_8;
        internal ctlZoneParametrable Zp_9;
        internal ctlZoneParametrable Zp_10;
    }

}
