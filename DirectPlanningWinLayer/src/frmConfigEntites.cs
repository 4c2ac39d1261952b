/*
 * Edits the configuration of up to ten numbered entity slots, each shown as a ctlConfigEntite
 * control stored in _olstConfigControles under keys 1 to 10, with one menu entry per slot. On
 * configuration it snapshots five planning datasets, creates every control, subscribes to its
 * events and computes the link checkboxes between slots. Events raised by the controls (shift,
 * link check, rename, activation, confirmation, messages) come back to the form, which keeps the
 * link checkboxes of higher-numbered slots consistent with lower ones. Saving runs ordered passes
 * that park renumbered entity rows at a temporary number, save each group of entities, then give
 * the parked rows their final numbers. When saving fails or is declined, the snapshots are merged
 * back and the whole form is rebuilt.
 */
namespace DirectPlanning.WinLayer
{
	using System;
	using System.Data;
    using System.IO;
	using System.Collections.Generic;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.CompilerServices;
    using DirectPlanning;
    using DirectPlanning.AppLayer;
    using CalreVo.Controls;
    using CalreVo.Kernel;

    public partial class frmConfigEntites : frmAdvConfigRoot
	{

		/// <summary>
		/// Slot count. Controls are keyed 1.._MAXENTITE, while menu entries and the two bool arrays
		/// are 0-based, so index = number - 1. It is also the offset used to park rows during
		/// renumbering: rows of an entity whose original number is 3 are moved to 13, which cannot
		/// collide with any real number from 1 to 10.
		/// </summary>
		private const int _MAXENTITE = 10;
		/// <summary>
		/// Snapshot copies taken in Formulaire_Configurer; Formulaire_Saisie_Enregistrer merges
		/// them back into the planning when saving does not succeed.
		/// </summary>
		private dsEntite0 _dsSavEntite;

		private dsTache1 _dsSavTache;

		private dsConfigEntite0 _dsSavConfigEntite;

		private dsModeAffichage0 _dsSavModeAffichage;

		private dsConfigMarqueur0 _dsSavConfigMarqeur;

        //Windows Form designer support code is in frmConfigEntites.designer.cs
        public frmConfigEntites(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag)
		{
			InitializeComponent();
			// Every dataset read, snapshot, restore and save in this form goes through this
			// planning.
			_oPlanning = p_oPlanning;
			_blnEnregistrementInverse = true;
		}

		/// <summary>
		/// Indexed by number - 1. Filled only when f_Creation_Controle reshows an already existing
		/// control, with that control's active state at that moment.
		/// </summary>
		private bool[] _blnEntiteInit = new bool[_MAXENTITE + 1];
		/// <summary>
		/// Indexed by number - 1. f_Active sets an entry to true when its entity is deactivated and
		/// back to false when it is reactivated.
		/// </summary>
		private bool[] _blnSuppression = new bool[_MAXENTITE + 1];

		public bool Suppressions
		{
			// Loops over indexes 0 to 9, which covers all ten slots. Returns true as soon as a
			// slot that was active when last reshown is now marked as deactivated.
			get
			{
				for (int i = 0; i <= _MAXENTITE - 1; i++)
				{
					if (_blnEntiteInit[i])
					{
						if (_blnSuppression[i] == true)
						{
							return true;
						}
					}
				}
				return false;
			}
		}

        /// <summary>
        /// The menu entries are added before the base configuration runs. Any snapshot copy that
        /// throws shows an error and returns false before the controls are created, so
        /// _FormulaireCharge stays unset.
        /// </summary>
        public override bool Formulaire_Configurer(eModeSaisie p_Mode)
		{
			this.Cursor = Cursors.WaitCursor;

			for (int i = 1; i <= _MAXENTITE; i++)
			{
				// One entry per slot, labelled only with its number; Formulaire_Localiser later
				// replaces the text with the entity label.
				this._oMenuListe.Add(new MenuItem(this._oBag.Local.GetText(Asy.Id_Res, "_#0535", "Entité %1", new string[] { i.ToString() })));
			}

			base.Formulaire_Configurer(p_Mode);

			try
			{
                // If the copy throws, the entities table is checked first: added or detached rows
                // that are in error are removed. The method then reports the error and stops.
                this._dsSavEntite = (dsEntite0)this._oPlanning.dsEntite.Copy();
			}
			catch (Exception e)
			{
                this.f_Controle_Table_Entites();
                MessageBox.Show(this, "Entities table in error", "Internal Error");
                return false;
			}

			try
			{
                this._dsSavConfigEntite = (dsConfigEntite0)this._oPlanning.dsConfigEntite.Copy();
			}
			catch (Exception e)
			{
                this.f_Controle_Table_ConfigEntites();
                MessageBox.Show(this, "Entities configuration table in error", "Internal Error");
                return false;
			}

			try
			{
                this._dsSavTache = (dsTache1)this._oPlanning.dsTache.Copy();
			}
			catch (Exception e)
			{
                this.f_Controle_Table_Taches();
                MessageBox.Show(this, "Tasks table in error", "Internal Error");
                return false;
			}

			try
			{
                this._dsSavModeAffichage = (dsModeAffichage0)this._oPlanning.dsModeAffichage.Copy();
			}
			catch (Exception e)
			{
                this.f_Controle_Table_ModeAffichages();
                MessageBox.Show(this, "Flags configuration table in error", "Internal Error");
                return false;
			}

			try
			{
                this._dsSavConfigMarqeur = (dsConfigMarqueur0)this._oPlanning.dsConfigMarqueur.Copy();
			}
			catch (Exception e)
			{
                this.f_Controle_Table_ConfigMarqueurs();
                MessageBox.Show(this, "Config_Marqueur Table in error", "Internal Error");
                return false;
			}

			// Creates the control for every slot. f_Creation_Controle takes a 0-based index, so i
			// - 1 gives the control number i.
			for (int i = 1; i <= _MAXENTITE; i++)
			{
				this.f_Creation_Controle(i - 1);
			}

			_oMenuListe.ListeElement[0].Actif = true;

			// Needs all ten controls to exist, because it looks up every slot through f_GetEntite.
			f_Initialisation_Liaisons();

			// Slot 1 already exists at this point, so this call only redisplays it and stores its
			// active state in _blnEntiteInit[0].
			this.f_Creation_Controle(0);

			_FormulaireCharge = true;
			this.Cursor = Cursors.Default;
			return true;
		}

		protected override string GetTitre()
		{
			return this._oBag.Local.GetText(Asy.Id_Res, this.Code_Localisation, this.Titre);
		}

