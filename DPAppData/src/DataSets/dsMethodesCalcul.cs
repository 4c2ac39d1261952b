/*
 * Builds a one-table typed dataset of calculation methods. Each method has a long id, a label,
 * type and context codes, an order, active and error flags, a return type and two code strings.
 * The constructor declares the columns and passes ID to Cle. Row properties read and write each
 * field by column name through the base row's Lire and Ecrire, and FindByID passes its long to
 * Trouver.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsMethodesCalcul : DataSet
    {
        public dsMethodesCalcul()
        {
            DataSetName = "dsMethodesCalcul";
            Tables.Add(new METHODES_CALCULDataTable());
        }

        public METHODES_CALCULDataTable METHODES_CALCUL => (METHODES_CALCULDataTable)Tables["METHODES_CALCUL"];

        public partial class METHODES_CALCULDataTable : claTableTypee<METHODES_CALCULRow>
        {
            public METHODES_CALCULDataTable() : base("METHODES_CALCUL")
            {
                // ID is long, so FindByID must keep taking a long to match it.
                Colonne("ID", typeof(long));
                Colonne("LIBELLE", typeof(string));
                Colonne("TYPE", typeof(short));
                // CONTEXTE is sbyte, so it only holds -128 to 127 and a larger code cannot be
                // stored.
                Colonne("CONTEXTE", typeof(sbyte));
                // ORDRE is int here, while the other datasets declare their ORDRE columns as
                // short.
                Colonne("ORDRE", typeof(int));
                Colonne("FLAG_ACTIF", typeof(bool));
                Colonne("SUP_FLAG_EN_ERREUR", typeof(bool));
                Colonne("SUP_LIBELLE_CONTEXTE", typeof(string));
                Colonne("SUP_TYPE_RETOUR", typeof(string));
                Colonne("TYPE_RETOUR", typeof(short));
                Colonne("CODE", typeof(string));
                Colonne("CODE_PRECOMPILE", typeof(string));
                Cle("ID");
            }

            protected override METHODES_CALCULRow NouvelleLigne(DataRowBuilder builder) => new METHODES_CALCULRow(builder);
            /// <summary>
            /// These accessors look up each column by name on every call, and give null for a name
            /// the table lacks.
            /// </summary>
            public DataColumn IDColumn => Columns["ID"];
            public DataColumn LIBELLEColumn => Columns["LIBELLE"];
            public DataColumn TYPEColumn => Columns["TYPE"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            public DataColumn FLAG_ACTIFColumn => Columns["FLAG_ACTIF"];
            public DataColumn SUP_FLAG_EN_ERREURColumn => Columns["SUP_FLAG_EN_ERREUR"];
            public DataColumn SUP_LIBELLE_CONTEXTEColumn => Columns["SUP_LIBELLE_CONTEXTE"];
            public DataColumn SUP_TYPE_RETOURColumn => Columns["SUP_TYPE_RETOUR"];
            /// <summary>
            /// Takes long because the ID column passed to Cle is declared long.
            /// </summary>
            public METHODES_CALCULRow FindByID(long ID) => Trouver(ID);
        }

        public partial class METHODES_CALCULRow : claLigneTypee
        {
            internal METHODES_CALCULRow(DataRowBuilder builder) : base(builder) { }

            public long ID { get => Lire<long>("ID"); set => Ecrire("ID", value); }
            public string LIBELLE { get => Lire<string>("LIBELLE"); set => Ecrire("LIBELLE", value); }
            /// <summary>
            /// Reads with sbyte to match the column type; a property typed int would not match the
            /// stored values.
            /// </summary>
            public sbyte CONTEXTE { get => Lire<sbyte>("CONTEXTE"); set => Ecrire("CONTEXTE", value); }
            public int ORDRE { get => Lire<int>("ORDRE"); set => Ecrire("ORDRE", value); }
            public bool FLAG_ACTIF { get => Lire<bool>("FLAG_ACTIF"); set => Ecrire("FLAG_ACTIF", value); }
            public short TYPE { get => Lire<short>("TYPE"); set => Ecrire("TYPE", value); }
            public short TYPE_RETOUR { get => Lire<short>("TYPE_RETOUR"); set => Ecrire("TYPE_RETOUR", value); }
            /// <summary>
            /// CODE and CODE_PRECOMPILE are plain strings, stored and returned as text without any
            /// processing in this class.
            /// </summary>
            public string CODE { get => Lire<string>("CODE"); set => Ecrire("CODE", value); }
            public string CODE_PRECOMPILE { get => Lire<string>("CODE_PRECOMPILE"); set => Ecrire("CODE_PRECOMPILE", value); }
        }
    }
}
