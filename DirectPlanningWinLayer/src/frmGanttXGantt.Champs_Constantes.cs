/*
 * Declares the state for an MDI Gantt form built on a NETRONIC XGantt VcGantt control: the control
 * itself, its context menus and their items, integer column indices for node and link matrices,
 * layer and map name strings, and the flags, counters, collections and timers used by its event
 * handlers. The declarations contain no logic. Because the class is partial, every partial part
 * shares these fields, so values written by one handler stay visible to later handlers until they
 * are overwritten. A Win32 SendMessage import at the end gives the class direct access to window
 * messages.
 */
using ObvaLio.WinLayer.AppLayer;
using DPAppData;
using Interfaces;
using Microsoft.VisualBasic;
using NETRONIC.XGantt;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ToolsCS;
namespace DirectPlanning.WinLayer
{
    // Herite du formulaire Mdi	
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Component container field of the designer-generated form; it is declared here but not
        /// assigned.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The only VcGantt field in the class; the other Vc-typed members (nodes, links, groups,
        /// calendars and their collections) are XGantt objects as well.
        /// </summary>
        private VcGantt _obj_gantt;
        /// <summary>
        /// The class declares five ContextMenuStrip fields (_popr_Tache, _popr_Lien,
        /// _popr_Diagramme, _popr_Projection, _popr_Echelle), and the ToolStripMenuItem and
        /// ToolStripSeparator field names carry matching prefixes.
        /// </summary>
        private ContextMenuStrip _popr_Tache;
        private ToolStripSeparator _pop_Tache_sep_SousDiagramme;
        private ToolStripMenuItem _pop_Tache_Copier;
        private ToolStripMenuItem _pop_Tache_Couper;
        private ToolStripMenuItem _pop_Tache_Supprimer;
        private ToolStripMenuItem _pop_Tache_Detail;
        private ToolStripMenuItem _pop_Tache_Scinder;
        private ContextMenuStrip _popr_Lien;
        private ToolStripMenuItem _pop_Lien_Modifier;
        private ToolStripMenuItem _pop_Lien_Supprimer;
        private ContextMenuStrip _popr_Diagramme;
        private ToolStripMenuItem _pop_Diagramme_Coller;
        private ToolStripSeparator _pop_Diagramme_sep_Creer_Tache;
        private ToolStripMenuItem _pop_Diagramme_Rechercher;
        private ContextMenuStrip _popr_Projection;
        private ContextMenuStrip _popr_Echelle;
        private ToolStripMenuItem _pop_Diagramme_Calendrier;
        private ToolStripSeparator _pop_Diagramme_sep_Modes;
        private ToolStripMenuItem _pop_Diagramme_ModeSelection;
        private ToolStripMenuItem _pop_Diagramme_ModeCreationTache;
        private ToolStripMenuItem _pop_Diagramme_ModeCreationLien;
        private ToolStripSeparator _pop_Projection_sep_Recherche;
        private ToolStripMenuItem _pop_Projection_Rechercher;
        private ToolStripMenuItem _pop_Projection_Charge;
        private ToolStripMenuItem _pop_Projection_Calendrier;
        private ToolStripMenuItem _pop_Echelle_DebutOrdo;
        private ToolStripMenuItem _pop_Echelle_FinOrdo;
        private ToolStripSeparator _pop_Echelle_sep_FinOrdo;
        private ToolStripMenuItem _pop_Echelle_1;
        private ToolStripMenuItem _pop_Echelle_2;
        private ToolStripMenuItem _pop_Echelle_3;
        private ToolStripMenuItem _pop_Echelle_4;
        private ToolStripMenuItem _pop_Echelle_5;
        private ToolStripMenuItem _pop_Echelle_Editer;
        private PictureBox _pic_logo;
        private PictureBox _pic_bidon;
        private ToolStripSeparator _pop_Tache_sep_1;
        private ToolStripMenuItem _pop_Tache_Deplacer_Vers_Machine_Compatible;
        private ToolStripMenuItem _pop_Tache_Reporter;
        private ToolStripMenuItem _pop_Tache_Dupliquer;
        private ToolStripSeparator _pop_Tache_Sep_2;
        private ToolStripMenuItem _pop_Tache_Marqueurs;
        private ToolStripSeparator _pop_Tache_Marqueurs_sep_vertical;
        /// <summary>
        /// Ten marker items, numbered 1 to 10. They are spelled with a capital P, unlike the other
        /// _pop_ fields, so any reference must match that case exactly.
        /// </summary>
        private ToolStripMenuItem _Pop_Tache_Marqueur_1;
        private ToolStripMenuItem _Pop_Tache_Marqueur_2;
        private ToolStripMenuItem _Pop_Tache_Marqueur_3;
        private ToolStripMenuItem _Pop_Tache_Marqueur_4;
        private ToolStripMenuItem _Pop_Tache_Marqueur_5;
        private ToolStripMenuItem _Pop_Tache_Marqueur_6;
        private ToolStripMenuItem _Pop_Tache_Marqueur_7;
        private ToolStripMenuItem _Pop_Tache_Marqueur_8;
        private ToolStripMenuItem _Pop_Tache_Marqueur_9;
        private ToolStripMenuItem _Pop_Tache_Marqueur_10;
        private ToolStripMenuItem _pop_Tache_Autres_Actions;
        private ToolStripMenuItem _pop_Tache_Detail_XGantt;
        private ToolStripMenuItem _pop_Tache_Caler_Gamme_A_Gauche;
        private ToolStripMenuItem _pop_Tache_Caler_Gamme_A_Droite;
        private ToolStripSeparator _pop_Tache_Autres_Actions_Sep_1;
        /// <summary>
        /// The Reporter items and the Dupliquer items further down form two parallel sets: 24h00,
        /// 48h00, 1 Semaine, 2 Semaines, a separator, then Date and Plusieurs Heures, Jours and
        /// Semaines. An entry added to one set has its counterpart in the other.
        /// </summary>
        private ToolStripMenuItem _pop_Tache_Reporter_24h00;
        private ToolStripMenuItem _pop_Tache_Reporter_48h00;
        private ToolStripMenuItem _pop_Tache_Reporter_1_Semaine;
        private ToolStripMenuItem _pop_Tache_Reporter_2_Semaines;
        private ToolStripSeparator _pop_Tache_Reporter_Sep_1;
        private ToolStripMenuItem _pop_Tache_Reporter_Date;
        private ToolStripMenuItem _pop_Tache_Reporter_Plusieurs_Heures;
        private ToolStripMenuItem _pop_Tache_Reporter_Plusieurs_Jours;
        private ToolStripMenuItem _pop_Tache_Reporter_Plusieurs_Semaines;
        private ToolStripMenuItem _pop_Tache_Dupliquer_24h00;
        private ToolStripMenuItem _pop_Tache_Dupliquer_48h00;
        private ToolStripMenuItem _pop_Tache_Dupliquer_1_Semaine;
        private ToolStripMenuItem _pop_Tache_Dupliquer_2_Semaines;
        private ToolStripSeparator _pop_Tache_Dupliquer_Sep_1;
        private ToolStripMenuItem _pop_Tache_Dupliquer_Date;
        private ToolStripMenuItem _pop_Tache_Dupliquer_Plusieurs_Heures;
        private ToolStripMenuItem _pop_Tache_Dupliquer_Plusieurs_Jours;
        private ToolStripMenuItem _pop_Tache_Dupliquer_Plusieurs_Semaines;
        private ToolStripMenuItem _pop_Diagramme_Naviguer;
        private ToolStripSeparator _pop_Diagramme_sep_Coller;
        private ToolStripMenuItem _pop_Diagramme_Creer_Tache;
        private ToolStripMenuItem _pop_Tache_Planifier_Liste;
        private ToolStripMenuItem _pop_Tache_Terminer_Liste;
        private ToolStripMenuItem _pop_Tache_Verrouiller_Liste;
        private ToolStripMenuItem _pop_Tache_Planifier;
        private ToolStripMenuItem _pop_Tache_Non_Planifier;
        private ToolStripMenuItem _pop_Tache_Terminer;
        private ToolStripMenuItem _pop_Tache_Non_Commencer;
        private ToolStripMenuItem _pop_Tache_Verrouiller;
        private ToolStripMenuItem _pop_Tache_Non_Verrouiller;
        private ToolStripMenuItem _pop_Tache_Coller;
        private ToolStripMenuItem _pop_Diagramme_NaviguerVueGlobale;
        private ToolStripMenuItem _pop_Tache_Dupliquer_Immediat;
        private ToolStripMenuItem _pop_Echelle_AllerDateJour;
        private ToolStripMenuItem _pop_Echelle_Aller;
        private ToolStripMenuItem _pop_Echelle_AllerDebutPlanif;
        private ToolStripMenuItem _pop_Echelle_AllerFinPlanif;
        private ToolStripSeparator _pop_Echelle_sep_Aller;
        private ToolStripMenuItem _pop_Tache_Lier;
        private ToolStripSeparator _pop_Echelle_Sep_Echelles;
        private ToolStripMenuItem _popCalendrierEchelle;
        private ToolStripMenuItem _pop_Tache_Commencer;
        private ToolStripMenuItem _pop_Tache_Non_Terminer;
        private ToolStripMenuItem _pop_Tache_Crea;
        private ToolStripSeparator _pop_Tache_Sep_3;
        private ToolStripMenuItem _pop_Tache_Calendrier;
        private ToolStripMenuItem _pop_Tache_Alertes;
        private ToolStripMenuItem _pop_Tache_Alertes_Acquitter;
        private ToolStripMenuItem _pop_Tache_Alertes_AcquitterPerm;
        private ToolStripMenuItem _pop_Tache_Alertes_Reactiver;
        private ToolStripMenuItem _pop_Tache_Position_Declarer;
        private ToolStripMenuItem _pop_Tache_Regrouper;
        private ToolStripMenuItem _pop_Tache_Regrouper_Amont;
        private ToolStripMenuItem _pop_Tache_Regrouper_Tout;
        private ToolStripMenuItem _pop_Tache_Regrouper_Aval;
        private ToolStripMenuItem _pop_Projection_RegroupementDesGammes;
        /// <summary>
        /// Typed as a ToolStripSeparator despite its name, so it cannot take a Click handler or
        /// text like the menu items around it.
        /// </summary>
        private ToolStripSeparator _ToolStripMenuItem2;
        private ToolStripMenuItem _pop_Tache_Planifier_Gamme;
        private ToolStripMenuItem _pop_Tache_Non_Planifier_Gamme;
        private ToolStripMenuItem _pop_Projection_Localiser;
        private ToolStripMenuItem _pop_Projection_ListesParam;
        private ToolStripMenuItem _pop_Projection_Ressource;
        private ToolStripSeparator _pop_Projection_sep_Calendrier;
        private ToolStripMenuItem _pop_Projection_Planifier;
        private ToolStripMenuItem _pop_Projection_Autre;
        private ToolStripMenuItem _pop_Diagramme_Planifier;
        private ToolStripMenuItem _pop_Diagramme_Localiser;
        private ToolStripSeparator _pop_Diagramme_sep_Naviguer;
        private PictureBox _pic_Ici;
        private ToolStripSeparator _pop_Projection_sep_Charge;
        private ToolStripMenuItem _pop_Diagramme_Deplace_Selection;
        private ToolStripMenuItem _pop_Diagramme_Echelle_1;
        private ToolStripMenuItem _pop_Diagramme_Echelle_2;
        private ToolStripMenuItem _pop_Diagramme_Echelle_3;
        private ToolStripMenuItem _pop_Diagramme_Echelle_4;
        private ToolStripMenuItem _pop_Diagramme_Echelle_5;
        private ToolStripSeparator _pop_Diagramme_sep_Echelles;
        private ToolStripSeparator _pop_Diagramme_sep_Calendrier;
        private ToolStripSeparator _pop_Tache_Sep_Etendre;
        private ToolStripMenuItem _pop_Tache_Etendre_Selection;
        private ToolStripMenuItem _pop_Tache_Regrouper_Selection;
        private ToolStripMenuItem _pop_TacheSupprimerLiens;
        private ToolStripMenuItem _pop_TacheSupprimerLiensEntrant;
        private ToolStripMenuItem _pop_TacheSupprimerLiensSortant;
        private ToolStripMenuItem _pop_Tache_Supprimer_Liens_Selection;
        private ToolStripSeparator _pop_Tache_sep_Appli;
        private ToolStripMenuItem _pop_Tache_Appli_Ext;
        private ToolStripMenuItem _pop_Tache_Fractionner;
        private ToolStripMenuItem _pop_Tache_Fusionner;

