using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class ctlConfigCalendrier : ctlConfigBase
    {

        // Contrôle remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel pnl_Haut;
        internal CalreVo.Controls.VSLine ln_Factions;
        internal CalreVo.Controls.VSCheckBox chk_Active_Faction;
        internal System.Windows.Forms.Panel pnl_Factions;
        internal CalreVo.Controls.VSDateTimeBox dte_Fin_Pause_Apres_Midi;
        internal CalreVo.Controls.VSDateTimeBox dte_Debut_Pause_Apres_Midi;
        internal CalreVo.Controls.VSDateTimeBox dte_Fin_Faction_Apres_Midi;
        internal CalreVo.Controls.VSDateTimeBox dte_Debut_Faction_Apres_Midi;
        internal CalreVo.Controls.VSDateTimeBox dte_Fin_Pause_Matin;
        internal CalreVo.Controls.VSDateTimeBox dte_Debut_Pause_Matin;
        internal CalreVo.Controls.VSDateTimeBox dte_Fin_Faction_Matin;
        internal CalreVo.Controls.VSDateTimeBox dte_Debut_Faction_Matin;
        internal CalreVo.Controls.VSDateTimeBox dte_Fin_Pause_Nuit;
        internal CalreVo.Controls.VSDateTimeBox dte_Debut_Pause_Nuit;
        internal CalreVo.Controls.VSDateTimeBox dte_Fin_Faction_Nuit;
        internal CalreVo.Controls.VSDateTimeBox dte_Debut_Faction_Nuit;
        internal System.Windows.Forms.Panel Panel1;
        internal CalreVo.Controls.VSDateTimeBox dte_Fin_Pause_Jour;
        internal CalreVo.Controls.VSDateTimeBox dte_Debut_Pause_Jour;
        internal CalreVo.Controls.VSDateTimeBox dte_Fin_Faction_Jour;
        internal CalreVo.Controls.VSDateTimeBox dte_Debut_Faction_Jour;
        internal CalreVo.Controls.VSUniteTextBox txt_Variation;
        private bool _blnActionEnCours;
        private System.Windows.Forms.ToolTip _ToolTip;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            pnl_Haut = new Panel();
            ln_Factions = new CalreVo.Controls.VSLine();
            chk_Active_Faction = new CalreVo.Controls.VSCheckBox();
            chk_Active_Faction.CheckedChanged += new EventHandler(chk_Active_Faction_CheckChanged);
            pnl_Factions = new Panel();
            dte_Fin_Pause_Apres_Midi = new CalreVo.Controls.VSDateTimeBox();
            dte_Debut_Pause_Apres_Midi = new CalreVo.Controls.VSDateTimeBox();
            dte_Fin_Faction_Apres_Midi = new CalreVo.Controls.VSDateTimeBox();
            dte_Debut_Faction_Apres_Midi = new CalreVo.Controls.VSDateTimeBox();
            dte_Fin_Pause_Matin = new CalreVo.Controls.VSDateTimeBox();
            dte_Debut_Pause_Matin = new CalreVo.Controls.VSDateTimeBox();
            dte_Fin_Faction_Matin = new CalreVo.Controls.VSDateTimeBox();
            dte_Debut_Faction_Matin = new CalreVo.Controls.VSDateTimeBox();
            dte_Fin_Pause_Nuit = new CalreVo.Controls.VSDateTimeBox();
            dte_Debut_Pause_Nuit = new CalreVo.Controls.VSDateTimeBox();
            dte_Fin_Faction_Nuit = new CalreVo.Controls.VSDateTimeBox();
            dte_Debut_Faction_Nuit = new CalreVo.Controls.VSDateTimeBox();
            Panel1 = new Panel();
            dte_Fin_Pause_Jour = new CalreVo.Controls.VSDateTimeBox();
            dte_Debut_Pause_Jour = new CalreVo.Controls.VSDateTimeBox();
            dte_Fin_Faction_Jour = new CalreVo.Controls.VSDateTimeBox();
            dte_Debut_Faction_Jour = new CalreVo.Controls.VSDateTimeBox();
            txt_Variation = new CalreVo.Controls.VSUniteTextBox();
            dte_Debut_Faction_Nuit.ValidatingValue += dte_Debut_Faction_Nuit_ValidatingValue;
            dte_Debut_Faction_Matin.ValidatingValue += dte_Debut_Faction_Matin_ValidatingValue;
            dte_Debut_Faction_Apres_Midi.ValidatingValue += dte_Debut_Faction_Apres_Midi_ValidatingValue;
            dte_Debut_Pause_Nuit.ValidatingValue += dte_Debut_Pause_Nuit_ValidatingValue;
            dte_Debut_Pause_Matin.ValidatingValue += dte_Debut_Pause_Matin_ValidatingValue;
            dte_Debut_Pause_Apres_Midi.ValidatingValue += dte_Debut_Pause_Apres_Midi_ValidatingValue;
            dte_Debut_Pause_Jour.ValidatingValue += dte_Debut_Pause_Jour_ValidatingValue;
            dte_Fin_Pause_Nuit.ValidatingValue += dte_Fin_Pause_Nuit_ValidatingValue;
            dte_Fin_Pause_Matin.ValidatingValue += dte_Fin_Pause_Matin_ValidatingValue;
            dte_Fin_Pause_Apres_Midi.ValidatingValue += dte_Fin_Pause_Apres_Midi_ValidatingValue;
            dte_Fin_Pause_Jour.ValidatingValue += dte_Fin_Pause_Jour_ValidatingValue;
            pnl_Haut.SuspendLayout();
            pnl_Factions.SuspendLayout();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // pnl_Haut
            // 
            pnl_Haut.AutoSize = true;
            pnl_Haut.Controls.Add(Panel1);
            pnl_Haut.Controls.Add(pnl_Factions);
            pnl_Haut.Controls.Add(ln_Factions);
            pnl_Haut.Dock = DockStyle.Top;
            pnl_Haut.Location = new Point(0, 20);
            pnl_Haut.Name = "pnl_Haut";
            pnl_Haut.Size = new Size(640, 164);
            pnl_Haut.TabIndex = 32;
            // 
            // ln_Factions
            // 
            ln_Factions.Dock = DockStyle.Top;
            ln_Factions.ForeColor = Color.CornflowerBlue;
            ln_Factions.Location = new Point(0, 0);
            ln_Factions.Name = "ln_Factions";
            ln_Factions.Size = new Size(640, 26);
            ln_Factions.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            ln_Factions.TabIndex = 4;
            ln_Factions.TabStop = false;
            ln_Factions.Text = "Horaires par défaut des factions";
            // 
            // chk_Active_Faction
            // 
            chk_Active_Faction.Dock = DockStyle.Top;
            chk_Active_Faction.ImageList = null;
            chk_Active_Faction.LabelText = "Activer la gestion des factions";
            chk_Active_Faction.Location = new Point(0, 0);
            chk_Active_Faction.Name = "chk_Active_Faction";
            chk_Active_Faction.Size = new Size(640, 20);
            chk_Active_Faction.TabIndex = 33;
            // 
            // pnl_Factions
            // 
            pnl_Factions.Controls.Add(txt_Variation);
            pnl_Factions.Controls.Add(dte_Fin_Pause_Apres_Midi);
            pnl_Factions.Controls.Add(dte_Debut_Pause_Apres_Midi);
            pnl_Factions.Controls.Add(dte_Fin_Faction_Apres_Midi);
            pnl_Factions.Controls.Add(dte_Debut_Faction_Apres_Midi);
            pnl_Factions.Controls.Add(dte_Fin_Pause_Matin);
            pnl_Factions.Controls.Add(dte_Debut_Pause_Matin);
            pnl_Factions.Controls.Add(dte_Fin_Faction_Matin);
            pnl_Factions.Controls.Add(dte_Debut_Faction_Matin);
            pnl_Factions.Controls.Add(dte_Fin_Pause_Nuit);
            pnl_Factions.Controls.Add(dte_Debut_Pause_Nuit);
            pnl_Factions.Controls.Add(dte_Fin_Faction_Nuit);
            pnl_Factions.Controls.Add(dte_Debut_Faction_Nuit);
            pnl_Factions.Dock = DockStyle.Top;
            pnl_Factions.Location = new Point(0, 26);
            pnl_Factions.Name = "pnl_Factions";
            pnl_Factions.Size = new Size(640, 105);
            pnl_Factions.TabIndex = 23;
            // 
            // dte_Fin_Pause_Apres_Midi
            // 
            dte_Fin_Pause_Apres_Midi.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Fin_Pause_Apres_Midi.Creneau = 30;
            dte_Fin_Pause_Apres_Midi.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Fin_Pause_Apres_Midi.LabelText = "à";
            dte_Fin_Pause_Apres_Midi.Location = new Point(521, 56);
            dte_Fin_Pause_Apres_Midi.Name = "dte_Fin_Pause_Apres_Midi";
            dte_Fin_Pause_Apres_Midi.Size = new Size(81, 20);
            dte_Fin_Pause_Apres_Midi.TabIndex = 32;
            dte_Fin_Pause_Apres_Midi.TimeBtnVisible = true;
            // 
            // dte_Debut_Pause_Apres_Midi
            // 
            dte_Debut_Pause_Apres_Midi.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Debut_Pause_Apres_Midi.Creneau = 30;
            dte_Debut_Pause_Apres_Midi.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Debut_Pause_Apres_Midi.LabelText = "Pause de ";
            dte_Debut_Pause_Apres_Midi.Location = new Point(377, 55);
            dte_Debut_Pause_Apres_Midi.Name = "dte_Debut_Pause_Apres_Midi";
            dte_Debut_Pause_Apres_Midi.Size = new Size(138, 20);
            dte_Debut_Pause_Apres_Midi.TabIndex = 31;
            dte_Debut_Pause_Apres_Midi.TimeBtnVisible = true;
            // 
            // dte_Fin_Faction_Apres_Midi
            // 
            dte_Fin_Faction_Apres_Midi.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Fin_Faction_Apres_Midi.Creneau = 30;
            dte_Fin_Faction_Apres_Midi.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Fin_Faction_Apres_Midi.LabelText = "à";
            dte_Fin_Faction_Apres_Midi.Location = new Point(273, 56);
            dte_Fin_Faction_Apres_Midi.Name = "dte_Fin_Faction_Apres_Midi";
            dte_Fin_Faction_Apres_Midi.ReadOnly = true;
            dte_Fin_Faction_Apres_Midi.Size = new Size(81, 20);
            dte_Fin_Faction_Apres_Midi.TabIndex = 30;
            dte_Fin_Faction_Apres_Midi.TimeBtnVisible = true;
            // 
            // dte_Debut_Faction_Apres_Midi
            // 
            dte_Debut_Faction_Apres_Midi.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Debut_Faction_Apres_Midi.Creneau = 30;
            dte_Debut_Faction_Apres_Midi.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Debut_Faction_Apres_Midi.LabelText = "Faction Après midi";
            dte_Debut_Faction_Apres_Midi.Location = new Point(3, 56);
            dte_Debut_Faction_Apres_Midi.Name = "dte_Debut_Faction_Apres_Midi";
            dte_Debut_Faction_Apres_Midi.Size = new Size(264, 20);
            dte_Debut_Faction_Apres_Midi.TabIndex = 29;
            dte_Debut_Faction_Apres_Midi.TimeBtnVisible = true;
            // 
            // dte_Fin_Pause_Matin
            // 
            dte_Fin_Pause_Matin.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Fin_Pause_Matin.Creneau = 30;
            dte_Fin_Pause_Matin.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Fin_Pause_Matin.LabelText = "à";
            dte_Fin_Pause_Matin.Location = new Point(521, 30);
            dte_Fin_Pause_Matin.Name = "dte_Fin_Pause_Matin";
            dte_Fin_Pause_Matin.Size = new Size(81, 20);
            dte_Fin_Pause_Matin.TabIndex = 28;
            dte_Fin_Pause_Matin.TimeBtnVisible = true;
            // 
            // dte_Debut_Pause_Matin
            // 
            dte_Debut_Pause_Matin.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Debut_Pause_Matin.Creneau = 30;
            dte_Debut_Pause_Matin.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Debut_Pause_Matin.LabelText = "Pause de ";
            dte_Debut_Pause_Matin.Location = new Point(377, 29);
            dte_Debut_Pause_Matin.Name = "dte_Debut_Pause_Matin";
            dte_Debut_Pause_Matin.Size = new Size(138, 20);
            dte_Debut_Pause_Matin.TabIndex = 27;
            dte_Debut_Pause_Matin.TimeBtnVisible = true;
            // 
            // dte_Fin_Faction_Matin
            // 
            dte_Fin_Faction_Matin.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Fin_Faction_Matin.Creneau = 30;
            dte_Fin_Faction_Matin.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Fin_Faction_Matin.LabelText = "à";
            dte_Fin_Faction_Matin.Location = new Point(273, 30);
            dte_Fin_Faction_Matin.Name = "dte_Fin_Faction_Matin";
            dte_Fin_Faction_Matin.ReadOnly = true;
            dte_Fin_Faction_Matin.Size = new Size(81, 20);
            dte_Fin_Faction_Matin.TabIndex = 26;
            dte_Fin_Faction_Matin.TimeBtnVisible = true;
            // 
            // dte_Debut_Faction_Matin
            // 
            dte_Debut_Faction_Matin.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Debut_Faction_Matin.Creneau = 30;
            dte_Debut_Faction_Matin.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Debut_Faction_Matin.LabelText = "Faction Matin";
            dte_Debut_Faction_Matin.Location = new Point(3, 30);
            dte_Debut_Faction_Matin.Name = "dte_Debut_Faction_Matin";
            dte_Debut_Faction_Matin.Size = new Size(264, 20);
            dte_Debut_Faction_Matin.TabIndex = 25;
            dte_Debut_Faction_Matin.TimeBtnVisible = true;
            // 
            // dte_Fin_Pause_Nuit
            // 
            dte_Fin_Pause_Nuit.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Fin_Pause_Nuit.Creneau = 30;
            dte_Fin_Pause_Nuit.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Fin_Pause_Nuit.LabelText = "à";
            dte_Fin_Pause_Nuit.Location = new Point(521, 3);
            dte_Fin_Pause_Nuit.Name = "dte_Fin_Pause_Nuit";
            dte_Fin_Pause_Nuit.Size = new Size(81, 20);
            dte_Fin_Pause_Nuit.TabIndex = 24;
            dte_Fin_Pause_Nuit.TimeBtnVisible = true;
            // 
            // dte_Debut_Pause_Nuit
            // 
            dte_Debut_Pause_Nuit.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Debut_Pause_Nuit.Creneau = 30;
            dte_Debut_Pause_Nuit.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Debut_Pause_Nuit.LabelText = "Pause de ";
            dte_Debut_Pause_Nuit.Location = new Point(377, 2);
            dte_Debut_Pause_Nuit.Name = "dte_Debut_Pause_Nuit";
            dte_Debut_Pause_Nuit.Size = new Size(138, 20);
            dte_Debut_Pause_Nuit.TabIndex = 23;
            dte_Debut_Pause_Nuit.TimeBtnVisible = true;
            // 
            // dte_Fin_Faction_Nuit
            // 
            dte_Fin_Faction_Nuit.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Fin_Faction_Nuit.Creneau = 30;
            dte_Fin_Faction_Nuit.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Fin_Faction_Nuit.LabelText = "à";
            dte_Fin_Faction_Nuit.Location = new Point(273, 3);
            dte_Fin_Faction_Nuit.Name = "dte_Fin_Faction_Nuit";
            dte_Fin_Faction_Nuit.ReadOnly = true;
            dte_Fin_Faction_Nuit.Size = new Size(81, 20);
            dte_Fin_Faction_Nuit.TabIndex = 22;
            dte_Fin_Faction_Nuit.TimeBtnVisible = true;
            // 
            // dte_Debut_Faction_Nuit
            // 
            dte_Debut_Faction_Nuit.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Debut_Faction_Nuit.Creneau = 30;
            dte_Debut_Faction_Nuit.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Debut_Faction_Nuit.LabelText = "Faction Nuit";
            dte_Debut_Faction_Nuit.Location = new Point(3, 3);
            dte_Debut_Faction_Nuit.Name = "dte_Debut_Faction_Nuit";
            dte_Debut_Faction_Nuit.Size = new Size(264, 20);
            dte_Debut_Faction_Nuit.TabIndex = 21;
            dte_Debut_Faction_Nuit.TimeBtnVisible = true;
            // 
            // Panel1
            // 
            Panel1.Controls.Add(dte_Fin_Pause_Jour);
            Panel1.Controls.Add(dte_Debut_Pause_Jour);
            Panel1.Controls.Add(dte_Fin_Faction_Jour);
            Panel1.Controls.Add(dte_Debut_Faction_Jour);
            Panel1.Dock = DockStyle.Top;
            Panel1.Location = new Point(0, 131);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(640, 33);
            Panel1.TabIndex = 27;
            // 
            // dte_Fin_Pause_Jour
            // 
            dte_Fin_Pause_Jour.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Fin_Pause_Jour.Creneau = 30;
            dte_Fin_Pause_Jour.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Fin_Pause_Jour.LabelText = "à";
            dte_Fin_Pause_Jour.Location = new Point(518, 3);
            dte_Fin_Pause_Jour.Name = "dte_Fin_Pause_Jour";
            dte_Fin_Pause_Jour.Size = new Size(81, 20);
            dte_Fin_Pause_Jour.TabIndex = 34;
            dte_Fin_Pause_Jour.TimeBtnVisible = true;
            // 
            // dte_Debut_Pause_Jour
            // 
            dte_Debut_Pause_Jour.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Debut_Pause_Jour.Creneau = 30;
            dte_Debut_Pause_Jour.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Debut_Pause_Jour.LabelText = "Pause de ";
            dte_Debut_Pause_Jour.Location = new Point(374, 3);
            dte_Debut_Pause_Jour.Name = "dte_Debut_Pause_Jour";
            dte_Debut_Pause_Jour.Size = new Size(138, 20);
            dte_Debut_Pause_Jour.TabIndex = 33;
            dte_Debut_Pause_Jour.TimeBtnVisible = true;
            // 
            // dte_Fin_Faction_Jour
            // 
            dte_Fin_Faction_Jour.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Fin_Faction_Jour.Creneau = 30;
            dte_Fin_Faction_Jour.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Fin_Faction_Jour.LabelText = "à";
            dte_Fin_Faction_Jour.Location = new Point(270, 3);
            dte_Fin_Faction_Jour.Name = "dte_Fin_Faction_Jour";
            dte_Fin_Faction_Jour.ReadOnly = true;
            dte_Fin_Faction_Jour.Size = new Size(81, 20);
            dte_Fin_Faction_Jour.TabIndex = 32;
            dte_Fin_Faction_Jour.TimeBtnVisible = true;
            // 
            // dte_Debut_Faction_Jour
            // 
            dte_Debut_Faction_Jour.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.Time;
            dte_Debut_Faction_Jour.Creneau = 30;
            dte_Debut_Faction_Jour.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Debut_Faction_Jour.LabelText = "Faction Jour";
            dte_Debut_Faction_Jour.Location = new Point(1, 3);
            dte_Debut_Faction_Jour.Name = "dte_Debut_Faction_Jour";
            dte_Debut_Faction_Jour.Size = new Size(264, 20);
            dte_Debut_Faction_Jour.TabIndex = 31;
            dte_Debut_Faction_Jour.TimeBtnVisible = true;
            // 
            // txt_Variation
            // 
            txt_Variation.Autoscaling = true;
            txt_Variation.BoxDataType = CalreVo.Controls.eUniteBoxDataType.Integer;
            txt_Variation.BoxLeft = 350;
            txt_Variation.BoxText = "0";
            txt_Variation.BoxWidth = 30;
            txt_Variation.DecimalDigits = 0;
            txt_Variation.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txt_Variation.LabelText = "Les horaires de début ou de fin de faction peuvent varier de +/-";
            txt_Variation.LabelUnite = "h par rapport aux valeurs par défaut.";
            txt_Variation.Location = new Point(3, 81);
            txt_Variation.MaxValue = (int)new decimal(new int[] { 6, 0, 0, 0 });
            txt_Variation.Name = "txt_Variation";
            txt_Variation.Size = new Size(633, 20);
            txt_Variation.TabIndex = 33;
            txt_Variation.Valeur = 0;
            // 
            // ctlConfigCalendrier
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            Controls.Add(pnl_Haut);
            Controls.Add(chk_Active_Faction);
            MinimumSize = new Size(640, 300);
            Name = "ctlConfigCalendrier";
            Size = new Size(640, 367);
            pnl_Haut.ResumeLayout(false);
            pnl_Factions.ResumeLayout(false);
            Panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #region ""
        
        public ctlConfigCalendrier(ref claBag p_obag) : base(p_obag)
        {

            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
            _ToolTip = new ToolTip();
        }

        #endregion

        #region "PUBLIC "

        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();


            _strCode_Localisation = "_#2850";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#2951", "Configuration des calendriers");
            _ToolTip.SetToolTip(dte_Debut_Faction_Nuit, "");
            _ToolTip.SetToolTip(dte_Debut_Faction_Matin, "");
            _ToolTip.SetToolTip(dte_Debut_Faction_Apres_Midi, "");
            _ToolTip.SetToolTip(dte_Debut_Faction_Jour, "");
            _ToolTip.SetToolTip(dte_Debut_Pause_Nuit, "");
            _ToolTip.SetToolTip(dte_Debut_Pause_Matin, "");
            _ToolTip.SetToolTip(dte_Debut_Pause_Apres_Midi, "");
            _ToolTip.SetToolTip(dte_Debut_Pause_Jour, "");
            _ToolTip.SetToolTip(dte_Fin_Pause_Nuit, "");
            _ToolTip.SetToolTip(dte_Fin_Pause_Matin, "");
            _ToolTip.SetToolTip(dte_Fin_Pause_Apres_Midi, "");
            _ToolTip.SetToolTip(dte_Fin_Pause_Jour, "");
        }



        #endregion

        #region "VIRTUAL "

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();

            ln_Factions.Text = Bag.Local.GetText(Asy.Id_Res, "_#2952", "Horaires par défaut des factions");
            dte_Debut_Faction_Nuit.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2953", "Faction nuit");
            dte_Debut_Faction_Matin.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2954", "Faction matin");
            dte_Debut_Faction_Apres_Midi.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2955", "Faction après midi");
            dte_Debut_Faction_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2956", "Faction jour");

            dte_Fin_Faction_Nuit.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#0243", "à");
            dte_Fin_Faction_Matin.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#0243", "à");
            dte_Fin_Faction_Apres_Midi.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#0243", "à");
            dte_Fin_Faction_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#0243", "à");

            dte_Debut_Pause_Nuit.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2957", "Pause de");
            dte_Debut_Pause_Matin.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2957", "Pause de");
            dte_Debut_Pause_Apres_Midi.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2957", "Pause de");
            dte_Debut_Pause_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2957", "Pause de");


            dte_Fin_Pause_Nuit.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#0243", "à");
            dte_Fin_Pause_Matin.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#0243", "à");
            dte_Fin_Pause_Apres_Midi.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#0243", "à");
            dte_Fin_Pause_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#0243", "à");

            txt_Variation.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2958", "Les horaires de début ou de fin de faction peuvent varier de +/-");
            txt_Variation.LabelUnite = Bag.Local.GetText(Asy.Id_Res, "_#2959", "h par rapport aux valeurs par défaut.");

            chk_Active_Faction.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2960", "Activer la gestion des factions");

        }


        public override bool Controle_Charger(DirectPlanning.AppLayer.ClaAppPlanning _oPlanning)
        {

            base.Controle_Charger(_oPlanning);
            _blnActionEnCours = true;



            dte_Debut_Faction_Nuit.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutNuit));
            dte_Debut_Faction_Matin.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutMatin));
            dte_Debut_Faction_Apres_Midi.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutAprèsMidi));
            dte_Debut_Faction_Jour.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutJournee));

            dte_Fin_Faction_Nuit.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinNuit));
            dte_Fin_Faction_Matin.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinMatin));
            dte_Fin_Faction_Apres_Midi.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinAprèsMidi));
            dte_Fin_Faction_Jour.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinJournee));

            dte_Debut_Pause_Nuit.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutNuit));
            dte_Debut_Pause_Matin.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutMatin));
            dte_Debut_Pause_Apres_Midi.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutAprèsMidi));
            dte_Debut_Pause_Jour.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutJournee));

            dte_Fin_Pause_Nuit.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinNuit));
            dte_Fin_Pause_Matin.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinMatin));
            dte_Fin_Pause_Apres_Midi.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinAprèsMidi));
            dte_Fin_Pause_Jour.BoxDate = f_ToDateTime((int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinJournee));

            txt_Variation.Valeur = _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.VariationDebutFactionFin);

            chk_Active_Faction.Checked = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionActivées);
            if (chk_Active_Faction.Checked)
            {
                pnl_Factions.Visible = true;
                dte_Debut_Faction_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2956", "Faction jour");
            }
            else
            {
                pnl_Factions.Visible = false;
                dte_Debut_Faction_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2961", "Plage d'ouverture par défaut");

            }


            if (_oPlanning.dsCalendrier.JOUR_TYPE.Select(_oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_APRESMIDI_ACTIVEColumn.ColumnName + " OR " + _oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_MATIN_ACTIVEColumn.ColumnName + " OR " + _oPlanning.dsCalendrier.JOUR_TYPE.FLAG_FACTION_NUIT_ACTIVEColumn.ColumnName, "", DataViewRowState.CurrentRows).Length > 0)
            {
                chk_Active_Faction.Enabled = false;
            }
            _blnActionEnCours = false;
            return true;
        }

        public override bool Controle_Sauvegarder(DirectPlanning.AppLayer.ClaAppPlanning _oPlanning)
        {
            base.Controle_Sauvegarder(_oPlanning);

            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutNuit, (int)f_ToTimeSpan(dte_Debut_Faction_Nuit.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutMatin, (int)f_ToTimeSpan(dte_Debut_Faction_Matin.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutAprèsMidi, (int)f_ToTimeSpan(dte_Debut_Faction_Apres_Midi.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutJournee, (int)f_ToTimeSpan(dte_Debut_Faction_Jour.BoxDate).TotalMinutes);

            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinNuit, (int)f_ToTimeSpan(dte_Fin_Faction_Nuit.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinMatin, (int)f_ToTimeSpan(dte_Fin_Faction_Matin.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinAprèsMidi, (int)f_ToTimeSpan(dte_Fin_Faction_Apres_Midi.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinJournee, (int)f_ToTimeSpan(dte_Fin_Faction_Jour.BoxDate).TotalMinutes);

            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutNuit, (int)f_ToTimeSpan(dte_Debut_Pause_Nuit.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutMatin, (int)f_ToTimeSpan(dte_Debut_Pause_Matin.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutAprèsMidi, (int)f_ToTimeSpan(dte_Debut_Pause_Apres_Midi.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutJournee, (int)f_ToTimeSpan(dte_Debut_Pause_Jour.BoxDate).TotalMinutes);

            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinNuit, (int)f_ToTimeSpan(dte_Fin_Pause_Nuit.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinMatin, (int)f_ToTimeSpan(dte_Fin_Pause_Matin.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinAprèsMidi, (int)f_ToTimeSpan(dte_Fin_Pause_Apres_Midi.BoxDate).TotalMinutes);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinJournee, (int)f_ToTimeSpan(dte_Fin_Pause_Jour.BoxDate).TotalMinutes);

            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.VariationDebutFactionFin, txt_Variation.Valeur);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionActivées, chk_Active_Faction.Checked);



            return true;
        }

        #endregion

        #region "Méthodes/Fonctions "

        private void f_Affiche_ToolTip(Control p_Ctrl, string p_Message)
        {
            _ToolTip.Show(p_Message, p_Ctrl, 4000);
        }

        /// <summary>
        /// Transforme une date en TimeSpan
        /// </summary>

        private TimeSpan f_ToTimeSpan(DateTime p_Dte)
        {
            return new TimeSpan(p_Dte.Hour, p_Dte.Minute, p_Dte.Second);
        }

        private DateTime f_ToDateTime(int p_Minutes)
        {
            return dte_Debut_Faction_Apres_Midi.MinDate.AddMinutes(p_Minutes);
        }




        #endregion

        #region "VSD.Ctrl "

        private void dte_Debut_Faction_Nuit_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            TimeSpan TsNuit;

            TsNuit = f_ToTimeSpan((DateTime)e.Value);


            if (_blnActionEnCours)
                return;

            if (TsNuit.TotalMinutes > 0 & TsNuit.TotalMinutes < 19 * 60)
            {
                dte_Debut_Faction_Nuit.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Debut_Faction_Nuit, Bag.Local.GetText(Asy.Id_Res, "_#2962", "L'heure saisie ne peu pas être comprise entre 0:00 h et 19:00 h."));
                return;
            }

            dte_Debut_Faction_Nuit.BoxBackColor = Color.White;
            dte_Fin_Faction_Apres_Midi.BoxDate = (DateTime)e.Value;



        }

        private void dte_Debut_Faction_Matin_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            TimeSpan TsMatin;

            TsMatin = f_ToTimeSpan((DateTime)e.Value);

            if (_blnActionEnCours)
                return;

            if (TsMatin.TotalMinutes >= 12 * 60 | TsMatin.TotalMinutes == 0)
            {
                dte_Debut_Faction_Matin.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Debut_Faction_Matin, Bag.Local.GetText(Asy.Id_Res, "_#2963", "L'heure saisie ne peu pas être comprise entre 12:00 h et 24:00 h."));
                return;
            }

            dte_Debut_Faction_Matin.BoxBackColor = Color.White;
            dte_Fin_Faction_Nuit.BoxDate = (DateTime)e.Value;


        }

        private void dte_Debut_Faction_Apres_Midi_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            TimeSpan TsApresMidi;


            TsApresMidi = f_ToTimeSpan((DateTime)e.Value);

            if (_blnActionEnCours)
                return;

            if (TsApresMidi.TotalMinutes < 12 * 60)
            {
                dte_Debut_Faction_Apres_Midi.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Debut_Faction_Apres_Midi, Bag.Local.GetText(Asy.Id_Res, "_#2964", "L'heure saisie doit être comprise entre 12:00 h et 24:00 h."));
                return;
            }


            dte_Debut_Faction_Apres_Midi.BoxBackColor = Color.White;
            dte_Fin_Faction_Matin.BoxDate = (DateTime)e.Value;


        }

        private void dte_Debut_Faction_Jour_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
        }

        private void dte_Debut_Pause_Nuit_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            TimeSpan TsDebPauseNuit;
            TimeSpan TsDebFactionNuit;
            TimeSpan TsFinFactionNuit;

            TsDebPauseNuit = f_ToTimeSpan((DateTime)e.Value);
            TsDebFactionNuit = f_ToTimeSpan(dte_Debut_Faction_Nuit.BoxDate);
            TsFinFactionNuit = f_ToTimeSpan(dte_Fin_Faction_Nuit.BoxDate);

            if (_blnActionEnCours)
                return;

            // Pause saisie après 19h
            if (TsDebPauseNuit.TotalMinutes > (19 * 60))
            {
                // l'heure saisie ne doit pas être inferieur à l'heure de debut de faction
                if ((TsDebPauseNuit) < (TsDebFactionNuit))
                {
                    dte_Debut_Pause_Nuit.BoxBackColor = Color.LightSalmon;
                    e.Cancel = true;
                    f_Affiche_ToolTip(dte_Debut_Pause_Nuit, Bag.Local.GetText(Asy.Id_Res, "_#2965", "L'heure saisie ne peut pas être supérieure à l'heure de début de faction."));
                    return;
                }
            }
            else if (TsDebFactionNuit.TotalMinutes == 0)
            {
                // Faction nuit demarre à 0H.
                if ((TsDebPauseNuit) <= (TsDebFactionNuit) | (TsDebPauseNuit) >= (TsFinFactionNuit))
                {
                    e.Cancel = true;
                    dte_Debut_Pause_Nuit.BoxBackColor = Color.LightSalmon;
                    f_Affiche_ToolTip(dte_Debut_Pause_Nuit, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                    return;
                }

            }


            dte_Debut_Pause_Nuit.BoxBackColor = Color.White;
            dte_Fin_Pause_Nuit.BoxDate = ((DateTime)e.Value).AddMinutes(20);

        }

        private void dte_Debut_Pause_Matin_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            TimeSpan TsDebPauseMatin;
            TimeSpan TsDebFactionMatin;
            TimeSpan TsFinFactionMatin;

            TsDebPauseMatin = f_ToTimeSpan((DateTime)e.Value);
            TsDebFactionMatin = f_ToTimeSpan(dte_Debut_Faction_Matin.BoxDate);
            TsFinFactionMatin = f_ToTimeSpan(dte_Fin_Faction_Matin.BoxDate);

            if (_blnActionEnCours)
                return;

            if (TsDebFactionMatin.TotalMinutes < (720))
            {
                if (TsDebPauseMatin < TsDebFactionMatin)
                {
                    dte_Debut_Pause_Matin.BoxBackColor = Color.LightSalmon;
                    e.Cancel = true;
                    f_Affiche_ToolTip(dte_Debut_Pause_Matin, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                    return;
                }
                else if (TsDebPauseMatin > TsFinFactionMatin)
                {
                    dte_Debut_Pause_Matin.BoxBackColor = Color.LightSalmon;
                    e.Cancel = true;
                    f_Affiche_ToolTip(dte_Debut_Pause_Matin, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));

                    return;

                }

            }

            dte_Debut_Pause_Matin.BoxBackColor = Color.White;
            dte_Fin_Pause_Matin.BoxDate = ((DateTime)e.Value).AddMinutes(20);
        }

        private void dte_Debut_Pause_Apres_Midi_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {

            TimeSpan TsDebPauseApresMidi;
            TimeSpan TsDebFactionApresMidi;
            TimeSpan TsFinFactionApresMidi;

            TsDebPauseApresMidi = f_ToTimeSpan((DateTime)e.Value);
            TsDebFactionApresMidi = f_ToTimeSpan(dte_Debut_Faction_Apres_Midi.BoxDate);
            TsFinFactionApresMidi = f_ToTimeSpan(dte_Fin_Faction_Apres_Midi.BoxDate);

            if (_blnActionEnCours)
                return;
            // Faction aprés midi demarre après 12h
            if (TsDebFactionApresMidi.TotalMinutes > 12 * 60)
            {
                // l'heure saisie ne doit pas être inferieur à l'heure de debut de faction
                if ((TsDebPauseApresMidi) < (TsDebFactionApresMidi))
                {
                    dte_Debut_Pause_Apres_Midi.BoxBackColor = Color.LightSalmon;
                    e.Cancel = true;
                    f_Affiche_ToolTip(dte_Debut_Pause_Apres_Midi, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                    return;
                }
                else if ((TsDebPauseApresMidi) > (TsFinFactionApresMidi))
                {

                    // l'heure saisie ne doit pas être superieur à l'heure de fin de faction.
                    dte_Debut_Pause_Apres_Midi.BoxBackColor = Color.LightSalmon;
                    e.Cancel = true;
                    f_Affiche_ToolTip(dte_Debut_Pause_Apres_Midi, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));

                    return;
                }
            }


            dte_Debut_Pause_Apres_Midi.BoxBackColor = Color.White;
            dte_Fin_Pause_Apres_Midi.BoxDate = ((DateTime)e.Value).AddMinutes(20);

        }

        private void dte_Debut_Pause_Jour_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            TimeSpan TsDebPauseJour;
            TimeSpan TsDebFactionJour;
            TimeSpan TsFinFactionJour;

            TsDebPauseJour = f_ToTimeSpan((DateTime)e.Value);
            TsDebFactionJour = f_ToTimeSpan(dte_Debut_Faction_Jour.BoxDate);
            TsFinFactionJour = f_ToTimeSpan(dte_Fin_Faction_Jour.BoxDate);




            if (_blnActionEnCours)
                return;
            // l'heure saisie doit être supérieure à l'heure de debut de faction
            if ((TsDebPauseJour) <= (TsDebFactionJour))
            {
                dte_Debut_Pause_Jour.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Debut_Pause_Jour, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));

                return;
            }
            else if ((TsDebPauseJour) >= (TsFinFactionJour))
            {
                // l'heure saisie doit être inférieure à l'heure de fin de faction.
                dte_Debut_Pause_Jour.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Debut_Pause_Jour, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                return;
            }
            dte_Debut_Pause_Jour.BoxBackColor = Color.White;
            dte_Fin_Pause_Jour.BoxDate = ((DateTime)e.Value).AddMinutes(20);
        }

        private void dte_Fin_Pause_Nuit_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            TimeSpan TsFinPauseNuit;
            TimeSpan TsDebFactionNuit;
            TimeSpan TsFinFactionNuit;
            TimeSpan TsDebPauseNuit;




            TsFinPauseNuit = f_ToTimeSpan((DateTime)e.Value);
            TsDebFactionNuit = f_ToTimeSpan(dte_Debut_Faction_Nuit.BoxDate);
            TsFinFactionNuit = f_ToTimeSpan(dte_Fin_Faction_Nuit.BoxDate);
            TsDebPauseNuit = f_ToTimeSpan(dte_Debut_Pause_Nuit.BoxDate);

            if (_blnActionEnCours)
                return;

            // La pause de nuit doit se terminer avant 12h00, ou le soir après 17h si la faction démarre après 17h.
            if (TsFinPauseNuit.TotalMinutes > (12) * 60 & !(TsDebFactionNuit.TotalMinutes > (17) * 60 & TsFinPauseNuit.TotalMinutes > (17) * 60))
            {
                dte_Fin_Pause_Nuit.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Nuit, Bag.Local.GetText(Asy.Id_Res, "_#2967", "L'heure saisie doit être inférieure à 12h00"));
                return;
            }

            // Faction Nuit demarre après 17h
            if (TsDebFactionNuit.TotalMinutes > (17) * 60)
            {
                // l'heure saisie ne doit pas être inferieur à l'heure de debut de faction
                if (TsFinPauseNuit.TotalMinutes > ((17) * 60) & TsFinPauseNuit <= (TsDebFactionNuit))
                {
                    dte_Fin_Pause_Nuit.BoxBackColor = Color.LightSalmon;
                    e.Cancel = true;
                    f_Affiche_ToolTip(dte_Fin_Pause_Nuit, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                    return;
                }
            }
            else
            {
                // Faction Nuit demarre avant 17h.
                if (TsFinPauseNuit <= (TsDebFactionNuit))
                {
                    dte_Fin_Pause_Nuit.BoxBackColor = Color.LightSalmon;
                    e.Cancel = true;
                    f_Affiche_ToolTip(dte_Fin_Pause_Nuit, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                    return;
                }

            }


            // Une fin de pause le soir précède toujours la fin de faction du lendemain matin.
            if (TsFinPauseNuit.TotalMinutes <= (12) * 60 & TsFinPauseNuit >= (TsFinFactionNuit))
            {
                dte_Fin_Pause_Nuit.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Nuit, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                return;
            }

            // Verification entre deux pauses

            if ((TsFinPauseNuit) <= (TsDebPauseNuit))
            {
                dte_Fin_Pause_Nuit.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Nuit, Bag.Local.GetText(Asy.Id_Res, "_#2968", "L'heure saisie ne peut pas inférieure à la date de début de la pause."));

                return;
            }

            dte_Fin_Pause_Nuit.BoxBackColor = Color.White;



        }

        private void dte_Fin_Pause_Matin_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            TimeSpan TsFinPauseMatin;
            TimeSpan TsDebFactionMatin;
            TimeSpan TsFinFactionMatin;
            TimeSpan TsDebPauseMatin;


            TsFinPauseMatin = f_ToTimeSpan((DateTime)e.Value);
            TsDebFactionMatin = f_ToTimeSpan(dte_Debut_Faction_Matin.BoxDate);
            TsFinFactionMatin = f_ToTimeSpan(dte_Fin_Faction_Matin.BoxDate);
            TsDebPauseMatin = f_ToTimeSpan(dte_Debut_Pause_Matin.BoxDate);

            if (_blnActionEnCours)
                return;

            if (TsFinPauseMatin <= (TsDebFactionMatin))
            {
                dte_Fin_Pause_Matin.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Matin, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                return;
            }

            if (TsFinPauseMatin >= (TsFinFactionMatin))
            {
                dte_Fin_Pause_Matin.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Matin, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                return;
            }

            // Verification entre deux pauses
            if ((TsFinPauseMatin) <= (TsDebPauseMatin))
            {
                dte_Fin_Pause_Matin.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Matin, Bag.Local.GetText(Asy.Id_Res, "_#2968", "L'heure saisie ne peut pas inférieure à la date de début de la pause."));
                return;
            }

            dte_Fin_Pause_Matin.BoxBackColor = Color.White;





        }

        private void dte_Fin_Pause_Apres_Midi_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {


            TimeSpan TsFinPauseApresMidi;
            TimeSpan TsDebFactionApresMidi;
            TimeSpan TsFinFactionApresMidi;
            TimeSpan TsDebPauseApresMidi;

            TsFinPauseApresMidi = f_ToTimeSpan((DateTime)e.Value);
            TsDebFactionApresMidi = f_ToTimeSpan(dte_Debut_Faction_Apres_Midi.BoxDate);
            TsFinFactionApresMidi = f_ToTimeSpan(dte_Fin_Faction_Apres_Midi.BoxDate);
            TsDebPauseApresMidi = f_ToTimeSpan(dte_Debut_Pause_Apres_Midi.BoxDate);

            if (_blnActionEnCours)
                return;

            // La pause d'après midi doit se terminer après 12h00
            if (TsFinPauseApresMidi.TotalMinutes <= 12 * 60)
            {
                dte_Fin_Pause_Apres_Midi.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Apres_Midi, Bag.Local.GetText(Asy.Id_Res, "_#2969", "L'heure saisie ne peut pas être inférieure à 12h00."));
                return;
            }

            if (TsFinPauseApresMidi <= (TsDebFactionApresMidi))
            {
                dte_Fin_Pause_Apres_Midi.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Apres_Midi, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));

                return;
            }

            if (TsFinPauseApresMidi >= (TsFinFactionApresMidi))
            {
                dte_Fin_Pause_Apres_Midi.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Apres_Midi, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                return;
            }

            // Verification entre deux pauses
            if ((TsFinPauseApresMidi) <= (TsDebPauseApresMidi))
            {
                dte_Fin_Pause_Apres_Midi.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Apres_Midi, Bag.Local.GetText(Asy.Id_Res, "_#2968", "L'heure saisie ne peut pas inférieure à la date de début de la pause."));
                return;
            }
            dte_Fin_Pause_Apres_Midi.BoxBackColor = Color.White;



        }

        private void dte_Fin_Pause_Jour_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            TimeSpan TsFinPauseJour;
            TimeSpan TsDebFactionJour;
            TimeSpan TsFinFactionJour;
            TimeSpan TsDebPauseJour;

            TsFinPauseJour = f_ToTimeSpan((DateTime)e.Value);
            TsDebFactionJour = f_ToTimeSpan(dte_Debut_Faction_Jour.BoxDate);
            TsFinFactionJour = f_ToTimeSpan(dte_Fin_Faction_Jour.BoxDate);
            TsDebPauseJour = f_ToTimeSpan(dte_Debut_Pause_Jour.BoxDate);

            if (_blnActionEnCours)
                return;
            if (TsFinPauseJour <= (TsDebFactionJour))
            {
                dte_Fin_Pause_Jour.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Jour, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                return;
            }

            if (TsFinPauseJour >= (TsFinFactionJour))
            {
                dte_Fin_Pause_Jour.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Jour, Bag.Local.GetText(Asy.Id_Res, "_#2966", "L'heure saisie doit être comprise entre le début et la fin de faction."));
                return;
            }

            // Verification entre deux pauses
            if ((TsFinPauseJour) <= (TsDebPauseJour))
            {
                dte_Fin_Pause_Jour.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                f_Affiche_ToolTip(dte_Fin_Pause_Jour, Bag.Local.GetText(Asy.Id_Res, "_#2968", "L'heure saisie ne peut pas inférieure à la date de début de la pause."));
                return;
            }

            dte_Fin_Pause_Jour.BoxBackColor = Color.White;


        }

        private void txt_Variation_ValidatingValue(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {

        }

        private void chk_Active_Faction_CheckChanged(object sender, EventArgs e)
        {
            if (chk_Active_Faction.Checked)
            {
                pnl_Factions.Visible = true;
                dte_Debut_Faction_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2956", "Faction jour");
            }
            else
            {
                pnl_Factions.Visible = false;
                dte_Debut_Faction_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2961", "Plage d'ouverture par défaut");
            }

        }

        #endregion
    }
}
