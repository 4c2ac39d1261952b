/*
 * Colours the nodes of the XGantt chart from the planning datasets, highlights chosen nodes, and
 * holds a few helpers for Win32 messages and group selection. fa_gantt_Coloriser walks every node
 * and asks fa_Tache_GetCouleur for a colour per text line. That method finds the task's code for
 * the zone with f_Get_Donnee_Layer, then reads a COULEUR column, a reference-data colour
 * (f_GetCouleur_DonneeRef) or a compiled method's result (f_GetCouleur_MethodeCalcul). Looked-up
 * colours are kept in seven per-form caches that only f_ResetCouleur empties, so datasets edited
 * after a lookup keep their old colour until that reset runs.
 */
namespace DirectPlanning.WinLayer
{
    using DirectPlanning.WinLayer.My.Resources;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using CalreVo.Kernel;
    using NETRONIC.XGantt;


    public partial class frmGanttXGantt : frmMDIRoot
    {
        public void fa_gantt_MettreEnEvidence(string p_couleur, List<ListElementsEvidence> p_Elements)
        {
            if (this._Formulaire_Charge)
            {
                // Both branches below set this flag, so every node gets Update() on each call. The
                // flag is cleared again after each node.
                bool flag = false;
                foreach (VcNode current in this._obj_gantt.NodeCollection)
                {
                    // The node ID is read as an integer so fa_Element_EnEvidence can match it
                    // against each requested element.
                    int vn = Conversions.ToInteger(current.ID);
                    // '&' does not short-circuit, so Exists still runs when the colour equals the
                    // reset value. Passing -4144690 as p_couleur sends every node to the reset
                    // branch, which clears all highlights. Example: p_couleur "255" and a matching
                    // node 42 only write "255" into field 0x10.
                    if ((Conversions.ToDouble(p_couleur) != -4144690.0) & p_Elements.Exists(element => this.fa_Element_EnEvidence(element, vn)))
                    {
                        current.set_DataField(0x10, p_couleur);
                        flag = true;
                    }
                    else
                    {
                        // Reset path: field 0x10 and the five fields 0x11 to 0x15 (index 0 to 4)
                        // always receive the reset value.
                        current.set_DataField(0x10, -4144690);
                        int index = 0;
                        do
                        {
                            current.set_DataField((short) (0x11 + index), -4144690);
                            index++;
                        }
                        while (index <= 4);
                        // Fields 0x22 to 0x2b are only overwritten when they already hold
                        // something other than 0, so zero fields stay zero.
                        if (Operators.ConditionalCompareObjectNotEqual(current.get_DataField(0x22), 0, true))
                        {
                            current.set_DataField(0x22, -4144690);
                        }
                        if (Operators.ConditionalCompareObjectNotEqual(current.get_DataField(0x23), 0, true))
                        {
                            current.set_DataField(0x23, -4144690);
                        }
                        if (Operators.ConditionalCompareObjectNotEqual(current.get_DataField(0x24), 0, true))
                        {
                            current.set_DataField(0x24, -4144690);
                        }
                        if (Operators.ConditionalCompareObjectNotEqual(current.get_DataField(0x25), 0, true))
                        {
                            current.set_DataField(0x25, -4144690);
                        }
                        if (Operators.ConditionalCompareObjectNotEqual(current.get_DataField(0x26), 0, true))
                        {
                            current.set_DataField(0x26, -4144690);
                        }
                        if (Operators.ConditionalCompareObjectNotEqual(current.get_DataField(0x27), 0, true))
                        {
                            current.set_DataField(0x27, -4144690);
                        }
                        if (Operators.ConditionalCompareObjectNotEqual(current.get_DataField(40), 0, true))
                        {
                            current.set_DataField(40, -4144690);
                        }
                        if (Operators.ConditionalCompareObjectNotEqual(current.get_DataField(0x29), 0, true))
                        {
                            current.set_DataField(0x29, -4144690);
                        }
                        if (Operators.ConditionalCompareObjectNotEqual(current.get_DataField(0x2a), 0, true))
                        {
                            current.set_DataField(0x2a, -4144690);
                        }
                        if (Operators.ConditionalCompareObjectNotEqual(current.get_DataField(0x2b), 0, true))
                        {
                            current.set_DataField(0x2b, -4144690);
                        }
                        flag = true;
                    }
                    if (flag)
                    {
                        current.Update();
                        flag = false;
                    }
                }
            }
        }

