/*
 * Implements the task-detail panel where actual time is recorded for a started task, alongside
 * per-user comment tabs that carry alerts. Charger binds a planning context and a
 * claAppGestionTache, fills the controls and rebuilds the comment tabs. Control_Agencer then sets
 * visibility and read-only state from the start and finish flags, the time-entry method, the input
 * mode and the user's access, while Actualise_Affichage refreshes values for the parts selected by
 * an eTypeActualisation bit mask. Event handlers write edits straight into the task object, and
 * the _blnActionEnCours flag keeps values the code itself puts into controls from being written
 * back as user edits. Comment tabs are matched to users through their Tag, and their child
 * controls are found by name, so every comment, alert and acknowledgement operation goes through
 * those two lookups.
 */
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using CalreVo.Controls;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.Data;
using System.Linq;

namespace DirectPlanning.WinLayer
{
	public partial class ctlDetailTacheQuantiteProjet : IDetailTacheBase
	{
		//====================================================
		//
		//    PROPRIETES
		//
		//====================================================
		private claBag _obag;
		/// <summary>
		/// Planning context that supplies the current user, the system registry, the task dataset,
		/// the calendar service and the history; set by the two-argument constructor and replaced
		/// on every Charger call.
		/// </summary>
		private ClaAppPlanning _oPlanning;
		/// <summary>
		/// The task being edited; every handler reads and writes through it, so Charger must have
		/// run before any of them fires.
		/// </summary>
		private claAppGestionTache _oClasseGestion;
		/// <summary>
		/// Re-entry guard. While it is true, the CheckedChanged, Validated and mouse handlers
		/// return at once, so a value the code puts into a control is not written back to the task
		/// as if the user had entered it.
		/// </summary>
		private bool _blnActionEnCours;
		/// <summary>
		/// Raised while the alert and comment handlers change the task's alerts;
		/// Actualise_Affichage does nothing while it is true.
		/// </summary>
		private bool _blnBlockActualisation;
		/// <summary>
		/// Set by a mouse press on the progress bar; MouseMove and MouseUp turn the pointer
		/// position into a percentage only once it is set.
		/// </summary>
		private bool _blnPrgDown;
		/// <summary>
		/// Backs Alerte_Presente: false after construction, set true when an alert label is written
		/// or an unacknowledged active alert is shown, and recomputed when a user clears their own
		/// alert checkbox.
		/// </summary>
		private bool _blnAlertePresente;
		/// <summary>
		/// Explanation popup opened from the refresh icon; hidden when it loses focus and disposed
		/// when focus leaves this control.
		/// </summary>
		private frmPopUpMessage _pop;
		/// <summary>
		/// Created in the parameterless constructor, which the two-argument constructor chains to,
		/// so Localiser finds it on both construction paths.
		/// </summary>
		private ToolTip _ToolTip;
		/// <summary>
		/// Stored by Mode_Affichage; no control state depends on it in this class.
		/// </summary>
		private claAppGestionModeAffichage _oClaModeAffichage;
		/// <summary>
		/// Input mode given to Charger; together with the user's access it decides read-only state
		/// in Control_Agencer and which comment tabs are created or editable.
		/// </summary>
		private eModeSaisie _ModeSaisie;
        #region "Venement-Proprietes venements"

        #region "Change_Planifier"
        public event IDetailTacheBase.Change_PlanifierEventHandler Change_Planifier;
		#endregion
		#region "Change_Verrou"
        public event IDetailTacheBase.Change_VerrouEventHandler Change_Verrou;
		#endregion
		#region "Change_Commencer"
        /// <summary>
        /// Raised by Action_Commencer with the value the task accepted, which can differ from what
        /// the user clicked.
        /// </summary>
        public event IDetailTacheBase.Change_CommencerEventHandler Change_Commencer;
		#endregion
		#region "Change_Terminer"
        /// <summary>
        /// Raised by chk_Quantite_Termine_CheckedChanged and Action_Terminer with the Terminer
        /// value read back from the task.
        /// </summary>
        public event IDetailTacheBase.Change_TerminerEventHandler Change_Terminer;
		#endregion
		#region "Change_Code_Ressource"
        public event IDetailTacheBase.Change_Code_RessourceEventHandler Change_Code_Ressource;
		#endregion
		#region "Change_Code_Activite"
        public event IDetailTacheBase.Change_Code_ActiviteEventHandler Change_Code_Activite;
		#endregion
		#region "ClickMarqueur"
        public event IDetailTacheBase.ClickMarqueurEventHandler ClickMarqueur;
		#endregion
		#region "Actualise_Alerte"
        /// <summary>
        /// Raised after the alert, acknowledgement and comment handlers have changed the task's
        /// alerts, once the refresh block has been lowered.
        /// </summary>
        public event IDetailTacheBase.Actualise_AlerteEventHandler Actualise_Alerte;
		#endregion
        #endregion

		/// <summary>
		/// True once this control has written an alert label or shown a pending alert; see
		/// _blnAlertePresente for when it changes.
		/// </summary>
		public bool Alerte_Presente
		{
			get
			{
				return this._blnAlertePresente;
			}
		}

		/// <summary>
		/// Only stores the display-mode manager; no control is changed here.
		/// </summary>
		public void Mode_Affichage(claAppGestionModeAffichage p_ModeAffichage)
		{
			this._oClaModeAffichage = p_ModeAffichage;
		}

		/// <summary>
		/// Pushes the Commencer checkbox into the task, then copies the task's resulting value back
		/// into the checkbox under the guard, so a refused change is undone on screen without
		/// triggering another write.
		/// </summary>
		private void Action_Commencer()
		{
			this._oClasseGestion.Commencer = this.chk_Commencer.Checked;

			this._blnActionEnCours = true;
			this.chk_Commencer.Checked = this._oClasseGestion.Commencer;
			this._blnActionEnCours = false;

			// The event carries the task's value, not the checkbox state the user clicked.
			if ( this.Change_Commencer is object )
				Change_Commencer(this, this._oClasseGestion.Commencer);
		}

		/// <summary>
		/// Same write-then-read-back steps as Action_Commencer, applied to the finished flag.
		/// </summary>
		private void Action_Terminer()
		{
			this._oClasseGestion.Terminer = this.chk_Terminer.Checked;

			this._blnActionEnCours = true;
			this.chk_Terminer.Checked = this._oClasseGestion.Terminer;
			this._blnActionEnCours = false;

			if ( this.Change_Terminer is object )
				Change_Terminer(this, this._oClasseGestion.Terminer);
		}

		private void f_Affiche_Ligne_Realiser(bool p_blnAffiche)
		{
			this.tps_Visu_Passage_Realise.Visible = p_blnAffiche;
		}

		private void f_Affiche_Ligne_Restant(bool p_blnAffiche)
		{
			this.tps_Visu_Passage_Restant.Visible = p_blnAffiche;
		}

		/// <summary>
		/// The refresh icon, the actualised duration and the breaks box are shown or hidden
		/// together, so the popup's icon disappears whenever the actualised figures do.
		/// </summary>
		private void f_Affiche_Ligne_Actualiser(bool p_blnAffiche)
		{
			this.pic_Tool_Actualiser.Visible = p_blnAffiche;
			this.tps_Visu_Passage_Planifie.Visible = p_blnAffiche;
			this.tps_Pauses.Visible = p_blnAffiche;
		}

		//=======================================================
		//Service   : Charger
		//
		//Description : Remplit le contenu du contrôle avec les informations
		//           données par le paramètre p_oPlanning :
		//           Renvoi True si tout est Ok.
		//
		//=======================================================
		public bool Charger(ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail, eModeSaisie p_ModeSaisie)
		{
			// The guard is raised before any control is filled, because setting radio buttons,
			// dates and values below would otherwise fire their handlers and write a half-loaded
			// state back into p_oDetail.
			this._ModeSaisie = p_ModeSaisie;
			this._blnActionEnCours = true;
			this._oPlanning = p_oPlanning;
			this._oClasseGestion = p_oDetail;

			// The label is formatted from the bar's own value, e.g. 40 gives "40%".
			this.prg_Realiser.Etat_Avancement = p_oDetail.Etat_Avancement;
			this.lbl_Progression_Realiser.Text = string.Format("{0:d}%", this.prg_Realiser.Etat_Avancement);
			// The planned box comes from the task property, while both realised boxes and the
			// actualised box come straight from the stored record.
			this.tps_Visu_Passage_Prevu.Valeur = this._oClasseGestion.Duree_Passage_Prevue;
			this.tps_Duree_Passage_Realise.Valeur = p_oDetail.Enregistrement.DUREE_PASSAGE_REALISEE;
			this.tps_Visu_Passage_Realise.Valeur = p_oDetail.Enregistrement.DUREE_PASSAGE_REALISEE;
			this.tps_Visu_Passage_Planifie.Valeur = p_oDetail.Enregistrement.DUREE_PASSAGE_PLANIFIEE;

			this.tps_Arret_Realise.Valeur = p_oDetail.Enregistrement.DUREE_ARRETS_REALISEE;

			// A method of 0 means not set, so the registry default for evaluating remaining time
			// is written into the task before anything reads it.
			if ( p_oDetail.Methode_Calcul_Duree_Restante == 0 ) // Si pas défini alors défini dans la méthode du registre
			    p_oDetail.Methode_Calcul_Duree_Restante = (short) _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.eTaches, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.eMethode_Calcul_Duree_Restant_Evaluer);
            // Values 0, 1 and 2 select a radio button; any other value leaves the buttons as they
            // were.
            switch ( this._oClasseGestion.Methode_Saisie_Temps )
            {
                case 0:
			        this.rdo_Pointage.Checked = true;
			        break;
                case 1:
			        this.rdo_Duree.Checked = true;
			        break;
                case 2:
			        this.rdo_Fin.Checked = true;
			        break;
            }

            // A task that has not started shows the null date in both boxes instead of its
            // declared dates.
            if (this._oClasseGestion.Commencer) {
                this.dte_Debut_Reelle.BoxDate = this._oClasseGestion.Date_Debut_Declaree;
			    this.dte_Fin_Reelle.BoxDate = this._oClasseGestion.Date_Fin_Declaree;
		    } else {
			    this.dte_Debut_Reelle.BoxDate = claGlobalInfo.XGANTT_DATE_NULLE;
			    this.dte_Fin_Reelle.BoxDate = claGlobalInfo.XGANTT_DATE_NULLE;
		    }
			// Both boxes' MinDate are first reset to the null date, then the end box is bounded by
			// the start date just loaded, so an end earlier than the start cannot be picked.
			this.dte_Debut_Reelle.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
			this.dte_Fin_Reelle.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
			this.dte_Fin_Reelle.MinDate = this.dte_Debut_Reelle.BoxDate;

			//Chargement des commentaires
			this._oClasseGestion.Charger_Memos();
			// The task's memos are loaded first; the tabs are then cleared and rebuilt while the
			// tab control's layout is suspended.
			this.tab_Commentaires.SuspendLayout();
			this.f_Efface_Commentaire();
			this.f_Charge_Commentaires();
			this.tab_Commentaires.ResumeLayout(true);
			// The guard is lowered only after the tabs are filled, since f_Set_Commentaire_Onglet
			// sets checkbox states that have handlers attached.
			this._blnActionEnCours = false;

			return true;
		}

