using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using VelneTro;
using VelneTro.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalreVo.Kernel;
using Winforms.Components;

namespace DirectPlanning.WinLayer;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
public partial class frmMain : RibbonForm, VelneTro.IMainWindow
{
    private claAppHistorique _ElementDetail;

    private frmOrdonnancerRessource _frmRessource;

    private DateTime _dteDateDebutDrag;

    private bool? _blnChangePlanificationDeplacement;

    private List<long> _lstListeTachesDeplacees;

    private IContainer components;

    private RibbonButton rib_Actions;

    private RibbonPanel rip_Infos;

    internal ToolStripMenuItem mnu_Ouvrir;

    internal ToolStripMenuItem mnu_Maint_generateur;

    internal ToolStripMenuItem mnu_worldview;

    internal StatusStrip bar_Status;

    internal RibbonTab rtb_Accueil;

    internal RibbonTab rtb_Edition;

    internal RibbonTab rtb_Affichage;

    internal RibbonTab rtb_Planification;

    internal RibbonTab rtb_Donnees;

    internal RibbonTab rtb_Configuration;

    internal RibbonPanel rpl_Accueil_Modes;

    internal VSRibbonButton rbtAccueil_ModeSelection;

    internal VSRibbonButton rbtAccueil_ModeCreation_Tache;

    internal VSRibbonButton rbtAccueil_ModeCreation_Lien;

    internal RibbonPanel rpl_Accueil_Recherche;

    internal VSRibbonPanel rpl_Accueil_Criteres_Rapides;

    internal RibbonPanel rpl_Accueil_Aller;

    internal RibbonPanel rpl_Accueil_Echelle;

    internal VSRibbonButton rbtAccueil_Recherche_Liste;

    internal VSRibbonButton rbtAccueil_Recherche;

    internal RibbonSeparator rbsRecherche1;

    internal VSRibbonButton rbtAccueil_Liste1;

    internal RibbonSeparator rbsRecherche2;

    internal VSRibbonButton rbtAccueil_Gestion_Listes;

    internal RibbonComboBox rbcAccueil_Contexte;

    internal VSRibbonButton rbtAccueil_Mise_Evidence;

    internal VSRibbonButton rbtAccueil_Sous_Diagramme;

    internal VSRibbonButton rbtAccueil_Selectionner;

    internal VSRibbonItemGroup rbgAccueil_Selectionner;

    internal VSRibbonButton rbtAccueil_Selection_Premier;

    internal VSRibbonButton rbtAccueil_Selectionner_Precedent;

    internal VSRibbonButton rbtAccueil_Selectionner_Suivant;

    internal VSRibbonButton rbtAccueil_Selectionner_Dernier;

    internal VSRibbonButton rbtAccueil_Aller_Debut;

    internal VSRibbonButton rbtAccueil_Aller_A;

    internal VSRibbonButton rbtAller_Aujourdhui;

    internal VSRibbonButton rbtAller_Date;

    internal VSRibbonButton rbtAller_Debut_Planification;

    internal VSRibbonButton rbtAccueil_Aller_Fin;

    internal VSRibbonButton rbtAller_Fin_Planification;

    internal VSRibbonButton rbtAller_Premiere_Tache;

    internal VSRibbonButton rbtAller_Derniere_Tache;

    internal RibbonPanel rpl_Edition_Edition;

    internal VSRibbonButton rbtEdition_Couper;

    internal VSRibbonButton rbtEdition_Copier;

    internal VSRibbonButton rbtEdition_Coller;

    internal VSRibbonButton rbtEdition_Supprimer;

    internal VSRibbon ribMain;

    internal RibbonTab RibbonTab7;

    internal VSRibbonButton rbtEdition_Planifier_Liste;

    internal VSRibbonButton rbtEdition_A_Planifier;

    internal VSRibbonButton rbtEdition_Planifier;

    internal VSRibbonButton rbtEdition_Terminer_Liste;

    internal VSRibbonButton rbtEdition_Terminer;

    internal VSRibbonButton rbtEdition_Non_Commencer;

    internal VSRibbonButton rbtEdition_Verrouiller_Liste;

    internal VSRibbonButton rbtEdition_Verrrouiller;

