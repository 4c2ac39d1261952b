/*
 * Drives the task detail form's data entry: it builds the alerts and needs tab controls, shows or
 * hides tabs by planning type and sizes the form from its child controls. Validation copies form
 * data into ClasseGestion, checks the task against its resource, and can add or update an
 * incompatibility alert once the user agrees to continue. Saving writes the needs control first,
 * then the base form, then quantities. Picker, checkbox and date handlers write each edit straight
 * into ClasseGestion. Resource changes refresh technical elements, needs and alerts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer;

public partial class frmDetailTache : frmAdvDetailRoot
{
	/// <summary>
	/// The alerts control is always created. The needs control is created only when the planning
	/// allows needs and resources; otherwise tab_Besoins is hidden and _ctlDetailTacheBesoins stays
	/// null, which the layout and save code check before use.
	/// </summary>
	private void Formulaire_Initialise_Controles()
	{
		_ctlDetailTacheAlertes = new ctlDetailTacheAlertes();
		ctl_Onglets.TabPages["tab_Alertes"].Controls.Add(_ctlDetailTacheAlertes);
		_ctlDetailTacheAlertes.Dock = DockStyle.Fill;
		_ctlDetailTacheAlertes.Visible = true;
		_ctlDetailTacheAlertes.Enabled = true;
		// Index 0 is the front of the z-order, so this Fill-docked control is laid out last and
		// takes whatever space other docked controls on the tab leave.
		ctl_Onglets.TabPages["tab_Alertes"].Controls.SetChildIndex(_ctlDetailTacheAlertes, 0);
		_ctlDetailTacheAlertes.Tache_Unique = true;
		_ctlDetailTacheAlertes.ModificationAlerte += f_ModificationAlerte;
		if (_oPlanning.AutoriseBesoinsEtRessources())
		{
			_ctlDetailTacheBesoins = new ctlDetailTacheBesoins(_oBag, _oPlanning);
			_ctlDetailTacheBesoins.ValeurChangee += f_valeur_besoin_force;
			ctl_Onglets.TabPages["tab_Besoins"].Controls.Add(_ctlDetailTacheBesoins);
			_ctlDetailTacheBesoins.Dock = DockStyle.Fill;
			_ctlDetailTacheBesoins.Visible = true;
			_ctlDetailTacheBesoins.Enabled = true;
		}
		else
		{
			tab_Besoins.Visible = false;
		}
	}

	/// <summary>
	/// A comment-entry alert (A151) refreshes only the quantity control's constraints view; any
	/// other alert refreshes the ticket instead. The alert colour is refreshed first in every case.
	/// </summary>
	private void f_ModificationAlerte(object? sender, EventAlerte e)
	{
		f_Positionne_Couleur_Alerte();
		if (e.NumAlerte == eNumero_Alerte.A151_SaisieCommentaire)
		{
			if (_ctlDetailQuantite != null)
			{
				_ctlDetailQuantite.Actualise_Affichage(eTypeActualisation.Contraintes);
			}
		}
		else if (_ctlTicketTache != null)
		{
			_ctlTicketTache.Actualise_Affichage();
		}
	}

	protected override void Formulaire_Agencer()
	{
		base.Formulaire_Agencer();
		if (_ctlDetailTache != null)
		{
			// Runs before the height is computed so the detail control's Height is already up to
			// date.
			_ctlDetailTache.Control_Agencer();
		}
		// Form height is 450 scaled, plus the detail control, plus the ticket when shown. With a
		// 1.25 scale and a 120-pixel detail control, 562.5 + 120 = 682.5, which Math.Round's
		// default to-even rounding makes 682; an 80-pixel visible ticket then gives 762.
		int num = (int)Math.Round(450f * _YScaleFactor + (float)((_ctlDetailTache != null) ? ((UserControl)_ctlDetailTache).Height : 0));
		if (_ctlTicketTache != null)
		{
			if (!_ctlTicketTache.ModeAffichage.Affiche_Ticket_Detail_Tache)
			{
				_ctlTicketTache.Visible = false;
			}
			else
			{
				_ctlTicketTache.Visible = true;
				num += _ctlTicketTache.Height;
			}
		}
		if (_ctlDetailQuantite != null)
		{
			_ctlDetailQuantite.Control_Agencer();
		}
		// Planning types not listed here leave every tab's visibility as it already is.
		switch (_oPlanning.Type_Planning)
		{
		case eTypePlanning.eOrdonnancement:
			tab_Realise.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3398", "Déclaration de production", new string[0]);
			// The registry flag that turns off realised quantities hides the realised tab, for
			// scheduling and mixed plannings alike.
			tab_Realise.Visible = !Convert.ToBoolean(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Desactivation_Quantite_Realisees));
			break;
		case eTypePlanning.eMixte:
			tab_Realise.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1796", "Etat d'avancement", new string[0]);
			tab_Realise.Visible = !Convert.ToBoolean(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Desactivation_Quantite_Realisees));
			tab_Technique.Visible = false;
			tab_Besoins.Visible = false;
			break;
		case eTypePlanning.Service:
			if (f_GeNombreMarqueurs() > 0)
			{
				tab_Marqueurs.Visible = true;
			}
			else
			{
				tab_Marqueurs.Visible = false;
			}
			tab_Realise.Visible = false;
			tab_Technique.Visible = false;
			tab_Contraintes.Visible = false;
			tab_Besoins.Visible = false;
			break;
		}
		if (this.Height != num)
		{
			this.Height = num;
		}
		// The empty-needs label is shown only when a needs control exists and its total is zero.
		// It is sized to the whole needs tab so it covers it.
		if (_ctlDetailTacheBesoins != null && _ctlDetailTacheBesoins.TotalBesoin == 0)
		{
			lbl_besoinVide.Visible = true;
			if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
			{
				lbl_besoinVide.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4185", "Il n'y a pas de besoin sur cette machine", new string[0]);
			}
			else
			{
				lbl_besoinVide.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4186", "Il n'y a pas de besoin sur cette ressource", new string[0]);
			}
			lbl_besoinVide.Size = new Size((Point)tab_Besoins.Size);
			lbl_besoinVide.BackColor = Color.Transparent;
		}
		else
		{
			lbl_besoinVide.Visible = false;
		}
	}

	/// <summary>
	/// Needs are saved before the base save, whatever the base save then returns. Quantities are
	/// saved only after the base result passes the checks below.
	/// </summary>
	protected override DialogResult Formulaire_Saisie_Enregistrer(bool p_Confirmer)
	{
		if (_ctlDetailTacheBesoins != null)
		{
			_ctlDetailTacheBesoins.Sauvegarder(_oPlanning, ClasseGestion);
		}
		_blnAffecteDate = false;
		DialogResult val = base.Formulaire_Saisie_Enregistrer(p_Confirmer);
		_blnAffecteDate = true;
		// A No from the base save is reported as OK, so quantities are not saved and the service
		// duration rule is not applied.
		if (val == DialogResult.No)
		{
			return DialogResult.OK;
		}
		// Cancel always returns Cancel. Any other non-OK result, such as Yes, is returned
		// unchanged unless a marker was modified; in that case saving goes on and ends with OK.
		if (val == DialogResult.Cancel || (val != DialogResult.OK && !_Modif_Marqueur))
		{
			return val;
		}
		if (_ctlDetailQuantite != null)
		{
			_ctlDetailQuantite.Sauvegarder(_oPlanning, ClasseGestion);
		}
		if (_oPlanning.Type_Planning == eTypePlanning.Service)
		{
			// On service plannings, every successful save sets the remaining-duration method to 1.
			ClasseGestion.Methode_Calcul_Duree_Restante = 1;
		}
		return DialogResult.OK;
	}

	/// <summary>
	/// Form data is pushed into ClasseGestion before any check. Message events stay off during
	/// validation and are set back on after Valider, whichever way Valider returns.
	/// </summary>
	protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
	{
		int p_intErreur = -1;
		f_Positionne_Donnees_Enregistrement();
		ClasseGestion.Active_Evenement_Message = false;
		if (ClasseGestion.Ressource.EstCharger)
		{
			bool flag = false;
			string message = string.Empty;
			if (!ClasseGestion.Ressource.Est_Tache_Compatible(ClasseGestion, ref message, ref flag))
			{
				p_strMessage = message;
				// The default button is No, so pressing Enter rejects the incompatible task and
				// validation fails.
				if (MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3874", "La tâche n'est pas compatible avec la ressource", new string[0]) + Environment.NewLine + Environment.NewLine + p_strMessage + Environment.NewLine + Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#3911", "Désirez-vous poursuivre quand même ?", new string[0]), "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return false;
				}
				bool flag2 = false;
				// If the user continues, an E180 incompatibility alert must exist. Existing ones
				// have their dates refreshed and no duplicate is added.
				foreach (claAppGestionTacheAlerte item in ClasseGestion.Alertes.getAlertesByFamille(eFamille_Alerte.Planification, false))
				{
					if (item != null && item.EstCharger && item.Numero_Alerte == eNumero_Alerte.E180_CompatibiliteImpossible)
					{
						// Acknowledged alerts, whether temporarily or permanently, keep their old
						// dates but still count as present.
						if (!item.Alerte_Acquittee && !item.Alerte_Acquittee_Permanent)
						{
							item.Date_Debut_Tache_Alerte = ClasseGestion.Date_Debut_Tache;
							item.Date_Fin_Tache_Alerte = ClasseGestion.Date_Fin_Tache;
						}
						flag2 = true;
					}
				}
				if (!flag2)
				{
					bool p_blnAlerteNouvelle = false;
					ClasseGestion.Alertes.Ajouter_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Tache, eNumero_Alerte.E180_CompatibiliteImpossible, 0, ClasseGestion.Date_Debut_Tache, ClasseGestion.Date_Fin_Tache, ref p_blnAlerteNouvelle);
				}
			}
		}
		if (!ClasseGestion.Valider(ref p_intErreur))
		{
			ClasseGestion.Active_Evenement_Message = true;
			// The error text shown to the user is the last message held by the management object.
			p_strMessage = _oClassGestion.Dernier_Message;
			return false;
		}
		ClasseGestion.Active_Evenement_Message = true;
		return true;
	}

	/// <summary>
	/// This parameterless overload does nothing and always reports success.
	/// </summary>
	protected override bool Formulaire_Saisie_Enregistrer()
	{
		return true;
	}

	private void Verrouillage_Tache(object? sender, bool p_blnVerrou)
	{
		f_Verrouiller_Tache(p_blnVerrou);
	}

	private void Commencer_Tache(object? sender, bool p_blnVerrou)
	{
	}

	private void Terminer_Tache(object? sender, bool p_blnVerrou)
	{
	}

	private void Actualise_Alerte(object? sender, EventArgs e)
	{
		if (!_blnFormClosing)
		{
			f_Positionne_Donnees_Formulaire_Alerte_Liste();
		}
	}

	private void Planification_Tache(object? sender, bool p_blnPlanifier)
	{
		Action_A_Planifier(p_blnPlanifier);
	}

	/// <summary>
	/// Rejected resource codes cancel the picker change before anything else is refreshed. Accepted
	/// codes rebuild technical elements, IP and needs before alerts are reconsidered.
	/// </summary>
	private void Change_Code_Ressource(object? sender, VsCodeLibellePicker.eventCancelCodeLibelle e)
	{
		bool flag = false;
		if (_ctlDetailTache != null)
		{
			_ctlDetailTache.Actualise_Affichage(unchecked((eTypeActualisation)(-2)));
		}
		if (!ClasseGestion.ChangeCodeRessource(e.Code, true, DialogResult.No, true))
		{
			e.blnCancel = true;
			return;
		}
		Formulaire_Initialise_ElementTechnique(false);
		f_Positionne_Donnees_Formulaire_Elements_Technique();
		Formulaire_Actualise_IP();
		Formulaire_Actualise_Besoins();
		string message = "";
		bool flag2 = false;
		// The && means removal is tried only when the task is compatible, and the flag is set only
		// if an alert was actually removed.
		if (ClasseGestion.Ressource.Est_Tache_Compatible(ClasseGestion, ref message, ref flag2) && ClasseGestion.Alertes.Supprimer_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Tache, eNumero_Alerte.E180_CompatibiliteImpossible, 0))
		{
			flag = true;
		}
		// An incompatible operation always forces an alert list refresh, even when nothing was
		// removed.
		if (ClasseGestion.Operation_Compatible)
		{
			if (ClasseGestion.Alertes.Supprimer_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Tache, eNumero_Alerte.RESSOURCE_COMPATIBILITE_OPERATION, 0))
			{
				flag = true;
			}
		}
		else
		{
			flag = true;
		}
		if (flag)
		{
			f_Positionne_Donnees_Formulaire_Alerte_Liste();
		}
		if (_ctlDetailTache != null)
		{
			_ctlDetailTache.Actualise_Affichage(unchecked((eTypeActualisation)(-2)));
			_ctlDetailTache.Actualise_Affichage(unchecked((eTypeActualisation)(-1)));
		}
		if (_ctlTicketTache != null)
		{
			_ctlTicketTache.Actualise_Affichage();
		}
	}

	private void Change_Code_Activite(object? sender, VsCodeLibellePicker.eventCancelCodeLibelle e)
	{
		if (!ClasseGestion.ChangeCodeActivite(e.Code))
		{
			e.blnCancel = true;
		}
	}

	private void Action_A_Planifier(bool p_blnPlanifier)
	{
	}

	/// <summary>
	/// Applies one lock state to every section in turn; the information and notes sections compute
	/// their read-only state without using the flag.
	/// </summary>
	private void f_Verrouiller_Tache(bool p_blnVerrou)
	{
		f_Verouillage_General(p_blnVerrou);
		f_Verouillage_Information(p_blnVerrou);
		f_Verouillage_Quantites(p_blnVerrou);
		f_Verouillage_Element_Technique(p_blnVerrou);
		f_Verouillage_Contraintes(p_blnVerrou);
		f_Verouillage_Information(p_blnVerrou);
		f_Verouillage_Notes(p_blnVerrou);
	}

	private void f_Verouillage_General(bool p_blnVerrou)
	{
		// The exact type comparison leaves out subclasses of VsCodeLibellePicker.
		foreach (Control control in flp_Parametres.Controls)
		{
			if (control.GetType() == typeof(VsCodeLibellePicker))
			{
				((VsCodeLibellePicker)control).ReadOnly = p_blnVerrou;
			}
		}
	}

	private void f_Verouillage_Information(bool p_blnVerrou)
	{
		foreach (Control control in flp_Entites.Controls)
		{
			// The ENTITE_TACHE picker (name compared case-insensitively) is never touched. The
			// others are read-only only in consultation mode for users with restricted access,
			// whatever p_blnVerrou says.
			if (control.GetType() == typeof(VsCodeLibellePicker) && Operators.CompareString(control.Name, "ENTITE_TACHE", true) != 0)
			{
				((VsCodeLibellePicker)control).ReadOnly = _ModeSaisie == eModeSaisie.Consultation && _oPlanning.Utilisateur_Courant.Test_Acces_Restreint();
			}
		}
	}

	private void f_Verouillage_Quantites(bool p_blnVerrou)
	{
	}

	private void f_Verouillage_Element_Technique(bool p_blnVerrou)
	{
		foreach (Control control in flp_Elements_Technique.Controls)
		{
			if (control.GetType() == typeof(VsCodeLibellePicker))
			{
				((VsCodeLibellePicker)control).ReadOnly = p_blnVerrou;
			}
		}
	}

	private void f_Verouillage_Contraintes(bool p_blnVerrou)
	{
		chk_Contrainte_Debut_Manuelle.ReadOnly = p_blnVerrou;
		// A date field also stays read-only while its checkbox is unchecked, so a date can only be
		// typed once the manual constraint is turned on.
		dte_Contrainte_Debut_Manuelle.ReadOnly = p_blnVerrou || !chk_Contrainte_Debut_Manuelle.Checked;
		chk_Contrainte_Fin_Manuelle.ReadOnly = p_blnVerrou;
		dte_Contrainte_Fin_Manuelle.ReadOnly = p_blnVerrou || !chk_Contrainte_Fin_Manuelle.Checked;
	}

	private void f_Verouillage_Notes(bool p_blnVerrou)
	{
		// Notes are read-only in consultation or restricted-modification mode, whatever the lock
		// flag.
		if (_ModeSaisie == eModeSaisie.Consultation || _blnModificationRestreinte)
		{
			pad_Memo.ReadOnly = true;
		}
		else
		{
			pad_Memo.ReadOnly = false;
		}
	}

	private void ctl_Onglets_Selecting(object? sender, TabControlCancelEventArgs e)
	{
		// The guard keeps _curTab within the current page count before it is used as an index.
		if (ctl_Onglets.Visible && ctl_Onglets.TabPages.Count > _curTab)
		{
			if (ctl_Onglets.TabPages[_curTab] != null)
			{
				// Only the first child of the page being left is used: focus moves forward from
				// it, then the loop breaks.
				foreach (Control item in ctl_Onglets.TabPages[_curTab].Controls)
				{
					item.SelectNextControl(item, true, true, true, true);
					break;
				}
			}
			_curTab = ctl_Onglets.SelectedIndex;
		}
	}

	private void ctl_Onglets_SelectedIndexChanged(object? sender, EventArgs e)
	{
		// Nothing is recorded during form loading, so only user tab changes store the opening-page
		// preference (the tab's Tag).
		if (_FormulaireCharge)
		{
			if (ctl_Onglets.SelectedTab != null)
			{
				_oPlanning.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.Page_Ouverture, ctl_Onglets.SelectedTab.Tag);
				if (ctl_Onglets.SelectedTab == tab_Notes)
				{
					pad_Memo.Select();
					pad_Memo.Focus();
					// Puts the caret at the end of the note text.
					pad_Memo.VsRichTextBox1.SelectionStart = pad_Memo.BoxText.Length;
				}
				if (ctl_Onglets.SelectedTab == tab_Gamme)
				{
					f_Charge_Wpf();
				}
			}
		}
	}

	private void chk_Contrainte_Debut_Manuelle_CheckedChanged(object? sender, EventArgs e)
	{
		// The non-short-circuit & evaluates both flags; the handler runs only after loading and
		// when no action is in progress.
		if (!(_FormulaireCharge & !_blnActionEnCours))
		{
			return;
		}
		if (_ModeSaisie == eModeSaisie.Consultation & !_blnModificationRestreinte)
		{
			dte_Contrainte_Debut_Manuelle.ReadOnly = true;
		}
		else
		{
			dte_Contrainte_Debut_Manuelle.ReadOnly = !chk_Contrainte_Debut_Manuelle.Checked;
		}
		if (!chk_Contrainte_Debut_Manuelle.Checked)
		{
			// Unchecking clears the constraint to default(DateTime), not to XGANTT_DATE_NULLE as
			// the date field handler does.
			ClasseGestion.Date_Debut_Plus_Tot_Saisie = default(DateTime);
			return;
		}
		DateTime date = ClasseGestion.Date_Debut_Tache.Date;
		// The registry value is a minute offset from midnight of the task start day. A task
		// starting at 06:30 with 480 minutes gives 08:00 that day, which is after the start, so
		// 08:00 on the previous day is used.
		DateTime val = date.AddMinutes(Convert.ToInt32(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Heure_Contrainte_Debut_Manuelle)));
		if (val > ClasseGestion.Date_Debut_Tache)
		{
			val = val.AddDays(-1.0);
		}
		ClasseGestion.Date_Debut_Plus_Tot_Saisie = val;
	}

	private void chk_Contrainte_Fin_Manuelle_CheckedChanged(object? sender, EventArgs e)
	{
		if (!(_FormulaireCharge & !_blnActionEnCours))
		{
			return;
		}
		if (_ModeSaisie == eModeSaisie.Consultation & !_blnModificationRestreinte)
		{
			dte_Contrainte_Fin_Manuelle.ReadOnly = true;
		}
		else
		{
			dte_Contrainte_Fin_Manuelle.ReadOnly = !chk_Contrainte_Fin_Manuelle.Checked;
		}
		if (!chk_Contrainte_Fin_Manuelle.Checked)
		{
			ClasseGestion.Date_Fin_Plus_Tard_Saisie = default(DateTime);
		}
		else
		{
			DateTime date = ClasseGestion.Date_Fin_Tache.Date;
			// Unlike the start constraint, the end time is never moved to another day. A task
			// ending at 17:00 with 1080 minutes gets 18:00 the same day.
			ClasseGestion.Date_Fin_Plus_Tard_Saisie = date.AddMinutes(Convert.ToInt32(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Heure_Contrainte_Fin_Manuelle)));
		}
	}

	private void dte_Contrainte_Debut_Manuelle_Validated(object? sender, EventArgs e)
	{
		// A date equal to the control's MinDate means the field is empty and maps to
		// XGANTT_DATE_NULLE.
		if (dte_Contrainte_Debut_Manuelle.BoxDate.CompareTo(dte_Contrainte_Debut_Manuelle.MinDate) == 0)
		{
			ClasseGestion.Date_Debut_Plus_Tot_Saisie = claGlobalInfo.XGANTT_DATE_NULLE;
		}
		else
		{
			ClasseGestion.Date_Debut_Plus_Tot_Saisie = dte_Contrainte_Debut_Manuelle.BoxDate;
		}
		// The modified flag is copied from ClasseGestion after the assignment, so it reflects its
		// own comparison.
		_blnDateContrainteModifiee = ClasseGestion.Date_Debut_Au_Plus_Tot_Saisie_Modifiee;
	}

	private void dte_Contrainte_Fin_Manuelle_Validated(object? sender, EventArgs e)
	{
		if (dte_Contrainte_Fin_Manuelle.BoxDate.CompareTo(dte_Contrainte_Fin_Manuelle.MinDate) == 0)
		{
			ClasseGestion.Date_Fin_Plus_Tard_Saisie = claGlobalInfo.XGANTT_DATE_NULLE;
		}
		else
		{
			ClasseGestion.Date_Fin_Plus_Tard_Saisie = dte_Contrainte_Fin_Manuelle.BoxDate;
		}
		_blnDateContrainteModifiee = ClasseGestion.Date_Fin_Au_Plus_Tard_Saisie_Modifiee;
	}

	private void pad_memo_Validated(object? sender, EventArgs e)
	{
		// Whitespace-only notes are stored as an empty string and the box is cleared. Otherwise
		// the RTF content, not the plain text, is stored.
		if (pad_Memo.BoxText.Trim().Length > 0)
		{
			ClasseGestion.Notes = pad_Memo.BoxRtf;
			return;
		}
		ClasseGestion.Notes = string.Empty;
		pad_Memo.BoxText = string.Empty;
	}

	/// <summary>
	/// Each time a picker opens it gets a new picker dialog seeded with its current code. Adding
	/// and duplicating are enabled for administrators, and for tracer-role users outside
	/// consultation and restricted modes. Only pickers named ENTITE_ or TECHNIQUE_ get them
	/// (case-sensitive prefix).
	/// </summary>
	private void f_Nouveau_Picker(object? sender, EventArgs e)
	{
		VsCodeLibellePicker val = (VsCodeLibellePicker)sender;
		((VsCodeLibellePicker)sender).Picker = new frmPickerCodeLib(_oBag);
		((VsCodeLibellePicker)sender).Picker.Code_Initial = ((VsCodeLibellePicker)sender).GetCode();
		if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePUTraceur) && !(_ModeSaisie == eModeSaisie.Consultation || _blnModificationRestreinte)))
		{
			if (val.Name.StartsWith("ENTITE_") || val.Name.StartsWith("TECHNIQUE_"))
			{
				((VsCodeLibellePicker)sender).Picker.Autorise_Ajout = true;
				((VsCodeLibellePicker)sender).Picker.Ajoute_Element += f_Ajoute_Element_Picker;
				((VsCodeLibellePicker)sender).Picker.Duplique_Element += f_Duplique_Element_Picker;
			}
		}
	}

	private void f_Ajoute_Element_Picker(object? sender, EventArgs e)
	{
		frmPickerCodeLib frmPickerCodeLib = (frmPickerCodeLib)sender;
		string p_strCode = string.Empty;
		string p_strLib = string.Empty;
		if (Operators.CompareString(frmPickerCodeLib.Nom_DataTable, "ENTITE", true) == 0)
		{
			// The entity number is read from the grid filter text. "NUM_ENTITE =" is 12
			// characters, so offset 13 skips it and one space.
			int num = frmPickerCodeLib.FiltreGrille.IndexOf("NUM_ENTITE =");
			if (num >= 0)
			{
				int num2 = 0;
				// Two characters are taken when at least two follow, one when exactly one follows;
				// otherwise "zz" makes TryParse fail. "NUM_ENTITE = 3" yields "3", and "NUM_ENTITE
				// = 3 AND" yields "3 ", which TryParse accepts because trailing spaces are
				// allowed.
				string text = ((frmPickerCodeLib.FiltreGrille.Length >= num + 15) ? frmPickerCodeLib.FiltreGrille.Substring(num + 13, 2) : ((frmPickerCodeLib.FiltreGrille.Length != num + 14) ? "zz" : frmPickerCodeLib.FiltreGrille.Substring(num + 13, 1)));
				if (int.TryParse(text, out num2) && f_Affiche_Nouvelle_Entite(ref p_strCode, ref p_strLib, num2))
				{
					// The new element is handed to the open picker only when the creation dialog
					// returns true.
					frmPickerCodeLib.Nouvel_Element(p_strCode, p_strLib);
				}
			}
		}
		else
		{
			if (Operators.CompareString(frmPickerCodeLib.Nom_DataTable, "ELEMENT_TECHNIQUE", true) != 0)
			{
				return;
			}
			// Same parsing as for entities. "NUM_ELEMENT_TECHNIQUE =" is 23 characters, so the
			// digits start at offset 25.
			int num3 = frmPickerCodeLib.FiltreGrille.IndexOf("NUM_ELEMENT_TECHNIQUE =");
			if (num3 >= 0)
			{
				int num4 = 0;
				string text2 = ((frmPickerCodeLib.FiltreGrille.Length >= num3 + 28) ? frmPickerCodeLib.FiltreGrille.Substring(num3 + 25, 2) : ((frmPickerCodeLib.FiltreGrille.Length != num3 + 27) ? "zz" : frmPickerCodeLib.FiltreGrille.Substring(num3 + 25, 1)));
				if (int.TryParse(text2, out num4) && f_Affiche_Nouvel_Element_Technique(ref p_strCode, ref p_strLib, num4))
				{
					frmPickerCodeLib.Nouvel_Element(p_strCode, p_strLib);
				}
			}
		}
	}

	/// <summary>
	/// Duplication starts from the code given in the event and applies only to the ENTITE table;
	/// other tables do nothing. The number is parsed from the filter text exactly as in
	/// f_Ajoute_Element_Picker.
	/// </summary>
	private void f_Duplique_Element_Picker(object? sender, CodeEventArg e)
	{
		frmPickerCodeLib frmPickerCodeLib = (frmPickerCodeLib)sender;
		string code = e.Code;
		string p_strLib = string.Empty;
		if (Operators.CompareString(frmPickerCodeLib.Nom_DataTable, "ENTITE", true) == 0)
		{
			int num = frmPickerCodeLib.FiltreGrille.IndexOf("NUM_ENTITE =");
			if (num >= 0)
			{
				int num2 = 0;
				string text = ((frmPickerCodeLib.FiltreGrille.Length >= num + 15) ? frmPickerCodeLib.FiltreGrille.Substring(num + 13, 2) : ((frmPickerCodeLib.FiltreGrille.Length != num + 14) ? "zz" : frmPickerCodeLib.FiltreGrille.Substring(num + 13, 1)));
				if (int.TryParse(text, out num2) && f_Duplique_Nouvelle_Entite(ref code, ref p_strLib, num2))
				{
					frmPickerCodeLib.Nouvel_Element(code, p_strLib);
				}
			}
		}
	}
}
