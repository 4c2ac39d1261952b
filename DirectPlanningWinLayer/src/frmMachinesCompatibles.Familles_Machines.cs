/*
 * Manages, for the current activity, the families of compatible machines shown in
 * trv_Machines_Compatibles, and the setup and cadence details of the machine selected there. Each
 * action follows the same pattern. It creates a business object, attaches handlers with
 * f_AddHandler, then runs Ajouter or Charger or Factory, then Valider, then Enregistrer or
 * Supprimer. The tree is changed only when those calls succeed, and the handlers are detached
 * afterwards. Machine nodes move between the compatible tree and the group nodes of
 * trv_Machine_Disponibles. The form-level fields _oclaRessource and _oclaActiviteRessource hold
 * the machine being displayed, and f_Charger_Info_Machine_Compatible saves them before it switches
 * to another machine. _blnFormulaireCharger is false while controls are being filled.
 */
using System.Globalization;

namespace DirectPlanning.WinLayer
{
    public partial class frmMachinesCompatibles : System.Windows.Forms.Form
    {
        #region "Actions sur les familles"

        /// <summary>
        /// Adds a new family for the current activity and appends it as a top-level node. The node
        /// is created only when Ajouter, Valider and Enregistrer all succeed; otherwise the tree is
        /// left unchanged and no message is shown. The node's Tag holds the record row, and the
        /// other actions test that row's type to tell families from machines.
        /// </summary>
        private void f_Action_Nouvelle_Famille()
        {
            claAppGestionActiviteRessourceFamille oclaFamille;
            oclaFamille = new claAppGestionActiviteRessourceFamille(_oBag, _oPlanning);

            // f_AddHandler takes a claAppGestionRoot by ref, and C# cannot pass a variable of a
            // derived type to a ref parameter of the base type. So the object is upcast into
            // oRoot, passed, then cast back; the same round-trip appears wherever handlers are
            // added or removed.
            claAppGestionRoot oRoot = oclaFamille;
            f_AddHandler(ref oRoot);
            oclaFamille = (claAppGestionActiviteRessourceFamille)oRoot;
            if (oclaFamille.Ajouter(_oclaActivite.Enregistrement.COD_ACTIVITE, -1))
            {
                // Valider receives this error code by ref, but its value is not read afterwards in
                // this method.
                int intMessageErreur = -1;
                if (oclaFamille.Valider(ref intMessageErreur))
                {
                    if (oclaFamille.Enregistrer())
                    {
                        var oExplorerGroupe = new System.Windows.Forms.TreeNode(oclaFamille.Enregistrement.LIB_ACTIVITE_FAMILLE_RESSOURCE);
                        oExplorerGroupe.Tag = oclaFamille.Enregistrement;
                        trv_Machines_Compatibles.Nodes.Add(oExplorerGroupe);
                    }
                }
            }
            // Handlers are detached on every path here, because the method has no early return.
            oRoot = oclaFamille;
            f_RemoveHandler(ref oRoot);
            oclaFamille = (claAppGestionActiviteRessourceFamille)oRoot;
        }