    internal VSRibbonButton rbtEdition_Non_Verrouiller;

    internal RibbonPanel rpl_Edition_Action_Tache;

    internal VSRibbonButton rbtEdition_Detail_Tache;

    internal VSRibbonButton rbtEdition_Marqueurs;

    internal RibbonSeparator rbsEdition_Action_Tache_Separator_1;

    internal VSRibbonButton rbtEdition_Subdiviser;

    internal VSRibbonButton rbtEdition_Caler_A_Gauche;

    internal VSRibbonButton rbtEdition_Caler_A_Droite;

    internal RibbonPanel rpl_Affichage_Modes;

    internal RibbonPanel rpl_Affichage_Options;

    internal RibbonComboBox rcbAffichage_Affichage;

    internal RibbonComboBox rcbAffichage_Couleur;

    internal RibbonCheckBox rckAffichage_Vue_Globale;

    internal RibbonCheckBox rckAffichage_Liens_Directs;

    internal RibbonCheckBox rckAffichage_Messages_Alerte;

    internal RibbonCheckBox rckAffichage_Temps_Condenser;

    internal RibbonPanel rpl_Planification_Aide;

    internal VSRibbonButton rbtPlanification_Aide_Planification;

    internal RibbonSeparator RibbonSeparator2;

    internal VSRibbonButton rbtPlanification_Calage_Gauche;

    internal VSRibbonButton rbtPlanification_Calage_Droite;

    internal VSRibbonButton rbtPlanification_Configurer_Dates;

    internal RibbonPanel rpl_Planification_Ordonnancement;

    internal RibbonPanel rpl_Planification_Deplacements;

    internal RibbonPanel rpl_Planification_Histogramme;

    internal VSRibbonButton rbtPlanification_Histogramme;

    internal RibbonPanel rpl_Donnees_Principales;

    internal VSRibbonButton rbtDonnees_Ressources;

    internal VSRibbonButton rbtDonnees_GroupeRessource;

    internal VSRibbonButton rbtEntites_Entites;

    internal VSRibbonButton rbtDonnees_Technique;

    internal RibbonPanel rpl_Calendrier;

    internal VSRibbonButton rbtCalendriers_Jour_Type;

    internal VSRibbonButton rbtCalendriers_Semaines_Type;

    internal VSRibbonButton rbtCalendriers_Divers;

    internal RibbonPanel rpl_Configuration_Administration;

    internal VSRibbonButton rbtConfiguration_Utilisateurs;

    internal RibbonPanel rpl_Condiguration_Donnees;

    internal VSRibbonButton rbtConfiguration_Entites;

    internal VSRibbonButton rbtConfiguration_Technique;

    internal RibbonPanel rpl_Configuration_Affichage;

    internal VSRibbonButton rbtConfiguration_Affichage;

    internal VSRibbonButton rbtConfiguration_Listes;

    internal VSRibbonButton rbtQuick_Ouvrir;

    internal VSRibbonButton rbtQuick_Recent;

    internal VSRibbonButton rbtQuick_Importer;

    internal VSRibbonButton rbtQuick_Rafraichir;

    internal VSRibbonButton rbtQuick_Signaler;

    internal VSRibbonButton rbtQuick_Sauver;

    internal VSRibbonButton rbtQuick_Annuler;

    internal VSRibbonButton rbtQuick_Retablir;

    internal VSRibbonButton rbtQuick_Apercu;

    internal VSRibbonButton rbtQuick_Impression;

    internal RibbonOrbMenuItem rbtMenu_Enregistrer;

    internal RibbonOrbMenuItem rbtMenu_Enregistrer_Sous;

    internal RibbonOrbMenuItem rbtMenu_Importer;

    internal RibbonOrbMenuItem rbtMenu_Actualiser;

    internal RibbonOrbMenuItem rbtMenu_Signaler;

    internal RibbonOrbMenuItem rbtMenu_Ouvrir;

    internal RibbonOrbMenuItem rbtMenu_Fermer;

    internal RibbonOrbMenuItem rbtMenu_Raccourci;

    internal RibbonOrbMenuItem rbtMenu_Nouveau;

