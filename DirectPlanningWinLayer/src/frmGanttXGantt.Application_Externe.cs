/*
 * Lists and launches external applications configured as programmable functions on a Gantt task,
 * and also re-plans or opens a single task. A parameter slot counts as an external application
 * when its complex type resolves to the external-method-path zone; three sources are scanned: the
 * task configuration, the active information-process configurations of the task's resource, and
 * every entity configuration. f_Controle_Application_Externe only reports whether any such slot
 * exists, and f_Ajoute_Application_Externe fills a drop-down menu with one item per slot. Each
 * item's Tag carries a source/type tuple that Click_Lancement_Application decodes to run the
 * function and then start the program it returns.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using DirectPlanning.Outils.Message;
using NETRONIC.XGantt;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Methode utilisée pour savoir si la tache concernée est liée à un processus et Contrôle l'activation de la fonction 
        /// </summary>
        private bool f_Controle_Application_Externe(long p_lngIdTache)
        {
            claAppGestionTache oCurrentTache = null;
            // Information-process and entity configurations are reloaded by Charger for each row,
            // so one instance of each serves every iteration of its loop.
            claAppGestionConfigInformationProcess oConfigInfoProcess = new claAppGestionConfigInformationProcess(ref _oBag, ref _oPlanning);
            claAppGestionConfigEntite oConfigEntite = new claAppGestionConfigEntite(ref _oBag, ref _oPlanning);
            claTypeParamComplexe clsTypeParamComplexe;

            claAppGestionConfigTache oConfigTaches = new claAppGestionConfigTache(ref _oBag, ref _oPlanning);

            oConfigInfoProcess.Lecture_Seule = true;
            // If the task cannot be built, no external application is reported, even when the
            // configurations contain one.
            if (! claAppGestionTache.Factory(ref _oPlanning, p_lngIdTache, ref oCurrentTache, false))
                return false;


            //Les Paramètres de la tache
            if (oConfigTaches.Charger(""))
            {
                // Each configuration exposes parameter slots numbered 1 through 10. Inactive slots
                // are skipped, and the first active external-path slot found returns true at once.
                for (int i = 1; i <= 10; i += 1)
                {
                    {
                        if (oConfigTaches.Parametre_Actif(i))
                        {
                            // The stored parameter type is an integer code; claTypeParamComplexe
                            // splits it into a zone type and a function number, and only the zone
                            // type is tested here.
                            clsTypeParamComplexe = new claTypeParamComplexe((int)oConfigTaches.Type_Parametre(i));
                            if (clsTypeParamComplexe.TypeZone == eNumTypeZone.emTZ_MethodeExternePath)
                                return true;
                        }
                    }
                }
            }

            //Paramètre de l'info process
            foreach (dsConfigInfoProcess.CONFIG_INFO_PROCESSRow row in oCurrentTache.Ressource.Informations_Process_Actifs())
            {
                // Only the information processes that the task's resource returns as active are
                // scanned. A Charger failure skips that process rather than aborting the check.
                if (oConfigInfoProcess.Charger(row.NUM_INFO_PROCESS))
                {
                    for (int i = 1; i <= 10; i += 1)
                    {
                        {
                            if (oConfigInfoProcess.get_Param_Actif(i))
                            {
                                clsTypeParamComplexe = new claTypeParamComplexe((int)oConfigInfoProcess.get_Type_Parametre(i));
                                if (clsTypeParamComplexe.TypeZone == eNumTypeZone.emTZ_MethodeExternePath)
                                    return true;
                            }
                        }
                    }
                }
            }

            //Paramètre des entités
            foreach (dsConfigEntite0.CONFIG_ENTITERow row in _oPlanning.dsConfigEntite.CONFIG_ENTITE)
            {
                // All rows of the entity configuration table are scanned, whether or not the
                // current task uses that entity.
                if (oConfigEntite.Charger(row.NUM_ENTITE))
                {
                    for (int int1 = 1; int1 <= 10; int1 += 1)
                    {
                        {
                            if (oConfigEntite.get_Param_Actif(int1))
                            {
                                clsTypeParamComplexe = new claTypeParamComplexe((int)oConfigEntite.get_Type_Parametre(int1));
                                if (clsTypeParamComplexe.TypeZone == eNumTypeZone.emTZ_MethodeExternePath)
                                    return true;
                            }
                        }
                    }
                }
            }
            // Reached only when no active slot in any of the three sources has the
            // external-method-path zone.
            return false;
        }

        /// <summary>
        /// Rebuilds p_menu's drop-down with one item per active external-path slot whose function
        /// number resolves to a planning calculation method; slots naming an unknown function get
        /// no item. Returns false only when the task cannot be built.
        /// </summary>
        private bool f_Ajoute_Application_Externe(ref ToolStripMenuItem p_menu, long p_lngIdTache)
        {
            claAppGestionTache oCurrentTache = null;
            claAppGestionConfigInformationProcess oConfigInfoProcess = new claAppGestionConfigInformationProcess(ref _oBag, ref _oPlanning);
            claAppGestionConfigEntite oConfigEntite = new claAppGestionConfigEntite(ref _oBag, ref _oPlanning);
            claTypeParamComplexe clsTypeParamComplexe;

            claAppGestionConfigTache oConfigTaches = new claAppGestionConfigTache(ref _oBag, ref _oPlanning);

            claAppGestionMethodeCalcul oMethodeCalc = null;

            oConfigInfoProcess.Lecture_Seule = true;
            // The items are cleared before the task is built, so a failed build leaves an empty
            // menu rather than items from an earlier task.
            p_menu.DropDownItems.Clear();

            if (! claAppGestionTache.Factory(ref _oPlanning, p_lngIdTache, ref oCurrentTache, false))
                return false;

            //Les Paramètres de la tache
            if (oConfigTaches.Charger(""))
            {
                for (int i = 1; i <= 10; i += 1)
                {
                    {
                        if (oConfigTaches.Parametre_Actif(i))
                        {
                            clsTypeParamComplexe = new claTypeParamComplexe((int)oConfigTaches.Type_Parametre(i));
                            if (clsTypeParamComplexe.TypeZone == eNumTypeZone.emTZ_MethodeExternePath)
                            {
                                // The function number taken from the complex type selects the
                                // calculation method. A null result means the function isn't
                                // defined, and no item is added for it.
                                oMethodeCalc = _oPlanning.MethodesCalculPlanning.FindByID(clsTypeParamComplexe.NumFonction);
                                if (!(oMethodeCalc == null))
                                {
                                    var abc = p_menu.DropDownItems.Add(oConfigTaches.Label_Parametre(i), null, Click_Lancement_Application);
                                    // The Tag pairs a source key with the raw parameter type. The
                                    // click handler uses the key to pick the object passed to the
                                    // function, and the type to get the function number back.
                                    Tuple<string, eNumTypeZone> tu = new Tuple<string, eNumTypeZone>("TASK", oConfigTaches.Type_Parametre(i));
                                    abc.Tag = tu;
                                }
                            }
                        }
                    }
                }
            }

            //Paramètre de l'info process
            foreach (dsConfigInfoProcess.CONFIG_INFO_PROCESSRow row in  oCurrentTache.Ressource.Informations_Process_Actifs())
            {
                if (oConfigInfoProcess.Charger(row.NUM_INFO_PROCESS))
                {
                    for (int i = 1; i <= 10; i += 1)
                    {
                        {
                            if (oConfigInfoProcess.get_Param_Actif(i))
                            {
                                clsTypeParamComplexe = new claTypeParamComplexe((int)oConfigInfoProcess.get_Type_Parametre(i));
                                if (clsTypeParamComplexe.TypeZone == eNumTypeZone.emTZ_MethodeExternePath)
                                {
                                    oMethodeCalc = _oPlanning.MethodesCalculPlanning.FindByID(clsTypeParamComplexe.NumFonction);
                                    if (!(oMethodeCalc == null))
                                    {
                                        var abc = p_menu.DropDownItems.Add(oConfigInfoProcess.get_Libelle_Param(i), null, Click_Lancement_Application);
                                        Tuple<string, eNumTypeZone> tu = new Tuple<string, eNumTypeZone>("IP", oConfigInfoProcess.get_Type_Parametre(i));
                                        abc.Tag = tu;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Paramètre des entités
            foreach (dsConfigEntite0.CONFIG_ENTITERow row in _oPlanning.dsConfigEntite.CONFIG_ENTITE.Rows)
            {
                // Rows that are null, deleted or detached are skipped before their entity number
                // is read, so removed entity configurations don't produce menu items.
                if(row != null) if(row.RowState != DataRowState.Deleted && !(row.RowState == DataRowState.Detached))
                    if (oConfigEntite.Charger(row.NUM_ENTITE))
                    {
                        for (int int1 = 1; int1 <= 10; int1 += 1)
                        {
                            {
                                if (oConfigEntite.get_Param_Actif(int1))
                                {
                                    clsTypeParamComplexe = new claTypeParamComplexe((int)oConfigEntite.get_Type_Parametre(int1));
                                    if (clsTypeParamComplexe.TypeZone == eNumTypeZone.emTZ_MethodeExternePath)
                                    {
                                        oMethodeCalc = _oPlanning.MethodesCalculPlanning.FindByID(clsTypeParamComplexe.NumFonction);
                                        if (!(oMethodeCalc == null))
                                        {
                                            var abc = p_menu.DropDownItems.Add(oConfigEntite.get_Libelle_Parametre(int1), null, Click_Lancement_Application);
                                            // The entity number is appended to the key. For entity
                                            // 3 the key is "ENT3", which the click handler parses
                                            // back to 3.
                                            Tuple<string, eNumTypeZone> tu = new Tuple<string, eNumTypeZone>("ENT" + row.NUM_ENTITE, oConfigEntite.get_Type_Parametre(int1));
                                            abc.Tag = tu;
                                        }
                                    }
                                }
                            }
                        }
                    }
            }
            // True even when no item was added; the caller can test DropDownItems.Count to tell
            // whether anything is available.
            return true;

        }

        /// <summary>
        /// Shared click handler for every item added by f_Ajoute_Application_Externe. It runs the
        /// programmable function named by the item's Tag and, when the function reports no error,
        /// starts the program it returns.
        /// </summary>
        private void Click_Lancement_Application( object sender,  EventArgs e)
        {
            // Tag is read by reflection, so any sender exposing a Tag property works. Senders
            // without one, or with a null Tag, are ignored.
            if ( sender.GetType().GetProperty("Tag")?.GetValue(sender)  != null)
            {
                Tuple<string, eNumTypeZone> t =  (Tuple<string, eNumTypeZone>) sender.GetType().GetProperty("Tag")?.GetValue(sender);
                claAppGestionTache oCurrentTache = null;
                // The object passed to the function is built from _TacheCurr, not from the task id
                // the menu was built for. If it cannot be built, nothing runs.
                if (!claAppGestionTache.Factory(ref _oPlanning, (long)_TacheCurr.ID_TACHE, ref oCurrentTache, false))
                    return;
                // Rebuilding the complex type from the stored parameter type gives back the
                // function number that ExecuteMethode needs.
                claTypeParamComplexe clsTypeParamComplexe = new claTypeParamComplexe((int) t.Item2);
                // Task and information-process items both pass the task itself as slot 0. The key
                // comparison ignores case here, while the "ENT" test below is case-sensitive.
                if (t.Item1.ToUpper() == "TASK" || t.Item1.ToUpper() == "IP")
                {
                    bool Ok = false;
                    string strLabel = string.Empty;
                    string Path = string.Empty;
                    string Arguments = string.Empty;

                    // Slot layout shared with the programmable function: [0] the task, [1] error
                    // flag, [2] message, [3] program path, [4] arguments. The function writes its
                    // results back into the array slots. Results are read from obj; the
                    // locals above only supply the starting values.
                    var obj = new object[]{oCurrentTache, Ok, strLabel, Path, Arguments };
                    _oPlanning.Compilateur.ExecuteMethode(clsTypeParamComplexe.NumFonction, obj);

                    // A false error flag means success: the function is expected to have filled in
                    // the program path and arguments.
                    if (!(bool) obj[1])
                    {
                        try
                        {
                            // Process.Start throws when the path cannot be started, for example
                            // when it is empty or points to a missing file. The catch turns this
                            // into a warning dialog instead of letting the exception escape the
                            // click handler.
                            System.Diagnostics.Process.Start(Convert.ToString(obj[3]), Convert.ToString(obj[4]));
                        }
                        catch (Exception ex)
                        {
                            // The dialog combines the exception text and a function-code line
                            // under a localized title. Each GetText call takes a resource id, a
                            // text key and a default text whose %1 is replaced by the argument.
                            MessageBox.Show(this, _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#1667", "La fonction a généré une erreur lors de son exécution :   %1", ex.Message) + System.Environment.NewLine + _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#4049", "Code de la fonction : %1", Path), _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#4050", "Erreur dans l'exécution de la fonction programmable"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // When the function sets the error flag, its message slot is shown as the
                        // warning text and no program is started.
                        MessageBox.Show(this, Convert.ToString(obj[2]), _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#4051", "Erreur dans la fonction programmable"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (t.Item1.StartsWith("ENT"))
                    {
                        bool Ok = false;
                        string strLabel = string.Empty;
                        string Path = string.Empty;
                        string Arguments = string.Empty;

                        // Removing "ENT" leaves the entity number, so "ENT12" gives 12. int.Parse
                        // throws if anything else remains.
                        int NumEntite = int.Parse(t.Item1.Replace("ENT", ""));
                        claAppGestionEntite oCurrentEntity = null;
                        // The entity is built from the task's code for that entity number. If it
                        // cannot be built, the click does nothing.
                        if (!claAppGestionEntite.Factory(ref _oPlanning, NumEntite, oCurrentTache.get_Code_Entite(NumEntite), ref oCurrentEntity, false))
                            return;

                        // Same slot layout as the task branch, except that slot 0 holds the entity
                        // instead of the task.
                        var obj = new object[] { oCurrentEntity, Ok, strLabel, Path, Arguments };
                        _oPlanning.Compilateur.ExecuteMethode(clsTypeParamComplexe.NumFonction, obj);

                        if (!(bool)obj[1])
                        {
                            try
                            {
                                System.Diagnostics.Process.Start(Convert.ToString(obj[3]), Convert.ToString(obj[4]));
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#1667", "La fonction a généré une erreur lors de son exécution :   %1", ex.Message) + System.Environment.NewLine + _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#4049", "Code de la fonction : %1", Path), _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#4050", "Erreur dans l'exécution de la fonction programmable"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, Convert.ToString(obj[2]), _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#4051", "Erreur dans la fonction programmable"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }


                    }
                }

            }
        }

        /// <summary>
        /// Re-runs automatic planning for one task after its edits are confirmed, then refreshes
        /// the tasks marked as modified in the MDI windows.
        /// </summary>
        public void Action_Nodes_Valider_Modifs(int p_Id_Tache)
        {
            dsTache1.TACHERow rowCurr;
            Microsoft.VisualBasic.Collection collTaches = new Microsoft.VisualBasic.Collection();

            // The row is taken from the in-memory task table by id. It is added to the collection
            // even if the lookup returns null.
            rowCurr = _oPlanning.dsTache.TACHE.FindByID_TACHE((int)p_Id_Tache);
            // Key, before and after are left null, so the row is simply appended to the
            // collection.
            collTaches.Add(rowCurr, null, null, null);

            // Every field of the task is flagged as modified and registered in the planning's
            // change collection, so the planning run and the later refresh handle the task as
            // fully changed.
            claModifTache oClaModifTache = new claModifTache(p_Id_Tache);
            oClaModifTache.ModifierTout();
            _oPlanning.ColModifTache.Add(ref oClaModifTache);

            try
            {
                // Planning runs on the single-row collection: alerts are adjusted, no history is
                // written, manual activation is off and locked tasks are not checked.
                _oPlanning.IndusTache_AutomatePlanificationCollection(ref collTaches, ClaAppPlanning.ePlanif_MajAlertes.AjusterAlertes, ClaAppPlanning.ePlanif_Historisation.Non, ClaAppPlanning.ePlanif_ActivationManuelle.Non, ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
            }
            catch (Exception ex)
            {
                // On failure the progress display is stopped, the error is shown, and planning
                // assistance and calage are turned off before the planning menu is reconfigured to
                // match.
                _oBag.Progression.Stop();
                MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText(Convert.ToInt32(My.Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                _frmMain.Configuration_Menu_Planification();
            }
            // Runs whether or not planning succeeded, so the display always reflects the
            // modifications recorded above.
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
        }

        /// <summary>
        /// Methode d'ouverture de la tache dans sa fenetre.
        /// </summary>  
        /// <Date>07/07/2011</Date><Version>4.0.4.0</Version>
        /// <remarks>Methode appelée depuis l'objet XGantt</remarks>
        public void Action_Modifier_Tache(long p_idTache, eModeSaisie p_ModeSaisie = eModeSaisie.Normal, [Optional, DefaultParameterValue(null)] ref Form p_FormParent)
        {
            //'Récupération du Nodes
            VcNode n_Node;
            // The node is found by task id in the XGantt chart. If the task has no node in the
            // chart, nothing is opened.
            n_Node = getGantt().GetNodeByID(p_idTache);
            // The node is passed by ref, together with the parent form, to the detail method,
            // which opens the task with the requested input mode.
            if (n_Node != null)
                Action_Nodes_Detail(ref n_Node, p_ModeSaisie, ref p_FormParent);

        }
    }
}
