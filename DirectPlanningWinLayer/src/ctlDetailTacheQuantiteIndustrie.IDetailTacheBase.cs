/*
 * Puts the task's start and finish state onto the industrial-quantity detail panel.
 * Control_Agencer reads the shared _oClasseGestion and _oPlanning, and only repeats its layout
 * when the start or finish state has changed since the last run; it tracks this in
 * _intDernierEtat. Lock rules come from _ModeSaisie and the current user, and they are worked out
 * again in Control_Agencer and in Verrouiller. Localiser fills every caption from resources with
 * French defaults, and Raz_Controle clears the date bounds before the next task is shown.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer;

public partial class ctlDetailTacheQuantiteIndustrie : UserControl, IDetailTacheBase
{
	#region IDetailTacheBase implementation

	/// <summary>
	/// The method runs in fixed stages. It first works out the state change, then units and
	/// colours, then visibility from the start flag and the quantities, then editability by
	/// time-entry method and lock, and finally the registry constraints on the method choice.
	/// Because every stage overwrites the earlier ones, their order decides the final result.
	/// </summary>
	public void Control_Agencer()
	{
		bool blnSuppOnWait = false;

		// With no management object there is nothing to lay out, and the state is left unchanged.
		if (_oClasseGestion is null)
			return;

		// _intDernierEtat holds the last state laid out: 0 before any layout, 1 for started, 2 for
		// finished. For example, from state 0 a started task moves to 1 and the layout runs, but a
		// second call while it is still started returns at once from case 1. From state 2 only a
		// started task triggers a new layout. Any other value skips the switch and always lays
		// out.
		switch (_intDernierEtat)
		{
			case 0:
				{
					if (_oClasseGestion.Commencer)
					{
						_intDernierEtat = 1;
					}
					else if (_oClasseGestion.Terminer)
					{
						_intDernierEtat = 2;
					}
					else
					{
						return;
					}

					break;
				}

			case 1:
				{
					// Started is tested before finished, so a task that is both stays in state 1
					// with no new layout.
					if (_oClasseGestion.Commencer)
					{
						return;
					}
					else if (_oClasseGestion.Terminer)
					{
						_intDernierEtat = 2;
					}
					else
					{
						return;
					}

					break;
				}

			case 2:
				{
					if (_oClasseGestion.Commencer)
					{
						_intDernierEtat = 1;
					}
					else
					{
						return;
					}

					break;
				}
		}

		if (!_blnActionEnCours)
		{
			blnSuppOnWait = true;
			_blnActionEnCours = true;
		}

		// Restricted worker mode locks the fields, unless the current user passes
		// Test_Acces_Restreint, which lifts the lock.
		bool blnVerrou = _ModeSaisie == eModeSaisie.OuvrierRestreint;
		if (_oPlanning.Utilisateur_Courant.Test_Acces_Restreint())
			blnVerrou = false;

		val_Quantite_Prevue.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production;
		val_Quantite_Realise.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production;
		tps_Cadence_Prevu.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production + "/h";
		tps_Cadence_Realise.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production + "/h";
		val_Quantite_Non_Conforme.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production;
		val_Quantite_Prevue.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production;
		tps_Cadence_Realise.Visible = true;
		// %1 in the tooltip is replaced by the task's percentage of the planned rate.
		tps_Cadence_Realise.SetToolTip(_obag.Local.GetText(Asy.Id_Res, "_#1341", "%1 % de la cadence prévue", _oClasseGestion.Pourcentage_Cadence_Prevu_UO_Produire.ToString()));

		// Sets the background of the achieved-rate box from the quality indicator. An indicator
		// value not listed leaves the previous colour in place.
		switch (_oClasseGestion.Indicateur_Qualite_Cadence_Realisee)
		{
			case OV2_Planning.ActivityAttribute.XET_INDICATEUR.X_INDICATEUR_ROUGE:
				{
					tps_Cadence_Realise.BoxRoBackColor = Color.LemonChiffon;
					break;
				}

			case OV2_Planning.ActivityAttribute.XET_INDICATEUR.X_INDICATEUR_ORANGE:
				{
					tps_Cadence_Realise.BoxRoBackColor = Color.Orange;
					break;
				}

			case OV2_Planning.ActivityAttribute.XET_INDICATEUR.X_INDICATEUR_JAUNE:
				{
					tps_Cadence_Realise.BoxRoBackColor = Color.Yellow;
					break;
				}

			case OV2_Planning.ActivityAttribute.XET_INDICATEUR.X_INDICATEUR_KAKI:
				{
					tps_Cadence_Realise.BoxRoBackColor = Color.LightGreen;
					break;
				}

			case OV2_Planning.ActivityAttribute.XET_INDICATEUR.X_INDICATEUR_VERT:
				{
					// A green indicator is shown in bright green only when a planned rate exists.
					// With a planned rate of 0 it gets the neutral colour instead.
					if (_oClasseGestion.Cadence_Prevue > 0)
					{
						tps_Cadence_Realise.BoxRoBackColor = Color.FromArgb(0, 255, 0);
					}
					else
					{
						tps_Cadence_Realise.BoxRoBackColor = Color.LemonChiffon;
					}

					break;
				}
		}

		// Time and quantity controls are shown only once the task is started. The quantity fields
		// may be hidden again just below.
		dte_Visu_Debut_Initiale.Visible = _oClasseGestion.Commencer;
		dte_Visu_Fin_Initiale.Visible = _oClasseGestion.Commencer;
		lbl_Type_Saisie.Visible = _oClasseGestion.Commencer;
		chk_Saisie_Temps.Visible = _oClasseGestion.Commencer;
		rdo_Duree.Visible = _oClasseGestion.Commencer;
		rdo_Fin.Visible = _oClasseGestion.Commencer;
		rdo_Pointage.Visible = _oClasseGestion.Commencer;
		val_Quantite_Conforme.Visible = _oClasseGestion.Commencer;
		val_Quantite_Non_Conforme.Visible = _oClasseGestion.Commencer;
		val_Quantite_Prevue.Visible = _oClasseGestion.Commencer;
		val_Quantite_Realise.Visible = _oClasseGestion.Commencer;
		chk_Terminer.Visible = _oClasseGestion.Commencer;
		prg_Realiser.Visible = _oClasseGestion.Commencer;

		// Any time-entry method other than zero checks the time box. The no-time case below
		// unchecks it again.
		if ((int)_oClasseGestion.Methode_Saisie_Temps != 0)
		{
			chk_Saisie_Temps.Checked = true;
		}

		// All quantity and rate fields are hidden when the resource is not loaded, has a blank
		// work-unit code, or the planned quantity is 0. This overrides the visibility set just
		// above. For example, a loaded resource with unit code "  " is hidden, because Trim leaves
		// it empty.
		if (!_oClasseGestion.Ressource.EstCharger || _oClasseGestion.Ressource.Enregistrement.COD_UNITE_OEUVRE.Trim().Length == 0 || _oClasseGestion.Quantite_Prevue == 0)
		{
			val_Quantite_Realise.Visible = false;
			val_Quantite_Non_Conforme.Visible = false;
			val_Quantite_Conforme.Visible = false;
			val_Quantite_Prevue.Visible = false;
			val_Visu_Quantite_Prevue.Visible = false;
			tps_Cadence_Prevu.Visible = false;
			val_Visu_Quantite_Realise.Visible = false;
			tps_Cadence_Realise.Visible = false;
			lbl_Colonne_Quantite.Visible = false;
			lbl_Colonne_Cadence.Visible = false;
		}
		else
		{
			val_Quantite_Realise.Visible = _oClasseGestion.Commencer;
			val_Quantite_Non_Conforme.Visible = _oClasseGestion.Commencer;
			val_Quantite_Conforme.Visible = _oClasseGestion.Commencer;
			val_Quantite_Prevue.Visible = _oClasseGestion.Commencer;
			val_Quantite_Realise.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production;
			val_Quantite_Non_Conforme.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production;
			val_Quantite_Conforme.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production;
			val_Quantite_Prevue.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production;
			val_Visu_Quantite_Prevue.Visible = true;
			val_Visu_Quantite_Realise.Visible = true;
			tps_Cadence_Prevu.Visible = true;
			tps_Cadence_Realise.Visible = true;
			tps_Cadence_Prevu.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production + "/h";
			tps_Cadence_Realise.LabelUnite = _oClasseGestion.Libelle_Unite_Oeuvre_Production + "/h";
			lbl_Colonne_Quantite.Visible = true;
			lbl_Colonne_Cadence.Visible = true;
		}

		if (_oClasseGestion.Commencer)
		{
			btn_Recherche_Date.Enabled = !blnVerrou;
			dte_Debut_Reelle.ReadOnly = false;

			// The refresh line is shown first. The no-time case switches it off again.
			f_Affiche_Ligne_Actualiser(true);

			switch (_oClasseGestion.Methode_Saisie_Temps)
			{
				case (short)eMethodeSaisieTemps.X_PAS_DE_TEMPS:
					{
						tps_Visu_Reglage_Realise.Visible = false;
						chk_Saisie_Temps.Checked = false;
						pnl_Visu_Temps.Visible = false;
						pnl_Visu_Pointage.Visible = false;
						lbl_Avert.Visible = false;
						f_Affiche_Ligne_Realiser(false);
						f_Affiche_Ligne_Restant(false);
						f_Affiche_Ligne_Actualiser(false);
						// With no time entry, a partial-completion line appears only when some
						// quantity is already recorded.
						if (_oClasseGestion.Quantite_Realisee > 0)
						{
							f_Affiche_Ligne_Realiser_Partiel();
						}

						if (!chk_Saisie_Temps.Checked)
						{
							rdo_Duree.Visible = false;
							rdo_Fin.Visible = false;
							rdo_Pointage.Visible = false;
						}

						break;
					}

				// In duration mode the time fields take input unless locked, while the real end
				// date stays hidden and read-only.
				case (short)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_DUREE:
					{
						tps_Visu_Reglage_Realise.Visible = true;
						pnl_Visu_Temps.Visible = true;
						pnl_Visu_Pointage.Visible = false;
						tps_Cadence_Realise.Visible = true;
						tps_Visu_Reglage_Realise.BoxVisible = true;
						tps_Reglage_Realise.ReadOnly = blnVerrou;
						tps_Arret_Reglage_Realise.ReadOnly = blnVerrou;
						tps_Arret_Passage_Realise.ReadOnly = blnVerrou;
						tps_Passage_Realise.ReadOnly = blnVerrou;
						dte_Fin_Reelle.ReadOnly = true;
						tps_Pauses.Visible = false;
						dte_Fin_Reelle.Visible = false;
						lbl_Avert.Visible = false;
						f_Affiche_Ligne_Realiser(true);
						f_Affiche_Ligne_Restant(true);
						break;
					}

				// In end-time mode the pass time is read-only and the real end date takes input.
				// The inactivity field and the warning label are shown.
				case (short)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_HEURE_FIN:
					{
						tps_Visu_Reglage_Realise.Visible = true;
						pnl_Visu_Temps.Visible = true;
						pnl_Visu_Pointage.Visible = false;
						tps_Cadence_Realise.Visible = true;
						tps_Visu_Reglage_Realise.BoxVisible = true;
						tps_Reglage_Realise.ReadOnly = blnVerrou;
						tps_Arret_Reglage_Realise.ReadOnly = blnVerrou;
						tps_Arret_Passage_Realise.ReadOnly = blnVerrou;
						tps_Passage_Realise.ReadOnly = true;
						dte_Fin_Reelle.ReadOnly = blnVerrou;
						tps_Pauses.Visible = true;
						dte_Fin_Reelle.Visible = true;
						lbl_Avert.Visible = true;
						f_Affiche_Ligne_Realiser(true);
						f_Affiche_Ligne_Restant(true);
						break;
					}

				// In clocking mode the time panel gives way to the clocking panel and its
				// timestamp. The achieved rate is hidden.
				case (short)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_POINTAGE:
					{
						tps_Visu_Reglage_Realise.Visible = true;
						pnl_Visu_Temps.Visible = false;
						pnl_Visu_Pointage.Visible = true;
						tps_Visu_Reglage_Realise.BoxVisible = false;
						tps_Cadence_Realise.Visible = false;
						dte_Pointage.Visible = true;
						dte_Pointage.ReadOnly = blnVerrou;
						lbl_Avert.Visible = false;
						f_Affiche_Ligne_Realiser(true);
						f_Affiche_Ligne_Restant(true);
						break;
					}
			}

			// Once a pass time has been recorded, the set-up-finished box can no longer be
			// changed.
			if (_oClasseGestion.Duree_Passage_Realise > 0)
			{
				chk_Reglage_Realise_Termine.ReadOnly = true;
			}
			else
			{
				chk_Reglage_Realise_Termine.ReadOnly = blnVerrou;
			}

			// A finished or locked task freezes every time field, the method radios and the start
			// box. Quantities stay editable unless the task is locked, so a finished but unlocked
			// task still accepts corrected quantities.
			if (_oClasseGestion.Terminer | blnVerrou)
			{
				chk_Saisie_Temps.ReadOnly = true;
				dte_Debut_Reelle.ReadOnly = true;
				dte_Fin_Reelle.ReadOnly = true;
				tps_Reglage_Realise.ReadOnly = true;
				tps_Arret_Reglage_Realise.ReadOnly = true;
				tps_Arret_Passage_Realise.ReadOnly = true;
				tps_Passage_Realise.ReadOnly = true;
				dte_Fin_Reelle.ReadOnly = true;
				val_Quantite_Realise.ReadOnly = blnVerrou;
				val_Quantite_Non_Conforme.ReadOnly = blnVerrou;
				rdo_Aucune.Enabled = false;
				rdo_Duree.Enabled = false;
				rdo_Fin.Enabled = false;
				rdo_Pointage.Enabled = false;
				chk_Reglage_Realise_Termine.ReadOnly = true;
				chk_Commencer.ReadOnly = true;
				btn_Recherche_Date.Visible = false;
				dte_Pointage.ReadOnly = true;
			}
			else
			{
				chk_Saisie_Temps.ReadOnly = blnVerrou;
				rdo_Aucune.Enabled = !blnVerrou;
				rdo_Duree.Enabled = !blnVerrou;
				rdo_Fin.Enabled = !blnVerrou;
				rdo_Pointage.Enabled = !blnVerrou;
				dte_Pointage.ReadOnly = blnVerrou;
				chk_Commencer.ReadOnly = blnVerrou;
				btn_Recherche_Date.Visible = true;
			}
		}
		else
		{
			// A task that has not started cannot hold real times, so the start date is read-only
			// and both time panels are hidden.
			btn_Recherche_Date.Visible = true;
			btn_Recherche_Date.Enabled = false;
			dte_Debut_Reelle.ReadOnly = true;
			pnl_Visu_Temps.Visible = false;
			pnl_Visu_Pointage.Visible = false;

			// Restricted worker mode freezes everything, even before the task starts. blnVerrou
			// may still release the quantities, but those fields are hidden for an unstarted task.
			if (_ModeSaisie == eModeSaisie.OuvrierRestreint)
			{
				chk_Saisie_Temps.ReadOnly = true;
				dte_Debut_Reelle.ReadOnly = true;
				dte_Fin_Reelle.ReadOnly = true;
				tps_Reglage_Realise.ReadOnly = true;
				tps_Arret_Reglage_Realise.ReadOnly = true;
				tps_Arret_Passage_Realise.ReadOnly = true;
				tps_Passage_Realise.ReadOnly = true;
				dte_Fin_Reelle.ReadOnly = true;
				val_Quantite_Realise.ReadOnly = blnVerrou;
				val_Quantite_Non_Conforme.ReadOnly = blnVerrou;
				rdo_Aucune.Enabled = false;
				rdo_Duree.Enabled = false;
				rdo_Fin.Enabled = false;
				rdo_Pointage.Enabled = false;
				chk_Reglage_Realise_Termine.ReadOnly = true;
				chk_Commencer.ReadOnly = true;
				btn_Recherche_Date.Visible = false;
				dte_Pointage.ReadOnly = true;
			}

			// The start box becomes editable outside restricted mode when the user's access level
			// is 2. In every other case it follows the lock.
			if (_ModeSaisie != eModeSaisie.OuvrierRestreint && (int)_oPlanning.Utilisateur_Courant.Niveau_Acces == 2)
			{
				chk_Commencer.ReadOnly = false;
			}
			else
			{
				chk_Commencer.ReadOnly = blnVerrou;
			}

			f_Affiche_Ligne_Realiser(false);
			f_Affiche_Ligne_Actualiser(false);
			f_Affiche_Ligne_Restant(false);
		}

		// Completion progress can only be edited while the task is not marked finished.
		prg_Realiser.Enabled = !chk_Terminer.Checked;

		// When the registry requires time entry to be chosen beforehand, this block runs last and
		// overrides the radio states set above, including those of a finished task.
		if ((bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.L7_ETIQ_CLE_SYSREG_TACHE_SAISIE_TPS_PREALABLE))
		{
			int myval = (int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.L7_ETIQ_CLE_SYSREG_TACHE_SAISIE_TPS_DEFAUT);

			// The time box cannot be toggled. Only the radios below are available, as the registry
			// allows.
			chk_Saisie_Temps.Enabled = false;

			switch (myval)
			{
				case (int)eMethodeSaisieTemps.X_PAS_DE_TEMPS:
					{
						rdo_Aucune.Enabled = true;
						// The default method's radio is always enabled. The others are enabled
						// only if they match the method loaded with the task. For example, a
						// duration default with a task loaded in clocking mode enables only
						// rdo_Duree and rdo_Pointage.
						rdo_Duree.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_DUREE;
						rdo_Fin.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_HEURE_FIN;
						rdo_Pointage.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_POINTAGE;
						break;
					}

				case (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_DUREE:
					{
						rdo_Aucune.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_PAS_DE_TEMPS;
						rdo_Duree.Enabled = true;
						rdo_Fin.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_HEURE_FIN;
						rdo_Pointage.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_POINTAGE;
						break;
					}

				case (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_HEURE_FIN:
					{
						rdo_Aucune.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_PAS_DE_TEMPS;
						rdo_Duree.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_DUREE;
						rdo_Fin.Enabled = true;
						rdo_Pointage.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_POINTAGE;
						break;
					}

				case (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_POINTAGE:
					{
						rdo_Aucune.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_PAS_DE_TEMPS;
						rdo_Duree.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_DUREE;
						rdo_Fin.Enabled = (int)_intMethodeSaisie_Chargement == (int)eMethodeSaisieTemps.X_AVEC_TEMPS_PAR_HEURE_FIN;
						rdo_Pointage.Enabled = true;
						break;
					}
			}
		}
		else
		{
			// Without that registry rule, the management object decides whether the time box may
			// be switched, asking about the no-time method.
			chk_Saisie_Temps.Enabled = _oClasseGestion.Autorise_Changement_Methode_Saisie_Temps((int)eMethodeSaisieTemps.X_PAS_DE_TEMPS);
		}

		// Only the call that raised the flag clears it.
		if (blnSuppOnWait)
			_blnActionEnCours = false;
	}

	/// <summary>
	/// Each caption comes from its resource code, with the French text as fallback. Controls that
	/// appear twice keep the text of their last assignment.
	/// </summary>
	public void Localiser(claBag p_oBag)
	{
		lbl_Quantite_Top_Gauche.Text = _obag.Local.GetText(Asy.Id_Res, "_#1342", "Déclaration des temps et quantités de production");
		val_Quantite_Prevue.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1343", "Quantité prévue");
		tps_Visu_Reglage_Prevu.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3350", "Prévu");
		tps_Visu_Passage_Prevu.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1346", "Passage prévu");
		tps_Visu_Total_Prevu.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1347", "Total prévu");
		tps_Cadence_Prevu.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1348", "Cadence prévue");
		val_Quantite_Realise.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1351", "Quantité réalisée");
		chk_Terminer.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1352", "Production terminée");
		chk_Commencer.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3351", "Commencé le");
		tps_Reglage_Realise.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1354", "Réglage réalisé");
		chk_Reglage_Realise_Termine.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1355", "Réglage terminé");
		tps_Passage_Realise.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1356", "Passage réalisé");
		tps_Arret_Reglage_Realise.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1357", "dont arrêts");
		tps_Arret_Passage_Realise.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1357", "dont arrêts");
		tps_Visu_Total_Realise.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1358", "Total réalisé");
		tps_Cadence_Realise.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1359", "Cadence réalisée");
		lbl_Quantite_Top_Droite.Text = _obag.Local.GetText(Asy.Id_Res, "_#1360", "Bilan");
		lbl_Planifier.Text = _obag.Local.GetText(Asy.Id_Res, "_#1362", "(*) La durée restante est calculée en se basant sur :");
		rdo_Planifier_1.Text = _obag.Local.GetText(Asy.Id_Res, "_#1363", "la cadence réelle déjà constatée (hors arrêts)");
		rdo_Planifier_2.Text = _obag.Local.GetText(Asy.Id_Res, "_#1364", "la cadence théorique pr\r\névue");
		tps_Visu_Reglage_Planifie.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3352", "Actualisé");
		tps_Visu_Passage_Planifie.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1367", "Passage actualisé");
		tps_Visu_Total_Planifie.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1369", "Total actualisé");
		tps_Visu_Reglage_Realise.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3339", "Réalisé");
		lbl_Realiser.Text = _obag.Local.GetText(Asy.Id_Res, "_#3339", "Réalisé");
		lbl_Colonne_Reglage.Text = _obag.Local.GetText(Asy.Id_Res, "_#1313", "Réglage");
		lbl_Colonne_Passage.Text = _obag.Local.GetText(Asy.Id_Res, "_#1314", "Passage");
		lbl_Colonne_Total.Text = _obag.Local.GetText(Asy.Id_Res, "_#1315", "Total");
		lbl_Colonne_Quantite.Text = _obag.Local.GetText(Asy.Id_Res, "_#3353", "Quantité");
		lbl_Colonne_Cadence.Text = _obag.Local.GetText(Asy.Id_Res, "_#3354", "Cadence");
		val_Quantite_Conforme.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3355", "Quantité conforme");
		// This overrides the "Quantité réalisée" caption set earlier, so the total-quantity text
		// is the one shown.
		val_Quantite_Realise.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3356", "Quantité totale");
		val_Quantite_Non_Conforme.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3357", "dont non conforme");
		val_Quantite_Conforme.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3355", "Quantité conforme");
		tps_Pauses.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#4064", "Inactivités");
		lbl_Restant.Text = _obag.Local.GetText(Asy.Id_Res, "_#4065", "Restant");
		lbl_Pointage.Text = _obag.Local.GetText(Asy.Id_Res, "_#4066", "A cette date et heure de pointage, vous déclarez la quantité produite saisie ci-dessous.%/Le temps de production lié à la quantité restante sera évalué sur la base de la cadence prévue.");
		dte_Pointage.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#4067", "Heure de pointage");
		chk_Saisie_Temps.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3361", "Saisie des temps :");
		rdo_Aucune.Text = _obag.Local.GetText(Asy.Id_Res, "_#2493", "Aucune");
		rdo_Duree.Text = _obag.Local.GetText(Asy.Id_Res, "_#3359", "Par durée");
		rdo_Fin.Text = _obag.Local.GetText(Asy.Id_Res, "_#3360", "Par heure de fin");
		rdo_Pointage.Text = _obag.Local.GetText(Asy.Id_Res, "_#4068", "Par pointage");
		dte_Visu_Debut_Initiale.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3362", "Initialement planifié de");
		dte_Visu_Fin_Initiale.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#0243", "à");
		// The real end date shares its caption resource with the clocking timestamp.
		dte_Fin_Reelle.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#4067", "Heure de pointage");
		tps_Total_Realise.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3364", "Durée totale");
		btn_Recherche_Date.Text = _obag.Local.GetText(Asy.Id_Res, "_#3458", "En suivant");
		_ToolTip.SetToolTip(btn_Recherche_Date, _obag.Local.GetText(Asy.Id_Res, "_#3501", "En se basant sur la date de début de tâche planifiée, cette action détermine au sein de la même journée,%/ une heure de début de tâche située juste après l'heure de fin de la dernière tâche terminée (ou commencée)."));
		lbl_Avert.Text = _obag.Local.GetText(Asy.Id_Res, "_#4069", "Ce mode de saisie va disparaitre pour être remplacé par le mode par pointage");
	}

	public void Raz_Controle()
	{
		// Both real-date minimums are set back to the shared null date, so a bound set while
		// showing an earlier task does not limit the next one.
		dte_Debut_Reelle.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
		dte_Fin_Reelle.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
	}

	public bool Sauvegarder(AppLayer.ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail)
	{
		return true;
	}

	public void Verrouiller(bool p_blnVerrou)
	{
		// The lock is worked out as in Control_Agencer, except that here
		// _oPlanning.Acces_Restreint lifts it, not the user's own test.
		bool blnVerrou = _ModeSaisie == eModeSaisie.OuvrierRestreint;
		if (_oPlanning.Acces_Restreint)
			blnVerrou = false;

		val_Quantite_Realise.ReadOnly = blnVerrou;
		val_Quantite_Non_Conforme.ReadOnly = blnVerrou;
		chk_Commencer.ReadOnly = blnVerrou;
		chk_Terminer.ReadOnly = blnVerrou;
		rdo_Aucune.Enabled = !blnVerrou;
		rdo_Duree.Enabled = !blnVerrou;
		rdo_Fin.Enabled = !blnVerrou;
		tps_Reglage_Realise.ReadOnly = blnVerrou;
		chk_Reglage_Realise_Termine.ReadOnly = blnVerrou;
		tps_Arret_Passage_Realise.ReadOnly = blnVerrou;
		tps_Passage_Realise.ReadOnly = blnVerrou;
		prg_Realiser.Enabled = !blnVerrou;
		dte_Debut_Reelle.ReadOnly = blnVerrou;
		dte_Fin_Reelle.ReadOnly = blnVerrou;
		tab_Commentaires.Enabled = !blnVerrou;

		// A finished task always has every time-entry method disabled, whatever the lock gives.
		if (_oClasseGestion.Terminer)
		{
			rdo_Aucune.Enabled = false;
			rdo_Duree.Enabled = false;
			rdo_Fin.Enabled = false;
			rdo_Pointage.Enabled = false;
		}
	}
	#endregion
}
