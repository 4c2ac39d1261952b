/*
 * Sets up the diagram's context menu each time it is prepared: every optional item is hidden
 * first, then items are shown, labelled, tagged and enabled according to the current group level,
 * the tasks held in the copy table, the data zone projected at that level, the node count, the
 * Gantt interaction mode, the user's access level and the planning type. It only reads form and
 * planning state (_GroupLevelCurr, _GroupCurr, _NodeColMarked, obj_gantt, _oPlanning) and writes
 * only to menu items. Later blocks overwrite earlier ones, so the order of the steps decides the
 * final menu. Any exception is caught and only raises a debug assertion, leaving the menu as far
 * as it had been configured.
 */
#pragma warning disable 436
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DirectPlanning;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;

namespace VelneTro
{

	public partial class frmGanttXGantt : global::VelneTro.frmMDIRoot
	{

		/// <summary>
		/// Builds the final menu state in successive passes; each block may undo visibility set by
		/// an earlier one, so new rules must be placed after the blocks they are meant to override.
		/// </summary>
		private void MenusPopup_Diagramme_Configurer()
		{
			short nbSelectedTask = default;
			DirectPlanning.claZoneDonnee oZone = default;
			DirectPlanning.dsGroupeRessource0.GROUPE_RESSOURCERow GRR = default;
			string strLabel = "";

			string strRef = "";
			string Ref = "";

			DirectPlanning.dsRessource0.RESSOURCERow RR;
			string strCodRessource;
			bool isLevelSection = false;
			bool isGroupSeparate = false;
			string strNodeValue = "";
			bool boTemp = false;

			bool boValide = false;

			try
			{

				// Counts every node in the Gantt's node collection, not only the marked ones; it
				// stays 0 when the collection is null, and a count of 0 later hides search, move,
				// plan and locate.
				nbSelectedTask = 0;
				if (obj_gantt.NodeCollection != null)
				{
					nbSelectedTask = (short)obj_gantt.NodeCollection.Count;
				}

				// Cleared so a resource code from a previous opening cannot reach the create-task
				// handler; only the resource branch below sets it again.
				pop_Diagramme_Creer_Tache.Tag = null;

				// Hides the context-dependent items up front; the zone branches below reveal only
				// those that fit the clicked row.
				pop_Diagramme_Planifier.Visible = false;

				pop_Diagramme_Localiser.Visible = false;
				pop_Diagramme_Rechercher.Visible = false;

				pop_Diagramme_sep_Calendrier.Visible = false;
				pop_Diagramme_Creer_Tache.Visible = false;
				pop_Diagramme_sep_Creer_Tache.Visible = false;
				pop_Diagramme_Calendrier.Visible = false;

				pop_Diagramme_Naviguer.Visible = false;
				pop_Diagramme_NaviguerVueGlobale.Visible = false;
				pop_Diagramme_sep_Naviguer.Visible = false;
				pop_Diagramme_Deplace_Selection.Visible = false;

				// Move and paste are only offered at group level 1; other levels hide paste
				// entirely.
				if (_GroupLevelCurr == 1)
				{

					// Editing items need unrestricted access and a mode other than Courbe; move is
					// enabled only when at least one node is marked.
					if (!_oPlanning.Acces_Restreint & _oPlanning.ModeSaisie != DirectPlanning.eModeSaisie.Courbe)
					{
						pop_Diagramme_Deplace_Selection.Text = _oBag.Local.GetText(0, "_#3800", "Déplacer ici la sélection");
						pop_Diagramme_Coller.Text = _oBag.Local.GetText(0, "_#3806", "Coller ici (Ctrl+V)");
						pop_Diagramme_Deplace_Selection.Visible = true;
						pop_Diagramme_Deplace_Selection.Enabled = _NodeColMarked.Count > 0;

						// Paste is visible only if the copy table holds rows that are not deleted.
						if ((_oPlanning.dsCopieTache.TACHE.Select("", "",
						   DataViewRowState.CurrentRows)).Length != 0)
						{
							pop_Diagramme_Coller.Visible = true;
						}
						else
						{
							pop_Diagramme_Coller.Visible = false;
						}

						pop_Diagramme_sep_Coller.Visible = true;
					}
					else
					{
						pop_Diagramme_Deplace_Selection.Visible = false;
						pop_Diagramme_Coller.Visible = false;
						pop_Diagramme_sep_Coller.Visible = false;
					}
					// The same text key is reused, with the scale number filling %1, so each label
					// matches its Alt+digit shortcut.
					pop_Diagramme_Echelle_1.Text = _oBag.Local.GetText(0, "_#3803", "Echelle des temps %1 (Alt+%1)", "1");
					pop_Diagramme_Echelle_2.Text = _oBag.Local.GetText(0, "_#3803", "Echelle des temps %1 (Alt+%1)", "2");
					pop_Diagramme_Echelle_3.Text = _oBag.Local.GetText(0, "_#3803", "Echelle des temps %1 (Alt+%1)", "3");
					pop_Diagramme_Echelle_4.Text = _oBag.Local.GetText(0, "_#3803", "Echelle des temps %1 (Alt+%1)", "4");
					pop_Diagramme_Echelle_5.Text = _oBag.Local.GetText(0, "_#3803", "Echelle des temps %1 (Alt+%1)", "5");

					// controler si le presse papier contient une ressource correspondante au Tag du menu contextuel
					if (((_oPlanning.dsCopieTache.TACHE.Rows.Count > 0)))
					{
						boValide = true;
						boTemp = false;

						// Paste stays valid only if every copied row yields the same data key for
						// the active projection zone; boTemp records whether any copied row
						// belongs to the resource of the current group. Example: keys A, A, B set
						// boValide false, so paste is enabled only if one of those rows has
						// COD_RESSOURCE equal to the group value.
						foreach (dsTache1.TACHERow xTACHE in
						(_oPlanning.dsCopieTache.TACHE.Select("", "",
						   DataViewRowState.CurrentRows)))
						{

							dsTache1.TACHERow rTACHE = _oPlanning.dsCopieTache.TACHE.InitNewRow(0L);
							// pour récupérer la cle donnée traitée, on copie la ligne
							rTACHE.ItemArray = xTACHE.ItemArray;

							// recuperation de la Cle donnée
							Ref = _oAppDonnee.GetDonnee_ByCleDonnee(rTACHE, _oFormStatus.AffichageActif.ZoneProjection.Key);

							// An empty key leaves strRef empty, so the next row's key becomes the
							// reference instead of being compared.
							if (strRef.Length == 0)
							{
								strRef = Ref;
							}
							// vérification à partir de la deuxième tache de copier que les taches soient
							// du même niveau de section
							else if (Ref != strRef)
							{
								boValide = false;
							}

							if (xTACHE.COD_RESSOURCE == (string)_GroupCurr.get_DataField((short)0))
							{
								boTemp = true;
							}
						}

						// When the keys differ, paste falls back to boTemp, the match on the
						// current resource.
						if (!_oPlanning.Acces_Restreint & _oPlanning.ModeSaisie != DirectPlanning.eModeSaisie.Courbe)
						{
							if (boValide)
							{// si cle donnée valide: active presse papier
								pop_Diagramme_Coller.Enabled = true;
							}
							else
							{
								pop_Diagramme_Coller.Enabled = boTemp;
							}
						}
						else
						{
							pop_Diagramme_Coller.Enabled = false;
						}
					}
					else
					{
						pop_Diagramme_Coller.Enabled = false;
					}
				}
				else
				{

					pop_Diagramme_Coller.Visible = false;
					pop_Diagramme_sep_Coller.Visible = false;
				}

				pop_Diagramme_Calendrier.Visible = false;



				// A null zone skips the zone-specific configuration and leaves the items as set
				// above.
				oZone = Xgantt_Get_ZoneProjection_LevelCurr();

				if (oZone != null)
				{
					strCodRessource = (string)_GroupCurr.get_DataField((short)0);
					isLevelSection = false;

					// cas particulier du GroupField portant le nom [*]
					if (strCodRessource.EndsWith(" [*]"))
					{
						strCodRessource = strCodRessource.Replace(" [*]", string.Empty);
						isLevelSection = true;
					}

					// ressource
					if (oZone.TypeDonnee == "RESSOURCE" && oZone.NumDonnee == 1)
					{
						RR = DirectPlanning.claAppGestionRessource.getRecord(_oPlanning, strCodRessource);
						if (RR != null)
						{
							pop_Diagramme_Deplace_Selection.Visible = true;
							pop_Diagramme_Planifier.Visible = (_oPlanning.ModeSaisie == DirectPlanning.eModeSaisie.Selectionnable)
								|| (_oPlanning.ModeSaisie == DirectPlanning.eModeSaisie.Action);
							pop_Diagramme_Rechercher.Visible = true;
							pop_Diagramme_sep_Calendrier.Visible = true;
							pop_Diagramme_Creer_Tache.Visible = true;
							pop_Diagramme_sep_Creer_Tache.Visible = true;
							pop_Diagramme_Calendrier.Visible = true;
							pop_Diagramme_Calendrier.Enabled = true;
							pop_Diagramme_Planifier.Tag = RR.COD_RESSOURCE;
							pop_Diagramme_Localiser.Tag = RR.COD_RESSOURCE;
							pop_Diagramme_Calendrier.Tag = RR.COD_CALENDRIER;
							// Ordonnancement plannings label the resource as a machine; all other
							// types call it a resource.
							if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
							{
								pop_Diagramme_Planifier.Text = _oBag.Local.GetText(0, "_#3802", "Planifier cette machine depuis une liste") + "…";
								pop_Diagramme_Localiser.Text = _oBag.Local.GetText(0, "_#3807", "Localiser sur cette machine") + "…";
								pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(0, "_#3808", "Rechercher sur cette machine") + "…";
								pop_Diagramme_Calendrier.Text = _oBag.Local.GetText(0, "_#3797", "Calendrier de cette machine") + "…";
							}
							else
							{
								pop_Diagramme_Planifier.Text = _oBag.Local.GetText(0, "_#3809", "Planifier cette ressource depuis une liste") + "…";
								pop_Diagramme_Localiser.Text = _oBag.Local.GetText(0, "_#3810", "Localiser sur cette ressource") + "…";
								pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(0, "_#3811", "Rechercher sur cette ressource") + "…";
								pop_Diagramme_Calendrier.Text = _oBag.Local.GetText(0, "_#3798", "Calendrier de cette ressource") + "…";
							}

							pop_Diagramme_Creer_Tache.Tag = RR.COD_RESSOURCE;
							if (isLevelSection)
							{
								pop_Diagramme_Creer_Tache.Tag += " [*]";
							}
						}
					}
					// groupe ressource
					else if (oZone.TypeDonnee == "GROUPE_RESSOURCE" && oZone.NumDonnee == 1)
					{
						GRR = _oAppDonnee.GetGroupeRessource_ByZone(oZone, strCodRessource);
						if (GRR != null)
						{
							pop_Diagramme_Deplace_Selection.Visible = false;
							pop_Diagramme_Rechercher.Visible = true;
							pop_Diagramme_Localiser.Tag = GRR.COD_GROUPE_RESSOURCE;

							if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
							{
								pop_Diagramme_Localiser.Text = _oBag.Local.GetText(0, "_#3812", "Localiser sur cette section") + "…";
								pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(0, "_#3813", "Rechercher sur cette section") + "…";
							}
							else
							{
								pop_Diagramme_Localiser.Text = _oBag.Local.GetText(0, "_#3814", "Localiser sur ce groupement") + "…";
								pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(0, "_#3815", "Rechercher sur ce groupement") + "…";
							}
						}
						pop_Diagramme_sep_Creer_Tache.Visible = false;
					}
					// rubrique Tache ou Document
					else
					{
						strLabel = (string)_GroupCurr.get_DataField((short)0);
						strNodeValue = _oAppDonnee.GetLabel_ByCleDonnee(oZone.Key);
						if (strLabel.Length > 0)
						{
							pop_Diagramme_Rechercher.Visible = true;
							pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(0, "_#2777", "Rechercher sur %1 '%2'", strNodeValue, strLabel) + " …";

							// A resource zone whose NumDonnee is not 1 reuses the machine or
							// resource wording instead of the generic label.
							if (oZone.TypeDonnee == "RESSOURCE")
							{

								if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.eOrdonnancement)
								{
									pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(0, "_#3808", "Rechercher sur cette machine") + "…";
								}
								else
								{
									pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(0, "_#3811", "Rechercher sur cette ressource") + "…";
								}
							}
						}
						pop_Diagramme_sep_Calendrier.Visible = false;
						pop_Diagramme_Calendrier.Visible = false;
						pop_Diagramme_Planifier.Visible = false;
						pop_Diagramme_Coller.Visible = false;
						pop_Diagramme_sep_Creer_Tache.Visible = false;
						pop_Diagramme_Creer_Tache.Visible = false;
						isGroupSeparate = true;
					}
				}

				// With no nodes there is nothing to search, move, plan or locate, so these items
				// are hidden whatever the zone branch decided.
				if (nbSelectedTask < 1)
				{
					pop_Diagramme_Rechercher.Visible = false;
					pop_Diagramme_sep_Coller.Visible = false;
					pop_Diagramme_sep_Calendrier.Visible = false;
					pop_Diagramme_Deplace_Selection.Visible = false;
					pop_Diagramme_Planifier.Visible = false;
					pop_Diagramme_Localiser.Visible = false;
				}
				// The check marks mirror the interaction mode. NodeCreate clears all three, and
				// any other mode leaves the previous checks unchanged.
				switch (obj_gantt.InteractionMode)
				{
					case VcInteractionMode.Select:
						pop_Diagramme_ModeCreationLien.Checked = false;
						pop_Diagramme_ModeCreationTache.Checked = false;
						pop_Diagramme_ModeSelection.Checked = true;
						break;
					case VcInteractionMode.NodeCreate:
						pop_Diagramme_ModeCreationLien.Checked = false;
						pop_Diagramme_ModeCreationTache.Checked = false;
						pop_Diagramme_ModeSelection.Checked = false;
						break;
					case VcInteractionMode.LinkCreate:
						pop_Diagramme_ModeCreationLien.Checked = true;
						pop_Diagramme_ModeCreationTache.Checked = false;
						pop_Diagramme_ModeSelection.Checked = false;
						break;
				}

				// Creation modes need access level 3 or 4 and a zone that is not a separate group;
				// otherwise only selection mode remains.
				if (isGroupSeparate || ((int)_oPlanning.Utilisateur_Courant.Niveau_Acces != 3 && (int)_oPlanning.Utilisateur_Courant.Niveau_Acces != 4))
				{

					pop_Diagramme_ModeCreationLien.Visible = false;
					pop_Diagramme_ModeCreationTache.Visible = false;
					pop_Diagramme_ModeSelection.Visible = true;
					pop_Diagramme_Creer_Tache.Visible = false;
					pop_Diagramme_sep_Creer_Tache.Visible = false;
				}
				else
				{

					pop_Diagramme_ModeCreationLien.Visible = true;
					// Ordonnancement plannings never offer task-creation mode.
					if (_oPlanning.Type_Planning != DirectPlanning.eTypePlanning.eOrdonnancement)
					{
						pop_Diagramme_ModeCreationTache.Visible = true;
					}
					else
					{
						pop_Diagramme_ModeCreationTache.Visible = false;
					}

					// At level 0 no task is created directly, but the creation modes stay
					// available.
					if (_GroupLevelCurr == 0)
					{
						pop_Diagramme_Creer_Tache.Visible = false;
						pop_Diagramme_sep_Creer_Tache.Visible = false;

						pop_Diagramme_ModeSelection.Visible = true;
					}
					else
					{
						pop_Diagramme_Creer_Tache.Visible = true;
						pop_Diagramme_sep_Creer_Tache.Visible = true;
						pop_Diagramme_ModeSelection.Visible = true;
					}
				}

				// Courbe mode disables every creation item and hides move even if an earlier block
				// showed it.
				if (_oPlanning.ModeSaisie == DirectPlanning.eModeSaisie.Courbe)
				{
					pop_Diagramme_ModeCreationLien.Enabled = false;
					pop_Diagramme_ModeCreationTache.Enabled = false;
					pop_Diagramme_Creer_Tache.Enabled = false;
					pop_Diagramme_Deplace_Selection.Visible = false;
				}
				else
				{
					// Each creation mode is enabled only while it is not the active mode; for
					// example, link creation is enabled in Select or NodeCreate mode.
					pop_Diagramme_ModeCreationLien.Enabled = (obj_gantt.InteractionMode == VcInteractionMode.Select || obj_gantt.InteractionMode == VcInteractionMode.NodeCreate);
					pop_Diagramme_ModeCreationTache.Enabled = (obj_gantt.InteractionMode == VcInteractionMode.Select || obj_gantt.InteractionMode == VcInteractionMode.LinkCreate);
					pop_Diagramme_Creer_Tache.Enabled = true;
				}

				// Service plannings never show link-creation mode; this overrides the access-level
				// block above.
				if (_oPlanning.Type_Planning == DirectPlanning.eTypePlanning.Service)
				{
					pop_Diagramme_ModeCreationLien.Visible = false;
				}
			}
			catch (Exception exc)
			{
				// Failures stop at this assertion in debug builds only; release builds show the
				// menu as partially configured.
				Debug.Assert(false);
			}
		}
	}

}
