/*
 * Builds a one-table typed dataset that holds, for each field name, a long name, a join parent and
 * a style id, all kept as strings. The constructor creates the table with its four columns and
 * passes FieldName to Cle. The row properties route every read and write through the base row's
 * Lire and Ecrire by column name, and FindByFieldName hands its string to the base table's
 * Trouver.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsListeChamp0 : DataSet
    {
        public dsListeChamp0()
        {
            DataSetName = "dsListeChamp0";
            // The table has to be added here because the LISTECHAMP property only fetches it by
            // name, and a lookup by an unknown name gives null.
            Tables.Add(new LISTECHAMPDataTable());
        }

        public LISTECHAMPDataTable LISTECHAMP => (LISTECHAMPDataTable)Tables["LISTECHAMP"];

        public partial class LISTECHAMPDataTable : claTableTypee<LISTECHAMPRow>
        {
            public LISTECHAMPDataTable() : base("LISTECHAMP")
            {
                Colonne("FieldName", typeof(string));
                Colonne("LongName", typeof(string));
                Colonne("JoinParent", typeof(string));
                Colonne("id_Style", typeof(string));
                Cle("FieldName");
            }

            protected override LISTECHAMPRow NouvelleLigne(DataRowBuilder builder) => new LISTECHAMPRow(builder);
            public DataColumn JoinParentColumn => Columns["JoinParent"];
            public LISTECHAMPRow FindByFieldName(string FieldName) => Trouver(FieldName);
        }

        public partial class LISTECHAMPRow : claLigneTypee
        {
            internal LISTECHAMPRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property names its column by a literal string, so a column renamed in the
            /// constructor must be renamed here as well.
            /// </summary>
            public string FieldName { get => Lire<string>("FieldName"); set => Ecrire("FieldName", value); }
            public string LongName { get => Lire<string>("LongName"); set => Ecrire("LongName", value); }
            public string JoinParent { get => Lire<string>("JoinParent"); set => Ecrire("JoinParent", value); }
            public string id_Style { get => Lire<string>("id_Style"); set => Ecrire("id_Style", value); }
        }
    }
}