        /// <summary>
        /// Private, so only this class's partial parts can read it; protected members below are
        /// also visible to derived forms.
        /// </summary>
        private const string CLASS_MDI_TYPE = "Xgantt";

        //  Colonnes de la matrice de traitement des noeuds
        protected const short NODE_ID = 0;
        /// <summary>
        /// Node column indices run from 0 to 63 with no gaps and no duplicates. Values 0 to 10 come
        /// first, NODE_COD_PROJECTION_ID takes 63, and 11 to 62 follow in order.
        /// </summary>
        protected const short NODE_DATE_DEBUT_TRANSITION = 1;
        protected const short NODE_DATE_DEBUT_TACHE = 2;
        protected const short NODE_DUREE_TACHE = 3;
        protected const short NODE_DUREE_TACHE_MAJOREE = 4;
        protected const short NODE_DATE_FIN_TACHE = 5;
        protected const short NODE_COD_CALENDRIER = 6;
        protected const short NODE_COD_GROUPEMENT = 7;
        protected const short NODE_LIB_GROUPEMENT = 8;
        protected const short NODE_COD_PROJECTION = 9;
        protected const short NODE_LIB_PROJECTION = 10;
        /// <summary>
        /// Declared out of sequence with the value 63, the highest node column, and not 11.
        /// Inserting a new column must therefore use 64 and raise MAX_CHAMPS_NODE, not shift the
        /// later values.
        /// </summary>
        protected const short NODE_COD_PROJECTION_ID = 63;
        protected const short NODE_LIB_LIGNE1 = 11;
        // Les 5 lignes du fond de page 3
        protected const short NODE_LIB_LIGNE2 = 12;
        protected const short NODE_LIB_LIGNE3 = 13;
        protected const short NODE_LIB_LIGNE4 = 14;
        protected const short NODE_LIB_LIGNE5 = 15;
        protected const short NODE_MAP_TACHE = 16;
        protected const short NODE_MAP_LIGNE1 = 17;
        protected const short NODE_MAP_LIGNE2 = 18;
        protected const short NODE_MAP_LIGNE3 = 19;
        protected const short NODE_MAP_LIGNE4 = 20;
        protected const short NODE_MAP_LIGNE5 = 21;
        protected const short NODE_LIB_ALERTE = 22;
        protected const short NODE_MAP_ALERTE = 23;
        protected const short NODE_VERROUILLE = 24;
        protected const short NODE_A_PLANIFIER = 25;
        protected const short NODE_DEGRE_AVANCEMENT = 26;
        /// <summary>
        /// Start-date columns exist only for markers 2 to 5 plus the V marker. There is no
        /// NODE_DATE_DEBUT_MARQUEUR1.
        /// </summary>
        protected const short NODE_DATE_DEBUT_MARQUEUR2 = 27;
        protected const short NODE_DATE_DEBUT_MARQUEUR3 = 28;
        protected const short NODE_DATE_DEBUT_MARQUEUR4 = 29;
        protected const short NODE_DATE_DEBUT_MARQUEUR5 = 30;
        protected const short NODE_DATE_DEBUT_MARQUEURV = 31;
        protected const short NODE_TAILLE_MARQUEURH = 32;
        protected const short NODE_TAILLE_MARQUEURV = 33;
        /// <summary>
        /// The map column for marker n is 33 + n, so marker 1 is 34 and marker 10 is 43.
        /// </summary>
        protected const short NODE_MAP_MARQUEUR1 = 34;
        protected const short NODE_MAP_MARQUEUR2 = 35;
        protected const short NODE_MAP_MARQUEUR3 = 36;
        protected const short NODE_MAP_MARQUEUR4 = 37;
        protected const short NODE_MAP_MARQUEUR5 = 38;
        protected const short NODE_MAP_MARQUEUR6 = 39;
        protected const short NODE_MAP_MARQUEUR7 = 40;
        protected const short NODE_MAP_MARQUEUR8 = 41;
        protected const short NODE_MAP_MARQUEUR9 = 42;
        protected const short NODE_MAP_MARQUEUR10 = 43;
        /// <summary>
        /// The pattern column for marker n is its map column plus 10. Marker 4, for example, uses
        /// map 37 and pattern 47.
        /// </summary>
        protected const short NODE_PATTERN_MARQUEUR1 = 44;
        protected const short NODE_PATTERN_MARQUEUR2 = 45;
        protected const short NODE_PATTERN_MARQUEUR3 = 46;
        protected const short NODE_PATTERN_MARQUEUR4 = 47;
        protected const short NODE_PATTERN_MARQUEUR5 = 48;
        protected const short NODE_PATTERN_MARQUEUR6 = 49;
        protected const short NODE_PATTERN_MARQUEUR7 = 50;
        protected const short NODE_PATTERN_MARQUEUR8 = 51;
        protected const short NODE_PATTERN_MARQUEUR9 = 52;
        protected const short NODE_PATTERN_MARQUEUR10 = 53;
        protected const short NODE_ID_SOURCE = 54;
        protected const short NODE_COMMENCER = 55;
        protected const short NODE_TERMINER = 56;
        protected const short NODE_DATE_DEBUT_INITIALE = 57;
        protected const short NODE_DATE_FIN_INITIALE = 58;
        protected const short NODE_MARKED = 59;
        protected const short NODE_ALERTE_VISIBLE = 60;
        protected const short NODE_DUREE_REGLAGE = 61;
        protected const short NODE_MARK_COPIE = 62;
        /// <summary>
        /// Equal to the count of node columns: indices 0 through 63 give 64 entries, so a dimension
        /// sized with this value covers every column, NODE_COD_PROJECTION_ID included.
        /// </summary>
        protected const short MAX_CHAMPS_NODE = 64;
        //  Colonnes de la matrice de traitement des liens
        protected const short LINK_ID = 0;
        /// <summary>
        /// Indices into the link matrix. Predecessor and successor occupy columns 1 and 2, next to
        /// LINK_ID at 0.
        /// </summary>
        protected const short LINK_PREDECESSEUR = 1;
        protected const short LINK_SUCCESSEUR = 2;
        protected const short LINK_TYPE = 3;
        protected const short LINK_DUREE = 4;
        protected const short LINK_VISIBLE = 5;
        protected const short LINK_ETAT = 6;
        protected const short MAX_CHAMPS_LINK = 6;

