/*
 * Gathers into one static table every registry entry a new planning needs: a chapter, a
 * sub-chapter, a key and a boxed default, each packed by D. The hand-written rows come first.
 * f_Defauts_Ordo_V3 then adds one block per search level of the V3 scheduler. The two parts are
 * joined once, when the class is first initialized. The table itself never touches the registry;
 * whoever walks Registre_Defauts compares the keys and writes the values. Sub-chapters and keys
 * come from several enum families, so an entry is told apart by the enum's type as well as by its
 * number, and each default keeps the exact CLR type it was written with.
 */
using System;
using System.Drawing;
using System.Linq;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Les clés du registre que lisent les écrans en convertissant leur valeur (une clé jamais
    /// écrite se lit null), avec la valeur par défaut d'un nouveau planning, du type que les
    /// écrans attendent. Initialiser_Registre écrit celles qui manquent.
    /// </summary>
    public partial class ClaAppPlanning
    {
        /// <summary>
        /// Packs one table entry, and its parameter types fix the tuple's generic arguments.
        /// Calling Tuple.Create directly on eChapitreSysRegistre.ALERTES,
        /// eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.CYCLES_EXCLUS
        /// and false would infer Tuple&lt;eChapitreSysRegistre, eSousChapitreSysRegistre_Alertes,
        /// eCleSysRegistre_AlertesOptions, bool&gt;. That is not the array's element type, and the
        /// array initializer could not find one common type across rows that mix enum families.
        /// Through D, both enums are boxed as Enum and the default as object, so every row has the
        /// same tuple type whichever families it combines.
        /// </summary>
        private static Tuple<eChapitreSysRegistre, Enum, Enum, object> D(eChapitreSysRegistre p_Chapitre, Enum p_SousChapitre, Enum p_Cle, object p_Defaut)
        {
            // The default is boxed with the static type of the argument expression, and C#
            // unboxing demands that exact type. An entry written as 0 holds an Int32, so a reader
            // doing (long)value would throw InvalidCastException, whereas 0L, (short)0 and
            // (decimal)v[0] box an Int64, an Int16 and a Decimal. When changing a literal in the
            // table, keep the suffix or cast that matches what the reading screen converts to.
            // Reference defaults such as new bool[11] (eleven false values) are stored as the
            // single instance created at initialization, so every reader of the table gets that
            // same array object.
            return Tuple.Create(p_Chapitre, p_SousChapitre, p_Cle, p_Defaut);
        }

        /// <summary>
        /// Built once by the static initializer: the explicit rows in the order written, followed
        /// by the 90 rows from f_Defauts_Ordo_V3 (five levels of 18), copied into a fresh array by
        /// ToArray. Values read from claGlobalInfo, such as XGANTT_DATE_NULLE and VersionBase, are
        /// captured at that moment and not re-read afterwards. readonly only stops the field from
        /// being reassigned; the array slots stay writable. Tuple equality compares all four
        /// components, and boxed enums are equal only with the same type and value. So a key reused
        /// under another chapter, such as Nom_Code_Groupe_Ressource under Data and under General,
        /// forms a separate entry.
        /// </summary>
        public static readonly Tuple<eChapitreSysRegistre, Enum, Enum, object>[] Registre_Defauts = new[]
        {
            D(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.CYCLES_EXCLUS, false),
            D(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.DATE_LIMITE, false),
            D(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.DATE_LIMITE_DATE, claGlobalInfo.XGANTT_DATE_NULLE),
            D(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.SUPPRIMEES_EXCLUES, false),
            D(eChapitreSysRegistre.AffectationCasGenerals, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Temps_DragNDrop, 0),
            D(eChapitreSysRegistre.CHAPITRE_IV, eSousChapitreSysRegistre_General.SOUS_CHAPITRE_I, eCleSysRegistre_General.CLE_01, string.Empty),
            D(eChapitreSysRegistre.Chap_Pays, eSousChapitreSysRegistre_General.SC_General_Defaut, eCleSysRegistre_General.Pays_Telephone, string.Empty),
            D(eChapitreSysRegistre.Chapitre1, eSousChapitreSysRegistre_General.SousChapitre1, eCleSysRegistre_Alertes.Cle25, false),
            D(eChapitreSysRegistre.Chapitre1, eSousChapitreSysRegistre_General.SousChapitre1, eCleSysRegistre_Alertes.Cle26, false),
            D(eChapitreSysRegistre.Chapitre1, eSousChapitreSysRegistre_General.SousChapitre1, eCleSysRegistre_Alertes.Cle27, false),
            D(eChapitreSysRegistre.ConversionCategorie, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.Stop, false),
            D(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Code_Groupe_Ressource, string.Empty),
            D(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Code_Ressource, string.Empty),
            D(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Groupe_Ressource, string.Empty),
            D(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Libelle_Groupe_Ressource, string.Empty),
            D(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Libelle_Ressource, string.Empty),
            D(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Ressource, string.Empty),
            D(eChapitreSysRegistre.Fonctionnement, eSousChapitreSysRegistre_General.Divers, eCleSysRegistre_Taches.nb_unite_par_jour, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.APPLI_RESSOURCE, eCleSysRegistre_Ressource.LIB_GROUPE_RESSOURCE, "Section"),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.APPLI_RESSOURCE, eCleSysRegistre_Ressource.LIB_RESSOURCE, "Machine"),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, eCleSysRegistre_AttibutionCouleur.ParEntité, new bool[11]),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Avance, ecleSysRegistre_Avance.AutoriseMemoNom, false),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Avance, ecleSysRegistre_Avance.AutoriseMemoPassword, false),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Base_de_donnees, eCleSysRegistre_Ressource.Nom_Base_De_Donnee, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.DPPlanning, eCleSysRegistre_Ressource.LibRessource_Pluriel, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Divers, eCleSysRegistre_Taches.eMethode_Calcul_Duree_Restant_Evaluer, (short)0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.General_OrganisationCode, eCleSysRegistre_Ressource.General_NomCategorie, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.General_OrganisationCode, eCleSysRegistre_Ressource.General_NomSousCategorie, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.LASTIMPORT_ACTIF, false),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_10, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_10_TYPEDEZONE, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_2, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_2_TYPEDEZONE, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_3, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_3_TYPEDEZONE, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_4, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_4_TYPEDEZONE, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_5, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_5_TYPEDEZONE, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_6, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_6_TYPEDEZONE, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_7, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_7_TYPEDEZONE, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_8, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_8_TYPEDEZONE, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_9, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_9_TYPEDEZONE, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.General, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Code_Groupe_Ressource, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Libelle_Groupe_Ressource, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Ressources, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Numerique, eCleSysRegistre_Taches.PlnTachesLargeurDessinMarqueur, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.Capacite, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.DenominationRessource, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.Label, "Ressources"),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LabelSingulier, "Ressource"),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LibelleGroupe, "Groupe de ressources"),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LibelleRessource, "Ressource"),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LibelleType, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.RES_RESSOURCE_RESSOURCE_LIBELLE, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.RES_RESSOURCE_SECTION_LIBELLE, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.Service_Nom_Code, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.Service_Nom_Libelle, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.Type_Ressource, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Intitule_code, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Intitule_famille, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Intitule_libelle, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_machine, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur1, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur10, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur2, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur3, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur4, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur5, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur6, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur7, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur8, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur9, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur1, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur10, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur2, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur3, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur4, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur5, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur6, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur7, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur8, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur9, 0L),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.CodeUnite, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.LibelleUnite, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.NomUnite, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.DPTaches_DureePassage_Defaut, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Desactivation_Quantite_Realisees, false),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.L7_ETIQ_CLE_SYSREG_TACHE_SAISIE_TPS_DEFAUT, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.L7_ETIQ_CLE_SYSREG_TACHE_SAISIE_TPS_PREALABLE, false),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Ressources_Pas_Chargement, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.eTachesResolutionTemps, (short)0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.TYPE_TRAVAIL, ecleSysRegistre_Calendrier.COEF_JOURNALIER_PONDERE, false),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General._10___Cartouche, eCleSysRegistre_Ressource._3__Nom_ressource, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.eParametrageDesLibelles, eCleSysRegistre_Ressource.eResource, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.eParametrageDesLibelles, eCleSysRegistre_Ressource.eUnit, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.eParametrageDesLibelles, eCleSysRegistre_Ressource.eUnite, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.eParametrageDesLibelles, eCleSysRegistre_Ressource.eUniteCode, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionActivées, false),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutAprèsMidi, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutJournee, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutMatin, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionDebutNuit, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinAprèsMidi, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinJournee, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinMatin, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionFinNuit, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutAprèsMidi, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutJournee, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutMatin, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseDebutNuit, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinAprèsMidi, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinJournee, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinMatin, 0),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinNuit, 0),
            D(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Date_Dernier_Enregistrement, claGlobalInfo.XGANTT_DATE_NULLE),
            D(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description, string.Empty),
            D(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Nom_Planning, string.Empty),
            D(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Version_Base, claGlobalInfo.VersionBase),
            D(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3, eCleSysRegistre_Ordonnancement_V3.AFFECTATION_AUTOMATIQUE_MACHINE, false),
            D(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3, eCleSysRegistre_Ordonnancement_V3.LIMITER_NOMBRE_SOLUTION, false),
            D(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3, eCleSysRegistre_Ordonnancement_V3.NOMBRE_SOLUTION, 0),
            D(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3_AVANCE, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.ACTIVATION_MODE_RECHERCHE_AG, false),
            D(eChapitreSysRegistre.Parametre, eSousChapitreSysRegistre_General.Libelles, eCleSysRegistre_Ressource.Ressources, string.Empty),
            D(eChapitreSysRegistre.Parametre, eSousChapitreSysRegistre_General.PARAMETRES_DIVERS, eCleSysRegistre_Taches.DUREE_OPERATION_COURTE_HM, 0),
            D(eChapitreSysRegistre.Planning, eSousChapitreSysRegistre_General.TacheDefaut, eCleSysRegistre_Taches.PasEditionDuree, 0),
            D(eChapitreSysRegistre.Planning, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.DerniereActualisation, claGlobalInfo.XGANTT_DATE_NULLE),
            D(eChapitreSysRegistre.RESSOURCE, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.LIB_RESSOURCE1, string.Empty),
            D(eChapitreSysRegistre.RESSOURCE, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_Ressource.LIB_RESSOURCE2, string.Empty),
            D(eChapitreSysRegistre.SyncParam, eSousChapitreSysRegistre_General.ImportExport, eCleSysRegistre_Import.DossierMontage, string.Empty),
            D(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.BackupUtilise, false),
            D(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.DelaiEpuration, 0),
            D(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.EpurationBackup, false),
            D(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.RepertoireBackup, string.Empty),
            D(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.DelaiEpurationImport, 0),
            D(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.EpurationImport, false),
            D(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.ImportUtilise, false),
            D(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.RepertoireImport, string.Empty),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.S_STAT, eCleSysRegistre_Taches.TACHE_XGANTT_MARQUEUR_TAILLE, 60),
            D(eChapitreSysRegistre.SOUS_CHAPITRE_AFFICHAGE, eSousChapitreSysRegistre_General.GANTT, eCleSysRegistre_Taches.TAILLE_MARQUEUR_HORIZONTAL_EN_JOURS, 1),
            D(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Libelles, eCleSysRegistre_Ressource.Singulier, "Ressource"),
            D(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.InformationBase_Nom_Logiciel, "DirectPlanning 4"),
            // Les poids des critères de l'ordonnancement V3 : curseurs de 0 à 20, au milieu comme à la conception de l'écran.
            D(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3, eCleSysRegistre_Ordonnancement_V3.ALPHA_CMAX, 10),
            D(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3, eCleSysRegistre_Ordonnancement_V3.ALPHA_LMAX, 10),
            D(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3, eCleSysRegistre_Ordonnancement_V3.ALPHA_ETI, 10),
            D(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3, eCleSysRegistre_Ordonnancement_V3.ALPHA_EUI, 10)
        }.Concat(f_Defauts_Ordo_V3()).ToArray();

        /// <summary>
        /// Les réglages de la recherche de chaque qualité (1 à 5), qu'enregistre et relit l'écran de l'ordonnancement V3
        /// et que lisent ses réglages experts : les valeurs de « Valeurs par défaut » (frmOrdonnancementExpert.Action_RestoreParametres),
        /// tous les critères pris comme sur l'écran, ni coefficients ni critères choisis à la main, sans reprise à chaud,
        /// et les lignes de poids de ce bouton.
        /// </summary>
        private static Tuple<eChapitreSysRegistre, Enum, Enum, object>[] f_Defauts_Ordo_V3()
        {
            // Collects the rows level by level: level 1 first, level 5 last. Within a level the
            // rows keep the order of the AddRange below. The appended part of Registre_Defauts
            // therefore reads level 1 from Nb_Iterations_Max to Ordo_V3_Argument_EUi, then level
            // 2, and so on. Only six of a level's 18 rows take their value from that level's row
            // in w_Valeurs. The other twelve carry the same value at every level, so changing one
            // of them here changes it for all five levels at once.
            var w_lst = new System.Collections.Generic.List<Tuple<eChapitreSysRegistre, Enum, Enum, object>>();
            // Itérations, itérations sans amélioration, grand voisinage, population, générations, générations sans amélioration.
            var w_Valeurs = new[] { new[] { 100, 100, 0, 50, 50, 50 }, new[] { 100, 100, 1, 50, 50, 50 }, new[] { 300, 100, 1, 100, 500, 100 }, new[] { 1000, 500, 1, 150, 1000, 200 }, new[] { 2000, 1000, 1, 200, 2000, 500 } };
            // The bound 5 matches the five rows of w_Valeurs. i runs from 0 to 4 and serves both
            // to pick the numbers and to shift the sub-chapter, so the two stay paired. A sixth
            // level needs both a sixth row and a larger bound. Raising only the bound makes
            // w_Valeurs[i] throw IndexOutOfRangeException when i reaches 5, and adding only a row
            // leaves that row unused. Nothing here checks that each row really has six numbers: a
            // shorter row would make v[5] throw on that level.
            for (int i = 0; i < 5; i++)
            {
                // v holds one level's six numbers in the column order given in the comment above.
                // For i = 2, v is {300, 100, 1, 100, 500, 100}. That gives 300m iterations, 100m
                // iterations without improvement, Mode_Diversification true since v[2] == 1,
                // population 100m, Gen_Max 500m and 100m generations without improvement. Only
                // level 1 (i = 0) has v[2] = 0, so it alone gets Mode_Diversification false. The
                // integers are cast to decimal so the boxed defaults are Decimal rather than
                // Int32. A reader that unboxes them as decimal then succeeds.
                var v = w_Valeurs[i];
                // Adding an int to an enum yields the enum value that many steps further on. This
                // therefore relies on the five level sub-chapters having consecutive numbers
                // starting at V3_Niveau_Recherche1: i = 3 gives V3_Niveau_Recherche1 + 3. No check
                // is made that the result is a declared member. A number past the last member is
                // still a valid eSousChapitreSysRegistre_Ordonnancement value and would be stored
                // as is. l keeps that enum type when passed to D, so tuple equality matches it
                // only against the same sub-chapter enum type.
                var l = eSousChapitreSysRegistre_Ordonnancement.V3_Niveau_Recherche1 + i;
                // C names the chapter for the fourteen search rows of each level. The four weight
                // rows below are filed under eChapitreSysRegistre.Parametre instead, with the same
                // sub-chapter l. One level's settings are therefore spread across two chapters,
                // and looking only under ORDONNANCEMENT with sub-chapter l misses the weight rows.
                // Being a const local, C is fixed at compile time, and declaring it inside the
                // loop costs nothing per pass.
                const eChapitreSysRegistre C = eChapitreSysRegistre.ORDONNANCEMENT;
                // Each pass adds 18 rows: 14 under C and 4 under Parametre. Apart from the six
                // values taken from v, every level gets the same rows. Option_Reboot,
                // Calibrage_Coeff and Calibrage_AG are false, the four Prend_ flags are true, and
                // PROBABILITE_MUTATION is 0.5m, boxed as Decimal. The weight strings are stored as
                // plain text: eight semicolon-separated numbers with a period as the decimal
                // separator, and nothing here parses them. Under a culture whose decimal separator
                // is a comma, parsing a piece such as 0.25 would not give a quarter.
                w_lst.AddRange(new[]
                {
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Nb_Iterations_Max, (decimal)v[0]),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Nb_Iterations_Sans_Amelioration_Max, (decimal)v[1]),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Mode_Diversification, v[2] == 1),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Option_Reboot, false),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Taille_Population, (decimal)v[3]),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Gen_Max, (decimal)v[4]),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Gen_Sans_Amelioration, (decimal)v[5]),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.PROBABILITE_MUTATION, 0.5m),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Prend_Cmax, true),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Prend_Lmax, true),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Prend_ETi, true),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Prend_EUi, true),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Calibrage_Coeff, false),
                    D(C, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Calibrage_AG, false),
                    // Les lignes de poids (claSysRegistre.Get_Tous_Coefficient_Ordo_V3) : celles de frmOrdonnancementV3.Action_Coefficient_Par_Defaut.
                    D(eChapitreSysRegistre.Parametre, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_Cmax, "0.25;0.33;0.7;0.3;1;0;0;0"),
                    D(eChapitreSysRegistre.Parametre, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_Lmax, "0.25;0.1;0.1;0;0;0;0;1"),
                    D(eChapitreSysRegistre.Parametre, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_ETI, "0.25;0.33;0.25;0.7;0;0;1;0"),
                    D(eChapitreSysRegistre.Parametre, l, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Ordo_V3_Argument_EUi, "0.25;0.33;0.5;0.3;0;1;0;0")
                });
            }
            // ToArray returns a new array of the 90 rows. The field initializer appends it after
            // the explicit rows with Concat and copies the whole sequence into an array of its
            // own, so this intermediate array is not kept. The method holds no state and is called
            // only from that initializer, once per type initialization. Calling it again would
            // build new tuple instances that are equal, component by component, to the first ones.
            return w_lst.ToArray();
        }
    }
}