    internal RibbonOrbMenuItem rbtMenu_Aide;

    internal RibbonOrbMenuItem rbtMenu_Options;

    internal RibbonOrbMenuItem rbtMenu_Quitter;

    internal VSRibbonButton rbtContexte_Entite_1;

    internal VSRibbonButton rbtContexte_Entite_2;

    internal VSRibbonButton rbtContexte_Entite_3;

    internal VSRibbonButton rbtContexte_Entite_4;

    internal VSRibbonButton rbtContexte_Entite_5;

    internal VSRibbonButton rbtContexte_Entite_6;

    internal VSRibbonButton rbtContexte_Entite_7;

    internal VSRibbonButton rbtContexte_Entite_8;

    internal VSRibbonButton rbtContexte_Entite_9;

    internal VSRibbonButton rbtContexte_Entite_10;

    internal VSRibbonButton rbtContexte_Element_1;

    internal VSRibbonButton rbtContexte_Element_2;

    internal VSRibbonButton rbtContexte_Element_3;

    internal VSRibbonButton rbtContexte_Element_4;

    internal VSRibbonButton rbtContexte_Element_5;

    internal VSRibbonButton rbtContexte_Element_6;

    internal VSRibbonButton rbtContexte_Element_7;

    internal VSRibbonButton rbtContexte_Element_8;

    internal VSRibbonButton rbtContexte_Element_9;

    internal VSRibbonButton rbtContexte_Element_10;

    internal VSRibbonButton rbtContexte_Ressource;

    internal VSRibbonButton rbtContexte_Gamme;

    internal VSRibbonButton rbtContexte_Recherche;

    internal VSRibbonButton rbtContexte_Retard;

    internal VSRibbonButton rbtContexte_Risque_Retard;

    internal VSRibbonButton rbtContexte_Alerte;

    internal VSRibbonButton rbtContexte_Alerte_Cycle;

    internal VSRibbonButton rbtContexte_Toutes_Tache;

    internal VSRibbonButton rbtConfiguration_Generale;

    internal VSRibbonButton rbtDonnees_UniteOeuvres;

    internal VSRibbonButton rbtDonnees_Operations;

    internal RibbonPanel rpl_Donnees_Entites;

    internal RibbonTab rtb_Statut;

    internal RibbonPanel rpl_Statut_Statut;

    internal VSRibbonItemGroup rig_Statut_Acces;

    internal RibbonTextBox rtxt_Statut_Acces;

    internal VSRibbonButton rbt_Statut_Acces;

    internal VSRibbonItemGroup rig_Statut_Planning;

    internal RibbonTextBox rtxt_Statut_Planning;

    internal VSRibbonItemGroup rig_Statut_Notification;

    internal RibbonTextBox rtxt_Statut_Notification;

    internal VSRibbonButton rbt_Statut_Notification;

    internal RibbonPanel rpl_Statut_Actions;

    internal VSRibbonButton rbt_Statut_Importer;

    internal VSRibbonButton rbt_Statut_Signaler;

    internal VSRibbonButton rbt_Statut_Basculer;

    internal RibbonOrbMenuItem rbtMenu_Impression_Configuration;

    internal RibbonOrbMenuItem rbtMenu_Recents;

    internal RibbonOrbMenuItem rbtMenu_Imprimer;

    internal RibbonOrbMenuItem rbtMenu_Basculer;

    internal RibbonOrbMenuItem rbtMenu_Administrer;

    internal RibbonSeparator RibbonSeparator3;

    internal RibbonSeparator RibbonSeparator4;

    internal RibbonSeparator RibbonSeparator5;

    internal RibbonOrbMenuItem rbtMenu_Proprietes_Planning;

    internal RibbonOrbMenuItem rbtMenu_Impression_Apercu;

    internal ToolStripProgressBar ToolStripProgressBar1;

    internal RibbonOrbMenuItem rbtMenu_Documentation;

    internal VSRibbonButton rbtAccueil_Echelle_1;

    internal VSRibbonButton rbtAccueil_Echelle_2;

    internal VSRibbonButton rbtAccueil_Echelle_3;

    internal VSRibbonButton rbtAccueil_Echelle_4;

