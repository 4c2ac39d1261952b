/*
 * Defines a typed DataSet with a single ENTITE table keyed on NUM_ENTITE and COD_ENTITE. Each row
 * carries a label, a memo, an int COULEUR and three groups of ten numbered string columns. The
 * constructor declares them with Colonne and Colonnes, then sets the key with Cle. The row class
 * reaches the SUP_LIB_ENTITE group through fixed numbered properties. It reaches the DONNEE_PARAM
 * and COD_ENTITE_LIEE groups through indexed get_/set_ methods that compose the column name. Every
 * accessor reads and writes through Lire and Ecrire.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsEntite0 : DataSet
    {
        public dsEntite0()
        {
            DataSetName = "dsEntite0";
            // Registered here so the ENTITE property finds the table as soon as the DataSet
            // exists.
            Tables.Add(new ENTITEDataTable());
        }

        public ENTITEDataTable ENTITE => (ENTITEDataTable)Tables["ENTITE"];

        public partial class ENTITEDataTable : claTableTypee<ENTITERow>
        {
            public ENTITEDataTable() : base("ENTITE")
            {
                Colonne("NUM_ENTITE", typeof(short));
                Colonne("COD_ENTITE", typeof(string));
                Colonne("LIB_ENTITE", typeof(string));
                Colonne("MEMO_ENTITE", typeof(string));
                Colonne("COULEUR", typeof(int));
                // Each group spans 1 to 10, for example COD_ENTITE_LIEE_1 to COD_ENTITE_LIEE_10.
                // The indexed row methods name existing columns only for these indexes.
                Colonnes("COD_ENTITE_LIEE_{0}", 1, 10, typeof(string));
                Colonnes("SUP_LIB_ENTITE_{0}", 1, 10, typeof(string));
                Colonnes("DONNEE_PARAM_{0}", 1, 10, typeof(string));
                // Composite key: one NUM_ENTITE may appear once for each distinct COD_ENTITE.
                Cle("NUM_ENTITE", "COD_ENTITE");
            }

            protected override ENTITERow NouvelleLigne(DataRowBuilder builder) => new ENTITERow(builder);
            public DataColumn NUM_ENTITEColumn => Columns["NUM_ENTITE"];
            public DataColumn COD_ENTITEColumn => Columns["COD_ENTITE"];
            public DataColumn LIB_ENTITEColumn => Columns["LIB_ENTITE"];
            public DataColumn MEMO_ENTITEColumn => Columns["MEMO_ENTITE"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            /// <summary>
            /// Only the first column of each numbered group gets a DataColumn accessor. The other
            /// numbered columns are reached through Columns by their composed name, such as
            /// Columns["DONNEE_PARAM_4"].
            /// </summary>
            public DataColumn COD_ENTITE_LIEE_1Column => Columns["COD_ENTITE_LIEE_1"];
            public DataColumn SUP_LIB_ENTITE_1Column => Columns["SUP_LIB_ENTITE_1"];
            public DataColumn DONNEE_PARAM_1Column => Columns["DONNEE_PARAM_1"];
            /// <summary>
            /// Arguments go to Trouver in declared key order, number then code.
            /// </summary>
            public ENTITERow FindByNUM_ENTITECOD_ENTITE(short NUM_ENTITE, string COD_ENTITE) => Trouver(NUM_ENTITE, COD_ENTITE);
        }

        public partial class ENTITERow : claLigneTypee
        {
            /// <summary>
            /// Internal, so code outside this assembly obtains rows only through the table.
            /// </summary>
            internal ENTITERow(DataRowBuilder builder) : base(builder) { }

            public short NUM_ENTITE { get => Lire<short>("NUM_ENTITE"); set => Ecrire("NUM_ENTITE", value); }
            public string COD_ENTITE { get => Lire<string>("COD_ENTITE"); set => Ecrire("COD_ENTITE", value); }
            public string LIB_ENTITE { get => Lire<string>("LIB_ENTITE"); set => Ecrire("LIB_ENTITE", value); }
            public string MEMO_ENTITE { get => Lire<string>("MEMO_ENTITE"); set => Ecrire("MEMO_ENTITE", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
            public string SUP_LIB_ENTITE_1 { get => Lire<string>("SUP_LIB_ENTITE_1"); set => Ecrire("SUP_LIB_ENTITE_1", value); }
            public string SUP_LIB_ENTITE_2 { get => Lire<string>("SUP_LIB_ENTITE_2"); set => Ecrire("SUP_LIB_ENTITE_2", value); }
            public string SUP_LIB_ENTITE_3 { get => Lire<string>("SUP_LIB_ENTITE_3"); set => Ecrire("SUP_LIB_ENTITE_3", value); }
            public string SUP_LIB_ENTITE_4 { get => Lire<string>("SUP_LIB_ENTITE_4"); set => Ecrire("SUP_LIB_ENTITE_4", value); }
            public string SUP_LIB_ENTITE_5 { get => Lire<string>("SUP_LIB_ENTITE_5"); set => Ecrire("SUP_LIB_ENTITE_5", value); }
            public string SUP_LIB_ENTITE_6 { get => Lire<string>("SUP_LIB_ENTITE_6"); set => Ecrire("SUP_LIB_ENTITE_6", value); }
            public string SUP_LIB_ENTITE_7 { get => Lire<string>("SUP_LIB_ENTITE_7"); set => Ecrire("SUP_LIB_ENTITE_7", value); }
            public string SUP_LIB_ENTITE_8 { get => Lire<string>("SUP_LIB_ENTITE_8"); set => Ecrire("SUP_LIB_ENTITE_8", value); }
            public string SUP_LIB_ENTITE_9 { get => Lire<string>("SUP_LIB_ENTITE_9"); set => Ecrire("SUP_LIB_ENTITE_9", value); }
            /// <summary>
            /// Composes the name from the index: index 2 reads DONNEE_PARAM_2. Indexes 1 to 10
            /// match columns the constructor made.
            /// </summary>
            public string get_DONNEE_PARAM(int index) => Lire<string>(Nom("DONNEE_PARAM_{0}", index));
            public void set_DONNEE_PARAM(int index, string value) => Ecrire(Nom("DONNEE_PARAM_{0}", index), value);
            /// <summary>
            /// Same composition for the linked codes: index 10 reads COD_ENTITE_LIEE_10.
            /// </summary>
            public string get_COD_ENTITE_LIEE(int index) => Lire<string>(Nom("COD_ENTITE_LIEE_{0}", index));
            public void set_COD_ENTITE_LIEE(int index, string value) => Ecrire(Nom("COD_ENTITE_LIEE_{0}", index), value);
        }
    }
}
