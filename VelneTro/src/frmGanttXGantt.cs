/*
 * Declares the state of an MDI child form that hosts a NETRONIC XGantt chart (VcGantt). The state
 * covers the context-menu strips and their items, the node, link, task row and groups currently in
 * focus, marked-node collections, counters and flags for node creation and modification, and
 * calendar collections. Constant tables give a fixed index to each data field of a Gantt node and
 * link, and name the chart's layers and maps. Disposal frees the designer container before the
 * base form, and the base step runs even when the container's disposal throws.
 */
using DirectPlanning;
using VelneTro.AppLayer;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static System.Math;

namespace VelneTro
{
    [DesignerGenerated()]
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Container for designer-created components; it is released in Dispose only on the
        /// explicit-dispose path and only when it has been created.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Frees the form's own components before handing off to the base form, which releases the
        /// rest of the form's resources.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // When disposing is false the call comes from finalization, where other managed
                // objects may already be finalized, so the container is left alone in that case.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Placed in finally so the base form is always disposed, even if disposing the
                // container throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The Gantt chart control instance; it is declared here without an initializer, so it is
        /// null until assigned.
        /// </summary>
        VcGantt _obj_gantt;

        /// <summary>
        /// The menu strip and item fields below have no initializers and stay null until assigned;
        /// they are internal so other code in the same assembly can reach them.
        /// </summary>
        internal ContextMenuStrip popr_Tache;
        internal ToolStripSeparator pop_Tache_sep_SousDiagramme;
        internal ToolStripMenuItem pop_Tache_Copier;
        internal ToolStripMenuItem pop_Tache_Couper;
        internal ToolStripMenuItem pop_Tache_Supprimer;
        internal ToolStripMenuItem pop_Tache_Detail;
        internal ToolStripMenuItem pop_Tache_Scinder;
        internal ContextMenuStrip popr_Lien;
        internal ToolStripMenuItem pop_Lien_Modifier;
        internal ToolStripMenuItem pop_Lien_Supprimer;
        internal ContextMenuStrip popr_Diagramme;
        internal ToolStripMenuItem pop_Diagramme_Coller;
        internal ToolStripSeparator pop_Diagramme_sep_Creer_Tache;
        internal ToolStripMenuItem pop_Diagramme_Rechercher;
        internal ContextMenuStrip popr_Projection;
        internal ContextMenuStrip popr_Echelle;
        internal ToolStripMenuItem pop_Diagramme_Calendrier;
        internal ToolStripSeparator pop_Diagramme_sep_Modes;
        internal ToolStripMenuItem pop_Diagramme_ModeSelection;
        internal ToolStripMenuItem pop_Diagramme_ModeCreationTache;
        internal ToolStripMenuItem pop_Diagramme_ModeCreationLien;
        internal ToolStripSeparator pop_Projection_sep_Recherche;
        internal ToolStripMenuItem pop_Projection_Rechercher;
        internal ToolStripMenuItem pop_Projection_Charge;
        internal ToolStripMenuItem pop_Projection_Calendrier;
        internal ToolStripMenuItem pop_Echelle_DebutOrdo;
        internal ToolStripMenuItem pop_Echelle_FinOrdo;
        internal ToolStripSeparator pop_Echelle_sep_FinOrdo;
        internal ToolStripMenuItem pop_Echelle_1;
        internal ToolStripMenuItem pop_Echelle_2;
        internal ToolStripMenuItem pop_Echelle_3;
        internal ToolStripMenuItem pop_Echelle_4;
        internal ToolStripMenuItem pop_Echelle_5;
        internal ToolStripMenuItem pop_Echelle_Editer;
        internal PictureBox pic_logo;
        internal PictureBox pic_bidon;
        internal ToolStripSeparator pop_Tache_sep_1;
        internal ToolStripMenuItem pop_Tache_Deplacer_Vers_Machine_Compatible;
        internal ToolStripMenuItem pop_Tache_Reporter;
        internal ToolStripMenuItem pop_Tache_Dupliquer;
        internal ToolStripSeparator pop_Tache_Sep_2;
        internal ToolStripMenuItem pop_Tache_Marqueurs;
        internal ToolStripSeparator pop_Tache_Marqueurs_sep_vertical;
        /// <summary>
        /// Ten marker items, Marqueur_1 to Marqueur_10. The same count appears in the
        /// NODE_MAP_MARQUEUR and NODE_PATTERN_MARQUEUR constants below.
        /// </summary>
        internal ToolStripMenuItem Pop_Tache_Marqueur_1;
        internal ToolStripMenuItem Pop_Tache_Marqueur_2;
        internal ToolStripMenuItem Pop_Tache_Marqueur_3;
        internal ToolStripMenuItem Pop_Tache_Marqueur_4;
        internal ToolStripMenuItem Pop_Tache_Marqueur_5;
        internal ToolStripMenuItem Pop_Tache_Marqueur_6;
        internal ToolStripMenuItem Pop_Tache_Marqueur_7;
        internal ToolStripMenuItem Pop_Tache_Marqueur_8;
        internal ToolStripMenuItem Pop_Tache_Marqueur_9;
        internal ToolStripMenuItem Pop_Tache_Marqueur_10;
        internal ToolStripMenuItem pop_Tache_Autres_Actions;
        internal ToolStripMenuItem pop_Tache_Detail_XGantt;
        internal ToolStripMenuItem pop_Tache_Caler_Gamme_A_Gauche;
        internal ToolStripMenuItem pop_Tache_Caler_Gamme_A_Droite;
        internal ToolStripSeparator pop_Tache_Autres_Actions_Sep_1;
        internal ToolStripMenuItem pop_Tache_Reporter_24h00;
        internal ToolStripMenuItem pop_Tache_Reporter_48h00;
        internal ToolStripMenuItem pop_Tache_Reporter_1_Semaine;
        internal ToolStripMenuItem pop_Tache_Reporter_2_Semaines;
        internal ToolStripSeparator pop_Tache_Reporter_Sep_1;
        internal ToolStripMenuItem pop_Tache_Reporter_Date;
        internal ToolStripMenuItem pop_Tache_Reporter_Plusieurs_Heures;
        internal ToolStripMenuItem pop_Tache_Reporter_Plusieurs_Jours;
        internal ToolStripMenuItem pop_Tache_Reporter_Plusieurs_Semaines;
        internal ToolStripMenuItem pop_Tache_Dupliquer_24h00;
        internal ToolStripMenuItem pop_Tache_Dupliquer_48h00;
        internal ToolStripMenuItem pop_Tache_Dupliquer_1_Semaine;
        internal ToolStripMenuItem pop_Tache_Dupliquer_2_Semaines;
        internal ToolStripSeparator pop_Tache_Dupliquer_Sep_1;
        internal ToolStripMenuItem pop_Tache_Dupliquer_Date;
        internal ToolStripMenuItem pop_Tache_Dupliquer_Plusieurs_Heures;
        internal ToolStripMenuItem pop_Tache_Dupliquer_Plusieurs_Jours;
        internal ToolStripMenuItem pop_Tache_Dupliquer_Plusieurs_Semaines;
        internal ToolStripMenuItem pop_Diagramme_Naviguer;
        internal ToolStripSeparator pop_Diagramme_sep_Coller;
        internal ToolStripMenuItem pop_Diagramme_Creer_Tache;
        internal ToolStripMenuItem pop_Tache_Planifier_Liste;
        internal ToolStripMenuItem pop_Tache_Terminer_Liste;
        internal ToolStripMenuItem pop_Tache_Verrouiller_Liste;
        internal ToolStripMenuItem pop_Tache_Planifier;
        internal ToolStripMenuItem pop_Tache_Non_Planifier;
        internal ToolStripMenuItem pop_Tache_Terminer;
        internal ToolStripMenuItem pop_Tache_Non_Commencer;
        internal ToolStripMenuItem pop_Tache_Verrouiller;
        internal ToolStripMenuItem pop_Tache_Non_Verrouiller;
        internal ToolStripMenuItem pop_Tache_Coller;
        internal ToolStripMenuItem pop_Diagramme_NaviguerVueGlobale;
        internal ToolStripMenuItem pop_Tache_Dupliquer_Immediat;
        internal ToolStripMenuItem pop_Echelle_AllerDateJour;
        internal ToolStripMenuItem pop_Echelle_Aller;
        internal ToolStripMenuItem pop_Echelle_AllerDebutPlanif;
        internal ToolStripMenuItem pop_Echelle_AllerFinPlanif;
        internal ToolStripSeparator pop_Echelle_sep_Aller;
        internal ToolStripMenuItem pop_Tache_Lier;
        internal ToolStripSeparator pop_Echelle_Sep_Echelles;
        internal ToolStripMenuItem popCalendrierEchelle;
        internal ToolStripMenuItem pop_Tache_Commencer;
        internal ToolStripMenuItem pop_Tache_Non_Terminer;
        internal ToolStripMenuItem pop_Tache_Crea;
        internal ToolStripSeparator pop_Tache_Sep_3;
        internal ToolStripMenuItem pop_Tache_Calendrier;
        internal ToolStripMenuItem pop_Tache_Alertes;
        internal ToolStripMenuItem pop_Tache_Alertes_Acquitter;
        internal ToolStripMenuItem pop_Tache_Alertes_AcquitterPerm;
        internal ToolStripMenuItem pop_Tache_Alertes_Reactiver;
        internal ToolStripMenuItem pop_Tache_Position_Declarer;
        internal ToolStripMenuItem pop_Tache_Regrouper;
        internal ToolStripMenuItem pop_Tache_Regrouper_Amont;
        internal ToolStripMenuItem pop_Tache_Regrouper_Tout;
        internal ToolStripMenuItem pop_Tache_Regrouper_Aval;
        internal ToolStripMenuItem pop_Projection_RegroupementDesGammes;
        internal ToolStripSeparator ToolStripMenuItem2;
        internal ToolStripMenuItem pop_Tache_Planifier_Gamme;
        internal ToolStripMenuItem pop_Tache_Non_Planifier_Gamme;
        internal ToolStripMenuItem pop_Projection_Localiser;
        internal ToolStripMenuItem pop_Projection_ListesParam;
        internal ToolStripMenuItem pop_Projection_Ressource;
        internal ToolStripSeparator pop_Projection_sep_Calendrier;
        internal ToolStripMenuItem pop_Projection_Planifier;
        internal ToolStripMenuItem pop_Projection_Autre;
        internal ToolStripMenuItem pop_Diagramme_Planifier;
        internal ToolStripMenuItem pop_Diagramme_Localiser;
        internal ToolStripSeparator pop_Diagramme_sep_Naviguer;
        internal PictureBox pic_Ici;
        internal ToolStripSeparator pop_Projection_sep_Charge;
        internal ToolStripMenuItem pop_Diagramme_Deplace_Selection;
        internal ToolStripMenuItem pop_Diagramme_Echelle_1;
        internal ToolStripMenuItem pop_Diagramme_Echelle_2;
        internal ToolStripMenuItem pop_Diagramme_Echelle_3;
        internal ToolStripMenuItem pop_Diagramme_Echelle_4;
        internal ToolStripMenuItem pop_Diagramme_Echelle_5;
        internal ToolStripSeparator pop_Diagramme_sep_Echelles;
        internal ToolStripSeparator pop_Diagramme_sep_Calendrier;
        internal ToolStripSeparator pop_Tache_Sep_Etendre;
        internal ToolStripMenuItem pop_Tache_Etendre_Selection;
        internal ToolStripMenuItem pop_Tache_Regrouper_Selection;
        internal ToolStripMenuItem pop_TacheSupprimerLiens;
        internal ToolStripMenuItem pop_TacheSupprimerLiensEntrant;
        internal ToolStripMenuItem pop_TacheSupprimerLiensSortant;
        internal ToolStripMenuItem pop_Tache_Supprimer_Liens_Selection;
        internal ToolStripSeparator pop_Tache_sep_Appli;
        internal ToolStripMenuItem pop_Tache_Appli_Ext;
        internal ToolStripMenuItem pop_Tache_Fractionner;
        internal ToolStripMenuItem pop_Tache_Fusionner;
        /// <summary>
        /// Declares the Win32 ANSI SendMessageA export from user32.dll. The window handle is passed
        /// as an int, wParam and lParam as pointer-sized values, and the call returns the message
        /// result as an int.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA", CharSet = CharSet.Ansi)]
        static extern int SendMessage(int hwnd, uint wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Status object for this Gantt form.
        /// </summary>
        protected claGanttFormStatus _oFormStatus;
        /// <summary>
        /// Chart node currently in focus; null until assigned.
        /// </summary>
        protected VcNode _NodeCurr;
        /// <summary>
        /// Chart link currently in focus; null until assigned.
        /// </summary>
        protected VcLink _LinkCurr;
        /// <summary>
        /// Typed data row for the task in focus; null until assigned.
        /// </summary>
        protected dsTache1.TACHERow _TacheCurr;
        /// <summary>
        /// Collections of marked chart nodes; neither is created here, so both stay null until
        /// assigned.
        /// </summary>
        protected NETRONIC.XGantt.VcNodeCollection _NodeColMarked;
        protected NETRONIC.XGantt.VcNodeCollection _NodeColMarkedSuspend;
        /// <summary>
        /// Current group and current super-group of the chart; both stay null until assigned.
        /// </summary>
        protected VcGroup _GroupCurr;
        protected VcGroup _SuperGroupCurr;
        /// <summary>
        /// Calendar held for the time scale.
        /// </summary>
        protected VcCalendar _CalendrierEchelle;
        /// <summary>
        /// Form-level flags. Both are false by default until code sets them.
        /// </summary>
        protected bool _Formulaire_Charge;
        protected bool _Formulaire_Xgantt_Gele;
        /// <summary>
        /// Marker counters; both start at zero.
        /// </summary>
        protected int _Nb_MarqueursH_Visibles;
        protected int _Largeur_Ensemble_MarqueursH;
        /// <summary>
        /// Static, so one value is shared by every instance of this form rather than held per
        /// window; it starts false.
        /// </summary>
        public static bool bln_Attente = false;
        List<ListElementsEvidence> _ListEvidences;
        /// <summary>
        /// Being a SortedSet, it enumerates items in comparer order. Adding an item that compares
        /// equal to one already present leaves the set unchanged, and Add returns false.
        /// </summary>
        SortedSet<claItemEvidence> _lstMiseEnEvidenceCourante;
        bool _blnCouperEnCours = false;
        protected bool _blnFormulaire_Geler;
        /// <summary>
        /// Starts null, so code reading it must allow for no element having been assigned.
        /// </summary>
        claAppHistorique _ElementDetail = null;
        /// <summary>
        /// Counters for node modification and node creation. Each starts at zero as a per-instance
        /// field.
        /// </summary>
        int _NodeModifying_cptNode1 = 0;
        int _NodeModifying_cptNode2 = 0;
        int _NodeCreating_cptNode1 = 0;
        int _NodeCreating_cptNode2 = 0;
        int _NodeCreating_cptNodeTotal = 0;
        bool _NodeModifying_Changement_Projection = false;
        /// <summary>
        /// Both answer fields start at DialogResult.Retry rather than the default None. Code
        /// comparing them against None therefore does not match the initial value.
        /// </summary>
        DialogResult _NodeModifying_Changement_Groupe_Ressource_Accepte = System.Windows.Forms.DialogResult.Retry;
        DialogResult _NodeModifying_Changement_Ressource_Non_Compatible_Accepte = System.Windows.Forms.DialogResult.Retry;
        bool _NodeModifying_Resize_Effectue = false;
        /// <summary>
        /// Original resource code; it starts as an empty string, not null.
        /// </summary>
        string _strCodeRessourceOrigine = "";
        bool _blnDeplacementInterdit = false;
        bool _blnUpdateModif = false;
        /// <summary>
        /// Unassigned DateTime fields hold default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        DateTime _dteDebutModif;
        /// <summary>
        /// Untyped ArrayList, so its elements come back as object and need a cast on read.
        /// </summary>
        ArrayList _ListNodeTache;
        /// <summary>
        /// Link counter held as a 64-bit long, starting at zero.
        /// </summary>
        long _lngCptLien = 0;
        bool _blnDeplacementTache = false;
        /// <summary>
        /// Resolves to System.Windows.Forms.Timer, since that namespace is imported and neither
        /// System.Threading nor System.Timers is. Its Tick events therefore run on the UI thread.
        /// </summary>
        Timer _tmrIci;
        bool _blnAfficheLienMultiple = false;
        bool _blnMousedown = false;
        /// <summary>
        /// Both flags default to false.
        /// </summary>
        bool _blnAnnulerDeplacement;
        bool _blnActualiseCalendriers;

        /// <summary>
        /// Type tag for this MDI child.
        /// </summary>
        const string CLASS_MDI_TYPE = "Xgantt";

        #region "Constantes Diagramme"
        /// <summary>
        /// Index of each node data field. Indices 0 to 62 run in order, and NODE_COD_PROJECTION_ID
        /// takes 63. Marker k (1 to 10) keeps its map at 33+k and its pattern at 43+k; for example,
        /// marker 3 uses map 36 and pattern 46. Start dates exist only for markers 2 to 5, at 27 to
        /// 30, plus the vertical marker at 31.
        /// </summary>
        protected const short NODE_ID = 0;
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
        /// Listed next to the projection fields but given the highest index, 63, after all other
        /// node fields.
        /// </summary>
        protected const short NODE_COD_PROJECTION_ID = 63;
        protected const short NODE_LIB_LIGNE1 = 11;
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
        protected const short NODE_DATE_DEBUT_MARQUEUR2 = 27;
        protected const short NODE_DATE_DEBUT_MARQUEUR3 = 28;
        protected const short NODE_DATE_DEBUT_MARQUEUR4 = 29;
        protected const short NODE_DATE_DEBUT_MARQUEUR5 = 30;
        protected const short NODE_DATE_DEBUT_MARQUEURV = 31;
        protected const short NODE_TAILLE_MARQUEURH = 32;
        protected const short NODE_TAILLE_MARQUEURV = 33;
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
        /// 64 equals the highest node index, 63, plus one. An array of this size has a slot for
        /// every index from 0 to 63.
        /// </summary>
        protected const short MAX_CHAMPS_NODE = 64;

        /// <summary>
        /// Index of each link data field, 0 through 6.
        /// </summary>
        protected const short LINK_ID = 0;
        protected const short LINK_PREDECESSEUR = 1;
        protected const short LINK_SUCCESSEUR = 2;
        protected const short LINK_TYPE = 3;
        protected const short LINK_DUREE = 4;
        protected const short LINK_VISIBLE = 5;
        protected const short LINK_ETAT = 6;
        /// <summary>
        /// Equals LINK_ETAT, the highest link index. It is therefore a last index, not a count:
        /// there are seven link fields, 0 through 6, unlike MAX_CHAMPS_NODE, which is one past the
        /// highest node index.
        /// </summary>
        protected const short MAX_CHAMPS_LINK = 6;

        /// <summary>
        /// Names of the colour map and the marker pattern map.
        /// </summary>
        protected const string MAP_COULEUR = "Map Couleur";
        protected const string MAP_PATTERN_MARQUEUR = "Map Pattern Marqueur";

        /// <summary>
        /// Fixed layer names for the task bar, transition, progress, lock, alert, start, set-up and
        /// selection layers.
        /// </summary>
        protected const string NOM_LAYER_TACHE = "Tache";
        protected const string NOM_LAYER_TRANSITION = "Transition";
        protected const string NOM_LAYER_AVANCEMENT = "Avancement";
        protected const string NOM_LAYER_VERROU = "Verrou";
        protected const string NOM_LAYER_ALERTE = "Alerte";
        protected const string NOM_LAYER_COMMENCER = "Commencer";
        protected const string NOM_LAYER_REGLAGE = "Reglage";
        protected const string NOM_LAYER_SELECTION = "Selection";
        /// <summary>
        /// Name fragments for colour-line and marker layers and for the marker filter. The first
        /// two end with an underscore; the third does not.
        /// </summary>
        protected const string SUFFIXE_LAYER_COULEUR = "Ligne_Couleur_";
        protected const string SUFFIXE_LAYER_MARQUEUR = "Marqueur_";
        protected const string SUFFIXE_FILTER_MARQUEUR = "Marqueur";
        protected const int MARGE_MARQUEURS_V = 1;
        protected const int INACTIF = -4144690;
        #endregion

        /// <summary>
        /// Nullable, so null means no value has been set yet, distinct from an explicit true or
        /// false.
        /// </summary>
        bool? _blnUtilisationFormule_Libelle_Couleur = null;
        /// <summary>
        /// Calendar, work-week and work-day collections; none is created here.
        /// </summary>
        VcCalendarCollection _CalendarCollection;
        VcWorkweekCollection _WorkWeekCollection;
        VcWorkdayCollection _WorkDayCollection;
        /// <summary>
        /// Name lists for work weeks and work days; both stay null until assigned.
        /// </summary>
        List<string> w_lstWorkWeekTraiter;
        List<string> w_lstWorkDayTraiter;
        /// <summary>
        /// Projection loading flags; both default to false.
        /// </summary>
        bool _blnProjectionsChargees;
        bool _blnProjectionACharger;
        /// <summary>
        /// Data descriptors for sorting, projection sorting, grouping and projection.
        /// </summary>
        claStrDonnee _donneeTri;
        claStrDonnee _donneeProTri;
        claStrDonnee _donneeGrp;
        claStrDonnee _donneePro;
        /// <summary>
        /// Keyboard modifier flags. _controlKeyPressed starts explicitly false; _blnSelectionShift
        /// is false by default.
        /// </summary>
        bool _controlKeyPressed = false;
        bool _blnSelectionShift;

        /// <summary>
        /// Node reference for an add operation; it is null until assigned.
        /// </summary>
        NETRONIC.XGantt.VcNode _NodeAjouter;
    }
}
