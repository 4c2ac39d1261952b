/*
 * Defines the machine DataSet: machines, their groups, work units, activities and technical
 * elements, plus the needs and process-info tables declared in the other part of this class. The
 * constructor adds all seven tables and then three relations. Through them, a machine row reaches
 * its group and work unit and lists its technical elements, and a group or unit lists its
 * machines. Every table and column is addressed by a string name shared between the constructor,
 * the table accessors and the row properties, so these strings must stay identical. Activities
 * have no relation and are found by code.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsRessource0 : DataSet
    {
        public dsRessource0()
        {
            DataSetName = "dsRessource0";
            // All tables go in before any relation, because the Relations.Add calls fetch tables
            // by name and would dereference null for one not yet added. RESSOURCE_BESOIN and
            // RESSOURCE_INFO_PROCESS are declared in the other part of the class, but they must
            // still be created here.
            Tables.Add(new RESSOURCEDataTable());
            Tables.Add(new GROUPE_RESSOURCEDataTable());
            Tables.Add(new UNITE_OEUVREDataTable());
            Tables.Add(new ACTIVITEDataTable());
            Tables.Add(new RESSOURCE_ELEMENT_TECHNIQUEDataTable());
            Tables.Add(new RESSOURCE_BESOINDataTable());
            Tables.Add(new RESSOURCE_INFO_PROCESSDataTable());
            // All three relations pass createConstraints false. No unique constraint is put on the
            // parent codes and no foreign key on the children, so a machine may carry a group or
            // unit code that has no row, rows may be loaded in any order, and deleting a parent
            // leaves its children untouched. Each column pair is string, as a relation requires
            // matching types.
            Relations.Add("GROUPE_RESSOURCE_RESSOURCE", Tables["GROUPE_RESSOURCE"].Columns["COD_GROUPE_RESSOURCE"], Tables["RESSOURCE"].Columns["COD_GROUPE_RESSOURCE"], false);
            // Only COD_UNITE_OEUVRE is linked; COD_UNITE_OEUVRE_CAD and COD_UNITE_OEUVRE_OPE have
            // no relation and must be resolved with FindByCOD_UNITE_OEUVRE.
            Relations.Add("UNITE_OEUVRE_RESSOURCE", Tables["UNITE_OEUVRE"].Columns["COD_UNITE_OEUVRE"], Tables["RESSOURCE"].Columns["COD_UNITE_OEUVRE"], false);
            // Here RESSOURCE is the parent: each machine lists its technical element rows, matched
            // on COD_RESSOURCE.
            Relations.Add("RESSOURCE_RESSOURCE_ELEMENT_TECHNIQUE", Tables["RESSOURCE"].Columns["COD_RESSOURCE"], Tables["RESSOURCE_ELEMENT_TECHNIQUE"].Columns["COD_RESSOURCE"], false);
        }

        /// <summary>
        /// Each accessor looks its table up by name on every call and casts it. The name must match
        /// the one the table passes to its base constructor, and the cast throws if another class
        /// is registered under it.
        /// </summary>
        public RESSOURCEDataTable RESSOURCE => (RESSOURCEDataTable)Tables["RESSOURCE"];
        public GROUPE_RESSOURCEDataTable GROUPE_RESSOURCE => (GROUPE_RESSOURCEDataTable)Tables["GROUPE_RESSOURCE"];
        public UNITE_OEUVREDataTable UNITE_OEUVRE => (UNITE_OEUVREDataTable)Tables["UNITE_OEUVRE"];
        /// <summary>
        /// ACTIVITE has no relation to RESSOURCE, so a machine's COD_ACTIVITE_DEFAUT is resolved
        /// with FindByCOD_ACTIVITE.
        /// </summary>
        public ACTIVITEDataTable ACTIVITE => (ACTIVITEDataTable)Tables["ACTIVITE"];
        public RESSOURCE_ELEMENT_TECHNIQUEDataTable RESSOURCE_ELEMENT_TECHNIQUE => (RESSOURCE_ELEMENT_TECHNIQUEDataTable)Tables["RESSOURCE_ELEMENT_TECHNIQUE"];

        public partial class RESSOURCEDataTable : claTableTypee<RESSOURCERow>
        {
            public RESSOURCEDataTable() : base("RESSOURCE")
            {
                Colonne("COD_RESSOURCE", typeof(string));
                Colonne("LIB_RESSOURCE", typeof(string));
                Colonne("MEMO_RESSOURCE", typeof(string));
                Colonne("COD_GROUPE_RESSOURCE", typeof(string));
                Colonne("COD_CALENDRIER", typeof(string));
                Colonne("COD_ACTIVITE_DEFAUT", typeof(string));
                Colonne("COD_UNITE_OEUVRE", typeof(string));
                Colonne("COD_UNITE_OEUVRE_CAD", typeof(string));
                Colonne("COD_UNITE_OEUVRE_OPE", typeof(string));
                Colonne("COULEUR", typeof(int));
                // ORDRE is short in RESSOURCE, GROUPE_RESSOURCE and ACTIVITE but int in
                // RESSOURCE_BESOIN, so values copied between them need a conversion.
                Colonne("ORDRE", typeof(short));
                Colonne("CADENCE_MOYENNE", typeof(int));
                Colonne("DUREE_REGLAGE", typeof(double));
                Colonne("POURC_GACHE_VARIABLE", typeof(double));
                Colonne("FLAG_CALCUL_AUTOMATIQUE", typeof(bool));
                Colonne("FLAG_MODE_EXPERT_CONTRAINTE_ACTIF", typeof(bool));
                Colonne("ID_METHODE_CALCUL_EXPERT_CONTRAINTE", typeof(int));
                Colonne("SUP_LIB_ACTIVITE", typeof(string));
                Colonne("SUP_LIB_FORMULE_CONTRAINTE", typeof(string));
                Colonne("SUP_LIB_GROUPE", typeof(string));
                Colonne("SUP_LIB_UNITE", typeof(string));
                Colonne("SUP_LIB_UNITECAD", typeof(string));
                Colonne("SUP_LIB_UNITEOPE", typeof(string));
                Colonne("SUP_NB_BESOINS_AFFECTES", typeof(int));
                // Colonnes is called with the format DONNEE_PARAM_{0} and the arguments 1 and 10.
                // DONNEE_PARAM_1Column and the DONNEE_PARAM row methods rebuild names from the
                // same literal, so the three must change together.
                Colonnes("DONNEE_PARAM_{0}", 1, 10, typeof(string));
                // COD_RESSOURCE alone identifies a machine; the relations above use it as parent
                // column for technical elements.
                Cle("COD_RESSOURCE");
            }

            /// <summary>
            /// Supplies a RESSOURCERow for each DataRowBuilder. The row constructor is internal, so
            /// outside this assembly a row of this type comes only through this override.
            /// </summary>
            protected override RESSOURCERow NouvelleLigne(DataRowBuilder builder) => new RESSOURCERow(builder);
            public DataColumn COD_RESSOURCEColumn => Columns["COD_RESSOURCE"];
            public DataColumn LIB_RESSOURCEColumn => Columns["LIB_RESSOURCE"];
            public DataColumn MEMO_RESSOURCEColumn => Columns["MEMO_RESSOURCE"];
            public DataColumn COD_GROUPE_RESSOURCEColumn => Columns["COD_GROUPE_RESSOURCE"];
            public DataColumn COD_CALENDRIERColumn => Columns["COD_CALENDRIER"];
            public DataColumn COD_ACTIVITE_DEFAUTColumn => Columns["COD_ACTIVITE_DEFAUT"];
            public DataColumn COD_UNITE_OEUVREColumn => Columns["COD_UNITE_OEUVRE"];
            public DataColumn COD_UNITE_OEUVRE_CADColumn => Columns["COD_UNITE_OEUVRE_CAD"];
            public DataColumn COD_UNITE_OEUVRE_OPEColumn => Columns["COD_UNITE_OEUVRE_OPE"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            public DataColumn CADENCE_MOYENNEColumn => Columns["CADENCE_MOYENNE"];
            public DataColumn DUREE_REGLAGEColumn => Columns["DUREE_REGLAGE"];
            public DataColumn POURC_GACHE_VARIABLEColumn => Columns["POURC_GACHE_VARIABLE"];
            public DataColumn FLAG_CALCUL_AUTOMATIQUEColumn => Columns["FLAG_CALCUL_AUTOMATIQUE"];
            public DataColumn FLAG_MODE_EXPERT_CONTRAINTE_ACTIFColumn => Columns["FLAG_MODE_EXPERT_CONTRAINTE_ACTIF"];
            public DataColumn ID_METHODE_CALCUL_EXPERT_CONTRAINTEColumn => Columns["ID_METHODE_CALCUL_EXPERT_CONTRAINTE"];
            public DataColumn SUP_LIB_ACTIVITEColumn => Columns["SUP_LIB_ACTIVITE"];
            public DataColumn SUP_LIB_FORMULE_CONTRAINTEColumn => Columns["SUP_LIB_FORMULE_CONTRAINTE"];
            public DataColumn SUP_LIB_GROUPEColumn => Columns["SUP_LIB_GROUPE"];
            public DataColumn SUP_LIB_UNITEColumn => Columns["SUP_LIB_UNITE"];
            public DataColumn SUP_LIB_UNITECADColumn => Columns["SUP_LIB_UNITECAD"];
            public DataColumn SUP_LIB_UNITEOPEColumn => Columns["SUP_LIB_UNITEOPE"];
            public DataColumn SUP_NB_BESOINS_AFFECTESColumn => Columns["SUP_NB_BESOINS_AFFECTES"];
            /// <summary>
            /// Only the first numbered parameter column has a column accessor; the others are
            /// reached through get_DONNEE_PARAM and set_DONNEE_PARAM by index.
            /// </summary>
            public DataColumn DONNEE_PARAM_1Column => Columns["DONNEE_PARAM_1"];
            public RESSOURCERow FindByCOD_RESSOURCE(string COD_RESSOURCE) => Trouver(COD_RESSOURCE);
        }

        public partial class RESSOURCERow : claLigneTypee
        {
            internal RESSOURCERow(DataRowBuilder builder) : base(builder) { }

            public string COD_RESSOURCE { get => Lire<string>("COD_RESSOURCE"); set => Ecrire("COD_RESSOURCE", value); }
            public string LIB_RESSOURCE { get => Lire<string>("LIB_RESSOURCE"); set => Ecrire("LIB_RESSOURCE", value); }
            public string MEMO_RESSOURCE { get => Lire<string>("MEMO_RESSOURCE"); set => Ecrire("MEMO_RESSOURCE", value); }
            public string COD_GROUPE_RESSOURCE { get => Lire<string>("COD_GROUPE_RESSOURCE"); set => Ecrire("COD_GROUPE_RESSOURCE", value); }
            public string COD_CALENDRIER { get => Lire<string>("COD_CALENDRIER"); set => Ecrire("COD_CALENDRIER", value); }
            public string COD_ACTIVITE_DEFAUT { get => Lire<string>("COD_ACTIVITE_DEFAUT"); set => Ecrire("COD_ACTIVITE_DEFAUT", value); }
            public string COD_UNITE_OEUVRE { get => Lire<string>("COD_UNITE_OEUVRE"); set => Ecrire("COD_UNITE_OEUVRE", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
            public int CADENCE_MOYENNE { get => Lire<int>("CADENCE_MOYENNE"); set => Ecrire("CADENCE_MOYENNE", value); }
            public double DUREE_REGLAGE { get => Lire<double>("DUREE_REGLAGE"); set => Ecrire("DUREE_REGLAGE", value); }
            /// <summary>
            /// Builds the column name from the index with Nom and the same format string that the
            /// table passes to Colonnes. Which index values name a real column depends on the
            /// series that Colonnes declared.
            /// </summary>
            public string get_DONNEE_PARAM(int index) => Lire<string>(Nom("DONNEE_PARAM_{0}", index));
            public void set_DONNEE_PARAM(int index, string value) => Ecrire(Nom("DONNEE_PARAM_{0}", index), value);
            /// <summary>
            /// Follows GROUPE_RESSOURCE_RESSOURCE from child to parent by COD_GROUPE_RESSOURCE. The
            /// relation has no constraints, so a code with no group row yields no parent and this
            /// property returns null; the same holds for UNITE_OEUVRERow below.
            /// </summary>
            public GROUPE_RESSOURCERow GROUPE_RESSOURCERow => (GROUPE_RESSOURCERow)GetParentRow("GROUPE_RESSOURCE_RESSOURCE");
            public UNITE_OEUVRERow UNITE_OEUVRERow => (UNITE_OEUVRERow)GetParentRow("UNITE_OEUVRE_RESSOURCE");
            /// <summary>
            /// Returns the technical element rows whose COD_RESSOURCE equals this machine's code,
            /// through the relation made in the constructor.
            /// </summary>
            public RESSOURCE_ELEMENT_TECHNIQUERow[] GetRESSOURCE_ELEMENT_TECHNIQUERows() => Enfants<RESSOURCE_ELEMENT_TECHNIQUERow>("RESSOURCE_RESSOURCE_ELEMENT_TECHNIQUE");
        }

        public partial class GROUPE_RESSOURCEDataTable : claTableTypee<GROUPE_RESSOURCERow>
        {
            public GROUPE_RESSOURCEDataTable() : base("GROUPE_RESSOURCE")
            {
                Colonne("COD_GROUPE_RESSOURCE", typeof(string));
                Colonne("LIB_GROUPE_RESSOURCE", typeof(string));
                Colonne("COULEUR", typeof(int));
                Colonne("ORDRE", typeof(short));
                // Group codes are the key here; the relation adds no uniqueness of its own because
                // it is built without constraints.
                Cle("COD_GROUPE_RESSOURCE");
            }

            protected override GROUPE_RESSOURCERow NouvelleLigne(DataRowBuilder builder) => new GROUPE_RESSOURCERow(builder);
            public DataColumn COD_GROUPE_RESSOURCEColumn => Columns["COD_GROUPE_RESSOURCE"];
            public DataColumn LIB_GROUPE_RESSOURCEColumn => Columns["LIB_GROUPE_RESSOURCE"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            public GROUPE_RESSOURCERow FindByCOD_GROUPE_RESSOURCE(string COD_GROUPE_RESSOURCE) => Trouver(COD_GROUPE_RESSOURCE);
        }

        public partial class GROUPE_RESSOURCERow : claLigneTypee
        {
            internal GROUPE_RESSOURCERow(DataRowBuilder builder) : base(builder) { }

            public string COD_GROUPE_RESSOURCE { get => Lire<string>("COD_GROUPE_RESSOURCE"); set => Ecrire("COD_GROUPE_RESSOURCE", value); }
            public string LIB_GROUPE_RESSOURCE { get => Lire<string>("LIB_GROUPE_RESSOURCE"); set => Ecrire("LIB_GROUPE_RESSOURCE", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
            /// <summary>
            /// Lists the machines whose COD_GROUPE_RESSOURCE equals this group's code.
            /// </summary>
            public RESSOURCERow[] GetRESSOURCERows() => Enfants<RESSOURCERow>("GROUPE_RESSOURCE_RESSOURCE");
        }

        public partial class UNITE_OEUVREDataTable : claTableTypee<UNITE_OEUVRERow>
        {
            public UNITE_OEUVREDataTable() : base("UNITE_OEUVRE")
            {
                Colonne("COD_UNITE_OEUVRE", typeof(string));
                Colonne("LIB_UNITE_OEUVRE", typeof(string));
                Colonne("COULEUR", typeof(int));
                Cle("COD_UNITE_OEUVRE");
            }

            protected override UNITE_OEUVRERow NouvelleLigne(DataRowBuilder builder) => new UNITE_OEUVRERow(builder);
            public DataColumn COD_UNITE_OEUVREColumn => Columns["COD_UNITE_OEUVRE"];
            public DataColumn LIB_UNITE_OEUVREColumn => Columns["LIB_UNITE_OEUVRE"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            /// <summary>
            /// UNITE_OEUVRE is the only table in this DataSet with an Add helper; rows of the other
            /// tables are added through their Rows collection.
            /// </summary>
            public void AddUNITE_OEUVRERow(UNITE_OEUVRERow row) => Rows.Add(row);
            public UNITE_OEUVRERow FindByCOD_UNITE_OEUVRE(string COD_UNITE_OEUVRE) => Trouver(COD_UNITE_OEUVRE);
        }

        public partial class UNITE_OEUVRERow : claLigneTypee
        {
            internal UNITE_OEUVRERow(DataRowBuilder builder) : base(builder) { }

            public string COD_UNITE_OEUVRE { get => Lire<string>("COD_UNITE_OEUVRE"); set => Ecrire("COD_UNITE_OEUVRE", value); }
            public string LIB_UNITE_OEUVRE { get => Lire<string>("LIB_UNITE_OEUVRE"); set => Ecrire("LIB_UNITE_OEUVRE", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
            /// <summary>
            /// Lists only machines whose main COD_UNITE_OEUVRE is this unit; machines naming it
            /// only in COD_UNITE_OEUVRE_CAD or COD_UNITE_OEUVRE_OPE are not returned.
            /// </summary>
            public RESSOURCERow[] GetRESSOURCERows() => Enfants<RESSOURCERow>("UNITE_OEUVRE_RESSOURCE");
        }

        public partial class ACTIVITEDataTable : claTableTypee<ACTIVITERow>
        {
            public ACTIVITEDataTable() : base("ACTIVITE")
            {
                Colonne("COD_ACTIVITE", typeof(string));
                Colonne("LIB_ACTIVITE", typeof(string));
                // An activity's COD_UNITE_OEUVRE is a plain column with no relation to
                // UNITE_OEUVRE.
                Colonne("COD_UNITE_OEUVRE", typeof(string));
                Colonne("COULEUR", typeof(int));
                Colonne("ORDRE", typeof(short));
                Cle("COD_ACTIVITE");
            }

            protected override ACTIVITERow NouvelleLigne(DataRowBuilder builder) => new ACTIVITERow(builder);
            public DataColumn COD_ACTIVITEColumn => Columns["COD_ACTIVITE"];
            public DataColumn LIB_ACTIVITEColumn => Columns["LIB_ACTIVITE"];
            public DataColumn COD_UNITE_OEUVREColumn => Columns["COD_UNITE_OEUVRE"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            public ACTIVITERow FindByCOD_ACTIVITE(string COD_ACTIVITE) => Trouver(COD_ACTIVITE);
        }

        public partial class ACTIVITERow : claLigneTypee
        {
            internal ACTIVITERow(DataRowBuilder builder) : base(builder) { }

            public string COD_ACTIVITE { get => Lire<string>("COD_ACTIVITE"); set => Ecrire("COD_ACTIVITE", value); }
            public string LIB_ACTIVITE { get => Lire<string>("LIB_ACTIVITE"); set => Ecrire("LIB_ACTIVITE", value); }
            public string COD_UNITE_OEUVRE { get => Lire<string>("COD_UNITE_OEUVRE"); set => Ecrire("COD_UNITE_OEUVRE", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
        }

        public partial class RESSOURCE_ELEMENT_TECHNIQUEDataTable : claTableTypee<RESSOURCE_ELEMENT_TECHNIQUERow>
        {
            public RESSOURCE_ELEMENT_TECHNIQUEDataTable() : base("RESSOURCE_ELEMENT_TECHNIQUE")
            {
                Colonne("COD_RESSOURCE", typeof(string));
                Colonne("NUM_ELEMENT_TECHNIQUE", typeof(short));
                Colonne("COD_ELEMENT_TECHNIQUE", typeof(string));
                // The key covers machine, number and code together, so one machine may hold the
                // same COD_ELEMENT_TECHNIQUE under several numbers and several codes under one
                // number.
                Cle("COD_RESSOURCE", "NUM_ELEMENT_TECHNIQUE", "COD_ELEMENT_TECHNIQUE");
            }

            protected override RESSOURCE_ELEMENT_TECHNIQUERow NouvelleLigne(DataRowBuilder builder) => new RESSOURCE_ELEMENT_TECHNIQUERow(builder);
            public DataColumn COD_RESSOURCEColumn => Columns["COD_RESSOURCE"];
            public DataColumn NUM_ELEMENT_TECHNIQUEColumn => Columns["NUM_ELEMENT_TECHNIQUE"];
            public DataColumn COD_ELEMENT_TECHNIQUEColumn => Columns["COD_ELEMENT_TECHNIQUE"];
        }

        public partial class RESSOURCE_ELEMENT_TECHNIQUERow : claLigneTypee
        {
            internal RESSOURCE_ELEMENT_TECHNIQUERow(DataRowBuilder builder) : base(builder) { }

            public string COD_RESSOURCE { get => Lire<string>("COD_RESSOURCE"); set => Ecrire("COD_RESSOURCE", value); }
            public short NUM_ELEMENT_TECHNIQUE { get => Lire<short>("NUM_ELEMENT_TECHNIQUE"); set => Ecrire("NUM_ELEMENT_TECHNIQUE", value); }
            public string COD_ELEMENT_TECHNIQUE { get => Lire<string>("COD_ELEMENT_TECHNIQUE"); set => Ecrire("COD_ELEMENT_TECHNIQUE", value); }
        }
    }
}
