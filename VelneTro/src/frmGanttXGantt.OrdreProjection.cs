/*
 * Computes sort keys for the Gantt chart's grouping rows and projection rows. Each method reads
 * the active display's sort zone and ascending flag. It parses the zone into a claStrDonnee kept
 * in a form field, then finds the given code in entity, resource group or resource rows from
 * _oPlanning, sorted the same way, and returns its position. The grouping key counts one per
 * preceding row. In its resource and group branches, the projection key counts two per row and
 * adds one for codes marked " [*]", so a marked code takes the odd slot right after its plain
 * form.
 */
using System;
using System.Data;
using System.Media;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System.Data.Sql;
using System.Data.SqlClient;

namespace VelneTro;

public partial class frmGanttXGantt
{
    /// <summary>
    /// Récupération de l'ordre du groupement en cours
    /// Tri selon le nom et non selon l'ordre !!!
    /// </summary>
    /// <param name="p_code"></param>
    /// <returns></returns>
    private int f_getOrdreProjectionGroupement(string p_code)
    {
        // Starts at zero, so 0 is returned in three cases: a code matching the first sorted row, a
        // failed Factory lookup, or a sort element none of the branches handle.
        int l_return = 0;
        // The " [*]" marker is removed before any lookup, so marked and unmarked codes get the
        // same grouping key. Unlike the projection method, the marker does not change the result
        // here.
        p_code = p_code.Replace(" [*]", "");
        // The parsed sort zone goes into the field _donneeTri, not a local, and is rebuilt on
        // every call before the "#" test. The field therefore reflects the last zone read, even
        // when "#" returns early.
        _donneeTri = new DirectPlanning.claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
        if (p_code == "#")
        {
            // The "#" code gets the largest possible int as its key, independent of the sort zone
            // and the ascending flag.
            return int.MaxValue;
        }
        else
        {
            // For entity sorting, the position is found only among ENTITE rows whose NUM_ENTITE
            // equals the number parsed from the zone. Entities of other numbers are not counted.
            if (_donneeTri.Element == "ENTITE")
            {
                DirectPlanning.claAppGestionEntite l_appliEntite = null;
                // Factory resolves p_code to an entity object for that number; if it returns
                // false, the key stays 0. The object's Libelle or Code is what the sorted rows are
                // compared with below.
                if (DirectPlanning.claAppGestionEntite.Factory(_oPlanning, _donneeTri.NumDonnee, p_code, ref l_appliEntite))
                {
                    DirectPlanning.dsEntite0.ENTITERow[] l_rowEntite;
                    // Prefix "LIB" sorts by label and matches on label; any other prefix sorts and
                    // matches on code.
                    if (_donneeTri.Prefix == "LIB")
                    {
                        if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT)
                        {
                            // DataTable.Select takes a filter expression and a sort string; the
                            // filter is built by concatenating NumDonnee into the expression text.
                            l_rowEntite = (DirectPlanning.dsEntite0.ENTITERow[])_oPlanning.dsEntite.ENTITE.Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _donneeTri.NumDonnee, _oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName + " ASC");
                        }
                        else
                        {
                            l_rowEntite = (DirectPlanning.dsEntite0.ENTITERow[])_oPlanning.dsEntite.ENTITE.Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _donneeTri.NumDonnee, _oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName + " DESC");
                        }
                        // Counts the rows before the first one whose label equals the entity's,
                        // using ordinal string equality. Example: labels sorted ascending as A, B,
                        // C with the entity labelled C gives 2; no match gives the row count, 3.
                        // Entities sharing a label all get the index of the first one.
                        foreach (DirectPlanning.dsEntite0.ENTITERow l_row in l_rowEntite)
                        {
                            // Breaking on the match keeps l_return equal to the number of rows
                            // already passed.
                            if (l_row.LIB_ENTITE == l_appliEntite.Libelle)
                                break;
                            l_return += 1;
                        }
                    }
                    else
                    {
                        // Same counting as the label branch, but the rows are ordered by
                        // COD_ENTITE and compared with the resolved entity's Code.
                        if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT)
                        {
                            l_rowEntite = (DirectPlanning.dsEntite0.ENTITERow[])_oPlanning.dsEntite.ENTITE.Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _donneeTri.NumDonnee, _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + " ASC");
                        }
                        else
                        {
                            l_rowEntite = (DirectPlanning.dsEntite0.ENTITERow[])_oPlanning.dsEntite.ENTITE.Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _donneeTri.NumDonnee, _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + " DESC");
                        }
                        foreach (DirectPlanning.dsEntite0.ENTITERow l_row in l_rowEntite)
                        {
                            if (l_row.COD_ENTITE == l_appliEntite.Code)
                                break;
                            l_return += 1;
                        }
                    }
                }
            }
            else if (_donneeTri.Element.Contains("GROUPE_RESSOURCE"))
            {
                // This branch is tested before the plain RESSOURCE one because any element
                // containing "GROUPE_RESSOURCE" also contains "RESSOURCE". Swapping the two tests
                // would send groups to the resource lookup.
                DirectPlanning.claAppGestionGroupeRessource l_appliRessource = null;
                // Resolves the group by code. If that fails, the key stays 0; the resolved
                // object's Ordre is used only in the default case below.
                if (DirectPlanning.claAppGestionGroupeRessource.Factory(_oPlanning, p_code, ref l_appliRessource))
                {
                    DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[] l_rowRessource;
                    // Switches on the raw sort zone string rather than on the parsed element. A
                    // null zone becomes "" and falls to the default.
                    switch (FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI ?? "")
                    {
                        case "COD_GROUPE_RESSOURCE":
                            {
                                if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT)
                                {
                                    // An empty filter selects every group row, unlike the entity
                                    // branch, which filters by number.
                                    l_rowRessource = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " ASC");
                                }
                                else
                                {
                                    l_rowRessource = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " DESC");
                                }

                                // Index of p_code among the groups sorted by code, one per
                                // preceding row; a code not in the table yields the row count.
                                foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow l_row in l_rowRessource)
                                {
                                    if (l_row.COD_GROUPE_RESSOURCE == p_code)
                                        break;
                                    l_return += 1;
                                }

                                break;
                            }
                        case "LIB_GROUPE_RESSOURCE":
                            {
                                if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT)
                                {
                                    l_rowRessource = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.LIB_GROUPE_RESSOURCEColumn.ColumnName + " ASC");
                                }
                                else
                                {
                                    l_rowRessource = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.LIB_GROUPE_RESSOURCEColumn.ColumnName + " DESC");
                                }

                                // Rows are ordered by label but matched on code, so p_code itself
                                // is compared, not the resolved group's label.
                                foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow l_row in l_rowRessource)
                                {
                                    if (l_row.COD_GROUPE_RESSOURCE == p_code)
                                        break;
                                    l_return += 1;
                                }

                                break;
                            }

                        default:
                            {
                                // Any other sort zone, including an empty one, takes the group's
                                // stored Ordre as is. No rows are counted and the ascending flag
                                // is not used.
                                l_return = l_appliRessource.Ordre;
                                break;
                            }
                    }
                }
            }
            else if (_donneeTri.Element.Contains("RESSOURCE"))
            {
                // Mirrors the group branch above. The zones are COD_RESSOURCE and LIB_RESSOURCE,
                // and the resource's own Ordre is the fallback.
                DirectPlanning.claAppGestionRessource l_appliRessource = null;
                if (DirectPlanning.claAppGestionRessource.Factory(_oPlanning, p_code, ref l_appliRessource))
                {
                    DirectPlanning.dsRessource0.RESSOURCERow[] l_rowRessource;
                    switch (FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI ?? "")
                    {
                        // Example: resources with codes R1, R2, R3 sorted descending give R3=0,
                        // R2=1, R1=2.
                        case "COD_RESSOURCE":
                            {
                                if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT)
                                {
                                    l_rowRessource = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName + " ASC");
                                }
                                else
                                {
                                    l_rowRessource = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName + " DESC");
                                }

                                foreach (DirectPlanning.dsRessource0.RESSOURCERow l_row in l_rowRessource)
                                {
                                    if (l_row.COD_RESSOURCE == p_code)
                                        break;
                                    l_return += 1;
                                }

                                break;
                            }
                        case "LIB_RESSOURCE":
                            {
                                if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT)
                                {
                                    l_rowRessource = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.LIB_RESSOURCEColumn.ColumnName + " ASC");
                                }
                                else
                                {
                                    l_rowRessource = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.LIB_RESSOURCEColumn.ColumnName + " DESC");
                                }

                                foreach (DirectPlanning.dsRessource0.RESSOURCERow l_row in l_rowRessource)
                                {
                                    // Sorted by label, matched by code, as in the group case.
                                    if (l_row.COD_RESSOURCE == p_code)
                                        break;
                                    l_return += 1;
                                }

                                break;
                            }

                        default:
                            {
                                l_return = l_appliRessource.Ordre;
                                break;
                            }
                    }
                }
            }
        }

        // The result is one of: the 0-based position in the sorted list, the row count when p_code
        // is absent, the stored Ordre for other zones, or 0 when no branch applied.
        return l_return;
    }

    /// <summary>
    /// Récupération de l'ordre du projection en cours
    /// Tri selon le nom et non selon l'ordre !!!
    /// </summary>
    /// <param name="p_code"></param>
    /// <returns></returns>
    private int f_getOrdreProjectionProjection(string p_code)
    {
        // In the resource and group branches, positions are doubled so each code owns an even slot
        // and its " [*]" form the odd slot after it. Default cases derive an odd base from the
        // stored Ordre instead.
        int l_return = 0;
        DirectPlanning.dsRessource0.RESSOURCERow[] l_rowRes;
        DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[] l_rowGrp;
        DirectPlanning.dsEntite0.ENTITERow[] l_rowEnt;
        // Set when the code carries the " [*]" marker. It is applied only at the end, as +1, after
        // a branch has computed the base key.
        bool l_flagUpdateCal = false;
        // The parsed projection zone is kept in the field _donneeProTri. It drives only the entity
        // test; the resource and group dispatch below reads ZoneProjection.TypeDonnee instead.
        _donneeProTri = new DirectPlanning.claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
        // The marker is stripped before matching, so the marked and plain forms of a code find the
        // same row.
        if (p_code.Contains(" [*]"))
        {
            p_code = p_code.Replace(" [*]", "");
            l_flagUpdateCal = true;
        }

        if (_donneeProTri.Element == "ENTITE")
        {
            // Entity rows are filtered by NUM_ENTITE and sorted by label or by code. In both cases
            // p_code is compared directly with COD_ENTITE; there is no Factory lookup.
            if (_donneeProTri.Prefix == "LIB")
            {
                if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
                {
                    l_rowEnt = (DirectPlanning.dsEntite0.ENTITERow[])_oPlanning.dsEntite.ENTITE.Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _donneeProTri.NumDonnee, _oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName + " ASC");
                }
                else
                {
                    l_rowEnt = (DirectPlanning.dsEntite0.ENTITERow[])_oPlanning.dsEntite.ENTITE.Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _donneeProTri.NumDonnee, _oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName + " DESC");
                }
                // Counts one per preceding entity, not two as in the resource branches. A code not
                // found gives the filtered row count.
                foreach (DirectPlanning.dsEntite0.ENTITERow l_row in l_rowEnt)
                {
                    if (l_row.COD_ENTITE == p_code)
                        break;
                    l_return += 1;
                }
            }
            else
            {
                if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
                {
                    l_rowEnt = (DirectPlanning.dsEntite0.ENTITERow[])_oPlanning.dsEntite.ENTITE.Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _donneeProTri.NumDonnee, _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + " ASC");
                }
                else
                {
                    l_rowEnt = (DirectPlanning.dsEntite0.ENTITERow[])_oPlanning.dsEntite.ENTITE.Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _donneeProTri.NumDonnee, _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + " DESC");
                }
                foreach (DirectPlanning.dsEntite0.ENTITERow l_row in l_rowEnt)
                {
                    if (l_row.COD_ENTITE == p_code)
                        break;
                    l_return += 1;
                }
            }
        }
        else
        {
            // Dispatch is on the projection zone's data type. Any type other than RESSOURCE or
            // GROUPE_RESSOURCE leaves the key at 0, or 1 if marked.
            switch (FormStatus.AffichageActif.ZoneProjection.TypeDonnee ?? "")
            {
                case "RESSOURCE":
                    {
                        DirectPlanning.claAppGestionRessource l_appliRessource = null;
                        // If the resource cannot be resolved, the inner switch is skipped and the
                        // key stays 0 before the marker offset.
                        if (DirectPlanning.claAppGestionRessource.Factory(_oPlanning, p_code, ref l_appliRessource))
                        {
                            // Switches on the raw zone string; a null zone maps to "" and reaches
                            // the default.
                            switch (FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI ?? "")
                            {
                                case "COD_RESSOURCE":
                                    {
                                        if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
                                        {
                                            l_rowRes = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName + " ASC");
                                        }
                                        else
                                        {
                                            l_rowRes = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName + " DESC");
                                        }

                                        foreach (DirectPlanning.dsRessource0.RESSOURCERow l_row in l_rowRes)
                                        {
                                            if (l_row.COD_RESSOURCE == p_code)
                                                break;
                                            // Two per preceding resource. Example: p_code at
                                            // sorted index 3 gives 6, and 7 for its marked form.
                                            l_return += 2;
                                        }

                                        break;
                                    }
                                case "LIB_RESSOURCE":
                                    {
                                        if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
                                        {
                                            l_rowRes = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.LIB_RESSOURCEColumn.ColumnName + " ASC");
                                        }
                                        else
                                        {
                                            l_rowRes = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.LIB_RESSOURCEColumn.ColumnName + " DESC");
                                        }

                                        foreach (DirectPlanning.dsRessource0.RESSOURCERow l_row in l_rowRes)
                                        {
                                            if (l_row.COD_RESSOURCE == p_code)
                                                break;
                                            l_return += 2;
                                        }

                                        break;
                                    }
                                // Sorting by the ORDRE column gives a dense rank over all
                                // resources. The default case, by contrast, uses the resource's
                                // own Ordre value directly.
                                case "ORDRE_RESSOURCE":
                                    {
                                        if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
                                        {
                                            l_rowRes = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName + " ASC");
                                        }
                                        else
                                        {
                                            l_rowRes = (DirectPlanning.dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName + " DESC");
                                        }

                                        foreach (DirectPlanning.dsRessource0.RESSOURCERow l_row in l_rowRes)
                                        {
                                            if (l_row.COD_RESSOURCE == p_code)
                                                break;
                                            l_return += 2;
                                        }

                                        break;
                                    }

                                default:
                                    {
                                        // Odd key from the stored Ordre: Ordre 3 gives 5, and 6
                                        // when marked. This case does not depend on the ascending
                                        // flag.
                                        l_return = l_appliRessource.Ordre * 2 - 1;
                                        break;
                                    }
                            }
                        }

                        break;
                    }

                case "GROUPE_RESSOURCE":
                    {
                        DirectPlanning.claAppGestionGroupeRessource l_appliGroupeRessource = null;
                        // Repeats the resource logic with group columns; an unresolved group
                        // leaves the key at 0.
                        if (DirectPlanning.claAppGestionGroupeRessource.Factory(_oPlanning, p_code, ref l_appliGroupeRessource))
                        {
                            switch (FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI ?? "")
                            {
                                case "COD_GROUPE_RESSOURCE":
                                    {
                                        if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
                                        {
                                            l_rowGrp = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " ASC");
                                        }
                                        else
                                        {
                                            l_rowGrp = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " DESC");
                                        }

                                        foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow l_row in l_rowGrp)
                                        {
                                            if (l_row.COD_GROUPE_RESSOURCE == p_code)
                                                break;
                                            // Two per preceding group; a code absent from the
                                            // table yields twice the row count.
                                            l_return += 2;
                                        }

                                        break;
                                    }
                                case "LIB_GROUPE_RESSOURCE":
                                    {
                                        if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
                                        {
                                            l_rowGrp = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.LIB_GROUPE_RESSOURCEColumn.ColumnName + " ASC");
                                        }
                                        else
                                        {
                                            l_rowGrp = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.LIB_GROUPE_RESSOURCEColumn.ColumnName + " DESC");
                                        }

                                        foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow l_row in l_rowGrp)
                                        {
                                            if (l_row.COD_GROUPE_RESSOURCE == p_code)
                                                break;
                                            l_return += 2;
                                        }

                                        break;
                                    }
                                case "ORDRE_GROUPE_RESSOURCE":
                                    {
                                        if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
                                        {
                                            l_rowGrp = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName + " ASC");
                                        }
                                        else
                                        {
                                            l_rowGrp = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName + " DESC");
                                        }

                                        foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow l_row in l_rowGrp)
                                        {
                                            if (l_row.COD_GROUPE_RESSOURCE == p_code)
                                                break;
                                            l_return += 2;
                                        }

                                        break;
                                    }

                                default:
                                    {
                                        // Same odd mapping as for resources: Ordre 1 gives 1,
                                        // Ordre 4 gives 7.
                                        l_return = l_appliGroupeRessource.Ordre * 2 - 1;
                                        break;
                                    }
                            }
                        }

                        break;
                    }
            }
        }

        // The marker offset is added last, to whichever base the branch produced, including the 0
        // left when no branch matched.
        if (l_flagUpdateCal)
            l_return += 1;
        return l_return;
    }
}
