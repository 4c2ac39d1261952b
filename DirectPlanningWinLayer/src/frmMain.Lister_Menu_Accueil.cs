/*
 * Handles the main window's home and file ribbon actions: list dialogs for work units, operations
 * and compatible machines, task grouping, scheduling, opening plannings from the wizard or the
 * recent list, and the click handlers that mostly close the orb drop-down and hand off to an
 * Action_ or Planning_ method. The methods that change data follow one sequence. They freeze the
 * application if it is not already frozen, start the shared progress display in _oBag and refresh
 * or re-plan through _oPlanning. A claException from planning is shown in a message box and turns
 * off the planning aid. They then unfreeze only if they froze, and rebuild the ribbon menus. _oBag
 * supplies localisation, progress, user settings and logging, and _oPlanning holds the datasets,
 * the history groups and the collection of modified tasks.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using VelneTro;
using VelneTro.AppLayer;
using System.Drawing;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain : RibbonForm, VelneTro.IMainWindow
    {
        #region Liste des taches et Recherche de tâches

        /// <summary>
        /// Shows the work unit list modally. If it returns OK and the planning is not in
        /// consultation, it refreshes the MDI windows for UNITE_OEUVRE behind a progress display.
        /// Whatever the dialog returns, dsActivite's UNITE_OEUVRE table is then reloaded from
        /// dsUniteOeuvre and the quick and file menus are rebuilt.
        /// </summary>
        private void Action_Lister_Unites_Oeuvre()
        {
            frmListeUnites_Oeuvre frm;
            // Records whether this call did the freezing, so it unfreezes only its own freeze and
            // leaves a freeze made by an outer caller in place.
            bool Change_Application_Gelee = false;

            this.Cursor = Cursors.WaitCursor;
            frm = new frmListeUnites_Oeuvre(_oBag, _oPlanning);
            // C# precedence reads this as (!Planning_Consultation & !Planning_Restreint) &&
            // (access-level test | role test). Full configuration therefore needs neither
            // consultation nor restricted mode, plus either the access level or one of the roles.
            // The single & and | evaluate both sides, so both user tests run whenever the left
            // part is true.
            if (!Planning_Consultation & !Planning_Restreint && _oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.Modification | eNiveauAccesUtilisateur.eNivAcces_Administrateur) | _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Administrateur | ePrivilegesUtilisateur.Consultation | ePrivilegesUtilisateur.Gestionnaire | ePrivilegesUtilisateur.Modification))
            {
                frm.Formulaire_Configurer();
            }
            else
            {
                // Every other case, including consultation or restricted mode, configures the
                // dialog in eModeSaisie.Saisie.
                frm.Formulaire_Configurer(eModeSaisie.Saisie);
            }
            // The cursor is reset before the modal dialog opens, so the wait cursor covers only
            // construction and configuration.
            this.Cursor = Cursors.Default;
            if (frm.ShowDialog((IWin32Window)this) == DialogResult.OK)
            {
                if (!Planning_Consultation)
                {
                    if (!_Application_Gelee)
                    {

                        Formulaire_Geler_Application(true, true);
                        Change_Application_Gelee = true;
                    }
                    _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2167", "Actualisation des données");
                    _oBag.Progression.Start();
                    _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2168", "Modification des tâches"));
                    MDI_Raffraichir_Donnees("UNITE_OEUVRE");
                    _oBag.Progression.Stop();
                    if (Change_Application_Gelee)
                    {
                        Formulaire_Geler_Application(false, true);
                    }
                }
            }
            // Clearing before the merge makes rows removed from dsUniteOeuvre disappear from
            // dsActivite too; a DataTable.Merge on its own only adds or updates rows and never
            // deletes them.
            _oPlanning.dsActivite.UNITE_OEUVRE.Clear();
            _oPlanning.dsActivite.UNITE_OEUVRE.Merge(_oPlanning.dsUniteOeuvre.UNITE_OEUVRE.Copy());
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            frm.Dispose(); frm = null;
        }

        /// <summary>
        /// Opens the operation list, optionally filtered on a machine. An empty or whitespace
        /// p_strRessource leaves Filtre_Machine unset. The dialog's result is ignored; only its
        /// Actualise_Planning flag, outside consultation, triggers the refresh and re-planning
        /// below.
        /// </summary>
        public void Action_Lister_Operations(string p_strRessource = "")
        {
            frmListeOperations frmGestion;
            bool Change_Application_Gelee = false;

            this.Cursor = Cursors.WaitCursor;
            frmGestion = new(_oBag, _oPlanning);
            if (!string.IsNullOrWhiteSpace(p_strRessource))
            {
                frmGestion.Filtre_Machine = p_strRessource;
            }

            // Uses the same grouping as the work unit list: (!consultation & !restricted) &&
            // (access level | role), with every other case getting eModeSaisie.Saisie.
            if (!Planning_Consultation & !Planning_Restreint && _oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.Modification | eNiveauAccesUtilisateur.eNivAcces_Administrateur) | _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Administrateur | ePrivilegesUtilisateur.Consultation | ePrivilegesUtilisateur.Gestionnaire | ePrivilegesUtilisateur.Modification))
            {
                frmGestion.Formulaire_Configurer();
            }
            else
            {
                frmGestion.Formulaire_Configurer(eModeSaisie.Saisie);
            }
            this.Cursor = Cursors.Default;
            frmGestion.ShowDialog((IWin32Window)this);
            if (frmGestion.Actualise_Planning && !Planning_Consultation)
            {
                if (!_Application_Gelee)
                {
                    Formulaire_Geler_Application(true, true);
                    Change_Application_Gelee = true;
                }
                _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2167", "Actualisation des données");
                _oBag.Progression.Start();
                _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2168", "Modification des tâches"));
                // When activities exist, the colour and quick-criteria combos are reloaded. The
                // selected value of each is saved first and put back afterwards, so reloading does
                // not lose the user's choice.
                if (_oPlanning.dsActivite.ACTIVITE.Rows.Count > 0)
                {
                    Configuration_Menu_Donnees();
                    object ObjBakValue = rcbAffichage_Couleur.SelectedValue;
                    Configuration_Menu_Charger_Couleurs();
                    rcbAffichage_Couleur.SelectedValue = ObjBakValue;
                    ObjBakValue = rbcAccueil_Contexte.SelectedValue;
                    Configuration_Menu_Charger_Criteres_Rapides();
                    rbcAccueil_Contexte.SelectedValue = ObjBakValue;
                }
                else
                {
                    // With no activities, every entry whose value equals "OPERATION" (ignoring
                    // case, kana type and width) is removed from both combos. The loop runs from
                    // the end, so RemoveAt never shifts an item that is still to be checked: with
                    // matches at 1 and 3, index 3 goes first, then 1.
                    for (int I = rcbAffichage_Couleur.DropDownItems.Count - 1; I >= 0; I--)
                    {
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Convert.ToString(rcbAffichage_Couleur.DropDownItems[I].Value), "OPERATION", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0)
                        {
                            rcbAffichage_Couleur.DropDownItems.RemoveAt(I);
                        }
                    }
                    for (int I = rbcAccueil_Contexte.DropDownItems.Count - 1; I >= 0; I--)
                    {
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Convert.ToString(rbcAccueil_Contexte.DropDownItems[I].Value), "OPERATION", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0)
                        {
                            rbcAccueil_Contexte.DropDownItems.RemoveAt(I);
                        }
                    }
                }
                MDI_Raffraichir_Donnees("ACTIVITE");
                try
                {
                    // Re-plans the whole planning (both task arguments null), checking planning
                    // errors and locked tasks, with no history and no manual activation.
                    _oPlanning.IndusTache_AutomatePlanification(null, null, ClaAppPlanning.ePlanif_MajAlertes.VerifierErreursPlanification, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.Aucun, ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanif_Verifier_Verrouillees);
                }
                catch (claException ex)
                {
                    // Progress is stopped before the message box so the box is not left under it.
                    // The planning aid and calage are then turned off and the planification menu
                    // is rebuilt to match.
                    if (_oBag.Progression.Visible)
                    {
                        _oBag.Progression.Stop();
                    }
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }
                // Runs whether or not planning succeeded, so the windows show the task state the
                // automaton reached.
                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                if (_oBag.Progression.Visible)
                {
                    _oBag.Progression.Stop();
                }

                if (Change_Application_Gelee)
                {
                    Formulaire_Geler_Application(false, true);
                }
            }
            // These menus are rebuilt on every path, including when the dialog changed nothing.
            Configuration_Menu_Donnees();
            Configuration_Menu_Charger_Criteres_Rapides();
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            frmGestion.Dispose(); frmGestion = null;
        }
    

        /// <summary>
        /// Edits machine compatibilities, but the dialog is shown only when Formulaire_Configurer
        /// returns true. Unlike the other lists, the copy back to dsActivite and a smoothing
        /// (Lissage) run of the planning automaton happen every time, even if the dialog never
        /// opened.
        /// </summary>
        private void Action_Lister_Machines_Compatible()
        {
            frmMachinesCompatibles frmGestion = new frmMachinesCompatibles(_oBag, _oPlanning);
            bool Change_Application_Gelee = false;

            this.Cursor = Cursors.WaitCursor;
            // The wait cursor is reset here only when the dialog opens; the reset near the end
            // covers the other path.
            if (frmGestion.Formulaire_Configurer(string.Empty, true))
            {
                this.Cursor = Cursors.Default;
                frmGestion.ShowDialog(this);

            }

            // Clear followed by Merge replaces dsActivite's ACTIVITE_RESSOURCE with a copy of
            // dsActiviteRessource's table, so removed rows do not survive.
            _oPlanning.dsActivite.ACTIVITE_RESSOURCE.Clear();
            _oPlanning.dsActivite.ACTIVITE_RESSOURCE.Merge(_oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.Copy());
            if (!_Application_Gelee)
            {

                Formulaire_Geler_Application(true, true);
                Change_Application_Gelee = true;
            }
            _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2167", "Actualisation des données");
            _oBag.Progression.Start();
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(Asy.Id_Res, "_#2169", "Lissage du planning"));
            try
            {
                // The same whole-planning run as for operations, except that manual activation is
                // Lissage, so the plan is smoothed after compatibilities change.
                _oPlanning.IndusTache_AutomatePlanification(null, null, ClaAppPlanning.ePlanif_MajAlertes.VerifierErreursPlanification, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.Lissage, ClaAppPlanning.ePlanif_VerifVerrouillees.ePlanif_Verifier_Verrouillees);
            }
            catch (claException ex)
            {
                // Progress stays running behind this message, unlike the operation list, which
                // stops it first.
                MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                Configuration_Menu_Planification();
            }
            // Progress is moved to 50 before the modified tasks are pushed to the windows.
            _oBag.Progression.ModifierProgression1(50, _oBag.Local.GetText(Asy.Id_Res, "_#2170", "Actualisation des tâches"));
            MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            if (_oBag.Progression.Visible)
            {
                _oBag.Progression.Stop();
            }

            if (Change_Application_Gelee)
            {
                Formulaire_Geler_Application(false, true);
            }
            Configuration_Menu_Charger_Criteres_Rapides();
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            this.Cursor = Cursors.Default;
            // Formulaire_Fermer is called before Dispose.
            frmGestion.Formulaire_Fermer();
            frmGestion.Dispose(); frmGestion = null;
        }

        #endregion

        #region Regrouper des tâches d'une  ressource / d'une gamme

        /// <summary>
        /// Opens a grouping dialog for p_Code_Ressource inside one history group. The group is
        /// opened before the dialog, from the Gantt's left date and selection, and closed by
        /// Valider_Groupe at the end on every path, so the grouping and its re-planning form one
        /// history entry.
        /// </summary>
        public void Action_Regrouper_Gamme_Ressource(string p_Code_Ressource)
        {
            frmRegroupementTacheRessource frm = new frmRegroupementTacheRessource(_oBag, _oPlanning);
            
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#3568", "Regroupement de tâches"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, _frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            frm.Formulaire_Configurer(p_Code_Ressource);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog((IWin32Window)this);
            _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2137", "Application des modifications");
            _oBag.Progression.Start();
            _oBag.Progression.ModifierProgression1(0, "Modification des tâches");
            // Each task the dialog reports as modified is queued in ColModifTache with
            // ModifierTout called on it. This happens even when Actualise_Affichage is false.
            foreach (dsTache1.TACHERow RowB in frm.ColTacheModifiees)
            {
                claModifTache RowA = new claModifTache(RowB.ID_TACHE);
                RowA.ModifierTout();
                _oPlanning.ColModifTache.Add(RowA);
            }
            if (frm.Actualise_Affichage)
            {
                // Refreshing of the alert list is turned off during re-planning and turned back on
                // only after the tasks have been updated.
                Active_Actualisation_Liste_Alertes(false);
                try
                {
                    // Re-plans only the modified tasks, with history enabled and no check of
                    // locked tasks.
                    _oPlanning.IndusTache_AutomatePlanificationCollection(frm.ColTacheModifiees, ClaAppPlanning.ePlanif_MajAlertes.VerifierErreursPlanification, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Aucun, ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
                }
                catch (claException ex)
                {
                    // Progress is stopped so the message box is visible, then restarted so the
                    // later 90 step still shows.
                    _oBag.Progression.Stop();
                    MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    _oBag.Progression.Start();
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    Configuration_Menu_Planification();
                }
                _oBag.Progression.ModifierProgression1(90, _oBag.Local.GetText(Asy.Id_Res, "_#2170", "Actualisation des tâches"));
                MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                Active_Actualisation_Liste_Alertes(true);
            }
            _oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            Configuration_Menu_Planification();
            // Progress may not be running when Actualise_Affichage was false, so it is stopped
            // only if visible.
            if (_oBag.Progression.Visible)
            {
                _oBag.Progression.Stop();
            }
            frm.Dispose();
        }

        #endregion

        #region Ordonnancement

        /// <summary>
        /// Opens a history group named with the current date and time, then shows the single
        /// scheduling window modelessly. If no instance exists (DefInstance null), one is created
        /// with a link back to this form. Otherwise a hidden instance is shown again and focused.
        /// The group is not validated here.
        /// </summary>
        private void Action_Ordonnancer()
        {
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2171", "Ordonnancement du %1", DateTime.Now.ToString()), eTypeGroupeHistorique.Ordonnancement, eTypeActionGroupeHistorique.Aucune, _frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
            if (frmOrdonnancementV3.DefInstance == null)
            {
                // _oBag and _oPlanning are passed by ref, so the constructor could replace the
                // fields of this form.
                frmOrdonnancementV3 Frm = new(ref _oBag, ref _oPlanning)
                {
                    frmMain = this
                };
                Frm.Formulaire_Configurer();
                Frm.Show(this);
            }
            else
            {
                if (frmOrdonnancementV3.DefInstance.Visible == false)
                {
                    frmOrdonnancementV3.DefInstance.Show(this);
                }
                frmOrdonnancementV3.DefInstance.Focus();
            }
            Configuration_Menu_Rapide();
        }
        #endregion

        #region Affichage du menu et gestion du menu

        #region Gestion du format de fichier

        //-----------------
        // Gestion des recents
        //----------------
        private void Action_Ouvrir_Recents()
        {
            // Receives the error code that Planning_Ouvrir writes through ref.
            int Erreur = 0;
            ribMain.HideOrbDropDown();
            // The clipboard is saved before the recent-files dialog and restored after it, on
            // every path.
            f_SauveClipBoard();
            var frm = new frmFichiersRecents(ref _oBag);
            frm.Formulaire_Configurer();
            if (frm.ShowDialog((IWin32Window)this) == DialogResult.OK)
            {
                // Culture-aware and case-insensitive extension test: "PLAN.DPL" matches as well as
                // "plan.dpl". Only entries marked as files are tested, and a match sets LoginUser
                // to "admin" before opening.
                if (frm.Fichier.Est_Fichier && CultureInfo.CurrentCulture.CompareInfo.Compare(System.IO.Path.GetExtension(frm.Fichier.FilePath), ".dpl", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0)
                {
                    _oBag.LoginUser = "admin";
                }

                if (Planning_Ouvrir(frm.Fichier, ref Erreur) == false)
                {
                    // Only a negative error code offers to remove the entry from the recent list;
                    // a failure with zero or a positive code shows nothing here.
                    if (Erreur < 0)
                    {
                        if (MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2172", "Désirez-vous supprimer le document '%1' de la liste des documents récents ?", frm.Fichier.Nom_Courant), "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // frm.Fichier is a property and cannot be passed by ref, so it is
                            // copied into a local first.
                            var RowB = frm.Fichier;
                            _oBag.UserGlobalSettings.RemoveDocRecent(ref RowB);
                        }
                    }
                }
                else
                {
                    MDI_Mettre_A_Jour_Titre();
                }
            }
            frm.FreeMemory();
            f_RestoreClipBoard();
            this.Refresh();
            frm.Dispose(); frm = null!;
            // Progress is stopped whatever the outcome, since opening may have started it.
            _oBag.Progression.Stop();
        }

        /// <summary>
        /// Stores one clipboard format in m_typeClipBoard (1 audio, 2 file list, 3 image, 4 text)
        /// and its data in m_dataClipBoard. The four tests run in order and each match overwrites
        /// the previous one, so the last present format wins: a clipboard holding an image and text
        /// is saved as 4 with the text. Any exception sets 0 and null, which makes the restore do
        /// nothing.
        /// </summary>
        private void f_SauveClipBoard()
        {
            // ======================================================================
            // Sauvegarde des données chargées dans le presse papier
            // ======================================================================
            try
            {
                if (Clipboard.ContainsAudio())
                {
                    m_typeClipBoard = 1;
                    m_dataClipBoard = Clipboard.GetAudioStream();
                }
                if (Clipboard.ContainsFileDropList())
                {
                    m_typeClipBoard = 2;
                    m_dataClipBoard = Clipboard.GetFileDropList();
                }
                if (Clipboard.ContainsImage())
                {
                    m_typeClipBoard = 3;
                    m_dataClipBoard = Clipboard.GetImage();
                }
                if (Clipboard.ContainsText())
                {
                    m_typeClipBoard = 4;
                    m_dataClipBoard = Clipboard.GetText();
                }
            }
            catch(Exception)
            {
                m_typeClipBoard = 0;
                m_dataClipBoard = null;
            }
        }
        /// <summary>
        /// Puts back the data saved by f_SauveClipBoard, chosen by its type code. Null data, code 0
        /// or any other code leaves the clipboard alone. An exception is written to the journal
        /// with its stack trace and not passed on, so opening a file never fails because of the
        /// clipboard.
        /// </summary>
        private void f_RestoreClipBoard()
        {
            // ======================================================================
            // Restauration des données chargées précédemment dans le presse papier
            // ======================================================================
            try
            {
                if(m_dataClipBoard != null)
                {
                    switch(m_typeClipBoard)
                    {
                        case 1:
                            Clipboard.SetAudio((byte[])m_dataClipBoard);
                            break;
                        case 2:
                            Clipboard.SetFileDropList((System.Collections.Specialized.StringCollection)m_dataClipBoard);
                            break;
                        case 3:
                            Clipboard.SetImage((Image)m_dataClipBoard);
                            break;
                        case 4:
                            Clipboard.SetText(m_dataClipBoard.ToString());
                            break;
                    }
                }
            }
            catch(Exception Exc)
            {
                _oBag.AjouterJournal(Exc.StackTrace);
            }
        }
        /// <summary>
        /// Action Principale de l'ouverture d'un planning
        /// </summary>
        private void Action_Ouvrir_Planning()
        {
            // Receives the error code from Planning_Ouvrir; this method does not read it.
            int Erreur = 0;
            this.ribMain.HideOrbDropDown();
            var frm = new frmDialogAssistantOuvrir(ref _oBag);
            frm.Fomulaire_Configurer();
            if (frm.ShowDialog((IWin32Window)this) == DialogResult.OK)
            {
                var Fichier = frm.InfoFichier;
                // The wizard's user and password go into _oBag before opening, for Planning_Ouvrir
                // to use.
                _oBag.LoginUser = frm.Utilisateur;
                _oBag.PasswordUser = frm.Password;
                if (Planning_Ouvrir(Fichier, ref Erreur))
                {
                    // Only a successful open adds _oPlanning.FileInfo to the recent documents and
                    // updates the title.
                    _oBag.UserGlobalSettings.AddDocRecent(_oPlanning.FileInfo);
                    MDI_Mettre_A_Jour_Titre();
                }
            }

            this.Refresh();
            frm.Dispose(); frm = null;
            // Progress is stopped whether or not the dialog was confirmed or the open succeeded.
            _oBag.Progression.Stop();

        }

        #endregion
        #region Administration

        private void Action_Administrer_Bases()
        {
            frmAdminBases frm = new frmAdminBases(_oBag, _oPlanning);
            // The dialog is shown only when configuration returns true, and it is disposed either
            // way.
            if (frm.Formulaire_Configurer())
            {
                frm.ShowDialog((IWin32Window)this);
            }
            frm.Dispose(); frm = null;
        }

        #endregion

        #region Menu - Fichier
        //Importer...
        private void rbtMenu_Importer_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Action_Importer_Nouveau_Elements(true, false);
        }
        //Enregistrer
        private void rbtMenu_Enregistrer_Click(object sender, EventArgs e)
        {

            ribMain.HideOrbDropDown();
            this.SuspendLayout();
            // In eModeSaisie.Application, Save behaves as Save As, and the menu is reconfigured
            // only if that succeeds; every other mode saves in place. Layout is suspended around
            // the save.
            if (_oPlanning.ModeSaisie == eModeSaisie.Application)
            {
                if (Planning_EnregistrerSous())
                {
                    Configuration_Menu();
                }
            }
            else
            {
                Planning_Enregistrer(false);
            }
            this.ResumeLayout();
            this.Refresh();
        }
        //Enregistrer Sous...
        private void rbtMenu_Enregistrer_Sous_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            this.SuspendLayout();
            if (Planning_EnregistrerSous())
            {
                Configuration_Menu();
            }
            this.ResumeLayout();
            this.Refresh();
        }

        //Actualiser
        private void rbtMenu_Rafraichir_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            // Refresh does something only in consultation or restricted mode; in any other mode
            // the click just closes the drop-down.
            if (Planning_Consultation || Planning_Restreint)
            {
                Planning_Actualiser(false);
            }
        }

        //Signaler...
        private void rbtMenu_Signaler_Click(object sender, EventArgs e)
        {
            bool Change_Application_Gelee = false;

            ribMain.HideOrbDropDown();
            // Signalling applies only to restricted mode, and the freeze is held only for
            // Signaler_Modifications.
            if (Planning_Restreint)
            {
                if (!_Application_Gelee)
                {
                    Formulaire_Geler_Application(true, true);
                    Change_Application_Gelee = true;
                }
                _oPlanning.Signaler_Modifications();
                if (Change_Application_Gelee)
                {
                    Formulaire_Geler_Application(false, true);
                }
            }
        }

        //Ouvrir...
        private void rbtMenu_Ouvrir_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Action_Ouvrir_Planning();
        }
        //Fermer
        private void rbtMenu_Fermer_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Planning_Fermer(false, true);
        }
        //Administrer...
        private void rbtMenu_Administrer_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Action_Administrer_Bases();
        }
        //Basculer...
        private void rbtMenu_Basculer_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Action_Planning_Basculer();
        }

        //Documentation...
        private void rbtMenu_Documentation_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Action_Affiche_Documentation();
        }
        //Apercu avant impression
        private void rbtMenu_Impression_Apercu_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            // True asks IMW_Action_Imprimer for the print preview; the Print button passes false.
            IMW_Action_Imprimer(true);
        }
        //Configuration de l'imprimante
        private void rbtMenu_Impression_Configuration_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Action_Configurer_Impression();
        }
        //Propriétés du Planning
        private void rbtMenu_Proprietes_Planning_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            frmInformationsPlanning frm = new frmInformationsPlanning(_oBag, _oPlanning);
            frm.Formulaire_Configurer();
            frm.ShowDialog((IWin32Window)this);
            frm.Dispose();
        }
        //Créer un raccourci
        private void rbtMenu_Raccourci_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Action_Creer_Raccourci();
        }
        //Aide
        private void rbtMenu_Aide_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Action_Affiche_Apropos();
        }

        //Imprimer...
        private void rbtMenu_Imprimer_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            IMW_Action_Imprimer(false);
        }

        //Liste des documents réçents
        private void rbtMenu_Recents_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Action_Ouvrir_Recents();
        }

        //Nouveau planning...
        private void rbtMenu_Nouveau_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            Action_Nouveau_Planning();
        }
        //Quitter
        private void rbtMenu_Quitter_Click(object sender, EventArgs e)
        {
            ribMain.HideOrbDropDown();
            // Close goes through the form's normal closing handling.
            this.Close();
        }

        #endregion

        #region Menu Parcourir

        private void rbtAccueil_Recherche_Liste_Click(object sender, EventArgs e)
        {
            // Starts a task search with a null first argument and an empty string.
            Action_Rechercher_Taches(null, "");
        }
        private void rbtAccueil_ModeSelection_Click(object sender, EventArgs e)
        {
            Action_Changer_ModePointeur(VelneTro.eModeInteraction.ModePointeur);
        }
        //Mode création d'une tâche
        private void rbtAccueil_ModeCreation_Tache_Click(object sender, EventArgs e)
        {
            Action_Changer_ModePointeur(VelneTro.eModeInteraction.ModeCreationTache);
        }
        //Mode création d'un lien
        private void rbtAccueil_ModeCreation_Lien_Click(object sender, EventArgs e)
        {
            Action_Changer_ModePointeur(VelneTro.eModeInteraction.ModeCreationLien);
        }
        //Sélectionner toutes les tâches visibles
        private void rbtAccueil_Selectionner_Click(object sender, EventArgs e)
        {
            // Selects all tasks only when the active MDI window is the Gantt. A null
            // _MDIType_Actif compares as "" and matches nothing.
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_MDIType_Actif ?? "", VelneTro.frmGanttXGantt.ClassMDIType, (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0)
            {
                _frmGantt.Action_SelectionnerListe();
            }
        }

        /// <summary>
        /// Switches task highlighting on or off from the ribbon check state. The context is the
        /// selected quick-criterion value, or 1 when nothing is selected. When switching on, the
        /// context is applied before Actif is set; when switching off, Actif is cleared first. Any
        /// live task windows are then told the new state.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
        private void rbtMise_Evidence_Click(object sender, EventArgs e)
        {

            bool Change_Application_Gelee = false;
            object objContexte = 1;
            if (Evidence != null)
            {
                if (!_Application_Gelee)
                {

                    Formulaire_Geler_Application(true, true);
                    Change_Application_Gelee = true;
                }
                if (rbcAccueil_Contexte.SelectedItem != null)
                {
                    objContexte = rbcAccueil_Contexte.SelectedValue;
                }

                if (rbtAccueil_Mise_Evidence.Checked == true)
                {
                    _oclaEvidence.ContexteChange(objContexte);
                    _oclaEvidence.Actif = true;
                }
                else
                {
                    _oclaEvidence.Actif = false;
                    _oclaEvidence.ContexteChange(objContexte);
                }
                if (_frmGamme != null && !_frmGamme.IsDisposed)
                {
                    // The routing and locator windows pause their own highlighting while filtering
                    // or highlighting is active; the single | evaluates both flags.
                    _frmGamme.Suspend_Mise_En_Evidence(_oclaEvidence.Filter | _oclaEvidence.Actif);
                }
                if (_frmLocaliseur != null && !_frmLocaliseur.IsDisposed)
                {
                    _frmLocaliseur.Suspend_Mise_En_Evidence(_oclaEvidence.Filter | _oclaEvidence.Actif);
                }
                if (_frmRechercheTaches != null)
                {
                    _frmRechercheTaches.Mise_En_Evidence_Active = _oclaEvidence.Actif;
                    f_Recherche_Tache_Agencer_MAJ_Evidence(objContexte);
                }
                if (_frmListeTaches != null)
                {
                    _frmListeTaches.Mise_En_Evidence_Active = _oclaEvidence.Actif;
                    f_Recherche_Tache_Agencer_MAJ_Evidence(objContexte);
                }
                // An active filter is turned off and back on, refreshing each time, so filtering
                // is rebuilt for the new context and state.
                if (Evidence.Filter)
                {
                    Evidence.Filter = false;
                    Mise_En_Evidence_Actualise_Filtrage();
                    Evidence.Filter = true;
                    Mise_En_Evidence_Actualise_Filtrage();
                }
                if (Change_Application_Gelee)
                {
                    Formulaire_Geler_Application(false, true);
                }
                // The browse menu is rebuilt after the application is unfrozen.
                Configuration_Menu_Parcourir(false);
            }
        }

        /// <summary>
        /// Sets highlight filtering from the sub-diagram check state. The context (1 when no quick
        /// criterion is selected) is applied only if no current list exists yet, so an existing
        /// list is not rebuilt.
        /// </summary>
        private void rbtAccueil_Sous_Diagramme_Click(object sender, EventArgs e)
        {
            if (Evidence != null)
            {
                object objContexte = 1;
                if (rbcAccueil_Contexte.SelectedItem != null)
                {
                    objContexte = rbcAccueil_Contexte.SelectedValue;
                }
                if (_oclaEvidence.Liste_Courante == null)
                {
                    _oclaEvidence.ContexteChange(objContexte);
                }
                _oclaEvidence.Filter = (rbtAccueil_Sous_Diagramme.Checked);
                if (_frmGamme != null && !_frmGamme.IsDisposed)
                {
                    _frmGamme.Suspend_Mise_En_Evidence(_oclaEvidence.Filter | _oclaEvidence.Actif);
                }
                if (_frmLocaliseur != null && !_frmLocaliseur.IsDisposed)
                {
                    _frmLocaliseur.Suspend_Mise_En_Evidence(_oclaEvidence.Filter | _oclaEvidence.Actif);
                }
                Configuration_Menu_Parcourir(false);
                if (_frmRechercheTaches != null)
                {
                    // Only the search window is told about the filter; the task list window is not
                    // updated here.
                    _frmRechercheTaches.Mise_En_Evidence_Filter = _oclaEvidence.Filter;
                }
            }
        }
        private void rbtAccueil_Selection_Premier_Click(object sender, EventArgs e)
        {
            Action_Selectionner_Premier();
        }

        //Sélectionner la tâche précédente
        private void rbtAccueil_Selectionner_Precedent_Click(object sender, EventArgs e)
        {
            Action_Selectionner_Precedent();
        }

        //Sélectionner la tâche suivante
        private void rbtAccueil_Selectionner_Suivant_Click(object sender, EventArgs e)
        {
            Action_Selectionner_Suivant();
        }

        //Sélectionner la dernière tâche
        private void rbtAccueil_Selectionner_Dernier_Click(object sender, EventArgs e)
        {
            Action_Selectionner_Dernier();
        }

        //Gestion des échelles de temps
        private void rbtAccueil_Echelle_1_Click(object sender, EventArgs e)
        {
            // A scale change is ignored while the application is frozen, the planning is closing
            // or processing is in progress. Buttons 1 to 5 pass their own number.
            if (!_Application_Gelee & !_Planning_En_Cours_Fermeture & !_blnTraitementEnCours)
            {
                Action_Changer_EchelleTemps(1);
            }
        }
        private void rbtAccueil_Echelle_2_Click(object sender, EventArgs e)
        {

            if (!_Application_Gelee & !_Planning_En_Cours_Fermeture & !_blnTraitementEnCours)
            {

                Action_Changer_EchelleTemps(2);
            }
        }
        private void rbtAccueil_Echelle_3_Click(object sender, EventArgs e)
        {
            if (!_Application_Gelee & !_Planning_En_Cours_Fermeture & !_blnTraitementEnCours)
            {

                Action_Changer_EchelleTemps(3);
            }
        }
        private void rbtAccueil_Echelle_4_Click(object sender, EventArgs e)
        {
            if (!_Application_Gelee & !_Planning_En_Cours_Fermeture & !_blnTraitementEnCours)
            {

                Action_Changer_EchelleTemps(4);
            }
        }
        private void rbtAccueil_Echelle_5_Click(object sender, EventArgs e)
        {
            if (!_Application_Gelee & !_Planning_En_Cours_Fermeture & !_blnTraitementEnCours)
            {

                Action_Changer_EchelleTemps(5);
            }
        }

        private void rbtAller_Debut_Click(object sender, EventArgs e)
        {
            Action_Aller(DirectPlanning.eNavigationXgantt.DebutDonnees);
        }

        private void rbtAller_Reculer_Click(object sender, EventArgs e)
        {
            // Goes to DebutDonnees, the same target as the Début button.
            Action_Aller(DirectPlanning.eNavigationXgantt.DebutDonnees);
        }

        private void rbtAller_Debut_Planification_Click(object sender, EventArgs e)
        {
            Action_Aller(DirectPlanning.eNavigationXgantt.DebutPlanning);
        }

        private void rbtAller_Premiere_Tache_Click(object sender, EventArgs e)
        {
            Action_Aller(DirectPlanning.eNavigationXgantt.Premiere_tache);
        }

        private void rbtAller_A_Click(object sender, EventArgs e)
        {
            // Goes to AujourdHui, the same target as the Today button.
            Action_Aller(DirectPlanning.eNavigationXgantt.AujourdHui);
        }

        private void rbtAller_Aujourdhui_Click(object sender, EventArgs e)
        {
            Action_Aller(DirectPlanning.eNavigationXgantt.AujourdHui);
        }
        private void rbtAller_Date_Click(object sender, EventArgs e)
        {
            Action_Aller_UneDate();
        }

        private void rbtAller_Tache_Selectionnee_Click(object sender, EventArgs e)
        {
            Action_Aller(DirectPlanning.eNavigationXgantt.TacheSelectionnee);
        }

        private void rbtAller_Fin_Click(object sender, EventArgs e)
        {
            Action_Aller(DirectPlanning.eNavigationXgantt.FinDonnees);
        }

        private void rbtAller_Avancer_Click(object sender, EventArgs e)
        {
            // Goes to FinDonnees, the same target as the Fin button.
            Action_Aller(DirectPlanning.eNavigationXgantt.FinDonnees);
        }

        private void rbtAller_Fin_Planification_Click(object sender, EventArgs e)
        {
            Action_Aller(DirectPlanning.eNavigationXgantt.FinPlanning);
        }

        #endregion
        #endregion
    }
}
