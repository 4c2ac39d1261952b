/*
 * Builds the Gantt chart's two-level layout: sections made from resource groups, with one
 * projection row per resource and an optional "[*]" row after it. It also fills the per-task node
 * arrays with state, alerts, colours and line labels. f_getListesProjections sorts and filters
 * groups and resources into row lists. The XGantt_Ajoute_* methods insert rows into the "Groupes"
 * and "Projections" tables and index them in w_tabGroupement and w_tabProjection. The per-task
 * code and label helpers share the parsed zone fields _donneeTri, _donneeGrp, _donneeProTri and
 * _donneePro with f_getListesProjections, which refreshes them on every call. The helpers build
 * them only when they are still null, so they keep whatever settings were last parsed.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NETRONIC.XGantt;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Fills the two caller-supplied lists: 4-slot section rows go to p_lstGroupements and
        /// 7-slot resource rows go to p_lstProjections. It returns false without adding anything
        /// unless the group sort zone contains "GROUPE_RESSOURCE" and the projection sort zone
        /// contains "RESSOURCE". Groups are sorted by the chosen zone and direction and filtered by
        /// the active restriction. Each group's resources are then sorted the same way and emitted
        /// in order, each optionally followed by its "[*]" row.
        /// </summary>
        private bool f_getListesProjections(List<object[]> p_lstGroupements, List<object[]> p_lstProjections)
        {
            // Récupérer la liste des tri et additionel de projections/groupement.
            claAppGestionGroupeRessource oAppGroupe;
            List<claAppGestionGroupeRessource> lstAppGroupe;
            claAppGestionRessource oAppRessource;
            List<claAppGestionRessource> lstAppressource;
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] lstIdxSectionVisibility = null;
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] lstIdxResourcesVisibility = null;
            if (claGlobalInfo.ModeTrace)
            {
                _oBag.AjouterTrace("Début de génération de la liste des projections", 0);
            }
            // The four parsed zones are stored in fields before the early return, so the per-task
            // helpers below see the current display settings even when this method returns false.
            _donneeTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
            _donneeProTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
            _donneeGrp = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
            _donneePro = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);

            if (!_donneeTri.Key.Contains("GROUPE_RESSOURCE") || !_donneeProTri.Key.Contains("RESSOURCE"))
            {
                if (claGlobalInfo.ModeTrace)
                {
                    _oBag.AjouterTrace("Pas de projection par Section/Ressource", 0);
                }
                return false;
            }

            // These visibility rows are only consulted under restriction type 1 (sections) or type
            // 2 (resources); any other restriction type shows everything.
            lstIdxSectionVisibility = _oFormStatus.AffichageActif.GetSectionsVisible();
            lstIdxResourcesVisibility = _oFormStatus.AffichageActif.GetRessourcesVisible();
            lstAppGroupe = claAppGestionGroupeRessource.GetListe(_oBag, _oPlanning, false);

            // On prépare le tri.
            SortedDictionary<object, claAppGestionGroupeRessource> sortGroupe = new SortedDictionary<object, claAppGestionGroupeRessource>();
            Dictionary<object, claAppGestionGroupeRessource> sortGroupeFinal = new Dictionary<object, claAppGestionGroupeRessource>();
            Dictionary<object, claAppGestionRessource> sortRessourceFinal = new Dictionary<object, claAppGestionRessource>();
            // SortedDictionary.Add throws on a duplicate key, so each key pairs the sort value with
            // the insertion position. Groups sharing a code, label or order keep their list order
            // among themselves.
            switch (FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI ?? "")
            {
                case "COD_GROUPE_RESSOURCE":
                    {
                        foreach (claAppGestionGroupeRessource oGroupe in lstAppGroupe)
                            sortGroupe.Add(Tuple.Create(oGroupe.Code_Groupe_Ressource, sortGroupe.Count), oGroupe);
                        break;
                    }

                case "LIB_GROUPE_RESSOURCE":
                    {
                        foreach (claAppGestionGroupeRessource oGroupe in lstAppGroupe)
                            sortGroupe.Add(Tuple.Create(oGroupe.Libelle, sortGroupe.Count), oGroupe);
                        break;
                    }

                default:
                    {
                        foreach (claAppGestionGroupeRessource oGroupe in lstAppGroupe)
                            sortGroupe.Add(Tuple.Create(oGroupe.Ordre, sortGroupe.Count), oGroupe);
                        break;
                    }
            }

            // Tri ascendant ou descendant
            if (!FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT)
            {
                // Ordering uses the whole tuple key, sort value first and insertion position
                // second, so equal sort values still have a defined order.
                sortGroupeFinal = sortGroupe.OrderByDescending(s => s.Key).ToDictionary(k => k.Key, v => v.Value);
            }
            else
            {
                sortGroupeFinal = sortGroupe.OrderBy(s => s.Key).ToDictionary(k => k.Key, v => v.Value);
            }

            int i = 0; // Compteur pour controller l'ordre des sections.
            int j = 0; // Compteur pour controller l'ordre des ressources.

            // Walks the groups in the sorted order built above; each group becomes at most one
            // section row followed by its resources' rows.
            foreach (var oKeyVal in sortGroupeFinal)
            {
                oAppGroupe = oKeyVal.Value;
                if (claGlobalInfo.ModeTrace)
                {
                    _oBag.AjouterTrace("------->Traitement de la section : " + oAppGroupe.Libelle, 0);
                }

                // Section row layout: 0 = group code, 1 = display label, 2 = section order; slot 3
                // is left null. This same array is also read when building each resource row.
                object[] aValeur = new object[4];
                // Restriction type 1 drops a hidden section entirely, resources included; the
                // method goes straight to the next group.
                if (FormStatus.AffichageActif.Type_Restriction == 1 && !FormStatus.AffichageActif.EstSectionVisible(oAppGroupe.Code_Groupe_Ressource, lstIdxSectionVisibility))
                {
                    if (claGlobalInfo.ModeTrace)
                    {
                        _oBag.AjouterTrace("-------------> Section exclue de l'affichage", 0);
                    }
                    continue;
                }

                // On ajoute la section aux projections car elle est affichée.
                aValeur[0] = oAppGroupe.Code_Groupe_Ressource;
                // Libellé section affichage
                aValeur[1] = f_getLibelleGroupementByGroupeRessource(oAppGroupe);
                // Ordre section.
                aValeur[2] = f_getOrdreProjectionGroupement(oAppGroupe.Code_Groupe_Ressource);
                i += 1;
                // Under restriction type 2 the section row is held back. It is added only when its
                // first visible resource is found (see bInsertTitre below), so a section with no
                // visible resource never appears.
                if (FormStatus.AffichageActif.Type_Restriction != 2)
                {
                    p_lstGroupements.Add(aValeur);
                    if (claGlobalInfo.ModeTrace)
                    {
                        _oBag.AjouterTrace("-------------> Ajout de la section " + oAppGroupe.Libelle + " aux projections", 0);
                    }
                }
                // On récupére les ressources.
                lstAppressource = oAppGroupe.GetListeRessource();

                // A fresh sorted dictionary per section keeps each section's resources sorted
                // independently of the other sections.
                SortedDictionary<object, claAppGestionRessource> sortRessource = new SortedDictionary<object, claAppGestionRessource>();
                switch (FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI ?? "")
                {
                    case "COD_RESSOURCE":
                        {
                            foreach (claAppGestionRessource oRes in lstAppressource)
                            {
                                // Each key pairs the sort value with the insertion position, so
                                // resources sharing a code, label or order each get a row.
                                try
                                {
                                    // Any exception thrown by Add is swallowed, so a resource
                                    // whose key cannot be inserted is silently left out of the
                                    // projections.
                                    sortRessource.Add(Tuple.Create(oRes.Code_Ressource, sortRessource.Count), oRes);
                                }
                                catch
                                {
                                }
                            }
                            break;
                        }

                    case "LIB_RESSOURCE":
                        {
                            foreach (claAppGestionRessource oRes in lstAppressource)
                            {
                                try
                                {
                                    // The label key is prefixed with the section code, e.g.
                                    // section "G1" and label "Lathe" give "G1-Lathe". All keys in
                                    // one section share that prefix, so the effective order is by
                                    // label.
                                    sortRessource.Add(Tuple.Create(aValeur[0] + "-" + oRes.Libelle, sortRessource.Count), oRes);
                                }
                                catch
                                {
                                }
                            }

                            break;
                        }
                    default:
                        {
                            foreach (claAppGestionRessource oRes in lstAppressource)
                            {
                                try
                                {
                                    sortRessource.Add(Tuple.Create(oRes.Ordre, sortRessource.Count), oRes);
                                }
                                catch
                                {
                                }
                            }
                            break;
                        }
                }

                // j only serves as the running order for resource rows and their "[*]" rows inside
                // the current section; it is overwritten per resource at
                // f_getOrdreProjectionProjection.
                j = 0;

                // Tri ascendant ou descendant.
                if (!FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
                {
                    // Direction comes from the projection flag, independent of the direction
                    // chosen for the sections.
                    sortRessourceFinal = sortRessource.OrderByDescending(s => s.Key).ToDictionary(k => k.Key, v => v.Value);
                }
                else
                {
                    sortRessourceFinal = sortRessource.OrderBy(s => s.Key).ToDictionary(k => k.Key, v => v.Value);
                }

                // On ajoute l'entrée pour les ressources qui seront insérées.
                bool bInsertTitre = false;
                if (claGlobalInfo.ModeTrace)
                    _oBag.AjouterTrace("-------------> Parcours des ressources de la section", 0);
                foreach (var oKeyVal2 in sortRessourceFinal)
                {
                    oAppRessource = oKeyVal2.Value;

                    if (claGlobalInfo.ModeTrace)
                    {
                        _oBag.AjouterTrace("-------------------> Traitement de la ressource : " + oAppRessource.Libelle, 0);
                    }

                    // Resource row layout: 0 = resource code, 1 = label, 2 = section code, 3 =
                    // calendar code, 4 = order, 5 = projection code; slot 6 stays null.
                    object[] aValeurR = new object[7];
                    object[] aValeurRTaches = new object[7];

                    if (FormStatus.AffichageActif.Type_Restriction == 2)
                    {
                        // A hidden resource is skipped before any row is built, so it never
                        // triggers insertion of the deferred section row.
                        if (!FormStatus.AffichageActif.EstRessourceVisible(oAppRessource.Code_Ressource, lstIdxResourcesVisibility))
                        {
                            if (claGlobalInfo.ModeTrace)
                            {
                                _oBag.AjouterTrace("-------------------> La ressource ne fait pas parti de l'affichage", 0);
                            }
                            continue;
                        }
                        else if (!bInsertTitre)
                        {
                            p_lstGroupements.Add(aValeur);
                            bInsertTitre = true; // On a inséré le titre donc on ne l'insérera plus.
                        }
                    }
                    // The resource's order comes from f_getOrdreProjectionProjection, not from its
                    // position in the sorted list; j is reused so the "[*]" row can take the next
                    // value.
                    j = f_getOrdreProjectionProjection(oAppRessource.Code_Ressource);
                    aValeurR[0] = oAppRessource.Code_Ressource;
                    // Libellé ressource.
                    aValeurR[1] = f_getLibelleProjectionByRessource(oAppRessource);
                    // Code Groupe.
                    aValeurR[2] = aValeur[0];
                    // Code Calendrier.
                    aValeurR[3] = oAppRessource.Code_Calendrier;
                    // Ordre.
                    aValeurR[4] = j;
                    // Code projection.
                    aValeurR[5] = aValeur[2].ToString() + "-" + (string)aValeurR[0];
                    // The projection code joins the section order and resource code, e.g. section
                    // order 3 and resource "R01" give "3-R01"; j now holds order + 1 for the "[*]"
                    // row.
                    j += 1;
                    p_lstProjections.Add(aValeurR);
                    if (claGlobalInfo.ModeTrace)
                    {
                        _oBag.AjouterTrace("-------------------> Ajout de la ressource " + oAppRessource.Libelle + " aux projections", 0);
                    }

                    // The "[*]" row is considered only when the form does not exclude it, and it
                    // is added right after its resource row so the two stay adjacent.
                    if (!FormStatus.AffichageExclusionAPlanifier)
                    // On ajoute la ligne "à planifier" juste apres la ressource.
                    {
                        if (claGlobalInfo.ModeTrace)
                        {
                            _oBag.AjouterTrace("-------------------> Affichage de la ligne a planifier", 0);
                        }

                        // The row is added only if the resource has tasks to plan between the
                        // active horizon's start and end dates.
                        if (claAppGestionRessource.Taches_A_Planifier(_oPlanning, oAppRessource.Code_Ressource, _oFormStatus.AffichageActif.DateDebutHorizon, _oFormStatus.AffichageActif.DateFinHorizon))
                        {
                            if (claGlobalInfo.ModeTrace)
                            {
                                _oBag.AjouterTrace("-------------------> Ajout de la ligne a planifier de la ressource : " + oAppRessource.Libelle, 0);
                            }

                            // The " [*]" suffix makes this row's code and label distinct from the
                            // resource row it follows.
                            aValeurRTaches[0] = (string)aValeurR[0] + " [*]";
                            aValeurRTaches[1] = (string)aValeurR[1] + " [*]";
                            aValeurRTaches[2] = aValeurR[2];
                            // This row always uses "BaseCalendar" instead of the resource's own
                            // calendar.
                            aValeurRTaches[3] = "BaseCalendar";
                            aValeurRTaches[4] = j;
                            // Unlike the resource row, this code uses the section code, and the
                            // suffix appears twice. For example, section "G1" and resource "R01"
                            // give "G1-R01 [*] [*]". Because it ends in " [*]",
                            // XGantt_Ajoute_Projection flags it with 1 in its slot 5.
                            aValeurRTaches[5] = (string)aValeurRTaches[2] + "-" + (string)aValeurRTaches[0] + " [*]";
                            p_lstProjections.Add(aValeurRTaches);
                        }
                        // j is advanced whether or not the "[*]" row was added; it is reassigned
                        // from the next resource's own order anyway.
                        j = j + 1;
                    }
                }
            }

            if (claGlobalInfo.ModeTrace)
            {
                _oBag.AjouterTrace("Fin de génération de la liste des projections", 0);
            }
            return true;
        }

        /// <summary>
        /// Returns the value a task uses to pick its section. It lazily parses the group zones if
        /// f_getListesProjections has not run yet. The lazy init also sets _donneeGrp so
        /// f_getLibelleGroupementByTache can rely on it.
        /// </summary>
        private string f_getCodeGroupementByTache(claAppGestionTache p_oTache)
        {
            string p_str;
            p_str = string.Empty;

            if (_donneeTri == null)
            {
                _donneeTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
                _donneeGrp = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
            }

            // When sections are sorted by an entity label, the task's entity code is read instead,
            // so tasks group by code. For example, NumDonnee 3 reads "COD_ENTITE_3". The `&`
            // evaluates both comparisons, with the same result as `&&` here.
            if (_donneeTri.Element == "ENTITE" & _donneeTri.Prefix == "LIB")
            {
                p_str = _oAppDonnee.GetDonnee_ByCleDonnee(p_oTache.Enregistrement, "COD_ENTITE_" + _donneeTri.NumDonnee.ToString());
            }
            else
            {
                // Otherwise the task field named by ZONE_GROUPEMENT is read directly, regardless
                // of the sort zone.
                p_str = _oAppDonnee.GetDonnee_ByCleDonnee(p_oTache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT);
            }

            return p_str;
        }

        /// <summary>
        /// Builds the section label shown for a task. The entity-label test uses the display zone
        /// (_donneeGrp), not the sort zone used by the code helper above.
        /// </summary>
        private string f_getLibelleGroupementByTache(claAppGestionTache p_oTache)
        {
            string p_str;
            p_str = string.Empty;

            if (_donneeTri == null)
            {
                _donneeTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
                _donneeGrp = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
            }

            if (_donneeGrp.Element == "ENTITE" & _donneeGrp.Prefix == "LIB")
            {
                p_str = _oAppDonnee.GetDonnee_ByCleDonnee(p_oTache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
                // A blank label is returned without a code. A non-blank one gets its entity code
                // appended, e.g. label "North" with code "N1" gives "North [N1] ", including the
                // trailing space.
                if (p_str.Trim().Length > 0)
                {
                    p_str = p_str + " [" + _oAppDonnee.GetDonnee_ByCleDonnee(p_oTache.Enregistrement, "COD_ENTITE_" + _donneeGrp.NumDonnee.ToString()) + "] ";
                }
            }
            else
            {
                p_str = _oAppDonnee.GetDonnee_ByCleDonnee(p_oTache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
            }

            return p_str;
        }

        /// <summary>
        /// Projection counterpart of f_getCodeGroupementByTache: it uses the projection sort zone,
        /// and falls back to the field named by ZONE_PROJECTION.
        /// </summary>
        private string f_getCodeProjectionByTache(claAppGestionTache p_oTache)
        {
            string p_str;
            p_str = string.Empty;

            if (_donneeProTri == null)
            {
                _donneeProTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
                _donneePro = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            }

            // An entity-label sort switches to reading the task's "COD_ENTITE_" + number field, so
            // the projection key stays a code rather than a label.
            if (_donneeProTri.Element == "ENTITE" & _donneeProTri.Prefix == "LIB")
            {
                p_str = _oAppDonnee.GetDonnee_ByCleDonnee(p_oTache.Enregistrement, "COD_ENTITE_" + _donneeProTri.NumDonnee.ToString());
            }
            else
            {
                p_str = _oAppDonnee.GetDonnee_ByCleDonnee(p_oTache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION);
            }

            return p_str;
        }

        /// <summary>
        /// Projection counterpart of f_getLibelleGroupementByTache: it tests the projection display
        /// zone and appends " [code] " only to a non-blank label.
        /// </summary>
        private string f_getLibelleProjectionByTache(claAppGestionTache p_oTache)
        {
            string p_str;
            p_str = string.Empty;

            if (_donneeProTri == null)
            {
                _donneeProTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
                _donneePro = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            }

            if (_donneePro.Element == "ENTITE" & _donneePro.Prefix == "LIB")
            {
                p_str = _oAppDonnee.GetDonnee_ByCleDonnee(p_oTache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
                if (p_str.Trim().Length > 0)
                {
                    p_str = p_str + " [" + _oAppDonnee.GetDonnee_ByCleDonnee(p_oTache.Enregistrement, "COD_ENTITE_" + _donneePro.NumDonnee.ToString()) + "] ";
                }
            }
            else
            {
                p_str = _oAppDonnee.GetDonnee_ByCleDonnee(p_oTache.Enregistrement, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            }

            return p_str;
        }

        /// <summary>
        /// Builds a combined ID as group + "/-\" + projection, with a blank part replaced by "#".
        /// For example, ("G1", "R01") gives "G1/-\R01" and ("G1", "") gives "G1/-\#".
        /// f_getCodeProjectionbyProjectionID reverses the second half.
        /// </summary>
        private string f_getCodeIdProjection(string p_strCodeGroupement, string p_strCodeProjection)
        {
            if (string.IsNullOrWhiteSpace(p_strCodeGroupement))
            {
                p_strCodeGroupement = "#";
            }
            if (string.IsNullOrWhiteSpace(p_strCodeProjection))
            {
                p_strCodeProjection = "#";
            }
            return p_strCodeGroupement + "/-\\" + p_strCodeProjection;
        }
        private string f_getCodeProjectionbyProjectionID(string p_strCodeId)

        {
            // The separator is three characters long, hence the +3. "G1/-\R01" gives index 2, and
            // removing 5 characters leaves "R01". If the separator is absent, IndexOf returns -1
            // and only the first two characters are removed.
            int indexOf = p_strCodeId.IndexOf("/-\\");
            p_strCodeId = p_strCodeId.Remove(0, indexOf + 3);
            return p_strCodeId;
        }
        /// <summary>
        /// Maps the group display zone to the matching group property; a null or unknown zone gives
        /// an empty label.
        /// </summary>
        private string f_getLibelleGroupementByGroupeRessource(claAppGestionGroupeRessource p_oGroupeRessource)
        {
            string p_Str;
            switch (FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE ?? "")
            {
                case "ORDRE_GROUPE_RESSOURCE":
                    {
                        // Zero-padded to six digits so orders compare correctly as text, e.g. 42
                        // becomes "000042".
                        p_Str = p_oGroupeRessource.Ordre.ToString("000000");
                        break;
                    }

                case "COD_GROUPE_RESSOURCE":
                    {
                        p_Str = p_oGroupeRessource.Code_Groupe_Ressource;
                        break;
                    }

                case "LIB_GROUPE_RESSOURCE":
                    {
                        p_Str = p_oGroupeRessource.Libelle;
                        break;
                    }

                default:
                    {
                        p_Str = string.Empty;
                        break;
                    }
            }

            return p_Str;
        }

        /// <summary>
        /// Resource counterpart of f_getLibelleGroupementByGroupeRessource, driven by
        /// ZONE_PROJECTION_AFFICHAGE; a null or unknown zone gives an empty label.
        /// </summary>
        private string f_getLibelleProjectionByRessource(claAppGestionRessource p_oRessource)
        {
            string p_Str;
            switch (FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE ?? "")
            {
                case "ORDRE_RESSOURCE":
                    {
                        p_Str = p_oRessource.Ordre.ToString("000000");
                        break;
                    }

                case "COD_RESSOURCE":
                    {
                        p_Str = p_oRessource.Code_Ressource;
                        break;
                    }

                case "LIB_RESSOURCE":
                    {
                        p_Str = p_oRessource.Libelle;
                        break;
                    }

                default:
                    {
                        p_Str = string.Empty;
                        break;
                    }
            }

            return p_Str;
        }

        /// <summary>
        /// Considére la tache comme inactive sur l'enregistrement le plus au dessus du node spécifié (dont l'enregistrement est passé au parramètre)
        /// </summary>
        /// <param name="p_recNode"></param>
        public void Node_SetInactif(VcDataRecord p_recNode)
        {
            // The task map field is always overwritten; the other fields below are changed only
            // when they already hold a value.
            p_recNode.set_DataField(NODE_MAP_TACHE, INACTIF);
            // Covers record fields 17 to 21, the same offsets the Node_Set* methods below fill
            // with line values. A field holding -99999999 is left as it is.
            for (int i = 0; i <= 5 - 1; i++)
            {
                if (int_DataField(p_recNode, (short)(17 + i)) != -99999999)
                    p_recNode.set_DataField((short)(17 + i), INACTIF);
            }
            // Each marker field is switched to INACTIF only when it is non-zero, so empty markers
            // stay empty.
            if (int_DataField(p_recNode, NODE_MAP_MARQUEUR1) != 0)
                p_recNode.set_DataField(NODE_MAP_MARQUEUR1, INACTIF);
            if (int_DataField(p_recNode, NODE_MAP_MARQUEUR2) != 0)
                p_recNode.set_DataField(NODE_MAP_MARQUEUR2, INACTIF);
            if (int_DataField(p_recNode, NODE_MAP_MARQUEUR3) != 0)
                p_recNode.set_DataField(NODE_MAP_MARQUEUR3, INACTIF);
            if (int_DataField(p_recNode, NODE_MAP_MARQUEUR4) != 0)
                p_recNode.set_DataField(NODE_MAP_MARQUEUR4, INACTIF);
            if (int_DataField(p_recNode, NODE_MAP_MARQUEUR5) != 0)
                p_recNode.set_DataField(NODE_MAP_MARQUEUR5, INACTIF);
            if (int_DataField(p_recNode, NODE_MAP_MARQUEUR6) != 0)
                p_recNode.set_DataField(NODE_MAP_MARQUEUR6, INACTIF);
            if (int_DataField(p_recNode, NODE_MAP_MARQUEUR7) != 0)
                p_recNode.set_DataField(NODE_MAP_MARQUEUR7, INACTIF);
            if (int_DataField(p_recNode, NODE_MAP_MARQUEUR8) != 0)
                p_recNode.set_DataField(NODE_MAP_MARQUEUR8, INACTIF);
            if (int_DataField(p_recNode, NODE_MAP_MARQUEUR9) != 0)
                p_recNode.set_DataField(NODE_MAP_MARQUEUR9, INACTIF);
            if (int_DataField(p_recNode, NODE_MAP_MARQUEUR10) != 0)
                p_recNode.set_DataField(NODE_MAP_MARQUEUR10, INACTIF);
        }

        /// <summary>
        /// Refreshes the task colour and the five dynamic line values of a node array. The colour
        /// is recomputed only while highlighting is on and its status is not Afficher; otherwise
        /// the existing value is kept.
        /// </summary>
        public void Node_SetLignesEtCouleurs(object[] p_tabNode, claAppGestionTache p_Tache)
        {
            object[,] tabValeurLigne = new object[5, 2];
            // Direct unboxing: the node's task map slot must already hold an int here, unlike
            // Node_SetAffichage which accepts null.
            int intColor = (int)p_tabNode[NODE_MAP_TACHE];

            // Mise en évidence de la tâche selon la zone sélectionnée.
            if (_frmMain.MiseEnEvidence() == true && _frmMain.MiseEnEvidenceStatut() != global::VelneTro.AppLayer.eStatutEvidence.Afficher)
            {
                intColor = fa_Tache_GetCouleur(p_Tache.Enregistrement, new claZoneDonnee(_frmMain.CouleurAffichage_Selectionnee()));
                p_tabNode[NODE_MAP_TACHE] = intColor;
            }

            // Mise à jour des libellés des lignes.
            tabValeurLigne = Chargement_Construire_Lignes_Node(p_Tache.Enregistrement);

            // Libellé lignes dynamiques.
            for (int i = 0; i <= 5 - 1; i++)
            {
                // Column 0 of each of the five lines goes to slots 11 to 15 and column 1 to slots
                // 17 to 21; slot 16 is not touched.
                p_tabNode[11 + i] = tabValeurLigne[i, 0];
                p_tabNode[17 + i] = tabValeurLigne[i, 1];
            }
        }
        /// <summary>
        /// Met à jour les valeurs d'affichage : Zones d'affichage, Couleurs, 
        /// </summary>
        /// <param name="p_tabNode"></param>
        /// <param name="p_Tache"></param>
        public void Node_SetAffichage(object[] p_tabNode, claAppGestionTache p_Tache)
        {
            // Same line update as Node_SetLignesEtCouleurs, but the colour is always recomputed
            // from the selected colour zone, whatever the highlight state.
            object[,] tabValeurLigne = new object[5, 2];
            int intColor = p_tabNode[NODE_MAP_TACHE] == null ? 0 : (int)p_tabNode[NODE_MAP_TACHE];

            claZoneDonnee oZoneDonnee = new claZoneDonnee(_frmMain.CouleurAffichage_Selectionnee());

            intColor = fa_Tache_GetCouleur(p_Tache.Enregistrement, oZoneDonnee);
            p_tabNode[NODE_MAP_TACHE] = intColor;


            // Mise à jour des libellés des lignes.
            tabValeurLigne = Chargement_Construire_Lignes_Node(p_Tache.Enregistrement);

            // Libellé lignes dynamiques.
            for (int i = 0; i <= 5 - 1; i++)
            {
                p_tabNode[11 + i] = tabValeurLigne[i, 0];
                p_tabNode[17 + i] = tabValeurLigne[i, 1];
            }
        }

        /// <summary>
        /// Writes the lock, progress, started and finished flags as 1/0 integers into the node
        /// array. A finished task always shows 100 progress, whatever its Etat_Avancement holds.
        /// </summary>
        public void Node_SetEtatTache(object[] p_tabNode, claAppGestionTache p_Tache)
        {
            // verrou
            if (p_Tache.Verrouiller == true)
            {
                // verrouillée
                p_tabNode[NODE_VERROUILLE] = 1;
            }
            else
            {
                // déverrouillée
                p_tabNode[NODE_VERROUILLE] = 0;
            }


            // avancement
            if (p_Tache.Terminer == true)
            {
                // tâche terminée
                p_tabNode[NODE_DEGRE_AVANCEMENT] = 100;
            }
            else
            {
                // tâche en cours
                p_tabNode[NODE_DEGRE_AVANCEMENT] = p_Tache.Etat_Avancement;
            }



            // commencée
            p_tabNode[NODE_COMMENCER] = p_Tache.Commencer ? 1 : 0;
            // terminée
            p_tabNode[NODE_TERMINER] = p_Tache.Terminer ? 1 : 0;
        }


        /// <summary>
        /// Computes the alert label and colour for a node. It uses the priority alert's text and
        /// colour, adds a "(+n)" suffix for extra alerts, and whitens the colour for finished tasks
        /// when the alert is not meant to show on them. A forced alert bypasses the count suffix
        /// and the white override.
        /// </summary>
        public void Node_SetAlerte(object[] p_tabNode, claAppGestionTache p_Tache)
        {
            string strAlerte = "";
            int intColor = -1;
            bool bolForcee = false;
            int nbAlertes = 0;
            bool blnDisplayTacheTerminee = true;
            claAppGestionTacheAlertesCollection collAlerte = claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, p_Tache.Identifiant);
            // A null collection or a zero count leaves nbAlertes at 0, which clears the label and
            // sets colour -1 below.
            if (collAlerte != null && collAlerte.get_Count(false) > 0)
            {
                nbAlertes = collAlerte.get_Count(false);
                if (collAlerte.Alerte_Prioritaire == eNumero_Alerte.Invalide)
                {
                    // The priority alert is computed only when it is still Invalide, so
                    // GetLibAlerte_Tache receives a resolved alert number.
                    collAlerte.getAlertePrioritaire();
                }
                // intColor is passed by reference and receives the priority alert's colour along
                // with the label.
                strAlerte = collAlerte.GetLibAlerte_Tache((int)collAlerte.Alerte_Prioritaire, collAlerte.Id_Reference_Prioritaire, ref intColor, true, p_Tache.Identifiant);
                bolForcee = collAlerte.Alerte_Forcee;
                blnDisplayTacheTerminee = collAlerte.AlerteVisibleTacheTerminee;
                if (collAlerte.Alerte_Prioritaire == eNumero_Alerte.A151_SaisieCommentaire & collAlerte.NbAlertesUtilisateur > 1)
                {
                    strAlerte = _oBag.Local.GetText(0, "_#3497", "%1 alertes utilisateur", new[] { collAlerte.NbAlertesUtilisateur.ToString() });
                    // Several user comment alerts collapse into one counted entry. For example, 5
                    // alerts of which 3 are user alerts give max(1, 5 - 2) = 3.
                    nbAlertes = Math.Max(1, nbAlertes - (collAlerte.NbAlertesUtilisateur - 1));
                }
            }

            // A forced alert shows its label and colour as is and returns early, skipping both the
            // count suffix and the finished-task override.
            if (bolForcee == true)
            {
                p_tabNode[NODE_LIB_ALERTE] = strAlerte;
                p_tabNode[NODE_MAP_ALERTE] = intColor;
                return;
            }
            else if (nbAlertes == 0)
            {
                p_tabNode[NODE_LIB_ALERTE] = "";
                p_tabNode[NODE_MAP_ALERTE] = -1;
            }
            else if (nbAlertes == 1)
            {
                p_tabNode[NODE_LIB_ALERTE] = strAlerte;
                p_tabNode[NODE_MAP_ALERTE] = intColor;
            }
            else
            {
                // The suffix counts the alerts beyond the displayed one, e.g. 3 alerts give "label
                // (+2)".
                p_tabNode[NODE_LIB_ALERTE] = strAlerte + " (+" + (nbAlertes - 1) + ")";
                p_tabNode[NODE_MAP_ALERTE] = intColor;
            }

            ////Alerte : Gérer l'affichage Tâche terminée  On modifie la couleur de l'alerte (Blanc)
            if (nbAlertes > 0 && p_Tache.Terminer == true & blnDisplayTacheTerminee == false)

            {
                p_tabNode[NODE_MAP_ALERTE] = Color.White.ToArgb();
            }
        }

        /// <summary>
        /// Registers a section in the "Groupes" table and in w_tabGroupement. A blank code is
        /// ignored, and an ID already present in the table leaves both the table and the index
        /// unchanged. With p_blnAjouteRecord false, only the index is filled.
        /// </summary>
        private void XGantt_Ajoute_Groupement(string p_strCode, string p_strLibelle, int p_intOrdre, bool p_blnAjouteRecord = true)
        {
            VcDataRecordCollection colGroupe = obj_gantt.DataTableCollection.DataTableByName("Groupes").DataRecordCollection;
            object[] aGroupe = new object[4];
            if (string.IsNullOrWhiteSpace(p_strCode))
                return;
            if (colGroupe.DataRecordByID(p_strCode) == null)
            {
                aGroupe[0] = p_strCode;
                aGroupe[1] = p_strLibelle;
                // The order is stored as six-digit text, e.g. 7 becomes "000007", matching the
                // zero padding used for display orders.
                aGroupe[2] = string.Format("{0:000000}", p_intOrdre);

                if (p_blnAjouteRecord)
                    colGroupe.Add(aGroupe);

                // The index key follows the sort zone: the code when it starts with "COD",
                // otherwise the label. With label keys, the first section with a given label wins.
                // The zone must not be null here, since StartsWith is called on it directly.
                if (FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI.StartsWith("COD"))
                {
                    if (!w_tabGroupement.ContainsKey(p_strCode))
                    {
                        w_tabGroupement.Add(p_strCode, aGroupe);
                    }
                }
                else
                {
                    if (!w_tabGroupement.ContainsKey(p_strLibelle))
                        w_tabGroupement.Add(p_strLibelle, aGroupe);
                }
            }
        }

        /// <summary>
        /// Returns the first top-level chart group whose ID equals the given text, or null when the
        /// text is blank or nothing matches.
        /// </summary>
        private VcGroup Xgantt_Recherche_Groupement(string p_strGroup)
        {
            VcGroup m_oGrpRech = null;
            if(!string.IsNullOrWhiteSpace(p_strGroup))
            {
                foreach (VcGroup m_oGrp in this.getGantt().GroupCollection)
                {
                    if(m_oGrp.ID == p_strGroup)
                    {
                        m_oGrpRech = m_oGrp;
                        break;
                    }
                }
            }
            return m_oGrpRech;
        }
        /// <summary>
        /// Same linear search, limited to the subgroups of the given section group.
        /// </summary>
        private VcGroup Xgantt_Recherche_Projection(VcGroup p_grp, string p_strProj)
        {
            VcGroup m_oGrpRech = null;
            if (!string.IsNullOrWhiteSpace(p_strProj))
            {
                foreach (VcGroup m_oGrp in p_grp.SubGroups)
                {
                    if (m_oGrp.ID == p_strProj)
                    {
                        m_oGrpRech = m_oGrp;
                        break;
                    }
                }
            }
            return m_oGrpRech;
        }

        /// <summary>
        /// Deletes every record reached while walking the "Groupes" table from first to next.
        /// </summary>
        private void XGantt_Efface_Groupements()
        {
            VcDataRecordCollection colGroupe = obj_gantt.DataTableCollection.DataTableByName("Groupes").DataRecordCollection;
            VcDataRecord recGroupe = colGroupe.FirstDataRecord();
            while (recGroupe != null)
            {
                recGroupe.Delete();
                recGroupe = colGroupe.NextDataRecord();
            }
        }

        /// <summary>
        /// Deletes every record reached while walking the "Projections" table from first to next.
        /// </summary>
        private void XGantt_Efface_Projections()
        {
            VcDataRecordCollection colProj = obj_gantt.DataTableCollection.DataTableByName("Projections").DataRecordCollection;
            VcDataRecord recProj = colProj.FirstDataRecord();
            while (recProj != null)
            {
                recProj.Delete();
                recProj = colProj.NextDataRecord();
            }
        }

        /// <summary>
        /// Adds a projection row keyed by p_strCodeProjection and returns true only when that ID
        /// was not yet in the table, even if p_blnAjouteRecord is false and only the index is
        /// filled. If the group and resource codes concatenated are blank, it returns false at
        /// once.
        /// </summary>
        private bool XGantt_Ajoute_Projection(string p_strCode,
        string p_strLibelle,
        string p_strCodeGrp,
        string p_strCodeProjection,
        string p_strCalendrier,
        int p_intOrdre,
        bool p_blnAjouteRecord = true)
        {

            VcDataRecordCollection colProj = obj_gantt.DataTableCollection.DataTableByName("Projections").DataRecordCollection;
            object[] aProjection = new object[7];
            bool r = false;
            if (string.IsNullOrWhiteSpace(p_strCodeGrp + p_strCode))
                return false;
            if (colProj.DataRecordByID(p_strCodeProjection) == null)
            {
                // Table row layout: 0 = code, 1 = label, 2 = order, 3 = group code, 4 = calendar,
                // 5 = "[*]" flag, 6 = projection code. This is not the slot order of the rows
                // built by f_getListesProjections.
                aProjection[0] = p_strCode;
                aProjection[1] = p_strLibelle;
                aProjection[2] = p_intOrdre;
                aProjection[3] = p_strCodeGrp;
                aProjection[4] = p_strCalendrier;
                // Codes built for "[*]" rows end in " [*]", so those rows get 1 here and regular
                // resource rows get 0.
                aProjection[5] = p_strCodeProjection.EndsWith(" [*]") ? 1 : 0;
                aProjection[6] = p_strCodeProjection;

                if (p_blnAjouteRecord)
                {
                    colProj.Add(aProjection);
                }
                // As for sections, the index key is the projection code when the sort zone starts
                // with "COD", otherwise the label, keeping the first entry for a repeated key.
                if (FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI.StartsWith("COD"))
                {
                    if (!w_tabProjection.ContainsKey(p_strCodeProjection))
                    {
                        w_tabProjection.Add(p_strCodeProjection, aProjection);

                    }
                }
                else
                {
                    if (!w_tabProjection.ContainsKey(p_strLibelle))
                        w_tabProjection.Add(p_strLibelle, aProjection);
                }
                r = true;
            }

            return r;
        }
        /// <summary>
        /// Returns the order stored in field 2 of the projection whose ID is p_strCode. It returns
        /// 0 for a blank code and -1 when no such record exists, so callers can tell the two cases
        /// apart.
        /// </summary>
        private int XGantt_GetOrdre_Projection(string p_strCode)
        {
            VcDataRecordCollection colProj = obj_gantt.DataTableCollection.DataTableByName("Projections").DataRecordCollection;
            VcDataRecord recProj = null;
            if (string.IsNullOrWhiteSpace(p_strCode))
                return 0;
            recProj = colProj.DataRecordByID(p_strCode);
            if (recProj != null)
                return int_DataField(recProj, (short)(2));

            return -1;
        }
    }
}