    internal VSRibbonButton rbtAccueil_Echelle_5;

    internal VSRibbonItemGroup rbgAccueil_Ligne1;

    internal RibbonPanel rpl_Donnees_Outils;

    internal VSRibbonButton rbtDonnees_Epuration;

    internal ToolStripStatusLabel tss_Mode;

    internal ToolStripStatusLabel tss_Utilisateur;

    internal VSRibbonButton rbtDonnees_Compatible;

    internal ToolStripStatusLabel tss_Base;

    internal VSRibbonButton rbtAller_Reculer;

    internal VSRibbonButton rbtAller_Avancer;

    internal VSRibbonButton rbtAller_Tache_Selectionnee;

    internal VSRibbonButton rbtAccueil_Navigation;

    internal VSRibbonButton rbtContexte_Element_11;

    internal VSRibbonButton rbtContexte_Element_12;

    internal VSRibbonButton rbtContexte_Element_13;

    internal VSRibbonButton rbtContexte_Element_14;

    internal VSRibbonButton rbtContexte_Element_15;

    internal VSRibbonButton rbtContexte_Element_16;

    internal VSRibbonButton rbtContexte_Element_17;

    internal VSRibbonButton rbtContexte_Element_18;

    internal VSRibbonButton rbtContexte_Element_19;

    internal VSRibbonButton rbtContexte_Element_20;

    internal VSRibbonButton rbtContexte_Operation;

    internal VSRibbonButton rbtContexte_Unite_Oeuvre;

    internal VSRibbonButton rbtContexte_Ressource_Apres_Tache_Courante;

    internal RibbonSeparator rspContexte_1;

    internal RibbonSeparator rbsEdition_Action_Tache_Separator_2;

    internal VSRibbonButton rbtEdition_Creer_Tache;

    internal VSRibbonButton rbtEdition_Autres_Actions_Liste;

    internal RibbonPanel rpl_Edition_Selection_Deplacement;

    internal RibbonSeparator rbsEdition_Selection_Deplacement_Separator_1;

    internal VSRibbonButton rbtEdition_Etendre_selection;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Gamme;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Entite_1;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Entite_2;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Entite_3;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Entite_4;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Entite_5;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Entite_6;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Entite_7;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Entite_8;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Entite_9;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Entite_10;

    internal VSRibbonButton rbtEdition_Etendre_Selection_Ressource_Apres;

    internal VSRibbonButton rbtEdition_Deplacer_Vers_Machine;

    internal VSRibbonButton rbtEdition_Reporter_A;

    internal VSRibbonButton rbtEdition_Dupliquer;

    internal VSRibbonButton rbtEdition_Reporter_A_24h;

    internal VSRibbonButton rbtEdition_Reporter_A_48h;

    internal VSRibbonButton rbtEdition_Reporter_A_1_Sem;

    internal VSRibbonButton rbtEdition_Reporter_A_2_Sem;

    internal RibbonSeparator rbsEdition_Reporter_A_Sepataror1;

    internal VSRibbonButton rbtEdition_Reporter_A_Une_date;

    internal VSRibbonButton rbtEdition_Reporter_A_Plusieurs_heures;

    internal VSRibbonButton rbtEdition_Reporter_A_Plusieurs_Jours;

    internal VSRibbonButton rbtEdition_Reporter_A_Plusieurs_Semaines;

    internal VSRibbonButton rbtEdition_Dupliquer_24h00;

    internal VSRibbonButton rbtEdition_Dupliquer_48h00;

    internal VSRibbonButton rbtEdition_Dupliquer_1_Sem;

    internal VSRibbonButton rbtEdition_Dupliquer_2_Sem;

    internal RibbonSeparator rspEdition_Dupliquer_Separator_1;

    internal VSRibbonButton rbtEdition_Dupliquer_Une_Date;

    internal VSRibbonButton rbtEdition_Dupliquer_Plusieurs_Heures;

    internal VSRibbonButton rbtEdition_Dupliquer_Plusieurs_Jours;

    internal VSRibbonButton rbtEdition_Dupliquer_Plusieurs_Semaines;

    internal VSRibbonButton rbt_Selectionner;

    internal VSRibbonButton rbt_Planifier_Taches;

