/*
 * Computes numeric display positions for Gantt rows: one for grouping rows and one for rows of the
 * projection zone, both driven by the active display's sort settings. Each method strips the "
 * [*]" marker from the code and parses the relevant sort setting into a shared claStrDonnee field.
 * It then either counts how many rows of the sorted entity, resource group or resource table come
 * before the target code, or takes the position from the manager object's Ordre. Grouping
 * positions step by one per preceding row, while projection positions for resources and groups
 * step by two so a starred variant can take the slot just after it.
 */
using System;
using System.Data;

using System.Linq;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
	public partial class frmGanttXGantt
	{
		// Fonction permettant de déterminer l'ordre d'affichage des lignes de groupements
		private int f_getOrdreProjectionGroupement(string p_code)
		{
			// Stays 0 when the factory does not find the code or the sort element matches no
			// branch, so such rows all share the first position.
			int f_getOrdreProjectionGroupement = 0;
			// The " [*]" marker is dropped so a starred code gets the same grouping position as
			// its plain code.
			p_code = p_code.Replace(" [*]", "");
			// Rebuilt on every call from the current sort setting, overwriting the field, so a
			// change of display takes effect on the next row ranked.
			_donneeTri = new claStrDonnee(this.FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);

			// The "#" code is forced to the largest int so its row sorts after all others.
			if (p_code == "#")
				return int.MaxValue;
			else if (string.Equals(_donneeTri.Element, "ENTITE", StringComparison.OrdinalIgnoreCase))
			{
				claAppGestionEntite l_gestEntite = null;
				// Looks the entity up by its data number and code; if the factory returns false no
				// ranking is done and 0 is returned.
				if (claAppGestionEntite.Factory(ref _oPlanning, _donneeTri.NumDonnee, p_code, ref l_gestEntite, false) == true)
				{
					// Limits the ranking to entities of the same data number as the sort field,
					// e.g. "NUM_ENTITE = 3".
					string l_filtre = _oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _donneeTri.NumDonnee;
					// DataTable.Select takes a sort expression such as "LIB_ENTITE ASC", hence the
					// leading space before the direction.
					string l_sens = FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT ? " ASC" : " DESC";

					if (string.Equals(_donneeTri.Prefix, "LIB", StringComparison.OrdinalIgnoreCase))
					{
						// Tri sur libelle
						foreach (DirectPlanning.dsEntite0.ENTITERow l_ent in _oPlanning.dsEntite.ENTITE.Select(l_filtre, _oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName + l_sens))
						{
							// The position is the count of rows before the first one whose label
							// matches case-insensitively; with duplicate labels the first match
							// wins, and if none matches the result is the full row count. Example:
							// sorted labels A, B, C with target C gives 2.
							if (string.Equals(l_ent.LIB_ENTITE, l_gestEntite.Libelle, StringComparison.OrdinalIgnoreCase) == false)
							{
								f_getOrdreProjectionGroupement = checked(f_getOrdreProjectionGroupement + 1);
							}
							else
							{
								break;
							}
						}
					}
					else
					{
						// Tri sur code
						foreach (DirectPlanning.dsEntite0.ENTITERow l_ent in _oPlanning.dsEntite.ENTITE.Select(l_filtre, _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + l_sens))
						{
							// Same counting, keyed on the entity code instead of the label.
							if (string.Equals(l_ent.COD_ENTITE, l_gestEntite.Code, StringComparison.OrdinalIgnoreCase) == false)
							{
								f_getOrdreProjectionGroupement = checked(f_getOrdreProjectionGroupement + 1);
							}
							else
							{
								break;
							}
						}
					}
				}
			}
			else if (_donneeTri.Element.Contains("GROUPE_RESSOURCE"))
			{
				// This branch must stay before the RESSOURCE one below, since any element
				// containing GROUPE_RESSOURCE also contains RESSOURCE and would otherwise be
				// ranked as a resource.
				claAppGestionGroupeRessource l_gestGrRes = null;
				if (claAppGestionGroupeRessource.Factory(ref _oPlanning, p_code, ref l_gestGrRes, false) == true)
				{
					string l_sens = FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT ? " ASC" : " DESC";

					// The whole sort setting is upper-cased and compared with column names; a null
					// setting falls to the default case.
					switch (FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI?.ToUpperInvariant())
					{
						case "COD_GROUPE_RESSOURCE":
							// Tri sur code
							foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow l_gr in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + l_sens))
							{
								if (string.Equals(l_gr.COD_GROUPE_RESSOURCE, p_code, StringComparison.OrdinalIgnoreCase) == false)
								{
									f_getOrdreProjectionGroupement = checked(f_getOrdreProjectionGroupement + 1);
								}
								else
								{
									break;
								}
							}
							break;
						case "LIB_GROUPE_RESSOURCE":
							// Tri sur libelle
							foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow l_gr in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.LIB_GROUPE_RESSOURCEColumn.ColumnName + l_sens))
							{
								// Rows are sorted by label but matched by code, so the result is
								// the position of the group's code in label order.
								if (string.Equals(l_gr.COD_GROUPE_RESSOURCE, p_code, StringComparison.OrdinalIgnoreCase) == false)
								{
									f_getOrdreProjectionGroupement = checked(f_getOrdreProjectionGroupement + 1);
								}
								else
								{
									break;
								}
							}
							break;
						default:
							// Tri sur numéro
							f_getOrdreProjectionGroupement = l_gestGrRes.Ordre;
							break;
					}
				}
			}
			else if (_donneeTri.Element.Contains("RESSOURCE"))
			{
				// Reached for elements containing RESSOURCE but not GROUPE_RESSOURCE; same scheme
				// as the group branch, applied to resource rows.
				claAppGestionRessource l_gestRes = null;
				if (claAppGestionRessource.Factory(ref _oPlanning, p_code, ref l_gestRes, false) == true)
				{
					string l_sens = FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT ? " ASC" : " DESC";

					switch (FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI?.ToUpperInvariant())
					{
						case "COD_RESSOURCE":
							// Tri sur code
							foreach (DirectPlanning.dsRessource0.RESSOURCERow l_res in _oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName + l_sens))
							{
								if (string.Equals(l_res.COD_RESSOURCE, p_code, StringComparison.OrdinalIgnoreCase) == false)
								{
									f_getOrdreProjectionGroupement = checked(f_getOrdreProjectionGroupement + 1);
								}
								else
								{
									break;
								}
							}
							break;
						case "LIB_RESSOURCE":
							// Tri sur libelle
							foreach (DirectPlanning.dsRessource0.RESSOURCERow l_res in _oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.LIB_RESSOURCEColumn.ColumnName + l_sens))
							{
								// Label order with a code match, as for groups.
								if (string.Equals(l_res.COD_RESSOURCE, p_code, StringComparison.OrdinalIgnoreCase) == false)
								{
									f_getOrdreProjectionGroupement = checked(f_getOrdreProjectionGroupement + 1);
								}
								else
								{
									break;
								}
							}
							break;
						default:
							// Tri sur numéro
							f_getOrdreProjectionGroupement = l_gestRes.Ordre;
							break;
					}
				}
			}

			// The checked additions raise OverflowException instead of wrapping if a count passes
			// int.MaxValue.
			return f_getOrdreProjectionGroupement;
		}

		// Fonction permettant de déterminer l'ordre d'affichage des ressources dans la projection
		private int f_getOrdreProjectionProjection(string p_code)
		{
			// Stays 0 when the factory fails or neither ENTITE nor a known data type applies; only
			// a starred code then moves to 1.
			int f_getOrdreProjectionProjection = 0;

			// Kept so the starred row can be placed right after the plain row of the same code.
			bool l_isStar = false;

			// Parsed from the projection sort setting into its own shared field, independent of
			// the grouping one.
			_donneeProTri = new claStrDonnee(this.FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);

			// Mémorisation du code star et suppression du code star
			if (p_code.Contains(" [*]"))
			{
				p_code = p_code.Replace(" [*]", "");
				l_isStar = true;
			}

			// Read before the branches because every sorted Select below uses it.
			string l_sens = FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION ? " ASC" : " DESC";

			// C'est à partir d'ici que l'ordre commence à être important
			if (string.Equals(_donneeProTri.Element, "ENTITE", StringComparison.OrdinalIgnoreCase))
			{
				// The entity branch needs no factory lookup: it only filters by data number and
				// counts, stepping by one per row.
				string l_filtre = _oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _donneeProTri.NumDonnee;

				if (string.Equals(_donneeProTri.Prefix, "LIB", StringComparison.OrdinalIgnoreCase))
				{
					// Tri sur libelle
					foreach (DirectPlanning.dsEntite0.ENTITERow l_ent in _oPlanning.dsEntite.ENTITE.Select(l_filtre, _oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName + l_sens))
					{
						// Unlike the grouping method, label-sorted entity rows here are matched by
						// code, not by label.
						if (string.Equals(l_ent.COD_ENTITE, p_code, StringComparison.OrdinalIgnoreCase) == false)
						{
							f_getOrdreProjectionProjection = checked(f_getOrdreProjectionProjection + 1);
						}
						else
						{
							break;
						}
					}
				}
				else
				{
					// Tri sur code
					foreach (DirectPlanning.dsEntite0.ENTITERow l_ent in _oPlanning.dsEntite.ENTITE.Select(l_filtre, _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + l_sens))
					{
						if (string.Equals(l_ent.COD_ENTITE, p_code, StringComparison.OrdinalIgnoreCase) == false)
						{
							f_getOrdreProjectionProjection = checked(f_getOrdreProjectionProjection + 1);
						}
						else
						{
							break;
						}
					}
				}
			}
			else
			{
				// Outside the ENTITE sort element, the kind of row comes from the projection
				// zone's data type rather than from the sort setting.
				string l_typeDonnee = this.FormStatus.AffichageActif.ZoneProjection.TypeDonnee;

				if (string.Equals(l_typeDonnee, "RESSOURCE", StringComparison.OrdinalIgnoreCase))
				{
					claAppGestionRessource l_res = null;
					if (claAppGestionRessource.Factory(ref _oPlanning, p_code, ref l_res, false) == true)
					{
						// Adds an ORDRE_RESSOURCE case to those of the grouping method; that case
						// sorts the Ordre column with the chosen direction, whereas the default
						// case below ignores direction.
						switch (FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI?.ToUpperInvariant())
						{
							case "COD_RESSOURCE":
								// Tri sur code
								foreach (DirectPlanning.dsRessource0.RESSOURCERow l_ress in _oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName + l_sens))
								{
									if (string.Equals(l_ress.COD_RESSOURCE, p_code, StringComparison.OrdinalIgnoreCase) == false)
									{
										// Each preceding resource adds 2, leaving a free slot
										// after each one. Example: two resources before the target
										// give 4, and its starred variant becomes 5.
										f_getOrdreProjectionProjection = checked(f_getOrdreProjectionProjection + 2);
									}
									else
									{
										break;
									}
								}
								break;
							case "LIB_RESSOURCE":
								// Tri sur libelle
								foreach (DirectPlanning.dsRessource0.RESSOURCERow l_ress in _oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.LIB_RESSOURCEColumn.ColumnName + l_sens))
								{
									if (string.Equals(l_ress.COD_RESSOURCE, p_code, StringComparison.OrdinalIgnoreCase) == false)
									{
										f_getOrdreProjectionProjection = checked(f_getOrdreProjectionProjection + 2);
									}
									else
									{
										break;
									}
								}
								break;
							case "ORDRE_RESSOURCE":
								// Tri sur ORDRE
								foreach (DirectPlanning.dsRessource0.RESSOURCERow l_ress in _oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName + l_sens))
								{
									if (string.Equals(l_ress.COD_RESSOURCE, p_code, StringComparison.OrdinalIgnoreCase) == false)
									{
										f_getOrdreProjectionProjection = checked(f_getOrdreProjectionProjection + 2);
									}
									else
									{
										break;
									}
								}
								break;
							default:
								// Tri sur numero
								f_getOrdreProjectionProjection = checked(l_res.Ordre * 2 - 1); // le nombre de lignes affichées
								break;
						}
					}
				}
				else if (string.Equals(l_typeDonnee, "GROUPE_RESSOURCE", StringComparison.OrdinalIgnoreCase))
				{
					claAppGestionGroupeRessource l_grp = null;
					// Same layout as for resources, applied to resource groups.
					if (claAppGestionGroupeRessource.Factory(ref _oPlanning, p_code, ref l_grp, false) == true)
					{
						switch (FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI?.ToUpperInvariant())
						{
							case "COD_GROUPE_RESSOURCE":
								// Tri sur code
								foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow l_grRess in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + l_sens))
								{
									if (string.Equals(l_grRess.COD_GROUPE_RESSOURCE, p_code, StringComparison.OrdinalIgnoreCase) == false)
									{
										f_getOrdreProjectionProjection = checked(f_getOrdreProjectionProjection + 2);
									}
									else
									{
										break;
									}
								}
								break;
							case "LIB_GROUPE_RESSOURCE":
								// Tri sur libelle
								foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow l_grRess in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.LIB_GROUPE_RESSOURCEColumn.ColumnName + l_sens))
								{
									if (string.Equals(l_grRess.COD_GROUPE_RESSOURCE, p_code, StringComparison.OrdinalIgnoreCase) == false)
									{
										f_getOrdreProjectionProjection = checked(f_getOrdreProjectionProjection + 2);
									}
									else
									{
										break;
									}
								}
								break;
							case "ORDRE_GROUPE_RESSOURCE":
								// Tri sur ORDRE
								foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow l_grRess in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName + l_sens))
								{
									if (string.Equals(l_grRess.COD_GROUPE_RESSOURCE, p_code, StringComparison.OrdinalIgnoreCase) == false)
									{
										f_getOrdreProjectionProjection = checked(f_getOrdreProjectionProjection + 2);
									}
									else
									{
										break;
									}
								}
								break;
							default:
								// Tri sur numéro
								f_getOrdreProjectionProjection = checked(l_grp.Ordre * 2 - 1); // le nombre de lignes affichées
								break;
						}
					}
				}
			}

			// Applied last, after every branch, so the starred row sits one step after the
			// position computed for its plain code.
			if (l_isStar == true)
				f_getOrdreProjectionProjection = checked(f_getOrdreProjectionProjection + 1);

			return f_getOrdreProjectionProjection;
		}
	}
}
