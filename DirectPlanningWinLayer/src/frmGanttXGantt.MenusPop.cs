/*
 * Sets which entries of the task popup menu on the Gantt form are shown, enabled, checked or
 * relabelled for the current selection. It first reads the active display level. For a single
 * selected task it fills the marker entries from CONFIG_MARQUEUR and sets the link, split and
 * external-application entries; for any other selection it sets the multi-selection entries. It
 * then walks every marked node once, counting started, finished, planned and workshop tasks and
 * collecting alert states, routing flags and resource codes. These totals drive the later copy,
 * paste, planning, locking and status entries, and the last assignments, for service planning and
 * the development setting, override earlier ones.
 */
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My;

namespace DirectPlanning.WinLayer
{
	public partial class frmGanttXGantt
	{
		private void MenusPop_Tache_Configurer_Admin()
		{
			bool blnCopieAutorisee = true;
			bool blnCoupeAutorisee = false;
			int intIndex;
			bool blnMarqueurAffiche = false;
			bool blnMarqueurColonne2 = false;
			bool blnMarqueurColonne1 = false;
			bool blnAtelierEnCours = false;
			int intNbAtelierEnCours = 0;
			int intNbPlanifiee = 0;
			int intNbTerminee = 0;
			int intNbQuantiteUnitaire = 0;
			int intNbCommencee = 0;
			bool blnPeriodeAide, blnDonneeUnique, blnGroupeCourant;
			string strDonnee = "";
			string strDonneePremiere = "";
			DirectPlanning.AppLayer.claZoneDonnee _oZoneDonnee;
			bool blnNiveauRessource = default, blnAlerteNonAcquittee, blnAlerteAcquittee, blnAlerteExiste, blnGammeAPlanifier, blnGammeADeplanifier;
			DirectPlanning.AppLayer.claAppGestionTache _oAppTache;
			string strCodeRessource;
			bool blnCodeRessourceUnique;
			ToolStripMenuItem _oMenu;

			// Masquage par défaut des actions qui ne s'appliquent pas à une sélection

			_oMenu = pop_Tache_Marqueurs;
			// f_DisableMenuItem takes the item by ref, so each menu field goes through the local
			// _oMenu and the returned reference is stored back into the field. The same pattern
			// repeats throughout this method.
			f_DisableMenuItem(ref _oMenu, false);
			pop_Tache_Marqueurs = _oMenu;
			for (intIndex = 0; intIndex <= 9; intIndex++)
			{
				// All ten marker slots start hidden; only markers that are configured, labelled
				// and displayed are made visible again in the single-task branch.
				_tab_pop_Tache_Marqueur[intIndex].Visible = false;
			}



			// Affichage du menu de position, utile uniquement au niveau ressource
			_oZoneDonnee = Xgantt_Get_ZoneProjection_LevelCurr();
			// When no projection level is returned, blnNiveauRessource keeps its default of false.
			// The resource-only entries (calendar, regroup, paste, duplicate, lock list) then stay
			// off.
			if (_oZoneDonnee != null)
				if (string.Compare(_oZoneDonnee.TypeDonnee, "RESSOURCE", ignoreCase: true) == 0) blnNiveauRessource = true; else blnNiveauRessource = false;
			pop_Tache_Position_Declarer.Visible = false;

			// Single-task branch: exactly one marked node and a current task. Zero marked nodes,
			// several marked nodes, or a null _TacheCurr all fall through to the multi-selection
			// branch.
			if (_NodeColMarked != null && _NodeColMarked.Count == 1 && _TacheCurr != null)
			{

				// Il y a une tâche sélectionnée
				AppLayer.claAppGestionTache _oAppTacheCurr = null;
				// Loads the business object for the current task into _oAppTacheCurr; it is used
				// later only after a null check, for the incoming and outgoing link counts.
				AppLayer.claAppGestionTache.Factory(ref _oPlanning, _TacheCurr.ID_TACHE, ref _oAppTacheCurr, true);

				// Mise à jour des flags des marqueurs
				for (int i = 0, loopTo = _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows).Length - 1; i <= loopTo; i++)
				{
					// Rows are taken sorted by NUM_MARQUEUR from the current-rows view, and the
					// same Select is evaluated again for each index.
					var _oConfMar = (dsConfigMarqueur0.CONFIG_MARQUEURRow)_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows)[i];
					if (_oConfMar.RowState != DataRowState.Deleted)
					{
						// Markers whose label is empty or only spaces are skipped, so they never
						// appear in the menu.
						if (string.Compare(_oConfMar.LABEL_MARQUEUR.Trim(), string.Empty, ignoreCase: true) != 0)
						{
							if (_oFormStatus.AffichageActif.Enregistrement.get_AFFICHE_MARQUEUR(_oConfMar.NUM_MARQUEUR))
							{

								// Le marqueur est affiché
								// Affichage dans le menu contextuel
								intIndex = _oConfMar.NUM_MARQUEUR - 1;
								// The slot is the marker number minus one, so marker 7 goes to
								// slot 6. Marker numbers are expected to be 1 to 10 to fit the
								// ten-entry array.
								_tab_pop_Tache_Marqueur[intIndex].Visible = true;
								blnMarqueurAffiche = true;
								// Markers 1–5 count as the first column and 6–10 as the second.
								// For example, markers 2 and 7 shown set both flags and the
								// vertical separator appears, while markers 2 and 4 alone leave it
								// hidden.
								if (_oConfMar.NUM_MARQUEUR <= 5) blnMarqueurColonne1 = true;
								if (_oConfMar.NUM_MARQUEUR > 5) blnMarqueurColonne2 = true;

								// Affichage du libellé
								if (_oConfMar.TYPE_MARQUEUR == 1)
								{
									// TYPE_MARQUEUR 1 shows the bare label; any other type gets a
									// trailing ellipsis.
									_tab_pop_Tache_Marqueur[intIndex].Text = _oConfMar.LABEL_MARQUEUR;
								}
								else
								{
									_tab_pop_Tache_Marqueur[intIndex].Text = _oConfMar.LABEL_MARQUEUR + "…";
								}

								// The check mark reflects whether this marker is active on the
								// current task in TACHE_MARQUEUR.
								_tab_pop_Tache_Marqueur[intIndex].Checked = _oPlanning.dsTache.TACHE_MARQUEUR.IsActif(_TacheCurr.ID_TACHE, _oConfMar.NUM_MARQUEUR);
								_tab_pop_Tache_Marqueur[intIndex].Enabled = true;
							}
						}
					}
				}

