/*
 * Defines a typed DataSet with a single table of per-resource activity settings, built like the
 * sets above. The table declares its columns and a two-column key in its constructor, and the row
 * class maps each column to a typed property through Lire and Ecrire by name. The nested table and
 * row types share their names and schema with those inside dsActivite0 but are distinct types.
 * Rows and tables therefore cannot be cast from one set to the other, and moving data between them
 * goes by column name.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsActiviteRessource0 : DataSet
    {
        public dsActiviteRessource0()
        {
            // One table only; adding another named ACTIVITE_RESSOURCE would make Tables.Add throw
            // DuplicateNameException.
            DataSetName = "dsActiviteRessource0";
            Tables.Add(new ACTIVITE_RESSOURCEDataTable());
        }

        /// <summary>
        /// Name lookup on each access; it returns null if no table by that name is present, because
        /// the string indexer yields null for an unknown name.
        /// </summary>
        public ACTIVITE_RESSOURCEDataTable ACTIVITE_RESSOURCE => (ACTIVITE_RESSOURCEDataTable)Tables["ACTIVITE_RESSOURCE"];

        public partial class ACTIVITE_RESSOURCEDataTable : claTableTypee<ACTIVITE_RESSOURCERow>
        {
            /// <summary>
            /// Column list, order and key match dsActivite0's ACTIVITE_RESSOURCE table one for one,
            /// so a schema change made to one must be made to both to keep them alike.
            /// </summary>
            public ACTIVITE_RESSOURCEDataTable() : base("ACTIVITE_RESSOURCE")
            {
                Colonne("ID_ACTIVITE_FAMILLE_RESSOURCE", typeof(int));
                Colonne("COD_RESSOURCE", typeof(string));
                // CADENCE is declared without the third argument and gets no null helpers, while
                // the ten numbered columns below pass false and each gets an Is…Null and Set…Null
                // pair.
                Colonne("CADENCE", typeof(double));
                Colonne("CADENCE_2", typeof(double), false);
                Colonne("CADENCE_3", typeof(double), false);
                Colonne("CADENCE_4", typeof(double), false);
                Colonne("CADENCE_5", typeof(double), false);
                Colonne("CADENCE_6", typeof(double), false);
                Colonne("QUANTITE_2", typeof(double), false);
                Colonne("QUANTITE_3", typeof(double), false);
                Colonne("QUANTITE_4", typeof(double), false);
                Colonne("QUANTITE_5", typeof(double), false);
                Colonne("QUANTITE_6", typeof(double), false);
                Colonne("DUREE_REGLAGE", typeof(double));
                Colonne("FLAG_MODE_EXPERT_CADENCE_ACTIF", typeof(bool));
                Colonne("FLAG_MODE_EXPERT_REGLAGE_ACTIF", typeof(bool));
                Colonne("ID_METHODE_CALCUL_EXPERT_CADENCE", typeof(int));
                Colonne("ID_METHODE_CALCUL_EXPERT_REGLAGE", typeof(int));
                Colonne("NUM_ELEMENT_TECHNIQUE_PASSAGE_1", typeof(short));
                Colonne("NUM_ELEMENT_TECHNIQUE_PASSAGE_2", typeof(short));
                Colonne("NUM_ELEMENT_TECHNIQUE_REGLAGE_1", typeof(short));
                Colonne("NUM_ELEMENT_TECHNIQUE_REGLAGE_2", typeof(short));
                Colonne("TYPE_DATA_PASSAGE_1", typeof(string));
                Colonne("TYPE_DATA_PASSAGE_2", typeof(string));
                Colonne("TYPE_IMPOSITION_CADENCE", typeof(short));
                Colonne("TYPE_IMPOSITION_DUREE_REGLAGE", typeof(short));
                // The key pairs the family-resource id with the resource code; no FindBy method is
                // declared for it here.
                Cle("ID_ACTIVITE_FAMILLE_RESSOURCE", "COD_RESSOURCE");
            }

            /// <summary>
            /// Supplies this set's own ACTIVITE_RESSOURCERow as the row type, not dsActivite0's
            /// type of the same name.
            /// </summary>
            protected override ACTIVITE_RESSOURCERow NouvelleLigne(DataRowBuilder builder) => new ACTIVITE_RESSOURCERow(builder);
            /// <summary>
            /// Returns null rather than throwing if the column name no longer exists, because
            /// DataColumnCollection's string indexer does so.
            /// </summary>
            public DataColumn COD_RESSOURCEColumn => Columns["COD_RESSOURCE"];
            public DataColumn DUREE_REGLAGEColumn => Columns["DUREE_REGLAGE"];
        }

        public partial class ACTIVITE_RESSOURCERow : claLigneTypee
        {
            /// <summary>
            /// Internal, so code outside the assembly cannot construct rows directly and gets them
            /// through the table.
            /// </summary>
            internal ACTIVITE_RESSOURCERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Properties read and write by column name, so renaming a column in the constructor
            /// without the matching string here breaks the property at run time, not at compile
            /// time.
            /// </summary>
            public int ID_ACTIVITE_FAMILLE_RESSOURCE { get => Lire<int>("ID_ACTIVITE_FAMILLE_RESSOURCE"); set => Ecrire("ID_ACTIVITE_FAMILLE_RESSOURCE", value); }
            public string COD_RESSOURCE { get => Lire<string>("COD_RESSOURCE"); set => Ecrire("COD_RESSOURCE", value); }
            public double CADENCE { get => Lire<double>("CADENCE"); set => Ecrire("CADENCE", value); }
            public double CADENCE_2 { get => Lire<double>("CADENCE_2"); set => Ecrire("CADENCE_2", value); }
            public double CADENCE_3 { get => Lire<double>("CADENCE_3"); set => Ecrire("CADENCE_3", value); }
            public double CADENCE_4 { get => Lire<double>("CADENCE_4"); set => Ecrire("CADENCE_4", value); }
            public double CADENCE_5 { get => Lire<double>("CADENCE_5"); set => Ecrire("CADENCE_5", value); }
            public double CADENCE_6 { get => Lire<double>("CADENCE_6"); set => Ecrire("CADENCE_6", value); }
            public double QUANTITE_2 { get => Lire<double>("QUANTITE_2"); set => Ecrire("QUANTITE_2", value); }
            public double QUANTITE_3 { get => Lire<double>("QUANTITE_3"); set => Ecrire("QUANTITE_3", value); }
            public double QUANTITE_4 { get => Lire<double>("QUANTITE_4"); set => Ecrire("QUANTITE_4", value); }
            public double QUANTITE_5 { get => Lire<double>("QUANTITE_5"); set => Ecrire("QUANTITE_5", value); }
            public double QUANTITE_6 { get => Lire<double>("QUANTITE_6"); set => Ecrire("QUANTITE_6", value); }
            public double DUREE_REGLAGE { get => Lire<double>("DUREE_REGLAGE"); set => Ecrire("DUREE_REGLAGE", value); }
            public bool FLAG_MODE_EXPERT_CADENCE_ACTIF { get => Lire<bool>("FLAG_MODE_EXPERT_CADENCE_ACTIF"); set => Ecrire("FLAG_MODE_EXPERT_CADENCE_ACTIF", value); }
            public bool FLAG_MODE_EXPERT_REGLAGE_ACTIF { get => Lire<bool>("FLAG_MODE_EXPERT_REGLAGE_ACTIF"); set => Ecrire("FLAG_MODE_EXPERT_REGLAGE_ACTIF", value); }
            public int ID_METHODE_CALCUL_EXPERT_CADENCE { get => Lire<int>("ID_METHODE_CALCUL_EXPERT_CADENCE"); set => Ecrire("ID_METHODE_CALCUL_EXPERT_CADENCE", value); }
            public int ID_METHODE_CALCUL_EXPERT_REGLAGE { get => Lire<int>("ID_METHODE_CALCUL_EXPERT_REGLAGE"); set => Ecrire("ID_METHODE_CALCUL_EXPERT_REGLAGE", value); }
            public short NUM_ELEMENT_TECHNIQUE_PASSAGE_1 { get => Lire<short>("NUM_ELEMENT_TECHNIQUE_PASSAGE_1"); set => Ecrire("NUM_ELEMENT_TECHNIQUE_PASSAGE_1", value); }
            public short NUM_ELEMENT_TECHNIQUE_PASSAGE_2 { get => Lire<short>("NUM_ELEMENT_TECHNIQUE_PASSAGE_2"); set => Ecrire("NUM_ELEMENT_TECHNIQUE_PASSAGE_2", value); }
            public short NUM_ELEMENT_TECHNIQUE_REGLAGE_1 { get => Lire<short>("NUM_ELEMENT_TECHNIQUE_REGLAGE_1"); set => Ecrire("NUM_ELEMENT_TECHNIQUE_REGLAGE_1", value); }
            public short NUM_ELEMENT_TECHNIQUE_REGLAGE_2 { get => Lire<short>("NUM_ELEMENT_TECHNIQUE_REGLAGE_2"); set => Ecrire("NUM_ELEMENT_TECHNIQUE_REGLAGE_2", value); }
            public string TYPE_DATA_PASSAGE_1 { get => Lire<string>("TYPE_DATA_PASSAGE_1"); set => Ecrire("TYPE_DATA_PASSAGE_1", value); }
            public string TYPE_DATA_PASSAGE_2 { get => Lire<string>("TYPE_DATA_PASSAGE_2"); set => Ecrire("TYPE_DATA_PASSAGE_2", value); }
            public short TYPE_IMPOSITION_CADENCE { get => Lire<short>("TYPE_IMPOSITION_CADENCE"); set => Ecrire("TYPE_IMPOSITION_CADENCE", value); }
            public short TYPE_IMPOSITION_DUREE_REGLAGE { get => Lire<short>("TYPE_IMPOSITION_DUREE_REGLAGE"); set => Ecrire("TYPE_IMPOSITION_DUREE_REGLAGE", value); }
            /// <summary>
            /// Uses DataRow.IsNull by name; check it before reading a numbered rate or quantity
            /// whose cell may hold DBNull.
            /// </summary>
            public bool IsCADENCE_2Null() => IsNull("CADENCE_2");
            /// <summary>
            /// Writes DBNull.Value through the DataRow indexer directly, not through Ecrire.
            /// </summary>
            public void SetCADENCE_2Null() => this["CADENCE_2"] = DBNull.Value;
            public bool IsCADENCE_3Null() => IsNull("CADENCE_3");
            public void SetCADENCE_3Null() => this["CADENCE_3"] = DBNull.Value;
            public bool IsCADENCE_4Null() => IsNull("CADENCE_4");
            public void SetCADENCE_4Null() => this["CADENCE_4"] = DBNull.Value;
            public bool IsCADENCE_5Null() => IsNull("CADENCE_5");
            public void SetCADENCE_5Null() => this["CADENCE_5"] = DBNull.Value;
            public bool IsCADENCE_6Null() => IsNull("CADENCE_6");
            public void SetCADENCE_6Null() => this["CADENCE_6"] = DBNull.Value;
            /// <summary>
            /// Quantities start at QUANTITE_2; there is no unnumbered QUANTITE column, while the
            /// rates have an unnumbered CADENCE.
            /// </summary>
            public bool IsQUANTITE_2Null() => IsNull("QUANTITE_2");
            public void SetQUANTITE_2Null() => this["QUANTITE_2"] = DBNull.Value;
            public bool IsQUANTITE_3Null() => IsNull("QUANTITE_3");
            public void SetQUANTITE_3Null() => this["QUANTITE_3"] = DBNull.Value;
            public bool IsQUANTITE_4Null() => IsNull("QUANTITE_4");
            public void SetQUANTITE_4Null() => this["QUANTITE_4"] = DBNull.Value;
            public bool IsQUANTITE_5Null() => IsNull("QUANTITE_5");
            public void SetQUANTITE_5Null() => this["QUANTITE_5"] = DBNull.Value;
            public bool IsQUANTITE_6Null() => IsNull("QUANTITE_6");
            public void SetQUANTITE_6Null() => this["QUANTITE_6"] = DBNull.Value;
        }
    }
}
