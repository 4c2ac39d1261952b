/*
 * Part of the display-mode detail form: it copies the form's controls into the display-mode row
 * being edited and saves that row's resource scope. It also tells whether the controls differ from
 * the row, recomputes zoom coefficients from the five zoom trackbars, and handles a few control
 * events. ModeAffichage_Modifier_Row writes _RowModif first and then calls the resource, task-tab
 * and user refresh steps in a fixed order. ModeAffichage_Row_Modifie reads the same controls
 * against the same row, so a field added to one of the two should be added to the other. _tabCoeff
 * is filled by f_Calcul_Coefficient and read back when the row is saved.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailModeAffichage : frmDetailRoot
    {
        /// <summary>
        /// Writes every control value into _RowModif and then propagates the change. Combo indexes
        /// are stored shifted or tested against 0, and layer and marker settings are clipped to the
        /// current number of lines per task.
        /// </summary>
        private void ModeAffichage_Modifier_Row()
        {
            short i = default(short);
            int lNumLayer = 0;

            // Mise a jour de la row en cours.
            lNumLayer = 0;
            {
                // withBlock is a ref alias of _RowModif, so each assignment lands on the form's
                // row; the later lines that name _RowModif directly write to the same row.
                ref var withBlock = ref _RowModif;
                withBlock.LIB_MODE_AFFICHAGE = txt_Lib.BoxText;
                withBlock.ZONE_GROUPEMENT = Conversions.ToString(cbo_Donnee_Groupement.SelectedValue);
                withBlock.ZONE_GROUPEMENT_AFFICHAGE = Conversions.ToString(cbo_Zone_Groupement_Affichage.SelectedValue);
                withBlock.ZONE_GROUPEMENT_TRI = Conversions.ToString(cbo_Zone_Groupement_Tri.SelectedValue);
                // Index 0 of the ascending combo stores false and any other index stores true; the
                // projection flag below follows the same rule.
                withBlock.FLAG_TRI_ASC_GROUPEMENT = cbo_Zone_Groupement_Asc.SelectedIndex != 0;
                withBlock.ZONE_PROJECTION = Conversions.ToString(cbo_Donnee_Projection.SelectedValue);
                withBlock.ZONE_PROJECTION_AFFICHAGE = Conversions.ToString(cbo_Zone_Projection_Affichage.SelectedValue);
                withBlock.ZONE_PROJECTION_TRI = Conversions.ToString(cbo_Zone_Projection_Tri.SelectedValue);
                withBlock.FLAG_TRI_ASC_PROJECTION = cbo_Zone_Projection_Asc.SelectedIndex != 0;
                // The time scale is stored 1-based: combo index 0 is saved as 1, index 2 as 3.
                withBlock.NUM_ECHELLE_TEMPS =  Conversions.ToShort(cbo_Echelle_Temps.SelectedIndex + 1); ;
                withBlock.FLAG_AFFICHE_GRILLE = chk_Affiche_Grille.Checked;
                withBlock.FLAG_ECHELLE_TEMPS_CONDENSEE = chk_Echelle_Temps_Condensee.Checked;
                // The up-down control holds a decimal, so it is rounded before it is narrowed to
                // short.
                withBlock.NB_LIGNE_PAR_TACHE = Conversions.ToShort(Math.Round(upd_Nb_Ligne_Par_Tache.Value));
                // With no colour data selected, the sentinel string "-1" is stored instead of a
                // converted null.
                withBlock.ZONE_COULEUR_TACHE = cbo_Donnee_Couleur_Tache.SelectedValue is null ? "-1" : Conversions.ToString(cbo_Donnee_Couleur_Tache.SelectedValue);
                withBlock.FLAG_ACTIVE_COULEUR_DEGRADEE = rad_Couleur_Degrade.Checked;

                // The text-size combo index is a position in _tab_Taille_Texte, and the stored
                // size is the table value at that position, not the index itself.
                withBlock.TAILLE_TEXTE = (short)_tab_Taille_Texte[cbo_Taille_Texte.SelectedIndex];
                // Walks the five layers. Only layers up to the line count are filled from the
                // form; the rest are blanked. For example, with 3 lines per task, layers 1 to 3
                // take their three zones from rows 0 to 2 of _tab_key_zone_Layer, and layers 4 and
                // 5 get empty zones, no imposed colour and an empty colour.
                for (i = 0; (int)i <= 4; i++)
                {
                    lNumLayer = i + 1;
                    if (lNumLayer <= upd_Nb_Ligne_Par_Tache.Value)
                    {
                        withBlock.set_ZONE_LAYER(lNumLayer, 1, _tab_key_zone_Layer[i, 0]);
                        withBlock.set_ZONE_LAYER(lNumLayer, 2, _tab_key_zone_Layer[i, 1]);
                        withBlock.set_ZONE_LAYER(lNumLayer, 3, _tab_key_zone_Layer[i, 2]);
                        withBlock.set_IMPOSE_COULEUR_LAYER(lNumLayer, _tab_chk_Couleur_Layer[i].Checked);
                        // A layer colour is kept only when its checkbox imposes one; otherwise an
                        // empty string is stored even if the combo has a value.
                        if (_tab_chk_Couleur_Layer[i].Checked)
                        {
                            withBlock.set_ZONE_COULEUR_LAYER(lNumLayer, Conversions.ToString(_tab_cbo_Couleur_Layer[i].SelectedValue));
                        }
                        else
                        {
                            withBlock.set_ZONE_COULEUR_LAYER(lNumLayer, "");
                        }
                    }
                    else
                    {
                        withBlock.set_ZONE_LAYER(lNumLayer, 1, "");
                        withBlock.set_ZONE_LAYER(lNumLayer, 2, "");
                        withBlock.set_ZONE_LAYER(lNumLayer, 3, "");
                        withBlock.set_IMPOSE_COULEUR_LAYER(lNumLayer, false);
                        withBlock.set_ZONE_COULEUR_LAYER(lNumLayer, "");
                    }
                }
                withBlock.FLAG_AFFICHE_ALERTE = chk_Affiche_Alerte.Checked;
                withBlock.FLAG_AFFICHE_JAUGE = chk_Affiche_Jauge.Checked;
                withBlock.FLAG_AFFICHE_VERROU = chk_Affiche_Verrou.Checked;
                withBlock.FLAG_AFFICHE_LIENS_DIRECTS_SEULEMENT = chk_Affiche_liens_directs.Checked;
                withBlock.FLAG_ACTIVE_COLORATION_LIEN = chk_Affiche_Coloration_Lien.Checked;
                withBlock.NUM_LIGNE_PRINCIPALE = Conversions.ToShort(Math.Round(upd_Num_Ligne_Principale.Value));
                withBlock.ZOOM_AFFICHAGE =  Conversions.ToShort(txt_Zoom_Global.Valeur);
                withBlock.FLAG_AFFICHE_LAYER_REGLAGE = chk_Affiche_Layer_Reglage.Checked;
                if (chk_Affiche_Alerte.Checked)
                {
                    withBlock.NUM_LIGNE_ALERTE = Conversions.ToShort(Math.Round(Math.Min(upd_Num_Ligne_Alerte.Value, upd_Nb_Ligne_Par_Tache.Value)));
                }
                else
                {
                    withBlock.NUM_LIGNE_ALERTE = Conversions.ToShort(1);
                }

                // Marqueurs
                for (int iMarqueur = 0, loopTo = 9; iMarqueur <= loopTo; iMarqueur++)
                    withBlock.set_AFFICHE_MARQUEUR((short)(iMarqueur + 1), false);
                // An empty filter, sorted by NUM_MARQUEUR, returns all current marker
                // configuration rows in marker-number order.
                foreach (dsConfigMarqueur0.CONFIG_MARQUEURRow rowMarqueur in _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows))
                {
                    if (rowMarqueur.RowState != DataRowState.Deleted)
                    {
                        // On ne prend pas en compte les  marqueurs ref si "Jauge de pourcentage" ou "Barré de progression" 
                        if (rowMarqueur.NUM_MARQUEUR < 6 || (rowMarqueur.NUM_MARQUEUR - 5) <= upd_Nb_Ligne_Par_Tache.Value)
                        {
                            // The visibility checkbox array is 0-based, so marker number n reads
                            // checkbox n - 1.
                            withBlock.set_AFFICHE_MARQUEUR(rowMarqueur.NUM_MARQUEUR, _tab_chk_VisuMarqueur[rowMarqueur.NUM_MARQUEUR - 1].Checked);
                        }
                    }
                }
                _RowModif.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT = chk_Rest_Avant.Checked;
                _RowModif.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES = chk_Rest_Apres.Checked;
                // The three radio buttons map onto two flags. Button 1 gives no exclusion and
                // show; button 2 gives exclusion and show; any other state gives exclusion and no
                // show. ModeAffichage_Row_Modifie tests the same three combinations.
                if (rdo_A_planifier_1.Checked)
                {
                    _RowModif.FLAG_ACTIVE_EXCLUSION_A_PLANIFIER = false;
                    _RowModif.FLAG_AFFICHE_A_PLANIFIER = true;
                }
                else if (rdo_A_planifier_2.Checked)
                {
                    _RowModif.FLAG_ACTIVE_EXCLUSION_A_PLANIFIER = true;
                    _RowModif.FLAG_AFFICHE_A_PLANIFIER = true;
                }
                else
                {
                    _RowModif.FLAG_ACTIVE_EXCLUSION_A_PLANIFIER = true;
                    _RowModif.FLAG_AFFICHE_A_PLANIFIER = false;
                }
                // The "before" filter stores either a fixed date or a period count and type. In
                // date mode the period resets to 0 and type 1. In period mode the date is nulled,
                // the text is parsed with Convert.ToInt32, which throws on non-integer text, and
                // the type is stored 1-based. A disabled filter resets all three values.
                if (chk_Rest_Avant.Checked)
                {
                    if (rad_Rest_Avant_Date.Checked)
                    {
                        _RowModif.DATE_FILTRE_TEMPOREL_AVANT = dat_Rest_Avant.BoxDate;
                        _RowModif.NB_PERIODE_AVANT = (short)0L;
                        _RowModif.TYPE_PERIODE_AVANT = (short)1L;
                    }
                    else
                    {
                        _RowModif.SetDATE_FILTRE_TEMPOREL_AVANTNull();
                        _RowModif.NB_PERIODE_AVANT = (short)Convert.ToInt32(txt_Rest_Avant_Periode.BoxText);
                        _RowModif.TYPE_PERIODE_AVANT = (short)(cbo_Rest_Avant_Periode.SelectedIndex + 1);
                    }
                }
                else
                {
                    _RowModif.SetDATE_FILTRE_TEMPOREL_AVANTNull();
                    _RowModif.NB_PERIODE_AVANT = (short)0L;
                    _RowModif.TYPE_PERIODE_AVANT = (short)1L;
                }
                // The "after" filter follows the same rules as the "before" filter above.
                if (chk_Rest_Apres.Checked)
                {
                    if (rad_Rest_Apres_Date.Checked)
                    {
                        _RowModif.DATE_FILTRE_TEMPOREL_APRES = dat_Rest_Apres.BoxDate;
                        _RowModif.NB_PERIODE_APRES = (short)0L;
                        _RowModif.TYPE_PERIODE_APRES = (short)1L;
                    }
                    else
                    {
                        _RowModif.SetDATE_FILTRE_TEMPOREL_APRESNull();
                        _RowModif.NB_PERIODE_APRES = (short)Convert.ToInt32(txt_Rest_Apres_Periode.BoxText);
                        _RowModif.TYPE_PERIODE_APRES = (short)(cbo_Rest_Apres_Periode.SelectedIndex + 1);
                    }
                }
                else
                {
                    _RowModif.SetDATE_FILTRE_TEMPOREL_APRESNull();
                    _RowModif.NB_PERIODE_APRES = (short)0L;
                    _RowModif.TYPE_PERIODE_APRES = (short)1L;
                }
                // Coefficient 1 is the raw trackbar value. Coefficients 2 to 5 come from
                // _tabCoeff, so they are only as current as the last run of f_Calcul_Coefficient.
                _RowModif.COEFF_ECHELLE_1 = (short)trk_Zoom_1.Value;
                _RowModif.COEFF_ECHELLE_2 = (short)Math.Round(_tabCoeff[2]);
                _RowModif.COEFF_ECHELLE_3 = (short)Math.Round(_tabCoeff[3]);
                _RowModif.COEFF_ECHELLE_4 = (short)Math.Round(_tabCoeff[4]);
                _RowModif.COEFF_ECHELLE_5 = (short)Math.Round(_tabCoeff[5]);

                // The zoom ratios for scales 2 to 5 are stored as raw trackbar values; the derived
                // coefficients are stored above.
                _RowModif.RAPPORT_ZOOM_ECHELLE_2 = (short)trk_Zoom_2.Value;
                _RowModif.RAPPORT_ZOOM_ECHELLE_3 = (short)trk_Zoom_3.Value;
                _RowModif.RAPPORT_ZOOM_ECHELLE_4 = (short)trk_Zoom_4.Value;
                _RowModif.RAPPORT_ZOOM_ECHELLE_5 = (short)trk_Zoom_5.Value;

                // The inactivity colour is read from the back colour of the read-only box and
                // stored as an ARGB integer.
                _RowModif.COULEUR_ZONES_INACTIVITE = txt_Couleur_Inactivite.BoxRoBackColor.ToArgb();
                if (rdo_Couleur_Degrade_Inactivite.Checked)
                {
                    _RowModif.FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE = true;
                }
                else
                {
                    _RowModif.FLAG_COULEUR_ZONES_INACTIVITE_DEGRADEE = false;
                }
            }
            // The resource rows, the task detail tab and the user labels are updated only after
            // the row fields are set. The user refresh reads LIB_MODE_AFFICHAGE, so it must run
            // after the label is written.
            ModeAffichage_Ressource_Modifier();

            // Mise a jour du mode d'affichage de la tache
            Formulaire_Enregistre_Donnees_Onglet_Detai_Tache();

            // Mise à jour du mode d'affichage courant pour chaque utilisateur
            f_Actualise_Mode_Affichage_Utilisateur();
        }
        /// <summary>
        /// Copies the current label of this display mode into SUP_LIB_MOD_AFFICHAGE_DEFAUT for
        /// every user whose default mode ID equals this row's ID. The filter is built by string
        /// concatenation of the numeric ID.
        /// </summary>
        private void f_Actualise_Mode_Affichage_Utilisateur()
        {
            foreach (dsSysUser.SYS_USERRow rowUser in _oPlanning.dsSysUser.SYS_USER.Select(_oPlanning.dsSysUser.SYS_USER.ID_MODE_AFFICHAGE_DEFAUTColumn.ColumnName + " = " + _RowModif.ID_MODE_AFFICHAGE.ToString()))
                rowUser.SUP_LIB_MOD_AFFICHAGE_DEFAUT = _RowModif.LIB_MODE_AFFICHAGE;
        }

        /// <summary>
        /// Reconciles the MODE_AFFICHAGE_RESSOURCE rows with the tree's selection, using the
        /// _..._SelectedList_Origine lists as the state before editing. Only the scope whose option
        /// is checked keeps rows; the other scope's original rows are deleted. When neither option
        /// is checked, all original rows of both scopes are deleted.
        /// </summary>
        private void ModeAffichage_Ressource_Modifier()
        {
            string lGroupe;
            string lRessource;
            if (tvw_Ressource.opt_GroupeRessource.Checked)
            {
                // Groups that were selected originally but are no longer in the tree selection
                // lose their rows.
                foreach (var currentLGroupe in _Groupe_SelectedList_Origine)
                {
                    lGroupe = (string)currentLGroupe;
                    if (!tvw_Ressource.Groupe_SelectedList.Contains(lGroupe))
                        ModeAffichage_Ressource_Row_Delete(ePorteeRessource.GROUPE, lGroupe);
                }
                foreach (var currentLGroupe1 in tvw_Ressource.Groupe_SelectedList)
                {
                    lGroupe = (string)currentLGroupe1;
                    // || binds looser than |, so a group is added when it is new, or when the form
                    // is in Ajout or Duplication mode. In those modes every selected group gets a
                    // row for this ID, even if it was in the original list.
                    if (!_Groupe_SelectedList_Origine.Contains(lGroupe) || _ModeSaisie == eModeSaisie.Duplication | _ModeSaisie == eModeSaisie.Ajout)
                        ModeAffichage_Ressource_Row_Add(ePorteeRessource.GROUPE, lGroupe);
                }
                // In group scope, any original resource-level rows are removed, so only one scope
                // remains stored.
                foreach (var currentLRessource in _Ressource_SelectedList_Origine)
                {
                    lRessource = (string)currentLRessource;
                    ModeAffichage_Ressource_Row_Delete(ePorteeRessource.Ressource, lRessource);
                }
            }
            else if (tvw_Ressource.opt_Ressource.Checked)
            {
                // Resource scope mirrors group scope: removed resources lose their rows, new ones
                // (or all of them in Ajout or Duplication mode) are added, and the original group
                // rows are deleted.
                foreach (var currentLRessource in _Ressource_SelectedList_Origine)
                {
                    lRessource = (string)currentLRessource;
                    if (!tvw_Ressource.Ressource_SelectedList.Contains(lRessource))
                        ModeAffichage_Ressource_Row_Delete(ePorteeRessource.Ressource, lRessource);
                }
                foreach (var currentLRessource1 in tvw_Ressource.Ressource_SelectedList)
                {
                    lRessource = (string)currentLRessource1;
                    if (!_Ressource_SelectedList_Origine.Contains(lRessource) || _ModeSaisie == eModeSaisie.Duplication | _ModeSaisie == eModeSaisie.Ajout)
                        ModeAffichage_Ressource_Row_Add(ePorteeRessource.Ressource, lRessource);
                }
                foreach (var currentLGroupe in _Groupe_SelectedList_Origine)
                {
                    lGroupe = (string)currentLGroupe;
                    ModeAffichage_Ressource_Row_Delete(ePorteeRessource.GROUPE, lGroupe);
                }
            }
            else
            {
                // With neither scope option checked, every original row of both scopes is deleted
                // and nothing is added.
                foreach (var currentLGroupe in _Groupe_SelectedList_Origine)
                {
                    lGroupe = (string)currentLGroupe;
                    ModeAffichage_Ressource_Row_Delete(ePorteeRessource.GROUPE, lGroupe);
                }
                foreach (var currentLRessource in _Ressource_SelectedList_Origine)
                {
                    lRessource = (string)currentLRessource;
                    ModeAffichage_Ressource_Row_Delete(ePorteeRessource.Ressource, lRessource);
                }
            }
        }

        /// <summary>
        /// Builds a resource row keyed by this display mode's ID, the scope and the code through
        /// InitNewRow, then appends it to the table.
        /// </summary>
        private void ModeAffichage_Ressource_Row_Add(ePorteeRessource p_Portee, string p_Code)
        {
            var lRow_Ressource = _oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.InitNewRow(_RowModif.ID_MODE_AFFICHAGE, p_Portee, p_Code);
            _oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.AddMODE_AFFICHAGE_RESSOURCERow(lRow_Ressource);
        }

        /// <summary>
        /// Looks up the row by its three-part key (mode ID, scope as short, code). A missing row is
        /// ignored. DataRow.Delete removes a row added since the last AcceptChanges and marks any
        /// other row Deleted.
        /// </summary>
        private void ModeAffichage_Ressource_Row_Delete(ePorteeRessource p_Portee, string p_Code)
        {
            var lRow_Ressource = _oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.FindByID_MODE_AFFICHAGETYPE_GROUPE_OU_RESSOURCECOD_GROUPE_OU_RESSOURCE(_RowModif.ID_MODE_AFFICHAGE, (short)p_Portee, p_Code);
            if (lRow_Ressource is object)
                lRow_Ressource.Delete();
        }
        /// <summary>
        /// Returns true at the first difference found between the controls and _RowModif. In Ajout
        /// mode only a non-blank label counts as a change. In the other modes fields are checked
        /// roughly in save order, and false is returned when none differs.
        /// </summary>
        private bool ModeAffichage_Row_Modifie()
        {
            int lNumLayer = 0;
            if (_ModeSaisie == eModeSaisie.Ajout)
            {
                if (txt_Lib.BoxText.Trim().Length > 0)
                    return true;
            }
            else
            {
                ref var withBlock = ref _RowModif;
                // vbTextCompare makes the label comparison case-insensitive, so a label that
                // differs only in letter case is not reported as changed.
                if (Strings.StrComp(Conversions.ToString(withBlock.LIB_MODE_AFFICHAGE), txt_Lib.BoxText, Constants.vbTextCompare) != 0)
                    return true;
                if (Conversions.ToString(withBlock.ZONE_GROUPEMENT) != Conversions.ToString(cbo_Donnee_Groupement.SelectedValue))
                    return true;
                if (Conversions.ToString(withBlock.ZONE_GROUPEMENT_AFFICHAGE) != Conversions.ToString(cbo_Zone_Groupement_Affichage.SelectedValue))
                    return true;
                if (Conversions.ToString(withBlock.ZONE_GROUPEMENT_TRI) != Conversions.ToString(cbo_Zone_Groupement_Tri.SelectedValue))
                    return true;
                if (withBlock.FLAG_TRI_ASC_GROUPEMENT != (cbo_Zone_Groupement_Asc.SelectedIndex != 0))
                    return true;
                if (Conversions.ToString(withBlock.ZONE_PROJECTION) != Conversions.ToString(cbo_Donnee_Projection.SelectedValue))
                    return true;
                if (Conversions.ToString(withBlock.ZONE_PROJECTION_AFFICHAGE) != Conversions.ToString(cbo_Zone_Projection_Affichage.SelectedValue))
                    return true;
                if (Conversions.ToString(withBlock.ZONE_PROJECTION_TRI) != Conversions.ToString(cbo_Zone_Projection_Tri.SelectedValue))
                    return true;
                if (withBlock.FLAG_TRI_ASC_PROJECTION != (cbo_Zone_Projection_Asc.SelectedIndex != 0))
                    return true;
                if ((int)withBlock.NUM_ECHELLE_TEMPS != cbo_Echelle_Temps.SelectedIndex + 1)
                    return true;
                if (withBlock.FLAG_AFFICHE_GRILLE != chk_Affiche_Grille.Checked)
                    return true;
                if (withBlock.FLAG_ECHELLE_TEMPS_CONDENSEE != chk_Echelle_Temps_Condensee.Checked)
                    return true;
                if ((int)withBlock.NB_LIGNE_PAR_TACHE != upd_Nb_Ligne_Par_Tache.Value)
                    return true;
                // The stored alert line is compared with the raw up-down value here, and again at
                // the clamped-value check further down when alerts are on.
                if ((int)withBlock.NUM_LIGNE_ALERTE != upd_Num_Ligne_Alerte.Value)
                    return true;
                if (Conversions.ToString(withBlock.ZONE_COULEUR_TACHE) != Conversions.ToString(cbo_Donnee_Couleur_Tache.SelectedValue))
                    return true;
                if (withBlock.FLAG_ACTIVE_COULEUR_DEGRADEE != rad_Couleur_Degrade.Checked)
                    return true;
                // The stored size is compared with the table entry for the selected index,
                // matching how ModeAffichage_Modifier_Row stores it.
                if (withBlock.TAILLE_TEXTE != _tab_Taille_Texte[cbo_Taille_Texte.SelectedIndex])
                    return true;
                // Only layers within the current line count are compared. The colour combo value
                // is checked only when the layer imposes a colour, because an empty colour is
                // stored otherwise.
                for (int iLayer = 0, loopTo = 4; iLayer <= loopTo; iLayer++)
                {
                    lNumLayer = iLayer + 1;
                    if (lNumLayer <= upd_Nb_Ligne_Par_Tache.Value)
                    {
                        if (Strings.StrComp(Conversions.ToString(withBlock.get_ZONE_LAYER(lNumLayer, 1)), _tab_key_zone_Layer[iLayer, 0], Constants.vbTextCompare) != 0)
                            return true;
                        if (Strings.StrComp(Conversions.ToString(withBlock.get_ZONE_LAYER(lNumLayer, 2)), _tab_key_zone_Layer[iLayer, 1], Constants.vbTextCompare) != 0)
                            return true;
                        if (Strings.StrComp(Conversions.ToString(withBlock.get_ZONE_LAYER(lNumLayer, 3)), _tab_key_zone_Layer[iLayer, 2], Constants.vbTextCompare) != 0)
                            return true;
                        if (withBlock.get_IMPOSE_COULEUR_LAYER(lNumLayer) != _tab_chk_Couleur_Layer[iLayer].Checked)
                            return true;
                        if (_tab_chk_Couleur_Layer[iLayer].Checked & Conversions.ToString(withBlock.get_ZONE_COULEUR_LAYER(lNumLayer)) != Conversions.ToString(_tab_cbo_Couleur_Layer[iLayer].SelectedValue))
                            return true;
                    }
                }
                if (withBlock.FLAG_AFFICHE_ALERTE != chk_Affiche_Alerte.Checked)
                    return true;
                if (withBlock.FLAG_AFFICHE_JAUGE != chk_Affiche_Jauge.Checked)
                    return true;
                if (withBlock.FLAG_AFFICHE_VERROU != chk_Affiche_Verrou.Checked)
                    return true;
                if (withBlock.FLAG_AFFICHE_LIENS_DIRECTS_SEULEMENT != chk_Affiche_liens_directs.Checked)
                    return true;
                if (chk_Affiche_Alerte.Checked && (int)withBlock.NUM_LIGNE_ALERTE != Math.Min(upd_Num_Ligne_Alerte.Value, upd_Nb_Ligne_Par_Tache.Value))
                    return true;
                if (withBlock.FLAG_ACTIVE_COLORATION_LIEN != chk_Affiche_Coloration_Lien.Checked)
                    return true;
                // Every current, non-deleted marker is compared with its checkbox. This comparison
                // does not apply the line-count limit used when saving.
                foreach (dsConfigMarqueur0.CONFIG_MARQUEURRow rowMarqueur in _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows))
                {
                    if (rowMarqueur.RowState != DataRowState.Deleted && withBlock.get_AFFICHE_MARQUEUR(rowMarqueur.NUM_MARQUEUR) != _tab_chk_VisuMarqueur[rowMarqueur.NUM_MARQUEUR - 1].Checked)
                        return true;
                }
                if (withBlock.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT != chk_Rest_Avant.Checked)
                    return true;
                if (withBlock.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES != chk_Rest_Apres.Checked)
                    return true;
                // A stored null date counts as changed only if the picker holds a date. The period
                // count and type are compared in both date and period modes, and the period text
                // goes through Convert.ToInt32 here as well.
                if (chk_Rest_Avant.Checked)
                {
                    if (withBlock.IsDATE_FILTRE_TEMPOREL_AVANTNull())
                    {
                        if (!dat_Rest_Avant.IsNullDate())
                            return true;
                    }
                    else if (DateTime.Compare(withBlock.DATE_FILTRE_TEMPOREL_AVANT, dat_Rest_Avant.BoxDate) != 0)
                    {
                        return true;
                    }
                    if ((int)withBlock.NB_PERIODE_AVANT != Convert.ToInt32(txt_Rest_Avant_Periode.BoxText))
                        return true;
                    if ((int)withBlock.TYPE_PERIODE_AVANT != cbo_Rest_Avant_Periode.SelectedIndex + 1)
                        return true;
                }
                if (chk_Rest_Apres.Checked)
                {
                    if (withBlock.IsDATE_FILTRE_TEMPOREL_APRESNull())
                    {
                        if (!dat_Rest_Apres.IsNullDate())
                            return true;
                    }
                    else if (DateTime.Compare(withBlock.DATE_FILTRE_TEMPOREL_APRES, dat_Rest_Apres.BoxDate) != 0)
                    {
                        return true;
                    }
                    if ((int)withBlock.NB_PERIODE_APRES != Convert.ToInt32(txt_Rest_Apres_Periode.BoxText))
                        return true;
                    if ((int)withBlock.TYPE_PERIODE_APRES != cbo_Rest_Apres_Periode.SelectedIndex + 1)
                        return true;
                }
                // Different selection counts are caught first. Once the counts match, the
                // membership loops below detect an original entry that has been replaced.
                if (_Groupe_SelectedList_Origine.Count != tvw_Ressource.Groupe_SelectedList.Count)
                    return true;
                if (_Ressource_SelectedList_Origine.Count != tvw_Ressource.Ressource_SelectedList.Count)
                    return true;
                // These checks mirror the three flag combinations written when the row is saved: a
                // change is reported when the stored pair does not match the checked radio button.
                if (rdo_A_planifier_1.Checked)
                {
                    if (withBlock.FLAG_ACTIVE_EXCLUSION_A_PLANIFIER || !withBlock.FLAG_AFFICHE_A_PLANIFIER)
                        return true;
                    // Pas active
                }
                else if (rdo_A_planifier_2.Checked)
                {
                    if (!withBlock.FLAG_ACTIVE_EXCLUSION_A_PLANIFIER || !withBlock.FLAG_AFFICHE_A_PLANIFIER)
                        return true;
                    // active
                }
                else
                {
                    if (!withBlock.FLAG_ACTIVE_EXCLUSION_A_PLANIFIER || withBlock.FLAG_AFFICHE_A_PLANIFIER)
                        return true;
                    // Uniquement exclues
                }

                // Boite de dialogue liée à la sélection des ressources
                if (chk_Rest_Ressource.Checked & _Groupe_SelectedList_Origine.Count == 0 & _Ressource_SelectedList_Origine.Count == 0)
                    return true;
                // Comparellement entre la chaine des groupes de ressources valide avant la saisie de la boite de dialogue et le meme element du tableau avant de fermer la bd
                foreach (string lGroupe in _Groupe_SelectedList_Origine)
                {
                    if (!tvw_Ressource.Groupe_SelectedList.Contains(lGroupe))
                        return true;
                }
                // Comparellement entre la chaine des ressources valide avant la saisie de la boite de dialogue et le meme elment du tableau avant de fermer la bd
                foreach (string lRessource in _Ressource_SelectedList_Origine)
                {
                    if (!tvw_Ressource.Ressource_SelectedList.Contains(lRessource))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Recomputes _tabCoeff[1..5] and the labels from the five trackbars. Index 1 is trackbar
        /// 1. Index 2 uses COEFF_G1_VAL divided by trackbar 2. Indexes 3 to 5 use COEFF_G2_VAL
        /// divided by the running product of trackbars 2 to n. Each result label shows 535.5
        /// divided by trackbar 1 and multiplied by the following trackbars up to its level,
        /// rounded: in hours below 48, otherwise in days with one decimal.
        /// </summary>
        private void f_Calcul_Coefficient()
        {
            _tabCoeff[1] = trk_Zoom_1.Value;
            _tabCoeff[2] = COEFF_G1_VAL * trk_Zoom_1.Value / 6.0d / trk_Zoom_2.Value;
            _tabCoeff[3] = COEFF_G2_VAL * trk_Zoom_1.Value / 6.0d / (trk_Zoom_2.Value * trk_Zoom_3.Value);
            _tabCoeff[4] = COEFF_G2_VAL * trk_Zoom_1.Value / 6.0d / (trk_Zoom_2.Value * trk_Zoom_3.Value * trk_Zoom_4.Value);
            _tabCoeff[5] = COEFF_G2_VAL * trk_Zoom_1.Value / 6.0d / (trk_Zoom_2.Value * trk_Zoom_3.Value * trk_Zoom_4.Value * trk_Zoom_5.Value);
            lbl_Coefficient_Zoom_1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1758", "Coeff ", System.Array.Empty<string>()) + trk_Zoom_1.Value;
            lbl_Coefficient_Zoom_2.Text = "x" + trk_Zoom_2.Value;
            lbl_Coefficient_Zoom_3.Text = "x" + trk_Zoom_3.Value;
            lbl_Coefficient_Zoom_4.Text = "x" + trk_Zoom_4.Value;
            lbl_Coefficient_Zoom_5.Text = "x" + trk_Zoom_5.Value;
            // Worked example: trackbar 1 at 20 gives 535.5 / 20 = 26.775, rounded to 27, shown as
            // 27 hours.
            int lValeur = (int)Math.Round(535.5d / trk_Zoom_1.Value);
            if (lValeur < 48)
            {
                lbl_Resultat_1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1759", "%1 heures", new string[] { lValeur.ToString() });
            }
            else
            {
                lbl_Resultat_1.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1760", "%1 jours", new string[] { $"{lValeur / 24.0d:0.0}" });
            }
            // Evaluated left to right, so the value is (535.5 / zoom1) * zoom2. With zoom1 = 20
            // and zoom2 = 4 this is 107.1, rounded to 107, which is at least 48, so 107 / 24 is
            // shown as 4.5 days.
            lValeur = (int)Math.Round(535.5d / trk_Zoom_1.Value * trk_Zoom_2.Value);
            if (lValeur < 48)
            {
                lbl_Resultat_2.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1759", "%1 heures", new string[] { lValeur.ToString() });
            }
            else
            {
                lbl_Resultat_2.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1760", "%1 jours", new string[] { $"{lValeur / 24.0d:0.0}" });
            }
            // Levels 3 to 5 multiply in one more trackbar each and use the same hours/days
            // threshold of 48.
            lValeur = (int)Math.Round(535.5d / trk_Zoom_1.Value * trk_Zoom_2.Value * trk_Zoom_3.Value);
            if (lValeur < 48)
            {
                lbl_Resultat_3.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1759", "%1 heures", new string[] { lValeur.ToString() });
            }
            else
            {
                lbl_Resultat_3.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1760", "%1 jours", new string[] { $"{lValeur / 24.0d:0.0}" });
            }
            lValeur = (int)Math.Round(535.5d / trk_Zoom_1.Value * trk_Zoom_2.Value * trk_Zoom_3.Value * trk_Zoom_4.Value);
            if (lValeur < 48)
            {
                lbl_Resultat_4.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1759", "%1 heures", new string[] { lValeur.ToString() });
            }
            else
            {
                lbl_Resultat_4.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1760", "%1 jours", new string[] { $"{lValeur / 24.0d:0.0}" });
            }
            lValeur = (int)Math.Round(535.5d / trk_Zoom_1.Value * trk_Zoom_2.Value * trk_Zoom_3.Value * trk_Zoom_4.Value * trk_Zoom_5.Value);
            if (lValeur < 48)
            {
                lbl_Resultat_5.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1759", "%1 heures", new string[] { lValeur.ToString() });
            }
            else
            {
                lbl_Resultat_5.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1760", "%1 jours", new string[] { $"{lValeur / 24.0d:0.0}" });
            }
        }

        /// <summary>
        /// Runs only once the form is loaded. Each layer without an imposed colour follows the task
        /// colour selection by index, and the task preview is then rearranged.
        /// </summary>
        private void cbo_Donnee_Couleur_Tache_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_FormulaireCharge))
            {
                for (int i = 0, loopTo = 4; i <= loopTo; i++)
                {
                    if (!_tab_chk_Couleur_Layer[i].Checked)
                        _tab_cbo_Couleur_Layer[i].SelectedIndex = cbo_Donnee_Couleur_Tache.SelectedIndex;
                }
                Tache_Agencer();
            }

        }

        /// <summary>
        /// The zone combos are reloaded only after both the form and its combos have finished
        /// loading, so events raised during loading are ignored.
        /// </summary>
        private void cbo_Donnee_Groupement_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_FormulaireCharge && _CombosCharges)
                Combos_Charger_Zones_Groupement();
        }
        private void cbo_Donnee_Projection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_FormulaireCharge && _CombosCharges)
                Combos_Charger_Zones_Projection();
        }
        /// <summary>
        /// Shared handler for the sort-zone combos, guarded by the same two load flags.
        /// </summary>
        private void cbo_Zone_x_tri_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_FormulaireCharge && _CombosCharges)
                Combos_Tri_Agencer();
        }

        /// <summary>
        /// After loading, a change in the line count re-lays the layer lines, the markers and the
        /// task detail tab. These are the same limits that the save and compare methods apply by
        /// line count.
        /// </summary>
        private void upd_Nb_Ligne_Par_Tache_ValueChanged(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                Lignes_Agencer();
                Marqueurs_Agencer();
                Formulaire_Agencer_Onglet_Detail_Tache();
            }
        }
        /// <summary>
        /// Shared click handler: the clicked control's Tag is read through dynamic at runtime, cast
        /// to string and passed as the key to the calculation-method window.
        /// </summary>
        private void cbo_Couleur_x_LeftButtonClick(object sender, EventArgs e)
        {
            Lignes_Ouvrir_Fenetre_Methode_Calcul((string)((dynamic)sender).Tag);
        }
    }
}