        /// <summary>
        /// Recolours every node from the active display's layer settings. p_Cle is the default
        /// colouring zone, p_Layout decides whether changed nodes are redrawn with Update(), and
        /// p_Events lets the message loop run afterwards. The call stops at once when the display
        /// record is deleted or detached, because its fields can no longer be read.
        /// </summary>
        public void fa_gantt_Coloriser(ref claZoneDonnee p_Cle, ref bool p_Layout, bool p_Events)
        {
            if ((this._oFormStatus.AffichageActif.Enregistrement.RowState == DataRowState.Deleted) || (this._oFormStatus.AffichageActif.Enregistrement.RowState == DataRowState.Detached))
            {
                return;
            }
            bool flag = false;
            // Index i of these arrays describes text line i+1 of a node: whether it imposes its
            // own colour, and which zone supplies that colour.
            bool[] flagArray = new bool[5];
            string[] strArray = new string[5];
            bool flag2 = true;
            flagArray[0] = this._oFormStatus.AffichageActif.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_1;
            strArray[0] = this._oFormStatus.AffichageActif.Enregistrement.ZONE_COULEUR_LAYER_1;
            flagArray[1] = this._oFormStatus.AffichageActif.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_2;
            strArray[1] = this._oFormStatus.AffichageActif.Enregistrement.ZONE_COULEUR_LAYER_2;
            flagArray[2] = this._oFormStatus.AffichageActif.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_3;
            strArray[2] = this._oFormStatus.AffichageActif.Enregistrement.ZONE_COULEUR_LAYER_3;
            flagArray[3] = this._oFormStatus.AffichageActif.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_4;
            strArray[3] = this._oFormStatus.AffichageActif.Enregistrement.ZONE_COULEUR_LAYER_4;
            flagArray[4] = this._oFormStatus.AffichageActif.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_5;
            strArray[4] = this._oFormStatus.AffichageActif.Enregistrement.ZONE_COULEUR_LAYER_5;
            if ((this._oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE >= 1) && flagArray[0])
            {
                flag2 = false;
            }
            if ((this._oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE >= 2) && flagArray[1])
            {
                flag2 = false;
            }
            if ((this._oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE >= 3) && flagArray[2])
            {
                flag2 = false;
            }
            if ((this._oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE >= 4) && flagArray[3])
            {
                flag2 = false;
            }
            if ((this._oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE == 5) && flagArray[4])
            {
                flag2 = false;
            }
            DateTime time = new DateTime();
            DateTime time2 = new DateTime();
            // Fills time and time2 by reference with the dates of the current chart view.
            this._obj_gantt.GetCurrentViewDates(ref time, ref time2);
            if (this._Formulaire_Charge)
            {
                foreach (VcNode current in this._obj_gantt.NodeCollection)
                {
                    VcNode node = current;
                    DateTime time3 = Conversions.ToDate(node.get_DataField(2));
                    DateTime time4 = Conversions.ToDate(node.get_DataField(5));
                    // The default colour comes from p_Cle and is computed for every node,
                    // whichever branch runs next.
                    string str = this.fa_Tache_GetCouleur(ref node, p_Cle);
                    if (!flag2)
                    {
                        if (Operators.ConditionalCompareObjectNotEqual(node.get_DataField(0x10), str, true))
                        {
                            node.set_DataField(0x10, str);
                            flag = true;
                        }
                        short num = 0;
                        do
                        {
                            // Lines that don't impose a colour follow the default colour. Imposing
                            // lines get a colour from their own zone, built from the
                            // ZONE_COULEUR_LAYER string.
                            if (!flagArray[num])
                            {
                                if (Operators.ConditionalCompareObjectNotEqual(node.get_DataField((short) (0x11 + num)), str, true) && (node.get_DataField((short) (11 + num)).ToString().Trim().Length > 0))
                                {
                                    node.set_DataField((short) (0x11 + num), str);
                                    flag = true;
                                }
                            }
                            else
                            {
                                claZoneDonnee donnee = new claZoneDonnee(strArray[num]);
                                string str2 = this.fa_Tache_GetCouleur(ref node, donnee);
                                if ((node.get_DataField((short) (11 + num)).ToString().Trim().Length > 0) && Operators.ConditionalCompareObjectNotEqual(node.get_DataField((short) (0x11 + num)), str2, true))
                                {
                                    node.set_DataField((short) (0x11 + num), str2);
                                    flag = true;
                                }
                            }
                            num = (short) (num + 1);
                        }
                        while (num <= 4);
                    }
                    else
                    {
                        node.set_DataField(0x10, str);
                        flag = true;
                    }
                    // The alert colour is written to field 0x17 on every node, whatever the flags.
                    // It does not count as a change, so on its own it does not trigger Update().
                    node.set_DataField(0x17, this.fa_Couleur_Alerte(Conversions.ToLong(node.ID)));
                    if (flag)
                    {
                        if (p_Layout)
                        {
                            node.Update();
                        }
                        flag = false;
                    }
                }
                if (p_Events)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            // With p_Events set, this is a second DoEvents right after the one inside the loaded
            // block.
            if (this._Formulaire_Charge && p_Events)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Returns the colour of the task's most important alert, as filled in by
        /// GetLibAlerte_Tache, or -1 when the task can't be built or has no alerts. The label text
        /// and the visibility flag are computed here but do not affect the return value.
        /// </summary>
        private int fa_Couleur_Alerte(long p_idTache)
        {
            string str = "";
            int bRetCouleur = -1;
            bool flag = false;
            int num2 = 0;
            bool flag2 = true;
            claAppGestionTache oTache = null;
            if (!claAppGestionTache.Factory(ref this._oPlanning, p_idTache, ref oTache, true))
            {
                return -1;
            }
            claAppGestionTacheAlertesCollection alertes = oTache.Alertes;
            if ((alertes != null) && (alertes.get_Count(false) > 0))
            {
                num2 = alertes.get_Count(false);
                // The priority alert is computed on demand when the collection still holds the
                // enum's default value.
                if (alertes.Alerte_Prioritaire == default(eNumero_Alerte))
                {
                    alertes.getAlertePrioritaire();
                }
                claAppGestionTacheAlertesCollection alertesCollection2 = alertes;
                eNumero_Alerte alerte_Prioritaire = alertes.Alerte_Prioritaire;
                int id_Reference_Prioritaire = alertes.Id_Reference_Prioritaire;
                claAppGestionTache tache = null;
                // bRetCouleur is passed by reference and receives the colour of the priority
                // alert. The returned label goes into str.
                str = alertesCollection2.GetLibAlerte_Tache((int) alerte_Prioritaire, id_Reference_Prioritaire, ref bRetCouleur, true, (int) p_idTache, ref tache);
                flag = alertes.Alerte_Forcee;
                flag2 = alertes.AlerteVisibleTacheTerminee;
                if (alertes.Alerte_Prioritaire == eNumero_Alerte.A151_SaisieCommentaire)
                {
                    // With several user-comment alerts, the label becomes a count and num2 counts
                    // them as one. Example: 5 alerts with 3 user alerts give num2 = Math.Max(1, 5
                    // - 2) = 3.
                    if (alertes.NbAlertesUtilisateur > 1)
                    {
                        str = this._oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#3497", "%1 alertes utilisateur", new string[] { Conversions.ToString(alertes.NbAlertesUtilisateur) });
                        num2 = Math.Max(1, num2 - (alertes.NbAlertesUtilisateur - 1));
                    }
                }
            }
            // After an alert is found, num2 is at least 1. Every branch from here returns
            // bRetCouleur, except num2 == 0 (null or empty collection), which returns -1.
            if (flag)
            {
                return bRetCouleur;
            }
            if (num2 == 0)
            {
                return -1;
            }
            if (num2 == 1)
            {
                return bRetCouleur;
            }
            return bRetCouleur;
        }

        /// <summary>
        /// Empties every colour cache used by fa_Tache_GetCouleur and f_GetCouleur_DonneeRef, so
        /// the next lookups read the datasets again.
        /// </summary>
        private void f_ResetCouleur()
        {
            this._lstCoulRessource.Clear();
            this._lstCoulGrpRessource.Clear();
            this._lstCoulEntite.Clear();
            this._lstCoulTechnique.Clear();
            this._lstCoulUnite.Clear();
            this._lstCoulOperation.Clear();
            this._lstCoulDonneeRef.Clear();
        }

        /// <summary>
        /// Node overload: data field 0 holds the ID_TACHE of the task row. When that row is not in
        /// dsTache, the result is the -99999999 value as a string.
        /// </summary>
        public string fa_Tache_GetCouleur(ref VcNode p_Noeud, claZoneDonnee p_Cle)
        {
            dsTache1.TACHERow rowTache = this._oPlanning.dsTache.TACHE.FindByID_TACHE(Conversions.ToInteger(p_Noeud.get_DataField(0)));
            if (rowTache != null)
            {
                return this.fa_Tache_GetCouleur(ref rowTache, p_Cle);
            }
            return Conversions.ToString(-99999999);
        }

        /// <summary>
        /// Returns a task's colour as a string for zone p_Cle, or the -99999999 value when none can
        /// be found. A finished task always gets Color.White's ARGB value, before any zone is
        /// checked. TypeDonnee and Prefixe are compared case-insensitively (last argument true).
        /// Unknown types give the -99999999 value, because f_Get_Donnee_Layer returns an empty code
        /// for them.
        /// </summary>
        public string fa_Tache_GetCouleur(ref dsTache1.TACHERow p_rowTache, claZoneDonnee p_Cle)
        {
            string cRetCouleur = Conversions.ToString(-99999999);
            int index = 0;
            int codgrprs = 0;
            claZoneDonnee donnee = null;
            DataRow item = null;
            string str3 = "COULEUR";
            string donnee_param = string.Empty;
            if (p_rowTache.FLAG_TACHE_TERMINEE)
            {
                return Color.White.ToArgb().ToString();
            }
            // The task's code for this zone (resource code, entity code, task ID, and so on) is
            // both the lookup key and the cache key.
            donnee_param = this.f_Get_Donnee_Layer(ref p_rowTache, p_Cle);
            if (donnee_param.Trim().Length == 0)
            {
                return cRetCouleur;
            }
            string str2 = p_Cle.TypeDonnee;
            if (Operators.CompareString(str2, "RESSOURCE", true) == 0)
            {
                // A PARAM zone colours by a parameter of the resource. The parameter's type is
                // read from the registry key 0x10 + NumParam - 1, so NumParam 3 reads key 0x12.
                // Only reference-data parameters yield a colour.
                if (Operators.CompareString(p_Cle.Prefixe, "PARAM", true) == 0)
                {
                    dsRessource0.RESSOURCERow row1 = this._oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(donnee_param);
                    if (row1 == null)
                    {
                        return cRetCouleur;
                    }
                    int num4 = Conversions.ToInteger(this._oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, (eCleSysRegistre_Ressource) (0x10 + (p_Cle.NumParam - 1))));
                    return this.f_GetCouleur_DonneeRef(p_Cle, num4, row1.get_DONNEE_PARAM(p_Cle.NumParam));
                }
                // On a cache miss, TryGetValue leaves cRetCouleur unset. It is filled later from
                // item, and the result is stored in the cache at the end of the method.
                if (!this._lstCoulRessource.TryGetValue(donnee_param, out cRetCouleur))
                {
                    str3 = "COULEUR";
                    item = this._oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(donnee_param);
                }
                else
                {
                    return cRetCouleur;
                }
            }
            else if (Operators.CompareString(str2, "GROUPE_RESSOURCE", true) == 0)
            {
                if (!this._lstCoulGrpRessource.TryGetValue(donnee_param, out cRetCouleur))
                {
                    str3 = "COULEUR";
                    item = this._oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(donnee_param);
                }
                else
                {
                    return cRetCouleur;
                }
            }
            else if (Operators.CompareString(str2, "ENTITE", true) == 0)
            {
                // A PARAM entity zone reads the parameter type from CONFIG_ENTITE and the code
                // from the entity row. A missing row at either step returns the -99999999 value.
                if (Operators.CompareString(p_Cle.Prefixe, "PARAM", true) == 0)
                {
                    dsEntite0.ENTITERow row2 = this._oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE((short) p_Cle.NumDonnee, donnee_param);
                    if (row2 == null)
                    {
                        return cRetCouleur;
                    }
                    dsConfigEntite0.CONFIG_ENTITERow row3 = this._oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE((short) p_Cle.NumDonnee);
                    if (row3 == null)
                    {
                        return cRetCouleur;
                    }
                    int num5 = Conversions.ToInteger(row3.get_TYPE_PARAM(p_Cle.NumParam));
                    return this.f_GetCouleur_DonneeRef(p_Cle, num5, row2.get_DONNEE_PARAM(p_Cle.NumParam));
                }
                // Entity and technical-element caches use the key "NumDonnee-code", because the
                // same code can exist under several numbers. Example: NumDonnee 2 and code "A12"
                // give the key "2-A12".
                if (!this._lstCoulEntite.TryGetValue(Conversions.ToString(p_Cle.NumDonnee) + "-" + donnee_param, out cRetCouleur))
                {
                    str3 = "COULEUR";
                    item = this._oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE((short) p_Cle.NumDonnee, donnee_param);
                }
                else
                {
                    return cRetCouleur;
                }
            }
            else if (Operators.CompareString(str2, "ELEMENT_TECHNIQUE", true) == 0)
            {
                if (!this._lstCoulTechnique.TryGetValue(Conversions.ToString(p_Cle.NumDonnee) + "-" + donnee_param, out cRetCouleur))
                {
                    str3 = "COULEUR";
                    item = this._oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE((short) p_Cle.NumDonnee, donnee_param);
                }
                else
                {
                    return cRetCouleur;
                }
            }
            else if (Operators.CompareString(str2, "UNITE_OEUVRE", true) == 0)
            {
                if (!this._lstCoulUnite.TryGetValue(donnee_param, out cRetCouleur))
                {
                    str3 = "COULEUR";
                    item = this._oPlanning.dsUniteOeuvre.UNITE_OEUVRE.FindByCOD_UNITE_OEUVRE(donnee_param);
                }
                else
                {
                    return cRetCouleur;
                }
            }
            else if ((Operators.CompareString(str2, "OPERATION", true) == 0) || (Operators.CompareString(str2, "ACTIVITE", true) == 0))
            {
                if (!this._lstCoulOperation.TryGetValue(donnee_param, out cRetCouleur))
                {
                    str3 = "COULEUR";
                    item = this._oPlanning.dsActivite.ACTIVITE.FindByCOD_ACTIVITE(donnee_param);
                }
                else
                {
                    return cRetCouleur;
                }
            }
            else if (Operators.CompareString(str2, "TACHE", true) == 0)
            {
                if (Operators.CompareString(p_Cle.Prefixe, "PARAM", true) == 0)
                {
                    // Task parameter types come from registry keys 13 + NumParam - 1, so NumParam
                    // 1 reads key 13.
                    eCleSysRegistre_Taches pCleSysRegTache = (eCleSysRegistre_Taches) (13 + (p_Cle.NumParam - 1));
                    int num6 = Conversions.ToInteger(this._oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, pCleSysRegTache));
                    return this.f_GetCouleur_DonneeRef(p_Cle, num6, p_rowTache.get_DONNEE_PARAM(p_Cle.NumParam));
                }
                return cRetCouleur;
            }
            else if (Operators.CompareString(str2, "INFO_PROCESS", true) == 0)
            {
                if (Operators.CompareString(p_Cle.Prefixe, "PARAM", true) == 0)
                {
                    dsTache1.TACHE_INFO_PROCESSRow row4 = this._oPlanning.dsTache.TACHE_INFO_PROCESS.FindByID_TACHENUM_INFO_PROCESS(p_rowTache.ID_TACHE, (short) p_Cle.NumDonnee);
                    if (row4 == null)
                    {
                        return cRetCouleur;
                    }
                    dsConfigInfoProcess.CONFIG_INFO_PROCESSRow row5 = this._oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.FindByNUM_INFO_PROCESS((short) p_Cle.NumDonnee);
                    if (row5 == null)
                    {
                        return cRetCouleur;
                    }
                    int param = row5.get_TYPE_PARAM(p_Cle.NumParam);
                    return this.f_GetCouleur_DonneeRef(p_Cle, param, row4.get_DONNEE_PARAM(p_Cle.NumParam));
                }
                return cRetCouleur;
            }
            else if (Operators.CompareString(str2, "METHODE_CALCUL", true) == 0)
            {
                return this.f_GetCouleur_MethodeCalcul(p_Cle, p_rowTache.ID_TACHE);
            }
            // Only the non-PARAM branches that missed the cache get here. A row that can't be
            // found still stores the -99999999 value in the cache, so it is not looked up again
            // until f_ResetCouleur.
            if (item != null)
            {
                cRetCouleur = item[str3].ToString();
            }
            else
            {
                cRetCouleur = Conversions.ToString(-99999999);
            }
            // The cache keys below must match the keys read above. Add follows a failed
            // TryGetValue on the same key, so that key is not yet present.
            string str4 = p_Cle.TypeDonnee;
            if (Operators.CompareString(str4, "RESSOURCE", true) == 0)
            {
                this._lstCoulRessource.Add(donnee_param, cRetCouleur);
            }
            else if (Operators.CompareString(str4, "GROUPE_RESSOURCE", true) == 0)
            {
                this._lstCoulGrpRessource.Add(donnee_param, cRetCouleur);
            }
            else if (Operators.CompareString(str4, "ENTITE", true) == 0)
            {
                this._lstCoulEntite.Add(Conversions.ToString(p_Cle.NumDonnee) + "-" + donnee_param, cRetCouleur);
            }
            else if (Operators.CompareString(str4, "ELEMENT_TECHNIQUE", true) == 0)
            {
                this._lstCoulTechnique.Add(Conversions.ToString(p_Cle.NumDonnee) + "-" + donnee_param, cRetCouleur);
            }
            else if (Operators.CompareString(str4, "UNITE_OEUVRE", true) == 0)
            {
                this._lstCoulUnite.Add(donnee_param, cRetCouleur);
            }
            else if ((Operators.CompareString(str4, "OPERATION", true) == 0) || (Operators.CompareString(str4, "ACTIVITE", true) == 0))
            {
                this._lstCoulOperation.Add(donnee_param, cRetCouleur);
            }
            return cRetCouleur;
        }

