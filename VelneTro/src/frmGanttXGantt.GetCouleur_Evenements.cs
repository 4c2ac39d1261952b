/*
 * Works out the colour of a task bar in the Gantt chart from a layer key, then holds the chart's
 * mouse, selection and context-menu handlers. fa_Tache_GetCouleur first asks f_Get_Donnee_Layer
 * for the task's code in the key's data type. It then either reads a cached colour, or looks up
 * the COULEUR column of the matching reference row and caches it, or hands parameter zones to
 * f_GetCouleur_DonneeRef and computed zones to f_GetCouleur_MethodeCalcul. The colour dictionaries
 * are form fields shared across calls, so a code is read from the datasets only on a cache miss.
 * Shift-click in obj_gantt_MouseUp picks a start node and passes it to Xgantt_Selection_Shift,
 * which marks the tasks between the two start dates. Extend-selection menu items added by
 * AddMEnu_EtendreTache are released by DisposeMenu_EtendreTache, which unhooks the same Click
 * handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;

namespace VelneTro;

public partial class frmGanttXGantt : frmMDIRoot
{
    /// <summary>
    /// Returns an ARGB colour for the task under the zone p_Cle, or -99999999 when nothing matches.
    /// Non-PARAM keys for resource, work unit, resource group, entity, technical element and
    /// activity/operation end at the lookup below the first switch. PARAM keys and METHODE_CALCUL
    /// return from inside it. An unrecognised TypeDonnee leaves dataRow null, so it yields
    /// -99999999 and is not cached.
    /// </summary>
    public int fa_Tache_GetCouleur(dsTache1.TACHERow p_rowTache, claZoneDonnee p_Cle)
    {
        var result = -99999999;
        var str = string.Empty;
        // A finished task is drawn white whatever the key, before any lookup.
        if (p_rowTache.FLAG_TACHE_TERMINEE)
        {
            return Color.White.ToArgb();
        }

        var columnName = "COULEUR";
        DataRow? dataRow = null;
        str = f_Get_Donnee_Layer(p_rowTache, p_Cle);
        // f_Get_Donnee_Layer returns an empty string for a null task or an unknown type, and a
        // task may have a blank code; either way no lookup is attempted.
        if (str.Trim().Length == 0)
        {
            return result;
        }

        switch (p_Cle.TypeDonnee)
        {
            case "RESSOURCE":
            {
                dsRessource0.RESSOURCERow? rowRessource;
                if (p_Cle.Prefixe != "PARAM")
                {
                    // On a miss, result is reassigned after the switch, so whatever TryGetValue
                    // left in it does not matter.
                    if (_lstCoulRessource.TryGetValue(str, out result))
                    {
                        return result;
                    }

                    columnName = "COULEUR";
                    dataRow = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(str);
                    break;
                }

                // PARAM key: the colour comes from the resource's parameter value NumParam, read
                // through that parameter's zone type.
                rowRessource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(str);
                if (rowRessource == null)
                {
                    return result;
                }

                // Parameter numbers map onto consecutive registry keys starting at 16: NumParam 1
                // gives key 16, NumParam 3 gives 18.
                var cleRegistre = (eCleSysRegistre_Ressource)(16 + p_Cle.NumParam - 1);
                int intTypeParam = (int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, cleRegistre);
                return f_GetCouleur_DonneeRef(p_Cle, intTypeParam, rowRessource.get_DONNEE_PARAM(p_Cle.NumParam));
            }
            case "UNITE_OEUVRE":
            {
                if (_lstCoulUnite.TryGetValue(str, out result))
                {
                    return result;
                }

                columnName = "COULEUR";
                dataRow = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.FindByCOD_UNITE_OEUVRE(str);
                break;
            }
            case "GROUPE_RESSOURCE":
            {
                if (_lstCoulGrpRessource.TryGetValue(str, out result))
                {
                    return result;
                }

                columnName = "COULEUR";
                dataRow = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(str);
                break;
            }
            case "ENTITE":
            {
                if (p_Cle.Prefixe == "PARAM")
                {
                    // Entity rows are keyed by entity number and code, so NumDonnee selects which
                    // entity family the code belongs to.
                    var rowEntite = _oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE((short)p_Cle.NumDonnee, str);
                    if (rowEntite == null)
                    {
                        return result;
                    }

                    var rowConfigEntite = _oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE((short)p_Cle.NumDonnee);
                    if (rowConfigEntite == null)
                    {
                        return result;
                    }

                    // Here the parameter's zone type comes from the entity's configuration row,
                    // not from the system registry as for resources and tasks.
                    int intTypeParam = (int)rowConfigEntite.get_TYPE_PARAM(p_Cle.NumParam);
                    return f_GetCouleur_DonneeRef(p_Cle, intTypeParam, rowEntite.get_DONNEE_PARAM(p_Cle.NumParam));
                }

                // Entity cache keys join number and code: NumDonnee 3 and code "A12" give "3-A12",
                // so equal codes in different families get separate entries.
                if (!_lstCoulEntite.TryGetValue(string.Concat(p_Cle.NumDonnee, "-", str), out result))
                {
                    columnName = "COULEUR";
                    dataRow = _oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE((short)p_Cle.NumDonnee, str);
                    break;
                }

                return result;
            }
            case "ELEMENT_TECHNIQUE":
            {
                if (!_lstCoulTechnique.TryGetValue(string.Concat(p_Cle.NumDonnee, "-", str), out result))
                {
                    columnName = "COULEUR";
                    dataRow = _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE((short)p_Cle.NumDonnee, str);
                    break;
                }

                return result;
            }
            case "INFO_PROCESS":
            {
                dsTache1.TACHE_INFO_PROCESSRow rowInfoProcess;
                // Only PARAM keys yield a colour here; the information row is found by task id and
                // the NumDonnee carried in the key.
                if (p_Cle.Prefixe == "PARAM")
                {
                    rowInfoProcess = _oPlanning.dsTache.TACHE_INFO_PROCESS.FindByID_TACHENUM_INFO_PROCESS(p_rowTache.ID_TACHE, (short)p_Cle.NumDonnee);
                    if (rowInfoProcess == null)
                    {
                        return result;
                    }
                }
                else
                {
                    return result;
                }

                dsConfigInfoProcess.CONFIG_INFO_PROCESSRow rowConfigInfoProcess = _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.FindByNUM_INFO_PROCESS((short)p_Cle.NumDonnee);
                if (rowConfigInfoProcess == null)
                {
                    return result;
                }

                long intTypeParam = rowConfigInfoProcess.get_TYPE_PARAM(p_Cle.NumParam);
                return f_GetCouleur_DonneeRef(p_Cle, intTypeParam, rowInfoProcess.get_DONNEE_PARAM(p_Cle.NumParam));
            }
            case "ACTIVITE":
            case "OPERATION":
            {
                if (!_lstCoulOperation.TryGetValue(str, out result))
                {
                    columnName = "COULEUR";
                    dataRow = _oPlanning.dsActivite.ACTIVITE.FindByCOD_ACTIVITE(str);
                    break;
                }

                return result;
            }
            case "TACHE":
            {
                if (p_Cle.Prefixe == "PARAM")
                {
                    // Same registry mapping as for resources but starting at 13: NumParam 2 gives
                    // key 14.
                    eCleSysRegistre_Taches cleRegistreTache = (eCleSysRegistre_Taches)(13 + p_Cle.NumParam - 1);
                    long intTypeParam = (long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, cleRegistreTache);
                    // The task parameter is turned into text before the reference lookup.
                    return f_GetCouleur_DonneeRef(p_Cle, intTypeParam, p_rowTache.get_DONNEE_PARAM(p_Cle.NumParam).ToString());
                }

                return result;
            }
            case "METHODE_CALCUL":
                // Computed colours are not cached: each call runs the method again.
                return f_GetCouleur_MethodeCalcul(p_Cle, p_rowTache.ID_TACHE);
        }

        // Reached only after a cache miss. A missing reference row gives -99999999, which is
        // cached like a real colour, so the failed lookup is not repeated.
        if (dataRow != null)
        {
            result = (int)dataRow[columnName];
        }
        else
        {
            result = -99999999;
        }

        // Each case cached here followed a TryGetValue miss on the same key, so Add meets a new
        // key. Keys mirror those of the first switch, including the "number-code" form for
        // entities and technical elements.
        switch (p_Cle.TypeDonnee)
        {
            case "RESSOURCE":
                _lstCoulRessource.Add(str, result);
                break;
            case "UNITE_OEUVRE":
                _lstCoulUnite.Add(str, result);
                break;
            case "GROUPE_RESSOURCE":
                _lstCoulGrpRessource.Add(str, result);
                break;
            case "ENTITE":
                _lstCoulEntite.Add(string.Concat(p_Cle.NumDonnee, "-", str), result);
                break;
            case "ELEMENT_TECHNIQUE":
                _lstCoulTechnique.Add(string.Concat(p_Cle.NumDonnee, "-", str), result);
                break;
            case "ACTIVITE":
            case "OPERATION":
                _lstCoulOperation.Add(str, result);
                break;
        }

        return result;
    }

    /// <summary>
    /// Turns a parameter value into a colour only when the zone type is a reference-data list and
    /// the value is not blank; every other zone gives -99999999. The reference-data number is read
    /// from the same type code by GetNumDonnee.
    /// </summary>
    private int f_GetCouleur_DonneeRef(claZoneDonnee p_Zone, long p_intTypeParam, string p_strCodeDonneeRef)
    {
        var result = 0;
        var str = string.Empty;
        if (claDataZoneParametrable.GetTypeZone(p_intTypeParam) == eNumTypeZone.LISTE_DONNEE_REF && !string.IsNullOrWhiteSpace(p_strCodeDonneeRef))
        {
            var numDonnee = claDataZoneParametrable.GetNumDonnee(p_intTypeParam);
            // Cache key example: reference number 5 and code "X" give "DREF5_X"; one dictionary
            // serves all reference lists.
            str = "DREF" + numDonnee.ToString() + "_" + p_strCodeDonneeRef;
            if (_lstCoulDonneeRef.TryGetValue(str, out result))
            {
                return result;
            }

            var rowDonneeRef = _oPlanning.dsDonneesReference.DONNEE_REF.FindByNUM_DONNEE_REFCOD_DONNEE_REF((short)numDonnee, p_strCodeDonneeRef);
            // Rows marked deleted or detached count as missing, and that -99999999 result is
            // cached too.
            if (rowDonneeRef == null || rowDonneeRef.RowState == DataRowState.Deleted || rowDonneeRef.RowState == DataRowState.Detached)
            {
                result = -99999999;
            }
            else
            {
                result = rowDonneeRef.COULEUR;
            }

            _lstCoulDonneeRef.Add(str, result);
            return result;
        }

        return -99999999;
    }

    /// <summary>
    /// Maps the zone's data type to the task's code in that dimension; this string is what
    /// fa_Tache_GetCouleur caches and looks up by. Unknown types and a null task give an empty
    /// string.
    /// </summary>
    public string f_Get_Donnee_Layer(dsTache1.TACHERow p_rowTache, claZoneDonnee p_Element)
    {
        var result = string.Empty;
        if (p_rowTache != null)
        {
            switch (p_Element.TypeDonnee)
            {
                case "RESSOURCE":
                    result = p_rowTache.COD_RESSOURCE;
                    break;
                case "UNITE_OEUVRE":
                {
                    // The work unit is not on the task but on its resource, so an unknown resource
                    // gives an empty string.
                    var rowRessource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_rowTache.COD_RESSOURCE);
                    if (rowRessource != null)
                    {
                        result = rowRessource.COD_UNITE_OEUVRE;
                    }

                    break;
                }
                case "INFO_PROCESS":
                    // For information-process and computed zones the result is the zone's own
                    // number, not task data, so it is not blank and lets fa_Tache_GetCouleur reach
                    // its own branches.
                    result = Conversions.ToString(p_Element.NumDonnee);
                    break;
                case "ENTITE":
                    result = p_rowTache.get_COD_ENTITE(p_Element.NumDonnee);
                    break;
                case "ELEMENT_TECHNIQUE":
                    result = p_rowTache.get_COD_ELEMENT_TECHNIQUE(p_Element.NumDonnee);
                    break;
                case "GROUPE_RESSOURCE":
                    result = p_rowTache.COD_GROUPE_RESSOURCE;
                    break;
                case "ACTIVITE":
                case "OPERATION":
                    result = p_rowTache.COD_ACTIVITE;
                    break;
                case "TACHE":
                    // TACHE yields the task id, which passes the emptiness check in
                    // fa_Tache_GetCouleur.
                    result = Conversions.ToString(p_rowTache.ID_TACHE);
                    break;
                case "METHODE_CALCUL":
                    result = Conversions.ToString(p_Element.NumDonnee);
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Runs compiled method NumDonnee on a task wrapper and its preceding task to get a label. A
    /// task that cannot be built, an execution error or a null result each give an empty string.
    /// </summary>
    private string f_GetLibelle_MethodeCalcul(claZoneDonnee p_Zone, int p_IdTache)
    {
        claAppGestionTache? oTache = null;
        bool flag = claAppGestionTache.Factory(_oPlanning, (long)p_IdTache, ref oTache, true);
        if (!flag)
        {
            return string.Empty;
        }

        // Arguments are task, previous task, then an empty string; the colour variant passes null
        // as the third.
        var text = (string)_oPlanning.Compilateur.ExecuteMethode(p_Zone.NumDonnee, new object[] { oTache, oTache!.GetTachePrecedente(), string.Empty });
        // The error state is read from the compiler after the call, so it must be checked before
        // the returned value is used.
        flag = _oPlanning.Compilateur.LastExecutionInError;
        if (flag)
        {
            return string.Empty;
        }

        if (text == null)
        {
            return string.Empty;
        }

        return text;
    }

    /// <summary>
    /// Runs compiled method NumDonnee on the task and its predecessor and expects a Color?. Factory
    /// failure, execution error, null, a zero ARGB value or Color.Black all give -99999999. Any
    /// other colour is snapped to the nearest palette entry from claPaletteDP.
    /// </summary>
    private int f_GetCouleur_MethodeCalcul(claZoneDonnee p_Zone, long p_IdTache)
    {
        claAppGestionTache? oApp = null;
        var func = claAppGestionTache.Factory(_oPlanning, p_IdTache, ref oApp, true);
        if (!func)
        {
            return -99999999;
        }

        var color = (Color?)_oPlanning.Compilateur.ExecuteMethode(p_Zone.NumDonnee, new object[] { oApp, oApp!.GetTachePrecedente(), null });
        func = _oPlanning.Compilateur.LastExecutionInError;
        if (func)
        {
            return -99999999;
        }

        if (color == null)
        {
            return -99999999;
        }

        // ARGB 0 is fully transparent black; Color.Black has alpha 255, so it needs its own check
        // below.
        if (color.Value.ToArgb() == 0)
        {
            return -99999999;
        }

        if (color.Value == Color.Black)
        {
            return -99999999;
        }

        return new claPaletteDP().GetCouleurApprochante(color.Value).Color.ToArgb();
    }

    /// <summary>
    /// Packs two 16-bit values into one pointer-sized word: wHigh in the upper half, wLow masked
    /// into the lower. For example, wLow 200 and wHigh 150 give 150*65536+200 = 9830600.
    /// </summary>
    public IntPtr MakeParam(int wLow, int wHigh)
    {
        return new IntPtr((wHigh << 16) | (wLow & 0xFFFF));
    }

    /// <summary>
    /// Returns the low 16 bits sign-extended: if bit 15 is set, the upper bits are filled with
    /// ones. For example, 0x8001 gives -32767 and 0x1234 gives 4660.
    /// </summary>
    public int LoWord(int lDWord)
    {
        var result = 0;
        if ((lDWord & 0x8000L) == 0x8000L)
        {
            result = lDWord | -65536;
        }
        else
        {
            result = (int)(lDWord & 0xFFFFL);
        }

        return result;
    }

    /// <summary>
    /// Finds the first marked subgroup under the top groups. At grouping level 1 it writes the
    /// resource code of the subgroup's first data field into p_codeProj and returns true. The top
    /// groups themselves are not inspected, and no marked subgroup gives false.
    /// </summary>
    public bool Projection_Selectionnee(ref string p_codeProj)
    {
        foreach (VcGroup item in Gantt.GroupCollection)
        {
            foreach (VcGroup subGroup in item.SubGroups)
            {
                if (!subGroup.Marked)
                {
                    continue;
                }

                // Set as soon as a marked subgroup is found, even when the method then returns
                // false.
                _GroupLevelCurr = 1;
                switch (subGroup.GroupingLevel)
                {
                    case 0:
                        return false;
                    case 1:
                        {
                            var rESSOURCERow = claAppGestionRessource.getRecord(_oPlanning, (string)subGroup.get_DataField(0));
                            if (rESSOURCERow != null)
                            {
                                p_codeProj = rESSOURCERow.COD_RESSOURCE;
                                return true;
                            }

                            return false;
                        }
                    default:
                        return false;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Moves the cursor to the centre of the working area of the screen holding a point 30 pixels
    /// inside the main form's corner, then sends two window messages to the Gantt handle. A working
    /// area at left 0 and width 1920 puts the cursor at x 960.
    /// </summary>
    public void Active_Mode_Deplacement()
    {
        var from = Screen.FromPoint(new Point(_frmMain.Location().X + 30, _frmMain.Location().Y + 30));
        Cursor.Position = new Point((int)Math.Round(unchecked(from.WorkingArea.Left + checked(from.WorkingArea.Width) / 2.0)), (int)Math.Round(unchecked(from.WorkingArea.Top + checked(from.WorkingArea.Height) / 2.0)));
        // The second MakeParam packs half the client width as low word and half the height as high
        // word, i.e. the client centre.
        SendMessage(((Control)Gantt).Handle.ToInt32(), 519u, MakeParam(16, 0), MakeParam((int)Math.Round(checked(ClientRectangle.Width - ClientRectangle.Left) / 2.0), (int)Math.Round(checked(ClientRectangle.Height - ClientRectangle.Top) / 2.0)));
        SendMessage(((Control)Gantt).Handle.ToInt32(), 520u, MakeParam(16, 0), MakeParam((int)Math.Round(checked(ClientRectangle.Width - ClientRectangle.Left) / 2.0), (int)Math.Round(checked(ClientRectangle.Height - ClientRectangle.Top) / 2.0)));
    }

    /// <summary>
    /// Sends only the second of the two messages Active_Mode_Deplacement sends, with the same
    /// parameters.
    /// </summary>
    public void Desactive_Mode_Deplacement()
    {
        SendMessage(((Control)Gantt).Handle.ToInt32(), 520u, MakeParam(16, 0), MakeParam((int)Math.Round(checked(ClientRectangle.Width - ClientRectangle.Left) / 2.0), (int)Math.Round(checked(ClientRectangle.Height - ClientRectangle.Top) / 2.0)));
    }

    /// <summary>
    /// Clicking the form gives the Gantt focus back and keeps the logo above it.
    /// </summary>
    private void frmGanttXGantt_Click(object sender, EventArgs e)
    {
        ((Control)Gantt).Enabled = true;
        ((Control)Gantt).Focus();
        pic_logo.BringToFront();
    }

    private void frmGanttXGantt_ClickGantt(object sender, EventArgs e)
    {
        ((Control)Gantt).Enabled = true;
        ((Control)Gantt).Focus();
        pic_logo.BringToFront();
    }

    private void frmGanttXGantt_MouseWheel(object sender, MouseEventArgs e)
    {
        Mouse_Wheel(e);
    }

    /// <summary>
    /// The three alert handlers share one action. The ref flag is true for both acknowledge items
    /// and false for reactivate, and only the permanent item passes true as first argument.
    /// </summary>
    private void pop_Tache_Alertes_Acquitter_Click(object sender, EventArgs e)
    {
        var flag = true;
        Action_Acquitter_Alertes_Selection(false, ref flag);
    }

    private void pop_Tache_Alertes_AcquitterPerm_Click(object sender, EventArgs e)
    {
        var flag = true;
        Action_Acquitter_Alertes_Selection(true, ref flag);
    }

    private void pop_Tache_Alertes_Reactiver_Click(object sender, EventArgs e)
    {
        var flag = false;
        Action_Acquitter_Alertes_Selection(false, ref flag);
    }

    private void pop_Tache_Position_Declarer_Click(object sender, EventArgs e)
    {
        Action_Positionner_Date_Debut_Declaree();
    }

    /// <summary>
    /// The three regroup handlers differ only in the option value 0, 1 or 2 they pass.
    /// </summary>
    private void pop_Tache_Regrouper_Amont_Click(object sender, EventArgs e)
    {
        const short optDecalage = 0;
        Action_Nodes_Regrouper_Gamme_Tache(optDecalage);
    }

    private void pop_Tache_Regrouper_Tout_Click(object sender, EventArgs e)
    {
        const short optDecalage = 1;
        Action_Nodes_Regrouper_Gamme_Tache(optDecalage);
    }

    private void pop_Tache_Regrouper_Aval_Click(object sender, EventArgs e)
    {
        const short optDecalage = 2;
        Action_Nodes_Regrouper_Gamme_Tache(optDecalage);
    }

    private void pop_Tache_Regrouper_Selection_Click(object sender, EventArgs e)
    {
        Action_Nodes_Regrouper_Selection();
    }

    private void obj_gantt_VcComponentScrolling(object sender, VcComponentScrollingEventArgs e)
    {
        // Exact comparison: only Alt alone or Control alone blocks the scroll; combinations such
        // as Control+Shift do not.
        if (Control.ModifierKeys == Keys.Alt || Control.ModifierKeys == Keys.Control)
        {
            e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
        }
    }

    /// <summary>
    /// The two handlers differ only in the first flag: false for Planifier, true for Non_Planifier.
    /// </summary>
    private void pop_Tache_Planifier_Gamme_Click(object sender, EventArgs e)
    {
        Action_Nodes_Bascule_APlanifier_Gamme(false, true);
    }

    private void pop_Tache_Non_Planifier_Gamme_Click(object sender, EventArgs e)
    {
        Action_Nodes_Bascule_APlanifier_Gamme(true, true);
    }

    /// <summary>
    /// Clears the cancel-move flag, identifies what is under the pointer and, with Shift on a task
    /// node, extends the selection to it. Afterwards a level-0 group under the pointer sets
    /// _blnAnnulerDeplacement, and the mouse-down flag is cleared.
    /// </summary>
    private void obj_gantt_MouseUp(object sender, MouseEventArgs e)
    {
        object p_objSender = null;
        VcObjectType vcObjectType = default;
        claAppGestionTache? oTacheNodeMarque = null;
        claAppGestionTache? oTache = null;
        var dteDateOrigin = DateTime.MinValue;
        var strCodeRess = string.Empty;
        _blnAnnulerDeplacement = false;
        if (Control.ModifierKeys == Keys.Control)
        {
            // Control-click only records the key state here; the hit object is still used by the
            // group check below.
            _controlKeyPressed = true;
            Gantt.IdentifyObjectAt(e.X, e.Y, ref p_objSender, ref vcObjectType);
        }
        else if (Control.ModifierKeys == Keys.Shift)
        {
            Gantt.IdentifyObjectAt(e.X, e.Y, ref p_objSender, ref vcObjectType);
            if (p_objSender != null && p_objSender.GetType() == typeof(VcNode))
            {
                VcNode vcNode = (VcNode)p_objSender;
                // With a single marked node, the range starts from the current node.
                if (_NodeColMarked.Count == 1)
                {
                    Xgantt_Selection_Shift(_NodeCurr, vcNode);
                }
                else
                {
                    // Otherwise the start is the marked task ending last, skipping nodes whose
                    // task cannot be built. dteDateOrigin begins at MinValue, so any real end date
                    // wins. Tasks ending at 10:00 and 14:00 on one resource start from the 14:00
                    // one.
                    foreach (VcNode item in _NodeColMarked)
                    {
                        if (!claAppGestionTache.Factory(_oPlanning, long.Parse(item.ID), ref oTacheNodeMarque, true))
                        {
                            continue;
                        }

                        if (string.IsNullOrEmpty(strCodeRess))
                        {
                            strCodeRess = oTacheNodeMarque!.Code_Ressource;
                        }
                        else if (oTacheNodeMarque!.Code_Ressource != strCodeRess)
                        {
                            // Marked tasks on different resources abandon the range: oTache is
                            // cleared, so no selection is made.
                            oTache = null;
                            break;
                        }

                        if (dteDateOrigin < oTacheNodeMarque.Date_Fin_Tache)
                        {
                            dteDateOrigin = oTacheNodeMarque.Date_Fin_Tache;
                            oTache = oTacheNodeMarque;
                        }
                    }

                    if (oTache != null)
                    {
                        Xgantt_Selection_Shift(Gantt.GetNodeByID(oTache.Identifiant), vcNode);
                    }
                }

                // Set whenever Shift hits a node, even if no range was selected.
                _blnSelectionShift = true;
            }
        }
        else
        {
            Gantt.IdentifyObjectAt(e.X, e.Y, ref p_objSender, ref vcObjectType);
        }

        if (p_objSender != null && p_objSender.GetType() != typeof(VcNode) && p_objSender.GetType() == typeof(VcGroup) && ((VcGroup)p_objSender).GroupingLevel == 0)
        {
            _blnAnnulerDeplacement = true;
        }

        ((Control)obj_gantt).Focus();
        _blnMousedown = false;
    }

    /// <summary>
    /// Marks each task on the start node's resource with the same A_Planifier value whose start
    /// date lies between the two nodes' start dates, then refreshes links and notifies listeners.
    /// Nothing is marked if either node is null, the projections differ, or several marked nodes
    /// span resources.
    /// </summary>
    private void Xgantt_Selection_Shift(VcNode p_nodeStart, VcNode p_nodeDest)
    {
        bool blnGelee = false;
        claAppGestionTache? oTacheNodeStart = null;
        claAppGestionTache? oTacheNodeDest = null;
        if (p_nodeStart == null || p_nodeDest == null)
        {
            return;
        }

        // Freezes the application only if it is not frozen already, and blnGelee remembers that,
        // so the finally block thaws only what this call froze.
        if (!_blnFormulaire_Geler)
        {
            Formulaire_Geler_Application(true);
            blnGelee = true;
        }

        try
        {
            // All marked nodes must share one resource; the first mismatch returns, and the
            // finally block still thaws.
            if (_NodeColMarked.Count > 1)
            {
                string strCodeRess = string.Empty;
                foreach (VcNode item in _NodeColMarked)
                {
                    if (!claAppGestionTache.Factory(_oPlanning, long.Parse(item.ID), ref oTacheNodeStart, true))
                    {
                        continue;
                    }

                    if (!string.IsNullOrEmpty(strCodeRess))
                    {
                        if (oTacheNodeStart!.Code_Ressource == strCodeRess)
                        {
                            continue;
                        }

                        return;
                    }

                    strCodeRess = oTacheNodeStart!.Code_Ressource;
                }
            }

            if (!p_nodeStart.get_DataField(NODE_COD_PROJECTION).Equals(p_nodeDest.get_DataField(NODE_COD_PROJECTION)))
            {
                return;
            }

            if (!claAppGestionTache.Factory(_oPlanning, long.Parse(p_nodeStart.ID), ref oTacheNodeStart, true) || !claAppGestionTache.Factory(_oPlanning, long.Parse(p_nodeDest.ID), ref oTacheNodeDest, true))
            {
                return;
            }

            DateTime dateTime = oTacheNodeStart!.Date_Debut_Tache;
            DateTime dateTime2 = oTacheNodeDest!.Date_Debut_Tache;
            // Orders the dates so the range query gets start before end, whichever node was
            // clicked first.
            if (DateTime.Compare(dateTime, dateTime2) > 0)
            {
                DateTime dateTime3 = dateTime;
                dateTime = dateTime2;
                dateTime2 = dateTime3;
            }

            foreach (claAppGestionTache item2 in claAppGestionTache.Select(_oPlanning, oTacheNodeStart.Ressource.Code_Ressource, oTacheNodeStart.A_Planifier, dateTime, dateTime2))
            {
                Marquer_Noeud(item2.Identifiant, true);
            }

            // Shows links either for the whole selection or only for the destination node.
            if (_blnAfficheLienMultiple)
            {
                Liens_Afficher_Connexes_Taches(GetListeTacheSelectionnee());
            }
            else
            {
                Liens_Afficher_Connexes_Tache(p_nodeDest);
            }

            Selection_Tache_Multiples?.Invoke(EventArgs.Empty);
            _frmMain.Selection_Change_Formulaire_Ressource();
        }
        catch (Exception)
        {
        }
        finally
        {
            // Exceptions are caught without rethrow; this block still runs after them and after
            // every early return.
            if (blnGelee)
            {
                Formulaire_Geler_Application(false);
            }
        }
    }

    /// <summary>
    /// The five scale handlers pass scale 1 to 5 with both dates set to new DateTime(0), which
    /// equals DateTime.MinValue.
    /// </summary>
    private void pop_Diagramme_Echelle_1_Click(object sender, EventArgs e)
    {
        Action_Changer_EchelleTemps(1, new DateTime(0L), new DateTime(0L));
    }

    private void pop_Diagramme_Echelle_2_Click(object sender, EventArgs e)
    {
        Action_Changer_EchelleTemps(2, new DateTime(0L), new DateTime(0L));
    }

    private void pop_Diagramme_Echelle_3_Click(object sender, EventArgs e)
    {
        Action_Changer_EchelleTemps(3, new DateTime(0L), new DateTime(0L));
    }

    private void pop_Diagramme_Echelle_4_Click(object sender, EventArgs e)
    {
        Action_Changer_EchelleTemps(4, new DateTime(0L), new DateTime(0L));
    }

    private void pop_Diagramme_Echelle_5_Click(object sender, EventArgs e)
    {
        Action_Changer_EchelleTemps(5, new DateTime(0L), new DateTime(0L));
    }

    /// <summary>
    /// The form and the chart refuse every drag, so nothing can be dropped on them.
    /// </summary>
    private void frmGanttXGantt_DragEnter(object sender, DragEventArgs e)
    {
        e.Effect = DragDropEffects.None;
    }

    private void obj_gantt_DragEnter(object sender, DragEventArgs e)
    {
        e.Effect = DragDropEffects.None;
    }

    private void obj_gantt_VcDragOver(object sender, VcDragEventArgs e)
    {
        e.Effect = DragDropEffects.None;
    }

    private void obj_gantt_MouseMove(object sender, MouseEventArgs e)
    {
        // Records the view's left date once per press: only while the button is down and the
        // stored date is still MinValue.
        if (_blnMousedown && _dteDateDebutDrag == DateTime.MinValue)
        {
            _dteDateDebutDrag = GetDateGauche();
        }
    }

    /// <summary>
    /// Releases the extend-selection submenu items: each is unhooked from rbtSelection_Click, the
    /// handler AddMEnu_EtendreTache attaches, and then disposed. Walking from the end keeps indexes
    /// valid if disposed items leave the collection; p_blnEfface also clears whatever remains.
    /// </summary>
    public void DisposeMenu_EtendreTache(bool p_blnEfface = false)
    {
        for (int i = pop_Tache_Etendre_Selection.DropDownItems.Count - 1; i >= 0; i--)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)pop_Tache_Etendre_Selection.DropDownItems[i];
            if (toolStripMenuItem != null)
            {
                toolStripMenuItem.Click -= new EventHandler(rbtSelection_Click);
                toolStripMenuItem.Dispose();
            }
        }

        if (p_blnEfface)
        {
            pop_Tache_Etendre_Selection.DropDownItems.Clear();
        }
    }

    /// <summary>
    /// Adds a submenu item whose Tag carries p_Value for rbtSelection_Click;
    /// DisposeMenu_EtendreTache later unhooks and frees it.
    /// </summary>
    public void AddMEnu_EtendreTache(string p_text, Image p_image, object p_Value)
    {
        ToolStripMenuItem t = new ToolStripMenuItem();
        t.Text = p_text;
        t.Image = p_image;
        t.Tag = p_Value;
        pop_Tache_Etendre_Selection.DropDownItems.Add(t);
        t.Click += new EventHandler(rbtSelection_Click);
    }
}
