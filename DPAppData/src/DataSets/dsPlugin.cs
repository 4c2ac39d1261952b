/*
 * Holds the list of plugins in a single-table DataSet keyed by the GUID string. Each plugin row
 * carries a name, version, order, active flag, last run time and configuration string. Only GUID,
 * ORDRE and FLAG_ACTIF have typed row properties; the other columns are reached through the
 * table's column accessors.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsPlugin : DataSet
    {
        public dsPlugin()
        {
            DataSetName = "dsPlugin";
            Tables.Add(new PLUGINDataTable());
        }

        public PLUGINDataTable PLUGIN => (PLUGINDataTable)Tables["PLUGIN"];

        public partial class PLUGINDataTable : claTableTypee<PLUGINRow>
        {
            public PLUGINDataTable() : base("PLUGIN")
            {
                Colonne("GUID", typeof(string));
                Colonne("LIB_PLUGIN", typeof(string));
                Colonne("VERSION", typeof(string));
                Colonne("ORDRE", typeof(short));
                Colonne("FLAG_ACTIF", typeof(bool));
                Colonne("DATE_DERNIERE_EXE", typeof(DateTime));
                Colonne("CONFIG", typeof(string));
                // GUID is a string column, so lookups compare text rather than Guid values: the
                // same identifier written with and without braces gives two different keys.
                Cle("GUID");
            }

            protected override PLUGINRow NouvelleLigne(DataRowBuilder builder) => new PLUGINRow(builder);
            public DataColumn GUIDColumn => Columns["GUID"];
            public DataColumn LIB_PLUGINColumn => Columns["LIB_PLUGIN"];
            public DataColumn VERSIONColumn => Columns["VERSION"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            public DataColumn FLAG_ACTIFColumn => Columns["FLAG_ACTIF"];
            public DataColumn DATE_DERNIERE_EXEColumn => Columns["DATE_DERNIERE_EXE"];
            public DataColumn CONFIGColumn => Columns["CONFIG"];
            /// <summary>
            /// Looks up a plugin by its GUID text alone, the only key column declared above.
            /// </summary>
            public PLUGINRow FindByGUID(string GUID) => Trouver(GUID);
        }

        public partial class PLUGINRow : claLigneTypee
        {
            internal PLUGINRow(DataRowBuilder builder) : base(builder) { }

            public string GUID { get => Lire<string>("GUID"); set => Ecrire("GUID", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
            public bool FLAG_ACTIF { get => Lire<bool>("FLAG_ACTIF"); set => Ecrire("FLAG_ACTIF", value); }
        }
    }
}