        //  Identifiants Map des differents types de couleur[pour la table de couleur]
        protected const string MAP_COULEUR = "Map Couleur";
        /// <summary>
        /// Map identifiers are plain strings containing spaces, so any lookup by name must
        /// reproduce them character for character.
        /// </summary>
        protected const string MAP_PATTERN_MARQUEUR = "Map Pattern Marqueur";

        //  Identifiants Layers
        protected const string NOM_LAYER_TACHE = "Tache";
        /// <summary>
        /// Layer identifiers are compared as strings; renaming one here changes which layer name
        /// every user of the constant refers to.
        /// </summary>
        protected const string NOM_LAYER_TRANSITION = "Transition";
        protected const string NOM_LAYER_AVANCEMENT = "Avancement";
        protected const string NOM_LAYER_VERROU = "Verrou";
        protected const string NOM_LAYER_ALERTE = "Alerte";
        protected const string NOM_LAYER_COMMENCER = "Commencer";
        protected const string NOM_LAYER_REGLAGE = "Reglage";
        protected const string NOM_LAYER_SELECTION = "Selection";

        // suffixe des layers dynamiques
        protected const string SUFFIXE_LAYER_COULEUR = "Ligne_Couleur_";
        protected const string SUFFIXE_LAYER_MARQUEUR = "Marqueur_";

