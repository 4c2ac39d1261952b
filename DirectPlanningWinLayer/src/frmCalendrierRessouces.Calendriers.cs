/*
 * Reads and edits a calendar grid in which column 0 holds each row's week date and the other
 * columns carry an sTagCalendrier tag that gives the calendar, resource and week codes. The small
 * lookups turn a row into its date and a column into its calendar code. The menu and paste methods
 * sit on top of those lookups. Every paste first runs f_Controle_Destination_Copie against the
 * copy held by _oCtrlCalendriers, and shows f_Affiche_MessageCopieImpossible when it fails. Paste
 * and erase run between Formulaire_Suspendre(true) and Formulaire_Suspendre(false), redraw only
 * what they changed, set _blnActualisePlanning and end with f_Rafraichir_Detail.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.WinLayer.My.Resources;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Vue générale des calendriers : lecture de la grille (date d'une ligne, calendrier d'une
    /// colonne), détail de la sélection, menu des lignes, effacement et collage des lignes et des
    /// calendriers. Chaque ressource y a sa colonne de semaine (étiquetée sTagCalendrier) suivie de
    /// sa colonne cachée.
    /// </summary>
    public partial class frmCalendrierRessouces
    {
        /// <summary>
        /// Calendar and resource codes are compared ignoring case, kana type and character width,
        /// in the current culture, so "abc" and "ABC" name the same calendar.
        /// </summary>
        private const CompareOptions COMPARAISON = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;

        // Etiquette de la colonne ; des codes vides pour une colonne sans calendrier.
        private sTagCalendrier f_getColonneTag(int p_intColonne)
        {
            // The codes start empty, so column 0, a negative index, an index past the last column
            // or an untagged column all yield a tag whose three codes are empty strings.
            sTagCalendrier w_Tag;
            w_Tag.strCodeCal = string.Empty;
            w_Tag.strCodeRes = string.Empty;
            w_Tag.strCodeSem = string.Empty;
            if (p_intColonne > 0 && p_intColonne < gri_Calendrier.Columns.Count && gri_Calendrier.Columns[p_intColonne].Tag is sTagCalendrier w_TagColonne)
                w_Tag = w_TagColonne;
            // A tag whose fields were never set keeps nulls, and these lines turn them into empty
            // strings. Callers can then test .Length without a null check.
            w_Tag.strCodeCal = w_Tag.strCodeCal ?? string.Empty;
            w_Tag.strCodeRes = w_Tag.strCodeRes ?? string.Empty;
            w_Tag.strCodeSem = w_Tag.strCodeSem ?? string.Empty;
            return w_Tag;
        }

        // Lundi de la semaine de la ligne (colonne 0) ; DateTime.MinValue hors de la grille.
        private DateTime f_getDateLigne(int p_intLigne)
        {
            // A row whose column 0 holds no DateTime, or an index outside the grid, gives
            // DateTime.MinValue. f_Coller_Lignes uses that value to stop at the end of the grid.
            if (p_intLigne >= 0 && p_intLigne < gri_Calendrier.Rows.Count && gri_Calendrier.Rows[p_intLigne].Cells[0].Value is DateTime w_dte)
                return w_dte;
            return DateTime.MinValue;
        }

        // Ligne de la semaine p_dteSemaine ; -1 sans elle.
        private int f_getLigneDate(DateTime p_dteSemaine)
        {
            // This is a linear scan, and the first row whose date is equal wins.
            for (int w_intLigne = 0; w_intLigne < gri_Calendrier.Rows.Count; w_intLigne++)
                if (f_getDateLigne(w_intLigne) == p_dteSemaine)
                    return w_intLigne;
            return -1;
        }

        // Colonne de semaine du calendrier p_strCodeCalendrier ; -1 sans elle.
        private int f_getCalColonne(string p_strCodeCalendrier)
        {
            // A null argument is compared as empty. The Length test stops empty codes from
            // matching, so untagged columns are never returned, and the first matching column
            // wins.
            for (int w_intColonne = 0; w_intColonne < gri_Calendrier.Columns.Count; w_intColonne++)
                if (string.Compare(f_getColonneTag(w_intColonne).strCodeCal, p_strCodeCalendrier ?? string.Empty, CultureInfo.CurrentCulture, COMPARAISON) == 0 && f_getColonneTag(w_intColonne).strCodeCal.Length > 0)
                    return w_intColonne;
            return -1;
        }

        private void f_Rafraichir_Detail()
        {
            // The detail is recomputed and stored in _sDetailSemaineCourante before
            // f_Actualise_Detail redraws it.
            _sDetailSemaineCourante = f_Calcul_Detail_Semaine();
            f_Actualise_Detail();
        }

        private void f_Affiche_Detail_Semaine_Selection(sDetailSemaine p_sSemaine)
        {
            // Shows a detail the caller has already built instead of recomputing it.
            _sDetailSemaineCourante = p_sSemaine;
            f_Actualise_Detail();
        }

        private void f_Afficher_Detail(bool p_blnAffiche)
        {
            // While the panel is shown, the button shows the down arrow and the "hide" text, and
            // the reverse when hidden. _blnAfficheDetail keeps the state so that the row menu can
            // tick its "show detail" item.
            btn_Affiche_Masque_Detail.Image = p_blnAffiche ? Images.fleche_bas : Images.fleche_haut;
            btn_Affiche_Masque_Detail.Text = p_blnAffiche ? _oBag.Local.GetText(Asy.Id_Res, "_#3072", "Masquer détail") : _oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail");
            pan_Detail_Jours.Visible = p_blnAffiche;
            _blnAfficheDetail = p_blnAffiche;
        }

        private void f_Menu_Afficher_Detail()
        {
            // Runs the button's own click, so the menu toggles the detail by the same path as the
            // button.
            btn_Affiche_Masque_Detail.PerformClick();
        }

        /// <summary>Sous-menu des semaines types ; « Aucune semaine type » porte le code SUPP, qui retire la semaine.</summary>
        private void f_Ajoute_Sous_Menu_SemaineType(ToolStripMenuItem p_Menu, EventHandler p_Action)
        {
            // Every item shares p_Action, so the handler tells the choices apart only by Tag: a
            // week type code, an empty string on the separator, or SUPP.
            foreach (dsCalendrier.SEMAINE_TYPERow w_Semaine in _oCtrlCalendriers.getListeSemaineType())
                p_Menu.DropDownItems.Add(w_Semaine.LIB_SEMAINE_TYPE, _oCtrlCalendriers.f_Create_Image(w_Semaine.COULEUR), p_Action).Tag = w_Semaine.COD_SEMAINE_TYPE;
            // ToolStrip collections turn the text "-" into a ToolStripSeparator. Its Tag is set to
            // an empty string so that no item in the list has a null Tag.
            p_Menu.DropDownItems.Add("-").Tag = string.Empty;
            ToolStripItem w_Supprimer = p_Menu.DropDownItems.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3173", "< Aucune semaine type imposée >"), Images.data_supprimer16, p_Action);
            w_Supprimer.ForeColor = System.Drawing.Color.SteelBlue;
            w_Supprimer.Tag = "SUPP";
        }

        /// <summary>Menu des lignes : copie et collage des semaines de toutes les ressources montrées, sélection, effacement.</summary>
        private void f_Ajoute_Menu_Ligne(ContextMenuStrip p_Menu)
        {
            ToolStripMenuItem w_Item;
            // A read-only calendar gets only the detail toggle (the else branch). Editing, copy,
            // paste, selection and erase entries are added only when editing is allowed.
            if (!_oCtrlCalendriers.Lecture_Seule)
            {
                w_Item = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3156", "Modifier semaine type"));
                f_Ajoute_Sous_Menu_SemaineType(w_Item, f_Menu_Modifier_Semaine_Type);
                w_Item = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail"), null, (_, __) => f_Menu_Afficher_Detail());
                w_Item.Checked = _blnAfficheDetail;
                p_Menu.Items.Add("-");
                p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3168", "Copier lignes"), null, (_, __) => f_Copier_Selection());
                // The paste entries appear only when the copy in progress is a set of rows,
                // because cell or column copies cannot be pasted on rows.
                if (_oCtrlCalendriers.CurrentCopyType == eDataGridViewTypeSelection.Ligne)
                {
                    // A plain paste uses the default options with holidays turned off. The next
                    // entry lets the user choose the options instead.
                    p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3170", "Coller lignes"), null, (_, __) => f_Coller_Lignes(f_Options_Sans_Feries()));
                    p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3171", "Coller lignes avec options ..."), null, f_Menu_Coller_Lignes_Options);
                }
                p_Menu.Items.Add("-");
                p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3172", "Sélectionner toutes les lignes"), null, f_Menu_Select_Lignes);
                p_Menu.Items.Add("-");
                p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3070", "Supprimer ..."), null, (_, __) => f_Efface_Contenu());
            }
            else
            {
                w_Item = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail"), null, (_, __) => f_Menu_Afficher_Detail());
                w_Item.Checked = _blnAfficheDetail;
            }
        }

        private sOptionsCopie f_Options_Sans_Feries()
        {
            // Defaut() mutates the local struct in place, and the holiday flag is then cleared on
            // that same copy.
            sOptionsCopie w_Options = default;
            w_Options.Defaut();
            w_Options.blnJoursFeries = false;
            return w_Options;
        }

        private void f_Menu_Coller_Lignes_Options(object sender, EventArgs e)
        {
            using (frmOptionsCopie w_frm = new frmOptionsCopie(_oBag))
            {
                // The dialog starts from the options chosen last time. On OK they are stored back
                // into _OptionsCopieCourante for the next paste, and on cancel nothing changes.
                w_frm.Formulaire_Configurer(_oBag.Local.GetText(Asy.Id_Res, "_#3062", "Coller avec options ..."), _oBag.Local.GetText(Asy.Id_Res, "_#3063", "Sélectionnez les éléments à coller :"), _OptionsCopieCourante, false, false, true);
                if (w_frm.ShowDialog(this) == DialogResult.OK)
                {
                    _OptionsCopieCourante = w_frm.Options;
                    f_Coller_Lignes(_OptionsCopieCourante);
                }
            }
        }

        /// <summary>Vrai quand la sélection peut recevoir ce qui est copié, sans recouvrir ce qui l'a été.</summary>
        private bool f_Controle_Destination_Copie()
        {
            switch (_oCtrlCalendriers.CurrentCopyType)
            {
                case eDataGridViewTypeSelection.Cellule:
                    // A cell copy needs a cell selection. It then fails if any destination cell
                    // (current location plus an element's offset) lands on any source cell (origin
                    // plus an element's offset). For example, with origin column 3 row 5, offsets
                    // (0,0) and (0,1), and the current cell at column 3 row 6, offset (0,0) falls
                    // on the source of offset (0,1), so the paste is refused.
                    if (gri_Calendrier.CurrentSelectionType != eDataGridViewTypeSelection.Cellule)
                        return false;
                    foreach (VsDataGridViewCopyElement w_Source in gri_Calendrier.GetCopieEnCours)
                        foreach (VsDataGridViewCopyElement w_Destination in gri_Calendrier.GetCopieEnCours)
                            if (_intCurrentColumnLocation + w_Destination.Decalage_Reference_X == gri_Calendrier.GetCopieEnCours.OriginColumn + w_Source.Decalage_Reference_X
                                && _intCurrentRowLocation + w_Destination.Decalage_Reference_Y == gri_Calendrier.GetCopieEnCours.OriginRow + w_Source.Decalage_Reference_Y)
                                return false;
                    return true;
                case eDataGridViewTypeSelection.Colonne:
                    if (gri_Calendrier.CurrentSelectionType != eDataGridViewTypeSelection.Colonne)
                        return false;
                    // A column paste is refused as a whole if any selected column belongs to the
                    // copied calendar itself.
                    foreach (int w_intColonne in gri_Calendrier.CurrentSelectionColumns.Values)
                        if (string.Compare(f_getColonneTag(w_intColonne).strCodeCal, _oCtrlCalendriers.CurrentCopyCalendar ?? string.Empty, CultureInfo.CurrentCulture, COMPARAISON) == 0)
                            return false;
                    return true;
                case eDataGridViewTypeSelection.Ligne:
                    if (gri_Calendrier.CurrentSelectionType != eDataGridViewTypeSelection.Ligne)
                        return false;
                    // N copied weeks go to the N rows starting at the first selected row, and any
                    // of those rows whose date is itself a copied week refuses the paste. For
                    // example, if weeks 10 and 11 were copied and the first selected row is week
                    // 11, the destinations are weeks 11 and 12, and week 11 is refused.
                    int w_intPremiere = f_Premiere_Ligne_Selection();
                    for (int i = 0; i < _oCtrlCalendriers.CurrentCopyDates.Count; i++)
                        if (_oCtrlCalendriers.CurrentCopyDates.Contains(f_getDateLigne(w_intPremiere + i)))
                            return false;
                    return true;
            }
            // Copy types other than these three are not checked.
            return true;
        }

        private int f_Premiere_Ligne_Selection()
        {
            // Gives the smallest selected row index, or -1 when no row is selected. Row -1 reads
            // as DateTime.MinValue, so a row paste with no selection stops at once.
            return gri_Calendrier.CurrentSelectionRows.Values.Cast<int>().DefaultIfEmpty(-1).Min();
        }

        private void f_Affiche_MessageCopieImpossible()
        {
            string w_strMessage;
            // Follows the same order as the check: a mismatch between copy and selection types
            // first, then a column pasted onto its own calendar. Otherwise the overlap message for
            // weeks is shown, which is also the message for overlapping cells.
            if (_oCtrlCalendriers.CurrentCopyType != gri_Calendrier.CurrentSelectionType)
                w_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3167", "Impossible d'effectuer la copie, car la source et la destination ne sont pas compatibles.");
            else if (_oCtrlCalendriers.CurrentCopyType == eDataGridViewTypeSelection.Colonne)
                w_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3110", "Impossible d'effectuer la copie du calendrier sur lui-même.");
            else
                w_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3109", "Impossible d'effectuer la copie des semaines, car une ou plusieurs des semaines de destination sont également des semaines copiées.");
            MessageBox.Show(this, w_strMessage, _oBag.Local.GetText(Asy.Id_Res, "_#3069", "Copie impossible"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Colle le calendrier copié sur chaque calendrier des colonnes choisies, pour l'année affichée.</summary>
        private void f_Coller_Calendrier(sOptionsCopie p_Options)
        {
            // The check runs before Formulaire_Suspendre(true), so the early return leaves no
            // suspension open.
            if (!f_Controle_Destination_Copie())
            {
                f_Affiche_MessageCopieImpossible();
                return;
            }
            Formulaire_Suspendre(true);
            foreach (int w_intColonne in gri_Calendrier.CurrentSelectionColumns.Values)
            {
                string w_strCalendrier = f_getColonneTag(w_intColonne).strCodeCal;
                // Columns without a calendar are skipped. Only columns whose paste for the
                // displayed year returns true are redrawn and mark the planning for refresh.
                if (w_strCalendrier.Length > 0 && _oCtrlCalendriers.Coller_Calendrier(w_strCalendrier, _oAnneeCourante, p_Options))
                {
                    f_Actualise_Colonne(w_intColonne);
                    _blnActualisePlanning = true;
                }
            }
            f_Rafraichir_Detail();
            Formulaire_Suspendre(false);
        }

        /// <summary>Colle les semaines copiées (lignes) à partir de la première ligne choisie, une ligne par semaine copiée.</summary>
        private void f_Coller_Lignes(sOptionsCopie p_Options)
        {
            if (!f_Controle_Destination_Copie())
            {
                f_Affiche_MessageCopieImpossible();
                return;
            }
            Formulaire_Suspendre(true);
            // Copied weeks are paired with consecutive rows in the order CurrentCopyDates
            // enumerates them. For example, three copied weeks with the first selected row being
            // the second-to-last row fill the last two rows and stop when the third row reads
            // DateTime.MinValue.
            int w_intLigne = f_Premiere_Ligne_Selection();
            foreach (DateTime w_dteSource in _oCtrlCalendriers.CurrentCopyDates)
            {
                DateTime w_dteDestination = f_getDateLigne(w_intLigne);
                if (w_dteDestination == DateTime.MinValue)
                    break;
                if (_oCtrlCalendriers.Copie_Dates(w_dteSource, w_dteDestination, p_Options))
                {
                    f_Actualise_Ligne(w_intLigne);
                    _blnActualisePlanning = true;
                }
                // The row advances even when Copie_Dates returns false, so later weeks still land
                // on their own rows.
                w_intLigne++;
            }
            f_Rafraichir_Detail();
            Formulaire_Suspendre(false);
        }

        private void f_Menu_Coller_Calendrier_Machines(object sender, EventArgs e)
        {
            using (frmSelectionCopieVers w_frm = new frmSelectionCopieVers(_oBag, _oPlanning))
            {
                // The current selection is copied first, so CurrentCopyCalendar names the calendar
                // whose resource is given to the dialog.
                f_Copier_Selection();
                w_frm.CodeRessourceCopiee = _oCtrlCalendriers.get_Code_Ressource_Calendrier(_oCtrlCalendriers.CurrentCopyCalendar);
                w_frm.Formulaire_Configurer(_OptionsCopieCourante, true, true);
                if (w_frm.ShowDialog(this) != DialogResult.OK)
                    return;
                // On OK, the grid selection is replaced by the week columns of the resources
                // picked in the dialog. Columns without a calendar code are left out.
                gri_Calendrier.ClearSelection();
                for (int w_intColonne = 0; w_intColonne < gri_Calendrier.Columns.Count; w_intColonne++)
                {
                    sTagCalendrier w_Tag = f_getColonneTag(w_intColonne);
                    if (w_Tag.strCodeCal.Length > 0 && w_frm.Selection.Any(r => string.Compare(r, w_Tag.strCodeRes, CultureInfo.CurrentCulture, COMPARAISON) == 0))
                        gri_Calendrier.ColumnSelectionAdd(w_intColonne);
                }
                // The dialog's options are passed directly and are not kept in
                // _OptionsCopieCourante. If one of the picked columns is the copied calendar, the
                // destination check refuses the whole paste.
                f_Coller_Calendrier(w_frm.Options);
            }
        }

        private void f_Menu_Effacer_Contenu_Calendrier(object sender, EventArgs e)
        {
            f_Efface_Contenu();
        }

        /// <summary>
        /// Efface la sélection, après le choix de ce qui est effacé (sauf pour des cellules : la
        /// semaine hebdomadaire et les jours imposés). Une colonne avec la semaine annuelle perd son
        /// année entière.
        /// </summary>
        private void f_Efface_Contenu()
        {
            // Nothing is erased on a read-only calendar, and the detail and planning flags stay
            // untouched.
            if (_oCtrlCalendriers.Lecture_Seule)
                return;
            sOptionsCopie w_Options = f_Options_Sans_Feries();
            // For rows and columns the user picks what to erase, starting from the defaults
            // without holidays, and a cancel returns before any suspension. Cells skip the dialog
            // and never clear the annual week.
            if (gri_Calendrier.CurrentSelectionType != eDataGridViewTypeSelection.Cellule)
            {
                using (frmOptionsCopie w_frm = new frmOptionsCopie(_oBag))
                {
                    w_frm.Formulaire_Configurer(_oBag.Local.GetText(Asy.Id_Res, "_#3070", "Supprimer ..."), _oBag.Local.GetText(Asy.Id_Res, "_#3071", "Sélectionnez les éléments à supprimer :"), w_Options, gri_Calendrier.CurrentSelectionType == eDataGridViewTypeSelection.Colonne, true, gri_Calendrier.CurrentSelectionType == eDataGridViewTypeSelection.Ligne);
                    if (w_frm.ShowDialog(this) != DialogResult.OK)
                        return;
                    w_Options = w_frm.Options;
                }
            }
            else
                w_Options.blnSemaineAnnuelle = false;

            Formulaire_Suspendre(true);
            switch (gri_Calendrier.CurrentSelectionType)
            {
                case eDataGridViewTypeSelection.Cellule:
                    foreach (sDataGridViewCellCoordinate w_Cellule in gri_Calendrier.CurrentSelectionCells.Values)
                    {
                        string w_strCalendrier = f_getColonneTag(w_Cellule.Column).strCodeCal;
                        // Only cells that belong to a calendar and whose erase returns true are
                        // redrawn. Cells in column 0 have an empty code and are skipped.
                        if (w_strCalendrier.Length > 0 && _oCtrlCalendriers.Efface_Contenu(w_strCalendrier, f_getDateLigne(w_Cellule.Row), w_Options))
                            f_Actualise_Cellule(w_Cellule.Column, w_Cellule.Row);
                    }
                    break;
                case eDataGridViewTypeSelection.Ligne:
                    foreach (int w_intLigne in gri_Calendrier.CurrentSelectionRows.Values)
                    {
                        // A selected row is cleared in every calendar column for that row's week.
                        // The row is redrawn whatever each erase returns.
                        for (int w_intColonne = 0; w_intColonne < gri_Calendrier.Columns.Count; w_intColonne++)
                        {
                            string w_strCalendrier = f_getColonneTag(w_intColonne).strCodeCal;
                            if (w_strCalendrier.Length > 0)
                                _oCtrlCalendriers.Efface_Contenu(w_strCalendrier, f_getDateLigne(w_intLigne), w_Options);
                        }
                        f_Actualise_Ligne(w_intLigne);
                    }
                    break;
                case eDataGridViewTypeSelection.Colonne:
                    foreach (int w_intColonne in gri_Calendrier.CurrentSelectionColumns.Values)
                    {
                        string w_strCalendrier = f_getColonneTag(w_intColonne).strCodeCal;
                        if (w_strCalendrier.Length == 0)
                            continue;
                        // With the annual week option, the whole displayed year is erased in one
                        // call. Otherwise each row of the grid is erased in turn with the chosen
                        // options.
                        if (w_Options.blnSemaineAnnuelle)
                            _oCtrlCalendriers.Efface_Semaine_Annuelle(w_strCalendrier, _oAnneeCourante);
                        else
                            for (int w_intLigne = 0; w_intLigne < gri_Calendrier.Rows.Count; w_intLigne++)
                                _oCtrlCalendriers.Efface_Contenu(w_strCalendrier, f_getDateLigne(w_intLigne), w_Options);
                        f_Actualise_Colonne(w_intColonne);
                    }
                    break;
            }
            // The planning is marked for refresh after any erase, even when no call reported a
            // change.
            _blnActualisePlanning = true;
            f_Rafraichir_Detail();
            Formulaire_Suspendre(false);
        }
    }
}
