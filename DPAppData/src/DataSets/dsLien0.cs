/*
 * Defines a typed DataSet with one LIEN table whose rows join a source and a destination long task
 * ID with a short TYPE_LIEN and an int DUREE_LIEN. Besides lookup by the full three-part key, the
 * table offers NewLIENRow and AddLIENRow. Callers create a detached row, fill its properties, then
 * add it.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsLien0 : DataSet
    {
        public dsLien0()
        {
            DataSetName = "dsLien0";
            Tables.Add(new LIENDataTable());
        }

        public LIENDataTable LIEN => (LIENDataTable)Tables["LIEN"];

        public partial class LIENDataTable : claTableTypee<LIENRow>
        {
            public LIENDataTable() : base("LIEN")
            {
                Colonne("ID_TACHE_SOURCE", typeof(long));
                Colonne("ID_TACHE_DESTINATION", typeof(long));
                Colonne("TYPE_LIEN", typeof(short));
                Colonne("DUREE_LIEN", typeof(int));
                // The three columns together identify a link. Source 10 to destination 20 with
                // TYPE_LIEN 1 and with TYPE_LIEN 2 are different keys.
                Cle("ID_TACHE_SOURCE", "ID_TACHE_DESTINATION", "TYPE_LIEN");
            }

            protected override LIENRow NouvelleLigne(DataRowBuilder builder) => new LIENRow(builder);
            public DataColumn ID_TACHE_SOURCEColumn => Columns["ID_TACHE_SOURCE"];
            public DataColumn ID_TACHE_DESTINATIONColumn => Columns["ID_TACHE_DESTINATION"];
            /// <summary>
            /// NewRow returns a row not yet in the table; the cast holds because NouvelleLigne
            /// builds LIENRow instances.
            /// </summary>
            public LIENRow NewLIENRow() => (LIENRow)NewRow();
            /// <summary>
            /// Rows.Add refuses a row that already belongs to a table, so each row from NewLIENRow
            /// is added once.
            /// </summary>
            public void AddLIENRow(LIENRow row) => Rows.Add(row);
            /// <summary>
            /// Arguments follow the declared key order: source, destination, then type.
            /// </summary>
            public LIENRow FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(long ID_TACHE_SOURCE, long ID_TACHE_DESTINATION, short TYPE_LIEN) => Trouver(ID_TACHE_SOURCE, ID_TACHE_DESTINATION, TYPE_LIEN);
        }

        public partial class LIENRow : claLigneTypee
        {
            internal LIENRow(DataRowBuilder builder) : base(builder) { }

            public long ID_TACHE_SOURCE { get => Lire<long>("ID_TACHE_SOURCE"); set => Ecrire("ID_TACHE_SOURCE", value); }
            public long ID_TACHE_DESTINATION { get => Lire<long>("ID_TACHE_DESTINATION"); set => Ecrire("ID_TACHE_DESTINATION", value); }
            public short TYPE_LIEN { get => Lire<short>("TYPE_LIEN"); set => Ecrire("TYPE_LIEN", value); }
            public int DUREE_LIEN { get => Lire<int>("DUREE_LIEN"); set => Ecrire("DUREE_LIEN", value); }
        }
    }
}
