/*
 * Builds and updates the Gantt chart's data for one planning task: the row values of a task bar,
 * its projection (display row) and grouping, its links, and its highlighted or dimmed state. Task
 * nodes are filled as a 65-slot object array by the Node_Set* helpers and then added to the
 * "Maindata" table. Links live in the "Relations" table. Groupings and projections are registered
 * either up front by Initialise_Chargement_Projections or one at a time as nodes are added, and
 * the shared flag _blnProjectionsChargees chooses between the two. Most Node_Set* helpers come in
 * pairs, one writing a live VcNode and one writing a node array, with the same rules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;

namespace VelneTro
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
		/// <summary>
		/// Adds the chart row a task needs, returning a boxed bool that is true only if a row was
		/// added. The task must be loaded, a display must be active, and any active sort key must
		/// group by resource. The task's resource and section must be visible, and the task must
		/// overlap the horizon strictly: a task ending exactly at the horizon start is rejected.
		/// </summary>
		public object Xgantt_Ajoute_Projection(claAppGestionTache p_oclaTache)
		{
			bool w_blnAjoute = false;
			dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] w_visibleSections = null;
			dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] w_visibleRessources = null;
			if (!p_oclaTache.EstCharger)
			{
				return false;
			}
			if (_oFormStatus == null || FormStatus.AffichageActif == null)
			{
				return false;
			}
			if (_donneeTri != null || _donneeProTri != null)
			{
				if ((_donneeTri != null && !_donneeTri.Key.Contains("GROUPE_RESSOURCE")) || (_donneeProTri != null && !_donneeProTri.Key.Contains("RESSOURCE")))
				{
					return false;
				}
			}
			w_visibleSections = _oFormStatus.AffichageActif.GetSectionsVisible();
			w_visibleRessources = _oFormStatus.AffichageActif.GetRessourcesVisible();
			if (!FormStatus.AffichageActif.EstRessourceVisible(p_oclaTache.Code_Ressource, w_visibleRessources))
			{
				return false;
			}
			if (!FormStatus.AffichageActif.EstSectionVisible(p_oclaTache.GroupeRessource.Code_Groupe_Ressource, w_visibleSections))
			{
				return false;
			}
			if (!(p_oclaTache.Date_Debut_Tache < FormStatus.AffichageActif.DateFinHorizon) || !(p_oclaTache.Date_Fin_Tache > FormStatus.AffichageActif.DateDebutHorizon))
			{
				return false;
			}
			string w_strCodeGroupement = f_getCodeGroupementByTache(p_oclaTache);
			string w_strCodeProjection = f_getCodeProjectionByTache(p_oclaTache);
			int w_intOrdreProjection = f_getOrdreProjectionProjection(p_oclaTache.Ressource.Code_Ressource);
			// Planned tasks use the plain projection code. Unplanned tasks get their own row,
			// suffixed " [*]", with order + 1. For example, order 3 gives the starred row order 4,
			// so it sits just below the planned row of the same resource. That row is added only
			// when the display does not exclude tasks still to plan.
			if (p_oclaTache.Est_Planifier)
			{
				if (XGantt_Ajoute_Projection(w_strCodeProjection, f_getLibelleProjectionByTache(p_oclaTache), w_strCodeGroupement, f_getCodeIdProjection(w_strCodeGroupement, w_strCodeProjection), p_oclaTache.GetCodeCalendrier(), w_intOrdreProjection, true))
				{
					((Control)Gantt).Update();
					w_blnAjoute = true;
				}
			}
			else if (!FormStatus.AffichageExclusionAPlanifier)
			{
				w_strCodeProjection = w_strCodeProjection + " [*]";
				w_intOrdreProjection++;
				if (XGantt_Ajoute_Projection(w_strCodeProjection, f_getLibelleProjectionByTache(p_oclaTache) + " [*]", w_strCodeGroupement, f_getCodeIdProjection(w_strCodeGroupement, w_strCodeProjection), p_oclaTache.GetCodeCalendrier(), w_intOrdreProjection, true))
				{
					((Control)Gantt).Update();
					w_blnAjoute = true;
				}
			}
			return w_blnAjoute;
		}

		/// <summary>
		/// Restores a node's normal look: lines, colors and markers are recomputed first. The
		/// highlight color, when highlighting is on, then overrides only the task's main color
		/// slot.
		/// </summary>
		private void f_Mise_En_Evidence_Noeud_Actif(object[] p_tabNode, claAppGestionTache p_Tache)
		{
			if (p_tabNode == null)
			{
				return;
			}
			Node_SetLignesEtCouleurs(p_tabNode, p_Tache);
			Node_SetMarqueurs(p_tabNode, p_Tache);
			if (_frmMain.MiseEnEvidence())
			{
				p_tabNode[NODE_MAP_TACHE] = _frmMain.MiseEnEvidenceCouleurCourante();
			}
		}

		/// <summary>
		/// Dims a node by writing INACTIF into its task color, into each imposed layer color, and
		/// into each marker color it shows.
		/// </summary>
		private void f_Mise_En_Evidence_Noeud_Inactif(object[] p_tabNode, claAppGestionTache p_Tache)
		{
			claGanttAffichage w_oAffichage = default(claGanttAffichage);
			bool[] w_tabFlagImposeCouleur = new bool[5];
			string[] w_tabCouleurLayer = new string[5];
			if (p_tabNode == null)
			{
				return;
			}
			try
			{
				p_tabNode[NODE_MAP_TACHE] = INACTIF;
				w_oAffichage = _oFormStatus.AffichageActif;
				w_tabFlagImposeCouleur[0] = w_oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_1;
				w_tabCouleurLayer[0] = w_oAffichage.Enregistrement.ZONE_COULEUR_LAYER_1;
				w_tabFlagImposeCouleur[1] = w_oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_2;
				w_tabCouleurLayer[1] = w_oAffichage.Enregistrement.ZONE_COULEUR_LAYER_2;
				w_tabFlagImposeCouleur[2] = w_oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_3;
				w_tabCouleurLayer[2] = w_oAffichage.Enregistrement.ZONE_COULEUR_LAYER_3;
				w_tabFlagImposeCouleur[3] = w_oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_4;
				w_tabCouleurLayer[3] = w_oAffichage.Enregistrement.ZONE_COULEUR_LAYER_4;
				w_tabFlagImposeCouleur[4] = w_oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_5;
				w_tabCouleurLayer[4] = w_oAffichage.Enregistrement.ZONE_COULEUR_LAYER_5;
				checked
				{
					// Looks only at layers the display actually shows: with NB_LIGNE_PAR_TACHE =
					// 2, only i = 0 and 1 can match. Slot 11 + i holds the layer's value and slot
					// 17 + i its color, which is dimmed only when the layer has a value.
					for (short i = 0; i <= 4; i++)
					{
						if (w_oAffichage.Enregistrement.NB_LIGNE_PAR_TACHE >= i + 1 && w_tabFlagImposeCouleur[i])
						{
							new claZoneDonnee(w_tabCouleurLayer[i]);
							if (p_tabNode[11 + i] != null)
							{
								p_tabNode[17 + i] = INACTIF;
							}
						}
					}
					// A marker slot of 0 means no marker, so it is left at 0 to avoid drawing a
					// dimmed marker where none exists. The cast requires any non-null value to be
					// a boxed int.
					if (p_tabNode[NODE_MAP_MARQUEUR1] != null && (int)p_tabNode[NODE_MAP_MARQUEUR1] != 0)
					{
						p_tabNode[NODE_MAP_MARQUEUR1] = INACTIF;
					}
					if (p_tabNode[NODE_MAP_MARQUEUR2] != null && (int)p_tabNode[NODE_MAP_MARQUEUR2] != 0)
					{
						p_tabNode[NODE_MAP_MARQUEUR2] = INACTIF;
					}
					if (p_tabNode[NODE_MAP_MARQUEUR3] != null && (int)p_tabNode[NODE_MAP_MARQUEUR3] != 0)
					{
						p_tabNode[NODE_MAP_MARQUEUR3] = INACTIF;
					}
					if (p_tabNode[NODE_MAP_MARQUEUR4] != null && (int)p_tabNode[NODE_MAP_MARQUEUR4] != 0)
					{
						p_tabNode[NODE_MAP_MARQUEUR4] = INACTIF;
					}
					if (p_tabNode[NODE_MAP_MARQUEUR5] != null && (int)p_tabNode[NODE_MAP_MARQUEUR5] != 0)
					{
						p_tabNode[NODE_MAP_MARQUEUR5] = INACTIF;
					}
					if (p_tabNode[NODE_MAP_MARQUEUR6] != null && (int)p_tabNode[NODE_MAP_MARQUEUR6] != 0)
					{
						p_tabNode[NODE_MAP_MARQUEUR6] = INACTIF;
					}
					if (p_tabNode[NODE_MAP_MARQUEUR7] != null && (int)p_tabNode[NODE_MAP_MARQUEUR7] != 0)
					{
						p_tabNode[NODE_MAP_MARQUEUR7] = INACTIF;
					}
					if (p_tabNode[NODE_MAP_MARQUEUR8] != null && (int)p_tabNode[NODE_MAP_MARQUEUR8] != 0)
					{
						p_tabNode[NODE_MAP_MARQUEUR8] = INACTIF;
					}
					if (p_tabNode[NODE_MAP_MARQUEUR9] != null && (int)p_tabNode[NODE_MAP_MARQUEUR9] != 0)
					{
						p_tabNode[NODE_MAP_MARQUEUR9] = INACTIF;
					}
					if (p_tabNode[NODE_MAP_MARQUEUR10] != null && (int)p_tabNode[NODE_MAP_MARQUEUR10] != 0)
					{
						p_tabNode[NODE_MAP_MARQUEUR10] = INACTIF;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the 65-slot array for a task, stores it as a new record in "Maindata", and
		/// returns null. The task identifier goes in slot 0 and again in slot 54, and slots 59, 60
		/// and 62 start at 0.
		/// </summary>
		protected VcNode Chargement_Ajouter_1_Node(claAppGestionTache p_Tache)
		{
			object[] tabNode = new object[65];
			tabNode[0] = p_Tache.Identifiant;
			tabNode[54] = p_Tache.Identifiant;
			tabNode[60] = 0;
			tabNode[62] = 0;
			// The fill order matters: markers are written after their sizes, and Node_SetInactif
			// runs last so the dimmed values override the colors just computed.
			Node_SetDates(tabNode, p_Tache);
			Node_SetProjection(tabNode, p_Tache);
			Node_SetAffichage(tabNode, p_Tache);
			Node_SetEtatTache(tabNode, p_Tache);
			Node_SetAlerte(tabNode, p_Tache);
			Node_SetTailleMarqueurs(tabNode, p_Tache);
			Node_SetMarqueurs(tabNode, p_Tache);
			if (_frmMain.MiseEnEvidenceActive())
			{
				Node_SetInactif(tabNode);
			}
			tabNode[59] = 0;
			VcDataRecord obj_newDataRecord = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.Add(tabNode);
			obj_newDataRecord.Update();
			// When projections were not registered up front, the node's own grouping and
			// projection are registered here from the stored record fields, so each new node
			// brings its row along.
			if (!_blnProjectionsChargees)
			{
				XGantt_Ajoute_Groupement(Conversions.ToString(string_DataField(obj_newDataRecord, NODE_COD_GROUPEMENT)), Conversions.ToString(string_DataField(obj_newDataRecord, NODE_LIB_GROUPEMENT)), f_getOrdreProjectionGroupement(Conversions.ToString(string_DataField(obj_newDataRecord, NODE_COD_GROUPEMENT))), true);
				XGantt_Ajoute_Projection(Conversions.ToString(string_DataField(obj_newDataRecord, NODE_COD_PROJECTION)), Conversions.ToString(string_DataField(obj_newDataRecord, NODE_LIB_PROJECTION)), Conversions.ToString(string_DataField(obj_newDataRecord, NODE_COD_GROUPEMENT)), Conversions.ToString(string_DataField(obj_newDataRecord, NODE_COD_PROJECTION_ID)), Conversions.ToString(string_DataField(obj_newDataRecord, NODE_COD_CALENDRIER)), f_getOrdreProjectionProjection(Conversions.ToString(string_DataField(obj_newDataRecord, NODE_COD_PROJECTION))), true);
			}
			return null;
		}

		/// <summary>
		/// Registers every grouping and then every projection, each set sorted by key in the order
		/// the active display asks for. _blnProjectionACharger is set whether or not anything was
		/// registered.
		/// </summary>
		private void Initialise_Chargement_Projections()
		{
			Dictionary<string, int> dicPos = new Dictionary<string, int>();
			bool hasHorsGroupement = false;
			if (!_blnProjectionsChargees)
			{
				int intOrdreProj = 0;
				Dictionary<string, object[]> dicTemp;
				if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT)
				{
					dicTemp = w_tabGroupement.OrderBy((KeyValuePair<string, object[]> s) => s.Key).ToDictionary((KeyValuePair<string, object[]> k) => k.Key, (KeyValuePair<string, object[]> v) => v.Value);
				}
				else
				{
					dicTemp = w_tabGroupement.OrderByDescending((KeyValuePair<string, object[]> s) => s.Key).ToDictionary((KeyValuePair<string, object[]> k) => k.Key, (KeyValuePair<string, object[]> v) => v.Value);
				}
				// Groupings get orders 0, 1, 2… in sorted order. dicPos records every grouping
				// code, so a projection can only refer to a grouping listed in w_tabGroupement.
				foreach (object[] tabL2 in dicTemp.Values)
				{
					XGantt_Ajoute_Groupement(Conversions.ToString(tabL2[0]), Conversions.ToString(tabL2[1]), intOrdreProj, true);
					intOrdreProj++;
					dicPos.Add(Conversions.ToString(tabL2[0]), 0);
				}
				intOrdreProj = 0;
				if (FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)
				{
					dicTemp = w_tabProjection.OrderBy((KeyValuePair<string, object[]> s) => s.Key).ToDictionary((KeyValuePair<string, object[]> k) => k.Key, (KeyValuePair<string, object[]> v) => v.Value);
				}
				else
				{
					dicTemp = w_tabProjection.OrderByDescending((KeyValuePair<string, object[]> s) => s.Key).ToDictionary((KeyValuePair<string, object[]> k) => k.Key, (KeyValuePair<string, object[]> v) => v.Value);
				}
				foreach (object[] tabL3 in dicTemp.Values)
				{
					checked
					{
						// A projection with a blank grouping code is attached to a "#" grouping,
						// labelled "none", that is created once with order int.MaxValue so it
						// sorts last. dicPos.Add throws if a grouping already uses the code "#".
						if (string.IsNullOrWhiteSpace(Conversions.ToString(tabL3[3])))
						{
							if (!hasHorsGroupement)
							{
								dicPos.Add("#", 0);
								XGantt_Ajoute_Groupement("#", Conversions.ToString(_oBag.Local.GetText(0, "_#3919", "Aucun(e)")), int.MaxValue, true);
								hasHorsGroupement = true;
							}
							intOrdreProj = int.MaxValue;
							// Writes "#" back into the projection's own array, which is the same
							// array held by w_tabProjection, so later reads see the grouping it
							// was given.
							tabL3[3] = "#";
						}
						else
						{
							// This lookup throws KeyNotFoundException for a grouping code that was
							// not registered above. In both branches below, the order passed to
							// the chart comes from f_getOrdreProjectionProjection.
							intOrdreProj = dicPos[Conversions.ToString(tabL3[3])];
						}
						// A starred projection also needs its planned twin. The twin is registered
						// first at order n and the starred row at n + 1, matching the layout
						// Xgantt_Ajoute_Projection uses when adding rows one at a time.
						if (Conversions.ToString(tabL3[0]).EndsWith(" [*]"))
						{
							intOrdreProj = f_getOrdreProjectionProjection(Conversions.ToString(tabL3[0]).Replace(" [*]", ""));
							XGantt_Ajoute_Projection(Conversions.ToString(tabL3[0]).Replace(" [*]", ""), Conversions.ToString(tabL3[1]).Replace(" [*]", ""), Conversions.ToString(tabL3[3]), f_getCodeIdProjection(Conversions.ToString(tabL3[3]), Conversions.ToString(tabL3[0]).Replace(" [*]", "")), Conversions.ToString(tabL3[4]), intOrdreProj, true);
							intOrdreProj++;
							XGantt_Ajoute_Projection(Conversions.ToString(tabL3[0]), Conversions.ToString(tabL3[1]), Conversions.ToString(tabL3[3]), f_getCodeIdProjection(Conversions.ToString(tabL3[3]), Conversions.ToString(tabL3[0])), Conversions.ToString(tabL3[4]), intOrdreProj, true);
						}
						else
						{
							intOrdreProj = f_getOrdreProjectionProjection(Conversions.ToString(tabL3[0]));
							XGantt_Ajoute_Projection(Conversions.ToString(tabL3[0]), Conversions.ToString(tabL3[1]), Conversions.ToString(tabL3[3]), f_getCodeIdProjection(Conversions.ToString(tabL3[3]), Conversions.ToString(tabL3[0])), Conversions.ToString(tabL3[4]), intOrdreProj, true);
						}
					}
				}
			}
			_blnProjectionACharger = true;
		}

		/// <summary>
		/// Removes a task from the chart. The records of its loaded outgoing and incoming links are
		/// deleted before the task's own record. A link record is found by the key
		/// "source-destination-1-1", and records already absent are skipped.
		/// </summary>
		protected void Chargement_Supprimer_1_Node(claAppGestionTache p_Tache)
		{
			VcDataRecordCollection obj_RecordCollection_Lien = Gantt.DataTableCollection.DataTableByName("Relations").DataRecordCollection;
			foreach (claAppGestionLien w_Lien in p_Tache.LiensSortants(false))
			{
				if (w_Lien.EstCharger)
				{
					string w_strLienKey = w_Lien.Identifiant_Source.ToString() + "-" + w_Lien.Identifiant_Destination.ToString() + "-1-1";
					VcDataRecord obj_DataRecordL = obj_RecordCollection_Lien.DataRecordByID(w_strLienKey);
					if (obj_DataRecordL != null)
					{
						obj_DataRecordL.Delete();
					}
				}
			}
			foreach (claAppGestionLien w_Lien2 in p_Tache.LiensEntrants(false))
			{
				if (w_Lien2.EstCharger)
				{
					string w_strLienKey2 = w_Lien2.Identifiant_Source.ToString() + "-" + w_Lien2.Identifiant_Destination.ToString() + "-1-1";
					VcDataRecord obj_DataRecordL2 = obj_RecordCollection_Lien.DataRecordByID(w_strLienKey2);
					if (obj_DataRecordL2 != null)
					{
						obj_DataRecordL2.Delete();
					}
				}
			}
			VcDataRecordCollection obj_RecordCollection_Node = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection;
			VcDataRecord obj_DataRecord = obj_RecordCollection_Node.DataRecordByID(p_Tache.Identifiant);
			if (obj_DataRecord != null)
			{
				obj_DataRecord.Delete();
			}
		}

		/// <summary>
		/// Adds to the chart each link arriving at and leaving this task, but only when both this
		/// task and the task at the other end pass the form's visibility test.
		/// </summary>
		protected void Chargement_Ajouter_Liens_du_Node(dsTache1.TACHERow p_rowTache)
		{
			foreach (dsLien0.LIENRow w_rowLienSource in _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(p_rowTache.ID_TACHE))
			{
				dsLien0.LIENRow w_rowLien = w_rowLienSource;
				dsTache1.TACHERow w_rowTacheOpposee = _oPlanning.dsTache.TACHE.FindByID_TACHE(w_rowLien.ID_TACHE_SOURCE);
				if (_oFormStatus.Tache_Est_Visible(p_rowTache, null, null) && _oFormStatus.Tache_Est_Visible(w_rowTacheOpposee, null, null))
				{
					Chargement_Ajouter_1_Lien(w_rowLien);
				}
			}
			foreach (dsLien0.LIENRow w_rowLienSource2 in _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(p_rowTache.ID_TACHE))
			{
				dsLien0.LIENRow w_rowLien = w_rowLienSource2;
				dsTache1.TACHERow w_rowTacheOpposee2 = _oPlanning.dsTache.TACHE.FindByID_TACHE(w_rowLien.ID_TACHE_DESTINATION);
				if (_oFormStatus.Tache_Est_Visible(p_rowTache, null, null) && _oFormStatus.Tache_Est_Visible(w_rowTacheOpposee2, null, null))
				{
					Chargement_Ajouter_1_Lien(w_rowLien);
				}
			}
		}

		/// <summary>
		/// Copies a task's dates into a live node and widens the chart's time scale to keep the bar
		/// in view.
		/// </summary>
		public void Node_SetDates(VcNode p_Node, dsTache1.TACHERow p_rowTache)
		{
			if (!p_rowTache.FLAG_TACHE_COMMENCEE)
			{
				p_Node.set_DataField(NODE_DATE_DEBUT_TACHE, p_rowTache.DATE_DEBUT_TACHE);
			}
			else
			{
				p_Node.set_DataField(NODE_DATE_DEBUT_TACHE, p_rowTache.DATE_DEBUT_TACHE);
			}
			p_Node.set_DataField(NODE_DATE_DEBUT_TACHE, p_rowTache.DATE_DEBUT_TACHE);
			// Widens the start only for tasks starting inside the horizon. For example, with the
			// scale starting on day 10 and a task starting on day 8, the scale moves to day 1, a
			// week of margin before the bar.
			if (_oFormStatus.AffichageActif.DateDebutHorizon <= p_rowTache.DATE_DEBUT_TACHE && DateTime.Compare(obj_gantt.TimeScaleStart, p_rowTache.DATE_DEBUT_TACHE) > 0)
			{
				obj_gantt.TimeScaleStart = p_rowTache.DATE_DEBUT_TACHE.AddDays(-7.0);
			}
			p_Node.set_DataField(NODE_DATE_FIN_TACHE, p_rowTache.DATE_FIN_TACHE);
			// Mirrors the start rule: a task ending before the horizon end but after the scale end
			// pushes the scale end to 7 days past the task end.
			if (_oFormStatus.AffichageActif.DateFinHorizon >= p_rowTache.DATE_FIN_TACHE && DateTime.Compare(obj_gantt.TimeScaleEnd, p_rowTache.DATE_FIN_TACHE) < 0)
			{
				obj_gantt.TimeScaleEnd = p_rowTache.DATE_FIN_TACHE.AddDays(7.0);
			}
			p_Node.set_DataField(NODE_DUREE_TACHE, p_rowTache.DUREE_TACHE_PLANIFIEE);
			if (!p_rowTache.FLAG_TACHE_COMMENCEE)
			{
				p_Node.set_DataField(NODE_DATE_DEBUT_INITIALE, p_rowTache.DATE_DEBUT_TACHE);
			}
			else
			{
				p_Node.set_DataField(NODE_DATE_DEBUT_INITIALE, p_rowTache.DATE_DEBUT_TACHE);
			}
			p_Node.set_DataField(NODE_DATE_FIN_INITIALE, p_rowTache.DATE_FIN_TACHE);
			// Setup time is drawn only when the display shows the setup layer, and 0 otherwise. A
			// task not yet started shows planned setup. A started task whose setup is finished
			// shows realised setup. Otherwise the larger of the two is shown, so planned 2 with
			// realised 3 gives 3.
			if (_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_LAYER_REGLAGE)
			{
				if (!p_rowTache.FLAG_TACHE_COMMENCEE)
				{
					p_Node.set_DataField(NODE_DUREE_REGLAGE, p_rowTache.DUREE_REGLAGE_PREVUE);
				}
				else if (p_rowTache.FLAG_REGLAGE_REALISE_TERMINE)
				{
					p_Node.set_DataField(NODE_DUREE_REGLAGE, p_rowTache.DUREE_REGLAGE_REALISEE);
				}
				else
				{
					p_Node.set_DataField(NODE_DUREE_REGLAGE, Math.Max(p_rowTache.DUREE_REGLAGE_PREVUE, p_rowTache.DUREE_REGLAGE_REALISEE));
				}
			}
			else
			{
				p_Node.set_DataField(NODE_DUREE_REGLAGE, 0);
			}
		}

		/// <summary>
		/// Array form of Node_SetDates, used while building a new node. It also fills the
		/// transition start and the increased duration with the task start and the planned
		/// duration.
		/// </summary>
		public void Node_SetDates(object[] p_tab_Node, dsTache1.TACHERow p_rowTache)
		{
			if (!p_rowTache.FLAG_TACHE_COMMENCEE)
			{
				p_tab_Node[NODE_DATE_DEBUT_TACHE] = p_rowTache.DATE_DEBUT_TACHE;
			}
			else
			{
				p_tab_Node[NODE_DATE_DEBUT_TACHE] = p_rowTache.DATE_DEBUT_TACHE;
			}
			p_tab_Node[NODE_DATE_DEBUT_TACHE] = p_rowTache.DATE_DEBUT_TACHE;
			p_tab_Node[NODE_DATE_DEBUT_TRANSITION] = p_rowTache.DATE_DEBUT_TACHE;
			if (_oFormStatus.AffichageActif.DateDebutHorizon <= p_rowTache.DATE_DEBUT_TACHE && DateTime.Compare(obj_gantt.TimeScaleStart, p_rowTache.DATE_DEBUT_TACHE) > 0)
			{
				obj_gantt.TimeScaleStart = p_rowTache.DATE_DEBUT_TACHE.AddDays(-7.0);
			}
			p_tab_Node[NODE_DATE_FIN_TACHE] = p_rowTache.DATE_FIN_TACHE;
			p_tab_Node[NODE_DUREE_TACHE] = p_rowTache.DUREE_TACHE_PLANIFIEE;
			p_tab_Node[NODE_DUREE_TACHE_MAJOREE] = p_rowTache.DUREE_TACHE_PLANIFIEE;
			// The end is widened when the horizon end is not before the task start and the scale
			// end is before the task end, then set 7 days past the task end.
			if (_oFormStatus.AffichageActif.DateFinHorizon >= p_rowTache.DATE_DEBUT_TACHE && DateTime.Compare(obj_gantt.TimeScaleEnd, p_rowTache.DATE_FIN_TACHE) < 0)
			{
				obj_gantt.TimeScaleEnd = p_rowTache.DATE_FIN_TACHE.AddDays(7.0);
			}
			if (!p_rowTache.FLAG_TACHE_COMMENCEE)
			{
				p_tab_Node[NODE_DATE_DEBUT_INITIALE] = p_rowTache.DATE_DEBUT_TACHE;
			}
			else
			{
				p_tab_Node[NODE_DATE_DEBUT_INITIALE] = p_rowTache.DATE_DEBUT_TACHE;
			}
			p_tab_Node[NODE_DATE_FIN_INITIALE] = p_rowTache.DATE_FIN_TACHE;
			if (_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_LAYER_REGLAGE)
			{
				if (!p_rowTache.FLAG_TACHE_COMMENCEE)
				{
					p_tab_Node[NODE_DUREE_REGLAGE] = p_rowTache.DUREE_REGLAGE_PREVUE;
				}
				else if (p_rowTache.FLAG_REGLAGE_REALISE_TERMINE)
				{
					p_tab_Node[NODE_DUREE_REGLAGE] = p_rowTache.DUREE_REGLAGE_REALISEE;
				}
				else
				{
					p_tab_Node[NODE_DUREE_REGLAGE] = Math.Max(p_rowTache.DUREE_REGLAGE_PREVUE, p_rowTache.DUREE_REGLAGE_REALISEE);
				}
			}
			else
			{
				p_tab_Node[NODE_DUREE_REGLAGE] = 0;
			}
		}

		/// <summary>
		/// Sizes and positions a live node's markers. When the horizontal marker set
		/// (_Largeur_Ensemble_MarqueursH) is wider than the task, the size is the planned duration
		/// split among the visible markers. For example, duration 8, set width 10 and 4 visible
		/// markers give 2. Otherwise the size comes from the registry setting in days.
		/// </summary>
		public void Node_SetTailleMarqueurs(VcNode p_Node, dsTache1.TACHERow p_rowTache)
		{
			int w_intTailleMarqueurH = 0;
			if (_Largeur_Ensemble_MarqueursH > p_rowTache.DUREE_TACHE_PLANIFIEE)
			{
				w_intTailleMarqueurH = (int)(p_rowTache.DUREE_TACHE_PLANIFIEE / _Nb_MarqueursH_Visibles);
			}
			else
			{
				w_intTailleMarqueurH = Conversions.ToInteger(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.SOUS_CHAPITRE_AFFICHAGE, eSousChapitreSysRegistre_General.GANTT, eCleSysRegistre_Taches.TAILLE_MARQUEUR_HORIZONTAL_EN_JOURS));
			}
			string w_strCodeCalendrier = null;
			// Tasks still to plan are measured on "BaseCalendar". Other tasks use their own
			// calendar code, so marker offsets follow working time.
			w_strCodeCalendrier = ((!p_rowTache.FLAG_TACHE_A_PLANIFIER) ? p_rowTache.SUP_COD_CALENDRIER : "BaseCalendar");
			checked
			{
				// Markers 2 to 5 start 1, 2, 3 and 4 marker sizes after the task start. In this
				// checked block an overflowing multiplication throws.
				p_Node.set_DataField(NODE_DATE_DEBUT_MARQUEUR2, _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, w_intTailleMarqueurH, w_strCodeCalendrier));
				p_Node.set_DataField(NODE_DATE_DEBUT_MARQUEUR3, _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, w_intTailleMarqueurH * 2, w_strCodeCalendrier));
				p_Node.set_DataField(NODE_DATE_DEBUT_MARQUEUR4, _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, w_intTailleMarqueurH * 3, w_strCodeCalendrier));
				p_Node.set_DataField(NODE_DATE_DEBUT_MARQUEUR5, _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, w_intTailleMarqueurH * 4, w_strCodeCalendrier));
				p_Node.set_DataField(NODE_TAILLE_MARQUEURH, w_intTailleMarqueurH);
				// The vertical marker is capped at two units less than the planned duration and
				// starts size + 1 units before the task end. For example, duration 3 with size 2
				// gives size 1, starting 2 units before the end. Below a duration of 2 the size
				// becomes negative. The horizontal size has already been stored without this cap.
				int w_intDureePlanifiee = (int)p_rowTache.DUREE_TACHE_PLANIFIEE - 2;
				if (w_intTailleMarqueurH > w_intDureePlanifiee)
				{
					w_intTailleMarqueurH = w_intDureePlanifiee;
				}
				p_Node.set_DataField(NODE_DATE_DEBUT_MARQUEURV, _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_FIN_TACHE, -w_intTailleMarqueurH - 1, w_strCodeCalendrier));
				p_Node.set_DataField(NODE_TAILLE_MARQUEURV, w_intTailleMarqueurH);
			}
		}

		/// <summary>
		/// Array form of Node_SetTailleMarqueurs, with the same sizing and calendar rules, used
		/// when a new node is built.
		/// </summary>
		public void Node_SetTailleMarqueurs(object[] p_tab_Node, dsTache1.TACHERow p_rowTache)
		{
			int w_intTailleMarqueurH = 0;
			if (_Largeur_Ensemble_MarqueursH > p_rowTache.DUREE_TACHE_PLANIFIEE)
			{
				w_intTailleMarqueurH = (int)(p_rowTache.DUREE_TACHE_PLANIFIEE / _Nb_MarqueursH_Visibles);
			}
			else
			{
				w_intTailleMarqueurH = Conversions.ToInteger(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.SOUS_CHAPITRE_AFFICHAGE, eSousChapitreSysRegistre_General.GANTT, eCleSysRegistre_Taches.TAILLE_MARQUEUR_HORIZONTAL_EN_JOURS));
			}
			string w_strCodeCalendrier = null;
			w_strCodeCalendrier = ((!p_rowTache.FLAG_TACHE_A_PLANIFIER) ? p_rowTache.SUP_COD_CALENDRIER : "BaseCalendar");
			checked
			{
				p_tab_Node[NODE_DATE_DEBUT_MARQUEUR2] = _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, w_intTailleMarqueurH, w_strCodeCalendrier);
				p_tab_Node[NODE_DATE_DEBUT_MARQUEUR3] = _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, w_intTailleMarqueurH * 2, w_strCodeCalendrier);
				p_tab_Node[NODE_DATE_DEBUT_MARQUEUR4] = _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, w_intTailleMarqueurH * 3, w_strCodeCalendrier);
				p_tab_Node[NODE_DATE_DEBUT_MARQUEUR5] = _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_DEBUT_TACHE, w_intTailleMarqueurH * 4, w_strCodeCalendrier);
				p_tab_Node[NODE_TAILLE_MARQUEURH] = w_intTailleMarqueurH;
				int w_intDureePlanifiee = (int)p_rowTache.DUREE_TACHE_PLANIFIEE - 2;
				if (w_intTailleMarqueurH > w_intDureePlanifiee)
				{
					w_intTailleMarqueurH = w_intDureePlanifiee;
				}
				p_tab_Node[NODE_DATE_DEBUT_MARQUEURV] = _oPlanning.Chrono.Calendrier_AddDuration(p_rowTache.DATE_FIN_TACHE, -w_intTailleMarqueurH - 1, w_strCodeCalendrier);
				p_tab_Node[NODE_TAILLE_MARQUEURV] = w_intTailleMarqueurH;
			}
		}

		/// <summary>
		/// Copies the task's ten marker colors into fields 34–43 and their patterns into fields
		/// 44–53 of a live node. Row i of the 10×2 table holds the color in column 0 and the
		/// pattern in column 1.
		/// </summary>
		public void Node_SetMarqueurs(VcNode p_Node, dsTache1.TACHERow p_rowTache)
		{
			object[,] w_tabMarqueurs = new object[10, 2];
			w_tabMarqueurs = _oPlanning.GetCouleursMotifsMarqueurs_ByIdTache(p_rowTache.ID_TACHE);
			checked
			{
				for (int i = 0; i <= 9; i++)
				{
					// On a finished task, every present marker is drawn white. A color of 0 is
					// kept, so absent markers stay absent.
					if (p_rowTache.FLAG_TACHE_TERMINEE && Conversions.ToInteger(w_tabMarqueurs[i, 0]) != 0)
					{
						p_Node.set_DataField((short)(34 + i), Color.White.ToArgb());
					}
					else
					{
						p_Node.set_DataField((short)(34 + i), w_tabMarqueurs[i, 0]);
					}
					p_Node.set_DataField((short)(44 + i), w_tabMarqueurs[i, 1]);
				}
			}
		}

		/// <summary>
		/// Array form of Node_SetMarqueurs, with the same layout and the same white rule for
		/// finished tasks.
		/// </summary>
		public void Node_SetMarqueurs(object[] p_tab_Node, dsTache1.TACHERow p_rowTache)
		{
			object[,] w_tabMarqueurs = new object[10, 2];
			w_tabMarqueurs = _oPlanning.GetCouleursMotifsMarqueurs_ByIdTache(p_rowTache.ID_TACHE);
			checked
			{
				for (int i = 0; i <= 9; i++)
				{
					if (p_rowTache.FLAG_TACHE_TERMINEE && Conversions.ToInteger(w_tabMarqueurs[i, 0]) != 0)
					{
						p_tab_Node[34 + i] = Color.White.ToArgb();
					}
					else
					{
						p_tab_Node[34 + i] = w_tabMarqueurs[i, 0];
					}
					p_tab_Node[44 + i] = w_tabMarqueurs[i, 1];
				}
			}
		}
	}
}