				pop_Tache_Marqueurs.Visible = blnMarqueurAffiche;
				pop_Tache_Detail.Visible = true;
				pop_Tache_Marqueurs_sep_vertical.Visible = blnMarqueurColonne2 & blnMarqueurColonne1;
				pop_Tache_sep_1.Visible = true;
				pop_Tache_Etendre_Selection.Visible = true;
				pop_Tache_Lier.Enabled = true;

				// Service planning never offers split or fractionate for a single task.
				if (_oPlanning.Type_Planning == eTypePlanning.Service)
				{
					pop_Tache_Scinder.Visible = false;
					pop_Tache_Fractionner.Visible = false;
				}
				else
				{
					pop_Tache_Scinder.Visible = true;
					pop_Tache_Fractionner.Visible = true;
				}
				pop_Tache_Fusionner.Visible = false;

				if (_oPlanning.Type_Planning != eTypePlanning.Service)
					pop_Tache_Autres_Actions.Visible = false;

				// Calage gammme gauche / droite
				if (_oPlanning.Type_Planning == eTypePlanning.Service || _oPlanning.SysRegistre.Mode_Aide_Planification == false || _oPlanning.SysRegistre.Mode_Calage_Droite == false && _oPlanning.SysRegistre.Mode_Calage_Gauche == false)
				{
					pop_Tache_Caler_Gamme_A_Droite.Enabled = false;
					pop_Tache_Caler_Gamme_A_Gauche.Enabled = false;
				}
				else
				{
					pop_Tache_Caler_Gamme_A_Droite.Enabled = true;
					pop_Tache_Caler_Gamme_A_Gauche.Enabled = true;
				}

