// Stand-in for the Gantt chart control NETRONIC.XGantt: written from the program's callers
// (003/004 frmGanttXGantt*, claAppEvidence). The control holds the records, calendars and settings the
// program gives it and answers its queries from them; it draws a table of rows at the left, a time
// scale at the top and each node as a plain bar in its row, and raises the events the program handles
// when the user clicks, marks, drags, creates or deletes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace NETRONIC.XGantt
{
    public partial class VcGantt : Control
    {
        public delegate void VcComponentScrollingEventHandler(object sender, VcComponentScrollingEventArgs e);
        public delegate void VcDateLineModifyingEventHandler(object sender, VcDateLineModifyingEventArgs e);
        public delegate void VcDateLineRightClickingEventHandler(object sender, VcDateLineClickingEventArgs e);
        public delegate void VcDiagramHorizontalScrollingEventHandler(object sender, VcDiagramHorizontalScrollingEventArgs e);
        public delegate void VcDiagramLeftClickingEventHandler(object sender, VcDiagramClickingEventArgs e);
        public delegate void VcDiagramLeftDoubleClickingEventHandler(object sender, VcDiagramClickingEventArgs e);
        public delegate void VcDiagramRightClickingEventHandler(object sender, VcDiagramClickingEventArgs e);
        public delegate void VcDragOverEventHandler(object sender, VcDragEventArgs e);
        public delegate void VcErrorOccuringEventHandler(object sender, VcErrorOccuringEventArgs e);
        public delegate void VcGroupLeftDoubleClickingEventHandler(object sender, VcGroupClickingEventArgs e);
        public delegate void VcGroupRightClickingEventHandler(object sender, VcGroupClickingEventArgs e);
        public delegate void VcLinkCreatedEventHandler(object sender, VcLinkCreatedEventArgs e);
        public delegate void VcLinkCreatingEventHandler(object sender, VcLinkCreatingEventArgs e);
        public delegate void VcLinkDeletedEventHandler(object sender, VcLinkDeletedEventArgs e);
        public delegate void VcLinkDeletingEventHandler(object sender, VcLinkDeletingEventArgs e);
        public delegate void VcLinksLeftDoubleClickingEventHandler(object sender, VcLinksClickingEventArgs e);
        public delegate void VcLinksRightClickingEventHandler(object sender, VcLinksClickingEventArgs e);
        public delegate void VcNodeCreatedEventHandler(object sender, VcNodeCreatedEventArgs e);
        public delegate void VcNodeCreatingEventHandler(object sender, VcNodeCreatingEventArgs e);
        public delegate void VcNodeDeletingEventHandler(object sender, VcNodeDeletingEventArgs e);
        public delegate void VcNodeLeftClickingEventHandler(object sender, VcNodeClickingEventArgs e);
        public delegate void VcNodeLeftDoubleClickingEventHandler(object sender, VcNodeClickingEventArgs e);
        public delegate void VcNodeModifyingEventHandler(object sender, VcNodeModifyingEventArgs e);
        public delegate void VcNodeRightClickingEventHandler(object sender, VcNodeClickingEventArgs e);
        public delegate void VcNodesMarkedEventHandler(object sender, VcNodesMarkedEventArgs e);
        public delegate void VcNumericScaleLeftDoubleClickingEventHandler(object sender, VcNumericScaleClickingEventArgs e);
        public delegate void VcTextEntrySupplyingEventHandler(object sender, VcTextEntrySupplyingEventArgs e);
        public delegate void VcTimeScaleLeftDoubleClickingEventHandler(object sender, VcTimeScaleClickingEventArgs e);
        public delegate void VcTimeScaleRightClickingEventHandler(object sender, VcTimeScaleClickingEventArgs e);
        public delegate void VcTimeScaleSectionRescalingEventHandler(object sender, VcTimeScaleSectionRescalingEventArgs e);
        public delegate void VcToolTipTextSupplyingEventHandler(object sender, VcToolTipTextSupplyingEventArgs e);
        public delegate void VcViewComponentsSizeModifiedEventHandler(object sender, VcViewComponentsSizeModifiedEventArgs e);
        public delegate void VcWorldViewClosedEventHandler(object sender, VcWorldViewClosedEventArgs e);
        public delegate void VcZoomFactorModifiedEventHandler(object sender, VcZoomFactorModifiedEventArgs e);

        public event VcComponentScrollingEventHandler VcComponentScrolling;
        public event VcDateLineModifyingEventHandler VcDateLineModifying;
        public event VcDateLineRightClickingEventHandler VcDateLineRightClicking;
        public event VcDiagramHorizontalScrollingEventHandler VcDiagramHorizontalScrolling;
        public event VcDiagramLeftClickingEventHandler VcDiagramLeftClicking;
        public event VcDiagramLeftDoubleClickingEventHandler VcDiagramLeftDoubleClicking;
        public event VcDiagramRightClickingEventHandler VcDiagramRightClicking;
        public event VcDragOverEventHandler VcDragOver;
        public event VcErrorOccuringEventHandler VcErrorOccuring;
        public event VcGroupLeftDoubleClickingEventHandler VcGroupLeftDoubleClicking;
        public event VcGroupRightClickingEventHandler VcGroupRightClicking;
        public event VcLinkCreatedEventHandler VcLinkCreated;
        public event VcLinkCreatingEventHandler VcLinkCreating;
        public event VcLinkDeletedEventHandler VcLinkDeleted;
        public event VcLinkDeletingEventHandler VcLinkDeleting;
        public event VcLinksLeftDoubleClickingEventHandler VcLinksLeftDoubleClicking;
        public event VcLinksRightClickingEventHandler VcLinksRightClicking;
        public event VcNodeCreatedEventHandler VcNodeCreated;
        public event VcNodeCreatingEventHandler VcNodeCreating;
        public event VcNodeDeletingEventHandler VcNodeDeleting;
        public event VcNodeLeftClickingEventHandler VcNodeLeftClicking;
        public event VcNodeLeftDoubleClickingEventHandler VcNodeLeftDoubleClicking;
        public event VcNodeModifyingEventHandler VcNodeModifying;
        public event VcNodeRightClickingEventHandler VcNodeRightClicking;
        public event VcNodesMarkedEventHandler VcNodesMarked;
        /// <summary>Declared for the program's handler; this chart draws no numeric scale, so nothing raises it.</summary>
        public event VcNumericScaleLeftDoubleClickingEventHandler VcNumericScaleLeftDoubleClicking;
        public event VcTextEntrySupplyingEventHandler VcTextEntrySupplying;
        public event VcTimeScaleLeftDoubleClickingEventHandler VcTimeScaleLeftDoubleClicking;
        public event VcTimeScaleRightClickingEventHandler VcTimeScaleRightClicking;
        public event VcTimeScaleSectionRescalingEventHandler VcTimeScaleSectionRescaling;
        public event VcToolTipTextSupplyingEventHandler VcToolTipTextSupplying;
        public event VcViewComponentsSizeModifiedEventHandler VcViewComponentsSizeModified;
        public event VcWorldViewClosedEventHandler VcWorldViewClosed;
        public event VcZoomFactorModifiedEventHandler VcZoomFactorModified;

        private VcConfigurationStorage _configuration = VcConfigurationStorage.ParDefaut();
        private DateTime _timeScaleStart = DateTime.Today.AddDays(-7);
        private DateTime _timeScaleEnd = DateTime.Today.AddDays(60);
        private DateTime _debutVue = DateTime.Today.AddDays(-7);
        private int _premiereLigne;
        private int _zoomFactor = 100;
        private bool _miseAJourSuspendue;
        private readonly Dictionary<int, string> _textes = new Dictionary<int, string>();

        public VcGantt()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
            DataTableCollection = new VcDataTableCollection(this);
            CalendarCollection = new VcCalendarCollection(this);
            LayerCollection = new VcLayerCollection(this);
            DateLineCollection = new VcDateLineCollection(this);
            TimeScaleCollection = new VcTimeScaleCollection(this);
            WorldView = new VcWorldView(this);
            InitialiserCalendriers();
            TimeScaleCollection.Charger(_configuration);
            InitialiserInterface();
        }

        // ---------------------------------------------------------------- what the chart holds

        /// <summary>The configuration of tables, fields and scales; a missing one (null) keeps the current.</summary>
        public VcConfigurationStorage ConfigurationStorage
        {
            get => _configuration;
            set
            {
                if (value == null) return;
                _configuration = value;
                DataTableCollection.Oublier();
                TimeScaleCollection.Charger(value);
                Rafraichir();
            }
        }

        internal VcConfigurationStorage ConfigurationEffective => _configuration;

        public VcDataTableCollection DataTableCollection { get; }
        public VcCalendarCollection CalendarCollection { get; }
        public VcWorkdayCollection WorkdayCollection { get; } = new VcWorkdayCollection();
        public VcWorkweekCollection WorkweekCollection { get; } = new VcWorkweekCollection();
        public VcLayerCollection LayerCollection { get; }
        public VcMapCollection MapCollection { get; } = new VcMapCollection();
        public VcDateLineCollection DateLineCollection { get; }
        public VcTimeScaleCollection TimeScaleCollection { get; }
        public VcFilterCollection FilterCollection { get; } = new VcFilterCollection();
        /// <summary>A new list of every node at each call, that its SelectNodes narrows alone.</summary>
        public VcNodeCollection NodeCollection => new VcNodeCollection(this);
        public VcBorderArea BorderArea { get; } = new VcBorderArea();
        public VcPrinter Printer { get; } = new VcPrinter();
        public VcWorldView WorldView { get; }
        public VcTable LeftTable { get; } = new VcTable();

        public VcGroupCollection GroupCollection => new VcGroupCollection(() => Structure());
        public VcLinkCollection LinkCollection => new VcLinkCollection(Liens());

        public string DateOutputFormat { get; set; } = "dd/MM/yy HH:mm";
        public VcInteractionMode InteractionMode { get; set; }
        public bool NodeCreationAllowed { get; set; } = true;
        public int PartialLoadThreshold { get; set; }
        public short TimeUnitsPerStep { get; set; } = 1;
        public int ToolTipDuration { get; set; } = 5000;

        /// <summary>Only the nodes this filter lets through are drawn (null: all nodes).</summary>
        public VcFilter ActiveNodeFilter
        {
            get => _activeNodeFilter;
            set { _activeNodeFilter = value; Rafraichir(); }
        }
        private VcFilter _activeNodeFilter;

        /// <summary>The first and last dates of the time scale; the view scrolls between them.</summary>
        public DateTime TimeScaleStart
        {
            get => _timeScaleStart;
            set { _timeScaleStart = value; PlacerVue(_debutVue); }
        }

        public DateTime TimeScaleEnd
        {
            get => _timeScaleEnd;
            set { _timeScaleEnd = value; PlacerVue(_debutVue); }
        }

        /// <summary>The zoom in percent of the scale's unit width; a change is told to the program.</summary>
        public int ZoomFactor
        {
            get => _zoomFactor;
            set
            {
                int nouveau = Math.Max(5, Math.Min(2000, value));
                if (nouveau == _zoomFactor) return;
                _zoomFactor = nouveau;
                PlacerVue(_debutVue);
                VcZoomFactorModified?.Invoke(this, new VcZoomFactorModifiedEventArgs());
            }
        }

        public void Zoom(int facteur) => ZoomFactor = facteur;

        internal VcCalendar CalendrierEchelle => CalendarCollection.CalendarByName("BaseCalendar") ?? (CalendarCollection.Count > 0 ? CalendarCollection.CalendarByIndex(0) : null);

        private void InitialiserCalendriers()
        {
            CalendarCollection.Vider();
            WorkdayCollection.Vider();
            WorkweekCollection.Vider();
            CalendarCollection.CreateCalendar("BaseCalendar");
            WorkdayCollection.CreateWorkday("WorkDay");
        }

        internal IEnumerable<VcNode> Noeuds()
        {
            foreach (VcDataRecord rec in DataTableCollection.DataTableByName(_configuration.TableNoeuds).Collection.Enregistrements.ToList())
                yield return Noeud(rec);
        }

        internal IEnumerable<VcLink> Liens()
        {
            foreach (VcDataRecord rec in DataTableCollection.DataTableByName(_configuration.TableLiens).Collection.Enregistrements.ToList())
                yield return (VcLink)(rec.Objet ??= new VcLink(this, rec));
        }

        private VcNode Noeud(VcDataRecord rec) => (VcNode)(rec.Objet ??= new VcNode(this, rec));

        public VcNode GetNodeByID(object id)
        {
            VcDataRecord rec = DataTableCollection.DataTableByName(_configuration.TableNoeuds).Collection.DataRecordByID(id);
            return rec == null ? null : Noeud(rec);
        }

        public VcLink GetLinkByID(object id)
        {
            VcDataRecord rec = DataTableCollection.DataTableByName(_configuration.TableLiens).Collection.DataRecordByID(id);
            return rec == null ? null : (VcLink)(rec.Objet ??= new VcLink(this, rec));
        }

        /// <summary>The first link from the one node to the other, or null.</summary>
        public VcLink GetLinkByNodeIDs(object idPredecesseur, object idSuccesseur)
        {
            string p = CleTexte.De(idPredecesseur), s = CleTexte.De(idSuccesseur);
            return Liens().FirstOrDefault(l => CleTexte.De(l.get_DataField(_configuration.ChampPredecesseur)) == p && CleTexte.De(l.get_DataField(_configuration.ChampSuccesseur)) == s);
        }

        /// <summary>The link record given by its ID, or by all its data (the fields joined by ';').</summary>
        private VcDataRecord RecordLien(string idOuDonnees)
        {
            VcDataRecordCollection liens = DataTableCollection.DataTableByName(_configuration.TableLiens).Collection;
            VcDataRecord rec = liens.DataRecordByID(idOuDonnees);
            if (rec == null && idOuDonnees != null && idOuDonnees.Contains(";"))
            {
                string[] champs = idOuDonnees.Split(';');
                int cle = DataTableCollection.DataTableByName(_configuration.TableLiens).Definition.ChampCle;
                if (cle < champs.Length) rec = liens.DataRecordByID(champs[cle]);
            }
            return rec;
        }

        public bool DeleteLinkRecord(string idOuDonnees)
        {
            VcDataRecord rec = RecordLien(idOuDonnees);
            if (rec == null) return false;
            rec.Delete();
            return true;
        }

        /// <summary>Puts the given data (the fields joined by ';') in the link record with the same key.</summary>
        public bool UpdateLinkRecord(string donnees)
        {
            VcDataRecord rec = RecordLien(donnees);
            if (rec == null) return false;
            rec.Remplacer(donnees.Split(';'));
            Rafraichir();
            return true;
        }

        /// <summary>Clears what the action names: data and settings but the maps, layers and calendars (0), the data only (1), or the texts asked of the program (2).</summary>
        public void Reset(VcResetAction action)
        {
            switch ((int)action)
            {
                case 0:
                    DataTableCollection.Vider();
                    TimeScaleCollection.Charger(_configuration);
                    _activeNodeFilter = null;
                    _textes.Clear();
                    break;
                case 1:
                    DataTableCollection.Vider();
                    break;
                default:
                    _textes.Clear();
                    break;
            }
            _groupes.Clear();
            Rafraichir();
        }

        /// <summary>While suspended the chart is not redrawn.</summary>
        public void SuspendUpdate(bool suspendre)
        {
            _miseAJourSuspendue = suspendre;
            if (!suspendre) Rafraichir();
        }

        public void EndLoading() => Rafraichir();
        public void RecalculateAllStructureCodes() => Rafraichir();

        /// <summary>Shows the data as it now is.</summary>
        public new void Update()
        {
            Rafraichir();
            base.Update();
        }

        internal void Rafraichir()
        {
            _structureAJour = false;
            Invalidate();
        }

        public new void Invalidate()
        {
            if (!_miseAJourSuspendue) base.Invalidate();
        }

        internal static DateTime EnDate(object valeur)
        {
            if (valeur is DateTime d) return d;
            if (valeur == null || valeur is DBNull) return DateTime.MinValue;
            return DateTime.TryParse(Convert.ToString(valeur, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }

        // ---------------------------------------------------------------- texts asked of the program

        /// <summary>A text of the chart, asked once of the program (first under one index, then under the other spelling).</summary>
        internal string Texte(VcTextEntryIndex index, VcTextEntryIndex autreIndex, string defaut)
        {
            if (_textes.TryGetValue((int)index, out string texte)) return texte;
            texte = defaut;
            if (VcTextEntrySupplying != null)
            {
                foreach (VcTextEntryIndex i in new[] { index, autreIndex })
                {
                    var e = new VcTextEntrySupplyingEventArgs(i, defaut);
                    VcTextEntrySupplying(this, e);
                    if (!string.IsNullOrEmpty(e.Text) && e.Text != defaut)
                    {
                        texte = e.Text;
                        break;
                    }
                }
            }
            _textes[(int)index] = texte;
            return texte;
        }
    }
}