    internal VSRibbonButton rbt_Deplanifier_Taches;

    internal VSRibbonButton rbt_Terminer_Taches;

    internal VSRibbonButton rbtAller_navigation;

    internal VSRibbonButton rbtAller_vue_globale;

    internal RibbonSeparator RibbonSeparator21;

    internal VSRibbonButton rbtPlanification_Sans_Calage;

    internal RibbonPanel rpl_Affichage_Affichage;

    internal VSRibbonButton rbtAffichage_Actualise;

    internal ToolStripStatusLabel tss_Message;

    internal ToolStripStatusLabel tss_Indicateurs;

    internal VSRibbonButton rbt_Statut_Journal;

    internal VSRibbonButton rbtEdition_Dupliquer_Endroit;

    internal RibbonTab rbtAPropos;

    internal RibbonPanel rbp_APropos;

    internal VSRibbonButton rbt_APropos_Utilisateur;

    internal VSRibbonButton rbt_APropos_Documentation;

    internal VSRibbonButton rbt_APropos_APropos;

    internal VSRibbonButton rbt_APropos_Recherche;

    internal ToolStripStatusLabel tss_Affichage;

    internal VSRibbonButton rbtCalendriers_Lots;

    internal VSRibbonButton rbtCalendriers_Calendrier_Generale;

    internal VSRibbonButton rbtCalendriers_Calendrier_Detail;

    internal RibbonSeparator RibbonSeparator1;

    internal RibbonSeparator rbtCalendriers_Sep_Divers;

    internal RibbonTab rtb_Calendrier;

    internal RibbonSeparator rbsDonness_JF;

    internal VSRibbonButton rbtCalendriers_JF;

    internal ApplicationIdle ApplicationIdle1;

    internal ToolStripStatusLabel tss_Version;

    internal VSRibbonButton rbtEdition_Commencer;

    internal VSRibbonButton rbtEdition_Non_Terminer;

    internal RibbonPanel rpl_Affichage_Alerte;

    internal RibbonCheckBox rckAffichage_Select_A_Planifier;

    internal VSRibbonButton rbtAffichage_Alertes;

    internal VSRibbonButton rbtAffichage_Init_Alertes;

    internal VSRibbonButton rbtAffichage_AlertesFlottantes;

    internal RibbonUpDown rbtAccueil_Zoom;

    internal RibbonSeparator RibbonSeparator7;

    internal NotifyIcon nti_DirectPlanning;

    internal ContextMenuStrip ctx_Notification;

    internal ToolStripMenuItem tsm_nofication_Detail;

    internal VSRibbonButton rbt_Planification_Deplacement_Amont;

    internal VSRibbonButton rbt_Planification_Deplacement_Tout;

    internal VSRibbonButton rbt_Planification_Deplacement_Aval;

    internal VSRibbonButton rbtPlanification_Ordonnancement;

    internal VSRibbonButton rbtEdition_Alertes;

    internal VSRibbonButton rbtEdition_Alerte_Acquitter;

    internal VSRibbonButton rbtEdition_Alerte_AcquitterPerm;

    internal VSRibbonButton rbtEdition_Alerte_Reactiver;

    internal RibbonSeparator rbsEdition_Action_Tache_Separator_3;

    internal VSRibbonButton rbtAffichage_ListesAlertes;

    internal VSRibbonButton rbtAffichage_Acquitter_Alertes;

    internal RibbonSeparator rbsEdition_Selection_Deplacement_Separator_2;

    internal VSRibbonButton rbtEdition_Regrouper_Gamme;

    internal VSRibbonButton rbtEdition_Regrouper_Amont;

    internal VSRibbonButton rbtEdition_Regrouper_Tout;

    internal VSRibbonButton rbtEdition_Regrouper_Aval;

    internal VSRibbonButton rbt_Planification_Deplacement_Global;

    internal VSRibbonButton rbtConfiguration_InfoProcess;

    internal VSRibbonButton VSRibbonButton2;

    internal VSRibbonButton rbtEntites_DonneesRef;

    internal VSRibbonButton rbtConfiguration_DonneesRef;

    internal VSRibbonButton VSRibbonButton1;

