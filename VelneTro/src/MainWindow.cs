/*
 * Declares the contract a main window must implement, together with an interaction-mode enum and a
 * plain data struct, and holds no behaviour of its own. Everything else in the interface exchanges
 * plain values, collections, dialog results and the types declared here, so code written against
 * IMainWindow never depends on a concrete form class. Several members return results through ref
 * parameters or take optional arguments, and those defaults are part of the contract seen by every
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using VelneTro.AppLayer;

using Point = System.Drawing.Point;


namespace VelneTro
{
    public interface IMainWindow
    {
        bool VueGlobaleActive { get; set; }
        int ZoomFactor { get; set; }
        /// <summary>
        /// A call made through this interface with no arguments passes false, true, true, because
        /// C# takes optional-parameter defaults from the declared type at compile time, whatever
        /// defaults an implementation declares.
        /// </summary>
        void MDI_Mettre_A_Jour_Taches_Modifiees(bool p_MajAlertes = false, bool p_AfficheLien = true, bool p_GestionMiseEnEvidence = true);
        void Configuration_Menu_Rapide();
        void Configuration_Menu_Planification();
        /// <summary>
        /// Two overloads share this name, so a call with only a report type binds to the overload
        /// without a value and a call with an int binds to this one.
        /// </summary>
        void Reporter_Taches(eTypeReport p_Type, int valeur);
        void Reporter_Taches(eTypeReport p_Type);
        void Affiche_Calendriers_Echelle();
        void Localiser_Taches(object value, string w_CodeRessource);
        void Planifier_Taches(string w_CodeRessource);
        void Rechercher_Taches(claZoneDonnee w_ZoneProjection, string w_strCode);
        void Affiche_Formulaire_Detail_Ressource(string CodeRessource);
        void Affiche_Formulaire_Detail_Entite(int w_Numero, string w_Code);
        void Affiche_Formulaire_Detail_ElementTechnique(int w_Numero, string w_Code);
        void Configuration_Menu_Charger_Criteres_Rapides();
        void Afficher_Histogramme(ePorteeRessource w_Portee, string w_strCode);
        void Regrouper_Gamme_Ressource(string tag);
        void Lister_Taches(int p_IdListe);
        void Afficher_1_Calendrier(string w_CodeCalendrier, DateTime dATE_DEBUT_TACHE);
        /// <summary>
        /// Omitting the last argument passes 0 for p_valReport.
        /// </summary>
        void DupliquerReporter_Taches(eTypeReport p_eReport, bool p_blnDupliquer, int p_valReport = 0);
        void Aller_UneDate();
        void SetFocus();
        void Formulaire_Geler_Application(bool v);
        void Formulaire_Mettre_A_Jour_Infos_Barre_Status();
        void Configuration_Menu_Edition();
        void Configuration_Menu_Fichier();
        void Planning_rendreInvalideOrdonnancement();
        void ChangeSelectionEvidence(int count);
        void Configuration_Menu_ModePointeur(eModeInteraction p_Mode_Interaction);
        void Selection_Tache_Unique(bool v);
        void Selection_Tache_Multiple(bool v);
        void Configuration_Menu_Affichage_Options(claGanttFormStatus oFormStatus);
        void Desactiver_Filtrage();
        void Refresh();
        void Action_Desactiver_Recherche_et_Liste_Taches();
        void Configuration_Menu_Echelle(claGanttFormStatus oFormStatus);
        void Fermer_Formulaire_Ressource();
        /// <summary>
        /// The caller must pass assigned variables for p_etat and duree, and any value the
        /// implementation writes to them is visible to the caller after the call returns.
        /// </summary>
        DialogResult Ajouter_Lien(eModeSaisie creation, long source, long destination, int typeLien, ref int p_etat, ref int duree);
        bool GetAffichage_Condenser();
        /// <summary>
        /// p_IntRetour is passed by reference, so the caller reads any value the implementation
        /// stores in it alongside the bool result.
        /// </summary>
        bool Action_Node_Ajouter(string p_CodeRessource, bool p_blnAPlanifier, ref int p_IntRetour, DateTime p_Date, int p_intCtpTotal, bool p_ConfigTache);
        int GetModeAffichage();
        bool MiseEnEvidenceFiltrer();
        /// <summary>
        /// A SortedSet holds no two items its comparer rates as equal and enumerates them in that
        /// comparer's order.
        /// </summary>
        SortedSet<claItemEvidence> MiseEnEvidenceListe();
        bool MiseEnEvidence();
        int MiseEnEvidenceCouleurCourante();
        bool MiseEnEvidenceActive();
        eTypesCriteresRapides MiseEnEvidenceTypeCleCourante();
        eStatutEvidence MiseEnEvidenceStatut();
        string CouleurAffichage_Selectionnee();
        SortedSet<claItemEvidence> MiseEnEvidenceListeEtendue();
        void Desactiver_Mise_En_Evidence_Filtrage(bool p_blndisable);
        bool MiseEnEvidenceTache_Existe_Liste_Courante(long p_idTache);
        Point Location();
        bool Action_Afficher_Formulaire_Dates();
        bool ExisteDansListeEvidence(long p_idTache);
        int Right();
        void Actualise_Grilles_Formulaire_Ressource();
        void Selection_Change_Formulaire_Ressource();
        void Ordonnancer_Ressource(string p_strCodeRessource);
        void MDI_Mettre_En_Evidence();
        /// <summary>
        /// When the mode argument is left out, the call passes eModeSaisie.defaut.
        /// </summary>
        void Action_Nodes_Detail(long p_idTache, eModeSaisie p_ModeSaisie = eModeSaisie.defaut);
        void Action_Node_Fusionner(List<claAppGestionTache> w_ListItems, List<long> w_lstSelection);
        void Action_Node_Subdiviser(eTypeSubdivision p_Type, long p_idTache);
        void MiseEnEvidenceActualise(bool p_blnForcer);
        /// <summary>
        /// With [Optional] and no default value, a caller may omit the list, and the compiler then
        /// passes null, so an implementation has to accept a null list.
        /// </summary>
        void MDI_Gantt_Aide_Planification([Optional] List<dsTache1.TACHERow> p_colRowTacheModifiee);
        void Action_Nodes_Modifier_Marqueur(long iD_TACHE, short p_NumMarqueur);
        void Configuration_Menu_Parcourir(bool p_ChangeContext);
        bool Fusionner_Possible(List<claAppGestionTache> w_lstItems);
        void GammeCourante_SuppressionTache(long p_IdTache);
        void Configuration_Menu_Coller();
        void Action_Nodes_Regrouper_Selection();
        void ExecuteDeplacement(long w_intID);
        int Modifier_Lien(long p_IdTacheSrc, long p_idTacheDest);
        /// <summary>
        /// Old and new values are passed as separate argument pairs, so the implementation receives
        /// both states of the move in a single call.
        /// </summary>
        bool Configure_Deplacement(long iD, string w_codProjectionAncien, bool w_blnAPlanifierAncien, string w_codProjectionNouveau, bool w_blnAPlanifierNouveau, bool ctrlEnfants, bool ALT, long idTacheCible, DateTime newDateDebut, int old_Type, int new_Type);
        void Deplacement_FromCopie(string pSurperGroup, string p_Groupe, DateTime w_DateCollage, bool p_blnDupliquer);
        void Deplacement_Coller(string superGroupNameCurr, string v1, DateTime w_DateCollage, bool p_blnDupliquer);
        void Deplacement_Tache(List<long> w_List, string superGroupNameCurr, string v1, DateTime w_DateCollage, bool p_blnDupliquer);
        void Deplacement_BasculePlanifier(List<long> w_List, string superGroupNameCurr, string v1, DateTime w_DateCollage, bool p_blnPlanifierSrc, bool p_blnPlanifierDest);
        DateTime Deplacement_Ajuste_Date_Debut(DateTime p_DateClic, bool v);
        void Deplacement_Efface_Tableau();
        /// <summary>
        /// The bool array is a reference, so the implementation can read the caller's flags and any
        /// element it changes stays changed for the caller.
        /// </summary>
        DialogResult Affiche_Avertissement(bool p_blnMulittaches, bool[] w_tabBln, string w_strMessage_Contrainte);
        void Action_Imprimer(bool p_Apercu);
        void MiseEnEvidenceSelectionEtendue(eCleCriteresRapides value);
    }

    #region ENUMERATEURS ET STRUCTURE
    /// <summary>
    /// ModePointeur has the value 0, so an uninitialised field or default(eModeInteraction) holds
    /// ModePointeur.
    /// </summary>
    public enum eModeInteraction
    {
        ModePointeur = 0,
        ModeCreationTache = 1,
        ModeCreationLien = 2
    }

    /// <summary>
    /// As a struct, an assignment or argument copies all five fields, and the default value has
    /// null strings, false flags and intOrdre 0.
    /// </summary>
    public struct sTacheMachinesCompatibles
    {
        public bool Famille_Identique;
        public string Cod_Ressource;
        public string Lib_Ressource;
        public bool Position;
        public int intOrdre;
    }
    #endregion
}
