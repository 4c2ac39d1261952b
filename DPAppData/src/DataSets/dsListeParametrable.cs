/*
 * Builds a typed dataset of configurable lists and their groups. Each list row carries an id, a
 * label, a group id, an order, a serialized string and three extra strings, and each group row
 * carries an id, a label and an order. The constructor adds both tables and then a relation from
 * the group table's ID_GROUPE to the list table's ID_GROUPE, which lets a list row reach its group
 * through GROUPE_LISTE_PARAMETRABLERow. Callers add rows with the Add methods and look them up by
 * id with the Find methods.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsListeParametrable : DataSet
    {
        public dsListeParametrable()
        {
            DataSetName = "dsListeParametrable";
            Tables.Add(new LISTE_PARAMETRABLEDataTable());
            Tables.Add(new GROUPE_LISTE_PARAMETRABLEDataTable());
            // This line runs after both Tables.Add calls because it fetches tables and columns by
            // name; run earlier, the table lookup would be null and the Columns access would
            // throw. The parent and child columns are both short, as a DataRelation requires
            // matching types. The final false tells Relations.Add to create no constraints, so a
            // list row may hold an ID_GROUPE that matches no group.
            Relations.Add("GROUPE_LISTE_PARAMETRABLE_LISTE_PARAMETRABLE", Tables["GROUPE_LISTE_PARAMETRABLE"].Columns["ID_GROUPE"], Tables["LISTE_PARAMETRABLE"].Columns["ID_GROUPE"], false);
        }

        public LISTE_PARAMETRABLEDataTable LISTE_PARAMETRABLE => (LISTE_PARAMETRABLEDataTable)Tables["LISTE_PARAMETRABLE"];
        public GROUPE_LISTE_PARAMETRABLEDataTable GROUPE_LISTE_PARAMETRABLE => (GROUPE_LISTE_PARAMETRABLEDataTable)Tables["GROUPE_LISTE_PARAMETRABLE"];

        public partial class LISTE_PARAMETRABLEDataTable : claTableTypee<LISTE_PARAMETRABLERow>
        {
            public LISTE_PARAMETRABLEDataTable() : base("LISTE_PARAMETRABLE")
            {
                Colonne("ID_LISTE_PARAMETRABLE", typeof(int));
                Colonne("LIB_LISTE_PARAMETRABLE", typeof(string));
                // This column is kept short to match the group table's ID_GROUPE, which the
                // relation in the constructor pairs it with.
                Colonne("ID_GROUPE", typeof(short));
                Colonne("ORDRE", typeof(short));
                Colonne("SERIALIZE", typeof(string));
                Colonne("SUP_LIBELLE_GROUPE", typeof(string));
                Colonne("SUP_MODE_EXPORT", typeof(string));
                Colonne("SUP_TYPE_EXPORT", typeof(string));
                // ID_LISTE_PARAMETRABLE is int, the type that FindByID_LISTE_PARAMETRABLE takes.
                Cle("ID_LISTE_PARAMETRABLE");
            }

            protected override LISTE_PARAMETRABLERow NouvelleLigne(DataRowBuilder builder) => new LISTE_PARAMETRABLERow(builder);
            public DataColumn ID_GROUPEColumn => Columns["ID_GROUPE"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            /// <summary>
            /// Rows.Add throws for a row already held by this or another table, so pass a row made
            /// for this table and not yet added.
            /// </summary>
            public void AddLISTE_PARAMETRABLERow(LISTE_PARAMETRABLERow row) => Rows.Add(row);
            public LISTE_PARAMETRABLERow FindByID_LISTE_PARAMETRABLE(int ID_LISTE_PARAMETRABLE) => Trouver(ID_LISTE_PARAMETRABLE);
        }

        public partial class LISTE_PARAMETRABLERow : claLigneTypee
        {
            internal LISTE_PARAMETRABLERow(DataRowBuilder builder) : base(builder) { }

            public int ID_LISTE_PARAMETRABLE { get => Lire<int>("ID_LISTE_PARAMETRABLE"); set => Ecrire("ID_LISTE_PARAMETRABLE", value); }
            public string LIB_LISTE_PARAMETRABLE { get => Lire<string>("LIB_LISTE_PARAMETRABLE"); set => Ecrire("LIB_LISTE_PARAMETRABLE", value); }
            public short ID_GROUPE { get => Lire<short>("ID_GROUPE"); set => Ecrire("ID_GROUPE", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
            public string SERIALIZE { get => Lire<string>("SERIALIZE"); set => Ecrire("SERIALIZE", value); }
            public string SUP_LIBELLE_GROUPE { get => Lire<string>("SUP_LIBELLE_GROUPE"); set => Ecrire("SUP_LIBELLE_GROUPE", value); }
            public string SUP_MODE_EXPORT { get => Lire<string>("SUP_MODE_EXPORT"); set => Ecrire("SUP_MODE_EXPORT", value); }
            public string SUP_TYPE_EXPORT { get => Lire<string>("SUP_TYPE_EXPORT"); set => Ecrire("SUP_TYPE_EXPORT", value); }
            /// <summary>
            /// GetParentRow returns null when no group row has this row's ID_GROUPE, which the
            /// unconstrained relation allows, so check the result before using it. The relation
            /// name must match the string given to Relations.Add.
            /// </summary>
            public GROUPE_LISTE_PARAMETRABLERow GROUPE_LISTE_PARAMETRABLERow => (GROUPE_LISTE_PARAMETRABLERow)GetParentRow("GROUPE_LISTE_PARAMETRABLE_LISTE_PARAMETRABLE");
        }

        public partial class GROUPE_LISTE_PARAMETRABLEDataTable : claTableTypee<GROUPE_LISTE_PARAMETRABLERow>
        {
            public GROUPE_LISTE_PARAMETRABLEDataTable() : base("GROUPE_LISTE_PARAMETRABLE")
            {
                Colonne("ID_GROUPE", typeof(short));
                Colonne("LIB_GROUPE", typeof(string));
                Colonne("ORDRE", typeof(short));
                Cle("ID_GROUPE");
            }

            protected override GROUPE_LISTE_PARAMETRABLERow NouvelleLigne(DataRowBuilder builder) => new GROUPE_LISTE_PARAMETRABLERow(builder);
            public DataColumn ID_GROUPEColumn => Columns["ID_GROUPE"];
            public DataColumn LIB_GROUPEColumn => Columns["LIB_GROUPE"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            /// <summary>
            /// The same Rows.Add rule applies: a row already in any table is rejected.
            /// </summary>
            public void AddGROUPE_LISTE_PARAMETRABLERow(GROUPE_LISTE_PARAMETRABLERow row) => Rows.Add(row);
            /// <summary>
            /// Takes short because the key column ID_GROUPE is declared short.
            /// </summary>
            public GROUPE_LISTE_PARAMETRABLERow FindByID_GROUPE(short ID_GROUPE) => Trouver(ID_GROUPE);
        }

        public partial class GROUPE_LISTE_PARAMETRABLERow : claLigneTypee
        {
            internal GROUPE_LISTE_PARAMETRABLERow(DataRowBuilder builder) : base(builder) { }

            public short ID_GROUPE { get => Lire<short>("ID_GROUPE"); set => Ecrire("ID_GROUPE", value); }
            public string LIB_GROUPE { get => Lire<string>("LIB_GROUPE"); set => Ecrire("LIB_GROUPE", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
        }
    }
}
