/*
 * Builds the calendar grid's context menus and carries out the day-type, week-type, copy and paste
 * actions they trigger on one calendar. The grid holds the week-type code and label in columns 4
 * and 5. From column 6 on, each day takes three columns: label, hour code and colour. Every
 * handler turns a column index into a day number with (column - 6) / 3 + 1 and ignores the other
 * two columns of each day. Handlers change data through _oCtrlCalendriers, redraw the affected
 * cell, row or column through the f_Actualise_* methods and set _blnActualisePlanning to true.
 * Copy records the selection in _oCtrlCalendriers and in the grid; paste reads it back, checks the
 * destination, suspends the form while it works and ends by recomputing the week detail with
 * f_Rafraichir_Detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    public partial class frmCalendrierUnique : Form
    {
        /// <summary>
        /// Refreshes one day's three cells from the stored calendar. Only the first column of a day
        /// does anything: column 6 gives day 1 and column 15 gives (15 - 6) / 3 + 1 = 4. Columns
        /// below 6, or at offset 1 or 2 within a day, return at once.
        /// </summary>
        private void f_Actualise_Cellule(int p_intColonne, int p_intLigne)
        {
            DateTime dteDateEnCours;
            string strCodeHeure = string.Empty;
            string strLibelle = string.Empty;
            string strCouleur = string.Empty;
            int shtNumJour = 0;
            var oColonne = gri_Calendrier.Columns[p_intColonne];
            if ((p_intColonne < 6) || (p_intColonne - 6) % 3 != 0)
                return;
            // The guard above makes the division exact, so Math.Round only turns the double back
            // into an integer.
            shtNumJour = (int)Math.Round((p_intColonne - 6) / 3.0 + 1d);

            // Cellules horaires
            _blnActionEncours = true;
            dteDateEnCours = f_getDateLigne(p_intLigne);
            // A row whose date comes back as DateTime.MinValue keeps its current values, but the
            // column is still invalidated.
            if (dteDateEnCours > DateTime.MinValue)
            {
                // Label, hour code and colour come back through the ref parameters, which start
                // empty. They are read for the form's single calendar and the current year, then
                // written into this column and the two after it.
                _oCtrlCalendriers.get_Jour_Calendrier(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante, dteDateEnCours, shtNumJour, ref strCodeHeure, ref strLibelle, ref strCouleur);
                gri_Calendrier.Rows[p_intLigne].Cells[p_intColonne].Value = strLibelle;
                gri_Calendrier.Rows[p_intLigne].Cells[p_intColonne + 1].Value = strCodeHeure;
                gri_Calendrier.Rows[p_intLigne].Cells[p_intColonne + 2].Value = strCouleur;
            }
            _blnActionEncours = false;
            gri_Calendrier.InvalidateColumn(p_intColonne);
        }

        /// <summary>
        /// Rebuilds a whole day column. The header gets the annual week label for this calendar and
        /// year, then every row's cell in the column is refreshed. A column that is not the first
        /// of a day still gets its header, but its cells stay as they are, because
        /// f_Actualise_Cellule returns early for it.
        /// </summary>
        private void f_Actualise_Colonne(int p_intColonne)
        {
            var oColonne = gri_Calendrier.Columns[p_intColonne];

            _blnActionEncours = true;
            oColonne.HeaderText = _oCtrlCalendriers.getLibSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante);

            foreach (CalreVo.Controls.VSDataGridViewRow oLigne in gri_Calendrier.Rows)
                f_Actualise_Cellule(oColonne.Index, oLigne.Index);

            _blnActionEncours = false;
            gri_Calendrier.InvalidateColumn(p_intColonne);
        }

        /// <summary>
        /// Refreshes one grid row. It writes the weekly week type of the row's date into column 4
        /// (code) and column 5 (label), blanking both when getSemaineHebdo returns null, then
        /// refreshes every day in the row. A row index outside the grid returns without touching
        /// anything.
        /// </summary>
        private void f_Actualise_Ligne(int p_intLigne)
        {
            claAppGestionSemaine oSemaine;
            DateTime dteDateEnCours;
            if (p_intLigne < 0 || p_intLigne > (gri_Calendrier.Rows.Count - 1))
                return;
            dteDateEnCours = f_getDateLigne(p_intLigne);

            // Semaine hebdo
            _blnActionEncours = true;
            oSemaine = _oCtrlCalendriers.getSemaineHebdo(_oCtrlCalendriers.Code_Calendrier_Unique, dteDateEnCours);
            if (oSemaine!=null)
            {
                gri_Calendrier.Rows[p_intLigne].Cells[4].Value = oSemaine.Enregistrement.COD_SEMAINE_TYPE;
                gri_Calendrier.Rows[p_intLigne].Cells[5].Value = oSemaine.Enregistrement.LIB_SEMAINE_TYPE;
            }
            else
            {
                gri_Calendrier.Rows[p_intLigne].Cells[4].Value = string.Empty;
                gri_Calendrier.Rows[p_intLigne].Cells[5].Value = string.Empty;
            }

            // Every column is passed here; f_Actualise_Cellule itself keeps only the first column
            // of each day.
            foreach (CalreVo.Controls.VSDataGridViewColumn oColonne in gri_Calendrier.Columns)
                f_Actualise_Cellule(oColonne.Index, p_intLigne);

            _blnActionEncours = false;
            gri_Calendrier.InvalidateRow(p_intLigne);
        }

        /// <summary>
        /// Opens the exceptional-hours editor for the day held in the current week detail. A value
        /// of -1 in either the day number or the week number means no detail is set, and then
        /// nothing happens.
        /// </summary>
        private void f_Menu_Modifier_Horaire()
        {
            if (_sDetailSemaineCourante.intNumJour == -1 || _sDetailSemaineCourante.intNumSemaines == -1)
                return;
            f_Action_Detail_Ajout_Modif_Horaire_Type(_sDetailSemaineCourante.intNumJour);
        }
        /// <summary>
        /// Appends the cell context-menu items to the given menu. The editing items appear only
        /// when the calendar is writable, an annual week code is set for the current year and
        /// _blnEchelleDeTemps is false; otherwise the menu gets only the detail toggle.
        /// </summary>
        private void f_Ajoute_Menu_Cellule(ref ContextMenuStrip p_Menu)
        {
            ToolStripMenuItem oMenuCellule;
            ToolStripItem oSepCellule = null;

            // The same three conditions also gate the column menu in f_Ajoute_Menu_Colonne.
            if (!_oCtrlCalendriers.Lecture_Seule && _oCtrlCalendriers.getCodeSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante).Trim().Length > 0 && !_blnEchelleDeTemps)
            {
                oMenuCellule = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3186", "Modifier Jour Type", new string[] {}));
                // f_Menu_Modifier_Jour_Type becomes the click handler for the day-type submenu; it
                // reads the hour code from the clicked item's Tag.
                EventHandler action = new EventHandler(f_Menu_Modifier_Jour_Type);
                f_Ajoute_Sous_Menu_JourType(ref oMenuCellule, ref action);
                // The exceptional-hours item needs exactly one selected cell and day detail in
                // _sDetailSemaineCourante.
                if (gri_Calendrier.CurrentSelectionCells.Count == 1 && _sDetailSemaineCourante.claJour != null)
                {
                    // The caption depends on whether the day already has the Horaires category:
                    // create when it does not, modify when it does. Both captions run
                    // f_Menu_Modifier_Horaire.
                    if (_sDetailSemaineCourante.claJour.Categorie != (short)eJourType.Horaires)
                        oMenuCellule = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3984", "Créer un horaire exceptionnel ...", new string[] {}), null, delegate (object _, EventArgs __)
                         {
                             f_Menu_Modifier_Horaire();
                         });
                    else
                        oMenuCellule = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3985", "Modifier un horaire exceptionnel", new string[] {}), null, delegate (Object _,EventArgs __) 
                        {
                            f_Menu_Modifier_Horaire();
                        });
                }

                oMenuCellule = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", new string[] {}), null, delegate(Object _, EventArgs __)
                {
                    f_Menu_Afficher_Detail();
                });
                var _with29 = oMenuCellule;
                // The detail item is checked whenever _blnAfficheDetail is true.
                _with29.Checked = _blnAfficheDetail;
                // Copy items are offered only for a cell selection, and paste only when the
                // current copy in _oCtrlCalendriers is of cell type.
                if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Cellule)
                {
                    oSepCellule = p_Menu.Items.Add("-");
                    p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3157", "Copier sélection", new string[] {}), null, new EventHandler(f_Menu_Copier_Cellules));
                }

                if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Cellule)
                    p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3158", "Copier sélection vers machine ...", new string[] {}), null, new EventHandler(f_Menu_Copier_Cellules_Machines));

                if (_oCtrlCalendriers.CurrentCopyType == CalreVo.Controls.eDataGridViewTypeSelection.Cellule)
                {
                    // The copy block may already have added a separator; when it has, the paste
                    // item reuses it, so the two groups share one separator.
                    if (oSepCellule == null)
                        oSepCellule = p_Menu.Items.Add("-");
                    p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3159", "Coller sélection", new string[] {}), null, new EventHandler(f_Menu_Coller_Cellules));
                }

                // Select all and delete always close the editable menu, after their own separator.
                p_Menu.Items.Add("-");
                p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3187", "Sélectionner tout", new string[] {}), null, new EventHandler(f_Menu_Tout_Selectionner));
                p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#1169", "Supprimer", new string[] {}), null, new EventHandler(f_Menu_Effacer_Contenu_Cellule));
            }
            else
            {
                oMenuCellule = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", new string[] {}), null, delegate(object _, EventArgs __)
                {
                    f_Menu_Afficher_Detail();
                });
                oMenuCellule.Checked = _blnAfficheDetail;
            }
        }

        /// <summary>
        /// Applies the day type chosen in the day-type submenu to the selection. A cell selection
        /// updates each selected first-of-day cell and refreshes its row. A column selection
        /// updates that day on every grid row and refreshes the whole column. Other selection types
        /// change no data, but the week detail is recomputed at the end in every case.
        /// </summary>
        private void f_Menu_Modifier_Jour_Type(object sender, EventArgs e)
        {
            DateTime dteDateEnCours;
            // The hour code is taken from the clicked menu item's Tag.
            string strCodeHeure = (string)((ToolStripItem)sender).Tag;
            _blnActionEncours = true;
            int shtNumJour;
            switch (gri_Calendrier.CurrentSelectionType)
            {
                case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:
                    foreach (DataGridViewTextBoxCell oCellule in gri_Calendrier.SelectedCells)
                    {
                        if (oCellule.ColumnIndex >= 6 && (oCellule.ColumnIndex - 6) % 3 == 0)
                        {
                            shtNumJour = (int)Math.Round((oCellule.ColumnIndex - 6) / 3.0 + 1d);
                            dteDateEnCours = f_getDateLigne(oCellule.RowIndex);
                            // Gestion de l'horaire de suppression
                            if (Strings.StrComp(strCodeHeure, "SUPP", Constants.vbTextCompare) == 0)
                                strCodeHeure = string.Empty;
                            // For single cells the last argument of set_Jour_Type is true; in the
                            // column branch below it is false.
                            _oCtrlCalendriers.set_Jour_Type(_oCtrlCalendriers.Code_Calendrier_Unique, dteDateEnCours, shtNumJour, strCodeHeure, false, true);
                            // The whole row is refreshed, which also rewrites the week-type
                            // columns 4 and 5 for that date.
                            f_Actualise_Ligne(oCellule.RowIndex);
                            _blnActualisePlanning = true;
                        }
                    }
                    break;
                case CalreVo.Controls.eDataGridViewTypeSelection.Colonne:
                    foreach (int intCol in gri_Calendrier.CurrentSelectionColumns.Values)
                    {
                        if (intCol >= 6 && (intCol - 6) % 3 == 0)
                        {
                            shtNumJour = (int)Math.Round((intCol - 6) / 3.0 + 1d);
                            if (Strings.StrComp(strCodeHeure, "SUPP", Constants.vbTextCompare) == 0)
                                strCodeHeure = string.Empty;
                            // set_Jour_Type is called once per row with that row's date, and the
                            // column is redrawn only once, after the loop.
                            for (int intRow = 0, loopTo = gri_Calendrier.RowCount - 1; intRow <= loopTo; intRow++)
                            {
                                dteDateEnCours = f_getDateLigne(intRow);
                                _oCtrlCalendriers.set_Jour_Type(_oCtrlCalendriers.Code_Calendrier_Unique, dteDateEnCours, shtNumJour, strCodeHeure, false, false);
                            }

                            // Actualisation
                            f_Actualise_Colonne(intCol);
                            _blnActualisePlanning = true;
                        }
                    }
                    break;
            }
            f_Rafraichir_Detail();
            _blnActionEncours = false;
        }

        /// <summary>
        /// Assigns the week type held in the clicked item's Tag to the date of each selected row.
        /// Only a row selection is handled; for any other selection type the method only recomputes
        /// the week detail.
        /// </summary>
        private void f_Menu_Modifier_Semaine_Type(object sender, EventArgs e)
        {
            DateTime dteDateEnCours;
            claAppGestionSemaine oSemaine;
            string strCodeSem = (string)((ToolStripItem)sender).Tag;
            _blnActionEncours = true;
            switch (gri_Calendrier.CurrentSelectionType)
            {
                case CalreVo.Controls.eDataGridViewTypeSelection.Ligne:
                    foreach (int intRow in gri_Calendrier.CurrentSelectionRows.Values)
                    {
                        dteDateEnCours = f_getDateLigne(intRow);
                        _oCtrlCalendriers.set_Semaine_Hebdomadaire(_oCtrlCalendriers.Code_Calendrier_Unique, dteDateEnCours, strCodeSem);

                        // Actualisation
                        oSemaine = _oCtrlCalendriers.getSemaineHebdo(_oCtrlCalendriers.Code_Calendrier_Unique, dteDateEnCours);
                        if (oSemaine != null)
                        {
                            gri_Calendrier.Rows[intRow].Cells[4].Value = oSemaine.Enregistrement.COD_SEMAINE_TYPE;
                            gri_Calendrier.Rows[intRow].Cells[5].Value = oSemaine.Enregistrement.LIB_SEMAINE_TYPE;
                        }

                        _blnActualisePlanning = true;

                        f_Actualise_Ligne(intRow);
                    }
                    break;
            }
            _blnActionEncours = false;
            f_Rafraichir_Detail();
        }
        private void f_Menu_Copier_Cellules(object sender, EventArgs e)
        {
            f_Copier_Selection();
        }

        private void f_Menu_Coller_Cellules(object sender, EventArgs e)
        {
            // A plain cell paste uses the Defaut() options with blnJoursFeries turned off.
            var oOptions = default(sOptionsCopie);

            oOptions.Defaut();
            oOptions.blnJoursFeries = false;
            f_Coller_Cellules(oOptions);
        }

        /// <summary>
        /// Pastes copied days at the current selection. The top cell of the selection becomes the
        /// anchor, stored in _intCurrentColumnLocation and _intCurrentRowLocation.
        /// f_Coller_Cellules_Multiples places the copy's reference cell on that anchor.
        /// </summary>
        private void f_Coller_Cellules(sOptionsCopie p_Options)
        {
            var oPosition = f_getTopCellCurrentSelection();
            _intCurrentColumnLocation = oPosition.Column;
            _intCurrentRowLocation = oPosition.Row;
            // When f_Controle_Destination_Copie refuses the target, a message box explains why and
            // nothing is changed. This return happens before the form is suspended, so nothing
            // needs resuming.
            if (!f_Controle_Destination_Copie())
            {
                f_Affiche_MessageCopieImpossible();
                return;
            }
            Formulaire_Suspendre(true);

            // Gestion des types
            if (_oCtrlCalendriers.CurrentCopyType == CalreVo.Controls.eDataGridViewTypeSelection.Cellule && _oCtrlCalendriers.CurrentCopyDays.Count == 1)
                // Source unique.
                f_Coller_Cellule_Unique(p_Options);
            else if (_oCtrlCalendriers.CurrentCopyType == CalreVo.Controls.eDataGridViewTypeSelection.Cellule)
                // Sources multiples | Donc destination unique avec point d'appui défini.
                f_Coller_Cellules_Multiples(p_Options);
            f_Rafraichir_Detail();
            Formulaire_Suspendre(false);
            gri_Calendrier.Refresh();
        }

        /// <summary>
        /// Recomputes the current week detail and redraws the detail panel. The edit and paste
        /// handlers in this class call it after changing data.
        /// </summary>
        private void f_Rafraichir_Detail()
        {
            _sDetailSemaineCourante = this.f_Calcul_Detail_Semaine();
            this.f_Actualise_Detail();
        }
        /// <summary>
        /// Copies the single copied day onto every selected first-of-day cell, within this
        /// calendar. It returns at once unless the grid's pending copy is a cell copy of at most
        /// one element.
        /// </summary>
        private void f_Coller_Cellule_Unique(sOptionsCopie p_Options)
        {
            string strCodeCalendrierDestination = _oCtrlCalendriers.Code_Calendrier_Unique;
            string strCodeCalendrierSource = _oCtrlCalendriers.Code_Calendrier_Unique;
            if (gri_Calendrier.GetCopieEnCours.CopyType != CalreVo.Controls.eDataGridViewTypeSelection.Cellule)
                return;
            if (gri_Calendrier.GetCopieEnCours.Count > 1)
                return;

            // Position de copie
            int intColonneSource = gri_Calendrier.GetCopieEnCours.OriginColumn;
            int intLigneSource = gri_Calendrier.GetCopieEnCours.OriginRow;

            // Date correspondante
            int intColonneOrigine = intColonneSource;
            int intLigneOrigine = intLigneSource;
            // The source date comes from the copy's origin row. Each target cell uses its own
            // row's date.
            DateTime dteDateSource = f_getDateLigne(intLigneOrigine);
            foreach (CalreVo.Controls.sDataGridViewCellCoordinate oSelection in gri_Calendrier.CurrentSelectionCells.Values)
            {
                int intColonneCourante = oSelection.Column;
                if (intColonneCourante < 6 || (intColonneCourante - 6) % 3 != 0)
                    continue;
                int intLigneCourante = oSelection.Row;
                DateTime dteDateDestination = f_getDateLigne(intLigneCourante);
                // Example: an origin in column 9 gives source day 2, and a selected cell in column
                // 15 receives it as day 4.
                int intNumJourSource = (int)Math.Round((intColonneOrigine - 6) / 3.0 + 1d);
                int intNumJourDestination = (int)Math.Round((intColonneCourante - 6) / 3.0 + 1d);

                // Copie de la cellule
                if (_oCtrlCalendriers.Copie_Jour(strCodeCalendrierDestination, dteDateSource, intNumJourSource, strCodeCalendrierSource, dteDateDestination, intNumJourDestination, p_Options))
                {
                    // Acutalisation des lignes
                    f_Actualise_Cellule(intColonneCourante, intLigneCourante);
                    _blnActualisePlanning = true;
                }
            }
        }
        /// <summary>
        /// Pastes a block of copied days and keeps its shape. Each copied element carries an offset
        /// from the copy's origin. The source cell is origin plus offset, and the target cell is
        /// the paste anchor plus the same offset.
        /// </summary>
        private void f_Coller_Cellules_Multiples(sOptionsCopie p_Options)
        {
            int intColonneOrigine, intLigneOrigine;
            int intColonneDestination, intLigneDestination;
            int intColonneCourante, intLigneCourante;
            int intEcartColonne, intEcartLigne;
            int shtNumJourSource, shtNumJourDestination;
            string strCodeCalendrierDestination = _oCtrlCalendriers.Code_Calendrier_Unique;
            string strCodeCalendrierSource = _oCtrlCalendriers.Code_Calendrier_Unique;
            DateTime dteDateSource;
            DateTime dteDateDestination;
            if (gri_Calendrier.GetCopieEnCours.CopyType != CalreVo.Controls.eDataGridViewTypeSelection.Cellule)
                return;

            // Position de copie
            intColonneOrigine = gri_Calendrier.GetCopieEnCours.OriginColumn;
            intLigneOrigine = gri_Calendrier.GetCopieEnCours.OriginRow;
            intColonneDestination = _intCurrentColumnLocation;
            intLigneDestination = _intCurrentRowLocation;

            // Date correspondante

            foreach (CalreVo.Controls.VsDataGridViewCopyElement oParcours in gri_Calendrier.GetCopieEnCours)
            {
                // Example: origin column 6 row 2, anchor column 12 row 5 and offset (3, 1) give
                // source column 9 row 3 (day 2) and target column 15 row 6 (day 4).
                intColonneCourante = intColonneOrigine + oParcours.Decalage_Reference_X;
                intLigneCourante = intLigneOrigine + oParcours.Decalage_Reference_Y;
                intEcartColonne = intColonneDestination + oParcours.Decalage_Reference_X;
                intEcartLigne = intLigneDestination + oParcours.Decalage_Reference_Y;
                dteDateSource = f_getDateLigne(intLigneCourante);
                dteDateDestination = f_getDateLigne(intEcartLigne);
                // shtNumJourSource first holds only the remainder. The copy goes ahead only when
                // both source and target columns give a remainder of zero; the real day numbers
                // are computed after that.
                shtNumJourSource = (intColonneCourante - 6) % 3;
                if (shtNumJourSource == 0)
                {
                    shtNumJourDestination = (intEcartColonne - 6) % 3;
                    if (shtNumJourDestination == 0)
                    {
                        shtNumJourSource = (int)Math.Round((intColonneCourante - 6) / 3.0 + 1d);
                        shtNumJourDestination = (int)Math.Round((intEcartColonne - 6) / 3.0 + 1d);
                        if (_oCtrlCalendriers.Copie_Jour(strCodeCalendrierDestination, dteDateSource, shtNumJourSource, strCodeCalendrierSource, dteDateDestination, shtNumJourDestination, p_Options))
                        {
                            // Acutalisation des lignes
                            f_Actualise_Cellule(intEcartColonne, intEcartLigne);
                            _blnActualisePlanning = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for paste options in frmOptionsCopie, starting from the last options used. On OK
        /// they are kept in _OptionsCopieCourante for the next time and the cells are pasted with
        /// them. Cancel changes nothing.
        /// </summary>
        private void f_Menu_Coller_Cellules_Options(object sender, EventArgs e)
        {
            var fClone = new frmOptionsCopie(_oBag);

            fClone.Formulaire_Configurer(_oBag.Local.GetText(Asy.Id_Res, "_#3062", "Coller avec options ...", new string[] {}), _oBag.Local.GetText(Asy.Id_Res, "_#3063", "Sélectionnez les éléments à coller :", new string[] {}), _OptionsCopieCourante, false, false, false);
            if (fClone.ShowDialog(this) == DialogResult.OK)
            {
                _OptionsCopieCourante = fClone.Options;
                f_Coller_Cellules(_OptionsCopieCourante);
            }
        }
        private void f_Menu_Tout_Selectionner(object sender, EventArgs e)
        {
            gri_Calendrier.SelectAll();
        }

        /// <summary>
        /// Copies the copied weeks to the calendars of other resources picked in
        /// frmSelectionCopieVers, using the options chosen in that dialog.
        /// </summary>
        private void f_Menu_Coller_Cellules_Machines(object sender, EventArgs e)
        {
            var frm = new frmSelectionCopieVers(_oBag, _oPlanning);
            // The dialog is given the resource code that owns the copied calendar.
            frm.CodeRessourceCopiee = _oCtrlCalendriers.get_Code_Ressource_Calendrier(_oCtrlCalendriers.CurrentCopyCalendar);
            frm.Formulaire_Configurer(_OptionsCopieCourante, true, true);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // Collage par jour avec options
                var lisDatesSemaines = new List<DateTime>();
                string strCalendrierSource = string.Empty;
                // Gathers the dates of all copied weeks. The source calendar is overwritten on
                // each pass, so the last copied week decides it.
                foreach (sCopieSemaine oSemaine in _oCtrlCalendriers.CurrentCopyWeeks)
                {
                    lisDatesSemaines.Add(oSemaine.dteDateSemaine);
                    strCalendrierSource = oSemaine.strCodeCalendrier;
                }

                // Boucle de lecture des calendriers
                gri_Calendrier.ClearSelection();
                // For each picked resource, every grid column is scanned. A column qualifies when
                // its tag has a non-blank calendar code and a resource code equal to the picked
                // one, compared without regard to case.
                foreach (string strCodeRes in frm.Selection)
                {
                    for (int intCol = 0, loopTo = gri_Calendrier.Columns.Count - 1; intCol <= loopTo; intCol++)
                    {
                        var oTag = f_getColonneTag(intCol);
                        if (oTag.strCodeCal.Trim().Length > 0)
                        {
                            // Colonne de Code Calendrier non à blanc. Recherche du Code Ressource
                            if (Strings.StrComp(oTag.strCodeRes, strCodeRes, Constants.vbTextCompare) == 0)
                            {
                                // La ressource dont le calendrier fait partie
                                // de la liste.

                                // Le calendrier de destination n'est pas le
                                // calendrier source.
                                if (Strings.StrComp(strCalendrierSource, oTag.strCodeCal, Constants.vbTextCompare) != 0)
                                {
                                    // Copie des dates.
                                    foreach (DateTime dteDate in lisDatesSemaines)
                                    {
                                        // Each week is copied to the same date in the target
                                        // calendar; any success sets _blnActualisePlanning.
                                        if (_oCtrlCalendriers.Copie_Semaines(strCalendrierSource, dteDate, oTag.strCodeCal, dteDate, frm.Options))
                                            _blnActualisePlanning = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // Actualisations des lignes
                foreach (DateTime dteDate in lisDatesSemaines)
                    this.f_Actualise_Ligne(f_getLigneDate(dteDate));
            }
        }
        private void f_Menu_Effacer_Contenu_Cellule(object sender, EventArgs e)
        {
            this.f_Efface_Contenu();
        }
        /// <summary>
        /// Appends the column-header menu items. Under the same writable, annual-week and
        /// _blnEchelleDeTemps conditions as the cell menu, it offers the detail toggle, a separator
        /// and select all columns; otherwise it offers only the detail toggle.
        /// </summary>
        private void f_Ajoute_Menu_Colonne(ref ContextMenuStrip p_Menu)
        {
            if (!_oCtrlCalendriers.Lecture_Seule && _oCtrlCalendriers.getCodeSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante).Trim().Length > 0 && !_blnEchelleDeTemps)
            {
                var _with30 = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", new string[] {}), null, delegate(Object _, EventArgs __)
                {
                    f_Menu_Afficher_Detail();
                });
                _with30.Checked = _blnAfficheDetail;
                p_Menu.Items.Add("-");
                p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3166", "Sélectionner toutes les colonnes", new string[] {}), null, new EventHandler(f_Menu_Select_Colonnes));
            }
            else
            {
                var _with31 = (ToolStripMenuItem)p_Menu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3073", "Afficher détail", new string[] {}), null, delegate(Object _, EventArgs __)
                {
                    f_Menu_Afficher_Detail();
                });
                _with31.Checked = _blnAfficheDetail;
            }
        }

        /// <summary>
        /// Sets the annual week type of the current year for this calendar, sets
        /// _blnActualisePlanning and then reloads through f_Actualiser_Liste.
        /// </summary>
        private void f_Menu_Modifier_Semaine_Type_Annuelle(string p_strCodeSem)
        {
            _oCtrlCalendriers.set_Semaine_Annuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante, p_strCodeSem);
            _blnActualisePlanning = true;
            f_Actualiser_Liste();
        }

        private void f_Menu_Copier_Calendrier(object sender, EventArgs e)
        {
            f_Copier_Selection();
        }

        /// <summary>
        /// Records the current selection as the copy source, in _oCtrlCalendriers and through
        /// gri_Calendrier.Copier. The paste button is enabled at the end whatever the selection
        /// type.
        /// </summary>
        private void f_Copier_Selection(bool p_blnSansMessage = false)
        {
            switch (gri_Calendrier.CurrentSelectionType)
            {
                case CalreVo.Controls.eDataGridViewTypeSelection.Colonne:
                    var oCopieSemaine = default(sCopieSemaine);
                    if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Colonne)
                    {
                        // For each selected column, every selected cell is recorded as a week,
                        // made of its row date and the calendar in its column's tag. When the
                        // column carries a calendar tag, the whole calendar is copied too, and
                        // Copier is called after each of the two steps.
                        foreach (int intCol in gri_Calendrier.CurrentSelectionColumns.Values)
                        {
                            foreach (CalreVo.Controls.sDataGridViewCellCoordinate oSelection in gri_Calendrier.CurrentSelectionCells.Values)
                            {
                                oCopieSemaine.dteDateSemaine = f_getDateLigne(oSelection.Row);
                                oCopieSemaine.strCodeCalendrier = f_getColonneTag(oSelection.Column).strCodeCal;
                                _oCtrlCalendriers.Add_Copie_Semaines(oCopieSemaine);
                            }
                            gri_Calendrier.Copier(null);

                            // Calendrier de la colonne
                            var oCol = gri_Calendrier.Columns[intCol];
                            if (oCol.Tag != null)
                            {
                                _oCtrlCalendriers.Copie_Calendrier(((sTagCalendrier)oCol.Tag).strCodeCal);
                                gri_Calendrier.Copier(null);
                            }
                        }
                    }
                    break;
                case CalreVo.Controls.eDataGridViewTypeSelection.Ligne:
                    var oCopieSemaineLigne = default(sCopieSemaine);
                    // Rows are recorded only when Debute_Semaines returns true. Each selected
                    // row's date is recorded with this form's calendar.
                    if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Ligne && _oCtrlCalendriers.Debute_Semaines())
                    {
                        // Ajout des cases selectionnées
                        foreach (int intRow in gri_Calendrier.CurrentSelectionRows.Values)
                        {
                            oCopieSemaineLigne.dteDateSemaine = f_getDateLigne(intRow);
                            oCopieSemaineLigne.strCodeCalendrier = _oCtrlCalendriers.Code_Calendrier_Unique;
                            _oCtrlCalendriers.Add_Copie_Semaines(oCopieSemaineLigne);
                        }
                        gri_Calendrier.Copier(null);
                    }
                    break;
                case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:
                    var oCopieJour = new claAppGestionSemaine(_oBag, _oPlanning);
                    oCopieJour.Lecture_Seule = true;
                    // Cells are recorded only when Debute_Copie_Jours returns true, and only for
                    // first-of-day columns.
                    if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Cellule && _oCtrlCalendriers.Debute_Copie_Jours())
                    {
                        // Ajout des cases selectionnées
                        foreach (CalreVo.Controls.sDataGridViewCellCoordinate oSelection in gri_Calendrier.CurrentSelectionCells.Values)
                        {
                            if (oSelection.Column >= 6 && (oSelection.Column - 6) % 3 == 0)
                            {
                                var oCopieJourLocale = default(sCopieSemaine);
                                oCopieJourLocale.dteDateSemaine = f_getDateLigne(oSelection.Row);
                                // Example: a selected cell in column 12 is recorded as day (12 -
                                // 6) / 3 + 1 = 3 of its row's date.
                                oCopieJourLocale.shtNumJour = (short)Math.Round((oSelection.Column - 6) / 3.0 + 1d);
                                oCopieJourLocale.strCodeCalendrier = _oCtrlCalendriers.Code_Calendrier_Unique;
                                _oCtrlCalendriers.Add_Copie_Jour(oCopieJourLocale);
                            }
                        }
                        gri_Calendrier.Copier(null);
                    }
                    break;
            }
            tsb_Coller.Enabled = true;
        }

        /// <summary>
        /// Pastes a copied calendar with the Defaut() options. Unlike the cell and row pastes,
        /// blnJoursFeries is left as Defaut() sets it.
        /// </summary>
        private void f_Menu_Coller_Calendrier(object sender, EventArgs e)
        {
            var oOptions = default(sOptionsCopie);
            oOptions.Defaut();
            f_Coller_Calendrier(oOptions);
        }

        /// <summary>
        /// Works like the cell variant, except the dialog is configured with its three flags set to
        /// true and the chosen options go to f_Coller_Calendrier.
        /// </summary>
        private void f_Menu_Coller_Calendrier_Options(object sender, EventArgs e)
        {
            var fClone = new frmOptionsCopie(_oBag);

            fClone.Formulaire_Configurer(_oBag.Local.GetText(Asy.Id_Res, "_#3062", "Coller avec options ...", new string[] {}),
                                         _oBag.Local.GetText(Asy.Id_Res, "_#3063", "Sélectionnez les éléments à coller :", new string[] {}),
                                         _OptionsCopieCourante, true, true, true);
            if (fClone.ShowDialog(this) == DialogResult.OK)
            {
                _OptionsCopieCourante = fClone.Options;
                f_Coller_Calendrier(_OptionsCopieCourante);
            }
        }
        /// <summary>
        /// Pastes whatever was copied last, chosen by _oCtrlCalendriers.CurrentCopyType. Cells and
        /// rows are pasted with blnJoursFeries turned off, calendars with the Defaut() options. Any
        /// other copy type does nothing.
        /// </summary>
        private void f_Coller_Element()
        {
            var oOptions = default(sOptionsCopie);
            oOptions.Defaut();

            switch (_oCtrlCalendriers.CurrentCopyType)
            {
                case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:
                    oOptions.blnJoursFeries = false;
                    f_Coller_Cellules(oOptions);
                    break;
                case CalreVo.Controls.eDataGridViewTypeSelection.Ligne:
                    oOptions.blnJoursFeries = false;
                    f_Coller_Lignes(oOptions);
                    break;
                case CalreVo.Controls.eDataGridViewTypeSelection.Colonne:
                    // Actualisation du calendrier. Peut changer le type d'action.
                    f_Coller_Calendrier(oOptions);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Pastes the copied calendar, for the current year, into each selected column that carries
        /// a calendar tag. Only a column selection pastes anything, and each column whose
        /// Coller_Calendrier returns true is rebuilt.
        /// </summary>
        private void f_Coller_Calendrier(sOptionsCopie p_sOptions)
        {
            // A refused destination shows the error message and returns before the form is
            // suspended.
            if (!f_Controle_Destination_Copie())
            {
                f_Affiche_MessageCopieImpossible();
                return;
            }
            Formulaire_Suspendre(true);
            if (gri_Calendrier.CurrentSelectionType == CalreVo.Controls.eDataGridViewTypeSelection.Colonne)
            {
                foreach (int intCol in gri_Calendrier.CurrentSelectionColumns.Values)
                {
                    var oColonne = gri_Calendrier.Columns[intCol];
                    if (!(oColonne.Tag == null))
                    {
                        if (_oCtrlCalendriers.Coller_Calendrier(((sTagCalendrier)oColonne.Tag).strCodeCal, _oAnneeCourante, p_sOptions))
                        {
                            f_Actualise_Colonne(intCol);
                            _blnActualisePlanning = true;
                        }
                    }
                }
            }
            f_Rafraichir_Detail();
            Formulaire_Suspendre(false);
            gri_Calendrier.Refresh();
        }

        /// <summary>
        /// Explains a refused paste. When copy and selection are of the same type, the message
        /// reports that source and destination overlap, worded for days, a day column or weeks.
        /// When the types differ, it reports that they are not compatible. A matching type outside
        /// those three leaves the message empty.
        /// </summary>
        private void f_Affiche_MessageCopieImpossible()
        {
            string strMessage = string.Empty;
            if (_oCtrlCalendriers.CurrentCopyType == gri_Calendrier.CurrentSelectionType)
            {
                switch (_oCtrlCalendriers.CurrentCopyType)
                {
                    case CalreVo.Controls.eDataGridViewTypeSelection.Cellule:
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3107", "Impossible d'effectuer la copie des jours, car un ou plusieurs jours de destination sont également des jours copiés.", new string[] {});
                        break;
                    case CalreVo.Controls.eDataGridViewTypeSelection.Colonne:
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3108", "Impossible d'effectuer la copie des jours, car un des jours de destination est également celui qui est copié.", new string[] {});
                        break;
                    case CalreVo.Controls.eDataGridViewTypeSelection.Ligne:
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3109", "Impossible d'effectuer la copie des semaines, car une ou plusieurs des semaines de destination sont également des semaines copiées.", new string[] {});
                        break;
                }
            }
            else
                strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3167", "Impossible d'effectuer la copie, car la source et la destination ne sont pas compatibles.", new string[] {});
            MessageBox.Show(this, strMessage, _oBag.Local.GetText(Asy.Id_Res, "_#3069", "Copie impossible", new string[] {}), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
