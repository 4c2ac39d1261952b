/*
 * Shows a date picker built on the project's MonthCalendar, either as a ToolStripDropDown popup
 * through ShowDialog or inside a borderless modal Form through ShowModal. The calendar is created
 * on the first show and then reused by both views. Its handlers store the picked date in
 * _CurrentDate. They then close the modal form when _blnModal is set, or otherwise raise
 * DateSelected and close the drop-down. When SelectionByDblClick is set, only a double click does
 * that. Dispose unhooks the handlers and releases the form, calendar and drop-down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calrevo.Controls;


namespace CalreVo.Controls
{
	public class VSPickerCalendar : IDisposable
	{
		#region Delegates

		/// <summary>
		/// In every raise shown here, start and end are both the current date.
		/// </summary>
		public delegate void DateSelectedEventHandler(object sender, DateRangeEventArgs e);
		#endregion

		#region Variables
		private System.Windows.Forms.Form _frmCalendar;
		private Calrevo.Controls.MonthCalendar _oCalendar;
		private ToolStripControlHost _oMonthCalendarHost;
		private DateTime _CurrentDate;
		private DateTime _MinDate;
		private DateTime _MaxDate;
		private Color _BackColor;
		private Color _ForeColor;
		private Color _TitleBackColor;
		private Color _TitleForeColor;
		private Color _TrailingForeColor;
		private bool _ButtonsVisible;
		private bool _ShowWeekNumbers;
		private Point _Location;
		private Size _Size;
		/// <summary>
		/// Replaced by a new instance on each ShowDialog call.
		/// </summary>
		private ToolStripDropDown _oDropDown = new ToolStripDropDown();
		/// <summary>
		/// Chooses which view the selection handlers close: the modal form when true, the drop-down
		/// otherwise.
		/// </summary>
		private bool _blnModal;
		/// <summary>
		/// Set by the Escape key so FormModalClosing can give Cancel instead of OK.
		/// </summary>
		private bool _blnEscape;
		/// <summary>
		/// When true, single clicks and selections only store the date, and the double-click
		/// handler finishes the selection.
		/// </summary>
		private bool _blnSelectionByDblClick;
		/// <summary>
		/// One date per quick-pick button, indexed by the button's Tag and filled by
		/// f_Construire_boutons_calendrier.
		/// </summary>
		private DateTime[] _BtnDate = new DateTime[8];
		#endregion

		//Constructor
		public VSPickerCalendar()
		{
			//Initialisation des variables
			_BackColor = SystemColors.Info;
			_ForeColor = Color.Black;
			_TitleBackColor = Color.Gold;
			_TitleForeColor = Color.Black;
			_TrailingForeColor = Color.PaleGoldenrod;
			// These defaults equal the fixed bounds the date setters clamp to.
			_MinDate = new DateTime(1900, 1, 1);
			_MaxDate = new DateTime(2999, 12, 31);
			_CurrentDate = System.DateTime.Today;
			_ButtonsVisible = false;
			_ShowWeekNumbers = false;
			_Location = new Point(0, 0);
			_blnModal = false;
		}

		#region Méthodes
		#region Méthodes de gestion de l'objet MonthCalendar

		public void Dispose()
		{
			//On détruit notre calendar
			if (_oMonthCalendarHost != null)
			{
				_oMonthCalendarHost.LostFocus -= MonthCalendarHostLostFocus;
				_oMonthCalendarHost.GotFocus -= FocusChanged;
				_oMonthCalendarHost = null;
			}

			//On détruit la fenêtre si besoin est
			if (_frmCalendar != null)
			{
				// Disposing a Form also disposes its child controls, so the calendar is detached
				// first and then disposed once, on its own, below.
				_frmCalendar.Controls.Clear();
				_frmCalendar.FormClosing -= FormModalClosing;
				_frmCalendar.KeyDown -= FormModalKeyDown;
				_frmCalendar.Dispose();
			}

			//Lien évènements des triggers
			if ((_oCalendar != null))
			{
				_oCalendar.DateSelected -= MonthCalendarDateSelected;
				_oCalendar.ActiveDateChanged -= MonthCalendarActiveDateChanged;
				_oCalendar.DateClicked -= MonthCalendarDateClicked;
				_oCalendar.GotFocus -= FocusChanged;
				_oCalendar.LostFocus -= FocusChanged;
				_oCalendar.Dispose();
			}

			//Supprime le drop down de l'objet
			if ((_oDropDown != null))
			{
				_oDropDown.Dispose();
				_oDropDown = null;
			}

		}
		#endregion
		#endregion

		#region Propriétés
		public DateTime CurrentDate {
			get { return _CurrentDate; }
			set {
				// Clamps to the fixed 1900-01-01 to 2999-12-31 range, not to MinDate or MaxDate.
				// An in-range value keeps only its date part, so a time of day is dropped.
				if (value < new DateTime(1900, 1, 1))
				{
					_CurrentDate = new DateTime(1900, 1, 1);
				}
				else if (value > new DateTime(2999, 12, 31))
				{
					_CurrentDate = new DateTime(2999, 12, 31);
				}
				else
				{
					_CurrentDate = value.Date;
				}
			}
		}

		public DateTime MinDate {
			get { return _MinDate; }
			set {
				// Only the lower bound is enforced here; nothing checks that MinDate stays below
				// MaxDate.
				if (value < new DateTime(1900, 1, 1))
				{
					_MinDate = new DateTime(1900, 1, 1);
				}
				else
				{
					_MinDate = value.Date;
				}
			}
		}

		public DateTime MaxDate {
			get { return _MaxDate; }
			set {
				if (value > new DateTime(2999, 12, 31))
				{
					_MaxDate = new DateTime(2999, 12, 31);
				}
				else
				{
					_MaxDate = value.Date;
				}
			}
		}

		public Color BackColor {
			get { return _BackColor; }
			set { _BackColor = value; }
		}

		public Color ForeColor {
			get { return _ForeColor; }
			set { _ForeColor = value; }
		}

		public Color TitleBackColor {
			get { return _TitleBackColor; }
			set { _TitleBackColor = value; }
		}

		public Color TitleForeColor {
			get { return _TitleForeColor; }
			set { _TitleForeColor = value; }
		}

		public Color TrailingForeColor {
			get { return _TrailingForeColor; }
			set { _TrailingForeColor = value; }
		}

		public bool ButtonsVisible {
			get { return _ButtonsVisible; }
			set { _ButtonsVisible = value; }
		}

		public bool ShowWeekNumbers {
			get { return _ShowWeekNumbers; }
			set { _ShowWeekNumbers = value; }
		}

		public Point Location {
			get { return _Location; }
			set { _Location = value; }
		}

		public Size Size {
			get { return _Size; }
		}

		public bool SelectionByDblClick {
			get { return _blnSelectionByDblClick; }
			set { _blnSelectionByDblClick = value; }
		}
		#endregion

		#region Méthodes

		//sub: The control only launches its drop down view
		public DialogResult ShowDialog()
		{
			//Variables de travail
			DialogResult _return = DialogResult.None;
			//Variables d'état
			_blnModal = false;
			// With _blnModal false, the handlers raise DateSelected and close the drop-down. This
			// method returns DialogResult.None right away, so callers get the picked date only
			// through that event.
			_blnEscape = false;

			//Si l'objet Calendrier n'est pas initialisé
			if ((_oCalendar == null))
			{
				//On l'initialise
				_oCalendar = new Calrevo.Controls.MonthCalendar();
				// The calendar is built only on the first show of either view, so colors, the date
				// range and ShowWeekNumbers are read at that moment; later property changes don't
				// reach an existing calendar.
				_oCalendar.CalendarDimensions = new Size(2, 1);
				_oCalendar.Name = "MonthCalendar";
				_oCalendar.MaxSelectionCount = 1;
				_oCalendar.ShowWeekHeader = _ShowWeekNumbers;
				_oCalendar.MinDate = _MinDate;
				_oCalendar.MaxDate = _MaxDate;
				_oCalendar.BackColor = _BackColor;
				_oCalendar.ForeColor = _ForeColor;
				_oCalendar.BackColor = SystemColors.Info;
				_oCalendar.Culture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
				_oCalendar.CultureCalendar = _oCalendar.Culture.DateTimeFormat.Calendar;
				_oCalendar.SelectionMode = MonthCalendarSelectionMode.SelectSingleDay;
				//Lien évènements des triggers
				_oCalendar.DateSelected += MonthCalendarDateSelected;
				_oCalendar.DateClicked += MonthCalendarDateClicked;
				_oCalendar.DateChanged += MonthCalendarDateChanged;
				_oCalendar.GotFocus += FocusChanged;
				_oCalendar.LostFocus += FocusChanged;
				_oCalendar.DblClicked += MonthCalendarDateDblClicked;
				_oMonthCalendarHost = _oCalendar.getCalendarHost();
				_oMonthCalendarHost.LostFocus += MonthCalendarHostLostFocus;
				_oMonthCalendarHost.GotFocus += FocusChanged;
			}

			//on ajoute la date du jour si la date du jour est hors intervalle
			if ((_MinDate > DateTime.Today | _MaxDate < DateTime.Today))
			{
				// When today lies outside the allowed range, it is at least marked in bold.
				_oCalendar.BoldedDates.Add(DateTime.Now);
			}

			//On sélectionne la date du jour
			_oCalendar.SelectionStart = _CurrentDate;

			//On vide le drop down si besoin est
			if (_oDropDown != null)
			{
				// The old drop-down's handler is removed before the field is replaced, so
				// DropDownClosing is bound only to the new one.
				_oDropDown.Closing -= DropDownClosing;
			}

			//On l'initialise
			_oDropDown = new ToolStripDropDown();
			_oDropDown.Padding = new Padding(0, 0, 0, -2);
			_oDropDown.Items.Add(_oMonthCalendarHost);
			_oMonthCalendarHost.Visible = true;
			_oDropDown.Closing += DropDownClosing;

      //On lance la recherche de l'emplacement idéal pour le contrôle
      _oCalendar.Location = _Location;
      // The drop-down is shown at whatever Location the calendar holds after this call.
      SystemTools.FitControlInScreen(_oCalendar);

			//On affiche le drop down
			_oDropDown.Show(_oCalendar.Location);
			//Retour de la méthode
			return _return;
		}

		/// <summary>
		/// Blocks until the borderless form closes, after which CurrentDate holds the picked date.
		/// The result is Cancel after Escape and OK for any other close, as FormModalClosing sets
		/// it.
		/// </summary>
		public DialogResult ShowModal()
		{
			//Si le formulaire Modal n'est pas Initialisé
			if ((_frmCalendar == null))
			{
				//On l'Initialise
				_frmCalendar = new Form();
				// KeyPreview lets the form see Escape before the hosted calendar handles the key.
				_frmCalendar.KeyPreview = true;
				_frmCalendar.FormClosing += FormModalClosing;
				_frmCalendar.KeyDown += FormModalKeyDown;
			}

			//Variables d'état
			_blnModal = true;
			_blnEscape = false;

			//Si l'objet Calendrier n'est pas initialisé
			if ((_oCalendar == null))
			{
				//On l'initialise
				_oCalendar = new Calrevo.Controls.MonthCalendar();
				_oCalendar.CalendarDimensions = new Size(2, 1);
				_oCalendar.Name = "MonthCalendar";
				_oCalendar.MaxSelectionCount = 1;
				_oCalendar.ShowWeekHeader = _ShowWeekNumbers;
				_oCalendar.MinDate = _MinDate;
				_oCalendar.MaxDate = _MaxDate;
				_oCalendar.BackColor = _BackColor;
				_oCalendar.ForeColor = _ForeColor;
				_oCalendar.BackColor = SystemColors.Info;
				_oCalendar.Culture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
				_oCalendar.CultureCalendar = _oCalendar.Culture.DateTimeFormat.Calendar;
				_oCalendar.SelectionMode = MonthCalendarSelectionMode.SelectSingleDay;
				//Lien évènements des triggers
				_oCalendar.DateSelected += MonthCalendarDateSelected;
				_oCalendar.DateClicked += MonthCalendarDateClicked;
				_oCalendar.DateChanged += MonthCalendarDateChanged;
				_oCalendar.GotFocus += FocusChanged;
				_oCalendar.LostFocus += FocusChanged;
				// Double click is hooked here and in ShowDialog, so SelectionByDblClick closes
				// either view.
				_oCalendar.DblClicked += MonthCalendarDateDblClicked;
				_oMonthCalendarHost = _oCalendar.getCalendarHost();
				_oMonthCalendarHost.LostFocus += MonthCalendarHostLostFocus;
				_oMonthCalendarHost.GotFocus += FocusChanged;
			}

			//on ajoute la date du jour si la date du jour est hors intervalle
			if ((_MinDate > DateTime.Today | _MaxDate < DateTime.Today))
			{
				_oCalendar.BoldedDates.Add(DateTime.Now);
			}

			//On sélectionne la date du jour
			_oCalendar.SelectionStart = _CurrentDate;

			//On prépare le formulaire Modal
			_frmCalendar.Location = Location;
			_frmCalendar.StartPosition = FormStartPosition.Manual;
			// The form is sized to the calendar just below, so it shows nothing but the calendar.
			_frmCalendar.Controls.Add(_oCalendar);
			_frmCalendar.Width = _oCalendar.Width;
			_frmCalendar.Height = _oCalendar.Height;
			_frmCalendar.FormBorderStyle = FormBorderStyle.None;
			//On ouvre le formulaire modal
			return _frmCalendar.ShowDialog(System.Windows.Forms.Form.ActiveForm);
		}


		/// <summary>
		/// Stacks eight buttons 19 pixels apart, with an extra 3-pixel gap after the fourth, in the
		/// column at p_Left. The first four get consecutive working days starting tomorrow, each
		/// shifted from the previous adjusted date. The last four get today plus 7, 14 and 21 days
		/// and plus one month, each adjusted by f_Report_Date.
		/// </summary>
		private void f_Construire_boutons_calendrier(int p_Left)
		{
			Button[] _oButtons = new Button[8];
			int _Top = 0;
			DateTime _DateTemp = DateTime.Today.AddDays(1);

			// Construction des boutons sur le modèle unique&que
			for (int _ctrl = 0; _ctrl <= 7; _ctrl++) {
				_oButtons[_ctrl] = new Button();
				_oButtons[_ctrl].Tag = _ctrl;
				_oButtons[_ctrl].BackColor = _TitleBackColor;
				_oButtons[_ctrl].TextAlign = ContentAlignment.MiddleCenter;
				_oButtons[_ctrl].Left = p_Left;
				_oButtons[_ctrl].Top = _Top;
				_oButtons[_ctrl].Width = 120;
				_oButtons[_ctrl].Height = 19;
				_Top += 19;
				if (_ctrl == 3) {
					_Top += 3;
				}
				_oButtons[_ctrl].Click += Calendar_ButtonClic;
			}

			// Préparation des dates
			_BtnDate[0] = f_Report_Date(_DateTemp);
			_BtnDate[1] = f_Report_Date(_BtnDate[0].AddDays(1));
			_BtnDate[2] = f_Report_Date(_BtnDate[1].AddDays(1));
			_BtnDate[3] = f_Report_Date(_BtnDate[2].AddDays(1));
			_BtnDate[4] = f_Report_Date(System.DateTime.Today.AddDays(7));
			_BtnDate[5] = f_Report_Date(System.DateTime.Today.AddDays(14));
			_BtnDate[6] = f_Report_Date(System.DateTime.Today.AddDays(21));
			_BtnDate[7] = f_Report_Date(System.DateTime.Today.AddMonths(1));

			// Intitulé des boutons
			// Boutons des dates à venir
			if (_BtnDate[0] == _DateTemp) {
				_oButtons[0].Text = "demain";
			} else {
				_oButtons[0].Text = _BtnDate[0].ToString("dddd d MMM");
			}

			for (int _ctrl = 1; _ctrl <= 3; _ctrl++) {
				_oButtons[_ctrl].Text = _BtnDate[_ctrl].ToString("dddd d MMM");
			}

			_oButtons[4].Text = "dans 1 semaine";
			_oButtons[5].Text = "dans 2 semaines";
			_oButtons[6].Text = "dans 3 semaines";
			_oButtons[7].Text = "dans 1 mois";

			//On ajoute les contrôles
			_frmCalendar.Controls.AddRange(_oButtons);
		}

		/// <summary>
		/// Applies one shift and doesn't check the result again. A Saturday goes to Monday (+2) and
		/// a Sunday to Monday (+1). Otherwise 25 December and 1 January each move one day forward.
		/// </summary>
		private DateTime f_Report_Date(DateTime p_Date)
		{
			if (p_Date.DayOfWeek == DayOfWeek.Saturday) return p_Date.AddDays(2);
			//sam: saturday -> monday
			if (p_Date.DayOfWeek == DayOfWeek.Sunday) return p_Date.AddDays(1);
			//dim: sunday -> monday

			if (p_Date.Day == 25 & p_Date.Month == 12) return p_Date.AddDays(1);
			//Noël: christmas -> boxingday

			if (p_Date.Day == 1 & p_Date.Month == 1) return p_Date.AddDays(1);
			//Nouvel an: new year -> next January 2nd

			return p_Date;
		}

		#endregion

		#region Evénements
		//declenche à chaque selection date
		public event DateSelectedEventHandler DateSelected;
		#endregion

		#region Gestion des événements

		private void Calendar_OnKeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) {
				_frmCalendar.DialogResult = DialogResult.Abort;
			}
		}

		private void Calendar_DateSelected(System.Object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
            _frmCalendar.DialogResult = DialogResult.OK;
		}

		private void Calendar_DateChanged(System.Object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			// This local shadows the field and works on whichever calendar raised the event.
			Calrevo.Controls.MonthCalendar _oCalendar = ((Calrevo.Controls.MonthCalendar)sender);
			// Permet de recadrer la date dans les limites prévues
			if (e.Start <= _oCalendar.MaxDate) {
				// Collapses the selection to its start day when that day is within MaxDate.
				_oCalendar.SelectionEnd = e.Start;
			}
		}

		private void Calendar_ButtonClic(System.Object sender, System.EventArgs e)
		{
			// The button's Tag, set when it was built, picks its date from _BtnDate. Setting
			// DialogResult then closes the modal form.
			_oCalendar.SelectionStart = _BtnDate[(int)((Button)sender).Tag];
			_frmCalendar.DialogResult = DialogResult.OK;

			//Evénement
			DateSelected?.Invoke(this, new DateRangeEventArgs(_CurrentDate, _CurrentDate));
		}

		private void FormModalClosing(object sender, FormClosingEventArgs e)
		{
			//Si on est sorti par un escape
			if (_blnEscape)
			{
				// Any close not started by Escape counts as OK, including those made by the
				// selection handlers.
				_frmCalendar.DialogResult = DialogResult.Cancel;
			}
			else
			{
				_frmCalendar.DialogResult = DialogResult.OK;
			}
		}

		//On active le mode escape si c'est le cas
		private void FormModalKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// The flag is set before Close so that FormModalClosing, which runs during Close,
				// can read it.
				_blnEscape = true;
				_frmCalendar.Close();
			}
		}

		//Sortie de la fenêtre calendar
		private void MonthCalendarHostLostFocus(object sender, System.EventArgs e)
		{
			// Leaving the calendar closes the popup, unless DropDownClosing cancels the close.
			_oDropDown.Close(ToolStripDropDownCloseReason.AppFocusChange);
		}

		//Traitement du focus
		private void FocusChanged(object sender, System.EventArgs e)
		{
		}

		private void MonthCalendarDateSelected(object sender, DateRangeEventArgs e)
		{
			// The date is stored even in double-click mode, so a later double click reports it.
			_CurrentDate = e.Start;
			if (!(_blnSelectionByDblClick))
			{
				// In modal mode no drop-down was shown by ShowModal, so only the form close
				// matters there.
				_oDropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
				if (_blnModal)
				{
					_frmCalendar.Close();
				}
				else
				{
					//Evénement
					DateSelected?.Invoke(this, new DateRangeEventArgs(_CurrentDate, _CurrentDate));
				}
			}
		}

		private void MonthCalendarActiveDateChanged(object sender, Calrevo.Controls.ActiveDateChangedEventArgs e)
		{
			_CurrentDate = e.Date;
			if (!(_blnSelectionByDblClick))
			{
				if (_blnModal)
				{
					_frmCalendar.Close();
				}
				else
				{
					//Evénement
					DateSelected?.Invoke(this, new DateRangeEventArgs(_CurrentDate, _CurrentDate));
				}
			}
		}

		private void MonthCalendarDateClicked(object sender, Calrevo.Controls.DateEventArgs e)
		{
			// This handler doesn't read e; it reports the date already held in _CurrentDate.
			if (!(_blnSelectionByDblClick))
			{

				if (_blnModal)
				{
					_frmCalendar.Close();
				}
				else
				{
					//Evenement
					DateSelected?.Invoke(this, new DateRangeEventArgs(_CurrentDate, _CurrentDate));
					_oDropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
				}

			}
		}

		private void MonthCalendarDateDblClicked(object sender, System.EventArgs e)
		{
			// Runs whatever SelectionByDblClick holds, so a double click always completes the
			// pick.
			if (_blnModal)
			{
				_frmCalendar.Close();
			}
			else
			{
				//Evénement
				DateSelected?.Invoke(this, new DateRangeEventArgs(_CurrentDate, _CurrentDate));
				_oDropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
			}
		}

		private void MonthCalendarDateChanged(object sender, DateRangeEventArgs e)
		{
		}

		private void DropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			// cancelClosing blocks exactly one close: it is reset here, so the next close request
			// goes through.
			if ((_oCalendar.cancelClosing))
			{
				_oCalendar.cancelClosing = false;
				e.Cancel = true;
				return;
			}
		}
		#endregion
	}
}
