/*
 * Builds the task DataSet: a wide TACHE table of task fields and planning dates, plus alert,
 * marker, process-information, technical-element, memo and action tables whose rows carry an
 * ID_TACHE. The constructor adds all eight tables and then four constraint-free relations from
 * TACHE to alerts, process information, technical elements and memos; the row classes walk those
 * relations by the same name strings. Several tables repeat a numbered DONNEE_PARAM series built
 * from one pattern, reached by index on the rows. TACHE_BESOIN and some TACHERow properties come
 * from the other part of this partial class.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsTache1 : DataSet
    {
        public dsTache1()
        {
            DataSetName = "dsTache1";
            // All tables are added before any relation, since Relations.Add fetches each table by
            // name and the collection indexer yields null for a table not yet added.
            Tables.Add(new TACHEDataTable());
            Tables.Add(new TACHE_ALERTESDataTable());
            Tables.Add(new TACHE_MARQUEURDataTable());
            Tables.Add(new TACHE_INFO_PROCESSDataTable());
            Tables.Add(new TACHE_ELEMENT_TECHNIQUEDataTable());
            Tables.Add(new TACHE_MEMODataTable());
            Tables.Add(new TACHE_ACTIONDataTable());
            // TACHE_BESOINDataTable is declared in the other part of this class, along with its
            // accessor.
            Tables.Add(new TACHE_BESOINDataTable());
            // Each relation runs from TACHE.ID_TACHE, a long, to a child ID_TACHE of the same
            // type; false creates no constraints, so alerts and other children may name tasks that
            // are not loaded, and removing a task leaves them. The relation name is the string
            // GetParentRow and Enfants receive in the row classes, so both places change together.
            Relations.Add("TACHE_TACHE_ALERTES", Tables["TACHE"].Columns["ID_TACHE"], Tables["TACHE_ALERTES"].Columns["ID_TACHE"], false);
            Relations.Add("TACHE_TACHE_INFO_PROCESS", Tables["TACHE"].Columns["ID_TACHE"], Tables["TACHE_INFO_PROCESS"].Columns["ID_TACHE"], false);
            Relations.Add("TACHE_TACHE_ELEMENT_TECHNIQUE", Tables["TACHE"].Columns["ID_TACHE"], Tables["TACHE_ELEMENT_TECHNIQUE"].Columns["ID_TACHE"], false);
            // TACHE_MARQUEUR, TACHE_ACTION and TACHE_BESOIN get no relation, so their rows are
            // tied to a task only by matching ID_TACHE values.
            Relations.Add("TACHE_TACHE_MEMO", Tables["TACHE"].Columns["ID_TACHE"], Tables["TACHE_MEMO"].Columns["ID_TACHE"], false);
        }

        /// <summary>
        /// Each accessor fetches a table by name and casts; a name that matches no table gives
        /// null.
        /// </summary>
        public TACHEDataTable TACHE => (TACHEDataTable)Tables["TACHE"];
        public TACHE_ALERTESDataTable TACHE_ALERTES => (TACHE_ALERTESDataTable)Tables["TACHE_ALERTES"];
        public TACHE_MARQUEURDataTable TACHE_MARQUEUR => (TACHE_MARQUEURDataTable)Tables["TACHE_MARQUEUR"];
        public TACHE_INFO_PROCESSDataTable TACHE_INFO_PROCESS => (TACHE_INFO_PROCESSDataTable)Tables["TACHE_INFO_PROCESS"];
        public TACHE_ELEMENT_TECHNIQUEDataTable TACHE_ELEMENT_TECHNIQUE => (TACHE_ELEMENT_TECHNIQUEDataTable)Tables["TACHE_ELEMENT_TECHNIQUE"];
        public TACHE_MEMODataTable TACHE_MEMO => (TACHE_MEMODataTable)Tables["TACHE_MEMO"];
        public TACHE_ACTIONDataTable TACHE_ACTION => (TACHE_ACTIONDataTable)Tables["TACHE_ACTION"];

        public partial class TACHEDataTable : claTableTypee<TACHERow>
        {
            /// <summary>
            /// Columns are declared in one run and Cle is called last, once ID_TACHE exists.
            /// </summary>
            public TACHEDataTable() : base("TACHE")
            {
                // ID_TACHE is long, and every child table declares its own ID_TACHE as long so the
                // relations can be built and the Find helpers take a long.
                Colonne("ID_TACHE", typeof(long));
                Colonne("ID_TACHE_ERP", typeof(string));
                Colonne("LIB_TACHE", typeof(string));
                Colonne("MEMO_TACHE", typeof(string));
                Colonne("COD_ACTIVITE", typeof(string));
                Colonne("COD_RESSOURCE", typeof(string));
                Colonne("COD_GROUPE_RESSOURCE", typeof(string));
                Colonne("SUP_COD_CALENDRIER", typeof(string));
                // The scheduled start and end are built without the false argument, unlike the
                // DECLAREE dates and the PLUS_TOT and PLUS_TARD bounds that follow.
                Colonne("DATE_DEBUT_TACHE", typeof(DateTime));
                Colonne("DATE_FIN_TACHE", typeof(DateTime));
                // The eight columns given the false argument are the ones the row class pairs with
                // Is...Null checks (the two DECLAREE dates) or Set...Null helpers (the six
                // bounds).
                Colonne("DATE_DEBUT_TACHE_DECLAREE", typeof(DateTime), false);
                Colonne("DATE_FIN_TACHE_DECLAREE", typeof(DateTime), false);
                Colonne("DATE_DEBUT_PLUS_TOT_CALCULEE", typeof(DateTime), false);
                Colonne("DATE_DEBUT_PLUS_TOT_SAISIE", typeof(DateTime), false);
                Colonne("DATE_DEBUT_PLUS_TOT_REELLE", typeof(DateTime), false);
                Colonne("DATE_FIN_PLUS_TARD_CALCULEE", typeof(DateTime), false);
                Colonne("DATE_FIN_PLUS_TARD_SAISIE", typeof(DateTime), false);
                // This name carries AU, unlike its CALCULEE and SAISIE siblings;
                // SetDATE_FIN_AU_PLUS_TARD_REELLENull uses the same spelling, and the two strings
                // must stay identical.
                Colonne("DATE_FIN_AU_PLUS_TARD_REELLE", typeof(DateTime), false);
                Colonne("DEGRE_AVANCEMENT", typeof(double));
                Colonne("QTE_PREVUE", typeof(double));
                Colonne("DUREE_TACHE_PLANIFIEE", typeof(double));
                Colonne("DUREE_PASSAGE_PREVUE", typeof(double));
                Colonne("DUREE_PASSAGE_PLANIFIEE", typeof(double));
                Colonne("DUREE_PASSAGE_REALISEE", typeof(double));
                Colonne("DUREE_REGLAGE_PREVUE", typeof(double));
                Colonne("DUREE_REGLAGE_PLANIFIEE", typeof(double));
                Colonne("DUREE_REGLAGE_REALISEE", typeof(double));
                Colonne("DUREE_ARRETS_REALISEE", typeof(double));
                Colonne("FLAG_TACHE_A_PLANIFIER", typeof(bool));
                Colonne("FLAG_TACHE_COMMENCEE", typeof(bool));
                Colonne("FLAG_TACHE_TERMINEE", typeof(bool));
                Colonne("FLAG_TACHE_VERROUILLEE", typeof(bool));
                Colonne("FLAG_DUREE_REGLAGE_PREVUE_IMPOSEE", typeof(bool));
                Colonne("FLAG_IMPOSE_DUREE_PASSAGE_PREVUE", typeof(bool));
                Colonne("FLAG_REGLAGE_REALISE_TERMINE", typeof(bool));
                Colonne("NUM_ALERTE_CYCLE", typeof(short));
                Colonne("NUM_ALERTE_TACHE", typeof(short));
                Colonne("SUP_A_CONTROLER", typeof(double));
                Colonne("SUP_TACHE_A_CALER", typeof(bool));
                // QTE_REALISEE through NB_UO_CADENCE_PAR_UO_OPERATOIRE are read by TACHERow
                // properties in the other part of the class, which depend on these exact names.
                Colonne("QTE_REALISEE", typeof(double));
                Colonne("QTE_NON_CONFORME", typeof(double));
                Colonne("DUREE_ARRETS_REGLAGE_REALISEE", typeof(double));
                Colonne("LIB_ALERTE_MANUELLE", typeof(string));
                Colonne("NB_UO_PRODUIRE_PAR_UO_OPERATOIRE", typeof(double));
                Colonne("NB_UO_CADENCE_PAR_UO_OPERATOIRE", typeof(double));
                Colonne("LIB_ALERTE_COMMENTAIRE", typeof(string));
                Colonne("SUP_COMM_UTILISATEUR_COURANT", typeof(string));
                // Colonnes declares a numbered series from a pattern; with 1 and 10 the COD_ENTITE
                // names run from 1 to 10, and COD_ENTITE_1Column and get_COD_ENTITE rely on those
                // numbered names.
                Colonnes("COD_ENTITE_{0}", 1, 10, typeof(string));
                // COD_ELEMENT_TECHNIQUE_1 and _2 have named properties on the row; other numbers
                // go through get_COD_ELEMENT_TECHNIQUE.
                Colonnes("COD_ELEMENT_TECHNIQUE_{0}", 1, 10, typeof(string));
                // The same DONNEE_PARAM pattern appears on TACHE_MARQUEUR and TACHE_INFO_PROCESS,
                // each table with its own columns, read through get_/set_DONNEE_PARAM.
                Colonnes("DONNEE_PARAM_{0}", 1, 10, typeof(string));
                // ID_TACHE_ORIGINE is a second long task ID on the row, but no relation is built
                // on it.
                Colonne("ID_TACHE_ORIGINE", typeof(long));
                Cle("ID_TACHE");
            }

            /// <summary>
            /// The typed row comes from the DataRowBuilder here; every TACHERow property, including
            /// those in the other part, relies on rows of this table being of that class.
            /// </summary>
            protected override TACHERow NouvelleLigne(DataRowBuilder builder) => new TACHERow(builder);
            /// <summary>
            /// These column accessors index Columns by name; DataColumnCollection returns null for
            /// a name that is not present rather than throwing.
            /// </summary>
            public DataColumn ID_TACHEColumn => Columns["ID_TACHE"];
            public DataColumn ID_TACHE_ERPColumn => Columns["ID_TACHE_ERP"];
            public DataColumn LIB_TACHEColumn => Columns["LIB_TACHE"];
            public DataColumn COD_ACTIVITEColumn => Columns["COD_ACTIVITE"];
            public DataColumn COD_RESSOURCEColumn => Columns["COD_RESSOURCE"];
            public DataColumn COD_GROUPE_RESSOURCEColumn => Columns["COD_GROUPE_RESSOURCE"];
            public DataColumn DATE_DEBUT_TACHEColumn => Columns["DATE_DEBUT_TACHE"];
            public DataColumn DATE_FIN_TACHEColumn => Columns["DATE_FIN_TACHE"];
            public DataColumn DATE_DEBUT_TACHE_DECLAREEColumn => Columns["DATE_DEBUT_TACHE_DECLAREE"];
            public DataColumn DATE_FIN_TACHE_DECLAREEColumn => Columns["DATE_FIN_TACHE_DECLAREE"];
            public DataColumn DUREE_TACHE_PLANIFIEEColumn => Columns["DUREE_TACHE_PLANIFIEE"];
            public DataColumn FLAG_TACHE_A_PLANIFIERColumn => Columns["FLAG_TACHE_A_PLANIFIER"];
            public DataColumn FLAG_TACHE_COMMENCEEColumn => Columns["FLAG_TACHE_COMMENCEE"];
            public DataColumn FLAG_TACHE_TERMINEEColumn => Columns["FLAG_TACHE_TERMINEE"];
            /// <summary>
            /// Of the numbered series only the first column of COD_ENTITE and DONNEE_PARAM has an
            /// accessor; any other number needs its name built from the pattern.
            /// </summary>
            public DataColumn COD_ENTITE_1Column => Columns["COD_ENTITE_1"];
            public DataColumn DONNEE_PARAM_1Column => Columns["DONNEE_PARAM_1"];
            /// <summary>
            /// The table has no NewTACHERow helper, so a row passed here comes from NewRow cast to
            /// TACHERow; Rows.Add then attaches it.
            /// </summary>
            public void AddTACHERow(TACHERow row) => Rows.Add(row);
            /// <summary>
            /// Takes the long ID_TACHE, the single key column.
            /// </summary>
            public TACHERow FindByID_TACHE(long ID_TACHE) => Trouver(ID_TACHE);
        }

        public partial class TACHERow : claLigneTypee
        {
            internal TACHERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Every property names its column by string, so renaming a column in the constructor
            /// without updating the matching property is not caught at compile time.
            /// </summary>
            public long ID_TACHE { get => Lire<long>("ID_TACHE"); set => Ecrire("ID_TACHE", value); }
            public string ID_TACHE_ERP { get => Lire<string>("ID_TACHE_ERP"); set => Ecrire("ID_TACHE_ERP", value); }
            public string LIB_TACHE { get => Lire<string>("LIB_TACHE"); set => Ecrire("LIB_TACHE", value); }
            public string MEMO_TACHE { get => Lire<string>("MEMO_TACHE"); set => Ecrire("MEMO_TACHE", value); }
            public string COD_ACTIVITE { get => Lire<string>("COD_ACTIVITE"); set => Ecrire("COD_ACTIVITE", value); }
            public string COD_RESSOURCE { get => Lire<string>("COD_RESSOURCE"); set => Ecrire("COD_RESSOURCE", value); }
            public string COD_GROUPE_RESSOURCE { get => Lire<string>("COD_GROUPE_RESSOURCE"); set => Ecrire("COD_GROUPE_RESSOURCE", value); }
            public string SUP_COD_CALENDRIER { get => Lire<string>("SUP_COD_CALENDRIER"); set => Ecrire("SUP_COD_CALENDRIER", value); }
            public DateTime DATE_DEBUT_TACHE { get => Lire<DateTime>("DATE_DEBUT_TACHE"); set => Ecrire("DATE_DEBUT_TACHE", value); }
            public DateTime DATE_FIN_TACHE { get => Lire<DateTime>("DATE_FIN_TACHE"); set => Ecrire("DATE_FIN_TACHE", value); }
            public DateTime DATE_DEBUT_TACHE_DECLAREE { get => Lire<DateTime>("DATE_DEBUT_TACHE_DECLAREE"); set => Ecrire("DATE_DEBUT_TACHE_DECLAREE", value); }
            public DateTime DATE_FIN_TACHE_DECLAREE { get => Lire<DateTime>("DATE_FIN_TACHE_DECLAREE"); set => Ecrire("DATE_FIN_TACHE_DECLAREE", value); }
            public double DEGRE_AVANCEMENT { get => Lire<double>("DEGRE_AVANCEMENT"); set => Ecrire("DEGRE_AVANCEMENT", value); }
            public double QTE_PREVUE { get => Lire<double>("QTE_PREVUE"); set => Ecrire("QTE_PREVUE", value); }
            public double DUREE_TACHE_PLANIFIEE { get => Lire<double>("DUREE_TACHE_PLANIFIEE"); set => Ecrire("DUREE_TACHE_PLANIFIEE", value); }
            public double DUREE_PASSAGE_PREVUE { get => Lire<double>("DUREE_PASSAGE_PREVUE"); set => Ecrire("DUREE_PASSAGE_PREVUE", value); }
            public double DUREE_PASSAGE_PLANIFIEE { get => Lire<double>("DUREE_PASSAGE_PLANIFIEE"); set => Ecrire("DUREE_PASSAGE_PLANIFIEE", value); }
            public double DUREE_PASSAGE_REALISEE { get => Lire<double>("DUREE_PASSAGE_REALISEE"); set => Ecrire("DUREE_PASSAGE_REALISEE", value); }
            public double DUREE_REGLAGE_PREVUE { get => Lire<double>("DUREE_REGLAGE_PREVUE"); set => Ecrire("DUREE_REGLAGE_PREVUE", value); }
            public double DUREE_REGLAGE_PLANIFIEE { get => Lire<double>("DUREE_REGLAGE_PLANIFIEE"); set => Ecrire("DUREE_REGLAGE_PLANIFIEE", value); }
            public double DUREE_REGLAGE_REALISEE { get => Lire<double>("DUREE_REGLAGE_REALISEE"); set => Ecrire("DUREE_REGLAGE_REALISEE", value); }
            public double DUREE_ARRETS_REALISEE { get => Lire<double>("DUREE_ARRETS_REALISEE"); set => Ecrire("DUREE_ARRETS_REALISEE", value); }
            public bool FLAG_TACHE_A_PLANIFIER { get => Lire<bool>("FLAG_TACHE_A_PLANIFIER"); set => Ecrire("FLAG_TACHE_A_PLANIFIER", value); }
            public bool FLAG_TACHE_COMMENCEE { get => Lire<bool>("FLAG_TACHE_COMMENCEE"); set => Ecrire("FLAG_TACHE_COMMENCEE", value); }
            public bool FLAG_TACHE_TERMINEE { get => Lire<bool>("FLAG_TACHE_TERMINEE"); set => Ecrire("FLAG_TACHE_TERMINEE", value); }
            public bool FLAG_TACHE_VERROUILLEE { get => Lire<bool>("FLAG_TACHE_VERROUILLEE"); set => Ecrire("FLAG_TACHE_VERROUILLEE", value); }
            public bool FLAG_DUREE_REGLAGE_PREVUE_IMPOSEE { get => Lire<bool>("FLAG_DUREE_REGLAGE_PREVUE_IMPOSEE"); set => Ecrire("FLAG_DUREE_REGLAGE_PREVUE_IMPOSEE", value); }
            public bool FLAG_IMPOSE_DUREE_PASSAGE_PREVUE { get => Lire<bool>("FLAG_IMPOSE_DUREE_PASSAGE_PREVUE"); set => Ecrire("FLAG_IMPOSE_DUREE_PASSAGE_PREVUE", value); }
            public bool FLAG_REGLAGE_REALISE_TERMINE { get => Lire<bool>("FLAG_REGLAGE_REALISE_TERMINE"); set => Ecrire("FLAG_REGLAGE_REALISE_TERMINE", value); }
            public short NUM_ALERTE_CYCLE { get => Lire<short>("NUM_ALERTE_CYCLE"); set => Ecrire("NUM_ALERTE_CYCLE", value); }
            public short NUM_ALERTE_TACHE { get => Lire<short>("NUM_ALERTE_TACHE"); set => Ecrire("NUM_ALERTE_TACHE", value); }
            public double SUP_A_CONTROLER { get => Lire<double>("SUP_A_CONTROLER"); set => Ecrire("SUP_A_CONTROLER", value); }
            public bool SUP_TACHE_A_CALER { get => Lire<bool>("SUP_TACHE_A_CALER"); set => Ecrire("SUP_TACHE_A_CALER", value); }
            /// <summary>
            /// Only numbers 1 and 2 of this series have named properties; get_COD_ELEMENT_TECHNIQUE
            /// reaches any number by building the name.
            /// </summary>
            public string COD_ELEMENT_TECHNIQUE_1 { get => Lire<string>("COD_ELEMENT_TECHNIQUE_1"); set => Ecrire("COD_ELEMENT_TECHNIQUE_1", value); }
            public string COD_ELEMENT_TECHNIQUE_2 { get => Lire<string>("COD_ELEMENT_TECHNIQUE_2"); set => Ecrire("COD_ELEMENT_TECHNIQUE_2", value); }
            /// <summary>
            /// The index fills the {0} slot of the pattern Colonnes used, so get_DONNEE_PARAM(3)
            /// reads DONNEE_PARAM_3; numbers outside 1 to 10 name no column the constructor
            /// declared.
            /// </summary>
            public string get_DONNEE_PARAM(int index) => Lire<string>(Nom("DONNEE_PARAM_{0}", index));
            /// <summary>
            /// The setter builds the name the same way, so it reaches the same ten columns.
            /// </summary>
            public void set_DONNEE_PARAM(int index, string value) => Ecrire(Nom("DONNEE_PARAM_{0}", index), value);
            /// <summary>
            /// Reads by index like get_DONNEE_PARAM; 1 selects COD_ENTITE_1, the column
            /// COD_ENTITE_1Column exposes.
            /// </summary>
            public string get_COD_ENTITE(int index) => Lire<string>(Nom("COD_ENTITE_{0}", index));
            public string get_COD_ELEMENT_TECHNIQUE(int index) => Lire<string>(Nom("COD_ELEMENT_TECHNIQUE_{0}", index));
            /// <summary>
            /// IsNull tells whether the field holds DBNull; these checks cover the two DECLAREE
            /// dates built with false.
            /// </summary>
            public bool IsDATE_DEBUT_TACHE_DECLAREENull() => IsNull("DATE_DEBUT_TACHE_DECLAREE");
            public bool IsDATE_FIN_TACHE_DECLAREENull() => IsNull("DATE_FIN_TACHE_DECLAREE");
            /// <summary>
            /// The six clearers store DBNull.Value directly through the row indexer rather than
            /// through Ecrire, each on a date column built with the false argument.
            /// </summary>
            public void SetDATE_DEBUT_PLUS_TOT_CALCULEENull() => this["DATE_DEBUT_PLUS_TOT_CALCULEE"] = DBNull.Value;
            public void SetDATE_DEBUT_PLUS_TOT_SAISIENull() => this["DATE_DEBUT_PLUS_TOT_SAISIE"] = DBNull.Value;
            public void SetDATE_DEBUT_PLUS_TOT_REELLENull() => this["DATE_DEBUT_PLUS_TOT_REELLE"] = DBNull.Value;
            public void SetDATE_FIN_PLUS_TARD_CALCULEENull() => this["DATE_FIN_PLUS_TARD_CALCULEE"] = DBNull.Value;
            public void SetDATE_FIN_PLUS_TARD_SAISIENull() => this["DATE_FIN_PLUS_TARD_SAISIE"] = DBNull.Value;
            public void SetDATE_FIN_AU_PLUS_TARD_REELLENull() => this["DATE_FIN_AU_PLUS_TARD_REELLE"] = DBNull.Value;
            /// <summary>
            /// Each child lookup passes Enfants the relation name set in the DataSet constructor
            /// and the child row type that relation leads to.
            /// </summary>
            public TACHE_INFO_PROCESSRow[] GetTACHE_INFO_PROCESSRows() => Enfants<TACHE_INFO_PROCESSRow>("TACHE_TACHE_INFO_PROCESS");
            public TACHE_ELEMENT_TECHNIQUERow[] GetTACHE_ELEMENT_TECHNIQUERows() => Enfants<TACHE_ELEMENT_TECHNIQUERow>("TACHE_TACHE_ELEMENT_TECHNIQUE");
            public TACHE_MEMORow[] GetTACHE_MEMORows() => Enfants<TACHE_MEMORow>("TACHE_TACHE_MEMO");
        }

        public partial class TACHE_ALERTESDataTable : claTableTypee<TACHE_ALERTESRow>
        {
            /// <summary>
            /// Cle takes ID_ALERTE alone, so one task can own many alert rows, tied back through
            /// ID_TACHE and TACHE_TACHE_ALERTES.
            /// </summary>
            public TACHE_ALERTESDataTable() : base("TACHE_ALERTES")
            {
                Colonne("ID_ALERTE", typeof(int));
                Colonne("ID_TACHE", typeof(long));
                Colonne("ID_FAMILLE_ALERTE", typeof(int));
                Colonne("ID_CLASSE_ALERTE", typeof(int));
                Colonne("NUM_ALERTE", typeof(int));
                Colonne("ID_REFERENCE", typeof(int));
                Colonne("FLAG_ACTIVE", typeof(bool));
                Colonne("FLAG_ALERTE_ACQUITTEE", typeof(bool));
                Colonne("FLAG_ALERTE_ACQUITTEE_PERMANENT", typeof(bool));
                Colonne("DATE_CREATION", typeof(DateTime));
                // DATE_ACQUITTEMENT is built with false, like the two task dates below;
                // ID_USER_ACQUITTEMENT is a plain int with no relation to any user table in this
                // DataSet.
                Colonne("DATE_ACQUITTEMENT", typeof(DateTime), false);
                Colonne("ID_USER_ACQUITTEMENT", typeof(int));
                // The alert holds its own DATE_DEBUT_TACHE and DATE_FIN_TACHE columns; they are
                // plain columns, not expressions over the parent TACHE row.
                Colonne("DATE_DEBUT_TACHE", typeof(DateTime), false);
                Colonne("DATE_FIN_TACHE", typeof(DateTime), false);
                // La colonne du libellé de l'alerte dans la liste des alertes de maintenance (frmListeAlertes), qui l'y écrit.
                Colonne("Temp", typeof(string));
                Cle("ID_ALERTE");
            }

            protected override TACHE_ALERTESRow NouvelleLigne(DataRowBuilder builder) => new TACHE_ALERTESRow(builder);
            public DataColumn ID_ALERTEColumn => Columns["ID_ALERTE"];
            public DataColumn ID_TACHEColumn => Columns["ID_TACHE"];
            public DataColumn NUM_ALERTEColumn => Columns["NUM_ALERTE"];
            public DataColumn ID_REFERENCEColumn => Columns["ID_REFERENCE"];
            public DataColumn FLAG_ACTIVEColumn => Columns["FLAG_ACTIVE"];
            public DataColumn FLAG_ALERTE_ACQUITTEEColumn => Columns["FLAG_ALERTE_ACQUITTEE"];
            public DataColumn FLAG_ALERTE_ACQUITTEE_PERMANENTColumn => Columns["FLAG_ALERTE_ACQUITTEE_PERMANENT"];
        }

        public partial class TACHE_ALERTESRow : claLigneTypee
        {
            internal TACHE_ALERTESRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// ID_TACHE is long, matching the parent column of TACHE_TACHE_ALERTES.
            /// </summary>
            public long ID_TACHE { get => Lire<long>("ID_TACHE"); set => Ecrire("ID_TACHE", value); }
            public int ID_FAMILLE_ALERTE { get => Lire<int>("ID_FAMILLE_ALERTE"); set => Ecrire("ID_FAMILLE_ALERTE", value); }
            public int ID_CLASSE_ALERTE { get => Lire<int>("ID_CLASSE_ALERTE"); set => Ecrire("ID_CLASSE_ALERTE", value); }
            public int NUM_ALERTE { get => Lire<int>("NUM_ALERTE"); set => Ecrire("NUM_ALERTE", value); }
            public int ID_REFERENCE { get => Lire<int>("ID_REFERENCE"); set => Ecrire("ID_REFERENCE", value); }
            public bool FLAG_ACTIVE { get => Lire<bool>("FLAG_ACTIVE"); set => Ecrire("FLAG_ACTIVE", value); }
            public bool FLAG_ALERTE_ACQUITTEE { get => Lire<bool>("FLAG_ALERTE_ACQUITTEE"); set => Ecrire("FLAG_ALERTE_ACQUITTEE", value); }
            public bool FLAG_ALERTE_ACQUITTEE_PERMANENT { get => Lire<bool>("FLAG_ALERTE_ACQUITTEE_PERMANENT"); set => Ecrire("FLAG_ALERTE_ACQUITTEE_PERMANENT", value); }
            /// <summary>
            /// GetParentRow follows TACHE_TACHE_ALERTES and gives null when no loaded TACHE row has
            /// this ID_TACHE, which the constraint-free relation allows.
            /// </summary>
            public TACHERow TACHERow => (TACHERow)GetParentRow("TACHE_TACHE_ALERTES");
        }

        public partial class TACHE_MARQUEURDataTable : claTableTypee<TACHE_MARQUEURRow>
        {
            /// <summary>
            /// Cle takes the task and marker number together; NUM_MARQUEUR is short, and
            /// FindByID_TACHENUM_MARQUEUR takes a short to match.
            /// </summary>
            public TACHE_MARQUEURDataTable() : base("TACHE_MARQUEUR")
            {
                Colonne("ID_TACHE", typeof(long));
                Colonne("NUM_MARQUEUR", typeof(short));
                Colonne("FLAG_ACTIF", typeof(bool));
                Colonne("NUM_ETAT", typeof(short));
                Colonne("RECEPTION_ELEMENT", typeof(short));
                // Both reception dates are built without the false argument, and the row offers no
                // Is...Null check for them.
                Colonne("DATE_RECEPTION_PREVUE", typeof(DateTime));
                Colonne("DATE_RECEPTION_EFFECTIVE", typeof(DateTime));
                // The marker's own DONNEE_PARAM_1 to DONNEE_PARAM_10, separate from TACHE's
                // columns of the same names, read through the row's get_/set_DONNEE_PARAM.
                Colonnes("DONNEE_PARAM_{0}", 1, 10, typeof(string));
                Cle("ID_TACHE", "NUM_MARQUEUR");
            }

            protected override TACHE_MARQUEURRow NouvelleLigne(DataRowBuilder builder) => new TACHE_MARQUEURRow(builder);
            public DataColumn ID_TACHEColumn => Columns["ID_TACHE"];
            public DataColumn NUM_MARQUEURColumn => Columns["NUM_MARQUEUR"];
            public DataColumn FLAG_ACTIFColumn => Columns["FLAG_ACTIF"];
            public DataColumn DONNEE_PARAM_1Column => Columns["DONNEE_PARAM_1"];
            /// <summary>
            /// Attaches a row already built; the table has no New...Row helper, so the row comes
            /// from NewRow cast to TACHE_MARQUEURRow.
            /// </summary>
            public void AddTACHE_MARQUEURRow(TACHE_MARQUEURRow row) => Rows.Add(row);
            /// <summary>
            /// Arguments follow the Cle order, task then marker; an int variable for the marker
            /// needs an explicit cast to short.
            /// </summary>
            public TACHE_MARQUEURRow FindByID_TACHENUM_MARQUEUR(long ID_TACHE, short NUM_MARQUEUR) => Trouver(ID_TACHE, NUM_MARQUEUR);
        }

        public partial class TACHE_MARQUEURRow : claLigneTypee
        {
            internal TACHE_MARQUEURRow(DataRowBuilder builder) : base(builder) { }

            public long ID_TACHE { get => Lire<long>("ID_TACHE"); set => Ecrire("ID_TACHE", value); }
            public short NUM_MARQUEUR { get => Lire<short>("NUM_MARQUEUR"); set => Ecrire("NUM_MARQUEUR", value); }
            public bool FLAG_ACTIF { get => Lire<bool>("FLAG_ACTIF"); set => Ecrire("FLAG_ACTIF", value); }
            public short NUM_ETAT { get => Lire<short>("NUM_ETAT"); set => Ecrire("NUM_ETAT", value); }
            public short RECEPTION_ELEMENT { get => Lire<short>("RECEPTION_ELEMENT"); set => Ecrire("RECEPTION_ELEMENT", value); }
            public DateTime DATE_RECEPTION_PREVUE { get => Lire<DateTime>("DATE_RECEPTION_PREVUE"); set => Ecrire("DATE_RECEPTION_PREVUE", value); }
            public DateTime DATE_RECEPTION_EFFECTIVE { get => Lire<DateTime>("DATE_RECEPTION_EFFECTIVE"); set => Ecrire("DATE_RECEPTION_EFFECTIVE", value); }
            public string get_DONNEE_PARAM(int index) => Lire<string>(Nom("DONNEE_PARAM_{0}", index));
            public void set_DONNEE_PARAM(int index, string value) => Ecrire(Nom("DONNEE_PARAM_{0}", index), value);
        }

        public partial class TACHE_INFO_PROCESSDataTable : claTableTypee<TACHE_INFO_PROCESSRow>
        {
            /// <summary>
            /// Keyed on the task and NUM_INFO_PROCESS together; rows also reach their task through
            /// TACHE_TACHE_INFO_PROCESS, and TACHERow lists them with GetTACHE_INFO_PROCESSRows.
            /// </summary>
            public TACHE_INFO_PROCESSDataTable() : base("TACHE_INFO_PROCESS")
            {
                Colonne("ID_TACHE", typeof(long));
                Colonne("NUM_INFO_PROCESS", typeof(short));
                Colonnes("DONNEE_PARAM_{0}", 1, 10, typeof(string));
                Cle("ID_TACHE", "NUM_INFO_PROCESS");
            }

            protected override TACHE_INFO_PROCESSRow NouvelleLigne(DataRowBuilder builder) => new TACHE_INFO_PROCESSRow(builder);
            public DataColumn ID_TACHEColumn => Columns["ID_TACHE"];
            public DataColumn NUM_INFO_PROCESSColumn => Columns["NUM_INFO_PROCESS"];
            public DataColumn DONNEE_PARAM_1Column => Columns["DONNEE_PARAM_1"];
            /// <summary>
            /// Arguments go task first, then the short info number, as in the Cle call.
            /// </summary>
            public TACHE_INFO_PROCESSRow FindByID_TACHENUM_INFO_PROCESS(long ID_TACHE, short NUM_INFO_PROCESS) => Trouver(ID_TACHE, NUM_INFO_PROCESS);
        }

        public partial class TACHE_INFO_PROCESSRow : claLigneTypee
        {
            internal TACHE_INFO_PROCESSRow(DataRowBuilder builder) : base(builder) { }

            public long ID_TACHE { get => Lire<long>("ID_TACHE"); set => Ecrire("ID_TACHE", value); }
            public short NUM_INFO_PROCESS { get => Lire<short>("NUM_INFO_PROCESS"); set => Ecrire("NUM_INFO_PROCESS", value); }
            /// <summary>
            /// Same index-to-name pattern as on TACHERow, over this table's DONNEE_PARAM_1 to
            /// DONNEE_PARAM_10.
            /// </summary>
            public string get_DONNEE_PARAM(int index) => Lire<string>(Nom("DONNEE_PARAM_{0}", index));
            public void set_DONNEE_PARAM(int index, string value) => Ecrire(Nom("DONNEE_PARAM_{0}", index), value);
            /// <summary>
            /// Null when the task named by ID_TACHE is not loaded, since the relation enforces no
            /// parent.
            /// </summary>
            public TACHERow TACHERow => (TACHERow)GetParentRow("TACHE_TACHE_INFO_PROCESS");
        }

        public partial class TACHE_ELEMENT_TECHNIQUEDataTable : claTableTypee<TACHE_ELEMENT_TECHNIQUERow>
        {
            /// <summary>
            /// Cle takes task and element number together; COD_ELEMENT_TECHNIQUE holds one code per
            /// row, stored apart from TACHE's numbered COD_ELEMENT_TECHNIQUE columns.
            /// </summary>
            public TACHE_ELEMENT_TECHNIQUEDataTable() : base("TACHE_ELEMENT_TECHNIQUE")
            {
                Colonne("ID_TACHE", typeof(long));
                Colonne("NUM_ELEMENT_TECHNIQUE", typeof(short));
                Colonne("COD_ELEMENT_TECHNIQUE", typeof(string));
                Cle("ID_TACHE", "NUM_ELEMENT_TECHNIQUE");
            }

            protected override TACHE_ELEMENT_TECHNIQUERow NouvelleLigne(DataRowBuilder builder) => new TACHE_ELEMENT_TECHNIQUERow(builder);
            public DataColumn ID_TACHEColumn => Columns["ID_TACHE"];
            public DataColumn NUM_ELEMENT_TECHNIQUEColumn => Columns["NUM_ELEMENT_TECHNIQUE"];
            public DataColumn COD_ELEMENT_TECHNIQUEColumn => Columns["COD_ELEMENT_TECHNIQUE"];
            /// <summary>
            /// There is no Find helper on this table, so existing element rows can be found from
            /// the task through GetTACHE_ELEMENT_TECHNIQUERows.
            /// </summary>
            public void AddTACHE_ELEMENT_TECHNIQUERow(TACHE_ELEMENT_TECHNIQUERow row) => Rows.Add(row);
        }

        public partial class TACHE_ELEMENT_TECHNIQUERow : claLigneTypee
        {
            internal TACHE_ELEMENT_TECHNIQUERow(DataRowBuilder builder) : base(builder) { }

            public long ID_TACHE { get => Lire<long>("ID_TACHE"); set => Ecrire("ID_TACHE", value); }
            public short NUM_ELEMENT_TECHNIQUE { get => Lire<short>("NUM_ELEMENT_TECHNIQUE"); set => Ecrire("NUM_ELEMENT_TECHNIQUE", value); }
            public string COD_ELEMENT_TECHNIQUE { get => Lire<string>("COD_ELEMENT_TECHNIQUE"); set => Ecrire("COD_ELEMENT_TECHNIQUE", value); }
        }

        public partial class TACHE_MEMODataTable : claTableTypee<TACHE_MEMORow>
        {
            /// <summary>
            /// Cle takes ID_TACHE and ID_USER together, so a memo row is identified by the task and
            /// the user, and FindByID_TACHEID_USER takes the pair in that order.
            /// </summary>
            public TACHE_MEMODataTable() : base("TACHE_MEMO")
            {
                Colonne("ID_TACHE", typeof(long));
                Colonne("ID_USER", typeof(int));
                Colonne("TACHE_MEMO_USER", typeof(string));
                Colonne("FLAG_ALERTE", typeof(bool));
                Colonne("DATE_MODIFICATION", typeof(DateTime));
                Cle("ID_TACHE", "ID_USER");
            }

            protected override TACHE_MEMORow NouvelleLigne(DataRowBuilder builder) => new TACHE_MEMORow(builder);
            public DataColumn ID_TACHEColumn => Columns["ID_TACHE"];
            /// <summary>
            /// Rows reach their task through TACHE_TACHE_MEMO, which GetTACHE_MEMORows on TACHERow
            /// follows.
            /// </summary>
            public void AddTACHE_MEMORow(TACHE_MEMORow row) => Rows.Add(row);
            public TACHE_MEMORow FindByID_TACHEID_USER(long ID_TACHE, int ID_USER) => Trouver(ID_TACHE, ID_USER);
        }

        public partial class TACHE_MEMORow : claLigneTypee
        {
            internal TACHE_MEMORow(DataRowBuilder builder) : base(builder) { }

            public long ID_TACHE { get => Lire<long>("ID_TACHE"); set => Ecrire("ID_TACHE", value); }
            public int ID_USER { get => Lire<int>("ID_USER"); set => Ecrire("ID_USER", value); }
            public string TACHE_MEMO_USER { get => Lire<string>("TACHE_MEMO_USER"); set => Ecrire("TACHE_MEMO_USER", value); }
            public bool FLAG_ALERTE { get => Lire<bool>("FLAG_ALERTE"); set => Ecrire("FLAG_ALERTE", value); }
            public DateTime DATE_MODIFICATION { get => Lire<DateTime>("DATE_MODIFICATION"); set => Ecrire("DATE_MODIFICATION", value); }
        }

        public partial class TACHE_ACTIONDataTable : claTableTypee<TACHE_ACTIONRow>
        {
            /// <summary>
            /// The only table here with no Cle call and no Find helper, and no relation ties it to
            /// TACHE, so its rows are matched to a task only by comparing ID_TACHE values.
            /// </summary>
            public TACHE_ACTIONDataTable() : base("TACHE_ACTION")
            {
                Colonne("ID_TACHE", typeof(long));
                Colonne("ID_USER", typeof(int));
                Colonne("DATE_ACTION", typeof(DateTime));
                Colonne("LIB_ACTION", typeof(string));
            }

            protected override TACHE_ACTIONRow NouvelleLigne(DataRowBuilder builder) => new TACHE_ACTIONRow(builder);
            public DataColumn ID_TACHEColumn => Columns["ID_TACHE"];
        }

        public partial class TACHE_ACTIONRow : claLigneTypee
        {
            internal TACHE_ACTIONRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// ID_TACHE is long, the type of TACHE.ID_TACHE.
            /// </summary>
            public long ID_TACHE { get => Lire<long>("ID_TACHE"); set => Ecrire("ID_TACHE", value); }
            public int ID_USER { get => Lire<int>("ID_USER"); set => Ecrire("ID_USER", value); }
        }
    }
}
