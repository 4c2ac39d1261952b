/*
 * Shows and changes, for the machine selected in the tree, how its cadence and its setup duration
 * are imposed on the current activity. Loading reads TYPE_IMPOSITION_CADENCE from the
 * activity-resource record and sets the checkbox, radio buttons, entry buttons and value field to
 * match. f_Active_Option_Cadence and f_Active_Option_Reglage take a new checkbox state and call
 * the matching f_Action_Option_*_Change. That method asks for confirmation, switches the
 * imposition type, resets stored values and opens the right entry dialog. The shared flag
 * _blnFormulaireCharger is false during every programmatic control update, and the
 * f_Active_Option_* methods do nothing while it is false.
 */
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer;

public partial class frmMachinesCompatibles : Form
{
	/// <summary>
	/// Rebuilds the cadence panel from _oclaRessource and _oclaActiviteRessource. When the
	/// activity-resource record is not loaded, only the default cadence and the source count are
	/// refreshed.
	/// </summary>
	private void f_Charger_Info_Machine_Compatible_Cadence()
	{
		int intNbSources = 0;
		// Cleared first so that f_Active_Option_Cadence and f_Active_Option_Reglage return at once
		// while the controls below are set from code; it is set back to true at the end.
		_blnFormulaireCharger = false;
		if (_oclaRessource != null)
		{
			// Only a fallback: when an activity-resource object exists, this count is replaced by
			// CompteSources after the sources dataset is reloaded.
			intNbSources = _oclaRessource.Elements_Techniques_Actifs().Count;
		}
		if (_oclaActiviteRessource != null)
		{
			_oclaActiviteRessource.ChargeDatasetSources(true);
			intNbSources = _oclaActiviteRessource.CompteSources();
			txt_Cadence_Defaut.Valeur = _oclaRessource.Enregistrement.CADENCE_MOYENNE;
			if (_oclaActiviteRessource.EstCharger)
			{
				// Each imposition type selects one radio button and enables only its own entry
				// button: 0 turns everything off, 1 uses the typed value in txt_Cadence_Impose, 2
				// uses the range button, 3 the one-element button and 4 the two-element button.
				switch (_oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_CADENCE)
				{
				case 0:
					chk_Cadence_Impose.Checked = false;
					// With no imposition, the value field is emptied and locked, so a value left
					// from an earlier machine does not stay on screen.
					txt_Cadence_Impose.Valeur = null;
					rdo_Cadence_Impose.Enabled = false;
					rdo_Cadence_Plage.Enabled = false;
					rdo_Cadence_Plage_1_Tech.Enabled = false;
					rdo_Cadence_Plage_2_Tech.Enabled = false;
					btn_Cadence_Plage.Enabled = false;
					btn_Cadence_Plage_1_Tech.Enabled = false;
					btn_Cadence_Plage_2_Tech.Enabled = false;
					txt_Cadence_Impose.Enabled = false;
					txt_Cadence_Impose.BoxBackColor = SystemColors.Window;
					break;
				case 1:
					chk_Cadence_Impose.Checked = true;
					rdo_Cadence_Impose.Checked = true;
					txt_Cadence_Impose.BoxText = _oclaActiviteRessource.Enregistrement.CADENCE.ToString();
					rdo_Cadence_Impose.Enabled = _blnDroitModification;
					txt_Cadence_Impose.Enabled = _blnDroitModification;
					rdo_Cadence_Plage.Enabled = _blnDroitModification;
					// A per-element option is offered only when there are enough sources and the
					// user may edit. For example, with one source and edit rights, the one-element
					// radio is enabled and the two-element radio is not.
					rdo_Cadence_Plage_1_Tech.Enabled = intNbSources >= 1 & _blnDroitModification;
					rdo_Cadence_Plage_2_Tech.Enabled = intNbSources >= 2 & _blnDroitModification;
					btn_Cadence_Plage.Enabled = false;
					btn_Cadence_Plage_1_Tech.Enabled = false;
					btn_Cadence_Plage_2_Tech.Enabled = false;
					// A stored cadence of exactly 0.0 is shown on a salmon background. This
					// matches the salmon colour given to a new imposed value in
					// f_Action_Option_Cadence_Change.
					if (_oclaActiviteRessource.Enregistrement.CADENCE == 0.0)
					{
						txt_Cadence_Impose.BoxBackColor = Color.Salmon;
					}
					else
					{
						txt_Cadence_Impose.BoxBackColor = SystemColors.Window;
					}
					break;
				case 2:
					chk_Cadence_Impose.Checked = true;
					rdo_Cadence_Plage.Checked = true;
					// In the range and per-element modes the single value is emptied and locked,
					// because the cadence comes from the entry dialogs and not from this field.
					txt_Cadence_Impose.Valeur = null;
					rdo_Cadence_Impose.Enabled = _blnDroitModification;
					rdo_Cadence_Plage.Enabled = _blnDroitModification;
					rdo_Cadence_Plage_1_Tech.Enabled = intNbSources >= 1 & _blnDroitModification;
					rdo_Cadence_Plage_2_Tech.Enabled = intNbSources >= 2 & _blnDroitModification;
					btn_Cadence_Plage.Enabled = true;
					btn_Cadence_Plage_1_Tech.Enabled = false;
					btn_Cadence_Plage_2_Tech.Enabled = false;
					txt_Cadence_Impose.BoxBackColor = SystemColors.Window;
					txt_Cadence_Impose.Enabled = false;
					break;
				case 3:
					chk_Cadence_Impose.Checked = true;
					rdo_Cadence_Plage_1_Tech.Checked = true;
					txt_Cadence_Impose.Valeur = null;
					rdo_Cadence_Impose.Enabled = _blnDroitModification;
					rdo_Cadence_Plage.Enabled = _blnDroitModification;
					rdo_Cadence_Plage_1_Tech.Enabled = intNbSources >= 1 & _blnDroitModification;
					rdo_Cadence_Plage_2_Tech.Enabled = intNbSources >= 2 & _blnDroitModification;
					btn_Cadence_Plage.Enabled = false;
					btn_Cadence_Plage_1_Tech.Enabled = true;
					btn_Cadence_Plage_2_Tech.Enabled = false;
					txt_Cadence_Impose.BoxBackColor = SystemColors.Window;
					txt_Cadence_Impose.Enabled = false;
					break;
				case 4:
					chk_Cadence_Impose.Checked = true;
					rdo_Cadence_Plage_2_Tech.Checked = true;
					txt_Cadence_Impose.Valeur = null;
					rdo_Cadence_Impose.Enabled = _blnDroitModification;
					rdo_Cadence_Plage.Enabled = _blnDroitModification;
					rdo_Cadence_Plage_1_Tech.Enabled = intNbSources >= 1 & _blnDroitModification;
					rdo_Cadence_Plage_2_Tech.Enabled = intNbSources >= 2 & _blnDroitModification;
					btn_Cadence_Plage.Enabled = false;
					btn_Cadence_Plage_1_Tech.Enabled = false;
					btn_Cadence_Plage_2_Tech.Enabled = true;
					txt_Cadence_Impose.BoxBackColor = SystemColors.Window;
					txt_Cadence_Impose.Enabled = false;
					break;
				}
				// These settings apply to every imposition type, after the switch has set the
				// mode-specific controls.
				chk_Expert_Cadence.Enabled = _blnDroitModification;
				txt_Expert_Cadence.ReadOnly = true;
				txt_Cadence_Defaut.BoxText = _oclaRessource.Enregistrement.CADENCE_MOYENNE.ToString();
				// Both value fields show the resource's work-unit label per hour, so the default
				// and the imposed cadence are read in the same unit.
				txt_Cadence_Defaut.LabelUnite = _oclaRessource.Libelle_Unite_Oeuvre_Cadence + "/h";
				txt_Cadence_Impose.LabelUnite = _oclaRessource.Libelle_Unite_Oeuvre_Cadence + "/h";
				chk_Expert_Cadence.Checked = _oclaActiviteRessource.Enregistrement.FLAG_MODE_EXPERT_CADENCE_ACTIF;
				// An id of 0, or an id not found in the planning's calculation methods, gives an
				// empty label (see f_getLibelleMethodeCalcul).
				txt_Expert_Cadence.Value = f_getLibelleMethodeCalcul(_oclaActiviteRessource.Enregistrement.ID_METHODE_CALCUL_EXPERT_CADENCE);
				// Called with the checkbox state just loaded from FLAG_MODE_EXPERT_CADENCE_ACTIF,
				// so the expert-formula controls follow the stored record.
				f_Action_Active_Formule_Expert_Cadence(chk_Expert_Cadence.Checked);
			}
		}
		_blnFormulaireCharger = true;
	}