        // suffixe des filtres dynamiques
        protected const string SUFFIXE_FILTER_MARQUEUR = "Marqueur";


        /// <summary>
        /// Protected fields from here on are shared with derived forms as well as with the other
        /// partial parts.
        /// </summary>
        protected claGanttFormStatus _oFormStatus;


        /// <summary>
        /// Typed XGantt node and link references, null until assigned, so readers must expect null
        /// before any node or link has been stored.
        /// </summary>
        protected VcNode _NodeCurr;
        protected VcLink _LinkCurr;
        /// <summary>
        /// A row of the typed TACHE table in dsTache1; typed column accessors on such a row throw
        /// when the underlying value is DBNull, unless the matching Is...Null check is used first.
        /// </summary>
        protected dsTache1.TACHERow _TacheCurr;

        ///  pour les noeuds "GROUPE de taches"
        protected short _GroupLevelCurr;
        /// <summary>
        /// Defaults to null, not the empty string, until assigned.
        /// </summary>
        protected string _GroupNameCurr;
        protected string _SuperGroupNameCurr;

        /// pour gérer les sélection de noeuds.
        protected VcNodeCollection _NodeColMarked;
        /// <summary>
        /// A second VcNodeCollection of the same type as _NodeColMarked, kept as a separate field
        /// so both collections can be held at once.
        /// </summary>
        protected VcNodeCollection _NodeColMarkedSuspend;

