/*
 * Holds the small shared types of the Windows layer: EventArgs carriers for notification, status,
 * log, boolean and highlighting events; an XML-serializable holiday calendar made of a header, a
 * list of groups and a list of dated days; string and date extension helpers; and NoeudReelVisu, a
 * displayable planning node linked to other nodes through incoming and outgoing lists. The
 * calendar is filled through its add and set methods and read back as sorted lists keyed by
 * identifier. A node is copied with Clone, and CloneListe then rebuilds the copy's links against a
 * shared list of copies, so each identifier is copied once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using DpWpf.Classes;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Carries a timestamp and up to three texts; the two extra texts default to empty strings
    /// rather than null when the caller omits them.
    /// </summary>
    public class EventNotification : EventArgs
    {
        // Propriétés
        public DateTime dteNotification { get; set; }
        public string strNotification { get; set; }
        public string strNotification1 { get; set; }
        public string strNotification2 { get; set; }

        // Constructeur
        public EventNotification(DateTime p_dteNotification, string p_strNotification, string p_strNotification1 = "", string p_strNotification2 = "")
        {
            dteNotification = p_dteNotification;
            strNotification = p_strNotification;
            strNotification1 = p_strNotification1;
            strNotification2 = p_strNotification2;
        }
    }
    /// <summary>
    /// Carries a single eTabEtat value to event handlers.
    /// </summary>
    public class EventStatut : EventArgs
    {
        // Propriétés
        public eTabEtat eStatut { get; set; }

        // Constructeur
        public EventStatut(eTabEtat p_eStatut)
        {
            eStatut = p_eStatut;
        }
    }
    /// <summary>
    /// Carries a log line; the flag marks whether the message is an error.
    /// </summary>
    public class EventJournal : EventArgs
    {
        public Boolean blnErreur { get; set; }
        public string strMessage { get; set; }

        public EventJournal(bool p_blnErreur, string p_strMessage)
        {
            blnErreur = p_blnErreur;
            strMessage = p_strMessage;
        }
    }
    /// <summary>
    /// Wraps one boolean so it can travel as event arguments.
    /// </summary>
    public class EventBoolean : EventArgs
    {
        public Boolean bBool { get; set; }
        public EventBoolean(Boolean p_Bool)
        {
            bBool = p_Bool;
        }
    }

    /// <summary>
    /// Carries one eMiseEnEvidence value.
    /// </summary>
    public class EventMiseEnEvidence : EventArgs
    {
        public eMiseEnEvidence _intCodeControle { get; set; }

        public EventMiseEnEvidence(eMiseEnEvidence p_intCodeControle)
        {
            _intCodeControle = p_intCodeControle;
        }
    }

    /// <summary>
    /// XmlSerializer writes this as a Holidays root with a Declaration element, a Groups array of
    /// Group elements and a Days array of Day elements; these names form the file format, so
    /// renaming them breaks existing files.
    /// </summary>
    [Serializable, XmlRoot(ElementName = "Holidays", DataType = "", IsNullable = false)]
    public class claXMLCalendrier : ISerializable
    {
        // Méthodes publiques

        [XmlElement("Declaration")]
        public claXmlCalendrierEntete Entete { get; set; }

        [XmlArray("Groups"), XmlArrayItem("Group")]
        public List<claXmlGroupe> Liste_Groupes { get; set; }

        /// <summary>
        /// Builds a fresh sorted copy keyed by group id, so the result is ordered by id whatever
        /// the list order; a duplicate id in the list makes SortedList.Add throw ArgumentException,
        /// and editing the result does not change the calendar.
        /// </summary>
        public SortedList<Int32, string> get_Groupes()
        {
            SortedList<Int32, string> retour = new SortedList<int, string>();

            foreach (claXmlGroupe w_groupe in Liste_Groupes)
            {
                retour.Add(w_groupe.IntId, w_groupe.StrLibelle);
            }

            return retour;
        }

        /// <summary>
        /// Renames every group carrying the id, not just the first; an unknown id changes nothing
        /// and adds nothing.
        /// </summary>
        public void Set_Groupes(Int32 p_id, string p_Libelle)
        {
            foreach (claXmlGroupe w_groupe in Liste_Groupes)
            {
                if(w_groupe.IntId == p_id)
                {
                    w_groupe.StrLibelle = p_Libelle;
                }
            }
        }

        /// <summary>
        /// Scans the whole list and appends only when no group has the id, so a call with an
        /// existing id keeps the first label; Set_Groupes is the way to change it.
        /// </summary>
        public void Add_Groupe(Int32 p_id, string p_Libelle)
        {
            bool w_blnTrouve = false;

            foreach (claXmlGroupe w_groupe in Liste_Groupes)
            {
                if (w_groupe.IntId == p_id)
                {
                    w_blnTrouve = true;
                }
            }

            if (!w_blnTrouve)
            {
                Liste_Groupes.Add(new claXmlGroupe(p_id, p_Libelle));
            }
        }


        /// <summary>
        /// Day entries, each pointing to a group through its Id_Group value.
        /// </summary>
        [XmlArray("Days"), XmlArrayItem("Day")]
        public List<claXMLCalendrierJourFerie> Liste_Jours { get; set; }

        /// <summary>
        /// Same pattern as get_Groupes, keyed by day Id, but the values are the stored day objects
        /// themselves, so editing a returned day edits the calendar; a duplicate Id throws on Add.
        /// </summary>
        public SortedList<Int32, claXMLCalendrierJourFerie> get_Jours()
        {
            SortedList<Int32, claXMLCalendrierJourFerie> retour = new SortedList<Int32, claXMLCalendrierJourFerie>();

            foreach (claXMLCalendrierJourFerie w_jour in Liste_Jours)
            {
                retour.Add(w_jour.Id, w_jour);
            }

            return retour;
        }

        /// <summary>
        /// Copies the five fields of p_Jour into each stored day whose Id equals p_id, keeping the
        /// stored object; since Id is copied too, a day can receive a new Id this way.
        /// </summary>
        public void set_Jour(Int32 p_id, ref claXMLCalendrierJourFerie p_Jour)
        {
            foreach (claXMLCalendrierJourFerie w_jour in Liste_Jours)
            {
                if (w_jour.Id == p_id)
                {
                    w_jour.Id = p_Jour.Id;

                    w_jour.Checked = p_Jour.Checked;
                    w_jour.Date = p_Jour.Date;
                    w_jour.Designation = p_Jour.Designation;
                    w_jour.Id_Group = p_Jour.Id_Group;
                }
            }
        }

        /// <summary>
        /// The duplicate test uses p_id, not p_Jour.Id, and the object stored is p_Jour itself, so
        /// later changes to it by the caller show in the calendar.
        /// </summary>
        public void Add_Jour(Int32 p_id, claXMLCalendrierJourFerie p_Jour)
        {
            bool w_blnTrouve = false;

            foreach (claXMLCalendrierJourFerie w_jour in Liste_Jours)
            {
                if (w_jour.Id == p_id)
                {
                    w_blnTrouve = true;
                }
            }

            if (!w_blnTrouve)
            {
                Liste_Jours.Add(p_Jour);
            }
        }

        /// <summary>
        /// The serialization constructor.
        /// </summary>
        /// <param name="info">The serialization information.</param>
        /// <param name="context">The streaming context.</param>
        protected claXMLCalendrier(SerializationInfo info, StreamingContext context) { }
        /// <summary>
        /// The object constructor.
        /// </summary>
        public claXMLCalendrier()
        {
            // The lists and header exist from construction so the add methods and getters run on a
            // new calendar without null checks; XmlSerializer also calls this constructor before
            // filling properties.
            Liste_Groupes = new List<claXmlGroupe>();
            Liste_Jours = new List<claXMLCalendrierJourFerie>();
            Entete = new claXmlCalendrierEntete();
        }

        #region ISerializable Members

        /// <summary>
        /// Adds nothing to info, so ISerializable-based serialization carries no data; the XML
        /// format depends only on the public properties.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }
        #endregion
    }

    /// <summary>
    /// One dated day of the calendar; all five values are written as XML attributes of a Day
    /// element.
    /// </summary>
    public class claXMLCalendrierJourFerie : ISerializable
    {
        [XmlAttribute("Id")]
        public Int32 Id { get; set; }

        [XmlAttribute("Designation")]
        public string Designation { get; set; }

        /// <summary>
        /// XmlSerializer writes this DateTime as xs:dateTime attribute text.
        /// </summary>
        [XmlAttribute("Date")]
        public DateTime Date { get; set; }

        [XmlAttribute("Group")]
        public Int32 Id_Group { get; set; }

        [XmlAttribute("Checked")]
        public Boolean Checked { get; set; }

        /// <summary>
        /// Adds nothing to info, like the other GetObjectData methods here.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            ;
        }
    }

    /// <summary>
    /// Header written as the Declaration element; the constructor gives empty texts and year 0 so a
    /// new header holds no null strings.
    /// </summary>
    public class claXmlCalendrierEntete : ISerializable
    {
        [XmlAttribute("Country")]
        public string StrPays { get; set; }

        [XmlAttribute("Designation")]
        public string StrDesignation { get; set; }

        [XmlAttribute("Year")]
        public Int32 IntAnnee { get; set; }

        public claXmlCalendrierEntete()
        {
            StrPays = string.Empty;
            StrDesignation = string.Empty;
            IntAnnee = 0;
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }
    }

    /// <summary>
    /// Named group of days, matched to days through claXMLCalendrierJourFerie.Id_Group.
    /// </summary>
    public class claXmlGroupe : ISerializable
    {
        [XmlAttribute("Id")]
        public Int32 IntId { get; set; }

        [XmlAttribute("Designation")]
        public string StrLibelle { get; set; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }
        /// <summary>
        /// Parameterless constructor used by XmlSerializer to create Group elements when reading.
        /// </summary>
        public claXmlGroupe()
        {
        }
        public claXmlGroupe(int p_intId, string p_strLibelle)
        {
            IntId = p_intId;
            StrLibelle = p_strLibelle;
        }
    }

    /// <summary>
    /// String helpers for first-letter case and replacement of a numeric segment.
    /// </summary>
    internal static class StringExtensions
    {
        /// <summary>Le texte avec sa première lettre en majuscule.</summary>
        public static string ToUpperFirstLetter(this string p_strSource)
        {
            // Null and empty are returned unchanged; otherwise only the first character is
            // uppercased with the current culture, e.g. "tâche" gives "Tâche".
            return string.IsNullOrEmpty(p_strSource) ? p_strSource : char.ToUpper(p_strSource[0]) + p_strSource.Substring(1);
        }

        public static string Replace_Format_MiddleInt(this string p_strSource, string p_replace)
        {
            // Letters, underscore or hyphen, then digits, then at least one more letter, digit,
            // underscore or hyphen up to the end; because the tail may hold digits, Num can give
            // back its last digit, e.g. "abc123" with "X" gives "abcX3", while "ab12cd" gives
            // "abXcd".
            string w_format = "(?<prev>[a-zA-Z_\\-]{1,})(?<Num>[0-9]{1,})(?<end>[a-zA-Z_\\-0-9]{1,})$";

            return p_strSource.Replace_Format(w_format, p_replace);
        }

        public static string Replace_Format_LastInt(this string p_strSource, string p_replace)
        {
            // Letters, underscore or hyphen followed by digits that end the string; for "a1b22"
            // with "X" the only match is "b22", giving "a1bX", and "Tache" without final digits is
            // returned unchanged.
            string w_format = "(?<prev>[a-zA-Z_-]{1,})(?<Num>[0-9]{1,})$";

            return p_strSource.Replace_Format(w_format, p_replace);
        }

        /// <summary>
        /// Replaces only the text captured by a group named Num inside each match of p_format,
        /// keeping the rest of the match; with a pattern that has no Num group every match stays as
        /// is.
        /// </summary>
        public static string Replace_Format(this string p_strSource, string p_format, string p_replace)
        {
            // Null or empty input is returned directly, as Regex.Replace throws on a null input.
            if (string.IsNullOrEmpty(p_strSource))
                return p_strSource;

            return System.Text.RegularExpressions.Regex.Replace(p_strSource, p_format,
                match => {
                    var repl = match.Groups["Num"];

                    if (!repl.Success)
                        return match.Value;

                    // repl.Index is an offset in the whole string, so subtracting match.Index
                    // gives the offset within match.Value; e.g. "12 ab34" with LastInt matches
                    // "ab34" at 3 with Num at 5, offset 2, giving "abX" and so "12 abX".
                    return match.Value
                        .Remove(repl.Index - match.Index, repl.Length)
                        .Insert(repl.Index - match.Index, p_replace);
                });

        }
    }

    /// <summary>
    /// Date helper for rounding up to whole minutes.
    /// </summary>
    internal static class DateExtensions
    {
        /// <summary>
        /// Supprime les secondes et ajuste les minutes
        /// </summary>
        /// <param name="p_date"></param>
        /// <returns></returns>
        public static DateTime Supprime_Secondes(this DateTime p_date)
        {
            DateTime dteRetour = p_date;

            // Only seconds are tested: a time on a whole minute is kept, any later second rounds
            // up, e.g. 10:15:30 gives 10:16:00. Milliseconds are neither tested nor removed, so
            // 10:15:00.500 is unchanged and 10:15:30.500 gives 10:16:00.500.
            if (p_date.Second > 0)
            {
                //Sup seconde
                dteRetour = p_date.AddSeconds(-p_date.Second);

                //Ajoute 1 min
                dteRetour = dteRetour.AddMinutes(1);
            }

            return dteRetour;
        }
    }
    /// <summary>
    /// Planning node shown on screen, with texts, dates, progress and flags, plus incoming and
    /// outgoing links and link durations keyed by task id.
    /// </summary>
    public class NoeudReelVisu : INoeudReelVisu
    {
        /// <summary> Constructeur </summary>
        public NoeudReelVisu()
        {
            // Identifiers start at -1 and dates at DateTime.MinValue, and every collection is
            // created so the Add and Get methods work at once; _intNumSudivision is not set here
            // and keeps the default 0.
            _blnPlanifier = false;
            _shtAvancement = Convert.ToInt16(0);
            _clrCouleur = null;
            _intDuree = 0;
            _strTexte1 = String.Empty;
            _strTexte2 = String.Empty;
            _blnCommencer = false;
            _blnTerminer = false;
            _blnVerrouiller = false;
            _dteDateDebut = DateTime.MinValue;
            _dteDateFin = DateTime.MinValue;
            _intDureelien = 0;
            _lngIdentifiant = -1L;
            _lngIdOrigine = -1L;
            _lstDurees = new Dictionary<long, Int32>();
            _lstEntrants = new List<INoeudReelVisu>();
            _lstSortants = new List<INoeudReelVisu>();
            _ToolTip = new List<String>();
        }

        #region "Variables privées"

        private bool _blnPlanifier;
        private short _shtAvancement;
        private Color? _clrCouleur;
        private int _intDuree;
        private string _strTexte1;
        private string _strTexte2;
        private bool _blnCommencer;
        private bool _blnTerminer;
        private bool _blnVerrouiller;
        private DateTime _dteDateDebut;
        private DateTime _dteDateFin;
        private int _intDureelien;
        private long _lngIdentifiant;
        private long _lngIdOrigine;
        private Dictionary<long, int> _lstDurees;
        private List<INoeudReelVisu> _lstEntrants;
        private List<INoeudReelVisu> _lstSortants;
        private List<string> _ToolTip;
        private int _intNumSudivision;

        #endregion

        #region "Propriétés"

        /// <summary> Propriété : Avancement réel </summary>
        /// <returns> Avancement réel </returns>
        public short Avancement
        {
            get { return _shtAvancement; }
            set { _shtAvancement = value; }
        }

        /// <summary> Propriété : Couleur </summary>
        /// <returns> Couleur </returns>
        public Color? Couleur
        {
            get { return _clrCouleur; }
            set { _clrCouleur = value; }
        }

        /// <summary> Propriété : Durée </summary>
        /// <returns> Durée </returns>
        public int Duree_Tache
        {
            get { return _intDuree; }
            set { _intDuree = value; }
        }

        /// <summary> Propriété : Texte 1 du noeud </summary>
        /// <returns> Texte 1 </returns>
        public string Texte_Ligne1
        {
            // The getter appends " [*]" while Planifier is false, so a new node shows the marker
            // until Planifier is set; the stored text never holds it, e.g. "Montage" unplanned
            // reads back "Montage [*]".
            get { return _strTexte1 + ((!_blnPlanifier) ? " [*]" : ""); }
            set { _strTexte1 = value; }
        }

        /// <summary> Propriété : Texte 2 du noeud </summary>
        /// <returns> Texte 2 </returns>
        public string Texte_Ligne2
        {
            get { return _strTexte2; }
            set { _strTexte2 = value; }
        }

        /// <summary> Propriété : Commencer </summary>
        /// <returns> Commencer </returns>
        public bool Commencer
        {
            get { return _blnCommencer; }
            set { _blnCommencer = value; }
        }

        /// <summary> Propriété : Date de début </summary>
        /// <returns> Date de début </returns>
        public DateTime DteDateDebut
        {
            get { return _dteDateDebut; }
            set { _dteDateDebut = value; }
        }

        /// <summary> Propriété : Durée du lien </summary>
        /// <returns> Durée </returns>
        public int Duree_Lien
        {
            get { return _intDureelien; }
            set { _intDureelien = value; }
        }

        /// <summary> Propriété : Durées minimum pour les tâches suivantes </summary>
        /// <returns> Durées minimum </returns>
        public Dictionary<long, int> Durees
        {
            // The setter replaces the dictionary that AddDureeLien and GetDureeLien read and
            // write.
            get { return _lstDurees; }
            set { _lstDurees = value; }
        }

        /// <summary> Propriété : Liste des liens entrants </summary>
        /// <returns> Liste des noeuds </returns>
        public List<INoeudReelVisu> Entrant
        {
            get { return _lstEntrants; }
            set { _lstEntrants = value; }
        }

        /// <summary> Propriété : Identifiant de l'objet </summary>
        /// <returns> Identifiant </returns>
        public long lngIdentifiant
        {
            get { return _lngIdentifiant; }
            set { _lngIdentifiant = value; }
        }

        public long lngIdOrigine
        {
            get { return _lngIdOrigine; }
            set { _lngIdOrigine = value; }
        }

        /// <summary> Propriété : Liste des liens sortants </summary>
        /// <returns> Liste des noeuds </returns>
        public List<INoeudReelVisu> Sortant
        {
            get { return _lstSortants; }
            set { _lstSortants = value; }
        }

        /// <summary> Propriété : Terminer </summary>
        /// <returns> Terminer </returns>
        public bool Terminer
        {
            get { return _blnTerminer; }
            set { _blnTerminer = value; }
        }

        /// <summary> Propriété : Verrouiller </summary>
        /// <returns> Verrouiller </returns>
        public bool Verrouiller
        {
            get { return _blnVerrouiller; }
            set { _blnVerrouiller = value; }
        }

        public List<String> TooltipContent
        {
            get { return _ToolTip; }
            set { _ToolTip = value; }
        }

        public DateTime DteDateFin
        {
            get { return _dteDateFin; }
            set { _dteDateFin = value; }
        }

        public int NumSudivision
        {
            get { return _intNumSudivision; }
            set { _intNumSudivision = value; }
        }

        public bool Planifier
        {
            get { return _blnPlanifier; }
            set { _blnPlanifier = value; }
        }

        #endregion

        #region "Méthodes"

        #region "Publiques"

        /// <summary> Ajouter un lien durée </summary>
        /// <param name="p_idTache"> Identifiant de la tâche </param>
        /// <param name="p_Duree"> Durée </param>
        public void AddDureeLien(long p_idTache, Int32 p_Duree)
        {
            // An existing key keeps its first duration; later calls for the same task are ignored
            // rather than overwriting.
            if (!_lstDurees.ContainsKey(p_idTache))
            {
                _lstDurees.Add(p_idTache, p_Duree);
            }
        }

        /// <summary>
        /// List.Contains compares with Equals, which NoeudReelVisu does not override, so two
        /// separate nodes with the same identifier are both added.
        /// </summary>
        public void AddEntrant(INoeudReelVisu p_Noeud)
        {
            if (!_lstEntrants.Contains(p_Noeud))
            {
                _lstEntrants.Add(p_Noeud);
            }
        }

        public void AddSortant(INoeudReelVisu p_Noeud)
        {
            if (!_lstSortants.Contains(p_Noeud))
            {
                _lstSortants.Add(p_Noeud);
            }
        }

        /// <summary>
        /// Returns 0 for a task with no stored duration, as TryGetValue leaves the default there.
        /// </summary>
        public Int32 GetDureeLien(long p_idTache)
        {
            Int32 retour = 0;
            Durees.TryGetValue(p_idTache, out retour);
            return retour;
        }

        /// <summary>
        /// Copies the values into a new node whose Entrant and Sortant lists stay empty; links are
        /// filled separately by CloneListe.
        /// </summary>
        public INoeudReelVisu Clone()
        {
            NoeudReelVisu retour = new NoeudReelVisu();

            //Infos visu

            retour.DteDateFin = this.DteDateFin;
            retour.DteDateDebut = this.DteDateDebut;
            retour.Avancement = this.Avancement;
            retour.Commencer = this.Commencer;
            retour.Couleur = this.Couleur;
            retour.Duree_Lien = this.Duree_Lien;
            retour.Duree_Tache = this.Duree_Tache;
            retour.lngIdentifiant = this.lngIdentifiant;
            // The copy's origin is the source's own identifier, so it can be traced back to the
            // node it came from.
            retour.lngIdOrigine = this.lngIdentifiant;
            retour.Terminer = this.Terminer;
            // Reads the private field, not Texte_Ligne1, so the " [*]" marker is not stored into
            // the copy's text; Planifier, copied below, decides whether the copy shows it.
            retour.Texte_Ligne1 = this._strTexte1;
            retour.Texte_Ligne2 = this._strTexte2;
            // Only the reference is copied: copy and source share one tooltip list, so a line
            // added to either shows in both.
            retour.TooltipContent = this.TooltipContent;
            retour.Verrouiller = this.Verrouiller;
            retour.NumSudivision = this.NumSudivision;
            retour.Planifier = this.Planifier;

            // Durations are copied entry by entry into the copy's own dictionary, so the two can
            // change apart.
            foreach (long w_key in Durees.Keys)
            {
                retour.Durees.Add(w_key, Durees[w_key]);
            }

            return retour;
        }

        /// <summary>
        /// Fills this node's links from those of p_noeudSource, using p_gamme as the list of copies
        /// made so far: a neighbour whose identifier is already in p_gamme is reused, else it is
        /// cloned and added so later lookups find it.
        /// </summary>
        public void CloneListe(INoeudReelVisu p_noeudSource, List<INoeudReelVisu> p_gamme)
        {
            foreach (INoeudReelVisu w_Entrant in p_noeudSource.Entrant)
            {
                // Lookup is by identifier, not by reference; a copy keeps its source's identifier,
                // so a copy made earlier is found for that source.
                INoeudReelVisu w_existe = p_gamme.Find(delegate (INoeudReelVisu x) { return x.lngIdentifiant == w_Entrant.lngIdentifiant; });

                INoeudReelVisu w_noeudEntrant = null;

                // New neighbour copies come from Clone and so have no links of their own; only
                // this node's lists are filled here.
                if (w_existe == null)
                {
                    w_noeudEntrant = w_Entrant.Clone();

                    p_gamme.Add(w_noeudEntrant);
                }
                else
                {
                    w_noeudEntrant = w_existe;
                }

                // Added without the Contains test of AddEntrant; each call appends one entry per
                // source link.
                Entrant.Add(w_noeudEntrant);
            }

            // Outgoing links follow the same lookup-or-clone steps with the same p_gamme, so a
            // neighbour met on both sides is copied once.
            foreach (INoeudReelVisu w_Sortant in p_noeudSource.Sortant)
            {
                INoeudReelVisu w_existe = p_gamme.Find(delegate (INoeudReelVisu x) { return x.lngIdentifiant == w_Sortant.lngIdentifiant; });

                INoeudReelVisu w_noeudSortant = null;

                if (w_existe == null)
                {
                    w_noeudSortant = w_Sortant.Clone();

                    p_gamme.Add(w_noeudSortant);
                }
                else
                {
                    w_noeudSortant = w_existe;
                }

                Sortant.Add(w_noeudSortant);
            }
        }
		
		/// <summary>
		/// Uses the stored text without the " [*]" marker, e.g. identifier 12 and text "Montage"
		/// give "12 - Montage".
		/// </summary>
		public override string ToString()
        {
            return lngIdentifiant.ToString() + " - " + _strTexte1;
        }

        #endregion

        #endregion
    }
}
