/*
 * Keeps the planning's settings in a one-table DataSet keyed by (chapter, sub-chapter, key). Each
 * row holds its value as invariant-culture text with the value's type name beside it. f_Ecrire
 * turns any value into that text through the type's TypeConverter, writing arrays as ';'-separated
 * items, and f_Lire rebuilds an object of the stored type, so a value reads back in the type it
 * was written with. The typed properties live in the Planning/Proprietes section and fall back to
 * a default when their key is missing, null or of another type. GetDateNow combines the
 * demonstration settings into the planning's notion of now.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace DirectPlanning.AppLayer
{
    /// <summary>Registre du planning : une valeur par (chapitre, sous-chapitre, clé), avec son type.</summary>
    public class dsSysRegistre : DataSet
    {
        public dsSysRegistre()
        {
            DataSetName = "dsSysRegistre";
            // The table is built in code; these column names are the strings that f_Lire, f_Ecrire
            // and f_Effacer_Chapitre use.
            var w_oTable = Tables.Add("SYS_REGISTRE");
            var w_colCle = new[]
            {
                w_oTable.Columns.Add("CHAPITRE", typeof(string)),
                w_oTable.Columns.Add("SOUS_CHAPITRE", typeof(string)),
                w_oTable.Columns.Add("CLE", typeof(string))
            };
            w_oTable.Columns.Add("TYPE_VALEUR", typeof(string));
            w_oTable.Columns.Add("VALEUR", typeof(string));
            // The three-column primary key lets Rows.Find locate a value directly and rejects two
            // rows for the same (chapter, sub-chapter, key).
            w_oTable.PrimaryKey = w_colCle;
        }

        public DataTable SYS_REGISTRE
        {
            get { return Tables["SYS_REGISTRE"]; }
        }
    }

    /// <summary>
    /// Registre système du planning : paramètres rangés par chapitre, sous-chapitre et clé
    /// (gardés dans dsSysRegistre, donc écrits et relus avec le planning), et les paramètres
    /// typés que lisent les écrans.
    /// </summary>
    public partial class claSysRegistre
    {
        /// <summary>
        /// Section holding every typed property of this class, including those declared in its
        /// other partial files.
        /// </summary>
        private const string CHAPITRE_PROPRIETES = "Planning";
        private const string SOUS_CHAPITRE_PROPRIETES = "Proprietes";

        /// <summary>
        /// The constructor stores the given DataSet itself, so every read and write goes straight
        /// to that instance.
        /// </summary>
        private readonly dsSysRegistre _dsRegistre;

        public claSysRegistre(dsSysRegistre p_dsRegistre)
        {
            _dsRegistre = p_dsRegistre;
        }

        /// <summary>La valeur enregistrée, dans son type ; null pour une clé jamais écrite.</summary>
        public object Get_Valeur_Registre(eChapitreSysRegistre p_Chapitre, Enum p_SousChapitre, Enum p_Cle)
        {
            // Enum arguments become keys through their names via ToString, so renaming an enum
            // member puts its stored value out of reach.
            return f_Lire(p_Chapitre.ToString(), p_SousChapitre.ToString(), p_Cle.ToString());
        }

        public void Set_Valeur_Registre(eChapitreSysRegistre p_Chapitre, Enum p_SousChapitre, Enum p_Cle, object p_Valeur)
        {
            f_Ecrire(p_Chapitre.ToString(), p_SousChapitre.ToString(), p_Cle.ToString(), p_Valeur);
        }

        internal object f_Lire(string p_strChapitre, string p_strSousChapitre, string p_strCle)
        {
            var w_oLigne = _dsRegistre.SYS_REGISTRE.Rows.Find(new object[] { p_strChapitre, p_strSousChapitre, p_strCle });
            // A missing row and a row written with null both read as null, which makes the typed
            // properties use their default.
            if (w_oLigne == null || w_oLigne.IsNull("VALEUR"))
                return null;
            // Type.GetType resolves the name written by f_Ecrire. A name it cannot resolve gives
            // null, and the value is then returned as a plain string.
            var w_Type = Type.GetType((string)w_oLigne["TYPE_VALEUR"]) ?? typeof(string);
            if (w_Type.IsArray)
            {
                // Un tableau (les cases « couleur automatique » des entités, ...) est rangé case par case, séparées par des ';'.
                string w_strValeur = (string)w_oLigne["VALEUR"];
                // Empty text means an empty array, not one empty item: "" gives length 0, while
                // "1;2" gives two items.
                string[] w_tabTextes = w_strValeur.Length == 0 ? new string[0] : w_strValeur.Split(';');
                var w_Tableau = Array.CreateInstance(w_Type.GetElementType(), w_tabTextes.Length);
                for (int i = 0; i < w_tabTextes.Length; i++)
                    w_Tableau.SetValue(TypeDescriptor.GetConverter(w_Type.GetElementType()).ConvertFromInvariantString(w_tabTextes[i]), i);
                return w_Tableau;
            }
            // Strings come back as stored. Other types are rebuilt by their TypeConverter: a
            // Boolean stored as "True", an enum from its member name.
            return w_Type == typeof(string) ? w_oLigne["VALEUR"] : TypeDescriptor.GetConverter(w_Type).ConvertFromInvariantString((string)w_oLigne["VALEUR"]);
        }

        /// <summary>
        /// Creates the row on first write, then stores the type name and invariant text that f_Lire
        /// reads back; only the DataSet is changed.
        /// </summary>
        internal void f_Ecrire(string p_strChapitre, string p_strSousChapitre, string p_strCle, object p_Valeur)
        {
            var w_oTable = _dsRegistre.SYS_REGISTRE;
            var w_oLigne = w_oTable.Rows.Find(new object[] { p_strChapitre, p_strSousChapitre, p_strCle });
            // A new row is added with only its key columns set; the value columns are filled just
            // below.
            if (w_oLigne == null)
            {
                w_oLigne = w_oTable.NewRow();
                w_oLigne["CHAPITRE"] = p_strChapitre;
                w_oLigne["SOUS_CHAPITRE"] = p_strSousChapitre;
                w_oLigne["CLE"] = p_strCle;
                w_oTable.Rows.Add(w_oLigne);
            }
            // Writing null or DBNull keeps the row but clears both columns, so the key then reads
            // as null rather than being removed.
            if (p_Valeur == null || p_Valeur is DBNull)
            {
                w_oLigne["TYPE_VALEUR"] = DBNull.Value;
                w_oLigne["VALEUR"] = DBNull.Value;
                return;
            }
            var w_Type = p_Valeur.GetType();
            // Strings are tagged with the short name "System.String", which Type.GetType resolves
            // directly. Other types carry their assembly-qualified name, so types from other
            // assemblies, such as Color or the enums, are found again on reading.
            w_oLigne["TYPE_VALEUR"] = w_Type == typeof(string) ? "System.String" : w_Type.AssemblyQualifiedName;
            // Arrays are joined item by item with ';', the separator f_Lire splits on, so item
            // texts must not contain ';' to read back as written; an empty array is stored as "".
            w_oLigne["VALEUR"] = w_Type == typeof(string) ? (string)p_Valeur
                : p_Valeur is Array w_Tableau ? string.Join(";", w_Tableau.Cast<object>().Select(TypeDescriptor.GetConverter(w_Type.GetElementType()).ConvertToInvariantString))
                : TypeDescriptor.GetConverter(w_Type).ConvertToInvariantString(p_Valeur);
        }

        /// <summary>
        /// Returns the Planning/Proprietes value for p_strCle only when it is of type T. A missing
        /// key, a null value or a value of another type all give p_Defaut.
        /// </summary>
        private T f_Lire_Propriete<T>(string p_strCle, T p_Defaut)
        {
            var w_Valeur = f_Lire(CHAPITRE_PROPRIETES, SOUS_CHAPITRE_PROPRIETES, p_strCle);
            // For value types the is test demands the exact type: an Int32 stored where a short is
            // expected gives the default, not a conversion.
            return w_Valeur is T ? (T)w_Valeur : p_Defaut;
        }

        private void f_Ecrire_Propriete(string p_strCle, object p_Valeur)
        {
            f_Ecrire(CHAPITRE_PROPRIETES, SOUS_CHAPITRE_PROPRIETES, p_strCle, p_Valeur);
        }

        /// <summary>Type du planning (Industrie, Projet, Service ...).</summary>
        public eTypePlanning Type_Planning
        {
            // The enum is stored by member name with its type, so it reads back as eTypePlanning;
            // eOrdonnancement is returned while it was never set.
            get { return f_Lire_Propriete(nameof(Type_Planning), eTypePlanning.eOrdonnancement); }
            set { f_Ecrire_Propriete(nameof(Type_Planning), value); }
        }

        /// <summary>Planning de démonstration : la date du jour y est figée à Date_Jour_Planning_Demonstration.</summary>
        public bool Planning_Demonstration
        {
            get { return f_Lire_Propriete(nameof(Planning_Demonstration), false); }
            set { f_Ecrire_Propriete(nameof(Planning_Demonstration), value); }
        }

        public DateTime Date_Jour_Planning_Demonstration
        {
            // The default is evaluated on each read, so while unset the demonstration day follows
            // the real date.
            get { return f_Lire_Propriete(nameof(Date_Jour_Planning_Demonstration), DateTime.Today); }
            set { f_Ecrire_Propriete(nameof(Date_Jour_Planning_Demonstration), value); }
        }

        /// <summary>
        /// Maintenant, pour le planning : dans un planning de démonstration, le jour figé à l'heure
        /// courante, sauf si la date réelle est demandée.
        /// </summary>
        public DateTime GetDateNow(bool p_blnDateReelle = false)
        {
            // The date part comes from the stored day, with any time it holds dropped by .Date,
            // and the time part from the clock: a stored day D with the clock at 14:30 gives D at
            // 14:30.
            if (Planning_Demonstration && !p_blnDateReelle)
                return Date_Jour_Planning_Demonstration.Date + DateTime.Now.TimeOfDay;
            return DateTime.Now;
        }

        public bool Mode_Aide_Planification
        {
            get { return f_Lire_Propriete(nameof(Mode_Aide_Planification), false); }
            set { f_Ecrire_Propriete(nameof(Mode_Aide_Planification), value); }
        }

        public bool Mode_Calage_Gauche
        {
            get { return f_Lire_Propriete(nameof(Mode_Calage_Gauche), false); }
            set { f_Ecrire_Propriete(nameof(Mode_Calage_Gauche), value); }
        }

        public bool Mode_Calage_Droite
        {
            get { return f_Lire_Propriete(nameof(Mode_Calage_Droite), false); }
            set { f_Ecrire_Propriete(nameof(Mode_Calage_Droite), value); }
        }

        /// <summary>Regroupement des déplacements : 0 amont, 1 tout, 2 aval.</summary>
        public int Mode_Deplacement_Grouper
        {
            // Default 1; the getter checks no range, so any stored int is returned as is.
            get { return f_Lire_Propriete(nameof(Mode_Deplacement_Grouper), 1); }
            set { f_Ecrire_Propriete(nameof(Mode_Deplacement_Grouper), value); }
        }

        public DateTime Date_Debut_Aide_Planification
        {
            // claGlobalInfo.XGANTT_DATE_NULLE is returned while the key was never written, as for
            // the other planning and scheduling dates.
            get { return f_Lire_Propriete(nameof(Date_Debut_Aide_Planification), claGlobalInfo.XGANTT_DATE_NULLE); }
            set { f_Ecrire_Propriete(nameof(Date_Debut_Aide_Planification), value); }
        }

        public DateTime Date_Fin_Aide_Planification
        {
            get { return f_Lire_Propriete(nameof(Date_Fin_Aide_Planification), claGlobalInfo.XGANTT_DATE_NULLE); }
            set { f_Ecrire_Propriete(nameof(Date_Fin_Aide_Planification), value); }
        }

        /// <summary>Début de la journée, en minutes après minuit.</summary>
        public int Heure_Debut_Journee { get => f_Lire_Propriete(nameof(Heure_Debut_Journee), 0); set => f_Ecrire_Propriete(nameof(Heure_Debut_Journee), value); }

        /// <summary>Qualité de recherche de l'ordonnancement (1 la plus rapide).</summary>
        public int QUALITE_RECHERCHE { get => f_Lire_Propriete(nameof(QUALITE_RECHERCHE), 1); set => f_Ecrire_Propriete(nameof(QUALITE_RECHERCHE), value); }

        /// <summary>
        /// DateTime values go through DateTimeConverter in invariant culture, so the stored text
        /// does not depend on the machine's culture.
        /// </summary>
        public DateTime Date_Debut_Ordonnancement { get => f_Lire_Propriete(nameof(Date_Debut_Ordonnancement), claGlobalInfo.XGANTT_DATE_NULLE); set => f_Ecrire_Propriete(nameof(Date_Debut_Ordonnancement), value); }

        public DateTime Date_Fin_Ordonnancement { get => f_Lire_Propriete(nameof(Date_Fin_Ordonnancement), claGlobalInfo.XGANTT_DATE_NULLE); set => f_Ecrire_Propriete(nameof(Date_Fin_Ordonnancement), value); }

        public bool Active_Methodes_Calcul { get => f_Lire_Propriete(nameof(Active_Methodes_Calcul), false); set => f_Ecrire_Propriete(nameof(Active_Methodes_Calcul), value); }

        public bool Inclure_Terminees_Planification_Liste { get => f_Lire_Propriete(nameof(Inclure_Terminees_Planification_Liste), false); set => f_Ecrire_Propriete(nameof(Inclure_Terminees_Planification_Liste), value); }

        public int Nb_Semaines_Planification_Liste { get => f_Lire_Propriete(nameof(Nb_Semaines_Planification_Liste), 1); set => f_Ecrire_Propriete(nameof(Nb_Semaines_Planification_Liste), value); }

        public bool Planification_Gestion_Sans_Deplanification { get => f_Lire_Propriete(nameof(Planification_Gestion_Sans_Deplanification), false); set => f_Ecrire_Propriete(nameof(Planification_Gestion_Sans_Deplanification), value); }

        public int Option_Calage_Gauche { get => f_Lire_Propriete(nameof(Option_Calage_Gauche), 0); set => f_Ecrire_Propriete(nameof(Option_Calage_Gauche), value); }

        public int Option_Calage_Droite { get => f_Lire_Propriete(nameof(Option_Calage_Droite), 0); set => f_Ecrire_Propriete(nameof(Option_Calage_Droite), value); }

        /// <summary>Méthode de saisie des temps des nouvelles tâches ; 0 : aucune imposée.</summary>
        public int Methode_Saisie_Temps_Defaut { get => f_Lire_Propriete(nameof(Methode_Saisie_Temps_Defaut), 0); set => f_Ecrire_Propriete(nameof(Methode_Saisie_Temps_Defaut), value); }

        /// <summary>Période du calcul des besoins en ressources secondaires ; MinValue tant qu'elle n'est pas choisie.</summary>
        public DateTime RS_Date_Debut { get => f_Lire_Propriete(nameof(RS_Date_Debut), DateTime.MinValue); set => f_Ecrire_Propriete(nameof(RS_Date_Debut), value); }

        public DateTime RS_Date_Fin { get => f_Lire_Propriete(nameof(RS_Date_Fin), DateTime.MinValue); set => f_Ecrire_Propriete(nameof(RS_Date_Fin), value); }

        /// <summary>
        /// These screen choices are stored as Int32 and read back only as Int32, with 0 when unset.
        /// </summary>
        public int RS_Radio_Date_Debut { get => f_Lire_Propriete(nameof(RS_Radio_Date_Debut), 0); set => f_Ecrire_Propriete(nameof(RS_Radio_Date_Debut), value); }

        public int RS_Radio_Date_Fin { get => f_Lire_Propriete(nameof(RS_Radio_Date_Fin), 0); set => f_Ecrire_Propriete(nameof(RS_Radio_Date_Fin), value); }

        public int RS_Combo_Jour_Sem_Avant { get => f_Lire_Propriete(nameof(RS_Combo_Jour_Sem_Avant), 0); set => f_Ecrire_Propriete(nameof(RS_Combo_Jour_Sem_Avant), value); }

        public int RS_Combo_Jour_Sem_Apres { get => f_Lire_Propriete(nameof(RS_Combo_Jour_Sem_Apres), 0); set => f_Ecrire_Propriete(nameof(RS_Combo_Jour_Sem_Apres), value); }

        public int RS_Valeur_Jour_Sem_Avant { get => f_Lire_Propriete(nameof(RS_Valeur_Jour_Sem_Avant), 0); set => f_Ecrire_Propriete(nameof(RS_Valeur_Jour_Sem_Avant), value); }

        public int RS_Valeur_Jour_Sem_Apres { get => f_Lire_Propriete(nameof(RS_Valeur_Jour_Sem_Apres), 0); set => f_Ecrire_Propriete(nameof(RS_Valeur_Jour_Sem_Apres), value); }

        /// <summary>Couleurs des alertes (ARGB) : alertes de l'utilisateur, erreurs, alertes manuelles, notifications, retards et risques de retard, marqueurs.</summary>
        public int Couleur_Alerte_Utilisateur { get => f_Lire_Propriete(nameof(Couleur_Alerte_Utilisateur), Color.Gold.ToArgb()); set => f_Ecrire_Propriete(nameof(Couleur_Alerte_Utilisateur), value); }

        /// <summary>
        /// These colors are kept as ARGB ints, the default being Color.Red.ToArgb(). A stored int
        /// reads back directly, unlike the Color-typed faction properties below.
        /// </summary>
        public int Couleur_Alerte_Erreurs { get => f_Lire_Propriete(nameof(Couleur_Alerte_Erreurs), Color.Red.ToArgb()); set => f_Ecrire_Propriete(nameof(Couleur_Alerte_Erreurs), value); }

        public int Couleur_Alerte_Manuelle { get => f_Lire_Propriete(nameof(Couleur_Alerte_Manuelle), Color.Orchid.ToArgb()); set => f_Ecrire_Propriete(nameof(Couleur_Alerte_Manuelle), value); }

        public int Couleur_Alerte_Notifications { get => f_Lire_Propriete(nameof(Couleur_Alerte_Notifications), Color.LightSkyBlue.ToArgb()); set => f_Ecrire_Propriete(nameof(Couleur_Alerte_Notifications), value); }

        public int Couleur_Alerte_Trop_Tard { get => f_Lire_Propriete(nameof(Couleur_Alerte_Trop_Tard), Color.Red.ToArgb()); set => f_Ecrire_Propriete(nameof(Couleur_Alerte_Trop_Tard), value); }

        public int Couleur_Alerte_Risque_Trop_Tard { get => f_Lire_Propriete(nameof(Couleur_Alerte_Risque_Trop_Tard), Color.Orange.ToArgb()); set => f_Ecrire_Propriete(nameof(Couleur_Alerte_Risque_Trop_Tard), value); }

        public int Couleur_Alerte_Marqueurs { get => f_Lire_Propriete(nameof(Couleur_Alerte_Marqueurs), Color.Red.ToArgb()); set => f_Ecrire_Propriete(nameof(Couleur_Alerte_Marqueurs), value); }

        /// <summary>Factions des ressources secondaires : couleur, heure de début et heure de fin de la journée, du matin, de l'après-midi et de la nuit.</summary>
        public Color Couleur_Faction_Ressource_Secondaire_Jour { get => f_Lire_Propriete(nameof(Couleur_Faction_Ressource_Secondaire_Jour), Color.LightYellow); set => f_Ecrire_Propriete(nameof(Couleur_Faction_Ressource_Secondaire_Jour), value); }

        /// <summary>
        /// Color values are stored as ColorConverter text with the System.Drawing type name, so
        /// they read back as Color rather than as an int.
        /// </summary>
        public Color Couleur_Faction_Ressource_Secondaire_Matin { get => f_Lire_Propriete(nameof(Couleur_Faction_Ressource_Secondaire_Matin), Color.LightGreen); set => f_Ecrire_Propriete(nameof(Couleur_Faction_Ressource_Secondaire_Matin), value); }

        public Color Couleur_Faction_Ressource_Secondaire_Apres_Midi { get => f_Lire_Propriete(nameof(Couleur_Faction_Ressource_Secondaire_Apres_Midi), Color.LightBlue); set => f_Ecrire_Propriete(nameof(Couleur_Faction_Ressource_Secondaire_Apres_Midi), value); }

        public Color Couleur_Faction_Ressource_Secondaire_Nuit { get => f_Lire_Propriete(nameof(Couleur_Faction_Ressource_Secondaire_Nuit), Color.LightGray); set => f_Ecrire_Propriete(nameof(Couleur_Faction_Ressource_Secondaire_Nuit), value); }

        /// <summary>
        /// TimeSpan values go through TimeSpanConverter, so the 8-hour default would be stored as
        /// "08:00:00".
        /// </summary>
        public TimeSpan Heure_Debut_Faction_Ressource_Secondaire_Jour { get => f_Lire_Propriete(nameof(Heure_Debut_Faction_Ressource_Secondaire_Jour), new TimeSpan(8, 0, 0)); set => f_Ecrire_Propriete(nameof(Heure_Debut_Faction_Ressource_Secondaire_Jour), value); }

        public TimeSpan Heure_Fin_Faction_Ressource_Secondaire_Jour { get => f_Lire_Propriete(nameof(Heure_Fin_Faction_Ressource_Secondaire_Jour), new TimeSpan(17, 0, 0)); set => f_Ecrire_Propriete(nameof(Heure_Fin_Faction_Ressource_Secondaire_Jour), value); }

        public TimeSpan Heure_Debut_Faction_Ressource_Secondaire_Matin { get => f_Lire_Propriete(nameof(Heure_Debut_Faction_Ressource_Secondaire_Matin), new TimeSpan(5, 0, 0)); set => f_Ecrire_Propriete(nameof(Heure_Debut_Faction_Ressource_Secondaire_Matin), value); }

        public TimeSpan Heure_Fin_Faction_Ressource_Secondaire_Matin { get => f_Lire_Propriete(nameof(Heure_Fin_Faction_Ressource_Secondaire_Matin), new TimeSpan(13, 0, 0)); set => f_Ecrire_Propriete(nameof(Heure_Fin_Faction_Ressource_Secondaire_Matin), value); }

        public TimeSpan Heure_Debut_Faction_Ressource_Secondaire_Apres_Midi { get => f_Lire_Propriete(nameof(Heure_Debut_Faction_Ressource_Secondaire_Apres_Midi), new TimeSpan(13, 0, 0)); set => f_Ecrire_Propriete(nameof(Heure_Debut_Faction_Ressource_Secondaire_Apres_Midi), value); }

        public TimeSpan Heure_Fin_Faction_Ressource_Secondaire_Apres_Midi { get => f_Lire_Propriete(nameof(Heure_Fin_Faction_Ressource_Secondaire_Apres_Midi), new TimeSpan(21, 0, 0)); set => f_Ecrire_Propriete(nameof(Heure_Fin_Faction_Ressource_Secondaire_Apres_Midi), value); }

        public TimeSpan Heure_Debut_Faction_Ressource_Secondaire_Nuit { get => f_Lire_Propriete(nameof(Heure_Debut_Faction_Ressource_Secondaire_Nuit), new TimeSpan(21, 0, 0)); set => f_Ecrire_Propriete(nameof(Heure_Debut_Faction_Ressource_Secondaire_Nuit), value); }

        /// <summary>
        /// The night faction ends at 5:00, before its 21:00 start, so its span crosses midnight.
        /// The two times are stored separately and never compared here.
        /// </summary>
        public TimeSpan Heure_Fin_Faction_Ressource_Secondaire_Nuit { get => f_Lire_Propriete(nameof(Heure_Fin_Faction_Ressource_Secondaire_Nuit), new TimeSpan(5, 0, 0)); set => f_Ecrire_Propriete(nameof(Heure_Fin_Faction_Ressource_Secondaire_Nuit), value); }
    }
}
