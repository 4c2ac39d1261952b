/*
 * A window that shows the tasks of two resources in two grids, gri_Liste1 and gri_Liste2, and
 * keeps the selection in those grids in step with a list of task ids supplied from outside. The
 * constructor that takes the bag and planning must run first, because it fills _oBag, _oPlanning
 * and the move controller that the other methods use. Formulaire_Configurer then sets up the
 * section picker, texts and grids, and loads the same resource into both sides while
 * _blnSuspendSelection blocks selection handling. Grid 1's column layout is serialized per
 * resource group into the planning's system registry, and the window bounds go into the current
 * user's preferences when the form closes. Ctrl+Z and Ctrl+Y drive undo and redo, and F5 reloads
 * both grids.
 */
namespace DirectPlanning.WinLayer
{
	partial class frmOrdonnancerRessource : global::System.Windows.Forms.Form
	{
		public frmMain Main { get; set; }
		public VelneTro.frmGanttXGantt Gantt { get; set; }
		public bool Selection_Chargement { get; set; }

		/// <summary>
		/// Holds the last serialized layout written to the registry, so
		/// Formulaire_Saisie_Enregistrer can skip a write when nothing changed; it is only set
		/// there, so it starts empty and the first non-empty layout is always written.
		/// </summary>
		private string _Serialize_Origine = "";
		/// <summary>
		/// Restore bounds for the window; they default to 800 by 600 until
		/// Formulaire_Sauver_Position records a Normal-state size.
		/// </summary>
		private int _Last_Height = 600;
		private int _Last_Width = 800;
		private int _ctColumnJourDebut = 1;
		private int _ctColumnHeureDebut = 1;
		private int _ctColumnHeureFin = 3;
		private int _ctColumnVerrou = 4;
		private int _ctColumnFiltre = 6;
		private int _ctColumnTerminee = 7;
		/// <summary>
		/// Colour tables grouped by a short key. Entries for keys 1 and 2 are created in the
		/// constructor, so lookups with those keys never hit a missing key.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<short, global::System.Collections.Generic.Dictionary<int, global::System.Drawing.Color>> w_dicTabCouleur = new global::System.Collections.Generic.Dictionary<short, global::System.Collections.Generic.Dictionary<int, global::System.Drawing.Color>>();

		/// <summary>
		/// Sets up state that does not depend on the planning: selection id lists, the tooltip
		/// component, the toolstrip background bitmap and the colour tables. Both resource date
		/// limits start at DateTime.MaxValue. This constructor alone leaves _oBag and _oPlanning
		/// null, so the form is meant to be built through the overload below.
		/// </summary>
		public frmOrdonnancerRessource() : base()
		{
			this.InitializeComponent();

			_lstListeSelectionGrille1 = new global::System.Collections.Generic.List<long>();
			_lstListeSelectionGrille2 = new global::System.Collections.Generic.List<long>();
			_toolTip = new global::System.Windows.Forms.ToolTip();
			_ModeSaisie = eModeSaisie.Aucun;
			_blnFirstResize = false;
			this.f_Create_BackGroundImageTs();
			this.btn_OK.Visible = false;

			this._ctColorAlt1 = System.Drawing.ColorTranslator.FromHtml("#FFFFE6");
			this._ctColorAlt2 = System.Drawing.ColorTranslator.FromHtml("#D6EAFF");
			this._ctColorFiltre = System.Drawing.ColorTranslator.FromHtml("#FFDFAC");

			_blnDeplacement_Initier = false;

			this._dteLimite_Ressource1 = System.DateTime.MaxValue;
			this._dteLimite_Ressource2 = System.DateTime.MaxValue;

			w_dicTabCouleur.Add(1, new global::System.Collections.Generic.Dictionary<int, global::System.Drawing.Color>());
			w_dicTabCouleur.Add(2, new global::System.Collections.Generic.Dictionary<int, global::System.Drawing.Color>());
		}

		/// <summary>
		/// Chains to the parameterless constructor, then stores the bag and planning and builds the
		/// scheduling controller over the same move controller. The form registers itself as that
		/// controller's calling form and subscribes to its end-of-move event. FormClosing removes
		/// this subscription again. Tooltips are set here because their texts need _oBag.Local.
		/// </summary>
		public frmOrdonnancerRessource(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, claControleurDeplacement p_oclaDeplacement) : this()
		{
			this._oBag = p_oBag;
			this._oLocal = p_oBag.Local;
			this._oPlanning = p_oPlanning;
			this._oControleur = new claControleurOrdonnancement(p_oBag, p_oPlanning, p_oclaDeplacement);

			this._octrlDeplacement = p_oclaDeplacement;
			this._octrlDeplacement.Formulaire_Appelant = this;
			this._octrlDeplacement.Deplacement_Taches_Terminer += this.f_Event_Deplacement_Terminer;
			this.f_Initialise_Tooltips();
		}