    internal VSRibbonButton VSRibbonButton3;

    internal RibbonPanel rpl_Configuration_MethodesCalcul;

    internal VSRibbonButton VSRibbonButton4;

    internal VSRibbonButton rbtConfiguration_MethodeCalcul_1;

    internal VSRibbonButton rbtConfiguration_MethodeCalcul_2;

    internal VSRibbonButton rbtConfiguration_MethodeCalcul_3;

    internal VSRibbonButton rbtConfiguration_MethodeCalcul_4;

    internal VSRibbonButton rbtConfiguration_Recalcul_Methodes;

    internal VSRibbonButton rbt_Import_Journal;

    internal VSRibbonButton rbt_Import_Dossier;

    internal RibbonPanel rpl_Configuration_Plugin;

    internal VSRibbonButton rbtConfiguration_Plugin;

    internal RibbonTab rtb_Plugin;

    internal RibbonPanel rpl_Plugin;

    internal VSRibbonButton VSRibbonButton5;

    internal VSRibbonButton VSRibbonButton6;

    internal VSRibbonButton VSRibbonButton7;

    internal VSRibbonButton rbtCalendriers_Echelle_Temps;

    internal RibbonSeparator rbsEdition_APlanifier;

    internal VSRibbonButton rbtEdition_PlanifierGamme;

    internal VSRibbonButton rbtEdition_A_PlanifierGamme;

    internal RibbonSeparator RibbonSeparator6;

    internal RibbonPanel rpl_Accueil_Actions;

    internal VSRibbonButton rbt_AccueilAction_PlanifierListe;

    internal VSRibbonButton rbt_Accueil_Item;

    internal VSRibbonButton VSRibbonButton8;

    internal VSRibbonSeparator RibbonSeparator8;

    internal VSRibbonButton rbtAccueil_Gamme_Courante;

    internal VSRibbonButton rbtAccueil_Localiseur;

    internal VSRibbonButton rbtConfiguration_MethodeCalcul_5;

    internal RibbonPanel rip_Maintenance;

    internal RibbonButton rib_DatasetError;

    internal RibbonButton rib_Maintenance;

    internal RibbonButton rbtConfiguration_MethodeCalcul_6;

    internal RibbonButton rbt_ListeParam_Liste;

    internal RibbonButton rbt_ListeParam_Groupe;

    internal VSRibbonButton rbt_APropos_NotesMAJ;

    internal RibbonButton rib_graphique;

    internal VSRibbonButton rbtAccueil_ExportManuel;

    internal RibbonTab rtb_res_secondaire;

    internal RibbonPanel rb_config_res_sec;

    internal RibbonButton rbt_res_sec_qte;

    internal RibbonButton rbt_res_sec_besoins;

    internal RibbonButton rbt_res_sec_ordre;

    internal RibbonButton rbt_res_sec_prog;

    internal RibbonPanel rb_calculs_rs;

    internal RibbonButton rbt_res_sec_calcul;

    internal RibbonButton rbt_res_sec_calendriers;

    internal RibbonButton rbt_datasets;

    internal VSRibbonButton VsRibbonButton9;

    private const int WM_NCACTIVATE = 134;

    private const int WM_ERASEBKGND = 20;

    private const int WM_ACTIVATEAPP = 28;

    private const int WM_ACTIVATE = 6;

    private const int WM_POWERBROADCAST = 536;

    private const int WM_SETTINGCHANGE = 26;

    private const string RECHERCHE_COURANTE = "_Dt_RechercheCourante";

    private Task _trhMAJ;

    private bool _blnFullScreenStart;

    private object _lastEvidence;

    private bool _blnEvidenceSpeciale;

    private bool _blnFiltrageSpeciale;

    public const int WM_SYSCOMMAND = 274;

    public const int SC_CLOSE = 61536;

    public const int WM_SETFOCUS = 7;

    private const uint SWP_NOSIZE = 1u;

    private const uint SWP_NOMOVE = 2u;

    private const uint SWP_SHOWWINDOW = 64u;

    private const uint SWP_NOACTIVATE = 16u;

    private static frmMain s_DefInstance;

    private claBag _oBag;

