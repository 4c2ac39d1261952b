/*
 * Holds the labels configured for each numbered technical element in a one-table dataset keyed on
 * that number: a caption for the element, one for its code and one for its description. The key is
 * a short, the same type as NUM_ELEMENT_TECHNIQUE_1 and _2 in the activity resource tables. Values
 * read there can therefore be passed to FindByNUM_ELEMENT_TECHNIQUE without conversion.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsConfigElementTechnique : DataSet
    {
        public dsConfigElementTechnique()
        {
            DataSetName = "dsConfigElementTechnique";
            Tables.Add(new CONFIG_ELEMENT_TECHNIQUEDataTable());
        }

        public CONFIG_ELEMENT_TECHNIQUEDataTable CONFIG_ELEMENT_TECHNIQUE => (CONFIG_ELEMENT_TECHNIQUEDataTable)Tables["CONFIG_ELEMENT_TECHNIQUE"];

        public partial class CONFIG_ELEMENT_TECHNIQUEDataTable : claTableTypee<CONFIG_ELEMENT_TECHNIQUERow>
        {
            public CONFIG_ELEMENT_TECHNIQUEDataTable() : base("CONFIG_ELEMENT_TECHNIQUE")
            {
                Colonne("NUM_ELEMENT_TECHNIQUE", typeof(short));
                Colonne("LABEL_ELEMENT_TECHNIQUE", typeof(string));
                Colonne("LABEL_COD_ELEMENT_TECHNIQUE", typeof(string));
                Colonne("LABEL_LIB_ELEMENT_TECHNIQUE", typeof(string));
                // The element number is the only key column, so each technical element number has
                // at most one label row.
                Cle("NUM_ELEMENT_TECHNIQUE");
            }

            protected override CONFIG_ELEMENT_TECHNIQUERow NouvelleLigne(DataRowBuilder builder) => new CONFIG_ELEMENT_TECHNIQUERow(builder);
            public DataColumn NUM_ELEMENT_TECHNIQUEColumn => Columns["NUM_ELEMENT_TECHNIQUE"];
            /// <summary>
            /// Hands the short number to Trouver. A caller that holds an int must cast it to short
            /// to use this method.
            /// </summary>
            public CONFIG_ELEMENT_TECHNIQUERow FindByNUM_ELEMENT_TECHNIQUE(short NUM_ELEMENT_TECHNIQUE) => Trouver(NUM_ELEMENT_TECHNIQUE);
        }

        public partial class CONFIG_ELEMENT_TECHNIQUERow : claLigneTypee
        {
            internal CONFIG_ELEMENT_TECHNIQUERow(DataRowBuilder builder) : base(builder) { }

            public short NUM_ELEMENT_TECHNIQUE { get => Lire<short>("NUM_ELEMENT_TECHNIQUE"); set => Ecrire("NUM_ELEMENT_TECHNIQUE", value); }
            public string LABEL_ELEMENT_TECHNIQUE { get => Lire<string>("LABEL_ELEMENT_TECHNIQUE"); set => Ecrire("LABEL_ELEMENT_TECHNIQUE", value); }
            public string LABEL_COD_ELEMENT_TECHNIQUE { get => Lire<string>("LABEL_COD_ELEMENT_TECHNIQUE"); set => Ecrire("LABEL_COD_ELEMENT_TECHNIQUE", value); }
            /// <summary>
            /// All three captions are plain strings stored beside the number, and any of them may
            /// be read for display independently.
            /// </summary>
            public string LABEL_LIB_ELEMENT_TECHNIQUE { get => Lire<string>("LABEL_LIB_ELEMENT_TECHNIQUE"); set => Ecrire("LABEL_LIB_ELEMENT_TECHNIQUE", value); }
        }
    }
}
