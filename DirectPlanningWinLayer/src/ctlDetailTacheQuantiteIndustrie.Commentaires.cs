/*
 * Builds, fills and clears one comment tab per user inside tab_Commentaires, plus a tab tagged -1
 * that holds the task's own comment, and turns the checkboxes on those tabs into alert and
 * acknowledgement actions. f_Charge_Commentaires reads _oClasseGestion.Commentaires and
 * _oClasseGestion.Alertes to create tabs through f_Ajoute_Onglet_Commentaire and to set their
 * read-only and acknowledge state; f_Efface_Commentaire empties them again. Each tab's text box
 * and checkboxes carry the user id in Tag, so one set of handlers serves every tab and writes
 * comments, alerts and history entries back to _oClasseGestion and _oPlanning.Historique before
 * raising Actualise_Alerte. The handlers share the _blnActionEnCours guard and the
 * _blnBlockActualisation flag. _oClasseGestion must be assigned before any loading or handler
 * runs, because it is dereferenced without a null check.
 */
using CalreVo.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;

namespace DirectPlanning.WinLayer
{
    public partial class ctlDetailTacheQuantiteIndustrie : UserControl, IDetailTacheBase
    {
        private int _intDernierEtat = -1;

        /// <summary>
        /// Builds the designer controls and resets them with Raz_Controle before the flags are set.
        /// The tooltip's AutoPopDelay of 20000 ms keeps a tip visible for 20 seconds; the tooltip
        /// is released again in Dispose.
        /// </summary>
        public ctlDetailTacheQuantiteIndustrie()
        {
            InitializeComponent();

            Raz_Controle();
            _blnBlockActualisation = false;
            _blnAlertePresente = false;
            _ToolTip = new ToolTip();
            _ToolTip.AutoPopDelay = 20000;
        }

        ~ctlDetailTacheQuantiteIndustrie()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor so the components and tooltip exist before the
        /// bag and planning are stored. _oClasseGestion starts as null and has to be assigned
        /// before comments are loaded.
        /// </summary>
        public ctlDetailTacheQuantiteIndustrie(claBag p_oBag, ClaAppPlanning p_oPlanning) : this()
        {
            _obag = p_oBag;
            _oPlanning = p_oPlanning;
            _blnActionEnCours = false;
            _oClasseGestion = null;
        }

        /// <summary>
        /// Releases the tooltip and the designer's txt_Commentaire, then detaches the handlers from
        /// every dynamically built tab and disposes its controls, all before the base control is
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            _ToolTip.RemoveAll();
            _ToolTip.Dispose();
            if (txt_Commentaire != null) txt_Commentaire.Dispose();
            f_Supprime_Tous_Handlers_Commentaires();
            base.Dispose();
        }

        /// <summary>
        /// Keeps the current user's tab and the task tab (Tag -1) and passes them a null comment.
        /// Every other user's tab loses its handlers and is removed. Each tab's Tag must be a boxed
        /// int, or the casts throw.
        /// </summary>
        private void f_Efface_Commentaire()
        {
            VSCustomTabPage _Onglet_Commentaire;

            _Onglet_Commentaire = f_RechercheOnglet_Commentaire(_oPlanning.Utilisateur_Courant.Identifiant);
            if (_Onglet_Commentaire != null)
            {
                f_Set_Commentaire_Onglet(_Onglet_Commentaire, null);
            }
            _Onglet_Commentaire = f_RechercheOnglet_Commentaire(-1);
            if (_Onglet_Commentaire != null)
            {
                f_Set_Commentaire_Onglet(_Onglet_Commentaire, null);
            }
            // Walks backwards because removing a page shifts the indexes of the pages after it; a
            // forward loop would skip the page that follows each removal.
            for (int I = tab_Commentaires.TabPages.Count - 1; I >= 0; I--)
            {
                _Onglet_Commentaire = (VSCustomTabPage)tab_Commentaires.TabPages[I];
                if ((int)_Onglet_Commentaire.Tag == _oPlanning.Utilisateur_Courant.Identifiant)
                {
                    f_Set_Commentaire_Onglet(_Onglet_Commentaire, null);
                }
                else if ((int)_Onglet_Commentaire.Tag == -1)
                {
                    f_Set_Commentaire_Onglet(_Onglet_Commentaire, null);
                }
                else
                {
                    f_Supprime_Handler_Commentaire(_Onglet_Commentaire);
                    tab_Commentaires.TabPages.Remove(_Onglet_Commentaire);
                }
            }
        }

