/*
 * Manages the lifetime of the alert-list window and handles many ribbon and form events on the
 * main window. The alert window runs its own message loop through RunFormAlerte. It is initialised
 * on the main window through SafeInvokeMin, shown and docked by f_Affiche_Liste_Alertes_final, and
 * torn down by f_Liste_Alertes_Fermer, which unhooks its events and joins its thread. Shared flags
 * such as _blnAlerteVisible_State and _blnAffichageAlerteEnCours record where that lifecycle
 * stands. The other handlers pass ribbon commands to the Gantt form, to modal dialogs or to
 * planning settings, and most of them then refresh the menus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Timers;
using System.Windows.Forms;


namespace DirectPlanning.WinLayer { 
public partial class frmMain : System.Windows.Forms.RibbonForm, VelneTro.IMainWindow {
	/// <summary>
	/// Tears down the alert window in a fixed order: unhook its events, hide it, close it, wait
	/// until it has finished closing, dispose it, then stop its thread. Every flag is reset at the
	/// end, even when no window exists, so calling this twice is harmless.
	/// </summary>
	private void f_Liste_Alertes_Fermer() {
		if (claGlobalInfo.ModeTrace) {
			_oBag.AjouterTrace("Fermeture de la fenêtre de liste des alertes - state : "+_blnAlerteVisible_State.ToString(), 0);
		}
		if (_frmListeAlertes != null) {
			if (!(_frmListeAlertes.IsDisposed)) {
				// Removes the handlers that f_invoke_FromAlerte_Initialise added, so closing the
				// form cannot call back into the main window.
				_frmListeAlertes.AffichageEnCoursChange -= ListeAlertes_ChangementAffichageEnCours;
				_frmListeAlertes.SuspendedChange -= ListeAlertes_ChangementSuspended;
				_frmListeAlertes.Visible = false;
				if (claGlobalInfo.ModeTrace) {
					_oBag.AjouterTrace("Close de la fenêtre de liste des alertes", 0);
				}
				// After Close, the UI pumps messages, pauses one second, then keeps pumping for as
				// long as the form reports IsClosing. Disposal waits until that loop ends, which
				// blocks the main window while the form finishes closing.
				_frmListeAlertes.Close();
				Application.DoEvents();
				Thread.Sleep(1000);
				while (_frmListeAlertes.IsClosing) {
					Application.DoEvents();
				}
				if (claGlobalInfo.ModeTrace) {
					_oBag.AjouterTrace("Dispose de la fenêtre de liste des alertes", 0);
				}
				// Any exception from MyDispose is swallowed so the thread shutdown below still
				// runs.
				try {
					_frmListeAlertes.MyDispose();
				} catch {
				}
			}
			// The -1 handle marks the alert window as gone for any code that reads this handle.
			_intPtrListeAlerteHandle = new IntPtr(-1);
			if (claGlobalInfo.ModeTrace) {
				_oBag.AjouterTrace("Fermeture du thread de la fenêtre de liste des alertes", 0);
			}
			try {
				// Interrupt wakes the thread if it is blocked, and Join waits for it to end. If
				// the field is already null or either call throws, the catch skips the rest of the
				// block, including the reset to null.
				_threadAlertes.Interrupt();
				_threadAlertes.Join();
				_threadAlertes = null;
			} catch {
			}
			_frmListeAlertes = null;
		}
		_blnAlerteVisible_State = false;
		if (claGlobalInfo.ModeTrace) {
			_oBag.AjouterTrace("Fin fermeture de la fenêtre de liste des alertes ", 0);
		}
		_blnAffichageAlerteEnCours = false;
	}
	/// <summary>
	/// Thread entry for the alert window: it builds the form and runs a message loop for it on the
	/// calling thread, so the form lives on that thread and not on the main UI thread.
	/// </summary>
	[STAThread]
	public object RunFormAlerte() {
		try {
			_frmListeAlertes = new frmListeTachesAlertes(_oBag, _oPlanning, this);
			Application.Run(_frmListeAlertes);
		} catch (System.Threading.ThreadAbortException exTread) {
			System.Threading.Thread.ResetAbort();
			if (_frmListeAlertes != null) {
				if (!_frmListeAlertes.IsDisposed) {
					_frmListeAlertes.Close();
				}
			}
		} catch (Exception ex) {
		}
		// Returns the field itself, which stays null if the form constructor threw.
		return _frmListeAlertes;
	}
	/// <summary>
	/// Timer callback that calls the initialiser directly, not through the SafeInvokeMin
	/// marshalling that FormAlerte_Initialise uses.
	/// </summary>
	private void tmrListeAlerte(Object source, ElapsedEventArgs e) {
		f_invoke_FromAlerte_Initialise();
	}
#region +0E reconstruction execute toujours par ExecuteAsync
	/// <summary>
	/// Public entry that queues initialisation on the main window through SafeInvokeMin.
	/// </summary>
	public void FormAlerte_Initialise() {
		// appelle en mode asynchrone
		this.SafeInvokeMin(() => { f_invoke_FromAlerte_Initialise();});
	}
	/// <summary>
	/// Wires a freshly created alert window to the main window: the entry mode, the handle and the
	/// start position, then hooks its two events and shows it. The handlers added here are the ones
	/// f_Liste_Alertes_Fermer removes, so these two places must stay paired. Localisation loads
	/// even when no form exists.
	/// </summary>
	private void f_invoke_FromAlerte_Initialise() {
		if (_frmListeAlertes != null) {
			_frmListeAlertes.FrmMain = this;
			_frmListeAlertes.ModeSaisie = _oPlanning.ModeSaisie;
			_frmListeAlertes.Formulaire_Configurer(_oPlanning.ModeSaisie);
			_intPtrListeAlerteHandle = _frmListeAlertes.GetHandle();
			_frmListeAlertes.Position_Depart(true);
			_frmListeAlertes.WindowState = FormWindowState.Normal;
			_frmListeAlertes.AffichageEnCoursChange += ListeAlertes_ChangementAffichageEnCours;
			_frmListeAlertes.SuspendedChange += ListeAlertes_ChangementSuspended;
			w_blnWinCreated = true;
			// f_Affiche_Liste_Alertes_final reads _frmListeAlertes without a null check, so it may
			// only run inside this non-null branch.
			f_Affiche_Liste_Alertes_final(); //toujours une action async
			_blnAffichageAlerteEnCours = false;
			w_tmrListeAlerte = null;
			// A toggle request recorded earlier is carried out once the window exists, then the
			// request flag is cleared.
			if (_blnActionliste_Alerte_Bascule) {
				Action_liste_Alert_Bascule();
			}
			_blnActionliste_Alerte_Bascule = false;
		}
		f_invoke_FormAlerte_ChargeLocalisation(_frmListeAlertes);
	}
#endregion
#region +0E Chargement des libéllés de la form séparés- execute toujours par ExecuteAsync
	/// <summary>
	/// Queues loading of the localised texts onto the main window through SafeInvokeMin.
	/// </summary>
	public void FormAlerte_Charge_Localisation(frmListeTachesAlertes p_frmAlertes) {
		// appelle en mode asynchrone
		this.SafeInvokeMin(() => { f_invoke_FormAlerte_ChargeLocalisation(p_frmAlertes); });
	}
	/// <summary>
	/// Exposes the shared text table that f_invoke_FormAlerte_ChargeLocalisation fills, keyed by
	/// alert number or by resource key.
	/// </summary>
	public Dictionary<string, TexteAlerte> ListeTraduction {
		get { return w_listTrad; }
	}

	/// <summary>
	/// Fills w_listTrad with one colour and text entry for each alert number, then with the fixed
	/// interface strings. Dictionary.Add throws on a key that already exists, so the table must be
	/// empty, or hold none of these keys, before this runs.
	/// </summary>
	private void f_invoke_FormAlerte_ChargeLocalisation(frmListeTachesAlertes p_frmAlertes) {
		TexteAlerte T;
		int i = 0;
		// J is an int, so the key is the numeric string. An enum member with value 3 is stored
		// under "3", not under its name.
		foreach (int J in Enum.GetValues(typeof(eNumero_Alerte))) {
			T = new TexteAlerte();
			sAlerte P = getLibelleAlerte(0L, J, 0, ref i, true);
			// Alerts whose label is blank get no entry, so readers of the table must allow for
			// missing numeric keys.
			if (!string.IsNullOrWhiteSpace(P.Texte)) {
				T.Couleur = P.Couleur;
				T.Texte = P.Texte;
				w_listTrad.Add(J.ToString(), T);
			}
		}

//ancrer à droite
		T = new TexteAlerte();
		// Each fixed entry looks up the resource key and falls back to the French text given as
		// the third argument. Only Texte is set, and the colour keeps its default.
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3563", "Ancrer cette fenêtre des alertes à la droite du bureau.");
		w_listTrad.Add("_#3563", T);

		//ancrer à gauche
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3564", "Ancrer cette fenêtre des alertes à la gauche du bureau.");
		w_listTrad.Add("_#3564", T);

		//Switcher sur l'ecran suivant
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3462", "Ancre la fenêtre à droite de la fenêtre actuelle");
		w_listTrad.Add("_#3462", T);

		//Switcher sur l'ecran précédent
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3463", "Ancre la fenêtre à gauche de la fenêtre actuelle");
		w_listTrad.Add("_#3463", T);

		//titre de la fenêtre
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3376", "Liste des tâches en alerte");
		w_listTrad.Add("_#3376", T);

		//switcher sur l'ecran suivant
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3459", "Basculer cette fenêtre des alertes sur l'écran suivant.");
		w_listTrad.Add("_#3459", T);

		//Agrandir la fenetre
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3460", "Agrandir cette fenêtre des alertes.");
		w_listTrad.Add("_#3460", T);

		// modifier zoom
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3587", "Modifier les options d'affichage.");
		w_listTrad.Add("_#3587", T);

		//chargement en cours
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3565", "Chargement en cours ...");
		w_listTrad.Add("_#3565", T);

		//ne plus ancrer 
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3464", "Supprime l'ancrage de la fenêtre.");
		w_listTrad.Add("_#3464", T);

		//checkbox exclure tache
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3588", "Exclure les alertes sur les tâches");
		w_listTrad.Add("_#3588", T);

		//checkbox exclure tache
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3589", "Terminées.");
		w_listTrad.Add("_#3589", T);

		//checkbox exclure tache
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3590", "Concernées par un cycle.");
		w_listTrad.Add("_#3590", T);

		//txt Avant le 
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3591", "Avant le :");
		w_listTrad.Add("_#3591", T);

		//Actualisation de l'affichage
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3566", "Actualisation de l'affichage ....");
		w_listTrad.Add("_#3566", T);

		// Aucun
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3473", "Aucune tâche en alerte");
		w_listTrad.Add("_#3473", T);

		// Une alerte
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3474", "1 tâche en alerte");
		w_listTrad.Add("_#3474", T);

		// x alertes
		T = new TexteAlerte();
		// The stored text keeps its %1 placeholder for the caller to replace with the count.
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3383", "%1 tâches en alerte");
		w_listTrad.Add("_#3383", T);

		// Aquitter une alerte
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3465", "Acquitter une alerte");
		w_listTrad.Add("_#3465", T);

		// Recherche en cours
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3567", "Recherche en cours ...");
		w_listTrad.Add("_#3567", T);

		// Acquitter les alertes des tâches sélectionnées
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3487", "Acquitter les alertes des tâches sélectionnées");
		w_listTrad.Add("_#3487", T);

		// Acquitter définitivement les alertes des tâches sélectionnées
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3488", "Acquitter définitivement les alertes des tâches sélectionnées");
		w_listTrad.Add("_#3488", T);

		// contextMenu centrer sur la tache
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3324", "Centrer sur la tâche");
		w_listTrad.Add("_#3324", T);

		// contextMenu ouvrir le détail de la tâche
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3325", "Afficher le détail de la tâche");
		w_listTrad.Add("_#3325", T);

		// Lien toutes les tâches selectionnées
		T = new TexteAlerte();
		T.Texte = _oBag.Local.GetText(Asy.Id_Res, "_#3386", "Sélectionner toutes les tâches (Ctrl+A)");
		w_listTrad.Add("_#3386", T);
	}
#endregion
	/// <summary>
	/// When the main window is exactly as wide as the working area of the screen under a point 30
	/// pixels inside its top-left corner, it is treated as maximised, and both the state and
	/// _lastWindowsState are set to Maximized.
	/// </summary>
	private void Action_liste_Alert_Bascule() {
		if (Width == f_getScreenByPosition(new Point(Location.X + 30, Location.Y + 30)).WorkingArea.Width) {
			WindowState = FormWindowState.Maximized;
			_lastWindowsState = FormWindowState.Maximized;
		}
		if ((frmListeAlerte != null)) {
			if (frmListeAlerte.Visible) {
				// While the alert list is visible, the state is forced to Normal and then back to
				// Maximized with _blnresize cleared, so the maximised layout is recalculated.
				_blnresize = false;
				WindowState = FormWindowState.Normal;
				WindowState = FormWindowState.Maximized;
			}
		}
	}
	/// <summary>
	/// Shows an information box in French when the interface language is FR and in English
	/// otherwise, and returns without opening the alert list. The registry-reading parameter is not
	/// used.
	/// </summary>
	private void f_Affiche_Liste_Alertes(bool p_blnLectureRegistre = false) {
		if (_oBag.Local.Language.ToUpper() == "FR") {
			MessageBox.Show("La visualisation des alertes est temporairement désactivée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}

		MessageBox.Show("Alerts viewer function temporaly deactivated", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
	}
	/// <summary>
	/// Shows the alert window, brings it forward and, on multi-screen setups, docks it again to the
	/// side it uses if it overlaps the main window. Each UI action is queued with SafeInvokeAsync
	/// and its exceptions are swallowed, so a failed action does not stop the ones after it.
	/// </summary>
	private void f_Affiche_Liste_Alertes_final() {
		if (claGlobalInfo.ModeTrace) {
			_oBag.AjouterTrace("Affichage final de la fenêtre de liste des alertes ", 0);
		}
		// A single & evaluates both properties every time, and the form is shown only when it is
		// neither visible nor closing.
		if (!_frmListeAlertes.Visible & !_frmListeAlertes.IsClosing) {
			try {
				this.SafeInvokeAsync(() => {
					_frmListeAlertes.Show(this);
				});
			} catch {
			}
		}
		// The visible flag is set before the queued Show runs, so it reflects the request and not
		// a confirmed display.
		_blnAlerteVisible_State = true;
		if (!_frmListeAlertes.TopMost) {
			try {
				this.SafeInvokeAsync(() => {
					_frmListeAlertes.BringToFront();
				});
			} catch {
			}
		}
		if (EstMultiEcran()) {
			if (_frmListeAlertes.DockLeft) {
				// Left-docked case: the window docks again only when its left edge lies strictly
				// inside the horizontal span of the main window. For example, with the main window
				// at 0 to 1920 and the alert window at 1500, it docks again.
				if ((Left < _frmListeAlertes.Left && Right > _frmListeAlertes.Left)) {
					try {
						this.SafeInvokeAsync(() => { _frmListeAlertes.Action_Bascule_Dock_Left(null); });
					} catch {
					}
				}
			} else {
				// Right-docked case: the alert window must lie fully inside the main window's
				// span, both left and right edges, before it docks to the right again.
				if ((Left < _frmListeAlertes.Left && Right > _frmListeAlertes.Right)) {
					try {
						this.SafeInvokeAsync(() => { _frmListeAlertes.Action_Bascule_Dock_Right(null); });
					} catch {
					}
				}
			}
		}
		_blnAffichageAlerteEnCours = false;
		if (claGlobalInfo.ModeTrace) {
			_oBag.AjouterTrace("Fin d'affichage final de la fenêtre de liste des alertes ", 0);
		}
	}
	/// <summary>
	/// Handlers for the alert window's events. They copy the flag onto main-window state through
	/// SafeInvokeMin, because the events come from the alert window.
	/// </summary>
	private void ListeAlertes_ChangementAffichageEnCours(object sender, EventBoolean e) {
		this.SafeInvokeMin(() => { _blnListeAlerteAffichageEnCours = e.bBool; });
	}
	private void ListeAlertes_ChangementSuspended(object sender, EventBoolean e) {
		this.SafeInvokeMin(() => { _blnListeAlertesSuspended = e.bBool; });
	}
	/// <summary>
	/// Hides the alert window without closing it. Masquage_En_Cours is raised around the state
	/// changes so the form can tell that a hide is in progress, and the shared visible flag is
	/// cleared even when no form exists.
	/// </summary>
	private void f_Masquer_Liste_Alertes() {
		if ((_frmListeAlertes != null) && !_frmListeAlertes.IsClosing) {
			_frmListeAlertes.Masquage_En_Cours = true;
			_frmListeAlertes.WindowState = FormWindowState.Normal;
			_frmListeAlertes.Visible = false;
			_frmListeAlertes.Masquage_En_Cours = false;
		}
		_blnAlerteVisible_State = false;
	}
	private void f_Reduire_Liste_Alertes() {
		if (_frmListeAlertes != null) {
			_frmListeAlertes.WindowState = FormWindowState.Minimized;
		}
	}
	/// <summary>
	/// Opens the alert-rebuild dialog. If the alert list was visible it is closed first and
	/// reopened afterwards, so it does not stay on screen during the rebuild.
	/// </summary>
	private void rbtAffichage_Init_Alertes_Click(System.Object sender, System.EventArgs e) {
		bool _blnfermer = false;
		var value = new frmReconstruireAlertes(_oBag, _oPlanning);
		if (_blnAlerteVisible_State) {
			f_Liste_Alertes_Fermer();
			_blnfermer = true;
		}
		value.ShowDialog(this);
		if (value.Actualise) {
			// When the dialog reports changes, the application is frozen, the alert list is
			// suspended, modified tasks are updated, then both are released in reverse order. If
			// the list was closed above, the field is null and the suspend calls are skipped.
			Formulaire_Geler_Application(true, true);
			if ((_frmListeAlertes != null)) {
				_frmListeAlertes.Suspend_Formulaire(true);
			}
			MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
			if ((_frmListeAlertes != null)) {
				_frmListeAlertes.Suspend_Formulaire(false);
			}
			Formulaire_Geler_Application(false, true);
		}
		if (_blnfermer) {
			// Reopens with the registry-reading flag, which leads to the language-dependent
			// information box.
			f_Affiche_Liste_Alertes(true);
		}
		// Disposed only at the end, because the Actualise result is read after ShowDialog.
		value.Dispose();
	}
	private void rbtAffichage_ListeAlertes_Click(System.Object sender, System.EventArgs e) {
		Action_Bacule_FenetreAlerte();
	}
	/// <summary>
	/// The spin buttons read the control's current value and apply it both to ZoomFactor and to the
	/// zoom change.
	/// </summary>
	private void rbtAccueil_Zoom_DownButtonClicked(object sender, MouseEventArgs e) {
		ZoomFactor = Convert.ToInt32(rbtAccueil_Zoom.Value);
		f_Change_ZoomFactor(Convert.ToInt32(rbtAccueil_Zoom.Value));
	}
	/// <summary>
	/// Typed text wins when it parses as an integer, and the current value is kept otherwise. For
	/// example, "150" sets 150 and "abc" keeps the previous value. The value is written back to the
	/// control before it is applied.
	/// </summary>
	private void rbtAccueil_Zoom_TextBoxValidated(object sender, EventArgs e) {
		int _intZoom = Convert.ToInt32(rbtAccueil_Zoom.Value);
		int _intSaisie;
		if (int.TryParse(rbtAccueil_Zoom.TextBoxText, out _intSaisie)) {
			_intZoom = _intSaisie;
		}
		rbtAccueil_Zoom.Value = _intZoom;
		ZoomFactor = Convert.ToInt32(rbtAccueil_Zoom.Value);
		f_Change_ZoomFactor(Convert.ToInt32(rbtAccueil_Zoom.Value));
	}
	private void rbtAccueil_Zoom_UpButtonClicked(object sender, MouseEventArgs e) {
		ZoomFactor = Convert.ToInt32(rbtAccueil_Zoom.Value);
		f_Change_ZoomFactor(Convert.ToInt32(rbtAccueil_Zoom.Value));
	}
	private void tsm_nofication_Detail_Click(object sender, EventArgs e) {
		Affiche_Formulaire_Notification();
	}
	/// <summary>
	/// The three move-mode buttons store the chosen grouping mode as an int in the registry
	/// settings, then rebuild the planning menu so its checked state follows. Nothing happens
	/// without a planning.
	/// </summary>
	private void rbt_Planification_Deplacement_Amont_Click(object sender, EventArgs e) {
		if (_oPlanning != null) {
			_oPlanning.SysRegistre.Mode_Deplacement_Grouper = (int)claAppGestionTache.eTypeDeplacementGrouper.Amont;
			Configuration_Menu_Planification();
		}
	}
	private void rbt_Planification_Deplacement_Aval_Click(object sender, EventArgs e) {
		if (_oPlanning != null) {
			_oPlanning.SysRegistre.Mode_Deplacement_Grouper = (int)claAppGestionTache.eTypeDeplacementGrouper.Aval;
			Configuration_Menu_Planification();
		}
	}
	private void rbt_Planification_Deplacement_Tout_Click(object sender, EventArgs e) {
		if (_oPlanning != null) {
			_oPlanning.SysRegistre.Mode_Deplacement_Grouper = (int)claAppGestionTache.eTypeDeplacementGrouper.Aussi_Grouper;
			Configuration_Menu_Planification();
		}
	}
	/// <summary>
	/// Acknowledge passes false with the ref flag true, permanent acknowledge passes true with the
	/// flag true, and reactivate passes false with the flag false. The ref value is not read
	/// afterwards.
	/// </summary>
	private void rbtEdition_Alerte_Acquitter_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			bool _blnReporterSupprimer = true;
			_frmGantt.Action_Acquitter_Alertes_Selection(false, ref _blnReporterSupprimer);
		}
	}
	private void rbtEdition_Alerte_AcquitterPerm_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			bool _blnReporterSupprimer = true;
			_frmGantt.Action_Acquitter_Alertes_Selection(true, ref _blnReporterSupprimer);
		}
	}
	private void rbtEdition_Alerte_Reactiver_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			bool _blnReporterSupprimer = false;
			_frmGantt.Action_Acquitter_Alertes_Selection(false, ref _blnReporterSupprimer);
		}
	}
	/// <summary>
	/// The list dialog keeps ordering-entry mode. Every other mode is configured as planning.
	/// </summary>
	private void rbtAffichage_ListesAlertes_Click(object sender, EventArgs e) {
		var value = new frmListeAlertes(_oBag, _oPlanning);
		if (_oPlanning.ModeSaisie == eModeSaisie.SaisieOrdonnancement) {
			value.Formulaire_Configurer(eModeSaisie.SaisieOrdonnancement);
		} else {
			value.Formulaire_Configurer(eModeSaisie.Planification);
		}
		value.ShowDialog(this);
		value.Dispose();
	}
	/// <summary>
	/// Closes the ribbon orb menu, then repositions the visible alert window against the main
	/// window handle, unless the planning is closing.
	/// </summary>
	private void frmMain_GotFocus(object sender, EventArgs e) {
		if (ribMain != null) {
			ribMain.HideOrbDropDown();
		}
		if (!(_frmListeAlertes == null)) {
			if (_blnAlerteVisible_State & !_Planning_En_Cours_Fermeture) {
				_frmListeAlertes.MySetWindowPos(0, (int)Handle, 0, 0, 0, 0, 16467u);
			}
		}
		_blnFocus = true;
	}
	private void frmMain_MouseEnter(object sender, EventArgs e) {
	}
	private void frmMain_LostFocus(object sender, EventArgs e) {
		_blnFocus = false;
	}
	private void frmMain_MouseHover(object sender, EventArgs e) {
	}
	/// <summary>
	/// Same freeze, suspend, update and release sequence as the rebuild handler, run after the
	/// acknowledge dialog reports changes.
	/// </summary>
	private void rbtAffichage_Acquitter_Alertes_Click(object sender, EventArgs e) {
		var value = new frmAcquitterAlertes(_oBag, _oPlanning);
		value.ShowDialog(this);
		if (value.Actualise) {
			Formulaire_Geler_Application(true, true);
			if ((_frmListeAlertes != null)) {
				_frmListeAlertes.Suspend_Formulaire(true);
			}
			MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
			if ((_frmListeAlertes != null)) {
				_frmListeAlertes.Suspend_Formulaire(false);
			}
			Formulaire_Geler_Application(false, true);
		}
		value.Dispose();
	}
	/// <summary>
	/// The grouping buttons pass the same upstream, downstream and all-grouping values to the Gantt
	/// form, which must exist.
	/// </summary>
	private void rbtEdition_Regrouper_Amont_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			_frmGantt.Action_Nodes_Regrouper_Gamme_Tache((int)claAppGestionTache.eTypeDeplacementGrouper.Amont);
		}
	}
	private void rbtEdition_Regrouper_Tout_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			_frmGantt.Action_Nodes_Regrouper_Gamme_Tache((int)claAppGestionTache.eTypeDeplacementGrouper.Aussi_Grouper);
		}
	}
	private void rbtEdition_Regrouper_Aval_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			_frmGantt.Action_Nodes_Regrouper_Gamme_Tache((int)claAppGestionTache.eTypeDeplacementGrouper.Aval);
		}
	}
	private void rbt_Planification_Deplacement_Global_Click(object sender, EventArgs e) {
		Action_Regrouper_Gamme_Ressource(string.Empty);
	}
	/// <summary>
	/// Each calculation-method button opens the method list for one calculation type, and only when
	/// the Gantt form exists.
	/// </summary>
	private void rbtConfiguration_MethodeCalcul_1_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			Action_Lister_Methodes_Calcul(DirectPlanning.eTypeMethodeCalcul.TempsReglage);
		}
	}
	private void rbtConfiguration_MethodeCalcul_2_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			Action_Lister_Methodes_Calcul(DirectPlanning.eTypeMethodeCalcul.Cadence);
		}
	}
	private void rbtConfiguration_MethodeCalcul_3_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			Action_Lister_Methodes_Calcul(DirectPlanning.eTypeMethodeCalcul.Couleur);
		}
	}
	private void rbtConfiguration_MethodeCalcul_4_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			Action_Lister_Methodes_Calcul(DirectPlanning.eTypeMethodeCalcul.DonneeProgrammable);
		}
	}
	private void rbtConfiguration_MethodeCalcul_5_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			Action_Lister_Methodes_Calcul(DirectPlanning.eTypeMethodeCalcul.ContraintesTechniques);
		}
	}
	private void rbtConfiguration_MethodeCalcul_6_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			Action_Lister_Methodes_Calcul(DirectPlanning.eTypeMethodeCalcul.LancementApplication);
		}
	}
	/// <summary>
	/// Secondary-resource commands check the resources licence first and show the licence message
	/// instead when it is not granted.
	/// </summary>
	private void rbt_res_sec_prog_Click(object sender, EventArgs e) {
		if (_oPlanning.AutoriseBesoinsEtRessources()) {
			Action_Lister_Methodes_Calcul(DirectPlanning.eTypeMethodeCalcul.QuantiteRS);
		} else {
			f_Message_Licence_RS();
		}
	}
	private void rbtConfiguration_Recalcul_Methodes_Click(object sender, EventArgs e) {
		Action_Relance_Calcul_Complet();
	}
	private void rbtConfiguration_Plugin_Click(object sender, EventArgs e) {
		if (_frmGantt != null) {
			Action_Configurer_Plugin();
		}
	}
	private void rbt_AccueilAction_PlanifierListe_Click(object sender, EventArgs e) {
		Action_Planifier_Taches("");
	}
	/// <summary>
	/// Toggles the current routing view: a checked button closes it and an unchecked one opens it.
	/// The locator button below follows the same pattern.
	/// </summary>
	private void rbtAccueil_Gamme_Courante_Click(object sender, EventArgs e) {
		if (rbtAccueil_Gamme_Courante.Checked) {
			Action_Fermer_Gamme_Courante(true);
		} else {
			Action_Affiche_Gamme_Courante();
		}

	}
	private void tbrAccueil_Localiseur_Click(object sender, EventArgs e) {
		if (rbtAccueil_Localiseur.Checked) {
			Action_Fermer_Localiseur(true);
		} else {
			Action_Affiche_Localiseur();
		}

	}
	/// <summary>
	/// Does nothing without tasks. Otherwise it asks the factory for a task with the given
	/// arguments and, if that task is loaded, accepts its pending changes before marking its record
	/// as added, then forces a garbage collection.
	/// </summary>
	private void rib_DatasetError_Click(object sender, System.EventArgs e) {
		if (_oPlanning == null || _oPlanning.Collection_Taches.Count == 0) {
			return;
		}
		claAppGestionTache _oTache = null;
		if (claAppGestionTache.Factory(_oPlanning, 43, ref _oTache, true)) {
			if (_oTache != null) {
				if (_oTache.EstCharger) {
					_oTache.Enregistrement.AcceptChanges();
					_oTache.Enregistrement.SetAdded();
				}
			}
		}
		GC.Collect();
	}
	/// <summary>
	/// For the single task identifier tested here, it calls the daily time-range lookup on both the
	/// plugin task list and the planning's task collection. The results are discarded.
	/// </summary>
	private void rib_Maintenance_Click(object sender, System.EventArgs e) {
		if (_oPlanning == null || _oPlanning.Collection_Taches.Count == 0) {
			return;
		}
		List<Interfaces.Tache> _listTaches = _oPlanning.Plugins.Get_Liste_Taches().Cast<Interfaces.Tache>().ToList();
		foreach (Interfaces.Tache _oTachePligin in _listTaches) {
			if (_oTachePligin.Identifiant == 7188L) {
				_oTachePligin.Ressource.getPlageHoraireJour(_oTachePligin.Date_Debut_Tache);
			}
		}

		foreach (claAppGestionTache _oTache in _oPlanning.Collection_Taches.Values) {
			if (_oTache.Identifiant == 7188L) {
				_oTache.Ressource.Calendrier.getPlageHoraireJour(_oTache.Date_Debut_Tache, true);
			}
		}
	}
	private void rbt_ListeParam_Groupe_Click(object sender, EventArgs e) {
		Form w_form = null;
		Action_Configurer_Groupes_ListesParametrables(ref w_form);
	}
	private void rbt_ListeParam_Liste_Click(object sender, EventArgs e) {
		Action_Configurer_ListesParametrables();
	}
	private void rbt_APropos_NotesMAJ_Click(object sender, EventArgs e) {
		Action_Affiche_NotesMiseAJour();
	}
	private void frmMain_Shown(object sender, EventArgs e) {
		// Builds the current version from the assembly major and minor numbers, the Revision
		// resource in the third position and the assembly build in the fourth. For example, 4.1
		// with resource "230" and build 5 gives 4.1.230.5. int.Parse throws if the resource is not
		// numeric.
		Version _Version_Actuelle = new System.Version(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor, 
		int.Parse(My.Resources.Resources.Revision),
		System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build);

		// Release notes are shown once for each newer version, and the version is saved before
		// they are displayed.
		if (_oBag.UserGlobalSettings.Dernier_Affichage_Nouveautees < _Version_Actuelle) {
			_oBag.UserGlobalSettings.Dernier_Affichage_Nouveautees = _Version_Actuelle;
			_oBag.UserGlobalSettings.Save();
			Action_Affiche_NotesMiseAJour();
		}
	}
	private void rib_graphique_Click(object sender, EventArgs e) {
		if (Bag == null || Planning == null) {
			return;
		}
		// The Bag property is copied to a local because the dialog takes it by ref, then whatever
		// the constructor leaves there is written back to Bag.
		claBag _bag = Bag;
		var value = new frmGraphique(ref _bag, Planning);
		Bag = _bag;
		value.ShowDialog(this);
		value.Dispose();
	}
	private void rbtAccueil_ExportManuel_Click(object sender, EventArgs e) {
		f_Lance_Export_Manuel_Liste_Parametrables();
	}
	private void rbt_res_sec_quant_Click(System.Object sender, System.EventArgs e) {
		if (_oPlanning.AutoriseBesoinsEtRessources()) {
			Action_Configurer_Ressource_Secondaire();
		} else {
			f_Message_Licence_RS();
		}
	}
	/// <summary>
	/// The wait cursor covers only the dialog's construction and configuration, and the default
	/// cursor returns before the modal display. After the dialog closes, the quick and file menus
	/// are rebuilt, then the dialog is disposed. The needs and ordering dialogs below follow the
	/// same sequence.
	/// </summary>
	private void Action_Configurer_Ressource_Secondaire() {
		Cursor = Cursors.WaitCursor;
		var value = new frmListeRessourcesSecondaires(_oBag, _oPlanning);
		value.Formulaire_Configurer(_oPlanning.ModeSaisie, 0, eTypeRS.Ressource_Quantitative);
		Cursor = Cursors.Default;
		value.ShowDialog(this);
		Configuration_Menu_Rapide();
		Configuration_Menu_Fichier();
		value.Dispose();
	}
	private void rbtBesoinsRS(System.Object sender, System.EventArgs e) {
		if (_oPlanning.AutoriseBesoinsEtRessources()) {
			Action_BesoinRS();
		} else {
			f_Message_Licence_RS();
		}
	}
	private void Action_BesoinRS() {
		Cursor = Cursors.WaitCursor;
		var value = new frmListeBesoins(_oBag, _oPlanning);
		value.Formulaire_Configurer(_oPlanning.ModeSaisie, 0, -1);
		Cursor = Cursors.Default;
		value.ShowDialog(this);
		Configuration_Menu_Rapide();
		Configuration_Menu_Fichier();
		value.Dispose();
	}
	private void rbt_res_sec_ordre_Click(System.Object sender, System.EventArgs e) {
		if (_oPlanning.AutoriseBesoinsEtRessources()) {
			Action_Affectation_Ordre();
		} else {
			f_Message_Licence_RS();
		}
	}
	private void Action_Affectation_Ordre() {
		Cursor = Cursors.WaitCursor;
		var value = new frmDetailChangementOrdreRessourcesSecondaires(_oBag, _oPlanning);
		value.Formulaire_Configurer(_oPlanning.ModeSaisie, 0);
		Cursor = Cursors.Default;
		value.ShowDialog(this);
		Configuration_Menu_Rapide();
		Configuration_Menu_Fichier();
		value.Dispose();
	}
}

} 
