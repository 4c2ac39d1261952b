/*
 * Keeps setup duration rows in memory, in a one-table dataset built the same way as the speed
 * coefficient dataset. Rows are keyed by activity, resource and two technical element number/code
 * pairs, and they carry one duration value. A caller creates a detached row with the table's
 * new-row method, fills it through typed properties that read and write each column by name, and
 * adds it with the table's add method.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsActiviteRessourceReglage0 : DataSet
    {
        public dsActiviteRessourceReglage0()
        {
            DataSetName = "dsActiviteRessourceReglage0";
            // Registering the table here is what lets the typed accessor below find it under the
            // same name.
            Tables.Add(new ACTIVITE_RESSOURCE_REGLAGEDataTable());
        }

        public ACTIVITE_RESSOURCE_REGLAGEDataTable ACTIVITE_RESSOURCE_REGLAGE => (ACTIVITE_RESSOURCE_REGLAGEDataTable)Tables["ACTIVITE_RESSOURCE_REGLAGE"];

        public partial class ACTIVITE_RESSOURCE_REGLAGEDataTable : claTableTypee<ACTIVITE_RESSOURCE_REGLAGERow>
        {
            public ACTIVITE_RESSOURCE_REGLAGEDataTable() : base("ACTIVITE_RESSOURCE_REGLAGE")
            {
                Colonne("COD_ACTIVITE", typeof(string));
                Colonne("COD_RESSOURCE", typeof(string));
                Colonne("NUM_ELEMENT_TECHNIQUE_1", typeof(short));
                Colonne("COD_ELEMENT_TECHNIQUE_1", typeof(string));
                Colonne("NUM_ELEMENT_TECHNIQUE_2", typeof(short));
                Colonne("COD_ELEMENT_TECHNIQUE_2", typeof(string));
                Colonne("DUREE_REGLAGE", typeof(double));
                // DUREE_REGLAGE is left out of the key list, so two rows with the same six key
                // values but different durations cannot both be meant to exist.
                Cle("COD_ACTIVITE", "COD_RESSOURCE", "NUM_ELEMENT_TECHNIQUE_1", "COD_ELEMENT_TECHNIQUE_1", "NUM_ELEMENT_TECHNIQUE_2", "COD_ELEMENT_TECHNIQUE_2");
            }

            protected override ACTIVITE_RESSOURCE_REGLAGERow NouvelleLigne(DataRowBuilder builder) => new ACTIVITE_RESSOURCE_REGLAGERow(builder);
            public DataColumn COD_RESSOURCEColumn => Columns["COD_RESSOURCE"];
            /// <summary>
            /// The duration column is exposed as an object, so callers can work with the column
            /// without repeating its name string.
            /// </summary>
            public DataColumn DUREE_REGLAGEColumn => Columns["DUREE_REGLAGE"];
            public ACTIVITE_RESSOURCE_REGLAGERow NewACTIVITE_RESSOURCE_REGLAGERow() => (ACTIVITE_RESSOURCE_REGLAGERow)NewRow();
            public void AddACTIVITE_RESSOURCE_REGLAGERow(ACTIVITE_RESSOURCE_REGLAGERow row) => Rows.Add(row);
        }

        public partial class ACTIVITE_RESSOURCE_REGLAGERow : claLigneTypee
        {
            internal ACTIVITE_RESSOURCE_REGLAGERow(DataRowBuilder builder) : base(builder) { }

            public string COD_ACTIVITE { get => Lire<string>("COD_ACTIVITE"); set => Ecrire("COD_ACTIVITE", value); }
            public string COD_RESSOURCE { get => Lire<string>("COD_RESSOURCE"); set => Ecrire("COD_RESSOURCE", value); }
            public short NUM_ELEMENT_TECHNIQUE_1 { get => Lire<short>("NUM_ELEMENT_TECHNIQUE_1"); set => Ecrire("NUM_ELEMENT_TECHNIQUE_1", value); }
            public string COD_ELEMENT_TECHNIQUE_1 { get => Lire<string>("COD_ELEMENT_TECHNIQUE_1"); set => Ecrire("COD_ELEMENT_TECHNIQUE_1", value); }
            public short NUM_ELEMENT_TECHNIQUE_2 { get => Lire<short>("NUM_ELEMENT_TECHNIQUE_2"); set => Ecrire("NUM_ELEMENT_TECHNIQUE_2", value); }
            public string COD_ELEMENT_TECHNIQUE_2 { get => Lire<string>("COD_ELEMENT_TECHNIQUE_2"); set => Ecrire("COD_ELEMENT_TECHNIQUE_2", value); }
            /// <summary>
            /// This value is a double, while the coefficient in the cadence dataset is a decimal.
            /// Any code that moves values between the two needs an explicit conversion.
            /// </summary>
            public double DUREE_REGLAGE { get => Lire<double>("DUREE_REGLAGE"); set => Ecrire("DUREE_REGLAGE", value); }
        }
    }
}
