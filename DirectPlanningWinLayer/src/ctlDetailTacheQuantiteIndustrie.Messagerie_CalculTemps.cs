/*
 * Fills and reads the task detail control for a quantity-based industrial task. Per-user comment
 * tabs are handled by scanning each tab's child controls by name and setting the alert label, the
 * alert and acknowledge checkboxes and the comment text. Charger copies the task's quantities,
 * durations, rates, remaining-time method, time-entry method and declared dates into the display
 * fields, then reloads the comment tabs. The shared flag _blnActionEnCours marks moments when the
 * control is writing into its own controls, so Action_Commencer and Action_Terminer do nothing
 * while it is set. The f_Affiche_Ligne_* methods show or hide the realised, remaining and planned
 * rows, and f_Action_Affiche_Detail_Realiser opens a popup explaining the updated times.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
	public partial class ctlDetailTacheQuantiteIndustrie : UserControl, IDetailTacheBase
	{
        #region --- Evenements

        public event IDetailTacheBase.Change_PlanifierEventHandler Change_Planifier;

        public event IDetailTacheBase.Change_VerrouEventHandler Change_Verrou;

        /// <summary>
        /// Action_Commencer and Action_Terminer raise Change_Commencer and Change_Terminer with the
        /// value the management object kept, not the raw checkbox value.
        /// </summary>
        public event IDetailTacheBase.Change_CommencerEventHandler Change_Commencer;

        public event IDetailTacheBase.Change_TerminerEventHandler Change_Terminer;

        public event IDetailTacheBase.Change_Code_RessourceEventHandler Change_Code_Ressource;

        public event IDetailTacheBase.Change_Code_ActiviteEventHandler Change_Code_Activite;

        public event IDetailTacheBase.ClickMarqueurEventHandler ClickMarqueur;

        public event IDetailTacheBase.Actualise_AlerteEventHandler Actualise_Alerte;
        #endregion

        #region --- Méthodes

        #region Messagerie

        private void f_Set_Commentaire_Onglet(VSCustomTabPage p_Tab, claAppGestionTacheCommentaire p_Commentaire)
        {
            // Only the caller that sets the flag clears it at the end. When Charger already holds
            // the flag, this method leaves it set, and Charger clears it once the whole load is
            // done.
            bool blnInitiateurCharge = false;
            if (!this._blnActionEnCours)
            {
                blnInitiateurCharge = true;
                this._blnActionEnCours = true;
            }

            // The tab's Tag must hold a boxed int, because unboxing any other type throws. It
            // names the alert label ("lbl_Alerte_" + Tag) and is compared with the current user's
            // identifier in f_Set_Commentaire_Acquittable.
            int intOngletTag = (int)p_Tab.Tag;

            if (p_Commentaire != null)
            {
                //charger l'alerte 
                claAppGestionTacheAlerte oAlerte = _oClasseGestion.Alertes.getAlerteUtilisateur(p_Commentaire.ID_USER);

                // Every child is tested against every name, so one tab can hold at most one of
                // each control kind that matters here. A control whose name matches but whose type
                // differs makes the cast throw.
                foreach (Control ctl in p_Tab.Controls)
                {

                    // The comparison ignores case, kana type and width, so "lbl_alerte_3" and
                    // "LBL_ALERTE_3" both match tab 3. The lower-case name used in the empty
                    // branch depends on this.
                    if (String.Compare(ctl.Name, "lbl_Alerte_" + intOngletTag.ToString(), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        ((Label)ctl).ForeColor = Color.Black;
                        // The emission date is shown when no alert record exists, or when the
                        // alert is loaded, active and not acknowledged (either kind). The label is
                        // visible only if Date_Alerte is later than the null date. In every other
                        // case, including a record that is not loaded or not active, the
                        // acknowledgement date is shown in green.
                        if (oAlerte == null || (oAlerte.EstCharger && oAlerte.Active && !oAlerte.Alerte_Acquittee && !oAlerte.Alerte_Acquittee_Permanent))
                        {
                            ((Label)ctl).Visible = p_Commentaire.Date_Alerte > claGlobalInfo.XGANTT_DATE_NULLE;
                            ((Label)ctl).Text = _obag.Local.GetText(Asy.Id_Res, "_#3346", "Alerte émise le : %1 à %2", p_Commentaire.Date_Alerte.Date.ToString("d"), p_Commentaire.Date_Alerte.TimeOfDay.ToString("hh':'mm"));
                        }
                        else
                        {
                            ((Label)ctl).Text = _obag.Local.GetText(Asy.Id_Res, "_#3347", "Alerte acquittée le : %1 à %2", oAlerte.Date_Acquittement.Date.ToString("d"), oAlerte.Date_Acquittement.TimeOfDay.ToString("hh':'mm"));
                            ((Label)ctl).Visible = true;
                            ((Label)ctl).ForeColor = Color.Green;
                        }


                    }

                    if (String.Compare(ctl.Name, "chk_Alerter", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        // The alert box is cleared once a loaded, active alert has been
                        // acknowledged. Otherwise it mirrors the comment's Alerter flag. It stays
                        // read-only while the comment is blank or whitespace, and only the
                        // comment's author can use it.
                        if (oAlerte != null && oAlerte.EstCharger && oAlerte.Active && (oAlerte.Alerte_Acquittee || oAlerte.Alerte_Acquittee_Permanent))
                        {
                            ((VSCheckBox)ctl).Checked = false;
                        }
                        else
                        {
                            ((VSCheckBox)ctl).Checked = p_Commentaire.Alerter;
                        }

                        ((VSCheckBox)ctl).ReadOnly = string.IsNullOrWhiteSpace(p_Commentaire.Commentaire);

                        ((VSCheckBox)ctl).Enabled = (p_Commentaire.ID_USER == this._oPlanning.Utilisateur_Courant.Identifiant);
                    }

                    // The acknowledge box is checked only when the comment asks for an alert and a
                    // loaded, active alert is acknowledged. It is forced read-only here, and
                    // f_Set_Commentaire_Acquittable can later change ReadOnly.
                    if (String.Compare(ctl.Name, "chk_Acquiter", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        if (p_Commentaire.Alerter)
                        {
                            if (oAlerte != null && oAlerte.EstCharger && oAlerte.Active)
                            {
                                ((VSCheckBox)ctl).Checked = (oAlerte.Alerte_Acquittee || oAlerte.Alerte_Acquittee_Permanent);
                            }
                            else
                            {
                                ((VSCheckBox)ctl).Checked = false;
                            }

                        }
                        else
                        {

                            ((VSCheckBox)ctl).Checked = false;


                        }
                        ((VSCheckBox)ctl).ReadOnly = true;
                    }

                    // Plain text is written here, while f_Get_Commentaire_Onglet reads back the
                    // Rtf form of the same box.
                    if (String.Compare(ctl.Name, "txt_Commentaire", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        ((VSRichTextBox)ctl).Text = p_Commentaire.Commentaire;
                    }

                }

                // Mise à jour de la couleur de fond de l'alerte 
                if (oAlerte != null && oAlerte.EstCharger && oAlerte.Active && !oAlerte.Alerte_Acquittee && !oAlerte.Alerte_Acquittee_Permanent)
                {
                    // The tab colour comes from the registry as an ARGB integer. The presence flag
                    // is only ever set to true in this code, and Alerte_Presente reports it.
                    p_Tab.CouleurSpecifique = Color.FromArgb(this._oPlanning.SysRegistre.Couleur_Alerte_Utilisateur);
                    _blnAlertePresente = true;
                }
            }
            else
            {
                // With no comment, every field is emptied. The label's visibility is left
                // unchanged, and the alert box is made read-only so nothing can be ticked without
                // a comment.
                foreach (Control ctl in p_Tab.Controls)
                {


                    if (String.Compare(ctl.Name, "lbl_alerte_" + intOngletTag.ToString(), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        ((Label)ctl).Text = string.Empty;
                    }

                    if (String.Compare(ctl.Name, "chk_Alerter", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        ((VSCheckBox)ctl).Checked = false;
                        ((VSCheckBox)ctl).ReadOnly = true;
                    }

                    if (String.Compare(ctl.Name, "chk_Acquiter", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        ((VSCheckBox)ctl).Checked = false;

                    }

                    if (String.Compare(ctl.Name, "txt_Commentaire", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        ((VSRichTextBox)ctl).Text = string.Empty;
                    }

                }
            }

            if (blnInitiateurCharge)
            {
                this._blnActionEnCours = false;
            }
        }

        /// <summary>
        /// Returns the Rtf of the first control named txt_Commentaire, ignoring case. Returns an
        /// empty string if the tab has no such control.
        /// </summary>
        private string f_Get_Commentaire_Onglet(VSCustomTabPage p_Tab)
        {

            foreach (Control ctl in p_Tab.Controls)
            {

                if (String.Compare(ctl.Name, "txt_Commentaire", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    return ((VSRichTextBox)ctl).Rtf;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Changes only whether the comment box can be edited. The alert flag passed in does not
        /// affect the result.
        /// </summary>
        private void f_Set_Commentaire_LectureSeule(VSCustomTabPage p_Tab, bool p_blnAlerter, bool p_LectureSeule)
        {
            foreach (Control ctl in p_Tab.Controls)
            {

                if (String.Compare(ctl.Name, "txt_Commentaire", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    ((VSRichTextBox)ctl).ReadOnly = p_LectureSeule;
                }

            }
        }

        /// <summary>
        /// When an alert exists and the mode is Modification, the acknowledge box behaves
        /// differently by tab owner. On another user's tab (Tag differs from the current user id)
        /// it stays visible only while unchecked. On the user's own tab it is visible when
        /// acquittable. In all other cases it is hidden.
        /// </summary>
        private void f_Set_Commentaire_Acquittable(VSCustomTabPage p_Tab, bool p_Acquittable, bool p_blnAlerte)
        {

            foreach (Control ctl in p_Tab.Controls)
            {
                if (String.Compare(ctl.Name, "chk_Acquiter", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    if (p_blnAlerte)
                    {
                        if (_ModeSaisie == eModeSaisie.Modification || _ModeSaisie == eModeSaisie.Modification)
                        {
                            if (_oPlanning.Utilisateur_Courant.Identifiant != (int)p_Tab.Tag)
                            {
                                ((VSCheckBox)ctl).Visible = !((VSCheckBox)ctl).Checked;
                            }
                            else
                            {
                                ((VSCheckBox)ctl).Visible = p_Acquittable;
                            }

                            ((VSCheckBox)ctl).ReadOnly = !p_Acquittable;
                        }
                        else
                        {
                            ((VSCheckBox)ctl).Visible = false;
                        }
                    }
                    else
                    {
                        ((VSCheckBox)ctl).Visible = false;
                    }
                }

                // In Modification mode the alert box appears only on the current user's own tab.
                // In every other mode it is always visible.
                if (String.Compare(ctl.Name, "chk_Alerter", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    if (_ModeSaisie == eModeSaisie.Modification || _ModeSaisie == eModeSaisie.Modification)
                    {

                        if (_oPlanning.Utilisateur_Courant.Identifiant != (int)p_Tab.Tag)
                        {
                            ((VSCheckBox)ctl).Visible = false;
                        }
                        else
                        {
                            ((VSCheckBox)ctl).Visible = true;

                        }
                    }
                    else
                        ((VSCheckBox)ctl).Visible = true;




                }
            }
        }

        /// <summary>
        /// Sets only the Checked state. Visibility and read-only state are left to
        /// f_Set_Commentaire_Acquittable.
        /// </summary>
        private void f_Change_Commentaire_Acquitter(VSCustomTabPage p_Tab, bool p_Acquitter)
        {
            foreach (Control ctl in p_Tab.Controls)
            {

                if (String.Compare(ctl.Name, "chk_Acquiter", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    ((VSCheckBox)ctl).Checked = p_Acquitter;
                }
            }
        }

        #endregion

        /// <summary>
        /// Refreshes only the realised quantity field from the management object.
        /// </summary>
        private void Actualise_Affichage()
        {
            val_Quantite_Realise.Valeur = _oClasseGestion.Quantite_Realisee;

        }

        /// <summary>
        /// The flag check makes this return early while Charger or the read-back below is writing
        /// the checkbox, so a change caused by the control itself is not sent back to the object.
        /// </summary>
        private void Action_Commencer()
        {

            if (_blnActionEnCours)
            {
                return;
            }

            // The object may keep a different value than the one assigned. The checkbox is re-read
            // from it under the flag, so the display and the event both show the stored state.
            _oClasseGestion.Commencer = chk_Commencer.Checked;

            _blnActionEnCours = true;

            chk_Commencer.Checked = _oClasseGestion.Commencer;

            _blnActionEnCours = false;

            Change_Commencer?.Invoke(this, _oClasseGestion.Commencer);

        }

        /// <summary>
        /// Same sequence as Action_Commencer: ignored while the flag is set, assign, read back
        /// under the flag, then notify with the kept value.
        /// </summary>
        private void Action_Terminer()
        {

            if (_blnActionEnCours)
            {
                return;
            }

            _oClasseGestion.Terminer = chk_Terminer.Checked;

            _blnActionEnCours = true;

            chk_Terminer.Checked = _oClasseGestion.Terminer;

            _blnActionEnCours = false;

            Change_Terminer?.Invoke(this, _oClasseGestion.Terminer);
        }

        #region Calcul des temps.

        private void f_Action_Affiche_Detail_Realiser()
        {

            // The previous popup is unhooked before it is disposed, so its LostFocus handler
            // cannot fire for a closed window and only one popup exists at a time.
            if (_pop != null)
            {
                _pop.LostFocus -= OnPopLostFocus;
                _pop.Dispose();
                _pop = null;
            }

            _pop = new frmPopUpMessage(String.Empty, _obag.Local.GetText(Asy.Id_Res, "_#3348", "Explications sur le calcul du temps actualisé"), eTypePopUpMessage.Popup);
            _pop.LostFocus += OnPopLostFocus;
            _pop.Width = 300;

            Label lbl;

            // Three texts are possible. The progress-based text is used when progress and realised
            // run time are both positive. The "finished with zero times" text is used when the
            // task is finished and both realised setup and run times are zero or less. The
            // max(planned, realised) text covers everything else.
            if (_oClasseGestion.Etat_Avancement > 0 && _oClasseGestion.Duree_Passage_Realise > 0)
            {

                // Durations are minutes turned into TimeSpan with "hh':'mm". For example, 90 gives
                // "01:30". The hh part shows only the hours component, so 1500 minutes (1 day 1 h)
                // shows as "01:00".
                lbl = _pop.AddText(_obag.Local.GetText(Asy.Id_Res, "_#3954", "Le temps de réglage actualisé est :%/- le temps de réglage réalisé, si le réglage est terminé%/- la plus grande des valeurs entre temps de réglage prévu et réalisé, si le réglage n'est pas terminé%/%/Le temps de passage actualisé est la somme :%/- du temps de passage réalisé : %1 h%/- et d'une évaluation du temps restant basé sur l'état d'avancement : %2 h", TimeSpan.FromMinutes((double)_oClasseGestion.Duree_Passage_Realise).ToString("hh':'mm"), TimeSpan.FromMinutes((double)_oClasseGestion.Duree_Restant_Evaluer).ToString("hh':'mm")), false, 160);
                _pop.Height = 120;
            }
            else
            {

                if (_oClasseGestion.Terminer && (_oClasseGestion.Duree_Passage_Realise <= 0 && _oClasseGestion.Duree_Reglage_Realise <= 0))
                {
                    lbl = _pop.AddText(_obag.Local.GetText(Asy.Id_Res, "_#3500", "Le temps de réglage actualisé est :%/- le temps de réglage réalisé, si le réglage est terminé%/- la plus grande des valeurs entre temps de réglage prévu et réalisé, si le réglage n'est pas terminé%/%/La tâche étant terminée et les temps réalisés étant à 0, le temps de passage actualisé est égal au temps de passage prévu.", TimeSpan.FromMinutes((double)_oClasseGestion.Duree_Passage_Realise).ToString("hh':'mm"), TimeSpan.FromMinutes((double)_oClasseGestion.Duree_Passage_Prevue).ToString("hh':'mm")), false, 150);


                }
                else
                {
                    lbl = _pop.AddText(_obag.Local.GetText(Asy.Id_Res, "_#3499", "Le temps de réglage actualisé est :%/- le temps de réglage réalisé, si le réglage est terminé%/- la plus grande des valeurs entre temps de réglage prévu et réalisé, si le réglage n'est pas terminé%/%/En l'absence d'état d'avancement, le temps de passage actualisé est %/la plus grande des valeurs entre les passages prévu (%2 h)  et réalisé (%1 h).", TimeSpan.FromMinutes((double)_oClasseGestion.Duree_Passage_Realise).ToString("hh':'mm"), TimeSpan.FromMinutes((double)_oClasseGestion.Duree_Passage_Prevue).ToString("hh':'mm")), false, 150);

                }


                _pop.Height = 100;
            }

            // Every branch above assigns lbl, so the styling applies to whichever text was added.
            lbl.ForeColor = Color.Blue;
            lbl.BackColor = Color.White;
            lbl.Top = 0;

            _pop.TopMost = true;

            // Passing this as owner ties the top-most popup to the control's window.
            _pop.Show(this);

        }


        /// <summary>
        /// The row label is always hidden. The realised setup field is hidden entirely before the
        /// task has started. After that its box follows p_blnAffiche, except for time-entry method
        /// 3, where the box is always hidden.
        /// </summary>
        private void f_Affiche_Ligne_Realiser(bool p_blnAffiche)
        {
            lbl_Realiser.Visible = false;
            if (!_oClasseGestion.Commencer)
            {
                tps_Visu_Reglage_Realise.Visible = false;
            }
            else
            {
                if (_oClasseGestion.Methode_Saisie_Temps != 3) // pointage
                {
                    tps_Visu_Reglage_Realise.BoxVisible = p_blnAffiche;
                }
                else
                {
                    tps_Visu_Reglage_Realise.BoxVisible = false;
                }
            }

            this.tps_Visu_Passage_Realise.Visible = p_blnAffiche;
            this.tps_Visu_Total_Realise.Visible = p_blnAffiche;
            this.val_Visu_Quantite_Realise.Visible = p_blnAffiche;

            // The realised rate stays hidden whenever realised quantity or realised run time is
            // zero, whatever p_blnAffiche says. For example, 0 parts or 0 minutes hides it.
            if (_oClasseGestion.Quantite_Realisee == 0 || _oClasseGestion.Duree_Passage_Realise == 0)
            {
                this.tps_Cadence_Realise.Visible = false;
                return;
            }
            this.tps_Cadence_Realise.Visible = p_blnAffiche;
        }

        /// <summary>
        /// Shows or hides the whole remaining row together: label, separator line, run, total and
        /// quantity.
        /// </summary>
        private void f_Affiche_Ligne_Restant(bool p_blnAffiche)
        {
            this.lbl_Restant.Visible = p_blnAffiche;
            this.VsLinRestant.Visible = p_blnAffiche;
            this.tps_Visu_Passage_Restant.Visible = p_blnAffiche;
            this.tps_Visu_Total_Restant.Visible = p_blnAffiche;
            this.val_Visu_Quantite_Restant.Visible = p_blnAffiche;
        }

        /// <summary>
        /// Shows or hides the planned setup, run and total fields together.
        /// </summary>
        private void f_Affiche_Ligne_Actualiser(bool p_blnAffiche)
        {
            this.tps_Visu_Reglage_Planifie.Visible = p_blnAffiche;
            this.tps_Visu_Passage_Planifie.Visible = p_blnAffiche;
            this.tps_Visu_Total_Planifie.Visible = p_blnAffiche;
        }

        /// <summary>
        /// Realised times are always hidden here. The label and quantity appear only for a positive
        /// planned quantity, and the rate appears only when both realised quantity and realised run
        /// time are positive.
        /// </summary>
        private void f_Affiche_Ligne_Realiser_Partiel()
        {
            tps_Visu_Reglage_Realise.BoxVisible = false;
            this.tps_Visu_Passage_Realise.Visible = false;
            this.tps_Visu_Total_Realise.Visible = false;
            if (_oClasseGestion.Quantite_Prevue > 0)
            {
                this.lbl_Realiser.Visible = true;
                this.val_Visu_Quantite_Realise.Visible = true;

                if (_oClasseGestion.Quantite_Realisee > 0 && _oClasseGestion.Duree_Passage_Realise > 0)
                {
                    this.tps_Cadence_Realise.Visible = true;
                }
                else
                {
                    this.tps_Cadence_Realise.Visible = false;
                }

            }
            else
            {
                this.lbl_Realiser.Visible = false;
                this.val_Visu_Quantite_Realise.Visible = false;
                this.tps_Cadence_Realise.Visible = false;
            }
        }

        /// <summary>
        /// The flag stays set for the whole load, so checkboxes and radio buttons assigned here do
        /// not trigger Action_Commencer, Action_Terminer or other handlers that check it. The
        /// method always returns true.
        /// </summary>
        public bool Charger(ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail, eModeSaisie p_ModeSaisie)
        {
            _ModeSaisie = p_ModeSaisie;

            _blnActionEnCours = true;

            _oClasseGestion = p_oDetail;
            _oPlanning = p_oPlanning;

            val_Quantite_Prevue.Valeur = p_oDetail.Quantite_Prevue;
            val_Visu_Quantite_Prevue.Valeur = p_oDetail.Quantite_Prevue;

            // The realised-quantity display field receives the conforming quantity, not
            // Quantite_Realisee.
            val_Visu_Quantite_Realise.Valeur = p_oDetail.Quantite_Conforme;

            prg_Realiser.Etat_Avancement = p_oDetail.Etat_Avancement;
            chk_Terminer.Checked = _oClasseGestion.Terminer;
            chk_Commencer.Checked = _oClasseGestion.Commencer;
            val_Quantite_Realise.Valeur = p_oDetail.Quantite_Realisee;
            val_Quantite_Conforme.Valeur = p_oDetail.Quantite_Conforme;
            val_Quantite_Non_Conforme.Valeur = p_oDetail.Quantite_Non_Conforme;


            tps_Visu_Reglage_Prevu.Valeur = p_oDetail.Duree_Reglage_Prevue;
            tps_Visu_Passage_Prevu.Valeur = p_oDetail.Duree_Passage_Prevue;
            tps_Visu_Total_Prevu.Valeur = p_oDetail.Duree_Total_Prevue;
            tps_Reglage_Realise.Valeur = p_oDetail.Duree_Reglage_Realise;
            tps_Passage_Realise.Valeur = p_oDetail.Duree_Passage_Realise;
            tps_Visu_Total_Realise.Valeur = p_oDetail.Duree_Total_Realise;
            chk_Reglage_Realise_Termine.Checked = p_oDetail.Reglage_Realiser_Terminer;
            this.tps_Arret_Reglage_Realise.Valeur = p_oDetail.Duree_Arrets_Reglage_Realise;
            // The remaining run time, total time and quantity are computed by the management
            // object at load time, not read from stored fields.
            tps_Visu_Passage_Restant.Valeur = p_oDetail.Calcul_Temps_Passage_Restant();
            tps_Visu_Total_Restant.Valeur = p_oDetail.Calcul_Temps_Total_Restant();
            val_Visu_Quantite_Restant.Valeur = p_oDetail.Calcul_Quantite_Restante();
            tps_Visu_Reglage_Planifie.Valeur = p_oDetail.Duree_Reglage_Planifie;
            tps_Visu_Passage_Planifie.Valeur = p_oDetail.Duree_Passage_Planifie;
            tps_Visu_Total_Planifie.Valeur = p_oDetail.Duree_Total_Planifie;




            tps_Arret_Passage_Realise.Valeur = p_oDetail.Duree_Arrets_Realise;

            // A rate of zero or less is shown as 0. A non-positive realised rate also hides its
            // field.
            if (p_oDetail.Cadence_Prevue > 0)
            {
                tps_Cadence_Prevu.Valeur = p_oDetail.Cadence_Prevue;
            }
            else
            {
                tps_Cadence_Prevu.Valeur = 0;
            }
            if (p_oDetail.Cadence_Realisee > 0)
            {
                tps_Cadence_Realise.Valeur = p_oDetail.Cadence_Realisee;

            }
            else
            {
                tps_Cadence_Realise.Valeur = 0;
                this.tps_Cadence_Realise.Visible = false;

            }

            // A value of 0 means no method has been chosen yet. The registry default is then
            // written back into the task object, so loading the control changes the object.
            if (p_oDetail.Methode_Calcul_Duree_Restante == 0)
            {
                p_oDetail.Methode_Calcul_Duree_Restante = (short)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Divers, eCleSysRegistre_Taches.eMethode_Calcul_Duree_Restant_Evaluer);
            }

            // Any value other than 1, including an unexpected registry value, selects the second
            // radio button.
            if (p_oDetail.Methode_Calcul_Duree_Restante == 1)
            {
                this.rdo_Planifier_1.Checked = true;
            }
            else
            {
                this.rdo_Planifier_2.Checked = true;
            }

            //pointage
            _intMethodeSaisie_Chargement = _oClasseGestion.Methode_Saisie_Temps;
            // The method read at load is kept in _intMethodeSaisie_Chargement. A value outside 0–3
            // leaves all four radio buttons as they were.
            switch (_oClasseGestion.Methode_Saisie_Temps)
            {
                case 0: // aucun 
                    rdo_Aucune.Checked = true;
                    break;
                case 1: // durée
                    rdo_Duree.Checked = true;
                    break;
                case 2: // fin
                    rdo_Fin.Checked = true;
                    break;
                case 3: // pointage
                    rdo_Pointage.Checked = true;
                    break;
            }

            //MAJ des datetime
            if (_oClasseGestion.Commencer)
            {
                // The declared dates are shown only for a started task. Otherwise both pickers
                // show the null date.
                dte_Debut_Reelle.BoxDate = _oClasseGestion.Date_Debut_Declaree;
                dte_Fin_Reelle.BoxDate = _oClasseGestion.Date_Fin_Declaree;
            }
            else
            {
                dte_Debut_Reelle.BoxDate = claGlobalInfo.XGANTT_DATE_NULLE;
                dte_Fin_Reelle.BoxDate = claGlobalInfo.XGANTT_DATE_NULLE;
            }
            // Both minimums are first reset to the null date, then the end minimum is raised to
            // the start date. The end date cannot precede the start, and an unstarted task keeps
            // the null date as its bound.
            dte_Debut_Reelle.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
            dte_Fin_Reelle.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;

            dte_Fin_Reelle.MinDate = dte_Debut_Reelle.BoxDate;

            // The memos are loaded before the comment tabs are rebuilt, which the tab-filling
            // methods need.
            _oClasseGestion.Charger_Memos();

            // Layout is suspended while the tabs are cleared and refilled, and forced once
            // afterwards by ResumeLayout(true).
            this.tab_Commentaires.SuspendLayout();

            //messagerie
            this.f_Efface_Commentaire();
            this.f_Charge_Commentaires();
            this.tab_Commentaires.ResumeLayout(true);

            _blnActionEnCours = false;

            return true;
        }

        /// <summary>
        /// Only stores the display mode. No control is updated here.
        /// </summary>
        public void Mode_Affichage(claAppGestionModeAffichage p_ModeAffichage)
        {
            _oClaModeAffichage = p_ModeAffichage;
        }

        /// <summary>
        /// True once any comment tab has shown an active, unacknowledged alert through
        /// f_Set_Commentaire_Onglet.
        /// </summary>
        public bool Alerte_Presente
        {
            get
            {
                return _blnAlertePresente;
            }
        }
        #endregion

        #endregion
    }
}
