/*
 * A WinForms dialog to create, edit, duplicate or view one secondary resource. It covers the
 * label, colour, family, four shift flags with their quantities, and the entry interval.
 * Formulaire_Configurer loads the dialog in order: localised texts, the family and interval lists,
 * a new or loaded record, the availability controller, then the control values and their read-only
 * state. Saving reverses the flow: f_Positionne_Donnees_Enregistrement copies the controls into
 * the record, and Formulaire_Saisie_Valider checks availabilities and then the record. The
 * _blnActionEnCours flag stops the checkbox handlers from reacting to values set by code.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;
using System.Data;
using CalreVo.Controls;
using System.Windows.Forms;
using System.Drawing;
namespace DirectPlanning.WinLayer
{
	public partial class frmDetailRessourcesSecondaires : frmAdvDetailRoot
	{
		private bool _FormulaireModifie;
		/// <summary>
		/// Set when the family dialog reports changes; read by callers through ActualiseAffichage
		/// so they can refresh their own display.
		/// </summary>
		private bool _blnActualiseAffichage;
		/// <summary>
		/// Palette handed to the colour picker; a default claPaletteDP is used when the constructor
		/// gets none.
		/// </summary>
		private claPaletteDP _oPalette;
		private bool _blnchargementFormulaire;
		/// <summary>
		/// Type passed to ClasseGestion.Ajouter when a new record is created.
		/// </summary>
		private eTypeRS _eTypeRS;
		private int _intNumRessSec;
		/// <summary>
		/// Family id kept in step by cbo_Famille_SelectedIndexChanged; used to restore the
		/// selection after the family list is reloaded, and in change detection.
		/// </summary>
		private int _idCurrentFamille;
		/// <summary>
		/// Last interval matched by f_Select_Interval; starts at half-day.
		/// </summary>
		private eTypeInterval _eIntervalLastSelected;
		/// <summary>
		/// Validates and saves the resource's availabilities, separately from the record itself.
		/// </summary>
		private claControleurDisponibilitesRS _oCtrlDisponibiliteRS;
		/// <summary>
		/// Typed view of the base management object; Formulaire_Saisie_Charger may replace that
		/// object, so this property always reads the current one.
		/// </summary>
		public claAppGestionRessourceSecondaire ClasseGestion
		{
			get
			{
				return (claAppGestionRessourceSecondaire)_oClassGestion;
			}
		}
		public bool ActualiseAffichage
		{
			get
			{
				return _blnActualiseAffichage;
			}
		}
		private ToolTip _ToolTip = new ToolTip();
		/// <summary>
		/// Builds the controls only: no management object, palette or availability controller is
		/// created.
		/// </summary>
		public frmDetailRessourcesSecondaires()
		{
			InitializeComponent();
			_blnchargementFormulaire = false;
			_blnActionEnCours = false;
		}
		/// <summary>
		/// The management object is created before InitializeComponent, and the availability
		/// controller last, using the bag and planning stored by the base constructor.
		/// </summary>
		public frmDetailRessourcesSecondaires(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent, claPalette p_oPalette) : base(p_oBag, p_oPlanning, p_frmListeParent)
		{
			_blnchargementFormulaire = false;
			if (p_oPalette is null)
			{
				_oPalette = new claPaletteDP();
			}
			else
			{
				_oPalette = (claPaletteDP)p_oPalette;
			}
			_oClassGestion = new claAppGestionRessourceSecondaire(p_oBag, p_oPlanning);
			_oPlanning.dsActivite.UNITE_OEUVRE.Merge(_oPlanning.dsUniteOeuvre.UNITE_OEUVRE);
			InitializeComponent();
			// Name of the ID column, used after saving to tell the parent list which row to
			// refresh.
			_strNomChampCode = _oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ID_RSColumn.ColumnName;
			_blnchargementFormulaire = true;
			_blnDonneesModifiees = false;
			_eIntervalLastSelected = eTypeInterval.PAR_DEMI_JOURNEE;
			_oCtrlDisponibiliteRS = new claControleurDisponibilitesRS(_oBag, _oPlanning);
		}
		/// <summary>
		/// Replaces the designer placeholders with localised texts, each with a built-in fallback;
		/// the label length limit drops from the designer's 200 to 100.
		/// </summary>
		protected override void Formulaire_Localiser()
		{
			base.Formulaire_Localiser();
			txt_Lib.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3622", "Libellé de la ressource");
			cbo_Famille.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#4221", "Famille de la ressource");
			chk_journee.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2970", "Faction de jour");
			chk_nuit.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2972", "Faction de nuit");
			chk_matin.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2973", "Faction du matin");
			chk_aprem.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#4137", "Faction d'après-midi");
			vsl_Line_Faction.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4222", "Disponibilités par défaut");
			vsl_Line_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4181", "Calendrier des disponibilités");
			btn_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4206", "Disponibilités");
			lbl_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4223", "Disponibilités de la ressource");
			cbo_interval.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#4224", "Intervalle de saisie courant");
			txt_Identifiant.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1661", "Identifiant");
			txt_Couleur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0677", "Couleur");
			if (_ModeSaisie == eModeSaisie.Consultation)
			{
				btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
			}
			txt_Lib.MaxLength = 100;
		}
		/// <summary>
		/// Order matters: the family and interval lists must be filled before
		/// f_Positionne_Donnees_Formulaire selects values in them, and the controller is
		/// initialised only after Ajouter or Factory has set up the management object. Always
		/// returns true.
		/// </summary>
		public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_intNumRessSec, eTypeRS p_TypeRS)
		{
			_eTypeRS = p_TypeRS;
			_ModeSaisie = p_Mode;
			_intNumRessSec = p_intNumRessSec;
			Formulaire_Localiser();
			f_Charger_Familles();
			f_Charger_Intervals();
			if (p_Mode == eModeSaisie.Ajout)
			{
				Formulaire_Saisie_Initialiser();
				Formulaire_Agencer();
			}
			else
			{
				Formulaire_Saisie_Charger(p_intNumRessSec);
			}
			_oCtrlDisponibiliteRS.Initialise(ClasseGestion);
			f_Positionne_Donnees_Formulaire();
			f_Addhandlers();
			Formulaire_Agencer();
			_FormulaireCharge = true;
			return true;
		}
		/// <summary>
		/// Outside consultation, each quantity box is editable only while its shift box is checked;
		/// consultation locks every input and hides OK.
		/// </summary>
		protected override void Formulaire_Agencer()
		{
			if (_ModeSaisie != eModeSaisie.Consultation)
			{
				txt_Lib.ReadOnly = false;
				txt_journee.ReadOnly = !chk_journee.Checked;
				txt_aprem.ReadOnly = !chk_aprem.Checked;
				txt_matin.ReadOnly = !chk_matin.Checked;
				txt_nuit.ReadOnly = !chk_nuit.Checked;
				btn_Suivant.Visible = false;
			}
			else
			{
				txt_Lib.ReadOnly = true;
				cbo_Famille.ReadOnly = true;
				txt_Couleur.ReadOnly = true;
				txt_Couleur.RbtnEnabled = false;
				txt_journee.ReadOnly = true;
				txt_matin.ReadOnly = true;
				txt_aprem.ReadOnly = true;
				txt_nuit.ReadOnly = true;
				chk_journee.ReadOnly = true;
				chk_matin.ReadOnly = true;
				chk_aprem.ReadOnly = true;
				chk_nuit.ReadOnly = true;
				cbo_interval.ReadOnly = true;
				btn_Suivant.Visible = false;
				btn_OK.Visible = false;
			}
		}
		/// <summary>
		/// New records start with only the day shift checked, at quantity 0. If Ajouter refuses,
		/// the form closes and the remaining defaults are skipped. The colour comes from the new
		/// record.
		/// </summary>
		protected override void Formulaire_Saisie_Initialiser()
		{
			_oClassGestion.Active_Evenement_Message = true;
			chk_aprem.Checked = false;
			txt_aprem.Value = 0;
			txt_aprem.ReadOnly = true;
			chk_matin.Checked = false;
			txt_matin.Value = 0;
			txt_matin.ReadOnly = true;
			chk_nuit.Checked = false;
			txt_nuit.Value = 0;
			txt_nuit.ReadOnly = true;
			chk_journee.Checked = true;
			txt_journee.Value = 0;
			txt_journee.ReadOnly = false;
			if (!ClasseGestion.Ajouter(_eTypeRS))
			{
				Close();
				return;
			}
			txt_Couleur.BoxRoBackColor = ClasseGestion.Couleur;
			txt_Lib.BoxText = "";
			txt_Lib.Select();
		}
		/// <summary>
		/// Factory may replace the management object through the ref argument; it is stored back
		/// before the result is checked, so even a failed load leaves _oClassGestion holding what
		/// Factory returned.
		/// </summary>
		public void Formulaire_Saisie_Charger(int p_IntNumRessSec)
		{
			claAppGestionRessourceSecondaire oGestion = ClasseGestion;
			bool blnCharge = claAppGestionRessourceSecondaire.Factory(_oPlanning, p_IntNumRessSec, ref oGestion, false);
			_oClassGestion = oGestion;
			if (!blnCharge)
			{
				return;
			}
			if (_oClassGestion.Enregistrement is null)
			{
				return;
			}
			Text = _oBag.Local.GetText(Asy.Id_Res, "_#4150", "Ressources quantitatives");
			txt_Lib.Select();
		}
		/// <summary>
		/// In add mode with confirmation, OK is returned without calling the base save. Otherwise a
		/// successful base save refreshes the parent list with the record's ID, and any other
		/// result is returned unchanged.
		/// </summary>
		protected override DialogResult Formulaire_Saisie_Enregistrer(bool p_blnConfirmer)
		{
			if (_ModeSaisie == eModeSaisie.Ajout)
			{
				txt_Lib.Validate();
				if (p_blnConfirmer)
				{
					return DialogResult.OK;
				}
			}
			DialogResult eRet = base.Formulaire_Saisie_Enregistrer(p_blnConfirmer);
			if (eRet == DialogResult.OK)
			{
				if (_frmListeParent is object)
				{
					_frmListeParent.Formulaire_Raffraichir_Liste((ClasseGestion.Enregistrement)[_strNomChampCode]);
				}
			}
			else
			{
				return eRet;
			}
			return DialogResult.OK;
		}
		/// <summary>
		/// Control values are copied into the record first, so both validations see what is on
		/// screen. Message events stay off while the record is validated and are switched back on
		/// only on success.
		/// </summary>
		protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
		{
			txt_Lib.Validate();
			f_Positionne_Donnees_Enregistrement();
			_oClassGestion.Active_Evenement_Message = false;
			// Availabilities are validated through their own controller before the record itself,
			// and saved only once both are valid.
			if (!_oCtrlDisponibiliteRS.Valider())
			{
				return false;
			}
			int codeErreur = -1;
			if (!_oClassGestion.Valider(ref codeErreur))
			{
				p_strMessage = _oClassGestion.Dernier_Message;
				return false;
			}
			_oCtrlDisponibiliteRS.Enregistrer();
			_oClassGestion.Active_Evenement_Message = true;
			txt_Lib.Focus();
			return true;
		}
		/// <summary>
		/// Drops references to shared objects and removes the handlers added by f_Addhandlers.
		/// </summary>
		private void frmListe_Ress_Sec_Disposed(object sender, EventArgs e)
		{
			_oBag = null;
			_oPlanning = null;
			_frmListeParent = null;
			_oLocal = null;
			f_RemoveHandlers();
		}
		/// <summary>
		/// Compares each control with the stored record, converting quantities to double. The
		/// family is compared through _idCurrentFamille and the interval through the controller's
		/// resource. Availability edits count as changes too. Returns false when no record is
		/// loaded.
		/// </summary>
		protected override bool f_Controle_Modification()
		{
			if (_oClassGestion.EstCharger)
			{
				if (ClasseGestion.Libelle != txt_Lib.BoxText || ClasseGestion.Couleur != txt_Couleur.BoxRoBackColor || ClasseGestion.FlagFactionApremActif != chk_aprem.Checked || ClasseGestion.FlagFactionJourActif != chk_journee.Checked || ClasseGestion.FlagFactionMatinActif != chk_matin.Checked || ClasseGestion.FlagFactionNuitActif != chk_nuit.Checked || ClasseGestion.QteDispoAprem != Convert.ToDouble(txt_aprem.Value) || ClasseGestion.QteDispoJour != Convert.ToDouble(txt_journee.Value) || ClasseGestion.QteDispoMatin != Convert.ToDouble(txt_matin.Value) || ClasseGestion.QteDispoNuit != Convert.ToDouble(txt_nuit.Value) || ClasseGestion.Identifiant_Famille != _idCurrentFamille || _oCtrlDisponibiliteRS.Ressource_Secondaire.Interval_Saisie != (eTypeInterval)((cboItem)cbo_interval.SelectedItem).Valeur)
				{
					return true;
				}
				if (ClasseGestion.Disponibilite.EstModifie)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// The flag is raised so the CheckedChanged handlers return at once; without it, checking
		/// chk_aprem would uncheck chk_journee before the stored day flag was applied.
		/// </summary>
		protected override void f_Positionne_Donnees_Formulaire()
		{
			_blnActionEnCours = true;
			txt_Identifiant.Value = ClasseGestion.Identifiant;
			txt_Lib.BoxText = ClasseGestion.Libelle;
			txt_Couleur.BoxRoBackColor = ClasseGestion.Couleur;
			chk_aprem.Checked = ClasseGestion.FlagFactionApremActif;
			chk_journee.Checked = ClasseGestion.FlagFactionJourActif;
			chk_nuit.Checked = ClasseGestion.FlagFactionNuitActif;
			chk_matin.Checked = ClasseGestion.FlagFactionMatinActif;
			txt_aprem.Value = ClasseGestion.QteDispoAprem;
			txt_journee.Value = ClasseGestion.QteDispoJour;
			txt_nuit.Value = ClasseGestion.QteDispoNuit;
			txt_matin.Value = ClasseGestion.QteDispoMatin;
			cbo_Famille.SelectedKey = ClasseGestion.Identifiant_Famille;
			_idCurrentFamille = ClasseGestion.Identifiant_Famille;
			f_Select_Interval(ClasseGestion.Interval_Saisie);
			_blnActionEnCours = false;
		}
		/// <summary>
		/// The label is trimmed and the family key cast to int. With no interval selected, half-day
		/// is used.
		/// </summary>
		protected override void f_Positionne_Donnees_Enregistrement()
		{
			txt_Lib.Validate();
			ClasseGestion.Libelle = txt_Lib.BoxText.Trim();
			ClasseGestion.Couleur = txt_Couleur.BoxRoBackColor;
			ClasseGestion.FlagFactionApremActif = chk_aprem.Checked;
			ClasseGestion.FlagFactionJourActif = chk_journee.Checked;
			ClasseGestion.FlagFactionNuitActif = chk_nuit.Checked;
			ClasseGestion.FlagFactionMatinActif = chk_matin.Checked;
			ClasseGestion.QteDispoAprem = Convert.ToDouble(txt_aprem.Value);
			ClasseGestion.QteDispoJour = Convert.ToDouble(txt_journee.Value);
			ClasseGestion.QteDispoNuit = Convert.ToDouble(txt_nuit.Value);
			ClasseGestion.QteDispoMatin = Convert.ToDouble(txt_matin.Value);
			ClasseGestion.Identifiant_Famille = (int)cbo_Famille.SelectedKey;
			if (cbo_interval.SelectedItem is object)
			{
				ClasseGestion.Interval_Saisie = (eTypeInterval)((cboItem)cbo_interval.SelectedItem).Valeur;
			}
			else
			{
				ClasseGestion.Interval_Saisie = eTypeInterval.PAR_DEMI_JOURNEE;
			}
		}
		/// <summary>
		/// The day shift excludes the three partial shifts. Checking it unchecks them; unchecking
		/// it while none of them is checked re-checks it, so at least one shift stays active. A
		/// zero quantity is blanked so the user can type a value straight away.
		/// </summary>
		private void Action_chk_journee()
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			if (chk_journee.Checked)
			{
				chk_aprem.Checked = false;
				chk_matin.Checked = false;
				chk_nuit.Checked = false;
				if (Convert.ToDouble(txt_journee.Value) == 0d)
				{
					txt_journee.Select();
					txt_journee.Value = "";
				}
			}
			else if (!chk_aprem.Checked && !chk_matin.Checked && !chk_nuit.Checked)
			{
				chk_journee.Checked = true;
			}
			Formulaire_Agencer();
			_blnActionEnCours = false;
		}
		/// <summary>
		/// Checking the morning shift unchecks only the day shift, so partial shifts can combine.
		/// Unchecking it when no partial shift remains checks it again, e.g. morning alone checked,
		/// user clears it: it returns to checked. Unlike the other shifts, the box is focused even
		/// when its quantity is non-zero.
		/// </summary>
		private void Action_chk_matin()
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			if (chk_matin.Checked)
			{
				chk_journee.Checked = false;
				if (Convert.ToDouble(txt_matin.Value) == 0d)
				{
					txt_matin.Value = "";
				}
				txt_matin.Select();
			}
			else if (!chk_aprem.Checked && !chk_matin.Checked && !chk_nuit.Checked)
			{
				chk_matin.Checked = true;
			}
			Formulaire_Agencer();
			_blnActionEnCours = false;
		}
		/// <summary>
		/// Same rule as the morning shift: this box excludes the day shift only, and cannot be the
		/// last partial shift cleared.
		/// </summary>
		private void Action_chk_aprem()
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			if (chk_aprem.Checked)
			{
				chk_journee.Checked = false;
				if (Convert.ToDouble(txt_aprem.Value) == 0d)
				{
					txt_aprem.Select();
					txt_aprem.Value = "";
				}
			}
			else if (!chk_aprem.Checked && !chk_matin.Checked && !chk_nuit.Checked)
			{
				chk_aprem.Checked = true;
			}
			Formulaire_Agencer();
			_blnActionEnCours = false;
		}
		/// <summary>
		/// Same rule as the morning shift, applied to the night shift.
		/// </summary>
		private void Action_chk_nuit()
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			if (chk_nuit.Checked)
			{
				chk_journee.Checked = false;
				if (Convert.ToDouble(txt_nuit.Value) == 0d)
				{
					txt_nuit.Select();
					txt_nuit.Value = "";
				}
			}
			else if (!chk_aprem.Checked && !chk_matin.Checked && !chk_nuit.Checked)
			{
				chk_nuit.Checked = true;
			}
			Formulaire_Agencer();
			_blnActionEnCours = false;
		}
		/// <summary>
		/// Centres the picker horizontally under the colour box, 8 px below it. Example: box at
		/// X=100 and width 385, picker width 185: X = 100 - (185-385)/2 = 200. Only an OK result
		/// changes the colour.
		/// </summary>
		private void Action_ColorPicker()
		{
			Rectangle rcControle;
			Rectangle rcFormBouton;
			frmColorPicker ofrmColor = new frmColorPicker();
			rcControle = txt_Couleur.RectangleToScreen(txt_Couleur.ClientRectangle);
			rcFormBouton = ofrmColor.RectangleToScreen(ofrmColor.ClientRectangle);
			rcControle.X = (int)Math.Round(rcControle.X - (rcFormBouton.Width - rcControle.Width) / 2d);
			rcControle.Y += txt_Couleur.Height + 8;
			ofrmColor.Location = rcControle.Location;
			ofrmColor.ShowInTaskbar = false;
			ofrmColor.Formulaire_Configurer(_oPalette, txt_Couleur.BoxRoBackColor);
			if (ofrmColor.ShowDialog(this) == DialogResult.OK)
			{
				txt_Couleur.BoxRoBackColor = ofrmColor.CouleurChoisie;
			}
		}
		/// <summary>
		/// Opens the family list in the current entry mode; if it reports changes, the combo is
		/// reloaded and the caller is told to refresh.
		/// </summary>
		private void Action_Famille()
		{
			{
				var withBlock = new frmListeFamilleRessourcesSecondaires(_oBag, _oPlanning);
				withBlock.Formulaire_Configurer(_ModeSaisie);
				withBlock.ShowDialog(this);
				if (withBlock.Actualise_Affichage)
				{
					f_Charger_Familles();
					_blnActualiseAffichage = true;
				}
				withBlock.Dispose();
			}
		}
		/// <summary>
		/// Null or unloaded families are skipped. A loaded record gets its tracked family
		/// reselected; otherwise the first item is selected.
		/// </summary>
		private void f_Charger_Familles()
		{
			cbo_Famille.ClearKeys();
			foreach (claAppGestionFamilleRessourceSecondaire oFamille in claAppGestionFamilleRessourceSecondaire.get_Liste_Famille(_oBag, ref _oPlanning))
			{
				if (oFamille is object && oFamille.EstCharger)
				{
					_ = cbo_Famille.AddKey(oFamille.Libelle, oFamille.Identifiant);
				}
			}
			if (_oClassGestion.EstCharger)
			{
				cbo_Famille.SelectedKey = _idCurrentFamille;
			}
			else
			{
				cbo_Famille.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// Control values are pushed into the record first so the availability dialog works on
		/// current data. The dialog runs between Preserve and PurgePReserve on the availability
		/// object, and the interval it returns is reselected afterwards. An interval must be
		/// selected, since its item is cast without a check.
		/// </summary>
		private void Action_Calendrier()
		{
			frmDetailDisponibilitesRessourceSecondaire ofrmDialogue = new frmDetailDisponibilitesRessourceSecondaire(_oBag, _oPlanning);
			Cursor.Current = Cursors.WaitCursor;
			f_Positionne_Donnees_Enregistrement();
			ClasseGestion.Disponibilite.Preserve();
			ofrmDialogue.Formulaire_Configurer(_ModeSaisie, ClasseGestion, false, (eTypeInterval)((cboItem)cbo_interval.SelectedItem).Valeur);
			Cursor.Current = Cursors.Default;
			ofrmDialogue.ShowDialog(this);
			f_Select_Interval(ofrmDialogue.InterVal_Saisie);
			ClasseGestion.Disponibilite.PurgePReserve();
			ofrmDialogue.Dispose();
			ofrmDialogue = null;
		}
		private void chk_journee_CheckedChanged(object sender, EventArgs e)
		{
			Action_chk_journee();
		}
		private void chk_matin_CheckedChanged(object sender, EventArgs e)
		{
			Action_chk_matin();
		}
		private void chk_aprem_CheckedChanged(object sender, EventArgs e)
		{
			Action_chk_aprem();
		}
		private void chk_nuit_CheckedChanged(object sender, EventArgs e)
		{
			Action_chk_nuit();
		}
		private void txt_Couleur_RightButtonClick(object sender, EventArgs e)
		{
			Action_ColorPicker();
		}
		private void cbo_Famille_RightButtonClick(object sender, EventArgs e)
		{
			Action_Famille();
		}
		private void btn_Calendrier_Click(object sender, EventArgs e)
		{
			Action_Calendrier();
		}
		/// <summary>
		/// Linear search on each item's value; if nothing matches, the selection and
		/// _eIntervalLastSelected stay unchanged.
		/// </summary>
		private void f_Select_Interval(eTypeInterval p_TypeInterval)
		{
			int i = 0;
			int loopTo = cbo_interval.Items.Count - 1;
			for (i = 0; i <= loopTo; i++)
			{
				if ((eTypeInterval)((cboItem)cbo_interval.Items[i]).Valeur == p_TypeInterval)
				{
					cbo_interval.SelectedIndex = i;
					_eIntervalLastSelected = p_TypeInterval;
					break;
				}
			}
		}
		/// <summary>
		/// One item per eTypeInterval value, stored with the enum as its value. The caption is
		/// localised from the resource id and code that claEnumAcces reads from the member, with
		/// its description as fallback; int.Parse needs that resource id to be numeric.
		/// </summary>
		private void f_Charger_Intervals()
		{
			cbo_interval.Items.Clear();
			eTypeInterval oEnum;
			foreach (var enuValue in Enum.GetValues(typeof(eTypeInterval)))
			{
				oEnum = (eTypeInterval)Enum.ToObject(typeof(eTypeInterval), enuValue);
				cbo_interval.Items.Add(new cboItem(_oBag.Local.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(oEnum, My.Resources.Resources.ID_RES)), claEnumAcces.GetCodeLocalisation(oEnum), claEnumAcces.GetDescription(oEnum)), oEnum));
			}
		}
		/// <summary>
		/// A title is set only for a loaded record; every mode except creation inserts the label in
		/// place of %1.
		/// </summary>
		protected override void Formulaire_Gestion_Titre()
		{
			if (_oClassGestion is object && _oClassGestion.EstCharger)
			{
				switch (_ModeSaisie)
				{
					case eModeSaisie.Ajout:
						{
							Text = _oBag.Local.GetText(Asy.Id_Res, "_#4265", "Création : Ressource quantitative");
							break;
						}
					case eModeSaisie.Modification:
						{
							Text = _oBag.Local.GetText(Asy.Id_Res, "_#4266", "Modification : Ressource quantitative « %1 »", ClasseGestion.Libelle);
							break;
						}
					case eModeSaisie.Duplication:
						{
							Text = _oBag.Local.GetText(Asy.Id_Res, "_#4267", "Duplication : Ressource quantitative « %1 »", ClasseGestion.Libelle);
							break;
						}

					case eModeSaisie.Consultation:
						{
							Text = _oBag.Local.GetText(Asy.Id_Res, "_#4268", "Consultation : Ressource quantitative « %1 »", ClasseGestion.Libelle);
							break;
						}
				}
			}
		}

		/// <summary>
		/// Keeps the tracked family id in step with the combo, so reloads and change detection use
		/// the user's latest choice.
		/// </summary>
		private void cbo_Famille_SelectedIndexChanged(object sender, EventArgs e)
		{
			_idCurrentFamille = (int)cbo_Famille.SelectedKey;
		}
	}
}
