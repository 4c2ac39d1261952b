/*
 * Defines a typed DataSet with a single ELEMENT_TECHNIQUE table keyed on the pair
 * NUM_ELEMENT_TECHNIQUE and COD_ELEMENT_TECHNIQUE. Each row adds a label, an int COULEUR and a
 * short ORDRE. The table declares its columns and key in its constructor, exposes each column as a
 * DataColumn and finds a row from both key parts. Rows read and write cells by name through Lire
 * and Ecrire.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsElementTechnique0 : DataSet
    {
        public dsElementTechnique0()
        {
            DataSetName = "dsElementTechnique0";
            // Adding the table here lets the ELEMENT_TECHNIQUE property find it right after
            // construction.
            Tables.Add(new ELEMENT_TECHNIQUEDataTable());
        }

        public ELEMENT_TECHNIQUEDataTable ELEMENT_TECHNIQUE => (ELEMENT_TECHNIQUEDataTable)Tables["ELEMENT_TECHNIQUE"];

        public partial class ELEMENT_TECHNIQUEDataTable : claTableTypee<ELEMENT_TECHNIQUERow>
        {
            public ELEMENT_TECHNIQUEDataTable() : base("ELEMENT_TECHNIQUE")
            {
                Colonne("NUM_ELEMENT_TECHNIQUE", typeof(short));
                Colonne("COD_ELEMENT_TECHNIQUE", typeof(string));
                Colonne("LIB_ELEMENT_TECHNIQUE", typeof(string));
                Colonne("COULEUR", typeof(int));
                Colonne("ORDRE", typeof(short));
                // Because the key spans both columns, the same NUM_ELEMENT_TECHNIQUE may appear
                // once for each distinct code.
                Cle("NUM_ELEMENT_TECHNIQUE", "COD_ELEMENT_TECHNIQUE");
            }

            protected override ELEMENT_TECHNIQUERow NouvelleLigne(DataRowBuilder builder) => new ELEMENT_TECHNIQUERow(builder);
            public DataColumn NUM_ELEMENT_TECHNIQUEColumn => Columns["NUM_ELEMENT_TECHNIQUE"];
            public DataColumn COD_ELEMENT_TECHNIQUEColumn => Columns["COD_ELEMENT_TECHNIQUE"];
            public DataColumn LIB_ELEMENT_TECHNIQUEColumn => Columns["LIB_ELEMENT_TECHNIQUE"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            /// <summary>
            /// Passes number then code, the order the key was declared in. Both are needed, since
            /// neither column alone identifies a row.
            /// </summary>
            public ELEMENT_TECHNIQUERow FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE(short NUM_ELEMENT_TECHNIQUE, string COD_ELEMENT_TECHNIQUE) => Trouver(NUM_ELEMENT_TECHNIQUE, COD_ELEMENT_TECHNIQUE);
        }

        public partial class ELEMENT_TECHNIQUERow : claLigneTypee
        {
            /// <summary>
            /// Internal, so code outside this assembly obtains rows only through the table.
            /// </summary>
            internal ELEMENT_TECHNIQUERow(DataRowBuilder builder) : base(builder) { }

            public short NUM_ELEMENT_TECHNIQUE { get => Lire<short>("NUM_ELEMENT_TECHNIQUE"); set => Ecrire("NUM_ELEMENT_TECHNIQUE", value); }
            public string COD_ELEMENT_TECHNIQUE { get => Lire<string>("COD_ELEMENT_TECHNIQUE"); set => Ecrire("COD_ELEMENT_TECHNIQUE", value); }
            public string LIB_ELEMENT_TECHNIQUE { get => Lire<string>("LIB_ELEMENT_TECHNIQUE"); set => Ecrire("LIB_ELEMENT_TECHNIQUE", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
        }
    }
}
