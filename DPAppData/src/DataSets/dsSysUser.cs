/*
 * Holds user accounts together with, per user, the configurable lists and display modes recorded
 * against that user in two child tables. The constructor builds the three tables first and then
 * two constraint-free relations from SYS_USER.ID_USER to each child's ID_USER. Each child table
 * takes the user and the item together as its key, and SYS_USER carries a computed column that
 * turns the access-level number into a label.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsSysUser : DataSet
    {
        public dsSysUser()
        {
            DataSetName = "dsSysUser";
            Tables.Add(new SYS_USERDataTable());
            Tables.Add(new SYS_USER_LISTE_PARAMETRABLE_INTERDITDataTable());
            Tables.Add(new SYS_USER_MODE_AFFICHAGE_INTERDITDataTable());
            // false creates no constraints, so child rows need no loaded parent and are not
            // removed with it; ID_USER is int on all three tables, as a relation requires.
            Relations.Add("SYS_USER_SYS_USER_LISTE_PARAMETRABLE_INTERDIT", Tables["SYS_USER"].Columns["ID_USER"], Tables["SYS_USER_LISTE_PARAMETRABLE_INTERDIT"].Columns["ID_USER"], false);
            Relations.Add("SYS_USER_SYS_USER_MODE_AFFICHAGE_INTERDIT", Tables["SYS_USER"].Columns["ID_USER"], Tables["SYS_USER_MODE_AFFICHAGE_INTERDIT"].Columns["ID_USER"], false);
        }

        public SYS_USERDataTable SYS_USER => (SYS_USERDataTable)Tables["SYS_USER"];
        public SYS_USER_LISTE_PARAMETRABLE_INTERDITDataTable SYS_USER_LISTE_PARAMETRABLE_INTERDIT => (SYS_USER_LISTE_PARAMETRABLE_INTERDITDataTable)Tables["SYS_USER_LISTE_PARAMETRABLE_INTERDIT"];
        public SYS_USER_MODE_AFFICHAGE_INTERDITDataTable SYS_USER_MODE_AFFICHAGE_INTERDIT => (SYS_USER_MODE_AFFICHAGE_INTERDITDataTable)Tables["SYS_USER_MODE_AFFICHAGE_INTERDIT"];

        public partial class SYS_USERDataTable : claTableTypee<SYS_USERRow>
        {
            public SYS_USERDataTable() : base("SYS_USER")
            {
                Colonne("ID_USER", typeof(int));
                Colonne("LOGIN", typeof(string));
                Colonne("PASSWORD", typeof(string));
                Colonne("NOM", typeof(string));
                Colonne("PRENOM", typeof(string));
                Colonne("EMAIL", typeof(string));
                Colonne("PRIVILEGES", typeof(long));
                // NIVEAU_ACCES_PLANNING has to be declared before the expression column below,
                // since adding a DataColumn whose expression names a column the table lacks
                // throws.
                Colonne("NIVEAU_ACCES_PLANNING", typeof(short));
                Colonne("FLAG_ACTIF", typeof(bool));
                Colonne("ID_MODE_AFFICHAGE_DEFAUT", typeof(int));
                Colonne("SUP_LIB_MOD_AFFICHAGE_DEFAUT", typeof(string));
                // Le libellé du niveau d'accès que la liste des utilisateurs montre (les niveaux de frmDetailUtilisateur).
                Columns.Add("SUP_NIVEAU_ACCES_PLANNING", typeof(string), "IIF(NIVEAU_ACCES_PLANNING = 4, 'Super - utilisateur', IIF(NIVEAU_ACCES_PLANNING = 3, 'Accès en modification', IIF(NIVEAU_ACCES_PLANNING = 2, 'Accès en modification restreinte', 'Accès en consultation')))");
                // The expression column just added maps NIVEAU_ACCES_PLANNING 4 to 'Super -
                // utilisateur', 3 and 2 to the two modification labels, and any other value, 1 or
                // 0 for example, to 'Accès en consultation'. Being an expression column it is
                // read-only and computed from the row, and the row class has no property for it.
                Cle("ID_USER");
            }

            protected override SYS_USERRow NouvelleLigne(DataRowBuilder builder) => new SYS_USERRow(builder);
            public DataColumn FLAG_ACTIFColumn => Columns["FLAG_ACTIF"];
            public DataColumn ID_MODE_AFFICHAGE_DEFAUTColumn => Columns["ID_MODE_AFFICHAGE_DEFAUT"];
            /// <summary>
            /// NewRow's result is cast to SYS_USERRow, which holds because NouvelleLigne builds
            /// that type; the row is detached until AddSYS_USERRow.
            /// </summary>
            public SYS_USERRow NewSYS_USERRow() => (SYS_USERRow)NewRow();
            public void AddSYS_USERRow(SYS_USERRow row) => Rows.Add(row);
            /// <summary>
            /// Takes the ID_USER value, the single key column.
            /// </summary>
            public SYS_USERRow FindByID_USER(int ID_USER) => Trouver(ID_USER);
        }

        public partial class SYS_USERRow : claLigneTypee
        {
            internal SYS_USERRow(DataRowBuilder builder) : base(builder) { }

            public int ID_USER { get => Lire<int>("ID_USER"); set => Ecrire("ID_USER", value); }
            public string LOGIN { get => Lire<string>("LOGIN"); set => Ecrire("LOGIN", value); }
            public string PASSWORD { get => Lire<string>("PASSWORD"); set => Ecrire("PASSWORD", value); }
            public string NOM { get => Lire<string>("NOM"); set => Ecrire("NOM", value); }
            public string PRENOM { get => Lire<string>("PRENOM"); set => Ecrire("PRENOM", value); }
            public string EMAIL { get => Lire<string>("EMAIL"); set => Ecrire("EMAIL", value); }
            public long PRIVILEGES { get => Lire<long>("PRIVILEGES"); set => Ecrire("PRIVILEGES", value); }
            public short NIVEAU_ACCES_PLANNING { get => Lire<short>("NIVEAU_ACCES_PLANNING"); set => Ecrire("NIVEAU_ACCES_PLANNING", value); }
            public bool FLAG_ACTIF { get => Lire<bool>("FLAG_ACTIF"); set => Ecrire("FLAG_ACTIF", value); }
            public int ID_MODE_AFFICHAGE_DEFAUT { get => Lire<int>("ID_MODE_AFFICHAGE_DEFAUT"); set => Ecrire("ID_MODE_AFFICHAGE_DEFAUT", value); }
            public string SUP_LIB_MOD_AFFICHAGE_DEFAUT { get => Lire<string>("SUP_LIB_MOD_AFFICHAGE_DEFAUT"); set => Ecrire("SUP_LIB_MOD_AFFICHAGE_DEFAUT", value); }
        }

        public partial class SYS_USER_LISTE_PARAMETRABLE_INTERDITDataTable : claTableTypee<SYS_USER_LISTE_PARAMETRABLE_INTERDITRow>
        {
            /// <summary>
            /// Cle takes both columns, so the pair rather than either ID alone identifies a row;
            /// this table has no FindBy or Add helper, unlike SYS_USER.
            /// </summary>
            public SYS_USER_LISTE_PARAMETRABLE_INTERDITDataTable() : base("SYS_USER_LISTE_PARAMETRABLE_INTERDIT")
            {
                Colonne("ID_USER", typeof(int));
                Colonne("ID_LISTE_PARAMETRABLE", typeof(int));
                Cle("ID_USER", "ID_LISTE_PARAMETRABLE");
            }

            protected override SYS_USER_LISTE_PARAMETRABLE_INTERDITRow NouvelleLigne(DataRowBuilder builder) => new SYS_USER_LISTE_PARAMETRABLE_INTERDITRow(builder);
        }

        public partial class SYS_USER_LISTE_PARAMETRABLE_INTERDITRow : claLigneTypee
        {
            internal SYS_USER_LISTE_PARAMETRABLE_INTERDITRow(DataRowBuilder builder) : base(builder) { }

            public int ID_USER { get => Lire<int>("ID_USER"); set => Ecrire("ID_USER", value); }
            public int ID_LISTE_PARAMETRABLE { get => Lire<int>("ID_LISTE_PARAMETRABLE"); set => Ecrire("ID_LISTE_PARAMETRABLE", value); }
        }

        public partial class SYS_USER_MODE_AFFICHAGE_INTERDITDataTable : claTableTypee<SYS_USER_MODE_AFFICHAGE_INTERDITRow>
        {
            /// <summary>
            /// Built like the list table above: Cle takes the user and display mode together, and
            /// ID_MODE_AFFICHAGE is int, the same type as SYS_USER.ID_MODE_AFFICHAGE_DEFAUT, though
            /// no relation joins them.
            /// </summary>
            public SYS_USER_MODE_AFFICHAGE_INTERDITDataTable() : base("SYS_USER_MODE_AFFICHAGE_INTERDIT")
            {
                Colonne("ID_USER", typeof(int));
                Colonne("ID_MODE_AFFICHAGE", typeof(int));
                Cle("ID_USER", "ID_MODE_AFFICHAGE");
            }

            protected override SYS_USER_MODE_AFFICHAGE_INTERDITRow NouvelleLigne(DataRowBuilder builder) => new SYS_USER_MODE_AFFICHAGE_INTERDITRow(builder);
            /// <summary>
            /// A column accessor for the mode ID only; the DataColumnCollection indexer gives null
            /// if the name is absent.
            /// </summary>
            public DataColumn ID_MODE_AFFICHAGEColumn => Columns["ID_MODE_AFFICHAGE"];
        }

        public partial class SYS_USER_MODE_AFFICHAGE_INTERDITRow : claLigneTypee
        {
            internal SYS_USER_MODE_AFFICHAGE_INTERDITRow(DataRowBuilder builder) : base(builder) { }

            public int ID_USER { get => Lire<int>("ID_USER"); set => Ecrire("ID_USER", value); }
            public int ID_MODE_AFFICHAGE { get => Lire<int>("ID_MODE_AFFICHAGE"); set => Ecrire("ID_MODE_AFFICHAGE", value); }
        }
    }
}