        /// <summary>
        /// Renames the selected family through an input box that is prefilled with its current
        /// label. Nothing happens unless the selected node's Tag is exactly the family row type.
        /// The business object is loaded by the family ID before the new label is applied,
        /// validated and saved.
        /// </summary>
        private void f_Action_Modification_Famille()
        {
            claAppGestionActiviteRessourceFamille oclaFamille;
            string strSaisie;
            dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow datFamille;
            oclaFamille = new claAppGestionActiviteRessourceFamille(_oBag, _oPlanning);

            claAppGestionRoot oRoot = oclaFamille;
            f_AddHandler(ref oRoot);
            oclaFamille = (claAppGestionActiviteRessourceFamille)oRoot;
            if (trv_Machines_Compatibles.SelectedNode != null)
            {
                // GetType() equality is an exact type test, so machine nodes, whose Tag is a
                // resource row, fall through and nothing is renamed.
                if (trv_Machines_Compatibles.SelectedNode.Tag.GetType() == typeof(dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow))
                {
                    datFamille = (dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow)trv_Machines_Compatibles.SelectedNode.Tag;
                    oclaFamille.Charger(datFamille.ID_ACTIVITE_FAMILLE_RESSOURCE);
                    strSaisie = CalreVo.Tools.Divers.InputBox(
                        _oBag.Local.GetText(Asy.Id_Res, "_#2892", "Veuillez saisir le nouveau libellé de la famille"),
                        _oBag.Local.GetText(Asy.Id_Res, "_#2893", "Modification de la famille"),
                        datFamille.LIB_ACTIVITE_FAMILLE_RESSOURCE,
                        _oBag.Local.GetText(Asy.Id_Res, "_#1401", "Modifier"),
                        _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler"),
                        200);
                    // Trim is used only to reject empty or all-blank input; the untrimmed text is
                    // what gets stored. For example, "  Presses " is saved with its spaces.
                    if (strSaisie.Trim().Length > 0)
                    {
                        oclaFamille.Enregistrement.LIB_ACTIVITE_FAMILLE_RESSOURCE = strSaisie;
                        int intMessageErreur = -1;
                        if (oclaFamille.Valider(ref intMessageErreur))
                        {
                            oclaFamille.Enregistrer();

                            // The node label is updated from the same input once validation
                            // passes, so the tree matches the stored label.
                            trv_Machines_Compatibles.SelectedNode.Text = strSaisie;
                        }
                        else
                        {
                            // When validation fails, the business object's last message explains
                            // why, and both the record and the tree stay unchanged.
                            System.Windows.Forms.MessageBox.Show(this, oclaFamille.Dernier_Message, "DirectPlanning 4");
                        }
                    }
                }
            }
            oRoot = oclaFamille;
            f_RemoveHandler(ref oRoot);
            oclaFamille = (claAppGestionActiviteRessourceFamille)oRoot;
        }

