/*
 * Holds the calendar model in six tables: week types, per-calendar weekly assignments, day types,
 * per-calendar yearly assignments, the timing detail of each day type, and a separate table of
 * day-type time ranges. The constructor adds every table first and then links them with named
 * relations. Typed rows follow these relations through GetParentRow to turn a stored code into the
 * matching row. All relations are created without constraints, so codes are never checked against
 * their parent table, and a lookup on an unknown code yields null instead of throwing. Column
 * names typed as literals in constructors, relations and properties must stay identical
 * everywhere.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsCalendrier : DataSet
    {
        public dsCalendrier()
        {
            DataSetName = "dsCalendrier";
            // All tables must be added before any relation below, because each relation fetches
            // its columns through Tables[...]. A table that is not yet registered returns null
            // there, which would end in a NullReferenceException.
            Tables.Add(new SEMAINE_TYPEDataTable());
            Tables.Add(new CALENDRIER_SEMAINEDataTable());
            Tables.Add(new JOUR_TYPEDataTable());
            Tables.Add(new CALENDRIER_ANNEEDataTable());
            Tables.Add(new DETAIL_JOUR_TYPEDataTable());
            // JOUR_TYPE_OLD takes part in none of the relations below, so nothing links its
            // COD_JOUR_TYPE values to JOUR_TYPE.
            Tables.Add(new JOUR_TYPE_OLDDataTable());
            // The last argument, false, stops ADO.NET from adding a unique constraint on the
            // parent column and a foreign key on the child column. A week type may therefore name
            // a day code that has no JOUR_TYPE row. Both columns must still have the same type, or
            // the relation throws when it is built.
            Relations.Add("JOUR_TYPE_SEMAINE_TYPE_J1", Tables["JOUR_TYPE"].Columns["COD_JOUR_TYPE"], Tables["SEMAINE_TYPE"].Columns["J1_COD_JOUR_TYPE"], false);
            Relations.Add("JOUR_TYPE_SEMAINE_TYPE_J2", Tables["JOUR_TYPE"].Columns["COD_JOUR_TYPE"], Tables["SEMAINE_TYPE"].Columns["J2_COD_JOUR_TYPE"], false);
            Relations.Add("JOUR_TYPE_SEMAINE_TYPE_J3", Tables["JOUR_TYPE"].Columns["COD_JOUR_TYPE"], Tables["SEMAINE_TYPE"].Columns["J3_COD_JOUR_TYPE"], false);
            // Each weekday column J1 to J7 has its own relation, and the weekday number is the
            // suffix of the relation name. A week type row reaches its Thursday-column day type,
            // for example, with GetParentRow("JOUR_TYPE_SEMAINE_TYPE_J4").
            Relations.Add("JOUR_TYPE_SEMAINE_TYPE_J4", Tables["JOUR_TYPE"].Columns["COD_JOUR_TYPE"], Tables["SEMAINE_TYPE"].Columns["J4_COD_JOUR_TYPE"], false);
            Relations.Add("JOUR_TYPE_SEMAINE_TYPE_J5", Tables["JOUR_TYPE"].Columns["COD_JOUR_TYPE"], Tables["SEMAINE_TYPE"].Columns["J5_COD_JOUR_TYPE"], false);
            Relations.Add("JOUR_TYPE_SEMAINE_TYPE_J6", Tables["JOUR_TYPE"].Columns["COD_JOUR_TYPE"], Tables["SEMAINE_TYPE"].Columns["J6_COD_JOUR_TYPE"], false);
            Relations.Add("JOUR_TYPE_SEMAINE_TYPE_J7", Tables["JOUR_TYPE"].Columns["COD_JOUR_TYPE"], Tables["SEMAINE_TYPE"].Columns["J7_COD_JOUR_TYPE"], false);
            // A weekly calendar row points to SEMAINE_TYPE twice, once through its regular week
            // code here and once through its exceptional week code on the next line. Each pointer
            // needs a relation with its own name, because both use the same parent column.
            Relations.Add("SEMAINE_TYPE_HEBDO", Tables["SEMAINE_TYPE"].Columns["COD_SEMAINE_TYPE"], Tables["CALENDRIER_SEMAINE"].Columns["COD_SEMAINE_TYPE_HEBDO"], false);
            Relations.Add("SEMAINE_TYPE_EXCEPTIONNELLE", Tables["SEMAINE_TYPE"].Columns["COD_SEMAINE_TYPE"], Tables["CALENDRIER_SEMAINE"].Columns["COD_SEMAINE_EXCEPTIONNELLE"], false);
            // The yearly assignment uses the same week type parent column as the weekly
            // assignments, so one SEMAINE_TYPE row can be the parent of both kinds of calendar
            // row.
            Relations.Add("SEMAINE_TYPE_ANNUELLE", Tables["SEMAINE_TYPE"].Columns["COD_SEMAINE_TYPE"], Tables["CALENDRIER_ANNEE"].Columns["COD_SEMAINE_TYPE_ANNUELLE"], false);
            // JOUR_TYPE is the parent and DETAIL_JOUR_TYPE the child here. Because the detail key
            // also includes FACTION, one day type can have several detail rows, and GetChildRows
            // with this relation name returns them all.
            Relations.Add("JOUR_TYPE_DETAIL_JOUR_TYPE", Tables["JOUR_TYPE"].Columns["COD_JOUR_TYPE"], Tables["DETAIL_JOUR_TYPE"].Columns["COD_JOUR_TYPE"], false);
        }

        /// <summary>
        /// Each accessor casts the table registered under its name, so it depends on the table's
        /// base name matching this string exactly.
        /// </summary>
        public SEMAINE_TYPEDataTable SEMAINE_TYPE => (SEMAINE_TYPEDataTable)Tables["SEMAINE_TYPE"];
        public CALENDRIER_SEMAINEDataTable CALENDRIER_SEMAINE => (CALENDRIER_SEMAINEDataTable)Tables["CALENDRIER_SEMAINE"];
        public JOUR_TYPEDataTable JOUR_TYPE => (JOUR_TYPEDataTable)Tables["JOUR_TYPE"];
        public CALENDRIER_ANNEEDataTable CALENDRIER_ANNEE => (CALENDRIER_ANNEEDataTable)Tables["CALENDRIER_ANNEE"];
        public DETAIL_JOUR_TYPEDataTable DETAIL_JOUR_TYPE => (DETAIL_JOUR_TYPEDataTable)Tables["DETAIL_JOUR_TYPE"];
        public JOUR_TYPE_OLDDataTable JOUR_TYPE_OLD => (JOUR_TYPE_OLDDataTable)Tables["JOUR_TYPE_OLD"];

        public partial class SEMAINE_TYPEDataTable : claTableTypee<SEMAINE_TYPERow>
        {
            /// <summary>
            /// Holds the week type definitions, with one day type code and two flags for each of
            /// the seven days.
            /// </summary>
            public SEMAINE_TYPEDataTable() : base("SEMAINE_TYPE")
            {
                Colonne("COD_SEMAINE_TYPE", typeof(string));
                Colonne("LIB_SEMAINE_TYPE", typeof(string));
                Colonne("CATEGORIE_SEMAINE_TYPE", typeof(short));
                Colonne("COULEUR", typeof(int));
                // Colonnes receives a name pattern and the bounds 1 and 7. The typed properties
                // J1_ to J7_ and the seven relations in the dataset constructor read exactly these
                // names, so the pattern and bounds must stay in step with both.
                Colonnes("J{0}_COD_JOUR_TYPE", 1, 7, typeof(string));
                // Uses the same 1 to 7 bounds as the day codes, so each day column has its active
                // flag with the same number.
                Colonnes("FLAG_J{0}_JOUR_TYPE_ACTIF", 1, 7, typeof(bool));
                Colonnes("FLAG_J{0}_HORAIRE_EXCEPTIONNEL_ACTIF", 1, 7, typeof(bool));
                // COD_SEMAINE_TYPE is the single key and also the parent column of the three week
                // type relations. FindByCOD_SEMAINE_TYPE relies on it.
                Cle("COD_SEMAINE_TYPE");
            }

            protected override SEMAINE_TYPERow NouvelleLigne(DataRowBuilder builder) => new SEMAINE_TYPERow(builder);
            public DataColumn COD_SEMAINE_TYPEColumn => Columns["COD_SEMAINE_TYPE"];
            public DataColumn LIB_SEMAINE_TYPEColumn => Columns["LIB_SEMAINE_TYPE"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            /// <summary>
            /// Hands the code to Trouver. A null result means there is no such week type, and
            /// because the relations are created without constraints, callers can meet such
            /// dangling codes.
            /// </summary>
            public SEMAINE_TYPERow FindByCOD_SEMAINE_TYPE(string COD_SEMAINE_TYPE) => Trouver(COD_SEMAINE_TYPE);
        }

        public partial class SEMAINE_TYPERow : claLigneTypee
        {
            internal SEMAINE_TYPERow(DataRowBuilder builder) : base(builder) { }

            public string COD_SEMAINE_TYPE { get => Lire<string>("COD_SEMAINE_TYPE"); set => Ecrire("COD_SEMAINE_TYPE", value); }
            public string LIB_SEMAINE_TYPE { get => Lire<string>("LIB_SEMAINE_TYPE"); set => Ecrire("LIB_SEMAINE_TYPE", value); }
            public short CATEGORIE_SEMAINE_TYPE { get => Lire<short>("CATEGORIE_SEMAINE_TYPE"); set => Ecrire("CATEGORIE_SEMAINE_TYPE", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
            /// <summary>
            /// Each J property reads the column of the same number. The parent day type row is
            /// reached only through the matching JOUR_TYPE_SEMAINE_TYPE_J relation, and this row
            /// class has no typed accessor for it.
            /// </summary>
            public string J1_COD_JOUR_TYPE { get => Lire<string>("J1_COD_JOUR_TYPE"); set => Ecrire("J1_COD_JOUR_TYPE", value); }
            public string J2_COD_JOUR_TYPE { get => Lire<string>("J2_COD_JOUR_TYPE"); set => Ecrire("J2_COD_JOUR_TYPE", value); }
            public string J3_COD_JOUR_TYPE { get => Lire<string>("J3_COD_JOUR_TYPE"); set => Ecrire("J3_COD_JOUR_TYPE", value); }
            public string J4_COD_JOUR_TYPE { get => Lire<string>("J4_COD_JOUR_TYPE"); set => Ecrire("J4_COD_JOUR_TYPE", value); }
            public string J5_COD_JOUR_TYPE { get => Lire<string>("J5_COD_JOUR_TYPE"); set => Ecrire("J5_COD_JOUR_TYPE", value); }
            public string J6_COD_JOUR_TYPE { get => Lire<string>("J6_COD_JOUR_TYPE"); set => Ecrire("J6_COD_JOUR_TYPE", value); }
            public string J7_COD_JOUR_TYPE { get => Lire<string>("J7_COD_JOUR_TYPE"); set => Ecrire("J7_COD_JOUR_TYPE", value); }
            /// <summary>
            /// The J1 to J7 active flags sit next to the day codes but are separate columns, so
            /// setting a day code leaves its flag unchanged.
            /// </summary>
            public bool FLAG_J1_JOUR_TYPE_ACTIF { get => Lire<bool>("FLAG_J1_JOUR_TYPE_ACTIF"); set => Ecrire("FLAG_J1_JOUR_TYPE_ACTIF", value); }
            public bool FLAG_J2_JOUR_TYPE_ACTIF { get => Lire<bool>("FLAG_J2_JOUR_TYPE_ACTIF"); set => Ecrire("FLAG_J2_JOUR_TYPE_ACTIF", value); }
            public bool FLAG_J3_JOUR_TYPE_ACTIF { get => Lire<bool>("FLAG_J3_JOUR_TYPE_ACTIF"); set => Ecrire("FLAG_J3_JOUR_TYPE_ACTIF", value); }
            public bool FLAG_J4_JOUR_TYPE_ACTIF { get => Lire<bool>("FLAG_J4_JOUR_TYPE_ACTIF"); set => Ecrire("FLAG_J4_JOUR_TYPE_ACTIF", value); }
            public bool FLAG_J5_JOUR_TYPE_ACTIF { get => Lire<bool>("FLAG_J5_JOUR_TYPE_ACTIF"); set => Ecrire("FLAG_J5_JOUR_TYPE_ACTIF", value); }
            public bool FLAG_J6_JOUR_TYPE_ACTIF { get => Lire<bool>("FLAG_J6_JOUR_TYPE_ACTIF"); set => Ecrire("FLAG_J6_JOUR_TYPE_ACTIF", value); }
            public bool FLAG_J7_JOUR_TYPE_ACTIF { get => Lire<bool>("FLAG_J7_JOUR_TYPE_ACTIF"); set => Ecrire("FLAG_J7_JOUR_TYPE_ACTIF", value); }
            public bool FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF { get => Lire<bool>("FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF"); set => Ecrire("FLAG_J1_HORAIRE_EXCEPTIONNEL_ACTIF", value); }
            public bool FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF { get => Lire<bool>("FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF"); set => Ecrire("FLAG_J2_HORAIRE_EXCEPTIONNEL_ACTIF", value); }
            public bool FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF { get => Lire<bool>("FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF"); set => Ecrire("FLAG_J3_HORAIRE_EXCEPTIONNEL_ACTIF", value); }
            public bool FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF { get => Lire<bool>("FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF"); set => Ecrire("FLAG_J4_HORAIRE_EXCEPTIONNEL_ACTIF", value); }
            public bool FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF { get => Lire<bool>("FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF"); set => Ecrire("FLAG_J5_HORAIRE_EXCEPTIONNEL_ACTIF", value); }
            public bool FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF { get => Lire<bool>("FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF"); set => Ecrire("FLAG_J6_HORAIRE_EXCEPTIONNEL_ACTIF", value); }
            public bool FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF { get => Lire<bool>("FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF"); set => Ecrire("FLAG_J7_HORAIRE_EXCEPTIONNEL_ACTIF", value); }
        }

        public partial class CALENDRIER_SEMAINEDataTable : claTableTypee<CALENDRIER_SEMAINERow>
        {
            /// <summary>
            /// Holds, for each calendar and week start date, a regular week type code and an
            /// exceptional week type code, each with its own active flag.
            /// </summary>
            public CALENDRIER_SEMAINEDataTable() : base("CALENDRIER_SEMAINE")
            {
                Colonne("COD_CALENDRIER", typeof(string));
                Colonne("DATE_DEBUT_SEMAINE", typeof(DateTime));
                Colonne("COD_SEMAINE_TYPE_HEBDO", typeof(string));
                Colonne("COD_SEMAINE_EXCEPTIONNELLE", typeof(string));
                Colonne("FLAG_SEMAINE_TYPE_HEBDO_ACTIVE", typeof(bool));
                Colonne("FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE", typeof(bool));
                // The composite key lets one calendar have many weeks and lets different calendars
                // share a start date.
                Cle("COD_CALENDRIER", "DATE_DEBUT_SEMAINE");
            }

            protected override CALENDRIER_SEMAINERow NouvelleLigne(DataRowBuilder builder) => new CALENDRIER_SEMAINERow(builder);
            public DataColumn COD_CALENDRIERColumn => Columns["COD_CALENDRIER"];
            public DataColumn DATE_DEBUT_SEMAINEColumn => Columns["DATE_DEBUT_SEMAINE"];
        }

        public partial class CALENDRIER_SEMAINERow : claLigneTypee
        {
            internal CALENDRIER_SEMAINERow(DataRowBuilder builder) : base(builder) { }

            public string COD_CALENDRIER { get => Lire<string>("COD_CALENDRIER"); set => Ecrire("COD_CALENDRIER", value); }
            public DateTime DATE_DEBUT_SEMAINE { get => Lire<DateTime>("DATE_DEBUT_SEMAINE"); set => Ecrire("DATE_DEBUT_SEMAINE", value); }
            public string COD_SEMAINE_TYPE_HEBDO { get => Lire<string>("COD_SEMAINE_TYPE_HEBDO"); set => Ecrire("COD_SEMAINE_TYPE_HEBDO", value); }
            public string COD_SEMAINE_EXCEPTIONNELLE { get => Lire<string>("COD_SEMAINE_EXCEPTIONNELLE"); set => Ecrire("COD_SEMAINE_EXCEPTIONNELLE", value); }
            /// <summary>
            /// Each active flag is a column of its own, kept beside the code it goes with. The code
            /// and its flag are independent values.
            /// </summary>
            public bool FLAG_SEMAINE_TYPE_HEBDO_ACTIVE { get => Lire<bool>("FLAG_SEMAINE_TYPE_HEBDO_ACTIVE"); set => Ecrire("FLAG_SEMAINE_TYPE_HEBDO_ACTIVE", value); }
            public bool FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE { get => Lire<bool>("FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE"); set => Ecrire("FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE", value); }
            /// <summary>
            /// GetParentRow uses the named relation to find the SEMAINE_TYPE row whose code equals
            /// COD_SEMAINE_TYPE_HEBDO. It returns null when that code is null or matches no row.
            /// </summary>
            public SEMAINE_TYPERow SEMAINE_TYPERowBySEMAINE_TYPE_HEBDO => (SEMAINE_TYPERow)GetParentRow("SEMAINE_TYPE_HEBDO");
            /// <summary>
            /// This follows the second relation over the same parent column, so the same
            /// SEMAINE_TYPE table answers both the regular and the exceptional lookup.
            /// </summary>
            public SEMAINE_TYPERow SEMAINE_TYPERowBySEMAINE_TYPE_EXCEPTIONNELLE => (SEMAINE_TYPERow)GetParentRow("SEMAINE_TYPE_EXCEPTIONNELLE");
        }

        public partial class JOUR_TYPEDataTable : claTableTypee<JOUR_TYPERow>
        {
            /// <summary>
            /// Holds the day type definitions: a display label, category, colour, sort order, a
            /// deletable flag and four shift activity flags.
            /// </summary>
            public JOUR_TYPEDataTable() : base("JOUR_TYPE")
            {
                Colonne("COD_JOUR_TYPE", typeof(string));
                Colonne("LIB_JOUR_TYPE", typeof(string));
                Colonne("CATEGORIE_JOUR_TYPE", typeof(short));
                Colonne("COULEUR", typeof(int));
                // ORDRE is a short column separate from the key, so it can hold any sort position
                // without affecting identity or lookup.
                Colonne("ORDRE", typeof(short));
                Colonne("FLAG_SUPPRIMABLE", typeof(bool));
                // Declares four shift activity flags, one per named shift. Detail rows keyed by
                // FACTION hold the timing, but the shown code does not tie a flag to a FACTION
                // number.
                Colonne("FLAG_FACTION_JOUR_ACTIVE", typeof(bool));
                Colonne("FLAG_FACTION_MATIN_ACTIVE", typeof(bool));
                Colonne("FLAG_FACTION_APRESMIDI_ACTIVE", typeof(bool));
                Colonne("FLAG_FACTION_NUIT_ACTIVE", typeof(bool));
                Cle("COD_JOUR_TYPE");
            }

            protected override JOUR_TYPERow NouvelleLigne(DataRowBuilder builder) => new JOUR_TYPERow(builder);
            public DataColumn COD_JOUR_TYPEColumn => Columns["COD_JOUR_TYPE"];
            public DataColumn LIB_JOUR_TYPEColumn => Columns["LIB_JOUR_TYPE"];
            public DataColumn CATEGORIE_JOUR_TYPEColumn => Columns["CATEGORIE_JOUR_TYPE"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            public DataColumn FLAG_FACTION_JOUR_ACTIVEColumn => Columns["FLAG_FACTION_JOUR_ACTIVE"];
            public DataColumn FLAG_FACTION_MATIN_ACTIVEColumn => Columns["FLAG_FACTION_MATIN_ACTIVE"];
            public DataColumn FLAG_FACTION_APRESMIDI_ACTIVEColumn => Columns["FLAG_FACTION_APRESMIDI_ACTIVE"];
            public DataColumn FLAG_FACTION_NUIT_ACTIVEColumn => Columns["FLAG_FACTION_NUIT_ACTIVE"];
            /// <summary>
            /// Looks up by the single string key. This is the row that week types and detail rows
            /// point to by code.
            /// </summary>
            public JOUR_TYPERow FindByCOD_JOUR_TYPE(string COD_JOUR_TYPE) => Trouver(COD_JOUR_TYPE);
        }

        public partial class JOUR_TYPERow : claLigneTypee
        {
            internal JOUR_TYPERow(DataRowBuilder builder) : base(builder) { }

            public string COD_JOUR_TYPE { get => Lire<string>("COD_JOUR_TYPE"); set => Ecrire("COD_JOUR_TYPE", value); }
            public string LIB_JOUR_TYPE { get => Lire<string>("LIB_JOUR_TYPE"); set => Ecrire("LIB_JOUR_TYPE", value); }
            public short CATEGORIE_JOUR_TYPE { get => Lire<short>("CATEGORIE_JOUR_TYPE"); set => Ecrire("CATEGORIE_JOUR_TYPE", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
            public bool FLAG_SUPPRIMABLE { get => Lire<bool>("FLAG_SUPPRIMABLE"); set => Ecrire("FLAG_SUPPRIMABLE", value); }
            public bool FLAG_FACTION_JOUR_ACTIVE { get => Lire<bool>("FLAG_FACTION_JOUR_ACTIVE"); set => Ecrire("FLAG_FACTION_JOUR_ACTIVE", value); }
            public bool FLAG_FACTION_MATIN_ACTIVE { get => Lire<bool>("FLAG_FACTION_MATIN_ACTIVE"); set => Ecrire("FLAG_FACTION_MATIN_ACTIVE", value); }
            public bool FLAG_FACTION_APRESMIDI_ACTIVE { get => Lire<bool>("FLAG_FACTION_APRESMIDI_ACTIVE"); set => Ecrire("FLAG_FACTION_APRESMIDI_ACTIVE", value); }
            public bool FLAG_FACTION_NUIT_ACTIVE { get => Lire<bool>("FLAG_FACTION_NUIT_ACTIVE"); set => Ecrire("FLAG_FACTION_NUIT_ACTIVE", value); }
        }

        public partial class CALENDRIER_ANNEEDataTable : claTableTypee<CALENDRIER_ANNEERow>
        {
            /// <summary>
            /// Holds one week type code per calendar and year.
            /// </summary>
            public CALENDRIER_ANNEEDataTable() : base("CALENDRIER_ANNEE")
            {
                Colonne("COD_CALENDRIER", typeof(string));
                Colonne("ANNEE", typeof(short));
                Colonne("COD_SEMAINE_TYPE_ANNUELLE", typeof(string));
                // The pair of calendar code and year forms the key, so each calendar has at most
                // one entry per year. The year is a short.
                Cle("COD_CALENDRIER", "ANNEE");
            }

            protected override CALENDRIER_ANNEERow NouvelleLigne(DataRowBuilder builder) => new CALENDRIER_ANNEERow(builder);
            public DataColumn COD_CALENDRIERColumn => Columns["COD_CALENDRIER"];
            public DataColumn ANNEEColumn => Columns["ANNEE"];
        }

        public partial class CALENDRIER_ANNEERow : claLigneTypee
        {
            internal CALENDRIER_ANNEERow(DataRowBuilder builder) : base(builder) { }

            public string COD_CALENDRIER { get => Lire<string>("COD_CALENDRIER"); set => Ecrire("COD_CALENDRIER", value); }
            public short ANNEE { get => Lire<short>("ANNEE"); set => Ecrire("ANNEE", value); }
            public string COD_SEMAINE_TYPE_ANNUELLE { get => Lire<string>("COD_SEMAINE_TYPE_ANNUELLE"); set => Ecrire("COD_SEMAINE_TYPE_ANNUELLE", value); }
            /// <summary>
            /// Uses the relation on COD_SEMAINE_TYPE_ANNUELLE. It returns null when the stored code
            /// is null or matches no week type.
            /// </summary>
            public SEMAINE_TYPERow SEMAINE_TYPERow => (SEMAINE_TYPERow)GetParentRow("SEMAINE_TYPE_ANNUELLE");
        }

        public partial class DETAIL_JOUR_TYPEDataTable : claTableTypee<DETAIL_JOUR_TYPERow>
        {
            /// <summary>
            /// Holds the timing of one shift of a day type: a start and an end, plus up to four
            /// pauses with an active flag and a start and end each.
            /// </summary>
            public DETAIL_JOUR_TYPEDataTable() : base("DETAIL_JOUR_TYPE")
            {
                Colonne("COD_JOUR_TYPE", typeof(string));
                // FACTION is a byte. Together with the day code it forms the key, so one day type
                // holds at most one detail row per FACTION value.
                Colonne("FACTION", typeof(byte));
                Colonne("HEURE_DEBUT_FACTION", typeof(int));
                Colonne("HEURE_FIN_FACTION", typeof(int));
                // Three patterns share the bounds 1 to 4, giving each pause a flag, a start and an
                // end with the same number. The row class has typed properties only for the flags,
                // so pause hours are read by column name.
                Colonnes("FLAG_PAUSE_{0}_ACTIVE", 1, 4, typeof(bool));
                Colonnes("HEURE_DEBUT_PAUSE_{0}", 1, 4, typeof(int));
                Colonnes("HEURE_FIN_PAUSE_{0}", 1, 4, typeof(int));
                Cle("COD_JOUR_TYPE", "FACTION");
            }

            protected override DETAIL_JOUR_TYPERow NouvelleLigne(DataRowBuilder builder) => new DETAIL_JOUR_TYPERow(builder);
            public DataColumn COD_JOUR_TYPEColumn => Columns["COD_JOUR_TYPE"];
            /// <summary>
            /// The arguments go to Trouver in key order, day code first and then FACTION, matching
            /// the order given to Cle.
            /// </summary>
            public DETAIL_JOUR_TYPERow FindByCOD_JOUR_TYPEFACTION(string COD_JOUR_TYPE, byte FACTION) => Trouver(COD_JOUR_TYPE, FACTION);
        }

        public partial class DETAIL_JOUR_TYPERow : claLigneTypee
        {
            internal DETAIL_JOUR_TYPERow(DataRowBuilder builder) : base(builder) { }

            public string COD_JOUR_TYPE { get => Lire<string>("COD_JOUR_TYPE"); set => Ecrire("COD_JOUR_TYPE", value); }
            public byte FACTION { get => Lire<byte>("FACTION"); set => Ecrire("FACTION", value); }
            public int HEURE_DEBUT_FACTION { get => Lire<int>("HEURE_DEBUT_FACTION"); set => Ecrire("HEURE_DEBUT_FACTION", value); }
            public int HEURE_FIN_FACTION { get => Lire<int>("HEURE_FIN_FACTION"); set => Ecrire("HEURE_FIN_FACTION", value); }
            /// <summary>
            /// Only the four pause flags have typed properties. The pause start and end columns
            /// declared in the table must be read through the row indexer by name.
            /// </summary>
            public bool FLAG_PAUSE_1_ACTIVE { get => Lire<bool>("FLAG_PAUSE_1_ACTIVE"); set => Ecrire("FLAG_PAUSE_1_ACTIVE", value); }
            public bool FLAG_PAUSE_2_ACTIVE { get => Lire<bool>("FLAG_PAUSE_2_ACTIVE"); set => Ecrire("FLAG_PAUSE_2_ACTIVE", value); }
            public bool FLAG_PAUSE_3_ACTIVE { get => Lire<bool>("FLAG_PAUSE_3_ACTIVE"); set => Ecrire("FLAG_PAUSE_3_ACTIVE", value); }
            public bool FLAG_PAUSE_4_ACTIVE { get => Lire<bool>("FLAG_PAUSE_4_ACTIVE"); set => Ecrire("FLAG_PAUSE_4_ACTIVE", value); }
        }

        public partial class JOUR_TYPE_OLDDataTable : claTableTypee<JOUR_TYPE_OLDRow>
        {
            /// <summary>
            /// Holds five time ranges per day code, each with an active flag and a start and end
            /// stored as TimeSpan. The detail table uses int columns instead, so values copied
            /// between the two need conversion.
            /// </summary>
            public JOUR_TYPE_OLDDataTable() : base("JOUR_TYPE_OLD")
            {
                Colonne("COD_JOUR_TYPE", typeof(string));
                // The bounds 1 to 5 here must match the five numbered FLAG_PLAGE, DP_PLAGE_DEBUT
                // and DP_PLAGE_FIN properties of the row.
                Colonnes("FLAG_PLAGE_{0}_ACTIVE", 1, 5, typeof(bool));
                Colonnes("DP_PLAGE_{0}_DEBUT", 1, 5, typeof(TimeSpan));
                Colonnes("DP_PLAGE_{0}_FIN", 1, 5, typeof(TimeSpan));
                Cle("COD_JOUR_TYPE");
            }

            protected override JOUR_TYPE_OLDRow NouvelleLigne(DataRowBuilder builder) => new JOUR_TYPE_OLDRow(builder);
            public DataColumn COD_JOUR_TYPEColumn => Columns["COD_JOUR_TYPE"];
            /// <summary>
            /// This key lookup is separate from the one on JOUR_TYPE. The same code can be present
            /// in one table and absent from the other.
            /// </summary>
            public JOUR_TYPE_OLDRow FindByCOD_JOUR_TYPE(string COD_JOUR_TYPE) => Trouver(COD_JOUR_TYPE);
        }

        public partial class JOUR_TYPE_OLDRow : claLigneTypee
        {
            internal JOUR_TYPE_OLDRow(DataRowBuilder builder) : base(builder) { }

            public string COD_JOUR_TYPE { get => Lire<string>("COD_JOUR_TYPE"); set => Ecrire("COD_JOUR_TYPE", value); }
            public bool FLAG_PLAGE_1_ACTIVE { get => Lire<bool>("FLAG_PLAGE_1_ACTIVE"); set => Ecrire("FLAG_PLAGE_1_ACTIVE", value); }
            public bool FLAG_PLAGE_2_ACTIVE { get => Lire<bool>("FLAG_PLAGE_2_ACTIVE"); set => Ecrire("FLAG_PLAGE_2_ACTIVE", value); }
            public bool FLAG_PLAGE_3_ACTIVE { get => Lire<bool>("FLAG_PLAGE_3_ACTIVE"); set => Ecrire("FLAG_PLAGE_3_ACTIVE", value); }
            public bool FLAG_PLAGE_4_ACTIVE { get => Lire<bool>("FLAG_PLAGE_4_ACTIVE"); set => Ecrire("FLAG_PLAGE_4_ACTIVE", value); }
            public bool FLAG_PLAGE_5_ACTIVE { get => Lire<bool>("FLAG_PLAGE_5_ACTIVE"); set => Ecrire("FLAG_PLAGE_5_ACTIVE", value); }
            /// <summary>
            /// Start and end are separate columns, so nothing in this row checks that a range's
            /// start comes before its end.
            /// </summary>
            public TimeSpan DP_PLAGE_1_DEBUT { get => Lire<TimeSpan>("DP_PLAGE_1_DEBUT"); set => Ecrire("DP_PLAGE_1_DEBUT", value); }
            public TimeSpan DP_PLAGE_2_DEBUT { get => Lire<TimeSpan>("DP_PLAGE_2_DEBUT"); set => Ecrire("DP_PLAGE_2_DEBUT", value); }
            public TimeSpan DP_PLAGE_3_DEBUT { get => Lire<TimeSpan>("DP_PLAGE_3_DEBUT"); set => Ecrire("DP_PLAGE_3_DEBUT", value); }
            public TimeSpan DP_PLAGE_4_DEBUT { get => Lire<TimeSpan>("DP_PLAGE_4_DEBUT"); set => Ecrire("DP_PLAGE_4_DEBUT", value); }
            public TimeSpan DP_PLAGE_5_DEBUT { get => Lire<TimeSpan>("DP_PLAGE_5_DEBUT"); set => Ecrire("DP_PLAGE_5_DEBUT", value); }
            public TimeSpan DP_PLAGE_1_FIN { get => Lire<TimeSpan>("DP_PLAGE_1_FIN"); set => Ecrire("DP_PLAGE_1_FIN", value); }
            public TimeSpan DP_PLAGE_2_FIN { get => Lire<TimeSpan>("DP_PLAGE_2_FIN"); set => Ecrire("DP_PLAGE_2_FIN", value); }
            public TimeSpan DP_PLAGE_3_FIN { get => Lire<TimeSpan>("DP_PLAGE_3_FIN"); set => Ecrire("DP_PLAGE_3_FIN", value); }
            public TimeSpan DP_PLAGE_4_FIN { get => Lire<TimeSpan>("DP_PLAGE_4_FIN"); set => Ecrire("DP_PLAGE_4_FIN", value); }
            public TimeSpan DP_PLAGE_5_FIN { get => Lire<TimeSpan>("DP_PLAGE_5_FIN"); set => Ecrire("DP_PLAGE_5_FIN", value); }
        }
    }
}
