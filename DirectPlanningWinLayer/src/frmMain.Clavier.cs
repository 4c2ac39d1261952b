
/*
 * Handles keyboard shortcuts for the main planning window and exposes lookups that other windows
 * call through this form. KeyDown reacts to Ctrl and Alt combinations and to plain keys; when no
 * planning is open it accepts only a few of them. KeyUp switches ribbon tabs and time scales on
 * Alt releases and holds a two-step hidden toggle. The public accessors wrap their work in
 * SafeInvokeMin and return empty values when the form is closing or the call fails. Localiser and
 * getLibelleAlerte share the w_blngetLibelleAlerte flag, so an alert label is never built while
 * localisation is in progress.
 */
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
	public partial class frmMain : global::System.Windows.Forms.RibbonForm, global::VelneTro.IMainWindow
	{
		/// <summary>
		/// Maps the values 1, 2 and 3, sent by F6, F7 and F8, to one checked radio button and to
		/// grouping modes 0, 1 and 2. For example, F7 passes 2, which checks the "Tout" button and
		/// stores mode 1. Any other value changes nothing.
		/// </summary>
		private void Action_Modifie_Option_Regroupement_Taches(int p_IntValeur)
		{
			switch (p_IntValeur)
			{
				case 1:
					{
						this.rbt_Planification_Deplacement_Amont.Checked = true;
						this.rbt_Planification_Deplacement_Tout.Checked = false;
						this.rbt_Planification_Deplacement_Aval.Checked = false;
						this._oPlanning.SysRegistre.Mode_Deplacement_Grouper = 0;
						break;
					}

				case 2:
					{
						this.rbt_Planification_Deplacement_Tout.Checked = true;
						this.rbt_Planification_Deplacement_Amont.Checked = false;
						this.rbt_Planification_Deplacement_Aval.Checked = false;
						this._oPlanning.SysRegistre.Mode_Deplacement_Grouper = 1;
						break;
					}

				case 3:
					{
						this.rbt_Planification_Deplacement_Aval.Checked = true;
						this.rbt_Planification_Deplacement_Amont.Checked = false;
						this.rbt_Planification_Deplacement_Tout.Checked = false;
						this._oPlanning.SysRegistre.Mode_Deplacement_Grouper = 2;
						break;
					}
			}
		}

		/// <summary>
		/// Steps the time scale back by one and never goes below 1. A scale of 3 becomes 2, and a
		/// scale of 1 stays as it is. Nothing happens when no Gantt form exists.
		/// </summary>
		private void Action_Echelle_Precedente()
		{
			if (_frmGantt is not null)
			{
				if (_frmGantt.FormStatus.Num_Echelle_Temps > 1)
				{
					Action_Changer_EchelleTemps(_frmGantt.FormStatus.Num_Echelle_Temps - 1);
				}
			}
		}

		private void frmMain_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
		{
			// With no planning open, only help, ribbon collapse, about and the two Ctrl diagnostic
			// toggles respond.
			if (Planning_Ouvert == false)
			{
				if (e.KeyCode == global::System.Windows.Forms.Keys.F1)
				{
					Action_Affiche_Documentation();
				}
				else if (e.Control == false && e.KeyCode == global::System.Windows.Forms.Keys.F11)
				{
					// Plain F11 collapses or expands the ribbon. Ctrl+F11 is kept for the
					// calculation-time toggle below, which is why this branch tests for Ctrl being
					// up.
					ribMain.MinimumSize = new global::System.Drawing.Size(0, WM_ERASEBKGND);
					ribMain.Minimized = !ribMain.Minimized;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.F12)
				{
					Action_Affiche_Apropos();
				}

				if (e.Control && e.KeyCode == global::System.Windows.Forms.Keys.F10)
				{
					// Ctrl+F10 flips trace mode. The status bar is refreshed so the new state
					// shows at once.
					claGlobalInfo.ModeTrace = !claGlobalInfo.ModeTrace;
					Formulaire_Mettre_A_Jour_Infos_Barre_Status();
					Focus();
					e.Handled = true;
				}

				if (e.Control && e.KeyCode == global::System.Windows.Forms.Keys.F11)
				{
					claGlobalInfo.ModeCalculTemps = !claGlobalInfo.ModeCalculTemps;
					Formulaire_Mettre_A_Jour_Infos_Barre_Status();
					Focus();
					e.Handled = true;
				}

				// Every key is marked handled while no planning is open, even keys that did
				// nothing, so none of them reach other controls.
				e.Handled = true;
				return;
			}

			// Shortcuts are dropped while any modal form is open, except the alert list and the
			// task list, so no command runs while such a dialog is showing.
			foreach (global::System.Windows.Forms.Form w_Form in global::System.Windows.Forms.Application.OpenForms)
			{
				if (frmListeAlerte is null || w_Form != frmListeAlerte)
				{
					if (frmListeTaches is null || w_Form != frmListeTaches)
					{
						if (w_Form.Modal)
							return;
					}
				}
			}

			// Ctrl combinations: the diagnostic toggles, entity lists, clipboard, undo and redo,
			// and selection moves.
			if (e.Control)
			{
				if (e.KeyCode == global::System.Windows.Forms.Keys.F10)
				{
					claGlobalInfo.ModeTrace = !claGlobalInfo.ModeTrace;
					Formulaire_Mettre_A_Jour_Infos_Barre_Status();
					Focus();
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.F11)
				{
					claGlobalInfo.ModeCalculTemps = !claGlobalInfo.ModeCalculTemps;
					Formulaire_Mettre_A_Jour_Infos_Barre_Status();
					Focus();
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.D1 | e.KeyCode == global::System.Windows.Forms.Keys.NumPad1)
				{
					// Top-row and keypad digits behave alike: Ctrl+1 to Ctrl+9 pass 1 to 9, and
					// Ctrl+0 passes 10.
					Action_Lister_Entites(1);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.D2 | e.KeyCode == global::System.Windows.Forms.Keys.NumPad2)
				{
					Action_Lister_Entites(2);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.D3 | e.KeyCode == global::System.Windows.Forms.Keys.NumPad3)
				{
					Action_Lister_Entites(3);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.D4 | e.KeyCode == global::System.Windows.Forms.Keys.NumPad4)
				{
					Action_Lister_Entites(4);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.D5 | e.KeyCode == global::System.Windows.Forms.Keys.NumPad5)
				{
					Action_Lister_Entites(5);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.D6 | e.KeyCode == global::System.Windows.Forms.Keys.NumPad6)
				{
					Action_Lister_Entites(6);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.D7 | e.KeyCode == global::System.Windows.Forms.Keys.NumPad7)
				{
					Action_Lister_Entites(7);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.D8 | e.KeyCode == global::System.Windows.Forms.Keys.NumPad8)
				{
					Action_Lister_Entites(8);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.D9 | e.KeyCode == global::System.Windows.Forms.Keys.NumPad9)
				{
					Action_Lister_Entites(9);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.D0 | e.KeyCode == global::System.Windows.Forms.Keys.NumPad0)
				{
					Action_Lister_Entites(10);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Z)
				{
					// Undo and redo run only when the planning's history reports that they are
					// possible.
					if (_oPlanning is not null && _oPlanning.Historique.Defaire_Possible)
					{
						Action_Defaire();
					}
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Y)
				{
					if (_oPlanning is not null && _oPlanning.Historique.Refaire_Possible)
					{
						Action_Refaire();
					}
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.X)
				{
					// Ctrl+X is swallowed and does nothing.
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.C)
				{
					Action_Copier();
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.V)
				{
					Action_Coller();
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.A)
				{
					if (_oPlanning is not null && _frmGantt is not null)
					{
						_frmGantt.Action_SelectionnerTout(true);
					}
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.W)
				{
					Action_Bacule_FenetreAlerte();
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.S)
				{
					// In consultation mode, Ctrl+S signals modifications, and only for a
					// restricted planning. In any other mode it saves.
					if (Planning.ModeSaisie == eModeSaisie.Consultation)
					{
						if (Planning_Restreint)
						{
							Action_Signaler_Modification();
						}
					}
					else
					{
						Action_Sauvegarder();
					}
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.F)
				{
					Action_Rechercher_Taches(null, "");
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.E)
				{
					Action_Changer_ModePointeur(VelneTro.eModeInteraction.ModePointeur);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.T)
				{
					// Task creation mode needs an editable planning that is not of the mixed type.
					// Link creation below is refused for Service plannings.
					if (Planning.ModeSaisie != eModeSaisie.Consultation & Planning.Type_Planning != eTypePlanning.eMixte)
					{
						Action_Changer_ModePointeur(VelneTro.eModeInteraction.ModeCreationTache);
					}
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.I)
				{
					if (!(_oPlanning.Type_Planning == eTypePlanning.Service) & Planning.ModeSaisie != eModeSaisie.Consultation)
					{
						Action_Changer_ModePointeur(VelneTro.eModeInteraction.ModeCreationLien);
					}
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.M)
				{
					if (rbtAccueil_Mise_Evidence.Enabled)
					{
						rbtAccueil_Mise_Evidence.Checked = !rbtAccueil_Mise_Evidence.Checked;
						rbtMise_Evidence_Click(null, null);
					}
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.P)
				{
					// List planning is offered only in the two consultation modes named here.
					if (Planning.ModeSaisie == eModeSaisie.ConsultationFixe | Planning.ModeSaisie == eModeSaisie.ConsultationDeplacable)
					{
						Action_Afficher_Planifier_Par_Liste();
					}
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.G)
				{
					if (_oPlanning.Type_Planning != eTypePlanning.Service)
					{
						// G opens or closes the current sequence depending on the ribbon button's
						// checked state, so the shortcut and the button stay in step.
						if (rbtAccueil_Gamme_Courante.Checked)
						{
							Action_Fermer_Gamme_Courante(true);
						}
						else
						{
							Action_Affiche_Gamme_Courante();
						}
					}
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.L)
				{
					if (rbtAccueil_Localiseur.Checked)
					{
						Action_Fermer_Localiseur(true);
					}
					else
					{
						Action_Affiche_Localiseur();
					}
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Home)
				{
					// Ctrl+Home, End, Left and Right move the selection only when the matching
					// ribbon button is enabled. The key is marked handled in both cases.
					if (rbtAccueil_Selection_Premier.Enabled)
					{
						Action_Selectionner_Premier();
					}

					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.End)
				{
					if (rbtAccueil_Selectionner_Dernier.Enabled)
					{
						Action_Selectionner_Dernier();
					}

					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Left)
				{
					if (rbtAccueil_Selectionner_Precedent.Enabled)
					{
						Action_Selectionner_Precedent();
					}

					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Right)
				{
					if (rbtAccueil_Selectionner_Suivant.Enabled)
					{
						Action_Selectionner_Suivant();
					}

					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Down)
				{
					// Ctrl+Up, Down, Add, Subtract and Divide are swallowed.
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Up)
				{
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Add)
				{
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Subtract)
				{
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Divide)
				{
					e.Handled = true;
				}
			}
			else if (e.Alt)
			{
				if (e.KeyCode == global::System.Windows.Forms.Keys.Left)
				{
					// Alt+Left and Alt+Right navigate backward and forward through the navigation
					// history.
					Action_Aller(eNavigationXgantt.Poche_Arriere);
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Right)
				{
					Action_Aller(eNavigationXgantt.Poche_Avant);
					e.Handled = true;
				}
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.Delete)
			{
				Action_Nodes_Supprimer();
				e.Handled = true;
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.Escape)
			{
				// Escape closes the application menu only when it is visible. Otherwise the key is
				// left unhandled.
				if (ribMain is not null)
				{
					if (ribMain.OrbDropDown.Visible)
					{
						ribMain.HideOrbDropDown();
						e.Handled = true;
					}
				}
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.F1)
			{
				Action_Affiche_Documentation();
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.F5)
			{
				// F5 in editing mode clears the Gantt's pending calendar refresh and redraws. In
				// consultation mode it reloads the planning through Planning_Actualiser, which may
				// ask the user first.
				if (Planning_Consultation == false)
				{
					if (_frmGantt is not null)
					{
						_frmGantt.ActualiseCalendrier = false;
						_frmGantt.CalendriersActualisables.Clear();
					}

					MDI_Raffraichir_Affichage(false);
				}
				else
				{
					Planning_Actualiser(false);
				}
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.F3)
			{
				Action_Echelle_Precedente();
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.F4)
			{
				Action_Echelle_Suivante();
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.F6)
			{
				// F6, F7 and F8 choose the task grouping mode for moves; see
				// Action_Modifie_Option_Regroupement_Taches.
				Action_Modifie_Option_Regroupement_Taches(1);
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.F7)
			{
				Action_Modifie_Option_Regroupement_Taches(2);
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.F8)
			{
				Action_Modifie_Option_Regroupement_Taches(3);
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.F10)
			{
				// Plain F10 is marked handled and does nothing.
				e.Handled = true;
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.F11)
			{
				ribMain.MinimumSize = new global::System.Drawing.Size(0, WM_ERASEBKGND);
				ribMain.Minimized = !ribMain.Minimized;
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.F12)
			{
				Action_Affiche_Apropos();
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.Home)
			{
				// Home and End jump to the first or last task, using the enlarged target for
				// Service plannings and the daily one otherwise.
				if (_oPlanning.Type_Planning != eTypePlanning.Service)
				{
					Action_Aller(eNavigationXgantt.Premiere_Tache_Journalier);
				}
				else
				{
					Action_Aller(eNavigationXgantt.Premiere_Tache_Agrandi);
				}

				e.Handled = true;
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.End)
			{
				if (_oPlanning.Type_Planning != eTypePlanning.Service)
				{
					Action_Aller(eNavigationXgantt.Derniere_Tache_Journalier);
				}
				else
				{
					Action_Aller(eNavigationXgantt.Derniere_Tache_Agrandi);
				}

				e.Handled = true;
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.Up | e.KeyCode == global::System.Windows.Forms.Keys.Down)
			{
				// Up and Down both go to the next item in the list.
				Action_Aller(eNavigationXgantt.Liste_Suivant);
				e.Handled = true;
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.Left)
			{
				Action_Aller(eNavigationXgantt.Scroll_Precedent);
				e.Handled = true;
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.Right)
			{
				Action_Aller(eNavigationXgantt.Scroll_Suivant);
				e.Handled = true;
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.Add)
			{
				if (_frmGantt is not null)
				{
					// Add widens the time scale by the WM_ERASEBKGND constant, and Subtract
					// narrows it by 20.
					_frmGantt.Action_EchelleTemps_Etendre(WM_ERASEBKGND);
				}
			}
			else if (e.KeyCode == global::System.Windows.Forms.Keys.Subtract)
			{
				if (_frmGantt is not null)
				{
					_frmGantt.Action_EchelleTemps_Etendre(-20);
				}
			}
		}

		private void frmMain_KeyUp(object sender, global::System.Windows.Forms.KeyEventArgs e)
		{
			// Only a release with Alt alone held enters this branch. With Ctrl+Alt held, the
			// release falls to the later branches.
			if (global::System.Windows.Forms.Control.ModifierKeys == global::System.Windows.Forms.Keys.Alt)
			{
				switch (e.KeyCode)
				{
					case global::System.Windows.Forms.Keys.A:
						{
							ribMain.HideOrbDropDown();
							ribMain.ActiveTab = rtb_Accueil;
							break;
						}

					case global::System.Windows.Forms.Keys.E:
						{
							ribMain.HideOrbDropDown();
							ribMain.ActiveTab = rtb_Edition;
							break;
						}

					case global::System.Windows.Forms.Keys.F:
						{
							// Alt+F opens or closes the application menu. The other letters close
							// it and activate a ribbon tab.
							if (!ribMain.OrbDropDown.Visible)
							{
								ribMain.ShowOrbDropDown();
							}
							else
							{
								ribMain.HideOrbDropDown();
							}

							break;
						}

					case global::System.Windows.Forms.Keys.P:
						{
							ribMain.HideOrbDropDown();
							ribMain.ActiveTab = rtb_Planification;
							break;
						}

					case global::System.Windows.Forms.Keys.L:
						{
							ribMain.HideOrbDropDown();
							ribMain.ActiveTab = rtb_Calendrier;
							break;
						}

					case global::System.Windows.Forms.Keys.I:
						{
							ribMain.HideOrbDropDown();
							ribMain.ActiveTab = rtb_Affichage;
							break;
						}

					case global::System.Windows.Forms.Keys.S:
						{
							ribMain.HideOrbDropDown();
							// The Status and Configuration tabs are activated only when they are
							// visible.
							if (rtb_Statut.Visible)
								ribMain.ActiveTab = rtb_Statut;
							break;
						}

					case global::System.Windows.Forms.Keys.D:
						{
							ribMain.HideOrbDropDown();
							ribMain.ActiveTab = rtb_Donnees;
							break;
						}

					case global::System.Windows.Forms.Keys.C:
						{
							ribMain.HideOrbDropDown();
							if (rtb_Configuration.Visible)
								ribMain.ActiveTab = rtb_Configuration;
							break;
						}

					case global::System.Windows.Forms.Keys.D1:
					case global::System.Windows.Forms.Keys.NumPad1:
						{
							// Alt+1 to Alt+5 select a time scale directly, whereas F3 and F4 step
							// through scales.
							Action_Changer_EchelleTemps(1);
							break;
						}

					case global::System.Windows.Forms.Keys.D2:
					case global::System.Windows.Forms.Keys.NumPad2:
						{
							Action_Changer_EchelleTemps(2);
							break;
						}

					case global::System.Windows.Forms.Keys.D3:
					case global::System.Windows.Forms.Keys.NumPad3:
						{
							Action_Changer_EchelleTemps(3);
							break;
						}

					case global::System.Windows.Forms.Keys.D4:
					case global::System.Windows.Forms.Keys.NumPad4:
						{
							Action_Changer_EchelleTemps(4);
							break;
						}

					case global::System.Windows.Forms.Keys.D5:
					case global::System.Windows.Forms.Keys.NumPad5:
						{
							Action_Changer_EchelleTemps(5);
							break;
						}

					case global::System.Windows.Forms.Keys.Home:
						{
							// Alt navigation keys act only when a planning is open.
							if (Planning_Ouvert)
							{
								Action_Aller(eNavigationXgantt.Premiere_Tache_Agrandi);
							}

							break;
						}

					case global::System.Windows.Forms.Keys.End:
						{
							if (Planning_Ouvert)
							{
								Action_Aller(eNavigationXgantt.Derniere_Tache_Agrandi);
							}

							break;
						}

					case global::System.Windows.Forms.Keys.Up:
					case global::System.Windows.Forms.Keys.Down:
						{
							if (Planning_Ouvert)
							{
								Action_Aller(eNavigationXgantt.Offset_Ecran);
							}

							break;
						}

					case global::System.Windows.Forms.Keys.F4:
						{
							if (Planning_Ouvert)
							{
								// Alt+F4 first closes the open planning, with Cancel allowed. With
								// no planning open it closes the main window.
								Planning_Fermer(false, true);
							}
							else
							{
								ribMain.HideOrbDropDown();
								Close();
							}

							break;
						}
				}

				// Every Alt release is marked handled, including keys with no case above.
				e.Handled = true;
			}
			else if (e.Modifiers == global::System.Windows.Forms.Keys.Shift)
			{
				// Shift+Up and Shift+Down are swallowed on release.
				if (e.KeyCode == global::System.Windows.Forms.Keys.Up | e.KeyCode == global::System.Windows.Forms.Keys.Down)
				{
					e.Handled = true;
				}
			}
			else if (e.Modifiers != global::System.Windows.Forms.Keys.Control)
			{
				if (e.KeyCode == global::System.Windows.Forms.Keys.Home)
				{
					if (Planning_Ouvert)
					{
						if (_oPlanning.Type_Planning != eTypePlanning.Service)
						{
							Action_Aller(eNavigationXgantt.Premiere_Tache_Journalier);
						}
						else
						{
							Action_Aller(eNavigationXgantt.Premiere_Tache_Agrandi);
						}
					}

					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.End)
				{
					if (Planning_Ouvert)
					{
						if (_oPlanning.Type_Planning != eTypePlanning.Service)
						{
							Action_Aller(eNavigationXgantt.Derniere_Tache_Journalier);
						}
						else
						{
							Action_Aller(eNavigationXgantt.Derniere_Tache_Agrandi);
						}
					}

					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Up)
				{
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Down)
				{
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Left)
				{
					e.Handled = true;
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Right)
				{
					e.Handled = true;
				}
			}

			// Ctrl+Alt+Y arms the first level, and nothing here disarms it. Ctrl+Alt+N then
			// toggles the second level only once it is armed.
			if (e.Control && e.Alt && e.KeyCode == global::System.Windows.Forms.Keys.Y)
			{
				_blnActiveFonctionCachee_lvl1 = true;
			}

			if (e.Control && e.Alt && e.KeyCode == global::System.Windows.Forms.Keys.N & _blnActiveFonctionCachee_lvl1)
			{
				_blnActiveFonctionCachee_lvl2 = !_blnActiveFonctionCachee_lvl2;
				try
				{
					// The second level sets IdentifiantFct to 2 and shows the alert-lists button.
					// Toggling it off restores 1 and hides the button. Any failure is only written
					// to the console.
					if (_blnActiveFonctionCachee_lvl2)
					{
						_oBag.IdentifiantFct = 2;
						rbtAffichage_ListesAlertes.Visible = true;
						Formulaire_Mettre_A_Jour_Infos_Barre_Status();
					}
					else
					{
						_oBag.IdentifiantFct = 1;
						rbtAffichage_ListesAlertes.Visible = false;
						Formulaire_Mettre_A_Jour_Infos_Barre_Status();
					}
				}
				catch (global::System.Exception ex)
				{
					global::System.Console.WriteLine(ex);
				}
			}
		}

		private void frmMain_MdiChildActivate(object sender, global::System.EventArgs e)
		{
			// MDI activation is ignored while a planning is closing, because Planning_Fermer sets
			// this flag for the whole teardown.
			if (_Planning_En_Cours_Fermeture == true)
			{
				return;
			}

			if (ActiveMdiChild is not null)
			{
				// Each MDI child is cast to frmGanttXGantt to record its MDIType.
				_MDIType_Actif = ((global::VelneTro.frmGanttXGantt)ActiveMdiChild).MDIType;
			}
		}

		/// <summary>
		/// Opens a document in the current language, falling back to the French one. For example,
		/// file "Aide_", extension ".pdf" and language "en" try StartupPath\doc\en\Aide_en.pdf and
		/// then StartupPath\Aide_fr.pdf. When neither exists nothing happens, and launch errors are
		/// ignored.
		/// </summary>
		private void Formulaire_Ouvrir_Doc(string p_Fichier, string p_Extension)
		{
			string w_Cmd = global::System.Windows.Forms.Application.StartupPath + @"\doc\" + _oLocal.Language + @"\" + p_Fichier + _oLocal.Language + p_Extension;
			if (global::System.IO.File.Exists(w_Cmd))
			{
				try
				{
					global::System.Diagnostics.Process.Start(w_Cmd);
				}
				catch
				{
				}
			}
			else
			{
				w_Cmd = global::System.Windows.Forms.Application.StartupPath + @"\" + p_Fichier + "fr" + p_Extension;
				if (global::System.IO.File.Exists(w_Cmd))
				{
					try
					{
						global::System.Diagnostics.Process.Start(w_Cmd);
					}
					catch
					{
					}
				}
			}
		}



		/// <summary>
		/// Runs the Gantt's alert refresh through SafeInvokeMin. Nothing happens while no Gantt
		/// form exists.
		/// </summary>
		public void Actualise_Alerte_Tache(long p_Id_Tache)
		{
			if (_frmGantt is not null)
			{
				this.SafeInvokeMin(() => _frmGantt.Actualise_Alerte_Tache(p_Id_Tache));
			}
		}

		public void CentrerSurTache(long p_Id_Tache)
		{
			if (_frmGantt is not null)
			{
				this.SafeInvokeMin(() => _frmGantt.Centrer_Sur_Tache(p_Id_Tache));
			}
		}

		public string getLignePrincipale(long p_Id_Tache)
		{
			// Callers always get a string: empty when the form is disposed or closing, or when the
			// call times out or throws.
			if (IsDisposed || _blnFormClosing)
				return string.Empty;

			try
			{
				return this.SafeInvokeMin(() => f_Invoke_getLignePrincipale(p_Id_Tache));
			}
			catch (global::System.TimeoutException)
			{
				return string.Empty;
			}
			catch (global::System.Exception)
			{
				return string.Empty;
			}
		}

		public string f_Invoke_getLignePrincipale(long p_Id_Tache)
		{
			if (_frmGantt is not null)
			{
				// The text comes from the main line number of the active display's record, passed
				// as a byte.
				return _frmGantt.GetLigneAffichageTache(p_Id_Tache, (byte)_frmGantt.FormStatus.AffichageActif.Enregistrement.NUM_LIGNE_PRINCIPALE);
			}
			else
			{
				return string.Empty;
			}
		}

		public string GetToolTipAlerte(long p_Id_Tache)
		{
			if (_frmGantt is not null)
			{
				return this.SafeInvokeMin(() => _frmGantt.getToolTipTexte_Tache(p_Id_Tache));
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Sets w_blngetLibelleAlerte for the whole call, so getLibelleAlerte returns an empty
		/// alert in the meantime. The finally block always clears it, even after a timeout.
		/// </summary>
		public string Localiser(int p_IdRes, string p_Identifiant, string p_strformat, params string[] p_strOptions)
		{
			if (IsDisposed || _Planning_En_Cours_Fermeture)
				return string.Empty;
			w_blngetLibelleAlerte = true;
			try
			{
				// A null result is turned into an empty string.
				return this.SafeInvokeMin(() => f_InvokeLocaliser(p_IdRes, p_Identifiant, p_strformat, p_strOptions)) ?? string.Empty;
			}
			catch (global::System.TimeoutException)
			{
				return string.Empty;
			}
			catch (global::System.Exception)
			{
				return string.Empty;
			}
			finally
			{
				w_blngetLibelleAlerte = false;
			}
		}

		private string f_InvokeLocaliser(int p_IdRes, string p_Identifiant, string p_strformat, params string[] p_strOptions)
		{
			try
			{
				if (_oBag is not null)
				{
					return _oBag.Local.GetText_T(p_IdRes, p_Identifiant, p_strformat, p_strOptions);
				}

				return "";
			}
			catch (global::System.Exception ex)
			{
				// A localisation failure returns the exception message as the text instead of
				// throwing.
				return ex.Message;
			}
		}

		public sAlerte getLibelleAlerte(long p_id_Tache, int p_NumAlerte, int p_IdReference, ref int p_Couleur, bool p_blnCourt)
		{
			// The shared flag stops nested or concurrent label requests: while it is set, an empty
			// sAlerte is returned at once.
			if (w_blngetLibelleAlerte || IsDisposed || _Planning_En_Cours_Fermeture) return new sAlerte();
			w_blngetLibelleAlerte = true;
			try
			{
				claAppGestionTache w_oTache = null;
				// The colour is copied into a local and written back only after a successful call,
				// so p_Couleur keeps its input value when an exception occurs.
				var w_Couleur = p_Couleur;
				var res = f_Invoke_getLibelleAlerte(p_id_Tache, p_NumAlerte, p_IdReference, ref w_Couleur, p_blnCourt, -1, ref w_oTache);
				p_Couleur = w_Couleur;
				return res ?? new sAlerte();
			}
			catch (global::System.TimeoutException)
			{
				return new sAlerte();
			}
			catch (global::System.Exception)
			{
				return new sAlerte();
			}
			finally
			{
				w_blngetLibelleAlerte = false;
			}
		}

		private sAlerte f_Invoke_getLibelleAlerte(long p_id_Tache, int p_NumAlerte, int p_IdReference, ref int p_Couleur, bool p_blnCourt, [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(-1L)] long p_IdTache, [global::System.Runtime.InteropServices.Optional] ref claAppGestionTache p_oTache)
		{
			// A new alert collection is built for the task on every call. The text and colour come
			// from GetLibAlerte_Tache, and the colour travels through a ref local.
			claAppGestionTacheAlertesCollection w_oGTAColl = claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, p_id_Tache);
			sAlerte w_sResult = new sAlerte();
			var w_Couleur = w_sResult.Couleur;
			w_sResult.Texte = w_oGTAColl.GetLibAlerte_Tache(p_NumAlerte, p_IdReference, ref w_Couleur, p_blnCourt, -1L, null);
			w_sResult.Couleur = w_Couleur;
			return w_sResult;
		}

		public global::System.Collections.Generic.List<long> GetListeTacheSelecionnees()
		{
			// Returns the Gantt's selected task ids, or an empty list when no Gantt form exists.
			return this.SafeInvokeMin(() => f_Invoke_GetListeTacheSelecionnees());
		}

		public global::System.Collections.Generic.List<long> f_Invoke_GetListeTacheSelecionnees()
		{
			global::System.Collections.Generic.List<long> w_Result = new global::System.Collections.Generic.List<long>();
			if (_frmGantt is not null)
			{
				w_Result = _frmGantt.GetListeTacheSelectionnee();
			}

			return w_Result;
		}

		/// <summary>
		/// Puts the ribbon back in selection mode, unchecks highlighting and sub-diagram, disables
		/// the single and multiple selection menus and clears the status message.
		/// </summary>
		public void Configuration_Menu_Initialiser()
		{
			rbtAccueil_Mise_Evidence.Checked = false;
			rbtAccueil_Sous_Diagramme.Checked = false;
			rbtAccueil_ModeSelection.Checked = true;
			Menu_Ruban_Selection_Tache_Unique(false);
			Menu_Ruban_Selection_Tache_Multiple(false);
			tss_Message.Text = string.Empty;
		}
	}
}
