namespace DirectPlanning.WinLayer
{
    using Microsoft.VisualBasic.CompilerServices;

    [DesignerGenerated]
    public partial class ctlConfigRessourcesSecondaires : ctlConfigBase
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            pnl_Faction_Jour = new System.Windows.Forms.Panel();
            txt_Couleur_Faction_Jour = new CalreVo.Controls.VSTextBox();
            txt_Couleur_Faction_Jour.RightButtonClick += new System.EventHandler(txt_Couleur_Faction_Jour_RightButtonClick);
            txt_Fin_Faction_Jour = new CalreVo.Controls.VSDateTimeBox();
            txt_Debut_Faction_Jour = new CalreVo.Controls.VSDateTimeBox();
            ln_Faction_Jour = new CalreVo.Controls.VSLine();
            Panel1 = new System.Windows.Forms.Panel();
            txt_Couleur_Faction_Matin = new CalreVo.Controls.VSTextBox();
            txt_Couleur_Faction_Matin.RightButtonClick += new System.EventHandler(txt_Couleur_Faction_Jour_RightButtonClick);
            txt_Fin_Faction_Matin = new CalreVo.Controls.VSDateTimeBox();
            txt_Debut_Faction_Matin = new CalreVo.Controls.VSDateTimeBox();
            txt_Debut_Faction_Matin.DateChanged += new System.EventHandler(txt_Debut_Faction_Matin_DateChanged);
            ln_Faction_Matin = new CalreVo.Controls.VSLine();
            Panel2 = new System.Windows.Forms.Panel();
            txt_Couleur_Faction__Apres_Midi = new CalreVo.Controls.VSTextBox();
            txt_Couleur_Faction__Apres_Midi.RightButtonClick += new System.EventHandler(txt_Couleur_Faction_Jour_RightButtonClick);
            txt_Fin_Faction_Apres_Midi = new CalreVo.Controls.VSDateTimeBox();
            txt_Debut_Faction_Apres_Midi = new CalreVo.Controls.VSDateTimeBox();
            txt_Debut_Faction_Apres_Midi.DateChanged += new System.EventHandler(txt_Debut_Faction_Apres_Midi_DateChanged);
            ln_Faction_Apres_Midi = new CalreVo.Controls.VSLine();
            Panel3 = new System.Windows.Forms.Panel();
            txt_Couleur_Faction_Nuit = new CalreVo.Controls.VSTextBox();
            txt_Couleur_Faction_Nuit.RightButtonClick += new System.EventHandler(txt_Couleur_Faction_Jour_RightButtonClick);
            txt_Fin_Faction_Nuit = new CalreVo.Controls.VSDateTimeBox();
            txt_Debut_Faction_Nuit = new CalreVo.Controls.VSDateTimeBox();
            txt_Debut_Faction_Nuit.DateChanged += new System.EventHandler(txt_Debut_Faction_Nuit_DateChanged);
            ln_Faction_Nuit = new CalreVo.Controls.VSLine();
            pnl_Top = new System.Windows.Forms.Panel();
            Label1 = new System.Windows.Forms.Label();
            pnl_Faction_Jour.SuspendLayout();
            Panel1.SuspendLayout();
            Panel2.SuspendLayout();
            Panel3.SuspendLayout();
            pnl_Top.SuspendLayout();
            SuspendLayout();
            // 
            // pnl_Faction_Jour
            // 
            pnl_Faction_Jour.Controls.Add(txt_Couleur_Faction_Jour);
            pnl_Faction_Jour.Controls.Add(txt_Fin_Faction_Jour);
            pnl_Faction_Jour.Controls.Add(txt_Debut_Faction_Jour);
            pnl_Faction_Jour.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Faction_Jour.Location = new System.Drawing.Point(0, 48);
            pnl_Faction_Jour.Name = "pnl_Faction_Jour";
            pnl_Faction_Jour.Size = new System.Drawing.Size(851, 80);
            pnl_Faction_Jour.TabIndex = 5;
            // 
            // txt_Couleur_Faction_Jour
            // 
            txt_Couleur_Faction_Jour.Autoscaling = true;
            txt_Couleur_Faction_Jour.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Couleur_Faction_Jour.LabelText = "Couleur";
            txt_Couleur_Faction_Jour.Location = new System.Drawing.Point(4, 57);
            txt_Couleur_Faction_Jour.MaxLength = 200;
            txt_Couleur_Faction_Jour.Name = "txt_Couleur_Faction_Jour";
            txt_Couleur_Faction_Jour.RbtnImage = WinLayer.My.Resources.Images.couleur_picker2_16;
            txt_Couleur_Faction_Jour.RbtnVisible = true;
            txt_Couleur_Faction_Jour.ReadOnly = true;
            txt_Couleur_Faction_Jour.ShowTooltipOnText = true;
            txt_Couleur_Faction_Jour.Size = new System.Drawing.Size(392, 20);
            txt_Couleur_Faction_Jour.TabIndex = 1007;
            txt_Couleur_Faction_Jour.ToolTipLButton = "";
            txt_Couleur_Faction_Jour.ToolTipRButton = "";
            txt_Couleur_Faction_Jour.ToolTipRButton2 = "";
            // 
            // txt_Fin_Faction_Jour
            // 
            txt_Fin_Faction_Jour.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            txt_Fin_Faction_Jour.Creneau = 30;
            txt_Fin_Faction_Jour.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txt_Fin_Faction_Jour.LabelText = "Heure de fin de faction :";
            txt_Fin_Faction_Jour.Location = new System.Drawing.Point(4, 32);
            txt_Fin_Faction_Jour.Name = "txt_Fin_Faction_Jour";
            txt_Fin_Faction_Jour.Size = new System.Drawing.Size(326, 23);
            txt_Fin_Faction_Jour.TabIndex = 1;
            txt_Fin_Faction_Jour.TimeBtnVisible = true;
            // 
            // txt_Debut_Faction_Jour
            // 
            txt_Debut_Faction_Jour.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            txt_Debut_Faction_Jour.Creneau = 30;
            txt_Debut_Faction_Jour.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txt_Debut_Faction_Jour.LabelText = "Heure de début de faction :";
            txt_Debut_Faction_Jour.Location = new System.Drawing.Point(4, 6);
            txt_Debut_Faction_Jour.Name = "txt_Debut_Faction_Jour";
            txt_Debut_Faction_Jour.Size = new System.Drawing.Size(326, 23);
            txt_Debut_Faction_Jour.TabIndex = 0;
            txt_Debut_Faction_Jour.TimeBtnVisible = true;
            // 
            // ln_Faction_Jour
            // 
            ln_Faction_Jour.Dock = System.Windows.Forms.DockStyle.Top;
            ln_Faction_Jour.ForeColor = System.Drawing.Color.CornflowerBlue;
            ln_Faction_Jour.Location = new System.Drawing.Point(0, 29);
            ln_Faction_Jour.Name = "ln_Faction_Jour";
            ln_Faction_Jour.Size = new System.Drawing.Size(851, 19);
            ln_Faction_Jour.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            ln_Faction_Jour.TabIndex = 30;
            ln_Faction_Jour.TabStop = false;
            ln_Faction_Jour.Text = "Faction de jour";
            // 
            // Panel1
            // 
            Panel1.Controls.Add(txt_Couleur_Faction_Matin);
            Panel1.Controls.Add(txt_Fin_Faction_Matin);
            Panel1.Controls.Add(txt_Debut_Faction_Matin);
            Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            Panel1.Location = new System.Drawing.Point(0, 147);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(851, 80);
            Panel1.TabIndex = 31;
            // 
            // txt_Couleur_Faction_Matin
            // 
            txt_Couleur_Faction_Matin.Autoscaling = true;
            txt_Couleur_Faction_Matin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Couleur_Faction_Matin.LabelText = "Couleur";
            txt_Couleur_Faction_Matin.Location = new System.Drawing.Point(4, 57);
            txt_Couleur_Faction_Matin.MaxLength = 200;
            txt_Couleur_Faction_Matin.Name = "txt_Couleur_Faction_Matin";
            txt_Couleur_Faction_Matin.RbtnImage = WinLayer.My.Resources.Images.couleur_picker2_16;
            txt_Couleur_Faction_Matin.RbtnVisible = true;
            txt_Couleur_Faction_Matin.ReadOnly = true;
            txt_Couleur_Faction_Matin.ShowTooltipOnText = true;
            txt_Couleur_Faction_Matin.Size = new System.Drawing.Size(392, 20);
            txt_Couleur_Faction_Matin.TabIndex = 1007;
            txt_Couleur_Faction_Matin.ToolTipLButton = "";
            txt_Couleur_Faction_Matin.ToolTipRButton = "";
            txt_Couleur_Faction_Matin.ToolTipRButton2 = "";
            // 
            // txt_Fin_Faction_Matin
            // 
            txt_Fin_Faction_Matin.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            txt_Fin_Faction_Matin.Creneau = 30;
            txt_Fin_Faction_Matin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txt_Fin_Faction_Matin.LabelText = "Heure de fin de faction :";
            txt_Fin_Faction_Matin.Location = new System.Drawing.Point(4, 32);
            txt_Fin_Faction_Matin.Name = "txt_Fin_Faction_Matin";
            txt_Fin_Faction_Matin.Size = new System.Drawing.Size(326, 23);
            txt_Fin_Faction_Matin.TabIndex = 1;
            txt_Fin_Faction_Matin.TimeBtnVisible = true;
            // 
            // txt_Debut_Faction_Matin
            // 
            txt_Debut_Faction_Matin.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            txt_Debut_Faction_Matin.Creneau = 30;
            txt_Debut_Faction_Matin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txt_Debut_Faction_Matin.LabelText = "Heure de début de faction :";
            txt_Debut_Faction_Matin.Location = new System.Drawing.Point(4, 6);
            txt_Debut_Faction_Matin.Name = "txt_Debut_Faction_Matin";
            txt_Debut_Faction_Matin.Size = new System.Drawing.Size(326, 23);
            txt_Debut_Faction_Matin.TabIndex = 0;
            txt_Debut_Faction_Matin.TimeBtnVisible = true;
            // 
            // ln_Faction_Matin
            // 
            ln_Faction_Matin.Dock = System.Windows.Forms.DockStyle.Top;
            ln_Faction_Matin.ForeColor = System.Drawing.Color.CornflowerBlue;
            ln_Faction_Matin.Location = new System.Drawing.Point(0, 128);
            ln_Faction_Matin.Name = "ln_Faction_Matin";
            ln_Faction_Matin.Size = new System.Drawing.Size(851, 19);
            ln_Faction_Matin.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            ln_Faction_Matin.TabIndex = 32;
            ln_Faction_Matin.TabStop = false;
            ln_Faction_Matin.Text = "Faction du matin";
            // 
            // Panel2
            // 
            Panel2.Controls.Add(txt_Couleur_Faction__Apres_Midi);
            Panel2.Controls.Add(txt_Fin_Faction_Apres_Midi);
            Panel2.Controls.Add(txt_Debut_Faction_Apres_Midi);
            Panel2.Dock = System.Windows.Forms.DockStyle.Top;
            Panel2.Location = new System.Drawing.Point(0, 246);
            Panel2.Name = "Panel2";
            Panel2.Size = new System.Drawing.Size(851, 80);
            Panel2.TabIndex = 33;
            // 
            // txt_Couleur_Faction__Apres_Midi
            // 
            txt_Couleur_Faction__Apres_Midi.Autoscaling = true;
            txt_Couleur_Faction__Apres_Midi.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Couleur_Faction__Apres_Midi.LabelText = "Couleur";
            txt_Couleur_Faction__Apres_Midi.Location = new System.Drawing.Point(4, 57);
            txt_Couleur_Faction__Apres_Midi.MaxLength = 200;
            txt_Couleur_Faction__Apres_Midi.Name = "txt_Couleur_Faction__Apres_Midi";
            txt_Couleur_Faction__Apres_Midi.RbtnImage = WinLayer.My.Resources.Images.couleur_picker2_16;
            txt_Couleur_Faction__Apres_Midi.RbtnVisible = true;
            txt_Couleur_Faction__Apres_Midi.ReadOnly = true;
            txt_Couleur_Faction__Apres_Midi.ShowTooltipOnText = true;
            txt_Couleur_Faction__Apres_Midi.Size = new System.Drawing.Size(392, 20);
            txt_Couleur_Faction__Apres_Midi.TabIndex = 1007;
            txt_Couleur_Faction__Apres_Midi.ToolTipLButton = "";
            txt_Couleur_Faction__Apres_Midi.ToolTipRButton = "";
            txt_Couleur_Faction__Apres_Midi.ToolTipRButton2 = "";
            // 
            // txt_Fin_Faction_Apres_Midi
            // 
            txt_Fin_Faction_Apres_Midi.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            txt_Fin_Faction_Apres_Midi.Creneau = 30;
            txt_Fin_Faction_Apres_Midi.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txt_Fin_Faction_Apres_Midi.LabelText = "Heure de fin de faction :";
            txt_Fin_Faction_Apres_Midi.Location = new System.Drawing.Point(4, 32);
            txt_Fin_Faction_Apres_Midi.Name = "txt_Fin_Faction_Apres_Midi";
            txt_Fin_Faction_Apres_Midi.Size = new System.Drawing.Size(326, 23);
            txt_Fin_Faction_Apres_Midi.TabIndex = 1;
            txt_Fin_Faction_Apres_Midi.TimeBtnVisible = true;
            // 
            // txt_Debut_Faction_Apres_Midi
            // 
            txt_Debut_Faction_Apres_Midi.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            txt_Debut_Faction_Apres_Midi.Creneau = 30;
            txt_Debut_Faction_Apres_Midi.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txt_Debut_Faction_Apres_Midi.LabelText = "Heure de début de faction :";
            txt_Debut_Faction_Apres_Midi.Location = new System.Drawing.Point(4, 6);
            txt_Debut_Faction_Apres_Midi.Name = "txt_Debut_Faction_Apres_Midi";
            txt_Debut_Faction_Apres_Midi.Size = new System.Drawing.Size(326, 23);
            txt_Debut_Faction_Apres_Midi.TabIndex = 0;
            txt_Debut_Faction_Apres_Midi.TimeBtnVisible = true;
            // 
            // ln_Faction_Apres_Midi
            // 
            ln_Faction_Apres_Midi.Dock = System.Windows.Forms.DockStyle.Top;
            ln_Faction_Apres_Midi.ForeColor = System.Drawing.Color.CornflowerBlue;
            ln_Faction_Apres_Midi.Location = new System.Drawing.Point(0, 227);
            ln_Faction_Apres_Midi.Name = "ln_Faction_Apres_Midi";
            ln_Faction_Apres_Midi.Size = new System.Drawing.Size(851, 19);
            ln_Faction_Apres_Midi.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            ln_Faction_Apres_Midi.TabIndex = 34;
            ln_Faction_Apres_Midi.TabStop = false;
            ln_Faction_Apres_Midi.Text = "Faction de l'après midi";
            // 
            // Panel3
            // 
            Panel3.Controls.Add(txt_Couleur_Faction_Nuit);
            Panel3.Controls.Add(txt_Fin_Faction_Nuit);
            Panel3.Controls.Add(txt_Debut_Faction_Nuit);
            Panel3.Dock = System.Windows.Forms.DockStyle.Top;
            Panel3.Location = new System.Drawing.Point(0, 345);
            Panel3.Name = "Panel3";
            Panel3.Size = new System.Drawing.Size(851, 80);
            Panel3.TabIndex = 35;
            // 
            // txt_Couleur_Faction_Nuit
            // 
            txt_Couleur_Faction_Nuit.Autoscaling = true;
            txt_Couleur_Faction_Nuit.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Couleur_Faction_Nuit.LabelText = "Couleur";
            txt_Couleur_Faction_Nuit.Location = new System.Drawing.Point(4, 57);
            txt_Couleur_Faction_Nuit.MaxLength = 200;
            txt_Couleur_Faction_Nuit.Name = "txt_Couleur_Faction_Nuit";
            txt_Couleur_Faction_Nuit.RbtnImage = WinLayer.My.Resources.Images.couleur_picker2_16;
            txt_Couleur_Faction_Nuit.RbtnVisible = true;
            txt_Couleur_Faction_Nuit.ReadOnly = true;
            txt_Couleur_Faction_Nuit.ShowTooltipOnText = true;
            txt_Couleur_Faction_Nuit.Size = new System.Drawing.Size(392, 20);
            txt_Couleur_Faction_Nuit.TabIndex = 1007;
            txt_Couleur_Faction_Nuit.ToolTipLButton = "";
            txt_Couleur_Faction_Nuit.ToolTipRButton = "";
            txt_Couleur_Faction_Nuit.ToolTipRButton2 = "";
            // 
            // txt_Fin_Faction_Nuit
            // 
            txt_Fin_Faction_Nuit.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            txt_Fin_Faction_Nuit.Creneau = 30;
            txt_Fin_Faction_Nuit.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txt_Fin_Faction_Nuit.LabelText = "Heure de fin de faction :";
            txt_Fin_Faction_Nuit.Location = new System.Drawing.Point(4, 32);
            txt_Fin_Faction_Nuit.Name = "txt_Fin_Faction_Nuit";
            txt_Fin_Faction_Nuit.Size = new System.Drawing.Size(326, 23);
            txt_Fin_Faction_Nuit.TabIndex = 1;
            txt_Fin_Faction_Nuit.TimeBtnVisible = true;
            // 
            // txt_Debut_Faction_Nuit
            // 
            txt_Debut_Faction_Nuit.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            txt_Debut_Faction_Nuit.Creneau = 30;
            txt_Debut_Faction_Nuit.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txt_Debut_Faction_Nuit.LabelText = "Heure de début de faction :";
            txt_Debut_Faction_Nuit.Location = new System.Drawing.Point(4, 6);
            txt_Debut_Faction_Nuit.Name = "txt_Debut_Faction_Nuit";
            txt_Debut_Faction_Nuit.Size = new System.Drawing.Size(326, 23);
            txt_Debut_Faction_Nuit.TabIndex = 0;
            txt_Debut_Faction_Nuit.TimeBtnVisible = true;
            // 
            // ln_Faction_Nuit
            // 
            ln_Faction_Nuit.Dock = System.Windows.Forms.DockStyle.Top;
            ln_Faction_Nuit.ForeColor = System.Drawing.Color.CornflowerBlue;
            ln_Faction_Nuit.Location = new System.Drawing.Point(0, 326);
            ln_Faction_Nuit.Name = "ln_Faction_Nuit";
            ln_Faction_Nuit.Size = new System.Drawing.Size(851, 19);
            ln_Faction_Nuit.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            ln_Faction_Nuit.TabIndex = 36;
            ln_Faction_Nuit.TabStop = false;
            ln_Faction_Nuit.Text = "Faction de nuit";
            // 
            // pnl_Top
            // 
            pnl_Top.Controls.Add(Label1);
            pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Top.Location = new System.Drawing.Point(0, 0);
            pnl_Top.Name = "pnl_Top";
            pnl_Top.Size = new System.Drawing.Size(851, 29);
            pnl_Top.TabIndex = 37;
            // 
            // Label1
            // 
            Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            Label1.Location = new System.Drawing.Point(0, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(851, 29);
            Label1.TabIndex = 0;
            Label1.Text = "Saisir les différents horaires de chaque faction";
            // 
            // ctlConfigRessourcesSecondaires
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(Panel3);
            Controls.Add(ln_Faction_Nuit);
            Controls.Add(Panel2);
            Controls.Add(ln_Faction_Apres_Midi);
            Controls.Add(Panel1);
            Controls.Add(ln_Faction_Matin);
            Controls.Add(pnl_Faction_Jour);
            Controls.Add(ln_Faction_Jour);
            Controls.Add(pnl_Top);
            MinimumSize = new System.Drawing.Size(550, 494);
            Name = "ctlConfigRessourcesSecondaires";
            Size = new System.Drawing.Size(851, 494);
            pnl_Faction_Jour.ResumeLayout(false);
            Panel1.ResumeLayout(false);
            Panel2.ResumeLayout(false);
            Panel3.ResumeLayout(false);
            pnl_Top.ResumeLayout(false);
            ResumeLayout(false);
        }