        /// <summary>
        /// Turns a reference-data code into its colour string. This only works when the parameter
        /// type is a reference-data zone and the code is not blank; otherwise it returns the
        /// -99999999 value. The zone argument is not used.
        /// </summary>
        private string f_GetCouleur_DonneeRef(claZoneDonnee p_Zone, int p_intTypeParam, string p_strCodeDonneeRef)
        {
            string cRetCouleur = string.Empty;
            dsDonneesReference.DONNEE_REFRow row;
            int donnee_ref = 0;
            string instrTampon = string.Empty;
            if ((claDataZoneParametrable.GetTypeZone(unchecked((long) p_intTypeParam)) != eNumTypeZone.TYPE_ZONE_DONNEE_REFERENCE) || string.IsNullOrWhiteSpace(p_strCodeDonneeRef))
            {
                return Conversions.ToString(-99999999);
            }
            donnee_ref = claDataZoneParametrable.GetNumDonnee(unchecked((long) p_intTypeParam));
            // The cache key combines the reference-data number and the code. Example: number 4 and
            // code "X1" give "DREF4_X1".
            instrTampon = "DREF" + Conversions.ToString(donnee_ref) + "_" + p_strCodeDonneeRef;
            if (this._lstCoulDonneeRef.TryGetValue(instrTampon, out cRetCouleur))
            {
                return cRetCouleur;
            }
            row = this._oPlanning.dsDonneesReference.DONNEE_REF.FindByNUM_DONNEE_REFCOD_DONNEE_REF((short) donnee_ref, p_strCodeDonneeRef);
            if (row == null)
            {
                cRetCouleur = Conversions.ToString(-99999999);
            }
            else if ((row.RowState == DataRowState.Deleted) || (row.RowState == DataRowState.Detached))
            {
                cRetCouleur = Conversions.ToString(-99999999);
            }
            else
            {
                cRetCouleur = Conversions.ToString(row.COULEUR);
            }
            this._lstCoulDonneeRef.Add(instrTampon, cRetCouleur);
            return cRetCouleur;
        }

