// Stand-in for the Gantt chart control NETRONIC.XGantt: written from the program's callers
// (003/004 frmGanttXGantt*). The data the chart holds: named tables of records (object arrays), found
// by the value of their key field, and the configuration that says what each table and field is for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace NETRONIC.XGantt
{
    /// <summary>
    /// What the chart knows of its data: the tables, the key field of each, the fields that give a
    /// node its dates and rows, a link its two nodes, and the time scales. The program's designer stored
    /// its configuration as a resource; absent that, the chart starts from the one the program's code
    /// writes against (tables Maindata, Relations, Groupes, Projections; scales Minutes to Months).
    /// </summary>
    [Serializable]
    public class VcConfigurationStorage
    {
        public class DefinitionTable
        {
            public string Nom;
            public int ChampCle;
            /// <summary>Field names by index, for the callers that name a field.</summary>
            public string[] NomsChamps = new string[0];
            public int ChampLibelle = -1;
            public int ChampOrdre = -1;
            public int ChampParent = -1;
        }

        /// <summary>One level of rows: the node field that holds the row's key, and the table describing the rows.</summary>
        public class NiveauGroupement
        {
            public int ChampNoeud;
            public string Table;
        }

        public class Echelle
        {
            public string Nom;
            public double MinutesParUnite;
            /// <summary>The width of one unit, in hundredths of a millimetre.</summary>
            public int LargeurUnite;
        }

        public List<DefinitionTable> Tables = new List<DefinitionTable>();
        public string TableNoeuds = "Maindata";
        public int ChampDebut = 2;
        public int ChampFin = 5;
        public string TableLiens = "Relations";
        public int ChampPredecesseur = 1;
        public int ChampSuccesseur = 2;
        public int ChampTypeLien = 3;
        public List<NiveauGroupement> Groupements = new List<NiveauGroupement>();
        /// <summary>The layers bound to a colour: the node field, and the map that turns its value into the colour of the bars.</summary>
        public Dictionary<string, Tuple<int, string>> CouleursCouches = new Dictionary<string, Tuple<int, string>>();
        public List<Echelle> Echelles = new List<Echelle>();
        public string EchelleActive = "Days";

        public static VcConfigurationStorage ParDefaut()
        {
            var c = new VcConfigurationStorage();
            c.Tables.Add(new DefinitionTable { Nom = "Maindata", ChampCle = 0 });
            c.Tables.Add(new DefinitionTable { Nom = "Relations", ChampCle = 0 });
            c.Tables.Add(new DefinitionTable { Nom = "Groupes", ChampCle = 0, NomsChamps = new[] { "KEY", "NAME", "ORDER" }, ChampLibelle = 1, ChampOrdre = 2 });
            c.Tables.Add(new DefinitionTable { Nom = "Projections", ChampCle = 6, NomsChamps = new[] { "KEY", "NAME", "ORDER", "GROUP", "CALENDAR", "REPORT", "ID" }, ChampLibelle = 1, ChampOrdre = 2, ChampParent = 3 });
            c.Groupements.Add(new NiveauGroupement { ChampNoeud = 7, Table = "Groupes" });
            c.Groupements.Add(new NiveauGroupement { ChampNoeud = 63, Table = "Projections" });
            c.CouleursCouches["Tache"] = Tuple.Create(16, "Map Couleur");
            c.Echelles.Add(new Echelle { Nom = "Minutes", MinutesParUnite = 1, LargeurUnite = 22 });
            c.Echelles.Add(new Echelle { Nom = "Hours", MinutesParUnite = 60, LargeurUnite = 660 });
            c.Echelles.Add(new Echelle { Nom = "Days", MinutesParUnite = 1440, LargeurUnite = 5280 });
            c.Echelles.Add(new Echelle { Nom = "Weeks", MinutesParUnite = 1440, LargeurUnite = 2640 });
            c.Echelles.Add(new Echelle { Nom = "Months", MinutesParUnite = 1440, LargeurUnite = 1320 });
            return c;
        }

        public DefinitionTable Table(string nom) => Tables.FirstOrDefault(t => string.Equals(t.Nom, nom, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>The text form of a key, so that 12, 12L and "12" find the same record.</summary>
    internal static class CleTexte
    {
        public static string De(object valeur)
        {
            if (valeur == null || valeur is DBNull) return "";
            return Convert.ToString(valeur, CultureInfo.InvariantCulture);
        }
    }

    public class VcDataRecord
    {
        private object[] _champs;

        internal VcDataRecord(VcDataTable table, object[] champs)
        {
            Table = table;
            _champs = champs;
        }

        internal VcDataTable Table { get; }
        internal bool Supprime { get; set; }
        /// <summary>The node or link the chart shows for this record, made once so that it keeps its state.</summary>
        internal object Objet { get; set; }
        internal string Cle => CleTexte.De(get_DataField(Table.Definition.ChampCle));

        public object get_DataField(int index)
        {
            return index >= 0 && index < _champs.Length ? _champs[index] : null;
        }

        public object get_DataField(string nomChamp) => get_DataField(Table.IndexChamp(nomChamp));

        public void set_DataField(int index, object valeur)
        {
            if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
            if (index >= _champs.Length) Array.Resize(ref _champs, index + 1);
            string ancienneCle = index == Table.Definition.ChampCle ? Cle : null;
            _champs[index] = valeur;
            if (ancienneCle != null) Table.Collection.Recle(this, ancienneCle);
        }

        internal object[] Champs => _champs;

        internal void Remplacer(object[] champs)
        {
            string ancienneCle = Cle;
            _champs = (object[])champs.Clone();
            Table.Collection.Recle(this, ancienneCle);
        }

        /// <summary>The record's values joined by ';', as the chart shows them.</summary>
        internal string Texte => string.Join(";", _champs.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));

        /// <summary>Shows the record's changes in the chart.</summary>
        public void Update()
        {
            Table.Gantt?.Rafraichir();
        }

        public void Delete()
        {
            Table.Collection.Retirer(this);
            Table.Gantt?.Rafraichir();
        }
    }

    public class VcDataRecordCollection : IEnumerable
    {
        private readonly VcDataTable _table;
        private readonly List<VcDataRecord> _liste = new List<VcDataRecord>();
        private readonly Dictionary<string, VcDataRecord> _parCle = new Dictionary<string, VcDataRecord>();
        private List<VcDataRecord> _parcours;
        private int _position;

        internal VcDataRecordCollection(VcDataTable table) { _table = table; }

        internal int Count => _liste.Count;
        internal IEnumerable<VcDataRecord> Enregistrements => _liste;

        /// <summary>Adds a record holding the given values; a record with the same key is replaced.</summary>
        public VcDataRecord Add(object[] valeurs)
        {
            var rec = new VcDataRecord(_table, (object[])valeurs.Clone());
            if (_parCle.TryGetValue(rec.Cle, out VcDataRecord ancien)) Retirer(ancien);
            _liste.Add(rec);
            _parCle[rec.Cle] = rec;
            _table.Gantt?.Rafraichir();
            return rec;
        }

        public VcDataRecord Add(string[] valeurs) => Add(valeurs.Cast<object>().ToArray());

        /// <summary>Puts the given values in the record with the same key; false when there is none.</summary>
        public bool Update(object[] valeurs)
        {
            object cle = _table.Definition.ChampCle < valeurs.Length ? valeurs[_table.Definition.ChampCle] : null;
            VcDataRecord rec = DataRecordByID(cle);
            if (rec == null) return false;
            rec.Remplacer(valeurs);
            _table.Gantt?.Rafraichir();
            return true;
        }

        public VcDataRecord DataRecordByID(object id)
        {
            return _parCle.TryGetValue(CleTexte.De(id), out VcDataRecord rec) ? rec : null;
        }

        /// <summary>Starts a walk over the records as they are now; deleting the current one does not stop it.</summary>
        public VcDataRecord FirstDataRecord()
        {
            _parcours = new List<VcDataRecord>(_liste);
            _position = -1;
            return NextDataRecord();
        }

        public VcDataRecord NextDataRecord()
        {
            if (_parcours == null) return null;
            while (++_position < _parcours.Count)
                if (!_parcours[_position].Supprime) return _parcours[_position];
            return null;
        }

        internal void Retirer(VcDataRecord rec)
        {
            if (rec.Supprime) return;
            rec.Supprime = true;
            _liste.Remove(rec);
            if (_parCle.TryGetValue(rec.Cle, out VcDataRecord r) && r == rec) _parCle.Remove(rec.Cle);
        }

        internal void Recle(VcDataRecord rec, string ancienneCle)
        {
            if (rec.Supprime) return;
            if (_parCle.TryGetValue(ancienneCle, out VcDataRecord r) && r == rec) _parCle.Remove(ancienneCle);
            _parCle[rec.Cle] = rec;
        }

        internal void Vider()
        {
            foreach (VcDataRecord rec in _liste) rec.Supprime = true;
            _liste.Clear();
            _parCle.Clear();
        }

        public IEnumerator GetEnumerator() => new List<VcDataRecord>(_liste).GetEnumerator();
    }

    public class VcDataTable
    {
        internal VcDataTable(VcGantt gantt, VcConfigurationStorage.DefinitionTable definition)
        {
            Gantt = gantt;
            Definition = definition;
            Collection = new VcDataRecordCollection(this);
        }

        internal VcGantt Gantt { get; }
        internal VcConfigurationStorage.DefinitionTable Definition { get; }
        internal VcDataRecordCollection Collection { get; }
        internal string Name => Definition.Nom;
        public VcDataRecordCollection DataRecordCollection => Collection;

        internal int IndexChamp(string nomChamp)
        {
            int i = Array.FindIndex(Definition.NomsChamps, n => string.Equals(n, nomChamp, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new ArgumentException("Unknown data field '" + nomChamp + "' in table " + Name, nameof(nomChamp));
            return i;
        }
    }

    public class VcDataTableCollection
    {
        private readonly VcGantt _gantt;
        private readonly List<VcDataTable> _tables = new List<VcDataTable>();

        internal VcDataTableCollection(VcGantt gantt) { _gantt = gantt; }

        /// <summary>The table of that name, as the configuration defines it (a table it does not name gets key field 0).</summary>
        public VcDataTable DataTableByName(string nom)
        {
            VcDataTable table = _tables.FirstOrDefault(t => string.Equals(t.Name, nom, StringComparison.OrdinalIgnoreCase));
            if (table == null)
            {
                var definition = _gantt.ConfigurationEffective.Table(nom) ?? new VcConfigurationStorage.DefinitionTable { Nom = nom, ChampCle = 0 };
                table = new VcDataTable(_gantt, definition);
                _tables.Add(table);
            }
            return table;
        }

        internal void Vider()
        {
            foreach (VcDataTable t in _tables) t.Collection.Vider();
        }

        internal void Oublier() => _tables.Clear();

    }
}