    private ClaLocalisation _oLocal;

    private claWinMain _oWinMain;

    private ClaAppPlanning _oPlanning;

    private frmGanttXGantt _frmGantt;

    private claAppEvidence _oclaEvidence;

    private System.Timers.Timer _TimerGeneral;

    private bool _cbo_Xgantt_Affichage_Disponible;

    private bool _Planning_En_Cours_Fermeture;

    private bool _Application_Gelee;

    private const string PREFIXE_MENU_DOCRECENTS = "mnu_DocRecent_";

    private eTypeContexte _TypeContexte;

    private string _IndexContexte;

    private frmDetailListeParametrable _frmRechercheTaches;

    private frmDetailListeParametrable _frmListeTaches;

    private frmListeTachesAlertes _frmListeAlertes;

    private claTraitement _claTraitement;

    private string _strNotifications;

    private dAffiche _dAffiche;

    private dStatut _dStatut;

    private dStatut _dMiseEnEvidence;

    private dAjouteNoficiation _dAjouteNotification;

    private dToolTip _dStatutPlanning;

    private dDesactiveEvidenceFiltrage _dDesactiveEvidenceFiltrage;

    private dAffiche _dVLSFermerPlanning;

    private bool _blnTraitementEnCours;

    private bool _blnActionDefaireRefaire;

    private string _strNomListeRechercheCourante;

    private bool _blnIdle;

    private System.Management.ManagementEventWatcher _eventWatcher;

    private bool _blnAlerteVisible_State;

    private claDPPlugin _oDPPlugin;

    private bool _blnAlerteCouleur;

    private bool _blnFormClosing;

    private claControleurDeplacement _octrlDeplacement;

    private DateTime? _dteCouranteLocalisateur;

    private frmVisualisationJournal _ofrmJournal;

    private claProgression _oProgression;

    private DateTime? _dteDerniereActualisation;

    private bool _blnResizeFullScreen;

    private List<IStatistiques> _windowsStatistiques;

    private FormWindowState _lastWindowsState;

    private bool _blnresize;

    private FormWindowState _CurWindowsState;

    private Size _lastWindowSize;

    private Point _lastWindowPos;

    private FormWindowState _lastActionState;

    private bool _blnActiveFonctionCachee_lvl1;

    private bool _blnActiveFonctionCachee_lvl2;

    private bool w_blngetLibelleAlerte;

    private bool _blnBloqueMessageToAlerte;

    private frm_Gamme_Courante _frmGamme;

    private frm_Localiseur _frmLocaliseur;

    private int m_typeClipBoard;

    private object m_dataClipBoard;

    private List<long> w_lstSelectionFiltre;

    private string _LastStatus;

    private Task<Form> _taskAlertes;

    private System.Threading.Thread _threadAlertes;

    private bool _blnAffichageAlerteEnCours;

    private System.Timers.Timer w_tmrListeAlerte;

    private bool w_blnWinCreated;

    private bool _blnActionliste_Alerte_Bascule;

    private bool _blnListeAlerteAffichageEnCours;

    private bool _blnListeAlertesSuspended;

    private IntPtr _intPtrListeAlerteHandle;

    private bool _blnFocus;

    [DllImport("user32.dll")]
    public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

    [DllImport("user32.dll")]
    private static extern bool IsIconic(IntPtr hWnd);

    [DllImport("user32.dll")]
    public static extern bool RegisterShellHookWindow(IntPtr handle);

    [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(IntPtr hwnd);

    [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern int GetWindowText(IntPtr hwnd, System.Text.StringBuilder lpString, int cch);

    [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern int GetWindowTextLength(IntPtr hwnd);

    [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
    public static extern IntPtr GetActiveWindow();

    [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
    public static extern IntPtr SetActiveWindow(IntPtr p_Hwnd);

    [DllImport("user32.dll")]
    public static extern int SendMessage(int hWnd, IntPtr msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    public static extern int GetWindow(int hWnd, frmMain.GetWindow_Cmd uCmd);

    [DllImport("User32")]
    private static extern bool FlashWindowEx(ref frmMain.FLASHWINFO fwInfo);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool DestroyIcon(IntPtr hIcon);
}
