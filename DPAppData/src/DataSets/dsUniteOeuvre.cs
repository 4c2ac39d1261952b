/*
 * Builds a typed DataSet with one table for units of work. The constructor registers UNITE_OEUVRE,
 * whose own constructor declares the code, label and colour columns and passes the code column to
 * Cle. The typed accessors on the table and the row go through the generic helpers of
 * claTableTypee and claLigneTypee, so each column name appears as a string that must match the
 * declared one.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsUniteOeuvre : DataSet
    {
        public dsUniteOeuvre()
        {
            DataSetName = "dsUniteOeuvre";
            Tables.Add(new UNITE_OEUVREDataTable());
        }

        /// <summary>
        /// The table is looked up by name on every access, so this relies on the "UNITE_OEUVRE"
        /// string given to the base constructor; if the two differ, the lookup finds nothing and
        /// the cast yields null.
        /// </summary>
        public UNITE_OEUVREDataTable UNITE_OEUVRE => (UNITE_OEUVREDataTable)Tables["UNITE_OEUVRE"];

        public partial class UNITE_OEUVREDataTable : claTableTypee<UNITE_OEUVRERow>
        {
            public UNITE_OEUVREDataTable() : base("UNITE_OEUVRE")
            {
                Colonne("COD_UNITE_OEUVRE", typeof(string));
                Colonne("LIB_UNITE_OEUVRE", typeof(string));
                Colonne("COULEUR", typeof(int));
                Cle("COD_UNITE_OEUVRE");
            }

            /// <summary>
            /// Row factory that returns the typed row; InitNewRow casts NewRow() to UNITE_OEUVRERow
            /// and depends on rows being created this way.
            /// </summary>
            protected override UNITE_OEUVRERow NouvelleLigne(DataRowBuilder builder) => new UNITE_OEUVRERow(builder);
            public DataColumn COD_UNITE_OEUVREColumn => Columns["COD_UNITE_OEUVRE"];
            public DataColumn LIB_UNITE_OEUVREColumn => Columns["LIB_UNITE_OEUVRE"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            public void AddUNITE_OEUVRERow(UNITE_OEUVRERow row) => Rows.Add(row);
            public UNITE_OEUVRERow FindByCOD_UNITE_OEUVRE(string COD_UNITE_OEUVRE) => Trouver(COD_UNITE_OEUVRE);
        }

        public partial class UNITE_OEUVRERow : claLigneTypee
        {
            internal UNITE_OEUVRERow(DataRowBuilder builder) : base(builder) { }

            public string COD_UNITE_OEUVRE { get => Lire<string>("COD_UNITE_OEUVRE"); set => Ecrire("COD_UNITE_OEUVRE", value); }
            public string LIB_UNITE_OEUVRE { get => Lire<string>("LIB_UNITE_OEUVRE"); set => Ecrire("LIB_UNITE_OEUVRE", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
        }
    }
}
