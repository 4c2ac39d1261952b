/*
 * Builds the Gantt form's projection (group-row) context menu from the zone at the current
 * grouping level, and fills its submenu of parameterised lists. MenusPopup_Projection_Configurer
 * first hides every projection item, then branches on the zone's data type. A level-1 resource is
 * looked up through claAppGestionRessource and a level-1 resource group through
 * claAppGestionGroupeRessource; any other zone gets generic record and search items keyed by the
 * group's first data field. Both level-1 branches end by calling
 * MenusPopup_Projection_Configurer_ListesParam, which rebuilds the ListesParam dropdown from the
 * lists the current user may use and sorts them into three series. Both methods share form state:
 * they read _GroupCurr, _oPlanning and _oBag, and the first also writes _GroupNameCurr.
 */
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Visibility, labels and Tags come only from the current projection zone, _GroupCurr, and
        /// the Type_Planning and ModeSaisie of _oPlanning, so calling this twice for the same group
        /// gives the same menu.
        /// </summary>
        private void MenusPopup_Projection_Configurer()
        {
            claZoneDonnee _lZoneProjection;
            dsRessource0.RESSOURCERow _lRessource = default;
            dsGroupeRessource0.GROUPE_RESSOURCERow _lGroupeRessource = default;

            // Every projection item starts hidden so nothing carries over from the previously
            // clicked group; only a branch that finds a valid record or code turns items back on.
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
            // With no zone at the current level the method returns here and every projection item
            // stays hidden.
            _lZoneProjection = Xgantt_Get_ZoneProjection_LevelCurr();
            if (_lZoneProjection is null)
            {
                return;
            }

            pop_Projection_Planifier.Visible = false;

            // TypeDonnee is compared case-insensitively (the last argument is true). NumDonnee
            // must be 1 for this record-backed branch; a RESSOURCE zone at any other level falls
            // through to the generic branch at the end.
            if (Operators.CompareString(_lZoneProjection.TypeDonnee, "RESSOURCE", true) == 0 && _lZoneProjection.NumDonnee == 1)
            {
                // The group label may end with the marker " [*]", which is removed so that only
                // the resource code is passed to the factory. EndsWith and Replace are invoked
                // late-bound through CallByName, so the data field must hold a string at run time.
                // Example: "PRESSE01 [*]" becomes "PRESSE01". Replace removes every occurrence of
                // the marker, not only the last one.
                if (Conversions.ToBoolean(Interaction.CallByName(_GroupCurr.get_DataField(0), "EndsWith", CallType.Method, " [*]")))
                {
                    _GroupNameCurr = Conversions.ToString(Interaction.CallByName(_GroupCurr.get_DataField(0), "Replace", CallType.Method, " [*]", ""));
                }
                else
                {
                    _GroupNameCurr = Conversions.ToString(_GroupCurr.get_DataField(0));
                }

                claAppGestionRessource _lAppRessource = null;
                // The factory fills _lAppRessource by reference. When it returns false,
                // _lRessource stays null and none of the resource items below are shown.
                if (claAppGestionRessource.Factory(ref _oPlanning, _GroupNameCurr, ref _lAppRessource, false))
                {
                    // Enregistrement is cast to a RESSOURCE row, and the cast throws if the object
                    // holds any other type.
                    _lRessource = (dsRessource0.RESSOURCERow)_lAppRessource.Enregistrement;
                }

                if (_lRessource != null)
                {
                    pop_Diagramme_Deplace_Selection.Visible = true;
                    pop_Projection_Ressource.Visible = true;
                    pop_Projection_Calendrier.Visible = true;
                    pop_Projection_sep_Calendrier.Visible = true;
                    pop_Projection_Planifier.Visible = true;
                    pop_Projection_ListesParam.Visible = true;
                    pop_Projection_Rechercher.Visible = true;
                    pop_Projection_sep_Recherche.Visible = true;
                    // The load histogram and its separator are hidden only for Service plannings.
                    pop_Projection_Charge.Visible = !(_oPlanning.Type_Planning == eTypePlanning.Service);
                    pop_Projection_sep_Charge.Visible = !(_oPlanning.Type_Planning == eTypePlanning.Service);
                    // Only the wording depends on the planning type: eOrdonnancement uses
                    // "machine" texts and every other type uses "ressource" texts. The Ressource
                    // item's Tag holds COD_RESSOURCE and the Calendrier item's Tag holds
                    // COD_CALENDRIER. Each label comes from _oBag.Local.GetText with a key and a
                    // French text, and an ellipsis is appended.
                    switch (_oPlanning.Type_Planning)
                    {
                        case var typePlanning when typePlanning == eTypePlanning.eOrdonnancement:
                            {
                                pop_Projection_Ressource.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3816", "Modifier la fiche machine"), "…");
                                pop_Projection_Ressource.Tag = _lRessource.COD_RESSOURCE;
                                pop_Projection_Calendrier.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3797", "Calendrier de cette machine"), "…");
                                pop_Projection_Calendrier.Tag = _lRessource.COD_CALENDRIER;
                                pop_Projection_Planifier.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3802", "Planifier cette machine depuis une liste"), "…");
                                pop_Projection_Localiser.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3807", "Localiser sur cette machine"), "…");
                                pop_Projection_ListesParam.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3817", "Listes paramétrables valides pour cette machine"), "…");
                                pop_Projection_Rechercher.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3808", "Rechercher sur cette machine"), "…");
                                pop_Projection_Charge.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3818", "Histogramme de charge de cette machine"), "…");
                                // The gamme-correction item appears only in AVANCE or ENTITE_GAMME
                                // entry mode, and its Tag holds the resource code.
                                if ((_oPlanning.ModeSaisie == eModeSaisie.AVANCE || _oPlanning.ModeSaisie == eModeSaisie.ENTITE_GAMME))
                                {
                                    pop_Projection_RegroupementDesGammes.Visible = true;
                                    pop_Projection_RegroupementDesGammes.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3599", "Correction des incohérences de gamme…");
                                    pop_Projection_RegroupementDesGammes.Tag = _lRessource.COD_RESSOURCE;
                                }

                                break;
                            }

                        default:
                            {
                                pop_Projection_Ressource.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3819", "Détail de la fiche ressource"), "…");
                                pop_Projection_Ressource.Tag = _lRessource.COD_RESSOURCE;
                                pop_Projection_Calendrier.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3798", "Calendrier de cette ressource"), "…");
                                pop_Projection_Calendrier.Tag = _lRessource.COD_CALENDRIER;
                                pop_Projection_Planifier.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3809", "Planifier cette ressource depuis une liste"), "…");
                                pop_Projection_Localiser.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3810", "Localiser sur cette ressource"), "…");
                                pop_Projection_ListesParam.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3820", "Listes paramétrables valides pour cette ressource"), "…");
                                pop_Projection_Rechercher.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3811", "Rechercher sur cette ressource"), "…");
                                pop_Projection_Charge.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3821", "Histogramme de charge de cette ressource"), "…");
                                if ((_oPlanning.ModeSaisie == eModeSaisie.AVANCE || _oPlanning.ModeSaisie == eModeSaisie.ENTITE_GAMME) && _oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                                {
                                    pop_Projection_RegroupementDesGammes.Visible = true;
                                    pop_Projection_RegroupementDesGammes.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3599", "Correction des incohérences de gamme…");
                                    pop_Projection_RegroupementDesGammes.Tag = _lRessource.COD_RESSOURCE;
                                }

                                break;
                            }
                    }

                    // Rebuilds the list submenu for this resource. The resource's group is passed
                    // too, so that the lists can be compared against all of the resource's
                    // siblings.
                    MenusPopup_Projection_Configurer_ListesParam(_lZoneProjection, _lRessource.COD_GROUPE_RESSOURCE, _lRessource.COD_RESSOURCE);
                    // This runs after the switch and overrides the earlier true, so the Planifier
                    // item stays hidden in DIRECT entry mode.
                    pop_Projection_Planifier.Visible = !(_oPlanning.ModeSaisie == eModeSaisie.DIRECT);
                }
            }
            else if (Operators.CompareString(_lZoneProjection.TypeDonnee, "GROUPE_RESSOURCE", true) == 0 && _lZoneProjection.NumDonnee == 1)
            {
                // _GroupNameCurr is written only when the " [*]" marker is present.
                if (Conversions.ToBoolean(Interaction.CallByName(_GroupCurr.get_DataField(0), "EndsWith", CallType.Method, " [*]")))
                {
                    _GroupNameCurr = Conversions.ToString(Interaction.CallByName(_GroupCurr.get_DataField(0), "Replace", CallType.Method, " [*]", ""));
                }

                claAppGestionGroupeRessource _lAppGroupeRessource = null;
                // The group code for the factory is read from the first field of
                // _GroupCurr.DataRecord(), not from _GroupNameCurr.
                if (claAppGestionGroupeRessource.Factory(ref _oPlanning, Conversions.ToString(_GroupCurr.DataRecord().get_DataField(0)), ref _lAppGroupeRessource, false))
                {
                    _lGroupeRessource = (dsGroupeRessource0.GROUPE_RESSOURCERow)_lAppGroupeRessource.Enregistrement;
                }

                if (_lGroupeRessource != null)
                {
                    // Group rows hide the move-selection item and show no resource, calendar or
                    // Planifier items. Only the list, search and load entries appear, and the load
                    // separator stays hidden.
                    pop_Diagramme_Deplace_Selection.Visible = false;
                    pop_Projection_ListesParam.Visible = true;
                    pop_Projection_Rechercher.Visible = true;
                    pop_Projection_sep_Recherche.Visible = true;
                    pop_Projection_Charge.Visible = !(_oPlanning.Type_Planning == eTypePlanning.Service);
                    pop_Projection_sep_Charge.Visible = false;
                    // eOrdonnancement plannings use "section" wording and all other types use
                    // "groupement" wording.
                    switch (_oPlanning.Type_Planning)
                    {
                        case var typePlanning when typePlanning == eTypePlanning.eOrdonnancement:
                            {
                                pop_Projection_Localiser.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3812", "Localiser sur cette section"), "…");
                                pop_Projection_ListesParam.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3822", "Listes paramétrables valides pour cette section"), "…");
                                pop_Projection_Rechercher.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3813", "Rechercher sur cette section"), "…");
                                pop_Projection_Charge.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3823", "Histogramme de charge de cette section"), "…");
                                break;
                            }

                        default:
                            {
                                pop_Projection_Localiser.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3814", "Localiser sur ce groupement"), "…");
                                pop_Projection_ListesParam.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3824", "Listes paramétrables valides pour ce groupement"), "…");
                                pop_Projection_Rechercher.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3815", "Rechercher sur ce groupement"), "…");
                                pop_Projection_Charge.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3825", "Histogramme de charge de ce groupement"), "…");
                                break;
                            }
                    }

                    // An empty resource code makes MenusPopup_Projection_Configurer_ListesParam
                    // judge lists at group level, keeping only those that cover the whole group.
                    MenusPopup_Projection_Configurer_ListesParam(_lZoneProjection, _lGroupeRessource.COD_GROUPE_RESSOURCE, "");
                }
            }
            else
            {
                // Reached for every other data type, and also for RESSOURCE or GROUPE_RESSOURCE
                // zones at a level other than 1. The group's first data field is taken as the
                // record code, and the zone label comes from _oAppDonnee.
                var code = Conversions.ToString(_GroupCurr.get_DataField(0));
                var text = _oAppDonnee.GetLabel_ByCleDonnee(_lZoneProjection.Key);
                // An empty code, or "#" (compared case-insensitively), leaves every item hidden.
                if (code.Length > 0 && Operators.CompareString(code, "#", true) != 0)
                {
                    // The %1 and %2 placeholders receive the zone label and the code. The Autre
                    // item becomes visible only for the ENTITE, ELEMENT_TECHNIQUE, OPERATION and
                    // UNITE_OEUVRE cases below.
                    pop_Projection_Autre.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2238", "Fiche %1 '%2'", _oAppDonnee.GetLabel_ByCleDonnee(_lZoneProjection.Key), code);
                    pop_Projection_Rechercher.Visible = true;
                    pop_Projection_Rechercher.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2777", "Rechercher sur %1 '%2'", text, code), " …");
                    // Types not listed here, GROUPE_RESSOURCE included, keep only the generic
                    // search item visible.
                    switch (_lZoneProjection.TypeDonnee)
                    {
                        // A resource outside level 1 is not looked up through the factory. Its Tag
                        // holds the raw code, and the generic search text set above is replaced
                        // with the machine or resource wording.
                        case var typeDonnee when Operators.CompareString(typeDonnee, "RESSOURCE", true) == 0:
                            {
                                pop_Projection_Ressource.Visible = true;
                                switch (_oPlanning.Type_Planning)
                                {
                                    case var typePlanning when typePlanning == eTypePlanning.eOrdonnancement:
                                        {
                                            pop_Projection_Ressource.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3826", "Détail de la fiche machine"), "…");
                                            pop_Projection_Ressource.Tag = code;
                                            pop_Projection_Rechercher.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3808", "Rechercher sur cette machine"), "…");
                                            pop_Projection_sep_Recherche.Visible = true;
                                            pop_Projection_Charge.Visible = true;
                                            pop_Projection_Charge.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3818", "Histogramme de charge de cette machine"), "…");
                                            break;
                                        }

                                    default:
                                        {
                                            pop_Projection_Ressource.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3819", "Détail de la fiche ressource"), "…");
                                            pop_Projection_Ressource.Tag = code;
                                            pop_Projection_Rechercher.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3811", "Rechercher sur cette ressource"), "…");
                                            pop_Projection_sep_Recherche.Visible = true;
                                            pop_Projection_Charge.Visible = true;
                                            pop_Projection_Charge.Text = string.Concat(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3821", "Histogramme de charge de cette ressource"), "…");
                                            break;
                                        }
                                }

                                break;
                            }

                        case var typeDonnee when Operators.CompareString(typeDonnee, "ENTITE", true) == 0:
                            {
                                pop_Projection_Autre.Visible = true;
                                // The Tag receives what GetEntite_ByZone returns for this zone and
                                // code. The zone is passed by reference, so the call may replace
                                // the local _lZoneProjection.
                                pop_Projection_Autre.Tag = _oAppDonnee.GetEntite_ByZone(ref _lZoneProjection, Conversions.ToString(_GroupCurr.get_DataField(0)));
                                break;
                            }

                        case var typeDonnee when Operators.CompareString(typeDonnee, "ELEMENT_TECHNIQUE", true) == 0:
                            {
                                pop_Projection_Autre.Visible = true;
                                pop_Projection_Autre.Tag = _oAppDonnee.GetElementTechnique_ByZone(ref _lZoneProjection, Conversions.ToString(_GroupCurr.get_DataField(0)));
                                break;
                            }

                        case var typeDonnee when Operators.CompareString(typeDonnee, "OPERATION", true) == 0:
                            {
                                pop_Projection_Autre.Visible = true;
                                // OPERATION and UNITE_OEUVRE rows show the record item with a null
                                // Tag.
                                pop_Projection_Autre.Tag = null;
                                break;
                            }

                        case var typeDonnee when Operators.CompareString(typeDonnee, "UNITE_OEUVRE", true) == 0:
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
        /// Rebuilds the ListesParam dropdown for one resource group and, optionally, one resource
        /// in it. Each list the user is authorised for goes into one of three series. _lstLPxA
        /// holds lists with no resource restriction. _lstLPTA holds lists that name every resource
        /// of the group. _lstLPHA holds lists that name the given resource but not all of its
        /// siblings. Lists that fit none of these are left out.
        /// </summary>
        private void MenusPopup_Projection_Configurer_ListesParam(claZoneDonnee p_ZoneProjection, string p_strCode_Groupe, string p_strCode_Ressource)
        {
            // A single XML stream object is reused to deserialise every list.
            var _xmlstream = new CalreVo.Kernel.claXmlStream();
            claXMLListeParamTache _lListeParam;
            var _lstLPHA = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, string>>();
            var _lstLPTA = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, string>>();
            var _lstLPxA = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, string>>();
            dsRessource0.RESSOURCERow _lRessource;
            dsRessource0.RESSOURCERow[] _lstMachines;
            var _dicRessources = new global::System.Collections.Generic.Dictionary<string, bool>();
            string _strRequest;
            bool _HA;
            string _strRessourceInheritedFrom;
            try
            {
                // The click handler is detached from each old item before Clear, so removed items
                // no longer reference this form's handler. Any exception during detaching is
                // swallowed, so the rebuild always continues.
                foreach (var _lGLP in ((System.Windows.Forms.ToolStripDropDownItem)pop_Projection_ListesParam).DropDownItems)
                    ((System.Windows.Forms.ToolStripItem)_lGLP).Click -= MenusPopup_Projection_ListesParam_Click;
            }
            catch (System.Exception)
            {
            }

            ((System.Windows.Forms.ToolStripDropDownItem)pop_Projection_ListesParam).DropDownItems.Clear();
            // Builds a DataTable filter of the form "<group column> = <code>", with PrepareString
            // formatting the group code as the literal. Selecting with CurrentRows excludes
            // deleted rows, so the result is every current resource of the group.
            _strRequest = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(p_strCode_Groupe, true);
            _lstMachines = (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(_strRequest, "", System.Data.DataViewRowState.CurrentRows);
            foreach (dsRessource0.RESSOURCERow _lRessource_loopVariable in _lstMachines)
            {
                _lRessource = _lRessource_loopVariable;
                // The dictionary is keyed by resource code, and Add throws on a duplicate code.
                // Its bool value is reset and reused for each list to mark which group resources
                // that list names.
                _dicRessources.Add(_lRessource.COD_RESSOURCE, false);
            }

            dsListeParametrable.LISTE_PARAMETRABLERow[] _lstLPAutorisees;
            dsListeParametrable.LISTE_PARAMETRABLERow _lListeParametrableRow;
            // Each authorised row carries the serialised list definition plus the ID and label
            // used as the key and text of its menu entry.
            _lstLPAutorisees = _oPlanning.Utilisateur_Courant.GetListeListeParamAutorisees();
            foreach (dsListeParametrable.LISTE_PARAMETRABLERow _lListeParametrableRow_loopVariable in _lstLPAutorisees)
            {
                _lListeParametrableRow = _lListeParametrableRow_loopVariable;
                _lListeParam = new claXMLListeParamTache();
                object _objListeParam = _lListeParam;
                // Deserialiser takes an object by reference, hence the round trip through
                // _objListeParam and the cast back.
                _xmlstream.Deserialiser(_lListeParametrableRow.SERIALIZE, ref _objListeParam);
                _lListeParam = (claXMLListeParamTache)_objListeParam;
                // A list naming no resources applies everywhere and goes into the unrestricted
                // series.
                if (_lListeParam.Liste_Ressources.Count == 0)
                {
                    _lstLPxA.Add(new global::System.Collections.Generic.KeyValuePair<string, string>(Conversions.ToString(_lListeParametrableRow.ID_LISTE_PARAMETRABLE), _lListeParametrableRow.LIB_LISTE_PARAMETRABLE));
                }
                else
                {
                    _HA = false;
                    // The keys are copied with ToList, so the loop writes to the dictionary
                    // without enumerating its live key collection.
                    foreach (string _strRessource in _dicRessources.Keys.ToList())
                        _dicRessources[_strRessource] = false;
                    foreach (string _strRessource in _lListeParam.Liste_Ressources)
                    {
                        // _HA becomes true when the list names the target resource
                        // (case-insensitively). Codes that are not in the group are ignored when
                        // setting the flags.
                        if (Operators.CompareString(_strRessource, p_strCode_Ressource, true) == 0)
                            _HA = true;
                        if (_dicRessources.ContainsKey(_strRessource))
                            _dicRessources[_strRessource] = true;
                    }

                    // Returns a group resource the list does not name, or null when the list
                    // covers the whole group. Example with group {M1, M2}: list {M1} gives M2, and
                    // list {M1, M2, X9} gives null.
                    _strRessourceInheritedFrom = _dicRessources.Where(x => !x.Value).Select((x) => x.Key).FirstOrDefault();
                    // At group level, with no resource code, a list is kept only when it covers
                    // every resource of the group.
                    if (string.IsNullOrEmpty(p_strCode_Ressource))
                    {
                        if (string.IsNullOrEmpty(_strRessourceInheritedFrom))
                            _lstLPTA.Add(new global::System.Collections.Generic.KeyValuePair<string, string>(Conversions.ToString(_lListeParametrableRow.ID_LISTE_PARAMETRABLE), _lListeParametrableRow.LIB_LISTE_PARAMETRABLE));
                    }
                    else if (_HA)
                    {
                        // At resource level, a list naming the resource goes to _lstLPTA when it
                        // covers the group and to _lstLPHA otherwise; lists that do not name the
                        // resource are dropped. Example for resource M1 in {M1, M2}: {M1} goes to
                        // _lstLPHA, {M1, M2} goes to _lstLPTA, and {M2} appears nowhere.
                        if (string.IsNullOrEmpty(_strRessourceInheritedFrom))
                            _lstLPTA.Add(new global::System.Collections.Generic.KeyValuePair<string, string>(Conversions.ToString(_lListeParametrableRow.ID_LISTE_PARAMETRABLE), _lListeParametrableRow.LIB_LISTE_PARAMETRABLE));
                        else
                        {
                            _lstLPHA.Add(new global::System.Collections.Generic.KeyValuePair<string, string>(Conversions.ToString(_lListeParametrableRow.ID_LISTE_PARAMETRABLE), _lListeParametrableRow.LIB_LISTE_PARAMETRABLE));
                        }
                    }
                }
            }

            // With every series empty the submenu is disabled rather than hidden; its visibility
            // is decided by the caller.
            if (_lstLPHA.Count == 0 && _lstLPTA.Count == 0 && _lstLPxA.Count == 0)
                pop_Projection_ListesParam.Enabled = false;
            else
            {
                pop_Projection_ListesParam.Enabled = true;
                // The series are appended in a fixed order: _lstLPHA, then _lstLPTA, then
                // _lstLPxA.
                MenusPopup_Projection_Configurer_ListesParam_Serie(_lstLPHA);
                // Because | binds tighter than &&, this reads HA > 0 && (TA > 0 | xA > 0), so a
                // separator follows the HA series only when something comes after it.
                if (_lstLPHA.Count > 0 && _lstLPTA.Count > 0 | _lstLPxA.Count > 0)
                    ((System.Windows.Forms.ToolStripDropDownItem)pop_Projection_ListesParam).DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
                MenusPopup_Projection_Configurer_ListesParam_Serie(_lstLPTA);
                // The second separator is added only between non-empty TA and xA series. When TA
                // is empty but HA and xA are not, the single separator above already divides them.
                if (_lstLPTA.Count > 0 && _lstLPxA.Count > 0)
                    ((System.Windows.Forms.ToolStripDropDownItem)pop_Projection_ListesParam).DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
                MenusPopup_Projection_Configurer_ListesParam_Serie(_lstLPxA);
            }
        }
    }
}