        /// pour gérer les sélections de puis identifier les groupes
        protected VcGroup _GroupCurr;
        /// <summary>
        /// VcGroup references, null until assigned, declared alongside the group level and name
        /// fields above.
        /// </summary>
        protected VcGroup _SuperGroupCurr;

        /// <summary>
        /// Integer list, null until created; calling Add or indexing before assignment throws
        /// NullReferenceException.
        /// </summary>
        protected List<int> _NodeOrder;


        /// <summary>
        /// Integer field; like every numeric field here, it starts at 0 until assigned.
        /// </summary>
        private int _CouleurEvidence;
        private List<ListElementsEvidence> _ListEvidences;
        /// <summary>
        /// SortedSet keeps its items ordered and drops any item that compares equal to one already
        /// present. claItemEvidence therefore needs an ordering, either through IComparable or a
        /// comparer supplied when the set is built.
        /// </summary>
        private SortedSet<claItemEvidence> _lstMiseEnEvidenceCourante;
        /// <summary>
        /// Explicitly initialized to false, which is also the default value for a bool field.
        /// </summary>
        private bool _blnCouperEnCours = false;

        /// <summary>
        /// String list, null until created.
        /// </summary>
        protected List<string> _tabLinkVisibles;

        /// <summary>
        /// One VcCalendar held in a field, separate from the calendar collection declared later.
        /// </summary>
        protected VcCalendar _CalendrierEchelle;
        protected ToolTip _ToolTip;

