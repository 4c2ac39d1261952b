/*
 * Keeps speed coefficient rows in memory, in a dataset that has a single table. Each row is
 * identified by an activity, a resource and two technical element number/code pairs. The dataset
 * constructor creates the table and registers it, and callers then reach it through the typed
 * accessor. A caller makes a detached row with the table's new-row method, fills its typed
 * properties and adds it back. Each property reads and writes its column by the literal name given
 * in the table constructor, so renaming a column means renaming it in both places.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsActiviteRessourceCadence0 : DataSet
    {
        public dsActiviteRessourceCadence0()
        {
            DataSetName = "dsActiviteRessourceCadence0";
            // The table must be registered here before the accessor below is used. The accessor
            // looks the table up by name, and an unknown name gives null.
            Tables.Add(new ACTIVITE_RESSOURCE_CADENCEDataTable());
        }

        public ACTIVITE_RESSOURCE_CADENCEDataTable ACTIVITE_RESSOURCE_CADENCE => (ACTIVITE_RESSOURCE_CADENCEDataTable)Tables["ACTIVITE_RESSOURCE_CADENCE"];

        public partial class ACTIVITE_RESSOURCE_CADENCEDataTable : claTableTypee<ACTIVITE_RESSOURCE_CADENCERow>
        {
            public ACTIVITE_RESSOURCE_CADENCEDataTable() : base("ACTIVITE_RESSOURCE_CADENCE")
            {
                Colonne("COD_ACTIVITE", typeof(string));
                Colonne("COD_RESSOURCE", typeof(string));
                Colonne("NUM_ELEMENT_TECHNIQUE_1", typeof(short));
                Colonne("COD_ELEMENT_TECHNIQUE_1", typeof(string));
                Colonne("NUM_ELEMENT_TECHNIQUE_2", typeof(short));
                Colonne("COD_ELEMENT_TECHNIQUE_2", typeof(string));
                Colonne("COEFF_CADENCE", typeof(decimal));
                // COEFF_CADENCE is the only column not passed to Cle, so the coefficient is the
                // value stored against the six key columns.
                Cle("COD_ACTIVITE", "COD_RESSOURCE", "NUM_ELEMENT_TECHNIQUE_1", "COD_ELEMENT_TECHNIQUE_1", "NUM_ELEMENT_TECHNIQUE_2", "COD_ELEMENT_TECHNIQUE_2");
            }

            protected override ACTIVITE_RESSOURCE_CADENCERow NouvelleLigne(DataRowBuilder builder) => new ACTIVITE_RESSOURCE_CADENCERow(builder);
            public DataColumn COD_RESSOURCEColumn => Columns["COD_RESSOURCE"];
            /// <summary>
            /// NewRow returns a row that is not yet in Rows. The cast works only because this table
            /// creates its rows through NouvelleLigne above.
            /// </summary>
            public ACTIVITE_RESSOURCE_CADENCERow NewACTIVITE_RESSOURCE_CADENCERow() => (ACTIVITE_RESSOURCE_CADENCERow)NewRow();
            /// <summary>
            /// Rows.Add throws ArgumentException for a row that already belongs to another table.
            /// Rows should therefore come from this table's own new-row method.
            /// </summary>
            public void AddACTIVITE_RESSOURCE_CADENCERow(ACTIVITE_RESSOURCE_CADENCERow row) => Rows.Add(row);
        }

        public partial class ACTIVITE_RESSOURCE_CADENCERow : claLigneTypee
        {
            internal ACTIVITE_RESSOURCE_CADENCERow(DataRowBuilder builder) : base(builder) { }

            public string COD_ACTIVITE { get => Lire<string>("COD_ACTIVITE"); set => Ecrire("COD_ACTIVITE", value); }
            public string COD_RESSOURCE { get => Lire<string>("COD_RESSOURCE"); set => Ecrire("COD_RESSOURCE", value); }
            public short NUM_ELEMENT_TECHNIQUE_1 { get => Lire<short>("NUM_ELEMENT_TECHNIQUE_1"); set => Ecrire("NUM_ELEMENT_TECHNIQUE_1", value); }
            public string COD_ELEMENT_TECHNIQUE_1 { get => Lire<string>("COD_ELEMENT_TECHNIQUE_1"); set => Ecrire("COD_ELEMENT_TECHNIQUE_1", value); }
            public short NUM_ELEMENT_TECHNIQUE_2 { get => Lire<short>("NUM_ELEMENT_TECHNIQUE_2"); set => Ecrire("NUM_ELEMENT_TECHNIQUE_2", value); }
            public string COD_ELEMENT_TECHNIQUE_2 { get => Lire<string>("COD_ELEMENT_TECHNIQUE_2"); set => Ecrire("COD_ELEMENT_TECHNIQUE_2", value); }
            public decimal COEFF_CADENCE { get => Lire<decimal>("COEFF_CADENCE"); set => Ecrire("COEFF_CADENCE", value); }
        }
    }
}
