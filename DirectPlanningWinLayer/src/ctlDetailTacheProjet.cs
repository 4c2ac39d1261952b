/*
 * Edits one project task through a set of controls that mirror the claAppGestionTache object held
 * in _oClasseGestion. Localiser must run before Charger, because Charger and several handlers read
 * localized text through _oBag, which only Localiser assigns. Charger binds the task and fills the
 * fields. User edits then flow back into the task through the Validated, CheckedChanged and
 * progress handlers, and some of them are re-raised as IDetailTacheBase events.
 * Actualise_Affichage pulls task values back into the controls according to a set of
 * eTypeActualisation flags, and Control_Agencer decides which fields stay editable from the entry
 * mode, the user's access and the task's state. _blnActionEncours is raised while code writes into
 * controls, so that handlers fired by those writes return early.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	public partial class ctlDetailTacheProjet : UserControl, IDetailTacheBase
	{
		/// <summary>
		/// Only builds the designer layout and sets no state, so Localiser and Charger must run
		/// before any handler touches _oBag or _oClasseGestion.
		/// </summary>
		public ctlDetailTacheProjet()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Builds the layout and resets the vertical marker colour. The bag and planning arguments
		/// are not stored here: _oBag is assigned by Localiser and _oPlanning by Charger.
		/// </summary>
		public ctlDetailTacheProjet(claBag p_oBag, ClaAppPlanning p_oPlanning)
		{
			InitializeComponent();
			Raz_Controle();
			_blnActionEncours = default;
		}

		/// <summary>
		/// Supplies localized text through Local.GetText for captions, message boxes and
		/// progress-bar labels; assigned only in Localiser.
		/// </summary>
		private claBag _oBag;

		private ClaAppPlanning _oPlanning;

		/// <summary>
		/// Task object bound by Charger; every handler reads or writes the task through it.
		/// </summary>
		private claAppGestionTache _oClasseGestion;

		/// <summary>
		/// True while this code writes into its own controls; the resource picker, date Validated
		/// and mouse-down handlers return at once while it is set.
		/// </summary>
		private bool _blnActionEncours;

		/// <summary>
		/// Set by prg_Entete_MouseDown when the user presses on the progress bar outside a
		/// programmatic update.
		/// </summary>
		private bool _blnPrgDown;

		public event IDetailTacheBase.Change_PlanifierEventHandler Change_Planifier;
		/// <summary>
		/// Raised by Action_Verrouiller with the lock value the task object kept, which need not
		/// match what the user clicked.
		/// </summary>
		public event IDetailTacheBase.Change_VerrouEventHandler Change_Verrou;
		public event IDetailTacheBase.Change_CommencerEventHandler Change_Commencer;
		public event IDetailTacheBase.Change_TerminerEventHandler Change_Terminer;
		public event IDetailTacheBase.Change_Code_RessourceEventHandler Change_Code_Ressource;
		public event IDetailTacheBase.Change_Code_ActiviteEventHandler Change_Code_Activite;
		/// <summary>
		/// Raised for both marker strips with numbers 1 to 10; vertical clicks are renumbered
		/// before being raised.
		/// </summary>
		public event IDetailTacheBase.ClickMarqueurEventHandler ClickMarqueur;
		public event IDetailTacheBase.Actualise_AlerteEventHandler Actualise_Alerte;

		private claAppGestionModeAffichage _oClaModeAffichage;

		/// <summary>
		/// Entry mode given to Charger; Control_Agencer compares it to Normal for started tasks
		/// with non-standard time entry, while other checks read _oPlanning.ModeSaisie instead.
		/// </summary>
		private eModeSaisie _ModeSaisie;

		/// <summary>
		/// Pushes the box state into the task, then copies back whatever the task kept, so a
		/// refused or altered value shows in the box; listeners receive the kept value, not the
		/// clicked one.
		/// </summary>
		private void Action_Verrouiller()
		{
			_oClasseGestion.Verrouiller = chk_Verrouille.Checked;

			_blnActionEncours = true;
			chk_Verrouille.Checked = _oClasseGestion.Verrouiller;
			_blnActionEncours = false;

			Change_Verrou?.Invoke(this, _oClasseGestion.Verrouiller);
		}

		/// <summary>
		/// Same write, write-back and notify sequence as Action_Verrouiller, applied to the started
		/// flag.
		/// </summary>
		private void Action_Commencer()
		{
			_oClasseGestion.Commencer = chk_Commencer.Checked;

			_blnActionEncours = true;
			chk_Commencer.Checked = _oClasseGestion.Commencer;
			_blnActionEncours = false;

			Change_Commencer?.Invoke(this, _oClasseGestion.Commencer);
		}

		/// <summary>
		/// Same sequence again for the finished flag, notifying through Change_Terminer.
		/// </summary>
		private void Action_Terminer()
		{
			_oClasseGestion.Terminer = chk_Terminer.Checked;

			_blnActionEncours = true;
			chk_Terminer.Checked = _oClasseGestion.Terminer;
			_blnActionEncours = false;

			Change_Terminer?.Invoke(this, _oClasseGestion.Terminer);
		}

		/// <summary>
		/// Chooses the task call from the box state, Non_Planifier when checked and Planifier
		/// otherwise; unlike the other actions it neither writes the box back nor raises an event.
		/// </summary>
		private void Action_A_Planifier()
		{
			if (chk_APlanifier.Checked)
			{
				_oClasseGestion.Non_Planifier();
			}
			else
			{
				_oClasseGestion.Planifier();
			}
		}

		public void Mode_Affichage(claAppGestionModeAffichage p_ModeAffichage)
		{
			_oClaModeAffichage = p_ModeAffichage;
		}

		/// <summary>
		/// Loads marker configurations 1 to 10 and enables each active one with its label as
		/// tooltip. Numbers 1 to 5 go on the horizontal strip and 6 to 10 on the vertical strip at
		/// index i - 5, so configuration 7 becomes vertical marker 2. Decharger runs after every
		/// load attempt, whether or not the load succeeded.
		/// </summary>
		private void Formulaire_Initialise_Marqueur()
		{
			int i = 0;

			var oMar = new claAppgestionConfigMarqueur(_oBag, _oPlanning);
			var loopTo = 10;
			for (i = 1; i <= loopTo; i += 1)
			{
				if (oMar.Charger(i))
				{
					if (oMar.EstActif())
					{
						// Actif
						if (i < 6)
						{
							ctl_Marqueurs_H.set_MarqueurActif((short) i, true);
							ctl_Marqueurs_H.SetToolTipMarqueur((short) i, oMar.Enregistrement.LABEL_MARQUEUR);
						}
						else
						{
							ctl_Marqueurs_V.set_MarqueurActif((short) (i - 5), true);
							ctl_Marqueurs_V.SetToolTipMarqueur((short) (i - 5), oMar.Enregistrement.LABEL_MARQUEUR);
						}
					}
				}
				oMar.Decharger();
			}

			// Replaces the colour set by Raz_Controle with the same light blue used to fill the
			// lower panel.
			ctl_Marqueurs_V.BackColor = Color.FromArgb(173, 216, 230);
		}

		private void Formulaire_Initialise_Controle_Filtres(claAppGestionTache p_oDetailTache)
		{

		}

		/// <summary>
		/// Ignored during programmatic updates; otherwise sends the picked code to the task and
		/// reruns Control_Agencer so the field states follow the new resource.
		/// </summary>
		private void ctl_Ressource_Changement_Code(object sender, EventArgs e)
		{
			// Gérer le changement de la ressource
			if (_blnActionEncours == false)
			{
				// Contrôle l'appRessource                
				_oClasseGestion.ChangeCodeRessource(ctl_Ressource.GetCode(), true, DialogResult.No, true);
				Control_Agencer();
			}
		}

		/// <summary>
		/// Shared by both pickers: whichever raised the event gets a new frmPickerRessource built
		/// from the bag and planning.
		/// </summary>
		private void f_Nouveau_Picker(object sender, EventArgs e)
		{
			((VsCodeLibellePicker)sender).Picker = new frmPickerRessource(_oBag, _oPlanning);
			((VsCodeLibellePicker)sender).BorderStyle = BorderStyle.FixedSingle;
		}

		#region  Code Event 

		private void chk_Verrouille_CheckedChanged(object sender, EventArgs e)
		{
			Action_Verrouiller();
		}

		private void chk_Commencer_CheckedChanged(object sender, EventArgs e)
		{
			Action_Commencer();
		}

		private void chk_Terminer_CheckedChanged(object sender, EventArgs e)
		{
			Action_Terminer();
		}

		/// <summary>
		/// Toggles the lock box only while it is editable, so the padlock image obeys the ReadOnly
		/// state set by Verrouiller.
		/// </summary>
		private void pic_Verrou_Click(object sender, EventArgs e)
		{
			if (chk_Verrouille.ReadOnly == false)
			{
				chk_Verrouille.Checked = !chk_Verrouille.Checked;
				Action_Verrouiller();
			}
		}

		private void chk_APlanifier_CheckedChanged(object sender, EventArgs e)
		{
			Action_A_Planifier();
		}

		// Paint du contrôle pour gérer le bleu et les zone

		private void pnl_General_Droite_Paint(object sender, PaintEventArgs e)
		{
			// Fills the clip rectangle with a flat gradient whose two colours are equal. Clips
			// taller than 100 px lose 8 px of width and height and get beige separators at 0, 255
			// and 530 px. Example: a full 985x115 clip becomes 977x107 and gets lines. A 108 px
			// clip becomes 100, which is not below 100, so it also gets lines.
			Rectangle fond;

			fond = e.ClipRectangle;
			if (fond.Height > 100)
			{
				fond.Height -= 8;
				fond.Width -= 8;
			}

			// Zero-size rectangles return before the brush is built, because LinearGradientBrush
			// rejects a rectangle with zero width or height.
			if (fond.Width == 0)
			{
				return;
			}

			if (fond.Height == 0)
			{
				return;
			}

			var oPinceau = new LinearGradientBrush(fond, Color.FromArgb(173, 216, 230), Color.FromArgb(173, 216, 230), LinearGradientMode.Horizontal);
			e.Graphics.FillRectangle(oPinceau, fond);
			oPinceau.Dispose();
			if (fond.Height < 100)
			{
				return;
			}
			// visuel sur 4 éléments
			e.Graphics.DrawLine(Pens.Beige, fond.Left, fond.Top, fond.Left, fond.Bottom);
			e.Graphics.DrawLine(Pens.Beige, fond.Left + 255, fond.Top, fond.Left + 255, fond.Bottom);
			e.Graphics.DrawLine(Pens.Beige, fond.Left + 530, fond.Top, fond.Left + 530, fond.Bottom);
		}

		/// <summary>
		/// Ignores presses during programmatic updates; otherwise records that the user is pressing
		/// the progress bar.
		/// </summary>
		private void prg_Entete_MouseDown(object sender, MouseEventArgs e)
		{
			if (_blnActionEncours == true)
				return;
			_blnPrgDown = true;
        }

		/// <summary>
		/// Raises the flag for its own duration. A date at or below the box's MinDate is refused
		/// with a localized message and the box goes back to the task's start; any other date
		/// becomes the task's start.
		/// </summary>
		private void dte_Debut_Reglage_Validated(object sender, EventArgs e)
		{
			// le champ Debut est mis à jour
			if (_blnActionEncours == true)
				return;
			_blnActionEncours = true;
			if (dte_Debut_Tache.BoxDate.Ticks <= dte_Debut_Tache.MinDate.Ticks)
			{
				_ = MessageBox.Show(ParentForm, _oBag.Local.GetText(Asy.Id_Res, "_#1337", "La date saisie n'est pas valide"), "DirectPlanning 4");
				dte_Debut_Tache.BoxDate = _oClasseGestion.Date_Debut_Tache;
			}
			else
			{
				_oClasseGestion.Date_Debut_Tache = dte_Debut_Tache.BoxDate;
			}

			_blnActionEncours = false;
		}

		/// <summary>
		/// Does nothing during updates, before a task is bound, or once the task is finished. If
		/// the task has a resource and the typed end falls outside working time in the task's
		/// calendar, the end moves to the start of the next working period. The duration is then
		/// recomputed from the start and end boxes.
		/// </summary>
		private void dte_Fin_Tache_Validated(object sender, EventArgs e)
		{
			// le champ Fin est mis à jour

			if (_blnActionEncours == true)
				return;
			if (_oClasseGestion is null)
				return;
			if (_oClasseGestion.Terminer == true)
				return;
			_blnActionEncours = true;

			if (!(_oClasseGestion.Ressource is null))
			{
				if (!_oPlanning.Chrono.Calendrier_IsWorktime(dte_Fin_Tache.BoxDate, _oClasseGestion.GetCodeCalendrier()))
				{
					dte_Fin_Tache.BoxDate = _oPlanning.Chrono.Calendrier_GetStartOfNextWorktime(dte_Fin_Tache.BoxDate, _oClasseGestion.GetCodeCalendrier());
				}
			}

			int l_lngDuree;
			l_lngDuree = _oClasseGestion.Calcul_Duree(dte_Debut_Tache.BoxDate, dte_Fin_Tache.BoxDate);

            // When Calcul_Duree returns zero or less, the end box is reset to the task's stored
            // end and the duration is left unchanged.
            if (l_lngDuree > 0)
            {
                if (_oClasseGestion.Duree_Passage_Prevue == l_lngDuree)
                {
                    // Dans le cas d'un arrondi à l'heure sup.(au delà d'un multiple de 60) forcer la date de fin pour qu'elle soit exacte car sinon
                    // la durée vaut l_lngDuree + 1 => rectification de l'heure de fin avec la date de fin de la tâche.
                    dte_Fin_Tache.BoxDate = _oClasseGestion.Date_Fin_Tache;
                }

                if ((_oClasseGestion.Commencer == false))
                {
                    // Tant que la tâche n'est pas commencée, on actualise la durée prévue
                    _oClasseGestion.Duree_Passage_Prevue = l_lngDuree;
                }
            }
            else
            {
                dte_Fin_Tache.BoxDate = _oClasseGestion.Date_Fin_Tache;
            }

            _blnActionEncours = false;
		}

		/// <summary>
		/// Copies the planned-duration box into the task; unlike the date handlers it does not
		/// check the re-entrancy flag.
		/// </summary>
		private void tps_Prevue_Validated(object sender, EventArgs e)
		{
			_oClasseGestion.Duree_Passage_Prevue = (int)tps_Prevue.Valeur;
		}

		/// <summary>
		/// Horizontal markers already carry numbers 1 to 5, so their clicks pass through unchanged.
		/// </summary>
		private void ctl_Marqueurs_H_ClickMarqueur(object sender, EventClickMarqueurTache e)
		{
			ClickMarqueur?.Invoke(this, e);
		}

		/// <summary>
		/// Example: a click on vertical marker 2 is raised as marker 7, matching the numbering in
		/// Formulaire_Initialise_Marqueur.
		/// </summary>
		private void ctl_Marqueurs_V_ClickMarqueur(object sender, EventClickMarqueurTache e)
		{
			// Les marqueurs verticaux sont les marqueurs 6 à 10
			ClickMarqueur?.Invoke(this, new EventClickMarqueurTache((short)(e.Num_Marqueur + 5)));
		}

		#endregion

		/// <summary>
		/// This detail view reports no alert.
		/// </summary>
		public bool Alerte_Presente
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Needs _oBag from Localiser. Sets picker titles and labels from the registry, fills the
		/// group and resource pickers only when they are loaded (empty pickers are not cleared),
		/// fixes the progress range at 0 to 100, and always returns true.
		/// </summary>
		public bool Charger(ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail, eModeSaisie p_ModeSaisie)
		{
			_ModeSaisie = p_ModeSaisie;
			_oPlanning = p_oPlanning;
			_oClasseGestion = p_oDetail;

			ctl_GroupeRessource.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#1338", "Liste de sélection des %1", (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.sch_Libelle, eCleSysRegistre_Ressource.Cle_Libelle_Ressource));
			ctl_Ressource.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#3238", "Liste de sélection des ressources '%1'", (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.sch_Libelle, eCleSysRegistre_Ressource.Ressource_Libelle));
			ctl_GroupeRessource.Label_Texte = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.sch_Libelle, eCleSysRegistre_Ressource.Cle_Libelle_Ressource);
			ctl_Ressource.Label_Texte = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.sch_Libelle, eCleSysRegistre_Ressource.Ressource_Libelle);

            if (p_oDetail.GroupeRessource.EstCharger)
            {
                ctl_GroupeRessource.SetCode(p_oDetail.GroupeRessource.Enregistrement.COD_GROUPE_RESSOURCE);
                ctl_GroupeRessource.SetLibelle(p_oDetail.GroupeRessource.Enregistrement.LIB_GROUPE_RESSOURCE);
            }

            if (p_oDetail.Ressource.EstCharger)
            {
                ctl_Ressource.SetCode(p_oDetail.Ressource.Enregistrement.COD_RESSOURCE);
                ctl_Ressource.SetLibelle(p_oDetail.Ressource.Enregistrement.LIB_RESSOURCE);
            }

            txt_NomTache.BoxText = p_oDetail.Enregistrement.LIB_TACHE;

			ctl_GroupeRessource.Label_Texte = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.sch_Libelle, eCleSysRegistre_Ressource.Cle_Libelle_Ressource);
			ctl_Ressource.Label_Texte = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.sch_Libelle, eCleSysRegistre_Ressource.Ressource_Libelle);

            // Reads _oClasseGestion, so it must come after the assignment above.
            f_Actualise_Marqueurs();
            prg_Entete.Valeur_Minimum = 0;
            prg_Entete.Valeur_Maximum = 100;
            prg_Entete.Etat_Avancement = p_oDetail.Etat_Avancement;
            chk_APlanifier.Checked = p_oDetail.Enregistrement.FLAG_TACHE_A_PLANIFIER;
            chk_Verrouille.Checked = p_oDetail.Enregistrement.FLAG_TACHE_VERROUILLEE;
            tps_Prevue.Valeur = p_oDetail.Enregistrement.DUREE_PASSAGE_PREVUE;
            // Only the start date is loaded here; the end, earliest and latest dates come from
            // Actualise_Affichage with the DateVal flag.
            dte_Debut_Tache.BoxDate = p_oDetail.Enregistrement.DATE_DEBUT_TACHE;

            ctl_GroupeRessource.Source = p_oPlanning.dsGroupeRessource;
            ctl_Ressource.Source = p_oPlanning.dsRessource;

            // Marker brushes come first from f_Actualise_Marqueurs; this call then sets which
            // markers are active and their tooltips.
            Formulaire_Initialise_Marqueur();

            Formulaire_Initialise_Controle_Filtres(p_oDetail);

            return true;
		}

		/// <summary>
		/// Hides the checkboxes of both duration boxes and makes the group picker and both realised
		/// dates read-only. The actualised duration shows only when it differs from the planned
		/// one: planned 120 with actualised 120 hides it, planned 120 with actualised 150 shows it.
		/// </summary>
		public void Control_Agencer()
		{
			tps_Prevue.CheckBoxVisible = false;
			tps_Actualise.CheckBoxVisible = false;

			ctl_GroupeRessource.ReadOnly = true;
			dte_Debut_Realise.ReadOnly = true;
			dte_Fin_Realise.ReadOnly = true;

			// Affichage durée actualisée si différente de la durée prévue
			if (!(tps_Actualise.Valeur is null))
			{
				tps_Actualise.Visible = (int)tps_Prevue.Valeur != (int)tps_Actualise.Valeur;
			}
			else
			{
				tps_Actualise.Visible = false;
			}

			// In Normal mode the resource picker is read-only. Restricted users get the full
			// Verrouiller(true) treatment. Other users get each editable field set read-only
			// directly, with the padlock and checkboxes left as they are. Outside Normal mode the
			// task's own lock drives Verrouiller.
			if (_oPlanning.ModeSaisie == eModeSaisie.Normal)
			{
				ctl_Ressource.ReadOnly = true;

				if (_oPlanning.Utilisateur_Courant.Test_Acces_Restreint())
				{
					Verrouiller(true);
				}
				else
				{
					txt_NomTache.ReadOnly = true;
					tps_Actualise.ReadOnly = true;
					tps_Prevue.ReadOnly = true;
					chk_Commencer.ReadOnly = true;
					chk_Terminer.ReadOnly = true;
					prg_Entete.Enabled = false;
					dte_Debut_Tache.ReadOnly = true;
					dte_Fin_Tache.ReadOnly = true;
				}
			}
			else
			{
				Verrouiller(_oClasseGestion.Verrouiller);
			}

			// A started task can no longer be locked or unlocked, and a finished one freezes the
			// progress bar. With non-standard time entry, Normal mode makes Started and Finished
			// read-only and disables the bar, while other modes re-enable them and override the
			// settings above.
			if (_oClasseGestion != null)
			{
				if (_oClasseGestion.Commencer == true)
				{
					// La tâche est commencée
					chk_Verrouille.Enabled = false;
					pic_Verrou.Enabled = false;

					if (_oClasseGestion.Terminer == true)
					{
						// on ne peut plus modifier l'avancement
						prg_Entete.Enabled = false;
					}

					// Le mode de saisie des temps a une influence sur le fait qu'on peut ou non
					// enpêcher l'utilisateur de cliquer sur Commencé et Fini
					if (_oClasseGestion.Methode_Saisie_Temps != (short)eMethode_Saisie_Temps.Standard)
					{
						chk_Commencer.ReadOnly = _ModeSaisie == eModeSaisie.Normal;
						chk_Terminer.ReadOnly = _ModeSaisie == eModeSaisie.Normal;
						prg_Entete.Enabled = _ModeSaisie != eModeSaisie.Normal;
					}
				}
			}

			// date de fin de réalisation
			if (_oClasseGestion.Methode_Saisie_Temps == (short)eMethode_Saisie_Temps.Standard)
			{
				// With standard time entry the realised end is hidden again even if
				// Actualise_Affichage showed it earlier, since Control_Agencer runs after that
				// block.
				dte_Fin_Realise.Visible = false;
			}
		}

		/// <summary>
		/// Stores the bag for every later text lookup and applies localized captions; the planned
		/// start and end boxes share one key, and so do lbl_prevue and tps_Prevue.
		/// </summary>
		public void Localiser(claBag p_oBag)
		{
			_oBag = p_oBag;
			txt_NomTache.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#1329", "Descriptif de la tâche ");
			chk_APlanifier.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#1331", "Tâche à planifier");
			chk_Verrouille.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#1332", "Tâche verrouillée");
			chk_Terminer.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1373", "Tâche terminée");
			chk_Commencer.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3342", "Tâche commencée");
			lbl_debut.Text = p_oBag.Local.GetText(Asy.Id_Res, "_#0644", "Début");
			dte_Debut_Tache.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#3338", "Planning");
			dte_Debut_Realise.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#3339", "Réalisé");
			dte_Debut_Plus_Tot.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#1334", "Au plus tôt");
			lbl_duree.Text = p_oBag.Local.GetText(Asy.Id_Res, "_#0650", "Durée");
			lbl_prevue.Text = p_oBag.Local.GetText(Asy.Id_Res, "_#1316", "Prévue");
			tps_Prevue.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#1316", "Prévue");
			tps_Actualise.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#1339", "Actualisé");
			dte_Fin_Tache.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#3338", "Planning");
			dte_Fin_Realise.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#3343", "Realisée");
			dte_Fin_Plus_Tard.LabelText = p_oBag.Local.GetText(Asy.Id_Res, "_#1335", "Au plus tard");
		}

		/// <summary>
		/// Only resets the vertical strip colour; Formulaire_Initialise_Marqueur later overrides
		/// it.
		/// </summary>
		public void Raz_Controle()
		{
			ctl_Marqueurs_V.BackColor = Color.FromArgb(214, 228, 244);
		}

		/// <summary>
		/// Reports false and writes nothing, since handlers push each edit into the task as it
		/// happens.
		/// </summary>
		public bool Sauvegarder(ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail)
		{
			return false;
		}

		/// <summary>
		/// In Normal mode restricted users cannot toggle the lock and to-plan boxes, while other
		/// modes always can. The lock decides whether the name, planned duration and planned dates
		/// are read-only. The actualised duration is always read-only, and the padlock shows closed
		/// or open.
		/// </summary>
		public void Verrouiller(bool p_blnVerrou)
		{
			bool l_bo_canEnable;

			if (_oPlanning.ModeSaisie == eModeSaisie.Normal)
			{
				l_bo_canEnable = !_oPlanning.Utilisateur_Courant.Test_Acces_Restreint();
			}
			else
			{
				l_bo_canEnable = true;
			}

			txt_NomTache.ReadOnly = p_blnVerrou;
			tps_Prevue.ReadOnly = p_blnVerrou;
			tps_Actualise.ReadOnly = true;
			dte_Debut_Tache.ReadOnly = p_blnVerrou;
			dte_Fin_Tache.ReadOnly = p_blnVerrou;

			if (p_blnVerrou == true)
			{
				pic_Verrou.Image = My.Resources.Images.cadenas_ferme24;
			}
			else
			{
				pic_Verrou.Image = My.Resources.Images.cadenas_ouvert24;
			}

			chk_Verrouille.ReadOnly = (l_bo_canEnable == false);
			chk_APlanifier.ReadOnly = (l_bo_canEnable == false);
		}

		/// <summary>
		/// eType is a flag set, and each bit refreshes one group; for example DateVal | DurPrev
		/// refreshes the four dates and the planned duration only.
		/// </summary>
		public void Actualise_Affichage(eTypeActualisation eType)
		{
			if ((eType & eTypeActualisation.DateVal) == eTypeActualisation.DateVal)
			{
				dte_Debut_Plus_Tot.BoxDate = _oClasseGestion.Date_Debut_Plus_Tot;
				dte_Debut_Tache.BoxDate = _oClasseGestion.Date_Debut_Tache;
				dte_Fin_Plus_Tard.BoxDate = _oClasseGestion.Date_Fin_Plus_Tard;
				dte_Fin_Tache.BoxDate = _oClasseGestion.Date_Fin_Tache;
			}

			if ((eType & eTypeActualisation.DurPrev) == eTypeActualisation.DurPrev)
			{
 				tps_Prevue.Valeur = _oClasseGestion.Duree_Passage_Prevue;
			}

			if ((eType & eTypeActualisation.DurAct) == eTypeActualisation.DurAct)
			{
                tps_Actualise.Valeur = _oClasseGestion.Duree_Total_Planifie;
			}

			// A started task with non-standard time entry locks Started, Finished and the progress
			// bar; otherwise all three stay editable. A task not started also gets the not-started
			// caption.
			if ((eType & eTypeActualisation.EtatReal) == eTypeActualisation.EtatReal)
			{
				if (_oClasseGestion.Commencer)
				{
					if (_oClasseGestion.Methode_Saisie_Temps != (short)eMethode_Saisie_Temps.Standard)
					{
						chk_Commencer.ReadOnly = true;
						chk_Terminer.ReadOnly = true;
						prg_Entete.Enabled = false;
					}
					else
					{
						chk_Commencer.ReadOnly = false;
						chk_Terminer.ReadOnly = false;
						prg_Entete.Enabled = true;
					}
				}
				else
				{
					chk_Commencer.ReadOnly = false;
					chk_Terminer.ReadOnly = false;
					prg_Entete.Enabled = true;
					prg_Entete.InnerText = _oBag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement") + " : " + _oBag.Local.GetText(Asy.Id_Res, "_#3582", "Non commencée");
					prg_Entete.Afficher_Valeur = false;
				}
			}

			// Shows the realised start once started and colours the planned start red when the
			// declared start differs. The realised end shows only for a finished task with
			// realised time above 0. Captions are tested in order: not started, zero progress,
			// finished, in progress. So a started task at 40 that is not finished shows its value,
			// while a finished task at 0 shows the started caption.
			if ((eType & eTypeActualisation.Begin_End) == eTypeActualisation.Begin_End)
			{
				chk_Commencer.Checked = _oClasseGestion.Commencer;
				chk_Terminer.Checked = _oClasseGestion.Terminer;
				if (_oClasseGestion.Commencer)
				{
					dte_Debut_Realise.Visible = true;
					dte_Debut_Realise.BoxDate = _oClasseGestion.Date_Debut_Declaree;
					if (_oClasseGestion.Date_Debut_Declaree != _oClasseGestion.Date_Debut_Tache)
					{
						dte_Debut_Tache.BoxForeColor = Color.Red;
					}

					if (_oClasseGestion.Terminer)
					{
						if (_oClasseGestion.Duree_Total_Realise > 0)
						{
							dte_Fin_Realise.Visible = true;
						}
						else
						{
							dte_Fin_Realise.Visible = false;
						}

						dte_Fin_Realise.BoxDate = _oClasseGestion.Date_Fin_Declaree;

						// The planned end turns red only when the declared end is not the
						// null-date constant, differs from the planned end, and realised time is
						// positive; otherwise it is black.
						if (_oClasseGestion.Date_Fin_Declaree != claGlobalInfo.XGANTT_DATE_NULLE && _oClasseGestion.Date_Fin_Declaree != _oClasseGestion.Date_Fin_Tache && _oClasseGestion.Duree_Total_Realise > 0)
						{
							dte_Fin_Tache.BoxForeColor = Color.Red;
						}
						else
						{
							dte_Fin_Tache.BoxForeColor = Color.Black;
						}
					}
					else
					{
						dte_Fin_Realise.Visible = false;
					}
				}
				else
				{
					dte_Debut_Realise.Visible = false;
					dte_Fin_Realise.Visible = false;
				}

				prg_Entete.Etat_Avancement = _oClasseGestion.Etat_Avancement;
				prg_Entete.Progress_BackColor = Color.FromArgb(255, 245, 173);
				prg_Entete.Progress_ForeColor = Color.LightSkyBlue;

				if (_oClasseGestion.Commencer == false)
				{
					prg_Entete.InnerText = _oBag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement") + " : " + _oBag.Local.GetText(Asy.Id_Res, "_#3582", "Non commencée");
					prg_Entete.Afficher_Valeur = false;
					prg_Entete.Progress_BackColor = Color.White;
				}
				else if (_oClasseGestion.Etat_Avancement == 0)
				{
					prg_Entete.InnerText = _oBag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement") + " : " + _oBag.Local.GetText(Asy.Id_Res, "_#3581", "Commencée");
					prg_Entete.Afficher_Valeur = false;
				}
				else if (_oClasseGestion.Terminer)
				{
					prg_Entete.Progress_ForeColor = Color.Gray;
					prg_Entete.InnerText = _oBag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement") + " : " + _oBag.Local.GetText(Asy.Id_Res, "_#2370", "Terminée");
					prg_Entete.Afficher_Valeur = false;
				}
				else
				{
					prg_Entete.InnerText = _oBag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement") + " : " + _oBag.Local.GetText(Asy.Id_Res, "_#3583", "En cours");
					prg_Entete.Afficher_Valeur = true;
				}

				prg_Entete.Etat_Avancement = _oClasseGestion.Etat_Avancement;
			}

			// Marqueurs : statut des opérations        
            if ((eType & eTypeActualisation.Verrou) == eTypeActualisation.Verrou)
            {
                // The Verrou bit alone refreshes the marker brushes.
                f_Actualise_Marqueurs();
            }

            // Runs only when all five flags are present together; Verrou alone refreshes markers
            // but skips this block. Pickers are cleared when nothing is loaded, and
            // Control_Agencer finishes the pass.
            if ((eType & (eTypeActualisation.NomTache | eTypeActualisation.Verrou |
                  eTypeActualisation.Selection | eTypeActualisation.GroupeRessource |
                  eTypeActualisation.Ressource)) == (eTypeActualisation.NomTache | eTypeActualisation.Verrou |
                  eTypeActualisation.Selection | eTypeActualisation.GroupeRessource |
                  eTypeActualisation.Ressource))
			{
				txt_NomTache.BoxText = _oClasseGestion.Libelle;
				chk_Verrouille.Checked = _oClasseGestion.Verrouiller;
				chk_APlanifier.Checked = _oClasseGestion.A_Planifier;
				if (_oClasseGestion.GroupeRessource.EstCharger)
				{
					ctl_GroupeRessource.SetCode(_oClasseGestion.GroupeRessource.Enregistrement.COD_GROUPE_RESSOURCE);
					ctl_GroupeRessource.SetLibelle(_oClasseGestion.GroupeRessource.Enregistrement.LIB_GROUPE_RESSOURCE);
				}
				else
				{
					ctl_GroupeRessource.SetCode(string.Empty);
					ctl_GroupeRessource.SetLibelle(string.Empty);
				}
				if (_oClasseGestion.Ressource.EstCharger)
				{
					ctl_Ressource.SetCode(_oClasseGestion.Ressource.Enregistrement.COD_RESSOURCE);
					ctl_Ressource.SetLibelle(_oClasseGestion.Ressource.Enregistrement.LIB_RESSOURCE);
				}
				else
				{
					ctl_Ressource.SetCode(string.Empty);
					ctl_Ressource.SetLibelle(string.Empty);
				}

				Control_Agencer();
			}
		}

		/// <summary>
		/// For markers 1 to 10 asks the task's marker collection for a brush and an inactive state
		/// through the ref flag; markers 6 to 10 go to the vertical strip at index minus 5.
		/// </summary>
		private void f_Actualise_Marqueurs()
		{
			bool booMarqueurInactif = true;

			for (int iMarqueur = 1; iMarqueur <= 5; iMarqueur++)
			{
				ctl_Marqueurs_H.set_MarqueurBrush((short)iMarqueur, _oClasseGestion.ColGestionMarqueurs.GetBrushMarqueur((short)iMarqueur, ref booMarqueurInactif));
                ctl_Marqueurs_H.set_MarqueurInactifVisible((short)iMarqueur, booMarqueurInactif);
			}

			for (int iMarqueur = 6; iMarqueur <= 10; iMarqueur++)
			{
				ctl_Marqueurs_V.set_MarqueurBrush((short)(iMarqueur - 5), _oClasseGestion.ColGestionMarqueurs.GetBrushMarqueur((short)iMarqueur, ref booMarqueurInactif));
                ctl_Marqueurs_V.set_MarqueurInactifVisible((short)(iMarqueur - 5), booMarqueurInactif);
			}
		}

		/// <summary>
		/// Opens the group detail form in Normal mode for the picker's code; a blank or whitespace
		/// code shows nothing.
		/// </summary>
		private void ctl_GroupeRessource_Affiche_Code(object sender, VsCodeLibellePicker.eventCodeLibelle e)
		{
			frmDetailGroupe_Ressource f;

			f = new frmDetailGroupe_Ressource(_oBag, _oPlanning, null, new claPaletteDP());
			if (!string.IsNullOrEmpty(ctl_GroupeRessource.GetCode().Trim()))
			{
				f.Formulaire_Configurer(eModeSaisie.Normal, ctl_GroupeRessource.GetCode());
				f.ShowDialog(ParentForm);
			}
		}

		/// <summary>
		/// Same as the group version, using the resource detail form and the resource picker's
		/// code.
		/// </summary>
		private void ctl_Ressource_Affiche_Code(object sender, VsCodeLibellePicker.eventCodeLibelle e)
		{
			frmDetailRessource f;

			f = new frmDetailRessource(_oBag, _oPlanning, null, new claPaletteDP());
			if (!string.IsNullOrEmpty(ctl_Ressource.GetCode().Trim()))
			{
				f.Formulaire_Configurer(eModeSaisie.Normal, ctl_Ressource.GetCode());
				f.ShowDialog(ParentForm);
			}
		}

		/// <summary>
		/// Copies the typed name into the task when the box is validated, with no re-entrancy
		/// check.
		/// </summary>
		private void txt_NomTache_Validated(object sender, EventArgs e)
		{
			_oClasseGestion.Libelle = txt_NomTache.BoxText;
		}

		/// <summary>
		/// Stores the bar's value in the task, narrowed to short; Charger fixes its range at 0 to
		/// 100.
		/// </summary>
		private void prg_Entete_Etat_Avancement_Change(object sender, EventArgs e)
		{
			_oClasseGestion.Etat_Avancement = (short)prg_Entete.Etat_Avancement;
		}

		/// <summary>
		/// Shows the message only when the box is read-only and the planning is in ModeDemo; in any
		/// other case a click on a read-only box does nothing.
		/// </summary>
		private void chk_Commencer_Click(object sender, EventArgs e)
		{
			// Le temps est déjà réalisé, la case à cocher est en lecture seule, on affiche un message
			if (chk_Commencer.ReadOnly == true)
			{
				if (_oPlanning.ModeSaisie == eModeSaisie.ModeDemo || _oPlanning.ModeSaisie == eModeSaisie.ModeDemo)
				{
					_ = MessageBox.Show(ParentForm, _oBag.Local.GetText(Asy.Id_Res, "_#3341", "Cette action n’est pas autorisée car vous avez commencé la saisie des temps réalisés."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Same rule as chk_Commencer_Click, applied to the Finished box.
		/// </summary>
		private void chk_Terminer_Click(object sender, EventArgs e)
		{
			// Le temps est déjà réalisé, la case à cocher est en lecture seule, on affiche un message
			if (chk_Terminer.ReadOnly == true)
			{
				if (_oPlanning.ModeSaisie == eModeSaisie.ModeDemo || _oPlanning.ModeSaisie == eModeSaisie.ModeDemo)
				{
					_ = MessageBox.Show(ParentForm, _oBag.Local.GetText(Asy.Id_Res, "_#3341", "Cette action n’est pas autorisée car vous avez commencé la saisie des temps réalisés."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Before the user changes progress, moves focus forward and back so the focused field
		/// validates, then validates all children. A typed end date therefore passes through
		/// dte_Fin_Tache_Validated before the new progress value is stored.
		/// </summary>
		private void prg_Entete_Etat_Avancement_Start_Changing(object sender, EventArgs e)
		{
			if (!(ParentForm is null) && !(ParentForm.ActiveControl is null))
			{
				Control oCurControl = ParentForm.ActiveControl;
				ParentForm.SelectNextControl(ParentForm.ActiveControl, true, false, true, true);
				ParentForm.ActiveControl = oCurControl;
			}

			ValidateChildren();
		}
	}
}
