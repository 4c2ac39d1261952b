/*
 * Shows one plugin's details in a read-only detail form and lets the user switch the plugin on or
 * off, open the plugin's own configuration window, and save. Formulaire_Configurer looks the
 * plugin up by GUID in the planning's plugin collection, then loads its fields into the controls
 * and sets which buttons are enabled. Ticking the check box reloads or clears the plugin instance
 * straight away; the configuration button edits a working copy of the config string. On save, that
 * copy is pushed back to the plugin and re-initialised if it changed, and the plugin is then
 * validated and stored.
 */
using System;
using Interfaces;
using System.Windows.Forms;
using System.Globalization;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
	public partial class frmDetailPlugin : frmDetailRoot
	{
		private bool _FormulaireModifie;
		private claAppGestionPluginCollection _AppPluginCollection;
		private claAppGestionPlugin _AppPlugin;
		/// <summary>
		/// Cached cast of _AppPlugin.Instance; it must be re-read whenever the instance is reloaded
		/// or cleared, as Formulaire_Configurer and f_Action_Activer do.
		/// </summary>
		private IDirectPlanningPlugin _Instance;
		/// <summary>
		/// Working copy of the plugin configuration string: loaded from _AppPlugin.Config, replaced
		/// by the configuration window, and compared with _AppPlugin.Config on save.
		/// </summary>
		private string _Config_Actuelle; public frmDetailPlugin() : base()
		{
			InitializeComponent();
		}

		public frmDetailPlugin(claBag p_oBag, ClaAppPlanning p_oPlanning, frmListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
		{
			InitializeComponent();
			// Only this constructor sets the collection that Formulaire_Configurer searches; after
			// the parameterless one it stays null.
			_AppPluginCollection = _oPlanning.Collection_Plugins;
		}
		private System.Windows.Forms.ToolTip _ToolTip = new System.Windows.Forms.ToolTip();
		private void frmDetailPlugin_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancels the plugin's pending changes only when the form is closed through the
			// escape/cancel path tracked by the base form.
			if (_Btn_Escape_clic)
			{
				_AppPlugin.Annuler();
			}
		}
		protected override void Formulaire_Localiser()
		{
			base.Formulaire_Localiser();
			// Each caption comes from the localisation resources by code, with the French text as
			// fallback.
			Text = _oBag.Local.GetText(Asy.Id_Res, "_#3665", "Détail d'un Plugin");
			ln_Infos.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3666", "Informations sur le plugin");
			txt_Lib_Plugin.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3667", "Libellé du plugin");
			txt_Description.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2037", "Description");
			txt_Type_Plugin.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3668", "Type de plugin");
			txt_Declencheur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3669", "Déclenché par");
			txt_Nom_Fichier.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3670", "Nom du fichier");
			txt_Version.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2082", "Version");
			txt_Statut.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1677", "Statut");
			txt_Message.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3948", "Message statut");
			ln_Config.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3672", "Mise en oeuvre");
			chk_Actif.LabelText = _oLocal.GetText(Asy.Id_Res, "_#3673", "Plugin activé");
			btn_Configurer.Text = _oLocal.GetText(Asy.Id_Res, "_#3674", "Configuration du plugin");
			lin_Execution.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3734", "Dernière exécution");
			dte_Derniere_Execution.LabelText = _oLocal.GetText(Asy.Id_Res, "_#3735", "Date de la dernière exécution");
			txt_Statut_Derniere_Exec.LabelText = _oLocal.GetText(Asy.Id_Res, "_#3736", "Statut de la dernière exécution");
			txt_Message_Derniere_Exec.LabelText = _oLocal.GetText(Asy.Id_Res, "_#3737", "Message de la dernière exécution");
		}

		public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_NumElement, string p_GUID)
		{
			base.Formulaire_Configurer(p_Mode);
			// Right-aligns the three bottom buttons. For example, with a 593-wide panel and
			// 120-wide buttons, Annuler goes to 461, OK to 334 and Suivant to 207.
			btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
			btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
			btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;
			// p_GUID must not be null. An unknown GUID returns false before any control is filled.
			if ((_AppPlugin = _AppPluginCollection.FindByGUID(p_GUID.ToString())) == null)
				return false;
			_Instance = (IDirectPlanningPlugin)_AppPlugin.Instance;
			Formulaire_Localiser();
			Formulaire_Saisie_Charger(p_GUID);
			Formulaire_Agencer();
			// Set only after loading, so the CheckedChanged fired while chk_Actif is filled does
			// not trigger an activation.
			_FormulaireCharge = true;
			ActiveControl = chk_Actif;
			return true;
		}

		private void Formulaire_Raffraichir()
		{
			// Reloading the fields also resets _Config_Actuelle from _AppPlugin.Config, so callers
			// must write any new config into _AppPlugin first.
			_AppPlugin.Raffraichir_Statut_Activation();
			Formulaire_Saisie_Charger(_AppPlugin.GUID);
			Formulaire_Agencer();
		}

		protected override void Formulaire_Agencer()
		{
			// The configuration button needs an editable mode, a loaded instance and a ticked
			// Actif box.
			if ((_ModeSaisie == eModeSaisie.Consultation) || _AppPlugin.Instance == null)
			{
				btn_Configurer.Enabled = false;
			}
			else
			{
				btn_Configurer.Enabled = chk_Actif.Checked;
			}
		}

		protected void Formulaire_Saisie_Charger(string p_GUID)
		{
			Enum objEnum = null;
			eTypePlugin iPluginType = eTypePlugin.UNKNOWN;
			eDeclencheurPlugin iPluginDeclencheur = eDeclencheurPlugin.UNKNOWN;
			eStatutActivationPlugin iActivationStatus = eStatutActivationPlugin.UNKNOWN;
			chk_Actif.Checked = _AppPlugin.Actif;
			_Config_Actuelle = _AppPlugin.Config;
			txt_GUID.BoxText = _AppPlugin.GUID;
			txt_Lib_Plugin.BoxText = _AppPlugin.Libelle;
			txt_Nom_Fichier.BoxText = _AppPlugin.Nom_Fichier;
			txt_Version.BoxText = _AppPlugin.Version;
			txt_Description.BoxText = _AppPlugin.Description;
			txt_Message.BoxText = _AppPlugin.Message_Erreur_Activation;
			// Values outside the enum leave the box blank instead of showing a raw number.
			if (Enum.IsDefined(typeof(eTypePlugin), _AppPlugin.Type))
			{
				objEnum = (Enum)Enum.ToObject(iPluginType.GetType(), _AppPlugin.Type);
				// The source localisation is parsed as an int, so a non-numeric value throws here.
				txt_Type_Plugin.BoxText = _oBag.Local.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(objEnum, DirectPlanning.WinLayer.My.Resources.Resources.ID_RES)), claEnumAcces.GetCodeLocalisation(objEnum), claEnumAcces.GetDescription(objEnum));
			}
			else
			{
				txt_Type_Plugin.BoxText = string.Empty;
			}
			if (Enum.IsDefined(typeof(eDeclencheurPlugin), _AppPlugin.Declencheur))
			{
				objEnum = (Enum)Enum.ToObject(iPluginDeclencheur.GetType(), _AppPlugin.Declencheur);
				txt_Declencheur.BoxText = _oBag.Local.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(objEnum, DirectPlanning.WinLayer.My.Resources.Resources.ID_RES)), claEnumAcces.GetCodeLocalisation(objEnum), claEnumAcces.GetDescription(objEnum));
			}
			else
			{
				txt_Declencheur.BoxText = string.Empty;
			}
			if (Enum.IsDefined(typeof(eStatutActivationPlugin), _AppPlugin.StatutActivation))
			{
				objEnum = (Enum)Enum.ToObject(iActivationStatus.GetType(), _AppPlugin.StatutActivation);
				txt_Statut.BoxText = _oBag.Local.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(objEnum, DirectPlanning.WinLayer.My.Resources.Resources.ID_RES)), claEnumAcces.GetCodeLocalisation(objEnum), claEnumAcces.GetDescription(objEnum));
			}
			else
			{
				txt_Statut.BoxText = string.Empty;
			}
			dte_Derniere_Execution.BoxDate = _AppPlugin.Date_Derniere_Execution;
			txt_Statut_Derniere_Exec.BoxText = _AppPlugin.Texte_Resultat_Derniere_Execution;
			txt_Message_Derniere_Exec.BoxText = _AppPlugin.Message_Derniere_Execution;
			// A result of 0 hides the icon, 1 shows the valid icon and 2 the cancel icon. Any
			// other value leaves the button as it already was.
			if (_AppPlugin.Resultat_Derniere_Execution == 0)
			{
				txt_Statut_Derniere_Exec.RbtnVisible = false;
			}
			else if (_AppPlugin.Resultat_Derniere_Execution == 1)
			{
				txt_Statut_Derniere_Exec.RbtnVisible = true;
				txt_Statut_Derniere_Exec.RbtnImage = DirectPlanning.WinLayer.My.Resources.Images.action_valider16;
			}
			else if (_AppPlugin.Resultat_Derniere_Execution == 2)
			{
				txt_Statut_Derniere_Exec.RbtnVisible = true;
				txt_Statut_Derniere_Exec.RbtnImage = DirectPlanning.WinLayer.My.Resources.Images.action_annuler16;
			}
		}

		private bool Formulaire_Saisie_Valider(ref string p_strMessage)
		{
			int l_NumError = -1;
			bool blnResultat = false;
			// Message events are turned off so that a failed validation reports only through
			// p_strMessage.
			_AppPlugin.Active_Evenement_Message = false;
			blnResultat = _AppPlugin.Valider(ref l_NumError);
			_AppPlugin.Active_Evenement_Message = true;
			if (blnResultat == false)
			{
				p_strMessage = _AppPlugin.Dernier_Message;
				return false;
			}
			return true;
		}

		protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
		{
			string strMessage = string.Empty;
			string l_strMessageBox;
			string l_strMessageTitre;
			IDirectPlanningPlugin iPlugInstance = null;
			// Met à jour l'état
			_AppPlugin.Actif = chk_Actif.Checked;
			// ctrl la saisie
			if (Formulaire_Saisie_Valider(ref strMessage) == false)
			{
				// The validation text from Formulaire_Saisie_Valider is shown under a fixed
				// heading, and the save stops.
				l_strMessageBox = _oBag.Local.GetText(Asy.Id_Res, "_#1563", "Echec de la validation des informations saisies :") + System.Environment.NewLine + strMessage;
				l_strMessageTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1564", "Contrôle des informations");
				MessageBox.Show(this, l_strMessageBox, l_strMessageTitre, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			// The comparison ignores case, kana type and width, so "ABC" and "abc" count as equal
			// and no re-initialisation happens.
			if (0 != System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(_AppPlugin.Config ?? "", _Config_Actuelle ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth))
			{
				_AppPlugin.Config = _Config_Actuelle;
				if (_AppPlugin.Instance != null)
				{
					try
					{
						iPlugInstance = (IDirectPlanningPlugin)_AppPlugin.Instance;
						iPlugInstance.Initialiser(_Config_Actuelle);
					}
					catch (System.Exception ex)
					{
						// If the first Initialiser call throws, iPlugInstance stays null. The
						// activation error fields then record that failure.
						iPlugInstance = null;
						_AppPlugin.EnErreurInitialisation = true;
						_AppPlugin.Message_Erreur_Activation = ex.Message;
					}
				}
				if (iPlugInstance != null)
				{
					// A successful first call clears any earlier activation error before the
					// second call.
					_AppPlugin.EnErreurInitialisation = false;
					_AppPlugin.Message_Erreur_Activation = string.Empty;
					try
					{
						iPlugInstance.Initialiser(_AppPlugin.Config);
					}
					catch (System.Exception ex)
					{
						_AppPlugin.EnErreurInitialisation = true;
						_AppPlugin.Message_Erreur_Activation = ex.Message;
					}
				}
			}
			// Runs on every successful save, whether or not the config changed, so the stored
			// status matches the current error fields.
			_AppPlugin.Raffraichir_Statut_Activation();
			_AppPlugin.Enregistrer();
			_SaisieEnregistree = true;
			return true;
		}

		private void Action_Configurer()
		{
			// Runs in three stages: create, Configurer and Afficher. Each failure names its stage
			// in the message, and the form is released with Supprimer after the Configurer and
			// Afficher stages.
			IDirectPlanningPluginForm oForm = null;
			string l_strMessage = _oLocal.GetText(Asy.Id_Res, "_#3675", "L'ouverture de la fenêtre de configuration a échoué.");
			if (_Instance == null)
				return;
			// A local variable is needed because `this` cannot be passed by ref.
			System.Windows.Forms.Form parentForm = this;
			try
			{
				oForm = _Instance.Creer_Formulaire_ConfigForm(ref parentForm);
			}
			catch (Exception ex)
			{
				l_strMessage = l_strMessage + " (Creer_Formulaire_ConfigForm) : " + ex.Message;
				MessageBox.Show(this, l_strMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				// No form exists yet, so there is nothing to release.
				return;
			}
			try
			{
				oForm.Configurer(_Config_Actuelle);
			}
			catch (Exception ex)
			{
				l_strMessage = l_strMessage + " (Configurer) : " + ex.Message;
				MessageBox.Show(this, l_strMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				try
				{
					// Errors from releasing the form are ignored so that the first error stays the
					// one reported.
					oForm.Supprimer();
				}
				catch
				{
				}
				return;
			}
			try
			{
				if (oForm.Afficher() == System.Windows.Forms.DialogResult.OK)
				{
					// Unlike the save check, this comparison is case-sensitive, so a change only
					// in case still reloads the instance.
					if (0 != System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(_Config_Actuelle ?? "", oForm.Configuration ?? ""))
					{
						_Config_Actuelle = oForm.Configuration;
						// Written into _AppPlugin before Formulaire_Raffraichir, which reloads
						// _Config_Actuelle from it.
						_AppPlugin.Config = _Config_Actuelle;
						_oPlanning.Plugins.Recharger_Instance_Plugin(_AppPlugin);
					}
					_Config_Actuelle = oForm.Configuration;
				}
				Formulaire_Raffraichir();
			}
			catch (Exception ex)
			{
				l_strMessage = l_strMessage + " (Afficher) : " + ex.Message;
				MessageBox.Show(this, l_strMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			try
			{
				oForm.Supprimer();
			}
			catch
			{
			}

		}

		private void f_Ouvrir_Repertoire_Plugins()
		{
			// The folder is resolved next to the executable; the message is not localised.
			string strFolder = Application.StartupPath + "\\" + "Plugins";
			if (System.IO.Directory.Exists(strFolder) == false)
			{
				MessageBox.Show(this, "Le répertoire n'existe pas", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			System.Diagnostics.Process.Start("explorer.exe", strFolder);
		}

		private void f_Action_Activer(bool p_blnActif)
		{
			// Activation takes effect right away, before any save. Deactivating drops the instance
			// instead of reloading it.
			_AppPlugin.Actif = p_blnActif;
			if (p_blnActif == true)
			{
				this.Cursor = Cursors.WaitCursor;
				// Lets the wait cursor paint before the reload, which may block.
				Application.DoEvents();
				_oPlanning.Plugins.Recharger_Instance_Plugin(_AppPlugin);
				this.Cursor = Cursors.Default;
			}
			else
			{
				_AppPlugin.Clear_Instance();
			}
			// Refreshed so Action_Configurer works with the reloaded or cleared instance.
			_Instance = (IDirectPlanningPlugin)_AppPlugin.Instance;
			Formulaire_Raffraichir();
		}

		private void btn_Configurer_Click(object sender, EventArgs e)
		{
			Action_Configurer();
		}

		// Gestion des évènements générés par les contrôles standards
		private void txt_Nom_Fichier_LeftButtonClick(object sender, EventArgs e)
		{
			f_Ouvrir_Repertoire_Plugins();
		}

		private void chk_Actif_Click(object sender, EventArgs e)
		{
			// Ignores the CheckedChanged raised while the form is still loading.
			if (_FormulaireCharge)
			{
				f_Action_Activer(chk_Actif.Checked);
			}
		}
	}
}