        /// <summary>
        /// Loads every comment of the task into tabs and decides, per tab, whether it is editable
        /// and whether its alert can be acknowledged. It needs _oClasseGestion and its Commentaires
        /// and Alertes collections to be populated first.
        /// </summary>
        private void f_Charge_Commentaires()
        {
            VSCustomTabPage _Onglet_Commentaire;

            _Onglet_Commentaire = f_RechercheOnglet_Commentaire(_oPlanning.Utilisateur_Courant.Identifiant);
            if (_Onglet_Commentaire == null)
            {
                // The current user gets an empty tab of their own only at access level 2 or
                // outside Simulation mode. OriginalIndex 0 ranks it first. Find must return a user
                // here, since its Nom is read without a check.
                if ((int)_oPlanning.Utilisateur_Courant.Niveau_Acces == 2 || _ModeSaisie != eModeSaisie.Simulation)
                {
                    claUser _UserCourant = _oPlanning.Collection_Utilisateur.Find(_oPlanning.Utilisateur_Courant.Identifiant);
                    _Onglet_Commentaire = f_Ajoute_Onglet_Commentaire(_oPlanning.Utilisateur_Courant.Identifiant, _UserCourant.Nom);
                    _Onglet_Commentaire.OriginalIndex = 0;
                }
            }

            foreach (claAppGestionTacheCommentaire _Comment_Courant in _oClasseGestion.Commentaires.Commentaires.Values)
            {
                // Only comments that are loaded and hold non-blank text get a tab; blank ones are
                // skipped, so no tab is made for them.
                if (_Comment_Courant.EstCharger && !string.IsNullOrWhiteSpace(_Comment_Courant.Commentaire))
                {
                    _Onglet_Commentaire = f_RechercheOnglet_Commentaire(_Comment_Courant.ID_USER);
                    claAppGestionTacheAlerte _Alerte;
                    if (_Onglet_Commentaire == null)
                    {
                        claUser _User = _oPlanning.Collection_Utilisateur.Find(_Comment_Courant.ID_USER);
                        _Onglet_Commentaire = f_Ajoute_Onglet_Commentaire(_Comment_Courant.ID_USER, _User.Nom);
                    }
                    f_Set_Commentaire_Onglet(_Onglet_Commentaire, _Comment_Courant);
                    // In Simulation mode every tab is read-only unless the user has access level
                    // 2. Otherwise only the author may edit: for current user 7 and a comment by
                    // user 12, the last argument is true, so the tab is read-only.
                    if (_ModeSaisie == eModeSaisie.Simulation && (int)_oPlanning.Utilisateur_Courant.Niveau_Acces != 2)
                    {
                        // En mode Simulation afficher les commentaires existants en R/O quel que soit l'utilisateur
                        f_Set_Commentaire_LectureSeule(_Onglet_Commentaire, _Comment_Courant.Alerter, true);
                    }
                    else
                    {
                        f_Set_Commentaire_LectureSeule(_Onglet_Commentaire, _Comment_Courant.Alerter, (_oPlanning.Utilisateur_Courant.Identifiant == _Comment_Courant.ID_USER) == false);
                    }
                    _Alerte = _oClasseGestion.Alertes.getAlerteUtilisateur(_Comment_Courant.ID_USER);
                    // The acknowledge option is switched off when the author has no alert, in
                    // Simulation mode, or below access level 3. Otherwise an already acknowledged
                    // alert (temporary or permanent) gets (false, true) and a pending one gets
                    // (true, true).
                    if ((_Alerte == null) || _ModeSaisie == eModeSaisie.Simulation || (int)_oPlanning.Utilisateur_Courant.Niveau_Acces < 3)
                    {
                        f_Set_Commentaire_Acquittable(_Onglet_Commentaire, false, false);
                    }
                    else
                    {
                        if (_Alerte != null)
                        {
                            if (_Alerte.Alerte_Acquittee || _Alerte.Alerte_Acquittee_Permanent)
                            {
                                f_Set_Commentaire_Acquittable(_Onglet_Commentaire, false, true);
                            }
                            else
                            {
                                f_Set_Commentaire_Acquittable(_Onglet_Commentaire, true, true);
                            }
                        }
                        else
                        {
                            f_Set_Commentaire_Acquittable(_Onglet_Commentaire, false, false);
                        }
                    }
                }
            }

            // Afficher le commentaire propre a la tache
            _Onglet_Commentaire = f_RechercheOnglet_Commentaire(-1);
            // The task tab is hidden and gets OriginalIndex 1. It is shown read-only only when the
            // task comment has non-blank text; otherwise it is removed from the control.
            if (_Onglet_Commentaire != null)
            {
                claAppGestionTacheCommentaire _Comment = _oClasseGestion.Commentaires.Get_Commentaire(-1, true);
                _Onglet_Commentaire.OriginalIndex = 1;
                _Onglet_Commentaire.Visible = false;
                if (_Comment != null && !string.IsNullOrWhiteSpace(_Comment.Commentaire))
                {
                    f_Set_Commentaire_Onglet(_Onglet_Commentaire, _Comment);
                    f_Set_Commentaire_LectureSeule(_Onglet_Commentaire, false, true);
                    _Onglet_Commentaire.Visible = true;
                }
                else
                {
                    tab_Commentaires.TabPages.Remove(_Onglet_Commentaire);
                }
            }
            // recherche si un onglet est present pour le collaborateur en cours
            _Onglet_Commentaire = f_RechercheOnglet_Commentaire(_oPlanning.Utilisateur_Courant.Identifiant);
            // The current user's tab, when it exists, is hidden and shown again, then focused and
            // made the selected tab, so the user lands on their own comment.
            if (_Onglet_Commentaire != null)
            {
                _Onglet_Commentaire.Visible = false;
                _Onglet_Commentaire.Visible = true;
                _Onglet_Commentaire.Focus();
                tab_Commentaires.SelectedTab = _Onglet_Commentaire;
            }
        }

