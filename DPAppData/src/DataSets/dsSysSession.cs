/*
 * Builds an in-memory DataSet of session records together with the user and session-type rows
 * those sessions point to. The constructor creates the three tables, each declaring its columns
 * and then its key, and only afterwards links SYS_SESSION to SYS_USER by ID_USER and to
 * TYPE_SESSION by ID_TYPE_SESSION. Each table builds its own row class in NouvelleLigne, and row
 * properties read and write fields by column name through Lire and Ecrire.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsSysSession : DataSet
    {
        public dsSysSession()
        {
            DataSetName = "dsSysSession";
            // Tables go in before any relation because Relations.Add reaches each column through
            // Tables by name; the DataTableCollection indexer gives null for a name not yet added,
            // and reading Columns on that null would throw.
            Tables.Add(new SYS_SESSIONDataTable());
            Tables.Add(new SYS_USERDataTable());
            Tables.Add(new TYPE_SESSIONDataTable());
            // The final false asks for no constraints, so no foreign key is enforced: a session
            // may carry an ID_USER that no loaded SYS_USER row has, and removing a user leaves its
            // sessions in place. Parent and child columns are both int here and must stay the same
            // type, or the relation cannot be built.
            Relations.Add("SYS_USER_SYS_SESSION", Tables["SYS_USER"].Columns["ID_USER"], Tables["SYS_SESSION"].Columns["ID_USER"], false);
            // ID_TYPE_SESSION is short on both tables; changing the type on one side only would
            // make this call fail.
            Relations.Add("TYPE_SESSION_SYS_SESSION", Tables["TYPE_SESSION"].Columns["ID_TYPE_SESSION"], Tables["SYS_SESSION"].Columns["ID_TYPE_SESSION"], false);
        }

        public SYS_SESSIONDataTable SYS_SESSION => (SYS_SESSIONDataTable)Tables["SYS_SESSION"];
        public SYS_USERDataTable SYS_USER => (SYS_USERDataTable)Tables["SYS_USER"];
        public TYPE_SESSIONDataTable TYPE_SESSION => (TYPE_SESSIONDataTable)Tables["TYPE_SESSION"];

        public partial class SYS_SESSIONDataTable : claTableTypee<SYS_SESSIONRow>
        {
            /// <summary>
            /// The name handed to the base is the one the DataSet's lookups and relations use; Cle
            /// comes last because it names a column that must already be declared.
            /// </summary>
            public SYS_SESSIONDataTable() : base("SYS_SESSION")
            {
                Colonne("ID_SESSION", typeof(int));
                Colonne("ID_USER", typeof(int));
                Colonne("ID_TYPE_SESSION", typeof(short));
                Colonne("MACHINE_NAME", typeof(string));
                Colonne("DATE_DEBUT", typeof(DateTime));
                // DATE_FIN and the two dates after it are the only columns here built with the
                // extra false argument, and they are the ones the row class pairs with Is...Null
                // checks.
                Colonne("DATE_FIN", typeof(DateTime), false);
                Colonne("DATE_DERNIERE_SAUVEGARDE", typeof(DateTime), false);
                Colonne("DATE_DERNIER_IMPORT", typeof(DateTime), false);
                Colonne("NB_SAUVEGARDES", typeof(int));
                Colonne("NB_IMPORTS", typeof(int));
                Colonne("FLAG_SESSION_TERMINEE", typeof(bool));
                Colonne("FLAG_SESSION_TERMINEE_EN_ERREUR", typeof(bool));
                Colonne("MEMO_SESSION", typeof(string));
                Colonne("MESSAGE_ERREUR", typeof(string));
                Cle("ID_SESSION");
            }

            protected override SYS_SESSIONRow NouvelleLigne(DataRowBuilder builder) => new SYS_SESSIONRow(builder);
            public SYS_SESSIONRow FindByID_SESSION(int ID_SESSION) => Trouver(ID_SESSION);
        }

        public partial class SYS_SESSIONRow : claLigneTypee
        {
            internal SYS_SESSIONRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Fields are addressed by string, so a mistyped column name in a property still
            /// compiles and is not caught until the property is called.
            /// </summary>
            public int ID_SESSION { get => Lire<int>("ID_SESSION"); set => Ecrire("ID_SESSION", value); }
            public int ID_USER { get => Lire<int>("ID_USER"); set => Ecrire("ID_USER", value); }
            public string MACHINE_NAME { get => Lire<string>("MACHINE_NAME"); set => Ecrire("MACHINE_NAME", value); }
            public DateTime DATE_DEBUT { get => Lire<DateTime>("DATE_DEBUT"); set => Ecrire("DATE_DEBUT", value); }
            public DateTime DATE_FIN { get => Lire<DateTime>("DATE_FIN"); set => Ecrire("DATE_FIN", value); }
            public DateTime DATE_DERNIERE_SAUVEGARDE { get => Lire<DateTime>("DATE_DERNIERE_SAUVEGARDE"); set => Ecrire("DATE_DERNIERE_SAUVEGARDE", value); }
            public DateTime DATE_DERNIER_IMPORT { get => Lire<DateTime>("DATE_DERNIER_IMPORT"); set => Ecrire("DATE_DERNIER_IMPORT", value); }
            public int NB_SAUVEGARDES { get => Lire<int>("NB_SAUVEGARDES"); set => Ecrire("NB_SAUVEGARDES", value); }
            public int NB_IMPORTS { get => Lire<int>("NB_IMPORTS"); set => Ecrire("NB_IMPORTS", value); }
            public bool FLAG_SESSION_TERMINEE { get => Lire<bool>("FLAG_SESSION_TERMINEE"); set => Ecrire("FLAG_SESSION_TERMINEE", value); }
            public bool FLAG_SESSION_TERMINEE_EN_ERREUR { get => Lire<bool>("FLAG_SESSION_TERMINEE_EN_ERREUR"); set => Ecrire("FLAG_SESSION_TERMINEE_EN_ERREUR", value); }
            public string MEMO_SESSION { get => Lire<string>("MEMO_SESSION"); set => Ecrire("MEMO_SESSION", value); }
            public string MESSAGE_ERREUR { get => Lire<string>("MESSAGE_ERREUR"); set => Ecrire("MESSAGE_ERREUR", value); }
            public bool IsDATE_FINNull() => IsNull("DATE_FIN");
            public bool IsDATE_DERNIERE_SAUVEGARDENull() => IsNull("DATE_DERNIERE_SAUVEGARDE");
            public bool IsDATE_DERNIER_IMPORTNull() => IsNull("DATE_DERNIER_IMPORT");
        }

        public partial class SYS_USERDataTable : claTableTypee<SYS_USERRow>
        {
            /// <summary>
            /// A separate nested type from the SYS_USER table of dsSysUser, holding only the ID and
            /// a display name, so rows of the two DataSets cannot be cast to each other.
            /// </summary>
            public SYS_USERDataTable() : base("SYS_USER")
            {
                Colonne("ID_USER", typeof(int));
                Colonne("NOM_PRENOM_USER", typeof(string));
                Cle("ID_USER");
            }

            protected override SYS_USERRow NouvelleLigne(DataRowBuilder builder) => new SYS_USERRow(builder);
            public DataColumn NOM_PRENOM_USERColumn => Columns["NOM_PRENOM_USER"];
            /// <summary>
            /// NewRow's result is cast to SYS_USERRow, which holds because NouvelleLigne builds
            /// that type; the row stays detached until AddSYS_USERRow adds it to Rows.
            /// </summary>
            public SYS_USERRow NewSYS_USERRow() => (SYS_USERRow)NewRow();
            public void AddSYS_USERRow(SYS_USERRow row) => Rows.Add(row);
            public SYS_USERRow FindByID_USER(int ID_USER) => Trouver(ID_USER);
        }

        public partial class SYS_USERRow : claLigneTypee
        {
            internal SYS_USERRow(DataRowBuilder builder) : base(builder) { }

            public int ID_USER { get => Lire<int>("ID_USER"); set => Ecrire("ID_USER", value); }
            public string NOM_PRENOM_USER { get => Lire<string>("NOM_PRENOM_USER"); set => Ecrire("NOM_PRENOM_USER", value); }
        }

        public partial class TYPE_SESSIONDataTable : claTableTypee<TYPE_SESSIONRow>
        {
            /// <summary>
            /// ID_TYPE_SESSION is short to match the child column in SYS_SESSION, which
            /// TYPE_SESSION_SYS_SESSION requires.
            /// </summary>
            public TYPE_SESSIONDataTable() : base("TYPE_SESSION")
            {
                Colonne("ID_TYPE_SESSION", typeof(short));
                Colonne("LIB_TYPE_SESSION", typeof(string));
                Cle("ID_TYPE_SESSION");
            }

            protected override TYPE_SESSIONRow NouvelleLigne(DataRowBuilder builder) => new TYPE_SESSIONRow(builder);
            public DataColumn LIB_TYPE_SESSIONColumn => Columns["LIB_TYPE_SESSION"];
        }

        public partial class TYPE_SESSIONRow : claLigneTypee
        {
            internal TYPE_SESSIONRow(DataRowBuilder builder) : base(builder) { }

            public string LIB_TYPE_SESSION { get => Lire<string>("LIB_TYPE_SESSION"); set => Ecrire("LIB_TYPE_SESSION", value); }
        }
    }
}