        /// <summary>
        /// These three independent flags start at false when the form instance is created.
        /// </summary>
        protected bool _Formulaire_Charge;

        protected bool _Formulaire_Xgantt_Gele;

        protected bool _blnFormulaire_Geler;

        /// <summary>
        /// An int constant of 1, used as a pixel-free integer margin value. It cannot be changed at
        /// run time.
        /// </summary>
        protected const int MARGE_MARQUEURS_V = 1;
        protected const int INACTIF = -4144690;
        /// <summary>
        /// Integer counters initialized to 0; a width of 0 stays in effect until something assigns
        /// it.
        /// </summary>
        protected int _Nb_MarqueursH_Visibles;
        protected int _Largeur_Ensemble_MarqueursH;

        /// <summary>
        /// A rectangular two-dimensional string array, so every row has the same length. The
        /// one-dimensional bool and string arrays below are separate objects and must be sized on
        /// their own.
        /// </summary>
        protected string[,] _tab_Zone_Layer;
        protected bool[] _tab_Impose_Couleur;
        protected string[] _tab_Couleur_Layer;

        ///  "Item de menu contextuel ouvert sur un noeud tache (voir pop_Tache_Detail_Click)
        private claAppHistorique _ElementDetail = null;

        ///  Les variables suivantes sont utilisés par l'evenement NodeMoveEvent pour la gestion des mouvements de noeuds

