// Stand-in for the Gantt chart control NETRONIC.XGantt: written from the program's callers
// (003/004 frmGanttXGantt*). Calendars: typical days (work and non-work hours of a day), typical weeks
// (a typical day for each weekday), and calendars built from weeks, days and intervals given over
// dates, where what is added later wins. They answer whether a time is working and count working time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NETRONIC.XGantt
{
    /// <summary>A span of a day (times of day; an end at or before the start runs past midnight), working or not.</summary>
    internal struct PlageHoraire
    {
        public TimeSpan Debut;
        public TimeSpan Fin;
        public bool Travail;

        public bool Contient(TimeSpan heure)
        {
            if (Debut < Fin) return heure >= Debut && heure < Fin;
            return heure >= Debut || heure < Fin;
        }
    }

    public class VcWorkday
    {
        private readonly List<PlageHoraire> _plages = new List<PlageHoraire>();

        internal VcWorkday(string nom) { Name = nom; }

        internal string Name { get; }

        public void AddWorkInterval(DateTime debut, DateTime fin) => Ajouter(debut, fin, true);
        public void AddNonWorkInterval(DateTime debut, DateTime fin) => Ajouter(debut, fin, false);

        private void Ajouter(DateTime debut, DateTime fin, bool travail)
        {
            _plages.Add(new PlageHoraire { Debut = debut.TimeOfDay, Fin = fin.TimeOfDay, Travail = travail });
        }

        /// <summary>Whether the time of day is working: the last span added that holds it decides; a day without spans works.</summary>
        internal bool EstTravail(TimeSpan heure)
        {
            for (int i = _plages.Count - 1; i >= 0; i--)
                if (_plages[i].Contient(heure)) return _plages[i].Travail;
            return true;
        }

        internal IEnumerable<TimeSpan> Frontieres => _plages.SelectMany(p => new[] { p.Debut, p.Fin });
    }

    public class VcWorkdayCollection
    {
        private readonly List<VcWorkday> _jours = new List<VcWorkday>();

        public VcWorkday CreateWorkday(string nom)
        {
            var jour = new VcWorkday(nom);
            _jours.RemoveAll(j => j.Name == nom);
            _jours.Add(jour);
            return jour;
        }

        /// <summary>The typical day of that name, or null.</summary>
        public VcWorkday WorkdayByName(string nom) => _jours.FirstOrDefault(j => j.Name == nom);

        internal void Vider() => _jours.Clear();
    }

    public class VcWorkweek
    {
        private readonly Dictionary<DayOfWeek, VcWorkday> _jours = new Dictionary<DayOfWeek, VcWorkday>();

        internal VcWorkweek(string nom) { Name = nom; }

        internal string Name { get; }

        /// <summary>Gives the typical day to each weekday from one to the other (Monday = 1 ... Sunday = 7).</summary>
        public void AddWorkday(VcWorkday jour, VcWeekday de, VcWeekday a)
        {
            for (int j = (int)de; j <= (int)a; j++)
                _jours[(DayOfWeek)(j % 7)] = jour;
        }

        internal VcWorkday Jour(DayOfWeek jour) => _jours.TryGetValue(jour, out VcWorkday j) ? j : null;
        internal IEnumerable<VcWorkday> Jours => _jours.Values.Where(j => j != null);
    }

    public class VcWorkweekCollection
    {
        private readonly List<VcWorkweek> _semaines = new List<VcWorkweek>();

        public VcWorkweek CreateWorkweek(string nom)
        {
            var semaine = new VcWorkweek(nom);
            _semaines.RemoveAll(s => s.Name == nom);
            _semaines.Add(semaine);
            return semaine;
        }

        /// <summary>The typical week of that name, or null.</summary>
        public VcWorkweek WorkweekByName(string nom) => _semaines.FirstOrDefault(s => s.Name == nom);

        internal void Vider() => _semaines.Clear();
    }

    /// <summary>
    /// One thing added to a calendar: a working or non-working interval between two instants, a typical
    /// day over a range of days [from, to), or a typical week over the days from one date to another.
    /// </summary>
    public class VcInterval
    {
        internal VcInterval(VcCalendar calendrier, string nom, DateTime debut, DateTime fin, bool travail)
        {
            Calendar = calendrier;
            Name = nom;
            Debut = debut;
            Fin = fin;
            Travail = travail;
        }

        internal VcCalendar Calendar { get; }
        public string Name { get; }
        internal DateTime Debut { get; }
        internal DateTime Fin { get; }
        internal bool Travail { get; }
        internal VcWorkday Jour { get; set; }
        internal VcWorkweek Semaine { get; set; }
        /// <summary>Only named: no dates, so it decides nothing.</summary>
        internal bool Vide { get; set; }

        /// <summary>Whether this decides the instant, and how (working or not).</summary>
        internal bool? Decide(DateTime t)
        {
            if (Vide) return null;
            if (Semaine != null)
            {
                if (t.Date < Debut.Date || t.Date > Fin.Date) return null;
                return Semaine.Jour(t.DayOfWeek)?.EstTravail(t.TimeOfDay);
            }
            if (Jour != null)
            {
                bool dedans = Fin.Date > Debut.Date ? t.Date >= Debut.Date && t.Date < Fin.Date : t.Date == Debut.Date;
                return dedans ? Jour.EstTravail(t.TimeOfDay) : (bool?)null;
            }
            return t >= Debut && t < Fin ? Travail : (bool?)null;
        }
    }

    public class VcIntervalCollection
    {
        private readonly VcCalendar _calendrier;
        private readonly List<VcInterval> _intervalles = new List<VcInterval>();

        internal VcIntervalCollection(VcCalendar calendrier) { _calendrier = calendrier; }

        public int Count => _intervalles.Count;
        public VcInterval IntervalByIndex(int index) => _intervalles[index];

        /// <summary>Adds an interval known by its name only.</summary>
        public VcInterval Add(string nom) => Ajouter(new VcInterval(_calendrier, nom, DateTime.MinValue, DateTime.MinValue, true) { Vide = true });

        /// <summary>Removes the first interval of that name.</summary>
        public void Remove(string nom)
        {
            int i = _intervalles.FindIndex(x => x.Name == nom);
            if (i >= 0) _intervalles.RemoveAt(i);
        }

        /// <summary>Adds the interval last; an earlier one alike, which it hides for good, goes (a calendar loaded again does not grow).</summary>
        internal VcInterval Ajouter(VcInterval intervalle)
        {
            _intervalles.RemoveAll(x => !x.Vide && x.Debut == intervalle.Debut && x.Fin == intervalle.Fin && x.Travail == intervalle.Travail && x.Jour == intervalle.Jour && x.Semaine == intervalle.Semaine);
            _intervalles.Add(intervalle);
            return intervalle;
        }

        internal IReadOnlyList<VcInterval> Liste => _intervalles;
    }

    public class VcCalendarProfile
    {
        internal VcCalendarProfile(string nom) { Name = nom; }
        internal string Name { get; }
    }

    public class VcCalendarProfileCollection
    {
        private readonly List<VcCalendarProfile> _profils = new List<VcCalendarProfile>();

        internal VcCalendarProfileCollection(string nom) { _profils.Add(new VcCalendarProfile(nom)); }

        public VcCalendarProfile CalendarProfileByIndex(int index) => _profils[index];
    }

    public class VcCalendar
    {
        private const int MaxPas = 200000;
        private readonly VcGantt _gantt;
        private int _numero;

        internal VcCalendar(VcGantt gantt, string nom)
        {
            _gantt = gantt;
            Name = nom;
            IntervalCollection = new VcIntervalCollection(this);
            CalendarProfileCollection = new VcCalendarProfileCollection(nom);
        }

        public string Name { get; }
        public VcCalendarType Type { get; set; }
        public VcIntervalCollection IntervalCollection { get; }
        public VcCalendarProfileCollection CalendarProfileCollection { get; }

        private string NomSuivant() => Name + "_" + (++_numero);

        public void AddWorkInterval(DateTime debut, DateTime fin) => IntervalCollection.Ajouter(new VcInterval(this, NomSuivant(), debut, fin, true));
        public void AddNonWorkInterval(DateTime debut, DateTime fin) => IntervalCollection.Ajouter(new VcInterval(this, NomSuivant(), debut, fin, false));

        /// <summary>Gives the typical day to the days from the first date up to (not including) the second.</summary>
        public void AddWorkday(VcWorkday jour, DateTime de, DateTime a)
        {
            if (jour == null) return;
            IntervalCollection.Ajouter(new VcInterval(this, NomSuivant(), de, a, true) { Jour = jour });
        }

        /// <summary>Gives the typical week to the days from the first date to the second, both included.</summary>
        public void AddWorkweek(VcWorkweek semaine, DateTime de, DateTime a)
        {
            if (semaine == null) return;
            IntervalCollection.Ajouter(new VcInterval(this, NomSuivant(), de, a, true) { Semaine = semaine });
        }

        /// <summary>Shows the calendar's changes in the chart.</summary>
        public void Update() => _gantt.Invalidate();

        /// <summary>The interval that decides the instant (the last added that holds it), or null.</summary>
        internal VcInterval IntervalleA(DateTime t)
        {
            IReadOnlyList<VcInterval> liste = IntervalCollection.Liste;
            for (int i = liste.Count - 1; i >= 0; i--)
                if (liste[i].Decide(t) != null) return liste[i];
            return null;
        }

        /// <summary>Whether the instant is working: the last thing added that holds it decides; otherwise it works.</summary>
        public bool IsWorktime(DateTime t)
        {
            IReadOnlyList<VcInterval> liste = IntervalCollection.Liste;
            for (int i = liste.Count - 1; i >= 0; i--)
            {
                bool? travail = liste[i].Decide(t);
                if (travail != null) return travail.Value;
            }
            return true;
        }

        /// <summary>The instant itself when it is working, else the start of the next working time.</summary>
        public DateTime GetStartOfNextWorktime(DateTime t)
        {
            DateTime courant = t;
            for (int pas = 0; pas < MaxPas && !IsWorktime(courant); pas++)
            {
                DateTime suivant = FrontiereSuivante(courant);
                if (suivant == DateTime.MaxValue) break;
                courant = suivant;
            }
            return courant;
        }

        /// <summary>The instant itself when it is working, else the end of the last working time before it.</summary>
        public DateTime GetEndOfPreviousWorktime(DateTime t)
        {
            DateTime courant = t;
            if (IsWorktime(courant)) return courant;
            for (int pas = 0; pas < MaxPas; pas++)
            {
                DateTime precedent = FrontierePrecedente(courant);
                if (precedent == DateTime.MinValue || IsWorktime(precedent)) return courant;
                courant = precedent;
            }
            return courant;
        }

        /// <summary>The working minutes between two instants.</summary>
        public int CalcDuration(DateTime debut, DateTime fin)
        {
            double minutes = 0;
            DateTime courant = debut;
            for (int pas = 0; pas < MaxPas && courant < fin; pas++)
            {
                DateTime suivant = FrontiereSuivante(courant);
                if (suivant > fin) suivant = fin;
                if (IsWorktime(courant)) minutes += (suivant - courant).TotalMinutes;
                courant = suivant;
            }
            return (int)Math.Round(minutes);
        }

        /// <summary>The instant some working minutes after t, non-working time skipped.</summary>
        internal DateTime AjouterTravail(DateTime t, double minutes)
        {
            DateTime courant = t;
            for (int pas = 0; pas < MaxPas; pas++)
            {
                courant = GetStartOfNextWorktime(courant);
                DateTime suivant = FrontiereSuivante(courant);
                if (suivant == DateTime.MaxValue || (suivant - courant).TotalMinutes >= minutes) return VcGantt.Decaler(courant, minutes);
                minutes -= (suivant - courant).TotalMinutes;
                courant = suivant;
            }
            return courant;
        }

        /// <summary>The times of day at which some typical day of the calendar changes state, midnight included.</summary>
        private List<TimeSpan> HeuresFrontieres()
        {
            var jours = new HashSet<VcWorkday>();
            foreach (VcInterval i in IntervalCollection.Liste)
            {
                if (i.Jour != null) jours.Add(i.Jour);
                if (i.Semaine != null) jours.UnionWith(i.Semaine.Jours);
            }
            return jours.SelectMany(j => j.Frontieres).Append(TimeSpan.Zero).Distinct().ToList();
        }

        /// <summary>The first instant after t at which the working state may change.</summary>
        private DateTime FrontiereSuivante(DateTime t)
        {
            if (t.Date >= DateTime.MaxValue.Date) return DateTime.MaxValue;
            DateTime meilleure = t.Date.AddDays(1);
            foreach (TimeSpan h in HeuresFrontieres())
            {
                DateTime f = t.Date + h;
                if (f > t && f < meilleure) meilleure = f;
            }
            foreach (VcInterval i in IntervalCollection.Liste)
            {
                if (i.Vide || i.Jour != null || i.Semaine != null) continue;
                if (i.Debut > t && i.Debut < meilleure) meilleure = i.Debut;
                if (i.Fin > t && i.Fin < meilleure) meilleure = i.Fin;
            }
            return meilleure;
        }

        /// <summary>The last instant before t at which the working state may change.</summary>
        private DateTime FrontierePrecedente(DateTime t)
        {
            if (t <= DateTime.MinValue.AddDays(1)) return DateTime.MinValue;
            DateTime jour = t.TimeOfDay == TimeSpan.Zero ? t.Date.AddDays(-1) : t.Date;
            DateTime meilleure = jour;
            foreach (TimeSpan h in HeuresFrontieres())
            {
                DateTime f = jour + h;
                if (f < t && f > meilleure) meilleure = f;
            }
            foreach (VcInterval i in IntervalCollection.Liste)
            {
                if (i.Vide || i.Jour != null || i.Semaine != null) continue;
                if (i.Debut < t && i.Debut > meilleure) meilleure = i.Debut;
                if (i.Fin < t && i.Fin > meilleure) meilleure = i.Fin;
            }
            return meilleure;
        }
    }

    public class VcCalendarCollection
    {
        private readonly VcGantt _gantt;
        private readonly List<VcCalendar> _calendriers = new List<VcCalendar>();

        internal VcCalendarCollection(VcGantt gantt) { _gantt = gantt; }

        public int Count => _calendriers.Count;
        public VcCalendar CalendarByIndex(int index) => _calendriers[index];

        /// <summary>The calendar of that name, or null.</summary>
        public VcCalendar CalendarByName(string nom) => _calendriers.FirstOrDefault(c => c.Name == nom);

        public VcCalendar CreateCalendar(string nom)
        {
            var calendrier = new VcCalendar(_gantt, nom);
            _calendriers.RemoveAll(c => c.Name == nom);
            _calendriers.Add(calendrier);
            return calendrier;
        }

        internal void Vider() => _calendriers.Clear();
    }
}
