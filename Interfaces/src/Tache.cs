/*
 * Wraps one scheduling task (claAppGestionTache) as a read-only object that scripts can query, and
 * uses attributes to describe how an editor should group, order, filter and label each member.
 * Almost every getter first reads EstValide and returns a fixed fallback (empty text, 0, false,
 * the current time, an empty Color or an empty or null list) when no loaded task is held, so
 * scripts rarely hit a null task directly. Navigation members such as the routing neighbours and
 * getTache_ByID return new Tache wrappers, which scripts can chain. Entite(int) is the only member
 * that keeps state: it fills a per-instance dictionary that lasts as long as the wrapper. A few
 * members (Zone_Configurable, Element_Technique, getTache_ByID and the reference-data lookups)
 * skip the validity test, so they need a wrapped task.
 */
using DirectPlanning;
using System;
using System.Collections.Generic;
using System.Drawing;
using Calrevo.Controls;

namespace Interfaces
{
    // Script-facing wrapper around a single claAppGestionTache. The class attributes build the
    // editor tree: each VSScriptNodeAttr declares a node id, its parent id (empty for a root), a
    // caption, a sort order and a localisation key. Members attach to a node through
    // VSScriptParentNodeAttr by that same id string, so renaming a node id here also means
    // renaming every member attribute that points to it.
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, (int)eStyleElement.eRead, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, (int)eStyleElement.eLocalise, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, (int)eStyleElement.eName, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, (int)eStyleElement.eOrderConstructeur, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, (int)eStyleElement.eOrderPropriete, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, (int)eStyleElement.eOrderMethode, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, (int)eStyleElement.eVisibility, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, (int)eStyleElement.eVisuSimple, true)]
    [VSScriptNodeAttr("", "node_info", "Informations générales", 1, false, "_#0173")]
    [VSScriptNodeAttr("", "node_alerte", "Alertes", 6, true, "_#0174")]
    [VSScriptNodeAttr("", "node_mac_ope", "Machine et opération", 7, false, "_#0175")]
    [VSScriptNodeAttr("node_mac_ope", "node_section", "Section", 1, false, "_#0176")]
    [VSScriptNodeAttr("node_mac_ope", "node_operation", "Opération", 3, false, "_#0177")]
    [VSScriptNodeAttr("", "node_qdc", "Quantités, durées et cadences", 8, true, "_#0178")]
    [VSScriptNodeAttr("node_qdc", "node_prevu", "Prévu", 1, true, "_#0179")]
    [VSScriptNodeAttr("node_qdc", "node_operatoire", "Opératoire", 2, true, "_#0180")]
    [VSScriptNodeAttr("node_qdc", "node_realise", "Réalisé", 3, true, "_#0181")]
    [VSScriptNodeAttr("node_qdc", "node_actualise", "Actualisé", 4, true, "_#0182")]
    [VSScriptNodeAttr("", "node_cont", "Contraintes", 10, true, "_#0183")]
    [VSScriptNodeAttr("node_cont", "node_cont_debut", "Début au plus tôt", 1, true, "_#0184")]
    [VSScriptNodeAttr("node_cont", "node_cont_fin", "Fin au plus tard", 2, true, "_#0185")]
    [VSScriptNodeAttr("", "node_fonc", "Fonctions avancées", 11, true, "_#0186")]
    [VSScriptNodeAttr("", "node_besoin", "Besoins", 9, true, "_#0194")]
    [VSScriptLocalisationAttr("_#0187", "Tâche courante")]
    public class Tache : IDirectPlanningObjects
    {
        // May be null, because getTache_ByID builds a Tache from null. Every guarded member checks
        // EstValide before dereferencing this field.
        private claAppGestionTache _TacheRef;
        // Cache of entity wrappers keyed by entity number, owned by this facade instance. A new
        // Tache starts with an empty cache, so navigating to another task never reuses these
        // entries.
        private Dictionary<int, Entite> _Entites;

        // Accepts null without complaint. The result is a facade whose EstValide is false and
        // whose guarded members return their fallback values.
        public Tache(claAppGestionTache p_Tache)
        {
            // The reference is stored as given, and every later read goes back to this same task
            // object, so changes made to the task elsewhere show up on the next property read
            // without any refresh here.
            _TacheRef = p_Tache;
            // Only Entite(int) fills this cache, and no member of this class removes or clears
            // entries, so its size grows with the number of distinct entity numbers requested.
            _Entites = new Dictionary<int, Entite>();
        }

        // Scripts should test this before trusting any value. The fallbacks (DateTime.Now, 0,
        // empty string, "0") cannot be told apart from real data.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray)]
        [VSScriptArrayAttr(0)]
        [VSScriptLocalisationAttr("_#0193", "Détermine si les données de la tâche sont valides")]
        public bool EstValide
        {
            // True only when a task is wrapped and that task reports itself loaded. A non-null
            // task that is not loaded is treated exactly like no task.
            get
            {
                // Tested before EstCharger so that the loaded flag is never read through a null
                // reference, which would otherwise throw for wrappers built with null.
                if (_TacheRef == null) return false;
                if (_TacheRef.EstCharger == false) return false;
                return true;
            }
        }

        #region Informations générales sur la tâche

        // Placed under node_info. On an invalid task the label reads as empty text, which a real
        // task with an empty label also produces, so emptiness alone proves nothing.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0072", "Libellé de la tâche")]
        public string Libelle
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.Libelle;
            }
        }

        // false is both the fallback and a real answer, so a script cannot tell a task that is not
        // to be planned from a missing task without first reading EstValide.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0073", "Détermine si la tâche est à planifier")]
        public bool Tache_Planifiee
        {
            get
            {
                if (!EstValide) return false;
                return _TacheRef.Est_Planifier;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0074", "Date de début de la tâche")]
        public DateTime Date_Debut_Tache
        {
            get
            {
                // The fallback is the clock reading at the moment of the call, so two reads on an
                // invalid task can return different dates. Compare dates only after checking
                // EstValide. The same applies to every date getter below that falls back to
                // DateTime.Now.
                if (!EstValide) return DateTime.Now;
                // Read from the task on every call with nothing cached here, so a task rescheduled
                // after this wrapper was built reports its new start on the next read.
                return _TacheRef.Date_Debut_Tache;
            }
        }

        // The duration is passed through as the task's int with no unit conversion in this class.
        // An invalid task and a zero-length task both read as 0.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0075", "Durée de la tâche")]
        public int Duree_Tache
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Tache;
            }
        }

        // On an invalid task both the start and end fall back to the clock. If a script reads the
        // end first and then the start, the start can come out later than the end by the time
        // elapsed between the two calls.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0076", "Date de fin de la tâche")]
        public DateTime Date_Fin_Tache
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                return _TacheRef.Date_Fin_Tache;
            }
        }

        // The two filter attributes limit this property to scheduling and mixed plannings. Any
        // other planning type would need its own filter line to show it.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0077", "Date de début au plus tôt")]
        public DateTime Date_Debut_Plus_Tot
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                return _TacheRef.Date_Debut_Plus_Tot;
            }
        }

        // Uses the same pair of planning-type filters as Date_Debut_Plus_Tot, so the
        // earliest-start and latest-finish dates appear together in the editor.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0078", "Date de fin au plus tard de la tâche")]
        public DateTime Date_Fin_Plus_Tard
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                return _TacheRef.Date_Fin_Plus_Tard;
            }
        }

        // Returns the task's update date with the same clock fallback as the other dates. A loaded
        // task returns the stored date, so two reads match unless the task itself changes.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0079", "Libellé de la tâche")]
        public DateTime Date_MAJ
        {
            get { if (!EstValide)
                    return DateTime.Now;
                return _TacheRef.Date_MAJ;
            }
        }

        // Only reads the task's lock flag and has no setter, so scripts cannot lock or unlock a
        // task through this object.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0080", "Détermine si la tâche est verrouillée")]
        public bool Tache_Verrouillee
        {
            get
            {
                if (!EstValide) return false;
                return _TacheRef.Verrouiller;
            }
        }

        // The internal id is a long, and it is the value that getTache_ByID expects. 0 is the
        // invalid fallback, so scripts should check EstValide rather than compare with 0.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0081", "Identifiant interne de la tâche")]
        public long Identifiant
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Identifiant;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0082", "Identifiant ERP de la tâche")]
        public string Identifiant_ERP
        {
            get
            {
                // The fallback here is the text "0", not an empty string. A script testing for
                // empty text will not detect an invalid task through this property.
                if (!EstValide) return 0.ToString();
                return _TacheRef.Identifiant_ERP;
            }
        }

        // Has no parent-node attribute, unlike most properties in the info group, and it is marked
        // not to use the array style.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray, false)]
        [VSScriptLocalisationAttr("_#0083", "Code de la machine de planification")]
        public string Code_Machine
        {
            // Goes through the Ressource property, so a new Ressource wrapper is built on each
            // read. On an invalid task it wraps null.
            get { return Ressource.Code; }
        }

        // Same attributes and value as Code_Machine apart from the localisation. Both getters
        // build a temporary Ressource wrapper and read its Code.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray, false)]
        [VSScriptLocalisationAttr("_#0084", "Code de la ressource de planification")]
        public string Code_Ressource
        {
            // Returns the same value as Code_Machine. The two names exist for the two planning
            // vocabularies (machine and resource).
            get { return Ressource.Code; }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0085", "Notes de la tâche")]
        public string Notes
        {
            get 
            {
                // As with Identifiant_ERP, the fallback is the text "0" rather than an empty
                // string.
                if (!EstValide) return 0.ToString();
                return _TacheRef.Notes;
            }
        }

        // There is no EstValide test here, unlike the numbered shortcuts, so a wrapper around null
        // throws NullReferenceException when this method is called.
        public object Zone_Configurable(int p_intNumero)
        {
            // Passes the number straight through to the task's configurable-data lookup. The
            // numbered Zone_Configurable_N properties below are fixed shortcuts for numbers 1 to
            // 10.
            return _TacheRef.get_Donnee_Param_Value(p_intNumero);
        }

        // Each of the ten numbered properties repeats this body with its own fixed number, so a
        // change to the fallback or to the lookup must be made in all ten.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0087", "Valeur de la zone configurable N°1 de la tâche")]
        public object Zone_Configurable_1
        {
            get
            {
                // The property type is object, so the fallback is an empty string while a loaded
                // task returns whatever type the configurable zone holds.
                if (!EstValide) return string.Empty;
                // The result is returned as the task gives it. A script that needs text or a
                // number must convert it itself, because the runtime type depends on what the zone
                // holds.
                return _TacheRef.get_Donnee_Param_Value(1);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0088", "Valeur de la zone configurable N°2 de la tâche")]
        public object Zone_Configurable_2
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.get_Donnee_Param_Value(2);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0089", "Valeur de la zone configurable N°3 de la tâche")]
        public object Zone_Configurable_3
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.get_Donnee_Param_Value(3);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0090", "Valeur de la zone configurable N°4 de la tâche")]
        public object Zone_Configurable_4
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.get_Donnee_Param_Value(4);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0091", "Valeur de la zone configurable N°5 de la tâche")]
        public object Zone_Configurable_5
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.get_Donnee_Param_Value(5);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0092", "Valeur de la zone configurable N°6 de la tâche")]
        public object Zone_Configurable_6
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.get_Donnee_Param_Value(6);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0093", "Valeur de la zone configurable N°7 de la tâche")]
        public object Zone_Configurable_7
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.get_Donnee_Param_Value(7);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0094", "Valeur de la zone configurable N°8 de la tâche")]
        public object Zone_Configurable_8
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.get_Donnee_Param_Value(8);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0095", "Valeur de la zone configurable N°9 de la tâche")]
        public object Zone_Configurable_9
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.get_Donnee_Param_Value(9);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        [VSScriptLocalisationAttr("_#0096", "Valeur de la zone configurable N°10 de la tâche")]
        public object Zone_Configurable_10
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.get_Donnee_Param_Value(10);
            }
        }

        // Entite, Element_Technique, Information_Process and Marqueur carry order values 2, 3, 4
        // and 5 in that sequence, and all four take a number in array style.
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eArray)]
        [VSScriptArrayAttr(0)]
        [VSScriptOrderAttr(2)]
        [VSScriptLocalisationAttr("_#0097", "Accès à l'entité n°X de la tâche")]
        public Entite Entite(int p_NumEntite)
        {
            // An invalid task gets a fresh empty Entite. That value is not cached, so a later call
            // after the task becomes valid still performs the real lookup.
            if (!EstValide) return new Entite();
            // Only the first request for a number does the lookup. Later requests return the
            // cached wrapper, even if the underlying entity has changed since then.
            if (!_Entites.ContainsKey(p_NumEntite))
            {
                // Declared without a value. Each branch below assigns it, which the compiler
                // requires before it is cached and returned.
                Entite w_Ent;

                // Starts as null and gets a value only through the ref argument when Factory
                // returns true. On a false result it is not used.
                claAppGestionEntite w_Entite = null;
                // Lookup order: first the factory using the task's entity code for this number,
                // then the entity configuration loaded by number, and finally an empty Entite.
                // Changing this order changes which source wins when more than one is available.
                if (claAppGestionEntite.Factory(_TacheRef.Planning, p_NumEntite, _TacheRef.get_Code_Entite(p_NumEntite), ref w_Entite))
                    w_Ent = new Entite(w_Entite);
                else
                {
                    // Fallback used when the factory does not produce an entity. It is built from
                    // the task's bag and planning.
                    claAppGestionConfigEntite w_EntConfig = new claAppGestionConfigEntite(_TacheRef.Bag, _TacheRef.Planning);
                    // Charger reports whether a configuration exists for this number. Only then is
                    // the Entite built from the config; otherwise an empty Entite is cached.
                    if (w_EntConfig.Charger(p_NumEntite))
                        w_Ent = new Entite(w_EntConfig);
                    else
                        w_Ent = new Entite();
                }

                // Failed lookups are cached too. An empty Entite stored here is returned on every
                // later call, so no retry happens for the life of this facade. The key is known to
                // be absent at this point, so Add cannot throw for a duplicate.
                _Entites.Add(p_NumEntite, w_Ent);

                // Returning the same object that was just stored means the first call and every
                // later call for this number give one shared instance.
                return w_Ent;
            }
            else
            {
                // A cache hit. For example, Entite(3) called twice on the same Tache returns the
                // same object both times, while a new Tache for the same task returns a different
                // one.
                return _Entites[p_NumEntite];
            }
        }

        // A new Element_Technique is built on every call and nothing is cached, unlike Entite, so
        // two calls with the same number give two separate objects.
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eArray)]
        [VSScriptArrayAttr(0)]
        [VSScriptOrderAttr(3)]
        [VSScriptLocalisationAttr("_#0098", "Accès à l'élément technique N°X de la tâche")]
        public Element_Technique Element_Technique(int p_NumElement)
        {
            // The field is passed by ref, so the callee can read or replace this facade's own task
            // reference. There is no EstValide fallback here, unlike the neighbouring accessors.
            return new Element_Technique(ref _TacheRef, p_NumElement);
        }

        // Filtered to scheduling plannings only. It is not offered for mixed ones, unlike many of
        // the date members.
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eArray)]
        [VSScriptArrayAttr(0)]
        [VSScriptOrderAttr(4)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptLocalisationAttr("_#0099", "Accès à l'information process N°X de la tâche")]
        public Information_Process Information_Process(int p_NumInformation)
        {
            // An invalid task returns a default-constructed Information_Process instead of
            // touching InformationsProcess.
            if (!EstValide) return new Information_Process();
            // The number goes straight to get_Information_Ou_Vide, and what comes back for an
            // unknown number is decided there. This wrapper builds a new Information_Process
            // around it on every call.
            return new Information_Process(_TacheRef.InformationsProcess.get_Information_Ou_Vide(p_NumInformation));
        }

        // VSScriptVisuSimpleAttr(true) also shows this accessor in the simple view, unlike Entite,
        // Element_Technique and Information_Process.
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eArray)]
        [VSScriptArrayAttr(0)]
        [VSScriptOrderAttr(5)]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0100", "Accès au marqueur N°X de la tâche")]
        public Marqueur Marqueur(int p_NumMarqueur)
        {
            // The invalid fallback wraps a freshly built claAppGestionTacheMarqueur rather than
            // null, so scripts get a usable Marqueur even when no task is held.
            if (!EstValide) return new Marqueur(new claAppGestionTacheMarqueur());
            // The number is narrowed to short with an unchecked cast. Values outside -32768 to
            // 32767 wrap around; for example, 32768 becomes -32768.
            return new Marqueur(_TacheRef.Marqueurs.GetMarqueur((short)p_NumMarqueur));
        }

        #endregion

        #region Alertes sur la tâche

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_alerte")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0101", "Texte de l'alerte principale de la tâche")]
        public string Lib_Alerte_Principale
        {
            get
            {
                if (!EstValide) return string.Empty;
                // Both branches return an empty string, so this property reads as empty whether or
                // not the task is valid.
                return "";
            }
        }

        // Read as a property of the task, whereas the user, marker, cycle and incoherence alert
        // texts below come from method calls that run on each read.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_alerte")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0102", "Texte de l'alerte manuelle de la tâche")]
        public string Lib_Alerte_Manuelle
        {
            get
            {
                if (!EstValide) return string.Empty;
                // Returned as held by the task. A task without a manual alert gives whatever the
                // task stores, and this getter does not turn null into empty text.
                return _TacheRef.Lib_Alerte_Manuelle;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_alerte")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0103", "Texte de l'alerte utilisateur de la tâche")]
        public string Lib_Alerte_Utilisateur
        {
            get
            {
                if (!EstValide) return string.Empty;
                // Unlike the other alert texts, the user and marker alerts are obtained through
                // method calls on the task.
                return _TacheRef.Libelle_Alerte_Utilisateur();
            }
        }

        // Pairs with Duree_Retard_Tache. The two read separate task members, so the text and the
        // duration are not derived from each other here.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_alerte")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0104", "Texte de l'alerte de retard de la tâche")]
        public string Lib_Alerte_Retard_Tache
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.Libelle_Alerte_Tache;
            }
        }

        // A task with no delay and an invalid task both read as 0. Only EstValide separates the
        // two cases.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_alerte")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0105", "Durée du retard, si la tâche est en retard")]
        public int Duree_Retard_Tache
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Retard;
            }
        }

        // Carries no planning-type filter, so it is offered for every planning type, unlike the
        // neighbouring user, delay and incoherence alerts.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_alerte")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0106", "Texte du retard, si retard en réception de marqueur")]
        public string Lib_Alerte_Retard_Reception
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.Libelle_Alerte_Marqueur();
            }
        }

        // The text comes from the task's Libelle_Alerte_Cycle method, so this property shows the
        // cycle alert.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_alerte")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0107", "Texte de l'alerte d'incohérence, si une alerte est active sur la tâche")]
        public string Lib_Alerte_Incoherence
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.Libelle_Alerte_Cycle();
            }
        }

        // Reads Libelle_Alerte_Incoherence, while Lib_Alerte_Incoherence reads the cycle alert.
        // Swapping the two calls would change what scripts display under each name.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_alerte")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0108", "Texte de la notification d'incohérence, si une alerte est active sur la tâche")]
        public string Lib_Alerte_Notification_Incoherence
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.Libelle_Alerte_Incoherence();
            }
        }

        #endregion

        #region ZONE_INFORMATION : Section , Operation

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_section")]
        [VSScriptLocalisationAttr("_#0109", "Code de la section de planification de la tâche")]
        public string Code_Section
        {
            // Delegates to Code_Famille_Ressource, so both names always return the same code. The
            // filter attributes only choose which name the editor shows for each planning type.
            get { return Code_Famille_Ressource; }
        }

        // Shown for mixed and service plannings. For scheduling plannings Code_Section exposes the
        // same value under its own label.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.Service)]
        [VSScriptParentNodeAttr("node_section")]
        [VSScriptLocalisationAttr("_#0110", "Code de la famille de planification de la tâche")]
        public string Code_Famille_Ressource
        {
            get
            {
                if (!EstValide) return string.Empty;
                // The section code is read from the task's resource, so it reflects the resource's
                // section, not a value stored on the task itself.
                return _TacheRef.Ressource.Code_Section;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_section")]
        [VSScriptLocalisationAttr("_#0111", "Libelle de la section de planification de la tâche")]
        public string Libelle_Section
        {
            // Same pattern as Code_Section: this is an alias of Libelle_Famille_Ressource.
            get { return Libelle_Famille_Ressource; }
        }

        // Like Code_Famille_Ressource, it goes through the task's Ressource object, so the section
        // label changes whenever the task is moved to another resource.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.Service)]
        [VSScriptParentNodeAttr("node_section")]
        [VSScriptLocalisationAttr("_#0112", "Libellé de la famille de planification de la tâche")]
        public string Libelle_Famille_Ressource
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.Ressource.Libelle_Section;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_section")]
        [VSScriptLocalisationAttr("_#0113", "Couleur de la section de planification de la tâche")]
        public Color Couleur_Section
        {
            get
            {
                // new Color() is the empty Color value, with alpha 0 and no name. Scripts can
                // detect it with Color.IsEmpty.
                if (!EstValide) return new Color();
                // The colour comes from a task method rather than from the resource object, unlike
                // the section code and label.
                return _TacheRef.GetCouleur_Section();
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.Service)]
        [VSScriptParentNodeAttr("node_section")]
        [VSScriptLocalisationAttr("_#0114", "Couleur de la famille de planification de la tâche")]
        public Color Couleur_Famille_Ressource
        {
            get
            {
                if (!EstValide) return new Color();
                // Reads the same colour as Couleur_Section. Only the editor label and filter
                // differ.
                return _TacheRef.GetCouleur_Section();
            }
        }

        [VSScriptAttr(eVSScriptElement.eMethod)]
        [VSScriptParentNodeAttr("node_mac_ope")]
        [VSScriptOrderAttr(2)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptLocalisationAttr("_#0115", "Accès à la machine de planification de la tâche")]
        public Ressource Machine
        {
            // Alias of Ressource for scheduling-type plannings. It builds a new wrapper on every
            // read.
            get { return Ressource; }
        }

        // Marked as a method element in the editor even though it is a property. It shares order
        // value 2 with Machine, and the filters decide which of the two appears.
        [VSScriptAttr(eVSScriptElement.eMethod)]
        [VSScriptParentNodeAttr("node_mac_ope")]
        [VSScriptOrderAttr(2)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.Service)]
        [VSScriptLocalisationAttr("_#0116", "Accès à la ressource de planification de la tâche")]
        public Ressource Ressource
        {
            get
            {
                // The cast picks the Ressource constructor overload that takes a
                // claAppGestionRessource. The resulting wrapper holds null.
                if (!EstValide) return new Ressource((claAppGestionRessource)null);
                // Creates a new wrapper per access. Reference comparison between two reads of this
                // property is therefore always false.
                return new Ressource(_TacheRef.Ressource);
            }
        }

        // In the editor this is the operation code, but it reads the task's activity code.
        // Code_Operation and Code_Activite are the same value.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_operation")]
        [VSScriptLocalisationAttr("_#0117", "Code de l'opération de la tâche")]
        public string Code_Operation
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.Code_Activite;
            }
        }

        // Same mapping as Code_Operation: the operation label is the task's activity label.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_operation")]
        [VSScriptLocalisationAttr("_#0118", "Libellé de l'opération de la tâche")]
        public string Libelle_Operation
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.Libelle_Activite;
            }
        }

        // Has no planning-type filter, unlike the operation code and label, so the colour is
        // offered for every planning type.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_operation")]
        [VSScriptLocalisationAttr("_#0119", "Couleur de l'opération de la tâche")]
        public Color Couleur_Operation
        {
            get {
                if (!EstValide) return new Color();
                // Read through a task method, the same way the section colour is read.
                return _TacheRef.GetCouleur_Activite(); 
            }
        }

        #endregion

        #region Prevu

        // Quantite_a_Produire reads this same task member. Changing one getter's source without
        // the other would make the two values disagree.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_prevu")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0120", "Quantité prévue de la tâche")]
        public int Quantite_Prevue
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Quantite_Prevue;
            }
        }

        // Only reports whether the planned setup duration is imposed. The duration itself is read
        // separately through Duree_Reglage_Prevue.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_prevu")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0121", "Indique si la durée de réglage prévue est imposée")]
        public bool Reglage_Prevu_Impose
        {
            get
            {
                if (!EstValide) return false;
                return _TacheRef.Imposer_Duree_Reglage_Prevue;
            }

        }

        // A plain pass-through of the task's planned setup duration. 0 is both the fallback and a
        // possible real value.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_prevu")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0122", "Durée de réglage prévue de la tâche")]
        public int Duree_Reglage_Prevue
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Reglage_Prevue;
            }
        }

        // Counterpart of Reglage_Prevu_Impose for the run phase. It reads its own task flag.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_prevu")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0123", "Indique si la durée de passage prévue est imposée")]
        public bool Passage_Prevu_Impose
        {
            get
            {
                if (!EstValide) return false;
                return _TacheRef.Imposer_Duree_Passage_Prevue;
            }
        }

        // A pass-through of the planned run duration. It stays independent of the imposed flag
        // just above.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_prevu")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0124", "Durée de passage prévue de la tâche")]
        public int Duree_Passage_Prevue
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Passage_Prevue;
            }
        }

        // The total is read from the task and not summed here from Duree_Reglage_Prevue and
        // Duree_Passage_Prevue, so this class does not check that the parts add up to it.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_prevu")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0125", "Durée total de la tâche (Réglage+passage)")]
        public int Duree_Totale_Prevue
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Total_Prevue;
            }
        }

        // Returned as the task's int with no rounding here, unlike Cadence_Prevue, which rounds a
        // fractional value.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_prevu")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0126", "Cadence prévue en unité d\'oeuvre à produire")]
        public int Cadence_Prevue_UO_a_Produire
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Cadence_Prevue_UO_Produire;
            }
        }

        // Marked not to use the array style. It gives the unit text that goes with the planned
        // quantities and cadence.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray, false)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_prevu")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0127", "Libellé de l'unité d\'oeuvre des quantités à produire")]
        public string Libelle_Unite_Oeuvre_Production
        {
            get
            {
                if (!EstValide) return string.Empty;
                return _TacheRef.Libelle_Unite_Oeuvre_Production;
            }
        }

        // Unlike the other dates, the invalid fallback is DateTime.MinValue. That fixed value lets
        // scripts detect the invalid case by comparison. A loaded task computes the date through a
        // method call.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray, false)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_prevu")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0000", "Date de début de passage")]
        public DateTime Date_Debut_Passage
        {
            get
            {
                if (!EstValide) return DateTime.MinValue;
                return _TacheRef.Date_Debut_Passage();
            }
        }

        #endregion

        #region Operatoire

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_operatoire")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0128", "Quantité à produire")]
        public int Quantite_a_Produire
        {
            get
            {
                if (!EstValide) return 0;
                // Reads the same underlying field as Quantite_Prevue, so the planned quantity and
                // the quantity to produce are always equal here.
                return _TacheRef.Quantite_Prevue;
            }
        }

        // The task's value is returned without rounding, so fractional percentages are kept,
        // unlike the UO ratio properties, which round to int.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_operatoire")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0129", "Pourcentage de gâche variable associé à la tâche")]
        public decimal Pourcentage_Gache_Variable
        {
            get
            {
                if (!EstValide) return 0;
                // Returned as decimal. The integer 0 fallback converts implicitly to 0m.
                return _TacheRef.Pourcentage_Gache_Variable;
            }
        }

        // Quantity excluding the variable waste, passed through as an int.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_operatoire")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0130", "Quantité opératoire hors gâche")]
        public int Quantite_Operatoire_HG
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Quantite_Operatoire_HG;
            }
        }

        // Quantity including the variable waste. It is read from its own task member rather than
        // computed from Quantite_Operatoire_HG and Pourcentage_Gache_Variable.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_operatoire")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0131", "Quantité opératoire gâche variable comprise")]
        public int Quantite_Operatoire_GVC
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Quantite_Operatoire_GVC;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_operatoire")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0132", "Quantité opératoire gâche variable comprise en unité d\'oeuvre de cadence")]
        public int Quantite_Operatoire_GVC_UO_Cadence
        {
            get
            {
                if (!EstValide) return 0;
                // The label says GVC in cadence units, but the value comes from the task's
                // quantity-to-produce in cadence units. The code goes by that field.
                return _TacheRef.Quantite_Produire_UO_Cadence;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_operatoire")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0133", "Nombre d\'unités à produire par unité opératoire")]
        public int Nombre_UO_a_Produire_par_UO_Operatoire
        {
            get
            {
                if (!EstValide) return 0;
                // Math.Round uses banker's rounding by default: 2.5 becomes 2, 3.5 becomes 4 and
                // 2.6 becomes 3. The cast to int is unchecked, so a result beyond the int range
                // does not raise an error.
                return (int)Math.Round(_TacheRef.Nombre_UO_Produire_UO_Operatoire);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_operatoire")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0134", "Nombre d\'unité d\'oeuvre de cadence par unité opératoire")]
        public int Nombre_UO_Cadence_par_UO_Operatoire
        {
            get
            {
                if (!EstValide) return 0;
                // Same rounding rule as the property above. For example, 1.5 gives 2 and 0.5 gives
                // 0.
                return (int)Math.Round(_TacheRef.Nombre_UO_Cadence_UO_Operatoire);
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_operatoire")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0135", "Cadence prévue")]
        public int Cadence_Prevue
        {
            get
            {
                if (!EstValide) return 0;
                // Planned cadence is rounded to the nearest even integer on ties before being
                // exposed as int. A cadence of 0.4 therefore reads as 0.
                return (int)Math.Round(_TacheRef.Cadence_Prevue);
            }
        }

        #endregion

        #region Realise

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0136", "Cadence réalisée")]
        public int Quantite_Realisee
        {
            get
            {
                if (!EstValide) return 0;
                // Returns the task's realised quantity, whatever the localisation text says.
                return _TacheRef.Quantite_Realisee;
            }
        }

        // Read directly from the task. This class does not check it against the realised quantity.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0137", "Quantité non conforme")]
        public int Quantite_Non_Conforme
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Quantite_Non_Conforme;
            }
        }

        // Exposed as short. The label calls it a percentage, but no range check happens here, so
        // any short the task holds is passed on.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0138", "Pourcentage d'état d'avancement")]
        public short Etat_Avancement
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Etat_Avancement;
            }
        }

        // Started and finished are separate task flags read one at a time. Nothing here keeps them
        // consistent with each other or with Etat_Avancement.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0139", "Détermine si la tâche est commencée")]
        public bool Tache_Commencee
        {
            get
            {
                if (!EstValide) return false;
                return _TacheRef.Commencer;
            }
        }

        // On an invalid task this gives false, the same as for a real task that is not yet
        // finished.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0140", "Détermine si la tâche est terminée")]
        public bool Tache_Terminee
        {
            get
            {
                if (!EstValide) return false;
                return _TacheRef.Terminer;
            }
        }

        // Realised setup duration, passed through. The stop time during setup is read separately
        // below.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0141", "Durée de réglage réalisée")]
        public int Duree_Reglage_Realisee
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Reglage_Realise;
            }
        }

        // Setup stops are kept apart from Duree_Reglage_Realisee, so a script that wants the setup
        // time including stops must add the two values itself.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0142", "Durée des arrêts de réglage réalisés")]
        public int Duree_Arrets_Reglage_Realisee
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Arrets_Reglage_Realise;
            }
        }

        // Reads the task's setup-finished flag, independently of the realised setup duration.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0143", "Détermine si le réglage est terminé")]
        public bool Reglage_Termine
        {
            get
            {
                if (!EstValide) return false;
                return _TacheRef.Reglage_Realiser_Terminer;
            }
        }

        // Realised run duration, passed through with 0 as the fallback.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0144", "Durée de passage réalisée")]
        public int Duree_Passage_Realisee
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Passage_Realise;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0145", "Durée des arrêts de passage réalisés")]
        public int Duree_Arrets_Passage_Realisee
        {
            get
            {
                if (!EstValide) return 0;
                // Reads the general realised-stop duration field of the task.
                return _TacheRef.Duree_Arrets_Realise;
            }
        }

        // Read from the task rather than summed from the realised setup and run values, so no
        // consistency between them is enforced here.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0146", "Durée totale réalisée de la tâche (Réglage + passage)")]
        public int Duree_Totale_Realisee
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Total_Realise;
            }
        }

        // Unlike Cadence_Prevue, the realised cadence is returned as the task's int with no
        // rounding step.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0147", "Cadence réalisée")]
        public int Cadence_Realisee
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Cadence_Realisee;
            }
        }

        // Declared start from progress reporting. When invalid it falls back to the clock like
        // most dates here.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0148", "Date de début déclarée")]
        public DateTime Date_Debut_Declaree
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                return _TacheRef.Date_Debut_Declaree;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0149", "Date de fin déclarée")]
        public DateTime Date_Fin_Declaree
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                return _TacheRef.Date_Fin_Declaree;
            }
        }

        // The start before any progress report, kept separately from the declared and current
        // start dates, so the three can be compared.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0150", "Date de début de la tâche avant déclaration d'avancement")]
        public DateTime Date_Debut_Initiale
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                return _TacheRef.Date_Debut_Initiale;
            }
        }

        // End-date counterpart of Date_Debut_Initiale, with the same clock fallback.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_realise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0151", "Date de fin de la tâche avant déclaration d'avancement")]
        public DateTime Date_Fin_Initiale
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                return _TacheRef.Date_Fin_Initiale;
            }
        }

        #endregion

        #region Calculée

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_actualise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0152", "Durée de réglage tenant compte des zones d\'inactivités")]
        public int Duree_Reglage_Actualisee
        {
            get
            {
                if (!EstValide) return 0;
                // The "actualised" values map to the task's planned (Planifie) fields.
                return _TacheRef.Duree_Reglage_Planifie;
            }
        }

        // Reads the task's planned run duration, the same Planifie mapping as
        // Duree_Reglage_Actualisee.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_actualise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0153", "Durée de passage tenant compte des zones d\'inactivités")]
        public int Duree_Passage_Actualisee
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Passage_Planifie;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_actualise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0154", "Durée du passage restant à effectuer")]
        public int Duree_Passage_Restante
        {
            get
            {
                if (!EstValide) return 0;
                // Remaining run duration comes from the task's remaining-to-evaluate duration.
                return _TacheRef.Duree_Restant_Evaluer;
            }
        }

        // Maps to the task's total planned duration, so the actualised total and its setup and run
        // parts all come from Planifie fields.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptParentNodeAttr("node_actualise")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0155", "Durée total de la tâche tenant compte de l\'état d\'avancement")]
        public int Duree_Totale_Actualisee
        {
            get
            {
                if (!EstValide) return 0;
                return _TacheRef.Duree_Total_Planifie;
            }
        }

        #endregion

        #region Contraintes debut au plus tot

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_cont_debut")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0156", "Date de début au plus tôt imposée")]
        public DateTime Date_Debut_Plus_Tot_Imposee
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                // Both this property and Date_Debut_Plus_Tot_Tache read the entered (Saisie)
                // earliest-start date, so they always return the same value.
                return _TacheRef.Date_Debut_Plus_Tot_Saisie;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_cont_debut")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0157", "Date de début au plus tôt imposée par les tâches en amont")]
        public DateTime Date_Debut_Plus_Tot_Amont
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                // The upstream-imposed date is the task's computed earliest start.
                return _TacheRef.Date_Debut_Plus_Tot_Calculee;
            }
        }

        // Earliest start coming from markers. It is read from its own task member, independent of
        // the entered and computed earliest starts.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_cont_debut")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0158", "Date de début au plus tôt imposée par l\'un des marqueurs")]
        public DateTime Date_Debut_Plus_Tot_Marqueurs
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                return _TacheRef.Date_Debut_Plus_Tot_Marqueurs;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_cont_debut")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0159", "Date de début au plus tôt de la tâche")]
        public DateTime Date_Debut_Plus_Tot_Tache
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                // Same source as Date_Debut_Plus_Tot_Imposee.
                return _TacheRef.Date_Debut_Plus_Tot_Saisie;
            }
        }

        // Earliest start at routing level, read from the task. This class does not compute a
        // minimum or maximum across the constraint dates.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_cont_debut")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0160", "Date de début au plus tôt de la gamme")]
        public DateTime Date_Debut_Plus_Tot_Gamme
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                return _TacheRef.Date_Debut_Plus_Tot_Gamme;
            }
        }

        #endregion

        #region Contraintes Fin au plus tard

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_cont_fin")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0161", "Date de fin au plus tard imposée")]
        public DateTime Date_Fin_Plus_Tard_Imposee
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                // Both this property and Date_Fin_Plus_Tard_Tache read the entered latest-finish
                // date.
                return _TacheRef.Date_Fin_Plus_Tard_Saisie;
            }
        }

        // Latest-finish counterpart of Date_Debut_Plus_Tot_Amont, read from the task's computed
        // value.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_cont_fin")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0162", "Date de fin au plus tard imposée par les tâches en aval")]
        public DateTime Date_Fin_Plus_Tard_Aval
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                // The downstream-imposed date is the task's computed latest finish.
                return _TacheRef.Date_Fin_Plus_Tard_Calculee;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_cont_fin")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0163", "Date de fin au plus tard de la tâche")]
        public DateTime Date_Fin_Plus_Tard_Tache
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                // Same source as Date_Fin_Plus_Tard_Imposee.
                return _TacheRef.Date_Fin_Plus_Tard_Saisie;
            }
        }

        // Latest finish at routing level. The four latest-finish properties are independent reads
        // that no code here combines.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_cont_fin")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0164", "Date de fin au plus tard de la gamme")]
        public DateTime Date_Fin_Plus_Tard_Gamme
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                return _TacheRef.Date_Fin_Plus_Tard_Gamme;
            }
        }

        #endregion

        #region Fonctions

        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_fonc")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0165", "Accède à la tâche précédente sur la même ressource")]
        public Tache Ressource_Tache_Precedente
        {
            get
            {
                // An invalid task yields null here, while getTache_ByID yields a Tache whose
                // EstValide is false. Scripts must check for null on this path.
                if (!EstValide) return null;
                // The previous task is wrapped without a null check. If there is no predecessor
                // the wrapper holds null and its EstValide is false.
                return new Tache(_TacheRef.GetTachePrecedente());
            }
        }

        // Only for scheduling and mixed plannings, because it walks the routing rather than the
        // resource sequence.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_fonc")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0166", "Accède à la tâche précédente sur la gamme")]
        public Tache Gamme_Tache_Precedente
        {
            get
            {
                if (!EstValide) return null;
                // Routing selection index 0 is always passed, so only that routing is followed.
                // The same applies to Gamme_Tache_Suivante.
                int w_NoSelGamme = 0;
                return new Tache(_TacheRef.GetTachePrecedenteGamme(w_NoSelGamme));
            }
        }

        // Same shape as Gamme_Tache_Precedente. Whatever the task returns, including null, is
        // wrapped without a check, so test EstValide on the result.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_fonc")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0167", "Accède à la tâche suivante sur la gamme")]
        public Tache Gamme_Tache_Suivante
        {
            get
            {
                if (!EstValide) return null;
                int w_NoSelGamme = 0;
                return new Tache(_TacheRef.GetTacheSuivanteGamme(w_NoSelGamme));
            }
        }

        // Needs a wrapped task, because getTache is called on _TacheRef without an EstValide test.
        // On a wrapper around null this throws before any lookup.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_fonc")]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptArrayAttr(0)]
        [VSScriptLocalisationAttr("_#0168", "Accède à une tâche par son numéro d\'identifiant interne")]
        public Tache getTache_ByID(long p_lngIdTache)
        {
            // Either branch returns a Tache. For an unknown id the result wraps null and reports
            // EstValide false, so scripts should test EstValide rather than null.
            claAppGestionTache w_Tache = _TacheRef.getTache(p_lngIdTache);
            if (w_Tache == null)
                return new Tache(null);
            else
                return new Tache(w_Tache);
        }

        // The VSScriptCodeAttr text is a sample loop the editor can offer. It walks the id list
        // and turns each id back into a Tache through getTache_ByID.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_fonc")]
        [VSScriptArrayAttr(0)]
        [VSScriptLocalisationAttr("_#0169", "Liste des identifiants des tâches précédentes sur la gamme")]
        [VSScriptCodeAttr("Dim w_tache as Interfaces.Tache\r\n" +
                          "for each w_lngIdTache as long in Tache.Gamme_ListeID_Taches_Precedentes()\r\n" +
                          "    w_tache = Tache.getTache_ByID(w_lngIdTache)\r\n" +
                          "next ")]
        public List<long> Gamme_ListeID_Taches_Precedentes
        {
            get
            {
                // An invalid task gets an empty list, so a for-each loop in a script simply runs
                // zero times.
                if (!EstValide) return new List<long>();
                // The task's list object is handed on as is, without a copy made in this class.
                return _TacheRef.getListeTachePrecedentes();
            }
        }

        // Shares localisation key _#0169 with Gamme_ListeID_Taches_Precedentes, so both names show
        // the same text in the editor.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray, false)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_fonc")]
        [VSScriptArrayAttr(0)]
        [VSScriptCodeAttr("Dim w_tache as Interfaces.Tache\r\n" +
                          "for each w_lngIdTache as long in Tache.Gamme_Taches_Precedentes()\r\n" +
                          "    w_tache = Tache.getTache_ByID(w_lngIdTache)\r\n" +
                          "next ")]
        [VSScriptLocalisationAttr("_#0169", "Liste des identifiants des tâches précédentes sur la gamme")]
        public List<long> Gamme_Taches_Precedentes
        {
            get
            {
                if (!EstValide) return new List<long>();
                // Same source as Gamme_ListeID_Taches_Precedentes. The two names return identical
                // lists.
                return _TacheRef.getListeTachePrecedentes();
            }
        }

        // Shares key _#0170 with Gamme_ListeID_Taches_Suivantes. Both names return the task's list
        // of next ids.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray, false)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_fonc")]
        [VSScriptArrayAttr(0)]
        [VSScriptLocalisationAttr("_#0170", "Liste des identifiants des tâches suivantes sur la gamme")]
        [VSScriptCodeAttr("Dim w_tache as Interfaces.Tache\r\n" +
                          "for each w_lngIdTache as long in Tache.Gamme_Taches_Suivantes()\r\n" +
                          "    w_tache = Tache.getTache_ByID(w_lngIdTache)\r\n" +
                          "next ")]
        public List<long> Gamme_Taches_Suivantes
        {
            get
            {
                if(!EstValide) return new List<long>();
                // Same source as Gamme_ListeID_Taches_Suivantes.
                return _TacheRef.getListeTacheSuivantes();
            }
        }

        // An invalid task gives an empty list, so the sample loop in the code attribute runs zero
        // times.
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_fonc")]
        [VSScriptArrayAttr(0)]
        [VSScriptLocalisationAttr("_#0170", "Liste des identifiants des tâches suivantes sur la gamme")]
        [VSScriptCodeAttr("Dim w_tache as Interfaces.Tache\r\n" +
                          "for each w_lngIdTache as long in Tache.Gamme_ListeID_Taches_Suivantes()\r\n" +
                          "    w_tache = Tache.getTache_ByID(w_lngIdTache)\r\n" +
                          "next ")]
        public List<long> Gamme_ListeID_Taches_Suivantes
        {
            get
            {
                if (!EstValide) return new List<long>();
                return _TacheRef.getListeTacheSuivantes();
            }
        }

        // Marked as a method element in the editor even though it is a property. Each access walks
        // the whole real routing again.
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eArray, false)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptArrayAttr(0)]
        [VSScriptParentNodeAttr("node_fonc")]
        [VSScriptLocalisationAttr("_#0171", "Liste de l'ensemble des noeuds de la gamme")]
        public List<Noeud> Gamme_Taches_Liste
        {
            get
            {
                // Unlike the id lists, which return an empty list, an invalid task returns null
                // here. A script that loops over the result must check for null first.
                if (!EstValide) return null;
                List<Noeud> w_Liste = new List<Noeud>();

                // A new list of Noeud wrappers is built on each access, one per real routing node,
                // in the order the task enumerates them.
                foreach (sNoeudReel w_Noeud in _TacheRef.GammeReel)
                    w_Liste.Add(new Noeud(w_Noeud));

                return w_Liste;
            }
        }

        // Carries no filter, parent node or localisation attribute, so it is not placed under
        // node_fonc with the other routing members.
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eArray, false)]
        public List<Noeud> GammeReel
        {
            get
            {
                // Identical to Gamme_Taches_Liste, including the null result on an invalid task.
                if (!EstValide) return null;
                List<Noeud> w_Liste = new List<Noeud>();

                foreach (sNoeudReel w_Noeud in _TacheRef.GammeReel)
                    w_Liste.Add(new Noeud(w_Noeud));

                return w_Liste;
            }
        }

        // The sample loop in the code attribute would fail on an invalid task, because this
        // property returns null rather than an empty list.
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eArray)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptArrayAttr(0)]
        [VSScriptParentNodeAttr("node_fonc")]
        [VSScriptLocalisationAttr("_#0172", "Liste de l\'ensemble des identifiants des tâches de la gamme")]
        [VSScriptCodeAttr("Dim w_tache as Interfaces.Tache\r\n" +
                          "for each w_lngIdTache as long in Tache.Gamme_ListeID_Taches_Toutes()\r\n" +
                          "    w_tache = Tache.getTache_ByID(w_lngIdTache)\r\n" +
                          "next ")]
        public List<long> Gamme_ListeID_Taches_Toutes
        {
            get
            {
                // Returns null, not an empty list, on an invalid task, which differs from the
                // previous and next id lists.
                if(!EstValide) return null;
                return _TacheRef.getListeTachesGamme();
            }
        }

        // Has no localisation attribute, unlike most members here.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray, false)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eMixte)]
        [VSScriptParentNodeAttr("node_Fonc")]
        [VSScriptVisuSimpleAttr(true)]
        public DateTime Date_Debut_Transition
        {
            get
            {
                if (!EstValide) return DateTime.Now;
                // Returns the task start date, the same value as Date_Debut_Tache.
                return _TacheRef.Date_Debut_Tache;
            }
        }

        #endregion

        #region Données de référence

        // Looks up the label for a code in reference table number p_NumDonneeRef of the task's
        // planning. A task must be wrapped, because there is no EstValide fallback here.
        public string Libelle_DonneeRef(int p_NumDonneeRef, string p_code)
        {
            // Chains through the planning's reference dataset, and each step must be non-null. The
            // label is found by the pair of table number and code.
            return _TacheRef.Planning.dsDonneesReference.DONNEE_REF.GetLibelle(p_NumDonneeRef, p_code);
        }

        // Colour counterpart of Libelle_DonneeRef, with the same precondition.
        public Color Couleur_DonneeRef(int p_NumDonneeRef, string p_code)
        {
            // Uses the same pair of table number and code as Libelle_DonneeRef, so a code that has
            // a label is looked up the same way for its colour.
            return _TacheRef.Planning.dsDonneesReference.DONNEE_REF.GetCouleur(p_NumDonneeRef, p_code);
        }

        #endregion

        #region Besoins

        // Shown only when the opt_besoins filter is true, which ties the needs node to an option
        // rather than to a planning type.
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eOrderConstructeur, true)]
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eName, true)]
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eVisibility, true)]
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eArray, false)]
        [VSScriptArrayAttr(0)]
        [VSScriptOrderAttr(1)]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptParentNodeAttr("node_besoin")]
        [VSScriptFilterAttr("opt_besoins", true)]
        [VSScriptLocalisationAttr("_#0196", "Accès au besoin N°X de la tâche")]
        public Besoin Besoin(int p_IdBesoin)
        {
            // An invalid task yields a Besoin wrapping null instead of reaching into Besoins.
            if (!EstValide) return new Besoin(null);
            // The id goes straight to get_Besoin_Ou_Vide, and a new Besoin wrapper is built on
            // each call with nothing cached, unlike Entite.
            return new Besoin(_TacheRef.Besoins.get_Besoin_Ou_Vide(p_IdBesoin));
        }

        // Uses the same opt_besoins filter and node as Besoin(int). Order 2 places it after the
        // indexed accessor.
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eOrderConstructeur, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eName, true)]
        [VSScriptAttr(eVSScriptElement.eMethod, (int)eStyleElement.eVisibility, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, (int)eStyleElement.eArray, false)]
        [VSScriptArrayAttr(0)]
        [VSScriptOrderAttr(2)]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptParentNodeAttr("node_besoin")]
        [VSScriptFilterAttr("opt_besoins", true)]
        [VSScriptCodeAttr("for each w_besoin as Interfaces.Besoin in Tache.Liste_Besoins()\r\n" +
                          "    \r\n" +
                          "next ")]
        [VSScriptLocalisationAttr("_#0197", "Liste des besoins affectés à cette tâche (List of Besoin)")]
        public List<Besoin> Liste_Besoins
        {
            get
            {
                // The list is created before the validity test, so this property never returns
                // null. An invalid task gives an empty list.
                List<Besoin> w_Liste = new List<Besoin>();
                if (EstValide)
                {
                    // Walks the task's raw list of needs. The wrappers are built fresh on each
                    // access, so two reads give separate Besoin objects.
                    foreach (claAppGestionTacheBesoins w_Besoin in _TacheRef.Liste_Besoins)
                    {
                        // Entries that are null or not loaded are skipped. The result can
                        // therefore hold fewer items than the task's raw needs list.
                        if (w_Besoin != null && w_Besoin.EstCharger)
                            w_Liste.Add(new Besoin(w_Besoin));
                    }
                }
                // The list always exists. An invalid task, or a task whose needs are all null or
                // unloaded, returns it with zero items.
                return w_Liste;
            }
        }

        #endregion
    }
}
