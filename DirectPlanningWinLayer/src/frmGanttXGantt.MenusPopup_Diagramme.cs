/*
 * Builds the right-click menu of the Gantt diagram from the form's current state: the group level,
 * the grouping zone of that level, the value of the current group row, how the planning may be
 * edited, the planning type, the user's access level and the copied-task dataset. Most entries are
 * first hidden, then switched back on by successive blocks. Later blocks override earlier ones, so
 * the order of the blocks decides the final state. Row codes are stored in the items' Tag
 * properties, and Tag is reset on every call, so no code from an earlier menu is kept.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ObvaLio.WinLayer.My;
using XG = NETRONIC.XGantt;
using System.Drawing.Imaging;


using System.Data;
namespace DirectPlanning.WinLayer
	{
	public partial class frmGanttXGantt: frmMDIRoot
	{
		
		/// <summary>
		/// Reads obj_gantt, _GroupLevelCurr, _GroupCurr, _NodeColMarked, _oPlanning and
		/// _oFormStatus, and writes only the Text, Visible, Enabled, Checked and Tag properties of
		/// the pop_Diagramme items.
		/// </summary>
		private void MenusPopup_Diagramme_Configurer()
		{
			short NbrSelection;
			claZoneDonnee ZoneCurr;
			dsRessource0.RESSOURCERow MyRow__;
			dsGroupeRessource0.GROUPE_RESSOURCERow MyRow_;
			dsTache1.TACHERow Record;
			string CodZoneCible = "";
			string CodZoneSource = "";
			bool PasteToMachine;
			bool PasteToGroup;
			string Value_Group;
			bool AlreadyDone;
			bool NoCreation = false;
			
			System.Data.DataViewRowState AccessType;
			// CurrentRows leaves deleted rows out of the Select calls below, so a deleted copied
			// task neither shows nor blocks the paste entry.
			AccessType = System.Data.DataViewRowState.CurrentRows;
			NbrSelection = 0;
			// Stays 0 when the node collection is null; a zero count hides the search, locate,
			// plan and move entries near the end of the method.
			if (!(obj_gantt.NodeCollection == null))
				NbrSelection = (short) (obj_gantt.NodeCollection.Count);
			
			//Initialisation du champ Tag
			this.pop_Diagramme_Creer_Tache.Tag = null;

			//Initialisation des champs Visible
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
			
			//Initialisation Message dans clic droit pour le niveau en cours
			if (_GroupLevelCurr == 1)
			{
				// Edit entries need both full access and an input mode other than Consultation.
				if (_oPlanning.Acces_Restreint == false && _oPlanning.ModeSaisie != eModeSaisie.Consultation)
				{
					pop_Diagramme_Deplace_Selection.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3800", "Déplacer ici la sélection");
					pop_Diagramme_Coller.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3806", "Coller ici (Ctrl+V)");
					pop_Diagramme_Deplace_Selection.Visible = true;
					// Moving is only offered when at least one node is marked.
					pop_Diagramme_Deplace_Selection.Enabled = _NodeColMarked.Count > 0;
					// An empty filter and an empty sort return every current row, so Coller shows
					// whenever at least one copied task is present.
					if (_oPlanning.dsCopieTache.TACHE.Select("", "", AccessType).Length > 0)
						pop_Diagramme_Coller.Visible = true;
					else
						pop_Diagramme_Coller.Visible = false;
					pop_Diagramme_sep_Coller.Visible = true;
				}
				else
				{
					pop_Diagramme_Deplace_Selection.Visible = false;
					pop_Diagramme_Coller.Visible = false;
					pop_Diagramme_sep_Coller.Visible = false;
				}

                // All five scale labels come from the same text "_#3803", with %1 filled in as 1
                // to 5.
                pop_Diagramme_Echelle_1.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3803", "Echelle des temps %1 (Alt+%1)", 1.ToString());
                pop_Diagramme_Echelle_2.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3803", "Echelle des temps %1 (Alt+%1)", 2.ToString());
                pop_Diagramme_Echelle_3.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3803", "Echelle des temps %1 (Alt+%1)", 3.ToString());
                pop_Diagramme_Echelle_4.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3803", "Echelle des temps %1 (Alt+%1)", 4.ToString());
                pop_Diagramme_Echelle_5.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3803", "Echelle des temps %1 (Alt+%1)", 5.ToString());

                // This counts every row, deleted ones included, while the loop below visits
                // current rows only.
                if (_oPlanning.dsCopieTache.TACHE.Rows.Count > 0)
                {
                    PasteToMachine = true;
                    PasteToGroup = false;
                    // PasteToMachine stays true only if all copied tasks share one projection-zone
                    // value, compared without regard to case. With values "M1" and "m1" it stays
                    // true; with "M1" and "M2" it turns false.
                    foreach (dsTache1.TACHERow curritem in _oPlanning.dsCopieTache.TACHE.Select("", "", AccessType))
                    {
                        Record = curritem;
                        CodZoneSource = _oAppDonnee.GetDonnee_ByCleDonnee(ref Record, _oFormStatus.AffichageActif.ZoneProjection.Key);
                        // The target value is taken from the first task whose value is not empty;
                        // each later value is compared with it.
                        if (Strings.Len(CodZoneCible) == 0)
                            CodZoneCible = CodZoneSource;
                        else if (Strings.StrComp(CodZoneSource, CodZoneCible, Microsoft.VisualBasic.CompareMethod.Text) != 0)
                            PasteToMachine = false;

                        // PasteToGroup turns true as soon as one copied task's COD_RESSOURCE
                        // equals the current group's first data field, compared as text.
                        if (Operators.ConditionalCompareObjectEqual(Record.COD_RESSOURCE, _GroupCurr.get_DataField(0), true))
                            PasteToGroup = true;
                    }


                    // When the tasks span several zone values, pasting is still allowed if one of
                    // them already sits on the current group.
                    if (_oPlanning.Acces_Restreint == false && _oPlanning.ModeSaisie != eModeSaisie.Consultation)
                        if (PasteToMachine)
                            pop_Diagramme_Coller.Enabled = true;
                        else
                            pop_Diagramme_Coller.Enabled = PasteToGroup;
                    else
                        pop_Diagramme_Coller.Enabled = false;
                }
                else
                    pop_Diagramme_Coller.Enabled = false;
			}
			else
			{
				// Below or above level 1, the paste entries are never offered.
				pop_Diagramme_Coller.Visible = false;
				pop_Diagramme_sep_Coller.Visible = false;
			}
			
			pop_Diagramme_Calendrier.Visible = false;

			// A null zone skips every zone-specific entry, so only the state set above applies.
			ZoneCurr = Xgantt_Get_ZoneProjection_LevelCurr();
			
			if (ZoneCurr != null)
			{
				Value_Group = Conversions.ToString(_GroupCurr.get_DataField(0));
				
				AlreadyDone = false;
				// A value such as "PRESS01 [*]" becomes "PRESS01" before the lookup, so the
				// resource record can be found. AlreadyDone keeps the marker so it can be added
				// back to the create-task Tag.
				if (Value_Group.EndsWith(" [*]"))
				{
					Value_Group = Value_Group.Replace(" [*]", string.Empty);
					AlreadyDone = true;
				}

				// Only the first data item of the RESSOURCE type gets the full resource menu;
				// other items of that type fall into the last branch.
				if (Strings.StrComp(ZoneCurr.TypeDonnee, "RESSOURCE", CompareMethod.Text) == 0 && ZoneCurr.NumDonnee == 1)
				{
					MyRow__ = claAppGestionRessource.getRecord(ref _oPlanning, Value_Group);
					if (!(MyRow__ == null))
					{
						pop_Diagramme_Deplace_Selection.Visible = true;
						// Planning from a list is offered in the two editable modes only, with or
						// without reservation access.
						this.pop_Diagramme_Planifier.Visible = _oPlanning.ModeSaisie == eModeSaisie._EditableWithReservationAccess || _oPlanning.ModeSaisie == eModeSaisie._EditableWithoutReservationAccess;
						pop_Diagramme_Rechercher.Visible = true;
						pop_Diagramme_sep_Calendrier.Visible = true;
						pop_Diagramme_Creer_Tache.Visible = true;
						pop_Diagramme_sep_Creer_Tache.Visible = true;
						pop_Diagramme_Calendrier.Visible = true;
						pop_Diagramme_Calendrier.Enabled = true;
						pop_Diagramme_Planifier.Tag = MyRow__.COD_RESSOURCE;
						pop_Diagramme_Localiser.Tag = MyRow__.COD_RESSOURCE;
						pop_Diagramme_Calendrier.Tag = MyRow__.COD_CALENDRIER;
						// Scheduling plannings use the "machine" wording; every other type uses
						// the "ressource" wording.
						switch (_oPlanning.Type_Planning)
						{
							case eTypePlanning.eOrdonnancement:
								this.pop_Diagramme_Planifier.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3802", "Planifier cette machine depuis une liste") + "…";
								pop_Diagramme_Localiser.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3807", "Localiser sur cette machine") + "…";
								pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3808", "Rechercher sur cette machine") + "…";
								pop_Diagramme_Calendrier.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3797", "Calendrier de cette machine") + "…";
								break;
							default:
								pop_Diagramme_Planifier.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3809", "Planifier cette ressource depuis une liste") + "…";
								pop_Diagramme_Localiser.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3810", "Localiser sur cette ressource") + "…";
								pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3811", "Rechercher sur cette ressource") + "…";
								pop_Diagramme_Calendrier.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3798", "Calendrier de cette ressource") + "…";
								break;
						}
						this.pop_Diagramme_Creer_Tache.Tag = MyRow__.COD_RESSOURCE;

						// The Tag then holds, for example, "PRESS01 [*]", with the same marker as
						// the group value.
						if (AlreadyDone)
							pop_Diagramme_Creer_Tache.Tag = Operators.AddObject(pop_Diagramme_Creer_Tache.Tag, " [*]");
					}
				}
				else if (Strings.StrComp(ZoneCurr.TypeDonnee, "GROUPE_RESSOURCE", CompareMethod.Text) == 0 && ZoneCurr.NumDonnee == 1)
				{
					// In the resource-group branch only search and locate are set up, and moving
					// the selection is hidden even when it was enabled at level 1.
					MyRow_ = _oAppDonnee.GetGroupeRessource_ByZone(ref ZoneCurr, Value_Group);
					if (!(MyRow_ == null))
					{
						pop_Diagramme_Deplace_Selection.Visible = false;
						pop_Diagramme_Rechercher.Visible = true;
						pop_Diagramme_Localiser.Tag = MyRow_.COD_GROUPE_RESSOURCE;
						switch (_oPlanning.Type_Planning)
						{
							case eTypePlanning.eOrdonnancement:
								pop_Diagramme_Localiser.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3812", "Localiser sur cette section") + "…";
								pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3813", "Rechercher sur cette section") + "…";
								break;
							default:
								pop_Diagramme_Localiser.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3814", "Localiser sur ce groupement") + "…";
								pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3815", "Rechercher sur ce groupement") + "…";
								break;
						}
					}
					// This separator is hidden whether or not the group row was found.
					this.pop_Diagramme_sep_Creer_Tache.Visible = false;
				}
				else
				{
					// For any other zone, the group value and the zone's label fill the search
					// text. A label "Client" and a value "C042" give "… Client 'C042' …".
					CodZoneSource = Conversions.ToString(_GroupCurr.get_DataField(0));
					CodZoneCible = _oAppDonnee.GetLabel_ByCleDonnee(ZoneCurr.Key);
					if (CodZoneSource.Length > 0)
					{
						pop_Diagramme_Rechercher.Visible = true;
						pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#2777", "Rechercher sur %1 '%2'", CodZoneCible, CodZoneSource) + " …";
						// A RESSOURCE zone whose data number is not 1 gets the resource wording in
						// place of the generic text.
						if (Strings.StrComp(ZoneCurr.TypeDonnee, "RESSOURCE", CompareMethod.Text) == 0)
						{
								switch (_oPlanning.Type_Planning)
								{
									case eTypePlanning.eOrdonnancement :
										pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3808", "Rechercher sur cette machine") + "…";
										break;
									default :
										pop_Diagramme_Rechercher.Text = _oBag.Local.GetText(Conversions.ToInteger(ObvaLio.WinLayer.My.Resources.Resources.ID_RES), "_#3811", "Rechercher sur cette ressource") + "…";
										break;
								}
						} 
					}
					pop_Diagramme_sep_Calendrier.Visible = false;
					pop_Diagramme_Calendrier.Visible = false;
					pop_Diagramme_Planifier.Visible = false;
					pop_Diagramme_Coller.Visible = false;
					pop_Diagramme_sep_Creer_Tache.Visible = false;
					pop_Diagramme_Creer_Tache.Visible = false;
					// NoCreation makes the access check below hide the creation entries too.
					NoCreation = true;
				}
			}
			// With no nodes present, the entries that act on nodes are hidden whatever the zone
			// branch set.
			if (!(NbrSelection > 0))
			{
				pop_Diagramme_Rechercher.Visible = false;
				pop_Diagramme_sep_Coller.Visible = false;
				pop_Diagramme_sep_Calendrier.Visible = false;
				pop_Diagramme_Deplace_Selection.Visible = false;
				pop_Diagramme_Planifier.Visible = false;
				pop_Diagramme_Localiser.Visible = false;
			}
			
			//Initialisation des 3 zones
			switch (obj_gantt.InteractionMode)
			{
				case NETRONIC.XGantt.VcInteractionMode._NoAction: 
					pop_Diagramme_ModeCreationLien.Checked = false;
					pop_Diagramme_ModeCreationTache.Checked = false;
					pop_Diagramme_ModeSelection.Checked = true;
					break;
				case NETRONIC.XGantt.VcInteractionMode._DataInteraction: 
					pop_Diagramme_ModeCreationLien.Checked = false;
					pop_Diagramme_ModeCreationTache.Checked = false;
					pop_Diagramme_ModeSelection.Checked = false;
					break;
				case NETRONIC.XGantt.VcInteractionMode._LinkCreation: 
					pop_Diagramme_ModeCreationLien.Checked = true;
					pop_Diagramme_ModeCreationTache.Checked = false;
					pop_Diagramme_ModeSelection.Checked = false;
					break;
			}
			
			// The non-short-circuit & still yields true only when the level is neither 3 nor 4. A
			// user at level 2 therefore never sees the creation entries, and neither does any user
			// when NoCreation is set.
			if (NoCreation || (_oPlanning.Utilisateur_Courant.Niveau_Acces != 3 & _oPlanning.Utilisateur_Courant.Niveau_Acces != 4))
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
				// Scheduling plannings never offer the task-creation mode.
				if (_oPlanning.Type_Planning != eTypePlanning.eOrdonnancement)
					pop_Diagramme_ModeCreationTache.Visible = true;
				else
					pop_Diagramme_ModeCreationTache.Visible = false;
				// At group level 0 there is no group row to create a task on, so only selection
				// mode stays.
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
			
			// Consultation leaves the creation entries visible but disabled, and it hides moving
			// the selection.
			if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
			{
				pop_Diagramme_ModeCreationLien.Enabled = false;
				pop_Diagramme_ModeCreationTache.Enabled = false;
				pop_Diagramme_Creer_Tache.Enabled = false;
				pop_Diagramme_Deplace_Selection.Visible = false;
			}
			else
			{
				pop_Diagramme_ModeCreationLien.Enabled = true;
				pop_Diagramme_ModeCreationTache.Enabled = true;
				pop_Diagramme_Creer_Tache.Enabled = true;
			}
			
			//Si le type de planning est simulation
			if (_oPlanning.Type_Planning == eTypePlanning.Service)
			{
				// The Service type hides link creation whatever the blocks above decided.
				pop_Diagramme_ModeCreationLien.Visible = false;
			}
			
		}
	}
}