        /// <summary>
        /// Deletes the selected family. Only a family node with no child machines qualifies, and
        /// the family whose NUM_FAMILLE_RESSOURCE is 1 is refused with a stop message. On success
        /// the node is removed and the selection is cleared; a failed Supprimer shows
        /// Dernier_Message as a warning.
        /// </summary>
        private void f_Action_Suppression_Famille()
        {
            claAppGestionActiviteRessourceFamille oclaFamille;
            oclaFamille = new claAppGestionActiviteRessourceFamille(_oBag, _oPlanning);

            claAppGestionRoot oRoot = oclaFamille;
            f_AddHandler(ref oRoot);
            oclaFamille = (claAppGestionActiviteRessourceFamille)oRoot;
            if (trv_Machines_Compatibles.SelectedNode == null)
            {
                return;
            }
            // Both conditions must hold: the Tag must be a family row and the node must have zero
            // children. A family that still holds machines is silently ignored.
            if (trv_Machines_Compatibles.SelectedNode.Tag.GetType() == typeof(dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow) && trv_Machines_Compatibles.SelectedNode.Nodes.Count == 0)
            {
                dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow datFamille;
                datFamille = (dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow)trv_Machines_Compatibles.SelectedNode.Tag;
                if (oclaFamille.Charger(datFamille.ID_ACTIVITE_FAMILLE_RESSOURCE))
                {
                    // This branch returns early, so it detaches the handlers and unloads the
                    // object itself instead of relying on the cleanup at the end of the method.
                    if (oclaFamille.Enregistrement.NUM_FAMILLE_RESSOURCE == 1)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            this,
                            _oBag.Local.GetText(Asy.Id_Res, "_#1409", "Impossible de supprimer la 1ère famille"),
                            "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#1410", "Suppression d'une famille"),
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Stop);
                        oRoot = oclaFamille;
                        f_RemoveHandler(ref oRoot);
                        oclaFamille = (claAppGestionActiviteRessourceFamille)oRoot;
                        oclaFamille.Decharger();
                        return;
                    }
                    int intMessageErreur = -1;
                    if (oclaFamille.Valider(ref intMessageErreur))
                    {
                        if (!oclaFamille.Supprimer())
                        {
                            System.Windows.Forms.MessageBox.Show(
                            this,
                            oclaFamille.Dernier_Message,
                            "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#1410", "Suppression d'une famille"),
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // The node is removed first, and then the selection is cleared
                            // explicitly so nothing refers to the deleted family.
                            trv_Machines_Compatibles.SelectedNode.Remove();
                            trv_Machines_Compatibles.SelectedNode = null;
                        }
                    }
                }
            }
            oRoot = oclaFamille;
            f_RemoveHandler(ref oRoot);
            oclaFamille = (claAppGestionActiviteRessourceFamille)oRoot;
        }
        #endregion

        
        /// <summary>
        /// Removes the compatibility between the current activity and the machine in p_TreeSource,
        /// after a Yes/No confirmation. The machine node goes back under its group in the
        /// available-machines tree, or is simply dropped if no group matches. The link record is
        /// then deleted. The form's cached resource and link objects are cleared, and the detail
        /// area is reloaded for whatever node is selected afterwards.
        /// </summary>
        private void f_Action_Supprime_Machine_Compatible(ref System.Windows.Forms.TreeNode p_TreeSource)
        {
            dsRessource0.RESSOURCERow dRow_Ressource;
            claAppGestionActiviteRessource oclaActiviteRessource = new claAppGestionActiviteRessource(_oBag, _oPlanning);
            System.Windows.Forms.TreeNode oTreeOriginal = null;

            string strMessage;
            string strTitre;
            bool blnSupprimer = false;

            claAppGestionRoot oRoot = oclaActiviteRessource;
            f_AddHandler(ref oRoot);
            oclaActiviteRessource = (claAppGestionActiviteRessource)oRoot;
            // The two extra arguments fill %1 with the resource name and %2 with the activity name
            // in the confirmation text.
            strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");
            strMessage = _oBag.Local.GetText(
                Asy.Id_Res,
                "_#1412",
                "Etes-vous sûr de vouloir supprimer la compatibilité entre '%1' et '%2' ?",
                _oclaRessource.Nom(), _oclaActivite.Nom());

            // Answering No returns before the tree or any record is touched.
            if (System.Windows.Forms.MessageBox.Show(
                this,
                strMessage,
                "DirectPlanning : " + strTitre,
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // The parent family is captured before the node moves, so it can be selected later if
            // it ends up empty.
            oTreeOriginal = p_TreeSource.Parent;
            dRow_Ressource = (dsRessource0.RESSOURCERow)p_TreeSource.Tag;
            dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow datFamille;
            datFamille = (dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow)p_TreeSource.Parent.Tag;
            // Factory loads the existing link for this activity code and resource code into
            // oclaActiviteRessource by ref. The code that follows tests EstCharger rather than the
            // Factory return value.
            claAppGestionActiviteRessource.Factory(_oPlanning, _oclaActivite.Enregistrement.COD_ACTIVITE, dRow_Ressource.COD_RESSOURCE, ref oclaActiviteRessource, true);
            if (oclaActiviteRessource.EstCharger)
            {
                int intMessageErreur = -1;
                // The validation result is not tested; deletion proceeds either way.
                oclaActiviteRessource.Valider(ref intMessageErreur);

                foreach (System.Windows.Forms.TreeNode oTreeGroup in trv_Machine_Disponibles.Nodes)
                {
                    if (oTreeGroup.Tag.GetType() == typeof(dsRessource0.GROUPE_RESSOURCERow))
                    {
                        // Group codes are compared in the current culture, ignoring case, width
                        // and kana type, with null treated as "". For example, "presse" matches
                        // "PRESSE", and a resource with no group matches a group whose code is
                        // null or empty.
                        if (string.Compare(((dsRessource0.GROUPE_RESSOURCERow)oTreeGroup.Tag).COD_GROUPE_RESSOURCE ?? "", dRow_Ressource.COD_GROUPE_RESSOURCE ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0)
                        {
                            // The node is moved into the group before Supprimer runs, so it sits
                            // in the available tree whatever the deletion returns.
                            p_TreeSource.Remove();
                            oTreeGroup.Nodes.Add(p_TreeSource);
                            oTreeGroup.Expand();
                            if (oclaActiviteRessource.Supprimer())
                            {
                                oclaActiviteRessource.Decharger();
                                {
                                    // Each task whose resource code and activity code both match,
                                    // under the same comparison rules, reloads its
                                    // activity-resource data after the link is deleted.
                                    foreach (claAppGestionTache oclaTache in _oPlanning.Collection_Taches.Values)
                                    {
                                        if (string.Compare(oclaTache.Code_Ressource ?? "", dRow_Ressource.COD_RESSOURCE ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0)
                                            if (string.Compare(oclaTache.Code_Activite ?? "", _oclaActivite.Enregistrement.COD_ACTIVITE ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0)
                                                oclaTache.Recharger_ActiviteRessource();
                                    }
                                }
                            }

                            // The flag stops the fallback below from running, and break means only
                            // the first matching group receives the node.
                            blnSupprimer = true;
                            break;
                        }
                    }
                }
                // When no group matched, the node is just removed from the tree and the link is
                // deleted. On this path no task is reloaded.
                if (!blnSupprimer)
                {
                    p_TreeSource.Remove();
                    if (oclaActiviteRessource.Supprimer())
                    {
                        oclaActiviteRessource.Decharger();
                    }
                }
                oRoot = oclaActiviteRessource;
                f_RemoveHandler(ref oRoot);
            }
            // If that removal left the family with no machines, the family is selected.
            if (oTreeOriginal != null)
            {
                if (oTreeOriginal.Nodes.Count == 0)
                {
                    trv_Machines_Compatibles.SelectedNode = oTreeOriginal;
                }
            }
            // The form-level link and resource objects that displayed the removed machine are
            // unloaded, detached and set to null. With _oclaRessource null,
            // f_Charger_Info_Machine_Compatible skips its save-before-switch step, so nothing from
            // the removed machine is saved again.
            _oclaActiviteRessource.Decharger();
            oRoot = _oclaActiviteRessource;
            f_RemoveHandler(ref oRoot);
            _oclaActiviteRessource = (claAppGestionActiviteRessource)oRoot;
            _oclaActiviteRessource = null;
            oRoot = _oclaRessource;
            f_RemoveHandler(ref oRoot);
            _oclaRessource.Decharger();
            _oclaRessource = null;
            // A selected machine node reloads the details for its resource code; any other node
            // passes an empty code, which hides the setup and cadence panels.
            if (trv_Machines_Compatibles.SelectedNode.Tag.GetType() == typeof(dsRessource0.RESSOURCERow))
            {
                f_Charger_Info_Machine_Compatible(((dsRessource0.RESSOURCERow)trv_Machines_Compatibles.SelectedNode.Tag).COD_RESSOURCE);
            }
            else
            {
                f_Charger_Info_Machine_Compatible(string.Empty);
            }
        }

        /// <summary>
        /// Creates a compatibility link between the current activity, the machine in p_TreeSource
        /// and the family in p_TreeDest. On success the machine node moves under that family. When
        /// no destination is given, it is the selected family, or the parent of a selected machine.
        /// Failures in Ajouter or Valider show distinct messages. In every case the local object is
        /// unloaded and p_TreeSource is selected at the end.
        /// </summary>
        private void f_Action_Ajoute_Machine_Compatible(ref System.Windows.Forms.TreeNode p_TreeSource, ref System.Windows.Forms.TreeNode p_TreeDest)
        {
            claAppGestionActiviteRessource oclaActiviteRessource = new claAppGestionActiviteRessource(_oBag, _oPlanning);
            dsRessource0.RESSOURCERow dRow_Ressource;
            dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow dRow_Famille;

            claAppGestionRoot oRoot = oclaActiviteRessource;
            f_AddHandler(ref oRoot);
            oclaActiviteRessource = (claAppGestionActiviteRessource)oRoot;
            if (p_TreeSource == null)
            {
                return;
            }
            if (p_TreeDest == null)
            {
                if (trv_Machines_Compatibles.SelectedNode.Tag.GetType() == typeof(dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow))
                {
                    p_TreeDest = trv_Machines_Compatibles.SelectedNode;
                }
                else
                {
                    p_TreeDest = trv_Machines_Compatibles.SelectedNode.Parent;
                }
            }

            // The casts expect the source node to carry a resource row and the destination node a
            // family row.
            dRow_Ressource = (dsRessource0.RESSOURCERow)p_TreeSource.Tag;
            dRow_Famille = (dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow)p_TreeDest.Tag;
            if (oclaActiviteRessource.Ajouter(_oclaActivite.Enregistrement.COD_ACTIVITE, dRow_Ressource.COD_RESSOURCE, dRow_Famille.ID_ACTIVITE_FAMILLE_RESSOURCE))
            {
                int intMessageErreur = -1;
                if (oclaActiviteRessource.Valider(ref intMessageErreur))
                {
                    oclaActiviteRessource.Enregistrer();
                    // After the new link is saved, the form-level link object is unloaded before
                    // the tree is rearranged.
                    _oclaActiviteRessource.Decharger();
                    p_TreeSource.Remove();
                    p_TreeDest.Nodes.Add(p_TreeSource);
                    p_TreeDest.Expand();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(
                        this,
                        _oBag.Local.GetText(Asy.Id_Res, "_#1413", "Erreur interne : %1 ", oclaActiviteRessource.Dernier_Message),
                        "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#1414", "Ajout de la machine compatible"));
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    this, _oBag.Local.GetText(Asy.Id_Res, "_#1415", "Erreur lors de la création de l'enregistrement"),
                    "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#1414", "Ajout de la machine compatible"));
            }
            oRoot = oclaActiviteRessource;
            f_RemoveHandler(ref oRoot);
            oclaActiviteRessource = (claAppGestionActiviteRessource)oRoot;
            oclaActiviteRessource.Decharger();
            oclaActiviteRessource = null;
            // The source node is selected whether the add succeeded or not.
            trv_Machines_Compatibles.SelectedNode = p_TreeSource;
        }


        /// <summary>
        /// Moves a compatible machine to another family by changing the family ID on its existing
        /// link. Dropping onto a machine targets that machine's family. The record is saved and the
        /// node moved only when the family actually differs. Error messages reuse the titles of the
        /// add action.
        /// </summary>
        private void f_Action_Deplace_Machine_Compatible(ref System.Windows.Forms.TreeNode p_TreeSource, ref System.Windows.Forms.TreeNode p_TreeDest)
        {
            claAppGestionActiviteRessource oclaActiviteRessource = new claAppGestionActiviteRessource(_oBag, _oPlanning);
            dsRessource0.RESSOURCERow dRow_Ressource;
            dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow dRow_Famille;

            claAppGestionRoot oRoot = oclaActiviteRessource;
            f_AddHandler(ref oRoot);
            oclaActiviteRessource = (claAppGestionActiviteRessource)oRoot;
            if (p_TreeSource == null)
            {
                return;
            }
            // For example, a machine dropped on a sibling machine in family B resolves to family B
            // itself.
            if (p_TreeDest.Tag.GetType() == typeof(dsRessource0.RESSOURCERow))
            {
                p_TreeDest = p_TreeDest.Parent;
            }

            dRow_Ressource = (dsRessource0.RESSOURCERow)p_TreeSource.Tag;
            dRow_Famille = (dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow)p_TreeDest.Tag;
            if (claAppGestionActiviteRessource.Factory(_oPlanning, _oclaActivite.Enregistrement.COD_ACTIVITE, dRow_Ressource.COD_RESSOURCE, ref oclaActiviteRessource, true))
            {
                // Dropping a machine into the family it already belongs to changes nothing and
                // saves nothing.
                if (oclaActiviteRessource.Enregistrement.ID_ACTIVITE_FAMILLE_RESSOURCE != dRow_Famille.ID_ACTIVITE_FAMILLE_RESSOURCE)
                {
                    oclaActiviteRessource.Enregistrement.ID_ACTIVITE_FAMILLE_RESSOURCE = dRow_Famille.ID_ACTIVITE_FAMILLE_RESSOURCE;
                    int intMessageErreur = -1;
                    if (oclaActiviteRessource.Valider(ref intMessageErreur))
                    {
                        oclaActiviteRessource.Enregistrer();
                        p_TreeSource.Remove();
                        p_TreeDest.Nodes.Add(p_TreeSource);
                        p_TreeDest.Expand();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(
                            this,
                            _oBag.Local.GetText(Asy.Id_Res, "_#1413", "Erreur interne : %1 ", oclaActiviteRessource.Dernier_Message),
                            "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#1414", "Ajout de la machine compatible"));
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    this,
                    _oBag.Local.GetText(Asy.Id_Res, "_#1415", "Erreur lors de la création de l'enregistrement"),
                    "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#1414", "Ajout de la machine compatible"));
            }
            // The source node is selected on every outcome, before the handlers are detached.
            trv_Machines_Compatibles.SelectedNode = p_TreeSource;
            oRoot = oclaActiviteRessource;
            f_RemoveHandler(ref oRoot);
            oclaActiviteRessource = (claAppGestionActiviteRessource)oRoot;
        }

        /// <summary>
        /// Switches the detail area to the resource code given. If a different resource is loaded,
        /// it is first validated and saved, and the same is done for the loaded link. A failure at
        /// either step shows a warning and aborts the switch, so the previous machine stays
        /// displayed. The display is then reset. A non-blank code loads the resource and its link
        /// and fills the setup and cadence sections; a blank code hides the panels.
        /// </summary>
        private void f_Charger_Info_Machine_Compatible(string p_strCodeRessource)
        {
            if (_oclaRessource != null && _oclaRessource.EstCharger)
            {
                // The comparison uses the same culture rules as elsewhere, so asking for "PR01"
                // while "pr01" is loaded counts as the same machine and the method returns at once
                // without reloading.
                if (string.Compare(p_strCodeRessource ?? "", _oclaRessource.Code_Ressource ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) != 0)
                {
                    int intMessageErreur = -1;
                    if (_oclaRessource.Valider(ref intMessageErreur))
                    {
                        if (!_oclaRessource.Enregistrer())
                        {
                            System.Windows.Forms.MessageBox.Show(
                                this,
                                _oBag.Local.GetText(Asy.Id_Res, "_#4105", "L'enregistrement des informations pour la ressource %1 a échoué%/%2", _oclaRessource.Libelle, _oclaRessource.Dernier_Message),
                                _oBag.Local.GetText(Asy.Id_Res, "_#0002", "Attention"),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(
                            this,
                            _oBag.Local.GetText(Asy.Id_Res, "_#4106", "La validation des informations pour la ressource %1 a échoué%/%2", _oclaRessource.Libelle, _oclaRessource.Dernier_Message),
                            _oBag.Local.GetText(Asy.Id_Res, "_#0002", "Attention"),
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // Returning here leaves _blnFormulaireCharger and every control exactly as
                    // they were.
                    return;
                }
            }
            // The link object is created and hooked on first use, then kept across calls. Later
            // calls save it instead of recreating it.
            if (_oclaActiviteRessource == null)
            {
                _oclaActiviteRessource = new claAppGestionActiviteRessource(_oBag, _oPlanning);
                claAppGestionRoot oRootActivite = _oclaActiviteRessource;
                f_AddHandler(ref oRootActivite);
                _oclaActiviteRessource = (claAppGestionActiviteRessource)oRootActivite;
            }
            else if (_oclaActiviteRessource.EstCharger)
            {
                int intMessageErreur = -1;
                if (_oclaActiviteRessource.Valider(ref intMessageErreur))
                {
                    if (!_oclaActiviteRessource.Enregistrer())
                    {
                        System.Windows.Forms.MessageBox.Show(
                            this,
                            _oBag.Local.GetText(Asy.Id_Res, "_#4105", "L'enregistrement des informations pour la ressource %1 a échoué%/%2", _oclaRessource.Libelle, _oclaRessource.Dernier_Message),
                            _oBag.Local.GetText(Asy.Id_Res, "_#0002", "Attention"),
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(
                        this,
                        _oBag.Local.GetText(Asy.Id_Res, "_#4106", "La validation des informations pour la ressource %1 a échoué%/%2", _oclaRessource.Libelle, _oclaRessource.Dernier_Message),
                        _oBag.Local.GetText(Asy.Id_Res, "_#0002", "Attention"),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }
            // The flag is cleared before the reset and reload, and set again only at the end of
            // the method.
            _blnFormulaireCharger = false;
            f_Raz_Affichage_Info_Machine();
            // A code made only of spaces counts as no machine and takes the else branch.
            if (p_strCodeRessource.Trim().Length > 0)
            {
                // Handlers are detached before Factory, which receives the field by ref. They are
                // re-attached to whatever object it leaves there only when it returns true.
                claAppGestionRoot oRootRessource = _oclaRessource;
                f_RemoveHandler(ref oRootRessource);
                _oclaRessource = (claAppGestionRessource)oRootRessource;
                if (claAppGestionRessource.Factory(_oPlanning, p_strCodeRessource, ref _oclaRessource, false))
                {
                    oRootRessource = _oclaRessource;
                    f_AddHandler(ref oRootRessource);
                    _oclaRessource = (claAppGestionRessource)oRootRessource;
                    if (claAppGestionActiviteRessource.Factory(_oPlanning, _oclaActivite.Enregistrement.COD_ACTIVITE, p_strCodeRessource, ref _oclaActiviteRessource, true))
                    {
                        // %1 is replaced by the loaded resource's label in the lower title.
                        lbl_Titre_Bas.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1416", "Temps de réglage et cadence de cette opération sur la machine « %1 »", _oclaRessource.Enregistrement.LIB_RESSOURCE);
                        // Panel visibility follows the resource's Calcul_Automatique flag. Both
                        // option groups are switched off before the two loaders refill their
                        // controls.
                        f_Active_Panel_Reglage_Cadence(true, _oclaRessource.Calcul_Automatique);
                        f_Active_Option_Reglage(false);
                        f_Active_Option_Cadence(false);
                        f_Charger_Info_Machine_Compatible_Reglage();
                        f_Charger_Info_Machine_Compatible_Cadence();
                    }
                    else
                    {
                        // The resource exists but no link was loaded for this activity, so only
                        // the title reports that no machine was found.
                        lbl_Titre_Bas.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1417", "Aucune machine trouvée");
                    }
                }
            }
            else
            {
                // Passing false for both arguments hides the panels and shows the hint about
                // adding machines from the available list.
                f_Active_Panel_Reglage_Cadence(false, false);
            }
            _blnFormulaireCharger = true;
        }
        
        /// <summary>
        /// Puts the lower title back to "no machine selected" and clears both the setup and the
        /// cadence fields. Enabled states and panel visibility are not touched.
        /// </summary>
        private void f_Raz_Affichage_Info_Machine()
        {
            lbl_Titre_Bas.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1404", "Aucune machine sélectionnée");
            f_Raz_Affichage_Info_Machine_Reglage();
            f_Raz_Affichage_Info_Machine_Cadence();
        }
        
        /// <summary>
        /// Empties the setup text boxes and unchecks its checkbox and radio buttons.
        /// </summary>
        private void f_Raz_Affichage_Info_Machine_Reglage()
        {
            txt_Reglage_defaut.BoxText = string.Empty;
            txt_Reglage_Impose.BoxText = string.Empty;
            chk_Reglage_Impose.Checked = false;
            rdo_Reglage_Imposer.Checked = false;
            rdo_Reglage_1_Tech.Checked = false;
            rdo_Reglage_2_Tech.Checked = false;
        }
        
        /// <summary>
        /// Empties the cadence text boxes and unchecks its checkbox and its radio buttons.
        /// </summary>
        private void f_Raz_Affichage_Info_Machine_Cadence()
        {
            txt_Cadence_Defaut.BoxText = string.Empty;
            txt_Cadence_Impose.BoxText = string.Empty;
            chk_Cadence_Impose.Checked = false;
            rdo_Cadence_Impose.Checked = false;
            rdo_Cadence_Plage.Checked = false;
            rdo_Cadence_Plage_1_Tech.Checked = false;
            rdo_Cadence_Plage_2_Tech.Checked = false;
        }
        
        /// <summary>
        /// With automatic calculation on, the two panels and the copy button follow p_Actif, and
        /// the info label is hidden. With it off, the panels are always hidden and the label is
        /// shown instead. Inside the else branch p_Calcul_Automatique is already false, so the
        /// inner test reduces to !p_Actif. For example, (false,false) gives the "add machines"
        /// hint, and (true,false) says calculation is disabled for this machine.
        /// </summary>
        private void f_Active_Panel_Reglage_Cadence(bool p_Actif, bool p_Calcul_Automatique)
        {
            if (p_Calcul_Automatique)
            {
                pnl_Reglages.Visible = p_Actif;
                pnl_Cadences.Visible = p_Actif;
                btn_Copier_Vers.Visible = p_Actif;
                lbl_Non_Automatique.Visible = false;
            }
            else
            {
                pnl_Reglages.Visible = false;
                pnl_Cadences.Visible = false;
                btn_Copier_Vers.Visible = false;
                lbl_Non_Automatique.Visible = true;
                if (!p_Actif && !p_Calcul_Automatique)
                {
                    lbl_Non_Automatique.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3903", "Depuis le cadre « Machines disponibles », vous pouvez ajouter des machines compatibles avec l’opération sélectionnée.");
                }
                else
                {
                    lbl_Non_Automatique.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3614", "Calcul automatique des durées désactivé pour cette machine.");
                }
            }
        }

        /// <summary>
        /// Fills the setup section from the link's TYPE_IMPOSITION_DUREE_REGLAGE, whose cases are 0
        /// to 3. Any other value matches no case and leaves those controls as they were. While a
        /// link is loaded, the technical-element count comes from CompteSources after
        /// ChargeDatasetSources(true). The one-element option needs at least 1 element and the
        /// two-element option at least 2, each also requiring _blnDroitModification. For example, a
        /// count of 1 with rights enables the first option only.
        /// </summary>
        private void f_Charger_Info_Machine_Compatible_Reglage()
        {
            int iNbElementsTechniques = 0;
            _blnFormulaireCharger = false;
            if (_oclaRessource != null)
                iNbElementsTechniques = _oclaRessource.Elements_Techniques_Actifs().Count;

            if (_oclaActiviteRessource != null && _oclaActiviteRessource.EstCharger)
            {
                _oclaActiviteRessource.ChargeDatasetSources(true);
                iNbElementsTechniques = _oclaActiviteRessource.CompteSources();
                // Case 0 unchecks the option and disables every setup option, button and entry
                // box, whatever the user's rights.
                switch (_oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE)
                {
                    case 0: // Aucune Imposition
                        chk_Reglage_Impose.Checked = false;
                        txt_Reglage_Impose.Valeur = null;
                        rdo_Reglage_Imposer.Enabled = false;
                        rdo_Reglage_1_Tech.Enabled = false;
                        rdo_Reglage_2_Tech.Enabled = false;
                        btn_Saisie_Reglage_1_tech.Enabled = false;
                        btn_Saisie_Reglage_2_Tech.Enabled = false;
                        txt_Reglage_Impose.Enabled = false;
                        break;
                    case 1: // Imposer durée de Réglage
                        chk_Reglage_Impose.Checked = true;
                        rdo_Reglage_Imposer.Checked = true;
                        // The imposed duration comes from the link's DUREE_REGLAGE, and its entry
                        // box is editable only with modification rights.
                        txt_Reglage_Impose.Valeur = _oclaActiviteRessource.Enregistrement.DUREE_REGLAGE;
                        rdo_Reglage_Imposer.Enabled = _blnDroitModification;
                        rdo_Reglage_1_Tech.Enabled = ((iNbElementsTechniques >= 1) & _blnDroitModification);
                        rdo_Reglage_2_Tech.Enabled = ((iNbElementsTechniques >= 2) & _blnDroitModification);
                        btn_Saisie_Reglage_1_tech.Enabled = false;
                        btn_Saisie_Reglage_2_Tech.Enabled = false;
                        rdo_Reglage_1_Tech.Checked = false;
                        rdo_Reglage_2_Tech.Checked = false;
                        txt_Reglage_Impose.Enabled = _blnDroitModification;
                        break;
                    case 2: // Réglage selon tech.
                        chk_Reglage_Impose.Checked = true;
                        rdo_Reglage_1_Tech.Checked = true;
                        txt_Reglage_Impose.Valeur = null;
                        rdo_Reglage_Imposer.Enabled = _blnDroitModification;
                        rdo_Reglage_1_Tech.Enabled = ((iNbElementsTechniques >= 1) & _blnDroitModification);
                        rdo_Reglage_2_Tech.Enabled = ((iNbElementsTechniques >= 2) & _blnDroitModification);
                        // Only the entry button of the checked technical option is enabled,
                        // without testing the rights flag; the imposed-duration box stays
                        // disabled.
                        btn_Saisie_Reglage_1_tech.Enabled = true;
                        btn_Saisie_Reglage_2_Tech.Enabled = false;
                        txt_Reglage_Impose.Enabled = false;
                        break;
                    case 3: // Réglage selon tech.
                        chk_Reglage_Impose.Checked = true;
                        rdo_Reglage_Imposer.Checked = false;
                        rdo_Reglage_1_Tech.Checked = false;
                        rdo_Reglage_2_Tech.Checked = true;
                        txt_Reglage_Impose.Valeur = null;
                        rdo_Reglage_Imposer.Enabled = _blnDroitModification;
                        rdo_Reglage_1_Tech.Enabled = ((iNbElementsTechniques >= 1) & _blnDroitModification);
                        rdo_Reglage_2_Tech.Enabled = ((iNbElementsTechniques >= 2) & _blnDroitModification);
                        btn_Saisie_Reglage_1_tech.Enabled = false;
                        // As in case 2, but here the two-element option is checked and only its
                        // button is enabled.
                        btn_Saisie_Reglage_2_Tech.Enabled = true;
                        txt_Reglage_Impose.Enabled = false;
                        break;
                }

                // This part runs for every type value. The expert checkbox follows the rights
                // flag, and its text box is always read-only. The default setup duration comes
                // from the resource, and the expert text shows the label for the link's
                // calculation method ID. The expert-formula action then runs with the checkbox
                // state that was just set.
                chk_Expert_Reglage.Enabled = _blnDroitModification;
                txt_Expert_Reglage.ReadOnly = true;
                txt_Reglage_defaut.Valeur = _oclaRessource.Enregistrement.DUREE_REGLAGE;
                chk_Expert_Reglage.Checked = _oclaActiviteRessource.Enregistrement.FLAG_MODE_EXPERT_REGLAGE_ACTIF;
                txt_Expert_Reglage.Value = f_getLibelleMethodeCalcul(_oclaActiviteRessource.Enregistrement.ID_METHODE_CALCUL_EXPERT_REGLAGE);
                f_Action_Active_Formule_Expert_Reglage(chk_Expert_Reglage.Checked);
            }
            // The flag is restored here even when no link was loaded and the section was left
            // untouched.
            _blnFormulaireCharger = true;
        }
    }
}
