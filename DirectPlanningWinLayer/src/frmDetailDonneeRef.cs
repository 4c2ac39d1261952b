/*
 * Edits one reference-data record (code, label and color) that belongs to a reference-data
 * configuration picked by number. Formulaire_Configurer loads that configuration first, lays out
 * and localizes the form, then starts a new record, duplicates one or loads an existing one
 * through ClasseGestion, depending on the entry mode. Field values are copied between the text
 * boxes and ClasseGestion.Enregistrement in both directions. The change checks compare text while
 * ignoring case, kana type and width. The color box's two right buttons either open a picker or
 * apply a suggested color kept in _CouleurFlash.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Controls;
using CalreVo.Kernel;
namespace DirectPlanning.WinLayer;

public partial class frmDetailDonneeRef : frmAdvDetailRoot
{
	private claPaletteDP _oPalette = new claPaletteDP();

	/// <summary>
	/// White means no suggested color is held yet. The second color button then fetches one from
	/// ClasseGestion. Loading a record sets it from Get_Couleur_Suivante, and duplicating sets it
	/// from the palette's GetCouleurEloignee.
	/// </summary>
	private Color _CouleurFlash = Color.White;

	private ToolTip _ToolTip = new ToolTip();

	private bool _FormulaireModifie;

	private claAppDonnee _AppDonnee;

	/// <summary>
	/// Opened read-only. Its NUM_DONNEE_REF scopes every add, duplicate, load and save, and its
	/// LABEL_DONNEE_REF builds the window title and the field labels.
	/// </summary>
	private claAppGestionConfigDonneeReference _oclaConfigDonnneRef;

	/// <summary>
	/// Set to true by DonneeRef_Row_Modifie when an existing record differs from the fields, and
	/// not reset anywhere in this class.
	/// </summary>
	private bool _blnActualiseAffichage;

	public claAppGestionDonneeReference ClasseGestion => (claAppGestionDonneeReference)_oClassGestion;

	public bool ActualiseAffichage => _blnActualiseAffichage;

	public frmDetailDonneeRef()
	{
		InitializeComponent();
	}

	public frmDetailDonneeRef(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent, claPalette p_oPalette)
		: base(p_oBag, p_oPlanning, p_frmListeParent)
	{
		// A null palette gets a fresh default. Any other palette must be a claPaletteDP, or the
		// cast throws InvalidCastException.
		if (p_oPalette == null)
		{
			_oPalette = new claPaletteDP();
		}
		else
		{
			_oPalette = (claPaletteDP)p_oPalette;
		}
		_strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#3623", "Donnée de référence");
		_strNomChampCode = "COD_DONNEE_REF";
		InitializeComponent();
		_oClassGestion = new claAppGestionDonneeReference(_oBag, _oPlanning);
		_oclaConfigDonnneRef = new claAppGestionConfigDonneeReference(_oBag, _oPlanning);
		_oclaConfigDonnneRef.Lecture_Seule = true;
	}

	protected override void Formulaire_Localiser()
	{
		base.Formulaire_Localiser();
		txt_Couleur.LabelText = _oLocal.GetText(Asy.Id_Res, "_#0677", "Couleur");
		// Re-applies the same limits the designer sets: 50 for the code and 200 for the label.
		txt_Cod.MaxLength = 50;
		txt_Lib.MaxLength = 200;
		_ToolTip.SetToolTip(txt_Couleur, _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleur disponible"));
		txt_Couleur.ToolTipTexte = _oBag.Local.GetText(Asy.Id_Res, "_#1561", "Gestion des couleurs : Sélection par picker ou première couleurdisponible");
	}

	/// <summary>
	/// Returns false without laying out the form when the configuration number cannot be loaded.
	/// </summary>
	public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_NumElement, string p_CodeElement)
	{
		base.Formulaire_Configurer(p_Mode, p_CodeElement);
		// Unloads the previous configuration before loading the new number.
		_oclaConfigDonnneRef.Decharger();
		if (!_oclaConfigDonnneRef.Charger(p_NumElement))
		{
			return false;
		}
		Formulaire_Agencer();
		Formulaire_Localiser();
		// Right-aligns the buttons with a 12 px margin and 7 px gaps. For example, with a panel
		// 527 wide and buttons 100 wide, Cancel sits at 415, OK at 308 and Next at 201.
		btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
		btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
		btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;
		if (p_Mode == eModeSaisie.Ajout)
		{
			Formulaire_Saisie_Initialiser();
		}
		else if (p_Mode == eModeSaisie.Duplication)
		{
			Formulaire_Saisie_Dupliquer(p_CodeElement);
		}
		else
		{
			Formulaire_Saisie_Charger(p_CodeElement);
		}
		// Once the record is set up, the title becomes the configuration's label.
		_strTitreFenetre = _oclaConfigDonnneRef.Enregistrement.LABEL_DONNEE_REF;
		_FormulaireCharge = true;
		if (txt_Cod.CanFocus)
		{
			ActiveControl = txt_Cod;
		}
		return true;
	}

	protected override void Formulaire_Agencer()
	{
		Text = _oclaConfigDonnneRef.Enregistrement.LABEL_DONNEE_REF;
		txt_Cod.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2292", "Code") + " " + _oclaConfigDonnneRef.Enregistrement.LABEL_DONNEE_REF;
		txt_Lib.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3040", "Libellé") + " " + _oclaConfigDonnneRef.Enregistrement.LABEL_DONNEE_REF;
		// The code can only be edited when adding or duplicating a record.
		txt_Cod.ReadOnly = _ModeSaisie != eModeSaisie.Ajout && _ModeSaisie != eModeSaisie.Duplication;
		// Only delete mode locks the label and disables both color buttons. The other modes do not
		// unlock them here.
		if (_ModeSaisie == eModeSaisie.eSaisie_Supprimer)
		{
			txt_Lib.ReadOnly = true;
			txt_Couleur.RbtnEnabled = false;
			txt_Couleur.Rbtn2Enabled = false;
		}
	}

	protected override void Formulaire_Saisie_Initialiser()
	{
		// Clears any pending record before adding a blank one. If the add fails, the form closes
		// and returns before any handlers are attached.
		_oClassGestion.Annuler();
		_oClassGestion.Decharger();
		if (ClasseGestion.Ajouter((int)_oclaConfigDonnneRef.Enregistrement.NUM_DONNEE_REF, ""))
		{
			_rowDetail = _oClassGestion.Enregistrement;
		}
		else
		{
			Close();
			return;
		}
		f_Addhandlers();
		txt_Couleur.BoxRoBackColor = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
		txt_Cod.BoxText = "";
		txt_Lib.BoxText = "";
		Formulaire_Agencer();
		_CouleurFlash = Color.White;
		_SaisieEnregistree = false;
		txt_Cod.Focus();
	}

	protected bool Formulaire_Saisie_Dupliquer(string p_CodeDonneeRef)
	{
		// If Dupliquer fails, the method returns false and leaves the fields as they were.
		if (ClasseGestion.Dupliquer((int)_oclaConfigDonnneRef.Enregistrement.NUM_DONNEE_REF, p_CodeDonneeRef))
		{
			Formulaire_Agencer();
			txt_Couleur.BoxRoBackColor = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
			txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_DONNEE_REF;
			txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_DONNEE_REF;
			txt_Cod.ReadOnly = false;
			_CouleurFlash = _oPalette.GetCouleurEloignee().Color;
			txt_Lib.Focus();
		}
		else
		{
			return false;
		}
		return true;
	}

	protected void Formulaire_Saisie_Charger(string p_CodeDonneeRef)
	{
		// If Charger fails, the method returns early and the fields keep whatever they held
		// before.
		if (!ClasseGestion.Charger((int)_oclaConfigDonnneRef.Enregistrement.NUM_DONNEE_REF, p_CodeDonneeRef))
		{
			return;
		}
		f_Addhandlers();
		if (ClasseGestion.Enregistrement != null)
		{
			Formulaire_Agencer();
			txt_Couleur.BoxRoBackColor = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
			txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_DONNEE_REF;
			txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_DONNEE_REF;
			txt_Cod.ReadOnly = true;
			_CouleurFlash = ClasseGestion.Get_Couleur_Suivante();
			txt_Lib.Focus();
		}
	}

	protected override void f_Positionne_Donnees_Formulaire()
	{
		txt_Couleur.BoxRoBackColor = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
		txt_Cod.BoxText = ClasseGestion.Enregistrement.COD_DONNEE_REF;
		txt_Lib.BoxText = ClasseGestion.Enregistrement.LIB_DONNEE_REF;
	}

	protected override void f_Positionne_Donnees_Enregistrement()
	{
		txt_Cod.Validate();
		txt_Lib.Validate();
		// The code is copied back only when adding or duplicating, because it is read-only for
		// existing records.
		if (_ModeSaisie == eModeSaisie.Ajout | _ModeSaisie == eModeSaisie.Duplication)
		{
			ClasseGestion.Enregistrement.COD_DONNEE_REF = txt_Cod.BoxText;
		}
		ClasseGestion.Enregistrement.COULEUR = txt_Couleur.BoxRoBackColor.ToArgb();
		ClasseGestion.Enregistrement.LIB_DONNEE_REF = txt_Lib.BoxText;
	}

	/// <summary>
	/// Text is compared ignoring case, kana type and width, so "abc" against "ABC" does not count
	/// as a change.
	/// </summary>
	protected override bool f_Controle_Modification()
	{
		txt_Cod.Validate();
		txt_Lib.Validate();
		if (CultureInfo.CurrentCulture.CompareInfo.Compare(ClasseGestion.Enregistrement.COD_DONNEE_REF ?? "", txt_Cod.BoxText ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
		{
			return true;
		}
		if (CultureInfo.CurrentCulture.CompareInfo.Compare(ClasseGestion.Enregistrement.LIB_DONNEE_REF ?? "", txt_Lib.BoxText ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
		{
			return true;
		}
		if (_ModeSaisie == eModeSaisie.Ajout | _ModeSaisie == eModeSaisie.Duplication)
		{
			// This is reached only after code and label match. When adding or duplicating, a color
			// difference counts as a change only if both code and label are blank.
			if (txt_Cod.BoxText.Trim().Length == 0 && txt_Lib.BoxText.Trim().Length == 0 && ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
			{
				return true;
			}
		}
		else if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Valider reports the failing field through p_NumChamp: 1 focuses the code and 2 focuses the
	/// label. Message events are off during validation and are switched back on in both outcomes.
	/// The error text comes from Dernier_Message.
	/// </summary>
	protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
	{
		int p_NumChamp = -1;
		// Copies code, color, label and the configuration number into the record before
		// validating, whatever the mode.
		DonneeRef_Modifier_Row();
		ClasseGestion.Active_Evenement_Message = false;
		if (!ClasseGestion.Valider(ref p_NumChamp))
		{
			switch (p_NumChamp)
			{
			case 1:
				txt_Cod.Focus();
				break;
			case 2:
				txt_Lib.Focus();
				break;
			}
			ClasseGestion.Active_Evenement_Message = true;
			p_strMessage = _oClassGestion.Dernier_Message;
			return false;
		}
		ClasseGestion.Active_Evenement_Message = true;
		return true;
	}

	private void DonneeRef_Ajouter_Row()
	{
		ClasseGestion.Ajouter((int)_oclaConfigDonnneRef.Enregistrement.NUM_DONNEE_REF, txt_Cod.BoxText);
	}

	private void DonneeRef_Modifier_Row()
	{
		txt_Cod.Validate();
		txt_Lib.Validate();
		ClasseGestion.Enregistrement.COD_DONNEE_REF = txt_Cod.BoxText;
		ClasseGestion.Enregistrement.COULEUR = txt_Couleur.BoxRoBackColor.ToArgb();
		ClasseGestion.Enregistrement.LIB_DONNEE_REF = txt_Lib.BoxText;
		ClasseGestion.Enregistrement.NUM_DONNEE_REF = _oclaConfigDonnneRef.Enregistrement.NUM_DONNEE_REF;
	}

	private bool DonneeRef_Row_Modifie()
	{
		txt_Cod.Validate();
		txt_Lib.Validate();
		// In Ajout, only a non-blank code or label counts and color is ignored. Every other mode,
		// Duplication included, compares color, code and label and raises the refresh flag when
		// any of them differs.
		if (_ModeSaisie == eModeSaisie.Ajout)
		{
			if (txt_Cod.BoxText.Trim().Length > 0)
			{
				return true;
			}
			if (txt_Lib.BoxText.Trim().Length > 0)
			{
				return true;
			}
		}
		else
		{
			if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
			{
				_blnActualiseAffichage = true;
				return true;
			}
			if (CultureInfo.CurrentCulture.CompareInfo.Compare(ClasseGestion.Enregistrement.COD_DONNEE_REF ?? "", txt_Cod.BoxText ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
			{
				_blnActualiseAffichage = true;
				return true;
			}
			if (CultureInfo.CurrentCulture.CompareInfo.Compare(ClasseGestion.Enregistrement.LIB_DONNEE_REF ?? "", txt_Lib.BoxText ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
			{
				_blnActualiseAffichage = true;
				return true;
			}
		}
		return false;
	}

	private void Action_Ouvrir_ColorPicker()
	{
		// The picker opens as a modal dialog centered on this form and starts from the current
		// color. Its choice is applied only if it returns OK.
		frmColorPicker frmPicker = new frmColorPicker();
		frmPicker.StartPosition = FormStartPosition.CenterParent;
		frmPicker.ShowInTaskbar = false;
		frmPicker.Formulaire_Configurer(_oPalette, txt_Couleur.BoxRoBackColor);
		if (frmPicker.ShowDialog(this) == DialogResult.OK)
		{
			txt_Couleur.BoxRoBackColor = frmPicker.CouleurChoisie;
		}
	}

	private void txt_Couleur_RightButtonClick(object sender, EventArgs e)
	{
		Action_Ouvrir_ColorPicker();
	}

	/// <summary>
	/// On the first click, while _CouleurFlash is White, this takes the next color from
	/// ClasseGestion and remembers it. Later clicks restore that remembered color if the box has
	/// changed since. For example, after a record is loaded, _CouleurFlash already holds
	/// Get_Couleur_Suivante, so the first click applies it directly.
	/// </summary>
	private void txt_Couleur_RightButton2Click()
	{
		if (_CouleurFlash.ToArgb() == Color.White.ToArgb())
		{
			txt_Couleur.BoxRoBackColor = ClasseGestion.Get_Couleur_Suivante();
			_CouleurFlash = txt_Couleur.BoxRoBackColor;
		}
		else if (txt_Couleur.BoxRoBackColor != _CouleurFlash)
		{
			txt_Couleur.BoxRoBackColor = _CouleurFlash;
		}
	}

	private void txt_Couleur_RightButton2Click(object sender, EventArgs e)
	{
		txt_Couleur_RightButton2Click();
	}
}