	/// <summary>
	/// Turns a calculation-method id into its label. Id 0 means no method and returns an empty
	/// string without a lookup, and an id missing from MethodesCalculPlanning also returns an empty
	/// string.
	/// </summary>
	private string f_getLibelleMethodeCalcul(int p_idMethode)
	{
		if (p_idMethode == 0)
		{
			return string.Empty;
		}
		claAppGestionMethodeCalcul oMethodeCalcul = _oPlanning.MethodesCalculPlanning.FindByID(p_idMethode);
		if (oMethodeCalcul != null)
		{
			return oMethodeCalcul.Libelle;
		}
		return string.Empty;
	}

	/// <summary>
	/// Applies a new state of the setup-imposition checkbox. It acts only when the resource is
	/// loaded and no programmatic update is running, which stops re-entry when chk_Reglage_Impose
	/// is reset from code below.
	/// </summary>
	private void f_Active_Option_Reglage(bool p_Actif)
	{
		if (_oclaRessource != null && _oclaRessource.EstCharger && _blnFormulaireCharger)
		{
			_blnFormulaireCharger = false;
			// Checking the box asks for option 1 (imposed value) and unchecking it asks for option
			// 0 (no imposition).
			if (p_Actif)
			{
				if (!f_Action_Option_Reglage_Change(1))
				{
					// When the change is refused or leaves the type unchanged, the checkbox goes
					// back to its former state. For example, a user who checks it and answers No
					// to the warning sees it unchecked again. The flag is reset before returning
					// so later clicks are handled again.
					chk_Reglage_Impose.Checked = !p_Actif;
					_blnFormulaireCharger = true;
					return;
				}
			}
			else if (!f_Action_Option_Reglage_Change(0))
			{
				chk_Reglage_Impose.Checked = !p_Actif;
				_blnFormulaireCharger = true;
				return;
			}
			rdo_Reglage_Imposer.Enabled = p_Actif;
			// Sources are reloaded before counting so that the per-element options reflect the
			// current technical elements.
			_oclaActiviteRessource.ChargeDatasetSources(true);
			int intNbSources = _oclaActiviteRessource.CompteSources();
			rdo_Reglage_1_Tech.Enabled = _blnDroitModification & p_Actif & intNbSources >= 1;
			rdo_Reglage_2_Tech.Enabled = _blnDroitModification & p_Actif & intNbSources >= 2;
			// The per-element entry buttons stay off here; f_Action_Option_Reglage_Change turns
			// one on only when its option is chosen.
			btn_Saisie_Reglage_1_tech.Enabled = false;
			btn_Saisie_Reglage_2_Tech.Enabled = false;
			txt_Reglage_Impose.BoxText = string.Empty;
			txt_Reglage_Impose.Enabled = p_Actif;
			_blnFormulaireCharger = true;
			txt_Expert_Reglage.RbtnEnabled = _blnDroitModification & p_Actif;
		}
	}

