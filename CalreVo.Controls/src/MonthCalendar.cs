using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Calrevo.Controls
{
    public enum MonthCalendarSelectionMode
    {
        SelectSingleDay
    }

    public class DateEventArgs : EventArgs
    {
        public DateEventArgs(DateTime p_Date)
        {
            Date = p_Date;
        }

        public DateTime Date { get; }
    }

    public class ActiveDateChangedEventArgs : EventArgs
    {
        public ActiveDateChangedEventArgs(DateTime p_Date)
        {
            Date = p_Date;
        }

        public DateTime Date { get; }
    }

    /// <summary>
    /// Calendrier du VSPickerCalendar : le MonthCalendar de WinForms avec ce que le sélecteur lui demande
    /// (clic et double clic sur une date, date active, dates en gras modifiables, hôte de liste déroulante).
    /// </summary>
    public class MonthCalendar : System.Windows.Forms.MonthCalendar
    {
        private ToolStripControlHost _oHost;
        private MonthCalendarSelectionMode _SelectionMode;

        public event EventHandler<DateEventArgs> DateClicked;
        public event EventHandler<ActiveDateChangedEventArgs> ActiveDateChanged;
        public event EventHandler DblClicked;

        /// <summary>Mis à vrai par le calendrier pour empêcher une fois la fermeture de sa liste déroulante.</summary>
        public bool cancelClosing;

        public MonthCalendar()
        {
            BoldedDates = new ObservableCollection<DateTime>();
            BoldedDates.CollectionChanged += (s, e) => base.BoldedDates = BoldedDates.ToArray();
        }

        public new ObservableCollection<DateTime> BoldedDates { get; }

        private CultureInfo _Culture;

        /// <summary>Culture du calendrier : elle donne le premier jour de la semaine.</summary>
        public CultureInfo Culture
        {
            get { return _Culture; }
            set
            {
                _Culture = value;
                if (value != null)
                    FirstDayOfWeek = (Day)(((int)value.DateTimeFormat.FirstDayOfWeek + 6) % 7);
            }
        }

        public Calendar CultureCalendar { get; set; }

        public bool ShowWeekHeader
        {
            get { return ShowWeekNumbers; }
            set { ShowWeekNumbers = value; }
        }

        public MonthCalendarSelectionMode SelectionMode
        {
            get { return _SelectionMode; }
            set
            {
                _SelectionMode = value;
                if (value == MonthCalendarSelectionMode.SelectSingleDay)
                    MaxSelectionCount = 1;
            }
        }

        public ToolStripControlHost getCalendarHost()
        {
            if (_oHost == null)
                _oHost = new ToolStripControlHost(this);
            return _oHost;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Clicks > 1 && HitTest(e.Location).HitArea == HitArea.Date)
                DblClicked?.Invoke(this, EventArgs.Empty);
        }

        // Le clic est signalé au relâchement, une fois la sélection du calendrier mise à jour.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            HitTestInfo hit = HitTest(e.Location);
            if (e.Clicks == 1 && hit.HitArea == HitArea.Date)
                DateClicked?.Invoke(this, new DateEventArgs(hit.Time));
        }

        protected override void OnDateChanged(DateRangeEventArgs drevent)
        {
            base.OnDateChanged(drevent);
            ActiveDateChanged?.Invoke(this, new ActiveDateChangedEventArgs(drevent.Start));
        }
    }
}
