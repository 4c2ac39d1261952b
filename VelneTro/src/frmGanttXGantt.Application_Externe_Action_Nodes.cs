/*
 * Belongs to the Gantt form and builds and runs the external-application menu entries, then
 * carries out task actions on the chart's nodes. f_Ajoute_Application_Externe fills a drop-down
 * with one item for each programmable function found in the task, information-process and entity
 * configurations, and tags each item with its source. Click_Lancement_Application runs the tagged
 * function for the current task and starts the program that function returns. The other methods
 * hand editing, subdivision and merging to the main form, or gather task identifiers from marked
 * nodes, highlighted tasks or a given list before switching their to-plan state. They share
 * _oPlanning, _NodeCurr and _NodeColMarked, and they freeze the form only when it is not already
 * frozen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// f_Ajoute_Application_Externe demande la liste des applications externes
        /// associées au noeud sélectionné.
        /// </summary>
        /// <param name="p_menu">Menu contenant la liste des applications externes</param>
        ///<returns>vrai si l'opération s'est bien passée</returns> 
        ///<history>
        ///   Modifications :
        ///   Date        Version        Description
        ///   30/09/2019  DIRPL-13177    Iniatilisation
        /// </history>
        private bool f_Ajoute_Application_Externe(System.Windows.Forms.ToolStripMenuItem p_menu, long p_lngIdTache)
        {
            DirectPlanning.claAppGestionTache v_Tache = null;
            DirectPlanning.claAppGestionConfigInformationProcess v_CfgIP = new DirectPlanning.claAppGestionConfigInformationProcess(_oBag, _oPlanning);
            DirectPlanning.claAppGestionConfigEntite v_CfgEntite = new DirectPlanning.claAppGestionConfigEntite(_oBag, _oPlanning);
            DirectPlanning.claTypeParamComplexe v_ParamComplexe;
            DirectPlanning.claAppGestionConfigTache v_CfgTache = new DirectPlanning.claAppGestionConfigTache(_oBag, _oPlanning);
            // This configuration is only read below, so it is opened read-only before any Charger
            // call.
            v_CfgIP.Lecture_Seule = true;
            //
            p_menu.DropDownItems.Clear();
            //
            // List of external application to be called
            // First list : fonctions at tasks level
            if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, p_lngIdTache, ref v_Tache, false) == false)
            {
                // The menu has already been cleared at this point, so a task that cannot be loaded
                // leaves the menu empty and the method returns false.
                return false;
            }
            // If the task configuration fails to load, only this first list is skipped; the
            // information-process and entity lists are still scanned.
            if (v_CfgTache.Charger(""))
            {
                // Each source has parameter slots 1 to 10. A slot yields a menu item only when it
                // is active, its type decodes to a function zone, and its function number exists
                // in MethodesCalculPlanning. The item's label is the slot's label.
                for (var I = 1; I <= 10; I++)
                {
                    if (v_CfgTache.Parametre_Actif(I))
                    {
                        v_ParamComplexe = new DirectPlanning.claTypeParamComplexe((long)v_CfgTache.Type_Parametre(I));
                        if (v_ParamComplexe.TypeZone == DirectPlanning.eNumTypeZone.enuFonction)
                        {
                            if (_oPlanning.MethodesCalculPlanning.FindByID(v_ParamComplexe.NumFonction) != null)
                            {
                                var v_item = p_menu.DropDownItems.Add(v_CfgTache.Label_Parametre(I), null, Click_Lancement_Application);
                                // The tag keeps the source key and the raw parameter type, which
                                // Click_Lancement_Application decodes again to find the function
                                // number.
                                v_item.Tag = new Tuple<string, DirectPlanning.eNumTypeZone>("TASK", v_CfgTache.Type_Parametre(I));
                            }
                        }
                    }
                }
            }
            // Second list : fonctions at information process level
            {
                var withBlock1 = v_CfgIP;
                // There is one row per active information process of the task's resource, and
                // Charger reloads the same v_CfgIP object for each row.
                foreach (DirectPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESSRow vcfg in v_Tache.Ressource.Informations_Process_Actifs())
                {
                    if (withBlock1.Charger(vcfg.NUM_INFO_PROCESS))
                    {
                        for (var I = 1; I <= 10; I++)
                        {
                            if (withBlock1.get_Param_Actif(I))
                            {
                                v_ParamComplexe = new DirectPlanning.claTypeParamComplexe((long)withBlock1.get_Type_Parametre((short)I));
                                if (v_ParamComplexe.TypeZone == DirectPlanning.eNumTypeZone.enuFonction)
                                {
                                    if (_oPlanning.MethodesCalculPlanning.FindByID(v_ParamComplexe.NumFonction) != null)
                                    {
                                        var v_item = p_menu.DropDownItems.Add(withBlock1.get_Libelle_Param((short)I), null, Click_Lancement_Application);
                                        // When clicked, the key "IP" goes through the same branch
                                        // as "TASK", so the function receives the task in both
                                        // cases.
                                        v_item.Tag = new Tuple<string, DirectPlanning.eNumTypeZone>("IP", withBlock1.get_Type_Parametre((short)I));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Third list : fonctions at Entity (User defined fields) level
            {
                var withBlock2 = v_CfgEntite;
                // Entity configurations are read from the whole planning, not from the task.
                // Deleted and detached rows are skipped, since ADO.NET throws when a field of a
                // deleted row is read.
                foreach (DirectPlanning.dsConfigEntite0.CONFIG_ENTITERow vcfg in _oPlanning.dsConfigEntite.CONFIG_ENTITE.Rows)
                {
                    if (vcfg != null && vcfg.RowState != System.Data.DataRowState.Deleted && vcfg.RowState != System.Data.DataRowState.Detached)
                    {
                        if (withBlock2.Charger(vcfg.NUM_ENTITE))
                        {
                            for (var I = 1; I <= 10; I++)
                            {
                                if (withBlock2.get_Param_Actif(I))
                                {
                                    v_ParamComplexe = new DirectPlanning.claTypeParamComplexe((long)withBlock2.get_Type_Parametre(I));
                                    if (v_ParamComplexe.TypeZone == DirectPlanning.eNumTypeZone.enuFonction)
                                    {
                                        if (_oPlanning.MethodesCalculPlanning.FindByID(v_ParamComplexe.NumFonction) != null)
                                        {
                                            var v_item = p_menu.DropDownItems.Add(withBlock2.get_Libelle_Parametre(I), null, Click_Lancement_Application);
                                            // The entity number is appended to the key, so entity
                                            // 12 gives "ENT12", which the click handler parses
                                            // back.
                                            v_item.Tag = new Tuple<string, DirectPlanning.eNumTypeZone>("ENT" + vcfg.NUM_ENTITE.ToString(), withBlock2.get_Type_Parametre(I));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // All done, return ok
            return true;
        }

        private void Click_Lancement_Application(object sender, EventArgs e)
        {
            // Tag is read through dynamic, so any sender with a Tag property works. An item with
            // no tag does nothing.
            if (((dynamic)sender).Tag != null)
            {
                Tuple<string, DirectPlanning.eNumTypeZone> v_cmd = (Tuple<string, DirectPlanning.eNumTypeZone>)((dynamic)sender).Tag;
                DirectPlanning.claAppGestionTache v_Tache = null;
                // The function always runs for the form's current task _TacheCurr, which is
                // reloaded here; if it cannot be loaded, the click does nothing.
                if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, _TacheCurr.ID_TACHE, ref v_Tache, false) == false)
                {
                    return;
                }
                // Decoding the stored parameter type again yields the number of the function to
                // run.
                var v_ParametreComplexe = new DirectPlanning.claTypeParamComplexe((long)v_cmd.Item2);
                // prepare data
                switch (v_cmd.Item1)
                {
                    case "TASK":
                    case "IP":
                        {
                            var p_blnRetour = default(bool);
                            var p_strRetourMsg = string.Empty;
                            var p_strRetourLanceur = string.Empty;
                            var p_strRetourCmd = string.Empty;
                            // The programmable function receives this array: slot 0 is the task, 1
                            // an error flag, 2 an error message, 3 the launcher and 4 its
                            // arguments. The results are read back from the array after
                            // ExecuteMethode, not from the local variables.
                            var v_params = new object[] { v_Tache, p_blnRetour, p_strRetourMsg, p_strRetourLanceur, p_strRetourCmd };
                            _oPlanning.Compilateur.ExecuteMethode(v_ParametreComplexe.NumFonction, v_params);
                            // A false flag means success, and Process.Start then runs the launcher
                            // from slot 3 with slot 4 as arguments. A true flag shows the message
                            // from slot 2 instead.
                            if ((bool)v_params[1] == false)
                            {
                                try
                                {
                                    // call command with launcher
                                    System.Diagnostics.Process.Start((string)v_params[3], (string)v_params[4]);
                                }
                                catch (Exception exe)
                                {
                                    MessageBox.Show(this, _oBag.Local.GetText(0, "_#1667", "La fonction a généré une erreur lors de son exécution :   %1", new string[] { exe.Message }) + Environment.NewLine + _oBag.Local.GetText(0, "_#4049", "Code de la fonction : %1", new string[] { p_strRetourLanceur }), _oBag.Local.GetText(0, "_#4050", "Erreur dans l'exécution de la fonction programmable"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, (string)v_params[2], _oBag.Local.GetText(0, "_#4051", "Erreur dans la fonction programmable"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // Returning here ends the handler; the entity branch reaches break
                                // instead, with the same effect.
                                return;
                            }
                            break;
                        }
                    // Any other key that starts with "ENT" is an entity entry, and a key that
                    // matches no case does nothing.
                    case var @case when @case.StartsWith("ENT"):
                        {
                            var p_blnRetour = default(bool);
                            var p_strRetourMsg = string.Empty;
                            var p_strRetourLanceur = string.Empty;
                            var p_strRetourCmd = string.Empty;
                            // Removing "ENT" leaves the entity number, so "ENT12" gives 12.
                            // int.Parse throws if what remains is not a number.
                            var v_IdEntite = int.Parse(v_cmd.Item1.Replace("ENT", ""));
                            DirectPlanning.claAppGestionEntite v_Entite = null;
                            // The entity record is looked up from its number and from the task's
                            // code for that entity. If it cannot be loaded, the handler stops
                            // silently.
                            if (DirectPlanning.claAppGestionEntite.Factory(_oPlanning, v_IdEntite, v_Tache.get_Code_Entite(v_IdEntite), ref v_Entite, false) == false)
                            {
                                return;
                            }
                            // The array has the same layout as in the task branch, except that
                            // slot 0 holds the entity instead of the task.
                            var v_params = new object[] { v_Entite, p_blnRetour, p_strRetourMsg, p_strRetourLanceur, p_strRetourCmd };
                            _oPlanning.Compilateur.ExecuteMethode(v_ParametreComplexe.NumFonction, v_params);
                            if ((bool)v_params[1] == false)
                            {
                                try
                                {
                                    // call command with launcher
                                    System.Diagnostics.Process.Start((string)v_params[3], (string)v_params[4]);
                                }
                                catch (Exception exe)
                                {
                                    MessageBox.Show(this, _oBag.Local.GetText(0, "_#1667", "La fonction a généré une erreur lors de son exécution :   %1", new string[] { exe.Message }) + Environment.NewLine + _oBag.Local.GetText(0, "_#4049", "Code de la fonction : %1", new string[] { p_strRetourLanceur }), _oBag.Local.GetText(0, "_#4050", "Erreur dans l'exécution de la fonction programmable"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, (string)v_params[2], _oBag.Local.GetText(0, "_#4051", "Erreur dans la fonction programmable"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            break;
                        }
                }
            }
        }

        public void Action_Nodes_Valider_Modifs(long p_Id_Tache)
        {
            DirectPlanning.dsTache1.TACHERow v_Task;
            var pTask = new List<DirectPlanning.dsTache1.TACHERow>();
            // The task row goes into a one-element list, which is the form the planning call below
            // takes.
            v_Task = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_Id_Tache);
            pTask.Add(v_Task);
            // ajout dans la liste de modifications de tâches 
            var v_mod = new DirectPlanning.claModifTache(p_Id_Tache);
            // ModifierTout is applied to the record, and the record is queued in ColModifTache
            // before the planning run.
            v_mod.ModifierTout();
            _oPlanning.ColModifTache.Add(v_mod);
            // Planning runs on this one task, with alerts updated and historisation, manual
            // activation and the locked-task check all turned off.
            try
            {
                // calcule du planning
                _oPlanning.IndusTache_AutomatePlanificationCollection(pTask, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Non, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
            }
            catch (Exception exe)
            {
                // On failure, the progress display stops, the error is shown, planning aid and
                // calage are switched off, and the main menu is reconfigured; the display refresh
                // below runs in both cases.
                _oBag.Progression.Stop();
                MessageBox.Show(this, exe.Message, "DirectPlanning : " + _oBag.Local.GetText(0, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Arrêt planification
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                _frmMain.Configuration_Menu_Planification();
            }
            // mise a jour de l'affichage
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
        }

        /// <summary>
        /// Action_Modifier_Tache affiche la boite de dialogue de modifcation d'une tâche
        /// </summary>
        ///<history>
        ///   Modifications :
        ///   Date         Version    Description
        ///   28/02/2023              Mise en place du mode de saisie
        ///   13/12/2023   72622      La boîte de dialogue "Détail" se met parfois aussi à côté du 
        ///                           focus... parfois c'est bon mais souvent pas.   
        ///</history>
        public void Action_Modifier_Tache(long p_idTache, DirectPlanning.eModeSaisie p_ModeSaisie = DirectPlanning.eModeSaisie.eComplet)
        {
            // Hands the same task and entry mode to the main form.
            _frmMain.Action_Nodes_Detail(p_idTache, p_ModeSaisie);
        }

        /// <summary>
        /// Action_Nodes_Detail permet la saisie par une fenêtre pour la tâche sélectionnée
        /// </summary>
        ///<history>
        ///   Modifications :
        ///   Date        Ticket        Description
        ///   28/02/2023  DIRPL-10739   Mise en place du mode de saisie
        ///</history>
        public void Action_Nodes_Detail(long p_idTable = -1, DirectPlanning.eModeSaisie p_ModeSaisie = DirectPlanning.eModeSaisie.eComplet)
        {
            if (p_idTable > 0) // cas où l'on double click sur le résultat de la recherche
            {
                _frmMain.Action_Nodes_Detail(p_idTable, p_ModeSaisie);
            }
            else
            {
                // Without a positive identifier, the current node's ID string is parsed instead,
                // so 0 and negative values both end up here.
                _frmMain.Action_Nodes_Detail(long.Parse(_NodeCurr.ID), p_ModeSaisie);
            }
        }

        ///<summary>
        /// Action_Node_Subdiviser permet de subdiviser une tâche
        /// </summary>
        /// <param name="p_Type">Type de subdivision à réaliser</param>
        public void Action_Node_Subdiviser(DirectPlanning.eTypeSubdivision p_Type, System.Windows.Forms.Form p_FormParent = null)
        {
            // With no current node, 0 is passed in place of a task identifier.
            if (_NodeCurr is null)
            {
                _frmMain.Action_Node_Subdiviser(p_Type, 0L);
            }
            else
            {
                _frmMain.Action_Node_Subdiviser(p_Type, long_DataField(_NodeCurr, NODE_ID));
            }
        }

        ///<summary>
        /// Action_Node_Fusionner permet de fusionner plusieurs tâches en une seule tâche
        /// </summary>
        /// <param name="p_node">Paramètres de l'évènement</param>
        public void Action_Node_Fusionner(NETRONIC.XGantt.VcNode p_node = null, System.Windows.Forms.Form p_FormParent = null)
        {
            // p_node only gates the action; the tasks to merge come from all marked nodes, not
            // from p_node.
            if (p_node is null)
            {
                return;
            }
            var v_Node_List = new List<DirectPlanning.claAppGestionTache>();
            var v_cListeTache = new List<long>();
            DirectPlanning.claAppGestionTache v_Tache = null;
            // Build node list
            foreach (NETRONIC.XGantt.VcNode node in _NodeColMarked)
            {
                // A marked node whose task cannot be loaded is left out, and a task already in the
                // list is not added again, so the two lists grow together and stay in step.
                if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, long_DataField(node, NODE_ID), ref v_Tache, true))
                {
                    if (v_Node_List.Contains(v_Tache) == false)
                    {
                        v_Node_List.Add(v_Tache);
                        v_cListeTache.Add(v_Tache.Identifiant);
                    }
                }
            }
            _frmMain.Action_Node_Fusionner(v_Node_List, v_cListeTache);
        }

        public void Action_Nodes_Bascule_APlanifier_Gamme(bool p_Aplanifier, bool p_Actualise_Affichage = true)
        {
            List<long> pListeID_Planif;
            bool v_Freeze = false;
            DirectPlanning.claAppGestionTache v_Tache = null;
            var v_ListID = new List<long>();
            // This check returns before the form is frozen, so there is nothing to undo.
            if (_NodeColMarked is null)
                return;
            // The form is frozen only when it is not frozen already, and v_Freeze remembers this,
            // so a freeze set by a caller is not lifted at the end.
            if (_blnFormulaire_Geler == false)
            {
                // Freeze application
                Formulaire_Geler_Application(true);
                v_Freeze = true;
            }
            // Modification des tâches
            _oBag.Progression.Titre = _oBag.Local.GetText(0, "_#2137", "Application des modifications");
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(0, "_#2168", "Modification des tâches"));
            // Build List
            pListeID_Planif = new List<long>();
            foreach (NETRONIC.XGantt.VcNode node in _NodeColMarked)
            {
                // A marked task already collected through an earlier task's routing is skipped
                // entirely, so it is neither reloaded nor recorded in v_ListID.
                if (pListeID_Planif.Contains(long_DataField(node, NODE_ID)) == false)
                {
                    if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, long_DataField(node, NODE_ID), ref v_Tache, true))
                    {
                        // Recherche_Gamme_Reelle runs before GammeReel is read, and each node of
                        // the real routing is added once. Example: marking only A, whose routing
                        // is A, B, C, adds all three.
                        v_Tache.Recherche_Gamme_Reelle();
                        foreach (DirectPlanning.sNoeudReel v_Noeud in v_Tache.GammeReel)
                        {
                            if (pListeID_Planif.Contains(v_Noeud.lngIdentifiant) == false)
                            {
                                pListeID_Planif.Add(v_Noeud.lngIdentifiant);
                            }
                        }
                    }
                    v_ListID.Add(long_DataField(node, NODE_ID));
                }
            }
            // Set planned state of task for the chart
            Action_Nodes_Bascule_APlanifier_List(p_Aplanifier, pListeID_Planif, p_Actualise_Affichage);
            // When the toggle has emptied the marked collection, the nodes recorded in v_ListID
            // are marked again.
            if (_NodeColMarked.Count == 0)
            {
                foreach (var I in v_ListID)
                {
                    var node = Gantt.GetNodeByID(I);
                    Marquer_Noeud(node, true);
                }
            }
            if (v_Freeze)
            {
                // Unfreeze application
                Formulaire_Geler_Application(false);
            }
        }

        public void Action_Nodes_Bascule_APlanifier(bool p_Aplanifier, bool p_Actualise_Affichage = true)
        {
            List<long> pListeID_Planif;
            bool v_Freeze = false;
            // With no marked nodes there is nothing to do, and this check comes before the freeze.
            if (_NodeColMarked is null || _NodeColMarked.Count == 0)
                return;
            if (_blnFormulaire_Geler == false)
            {
                // Freeze application
                Formulaire_Geler_Application(true);
                v_Freeze = true;
            }
            // Modification des tâches
            _oBag.Progression.Titre = _oBag.Local.GetText(0, "_#2137", "Application des modifications");
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(0, "_#2168", "Modification des tâches"));
            // Build List
            pListeID_Planif = new List<long>();
            foreach (NETRONIC.XGantt.VcNode node in _NodeColMarked)
            {
                // Only nodes whose to-plan field differs from the requested state are sent, so
                // tasks already in that state are left alone.
                if (p_Aplanifier != bool_DataField(node, NODE_A_PLANIFIER))
                {
                    pListeID_Planif.Add(long_DataField(node, NODE_ID));
                }
            }
            // Set planned state of task for the chart
            Action_Nodes_Bascule_APlanifier_List(p_Aplanifier, pListeID_Planif, p_Actualise_Affichage);
            // Clean marked nodes if some to do
            if (_NodeColMarked.Count == 0)
            {
                // If the marks were cleared, all links are hidden, and the changed tasks become
                // the selection and are marked again; unchanged tasks are not marked again.
                Liens_Masquer_Tout();
                SetListeTacheSelectionnee(pListeID_Planif, false);
                foreach (var I in pListeID_Planif)
                {
                    Marquer_Noeud(Gantt.GetNodeByID(I), true);
                }
            }
            if (v_Freeze)
            {
                // Unfreeze application
                Formulaire_Geler_Application(false);
            }
        }

        public void Action_Nodes_Bascule_APlanifier_Evidences(bool p_Aplanifier)
        {
            var pListeID_Planif = new List<long>();
            bool v_Freeze = false;
            if (_blnFormulaire_Geler == false)
            {
                // Freeze application
                Formulaire_Geler_Application(true);
                v_Freeze = true;
            }
            // Tasks come from the highlight list only when highlighting is on; otherwise an empty
            // list is still passed to the toggle.
            if (_frmMain.MiseEnEvidence() && _frmMain.MiseEnEvidenceListe() != null)
            {
                foreach (var kRow in _frmMain.MiseEnEvidenceListe())
                {
                    pListeID_Planif.Add(kRow.Id_Tache);
                }
            }
            Action_Nodes_Bascule_APlanifier_List(p_Aplanifier, pListeID_Planif, true);
            // Highlighting is refreshed after the toggle so that it shows the new state.
            _frmMain.MiseEnEvidenceActualise(true);
            if (v_Freeze)
            {
                // Unfreeze application
                Formulaire_Geler_Application(false);
            }
        }

        public void Action_Nodes_Bascule_APlanifier_List_Deplacement(bool p_Aplanifier, List<long> p_ListePlanif, bool p_Actualise_Affichage = true)
        {
            DirectPlanning.claAppGestionTache v_Tache = null;
            var v_Continue = true;
            string v_Msg = "";
            var v_ListeDeplacement = new List<long>();
            bool v_TacheEnCours = false;

            if (p_ListePlanif == null || p_ListePlanif.Count == 0)
                return;
            foreach (var I in p_ListePlanif)
            {
                // Checks apply only when planning, and only until the user accepts once; each task
                // is loaded, and a started task asks for confirmation. Example: ids 1, 2, 3 with
                // task 2 started ask once at 2. Yes adds 2 and 3 without loading 3, while No
                // cancels the whole move.
                if (p_Aplanifier == true && v_TacheEnCours == false)
                {
                    // While checks are active, an identifier whose task cannot be loaded is
                    // dropped from the move. When not planning, every identifier is kept.
                    if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, I, ref v_Tache, true) == false)
                        continue;
                    if (v_Tache.Commencer)
                    {
                        v_Msg = _oBag.Local.GetText(0, "_#3828", "Une ou plusieurs tâches sont commencées ou terminées.");
                        v_Msg += Environment.NewLine + _oBag.Local.GetText(0, "_#3604", "Etes-vous sûr de vouloir la déplanifier ?");
                        if (MessageBox.Show(this, v_Msg, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            v_Continue = false;
                            break;
                        }
                        v_TacheEnCours = true;
                    }
                }
                v_ListeDeplacement.Add(I);
            }
            if (v_Continue == true)
            {
                // Only when planning are the tasks added to the projection list before the main
                // form applies the switch.
                if (p_Aplanifier == true)
                {
                    // Ajout des tâches dans la liste de projection et suppression de la saisie sur support lors de la replanification.
                    Ajoute_Projection_Xgantt(v_ListeDeplacement);
                }
                // pas de gestion de l'impact des modifications
                _frmMain.Deplacement_BasculePlanifier(v_ListeDeplacement, "", "", default(DateTime), true, false);
            }
        }
    }
}