        /// <summary>
        /// Maps a zone type to the task's code for that zone. UNITE_OEUVRE goes through the task's
        /// resource. INFO_PROCESS and METHODE_CALCUL return the zone number itself, so the caller
        /// receives a non-blank code for them. A null row or an unknown type returns an empty
        /// string, and the caller treats that as no colour.
        /// </summary>
        public string f_Get_Donnee_Layer(ref dsTache1.TACHERow p_rowTache, claZoneDonnee p_Element)
        {
            string str = string.Empty;
            if (p_rowTache != null)
            {
                string str2 = p_Element.TypeDonnee;
                if (Operators.CompareString(str2, "ENTITE", true) == 0)
                {
                    str = p_rowTache.get_COD_ENTITE(p_Element.NumDonnee);
                }
                else if (Operators.CompareString(str2, "RESSOURCE", true) == 0)
                {
                    str = p_rowTache.COD_RESSOURCE;
                }
                else if (Operators.CompareString(str2, "ELEMENT_TECHNIQUE", true) == 0)
                {
                    str = p_rowTache.get_COD_ELEMENT_TECHNIQUE(p_Element.NumDonnee);
                }
                else if (Operators.CompareString(str2, "GROUPE_RESSOURCE", true) == 0)
                {
                    str = p_rowTache.COD_GROUPE_RESSOURCE;
                }
                else if (Operators.CompareString(str2, "UNITE_OEUVRE", true) == 0)
                {
                    if (this._oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_rowTache.COD_RESSOURCE) != null)
                    {
                        str = this._oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_rowTache.COD_RESSOURCE).COD_UNITE_OEUVRE;
                    }
                }
                else if ((Operators.CompareString(str2, "OPERATION", true) == 0) || (Operators.CompareString(str2, "ACTIVITE", true) == 0))
                {
                    str = p_rowTache.COD_ACTIVITE;
                }
                else if (Operators.CompareString(str2, "TACHE", true) == 0)
                {
                    str = p_rowTache.ID_TACHE.ToString();
                }
                else if (Operators.CompareString(str2, "INFO_PROCESS", true) == 0)
                {
                    str = p_Element.NumDonnee.ToString();
                }
                else if (Operators.CompareString(str2, "METHODE_CALCUL", true) == 0)
                {
                    str = Conversions.ToString(p_Element.NumDonnee);
                }
            }
            return str;
        }

        /// <summary>
        /// Runs compiled method NumDonnee with the task, its previous task and an empty string, and
        /// returns the text it produces. The result is empty when the task can't be built, when the
        /// run reports an error, or when the result is null.
        /// </summary>
        private string f_GetLibelle_MethodeCalcul(claZoneDonnee p_Zone, int p_IdTache)
        {
            claAppGestionTache tache2 = null;
            if (!claAppGestionTache.Factory(ref this._oPlanning, (long) p_IdTache, ref tache2, true))
            {
                return string.Empty;
            }
            claAppGestionTache tachePrecedente = tache2.GetTachePrecedente();
            claCompilateur compilateur = this._oPlanning.Compilateur;
            int numDonnee = p_Zone.NumDonnee;
            object[] values = new object[] { tache2, tachePrecedente, string.Empty };
            string str3 = Conversions.ToString(compilateur.ExecuteMethode(numDonnee, values));
            if (this._oPlanning.Compilateur.LastExecutionInError)
            {
                return string.Empty;
            }
            if (str3 == null)
            {
                return string.Empty;
            }
            return str3;
        }

        /// <summary>
        /// Runs the same compiled method with a null third argument and expects a Color? back. A
        /// null, zero-ARGB or Color.Black result counts as no colour. Any other result is replaced
        /// by the nearest palette colour from claPaletteDP and returned as its ARGB value.
        /// </summary>
        private string f_GetCouleur_MethodeCalcul(claZoneDonnee p_Zone, int p_IdTache)
        {
            claAppGestionTache tache2 = null;
            if (!claAppGestionTache.Factory(ref this._oPlanning, (long) p_IdTache, ref tache2, true))
            {
                return Conversions.ToString(-99999999);
            }
            claAppGestionTache tachePrecedente = tache2.GetTachePrecedente();
            claCompilateur compilateur = this._oPlanning.Compilateur;
            int numDonnee = p_Zone.NumDonnee;
            object[] values = new object[] { tache2, tachePrecedente, null };
            Color? nullable = (Color?) compilateur.ExecuteMethode(numDonnee, values);
            if (!this._oPlanning.Compilateur.LastExecutionInError)
            {
                if (((nullable != null) && (nullable.GetValueOrDefault().ToArgb() != 0)) && (nullable.GetValueOrDefault() != Color.Black))
                {
                    claCouleur couleur = new claPaletteDP().GetCouleurApprochante(nullable.Value);
                    return Conversions.ToString(couleur.Color.ToArgb());
                }
                return Conversions.ToString(-99999999);
            }
            return Conversions.ToString(-99999999);
        }

        /// <summary>
        /// Packs two 16-bit values into one message parameter, wHigh in the upper half and wLow in
        /// the lower. Masking wLow stops a negative low value from overwriting the high half.
        /// Example: MakeParam(300, 200) = (200 &lt;&lt; 16) | 300 = 13107500.
        /// </summary>
        public IntPtr MakeParam(int wLow, int wHigh)
        {
            return new IntPtr((wHigh << 0x10) | (wLow & 0xffff));
        }

        /// <summary>
        /// Returns the low 16 bits of lDWord as a signed value. When bit 15 is set, all upper bits
        /// are filled with ones. Example: 0x8001 gives -32767, and 0x00010005 gives 5.
        /// </summary>
        public int LoWord(int lDWord)
        {
            if ((lDWord & 0x8000) != 0)
            {
                return (lDWord | -65536);
            }
            return (int) (lDWord & 0xffffL);
        }

        /// <summary>
        /// Looks for the first marked subgroup under any top-level group of the chart. Only
        /// grouping level 1 succeeds: its data field 0 is treated as a resource code, and when that
        /// resource exists the code is returned through p_codeProj. The search stops at the first
        /// marked subgroup, so any other level, or a missing resource, returns false without
        /// checking the rest.
        /// </summary>
        public bool Projection_Selectionnee(ref string p_codeProj)
        {
            foreach (VcGroup group in this.Gantt.GroupCollection)
            {
                foreach (VcGroup group2 in group.SubGroups)
                {
                    if (group2.Marked)
                    {
                        // _GroupLevelCurr is set to 1 before the projection zone is read, and it
                        // keeps that value after the method returns.
                        this._GroupLevelCurr = 1;
                        claZoneDonnee donnee = this.Xgantt_Get_ZoneProjection_LevelCurr();
                        switch (group2.GroupingLevel)
                        {
                            case 0:
                                return false;

                            case 1:
                            {
                                dsRessource0.RESSOURCERow row = claAppGestionRessource.getRecord(ref this._oPlanning, Conversions.ToString(group2.get_DataField(0)));
                                if (row != null)
                                {
                                    p_codeProj = row.COD_RESSOURCE;
                                    return true;
                                }
                                return false;
                            }
                        }
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Moves the mouse cursor to the centre of the working area on the screen that holds the
        /// point 30 px inside the main form's top-left corner. It then sends messages 0x207 and
        /// 0x208, in that order, to the Gantt window.
        /// </summary>
        public void Active_Mode_Deplacement()
        {
            int num2 = 0x208;
            int num3 = 16;
            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromPoint(new Point(((Form) this._frmMain).Location.X + 30, ((Form) this._frmMain).Location.Y + 30));
            Cursor.Position = new Point((int) Math.Round((double) (screen.WorkingArea.Left + (screen.WorkingArea.Width / 2.0))), (int) Math.Round((double) (screen.WorkingArea.Top + (screen.WorkingArea.Height / 2.0))));
            // wParam is 16. lParam packs half of the client width and height. Example: an 800x600
            // client area with Left and Top 0 gives MakeParam(400, 300) = 19661200. Math.Round
            // rounds halves to even, so a width of 801 gives 400.
            int num = SendMessage(this.Gantt.Handle.ToInt32(), 0x207, this.MakeParam(num3, 0), this.MakeParam((int) Math.Round((double) ((base.ClientRectangle.Width - base.ClientRectangle.Left) / 2.0)), (int) Math.Round((double) ((base.ClientRectangle.Height - base.ClientRectangle.Top) / 2.0))));
            num = SendMessage(this.Gantt.Handle.ToInt32(), (uint) num2, this.MakeParam(num3, 0), this.MakeParam((int) Math.Round((double) ((base.ClientRectangle.Width - base.ClientRectangle.Left) / 2.0)), (int) Math.Round((double) ((base.ClientRectangle.Height - base.ClientRectangle.Top) / 2.0))));
        }

        /// <summary>
        /// Sends only message 520, which equals 0x208, the second message in
        /// Active_Mode_Deplacement, with the same wParam and lParam.
        /// </summary>
        public void Desactive_Mode_Deplacement()
        {
            int num = SendMessage(this.Gantt.Handle.ToInt32(), 520, this.MakeParam(16, 0), this.MakeParam((int) Math.Round((double) ((base.ClientRectangle.Width - base.ClientRectangle.Left) / 2.0)), (int) Math.Round((double) ((base.ClientRectangle.Height - base.ClientRectangle.Top) / 2.0))));
        }

        /// <summary>
        /// Clicking the form enables the chart and gives it focus again, then brings the logo
        /// picture back in front of the other controls.
        /// </summary>
        private void frmGanttXGantt_Click(object sender, EventArgs e)
        {
            this.Gantt.Enabled = true;
            this.Gantt.Focus();
            this.pic_logo.BringToFront();
        }
    }
}