		/// <summary>
		/// When confirmation is asked and the answer is No, blnSauvegarder stays false. That answer
		/// then takes the same restore-and-rebuild path as a save that failed.
		/// </summary>
		protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
		{
			bool blnSauvegarder = false;
			if (p_Confirmer)
			{
				if (MessageBox.Show(this, this._oBag.Local.GetText(Asy.Id_Res, "_#1530", "Etes-vous sûr de vouloir enregistrer ces valeurs ?"), this._oBag.Local.GetText(Asy.Id_Res, "_#1533", "Configuration des entités"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					blnSauvegarder = this.Formulaire_Sauvegarder(_oPlanning);
				}
			}
			else
			{
				blnSauvegarder = this.Formulaire_Sauvegarder(_oPlanning);
			}
			// Restore path. The content is hidden, the five datasets are reset from their
			// snapshots, the old controls and menu entries are discarded and the planning
			// collections are reloaded. Formulaire_Configurer then rebuilds the form from the
			// restored data, which also takes fresh snapshots.
			if (!blnSauvegarder)
			{
				this.UseWaitCursor = true;
				this.splContenu.Panel1.Controls.Clear();
				this.splContenu.Visible = false;
				this.pnlListe.Visible = false;
				if (this.Controls["pan_bas"] != null)
				{
					this.Controls["pan_bas"].Visible = false;
				}
				this.Refresh();

				this.Cursor = Cursors.WaitCursor;
				// Clear followed by Merge replaces the whole dataset content with the rows that
				// were captured when the form was configured.
				this._oPlanning.dsEntite.Clear();
				this._oPlanning.dsEntite.Merge(_dsSavEntite);
				this._oPlanning.dsConfigEntite.Clear();
				this._oPlanning.dsConfigEntite.Merge(_dsSavConfigEntite);
				this._oPlanning.dsTache.Clear();
				this._oPlanning.dsTache.Merge(_dsSavTache);
				this._oPlanning.dsModeAffichage.Clear();
				this._oPlanning.dsModeAffichage.Merge(_dsSavModeAffichage);
				this._oPlanning.dsConfigMarqueur.Clear();
				this._oPlanning.dsConfigMarqueur.Merge(_dsSavConfigMarqeur);
				//on se débarasse de l'ancienne version
				foreach (ctlConfigEntite ctl in this._olstConfigControles.Values)
				{
					// The handlers are detached before Dispose, so a disposed control raises
					// nothing back into the form during the rebuild.
					ctl.Ctl_Remove_Handler();
					ctl.Dispose();
				}
				// Removing index 0 ten times drops every entry added by Formulaire_Configurer.
				// Without this, the rebuild would append a second set of ten entries.
				for (int i = 0; i <= _MAXENTITE - 1; i++)
				{
					_oMenuListe.Remove(0);
				}
				// The collections are reloaded from the datasets that were just restored, so
				// objects built from the unsaved edits are discarded.
				_oPlanning.Dechargement_Collections();
				_oPlanning.Chargement_Collections(true);

                if (frmMain.DefInstance.frmListeAlerte != null)
                {
                    frmMain.DefInstance.frmListeAlerte.RechargerListe();
                }
       
				// f_Creation_Controle checks ContainsKey. Emptying the dictionary makes the
				// rebuild create new controls instead of trying to redisplay the disposed ones.
				this._olstConfigControles.Clear();

				this.Cursor = Cursors.Default;
				// The flag is reset before reconfiguring; Formulaire_Configurer sets it to true
				// again once it succeeds.
				_FormulaireCharge = false;
				if (this.Formulaire_Configurer(eModeSaisie.Ajout) == false)
				{

					return false;
				}
				this.splContenu.Visible = true;
				this.pnlListe.Visible = true;
				if (this.Controls["pan_bas"] != null)
				{
					this.Controls["pan_bas"].Visible = true;
				}
				pnlListe.SendToBack();
				Controls["pan_bas"].SendToBack();
				this.splContenu.BringToFront();
				this.Refresh();

				this.UseWaitCursor = false;
			}
			else
			{
				// Clears the planning's history only after a successful save.
				_oPlanning.Historique.Effacer_Tout();
			}

			// Set in both branches, whether the save succeeded or the data was restored.
			_SaisieEnregistree = true;
			return blnSauvegarder;
		}

		protected override void Formulaire_Saisie_Abandonner()
		{
			base.Formulaire_Saisie_Abandonner();
		}

		/// <summary>
		/// Base validation runs first. Every ordered pair of controls is then tested, including
		/// each control against itself. When the destination validates and is active, the source's
		/// Controle_Unicite checks against it, and the first refusal fails validation. The loops
		/// assume the keys run from 1 to Count without gaps.
		/// </summary>
		protected override bool Formulaire_Valider(DirectPlanning.AppLayer.ClaAppPlanning p_Planning)
		{
			ctlConfigEntite oControleSource;

			if (!base.Formulaire_Valider(p_Planning))
			{
				return false;
			}


			// Vérification de l'unicité des entités uniquement sur entité active
			for(int i=1;i<=_olstConfigControles.Values.Count;i++)
			{
			    oControleSource = (ctlConfigEntite)_olstConfigControles[i];
            
			    for (int j = 1; j <= _olstConfigControles.Values.Count; j++)
			    {
			        var oControleDest = (ctlConfigEntite)_olstConfigControles[j];
                    if (oControleDest.Controle_Valider(_oPlanning) && oControleDest.ClasseGestion.Active)
                    {
                        claAppGestionConfigEntite oClasseDest = oControleDest.ClasseGestion;
                        if (!oControleSource.ClasseGestion.Controle_Unicite(ref oClasseDest))
                        {
                            return false;
                        }
                    }
			    }
			}

			return true;
		}

		/// <summary>
		/// Runs in passes whose order matters: link removal; parking of renumbered rows; entities
		/// moved up, then down; deletions of moved entities; entities kept in place; new entities;
		/// finally the parked rows get their final numbers. Any failing step returns false at once,
		/// and the caller then restores the snapshots.
		/// </summary>
		protected override bool Formulaire_Sauvegarder(DirectPlanning.AppLayer.ClaAppPlanning p_Planning)
		{
			ctlConfigEntite oControle;

			// On supprime toutes les liaisons des entités modifiées ou supprimées
			for (int i = _olstConfigControles.Values.Count; i >= 1; i += -1)
			{
				oControle = (ctlConfigEntite)_olstConfigControles[i];

				// Only entities with a positive number go through link removal; a number of 0 or
				// less skips this step.
				if (oControle.ClasseGestion.Numero > 0)
				{
					if (!oControle.ClasseGestion.Supprime_Liaisons())
					{
						return false;
					}
				}
			}

			// Advances the shared progress indicator between passes; the same text is shown for
			// every step.
			_oBag.Progression.ModifierProgression1(15, _oBag.Local.GetText(Asy.Id_Res, "_#3761", "Mise à jour de l'ensemble des informations du planning"));

			//on transforme les numeros origines en numéro +_MAXENTITE en memoire
			for (int i = _olstConfigControles.Values.Count; i >= 1; i += -1)
			{
				oControle = (ctlConfigEntite)_olstConfigControles[i];
				if (oControle.ClasseGestion.Numero_Origine != 0 && oControle.ClasseGestion.Numero != oControle.ClasseGestion.Numero_Origine)
				{
					// Example: an entity moved from 2 to 5 has its rows renumbered from 2 to 12 in
					// memory. Number 2 is then free for whichever entity moves into it, and the
					// final pass moves the rows from 12 to 5.
					_oPlanning.dsEntite.ENTITE.ReplaceNumEntite(oControle.ClasseGestion.Numero_Origine, _MAXENTITE + oControle.ClasseGestion.Numero_Origine);
				}
			}

			_oBag.Progression.ModifierProgression1(30, _oBag.Local.GetText(Asy.Id_Res, "_#3761", "Mise à jour de l'ensemble des informations du planning"));
			//on enregistre les modifications, en suivant l'ordre montant
			for (int i = _olstConfigControles.Values.Count; i >= 1; i += -1)
			{
				oControle = (ctlConfigEntite)_olstConfigControles[i];
				// Active entities moved to a higher number, taken from the highest key down.
				// Example: an entity moved from 3 to 5 first flags the control whose original
				// number is 5, then saves itself. The inner search stops at the first match and
				// does not look at the control keyed Count.
				if (oControle.ClasseGestion.Numero_Origine != 0 && oControle.ClasseGestion.Numero > oControle.ClasseGestion.Numero_Origine && oControle.ClasseGestion.Active)
				{
					//détecte si c problematique
					for (int j = 1; j <= _olstConfigControles.Values.Count - 1; j++)
					{
						var ctl = (ctlConfigEntite)_olstConfigControles[j];
						if (ctl.ClasseGestion.Numero_Origine == oControle.ClasseGestion.Numero)
						{
							ctl.ClasseGestion.Entite_Active_SurNumeroOrigine = true;
							break;
						}
					}

					if (!oControle.Controle_Sauvegarder(p_Planning))
					{
						return false;
					}
				}
			}

			for (int i = 1; i <= _olstConfigControles.Values.Count; i++)
			{
				oControle = (ctlConfigEntite)_olstConfigControles[i];
				// Same flagging and saving as the previous pass, but for active entities moved to
				// a lower number, taken in ascending key order.
				if (oControle.ClasseGestion.Numero_Origine != 0 && oControle.ClasseGestion.Numero < oControle.ClasseGestion.Numero_Origine && oControle.ClasseGestion.Active)
				{
					for (int j = 1; j <= _olstConfigControles.Values.Count - 1; j++)
					{
						var ctl = (ctlConfigEntite)_olstConfigControles[j];
						if (ctl.ClasseGestion.Numero_Origine == oControle.ClasseGestion.Numero)
						{
							ctl.ClasseGestion.Entite_Active_SurNumeroOrigine = true;
							break;
						}
					}

					if (!oControle.Controle_Sauvegarder(p_Planning))
					{
						return false;
					}
				}
			}

			for (int i = 1; i <= _olstConfigControles.Values.Count; i++)
			{
				oControle = (ctlConfigEntite)_olstConfigControles[i];
				// Moved entities marked ASupprimer are saved here, after both passes that handle
				// moved active entities.
				if (oControle.ClasseGestion.Numero_Origine != 0 && oControle.ClasseGestion.Numero != oControle.ClasseGestion.Numero_Origine)
				{
					if (oControle.ClasseGestion.ASupprimer)
					{
						if (!oControle.Controle_Sauvegarder(p_Planning))
						{
							return false;
						}
					}
				}
			}


			_oBag.Progression.ModifierProgression1(45, _oBag.Local.GetText(Asy.Id_Res, "_#3761", "Mise à jour de l'ensemble des informations du planning"));

			_oBag.Progression.ModifierProgression1(60, _oBag.Local.GetText(Asy.Id_Res, "_#3761", "Mise à jour de l'ensemble des informations du planning"));

			for (int i = _olstConfigControles.Values.Count; i >= 1; i += -1)
			{
				oControle = (ctlConfigEntite)_olstConfigControles[i];
				// Entities that kept their number are saved after the moved ones.
				if (oControle.ClasseGestion.Numero > 0)
				{
					if (oControle.ClasseGestion.Numero == oControle.ClasseGestion.Numero_Origine)
					{
						if (!oControle.Controle_Sauvegarder(p_Planning))
						{
							return false;
						}
					}
				}
			}

			_oBag.Progression.ModifierProgression1(75, _oBag.Local.GetText(Asy.Id_Res, "_#3761", "Mise à jour de l'ensemble des informations du planning"));

			for (int i = _olstConfigControles.Values.Count; i >= 1; i += -1)
			{
				oControle = (ctlConfigEntite)_olstConfigControles[i];
				if (oControle.ClasseGestion.Numero > 0)
				{
					// New entities, with an original number of 0, are saved last, once every
					// existing number is settled.
					if (oControle.ClasseGestion.Numero_Origine == 0)
					{
						if (!oControle.Controle_Sauvegarder(p_Planning))
						{
							return false;
						}
					}
				}
			}

			_oBag.Progression.ModifierProgression1(90, _oBag.Local.GetText(Asy.Id_Res, "_#3761", "Mise à jour de l'ensemble des informations du planning"));


			//on enregistre les renumérotations
			foreach (ctlConfigBase ctlConfig in _olstConfigControles.Values)
			{
				oControle = (ctlConfigEntite)ctlConfig;
				// Only renumbered entities hold parked rows. Example with original number 2: final
				// number 5 moves the rows from 12 to 5 and then calls Libelle_Supplementaires; a
				// final number of 0 or less deletes the rows at 12.
				if (oControle.ClasseGestion.Numero_Origine != 0 && oControle.ClasseGestion.Numero != oControle.ClasseGestion.Numero_Origine)
				{
					if (oControle.ClasseGestion.Numero > 0)
					{
						//on sauvegarde le changement
						_oPlanning.dsEntite.ENTITE.ReplaceNumEntite(_MAXENTITE + oControle.ClasseGestion.Numero_Origine, oControle.ClasseGestion.Numero);
						//les libellés supplémentaires
						oControle.ClasseGestion.Libelle_Supplementaires();
					}
					else
					{
						//on supprime la sauvegarde
						_oPlanning.dsEntite.ENTITE.RemoveNumEntite(_MAXENTITE + oControle.ClasseGestion.Numero_Origine);
					}
				}
			}

			_oBag.Progression.ModifierProgression1(100, _oBag.Local.GetText(Asy.Id_Res, "_#3761", "Mise à jour de l'ensemble des informations du planning"));

			return true;
		}
		protected override void Formulaire_Localiser()
		{

			base.Formulaire_Localiser();
			// The menu entries are relabelled from the CONFIG_ENTITE rows, which FindByNUM_ENTITE
			// looks up by an Int16 number, hence Convert.ToInt16. A slot with no row gets the "not
			// configured" text with its number.
			this.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1533", "Configuration des entités");
			dsConfigEntite0.CONFIG_ENTITERow drowConnfigEntite;
			for (int i = 1; i <= _MAXENTITE; i++)
			{
				drowConnfigEntite = _oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE(Convert.ToInt16(i));
				if (drowConnfigEntite != null)
				{
					_oMenuListe.ListeElement[i - 1].Text = drowConnfigEntite.LABEL_ENTITE;
				}
				else
				{
					_oMenuListe.ListeElement[i - 1].Text = _oBag.Local.GetText(Asy.Id_Res, "_#1191", "Entite %1 non configurée", new string[] { i.ToString() });
				}
			}

			lbl_Chargement.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1534", "Chargement en cours...");
		}
		/// <summary>
		/// p_index is 0-based and the control key is p_index + 1. An existing control is
		/// redisplayed and its active state recorded; otherwise a new control is built with that
		/// number. The same index can be passed several times, after configuration and after each
		/// shift.
		/// </summary>
		protected override bool f_Creation_Controle(int p_index)
		{
			this.SuspendLayout();
			this.splContenu.SuspendLayout();

			if (_olstConfigControles.ContainsKey(p_index + 1))
			{
				//le controle existe deja
				if (!this.f_AfficheControle(p_index + 1, null))
				{
					return false;
				}
				_blnEntiteInit[p_index] = ((ctlConfigEntite)_olstConfigControles[p_index + 1]).EstActive;
			}
			else
			{
				//on crée le controle
				if (!this.f_AfficheControle(p_index + 1, new ctlConfigEntite(ref _oBag, p_index + 1)))
				{
					return false;
				}
			}
			//on met a jour les handlers
			var ctl = (ctlConfigEntite)_olstConfigControles[p_index + 1];
			// Each handler is removed before being added, so repeated calls for the same control
			// still leave exactly one subscription per event.
			ctl.Decalage -= new ctlConfigEntite.DecalageEventHandler(f_Decalage);
			ctl.Decalage += new ctlConfigEntite.DecalageEventHandler(f_Decalage);
			ctl.Check -= new ctlConfigEntite.CheckEventHandler(f_Check_Liaison);
			ctl.Check += new ctlConfigEntite.CheckEventHandler(f_Check_Liaison);
			ctl.Confirmation -= new ctlConfigBase.ConfirmationEventHandler(f_Confirmation);
			ctl.Confirmation += new ctlConfigBase.ConfirmationEventHandler(f_Confirmation);
			ctl.ChangeNom -= new ctlConfigEntite.ChangeNomEventHandler(f_ChangeNom);
			ctl.ChangeNom += new ctlConfigEntite.ChangeNomEventHandler(f_ChangeNom);
			ctl.Active -= new ctlConfigEntite.ActiveEventHandler(f_Active);
			ctl.Active += new ctlConfigEntite.ActiveEventHandler(f_Active);
			ctl.Message -= new ctlConfigEntite.MessageEventHandler(f_Message);
			ctl.Message += new ctlConfigEntite.MessageEventHandler(f_Message);
			ctl.Message_Court -= new ctlConfigEntite.Message_CourtEventHandler(f_Message_Court);
			ctl.Message_Court += new ctlConfigEntite.Message_CourtEventHandler(f_Message_Court);
			//Decalage à gauche
			this.f_ActiveDecalageGauche(p_index + 1, ctl.EstActive);
			//decalage à droite
			this.f_ActiveDecalageDroite(p_index + 1, ctl.EstActive);

			this.splContenu.ResumeLayout();
			this.ResumeLayout();

			return true;
		}

		/// <summary>
		/// Slot 1 has no lower slot, so the link refresh runs from 10 down to 2. Each slot i of 2
		/// or more then resets every lower link j whose entity is inactive, or equals the slot's
		/// own number, with SetCheck(j, false, false, false). Each lower link's caption is then set
		/// to that lower entity's name.
		/// </summary>
		private void f_Initialisation_Liaisons()
		{
			ctlConfigEntite oCtlEntiteSav;
			ctlConfigEntite oCtlEntite;

			for (int i = _MAXENTITE; i >= 2; i += -1)
			{
				//on reactualise les liaisons dans l'ordre croissant
				this.f_Actualise_Liaisons(i);
			}

			for (int i = 2; i <= _MAXENTITE; i++)
			{
				oCtlEntite = f_GetEntite(i);
				for (int j = 1; j <= i - 1; j++)
				{
					oCtlEntiteSav = f_GetEntite(j);
					if (!oCtlEntiteSav.EstActive)
					{
						oCtlEntite.SetCheck(j, false, false, false);
					}
					if (j == oCtlEntite.Numero)
					{
						oCtlEntite.SetCheck(j, false, false, false);
					}
					oCtlEntite.SetTexteLiaison(j, oCtlEntiteSav.Nom);
				}
			}
		}

		/// <summary>
		/// For an active slot, link checkboxes exist only toward lower numbers. Links to active
		/// lower slots keep their current check state, while links to inactive lower slots, to the
		/// slot itself and to higher slots are reset. Links to inactive lower slots are also reset
		/// again in the downward pass.
		/// </summary>
		private void f_Actualise_Liaisons(int p_intNumero)
		{
			ctlConfigEntite oControle = (ctlConfigEntite)_olstConfigControles[p_intNumero];

			if (oControle.EstActive)
			{
				this.SuspendLayout();
				oControle.pnl_Liaisons.Enabled = true;
				for (int i = 1; i <= p_intNumero - 1; i++)
				{
					var oControleTemp = f_GetEntite(i);
					if (oControleTemp.EstActive)
					{
						oControle.SetCheck(i, oControle.GetCheck(i), true, true);
					}
					else
					{
						oControle.SetCheck(i, false, false, false);
					}
				}
				for (int i = p_intNumero; i <= _MAXENTITE; i++)
				{
					oControle.SetCheck(i, false, false, false);
				}

				// Walks from the nearest lower slot downward and follows links transitively.
				// Example: when slot 4 has an active, enabled, checked link to 3, and 3 has link 1
				// active, slot 4's link to 1 is set with SetCheck(1, true, false, true).
				for (int i = p_intNumero - 1; i >= 1; i--)
				{
					if (oControle.ClasseGestion.get_Liaison_Active(i))
					{
						if (oControle.GetCheckActif(i) && oControle.GetCheck(i))
						{
							oControle.SetCheck(i, true, true, true);
							var oControleSav = f_GetEntite(i);
							for (int j = i - 1; j >= 1; j += -1)
							{
								if (oControleSav.ClasseGestion.get_Liaison_Active(j))
								{
									oControle.SetCheck(j, true, false, true);
								}
							}
						}
					}
					else if (!f_GetEntite(i).EstActive)
					{
						oControle.SetCheck(i, false, false, false);
					}
					else
					{
						oControle.SetCheck(i, false, true, true);
					}
				}
				oControle.SetCheck(p_intNumero, false, false, false);
				this.ResumeLayout();
			}
			else
			{
				// An inactive slot clears the link pointing to it in itself and in every higher
				// slot. The null check covers slot numbers that have no control.
				for (int i = p_intNumero; i <= _MAXENTITE; i++)
				{
					var oControleTemp = f_GetEntite(i);
					if (oControleTemp != null)
					{
						oControleTemp.SetCheck(p_intNumero, false, false, false);
					}
				}
			}
		}

		/// <summary>
		/// Handler for a control's request to move an entity from one slot to another. The move is
		/// refused when the destination slot is active.
		/// </summary>
		private void f_Decalage(int p_Num_Entite_Source, int p_Num_Entite_Dest)
		{
			string strMsg;
			string strTitre;
			//controle entité active
			if (f_TestEntiteActive(p_Num_Entite_Dest))
			{
				strMsg = _oBag.Local.GetText(Asy.Id_Res, "_#1535", "Impossible de décaler l'entité %1 car l'entite %2 est active", new string[] { p_Num_Entite_Source.ToString(), p_Num_Entite_Dest.ToString() });
				strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1536", "Erreur de Configuration");
				MessageBox.Show(this, strMsg, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			//controle entité utilisée dans d'autres configurations
			var oCtlEntitSource = f_GetEntite(p_Num_Entite_Source);
			if (oCtlEntitSource is not null)
			{
				// The warning about calculation methods is only shown while the entity is still at
				// its original number; an entity already moved in this session skips it.
				if (oCtlEntitSource.ClasseGestion.Numero == oCtlEntitSource.ClasseGestion.Numero_Origine)
				{
					string utilisation_methodes_calcul = oCtlEntitSource.ClasseGestion.Entite_Utilise_Methode_Calcul();
					if (!string.IsNullOrWhiteSpace(utilisation_methodes_calcul))
					{
						strMsg = _oBag.Local.GetText(Asy.Id_Res, "_#3762", "Attention, vous tenter de décaler une entité utilisée dans d'autres configurations");
						strMsg += utilisation_methodes_calcul;
						strMsg += _oBag.Local.GetText(Asy.Id_Res, "_#3763", "Ces configurations risquent de ne plus fonctionner correctement.");
						strMsg += _oBag.Local.GetText(Asy.Id_Res, "_#3764", "%/Désirez-vous poursuivre ?");
						strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3765", "Décalage d'une entité");
						if (MessageBox.Show(this, strMsg, strTitre, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
						{
							return;
						}
					}
				}
			}

			//controle entrée de fonction
			if (p_Num_Entite_Source < 1 | p_Num_Entite_Source > _MAXENTITE)
			{
				return;
			}

			if (p_Num_Entite_Dest < 1 | p_Num_Entite_Dest > _MAXENTITE)
			{
				return;
			}

			//décale l'entité
			if (!f_DecalerEntite(p_Num_Entite_Source, p_Num_Entite_Dest))
				return;

			//actualise les liaisons
			for (int i = 1; i <= _MAXENTITE; i++)
			{
				f_Actualise_Liaisons(i);
			}

			this.f_Creation_Controle(p_Num_Entite_Dest - 1);
			_oMenuListe.ListeElement[p_Num_Entite_Source - 1].Actif = false;
			_oMenuListe.ListeElement[p_Num_Entite_Dest - 1].Actif = true;

			_oMenuListe.Refresh();

		}

		/// <summary>
		/// Swaps the configuration of two slots. Both Copier calls run before either Coller, and
		/// each side's automatic-colour flag is read before any change and written back swapped.
		/// Example: source true and destination false end as source false and destination true. Any
		/// failed range or validation check restores the cursor and returns false.
		/// </summary>
		private bool f_DecalerEntite(int p_Num_Entite_Source, int p_Num_Entite_Dest)
		{
			var oClasseGesSav = new claAppGestionConfigEntite(_oBag, _oPlanning);

			this.Cursor = Cursors.WaitCursor;

			//controle entree de fonction
			if (p_Num_Entite_Source < 1 | p_Num_Entite_Source > _MAXENTITE)
			{
				this.Cursor = Cursors.Default;
				return false;
			}

			if (p_Num_Entite_Dest < 1 | p_Num_Entite_Dest > _MAXENTITE)
			{
				this.Cursor = Cursors.Default;
				return false;
			}

			ctlConfigEntite oControleSource = (ctlConfigEntite)_olstConfigControles[p_Num_Entite_Source];
			ctlConfigEntite oControleDest = (ctlConfigEntite)_olstConfigControles[p_Num_Entite_Dest];

			//on valide les éléments avant le decalage
			if (!oControleSource.Controle_Valider(_oPlanning))
			{
				this.Cursor = Cursors.Default;
				return false;
			}

			//On bloque les modifications pour le moment
			if (oControleSource is not null)
			{
				// BlocModification is held true for both controls during the swap and released
				// afterwards.
				oControleSource.BlocModification = true;
			}
			if (oControleDest is not null)
			{
				oControleDest.BlocModification = true;
			}

			//on charge le controle source
			int i;
			claAppGestionConfigEntite oClasseGes1;
			claAppGestionConfigEntite oClasseGes2;
			bool blnBoost1 = oControleSource.getCouleur_Auto_Entite();
			bool blnBoost2 = oControleDest.getCouleur_Auto_Entite();
			oClasseGes1 = oControleSource.ClasseGestion;
			oControleDest.ClasseGestion.Copier(ref oClasseGes1);
			oClasseGes2 = oControleDest.ClasseGestion;
			oControleSource.ClasseGestion.Copier(ref oClasseGes2);

			// A management class that is not yet loaded is first added under its control's own
			// number, before Coller is called.
			if (!oControleDest.ClasseGestion.EstCharger)
			{
				oControleDest.ClasseGestion.Ajouter(oControleDest.Numero);
			}

			oControleDest.ClasseGestion.Coller();

			//on sauvegarde la dest
			if (!oControleSource.ClasseGestion.EstCharger)
			{
				oControleSource.ClasseGestion.Ajouter(oControleSource.Numero);
			}
			oControleSource.ClasseGestion.Coller();

			//controles graphiques
			oControleDest.Controle_Actualiser();
			oControleSource.Controle_Actualiser();

			//noms dans liste d'entites
			f_ChangeNom(p_Num_Entite_Dest, oControleDest.Nom);
			f_ChangeNom(p_Num_Entite_Source, oControleSource.Nom);

			oControleSource.setCouleur_Auto_Entite(blnBoost2);
			oControleDest.setCouleur_Auto_Entite(blnBoost1);

			//et on débloque les modifications
			if (oControleSource is not null)
			{
				oControleSource.BlocModification = false;
			}
			if (oControleDest is not null)
			{
				oControleDest.BlocModification = false;
			}

			//changement des liaisons de toutes les entités
			for (i = 1; i <= _MAXENTITE; i++)
			{
				((ctlConfigEntite)_olstConfigControles[i]).ChangeCheck(p_Num_Entite_Source, p_Num_Entite_Dest);
				((ctlConfigEntite)_olstConfigControles[i]).ActiveEntite(p_Num_Entite_Dest, oControleDest.EstActive);
				((ctlConfigEntite)_olstConfigControles[i]).ActiveEntite(p_Num_Entite_Source, oControleSource.EstActive);
			}

			oControleDest.Refresh();
			oControleSource.Refresh();
			this.Cursor = Cursors.Default;
			return true;
		}

		/// <summary>
		/// Returns false both for numbers without a control and for inactive entities.
		/// </summary>
		private bool f_TestEntiteActive(int p_Num_Entite)
		{
			bool blnRetour = false;
			if (_olstConfigControles.ContainsKey(p_Num_Entite))
			{
				ctlConfigEntite oControleTemp;
				oControleTemp = (ctlConfigEntite)_olstConfigControles[p_Num_Entite];
				if (oControleTemp is not null)
				{
					if (oControleTemp.EstActive)
						return true;
				}
			}
			return blnRetour;
		}

		/// <summary>
		/// The last slot has no right neighbour, so it is never changed here. The flag follows the
		/// control's own EstActive.
		/// </summary>
		private void f_ActiveDecalageDroite(int p_Num_Entite, bool p_blnActif)
		{
			ctlConfigEntite oControleTemp;
			//inactive les decalages a droite	
			if (p_Num_Entite < _MAXENTITE)
			{
				if (_olstConfigControles.ContainsKey(p_Num_Entite))
				{
					oControleTemp = (ctlConfigEntite)_olstConfigControles[p_Num_Entite];
					if (oControleTemp.EstActive)
					{
						oControleTemp.DecalerDroite = true;
					}
					else
					{
						oControleTemp.DecalerDroite = false;
					}
				}
			}
		}

		private void f_ActiveDecalageGauche(int p_Num_Entite, bool p_blnActif)
		{
			ctlConfigEntite oControleTemp;
			//inactive les decalages a gauche
			if (p_Num_Entite > 1)
			{
				if (_olstConfigControles.ContainsKey(p_Num_Entite))
				{
					oControleTemp = (ctlConfigEntite)_olstConfigControles[p_Num_Entite];
					if (oControleTemp.EstActive)
					{
						oControleTemp.DecalerGauche = true;
					}
					else
					{
						oControleTemp.DecalerGauche = false;
					}
				}
			}
		}

		/// <summary>
		/// Handler for toggling entity p_Num_Entite's link to p_Num_Entite_Liaison. When the linked
		/// entity is inactive, the toggle is cancelled through e. Otherwise each lower link that
		/// the linked entity has checked is written into this entity's management class.
		/// </summary>
		private void f_Check_Liaison(int p_Num_Entite, int p_Num_Entite_Liaison, bool p_blnCheck, EventConfigConfirmation e)
		{
			int i;
			ctlConfigEntite oControleEntite;
			ctlConfigEntite oControleTemp;

			oControleEntite = this.f_GetEntite(p_Num_Entite);

			var oTemp = this.f_GetEntite((p_Num_Entite_Liaison));

			oTemp = this.f_GetEntite(p_Num_Entite_Liaison);
			if (oTemp.EstActive)
			{
				for (i = 1; i <= p_Num_Entite_Liaison; i++)
				{
					if (oTemp.GetCheck(i))
					{
						// Checking always applies. Unchecking clears dependency i only when no
						// other checked link of this entity still leads to i. Example: entity 5
						// links 3, and 3 has 1 checked, so checking 3 also sets link 1 on 5.
						if (p_blnCheck || (!p_blnCheck && f_Controle_Entite_Liee_Differente(p_Num_Entite, p_Num_Entite_Liaison, i)))
						{
							oControleEntite.ClasseGestion.set_Liaison_Active(i, p_blnCheck);
						}
					}
				}
				f_Actualise_Liaisons(p_Num_Entite);
			}
			else
			{
				//on annule la coche d'origine
				e.Cancel = true;
				return;
			}

			//teste le coche de l'ensemble des entités en aval
			for (i = p_Num_Entite + 1; i <= _MAXENTITE; i++)
			{
				oControleTemp = this.f_GetEntite(i);
				if (oControleTemp.EstActive && oControleTemp.GetCheck(p_Num_Entite))
				{
					for (int j = 1; j <= p_Num_Entite_Liaison; j++)
					{
						if (!(oControleEntite.GetCheck(j)))
						{
							if (oTemp.GetCheckActif(j) & oTemp.GetCheck(j))
							{
								oControleTemp.ClasseGestion.set_Liaison_Active(j, p_blnCheck);
							}
						}
					}
				}
				f_Actualise_Liaisons(i);
			}
		}

		/// <summary>
		/// The menu text changes only when an entry exists at that position. Only higher slots show
		/// a caption for this entity, so those are the slots updated.
		/// </summary>
		private void f_ChangeNom(int p_Num_Entite, string p_Nom)
		{
			if (this._oMenuListe.ListeElement.Count >= p_Num_Entite)
			{
				this._oMenuListe.ListeElement[p_Num_Entite - 1].Text = p_Nom;
			}
			for (int i = p_Num_Entite + 1; i <= _MAXENTITE; i++)
			{
				var oControleTemp = this.f_GetEntite(i);
				oControleTemp.SetTexteLiaison(p_Num_Entite, p_Nom);
			}
			this.Refresh();
		}

		/// <summary>
		/// Writes the destination number into the TabLiaisonsDecale entry for the original number,
		/// in every slot above p_Num_Entite.
		/// </summary>
		private void f_ChangeLiaison(int p_Num_Entite, int p_Num_Entite_Origine, int p_Num_EntiteDest)
		{
			for (int i = p_Num_Entite + 1; i <= _MAXENTITE; i++)
			{
				var oControleTemp = this.f_GetEntite(i);
				oControleTemp.ClasseGestion.TabLiaisonsDecale[p_Num_Entite_Origine] = p_Num_EntiteDest;
			}
			this.Refresh();
		}

		/// <summary>
		/// Handler for a slot's activation toggle. The slot's active state is read before anything
		/// changes and passed to the higher slots, whose link to this entity is reset with the new
		/// activation flag.
		/// </summary>
		private void f_Active(int p_Num_Entite, bool p_blnActif)
		{
			int i;
			bool blnEtatPrecedent;
			blnEtatPrecedent = this.f_GetEntite(p_Num_Entite).EstActive;
			if (!this.f_GetEntite(p_Num_Entite).EstActive)
			{
				//Test la validité du controle
				f_GetEntite(p_Num_Entite).Controle_Valider(_oPlanning);
			}
			for (i = p_Num_Entite + 1; i <= _MAXENTITE; i++)
			{
				f_GetEntite(i).SetCheck(p_Num_Entite, false, p_blnActif, blnEtatPrecedent);
			}

			// Si on réactive l'entité et que la précedente entité est active on met à jour la suppresions
			if (p_blnActif == true)
			{
				_blnSuppression[p_Num_Entite - 1] = false;

				for (i = 1; i <= p_Num_Entite - 1; i++)
				{
					if (this.f_GetEntite(i).EstActive)
					{
						this.f_GetEntite(p_Num_Entite).SetCheck(i, false, true, true);
					}
					else
					{
						this.f_GetEntite(p_Num_Entite).SetCheck(i, false, true, false);
					}
				}
			}
			else
			{
				_blnSuppression[p_Num_Entite - 1] = true;
			}
		}



		private bool f_Controle_Table_Entites()
		{
			try
			{
				// Only when the dataset reports errors are the faulty rows that are Added or
				// Detached deleted and accepted. Any exception makes the check return false.
				_oPlanning.dsEntite.ENTITE.Select(string.Empty, string.Empty, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Unchanged);
				if (_oPlanning.dsEntite.HasErrors)
				{
					var drowTemp = (dsEntite0.ENTITERow[])_oPlanning.dsEntite.ENTITE.GetErrors();
					for (int i = drowTemp.Length - 1; i >= 0; i += -1)
					{
						dsEntite0.ENTITERow drowError = drowTemp[i];
						if (drowError.RowState == DataRowState.Added | drowError.RowState == DataRowState.Detached)
						{
							drowError.Delete();
							drowError.AcceptChanges();
						}
					}
				}
			}
			catch (Exception e)
			{
				return false;
			}
			return true;
		}

		private bool f_Controle_Table_ConfigEntites()
		{
			// Always returns true.
			return true;
		}


		private bool f_Controle_Table_Taches()
		{

			// Always returns true.
			return true;
		}

		private bool f_Controle_Table_ModeAffichages()
		{

			// Always returns true.
			return true;
		}

		private bool f_Controle_Table_ConfigMarqueurs()
		{

			// Always returns true.
			return true;
		}

		private ctlConfigEntite f_GetEntite(int p_Num_Entite)
		{
			// Returns null for a number with no control. Callers that loop over higher slots, such
			// as f_ChangeNom, dereference the result directly.
			ctlConfigEntite oRetour = null;
			if (_olstConfigControles.ContainsKey(p_Num_Entite))
			{
				oRetour = (ctlConfigEntite)_olstConfigControles[p_Num_Entite];
			}
			return oRetour;
		}

		private void f_Confirmation(EventConfigConfirmation e)
		{
            // Dispatches on the type of the object that asked for confirmation. A checkbox, or a
            // plain number given as the entity number, cancels a deactivation the checks do not
            // allow. A configurable zone cancels a mandatory-field confirmation when the zone is
            // empty.
            if (e.Objet is VSCheckBox)
            {
				if (e.TypeConfirmation == eTypeConfirmation.Action_Desactivation)
				{
					e.Cancel = !this.Action_Controler_Desactivation_Entite(e.Numero);
				}
			}
            else if (e.Objet is ctlZoneParametrable)
            {
				if (e.TypeConfirmation == eTypeConfirmation.Champs_Obligatoire)
				{
					e.Cancel = this.f_Controle_Donnee_Zone_Parametrable_Vide(e.Numero, ((ctlZoneParametrable)e.Objet).Numero_Zone);
				}
			}
            else if (e.Objet is int)
            {
				if (e.TypeConfirmation == eTypeConfirmation.Action_Desactivation)
				{
					e.Cancel = !this.Action_Controler_Desactivation_Entite((int)e.Objet);
				}
			}
		}

        private bool f_Controle_Donnee_Zone_Parametrable_Vide(int p_Num_Entite, int p_Num_Zone)
        {
            // Returns ZoneParametrableVide's result unchanged: true means the zone is empty, which
            // cancels the confirmation.
            if (!_oPlanning.dsEntite.ENTITE.ZoneParametrableVide(p_Num_Entite, p_Num_Zone))
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// Returns true when deactivation may proceed. A missing control or an entity that is
		/// already inactive passes without any question. Active entities linked to this one, and
		/// any message from Controle_Suppression_Possible, block it outright.
		/// </summary>
		private bool Action_Controler_Desactivation_Entite(int p_Num_Entite)
		{
			claAppGestionConfigEntite oClasseTemp = new claAppGestionConfigEntite(_oBag, _oPlanning);

			// En cas de suppression, on vérifie auparavant que cette entité n'est liée à aucune autre entité configurée 
			string strMessage;
			string strIndic = "";
            string utilisation_methodes_calcul = string.Empty;
            string strCaption;
			ctlConfigEntite oControleEntite = f_GetEntite(p_Num_Entite);
			if (oControleEntite is not null)
			{
				oClasseTemp = oControleEntite.ClasseGestion;
			}
			else
			{
				return true;
			}

			if (!oClasseTemp.Active)
			{
				// Si l'entité était inactive, pas d'interdiction ni confirmation requise
				return true;
			}

            foreach (ctlConfigEntite oControleDest in _olstConfigControles.Values)
            {
                if (oControleDest.EstActive && oControleDest.Estliee(p_Num_Entite))
                {
                    // ConcatNewLine is called once with no text before each finding is appended,
                    // so each blocking finding is added on its own line.
                    StringTools.ConcatNewLine(ref strIndic);
                    StringTools.ConcatNewLine(ref strIndic, _oBag.Local.GetText(Asy.Id_Res, "_#3766", "L'entité %1 (%2) est liée à l'entité %3 (%4)", new string[] { p_Num_Entite.ToString(), oControleEntite.Nom, oControleDest.Numero.ToString(), oControleDest.Nom }));
                }
            }

            strMessage = oClasseTemp.Controle_Suppression_Possible();
            if (!string.IsNullOrEmpty(strMessage))
            {
                StringTools.ConcatNewLine(ref strIndic);
                StringTools.ConcatNewLine(ref strIndic, strMessage);
            }
            utilisation_methodes_calcul = oClasseTemp.Entite_Utilise_Methode_Calcul();

            // Si on a trouvé des incohérences
            if (!string.IsNullOrEmpty(strIndic))
            {
                strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3767", "Corrections nécessaires avant de désactiver l'entité %1 (%2)", new string[] { p_Num_Entite.ToString(), oControleEntite.Nom });
                StringTools.ConcatNewSep(ref strMessage);
                StringTools.ConcatNewLine(ref strMessage, strIndic);
                StringTools.ConcatNewSep(ref strMessage);
                StringTools.ConcatNewLine(ref strMessage, utilisation_methodes_calcul);

                strCaption = _oBag.Local.GetText(Asy.Id_Res, "_#3768", "Vous ne pouvez pas désactiver l'entité %1 (%2), car elle est utilisée dans d'autres configurations.", new string[] { p_Num_Entite.ToString(), oControleEntite.Nom });
                StringTools.ConcatNewLine(ref strCaption);
                StringTools.ConcatNewLine(ref strCaption, _oBag.Local.GetText(Asy.Id_Res, "_#3769", "Vous pouvez consulter le journal détaillant les différentes modifications à apporter avant de pouvoir désactiver cette entité."));
                switch (frmMsgBox.ShowMsg(strCaption, _oBag.Local.GetText(Asy.Id_Res, "_#3758", "Voir le journal"), _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer"), "", "", eMsgBoxIcon.Warning, _oBag.Local.GetText(Asy.Id_Res, "_#0031", "Désactivation d'une entité")))
                {
                    case eMsgBoxResult.Button1:
                        this.f_Afficher_Journal(p_Num_Entite, strMessage);
                        break;
                    case eMsgBoxResult.Button3:
                        break;
                    default:
                        break;
                }
                // With blocking findings, the answer is always false, whichever button is pressed;
                // the first button only opens the journal.
                return false;
            }
            else if (!string.IsNullOrWhiteSpace(utilisation_methodes_calcul))
            {
                strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3770", "L'entité %1 (%2) est utilisée dans les méthodes de calcul", new string[] { p_Num_Entite.ToString(), oControleEntite.Nom });
                StringTools.ConcatNewSep(ref strMessage);
                StringTools.ConcatNewLine(ref strMessage, utilisation_methodes_calcul);

                strCaption = _oBag.Local.GetText(Asy.Id_Res, "_#3771", "Vous pouvez désactiver l'entité %1 (%2), mais les méthodes de calculs ne fonctionneront plus correctement.", new string[] { p_Num_Entite.ToString(), oControleEntite.Nom });
                StringTools.ConcatNewLine(ref strCaption);
                StringTools.ConcatNewLine(ref strCaption, _oBag.Local.GetText(Asy.Id_Res, "_#3772", "Vous pouvez consulter le journal détaillant les différentes modifications à apporter concernant cette entité."));

                switch (frmMsgBox.ShowMsg(strCaption, _oBag.Local.GetText(Asy.Id_Res, "_#3760", "Annuler et voir le journal"), _oBag.Local.GetText(Asy.Id_Res, "_#1169", "Supprimer"), "", "", eMsgBoxIcon.Warning, _oBag.Local.GetText(Asy.Id_Res, "_#0031", "Désactivation d'une entité")))
                {
                    // Use in calculation methods alone only warns. Button1 shows the journal and
                    // refuses, Button3 refuses, and any other result continues to the data-loss
                    // check.
                    case eMsgBoxResult.Button1:
                        this.f_Afficher_Journal(p_Num_Entite, strMessage);
                        return false;
                    case eMsgBoxResult.Button3:
                        return false;
                }

            }

            // The row filter reads like "NUM_ENTITE = 3". Only an entity that has rows and an
            // original number asks for the final Yes/No confirmation.
            if (_oPlanning.dsEntite.ENTITE.Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + p_Num_Entite.ToString()).Length != 0)
            {
                if (oControleEntite.ClasseGestion.Numero_Origine != 0)
                {
                    // On signale que l'entité sera perdue si l'on supprime
                    if (System.Windows.Forms.MessageBox.Show(this, this._oBag.Local.GetText(Asy.Id_Res, "_#1538", "Attention, en désactivant cette entité, vous allez perdre toutes les données qu'elle contient.%/%/Confirmez-vous cette suppression ?"), this._oBag.Local.GetText(Asy.Id_Res, "_#1539", "Désactivation d'une entité"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    {
                        return false;
                    }
                }
            }

            return true;
		}

		private void f_Afficher_Journal(int p_Num_Entite, string p_Text)
		{
			// The log is written to the temp folder, named with the entity number and the current
			// time, for example journal_suppression_entite_3.<time>.log, then opened for the user.
			string strFile = "journal_suppression_entite_" + p_Num_Entite.ToString() + "." + DateTimeTools.NowToFileNameString() + ".log";
			strFile = Path.Combine(Path.GetTempPath(), strFile);
			var oJournal = new claJournal(strFile, false) { EcrireHeure = false };
			oJournal.AjouterInfo(p_Text);
			oJournal.AfficherJournal();
		}

		/// <summary>
		/// Returns false when another checked and enabled link of the source entity, other than the
		/// one being changed, points to an entity that itself has the dependency checked. Links
		/// only point to lower slots, so numbers 9 down to 1 cover every possible link. Example:
		/// entity 6 unchecks 4 with dependency 1; if 6 also links 3 and 3 has 1, the answer is
		/// false.
		/// </summary>
		private bool f_Controle_Entite_Liee_Differente(int p_intNumEntite, int p_intNumEntiteCheck, int p_intNumEntiteDependence)
		{
			ctlConfigEntite oControleSource = f_GetEntite(p_intNumEntite);

			for (int i = 9; i >= 1; i += -1)
			{
				if (i != p_intNumEntiteCheck && oControleSource.GetCheck(i) & oControleSource.GetCheckActif(i))
				{
					var oControleDest = f_GetEntite(i);
					if (i != p_intNumEntiteCheck && oControleDest.GetCheck(p_intNumEntiteDependence))
					{
						return false;
					}
				}
			}
			return true;
		}

		private void f_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args)
		{
			// Shows the box on behalf of a control and stores the chosen button in p_Args.Retour
			// for the raising control to read.
			var enRetour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon, p_BouttonDefaut, p_Options);
			p_Args.Retour = enRetour;
		}

		private void f_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
		{
			// Shorter variant without default button or options; the result is also returned
			// through p_Args.Retour.
			p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
		}

		private void frmConfigEntites_FormClosing(object sender, FormClosingEventArgs e)
		{
			// On closing, each control's own handlers are removed and the form's subscriptions are
			// detached, so the controls no longer call back into a closed form.
			foreach (ctlConfigEntite oControle in _olstConfigControles.Values)
			{
				if (oControle is not null)
				{
					oControle.Ctl_Remove_Handler();
					oControle.Decalage -= new ctlConfigEntite.DecalageEventHandler(f_Decalage);
					oControle.Check -= new ctlConfigEntite.CheckEventHandler(f_Check_Liaison);
					oControle.Confirmation -= new ctlConfigBase.ConfirmationEventHandler(f_Confirmation);
					oControle.ChangeNom -= new ctlConfigEntite.ChangeNomEventHandler(f_ChangeNom);
					oControle.Active -= new ctlConfigEntite.ActiveEventHandler(f_Active);
				}
			}
		}
	}
}