				// Prise en compte de la déclaration d'avancement en ressource
				if (_TacheCurr.FLAG_TACHE_COMMENCEE && !(_TacheCurr.IsDATE_DEBUT_TACHE_DECLAREENull()) && System.DateTime.Compare(_TacheCurr.DATE_DEBUT_TACHE_DECLAREE, _TacheCurr.DATE_DEBUT_TACHE) != 0)
					pop_Tache_Position_Declarer.Visible = true;

				// Suppression des liens
				if (_oPlanning.Type_Planning != eTypePlanning.Service)
				{
					pop_Tache_Lier.Visible = false;
					pop_TacheSupprimerLiens.Enabled = true;
					pop_Tache_Supprimer_Liens_Selection.Enabled = true;
					pop_Tache_Supprimer_Liens_Selection.Visible = false;

					if (_oAppTacheCurr != null)
					{
						// The delete-links parent shows when there is any incoming or outgoing
						// link; each child shows only for its own direction.
						pop_TacheSupprimerLiens.Visible = _oAppTacheCurr.LiensEntrants(false).Count > 0 || _oAppTacheCurr.LiensSortants(false).Count > 0;
						pop_TacheSupprimerLiensEntrant.Visible = _oAppTacheCurr.LiensEntrants(false).Count > 0;
						pop_TacheSupprimerLiensSortant.Visible = _oAppTacheCurr.LiensSortants(false).Count > 0;
					}
				}
				else
					pop_Tache_Lier.Visible = false;

				// Recherche des applications externes associées
				if (f_Controle_Application_Externe(_TacheCurr.ID_TACHE) == true)
				{
					pop_Tache_Appli_Ext.Visible = true;
					pop_Tache_sep_Appli.Visible = true;
					_oMenu = pop_Tache_Appli_Ext;
					f_Ajoute_Application_Externe(ref _oMenu, _TacheCurr.ID_TACHE);
					pop_Tache_Appli_Ext = _oMenu;
				}
				else
				{
					pop_Tache_Appli_Ext.Visible = false;
					pop_Tache_sep_Appli.Visible = false;
				}
			}
			else
			{
				pop_Tache_Appli_Ext.Visible = false;
				pop_Tache_sep_Appli.Visible = false;
				pop_Tache_Detail.Visible = false;
				pop_Tache_Marqueurs.Visible = false;
				pop_Tache_sep_1.Visible = false;
				pop_Tache_Etendre_Selection.Visible = false;
				pop_Tache_Scinder.Visible = false;
				pop_Tache_Fractionner.Visible = false;
				// Merging is only offered outside the single-task case, and only when
				// f_nodes_fusionner_possible allows it.
				pop_Tache_Fusionner.Visible = f_nodes_fusionner_possible();
				pop_Tache_Autres_Actions.Visible = false;


				if (_oPlanning.Type_Planning != eTypePlanning.Service)
				{
					pop_Tache_Lier.Visible = true;

					// Controle niveau actif
					if (string.Compare(FormStatus.AffichageActif.ZoneProjection.TypeDonnee, "RESSOURCE", ignoreCase: true) == 0)
					{
						// Existence d'au moins 2 tâches liables
						if (f_Nodes_Lier_Possible() == true) pop_Tache_Lier.Enabled = true; else pop_Tache_Lier.Enabled = false;
					}
					else
						pop_Tache_Lier.Enabled = false;
					pop_TacheSupprimerLiens.Enabled = true;
					pop_Tache_Supprimer_Liens_Selection.Enabled = true;

					// Suppression des liens sur la selection
					pop_Tache_Supprimer_Liens_Selection.Visible = true;
					// The visibility set just above is replaced by this result. The parent
					// delete-links entry is enabled by the same flag, while its incoming and
					// outgoing children stay visible.
					bool blnLiensSelectionExiste = f_Nodes_Liens_Selection_Existe();
					pop_Tache_Supprimer_Liens_Selection.Visible = blnLiensSelectionExiste;

					pop_TacheSupprimerLiensEntrant.Visible = true;
					pop_TacheSupprimerLiensSortant.Visible = true;
					pop_TacheSupprimerLiens.Enabled = blnLiensSelectionExiste;
				}
				else
					pop_Tache_Lier.Visible = false;
			}

