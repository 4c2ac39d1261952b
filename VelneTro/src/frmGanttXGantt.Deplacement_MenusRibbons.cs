/*
 * Supports moving planning tasks from one resource to another on the Gantt view. Small helpers
 * compare resource groups, check resource compatibility and rewrite a task row onto the resource
 * picked in a projection zone, recomputing its calendar and planned durations.
 * f_Filtrage_Mode_Affichage turns the active display mode and its options into a DataTable
 * row-filter expression over TACHE rows. MenusRibbonsDeplacerVers_Configurer collects candidate
 * target resources for the marked nodes or the current task into a list kept sorted by Ordre. It
 * then passes that list to the ribbon builder or the context-menu builder, depending on the exact
 * runtime type of the menu object, and all of them read the shared _oPlanning, _oFormStatus,
 * _NodeColMarked and _NodeCurr state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DirectPlanning;
using Microsoft.VisualBasic;
using NETRONIC.XGantt;
using CalreVo.Kernel;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Returns true only when both codes resolve to resource rows and their group codes differ;
        /// if either lookup gives no row the result is false, so an unknown code never counts as a
        /// group change. Example: old resource in group "A", new one in group "B" gives true, both
        /// in "A" gives false.
        /// </summary>
        protected bool Deplacement_Detecter_Changement_Groupe_Ressource(string p_ancienCode, string p_nouveauCode)
        {
            dsRessource0.RESSOURCERow rowAncienneRessource = claAppGestionRessource.getRecord(_oPlanning, p_ancienCode);
            dsRessource0.RESSOURCERow rowNouvelleRessource = claAppGestionRessource.getRecord(_oPlanning, p_nouveauCode);
            // Both operands are plain bools, so the non-short-circuit & still yields true only
            // when both rows were found.
            if (rowAncienneRessource is object & rowNouvelleRessource is object)
            {
                if (rowAncienneRessource.COD_GROUPE_RESSOURCE != rowNouvelleRessource.COD_GROUPE_RESSOURCE)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds the task row by ID and the resource row by code, then hands both to
        /// _oPlanning.IndusTache_isRessourceCompatible, whose answer is returned unchanged.
        /// </summary>
        protected bool Deplacement_Detecter_Changement_Ressource_Compatible(int p_idTache, string p_codRessource)
        {
            dsTache1.TACHERow rowTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_idTache);
            return _oPlanning.IndusTache_isRessourceCompatible(rowTache, _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_codRessource));
        }

        /// <summary>
        /// Moves a task row onto the resource named by a projection code, then sets its calendar
        /// and, unless the task goes to the "to plan" pool, recomputes its planned and setup
        /// durations for the new resource. It throws claException when the code matches no
        /// resource.
        /// </summary>
        protected void Deplacement_Maj_Tache_par_Projection_Ressource(dsTache1.TACHERow p_RowTache, string p_CodeProjection)
        {
            // The original code is kept because the row's COD_RESSOURCE is overwritten below, and
            // the duration recalculation needs the source resource as well as the target.
            string l_CodOrigine = p_RowTache.COD_RESSOURCE;
            // A projection code ending in " [*]" marks the task as still to be planned; the test
            // runs on the raw code, and the same full code is passed to the lookup below.
            if (p_CodeProjection.EndsWith(" [*]"))
                p_RowTache.FLAG_TACHE_A_PLANIFIER = true;
            else
                p_RowTache.FLAG_TACHE_A_PLANIFIER = false;
            var rowRessourceCible = claAppGestionRessource.getRecord(_oPlanning, p_CodeProjection);
            if (rowRessourceCible is object)
            {
                // Resource and group code are copied together so the row's group always matches
                // its resource.
                p_RowTache.COD_RESSOURCE = rowRessourceCible.COD_RESSOURCE;
                p_RowTache.COD_GROUPE_RESSOURCE = rowRessourceCible.COD_GROUPE_RESSOURCE;
            }
            else
            {
                // The message carries the active projection zone prefix and the code, so the
                // failing lookup can be traced; callers must be ready for this exception.
                throw new claException(
                    "Internal Error - Ressource non trouvée, prefixe=" + _oFormStatus.AffichageActif.ZoneProjection.Prefixe + " code=" + p_CodeProjection, " Xgantt_Update_Tache_By_Projection_Ressource");
            }


            // Tasks waiting to be planned are not tied to the target's calendar, so they get the
            // fixed "BaseCalendar" code and keep their current durations.
            if (p_RowTache.FLAG_TACHE_A_PLANIFIER)
            {
                // Dans ce cas, il faut utiliser un calendrier quelconque, par exemple BaseCalendar
                p_RowTache.SUP_COD_CALENDRIER = "BaseCalendar";

            }
            else
            {
                // On recupere le calendrier
                p_RowTache.SUP_COD_CALENDRIER = rowRessourceCible.COD_CALENDRIER;

                // Les durees des sont reactualisees ici pour le cas operation
                var l_rowRessourceSource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(l_CodOrigine);
                // Durations are recomputed from the source and target resources, so moving a task
                // can change its planned length and setup time.
                p_RowTache.DUREE_TACHE_PLANIFIEE = _oPlanning.IndusTache_CalculerDuree(p_RowTache, l_rowRessourceSource, rowRessourceCible);
                p_RowTache.DUREE_REGLAGE_PLANIFIEE = _oPlanning.IndusTache_getDureeReglage(p_RowTache, l_rowRessourceSource, rowRessourceCible);
            }

        }


        /// <summary>
        /// Builds a row filter for TACHE rows from the active display mode: entries of type 1
        /// filter on COD_GROUPE_RESSOURCE, the other entries filter on COD_RESSOURCE, and the two
        /// are ORed. Optional clauses then exclude to-plan tasks and restrict dates. Example: two
        /// type-1 codes g1,g2 and one other code m1 give "(COD_GROUPE_RESSOURCE IN (g1,g2) OR
        /// COD_RESSOURCE IN (m1))", each code as formatted by SqlTools.PrepareString; with no
        /// entries and no options the result is "".
        /// </summary>
        private string f_Filtrage_Mode_Affichage()
        {
            var dsModeAffichageRessource = _oPlanning.dsModeAffichageRessource;
            string retValue;

            string ListeTypeResource = "";
            string ListeTypeMachine = "";

            // Only rows of the active mode's ID are read, and CurrentRows leaves out deleted rows;
            // the numeric ID is concatenated straight into the expression.
            foreach (DataRow ModeAffichageRow in dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.Select(dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.ID_MODE_AFFICHAGEColumn.ColumnName + " = " + _oFormStatus.AffichageActif.Enregistrement.ID_MODE_AFFICHAGE, "", DataViewRowState.CurrentRows))
            {
                var dsModeAffichageRessourceROW = (dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow)ModeAffichageRow;
                // Each code is followed by a comma so lists can be built in one pass; the trailing
                // comma is stripped afterwards.
                if (dsModeAffichageRessourceROW.TYPE_GROUPE_OU_RESSOURCE == 1)
                    // Type Ressource
                    ListeTypeResource += SqlTools.PrepareString(dsModeAffichageRessourceROW.COD_GROUPE_OU_RESSOURCE) + ",";
                else
                    // Type Machine
                    ListeTypeMachine += SqlTools.PrepareString(dsModeAffichageRessourceROW.COD_GROUPE_OU_RESSOURCE) + ",";
            }

            if (ListeTypeResource.Length > 0)
            {
                // Removes the last comma, e.g. "a,b," becomes "a,b".
                ListeTypeResource = ListeTypeResource.Substring(0, ListeTypeResource.Length - 1);
                // The case calls apply only to the literal " IN (" and leave it unchanged.
                ListeTypeResource = _oPlanning.dsTache.TACHE.COD_GROUPE_RESSOURCEColumn.ColumnName + " IN (".ToLowerInvariant().ToUpperInvariant() + ListeTypeResource + ")"; // ajuster avec le Group c'est à dire Type Machines/Resources
            }

            // Same shaping as above, but matched against the task's own resource code.
            if (ListeTypeMachine.Length > 0)
            {
                ListeTypeMachine = ListeTypeMachine.Substring(0, ListeTypeMachine.Length - 1);
                ListeTypeMachine = _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " IN (".ToLowerInvariant().ToUpperInvariant() + ListeTypeMachine + ")"; // ajuster avec le Group c'est à dire Type Machines/Resources
            }

            // The OR pair is wrapped in parentheses so the AND clauses appended later apply to the
            // whole pair rather than only to its second half.
            if (ListeTypeResource.Length > 0 & ListeTypeMachine.Length > 0)
                retValue = "(" + ListeTypeResource + " OR " + ListeTypeMachine + ")";
            else if (ListeTypeResource.Length > 0)
                retValue = ListeTypeResource;
            else
            {
                // Reached when at most the resource-code list exists; it is "" when the mode has
                // no entries.
                retValue = ListeTypeMachine;
            }

            // When the form excludes tasks waiting to be planned, rows with FLAG_TACHE_A_PLANIFIER
            // set are filtered out.
            if (_oFormStatus.AffichageExclusionAPlanifier)
            {
                // " AND " is only inserted after an existing clause, so the expression never
                // starts with a dangling operator.
                if (!string.IsNullOrEmpty(retValue))
                    retValue += " AND ";

                retValue += "FLAG_TACHE_A_PLANIFIER = false";
            }

            // Filtrage temporel
            if (_oFormStatus.AffichageActif.Enregistrement.IsDATE_FILTRE_TEMPOREL_AVANTNull() == false)
            {
                if (!string.IsNullOrEmpty(retValue))
                    retValue += " AND ";

                // Keeps tasks ending on or after the "before" bound. Together with the "after"
                // bound this keeps every task overlapping the window: with bounds day 10 and day
                // 20, a task from day 5 to day 12 stays, one from day 1 to day 8 is dropped.
                retValue = retValue + _oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName + " >= " + SqlTools.PrepareDateTime(_oFormStatus.AffichageActif.Enregistrement.DATE_FILTRE_TEMPOREL_AVANT);
            }

            if (_oFormStatus.AffichageActif.Enregistrement.IsDATE_FILTRE_TEMPOREL_APRESNull() == false)
            {
                if (!string.IsNullOrEmpty(retValue))
                    retValue += " AND ";

                // Keeps tasks starting on or before the "after" bound, the other half of the
                // overlap test.
                retValue = retValue + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " <= " + SqlTools.PrepareDateTime(_oFormStatus.AffichageActif.Enregistrement.DATE_FILTRE_TEMPOREL_APRES);
            }

            // Returns "" when no entry or option applies, which leaves the view unfiltered.
            return retValue;
        }


        /// <summary>
        /// Builds the "move to" candidate list, either for every marked node (p_PlusieursNoeuds) or
        /// for one task, and then fills p_menuConfigurer with it. A p_Id_Tache of 0 in single mode
        /// means "use the current node". In scheduling mode (eOrdonnancement) candidates come from
        /// the task activity's resource list; in other modes they are every resource of every
        /// group.
        /// </summary>
        public void MenusRibbonsDeplacerVers_Configurer(object p_menuConfigurer, bool p_PlusieursNoeuds = true, long p_Id_Tache = 0L, bool p_blnAddHandlers = true)
        {
            // Final list handed to the menu builders; cleared before returning.
            var l_Compatible = new List<sTacheMachinesCompatibles>();

            claAppGestionTache l_appTache = null;


            // Candidates kept in ascending Ordre by insertion, later deduplicated into
            // l_Compatible.
            var l_machinesTrieParFamille = new List<sTacheMachinesCompatibles>();

            var l_appRessource = new claAppGestionRessource(_oBag, _oPlanning);
            var l_appActiviteRessource = new claAppGestionActiviteRessource(_oBag, _oPlanning);

            // Separate read-only instance, loaded once per resource when every group is
            // enumerated.
            var l_appRessourceTrie = new claAppGestionRessource(_oBag, _oPlanning);
            sTacheMachinesCompatibles l_machine;
            string l_sgRessource = string.Empty;

            // Stays true in multi-selection unless an activity-resource record was loaded for some
            // marked task; then a single "no operation" entry is offered.
            var l_Defaut = true;
            var l_isIncompatible = false;
            l_appRessourceTrie.Lecture_Seule = true;

            // Multi sélectionné
            if (p_PlusieursNoeuds)
            {
                // Nothing is marked, so the menu is left as it was.
                if (_NodeColMarked is null || _NodeColMarked.Count == 0)
                    return;
                {
                    foreach (VcNode l_Node in _NodeColMarked)
                    {
                        // On each pass p_Id_Tache is set to the first marked node's ID, so that is
                        // the ID the context menu receives in multi-selection.
                        p_Id_Tache = long.Parse(_NodeColMarked.FirstNode().ID);
                        // Factory loads the node's task into the reused l_appTache; nodes whose
                        // task cannot be loaded are skipped.
                        if (claAppGestionTache.Factory(_oPlanning, long.Parse(l_Node.ID), ref l_appTache, true))
                        {
                            // One incompatible task is enough to block the whole multi-selection
                            // move.
                            if (!l_appTache.Operation_Compatible)
                            {
                                l_isIncompatible = true;
                            }
                            // The first task's resource is the reference that every other marked
                            // task must share.
                            if (string.IsNullOrEmpty(l_sgRessource))
                            {
                                l_sgRessource = l_appTache.Code_Ressource;
                            }
                            else if (l_sgRessource != l_appTache.Code_Ressource)
                            {
                                // Marked tasks sit on different resources. l_Compatible is still
                                // empty at this point, so the menu is built with no entries; for
                                // the ribbon this disables the button.
                                if ((p_menuConfigurer.GetType() == typeof(RibbonButton)))
                                {
                                    ConfigureMenuDeplacementMachineRibbon((RibbonButton)p_menuConfigurer, l_Compatible, p_blnAddHandlers);
                                }
                                else if ((p_menuConfigurer.GetType() == typeof(ContextMenuStrip)))
                                {
                                    MenusPopup_Deplacement_Machine_Configurer((ContextMenuStrip)p_menuConfigurer, l_Compatible, p_Id_Tache, p_blnAddHandlers);
                                }

                                l_appTache.Decharger();
                                return;
                            }

                            // Only scheduling mode reads candidates from the activity; other modes
                            // fill the list from all groups further down.
                            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                            {
                                if ((l_appTache.Activite.ActiviteRessource.Enregistrements is not null) && l_appTache.Activite.EstCharger)
                                {
                                    // Loads the activity-resource record for the activity and the
                                    // task's current resource; its family ID is the reference for
                                    // Famille_Identique.
                                    if (claAppGestionActiviteRessource.Factory(_oPlanning, l_appTache.Activite.Enregistrement.COD_ACTIVITE, l_appTache.Code_Ressource, ref l_appActiviteRessource, true))
                                    {
                                        l_Defaut = false;
                                        // access the columns of data table from the rows
                                        foreach (dsActiviteRessource0.ACTIVITE_RESSOURCERow departmetRows in l_appTache.Activite.ActiviteRessource.Enregistrements)
                                        {
                                            // Rows whose resource cannot be loaded are skipped.
                                            if (claAppGestionRessource.Factory(_oPlanning, departmetRows.COD_RESSOURCE, ref l_appRessource, false))
                                            {
                                                l_machine = new sTacheMachinesCompatibles();
                                                l_machine = new sTacheMachinesCompatibles();
                                                l_machine.Cod_Ressource = departmetRows.COD_RESSOURCE;
                                                l_machine.intOrdre = l_appRessource.Ordre;
                                                l_machine.Lib_Ressource = l_appRessource.Libelle;
                                                // True when the candidate belongs to the same
                                                // activity family as the current resource, which
                                                // puts it in the upper section of the ribbon menu.
                                                l_machine.Famille_Identique = departmetRows.ID_ACTIVITE_FAMILLE_RESSOURCE == l_appActiviteRessource.Enregistrement.ID_ACTIVITE_FAMILLE_RESSOURCE;
                                                l_machinesTrieParFamille.Add(l_machine);
                                                // The entry is inserted before the first element
                                                // with a higher Ordre, or appended if none. Example:
                                                // existing orders 10, 30 and a new 20 gives 10, 20,
                                                // 30. Breaking right after Insert stops the
                                                // enumerator before the changed list is iterated
                                                // again, which would throw.
                                                bool add = false;
                                                // Tri les machine par ordre
                                                foreach (var m in l_machinesTrieParFamille)
                                                {
                                                    if (m.intOrdre > l_appRessource.Ordre)
                                                    {
                                                        var index = l_machinesTrieParFamille.IndexOf(m);
                                                        l_machinesTrieParFamille.Insert(index, l_machine);
                                                        add = true;
                                                        break;
                                                    }
                                                }

                                                if (add == false)
                                                    l_machinesTrieParFamille.Add(l_machine);
                                            }
                                        }
                                    }

                                    // Releases the activity-resource record loaded for this task.
                                    l_appActiviteRessource.Decharger();
                                }
                            }
                        }
                    }
                }
                // Placeholder with a localized message, keyed on the shared resource code and
                // flagged Position.
                if (l_Defaut)
                {
                    l_machine = new sTacheMachinesCompatibles();
                    l_machine.Cod_Ressource = l_sgRessource;
                    l_machine.Famille_Identique = true;
                    l_machine.Lib_Ressource = _oBag.Local.GetText(0, "_#2751", "Aucune opération associée à la tâche");
                    l_machine.Position = true;
                    l_Compatible.Add(l_machine);
                }
                // The list is replaced by one message entry. The rebuild below is skipped while
                // l_isIncompatible is set, so no targets are offered.
                if (l_isIncompatible)
                {
                    l_machine = new sTacheMachinesCompatibles();
                    l_machine.Cod_Ressource = l_sgRessource;
                    l_machine.Famille_Identique = true;
                    l_machine.Lib_Ressource = _oBag.Local.GetText(0, "_#0000", "Une opération est incompatible, déplacement impossible sur une multi-sélection");
                    l_machine.Position = true;
                    // Supprimer toute la liste
                    l_Compatible.Clear();
                    // Afficher le libelle uniquement
                    l_Compatible.Add(l_machine);
                }
            }
            else
            {
                // With no explicit task, the current node is used only if Node_Valide accepts it;
                // otherwise nothing is collected and the menu gets an empty list.
                if (p_Id_Tache == 0L)
                {
                    if ((Node_Valide(_NodeCurr)))
                    {
                        p_Id_Tache = long.Parse(_NodeCurr.ID);
                    }
                }

                if (p_Id_Tache > 0L)
                {
                    // A task that cannot be loaded leaves the list empty.
                    if (claAppGestionTache.Factory(_oPlanning, p_Id_Tache, ref l_appTache, true))
                    {
                        if (string.IsNullOrEmpty(l_sgRessource))
                        {
                            l_sgRessource = l_appTache.Code_Ressource;
                        }
                        else if (l_sgRessource != l_appTache.Code_Ressource)
                        {
                            if ((p_menuConfigurer.GetType() == typeof(RibbonButton)))
                            {
                                ConfigureMenuDeplacementMachineRibbon((RibbonButton)p_menuConfigurer, l_Compatible, p_blnAddHandlers);
                            }
                            else if ((p_menuConfigurer.GetType() == typeof(ContextMenuStrip)))
                            {
                                MenusPopup_Deplacement_Machine_Configurer((ContextMenuStrip)p_menuConfigurer, l_Compatible, p_Id_Tache, p_blnAddHandlers);
                            }

                            return;
                        }

                        // Same candidate gathering as in multi-selection, minus the l_Defaut
                        // tracking.
                        if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                        {
                            // access the columns of data table from the rows
                            if (l_appTache.Activite.ActiviteRessource.Enregistrements is not null && claAppGestionActiviteRessource.Factory(_oPlanning, l_appTache.Activite.Enregistrement.COD_ACTIVITE, l_appTache.Code_Ressource, ref l_appActiviteRessource, true))
                            {
                                foreach (dsActiviteRessource0.ACTIVITE_RESSOURCERow departmetRows in l_appTache.Activite.ActiviteRessource.Enregistrements)
                                {
                                    if (claAppGestionRessource.Factory(_oPlanning, departmetRows.COD_RESSOURCE, ref l_appRessource, false))
                                    {
                                        l_machine = new sTacheMachinesCompatibles();
                                        l_machine = new sTacheMachinesCompatibles();
                                        l_machine.Cod_Ressource = departmetRows.COD_RESSOURCE;
                                        l_machine.intOrdre = l_appRessource.Ordre;
                                        l_machine.Lib_Ressource = l_appRessource.Libelle;
                                        l_machine.Famille_Identique = departmetRows.ID_ACTIVITE_FAMILLE_RESSOURCE == l_appActiviteRessource.Enregistrement.ID_ACTIVITE_FAMILLE_RESSOURCE;
                                        bool add = false;
                                        // Tri les machine par ordre
                                        foreach (var m in l_machinesTrieParFamille)
                                        {
                                            if (m.intOrdre > l_appRessource.Ordre)
                                            {
                                                var index = l_machinesTrieParFamille.IndexOf(m);
                                                l_machinesTrieParFamille.Insert(index, l_machine);
                                                add = true;
                                                break;
                                            }
                                        }

                                        if (add == false)
                                            l_machinesTrieParFamille.Add(l_machine);
                                    }

                                    // Each loaded resource is released after its row is handled.
                                    l_appRessource.Decharger();
                                    l_appRessourceTrie.Decharger();
                                }

                                l_appActiviteRessource.Decharger();
                            }
                            else if (!p_PlusieursNoeuds)
                            {
                                // Without an activity-resource record, the single task gets the
                                // localized "no operation" placeholder on its own resource.
                                l_machine = new sTacheMachinesCompatibles();
                                l_machine.Cod_Ressource = l_sgRessource;
                                l_machine.Famille_Identique = true;
                                l_machine.Lib_Ressource = _oBag.Local.GetText(0, "_#2751", "Aucune opération associée à la tâche");
                                l_machine.Position = true;
                                l_Compatible.Add(l_machine);
                            }
                        }
                    }
                }
            }

            // Alimenter la liste :
            // Ajoutez toutes les ressources du meme groupe que la source
            if (_oPlanning.Type_Planning != eTypePlanning.eOrdonnancement)
            {
                // Outside scheduling mode every entry built above is discarded, including the
                // placeholder and the incompatibility message, so the menu lists resources only.
                l_Compatible.Clear();
                // All resource rows sorted by ORDRE; a null filter selects every current row.
                var l_RessourceMemeGroupeOrdonnees = (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(null, _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName.ToString(), DataViewRowState.CurrentRows);
                // Groups are visited by their ORDRE, so resources with equal Ordre end up in group
                // order, since insertion only goes before a strictly higher Ordre.
                foreach (DataRow l_rowGroupeRessource in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select(null, _oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName.ToString(), DataViewRowState.CurrentRows))
                {
                    var l_rowGroupe = (dsRessource0.GROUPE_RESSOURCERow)l_rowGroupeRessource;
                    foreach (var Ressource in l_RessourceMemeGroupeOrdonnees)
                    {
                        // Resources are matched to groups by code, so a resource whose group has
                        // no GROUPE_RESSOURCE row is never listed.
                        if (l_rowGroupe.COD_GROUPE_RESSOURCE == Ressource.COD_GROUPE_RESSOURCE)

                        {
                            if (claAppGestionRessource.Factory(_oPlanning, Ressource.COD_RESSOURCE, ref l_appRessourceTrie, false))
                            {
                                l_machine = new sTacheMachinesCompatibles();
                                l_machine = new sTacheMachinesCompatibles();
                                l_machine.Cod_Ressource = Ressource.COD_RESSOURCE;
                                l_machine.intOrdre = l_appRessourceTrie.Ordre;
                                l_machine.Lib_Ressource = l_appRessourceTrie.Libelle;
                                // Every resource here counts as the same family, so in these modes
                                // the ribbon's lower section stays empty.
                                l_machine.Famille_Identique = true;
                                bool add = false;
                                // Tri les machine par ordre
                                foreach (var m in l_machinesTrieParFamille)
                                {
                                    if (m.intOrdre > l_appRessourceTrie.Ordre)
                                    {
                                        var index = l_machinesTrieParFamille.IndexOf(m);
                                        l_machinesTrieParFamille.Insert(index, l_machine);
                                        add = true;
                                        break;
                                    }
                                }

                                if (add == false)
                                    l_machinesTrieParFamille.Add(l_machine);
                            }
                        }
                    }
                }
            }

            // Despite its prefix this is a local, reused to hold all sorted entries sharing one
            // resource code.
            var p_machinesCompatibles = new List<sTacheMachinesCompatibles>();
            // Pour gérer la MultiSelction
            if (!l_isIncompatible & _NodeColMarked is not null)
            {
                // Reconstruit la liste des machines compatibles sur une sélection multiple
                foreach (var l_machineSelectionnee in l_machinesTrieParFamille)
                {
                    // Runs only when no incompatibility was found and a marked-node collection
                    // exists, also in single mode.
                    p_machinesCompatibles.Clear();
                    var machine = new sTacheMachinesCompatibles();
                    machine = l_machineSelectionnee;
                    // Collects every entry with this resource code, since the same resource can
                    // come from several activities or tasks.
                    p_machinesCompatibles = l_machinesTrieParFamille.FindAll(e => e.Cod_Ressource == machine.Cod_Ressource);

                    // la position des ressources est toujours en première position sauf si une autre tache est déjà selectionnée alors la machine passe en dernière position
                    machine.Position = p_machinesCompatibles.TrueForAll(e => e.Famille_Identique == true);
                    // Position is true only when every entry for that code is same-family; an
                    // entry equal to one already in l_Compatible is not added twice.
                    if (!l_Compatible.Contains(machine))
                        l_Compatible.Add(machine);
                }
            }

            // Types are compared exactly, so a subclass of RibbonButton or ContextMenuStrip gets
            // no menu.
            if ((p_menuConfigurer.GetType() == typeof(RibbonButton)))

            {
                ConfigureMenuDeplacementMachineRibbon((RibbonButton)p_menuConfigurer, l_Compatible, p_blnAddHandlers);
            }
            else if ((p_menuConfigurer.GetType() == typeof(ContextMenuStrip)))
            {
                MenusPopup_Deplacement_Machine_Configurer((ContextMenuStrip)p_menuConfigurer, l_Compatible, p_Id_Tache, p_blnAddHandlers);
            }

            // The ribbon builder copies each label and code into its buttons before returning, so
            // clearing here does not change the built ribbon items.
            l_Compatible.Clear();
            p_machinesCompatibles.Clear();
        }

        /// <summary>
        /// Rebuilds the drop-down of the "move" ribbon button. With no candidates the button is
        /// disabled; otherwise the current resource appears first as a disabled label, then the
        /// same-family targets, a separator, and the other-family targets. Each clickable button
        /// carries the resource code in Tag and, when p_blnAddHandlers is set, raises
        /// rbtDeplacerMachine_Click.
        /// </summary>
        private void ConfigureMenuDeplacementMachineRibbon(RibbonButton p_rbtEditionDeplacer, List<sTacheMachinesCompatibles> p_MachinesCompatibles, bool p_blnAddHandlers = true)
        {
            RibbonButton l_rbtMachineRibbon;
            var l_machineCompatible = new sTacheMachinesCompatibles();
            string l_codGroupe = string.Empty;

            // The drop-down is closed before its items are replaced.
            p_rbtEditionDeplacer.CloseDropDown();
            // Handlers are detached from the old buttons only when they would be reattached, so
            // repeated rebuilds do not stack Click subscriptions.
            if ((p_blnAddHandlers))
            {
                foreach (RibbonItem ribbon_Travail in p_rbtEditionDeplacer.DropDownItems)
                {
                    if (ribbon_Travail is RibbonButton)
                        ribbon_Travail.Click -= rbtDeplacerMachine_Click;
                }
            }

            // Old items, separators included, are all dropped; the list below is the full new
            // content.
            p_rbtEditionDeplacer.DropDownItems.Clear();
            // An empty list leaves the button disabled with no items.
            if (p_MachinesCompatibles.Count == 0)
            {
                p_rbtEditionDeplacer.Enabled = false;
            }
            else
            {
                p_rbtEditionDeplacer.Enabled = true;
                // This runs before getCurrent_Tache is read below.
                f_Selection_Premiere_Tache_Node(false);

                // Without a current task the button stays enabled but the drop-down remains empty.
                if (getCurrent_Tache is not null)
                {
                    // Affichage de la machine courante non cliquable
                    l_machineCompatible = p_MachinesCompatibles.Find(e => e.Cod_Ressource == getCurrent_Tache.COD_RESSOURCE);
                    // A match is recognised by a non-null Cod_Ressource; if the current resource
                    // is not in the list, no label is shown.
                    if (l_machineCompatible.Cod_Ressource is not null)
                    {
                        l_rbtMachineRibbon = new RibbonButton(l_machineCompatible.Lib_Ressource);
                        l_rbtMachineRibbon.Enabled = false;
                        p_rbtEditionDeplacer.DropDownItems.Add(l_rbtMachineRibbon);
                    }

                    // Removing the current resource from the caller's list keeps it from being
                    // offered as a clickable target; the caller's list is changed.
                    p_MachinesCompatibles.Remove(l_machineCompatible);
                    // Outside scheduling mode, a separator is placed between resource groups.
                    // Example: groups G1, G1, G2 give button, button, separator, button; none
                    // precedes the first because l_codGroupe starts empty.
                    if (_oPlanning.Type_Planning != eTypePlanning.eOrdonnancement)
                    {
                        claAppGestionRessource appTmpRessource = null;
                        foreach (var m in p_MachinesCompatibles.FindAll(e => e.Famille_Identique))
                        {
                            l_machineCompatible = m;
                            if (claAppGestionRessource.Factory(_oPlanning, l_machineCompatible.Cod_Ressource, ref appTmpRessource, false))
                            {
                                if (l_codGroupe != appTmpRessource.Enregistrement.COD_GROUPE_RESSOURCE)
                                {
                                    if ((l_codGroupe.Trim().Length > 0))
                                        p_rbtEditionDeplacer.DropDownItems.Add(new RibbonSeparator());
                                }

                                // Remembers the group so the next resource is compared with it.
                                l_codGroupe = appTmpRessource.Enregistrement.COD_GROUPE_RESSOURCE;
                                l_rbtMachineRibbon = new RibbonButton(l_machineCompatible.Lib_Ressource);
                                if ((p_blnAddHandlers))
                                    l_rbtMachineRibbon.Click += rbtDeplacerMachine_Click;
                                l_rbtMachineRibbon.Tag = l_machineCompatible.Cod_Ressource;
                                p_rbtEditionDeplacer.DropDownItems.Add(l_rbtMachineRibbon);
                            }

                            // Releases the resource loaded for this entry.
                            appTmpRessource.Decharger();
                        }

                        appTmpRessource = null;
                    }
                    else
                    {
                        // Rafraichir le menu contextuel
                        foreach (var m in p_MachinesCompatibles.FindAll(e => e.Famille_Identique))
                        {
                            // In scheduling mode same-family targets are listed in list order with
                            // no group separators.
                            l_machineCompatible = m;
                            l_rbtMachineRibbon = new RibbonButton(l_machineCompatible.Lib_Ressource);
                            if ((p_blnAddHandlers))
                                l_rbtMachineRibbon.Click += rbtDeplacerMachine_Click;
                            l_rbtMachineRibbon.Tag = l_machineCompatible.Cod_Ressource;
                            p_rbtEditionDeplacer.DropDownItems.Add(l_rbtMachineRibbon);
                        }
                    }

                    // Separates the two family sections; it is added even when no other-family
                    // entry follows.
                    p_rbtEditionDeplacer.DropDownItems.Add(new RibbonSeparator());

                    // // Affichage de Machine avec famille sans correspondance
                    foreach (var m in p_MachinesCompatibles.FindAll(e => e.Famille_Identique == false))
                    {
                        // Entries outside the current family; only scheduling mode produces such
                        // entries here.
                        l_machineCompatible = m;
                        l_rbtMachineRibbon = new RibbonButton(l_machineCompatible.Lib_Ressource);
                        if ((p_blnAddHandlers))
                            l_rbtMachineRibbon.Click += rbtDeplacerMachine_Click;
                        l_rbtMachineRibbon.Tag = l_machineCompatible.Cod_Ressource;
                        p_rbtEditionDeplacer.DropDownItems.Add(l_rbtMachineRibbon);
                    }
                }
            }
        }
    }
}
