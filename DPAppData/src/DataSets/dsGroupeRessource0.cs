/*
 * Defines a typed DataSet holding one GROUPE_RESSOURCE table keyed on the string
 * COD_GROUPE_RESSOURCE alone. Each row has a label, an int COULEUR and a short ORDRE. The table
 * declares its columns and key in its constructor and looks rows up by code. Rows read and write
 * through Lire and Ecrire by column name.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsGroupeRessource0 : DataSet
    {
        public dsGroupeRessource0()
        {
            DataSetName = "dsGroupeRessource0";
            // Adding the table here lets the GROUPE_RESSOURCE property find it by name right after
            // construction.
            Tables.Add(new GROUPE_RESSOURCEDataTable());
        }

        public GROUPE_RESSOURCEDataTable GROUPE_RESSOURCE => (GROUPE_RESSOURCEDataTable)Tables["GROUPE_RESSOURCE"];

        public partial class GROUPE_RESSOURCEDataTable : claTableTypee<GROUPE_RESSOURCERow>
        {
            public GROUPE_RESSOURCEDataTable() : base("GROUPE_RESSOURCE")
            {
                Colonne("COD_GROUPE_RESSOURCE", typeof(string));
                Colonne("LIB_GROUPE_RESSOURCE", typeof(string));
                Colonne("COULEUR", typeof(int));
                Colonne("ORDRE", typeof(short));
                // The key is a string code with no numeric part, so FindByCOD_GROUPE_RESSOURCE
                // needs only that code.
                Cle("COD_GROUPE_RESSOURCE");
            }

            protected override GROUPE_RESSOURCERow NouvelleLigne(DataRowBuilder builder) => new GROUPE_RESSOURCERow(builder);
            public DataColumn COD_GROUPE_RESSOURCEColumn => Columns["COD_GROUPE_RESSOURCE"];
            public DataColumn LIB_GROUPE_RESSOURCEColumn => Columns["LIB_GROUPE_RESSOURCE"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            public GROUPE_RESSOURCERow FindByCOD_GROUPE_RESSOURCE(string COD_GROUPE_RESSOURCE) => Trouver(COD_GROUPE_RESSOURCE);
        }

        public partial class GROUPE_RESSOURCERow : claLigneTypee
        {
            internal GROUPE_RESSOURCERow(DataRowBuilder builder) : base(builder) { }

            public string COD_GROUPE_RESSOURCE { get => Lire<string>("COD_GROUPE_RESSOURCE"); set => Ecrire("COD_GROUPE_RESSOURCE", value); }
            public string LIB_GROUPE_RESSOURCE { get => Lire<string>("LIB_GROUPE_RESSOURCE"); set => Ecrire("LIB_GROUPE_RESSOURCE", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
        }
    }
}
