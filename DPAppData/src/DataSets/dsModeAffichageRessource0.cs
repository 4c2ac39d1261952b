/*
 * Builds an in-memory DataSet of display modes and the groups or resources each mode lists. The
 * constructor creates both tables and then links them on ID_MODE_AFFICHAGE. The typed properties
 * fetch each table by name on every call and cast it, and the row classes read and write columns
 * by name through Lire and Ecrire. Table and column names are repeated as string literals
 * throughout, so a rename must change all of them.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsModeAffichageRessource0 : DataSet
    {
        public dsModeAffichageRessource0()
        {
            DataSetName = "dsModeAffichageRessource0";
            // Both tables have to be added before the Relations.Add below, which finds them by
            // name; a table missing from the collection would come back null and its Columns
            // access would throw.
            Tables.Add(new MODE_AFFICHAGE_RESSOURCEDataTable());
            Tables.Add(new MODE_AFFICHAGEDataTable());
            // createConstraints is false, so no unique or foreign key constraint is created. A
            // MODE_AFFICHAGE_RESSOURCE row may carry a mode id that has no MODE_AFFICHAGE row, and
            // deleting a mode leaves its rows behind. Both columns are int, as a relation
            // requires; columns of different types make it throw.
            Relations.Add("MODE_AFFICHAGE_MODE_AFFICHAGE_RESSOURCE", Tables["MODE_AFFICHAGE"].Columns["ID_MODE_AFFICHAGE"], Tables["MODE_AFFICHAGE_RESSOURCE"].Columns["ID_MODE_AFFICHAGE"], false);
        }

        /// <summary>
        /// The cast throws if a table of another class is ever registered under this name.
        /// </summary>
        public MODE_AFFICHAGE_RESSOURCEDataTable MODE_AFFICHAGE_RESSOURCE => (MODE_AFFICHAGE_RESSOURCEDataTable)Tables["MODE_AFFICHAGE_RESSOURCE"];
        public MODE_AFFICHAGEDataTable MODE_AFFICHAGE => (MODE_AFFICHAGEDataTable)Tables["MODE_AFFICHAGE"];

        public partial class MODE_AFFICHAGE_RESSOURCEDataTable : claTableTypee<MODE_AFFICHAGE_RESSOURCERow>
        {
            public MODE_AFFICHAGE_RESSOURCEDataTable() : base("MODE_AFFICHAGE_RESSOURCE")
            {
                Colonne("ID_MODE_AFFICHAGE", typeof(int));
                Colonne("TYPE_GROUPE_OU_RESSOURCE", typeof(short));
                Colonne("COD_GROUPE_OU_RESSOURCE", typeof(string));
                // The key spans all three columns, so one mode may list the same code once for
                // each TYPE_GROUPE_OU_RESSOURCE value.
                Cle("ID_MODE_AFFICHAGE", "TYPE_GROUPE_OU_RESSOURCE", "COD_GROUPE_OU_RESSOURCE");
            }

            protected override MODE_AFFICHAGE_RESSOURCERow NouvelleLigne(DataRowBuilder builder) => new MODE_AFFICHAGE_RESSOURCERow(builder);
            public DataColumn ID_MODE_AFFICHAGEColumn => Columns["ID_MODE_AFFICHAGE"];
            public void AddMODE_AFFICHAGE_RESSOURCERow(MODE_AFFICHAGE_RESSOURCERow row) => Rows.Add(row);
            /// <summary>
            /// Hands the key parts to Trouver in the order the Cle call above declares them; keep
            /// the two in step if the key changes.
            /// </summary>
            public MODE_AFFICHAGE_RESSOURCERow FindByID_MODE_AFFICHAGETYPE_GROUPE_OU_RESSOURCECOD_GROUPE_OU_RESSOURCE(int ID_MODE_AFFICHAGE, short TYPE_GROUPE_OU_RESSOURCE, string COD_GROUPE_OU_RESSOURCE) => Trouver(ID_MODE_AFFICHAGE, TYPE_GROUPE_OU_RESSOURCE, COD_GROUPE_OU_RESSOURCE);
        }

        public partial class MODE_AFFICHAGE_RESSOURCERow : claLigneTypee
        {
            internal MODE_AFFICHAGE_RESSOURCERow(DataRowBuilder builder) : base(builder) { }

            public int ID_MODE_AFFICHAGE { get => Lire<int>("ID_MODE_AFFICHAGE"); set => Ecrire("ID_MODE_AFFICHAGE", value); }
            public short TYPE_GROUPE_OU_RESSOURCE { get => Lire<short>("TYPE_GROUPE_OU_RESSOURCE"); set => Ecrire("TYPE_GROUPE_OU_RESSOURCE", value); }
            public string COD_GROUPE_OU_RESSOURCE { get => Lire<string>("COD_GROUPE_OU_RESSOURCE"); set => Ecrire("COD_GROUPE_OU_RESSOURCE", value); }
        }

        public partial class MODE_AFFICHAGEDataTable : claTableTypee<MODE_AFFICHAGERow>
        {
            public MODE_AFFICHAGEDataTable() : base("MODE_AFFICHAGE")
            {
                Colonne("ID_MODE_AFFICHAGE", typeof(int));
                Colonne("LIB_MODE_AFFICHAGE", typeof(string));
                Cle("ID_MODE_AFFICHAGE");
            }

            protected override MODE_AFFICHAGERow NouvelleLigne(DataRowBuilder builder) => new MODE_AFFICHAGERow(builder);
            public DataColumn ID_MODE_AFFICHAGEColumn => Columns["ID_MODE_AFFICHAGE"];
            public DataColumn LIB_MODE_AFFICHAGEColumn => Columns["LIB_MODE_AFFICHAGE"];
            public void AddMODE_AFFICHAGERow(MODE_AFFICHAGERow row) => Rows.Add(row);
            public MODE_AFFICHAGERow FindByID_MODE_AFFICHAGE(int ID_MODE_AFFICHAGE) => Trouver(ID_MODE_AFFICHAGE);
        }

        public partial class MODE_AFFICHAGERow : claLigneTypee
        {
            internal MODE_AFFICHAGERow(DataRowBuilder builder) : base(builder) { }

            public int ID_MODE_AFFICHAGE { get => Lire<int>("ID_MODE_AFFICHAGE"); set => Ecrire("ID_MODE_AFFICHAGE", value); }
            public string LIB_MODE_AFFICHAGE { get => Lire<string>("LIB_MODE_AFFICHAGE"); set => Ecrire("LIB_MODE_AFFICHAGE", value); }
        }
    }
}
