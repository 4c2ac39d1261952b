/*
 * Defines a typed DataSet pairing two tables. CONFIG_DONNEE_REF holds one row per NUM_DONNEE_REF,
 * with a label and a short ORDRE. DONNEE_REF holds coded entries, each with a label and an int
 * COULEUR, keyed on NUM_DONNEE_REF together with COD_DONNEE_REF. A named relation links each
 * CONFIG_DONNEE_REF row to the DONNEE_REF rows sharing its NUM_DONNEE_REF, so one number groups
 * many codes. Both tables declare columns through Colonne and keys through Cle, and rows go
 * through Lire and Ecrire by column name.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsDonneesReference : DataSet
    {
        public dsDonneesReference()
        {
            DataSetName = "dsDonneesReference";
            Tables.Add(new DONNEE_REFDataTable());
            // Both tables must be in Tables before the relation is built, because the relation
            // fetches their columns by table name.
            Tables.Add(new CONFIG_DONNEE_REFDataTable());
            // Passing false creates no unique or foreign-key constraint with the relation. A
            // DONNEE_REF row whose NUM_DONNEE_REF has no CONFIG_DONNEE_REF row is therefore not
            // rejected by it.
            Relations.Add("CONFIG_DONNEE_REF_DONNEE_REF", Tables["CONFIG_DONNEE_REF"].Columns["NUM_DONNEE_REF"], Tables["DONNEE_REF"].Columns["NUM_DONNEE_REF"], false);
        }

        public DONNEE_REFDataTable DONNEE_REF => (DONNEE_REFDataTable)Tables["DONNEE_REF"];
        public CONFIG_DONNEE_REFDataTable CONFIG_DONNEE_REF => (CONFIG_DONNEE_REFDataTable)Tables["CONFIG_DONNEE_REF"];

        public partial class DONNEE_REFDataTable : claTableTypee<DONNEE_REFRow>
        {
            public DONNEE_REFDataTable() : base("DONNEE_REF")
            {
                Colonne("NUM_DONNEE_REF", typeof(short));
                Colonne("COD_DONNEE_REF", typeof(string));
                Colonne("LIB_DONNEE_REF", typeof(string));
                Colonne("COULEUR", typeof(int));
                // Two-column key: NUM_DONNEE_REF 3 with code X and NUM_DONNEE_REF 3 with code Y
                // are separate rows. That is what lets several DONNEE_REF rows sit under one
                // CONFIG_DONNEE_REF row through the relation.
                Cle("NUM_DONNEE_REF", "COD_DONNEE_REF");
            }

            protected override DONNEE_REFRow NouvelleLigne(DataRowBuilder builder) => new DONNEE_REFRow(builder);
            public DataColumn NUM_DONNEE_REFColumn => Columns["NUM_DONNEE_REF"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            /// <summary>
            /// Arguments go to Trouver in the order the key was declared, number first, then code.
            /// </summary>
            public DONNEE_REFRow FindByNUM_DONNEE_REFCOD_DONNEE_REF(short NUM_DONNEE_REF, string COD_DONNEE_REF) => Trouver(NUM_DONNEE_REF, COD_DONNEE_REF);
        }

        public partial class DONNEE_REFRow : claLigneTypee
        {
            internal DONNEE_REFRow(DataRowBuilder builder) : base(builder) { }

            public short NUM_DONNEE_REF { get => Lire<short>("NUM_DONNEE_REF"); set => Ecrire("NUM_DONNEE_REF", value); }
            public string COD_DONNEE_REF { get => Lire<string>("COD_DONNEE_REF"); set => Ecrire("COD_DONNEE_REF", value); }
            public string LIB_DONNEE_REF { get => Lire<string>("LIB_DONNEE_REF"); set => Ecrire("LIB_DONNEE_REF", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
        }

        public partial class CONFIG_DONNEE_REFDataTable : claTableTypee<CONFIG_DONNEE_REFRow>
        {
            public CONFIG_DONNEE_REFDataTable() : base("CONFIG_DONNEE_REF")
            {
                Colonne("NUM_DONNEE_REF", typeof(short));
                Colonne("LABEL_DONNEE_REF", typeof(string));
                Colonne("ORDRE", typeof(short));
                // Single-column key on the parent side of the relation; this table offers no
                // FindBy method of its own.
                Cle("NUM_DONNEE_REF");
            }

            protected override CONFIG_DONNEE_REFRow NouvelleLigne(DataRowBuilder builder) => new CONFIG_DONNEE_REFRow(builder);
            public DataColumn NUM_DONNEE_REFColumn => Columns["NUM_DONNEE_REF"];
            public DataColumn LABEL_DONNEE_REFColumn => Columns["LABEL_DONNEE_REF"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
        }

        public partial class CONFIG_DONNEE_REFRow : claLigneTypee
        {
            internal CONFIG_DONNEE_REFRow(DataRowBuilder builder) : base(builder) { }

            public short NUM_DONNEE_REF { get => Lire<short>("NUM_DONNEE_REF"); set => Ecrire("NUM_DONNEE_REF", value); }
            public string LABEL_DONNEE_REF { get => Lire<string>("LABEL_DONNEE_REF"); set => Ecrire("LABEL_DONNEE_REF", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
        }
    }
}