        private int _NodeModifying_cptNode1;  // compte les appels à NodeMoveEvent pour un meme mouvement d'une tache vers un autre Xgantt
        private int _NodeModifying_cptNode2;
        // compte les appels à NodeMoveEvent pour un meme mouvement deplacant plusieurs taches vers un autre xgantt
        private int _NodeCreating_cptNode1;
        /// <summary>
        /// Counters for node creation, kept apart from the _NodeModifying counters so both kinds of
        /// count can run without interfering.
        /// </summary>
        private int _NodeCreating_cptNode2;
        private int _NodeCreating_cptNodeTotal;

        private bool _NodeModifying_Changement_Projection;    // si true, projection a changée lors du déplacement
        /// <summary>
        /// As an enum field it starts at DialogResult.None, which has the value 0, so the
        /// initialization-disabled state described in the trailing comment holds from construction
        /// until an assignment.
        /// </summary>
        private DialogResult _NodeModifying_Changement_Groupe_Ressource_Accepte;  // IMPORTANT La valeur DialogResult.None est utilisée pour désactiver l'initialisation de cette variable au début du mouvement de chaque noeud
        /// <summary>
        /// Also starts at DialogResult.None, since it has no initializer.
        /// </summary>
        private DialogResult _NodeModifying_Changement_Ressource_Non_Compatible_Accepte;

        /// <summary>
        /// Bool flag that defaults to false.
        /// </summary>
        private bool _NodeModifying_Resize_Effectue;
        /// <summary>
        /// Microsoft.VisualBasic.Collection is indexed from 1, not 0, and can also hold items under
        /// string keys. Code that loops over it must start at 1 and run up to Count.
        /// </summary>
        private Collection _NodeModifying_colRowTacheModifiees;

        /// <summary>
        /// Point is a value type, so this field starts at (0, 0) rather than null, and copies of it
        /// do not affect the field.
        /// </summary>
        private Point _DiagramClicPoint;

        /// <summary>
        /// Ten slots, matching the ten marker menu items and the ten marker map and pattern
        /// columns. The array exists at construction, but each element stays null until set.
        /// </summary>
        private ToolStripMenuItem[] _tab_pop_Tache_Marqueur = new ToolStripMenuItem[10];


        /// <summary>
        /// Integer list, null until created.
        /// </summary>
        private List<int> _tabTacheAjoutee;

        private string _strCodeRessourceOrigine;
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _blnDeplacementInterdit;

        private bool _blnUpdateModif = false;
        /// <summary>
        /// The default DateTime is DateTime.MinValue, which can be told apart from any real start
        /// time.
        /// </summary>
        private DateTime _dteDebutModif = default;

        /// <summary>
        /// Static, so a single value is shared by every open instance of this form, not kept per
        /// window.
        /// </summary>
        public static bool bln_Attente = false;
        /// <summary>
        /// Not initialized here; if used as a lock target it must be assigned first, because lock
        /// on a null reference throws ArgumentNullException.
        /// </summary>
        private object _objLock;
        /// <summary>
        /// Explicitly null; an untyped ArrayList, so elements come back as object and need a cast.
        /// </summary>
        private ArrayList _ListNodeTache = null;
        /// <summary>
        /// Seven string-to-string dictionaries, all null until created. Once built, their indexer
        /// throws KeyNotFoundException for a missing key, while TryGetValue does not, and the
        /// default key comparison is ordinal and case-sensitive.
        /// </summary>
        private Dictionary<string, string> _lstCoulRessource = null;
        private Dictionary<string, string> _lstCoulGrpRessource = null;
        private Dictionary<string, string> _lstCoulEntite = null;
        private Dictionary<string, string> _lstCoulTechnique = null;
        private Dictionary<string, string> _lstCoulUnite = null;
        private Dictionary<string, string> _lstCoulOperation = null;
        private Dictionary<string, string> _lstCoulDonneeRef = null;
        /// <summary>
        /// A 64-bit counter starting at 0.
        /// </summary>
        private long _lngCptLien = 0;
        private bool _blnDeplacementTache = false;
        private claControleurDeplacement _octrlDeplacement;
        /// <summary>
        /// A nullable bool with three states: null is different from false, so checks must handle
        /// HasValue and not just the value.
        /// </summary>
        private bool? _blnChangePlanificationDeplacement;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
        /// directly. The field is null until a timer is created.
        /// </summary>
        private System.Windows.Forms.Timer _tmrIci = null;
        /// <summary>
        /// A sorted set of longs that ignores duplicates. It is null until created.
        /// </summary>
        private SortedSet<long> _lstMarkedNodes = null;
        private bool _blnAfficheLienMultiple = false;
        private bool _blnMousedown = false;
        /// <summary>
        /// Default value of DateTime.MinValue.
        /// </summary>
        private DateTime _dteDateDebutDrag = default;
        private bool _blnAnnulerDeplacement = false;

