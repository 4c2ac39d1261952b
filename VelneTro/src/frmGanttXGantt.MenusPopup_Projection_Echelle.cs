/*
 * Sets up the Gantt form's right-click menus for the projection area (the grouping rows) and for
 * the time scale, and deletes the incoming links of a selected task.
 * MenusPopup_Projection_Configurer first hides every projection entry, then shows and labels only
 * those that fit the current zone's data type and the planning type and mode. For resource and
 * group rows it calls MenusPopup_Projection_Configurer_ListesParam. That method sorts the
 * authorised parametrable lists into groups and builds the submenu through _Serie, whose items
 * open a task list through MenusPopup_Projection_ListesParam_Click. All these methods share the
 * form state _GroupCurr, _GroupNameCurr, _oPlanning and _oBag, so they must run after the current
 * row and planning are set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static Microsoft.VisualBasic.CompilerServices.ProjectData;
using static Microsoft.VisualBasic.Interaction;
using System.Windows.Forms;
using DirectPlanning;
using NETRONIC.XGantt;
using CalreVo.Kernel;
using static CalreVo.Kernel.SqlTools;
using VelneTro.My.Resources;
namespace VelneTro;

public partial class frmGanttXGantt : frmMDIRoot
{
    /// <summary>
    /// Rebuilds the projection popup for the row under the cursor. It has three branches: a
    /// resource at the first level, a resource group at the first level, or any other data value.
    /// In each branch a menu Tag receives the code or object that the item's handler will act on.
    /// </summary>
    private void MenusPopup_Projection_Configurer()
    {
        // Every entry starts hidden, so an entry that no branch below turns on stays hidden,
        // including when no zone is found.
        pop_Projection_Ressource.Visible = false;
        pop_Projection_Autre.Visible = false;
        pop_Projection_Calendrier.Visible = false;
        pop_Projection_sep_Calendrier.Visible = false;
        pop_Projection_Planifier.Visible = false;
        pop_Projection_Localiser.Visible = false;
        pop_Projection_ListesParam.Visible = false;
        pop_Projection_Rechercher.Visible = false;
        pop_Projection_sep_Recherche.Visible = false;
        pop_Projection_Charge.Visible = false;
        pop_Projection_RegroupementDesGammes.Visible = false;
        pop_Projection_sep_Charge.Visible = false;

        var oCurrentZone = Xgantt_Get_ZoneProjection_LevelCurr();
        if (oCurrentZone == null)
            return;
        pop_Projection_Planifier.Visible = false;

        // The non-short-circuit & evaluates both tests. This branch only applies to resource rows
        // at the first projection level; resources at deeper levels fall to the generic branch.
        if (oCurrentZone.TypeDonnee == "RESSOURCE" & oCurrentZone.NumDonnee == 1)
        {
            // Group captions can carry a " [*]" marker, which is removed to get the bare resource
            // name. For example, "PRESSE1 [*]" gives "PRESSE1".
            if (_GroupCurr.get_DataField(0).ToString().EndsWith(" [*]"))
            {
                _GroupNameCurr = ((dynamic)_GroupCurr.get_DataField(0)).Replace(" [*]", "");
            }
            else
            {
                _GroupNameCurr = (string)_GroupCurr.get_DataField(0);
            }
            claAppGestionRessource oRess = null;
            dsRessource0.RESSOURCERow oRow = null;
            // If Factory does not succeed, oRow stays null and the whole resource branch is
            // skipped, leaving the menu hidden.
            if (claAppGestionRessource.Factory(_oPlanning, _GroupNameCurr, ref oRess, false))
                oRow = oRess.Enregistrement;
            if (oRow != null)
            {
                pop_Diagramme_Deplace_Selection.Visible = true;
                pop_Projection_Ressource.Visible = true;

                pop_Projection_Calendrier.Visible = true;
                pop_Projection_sep_Calendrier.Visible = true;

                pop_Projection_Planifier.Visible = true;

                pop_Projection_ListesParam.Visible = true;

                pop_Projection_Rechercher.Visible = true;
                pop_Projection_sep_Recherche.Visible = true;

                // Load histogram entries are hidden for Service plannings.
                pop_Projection_Charge.Visible = (_oPlanning.Type_Planning != eTypePlanning.Service);
                pop_Projection_sep_Charge.Visible = (_oPlanning.Type_Planning != eTypePlanning.Service);

                // Scheduling plannings use the wording "machine" and other plannings use
                // "ressource". In both cases the Tag values carry the resource and calendar codes
                // that the click handlers read.
                if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                {
                    pop_Projection_Ressource.Text = _oBag.Local.GetText(0, "_#3816", "Modifier la fiche machine") + "…";
                    pop_Projection_Ressource.Tag = oRow.COD_RESSOURCE;
                    pop_Projection_Calendrier.Text = _oBag.Local.GetText(0, "_#3797", "Calendrier de cette machine") + "…";
                    pop_Projection_Calendrier.Tag = oRow.COD_CALENDRIER;
                    pop_Projection_Planifier.Text = _oBag.Local.GetText(0, "_#3802", "Planifier cette machine depuis une liste") + "…";
                    pop_Projection_Localiser.Text = _oBag.Local.GetText(0, "_#3807", "Localiser sur cette machine") + "…";
                    pop_Projection_ListesParam.Text = _oBag.Local.GetText(0, "_#3817", "Listes paramétrables valides pour cette machine") + "…";
                    pop_Projection_Rechercher.Text = _oBag.Local.GetText(0, "_#3808", "Rechercher sur cette machine") + "…";
                    pop_Projection_Charge.Text = _oBag.Local.GetText(0, "_#3818", "Histogramme de charge de cette machine") + "…";

                    // Range grouping correction is offered only when entry is per resource (strict
                    // or not).
                    if (_oPlanning.ModeSaisie == eModeSaisie.OrdoRessource | _oPlanning.ModeSaisie == eModeSaisie.OrdoRessourceStrict)
                    {
                        pop_Projection_RegroupementDesGammes.Visible = true;
                        pop_Projection_RegroupementDesGammes.Text = _oBag.Local.GetText(0, "_#3599", "Correction des incohérences de gamme…");
                        pop_Projection_RegroupementDesGammes.Tag = oRow.COD_RESSOURCE;
                    }
                }
                else
                {
                    pop_Projection_Ressource.Text = _oBag.Local.GetText(0, "_#3819", "Détail de la fiche ressource") + "…";
                    pop_Projection_Ressource.Tag = oRow.COD_RESSOURCE;
                    pop_Projection_Calendrier.Text = _oBag.Local.GetText(0, "_#3798", "Calendrier de cette ressource") + "…";
                    pop_Projection_Calendrier.Tag = oRow.COD_CALENDRIER;
                    pop_Projection_Planifier.Text = _oBag.Local.GetText(0, "_#3809", "Planifier cette ressource depuis une liste") + "…";
                    pop_Projection_Localiser.Text = _oBag.Local.GetText(0, "_#3810", "Localiser sur cette ressource") + "…";
                    pop_Projection_ListesParam.Text = _oBag.Local.GetText(0, "_#3820", "Listes paramétrables valides pour cette ressource") + "…";
                    pop_Projection_Rechercher.Text = _oBag.Local.GetText(0, "_#3811", "Rechercher sur cette ressource") + "…";
                    pop_Projection_Charge.Text = _oBag.Local.GetText(0, "_#3821", "Histogramme de charge de cette ressource") + "…";

                    // Outside scheduling, the same correction also requires a mixed planning.
                    if ((_oPlanning.ModeSaisie == eModeSaisie.OrdoRessource | _oPlanning.ModeSaisie == eModeSaisie.OrdoRessourceStrict))
                    {

                        // pour l'instant uniquement en DP5, en attendant que cela
                        // devienne intéressant en DP3
                        if (_oPlanning.Type_Planning == eTypePlanning.eMixte)
                        {
                            pop_Projection_RegroupementDesGammes.Visible = true;
                            pop_Projection_RegroupementDesGammes.Text = _oBag.Local.GetText(0, "_#3599", "Correction des incohérences de gamme…");
                            pop_Projection_RegroupementDesGammes.Tag = oRow.COD_RESSOURCE;

                        }
                    }
                }

                // Fills the parametrable-list submenu with lists that cover this resource, sorted
                // by how well they cover its group.
                MenusPopup_Projection_Configurer_ListesParam(oCurrentZone, oRow.COD_GROUPE_RESSOURCE, oRow.COD_RESSOURCE);
                // Set after everything else, so the Planifier entry is hidden in read-only
                // Consultation mode whatever the planning type.
                pop_Projection_Planifier.Visible = (_oPlanning.ModeSaisie != eModeSaisie.Consultation);
                // en mode poste : pas de "Planification avec liste"
                // la liste proposée reste la DP3
                // si on en veut une en DP5, il faut commencer en DP5
            }
        }
        else if (oCurrentZone.TypeDonnee == "GROUPE_RESSOURCE" & oCurrentZone.NumDonnee == 1)
        {
            // Here _GroupNameCurr is updated only when the marker is present. The group record
            // itself is looked up with column 0 of the record, read through string_DataField.
            if (((dynamic)_GroupCurr.get_DataField(0)).EndsWith(" [*]"))
                _GroupNameCurr = ((dynamic)_GroupCurr.get_DataField(0)).Replace(" [*]", "");
            claAppGestionGroupeRessource oGroup = null;
            dsGroupeRessource0.GROUPE_RESSOURCERow oRow = null;
            if (claAppGestionGroupeRessource.Factory(_oPlanning, string_DataField(_GroupCurr.DataRecord(), 0), ref oGroup, false))
                oRow = oGroup.Enregistrement;
            if (oRow != null)
            {
                // Group rows hide Deplace_Selection and show no resource, calendar or planning
                // entries, because there is no single resource record.
                pop_Diagramme_Deplace_Selection.Visible = false;

                // pas de fiche de ressource

                pop_Projection_ListesParam.Visible = true;

                pop_Projection_Rechercher.Visible = true;
                pop_Projection_sep_Recherche.Visible = true;

                // The load entry follows the same Service rule as resources, but its separator
                // stays hidden for groups.
                pop_Projection_Charge.Visible = (_oPlanning.Type_Planning != eTypePlanning.Service);
                pop_Projection_sep_Charge.Visible = false;

                string sLabelGroupe = _oAppDonnee.GetLabel_ByCleDonnee(oCurrentZone.Key);

                // The wording is "section" for scheduling plannings and "groupement" otherwise.
                if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                {
                    pop_Projection_Localiser.Text = _oBag.Local.GetText(0, "_#3812", "Localiser sur cette section") + "…";
                    pop_Projection_ListesParam.Text = _oBag.Local.GetText(0, "_#3822", "Listes paramétrables valides pour cette section") + "…";
                    pop_Projection_Rechercher.Text = _oBag.Local.GetText(0, "_#3813", "Rechercher sur cette section") + "…";
                    pop_Projection_Charge.Text = _oBag.Local.GetText(0, "_#3823", "Histogramme de charge de cette section") + "…";
                }
                else
                {
                    pop_Projection_Localiser.Text = _oBag.Local.GetText(0, "_#3814", "Localiser sur ce groupement") + "…";
                    pop_Projection_ListesParam.Text = _oBag.Local.GetText(0, "_#3824", "Listes paramétrables valides pour ce groupement") + "…";
                    pop_Projection_Rechercher.Text = _oBag.Local.GetText(0, "_#3815", "Rechercher sur ce groupement") + "…";
                    pop_Projection_Charge.Text = _oBag.Local.GetText(0, "_#3825", "Histogramme de charge de ce groupement") + "…";
                }

                // Called without a resource code, so only lists that cover every resource of the
                // group are offered.
                MenusPopup_Projection_Configurer_ListesParam(oCurrentZone, oRow.COD_GROUPE_RESSOURCE);
            }
        }
        else
        {
            // Generic branch for any other data type, or for resources and groups below the first
            // level. The cast requires column 0 to hold a string.
            string sCodeValeur = (string)_GroupCurr.get_DataField(0);
            string sLabelGroupe = _oAppDonnee.GetLabel_ByCleDonnee(oCurrentZone.Key);

            // An empty value or "#" shows nothing, since there is no concrete record to open or
            // search.
            if (sCodeValeur.Length > 0 && sCodeValeur != "#")
            {
                // The %1 and %2 placeholders receive the zone's label and the code value. This
                // text is set for every type, but pop_Projection_Autre becomes visible only in the
                // ENTITE, ELEMENT_TECHNIQUE, OPERATION and UNITE_OEUVRE cases.
                pop_Projection_Autre.Text = _oBag.Local.GetText(0, "_#2238", "Fiche %1 '%2'", _oAppDonnee.GetLabel_ByCleDonnee(oCurrentZone.Key), sCodeValeur);
                // RESSOURCE, ENTITE, ELEMENT_TECHNIQUE, OPERATION, UNITE_OEUVRE
                {
                    pop_Projection_Rechercher.Visible = true;
                    pop_Projection_Rechercher.Text = _oBag.Local.GetText(0, "_#2777", "Rechercher sur %1 '%2'", sLabelGroupe, sCodeValeur) + " …";
                }

                // Data types not listed here keep only the search entry set up just above.
                switch (oCurrentZone.TypeDonnee)
                {
                    // A resource at a deeper level gets the detail, search and load entries. The
                    // detail entry's Tag holds the raw code, not a loaded record.
                    case "RESSOURCE":
                        {
                            pop_Projection_Ressource.Visible = true;
                            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                            {
                                pop_Projection_Ressource.Text = _oBag.Local.GetText(0, "_#3826", "Détail de la fiche machine") + "…";
                                pop_Projection_Ressource.Tag = sCodeValeur;
                                pop_Projection_Rechercher.Text = _oBag.Local.GetText(0, "_#3808", "Rechercher sur cette machine") + "…";
                                pop_Projection_sep_Recherche.Visible = true;

                                pop_Projection_Charge.Visible = true;
                                pop_Projection_Charge.Text = _oBag.Local.GetText(0, "_#3818", "Histogramme de charge de cette machine") + "…";
                            }
                            else
                            {
                                pop_Projection_Ressource.Text = _oBag.Local.GetText(0, "_#3819", "Détail de la fiche ressource") + "…";
                                pop_Projection_Ressource.Tag = sCodeValeur;
                                pop_Projection_Rechercher.Text = _oBag.Local.GetText(0, "_#3811", "Rechercher sur cette ressource") + "…";
                                pop_Projection_sep_Recherche.Visible = true;

                                pop_Projection_Charge.Visible = true;
                                pop_Projection_Charge.Text = _oBag.Local.GetText(0, "_#3821", "Histogramme de charge de cette ressource") + "…";
                            }
                            break;
                        }

                    case "ENTITE":
                        {
                            pop_Projection_Autre.Visible = true;
                            // The Tag holds the entity found from the zone and the code, ready for
                            // the handler of pop_Projection_Autre.
                            pop_Projection_Autre.Tag = _oAppDonnee.GetEntite_ByZone(oCurrentZone, (string)_GroupCurr.get_DataField(0));
                            break;
                        }

                    case "ELEMENT_TECHNIQUE":
                        {
                            pop_Projection_Autre.Visible = true;
                            pop_Projection_Autre.Tag = _oAppDonnee.GetElementTechnique_ByZone(oCurrentZone, (string)_GroupCurr.get_DataField(0));
                            break;
                        }

                    case "OPERATION":
                        {
                            pop_Projection_Autre.Visible = true;
                            // Operations and work units show the entry with no Tag object.
                            pop_Projection_Autre.Tag = null;
                            break;
                        }

                    case "UNITE_OEUVRE":
                        {
                            pop_Projection_Autre.Visible = true;
                            pop_Projection_Autre.Tag = null;
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the parametrable-list submenu for a resource group and an optional resource. Lists
    /// that name no resource go to oList_General. A list that names resources is ranked by whether
    /// it includes the current resource and whether it covers every resource of the group.
    /// </summary>
    private void MenusPopup_Projection_Configurer_ListesParam(claZoneDonnee p_ZoneProjection, string p_strCode_Groupe, string p_strCode_Ressource = "")
    {
        var oStream = new claXmlStream();
        claXMLListeParamTache oXMLConfig;
        var oList_FonctionelleOk = new List<KeyValuePair<string, string>>();
        var oList_TechniqueOk = new List<KeyValuePair<string, string>>();
        var oList_General = new List<KeyValuePair<string, string>>();
        var oDico_Ressources = new Dictionary<string, bool>();

        try
        {
            {
                // Detaches the click handler from the old items before they are dropped, so each
                // new item carries exactly one subscription. Any exception while doing this is
                // ignored.
                var withBlock = pop_Projection_ListesParam;
                foreach (ToolStripItem oItem_In_Menu in withBlock.DropDownItems)
                    oItem_In_Menu.Click -= MenusPopup_Projection_ListesParam_Click;
            }
        }
        catch
        {
        }

        pop_Projection_ListesParam.DropDownItems.Clear();

        // Builds a DataTable filter such as COD_GROUPE_RESSOURCE = 'G1', with the code passed
        // through SqlTools.PrepareString.
        string strClause_Ressource = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(p_strCode_Groupe, true);

        // On initialise le dictionnaire avec toutes les machines du groupe
        foreach (dsRessource0.RESSOURCERow rowRessource_Courant in _oPlanning.dsRessource.RESSOURCE.Select(strClause_Ressource, "", DataViewRowState.CurrentRows))
            oDico_Ressources.Add(rowRessource_Courant.COD_RESSOURCE, false);

        // Au départ, on veut afficher toutes les listes valides pour LA machine actuelle.
        // On met à jour le dico pour les retirer de la liste les machines qui ne sont pas valides
        foreach (dsListeParametrable.LISTE_PARAMETRABLERow rowCourante_ListeParametrable in _oPlanning.Utilisateur_Courant.GetListeListeParamAutorisees())
        {
            // Each authorised list stores its configuration serialised in SERIALIZE, which is
            // deserialised through an object reference and cast back.
            oXMLConfig = new claXMLListeParamTache();

            {
                object argo = oXMLConfig;
                oStream.Deserialiser(rowCourante_ListeParametrable.SERIALIZE, ref argo);
                oXMLConfig = (claXMLListeParamTache)argo;
            }

            // A list with no resource restriction is valid everywhere and goes to the general
            // group.
            if (oXMLConfig.Liste_Ressources.Count == 0)
            {
                oList_General.Add(new KeyValuePair<string, string>(rowCourante_ListeParametrable.ID_LISTE_PARAMETRABLE.ToString(), rowCourante_ListeParametrable.LIB_LISTE_PARAMETRABLE));
                continue;
            }

            // The coverage flags are reset for each list, because the same dictionary is reused
            // across lists.
            bool hasRessourceMachine = false;
            foreach (var key in oDico_Ressources.Keys.ToList())
                oDico_Ressources[key] = false;

            foreach (string strCode_Ressource in oXMLConfig.Liste_Ressources)
            {
                if (strCode_Ressource == p_strCode_Ressource)
                    hasRessourceMachine = true;

                // Resources named by the list but outside the group are ignored for coverage.
                if (oDico_Ressources.ContainsKey(strCode_Ressource))
                    oDico_Ressources[strCode_Ressource] = true;
            }

            // Dans les listes spéctifiques à des ressources, on trie dans fonctionel-technique pour proposer d'abord la fonctionnelle
            // Au sein de fonctionnelle, on veut afficher d'abord les fonctionnelles valides pour d'autres machines (afin de voir 'facilement' la substitution)
            string strMachineInvalide = (from x in oDico_Ressources
                                where x.Value == false
                                select x.Key).FirstOrDefault();

            // Worked example: the group holds M1, M2 and M3 and the current resource is M1. A list
            // naming M1, M2 and M3 is functional. A list naming only M1 is technical. A list
            // naming M2 and M3 is skipped because it lacks M1.
            if (string.IsNullOrEmpty(p_strCode_Ressource))
            {
                // On ne veut que les fonctionnelles lorsqu'aucune ressource n'est sélectionnée
                if (string.IsNullOrEmpty(strMachineInvalide))
                    oList_FonctionelleOk.Add(new KeyValuePair<string, string>(rowCourante_ListeParametrable.ID_LISTE_PARAMETRABLE.ToString(), rowCourante_ListeParametrable.LIB_LISTE_PARAMETRABLE));
            }
            else
            {
                // Lists that do not name the current resource are dropped.
                if (hasRessourceMachine)
                {
                    if (string.IsNullOrEmpty(strMachineInvalide))
                        oList_FonctionelleOk.Add(new KeyValuePair<string, string>(rowCourante_ListeParametrable.ID_LISTE_PARAMETRABLE.ToString(), rowCourante_ListeParametrable.LIB_LISTE_PARAMETRABLE));
                    else
                        oList_TechniqueOk.Add(new KeyValuePair<string, string>(rowCourante_ListeParametrable.ID_LISTE_PARAMETRABLE.ToString(), rowCourante_ListeParametrable.LIB_LISTE_PARAMETRABLE));
                }
            }
        }

        // Aucune liste paramétrable...
        if (oList_TechniqueOk.Count == 0 && oList_FonctionelleOk.Count == 0 && oList_General.Count == 0)
        {
            // With nothing to offer, the entry is disabled. Its dropdown is already empty from the
            // Clear above.
            pop_Projection_ListesParam.Enabled = false;
        }
        else
        {
            pop_Projection_ListesParam.Enabled = true;

            // Comme les listes ne sont plus proposées au niveau du menu mais directement au niveau du gantt
            // A la reconnexion, on met à jour le menu
            MenusPopup_Projection_Configurer_ListesParam_Serie(oList_TechniqueOk);

            // A separator follows the technical block only if something comes after it. For
            // example, technical and general lists with no functional ones give a single separator
            // between them.
            if (oList_TechniqueOk.Count > 0 && (oList_FonctionelleOk.Count > 0 | oList_General.Count > 0))
                pop_Projection_ListesParam.DropDownItems.Add(new ToolStripSeparator());

            MenusPopup_Projection_Configurer_ListesParam_Serie(oList_FonctionelleOk);

            if (oList_FonctionelleOk.Count > 0 && oList_General.Count > 0)
                pop_Projection_ListesParam.DropDownItems.Add(new ToolStripSeparator());

            MenusPopup_Projection_Configurer_ListesParam_Serie(oList_General);
        }
    }

    /// <summary>
    /// Adds one menu item per list. The item Name holds the list ID as text, and the click handler
    /// parses it back.
    /// </summary>
    private void MenusPopup_Projection_Configurer_ListesParam_Serie(List<KeyValuePair<string, string>> p_liste)
    {
        ToolStripMenuItem oItem_Liste;
        foreach (var kvp in p_liste)
        {
            oItem_Liste = new ToolStripMenuItem();
            oItem_Liste.Name = kvp.Key;
            oItem_Liste.Text = kvp.Value;
            oItem_Liste.Image = Images.liste_parametrable_acces_16;
            oItem_Liste.Click += MenusPopup_Projection_ListesParam_Click;
            pop_Projection_ListesParam.DropDownItems.Add(oItem_Liste);
        }
    }

    /// <summary>
    /// Converts the clicked item's Name (the list ID) back to an integer and asks the main form to
    /// show that list's tasks.
    /// </summary>
    private void MenusPopup_Projection_ListesParam_Click(object sender, EventArgs e)
    {
        var oClickedItem = (ToolStripMenuItem)sender;
        // double.Parse then rounding turns a name such as "42" into 42. A Name that is not numeric
        // would make Parse throw.
        int intLID = (int)Math.Round(double.Parse(oClickedItem.Name));

        _frmMain.Lister_Taches(intLID);
    }

    /// <summary>
    /// Sets up the time-scale popup: whether editing and scheduling start/end entries are allowed,
    /// and a check mark on the active scale.
    /// </summary>
    private void MenusPopup_Echelle_Configurer()
    {
        // on n'a pas accès à l'édition du calendrier et du planning ordonnancement...
        if (_oPlanning.Type_Planning != eTypePlanning.Service)
        {
            // soit NOGO, soit reporting
            if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
            {
                // In Consultation mode these entries stay visible but greyed out.
                pop_Echelle_Editer.Enabled = false;
                pop_Echelle_DebutOrdo.Enabled = false;
                pop_Echelle_FinOrdo.Enabled = false;
            }
            else
            {
                pop_Echelle_Editer.Enabled = true;
                pop_Echelle_DebutOrdo.Enabled = true;
                pop_Echelle_FinOrdo.Enabled = true;
            }
        }
        else
        { // en reporting on ne permet jamais d'avoir accès à l'édition
            pop_Echelle_Editer.Visible = false;
            pop_Echelle_DebutOrdo.Visible = false;
            pop_Echelle_FinOrdo.Visible = false;
            pop_Echelle_sep_FinOrdo.Visible = false;
            pop_Echelle_AllerDebutPlanif.Visible = false;
            pop_Echelle_AllerFinPlanif.Visible = false;
        }

        // This block runs after the Service branch and sets the visibility of the scheduling
        // start/end entries. In a Service planning, an active scheduling makes them visible again.
        if (!_oPlanning.OrdonnancementActif())
        {
            pop_Echelle_DebutOrdo.Visible = false;
            pop_Echelle_FinOrdo.Visible = false;
            pop_Echelle_sep_FinOrdo.Visible = false;
        }
        else
        {
            pop_Echelle_DebutOrdo.Visible = true;
            pop_Echelle_FinOrdo.Visible = true;
            pop_Echelle_sep_FinOrdo.Visible = true;
        }

        // Only one scale item is checked. A Num_Echelle_Temps outside 1 to 5 leaves all five
        // unchecked.
        pop_Echelle_1.Checked = false;
        pop_Echelle_2.Checked = false;
        pop_Echelle_3.Checked = false;
        pop_Echelle_4.Checked = false;
        pop_Echelle_5.Checked = false;
        switch (_oFormStatus.Num_Echelle_Temps)
        {
            case 1:
                {
                    pop_Echelle_1.Checked = true;
                    break;
                }

            case 2:
                {
                    pop_Echelle_2.Checked = true;
                    break;
                }

            case 3:
                {
                    pop_Echelle_3.Checked = true;
                    break;
                }

            case 4:
                {
                    pop_Echelle_4.Checked = true;
                    break;
                }

            case 5:
                {
                    pop_Echelle_5.Checked = true;
                    break;
                }
        }
    }

    /// <summary>
    /// Removes every incoming link of the single selected task, recorded as one undo history group.
    /// It then refreshes the links of that task and of its predecessors, and redraws the related
    /// views.
    /// </summary>
    private void f_Supprime_Liens_Entrants()
    {
        claAppGestionTache oTache = null;
        claAppGestionTache oTacheAntecedente = null;
        List<claAppGestionTache> oColTacheModif = new();
        var oSelectedList = GetListeTacheSelectionnee();

        // With more than one task selected nothing happens. With none selected, an empty history
        // group is still opened and validated.
        if (oSelectedList.Count > 1)
            return;

        // Opens the history group that every link deletion below joins, closed by Valider_Groupe.
        _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#4007", "Suppression de liens"));

        foreach (var intLID_Tache in oSelectedList)
        {
            if (claAppGestionTache.Factory(_oPlanning, intLID_Tache, ref oTache))
            {
                // On supprime tout les liens entrants de la tâche (simples et multiples)
                var oColLienToDelete = new List<claAppGestionLien>();

                foreach (claAppGestionLien oLien in oTache.LiensEntrants(false))
                {
                    // Only links with EstCharger set are deleted.
                    if (oLien.EstCharger)
                    {
                        // A modification entry is added for each deleted link, so a task losing
                        // several links is listed several times.
                        _oPlanning.ColModifTache.Add(new claModifTache((int)intLID_Tache));

                        var oHistoriqueLien = new claAppHistorique();
                        // The history entry is built from the link's record before Supprimer is
                        // called.
                        oHistoriqueLien.Initialiser(eTypeActionModification.Supprimer, eTypeElementModification.Lien, oLien.Enregistrement);

                        if (claAppGestionTache.Factory(_oPlanning, oLien.Identifiant_Source, ref oTacheAntecedente))
                        {
                            // Each link's source task is kept so its outgoing links can be
                            // refreshed later. A predecessor linked several times is kept several
                            // times.
                            oColTacheModif.Add(oTacheAntecedente);
                        }

                        oLien.Supprimer();
                        oColLienToDelete.Add(oLien);
                        _oPlanning.Historique.Ajouter_Element(oHistoriqueLien);
                    }
                }

                // Validation and saving run in a second pass, after every incoming link has been
                // marked and logged. The id written back through the reference is not used.
                foreach (var oLienToDelete in oColLienToDelete)
                {
                    int intFakeId = -1;
                    oLienToDelete.Valider(ref intFakeId);
                    oLienToDelete.Enregistrer();
                }

                oColLienToDelete.Clear();

                // on recrée les liens sur les contraintes multiples orphelines
                oTache.Actualise_LiensEntrants();
            }
        }

        // on supprime les liens sur les contraintes multiples orphelines
        // -> pas la bonne méthode. Suffit de supprimer tous les liens sortants
        // sur les tâches antécédentes? Bizarre... mais nécessaire
        // A voir plus en détail... Bizarre qu'on n'ait pas à faire la même
        // chose à la création et suppression des demandes d'appros üblatives
        foreach (var oTacheModif in oColTacheModif)
        {
            oTacheAntecedente = oTacheModif;
            oTacheAntecedente.Actualise_LiensSortants();
        }

        // Closes the history group, so the deletions are recorded as one modification.
        _oPlanning.Historique.Valider_Groupe();

        // Updates the main window's modified tasks and its quick menu, then shows the current
        // node's connected links again.
        _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true);
        _frmMain.Configuration_Menu_Rapide();

        Liens_Afficher_Connexes_Tache(_NodeCurr);
    }

}