			// Autres actions
			blnPeriodeAide = false;
			blnAlerteNonAcquittee = false;
			blnAlerteAcquittee = false;
			blnAlerteExiste = false;
			blnGammeAPlanifier = false;
			blnGammeADeplanifier = false;
			_oAppTache = null;
			strCodeRessource = string.Empty;
			blnCodeRessourceUnique = true;
			if (_NodeColMarked != null)
			{
				foreach (VcNode _oNode in _NodeColMarked)
				{
					// Data fields are read with late-bound VB comparisons in text mode, so each
					// field value is converted before being compared with 1 or with a date.
					if (Operators.ConditionalCompareObjectEqual(_oNode.get_DataField(24), 1, true))
					{
						intNbAtelierEnCours += 1;
						blnAtelierEnCours = true;
					}
					if (Operators.ConditionalCompareObjectEqual(_oNode.get_DataField(56), 1, true))
						intNbTerminee += 1;
					if (Operators.ConditionalCompareObjectEqual(_oNode.get_DataField(55), 1, true))
						intNbCommencee += 1;
					if (Operators.ConditionalCompareObjectEqual(_oNode.get_DataField(25), 1, true))
						intNbPlanifiee += 1;
					// Once one node falls inside the help-planning window it is not checked again.
					// A node counts when field 2 is on or after the window start and field 5 is on
					// or before the window end.
					if (!blnPeriodeAide)
					{
						if (Operators.ConditionalCompareObjectGreaterEqual(_oNode.get_DataField(2), _oPlanning.SysRegistre.Date_Debut_Aide_Planification, true) && Operators.ConditionalCompareObjectLessEqual(_oNode.get_DataField(5), _oPlanning.SysRegistre.Date_Fin_Aide_Planification, true))
							blnPeriodeAide = true;
					}
					// Alerts are loaded only while at least one of the three alert flags is still
					// false; once all three are true, further nodes skip the alert lookup.
					if (blnAlerteExiste == false || blnAlerteNonAcquittee == false || blnAlerteAcquittee == false)
					{
						AppLayer.claAppGestionTacheAlertesCollection _oColAlerte = AppLayer.claAppGestionTacheAlertesCollection.Factory(ref _oBag, ref _oPlanning, Conversions.ToInteger(_oNode.ID));
						foreach (AppLayer.claAppGestionTacheAlerte _oAlerte in _oColAlerte)
						{
							blnAlerteExiste = true;
							// An alert counts as acknowledged or not only if it is loaded, not
							// deleted and active. An alert that is neither acquitted nor
							// permanently acquitted marks the selection as having an
							// unacknowledged alert.
							if (_oAlerte.EstCharger && _oAlerte.Enregistrement.RowState != DataRowState.Deleted && _oAlerte.Active)
								if (!_oAlerte.Alerte_Acquittee && !_oAlerte.Alerte_Acquittee_Permanent)
									blnAlerteNonAcquittee = true;
								else
									blnAlerteAcquittee = true;
						}
					}
					long intIDTache = Conversions.ToLong(_oNode.ID);

					// Charger la tâche
					if (AppLayer.claAppGestionTache.Factory(ref _oPlanning, intIDTache, ref _oAppTache, true) == true)
					{
						if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
							if (_oAppTache.Quantite_Prevue <= 1)
								intNbQuantiteUnitaire += 1;
						// Both routing flags are passed by ref, so each loaded task can change
						// them.
						_oAppTache.Gamme_A_Planifier(ref blnGammeAPlanifier, ref blnGammeADeplanifier);
						// The first non-empty resource code becomes the reference, and any later
						// code that differs ignoring case clears uniqueness. For example, "M1"
						// then "m1" stays unique, while "M1" then "M2" does not.
						if (blnCodeRessourceUnique == true)
						{
							if (string.Compare(strCodeRessource, string.Empty, ignoreCase: true) == 0)
								strCodeRessource = _oAppTache.Code_Ressource;
							else if (string.Compare(strCodeRessource, _oAppTache.Code_Ressource, ignoreCase: true) != 0)
								blnCodeRessourceUnique = false;
						}
					}
				}
			}