        private bool _blnActualiseCalendriers;
        /// <summary>
        /// List of strings, null until created, next to the bool flag above it.
        /// </summary>
        private List<string> _lstCalendriersActualisables;

        /// <summary>
        /// Maps a string key to its own list of DateTime values; each list has to be created before
        /// it can be added to.
        /// </summary>
        private Dictionary<string, List<DateTime>> _lstCalendriersDatesActualisables;
        private List<string> _lstCalendriersSemainesActualisables;

        /// <summary>
        /// Private delegate fields whose names end in Event. A null field means no handler is
        /// attached, and invoking it directly would throw NullReferenceException, so calls need a
        /// null check.
        /// </summary>
        private ClickGanttEventHandler ClickGanttEvent;
        private Selection_Aucune_TacheEventHandler Selection_Aucune_TacheEvent;
        private Selection_Tache_UniqueEventHandler Selection_Tache_UniqueEvent;
        private Selection_Tache_MultiplesEventHandler Selection_Tache_MultiplesEvent;

        /// <summary>
        /// A second Windows Forms timer, independent of _tmrIci, so each has its own interval and
        /// Tick handler.
        /// </summary>
        private System.Windows.Forms.Timer _timer;
        private List<long> _lstListeTachesDeplacees;
        /// <summary>
        /// Nullable bool; null can stand apart from both true and false.
        /// </summary>
        private bool? _blnUtilisationFormule_Libelle_Couleur;
        private frmOrdonnancerRessource _frmRessource;
        private int _ZoomFactor;
        private claPaletteDP _p;
        /// <summary>
        /// XGantt calendar, work-week and work-day collections, null until assigned; the two string
        /// lists that follow are separate from them.
        /// </summary>
        private VcCalendarCollection _CalendarCollection;
        private VcWorkweekCollection _WorkWeekCollection;
        private VcWorkdayCollection _WorkDayCollection;
        private List<string> w_lstWorkWeekTraiter;
        private List<string> w_lstWorkDayTraiter;
        /// <summary>
        /// A Stopwatch measures nothing until Start is called, and Elapsed keeps adding up across
        /// Start and Stop until Reset or Restart.
        /// </summary>
        private Stopwatch _stRec;
        private Stopwatch _stRecUpdate;
        private bool _blnProjectionsChargees;
        private bool _blnProjectionACharger;
        /// <summary>
        /// SortedDictionary keeps its string keys sorted with the default comparer and holds
        /// untyped object arrays as values, so each element read must be cast to its expected type.
        /// </summary>
        private SortedDictionary<string, object[]> w_tabGroupement;
        private SortedDictionary<string, object[]> w_tabProjection;
        private claStrDonnee _donneeTri;
        private claStrDonnee _donneeProTri;
        private claStrDonnee _donneeGrp;
        private claStrDonnee _donneePro;
        /// <summary>
        /// Two bool flags that default to false.
        /// </summary>
        private bool _controlKeyPressed;
        private bool _blnSelectionShift;

        /// <summary>
        /// Imports the ANSI SendMessageA entry point of user32. SetLastError is true, so
        /// Marshal.GetLastWin32Error can read the error code right after a call, and the int return
        /// value is whatever the particular message defines.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int SendMessage(int hwnd, uint wMsg, IntPtr wParam, IntPtr lParam);
    }
}
