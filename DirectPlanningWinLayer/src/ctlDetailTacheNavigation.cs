/*
 * A Windows Forms control for moving between tasks, with four panels for the first, previous, next
 * and last tasks of the gamme and two buttons for the previous and next task on the same resource.
 * Each click or Alt+Up/Down key goes through Action_Se_Deplacer, which shifts _oIntPosition over
 * the gamme list, finds the target task id and raises Deplacement for the host. The panels are
 * filled by f_ActualiserInfosBoutons from lists given by the task manager, and Localiser sets the
 * tooltips. ClasseGestion, Bag, Planning and SetModeAffichage must be set before SetGamme,
 * Actualise or Localiser run, because those paths use them without null checks.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class ctlDetailTacheNavigation : UserControl
    {

        #region Declarations

        /// <summary>
        /// Signature of Deplacement; the arguments carry the move type, the destination, the target
        /// task id and a cancel flag.
        /// </summary>
        public delegate void DeplacementEventHandler(object sender, DeplacementEventArgs e);

        /// <summary>
        /// Task manager for the current task; its EstCharger flag gates Actualise and the two
        /// Activer methods, and it supplies every list shown in the four panels.
        /// </summary>
        private claAppGestionTache _oClasseGestion;
        /// <summary>
        /// Gamme node list from SetGamme, indexed by _oIntPosition; while it is null, every TACHE
        /// move is dropped by Action_Se_Deplacer.
        /// </summary>
        private List<sNoeudReel> _oListeGamme;
        /// <summary>
        /// -1 means no position yet; the constructor and SetGamme both reset it, and
        /// Activer_Controles_Gamme then reads it from the manager.
        /// </summary>
        private int _oIntPosition;
        /// <summary>
        /// Only created by Localiser, so it stays null if Localiser never runs; Dispose checks for
        /// that.
        /// </summary>
        private ToolTip _ToolTip;
        /// <summary>
        /// Gives the localized texts and is handed to the four base controls in
        /// f_ActualiserInfosBoutons.
        /// </summary>
        private claBag _oBag;
        private ClaAppPlanning _oPlanning;
        /// <summary>
        /// Set only through SetModeAffichage; gives the color and text of each navigation item, so
        /// it must be set before any panel is filled.
        /// </summary>
        private claAppGestionModeAffichage _oModeAffichage;
        #endregion

        #region Evenements

        /// <summary>
        /// Raised by Action_Se_Deplacer when a target id is found and by f_DeplacementBoutonBase
        /// with a NEUTRE destination, with layout suspended while handlers run.
        /// </summary>
        public event DeplacementEventHandler Deplacement;

        #endregion

        #region Gestionnaire d'evenements

        /// <summary>
        /// Shared by all four base controls; the destination comes from the clicked control.
        /// </summary>
        private void BoutonNavigationClique_Event(ctlDetailTacheNavigationBase p_boutonClique, eDeplacementDestination p_Destination, long p_lngTacheId)
        {
            // Always a TACHE move, so nothing happens until SetGamme has given a list.
            Action_Se_Deplacer(eDeplacementType.TACHE, p_Destination, p_lngTacheId);
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Subscribes to two events on each of the four base controls; Dispose removes these same
        /// eight subscriptions.
        /// </summary>
        public ctlDetailTacheNavigation()
        {
            // Cet appel est requis par le concepteur.
            InitializeComponent();
            _oIntPosition = -1;
            CtlDetailTacheNavigationBaseSuivant.BoutonNavigationTache_ClicDelegate += BoutonNavigationClique_Event;
            CtlDetailTacheNavigationBasePremier.BoutonNavigationTache_ClicDelegate += BoutonNavigationClique_Event;
            CtlDetailTacheNavigationBasePrecedent.BoutonNavigationTache_ClicDelegate += BoutonNavigationClique_Event;
            CtlDetailTacheNavigationBaseDernier.BoutonNavigationTache_ClicDelegate += BoutonNavigationClique_Event;
            // Les events de déplacement sur les controles de base doivent être écoutées pour réactualiser l'apparence de ce composant (pas griser les boutons qui le doivent)
            CtlDetailTacheNavigationBasePremier.EventDeplacement += f_DeplacementBoutonBase;
            CtlDetailTacheNavigationBasePrecedent.EventDeplacement += f_DeplacementBoutonBase;
            CtlDetailTacheNavigationBaseSuivant.EventDeplacement += f_DeplacementBoutonBase;
            CtlDetailTacheNavigationBaseDernier.EventDeplacement += f_DeplacementBoutonBase;
        }

        /// <summary>
        /// Passes a move reported by a base control on to the host as a NEUTRE TACHE move with the
        /// same id, leaving _oIntPosition untouched.
        /// </summary>
        private void f_DeplacementBoutonBase(object sender, long Tacheid)
        {
            this.SuspendLayout();
            Deplacement?.Invoke(this, new DeplacementEventArgs(eDeplacementType.TACHE, eDeplacementDestination.NEUTRE, Tacheid, false));
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Hides UserControl.SuspendLayout with new, not override, so the four base controls are
        /// suspended together with this control only when the call is made through this type.
        /// </summary>
        public new void SuspendLayout()
        {
            CtlDetailTacheNavigationBaseDernier.SuspendLayout();
            CtlDetailTacheNavigationBasePrecedent.SuspendLayout();
            CtlDetailTacheNavigationBasePremier.SuspendLayout();
            CtlDetailTacheNavigationBaseSuivant.SuspendLayout();
            base.SuspendLayout();
        }

        /// <summary>
        /// p_blnEnfants is not read: the four base controls and this control are always resumed
        /// with a layout pass.
        /// </summary>
        public new void ResumeLayout(bool p_blnEnfants)
        {
            CtlDetailTacheNavigationBaseDernier.ResumeLayout(true);
            CtlDetailTacheNavigationBasePrecedent.ResumeLayout(true);
            CtlDetailTacheNavigationBasePremier.ResumeLayout(true);
            CtlDetailTacheNavigationBaseSuivant.ResumeLayout(true);
            base.ResumeLayout(true);
        }
        /// <summary>
        /// Releases the tooltip, removes the event subscriptions and disposes the base controls,
        /// then calls base.Dispose(), which goes through the Dispose(bool) override in the designer
        /// part.
        /// </summary>
        public void Dispose()
        {
            if (_ToolTip is not null)
            {
                _ToolTip.RemoveAll();
                _ToolTip.Dispose();
            }

            // Handlers are removed before the base controls are disposed.
            CtlDetailTacheNavigationBasePremier.BoutonNavigationTache_ClicDelegate -= BoutonNavigationClique_Event;
            CtlDetailTacheNavigationBasePrecedent.BoutonNavigationTache_ClicDelegate -= BoutonNavigationClique_Event;
            CtlDetailTacheNavigationBaseSuivant.BoutonNavigationTache_ClicDelegate -= BoutonNavigationClique_Event;
            CtlDetailTacheNavigationBaseDernier.BoutonNavigationTache_ClicDelegate -= BoutonNavigationClique_Event;
            CtlDetailTacheNavigationBasePremier.EventDeplacement -= f_DeplacementBoutonBase;
            CtlDetailTacheNavigationBasePrecedent.EventDeplacement -= f_DeplacementBoutonBase;
            CtlDetailTacheNavigationBaseSuivant.EventDeplacement -= f_DeplacementBoutonBase;
            CtlDetailTacheNavigationBaseDernier.EventDeplacement -= f_DeplacementBoutonBase;

            CtlDetailTacheNavigationBasePremier.Dispose();
            CtlDetailTacheNavigationBasePrecedent.Dispose();
            CtlDetailTacheNavigationBaseSuivant.Dispose();
            CtlDetailTacheNavigationBaseDernier.Dispose();
            base.Dispose();
        }

        #endregion

        #region Proprietes

        public claAppGestionTache ClasseGestion
        {
            get
            {
                return _oClasseGestion;
            }
            set
            {
                _oClasseGestion = value;
            }
        }
        public claBag Bag
        {
            get
            {
                return _oBag;
            }
            set
            {
                _oBag = value;
            }
        }
        public ClaAppPlanning Planning
        {
            get
            {
                return _oPlanning;
            }
            set
            {
                _oPlanning = value;
            }
        }
        /// <summary>
        /// Read-only; only Action_Se_Deplacer, SetGamme and Activer_Controles_Gamme change the
        /// value behind it.
        /// </summary>
        public int Position
        {
            get
            {
                return _oIntPosition;
            }
        }
        public long IDTache
        {
            get
            {
                // Gives -1 when there is no list, the list is empty or the position is out of
                // range; for example, after SetGamme the position is -1, so the result is -1.
                if ((_oListeGamme is not null) && (_oListeGamme.Count > 0) && _oIntPosition >= 0 && _oIntPosition < _oListeGamme.Count)
                {
                    return _oListeGamme[_oIntPosition].lngIdentifiant;
                }
                else
                {
                    return -1L;
                }
            }
        }
        #endregion

        /// <summary>
        /// Does nothing until the manager is set and loaded; the position is settled first, then
        /// the resource buttons, then the four panels.
        /// </summary>
        public void Actualise()
        {
            if (_oClasseGestion is not null && _oClasseGestion.EstCharger)
            {
                Activer_Controles_Gamme();
                Activer_Controles_Ressource();
                f_ActualiserInfosBoutons();
            }
        }

        /// <summary>
        /// Gestion de la localisation des contrôles.
        /// </summary>
        /// <remarks></remarks>
        public void Localiser()
        {
            // A new ToolTip is built on every call: it appears after 1 s, stays 5 s, waits 0.5 s
            // between controls and also shows when the form is not active.
            _ToolTip = new ToolTip();
            _ToolTip.AutoPopDelay = 5000;
            _ToolTip.InitialDelay = 1000;
            _ToolTip.ReshowDelay = 500;
            _ToolTip.ShowAlways = true;
            _ToolTip.SetToolTip(CtlDetailTacheNavigationBasePrecedent, _oBag.Local.GetText(Asy.Id_Res, "_#2931", "Aller à la tâche précédente de la gamme"));
            _ToolTip.SetToolTip(CtlDetailTacheNavigationBasePremier, _oBag.Local.GetText(Asy.Id_Res, "_#2932", "Aller à la première tâche de la gamme"));
            // In an eOrdonnancement planning the %1 in the text is the fixed word "machine";
            // otherwise it is the resource label read from the system registry settings.
            if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
            {
                _ToolTip.SetToolTip(btn_Res_Precedent, _oBag.Local.GetText(Asy.Id_Res, "_#2934", "Aller à la tâche précédente de la %1", "machine"));
                _ToolTip.SetToolTip(btn_Res_Suivant, _oBag.Local.GetText(Asy.Id_Res, "_#2935", "Aller à la tâche suivante de la %1", "machine"));
            }
            else
            {
                string libelleRessource = Conversions.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.Affichage, DirectPlanning.eCleSysRegistre_Ressource.Libelle));
                _ToolTip.SetToolTip(btn_Res_Precedent, _oBag.Local.GetText(Asy.Id_Res, "_#3236", "Aller à la tâche précédente de la ressource '%1'", libelleRessource));
                _ToolTip.SetToolTip(btn_Res_Suivant, _oBag.Local.GetText(Asy.Id_Res, "_#3237", "Aller à la tâche suivante de la ressource '%1'", libelleRessource));
            }
        }
        public void Activer_Controles_Gamme()
        {
            // The position is read from the manager only while it is -1, so later moves keep the
            // local value until SetGamme resets it.
            if (_oIntPosition == -1 && _oClasseGestion is not null && _oClasseGestion.EstCharger)
                _oIntPosition = _oClasseGestion.Position_Sur_Gamme();
            if (_oListeGamme is not null && _oIntPosition >= 0 && _oIntPosition < _oListeGamme.Count)
            {
                sNoeudReel noeudCourant = _oListeGamme[_oIntPosition];
            }
        }
        /// <summary>
        /// Turns the two resource buttons on or off depending on whether the manager can give a
        /// loaded previous or next task on the same resource.
        /// </summary>
        public void Activer_Controles_Ressource()
        {
            if (_oClasseGestion is not null && _oClasseGestion.EstCharger)
            {
                // ===> PRECEDENTE Ressource
                claAppGestionTache PrecedentRes = _oClasseGestion.GetTachePrecedente();
                // Enabled only if the neighbour exists and is loaded; a neighbour that was
                // returned but not loaded still disables the button.
                if (PrecedentRes is not null && PrecedentRes.EstCharger)
                    btn_Res_Precedent.Enabled = true;
                else
                    btn_Res_Precedent.Enabled = false;
                // ===> SUIVANTE Ressource
                claAppGestionTache SuivanteRes = _oClasseGestion.GetTacheSuivante();
                if (SuivanteRes is not null && SuivanteRes.EstCharger)
                    btn_Res_Suivant.Enabled = true;
                else
                    btn_Res_Suivant.Enabled = false;
                // The neighbour objects are only used for the test, so both are unloaded straight
                // away.
                if (PrecedentRes is not null)
                    PrecedentRes.Decharger();
                if (SuivanteRes is not null)
                    SuivanteRes.Decharger();
            }
        }
        public void Afficher_Controles_Gamme(bool p_Afficher)
        {
        }

        /// <summary>
        /// Méthode permettant de mettre à jour les deux labels de la partie de la navigation des gammes
        /// </summary>
        /// <param name="p_listeTachesId"></param>
        /// <param name="p_ctlNav"></param>
        /// <param name="p_eDeplacement"></param>
        /// <remarks></remarks>
        private void f_MettreAJourControlesNavigation(List<long> p_listeTachesId, ctlDetailTacheNavigationBase p_ctlNav, eDeplacementDestination p_eDeplacement)
        {
            // Each id gets the flag false, so items from these lists are never marked as being on
            // the branch.
            List<Tuple<long, bool>> p_listTupleTaches = new List<Tuple<long, bool>>();
            foreach (var item in p_listeTachesId)
                p_listTupleTaches.Add(new Tuple<long, bool>(item, false));
            f_MettreAJourControlesNavigation(p_listTupleTaches, p_ctlNav, p_eDeplacement);
        }

        /// <summary>
        /// Méthode permettant de mettre à jour les deux labels de la partie de la navigation des gammes
        /// </summary>
        /// <param name="p_lstTupleTaches"></param>
        /// <param name="p_ctlNav"></param>
        /// <param name="p_eDeplacement"></param>
        /// <remarks></remarks>
        private void f_MettreAJourControlesNavigation(List<Tuple<long, bool>> p_lstTupleTaches, ctlDetailTacheNavigationBase p_ctlNav, eDeplacementDestination p_eDeplacement)
        {
            // The first id also fills the header data (machine, start date, color). If the list is
            // empty or that first task does not load, an empty list and default structures still
            // go to Initialiser.
            List<StructureItem> lstItems = new List<StructureItem>();
            DonneesBoutonNavigation structInfosBaseBouton = default(DonneesBoutonNavigation);
            StructureSeparateurTaches structInfosDesSeparateurs = default(StructureSeparateurTaches);
            claAppGestionTache TacheBase = null;
            // Factory returns false when the task cannot be loaded; TacheBase is only used when it
            // returns true.
            if (p_lstTupleTaches.Count > 0 && claAppGestionTache.Factory(_oPlanning, p_lstTupleTaches[0].Item1, ref TacheBase, true))
            {
                //Informations de base
                structInfosBaseBouton.libeleMachine = TacheBase.Ressource.Libelle;
                structInfosBaseBouton.dateDebut = TacheBase.Date_Debut_Tache.ToString();
                structInfosBaseBouton.couleur = _oModeAffichage.GetCouleurTacheNavigation(TacheBase.Identifiant);
                // Infos sur les couleurs de séparateurs
                structInfosDesSeparateurs.AfficherSeparateursListe = false;
                structInfosDesSeparateurs.LibelleAutreBranche = _oBag.Local.GetText(Asy.Id_Res, "_#4079", "Autre Branche");
                // Only the PREMIERE and DERNIERE panels show separators, labelled "En Amont" or
                // "En Aval"; for the others LibelleSurBranche keeps its default value.
                switch (p_eDeplacement)
                {
                    case eDeplacementDestination.PREMIERE:
                        {
                            structInfosDesSeparateurs.LibelleSurBranche = _oBag.Local.GetText(Asy.Id_Res, "_#4080", "En Amont");
                            structInfosDesSeparateurs.AfficherSeparateursListe = true;
                            break;
                        }

                    case eDeplacementDestination.DERNIERE:
                        {
                            structInfosDesSeparateurs.LibelleSurBranche = _oBag.Local.GetText(Asy.Id_Res, "_#4081", "En Aval");
                            structInfosDesSeparateurs.AfficherSeparateursListe = true;
                            break;
                        }

                    default:
                        {
                            structInfosDesSeparateurs.AfficherSeparateursListe = false;
                            break;
                        }
                }
                StructureItem item;
                int i = 0;
                // i moves in step with the foreach, so p_lstTupleTaches[i] is tupleElement; ids
                // that do not load are skipped, so lstItems can be shorter than the input.
                foreach (var tupleElement in p_lstTupleTaches)
                {
                    item = new StructureItem(_oBag);
                    var TacheT = default(claAppGestionTache);
                    if (claAppGestionTache.Factory(_oPlanning, p_lstTupleTaches[i].Item1, ref TacheT, true))
                    {
                        item.LibelleMachine = TacheT.Ressource.Libelle;
                        item.LibelleTache = _oModeAffichage.GetTexteTacheNavigation(TacheT);
                        item.DateDebutTache = TacheT.Date_Debut_Tache;
                        item.TacheId = TacheT.Identifiant;
                        item.Couleur = _oModeAffichage.GetCouleurTacheNavigation(TacheT.Identifiant);

                        // Terminee only when the task is both started and finished; a task not
                        // marked as started is NonCommencee, whatever Terminer says.
                        if (TacheT.Commencer)
                        {
                            item.EtatTache = EtatTache.Commencee;
                            if (TacheT.Terminer)
                                item.EtatTache = EtatTache.Terminee;
                        }
                        else
                        {
                            item.EtatTache = EtatTache.NonCommencee;
                        }

                        item.EtatAvancement = TacheT.Etat_Avancement;
                        // Flag from the tuple lists; always false for lists that came through the
                        // plain id overload.
                        item.blnSurLaBranche = tupleElement.Item2;
                        lstItems.Add(item);
                    }
                    i++;
                }
            }
            // Always called, so a panel is re-initialised even when it has nothing to show.
            p_ctlNav.Initialiser(lstItems, structInfosBaseBouton, structInfosDesSeparateurs, p_eDeplacement);
        }

        /// <summary>
        /// Méthode permettant d'obtenir la liste de TaskID à partir de la liste de Tuple<long,bool>
        /// </summary>
        /// <param name="p_listTuple"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private List<long> f_ObtenirIdentifiantsDepuisTupleTaches(List<Tuple<long, bool>> p_listTuple)
        {
            List<long> retour = new List<long>();
            foreach (var item in p_listTuple)
                retour.Add(item.Item1);
            return retour;
        }

        /// <summary>
        /// Méthode permettant de supprimer le premier élément de la liste A si celui ci est aussi présent dans la liste des éléments à atteindre
        /// </summary>
        /// <param name="p_listeA"></param>
        /// <param name="p_listeB"></param>
        /// <remarks></remarks>
        private void f_SupprimerPremierElementSiExistantDansListe(List<Tuple<long, bool>> p_listeA, List<long> p_listeB)
        {
            // Demande : remplacer la première tâche de la gamme ((à l'amont quand on est à l'amont et à l'aval quand on est à l'aval) par la flêche adhoc)
            if (p_listeB.Count == 1 && p_listeA.Count > 0)
            {
                // The test looks at every id in A, but only A's first element is removed, whatever
                // its id. For example, with A = [(5,true),(8,false)] and B = [8], 8 is found and
                // (5,true) is removed, leaving [(8,false)].
                var idTachesB = f_ObtenirIdentifiantsDepuisTupleTaches(p_listeA);
                if (idTachesB.Contains(p_listeB[0]))
                {
                    p_listeA.RemoveAt(0);
                }
                // Clears only the temporary id list; p_listeA keeps its other elements.
                idTachesB.Clear();
            }
        }
        private void f_ActualiserInfosBoutons()
        {
            // The four controls always get the Bag together, so testing the first one covers all
            // of them.
            if (CtlDetailTacheNavigationBasePremier.Bag is null)
            {
                CtlDetailTacheNavigationBasePremier.Bag = _oBag;
                CtlDetailTacheNavigationBasePrecedent.Bag = _oBag;
                CtlDetailTacheNavigationBaseSuivant.Bag = _oBag;
                CtlDetailTacheNavigationBaseDernier.Bag = _oBag;
            }

            // Each panel is reset before the new lists are fetched, so nothing from the previous
            // task is left behind.
            CtlDetailTacheNavigationBasePremier.Reset();
            CtlDetailTacheNavigationBasePrecedent.Reset();
            CtlDetailTacheNavigationBaseSuivant.Reset();
            CtlDetailTacheNavigationBaseDernier.Reset();
            List<Tuple<long, bool>> listePremieresTaches = _oClasseGestion.getListePremieresTachesGamme();
            List<long> listeTachesPrecedentes = _oClasseGestion.getListeTachePrecedentes();
            List<long> listeTachesSuivantes = _oClasseGestion.getListeTacheSuivantes();
            List<Tuple<long, bool>> listeDernieresTaches = _oClasseGestion.getListeDernieresTachesGamme();

            // Demande : remplacer la première tâche de la gamme ((à l'amont quand on est à l'amont et à l'aval quand on est à l'aval) par la flêche adhoc)
            f_SupprimerPremierElementSiExistantDansListe(listePremieresTaches, listeTachesPrecedentes);
            f_SupprimerPremierElementSiExistantDansListe(listeDernieresTaches, listeTachesSuivantes);

            // Cas Premières tâches
            f_MettreAJourControlesNavigation(listePremieresTaches, CtlDetailTacheNavigationBasePremier, eDeplacementDestination.PREMIERE);
            // Cas tâche précédente
            f_MettreAJourControlesNavigation(listeTachesPrecedentes, CtlDetailTacheNavigationBasePrecedent, eDeplacementDestination.PRECEDENTE);
            // Cas tâche suivante
            f_MettreAJourControlesNavigation(listeTachesSuivantes, CtlDetailTacheNavigationBaseSuivant, eDeplacementDestination.SUIVANTE);
            // Cas Dernières Tâches
            f_MettreAJourControlesNavigation(listeDernieresTaches, CtlDetailTacheNavigationBaseDernier, eDeplacementDestination.DERNIERE);
        }

        /// <summary>
        /// Must be called before any panel is filled, since f_MettreAJourControlesNavigation reads
        /// it without a null check.
        /// </summary>
        public void SetModeAffichage(claAppGestionModeAffichage p_oModeAffichage) => _oModeAffichage = p_oModeAffichage;

        /// <summary>
        /// For TACHE moves the event gets the caller's id, not the id of the node at the new index.
        /// For example, at position 0 a PRECEDENTE TACHE move gives -1, which is out of range, so
        /// the id becomes -1, no event is raised and the position goes back to 0.
        /// </summary>
        private void Action_Se_Deplacer(eDeplacementType p_Type, eDeplacementDestination p_Destination, long p_lngTacheId)
        {
            bool Annuler = false;
            int ancienIndex = _oIntPosition;
            long lngIdTache = 0L;
            // RESSOURCE moves still go on without a list, since their id comes from the manager.
            if (_oListeGamme is null && p_Type == eDeplacementType.TACHE)
                return;
            // Destinations not listed here, such as NEUTRE, leave the index as it is.
            switch (p_Destination)
            {
                case eDeplacementDestination.PREMIERE:
                    {
                        _oIntPosition = 0;
                        break;
                    }

                case eDeplacementDestination.PRECEDENTE:
                    {
                        _oIntPosition -= 1;
                        break;
                    }

                case eDeplacementDestination.SUIVANTE:
                    {
                        _oIntPosition += 1;
                        break;
                    }

                case eDeplacementDestination.DERNIERE:
                    {
                        _oIntPosition = _oListeGamme.Count - 1;
                        break;
                    }
            }

            // For RESSOURCE moves the index is still shifted by the switch above, and it stays
            // shifted whenever an id other than -1 is returned.
            switch (p_Type)
            {
                case eDeplacementType.TACHE:
                    {
                        // On est dans le cas d'une sélection sur la gamme
                        if (_oListeGamme.Count > _oIntPosition && _oIntPosition >= 0)
                        {
                            lngIdTache = p_lngTacheId;
                        }
                        else
                        {
                            lngIdTache = -1L;
                        }

                        break;
                    }

                case eDeplacementType.RESSOURCE:
                    {
                        // On est dans le cas d'une sélection sur la navigation ressource
                        switch (p_Destination)
                        {
                            case eDeplacementDestination.PRECEDENTE:
                                {
                                    lngIdTache = _oClasseGestion.Identifiant_Tache_Precedente;
                                    break;
                                }

                            case eDeplacementDestination.SUIVANTE:
                                {
                                    lngIdTache = _oClasseGestion.Identifiant_Tache_Suivante;
                                    break;
                                }
                        }

                        break;
                    }
            }
            if (lngIdTache != -1L)
            {
                this.SuspendLayout();
                // Annuler is always false when passed here, because it is only set in the branch
                // that raises no event.
                Deplacement?.Invoke(this, new DeplacementEventArgs(p_Type, p_Destination, lngIdTache, Annuler));
                ResumeLayout(true);
            }
            else
            {
                Annuler = true;
            }

            // Restoring the old index keeps Position in step with a move that was never announced.
            if (Annuler)
                _oIntPosition = ancienIndex;
        }

        /// <summary>
        ///  Permet de gérer les raccours claviers
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        public void myKeyUp(KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Only Alt combinations count: Alt+Up and Alt+Down move along the resource, the listed
            // keys return with no action and other keys do nothing.
            if (e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.End:
                    case Keys.Home:
                    case Keys.Left:
                    case Keys.Right:
                        {
                            return;
                        }

                    case Keys.Up:
                        {
                            Action_Se_Deplacer(eDeplacementType.RESSOURCE, eDeplacementDestination.PRECEDENTE, -1L);
                            break;
                        }

                    case Keys.Down:
                        {
                            Action_Se_Deplacer(eDeplacementType.RESSOURCE, eDeplacementDestination.SUIVANTE, -1L);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Replaces the list, resets the position so it is read again from the manager, and refills
        /// the panels at once; this needs ClasseGestion to be set already.
        /// </summary>
        public void SetGamme(List<sNoeudReel> p_List)
        {
            _oListeGamme = p_List;
            _oIntPosition = -1;
            f_ActualiserInfosBoutons();
        }
        ~ctlDetailTacheNavigation()
        {
        }

        #region Gestionnaires d'evenements NAVIGATION TACHE
        /// <summary>
        /// The -1 id is not used by RESSOURCE moves, which take the target id from the manager.
        /// </summary>
        private void btn_Res_Precedent_Click(object sender, EventArgs e)
        {
            Action_Se_Deplacer(eDeplacementType.RESSOURCE, eDeplacementDestination.PRECEDENTE, -1L);
        }
        private void btn_Res_Suivant_Click(object sender, EventArgs e)
        {
            Action_Se_Deplacer(eDeplacementType.RESSOURCE, eDeplacementDestination.SUIVANTE, -1L);
        }
        #endregion

        #region Gestionnaires d'evenements Divers
        /// <summary>
        /// Gestionnaire de l'event Resize.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void ctlDetailTacheNavigation_Resize(object sender, EventArgs e)
        {
            // The panel is stretched to the right edge and the four base controls share its width
            // minus five 8-pixel gaps. For example, width 1060 with the panel at X 110 gives 950,
            // and 950 - 40 = 910; 910 / 4 = 227.5, which Math.Round turns into 228, giving X
            // positions of 8, 244, 480 and 716.
            var espaceEntreComposants = 8;

            pnl_navigationGamme.Width = Width - pnl_navigationGamme.Location.X;

            short totalPourOctupltage = (short)((pnl_navigationGamme.Width - (espaceEntreComposants * 5)));
            CtlDetailTacheNavigationBasePremier.Width = (int)Math.Round(totalPourOctupltage / 4d);
            CtlDetailTacheNavigationBasePrecedent.Width = (int)Math.Round(totalPourOctupltage / 4d);
            CtlDetailTacheNavigationBaseSuivant.Width = (int)Math.Round(totalPourOctupltage / 4d);
            CtlDetailTacheNavigationBaseDernier.Width = (int)Math.Round(totalPourOctupltage / 4d);
            // The buttons are centred vertically: with Panel3 36 high and a button 23 high, 18 -
            // 11.5 = 6.5, which Math.Round turns into 6.
            Panel3.Top = CtlDetailTacheNavigationBasePremier.Top;
            btn_Res_Precedent.Location = new Point(btn_Res_Precedent.Location.X, (int)Math.Round(Panel3.Height / 2d - btn_Res_Precedent.Height / 2d));
            btn_Res_Suivant.Location = new Point(btn_Res_Suivant.Location.X, (int)Math.Round(Panel3.Height / 2d - btn_Res_Suivant.Height / 2d));
            CtlDetailTacheNavigationBasePremier.Location = new Point(Conversions.ToInteger(espaceEntreComposants), CtlDetailTacheNavigationBasePremier.Location.Y);
            CtlDetailTacheNavigationBasePrecedent.Location = new Point(CtlDetailTacheNavigationBasePremier.Location.X + CtlDetailTacheNavigationBasePremier.Width + espaceEntreComposants, CtlDetailTacheNavigationBasePrecedent.Location.Y);
            CtlDetailTacheNavigationBaseSuivant.Location = new Point(CtlDetailTacheNavigationBasePrecedent.Location.X + CtlDetailTacheNavigationBasePrecedent.Width + espaceEntreComposants, CtlDetailTacheNavigationBaseSuivant.Location.Y);
            CtlDetailTacheNavigationBaseDernier.Location = new Point(CtlDetailTacheNavigationBaseSuivant.Location.X + CtlDetailTacheNavigationBaseSuivant.Width + espaceEntreComposants, CtlDetailTacheNavigationBaseDernier.Location.Y);
        }

        private void Panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws a solid 1-pixel border in opaque gray (173,173,173); the argument rebuilds
            // that same color from its own components.
            ControlPaint.DrawBorder(e.Graphics, Panel3.ClientRectangle, Color.FromArgb((int)(Color.FromArgb(255, 173, 173, 173)).A, (int)(Color.FromArgb(255, 173, 173, 173)).R, (int)(Color.FromArgb(255, 173, 173, 173)).G, (int)(Color.FromArgb(255, 173, 173, 173)).B), ButtonBorderStyle.Solid);
        }
        #endregion
    }
}
