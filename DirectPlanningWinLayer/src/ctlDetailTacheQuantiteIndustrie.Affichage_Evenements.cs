/*
 * Keeps a task detail panel for quantity-based industrial work in step with the management object
 * _oClasseGestion. Actualise_Affichage copies planned, realised and scheduled values into the
 * controls, and the event handlers write user edits back into the same object. All of them share
 * _blnActionEnCours as a re-entrancy guard: a handler returns early while it is set, so values
 * written into controls during a refresh are not read back as edits. Handlers that change the
 * time-entry method or the started state call Control_Agencer so the layout follows the new state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class ctlDetailTacheQuantiteIndustrie : UserControl, IDetailTacheBase
	{
		/// <summary>
		/// eType is a bit set, and each block below runs when any of its flags is present.
		/// Action_Voir_Detail_Planification switches on all three flagged blocks. The remaining
		/// duration and remaining quantity are refreshed on every call that gets past the guards.
		/// </summary>
		public void Actualise_Affichage(eTypeActualisation eType)
		{
			// Records whether this call took the guard. A nested call, made while another action
			// holds it, must leave the flag set for that outer action.
			var flag = false;
			if (!_blnActionEnCours)
			{
				flag = true;
				_blnActionEnCours = true;
			}
			// When refresh is blocked, no control is touched, and the guard is released only if
			// this call was the one that set it.
			if (_blnBlockActualisation)
			{
				if (flag)
				{
					_blnActionEnCours = false;
				}
			}
			else if (_oClasseGestion is object)
			{
				// Layout is arranged first so that the controls match the current state before
				// they are filled.
				Control_Agencer();
				if ((eType & eTypeActualisation.Visu_Reglage) == eTypeActualisation.Visu_Reglage | (eType & eTypeActualisation.Action_Voir_Detail_Planification) == eTypeActualisation.Action_Voir_Detail_Planification)
				{
					val_Quantite_Prevue.Valeur = _oClasseGestion.Quantite_Prevue;
					tps_Visu_Passage_Prevu.Valeur = _oClasseGestion.Duree_Passage_Prevue;
					tps_Visu_Reglage_Prevu.Valeur = _oClasseGestion.Duree_Reglage_Prevue;
					tps_Visu_Total_Prevu.Valeur = _oClasseGestion.Duree_Total_Prevue;
					tps_Cadence_Prevu.Valeur = _oClasseGestion.Cadence_Prevue_UO_Produire;
					val_Visu_Quantite_Prevue.Valeur = _oClasseGestion.Quantite_Prevue;
				}
				if ((eType & eTypeActualisation.Visu_Temps) == eTypeActualisation.Visu_Temps | (eType & eTypeActualisation.Visu_Etat_Avancement) == eTypeActualisation.Visu_Etat_Avancement | (eType & eTypeActualisation.Action_Voir_Detail_Planification) == eTypeActualisation.Action_Voir_Detail_Planification)
				{
					if (_oClasseGestion.Commencer)
					{
						chk_Commencer.Checked = true;
						// A value outside 0 to 3 leaves the radio buttons as they were.
						switch (_oClasseGestion.Methode_Saisie_Temps)
						{
							case 0:
								{
									rdo_Aucune.Checked = true;
									break;
								}
							case 1:
								{
									rdo_Duree.Checked = true;
									break;
								}
							case 2:
								{
									rdo_Fin.Checked = true;
									break;
								}
							case 3:
								{
									rdo_Pointage.Checked = true;
									break;
								}
						}

						dte_Debut_Reelle.BoxDate = _oClasseGestion.Date_Debut_Declaree;
						// An invalid declared start is shown in red in both the editable and the
						// read-only look.
						if (!_oClasseGestion.Date_Debut_Declaree_Valide)
						{
							dte_Debut_Reelle.BoxForeColor = Color.Red;
							dte_Debut_Reelle.BoxRoForeColor = Color.Red;
						}
						else
						{
							dte_Debut_Reelle.BoxForeColor = Color.Black;
							dte_Debut_Reelle.BoxRoForeColor = Color.Black;
						}

						// The end box shows the later of declared end and declared start, so it
						// never displays an end before the start. For example, a start of 10:00
						// with an end of 09:00 shows 10:00. The clocking box mirrors that value.
						dte_Fin_Reelle.MinDate = _oClasseGestion.Date_Debut_Declaree;
						dte_Fin_Reelle.BoxDate = DateTimeTools.GetMaxDate(_oClasseGestion.Date_Fin_Declaree, _oClasseGestion.Date_Debut_Declaree);
						dte_Pointage.BoxDate = dte_Fin_Reelle.BoxDate;
						if (!_oClasseGestion.Date_Fin_Declaree_Valide)
						{
							dte_Fin_Reelle.BoxForeColor = Color.Red;
							dte_Fin_Reelle.BoxRoForeColor = Color.Red;
						}
						else
						{
							dte_Fin_Reelle.BoxForeColor = Color.Black;
							dte_Fin_Reelle.BoxRoForeColor = Color.Black;
						}
						dte_Visu_Debut_Initiale.BoxDate = _oClasseGestion.Date_Debut_Declaree;
						dte_Visu_Debut_Initiale.BoxDate = _oClasseGestion.Date_Debut_Initiale;
						dte_Visu_Fin_Initiale.BoxDate = _oClasseGestion.Date_Fin_Initiale;

						prg_Realiser.Progress_BackColor = Color.FromArgb(255, 245, 173);
						prg_Realiser.Progress_ForeColor = Color.LightSkyBlue;

						chk_Terminer.Checked = _oClasseGestion.Terminer;
						chk_Reglage_Realise_Termine.Checked = _oClasseGestion.Reglage_Realiser_Terminer;

						// The zero-progress test comes before Terminer, so a finished task still
						// at 0 reads as started. A finished task with progress is drawn gray
						// without a number, and any other task shows its value.
						if (_oClasseGestion.Etat_Avancement == 0)
						{
							prg_Realiser.InnerText = _obag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement") + " : " + _obag.Local.GetText(Asy.Id_Res, "_#3337", "Commencé");
							prg_Realiser.Afficher_Valeur = false;
						}
						else if (_oClasseGestion.Terminer)
						{
							prg_Realiser.Progress_ForeColor = Color.Gray;
							prg_Realiser.InnerText = _obag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement") + " : " + _obag.Local.GetText(Asy.Id_Res, "_#1066", "Terminé");
							prg_Realiser.Afficher_Valeur = false;
						}
						else
						{
							prg_Realiser.InnerText = _obag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement") + " : " + _obag.Local.GetText(Asy.Id_Res, "_#3583", "En cours");
							prg_Realiser.Afficher_Valeur = true;
						}
					}
					else
					{
                        // For a task that has not started, both real dates are reset to the null
                        // planning date and the bar is shown white with no number.
                        chk_Commencer.Checked = _oClasseGestion.Commencer;
                        prg_Realiser.InnerText = string.Format(
                            "{0} : {1}",
                            _obag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement"),
                            _obag.Local.GetText(Asy.Id_Res, "_#3584", "Non commencé"));
						prg_Realiser.Progress_BackColor = Color.White;
						prg_Realiser.Afficher_Valeur = false;

						dte_Debut_Reelle.BoxDate = claGlobalInfo.XGANTT_DATE_NULLE;
						dte_Fin_Reelle.BoxDate = claGlobalInfo.XGANTT_DATE_NULLE;
					}

					prg_Realiser.Etat_Avancement = _oClasseGestion.Etat_Avancement;
					val_Quantite_Realise.Valeur = _oClasseGestion.Quantite_Realisee;

					int intDureeArrets = 0;
					int intArrets = 0;
					int intDureesArretsReglage = 0;
					// Pauses are only computed with method 2 (end-date entry). With any other
					// method, tps_Pauses keeps whatever it showed before.
					if (_oClasseGestion.Methode_Saisie_Temps == 2)
					{
						intArrets = _oClasseGestion.Calcul_Duree_Pauses(_oClasseGestion.Date_Debut_Tache, _oClasseGestion.Date_Fin_Tache, intDureeArrets, intDureesArretsReglage);
						tps_Pauses.Valeur = intArrets;
					}

					val_Visu_Quantite_Realise.Valeur = _oClasseGestion.Quantite_Conforme;
					tps_Cadence_Realise.Valeur = _oClasseGestion.Cadence_Realise_UO_Produire;
					tps_Visu_Reglage_Realise.Valeur = _oClasseGestion.Duree_Reglage_Realise;
					tps_Visu_Passage_Realise.Valeur = _oClasseGestion.Duree_Passage_Realise;
					tps_Visu_Total_Realise.Valeur = _oClasseGestion.Duree_Total_Realise;
					tps_Total_Realise.Valeur = _oClasseGestion.Duree_Total_Realise;
					tps_Arret_Passage_Realise.Valeur = _oClasseGestion.Duree_Arrets_Realise;
					tps_Arret_Reglage_Realise.Valeur = _oClasseGestion.Duree_Arrets_Reglage_Realise;

					val_Quantite_Conforme.Valeur = _oClasseGestion.Quantite_Conforme;
					val_Quantite_Non_Conforme.Valeur = _oClasseGestion.Quantite_Non_Conforme;
					// The conforming quantity turns red when it is below plan, but only once some
					// quantity has been realised; at zero its colour is left unchanged. For
					// example, planned 100, realised 85 and conforming 80 gives red.
					if (_oClasseGestion.Quantite_Realisee > 0)
					{
						if (_oClasseGestion.Quantite_Conforme < _oClasseGestion.Quantite_Prevue)
						{
							val_Quantite_Conforme.BoxRoForeColor = Color.Red;
						}
						else
						{
							val_Quantite_Conforme.BoxRoForeColor = Color.Black;
						}
					}

					// The setup fields are made editable again on every refresh of this block.
					tps_Reglage_Realise.ReadOnly = false;
					tps_Arret_Reglage_Realise.ReadOnly = false;

					tps_Passage_Realise.Valeur = _oClasseGestion.Duree_Passage_Realise;
					tps_Reglage_Realise.Valeur = _oClasseGestion.Duree_Reglage_Realise;
					tps_Visu_Total_Realise.Valeur = _oClasseGestion.Duree_Total_Realise;

					tps_Cadence_Realise.Valeur = _oClasseGestion.Cadence_Realisee;
					tps_Arret_Reglage_Realise.Valeur = _oClasseGestion.Duree_Arrets_Reglage_Realise;
				}

				if ((eType & eTypeActualisation.Visu_Temps_Planifie) == eTypeActualisation.Visu_Temps_Planifie | (eType & eTypeActualisation.Action_Voir_Detail_Planification) == eTypeActualisation.Action_Voir_Detail_Planification)
				{
					tps_Visu_Passage_Planifie.Valeur = _oClasseGestion.Duree_Passage_Planifie;
					tps_Visu_Reglage_Planifie.Valeur = _oClasseGestion.Duree_Reglage_Planifie;
					tps_Visu_Total_Planifie.Valeur = _oClasseGestion.Duree_Total_Planifie;
				}
				tps_Visu_Passage_Restant.Valeur = _oClasseGestion.Duree_Restant_Evaluer;
				tps_Visu_Total_Restant.Valeur = _oClasseGestion.Duree_Restant_Evaluer;
				val_Visu_Quantite_Restant.Valeur = _oClasseGestion.Calcul_Quantite_Restante();
				// Focus is remembered here and put back at the end, so refreshing the comment tabs
				// leaves the user in the control they were using.
				var activeControl = ActiveControl;
				if ((eType & eTypeActualisation.Animation_Alerte) == eTypeActualisation.Animation_Alerte)
				{
					// Only loaded, active comment-entry alerts of the production family are
					// handled. The tab takes the user alert colour while the alert is
					// unacknowledged and turns white otherwise.
					foreach (claAppGestionTacheAlerte oAlerte in _oClasseGestion.Alertes.getAlertesByFamille(eFamille_Alerte.Gestion_Production, false))
					{
						if (oAlerte is object && oAlerte.EstCharger && oAlerte.Active && oAlerte.Numero_Alerte == eNumero_Alerte.A151_SaisieCommentaire)
						{
							var oOnglets = f_RechercheOnglet_Commentaire(oAlerte.Id_Reference);
							if (oOnglets is object)
							{
								if (!oAlerte.Alerte_Acquittee && !oAlerte.Alerte_Acquittee_Permanent)
									oOnglets.CouleurSpecifique = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Utilisateur);
								else
									oOnglets.CouleurSpecifique = Color.White;
								// Only the Responsable and Ouvrier modes load the comment into the
								// tab and mark the tab as acknowledgeable while the alert is still
								// open.
								if (_ModeSaisie == eModeSaisie.Responsable | _ModeSaisie == eModeSaisie.Ouvrier)
								{
									var oCommentaire = _oClasseGestion.Commentaires.Get_Commentaire(oAlerte.Id_Reference, true);
									if (oCommentaire is object)
										f_Set_Commentaire_Onglet(oOnglets, oCommentaire);
									f_Set_Commentaire_Acquittable(oOnglets, !oAlerte.Alerte_Acquittee && !oAlerte.Alerte_Acquittee_Permanent, true);
								}
							}
						}
					}
				}

				ActiveControl = activeControl;
			}
			if (flag)
			{
				_blnActionEnCours = false;
			}
		}
		private void txt_Quantite_Realise_Validated(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			_oClasseGestion.Quantite_Realisee = Convert.ToInt32(val_Quantite_Realise.Valeur);
			_blnActionEnCours = false;
		}

		private void prg_Realiser_MouseDown(object sender, MouseEventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnPrgDown = true;
		}

		/// <summary>
		/// While the bar is held down, a left-button drag updates progress live.
		/// </summary>
		private void prg_Realiser_MouseMove(object sender, MouseEventArgs e)
		{
			if (_blnActionEnCours | !_blnPrgDown)
			{
				return;
			}
			_blnActionEnCours = true;
			if (e.Button == MouseButtons.Left)
			{
				var location = e.Location;
				// Percentage from the pointer position: a width of 200 and X of 50 give 25. A
				// pointer dragged past either edge is held to 0 or 100.
				int intAvancement = Math.Max(0, Math.Min(100, (int)Math.Round(location.X / (double)prg_Realiser.Width * 100d)));
				_oClasseGestion.Etat_Avancement = (short)intAvancement;
			}
			_blnActionEnCours = false;
		}

		/// <summary>
		/// On release, the final pointer position is stored using the same clamped percentage
		/// formula, whatever button was used.
		/// </summary>
		private void prg_Realiser_MouseUp(object sender, MouseEventArgs e)
		{
			var location = e.Location;
			if (_blnActionEnCours | !_blnPrgDown)
			{
				return;
			}
			// For example, a bar 200 wide released at X = 150 gives 75; X = -10 gives 0.
			int intAvancement = Math.Max(0, Math.Min(100, (int)Math.Round(location.X / (double)prg_Realiser.Width * 100d)));
			_oClasseGestion.Etat_Avancement = (short)intAvancement;
		}

		private void chk_Quantite_Termine_CheckedChanged(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			_oClasseGestion.Terminer = chk_Terminer.Checked;
			_blnActionEnCours = false;
		}

		private void tps_Reglage_Realise_Validated(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			_oClasseGestion.Duree_Reglage_Realise = (int)tps_Reglage_Realise.Valeur;
			_blnActionEnCours = false;
		}

		private void tps_Passage_Realise_Validated(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			_oClasseGestion.Duree_Passage_Realise = (int)tps_Passage_Realise.Valeur;
			_blnActionEnCours = false;
		}

		private void tps_Arret_Realise_Validated(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			_oClasseGestion.Duree_Arrets_Realise = (int)tps_Arret_Passage_Realise.Valeur;
			_blnActionEnCours = false;
		}

		private void rdo_Planifier_1_CheckedChanged(object sender, EventArgs e)
		{
			// Only the button that becomes checked writes its method. The event fired by the other
			// button being unchecked changes nothing.
			if (_blnActionEnCours | _oClasseGestion is null)
			{
				return;
			}
			_blnActionEnCours = true;
			if (rdo_Planifier_1.Checked)
			{
				_oClasseGestion.Methode_Calcul_Duree_Restante = 1;
			}
			_blnActionEnCours = false;
		}

		private void rdo_Planifier_2_CheckedChanged(object sender, EventArgs e)
		{
			if (_blnActionEnCours | _oClasseGestion is null)
			{
				return;
			}
			_blnActionEnCours = true;
			if (rdo_Planifier_2.Checked)
			{
				_oClasseGestion.Methode_Calcul_Duree_Restante = 2;
			}
			_blnActionEnCours = false;
		}

		private void chk_Reglage_Realise_Termine_CheckedChanged(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			_oClasseGestion.Reglage_Realiser_Terminer = chk_Reglage_Realise_Termine.Checked;
			_blnActionEnCours = false;
		}

		/// <summary>
		/// Moving focus away and straight back makes the focused control commit a pending edit.
		/// ValidateChildren then commits the rest, and layout stays suspended until the matching
		/// End handler.
		/// </summary>
		private void prg_Realiser_Etat_Avancement_Start(object sender, EventArgs e)
		{
			if (ParentForm is object && ParentForm.ActiveControl is object)
			{
				var salControl = ParentForm.ActiveControl;
				ParentForm.SelectNextControl(ParentForm.ActiveControl, true, false, true, true);
				ParentForm.ActiveControl = salControl;
			}
			ValidateChildren();
			ParentForm.SuspendLayout();
		}

		private void prg_Realiser_Etat_Avancement_End(object sender, EventArgs e)
		{
			// The bar value is read before focus moves, then stored, and layout is resumed to pair
			// with the SuspendLayout in the Start handler.
			int iAvancement = prg_Realiser.Etat_Avancement;
			if (ParentForm.ActiveControl is object)
			{
				ParentForm.ActiveControl.SelectNextControl(ParentForm.ActiveControl, true, true, true, true);
			}
			_oClasseGestion.Etat_Avancement = (short)iAvancement;
			ParentForm.ResumeLayout(true);
		}

		private void pic_Tool_Actualiser_Click(object sender, EventArgs e)
		{
			// Rebuilds the realised detail on demand.
			f_Action_Affiche_Detail_Realiser();
		}

		private void Methode_Saisie_Temps_CheckedChanged(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			// Method 0 is always accepted. Methods 1 to 3 are applied only if the model allows the
			// change; when it refuses, the model keeps its old method even though the new radio
			// button is checked. The last branch stands for clocking, taken when none of the first
			// three buttons is checked.
			if (rdo_Aucune.Checked)
			{
				_oClasseGestion.Methode_Saisie_Temps = 0;
			}
			else if (rdo_Duree.Checked)
			{
				if (_oClasseGestion.Autorise_Changement_Methode_Saisie_Temps(1))
					_oClasseGestion.Methode_Saisie_Temps = 1;
			}
			else if (rdo_Fin.Checked)
			{
				if (_oClasseGestion.Autorise_Changement_Methode_Saisie_Temps(2))
					_oClasseGestion.Methode_Saisie_Temps = 2;
			}
			else if (_oClasseGestion.Autorise_Changement_Methode_Saisie_Temps(3))
			{
				_oClasseGestion.Methode_Saisie_Temps = 3;
			}
			Control_Agencer();
			_blnActionEnCours = false;
		}

		private void chk_Commencer_CheckedChanged(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			_oClasseGestion.Commencer = chk_Commencer.Checked;
			_blnActionEnCours = false;
			// Layout is rearranged after the guard is released, once the model already holds the
			// new started state.
			Control_Agencer();
		}

		private void pnl_Visu_Temps_Paint(object sender, PaintEventArgs e)
		{
			var rectClip = e.ClipRectangle;
			// The fill is shrunk by one pixel on every side, so a one-pixel edge of the clip area
			// is left unpainted.
			rectClip.Inflate(-1, -1);
			var brshCadreColor = new SolidBrush(Color.FromArgb(214, 228, 244));
			e.Graphics.FillRectangle(brshCadreColor, rectClip);
			brshCadreColor.Dispose();
		}

		private void dte_Debut_Reelle_Validated(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			if (_blnActionEnCours | _oClasseGestion is null)
			{
				return;
			}
			_blnActionEnCours = true;
			// The typed date is first passed through the daylight-saving check, and the box shows
			// the adjusted value. Then the end box's minimum follows the new start.
			dte_Debut_Reelle.BoxDate = claAppChronoDP.HeureEte_ValideDate(dte_Debut_Reelle.BoxDate);
			_oClasseGestion.Date_Debut_Declaree = dte_Debut_Reelle.BoxDate;
			dte_Fin_Reelle.MinDate = _oClasseGestion.Date_Debut_Declaree;
			_blnActionEnCours = false;
		}

		private void dte_Fin_Reelle_Validated(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			dte_Fin_Reelle.BoxDate = claAppChronoDP.HeureEte_ValideDate(dte_Fin_Reelle.BoxDate);
			// With method 0 nothing is stored. Otherwise the end is accepted only if it is not
			// before the declared start. For example, a start of 08:00 and an end of 07:30 turns
			// the box salmon and leaves the model's end unchanged.
			if (_oClasseGestion.Methode_Saisie_Temps != 0)
			{
				if (dte_Fin_Reelle.BoxDate >= _oClasseGestion.Date_Debut_Declaree)
				{
					dte_Fin_Reelle.BoxBackColor = Color.White;
					_oClasseGestion.Date_Fin_Declaree = dte_Fin_Reelle.BoxDate;
				}
				else
				{
					dte_Fin_Reelle.BoxBackColor = Color.LightSalmon;
				}
			}
			_blnActionEnCours = false;
		}

		private void dte_Pointage_Validated(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			dte_Pointage.BoxDate = claAppChronoDP.HeureEte_ValideDate(dte_Pointage.BoxDate);
			if (_oClasseGestion.Methode_Saisie_Temps != 0)
			{
				// The clocking date must be strictly after the start, unlike the end box, which
				// accepts an equal time, and a rejected value gets no colour feedback.
				if (dte_Pointage.BoxDate > _oClasseGestion.Date_Debut_Declaree)
				{
					_oClasseGestion.Date_Fin_Declaree = dte_Pointage.BoxDate;
				}
			}
			_blnActionEnCours = false;
		}

		private void tps_Arret_Reglage_Realise_Validated(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			// The value is written and then read back, so the box shows what the model actually
			// kept.
			_oClasseGestion.Duree_Arrets_Reglage_Realise = (int)tps_Arret_Reglage_Realise.Valeur;
			tps_Arret_Reglage_Realise.Valeur = _oClasseGestion.Duree_Arrets_Reglage_Realise;
			_blnActionEnCours = false;
		}

		private void tps_Arret_Reglage_Realise_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void val_Quantite_Non_Conforme_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void val_Quantite_Non_Conforme_Validated(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			_oClasseGestion.Quantite_Non_Conforme = Convert.ToInt32(val_Quantite_Non_Conforme.Valeur);
			_blnActionEnCours = false;
		}

		private void btn_Recherche_Date_Click(object sender, EventArgs e)
		{
			// Sets the declared start to the date proposed by f_RechercheDateEnSuivant.
			_oClasseGestion.Date_Debut_Declaree = f_RechercheDateEnSuivant();
		}

		/// <summary>
		/// Proposes a start date: the previous calendar interval border before the task's start
		/// day, pushed later by the latest-ending other started task on the same resource, then
		/// moved into working time.
		/// </summary>
		private DateTime f_RechercheDateEnSuivant()
		{
			// The starting point is the previous calendar interval border before midnight of the
			// task's start day.
			var dtResultat = _oPlanning.Chrono.Calendrier_GetPreviousIntervalBorder(_oClasseGestion.Date_Debut_Tache.Date, _oClasseGestion.Ressource.Calendrier.CodeCalendrier);
			string strFiltre = string.Empty;
			// The filter matches tasks on the same resource that are started, have a declared
			// start at or before this task's start, and are not this task.
			strFiltre = _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " = " + SqlTools.Prepare(_oClasseGestion.Code_Ressource);
			strFiltre += " AND " + _oPlanning.dsTache.TACHE.FLAG_TACHE_COMMENCEEColumn.ColumnName + " = 1";
			strFiltre += " AND " + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHE_DECLAREEColumn.ColumnName + " <= " + SqlTools.PrepareDateTime(_oClasseGestion.Date_Debut_Tache);
			strFiltre += " AND " + _oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName + " <> " + SqlTools.Prepare(_oClasseGestion.Identifiant);

			// Rows are sorted by planned end, latest first, and only the first row is used.
			var oDR = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(strFiltre, _oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName + " DESC");
			if (oDR.Length != 0)
			{
				// A finished row with a declared end uses that declared end; any other row uses
				// its planned end. In either case the later of that date and the border is kept.
				if (oDR[0].FLAG_TACHE_TERMINEE == true && !oDR[0].IsDATE_FIN_TACHE_DECLAREENull())
				{

					dtResultat = DateTimeTools.GetMaxDate(oDR[0].DATE_FIN_TACHE_DECLAREE, dtResultat);
				}
				else
				{
					dtResultat = DateTimeTools.GetMaxDate(oDR[0].DATE_FIN_TACHE, dtResultat);
				}
			}

			// One second past the result is tested because the result is a boundary instant. For
			// example, if the result is 12:00 and 12:00:01 falls in a break, the date moves to the
			// start of the next working period.
			if (!_oPlanning.Chrono.Calendrier_IsWorktime(dtResultat.AddSeconds(1d), _oClasseGestion.Ressource.Calendrier.CodeCalendrier))
			{
				dtResultat = _oPlanning.Chrono.Calendrier_GetStartOfNextWorktime(dtResultat, _oClasseGestion.Ressource.Calendrier.CodeCalendrier);
			}

			return dtResultat;
		}
		/// <summary>
		/// When focus leaves the panel, the popup is unhooked, hidden and disposed, and the field
		/// is cleared so that the next use creates a new one.
		/// </summary>
		private void ctlDetailTacheQuantiteIndustrie_Leave(object sender, EventArgs e)
		{
			if (_pop is object)
			{
				_pop.LostFocus -= new EventHandler(OnPopLostFocus);
				_pop.Hide();
				_pop.Dispose();
				_pop = null;
			}
		}
		private void OnPopLostFocus(object sender, EventArgs e)
		{
			_pop.Hide();
		}

		private void chk_Saisie_Temps_CheckedChanged(object sender, EventArgs e)
		{
			if (_blnActionEnCours)
			{
				return;
			}
			_blnActionEnCours = true;
			// Checking the box uses the registry default method when it is above 0 and falls back
			// to method 1 otherwise. Unchecking sets method 0. This path does not ask the model
			// whether the change is allowed.
			if (chk_Saisie_Temps.Checked)
			{
				if (_oPlanning.SysRegistre.Methode_Saisie_Temps_Defaut > 0)
				{
					_oClasseGestion.Methode_Saisie_Temps = (short)_oPlanning.SysRegistre.Methode_Saisie_Temps_Defaut;
				}
				else
				{
					_oClasseGestion.Methode_Saisie_Temps = 1;
				}
			}
			else
			{
				_oClasseGestion.Methode_Saisie_Temps = 0;
			}
			Control_Agencer();
			_blnActionEnCours = false;
		}
	}
}