	/// <summary>
	/// Same flow as f_Active_Option_Reglage, but for the cadence checkbox and the cadence radio
	/// buttons and entry buttons.
	/// </summary>
	private void f_Active_Option_Cadence(bool p_Actif)
	{
		if (_oclaRessource != null && _oclaRessource.EstCharger && _blnFormulaireCharger)
		{
			_blnFormulaireCharger = false;
			if (p_Actif)
			{
				// Checking asks for option 1 (imposed value) and unchecking asks for option 0; on
				// refusal the checkbox is put back and the guard flag is restored.
				if (!f_Action_Option_Cadence_Change(1))
				{
					chk_Cadence_Impose.Checked = !p_Actif;
					_blnFormulaireCharger = true;
					return;
				}
			}
			else if (!f_Action_Option_Cadence_Change(0))
			{
				chk_Cadence_Impose.Checked = !p_Actif;
				_blnFormulaireCharger = true;
				return;
			}
			rdo_Cadence_Impose.Enabled = p_Actif;
			rdo_Cadence_Plage.Enabled = p_Actif;
			_oclaActiviteRessource.ChargeDatasetSources(true);
			int intNbSources = _oclaActiviteRessource.CompteSources();
			rdo_Cadence_Plage_1_Tech.Enabled = _blnDroitModification & p_Actif & intNbSources >= 1;
			rdo_Cadence_Plage_2_Tech.Enabled = _blnDroitModification & p_Actif & intNbSources >= 2;
			btn_Cadence_Plage.Enabled = false;
			btn_Cadence_Plage_1_Tech.Enabled = false;
			btn_Cadence_Plage_2_Tech.Enabled = false;
			_blnFormulaireCharger = true;
			txt_Expert_Cadence.RbtnEnabled = _blnDroitModification & p_Actif;
		}
	}