        /// <summary>
        /// Looks a tab up by the user id stored in its Tag. Callers treat a null result as "no tab
        /// for this user yet".
        /// </summary>
        private VSCustomTabPage f_RechercheOnglet_Commentaire(int p_IdUser)
        {
            return tab_Commentaires.Find_Tab_By_Tag(p_IdUser);
        }

        /// <summary>
        /// Appends a tab for one user and fills it with a text box, an alert checkbox, an
        /// acknowledge checkbox and a date label. Each child's Tag carries the user id that the
        /// shared handlers read back. The control names are matched case-insensitively by the
        /// handlers and by f_Supprime_Handler_Commentaire, so renaming them breaks that lookup.
        /// </summary>
        private VSCustomTabPage f_Ajoute_Onglet_Commentaire( int p_IdUser, string p_Nom)
        {
            VSCustomTabPage _Onglet;
            VSRichTextBox _Text;
            VSCheckBox _Checker;
            Label _Label;

            _Onglet = new VSCustomTabPage();
            _Onglet.Text = p_Nom;
            _Onglet.Tag = p_IdUser;
            // OriginalIndex is taken before the Add, so it equals the new page's position: with
            // two pages present, the new tab gets 2.
            _Onglet.OriginalIndex = tab_Commentaires.TabPages.Count;
            tab_Commentaires.TabPages.Add(_Onglet);

            _Text = new VSRichTextBox();
            _Onglet.Controls.Add(_Text);
            _Text.Name = "txt_Commentaire";
             _Text.Size = new Size(556, 76);
            _Text.Location = new Point(3, 3);
            _Text.Visible = true;
            _Text.Tag = p_IdUser;
            _Text.Validated += f_Commentaire_Modifier;
            _Text.KeyDown += f_Commentaire_Change;

            _Checker = new VSCheckBox();
            _Onglet.Controls.Add(_Checker);
            _Checker.Name = "chk_Alerter";
            _Checker.Location = new Point(411, 82);
            _Checker.Size = new Size(150, 20);
            _Checker.Visible = true;
            _Checker.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3344", "Alerter le responsable.");
            _Checker.Tag = p_IdUser;
            // The alert box starts read-only and is unlocked once the text box holds text, by
            // f_Commentaire_Change or f_Commentaire_Modifier.
            _Checker.ReadOnly = true;
            _Checker.Enabled = true;
            _Checker.CheckedChanged += f_Alerter_Memo;

            _Checker = new VSCheckBox();
            _Onglet.Controls.Add(_Checker);
            _Checker.Name = "chk_Acquiter";
            _Checker.Location = new Point(230, 82);
            _Checker.Size = new Size(150, 20);
            // The acknowledge box starts hidden; f_Set_Commentaire_Acquittable decides later
            // whether it is offered.
            _Checker.Visible = false;
            _Checker.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3345", "Acquitter cette alerte.");
            _Checker.Tag = p_IdUser;
            _Checker.ReadOnly = true;
            _Checker.Enabled = true;
            _Checker.CheckedChanged += f_Acquitter_Memo;

            _Label = new Label();
            _Onglet.Controls.Add(_Label);
            // The label name embeds the id, for example "lbl_Alerte_12" for user 12, which is the
            // name f_SetDateAlerte looks for.
            _Label.Name = "lbl_Alerte_" + p_IdUser.ToString();
            _Label.Location = new Point(6, 85);
            _Label.Size = new Size(220, 13);
            _Label.Visible = true;

            return _Onglet;
        }

