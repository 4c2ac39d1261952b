// Stand-in for the Gantt chart control NETRONIC.XGantt: written from the program's callers.
// Where things are and how they are drawn: the table of rows at the left, the time scale at the top,
// the calendar's non-working time shaded, each node a plain bar in its row, links as lines, date lines.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NETRONIC.XGantt
{
    public partial class VcGantt
    {
        internal const int LargeurTable = 160;
        internal const int HauteurEchelle = 40;
        internal const int HauteurLigne = 24;

        private HScrollBar _barreH;
        private VScrollBar _barreV;
        private ToolTip _infoBulle;
        private PrintDocument _document;
        /// <summary>While a page is drawn, the minutes of the time scale that the diagram's width shows (0: the view's).</summary>
        private double _minutesPage;

        private int HauteurBarreH => _barreH?.Height ?? 0;
        private int LargeurBarreV => _barreV?.Width ?? 0;

        /// <summary>The diagram: right of the table, under the scale, inside the scroll bars.</summary>
        internal Rectangle ZoneDiagramme => new Rectangle(LargeurTable, HauteurEchelle,
            Math.Max(1, ClientSize.Width - LargeurTable - LargeurBarreV), Math.Max(1, ClientSize.Height - HauteurEchelle - HauteurBarreH));

        private int LignesVisibles => Math.Max(1, ZoneDiagramme.Height / HauteurLigne);

        /// <summary>Pixels for one minute, from the active scale's unit width (hundredths of a millimetre, at 96 pixels an inch) and the zoom.</summary>
        private double PixelsParMinute
        {
            get
            {
                if (_minutesPage > 0) return ZoneDiagramme.Width / _minutesPage;
                VcTimeScaleSection section = TimeScaleCollection.Active?.get_Section(0);
                double largeur = section?.UnitWidth ?? 5280, minutes = section?.MinutesParUnite ?? 1440;
                return largeur * 96 / 2540 / minutes * _zoomFactor / 100.0;
            }
        }

        private DateTime FinVue => GetDate(ZoneDiagramme.Right);

        /// <summary>The calendar whose non-working time the active scale leaves out, when the scale is condensed.</summary>
        private VcCalendar CalendrierCondense => TimeScaleCollection.Active?.get_Section(0).NonWorkIntervalsCollapsed == true ? CalendrierEchelle : null;

        /// <summary>The date some minutes away, held within the dates a DateTime can take.</summary>
        internal static DateTime Decaler(DateTime date, double minutes)
        {
            double max = (DateTime.MaxValue - date).TotalMinutes, min = (DateTime.MinValue - date).TotalMinutes;
            return date.AddMinutes(Math.Max(min, Math.Min(max, minutes)));
        }

        /// <summary>Where the date is: its minutes from the view's start, the working ones alone after it on a condensed scale.</summary>
        internal int XDeDate(DateTime date)
        {
            VcCalendar condense = CalendrierCondense;
            double minutes = condense != null && date > _debutVue ? condense.CalcDuration(_debutVue, date) : (date - _debutVue).TotalMinutes;
            double x = LargeurTable + minutes * PixelsParMinute;
            return (int)Math.Max(-100000, Math.Min(100000, x));
        }

        /// <summary>The date under the point x of the control.</summary>
        public DateTime GetDate(int x)
        {
            double minutes = (x - LargeurTable) / PixelsParMinute;
            VcCalendar condense = CalendrierCondense;
            return condense != null && minutes > 0 ? condense.AjouterTravail(_debutVue, minutes) : Decaler(_debutVue, minutes);
        }

        private int YDeLigne(int ligne) => HauteurEchelle + (ligne - _premiereLigne) * HauteurLigne;

        internal int YDuNoeud(VcNode noeud)
        {
            int ligne = LigneDuNoeud(noeud);
            return ligne < 0 ? -1 : YDeLigne(ligne);
        }

        internal bool LigneVisible(VcNode noeud)
        {
            int ligne = LigneDuNoeud(noeud);
            return ligne >= _premiereLigne && ligne < _premiereLigne + LignesVisibles;
        }

        /// <summary>The first and last dates shown.</summary>
        public bool GetCurrentViewDates(ref DateTime debut, ref DateTime fin)
        {
            debut = _debutVue;
            fin = FinVue;
            return true;
        }

        /// <summary>The size of a part of the chart and where it starts: width, height, offset X and offset Y in pixels.</summary>
        public void GetViewComponentSize(VcComponentType composant, ref int largeur, ref int hauteur, ref int gauche, ref int haut)
        {
            // In this stub, only the scroll bar corner and the display area get their own
            // rectangle; every other component type gets the diagram's rectangle. The real
            // NETRONIC.XGantt gives each component its own size and offset.
            Rectangle r;
            switch (composant)
            {
                case VcComponentType.vcVsbCornerComponent:
                    r = new Rectangle(ClientSize.Width - LargeurBarreV, ClientSize.Height - HauteurBarreH, LargeurBarreV, HauteurBarreH);
                    break;
                case VcComponentType.eVcDisplayArea:
                    r = new Rectangle(0, 0, ClientSize.Width - LargeurBarreV, ClientSize.Height - HauteurBarreH);
                    break;
                default:
                    r = ZoneDiagramme;
                    break;
            }
            gauche = r.Left;
            haut = r.Top;
            largeur = r.Width;
            hauteur = r.Height;
        }

        /// <summary>Puts the view's first date there, within the time scale.</summary>
        private void PlacerVue(DateTime debut)
        {
            DateTime max = Decaler(_timeScaleEnd, -ZoneDiagramme.Width / PixelsParMinute);
            if (debut > max) debut = max;
            if (debut < _timeScaleStart) debut = _timeScaleStart;
            _debutVue = debut;
            MettreAJourBarres();
            Invalidate();
        }

        public void ScrollToDate(DateTime date, VcHorizontalAlignment alignement = VcHorizontalAlignment.Default, int decalage = 0)
        {
            double largeurMinutes = ZoneDiagramme.Width / PixelsParMinute;
            double marge = decalage / PixelsParMinute;
            switch ((int)alignement)
            {
                case 2:
                    PlacerVue(Decaler(date, -largeurMinutes / 2));
                    break;
                case 3:
                    PlacerVue(Decaler(date, -largeurMinutes + marge));
                    break;
                default:
                    PlacerVue(Decaler(date, -marge));
                    break;
            }
        }

        private void PlacerLigne(int ligne, VcVerticalAlignment alignement)
        {
            if (ligne < 0) return;
            int premiere = (int)alignement == 2 ? ligne - LignesVisibles / 2 : ligne;
            _premiereLigne = Math.Max(0, Math.Min(premiere, Math.Max(0, Lignes().Count - LignesVisibles)));
            MettreAJourBarres();
            Invalidate();
        }

        /// <summary>Scrolls the row of the node into view and its start to the left of the view.</summary>
        public void ScrollToNode(VcNode noeud, VcVerticalAlignment alignement = VcVerticalAlignment.eVcDefaultVertAlignment)
        {
            if (noeud == null) return;
            PlacerLigne(LigneDuNoeud(noeud), alignement);
            if (noeud.Debut < _debutVue || noeud.Debut > FinVue) ScrollToDate(noeud.Debut, VcHorizontalAlignment.Left, 20);
        }

        public void ScrollToGroupLine(VcGroup groupe, VcVerticalAlignment alignement = VcVerticalAlignment.eVcDefaultVertAlignment)
        {
            if (groupe != null) PlacerLigne(LigneDuGroupe(groupe), alignement);
        }

        // ---------------------------------------------------------------- finding what is at a point

        /// <summary>What is at the point: a node, a row's group, the time scale, non-working time, or nothing (false).</summary>
        public bool IdentifyObjectAt(int x, int y, ref object objet, ref VcObjectType type)
        {
            objet = null;
            type = VcObjectType.vcUndefinedObject;
            if (y < HauteurEchelle)
            {
                if (x < LargeurTable) return false;
                objet = TimeScaleCollection.Active;
                type = VcObjectType.Timeline;
                return true;
            }
            int ligne = _premiereLigne + (y - HauteurEchelle) / HauteurLigne;
            List<Ligne> lignes = Lignes();
            if (x < LargeurTable)
            {
                if (ligne >= lignes.Count || lignes[ligne].Groupe == null) return false;
                objet = lignes[ligne].Groupe;
                type = VcObjectType.Group;
                return true;
            }
            VcNode noeud = NoeudA(x, y);
            if (noeud != null)
            {
                objet = noeud;
                type = VcObjectType.Node;
                return true;
            }
            VcCalendar calendrier = CalendrierEchelle;
            if (calendrier != null && !calendrier.IsWorktime(GetDate(x)))
            {
                objet = TimeScaleCollection.Active?.get_Section(0).get_CalendarGrid(0);
                type = VcObjectType.Grid;
                return objet != null;
            }
            return false;
        }

        private Rectangle RectangleDuNoeud(VcNode noeud, int ligne)
        {
            int x1 = XDeDate(noeud.Debut), x2 = XDeDate(noeud.Fin);
            return new Rectangle(x1, YDeLigne(ligne) + 4, Math.Max(3, x2 - x1), HauteurLigne - 8);
        }

        internal VcNode NoeudA(int x, int y)
        {
            int ligne = _premiereLigne + (y - HauteurEchelle) / HauteurLigne;
            List<Ligne> lignes = Lignes();
            if (y < HauteurEchelle || ligne < 0 || ligne >= lignes.Count) return null;
            for (int i = lignes[ligne].Noeuds.Count - 1; i >= 0; i--)
            {
                VcNode n = lignes[ligne].Noeuds[i];
                Rectangle r = RectangleDuNoeud(n, ligne);
                r.Inflate(0, 2);
                if (r.Contains(x, y)) return n;
            }
            return null;
        }

        private Point? PointFin(VcNode n, bool fin)
        {
            int ligne = LigneDuNoeud(n);
            if (ligne < 0) return null;
            Rectangle r = RectangleDuNoeud(n, ligne);
            return new Point(fin ? r.Right : r.Left, r.Top + r.Height / 2);
        }

        /// <summary>The links whose line passes within 4 pixels of the point.</summary>
        internal List<VcLink> LiensA(int x, int y)
        {
            var trouves = new List<VcLink>();
            foreach (VcLink l in Liens())
            {
                if (l.PredecessorNode == null || l.SuccessorNode == null) continue;
                Point? a = PointFin(l.PredecessorNode, true), b = PointFin(l.SuccessorNode, false);
                if (a != null && b != null && Distance(new Point(x, y), a.Value, b.Value) <= 4) trouves.Add(l);
            }
            return trouves;
        }

        private static double Distance(Point p, Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, l2 = dx * dx + dy * dy;
            double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / l2));
            double px = a.X + t * dx - p.X, py = a.Y + t * dy - p.Y;
            return Math.Sqrt(px * px + py * py);
        }

        internal VcDateLine LigneDateA(int x, bool mobileSeulement)
        {
            return DateLineCollection.Lignes.FirstOrDefault(l => l.Visible && (l.Movable || !mobileSeulement) && Math.Abs(XDeDate(l.Date) - x) <= 3);
        }

        // ---------------------------------------------------------------- drawing

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Dessiner(e.Graphics, ClientRectangle);
        }

        /// <summary>The colour of a node's bar: the first layer that finds one, else steel blue.</summary>
        private Color CouleurDuNoeud(VcNode noeud)
        {
            foreach (VcLayer layer in LayerCollection.Layers)
            {
                Color? c = layer.Couleur(noeud);
                if (c != null && c.Value.A > 0) return c.Value;
            }
            return Color.SteelBlue;
        }

        /// <summary>The text of a node's bar: the field the "Tache" layer's format names, else the node's ID.</summary>
        private string TexteDuNoeud(VcNode noeud)
        {
            VcLayer tache = LayerCollection.Layers.FirstOrDefault(l => l.Name == "Tache");
            int champ = tache != null && tache.Format.FormatFieldCount > 0 ? tache.Format.get_FormatField(0).TextDataFieldIndex : -1;
            object valeur = champ >= 0 ? noeud.get_DataField(champ) : null;
            return valeur == null ? noeud.ID : Convert.ToString(valeur, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// In this stub, each node is drawn as one filled bar with a single text, coloured by the
        /// first layer that gives a colour. The real NETRONIC.XGantt draws nodes through the shapes
        /// and formats of all their layers.
        /// </summary>
        internal void Dessiner(Graphics g, Rectangle zone)
        {
            g.FillRectangle(Brushes.White, zone);
            Rectangle diagramme = ZoneDiagramme;
            List<Ligne> lignes = Lignes();
            using (var police = new Font(Font.FontFamily, 8f))
            using (var gras = new Font(Font.FontFamily, 8f, FontStyle.Bold))
            {
                DessinerNonTravail(g, diagramme);
                DessinerEchelle(g, diagramme, police);
                g.SetClip(new Rectangle(0, HauteurEchelle, zone.Width, diagramme.Height));
                for (int i = _premiereLigne; i < lignes.Count && YDeLigne(i) < diagramme.Bottom; i++)
                {
                    int y = YDeLigne(i);
                    VcGroup groupe = lignes[i].Groupe;
                    if (groupe != null)
                    {
                        Brush fond = groupe.Marked ? SystemBrushes.Highlight : groupe.GroupingLevel == 0 ? Brushes.Gainsboro : Brushes.WhiteSmoke;
                        g.FillRectangle(fond, 0, y, LargeurTable, HauteurLigne);
                        string nom = (groupe.Collapsed ? "+ " : "") + groupe.Name;
                        g.DrawString(nom, groupe.GroupingLevel == 0 ? gras : police, groupe.Marked ? SystemBrushes.HighlightText : Brushes.Black,
                            new RectangleF(4 + 12 * groupe.GroupingLevel, y + 5, LargeurTable - 6 - 12 * groupe.GroupingLevel, HauteurLigne - 6));
                    }
                    g.DrawLine(Pens.LightGray, 0, y + HauteurLigne - 1, diagramme.Right, y + HauteurLigne - 1);
                    g.SetClip(diagramme);
                    foreach (VcNode n in lignes[i].Noeuds)
                    {
                        Rectangle r = RectangleDuNoeud(n, i);
                        if (r.Right < diagramme.Left || r.Left > diagramme.Right) continue;
                        using (var pinceau = new SolidBrush(CouleurDuNoeud(n)))
                            g.FillRectangle(pinceau, r);
                        g.DrawRectangle(n.Marked ? new Pen(Color.Black, 2) : Pens.DimGray, r);
                        g.DrawString(TexteDuNoeud(n), police, Brushes.Black, new RectangleF(r.X + 2, r.Y + 2, Math.Max(1, r.Width - 2), r.Height - 2));
                    }
                    g.SetClip(new Rectangle(0, HauteurEchelle, zone.Width, diagramme.Height));
                }
                g.SetClip(diagramme);
                foreach (VcLink l in Liens())
                {
                    if (l.PredecessorNode == null || l.SuccessorNode == null) continue;
                    Point? a = PointFin(l.PredecessorNode, true), b = PointFin(l.SuccessorNode, false);
                    if (a != null && b != null) g.DrawLine(l == _lienChoisi ? Pens.Red : Pens.DarkSlateGray, a.Value, b.Value);
                }
                foreach (VcDateLine ligne in DateLineCollection.Lignes.Where(l => l.Visible))
                {
                    int x = XDeDate(ligne.Date);
                    g.DrawLine(Pens.Red, x, diagramme.Top, x, diagramme.Bottom);
                    if (!string.IsNullOrEmpty(ligne.Text)) g.DrawString(ligne.Text, police, Brushes.Red, x + 2, diagramme.Top + 2);
                }
                DessinerGlissement(g);
                g.ResetClip();
            }
            g.DrawLine(Pens.Gray, LargeurTable - 1, 0, LargeurTable - 1, zone.Height);
        }

        private void DessinerNonTravail(Graphics g, Rectangle diagramme)
        {
            VcCalendar calendrier = CalendrierEchelle;
            // A condensed scale shows no non-working time.
            if (calendrier == null || calendrier.IntervalCollection.Count == 0 || CalendrierCondense != null) return;
            VcCalendarGrid grille = TimeScaleCollection.Active?.get_Section(0).get_CalendarGrid(0);
            Color couleur = grille != null && !grille.BackgroundColor.IsEmpty ? Color.FromArgb(90, grille.BackgroundColor) : Color.FromArgb(60, Color.Gray);
            using (var pinceau = new SolidBrush(couleur))
            {
                for (int x = diagramme.Left; x < diagramme.Right; x += 2)
                    if (!calendrier.IsWorktime(GetDate(x))) g.FillRectangle(pinceau, x, diagramme.Top, 2, diagramme.Height);
            }
        }

        private static readonly VcTextEntryIndex[] Mois =
        {
            VcTextEntryIndex.VcTxtMonth_January, VcTextEntryIndex.VcTxtMonth_February, VcTextEntryIndex.VcTxtMonth_March, VcTextEntryIndex.VcTxtMonth_April,
            VcTextEntryIndex.VcTxtMonth_May, VcTextEntryIndex.VcTxtMonth_June, VcTextEntryIndex.VcTxtMonth_July, VcTextEntryIndex.VcTxtMonth_August,
            VcTextEntryIndex.VcTxtMonth_September, VcTextEntryIndex.VcTxtMonth_October, VcTextEntryIndex.VcTxtMonth_November, VcTextEntryIndex.VcTxtMonth_December
        };

        private static readonly VcTextEntryIndex[] MoisAutre =
        {
            VcTextEntryIndex.VcTXT_DATE_JANVIER, VcTextEntryIndex.VcTXT_DATE_FEVRIER, VcTextEntryIndex.VcTXT_DATE_MARS, VcTextEntryIndex.VcTXT_DATE_AVRIL,
            VcTextEntryIndex.VcTXT_DATE_MAI, VcTextEntryIndex.VcTXT_DATE_JUIN, VcTextEntryIndex.VcTXT_DATE_JUILLET, VcTextEntryIndex.VcTXT_DATE_AOUT,
            VcTextEntryIndex.VcTXT_DATE_SEPTEMBRE, VcTextEntryIndex.VcTXT_DATE_OCTOBRE, VcTextEntryIndex.VcTXT_DATE_NOVEMBRE, VcTextEntryIndex.VcTXT_DATE_DECEMBRE
        };

        private static readonly VcTextEntryIndex[] Jours =
        {
            VcTextEntryIndex.VcTxtWeekDay_Sunday, VcTextEntryIndex.VcTxtWeekDay_Monday, VcTextEntryIndex.VcTxtWeekDay_Tuesday, VcTextEntryIndex.VcTxtWeekDay_Wednesday,
            VcTextEntryIndex.VcTxtWeekDay_Thursday, VcTextEntryIndex.VcTxtWeekDay_Friday, VcTextEntryIndex.VcTxtWeekDay_Saturday
        };

        private static readonly VcTextEntryIndex[] JoursAutre =
        {
            VcTextEntryIndex.VcTXT_DATE_DIMANCHE, VcTextEntryIndex.VcTXT_DATE_LUNDI, VcTextEntryIndex.VcTXT_DATE_MARDI, VcTextEntryIndex.VcTXT_DATE_MERCREDI,
            VcTextEntryIndex.VcTXT_DATE_JEUDI, VcTextEntryIndex.VcTXT_DATE_VENDREDI, VcTextEntryIndex.VcTXT_DATE_SAMEDI
        };

        /// <summary>The unit of the upper band that holds the date, its end and its text: the day, written in the format of the active scale's upper ribbon when it has one, else the month.</summary>
        internal (DateTime Debut, DateTime Fin, string Texte) UniteBandeHaute(DateTime date)
        {
            string jour = TimeScaleCollection.Active?.get_Ribbon(0, 0).DateOutputFormat;
            if (!string.IsNullOrEmpty(jour)) return (date.Date, date.Date.AddDays(1), DateFormatee(date, jour));
            var mois = new DateTime(date.Year, date.Month, 1);
            return (mois, mois.AddMonths(1), Texte(Mois[date.Month - 1], MoisAutre[date.Month - 1], CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(date.Month)) + " " + date.Year);
        }

        /// <summary>The date in the chart's date codes: TD the day's name, TW the week's, WW the week's number, DD, MM, YYYY (YY) the day, month and year.</summary>
        private string DateFormatee(DateTime date, string format)
        {
            return Regex.Replace(format, "TD|TW|WW|DD|MM|YYYY|YY", c =>
                c.Value == "TD" ? Texte(Jours[(int)date.DayOfWeek], JoursAutre[(int)date.DayOfWeek], CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(date.DayOfWeek))
                : c.Value == "TW" ? Texte(VcTextEntryIndex.VcTxtMenuChart_Days, VcTextEntryIndex.VcTXT_DATE_WK1, "S")
                : c.Value == "WW" ? CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday).ToString("00")
                : date.ToString(c.Value == "DD" ? "dd" : c.Value == "MM" ? "MM" : c.Value == "YYYY" ? "yyyy" : "yy", CultureInfo.InvariantCulture));
        }

        /// <summary>The scale: days or months on the upper band; hours, days or weeks on the lower one, after the zoom.</summary>
        private void DessinerEchelle(Graphics g, Rectangle diagramme, Font police)
        {
            g.FillRectangle(Brushes.Lavender, diagramme.Left, 0, diagramme.Width, HauteurEchelle);
            g.SetClip(new Rectangle(diagramme.Left, 0, diagramme.Width, HauteurEchelle));
            DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
            DateTime fin = FinVue;
            for (var u = UniteBandeHaute(_debutVue); u.Debut < fin; u = UniteBandeHaute(u.Fin))
            {
                int x = XDeDate(u.Debut), gauche = Math.Max(x, diagramme.Left) + 2;
                g.DrawLine(Pens.Gray, x, 0, x, HauteurEchelle);
                g.DrawString(u.Texte, police, Brushes.Black, new RectangleF(gauche, 2, Math.Max(1, XDeDate(u.Fin) - gauche), HauteurEchelle / 2 - 2));
            }
            double pixelsParJour = PixelsParMinute * 1440;
            double pasMinutes = pixelsParJour >= 480 ? 60 : pixelsParJour >= 24 ? 1440 : 10080;
            DateTime t = pasMinutes == 10080 ? _debutVue.Date.AddDays(-(((int)_debutVue.DayOfWeek + 6) % 7)) : _debutVue.Date;
            for (; t < fin; t = t.AddMinutes(pasMinutes))
            {
                int x = XDeDate(t);
                g.DrawLine(Pens.Silver, x, HauteurEchelle / 2, x, HauteurEchelle);
                string texte = pasMinutes == 60 ? t.ToString("HH", CultureInfo.CurrentCulture)
                    : pasMinutes == 1440 ? Texte(Jours[(int)t.DayOfWeek], JoursAutre[(int)t.DayOfWeek], format.GetAbbreviatedDayName(t.DayOfWeek)).Substring(0, 1) + t.Day
                    : Texte(VcTextEntryIndex.VcTxtMenuChart_Days, VcTextEntryIndex.VcTXT_DATE_WK1, "S") + CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(t, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                if (XDeDate(t.AddMinutes(pasMinutes)) - x >= 14) g.DrawString(texte, police, Brushes.Black, x + 1, HauteurEchelle / 2 + 2);
            }
            g.ResetClip();
            g.DrawLine(Pens.Gray, 0, HauteurEchelle - 1, ClientSize.Width, HauteurEchelle - 1);
        }

        /// <summary>The whole time scale in small, for the overview window.</summary>
        internal void DessinerApercu(Graphics g, Rectangle zone)
        {
            g.FillRectangle(Brushes.White, zone);
            List<Ligne> lignes = Lignes();
            double minutes = Math.Max(1, (_timeScaleEnd - _timeScaleStart).TotalMinutes);
            float hauteur = lignes.Count == 0 ? 1 : Math.Max(1f, (float)zone.Height / lignes.Count);
            for (int i = 0; i < lignes.Count; i++)
                foreach (VcNode n in lignes[i].Noeuds)
                {
                    float x1 = (float)((n.Debut - _timeScaleStart).TotalMinutes / minutes * zone.Width);
                    float x2 = (float)((n.Fin - _timeScaleStart).TotalMinutes / minutes * zone.Width);
                    using (var pinceau = new SolidBrush(CouleurDuNoeud(n)))
                        g.FillRectangle(pinceau, x1, i * hauteur, Math.Max(1, x2 - x1), Math.Max(1, hauteur - 1));
                }
            float v1 = (float)((_debutVue - _timeScaleStart).TotalMinutes / minutes * zone.Width);
            float v2 = (float)((FinVue - _timeScaleStart).TotalMinutes / minutes * zone.Width);
            g.DrawRectangle(Pens.Red, v1, 0, Math.Max(1, v2 - v1), zone.Height - 1);
        }

        internal DateTime DateApercu(int x, int largeur) =>
            _timeScaleStart.AddMinutes((_timeScaleEnd - _timeScaleStart).TotalMinutes * x / Math.Max(1, largeur));

        internal void SignalerFermetureApercu() => VcWorldViewClosed?.Invoke(this, new VcWorldViewClosedEventArgs());
    }
}