        internal System.Windows.Forms.Panel pnl_Faction_Jour;
        internal CalreVo.Controls.VSDateTimeBox txt_Fin_Faction_Jour;
        internal CalreVo.Controls.VSDateTimeBox txt_Debut_Faction_Jour;
        internal CalreVo.Controls.VSTextBox txt_Couleur_Faction_Jour;
        internal CalreVo.Controls.VSLine ln_Faction_Jour;
        internal System.Windows.Forms.Panel Panel1;
        internal CalreVo.Controls.VSTextBox txt_Couleur_Faction_Matin;
        internal CalreVo.Controls.VSDateTimeBox txt_Fin_Faction_Matin;
        internal CalreVo.Controls.VSDateTimeBox txt_Debut_Faction_Matin;
        internal CalreVo.Controls.VSLine ln_Faction_Matin;
        internal System.Windows.Forms.Panel Panel2;
        internal CalreVo.Controls.VSTextBox txt_Couleur_Faction__Apres_Midi;
        internal CalreVo.Controls.VSDateTimeBox txt_Fin_Faction_Apres_Midi;
        internal CalreVo.Controls.VSDateTimeBox txt_Debut_Faction_Apres_Midi;
        internal CalreVo.Controls.VSLine ln_Faction_Apres_Midi;
        internal System.Windows.Forms.Panel Panel3;
        internal CalreVo.Controls.VSTextBox txt_Couleur_Faction_Nuit;
        internal CalreVo.Controls.VSDateTimeBox txt_Fin_Faction_Nuit;
        internal CalreVo.Controls.VSDateTimeBox txt_Debut_Faction_Nuit;
        internal CalreVo.Controls.VSLine ln_Faction_Nuit;
        internal System.Windows.Forms.Panel pnl_Top;
        internal System.Windows.Forms.Label Label1;
    }
}
