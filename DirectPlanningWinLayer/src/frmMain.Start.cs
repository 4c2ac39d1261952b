using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using VelneTro;
using VelneTro.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Les membres de la fenêtre principale que ses commandes appellent : l'état du ruban selon le
    /// planning ouvert, son mode et la sélection ; la fenêtre du Gantt (ouverture, actualisation,
    /// fermeture) ; les appels d'un autre thread ; les commandes d'édition, d'alertes et d'import
    /// qui passent au Gantt et au planning.
    /// </summary>
    public partial class frmMain
    {
        #region Appels d'un autre thread

        /// <summary>Lance p_Action sur le thread de la fenêtre et attend sa fin ; rien après la fermeture de la fenêtre.</summary>
        public void SafeInvokeMin(Action p_Action)
        {
            if (IsDisposed || Disposing)
                return;
            if (InvokeRequired)
                Invoke(p_Action);
            else
                p_Action();
        }

        /// <summary>Rend le résultat de p_Fonction lancée sur le thread de la fenêtre ; la valeur par défaut après sa fermeture.</summary>
        public T SafeInvokeMin<T>(Func<T> p_Fonction)
        {
            if (IsDisposed || Disposing)
                return default;
            if (InvokeRequired)
                return (T)Invoke(p_Fonction);
            return p_Fonction();
        }

        /// <summary>Poste p_Action au thread de la fenêtre sans l'attendre ; sur ce thread même, elle s'exécute tout de suite.</summary>
        public void SafeInvokeAsync(Action p_Action)
        {
            if (IsDisposed || Disposing)
                return;
            if (InvokeRequired)
                BeginInvoke(p_Action);
            else
                p_Action();
        }

        #endregion

        #region Fenêtre du Gantt

        /// <summary>Crée la fenêtre du Gantt du planning ouvert, fille de la fenêtre principale, et la configure.</summary>
        public void MDI_Gantt_Ouvrir()
        {
            if (_frmGantt != null)
                MDI_Fermer();
            _frmGantt = new VelneTro.frmGanttXGantt(_oBag, _oPlanning);
            _frmGantt.MdiParent = this;
            _MDIType_Actif = VelneTro.frmGanttXGantt.ClassMDIType;
            if (!_frmGantt.Formulaire_Configurer())
                throw new claException(_oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), "MDI_Gantt_Ouvrir");
        }

        /// <summary>Le Gantt relit le planning : affichage actif, calendriers, puis tâches et liens.</summary>
        public void MDI_Gantt_Actualiser(bool p_blnMettreAJourTaches = true)
        {
            if (_frmGantt == null)
                return;
            int w_IdMode = GetModeAffichage();
            _frmGantt.ActualisationPlanning(w_IdMode);
            _frmGantt.Action_Changer_Affichage(w_IdMode, false, true, true);
            if (p_blnMettreAJourTaches)
                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
        }

        // Sans défaut qui soit un mode du planning (l'administrateur qu'écrit l'assistant d'enregistrement n'en a pas), le mode Gantt (1), comme à la bascule.
        private int GetModeAffichage_Defaut()
        {
            var w_Utilisateur = _oPlanning.Utilisateur_Courant?.ClasseGestion?.Enregistrement;
            return w_Utilisateur == null || _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(w_Utilisateur.ID_MODE_AFFICHAGE_DEFAUT) == null ? 1 : w_Utilisateur.ID_MODE_AFFICHAGE_DEFAUT;
        }

        /// <summary>Le Gantt devient la fenêtre fille active.</summary>
        public void MDI_Gantt_SetActif()
        {
            if (_frmGantt == null)
                return;
            _MDIType_Actif = VelneTro.frmGanttXGantt.ClassMDIType;
            _frmGantt.Activate();
            _frmGantt.setFocus();
        }

        /// <summary>Le chargement fini, le Gantt montre son diagramme et la date d'ancrage.</summary>
        public void MDI_Finir_Chargement_Planning()
        {
            if (_frmGantt == null)
                return;
            _frmGantt.Formulaire_Finir_Chargement();
            _frmGantt.Formulaire_Construire_Titre();
            MDI_Mettre_A_Jour_Titre();
        }

        /// <summary>Ferme la fenêtre du Gantt et les fenêtres qui suivent le planning.</summary>
        public void MDI_Fermer()
        {
            f_Recherche_Tache_Fermer();
            if (_frmGantt != null)
            {
                f_RemoveHandlers_XGantt();
                _frmGantt.Close();
                _frmGantt.Dispose();
                _frmGantt = null;
            }
            _MDIType_Actif = string.Empty;
        }

        /// <summary>Les tâches et les liens modifiés (ColModifTache, ColModifLiens) sont redessinés au Gantt et les tâches mises à jour dans la recherche et la liste de tâches ouvertes ; les alertes de la liste suivent si p_MajAlertes.</summary>
        public void MDI_Mettre_A_Jour_Taches_Modifiees(bool p_MajAlertes = false, bool p_AfficheLien = true, bool p_GestionMiseEnEvidence = true)
        {
            if (_frmGantt == null)
                return;
            _frmGantt.Formulaire_Mettre_A_Jour_Taches_Modifiees(p_GestionMiseEnEvidence);
            _frmGantt.Formulaire_Mettre_A_Jour_Liens_Modifiees(p_AfficheLien);
            // La recherche fermée par l'utilisateur n'est que cachée et ne filtre plus sa grille (frmDetailListeParametrable_FormClosing, Grille_Filtrer_Liste) : elle n'est pas mise à jour.
            foreach (frmDetailListeParametrable w_frmListe in new[] { _frmRechercheTaches, _frmListeTaches })
                if (w_frmListe is object && !w_frmListe.IsDisposed && w_frmListe.Visible)
                    w_frmListe.Formulaire_Mettre_A_Jour_Taches_Modifiees();
            if (p_MajAlertes && _frmListeAlertes != null && _blnAlerteVisible_State)
                f_Afficher_Alerte();
            Configuration_Menu_Rapide();
        }

        /// <summary>Redessine le Gantt ; p_blnRecharger relit aussi les lignes et les projections.</summary>
        public void MDI_Raffraichir_Affichage(bool p_blnRecharger)
        {
            if (_frmGantt == null)
                return;
            if (p_blnRecharger)
            {
                _frmGantt.Recharge_Projections();
                MDI_Gantt_Actualiser();
            }
            else
            {
                _frmGantt.Formulaire_Mettre_A_jour_Affichage_Tache();
                _frmGantt.Refresh();
            }
        }

        /// <summary>Redessine le Gantt quand l'un des modes d'affichage modifiés (leurs clés) est celui qu'il montre.</summary>
        public void MDI_Raffraichir_Affichage(List<string> p_lstModesModifies)
        {
            if (_frmGantt == null)
                return;
            string w_strActif = _frmGantt.FormStatus.AffichageActif?.Cle;
            MDI_Raffraichir_Affichage(p_lstModesModifies == null || w_strActif == null || p_lstModesModifies.Contains(w_strActif));
        }

        /// <summary>
        /// Les données de la table p_strTable (ACTIVITE, ENTITE, ENTITE_n, ELEMENT_TECHNIQUE_n...) ont
        /// changé : les menus qui les listent sont rechargés et chaque tâche est redessinée.
        /// </summary>
        public void MDI_Raffraichir_Donnees(string p_strTable)
        {
            if (!Planning_Ouvert)
                return;
            if (p_strTable.StartsWith("ENTITE", StringComparison.OrdinalIgnoreCase))
                Configuration_Menu_Charger_Entites();
            else if (p_strTable.StartsWith("ELEMENT_TECHNIQUE", StringComparison.OrdinalIgnoreCase))
                Configuration_Menu_Charger_Elements_Techniques();
            else if (p_strTable.StartsWith("DONNEE", StringComparison.OrdinalIgnoreCase))
                Configuration_Menu_Charger_Donnees_Reference();
            Configuration_Menu_Charger_Criteres_Rapides();
            foreach (dsTache1.TACHERow w_Tache in _oPlanning.dsTache.TACHE.Select())
            {
                var w_Modif = new claModifTache(w_Tache.ID_TACHE);
                w_Modif.ModifierTout();
                _oPlanning.ColModifTache.Add(w_Modif);
            }
            MDI_Mettre_A_Jour_Taches_Modifiees(false, false, true);
        }

        /// <summary>Le titre de la fenêtre principale et celui du Gantt suivent le document ouvert.</summary>
        public void MDI_Mettre_A_Jour_Titre()
        {
            Formulaire_Mettre_A_Jour_Titre();
            if (Planning_Ouvert)
            {
                string w_strNom = string.IsNullOrEmpty(_oPlanning.FileInfo.Nom_Courant) ? _oPlanning.FileInfo.FileName : _oPlanning.FileInfo.Nom_Courant;
                Text = "DirectPlanning 4 - " + w_strNom;
                _frmGantt?.Formulaire_Construire_Titre();
            }
            Formulaire_Mettre_A_Jour_Infos_Barre_Status();
        }

        /// <summary>Les tâches p_lstTaches deviennent la sélection du Gantt.</summary>
        public void MDI_SelectionneTache(List<long> p_lstTaches)
        {
            if (_frmGantt == null || p_lstTaches == null)
                return;
            _frmGantt.SetListeTacheSelectionnee(p_lstTaches);
            if (p_lstTaches.Count == 1)
                _frmGantt.Centrer_Sur_Tache(p_lstTaches[0]);
        }

        public List<long> MDI_GetSelectionTache()
        {
            return _frmGantt == null ? new List<long>() : _frmGantt.GetListeTacheSelectionnee();
        }

        /// <summary>La mise en évidence courante est appliquée de nouveau au Gantt.</summary>
        public void MDI_Mettre_En_Evidence()
        {
            if (_frmGantt == null)
                return;
            if (Evidence != null && Evidence.Actif)
                _frmGantt.Action_Mettre_En_Evidence();
            else
                _frmGantt.Action_Efface_Mise_En_Evidence();
            Configuration_Menu_Parcourir();
        }

        /// <summary>L'aide à la planification replace les tâches modifiées (toutes quand la liste est vide) puis le Gantt les redessine.</summary>
        public void MDI_Gantt_Aide_Planification(List<dsTache1.TACHERow> p_colRowTacheModifiee = null)
        {
            if (!Planning_Ouvert || !_oPlanning.SysRegistre.Mode_Aide_Planification)
                return;
            var w_lstTaches = p_colRowTacheModifiee ?? _oPlanning.dsTache.TACHE.Select().Cast<dsTache1.TACHERow>().ToList();
            _oPlanning.IndusTache_AutomatePlanificationCollection(w_lstTaches, ClaAppPlanning.ePlanif_MajAlertes.VerifierErreursPlanification, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Aucun, ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
            MDI_Mettre_A_Jour_Taches_Modifiees(true, true, true);
        }

        /// <summary>Les fenêtres de recherche et de liste de tâches relisent leurs tâches.</summary>
        public void MDI_Actualise_Recherche()
        {
            _frmRechercheTaches?.Formulaire_Grille_Actualiser();
            _frmListeTaches?.Formulaire_Grille_Actualiser();
        }

        #endregion

        #region Etat du ruban

        /// <summary>Tout le ruban suit le planning : onglets, fichier, barre rapide, accueil, édition, données, planification.</summary>
        public void Configuration_Menu()
        {
            bool w_blnOuvert = Planning_Ouvert;
            foreach (RibbonTab w_Onglet in new[] { rtb_Edition, rtb_Affichage, rtb_Planification, rtb_Statut, rtb_Donnees, rtb_Calendrier, rtb_res_secondaire, rtb_Configuration, rtb_Plugin })
                w_Onglet.Enabled = w_blnOuvert;
            rtb_res_secondaire.Visible = w_blnOuvert && _oPlanning.AutoriseBesoinsEtRessources();
            Configuration_Menu_Fichier();
            Configuration_Menu_Rapide();
            Configuration_Menu_Accueil();
            Configuration_Menu_Edition();
            Configuration_Menu_Donnees();
            Configuration_Menu_Planification();
            Configuration_Menu_Parcourir();
            if (_frmGantt != null)
                Configuration_Menu_Echelle(_frmGantt.FormStatus);
        }

        /// <summary>Recharge les listes du ruban que le planning définit (affichages, couleurs, listes, entités, critères...).</summary>
        public void Configuration_Menu_Charger()
        {
            Configuration_Menu_Charger_Affichages();
            Configuration_Menu_Charger_Couleurs();
            if (!Planning_Ouvert)
                return;
            Configuration_Menu_Charger_ListesParametrables();
            Configuration_Menu_Charger_Entites();
            Configuration_Menu_Charger_Donnees_Reference();
            Configuration_Menu_Charger_Elements_Techniques();
            Configuration_Menu_Charger_Marqueurs();
            Configuration_Menu_Charger_Criteres_Rapides();
            Configuration_Menu_Charger_Selection();
            Configuration_Menu_Charger_Liste_Planification();
            Configuration_Menu_Charger_Plugins();
        }

        /// <summary>Les listes d'affichage et de couleur montrent le mode d'affichage du Gantt et sa couleur.</summary>
        public void Configuration_Menu_Initialise_ComboBox()
        {
            if (!Planning_Ouvert || _frmGantt == null)
            {
                rcbAffichage_Affichage.TextBoxText = string.Empty;
                rcbAffichage_Couleur.TextBoxText = string.Empty;
                return;
            }
            var w_Mode = _frmGantt.FormStatus.AffichageActif?.Enregistrement;
            if (w_Mode == null)
                return;
            _blnTraitementEnCours = true;
            rcbAffichage_Affichage.SelectedValue = w_Mode.ID_MODE_AFFICHAGE;
            string w_strCouleur = string.Compare(w_Mode.ZONE_COULEUR_TACHE, "COD_RESSOURCE", StringComparison.OrdinalIgnoreCase) == 0 ? "COD_RESSOURCE_1" : w_Mode.ZONE_COULEUR_TACHE;
            rcbAffichage_Couleur.SelectedValue = new claStrDonnee(w_strCouleur).Key;
            _blnTraitementEnCours = false;
        }

        /// <summary>Menu du fichier : ce qui demande un planning ouvert, ce qui demande le mode modification ou une base.</summary>
        public void Configuration_Menu_Fichier()
        {
            bool w_blnOuvert = Planning_Ouvert;
            bool w_blnModification = w_blnOuvert && !Planning_Consultation;
            // Un planning d'une base : ni un fichier, ni un nouveau planning (Saisie), qui n'a pas encore de source.
            bool w_blnBase = w_blnOuvert && !_oPlanning.FileInfo.Est_Fichier && _oPlanning.ModeSaisie != eModeSaisie.Saisie;
            rbtMenu_Enregistrer.Enabled = w_blnModification || w_blnOuvert && _oPlanning.FileInfo.Est_Fichier;
            rbtMenu_Enregistrer_Sous.Enabled = w_blnOuvert;
            rbtMenu_Fermer.Enabled = w_blnOuvert;
            rbtMenu_Actualiser.Enabled = w_blnBase;
            rbtMenu_Basculer.Enabled = w_blnBase && !_oPlanning.Acces_Restreint;
            rbtMenu_Signaler.Enabled = w_blnBase && Planning_Restreint;
            rbtMenu_Importer.Enabled = w_blnModification && f_Import_Actif();
            rbtMenu_Raccourci.Enabled = w_blnOuvert;
            rbtMenu_Proprietes_Planning.Enabled = w_blnOuvert;
            rbtMenu_Imprimer.Enabled = w_blnOuvert;
            rbtMenu_Impression_Apercu.Enabled = w_blnOuvert;
            rbtMenu_Impression_Configuration.Enabled = w_blnOuvert;
            rbt_Statut_Importer.Enabled = rbtMenu_Importer.Enabled;
            rbt_Statut_Signaler.Enabled = rbtMenu_Signaler.Enabled;
            rbt_Statut_Basculer.Enabled = rbtMenu_Basculer.Enabled;
            // Basculer nomme le mode où il fait passer.
            rbtMenu_Basculer.Text = rbt_Statut_Basculer.Text = Planning_Consultation ? _oLocal.GetText(Asy.Id_Res, "_#2656", "Basculer en modification") : _oLocal.GetText(Asy.Id_Res, "_#2640", "Basculer en consultation");
            rbt_Statut_Journal.Enabled = w_blnOuvert && f_Import_Actif();
        }

        /// <summary>Barre d'accès rapide : enregistrer, importer, actualiser, signaler, imprimer ; défaire et refaire selon l'historique.</summary>
        public void Configuration_Menu_Rapide()
        {
            bool w_blnOuvert = Planning_Ouvert;
            bool w_blnModification = w_blnOuvert && !Planning_Consultation;
            rbtQuick_Sauver.Enabled = w_blnModification || w_blnOuvert && _oPlanning.FileInfo.Est_Fichier;
            rbtQuick_Importer.Enabled = w_blnModification && f_Import_Actif();
            rbtQuick_Rafraichir.Enabled = w_blnOuvert && !_oPlanning.FileInfo.Est_Fichier;
            rbtQuick_Signaler.Enabled = w_blnOuvert && !_oPlanning.FileInfo.Est_Fichier && Planning_Restreint;
            rbtQuick_Apercu.Enabled = w_blnOuvert;
            rbtQuick_Impression.Enabled = w_blnOuvert;
            rbtQuick_Annuler.Enabled = w_blnModification && _oPlanning.Historique.Defaire_Possible;
            rbtQuick_Retablir.Enabled = w_blnModification && _oPlanning.Historique.Refaire_Possible;
        }

        /// <summary>Onglet Accueil : recherche, listes, actions et navigation demandent un planning ouvert.</summary>
        public void Configuration_Menu_Accueil()
        {
            bool w_blnOuvert = Planning_Ouvert;
            rbtAccueil_Recherche_Liste.Enabled = w_blnOuvert;
            rbtAccueil_Gamme_Courante.Enabled = w_blnOuvert && !_oPlanning.Mode_Service;
            rbtAccueil_Localiseur.Enabled = w_blnOuvert;
            rbt_AccueilAction_PlanifierListe.Enabled = w_blnOuvert && !Planning_Consultation;
            rbcAccueil_Contexte.Enabled = w_blnOuvert;
            foreach (RibbonItem w_Item in new RibbonItem[] { rbtAccueil_Echelle_1, rbtAccueil_Echelle_2, rbtAccueil_Echelle_3, rbtAccueil_Echelle_4, rbtAccueil_Echelle_5, rbtAccueil_Zoom, rbtAccueil_Aller_Debut, rbtAccueil_Aller_A, rbtAccueil_Aller_Fin, rbtAccueil_Navigation })
                w_Item.Enabled = w_blnOuvert;
        }

        /// <summary>Onglet Edition : les modes de pointeur et l'édition demandent le mode modification ; coller, une copie.</summary>
        public void Configuration_Menu_Edition()
        {
            bool w_blnModification = Planning_Ouvert && !Planning_Consultation;
            rbtAccueil_ModeSelection.Enabled = Planning_Ouvert;
            rbtAccueil_ModeCreation_Tache.Enabled = w_blnModification;
            rbtAccueil_ModeCreation_Lien.Enabled = w_blnModification;
            rbtEdition_Creer_Tache.Enabled = w_blnModification;
            Configuration_Menu_Coller();
            Configuration_Menu_Edition_Alertes();
        }

        /// <summary>Coller demande le mode modification et des tâches copiées.</summary>
        public void Configuration_Menu_Coller()
        {
            rbtEdition_Coller.Enabled = Planning_Ouvert && !Planning_Consultation && _oPlanning.dsCopieTache.TACHE.Rows.Count > 0;
        }

        /// <summary>Onglet Données : les listes demandent un planning ouvert, l'épuration le mode modification.</summary>
        public void Configuration_Menu_Donnees()
        {
            bool w_blnOuvert = Planning_Ouvert;
            foreach (RibbonItem w_Item in new RibbonItem[] { rbtDonnees_GroupeRessource, rbtDonnees_Ressources, rbtDonnees_UniteOeuvres, rbtDonnees_Operations, rbtDonnees_Compatible, rbtDonnees_Technique, rbtEntites_Entites, rbtEntites_DonneesRef })
                w_Item.Enabled = w_blnOuvert;
            rbtDonnees_UniteOeuvres.Visible = w_blnOuvert && _oPlanning.Type_Planning == eTypePlanning.eOrdonnancement;
            rbtDonnees_Operations.Visible = rbtDonnees_UniteOeuvres.Visible;
            rbtDonnees_Compatible.Visible = rbtDonnees_UniteOeuvres.Visible;
            rbtDonnees_Epuration.Enabled = w_blnOuvert && !Planning_Consultation;
        }

        /// <summary>Onglet Aide à la planification : les boutons cochés suivent le registre du planning ; tout demande le mode modification.</summary>
        public void Configuration_Menu_Planification()
        {
            bool w_blnModification = Planning_Ouvert && !Planning_Consultation;
            foreach (RibbonItem w_Item in new RibbonItem[] { rbtPlanification_Aide_Planification, rbtPlanification_Sans_Calage, rbtPlanification_Calage_Gauche, rbtPlanification_Calage_Droite, rbtPlanification_Configurer_Dates, rbtPlanification_Ordonnancement, rbt_Planification_Deplacement_Amont, rbt_Planification_Deplacement_Tout, rbt_Planification_Deplacement_Aval, rbt_Planification_Deplacement_Global })
                w_Item.Enabled = w_blnModification;
            rbtPlanification_Histogramme.Enabled = Planning_Ouvert;
            if (!Planning_Ouvert)
                return;
            var w_Registre = _oPlanning.SysRegistre;
            rbtPlanification_Aide_Planification.Checked = w_Registre.Mode_Aide_Planification;
            rbtPlanification_Calage_Gauche.Checked = w_Registre.Mode_Calage_Gauche;
            rbtPlanification_Calage_Droite.Checked = w_Registre.Mode_Calage_Droite;
            rbtPlanification_Sans_Calage.Checked = !w_Registre.Mode_Calage_Gauche && !w_Registre.Mode_Calage_Droite;
            rbtPlanification_Calage_Gauche.Enabled &= w_Registre.Mode_Aide_Planification;
            rbtPlanification_Calage_Droite.Enabled &= w_Registre.Mode_Aide_Planification;
            rbtPlanification_Sans_Calage.Enabled &= w_Registre.Mode_Aide_Planification;
            rbt_Planification_Deplacement_Amont.Checked = w_Registre.Mode_Deplacement_Grouper == 0;
            rbt_Planification_Deplacement_Tout.Checked = w_Registre.Mode_Deplacement_Grouper == 1;
            rbt_Planification_Deplacement_Aval.Checked = w_Registre.Mode_Deplacement_Grouper == 2;
        }

        /// <summary>Les actions sur une tâche : actives quand une seule tâche est sélectionnée (le mode modification pour changer).</summary>
        public void Menu_Ruban_Selection_Tache_Unique(bool p_blnActif)
        {
            bool w_blnModification = p_blnActif && Planning_Ouvert && !Planning_Consultation;
            rbtEdition_Detail_Tache.Enabled = p_blnActif && Planning_Ouvert;
            rbtEdition_Subdiviser.Enabled = w_blnModification;
            rbtEdition_Marqueurs.Enabled = w_blnModification;
            rbtAller_Tache_Selectionnee.Enabled = p_blnActif;
            f_Menu_Ruban_Selection(p_blnActif);
        }

        /// <summary>Les actions sur des tâches : actives quand au moins une tâche est sélectionnée.</summary>
        public void Menu_Ruban_Selection_Tache_Multiple(bool p_blnActif)
        {
            if (p_blnActif)
            {
                rbtEdition_Detail_Tache.Enabled = false;
                rbtEdition_Subdiviser.Enabled = false;
                rbtEdition_Marqueurs.Enabled = false;
            }
            f_Menu_Ruban_Selection(p_blnActif);
        }

        private void f_Menu_Ruban_Selection(bool p_blnActif)
        {
            bool w_blnModification = p_blnActif && Planning_Ouvert && !Planning_Consultation;
            foreach (RibbonItem w_Item in new RibbonItem[] { rbtEdition_Supprimer, rbtEdition_Couper, rbtEdition_Planifier_Liste, rbtEdition_Terminer_Liste, rbtEdition_Verrouiller_Liste, rbtEdition_Commencer, rbtEdition_Alertes, rbtEdition_Reporter_A, rbtEdition_Dupliquer, rbtEdition_Regrouper_Gamme, rbtEdition_Deplacer_Vers_Machine, rbtEdition_Etendre_selection })
                w_Item.Enabled = w_blnModification;
            rbtEdition_Copier.Enabled = p_blnActif && Planning_Ouvert;
        }

        /// <summary>Le bouton Journal de l'onglet Statut : 1 montre le dernier journal d'import, 2 ouvre le dossier des imports.</summary>
        public void Menu_Ruban_Agencer_btn_Statut_Journal(int p_intAction)
        {
            rbt_Statut_Journal.Tag = p_intAction;
            if (p_intAction == 2)
            {
                rbt_Statut_Journal.Text = rbt_Import_Dossier.Text;
                rbt_Statut_Journal.Image = rbt_Import_Dossier.Image;
            }
            else
            {
                rbt_Statut_Journal.Text = rbt_Import_Journal.Text;
                rbt_Statut_Journal.Image = rbt_Import_Journal.Image;
            }
        }

        /// <summary>Les commandes d'import suivent p_blnActif (l'import du planning est utilisé).</summary>
        private void f_Active_Menu_Import(bool p_blnActif)
        {
            bool w_blnActif = p_blnActif && Planning_Ouvert && !Planning_Consultation;
            rbtMenu_Importer.Enabled = w_blnActif;
            rbtQuick_Importer.Enabled = w_blnActif;
            rbt_Statut_Importer.Enabled = w_blnActif;
        }

        /// <summary>L'import automatique est utilisé par ce planning (registre de l'utilisateur).</summary>
        private bool f_Import_Actif()
        {
            return Planning_Ouvert && Convert.ToBoolean(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.ImportUtilise));
        }

        /// <summary>Vérifie la présence d'une nouvelle version (tâche de fond lancée au démarrage quand la mise à jour automatique est choisie).</summary>
        private bool iv()
        {
            return f_Verifier_Mise_A_Jour();
        }

        #endregion

        #region Commandes

        /// <summary>Le Gantt enlève les tâches sélectionnées (avec confirmation), puis le ruban suit.</summary>
        public void Action_Nodes_Supprimer()
        {
            if (_frmGantt == null || Planning_Consultation)
                return;
            _frmGantt.Action_Nodes_Supprimer();
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
        }

        /// <summary>Couper : les tâches sélectionnées sont copiées puis enlevées ; coller les recrée.</summary>
        public void Action_Couper()
        {
            if (_frmGantt == null || Planning_Consultation)
                return;
            _frmGantt.Action_Nodes_Copier(true);
            Configuration_Menu_Coller();
            Configuration_Menu_Rapide();
        }

        public void Action_Copier()
        {
            if (_frmGantt == null)
                return;
            _frmGantt.Action_Nodes_Copier(false);
            Configuration_Menu_Coller();
        }

        public void Action_Coller()
        {
            if (_frmGantt == null || Planning_Consultation)
                return;
            _frmGantt.Action_Nodes_Coller();
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
        }

        /// <summary>Ouvre le détail de la tâche p_IdTache dans le mode p_ModeSaisie.</summary>
        public void Action_Modifier_Tache(long p_IdTache, eModeSaisie p_ModeSaisie, Form p_FormParent)
        {
            if (_frmGantt == null)
                return;
            _frmGantt.Action_Modifier_Tache(p_IdTache, p_ModeSaisie);
            Configuration_Menu_Rapide();
        }

        /// <summary>Crée une tâche à la ressource sélectionnée du Gantt (détail de la nouvelle tâche).</summary>
        public void Action_Node_Ajouter()
        {
            if (_frmGantt == null || Planning_Consultation)
                return;
            int w_intRetour = 0;
            _frmGantt.Action_Node_Ajouter(_frmGantt.Get_Ressource_Selectionnee(), false, ref w_intRetour);
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
        }

        /// <summary>Les tâches de p_Liste deviennent la sélection du Gantt (listes de tâches, gamme).</summary>
        public void Action_Selectionner_Taches(List<long> p_Liste)
        {
            if (_frmGantt == null || p_Liste == null)
                return;
            _frmGantt.Action_Node_Selection_Tache_From_Liste(p_Liste);
            Configuration_Menu_Rapide();
        }

        /// <summary>La tâche p_IdTache devient la tâche sélectionnée du Gantt, centrée avec p_Centrer.</summary>
        public void Action_Selectionner_Tache(long p_IdTache, bool p_Centrer, Form p_FormParent = null)
        {
            if (_frmGantt == null)
                return;
            _frmGantt.Action_SelectionnerNoeud(p_IdTache, p_Centrer);
            Configuration_Menu_Rapide();
        }

        /// <summary>Met en évidence (p_blnMettreEnEvidence) et filtre (p_blnFiltrer) le Gantt sur la liste de la recherche courante.</summary>
        public void Action_Mettre_En_Evidence_Recherche(bool p_blnMettreEnEvidence, bool p_blnFiltrer)
        {
            if (Evidence == null)
                return;
            // Le critère de la recherche courante est celui dont la liste tenue à part est la 1.
            eCleCriteresRapides w_Critere = Enum.GetValues(typeof(eCleCriteresRapides)).Cast<eCleCriteresRapides>().First(c => claEnumAcces.GetAttribut_Special(c) == 1);
            Evidence.Efface_Liste_Courante();
            Evidence.Actif = p_blnMettreEnEvidence;
            Evidence.Filter = p_blnFiltrer;
            Evidence.ContexteChange(w_Critere);
            MDI_Mettre_En_Evidence();
        }

        /// <summary>La recherche courante ne met plus en évidence ni ne filtre le Gantt.</summary>
        public void Action_Annuler_Mise_En_Evidence_Recherche()
        {
            Action_Desactiver_Mise_En_Evidence_Filtrage(true);
        }

        /// <summary>Acquitte les alertes des tâches sélectionnées (p_blnPermanent : pour de bon) ; p_blnAcquitter faux les rend actives.</summary>
        public void Action_Acquitter_Alertes_Selection(bool p_blnPermanent, bool p_blnAcquitter)
        {
            if (_frmGantt == null || Planning_Consultation)
                return;
            _frmGantt.Action_Acquitter_Alertes_Selection(p_blnPermanent, ref p_blnAcquitter);
            Configuration_Menu_Rapide();
        }

        /// <summary>Sort du planning (p_Aplanifier) ou y remet les tâches sélectionnées.</summary>
        public void Action_Nodes_Basculer_Aplanifier(bool p_Aplanifier)
        {
            if (_frmGantt == null || Planning_Consultation)
                return;
            _frmGantt.Action_Nodes_Bascule_APlanifier(p_Aplanifier);
            Configuration_Menu_Rapide();
        }

        /// <summary>Termine (p_Termine) ou rouvre les tâches sélectionnées.</summary>
        public void Action_Nodes_Basculer_Termine(bool p_Termine)
        {
            if (_frmGantt == null || Planning_Consultation)
                return;
            _frmGantt.Action_Nodes_Bascule_Termine(p_Termine);
            Configuration_Menu_Rapide();
        }

        /// <summary>Change l'état du marqueur p_NumMarqueur de la tâche courante du Gantt.</summary>
        public void Action_Nodes_Modifier_Marqueur(short p_NumMarqueur, ref Form p_FormParent)
        {
            if (_frmGantt == null || Planning_Consultation)
                return;
            _frmGantt.Action_Nodes_Modifier_Marqueur(p_NumMarqueur, p_FormParent);
        }

        /// <summary>Déplace les tâches sélectionnées sur la machine compatible p_Code.</summary>
        public void Action_Deplacer_Machine_Compatible(string p_Code)
        {
            if (_frmGantt == null || Planning_Consultation)
                return;
            _frmGantt.Action_Nodes_Deplacer_vers_Machine(p_Code);
            Configuration_Menu_Rapide();
        }

        /// <summary>Drapeaux de SetWindowPos que les fenêtres flottantes passent pour se remettre au premier plan sans bouger.</summary>
        [Flags]
        public enum tagSetWindowPosFlags : uint
        {
            SWP_NOSIZE = 0x0001,
            SWP_NOMOVE = 0x0002,
            SWP_NOACTIVATE = 0x0010,
        }

        public void Action_Configurer_Impression()
        {
            _frmGantt?.Action_Configurer_Impression();
        }

        /// <summary>Signale au planning partagé les modifications faites en accès restreint.</summary>
        public void Action_Signaler_Modification()
        {
            if (!Planning_Ouvert)
                return;
            if (_frmGantt != null)
                _frmGantt.Action_Signaler_Modification();
            else if (_oPlanning.Signaler_Modifications())
                _oPlanning.dsTache.AcceptChanges();
            Configuration_Menu_Fichier();
            Configuration_Menu_Rapide();
        }

        /// <summary>Montre ou cache la fenêtre des alertes.</summary>
        public void Action_Bacule_FenetreAlerte()
        {
            if (!Planning_Ouvert)
                return;
            if (_blnAlerteVisible_State && _frmListeAlertes != null && _frmListeAlertes.Visible)
            {
                Masque_Fenetre_Alerte();
            }
            else
            {
                _blnAlerteVisible_State = true;
                f_Afficher_Alerte();
            }
        }

        /// <summary>Suspend (faux) ou reprend (vrai) l'actualisation de la fenêtre des alertes pendant un traitement.</summary>
        public void Active_Actualisation_Liste_Alertes(bool p_blnActive)
        {
            _blnListeAlertesSuspended = !p_blnActive;
            if (_frmListeAlertes != null)
                _frmListeAlertes.Suspend_Timer = !p_blnActive;
        }

        /// <summary>Enlève le filtrage du Gantt : toutes les tâches se montrent de nouveau.</summary>
        public void Action_Desactiver_Filtrage()
        {
            if (Evidence != null && Evidence.Filter)
            {
                Evidence.Filter = false;
                _frmGantt?.Action_Filtrer(false, null);
            }
            rbtAccueil_Sous_Diagramme.Checked = false;
            Configuration_Menu_Parcourir();
        }

        /// <summary>Enlève (vrai) la mise en évidence et le filtrage, ou les remet (faux) selon le contexte courant.</summary>
        public void Action_Desactiver_Mise_En_Evidence_Filtrage(bool p_blnDesactiver)
        {
            if (p_blnDesactiver)
            {
                Action_Desactiver_Filtrage();
                if (Evidence != null)
                    Evidence.Actif = false;
                rbtAccueil_Mise_Evidence.Checked = false;
                _frmGantt?.Action_Efface_Mise_En_Evidence();
            }
            else
            {
                MDI_Mettre_En_Evidence();
            }
            Configuration_Menu_Parcourir();
        }

        /// <summary>
        /// Importe les nouveaux éléments des fichiers du répertoire d'import (ClaAppPlanning.Importer_Nouveaux_Elements),
        /// avec la fenêtre de progression ; les tâches importées deviennent la liste « dernier import » et le
        /// Gantt les montre. p_blnMessage : le bilan est montré (sauf si l'utilisateur ne le veut plus), avec le
        /// journal à la demande quand il y a des erreurs ; p_blnOuverture : import lancé à l'ouverture du planning.
        /// </summary>
        public void Action_Importer_Nouveau_Elements(bool p_blnMessage, bool p_blnOuverture)
        {
            if (!Planning_Ouvert || Planning_Consultation)
                return;
            claResultatImport w_Resultat;
            _oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, null, "Import de nouveaux éléments");
            _oBag.Progression.Start();
            Formulaire_Geler_Application(true, false);
            try
            {
                w_Resultat = _oPlanning.Importer_Nouveaux_Elements((p, f) => _oBag.Progression.ModifierProgression1(p, f));
            }
            finally
            {
                Formulaire_Geler_Application(false, false);
                _oBag.Progression.Stop();
            }
            rbt_Statut_Importer.HighLight = false;
            if (w_Resultat == null)
            {
                if (p_blnMessage)
                    MessageBox.Show(this, _oPlanning.DerniereErreur, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (w_Resultat.Fichiers == 0)
            {
                if (p_blnMessage && !p_blnOuverture)
                    MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, null, "Aucun fichier à importer."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Set_New_ListeTaches_DernierImport(w_Resultat.Taches);
            MDI_Raffraichir_Affichage(true);
            MDI_Mettre_A_Jour_Taches_Modifiees(true);
            Menu_Ruban_Agencer_btn_Statut_Journal(1);
            Configuration_Menu_Fichier();
            Configuration_Menu_Rapide();
            tss_Message.Text = _oLocal.GetText(Asy.Id_Res, null, "Import : %1 création(s), %2 mise(s) à jour, %3 suppression(s)", w_Resultat.Creations.ToString(), w_Resultat.Mises_A_Jour.ToString(), w_Resultat.Suppressions.ToString());
            if (!p_blnMessage || Convert.ToBoolean(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.MessageNePasAfficher)))
                return;
            string w_strBilan = tss_Message.Text;
            if (w_Resultat.Erreurs > 0 || w_Resultat.Avertissements > 0)
            {
                w_strBilan += Environment.NewLine + _oLocal.GetText(Asy.Id_Res, null, "%1 erreur(s) et %2 avertissement(s) : voir le journal de l'import ?", w_Resultat.Erreurs.ToString(), w_Resultat.Avertissements.ToString());
                if (MessageBox.Show(this, w_strBilan, "DirectPlanning 4", MessageBoxButtons.YesNo, w_Resultat.Erreurs > 0 ? MessageBoxIcon.Error : MessageBoxIcon.Warning) == DialogResult.Yes)
                    Action_Visualiser_Journal_Import();
            }
            else
                MessageBox.Show(this, w_strBilan, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Le dernier journal d'import, dans la fenêtre des journaux.</summary>
        public void Action_Visualiser_Journal_Import()
        {
            if (!Planning_Ouvert)
                return;
            if (_ofrmJournal == null || _ofrmJournal.IsDisposed)
                _ofrmJournal = new frmVisualisationJournal(_oBag, _oPlanning);
            _ofrmJournal.Show(this);
            _ofrmJournal.Activate();
            Menu_Ruban_Agencer_btn_Statut_Journal(1);
        }

        /// <summary>Ouvre le dossier des imports du planning (son historique) dans l'explorateur de fichiers.</summary>
        public void Action_Ouvrir_Dossier_Journaux_Import()
        {
            if (!Planning_Ouvert)
                return;
            string w_strDossier = _oPlanning.Dossier_Journaux_Import;
            string w_strHisto = Path.Combine(w_strDossier, "Histo");
            if (!Directory.Exists(w_strDossier))
            {
                MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#4043", "Le répertoire d'import n'est pas accessible"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                Process.Start(Directory.Exists(w_strHisto) ? w_strHisto : w_strDossier);
            }
            catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is InvalidOperationException)
            {
                MessageBox.Show(this, ex.Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            Menu_Ruban_Agencer_btn_Statut_Journal(2);
        }

        /// <summary>Le planning annonce la liste qu'il exporte : son nom suit l'avancement dans la barre d'état.</summary>
        private void f_Export_Liste_Parametrable(object sender, string p_strNomListe)
        {
            _strNomListeExport = p_strNomListe;
            tss_Message.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4102", "Export de la liste : %1 - %2", _strNomListeExport, "0");
        }

        /// <summary>Fin de l'export des listes : le planning n'est plus écouté et la barre d'état le dit.</summary>
        private void f_End_Process_Export_Parametrable(object sender, EventArgs e)
        {
            _oPlanning.Export_Liste_Parametrable -= f_Export_Liste_Parametrable;
            _oPlanning.Process_Export_Automatique -= f_Process_Export_Parametrable;
            _oPlanning.End_Process_Export_Automatique -= f_End_Process_Export_Parametrable;
            _strNomListeExport = string.Empty;
            tss_Message.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4094", "Export automatique réalisé avec succès");
        }

        #endregion
    }
}
