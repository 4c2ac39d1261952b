/*
 * Keeps the list-settings form's Restriction, Options, Print and Export controls consistent, and
 * moves values between those controls and the settings objects passed in. The Options_Agencer_*
 * methods enable, disable, show or hide controls from the current checkbox and radio states. The
 * Selection_Positionner_* methods fill the controls from a settings object, and the
 * Selection_Enregistrer_* methods read them back into one. When _ZoneDonnee_Forcee is set, it
 * overrides the saved choices: saving time restrictions and resources is skipped, and filling
 * controls forces defaults. Selection_Initialiser_Mode_Affichage fills the display-mode lists that
 * Selection_Positionner_Ressources reads, so it must run first. Selection_Positionner_Filtres sets
 * the flag that Selection_Enregistrer_Filtres reads.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailListeParametrable : frmDetailRoot
    {
        // Activation/désactivation des écrans dans onglet Restriction
        /// <summary>
        /// Paramètre ecran Options de restrictions pour Agencer Détails
        /// </summary>
        private void Options_Agencer_Restriction()
        {
            // The "before" group is editable only while its checkbox is checked. Inside the group,
            // the date radio chooses between the date picker and the period count-plus-unit pair,
            // so only one input style is editable at a time. When the box is unchecked, only the
            // group is disabled, and the child enable states are left as they were.
            if (chk_Rest_Avant.Checked)
            {
                grp_Rest_Avant.Enabled = true;

                if (rad_Rest_Avant_Date.Checked)
                {
                    dat_Rest_Avant.Enabled = true;
                    txt_Rest_Avant_Periode.Enabled = false;
                    cbo_Rest_Avant_Periode.Enabled = false;
                }
                else
                {
                    dat_Rest_Avant.Enabled = false;
                    txt_Rest_Avant_Periode.Enabled = true;
                    cbo_Rest_Avant_Periode.Enabled = true;
                }
            }
            else
            {
                grp_Rest_Avant.Enabled = false;
            }

            // Same rules as the "before" restriction, applied to the "after" restriction controls.
            if (chk_Rest_Apres.Checked)
            {
                grp_Rest_Apres.Enabled = true;

                if (rad_Rest_Apres_Date.Checked)
                {
                    dat_Rest_Apres.Enabled = true;
                    txt_Rest_Apres_Periode.Enabled = false;
                    cbo_Rest_Apres_Periode.Enabled = false;
                }
                else
                {
                    dat_Rest_Apres.Enabled = false;
                    txt_Rest_Apres_Periode.Enabled = true;
                    cbo_Rest_Apres_Periode.Enabled = true;
                }
            }
            else
            {
                grp_Rest_Apres.Enabled = false;
            }

            // The resource group is always made visible here; its checkbox only decides whether
            // the group and the resource tree can be edited.
            grp_Ressource.Visible = true;
            if (chk_Rest_Ressource.Checked)
            {
                grp_Ressource.Enabled = true;
                tvw_Ressources.Enabled = true;
            }
            else
            {
                grp_Ressource.Enabled = false;
                tvw_Ressources.Enabled = false;
            }
        }

        // Options Agencer > Options > Uniquement
        // Activation / desactivation des options Uniquement Alertes 
        private void Options_Agencer_Uniquement()
        {
            // Each detailed alert checkbox is editable only while the process-notification
            // checkbox is checked.
            chk_Uniq_Alerte_RisqueRetard.Enabled = chk_Uniq_Alertes_Notification_Process.Checked;
            chk_Uniq_Alerte_Retard.Enabled = chk_Uniq_Alertes_Notification_Process.Checked;
            chk_Uniq_Alerte_Utilisateur.Enabled = chk_Uniq_Alertes_Notification_Process.Checked;
            chk_Uniq_Alerte_Marqueur.Enabled = chk_Uniq_Alertes_Notification_Process.Checked;
            chk_Uniq_Alerte_Manuelle.Enabled = chk_Uniq_Alertes_Notification_Process.Checked;
            chk_Uniq_Alerte_Utilisateur.Enabled = chk_Uniq_Alertes_Notification_Process.Checked;

            // Once the form is loaded, toggling process notifications also checks or unchecks
            // every detailed alert at once. While the form is still loading, this guard stops the
            // cascade from overwriting the individual values being restored.
            if (_FormulaireCharge)
            {
                chk_Uniq_Alerte_RisqueRetard.Checked = chk_Uniq_Alertes_Notification_Process.Checked;
                chk_Uniq_Alerte_Retard.Checked = chk_Uniq_Alertes_Notification_Process.Checked;
                chk_Uniq_Alerte_Utilisateur.Checked = chk_Uniq_Alertes_Notification_Process.Checked;
                chk_Uniq_Alerte_Marqueur.Checked = chk_Uniq_Alertes_Notification_Process.Checked;
                chk_Uniq_Alerte_Manuelle.Checked = chk_Uniq_Alertes_Notification_Process.Checked;
                chk_Uniq_Alerte_Utilisateur.Checked = chk_Uniq_Alertes_Notification_Process.Checked;
            }
        }

        // Options Agencer > Options > Uniquement
        // Activation / désactivation des option uniquement Alertes
        private void Options_Agencer_Uniquement_Famille()
        {
            // The three alert-family checkboxes are editable only while the parent alert option is
            // checked.
            chk_Uniq_Alertes_Notification_Process.Enabled = chk_Uniq_Alerte.Checked;
            chk_Uniq_Alertes_Erreurs_Incoherence.Enabled = chk_Uniq_Alerte.Checked;
            chk_Uniq_Alertes_Notification_Incoherence.Enabled = chk_Uniq_Alerte.Checked;

            // After load, unchecking the parent disables the detailed alerts and the
            // error-incoherence box. Checking it again re-applies the process-notification rules
            // through Options_Agencer_Uniquement, which can also reset the detailed checked
            // states.
            if (_FormulaireCharge)
            {
                if (chk_Uniq_Alerte.Checked == false)
                {
                    chk_Uniq_Alerte_RisqueRetard.Enabled = false;
                    chk_Uniq_Alerte_Retard.Enabled = false;
                    chk_Uniq_Alerte_Utilisateur.Enabled = false;
                    chk_Uniq_Alerte_Marqueur.Enabled = false;
                    chk_Uniq_Alerte_Manuelle.Enabled = false;
                    chk_Uniq_Alerte_Utilisateur.Enabled = false;
                    chk_Uniq_Alertes_Erreurs_Incoherence.Enabled = false;
                }
                else
                {
                    Options_Agencer_Uniquement();
                }
            }
            // In service mode, the process-notification box simply follows the parent alert box.
            // This runs whether or not the form has finished loading.
            if (_oPlanning.Mode_Service == true)
            {
                chk_Uniq_Alertes_Notification_Process.Checked = chk_Uniq_Alerte.Checked;
            }
        }

        // Options Agencer Impression
        // Active / Desactive le champ de saisie du page break et la selection du break sur le somme si on coche la case à cocher page Break
        private void Options_Agencer_Impression()
        {
            // A page-break value can be entered, and the break on the sum chosen, only while page
            // break is checked.
            if (chk_PageBreak.Checked)
            {
                txt_PageBreak.Enabled = true;
                chk_BreakSumPrinted.Enabled = true;
            }
            else
            {
                // The text is cleared before disabling, so the disabled field does not keep an old
                // page-break value.
                txt_PageBreak.BoxText = "";
                txt_PageBreak.Enabled = false;
                chk_BreakSumPrinted.Enabled = false;
            }
        }

        // Option Export
        private void Options_Agencer_Export()
        {
            // In search mode the automatic-export button is hidden and the method returns early,
            // so the other export controls keep their current read-only states.
            if (_Flag_ModeRecherche)
            {
                btn_ts_Action_Export_Auto.Visible = false;
                return;
            }
            // The file name is editable only when export is active and the name-change box is
            // checked. For example, export active but name change unchecked gives ReadOnly = false
            // || true = true.
            txt_Export_NomFichier.ReadOnly = !chk_Export_Active.Checked || !chk_Change_Nom.Checked;
            txt_Export_Repertoire.ReadOnly = !chk_Export_Active.Checked;
            cbo_Export_Mode.ReadOnly = !chk_Export_Active.Checked;
            cbo_Export_Type.ReadOnly = !chk_Export_Active.Checked;
            chk_Export_Horodatage.ReadOnly = !chk_Export_Active.Checked;
            chk_Change_Nom.ReadOnly = !chk_Export_Active.Checked;
            // Days to keep is editable only when export is active and timestamping is checked. The
            // button that launches automatic export is shown only while export is active.
            txt_Export_Nb_jours.ReadOnly = !chk_Export_Active.Checked || !chk_Export_Horodatage.Checked;
            btn_ts_Action_Export_Auto.Visible = chk_Export_Active.Checked;
        }

        // Onglet Restriction / Options - Uniquement Alertes
        // Décoche Alertes / Notifications de process si aucune alerte n'est cochée
        private void f_checkAlerteChange()
        {
            // Runs only after load. When none of the five detailed alert boxes is checked, the
            // process-notification parent is unchecked. Checking one of them again does not
            // re-check the parent.
            if (_FormulaireCharge)
            {
                if (chk_Uniq_Alerte_Manuelle.Checked == false && chk_Uniq_Alerte_Marqueur.Checked == false && chk_Uniq_Alerte_Retard.Checked == false && chk_Uniq_Alerte_RisqueRetard.Checked == false && chk_Uniq_Alerte_Utilisateur.Checked == false)
                {
                    chk_Uniq_Alertes_Notification_Process.Checked = false;
                }
            }
        }

        // Selection - Initialiser les restrictions en fonction de l'affichage courant
        private void Selection_Initialiser_Mode_Affichage()
        {
            // The hint labels and both lists are reset first. With no active display mode, the
            // hints therefore stay empty and the lists are empty (Count 0) instead of holding
            // values from a previous mode.
            lbl_Rest_Avant_Affichage.Text = "";
            lbl_Rest_Apres_Affichage.Text = "";
            lbl_Rest_Ressource_Affichage.Text = "";
            _list_Rest_Affichage_Groupe = new ArrayList();
            _list_Rest_Affichage_Ressource = new ArrayList();
            _blnMasquerAPlanifier = false;
            if (_oAffichageActif != null)
            {
                if (_oAffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT)
                {
                    // The active mode's horizon start date, in short date format, fills the %1
                    // placeholder of the localized hint.
                    lbl_Rest_Avant_Affichage.Text = _oLocal.GetText(Asy.Id_Res, "_#1653", "Le mode d'affichage masque déjà les tâches situées avant le %1", _oAffichageActif.DateDebutHorizon.ToShortDateString());
                }
                if (_oAffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES)
                {
                    lbl_Rest_Apres_Affichage.Text = _oLocal.GetText(Asy.Id_Res, "_#1654", "Le mode d'affichage masque déjà les tâches situées après le %1", _oAffichageActif.DateFinHorizon.ToShortDateString());
                }
                // Group codes and resource codes configured for the active display mode.
                // Selection_Positionner_Ressources later hands them to the resource tree as
                // reduced lists.
                _list_Rest_Affichage_Groupe = _oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.GetCodByModeAffichage(_oAffichageActif.Id_Mode_Affichage, ePorteeRessource.GROUPE);
                _list_Rest_Affichage_Ressource = _oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.GetCodByModeAffichage(_oAffichageActif.Id_Mode_Affichage, ePorteeRessource.Ressource);

                // When the main form has a status object, its exclusion setting takes precedence.
                // Otherwise the display mode's own exclusion flag is used.
                if (frmMain.DefInstance.FormStatus is object)
                {
                    // masquer les taches à planifier rattachées à la ressource sélectionnée
                    _blnMasquerAPlanifier = frmMain.DefInstance.FormStatus.AffichageExclusionAPlanifier;
                }
                else
                {
                    _blnMasquerAPlanifier = _oAffichageActif.Exclusion_Taches_A_Planifier;
                }
            }

            // The hint appears when either list is non-empty, that is, when the tree will be
            // limited by the display mode.
            if (_list_Rest_Affichage_Groupe.Count > 0 | _list_Rest_Affichage_Ressource.Count > 0)
            {
                lbl_Rest_Ressource_Affichage.Text = _oLocal.GetText(Asy.Id_Res, "_#1655", "La liste proposée est déjà restreinte par le mode d'affichage courant.");
            }
        }

        // Selection - Recuperer les restrictions temporelles
        private void Selection_Enregistrer_Restrictions(claXMLListeParamTacheRestriction p_oRestriction)
        {
            // With a forced data zone, the restriction object is left exactly as it was received.
            if (_ZoneDonnee_Forcee is object)
            {
                return;
            }

            // Encoding: a date choice stores the date with type 1 and count 0. A period choice
            // stores DateTime.MinValue with the unit combo's value and the typed count, so a count
            // of 3 with a unit valued 2 gives MinValue, 2, 3. A disabled restriction stores
            // MinValue, 1, 0.
            p_oRestriction.Flag_Active_Filtre_Temporel_Avant = chk_Rest_Avant.Checked;
            if (chk_Rest_Avant.Checked)
            {
                if (rad_Rest_Avant_Date.Checked)
                {
                    p_oRestriction.Date_Filtre_Temporel_Avant = dat_Rest_Avant.BoxDate;
                    p_oRestriction.Type_Periode_Avant = 1;
                    p_oRestriction.Nb_Periode_Avant = 0;
                }
                else
                {
                    p_oRestriction.Date_Filtre_Temporel_Avant = DateTime.MinValue;
                    // The unit comes from the selected item's value through f_getIndiceSelection,
                    // so it becomes 0 when no unit is selected.
                    p_oRestriction.Type_Periode_Avant = (short)f_getIndiceSelection(cbo_Rest_Avant_Periode);
                    p_oRestriction.Nb_Periode_Avant = txt_Rest_Avant_Periode.GetIntegerValue();
                }
            }
            else
            {
                p_oRestriction.Date_Filtre_Temporel_Avant = DateTime.MinValue;
                p_oRestriction.Type_Periode_Avant = 1;
                p_oRestriction.Nb_Periode_Avant = 0;
            }

            // Same encoding as the "before" restriction, using the "after" controls and fields.
            p_oRestriction.Flag_Active_Filtre_Temporel_Apres = chk_Rest_Apres.Checked;
            if (chk_Rest_Apres.Checked)
            {
                if (rad_Rest_Apres_Date.Checked)
                {
                    p_oRestriction.Date_Filtre_Temporel_Apres = dat_Rest_Apres.BoxDate;
                    p_oRestriction.Type_Periode_Apres = 1;
                    p_oRestriction.Nb_Periode_Apres = 0;
                }
                else
                {
                    p_oRestriction.Date_Filtre_Temporel_Apres = DateTime.MinValue;
                    p_oRestriction.Type_Periode_Apres = (short)f_getIndiceSelection(cbo_Rest_Apres_Periode);
                    p_oRestriction.Nb_Periode_Apres = txt_Rest_Apres_Periode.GetIntegerValue();
                }
            }
            else
            {
                p_oRestriction.Date_Filtre_Temporel_Apres = DateTime.MinValue;
                p_oRestriction.Type_Periode_Apres = 1;
                p_oRestriction.Nb_Periode_Apres = 0;
            }
        }

        // Parametrage - Recupere l'indice d'une sélection dans une combo
        private int f_getIndiceSelection(ComboBox p_Cbo)
        {
            // Returns the selected cboItem's value as an int, or 0 when nothing is selected. A
            // caller therefore cannot tell "no selection" from an item whose value is 0.
            int retour = 0;
            if (p_Cbo.SelectedIndex != -1)
            {
                retour = (int)((cboItem)p_Cbo.Items[p_Cbo.SelectedIndex]).Valeur;
            }
            return retour;
        }

        // Parametrage - Positionne la sélection d'une combo sur l'élément de valeur donnée
        private void f_setIndiceSelection(VSComboBox p_Cbo, object p_Valeur)
        {
            // Selects the first item whose value Equals p_Valeur. Boxed values must be of the same
            // type to match, for example a boxed short does not equal a boxed int. When nothing
            // matches, the current selection is left unchanged.
            int c;
            var loopTo = p_Cbo.Items.Count - 1;
            for (c = 0; c <= loopTo; c++)
            {
                if (((cboItem)p_Cbo.Items[c]).Valeur.Equals(p_Valeur))
                {
                    p_Cbo.SelectedIndex = c;
                    return;
                }
            }
        }

        // Selection - Renseigner les restrictions temporelles
        private void Selection_Positionner_Restrictions_Temporelles(claXMLListeParamTacheRestriction p_oRestriction)
        {
            // With a forced data zone, both time restrictions are unchecked whatever the saved
            // settings say.
            if (_ZoneDonnee_Forcee is null)
            {
                chk_Rest_Avant.Checked = p_oRestriction.Flag_Active_Filtre_Temporel_Avant;
                chk_Rest_Apres.Checked = p_oRestriction.Flag_Active_Filtre_Temporel_Apres;
            }
            else
            {
                chk_Rest_Avant.Checked = false;
                chk_Rest_Apres.Checked = false;
            }

            if (chk_Rest_Avant.Checked)
            {
                // DateTime.MinValue marks period mode, as written by
                // Selection_Enregistrer_Restrictions. The date is cleared, the period radio
                // selected, the count restored, and the unit combo set to the item whose value
                // equals the saved type.
                if (p_oRestriction.Date_Filtre_Temporel_Avant == DateTime.MinValue)
                {
                    rad_Rest_Avant_Date.Checked = false;
                    dat_Rest_Avant.SetNullDate();
                    rad_Rest_Avant_Periode.Checked = true;
                    txt_Rest_Avant_Periode.SetValue(p_oRestriction.Nb_Periode_Avant);
                    // If an item cannot be cast, the catch falls back to the first unit. If no
                    // item matches, the combo keeps its previous selection.
                    try
                    {
                        var loopTo = cbo_Rest_Avant_Periode.Items.Count - 1;
                        for (int i = 0; i <= loopTo; i++)
                        {
                            if ((int)((cboItem)cbo_Rest_Avant_Periode.Items[i]).Valeur == p_oRestriction.Type_Periode_Avant)
                            {
                                cbo_Rest_Avant_Periode.SelectedItem = cbo_Rest_Avant_Periode.Items[i];
                                break;
                            }
                        }
                    }
                    catch
                    {
                        cbo_Rest_Avant_Periode.SelectedIndex = 0;
                    }
                }
                else
                {
                    // A real date selects date mode and resets the period count to 0 and the unit
                    // to the first item.
                    rad_Rest_Avant_Date.Checked = true;
                    dat_Rest_Avant.BoxDate = p_oRestriction.Date_Filtre_Temporel_Avant;
                    rad_Rest_Avant_Periode.Checked = false;
                    txt_Rest_Avant_Periode.SetValue(0);
                    cbo_Rest_Avant_Periode.SelectedIndex = 0;
                }
            }
            else
            {
                // A disabled restriction defaults to date mode with an empty date and zeroed
                // period fields, so enabling it later starts from blank inputs.
                rad_Rest_Avant_Date.Checked = true;
                dat_Rest_Avant.SetNullDate();
                rad_Rest_Avant_Periode.Checked = false;
                txt_Rest_Avant_Periode.SetValue(0);
                cbo_Rest_Avant_Periode.SelectedIndex = 0;
            }

            // Same restore logic as the "before" restriction, applied to the "after" controls.
            if (chk_Rest_Apres.Checked)
            {
                if (p_oRestriction.Date_Filtre_Temporel_Apres == DateTime.MinValue)
                {
                    rad_Rest_Apres_Date.Checked = false;
                    dat_Rest_Apres.SetNullDate();
                    rad_Rest_Apres_Periode.Checked = true;
                    txt_Rest_Apres_Periode.SetValue(p_oRestriction.Nb_Periode_Apres);
                    try
                    {
                        var loopTo1 = cbo_Rest_Apres_Periode.Items.Count - 1;
                        for (int i = 0; i <= loopTo1; i++)
                        {
                            if ((int)((cboItem)cbo_Rest_Apres_Periode.Items[i]).Valeur == p_oRestriction.Type_Periode_Apres)
                            {
                                cbo_Rest_Apres_Periode.SelectedItem = cbo_Rest_Apres_Periode.Items[i];
                                break;
                            }
                        }
                    }
                    catch
                    {
                        cbo_Rest_Apres_Periode.SelectedIndex = 0;
                    }
                }
                else
                {
                    rad_Rest_Apres_Date.Checked = true;
                    dat_Rest_Apres.BoxDate = p_oRestriction.Date_Filtre_Temporel_Apres;
                    rad_Rest_Apres_Periode.Checked = false;
                    txt_Rest_Apres_Periode.SetValue(0);
                    cbo_Rest_Apres_Periode.SelectedIndex = 0;
                }
            }
            else
            {
                rad_Rest_Apres_Date.Checked = true;
                dat_Rest_Apres.SetNullDate();
                rad_Rest_Apres_Periode.Checked = false;
                txt_Rest_Apres_Periode.BoxText = "0";
                cbo_Rest_Apres_Periode.SelectedIndex = 0;
            }
        }

        // Selection - Recuperer les restrictions ressources
        private void Selection_Enregistrer_Ressources(System.Collections.Generic.List<string> p_Liste_Ressources)
        {
            // Nothing is added when a data zone is forced. Otherwise the tree's selected resources
            // are appended only when the resource restriction is checked. The list is appended to,
            // not cleared first.
            if (_ZoneDonnee_Forcee is object)
            {
                return;
            }

            if (chk_Rest_Ressource.Checked)
            {
                foreach (string Ressource in tvw_Ressources.Ressource_SelectedList)
                    p_Liste_Ressources.Add(Ressource);
            }
        }

        // Selection - Renseigner les restrictions ressources
        private void Selection_Positionner_Ressources(System.Collections.Generic.List<string> p_Liste_Ressources)
        {
            // Both selections are cleared first, so the tree shows only what this call selects.
            tvw_Ressources.Groupe_SelectedList.Clear();
            tvw_Ressources.Ressource_SelectedList.Clear();

            if (_ZoneDonnee_Forcee is object)
            {
                // The type is compared case-insensitively. For a forced group, every current
                // resource row whose group code equals _Code_Force becomes selected.
                if (Operators.CompareString(_ZoneDonnee_Forcee.TypeDonnee, "GROUPE_RESSOURCE", true) == 0)
                {
                    string custFilter = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(_Code_Force, true);
                    var CollResult = (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(custFilter, "", DataViewRowState.CurrentRows);
                    foreach (dsRessource0.RESSOURCERow RessourceRow in CollResult)
                        tvw_Ressources.Ressource_SelectedList.Add(RessourceRow.COD_RESSOURCE);
                }
                else if (Operators.CompareString(_ZoneDonnee_Forcee.TypeDonnee, "RESSOURCE", true) == 0)
                {
                    tvw_Ressources.Ressource_SelectedList.Add(_Code_Force);
                }
            }
            else
            {
                // Without a forced zone, the saved resource codes are restored as the selection.
                foreach (string Ressource in p_Liste_Ressources)
                    tvw_Ressources.Ressource_SelectedList.Add(Ressource);
            }

            // When the display mode limits groups or resources, those lists are given to the tree
            // before it is loaded.
            if (_list_Rest_Affichage_Groupe.Count > 0 | _list_Rest_Affichage_Ressource.Count > 0)
            {
                tvw_Ressources.Groupe_ReducedList = _list_Rest_Affichage_Groupe;
                tvw_Ressources.Ressource_ReducedList = _list_Rest_Affichage_Ressource;
                tvw_Ressources.Charger(true, true);
            }
            else
            {
                tvw_Ressources.Charger(true, false);
            }

            // The resource restriction ends up checked exactly when at least one resource is
            // selected. A forced group with no member resources therefore leaves it unchecked.
            chk_Rest_Ressource.Checked = tvw_Ressources.Ressource_SelectedList.Count > 0;
        }

        // Selection - Recuperer les options Agencer
        private void Selection_Enregistrer_Options(claXMLListeParamTacheOptions p_oOPtions)
        {
            // Top-level flags are copied directly. Detailed alert flags are stored only when their
            // parent boxes are checked and are otherwise written as false, so a saved object never
            // holds detail flags under a cleared parent.
            p_oOPtions.Inclure_Non_Planifie = chk_Inclure_NonPlanifie.Checked;
            p_oOPtions.Inclure_Termine = chk_Inclure_Termine.Checked;
            p_oOPtions.Uniq_Verrouille = chk_Uniq_Verrouille.Checked;
            p_oOPtions.Uniq_Alerte = chk_Uniq_Alerte.Checked;

            if (p_oOPtions.Uniq_Alerte)
            {
                // The three family flags are written only in this branch. When Uniq_Alerte is
                // false, they keep whatever values the object already held.
                p_oOPtions.Uniq_Alertes_Notification_Process = chk_Uniq_Alertes_Notification_Process.Checked;
                p_oOPtions.Uniq_Alertes_Erreurs_Incoherence = chk_Uniq_Alertes_Erreurs_Incoherence.Checked;
                p_oOPtions.Uniq_Alertes_Notification_Incoherence = chk_Uniq_Alertes_Notification_Incoherence.Checked;

                if (chk_Uniq_Alertes_Notification_Process.Checked)
                {
                    p_oOPtions.Uniq_Alerte_Marqueur = chk_Uniq_Alerte_Marqueur.Checked;
                    p_oOPtions.Uniq_Alerte_Utilisateur = chk_Uniq_Alerte_Utilisateur.Checked;
                    p_oOPtions.Uniq_Alerte_Manuelle = chk_Uniq_Alerte_Manuelle.Checked;
                    p_oOPtions.Uniq_Alerte_Retard = chk_Uniq_Alerte_Retard.Checked;
                    p_oOPtions.Uniq_Alerte_Risque_Retard = chk_Uniq_Alerte_RisqueRetard.Checked;
                    p_oOPtions.Uniq_Alerte_Trop_Tot = chk_Uniq_Alerte_Utilisateur.Checked;
                }
                else
                {
                    p_oOPtions.Uniq_Alerte_Marqueur = false;
                    p_oOPtions.Uniq_Alerte_Utilisateur = false;
                    p_oOPtions.Uniq_Alerte_Manuelle = false;
                    p_oOPtions.Uniq_Alerte_Retard = false;
                    p_oOPtions.Uniq_Alerte_Risque_Retard = false;
                    p_oOPtions.Uniq_Alerte_Trop_Tot = false;
                }
            }
            else
            {
                p_oOPtions.Uniq_Alerte_Marqueur = false;
                p_oOPtions.Uniq_Alerte_Utilisateur = false;
                p_oOPtions.Uniq_Alerte_Manuelle = false;
                p_oOPtions.Uniq_Alerte_Retard = false;
                p_oOPtions.Uniq_Alerte_Risque_Retard = false;
                p_oOPtions.Uniq_Alerte_Trop_Tot = false;
            }

            // These three flags are independent of the alert family and are always saved.
            p_oOPtions.Uniq_Import = chk_Uniq_Import.Checked;
            p_oOPtions.Uniq_AControler = chk_Uniq_AControler.Checked;
            p_oOPtions.Uniq_Tache_Commencant_Periode = chk_Uniq_Debut_Tache.Checked;
        }

        // Selection - Renseigner les options Agencer
        private void Selection_Positionner_Options(claXMLListeParamTacheOptions p_oOPtions)
        {
            // For a service planning, these values are overridden before the controls are filled.
            // Finished tasks are always included, and the delay, risk, too-early and user alerts
            // are switched off.
            if (_oPlanning.Type_Planning == eTypePlanning.Service)
            {
                p_oOPtions.Uniq_Alerte_Retard = false;
                p_oOPtions.Uniq_Alerte_Risque_Retard = false;
                p_oOPtions.Uniq_Alerte_Trop_Tot = false;
                p_oOPtions.Uniq_Alerte_Utilisateur = false;
                p_oOPtions.Inclure_Termine = true;
            }


            // A forced data zone includes both unplanned and finished tasks and turns off the lock
            // and alert filters. The family boxes are not touched here, but they are cleared below
            // because the parent box is now unchecked.
            if (_ZoneDonnee_Forcee is null)
            {
                chk_Inclure_NonPlanifie.Checked = p_oOPtions.Inclure_Non_Planifie;
                chk_Inclure_Termine.Checked = p_oOPtions.Inclure_Termine;
                chk_Uniq_Verrouille.Checked = p_oOPtions.Uniq_Verrouille;
                chk_Uniq_Alerte.Checked = p_oOPtions.Uniq_Alerte;
                chk_Uniq_Alertes_Notification_Incoherence.Checked = p_oOPtions.Uniq_Alertes_Notification_Incoherence;
                chk_Uniq_Alertes_Erreurs_Incoherence.Checked = p_oOPtions.Uniq_Alertes_Erreurs_Incoherence;
                chk_Uniq_Alertes_Notification_Process.Checked = p_oOPtions.Uniq_Alertes_Notification_Process;
            }
            else
            {
                chk_Inclure_NonPlanifie.Checked = true;
                chk_Inclure_Termine.Checked = true;
                chk_Uniq_Verrouille.Checked = false;
                chk_Uniq_Alerte.Checked = false;
            }

            // Detailed alerts are restored only when both the parent and process notifications are
            // checked; otherwise they are all cleared.
            if (chk_Uniq_Alerte.Checked)
            {
                if (chk_Uniq_Alertes_Notification_Process.Checked)
                {
                    chk_Uniq_Alerte_Marqueur.Checked = p_oOPtions.Uniq_Alerte_Marqueur;
                    chk_Uniq_Alerte_Utilisateur.Checked = p_oOPtions.Uniq_Alerte_Utilisateur;
                    chk_Uniq_Alerte_Manuelle.Checked = p_oOPtions.Uniq_Alerte_Manuelle;
                    chk_Uniq_Alerte_Retard.Checked = p_oOPtions.Uniq_Alerte_Retard;
                    chk_Uniq_Alerte_RisqueRetard.Checked = p_oOPtions.Uniq_Alerte_Risque_Retard;
                    chk_Uniq_Alerte_Utilisateur.Checked = p_oOPtions.Uniq_Alerte_Trop_Tot;
                }
                else
                {
                    chk_Uniq_Alerte_Marqueur.Checked = false;
                    chk_Uniq_Alerte_Utilisateur.Checked = false;
                    chk_Uniq_Alerte_Manuelle.Checked = false;
                    chk_Uniq_Alerte_Retard.Checked = false;
                    chk_Uniq_Alerte_RisqueRetard.Checked = false;
                    chk_Uniq_Alerte_Utilisateur.Checked = false;
                }
            }
            else
            {
                chk_Uniq_Alerte_Marqueur.Checked = false;
                chk_Uniq_Alerte_Utilisateur.Checked = false;
                chk_Uniq_Alerte_Manuelle.Checked = false;
                chk_Uniq_Alerte_Retard.Checked = false;
                chk_Uniq_Alerte_RisqueRetard.Checked = false;
                chk_Uniq_Alerte_Utilisateur.Checked = false;

                // Booleens de la famille du bouton radio Alertes
                chk_Uniq_Alertes_Notification_Process.Checked = false;
                chk_Uniq_Alertes_Erreurs_Incoherence.Checked = false;
                chk_Uniq_Alertes_Notification_Incoherence.Checked = false;
            }

            // The import, to-check and start-in-period flags are restored even when a data zone is
            // forced.
            chk_Uniq_Import.Checked = p_oOPtions.Uniq_Import;
            chk_Uniq_AControler.Checked = p_oOPtions.Uniq_AControler;
            chk_Uniq_Debut_Tache.Checked = p_oOPtions.Uniq_Tache_Commencant_Periode;
        }

        // Selection - Recuperer les filtres
        private void Selection_Enregistrer_Filtres(System.Collections.Generic.List<claXMLListeParamFiltre> p_Tableau_Filtres)
        {
            // Scans the ten filter slots. A slot counts only when its Tag holds a field name,
            // which Selection_Positionner_Filtres clears before refilling.
            for (int i = 0; i <= 9; i++)
            {
                if (!string.IsNullOrEmpty((string)_tab_txt_Filtre[i].Tag))
                {
                    string fieldName = (string)_tab_txt_Filtre[i].Tag;
                    string filterText = _tab_txt_Filtre[i].BoxText;
                    // This concerns the filter on the forced column. If that field was already a
                    // saved filter, it is kept with empty text so the slot survives. Otherwise it
                    // is dropped, so the forced value is not saved as a user filter.
                    if (_ZoneDonnee_Forcee is object && Operators.CompareString(fieldName, _ZoneDonnee_Forcee.ColonneDonnee, true) == 0)
                    {
                        if (_Flag_ZoneDonnee_Existait_En_Filtre)
                        {
                            filterText = string.Empty;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    claXMLListeParamFiltre oXMLFiltre = new claXMLListeParamFiltre();
                    oXMLFiltre.FieldName = fieldName;
                    oXMLFiltre.FilterText = filterText;

                    p_Tableau_Filtres.Add(oXMLFiltre);
                }
            }
        }

        // Selection - Renseigner les filtres
        private void Selection_Positionner_Filtres(System.Collections.Generic.List<claXMLListeParamFiltre> p_Tableau_Filtres)
        {
            // All ten slots are reset first: tag, label and text are cleared, the left button is
            // shown and the right button hidden.
            for (int i = 0; i <= 9; i++)
            {
                _tab_txt_Filtre[i].Tag = "";
                _tab_txt_Filtre[i].LabelText = "";
                _tab_txt_Filtre[i].BoxText = "";
                _tab_txt_Filtre[i].LbtnVisible = true;
                _tab_txt_Filtre[i].RbtnVisible = false;
            }

            // With a forced zone, a non-resource type first fills a slot with the forced column.
            // Saved filters are then reloaded with empty text. A saved filter on the forced column
            // is not reloaded; it only sets _Flag_ZoneDonnee_Existait_En_Filtre, which is read
            // when saving.
            if (_ZoneDonnee_Forcee is object)
            {
                if (!(Operators.CompareString(_ZoneDonnee_Forcee.TypeDonnee, "GROUPE_RESSOURCE", true) == 0 || Operators.CompareString(_ZoneDonnee_Forcee.TypeDonnee, "RESSOURCE", true) == 0))
                {
                    Filtres_Remplir_ZoneDonnee_Forcee();
                }

                foreach (claXMLListeParamFiltre XMLFiltre in p_Tableau_Filtres)
                {
                    if (Operators.CompareString(XMLFiltre.FieldName, _ZoneDonnee_Forcee.ColonneDonnee, true) == 0)
                    {
                        _Flag_ZoneDonnee_Existait_En_Filtre = true;
                    }
                    else
                    {
                        Filtres_Remplir_Slot(XMLFiltre.FieldName, string.Empty);
                    }
                }
            }
            else
            {
                // Without a forced zone, the saved filters fill the slots in list order, each with
                // its saved text.
                foreach (claXMLListeParamFiltre XMLFiltre in p_Tableau_Filtres)
                {
                    Filtres_Remplir_Slot(XMLFiltre.FieldName, XMLFiltre.FilterText);
                }
            }
        }

        // Selection - Renseigner l'export automatique
        public void Selection_Positionner_Export(claXMLListeParamExportAutomatique p_ExportAutomatique)
        {
            // Mode is assigned through SelectedValue and then again by matching item values in
            // f_setIndiceSelection.
            chk_Export_Active.Checked = p_ExportAutomatique.Activer;
            cbo_Export_Mode.SelectedValue = p_ExportAutomatique.Mode;
            f_setIndiceSelection(cbo_Export_Mode, p_ExportAutomatique.Mode);
            f_setIndiceSelection(cbo_Export_Type, p_ExportAutomatique.Type);
            txt_Export_Nb_jours.Value = p_ExportAutomatique.Nb_Jour_Conserver;
            chk_Export_Horodatage.Checked = p_ExportAutomatique.Horodage;
            // An empty stored name, or one equal to the list name ignoring case, counts as the
            // default. For a list named "Retards" with "retards" stored, name change is unchecked
            // and the field shows "Retards".
            if (string.IsNullOrEmpty(p_ExportAutomatique.Nom_Fichier) || Operators.CompareString(p_ExportAutomatique.Nom_Fichier, txt_Nom_liste.Text, true) == 0)
            {
                chk_Change_Nom.Checked = false;
                txt_Export_NomFichier.Value = txt_Nom_liste.Text;
            }
            else
            {
                chk_Change_Nom.Checked = true;
                txt_Export_NomFichier.Value = p_ExportAutomatique.Nom_Fichier;
            }
            txt_Export_Repertoire.Value = p_ExportAutomatique.Repertoire;
            // Only the timestamp state is used here. Options_Agencer_Export also takes into
            // account whether export is active.
            txt_Export_Nb_jours.ReadOnly = !chk_Export_Horodatage.Checked;
        }
    }
}