		/// <summary>
		/// Sets visibility, read-only and enabled states from the task's start and finish flags,
		/// its time-entry method, the input mode and user access. Values are not loaded here;
		/// Charger and Actualise_Affichage fill them.
		/// </summary>
		public void Control_Agencer()
		{
			// Only the call that raised the guard lowers it at the end, so a caller already
			// holding it, such as chk_Commencer_CheckedChanged, keeps it until that caller
			// finishes.
			bool _blnActionEnCoursInit = false;
			if ( ! this._blnActionEnCours ) {
				_blnActionEnCoursInit = true;
				this._blnActionEnCours = true;
			}

			// Without a bound task nothing is laid out.
			if ( this._oClasseGestion == null ) return;

			// The read-only rule applies in ModificationSansPlanification mode when the user's
			// Test_Acces_Restreint check returns false; in every other case inputs stay editable
			// unless the task is finished.
			bool _blnReadOnly = false;
			if ( this._ModeSaisie == DirectPlanning.eModeSaisie.ModificationSansPlanification && ! this._oPlanning.Utilisateur_Courant.Test_Acces_Restreint() )
				_blnReadOnly = true;
			else
				_blnReadOnly = false;

			// Initial dates, method buttons, the time panel, the finish checkbox and the progress
			// bar appear only once the task is started; the switch below may hide more of them.
			this.dte_Visu_Debut_Initiale.Visible = this._oClasseGestion.Commencer;
			this.dte_Visu_Fin_Initiale.Visible = this._oClasseGestion.Commencer;

			this.rdo_Pointage.Visible = this._oClasseGestion.Commencer;
			this.rdo_Duree.Visible = this._oClasseGestion.Commencer;
			this.rdo_Fin.Visible = this._oClasseGestion.Commencer;
			this.pnl_Visu_Temps.Visible = this._oClasseGestion.Commencer;
			this.chk_Terminer.Visible = this._oClasseGestion.Commencer;
			this.prg_Realiser.Visible = this._oClasseGestion.Commencer;

			this.chk_Saisie_Temps.Visible = this._oClasseGestion.Commencer;
			// Any defined method ticks the time-entry checkbox, and its handler is held off by the
			// guard so the method is not reset. With method 0 the checkbox keeps whatever state it
			// had.
			if ( this._oClasseGestion.Methode_Saisie_Temps != 0 )
				this.chk_Saisie_Temps.Checked = true;

			if ( this._oClasseGestion.Commencer ) {
				this.dte_Debut_Reelle.ReadOnly = _blnReadOnly;
				this.btn_Recherche_Date.Enabled = true;

				// Case 0 hides every time field; case 1 lets the user type the duration and shows
				// the end date read-only; case 2 lets the user type the end date, derives the
				// duration and shows the warning label; case 3 swaps in the clock-in panel. In
				// each case the stops box follows the read-only rule.
				switch (this._oClasseGestion.Methode_Saisie_Temps) {
					case 0:
						this.pnl_Visu_Temps.Visible = false;
						this.pnl_Visu_Pointage.Visible = false;
						this.tps_Visu_Passage_Restant.Visible = false;

						this.dte_Pointage.Visible = false;
						this.lbl_Avert.Visible = false;

						this.f_Affiche_Ligne_Realiser(false);
						this.f_Affiche_Ligne_Restant(false);
						this.f_Affiche_Ligne_Actualiser(false);
                        // With no method and the time-entry checkbox cleared, the three method
                        // buttons are hidden as well.
                        if ( ! this.chk_Saisie_Temps.Checked ) {
							this.rdo_Duree.Visible = false;
							this.rdo_Fin.Visible = false;
							this.rdo_Pointage.Visible = false;
						}
						break;
					case 1:
						this.pnl_Visu_Temps.Visible = true;
						this.pnl_Visu_Pointage.Visible = false;
						this.tps_Visu_Passage_Restant.Visible = true;
						this.tps_Arret_Passage_Realise.ReadOnly = _blnReadOnly;
						this.tps_Duree_Passage_Realise.ReadOnly = _blnReadOnly;

						this.dte_Pointage.Visible = false;
						this.lbl_Avert.Visible = false;
						this.dte_Fin_Reelle.ReadOnly = true;

						this.f_Affiche_Ligne_Realiser(true);
						this.f_Affiche_Ligne_Restant(true);
						this.f_Affiche_Ligne_Actualiser(true);
						break;
					case 2:
						this.pnl_Visu_Temps.Visible = true;
						this.pnl_Visu_Pointage.Visible = false;
						this.tps_Visu_Passage_Restant.Visible = true;

						this.dte_Pointage.Visible = false;
						this.lbl_Avert.Visible = true;

						this.tps_Arret_Passage_Realise.ReadOnly = _blnReadOnly;
						this.tps_Duree_Passage_Realise.ReadOnly = true;
						this.dte_Fin_Reelle.ReadOnly = _blnReadOnly;

						this.f_Affiche_Ligne_Realiser(true);
						this.f_Affiche_Ligne_Restant(true);
						this.f_Affiche_Ligne_Actualiser(true);
						break;
					case 3:
						this.pnl_Visu_Temps.Visible = false;
						this.pnl_Visu_Pointage.Visible = true;
						this.tps_Visu_Passage_Restant.Visible = true;

						this.dte_Pointage.Visible = true;
						this.lbl_Avert.Visible = false;

						this.tps_Arret_Passage_Realise.ReadOnly = _blnReadOnly;
						this.tps_Duree_Passage_Realise.ReadOnly = true;
						this.dte_Fin_Reelle.ReadOnly = _blnReadOnly;

						this.f_Affiche_Ligne_Realiser(true);
						this.f_Affiche_Ligne_Restant(true);
						this.f_Affiche_Ligne_Actualiser(true);
						break;
				}

				// A finished task or a read-only context locks every time input, the method
				// buttons and Commencer, and hides the search button. Terminer itself stays
				// editable unless the mode is ModificationSansPlanification with Acces_Restreint
				// false, so in the other cases a finished task can still be reopened.
				if (this._oClasseGestion.Terminer | _blnReadOnly) {
				// Si terminée alors rien
					this.chk_Saisie_Temps.ReadOnly = true;
					this.dte_Debut_Reelle.ReadOnly = true;
					this.dte_Fin_Reelle.ReadOnly = true;

					this.tps_Arret_Passage_Realise.ReadOnly = true;
					this.tps_Duree_Passage_Realise.ReadOnly = true;
					this.dte_Fin_Reelle.ReadOnly = true;

					this.rdo_Pointage.Enabled = false;
					this.rdo_Duree.Enabled = false;
					this.rdo_Fin.Enabled = false;

					this.chk_Commencer.ReadOnly = true;
                    if ( this._ModeSaisie == DirectPlanning.eModeSaisie.ModificationSansPlanification && ! this._oPlanning.Acces_Restreint )
				    	this.chk_Terminer.ReadOnly = true;
					else
						this.chk_Terminer.ReadOnly = false;
					this.btn_Recherche_Date.Visible = false;
				} else {
					// Otherwise each input follows the read-only rule alone and the search button
					// is shown.
					this.chk_Saisie_Temps.ReadOnly = _blnReadOnly;
					this.rdo_Pointage.Enabled = ! _blnReadOnly;
					this.rdo_Duree.Enabled = ! _blnReadOnly;
					this.rdo_Fin.Enabled = ! _blnReadOnly;
					this.chk_Commencer.ReadOnly = _blnReadOnly;
					this.chk_Terminer.ReadOnly = _blnReadOnly;
					this.btn_Recherche_Date.Visible = true;
				}
			} else {
				// A task not started keeps the search button visible but disabled, cannot have its
				// start date typed, and hides the realised, actualised and remaining lines.
				this.btn_Recherche_Date.Visible = true;
				this.btn_Recherche_Date.Enabled = false;
				this.dte_Debut_Reelle.ReadOnly = true;
				this.pnl_Visu_Temps.Visible = false;
                // Access level 2 may always tick Commencer, even when the read-only rule would
                // lock it.
                if ( (int)this._oPlanning.Utilisateur_Courant.Niveau_Acces == 2 )
                    this.chk_Commencer.ReadOnly = false;
                else
                    this.chk_Commencer.ReadOnly = _blnReadOnly;

				this.f_Affiche_Ligne_Realiser(false);
				this.f_Affiche_Ligne_Actualiser(false);
				this.f_Affiche_Ligne_Restant(false);
			}
			//Si tâche terminée alors on ne peut prêter à modifications
			this.prg_Realiser.Enabled = ! this.chk_Terminer.Checked & ! _blnReadOnly;

			//Si le registre impose le pointage alors on ne peux modifier
            if ( (bool) this._oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.eTaches, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.eImposer_Pointage) )
			{
				// This registry check runs after the branches above, so when clock-in is imposed
				// it overrides any enabling of the method buttons done there.
				this.rdo_Pointage.Enabled = false;
				this.rdo_Duree.Enabled = false;
				this.rdo_Fin.Enabled = false;
			}

			//Si la saisie est autorisée
			this.chk_Saisie_Temps.Enabled = this._oClasseGestion.Autorise_Changement_Methode_Saisie_Temps(0);

