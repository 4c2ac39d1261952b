// Stand-in for the Gantt chart control NETRONIC.XGantt: written from the program's callers
// (003/004 frmGanttXGantt*). How the chart looks: layers of a bar (the first one that finds a colour
// for a node colours its bar), colour maps, date lines, time scales, the left table's formats, the
// printed page's header boxes, the printer settings and the overview window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace NETRONIC.XGantt
{
    public class VcFormatField
    {
        public Color BackgroundColor { get; set; } = Color.Empty;
        public int TextDataFieldIndex { get; set; } = -1;
        public VcFormatFieldAlignment Alignment { get; set; }

        internal VcFormatField Copie() => (VcFormatField)MemberwiseClone();
    }

    public class VcLayerFormat
    {
        private readonly List<VcFormatField> _champs = new List<VcFormatField> { new VcFormatField() };

        public int FormatFieldCount => _champs.Count;
        public VcFormatField get_FormatField(int index) => _champs[index];
        public void RemoveFormatField(int index) => _champs.RemoveAt(index);

        /// <summary>Adds a copy of the given field, at the start of a new row of the format.</summary>
        public void CopyFormatField(VcFormatFieldPosition position, int index)
        {
            // The position argument is ignored in this stub, and the copy always goes to the end
            // of the field list; in XGantt the position places the copied field beside the field
            // at that index.
            _champs.Add(_champs[index].Copie());
        }

        internal VcLayerFormat Copie()
        {
            var copie = new VcLayerFormat();
            copie._champs.Clear();
            copie._champs.AddRange(_champs.Select(c => c.Copie()));
            return copie;
        }
    }

    public class VcLayer
    {
        internal VcLayer(VcGantt gantt, string nom)
        {
            Gantt = gantt;
            Name = nom;
        }

        internal VcGantt Gantt { get; }
        public string Name { get; internal set; }
        public bool Visible { get; set; } = true;
        public int Height { get; set; } = 300;
        public int VerticalOffset { get; set; }
        public int BackgroundColorDataFieldIndex { get; set; } = -1;
        public string BackgroundColorMapName { get; set; }
        public int StartDataFieldIndex { get; set; } = -1;
        public int DurationDataFieldIndex { get; set; } = -1;
        public int PatternDataFieldIndex { get; set; } = -1;
        public VcFillPattern Pattern { get; set; }
        public VcLayerShape Shape { get; set; }
        public VcLayerSizeability Sizeable { get; set; }
        public string FilterName { get; set; }
        public VcLayerFormat Format { get; private set; } = new VcLayerFormat();

        /// <summary>Puts this layer right after the named one (it is drawn after it).</summary>
        public void PutInOrderAfter(string nomLayer) => Gantt.LayerCollection.PlacerApres(this, nomLayer);

        /// <summary>The colour this layer gives the node: the map's entry for the node's value, or the value itself as a colour.</summary>
        internal Color? Couleur(VcNode noeud)
        {
            if (!Visible || BackgroundColorDataFieldIndex < 0) return null;
            object valeur = noeud.get_DataField(BackgroundColorDataFieldIndex);
            if (valeur == null) return null;
            if (!string.IsNullOrEmpty(BackgroundColorMapName))
                return Gantt.MapCollection.MapByName(BackgroundColorMapName).GetMapEntry(valeur)?.Color;
            if (valeur is int argb) return Color.FromArgb(argb);
            if (valeur is Color c) return c;
            return null;
        }

        internal VcLayer Copie(string nom)
        {
            var copie = (VcLayer)MemberwiseClone();
            copie.Name = nom;
            copie.Format = Format.Copie();
            return copie;
        }
    }

    public class VcLayerCollection
    {
        private readonly VcGantt _gantt;
        private readonly List<VcLayer> _layers = new List<VcLayer>();

        internal VcLayerCollection(VcGantt gantt) { _gantt = gantt; }

        public int Count => _layers.Count;
        public VcLayer LayerByIndex(int index) => _layers[index];

        /// <summary>The layer of that name; the chart makes it when its configuration has none yet, with the colour the configuration binds it to.</summary>
        public VcLayer LayerByName(string nom)
        {
            VcLayer layer = _layers.FirstOrDefault(l => l.Name == nom);
            if (layer == null)
            {
                layer = new VcLayer(_gantt, nom);
                if (_gantt.ConfigurationEffective.CouleursCouches.TryGetValue(nom, out Tuple<int, string> couleur))
                {
                    layer.BackgroundColorDataFieldIndex = couleur.Item1;
                    layer.BackgroundColorMapName = couleur.Item2;
                }
                _layers.Add(layer);
            }
            return layer;
        }

        /// <summary>A new layer made like the named one, drawn right after it.</summary>
        public VcLayer Copy(string nomSource, string nomCopie)
        {
            Remove(nomCopie);
            VcLayer source = LayerByName(nomSource);
            VcLayer copie = source.Copie(nomCopie);
            _layers.Insert(_layers.IndexOf(source) + 1, copie);
            return copie;
        }

        public bool Remove(string nom) => _layers.RemoveAll(l => l.Name == nom) > 0;

        internal void PlacerApres(VcLayer layer, string nomLayer)
        {
            VcLayer repere = _layers.FirstOrDefault(l => l.Name == nomLayer);
            if (repere == null || repere == layer) return;
            _layers.Remove(layer);
            _layers.Insert(_layers.IndexOf(repere) + 1, layer);
        }

        internal IEnumerable<VcLayer> Layers => _layers;
    }

    public class VcMapEntry
    {
        public object DataFieldValue { get; set; }
        public Color Color { get; set; }
        public string LegendText { get; set; }
        public VcFillPattern Pattern { get; set; }
    }

    /// <summary>Gives a colour (and a pattern) to each value of a data field.</summary>
    public class VcMap
    {
        private readonly List<VcMapEntry> _entrees = new List<VcMapEntry>();

        internal VcMap(string nom) { Name = nom; }

        internal string Name { get; }
        internal VcMapType Type { get; set; }

        public VcMapEntry CreateEntry()
        {
            var entree = new VcMapEntry();
            _entrees.Add(entree);
            return entree;
        }

        /// <summary>The entry for that value, compared as text; null when the map has none.</summary>
        public VcMapEntry GetMapEntry(object valeur)
        {
            string cle = CleTexte.De(valeur);
            return _entrees.LastOrDefault(e => CleTexte.De(e.DataFieldValue) == cle);
        }
    }

    public class VcMapCollection
    {
        private readonly List<VcMap> _maps = new List<VcMap>();

        public VcMap MapByName(string nom)
        {
            VcMap map = _maps.FirstOrDefault(m => m.Name == nom);
            if (map == null)
            {
                map = new VcMap(nom);
                _maps.Add(map);
            }
            return map;
        }

        /// <summary>The number of maps of that type.</summary>
        public int SelectMaps(VcMapType type) => _maps.Count(m => m.Type == type);
    }

    public class VcDateLine
    {
        private DateTime _date;
        private bool _visible;

        internal VcDateLine(VcGantt gantt, string nom)
        {
            Gantt = gantt;
            Name = nom;
        }

        internal VcGantt Gantt { get; }
        public string Name { get; }
        /// <summary>The label written beside the line.</summary>
        public string Text { get; set; } = "";
        /// <summary>Whether the user may drag the line to another date.</summary>
        public bool Movable { get; set; } = true;

        public DateTime Date
        {
            get => _date;
            set { _date = value; Gantt.Invalidate(); }
        }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; Gantt.Invalidate(); }
        }
    }

    public class VcDateLineCollection
    {
        private readonly VcGantt _gantt;
        private readonly List<VcDateLine> _lignes = new List<VcDateLine>();

        internal VcDateLineCollection(VcGantt gantt) { _gantt = gantt; }

        /// <summary>The date line of that name; the chart makes it (hidden) when its configuration has none yet.</summary>
        public VcDateLine DateLineByName(string nom)
        {
            VcDateLine ligne = _lignes.FirstOrDefault(l => l.Name == nom);
            if (ligne == null)
            {
                ligne = new VcDateLine(_gantt, nom);
                _lignes.Add(ligne);
            }
            return ligne;
        }

        internal IEnumerable<VcDateLine> Lignes => _lignes;
    }

    public class VcDateLineGrid
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>How a time scale shows the calendar's non-working time.</summary>
    public class VcCalendarGrid
    {
        internal VcCalendarGrid(VcGantt gantt) { Gantt = gantt; }

        internal VcGantt Gantt { get; }
        public VcFillPattern Pattern { get; set; }
        public Color PatternColor { get; set; } = Color.FromArgb(60, Color.Gray);
        public Color BackgroundColor { get; set; } = Color.Empty;
        public bool Identifiable { get; set; }

        /// <summary>
        /// The non-working span of the scale's calendar under the point x: its interval, start and end;
        /// the interval stays null where the time is working.
        /// </summary>
        public void IdentifyInterval(int x, int y, ref VcInterval interval, ref DateTime debut, ref DateTime fin)
        {
            VcCalendar calendrier = Gantt.CalendrierEchelle;
            DateTime date = Gantt.GetDate(x);
            if (calendrier == null || calendrier.IsWorktime(date))
            {
                interval = null;
                return;
            }
            debut = calendrier.GetEndOfPreviousWorktime(date);
            fin = calendrier.GetStartOfNextWorktime(date);
            interval = calendrier.IntervalleA(date) ?? new VcInterval(calendrier, "", debut, fin, false);
        }
    }

    public class VcTimeScaleRibbon
    {
        public string DateOutputFormat { get; set; }
    }

    public class VcTimeScaleSection
    {
        private readonly VcCalendarGrid[] _grilles;
        private readonly VcDateLineGrid[] _lignes = { new VcDateLineGrid(), new VcDateLineGrid() };
        private int _unitWidth;
        private bool _nonWorkIntervalsCollapsed;

        internal VcTimeScaleSection(VcGantt gantt, VcConfigurationStorage.Echelle echelle)
        {
            Gantt = gantt;
            _grilles = new[] { new VcCalendarGrid(gantt), new VcCalendarGrid(gantt) };
            MinutesParUnite = echelle.MinutesParUnite;
            _unitWidth = echelle.LargeurUnite;
            TimeUnit = echelle.MinutesParUnite < 60 ? VcTimeUnit.vcMinutes : echelle.MinutesParUnite < 1440 ? VcTimeUnit.vcHours : VcTimeUnit.vcDays;
        }

        internal VcGantt Gantt { get; }
        internal double MinutesParUnite { get; }
        public VcTimeUnit TimeUnit { get; set; }
        /// <summary>The calendar's non-working time is left out of the scale.</summary>
        public bool NonWorkIntervalsCollapsed
        {
            get => _nonWorkIntervalsCollapsed;
            set { _nonWorkIntervalsCollapsed = value; Gantt.Invalidate(); }
        }

        /// <summary>The width of one unit of the scale, in hundredths of a millimetre.</summary>
        public int UnitWidth
        {
            get => _unitWidth;
            set { _unitWidth = Math.Max(1, value); Gantt.Invalidate(); }
        }

        public VcCalendarGrid[] CalendarGrid => _grilles;
        public VcCalendarGrid get_CalendarGrid(int index) => _grilles[index];
        public VcDateLineGrid get_DateLineGrid(int index) => _lignes[index];
    }

    public class VcTimeScale
    {
        private readonly VcTimeScaleSection[] _sections;

        internal VcTimeScale(VcGantt gantt, VcConfigurationStorage.Echelle echelle)
        {
            Name = echelle.Nom;
            _sections = new[] { new VcTimeScaleSection(gantt, echelle) };
            Ribbon = new VcTimeScaleRibbon[2, 2];
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 2; j++)
                    Ribbon[i, j] = new VcTimeScaleRibbon();
        }

        public string Name { get; }
        public VcTimeScaleSection[] Section => _sections;
        public VcTimeScaleSection get_Section(int index) => _sections[index];
        public VcTimeScaleRibbon[,] Ribbon { get; }
        public VcTimeScaleRibbon get_Ribbon(int ligne, int colonne) => Ribbon[ligne, colonne];
    }

    public class VcTimeScaleCollection : IEnumerable
    {
        private readonly VcGantt _gantt;
        private readonly List<VcTimeScale> _echelles = new List<VcTimeScale>();
        private VcTimeScale _active;
        private int _position;

        internal VcTimeScaleCollection(VcGantt gantt) { _gantt = gantt; }

        internal void Charger(VcConfigurationStorage configuration)
        {
            _echelles.Clear();
            foreach (VcConfigurationStorage.Echelle e in configuration.Echelles)
                _echelles.Add(new VcTimeScale(_gantt, e));
            _active = TimeScaleByName(configuration.EchelleActive) ?? _echelles.FirstOrDefault();
        }

        public int Count => _echelles.Count;
        public VcTimeScale TimeScaleByIndex(int index) => _echelles[index];
        public VcTimeScale TimeScaleByName(string nom) => _echelles.FirstOrDefault(e => string.Equals(e.Name, nom, StringComparison.OrdinalIgnoreCase));

        public VcTimeScale FirstTimeScale()
        {
            _position = 0;
            return _echelles.FirstOrDefault();
        }

        public VcTimeScale NextTimeScale() => ++_position < _echelles.Count ? _echelles[_position] : null;

        /// <summary>The scale the diagram is drawn with.</summary>
        public VcTimeScale Active
        {
            get => _active;
            set
            {
                if (value == null) return;
                _active = value;
                _gantt.Invalidate();
            }
        }

        public IEnumerator GetEnumerator() => _echelles.ToList().GetEnumerator();
    }

    public class VcTableFormat
    {
        private readonly List<VcFormatField> _champs = new List<VcFormatField> { new VcFormatField() };

        internal VcTableFormat(string nom) { Name = nom; }

        internal string Name { get; }
        public VcFormatField get_FormatField(int index)
        {
            while (_champs.Count <= index) _champs.Add(new VcFormatField());
            return _champs[index];
        }
    }

    public class VcTableFormatCollection
    {
        private readonly List<VcTableFormat> _formats = new List<VcTableFormat>();

        /// <summary>The format of that name; the chart makes it when its configuration has none yet.</summary>
        public VcTableFormat FormatByName(string nom)
        {
            VcTableFormat format = _formats.FirstOrDefault(f => f.Name == nom);
            if (format == null)
            {
                format = new VcTableFormat(nom);
                _formats.Add(format);
            }
            return format;
        }
    }

    /// <summary>The table at the left of the diagram, where the rows' names are shown.</summary>
    public class VcTable
    {
        public VcTableFormatCollection TableFormatCollection { get; } = new VcTableFormatCollection();
    }

    /// <summary>A box of text lines printed at an edge of the page.</summary>
    public class VcBorderBox
    {
        private readonly Dictionary<int, string> _textes = new Dictionary<int, string>();
        private readonly Dictionary<int, Font> _polices = new Dictionary<int, Font>();

        public VcBorderBoxType Type { get; set; }
        public void set_Text(int ligne, string texte) => _textes[ligne] = texte;
        public Font get_TextFont(int ligne) => _polices.TryGetValue(ligne, out Font f) ? f : SystemFonts.DefaultFont;
        public void set_TextFont(int ligne, Font police) => _polices[ligne] = police;

        internal IEnumerable<KeyValuePair<int, string>> Lignes => _textes.OrderBy(t => t.Key);
    }

    public class VcBorderArea
    {
        private readonly Dictionary<VcBorderBoxPosition, VcBorderBox> _boites = new Dictionary<VcBorderBoxPosition, VcBorderBox>();

        public VcBorderBox BorderBox(VcBorderBoxPosition position)
        {
            if (!_boites.TryGetValue(position, out VcBorderBox boite))
                _boites[position] = boite = new VcBorderBox();
            return boite;
        }

        internal IEnumerable<VcBorderBox> Boites => _boites.Values;
    }

    public class VcPrinter
    {
        public string DocumentName { get; set; } = "";
        public VcOrientation Orientation { get; set; }
    }

    /// <summary>The overview window: the whole time scale in small; a click in it scrolls the chart there.</summary>
    public class VcWorldView
    {
        private readonly VcGantt _gantt;
        private Form _fenetre;
        private Rectangle _bornes = new Rectangle(100, 100, 600, 150);

        internal VcWorldView(VcGantt gantt) { _gantt = gantt; }

        public VcWorldViewScrollBarMode ScrollBarMode { get; set; }
        public int Left { get => Bornes.Left; set => Bornes = new Rectangle(value, Bornes.Top, Bornes.Width, Bornes.Height); }
        public int Top { get => Bornes.Top; set => Bornes = new Rectangle(Bornes.Left, value, Bornes.Width, Bornes.Height); }
        public int Width { get => Bornes.Width; set => Bornes = new Rectangle(Bornes.Left, Bornes.Top, value, Bornes.Height); }
        public int Height { get => Bornes.Height; set => Bornes = new Rectangle(Bornes.Left, Bornes.Top, Bornes.Width, value); }

        private Rectangle Bornes
        {
            get => _bornes;
            set
            {
                _bornes = value;
                if (_fenetre != null) _fenetre.Bounds = value;
            }
        }

        public bool Visible
        {
            get => _fenetre != null && _fenetre.Visible;
            set
            {
                if (value == Visible) return;
                if (value) Ouvrir();
                else _fenetre.Close();
            }
        }

        private void Ouvrir()
        {
            var fenetre = new Form
            {
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                StartPosition = FormStartPosition.Manual,
                Bounds = _bornes,
                ShowInTaskbar = false,
                Text = _gantt.Name
            };
            var dessin = new PictureBox { Dock = DockStyle.Fill };
            dessin.Paint += (s, e) => _gantt.DessinerApercu(e.Graphics, dessin.ClientRectangle);
            dessin.MouseClick += (s, e) => _gantt.ScrollToDate(_gantt.DateApercu(e.X, dessin.ClientSize.Width), VcHorizontalAlignment.HA_Center, 0);
            fenetre.Controls.Add(dessin);
            fenetre.FormClosed += (s, e) =>
            {
                _fenetre = null;
                _gantt.SignalerFermetureApercu();
            };
            _fenetre = fenetre;
            fenetre.Show(_gantt.FindForm());
        }
    }
}