	/// <summary>
	/// Switches the setup imposition type to p_intOption: 0 none, 1 imposed value, 2 one technical
	/// element, 3 two. It returns true only when the type really changed, and false when the option
	/// equals the stored type or the user declines the warning.
	/// </summary>
	private bool f_Action_Option_Reglage_Change(int p_intOption)
	{
		string strMessage = null;
		string strTitre = null;
		var blnInchange = false;
		bool blnAucuneDonnee = true;
		TreeNode selectedNode = trv_Machines_Compatibles.SelectedNode;
		if (!_oclaActiviteRessource.EstCharger)
		{
			// When no record is loaded yet, one is created for the current activity and the
			// selected machine. This needs the selected tree node to carry a RESSOURCERow in its
			// Tag.
			claAppGestionActiviteRessource.Factory(_oPlanning, _oclaActivite.Enregistrement.COD_ACTIVITE, ((dsRessource0.RESSOURCERow)selectedNode.Tag).COD_RESSOURCE, ref _oclaActiviteRessource, true);
		}
		if (p_intOption == _oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE)
		{
			blnInchange = true;
		}
		// Setup detail records are loaded only to learn whether any exist, which decides whether
		// the warning is needed.
		_oclaActiviteRessource.Charger_RessourceReglage();
		if (_oclaActiviteRessource.ActiviteReglage.Enregistrements.Length != 0)
		{
			blnAucuneDonnee = false;
		}
		strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1418", "Le changement du configuration des réglages va provoquer la réinitialisation des données.%/%/Etes-vous sûr de vouloir continuer ?");
		strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");
		// The warning appears only when the current type is a per-element one (greater than 1),
		// detail records exist and the option differs. The dialog is the last operand of the &&
		// chain, so it is not shown otherwise. Answering No keeps the stored type and reports no
		// change.
		if (_oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE > 1 && !blnAucuneDonnee && !blnInchange && MessageBox.Show(this, strMessage, "DirectPlanning : " + strTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
		{
			p_intOption = _oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE;
			blnInchange = true;
		}
		if (!blnInchange)
		{
			// The controls are set first, then the record type is switched, then the value for the
			// new mode is written or its entry dialog is opened.
			switch (p_intOption)
			{
			case 0:
				btn_Saisie_Reglage_1_tech.Enabled = false;
				btn_Saisie_Reglage_2_Tech.Enabled = false;
				txt_Reglage_Impose.Enabled = false;
				rdo_Reglage_1_Tech.Checked = false;
				rdo_Reglage_2_Tech.Checked = false;
				rdo_Reglage_Imposer.Checked = false;
				break;
			case 1:
				btn_Saisie_Reglage_1_tech.Enabled = false;
				btn_Saisie_Reglage_2_Tech.Enabled = false;
				txt_Reglage_Impose.Enabled = true;
				rdo_Reglage_Imposer.Checked = true;
				break;
			case 2:
				btn_Saisie_Reglage_1_tech.Enabled = true;
				btn_Saisie_Reglage_2_Tech.Enabled = false;
				txt_Reglage_Impose.Enabled = false;
				rdo_Reglage_1_Tech.Checked = true;
				break;
			case 3:
				btn_Saisie_Reglage_1_tech.Enabled = false;
				btn_Saisie_Reglage_2_Tech.Enabled = true;
				txt_Reglage_Impose.Enabled = false;
				rdo_Reglage_2_Tech.Checked = true;
				break;
			}
			_oclaActiviteRessource.Change_Imposition_Reglage(p_intOption);
			switch (p_intOption)
			{
			case 0:
				txt_Reglage_Impose.Valeur = 0;
				_oclaActiviteRessource.Enregistrement.DUREE_REGLAGE = 0.0;
				break;
			case 1:
				// For an imposed setup, the resource's own DUREE_REGLAGE is copied both to the
				// field and to the record as a starting value, and the field gets focus for
				// editing.
				txt_Reglage_Impose.Valeur = _oclaRessource.Enregistrement.DUREE_REGLAGE;
				_oclaActiviteRessource.Enregistrement.DUREE_REGLAGE = _oclaRessource.Enregistrement.DUREE_REGLAGE;
				txt_Reglage_Impose.Focus();
				break;
			case 2:
				// The per-element modes open their entry dialog straight away, so details can be
				// typed in right after the switch.
				f_Action_Formulaire_Reglage_1_Element();
				break;
			case 3:
				f_Action_Formulaire_Reglage_2_Elements();
				break;
			}
		}
		return !blnInchange;
	}

	/// <summary>
	/// Switches the cadence imposition type to p_intOption, from 0 (none) to 4 (two technical
	/// elements). It returns true only when the type changed. Unlike the setup version, every
	/// accepted change also clears the range values stored on the record.
	/// </summary>
	private bool f_Action_Option_Cadence_Change(int p_intOption)
	{
		string strMessage = null;
		string strTitre = null;
		var blnInchange = false;
		bool blnAucuneDonnee = true;
		TreeNode selectedNode = trv_Machines_Compatibles.SelectedNode;
		if (!_oclaActiviteRessource.EstCharger)
		{
			claAppGestionActiviteRessource.Factory(_oPlanning, _oclaActivite.Enregistrement.COD_ACTIVITE, ((dsRessource0.RESSOURCERow)selectedNode.Tag).COD_RESSOURCE, ref _oclaActiviteRessource, true);
		}
		if (p_intOption == _oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_CADENCE)
		{
			blnInchange = true;
		}
		strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1419", "Le changement de la configuration des cadences va provoquer la réinitialisation des données.%/%/Etes-vous sûr de vouloir continuer ?");
		strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");
		_oclaActiviteRessource.Charger_RessourceCadence();
		// Existing data means either cadence detail records or a positive QUANTITE_2. A null
		// QUANTITE_2 is tested first, so it counts as no data and is never read.
		if (_oclaActiviteRessource.ActiviteCadence.Enregistrements.Length != 0 || (!_oclaActiviteRessource.Enregistrement.IsQUANTITE_2Null() && _oclaActiviteRessource.Enregistrement.QUANTITE_2 > 0))
		{
			blnAucuneDonnee = false;
		}
		// Warns only when leaving a range or per-element type (greater than 1) that holds data.
		// Answering No restores the stored type and makes the method return false.
		if (_oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_CADENCE > 1 && !blnAucuneDonnee && !blnInchange && MessageBox.Show(this, strMessage, "DirectPlanning : " + strTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
		{
			p_intOption = _oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_CADENCE;
			blnInchange = true;
		}
		if (!blnInchange)
		{
			switch (p_intOption)
			{
			case 0:
				btn_Cadence_Plage.Enabled = false;
				btn_Cadence_Plage_1_Tech.Enabled = false;
				btn_Cadence_Plage_2_Tech.Enabled = false;
				txt_Cadence_Impose.Enabled = false;
				rdo_Cadence_Impose.Checked = false;
				rdo_Cadence_Plage.Checked = false;
				rdo_Cadence_Plage_1_Tech.Checked = false;
				rdo_Cadence_Plage_2_Tech.Checked = false;
				txt_Cadence_Impose.BoxBackColor = SystemColors.Window;
				break;
			case 1:
				btn_Cadence_Plage.Enabled = false;
				btn_Cadence_Plage_1_Tech.Enabled = false;
				btn_Cadence_Plage_2_Tech.Enabled = false;
				txt_Cadence_Impose.Enabled = true;
				rdo_Cadence_Impose.Checked = true;
				// A new imposed cadence starts at 0 on a salmon background, the same highlight the
				// loader uses for a zero cadence.
				txt_Cadence_Impose.Valeur = 0;
				txt_Cadence_Impose.BoxBackColor = Color.Salmon;
				break;
			case 2:
				btn_Cadence_Plage.Enabled = true;
				btn_Cadence_Plage_1_Tech.Enabled = false;
				btn_Cadence_Plage_2_Tech.Enabled = false;
				txt_Cadence_Impose.Enabled = false;
				rdo_Cadence_Plage.Checked = true;
				txt_Cadence_Impose.BoxBackColor = SystemColors.Window;
				break;
			case 3:
				btn_Cadence_Plage.Enabled = false;
				btn_Cadence_Plage_1_Tech.Enabled = true;
				btn_Cadence_Plage_2_Tech.Enabled = false;
				txt_Cadence_Impose.Enabled = false;
				rdo_Cadence_Plage_1_Tech.Checked = true;
				txt_Cadence_Impose.BoxBackColor = SystemColors.Window;
				break;
			case 4:
				btn_Cadence_Plage.Enabled = false;
				btn_Cadence_Plage_1_Tech.Enabled = false;
				btn_Cadence_Plage_2_Tech.Enabled = true;
				txt_Cadence_Impose.Enabled = false;
				rdo_Cadence_Plage_2_Tech.Checked = true;
				txt_Cadence_Impose.BoxBackColor = SystemColors.Window;
				break;
			}
			// After the type is switched, the single value and all range pairs are reset for every
			// new option, so no range data carries over into another mode.
			_oclaActiviteRessource.Change_Imposition_Cadence(p_intOption);
			txt_Cadence_Impose.Valeur = 0;
			f_Efface_Cadence_Plage(ref _oclaActiviteRessource);
			// Only the range and per-element modes open an entry dialog; options 0 and 1 stop
			// here.
			switch (p_intOption)
			{
			case 2:
				f_Action_Formulaire_Cadence_Plage();
				break;
			case 3:
				f_Action_Formulaire_Cadence_1_Element();
				break;
			case 4:
				f_Action_Formulaire_Cadence_2_Elements();
				break;
			}
		}
		return !blnInchange;
	}

	/// <summary>
	/// Sets CADENCE_2 to CADENCE_6 and QUANTITE_2 to QUANTITE_6 to zero on the record of
	/// _oclaActiviteRessource. Its QUANTITE_2 is one of the values f_Action_Option_Cadence_Change
	/// tests to decide whether data exists.
	/// </summary>
	private void f_Efface_Cadence_Plage(ref claAppGestionActiviteRessource p_claActiviteRessource)
	{
		_oclaActiviteRessource.Enregistrement.CADENCE_2 = 0.0;
		_oclaActiviteRessource.Enregistrement.CADENCE_3 = 0.0;
		_oclaActiviteRessource.Enregistrement.CADENCE_4 = 0.0;
		_oclaActiviteRessource.Enregistrement.CADENCE_5 = 0.0;
		_oclaActiviteRessource.Enregistrement.CADENCE_6 = 0.0;
		_oclaActiviteRessource.Enregistrement.QUANTITE_2 = 0.0;
		_oclaActiviteRessource.Enregistrement.QUANTITE_3 = 0.0;
		_oclaActiviteRessource.Enregistrement.QUANTITE_4 = 0.0;
		_oclaActiviteRessource.Enregistrement.QUANTITE_5 = 0.0;
		_oclaActiviteRessource.Enregistrement.QUANTITE_6 = 0.0;
	}

	/// <summary>
	/// Opens the setup entry dialog for one technical element. It runs in Modification mode with
	/// edit rights and Consultation mode otherwise. The setup collection is passed by ref through a
	/// local variable.
	/// </summary>
	private void f_Action_Formulaire_Reglage_1_Element()
	{
		var frmSaisieReglage = new frmSaisieReglage(_oBag, _oPlanning);
		bool modalite = false;
		frmSaisieReglage.Quantite_Reference = _intQuantite_Reference;
		frmSaisieReglage.Code_Element_Technique_1 = _strCodeElementTechnique_Reglage_1;
		if (_blnDroitModification)
		{
			claAppGestionActiviteRessourceReglage oActiviteRessourceReglages = _oclaActiviteRessource.ActiviteReglage;
			modalite = frmSaisieReglage.Formulaire_Configurer(eModeSaisie.Modification, ref _oclaActivite, ref _oclaRessource, ref _oclaActiviteRessource, ref oActiviteRessourceReglages);
		}
		else
		{
			claAppGestionActiviteRessourceReglage oActiviteRessourceReglages = _oclaActiviteRessource.ActiviteReglage;
			modalite = frmSaisieReglage.Formulaire_Configurer(eModeSaisie.Consultation, ref _oclaActivite, ref _oclaRessource, ref _oclaActiviteRessource, ref oActiviteRessourceReglages);
		}
		// The dialog is shown only when Formulaire_Configurer succeeds. The setup panel is
		// reloaded after the dialog closes and before Formulaire_Fermer is called.
		if (modalite)
		{
			frmSaisieReglage.ShowDialog(this);
			f_Charger_Info_Machine_Compatible_Reglage();
			frmSaisieReglage.Formulaire_Fermer();
		}
		// The dialog is disposed whether or not it was shown.
		frmSaisieReglage.Dispose();
		frmSaisieReglage = null;
		// Setup-time calculation methods are refreshed only after an edit session, not after
		// read-only viewing.
		if (modalite && _blnDroitModification)
		{
			_oPlanning.MethodesCalculPlanning.ActualiseMethodes(eTypeMethodeCalcul.TempsReglage);
		}
	}

	/// <summary>
	/// Same flow as the one-element setup dialog, with two-element handling turned on and a second
	/// element code passed in.
	/// </summary>
	private void f_Action_Formulaire_Reglage_2_Elements()
	{
		var frmSaisieReglage = new frmSaisieReglage(_oBag, _oPlanning);
		bool modalite = false;
		frmSaisieReglage.Gestion_Deux_Elements_Techniques = true;
		frmSaisieReglage.Quantite_Reference = _intQuantite_Reference;
		frmSaisieReglage.Code_Element_Technique_1 = _strCodeElementTechnique_Reglage_1;
		frmSaisieReglage.Code_Element_Technique_2 = _strCodeElementTechnique_Reglage_2;
		if (_blnDroitModification)
		{
			claAppGestionActiviteRessourceReglage oActiviteRessourceReglages = _oclaActiviteRessource.ActiviteReglage;
			modalite = frmSaisieReglage.Formulaire_Configurer(eModeSaisie.Modification, ref _oclaActivite, ref _oclaRessource, ref _oclaActiviteRessource, ref oActiviteRessourceReglages);
		}
		else
		{
			claAppGestionActiviteRessourceReglage oActiviteRessourceReglages = _oclaActiviteRessource.ActiviteReglage;
			modalite = frmSaisieReglage.Formulaire_Configurer(eModeSaisie.Consultation, ref _oclaActivite, ref _oclaRessource, ref _oclaActiviteRessource, ref oActiviteRessourceReglages);
		}
		if (modalite)
		{
			frmSaisieReglage.ShowDialog(this);
			f_Charger_Info_Machine_Compatible_Reglage();
			frmSaisieReglage.Formulaire_Fermer();
		}
		frmSaisieReglage.Dispose();
		frmSaisieReglage = null;
		if (modalite && _blnDroitModification)
		{
			_oPlanning.MethodesCalculPlanning.ActualiseMethodes(eTypeMethodeCalcul.TempsReglage);
		}
	}

	/// <summary>
	/// Opens the cadence range dialog in non-element mode, without a reference quantity or element
	/// codes. After it closes the cadence panel is reloaded.
	/// </summary>
	private void f_Action_Formulaire_Cadence_Plage()
	{
		var frmSaisieCadence = new frmSaisieCadence(_oBag, _oPlanning);
		bool blnConfigure = false;
		frmSaisieCadence.Gestion_Un_Element_Technique = false;
		if (_blnDroitModification)
		{
			claAppGestionActiviteRessourceCadence oActiviteRessourceCadence = _oclaActiviteRessource.ActiviteCadence;
			blnConfigure = frmSaisieCadence.Formulaire_Configurer(eModeSaisie.Modification, ref _oclaActivite, ref _oclaRessource, ref _oclaActiviteRessource, ref oActiviteRessourceCadence);
		}
		else
		{
			claAppGestionActiviteRessourceCadence oActiviteRessourceCadence = _oclaActiviteRessource.ActiviteCadence;
			blnConfigure = frmSaisieCadence.Formulaire_Configurer(eModeSaisie.Consultation, ref _oclaActivite, ref _oclaRessource, ref _oclaActiviteRessource, ref oActiviteRessourceCadence);
		}
		if (blnConfigure)
		{
			frmSaisieCadence.ShowDialog(this);
			f_Charger_Info_Machine_Compatible_Cadence();
			frmSaisieCadence.Formulaire_Fermer();
		}
		frmSaisieCadence.Dispose();
		frmSaisieCadence = null;
	}

	/// <summary>
	/// Opens the cadence dialog for one technical element. It passes the reference quantity and the
	/// Passage element code, not the Reglage code used for setup.
	/// </summary>
	private void f_Action_Formulaire_Cadence_1_Element()
	{
		var frmSaisieCadence = new frmSaisieCadence(_oBag, _oPlanning);
		bool blnConfigure = false;
		frmSaisieCadence.Gestion_Un_Element_Technique = true;
		frmSaisieCadence.Quantite_Reference = _intQuantite_Reference;
		frmSaisieCadence.Code_Element_Technique_1 = _strCodeElementTechnique_Passage_1;
		if (_blnDroitModification)
		{
			claAppGestionActiviteRessourceCadence oActiviteRessourceCadence = _oclaActiviteRessource.ActiviteCadence;
			blnConfigure = frmSaisieCadence.Formulaire_Configurer(eModeSaisie.Modification, ref _oclaActivite, ref _oclaRessource, ref _oclaActiviteRessource, ref oActiviteRessourceCadence);
		}
		else
		{
			claAppGestionActiviteRessourceCadence oActiviteRessourceCadence = _oclaActiviteRessource.ActiviteCadence;
			blnConfigure = frmSaisieCadence.Formulaire_Configurer(eModeSaisie.Consultation, ref _oclaActivite, ref _oclaRessource, ref _oclaActiviteRessource, ref oActiviteRessourceCadence);
		}
		// The cadence panel is reloaded after the dialog closes, so the radio buttons and values
		// reflect what the user saved.
		if (blnConfigure)
		{
			frmSaisieCadence.ShowDialog(this);
			f_Charger_Info_Machine_Compatible_Cadence();
			frmSaisieCadence.Formulaire_Fermer();
		}
		frmSaisieCadence.Dispose();
		frmSaisieCadence = null;
		// Cadence calculation methods are refreshed only when the dialog was shown in edit mode.
		if (blnConfigure && _blnDroitModification)
		{
			_oPlanning.MethodesCalculPlanning.ActualiseMethodes(eTypeMethodeCalcul.Cadence);
		}
	}

	/// <summary>
	/// Two-element cadence variant: it sets two-element handling and passes both Passage element
	/// codes; the rest follows the one-element flow.
	/// </summary>
	private void f_Action_Formulaire_Cadence_2_Elements()
	{
		var frmSaisieCadence = new frmSaisieCadence(_oBag, _oPlanning);
		bool blnConfigure = false;
		frmSaisieCadence.Gestion_Deux_Elements_Techniques = true;
		frmSaisieCadence.Quantite_Reference = _intQuantite_Reference;
		frmSaisieCadence.Code_Element_Technique_1 = _strCodeElementTechnique_Passage_1;
		frmSaisieCadence.Code_Element_Technique_2 = _strCodeElementTechnique_Passage_2;
		if (_blnDroitModification)
		{
			claAppGestionActiviteRessourceCadence oActiviteRessourceCadence = _oclaActiviteRessource.ActiviteCadence;
			blnConfigure = frmSaisieCadence.Formulaire_Configurer(eModeSaisie.Modification, ref _oclaActivite, ref _oclaRessource, ref _oclaActiviteRessource, ref oActiviteRessourceCadence);
		}
		else
		{
			claAppGestionActiviteRessourceCadence oActiviteRessourceCadence = _oclaActiviteRessource.ActiviteCadence;
			blnConfigure = frmSaisieCadence.Formulaire_Configurer(eModeSaisie.Consultation, ref _oclaActivite, ref _oclaRessource, ref _oclaActiviteRessource, ref oActiviteRessourceCadence);
		}
		if (blnConfigure)
		{
			frmSaisieCadence.ShowDialog(this);
			f_Charger_Info_Machine_Compatible_Cadence();
			frmSaisieCadence.Formulaire_Fermer();
		}
		frmSaisieCadence.Dispose();
		frmSaisieCadence = null;
		if (blnConfigure && _blnDroitModification)
		{
			_oPlanning.MethodesCalculPlanning.ActualiseMethodes(eTypeMethodeCalcul.Cadence);
		}
	}

	/// <summary>
	/// Opens the resource detail dialog for the selected node. It does nothing beyond creating and
	/// disposing the dialog unless the node's Tag is a RESSOURCERow.
	/// </summary>
	private void f_Action_Formulaire_Detail_Ressource()
	{
		frmDetailRessource frmDetailRessource = new frmDetailRessource(_oBag, _oPlanning, null, new claPaletteDP());
		TreeNode selectedNode = trv_Machines_Compatibles.SelectedNode;
		if (selectedNode.Tag.GetType() == typeof(dsRessource0.RESSOURCERow))
		{
			dsRessource0.RESSOURCERow oRessourceRow = (dsRessource0.RESSOURCERow)selectedNode.Tag;
			if (_blnDroitModification)
			{
				frmDetailRessource.Formulaire_Configurer(eModeSaisie.Modification, oRessourceRow.COD_RESSOURCE);
			}
			else
			{
				frmDetailRessource.Formulaire_Configurer(eModeSaisie.Consultation, oRessourceRow.COD_RESSOURCE);
			}
			// Only a confirmed dialog updates the node text from the dialog's record and reloads
			// the machine information, because the edited resource may have changed.
			if (frmDetailRessource.ShowDialog(this) == DialogResult.OK)
			{
				selectedNode.Text = frmDetailRessource.ClasseGestion.Enregistrement.LIB_RESSOURCE;
				if (selectedNode.Tag.GetType() == typeof(dsRessource0.RESSOURCERow))
				{
					f_Charger_Info_Machine_Compatible(((dsRessource0.RESSOURCERow)selectedNode.Tag).COD_RESSOURCE);
				}
				else
				{
					f_Charger_Info_Machine_Compatible(string.Empty);
				}
				// Sources are reloaded after the machine reload, so later source counts match the
				// edited resource.
				_oclaActiviteRessource.ChargeDatasetSources(true);
			}
		}
		frmDetailRessource.Dispose();
		frmDetailRessource = null;
	}
}