			// Visibilité des actions
			pop_Tache_Calendrier.Visible = blnCodeRessourceUnique & blnNiveauRessource;
			// Calendar and its separator need one shared resource code and the resource level.
			pop_Tache_Sep_2.Visible = blnCodeRessourceUnique & blnNiveauRessource;
			// Relational operators bind tighter than &, so this reads as unique code && marked
			// collection present && ((Count > 1) & resource level).
			pop_Tache_Regrouper_Selection.Visible = blnCodeRessourceUnique && _NodeColMarked != null && _NodeColMarked.Count > 1 & blnNiveauRessource;

			// Controle alerte
			if (blnAlerteExiste == true)
			{
				pop_Tache_Alertes.Visible = true;
				if (blnAlerteNonAcquittee == true)
				{
					pop_Tache_Alertes_AcquitterPerm.Enabled = true;
					pop_Tache_Alertes_Acquitter.Enabled = true;
				}
				else
				{
					pop_Tache_Alertes_AcquitterPerm.Enabled = false;
					pop_Tache_Alertes_Acquitter.Enabled = false;
				}
				if (blnAlerteAcquittee == true)
					pop_Tache_Alertes_Reactiver.Enabled = true;
				else
					pop_Tache_Alertes_Reactiver.Enabled = false;
			}
			else
				pop_Tache_Alertes.Visible = false;
			// These calage visibilities are overwritten to hidden near the end of the method, so
			// the final state of both entries is always hidden.
			if (blnPeriodeAide == true && _oPlanning.SysRegistre.Mode_Calage_Gauche == false && _oPlanning.SysRegistre.Mode_Calage_Droite == false)
			{
				pop_Tache_Caler_Gamme_A_Gauche.Visible = true;
				pop_Tache_Caler_Gamme_A_Droite.Visible = true;
			}
			else
			{
				pop_Tache_Caler_Gamme_A_Gauche.Visible = false;
				pop_Tache_Caler_Gamme_A_Droite.Visible = false;
			}
			_oMenu = pop_Tache_Regrouper;
			// Regrouping is passed the disable flag when codes differ or the level is not
			// RESSOURCE.
			f_DisableMenuItem(ref _oMenu, blnCodeRessourceUnique == false || blnNiveauRessource == false);
			pop_Tache_Regrouper = _oMenu;
			// Restricted branch: taken when any marked node has field 24 equal to 1, or when the
			// level is not RESSOURCE.
			if (blnAtelierEnCours == true || blnNiveauRessource == false)
			{
				pop_Tache_Copier.Enabled = blnCopieAutorisee & blnNiveauRessource;
				pop_Tache_Couper.Enabled = blnCoupeAutorisee & blnNiveauRessource;
				pop_Tache_Coller.Enabled = blnNiveauRessource;
				for (intIndex = 0; intIndex <= 9; intIndex++)
				{
					f_DisableMenuItem(ref _tab_pop_Tache_Marqueur[intIndex], false);
				}
				_oMenu = pop_Tache_Reporter;
				f_DisableMenuItem(ref _oMenu, true);
				pop_Tache_Reporter = _oMenu;
				_oMenu = pop_Tache_Dupliquer;
				f_DisableMenuItem(ref _oMenu, !blnNiveauRessource);
				pop_Tache_Dupliquer = _oMenu;
				_oMenu = pop_Tache_Etendre_Selection;
				f_DisableMenuItem(ref _oMenu, false);
				pop_Tache_Etendre_Selection = _oMenu;
				_oMenu = pop_Tache_Planifier_Liste;
				f_DisableMenuItem(ref _oMenu, true);
				pop_Tache_Planifier_Liste = _oMenu;
				_oMenu = pop_Tache_Verrouiller_Liste;
				f_DisableMenuItem(ref _oMenu, !blnNiveauRessource);
				pop_Tache_Verrouiller_Liste = _oMenu;
				// Locking is disabled when every marked node is in the workshop or the level is
				// not RESSOURCE; unlocking stays enabled either way.
				if (intNbAtelierEnCours == _NodeColMarked.Count || blnNiveauRessource == false)
				{
					pop_Tache_Verrouiller.Enabled = false;
					pop_Tache_Non_Verrouiller.Enabled = true;
				}
				else
				{
					pop_Tache_Verrouiller.Enabled = true;
					pop_Tache_Non_Verrouiller.Enabled = true;
				}
				_oMenu = pop_Tache_Terminer_Liste;
				f_DisableMenuItem(ref _oMenu, false);
				pop_Tache_Terminer_Liste = _oMenu;
				// When every marked task is finished, start, unstart and finish are all disabled.
				if (intNbTerminee == _NodeColMarked.Count)
				{
					// Toutes les tâches de la liste sont terminées
					pop_Tache_Terminer.Enabled = false;
					pop_Tache_Non_Terminer.Visible = false;
					pop_Tache_Commencer.Enabled = false;
					pop_Tache_Non_Commencer.Enabled = false;
				}
				else
				{
					// Pour que un seul marqueur soit coché, il faut commencer une tache qui soit non commencée auparavant
					if (intNbCommencee == 0)
					{
						pop_Tache_Non_Commencer.Enabled = false;
						pop_Tache_Commencer.Enabled = true;
					}
					else
					{
						if (intNbCommencee == _NodeColMarked.Count)
							pop_Tache_Commencer.Enabled = false;
						else
							pop_Tache_Commencer.Enabled = true;
						// Pour que un seul marqueur soit coché, il faut avoir au moins une tache non terminée
						pop_Tache_Non_Commencer.Enabled = intNbCommencee - intNbTerminee > 0;
					}
					pop_Tache_Terminer.Enabled = true;
					pop_Tache_Non_Terminer.Visible = false;
				}
				pop_Tache_Supprimer.Enabled = blnCopieAutorisee & blnNiveauRessource;
				pop_Tache_Autres_Actions.Visible = false;
				_oMenu = pop_Tache_Deplacer_Vers_Machine_Compatible;
				f_DisableMenuItem(ref _oMenu, true);
				pop_Tache_Deplacer_Vers_Machine_Compatible = _oMenu;
			}
			else
			{
				pop_Tache_Copier.Enabled = true;
				pop_Tache_Couper.Enabled = true;
				for (intIndex = 0; intIndex <= 9; intIndex++)
				{
					f_DisableMenuItem(ref _tab_pop_Tache_Marqueur[intIndex], false);
				}
				pop_Tache_Etendre_Selection.Enabled = true;
				_oMenu = pop_Tache_Deplacer_Vers_Machine_Compatible;
				f_DisableMenuItem(ref _oMenu, false);
				pop_Tache_Deplacer_Vers_Machine_Compatible = _oMenu;
				_oMenu = pop_Tache_Reporter;
				f_DisableMenuItem(ref _oMenu, false);
				pop_Tache_Reporter = _oMenu;
				_oMenu = pop_Tache_Dupliquer;
				f_DisableMenuItem(ref _oMenu, false);
				pop_Tache_Dupliquer = _oMenu;
				_oMenu = pop_Tache_Planifier_Liste;
				f_DisableMenuItem(ref _oMenu, false);
				pop_Tache_Planifier_Liste = _oMenu;
				// The planifier and non-planifier entries depend on how many marked tasks are
				// planned: all of them, none of them, or some of them.
				if (intNbPlanifiee == _NodeColMarked.Count)
				{
					// Toutes les tâches de la liste sont planifiées
					_oMenu = pop_Tache_Planifier;
					f_DisableMenuItem(ref _oMenu, false);
					pop_Tache_Planifier = _oMenu;
					_oMenu = pop_Tache_Non_Planifier;
					f_DisableMenuItem(ref _oMenu, true);
					pop_Tache_Non_Planifier = _oMenu;
				}
				else if (intNbPlanifiee == 0)
				{
					pop_Tache_Planifier.Enabled = false;
					pop_Tache_Non_Planifier.Enabled = true;
				}
				else
				{
					pop_Tache_Planifier.Enabled = true;
					pop_Tache_Non_Planifier.Enabled = true;
				}
				// Routing plan and unplan follow the flags gathered from the tasks in the node
				// loop.
				if (blnGammeAPlanifier == true) pop_Tache_Planifier_Gamme.Enabled = true; else pop_Tache_Planifier_Gamme.Enabled = false;
				if (blnGammeADeplanifier == true) pop_Tache_Non_Planifier_Gamme.Enabled = true; else pop_Tache_Non_Planifier_Gamme.Enabled = false;
				_oMenu = pop_Tache_Terminer_Liste;
				f_DisableMenuItem(ref _oMenu, false);
				pop_Tache_Terminer_Liste = _oMenu;
				if (intNbTerminee == _NodeColMarked.Count)
				{
					// Toutes les tâches de la liste sont terminées
					pop_Tache_Terminer.Enabled = false;
					pop_Tache_Non_Terminer.Enabled = true;
					pop_Tache_Commencer.Enabled = false;
					pop_Tache_Non_Commencer.Enabled = false;
				}
				else
				{
					pop_Tache_Terminer.Enabled = true;
					pop_Tache_Commencer.Enabled = true;
					pop_Tache_Non_Commencer.Enabled = true;
					pop_Tache_Non_Terminer.Enabled = true;
				}
				// Non_Terminer ends hidden in this branch whatever Enabled state it was given
				// above.
				pop_Tache_Non_Terminer.Visible = false;

				// When every marked task is started, the lock-list entry is passed true, and
				// Non_Terminer is disabled if none is finished.
				if (intNbCommencee == _NodeColMarked.Count)
				{
					_oMenu = pop_Tache_Verrouiller_Liste;
					f_DisableMenuItem(ref _oMenu, true);
					pop_Tache_Verrouiller_Liste = _oMenu;
					if ((intNbTerminee == 0))
						pop_Tache_Non_Terminer.Enabled = false;
				}
				else
				{
					_oMenu = pop_Tache_Verrouiller_Liste;
					f_DisableMenuItem(ref _oMenu, false);
					pop_Tache_Verrouiller_Liste = _oMenu;
					pop_Tache_Verrouiller.Enabled = true;
					pop_Tache_Non_Verrouiller.Enabled = false;
				}
				// For a multi-selection with nothing started and nothing finished, unstart and
				// unfinish are disabled.
				if (_NodeColMarked.Count > 1)
				{
					// Empecher de déverouiller si une des taches est non commencée
					if (intNbCommencee == 0 && intNbTerminee == 0)
					{
						pop_Tache_Non_Commencer.Enabled = false;
						pop_Tache_Non_Terminer.Enabled = false;
					}
				}
				pop_Tache_Supprimer.Enabled = true;

				// Any finished task in the selection passes true to f_DisableMenuItem for split
				// and fractionate.
				if (intNbTerminee > 0)
				{
					// une tâche terminée en sélection
					_oMenu = pop_Tache_Scinder;
					f_DisableMenuItem(ref _oMenu, true);
					pop_Tache_Scinder = _oMenu;
					_oMenu = pop_Tache_Fractionner;
					f_DisableMenuItem(ref _oMenu, true);
					pop_Tache_Fractionner = _oMenu;
				}
				else
				{
					_oMenu = pop_Tache_Scinder;
					f_DisableMenuItem(ref _oMenu, false);
					pop_Tache_Scinder = _oMenu;
					_oMenu = pop_Tache_Fractionner;
					f_DisableMenuItem(ref _oMenu, false);
					pop_Tache_Fractionner = _oMenu;
				}

				if (_oPlanning.Type_Planning == eTypePlanning.Service)
					pop_Tache_Lier.Enabled = false;
			}
			pop_Tache_Coller.Visible = true;