        /// <summary>
        /// Runs when a user's alert box changes. Checking it raises or re-arms an A151 comment
        /// alert and stamps the alert date; unchecking it deactivates the alert and recomputes
        /// whether any pending comment alert remains. Both paths offer a history entry and finish
        /// by raising Actualise_Alerte.
        /// </summary>
        private void f_Alerter_Memo(object sender, EventArgs e)
        {
            VSCheckBox _Get = (VSCheckBox)sender;
            int _IdUser = (int)_Get.Tag;
            claAppGestionTacheCommentaire _Comment;
            VSCustomTabPage _Tab;

            // While _blnActionEnCours is set, this handler and the other guarded handlers return
            // immediately, so checkbox changes made during the update below do not start a second
            // update.
            if (_blnActionEnCours)
                return;

            _blnActionEnCours = true;
            _blnBlockActualisation = true;
            _Comment = _oClasseGestion.Commentaires.Get_Commentaire(_IdUser, true);
            claAppHistorique _Rep = new claAppHistorique();
            _Tab = f_RechercheOnglet_Commentaire(_IdUser);
            var _Ok = false;
            if (_Get.Checked)
            {
                // Ajouter_Alerte returns true for a new alert, which is recorded as an Ajout. When
                // it returns false but reports _Ok, Dernier_Ajouter is reused only if it is the
                // A151 alert of this same user; that alert is recorded as a Modification and
                // marked not acknowledged.
                if (_oClasseGestion.Alertes.Ajouter_Alerte(eFamille_Alerte.Gestion_Production, default(eClasse_Alerte), eNumero_Alerte.A151_SaisieCommentaire, _IdUser, _oClasseGestion.Date_Debut_Tache, _oClasseGestion.Date_Fin_Tache, ref _Ok))
                {
                    _oClasseGestion.Alertes.Dernier_Ajouter.Alerte_Acquittee = false;
                    _Rep.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.ModeAffichageAlerte, _oClasseGestion.Alertes.Dernier_Ajouter.Enregistrement);
                }
                else
                {
                    if (_Ok == true)
                    {
                        if (_oClasseGestion.Alertes.Dernier_Ajouter.Numero_Alerte == eNumero_Alerte.A151_SaisieCommentaire && _oClasseGestion.Alertes.Dernier_Ajouter.Id_Reference == _IdUser)
                        {
                            _Rep.Initialiser(eTypeActionModification.Modification, eTypeElementModification.ModeAffichageAlerte, _oClasseGestion.Alertes.Dernier_Ajouter.Enregistrement);

                            _oClasseGestion.Alertes.Dernier_Ajouter.Alerte_Acquittee = false;
                        }
                    }
                }
                // The alert date is set to now and shown on the label, and the tab takes the
                // user-alert colour stored in SysRegistre. Without a comment object the tab stays
                // white.
                if (_Comment != null)
                {
                    _Comment.Alerter = false;
                    _Comment.Alerter = true;
                    _Comment.Date_Alerte = DateTime.Now;
                    f_SetDateAlerte(_IdUser, _Comment.Date_Alerte);
                    _Tab.CouleurSpecifique = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Utilisateur);
                }
                else
                {
                    _Tab.CouleurSpecifique = Color.White;
                }
                f_Change_Commentaire_Acquitter(_Tab, false);
                f_Set_Commentaire_Acquittable(_Tab, true, true);
            }
            else
            {
                // Unchecking only acts when the user has an alert. That alert is deactivated, the
                // comment's alert flag and date are reset, and the label is cleared.
                claAppGestionTacheAlerte _Alerte = _oClasseGestion.Alertes.getAlerteUtilisateur(_IdUser);
                if (_Alerte != null)
                {
                    _Rep.Initialiser(eTypeActionModification.Modification, eTypeElementModification.ModeAffichageAlerte, _Alerte.Enregistrement);

                    _oClasseGestion.Alertes.Activer_Alerte(eFamille_Alerte.Gestion_Production, default(eClasse_Alerte), eNumero_Alerte.A151_SaisieCommentaire, _IdUser, false);

                    if (_Comment != null && _Comment.Alerter)
                    {
                        _Comment.Alerter = false;
                        _Comment.Date_Alerte = claGlobalInfo.XGANTT_DATE_NULLE;
                    }
                    f_SetDateAlerte(_IdUser, claGlobalInfo.DATE_NULLE);

                    bool _Presente = false;
                    // Scans every Gestion_Production alert, so _blnAlertePresente ends true only
                    // if some A151 alert is still loaded, active and not acknowledged, either
                    // temporarily or permanently.
                    foreach (claAppGestionTacheAlerte _AlerteCommentaire in _oClasseGestion.Alertes.getAlertesByFamille(eFamille_Alerte.Gestion_Production, false))
                    {
                        if (_AlerteCommentaire.Numero_Alerte == eNumero_Alerte.A151_SaisieCommentaire && _AlerteCommentaire.EstCharger && _AlerteCommentaire.Active && !_AlerteCommentaire.Alerte_Acquittee && !_AlerteCommentaire.Alerte_Acquittee_Permanent)
                        {
                            _Presente = true;
                        }
                    }
                    _blnAlertePresente = _Presente;
                }
                _Tab.CouleurSpecifique = Color.White;
                f_Change_Commentaire_Acquitter(_Tab, true);
                f_Set_Commentaire_Acquittable(_Tab, false, true);
            }
            // Ajouter_Element returning false means the history did not take the entry, so this
            // method disposes it itself.
            if (!_oPlanning.Historique.Ajouter_Element(_Rep))
            {
                _Rep.Dispose();
                _Rep = null;
            }
            _blnActionEnCours = false;
            _blnBlockActualisation = false;
            Actualise_Alerte?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Runs when the acknowledge box changes. For a loaded alert, checked calls AcquitterAlerte
        /// with true as the last argument and unchecked with false, and a history entry is offered.
        /// The tab is then reset to its non-acknowledgeable look with its comment reloaded. Unlike
        /// f_Alerter_Memo, it does not set _blnActionEnCours itself.
        /// </summary>
        private void f_Acquitter_Memo(object sender, EventArgs e)
        {
            VSCheckBox _Get = (VSCheckBox)sender;
            int _IdUser = (int)_Get.Tag;
            claAppGestionTacheAlerte _Alerte;
            claAppGestionTacheCommentaire _Com;
            VSCustomTabPage _Onglet;
            claAppHistorique _Rep = new claAppHistorique();

            if (_blnActionEnCours)
                return;

            _blnBlockActualisation = true;
            _Com = _oClasseGestion.Commentaires.Get_Commentaire(_IdUser, true);
            _Alerte = _oClasseGestion.Alertes.getAlerteUtilisateur(_IdUser);
            if (_Alerte != null && _Alerte.EstCharger)
            {
                _Rep.Initialiser(eTypeActionModification.Modification, eTypeElementModification.ModeAffichageAlerte, _Alerte.Enregistrement);

                if (_Get.Checked)
                {
                    _oClasseGestion.Alertes.AcquitterAlerte( _Alerte.Identifiant, false, true);
                }
                else
                {
                    _oClasseGestion.Alertes.AcquitterAlerte( _Alerte.Identifiant, false, false);
                }
            }
            _Onglet = f_RechercheOnglet_Commentaire(_IdUser);
            if (_Onglet != null)
            {
                f_Change_Commentaire_Acquitter(_Onglet, true);
                f_Set_Commentaire_Acquittable( _Onglet, false, true);
                f_Set_Commentaire_Onglet( _Onglet, _Com);
                _Onglet.CouleurSpecifique = Color.White;
            }
            // History is recorded only when an alert was actually changed; otherwise _Rep is left
            // unused.
            if (_Alerte != null && _Alerte.EstCharger)
            {
                if (!_oPlanning.Historique.Ajouter_Element(_Rep))
                {
                    _Rep.Dispose();
                    _Rep = null;
                }
            }

            _blnBlockActualisation = false;
            Actualise_Alerte?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Shows or hides the "alert issued" label of a user's tab. The tab must exist, because the
        /// lookup result is enumerated without a null check.
        /// </summary>
        private void f_SetDateAlerte(int p_idUser, DateTime p_Date)
        {
            foreach (Control _Control in f_RechercheOnglet_Commentaire(p_idUser).Controls)
            {
                if (string.Compare(_Control.Name, "lbl_Alerte_" + p_idUser.ToString(), true) == 0)
                {
                    var _Alerte = _oClasseGestion.Alertes.getAlerteUtilisateur(p_idUser);
                    ((Label)_Control).ForeColor = Color.Black;
                    // DATE_NULLE hides the label. Any other date fills the %1 and %2 placeholders
                    // with the short date ("d") and the hour and minute, for example 14:05.
                    if (p_Date != claGlobalInfo.DATE_NULLE)
                    {
                        ((Label)_Control).Text = _obag.Local.GetText(Asy.Id_Res, "_#3346", "Alerte émise le : %1 à %2", p_Date.Date.ToString("d"), p_Date.TimeOfDay.ToString(@"hh\:mm"));
                        ((Label)_Control).Visible = true;
                    }
                    else
                    {
                        ((Label)_Control).Text = string.Empty;
                        ((Label)_Control).Visible = false;
                    }
                    // Set whenever the label is found, whether the date was shown or hidden.
                    _blnAlertePresente = true;
                }
            }
        }

        /// <summary>
        /// Runs when a comment text box is validated. It stores the text for that user, and for the
        /// current user also in SUP_COMM_UTILISATEUR_COURANT, then adjusts the alert controls to
        /// match.
        /// </summary>
        private void f_Commentaire_Modifier(object sender, EventArgs e)
        {
            VSRichTextBox _Get = (VSRichTextBox)sender;
            int _IdUser = (int)_Get.Tag;
            claAppGestionTacheCommentaire _Epuration;
            VSCustomTabPage _Onglet;

            if (_blnActionEnCours)
                return;

            _blnBlockActualisation = true;
            _Epuration = _oClasseGestion.Commentaires.Get_Commentaire(_IdUser, true);
            _ = _oClasseGestion.Alertes.ForceEnregistrement;
            _oClasseGestion.Set_Commentaire_Utilisateur(_IdUser, _Get.Text);
            if (_IdUser == _oPlanning.Utilisateur_Courant.Identifiant)
            {
                _oClasseGestion.SUP_COMM_UTILISATEUR_COURANT = _Get.Text;
            }
            // Blank text removes the user's A151 alert if there is one, unchecks the alert box,
            // withdraws acknowledgement, hides the date label and whitens the tab.
            if (string.IsNullOrWhiteSpace(_Get.Text))
            {
                if (_oClasseGestion.Alertes.Find(eFamille_Alerte.Gestion_Production, default(eClasse_Alerte), eNumero_Alerte.A151_SaisieCommentaire, _IdUser) != null)
                {
                    _oClasseGestion.Alertes.Supprimer_Alerte(eFamille_Alerte.Gestion_Production, default(eClasse_Alerte), eNumero_Alerte.A151_SaisieCommentaire, _IdUser);
                }
                _Onglet = f_RechercheOnglet_Commentaire(_IdUser);
                if (_Onglet != null)
                {
                    foreach (Control _Controle in _Onglet.Controls)
                    {
                        if (string.Compare(_Controle.Name, "chk_Alerter", true) == 0)
                        {
                            ((VSCheckBox)_Controle).Checked = false;
                            break;
                        }
                    }
                    f_Set_Commentaire_Acquittable( _Onglet, false, false);
                    f_SetDateAlerte(_IdUser, claGlobalInfo.DATE_NULLE);
                    _Onglet.CouleurSpecifique = Color.White;
                    Actualise_Alerte?.Invoke(this, new EventArgs());
                    // The alert box stays visible, but it is read-only when the comment object
                    // fetched before saving has blank text.
                    if (_Epuration != null)
                    {
                        _Epuration.Alerter = false;
                        _Epuration.Date_Alerte = claGlobalInfo.XGANTT_DATE_NULLE;
                        bool _Act;
                        if (string.IsNullOrWhiteSpace(_Epuration.Commentaire) == false)
                        {
                            _Act = true;
                        }
                        else
                        {
                            _Act = false;
                        }
                        foreach (Control _Controle in _Onglet.Controls)
                        {
                            if (string.Compare(_Controle.Name, "chk_Alerter", true) == 0)
                            {
                                VSCheckBox _Alerter = (VSCheckBox)_Controle;
                                _Alerter.Visible = true;
                                _Alerter.ReadOnly = !_Act;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Non-blank text always unlocks the alert box, so an alert can be raised for it.
                _Onglet = f_RechercheOnglet_Commentaire(_IdUser);
                if (_Onglet != null)
                {
                    foreach (Control _Controle in _Onglet.Controls)
                    {
                        if (string.Compare(_Controle.Name, "chk_Alerter", true) == 0)
                        {
                            VSCheckBox _Alerter = (VSCheckBox)_Controle;
                            _Alerter.Visible = true;
                            _Alerter.ReadOnly = false;
                            break;
                        }
                    }
                }
            }

            _blnBlockActualisation = false;
            Actualise_Alerte?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Runs on KeyDown, before the key edits the text, so Text still holds the earlier content.
        /// It locks the alert box when the key would leave the box blank and unlocks it for any
        /// other key.
        /// </summary>
        private void f_Commentaire_Change(object sender, KeyEventArgs e)
        {
            VSRichTextBox _Get = (VSRichTextBox)sender;
            int _IdUser = (int)_Get.Tag;
            VSCheckBox _Alerte = null;
            VSCustomTabPage _Onglet;

            if (_blnActionEnCours)
                return;

            _Onglet = f_RechercheOnglet_Commentaire(_IdUser);
            if (_Onglet != null)
            {
                foreach (Control _Controle in _Onglet.Controls)
                {
                    if (string.Compare(_Controle.Name, "chk_Alerter", true) == 0)
                    {
                        _Alerte = (VSCheckBox)_Controle;
                    }
                }
            }

            if (_Alerte != null)
            {
                // Locks when the text is blank and Space or Back is pressed, or when Back is
                // pressed on text that trims to one character. For example, "a" followed by Back
                // unchecks and locks the box; any other key unlocks it.
                if ((string.IsNullOrWhiteSpace(_Get.Text) && (e.KeyCode == Keys.Space || e.KeyCode == Keys.Back)) || (((_Get.Text.Trim().Length == 1) && e.KeyCode == Keys.Back)))
                {
                    _Alerte.Checked = false;
                    _Alerte.ReadOnly = true;
                    return;
                }
                _Alerte.ReadOnly = false;
            }
        }

        /// <summary>
        /// Called from Dispose so that every tab's dynamic controls lose their handlers before the
        /// control goes away.
        /// </summary>
        private void f_Supprime_Tous_Handlers_Commentaires()
        {
            foreach (VSCustomTabPage _Onglet in tab_Commentaires.TabPages)
            {
                f_Supprime_Handler_Commentaire(_Onglet);
            }
        }

        /// <summary>
        /// Detaches the handlers from the text box and from the two checkboxes, matched by name,
        /// and disposes those three controls; the date label is left as it is.
        /// </summary>
        private void f_Supprime_Handler_Commentaire(VSCustomTabPage p_Tab)
        {
            foreach (Control _Controle in p_Tab.Controls)
            {
                if (string.Compare(_Controle.Name, "txt_Commentaire", true) == 0)
                {
                    _Controle.Validated -= f_Commentaire_Modifier;
                    _Controle.KeyDown -= f_Commentaire_Change;
                    _Controle.Dispose();
                }
                if (string.Compare(_Controle.Name, "chk_Alerter", true) == 0)
                {
                    ((VSCheckBox)_Controle).CheckedChanged -= f_Alerter_Memo;
                    _Controle.Dispose();
                }
                if (string.Compare(_Controle.Name, "chk_Acquiter", true) == 0)
                {
                    ((VSCheckBox)_Controle).CheckedChanged -= f_Acquitter_Memo;
                    _Controle.Dispose();
                }
            }
        }
    }
}
