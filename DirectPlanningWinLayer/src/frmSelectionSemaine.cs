/*
 * Shows a dialog for choosing a range of weeks within one year, and an optional flag for weeks
 * whose hours differ from the year's typical week. The year sets the bounds of both date pickers:
 * from the first day of its first week to the day before the next year's first week. Picker edits
 * stay in the pickers until OK copies them into the stored dates. Annuler, Escape, or closing with
 * a Cancel result puts the stored dates back into the pickers. The dialog is hidden rather than
 * closed, and Formulaire_Configurer reloads the stored values before the dialog is shown again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalreVo.Kernel;
using CalreVo.Controls;
using static DirectPlanning.Asy;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmSelectionSemaine : Form
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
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
        internal System.Windows.Forms.Label lbl_Titre;
        internal VSDateTimeBox dte_DateDu;
        internal VSDateTimeBox dte_DateAu;
        internal Button btn_Annuler;
        internal Button btn_OK;
        internal System.Windows.Forms.Label lbl_DateDu;
        internal System.Windows.Forms.Label lbl_DateAu;
        internal System.Windows.Forms.CheckBox chk_SemainesDiff;
        internal Button btn_Today;
        internal Button btn_Year;

        /// <summary>
        /// Supplies localized texts through Local.GetText, both for the captions and for the
        /// week-number labels.
        /// </summary>
        private claBag _oBag;
        /// <summary>
        /// Kept as short because DateTimeTools.GetFirstDayOfFirstWeek is called with
        /// Convert.ToInt16 values throughout.
        /// </summary>
        private short _intAnnee;
        /// <summary>
        /// The committed range, which the caller reads back. Only OK, btn_Today and btn_Year write
        /// these two fields; the pickers' Validated handlers never do.
        /// </summary>
        private DateTime _dteDebut;
        private DateTime _dteFin;
        private bool _blnSemainesDiff;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lbl_Titre = new System.Windows.Forms.Label();
            dte_DateDu = new VSDateTimeBox();
            dte_DateDu.Validated += new EventHandler(dte_DateDu_Validated);
            dte_DateAu = new VSDateTimeBox();
            dte_DateAu.Validated += new EventHandler(dte_DateAu_Validated);
            btn_Annuler = new Button();
            btn_Annuler.Click += new EventHandler(btn_Annuler_Click);
            btn_OK = new Button();
            btn_OK.Click += new EventHandler(btn_OK_Click);
            lbl_DateDu = new System.Windows.Forms.Label();
            lbl_DateAu = new System.Windows.Forms.Label();
            chk_SemainesDiff = new System.Windows.Forms.CheckBox();
            chk_SemainesDiff.CheckedChanged += new EventHandler(chk_SemainesDiff_CheckedChanged);
            btn_Today = new Button();
            btn_Today.Click += new EventHandler(btn_Today_Click);
            btn_Year = new Button();
            btn_Year.Click += new EventHandler(btn_Year_Click);
            SuspendLayout();
            // 
            // lbl_Titre
            // 
            lbl_Titre.AutoSize = true;
            lbl_Titre.Location = new System.Drawing.Point(4, 9);
            lbl_Titre.Name = "lbl_Titre";
            lbl_Titre.Size = new System.Drawing.Size(168, 13);
            lbl_Titre.TabIndex = 0;
            lbl_Titre.Text = "Afficher les semaines suivantes : x";
            // 
            // dte_DateDu
            // 
            dte_DateDu.BoxWidth = 70;
            dte_DateDu.CalShowWeekNumbers = true;
            dte_DateDu.Creneau = 30;
            dte_DateDu.DayNameVisible = true;
            dte_DateDu.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_DateDu.LabelText = "Du x";
            dte_DateDu.Location = new System.Drawing.Point(7, 30);
            dte_DateDu.Name = "dte_DateDu";
            dte_DateDu.Size = new System.Drawing.Size(249, 20);
            dte_DateDu.TabIndex = 1;
            dte_DateDu.TimeBtnVisible = true;
            // 
            // dte_DateAu
            // 
            dte_DateAu.BoxWidth = 70;
            dte_DateAu.CalShowWeekNumbers = true;
            dte_DateAu.Creneau = 30;
            dte_DateAu.DayNameVisible = true;
            dte_DateAu.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dte_DateAu.LabelText = "Au x";
            dte_DateAu.Location = new System.Drawing.Point(7, 60);
            dte_DateAu.Name = "dte_DateAu";
            dte_DateAu.Size = new System.Drawing.Size(249, 20);
            dte_DateAu.TabIndex = 2;
            dte_DateAu.TimeBtnVisible = true;
            // 
            // btn_Annuler
            // 
            btn_Annuler.Location = new System.Drawing.Point(435, 130);
            btn_Annuler.Name = "btn_Annuler";
            btn_Annuler.Size = new System.Drawing.Size(75, 23);
            btn_Annuler.TabIndex = 4;
            btn_Annuler.Text = "Annuler x";
            btn_Annuler.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            btn_OK.Location = new System.Drawing.Point(351, 130);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new System.Drawing.Size(75, 23);
            btn_OK.TabIndex = 5;
            btn_OK.Text = "OK x";
            btn_OK.UseVisualStyleBackColor = true;
            // 
            // lbl_DateDu
            // 
            lbl_DateDu.AutoSize = true;
            lbl_DateDu.ForeColor = Color.RoyalBlue;
            lbl_DateDu.Location = new System.Drawing.Point(262, 37);
            lbl_DateDu.Name = "lbl_DateDu";
            lbl_DateDu.Size = new System.Drawing.Size(56, 13);
            lbl_DateDu.TabIndex = 6;
            lbl_DateDu.Text = "Semaine x";
            // 
            // lbl_DateAu
            // 
            lbl_DateAu.AutoSize = true;
            lbl_DateAu.ForeColor = Color.RoyalBlue;
            lbl_DateAu.Location = new System.Drawing.Point(262, 60);
            lbl_DateAu.Name = "lbl_DateAu";
            lbl_DateAu.Size = new System.Drawing.Size(56, 13);
            lbl_DateAu.TabIndex = 7;
            lbl_DateAu.Text = "Semaine x";
            // 
            // chk_SemainesDiff
            // 
            chk_SemainesDiff.Location = new System.Drawing.Point(7, 86);
            chk_SemainesDiff.Name = "chk_SemainesDiff";
            chk_SemainesDiff.Size = new System.Drawing.Size(419, 38);
            chk_SemainesDiff.TabIndex = 8;
            chk_SemainesDiff.Text = "Voir uniquement les semaines aux horaires différents de ceux de la semaine type annuelle (hors jours fériés) xxx";
            chk_SemainesDiff.UseCompatibleTextRendering = true;
            chk_SemainesDiff.UseVisualStyleBackColor = true;
            // 
            // btn_Today
            // 
            btn_Today.Location = new System.Drawing.Point(351, 30);
            btn_Today.Name = "btn_Today";
            btn_Today.Size = new System.Drawing.Size(159, 23);
            btn_Today.TabIndex = 9;
            btn_Today.Text = "Button1";
            btn_Today.UseVisualStyleBackColor = true;
            // 
            // btn_Year
            // 
            btn_Year.Location = new System.Drawing.Point(351, 59);
            btn_Year.Name = "btn_Year";
            btn_Year.Size = new System.Drawing.Size(159, 23);
            btn_Year.TabIndex = 10;
            btn_Year.Text = "Button2";
            btn_Year.UseVisualStyleBackColor = true;
            // 
            // frmSelectionSemaine
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(522, 165);
            Controls.Add(btn_Year);
            Controls.Add(btn_Today);
            Controls.Add(chk_SemainesDiff);
            Controls.Add(lbl_DateAu);
            Controls.Add(lbl_DateDu);
            Controls.Add(btn_OK);
            Controls.Add(btn_Annuler);
            Controls.Add(dte_DateAu);
            Controls.Add(dte_DateDu);
            Controls.Add(lbl_Titre);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectionSemaine";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Sélection des semaines xx";
            ResumeLayout(false);
            PerformLayout();
        }

        public frmSelectionSemaine(claBag p_obag)
        {
            _oBag = p_obag;
            InitializeComponent();
            // These start values are provisional: the forced initialization that follows replaces
            // both dates with the full span of the current year.
            _intAnnee = Convert.ToInt16(DateTime.Now.Year);
            _dteDebut = dte_DateDu.MinDate;
            _dteFin = dte_DateAu.MinDate;
            _blnSemainesDiff = false;
            Formulaire_Initialiser(true);
            Formulaire_Localiser();
        }

        // Propriétés

        public short Annee
        {
            get { return _intAnnee; }
            set
            {
                // Only a different year triggers a forced re-initialization, which resets the
                // range to the whole new year. Assigning the same year keeps the current range.
                if (_intAnnee != value)
                {
                    _intAnnee = value;
                    Formulaire_Initialiser(true);
                }
            }
        }

        public DateTime DateDebut
        {
            get { return _dteDebut; }
            set { _dteDebut = value; }
        }

        public DateTime DateFin
        {
            get { return _dteFin; }
            set { _dteFin = value; }
        }

        public bool Semaines_Differentes
        {
            get { return _blnSemainesDiff; }
            set { _blnSemainesDiff = value; }
        }

        public bool FiltreActif
        {
            // Recomputed on every read from the committed dates and the checkbox, so it reflects
            // the state after the last OK or button click.
            get { return f_Filtrage_Actif(); }
        }

        // Evénements

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape behaves like Annuler. KeyPreview is set in InitializeComponent, so the form
            // receives the key even when a child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Hide();
            }
        }

        // Méthodes Public

        public void Formulaire_Configurer()
        {
            // A non-forced initialization keeps custom dates. Only a date still equal to the year
            // minimum is reset to the default bound.
            Formulaire_Initialiser(false);
            lbl_DateDu.Text = f_Numero_Semaine(_dteDebut);
            lbl_DateAu.Text = f_Numero_Semaine(_dteFin);
        }

        // Méthodes Private

        private void Formulaire_Localiser()
        {
            // Titre
            Text = _oBag.Local.GetText(Id_Res, "_#3139", "Sélection des semaines", System.Array.Empty<string>());
            // This clears the week labels that the constructor's initialization had just filled;
            // they are shown again after the next Formulaire_Configurer or picker validation.
            lbl_DateAu.Text = string.Empty;
            lbl_DateDu.Text = string.Empty;
            lbl_Titre.Text = _oBag.Local.GetText(Id_Res, "_#3140", "Afficher les semaines suivantes", System.Array.Empty<string>());
            dte_DateAu.LabelText = _oBag.Local.GetText(Id_Res, "_#3141", "Au :", System.Array.Empty<string>());
            dte_DateDu.LabelText = _oBag.Local.GetText(Id_Res, "_#3142", "Du :", System.Array.Empty<string>());
            chk_SemainesDiff.Text = _oBag.Local.GetText(Id_Res, "_#3143", "Voir uniquement les semaines aux horaires différents de ceux de la semaine type annuelle (hors jours fériés).", System.Array.Empty<string>());
            btn_OK.Text = _oBag.Local.GetText(Id_Res, "_#1026", "OK", System.Array.Empty<string>());
            btn_Annuler.Text = _oBag.Local.GetText(Id_Res, "_#0681", "Annuler", System.Array.Empty<string>());
            btn_Today.Text = _oBag.Local.GetText(Id_Res, "_#3183", "A partir d’aujourd’hui", System.Array.Empty<string>());
            btn_Year.Text = _oBag.Local.GetText(Id_Res, "_#3184", "L’année entière", System.Array.Empty<string>());
        }

        /// <summary>
        /// If GetFirstDayOfFirstWeek gives D1 for the year and D2 for the next year, both pickers
        /// are limited to D1 through D2 minus one day. With p_Forcer true, the range becomes
        /// exactly D1..D2-1.
        /// </summary>
        private void Formulaire_Initialiser(bool p_Forcer)
        {
            // Initialiser
            dte_DateDu.MinDate = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(_intAnnee);
            dte_DateDu.MaxDate = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(Convert.ToInt16(_intAnnee + 1)).AddDays(-1);
            dte_DateAu.MinDate = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(_intAnnee);
            dte_DateAu.MaxDate = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(Convert.ToInt16(_intAnnee + 1)).AddDays(-1);
            // A start equal to the new minimum is treated as the whole-year default. The
            // non-short-circuit | evaluates both operands, which gives the same result as || here.
            if (_dteDebut == dte_DateDu.MinDate | p_Forcer)
            {
                dte_DateDu.BoxDate = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(_intAnnee);
                _dteDebut = dte_DateDu.BoxDate;
            }
            else
            {
                dte_DateDu.BoxDate = _dteDebut;
            }

            // Same rule for the end date, which defaults to the last day before the next year's
            // first week.
            if (_dteFin == dte_DateAu.MinDate | p_Forcer)
            {
                dte_DateAu.BoxDate = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(Convert.ToInt16(_intAnnee + 1)).AddDays(-1);
                _dteFin = dte_DateAu.BoxDate;
            }
            else
            {
                dte_DateAu.BoxDate = _dteFin;
            }

            chk_SemainesDiff.Checked = _blnSemainesDiff;
            lbl_DateDu.Text = f_Numero_Semaine(_dteDebut);
            lbl_DateAu.Text = f_Numero_Semaine(_dteFin);
            // Shown only for the current calendar year, which matches the guard in
            // btn_Today_Click.
            btn_Today.Visible = _intAnnee == DateTime.Now.Year;
        }

        // Evénements

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The pickers are copied into the stored dates before hiding, so the caller reads the
            // new range once the result is OK.
            f_Enregistre_Selection();
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Any close with a Cancel result, not only the buttons, reverts the pickers to the
            // committed dates.
            if (DialogResult == DialogResult.Cancel)
            {
                f_Annuler();
            }

            base.OnFormClosing(e);
        }

        /// <summary>
        /// Drops unconfirmed picker edits by copying the stored dates back into the pickers.
        /// </summary>
        private void f_Annuler()
        {
            // Annuler les modifications
            dte_DateDu.BoxDate = _dteDebut;
            dte_DateAu.BoxDate = _dteFin;
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        private void f_Enregistre_Selection()
        {
            // Enregistrer modifications
            _dteDebut = dte_DateDu.BoxDate;
            _dteFin = dte_DateAu.BoxDate;
        }

        // Filtrage

        private bool f_Filtrage_Actif()
        {
            // The filter counts as active when the start is not the year's first day, the end is
            // not its last day, or the checkbox is ticked. The checked state matches
            // _blnSemainesDiff, which CheckedChanged keeps in sync.
            if (_dteDebut != CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(_intAnnee))
            {
                return true;
            }
            else if (_dteFin != CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(Convert.ToInt16(_intAnnee + 1)).AddDays(-1))
            {
                return true;
            }
            else if (chk_SemainesDiff.Checked)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Dates

        private DateTime f_Valide_DateDebut(DateTime p_Date)
        {
            // The date is snapped to the first day of its week. If the result falls before the
            // year's first week or on or after the next year's first week, the last committed
            // start is kept instead.
            DateTime _dateRet = CalreVo.Kernel.DateTimeTools.GetFirstDayOfWeek(p_Date);
            if (_dateRet < CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(_intAnnee))
                _dateRet = _dteDebut;
            if (_dateRet >= CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(Convert.ToInt16(_intAnnee + 1)))
                _dateRet = _dteDebut;
            return _dateRet;
        }

        private DateTime f_valide_DateFin(DateTime p_Date)
        {
            // The date is snapped to the last day of its week: first day of the week + 6.
            DateTime _dateRet = CalreVo.Kernel.DateTimeTools.GetFirstDayOfWeek(p_Date);
            _dateRet = _dateRet.AddDays(6);
            // The earliest allowed end is the last day of the year's first week. An end on or
            // after the next year's first day falls back to the committed end.
            if (_dateRet < CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(_intAnnee).AddDays(6))
                _dateRet = _dteFin;
            if (_dateRet >= CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(Convert.ToInt16(_intAnnee + 1)))
                _dateRet = _dteFin;
            return _dateRet;
        }

        private string f_Numero_Semaine(DateTime p_Date)
        {
            // Weeks run Monday to Sunday, and week 1 is the first with at least four days in the
            // year. A result of 53 is shown as week 1.
            int _intSem = Application.CurrentCulture.Calendar.GetWeekOfYear(p_Date, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            if (_intSem == 53)
                _intSem = 1;
            // %1 receives the week number as two digits, e.g. 5 becomes "05".
            return _oBag.Local.GetText(Id_Res, "_#2946", "Sem. %1", new string[] { _intSem.ToString("00") });
        }

        private void dte_DateDu_Validated(object sender, EventArgs e)
        {
            // The snapped value is written back into the picker, so the picker never keeps a
            // mid-week or out-of-year date. It still stays uncommitted until OK.
            var _dateVal = f_Valide_DateDebut(dte_DateDu.BoxDate);
            dte_DateDu.BoxDate = _dateVal;
            lbl_DateDu.Text = f_Numero_Semaine(_dateVal);
        }

        private void dte_DateAu_Validated(object sender, EventArgs e)
        {
            var _dateVal = f_valide_DateFin(dte_DateAu.BoxDate);
            dte_DateAu.BoxDate = _dateVal;
            lbl_DateAu.Text = f_Numero_Semaine(_dateVal);
        }

        private void chk_SemainesDiff_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the field in sync so a later Formulaire_Initialiser restores the same checked
            // state.
            _blnSemainesDiff = chk_SemainesDiff.Checked;
        }

        /// <summary>
        /// Intégration de l'affichage à partir d'aujourd'hui en AP et nlle version
        /// </summary>
        private void btn_Today_Click(object sender, EventArgs e)
        {
            if (DateTime.Now.Year == _intAnnee)
            {
                // Sets the start to the first day of the current week, then truncates the time to
                // midnight. The value is stored directly, so it stays even if the dialog is then
                // cancelled.
                _dteDebut = CalreVo.Kernel.DateTimeTools.GetFirstDayOfWeek(DateTime.Now);
                _dteDebut = new DateTime(_dteDebut.Year, _dteDebut.Month, _dteDebut.Day, 0, 0, 0);
                dte_DateDu.BoxDate = _dteDebut;
                lbl_DateDu.Text = f_Numero_Semaine(_dteDebut);
            }
        }

        private void btn_Year_Click(object sender, EventArgs e)
        {
            // Resets both committed dates and both pickers to the full year span at once, without
            // waiting for OK.
            _dteDebut = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(_intAnnee);
            dte_DateDu.BoxDate = _dteDebut;
            _dteFin = CalreVo.Kernel.DateTimeTools.GetFirstDayOfFirstWeek(Convert.ToInt16(_intAnnee + 1)).AddDays(-1);
            dte_DateAu.BoxDate = _dteFin;
            lbl_DateDu.Text = f_Numero_Semaine(_dteDebut);
            lbl_DateAu.Text = f_Numero_Semaine(_dteFin);
        }
    }
}