			// Lowered only if this call raised it.
			if ( _blnActionEnCoursInit )
				this._blnActionEnCours = false;
		}

		/// <summary>
		/// Builds and shows a popup explaining how the actualised duration was reached, picking one
		/// of three texts from the task's progress and realised times. Durations are minutes
		/// formatted as hh:mm, e.g. 150 becomes 02:30.
		/// </summary>
		private void f_Action_Affiche_Detail_Realiser()
		{
			this._pop = new frmPopUpMessage(string.Empty, this._obag.Local.GetText(Asy.Id_Res, "_#3348", "Explications sur le calcul du temps actualisé", new string[] {}), eTypePopUpMessage.Popup);
			this._pop.Width = 300;
			// Losing focus only hides the popup; ctlDetailTacheQuantiteProjet_Leave detaches this
			// handler and disposes the popup, and a later click replaces _pop with a new instance.
			this._pop.LostFocus += this.OnPopLostFocus;
			Label o_Label;
            // When both progress and realised passage time are above zero, the text splits the
            // total into realised time plus the remaining time evaluated from progress.
            if ( this._oClasseGestion.Etat_Avancement > 0 && this._oClasseGestion.Duree_Passage_Realise > 0 )
			{
				o_Label = this._pop.AddText(this._obag.Local.GetText(Asy.Id_Res, "_#3349", "Le temps de passage actualisé est la somme :%/- du temps de passage réalisé : %1 h%/- et d'une évaluation du temps restant basé sur l'état d'avancement : %2 h", new string[] { System.TimeSpan.FromMinutes(this._oClasseGestion.Duree_Passage_Realise).ToString("hh':'mm"), System.TimeSpan.FromMinutes(this._oClasseGestion.Duree_Restant_Evaluer).ToString("hh':'mm")}), false, 80);
				this._pop.Height = 120;
			}
			else
			{
                // The zero-result text is used only for a finished task whose realised passage and
                // setting times are both zero or less; every other case gets the
                // larger-of-planned-and-realised text.
                if ( this._oClasseGestion.Terminer == false || (this._oClasseGestion.Duree_Passage_Realise > 0 || this._oClasseGestion.Duree_Reglage_Realise > 0))
				{
					o_Label = this._pop.AddText(this._obag.Local.GetText(Asy.Id_Res, "_#3502", "En l'absence d'état d'avancement, le temps de passage actualisé est %/la plus grande des valeurs entre les passages prévu (%2 h)  et réalisé (%1 h).", new string[] { System.TimeSpan.FromMinutes(this._oClasseGestion.Duree_Passage_Realise).ToString("hh':'mm"), System.TimeSpan.FromMinutes(this._oClasseGestion.Duree_Passage_Prevue).ToString("hh':'mm")}), false, 75);
				}
				else
				{
					o_Label = this._pop.AddText(this._obag.Local.GetText(Asy.Id_Res, "_#3503", "La tâche étant terminée et les temps réalisés étant à 0, le temps de passage actualisé est à 0.", new string[] { System.TimeSpan.FromMinutes(this._oClasseGestion.Duree_Passage_Realise).ToString("hh':'mm"), System.TimeSpan.FromMinutes(this._oClasseGestion.Duree_Passage_Prevue).ToString("hh':'mm")}), false, 75);
				}
				this._pop.Height = 100;
			}
			o_Label.ForeColor = Color.Blue;
			o_Label.BackColor = Color.White;
			o_Label.Top = 0;
			o_Label.Height = 80;

			// The popup is placed 2 pixels below the refresh icon; because the icon is a child of
			// pnl_Quantite_Gauche, that panel converts the point to screen coordinates.
			Point Pt_;
			Pt_ = default(Point);
			Pt_.X = this.pic_Tool_Actualiser.Left;
			Pt_.Y = this.pic_Tool_Actualiser.Bottom + 2;
			this._pop.Location = this.pnl_Quantite_Gauche.PointToScreen(Pt_);
			this._pop.Height = 80;
			// Shown with this control as owner and kept topmost so it stays above the form.
			this._pop.TopMost = true;
			this._pop.Show(this);
		}
		/// <summary>
		/// Refreshes displayed values for the parts selected by the bit mask eType. Each block
		/// tests its own bit, and the prTemps bit also triggers the actualised-duration block and
		/// the start and finish block. For example, a mask holding only prTempsPrevisionnel updates
		/// just the planned-duration box.
		/// </summary>
		public void Actualise_Affichage(eTypeActualisation eType)
		{
			bool _blnActionEnCoursInit = false;
			if ( ! this._blnActionEnCours ) {
				_blnActionEnCoursInit = true;
				this._blnActionEnCours = true;
			}

			// While an alert or comment handler holds the refresh block, the call only lowers a
			// guard it raised itself and returns.
			if ( this._blnBlockActualisation ) {
				// lorsqu'on change de Max/Min Zoom
				if ( _blnActionEnCoursInit )
					this._blnActionEnCours = false;
				return;
			}

			//=== Actualisation des propriétés de la quantité réalisée déjà constatée
			if ( ((int)eType & (int)eTypeActualisation.prTemps) == (int)eTypeActualisation.prTemps ) {
				this.lbl_Progression_Realiser.Text = string.Format("{0:d}%", this._oClasseGestion.Etat_Avancement);
                // The realised duration and stops boxes follow the same read-only rule as
                // Control_Agencer.
                if (this._ModeSaisie == DirectPlanning.eModeSaisie.ModificationSansPlanification && !this._oPlanning.Utilisateur_Courant.Test_Acces_Restreint())
                {
                    this.tps_Duree_Passage_Realise.ReadOnly = true;
                    this.tps_Arret_Passage_Realise.ReadOnly = true;
                }
                else
                {
                    this.tps_Duree_Passage_Realise.ReadOnly = false;
                    this.tps_Arret_Passage_Realise.ReadOnly = false;
                }

                // The realised duration is re-read from the task, so a value the task adjusted
                // replaces what was typed.
                this.tps_Duree_Passage_Realise.Valeur = this._oClasseGestion.Duree_Passage_Realise;

				// Set under the guard, so chk_Commencer_CheckedChanged does not write it back.
				this.chk_Commencer.Checked = this._oClasseGestion.Commencer;

                //=====================================================================
                //===================== SI TÂCHE COMMENCEE =============================
                //=====================================================================
				if ( this._oClasseGestion.Commencer ) {
					this.dte_Debut_Reelle.BoxDate = this._oClasseGestion.Date_Debut_Declaree;
					switch (this._oClasseGestion.Methode_Saisie_Temps) {
						case 0:
							this.rdo_Pointage.Checked = true;
							break;
						case 1:
							this.rdo_Duree.Checked = true;
							break;
						case 2:
							this.rdo_Fin.Checked = true;
							break;
					}
					// Dates the task flags as invalid are shown in red, in both normal and
					// read-only colouring.
					if ( ! this._oClasseGestion.Date_Debut_Declaree_Valide ) {
						this.dte_Debut_Reelle.BoxForeColor = Color.Red;
						this.dte_Debut_Reelle.BoxRoForeColor = Color.Red;
					} else {
						this.dte_Debut_Reelle.BoxForeColor = Color.Black;
						this.dte_Debut_Reelle.BoxRoForeColor = Color.Black;
					}

					this.dte_Fin_Reelle.BoxDate = this._oClasseGestion.Date_Fin_Declaree;
					// The clock-in box mirrors the declared end date.
					this.dte_Pointage.BoxDate = this.dte_Fin_Reelle.BoxDate;
					if ( ! this._oClasseGestion.Date_Fin_Declaree_Valide ) {
						this.dte_Fin_Reelle.BoxForeColor = Color.Red;
						this.dte_Fin_Reelle.BoxRoForeColor = Color.Red;
					}
					else
					{
						this.dte_Fin_Reelle.BoxForeColor = Color.Black;
						this.dte_Fin_Reelle.BoxRoForeColor = Color.Black;
					}

                    // With a time method defined, the end cannot be set before the start; with
                    // none, the lower bound is removed.
                    if (this._oClasseGestion.Methode_Saisie_Temps != (short)eMethodeSaisieTemps.jmstNonDefini) {
						this.dte_Fin_Reelle.MinDate = this.dte_Debut_Reelle.BoxDate;
					}
					else
					{
						this.dte_Fin_Reelle.MinDate = DateTime.MinValue;
					}
					//Visualisation des dates initiales
					this.dte_Visu_Debut_Initiale.BoxDate = this._oClasseGestion.Date_Debut_Declaree;
					//Visualisation des durées
					this.tps_Visu_Passage_Restant.Valeur = this._oClasseGestion.Duree_Restant_Evaluer;
					// Remaining and realised durations are read from the task's computed
					// properties.
					this.tps_Visu_Passage_Realise.Valeur = this._oClasseGestion.Duree_Passage_Realise;

					this.dte_Visu_Debut_Initiale.BoxDate = this._oClasseGestion.Date_Debut_Initiale;
					this.dte_Visu_Fin_Initiale.BoxDate = this._oClasseGestion.Date_Fin_Initiale;
					this.tps_Pauses.Valeur = this._oClasseGestion.Duree_Inactivites;

					//Affichage de la progression
					this.prg_Realiser.Etat_Avancement = this._oClasseGestion.Etat_Avancement;
					// A started task at 0 % reads as started with no value shown; a finished one
					// is greyed; otherwise it reads as in progress with the value. The zero test
					// comes first, so a finished task at 0 % still reads as started.
					this.prg_Realiser.Progress_BackColor = Color.FromArgb(255, 245, 173);
					this.prg_Realiser.Progress_ForeColor = Color.LightSkyBlue;
					if (this._oClasseGestion.Etat_Avancement == 0) {
						this.prg_Realiser.InnerText = this._obag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement", new string[] {}) + " : " + this._obag.Local.GetText(Asy.Id_Res, "_#3581", "Commencée", new string[] {});
						this.prg_Realiser.Afficher_Valeur = false;
					} else if ( this._oClasseGestion.Terminer ) {
						this.prg_Realiser.Progress_ForeColor = Color.Gray;
						this.prg_Realiser.InnerText = this._obag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement", new string[] {}) + " : " + this._obag.Local.GetText(Asy.Id_Res, "_#2370", "Terminée", new string[] {});
						this.prg_Realiser.Afficher_Valeur = false;
					} else {
						this.prg_Realiser.InnerText = this._obag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement", new string[] {}) + " : " + this._obag.Local.GetText(Asy.Id_Res, "_#3583", "En cours", new string[] {});
						this.prg_Realiser.Afficher_Valeur = true;
					}
                } else {
                    //=====================================================================
                    //===================== SI TÂCHE NON COMMENCEE =========================
                    //=====================================================================
					this.prg_Realiser.InnerText = this._obag.Local.GetText(Asy.Id_Res, "_#3340", "Avancement", new string[] {}) + " : " + this._obag.Local.GetText(Asy.Id_Res, "_#3582", "Non commencée", new string[] {});
					// A task that has not started shows an empty white bar with no value and the
					// null date in both date boxes.
					this.prg_Realiser.Progress_BackColor = Color.White;
					this.prg_Realiser.Afficher_Valeur = false;

					this.dte_Debut_Reelle.BoxDate = claGlobalInfo.XGANTT_DATE_NULLE;
					this.dte_Fin_Reelle.BoxDate = claGlobalInfo.XGANTT_DATE_NULLE;
				}
				// Breaks and progress are set whether or not the task has started.
				this.tps_Pauses.Valeur = this._oClasseGestion.Duree_Inactivites;
				this.prg_Realiser.Etat_Avancement = this._oClasseGestion.Etat_Avancement;
			}
			//=== Actualisation des propriétés de la quantité prévue
			if ( ((int)eType & (int)eTypeActualisation.prTempsPrevisionnel) == (int)eTypeActualisation.prTempsPrevisionnel ) {
				//Visualisation des durées
				this.tps_Visu_Passage_Prevu.Valeur = this._oClasseGestion.Duree_Passage_Prevue;
			}

			//=== Actualisation des propriétés de la quantité previsionnelle planifiée jusqu'à la fin
            if (((int)eType & (int)eTypeActualisation.prTempsPlanifie) == (int)eTypeActualisation.prTempsPlanifie | ((int)eType & (int)eTypeActualisation.prTemps) == (int)eTypeActualisation.prTemps)
            {
				//Visualisation des durées
				this.tps_Visu_Passage_Planifie.Valeur = this._oClasseGestion.Duree_Passage_Planifie;
			}

			//=== Actualisation des propriétés de la quantité réalisée déjà constatée
            if (((int)eType & (int)eTypeActualisation.prTempsAuto) == (int)eTypeActualisation.prTempsAuto | ((int)eType & (int)eTypeActualisation.prTemps) == (int)eTypeActualisation.prTemps)
            {
				//Terminée et commencée
				this.chk_Commencer.Checked = this._oClasseGestion.Commencer;
				// Both checkboxes are set under the guard, so their handlers do not write the
				// values back.
				this.chk_Terminer.Checked = this._oClasseGestion.Terminer;
			}

			//=== Actualisation des alertes commentaires
			if ( ((int)eType & (int)eTypeActualisation.prReload_Alerte) == (int)eTypeActualisation.prReload_Alerte && this._oClasseGestion != null )
            {
				// Pour chaque commentaire avec alerte active
				foreach (claAppGestionTacheAlerte o_Alerte in this._oClasseGestion.Alertes.getAlertesByFamille(eFamille_Alerte.Gestion_Production, false))
                {
					// Only valid, active comment alerts that have a matching tab recolour it:
					// white when acknowledged, once or permanently, otherwise the registry's
					// user-alert colour. Tabs without such an alert keep their colour.
					if ( o_Alerte == null ) continue;
					if ( ! o_Alerte.EstValide) continue;
					if ( ! o_Alerte.Active) continue;
					if ( o_Alerte.Numero_Alerte != eNumero_Alerte.A151_SaisieCommentaire ) continue;

					VSCustomTabPage oTabPageCommentaire = this.f_RechercheOnglet_Commentaire(o_Alerte.Id_Reference);
					if ( oTabPageCommentaire == null ) continue;

					if ( o_Alerte.Alerte_Acquittee || o_Alerte.Alerte_Acquittee_Permanent ) {
						oTabPageCommentaire.CouleurSpecifique = Color.White;
					} else {
						oTabPageCommentaire.CouleurSpecifique = Color.FromArgb(this._oPlanning.SysRegistre.Couleur_Alerte_Utilisateur);
					}
				}
			}

			if ( _blnActionEnCoursInit )
				this._blnActionEnCours = false;
		}

		/// <summary>
		/// Texts are read from _obag, which only the two-argument constructor assigns, so the
		/// control must have been built that way before this runs.
		/// </summary>
		public void Localiser(claBag p_oBag)
		{
			this.lbl_Quantite_Top_Gauche.Text = this._obag.Local.GetText(Asy.Id_Res,"_#3955", "Déclaration des temps réalisés",new string[] {});

			this.lbl_Quantite_Top_Centre.Text = this._obag.Local.GetText(Asy.Id_Res,"_#1372", "Réalisé ( déjà constaté )",new string[] {});
			this.lin_Avancement.Text = this._obag.Local.GetText(Asy.Id_Res,"_#0386", "Avancement :",new string[] {});
			this.lbl_Titre_Progression_Realiser.Text = this._obag.Local.GetText(Asy.Id_Res,"_#0386", "Avancement :",new string[] {});
			this.chk_Terminer.LabelText = this._obag.Local.GetText(Asy.Id_Res,"_#1373", "Tâche terminée",new string[] {});
			this.chk_Commencer.LabelText = this._obag.Local.GetText(Asy.Id_Res,"_#3351", "Commencé le",new string[] {});

			this.lin_Quantite_Bas_Centre.Text = this._obag.Local.GetText(Asy.Id_Res,"_#1374", "Durée réalisée",new string[] {});
			this.tps_Passage_Realise.LabelText = this._obag.Local.GetText(Asy.Id_Res,"_#1374", "Durée réalisée",new string[] {});
			this.tps_Arret_Realise.LabelText = this._obag.Local.GetText(Asy.Id_Res,"_#1357", "dont arrêts",new string[] {});

			this.lbl_Quantite_Top_Droite.Text = this._obag.Local.GetText(Asy.Id_Res, "_#3926", "Planification actualisée", new string[]{});
			this.lbl_Planifier.Text = this._obag.Local.GetText(Asy.Id_Res, "_#1362", "(*) La durée restante est calculée en se basant sur :", new string[]{});
			this.tps_Visu_Passage_Planifie.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#3365", "Durée actualisée (*)", new string[]{});
			this.tps_Visu_Passage_Prevu.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#1311", "Durée prévue", new string[]{});
			this.tps_Visu_Passage_Realise.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#1374", "Durée réalisée", new string[]{} );
			this.tps_Visu_Passage_Restant.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#4070", "Durée restante", new string[]{} );

			this.tps_Duree_Passage_Realise.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#1374", "Durée réalisée", new string[]{});
			this.tps_Arret_Passage_Realise.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#1357", "dont arrêts", new string[]{});
			this.tps_Pauses.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#4064", "Inactivités", new string[]{});

			this.rdo_Pointage.Text = this._obag.Local.GetText(Asy.Id_Res, "_#4068", "Par pointage", new string[]{});
			this.rdo_Duree.Text = this._obag.Local.GetText(Asy.Id_Res, "_#3359", "Par durée", new string[]{});
			this.rdo_Fin.Text = this._obag.Local.GetText(Asy.Id_Res, "_#3360", "Par heure de fin", new string[]{});

			this.dte_Visu_Debut_Initiale.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#3362", "Initialement planifié de", new string[]{});
			this.dte_Fin_Reelle.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#4071", "Fin d'activité", new string[]{});
			this.btn_Recherche_Date.Text = this._obag.Local.GetText(Asy.Id_Res, "_#3458", "En suivant", new string[]{});

			// This tooltip stays up for 20 seconds, per the AutoPopDelay set in the constructor.
			this._ToolTip.SetToolTip(this.btn_Recherche_Date, this._obag.Local.GetText(Asy.Id_Res, "_#3501", "En se basant sur la date de début de tâche planifiée, cette action détermine au sein de la même journée,%/ une heure de début de tâche située juste après l'heure de fin de la dernière tâche terminée (ou commencée).", new string[]{}));

			this.lbl_Pointage.Text = this._obag.Local.GetText(Asy.Id_Res, "_#4072", "A cette date et heure de pointage, vous déclarez la fin d'une partie de la production.%/Le temps de production restant sera évalué sur la base de l'état d'avancement déjà constaté.", new string[]{});
			this.dte_Pointage.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#4067", "Heure de pointage", new string[]{});
			this.chk_Saisie_Temps.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#3361", "Saisie des temps :", new string[]{});
			this.lbl_Avert.Text = this._obag.Local.GetText(Asy.Id_Res, "_#4069", "Ce mode de saisie va disparaitre pour être remplacé par le mode par pointage", new string[]{});
		}

		/// <summary>
		/// The controls are created first, then Raz_Controle runs and the tooltip is created with a
		/// 20000 ms display time, i.e. 20 seconds.
		/// </summary>
		public ctlDetailTacheQuantiteProjet()
		{
            //===============================================
            //
            //  Appel à la procédure d'initialisation
            //          du concepteur de composants
            //
            //===============================================

            //Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
		    //Ajoutez une initialisation quelconque après l'appel InitializeComponent()
			this.Raz_Controle();
			this._blnAlertePresente = false;
            this._ToolTip = new ToolTip();
            //Default de 5000 ms, je vais à 20s.
            this._ToolTip.AutoPopDelay = 20000;
        }

		//=======================================================
		//Service   : sub New
		//
		//Description : Constructeur de classe
		//
		//=======================================================
		public ctlDetailTacheQuantiteProjet(claBag p_oBag, ClaAppPlanning p_oPlanning) : this()
		{
			// Chains to the parameterless constructor, then stores the bag and the planning that
			// Localiser, the comment tabs and the date search depend on.
			this._obag = p_oBag;
			this._oPlanning = p_oPlanning;
		}

		public void Raz_Controle()
		{

		}

		/// <summary>
		/// Returns true for any arguments.
		/// </summary>
		public bool Sauvegarder(ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail)
		{
			return true;
		}

		/// <summary>
		/// Locks or unlocks only the finished checkbox and the two realised-time boxes; a later
		/// Control_Agencer call recomputes their read-only state.
		/// </summary>
		public void Verrouiller(bool p_blnVerrou)
		{
			this.chk_Terminer.ReadOnly = p_blnVerrou;
			this.tps_Arret_Passage_Realise.ReadOnly = p_blnVerrou;
			this.tps_Duree_Passage_Realise.ReadOnly = p_blnVerrou;
		}

		/// <summary>
		/// Before the progress bar starts changing, focus moves to the next control and straight
		/// back, then ValidateChildren runs, so an edit still pending in a box fires its Validated
		/// handler and reaches the task first.
		/// </summary>
		private void prg_Realiser_Etat_Avancement_Start_Changing(object sender, EventArgs e)
		{
            if ( this.ParentForm != null )
            {
                if (this.ParentForm.ActiveControl != null)
                {
				Control Ctl_Active = this.ParentForm.ActiveControl;
				// Arguments: forward, any control rather than tab stops only, nested containers
				// included, wrapping at the end.
				this.ParentForm.SelectNextControl(this.ParentForm.ActiveControl, true, false, true, true);
				this.ParentForm.ActiveControl = Ctl_Active;
			    }
		    }
			this.ValidateChildren();
		}

		/// <summary>
		/// A press while the guard is up is ignored, so drag tracking does not start.
		/// </summary>
		private void prg_Realiser_MouseDown(object sender, MouseEventArgs e)
		{
			if ( this._blnActionEnCours ) return;
			this._blnPrgDown = true;
		}

		private void prg_Realiser_MouseMove(object sender, MouseEventArgs e)
		{
			if ( this._blnActionEnCours | ! this._blnPrgDown ) return;

			// Only a left-button drag updates progress, taking the pointer's x as a share of the
			// bar width rounded to a whole percent: x 71 on a 284-pixel bar gives 25. No limit is
			// applied here, so a pointer past either end gives a value below 0 or above 100.
			if ( e.Button == MouseButtons.Left ) {
				int ValPct;
				Point pnt = e.Location;
				ValPct = (int) System.Math.Round(pnt.X / (double) this.prg_Realiser.Width * 100);
				this._oClasseGestion.Etat_Avancement = (short) ValPct;
			}
		}

		/// <summary>
		/// Same percentage as MouseMove, taken on release whichever button is used.
		/// </summary>
		private void prg_Realiser_MouseUp(object sender, MouseEventArgs e)
		{
            int ValPct;
			Point pnt = e.Location;
			if ( this._blnActionEnCours | ! this._blnPrgDown ) return;

			ValPct = (int) System.Math.Round(pnt.X / (double) this.prg_Realiser.Width * 100);
			this._oClasseGestion.Etat_Avancement = (short) ValPct;
		}

		/// <summary>
		/// These two centre-panel handlers write without checking the guard; the box value is cast
		/// to int before being stored in the task.
		/// </summary>
		private void tps_Passage_Realise_Validated(object sender, EventArgs e)
		{
			this._oClasseGestion.Duree_Passage_Realise = (int) this.tps_Passage_Realise.Valeur;
		}

		private void tps_Arret_Realise_Validated(object sender, EventArgs e)
		{
			this._oClasseGestion.Duree_Arrets_Realise = (int) this.tps_Arret_Realise.Valeur;
		}

		/// <summary>
		/// chk_Terminer handler: the same steps as Action_Terminer behind the guard, so a finish
		/// the task refuses is reverted on screen without recursion.
		/// </summary>
		private void chk_Quantite_Termine_CheckedChanged(object sender, EventArgs e)
		{
			if ( this._blnActionEnCours ) return;

			this._oClasseGestion.Terminer = this.chk_Terminer.Checked;

			this._blnActionEnCours = true;
            this.chk_Terminer.Checked = this._oClasseGestion.Terminer;
			this._blnActionEnCours = false;

			if ( this.Change_Terminer is object )
                Change_Terminer(this, this._oClasseGestion.Terminer);
		}
		/// <summary>
		/// Fired by the bar itself; the guard skips changes the code made, and it also stays raised
		/// while the task setter runs.
		/// </summary>
		private void prg_Realiser_Etat_Avancement_Change(object sender, EventArgs e)
		{
		    if ( this._blnActionEnCours ) return;

			this._blnActionEnCours = true;
            int _pourcent = this.prg_Realiser.Etat_Avancement;
            this._oClasseGestion.Etat_Avancement = (short) _pourcent;
			this._blnActionEnCours = false;
		}


		/// <summary>
		/// Sets the declared start to the time found by f_RechercheDateEnSuivant.
		/// </summary>
		private void btn_Recherche_Date_Click(object sender, EventArgs e)
		{
			DateTime Dt_DebutRecherche;
			Dt_DebutRecherche = this.f_RechercheDateEnSuivant();
			this._oClasseGestion.Date_Debut_Declaree = Dt_DebutRecherche;
		}

		/// <summary>
		/// Finds a start time right after the latest other started task on the same resource, never
		/// earlier than the first calendar border of this task's planned day.
		/// </summary>
		private DateTime f_RechercheDateEnSuivant()
		{
			// Date drops the time part, so the search begins at midnight of the planned start day
			// and takes the next interval border in the resource's calendar.
			DateTime Dt_DebutRecherche = this._oPlanning.Chrono.Calendrier_GetNextIntervalBorder(this._oClasseGestion.Date_Debut_Tache.Date, this._oClasseGestion.Ressource.Calendrier.CodeCalendrier);

			string ElementFiltre = string.Empty;
			// Filter: same resource, flagged as started, declared start at or before this task's
			// planned start, and not this task itself; values are quoted through SqlTools.
			ElementFiltre = this._oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " = " + SqlTools.Prepare(this._oClasseGestion.Code_Ressource);
			ElementFiltre = ElementFiltre + " AND " + this._oPlanning.dsTache.TACHE.FLAG_TACHE_COMMENCEEColumn.ColumnName + " = 1";

            ElementFiltre = ElementFiltre + " AND " + this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHE_DECLAREEColumn.ColumnName + " <= " + SqlTools.PrepareDateTime(this._oClasseGestion.Date_Debut_Tache);

            ElementFiltre = ElementFiltre + " AND " + this._oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName + " <> " + SqlTools.Prepare(this._oClasseGestion.Identifiant);

            // Rows are sorted by planned end, latest first, across added, current and modified
            // rows, so element 0 is the matching task that ends last.
            dsTache1.TACHERow[] listeTache;
			//La date de début de tâche non commencée ne peut être inférieure
			//à la dernière tâche terminée
            listeTache = (dsTache1.TACHERow[]) this._oPlanning.dsTache.TACHE.Select(ElementFiltre, this._oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName + " DESC", DataViewRowState.Added | DataViewRowState.CurrentRows | DataViewRowState.ModifiedCurrent);

			// A finished task with a declared end uses that end, otherwise its planned end; the
			// later of this and the calendar border is kept. For example, a border at 08:00 and a
			// declared end at 10:30 give 10:30.
			if (listeTache.Length > 0) {
				//Date au dessus duquel en recherche la date en fonction de l'état : terminé ou en cours
				if (listeTache[0].FLAG_TACHE_TERMINEE == true && ! listeTache[0].IsDATE_FIN_TACHE_DECLAREENull())
					Dt_DebutRecherche = DateTimeTools.GetMaxDate(listeTache[0].DATE_FIN_TACHE_DECLAREE, Dt_DebutRecherche);
				else
					Dt_DebutRecherche = DateTimeTools.GetMaxDate(listeTache[0].DATE_FIN_TACHE, Dt_DebutRecherche);
			}

			//Vérifier que la date de début de la nouvelle tâche est en zone horaire
            if ( ! this._oPlanning.Chrono.Calendrier_IsWorktime(Dt_DebutRecherche.AddSeconds(1), this._oClasseGestion.Ressource.Calendrier.CodeCalendrier) ) {
                // The check uses the candidate plus one second; when that instant is not work time
                // in the resource's calendar, the start of the next work period is used instead.
                Dt_DebutRecherche = this._oPlanning.Chrono.Calendrier_GetStartOfNextWorktime(Dt_DebutRecherche, this._oClasseGestion.Ressource.Calendrier.CodeCalendrier);
			}

			//Déterminer le démarrage suivant
			return Dt_DebutRecherche;
		}
		/// <summary>
		/// Opens the explanation popup for the actualised duration.
		/// </summary>
		private void pic_Tool_Actualiser_Click(object sender, EventArgs e)
		{
			this.f_Action_Affiche_Detail_Realiser();

		}

		/// <summary>
		/// Shared by the three method buttons. The task gets clock-in, duration or end-time mode
		/// from whichever button is checked, end-time when neither of the first two is, and
		/// Control_Agencer then re-lays out while this handler still holds the guard.
		/// </summary>
		private void Methode_Saisie_Temps_CheckedChanged(object sender, EventArgs e)
		{
			if ( this._blnActionEnCours ) return;
			this._blnActionEnCours = true;

			if ( this.rdo_Pointage.Checked ) {
				this._oClasseGestion.Methode_Saisie_Temps = (short)eMethodeSaisieTemps.jmstEnPointage;
			} else if ( this.rdo_Duree.Checked ) {
				this._oClasseGestion.Methode_Saisie_Temps = (short)eMethodeSaisieTemps.jmstParDuree;
			} else {
                this._oClasseGestion.Methode_Saisie_Temps = (short)eMethodeSaisieTemps.jmstParDateFin;
            }
			this.Control_Agencer();

			this._blnActionEnCours = false;
        }
        #region "Gestion des commentaires"
        /// <summary>
        /// Clears the comment tabs before a reload. The current user's tab and the tab tagged -1
        /// are blanked first, then tabs are walked from last to first so that removing one does not
        /// shift tabs not yet visited.
        /// </summary>
        private void f_Efface_Commentaire()
		{
			VSCustomTabPage tabPageCommentaireDefaut = this.f_RechercheOnglet_Commentaire(this._oPlanning.Utilisateur_Courant.Identifiant);
            if ((tabPageCommentaireDefaut != null))
                this.f_Set_Commentaire_Onglet(tabPageCommentaireDefaut, null);
            tabPageCommentaireDefaut = this.f_RechercheOnglet_Commentaire(-1);
            if ((tabPageCommentaireDefaut != null))
                this.f_Set_Commentaire_Onglet(tabPageCommentaireDefaut, null);

            for (int iIndex = this.tab_Commentaires.TabPages.Count - 1; iIndex >= 0; iIndex -= 1)
			{
				VSCustomTabPage oCommentaire = (VSCustomTabPage) this.tab_Commentaires.TabPages[iIndex];
				// A tab whose Tag differs from the current user's id is kept and blanked; the
				// current user's tab has its handlers detached and is removed, so
				// f_Charge_Commentaires can rebuild it.
				if ((int)oCommentaire.Tag != this._oPlanning.Utilisateur_Courant.Identifiant)
				{
					this.f_Set_Commentaire_Onglet(oCommentaire, null);
				}
				else if ((int)oCommentaire.Tag == -1)
				{
					this.f_Set_Commentaire_Onglet(oCommentaire, null);
				}
				else
				{
					this.f_Supprime_Handler_Commentaire(oCommentaire);
					this.tab_Commentaires.TabPages.Remove(oCommentaire);
				}
			}
		}

		/// <summary>
		/// Rebuilds the comment tabs from the task's memos: the current user's tab, one tab for
		/// each user with a loaded non-blank comment, and the tab tagged -1 only when its comment
		/// has text.
		/// </summary>
		private void f_Charge_Commentaires()
		{
			VSCustomTabPage oTabPageCommentaire = this.f_RechercheOnglet_Commentaire(this._oPlanning.Utilisateur_Courant.Identifiant);
            if (oTabPageCommentaire == null)
			{
                // An empty tab for the current user is created only for access level 2 or outside
                // ModificationSansPlanification, and is placed first through OriginalIndex 0.
                if ( (int)this._oPlanning.Utilisateur_Courant.Niveau_Acces == 2 || this._ModeSaisie != eModeSaisie.ModificationSansPlanification) {
                    claUser oUtilisateur = this._oPlanning.Collection_Utilisateur.Find(this._oPlanning.Utilisateur_Courant.Identifiant);
                    oTabPageCommentaire = this.f_Ajoute_Onglet_Commentaire(this._oPlanning.Utilisateur_Courant.Identifiant, oUtilisateur.Nom);
                    oTabPageCommentaire.OriginalIndex = 0;
                }
            }

			//Ajout des onglets supplémentaire par rapport aux commentaires existant.
			foreach ( claAppGestionTacheCommentaire oCommentaire in this._oClasseGestion.Commentaires.Commentaires.Values)
			{
                //Afficher les commentaires ayant une valeur
                if ( oCommentaire.EstCharger && !(string.IsNullOrWhiteSpace(oCommentaire.Commentaire)) ) {
                    // Tabs are matched on the comment's user id and created on demand, titled with
                    // that user's name.
                    oTabPageCommentaire = this.f_RechercheOnglet_Commentaire(oCommentaire.ID_USER);
                    if ((oTabPageCommentaire == null))
                    {
                        claUser oUtilisateur = this._oPlanning.Collection_Utilisateur.Find(oCommentaire.ID_USER);
                        oTabPageCommentaire = this.f_Ajoute_Onglet_Commentaire(oCommentaire.ID_USER, oUtilisateur.Nom);
                    }
					this.f_Set_Commentaire_Onglet(oTabPageCommentaire, oCommentaire);
                    // In ModificationSansPlanification below level 2 every comment is read-only;
                    // otherwise a comment is editable only on its author's own tab.
                    if ( this._ModeSaisie == eModeSaisie.ModificationSansPlanification && (int)this._oPlanning.Utilisateur_Courant.Niveau_Acces != 2) {
                        this.f_Set_Commentaire_LectureSeule(oTabPageCommentaire, oCommentaire.Alerter, true);
                    }
                    else
                    {
                        this.f_Set_Commentaire_LectureSeule(oTabPageCommentaire, oCommentaire.Alerter, !(this._oPlanning.Utilisateur_Courant.Identifiant == oCommentaire.ID_USER));
                    }

                    //alerte acquittables le colonne visible et la lignes des alertes visibles
                    claAppGestionTacheAlerte oAlerte = this._oClasseGestion.Alertes.getAlerteUtilisateur(oCommentaire.ID_USER);
                    // The acknowledge box stays hidden unless the author has an alert, the mode is
                    // not ModificationSansPlanification and the access level is 3 or more; an
                    // active loaded alert then makes it acknowledgeable only while not yet
                    // acknowledged.
                    if ((oAlerte == null | this._ModeSaisie == eModeSaisie.ModificationSansPlanification | (int)this._oPlanning.Utilisateur_Courant.Niveau_Acces < 3))
                    {
                        this.f_Set_Commentaire_Acquittable(oTabPageCommentaire, false, false);
                    }
                    else
                    {
                        if ( ! (oAlerte == null) && oAlerte.EstCharger && oAlerte.Active )
                        {
                            if ( oAlerte.Alerte_Acquittee == true )
                            { this.f_Set_Commentaire_Acquittable(oTabPageCommentaire, false, true); } //désactiver
                            else
                            { this.f_Set_Commentaire_Acquittable(oTabPageCommentaire, true, true); } //activer
                        }
                        else
						{
                            this.f_Set_Commentaire_Acquittable(oTabPageCommentaire, false, false); // Désactivier et éviter pb
                        }
                    }
				}
			}
			// The TabPage1 tab tagged -1 is placed second through OriginalIndex 1; it is shown
			// read-only when the task's -1 comment has text and removed otherwise.
			oTabPageCommentaire = this.f_RechercheOnglet_Commentaire(-1);
			if ((oTabPageCommentaire != null)) {
				claAppGestionTacheCommentaire oCommentaireAUGGestion = this._oClasseGestion.Commentaires.Get_Commentaire(-1, true);
                oTabPageCommentaire.OriginalIndex = 1;
                oTabPageCommentaire.Visible = false;
                if ((oCommentaireAUGGestion != null) && !string.IsNullOrWhiteSpace(oCommentaireAUGGestion.Commentaire)) {
                    this.f_Set_Commentaire_Onglet(oTabPageCommentaire, oCommentaireAUGGestion);
                    this.f_Set_Commentaire_LectureSeule(oTabPageCommentaire, false, true);
                    oTabPageCommentaire.Visible = true;
                } else {
                    this.tab_Commentaires.TabPages.Remove(oTabPageCommentaire);
                }
            }
			//Rafraichissement de l'onglet de l'utilisateur courant
			oTabPageCommentaire = this.f_RechercheOnglet_Commentaire(this._oPlanning.Utilisateur_Courant.Identifiant);
			// Hiding and showing the current user's tab again, then selecting it, leaves that tab
			// open after the reload.
			if ((oTabPageCommentaire != null))
			{
				oTabPageCommentaire.Visible = false;
				oTabPageCommentaire.Visible = true;

				oTabPageCommentaire.Focus();
				this.tab_Commentaires.SelectedTab = oTabPageCommentaire;
			}
		}

		/// <summary>
		/// Tabs are looked up by their Tag, which holds a user id or -1; callers treat a null
		/// result as no tab for that id.
		/// </summary>
		private VSCustomTabPage f_RechercheOnglet_Commentaire(int p_IdUser)
		{
			return this.tab_Commentaires.Find_Tab_By_Tag(p_IdUser);
		}

		/// <summary>
		/// Builds one user's tab at runtime. Its child names, txt_Commentaire, chk_Alerter,
		/// chk_Acquiter and lbl_Alerte_ followed by the id, are what every other comment method
		/// searches for, and each child's Tag holds the user id that the handlers read.
		/// </summary>
		private VSCustomTabPage f_Ajoute_Onglet_Commentaire(int p_IdUser, string p_Nom)
		{
			VSCustomTabPage oCommentaire;
			VSCheckBox oCtrCheckAlerter;
			VSCheckBox oCtrCheckAcquiter;
			VSRichTextBox oCtrCommentaire;
			Label ons_Label;
			oCommentaire = new VSCustomTabPage();
			oCommentaire.Text = p_Nom;
			oCommentaire.Tag = p_IdUser;
			// OriginalIndex starts as the tab's position when added; f_Charge_Commentaires
			// overrides it for the current user.
			oCommentaire.OriginalIndex = this.tab_Commentaires.TabPages.Count;
			this.tab_Commentaires.TabPages.Add(oCommentaire);

			//txt_Commentaire
			oCtrCommentaire = new VSRichTextBox();
			oCommentaire.Controls.Add(oCtrCommentaire);
			oCtrCommentaire.Name = "txt_Commentaire";
			oCtrCommentaire.Size = new Size(556, 76);
			oCtrCommentaire.Location = new Point(3, 3);

			oCtrCommentaire.Visible = true;
			oCtrCommentaire.Tag = p_IdUser;
			// Validated stores the comment; KeyDown locks or unlocks the alert box as the text is
			// emptied or typed.
			oCtrCommentaire.Validated += f_Commentaire_Modifier;
			oCtrCommentaire.KeyDown += f_Commentaire_Change;

			//===================================
			//La case à cocher
			//===================================
			//Ajout du checkbox d'alerte dans l'onglet
			oCtrCheckAlerter = new VSCheckBox();
			oCommentaire.Controls.Add(oCtrCheckAlerter);
			oCtrCheckAlerter.Name = "chk_Alerter";

			oCtrCheckAlerter.Location = new Point(411, 82);
			oCtrCheckAlerter.Size = new Size(150, 20);
			oCtrCheckAlerter.Visible = true;
			oCtrCheckAlerter.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#3344", "Alerter le responsable.", new string[] {});
			oCtrCheckAlerter.Tag = p_IdUser;
			// The alert box starts read-only; f_Set_Commentaire_Onglet, the key handler and the
			// save handler unlock it once the comment has text.
			oCtrCheckAlerter.ReadOnly = true;
			oCtrCheckAlerter.Enabled = true;
			oCtrCheckAlerter.CheckedChanged += f_Alerter_Memo;

			//Ajout du chackbox acquter dans l'onglet
			oCtrCheckAcquiter = new VSCheckBox();
			oCommentaire.Controls.Add(oCtrCheckAcquiter);

			oCtrCheckAcquiter.Name = "chk_Acquiter";

			oCtrCheckAcquiter.Location = new Point(230, 82);
			oCtrCheckAcquiter.Size = new Size(150, 20);
			// The acknowledge box starts hidden; f_Set_Commentaire_Acquittable decides when it
			// appears.
			oCtrCheckAcquiter.Visible = false;
			oCtrCheckAcquiter.LabelText = this._obag.Local.GetText(Asy.Id_Res, "_#3345", "Acquitter cette alerte.", new string[] {});
			oCtrCheckAcquiter.Tag = p_IdUser;
			oCtrCheckAcquiter.ReadOnly = true;
			oCtrCheckAcquiter.Enabled = true;
			oCtrCheckAcquiter.CheckedChanged += f_Acquitter_Memo;


            ons_Label = new Label();
			oCommentaire.Controls.Add(ons_Label);

			// The label name embeds the user id, e.g. lbl_Alerte_12, so f_SetDateAlerte and
			// f_Set_Commentaire_Onglet can find it.
			ons_Label.Name = "lbl_Alerte_" + p_IdUser.ToString();

			ons_Label.Location = new Point(6, 85);
			ons_Label.Size = new Size(230, 13);
			ons_Label.Visible = true;

			return oCommentaire;
		}

		/// <summary>
		/// Handles a tab's alert box. Ticking it creates or reactivates the user's comment alert
		/// and stamps the alert date; clearing it deactivates the alert, blanks the date and
		/// recomputes whether any pending alert remains. Both paths record history and recolour the
		/// tab.
		/// </summary>
		private void f_Alerter_Memo(object sender, EventArgs e)
		{
			VSCheckBox oControle = (VSCheckBox) sender;
			int idUser = (int) oControle.Tag;
			claAppHistorique pHistorique = new claAppHistorique();
			if ( this._blnActionEnCours ) return;

			// Both flags are raised, so checkbox changes made below do not rerun handlers and
			// refresh requests are ignored until the end.
			this._blnActionEnCours = true;
			this._blnBlockActualisation = true;

			claAppGestionTacheCommentaire oCommentaireNew = this._oClasseGestion.Commentaires.Get_Commentaire(idUser, true);
			VSCustomTabPage oOngletCommentaire = this.f_RechercheOnglet_Commentaire(idUser);
			bool Nouveau = false;

			VSCustomTabPage oCommentaire;

			if ( oControle.Checked ) {
				// On coche la case d'alerte personnel -> on crée une alerte si elle n'existe pas déjà
				if ( this._oClasseGestion.Alertes.Ajouter_Alerte(eFamille_Alerte.Gestion_Production, eClasse_Alerte.Alerte_Inactive, eNumero_Alerte.A151_SaisieCommentaire, idUser, this._oClasseGestion.Date_Debut_Tache, this._oClasseGestion.Date_Fin_Tache, ref Nouveau) ) {
					// A true return means a new alert was added, recorded as an addition in
					// history. Otherwise, when Nouveau comes back true and the last added alert is
					// this user's comment alert, its acknowledgement is cleared.
					pHistorique.Initialiser(DirectPlanning.eTypeActionModification.Ajout, DirectPlanning.eTypeElementModification.tmAlerte, this._oClasseGestion.Alertes.Dernier_Ajouter.Enregistrement);
				} else if ( Nouveau && this._oClasseGestion.Alertes.Dernier_Ajouter.Numero_Alerte == eNumero_Alerte.A151_SaisieCommentaire && this._oClasseGestion.Alertes.Dernier_Ajouter.Id_Reference == idUser ) {
					// Déjà présente mais désactivée, on la réactive
					this._oClasseGestion.Alertes.Dernier_Ajouter.Alerte_Acquittee = false;
				}

				// The comment's Alerter is set false then true, and the alert is stamped with the
				// current time, which is also written into the tab's label.
				if ( oCommentaireNew is object ) {
					oCommentaireNew.Alerter = false;
					oCommentaireNew.Alerter = true;
					oCommentaireNew.Date_Alerte = System.DateTime.Now;
					// Update le control
					this.f_SetDateAlerte(idUser, oCommentaireNew.Date_Alerte);

					// Colorisation de l'onglet correspondant
					oOngletCommentaire.CouleurSpecifique = Color.FromArgb(this._oPlanning.SysRegistre.Couleur_Alerte_Utilisateur);
				} else {
					oOngletCommentaire.CouleurSpecifique = Color.White;
				}

				// En même temps je ne peux plus l'acquitter
				this.f_Change_Commentaire_Acquitter(oOngletCommentaire, false);
				// While alerting, the acknowledge box is cleared, and
				// f_Set_Commentaire_Acquittable with both flags true then decides whether it
				// shows.
				this.f_Set_Commentaire_Acquittable(oOngletCommentaire, true, true);
			} else {
				// Clearing the box deactivates the user's comment alert, then scans the production
				// alerts: an alert stays present only if some valid, active alert is acknowledged
				// neither once nor permanently.
				claAppGestionTacheAlerte o_Alerte = this._oClasseGestion.Alertes.getAlerteUtilisateur(idUser);

				bool blnAlertePresente = false;

				// On décoche la case d'alerte personnel -> on désactive l'alerte si elle est présente
				if ( o_Alerte != null ) {
					pHistorique.Initialiser(DirectPlanning.eTypeActionModification.tmDesactivation, DirectPlanning.eTypeElementModification.tmAlerte, o_Alerte.Enregistrement);

					this._oClasseGestion.Alertes.Activer_Alerte(eFamille_Alerte.Gestion_Production, eClasse_Alerte.Alerte_Inactive, eNumero_Alerte.A151_SaisieCommentaire, idUser, false);

					if ( oCommentaireNew is object && oCommentaireNew.Alerter == true ) {
						oCommentaireNew.Alerter = false;
						// Update le control
						oCommentaireNew.Date_Alerte = claGlobalInfo.XGANTT_DATE_NULLE;
					}

					this.f_SetDateAlerte(idUser, claGlobalInfo.DATE_NULLE);

					foreach (claAppGestionTacheAlerte o_Alert in this._oClasseGestion.Alertes.getAlertesByFamille(eFamille_Alerte.Gestion_Production, false))
                    {
						if ( ! o_Alert.EstValide ) continue;
						if ( ! o_Alert.Active) continue;
						if ( o_Alert.Alerte_Acquittee || o_Alert.Alerte_Acquittee_Permanent ) continue;
						blnAlertePresente = true;
						break;
					}
				}
				// With no alert for this user the scan is skipped and the value is false.
				this._blnAlertePresente = blnAlertePresente;

				// Deacoloration de l'onglet si nécessaire
				oOngletCommentaire.CouleurSpecifique = Color.White;

				// Je permet au createur d'acquitter de nouveau l'alerte
				this.f_Change_Commentaire_Acquitter(oOngletCommentaire, true);
				this.f_Set_Commentaire_Acquittable(oOngletCommentaire, false, true);
			}

			// Colorisation de l'onglet courant
			oCommentaire = this.f_RechercheOnglet_Commentaire(idUser);
			if ( oCommentaire is object ) {
				if ( oControle.Checked ) {
					oCommentaire.CouleurSpecifique = Color.FromArgb(this._oPlanning.SysRegistre.Couleur_Alerte_Utilisateur);
				} else {
					oCommentaire.CouleurSpecifique = Color.White;
				}
			}

			// The history entry is handed to the planning history; if it is not taken it is
			// disposed here.
			if ( ! this._oPlanning.Historique.Ajouter_Element(pHistorique) ) pHistorique.Dispose();
			pHistorique = null;

			// Both flags are lowered before Actualise_Alerte is raised, so a refresh requested by
			// a listener is not blocked.
			this._blnActionEnCours = false;
			this._blnBlockActualisation = false;

			// Déclencher les changements externe à l'onglet
			if ( this.Actualise_Alerte != null ) {
				Actualise_Alerte(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Handles the acknowledge box: it acknowledges the user's alert when ticked and withdraws
		/// the acknowledgement when cleared, then reloads the tab from the task's comment and
		/// removes the tab colour.
		/// </summary>
		private void f_Acquitter_Memo(object sender, EventArgs e)
		{
			VSCheckBox oControle = (VSCheckBox) sender;
			int idUser = (int) oControle.Tag;
			claAppHistorique pHistorique = new claAppHistorique();
			if ( this._blnActionEnCours ) return;

			// Only the refresh block is raised here; f_Set_Commentaire_Onglet raises the guard for
			// its own checkbox changes.
			this._blnBlockActualisation = true;

			claAppGestionTacheCommentaire oCommentaireNew = this._oClasseGestion.Commentaires.Get_Commentaire(idUser, true);

			claAppGestionTacheAlerte o_Alerte = this._oClasseGestion.Alertes.getAlerteUtilisateur(idUser);

			if ( o_Alerte != null ) {
				pHistorique.Initialiser(DirectPlanning.eTypeActionModification.tmAcquitter, DirectPlanning.eTypeElementModification.tmAlerte, o_Alerte.Enregistrement);

				if ( oControle.Checked ) {
					this._oClasseGestion.Alertes.AcquitterAlerte(o_Alerte.Identifiant, false, true);
				} else {
					this._oClasseGestion.Alertes.AcquitterAlerte(o_Alerte.Identifiant, false, false);
				}
			}

			VSCustomTabPage oCommentaire;
			oCommentaire = this.f_RechercheOnglet_Commentaire(idUser);
			if ( oCommentaire is object ) {
				// Raz des reste d'erreur visuel
				this.f_Change_Commentaire_Acquitter(oCommentaire, true);
				this.f_Set_Commentaire_Acquittable(oCommentaire, false, true);
				this.f_Set_Commentaire_Onglet(oCommentaire, oCommentaireNew);
				// Supprime la couleur de l'entête de l'onglet si il y existait.
				oCommentaire.CouleurSpecifique = Color.White;
			}

			// History is kept only for a loaded alert.
			if ( o_Alerte != null && o_Alerte.EstCharger ) {
				if ( ! this._oPlanning.Historique.Ajouter_Element(pHistorique) ) pHistorique.Dispose();
				pHistorique = null;
			}

			this._blnBlockActualisation = false;

			// Déclencher les changements externe à l'onglet
			if ( this.Actualise_Alerte != null ) {
				Actualise_Alerte(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Writes the alert date into the user's lbl_Alerte_ label, or empties it when given
		/// DATE_NULLE. Any matching label also sets _blnAlertePresente to true, whichever date is
		/// given.
		/// </summary>
		private void f_SetDateAlerte(int p_idUser, DateTime p_Date)
		{
			// The user must have a tab, since the lookup result is used directly.
			foreach (Control oCtrl in this.f_RechercheOnglet_Commentaire(p_idUser).Controls)
            {
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oCtrl.Name ?? "", "lbl_Alerte_" + p_idUser.ToString(), System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {
					this._oClasseGestion.Alertes.getAlerteUtilisateur(p_idUser);

					oCtrl.ForeColor = Color.Black;

					if ( p_Date != claGlobalInfo.DATE_NULLE ) {
						oCtrl.Text = this._obag.Local.GetText(Asy.Id_Res, "_#3927", "Alerte émise le : %1", new string[] {p_Date.ToString()});
					} else {
						oCtrl.Text = string.Empty;
					}
					this._blnAlertePresente = true;

				}
			}
		}

		/// <summary>
		/// Runs when a comment box is validated. It stores the text for that user, and for the
		/// current user also in SUP_COMM_UTILISATEUR_COURANT. A blank comment removes the user's
		/// comment alert and resets the alert controls; a non-blank one unlocks the alert box.
		/// </summary>
		private void f_Commentaire_Modifier(object sender, EventArgs e)
		{
			VSRichTextBox oControle = (VSRichTextBox) sender;
			int idUser = (int) oControle.Tag;
			if ( this._blnActionEnCours ) return;

			this._blnBlockActualisation = true;

			claAppGestionTacheCommentaire oCommentaireNew = this._oClasseGestion.Commentaires.Get_Commentaire(idUser, true);

			bool blnForceEnregistrement = this._oClasseGestion.Alertes.ForceEnregistrement;

			//Inscription du commentaire dans la saisie du planificateur
            this._oClasseGestion.Set_Commentaire_Utilisateur(idUser, oControle.Text);
            if ( idUser == this._oPlanning.Utilisateur_Courant.Identifiant ) {
			    this._oClasseGestion.SUP_COMM_UTILISATEUR_COURANT = oControle.Text;
            }

			// Blank means empty or whitespace only, e.g. three spaces.
			if (string.IsNullOrWhiteSpace(oControle.Text)) {
				// Le commentaire est vide donc on rétablit visuellement tous les contrôles

				//Désactiver l'alerte si il y en a une
				if ( this._oClasseGestion.Alertes.Find(eFamille_Alerte.Gestion_Production, eClasse_Alerte.Alerte_Inactive, eNumero_Alerte.A151_SaisieCommentaire, idUser) is object ) {
					this._oClasseGestion.Alertes.Supprimer_Alerte(eFamille_Alerte.Gestion_Production, eClasse_Alerte.Alerte_Inactive, eNumero_Alerte.A151_SaisieCommentaire, idUser);
				}

				// Tab reset: alert box cleared, acknowledge box hidden, date label emptied, colour
				// set to white, listeners notified.
				VSCustomTabPage oOngletCommentaire = this.f_RechercheOnglet_Commentaire(idUser);
				if ( oOngletCommentaire is object ) {
					foreach (Control oEachCtl in oOngletCommentaire.Controls) {
						// Déchccker la case à cocher de l'alerte
						if ( System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "chk_Alerter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0) {
							((VSCheckBox) oEachCtl).Checked = false;
							break;
						}
					}

					// Dévalider la case à cocher des alertes
					this.f_Set_Commentaire_Acquittable(oOngletCommentaire, false, false);

					// Effacer le texte de date d'alerte dans l'onglet courant
					this.f_SetDateAlerte(idUser, claGlobalInfo.DATE_NULLE);

					// Deacoloration de l'onglet si nécessaire
					oOngletCommentaire.CouleurSpecifique = Color.White;

					//Déclencher les changements externe à l'onglet
					if ( this.Actualise_Alerte is object ) {
						Actualise_Alerte(this, EventArgs.Empty);
					}

					// On met à jour la gestion interne aussi
					if ( oCommentaireNew is object ) {
						oCommentaireNew.Alerter = false;
						// Update le control
						oCommentaireNew.Date_Alerte = claGlobalInfo.XGANTT_DATE_NULLE;

						//Si il y avait le cas à cocher dévalider alors il y a reavaliadion de ce contenu
						bool blnCommentSaisie;
						if ( string.IsNullOrWhiteSpace(oCommentaireNew.Commentaire)) {
							blnCommentSaisie = false;
						} else {
							blnCommentSaisie = true;
						}

						foreach (Control oEachCtl in oOngletCommentaire.Controls) {
							// Dévalider la case à cocher de l'alerte
							if ( System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "chk_Alerter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0) {
								VSCheckBox o_Alerter = (VSCheckBox) oEachCtl;
								o_Alerter.Visible = true;
								o_Alerter.ReadOnly = ! blnCommentSaisie;
								break;
							}
						}
					}
				}
			} else {

				// Rendre visible la case à cocher de l'alerte
				foreach (Control oEachCtl in this.f_RechercheOnglet_Commentaire(idUser).Controls) {
					// Non-blank text shows and unlocks the alert box.
					if ( System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "chk_Alerter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0) {
						VSCheckBox o_Alerter = (VSCheckBox) oEachCtl;
						o_Alerter.Visible = true;
						o_Alerter.ReadOnly = false;
						break;
					}
				}
			}

			// Actualise_Alerte is raised at the end whatever the text, after the refresh block is
			// lowered.
			this._blnBlockActualisation = false;

			// Déclencher les changements externe à l'onglet
			if ( this.Actualise_Alerte is object ) {
				Actualise_Alerte(this, EventArgs.Empty);
			}
		}


		/// <summary>
		/// KeyDown runs before the key edits the text, so the test predicts the result: a Space or
		/// Backspace in a blank box, or a Backspace when the trimmed text is a single character
		/// such as "a", clears and locks the alert box. Any other key unlocks it.
		/// </summary>
		private void f_Commentaire_Change(object sender, KeyEventArgs e)
		{
			VSRichTextBox oControle = (VSRichTextBox) sender;
			int idUser = (int) oControle.Tag;
			VSCheckBox oCheck = null;
			if ( this._blnActionEnCours ) return;

			// If several children match the name, the last one found is used.
			foreach (Control oEachCtl in this.f_RechercheOnglet_Commentaire(idUser).Controls) {
				// Dévalider la case à cocher de l'alerte
				if ( System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "chk_Alerter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0) {
					oCheck = (VSCheckBox) oEachCtl;
				}
			}
			if ( oCheck is object ) {
				if ( (string.IsNullOrWhiteSpace(oControle.Text) & (e.KeyCode == Keys.Space | e.KeyCode == Keys.Back)) | (oControle.Text.Trim().Length == 1 & e.KeyCode == Keys.Back) ) {
					oCheck.Checked = false;
					oCheck.ReadOnly = true;
					return;
				}

				oCheck.ReadOnly = false;
			}
		}

		/// <summary>
		/// Ticks or clears the tab's chk_Acquiter box.
		/// </summary>
		private void f_Change_Commentaire_Acquitter(VSCustomTabPage p_Tab, bool p_Acquitter)
		{
			foreach (Control oCtrl in p_Tab.Controls)
            {
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oCtrl.Name, "chk_Acquiter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
				{
					((VSCheckBox) oCtrl).Checked = p_Acquitter;
				}
			}
		}

		/// <summary>
		/// Detaches the handlers of every comment tab; the finalizer calls it.
		/// </summary>
		private void f_Supprime_Tous_Handlers_Commentaires()
		{
			foreach (VSCustomTabPage oTabPage in this.tab_Commentaires.TabPages) {
				this.f_Supprime_Handler_Commentaire(oTabPage);
			}

		}

		/// <summary>
		/// Detaches the save, key and checkbox handlers that f_Ajoute_Onglet_Commentaire attaches,
		/// matching children by name; f_Efface_Commentaire calls it before removing a tab.
		/// </summary>
		private void f_Supprime_Handler_Commentaire(VSCustomTabPage p_Tab)
		{
			foreach (Control oCtrl in p_Tab.Controls)
            {
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oCtrl.Name, "txt_Commentaire", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {
					oCtrl.Validated -= f_Commentaire_Modifier;
					oCtrl.KeyDown -= f_Commentaire_Change;
				}

                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oCtrl.Name, "chk_Alerter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {
					((VSCheckBox) oCtrl).CheckedChanged -= f_Alerter_Memo;
				}

                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oCtrl.Name, "chk_Acquiter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {
					((VSCheckBox) oCtrl).CheckedChanged -= f_Acquitter_Memo;
				}
			}
		}

		/// <summary>
		/// Loads one comment into a tab's controls, or blanks them when p_Commentaire is null. Uses
		/// the same guard pattern as Control_Agencer, so checkbox changes made here do not run
		/// f_Alerter_Memo or f_Acquitter_Memo.
		/// </summary>
		private void f_Set_Commentaire_Onglet(VSCustomTabPage p_Tab, claAppGestionTacheCommentaire p_Commentaire)
		{
			bool _blnActionEnCoursInit = false;
			if ( ! this._blnActionEnCours ) {
				_blnActionEnCoursInit = true;
				this._blnActionEnCours = true;
			}

			if ( p_Tab == null ) return;

			// The tab's Tag must be an int user id; it names the label to update.
			int idUser = (int) p_Tab.Tag;
			if ( p_Commentaire is object ) {
				claAppGestionTacheAlerte o_Alerte = this._oClasseGestion.Alertes.getAlerteUtilisateur(p_Commentaire.ID_USER);

				foreach (Control oEachCtl in p_Tab.Controls)
                {
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name ?? "", "lbl_Alerte_" + idUser.ToString(), System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                    {
						oEachCtl.ForeColor = Color.Black;
                        // The label shows the alert date unless the alert is loaded, active and
                        // acknowledged, in which case it shows the acknowledgement date in green.
                        // The alert date is visible only when it is later than the null date.
                        if (o_Alerte == null || !o_Alerte.EstCharger || (o_Alerte.EstCharger && (!o_Alerte.Active || !o_Alerte.Alerte_Acquittee)))
                        {
                            oEachCtl.Visible = p_Commentaire.Date_Alerte > claGlobalInfo.XGANTT_DATE_NULLE;
                            oEachCtl.Text = _obag.Local.GetText(Asy.Id_Res, "_#3927", "Alerte émise le : %1", new string[] { p_Commentaire.Date_Alerte.ToString() });
                        }
                        else
                        {
                            oEachCtl.Text = _obag.Local.GetText(Asy.Id_Res, "_#3928", "Alerte acquittée le : %1", new string[] { o_Alerte.Date_Acquittement.ToString() });
                            oEachCtl.Visible = true;
                            oEachCtl.ForeColor = Color.Green;
						}
					}

                    // Alert box: cleared for an acknowledged active alert, otherwise the comment's
                    // Alerter value; locked while the comment is blank, and enabled only on the
                    // current user's own comment.
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "chk_Alerter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                    {
                        //Les alertes suites ACK sont dévalidés
                        if (o_Alerte != null && o_Alerte.EstCharger && o_Alerte.Active && o_Alerte.Alerte_Acquittee) {
							((VSCheckBox) oEachCtl).Checked = false;
						} else {
							((VSCheckBox) oEachCtl).Checked = p_Commentaire.Alerter;
						}
						((VSCheckBox) oEachCtl).ReadOnly = string.IsNullOrWhiteSpace (p_Commentaire.Commentaire);

                        oEachCtl.Enabled = p_Commentaire.ID_USER == this._oPlanning.Utilisateur_Courant.Identifiant;
					}

                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "chk_Acquiter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                    {
						// Acknowledge box: shows whether the alert is acknowledged when the
						// comment alerts, otherwise unticked; always read-only here.
						if ( p_Commentaire.Alerter ) {
						    //Les alertes suitées ACK pour affichage
                            if ( o_Alerte != null ) {
								((VSCheckBox) oEachCtl).Checked = o_Alerte.Alerte_Acquittee;
							} else {
								((VSCheckBox) oEachCtl).Checked = false;
							}
						} else {
							((VSCheckBox) oEachCtl).Checked = false;
						}
						((VSCheckBox) oEachCtl).ReadOnly = true;
					}

                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "txt_Commentaire", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                    {
						((VSRichTextBox) oEachCtl).Text = p_Commentaire.Commentaire;
					}
				}

				// Colorisation de l'onglet correspondant s'il est non acquitté
				if ( o_Alerte != null && o_Alerte.EstCharger && o_Alerte.Active && ! o_Alerte.Alerte_Acquittee) {
					// An active, loaded, unacknowledged alert colours the tab with the registry's
					// manual-alert colour and marks an alert as present.
					p_Tab.CouleurSpecifique = Color.FromArgb(this._oPlanning.SysRegistre.Couleur_Alerte_Manuelle);
					this._blnAlertePresente = true;
				}
			} else {
				// Supprimer la date de l'alerte dans le controle et initialiser la case 
				// à coché d'alerte à faux et la griser.
				foreach (Control oEachCtl in p_Tab.Controls)
                {
                    // The blank path matches "lbl_alerte_" in lower case; the comparison ignores
                    // case, so it finds the same label.
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name ?? "", "lbl_alerte_" + idUser.ToString(), System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                    {
						oEachCtl.Text = string.Empty;
					}

                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "chk_Alerter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                    {
						((VSCheckBox) oEachCtl).Checked = false;
						((VSCheckBox) oEachCtl).ReadOnly = true;
					}
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "chk_Acquiter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                    {
						((VSCheckBox) oEachCtl).Checked = false;
					}
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "txt_Commentaire", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                    {
						((VSRichTextBox) oEachCtl).Text = string.Empty;
					}
				}
			}

			if ( _blnActionEnCoursInit )
				this._blnActionEnCours = false;
		}

		/// <summary>
		/// Returns the RTF markup, not plain text, of the first txt_Commentaire child, or an empty
		/// string when the tab has none.
		/// </summary>
		private string f_Get_Commentaire_Onglet(VSCustomTabPage p_Tab)
		{
			foreach (Control oEachCtl in p_Tab.Controls)
            {
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oEachCtl.Name, "txt_Commentaire", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {
					return ((VSRichTextBox) oEachCtl).Rtf;
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// Sets only the comment box's read-only state.
		/// </summary>
		private void f_Set_Commentaire_LectureSeule(VSCustomTabPage p_Tab, bool p_blnAlerter, bool p_LectureSeule)
		{
			foreach (Control oCtrl in p_Tab.Controls)
            {
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oCtrl.Name, "txt_Commentaire", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {
					((VSRichTextBox) oCtrl).ReadOnly = p_LectureSeule;
				}
			}
		}

		/// <summary>
		/// Acknowledge box: in LocalisationGlobale or Flash mode with an alert, another user's tab
		/// shows it only while unticked and the current user's tab only when acknowledgeable,
		/// read-only unless acknowledgeable; otherwise it is hidden. Alert box: in those two modes
		/// hidden on other users' tabs, otherwise visible.
		/// </summary>
		private void f_Set_Commentaire_Acquittable(VSCustomTabPage p_Tab, bool p_Acquittable, bool p_blnAlerte)
		{
			foreach (Control oCtrl in p_Tab.Controls)
            {
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oCtrl.Name, "chk_Acquiter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {
					if ( p_blnAlerte && (this._ModeSaisie == eModeSaisie.LocalisationGlobale | this._ModeSaisie == eModeSaisie.Flash)) {
						if ( this._oPlanning.Utilisateur_Courant.Identifiant != (int) p_Tab.Tag ) {
							oCtrl.Visible = !((VSCheckBox) oCtrl).Checked;
						} else {
							oCtrl.Visible = p_Acquittable;
						}

						((VSCheckBox) oCtrl).ReadOnly = ! p_Acquittable;
					} else {
						oCtrl.Visible = false;
					}
				}

                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(oCtrl.Name, "chk_Alerter", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                {
					if ( this._ModeSaisie == eModeSaisie.LocalisationGlobale | this._ModeSaisie == eModeSaisie.Flash) {
						if ( this._oPlanning.Utilisateur_Courant.Identifiant != (int) p_Tab.Tag ) {
							// Non visible pour les autres responsables
							oCtrl.Visible = false;
						} else {
							oCtrl.Visible = true;
						}
					} else {
						oCtrl.Visible = true;
					}
				}
			}

		}

        #endregion

        ~ctlDetailTacheQuantiteProjet()
		{
			//Supprimer les handlers au cas où
			this.f_Supprime_Tous_Handlers_Commentaires();
		}


		/// <summary>
		/// Writes the Commencer flag to the task and re-lays out the panel while holding the guard.
		/// </summary>
		private void chk_Commencer_CheckedChanged(object sender, EventArgs e)
		{
			if ( this._blnActionEnCours ) return;

            this._blnActionEnCours = true;
			this._oClasseGestion.Commencer = this.chk_Commencer.Checked;
			this.Control_Agencer();

            this._blnActionEnCours = false;
        }

		/// <summary>
		/// Copies the validated start date into the task behind the guard.
		/// </summary>
		private void dte_Debut_Reelle_Validated(object sender, EventArgs e)
		{
			if ( this._blnActionEnCours ) return;
			this._blnActionEnCours = true;
			this._oClasseGestion.Date_Debut_Declaree = this.dte_Debut_Reelle.BoxDate;
			this._blnActionEnCours = false;
		}

		/// <summary>
		/// Copies the validated end date into the task behind the guard.
		/// </summary>
		private void dte_Fin_Reelle_Validated(object sender, EventArgs e)
		{
			if ( this._blnActionEnCours ) return;
			this._blnActionEnCours = true;
			this._oClasseGestion.Date_Fin_Declaree = this.dte_Fin_Reelle.BoxDate;
			this._blnActionEnCours = false;
		}

		/// <summary>
		/// Copies the typed duration, cast to int, into the task behind the guard.
		/// </summary>
		private void tps_Duree_Passage_Realise_Validated(object sender, EventArgs e)
		{
			if ( this._blnActionEnCours ) return;
            this._blnActionEnCours = true;
			this._oClasseGestion.Duree_Passage_Realise = (int) this.tps_Duree_Passage_Realise.Valeur;
			this._blnActionEnCours = false;
		}

		/// <summary>
		/// Copies the typed stop time, cast to int, into the task behind the guard.
		/// </summary>
		private void tps_Arret_Passage_Realise_Validated(object sender, EventArgs e)
		{
			if ( this._blnActionEnCours ) return;
			this._blnActionEnCours = true;
			this._oClasseGestion.Duree_Arrets_Realise = (int) this.tps_Arret_Passage_Realise.Valeur;
			this._blnActionEnCours = false;
		}

		/// <summary>
		/// Leaving the control detaches, hides and disposes the popup, so it does not stay open
		/// once focus leaves this panel.
		/// </summary>
		private void ctlDetailTacheQuantiteProjet_Leave(object sender, EventArgs e)
		{
			if ( ! (this._pop == null) )
			{
				this._pop.LostFocus -= this.OnPopLostFocus;
				this._pop.Hide();
				this._pop.Dispose();
				this._pop = null;
			}
		}

		/// <summary>
		/// Only hides the popup; it is kept until the Leave handler disposes it or a new click
		/// replaces it.
		/// </summary>
		private void OnPopLostFocus(object sender, EventArgs e)
		{
			this._pop.Hide();
		}

		/// <summary>
		/// Ticking picks the registry's default method when it is above 0 and by-duration
		/// otherwise; clearing sets not-defined. Control_Agencer then re-lays out under the guard.
		/// </summary>
		private void chk_Saisie_Temps_CheckedChanged(object sender, EventArgs e)
		{
			if ( this._blnActionEnCours ) return;

			this._blnActionEnCours = true;

            if (this.chk_Saisie_Temps.Checked) {
                if (this._oPlanning.SysRegistre.Methode_Saisie_Temps_Defaut > 0 )
				    this._oClasseGestion.Methode_Saisie_Temps = (short) this._oPlanning.SysRegistre.Methode_Saisie_Temps_Defaut;
                else
					this._oClasseGestion.Methode_Saisie_Temps = (short)eMethodeSaisieTemps.jmstParDuree;
			} else {
				this._oClasseGestion.Methode_Saisie_Temps = (short)eMethodeSaisieTemps.jmstNonDefini;
			}
			this.Control_Agencer();

			this._blnActionEnCours = false;
		}

		/// <summary>
		/// The clock-in time is first adjusted by HeureEte_ValideDate and written back to the box.
		/// It becomes the declared end only when a method is defined and the time is after the
		/// declared start; for example, with a start at 08:00 a clock-in at 07:30 is not stored.
		/// </summary>
		private void dte_Pointage_Validated(object sender, EventArgs e)
		{
			if ( this._blnActionEnCours ) return;

			this._blnActionEnCours = true;
			//Contrôle pour ne pas déclarer la date de fin dans un changement d'heure
			this.dte_Pointage.BoxDate = claAppChronoDP.HeureEte_ValideDate(this.dte_Pointage.BoxDate);
            if (this._oClasseGestion.Methode_Saisie_Temps != (short)eMethodeSaisieTemps.jmstNonDefini && this.dte_Pointage.BoxDate > this._oClasseGestion.Date_Debut_Declaree)
				this._oClasseGestion.Date_Fin_Declaree = this.dte_Pointage.BoxDate;

			this._blnActionEnCours = false;
		}
	}
}
