// Stand-in for the Gantt chart control NETRONIC.XGantt: written from the program's callers
// (003/004 frmGanttXGantt*). The objects the chart shows: nodes (records of the node table), links
// (records of the link table), groups (the rows that the nodes' group fields make), and their lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NETRONIC.XGantt
{
    public class VcNode
    {
        private bool _marked;

        internal VcNode(VcGantt gantt, VcDataRecord record)
        {
            Gantt = gantt;
            Record = record;
        }

        internal VcGantt Gantt { get; }
        internal VcDataRecord Record { get; }

        public string ID => Record.Cle;
        public string AllData => Record.Texte;
        public VcNodeMoveMode MoveMode { get; set; }

        public bool Marked
        {
            get => _marked;
            set
            {
                if (_marked == value) return;
                _marked = value;
                Gantt.Invalidate();
            }
        }

        internal DateTime Debut => VcGantt.EnDate(get_DataField(Gantt.ConfigurationEffective.ChampDebut));
        internal DateTime Fin => VcGantt.EnDate(get_DataField(Gantt.ConfigurationEffective.ChampFin));

        public object get_DataField(int index) => Record.get_DataField(index);
        public object get_DataField(string nomChamp) => Record.get_DataField(nomChamp);
        public void set_DataField(int index, object valeur) => Record.set_DataField(index, valeur);

        /// <summary>The row clicked for a node being created, which no group holds yet.</summary>
        internal VcGroup LigneCreation { get; set; }

        /// <summary>The deepest group (row) that holds the node; for a node being created, the row clicked.</summary>
        public VcGroup SuperGroup => LigneCreation ?? Gantt.GroupeDuNoeud(this);

        public VcLinkCollection IncomingLinks => new VcLinkCollection(Gantt.Liens().Where(l => l.SuccessorNode == this));
        public VcLinkCollection OutgoingLinks => new VcLinkCollection(Gantt.Liens().Where(l => l.PredecessorNode == this));

        public void Update() => Record.Update();

        /// <summary>Removes the node and the links that end at it.</summary>
        public void Delete()
        {
            foreach (VcLink lien in Gantt.Liens().Where(l => l.PredecessorNode == this || l.SuccessorNode == this).ToList())
                lien.Record.Table.Collection.Retirer(lien.Record);
            Record.Delete();
        }

        /// <summary>Where the node's bar starts in the view (pixels), found from its dates and its row.</summary>
        public void GetPositionInView(VcViewReferencePoint pointVue, VcNodeReferencePoint pointNoeud, ref int x, ref int y)
        {
            x = Gantt.XDeDate(Debut);
            y = Gantt.YDuNoeud(this);
        }

        /// <summary>True when the node's row is among the rows shown.</summary>
        public bool NodeRowInView() => Gantt.LigneVisible(this);

        /// <summary>A copy of the node as it is now, kept apart from the chart (the "old node" of a change).</summary>
        internal VcNode Copie() => new VcNode(Gantt, new VcDataRecord(Record.Table, (object[])Record.Champs.Clone()));
    }

    public class VcLink
    {
        internal VcLink(VcGantt gantt, VcDataRecord record)
        {
            Gantt = gantt;
            Record = record;
        }

        internal VcGantt Gantt { get; }
        internal VcDataRecord Record { get; }

        public string ID => Record.Cle;
        public string AllData => Record.Texte;
        public VcNode PredecessorNode => Gantt.GetNodeByID(Record.get_DataField(Gantt.ConfigurationEffective.ChampPredecesseur));
        public VcNode SuccessorNode => Gantt.GetNodeByID(Record.get_DataField(Gantt.ConfigurationEffective.ChampSuccesseur));

        public VcDataRecord DataRecord() => Record;
        public object get_DataField(int index) => Record.get_DataField(index);
        public void set_DataField(int index, object valeur) => Record.set_DataField(index, valeur);
        public void Update() => Record.Update();
        public void Delete() => Record.Delete();
    }

    public class VcLinkCollection : IEnumerable
    {
        private readonly List<VcLink> _liens;

        internal VcLinkCollection(IEnumerable<VcLink> liens) { _liens = liens.ToList(); }

        public int Count => _liens.Count;
        public VcLink FirstLink() => _liens.FirstOrDefault();
        public IEnumerator GetEnumerator() => _liens.GetEnumerator();
    }

    public class VcGroup
    {
        private bool _visible = true;
        private bool _collapsed;

        internal VcGroup(VcGantt gantt, VcGroup superGroup, short niveau, string id)
        {
            Gantt = gantt;
            SuperGroup = superGroup;
            GroupingLevel = niveau;
            ID = id;
        }

        internal VcGantt Gantt { get; }
        internal VcDataRecord Record { get; set; }
        internal List<VcGroup> SousGroupes { get; } = new List<VcGroup>();
        internal List<VcNode> Noeuds { get; } = new List<VcNode>();
        internal object Ordre { get; set; }

        public string ID { get; }
        public short GroupingLevel { get; }
        public VcGroup SuperGroup { get; }
        public bool Marked { get; internal set; }
        public bool NodesOptimized { get; set; }

        /// <summary>The group's label: the record's label field, else its key.</summary>
        public string Name
        {
            get
            {
                int champ = Record?.Table.Definition.ChampLibelle ?? -1;
                object libelle = champ >= 0 ? Record.get_DataField(champ) : null;
                return libelle == null ? ID : Convert.ToString(libelle);
            }
        }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; Gantt.Invalidate(); }
        }

        /// <summary>A collapsed group shows its nodes on its own row, without its sub-rows.</summary>
        public bool Collapsed
        {
            get => _collapsed;
            set { _collapsed = value; Gantt.Invalidate(); }
        }

        public VcGroupCollection SubGroups => new VcGroupCollection(SousGroupes);

        public VcDataRecord DataRecord() => Record;
        public object get_DataField(int index) => Record?.get_DataField(index);
    }

    public class VcGroupCollection : IEnumerable
    {
        private readonly Func<IEnumerable<VcGroup>> _source;
        private List<VcGroup> _selection;

        internal VcGroupCollection(IEnumerable<VcGroup> groupes) : this(() => groupes) { }
        internal VcGroupCollection(Func<IEnumerable<VcGroup>> source) { _source = source; }

        public int Count => Groupes().Count();

        /// <summary>0 keeps the visible groups of every level; other values keep every group of every level.</summary>
        public int SelectGroups(VcGroupSelectionType type)
        {
            var tous = new List<VcGroup>();
            void Ajouter(IEnumerable<VcGroup> groupes)
            {
                foreach (VcGroup g in groupes)
                {
                    if ((int)type == 0 && !g.Visible) continue;
                    tous.Add(g);
                    Ajouter(g.SousGroupes);
                }
            }
            Ajouter(_source());
            _selection = tous;
            return tous.Count;
        }

        private IEnumerable<VcGroup> Groupes() => _selection ?? _source();
        public IEnumerator GetEnumerator() => Groupes().ToList().GetEnumerator();
    }

    /// <summary>The nodes of the chart, narrowed by SelectNodes.</summary>
    public class VcNodeCollection : IEnumerable
    {
        private readonly VcGantt _gantt;
        private bool _marquesSeulement;

        internal VcNodeCollection(VcGantt gantt) { _gantt = gantt; }

        private IEnumerable<VcNode> Noeuds() => _marquesSeulement ? _gantt.Noeuds().Where(n => n.Marked) : _gantt.Noeuds();

        public int Count => Noeuds().Count();

        /// <summary>Keeps every node (0) or the marked nodes (2, and without a type: the selection) and gives their number.</summary>
        public int SelectNodes(VcSelectionType type = VcSelectionType.vcSelected)
        {
            _marquesSeulement = (int)type == 2;
            return Count;
        }

        public VcNode FirstNode() => Noeuds().FirstOrDefault();

        public IEnumerator GetEnumerator() => Noeuds().ToList().GetEnumerator();
    }

    public class VcFilter
    {
        private readonly Func<VcNode, bool> _condition;

        internal VcFilter(string nom, Func<VcNode, bool> condition)
        {
            Name = nom;
            _condition = condition;
        }

        internal string Name { get; }
        internal bool Accepte(VcNode noeud) => _condition(noeud);
    }

    public class VcFilterCollection
    {
        public VcFilterCollection()
        {
            MarkedNodesFilter = new VcFilter("MarkedNodesFilter", n => n.Marked);
        }

        /// <summary>Lets through the marked nodes only.</summary>
        public VcFilter MarkedNodesFilter { get; }
    }
}