			// Coller possible que s'il y a quelque chose dans la zone copie
			if (_oPlanning.dsCopieTache.TACHE.Rows.Count > 0 && blnNiveauRessource)
			{
				blnDonneeUnique = true; // initialisation to true au cas où il n'y a pas de ressouce
				blnGroupeCourant = false;
				foreach (DataRow _oRowCopie in _oPlanning.dsCopieTache.TACHE.Select("", "", DataViewRowState.CurrentRows))
				{
					DirectPlanning.AppLayer.claAppDonnee _oDonnee = _oAppDonnee;
					dsTache1.TACHERow _oTacheRow = (dsTache1.TACHERow)_oRowCopie;
					// Each copied row is mapped to its value for the active projection key, and
					// every value is compared with the first non-empty one, ignoring case.
					strDonnee = _oDonnee.GetDonnee_ByCleDonnee(ref _oTacheRow, _oFormStatus.AffichageActif.ZoneProjection.Key);
					if (strDonneePremiere.Length == 0)
						strDonneePremiere = strDonnee;
					else if (string.Compare(strDonnee, strDonneePremiere, ignoreCase: true) != 0)
						blnDonneeUnique = false;

					// If a copied row's value matches field 0 of the current group, paste stays
					// possible even when the values differ. For example, values "A" and "B" with
					// group "B" keep paste enabled.
					if (_GroupCurr != null)
					{
						if (Operators.ConditionalCompareObjectEqual(strDonnee, _GroupCurr.get_DataField(0), true))
							blnGroupeCourant = true;
					}
				}
				pop_Tache_Coller.Visible = true;
				if (blnDonneeUnique) pop_Tache_Coller.Enabled = true; else pop_Tache_Coller.Enabled = blnGroupeCourant;
				// The label depends on whether the buffer is a move or a copy, and comes from the
				// localized text with a fallback string.
				if (_blnDeplacementTache == true)
					pop_Tache_Coller.Text = _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#3804", "Déplacer la sélection après cette tâche (Ctrl+V)");
				else
					pop_Tache_Coller.Text = _oBag.Local.GetText(Conversions.ToInteger(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES), "_#3805", "Copier la sélection après cette tâche (Ctrl+V)");
			}
			else
				pop_Tache_Coller.Visible = false;

