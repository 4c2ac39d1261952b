// Stand-in for the chart library System.Windows.Forms.DataVisualization.Charting (Mono's build of it is an
// empty shell that throws on every area, series and point): written from the program's callers (004 CtlChart,
// frmHistogrammeCharge, frmOrdonnancementV3, frmOrdonnancementBPv3). This file: the Chart control. Its areas
// stand one above the other, each with its axes scaled from its series (or from the Minimum, Maximum and
// Interval given), their labels written into the axes' CustomLabels before the Customize event is raised;
// columns (side by side or stacked; bars are drawn as columns), lines, areas, points and pies are drawn
// plainly, with point labels, annotations anchored to points, titles and legends. HitTest finds the point
// under the mouse, SaveImage and Printing draw the same picture elsewhere.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] PaletteDefaut = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Firebrick, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.Gray };

        /// <summary>What one drawing placed where: the zones of the points, and where each point's anchor stands.</summary>
        internal class Disposition
        {
            public readonly List<Tuple<GraphicsPath, Series, int>> Zones = new List<Tuple<GraphicsPath, Series, int>>();
            public readonly Dictionary<DataPoint, PointF> Ancres = new Dictionary<DataPoint, PointF>();
            public readonly List<RectangleF> Traces = new List<RectangleF>();
        }

        private int _intInitialisation;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this, "ChartArea");
            Legends = new ChartNamedElementCollection<Legend>(this, "Legend");
            Series = new ChartNamedElementCollection<Series>(this, "Series");
            Titles = new ChartNamedElementCollection<Title>(this, "Title");
            Annotations = new ChartNamedElementCollection<Annotation>(this, "Annotation");
            Printing = new PrintingManager(this);
            DataManipulator = new DataManipulator();
            BackColor = Color.White;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Title> Titles { get; }
        public ChartNamedElementCollection<Annotation> Annotations { get; }
        public Color[] PaletteCustomColors { get; set; } = new Color[0];
        public ChartColorPalette Palette { get; set; }
        public PrintingManager Printing { get; }
        public DataManipulator DataManipulator { get; }

        /// <summary>Raised at each drawing once the axes' labels are written, before anything is drawn.</summary>
        public event EventHandler Customize;

        public void BeginInit() { _intInitialisation++; }
        public void EndInit() { _intInitialisation = Math.Max(0, _intInitialisation - 1); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_intInitialisation == 0)
                Dessiner(e.Graphics, ClientRectangle);
        }

        public void SaveImage(Stream imageStream, ImageFormat format)
        {
            using (var oImage = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(oImage))
                    Dessiner(g, new Rectangle(0, 0, oImage.Width, oImage.Height));
                oImage.Save(imageStream, format);
            }
        }

        public HitTestResult HitTest(int x, int y)
        {
            var oResultat = new HitTestResult();
            Disposition oDisposition;
            using (var oImage = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            using (Graphics g = Graphics.FromImage(oImage))
                oDisposition = Dessiner(g, new Rectangle(0, 0, oImage.Width, oImage.Height));
            // Only data points and the plotting area are found here; any other spot gives the
            // result as first built. The library also reports axes, legend items, titles,
            // annotations and other elements. Each call redraws the whole chart into a scratch
            // bitmap to learn where things went.
            var oZone = oDisposition.Zones.LastOrDefault(z => z.Item1.IsVisible(x, y));
            if (oZone != null)
            {
                oResultat.ChartElementType = ChartElementType.DataPoint;
                oResultat.Series = oZone.Item2;
                oResultat.PointIndex = oZone.Item3;
            }
            else if (oDisposition.Traces.Any(r => r.Contains(x, y)))
            {
                oResultat.ChartElementType = ChartElementType.PlottingArea;
            }
            return oResultat;
        }

        internal Color CouleurSerie(Series p_oSerie)
        {
            if (!p_oSerie.Color.IsEmpty)
                return p_oSerie.Color;
            // Only PaletteDefaut or PaletteCustomColors are ever used. Setting Palette to one of
            // the library's named palettes changes nothing here, whereas the library colors series
            // from that palette.
            Color[] aCouleurs = Palette == ChartColorPalette.None && PaletteCustomColors.Length > 0 ? PaletteCustomColors : PaletteDefaut;
            return aCouleurs[Math.Max(0, Series.IndexOf(p_oSerie)) % aCouleurs.Length];
        }

        private IEnumerable<Series> SeriesDe(ChartArea p_oArea)
        {
            return Series.Where(s => s.ChartArea == p_oArea.Name || (string.IsNullOrEmpty(s.ChartArea) && ChartAreas.IndexOf(p_oArea) == 0));
        }

        /// <summary>
        /// Bar, Pyramid and Funnel count as columns, so they are drawn as vertical columns on the
        /// axes. The library draws Bar horizontally, with X along the vertical axis, and draws
        /// Pyramid and Funnel as funnel shapes without axes.
        /// </summary>
        private static bool EstColonne(SeriesChartType t) => t == SeriesChartType.Column || t == SeriesChartType.Bar || EstEmpile(t) && !EstSurface(t)
                                                             || t == SeriesChartType.Pyramid || t == SeriesChartType.Funnel;
        private static bool EstEmpile(SeriesChartType t) => t.ToString().StartsWith("Stacked", StringComparison.Ordinal);
        private static bool Est100(SeriesChartType t) => t.ToString().EndsWith("100", StringComparison.Ordinal);
        private static bool EstSurface(SeriesChartType t) => t.ToString().EndsWith("Area", StringComparison.Ordinal) || t == SeriesChartType.StackedArea100;
        private static bool EstSecteur(SeriesChartType t) => t == SeriesChartType.Pie || t == SeriesChartType.Doughnut;

        /// <summary>The value each point of each series stands at, and the value it starts from: a stacked series stands on those before it.</summary>
        private static Dictionary<DataPoint, Tuple<double, double>> Hauteurs(List<Series> p_aSeries)
        {
            var aHauteurs = new Dictionary<DataPoint, Tuple<double, double>>();
            var aPositifs = new Dictionary<string, double>();
            var aNegatifs = new Dictionary<string, double>();
            var aTotaux = new Dictionary<string, double>();
            foreach (Series s in p_aSeries.Where(s => EstEmpile(s.ChartType)))
                foreach (DataPoint p in s.Points)
                {
                    string sCle = (EstSurface(s.ChartType) ? "A" : "C") + p.XValue;
                    aTotaux[sCle] = (aTotaux.TryGetValue(sCle, out double t) ? t : 0) + Math.Abs(p.YValues[0]);
                }
            foreach (Series s in p_aSeries)
                foreach (DataPoint p in s.Points)
                {
                    double y = p.YValues[0];
                    if (!EstEmpile(s.ChartType))
                    {
                        aHauteurs[p] = Tuple.Create(0d, y);
                        continue;
                    }
                    string sCle = (EstSurface(s.ChartType) ? "A" : "C") + p.XValue;
                    if (Est100(s.ChartType))
                        y = aTotaux[sCle] == 0 ? 0 : y / aTotaux[sCle] * 100;
                    var aPile = y >= 0 ? aPositifs : aNegatifs;
                    double dblBase = aPile.TryGetValue(sCle, out double b) ? b : 0;
                    aPile[sCle] = dblBase + y;
                    aHauteurs[p] = Tuple.Create(dblBase, dblBase + y);
                }
            return aHauteurs;
        }

        /// <summary>A round step that cuts the range in about p_intParts.</summary>
        private static double Pas(double p_dblEtendue, int p_intParts)
        {
            if (p_dblEtendue <= 0 || double.IsNaN(p_dblEtendue))
                return 1;
            double dblBrut = p_dblEtendue / p_intParts;
            double dblPuissance = Math.Pow(10, Math.Floor(Math.Log10(dblBrut)));
            double dblRapport = dblBrut / dblPuissance;
            return (dblRapport <= 1 ? 1 : dblRapport <= 2 ? 2 : dblRapport <= 5 ? 5 : 10) * dblPuissance;
        }

        /// <summary>Works out the axis's scale where none is given, and writes its labels (every step, or the categories' names).</summary>
        private static void Echelle(Axis p_oAxe, double p_dblMin, double p_dblMax, bool p_blnZero, bool p_blnCategories, bool p_blnDate, Dictionary<double, string> p_aCategories)
        {
            if (p_blnCategories)
            {
                p_oAxe.MinimumCalcule = p_dblMin - 1;
                p_oAxe.MaximumCalcule = p_dblMax + 1;
                p_oAxe.IntervalleCalcule = 1;
            }
            else
            {
                if (p_blnZero)
                {
                    p_dblMin = Math.Min(0, p_dblMin);
                    p_dblMax = Math.Max(0, p_dblMax);
                }
                if (p_dblMax <= p_dblMin)
                    p_dblMax = p_dblMin + 1;
                double dblPas = Pas((p_oAxe.MaximumDonne ? p_oAxe.Maximum : p_dblMax) - (p_oAxe.MinimumDonne ? p_oAxe.Minimum : p_dblMin), 5);
                p_oAxe.IntervalleCalcule = dblPas;
                p_oAxe.MinimumCalcule = Math.Floor(p_dblMin / dblPas) * dblPas;
                p_oAxe.MaximumCalcule = Math.Ceiling(p_dblMax / dblPas) * dblPas;
            }

            foreach (CustomLabel oAncien in p_oAxe.CustomLabels.Where(l => l.Automatique).ToList())
                p_oAxe.CustomLabels.Remove(oAncien);
            if (p_oAxe.CustomLabels.Count > 0)
                return;
            double dblMin = p_oAxe.Minimum, dblMax = p_oAxe.Maximum, dblIntervalle = p_oAxe.Intervalle;
            if (dblMax <= dblMin || dblIntervalle <= 0 || (dblMax - dblMin) / dblIntervalle > 500)
                return;
            for (int i = 0; dblMin + i * dblIntervalle <= dblMax + dblIntervalle / 1000; i++)
            {
                double v = Math.Round(dblMin + i * dblIntervalle, 10);
                string sTexte;
                if (p_aCategories != null)
                {
                    if (!p_aCategories.TryGetValue(v, out sTexte))
                        continue;
                }
                else if (p_blnDate)
                {
                    sTexte = DateTime.FromOADate(v).ToString(string.IsNullOrEmpty(p_oAxe.LabelStyle.Format) ? "d" : p_oAxe.LabelStyle.Format);
                }
                else
                {
                    sTexte = v.ToString(p_oAxe.LabelStyle.Format);
                }
                p_oAxe.CustomLabels.Add(new CustomLabel { Text = sTexte, Position = v, Automatique = true });
            }
        }

        private void EchelleAxes(ChartArea p_oArea, List<Series> p_aSeries, Dictionary<DataPoint, Tuple<double, double>> p_aHauteurs)
        {
            var aPoints = p_aSeries.SelectMany(s => s.Points.Cast<DataPoint>()).ToList();
            var aCategories = new Dictionary<double, string>();
            foreach (DataPoint p in aPoints.Where(p => !string.IsNullOrEmpty(p.AxisLabel)))
                if (!aCategories.ContainsKey(p.XValue))
                    aCategories[p.XValue] = p.AxisLabel;
            bool blnColonnes = p_aSeries.Any(s => EstColonne(s.ChartType));
            bool blnDateX = p_aSeries.Any(s => s.XValueType == ChartValueType.DateTime);
            double dblMinX = aPoints.Count == 0 ? 0 : aPoints.Min(p => p.XValue);
            double dblMaxX = aPoints.Count == 0 ? 1 : aPoints.Max(p => p.XValue);
            Echelle(p_oArea.AxisX, dblMinX, dblMaxX, false, blnColonnes || aCategories.Count > 0, blnDateX, aCategories.Count > 0 ? aCategories : null);

            foreach (AxisType eType in new[] { AxisType.Primary, AxisType.Secondary })
            {
                var aSeries = p_aSeries.Where(s => s.YAxisType == eType).ToList();
                var aValeurs = aSeries.SelectMany(s => s.Points.Cast<DataPoint>()).SelectMany(p => new[] { p_aHauteurs[p].Item1, p_aHauteurs[p].Item2 }).ToList();
                bool blnDate = aSeries.Count > 0 && aSeries.All(s => s.YValueType == ChartValueType.DateTime);
                Axis oAxe = eType == AxisType.Primary ? p_oArea.AxisY : p_oArea.AxisY2;
                Echelle(oAxe, aValeurs.Count == 0 ? 0 : aValeurs.Min(), aValeurs.Count == 0 ? 1 : aValeurs.Max(), !blnDate, false, blnDate, null);
            }
        }

        private static void Fond(Graphics g, RectangleF r, Color p_Couleur, Color p_Seconde, GradientStyle p_eStyle)
        {
            if (p_Couleur.IsEmpty || p_Couleur.A == 0 || r.Width <= 0 || r.Height <= 0)
                return;
            if (p_eStyle == GradientStyle.None || p_Seconde.IsEmpty)
            {
                using (var oPinceau = new SolidBrush(p_Couleur))
                    g.FillRectangle(oPinceau, r);
                return;
            }
            using (var oPinceau = new LinearGradientBrush(r, p_Couleur, p_Seconde, p_eStyle == GradientStyle.TopBottom ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
                g.FillRectangle(oPinceau, r);
        }

        private float Titre(Graphics g, Title t, float x, float y, float p_fltLargeur)
        {
            SizeF oTaille = g.MeasureString(t.Text, t.Font, (int)Math.Max(1, p_fltLargeur));
            var r = new RectangleF(x, y, p_fltLargeur, oTaille.Height + 4);
            Fond(g, r, t.BackColor, t.BackSecondaryColor, t.BackGradientStyle);
            using (var oFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(t.Text, t.Font, Brushes.Black, r, oFormat);
            return r.Height;
        }

        private void Legende(Graphics g, Legend l, RectangleF r)
        {
            var aEntrees = new List<Tuple<string, Color>>();
            foreach (Series s in Series)
            {
                if (EstSecteur(s.ChartType))
                    aEntrees.AddRange(s.Points.Select((p, i) => Tuple.Create(p.AxisLabel, p.Color.IsEmpty ? PaletteDefaut[i % PaletteDefaut.Length] : p.Color)));
                else
                    aEntrees.Add(Tuple.Create(string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText, CouleurSerie(s)));
            }
            g.FillRectangle(Brushes.White, r);
            if (!l.BorderColor.IsEmpty && l.BorderWidth > 0)
                using (var oCrayon = new Pen(l.BorderColor, l.BorderWidth))
                    g.DrawRectangle(oCrayon, r.X, r.Y, r.Width, r.Height);
            float x = r.X + 4, y = r.Y + 3;
            foreach (var e in aEntrees)
            {
                float w = g.MeasureString(e.Item1, Font).Width + 20;
                if (x + w > r.Right && x > r.X + 4)
                {
                    x = r.X + 4;
                    y += Font.Height + 2;
                }
                using (var oPinceau = new SolidBrush(e.Item2))
                    g.FillRectangle(oPinceau, x, y + 2, 12, Font.Height - 4);
                g.DrawString(e.Item1, Font, Brushes.Black, x + 15, y);
                x += w + 6;
            }
        }

        /// <summary>Draws the whole chart into p_Cadre, and tells where each point went.</summary>
        internal Disposition Dessiner(Graphics g, Rectangle p_Cadre)
        {
            var oDisposition = new Disposition();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Fond(g, p_Cadre, BackColor, Color.Empty, GradientStyle.None);

            var aSeriesParArea = ChartAreas.ToDictionary(a => a, a => SeriesDe(a).ToList());
            var aHauteurs = aSeriesParArea.ToDictionary(a => a.Key, a => Hauteurs(a.Value));
            foreach (ChartArea a in ChartAreas)
                EchelleAxes(a, aSeriesParArea[a], aHauteurs[a]);
            Customize?.Invoke(this, EventArgs.Empty);

            float y = p_Cadre.Top;
            // Title Docking and Alignment are not read. Every title is stacked at the top and
            // centered across the full width, where the library can dock a title on any side.
            foreach (Title t in Titles.Where(t => ChartAreas[t.DockedToChartArea] == null && !string.IsNullOrEmpty(t.Text)))
                y += Titre(g, t, p_Cadre.Left, y, p_Cadre.Width);

            float fltHauteur = ChartAreas.Count == 0 ? 0 : (p_Cadre.Bottom - y) / ChartAreas.Count;
            foreach (ChartArea a in ChartAreas)
            {
                float yArea = y;
                foreach (Title t in Titles.Where(t => t.DockedToChartArea == a.Name && !string.IsNullOrEmpty(t.Text)))
                    yArea += Titre(g, t, p_Cadre.Left, yArea, p_Cadre.Width);
                // Legend Docking and Alignment are not read. Each legend without a Position is
                // drawn as one strip across the top of its area, where the library docks legends
                // at the right by default.
                foreach (Legend l in Legends.Where(l => l.Position == null && (l.DockedToChartArea == a.Name || ChartAreas[l.DockedToChartArea] == null && a == ChartAreas[0])))
                {
                    Legende(g, l, new RectangleF(p_Cadre.Left + 4, yArea, p_Cadre.Width - 8, Font.Height + 6));
                    yArea += Font.Height + 8;
                }
                DessinerArea(g, a, aSeriesParArea[a], aHauteurs[a], new RectangleF(p_Cadre.Left, yArea, p_Cadre.Width, y + fltHauteur - yArea), oDisposition);
                y += fltHauteur;
            }

            foreach (Legend l in Legends.Where(l => l.Position != null))
                Legende(g, l, new RectangleF(p_Cadre.Left + l.Position.X * p_Cadre.Width / 100, p_Cadre.Top + l.Position.Y * p_Cadre.Height / 100, l.Position.Width * p_Cadre.Width / 100, l.Position.Height * p_Cadre.Height / 100));

            // Only annotations anchored to a data point that was drawn appear here. Annotations
            // placed by X and Y, by AnchorX and AnchorY or against another annotation are not
            // drawn, unlike in the library. Each one is drawn as plain text on its back color,
            // whatever its annotation class.
            foreach (Annotation n in Annotations.Where(n => n.AnchorDataPoint != null && oDisposition.Ancres.ContainsKey(n.AnchorDataPoint)))
            {
                PointF oAncre = oDisposition.Ancres[n.AnchorDataPoint];
                SizeF oTaille = g.MeasureString(n.Text, Font);
                var r = new RectangleF(oAncre.X - oTaille.Width / 2, oAncre.Y - oTaille.Height - (float)(n.AnchorOffsetY * p_Cadre.Height / 100), oTaille.Width, oTaille.Height);
                Fond(g, r, n.BackColor, Color.Empty, GradientStyle.None);
                g.DrawString(n.Text, Font, Brushes.Black, r.Location);
            }
            return oDisposition;
        }

        private void DessinerArea(Graphics g, ChartArea a, List<Series> p_aSeries, Dictionary<DataPoint, Tuple<double, double>> p_aHauteurs, RectangleF r, Disposition p_oDisposition)
        {
            if (r.Height < 20 || r.Width < 20)
                return;
            Series oSecteurs = p_aSeries.FirstOrDefault(s => EstSecteur(s.ChartType));
            if (oSecteurs != null)
            {
                DessinerSecteurs(g, oSecteurs, r, p_oDisposition);
                return;
            }

            bool blnY2 = p_aSeries.Any(s => s.YAxisType == AxisType.Secondary);
            float fltLargeurY = Math.Max(30, a.AxisY.CustomLabels.Select(l => g.MeasureString(l.Text, Font).Width).DefaultIfEmpty(0).Max() + 8) + (string.IsNullOrEmpty(a.AxisY.Title) ? 0 : a.AxisY.TitleFont.Height + 4);
            float fltLargeurY2 = !blnY2 ? 10 : Math.Max(30, a.AxisY2.CustomLabels.Select(l => g.MeasureString(l.Text, Font).Width).DefaultIfEmpty(0).Max() + 8) + (string.IsNullOrEmpty(a.AxisY2.Title) ? 0 : a.AxisY2.TitleFont.Height + 4);
            double dblAngle = Math.Abs(a.AxisX.LabelStyle.Angle) * Math.PI / 180;
            float fltLargeurEtiquetteX = a.AxisX.CustomLabels.Select(l => g.MeasureString(l.Text, Font).Width).DefaultIfEmpty(0).Max();
            float fltHauteurX = (float)(fltLargeurEtiquetteX * Math.Sin(dblAngle) + Font.Height * Math.Cos(dblAngle)) + 6 + (string.IsNullOrEmpty(a.AxisX.Title) ? 0 : a.AxisX.TitleFont.Height + 4);
            var oTrace = new RectangleF(r.Left + fltLargeurY, r.Top + 6, r.Width - fltLargeurY - fltLargeurY2, r.Height - 6 - Math.Min(fltHauteurX, r.Height / 2));
            if (oTrace.Width < 10 || oTrace.Height < 10)
                return;
            p_oDisposition.Traces.Add(oTrace);
            Fond(g, oTrace, a.BackColor, a.BackSecondaryColor, a.BackGradientStyle);

            Func<double, float> fX = v => oTrace.Left + (float)((v - a.AxisX.Minimum) / Math.Max(1e-9, a.AxisX.Maximum - a.AxisX.Minimum) * oTrace.Width);
            Func<Axis, double, float> fY = (axe, v) => oTrace.Bottom - (float)((Math.Max(axe.Minimum, Math.Min(axe.Maximum, v)) - axe.Minimum) / Math.Max(1e-9, axe.Maximum - axe.Minimum) * oTrace.Height);

            // grilles, axes et étiquettes
            using (var oGrille = new Pen(Color.Gray) { DashStyle = a.AxisY.MajorGrid.LineDashStyle == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid })
            {
                foreach (CustomLabel l in a.AxisY.CustomLabels)
                {
                    float yl = fY(a.AxisY, l.Position);
                    if (a.AxisY.MajorGrid.Enabled)
                        g.DrawLine(oGrille, oTrace.Left, yl, oTrace.Right, yl);
                    SizeF s = g.MeasureString(l.Text, Font);
                    g.DrawString(l.Text, Font, Brushes.Black, oTrace.Left - s.Width - 3, yl - s.Height / 2);
                }
                foreach (CustomLabel l in a.AxisY2.CustomLabels.Where(l => blnY2))
                {
                    float yl = fY(a.AxisY2, l.Position);
                    g.DrawString(l.Text, Font, Brushes.Black, oTrace.Right + 3, yl - Font.Height / 2f);
                }
                foreach (CustomLabel l in a.AxisX.CustomLabels)
                {
                    float xl = fX(l.Position);
                    if (a.AxisX.MajorGrid.Enabled)
                        g.DrawLine(oGrille, xl, oTrace.Top, xl, oTrace.Bottom);
                    GraphicsState oEtat = g.Save();
                    g.TranslateTransform(xl, oTrace.Bottom + 3);
                    g.RotateTransform(a.AxisX.LabelStyle.Angle);
                    SizeF s = g.MeasureString(l.Text, Font);
                    g.DrawString(l.Text, Font, Brushes.Black, a.AxisX.LabelStyle.Angle < 0 ? -s.Width : a.AxisX.LabelStyle.Angle > 0 ? 0 : -s.Width / 2, 0);
                    g.Restore(oEtat);
                }
            }
            g.DrawLine(Pens.Black, oTrace.Left, oTrace.Bottom, oTrace.Right, oTrace.Bottom);
            g.DrawLine(Pens.Black, oTrace.Left, oTrace.Top, oTrace.Left, oTrace.Bottom);
            if (blnY2)
                g.DrawLine(Pens.Black, oTrace.Right, oTrace.Top, oTrace.Right, oTrace.Bottom);
            using (var oFormat = new StringFormat { Alignment = StringAlignment.Center })
            {
                if (!string.IsNullOrEmpty(a.AxisX.Title))
                    using (var oPinceau = new SolidBrush(a.AxisX.TitleForeColor))
                        g.DrawString(a.AxisX.Title, a.AxisX.TitleFont, oPinceau, new RectangleF(oTrace.Left, r.Bottom - a.AxisX.TitleFont.Height - 2, oTrace.Width, a.AxisX.TitleFont.Height + 2), oFormat);
                foreach (var oAxe in new[] { Tuple.Create(a.AxisY, r.Left + 2, -90f), Tuple.Create(a.AxisY2, r.Right - 2, 90f) })
                {
                    if (string.IsNullOrEmpty(oAxe.Item1.Title) || (oAxe.Item1 == a.AxisY2 && !blnY2))
                        continue;
                    GraphicsState oEtat = g.Save();
                    g.TranslateTransform(oAxe.Item2, oTrace.Top + oTrace.Height / 2);
                    g.RotateTransform(oAxe.Item3);
                    using (var oPinceau = new SolidBrush(oAxe.Item1.TitleForeColor))
                        g.DrawString(oAxe.Item1.Title, oAxe.Item1.TitleFont, oPinceau, new RectangleF(-oTrace.Height / 2, 0, oTrace.Height, oAxe.Item1.TitleFont.Height + 2), oFormat);
                    g.Restore(oEtat);
                }
            }

            // séries : colonnes, surfaces, lignes et points
            float fltUnite = oTrace.Width / (float)Math.Max(1e-9, a.AxisX.Maximum - a.AxisX.Minimum);
            var aCoteACote = p_aSeries.Where(s => (s.ChartType == SeriesChartType.Column || s.ChartType == SeriesChartType.Bar) && s["DrawSideBySide"] != "false").ToList();
            g.SetClip(oTrace);
            foreach (Series s in p_aSeries.OrderBy(s => EstColonne(s.ChartType) || EstSurface(s.ChartType) ? 0 : 1))
            {
                Axis oAxeY = s.YAxisType == AxisType.Secondary ? a.AxisY2 : a.AxisY;
                Color oCouleur = CouleurSerie(s);
                var aPoints = s.Points.Select((p, i) => new { p, i, x = fX(p.XValue), y0 = fY(oAxeY, p_aHauteurs[p].Item1), y1 = fY(oAxeY, p_aHauteurs[p].Item2) }).ToList();
                if (EstColonne(s.ChartType))
                {
                    float fltLargeur = fltUnite * (float)s.Propriete("PointWidth", 0.8);
                    float fltDecalage = 0;
                    if (aCoteACote.Count > 1 && aCoteACote.Contains(s))
                    {
                        fltLargeur /= aCoteACote.Count;
                        fltDecalage = (aCoteACote.IndexOf(s) - (aCoteACote.Count - 1) / 2f) * fltLargeur;
                    }
                    foreach (var o in aPoints)
                    {
                        var oRect = new RectangleF(o.x + fltDecalage - fltLargeur / 2, Math.Min(o.y0, o.y1), fltLargeur, Math.Abs(o.y1 - o.y0));
                        using (var oPinceau = new SolidBrush(o.p.Color.IsEmpty ? oCouleur : o.p.Color))
                            g.FillRectangle(oPinceau, oRect);
                        var oZone = new GraphicsPath();
                        oZone.AddRectangle(oRect);
                        p_oDisposition.Zones.Add(Tuple.Create(oZone, s, o.i));
                        p_oDisposition.Ancres[o.p] = new PointF(oRect.X + oRect.Width / 2, oRect.Top);
                    }
                }
                else if (EstSurface(s.ChartType) && aPoints.Count > 1)
                {
                    var aContour = aPoints.Select(o => new PointF(o.x, o.y1)).Concat(aPoints.AsEnumerable().Reverse().Select(o => new PointF(o.x, o.y0))).ToArray();
                    using (var oPinceau = new SolidBrush(Color.FromArgb(200, oCouleur)))
                        g.FillPolygon(oPinceau, aContour);
                }
                else if (s.ChartType != SeriesChartType.Point && s.ChartType != SeriesChartType.Bubble && aPoints.Count > 1)
                {
                    var aLigne = new List<PointF>();
                    foreach (var o in aPoints)
                    {
                        if (s.ChartType == SeriesChartType.StepLine && aLigne.Count > 0)
                            aLigne.Add(new PointF(o.x, aLigne[aLigne.Count - 1].Y));
                        aLigne.Add(new PointF(o.x, o.y1));
                    }
                    using (var oCrayon = new Pen(oCouleur, Math.Max(1, s.BorderWidth)))
                        g.DrawLines(oCrayon, aLigne.ToArray());
                }
                if (!EstColonne(s.ChartType))
                {
                    MarkerStyle eMarqueur = s.MarkerStyle == MarkerStyle.None && (s.ChartType == SeriesChartType.Point || s.ChartType == SeriesChartType.Bubble) ? MarkerStyle.Circle : s.MarkerStyle;
                    float fltTaille = Math.Max(3, s.MarkerSize);
                    foreach (var o in aPoints)
                    {
                        var oRect = new RectangleF(o.x - fltTaille / 2, o.y1 - fltTaille / 2, fltTaille, fltTaille);
                        using (var oPinceau = new SolidBrush(o.p.Color.IsEmpty ? oCouleur : o.p.Color))
                        using (var oCrayon = new Pen(oPinceau, 2))
                        {
                            // Only Circle, Square and Cross draw anything. Diamond, Triangle, Star
                            // and the library's other marker styles leave the point without a
                            // marker here, though its hit zone is still recorded below.
                            if (eMarqueur == MarkerStyle.Circle)
                                g.FillEllipse(oPinceau, oRect);
                            else if (eMarqueur == MarkerStyle.Square)
                                g.FillRectangle(oPinceau, oRect);
                            else if (eMarqueur == MarkerStyle.Cross)
                            {
                                g.DrawLine(oCrayon, oRect.Left, oRect.Top, oRect.Right, oRect.Bottom);
                                g.DrawLine(oCrayon, oRect.Left, oRect.Bottom, oRect.Right, oRect.Top);
                            }
                        }
                        var oZone = new GraphicsPath();
                        oZone.AddEllipse(RectangleF.Inflate(oRect, 3, 3));
                        p_oDisposition.Zones.Add(Tuple.Create(oZone, s, o.i));
                        p_oDisposition.Ancres[o.p] = new PointF(o.x, o.y1);
                    }
                }
            }
            g.ResetClip();

            // étiquettes des points
            foreach (Series s in p_aSeries)
                foreach (DataPoint p in s.Points)
                {
                    string sModele = string.IsNullOrEmpty(p.Label) ? s.Label : p.Label;
                    if (string.IsNullOrEmpty(sModele) || !p_oDisposition.Ancres.ContainsKey(p))
                        continue;
                    string sTexte = p.TexteEtiquette(sModele, 0);
                    SizeF oTaille = g.MeasureString(sTexte, Font);
                    PointF oAncre = p_oDisposition.Ancres[p];
                    var oRect = new RectangleF(oAncre.X - oTaille.Width / 2, EstEmpile(s.ChartType) ? oAncre.Y + 1 : oAncre.Y - oTaille.Height - 2, oTaille.Width, oTaille.Height);
                    g.DrawString(sTexte, Font, Brushes.Black, oRect.Location);
                    Color oBord = p.LabelBorderColor.IsEmpty ? s.LabelBorderColor : p.LabelBorderColor;
                    if (!oBord.IsEmpty)
                        using (var oCrayon = new Pen(oBord, Math.Max(1, p.LabelBorderWidth)))
                            g.DrawRectangle(oCrayon, oRect.X, oRect.Y, oRect.Width, oRect.Height);
                }
        }

        private void DessinerSecteurs(Graphics g, Series s, RectangleF r, Disposition p_oDisposition)
        {
            double dblTotal = s.Points.Sum(p => Math.Abs(p.YValues[0]));
            float fltDiametre = Math.Min(r.Width, r.Height) * 0.7f;
            var oCercle = new RectangleF(r.Left + (r.Width - fltDiametre) / 2, r.Top + (r.Height - fltDiametre) / 2, fltDiametre, fltDiametre);
            p_oDisposition.Traces.Add(oCercle);
            float fltDebut = -90;
            for (int i = 0; i < s.Points.Count; i++)
            {
                DataPoint p = s.Points[i];
                float fltAngle = dblTotal == 0 ? 0 : (float)(Math.Abs(p.YValues[0]) / dblTotal * 360);
                double dblMilieu = (fltDebut + fltAngle / 2) * Math.PI / 180;
                RectangleF oPart = oCercle;
                if (p["Exploded"] == "true")
                    oPart.Offset((float)(Math.Cos(dblMilieu) * fltDiametre / 10), (float)(Math.Sin(dblMilieu) * fltDiametre / 10));
                var oZone = new GraphicsPath();
                if (fltAngle > 0)
                    oZone.AddPie(oPart.X, oPart.Y, oPart.Width, oPart.Height, fltDebut, fltAngle);
                // Slices take PaletteDefaut colors by point index, ignoring Palette and
                // PaletteCustomColors, where the library colors pie points from the chart's
                // palette.
                using (var oPinceau = new SolidBrush(p.Color.IsEmpty ? PaletteDefaut[i % PaletteDefaut.Length] : p.Color))
                    g.FillPath(oPinceau, oZone);
                // The doughnut hole is painted white over the slices rather than left open. So it
                // never shows the chart's BackColor, as the library's hole does.
                if (s.ChartType == SeriesChartType.Doughnut)
                    g.FillEllipse(Brushes.White, RectangleF.Inflate(oCercle, -fltDiametre / 4, -fltDiametre / 4));
                p_oDisposition.Zones.Add(Tuple.Create(oZone, s, i));
                var oAncre = new PointF(oPart.X + oPart.Width / 2 + (float)(Math.Cos(dblMilieu) * fltDiametre * 0.6), oPart.Y + oPart.Height / 2 + (float)(Math.Sin(dblMilieu) * fltDiametre * 0.6));
                p_oDisposition.Ancres[p] = oAncre;
                string sTexte = p.TexteEtiquette(string.IsNullOrEmpty(p.Label) ? (string.IsNullOrEmpty(s.Label) ? "#AXISLABEL" : s.Label) : p.Label, dblTotal);
                SizeF oTaille = g.MeasureString(sTexte, Font);
                g.DrawString(sTexte, Font, Brushes.Black, oAncre.X - oTaille.Width / 2, oAncre.Y - oTaille.Height / 2);
                fltDebut += fltAngle;
            }
        }
    }

    /// <summary>Prints the chart: the same drawing, into the page's rectangle.</summary>
    public class PrintingManager
    {
        private readonly Chart _oChart;
        internal PrintingManager(Chart p_oChart) { _oChart = p_oChart; }

        public void PrintPaint(Graphics graphics, Rectangle position)
        {
            GraphicsState oEtat = graphics.Save();
            graphics.SetClip(position);
            _oChart.Dessiner(graphics, position);
            graphics.Restore(oEtat);
        }
    }

    public class DataManipulator
    {
        /// <summary>Orders the series' points by their Y ("Y"), X ("X") or axis label ("AxisLabel").</summary>
        public void Sort(PointSortOrder pointSortOrder, string sortBy, Series series)
        {
            // Any sortBy other than "X" or "AxisLabel" sorts by the first Y value. So "Y2" and
            // higher sort by Y here, while the library sorts them by the matching Y value.
            Func<DataPoint, IComparable> fCle = p => sortBy == "X" ? p.XValue : sortBy == "AxisLabel" ? (IComparable)p.AxisLabel : p.YValues[0];
            var aPoints = pointSortOrder == PointSortOrder.Ascending ? series.Points.OrderBy(fCle).ToList() : series.Points.OrderByDescending(fCle).ToList();
            series.Points.Clear();
            foreach (DataPoint p in aPoints)
                series.Points.Add(p);
        }
    }
}
