namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGeneratedAttribute()]
    public partial class ctlConfigZPTaches : DirectPlanning.WinLayer.ctlConfigBase
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel Panel2;
        internal ctlZoneParametrable ZP_10;
        internal ctlZoneParametrable ZP_9;
        internal ctlZoneParametrable ZP_8;
        internal ctlZoneParametrable ZP_7;
        internal ctlZoneParametrable ZP_6;
        internal ctlZoneParametrable ZP_5;
        internal ctlZoneParametrable ZP_4;
        internal ctlZoneParametrable ZP_3;
        internal ctlZoneParametrable ZP_2;
        internal ctlZoneParametrable ZP_1;
        internal CalreVo.Controls.VSLine ln_ZoneConfigurables;
        internal System.Windows.Forms.RadioButton rdo_;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Panel2 = new System.Windows.Forms.Panel();
            this.ln_ZoneConfigurables = new CalreVo.Controls.VSLine();
            this.ZP_10 = new ctlZoneParametrable();
            this.ZP_9 = new ctlZoneParametrable();
            this.ZP_8 = new ctlZoneParametrable();
            this.ZP_7 = new ctlZoneParametrable();
            this.ZP_6 = new ctlZoneParametrable();
            this.ZP_5 = new ctlZoneParametrable();
            this.ZP_4 = new ctlZoneParametrable();
            this.ZP_3 = new ctlZoneParametrable();
            this.ZP_2 = new ctlZoneParametrable();
            this.ZP_1 = new ctlZoneParametrable();
            this.rdo_ = new System.Windows.Forms.RadioButton();
            this.Panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // Panel2
            //
            this.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.Panel2.Controls.Add(this.ln_ZoneConfigurables);
            this.Panel2.Controls.Add(this.ZP_10);
            this.Panel2.Controls.Add(this.ZP_9);
            this.Panel2.Controls.Add(this.ZP_8);
            this.Panel2.Controls.Add(this.ZP_7);
            this.Panel2.Controls.Add(this.ZP_6);
            this.Panel2.Controls.Add(this.ZP_5);
            this.Panel2.Controls.Add(this.ZP_4);
            this.Panel2.Controls.Add(this.ZP_3);
            this.Panel2.Controls.Add(this.ZP_2);
            this.Panel2.Controls.Add(this.ZP_1);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel2.Location = new System.Drawing.Point(0, 0);
            this.Panel2.Name = "pnlLisere";
            this.Panel2.Size = new System.Drawing.Size(690, 302);
            this.Panel2.TabIndex = 1;
            //
            // ln_ZoneConfigurables
            //
            this.ln_ZoneConfigurables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ln_ZoneConfigurables.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ln_ZoneConfigurables.Location = new System.Drawing.Point(4, 3);
            this.ln_ZoneConfigurables.Name = "ln_ZoneConfigurables";
            this.ln_ZoneConfigurables.Size = new System.Drawing.Size(683, 24);
            this.ln_ZoneConfigurables.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.ln_ZoneConfigurables.TabIndex = 2;
            this.ln_ZoneConfigurables.TabStop = false;
            this.ln_ZoneConfigurables.Text = "Zones configurables du détail de tâche";
            //
            // ZP_10
            //
            this.ZP_10.ComboBoxWidth = 200;
            this.ZP_10.ComboWidth = 250;
            this.ZP_10.Element_Attache = default(eTypeElementSource);
            this.ZP_10.LabelTypeDeZone = "de Type";
            this.ZP_10.Location = new System.Drawing.Point(4, 257);
            this.ZP_10.Maxlength = 100;
            this.ZP_10.Name = "ZP_10";
            this.ZP_10.Numero_Donnee = ((short)(0));
            this.ZP_10.Numero_Zone = 10;
            this.ZP_10.Planning = null;
            this.ZP_10.ReadOnly = false;
            this.ZP_10.Size = new System.Drawing.Size(676, 25);
            this.ZP_10.TabIndex = 10;
            this.ZP_10.TextBoxWidth = 200;
            this.ZP_10.TextWidth = 400;
            this.ZP_10.Valeur_Initiale = "";
            //
            // ZP_9
            //
            this.ZP_9.ComboBoxWidth = 200;
            this.ZP_9.ComboWidth = 250;
            this.ZP_9.Element_Attache = default(eTypeElementSource);
            this.ZP_9.LabelTypeDeZone = "de Type";
            this.ZP_9.Location = new System.Drawing.Point(4, 231);
            this.ZP_9.Maxlength = 100;
            this.ZP_9.Name = "ZP_9";
            this.ZP_9.Numero_Donnee = ((short)(0));
            this.ZP_9.Numero_Zone = 9;
            this.ZP_9.Planning = null;
            this.ZP_9.ReadOnly = false;
            this.ZP_9.Size = new System.Drawing.Size(673, 25);
            this.ZP_9.TabIndex = 9;
            this.ZP_9.TextBoxWidth = 200;
            this.ZP_9.TextWidth = 400;
            this.ZP_9.Valeur_Initiale = "";
            //
            // ZP_8
            //
            this.ZP_8.ComboBoxWidth = 200;
            this.ZP_8.ComboWidth = 250;
            this.ZP_8.Element_Attache = default(eTypeElementSource);
            this.ZP_8.LabelTypeDeZone = "de Type";
            this.ZP_8.Location = new System.Drawing.Point(4, 205);
            this.ZP_8.Maxlength = 100;
            this.ZP_8.Name = "ZP_8";
            this.ZP_8.Numero_Donnee = ((short)(0));
            this.ZP_8.Numero_Zone = 8;
            this.ZP_8.Planning = null;
            this.ZP_8.ReadOnly = false;
            this.ZP_8.Size = new System.Drawing.Size(673, 25);
            this.ZP_8.TabIndex = 8;
            this.ZP_8.TextBoxWidth = 200;
            this.ZP_8.TextWidth = 400;
            this.ZP_8.Valeur_Initiale = "";
            //
            // ZP_7
            //
            this.ZP_7.ComboBoxWidth = 200;
            this.ZP_7.ComboWidth = 250;
            this.ZP_7.Element_Attache = default(eTypeElementSource);
            this.ZP_7.LabelTypeDeZone = "de Type";
            this.ZP_7.Location = new System.Drawing.Point(4, 179);
            this.ZP_7.Maxlength = 100;
            this.ZP_7.Name = "ZP_7";
            this.ZP_7.Numero_Donnee = ((short)(0));
            this.ZP_7.Numero_Zone = 7;
            this.ZP_7.Planning = null;
            this.ZP_7.ReadOnly = false;
            this.ZP_7.Size = new System.Drawing.Size(676, 25);
            this.ZP_7.TabIndex = 7;
            this.ZP_7.TextBoxWidth = 200;
            this.ZP_7.TextWidth = 400;
            this.ZP_7.Valeur_Initiale = "";
            //
            // ZP_6
            //
            this.ZP_6.ComboBoxWidth = 200;
            this.ZP_6.ComboWidth = 250;
            this.ZP_6.Element_Attache = default(eTypeElementSource);
            this.ZP_6.LabelTypeDeZone = "de Type";
            this.ZP_6.Location = new System.Drawing.Point(4, 155);
            this.ZP_6.Maxlength = 100;
            this.ZP_6.Name = "ZP_6";
            this.ZP_6.Numero_Donnee = ((short)(0));
            this.ZP_6.Numero_Zone = 6;
            this.ZP_6.Planning = null;
            this.ZP_6.ReadOnly = false;
            this.ZP_6.Size = new System.Drawing.Size(673, 25);
            this.ZP_6.TabIndex = 6;
            this.ZP_6.TextBoxWidth = 200;
            this.ZP_6.TextWidth = 400;
            this.ZP_6.Valeur_Initiale = "";
            //
            // ZP_5
            //
            this.ZP_5.ComboBoxWidth = 200;
            this.ZP_5.ComboWidth = 250;
            this.ZP_5.Element_Attache = default(eTypeElementSource);
            this.ZP_5.LabelTypeDeZone = "de Type";
            this.ZP_5.Location = new System.Drawing.Point(4, 129);
            this.ZP_5.Maxlength = 100;
            this.ZP_5.Name = "ZP_5";
            this.ZP_5.Numero_Donnee = ((short)(0));
            this.ZP_5.Numero_Zone = 5;
            this.ZP_5.Planning = null;
            this.ZP_5.ReadOnly = false;
            this.ZP_5.Size = new System.Drawing.Size(673, 25);
            this.ZP_5.TabIndex = 5;
            this.ZP_5.TextBoxWidth = 200;
            this.ZP_5.TextWidth = 400;
            this.ZP_5.Valeur_Initiale = "";
            //
            // ZP_4
            //
            this.ZP_4.ComboBoxWidth = 200;
            this.ZP_4.ComboWidth = 250;
            this.ZP_4.Element_Attache = default(eTypeElementSource);
            this.ZP_4.LabelTypeDeZone = "de Type";
            this.ZP_4.Location = new System.Drawing.Point(4, 103);
            this.ZP_4.Maxlength = 100;
            this.ZP_4.Name = "ZP_4";
            this.ZP_4.Numero_Donnee = ((short)(0));
            this.ZP_4.Numero_Zone = 4;
            this.ZP_4.Planning = null;
            this.ZP_4.ReadOnly = false;
            this.ZP_4.Size = new System.Drawing.Size(673, 25);
            this.ZP_4.TabIndex = 4;
            this.ZP_4.TextBoxWidth = 200;
            this.ZP_4.TextWidth = 400;
            this.ZP_4.Valeur_Initiale = "";
            //
            // ZP_3
            //
            this.ZP_3.ComboBoxWidth = 200;
            this.ZP_3.ComboWidth = 250;
            this.ZP_3.Element_Attache = default(eTypeElementSource);
            this.ZP_3.LabelTypeDeZone = "de Type";
            this.ZP_3.Location = new System.Drawing.Point(4, 77);
            this.ZP_3.Maxlength = 100;
            this.ZP_3.Name = "ZP_3";
            this.ZP_3.Numero_Donnee = ((short)(0));
            this.ZP_3.Numero_Zone = 3;
            this.ZP_3.Planning = null;
            this.ZP_3.ReadOnly = false;
            this.ZP_3.Size = new System.Drawing.Size(676, 25);
            this.ZP_3.TabIndex = 3;
            this.ZP_3.TextBoxWidth = 200;
            this.ZP_3.TextWidth = 400;
            this.ZP_3.Valeur_Initiale = "";
            //
            // ZP_2
            //
            this.ZP_2.ComboBoxWidth = 200;
            this.ZP_2.ComboWidth = 250;
            this.ZP_2.Element_Attache = default(eTypeElementSource);
            this.ZP_2.LabelTypeDeZone = "de Type";
            this.ZP_2.Location = new System.Drawing.Point(4, 51);
            this.ZP_2.Maxlength = 100;
            this.ZP_2.Name = "ZP_2";
            this.ZP_2.Numero_Donnee = ((short)(0));
            this.ZP_2.Numero_Zone = 2;
            this.ZP_2.Planning = null;
            this.ZP_2.ReadOnly = false;
            this.ZP_2.Size = new System.Drawing.Size(673, 25);
            this.ZP_2.TabIndex = 1;
            this.ZP_2.TextBoxWidth = 200;
            this.ZP_2.TextWidth = 400;
            this.ZP_2.Valeur_Initiale = "";
            //
            // ZP_1
            //
            this.ZP_1.ComboBoxWidth = 200;
            this.ZP_1.ComboWidth = 250;
            this.ZP_1.Element_Attache = default(eTypeElementSource);
            this.ZP_1.LabelTypeDeZone = "de Type";
            this.ZP_1.Location = new System.Drawing.Point(4, 25);
            this.ZP_1.Maxlength = 100;
            this.ZP_1.Name = "ZP_1";
            this.ZP_1.Numero_Donnee = ((short)(0));
            this.ZP_1.Numero_Zone = 1;
            this.ZP_1.Planning = null;
            this.ZP_1.ReadOnly = false;
            this.ZP_1.Size = new System.Drawing.Size(676, 25);
            this.ZP_1.TabIndex = 0;
            this.ZP_1.TextBoxWidth = 200;
            this.ZP_1.TextWidth = 400;
            this.ZP_1.Valeur_Initiale = "";
            //
            // rdo_
            //
            this.rdo_.AutoSize = true;
            this.rdo_.Location = new System.Drawing.Point(37, 110);
            this.rdo_.Name = "rdo_";
            this.rdo_.Size = new System.Drawing.Size(90, 17);
            this.rdo_.TabIndex = 4;
            this.rdo_.TabStop = true;
            this.rdo_.Text = "RadioButton2";
            this.rdo_.UseVisualStyleBackColor = true;
            //
            // ctlConfigZPTaches
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.Panel2);
            this.MinimumSize = new System.Drawing.Size(690, 650);
            this.Name = "ctlConfigZPTaches";
            this.Size = new System.Drawing.Size(690, 650);
            this.Panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
