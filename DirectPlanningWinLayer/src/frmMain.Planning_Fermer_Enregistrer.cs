/*
 * Opens, reloads, saves and closes a planning from the main window, keeping the UI, the background
 * processing and the lock session in step with the planning object. Each flow freezes the
 * application and starts the progress window only when that is not already done, and afterwards
 * undoes only what it set. Planning_Fermer closes floating windows and records window preferences.
 * It then asks to save or signal according to the mode, and logs the outcome in the lock session
 * memo. After the user confirms, it unhooks every handler and disposes the planning before
 * resetting the ribbon and window. Planning_Actualiser stops the background processing before
 * rereading the planning and starts a new one afterwards.
 */
namespace DirectPlanning.WinLayer
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class frmMain : RibbonForm, VelneTro.IMainWindow
	{
		/// <summary>
		/// Supplies the planning's compiler on request. If construction throws, the exception text
		/// is written to a report in the user application-data folder and a warning is shown.
		/// </summary>
		private void f_getCompilateur(DirectPlanning.AppLayer.ClaAppPlanning sender, EventArgs e)
		{
			try
			{
				sender.Compilateur = new claDPCompilateur(_oPlanning.MethodesCalculPlanning, _oBag);
			}
			catch (Exception exp)
			{
				// The report name carries a timestamp in the form dd-MM-yyyy-HH-mm-ss, so each
				// failure gets its own file.
				string nomfichier = "Erreur_compilation_" + DateTime.Now.ToString("dd'-'MM'-'yyyy'-'HH'-'mm'-'ss") + ".txt";
				var txtrapport = System.IO.File.CreateText(System.IO.Path.Combine(CalreVo.Kernel.ClaIniFile.Get_UserAppData_Path(), nomfichier));

				// Sauvegarde les erreurs de compilation
				System.Text.StringBuilder builder = new System.Text.StringBuilder();
				builder.Append(exp.ToString());
				builder.Append(Environment.NewLine);

				txtrapport.Write(builder.ToString());
				txtrapport.Flush();
				txtrapport.Close();

				// Records whether the progress window was showing, so it is stopped for the
				// message box and restarted only in that case.
				bool x = false;
				if (_oBag.Progression.Visible)
				{
					_oBag.Progression.Stop();
					x = true;
				}

				MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#3975", "Une erreur s'est produite lors de la compilation des fonctions programmables%/Veuillez contacter le support technique%/Un fichier de rapport à été généré (%1).", nomfichier), _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				if (x)
					_oBag.Progression.Start();
			}
		}

		/// <summary>
		/// Checks a planning before opening it. False is returned only for a converted file whose
		/// type the licence refuses or whose type assistant is cancelled.
		/// </summary>
		private bool Planning_Controle_Ouverture()
		{
			string s = "";
			eTypePlanning t = _oPlanning.Controle_Type_Courant(ref s);
			// A converted file must pass the licence type check and then the type assistant
			// dialog. Cancel aborts the opening.
			if (_oPlanning.FileInfo.Est_Fichier & _oPlanning.FileInfo.IsConverted)
			{
				if (!_oBag.Licence.Autoriser_TypePlanning(t))
				{
					// The application is unfrozen and the progress window stopped before the
					// message box, so the message is not hidden behind them.
					Formulaire_Geler_Application(false, true);
					if (claGlobalInfo.ModeTrace)
						_oBag.Trace.StopChrono("frmMain  : Exit  Planning_Ouvrir");
					_oBag.Progression.Stop();
					MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2126", "Votre licence ne vous permet pas de charger ce planning."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}

				frmDialogAssistantTypePlanning d = new frmDialogAssistantTypePlanning(_oBag, _oPlanning);

				if (d.ShowDialog(this) == DialogResult.Cancel)
				{
					Formulaire_Geler_Application(false, true);
					if (claGlobalInfo.ModeTrace)
						_oBag.Trace.StopChrono("frmMain  : Exit  Planning_Ouvrir");
					_oBag.Progression.Stop();
					return false;
				}

				d.Dispose();
				d = null;
			}

			if (!_oPlanning.Planning_Demonstration && !_oBag.Licence.Autoriser_TypePlanning(t))
			{
				Formulaire_Geler_Application(false, true);
				if (claGlobalInfo.ModeTrace)
					_oBag.Trace.StopChrono("frmMain  : Exit  Planning_Ouvrir");
				_oBag.Progression.Stop();
				MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2126", "Votre licence ne vous permet pas de charger ce planning."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			return true;
		}

		/// <summary>
		/// Rereads the planning and reapplies the current display mode. It returns at once in
		/// Saisie mode. x records whether this call froze the application and n whether it closed
		/// the alert list, so only those are undone at the end.
		/// </summary>
		private void Planning_Actualiser(bool p_blnForcer = false)
		{
			bool x = false;
			DialogResult d;
			string m;
			bool s, n;
			s = false;
			m = string.Empty;
			n = false;
			if (_oPlanning.ModeSaisie == DirectPlanning.eModeSaisie.Saisie)
			{
				return;
			}
			if (!_Application_Gelee)
			{
				Formulaire_Geler_Application(true, true);
				x = true;
			}
			if (_blnAlerteVisible_State)
			{
				f_Liste_Alertes_Fermer();
				n = true;
			}
			int t = AffichageActif.Id_Mode_Affichage;
			// Access level 2 checks the task and link datasets and offers to signal the changes.
			// Levels 3 and 4 use HasChanges(false) and offer to save.
			if ((int)_oPlanning.Utilisateur_Courant.Niveau_Acces == 2)
			{
				if (CalreVo.Kernel.DatasetTools.HasChanges(_oPlanning.dsTache) || CalreVo.Kernel.DatasetTools.HasChanges(_oPlanning.dsLien))
				{
					m = _oBag.Local.GetText(Asy.Id_Res, "_#2127", "Voulez-vous signaler les modifications avant d'effectuer l'actualisation ?%/%/Toute modification non signalée sera perdue.");
					s = true;
				}
			}
			else if ((int)_oPlanning.Utilisateur_Courant.Niveau_Acces == 3)
			{
				if (_oPlanning.HasChanges(false))
				{
					{
						m = _oBag.Local.GetText(Asy.Id_Res, "_#2128", "Voulez-vous enregistrer les modifications avant d'effectuer l'actualisation ?%/%/Toute modification non enregistrée sera perdue.");
						s = true;
					}
				}
			}
			else if ((int)_oPlanning.Utilisateur_Courant.Niveau_Acces == 4)
			{
				// 31/07/2018 VSQ109260
				if (_oPlanning.HasChanges(false))
				{
					{
						m = _oBag.Local.GetText(Asy.Id_Res, "_#2128", "Voulez-vous enregistrer les modifications avant d'effectuer l'actualisation ?%/%/Toute modification non enregistrée sera perdue.");
						s = true;
					}
				}
			}
			// With pending changes and no forcing, Cancel aborts, Yes signals (level 2) or saves
			// first, and No reloads and drops the changes.
			if (s & !p_blnForcer)
			{
				{
					d = MessageBox.Show(this, m, "DirectPlanning 4", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (d == DialogResult.Cancel)
					{
						{
							if (x)
							{
								Formulaire_Geler_Application(false, true);
							}
							return;
						}
					}
					else if (d == DialogResult.Yes)
					{
						// 31/07/2018 VSQ109260
						if ((int)_oPlanning.Utilisateur_Courant.Niveau_Acces == 2)
						{
							Action_Signaler_Modification();
						}
						else
						{
							Planning_Enregistrer(false);
						}
					}
				}
			}
			else if (!p_blnForcer && _oPlanning.Lock?.Date_Sauvegarde == Convert.ToDateTime(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Date_Dernier_Enregistrement)))
			{
				// The lock's save date matches the registry's last-save date, so nothing has
				// changed since loading. The user is asked whether to reload anyway, with No as
				// the default. When Lock is null the comparison is false and this question is
				// skipped.
				m = _oBag.Local.GetText(Asy.Id_Res, "_#2129", "Le planning n'a pas besoin d'être actualisé, il n'a pas été modifié.%/%/Voulez-vous malgré tout recharger le planning (vos modifications encore en attente n'apparaitront pas) ?");
				d = MessageBox.Show(this, m, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (d == DialogResult.No)
				{
					{
						if (x)
						{
							Formulaire_Geler_Application(false, true);
						}
						return;
					}
				}
			}

			_oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#2130", "Actualisation du planning");
			_oBag.Progression.EtatText = _oLocal.GetText(Asy.Id_Res, "_#0914", "Etat");
			_oBag.Progression.AfficherBoutonAnnuler = false;

			_oBag.Progression.Start();

			_oBag.Progression.ModifierProgression1(0, _oLocal.GetText(Asy.Id_Res, "_#2121", "Lecture du fichier"));
			if (Evidence != null)
				Evidence.Recharge_Affichage();

			// Le traitement de fond, qui lit le planning, est arrêté pendant sa relecture.
			f_StopProcessusTraitement();
			// On a failed reread, the method unfreezes if it froze, stops the progress window and
			// returns without starting a new background processing.
			if (!_oPlanning.Actualiser())
			{
				if (x)
				{
					Formulaire_Geler_Application(false, true);
				}
				if (claGlobalInfo.ModeTrace)
					_oBag.Trace.StopChrono("frmMain  : Exit  Planning_Ouvrir");
				_oBag.Progression.Stop();
				return;
			}
			// A fresh claTraitement replaces the previous one after the reread.
			f_StartProcessusTraitement();

			if (_frmGantt != null)
			{
				// t was read before the reload, so the user's display mode survives the refresh
				// and is applied again below.
				_frmGantt.ActualisationPlanning(t);
				_dteDerniereActualisation = (DateTime?)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Planning, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.DerniereActualisation);
			}

			MDI_Raffraichir_Affichage(true);

			if (_frmListeAlertes != null)
			{
				_frmListeAlertes.Actualise_FormStatus();
				_frmListeAlertes.RechargerListe();
			}

			_oBag.Progression.ModifierProgression1(95, _oLocal.GetText(Asy.Id_Res, "_#2119", "Préparation de l'interface"));
			Configuration_Menu_Charger();

			_oBag.Progression.Stop();

			// The planning is now current, so the status tab state, the refresh highlights and the
			// stored notifications are cleared.
			rtb_Statut.Etat = eTabEtat.vsTabEtatAucun;
			rbtQuick_Rafraichir.HighLight = false;
			rbtMenu_Actualiser.HighLight = false;
			rtxt_Statut_Notification.TextBoxText = string.Empty;
			_strNotifications = string.Empty;

			if (_frmGantt != null && _frmGantt.FormStatus != null)
			{
				_frmGantt.FormStatus.Changer_Affichage(t);
			}

			if (_frmProcessus != null && _frmProcessus.Visible)
			{
				_frmProcessus.Hide();
			}
			if (x)
			{
				Formulaire_Geler_Application(false, true);
			}
			// The alert list is reopened only when this call closed it.
			if (n)
				// Updated 07/10/2016 [VSQ79572] - fenetre d'alerte ne s'affiche pas au rechargement
				f_Affiche_Liste_Alertes(true);

			var imageRes = DirectPlanning.WinLayer.My.Resources.Images.notification_dp2;
			nti_DirectPlanning.Icon = CreateIcon(ref imageRes);
			nti_DirectPlanning.Text = "DirectPlanning 4";
		}

		/// <summary>
		/// The previous instance is disposed with its handlers detached before a new one is
		/// created, so at most one exists. Processing starts only when the planning is not a file.
		/// </summary>
		private void f_StartProcessusTraitement()
		{
			if (_claTraitement != null)
			{
				f_RemoveHandlers_claTraitement();
				_claTraitement.Dispose();
				_claTraitement = null;
			}
			_claTraitement = new claTraitement(_oBag, _oPlanning);
			f_AddHandlers_claTraitement();
			if (!_oPlanning.FileInfo.Est_Fichier)
			{
				_claTraitement.StartProcessusTraitement();
			}
		}

		/// <summary>
		/// Hides the processing window with its content cleared, then stops the background work.
		/// The claTraitement instance is kept.
		/// </summary>
		private void f_StopProcessusTraitement()
		{
			if (_frmProcessus != null && _frmProcessus.Visible)
			{
				_frmProcessus.Contenu = string.Empty;
				_frmProcessus.Hide();
			}
			if (_claTraitement != null)
			{
				_claTraitement.StopProcessusTraitement();
			}
		}

		public void Planning_Fermer_VLS()
		{
			// Closes without forcing and without a Cancel choice, so the save question offers only
			// Yes or No.
			Planning_Fermer(false, false);
		}

		/// <summary>
		/// Returns true when the planning was closed or none was open, and false when the user
		/// cancelled or the application is frozen.
		/// </summary>
		public bool Planning_Fermer(bool p_Forcer = false, bool p_Cancel_Possible = true)
		{
			bool x = false;

			// si la fenetre est log ouverte on la ferme
			Action_Fermer_Gamme_Courante(true);

			// si le localiseur est ouvert on le ferme
			Action_Fermer_Localiseur(true);

			if (_oPlanning != null && _oPlanning.Utilisateur_Courant != null)
			{
				if (_frmListeAlertes != null && _frmListeAlertes.Visible)
				{
					_oPlanning.Utilisateur_Courant.SetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Ouverte, true);
					_oPlanning.Utilisateur_Courant.SetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Fenetre_Principale_Ouverte, _frmListeAlertes.Status_Fenetre_Principale);
					if (_frmListeAlertes.DockLeft)
					{
						// Anchoring is true when the two windows' edges touch. For example, an
						// alert list docked left with Right at 300 and the main window with Left
						// at 300 gives true.
						_oPlanning.Utilisateur_Courant.SetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Ancrage, Left == _frmListeAlertes.Right);
					}
					else
					{
						_oPlanning.Utilisateur_Courant.SetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Ancrage, Right == _frmListeAlertes.Left);
					}
				}
				else
				{
					_oPlanning.Utilisateur_Courant.SetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Ouverte, false);
				}
				_oPlanning.Utilisateur_Courant.SetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Id_Version_Application, Environment.MachineName);
			}

			_blnresize = false;
			if (_oPlanning == null)
			{
				return true;
			}

			// The status and pointer-mode buttons are reset before the reentrancy and frozen
			// checks, so they change even when those return early.
			_oPlanning.Statut = DirectPlanning.eStatutPlanning.Ferme;

			rbtAccueil_ModeSelection.Checked = true;
			rbtAccueil_ModeCreation_Tache.Checked = false;
			rbtAccueil_ModeCreation_Lien.Checked = false;

			// A nested call made during closing, for example through Planning_EnregistrerSous,
			// returns true at once.
			if (_Planning_En_Cours_Fermeture)
			{
				return true;
			}

			if (_Application_Gelee)
			{
				return false;
			}

			Cursor = Cursors.WaitCursor;
			// This flag stays set until the end of this method. While it is set, MdiChildActivate
			// and Localiser do nothing.
			_Planning_En_Cours_Fermeture = true;

			// Ferme les fenetres flottantes "recherche"
			f_Recherche_Tache_Fermer();

			// Ferme les fenetres flottantes "Liste de taches"
			f_Liste_Tache_Fermer();

			// Contrôle des modifications 
			if (!p_Forcer && _frmGantt != null)
			{
				DateTime d1, d2;
				d1 = default(DateTime);
				d2 = default(DateTime);
				// Without forcing, the left date of the visible Gantt range is stored as a user
				// preference.
				_frmGantt.GetCurrentViewDates(ref d1, ref d2);
				_oPlanning.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.DateVueGauche, d1);
			}
			System.Text.StringBuilder builder = null;
			DialogResult b;
			System.Drawing.Bitmap imageRes = null;
			string s;
			if (!p_Forcer & !Planning_Consultation & !Planning_Restreint)
			{
				// An editable planning that is new, converted or modified prompts to save. New and
				// converted plannings go through Save As, which may itself close the planning.
				// Others are saved in closing mode.
				if (_oPlanning.ModeSaisie == DirectPlanning.eModeSaisie.Saisie || _oPlanning.FileInfo.IsConverted || _oPlanning.HasChanges(false))
				{
					_frmGantt.FormBorderStyle = FormBorderStyle.None;

					s = _oLocal.GetText(Asy.Id_Res, "_#0572", "Voulez-vous enregistrer les modifications apportées au planning courant ?");

					if (p_Cancel_Possible)
					{
						b = MessageBox.Show(_frmGantt, s, "DirectPlanning 4", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					}
					else
					{
						b = MessageBox.Show(_frmGantt, s, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					}

					if (b == DialogResult.Yes)
					{
						if (_oPlanning.ModeSaisie == DirectPlanning.eModeSaisie.Saisie || _oPlanning.FileInfo.IsConverted)
						{
							x = Planning_EnregistrerSous();
						}
						else
						{
							x = Planning_Enregistrer(true);
						}
					}
					else if (b == DialogResult.Cancel)
					{
						x = false;
					}
					else
					{
						// Pose un media que l'utilisateur n'a pas enregistré
						if (_oPlanning.ModeSaisie != DirectPlanning.eModeSaisie.Saisie && !_oPlanning.FileInfo.IsConverted && !_oPlanning.FileInfo.Est_Fichier)
						{
							_oPlanning.Lock.Update_Memo_Session(_oBag.Local.GetText(Asy.Id_Res, "_#3517", "L'utilisateur < %1 > n'a pas enregistré les modifications en attente", _oPlanning.Utilisateur_Courant.Nom));
						}
						x = true;
					}
				}
				else
				{
					x = true;
				}
			}
			else if (!p_Forcer & Planning_Consultation & Planning_Restreint && !_oPlanning.FileInfo.Est_Fichier)
			{
				// Restricted consultation of a non-file planning offers to signal task and link
				// changes. Yes signals them, and x then takes Signaler_Modifications' result.
				if (CalreVo.Kernel.DatasetTools.HasChanges(_oPlanning.dsTache) || CalreVo.Kernel.DatasetTools.HasChanges(_oPlanning.dsLien))
				{
					s = _oLocal.GetText(Asy.Id_Res, "_#1116", "Voulez-vous signaler les modifications apportées au planning courant ?");

					if (p_Cancel_Possible)
					{
						b = MessageBox.Show(_frmGantt, s, "DirectPlanning 4", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					}
					else
					{
						b = MessageBox.Show(_frmGantt, s, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					}

					if (b == DialogResult.Yes)
					{
						x = _oPlanning.Signaler_Modifications();
					}
					else if (b == DialogResult.Cancel)
					{
						x = false;
					}
					else
					{
						_oPlanning.Lock.Update_Memo_Session(_oBag.Local.GetText(Asy.Id_Res, "_#3518", "L'utilisateur < %1 > n'a pas signalé les modifications en attente", _oPlanning.Utilisateur_Courant.Nom));
						x = true;
					}
				}
				else
				{
					x = true;
				}
			}
			else
			{
				// Forced closes and plain consultation close without asking.
				x = true;
			}

			// FinSauvegarde runs whether or not the user cancelled.
			_oPlanning.FinSauvegarde();

			// Un planning dont l'ouverture a échoué n'a pas de verrou.
			if (_oPlanning.ModeSaisie != DirectPlanning.eModeSaisie.Saisie && !_oPlanning.FileInfo.IsConverted && !_oPlanning.FileInfo.Est_Fichier)
			{
				_oPlanning.Lock?.Update_Memo_Session(_oBag.Local.GetText(Asy.Id_Res, "_#3519", "Fermeture normale du planning"));
			}

			// Ferme le processus de traitement
			f_StopProcessusTraitement();

			// Ferme la fenetre d'ordonnancement
			if (frmOrdonnancementV3.DefInstance != null)
			{
				frmOrdonnancementV3.UnloadDefInstance();
			}

			// Sauvegarde les maj de fichier
			builder = new System.Text.StringBuilder();
			// Runtime errors from programmable methods are grouped by method id under a dashed
			// header, with blank messages skipped. The report file is written only when some text
			// was collected.
			if (_oPlanning.Compilateur != null)
			{
				foreach (long item in _oPlanning.Compilateur.ErreurParMethode.Keys)
				{
					int id = (int)item;
					builder.Append("------------------------");
					builder.Append(Environment.NewLine);
					builder.Append("Methode  : " + id.ToString());
					builder.Append(Environment.NewLine);
					builder.Append("------------------------");
					builder.Append(Environment.NewLine);
					foreach (string item2 in _oPlanning.Compilateur.ErreurParMethode[item])
					{
						if (!String.IsNullOrWhiteSpace(item2))
						{
							builder.Append(item2);
							builder.Append(Environment.NewLine);
						}

					}
				}

				string strTrace = builder.ToString();
				if (String.IsNullOrWhiteSpace(strTrace) == false)
				{
					string nomfichier = "Erreur_executions_" + System.DateTime.Now.ToString("dd'-'MM'-'yyyy'-'HH'-'mm'-'ss") + ".txt";
					var txtrapport = System.IO.File.CreateText(System.IO.Path.Combine(CalreVo.Kernel.ClaIniFile.Get_UserAppData_Path(), nomfichier));
					txtrapport.Write(strTrace);
					txtrapport.Flush();
					txtrapport.Close();
				}
			}

			// Vide la liste des taches courante
			_ListeTaches_DernierImport.Clear();
			_ListeTaches_RechercheCourante.Clear();

			if (_oPlanning.Utilisateur_Courant != null)
			{
				Form x_ = this;
				_oPlanning.Utilisateur_Courant.SetPreferenceFenetrePrincipale(ref x_);
				// Preferences are saved with a true flag only when the close is going ahead and no
				// changes remain.
				_oPlanning.EnregistrerPreferencesUtilisateur(x && !_oPlanning.HasChanges(false));
			}

			// Teardown runs when closing was confirmed or when the planning demands a forced
			// close.
			if (x || _oPlanning.ForcerFermeture)
			{
				_blnresize = true;

				// Updated 27/09/2016 [VSQ79569] - fermeture de la fenetre d'alerte
				f_Liste_Alertes_Fermer();

				if (_frmGantt != null)
				{
					// Dynamically added ribbon buttons lose their click handlers and are disposed
					// before their lists are cleared.
					_frmGantt.DisposeMenu_EtendreTache(true);
					foreach (System.Windows.Forms.RibbonItem item3 in this.rbtEdition_Etendre_selection.DropDownItems)
					{
						if (item3 is System.Windows.Forms.VSRibbonButton)
						{
							item3.Click -= rbtSelection_Click;
							item3.Dispose();
						}
					}
					this.rbtEdition_Etendre_selection.DropDownItems.Clear();

					foreach (System.Windows.Forms.RibbonItem item2 in this.rbcAccueil_Contexte.DropDownItems)
					{
						if (item2 is System.Windows.Forms.VSRibbonButton)
						{
							item2.Click -= rbtContexte_Click;
							item2.Dispose();
						}
					}
					this.rbcAccueil_Contexte.DropDownItems.Clear();
				}

				// Handlers are removed before the planning is closed and disposed, so no event
				// reaches the form from a half-torn-down planning.
				f_RemoveHandlers_claTraitement();
				f_RemoveHandlers_OPlanning();
				f_RemoveHandlers_XGantt();
				if (_claTraitement != null)
				{
					f_RemoveHandlers_claTraitement();
					_claTraitement.Dispose();
					_claTraitement = null;
				}

				if (_oclaEvidence != null)
				{
					_oclaEvidence.Actualisation_Filtrage -= f_Mise_En_Evidence_Actualise_Filtrage;
					_oclaEvidence = null;
				}

				// The order is close, dispose, close the MDI windows, then drop the reference.
				_oPlanning.Fermer(_oPlanning.ForcerFermeture);

				_oPlanning.Dispose();

				MDI_Fermer();

				_oPlanning = null;
				_MDIType_Actif = "";

				if (_oclaEvidence != null)
				{
					_oclaEvidence.Actif = false;
				};
				Formulaire_Agencer();
				Configuration_Menu_Initialiser();
				Configuration_Menu_Charger_Plugins();

				// The window is maximised and all cached position and state fields are aligned
				// with it, so later resize handling starts from a consistent state.
				WindowState = FormWindowState.Maximized;
				_lastWindowPos = Location;
				_lastWindowSize = Size;
				_lastWindowsState = FormWindowState.Maximized;
				_CurWindowsState = FormWindowState.Maximized;
				_lastActionState = FormWindowState.Maximized;
				if (_octrlDeplacement != null)
				{
					_octrlDeplacement.Fermer();
					_octrlDeplacement = null;
				}
			}

			// enregistre l'utilisateur pour voir le paramétrage
			_oBag.UserGlobalSettings.Save();

			Cursor = Cursors.Default;

			ApplicationIdle1.Stop();

			imageRes = DirectPlanning.WinLayer.My.Resources.Images.notification_dp2;
			nti_DirectPlanning.Icon = CreateIcon(ref imageRes);
			nti_DirectPlanning.Text = "DirectPlanning 4";

			if (_frmProcessus != null)
			{
				_frmProcessus.Contenu = string.Empty;
			}

			// Clearing the flag here ends the reentrancy window opened above.
			_Planning_En_Cours_Fermeture = false;

			rbcAccueil_Contexte.SelectedItem = null;
			_dteCouranteLocalisateur = null;
			GC.Collect();

			// Reinit autorzisation de resize de l'interface
			_blnresize = false;

			if (_octrlDeplacement != null && _octrlDeplacement.Avert != null)
			{
				_octrlDeplacement.Avert.Dispose();
				_octrlDeplacement.Avert = null;
			}

			if (_octrlDeplacement != null && _octrlDeplacement.tabNodeModifier != null)
			{
				_octrlDeplacement.tabNodeModifier.Clear();
			}
			f_fermer_fenetres_stats();
			return x;
		}

		/// <summary>
		/// Actualisation une fois l'enregistrement sous effectué
		/// Appelé par le formulaire frmDialogAssistantEnregistrer
		/// </summary>
		/// <remarks></remarks>
		private void f_Actualise_Enregistrer_Sous()
		{
			// After a Save As to a non-file target, a lock is taken and a session started only if
			// the lock succeeded. Background processing restarts either way.
			if (!_oPlanning.FileInfo.Est_Fichier)
			{
				if (_oPlanning.Lock.Pose_Lock(DirectPlanning.eTypeLock.Actualisation))
				{
					_oPlanning.Lock.Demarrage_Session(DirectPlanning.eTypeSession.Demarrage_Normal);
				}
				// All work is done on a worker thread process that sends notifications
				// back to this main thread to update the UI.
				f_StartProcessusTraitement();
			}
			Configuration_Menu_Rapide();
			Configuration_Menu_Planification();
			MDI_Mettre_A_Jour_Titre();
			Formulaire_Mettre_A_Jour_Infos_Barre_Status();
		}

		/// <summary>
		/// Saves under a new name through the assistant dialog. A failed licence check closes the
		/// planning. During closing this nested close returns true immediately because of the
		/// closing flag.
		/// </summary>
		private bool Planning_EnregistrerSous()
		{
			// Vérification de la licence
			if (!_oPlanning.Controler_Licence_EnregistrerSous())
			{
				Planning_Fermer(false, true);
				return false;
			}

			// The licence must be in save mode and allow the planning's type. Otherwise a message
			// is shown and false returned.
			if (_oBag.Licence.Local.ModeAcces != DirectPlanning.eModeAccesLicence.ModeSauvegarde)
			{
				string Message = _oBag.Local.GetText(Asy.Id_Res, "_#2131", "Votre licence ne permet pas d'enregistrer ce planning.");
				MessageBox.Show(this, Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

			if (!_oBag.Licence.Autoriser_TypePlanning(_oPlanning.Type_Planning))
			{
				string Message = _oBag.Local.GetText(Asy.Id_Res, "_#2132", "Ce planning met en œuvre les temps de transition. Pour pouvoir l'enregistrer, vous devez disposer d'une licence 'intégrale'.");
				Message = Message + Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#2133", "Merci de contacter votre administrateur.");
				MessageBox.Show(this, Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

			// Appelle l'assistant d'enregistrement sous
			frmDialogAssistantEnregistrer odlgEnregistrerSous = new frmDialogAssistantEnregistrer(_oBag, _oPlanning);
			odlgEnregistrerSous.Fomulaire_Configurer();
			// The dialog raises Actualise_Affichage once the save is done, so the lock, the
			// processing and the menus are refreshed by f_Actualise_Enregistrer_Sous.
			odlgEnregistrerSous.Actualise_Affichage += f_Actualise_Enregistrer_Sous;

			// True only when the dialog ends with OK. The dialog is closed and disposed on both
			// paths.
			if (odlgEnregistrerSous.ShowDialog(this) == DialogResult.OK)
			{
				odlgEnregistrerSous.Close();
				odlgEnregistrerSous.Dispose();
				return true;
			}
			else
			{
				odlgEnregistrerSous.Close();
				odlgEnregistrerSous.Dispose();
				return false;
			}

		}

		/// <summary>
		/// Saves the planning under a progress window. n records whether this call froze the
		/// application and b whether it suspended alert processing, so each is restored only if
		/// this call changed it.
		/// </summary>
		private bool Planning_Enregistrer(bool p_blnFermeture = false)
		{
			bool x = false;
			bool n = false;   // fenetre ligne rouge
			bool b = false;   // fenetre liste alertes
			if (!_Application_Gelee)
			{
				Formulaire_Geler_Application(true, true);
				n = true;
			}

			if (_frmListeAlertes != null && !_frmListeAlertes.Suspend_Traitements)
			{
				b = true;
				_frmListeAlertes.Suspend_Traitements = true;
			}

			if (claGlobalInfo.ModeTrace)
			{
				_oBag.Trace.ResetChrono();
				_oBag.Trace.StartChrono("frmMain  : Début Planning_Enregistrer");
			}

			_oBag.Progression.Titre = _oLocal.GetText(Asy.Id_Res, "_#2134", "Enregistrement du planning");
			_oBag.Progression.EtatText = _oLocal.GetText(Asy.Id_Res, "_#0914", "Etat");
			_oBag.Progression.AfficherBoutonAnnuler = false;

			_oBag.Progression.Start();

			_oBag.Progression.ModifierProgression1(0, _oLocal.GetText(Asy.Id_Res, "_#2135", "Modification du fichier"));

			if (claGlobalInfo.ModeTrace)
			{
				_oBag.Trace.StopChrono("frmMain  : Appel Enregistrement");
			}
			// On success the quick and planning menus are rebuilt. On failure the planning's last
			// error is shown after the progress window stops.
			if (_oPlanning.Enregistrer(p_blnFermeture))
			{
				if (claGlobalInfo.ModeTrace)
				{
					_oBag.Trace.StopChrono("frmMain  : Mise à jour Menu");
				}
				Configuration_Menu_Rapide();
				Configuration_Menu_Planification();
				x = true;
			}

			_oBag.Progression.Stop();

			if (x)
			{
				f_Efface_Statut_Notification("_#1150");
			}
			else
			{
				MessageBox.Show(this, _oPlanning.DerniereErreur, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (claGlobalInfo.ModeTrace)
			{
				_oBag.Trace.StopChrono("frmMain  : Fin Planning_Enregistrer");
			}

			// When saving as part of closing, the alert list is marked as closing.
			if (_frmListeAlertes != null & p_blnFermeture)
			{
				_frmListeAlertes.IsClosing = true;
			}


			if (n)
			{
				Formulaire_Geler_Application(false, true);
			}

			if (_frmListeAlertes != null)
			{
				if (b)
				{
					_frmListeAlertes.Suspend_Traitements = false;
				}
			}
			return x;
		}

		/// <summary>
		/// Marks the scheduling window invalid, only when it is open.
		/// </summary>
		public void Planning_rendreInvalideOrdonnancement()
		{
			if (frmOrdonnancementV3.DefInstance != null)
			{
				frmOrdonnancementV3.DefInstance.setInvalide();
			}
		}


		public void Reporter_Taches(eTypeReport p_TypeReport, int p_intValeurReport = 0)
		{
			// Reports tasks through the shared duplicate-or-report routine, with duplication off.
			Action_DupliquerReporter_Taches(p_TypeReport, false, p_intValeurReport);
		}


		/// <summary>
		/// Subscribes to the export events, shows a start message, then runs the export in
		/// automatic mode with a new compiler passed by reference.
		/// </summary>
		private void f_Lance_Export_Manuel_Liste_Parametrables()
		{
			_oPlanning.Export_Liste_Parametrable += f_Export_Liste_Parametrable;
			_oPlanning.Process_Export_Automatique += f_Process_Export_Parametrable;
			_oPlanning.End_Process_Export_Automatique += f_End_Process_Export_Parametrable;
			tss_Message.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4101", "Lancement de la procédure d'export automatique");
			// Compilateur
			CalreVo.Kernel.claCompilateur compil;
			compil = new claDPCompilateur(_oPlanning.MethodesCalculPlanning, _oBag);
			_oPlanning.Lancement_Process_Export_Liste_Parametrables(CalreVo.Kernel.eModeExportAutomatique.Automatique, ref compil);
		}

		private void f_Process_Export_Parametrable(object sender, ref CalreVo.Controls.VSProcessingStepEventArgs e)
		{
			// Shows the current export list name with the step percentage reported by the event.
			tss_Message.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4102", "Export de la liste : %1 - %2", _strNomListeExport, e.StepPourcent.ToString());
		}
	}
}
