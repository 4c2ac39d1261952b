/*
 * Pushes planning changes held in _oPlanning into the XGantt chart shown by this form. Task
 * modifications in ColModifTache are replayed one at a time. Tasks that can no longer be loaded
 * lose their node, and tasks that became visible get a node and their links. Tasks that became
 * hidden are removed, and visible existing ones have their record data rewritten group by group.
 * Link modifications in ColModifLiens are replayed the same way, with _tabLinkVisibles collecting
 * the IDs of links set visible. Several methods freeze the form only when _blnFormulaire_Geler is
 * false and unfreeze only what they froze themselves, so a call made inside an already frozen
 * update leaves the outer freeze in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using VelneTro.AppLayer;

namespace VelneTro
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
		#region Formulaire_Mettre_A_Jour_Taches_Modifiees
		/// <summary> 
		/// Description : 
		/// Cette procedure met à jour les tache modifiées dans le formulaire
		/// au cours de la session d'un traitement MPS
		/// 
		/// </summary>
		/// <returns>None</returns>
		public override void Formulaire_Mettre_A_Jour_Taches_Modifiees(bool p_blnGestionMiseEnEvidence = true)
		{

			NETRONIC.XGantt.VcDataRecord w_rec;
			DirectPlanning.claModifTache w_modTache;
			NETRONIC.XGantt.VcNode w_Node;
			bool w_blnEstVisible;
			bool blnFormulaire_Geler = false;
			int w_iMaj = 0;
			DirectPlanning.claAppGestionTache w_oT = null;
			// The "Maindata" record collection is fetched once here and reused for every
			// modification in the loop below.
			var w_MyDataTableByMainData = Gantt.DataTableCollection.DataTableByName("Maindata");
			var dataRecordCollection = w_MyDataTableByMainData.DataRecordCollection;
			// Only a starting buffer; for the update case it is replaced by the array returned
			// from XGantt_getRecordData before any field is set.
			var w_data = new object[65];
			bool blnAffichagePourcentageFrm = false;

			#region init
			if (!_oBag.Progression.Visible)
			{
				blnAffichagePourcentageFrm = true;
			}
			#endregion provide

			// The local flag records that this call did the freezing, so the form is unfrozen at
			// the end only in that case.
			if (!_blnFormulaire_Geler)
			{
				blnFormulaire_Geler = true;
				Formulaire_Geler_Application(true);
			}
			if (DirectPlanning.claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("frmGantt : Début Formulaire_Mettre_A_Jour_Taches_Modifiees");

			if (DirectPlanning.claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("Nb Modifications : " + _oPlanning.ColModifTache.Count);

			try
			{
				// For each unplanned task that Factory can load, a projection row suffixed " [*]"
				// is added under the task's grouping code. The chart is refreshed only when
				// XGantt_Ajoute_Projection reports success.
				if (_oPlanning.ListeTacheDeplanifiees != null)
				{
					foreach (long lngIdTache in _oPlanning.ListeTacheDeplanifiees)
					{
						DirectPlanning.claAppGestionTache w_oTache = null;


						if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, lngIdTache, ref w_oTache, true))
						{
							int intVersionProjection = 0;
							string w_strCodeGroupement = f_getCodeGroupementByTache(w_oTache);
							string strCodeProjection = f_getCodeProjectionByTache(w_oTache) + " [*]";
							if (w_oTache.Est_Planifier == false)
								intVersionProjection = f_getOrdreProjectionProjection(w_oTache.Ressource.Code_Ressource) + 1;
							if (XGantt_Ajoute_Projection(strCodeProjection,
													 f_getLibelleProjectionByTache(w_oTache) + " [*]",
													 w_strCodeGroupement,
													 f_getCodeIdProjection(w_strCodeGroupement, strCodeProjection), w_oTache.GetCodeCalendrier(),
													 intVersionProjection, true))
							{
								Gantt.Update();
							}
						}
					}
				}

				// Remplissage du tableau d'utilisation pour affichage dans la
				// Grille des tâches
				int w_If = (_oPlanning.ColModifTache).Count - 1;
				var w_intCompteur = 0;
				for (w_intCompteur = 0; w_intCompteur <= w_If; w_intCompteur++)
				{
					// At indices 0, 100, 200 and so on, the message loop is pumped so the window
					// keeps responding during long updates.
					if (w_intCompteur % 100 == 0) Application.DoEvents();

					// Each modification is taken by its position in the Values enumeration.
					w_modTache = _oPlanning.ColModifTache.Values.ElementAtOrDefault(w_intCompteur);
				  // A task missing from Collection_Taches, or one Factory cannot load, is treated
				  // as gone and its node is removed. Because of the short-circuit, Factory runs
				  // only when the key exists, and it fills w_oT by reference for the else branch.
				  if(!_oPlanning.Collection_Taches.ContainsKey(w_modTache.Id_Tache) || !DirectPlanning.claAppGestionTache.Factory(_oPlanning, w_modTache.Id_Tache, ref w_oT, true))
					{
						w_Node = Gantt.GetNodeByID(w_modTache.Id_Tache);

						if (w_Node != null)
						{
							// _NodeCurr is cleared before its node goes away, so the later
							// Node_Valide(_NodeCurr) check does not act on a removed node.
							if ((_NodeCurr != null))
							{
								if (w_Node.ID == _NodeCurr.ID)
								{
									_NodeCurr = null;
								}
							}

							this.Chargement_Supprimer_1_Node(w_Node);
							w_iMaj += 1;
						}
						w_Node = null;
					}
					else
					{
						var w_rowTache = w_oT.Enregistrement;
						w_rec = dataRecordCollection.DataRecordByID(w_modTache.Id_Tache);

						//MAJ de la liste des taches modifiees pour les mettre en évidence
						if ((_lstMiseEnEvidenceCourante != null))
							_lstMiseEnEvidenceCourante.Add(new claItemEvidence(w_modTache.Id_Tache, w_oT.Date_Debut_Tache));

						// For a delete action this branch clears _NodeCurr when it matches and
						// counts the change; the node itself is not removed here.
						if (w_modTache.Action == DirectPlanning.eTypeActionModification.Supprimer)
						{
							w_Node = Gantt.GetNodeByID(w_modTache.Id_Tache);

							if (w_Node != null)
							{
								if ((_NodeCurr != null))
								{
									if (w_Node.ID == _NodeCurr.ID)
									{
										_NodeCurr = null;
									}
								}
								w_iMaj += 1;
							}
							w_Node = null;
						}
						else
						{
							w_Node = Gantt.GetNodeByID(w_modTache.Id_Tache);

							// Visibility comes from the form's current filter status applied to
							// the task row.
							w_blnEstVisible = _oFormStatus.Tache_Est_Visible(w_rowTache, null, null);
							// Unplanned tasks that pass the filter get a " [*]" projection row
							// with the next version for their resource, as in the first loop; `&`
							// evaluates both operands.
							if ((w_oT.Est_Planifier == false & w_blnEstVisible))
							{
								int intVersionProjection = 0;
								string w_strCodeGroupement = f_getCodeGroupementByTache(w_oT);
								string strCodeProjection = f_getCodeProjectionByTache(w_oT) + " [*]";
								intVersionProjection = f_getOrdreProjectionProjection(w_oT.Ressource.Code_Ressource) + 1;

								XGantt_Ajoute_Projection(strCodeProjection,
														 f_getLibelleProjectionByTache(w_oT) + " [*]",
														 w_strCodeGroupement,
														 f_getCodeIdProjection(w_strCodeGroupement, strCodeProjection),
														 w_oT.GetCodeCalendrier(),
														 intVersionProjection,
														 true);
							}

							// Three cases are chosen from visibility and whether a record already
							// exists. Visible without a record adds the node and its links. Hidden
							// with a record removes the node. Visible with a record updates it in
							// place. For example, a task filtered out after its change, with a
							// record present, takes the second case.
							if (w_blnEstVisible && w_rec == null)
							{
								// Ajout du Node au Gantt
								w_Node = Chargement_Ajouter_1_Node(w_oT);

								// Ajout des liens au gantt
								this.Chargement_Ajouter_Liens_du_Node(w_rowTache);
								w_iMaj += 1;
							}
							else if (!w_blnEstVisible && w_rec != null)
							{
								// Suppression du node du gantt
								if (w_Node != null)
								{
									if ((_NodeCurr != null))
									{
										if (w_Node.ID == _NodeCurr.ID)
										{
											_NodeCurr = null;
										}
									}
									this.Chargement_Supprimer_1_Node(w_Node);
									w_iMaj += 1;
									w_Node = null;
								}
							}
							else if (w_blnEstVisible && (w_rowTache.RowState != DataRowState.Deleted && w_rowTache.RowState != DataRowState.Detached))
							{
								// The record is copied into an array, changed by the Node_Set
								// helpers selected by the modification flags, then written back
								// once by XGantt_setRecordData.
								w_data = XGantt_getRecordData(w_rec);
								// 6 Propriétés de node à modifier (modification de la tâche)
								if (w_modTache.ModifDates)
								{
									this.Node_SetDates(w_data, w_oT); // DateDebut, DateFin, DureeXGantt et durée PCP
									// Marker sizes are recomputed both when dates change and when
									// the projection changes.
									this.Node_SetTailleMarqueurs(w_data, w_oT);
								}
								if (w_modTache.ModifProjection)
								{
									this.Node_SetProjection(w_data, w_oT); // Projection
									this.Node_SetTailleMarqueurs(w_data, w_oT);
								}
								if (w_modTache.ModifEtat)
								{
									this.Node_SetEtatTache(w_data, w_oT); // Date Livraison
								}
								if (w_modTache.ModifAlerte)
								{
									this.Node_SetAlerte(w_data, w_oT); // AlertePCP
								}
								// Lines and colours are also refreshed on a state change, or
								// whenever formula-based label and colour are enabled; a null
								// setting counts as false.
								if (w_modTache.ModifLignes || w_modTache.ModifEtat || _blnUtilisationFormule_Libelle_Couleur.GetValueOrDefault())
								{
									this.Node_SetLignesEtCouleurs(w_data, w_oT);// Lignes 1 et 2, Couleurs, BackBoxs
								}
								if (w_modTache.ModifMarqueur || w_modTache.ModifEtat)
								{
									this.Node_SetMarqueurs(w_data, w_oT);
								}
								// Highlighting is applied only when the main form has it active
								// and the caller did not pass false. A node without an entry in
								// _lstMiseEnEvidenceCourante is marked inactive; a node in the
								// main form's evidence list is then marked active.
								if (_frmMain.MiseEnEvidenceActive() & p_blnGestionMiseEnEvidence)
								{
									var bln_TacheChangee = false;
									if (_lstMiseEnEvidenceCourante != null)
									{
										var w_oItemEvidence = _lstMiseEnEvidenceCourante.FirstOrDefault(x => x.Id_Tache == long_DataField(w_rec, NODE_ID));

										if (w_oItemEvidence == null)
											bln_TacheChangee = false;
										else bln_TacheChangee = true;

										if (!bln_TacheChangee)
										{
											f_Mise_En_Evidence_Noeud_Inactif(w_data, w_oT);
										}
										if (_frmMain.ExisteDansListeEvidence(long_DataField(w_rec, NODE_ID)))
										{
											f_Mise_En_Evidence_Noeud_Actif(w_data, w_oT);
										}
										
									}
								}

								XGantt_setRecordData(w_rec, w_data);
								w_rec = null;
							}
						}
					}
				}

				// Recalcule du Structurecode (code pour structure hiérarchique)
				Gantt.RecalculateAllStructureCodes();

				// MAJ des dates limites
				if (Node_Valide(_NodeCurr))
				{
					DirectPlanning.claAppGestionTache w_oTache1 = null;
					if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, long.Parse(_NodeCurr.ID), ref w_oTache1, true))
					{
						Xgantt_AfficherDatesLimites(w_oTache1);
					}

					w_oTache1.Decharger();
				}

				if (DirectPlanning.claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("frmGantt : Fin   Formulaire_Mettre_A_Jour_Taches_Modifiees");
				// EndLoading is reached only on the success path.
				Gantt.EndLoading();
			}
			catch
			{
				// On any exception the progress display is stopped if shown, the error message is
				// displayed, and progress is started again.
				if (_oBag.Progression.Visible)
					_oBag.Progression.Stop();

				MessageBox.Show(this, "Internal error : Fatal error while updating tasks (Formulaire_Mettre_A_Jour_Taches_Modifiees)", "DirectPlanning 4");
				_oBag.Progression.Start();
			}

			// The highlight filter is reapplied after the update, whether the update succeeded or
			// failed.
			if (_frmMain.MiseEnEvidenceFiltrer())
			{
				this.Action_Filtrer(_frmMain.MiseEnEvidenceFiltrer(), _frmMain.MiseEnEvidenceListe());
			}

			_frmMain.Actualise_Grilles_Formulaire_Ressource();
			// The form is unfrozen only when this call froze it at the start.
			if (blnFormulaire_Geler) Formulaire_Geler_Application(false);
		}
		#endregion

		/// <summary>
		/// Returns a boxed bool. The result is false for a null link, a null AllData, a missing
		/// predecessor or successor node, AllData that is blank or only semicolons and spaces, a
		/// link with no data record, or any exception. For example, AllData ";;" becomes empty once
		/// the semicolons are removed, so it gives false.
		/// </summary>
		protected object Lien_Valide(NETRONIC.XGantt.VcLink p_Lien)
		{

			try
			{
				if (p_Lien == null || p_Lien.AllData == null)
				{
					return false;
				}
				if (p_Lien.PredecessorNode == null || p_Lien.SuccessorNode == null)
				{
					return false;
				}
				if (p_Lien.AllData == null || p_Lien.AllData.ToString().Trim().Length == 0 || p_Lien.AllData.ToString().Replace(";", "").Trim().Length == 0)
				{
					return false;
				}
				if (p_Lien.DataRecord() == null)
				{
					return false;
				}
				var w_anode = p_Lien.AllData.ToString().Split(';');
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A task counts as valid when the chart has a node with that ID.
		/// </summary>
		public bool Node_Valide(long p_lngIDTache)
		{

			return Node_Valide(Gantt.GetNodeByID(p_lngIDTache));
		}
		/// <summary>
		/// Only a null check: any existing node is valid.
		/// </summary>
		protected bool Node_Valide(NETRONIC.XGantt.VcNode p_Node)
		{

			if (p_Node == null)
			{
				return false;
			}

			return true;
		}

		#region Formulaire_Mettre_A_Jour_Liens_Modifiees

		/// <summary>
		/// Replays the link modifications collected in ColModifLiens against the chart. Visibility
		/// is set to 1 when p_AfficheLien is true and 0 otherwise, and the IDs of links set visible
		/// are added to _tabLinkVisibles.
		/// </summary>
		public void Formulaire_Mettre_A_Jour_Liens_Modifiees(bool p_AfficheLien = true)
		{
			DirectPlanning.dsLien0.LIENRow w_row = null;
			bool w_blnDelete = false;
			string w_strIdLink = string.Empty;
			int intIndex = 0;
			// Progress starts at 0 only when no progress display is already showing.
			if (!_oBag.Progression.Visible) _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(0, "_#4062", "Actualisation des liens sur le planning", System.Array.Empty<string>()));
			try
			{
				if (DirectPlanning.claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("frmGantt : Début Formulaire_Mettre_A_Jour_Liens_Modifiés");


				if (_oPlanning.ColModifLiens.Count > 0)
				{
					var intCount = _oPlanning.ColModifLiens.Count;
					// Remplissage du tableau d'utilisation pour affichage dans la
					// Grille des liens
					foreach (DirectPlanning.claModifLien w_stModifLien in _oPlanning.ColModifLiens)
					{
						// MAJ barre de progression pour le pourcentage
						intIndex += 1;
						// The integer percentage for three modifications gives 33, 66 and then
						// 100.
						_oBag.Progression.ModifierProgression1(Convert.ToInt16(intIndex * 100 / intCount), _oBag.Local.GetText(0, "_#4062", "Actualisation des liens sur le planning", System.Array.Empty<string>()));

						// Any action other than Ajout is handled by scanning every chart link for
						// the source and destination node pair; only the first match is handled,
						// through w_blnBreak.
						if (w_stModifLien.Action != DirectPlanning.eTypeActionModification.Ajout)
						{
							// Supression du Lien dans le Gantt
							var w_lien = obj_gantt.GetLinkByNodeIDs(w_stModifLien.Noeud_Source, w_stModifLien.Noeud_Destination);
							w_blnDelete = false;
							foreach (NETRONIC.XGantt.VcLink w_Link in obj_gantt.LinkCollection)
							{
								// Node IDs are parsed as double for the comparison with the
								// modification's node IDs.
								if (double.Parse(w_Link.PredecessorNode.ID) == w_stModifLien.Noeud_Source && double.Parse(w_Link.SuccessorNode.ID) == w_stModifLien.Noeud_Destination)
								{
									bool w_blnBreak = false;

									switch (w_stModifLien.Action)
									{
										case DirectPlanning.eTypeActionModification.Supprimer:
											// For a delete, the link ID leaves the visible list
											// and its AllData key is kept so the record can be
											// deleted after the scan.
											_tabLinkVisibles.Remove(w_Link.ID);
											w_blnDelete = true;
											w_strIdLink = (string)w_Link.AllData;
											w_blnBreak = true;
											break;
										case DirectPlanning.eTypeActionModification.MiseAJour:
											// For an update, the link row is found by source,
											// destination and link type; when it exists, its
											// duration and visibility are copied into the link
											// fields.
											w_row = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(w_stModifLien.Noeud_Source, w_stModifLien.Noeud_Destination, w_stModifLien.Type);
											if (w_row != null)
											{
												// Pour affichage ou non des liens
												w_Link.set_DataField(LINK_DUREE, w_row.DUREE_LIEN);
												w_Link.set_DataField(LINK_VISIBLE, (p_AfficheLien == true ? 1 : 0));
												_tabLinkVisibles.Add(w_Link.ID);
											}
											w_Link.Update();
											Gantt.UpdateLinkRecord(w_Link.AllData);
											w_blnBreak = true;
											break;
									}

									if (w_blnBreak)
										break;
								}
							}

							if (w_blnDelete)
							{
								// The deletion runs between SuspendUpdate(false) and
								// SuspendUpdate(true). If DeleteLinkRecord returns false, the
								// method returns at once and the remaining modifications are not
								// processed.
								obj_gantt.SuspendUpdate(false);
								if (!Gantt.DeleteLinkRecord(w_strIdLink))
								{
									return;
								}
								obj_gantt.SuspendUpdate(true);
							}
						}
						else
						{
							NETRONIC.XGantt.VcLink w_link;
							bool w_trouver = false;
							// For an add, nothing happens when no LIEN row matches the source,
							// destination and type.
							w_row = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(w_stModifLien.Noeud_Source, w_stModifLien.Noeud_Destination, w_stModifLien.Type);

							if (w_row != null)
							{
								// check if the link already exist
								NETRONIC.XGantt.VcNode mSourceNode = obj_gantt.GetNodeByID(w_row.ID_TACHE_SOURCE);
								if (mSourceNode != null)
								{
									// An outgoing link from the source node to the destination
									// already in the chart is reused: only its visibility is set
									// and its ID is recorded.
									foreach (NETRONIC.XGantt.VcLink oLink in mSourceNode.OutgoingLinks)
									{
										if (long.Parse(oLink.SuccessorNode.ID) == w_row.ID_TACHE_DESTINATION)
										{
											w_trouver = true;
											// Pour affichage ou non des liens
											oLink.set_DataField(LINK_VISIBLE, (p_AfficheLien == true ? 1 : 0));

											_tabLinkVisibles.Add(oLink.ID);
											break;
										}
									}
								}

								// Otherwise the link is created from the row and then searched for
								// in the whole link collection by node pair, since w_link is still
								// null at this point.
								if (!w_trouver)
								{
									w_link = null;

									// Ajout du lien au Gantt
									Chargement_Ajouter_1_Lien(w_row);

									//retrouver le lien depuis l'objet (suite à une maj dans la Sub Chargement_Ajouter_1_Lien...
									if (w_link == null)
									{
										foreach (NETRONIC.XGantt.VcLink oLink in obj_gantt.LinkCollection)
										{
											if (long.Parse(oLink.PredecessorNode.ID) == w_stModifLien.Noeud_Source && long.Parse(oLink.SuccessorNode.ID) == w_stModifLien.Noeud_Destination)
												if (oLink != null)
												{
													w_link = oLink;
													break;
												}
										}
									}


									if (w_link != null)
									{
										// Pour affichage ou non des liens
										w_link.set_DataField(LINK_VISIBLE, (p_AfficheLien == true ? 1 : 0));
										w_link.Update();
										Gantt.UpdateLinkRecord(w_link.AllData);
										//ajouter à la liste des liens visibles
										_tabLinkVisibles.Add(w_link.ID);

									}
								}
								w_link = null;
							}


						}
					}
				}

				return;
			}
			catch
			{
				// Any exception ends the replay with an error message; the trace line in finally
				// is written in trace mode in every case.
				MessageBox.Show(this, "Internal error : Fatal error while updating links(Formulaire_Mettre_A_Jour_Liens_Modifiees)", "DirectPlanning 4");
			}
			finally
			{
				if (DirectPlanning.claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("frmGantt : Début Formulaire_Mettre_A_Jour_Liens_Modifiés");
			}
		}

		#endregion

		#region Formulaire_Mettre_A_jour_Ensemble_Taches
		/// <summary> 
		/// Description : Modification d'un ensemble de Tache
		/// d'une modification de Tache
		/// </summary>
		/// <returns>None</returns>
		public override void Formulaire_Mettre_A_jour_Ensemble_Taches(DirectPlanning.claModifTache p_ModifTache)
		{

			// Applies one modification's flags to every node in the chart, reading each task row
			// by the node's ID field; the row may be null when the task is not in the dataset.
			NETRONIC.XGantt.VcNodeCollection w_Nodes;
			DirectPlanning.dsTache1.TACHERow w_rowTache=null;
			bool blnFormulaire_Geler = false;
			int w_Max = 0;
			int w_Position = 0;
			if (!_blnFormulaire_Geler)
			{
				blnFormulaire_Geler = true;
				Formulaire_Geler_Application(true);
			}
			if (DirectPlanning.claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("frmGantt : Début Formulaire_Mettre_A_jour_Ensemble_Taches");

			try
			{
				w_Nodes = obj_gantt.NodeCollection;
				w_Nodes.SelectNodes(0);

				// Barre de progression
				if (_oBag.Progression.Visible)
				{
					// The maximum is set only while progress is shown; otherwise it stays 0 and no
					// progress updates happen in the loop.
					w_Max = w_Nodes.Count;
					_oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(0, "_#2734", "Mise à jour de l'affichage des tâches", System.Array.Empty<string>()));


				}


				foreach (NETRONIC.XGantt.VcNode node in w_Nodes)
				{

					w_rowTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(long_DataField(node, NODE_ID));

					if (p_ModifTache.ModifDates)
					{
						this.Node_SetDates(node, w_rowTache); // DateDebut, DateFin, DureeXGantt et durée PCP
						this.Node_SetTailleMarqueurs(node, w_rowTache);
					}
					if (p_ModifTache.ModifProjection)
					{
						this.Node_SetProjection(node, w_rowTache); // Projection
					}
					if (p_ModifTache.ModifEtat)
					{
						this.Node_SetEtatTache(node, w_rowTache); // Date Livraison
					}
					if (p_ModifTache.ModifAlerte)
					{
						this.Node_SetAlerte(node, w_rowTache); // AlertePCP
					}
					if (p_ModifTache.ModifLignes || p_ModifTache.ModifEtat)
					{
						this.Node_SetLignesEtCouleurs(node, w_rowTache); // Lignes 1 et 2, Couleurs, BackBoxs
					}

					node.Update();


					if (_oBag.Progression.Visible)
						if (w_Max > 0)
						{
							w_Position += 1;
							// The percentage is rounded. With four nodes, 25, 50 and 75 are shown,
							// and the last node, where position equals the maximum, is not
							// reported.
							if (w_Position < w_Max) _oBag.Progression.ModifierProgression1(Convert.ToInt16(System.Math.Round(w_Position / (double)w_Max * 100d)), _oBag.Local.GetText(0, "_#2734", "Mise à jour de l'affichage des tâches", System.Array.Empty<string>()));
						}
				}

				// Unfreezing happens here on success; the catch below also unfreezes the form if
				// this call froze it.
				if (blnFormulaire_Geler)
				{
					Formulaire_Geler_Application(false);
				}

				if (DirectPlanning.claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("frmGantt : Fin   Formulaire_Mettre_A_jour_Ensemble_Taches");
			}
			catch
			{
				// The catch unfreezes only a freeze made by this call, as the success path does.
				if (blnFormulaire_Geler)
				{
					Formulaire_Geler_Application(false);
				}
				MessageBox.Show(this, "Internal error : Fatal error while updating Tasks (Formulaire_Mettre_A_jour_Ensemble_Taches)", "DirectPlanning 4");
			}
		}
		#endregion

		/// <summary>
		/// Refreshes lines and colours for every loaded task. Each record is read,
		/// Node_SetLignesEtCouleurs is applied only when the record exists, and the data is written
		/// back, all inside a freeze made only if the form was not already frozen.
		/// </summary>
		public void Formulaire_Mettre_A_jour_Affichage_Tache()
		{
			bool blnFormulaire_Geler = false;

			Gantt.NodeCollection.SelectNodes(0);


			if (_blnFormulaire_Geler == false)
			{
				blnFormulaire_Geler = true;
				Formulaire_Geler_Application(true);
			}
			foreach (DirectPlanning.claAppGestionTache oTache in _oPlanning.Collection_Taches.Values)
			{

				NETRONIC.XGantt.VcDataRecord row_data = Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.DataRecordByID(oTache.Identifiant);
				object[] lstData = XGantt_getRecordData(row_data);
				if (row_data != null)
				{
					Node_SetLignesEtCouleurs(lstData, oTache);
				}
				XGantt_setRecordData(row_data, lstData);
			}

			if (blnFormulaire_Geler)
			{
				Formulaire_Geler_Application(false);
			}
		}

		/// <summary>
		/// Each non-zero reason comes with a reference of the form "id-key". Reason 1 refreshes the
		/// tasks whose coded column ends with the key. Reason 2 refreshes the real routing of the
		/// source task. Any other reason has an empty-ID array with one slot.
		/// </summary>
		public void Formulaire_Actualise_Affichage_Tache(int p_idTacheSource, int[] p_Actualise_Raison, string[] p_Actualise_Reference)
		{
			int w_idTache = 0;
			var intKeyCode = "";
			var strWhere = "";
			long[] w_idTaches = (long[])Array.CreateInstance(typeof(long), 0);
			int w_i = 0;

			DirectPlanning.dsTache1.TACHERow w_rTache;
			NETRONIC.XGantt.VcNode w_nTache;
			bool blnFormulaire_Geler = false;
			//Recherche des taches qui ont le même codejumel dans le planning

			try
			{
				for (int w_i1 = 0, loopTo = p_Actualise_Raison.Length - 1; w_i1 <= loopTo; w_i1++)
				{
					if (p_Actualise_Raison[w_i1] != 0)
					{
						// For reference "12-AB", the dash is at position 2, so the task ID is 12
						// and the key is "AB".
						int w_pos1 = p_Actualise_Reference[w_i1].IndexOf("-");
						w_idTache = int.Parse(p_Actualise_Reference[w_i1].Substring(0, w_pos1));
						intKeyCode = p_Actualise_Reference[w_i1].Substring(w_pos1 + 1);

						switch (p_Actualise_Raison[w_i1])
						{
							case var @case when @case == 1: // 1-Jumelage
								strWhere = _oPlanning.dsTache.TACHE.COD_ENTITE_1Column.ColumnName.Replace_Format_LastInt(w_idTache.ToString());
								// The LIKE pattern starts with "%" followed by the key, so the
								// column values must end with that key.
								strWhere = strWhere + " LIKE ".ToLowerInvariant().ToUpperInvariant() + CalreVo.Kernel.SqlTools.PrepareString("%" + intKeyCode, true);

								var w_Taches = (DirectPlanning.dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(strWhere, "", DataViewRowState.CurrentRows);
								//retirer l'ancien code couleur utilise
								_lstCoulEntite.Remove(w_idTache + "-" + intKeyCode);
								// The array has one slot more than the matches. The last slot
								// stays 0 and passes the null check below only if both a row and a
								// node with ID 0 exist.
								w_idTaches = (long[])Array.CreateInstance(typeof(long), w_Taches.Length + 1);
								w_i = 0;
								foreach (DirectPlanning.dsTache1.TACHERow w_Tache in w_Taches)
								{
									w_idTaches[w_i] = w_Tache.ID_TACHE;
									w_i += 1;
								}

								break;
							case var case1 when case1 == 2: // la tache modifie est dans cette gamme
							{

									DirectPlanning.claAppGestionTache w_oTacheSrc = null;
								if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, p_idTacheSource, ref w_oTacheSrc, true))
									{

										// Routing node identifiers are cast to int before being
										// stored as IDs.
										w_idTaches = (long[])Array.CreateInstance(typeof(long), w_oTacheSrc.GammeReel.Count + 1);


										w_i = 0;
										foreach (DirectPlanning.sNoeudReel node in w_oTacheSrc.GammeReel)
										{
											w_idTaches[w_i] = (int)node.lngIdentifiant;
											w_i += 1;


										}
									}
									break;
								}
							default:
								w_idTaches = (long[])Array.CreateInstance(typeof(long), 1);
								break;
						}

						//Affectation Couleur en fonction du codeRessource + Jumel
						if (blnFormulaire_Geler == false && _blnFormulaire_Geler == false)
						{
							blnFormulaire_Geler = true;
							Formulaire_Geler_Application(true);
						}
						else if (_blnFormulaire_Geler == false)
						{
							Formulaire_Geler_Application(true);
						}

						foreach (long w_idTache2 in w_idTaches)
						{
							// IDs are narrowed to int for the row and node lookups; only tasks
							// with both a row and a node are redrawn.
							w_idTache = (int)w_idTache2;
							w_rTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(w_idTache);
							w_nTache = Gantt.GetNodeByID(w_idTache);
							if (w_rTache != null && w_nTache != null)
							{
								Node_SetLignesEtCouleurs(w_nTache, w_rTache);
								w_nTache.Update();
							}
						}




						// The unfreeze happens at the end of each reason, not once after the loop.
						if (blnFormulaire_Geler)
						{
							Formulaire_Geler_Application(false);
						}

					}
				}

			}
			catch
			{
				// The catch unfreezes only when this call froze the form and the form is still
				// frozen.
				if (blnFormulaire_Geler && _blnFormulaire_Geler)
				{
					Formulaire_Geler_Application(false);
				}
				MessageBox.Show(this, "Internal error : Fatal error while updating Tasks (Formulaire_Actualise_Affichage_Tache)", "DirectPlanning 4");
			}
		}


		#region Actualise_Calendrier
		/// <summary>
		/// Reloads day types and week types, then caches the chart's calendar, work week and work
		/// day collections again. Progress start and stop, and the freeze, are handled only when
		/// the form was not already frozen.
		/// </summary>
		public void Actualise_Calendrier()
		{
			bool blnFermerFenetre = false;

			if (!_blnFormulaire_Geler)
			{
				Formulaire_Geler_Application(true);

				blnFermerFenetre = true;
				_oBag.Progression.Start();
			}

			// Progress moves through 0, 10 and 20 percent as the three loading steps start.
			_oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(0, "_#3231", "Chargement des jours types ...", System.Array.Empty<string>()));
			this.Chargement_Charger_JoursType();
			_oBag.Progression.ModifierProgression1(10, _oBag.Local.GetText(0, "_#3232", "Chargement des semaines types ...", System.Array.Empty<string>()));
			this.Chargement_Charger_SemainesType();
			_oBag.Progression.ModifierProgression1(20, _oBag.Local.GetText(0, "_#3233", "Chargement des calendriers ...", System.Array.Empty<string>()));

			// The cached collections are taken again after the reload.
			_CalendarCollection = obj_gantt.CalendarCollection;
			_WorkWeekCollection = obj_gantt.WorkweekCollection;
			_WorkDayCollection = obj_gantt.WorkdayCollection;

			if (blnFermerFenetre)
			{
				Formulaire_Geler_Application(false);
				_oBag.Progression.Stop();
			}
		}
		#endregion

		#region Actualise_Ligne_Date_Courante_
		public void Actualise_Ligne_Date_Courante()
		{
			NETRONIC.XGantt.VcDateLine w_ligneCourante;

			// Nothing happens when the chart has no date line named "DateLine"; otherwise the line
			// is shown and set to the registry's current date.
			w_ligneCourante = obj_gantt.DateLineCollection.DateLineByName("DateLine");
			if (w_ligneCourante != null)
			{
				w_ligneCourante.Visible = true;
				w_ligneCourante.Date = _oPlanning.SysRegistre.GetDateNow(false);

			}

		}
		#endregion
	}
}
