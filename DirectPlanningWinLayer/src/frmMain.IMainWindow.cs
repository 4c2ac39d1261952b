/*
 * Implements the IMainWindow contract for the main ribbon form. Most members forward to the form's
 * own Action_, Configuration_Menu_ or MDI_ methods, and the explicit interface members route
 * through public wrappers. Detail forms for resources, entities and technical elements get
 * Modification or Consultation mode from the planning's input mode, its restricted-access flag and
 * the current user's access level or role. Node_Ajouter and Ajouter_Lien run modal dialogs, add
 * history entries to _oPlanning.Historique, validate and save through the dialog's ClasseGestion,
 * and queue change records in ColModifTache or ColModifLiens. Highlight queries read the shared
 * Evidence object, and most of them return a neutral value when it is null.
 */
using DirectPlanning.WinLayer;
using VelneTro;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer  // Espace de nommage pour les formulaires Windows
{
    // Formulaire principal de l'application - représente la fenêtre principale
    public partial class frmMain : System.Windows.Forms.RibbonForm, IMainWindow
    {
        // Methode pour afficher le formulaire de detail d'une ressource
        public void Affiche_Formulaire_Detail_Ressource(string p_strCode)
        {
            // Creer le formulaire de detail de ressource
            frmDetailRessource Detail_Ressource = new frmDetailRessource(_oBag, _oPlanning, null, new claPaletteDP());

            // The resource form's mode comes from the planning's mode: Ajout and Modification give
            // Modification only for an unrestricted, authorised user, and every other mode gives
            // Consultation.
            eModeSaisie n_Saisie;

            // Determiner le mode de saisie selon les permissions utilisateur
            if (_oPlanning.ModeSaisie == eModeSaisie.Ajout)
            {
                // Inside this branch ModeSaisie is Ajout, so the Consultation test is false and
                // the outcome rests on Acces_Restreint and on the user being an administrator or
                // holding the Ressources role; the non-short-circuit & still evaluates the rights
                // check.
                if (!(_oPlanning.ModeSaisie == eModeSaisie.Consultation | _oPlanning.Acces_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Ressources)))
                {
                    n_Saisie = eModeSaisie.Modification;
                }
                else
                {
                    n_Saisie = eModeSaisie.Consultation;
                }
            }
            else if (_oPlanning.ModeSaisie == eModeSaisie.Modification)
            {
                // Same test as the Ajout branch: here ModeSaisie is Modification, so only the
                // restricted flag and the user's rights decide.
                if (!(_oPlanning.ModeSaisie == eModeSaisie.Consultation | _oPlanning.Acces_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Ressources)))
                {
                    n_Saisie = eModeSaisie.Modification;
                }
                else
                {
                    n_Saisie = eModeSaisie.Consultation;
                }
            }
            else
            {
                // Consultation and any other planning mode open the resource read-only, whatever
                // the user's rights.
                n_Saisie = eModeSaisie.Consultation;
            }

            // Configurer le formulaire
            Detail_Ressource.Formulaire_Configurer(n_Saisie, p_strCode);

            // Afficher le formulaire et traiter les modifications
            if (Detail_Ressource.ShowDialog(this.ParentForm) != DialogResult.Cancel)
            {
                // The refresh sequence runs only when the dialog was not cancelled and it reports
                // changed data; otherwise only the quick-criteria menu is reloaded below.
                if (Detail_Ressource.Donnees_Modifiees)
                {
                    // Geler l'application
                    Formulaire_Geler_Application(true, true);

                    // Mettre a jour les taches modifiees
                    MDI_Mettre_A_Jour_Taches_Modifiees();

                    claModifTache ClaModifTache;
                    ClaModifTache = new claModifTache(0);
                    ClaModifTache.ModifLignes = true;

                    // Automatiser la planification
                    try
                    {
                        // A null task row is passed, with alerts and history enabled and manual
                        // activation set to Oui.
                        dsTache1.TACHERow rTache = null;
                        _oPlanning.IndusTache_AutomatePlanification(rTache, null, AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Oui, AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
                    }
                    catch (Exception)
                    {
                    }
                    // Modified tasks are pushed to the display a second time so that changes made
                    // by the automatic planning are shown too.
                    MDI_Mettre_A_Jour_Taches_Modifiees();

                    // Rafraichir les donnees
                    MDI_Raffraichir_Donnees("RESSOURCE");
                    // Clearing the history after a resource change means earlier actions can no
                    // longer be undone through it.
                    _oPlanning.Historique.Effacer_Tout();
                    Configuration_Menu_Rapide();
                    // Releases the freeze set at the start of this block; an exception escaping
                    // the update or refresh calls above would leave the application frozen.
                    Formulaire_Geler_Application(false, true);
                }
            }

            // Configurer les menus apres la fermeture
            Configuration_Menu_Charger_Criteres_Rapides();
        }

        // Methode pour afficher le formulaire de detail d'une entite
        public void Affiche_Formulaire_Detail_Entite(int p_Numero, string p_Code)
        {
            // Held as the frmAdvDetailRoot base type, so each Formulaire_Configurer call below
            // casts back to frmDetailEntite.
            frmAdvDetailRoot frmDetail_Entite = null;

            // Creer le formulaire de detail d'entite
            frmDetail_Entite = new frmDetailEntite(_oBag, _oPlanning, null, new claPaletteDP());

            // Determiner le mode selon les permissions utilisateur
            if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
            {
                ((frmDetailEntite)frmDetail_Entite).Formulaire_Configurer(eModeSaisie.Consultation, p_Numero, p_Code);
            }
            else
            {
                // Reached only when the mode is not Consultation, so the rights test decides: an
                // unrestricted administrator or ePUTraceur holder gets Modification, and anyone
                // else gets Consultation.
                if (!(_oPlanning.ModeSaisie == eModeSaisie.Consultation | _oPlanning.Acces_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePUTraceur)))
                {
                    ((frmDetailEntite)frmDetail_Entite).Formulaire_Configurer(eModeSaisie.Modification, p_Numero, p_Code);
                }
                else
                {
                    ((frmDetailEntite)frmDetail_Entite).Formulaire_Configurer(eModeSaisie.Consultation, p_Numero, p_Code);
                }
            }
        }

        // Methode pour afficher le formulaire de detail d'un element technique
        public void Affiche_Formulaire_Detail_ElementTechnique(int p_Numero, string p_Code)
        {
            // Held as the base type and cast back to frmDetailElementTech for configuration.
            frmAdvDetailRoot frmDetail_ElementTechnique = null;

            // Creer le formulaire de detail d'element technique
            frmDetail_ElementTechnique = new frmDetailElementTech(_oBag, _oPlanning, null, new claPaletteDP());

            // Determiner le mode selon les permissions utilisateur
            if (!(_oPlanning.ModeSaisie == eModeSaisie.Consultation | _oPlanning.Acces_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Ressources)))
            {
                ((frmDetailElementTech)frmDetail_ElementTechnique).Formulaire_Configurer(eModeSaisie.Modification, p_Numero, p_Code);
            }
            else
            {
                ((frmDetailElementTech)frmDetail_ElementTechnique).Formulaire_Configurer(eModeSaisie.Consultation, p_Numero, p_Code);
            }
        }

        // Interfaces de la classe principale

        // Methode pour afficher l'histogramme
        public void Afficher_Histogramme(ePorteeRessource p_Portee, string p_strCode)
        {
            this.Action_Afficher_Histogramme(p_Portee, p_strCode);
        }

        // Methode pour regrouper la gamme de ressource
        public void Regrouper_Gamme_Ressource(string p_strCode)
        {
            this.Action_Regrouper_Gamme_Ressource(p_strCode);
        }

        // Methode pour verifier si l'affichage est condensé
        public bool GetAffichage_Condenser()
        {
            return rckAffichage_Temps_Condenser.Checked;
        }

        // Methode pour lister les taches
        public void Lister_Taches(int p_IdListe)
        {
            Action_Lister_Taches(p_IdListe);
        }

        // Methode pour afficher un calendrier specifique
        public void IMW_Afficher_1_Calendrier(string p_CodeCalendrier, DateTime p_dteDate)
        {
            Action_Afficher_1_Calendrier(p_CodeCalendrier, p_dteDate);
        }

        /// <summary>
        /// Explicit members like this are reachable only through an IMainWindow reference; each
        /// forwards to a public wrapper that calls the form's own implementation.
        /// </summary>
        void IMainWindow.Afficher_1_Calendrier(string p_CodeCalendrier, DateTime p_dteDate)
        {
            IMW_Afficher_1_Calendrier(p_CodeCalendrier, p_dteDate);
        }

        // Methode pour dupliquer ou reporter des taches
        public void DupliquerReporter_Taches(eTypeReport p_eReport, bool p_blnDupliquer, int p_valReport)
        {
            Action_DupliquerReporter_Taches(p_eReport, p_blnDupliquer, p_valReport);
        }

        // Methode pour reporter des taches selon un type specifique
        public void IMW_Reporter_Taches(eTypeReport p_Type)
        {
            // The one-argument report form is the two-argument one with a value of 0.
            Reporter_Taches(p_Type, 0);
        }

        void IMainWindow.Reporter_Taches(eTypeReport p_Type)
        {
            IMW_Reporter_Taches(p_Type);
        }

        // Methode pour reporter des taches avec valeur specifique
        public void IMW_Reporter_Taches(eTypeReport p_Type, int valeur)
        {
            Reporter_Taches(p_Type, valeur);
        }

        void IMainWindow.Reporter_Taches(eTypeReport p_Type, int valeur)
        {
            IMW_Reporter_Taches(p_Type, valeur);
        }

        // Methode pour rechercher des taches
        public void IMW_Rechercher_Taches(claZoneDonnee w_ZoneProjection, string w_strCode)
        {
            Action_Rechercher_Taches(w_ZoneProjection, w_strCode);
        }

        void IMainWindow.Rechercher_Taches(claZoneDonnee w_ZoneProjection, string w_strCode)
        {
            IMW_Rechercher_Taches(w_ZoneProjection, w_strCode);
        }

        // Methode pour localiser des taches
        public void Localiser_Taches(object value, string w_CodeRessource)
        {
            // value must be a claZoneDonnee; any other type makes the cast throw
            // InvalidCastException.
            Action_Localiser_Taches((claZoneDonnee)value, w_CodeRessource);
        }

        // Methode pour planifier des taches
        public void Planifier_Taches(string w_CodeRessource)
        {
            Action_Planifier_Taches(w_CodeRessource);
        }

        // Methode pour aller a une date specifique
        public void Aller_UneDate()
        {
            Action_Aller_UneDate();
        }

        // Methode pour definir le focus
        public void IMain_SetFocus()
        {
            // Focus is taken only when there is no search window, or when it is shown and not
            // minimized; a hidden or minimized search window blocks the focus change.
            if (frmRechercherTache == null || (frmRechercherTache.WindowState != FormWindowState.Minimized && frmRechercherTache.Visible))
            {
                // A search window whose bounds overlap this form keeps focus, so it is not pushed
                // behind the main window.
                if (frmRechercherTache == null || !this.Bounds.IntersectsWith(frmRechercherTache.Bounds))
                {
                    if (!this.Focused)
                    {
                        this.Focus();
                    }
                }
            }
        }

        void IMainWindow.SetFocus()
        {
            IMain_SetFocus();
        }

        // Methode pour geler l'application
        public void Geler_Application(bool p_blnGeler)
        {
            // The interface's one-argument freeze maps to the form's two-argument version, always
            // passing true as the second argument.
            Formulaire_Geler_Application(p_blnGeler, true);
        }

        void IMainWindow.Formulaire_Geler_Application(bool p_blnGeler)
        {
            Geler_Application(p_blnGeler);
        }

        // Methode pour mettre a jour les infos de la barre de status
        public void Mettre_A_Jour_Infos_Barre_Status()
        {
            Formulaire_Mettre_A_Jour_Infos_Barre_Status();
        }

        void IMainWindow.Formulaire_Mettre_A_Jour_Infos_Barre_Status()
        {
            Mettre_A_Jour_Infos_Barre_Status();
        }

        // Methode pour configurer le menu d'edition
        public void Menu_Edition()
        {
            // Resolves to the form's own Configuration_Menu_Edition, not to the explicit member
            // below, because explicit implementations cannot be called by simple name, so the
            // wrapper and the interface member do not loop.
            Configuration_Menu_Edition();
        }

        void IMainWindow.Configuration_Menu_Edition()
        {
            Menu_Edition();
        }

        // Methode pour configurer le menu rapide
        public void Menu_Rapide()
        {
            Configuration_Menu_Rapide();
        }

        void IMainWindow.Configuration_Menu_Rapide()
        {
            Menu_Rapide();
        }

        // Methode pour configurer le menu fichier
        public void Menu_Fichier()
        {
            Configuration_Menu_Fichier();
        }

        void IMainWindow.Configuration_Menu_Fichier()
        {
            Menu_Fichier();
        }

        // Methode pour ajouter un noeud/tache
        public bool Node_Ajouter(string p_CodeRessource, bool p_blnAPlanifier, ref int p_IntRetour, DateTime p_Date, int p_intCtpTotal, bool p_ConfigTache)
        {
            // Creer le formulaire de detail de tache
            frmDetailTache Detail_Tache = new frmDetailTache(_oBag, _oPlanning);
            claModifTache oModif;
            bool blnCreed = false;
            claAppHistorique oHisto = new claAppHistorique();

            // Definir le code ressource si fourni
            if (!string.IsNullOrEmpty(p_CodeRessource) && p_intCtpTotal <= 1)
            {
                // A preset resource code is applied only for a single creation (p_intCtpTotal of 0
                // or 1); for several tasks the code is not preset on the dialog.
                Detail_Tache.Code_Ressource_Creation = p_CodeRessource;
            }

            // Configurer le formulaire en mode ajout
            Detail_Tache.Formulaire_Configurer(eModeSaisie.Ajout);

            // Configurer la nouvelle tache si necessaire
            if (p_ConfigTache)
            {
                // With p_ConfigTache the Gantt prepares the new task; otherwise automatic
                // identifier management is switched off for it.
                _frmGantt.Configurer_NouvelleTache(Detail_Tache.ClasseGestion);
            }
            else
            {
                Detail_Tache.ClasseGestion.GestionAutomatiqueIndentifiant = false;
            }

            // Gerer la date de demarrage
            if (p_Date == DateTime.MinValue)
            {
                // DateTime.MinValue means no date was given, so the registry's current date is
                // used instead.
                p_Date = _oPlanning.SysRegistre.GetDateNow();
            }

            // Set here for every planning type; for non-Service plannings it is overwritten after
            // the minute rounding below.
            Detail_Tache.ClasseGestion.Date_Debut_Tache = p_Date;

            // Gerer la duree pour les plannings non en jours
            if (_oPlanning.Type_Planning != eTypePlanning.Service)
            {
                int n_Pas, J, i;
                int p_DureePas = 0;
                // n_Pas is the step length in minutes read from the registry, with 0 falling back
                // to 30.
                n_Pas = Convert.ToInt32(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Ressources_Pas_Chargement));

                if (n_Pas == 0)
                {
                    n_Pas = 30;
                }

                // p_DureePas is the number of whole steps in an hour: 15 gives 4 and 25 gives 2; a
                // multiple of 60 gives one step, and any other value of 60 or more gives 0, which
                // skips the loop and leaves the date unchanged.
                if (n_Pas < 60)
                {
                    p_DureePas = (int)Math.Round(Math.Truncate(60 / (double)n_Pas));
                }
                else if (n_Pas % 60 == 0)
                {
                    p_DureePas = 1;
                }
                else
                {
                    p_DureePas = 0;
                }

                // Ajuster la date selon les pas
                for (i = 1, J = p_DureePas; i <= J; i++)
                {
                    // Each pass checks the interval from (i-1)*n_Pas to i*n_Pas; a minute already
                    // on either boundary is kept as it is.
                    if (p_Date.Minute == ((i - 1) * n_Pas))
                    {
                        break;
                    }
                    else if (p_Date.Minute == i * n_Pas)
                    {
                        break;
                    }
                    else if (p_Date.Minute > (i - 1) * n_Pas && p_Date.Minute < (int)Math.Round((i - 1) * n_Pas + Math.Truncate(n_Pas / (double)2)))
                    {
                        // Removing the minutes and then adding the step start keeps seconds and
                        // the hour.
                        p_Date = p_Date.AddMinutes(-p_Date.Minute);
                        p_Date = p_Date.AddMinutes((i - 1) * n_Pas);
                        break;
                    }
                    else if (p_Date.Minute >= (int)Math.Round((i - 1) * n_Pas + Math.Truncate(n_Pas / (double)2)) && p_Date.Minute < i * n_Pas)
                    {
                        p_Date = p_Date.AddMinutes(-p_Date.Minute);
                        p_Date = p_Date.AddMinutes(i * n_Pas);
                        break;
                    }
                }

                // Minutes past the last full step, such as 50 to 59 with n_Pas 25, match no
                // interval and stay as they are.
                Detail_Tache.ClasseGestion.Date_Debut_Tache = p_Date;

                // Definir la duree prevue
                Detail_Tache.ClasseGestion.Duree_Passage_Prevue = Convert.ToInt32(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.DPTaches_DureePassage_Defaut));
            }

            // Definir la ressource
            Detail_Tache.SetRessource(p_CodeRessource);

            // Non planifier si demande
            if (p_blnAPlanifier)
            {
                // Despite its name, a true p_blnAPlanifier marks the task as not to be planned;
                // the projection step near the end relies on the same flag.
                Detail_Tache.ClasseGestion.Non_Planifier();
            }

            Detail_Tache.Formulaire_Actualiser();

            // Afficher le formulaire de saisie et d'action et traiter les donnees modifiees 
            if (Detail_Tache.ShowDialog(this) == DialogResult.OK)
            {
                // Only an OK result counts as a creation; any other result skips the history and
                // save block.
                blnCreed = true;
            }

            // Manage display update
            if (Detail_Tache.Actualise_Affichage && Detail_Tache.ClasseGestion.EstCharger)
            {
                // The Gantt refresh runs whether or not the dialog was accepted, as long as the
                // task is still loaded and the dialog asks for it.
                _frmGantt.Formulaire_Actualise_Affichage_Tache((int)Detail_Tache.ClasseGestion.Identifiant, Detail_Tache.Actualise_Raison, Detail_Tache.Actualise_Reference);
            }

            // Manage task saving
            if (blnCreed)
            {
                claAppGestionTache ClaAppGestionTacheSuivante;

                // Update next task times if applicable
                ClaAppGestionTacheSuivante = Detail_Tache.ClasseGestion.GetTacheSuivante();
                // When the new task has a loaded follower, the follower's planned setup time is
                // recomputed against the new task's identifier, then validated and saved.
                if (ClaAppGestionTacheSuivante != null && ClaAppGestionTacheSuivante.EstCharger)
                {
                    claAppHistorique oHisto3;
                    oHisto3 = new claAppHistorique();
                    // The history entry records this task's record as modified before the follower
                    // is recalculated.
                    oHisto3.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, Detail_Tache.ClasseGestion.Enregistrement);

                    // Rejected history elements are disposed here, since nothing else holds them.
                    if (_oPlanning.Historique.Ajouter_Element(oHisto3) == false)
                    {
                        oHisto3.Dispose();
                        oHisto3 = null;
                    }

                    ClaAppGestionTacheSuivante.Calcul_Temps_Reglage_Prevu(false, -1, Detail_Tache.ClasseGestion.Identifiant);

                    int intRetSuivante = -1;
                    if (ClaAppGestionTacheSuivante.Valider(ref intRetSuivante))
                    {
                        ClaAppGestionTacheSuivante.Enregistrer();
                    }
                }

                // Record history
                oHisto.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Tache, Detail_Tache.ClasseGestion.Enregistrement);

                if (_oPlanning.Historique.Ajouter_Element(oHisto) == false)
                {
                    oHisto.Dispose();
                    oHisto = null;
                }

                int intRet = -1;
                // Validation failure unloads the task, disposes the dialog and returns false
                // without queuing a change record or running the planning.
                if (Detail_Tache.ClasseGestion.Valider(ref intRet))
                {
                    Detail_Tache.ClasseGestion.Enregistrer();
                }
                else
                {
                    Detail_Tache.ClasseGestion.Decharger();
                    Detail_Tache.Dispose();
                    Detail_Tache = null;
                    return false;
                }

                // Set local planning variables
                claAppGestionTache oGrTache = Detail_Tache.ClasseGestion;
                _oPlanning.Nouvelle_Tache(oGrTache);

                // The change record is keyed on Tache_Courante.ID_TACHE, read right after
                // Nouvelle_Tache, and flags every field as modified for an Ajout.
                oModif = new claModifTache(_oPlanning.Tache_Courante.ID_TACHE);
                oModif.Action = eTypeActionModification.Ajout;
                oModif.ModifierTout();
                _oPlanning.ColModifTache.Add(oModif);

                try
                {
                    dsTache1.TACHERow rTache = null;
                    // Unlike the resource refresh, manual activation here is Automatique.
                    _oPlanning.IndusTache_AutomatePlanification(rTache, null, AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, AppLayer.ClaAppPlanning.ePlanif_Historisation.Oui, AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Automatique, AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
                }
                catch (claException ex)
                {
                    // Only claException is handled: progress is stopped, a localised error is
                    // shown, planning aid and alignment are switched off, the planning menu is
                    // rebuilt and the task is released; other exception types propagate.
                    if (_oBag.Progression.Visible == true)
                    {
                        _oBag.Progression.Stop();
                    }
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();

                    Detail_Tache.ClasseGestion.Decharger();
                    Detail_Tache.Dispose();
                    Detail_Tache = null;
                    return false;
                }
            }

            // Reached also when the dialog was not accepted; p_IntRetour then depends only on
            // whether the task is still loaded, and true is still returned at the end.
            if (Detail_Tache.ClasseGestion.EstCharger)
            {
                // A task created without p_blnAPlanifier that is still flagged as to be planned is
                // added to the Gantt's projection.
                if (p_blnAPlanifier == false && Detail_Tache.ClasseGestion.A_Planifier)
                {
                    claAppGestionTache grT = Detail_Tache.ClasseGestion;
                    _frmGantt.Xgantt_Ajoute_Projection(grT);
                }

                // Alerts are recomputed, then the task is validated and saved again, so a task
                // saved above is saved a second time.
                Detail_Tache.ClasseGestion.Calcul_Alertes(false);

                int intRet2 = -1;
                if (Detail_Tache.ClasseGestion.Valider(ref intRet2))
                {
                    Detail_Tache.ClasseGestion.Enregistrer();
                }

                // The caller receives the task identifier, or -1 when nothing is loaded.
                p_IntRetour = (int)Detail_Tache.ClasseGestion.Identifiant;
            }
            else
            {
                p_IntRetour = -1;
            }

            // Release task manager
            Detail_Tache.ClasseGestion.Decharger();
            Detail_Tache.Dispose();
            Detail_Tache = null;

            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();

            return true;
        }

        bool IMainWindow.Action_Node_Ajouter(string p_CodeRessource, bool p_blnAPlanifier, ref int p_IntRetour, DateTime p_Date, int p_intCtpTotal, bool p_ConfigTache)
        {
            return Node_Ajouter(p_CodeRessource, p_blnAPlanifier, ref p_IntRetour, p_Date, p_intCtpTotal, p_ConfigTache);
        }

        // Methode pour rendre invalide l'ordonnancement
        public void MainrendreInvalideOrdonnancement()
        {
            Planning_rendreInvalideOrdonnancement();
        }

        void IMainWindow.Planning_rendreInvalideOrdonnancement()
        {
            MainrendreInvalideOrdonnancement();
        }

        /// <summary>
        /// Plain pass-through to ZoomFactor; the explicit IMainWindow.ZoomFactor goes through this
        /// property both ways.
        /// </summary>
        public int ZoomFactor_Property { get => ZoomFactor; set => ZoomFactor = value; }

        int IMainWindow.ZoomFactor
        {
            get
            {
                return ZoomFactor_Property;
            }
            set
            {
                ZoomFactor_Property = value;
            }
        }

        // Methode pour obtenir le mode d'affichage
        // Un Gantt sans mode (à son ouverture) prend le mode par défaut de l'utilisateur.
        public int GetModeAffichage()
        {
            // Without an active display the id is 0, and any id missing from MODE_AFFICHAGE falls
            // back to the user's default mode.
            int w_IdMode = FormStatus.AffichageActif?.Id_Mode_Affichage ?? 0;
            return _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(w_IdMode) == null ? GetModeAffichage_Defaut() : w_IdMode;
        }

        // Methode pour verifier si la mise en evidence est activee
        public bool MiseEnEvidence()
        {
            // True as soon as an Evidence object exists, even if it is not active;
            // MiseEnEvidenceActive reports the active flag.
            return Evidence != null;
        }

        // Methode pour verifier si la mise en evidence est actif
        public bool MiseEnEvidenceActive()
        {
            return Evidence != null ? Evidence.Actif : false;
        }

        // Methode pour obtenir la couleur courante de mise en evidence
        public int MiseEnEvidenceCouleurCourante()
        {
            // Requires Evidence to be set; callers check MiseEnEvidence first, since a null
            // Evidence throws here.
            return Evidence.Couleur_Courante;
        }

        // Methode pour savoir si le filtre de mise en evidence est actif
        public bool MiseEnEvidenceFiltrer()
        {
            return Evidence != null ? Evidence.Filter : false;
        }

        // Methode definir le type de requette rapide
        public eTypesCriteresRapides MiseEnEvidenceTypeCleCourante()
        {
            return Evidence != null ? Evidence.TypeCleCourante : eTypesCriteresRapides.AUCUN;
        }

        // Methode pour obtenir le statut de mise en evidence
        public VelneTro.AppLayer.eStatutEvidence MiseEnEvidenceStatut()
        {
            return Evidence != null ? Evidence.Statut : VelneTro.AppLayer.eStatutEvidence.Inactif;
        }

        // Methode pour obtenir la liste courante de mise en evidence
        public SortedSet<VelneTro.AppLayer.claItemEvidence> MiseEnEvidenceListe()
        {
            // Returns null when no Evidence exists, so callers must test the set before
            // enumerating it.
            return Evidence != null ? Evidence.Liste_Courante : null;
        }

        // Methode pour verifier si une tache existe dans la mise en evidence
        public bool ExisteDansListeEvidence(long pId)
        {
            // Scans the current list linearly by Id_Tache; needs Evidence and its current list to
            // be non-null.
            return Evidence.Liste_Courante.FirstOrDefault(x => x.Id_Tache == pId) != null;
        }

        // Methode pour obtenir la liste etendue de mise en evidence
        public SortedSet<VelneTro.AppLayer.claItemEvidence> MiseEnEvidenceListeEtendue()
        {
            return Evidence != null ? Evidence.Liste_Etendue : null;
        }

        // Methode pour changer la selection de mise en evidence
        public void ChangeSelectionEvidence(int p_Count)
        {
            // Requires Evidence to be set, like MiseEnEvidenceCouleurCourante.
            Evidence.SelectionChange(p_Count);
        }

        // Methode pour obtenir la couleur selectionnee
        public string CouleurAffichage_Selectionnee()
        {
            // A null SelectedValue gives null; a non-string value makes the cast throw.
            return (string)rcbAffichage_Couleur.SelectedValue;
        }

        // Methodes pour les menus rubans
        public void Selection_Tache_Unique(bool p_blnActif)
        {
            Menu_Ruban_Selection_Tache_Unique(p_blnActif);
        }

        public void Selection_Tache_Multiple(bool p_blnActif)
        {
            Menu_Ruban_Selection_Tache_Multiple(p_blnActif);
        }

        public void Set_Configuration_Menu_Affichage_Options(claGanttFormStatus p_oFromStatus)
        {
            // The parameter is passed by ref as a local copy, so any replacement made by the
            // callee is not seen by the caller.
            Configuration_Menu_Affichage_Options(ref p_oFromStatus);
        }

        void IMainWindow.Configuration_Menu_Affichage_Options(claGanttFormStatus p_oFromStatus)
        {
            this.Set_Configuration_Menu_Affichage_Options(p_oFromStatus);
        }

        public void DesactiverFiltrage()
        {
            Action_Desactiver_Filtrage();
        }

        void IMainWindow.Desactiver_Filtrage()
        {
            DesactiverFiltrage();
        }

        /// <summary>
        /// Defaults leave alerts untouched and keep link display and highlight handling on.
        /// </summary>
        public void Mettre_A_Jour_Taches_Modifiees(bool p_MajAlertes = false, bool p_AfficheLien = true, bool p_GestionMiseEnEvidence = true)
        {
            MDI_Mettre_A_Jour_Taches_Modifiees(p_MajAlertes, p_AfficheLien, p_GestionMiseEnEvidence);
        }

        void IMainWindow.MDI_Mettre_A_Jour_Taches_Modifiees(bool p_MajAlertes, bool p_AfficheLien, bool p_GestionMiseEnEvidence)
        {
            Mettre_A_Jour_Taches_Modifiees(p_MajAlertes, p_AfficheLien, p_GestionMiseEnEvidence);
        }

        // Methode pour ajouter un lien entre taches
        public DialogResult Ajouter_Lien(eModeSaisie creation, long source, long destination, int type_lien, ref int p_etat, ref int duree)
        {
            claAppHistorique oHisto;
            frmDetailLien2 Detail_Lien = new frmDetailLien2(_oBag, _oPlanning, null);
            claAppGestionTache grT = null;
            int m_NbAmont = 0;

            // The history group is opened before the dialog runs, labelled with the localised text
            // and the Gantt's left date and selection, whatever the outcome.
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2250", "Ajout d'un lien"), 0, 0, _frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());

            // source and destination are narrowed to int and type_lien to short; a false result
            // from configuration returns Abort without showing the dialog.
            if (Detail_Lien.Formulaire_Configurer(creation, (int)source, (int)destination, (short)type_lien))
            {
                oHisto = new claAppHistorique();
                oHisto.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Lien, Detail_Lien.ClasseGestion.Enregistrement);

                // Afficher le formulaire de saisie et d'action et traiter les donnees modifiees 
                if (Detail_Lien.ShowDialog(this) == DialogResult.OK)
                {
                    // The link change is queued before validation, so a failed validation returns
                    // Abort with the record already added.
                    _oPlanning.ColModifLiens.Add(new claModifLien(source, destination, 1, eTypeActionModification.Ajout));

                    if (_oPlanning.Historique.Ajouter_Element(oHisto) == false)
                    {
                        oHisto.Dispose();
                        oHisto = null;
                    }

                    int intRet = -1;
                    if (Detail_Lien.ClasseGestion.Valider(ref intRet))
                    {
                        Detail_Lien.ClasseGestion.Enregistrer();
                    }
                    else
                    {
                        return DialogResult.Abort;
                    }

                    // p_etat and duree are written only when the source task loads; otherwise they
                    // keep the caller's values and OK is still returned.
                    if (claAppGestionTache.Factory(_oPlanning, source, ref grT, true))
                    {
                        // m_NbAmont becomes 1 as soon as one real routing node is started or
                        // finished.
                        foreach (sNoeudReel n in grT.GammeReel)
                        {
                            if (n.Commencer || n.Terminer)
                            {
                                m_NbAmont = 1;
                                break; 
                            }
                        }

                        // Resulting state: 3 when the source is started and finished, 2 when only
                        // started, otherwise 1 or 0 from the node scan.
                        if (grT.Commencer)
                        {
                            p_etat = 2;
                            if (grT.Terminer)
                            {
                                p_etat = 3;
                            }
                        }
                        else
                        {
                            p_etat = m_NbAmont;
                        }

                        // The duration is read from the saved link record, so it reflects what the
                        // user entered.
                        duree = Detail_Lien.ClasseGestion.Enregistrement.DUREE_LIEN;
                    }
                }
                else
                {
                    return DialogResult.Abort;
                }
            }
            else
            {
                return DialogResult.Abort;
            }

            // The dialog is disposed only on this success path.
            Detail_Lien.Dispose();
            Detail_Lien = null;

            return DialogResult.OK;
        }

        // Etat du mode d'affichage
        public bool VueGlobaleActive
        {
            get
            {
                // Reads and writes the ribbon's global-view check box, so the property reflects
                // the current UI state.
                return rckAffichage_Vue_Globale.Checked;
            }
            set
            {
                rckAffichage_Vue_Globale.Checked = value;
            }
        }
    }
}
