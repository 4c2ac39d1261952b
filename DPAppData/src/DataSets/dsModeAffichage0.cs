/*
 * Builds a one-table typed dataset in which each row is a display mode. A mode holds a label and
 * order, zoom and time-scale numbers, before and after period filters, many display flags, and
 * string zones naming colors, labels, layers, grouping and projection. Repeated families of
 * columns are declared with Colonnes from a name pattern and a numeric range. The row reaches them
 * either through one named property per column or through indexed get_ and set_ methods that build
 * the column name from numbers. The two filter dates are the only columns with helpers for
 * clearing and testing a null.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsModeAffichage0 : DataSet
    {
        public dsModeAffichage0()
        {
            DataSetName = "dsModeAffichage0";
            // The table has to be added here because MODE_AFFICHAGE only fetches it by name and
            // gets null when no table of that name is present.
            Tables.Add(new MODE_AFFICHAGEDataTable());
        }

        public MODE_AFFICHAGEDataTable MODE_AFFICHAGE => (MODE_AFFICHAGEDataTable)Tables["MODE_AFFICHAGE"];

        public partial class MODE_AFFICHAGEDataTable : claTableTypee<MODE_AFFICHAGERow>
        {
            public MODE_AFFICHAGEDataTable() : base("MODE_AFFICHAGE")
            {
                Colonne("ID_MODE_AFFICHAGE", typeof(int));
                Colonne("LIB_MODE_AFFICHAGE", typeof(string));
                Colonne("ORDRE", typeof(short));
                // These counts, numbers and sizes are short, so each must fit -32768 to 32767.
                Colonne("NB_LIGNE_PAR_TACHE", typeof(short));
                Colonne("NUM_ECHELLE_TEMPS", typeof(short));
                Colonne("NUM_LIGNE_ALERTE", typeof(short));
                Colonne("NUM_LIGNE_PRINCIPALE", typeof(short));
                Colonne("TAILLE_TEXTE", typeof(short));
                Colonne("ZOOM_AFFICHAGE", typeof(short));
                // The row reads COEFF_ECHELLE_1 through COEFF_ECHELLE_5, so this pattern and the
                // bounds 1 and 5 must keep producing exactly those names.
                Colonnes("COEFF_ECHELLE_{0}", 1, 5, typeof(short));
                // This range starts at 2, so there is no RAPPORT_ZOOM_ECHELLE_1 column and the row
                // exposes only numbers 2 to 5. A property for 1 would need the lower bound changed
                // too.
                Colonnes("RAPPORT_ZOOM_ECHELLE_{0}", 2, 5, typeof(short));
                // The before and after filters each get their own count and type column, so both
                // sides can be set independently.
                Colonne("NB_PERIODE_AVANT", typeof(short));
                Colonne("NB_PERIODE_APRES", typeof(short));
                Colonne("TYPE_PERIODE_AVANT", typeof(short));
                Colonne("TYPE_PERIODE_APRES", typeof(short));
                // These two are the only columns declared with a third argument, and the row gives
                // only them the Is...Null and Set...Null helpers.
                Colonne("DATE_FILTRE_TEMPOREL_AVANT", typeof(DateTime), false);
                Colonne("DATE_FILTRE_TEMPOREL_APRES", typeof(DateTime), false);
                // COULEUR_ZONES_INACTIVITE is an int column, while the other color settings below
                // are string zones.
                Colonne("COULEUR_ZONES_INACTIVITE", typeof(int));
                Colonne("FLAG_ACTIVE_COLORATION_LIEN", typeof(bool));
                Colonne("FLAG_ACTIVE_COULEUR_DEGRADEE", typeof(bool));
                Colonne("FLAG_ACTIVE_EXCLUSION_A_PLANIFIER", typeof(bool));
                Colonne("FLAG_ACTIVE_FILTRE_TEMPOREL_APRES", typeof(bool));
                Colonne("FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT", typeof(bool));
                Colonne("FLAG_AFFICHE_ALERTE", typeof(bool));
                Colonne("FLAG_AFFICHE_A_PLANIFIER", typeof(bool));
                Colonne("FLAG_AFFICHE_GRILLE", typeof(bool));
                Colonne("FLAG_AFFICHE_JAUGE", typeof(bool));
                Colonne("FLAG_AFFICHE_LAYER_REGLAGE", typeof(bool));
                Colonne("FLAG_AFFICHE_LIENS_DIRECTS_SEULEMENT", typeof(bool));
                // Ten marker flags, 1 to 10, are declared here. get_AFFICHE_MARQUEUR and
                // set_AFFICHE_MARQUEUR use this same pattern string, so the pattern here and in
                // those methods must change together.
                Colonnes("FLAG_AFFICHE_MARQUEUR_{0}", 1, 10, typeof(bool));
                Colonne("FLAG_AFFICHE_TICKET_DETAIL_TACHE", typeof(bool));
                Colonne("FLAG_AFFICHE_VERROU", typeof(bool));
                Colonne("FLAG_COULEUR_TICKET_DETAIL_TACHE", typeof(bool));
                Colonne("FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE", typeof(bool));
                Colonne("FLAG_ECHELLE_TEMPS_CONDENSEE", typeof(bool));
                // The number sits in the middle of the pattern, so names run from
                // FLAG_IMPOSE_COULEUR_1_DETAIL_TACHE to FLAG_IMPOSE_COULEUR_5_DETAIL_TACHE,
                // matching the row properties.
                Colonnes("FLAG_IMPOSE_COULEUR_{0}_DETAIL_TACHE", 1, 5, typeof(bool));
                // get_IMPOSE_COULEUR_LAYER and set_IMPOSE_COULEUR_LAYER repeat this pattern, so
                // indexes 1 to 5 are the ones that refer to declared columns.
                Colonnes("FLAG_IMPOSE_COULEUR_LAYER_{0}", 1, 5, typeof(bool));
                Colonnes("FLAG_LIGNE_{0}_IDENTIQUE", 1, 5, typeof(bool));
                Colonne("FLAG_NAVIGATION_COULEUR_DIFFERENTE", typeof(bool));
                Colonne("FLAG_NAVIGATION_TEXTE_DIFFERENT", typeof(bool));
                Colonne("FLAG_TRI_ASC_GROUPEMENT", typeof(bool));
                Colonne("FLAG_TRI_ASC_PROJECTION", typeof(bool));
                Colonnes("ZONE_COULEUR_{0}_TICKET_DETAIL_TACHE", 1, 5, typeof(string));
                Colonne("ZONE_COULEUR_FOND_TICKET_DETAIL_TACHE", typeof(string));
                Colonnes("ZONE_LIBELLE_{0}_TICKET_DETAIL_TACHE", 1, 5, typeof(string));
                // The same 1 to 5 range bounds the indexes that get_ZONE_COULEUR_LAYER and
                // set_ZONE_COULEUR_LAYER can use.
                Colonnes("ZONE_COULEUR_LAYER_{0}", 1, 5, typeof(string));
                // Together with the _B and _C calls below, this declares 15 columns: one for each
                // layer index 1 to 5 and each zone letter A, B or C. get_ZONE_LAYER and
                // set_ZONE_LAYER compute these names from two numbers.
                Colonnes("ZONE_LAYER_{0}_A", 1, 5, typeof(string));
                Colonnes("ZONE_LAYER_{0}_B", 1, 5, typeof(string));
                Colonnes("ZONE_LAYER_{0}_C", 1, 5, typeof(string));
                Colonne("ZONE_COULEUR_NAVIGATION", typeof(string));
                Colonne("ZONE_COULEUR_TACHE", typeof(string));
                Colonne("ZONE_TEXTE_NAVIGATION", typeof(string));
                Colonne("ZONE_GROUPEMENT", typeof(string));
                Colonne("ZONE_GROUPEMENT_AFFICHAGE", typeof(string));
                Colonne("ZONE_GROUPEMENT_TRI", typeof(string));
                Colonne("ZONE_PROJECTION", typeof(string));
                Colonne("ZONE_PROJECTION_AFFICHAGE", typeof(string));
                Colonne("ZONE_PROJECTION_TRI", typeof(string));
                // ID_MODE_AFFICHAGE is int, which is the type FindByID_MODE_AFFICHAGE takes.
                Cle("ID_MODE_AFFICHAGE");
            }

            protected override MODE_AFFICHAGERow NouvelleLigne(DataRowBuilder builder) => new MODE_AFFICHAGERow(builder);
            public DataColumn ID_MODE_AFFICHAGEColumn => Columns["ID_MODE_AFFICHAGE"];
            public DataColumn LIB_MODE_AFFICHAGEColumn => Columns["LIB_MODE_AFFICHAGE"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
            /// <summary>
            /// Rows.Add throws for a row already held by this or another table, so pass a row made
            /// for this table and not yet added.
            /// </summary>
            public void AddMODE_AFFICHAGERow(MODE_AFFICHAGERow row) => Rows.Add(row);
            public MODE_AFFICHAGERow FindByID_MODE_AFFICHAGE(int ID_MODE_AFFICHAGE) => Trouver(ID_MODE_AFFICHAGE);
        }

        public partial class MODE_AFFICHAGERow : claLigneTypee
        {
            internal MODE_AFFICHAGERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Every property names its column by a literal string, so a column renamed or
            /// re-ranged in the constructor must be changed here as well.
            /// </summary>
            public int ID_MODE_AFFICHAGE { get => Lire<int>("ID_MODE_AFFICHAGE"); set => Ecrire("ID_MODE_AFFICHAGE", value); }
            public string LIB_MODE_AFFICHAGE { get => Lire<string>("LIB_MODE_AFFICHAGE"); set => Ecrire("LIB_MODE_AFFICHAGE", value); }
            public short ORDRE { get => Lire<short>("ORDRE"); set => Ecrire("ORDRE", value); }
            public short NB_LIGNE_PAR_TACHE { get => Lire<short>("NB_LIGNE_PAR_TACHE"); set => Ecrire("NB_LIGNE_PAR_TACHE", value); }
            public short NUM_ECHELLE_TEMPS { get => Lire<short>("NUM_ECHELLE_TEMPS"); set => Ecrire("NUM_ECHELLE_TEMPS", value); }
            public short NUM_LIGNE_ALERTE { get => Lire<short>("NUM_LIGNE_ALERTE"); set => Ecrire("NUM_LIGNE_ALERTE", value); }
            public short NUM_LIGNE_PRINCIPALE { get => Lire<short>("NUM_LIGNE_PRINCIPALE"); set => Ecrire("NUM_LIGNE_PRINCIPALE", value); }
            public short TAILLE_TEXTE { get => Lire<short>("TAILLE_TEXTE"); set => Ecrire("TAILLE_TEXTE", value); }
            public short ZOOM_AFFICHAGE { get => Lire<short>("ZOOM_AFFICHAGE"); set => Ecrire("ZOOM_AFFICHAGE", value); }
            public short COEFF_ECHELLE_1 { get => Lire<short>("COEFF_ECHELLE_1"); set => Ecrire("COEFF_ECHELLE_1", value); }
            public short COEFF_ECHELLE_2 { get => Lire<short>("COEFF_ECHELLE_2"); set => Ecrire("COEFF_ECHELLE_2", value); }
            public short COEFF_ECHELLE_3 { get => Lire<short>("COEFF_ECHELLE_3"); set => Ecrire("COEFF_ECHELLE_3", value); }
            public short COEFF_ECHELLE_4 { get => Lire<short>("COEFF_ECHELLE_4"); set => Ecrire("COEFF_ECHELLE_4", value); }
            public short COEFF_ECHELLE_5 { get => Lire<short>("COEFF_ECHELLE_5"); set => Ecrire("COEFF_ECHELLE_5", value); }
            /// <summary>
            /// Starts at 2 to match the lower bound of the constructor's RAPPORT_ZOOM_ECHELLE
            /// range.
            /// </summary>
            public short RAPPORT_ZOOM_ECHELLE_2 { get => Lire<short>("RAPPORT_ZOOM_ECHELLE_2"); set => Ecrire("RAPPORT_ZOOM_ECHELLE_2", value); }
            public short RAPPORT_ZOOM_ECHELLE_3 { get => Lire<short>("RAPPORT_ZOOM_ECHELLE_3"); set => Ecrire("RAPPORT_ZOOM_ECHELLE_3", value); }
            public short RAPPORT_ZOOM_ECHELLE_4 { get => Lire<short>("RAPPORT_ZOOM_ECHELLE_4"); set => Ecrire("RAPPORT_ZOOM_ECHELLE_4", value); }
            public short RAPPORT_ZOOM_ECHELLE_5 { get => Lire<short>("RAPPORT_ZOOM_ECHELLE_5"); set => Ecrire("RAPPORT_ZOOM_ECHELLE_5", value); }
            public short NB_PERIODE_AVANT { get => Lire<short>("NB_PERIODE_AVANT"); set => Ecrire("NB_PERIODE_AVANT", value); }
            public short NB_PERIODE_APRES { get => Lire<short>("NB_PERIODE_APRES"); set => Ecrire("NB_PERIODE_APRES", value); }
            public short TYPE_PERIODE_AVANT { get => Lire<short>("TYPE_PERIODE_AVANT"); set => Ecrire("TYPE_PERIODE_AVANT", value); }
            public short TYPE_PERIODE_APRES { get => Lire<short>("TYPE_PERIODE_APRES"); set => Ecrire("TYPE_PERIODE_APRES", value); }
            /// <summary>
            /// A cleared date holds DBNull.Value rather than a DateTime, so test
            /// IsDATE_FILTRE_TEMPOREL_AVANTNull before relying on this value.
            /// </summary>
            public DateTime DATE_FILTRE_TEMPOREL_AVANT { get => Lire<DateTime>("DATE_FILTRE_TEMPOREL_AVANT"); set => Ecrire("DATE_FILTRE_TEMPOREL_AVANT", value); }
            /// <summary>
            /// In the same way, check IsDATE_FILTRE_TEMPOREL_APRESNull before relying on this
            /// value.
            /// </summary>
            public DateTime DATE_FILTRE_TEMPOREL_APRES { get => Lire<DateTime>("DATE_FILTRE_TEMPOREL_APRES"); set => Ecrire("DATE_FILTRE_TEMPOREL_APRES", value); }
            public int COULEUR_ZONES_INACTIVITE { get => Lire<int>("COULEUR_ZONES_INACTIVITE"); set => Ecrire("COULEUR_ZONES_INACTIVITE", value); }
            public bool FLAG_ACTIVE_COLORATION_LIEN { get => Lire<bool>("FLAG_ACTIVE_COLORATION_LIEN"); set => Ecrire("FLAG_ACTIVE_COLORATION_LIEN", value); }
            public bool FLAG_ACTIVE_COULEUR_DEGRADEE { get => Lire<bool>("FLAG_ACTIVE_COULEUR_DEGRADEE"); set => Ecrire("FLAG_ACTIVE_COULEUR_DEGRADEE", value); }
            public bool FLAG_ACTIVE_EXCLUSION_A_PLANIFIER { get => Lire<bool>("FLAG_ACTIVE_EXCLUSION_A_PLANIFIER"); set => Ecrire("FLAG_ACTIVE_EXCLUSION_A_PLANIFIER", value); }
            public bool FLAG_ACTIVE_FILTRE_TEMPOREL_APRES { get => Lire<bool>("FLAG_ACTIVE_FILTRE_TEMPOREL_APRES"); set => Ecrire("FLAG_ACTIVE_FILTRE_TEMPOREL_APRES", value); }
            public bool FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT { get => Lire<bool>("FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT"); set => Ecrire("FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT", value); }
            public bool FLAG_AFFICHE_ALERTE { get => Lire<bool>("FLAG_AFFICHE_ALERTE"); set => Ecrire("FLAG_AFFICHE_ALERTE", value); }
            public bool FLAG_AFFICHE_A_PLANIFIER { get => Lire<bool>("FLAG_AFFICHE_A_PLANIFIER"); set => Ecrire("FLAG_AFFICHE_A_PLANIFIER", value); }
            public bool FLAG_AFFICHE_GRILLE { get => Lire<bool>("FLAG_AFFICHE_GRILLE"); set => Ecrire("FLAG_AFFICHE_GRILLE", value); }
            public bool FLAG_AFFICHE_JAUGE { get => Lire<bool>("FLAG_AFFICHE_JAUGE"); set => Ecrire("FLAG_AFFICHE_JAUGE", value); }
            public bool FLAG_AFFICHE_LAYER_REGLAGE { get => Lire<bool>("FLAG_AFFICHE_LAYER_REGLAGE"); set => Ecrire("FLAG_AFFICHE_LAYER_REGLAGE", value); }
            public bool FLAG_AFFICHE_LIENS_DIRECTS_SEULEMENT { get => Lire<bool>("FLAG_AFFICHE_LIENS_DIRECTS_SEULEMENT"); set => Ecrire("FLAG_AFFICHE_LIENS_DIRECTS_SEULEMENT", value); }
            /// <summary>
            /// These ten named properties cover the same column names that the constructor's marker
            /// range produces, from 1 to 10.
            /// </summary>
            public bool FLAG_AFFICHE_MARQUEUR_1 { get => Lire<bool>("FLAG_AFFICHE_MARQUEUR_1"); set => Ecrire("FLAG_AFFICHE_MARQUEUR_1", value); }
            public bool FLAG_AFFICHE_MARQUEUR_2 { get => Lire<bool>("FLAG_AFFICHE_MARQUEUR_2"); set => Ecrire("FLAG_AFFICHE_MARQUEUR_2", value); }
            public bool FLAG_AFFICHE_MARQUEUR_3 { get => Lire<bool>("FLAG_AFFICHE_MARQUEUR_3"); set => Ecrire("FLAG_AFFICHE_MARQUEUR_3", value); }
            public bool FLAG_AFFICHE_MARQUEUR_4 { get => Lire<bool>("FLAG_AFFICHE_MARQUEUR_4"); set => Ecrire("FLAG_AFFICHE_MARQUEUR_4", value); }
            public bool FLAG_AFFICHE_MARQUEUR_5 { get => Lire<bool>("FLAG_AFFICHE_MARQUEUR_5"); set => Ecrire("FLAG_AFFICHE_MARQUEUR_5", value); }
            public bool FLAG_AFFICHE_MARQUEUR_6 { get => Lire<bool>("FLAG_AFFICHE_MARQUEUR_6"); set => Ecrire("FLAG_AFFICHE_MARQUEUR_6", value); }
            public bool FLAG_AFFICHE_MARQUEUR_7 { get => Lire<bool>("FLAG_AFFICHE_MARQUEUR_7"); set => Ecrire("FLAG_AFFICHE_MARQUEUR_7", value); }
            public bool FLAG_AFFICHE_MARQUEUR_8 { get => Lire<bool>("FLAG_AFFICHE_MARQUEUR_8"); set => Ecrire("FLAG_AFFICHE_MARQUEUR_8", value); }
            public bool FLAG_AFFICHE_MARQUEUR_9 { get => Lire<bool>("FLAG_AFFICHE_MARQUEUR_9"); set => Ecrire("FLAG_AFFICHE_MARQUEUR_9", value); }
            public bool FLAG_AFFICHE_MARQUEUR_10 { get => Lire<bool>("FLAG_AFFICHE_MARQUEUR_10"); set => Ecrire("FLAG_AFFICHE_MARQUEUR_10", value); }
            public bool FLAG_AFFICHE_TICKET_DETAIL_TACHE { get => Lire<bool>("FLAG_AFFICHE_TICKET_DETAIL_TACHE"); set => Ecrire("FLAG_AFFICHE_TICKET_DETAIL_TACHE", value); }
            public bool FLAG_AFFICHE_VERROU { get => Lire<bool>("FLAG_AFFICHE_VERROU"); set => Ecrire("FLAG_AFFICHE_VERROU", value); }
            public bool FLAG_COULEUR_TICKET_DETAIL_TACHE { get => Lire<bool>("FLAG_COULEUR_TICKET_DETAIL_TACHE"); set => Ecrire("FLAG_COULEUR_TICKET_DETAIL_TACHE", value); }
            public bool FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE { get => Lire<bool>("FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE"); set => Ecrire("FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE", value); }
            public bool FLAG_ECHELLE_TEMPS_CONDENSEE { get => Lire<bool>("FLAG_ECHELLE_TEMPS_CONDENSEE"); set => Ecrire("FLAG_ECHELLE_TEMPS_CONDENSEE", value); }
            public bool FLAG_IMPOSE_COULEUR_1_DETAIL_TACHE { get => Lire<bool>("FLAG_IMPOSE_COULEUR_1_DETAIL_TACHE"); set => Ecrire("FLAG_IMPOSE_COULEUR_1_DETAIL_TACHE", value); }
            public bool FLAG_IMPOSE_COULEUR_2_DETAIL_TACHE { get => Lire<bool>("FLAG_IMPOSE_COULEUR_2_DETAIL_TACHE"); set => Ecrire("FLAG_IMPOSE_COULEUR_2_DETAIL_TACHE", value); }
            public bool FLAG_IMPOSE_COULEUR_3_DETAIL_TACHE { get => Lire<bool>("FLAG_IMPOSE_COULEUR_3_DETAIL_TACHE"); set => Ecrire("FLAG_IMPOSE_COULEUR_3_DETAIL_TACHE", value); }
            public bool FLAG_IMPOSE_COULEUR_4_DETAIL_TACHE { get => Lire<bool>("FLAG_IMPOSE_COULEUR_4_DETAIL_TACHE"); set => Ecrire("FLAG_IMPOSE_COULEUR_4_DETAIL_TACHE", value); }
            public bool FLAG_IMPOSE_COULEUR_5_DETAIL_TACHE { get => Lire<bool>("FLAG_IMPOSE_COULEUR_5_DETAIL_TACHE"); set => Ecrire("FLAG_IMPOSE_COULEUR_5_DETAIL_TACHE", value); }
            public bool FLAG_IMPOSE_COULEUR_LAYER_1 { get => Lire<bool>("FLAG_IMPOSE_COULEUR_LAYER_1"); set => Ecrire("FLAG_IMPOSE_COULEUR_LAYER_1", value); }
            public bool FLAG_IMPOSE_COULEUR_LAYER_2 { get => Lire<bool>("FLAG_IMPOSE_COULEUR_LAYER_2"); set => Ecrire("FLAG_IMPOSE_COULEUR_LAYER_2", value); }
            public bool FLAG_IMPOSE_COULEUR_LAYER_3 { get => Lire<bool>("FLAG_IMPOSE_COULEUR_LAYER_3"); set => Ecrire("FLAG_IMPOSE_COULEUR_LAYER_3", value); }
            public bool FLAG_IMPOSE_COULEUR_LAYER_4 { get => Lire<bool>("FLAG_IMPOSE_COULEUR_LAYER_4"); set => Ecrire("FLAG_IMPOSE_COULEUR_LAYER_4", value); }
            public bool FLAG_IMPOSE_COULEUR_LAYER_5 { get => Lire<bool>("FLAG_IMPOSE_COULEUR_LAYER_5"); set => Ecrire("FLAG_IMPOSE_COULEUR_LAYER_5", value); }
            /// <summary>
            /// The five FLAG_LIGNE properties follow the 1 to 5 range of their constructor pattern,
            /// which puts the number in the middle of the name.
            /// </summary>
            public bool FLAG_LIGNE_1_IDENTIQUE { get => Lire<bool>("FLAG_LIGNE_1_IDENTIQUE"); set => Ecrire("FLAG_LIGNE_1_IDENTIQUE", value); }
            public bool FLAG_LIGNE_2_IDENTIQUE { get => Lire<bool>("FLAG_LIGNE_2_IDENTIQUE"); set => Ecrire("FLAG_LIGNE_2_IDENTIQUE", value); }
            public bool FLAG_LIGNE_3_IDENTIQUE { get => Lire<bool>("FLAG_LIGNE_3_IDENTIQUE"); set => Ecrire("FLAG_LIGNE_3_IDENTIQUE", value); }
            public bool FLAG_LIGNE_4_IDENTIQUE { get => Lire<bool>("FLAG_LIGNE_4_IDENTIQUE"); set => Ecrire("FLAG_LIGNE_4_IDENTIQUE", value); }
            public bool FLAG_LIGNE_5_IDENTIQUE { get => Lire<bool>("FLAG_LIGNE_5_IDENTIQUE"); set => Ecrire("FLAG_LIGNE_5_IDENTIQUE", value); }
            public bool FLAG_NAVIGATION_COULEUR_DIFFERENTE { get => Lire<bool>("FLAG_NAVIGATION_COULEUR_DIFFERENTE"); set => Ecrire("FLAG_NAVIGATION_COULEUR_DIFFERENTE", value); }
            public bool FLAG_NAVIGATION_TEXTE_DIFFERENT { get => Lire<bool>("FLAG_NAVIGATION_TEXTE_DIFFERENT"); set => Ecrire("FLAG_NAVIGATION_TEXTE_DIFFERENT", value); }
            public bool FLAG_TRI_ASC_GROUPEMENT { get => Lire<bool>("FLAG_TRI_ASC_GROUPEMENT"); set => Ecrire("FLAG_TRI_ASC_GROUPEMENT", value); }
            public bool FLAG_TRI_ASC_PROJECTION { get => Lire<bool>("FLAG_TRI_ASC_PROJECTION"); set => Ecrire("FLAG_TRI_ASC_PROJECTION", value); }
            /// <summary>
            /// The detail-ticket color and label zones are strings numbered 1 to 5, with a separate
            /// background zone that has no number.
            /// </summary>
            public string ZONE_COULEUR_1_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_COULEUR_1_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_COULEUR_1_TICKET_DETAIL_TACHE", value); }
            public string ZONE_COULEUR_2_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_COULEUR_2_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_COULEUR_2_TICKET_DETAIL_TACHE", value); }
            public string ZONE_COULEUR_3_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_COULEUR_3_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_COULEUR_3_TICKET_DETAIL_TACHE", value); }
            public string ZONE_COULEUR_4_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_COULEUR_4_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_COULEUR_4_TICKET_DETAIL_TACHE", value); }
            public string ZONE_COULEUR_5_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_COULEUR_5_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_COULEUR_5_TICKET_DETAIL_TACHE", value); }
            public string ZONE_COULEUR_FOND_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_COULEUR_FOND_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_COULEUR_FOND_TICKET_DETAIL_TACHE", value); }
            public string ZONE_LIBELLE_1_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_LIBELLE_1_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_LIBELLE_1_TICKET_DETAIL_TACHE", value); }
            public string ZONE_LIBELLE_2_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_LIBELLE_2_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_LIBELLE_2_TICKET_DETAIL_TACHE", value); }
            public string ZONE_LIBELLE_3_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_LIBELLE_3_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_LIBELLE_3_TICKET_DETAIL_TACHE", value); }
            public string ZONE_LIBELLE_4_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_LIBELLE_4_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_LIBELLE_4_TICKET_DETAIL_TACHE", value); }
            public string ZONE_LIBELLE_5_TICKET_DETAIL_TACHE { get => Lire<string>("ZONE_LIBELLE_5_TICKET_DETAIL_TACHE"); set => Ecrire("ZONE_LIBELLE_5_TICKET_DETAIL_TACHE", value); }
            public string ZONE_COULEUR_LAYER_1 { get => Lire<string>("ZONE_COULEUR_LAYER_1"); set => Ecrire("ZONE_COULEUR_LAYER_1", value); }
            public string ZONE_COULEUR_LAYER_2 { get => Lire<string>("ZONE_COULEUR_LAYER_2"); set => Ecrire("ZONE_COULEUR_LAYER_2", value); }
            public string ZONE_COULEUR_LAYER_3 { get => Lire<string>("ZONE_COULEUR_LAYER_3"); set => Ecrire("ZONE_COULEUR_LAYER_3", value); }
            public string ZONE_COULEUR_LAYER_4 { get => Lire<string>("ZONE_COULEUR_LAYER_4"); set => Ecrire("ZONE_COULEUR_LAYER_4", value); }
            public string ZONE_COULEUR_LAYER_5 { get => Lire<string>("ZONE_COULEUR_LAYER_5"); set => Ecrire("ZONE_COULEUR_LAYER_5", value); }
            /// <summary>
            /// Only zone A of layers 1 to 3 has a named property. Every other layer zone column
            /// from the constructor is reached through get_ZONE_LAYER and set_ZONE_LAYER.
            /// </summary>
            public string ZONE_LAYER_1_A { get => Lire<string>("ZONE_LAYER_1_A"); set => Ecrire("ZONE_LAYER_1_A", value); }
            public string ZONE_LAYER_2_A { get => Lire<string>("ZONE_LAYER_2_A"); set => Ecrire("ZONE_LAYER_2_A", value); }
            public string ZONE_LAYER_3_A { get => Lire<string>("ZONE_LAYER_3_A"); set => Ecrire("ZONE_LAYER_3_A", value); }
            public string ZONE_COULEUR_NAVIGATION { get => Lire<string>("ZONE_COULEUR_NAVIGATION"); set => Ecrire("ZONE_COULEUR_NAVIGATION", value); }
            public string ZONE_COULEUR_TACHE { get => Lire<string>("ZONE_COULEUR_TACHE"); set => Ecrire("ZONE_COULEUR_TACHE", value); }
            public string ZONE_TEXTE_NAVIGATION { get => Lire<string>("ZONE_TEXTE_NAVIGATION"); set => Ecrire("ZONE_TEXTE_NAVIGATION", value); }
            /// <summary>
            /// Grouping and projection each come as three strings: the zone itself, a display zone
            /// and a sort zone. Their sort direction is held in the FLAG_TRI_ASC flags.
            /// </summary>
            public string ZONE_GROUPEMENT { get => Lire<string>("ZONE_GROUPEMENT"); set => Ecrire("ZONE_GROUPEMENT", value); }
            public string ZONE_GROUPEMENT_AFFICHAGE { get => Lire<string>("ZONE_GROUPEMENT_AFFICHAGE"); set => Ecrire("ZONE_GROUPEMENT_AFFICHAGE", value); }
            public string ZONE_GROUPEMENT_TRI { get => Lire<string>("ZONE_GROUPEMENT_TRI"); set => Ecrire("ZONE_GROUPEMENT_TRI", value); }
            public string ZONE_PROJECTION { get => Lire<string>("ZONE_PROJECTION"); set => Ecrire("ZONE_PROJECTION", value); }
            public string ZONE_PROJECTION_AFFICHAGE { get => Lire<string>("ZONE_PROJECTION_AFFICHAGE"); set => Ecrire("ZONE_PROJECTION_AFFICHAGE", value); }
            public string ZONE_PROJECTION_TRI { get => Lire<string>("ZONE_PROJECTION_TRI"); set => Ecrire("ZONE_PROJECTION_TRI", value); }
            /// <summary>
            /// Builds the column name from the same pattern the constructor passes to Colonnes, so
            /// only indexes inside that call's range, 1 to 10, refer to declared columns.
            /// </summary>
            public bool get_AFFICHE_MARQUEUR(int index) => Lire<bool>(Nom("FLAG_AFFICHE_MARQUEUR_{0}", index));
            public void set_AFFICHE_MARQUEUR(int index, bool value) => Ecrire(Nom("FLAG_AFFICHE_MARQUEUR_{0}", index), value);
            /// <summary>
            /// Indexes 1 to 5 are the range the constructor uses for this pattern.
            /// </summary>
            public bool get_IMPOSE_COULEUR_LAYER(int index) => Lire<bool>(Nom("FLAG_IMPOSE_COULEUR_LAYER_{0}", index));
            public void set_IMPOSE_COULEUR_LAYER(int index, bool value) => Ecrire(Nom("FLAG_IMPOSE_COULEUR_LAYER_{0}", index), value);
            /// <summary>
            /// Indexes 1 to 5 are the range the constructor uses for the ZONE_COULEUR_LAYER
            /// pattern.
            /// </summary>
            public string get_ZONE_COULEUR_LAYER(int index) => Lire<string>(Nom("ZONE_COULEUR_LAYER_{0}", index));
            public void set_ZONE_COULEUR_LAYER(int index, string value) => Ecrire(Nom("ZONE_COULEUR_LAYER_{0}", index), value);
            /// <summary>
            /// zone is 1-based and is turned into a letter by offset from 'A': zone 1 gives 'A' and
            /// zone 3 gives 'C'. So index 4 with zone 2 reads ZONE_LAYER_4_B. Only index 1 to 5 and
            /// zone 1 to 3 name declared columns; zone 4 would ask for a _D suffix and zone 0 for
            /// '@', and the constructor declares neither.
            /// </summary>
            public string get_ZONE_LAYER(int index, int zone) => Lire<string>($"ZONE_LAYER_{index}_{(char)('A' + zone - 1)}");
            /// <summary>
            /// Builds the name exactly as get_ZONE_LAYER does, so a getter and a setter called with
            /// the same two numbers touch the same column. Any change to the letter arithmetic in
            /// one must be mirrored in the other.
            /// </summary>
            public void set_ZONE_LAYER(int index, int zone, string value) => Ecrire($"ZONE_LAYER_{index}_{(char)('A' + zone - 1)}", value);
            /// <summary>
            /// Tests the stored value for null by column name, which is the state
            /// SetDATE_FILTRE_TEMPOREL_AVANTNull leaves behind.
            /// </summary>
            public bool IsDATE_FILTRE_TEMPOREL_AVANTNull() => IsNull("DATE_FILTRE_TEMPOREL_AVANT");
            /// <summary>
            /// Writes DBNull.Value through the row indexer, since the DateTime property, being a
            /// value type, cannot carry a null.
            /// </summary>
            public void SetDATE_FILTRE_TEMPOREL_AVANTNull() => this["DATE_FILTRE_TEMPOREL_AVANT"] = DBNull.Value;
            /// <summary>
            /// Tests the APRES date for null, the state SetDATE_FILTRE_TEMPOREL_APRESNull leaves
            /// behind.
            /// </summary>
            public bool IsDATE_FILTRE_TEMPOREL_APRESNull() => IsNull("DATE_FILTRE_TEMPOREL_APRES");
            /// <summary>
            /// Writes DBNull.Value through the indexer for the same reason as the AVANT helper.
            /// </summary>
            public void SetDATE_FILTRE_TEMPOREL_APRESNull() => this["DATE_FILTRE_TEMPOREL_APRES"] = DBNull.Value;
        }
    }
}
