/*
 * Builds the "move to machine" submenu of a task's context menu and sends the chosen machine to
 * the move action. Outside data-entry mode, the configuring method finds or creates a named
 * submenu item, clears it and refills it. In scheduling plannings it fills it from the caller's
 * compatible-machine list. Otherwise it uses every resource in the dataset, grouped by resource
 * group. Each clickable item stores its resource code in Tag, which both click handlers cast back
 * to string and pass to Action_Nodes_Deplacer_vers_Machine.
 */
namespace VelneTro;

using DirectPlanning;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

public partial class frmGanttXGantt
{
	/// <summary>
	/// Configure les menus éditeurs 'Déplacer'.
	/// </summary>
	private void MenusPopup_Deplacement_Machine_Configurer(ContextMenuStrip p_MenuAjoutDeplacer, List<sTacheMachinesCompatibles> p_MachinesCompatibles, long p_Id_Tache, bool p_blnAddHandler = true)
    {
        // In data-entry mode nothing is added or changed, so any submenu left from a previous call
        // stays as it was.
        if (_oPlanning.ModeSaisie != eModeSaisie.Donnees)
		{
			ToolStripMenuItem pEditeur_Deplacer2 = null;

			// The item is looked up by Name so that repeated calls on the same menu reuse one
			// entry instead of adding duplicates.
			foreach (ToolStripItem oItem in p_MenuAjoutDeplacer.Items)
			{
				if (oItem.Name == "pop_Tache_Deplacer_Vers_Machine_Compatible")
				{
					pEditeur_Deplacer2 = (ToolStripMenuItem)oItem;
					break;
				}
			}
			if (pEditeur_Deplacer2 == null)
			{
				// Outside scheduling, the label substitutes the registry's singular resource label
				// for %1.
				pEditeur_Deplacer2 = (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement) ?  new(_oBag.Local.GetText(0, "_#1628", "Déplacer vers machine compatible"), global::VelneTro.My.Resources.Images.move_ressource16) :  new($"{_oBag.Local.GetText(0, "_#1629", "Déplacer vers '%1'", Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Libelles, eCleSysRegistre_Ressource.Singulier)))}", global::VelneTro.My.Resources.Images.move_ressource16);

                pEditeur_Deplacer2.Name = "pop_Tache_Deplacer_Vers_Machine_Compatible";
				p_MenuAjoutDeplacer.Items.Add(pEditeur_Deplacer2);
			}

			// Entries from a previous call are removed, and the item is re-enabled because an
			// earlier call with an empty list may have disabled it.
			pEditeur_Deplacer2.DropDownItems.Clear();
			pEditeur_Deplacer2.Enabled = true;

			claAppGestionTache ClasseGestion = null;

			// If Factory returns false, the submenu stays empty but enabled.
			if (claAppGestionTache.Factory(_oPlanning, p_Id_Tache, ref ClasseGestion, true))
			{
				if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
				{
					if (p_MachinesCompatibles.Count == 0)
					{
						pEditeur_Deplacer2.Enabled = false;
					}
					else
					{
						// The code reads Cod_Ressource directly on the Find result and treats a
						// null code as no match for the task's current machine.
						sTacheMachinesCompatibles pMachineCompatible = p_MachinesCompatibles.Find(e => e.Cod_Ressource == ClasseGestion.Code_Ressource);

						if (pMachineCompatible.Cod_Ressource != null)
						{
							var pItem = new ToolStripMenuItem(pMachineCompatible.Lib_Ressource)
							{
								Enabled = false
							};
							pEditeur_Deplacer2.DropDownItems.Add(pItem);
							// The caller's list is modified here, so the current machine, shown
							// disabled and without a Tag, is not listed again below.
							p_MachinesCompatibles.Remove(pMachineCompatible);
						}

						foreach (sTacheMachinesCompatibles pMachineCt in p_MachinesCompatibles.FindAll(e => e.Famille_Identique))
						{
							pMachineCompatible = pMachineCt;
							var pItem = new ToolStripMenuItem(pMachineCompatible.Lib_Ressource);

							if (p_blnAddHandler)
							{
								pItem.Click += Pop_Tache_Deplacer_Click;
							}

							pItem.Tag = pMachineCompatible.Cod_Ressource;

							pEditeur_Deplacer2.DropDownItems.Add(pItem);
						}

						// The separator is added even when one of the two family groups is empty.
						pEditeur_Deplacer2.DropDownItems.Add(new ToolStripSeparator());

						foreach (sTacheMachinesCompatibles pMachineCt in p_MachinesCompatibles.FindAll(e => !e.Famille_Identique))
						{
							pMachineCompatible = pMachineCt;
							var pItem = new ToolStripMenuItem(pMachineCompatible.Lib_Ressource);

							if (p_blnAddHandler)
							{
								pItem.Click += Pop_Tache_Deplacer_Click;
							}

							pItem.Tag = pMachineCompatible.Cod_Ressource;

							pEditeur_Deplacer2.DropDownItems.Add(pItem);
						}
					}
				}
				else
				{
					dsRessource0.GROUPE_RESSOURCERow[] pResLigne = (dsRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows);
					var strCodeGrpOld = string.Empty;

					foreach (dsRessource0.GROUPE_RESSOURCERow pGrp in pResLigne)
					{
						// strCodeGrpOld is only assigned in the else branch, so it keeps the first
						// group's code; for groups A, B, C the result is A, separator, B,
						// separator, C.
						if (strCodeGrpOld.Trim().Length > 0 && strCodeGrpOld != pGrp.COD_GROUPE_RESSOURCE)
						{
							pEditeur_Deplacer2.DropDownItems.Add(new ToolStripSeparator());
						}
						else
						{
							strCodeGrpOld = pGrp.COD_GROUPE_RESSOURCE;
						}

						// Single quotes in the group code are doubled so the DataTable filter
						// expression stays valid.
						foreach (dsRessource0.RESSOURCERow pRessource in (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select($@"{_oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName} = '{pGrp.COD_GROUPE_RESSOURCE?.Replace("'", "''")}'", _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows))
						{
							var pItem = new ToolStripMenuItem(pRessource.LIB_RESSOURCE);
							if (p_blnAddHandler)
							{
								pItem.Click += Pop_Tache_Deplacer_Click;
							}
							pItem.Tag = pRessource.COD_RESSOURCE;

							// The task's current resource stays in the list at its position but
							// cannot be clicked.
							if (pRessource.COD_RESSOURCE == ClasseGestion.Code_Ressource)
							{
								pItem.Enabled = false;
							}

							pEditeur_Deplacer2.DropDownItems.Add(pItem);
						}
					}
				}
			}

		}

    }


    private void rbtDeplacerMachine_Click(object sender, EventArgs e)
    {
		Action_Nodes_Deplacer_vers_Machine((string)((RibbonButton)sender).Tag);
    }

    private void Pop_Tache_Deplacer_Click(object sender, EventArgs e)
    {
		Action_Nodes_Deplacer_vers_Machine((string)((ToolStripMenuItem)sender).Tag);
		// The main form is refreshed after a move from the context menu, which the ribbon handler
		// does not do.
		_frmMain.Refresh();
    }

}
