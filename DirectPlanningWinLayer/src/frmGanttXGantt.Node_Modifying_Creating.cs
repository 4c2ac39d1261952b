/*
 * Handles the Gantt chart's node events: a right-click on a task, a drag that moves one or more
 * tasks, and the creation of a task. A right-click syncs the current group and node and opens the
 * task context menu. During a drag, obj_gantt_VcNodeModifying reports each moved node to
 * _octrlDeplacement and counts them in _NodeModifying_cptNode1; once the count equals the marked
 * node count it starts _timer. f_Timer_Deplacement then applies the whole move, scrolls the view,
 * and closes the history group. Creating a node opens a history group and calls
 * Action_Node_Ajouter, which fills, saves and plans the new task.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Right-click on a node: stores the click point and the node's group, makes the node
        /// current, then shows popr_Tache near the cursor. A click with no location returns after
        /// marking the event as skipped.
        /// </summary>
        private void obj_Gantt_VcNodeRightClicking(object? sender, VcNodeClickingEventArgs eventArgs)
        {
            Point point2;

            try
            {
                if (eventArgs == null) return;
                if (eventArgs.Node == null) return;

                // Set before the location check, so each later return leaves the event marked as
                // skipped.
                eventArgs.ReturnStatus = VcReturnStatus.vcSkipped;

                if (eventArgs.Location == VcLocation.vcLocationNone) return;

                _DiagramClicPoint = new Point(eventArgs.X, eventArgs.Y);

                // Reset first, so a node without a group leaves level -1 and empty names.
                // _GroupCurr keeps its previous value in that case.
                _GroupLevelCurr = -1;
                _GroupNameCurr = "";
                _SuperGroupNameCurr = "";
                if (eventArgs.Node.SuperGroup != null)
                {
                    _GroupNameCurr = eventArgs.Node.SuperGroup.ID;
                    _GroupCurr = eventArgs.Node.SuperGroup;
                    _SuperGroupNameCurr = eventArgs.Node.SuperGroup.SuperGroup.ID;
                    _GroupLevelCurr = eventArgs.Node.SuperGroup.GroupingLevel;
                }
                else
                {
                    _oBag.AjouterJournal("obj_Gantt_VcNodeRightClicking : Pas de groupe", 0);
                }

                // An unmarked node, or no marked collection, is handled as a plain click on that
                // one task. A node already in the marked set keeps the multi-selection, and the
                // current node changes only when data field 0 differs under text comparison.
                if (!eventArgs.Node.Marked || _NodeColMarked == null)
                {
                    VcNode val = eventArgs.Node;
                    Xgantt_Clic_Tache(ref val);
                }
                else if (_NodeCurr == null || Operators.ConditionalCompareObjectNotEqual(_NodeCurr.get_DataField((short)0),
                        eventArgs.Node.get_DataField((short)0), true))
                    Xgantt_Changer_Node_Courant(eventArgs.Node);
                Xgantt_Nouvelle_Selection_Nodes(true);
                VcNodeCollection nodeCollection = Gantt.NodeCollection;
                nodeCollection.SelectNodes(VcSelectionType.vcSelectionMarked);
                MenusPopup_Tache_Configurer();
                // The configuring method takes the menu by ref object, so it goes through a local
                // and is cast back. The second argument is true only when more than one node is
                // marked.
                object popr_Tache = this.popr_Tache;
                MenusRibbonsDeplacerVers_Configurer(ref popr_Tache, nodeCollection.Count > 1, 0, true);
                this.popr_Tache = (ContextMenuStrip)popr_Tache;
                point2 = new Point(eventArgs.X, eventArgs.Y);
                _DiagramClicPoint = point2;
                // Keeps the menu inside the chart's right edge. Example: Right 800, menu width
                // 200, click X 700 gives 900 > 800, so X becomes 800 - 200 - 10 = 590.
                if (Gantt.Right < point2.X + this.popr_Tache.Width)
                    point2.X = Gantt.Right - this.popr_Tache.Width - 10;
                this.popr_Tache.Show(this, point2);
            }
            catch (Exception ex)
            {
                // Errors are only written to the journal; the menu is then not shown.
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                _oBag.AjouterJournal("obj_Gantt_VcNodeRightClicking : " + ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Called once per node while a drag moves one or more tasks. Each call registers the
        /// node's source and destination with _octrlDeplacement and adjusts the drop date. The call
        /// whose counter reaches the marked count starts _timer, so the move is applied once for
        /// the whole batch.
        /// </summary>
        private void obj_gantt_VcNodeModifying(object? sender, VcNodeModifyingEventArgs e)
        {
            string string_Value;
            string text;
            bool blnDescendant = false;
            bool blnOldDescendant = false;
            bool blnDescendant2 = false;

            try
            {
                e.ReturnStatus = VcReturnStatus.vcDoDefaultProcessing;
                // A frozen form, a cancelled move or passive entry mode lets the control move the
                // node without recording anything.
                if (_blnFormulaire_Geler || _blnAnnulerDeplacement) return;

                if (_oPlanning.ModeSaisie == eModeSaisie.Passive) return;
                
                e.ReturnStatus = VcReturnStatus.vcDoDefaultProcessing;

                // Ctrl and Alt are read again for each node, so the controller holds the key state
                // of the latest node reported.
                _octrlDeplacement.CtrlActif = My.MyProject.Computer.Keyboard.CtrlKeyDown;
                _octrlDeplacement.AltActif = My.MyProject.Computer.Keyboard.AltKeyDown;

                // Projection codes of the node before and after the move, both taken from data
                // field 63. A " [*]" suffix is noted in a flag and stripped, so the controller
                // receives the bare code.
                string_Value = f_getCodeProjectionbyProjectionID(Conversions.ToString(e.OldNode.get_DataField((short)63)));
                text = f_getCodeProjectionbyProjectionID(Conversions.ToString(e.Node.get_DataField((short)63)));
                if (e.OldNode != null && string_Value.ToString().EndsWith(" [*]"))
                {
                    blnOldDescendant = true;
                    string_Value = string_Value.Replace(" [*]", "");
                }

                if (text.ToString().EndsWith(" [*]"))
                {
                    blnDescendant2 = true;
                    text = text.Replace(" [*]", "");
                }

                if (blnOldDescendant != blnDescendant2)
                {
                    blnDescendant = true;
                    _blnChangePlanificationDeplacement = _blnChangePlanificationDeplacement ?? blnDescendant;
                    if (_blnChangePlanificationDeplacement != blnDescendant) _blnChangePlanificationDeplacement = false;
                }

                sDeplacement sDeplacement = _octrlDeplacement.Ajout_Ressource_Deplacement(string_Value, text);

                // Count of marked nodes. It is the target the per-node counter must reach before
                // the timer starts.
                int NodeSelected = obj_gantt.NodeCollection.SelectNodes(VcSelectionType.vcSelectionMarked);

                DateTime dte_Date = Conversions.ToDate(e.Node.get_DataField((short)2));

                // Built once per drag from the current selection and set back to null when the
                // batch ends, so later nodes of the same drag reuse it.
                if (_lstListeTachesDeplacees == null)
                {
                    _lstListeTachesDeplacees = new List<long>();
                    _lstListeTachesDeplacees = this.GetListeTacheSelectionnee();
                }

                bool blnCommencer = false;
                bool blnTerminer = false;

                claAppGestionTache workingTask = null;
                // Loads each moved task and keeps its Commencer and Terminer flags. The loop stops
                // at the first task where both are true; otherwise the flags come from the last
                // task that loaded.
                foreach (long tacheAutonome in _lstListeTachesDeplacees)
                {
                    if (claAppGestionTache.Factory(ref _oPlanning, tacheAutonome, ref workingTask, true))
                    {
                        blnCommencer = workingTask.Commencer;
                        blnTerminer = workingTask.Terminer;
                    }

                    if (blnCommencer && blnTerminer)
                    {
                        break;
                    }
                }

                // Task already on the destination resource at the drop date, which comes from data
                // field 2.
                claAppGestionTache nodeTache =claAppGestionRessource.Tache_A_Date(ref _oPlanning, sDeplacement.RessourceDest, Conversions.ToDate(e.Node.get_DataField((short)2)), blnDescendant2);

                // If a different loaded task occupies that date, is not itself being moved, and
                // its flags clash with those of the moved tasks, the drop date becomes one second
                // before it ends. Example: it ends at 10:00:00, so the date becomes 09:59:59.
                if (nodeTache != null && nodeTache.EstCharger &&
                    nodeTache.Identifiant != Conversions.ToDouble(e.OldNode.ID))
                {
                    if (!_lstListeTachesDeplacees.Contains(nodeTache.Identifiant))
                    {
                        if ((nodeTache.Commencer && !blnCommencer) ||
                            (nodeTache.Terminer && !blnTerminer) ||
                            (nodeTache.Terminer && blnCommencer))
                        {
                            dte_Date = nodeTache.Date_Fin_Tache.AddSeconds(-1.0);
                        }
                    }
                }

                Console.WriteLine("Id Tache : " + e.OldNode.ID + " Date : " +
                                  Operators.ConcatenateObject("", e.Node.get_DataField((short)2)));

                claAppGestionTache tacheDestination = null;
                if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(e.Node.ID), ref tacheDestination, true))
                {
                    // When data field 3 is unchanged, the task is added under the new node's ID
                    // with -1. Otherwise it is added under the old node's ID with field 3 as an
                    // integer.
                    if (Operators.ConditionalCompareObjectEqual(e.OldNode.get_DataField((short)3),
                            e.Node.get_DataField((short)3), true))
                    {
                        _octrlDeplacement.Ajout_Tache_Ressource(ref sDeplacement, dte_Date,
                            Conversions.ToLong(e.Node.ID), -1, blnDescendant,
                            tacheDestination.Date_Debut_Tache);
                    }
                    else
                    {
                        _octrlDeplacement.Ajout_Tache_Ressource(ref sDeplacement, dte_Date,
                            Conversions.ToLong(e.OldNode.ID),
                            (Conversions.ToInteger(e.Node.get_DataField((short)3))), blnDescendant,
                            tacheDestination.Date_Debut_Tache);
                        // Forces the target to 1, so this node fires the timer when the counter
                        // was at 0 before this call.
                        NodeSelected = 1;
                    }
                }


                // Checked arithmetic makes an overflow throw into the catch below instead of
                // wrapping.
                checked
                {
                    _NodeModifying_cptNode1 = _NodeModifying_cptNode1 + 1;
                }

                // The last node of the batch resets the counter and the task list, then hands over
                // to f_Timer_Deplacement. The counter is also raised by obj_gantt_VcNodeCreating.
                if (_NodeModifying_cptNode1 == NodeSelected)
                {
                    _NodeModifying_cptNode1 = 0;
                    _lstListeTachesDeplacees = null;
                    _timer.Start();
                }
            }
            catch(Exception ex)
            {
                // Errors are swallowed and the control keeps its default processing; the counter
                // is not advanced for this node.
                ProjectData.SetProjectError((Exception)ex);
                Exception ex2 = ex;
                e.ReturnStatus = VcReturnStatus.vcDoDefaultProcessing;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Runs once after every node of a drag has been reported. It applies the move, finds the
        /// earliest affected date to keep it visible, closes the history group, clears the per-drag
        /// state, and refreshes menus and date limits.
        /// </summary>
        private void f_Timer_Deplacement(object? sender, EventArgs arg)
        {
            int tacheSelectionne;
            claAppGestionTache codestion = null;
            long IdTacheModifieDebut = 0L;
            DateTime dateTime = DateTime.MaxValue;
            // Stopped first so one batch triggers a single pass.
            _timer.Stop();
            // A drag that never switched between suffixed and bare codes leaves null here. It
            // becomes false, so .Value below is defined.
            if (!_blnChangePlanificationDeplacement.HasValue) _blnChangePlanificationDeplacement = false;
            _octrlDeplacement.ActiveMAJTachesXGantt = true;
            // -1 stands for no current node and is passed on as the selected task.
            if (_NodeCurr == null)
                tacheSelectionne = -1;
            else 
                tacheSelectionne = Conversions.ToInteger(_NodeCurr.ID);

            // The move is applied only when the controller's check of the registered tasks
            // succeeds; otherwise the view and history steps below still run.
            if (_octrlDeplacement.Controle_Taches_Ressource())
            {
                _octrlDeplacement.Action_Deplacement(true, null, false, tacheSelectionne, _blnChangePlanificationDeplacement.Value, false);
                if (claGlobalInfo.ModeCalculTemps && _frmMain != null)
                    _frmMain.Formulaire_Mettre_A_Jour_Infos_Barre_Status();

                // -1 means no task needs editing after the move; any other id opens the task form
                // in modification mode.
                if (_octrlDeplacement.TacheDeplacementModifier != -1)
                {
                    Form frmDetail = null;
                    Action_Modifier_Tache(_octrlDeplacement.TacheDeplacementModifier,
                        DirectPlanning.eModeSaisie.Modification, ref frmDetail);
                }

                // For a move, the earliest date is the smallest key in any resource's task
                // dictionary. For a copy, it is the smallest start date among the modified tasks
                // that load. dateTime starts at MaxValue, so the first date found always wins.
                if (!_octrlDeplacement.Copie)
                {
                    foreach (sDeplacement t in _octrlDeplacement.tabRessourcesDeplacement)
                    {
                        if (t == null)
                        {
                        }
                        else
                        {
                            foreach (DateTime dateValeur in t.dicTaches.Keys)
                            {
                                if (dateTime.CompareTo(dateValeur) <= 0) continue;
                                IdTacheModifieDebut = t.dicTaches[dateValeur].Id;
                                dateTime = dateValeur;
                            }
                        }
                    }
                }
                else
                {
                    foreach (long valTache in _octrlDeplacement.ListeTacheModifiees)
                    {
                        claAppGestionTache.Factory(ref _oPlanning, valTache, ref codestion, false);
                        if (codestion is { EstCharger: true } && codestion.Date_Debut_Tache.CompareTo(dateTime) < 0)
                        {
                            IdTacheModifieDebut = valTache;
                            dateTime = codestion.Date_Debut_Tache;
                        }
                    }
                }
            }

            // Repositions on the selected task when the earliest date is outside the visible
            // range. If no date was found, dateTime is still MaxValue, which lies past any right
            // edge below MaxValue, so the view is repositioned too.
            if (GetDateDroite().CompareTo(dateTime) < 0 || GetDateGauche().CompareTo(dateTime) > 0)
            {
                Positionne_Affichage(tacheSelectionne, 3);
            }

            VcNode val = obj_gantt.GetNodeByID(tacheSelectionne);
            if (val != null && !val.NodeRowInView())
            {
                Positionne_Affichage(tacheSelectionne, 3);
            }

            List<long> listeTaches = GetListeTacheSelectionnee();
            // Closes the history group opened for the move, with the left date and the current
            // selection.
            _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref listeTaches);
            // Cleared so the next drag starts with no registered resources; _dteDateDebutDrag is
            // reset for the same reason.
            _octrlDeplacement.tabRessourcesDeplacement.Clear();
            _dteDateDebutDrag = DateTime.MinValue;

            if (_frmMain != null)
            {
                _frmMain.Configuration_Menu_Planification();
                _frmMain.Configuration_Menu_Rapide();
            }

            // Several selected tasks use the list form of the date-limit display, one task uses
            // the single form, and no selection shows none.
            List<long> tacheSelectionnee = GetListeTacheSelectionnee();
            if (tacheSelectionnee.Count > 1) 
                Xgantt_AfficherDatesLimites_Liste(ref tacheSelectionnee);
            else if (tacheSelectionnee.Count == 1)
            {
                long tacheId = tacheSelectionnee[0];
                Xgantt_AfficherDatesLimites(ref tacheId);
                // The single-task call takes the id by ref, so the value it returns is written
                // back into the list.
                tacheSelectionnee[0] = tacheId;
            }

            // Back to null, so the first suffix switch in the next drag can set it again.
            _blnChangePlanificationDeplacement = null;
            Gantt.Focus();
        }
        /// <summary>
        /// Called per node when nodes are created in the chart. It opens a history group if none is
        /// open and rejects creation with no resources or no named group. Otherwise it delegates to
        /// Action_Node_Ajouter and records the id of each new task.
        /// </summary>
        private void obj_gantt_VcNodeCreating(object? sender, VcNodeCreatingEventArgs e)
        {
            int myAffichageCourant = 0;
            string text2;
            string dateZone;
            claZoneDonnee zone;
            string nomRessourceSelectionne;
            bool blnHistoriqueDemarre = false;
            List<long> listeTaches;

            try
            {
                // A pending Ctrl press lets the control create the node itself, and the flag is
                // consumed so it affects only this call.
                if(_controlKeyPressed)
                {
                    e.ReturnStatus = VcReturnStatus.vcDoDefaultProcessing;
                    _controlKeyPressed = false;
                    return;
                }

                myAffichageCourant = 0;
                text2 = string.Empty;
                // A total of 0 marks the first node of a batch: the added-task list and counter
                // are reset, and the total becomes the marked node count.
                if (_NodeCreating_cptNodeTotal == 0)
                {
                    _tabTacheAjoutee.Clear();
                    _NodeCreating_cptNode2 = 0;
                    _NodeCreating_cptNodeTotal = _NodeColMarked.Count;
                }

                // A group is opened only when none is in progress. blnHistoriqueDemarre makes sure
                // only the call that opened it closes it on each exit path.
                if (!_oPlanning.Historique.Groupe_En_Cours)
                {
                    listeTaches = GetListeTacheSelectionnee();
                    _oPlanning.Historique.Ajouter_Groupe(
                        _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES),
                            "_#2150", "Ajout d'une tâche"),
                        eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(),
                        ref listeTaches);
                    blnHistoriqueDemarre = true;
                }

                // With no resource rows the node is left to the control, its group and parent
                // group are hidden, and any history group opened here is closed.
                if (DatasetTools.GetRowCount(_oPlanning.dsRessource.RESSOURCE) <= 0)
                {
                    e.ReturnStatus = VcReturnStatus.vcDoDefaultProcessing;
                    if (e.Node.SuperGroup != null)
                    {
                        VcGroup obj6 = e.Node.SuperGroup;
                        obj6.Visible = false;
                        if (obj6.SuperGroup != null) obj6.SuperGroup.Visible = false;
                    }
                    if (blnHistoriqueDemarre)
                    {
                        listeTaches = GetListeTacheSelectionnee();
                        _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref listeTaches);
                    }
                    return;
                }

                // A node outside a group, or in a group with an empty name, is treated the same
                // way as the no-resource case.
                if (e.Node.SuperGroup == null || Operators.CompareString(e.Node.SuperGroup.Name, "", true) == 0)
                {
                    e.ReturnStatus = VcReturnStatus.vcDoDefaultProcessing;
                    VcGroup superGroup = e.Node.SuperGroup;
                    if (superGroup != null)
                    {
                        superGroup.Visible = false;
                        if (superGroup.SuperGroup != null) superGroup.SuperGroup.Visible = false;
                    }
                    if (blnHistoriqueDemarre)
                    {
                        listeTaches = GetListeTacheSelectionnee();
                        _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref listeTaches);
                    }
                    return;
                }
                if (e.Node.SuperGroup != null)
                {
                    text2 = e.Node.SuperGroup.ID;
                }

                myAffichageCourant = _frmMain.FormStatus.AffichageActif.Id_Mode_Affichage;

                try
                {
                    nomRessourceSelectionne = string.Empty;
                    // Only a single-node creation resolves a resource. Data field 9 is decoded
                    // through the projection zone of the active display mode, and a resource code
                    // is taken only when the zone's type is RESSOURCE.
                    if (_NodeCreating_cptNodeTotal == 1)
                    {
                        dateZone = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(myAffichageCourant)
                            .ZONE_PROJECTION;
                        text2 = Conversions.ToString(e.Node.get_DataField((short)9));
                        zone = new claZoneDonnee(dateZone);
                        _oAppDonnee.GetCode_ByZone(ref zone, text2);
                        if (Operators.CompareString(zone.TypeDonnee, "RESSOURCE", true) == 0)
                        {
                            var RESSOURCERow =
                                claAppGestionRessource.getRecord(ref _oPlanning, text2);
                            if (RESSOURCERow != null) nomRessourceSelectionne = RESSOURCERow.COD_RESSOURCE;
                        }
                    }

                    int num6 = -1;
                    var descendant = false;
                    // A group name ending in " [*]" is passed as p_blnAPlanifier, so the new task
                    // is marked as not planned.
                    if (e.Node.SuperGroup.Name.EndsWith(" [*]")) descendant = true;
                    VcNode nodeCourant = e.Node;
                    
                    // On success the control must not create its own node; the task was added
                    // through the detail form. On failure all creation counters go back to 0.
                    if (Action_Node_Ajouter(ref nodeCourant, nomRessourceSelectionne, descendant, ref num6, DateTime.MinValue))
                    {
                        e.ReturnStatus = VcReturnStatus.vcDoNotExecute;
                    }
                    else
                    {
                        e.ReturnStatus = VcReturnStatus.vcDoDefaultProcessing;
                        _NodeCreating_cptNodeTotal = 0;
                        _NodeCreating_cptNode2 = 0;
                        _NodeCreating_cptNode1 = 0;
                    }

                    // num6 stays -1 when no task was saved. Each saved task also raises the move
                    // counter shared with obj_gantt_VcNodeModifying.
                    if (num6 != -1)
                    {
                        _tabTacheAjoutee.Add(num6);
                        checked
                        {
                            _NodeModifying_cptNode1 = _NodeModifying_cptNode1 + 1;
                        }
                    }

                    _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

                    if (blnHistoriqueDemarre)
                    {
                        listeTaches = GetListeTacheSelectionnee();
                        _oPlanning.Historique.Valider_Groupe(GetDateGauche(), ref listeTaches);
                        _frmMain.Configuration_Menu_Edition();
                        _frmMain.Configuration_Menu_Rapide();
                    }
                }
                catch (Exception ex)
                {
                    // Errors while adding the task are shown to the user. Errors before that point
                    // reach the outer catch and are only logged, and in that case an opened
                    // history group stays open.
                    ProjectData.SetProjectError((Exception)ex);
                    Exception ex2 = ex;
                    e.ReturnStatus = VcReturnStatus.vcDoDefaultProcessing;
                    _ = (int)System.Windows.Forms.MessageBox.Show(this, ex2.Message,
                        _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0616",
                            "Erreur création de tâche"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                    ProjectData.ClearProjectError();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError((Exception)ex);
                Exception ex2 = ex;
                _oBag.AjouterJournal("obj_gantt_VcNodeCreating : " + ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Creates a task from a chart node or, with no node, from p_Date, through a frmDetailTache
        /// form. Returns false if node setup fails, validation fails, or automatic planning throws
        /// claException. Otherwise it returns true, even when the dialog is cancelled, and
        /// p_IntRetour then holds -1 unless the task loaded.
        /// </summary>
        public bool Action_Node_Ajouter(
            ref VcNode p_Node,
            [Optional] [DefaultParameterValue("")] string p_CodeRessource,
            [Optional] [DefaultParameterValue(false)] bool p_blnAPlanifier,
            [Optional] [DefaultParameterValue(-1)] ref int p_IntRetour,
            [Optional] [DateTimeConstant(0L)] DateTime p_Date
        )
        {
            bool result1;
            frmDetailTache detailTache = new frmDetailTache(ref _oBag, ref _oPlanning);
            bool blnSave = false;
            claAppHistorique p_AppHistoTache2 = new claAppHistorique();
            DataRow enregistrement;
            int codeErreur;
            // The resource code is preset only when the batch has at most one node.
            if (!string.IsNullOrEmpty(p_CodeRessource) && _NodeCreating_cptNodeTotal <= 1)
                detailTache.Code_Ressource_Creation = p_CodeRessource;
            detailTache.Formulaire_Configurer(eModeSaisie.Ajout);
            detailTache.ClasseGestion.GestionAutomatiqueIndentifiant = false;
            claAppGestionTache obj;
            if (p_Node != null)
            {
                ref VcNode p_Node2 = ref p_Node;
                obj = detailTache.ClasseGestion;
                if (!f_Configurer_NouvelleTache(ref p_Node2, ref obj))
                {
                    detailTache.ClasseGestion.Annuler();
                    detailTache.Dispose();
                    result1 = false;
                    return result1;
                }
            }
            else
            {
                // DateTime.MinValue, the default, means now from the planning's registry clock.
                if (DateTime.Compare(p_Date, DateTime.MinValue) == 0)
                    p_Date = _oPlanning.SysRegistre.GetDateNow(false);

                detailTache.ClasseGestion.Date_Debut_Tache = p_Date;
                if (_oPlanning.Type_Planning != eTypePlanning.Service)
                {

                    // For non-service plannings the date is snapped to the registry's deltaMinutes
                    // grid, with 0 read as 30. num7 is the number of slots per hour: floor(60 /
                    // delta) below 60, 1 for an exact multiple of 60, else 0, which skips the
                    // loop.
                    int num6 =
                        Conversions.ToInteger(_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.Parametre,
                            eSousChapitreSysRegistre_General.Regional, eCleSysRegistre_Taches.deltaMinutes));
                    if (num6 == 0) num6 = 30;
                    int num7 = 0;
                    if (num6 < 60)
                        num7 = Convert.ToInt32(Math.Floor(60.0 / num6));
                    else if (num6 % 60 == 0) num7 = 1;

                    int num8 = num7;
                    // The minute is rounded to the nearest slot boundary, with halves rounding up.
                    // Example with delta 30: 10:44 matches i = 2 (44 < 30 + 15) and becomes 10:30;
                    // 10:50 falls at or above 45, loses 50 minutes and gains 60, giving 11:00.
                    for (int i = 1; i <= num8; i = checked(i + 1))
                    {
                        if (p_Date.Minute == checked((i - 1) * num6))
                            break;
                        if (p_Date.Minute == checked(i * num6))
                            break;
                        if (p_Date.Minute > checked((i - 1) * num6) && p_Date.Minute <
                            checked((i - 1) * num6) + Conversion.Fix(num6 / 2.0))
                        {
                            p_Date = p_Date.AddMinutes((double)checked(0 - p_Date.Minute));
                            p_Date = p_Date.AddMinutes((double)checked((i - 1) * num6));
                            break;
                        }

                        if (p_Date.Minute >= checked((i - 1) * num6) + Conversion.Fix(num6 / 2.0) &&
                            p_Date.Minute < checked(i * num6))
                        {
                            p_Date = p_Date.AddMinutes((double)checked(0 - p_Date.Minute));
                            p_Date = p_Date.AddMinutes((double)checked(i * num6));
                            break;
                        }
                    }

                    detailTache.ClasseGestion.Date_Debut_Tache = p_Date;

                    // The planned duration comes from the registry's dureeMinutes key; service
                    // plannings keep neither the snapping nor this duration.
                    detailTache.ClasseGestion.Duree_Passage_Prevue = Conversions.ToInteger(_oPlanning.SysRegistre.Get_Valeur_Registre(
                        eChapitreSysRegistre.Parametre,
                        eSousChapitreSysRegistre_General.Regional, eCleSysRegistre_Taches.dureeMinutes));
                }

                if (Information.IsNothing(p_Node) & !string.IsNullOrEmpty(p_CodeRessource))
                    detailTache.SetRessource(p_CodeRessource);
                // Applies the form's own resource code, which includes any code set just above.
                detailTache.SetRessource(detailTache.ClasseGestion.Code_Ressource);
            }

            if (p_blnAPlanifier) detailTache.ClasseGestion.Non_Planifier();
            detailTache.Formulaire_Actualiser();
            // The dialog is shown when there is no node or the chart allows interaction; otherwise
            // the task is saved without showing the form.
            if (p_Node == null || obj_gantt.InteractionMode == VcInteractionMode.vcInteractionAllow)
            {
                if (detailTache.ShowDialog(_frmMain) == DialogResult.OK) blnSave = true;
                if (detailTache.Actualise_Affichage && detailTache.ClasseGestion.EstCharger)
                    Formulaire_Actualise_Affichage_Tache((int)detailTache.ClasseGestion.Identifiant,
                        detailTache.Actualise_Raison, detailTache.Actualise_Reference);
            }
            else
            {
                blnSave = true;
            }

            if (blnSave)
            {
                // The following task is captured in history before it changes, then its setup time
                // is recomputed with the new task's id and saved only if it validates.
                var GestionTacheSuivante = detailTache.ClasseGestion.GetTacheSuivante();
                if (GestionTacheSuivante is { EstCharger: true })
                {
                    claAppHistorique p_AppHistoTache1 = new claAppHistorique();
                    enregistrement = GestionTacheSuivante.Enregistrement;
                    p_AppHistoTache1.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache,
                        ref enregistrement);
                    if (!_oPlanning.Historique.Ajouter_Element(ref p_AppHistoTache1))
                    {
                        p_AppHistoTache1.Dispose();
                        p_AppHistoTache1 = null;
                    }

                    GestionTacheSuivante.Calcul_Temps_Reglage_Prevu(false, -1, detailTache.ClasseGestion.Identifiant);
                    codeErreur = -1;
                    if (GestionTacheSuivante.Valider(ref codeErreur))
                        GestionTacheSuivante.Enregistrer();
                }

                enregistrement = detailTache.ClasseGestion.Enregistrement;
                p_AppHistoTache2.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Tache,
                    ref enregistrement);
                // A history element the group does not accept is disposed and not kept.
                if (!_oPlanning.Historique.Ajouter_Element(ref p_AppHistoTache2))
                {
                    p_AppHistoTache2.Dispose();
                    p_AppHistoTache2 = null;
                }

                codeErreur = -1;
                // A new task that fails validation is unloaded, and the method returns false
                // without adding it to the planning.
                if (detailTache.ClasseGestion.Valider(ref codeErreur))
                    detailTache.ClasseGestion.Enregistrer();
                else
                {
                    detailTache.ClasseGestion.Decharger();
                    detailTache.Dispose();
                    result1 = false;
                    return result1;
                }

                obj = detailTache.ClasseGestion;
                // Registers the task as the planning's current task, then queues a full-change
                // Ajout record for it.
                _oPlanning.Nouvelle_Tache(ref obj);
                claModifTache claModifTache = new claModifTache(_oPlanning.Tache_Courante.ID_TACHE);
                claModifTache.Action = eTypeActionModification.Ajout;
                claModifTache.ModifierTout();
                _oPlanning.ColModifTache.Add(ref claModifTache);
                // Replaced by a new collection holding only the new task's record.
                _NodeModifying_colRowTacheModifiees = new Microsoft.VisualBasic.Collection();
                _NodeModifying_colRowTacheModifiees.Add(detailTache.ClasseGestion.Enregistrement);
                try
                {
                    dsTache1.TACHERow rowTache = null;
                    // Automatic planning on the new task. A claException is shown, then planning
                    // aids are disabled and the method returns false; other exceptions propagate
                    // to the caller.
                    _oPlanning.IndusTache_AutomatePlanification(ref rowTache);
                }
                catch (claException ex)
                {
                    ProjectData.SetProjectError(ex);
                    claException ex2 = ex;
                    if (_oBag.Progression.Visible) _oBag.Progression.Stop();
                    _ = (int)MessageBox.Show(this, ex2.Message,
                        "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES),
                            "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                    _frmMain.Configuration_Menu_Planification();
                    detailTache.ClasseGestion.Decharger();
                    detailTache.Dispose();
                    result1 = false;
                    ProjectData.ClearProjectError();
                    return result1;
                }
            }

            if (detailTache.ClasseGestion.EstCharger)
            {
                // A task that needs planning, when not created as unplanned, gets a chart
                // projection. Alerts are then computed and the task is saved again if valid.
                if (!p_blnAPlanifier && detailTache.ClasseGestion.A_Planifier)
                {
                    obj = detailTache.ClasseGestion;
                    XGantt_Ajoute_Projection(ref obj);
                }
                detailTache.ClasseGestion.Calcul_Alertes(false);
                codeErreur = -1;
                if (detailTache.ClasseGestion.Valider(ref codeErreur))
                    detailTache.ClasseGestion.Enregistrer();
                p_IntRetour = (int)detailTache.ClasseGestion.Identifiant;
            }
            else
            {
                p_IntRetour = -1;
            }

            // The form's task is unloaded and the form disposed on this path whatever the dialog
            // result.
            detailTache.ClasseGestion.Decharger();
            detailTache.Dispose();
            _frmMain.Configuration_Menu_Rapide();
            _frmMain.Configuration_Menu_Fichier();
            result1 = true;
            return result1;
        }
    }
}
