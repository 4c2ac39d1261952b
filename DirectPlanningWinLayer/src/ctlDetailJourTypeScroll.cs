/*
 * Edits one shift of a day type: its start and end times and up to four breaks, each break a pair
 * of time boxes under a numbered checkbox. Controle_Configurer stores the management object whose
 * record supplies and receives the values, then fills the boxes, applies read-only state and
 * height, and sets localized texts. While the user types, each box's ValidatingValue handler
 * checks the value against the shift and the neighbouring breaks. It refuses a bad value with a
 * salmon colour and a tooltip, and writes some accepted values straight into the record. Night
 * shifts follow separate rules built on 19:00 and 07:00, and the host calls Controle_Valider,
 * Controler_Modifier and Controle_Sauvegarde to check, detect changes and write back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// The fields below are created and wired in InitializeComponent. The rest of the class fetches
    /// the break controls again by their Name strings, so renaming a control breaks those lookups.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public class ctlDetailJourTypeScroll : UserControl
    {
        /// <summary>
        /// Raised at the end of Controle_Agencer with the control itself as sender. The sender is
        /// passed by ref, but the control discards whatever a handler puts back.
        /// </summary>
        public delegate void AgencerEventHandler(ref object sender, System.EventArgs e);

        public event AgencerEventHandler Agencer;

        public delegate void Changement_Date_DebutEventHandler(object sender, System.EventArgs e);
        public delegate void Changement_Date_FinEventHandler(object sender, System.EventArgs e);

        /// <summary>Raised after a valid shift start has been written to the record.</summary>
        public event Changement_Date_DebutEventHandler Changement_Date_Debut;

        /// <summary>Raised after a valid shift end has been written to the record.</summary>
        public event Changement_Date_FinEventHandler Changement_Date_Fin;
        /// <summary>
        /// Management object set by Controle_Configurer. Its Enregistrement record and DP_
        /// properties are the source and target of every time shown here. It is null until the
        /// control is configured and again after Controle_Detruire.
        /// </summary>
        private claAppGestionDetailJour _claGestionDetail;
        /// <summary>
        /// Supplies the localized texts through Local.GetText; each call passes a resource key and
        /// a default French text.
        /// </summary>
        private claBag _oBag;
        /// <summary>
        /// Read only by Controle_Localiser, for the registry flag that picks the day-shift label.
        /// </summary>
        private ClaAppPlanning _oPlanning;

        private IContainer components;
        /// <summary>
        /// Each break n (1 to 4) has chk_Pause_n, dte_Pause_Debut_n and dte_Pause_Fin_n inside
        /// grp_Pause, all with Tag n. The code rebuilds these names as strings to fetch the
        /// controls from grp_Pause.Controls.
        /// </summary>
        internal VSDateTimeBox dte_Debut_Faction;
        internal VSDateTimeBox dte_Fin_Faction;
        internal Label lbl_Nom_Faction;
        internal GroupBox grp_Pause;
        internal CheckBox chk_Pause_4;
        internal VSDateTimeBox dte_Pause_Fin_4;
        internal VSDateTimeBox dte_Pause_Debut_4;
        internal CheckBox chk_Pause_3;
        internal VSDateTimeBox dte_Pause_Fin_3;
        internal VSDateTimeBox dte_Pause_Debut_3;
        internal CheckBox chk_Pause_2;
        internal VSDateTimeBox dte_Pause_Fin_2;
        internal VSDateTimeBox dte_Pause_Debut_2;
        internal CheckBox chk_Pause_1;
        internal VSDateTimeBox dte_Pause_Fin_1;
        internal VSDateTimeBox dte_Pause_Debut_1;
        /// <summary>
        /// Scrolls the break rows so that two are shown at a time. Its Value is the number of the
        /// break in the top row.
        /// </summary>
        internal VScrollBar scroller;

        /// <summary>
        /// Sets the night window (19:00 start, 07:00 end) used by every night-shift check. It
        /// starts with all four break rows counted as visible, which selects the fixed 165-pixel
        /// layout in f_Actualise_Taille and Controle_Agencer.
        /// </summary>
        public ctlDetailJourTypeScroll()
        {
            this.InitializeComponent();
            CONST_H_D_NUIT = new TimeSpan(19, 0, 0);
            CONST_H_F_NUIT = new TimeSpan(7, 0, 0);
            _nbPausesVisible = 4;
        }

        /// <summary>
        /// The finally block makes the base disposal run even if disposing the container throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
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

        /// <summary>
        /// All four checkboxes share one CheckedChanged handler. All start boxes share one
        /// ValidatingValue handler, and all end boxes share another; the handlers tell the rows
        /// apart by the boxed int Tag set here. The scroll bar runs from 1 to 4 with LargeChange 2,
        /// so by the usual VScrollBar rule a user can reach at most 3, which shows breaks 3 and 4.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            lbl_Nom_Faction = new Label();
            grp_Pause = new GroupBox();
            chk_Pause_4 = new CheckBox();
            chk_Pause_4.CheckedChanged += chk_Pause_1_CheckedChanged;
            dte_Pause_Fin_4 = new VSDateTimeBox();
            dte_Pause_Fin_4.ValidatingValue += dte_Pause_Fin_ValidatingValue;
            dte_Pause_Debut_4 = new VSDateTimeBox();
            dte_Pause_Debut_4.ValidatingValue += dte_Pause_Debut_ValidatingValue;
            chk_Pause_3 = new CheckBox();
            chk_Pause_3.CheckedChanged += chk_Pause_1_CheckedChanged;
            dte_Pause_Fin_3 = new VSDateTimeBox();
            dte_Pause_Fin_3.ValidatingValue += dte_Pause_Fin_ValidatingValue;
            dte_Pause_Debut_3 = new VSDateTimeBox();
            dte_Pause_Debut_3.ValidatingValue += dte_Pause_Debut_ValidatingValue;
            chk_Pause_2 = new CheckBox();
            chk_Pause_2.CheckedChanged += chk_Pause_1_CheckedChanged;
            dte_Pause_Fin_2 = new VSDateTimeBox();
            dte_Pause_Fin_2.ValidatingValue += dte_Pause_Fin_ValidatingValue;
            dte_Pause_Debut_2 = new VSDateTimeBox();
            dte_Pause_Debut_2.ValidatingValue += dte_Pause_Debut_ValidatingValue;
            chk_Pause_1 = new CheckBox();
            chk_Pause_1.CheckedChanged += chk_Pause_1_CheckedChanged;
            dte_Pause_Fin_1 = new VSDateTimeBox();
            dte_Pause_Fin_1.ValidatingValue += dte_Pause_Fin_ValidatingValue;
            dte_Pause_Debut_1 = new VSDateTimeBox();
            dte_Pause_Debut_1.ValidatingValue += dte_Pause_Debut_ValidatingValue;
            scroller = new VScrollBar();
            scroller.ValueChanged += scroller_ValueChanged;
            dte_Fin_Faction = new VSDateTimeBox();
            dte_Fin_Faction.Click += dte_Fin_Faction_Click;
            dte_Fin_Faction.ValidatingValue += dte_Fin_Faction_ValidatingValue;
            dte_Debut_Faction = new VSDateTimeBox();
            dte_Debut_Faction.ValidatingValue += dte_Debut_Faction_ValidatingValue;
            grp_Pause.SuspendLayout();
            this.SuspendLayout();

            // lbl_Nom_Faction
            lbl_Nom_Faction.AutoSize = true;
            lbl_Nom_Faction.Location = new Point(20, 13);
            lbl_Nom_Faction.Name = "lbl_Nom_Faction";
            lbl_Nom_Faction.Size = new Size(81, 13);
            lbl_Nom_Faction.TabIndex = 0;
            lbl_Nom_Faction.Text = "Faction du xxx :";

            // grp_Pause
            grp_Pause.Controls.Add(chk_Pause_4);
            grp_Pause.Controls.Add(dte_Pause_Fin_4);
            grp_Pause.Controls.Add(dte_Pause_Debut_4);
            grp_Pause.Controls.Add(chk_Pause_3);
            grp_Pause.Controls.Add(dte_Pause_Fin_3);
            grp_Pause.Controls.Add(dte_Pause_Debut_3);
            grp_Pause.Controls.Add(chk_Pause_2);
            grp_Pause.Controls.Add(dte_Pause_Fin_2);
            grp_Pause.Controls.Add(dte_Pause_Debut_2);
            grp_Pause.Controls.Add(chk_Pause_1);
            grp_Pause.Controls.Add(dte_Pause_Fin_1);
            grp_Pause.Controls.Add(dte_Pause_Debut_1);
            grp_Pause.Location = new Point(6, 36);
            grp_Pause.Name = "grp_Pause";
            grp_Pause.Size = new Size(344, 124);
            grp_Pause.TabIndex = 3;
            grp_Pause.TabStop = false;

            // chk_Pause_4
            chk_Pause_4.AutoSize = true;
            chk_Pause_4.Location = new Point(19, 99);
            chk_Pause_4.Name = "chk_Pause_4";
            chk_Pause_4.Size = new Size(65, 17);
            chk_Pause_4.TabIndex = 9;
            chk_Pause_4.Tag = 4;
            chk_Pause_4.Text = "Pause 4";

            // dte_Pause_Fin_4
            dte_Pause_Fin_4.BoxDataType = eDateTimeBoxDataType.Time;
            dte_Pause_Fin_4.Creneau = 30;
            dte_Pause_Fin_4.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Pause_Fin_4.LabelText = "à";
            dte_Pause_Fin_4.Location = new Point(246, 97);
            dte_Pause_Fin_4.Name = "dte_Pause_Fin_4";
            dte_Pause_Fin_4.Size = new Size(82, 20);
            dte_Pause_Fin_4.TabIndex = 11;
            dte_Pause_Fin_4.Tag = 4;
            dte_Pause_Fin_4.TimeBtnVisible = true;

            // dte_Pause_Debut_4
            dte_Pause_Debut_4.BoxDataType = eDateTimeBoxDataType.Time;
            dte_Pause_Debut_4.Creneau = 30;
            dte_Pause_Debut_4.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Pause_Debut_4.LabelText = "De";
            dte_Pause_Debut_4.Location = new Point(145, 97);
            dte_Pause_Debut_4.Name = "dte_Pause_Debut_4";
            dte_Pause_Debut_4.Size = new Size(95, 20);
            dte_Pause_Debut_4.TabIndex = 10;
            dte_Pause_Debut_4.Tag = 4;
            dte_Pause_Debut_4.TimeBtnVisible = true;

            // chk_Pause_3
            chk_Pause_3.AutoSize = true;
            chk_Pause_3.Location = new Point(19, 73);
            chk_Pause_3.Name = "chk_Pause_3";
            chk_Pause_3.Size = new Size(65, 17);
            chk_Pause_3.TabIndex = 6;
            chk_Pause_3.Tag = 3;
            chk_Pause_3.Text = "Pause 3";

            // dte_Pause_Fin_3
            dte_Pause_Fin_3.BoxDataType = eDateTimeBoxDataType.Time;
            dte_Pause_Fin_3.Creneau = 30;
            dte_Pause_Fin_3.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Pause_Fin_3.LabelText = "à";
            dte_Pause_Fin_3.Location = new Point(246, 71);
            dte_Pause_Fin_3.Name = "dte_Pause_Fin_3";
            dte_Pause_Fin_3.Size = new Size(82, 20);
            dte_Pause_Fin_3.TabIndex = 8;
            dte_Pause_Fin_3.Tag = 3;
            dte_Pause_Fin_3.TimeBtnVisible = true;

            // dte_Pause_Debut_3
            dte_Pause_Debut_3.BoxDataType = eDateTimeBoxDataType.Time;
            dte_Pause_Debut_3.Creneau = 30;
            dte_Pause_Debut_3.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Pause_Debut_3.LabelText = "De";
            dte_Pause_Debut_3.Location = new Point(145, 71);
            dte_Pause_Debut_3.Name = "dte_Pause_Debut_3";
            dte_Pause_Debut_3.Size = new Size(95, 20);
            dte_Pause_Debut_3.TabIndex = 7;
            dte_Pause_Debut_3.Tag = 3;
            dte_Pause_Debut_3.TimeBtnVisible = true;

            // chk_Pause_2
            chk_Pause_2.AutoSize = true;
            chk_Pause_2.Location = new Point(19, 47);
            chk_Pause_2.Name = "chk_Pause_2";
            chk_Pause_2.Size = new Size(65, 17);
            chk_Pause_2.TabIndex = 3;
            chk_Pause_2.Tag = 2;
            chk_Pause_2.Text = "Pause 2";

            // dte_Pause_Fin_2
            dte_Pause_Fin_2.BoxDataType = eDateTimeBoxDataType.Time;
            dte_Pause_Fin_2.Creneau = 30;
            dte_Pause_Fin_2.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Pause_Fin_2.LabelText = "à";
            dte_Pause_Fin_2.Location = new Point(246, 45);
            dte_Pause_Fin_2.Name = "dte_Pause_Fin_2";
            dte_Pause_Fin_2.Size = new Size(82, 20);
            dte_Pause_Fin_2.TabIndex = 5;
            dte_Pause_Fin_2.Tag = 2;
            dte_Pause_Fin_2.TimeBtnVisible = true;

            // dte_Pause_Debut_2
            dte_Pause_Debut_2.BoxDataType = eDateTimeBoxDataType.Time;
            dte_Pause_Debut_2.Creneau = 30;
            dte_Pause_Debut_2.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Pause_Debut_2.LabelText = "De";
            dte_Pause_Debut_2.Location = new Point(145, 45);
            dte_Pause_Debut_2.Name = "dte_Pause_Debut_2";
            dte_Pause_Debut_2.Size = new Size(95, 20);
            dte_Pause_Debut_2.TabIndex = 4;
            dte_Pause_Debut_2.Tag = 2;
            dte_Pause_Debut_2.TimeBtnVisible = true;

            // chk_Pause_1
            chk_Pause_1.AutoSize = true;
            chk_Pause_1.Location = new Point(19, 22);
            chk_Pause_1.Name = "chk_Pause_1";
            chk_Pause_1.Size = new Size(65, 17);
            chk_Pause_1.TabIndex = 0;
            chk_Pause_1.Tag = 1;
            chk_Pause_1.Text = "Pause 1";
            chk_Pause_1.UseVisualStyleBackColor = true;

            // dte_Pause_Fin_1
            dte_Pause_Fin_1.BoxDataType = eDateTimeBoxDataType.Time;
            dte_Pause_Fin_1.Creneau = 30;
            dte_Pause_Fin_1.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Pause_Fin_1.LabelText = "à";
            dte_Pause_Fin_1.Location = new Point(246, 19);
            dte_Pause_Fin_1.Name = "dte_Pause_Fin_1";
            dte_Pause_Fin_1.Size = new Size(82, 20);
            dte_Pause_Fin_1.TabIndex = 2;
            dte_Pause_Fin_1.Tag = 1;
            dte_Pause_Fin_1.TimeBtnVisible = true;

            // dte_Pause_Debut_1
            dte_Pause_Debut_1.BoxDataType = eDateTimeBoxDataType.Time;
            dte_Pause_Debut_1.Creneau = 30;
            dte_Pause_Debut_1.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Pause_Debut_1.LabelText = "De";
            dte_Pause_Debut_1.Location = new Point(145, 19);
            dte_Pause_Debut_1.Name = "dte_Pause_Debut_1";
            dte_Pause_Debut_1.Size = new Size(95, 20);
            dte_Pause_Debut_1.TabIndex = 1;
            dte_Pause_Debut_1.Tag = 1;
            dte_Pause_Debut_1.TimeBtnVisible = true;

            // scroller
            scroller.LargeChange = 2;
            scroller.Location = new Point(350, 42);
            scroller.Maximum = 4;
            scroller.Minimum = 1;
            scroller.Name = "scroller";
            scroller.Size = new Size(16, 118);
            scroller.TabIndex = 14;
            scroller.Value = 1;

            // dte_Fin_Faction
            dte_Fin_Faction.BoxDataType = eDateTimeBoxDataType.Time;
            dte_Fin_Faction.Creneau = 30;
            dte_Fin_Faction.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Fin_Faction.LabelText = "à";
            dte_Fin_Faction.Location = new Point(252, 10);
            dte_Fin_Faction.Name = "dte_Fin_Faction";
            dte_Fin_Faction.Size = new Size(82, 20);
            dte_Fin_Faction.TabIndex = 2;
            dte_Fin_Faction.TimeBtnVisible = true;

            // dte_Debut_Faction
            dte_Debut_Faction.BoxDataType = eDateTimeBoxDataType.Time;
            dte_Debut_Faction.Creneau = 30;
            dte_Debut_Faction.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_Debut_Faction.LabelText = "De";
            dte_Debut_Faction.Location = new Point(151, 10);
            dte_Debut_Faction.Name = "dte_Debut_Faction";
            dte_Debut_Faction.Size = new Size(95, 20);
            dte_Debut_Faction.TabIndex = 1;
            dte_Debut_Faction.TimeBtnVisible = true;

            // ctlDetailJourTypeScroll
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(scroller);
            this.Controls.Add(grp_Pause);
            this.Controls.Add(lbl_Nom_Faction);
            this.Controls.Add(dte_Fin_Faction);
            this.Controls.Add(dte_Debut_Faction);
            this.Name = "ctlDetailJourTypeScroll";
            this.Size = new Size(366, 165);
            grp_Pause.ResumeLayout(false);
            grp_Pause.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Same object as _claGestionDetail; the validators read the shift kind through it.
        /// </summary>
        public claAppGestionDetailJour ClasseGestion
        {
            get
            {
                return _claGestionDetail;
            }
        }

        /// <summary>
        /// Returns the break start as an offset from the box's MinDate, so a box at MinDate plus
        /// 12:30 gives 12:30. An index with no matching box, such as 0 or 5, gives a zero span
        /// instead of an error.
        /// </summary>
        public TimeSpan get_Debut_Pause(int p_IntPause)
        {
            VSDateTimeBox debut = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Debut_" + p_IntPause];
            if (debut is object)
            {
                return debut.BoxDate.Subtract(debut.MinDate);
            }
            else
            {
                return new TimeSpan(0L);
            }
        }

        /// <summary>
        /// Inverse of get_Debut_Pause: 12:30 becomes MinDate plus 750 minutes. Fractions of a
        /// minute pass through AddMinutes as a double, and a missing box is ignored.
        /// </summary>
        public void set_Debut_Pause(int p_IntPause, TimeSpan value)
        {
            VSDateTimeBox debut = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Debut_" + p_IntPause];
            if (debut is object)
            {
                debut.BoxDate = debut.MinDate.AddMinutes(value.TotalMinutes);
            }
        }

        /// <summary>
        /// Same rules as get_Debut_Pause, applied to the end box of the break.
        /// </summary>
        public TimeSpan get_Fin_Pause(int p_IntPause)
        {
            VSDateTimeBox fin = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Fin_" + p_IntPause];
            if (fin is object)
            {
                return fin.BoxDate.Subtract(fin.MinDate);
            }
            else
            {
                return new TimeSpan(0L);
            }
        }

        /// <summary>
        /// Same rules as set_Debut_Pause, applied to the end box of the break.
        /// </summary>
        public void set_Fin_Pause(int p_IntPause, TimeSpan value)
        {
            VSDateTimeBox fin = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Fin_" + p_IntPause];
            if (fin is object)
            {
                fin.BoxDate = fin.MinDate.AddMinutes(value.TotalMinutes);
            }
        }

        /// <summary>
        /// Shared by every refusal message. Controle_Configurer clears it and gives each box a
        /// default error text, and f_Affiche_ToolTip shows the specific messages for four seconds.
        /// </summary>
        private ToolTip _ToolTip = new ToolTip();
        /// <summary>
        /// Start and end of the night window, set in the constructor to 19:00 and 07:00.
        /// </summary>
        private TimeSpan CONST_H_D_NUIT;
        private TimeSpan CONST_H_F_NUIT;
        /// <summary>
        /// How many break rows fit in the frame, from 1 to 4. At 4 the control keeps its full
        /// height and hides the scroll bar.
        /// </summary>
        private int _nbPausesVisible;

        /// <summary>
        /// Bounds for the night-shift start and end checks. A start at 23:59:59 or later, or an end
        /// of exactly 00:00, falls to the general rules instead.
        /// </summary>
        private TimeSpan w_refMinuit = new TimeSpan(23, 59, 59);
        private TimeSpan w_refZero = new TimeSpan(0, 0, 0);

        /// <summary>
        /// Values outside 1 to 4 and unchanged values are ignored without error. An accepted value
        /// resizes the scroll bar and the frame at once.
        /// </summary>
        public int nbPausesVisible
        {
            get
            {
                return _nbPausesVisible;
            }

            set
            {
                if (value > 0 && value < 5 && _nbPausesVisible != value)
                {
                    _nbPausesVisible = value;
                    f_Actualise_Taille();
                }
            }
        }

        private bool _blnReadOnly;

        /// <summary>
        /// Setting it re-applies the state to every box and checkbox at once through
        /// Controle_Agencer, which also raises Agencer.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _blnReadOnly;
            }

            set
            {
                _blnReadOnly = value;
                Controle_Agencer();
            }
        }

        /// <summary>
        /// Returns false and skips all set-up when the management object is null, even though the
        /// bag and planning are already stored.
        /// </summary>
        public bool Controle_Configurer(claBag p_oBag, ClaAppPlanning p_oPlanning, claAppGestionDetailJour p_ClasseGestion)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            _claGestionDetail = p_ClasseGestion;
            if (_claGestionDetail is null)
                return false;
            // Initialiser runs first so that Controle_Agencer sizes the frame from the checkbox
            // visibility it has just set.
            Controle_Initialiser();
            Controle_Agencer();
            Controle_Localiser();

            // RemoveAll drops tooltips from an earlier configuration before each of the ten boxes
            // gets the same generic error text.
            _ToolTip.RemoveAll();
            string strErreur = _oBag.Local.GetText(Asy.Id_Res, "_#1371", "Erreur de saisie");
            _ToolTip.SetToolTip(this.dte_Debut_Faction, strErreur);
            _ToolTip.SetToolTip(this.dte_Fin_Faction, strErreur);
            _ToolTip.SetToolTip(this.dte_Pause_Debut_1, strErreur);
            _ToolTip.SetToolTip(this.dte_Pause_Debut_2, strErreur);
            _ToolTip.SetToolTip(this.dte_Pause_Debut_3, strErreur);
            _ToolTip.SetToolTip(this.dte_Pause_Debut_4, strErreur);
            _ToolTip.SetToolTip(this.dte_Pause_Fin_1, strErreur);
            _ToolTip.SetToolTip(this.dte_Pause_Fin_2, strErreur);
            _ToolTip.SetToolTip(this.dte_Pause_Fin_3, strErreur);
            _ToolTip.SetToolTip(this.dte_Pause_Fin_4, strErreur);
            return true;
        }

        /// <summary>
        /// Fills the shift boxes and each break from the record, then decides whether the scroll
        /// bar is needed. Shift times are added as ticks to each box's MinDate, so 07:30 becomes
        /// MinDate plus 07:30.
        /// </summary>
        public void Controle_Initialiser()
        {
            var nbPauses = 0;
            //  Init des heures de faction
            dte_Debut_Faction.BoxDate = dte_Debut_Faction.MinDate.AddTicks(_claGestionDetail.DP_HEURE_DEBUT_FACTION.Ticks);
            dte_Fin_Faction.BoxDate = dte_Fin_Faction.MinDate.AddTicks(_claGestionDetail.DP_HEURE_FIN_FACTION.Ticks);

            // Initialisation des controles de pause
            if (_claGestionDetail.Enregistrement.FLAG_PAUSE_1_ACTIVE == false)
            {
                // With the default init, showing a row first copies the previous row's end, or the
                // shift start for row 1, into its start box.
                f_Affiche_Plage_Pause(1, false);
            }
            else
            {
                f_Affiche_Plage_Pause(1, true);
                // If this changes the checkbox, it fires chk_Pause_1_CheckedChanged, which repeats
                // that copy and re-runs Controle_Agencer. The stored times are set only
                // afterwards, so they override the copied default.
                chk_Pause_1.Checked = true;
                set_Debut_Pause(1, _claGestionDetail.DP_HEURE_DEBUT_PAUSE_1);
                set_Fin_Pause(1, _claGestionDetail.DP_HEURE_FIN_PAUSE_1);
                nbPauses += 1;
            }

            if (_claGestionDetail.Enregistrement.FLAG_PAUSE_2_ACTIVE == false)
            {
                f_Affiche_Plage_Pause(2, false);
            }
            else
            {
                f_Affiche_Plage_Pause(2, true);
                chk_Pause_2.Checked = true;
                set_Debut_Pause(2, _claGestionDetail.DP_HEURE_DEBUT_PAUSE_2);
                set_Fin_Pause(2, _claGestionDetail.DP_HEURE_FIN_PAUSE_2);
                nbPauses += 1;
            }

            if (_claGestionDetail.Enregistrement.FLAG_PAUSE_3_ACTIVE == false)
            {
                f_Affiche_Plage_Pause(3, false);
            }
            else
            {
                f_Affiche_Plage_Pause(3, true);
                chk_Pause_3.Checked = true;
                set_Debut_Pause(3, _claGestionDetail.DP_HEURE_DEBUT_PAUSE_3);
                set_Fin_Pause(3, _claGestionDetail.DP_HEURE_FIN_PAUSE_3);
                nbPauses += 1;
            }

            if (_claGestionDetail.Enregistrement.FLAG_PAUSE_4_ACTIVE == false)
            {
                f_Affiche_Plage_Pause(4, false);
            }
            else
            {
                f_Affiche_Plage_Pause(4, true);
                chk_Pause_4.Checked = true;
                set_Debut_Pause(4, _claGestionDetail.DP_HEURE_DEBUT_PAUSE_4);
                set_Fin_Pause(4, _claGestionDetail.DP_HEURE_FIN_PAUSE_4);
                nbPauses += 1;
            }

            // Init du control scroll
            if (nbPauses <= 2)
            {
                // With two or fewer active breaks both rows fit, so no scrolling is needed.
                scroller.Visible = false;
            }
            else
            {
                // While nbPausesVisible is still 4, the f_Actualise_Taille call below hides the
                // scroll bar again.
                scroller.Visible = true;
                // Example: three active breaks give Maximum 3, and with LargeChange 2 the highest
                // reachable value is 2, which shows breaks 2 and 3.
                scroller.Maximum = nbPauses;
            }

            // Actualisation de la taille du control scroll
            f_Actualise_Taille();
        }

        /// <summary>
        /// Writes the shift times, then each pause's flag from its checkbox and each checked pause's
        /// times. An unchecked pause keeps whatever times the record held.
        /// </summary>
        public void Controle_Sauvegarde()
        {
            // Maj Les heures dans la collection
            _claGestionDetail.DP_HEURE_DEBUT_FACTION = f_ToTimeSpan(dte_Debut_Faction.BoxDate);
            // f_ToTimeSpan keeps only the hours, minutes and seconds of the box date, so the
            // MinDate day part never reaches the record.
            _claGestionDetail.DP_HEURE_FIN_FACTION = f_ToTimeSpan(dte_Fin_Faction.BoxDate);

            _claGestionDetail.Enregistrement.FLAG_PAUSE_1_ACTIVE = chk_Pause_1.Checked;
            if (chk_Pause_1.Checked)
            {
                _claGestionDetail.DP_HEURE_DEBUT_PAUSE_1 = f_ToTimeSpan(dte_Pause_Debut_1.BoxDate);
                _claGestionDetail.DP_HEURE_FIN_PAUSE_1 = f_ToTimeSpan(dte_Pause_Fin_1.BoxDate);
            }

            _claGestionDetail.Enregistrement.FLAG_PAUSE_2_ACTIVE = chk_Pause_2.Checked;
            if (chk_Pause_2.Checked)
            {
                _claGestionDetail.DP_HEURE_DEBUT_PAUSE_2 = f_ToTimeSpan(dte_Pause_Debut_2.BoxDate);
                _claGestionDetail.DP_HEURE_FIN_PAUSE_2 = f_ToTimeSpan(dte_Pause_Fin_2.BoxDate);
            }

            _claGestionDetail.Enregistrement.FLAG_PAUSE_3_ACTIVE = chk_Pause_3.Checked;
            if (chk_Pause_3.Checked)
            {
                _claGestionDetail.DP_HEURE_DEBUT_PAUSE_3 = f_ToTimeSpan(dte_Pause_Debut_3.BoxDate);
                _claGestionDetail.DP_HEURE_FIN_PAUSE_3 = f_ToTimeSpan(dte_Pause_Fin_3.BoxDate);
            }

            _claGestionDetail.Enregistrement.FLAG_PAUSE_4_ACTIVE = chk_Pause_4.Checked;
            if (chk_Pause_4.Checked)
            {
                _claGestionDetail.DP_HEURE_DEBUT_PAUSE_4 = f_ToTimeSpan(dte_Pause_Debut_4.BoxDate);
                _claGestionDetail.DP_HEURE_FIN_PAUSE_4 = f_ToTimeSpan(dte_Pause_Fin_4.BoxDate);
            }
        }

        /// <summary>
        /// Sets the shift label from the record's shift kind, then the de/à labels and the break
        /// checkbox texts. A shift kind outside the four cases leaves the label as it was, which is
        /// initially the designer text.
        /// </summary>
        public void Controle_Localiser()
        {
            switch (_claGestionDetail.Enregistrement.FACTION)
            {
                case (byte)DirectPlanning.eFaction.Jour:
                    {
                        // For a day shift a registry flag chooses between two labels; the returned
                        // value is unboxed straight to bool.
                        if ((bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.TYPE_TRAVAIL, ecleSysRegistre_Calendrier.COEF_JOURNALIER_PONDERE) == true)
                        {
                            lbl_Nom_Faction.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2970", "Faction de jour");
                        }
                        else
                        {
                            lbl_Nom_Faction.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2971", "Plage horaire");
                        }

                        break;
                    }

                case (byte)DirectPlanning.eFaction.Nuit:
                    {
                        lbl_Nom_Faction.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2972", "Faction de nuit");
                        break;
                    }

                case (byte)DirectPlanning.eFaction.Matin:
                    {
                        lbl_Nom_Faction.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2973", "Faction du matin");
                        break;
                    }

                case (byte)DirectPlanning.eFaction.ApresMidi:
                    {
                        lbl_Nom_Faction.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2974", "Faction de l'après-midi");
                        break;
                    }
            }

            dte_Debut_Faction.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0242", "de");
            dte_Fin_Faction.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0243", "à");
            for (int I = 1, loopTo = 4; I <= loopTo; I++)
            {
                VSDateTimeBox dteDebut = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Debut_" + I];
                VSDateTimeBox dteFin = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Fin_" + I];
                CheckBox chkPause = (CheckBox)grp_Pause.Controls["chk_Pause_" + I];
                if (dteDebut is object)
                {
                    dteDebut.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0242", "de");
                }

                if (dteFin is object)
                {
                    dteFin.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0243", "à");
                }

                if (chkPause is object)
                {
                    // The break number is passed along with the "Pause %1" text, so row 3 gets its
                    // own number.
                    chkPause.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3750", "Pause %1", I.ToString());
                }
            }
        }

        /// <summary>
        /// Checks the shift start and end, and the end of each checked pause, with the rules the
        /// boxes apply while typing. The first refused box is coloured and shows its message.
        /// </summary>
        public bool Controle_Valider()
        {
            // Runs the same checks as the shift boxes' handlers, on their current values. The
            // message comes back through the ref string.
            string w_strMessage = string.Empty;
            if (!f_Valide_Date_Debut_Faction(dte_Debut_Faction.BoxDate, ref w_strMessage))
            {
                f_Affiche_Erreur(dte_Debut_Faction, w_strMessage);
                return false;
            }
            if (!f_Valide_Date_Fin_Faction(dte_Fin_Faction.BoxDate, ref w_strMessage))
            {
                f_Affiche_Erreur(dte_Fin_Faction, w_strMessage);
                return false;
            }
            // Only the end times of checked breaks are checked; break starts are not re-checked
            // here.
            for (int i = 1; i <= 4; i++)
            {
                VSDateTimeBox w_dteFin = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Fin_" + i];
                // f_Valide_Date_Fin_Pause colours the box and shows its own tooltip, so nothing
                // more is done here on failure.
                if (((CheckBox)grp_Pause.Controls["chk_Pause_" + i]).Checked && !f_Valide_Date_Fin_Pause(w_dteFin, w_dteFin.BoxDate))
                    return false;
            }
            return true;
        }

        /// <summary>True when a box differs from the record it was loaded from.</summary>
        public bool Controler_Modifier()
        {
            // Shift times are compared by time of day through f_ToTimeSpan.
            if (f_ToTimeSpan(dte_Debut_Faction.BoxDate) != _claGestionDetail.DP_HEURE_DEBUT_FACTION || f_ToTimeSpan(dte_Fin_Faction.BoxDate) != _claGestionDetail.DP_HEURE_FIN_FACTION)
                return true;
            for (int i = 1; i <= 4; i++)
            {
                // Reads the record by column name: FLAG_PAUSE_n_ACTIVE as a bool, and
                // HEURE_DEBUT_PAUSE_n and HEURE_FIN_PAUSE_n as minute counts.
                bool w_blnActive = (bool)_claGestionDetail.Enregistrement["FLAG_PAUSE_" + i + "_ACTIVE"];
                if (((CheckBox)grp_Pause.Controls["chk_Pause_" + i]).Checked != w_blnActive)
                    return true;
                // The times of inactive breaks are ignored. Example: a box at 12:30 gives 750
                // minutes and matches a stored 750.
                if (w_blnActive && (get_Debut_Pause(i).TotalMinutes != (int)_claGestionDetail.Enregistrement["HEURE_DEBUT_PAUSE_" + i] || get_Fin_Pause(i).TotalMinutes != (int)_claGestionDetail.Enregistrement["HEURE_FIN_PAUSE_" + i]))
                    return true;
            }
            return false;
        }

        /// <summary>Marks the shift start as overlapping the previous shift.</summary>
        public void Affiche_Erreur_Debut()
        {
            f_Affiche_Erreur(dte_Debut_Faction, _oBag.Local.GetText(Asy.Id_Res, "_#3122", "Les factions ne peuvent pas se chevaucher"));
        }

        /// <summary>Marks the shift end as overlapping the next shift.</summary>
        public void Affiche_Erreur_Fin()
        {
            f_Affiche_Erreur(dte_Fin_Faction, _oBag.Local.GetText(Asy.Id_Res, "_#3122", "Les factions ne peuvent pas se chevaucher"));
        }

        /// <summary>
        /// Common refusal display: a salmon background plus a four-second tooltip next to the box.
        /// </summary>
        private void f_Affiche_Erreur(VSDateTimeBox p_Box, string p_strMessage)
        {
            p_Box.BoxBackColor = Color.LightSalmon;
            Control w_Ctl = p_Box;
            f_Affiche_ToolTip(ref w_Ctl, p_strMessage);
        }

        /// <summary>
        /// Only drops the management object. Afterwards ClasseGestion is null, so the methods and
        /// handlers that read the record need Controle_Configurer to run again before use.
        /// </summary>
        public void Controle_Detruire()
        {
            if (_claGestionDetail is object)
            {
                _claGestionDetail = null;
            }
        }

        /// <summary>
        /// Pushes ReadOnly to all ten boxes and the four checkboxes, then sizes the frame from the
        /// last visible break checkbox.
        /// </summary>
        public void Controle_Agencer()
        {
            this.SuspendLayout();
            dte_Debut_Faction.ReadOnly = _blnReadOnly;
            dte_Fin_Faction.ReadOnly = _blnReadOnly;
            dte_Pause_Debut_1.ReadOnly = _blnReadOnly;
            dte_Pause_Debut_2.ReadOnly = _blnReadOnly;
            dte_Pause_Debut_3.ReadOnly = _blnReadOnly;
            dte_Pause_Debut_4.ReadOnly = _blnReadOnly;
            dte_Pause_Fin_1.ReadOnly = _blnReadOnly;
            dte_Pause_Fin_2.ReadOnly = _blnReadOnly;
            dte_Pause_Fin_3.ReadOnly = _blnReadOnly;
            dte_Pause_Fin_4.ReadOnly = _blnReadOnly;
            chk_Pause_1.Enabled = !_blnReadOnly;
            chk_Pause_2.Enabled = !_blnReadOnly;
            chk_Pause_3.Enabled = !_blnReadOnly;
            chk_Pause_4.Enabled = !_blnReadOnly;

            // Ajustement la taille du controle
            if (chk_Pause_4.Visible)
            {
                // Heights are set here only while nbPausesVisible is 4; otherwise the sizes are
                // left to f_Actualise_Taille. Each row adds 25 pixels to the frame, so three rows
                // give 105 and a control height of 140.
                if (_nbPausesVisible == 4)
                {
                    grp_Pause.Height = 130;
                    Height = 165;
                }
            }
            else if (chk_Pause_3.Visible)
            {
                if (_nbPausesVisible == 4)
                {
                    grp_Pause.Height = 105;
                    Height = 140;
                }
            }
            else if (chk_Pause_2.Visible)
            {
                if (_nbPausesVisible == 4)
                {
                    grp_Pause.Height = 80;
                    Height = 115;
                }
            }
            else if (chk_Pause_1.Visible)
            {
                if (_nbPausesVisible == 4)
                {
                    grp_Pause.Height = 55;
                    Height = 95;
                }
            }

            object oTmpCtl = this;
            // Handlers may rearrange the host around the new height. They run while this control's
            // layout is still suspended.
            Agencer?.Invoke(ref oTmpCtl, new System.EventArgs());
            this.ResumeLayout();
        }

        /// <summary>
        /// Shared by all four checkboxes; the boxed int Tag gives the row number.
        /// </summary>
        private void chk_Pause_1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            this.SuspendLayout();
            var chkPause = (CheckBox)sender;
            int intPause = (int)chkPause.Tag;
            if (chkPause.Checked)
            {
                f_Affiche_Plage_Pause(intPause, true);
            }
            else
            {
                f_Affiche_Plage_Pause(intPause, false);
            }

            this.ResumeLayout();
            // Runs after ResumeLayout, so the height is recomputed from the new checkbox
            // visibility.
            Controle_Agencer();
        }

        /// <summary>
        /// Shows or hides break row p_IntPlage, enforces the chain between rows, then places the
        /// row according to the scroll position. Passing p_blnInit false, as scrolling does, leaves
        /// the dates and the enabling of the previous checkbox untouched.
        /// </summary>
        private void f_Affiche_Plage_Pause(int p_IntPlage, bool p_blnVisible, bool p_blnInit = true)
        {
            VSDateTimeBox debut;
            VSDateTimeBox fin;
            VSDateTimeBox dateReference;
            CheckBox check;
            CheckBox tmpCheck = null;
            CheckBox suivPause = null;
            debut = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Debut_" + p_IntPlage];
            fin = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Fin_" + p_IntPlage];
            check = (CheckBox)grp_Pause.Controls["chk_Pause_" + p_IntPlage];
            if (p_IntPlage < 4)
            {
                suivPause = (CheckBox)grp_Pause.Controls["chk_Pause_" + (p_IntPlage + 1)];
            }

            // Init gives the new row a start equal to the previous row's end, or the shift start
            // for row 1, so a new break begins where the previous one ended.
            if (p_blnInit)
            {
                if (p_IntPlage > 1)
                {
                    tmpCheck = (CheckBox)grp_Pause.Controls["chk_Pause_" + (p_IntPlage - 1)];
                    dateReference = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Fin_" + (p_IntPlage - 1)];
                    debut.BoxDate = dateReference.BoxDate;
                }
                else
                {
                    debut.BoxDate = dte_Debut_Faction.BoxDate;
                }
            }

            if (debut is object && fin is object)
            {
                debut.Visible = p_blnVisible;
                fin.Visible = p_blnVisible;
            }

            // The next row's checkbox appears only while this row is shown, so breaks are added in
            // order.
            if (suivPause is object)
            {
                suivPause.Visible = p_blnVisible;
            }

            // While this row is shown, the previous checkbox is disabled, so breaks can be cleared
            // only from the last one backwards.
            if (tmpCheck is object && p_IntPlage >= 2)
            {
                tmpCheck.Enabled = !p_blnVisible;
            }

            // The row at the scroll value goes to the top at y 22 with its checkbox forced
            // visible, and the next row goes to the bottom edge of the frame. Any other row is
            // hidden, whatever p_blnVisible said. Example: scroll value 2 puts break 2 on top and
            // break 3 at the bottom, and hides breaks 1 and 4.
            if (scroller.Value == p_IntPlage)
            {
                debut.Top = 22;
                fin.Top = 22;
                check.Top = 22;
                check.Visible = true;
            }
            else if (scroller.Value == p_IntPlage - 1)
            {
                // Bottom placement uses grp_Pause's current height minus the control height and a
                // 5-pixel margin, so the frame must already be sized.
                debut.Top = grp_Pause.Height - debut.Height - 5;
                fin.Top = grp_Pause.Height - fin.Height - 5;
                check.Top = grp_Pause.Height - check.Height - 5;
            }
            else
            {
                debut.Visible = false;
                fin.Visible = false;
                check.Visible = false;
            }
        }

        /// <summary>
        /// The ref parameter is never reassigned, so callers get the same control back.
        /// </summary>
        private void f_Affiche_ToolTip(ref Control p_Ctrl, string p_Message)
        {
            _ToolTip.Show(p_Message, p_Ctrl, 4000);
        }

        /// <summary>
        /// Dispatches on the record's shift kind. A control that is not exactly a VSDateTimeBox is
        /// refused.
        /// </summary>
        private bool f_Valide_Date_Debut_Pause(Control p_Ctl, DateTime p_Date)
        {
            if (p_Ctl.GetType() == typeof(VSDateTimeBox))
            {
                var DateCtl = (VSDateTimeBox)p_Ctl;
                if (ClasseGestion.Enregistrement.FACTION == (int)DirectPlanning.eFaction.Nuit)
                {
                    return f_Valide_Date_Debut_Pause_Nuit(DateCtl, p_Date);
                }
                else
                {
                    return f_Valide_Date_Debut_Pause_Autre(DateCtl, p_Date);
                }
            }
            return false;
        }

        /// <summary>
        /// Night rules for a break start. The start must lie in the window that
        /// f_Controle_Heure_Plage_Nuit accepts. A start before 07:00 must also precede the shift
        /// end, and if it reaches the break's own end, that end is pushed to start plus 15 minutes.
        /// The push happens only when the new end stays before the shift end and before a checked
        /// next break. Starts from 19:00 on return true without further checks or recolouring.
        /// </summary>
        private bool f_Valide_Date_Debut_Pause_Nuit(VSDateTimeBox p_Ctl, DateTime p_Date)
        {
            // Tag is the boxed row number, so the concatenation gives a name such as
            // dte_Pause_Fin_2.
            VSDateTimeBox finPause = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Fin_" + p_Ctl.Tag];
            TimeSpan specificTime;
            CheckBox suivPause = null;
            VSDateTimeBox debPauseSuiv = null;
            int intTag = (int)p_Ctl.Tag;
            if (intTag < 4)
            {
                suivPause = (CheckBox)grp_Pause.Controls["chk_Pause_" + (intTag + 1)];
                debPauseSuiv = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Debut_" + (intTag + 1)];
            }

            if (finPause is null)
            {
                return false;
            }

            specificTime = f_ToTimeSpan(p_Date);

            // L'heure sasie doit être incluse dans l'intervalle 00:00 - 07:00 ou 19:00 - 23:59
            if (f_Controle_Heure_Plage_Nuit(specificTime) == false)
            {
                // A start outside the window is refused here without a colour or tooltip; the
                // caller only cancels the edit.
                return false;
            }
            if (specificTime < CONST_H_D_NUIT && specificTime > CONST_H_F_NUIT)
            {
                p_Ctl.BoxBackColor = Color.LightSalmon;
                Control tmpCtl = p_Ctl;
                f_Affiche_ToolTip(ref tmpCtl, _oBag.Local.GetText(Asy.Id_Res, "_#3197", "L'heure n'est pas inclue dans la limite de 19h00 - 07h00 pour une faction de nuit"));
                p_Ctl = (VSDateTimeBox)tmpCtl;
                return false;
            }
            else if (!(specificTime >= CONST_H_D_NUIT) && specificTime <= CONST_H_F_NUIT)
            {
                // L'heure doit être supérieure à l'heure de fin de la faction
                if (p_Date >= dte_Fin_Faction.BoxDate)
                {
                    p_Ctl.BoxBackColor = Color.LightSalmon;
                    Control tmpCtl = p_Ctl;
                    f_Affiche_ToolTip(ref tmpCtl, _oBag.Local.GetText(Asy.Id_Res, "_#3198", "L'heure de fin de la faction est inférieure à l'heure saisie"));
                    p_Ctl = (VSDateTimeBox)tmpCtl;
                    return false;
                }
                else if (p_Date >= finPause.BoxDate)
                {
                    // Example: shift end 06:00, break 2 ending 02:00, new start 02:30. Since 02:45
                    // is before 06:00 and break 3 is unchecked, break 2's end becomes 02:45. For
                    // row 4 there is no next checkbox, so the end is left as it was.
                    if (DateAndTime.DateAdd(DateInterval.Minute, 15d, p_Date) < dte_Fin_Faction.BoxDate)
                    {
                        if (suivPause is object)
                        {
                            // These comparisons use the full DateTime values of the boxes, not
                            // f_ToTimeSpan.
                            if (suivPause.Checked == false || DateAndTime.DateAdd(DateInterval.Minute, 15d, p_Date) < debPauseSuiv.BoxDate)
                            {
                                finPause.BoxDate = DateAndTime.DateAdd(DateInterval.Minute, 15d, p_Date);
                            }
                            else
                            {
                                p_Ctl.BoxBackColor = Color.LightSalmon;
                                Control tmpCtl = p_Ctl;
                                f_Affiche_ToolTip(ref tmpCtl, _oBag.Local.GetText(Asy.Id_Res, "_#2995", "L'heure de fin de la pause %1 est supérieure à l'heure de début de la pause %2", p_Ctl.Tag.ToString(), Convert.ToString((int)p_Ctl.Tag + 1)));
                                p_Ctl = (VSDateTimeBox)tmpCtl;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        p_Ctl.BoxBackColor = Color.LightSalmon;
                        Control tmpCtl = p_Ctl;
                        f_Affiche_ToolTip(ref tmpCtl, _oBag.Local.GetText(Asy.Id_Res, "_#2996", "L'heure de fin de la pause %1 est supérieure à l'heure de fin de la faction", p_Ctl.Tag.ToString()));
                        p_Ctl = (VSDateTimeBox)tmpCtl;
                        return false;
                    }
                }

                // Reached only on the before-07:00 path once every check has passed, which clears
                // an earlier refusal colour.
                p_Ctl.BoxBackColor = Color.White;
            }

            return true;
        }

        private bool f_Valide_Date_Debut_Pause_Autre(VSDateTimeBox p_Ctl, DateTime p_Date)
        {
            return true;
        }

        private bool f_Valide_Date_Fin_Pause(Control p_Ctl, DateTime p_Date)
        {
            if (p_Ctl.GetType() == typeof(VSDateTimeBox))
            {
                var DateCtl = (VSDateTimeBox)p_Ctl;
                if (ClasseGestion.Enregistrement.FACTION == (int)DirectPlanning.eFaction.Nuit)
                {
                    return f_Valide_Date_Fin_Pause_Nuit(DateCtl, p_Date);
                }
                else
                {
                    return f_Valide_Date_Fin_Pause_Autre(DateCtl, p_Date);
                }
            }
            return false;
        }

        private bool f_Valide_Date_Fin_Pause_Nuit(VSDateTimeBox p_Ctl, DateTime p_Date)
        {
            return true;
        }

        /// <summary>
        /// Break end rules for shifts other than night. The end must be before the shift end,
        /// unless the shift end is 00:00, which counts as no limit. It must also be after the
        /// break's own start, and before the next break's start when that break is checked.
        /// </summary>
        private bool f_Valide_Date_Fin_Pause_Autre(VSDateTimeBox p_Ctl, DateTime p_Date)
        {
            VSDateTimeBox debPause;
            VSDateTimeBox finPause;
            VSDateTimeBox finFaction;
            TimeSpan timeFin;
            TimeSpan timeCtl;
            CheckBox suivPause = null;
            VSDateTimeBox debPauseSuiv = null;
            int intTag = (int)p_Ctl.Tag;
            if (intTag < 4)
            {
                debPauseSuiv = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Debut_" + (intTag + 1)];
                suivPause = (CheckBox)grp_Pause.Controls["chk_Pause_" + (intTag + 1)];
            }

            // finPause is the end box of the same row, normally p_Ctl itself. Its colour is reset
            // first, so a passing value clears an old refusal.
            finPause = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Fin_" + intTag];
            debPause = (VSDateTimeBox)grp_Pause.Controls["dte_Pause_Debut_" + intTag];
            finFaction = dte_Fin_Faction;
            timeFin = f_ToTimeSpan(finFaction.BoxDate);
            timeCtl = f_ToTimeSpan(p_Date);
            finPause.BoxBackColor = Color.White;
            // Example: with a shift end of 17:00, a break end of 17:00 is refused; with a shift
            // end of 00:00 this test is skipped.
            if (timeCtl >= timeFin && timeFin.TotalMinutes > 0d)
            {
                finPause.BoxBackColor = Color.LightSalmon;
                Control tmpCtl = p_Ctl;
                f_Affiche_ToolTip(ref tmpCtl, _oBag.Local.GetText(Asy.Id_Res, "_#2997", "L'heure de fin de la faction est inférieure à l'heure saisie."));
                p_Ctl = (VSDateTimeBox)tmpCtl;
                return false;
            }
            else if (timeCtl <= f_ToTimeSpan(debPause.BoxDate))
            {
                finPause.BoxBackColor = Color.LightSalmon;
                Control tmpCtl = p_Ctl;
                f_Affiche_ToolTip(ref tmpCtl, _oBag.Local.GetText(Asy.Id_Res, "_#2998", "L'heure de début de la pause %1 est supérieure à l'heure saisie.", Convert.ToString(intTag)));
                p_Ctl = (VSDateTimeBox)tmpCtl;
                return false;
            }
            else if (suivPause is object && suivPause.Checked && timeCtl >= f_ToTimeSpan(debPauseSuiv.BoxDate))
            {
                // Example: break 1 ending at 12:30 while checked break 2 starts at 12:15 is
                // refused.
                finPause.BoxBackColor = Color.LightSalmon;
                Control tmpCtl = p_Ctl;
                f_Affiche_ToolTip(ref tmpCtl, _oBag.Local.GetText(Asy.Id_Res, "_#2999", "L'heure de début de la pause %1 est inférieure à l'heure saisie.", Convert.ToString(intTag + 1)));
                p_Ctl = (VSDateTimeBox)tmpCtl;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Night window test: 00:00 always passes. Later times must be after 19:00 and after the
        /// shift start, and earlier ones before 07:00 and before the shift end. Example with a
        /// 20:00–06:00 shift: 22:00 and 03:00 pass, while 19:30 and 06:30 fail.
        /// </summary>
        private bool f_Controle_Heure_Plage_Nuit(TimeSpan p_TimeCtl)
        {
            if (p_TimeCtl.TotalMinutes == 0d)
            {
                return true;
            }
            else if (p_TimeCtl > CONST_H_D_NUIT && p_TimeCtl > f_ToTimeSpan(dte_Debut_Faction.BoxDate))
            {
                return true;
            }
            else if (p_TimeCtl < CONST_H_F_NUIT && p_TimeCtl < f_ToTimeSpan(dte_Fin_Faction.BoxDate))
            {
                return true;
            }
            return false;
        }

        private bool f_Controle_Heure_Plage_Autre(TimeSpan p_TimeCtl)
        {
            if (p_TimeCtl.TotalMinutes == 0d)
            {
                return true;
            }
            else if (p_TimeCtl > f_ToTimeSpan(dte_Debut_Faction.BoxDate) && p_TimeCtl < f_ToTimeSpan(dte_Fin_Faction.BoxDate))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps only the time of day to the second: a box at any date and 13:45:10.5 gives
        /// 13:45:10.
        /// </summary>
        private TimeSpan f_ToTimeSpan(DateTime p_Dte)
        {
            return new TimeSpan(p_Dte.Hour, p_Dte.Minute, p_Dte.Second);
        }

        /// <summary>
        /// Checks a shift start against the shift end and break 1's start; equal times pass. A
        /// night start from 19:00 up to just before 23:59:59 is compared only against evening
        /// values above 19:00, so an end of 06:00 does not make a 22:00 start fail.
        /// </summary>
        private bool f_Valide_Date_Debut_Faction(DateTime dte, ref string p_strMessage)
        {
            TimeSpan timeDate = f_ToTimeSpan(dte);
            p_strMessage = string.Empty;
            if (ClasseGestion.Enregistrement.FACTION == (int)DirectPlanning.eFaction.Nuit && timeDate >= CONST_H_D_NUIT && timeDate < w_refMinuit)
            {
                if (f_ToTimeSpan(dte_Fin_Faction.BoxDate) > CONST_H_D_NUIT && timeDate > f_ToTimeSpan(dte_Fin_Faction.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3198", "L'heure de fin de la faction est inférieure à l'heure saisie");
                    return false;
                }
                else if (f_ToTimeSpan(dte_Pause_Debut_1.BoxDate) > CONST_H_D_NUIT && timeDate > f_ToTimeSpan(dte_Pause_Debut_1.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3199", "L'heure de début de la pause 1 est inférieure à l'heure saisie");
                    return false;
                }
            }
            else
            {
                // This covers other shifts and night starts outside that range. An end of 00:00
                // disables both comparisons. Example: a day shift ending at 17:00 refuses a start
                // of 18:00.
                if (f_ToTimeSpan(dte_Fin_Faction.BoxDate).TotalMinutes > 0d && timeDate > f_ToTimeSpan(dte_Fin_Faction.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3198", "L'heure de fin de la faction est inférieure à l'heure saisie");
                    return false;
                }
                else if (chk_Pause_1.Checked)
                {
                    // Here break 1 is compared only when it is checked, whereas the evening night
                    // branch does not test the checkbox.
                    if (f_ToTimeSpan(dte_Fin_Faction.BoxDate).TotalMinutes > 0d && timeDate > f_ToTimeSpan(dte_Pause_Debut_1.BoxDate))
                    {
                        p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3199", "L'heure de début de la pause 1 est inférieure à l'heure saisie");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks a shift end against the shift start and against every checked break's end, from
        /// break 4 down, so the highest conflicting break is reported first.
        /// </summary>
        private bool f_Valide_Date_Fin_Faction(DateTime dte, ref string p_strMessage)
        {
            TimeSpan timeDate = f_ToTimeSpan(dte);
            p_strMessage = string.Empty;
            // A night end from just after 00:00 up to 07:00 is compared only against morning
            // values below 07:00, so a 22:00 start does not make a 05:00 end fail.
            if (ClasseGestion.Enregistrement.FACTION == (int)DirectPlanning.eFaction.Nuit && timeDate <= CONST_H_F_NUIT && timeDate > w_refZero)
            {
                if (f_ToTimeSpan(dte_Debut_Faction.BoxDate) < CONST_H_F_NUIT && timeDate < f_ToTimeSpan(dte_Debut_Faction.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3000", "L'heure de debut de la faction est supérieure à l'heure saisie", Convert.ToString(4));
                    return false;
                }
                else if (chk_Pause_4.Checked && f_ToTimeSpan(dte_Pause_Fin_4.BoxDate) < CONST_H_F_NUIT && timeDate < f_ToTimeSpan(dte_Pause_Fin_4.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3001", "L'heure de fin de la pause %1 est supérieure à l'heure saisie", Convert.ToString(4));
                    return false;
                }
                else if (chk_Pause_3.Checked && f_ToTimeSpan(dte_Pause_Fin_3.BoxDate) < CONST_H_F_NUIT && timeDate < f_ToTimeSpan(dte_Pause_Fin_3.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3001", "L'heure de fin de la pause %1 est supérieure à l'heure saisie", Convert.ToString(3));
                    return false;
                }
                else if (chk_Pause_2.Checked && f_ToTimeSpan(dte_Pause_Fin_2.BoxDate) < CONST_H_F_NUIT && timeDate < f_ToTimeSpan(dte_Pause_Fin_2.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3001", "L'heure de fin de la pause %1 est supérieure à l'heure saisie", Convert.ToString(2));
                    return false;
                }
                else if (chk_Pause_1.Checked && f_ToTimeSpan(dte_Pause_Fin_1.BoxDate) < CONST_H_F_NUIT && timeDate < f_ToTimeSpan(dte_Pause_Fin_1.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3001", "L'heure de fin de la pause %1 est supérieure à l'heure saisie", Convert.ToString(1));
                    return false;
                }
            }
            else
            {
                // Other shifts and the remaining night ends use plain time-of-day comparisons;
                // equal times pass. An end of 00:00 fails here whenever the start is later than
                // 00:00.
                if (timeDate < f_ToTimeSpan(dte_Debut_Faction.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3000", "L'heure de debut de la faction est supérieure à l'heure saisie", Convert.ToString(4));
                    return false;
                }
                else if (chk_Pause_4.Checked && timeDate < f_ToTimeSpan(dte_Pause_Fin_4.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3001", "L'heure de fin de la pause %1 est supérieure à l'heure saisie", Convert.ToString(4));
                    return false;
                }
                else if (chk_Pause_3.Checked && timeDate < f_ToTimeSpan(dte_Pause_Fin_3.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3001", "L'heure de fin de la pause %1 est supérieure à l'heure saisie", Convert.ToString(3));
                    return false;
                }
                else if (chk_Pause_2.Checked && timeDate < f_ToTimeSpan(dte_Pause_Fin_2.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3001", "L'heure de fin de la pause %1 est supérieure à l'heure saisie", Convert.ToString(2));
                    return false;
                }
                else if (chk_Pause_1.Checked && timeDate < f_ToTimeSpan(dte_Pause_Fin_1.BoxDate))
                {
                    p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3001", "L'heure de fin de la pause %1 est supérieure à l'heure saisie", Convert.ToString(1));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// At 4 rows the control keeps 165 pixels and the scroll bar is hidden. Otherwise the
        /// scroll bar is 22 + 18 per row + 5 pixels tall and the frame 10 pixels taller, so two
        /// rows give 63 and 73. The control's own height is not changed on that path.
        /// </summary>
        private void f_Actualise_Taille()
        {
            if (_nbPausesVisible == 4)
            {
                Height = 165;
                scroller.Visible = false;
            }
            else
            {
                scroller.Height = 22 + _nbPausesVisible * 18 + 5;
                grp_Pause.Height = scroller.Height + 10;
            }
        }

        /// <summary>
        /// Values typed in an unchecked row pass without checks. A checked row's value must pass
        /// the start rules. An accepted value is written to the record only if the record already
        /// flags that break as active, which for a newly checked break happens at
        /// Controle_Sauvegarde.
        /// </summary>
        private void dte_Pause_Debut_ValidatingValue(System.Object sender, VSCancelEventArgs e)
        {
            int i;
            i = (int)((VSDateTimeBox)sender).Tag;
            if (((CheckBox)grp_Pause.Controls["chk_Pause_" + i]).Checked)
            {
                if (f_Valide_Date_Debut_Pause((Control)sender, (DateTime)e.Value) == false)
                {
                    e.Cancel = true;
                    return;
                }

                switch (i)
                {
                    case 1:
                        {
                            if (ClasseGestion.Enregistrement.FLAG_PAUSE_1_ACTIVE)
                            {
                                ClasseGestion.DP_HEURE_DEBUT_PAUSE_1 = f_ToTimeSpan((DateTime)e.Value);
                            }

                            break;
                        }
                    case 2:
                        {
                            if (ClasseGestion.Enregistrement.FLAG_PAUSE_2_ACTIVE)
                            {
                                ClasseGestion.DP_HEURE_DEBUT_PAUSE_2 = f_ToTimeSpan((DateTime)e.Value);
                            }

                            break;
                        }
                    case 3:
                        {
                            if (ClasseGestion.Enregistrement.FLAG_PAUSE_3_ACTIVE)
                            {
                                ClasseGestion.DP_HEURE_DEBUT_PAUSE_3 = f_ToTimeSpan((DateTime)e.Value);
                            }

                            break;
                        }
                    case 4:
                        {
                            if (ClasseGestion.Enregistrement.FLAG_PAUSE_4_ACTIVE)
                            {
                                ClasseGestion.DP_HEURE_DEBUT_PAUSE_4 = f_ToTimeSpan((DateTime)e.Value);
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// A checked row is only validated, not written. An unchecked row's value is written only
        /// when the record still flags that break as active. On every path the box colour is reset
        /// to white at the end, including after a refusal.
        /// </summary>
        private void dte_Pause_Fin_ValidatingValue(System.Object sender, VSCancelEventArgs e)
        {
            int i;
            i = (int)((VSDateTimeBox)sender).Tag;
            if (((CheckBox)grp_Pause.Controls["chk_Pause_" + i]).Checked)
            {
                if (f_Valide_Date_Fin_Pause((Control)sender, (DateTime)e.Value) == false)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                switch (i)
                {
                    case 1:
                        {
                            if (ClasseGestion.Enregistrement.FLAG_PAUSE_1_ACTIVE)
                            {
                                ClasseGestion.DP_HEURE_FIN_PAUSE_1 = f_ToTimeSpan((DateTime)e.Value);
                            }

                            break;
                        }
                    case 2:
                        {
                            if (ClasseGestion.Enregistrement.FLAG_PAUSE_2_ACTIVE)
                            {
                                ClasseGestion.DP_HEURE_FIN_PAUSE_2 = f_ToTimeSpan((DateTime)e.Value);
                            }

                            break;
                        }
                    case 3:
                        {
                            if (ClasseGestion.Enregistrement.FLAG_PAUSE_3_ACTIVE)
                            {
                                ClasseGestion.DP_HEURE_FIN_PAUSE_3 = f_ToTimeSpan((DateTime)e.Value);
                            }

                            break;
                        }
                    case 4:
                        {
                            if (ClasseGestion.Enregistrement.FLAG_PAUSE_4_ACTIVE)
                            {
                                ClasseGestion.DP_HEURE_FIN_PAUSE_4 = f_ToTimeSpan((DateTime)e.Value);
                            }

                            break;
                        }
                }
            }

            ((VSDateTimeBox)sender).BoxBackColor = Color.White;
        }

        /// <summary>
        /// On refusal the edit is cancelled and the message shown. On acceptance the record's shift
        /// start is updated at once from the box's BoxDate, not from e.Value, and
        /// Changement_Date_Debut is raised.
        /// </summary>
        private void dte_Debut_Faction_ValidatingValue(System.Object sender, VSCancelEventArgs e)
        {
            string strMessage = string.Empty;
            if (f_Valide_Date_Debut_Faction((DateTime)e.Value, ref strMessage) == false)
            {
                dte_Debut_Faction.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                Control argp_Ctrl = dte_Debut_Faction;
                f_Affiche_ToolTip(ref argp_Ctrl, strMessage);
                // f_Affiche_ToolTip does not reassign its ref argument, so this stores the same
                // box back into the field.
                dte_Debut_Faction = (VSDateTimeBox)argp_Ctrl;
            }
            else
            {
                ClasseGestion.DP_HEURE_DEBUT_FACTION = f_ToTimeSpan(dte_Debut_Faction.BoxDate);
                dte_Debut_Faction.BoxBackColor = Color.White;
                Changement_Date_Debut?.Invoke(this, System.EventArgs.Empty);
            }
        }

        private void dte_Fin_Faction_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Mirror of the start handler for the shift end. On success it writes the record's shift
        /// end and raises Changement_Date_Fin.
        /// </summary>
        private void dte_Fin_Faction_ValidatingValue(System.Object sender, VSCancelEventArgs e)
        {
            string strMessage = string.Empty;
            if (f_Valide_Date_Fin_Faction((DateTime)e.Value, ref strMessage) == false)
            {
                dte_Fin_Faction.BoxBackColor = Color.LightSalmon;
                e.Cancel = true;
                Control argp_Ctrl = dte_Fin_Faction;
                f_Affiche_ToolTip(ref argp_Ctrl, strMessage);
                dte_Fin_Faction = (VSDateTimeBox)argp_Ctrl;
            }
            else
            {
                ClasseGestion.DP_HEURE_FIN_FACTION = f_ToTimeSpan(dte_Fin_Faction.BoxDate);
                dte_Fin_Faction.BoxBackColor = Color.White;
                Changement_Date_Fin?.Invoke(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// For scroll value v, shows rows v and v+1 and hides rows v-1 and v+2, passing init false
        /// so that no dates are copied. Rows v and v+1 are made visible whether or not their breaks
        /// are checked.
        /// </summary>
        private void scroller_ValueChanged(object sender, EventArgs e)
        {
            if (scroller.Value > 1)
            {
                f_Affiche_Plage_Pause(scroller.Value - 1, false, false);
            }

            f_Affiche_Plage_Pause(scroller.Value, true, false);
            if (scroller.Value < 4)
            {
                f_Affiche_Plage_Pause(scroller.Value + 1, true, false);
            }

            if (scroller.Value < 3)
            {
                f_Affiche_Plage_Pause(scroller.Value + 2, false, false);
            }
        }
    }
}
