/*
 * A task-detail dialog built on frmAdvDetailRoot that shows, edits and refreshes one task. The
 * constructor copies the active display mode's restrictions into a claAppGestionTache, picks
 * detail and quantity sub-controls by planning type, and subscribes to their events.
 * Formulaire_Configurer then loads or initialises the task, fills the tabs, sets up alerts and
 * navigation and opens the user's preferred page. Formulaire_Actualise_Affichage refreshes parts
 * of the form chosen by eTypeActualisation flags. Dispose unsubscribes the handlers before
 * removing and disposing the sub-controls, because the removal step nulls the fields that the
 * unsubscribe step tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.Controls;
using Interfaces;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
	public partial class frmDetailTache : frmAdvDetailRoot
	{
		public event DeplacementEventHandler Deplacement;
		public event Deplacement_Tache_ModifieeEventHandler Deplacement_Tache_Modifiee;

		/// <summary>
		/// Both factors start at 1 and are overwritten by SystemTools.SetScaleFactor in the
		/// constructor. They scale the sub-controls and turn fixed base heights (580, 450) into
		/// pixels.
		/// </summary>
		private float _XScaleFactor = 1f;
		private float _YScaleFactor = 1f;


		/// <summary>
		/// The order of steps matters: ClasseGestion must exist before its restriction lists are
		/// filled, and the read-only display mode must be loaded before it is handed to the detail
		/// control and to the navigation control.
		/// </summary>
		public frmDetailTache(claBag p_oBag, ClaAppPlanning p_oPlanning)
			: base(p_oBag, p_oPlanning, null)
		{
			//
			//Cet appel est requis par le Concepteur Windows Form.
			//
			InitializeComponent();

			// The navigation control lives in the bottom panel, docked left, and the panel is
			// fixed at 50 pixels before any scaling is applied.
			this.pan_Bas.Controls.Add(this.CtlDetailTacheNavigation1);
			this.CtlDetailTacheNavigation1.Dock = DockStyle.Left;
			pan_Bas.Height = 50;
			pan_Bas.BringToFront();
			Form p_frm = this;
			// A local copy of the form is needed because a class's this cannot be passed by ref.
			SystemTools.SetScaleFactor(ref p_frm, ref _XScaleFactor, ref _YScaleFactor);
			_blnModificationRestreinte = false;
			_blnModificationNavigation = false;
			_oClassGestion = new claAppGestionTache(p_oBag, p_oPlanning);
			// Partielle restricts by visible sections, which go to ListGroupes. Selection
			// restricts by visible resources, which go to ListRessources. Any other restriction
			// type adds nothing, so both lists keep whatever claAppGestionTache starts with.
			if (frmMain.DefInstance.AffichageActif.Type_Restriction == (int)eModeRestrictionAffichage.Partielle)
			{
				foreach (dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow _row in frmMain.DefInstance.AffichageActif.GetSectionsVisible())
				{
					this.ClasseGestion.Restrictions.ListGroupes.Add(_row.COD_GROUPE_OU_RESSOURCE);
				}
			}
			else if (frmMain.DefInstance.AffichageActif.Type_Restriction == (int)eModeRestrictionAffichage.Selection)
			{
				foreach (dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow _row in frmMain.DefInstance.AffichageActif.GetRessourcesVisible())
				{
					this.ClasseGestion.Restrictions.ListRessources.Add(_row.COD_GROUPE_OU_RESSOURCE);
				}
			}
			// A_Planifier is only forced to false. When the display does not exclude tasks to
			// plan, the restriction keeps its default.
			if (frmMain.DefInstance.AffichageActif.Exclusion_Taches_A_Planifier)
			{
				this.ClasseGestion.Restrictions.A_Planifier = false;
			}
			// The display horizon bounds the dates the management object works with.
			this.ClasseGestion.Restrictions.DateMinimum = frmMain.DefInstance.AffichageActif.DateDebutHorizon;
			this.ClasseGestion.Restrictions.DateMaximum = frmMain.DefInstance.AffichageActif.DateFinHorizon;
			// -1 marks that no selection is current yet.
			_intSelectionCourante = -1;
			// eMixte uses the project controls and Service uses the service control with no
			// quantity control. The Service form is also resized to 580 scaled by the Y factor, so
			// a factor of 1.25 gives 725 pixels. Every other type uses the industry controls.
			// Later code checks _ctlDetailQuantite for null to cover the Service case.
			switch (_oPlanning.Type_Planning)
			{
				case eTypePlanning.eMixte:
					_ctlDetailTache = new ctlDetailTacheProjet(p_oBag, p_oPlanning);
					_ctlDetailQuantite = new ctlDetailTacheQuantiteProjet(p_oBag, p_oPlanning);
					break;

				case eTypePlanning.Service:
					_ctlDetailTache = new ctlDetailTacheService(p_oBag, p_oPlanning);
					_ctlDetailQuantite = null;
					this.Height = (int)System.Math.Round(580*_YScaleFactor, 0);
					break;

				default:
					_ctlDetailTache = new ctlDetailTacheIndustrie(p_oBag, p_oPlanning);
					_ctlDetailQuantite = new ctlDetailTacheQuantiteIndustrie(p_oBag, p_oPlanning);
					break;
			}

			// The ticket control shares this form's ClasseGestion and the active display mode id.
			_ctlTicketTache = new ctlDetailTicket(p_oBag, p_oPlanning, frmMain.DefInstance.AffichageActif.Id_Mode_Affichage, this.ClasseGestion);
			_ctlTicketTache.Actualise_Hauteur += new ctlDetailTicket.Actualise_HauteurEventHandler(f_Actualise_Hauteur);
			_ctlTicketTache.ClickMarqueur += new ctlDetailTicket.ClickMarqueurEventHandler(this.evt_ClickMarqueur);
			_oclaModeAffichage = new claAppGestionModeAffichage(p_oBag, p_oPlanning);
			// The mode is loaded read-only for the active display and is then shared by the detail
			// control and the navigation control.
			_oclaModeAffichage.Lecture_Seule = true;
			_oclaModeAffichage.Charger(frmMain.DefInstance.AffichageActif.Id_Mode_Affichage);
			_ctlDetailTache.Mode_Affichage(_oclaModeAffichage);

			this.Controls.Add(this._ctlTicketTache);
			// The width is matched to the form before docking and scaling so the control starts at
			// the form's width.
			this._ctlTicketTache.Width = this.Width;
			this._ctlTicketTache.Dock = DockStyle.Top;
			this._ctlTicketTache.Scale(new SizeF(this._XScaleFactor, this._YScaleFactor));

			this.CtlDetailTacheNavigation1.Planning = _oPlanning;
			this.CtlDetailTacheNavigation1.Bag = _oBag;
			this.CtlDetailTacheNavigation1.SetModeAffichage(_oclaModeAffichage);

			this.Controls.Add((Control)_ctlDetailTache);
			(this._ctlDetailTache as UserControl).Width = this.Width;
			(this._ctlDetailTache as UserControl).Dock = DockStyle.Top;
			(this._ctlDetailTache as UserControl).Scale(new SizeF(this._XScaleFactor, this._YScaleFactor));
			// The quantity control is created for every non-Service planning but is placed on the
			// Realise tab only when the registry key Desactivation_Quantite_Realisees is false.
			// The value is cast straight to bool.
			if (_ctlDetailQuantite != null)
			{
				if (!(bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Desactivation_Quantite_Realisees))
				{
					this.tab_Realise.Controls.Add((Control)_ctlDetailQuantite);
					(_ctlDetailQuantite as UserControl).Dock = DockStyle.Fill;
				}
			}

			// Each subscription here has a matching removal in f_Remove_Handlers. Any handler
			// added here must also be removed there.
			_ctlDetailTache.Change_Verrou += new IDetailTacheBase.Change_VerrouEventHandler(this.Verrouillage_Tache);
			_ctlDetailTache.Change_Planifier += new IDetailTacheBase.Change_PlanifierEventHandler(this.Planification_Tache);
			_ctlDetailTache.Change_Code_Ressource += new IDetailTacheBase. Change_Code_RessourceEventHandler(this.Change_Code_Ressource);
			_ctlDetailTache.Change_Code_Activite += new IDetailTacheBase.Change_Code_ActiviteEventHandler(this.Change_Code_Activite);
			// The detail control and the ticket control both route ClickMarqueur to the same
			// evt_ClickMarqueur.
			_ctlDetailTache.ClickMarqueur += new  IDetailTacheBase.ClickMarqueurEventHandler(this.evt_ClickMarqueur);
			_ctlDetailTache.Change_Commencer += new IDetailTacheBase.Change_CommencerEventHandler(this.Commencer_Tache);
			_ctlDetailTache.Change_Terminer += new IDetailTacheBase.Change_TerminerEventHandler(this.Terminer_Tache);
			if (_ctlDetailQuantite != null)
			{
				_ctlDetailQuantite.Actualise_Alerte += new IDetailTacheBase.Actualise_AlerteEventHandler(this.Actualise_Alerte);
			}
			_dteFinDerniereTache = null;
			_strCodeRessourceDerniereTache = null;
			// Starting with empty arrays rather than null lets readers of Actualise_Raison and
			// Actualise_Reference loop over them without a null check.
			_intActualiseRaison = new int[0];
			_strActualiseReference = new string[0];
			_ColModificationNavigation = new List<long>();
			_blnDateContrainteModifiee = false;
			_blnAffecteDate = true;
		}

		#region "Destructor"

		/// <summary>
		/// This hides the base Dispose, so it runs only when called through a frmDetailTache
		/// reference. Any exception from cleanup is swallowed, so base.Dispose still runs.
		/// </summary>
		new public void Dispose()
		{
			try
			{
				f_Remove_Handlers();
				f_Dispose_Control();
			}
			catch (Exception) { }
			finally
			{
				base.Dispose();
			}
		}

		/// <summary>
		/// Controls are first detached from their parents and then disposed through the concrete
		/// type the constructor chose for the same Type_Planning. The quantity control is disposed
		/// even when it was never added to the tab.
		/// </summary>
		private void f_Dispose_Control()
		{
			if (_ctlTicketTache != null)
			{
				this.Controls.Remove(_ctlTicketTache);
			}

			if (_ctlDetailTache != null)
			{
				this.Controls.Remove((Control)_ctlDetailTache);
			}

			if (_ctlDetailTacheAlertes != null)
			{
				// The alerts tab is looked up by its name, tab_Alertes.
				this.ctl_Onglets.TabPages["tab_Alertes"].Controls.Remove(_ctlDetailTacheAlertes);
			}

			if (_ctlDetailTacheBesoins != null && tab_Besoins != null)
			{
				tab_Besoins.Controls.Remove(_ctlDetailTacheBesoins);
				_ctlDetailTacheBesoins.Dispose();
			}

			if (CtlDetailTacheNavigation1 != null)
			{
				pan_Bas.Controls.Remove(this.CtlDetailTacheNavigation1);
			}

			if (_ctlDetailQuantite != null)
			{
				tab_Realise.Controls.Remove((Control)_ctlDetailQuantite);
			}

			// Each cast must match the constructor's switch. Service has no quantity control, so
			// only the detail control is disposed in that branch.
			switch (_oPlanning.Type_Planning)
			{
				case eTypePlanning.eMixte:
					if (_ctlDetailTache != null)
					{
						((ctlDetailTacheProjet)_ctlDetailTache).Dispose();
					}
					if (_ctlDetailQuantite != null)
					{
						((ctlDetailTacheQuantiteProjet)_ctlDetailQuantite).Dispose();
					}
					break;
				case eTypePlanning.Service:
					if (_ctlDetailTache != null)
					{
						((ctlDetailTacheService)_ctlDetailTache).Dispose();
					}
					break;
				default:
					if (_ctlDetailTache != null)
					{
						((ctlDetailTacheIndustrie)_ctlDetailTache).Dispose();
					}
					if (_ctlDetailQuantite != null)
					{
						((ctlDetailTacheQuantiteIndustrie)_ctlDetailQuantite).Dispose();
					}
					break;
			}

			if (_ctlTicketTache != null)
			{
				_ctlTicketTache.Dispose();
			}

			if (_ctlDetailTacheAlertes != null)
			{
				_ctlDetailTacheAlertes.Dispose();
			}

			if (CtlDetailTacheNavigation1 != null)
			{
				this.CtlDetailTacheNavigation1.Dispose();
			}

			// With these fields nulled, the custom SuspendLayout and ResumeLayout skip the
			// disposed controls, and so does any second pass through this method.
			_ctlDetailTache = null;
			_ctlDetailQuantite = null;
			_ctlTicketTache = null;
			_ctlDetailTacheAlertes = null;
		}

		/// <summary>
		/// Removing with a new delegate works because delegates compare equal when they have the
		/// same target and method. This must run before f_Dispose_Control nulls the fields, or the
		/// null checks would skip every unsubscribe.
		/// </summary>
		private void f_Remove_Handlers()
		{
			if (_ctlDetailTacheAlertes != null)
			{
				_ctlDetailTacheAlertes.ModificationAlerte -= new ctlDetailTacheAlertes.ModificationAlerteEventHandler(this.f_ModificationAlerte);
			}

			if (_ctlDetailTache != null)
			{
				_ctlDetailTache.Change_Verrou -= new IDetailTacheBase.Change_VerrouEventHandler(this.Verrouillage_Tache);
				_ctlDetailTache.Change_Planifier -= new IDetailTacheBase.Change_PlanifierEventHandler(this.Planification_Tache);
				_ctlDetailTache.Change_Code_Ressource -= new IDetailTacheBase.Change_Code_RessourceEventHandler(this.Change_Code_Ressource);
				_ctlDetailTache.Change_Code_Activite -= new IDetailTacheBase.Change_Code_ActiviteEventHandler(this.Change_Code_Activite);
				_ctlDetailTache.ClickMarqueur -= new IDetailTacheBase.ClickMarqueurEventHandler(this.evt_ClickMarqueur);
				_ctlDetailTache.Change_Commencer -= new IDetailTacheBase.Change_CommencerEventHandler(this.Commencer_Tache);
				_ctlDetailTache.Change_Terminer -= new IDetailTacheBase.Change_TerminerEventHandler(this.Terminer_Tache);
			}

			if (_ctlDetailQuantite != null)
			{
				_ctlDetailQuantite.Actualise_Alerte -= new IDetailTacheBase.Actualise_AlerteEventHandler(this.Actualise_Alerte);
			}

			if (_ctlTicketTache != null)
			{
				_ctlTicketTache.ClickMarqueur -= new ctlDetailTicket.ClickMarqueurEventHandler(this.evt_ClickMarqueur);
				_ctlTicketTache.Actualise_Hauteur -= new ctlDetailTicket.Actualise_HauteurEventHandler(f_Actualise_Hauteur);
			}

			if (_ctlDetailTacheBesoins != null)
			{
				_ctlDetailTacheBesoins.ValeurChangee -= new ctlDetailTacheBesoins.ValeurChangeeEventHandler(f_valeur_besoin_force);
			}

			// The names select the groups of dynamically built controls whose handlers
			// f_RemoveHandler detaches.
			this.f_RemoveHandler("Element_Technique");
			this.f_RemoveHandler("Entite");
			this.f_RemoveHandler("Marqueur");
			this.f_RemoveHandler("Parametres");
			f_Decharge_Wpf();
		}

		public claAppHistorique HistoriqueNavigation
		{
			get { return _oHistoNavigation; }
		}

		#endregion

		#region "Properties"

		public bool DateContrianteModifiee
		{
			get { return _blnDateContrainteModifiee; }
		}

		/// <summary>
		/// The constructor sets up an empty list. The property returns that same instance, so
		/// callers see later additions.
		/// </summary>
		public List<long> ColModificationNavigation
		{
			get { return _ColModificationNavigation; }
		}

		/// <summary>
		/// This casts the base field _oClassGestion, which the constructor sets to a
		/// claAppGestionTache.
		/// </summary>
		public claAppGestionTache ClasseGestion
		{
			get { return (claAppGestionTache)_oClassGestion; }
		}

		public bool Actualise_Affichage
		{
			get { return _blnActualiseAffichage; }
		}

		public int[] Actualise_Raison
		{
			get { return _intActualiseRaison; }
		}

		public string[] Actualise_Reference
		{
			get { return _strActualiseReference; }
		}

		public bool Modification_Entite
		{
			get { return _blnModificationEntite; }
		}
		
		public bool Modification_Par_Navigation
		{
			get { return _blnModificationNavigation; }
		}

		/// <summary>
		/// When this is non-blank at configure time, Formulaire_Configurer assigns it as the task's
		/// resource through SetRessource.
		/// </summary>
		public string Code_Ressource_Creation { get; set; }
		#endregion


		#region "Methods"
		/// <summary>
		/// This hides the base method so that one call suspends the form, every sub-control present
		/// and the tab control. It is paired with ResumeLayout below so that a batch of updates is
		/// laid out once.
		/// </summary>
		new public void SuspendLayout()
		{
			base.SuspendLayout();
			if (_ctlDetailQuantite != null)
			{
				(_ctlDetailQuantite as UserControl).SuspendLayout();
			}

			if (_ctlDetailTache != null)
			{
				(_ctlDetailTache as UserControl).SuspendLayout();
			}

			if (_ctlDetailTacheAlertes != null)
			{
				_ctlDetailTacheAlertes.SuspendLayout();
			}

			if (_ctlTicketTache != null)
			{
				_ctlTicketTache.SuspendLayout();
			}

			if (CtlDetailTacheNavigation1 != null)
			{
				CtlDetailTacheNavigation1.SuspendLayout();
			}

			ctl_Onglets.SuspendLayout();
		}

		new public void ResumeLayout()
		{
			// Passing true makes each control carry out the layout it put off while suspended.
			base.ResumeLayout(true);
			if (_ctlDetailQuantite != null)
			{
				(_ctlDetailQuantite as UserControl).ResumeLayout(true);
			}

			if (_ctlDetailTache != null)
			{
				(_ctlDetailTache as UserControl).ResumeLayout(true);
			}

			if (_ctlDetailTacheAlertes != null)
			{
				_ctlDetailTacheAlertes.ResumeLayout(true);
			}

			if (_ctlTicketTache != null)
			{
				_ctlTicketTache.ResumeLayout(true);
			}

			if (CtlDetailTacheNavigation1 != null)
			{
				CtlDetailTacheNavigation1.ResumeLayout(true);
			}

			ctl_Onglets.ResumeLayout(true);
		}
 
		/// <summary>
		/// On a restricted-access planning, any requested mode, Consultation included, becomes
		/// Modification and _blnModificationRestreinte is set. The method returns false when the
		/// base configuration fails, when a Modification load leaves nothing loaded, or when the
		/// task is still not loaded after mode handling.
		/// </summary>
		public override bool Formulaire_Configurer(eModeSaisie p_Mode, object p_Code = null)
		{
			if (_oPlanning.Acces_Restreint)
			{
				p_Mode = eModeSaisie.Modification;
				_blnModificationRestreinte = true;
			}
			if (!base.Formulaire_Configurer(p_Mode, p_Code))
			{
				return false;
			}
			this.btn_Suivant.Visible = false;
			_Modif_Marqueur = false;
			_Modif_Marqueur_Alerte = false;
			Formulaire_Initialise_Controles();
			Formulaire_Localiser();
			// Consultation loads the task and locks the form. Modification locks it according to
			// the task's Verrouiller flag. Ajout starts a blank entry, and any other mode loads
			// nothing here.
			switch (p_Mode)
			{
				case eModeSaisie.Consultation:
					Formulaire_Saisie_Charger(p_Code);
					f_Verrouiller_Tache(true);
					break;
				case eModeSaisie.Modification:
					Formulaire_Saisie_Charger(p_Code);
					if (ClasseGestion != null && ClasseGestion.EstCharger)
					{
						f_Verrouiller_Tache(ClasseGestion.Verrouiller);
					}
					else
					{
						return false;
					}
					break;
				case eModeSaisie.Ajout:
					Formulaire_Saisie_Initialiser();
					break;
			}
			if (!ClasseGestion.EstCharger)
			{
				return false;
			}
			// This is the same busy flag that Formulaire_Actualise_Affichage raises during its
			// refresh, held here around the creation resource assignment.
			this._blnActionEnCours = true;
			if (!string.IsNullOrWhiteSpace(Code_Ressource_Creation))
			{
				// The display is refreshed, except for the resource, before and after the resource
				// change, then fully refreshed once the new resource is in place.
				if (_ctlDetailTache != null)
					_ctlDetailTache.Actualise_Affichage(eTypeActualisation.Tous_Sauf_Ressource);
				SetRessource(Code_Ressource_Creation);
				if (_ctlDetailTache != null)
				{
					_ctlDetailTache.Actualise_Affichage(eTypeActualisation.Tous_Sauf_Ressource);
					_ctlDetailTache.Actualise_Affichage(eTypeActualisation.Tous);
				}
			}
			this._blnActionEnCours = false;
			Formulaire_Initialise_Entite();
			f_Positionne_Donnees_Formulaire();
			Formulaire_Agencer();
			Formulaire_Initialise_Marqueur();
			// The routing position is worked out before the navigation control receives the
			// management object and its real routing. The routing controls are hidden for Service
			// planning.
			ClasseGestion.Determine_Position_Gamme(true);
			this.CtlDetailTacheNavigation1.ClasseGestion = this.ClasseGestion;
			this.CtlDetailTacheNavigation1.SetGamme(this.ClasseGestion.GammeReel);

			this.CtlDetailTacheNavigation1.Activer_Controles_Gamme();
			this.CtlDetailTacheNavigation1.Activer_Controles_Ressource();
            this.CtlDetailTacheNavigation1.Afficher_Controles_Gamme(_oPlanning.Type_Planning != eTypePlanning.Service);
			
            // Users with restricted access get the alerts in Consultation mode whatever the form's
            // own mode is.
            if (_oPlanning.Utilisateur_Courant.Test_Acces_Restreint())
				this._ctlDetailTacheAlertes.Initialise(_oBag, _oPlanning, ClasseGestion, eModeSaisie.Consultation);
			else
				this._ctlDetailTacheAlertes.Initialise(_oBag, _oPlanning, ClasseGestion, _ModeSaisie);
			
            this._ctlDetailTacheAlertes.Charge_Alertes();
			Formulaire_Initialise_ElementTechnique(false);
			f_Positionne_Donnees_Formulaire_Elements_Technique();
			// Informations is the fallback tab. The loop stops at the first tab whose Tag equals
			// the user's Page_Ouverture preference. If that tab is the Realise page while
			// quantities are disabled, the form stays on Informations.
			ctl_Onglets.SelectedTab = this.tab_Informations;
			foreach (VSCustomTabPage _tabpage in this.ctl_Onglets.TabPages)
			{
				if ((int)_tabpage.Tag == (int)_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.Page_Ouverture))
				{
					if ((bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Desactivation_Quantite_Realisees) & (int)_tabpage.Tag == (int)eDetailTache_PageOuverture.Realise)
					{
						break;
					}
					ctl_Onglets.SelectedTab = _tabpage;
					f_Positionne_Donnes_Formulaire_Gamme();
					break;
				}
			}
			Formulaire_Actualise_Affichage();
			return true;
		}

		/// <summary>
		/// A null code, as in Ajout, returns without loading. A failed load marks the form as
		/// escaped and closes it before any handlers are attached.
		/// </summary>
		public override void Formulaire_Saisie_Charger(object p_Code)
		{
			
			if (p_Code == null)
			{
				return;
			}

			if (!ClasseGestion.Charger(Convert.ToInt64(p_Code)))
			{
				this._Btn_Escape_clic = true;
				this.Close();
				return;
			}
			// Times are recalculated before handlers are attached and data is shown, so the
			// controls receive current values.
			ClasseGestion.Calcul_Temps_Actualise();
			base.f_Addhandlers();
			f_Positionne_Donnees_Formulaire();
			Formulaire_Agencer();
		}

		/// <summary>
		/// _FormulaireCharge is cleared only for the length of the refresh and restored only if it
		/// was set. While it is false, f_Actualise_Hauteur returns early, so the form is not
		/// resized during the refresh.
		/// </summary>
		public void Formulaire_Actualiser()
		{
			bool CheckFormCalcul = false;

			if (_FormulaireCharge)
			{
				_FormulaireCharge = false;
				CheckFormCalcul = true;
			}

			Formulaire_Actualise_Affichage();
			f_Positionne_Donnees_Formulaire();

			if (CheckFormCalcul)
			{
				_FormulaireCharge = true;
			}
		}

		/// <summary>
		/// Each text is fetched by resource id with a French default. The Realise tab is renamed
		/// only when realised quantities are enabled.
		/// </summary>
		protected override void Formulaire_Localiser()
		{
			base.Formulaire_Localiser();
			if (_ctlDetailTache != null)
			{
				_ctlDetailTache.Localiser(_oBag);
			}
			if (_ctlDetailQuantite != null)
			{
				_ctlDetailQuantite.Localiser(_oBag);
			}
			tab_Informations.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1795", "Informations");
			if (!(bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Desactivation_Quantite_Realisees))
			{
				tab_Realise.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1796", "Etat d'avancement");
			}
			tab_Gamme.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4276", "Gamme");
			tab_Besoins.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4151", "Besoins");
			tab_Technique.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1062", "Eléments techniques");
			tab_Contraintes.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1797", "Contraintes horaires");
			tab_Marqueurs.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1542", "Marqueurs");
			tab_Alertes.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1543", "Alertes");
			tab_Notes.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1378", "Notes");
			lbl_Debut_au_plus_tot_tache.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1800", "Début au plus tôt de la tâche");
			chk_Contrainte_Debut_Manuelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1801", "Imposée manuellement");
			dte_Contrainte_Debut_Predecesseur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1802", "Contrainte imposée par les tâches en amont");
			dte_Contrainte_Debut_Marqueur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1803", "Imposée par l'un des marqueurs");
			dte_Contrainte_Debut_Reelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1800", "Début au plus tôt de la tâche");
			txt_Alerte_trop_tot.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1804", "Aucune alerte");
			txt_Alerte_trop_tot.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0385", "Alerte");
			lbl_Debut_au_plus_tot_gamme.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1805", "Début au plus tôt de la gamme");
			dte_Debut_Gamme_Reelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1805", "Début au plus tôt de la gamme");
			lbl_fin_au_plus_tard_tache.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1806", "Fin au plus tard de la tâche");
			chk_Contrainte_Fin_Manuelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1801", "Imposée manuellement");
			dte_Contrainte_Fin_Successeurs.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1807", "Contrainte imposée par les tâches en aval");
			dte_Contrainte_Fin_Reelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1806", "Fin au plus tard de la tâche");
			txt_Alerte_trop_tard.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1804", "Aucune alerte");
			txt_Alerte_trop_tard.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0385", "Alerte");
			lbl_fin_au_plus_tard_gamme.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1808", "Fin au plus tard de la gamme");
			dte_Fin_Gamme_Reelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1808", "Fin au plus tard de la gamme");

			pad_Memo.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1378", "Notes");
			frmMain.DefInstance.WinMain.Localiser_NotePad(pad_Memo);
			this.CtlDetailTacheNavigation1.Localiser();
		}

		/// <summary>
		/// While a validation is running, requests are only merged into _etypeActualisation by OR,
		/// so asking for Alertes and then Contraintes queues both. Otherwise each section is
		/// refreshed when its bit is set in eType.
		/// </summary>
		protected override void Formulaire_Actualise_Affichage(eTypeActualisation eType = eTypeActualisation.Tous)
		{
			this.SuspendLayout();

			if (_blnValidationEnCours)
			{
				_etypeActualisation |= eType;

				this.ResumeLayout();
				return;
			}

			_blnActionEnCours = true;
			if (_Btn_Escape_clic || _blnFormClosing)
			{
				return;
			}
			if (_ctlDetailQuantite != null)
			{
				_ctlDetailQuantite.Actualise_Affichage(eType);
			}
			_ctlDetailTache.Actualise_Affichage(eType);
			if ((eType & eTypeActualisation.Infos) == eTypeActualisation.Infos)
			{
				f_Positionne_Donnees_Formulaire_Informations();
			}
			// On eOrdonnancement plannings, markers are refreshed whatever flags are passed, and
			// notes are refreshed only on that type.
			if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
			{
				f_Positionne_Donnees_Formulaire_Marqueurs();
			}
			if ((eType & eTypeActualisation.Alertes) == eTypeActualisation.Alertes)
			{
				f_Positionne_Donnees_Formulaire_Alerte_Liste();
			}
			if ((eType & eTypeActualisation.Contraintes) == eTypeActualisation.Contraintes)
			{
				f_Positionne_Donnees_Formulaire_Contraines_Horaires();
			}
			if ((eType & eTypeActualisation.Notes) == eTypeActualisation.Notes && _oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
			{
				f_Positionne_Donnees_Formulaire_Notes();
			}
			if ((eType & eTypeActualisation.Elements_Techniques) == eTypeActualisation.Elements_Techniques)
			{
				// The technical elements are rebuilt completely only when eType is exactly Tous. A
				// single-flag request only repositions their data.
				if (eType == eTypeActualisation.Tous)
				{
					Formulaire_Initialise_ElementTechnique(true);
				}
				f_Positionne_Donnees_Formulaire_Elements_Technique();
				// The entity and parameter panels are rebuilt at most once per form, and only
				// while no data change is pending, because _blnActualiseOne stays true afterwards.
				if (!_blnModificationData)
				{
					if (!_blnActualiseOne)
					{
						f_RemoveHandler("Parametres");
						this.flp_Parametres.Controls.Clear();
						f_RemoveHandler("Entite");
						this.flp_Entites.Controls.Clear();
						Formulaire_Initialise_Entite();
						f_Positionne_Donnees_Formulaire_Informations();
						f_Positionne_Donnees_Formulaire_Informations_Detail();
						f_Positionne_Donnees_Formulaire_Informations_Detail_Zones();
						_blnActualiseOne = true;
					}
				}
			}
			// The ticket is refreshed for ticket and resource changes, alert changes or
			// restriction changes.
			if (((_ctlTicketTache != null) && (eType & eTypeActualisation.Tickets_Ressources) == eTypeActualisation.Tickets_Ressources) || (eType & eTypeActualisation.Alertes) == eTypeActualisation.Alertes || (eType & eTypeActualisation.Restriction) == eTypeActualisation.Restriction)
			{
				_ctlTicketTache.Actualise_Affichage();
			}
			if ((eType & eTypeActualisation.Besoins) == eTypeActualisation.Besoins && _ctlDetailTacheBesoins != null)
			{
				_ctlDetailTacheBesoins.Actualise_Affichage(eType) ;
			}
			// A restriction change can alter what the form shows, so the title, layout and routing
			// tab are redone.
			if ((eType & eTypeActualisation.Restriction) == eTypeActualisation.Restriction)
			{
				Formulaire_Affiche_Titre();
				Formulaire_Agencer();
				f_Positionne_Donnes_Formulaire_Gamme();
			}
			_blnActionEnCours = false;
			this.ResumeLayout();
		}

		/// <summary>
		/// For example, task 1234 with ERP id " AB12 " gets the localised text with %1 replaced by
		/// 1234, followed by "   [AB12]". A blank ERP id adds nothing.
		/// </summary>
		private void Formulaire_Affiche_Titre()
		{
			this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2839", "Identifiant de la tâche n° %1", this.ClasseGestion.Identifiant.ToString());
			if (this.ClasseGestion.Identifiant_ERP.Trim().Length > 0)
			{
				this.Text = this.Text + "   [" + this.ClasseGestion.Identifiant_ERP.Trim() + "]";
			}
		}

		/// <summary>
		/// The call passes fixed option values to ChangeCodeRessource for every caller.
		/// </summary>
		public void SetRessource(string p_CodeRessource)
		{
			ClasseGestion.ChangeCodeRessource(p_CodeRessource, true, DialogResult.No, true);
		}

        #endregion

        #region "Events Handler"

        /// <summary>
        /// The height is 450 scaled by Y plus the detail control's height, so a factor of 1 and a
        /// 300-pixel detail give 750. A visible 120-pixel ticket raises that to 870. When the
        /// display mode hides tickets, the ticket is hidden and the height stays at 750.
        /// </summary>
        private void f_Actualise_Hauteur(object p_Sender, EventArgs p_EventArg)
        {
            if (!_FormulaireCharge)
                return;
            this.Height = (int)System.Math.Round(450 * _YScaleFactor + (this._ctlDetailTache as UserControl).Height);
			if (_ctlTicketTache != null)
			{
				if (!_ctlTicketTache.ModeAffichage.Affiche_Ticket_Detail_Tache)
				{
					_ctlTicketTache.Visible = false;
					return;
				}
				_ctlTicketTache.Visible = true;
				this.Height += _ctlTicketTache.Height;
			}
        }

        /// <summary>
        /// MARGE_SOUHAITEE acknowledges the desired-margin alert and falls back to the
        /// minimal-margin alert when none exists. Any other number acknowledges the
        /// later-than-latest real-constraint alert. Alerts that are not found are ignored, and the
        /// alert list is redrawn in every case.
        /// </summary>
        private void f_AcquitterAlerte(eNumero_Alerte p_NumeroAlerte)
        {
            claAppGestionTacheAlerte _claAlerte;
            if (p_NumeroAlerte == eNumero_Alerte.MARGE_SOUHAITEE)
            {
                _claAlerte = ClasseGestion.Alertes.Find(eFamille_Alerte.Contraintes, eClasse_Alerte.Contrainte_tot_tard, eNumero_Alerte.MARGE_SOUHAITEE, 0);
                if (_claAlerte is null)
                {
                    _claAlerte = ClasseGestion.Alertes.Find(eFamille_Alerte.Contraintes, eClasse_Alerte.Contrainte_tot_tard, eNumero_Alerte.MARGE_MINIMALE, 0);
                    if (!(_claAlerte is null))
                        _claAlerte.Alerte_Acquittee = true;
                }
                else
                    _claAlerte.Alerte_Acquittee = true;
            }
            else
            {
                _claAlerte = ClasseGestion.Alertes.Find(eFamille_Alerte.Contraintes_Reelles, eClasse_Alerte.Contrainte_reelle, eNumero_Alerte.PLUS_TARD_QUE_PLUS_TARD, 0);
                if (!(_claAlerte is null))
                    _claAlerte.Alerte_Acquittee = true;
            }

            f_Positionne_Donnees_Formulaire_Alerte_Liste();
        }

        #endregion

    }
}
