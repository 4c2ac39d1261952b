/*
 * Opens a planning, from a file or from a database, into the main window and keeps the ribbon
 * buttons in step with the navigation, time scale and pointer-mode state. The command-line and
 * recent-document entry points check their input, then both call Planning_Ouvrir. Planning_Ouvrir
 * closes the current planning, builds a new ClaAppPlanning, opens the Gantt child window and loads
 * plugins. It then restores the window geometry, sets up highlighting, import and background
 * processing, and moves the shared progress dialog through its stages. Planning_Ouvrir uses fields
 * shared across the partial class, such as _oPlanning, _frmGantt, _oclaEvidence, _blnresize and
 * _frmListeAlertes, and reassigns several of them on every open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;
using VelneTro;
using VelneTro.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using CalreVo;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer {
    public partial class frmMain : RibbonForm, IMainWindow
    {
        /// <summary>
        /// Enables or disables the ribbon navigation, highlighting and sub-diagram buttons from the
        /// state of Evidence and from whether a planning is open.
        /// </summary>
        public void Configuration_Menu_Parcourir(bool p_ChangeContext = false)
        {
            // The type test comes before the cast, so the unboxing cast only runs when the current
            // context really is an eCleCriteresRapides value; in the project-group context the
            // buttons are left exactly as they were.
            if (Evidence != null && Evidence.ContexteCourant.GetType() == typeof(eCleCriteresRapides) && (eCleCriteresRapides)Evidence.ContexteCourant == eCleCriteresRapides.Groupe_Projet)
                return;
            // Without an Evidence object, every navigation and highlighting button is disabled
            // whether or not a planning is open.
            if (Evidence == null) {
                rbtAccueil_Selection_Premier.Enabled = false;
                rbtAccueil_Selectionner_Precedent.Enabled = false;
                rbtAccueil_Selectionner_Suivant.Enabled = false;
                rbtAccueil_Selectionner_Dernier.Enabled = false;
                rbtAccueil_Mise_Evidence.Enabled = false;
                rbtAccueil_Sous_Diagramme.Enabled = false;
            } else
            {
                // Each button needs an open planning as well as the matching position flag from
                // Evidence; "last" is enabled while the position is not already at the end.
                if (Evidence.Active_Parcours) {
                    rbtAccueil_Selection_Premier.Enabled = Planning_Ouvert && Evidence.PositionDebut;
                    rbtAccueil_Selectionner_Precedent.Enabled = Planning_Ouvert && Evidence.PositionPrecedente;
                    rbtAccueil_Selectionner_Suivant.Enabled = Planning_Ouvert && Evidence.PositionSuivante;
                    rbtAccueil_Selectionner_Dernier.Enabled = Planning_Ouvert && !Evidence.PositionFin;
                    rbtAccueil_Selectionner.Enabled = Planning_Ouvert;
                } else
                {
                    rbtAccueil_Selection_Premier.Enabled = false;
                    rbtAccueil_Selectionner_Precedent.Enabled = false;
                    rbtAccueil_Selectionner_Suivant.Enabled = false;
                    rbtAccueil_Selectionner_Dernier.Enabled = false;
                    rbtAccueil_Selectionner.Enabled = false;
                }

                rbtAccueil_Mise_Evidence.Enabled = Planning_Ouvert && Evidence.Active_Mise_En_Evidence;
                rbtAccueil_Sous_Diagramme.Enabled = Planning_Ouvert && Evidence.Active_Filtrage;
                // When Evidence is inactive the highlight button is unchecked but keeps its
                // Enabled state; the sub-diagram button's check always mirrors Evidence.Filter.
                if (!Evidence.Actif) {
                    rbtAccueil_Mise_Evidence.Checked = false;
                }

                rbtAccueil_Sous_Diagramme.Checked = Evidence.Filter;
            }
        }
        
        /// <summary>
        /// Radio-style update of the five time-scale buttons from the Gantt form status, plus the
        /// condensed-time checkbox.
        /// </summary>
        public void Configuration_Menu_Echelle(VelneTro.claGanttFormStatus p_FormStatus)
        {
            // All five are cleared first, so a scale number outside 1 to 5 leaves none of them
            // checked.
            rbtAccueil_Echelle_1.Checked = false;
            rbtAccueil_Echelle_2.Checked = false;
            rbtAccueil_Echelle_3.Checked = false;
            rbtAccueil_Echelle_4.Checked = false;
            rbtAccueil_Echelle_5.Checked = false;
            switch (p_FormStatus.Num_Echelle_Temps)
            {
                case 1:
                {
                    rbtAccueil_Echelle_1.Checked = true;
                    break;
                }

                case 2:
                {
                    rbtAccueil_Echelle_2.Checked = true;
                    break;
                }

                case 3:
                {
                    rbtAccueil_Echelle_3.Checked = true;
                    break;
                }

                case 4:
                {
                    rbtAccueil_Echelle_4.Checked = true;
                    break;
                }

                case 5:
                {
                    rbtAccueil_Echelle_5.Checked = true;
                    break;
                }
            }
            rckAffichage_Temps_Condenser.Checked = p_FormStatus.Echelle_Condensee;
        }

        /// <summary>
        /// Checks exactly one of the three interaction-mode buttons to match p_Mode_Interaction.
        /// Any other mode value leaves the buttons unchanged.
        /// </summary>
        public void Configuration_Menu_ModePointeur(VelneTro.eModeInteraction p_Mode_Interaction)
        {
            switch (p_Mode_Interaction)
            {
                case VelneTro.eModeInteraction.ModePointeur:
                {
                    rbtAccueil_ModeSelection.Checked = true;
                    rbtAccueil_ModeCreation_Tache.Checked = false;
                    rbtAccueil_ModeCreation_Lien.Checked = false;
                    break;
                }

                case VelneTro.eModeInteraction.ModeCreationTache:
                {
                    rbtAccueil_ModeSelection.Checked = false;
                    rbtAccueil_ModeCreation_Tache.Checked = true;
                    rbtAccueil_ModeCreation_Lien.Checked = false;
                    break;
                }

                case VelneTro.eModeInteraction.ModeCreationLien:
                {
                    rbtAccueil_ModeSelection.Checked = false;
                    rbtAccueil_ModeCreation_Tache.Checked = false;
                    rbtAccueil_ModeCreation_Lien.Checked = true;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Opens the planning named by the command-line argument after checking that the file
        /// exists and has an accepted extension.
        /// </summary>
        public void Fichier_Ouvrir_Par_ArgumentLigneCommande()
        {
            var l_claFileInfo = new claFileInfo();
            if (!File.Exists(_oWinMain.Argument_Fichier)) {
                MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#0600", "Le fichier '%1' est introuvable.", _oWinMain.Argument_Fichier), "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#2115", "Erreur d'ouverture"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else
            {
                // The path is stored lower-cased, so the extension tests below ignore case; the
                // lower-cased path is also what Planning_Ouvrir receives.
                l_claFileInfo.FilePath = _oWinMain.Argument_Fichier.ToLower();
                // Accepted extensions are .dpl, .dpl2 and .mdpl2. For example "Plan.DPL2" becomes
                // "plan.dpl2" and passes, while "plan.xml" shows the invalid-extension message and
                // returns.
                if (!(l_claFileInfo.FilePath.EndsWith(".dpl") | l_claFileInfo.FilePath.EndsWith(".dpl2") | l_claFileInfo.FilePath.EndsWith(".mdpl2")))
                {
                    MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2116", "Le fichier %1 n'est pas un fichier avec une extension valide", _oWinMain.Argument_Fichier), "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0601", "Erreur à l'ouverture"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Only a path ending in ".dpl" is flagged as converted; "plan.dpl2" does not end
                // with ".dpl", so it is not flagged.
                l_claFileInfo.IsConverted = l_claFileInfo.FilePath.EndsWith(".dpl");
                l_claFileInfo.Est_Fichier = true;
                int l_Result_Ouverture = 0;
                // The return code from Planning_Ouvrir is not read here. The progress dialog is
                // stopped afterwards whether or not the open succeeded.
                Planning_Ouvrir(l_claFileInfo, ref l_Result_Ouverture);
                _oBag.Progression.Stop();
            }
        }
        
        /// <summary>
        /// Opens a recent document. When p_FileInfo is null, the last opened document is used
        /// instead, but only if a recent base exists and the start-up preference asks for it.
        /// </summary>
        public void Fichier_Ouvrir_DocumentRecent(claFileInfo p_FileInfo)
        {
            if (p_FileInfo == null)
            {
                // If there are no recent bases or the preference is off, the form is only arranged
                // and nothing is opened.
                if (_oBag.UserGlobalSettings.NbBasesRecentes == 0 || !(bool) _oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.GetDernierPlanningAuDémarrage)) {
                    Formulaire_Agencer();
                    return;
                }
                p_FileInfo = _oBag.UserGlobalSettings.Dernier_Document_Ouvert();
            }
            // Only file entries are checked for existence. A database entry (Est_Fichier false)
            // goes straight to Planning_Ouvrir.
            if (p_FileInfo.Est_Fichier && !File.Exists(p_FileInfo.FilePath)) {
                MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#0600", "Le fichier '%1' est introuvable.", p_FileInfo.FilePath), "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0601", "Erreur à l'ouverture"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Formulaire_Agencer();
            } else
            {
                int l_Result_Ouverture = 0;
                Planning_Ouvrir(p_FileInfo, ref l_Result_Ouverture);
                _oBag.Progression.Stop();
            }
        }

        /// <summary>
        /// Finds the recent-document entry for a server and a database name, or builds a new
        /// database entry when none matches.
        /// </summary>
        public claFileInfo Recherche_DocumentRecent(string p_Serveur, string p_Base)
        {
            checked
            {
                var l_claFileInfo = new claFileInfo();
                IEnumerator enumerator = _oBag.UserGlobalSettings.BasesRecentes.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    claFileInfo item = (claFileInfo)enumerator.Current;
                    // The stored host name is compared with the server name plus the
                    // "\SQLEXPRESS_VSW" instance suffix, ignoring case, kana type and width. For
                    // example, server "pc1" and base "Chantier" match an entry with HostName
                    // "PC1\SQLEXPRESS_VSW" and FilePath "CHANTIER".
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(item.HostName.ToUpper(), p_Serveur.ToUpper() + "\\SQLEXPRESS_VSW", CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(item.FilePath.ToUpper(), p_Base.ToUpper(), CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth) == 0)
                        return item;
                }

                // With no match, the new entry uses the base name as both path and database name
                // and has empty credentials and current name.
                l_claFileInfo.HostName = p_Serveur + "\\SQLEXPRESS_VSW";
                l_claFileInfo.Est_Fichier = false;
                l_claFileInfo.FilePath = p_Base;
                l_claFileInfo.Login = string.Empty;
                l_claFileInfo.Password = string.Empty;
                l_claFileInfo.Nom_Courant = string.Empty;
                l_claFileInfo.DataBaseName = p_Base;
                return l_claFileInfo;
            }
        }

        /// <summary>
        /// Returns true once the planning is fully loaded and shown. p_intRetour receives the open
        /// code from ClaAppPlanning, and any failure shows an error and closes the planning before
        /// returning false.
        /// </summary>
        private bool Planning_Ouvrir(claFileInfo p_FileInfo, ref int p_intRetour)
        {
            checked
            {
                // flag records whether this call froze the application, so that only this call
                // unfreezes it later; a freeze made by a caller stays in place.
                bool flag = false;
                _blnresize = false;
                // The current planning must close first. If Planning_Fermer refuses, nothing has
                // been changed yet and false is returned straight away.
                if (!Planning_Fermer(false, true))
                {
                    return false;
                }
                if ((_frmListeAlertes != null))
                {
                    _frmListeAlertes.Suspend_Traitements = false;
                }
                _blnAlerteCouleur = false;
                if (!_Application_Gelee)
                {
                    Formulaire_Geler_Application(true, true);
                    flag = true;
                }
                _oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#2120", "Ouverture du planning");
                _oBag.Progression.EtatText = _oLocal.GetText(Asy.Id_Res, "_#0914", "Etat");
                _oBag.Progression.AfficherBoutonAnnuler = false;
                // The progress dialog starts at 0 and goes through 15, 25, 28, 30, 99 and 100 on
                // the success path below.
                _oBag.Progression.Start();
                _oBag.Progression.ModifierProgression1(0, _oLocal.GetText(Asy.Id_Res, "_#2121", "Lecture du fichier"));
                var blnRetour = default(bool);
                if (claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.ResetChrono();
                    _oBag.Trace.StartChrono("frmMain  : Début Planning_Ouvrir");
                }

                    // A new ClaAppPlanning is built on every open, and its event handlers and the
                    // compiler-request handler are attached before Ouvrir runs, so events raised
                    // while loading reach this form.
                    _oPlanning = new ClaAppPlanning(_oBag, false);
                    f_AddHandlers_OPlanning();
                    _oPlanning.GetCompilateur += f_getCompilateur;
                    // The status starts as unknown. It is set to AucunChangement only near the
                    // end, once loading has finished.
                    _oPlanning.Statut = eStatutPlanning.Planning_Inconnu;

                try
                {
                    // The ribbon stays disabled until MDI_Finir_Chargement_Planning has run on the
                    // success path.
                    ribMain.Enabled = false;
                    blnRetour = _oPlanning.Ouvrir(p_FileInfo, this);
                    // The return code is copied before the consistency check. If Ouvrir throws,
                    // the caller's value is left unchanged. A base that could not be read is shown
                    // as the error of a file is.
                    p_intRetour = _oPlanning.CodeRetourOuverture;
                    if (blnRetour)
                        blnRetour = Planning_Controle_Ouverture();
                    else
                        throw new claException(_oPlanning.DerniereErreur, "ClaAppPlanning.Ouvrir");
                }
                catch (claException e)
                {
                    blnRetour = false;
                    if (flag)
                    {
                        Formulaire_Geler_Application(false, true);
                    }

                    if (claGlobalInfo.ModeTrace)
                    {
                        _oBag.Trace.StopChrono("frmMain  : Exit  Planning_Ouvrir");
                    }

                    _oBag.Progression.Stop();
                    Form l_Form = this;
                    frmErreurSimple.afficherErreur(ref l_Form, ref e, _oLocal.GetText(Asy.Id_Res, "_#0445", "Erreur fichier %1", p_FileInfo.FileName));
                    
                }
                catch (Exception ex)
                {
                    blnRetour = false;
                    if (flag)
                    {
                        Formulaire_Geler_Application(false, true);
                    }

                    if (claGlobalInfo.ModeTrace)
                    {
                        _oBag.Trace.StopChrono("frmMain  : Exit  Planning_Ouvrir");
                    }

                    _oBag.Progression.Stop();
                    Form l_Form = this;
                    claException e = new claException(ex, "");
                    frmErreurSimple.afficherErreur(ref l_Form, ref e, _oLocal.GetText(Asy.Id_Res, "_#0445", "Erreur fichier %1", p_FileInfo.FileName));
                }

                // This runs after both success and failure: a file planning not in single-user
                // mode is switched to file mode.
                if (p_FileInfo.Est_Fichier & _oPlanning.ModeSaisie != eModeSaisie.Mode_Singleuser)
                    _oPlanning.ModeSaisie = eModeSaisie.Mode_Fichier;
                // On failure the planning is closed with the first argument true, unlike the other
                // close calls here, and errors from stopping the progress dialog are ignored.
                if (!blnRetour)
                {
                    if (flag)
                    {
                        Formulaire_Geler_Application(false, true);
                    }

                    Planning_Fermer(true, true);
                    if (claGlobalInfo.ModeTrace)
                    {
                        _oBag.Trace.StopChrono("frmMain  : Exit  Planning_Ouvrir");
                    }

                    try
                    {
                        _oBag.Progression.Stop();
                    }
                    catch
                    {
                    }

                    return false;
                }
                if (claGlobalInfo.ModeTrace)
                    _oBag.Trace.AjouterChrono("frmMain  : Chargement des fenetres MDI");
                try
                {
                    // A failure while opening the Gantt window closes the planning and returns
                    // false. Only claException is caught here.
                    MDI_Gantt_Ouvrir();
                    f_AddHandlers_XGantt();
                }
                catch (claException oErreur)
                {
                    if (flag)
                    {
                        Formulaire_Geler_Application(false, true);
                    }

                    _oBag.Progression.Stop();
                    Form l_Form = this;
                    frmErreurSimple.afficherErreur(ref l_Form, ref oErreur, "XGantt loading Error");
                    Planning_Fermer(false, true);
                    if (claGlobalInfo.ModeTrace)
                    {
                        _oBag.Trace.StopChrono("frmMain  : Exit  Planning_Ouvrir");
                    }

                    return false;
                }

                // The progress dialog is restarted if something during the Gantt opening hid it.
                if (!_oBag.Progression.Visible)
                {
                    _oBag.Progression.Start();
                }
                _oBag.Progression.ModifierProgression1(15, _oLocal.GetText(Asy.Id_Res, "_#3920", "Chargement des éléments en mémoire"));

                _oPlanning.Plugins = new claDPPlugin(_oBag, _oPlanning);
                // Plugins are loaded from the Plugins folder under the start-up path. Load errors
                // are counted and reported near the end of this method, so they do not stop the
                // open.
                _oPlanning.Plugins.Charger_Plugins(Application.StartupPath + "\\Plugins");

                _oBag.Progression.ModifierProgression1(25, _oLocal.GetText(Asy.Id_Res, "_#2119", "Préparation de l'interface"));
                if (claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.AjouterChrono("frmMain  : Appel non chevauchement des taches");
                }

                _oBag.Progression.ModifierProgression1(28, _oLocal.GetText(Asy.Id_Res, "_#2122", "Vérification de la cohérence du planning"));
                if (claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.AjouterChrono("frmMain  : Mise à jour des fenetres MDI");
                }

                _oBag.Progression.ModifierProgression1(30, _oLocal.GetText(Asy.Id_Res, "_#2029", "Mise à jour de l'affichage"));
                Configuration_Menu_Charger();
                // _blnresize is true while the stored window geometry is applied below and is set
                // back to false once placement is done.
                _frmGantt.WindowState = FormWindowState.Normal;
                _blnresize = true;
                if (claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.AjouterInfo("frmMain  :  Fenetre_Mode_Affichage : " + _oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Mode_Affichage_Fenetre_Principale).ToString());
                }

                // A window state saved on another machine is not reused: the form is simply
                // maximized.
                if ((string)_oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Machine_Name) != Environment.MachineName)
                {
                    WindowState = FormWindowState.Maximized;
                }
                else
                {
                    // A stored state other than Normal is applied as it is. Only the Normal state
                    // restores the saved Left, Top, Width and Height.
                    if ((FormWindowState)_oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Mode_Affichage_Fenetre_Principale) != FormWindowState.Normal)
                    {
                        WindowState = (FormWindowState)_oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Mode_Affichage_Fenetre_Principale);
                    }
                    else
                    {
                        if (claGlobalInfo.ModeTrace)
                        {
                            _oBag.Trace.AjouterInfo("frmMain  :  Me.WindowState: " + _oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Mode_Affichage_Fenetre_Principale).ToString());
                        }

                        WindowState = (FormWindowState)_oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Mode_Affichage_Fenetre_Principale);
                        if (claGlobalInfo.ModeTrace)
                        {
                            _oBag.Trace.AjouterInfo("frmMain  :  Me.Left: " + _oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Left).ToString());
                        }

                        Left = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Left);
                        if (claGlobalInfo.ModeTrace)
                        {
                            _oBag.Trace.AjouterInfo("frmMain  :  Me.Top: " + _oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Top).ToString());
                        }

                        Top = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Top);
                        if (claGlobalInfo.ModeTrace)
                        {
                            _oBag.Trace.AjouterInfo("frmMain  :  Me.Width: " + _oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Width).ToString());
                        }

                        Width = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Width);
                        if (claGlobalInfo.ModeTrace)
                        {
                            _oBag.Trace.AjouterInfo("frmMain  :  Me.Height: " + _oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Height).ToString());
                        }

                        Height = (int)_oPlanning.Utilisateur_Courant.GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale.Height);
                        // Builds a bounding rectangle from all screens' working areas: the widths
                        // are added, X takes the smallest left edge and Height the largest height.
                        // Starting from Rectangle.Empty, X can never go above 0 and Y never below
                        // 0. For example, two 1920x1040 screens side by side give Width 3840, X 0,
                        // Y 0, Height 1040.
                        Rectangle l_RectangleEcran = Rectangle.Empty;
                        Screen[] allScreens = Screen.AllScreens;
                        foreach (Screen screen in allScreens)
                        {
                            l_RectangleEcran.Width += screen.WorkingArea.Width;
                            l_RectangleEcran.X = Math.Min(screen.WorkingArea.X, l_RectangleEcran.X);
                            l_RectangleEcran.Y = Math.Max(screen.WorkingArea.Y, l_RectangleEcran.Y);
                            l_RectangleEcran.Height = Math.Max(screen.WorkingArea.Height, l_RectangleEcran.Height);
                        }
                        // If the restored window lies wholly outside that rectangle, it is moved
                        // to 0,0 and maximized. With the example above, Left 4000 triggers this.
                        if (Left > l_RectangleEcran.Width || Right < l_RectangleEcran.X || Top > l_RectangleEcran.Height || Bottom < l_RectangleEcran.Y)
                        {
                            Left = 0;
                            Top = 0;
                            WindowState = FormWindowState.Maximized;
                        }
                    }


                }
                _blnresize = false;
                if (claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.AjouterChrono("frmMain  : Fin   Planning_Ouvrir");
                }
                // The title is updated and a new move controller is wired to this form and the
                // Gantt window for this planning.
                MDI_Mettre_A_Jour_Titre();
                _octrlDeplacement = new claControleurDeplacement(_oBag, _oPlanning);
                _octrlDeplacement.Main = this;
                _octrlDeplacement.Gantt = _frmGantt;
                // AcceptChanges sets every row in these tables to Unchanged, so rows added while
                // loading are not seen as pending edits.
                _oPlanning.dsTache.TACHE.AcceptChanges();
                _oPlanning.dsTache.TACHE_MARQUEUR.AcceptChanges();
                _oPlanning.dsTache.TACHE_MEMO.AcceptChanges();
                _oPlanning.dsTache.TACHE_ELEMENT_TECHNIQUE.AcceptChanges();
                _oPlanning.dsRessource.AcceptChanges();
                _oPlanning.dsLien.AcceptChanges();
                Refresh();
                if (flag)
                {
                    // When this call froze the application, the Gantt window is frozen too while
                    // it is first shown and refreshed.
                    _frmGantt.Formulaire_Geler_Application(true);
                }
                _frmGantt.Show();
                _frmGantt.ActualiseCalendrier = true;
                _frmGantt.CalendriersActualisables.Clear();
                MDI_Gantt_Actualiser();

                // The time scale is changed to a neighbouring value and back, so it ends on the
                // same scale after two scale changes: scale 1 goes to 2 then 1, and scale 3 goes
                // to 2 then 3.
                if (_frmGantt != null && _frmGantt.FormStatus.Num_Echelle_Temps == 1)
                {
                    _frmGantt.Action_Changer_EchelleTemps(2, new DateTime(0L), new DateTime(0L));
                    _frmGantt.Action_Changer_EchelleTemps(1, new DateTime(0L), new DateTime(0L));
                }
                else if (_frmGantt != null)
                {
                    int echelle = _frmGantt.FormStatus.Num_Echelle_Temps;
                    _frmGantt.Action_Changer_EchelleTemps(echelle - 1, new DateTime(0L), new DateTime(0L));
                    _frmGantt.Action_Changer_EchelleTemps(echelle, new DateTime(0L), new DateTime(0L));
                }

                _oBag.Progression.ModifierProgression1(99, _oBag.Local.GetText(Asy.Id_Res, "_#2123", "Actualisation des alertes"));
                if (_frmGantt != null)
                {
                    _frmGantt.Show();
                    MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                }
                _oBag.Progression.ModifierProgression1(100, _oBag.Local.GetText(Asy.Id_Res, "_#2124", "Finalisation du chargement."));
                // Highlighting is rebuilt for the new planning over the active display horizon,
                // and its filtering event is routed to this form.
                _oclaEvidence = new claAppEvidence(_oPlanning, _oBag, this, FormStatus.AffichageActif.DateDebutHorizon, FormStatus.AffichageActif.DateFinHorizon);
                _oclaEvidence.Actualisation_Filtrage += f_Mise_En_Evidence_Actualise_Filtrage;
                _oclaEvidence.FormStatus = FormStatus;

                Configuration_Menu_Charger_Criteres_Rapides();

                // The context defaults to "1" when no quick-criteria item is selected. If the
                // selected item has a null value, the combo box is initialised and its value read
                // again.
                object context = "1";

                if(rbcAccueil_Contexte.SelectedItem != null)
                    context = rbcAccueil_Contexte.SelectedValue;
                if(context == null)
                {
                    Configuration_Menu_Initialise_ComboBox();
                    context = rbcAccueil_Contexte.SelectedValue;
                }

                Evidence.ContexteChange(context);

                if(flag)
                {
                    Formulaire_Geler_Application(false, true);
                }

                // The Gantt child window is maximized here, after unfreezing.
                _frmGantt.WindowState = FormWindowState.Maximized;

                // The automatic import of new elements only runs for a multi-user database
                // planning that is not Projet_Live. The registry import flag must be true and the
                // planning must not have been opened without import. The import can hide the
                // progress dialog, so it is restarted afterwards.
                if (!_oPlanning.FileInfo.Est_Fichier && _oPlanning.Type_Planning != eTypePlanning.Projet_Live && _oPlanning.ModeSaisie == eModeSaisie.Mode_Multiuser && Convert.ToBoolean(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ConversionCategorie, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.Stop)) && !_oPlanning.OuvrirSansImport)
                {
                    Action_Importer_Nouveau_Elements(true, true);
                    _oBag.Progression.Start();
                }
                // Background processing is created for this planning and started only after the
                // menus are configured and the progress dialog is stopped.
                _claTraitement = new claTraitement(_oBag, _oPlanning);
                f_AddHandlers_claTraitement();

                _oBag.Progression.ModifierProgression1(100, _oBag.Local.GetText(Asy.Id_Res, "_#2125", "Actualisation de l'affichage."));
                MDI_Finir_Chargement_Planning();
                ribMain.Enabled = true;
                // The status is set to AucunChangement before and again after starting the
                // processing, so the planning ends unchanged whatever those calls set.
                _oPlanning.Statut = eStatutPlanning.AucunChangement;
                Configuration_Menu();
                _oBag.Progression.Stop();
                f_StartProcessusTraitement();
                _oPlanning.Statut = eStatutPlanning.AucunChangement;
                _frmGantt.Enabled = true;
                _frmGantt.Focus();

                // If date anchoring is active, or the planning is a demonstration, the whole chart
                // is shown. Otherwise the view jumps to the stored anchor date, and only if it is
                // later than XGANTT_DATE_NULLE; an earlier date also shows everything.
                if (Convert.ToBoolean(_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Affichage, eCleSysRegistreUtilisateur_Preferences.DateAncrageActive)) || _oPlanning.SysRegistre.Planning_Demonstration)
                {
                    Action_Aller(eNavigationXgantt.AfficherTout);
                }
                else
                {
                    DateTime startDate = Convert.ToDateTime(_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Affichage, eCleSysRegistreUtilisateur_Preferences.DateAncrageDate));
                    if (startDate > claGlobalInfo.XGANTT_DATE_NULLE)
                    {
                        _frmGantt.Action_Aller_UneDate(startDate);
                    }
                    else
                    {
                        Action_Aller(eNavigationXgantt.AfficherTout);
                    }
                }
                ZoomFactor = _frmGantt.FormStatus.AffichageActif.Enregistrement.ZOOM_AFFICHAGE;

                // _blnresize is false at this point, is set true for the alert-window handling
                // below and is restored from this saved value afterwards.
                var oldvaluresize = _blnresize;
                _blnresize = true;

                // The alert list is shown again only on the machine where it was last visible.
                // There it is hidden, then shown to rebuild it.
                if ((bool)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Fenetre_Alerte_Visible))
                {
                    if (Environment.MachineName == (string)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Fenetre_Alerte_Machine))
                    {
                        if (claGlobalInfo.ModeTrace)
                        {
                            _oBag.Trace.AjouterInfo("frmMain  :  Affiche liste Alertes ");
                        }

                        f_Affiche_Liste_Alertes(false);
                        f_Affiche_Liste_Alertes(true);

                        if (_frmListeAlertes != null)
                        {
                            // The screens are found from points 30 pixels inside each window's
                            // top-left corner. When both windows share a screen, the main window
                            // goes Normal then Maximized with _blnresize false.
                            if (f_getScreenByPosition(new Point(Location.X + 30, Location.Y + 30)).WorkingArea == f_getScreenByPosition(new Point(_frmListeAlertes.Location.X + 30, _frmListeAlertes.Location.Y + 30)).WorkingArea)
                            {
                                _blnresize = false;
                                WindowState = FormWindowState.Normal;
                                WindowState = FormWindowState.Maximized;
                            }
                        }
                    }
                    else
                    {
                        // On another machine the alert list stays hidden. A window exactly as wide
                        // as its screen's working area is maximized, and that state is remembered
                        // in _lastWindowsState.
                        f_Affiche_Liste_Alertes(false);
                        if (_frmListeAlertes != null)
                        {
                            if (Width == f_getScreenByPosition(new Point(Location.X + 30, Location.Y + 30)).WorkingArea.Width)
                            {
                                WindowState = FormWindowState.Maximized;
                                _lastWindowsState = FormWindowState.Maximized;
                            }

                            if (frmListeAlerte.Visible)
                            {
                                _blnresize = false;
                                WindowState = FormWindowState.Normal;
                                WindowState = FormWindowState.Maximized;
                            }
                        }
                    }
                }
                else if (Width == f_getScreenByPosition(new Point(Location.X + 30, Location.Y + 30)).WorkingArea.Width)
                {
                    WindowState = FormWindowState.Maximized;
                    _lastWindowsState = FormWindowState.Maximized;
                }

                EstMultiEcran();

                // Alert processing is resumed and the idle timer started only once the layout is
                // settled.
                if (_frmListeAlertes != null)
                    _frmListeAlertes.Suspend_Traitements = false;
                ApplicationIdle1.Start();

                // Plugin load errors are shown in one message, with singular or plural wording
                // depending on whether one DLL failed or more.
                if (_oPlanning.Plugins.Nb_Dll_Erreur > 0)
                {
                    string strMessage;
                    if (_oPlanning.Plugins.Nb_Dll_Erreur == 1)
                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3691", "Une erreur est apparue au chargement des plugins :");
                    }
                    else
                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3692", "Des erreurs sont apparues au chargement des plugins :");
                    }

                    MessageBox.Show(this, strMessage + Environment.NewLine + _oPlanning.Plugins.Message_Erreur, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (claGlobalInfo.ModeTrace)
                    {
                        _oBag.Trace.AjouterInfo("frmMain  :  Erreurs Chargement Plugins : " + _oPlanning.Plugins.Message_Erreur);
                    }
                }
                // The pointer mode is reset and the task selection cleared, so no task from a
                // previous planning stays selected.
                Configuration_Menu_ModePointeur(VelneTro.eModeInteraction.ModePointeur);
                _frmGantt.SetListeTacheSelectionnee(new List<long>(), true);
                Menu_Ruban_Selection_Tache_Unique(false);
                if (flag)
                {
                    Formulaire_Geler_Application(false, true);
                }
                _blnresize = oldvaluresize;

                // For a demonstration planning, the alert list's left edge is compared with the
                // form's Left, offset by 8. When they match, Resize_FromAlerte is called with 4.
                if (_oPlanning.Planning_Demonstration && _frmListeAlertes != null && _frmListeAlertes.Visible)
                {
                    if (_frmListeAlertes.Left - 8 == Left)
                    {
                        Resize_FromAlerte(4);
                    }
                }
                // The last refresh date is read from the registry. The cast accepts null, which
                // leaves _dteDerniereActualisation empty.
                _dteDerniereActualisation = (DateTime?)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Planning, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.DerniereActualisation);
                if (claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.StopChrono("frmMain  : Fin  du chargement et de l'affichage");
                }

                _oBag.Progression.Stop();
                // The compiler-request handler attached before Ouvrir is removed here, once
                // loading is complete.
                _oPlanning.GetCompilateur -= f_getCompilateur;
                return true;
            }
        }
    }
}
