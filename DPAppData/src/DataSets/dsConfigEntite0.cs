/*
 * Holds one configuration row per numbered entity: three captions, ten link flags and ten
 * parameter slots, each slot with a caption and a long type code. Columns for the numbered groups
 * are generated from name patterns with bounds 1 to 10. The row exposes them both as numbered
 * properties and as indexed get_ and set_ methods that build the column name from the same
 * pattern. Rows are found by the short entity number through FindByNUM_ENTITE.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsConfigEntite0 : DataSet
    {
        public dsConfigEntite0()
        {
            DataSetName = "dsConfigEntite0";
            Tables.Add(new CONFIG_ENTITEDataTable());
        }

        public CONFIG_ENTITEDataTable CONFIG_ENTITE => (CONFIG_ENTITEDataTable)Tables["CONFIG_ENTITE"];

        public partial class CONFIG_ENTITEDataTable : claTableTypee<CONFIG_ENTITERow>
        {
            public CONFIG_ENTITEDataTable() : base("CONFIG_ENTITE")
            {
                // NUM_ENTITE is a short and the only column given to Cle, so FindByNUM_ENTITE
                // takes a short.
                Colonne("NUM_ENTITE", typeof(short));
                Colonne("LABEL_ENTITE", typeof(string));
                Colonne("LABEL_COD_ENTITE", typeof(string));
                Colonne("LABEL_LIB_ENTITE", typeof(string));
                // Each of the three patterns uses the bounds 1 to 10. The indexed row methods must
                // be given an index inside that range to name a column that exists.
                Colonnes("FLAG_LIAISON_ENTITE_{0}", 1, 10, typeof(bool));
                Colonnes("LABEL_PARAM_{0}", 1, 10, typeof(string));
                // The parameter type codes are stored as long, so callers that hold smaller
                // integers widen them implicitly when writing.
                Colonnes("TYPE_PARAM_{0}", 1, 10, typeof(long));
                Cle("NUM_ENTITE");
            }

            protected override CONFIG_ENTITERow NouvelleLigne(DataRowBuilder builder) => new CONFIG_ENTITERow(builder);
            public DataColumn NUM_ENTITEColumn => Columns["NUM_ENTITE"];
            /// <summary>
            /// Only the first link flag has a column accessor on the table. The other flags are
            /// reached through the row or by column name.
            /// </summary>
            public DataColumn FLAG_LIAISON_ENTITE_1Column => Columns["FLAG_LIAISON_ENTITE_1"];
            public CONFIG_ENTITERow FindByNUM_ENTITE(short NUM_ENTITE) => Trouver(NUM_ENTITE);
        }

        public partial class CONFIG_ENTITERow : claLigneTypee
        {
            internal CONFIG_ENTITERow(DataRowBuilder builder) : base(builder) { }

            public short NUM_ENTITE { get => Lire<short>("NUM_ENTITE"); set => Ecrire("NUM_ENTITE", value); }
            public string LABEL_ENTITE { get => Lire<string>("LABEL_ENTITE"); set => Ecrire("LABEL_ENTITE", value); }
            public string LABEL_COD_ENTITE { get => Lire<string>("LABEL_COD_ENTITE"); set => Ecrire("LABEL_COD_ENTITE", value); }
            public string LABEL_LIB_ENTITE { get => Lire<string>("LABEL_LIB_ENTITE"); set => Ecrire("LABEL_LIB_ENTITE", value); }
            /// <summary>
            /// The numbered link flag properties stop at 9. Every declared flag, including the
            /// tenth, can be read through get_LIAISON_ENTITE with its index.
            /// </summary>
            public bool FLAG_LIAISON_ENTITE_1 { get => Lire<bool>("FLAG_LIAISON_ENTITE_1"); set => Ecrire("FLAG_LIAISON_ENTITE_1", value); }
            public bool FLAG_LIAISON_ENTITE_2 { get => Lire<bool>("FLAG_LIAISON_ENTITE_2"); set => Ecrire("FLAG_LIAISON_ENTITE_2", value); }
            public bool FLAG_LIAISON_ENTITE_3 { get => Lire<bool>("FLAG_LIAISON_ENTITE_3"); set => Ecrire("FLAG_LIAISON_ENTITE_3", value); }
            public bool FLAG_LIAISON_ENTITE_4 { get => Lire<bool>("FLAG_LIAISON_ENTITE_4"); set => Ecrire("FLAG_LIAISON_ENTITE_4", value); }
            public bool FLAG_LIAISON_ENTITE_5 { get => Lire<bool>("FLAG_LIAISON_ENTITE_5"); set => Ecrire("FLAG_LIAISON_ENTITE_5", value); }
            public bool FLAG_LIAISON_ENTITE_6 { get => Lire<bool>("FLAG_LIAISON_ENTITE_6"); set => Ecrire("FLAG_LIAISON_ENTITE_6", value); }
            public bool FLAG_LIAISON_ENTITE_7 { get => Lire<bool>("FLAG_LIAISON_ENTITE_7"); set => Ecrire("FLAG_LIAISON_ENTITE_7", value); }
            public bool FLAG_LIAISON_ENTITE_8 { get => Lire<bool>("FLAG_LIAISON_ENTITE_8"); set => Ecrire("FLAG_LIAISON_ENTITE_8", value); }
            public bool FLAG_LIAISON_ENTITE_9 { get => Lire<bool>("FLAG_LIAISON_ENTITE_9"); set => Ecrire("FLAG_LIAISON_ENTITE_9", value); }
            /// <summary>
            /// The numbered properties and the indexed methods read the same columns. For example,
            /// LABEL_PARAM_3 and get_LABEL_PARAM(3) both read the LABEL_PARAM_3 column.
            /// </summary>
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
            public long TYPE_PARAM_1 { get => Lire<long>("TYPE_PARAM_1"); set => Ecrire("TYPE_PARAM_1", value); }
            public long TYPE_PARAM_2 { get => Lire<long>("TYPE_PARAM_2"); set => Ecrire("TYPE_PARAM_2", value); }
            public long TYPE_PARAM_3 { get => Lire<long>("TYPE_PARAM_3"); set => Ecrire("TYPE_PARAM_3", value); }
            public long TYPE_PARAM_4 { get => Lire<long>("TYPE_PARAM_4"); set => Ecrire("TYPE_PARAM_4", value); }
            public long TYPE_PARAM_5 { get => Lire<long>("TYPE_PARAM_5"); set => Ecrire("TYPE_PARAM_5", value); }
            public long TYPE_PARAM_6 { get => Lire<long>("TYPE_PARAM_6"); set => Ecrire("TYPE_PARAM_6", value); }
            public long TYPE_PARAM_7 { get => Lire<long>("TYPE_PARAM_7"); set => Ecrire("TYPE_PARAM_7", value); }
            public long TYPE_PARAM_8 { get => Lire<long>("TYPE_PARAM_8"); set => Ecrire("TYPE_PARAM_8", value); }
            public long TYPE_PARAM_9 { get => Lire<long>("TYPE_PARAM_9"); set => Ecrire("TYPE_PARAM_9", value); }
            public long TYPE_PARAM_10 { get => Lire<long>("TYPE_PARAM_10"); set => Ecrire("TYPE_PARAM_10", value); }
            /// <summary>
            /// Nom combines the pattern and the index into a column name, which lets a caller loop
            /// over parameter slots 1 to 10 instead of naming each property.
            /// </summary>
            public string get_LABEL_PARAM(int index) => Lire<string>(Nom("LABEL_PARAM_{0}", index));
            /// <summary>
            /// Writes through the same generated name as the getter, so set_LABEL_PARAM(i, v)
            /// followed by get_LABEL_PARAM(i) reads back v.
            /// </summary>
            public void set_LABEL_PARAM(int index, string value) => Ecrire(Nom("LABEL_PARAM_{0}", index), value);
            public long get_TYPE_PARAM(int index) => Lire<long>(Nom("TYPE_PARAM_{0}", index));
            /// <summary>
            /// A slot's type code and caption are written separately. Updating one slot means
            /// calling both setters with the same index.
            /// </summary>
            public void set_TYPE_PARAM(int index, long value) => Ecrire(Nom("TYPE_PARAM_{0}", index), value);
            /// <summary>
            /// Only a reader is provided for the link flags by index. Writing a flag goes through
            /// the numbered properties or by column name.
            /// </summary>
            public bool get_LIAISON_ENTITE(int index) => Lire<bool>(Nom("FLAG_LIAISON_ENTITE_{0}", index));
        }
    }
}
