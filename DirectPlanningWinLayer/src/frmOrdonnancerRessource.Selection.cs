/*
 * Lets the user copy the form's saved configuration to other resource groups, and keeps two task
 * grids, the main Gantt window and a move controller in step while tasks are reordered or moved
 * between resources. Grid 1 is filtered to tasks whose FLAG_TACHE_A_PLANIFIER is False and grid 2
 * to those where it is True, each for its own resource code and from a start-date limit kept in
 * _dteLimite_Ressource1/2. Every move goes through _oControleur: its modification list is cleared,
 * the move is requested, and f_Actualise_Taches_Modifiees then writes the modified tasks back into
 * the grids' data rows, widens the filters when needed and repaints. Selection changes copy the
 * grid selection into _lstListeSelectionGrille1/2 and pass it to the Gantt window, and
 * _blnSuspendSelection blocks re-entry while one is running. Moves set _blnDeplacement_Initier for
 * their duration and call f_Suspendre_Formulaire(false) only when their own
 * f_Suspendre_Formulaire(true) returned true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Controls;
using CalreVo.Kernel;
using DragEventArgs = System.Windows.Forms.DragEventArgs;

namespace DirectPlanning.WinLayer
{
    internal partial class frmOrdonnancerRessource : Form
    {
        /// <summary>
        /// Asks the user for target sections or resource groups, with the current group excluded,
        /// then saves the current entry and writes its serialised form under each target's registry
        /// key. With the all-groups choice the targets are every other current row of
        /// GROUPE_RESSOURCE. Otherwise they are the codes picked in the dialog.
        /// </summary>
        private void Action_Copier_Configuration()
        {
            var w_frm = new frmSelectionMachine(_oBag, _oPlanning);
            w_frm.PreSelection = false;
            w_frm.AddMachineExclue(_oListeParam.Code_Groupe_Ressource);
            w_frm.SelectionGroupes = true;
            w_frm.StartPosition = FormStartPosition.CenterParent;
            // The dialog title depends on the planning type. In the other case a name read from
            // the registry replaces the %1 placeholder of the localised text.
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                w_frm.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#3847", "Copier vers les sections suivantes :");
            else
            {
                var w_strCodeRessource = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                    eSousChapitreSysRegistre_General.Base_de_donnees, eCleSysRegistre_Ressource.Nom_Base_De_Donnee);
                w_frm.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#3848",
                    "Copier vers les groupes de ressource '%1' suivants :", new[] { w_strCodeRessource });
            }

            // A false return means the dialog has nothing to offer, and the message tells the user
            // there is no other section in the planning.
            if (!w_frm.Formulaire_Configurer())
            {
                MessageBox.Show(this,
                    _oBag.Local.GetText(Asy.Id_Res, "_#3849",
                        "Il n'existe pas d'autre section dans le planning."),
                    "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (w_frm.ShowDialog(this) == DialogResult.OK)
            {
                // The current entry is saved before any target is written, so the copies are made
                // after the current group's own values are stored.
                Formulaire_Saisie_Enregistrer();

                if (w_frm.Toutes_Machines)
                {
                    // The filter has the form "COD_GROUPE_RESSOURCE <> 'code'", with the code
                    // quoted by PrepareString. DataViewRowState.CurrentRows leaves out deleted
                    // rows.
                    DataRow[] w_drsGroupe = _oPlanning.dsRessource.GROUPE_RESSOURCE.Select(_oPlanning.dsRessource.GROUPE_RESSOURCE
                                                                        .COD_GROUPE_RESSOURCEColumn.ColumnName + " <> " +
                                                                    SqlTools.PrepareString(_oListeParam.Code_Groupe_Ressource, true),
                        "", DataViewRowState.CurrentRows);
                    foreach (var t_drGroupe in w_drsGroupe)
                    {
                        dsRessource0.GROUPE_RESSOURCERow t_dr = (dsRessource0.GROUPE_RESSOURCERow)t_drGroupe;
                        f_Copier_sur_Ressource(t_dr.COD_GROUPE_RESSOURCE);
                    }
                }
                else
                {
                    foreach (string w_strCode in w_frm.Selection)
                        f_Copier_sur_Ressource(w_strCode);
                }
                
                // The success message is shown once for the whole copy, whatever the number of
                // targets, including none.
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3177", "Opération réalisée avec succès."),
                    "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            w_frm.Dispose();
        }
        /// <summary>
        /// Writes the current form entry for one target group under the key "serialize_" plus that
        /// group's code. For example, group "G1" gets the key "serialize_G1" in the
        /// Ordonnancement_Ressource sub-chapter of the ORDONNANCEMENT chapter.
        /// </summary>
        private void f_Copier_sur_Ressource(string p_code_groupe_ressource)
        {
            string w_strCle = "serialize_" + p_code_groupe_ressource;
            string w_strValeur;

            // A separate parameter list is built for the target group, so the serialisation below
            // uses that group's field table and not the one loaded for the current group.
            claAppListeParamOrdonnancerRessource w_oListeParam = new claAppListeParamOrdonnancerRessource(_oBag, ref _oPlanning);
            w_oListeParam.Initialiser(p_code_groupe_ressource);

            w_strValeur = Formulaire_Saisie_Serialiser(w_oListeParam.dsListeConfig.dtListeChamp);
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, 
                eSousChapitreSysRegistre_Ordonnancement.Ordonnancement_Ressource, w_strCle, w_strValeur);

        }
        /// <summary>
        /// Pulls the tasks the controller reports as modified back into the list table and
        /// refreshes the screen. Steps: the form is suspended, the main window is frozen and the
        /// Gantt view made active. Then the present optional columns are found, each matching row
        /// is updated, and a grid's filter is rebuilt when a modified task starts before its limit.
        /// Finally the computed fields, current cell, buttons and grids are refreshed. A null list
        /// from the controller ends the method after the unfreeze step.
        /// </summary>
        private void f_Actualise_Taches_Modifiees()
        {
            // MaxValue is the "no task seen" value. If no planned task is modified,
            // dteMinRessource1 stays MaxValue, the test against _dteLimite_Ressource1 below can
            // never be true, and grid 1's filter is left as it is.
            var dteMinRessource1 = DateTime.MaxValue;
            var dteMinRessource2 = DateTime.MaxValue;
            bool w_blnSuspendreSelection = false;

            // Initialiser les variables
            bool w_flagPresenceColonneDureeTachePlanifiee = false;
            bool w_flagPresenceColonneTachePlanifier = false;
            bool w_flagPresenceColonneDateDebutTache = false;
            bool w_flagPresenceColonneDateFinTache = false;
            bool w_flagPresenceColonneLibelleDateFinTache = false;
            bool w_flagPresenceColonneDateDebutTacheNS = false;
            bool w_flagPresenceColonneLibelleAvancement = false;
            bool w_flagPresenceColonneRessource = false;
            bool w_flagSuspenduFormulaire;

            // The returned flag tells whether this call did the suspending. Only then are the form
            // resumed and the application unfrozen at the end, so an outer caller that already
            // suspended the form keeps control of that.
            w_flagSuspenduFormulaire = f_Suspendre_Formulaire(true);

            frmMain.DefInstance.Focus();
            frmMain.DefInstance.Activate();
            frmMain.DefInstance.Formulaire_Geler_Application();

            frmMain.DefInstance.MDI_Gantt_SetActif();

            
            List<claAppGestionTache> w_lsTachesModifiees = _oControleur.getListeTacheModifiees();
            if (w_lsTachesModifiees == null)
            {
                if (w_flagSuspenduFormulaire) {
                    frmMain.DefInstance.Formulaire_Geler_Application(false);
                    f_Suspendre_Formulaire(false);
                }
                return;
            }

            // The list table's columns depend on the configuration, so each optional column is
            // checked once here, and the loop below writes only the columns that exist.
            if (_ds_Liste.Tables[0].Columns.Contains("DUREE_TACHE_PLANIFIEE"))
                w_flagPresenceColonneDureeTachePlanifiee = true;
            if (_ds_Liste.Tables[0].Columns.Contains("DUREE_TACHE_PLANIFIEE"))
                w_flagPresenceColonneDureeTachePlanifiee = true;
            if (_ds_Liste.Tables[0].Columns.Contains("FLAG_TACHE_A_PLANIFIER"))
                w_flagPresenceColonneTachePlanifier = true;
            if (_ds_Liste.Tables[0].Columns.Contains("DATE_DEBUT_TACHE"))
                w_flagPresenceColonneDateDebutTache = true;
            if (_ds_Liste.Tables[0].Columns.Contains("DATE_FIN_TACHE"))
                w_flagPresenceColonneDateFinTache = true;
            if (_ds_Liste.Tables[0].Columns.Contains("LIB_FIN_TACHE"))
                w_flagPresenceColonneLibelleDateFinTache = true;
            if (_ds_Liste.Tables[0].Columns.Contains("DATE_DEBUT_TACHE_NS"))
                w_flagPresenceColonneDateDebutTacheNS = true;
            if (_ds_Liste.Tables[0].Columns.Contains("LIB_AVANCEMENT_TACHE"))
                w_flagPresenceColonneLibelleAvancement = true;
            if (_ds_Liste.Tables[0].Columns.Contains("COD_RESSOURCE"))
                w_flagPresenceColonneRessource = true;


            foreach (var w_tache in w_lsTachesModifiees)
            {
                // The row is found by a filter such as "ID_TACHE = 42". It is updated only when
                // exactly one row matches. A task that is not in the list, or that appears several
                // times, is left alone.
                DataRow[] w_lstDataRow = _ds_Liste.Tables[0].Select(_oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName + " = " + w_tache.Identifiant);
                if (w_lstDataRow.Length == 1)
                {
                    // BeginEdit holds the row's changes until EndEdit below. EndEdit is still
                    // reached when a write throws, because both catch blocks swallow the error.
                    w_lstDataRow[0].BeginEdit();
                    try
                    {
                        if (w_flagPresenceColonneTachePlanifier)
                            w_lstDataRow[0][_oPlanning.dsTache.TACHE.FLAG_TACHE_A_PLANIFIERColumn.ColumnName] = !w_tache.Est_Planifier;

                        if (w_flagPresenceColonneDateDebutTache)
                            w_lstDataRow[0][_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName] = w_tache.Date_Debut_Tache;


                        // Keeps the earliest start per grid. For example, planned tasks starting
                        // on the 10th and the 8th leave dteMinRessource1 on the 8th, which is then
                        // compared with _dteLimite_Ressource1.
                        if (w_tache.Est_Planifier)
                        {
                            dteMinRessource1 = DateTimeTools.GetMinDate(dteMinRessource1, w_tache.Date_Debut_Tache);
                        }
                        else
                        {
                            dteMinRessource2 = DateTimeTools.GetMinDate(dteMinRessource2, w_tache.Date_Debut_Tache);
                        }


                        if (w_flagPresenceColonneDateFinTache)
                            w_lstDataRow[0][_oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName] = w_tache.Date_Fin_Tache;

                        if (w_flagPresenceColonneLibelleDateFinTache)
                            w_lstDataRow[0]["LIB_FIN_TACHE"] = GetLibelleDateFin(w_tache);

                        if (w_flagPresenceColonneDateDebutTacheNS)
                            w_lstDataRow[0]["DATE_DEBUT_TACHE_NS"] = _oListeParam.Calcul_Num_Semaine(w_tache.Date_Debut_Tache);

                        if (w_flagPresenceColonneLibelleAvancement)
                            w_lstDataRow[0]["LIB_AVANCEMENT_TACHE"] = w_tache.Libelle_Etat_Avancement();

                        if (w_flagPresenceColonneRessource)
                            w_lstDataRow[0][_oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName] = w_tache.Code_Ressource;

                    }
                    catch (Exception)
                    {
                        // Pour compatibilité paramétrage
                    }

                    // The duration is written in its own try block, so a failure among the writes
                    // above does not stop this column from being updated.
                    try
                    {
                        if (w_flagPresenceColonneDureeTachePlanifiee)
                            w_lstDataRow[0][_oPlanning.dsTache.TACHE.DUREE_TACHE_PLANIFIEEColumn.ColumnName] = w_tache.Duree_Total_Planifie;
                    }
                    catch
                    {
                        // Pour compatibilité paramétrage
                    }

                    w_lstDataRow[0].EndEdit();

                }
            }

            // A modified task may now start before the date bound in the grid's filter. In that
            // case the filter and its limit are recomputed so the grid's rows are rebuilt.
            if (dteMinRessource1 < _dteLimite_Ressource1)
                f_MAJ_Filtre_Grille(1, dteMinRessource1);

            if (dteMinRessource2 < _dteLimite_Ressource2)
                f_MAJ_Filtre_Grille(2, dteMinRessource2);

            f_Dataset_Calcul_Champs_Supplementaires(1);
            f_Dataset_Calcul_Champs_Supplementaires(2);

            // The current cell moves to column 10 of the first modified task's row, looked up in
            // grid 1 first and then in grid 2. The other grid's current cell is cleared. A task
            // found in neither grid leaves both current cells unchanged.
            if (w_lsTachesModifiees.Count > 0 && !w_blnSuspendreSelection)
            {
                int w_intRow = f_getRowGridByIdTache(1, w_lsTachesModifiees[0].Identifiant);
                if (w_intRow >= 0)
                {
                    gri_Liste1.CurrentCell = gri_Liste1.Rows[w_intRow].Cells[10];
                    gri_Liste2.CurrentCell = null;
                }
                else
                {
                    w_intRow = f_getRowGridByIdTache(2, w_lsTachesModifiees[0].Identifiant);
                    if (w_intRow >= 0)
                    {
                        gri_Liste2.CurrentCell = gri_Liste2.Rows[w_intRow].Cells[10];
                        gri_Liste1.CurrentCell = null;
                    }
                }
            }


            Formulaire_Agencer_Boutons();
            f_Actualise_Grilles();

            if (w_flagSuspenduFormulaire)
            {
                frmMain.DefInstance.Formulaire_Geler_Application(false);
                f_Suspendre_Formulaire(false);
            }

            // Focus returns to this form after the Gantt view was made active at the start.
            Focus();
            Activate();
        }
        /// <summary>
        /// Rebuilds the permanent filter of grid 1 or 2 from three parts: that grid's resource
        /// code, its FLAG_TACHE_A_PLANIFIER value, and a lower bound on DATE_DEBUT_TACHE. The bound
        /// is stored in _dteLimite_Ressource1/2, which f_Actualise_Taches_Modifiees compares
        /// against. Callers pass 1 or 2.
        /// </summary>
        private void f_MAJ_Filtre_Grille(short p_idGrille, DateTime p_dteMin)
        {
            string w_strFiltre = string.Empty, w_strFiltre2 = string.Empty;

            // The base bound is the later of the "since" date box and the start of the active
            // display horizon. For example, the 1st and the 5th give the 5th.
            DateTime w_dteMin = DateTimeTools.GetMaxDate(dat_Depuis.BoxDate, frmMain.DefInstance.FormStatus.AffichageActif.DateDebutHorizon);

            switch (p_idGrille)
            {
                case 1:
                    w_strFiltre = _oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName + " = " +
                                                SqlTools.PrepareString(_strCodeRessourceGrille1, true);
                    break;
                case 2:
                    w_strFiltre = _oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName + " = " +
                                                SqlTools.PrepareString(_strCodeRessourceGrille2, true);
                    break;
            }
            switch (p_idGrille)
            {
                case 1:
                    w_strFiltre += " AND FLAG_TACHE_A_PLANIFIER = False";
                    break;
                case 2:
                    w_strFiltre += " AND FLAG_TACHE_A_PLANIFIER = True";
                    break;
            }

            // When finished tasks are excluded from the list, the bound becomes the earliest start
            // among unfinished tasks of this resource and flag that start on or after the base
            // bound. For example, a base of the 5th and a first unfinished task on the 7th put
            // both the filter and the limit on the 7th. When no task matches, Compute returns
            // DBNull. The filter then gets no date condition and the limit stays at the base
            // bound.
            if (!_oPlanning.SysRegistre.Inclure_Terminees_Planification_Liste)
            {
                w_strFiltre2 = _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " >= " +
                               SqlTools.PrepareDateTime(w_dteMin);

                w_strFiltre2 += " AND NOT " + _oPlanning.dsTache.TACHE.FLAG_TACHE_TERMINEEColumn.ColumnName;
                // The resource and flag condition is wrapped in parentheses so it combines with
                // the date and finished conditions under AND.
                w_strFiltre2 += " AND ( " + w_strFiltre + ")";

                var w_obj = _oPlanning.dsTache.TACHE.Compute(
                    "MIN(" + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + ")", w_strFiltre2);

                if (w_obj != DBNull.Value)
                { 
                    // Only a DateTime result is used as the new bound.
                    if (w_obj.GetType() == typeof(DateTime))
                    {
                        w_strFiltre += " AND " + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " >= " +
                                       SqlTools.PrepareDateTime((DateTime)w_obj);
                        w_dteMin = (DateTime)w_obj;
                    }
                }
            }
            else
            {
                // When finished tasks are included, the base bound goes into the filter unchanged.
                w_strFiltre += " AND " + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " >= " +
                               SqlTools.PrepareDateTime(w_dteMin);
            }


            switch (p_idGrille)
            {
                case 1:
                    _dteLimite_Ressource1 = w_dteMin;
                    break;
                case 2:
                    _dteLimite_Ressource2 = w_dteMin;
                    break;
            }
            
            switch (p_idGrille)
            {
                case 1:
                    gri_Liste1.PermanentFilter = w_strFiltre;
                    gri_Liste1.RowSelectionChange(0);
                    break;
                case 2:
                    gri_Liste2.PermanentFilter = w_strFiltre;
                    gri_Liste2.RowSelectionChange(0);
                    break;
            }
        }
        /// <summary>
        /// Repaints both grids while _blnSuspendSelection is set. Selection events raised during
        /// the repaint are then ignored by f_Action_Selection_Change, which returns at once when
        /// the flag is set. Each grid's entry in w_dicTabCouleur is emptied first.
        /// </summary>
        private void f_Actualise_Grilles()
        {
            _blnSuspendSelection = true;
            w_dicTabCouleur[1].Clear();
            w_dicTabCouleur[2].Clear();

            // Dans le cas d'un code erreur sur le formulaire avancement, il faut réactualiser la grille
            // et supprimer les lignes en erreurs
            gri_Liste1.Invalidate(true);
            // Invalidate(true) marks each grid and its child controls for repaint. Update then
            // paints the invalidated area at once, and Refresh repaints the whole control.
            gri_Liste2.Invalidate(true);
            gri_Liste1.Update();
            gri_Liste2.Update();
            gri_Liste1.Refresh();
            gri_Liste2.Refresh();
            _blnSuspendSelection = false;
        }
        private string GetLibelleDateFin(claAppGestionTache p_claTache)
        {
            return p_claTache.GetLibelleFinTache();
        }

        /// <summary>
        /// Moves the dragged tasks to the destination resource, before or after the drop task, in
        /// their list order. On success the grid that receives them switches to the destination
        /// resource when its current code differs. That is grid 1 when p_blnPlanifier is set and
        /// grid 2 otherwise. The method returns true whatever the controller answered.
        /// </summary>
        private bool f_Action_BasculeSelection(List<long> p_lstTachesDrag, long p_lngIdTacheDrop, bool p_blnAvant, bool p_blnPlanifier, string p_strCodeRessourceSrc, string p_strCodeRessourceDest)
        {
            List<long> w_lstTacheDrag = new List<long>();
            bool w_blnMAJ = false;
            _blnDeplacement_Initier = true;

            _blnSuspendSelection = true;
            List<long> w_lstTacheDragBack = new List<long>();
            w_lstTacheDragBack.AddRange(p_lstTachesDrag);

            // The controller's modification list is emptied before the move, so
            // f_Actualise_Taches_Modifiees reads only what this move changed.
            _oControleur.ClearModifications();
            w_lstTacheDrag = f_getListeTacheByOrdre(p_lstTachesDrag);
            

            if (!p_blnAvant)
                w_blnMAJ = _oControleur.Deplacement_Bascule_Tache_Apres(p_lngIdTacheDrop, p_strCodeRessourceDest, w_lstTacheDrag);
            else
                w_blnMAJ = _oControleur.Deplacement_Bascule_Tache_Avant(p_lngIdTacheDrop, p_strCodeRessourceDest, w_lstTacheDrag);
            
            if (w_blnMAJ)
            {
                if (p_blnPlanifier)
                {
                    // The codes are compared with case, kana type and width ignored in the current
                    // culture, and a null code counts as empty. For example, "r1" and "R1" compare
                    // equal, so grid 1 keeps its resource.
                    if (string.Compare(p_strCodeRessourceDest ?? "", _strCodeRessourceGrille1 ?? "", CultureInfo.CurrentCulture,
                            CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        Action_Changer_Ressource(1, p_strCodeRessourceDest, false, false);
                }
                else if (string.Compare(p_strCodeRessourceDest ?? "", _strCodeRessourceGrille2 ?? "", CultureInfo.CurrentCulture,
                             CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    Action_Changer_Ressource(2, p_strCodeRessourceDest, false, false);

                f_Actualise_Boutons_Ressource(1);
                f_Actualise_Boutons_Ressource(2);
                f_Actualise_Taches_Modifiees();

            }
            
            
            // Both flags are cleared before the focus and layout calls below, so these calls run
            // with selection handling enabled again.
            _blnDeplacement_Initier = false;
            _blnSuspendSelection = false;

            if (w_blnMAJ)
            {
                if (p_blnPlanifier)
                {
                    gri_Liste1.Focus();
                    gri_Liste2.Update();
                    gri_Liste2.ResumeLayout();
                }
                else
                {
                    gri_Liste2.Focus();
                    gri_Liste1.Update();
                    gri_Liste1.ResumeLayout();
                }

                // A value other than -1 names a task the controller marks for editing, and the
                // main window opens it for modification in the planning's input mode.
                if (_octrlDeplacement.TacheDeplacementModifier != -1)
                    frmMain.DefInstance.Action_Modifier_Tache(_octrlDeplacement.TacheDeplacementModifier, _oPlanning.ModeSaisie, this);
            }

            return true;

        }
        /// <summary>
        /// Gathers the given tasks of one grid behind a single drop task on that grid's resource.
        /// With no drop given, the first task in list order is used. For example, {30, 10, 20}
        /// ordered 10, 20, 30 gives drop 10, and 20 and 30 are moved after it. An empty list leaves
        /// the drop at -1, which f_Action_DeplaceSelection rejects.
        /// </summary>
        private void f_Action_RegrouperSelection(short p_idGrille, List<long> p_lstTaches, long p_idDrop = -1)
        {
            List<long> w_lstIdToDrag = new List<long>();
            _blnDeplacement_Initier = true;
            _oControleur.ClearModifications();

            w_lstIdToDrag = f_getListeTacheByOrdre(p_lstTaches);
            if (p_idDrop == -1)
            {
                if (w_lstIdToDrag.Count > 0)
                    p_idDrop = w_lstIdToDrag[0];
            }

            // The drop task is taken out of the list to move, because a task cannot be moved
            // relative to itself.
            if (p_lstTaches.Contains(p_idDrop))
                w_lstIdToDrag.Remove(p_idDrop);

            switch (p_idGrille)
            {
                case 1:
                    f_Action_DeplaceSelection(w_lstIdToDrag, p_idDrop, false, _strCodeRessourceGrille1);
                    break;
                case 2:
                    f_Action_DeplaceSelection(w_lstIdToDrag, p_idDrop, false, _strCodeRessourceGrille2);
                    break;
            }

            // The moved tasks, without the drop task, are then selected in the grid and sent to
            // the Gantt window.
            f_Action_Selection_Change(p_idGrille, w_lstIdToDrag, true);

            _blnDeplacement_Initier = false;

        }

        /// <summary>
        /// Moves tasks before or after a drop task within one resource. It returns false, and does
        /// nothing, when there is no drop task (-1), the list is empty, or the drop task is one of
        /// the moved tasks. Otherwise it returns true, even when the controller's call threw and
        /// the error was ignored.
        /// </summary>
        private bool f_Action_DeplaceSelection(List<long> p_lstTachesDrag, long p_lngIdTacheDrop, bool p_blnAvant, string p_strCodeRessourceSrc)
        {
            bool w_blnMAJ = false;
            List<long> w_lstTachesTriees = new List<long>();
            
            // Vérifier que la tache n'est pas déplacée vers elle-meme ou vers l'une des taches qu'elle emmène avec elle
            if (p_lngIdTacheDrop == -1)
                return false;
                
            if (p_lstTachesDrag.Count == 0)
                return false;

            if (p_lstTachesDrag.Count == 1 && p_lstTachesDrag[0] == p_lngIdTacheDrop)
                return false;
                
            if (p_lstTachesDrag.Contains(p_lngIdTacheDrop))
                return false;

            // Traiter les lignes
            _blnDeplacement_Initier = true;

            w_lstTachesTriees = f_getListeTacheByOrdre(p_lstTachesDrag);

            try
            {
                // w_blnMAJ holds whether this call suspended the form, and the finally block
                // resumes the form only in that case.
                w_blnMAJ = f_Suspendre_Formulaire(true);
                _oControleur.ClearModifications();

                if (!p_blnAvant)
                {
                    _oControleur.Deplacement_Tache_Apres(p_lngIdTacheDrop, p_strCodeRessourceSrc , w_lstTachesTriees);                    
                }
                else
                {
                    _oControleur.Deplacement_Tache_Avant(p_lngIdTacheDrop, p_strCodeRessourceSrc, p_lstTachesDrag);                    
                }
                f_Actualise_Taches_Modifiees();
            }
            catch
            {
                // Ignorer l'erreur, la tache que l'on veut déplacer n'existe plus.
            }
            finally
            {
                if (w_blnMAJ) f_Suspendre_Formulaire(false);
            }

            _blnDeplacement_Initier = false;

            return true;
        }

        /// <summary>
        /// Rebuilds one grid's selection list and clears the other grid's selection, then passes
        /// the union of both lists to the Gantt window when p_blnInternal is set. Steps: this
        /// grid's list is reloaded from the rows it has selected, rows for the given ids are added,
        /// and the ids of all selected rows are merged without duplicates. The finally block runs
        /// even on the early returns for an empty grid, so the flags are reset and the buttons
        /// rearranged each time.
        /// </summary>
        private void f_Action_Selection_Change(short p_IdGrid, List<long> p_lstTaches, bool p_blnInternal)
        {
            List<long> w_lstTache = new List<long>();
            
            if (_blnSuspendSelection)
                return;

            _blnSuspendSelection = true;
            _blnSelectionEnCours = true;
            try
            {
                if (p_lstTaches == null)
                {
                    switch (p_IdGrid)
                    {
                        case 1:
                            if (gri_Liste1.RowCount == 0)
                                return;
                            break;
                        case 2:
                            if (gri_Liste2.RowCount == 0)
                                return;
                            break;
                    }

                }

                // Effacer les anciennes sélections
                switch (p_IdGrid)
                {
                    case 1:
                        _lstListeSelectionGrille2.Clear();
                        gri_Liste2.ClearSelection();
                        // The list is replaced by the grid's current selection, so ids already
                        // selected by the user are kept along with those added below.
                        _lstListeSelectionGrille1 = f_getListeTache_FromGridSelection(1);
                        break;
                    case 2:
                        _lstListeSelectionGrille1.Clear();
                        gri_Liste1.ClearSelection();
                        _lstListeSelectionGrille2 = f_getListeTache_FromGridSelection(2);
                        break;
                }
                
                // Ajouter les nouvelles
                if (p_lstTaches != null)
                {
                    foreach (long item in p_lstTaches)
                    {
                        switch (p_IdGrid)
                        {
                            case 1:
                                gri_Liste1.RowSelectionAdd(f_getRowGridByIdTache(p_IdGrid, item));
                                break;
                            case 2:
                                gri_Liste2.RowSelectionAdd(f_getRowGridByIdTache(p_IdGrid, item));
                                break;
                        }
                    }
                }
                
                // Récupérer le Id des selectionnés
                switch (p_IdGrid)
                {
                    case 1:
                        foreach (DataGridViewRow t_row in gri_Liste1.SelectedRows)
                        {
                            // The grid row index is turned into a task id through the grid's
                            // DataView.
                            long t_id = f_getIdTacheDrop(p_IdGrid, t_row.Index);
                            if (!_lstListeSelectionGrille1.Contains(t_id))
                                _lstListeSelectionGrille1.Add(t_id);
                        }
                        Console.WriteLine(@"f_Action_Selection_Change : 1 - " + _lstListeSelectionGrille1.Count);
                        break;
                    case 2:

                        foreach (DataGridViewRow t_row in gri_Liste2.SelectedRows)
                        {
                            long t_id = f_getIdTacheDrop(p_IdGrid, t_row.Index);
                            if (!_lstListeSelectionGrille2.Contains(t_id))
                                _lstListeSelectionGrille2.Add(t_id);
                        }

                        break;
                }

                w_lstTache.AddRange(_lstListeSelectionGrille1);
                w_lstTache.AddRange(_lstListeSelectionGrille2);
                
                // Passer ces sélections au gantt en se protégeant des erreurs
                if (p_blnInternal)
                    frmMain.DefInstance.Invoke(new Action(() => { frmMain.DefInstance.MDI_SelectionneTache(w_lstTache); } ));
            }
            catch
            {
                // Ignorer les erreurs de selection
            }
            finally
            {
                Formulaire_Agencer_Boutons();
                _blnSuspendSelection = false;
                _blnSelectionEnCours = false;
            }
        }
        /// <summary>
        /// Sets the selection of both grids from a list of task ids. Each id is looked up in grid 1
        /// first, then in grid 2, and ids found in neither grid are ignored. The main application
        /// is frozen for the whole update and unfrozen in the finally block, including on the early
        /// return when both grids are empty.
        /// </summary>
        private void f_Action_Selection_Change(List<long> p_lstTaches, bool p_blnInternal)
        {
            List<long> w_lstTache = new List<long>();

            if (_blnSuspendSelection)
                return;

            // The freeze comes after the re-entry check, so a call that returns at that check
            // never freezes the application.
            frmMain.DefInstance.Formulaire_Geler_Application(); // Gèle l'application
            
            _blnSuspendSelection = true;
            _blnSelectionEnCours = true;

            try
            {

                if (gri_Liste1.RowCount == 0 && gri_Liste2.RowCount == 0)
                    return;

                _lstListeSelectionGrille2.Clear();
                gri_Liste2.ClearSelection();
                _lstListeSelectionGrille1.Clear();
                gri_Liste1.ClearSelection();
                
                // Ajouter les nouvelles
                if (p_lstTaches != null)
                {
                    foreach (var item in p_lstTaches)
                    {
                        int w_intRow = f_getRowGridByIdTache(1, item);
                        if (w_intRow >= 0)
                        {
                            gri_Liste1.RowSelectionAdd(w_intRow);
                            if (!_lstListeSelectionGrille1.Contains(item))
                                _lstListeSelectionGrille1.Add(item);
                        }
                        else
                        {
                            w_intRow = f_getRowGridByIdTache(2, item);
                            if (w_intRow >= 0)
                            {
                                gri_Liste2.RowSelectionAdd(w_intRow);
                                if (!_lstListeSelectionGrille2.Contains(item))
                                    _lstListeSelectionGrille2.Add(item);
                            }
                        }
                    }
                }
                
                w_lstTache.AddRange(_lstListeSelectionGrille1);
                w_lstTache.AddRange(_lstListeSelectionGrille2);
                
                // Passer ces sélections au gantt en se protégeant des erreurs
                if (p_blnInternal)
                    frmMain.DefInstance.Invoke(new Action(() => { frmMain.DefInstance.MDI_SelectionneTache(w_lstTache); } ));

                Positionne_Selection_Visu_Grille(w_lstTache);
              
            }
            catch
            {
                // Ignorer les erreurs de selection quand le gantt était en création
            }
            finally
            { 
                Formulaire_Agencer_Boutons();
                frmMain.DefInstance.Formulaire_Geler_Application(false);
                _blnSuspendSelection = false;
                _blnSelectionEnCours = false;
            }

            
        }

        /// <summary>
        /// Sends only the other grid's selection list to the Gantt window. The Gantt selection then
        /// no longer includes the tasks of grid p_IdGrid.
        /// </summary>
        private  void f_Action_Efface_Selection_Gantt(short p_IdGrid)
        {
            if (_blnSuspendSelection)
                return;

            _blnSuspendSelection = true;

            switch (p_IdGrid)
            {
                case 1:
                    frmMain.DefInstance.MDI_SelectionneTache(_lstListeSelectionGrille2);
                    break;
                case 2:
                    frmMain.DefInstance.MDI_SelectionneTache(_lstListeSelectionGrille1);
                    break;
            }
                   
            _blnSuspendSelection = false;
        }
        private List<long> f_Action_Get_Selection_Gantt()
        {
            return frmMain.DefInstance.MDI_GetSelectionTache();
        }
        /// <summary>
        /// Turns row indices into task ids. Each index is read as the same position in the grid's
        /// DataView. An unknown grid id gives an empty list.
        /// </summary>
        private List<long> f_getListeTache(short p_IdGrid,List<int> p_lstIndexRows)
        {
            List<long> w_lstListeTache = new List<long>();
            switch (p_IdGrid)
            {
                case 1:
                    foreach (int t_intIndexRow in p_lstIndexRows)
                    {
                        DataRowView row = _dv_Liste1[t_intIndexRow];
                        if (row != null)
                            w_lstListeTache.Add((long)row.Row["ID_TACHE"]);
                    }
                    break;
                case 2:
                    foreach (int t_intIndexRow in p_lstIndexRows)
                    {
                        DataRowView row = _dv_Liste2[t_intIndexRow];
                        if (row != null)
                            w_lstListeTache.Add((long)row.Row["ID_TACHE"]);
                    }
                    break;
            }
            return w_lstListeTache;
        }
        /// <summary>
        /// Reads the task id of each selected row through the grid's DataView, in the order of the
        /// SelectedRows collection.
        /// </summary>
        private List<long> f_getListeTache_FromGridSelection(short p_IdGrid)
        {
            List<long> w_lstListeTache = new List<long>();
            switch (p_IdGrid)
            {
                case 1:
                    foreach (DataGridViewRow t_row in gri_Liste1.SelectedRows)
                    {
                        DataRowView w_dr = _dv_Liste1[t_row.Index];
                        if (w_dr != null)
                            w_lstListeTache.Add((long)w_dr.Row["ID_TACHE"]);
                    }
                    break;
                case 2:
                    foreach (DataGridViewRow t_row in gri_Liste2.SelectedRows)
                    {
                        DataRowView w_dr = _dv_Liste2[t_row.Index];
                        if (w_dr != null)
                            w_lstListeTache.Add((long)w_dr.Row["ID_TACHE"]);
                    }
                    break;
            }
            return w_lstListeTache;
        }
        /// <summary>
        /// Returns the task id at a row position of the grid's DataView. It returns -1 for index
        /// -1, an empty view, an index at or past the view's count, or a grid id other than 1 or 2.
        /// </summary>
        private long f_getIdTacheDrop(short p_IdGrid, int p_intIndexRow)
        {
            long w_lngIdTache = -1;
            if (p_intIndexRow == -1)
                return w_lngIdTache;
            switch (p_IdGrid)
            {
                case 1:
                    if (_dv_Liste1.Count > 0 && p_intIndexRow < _dv_Liste1.Count)
                    {
                        DataRowView w_dr = _dv_Liste1[p_intIndexRow];
                        if (w_dr != null)
                            w_lngIdTache = (long)w_dr.Row["ID_TACHE"];
                    }
                    break;
                case 2:
                    if (_dv_Liste2.Count > 0 && p_intIndexRow < _dv_Liste2.Count)
                    {
                        DataRowView w_dr = _dv_Liste2[p_intIndexRow];
                        if (w_dr != null)
                            w_lngIdTache = (long)w_dr.Row["ID_TACHE"];
                    }
                    break;
            }
            return w_lngIdTache;
        }
        /// <summary>
        /// Searches the grid's DataView from the top and returns the first position whose ID_TACHE
        /// matches. It returns -1 when the id is absent or the grid id is unknown. For example, a
        /// task at view position 3 gives 3.
        /// </summary>
        private int f_getRowGridByIdTache(short p_IdGrid, long p_lngIdTache)
        {
            int w_intIndexRow = -1;
            switch (p_IdGrid)
            {
                case 1:
                    for (int t_intIndex = 0; t_intIndex <= _dv_Liste1.Count - 1; t_intIndex++)
                    {
                        DataRowView w_dr = _dv_Liste1[t_intIndex];
                        if (w_dr != null && (long)w_dr.Row["ID_TACHE"] == p_lngIdTache)
                        {
                            w_intIndexRow = t_intIndex;
                            break;
                        }
                    }
                    break;
                case 2:
                    for (int t_intIndex = 0; t_intIndex <= _dv_Liste2.Count - 1; t_intIndex++)
                    {
                        DataRowView w_dr = _dv_Liste2[t_intIndex];
                        if (w_dr != null && (long)w_dr.Row["ID_TACHE"] == p_lngIdTache)
                        {
                            w_intIndexRow = t_intIndex;
                            break;
                        }
                    }
                    break;
            }
            return w_intIndexRow;
        }

        
        /// <summary>
        /// Places the up button 20 pixels above half the panel's height, but never less than 6
        /// pixels under the regroup button. The down button goes 6 pixels below the up button. For
        /// example, a 300-pixel panel gives 130, unless the regroup button ends at 140, which gives
        /// 146.
        /// </summary>
        private void f_Positionne_Bouton_Droit()
        {
            btn_Monter_Selection.Top = (int)Math.Round(Math.Max(pan_Boutons_1.Height / 2.0 - 20 , btn_Regrouper_Selection.Bottom + 6.0));
            btn_Descendre_Selection.Top = btn_Monter_Selection.Bottom + 6;
        }
        // Ends a move of the selection that stops early: the form suspended by the move is resumed.
        private void f_Arreter_Deplacement_Selection(bool p_blnSuspendreFormulaire)
        {
            if (p_blnSuspendreFormulaire)
                f_Suspendre_Formulaire(false);
            _blnDeplacement_Initier = false;
        }

        /// <summary>
        /// Moves the selected tasks of one grid up by one row. The first task in list order is
        /// found in the grid. At row 0 the selection is passed to f_Action_Tasser_Selection
        /// instead. Otherwise the tasks are placed before the task in the row above and selected
        /// again.
        /// </summary>
        private void f_Action_Monter_Selection(short p_idGrille)
        {
            int w_intIdTache = -1;
            int w_intIdTacheDrop = -1;
            int w_intIndexRow = -1;
            List<long> w_lstListeTache = null;
            string w_strCodeRessourceSrc = string.Empty;
            
            bool w_blnSuspendreFormulaire = f_Suspendre_Formulaire(true);
            
            _blnDeplacement_Initier = true;

            _oControleur.ClearModifications();

            switch (p_idGrille)
            {
                case 1:
                    w_lstListeTache = _lstListeSelectionGrille1;
                    w_strCodeRessourceSrc = _strCodeRessourceGrille1;
                    break;
                case 2:
                    w_lstListeTache = _lstListeSelectionGrille2;
                    w_strCodeRessourceSrc = _strCodeRessourceGrille2;
                    break;
            }

            // Sorting by list order makes element 0 the topmost selected task, the one whose row
            // decides where the group goes.
            w_lstListeTache = f_getListeTacheByOrdre(w_lstListeTache);
            if (w_lstListeTache.Count == 0)
            {
                f_Arreter_Deplacement_Selection(w_blnSuspendreFormulaire);
                return;
            }
            w_intIdTache = (int)w_lstListeTache[0];
            w_intIndexRow = f_getRowGridByIdTache(p_idGrille, w_intIdTache);
            if (w_intIndexRow == -1)
            {
                f_Arreter_Deplacement_Selection(w_blnSuspendreFormulaire);
                return;
            }
            if (w_intIndexRow == 0)
            {
                f_Action_Tasser_Selection(p_idGrille);
                f_Arreter_Deplacement_Selection(w_blnSuspendreFormulaire);
                return;
            }
            // For example, a first selected task on row 4 makes the task on row 3 the drop target,
            // and the group is placed before it.
            w_intIdTacheDrop = (int)f_getIdTacheDrop(p_idGrille, w_intIndexRow - 1);
            f_Action_DeplaceSelection(w_lstListeTache, w_intIdTacheDrop, true, w_strCodeRessourceSrc);
            f_Action_Selection_Change(w_lstListeTache, true);

            if (w_blnSuspendreFormulaire)
                f_Suspendre_Formulaire(false);
            _blnDeplacement_Initier = false;
        }
        /// <summary>
        /// Moves the selected tasks of one grid down by one row. The last task in list order is
        /// found in the grid. On the grid's last row the selection is regrouped behind that task.
        /// Otherwise the tasks are placed after the task in the next row and selected again.
        /// </summary>
        private void f_Action_Descendre_Selection(short p_idGrille)
        {
            int w_intIdTache = -1;
            int w_intIdTacheDrop = -1;
            int w_intIndexRow = -1;
            List<long> w_lstListeTache = null;
            string w_strCodeRessourceSrc = string.Empty;
            VSDataGridView w_gridViewSource = null;
            bool w_blnSuspendreFormulaire = f_Suspendre_Formulaire(true);
            _blnDeplacement_Initier = true;

            _oControleur.ClearModifications();

            switch (p_idGrille)
            {
                case 1:
                    w_lstListeTache = _lstListeSelectionGrille1;
                    w_strCodeRessourceSrc = _strCodeRessourceGrille1;
                    w_gridViewSource = gri_Liste1;
                    break;
                case 2:
                    w_lstListeTache = _lstListeSelectionGrille2;
                    w_strCodeRessourceSrc = _strCodeRessourceGrille2;
                    w_gridViewSource = gri_Liste2;
                    break;
                default:
                    return;
            }
            w_lstListeTache = f_getListeTacheByOrdre(w_lstListeTache);
            if (w_lstListeTache.Count == 0)
            {
                f_Arreter_Deplacement_Selection(w_blnSuspendreFormulaire);
                return;
            }
            w_intIdTache = (int)w_lstListeTache[w_lstListeTache.Count - 1];
            w_intIndexRow = f_getRowGridByIdTache(p_idGrille, w_intIdTache);
            if (w_intIndexRow == -1)
            {
                f_Arreter_Deplacement_Selection(w_blnSuspendreFormulaire);
                return;
            }

            if (w_intIndexRow == w_gridViewSource.RowCount - 1)
            {
                // The last task acts as the drop task, so the other selected tasks are gathered
                // after it.
                f_Action_RegrouperSelection(p_idGrille, w_lstListeTache, w_intIdTache);
                f_Arreter_Deplacement_Selection(w_blnSuspendreFormulaire);
                return;
            }

            // For example, a last selected task on row 4 makes the task on row 5 the drop target,
            // and the group is placed after it. A row outside the DataView gives -1 and the move
            // stops.
            w_intIdTacheDrop = (int)f_getIdTacheDrop(p_idGrille, w_intIndexRow + 1);

            if (w_intIdTacheDrop == -1)
            {
                f_Arreter_Deplacement_Selection(w_blnSuspendreFormulaire);
                return;
            }
            f_Action_DeplaceSelection(w_lstListeTache, w_intIdTacheDrop, false, w_strCodeRessourceSrc);
            f_Action_Selection_Change(w_lstListeTache, true);

            if (w_blnSuspendreFormulaire)
                f_Suspendre_Formulaire(false);
            _blnDeplacement_Initier = false;
        }
    }
}