		/// <summary>
		/// The base handler runs first, then Ctrl+Y redoes and Ctrl+Z undoes the last action in the
		/// planning history; other keys and unmodified Y or Z are ignored.
		/// </summary>
		protected override void OnKeyDown(global::System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if (e.Control)
			{
				if (e.KeyCode == global::System.Windows.Forms.Keys.Y)
				{
					this.Action_Refaire(true);
				}
				else if (e.KeyCode == global::System.Windows.Forms.Keys.Z)
				{
					this.Action_Annuler(true);
				}
			}
		}

		/// <summary>
		/// Persists the grid layout before closing; Formulaire_Saisie_Enregistrer returns at once
		/// when no layout was ever loaded.
		/// </summary>
		protected override void OnClosing(global::System.ComponentModel.CancelEventArgs e)
		{
			this.Formulaire_Saisie_Enregistrer();
		}

		/// <summary>
		/// F5 rebuilds both grids and passes each grid's current selection as its task-id list so
		/// that the same tasks stay selected.
		/// </summary>
		private void frmOrdonnancerRessource_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == global::System.Windows.Forms.Keys.F5)
			{
				Recharger_Grilles(this.f_getListeTache_FromGridSelection(1), this.f_getListeTache_FromGridSelection(2), true);
			}
		}

		private void frmOrdonnancerRessource_LocationChanged(object sender, global::System.EventArgs e)
		{
			Formulaire_Sauver_Position();
		}

		/// <summary>
		/// Splits the parent height three to one, for example a parent 800 pixels high gives Panel1
		/// 600 and Panel2 196, the 4 pixels taken from the lower panel. Every resize also records
		/// the window bounds and repositions the right-hand button.
		/// </summary>
		private void frmOrdonnancerRessource_Resize(object sender, global::System.EventArgs e)
		{
			if (this._blnFirstResize)
			{

				this.SplitContainer1.Panel1.Height = (int)(global::System.Math.Round((double)this.SplitContainer1.Parent.Height * 0.75));
				this.SplitContainer1.Panel2.Height = (int)(global::System.Math.Round((double)this.SplitContainer1.Parent.Height * 0.25 - 4));
				this._blnFirstResize = true;
			}

			this.Formulaire_Sauver_Position();

			this.f_Positionne_Bouton_Droit();
		}

		/// <summary>
		/// Records bounds one last time, then writes them to user preferences only when the
		/// planning is still open and has a current user, since both are dereferenced. It also
		/// frees the toolstrip bitmap and tooltips and detaches from the move controller so the
		/// controller no longer calls into this closed form.
		/// </summary>
		private void frmOrdonnancerRessource_FormClosing(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
		{
			this.Formulaire_Sauver_Position();

			if (this._oPlanning.Est_Ouvert && !(this._oPlanning.Utilisateur_Courant is null))
			{

				this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.WindowState, this._Last_WindowState);
				this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Left, this._Last_Left);
				this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Top, this._Last_Top);
				this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Width, this._Last_Width);
				this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Height, this._Last_Height);
			}

			if (!(this._imgToolStrip is null))
			{
				this._imgToolStrip.Dispose();
				this._imgToolStrip = null;
			}

			this.f_Supprime_Tooltips();

			this.Visible = false;

			this._octrlDeplacement.Deplacement_Taches_Terminer -= this.f_Event_Deplacement_Terminer;
		}

		/// <summary>
		/// Minimized is never stored as the last state, so reopening never starts minimized.
		/// Position and size are only taken in Normal state, so a maximized window keeps its
		/// earlier restore bounds instead of the screen size.
		/// </summary>
		public void Formulaire_Sauver_Position()
		{
			if (this.WindowState == global::System.Windows.Forms.FormWindowState.Normal || this.WindowState == global::System.Windows.Forms.FormWindowState.Maximized)
			{
				this._Last_WindowState = this.WindowState;
			}

			if (this.WindowState == global::System.Windows.Forms.FormWindowState.Normal)
			{
				this._Last_Left = this.Left;
				this._Last_Top = this.Top;
				this._Last_Height = this.Height;
				this._Last_Width = this.Width;
			}
		}

        /// <summary>
        /// Prepares the form for one resource and returns false if no resource object can be built
        /// for p_CodeRessource. By then the picker, texts and grids are already set up, but neither
        /// grid has been given a resource. On success both resource bars and both grids show the
        /// same resource, _FormulaireCharge becomes true so Changement_Selection starts reacting,
        /// and the undo and redo buttons follow the planning history.
        /// </summary>
        public virtual bool Formulaire_Configurer(eModeSaisie p_ModeSaisie, string p_CodeRessource)
        {
            _ModeSaisie = p_ModeSaisie;
            _SaisieEnregistree = false;
            ctl_Section.Source = _oPlanning.dsRessource;
            ctl_Section.Picker = new frmPickerCodeLib(_oBag);

            // An index of -1 is passed to clear filters and options before the section source is
            // used.
            ctl_Section.SupprimmeFiltre(-1);
            ctl_Section.SupprimmeOption(-1);

            Formulaire_Localiser();

            btn_ts_Afficher_Aplanifier.Checked = (bool)_oPlanning.Utilisateur_Courant.GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Afficher_Aplanifier);

            Grille_Initialiser();

            Formulaire_Positionner_Code_Ressource(claAppGestionRessource.GetCodeSection(_oPlanning, p_CodeRessource));

            claAppGestionRessource w_oRessource = null;
            if (!(claAppGestionRessource.Factory(_oPlanning, p_CodeRessource, ref w_oRessource, false)))
            {
                return false;
            }

            // Selection handling stays suspended while the group and both resources change, so
            // grid reloads do not trigger Changement_Selection midway.
            _blnSuspendSelection = true;

            Action_Changer_Groupe_Ressource(w_oRessource.Code_Section);

            barre_Ressources_1.Select_Button(p_CodeRessource);
            barre_Ressources_2.Select_Button(p_CodeRessource);

            Action_Changer_Ressource(1, p_CodeRessource, false, false);
            Action_Changer_Ressource(2, p_CodeRessource, false, false);

            _blnSuspendSelection = false;

            Formulaire_Agencer();

            btn_ts_Annuler.Enabled = _oPlanning.Historique.Defaire_Possible;
            btn_ts_Refaire.Enabled = _oPlanning.Historique.Refaire_Possible;

            _FormulaireCharge = true;
            btn_Annuler.Focus();
            return true;
        }

		/// <summary>
		/// Empty here. It is virtual, so a derived form can override it, and Formulaire_Configurer
		/// calls it once both resources are loaded.
		/// </summary>
		public virtual void Formulaire_Agencer()
		{
		}

		/// <summary>
		/// Replaces the saved layout with the default parameter list from _oListeParam and applies
		/// it; used when the registry holds no layout for the group.
		/// </summary>
		private void Formulaire_Saisie_Initialiser()
		{
			_oXML_Origine = new claXMLListeParamOrdonnancerRessource();
			_FormulaireCharge = false;
			_oXML_Origine = _oListeParam.Get_New_ListeParam();
			Formulaire_Saisie_Positionner(_oXML_Origine);
		}

		/// <summary>
		/// Loads the column layout for a resource group. The registry key is "serialize_" followed
		/// by the group code, for example group ABC gives serialize_ABC. An empty or missing value
		/// falls back to the defaults; otherwise the XML is deserialized into the existing object,
		/// passed by ref as object, and applied. Colorisation is set up only when the loaded key is
		/// not blank.
		/// </summary>
		public virtual void Formulaire_Saisie_Charger(string p_CodeGroupeRessource)
		{
			string w_Clef = string.Empty;
			CalreVo.Kernel.claXmlStream w_oXML = new CalreVo.Kernel.claXmlStream();
			string w_Serialiser = string.Empty;
			_oXML_Origine = new claXMLListeParamOrdonnancerRessource();

			_oListeParam = new DirectPlanning.AppLayer.claAppListeParamOrdonnancerRessource(_oBag, ref _oPlanning);

			_oListeParam.Initialiser(p_CodeGroupeRessource);

			_dt_Groupe = _oListeParam.dsListeConfig.dtListeGroupe;
			_dt_ChampRef = _oListeParam.dsListeConfig.dtListeChamp;

			w_Clef = "serialize_" + _oListeParam.Code_Groupe_Ressource;
			w_Serialiser = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.Ordonnancement_Ressource, w_Clef);

			if (string.IsNullOrEmpty(w_Serialiser))
			{
				Formulaire_Saisie_Initialiser();
			}
			else
			{
				// The deserializer takes and returns an object by reference, so the typed field is
				// boxed into a local and cast back afterwards.
				object w_object = _oXML_Origine;
				w_oXML.Deserialiser(w_Serialiser, ref w_object);
				_oXML_Origine = (claXMLListeParamOrdonnancerRessource)w_object;
				Formulaire_Saisie_Positionner(_oXML_Origine);
			}

			if (!string.IsNullOrWhiteSpace(_oXML_Origine.cle_Colorisation))
			{
				_claDonnee = new claZoneDonnee(_oXML_Origine.cle_Colorisation);
			}
			else
			{
				_claDonnee = null;
			}

			_strChamp_Colorisation = _oXML_Origine.Champ_Colorisation;
		}

		/// <summary>
		/// Reloads the parameter lists and the saved layout object for the section currently chosen
		/// in ctl_Section, without applying it to the grids. Unlike Formulaire_Saisie_Charger, it
		/// has no default fallback for an empty registry value.
		/// </summary>
		private void f_Recharger_XML()
		{
			string w_Clef = string.Empty;

			CalreVo.Kernel.claXmlStream w_oXML = new CalreVo.Kernel.claXmlStream();
			string w_Serialiser = string.Empty;
			_oXML_Origine = new claXMLListeParamOrdonnancerRessource();

			_oListeParam = new DirectPlanning.AppLayer.claAppListeParamOrdonnancerRessource(_oBag, ref _oPlanning);
			_oListeParam.Initialiser(ctl_Section.GetCode());
			_dt_Groupe = _oListeParam.dsListeConfig.dtListeGroupe;
			_dt_ChampRef = _oListeParam.dsListeConfig.dtListeChamp;

			w_Clef = "serialize_" + ctl_Section.GetCode();
			w_Serialiser = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.Ordonnancement_Ressource, w_Clef);
			object w_object = _oXML_Origine;
			w_oXML.Deserialiser(w_Serialiser, ref w_object);
			_oXML_Origine = (claXMLListeParamOrdonnancerRessource)w_object;
		}

		/// <summary>
		/// Does nothing until a layout has been loaded, because the registry key needs
		/// _oListeParam's group code. The new layout is compared with the last written one ignoring
		/// case, kana type and width, and it is written only when it differs and the planning is
		/// still open. After a write it becomes the new baseline.
		/// </summary>
		private void Formulaire_Saisie_Enregistrer()
		{
			string w_Clef = string.Empty;
			string w_Serialiser;

			if (_oListeParam is null)
				return;

			w_Clef = "serialize_" + _oListeParam.Code_Groupe_Ressource;
			w_Serialiser = this.Formulaire_Saisie_Serialiser(_dt_ChampRef);
			if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(w_Serialiser ?? "", this._Serialize_Origine ?? "", global::System.Globalization.CompareOptions.IgnoreCase | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreWidth) != 0
				&& !(this._oPlanning is null) && this._oPlanning.Est_Ouvert)
			{
				this._oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.ORDONNANCEMENT, eSousChapitreSysRegistre_Ordonnancement.Ordonnancement_Ressource, w_Clef, w_Serialiser);
				this._Serialize_Origine = w_Serialiser;
			}
		}

		/// <summary>
		/// Permanent fields come first, numbered from 0, and saved fields continue after them. With
		/// 3 permanent fields they get orders 0, 1 and 2, and the first saved field gets 3. The
		/// count is reassigned because p_order is passed by value, so the first call does not
		/// advance the caller's counter. If no saved field matches a grid-enabled reference field,
		/// the default field list is applied instead.
		/// </summary>
		private void Formulaire_Saisie_Positionner(claXMLListeParamOrdonnancerRessource p_oXML)
		{
			int w_order = 0;
			Selection_Positionner_Options(p_oXML.Options);
			Selection_Positionner_Champs(_oListeParam.Liste_Champs_Perm, true, w_order);
			w_order = _oListeParam.Liste_Champs_Perm.Count;
			if (!(Selection_Positionner_Champs(p_oXML.Tableau_Champs, false, w_order)))
			{
				p_oXML = _oListeParam.Get_New_ListeParam();
				Selection_Positionner_Champs(p_oXML.Tableau_Champs, false, w_order);
			}
		}

		/// <summary>
		/// Builds a fresh parameter object from the grid's current state and replaces _oXML_Origine
		/// with it before serializing. Colorisation key and field are written only when a
		/// colorisation object exists; otherwise both are stored as empty strings.
		/// </summary>
		private string Formulaire_Saisie_Serialiser(dsListeConfig.dtListeChampDataTable p_table_ChampRef)
		{
			CalreVo.Kernel.claXmlStream w_oXML = new CalreVo.Kernel.claXmlStream();
			_oXML_Origine = new claXMLListeParamOrdonnancerRessource();

			if (!(_claDonnee is null))
			{
				_oXML_Origine.cle_Colorisation = _claDonnee.Key;
				_oXML_Origine.Champ_Colorisation = _strChamp_Colorisation;
			}
			else
			{
				_oXML_Origine.cle_Colorisation = string.Empty;
				_oXML_Origine.Champ_Colorisation = string.Empty;
			}

			Selection_Enregistrer_Options(_oXML_Origine.Options);
			Selection_Enregistrer_Champs(_oXML_Origine.Tableau_Champs, p_table_ChampRef);

			return w_oXML.Serialiser(_oXML_Origine);
		}

		/// <summary>
		/// Fills window, label, button and toolstrip texts from the localization resources. In
		/// ordonnancement mode the section label and the resource-list label use fixed texts; in
		/// other modes they are read from the organisation category names in the system registry.
		/// </summary>
		public virtual void Formulaire_Localiser()
		{
			this.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3831", "Planification", new string[0]);
			if (this._oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
			{
				ctl_Section.Label_Texte = this._oBag.Local.GetText(Asy.Id_Res, "_#3571", "Section", new string[0]) + " :";
				ctl_Section.TitrePicker = this._oBag.Local.GetText(Asy.Id_Res, "_#1325", "Liste de sélection des machines", new string[0]);
			}
			else
			{
				ctl_Section.Label_Texte = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.General_OrganisationCode, eCleSysRegistre_Ressource.General_NomCategorie) + " :";
				ctl_Section.TitrePicker = this._oBag.Local.GetText(Asy.Id_Res, "_#3832", "Liste de sélection des ressources", new string[0]);
			}

			dat_Depuis.LabelText = this._oBag.Local.GetText(Asy.Id_Res, "_#3833", "Depuis le", new string[0]) + " :";

			btn_ts_Options.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#0661", "Options", new string[0]);
			btn_ts_Copier_Config.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3834", "Copier configuration vers...", new string[0]);
			btn_ts_Afficher_Aplanifier.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3835", "Afficher les tâches à planifier", new string[0]);
			btn_Affiche_Aplanifier.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3836", "Tâches à planifier", new string[0]);

			btn_Annuler.Text = this._oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer", new string[0]);

			if (this._oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
			{
				lbl_Machines.Text = this._oLocal.GetText(Asy.Id_Res, "_#1541", "Machines", new string[0]) + " :";
			}
			else
			{
				lbl_Machines.Text = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.General_OrganisationCode, eCleSysRegistre_Ressource.General_NomSousCategorie) + " :";
			}

			ts_AllerDateJour.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3837", "Aller à la date du jour", new string[0]);
			btn_ts_Annuler.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3838", "Annuler la dernière action", new string[0]);
			btn_ts_Refaire.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3839", "Refaire la dernière action", new string[0]);
			btn_ts_Actualiser.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3861", "Actualiser la liste", new string[0]);
		}

        /// <summary>
        /// Syncs both grids to a task-id list coming from outside. It is ignored while suspended,
        /// before Formulaire_Configurer has finished, or while a selection is in progress. Both
        /// grids and both id lists are cleared before the new selection is applied, so the result
        /// reflects only p_lstSelection. The suspend flag is raised during the work so a nested
        /// call returns at once.
        /// </summary>
        public void Changement_Selection(global::System.Collections.Generic.List<long> p_lstSelection)
        {
            if (_blnSuspendSelection)
                return;

            if (!_FormulaireCharge)
                return;


            if (_blnSelectionEnCours)
                return;


            _blnSuspendSelection = true;


            gri_Liste1.ClearSelection();
            gri_Liste2.ClearSelection();

            _lstListeSelectionGrille1.Clear();
            _lstListeSelectionGrille2.Clear();


            Positionne_Selection_Visu_Grille(p_lstSelection);

            Formulaire_Agencer_Boutons();


            _blnSuspendSelection = false;
        }

        /// <summary>
        /// Skipped while a move is in progress. Otherwise both grids are reloaded with the same
        /// list, then the rows for those ids are selected and scrolled into view.
        /// </summary>
        public void Actualise_Grilles(global::System.Collections.Generic.List<long> p_ListSelection)
        {
            if (_blnDeplacement_Initier)
                return;

            Recharger_Grilles(p_ListSelection, p_ListSelection, false);

            Positionne_Selection_Visu_Grille(p_ListSelection);
        }

        /// <summary>
        /// Each id is looked up in grid 1 first and only then in grid 2, so an id shown in grid 1
        /// is never selected in grid 2. A null list changes nothing; an empty list selects nothing
        /// but still repaints both grids. The smallest matching row index per grid is kept, with
        /// int.MaxValue meaning no match.
        /// </summary>
        private void Positionne_Selection_Visu_Grille(global::System.Collections.Generic.List<long> p_lstSelection)
        {
            int w_intDernierRowSelectionneGrille1 = int.MaxValue;
            int w_intDernierRowSelectionneGrille2 = int.MaxValue;

            if (p_lstSelection is null)
                return;


            foreach (long w_lgTache in p_lstSelection)
            {

                int w_intRow = f_getRowGridByIdTache(1, w_lgTache);

                if (w_intRow >= 0)
                {
                    {
                        gri_Liste1.RowSelectionAdd(w_intRow);

                        if (!_lstListeSelectionGrille1.Contains(w_lgTache))
                            _lstListeSelectionGrille1.Add(w_lgTache);
                        w_intDernierRowSelectionneGrille1 = global::System.Math.Min(w_intDernierRowSelectionneGrille1, w_intRow);
                    }

                    continue;
                }

                w_intRow = f_getRowGridByIdTache(2, w_lgTache);

                if (w_intRow >= 0)
                {
                    {
                        gri_Liste2.RowSelectionAdd(w_intRow);

                        if (!_lstListeSelectionGrille2.Contains(w_lgTache))
                            _lstListeSelectionGrille2.Add(w_lgTache);
                        w_intDernierRowSelectionneGrille2 = global::System.Math.Min(w_intDernierRowSelectionneGrille2, w_intRow);
                    }

                    continue;
                }
            }

            // When a grid has a match, it is scrolled so the topmost selected row sits three rows
            // below the top. Row 10 gives a first displayed row of 7, and row 1 gives 0 because of
            // the Math.Max floor.
            foreach (long w_lgTache in p_lstSelection)
            {

                if (w_intDernierRowSelectionneGrille1 != int.MaxValue)
                {
                    if (gri_Liste1.FirstDisplayedScrollingRowIndex >= 0 || gri_Liste1.FirstDisplayedScrollingRowIndex > w_intDernierRowSelectionneGrille1)
                    {
                        gri_Liste1.FirstDisplayedScrollingRowIndex = global::System.Math.Max(w_intDernierRowSelectionneGrille1 - 3, 0);
                    }
                    else if (gri_Liste1.FirstDisplayedScrollingRowIndex + gri_Liste1.DisplayedRowCount(false) <= w_intDernierRowSelectionneGrille1)
                    {
                        gri_Liste1.FirstDisplayedScrollingRowIndex = global::System.Math.Max(w_intDernierRowSelectionneGrille1 - 3, 0);
                    }
                }

                if (w_intDernierRowSelectionneGrille2 != int.MaxValue)
                {
                    if (gri_Liste2.FirstDisplayedScrollingRowIndex >= 0 || gri_Liste2.FirstDisplayedScrollingRowIndex > w_intDernierRowSelectionneGrille2)
                    {
                        gri_Liste2.FirstDisplayedScrollingRowIndex = global::System.Math.Max(w_intDernierRowSelectionneGrille2 - 3, 0);
                    }
                    else if (gri_Liste2.FirstDisplayedScrollingRowIndex + gri_Liste2.DisplayedRowCount(false) >= w_intDernierRowSelectionneGrille2)
                    {
                        gri_Liste2.FirstDisplayedScrollingRowIndex = global::System.Math.Max(w_intDernierRowSelectionneGrille2 - 3, 0);
                    }
                }
            }



            gri_Liste1.Invalidate(true);
            gri_Liste2.Invalidate(true);
            gri_Liste1.Refresh();
            gri_Liste2.Refresh();

        }

		private void f_Event_Deplacement_Terminer(object sender, EventListeSelection e)
		{
		}

		/// <summary>
		/// Paints a vertical gradient, at 90 degrees, into a bitmap the size of the
		/// show-tasks-to-plan button and uses it as the button background. The bitmap is not
		/// disposed here because the button still draws it; it stays in _imgToolStrip until
		/// FormClosing frees it. The brushes and the Graphics object are disposed once the fill is
		/// done.
		/// </summary>
		private void f_Create_BackGroundImageTs()
		{
			this._imgToolStrip = new global::System.Drawing.Bitmap(this.btn_ts_Afficher_Aplanifier.Width, this.btn_ts_Afficher_Aplanifier.Height, global::System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			global::System.Drawing.GraphicsUnit units = global::System.Drawing.GraphicsUnit.Pixel;
			global::System.Drawing.Drawing2D.LinearGradientBrush lnbrush = new global::System.Drawing.Drawing2D.LinearGradientBrush(this._imgToolStrip.GetBounds(ref units), global::System.Drawing.Color.LemonChiffon, global::System.Drawing.Color.White, global::System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
			global::System.Drawing.Drawing2D.LinearGradientBrush brush = new global::System.Drawing.Drawing2D.LinearGradientBrush(new global::System.Drawing.Rectangle(0, 0, this._imgToolStrip.Width, this._imgToolStrip.Height), global::System.Drawing.Color.FromArgb(255, 255, 245, 220), global::System.Drawing.Color.FromArgb(255, 255, 197, 89), 90.0f);
			brush.WrapMode = global::System.Drawing.Drawing2D.WrapMode.TileFlipXY;
			global::System.Drawing.Graphics g = global::System.Drawing.Graphics.FromImage(this._imgToolStrip);
			g.FillRectangle(brush, this._imgToolStrip.GetBounds(ref units));
			this.btn_ts_Afficher_Aplanifier.BackgroundImage = this._imgToolStrip;
			lnbrush.Dispose();
			brush.Dispose();
			brush = null;
			lnbrush = null;
			g.Dispose();
		}

		/// <summary>
		/// Tooltip texts for the six selection buttons come from the localization resources, so
		/// this runs only after _oBag is set.
		/// </summary>
		private void f_Initialise_Tooltips()
		{
			_toolTip.SetToolTip(this.btn_Descendre_Selection, this._oBag.Local.GetText(Asy.Id_Res, "_#3840", "Descendre la sélection", new string[0]));
			_toolTip.SetToolTip(this.btn_Monter_Selection, this._oBag.Local.GetText(Asy.Id_Res, "_#3841", "Monter la sélection", new string[0]));
			_toolTip.SetToolTip(this.btn_Coller_Selection_Tache_Precedente, this._oBag.Local.GetText(Asy.Id_Res, "_#3842", "Coller la sélection à la tâche précédente", new string[0]));
			_toolTip.SetToolTip(this.btn_Regrouper_Selection, this._oBag.Local.GetText(Asy.Id_Res, "_#3843", "Regrouper la sélection sur la première tâche", new string[0]));
			_toolTip.SetToolTip(this.btn_Deplacer_Selection_APlanifier, this._oBag.Local.GetText(Asy.Id_Res, "_#3844", "Déplanifier la sélection", new string[0]));
			_toolTip.SetToolTip(this.btn_Deplacer_Selection_Planifier, this._oBag.Local.GetText(Asy.Id_Res, "_#3845", "Planifier la sélection", new string[0]));
		}

		private void f_Supprime_Tooltips()
		{
			_toolTip.RemoveAll();
		}

		/// <summary>
		/// Flips the show-tasks-to-plan toggle and saves the new state to user preferences at once,
		/// so Formulaire_Configurer restores it the next time.
		/// </summary>
		private void f_Bascule_Affichage_Liste_Aplanifier()
		{
			this.btn_ts_Afficher_Aplanifier.Checked = !this.btn_ts_Afficher_Aplanifier.Checked;
			_oPlanning.Utilisateur_Courant.SetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Afficher_Aplanifier, btn_ts_Afficher_Aplanifier.Checked);
		}

		/// <summary>
		/// Records grid 1's columns in their current display order with their widths. Frozen
		/// columns, which Selection_Positionner_Champs marks for permanent fields, are skipped, and
		/// so are columns not enabled for the grid. A name already in the list is not added again;
		/// names are compared ignoring case, kana type and width.
		/// </summary>
		private void Selection_Enregistrer_Champs(global::System.Collections.Generic.List<claXMLListeParamChamp> p_Tableau_Champs, dsListeConfig.dtListeChampDataTable p_table_ChampRef)
		{
			claXMLListeParamChamp w_oXMLChamp;

			foreach (CalreVo.Controls.VSDataGridViewColumn w_Column in gri_Liste1.getColumnsByDisplayOrder())
			{
				if (!w_Column.Frozen && p_table_ChampRef.IsGridEnabled(w_Column.Name))
				{
					w_oXMLChamp = new claXMLListeParamChamp();
					w_oXMLChamp.FieldName = w_Column.Name;
					w_oXMLChamp.Width = w_Column.Width;
					if (p_Tableau_Champs.Find(delegate (claXMLListeParamChamp x) { return System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(x.FieldName ?? "", w_oXMLChamp.FieldName ?? "", global::System.Globalization.CompareOptions.IgnoreCase | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreWidth) == 0; }) is null)
						p_Tableau_Champs.Add(w_oXMLChamp);
				}
			}
		}

		/// <summary>
		/// Applies saved fields to the reference field table, matched by field name. Names not in
		/// that table are skipped, and so are non-grid-enabled fields unless permanent. A width of
		/// 0 hides the column while keeping it checked, and the width and order are narrowed to
		/// short. Returns true when at least one field was applied, so an empty list returns false.
		/// </summary>
		private bool Selection_Positionner_Champs(global::System.Collections.Generic.List<claXMLListeParamChamp> p_Tableau_Champs, bool p_est_permanent, int p_order)
		{
			dsListeConfig.dtListeChampRow w_oListeRow;
			bool w_blnRetVal = false;

			string str = this._oLocal.GetText(Asy.Id_Res, "_#1656", "Ouverture d'une liste", new string[0]);

			foreach (claXMLListeParamChamp w_oXMLChamp in p_Tableau_Champs)
			{

				if (this._dt_ChampRef.Rows.Contains(w_oXMLChamp.FieldName))
				{

					w_oListeRow = _dt_ChampRef.FindByFieldName(w_oXMLChamp.FieldName);

					if (w_oListeRow.GridEnabled || p_est_permanent)
					{

						w_oListeRow.Frozen = p_est_permanent;
						w_oListeRow.Checked = true;
						w_oListeRow.Visible = w_oXMLChamp.Width > 0;
						w_oListeRow.Width = (short)w_oXMLChamp.Width;
						w_oListeRow.Order = (short)p_order;

						p_order += 1;

						w_blnRetVal = true;
					}
				}

			}

			return w_blnRetVal;
		}

		private void Selection_Enregistrer_Options(claXMLListeParamOrdonnancerRessourceOptions p_oOPtions)
		{
		}

		/// <summary>
		/// The options argument is not read. When no filter date is set, still DateTime.MinValue,
		/// the date is recalculated and the date box is left alone; otherwise the stored date is
		/// shown in the date box.
		/// </summary>
		private void Selection_Positionner_Options(claXMLListeParamOrdonnancerRessourceOptions p_oOPtions)
		{
			if (_Date_Filtre_Temporel_Apres == global::System.DateTime.MinValue)
			{
				f_Recalculer_Date_Apres();
				return;
			}
			dat_Depuis.BoxDate = _Date_Filtre_Temporel_Apres;
		}

		/// <summary>
		/// Both grids get identical settings: columns cleared, read-only, full-row multi-selection,
		/// and drag and drop of cells, row headers and between rows. Right-click auto-selection and
		/// the grid's own copy, paste and header menu are off. The row header width of 30 only
		/// matters if row headers are shown again.
		/// </summary>
		private void Grille_Initialiser()
		{
			{
				var withBlock = this.gri_Liste1;
				withBlock.Columns.Clear();
				withBlock.AllowUserToOrderColumns = true;
				withBlock.ReadOnly = true;

				withBlock.ActivateColumnSelectionOnClick = false;
				withBlock.AutomaticSelectionOnRightClick = false;
				withBlock.AllowGridManageCopyPasteCut = false;
				withBlock.AllowGridManageHeaderRightClick = false;

				withBlock.RowHeadersVisible = false;
				withBlock.RowHeadersWidth = 32 - 2;

				withBlock.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
				withBlock.MultiSelect = true;

				withBlock.AllowDrop = true;
				withBlock.AllowDropBetweenRows = true;
				withBlock.AllowUserToDragCells = true;
				withBlock.AllowUserToDragRowHeaders = true;

				withBlock.CellBorderStyle = global::System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
				withBlock.ShowFrozenSeparationLine = false;

			}

			{
				var withBlock = this.gri_Liste2;
				withBlock.Columns.Clear();
				withBlock.AllowUserToOrderColumns = true;
				withBlock.ReadOnly = true;

				withBlock.ActivateColumnSelectionOnClick = false;
				withBlock.AutomaticSelectionOnRightClick = false;
				withBlock.AllowGridManageCopyPasteCut = false;
				withBlock.AllowGridManageHeaderRightClick = false;

				withBlock.RowHeadersVisible = false;
				withBlock.RowHeadersWidth = 32 - 2;

				withBlock.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
				withBlock.MultiSelect = true;

				withBlock.AllowDrop = true;
				withBlock.AllowDropBetweenRows = true;
				withBlock.AllowUserToDragCells = true;
				withBlock.AllowUserToDragRowHeaders = true;

				withBlock.CellBorderStyle = global::System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
				withBlock.ShowFrozenSeparationLine = false;

			}
		}
	}
}
