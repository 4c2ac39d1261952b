/*
 * Drives one run of the V3 scheduling engine and saves its settings. Action_Ordonnancer checks the
 * planning, then fills a cla_interface parameter object from this form, the expert configuration
 * form and the registry coefficients for the current quality level. It then starts a second thread
 * that shows the progress dialog modally, waits on one of two shared wait handles, calls the
 * engine, and shows either the results or an error. fm_enregistrerSession writes the settings back
 * to the system registry, under a sub-chapter chosen by the trb_qualite slider. The _batch flag
 * makes event handlers return early while code is changing controls, and it stays set while
 * results are rebuilt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;
using directplanning.vsordo3;
using DirectPlanning.WinLayer;
using DirectPlanning.DataLayer;

namespace DirectPlanning.WinLayer
{
	partial class frmOrdonnancementV3 : Form
	{
		#region "Méthodes de la classe"
		
		/// <summary>
		/// Runs one scheduling search on the UI thread. It blocks until the progress window
		/// signals, then calls the engine synchronously. _ordoSucces, TopMost and the planning
		/// status are reset on every exit path.
		/// </summary>
		private void Action_Ordonnancer()
		{
			// Every early return and every failure leaves this false, so only a successful engine
			// call sets it true.
			_ordoSucces = false;
			this.TopMost = true;
			this.Refresh();
			
			// The status is set before any check, so both early exits below put it back to Normal.
			_oPlanning.Statut = eStatutPlanning.OrganisationEnCours;
			
			// Right-alignment mode and scheduling cannot run together. The user either cancels the
			// whole run, or the mode is cleared in the registry and the main menu is rebuilt to
			// show the change.
			if (_oPlanning.SysRegistre.Mode_Calage_Droite)
			{
				string message = _oLocal.GetText(Asy.Id_Res, "_#2473", "Le mode 'Calage à droite' n'est pas compatible avec l'ordonnancement.");
				message += System.Environment.NewLine + _oLocal.GetText(Asy.Id_Res, "_#2474", "Voulez-vous désactiver le mode 'Calage à droite' et lancer l'ordonnancement ?");
				if (MessageBox.Show(this, message, "DirectPlanning 4", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					this.TopMost = false;
					_oPlanning.Statut = eStatutPlanning.Normal;
					return;
				}
				_oPlanning.SysRegistre.Mode_Calage_Droite = false;
				_oMain.Configuration_Menu_Planification();
			}
			
			// Only current rows are counted, so deleted tasks do not count. An empty planning
			// stops the run here, before any engine object is built.
			if (_oPlanning.dsTache.TACHE.Select("", "", DataViewRowState.CurrentRows).Length == 0)
			{
				string message = _oLocal.GetText(Asy.Id_Res, "_#2475", "Il n'y a aucune tâche dans le planning, l'ordonnancement ne sera pas lancé.");
				MessageBox.Show(this, message, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#2476", "Ordonnancement"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				this.TopMost = false;
				_oPlanning.Statut = eStatutPlanning.Normal;
				return;
			}
			
			// When _invalide is set, both the parameter object and the engine are rebuilt.
			// Otherwise the previous ones are reused, and init below resets the parameters.
			if (_invalide)
			{
				_param = null;
				_oOrdo = null;
			}
			
			if (_param == null)
			{
				_param = new cla_interface();
			}
			_param.init();
			
			// One launch is made per coefficient row stored for the current quality level. Both
			// counts are set before allocation, and the arrays it sizes are indexed only after it.
			// For example, the eight default rows give ts_alphas eight rows of four weights.
			COL_COEFF_ORDO_V3 coefs = _oPlanning.SysRegistre.Get_Tous_Coefficient_Ordo_V3(_oPlanning.SysRegistre.QUALITE_RECHERCHE);
			_param.ts_nbLaunch = coefs.Count;
			_param.ts_nbCriteres = 4;
			_param.allocation();
			// All four criteria are switched on here whatever the expert form's checkboxes say;
			// the weights per launch come from the coefficients.
			_param.critereActif[0] = true;
			_param.critereActif[1] = true;
			_param.critereActif[2] = true;
			_param.critereActif[3] = true;
			
			// These two values are parsed from the Text of the up-down controls, while the
			// genetic-algorithm values below are read from Value.
			_param.ts_nbIterMax = int.Parse(_frmConfigExpert.upd_nbIterMax.Text);
			_param.ts_nbIterSansAmelMax = int.Parse(_frmConfigExpert.upd_nbIterSansAmelMax.Text);
			// -1 is also the value fm_enregistrerSession stores for Taille_Liste_Tabou.
			_param.ts_tailleListe = -1;
			
			_param.activerFlexible = chk_affectation.Checked;
			_param.activerAg = chk_activerAG.Checked;
			
			int compteur = 0;
			// Each ts_alphas row is filled in the order Cmax, Lmax, ETi, EUi. For example, default
			// row 2 becomes {0.7, 0.1, 0.25, 0.5}.
			foreach (COEFF_ORDO_V3 coef in coefs)
			{
				_param.ts_alphas[compteur][0] = (double)coef.COEFF_CMAX;
				_param.ts_alphas[compteur][1] = (double)coef.COEFF_LMAX;
				_param.ts_alphas[compteur][2] = (double)coef.COEFF_ETI;
				_param.ts_alphas[compteur][3] = (double)coef.COEFF_EUI;
				compteur += 1;
			}
			
			_param.ts_grandVoisinage = _frmConfigExpert.chk_grandVoisinage.Checked;
			_param.ts_modeReprise = _frmConfigExpert.chk_reprise.Checked;
			_param.ts_gdVoisinageCondition = 0;

			// Math.Round with no mode uses banker's rounding, so a value of 2.5 becomes 2 and 3.5
			// becomes 4.
			_param.ag_N = (int)Math.Round(_frmConfigExpert.upd_taillePopulation.Value);
			_param.ag_nbGenMax = (int)Math.Round(_frmConfigExpert.upd_genMax.Value);
			_param.ag_nbGenSansAmelMax = (int)Math.Round(_frmConfigExpert.upd_genSansAmel.Value);
			_param.ag_probaMutation = (int)Math.Round(_frmConfigExpert.upd_mutation.Value);
			
			_param.miseAjourGraphique = false;
			
			// The UI thread and both handles are passed to the progress form in ThreadProc. Both
			// handles are auto-reset and are recreated on every run.
			_threadPrincipal = Thread.CurrentThread;
			_eventHandle[0] = new EventWaitHandle(false, EventResetMode.AutoReset);
			_eventHandle[1] = new EventWaitHandle(false, EventResetMode.AutoReset);
			
			if (_oOrdo == null)
			{
				// The engine holds the planning by reference. It is reused across runs until
				// _invalide or an exception clears it.
				_oOrdo = new claAppOrdonnancement(_oBag, ref _oPlanning);
			}
			
			_frmBP = new frmOrdonnancementBPv3(ref _oBag, ref _oPlanning);
			_frmBP.Location = this.Location;
			
			// ShowDialog runs its own message loop on this new thread, so the progress dialog
			// keeps working while ordonnancer below holds the UI thread.
			Thread td = new Thread(ThreadProc);
			td.Start();
			this.SendToBack();
			
			WaitHandle[] handles = _eventHandle;
			// The UI thread blocks until the progress side signals either handle; the engine is
			// not called before that.
			WaitHandle.WaitAny(handles);
			
			try
			{
				// The start time is taken after the wait, so the elapsed time covers only the
				// engine call and the display of results.
				DateTime dt1 = DateTime.Now;
				
				bool activerAG = chk_activerAG.Checked;
				// activerAG is passed by ref, and the checkbox is set from whatever value the
				// engine leaves in it.
				_ordoSucces = _oOrdo.ordonnancer(ref _param, ref activerAG);
				chk_activerAG.Checked = activerAG;
				
				if (_ordoSucces)
				{
					btn_voirSolution.Enabled = true;
					btn_voirSolution2.Enabled = true;
					
					// _batch stays true while the results are rebuilt, so handlers that test it,
					// such as trb_qualite_ValueChanged, ignore control changes made here. It is
					// cleared after the try block.
					_batch = true;
					
					// ag_echec takes precedence over arretDemande. After a genetic-phase failure
					// the checkbox is cleared, and TopMost stays set until the common reset at the
					// end.
					if (_param.ag_echec)
					{
						string message = _oLocal.GetText(Asy.Id_Res, "_#2477", "La méthode de diversification est en échec sur ce planning.%/" +
						                                 "Elle est automatiquement désactivée pour les lancements futurs.");
						message += System.Environment.NewLine + _oLocal.GetText(Asy.Id_Res, "_#2478", "Les solutions proposées sont celles trouvées par la recherche Tabou.");
						message += System.Environment.NewLine;
						MessageBox.Show(this, message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
						chk_activerAG.Checked = false;
					}
					else if (_param.arretDemande)
					{
						this.TopMost = false;
					}
					
					// The results now match the current parameters, so the next run reuses _param
					// and _oOrdo.
					_invalide = false;
					rafraichirClassement();
					construireGraphique();
					Tab_Resultats.SelectTab(0);
					
					DateTime dt2 = DateTime.Now;
					// Minutes are the floored total minutes and seconds the leftover seconds. For
					// example, 125.4 s is shown as "02:05".
					lbl_temps.Text = Math.Floor(dt2.Subtract(dt1).TotalMinutes).ToString("00") + ":" + dt2.Subtract(dt1).Seconds.ToString("00");
					lbl_graphHisto.Visible = true;
					this.BringToFront();
					Action_AfficherSolutionSelectionnee();
				}
				else
				{
					// On a false result, ordoTermine is set for the progress side, and the thread
					// waits for one more signal before showing the message. The two catch blocks
					// below follow the same steps.
					_param.ordoTermine = true;
					handles = _eventHandle;
					WaitHandle.WaitAny(handles);
					MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#3956", "Internal error : %1", _oOrdo.Last_Error),
					                "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
			catch (cla_ordoException oErr)
			{
				_param.ordoTermine = true;
				handles = _eventHandle;
				WaitHandle.WaitAny(handles);
				
				// The inner exception is cast to claException and shown as is. Without one, a
				// message is built from the ordo exception itself.
				if (oErr.InnerException != null)
				{
					Form fenetre = this;
					claException erreur = (claException)oErr.InnerException;
					frmErreurSimple.afficherErreur(ref fenetre, ref erreur, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#1064", "Ordonnancement"));
				}
				else
				{
					Form fenetre = this;
					claException erreur = new claException(construireMessageErreur(ref oErr));
					frmErreurSimple.afficherErreur(ref fenetre, ref erreur, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#1064", "Ordonnancement"));
				}
				
				// The engine is dropped after any exception so the next run builds a new one;
				// _param is kept.
				_oOrdo = null;
			}
			catch (Exception oErr)
			{
				_param.ordoTermine = true;
				handles = _eventHandle;
				WaitHandle.WaitAny(handles);
				Form fenetre = this;
				claException erreur = new claException(oErr.Message);
				frmErreurSimple.afficherErreur(ref fenetre, ref erreur, "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#1064", "Ordonnancement"));
				_oOrdo = null;
			}
			
			// The reset below runs after success, after a false result and after either caught
			// exception.
			_param.ts_termine = true;
			this.TopMost = false;
			this.BringToFront();
			_batch = false;
			_oPlanning.Statut = eStatutPlanning.Normal;
		}
		
		/// <summary>
		/// Five passes, one per quality level: moving the slider to i makes fm_enregistrerSession
		/// write the sub-chapter for level i+1. The expert parameters and default coefficients for
		/// that level are restored before saving.
		/// </summary>
		private void Action_Valeurs_Par_Defaut()
		{
			this.SuspendLayout();
			for (int i = 0; i <= 4; i++)
			{
				trb_qualite.Value = i;
				_frmConfigExpert.Action_RestoreParametres(i + 1);
				Action_Coefficient_Par_Defaut(i + 1);
				fm_enregistrerSession();
			}
			
			// The weights and checkboxes are set only after the loop, so the loop's saves still
			// hold the previous weights.
			trb_EUi.Value = 15;
			trb_ETi.Value = 10;
			trb_Lmax.Value = 10;
			trb_Cmax.Value = 5;
			
			chk_activerAG.Checked = true;
			chk_affectation.Checked = false;
			
			this.ResumeLayout();
			// The loop left the slider at 4, so setting 0 raises ValueChanged. When _batch is
			// false, that handler selects the lowest level and saves the default weights and
			// checkboxes.
			trb_qualite.Value = 0;
		}
		
		/// <summary>
		/// Stores eight coefficient rows for level w_intCpt, which Action_Valeurs_Par_Defaut calls
		/// with 1 to 5. Rows 0–3 mix all four criteria, and rows 4–7 each give weight 1 to a single
		/// criterion.
		/// </summary>
		public void Action_Coefficient_Par_Defaut(int w_intCpt)
		{
			var colDefaut = new COL_COEFF_ORDO_V3();
			COEFF_ORDO_V3 coeffOrdo;
			
			coeffOrdo = new COEFF_ORDO_V3();
			coeffOrdo.ID_LIGNE = 0;
			coeffOrdo.COEFF_CMAX = 0.25m;
			coeffOrdo.COEFF_EUI = 0.25m;
			coeffOrdo.COEFF_ETI = 0.25m;
			coeffOrdo.COEFF_LMAX = 0.25m;
			colDefaut.Add(coeffOrdo);
			
			coeffOrdo = new COEFF_ORDO_V3();
			coeffOrdo.ID_LIGNE = 1;
			coeffOrdo.COEFF_CMAX = 0.33m;
			coeffOrdo.COEFF_EUI = 0.33m;
			coeffOrdo.COEFF_ETI = 0.33m;
			coeffOrdo.COEFF_LMAX = 0.1m;
			colDefaut.Add(coeffOrdo);
			
			coeffOrdo = new COEFF_ORDO_V3();
			coeffOrdo.ID_LIGNE = 2;
			coeffOrdo.COEFF_CMAX = 0.7m;
			coeffOrdo.COEFF_EUI = 0.5m;
			coeffOrdo.COEFF_ETI = 0.25m;
			coeffOrdo.COEFF_LMAX = 0.1m;
			colDefaut.Add(coeffOrdo);
			
			coeffOrdo = new COEFF_ORDO_V3();
			coeffOrdo.ID_LIGNE = 3;
			coeffOrdo.COEFF_CMAX = 0.3m;
			coeffOrdo.COEFF_EUI = 0.3m;
			coeffOrdo.COEFF_ETI = 0.7m;
			coeffOrdo.COEFF_LMAX = 0;
			colDefaut.Add(coeffOrdo);
			
			coeffOrdo = new COEFF_ORDO_V3();
			coeffOrdo.ID_LIGNE = 4;
			coeffOrdo.COEFF_CMAX = 1;
			coeffOrdo.COEFF_EUI = 0;
			coeffOrdo.COEFF_ETI = 0;
			coeffOrdo.COEFF_LMAX = 0;
			colDefaut.Add(coeffOrdo);
			
			coeffOrdo = new COEFF_ORDO_V3();
			coeffOrdo.ID_LIGNE = 5;
			coeffOrdo.COEFF_CMAX = 0;
			coeffOrdo.COEFF_EUI = 1;
			coeffOrdo.COEFF_ETI = 0;
			coeffOrdo.COEFF_LMAX = 0;
			colDefaut.Add(coeffOrdo);
			
			coeffOrdo = new COEFF_ORDO_V3();
			coeffOrdo.ID_LIGNE = 6;
			coeffOrdo.COEFF_CMAX = 0;
			coeffOrdo.COEFF_EUI = 0;
			coeffOrdo.COEFF_ETI = 1;
			coeffOrdo.COEFF_LMAX = 0;
			colDefaut.Add(coeffOrdo);
			
			coeffOrdo = new COEFF_ORDO_V3();
			coeffOrdo.ID_LIGNE = 7;
			coeffOrdo.COEFF_CMAX = 0;
			coeffOrdo.COEFF_EUI = 0;
			coeffOrdo.COEFF_ETI = 0;
			coeffOrdo.COEFF_LMAX = 1;
			colDefaut.Add(coeffOrdo);
			
			_oPlanning.SysRegistre.Set_Tous_Coefficient_Ordo_V3(w_intCpt, colDefaut);
		}
		
		/// <summary>
		/// Runs on the worker thread and gives the progress form the shared parameters, the
		/// handles, the UI thread and the engine before showing it modally. The thread ends when
		/// the dialog closes.
		/// </summary>
		private void ThreadProc()
		{
			_frmBP.v_param = _param;
			_frmBP.v_threadPrincipal = _threadPrincipal;
			_frmBP.v_eventHandle = _eventHandle;
			_frmBP.Ordo = _oOrdo;
			_frmBP.Formulaire_Configurer();
			_frmBP.BringToFront();
			_frmBP.Location = this.Location;
			_frmBP.ShowDialog();
		}
		
		#endregion
		#region "Evenements"
		
		private void btn_ordonnancer_Click(object sender, EventArgs e)
		{
			// At least one row must exist in the expert form's coefficient grid before a run
			// starts.
			if (_frmConfigExpert.gri_Coefficient.Rows.Count == 0)
			{
				MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2480", "Veuillez sélectionner au moins un critère à optimiser"),
				                "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			Action_Ordonnancer();
			// After the run, whatever its outcome, the main form goes behind and this form is
			// activated.
			_oMain.SendToBack();
			this.Activate();
			this.BringToFront();
		}
		
		private void btn_fermer_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void btn_voirSolution_Click(object sender, EventArgs e)
		{
			Action_AfficherSolutionSelectionnee();
		}
		
		private void btn_restore_Click(object sender, EventArgs e)
		{
			// The reduced window is placed at the grid's screen position, raised by the label's
			// height, and receives the first three cells of each quality row.
			_frmReduit = new frmOrdonnancementReduit();
			Point pnt = this.PointToScreen(gri_qualite.Location);
			pnt.Y -= lbl_qualite.Height;
			_frmReduit.Location = pnt;
			_frmReduit.frmOrdonnancement = this;

			foreach (DataGridViewRow row in gri_qualite.Rows)
			{
				var temp = _frmReduit.table.Rows[_frmReduit.table.Rows.Add()];
				temp.Cells[0].Value = row.Cells[0].Value;
				temp.Cells[1].Value = row.Cells[1].Value;
				temp.Cells[2].Value = row.Cells[2].Value;
			}
			
			// The current solution is coloured red, and the selected row's first cell, cast to
			// int, is taken as the solution number to select.
			if (gri_qualite.SelectedRows.Count > 0)
			{
				_frmReduit.numeroSolutionEnCours = numeroSolutionEnCours;
				colorerLigne(numeroSolutionEnCours, _frmReduit.table, Color.Red);
				selectionnerSolution((int)gri_qualite.SelectedRows[0].Cells[0].Value, _frmReduit.table);
				selectionnerSolution((int)gri_qualite.SelectedRows[0].Cells[0].Value, _frmReduit.table);
			}

			// This form is hidden, and the reduced window is shown with this form as its owner.
			this.Visible = false;
			_frmReduit.Show(this);
		}
		
		private void rdb_analyse_CheckedChanged(object sender, EventArgs e)
		{
			construireGraphique();
		}

		private void chk_analysexxx_CheckedChanged(object sender, EventArgs e)
		{
			construireGraphique();
		}
		
		private void chk_affNumero_CheckedChanged(object sender, EventArgs e)
		{
			construireGraphique();
		}
		
		private void btn_rafraichir_Click(object sender, EventArgs e)
		{
			// A refresh needs at least one of the four criterion checkboxes ticked.
			if (!chk_TSLmax.Checked && !chk_TSCmax.Checked && !chk_TSETi.Checked && !chk_TSEUi.Checked)
			{
				MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2480", "Veuillez sélectionner au moins un critère à optimiser"),
				                "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			// While a run or another handler has _batch set, the refresh is skipped. Setting the
			// flag around rafraichirClassement stops handlers it triggers from re-entering.
			if (_batch) return;
			_batch = true;
			rafraichirClassement();
			_batch = false;
		}
		
		/// <summary>
		/// The _batch guard keeps this handler from re-entering when ajusteParametres or majChkAG
		/// change controls, and makes it inactive while results are being rebuilt.
		/// </summary>
		private void trb_qualite_ValueChanged(object sender, EventArgs e)
		{
			if (_batch) return;
			_batch = true;
			
			// Slider positions 0 to 4 map to the five quality levels; any other value leaves both
			// texts unchanged.
			switch (trb_qualite.Value)
			{
				case 0:
					lbl_titreQualite.Text = _oLocal.GetText(Asy.Id_Res, "_#2432", "Faible");
					btn_configuration.Text = _oLocal.GetText(Asy.Id_Res, "_#3250", "Configuration faible …") + " ";
					break;
				case 1:
					lbl_titreQualite.Text = _oLocal.GetText(Asy.Id_Res, "_#2433", "Moyenne");
					btn_configuration.Text = _oLocal.GetText(Asy.Id_Res, "_#3251", "Configuration moyenne …") + " ";
					break;
				case 2:
					lbl_titreQualite.Text = _oLocal.GetText(Asy.Id_Res, "_#2434", "Intermédiaire");
					btn_configuration.Text = _oLocal.GetText(Asy.Id_Res, "_#3252", "Configuration intermédiare …") + " ";
					break;
				case 3:
					lbl_titreQualite.Text = _oLocal.GetText(Asy.Id_Res, "_#2435", "Elevée");
					btn_configuration.Text = _oLocal.GetText(Asy.Id_Res, "_#3253", "Configuration élevée …") + " ";
					break;
				case 4:
					lbl_titreQualite.Text = _oLocal.GetText(Asy.Id_Res, "_#2436", "Très élevée");
					btn_configuration.Text = _oLocal.GetText(Asy.Id_Res, "_#3254", "Configuration très élevée …") + " ";
					break;
			}
			
			ajusteParametres();
			_frmConfigExpert.majChkAG();
			fm_enregistrerSession();
			
			_batch = false;
		}
		
		private void chk_limiterSolutions_CheckedChanged(object sender, EventArgs e)
		{
			if (_batch) return;
			_batch = true;
			
			if (chk_limiterSolutions.Checked)
			{
				lbl_nombreSolution.Enabled = true;
				upd_nombreSolutions.Enabled = true;
			}
			else
			{
				lbl_nombreSolution.Enabled = false;
				upd_nombreSolutions.Enabled = false;
			}
			
			// The enabled state is not saved; only the checkbox value is written, as
			// Limiter_Solutions.
			fm_enregistrerSession();
			
			_batch = false;
		}
		
		private void upd_nombreSolutions_ValueChanged(object sender, EventArgs e)
		{
			if (_batch) return;
			_batch = true;
			
			fm_enregistrerSession();
			
			_batch = false;
		}
		
		/// <summary>
		/// Saves the general V3 settings first, then the per-level settings under the sub-chapter
		/// for trb_qualite.Value + 1. For example, slider 2 gives QUALITE_RECHERCHE 3 and
		/// V3_Niveau_Recherche3.
		/// </summary>
		public void fm_enregistrerSession()
		{
			eSousChapitreSysRegistre_Ordonnancement eso = 0;
			claSysRegistre oSysReg = _oPlanning.SysRegistre;
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.V3, eCleSysRegistre_Ordonnancement_V3.Affectation_Flexible, chk_affectation.Checked);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.V3, eCleSysRegistre_Ordonnancement_V3.Limiter_Solutions, chk_limiterSolutions.Checked);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.V3, eCleSysRegistre_Ordonnancement_V3.Poids_Cmax, trb_Cmax.Value);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.V3, eCleSysRegistre_Ordonnancement_V3.Poids_ETi, trb_ETi.Value);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.V3, eCleSysRegistre_Ordonnancement_V3.Poids_EUi, trb_EUi.Value);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.V3, eCleSysRegistre_Ordonnancement_V3.Poids_Lmax, trb_Lmax.Value);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.V3, eCleSysRegistre_Ordonnancement_V3.Nombre_Solutions, (int)upd_nombreSolutions.Value);
			
			
			oSysReg.QUALITE_RECHERCHE = trb_qualite.Value + 1;
			// A slider value outside 0 to 4 matches no case, so eso stays 0.
			switch (trb_qualite.Value + 1)
			{
				case 1:
					eso = eSousChapitreSysRegistre_Ordonnancement.V3_Niveau_Recherche1;
					break;
				case 2:
					eso = eSousChapitreSysRegistre_Ordonnancement.V3_Niveau_Recherche2;
					break;
				case 3:
					eso = eSousChapitreSysRegistre_Ordonnancement.V3_Niveau_Recherche3;
					break;
				case 4:
					eso = eSousChapitreSysRegistre_Ordonnancement.V3_Niveau_Recherche4;
					break;
				case 5:
					eso = eSousChapitreSysRegistre_Ordonnancement.V3_Niveau_Recherche5;
					break;
			}
			// Activer_Ag goes to PARAMETRES_V3_AVANCE, which is the same for every level; the keys
			// below go to the selected level's sub-chapter.
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.PARAMETRES_V3_AVANCE, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Activer_Ag, chk_activerAG.Checked);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Prend_Cmax, _frmConfigExpert.chk_Cmax.Checked);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Prend_ETi, _frmConfigExpert.chk_ETi.Checked);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Prend_EUi, _frmConfigExpert.chk_EUi.Checked);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Prend_Lmax, _frmConfigExpert.chk_Lmax.Checked);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Gen_Max, _frmConfigExpert.upd_genMax.Value);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Gen_Sans_Amelioration, _frmConfigExpert.upd_genSansAmel.Value);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Taille_Population, _frmConfigExpert.upd_taillePopulation.Value);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.PROBABILITE_MUTATION, _frmConfigExpert.upd_mutation.Value);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Mode_Diversification, _frmConfigExpert.chk_grandVoisinage.Checked);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Option_Reboot, _frmConfigExpert.chk_reprise.Checked);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Nb_Iterations_Max, _frmConfigExpert.upd_nbIterMax.Value);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Nb_Iterations_Sans_Amelioration_Max, _frmConfigExpert.upd_nbIterSansAmelMax.Value);
			// -1 matches the ts_tailleListe value Action_Ordonnancer passes to the engine.
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Taille_Liste_Tabou, -1);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Calibrage_Coeff, _frmConfigExpert.chk_choisirCoeff.Checked);
			oSysReg.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eso, eCleSysRegistre_Ordonnancement_V3_Niveau_Recherche.Calibrage_AG, _frmConfigExpert.chk_choisirAG.Checked);
		}
		#endregion
	}
}
