/*
 * Defines a typed DataSet with one table, CONFIG_INFO_PROCESS, keyed on a short NUM_INFO_PROCESS.
 * Each row carries a label plus ten numbered parameter slots, and each slot is a string label with
 * a short type. The table constructor declares the columns through Colonne and Colonnes and names
 * the key through Cle. Rows read and write every cell by column name through Lire and Ecrire. A
 * numbered slot can be reached through the fixed properties _1 to _10 or through the get_/set_
 * methods, which compose the same column name from an index, so both routes touch the same cell.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsConfigInfoProcess : DataSet
    {
        public dsConfigInfoProcess()
        {
            DataSetName = "dsConfigInfoProcess";
            // Adding the table here means the CONFIG_INFO_PROCESS property finds it as soon as the
            // DataSet is constructed.
            Tables.Add(new CONFIG_INFO_PROCESSDataTable());
        }

        /// <summary>
        /// Looks the table up by the same string passed to the table's base constructor. If the two
        /// strings differed, Tables would return null, and the cast would pass that null on as the
        /// result.
        /// </summary>
        public CONFIG_INFO_PROCESSDataTable CONFIG_INFO_PROCESS => (CONFIG_INFO_PROCESSDataTable)Tables["CONFIG_INFO_PROCESS"];

        public partial class CONFIG_INFO_PROCESSDataTable : claTableTypee<CONFIG_INFO_PROCESSRow>
        {
            public CONFIG_INFO_PROCESSDataTable() : base("CONFIG_INFO_PROCESS")
            {
                Colonne("NUM_INFO_PROCESS", typeof(short));
                Colonne("LABEL_INFO_PROCESS", typeof(string));
                // Expands the pattern over indexes 1 to 10, giving LABEL_PARAM_1 through
                // LABEL_PARAM_10. Those are the names the row properties and get_LABEL_PARAM read,
                // so the pattern and range here must stay in step with them.
                Colonnes("LABEL_PARAM_{0}", 1, 10, typeof(string));
                Colonnes("TYPE_PARAM_{0}", 1, 10, typeof(short));
                // The key refers to the column by name, so it comes after the column is declared.
                // FindByNUM_INFO_PROCESS passes its single value against this one-column key.
                Cle("NUM_INFO_PROCESS");
            }

            /// <summary>
            /// Makes the table build its rows as CONFIG_INFO_PROCESSRow, so the typed properties
            /// below are available on them.
            /// </summary>
            protected override CONFIG_INFO_PROCESSRow NouvelleLigne(DataRowBuilder builder) => new CONFIG_INFO_PROCESSRow(builder);
            public DataColumn NUM_INFO_PROCESSColumn => Columns["NUM_INFO_PROCESS"];
            public DataColumn LABEL_INFO_PROCESSColumn => Columns["LABEL_INFO_PROCESS"];
            public CONFIG_INFO_PROCESSRow FindByNUM_INFO_PROCESS(short NUM_INFO_PROCESS) => Trouver(NUM_INFO_PROCESS);
        }

        public partial class CONFIG_INFO_PROCESSRow : claLigneTypee
        {
            /// <summary>
            /// Internal, so code outside this assembly obtains rows only through the table.
            /// </summary>
            internal CONFIG_INFO_PROCESSRow(DataRowBuilder builder) : base(builder) { }

            public short NUM_INFO_PROCESS { get => Lire<short>("NUM_INFO_PROCESS"); set => Ecrire("NUM_INFO_PROCESS", value); }
            public string LABEL_INFO_PROCESS { get => Lire<string>("LABEL_INFO_PROCESS"); set => Ecrire("LABEL_INFO_PROCESS", value); }
            public string LABEL_PARAM_1 { get => Lire<string>("LABEL_PARAM_1"); set => Ecrire("LABEL_PARAM_1", value); }
            public string LABEL_PARAM_2 { get => Lire<string>("LABEL_PARAM_2"); set => Ecrire("LABEL_PARAM_2", value); }
            public string LABEL_PARAM_3 { get => Lire<string>("LABEL_PARAM_3"); set => Ecrire("LABEL_PARAM_3", value); }
            public string LABEL_PARAM_4 { get => Lire<string>("LABEL_PARAM_4"); set => Ecrire("LABEL_PARAM_4", value); }
            public string LABEL_PARAM_5 { get => Lire<string>("LABEL_PARAM_5"); set => Ecrire("LABEL_PARAM_5", value); }
            public string LABEL_PARAM_6 { get => Lire<string>("LABEL_PARAM_6"); set => Ecrire("LABEL_PARAM_6", value); }
            public string LABEL_PARAM_7 { get => Lire<string>("LABEL_PARAM_7"); set => Ecrire("LABEL_PARAM_7", value); }
            public string LABEL_PARAM_8 { get => Lire<string>("LABEL_PARAM_8"); set => Ecrire("LABEL_PARAM_8", value); }
            public string LABEL_PARAM_9 { get => Lire<string>("LABEL_PARAM_9"); set => Ecrire("LABEL_PARAM_9", value); }
            public string LABEL_PARAM_10 { get => Lire<string>("LABEL_PARAM_10"); set => Ecrire("LABEL_PARAM_10", value); }
            public short TYPE_PARAM_1 { get => Lire<short>("TYPE_PARAM_1"); set => Ecrire("TYPE_PARAM_1", value); }
            public short TYPE_PARAM_2 { get => Lire<short>("TYPE_PARAM_2"); set => Ecrire("TYPE_PARAM_2", value); }
            public short TYPE_PARAM_3 { get => Lire<short>("TYPE_PARAM_3"); set => Ecrire("TYPE_PARAM_3", value); }
            public short TYPE_PARAM_4 { get => Lire<short>("TYPE_PARAM_4"); set => Ecrire("TYPE_PARAM_4", value); }
            public short TYPE_PARAM_5 { get => Lire<short>("TYPE_PARAM_5"); set => Ecrire("TYPE_PARAM_5", value); }
            public short TYPE_PARAM_6 { get => Lire<short>("TYPE_PARAM_6"); set => Ecrire("TYPE_PARAM_6", value); }
            public short TYPE_PARAM_7 { get => Lire<short>("TYPE_PARAM_7"); set => Ecrire("TYPE_PARAM_7", value); }
            public short TYPE_PARAM_8 { get => Lire<short>("TYPE_PARAM_8"); set => Ecrire("TYPE_PARAM_8", value); }
            public short TYPE_PARAM_9 { get => Lire<short>("TYPE_PARAM_9"); set => Ecrire("TYPE_PARAM_9", value); }
            public short TYPE_PARAM_10 { get => Lire<short>("TYPE_PARAM_10"); set => Ecrire("TYPE_PARAM_10", value); }
            /// <summary>
            /// Composes the column name from the index: index 4 reads LABEL_PARAM_4, the same cell
            /// as the LABEL_PARAM_4 property. Only indexes 1 to 10 match columns the constructor
            /// created.
            /// </summary>
            public string get_LABEL_PARAM(int index) => Lire<string>(Nom("LABEL_PARAM_{0}", index));
            public void set_LABEL_PARAM(int index, string value) => Ecrire(Nom("LABEL_PARAM_{0}", index), value);
            /// <summary>
            /// Same composition for the type slot: index 10 reads TYPE_PARAM_10, the cell behind
            /// the TYPE_PARAM_10 property.
            /// </summary>
            public short get_TYPE_PARAM(int index) => Lire<short>(Nom("TYPE_PARAM_{0}", index));
            public void set_TYPE_PARAM(int index, short value) => Ecrire(Nom("TYPE_PARAM_{0}", index), value);
        }
    }
}