			// Service planning hides list-finish, routing and regroup entries and shows the
			// move-to-compatible-machine entry. pop_Tache_Lier is set visible and then hidden, so
			// it ends hidden.
			if (_oPlanning.Type_Planning == eTypePlanning.Service)
			{
				pop_Tache_Terminer_Liste.Visible = false;
				pop_Tache_sep_1.Visible = true;
				pop_Tache_Etendre_Selection.Visible = true;
				pop_Tache_Deplacer_Vers_Machine_Compatible.Visible = true;
				pop_Tache_Lier.Visible = true;
				ToolStripMenuItem2.Visible = false;
				pop_Tache_Planifier_Gamme.Visible = false;
				pop_Tache_Non_Planifier_Gamme.Visible = false;
				pop_Tache_Regrouper.Visible = false;
				pop_Tache_Lier.Visible = false;
			}

			// Masquage des actions non dispo dans la mouture 3

			pop_Tache_Autres_Actions.Visible = false;
			// These entries are hidden unconditionally here, overriding every earlier decision
			// about them.
			pop_Tache_Caler_Gamme_A_Droite.Visible = false;
			pop_Tache_Caler_Gamme_A_Gauche.Visible = false;
			pop_Tache_Autres_Actions_Sep_1.Visible = false;
			pop_Tache_Detail_XGantt.Visible = false;
			// The development entries show only when the user setting is non-empty and equals
			// "true" ignoring case and surrounding spaces.
			if (!string.IsNullOrEmpty(Conversions.ToString(_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.USER_CONFIG_AFFICHER_MENU_DEVELOPPEMENT))))
			{
				if (string.Compare(_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.USER_CONFIG_AFFICHER_MENU_DEVELOPPEMENT).ToString().Trim().ToLower(), "true", ignoreCase: true) == 0)
				{
					pop_Tache_Autres_Actions_Sep_1.Visible = true;
					pop_Tache_Detail_XGantt.Visible = true;
				}
			}
		}
	}
}
