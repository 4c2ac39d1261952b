/*
 * Shows the secondary resources of one resource type in a sortable list grid built on
 * frmAdvListeRoot, and opens the dialogs that add, edit, duplicate, delete, recolour and inspect
 * them. The constructor fills the base-class settings, Formulaire_Configurer must then be called
 * to lay out the columns and filters, and the base list calls back into the overridden Action_ and
 * Formulaire_ methods. Those methods share one management object,
 * _oclaGestionRessourcesSecondaires, which Factory reloads for the selected row, and they read the
 * row's identifier through _IdxColonneCode. After any dialog that may change data, the family
 * labels and need counts are recomputed before the list is refreshed. _blnActualisePlanning
 * records whether the caller should redraw the planning once the list closes.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// List form for secondary resources; the base class drives the grid, toolbar and filters from
    /// the protected fields set in the constructor and in Formulaire_Configurer.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmListeRessourcesSecondaires : WinLayer.frmAdvListeRoot
	{
		
		/// <summary>
		/// Sets the base-class list settings before Formulaire_Initialiser runs. The list maps the
		/// Ressource_Secondaire table, is keyed on ID_RS and is sorted on ORDRE_RS, with the order
		/// button shown and no inactive-row handling. The colour and code column indexes are
		/// placeholders until Formulaire_Generer_ListeChamp sets them to 0 and 1.
		/// </summary>
		public frmListeRessourcesSecondaires(DirectPlanning.claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
		{
			//Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
			
			//Add any initialization after the InitializeComponent() call
            _oBag = p_oBag;
            _intNumRessourcesSecondaires = 0;
            _strMapping = p_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.TableName;
            _ColumnIdx_Couleur = -1;
            _IdxColonneCode = 0;
            _NomColonneCode = p_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ID_RSColumn.ColumnName;
            _dsSource = p_oPlanning.dsRessourceSecondaire;
            _blnAfficheBoutonOrdre = true;
            _blnGestionInactif = false;
            _strMappingInactif = "";
            _strFiltre = String.Empty;
            _strTri = p_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ORDRE_RSColumn.ColumnName;
            _strColonneOrdre = "ORDRE_RS";
            // The task search and duplicate entries of the inherited toolbar and popup menu are
            // hidden for this list.
            ts_btn_Recherche_Taches.Visible = false; 
            ts_pop_Recherche_Taches.Visible = false;
            ts_pop_sep_taches.Visible = false;
            ts_btn_Liste_Dupliquer.Visible = false;
            ts_pop_Liste_Dupliquer.Visible = false;
            // This first management object is replaced whenever Factory loads a specific resource
            // for a delete, calendar or needs action.
            _oclaGestionRessourcesSecondaires = new claAppGestionRessourceSecondaire(_oBag, _oPlanning);
            _blnActualisePlanning = false;
            _eTypeRS = eTypeRS.Aucun;
            Formulaire_Initialiser();
			
		}

		//Form remplace la méthode Dispose pour nettoyer la liste des composants.
		//NOTE : la procédure suivante est requise par le Concepteur Windows Form
		//Il peut être modifié en utilisant le Concepteur Windows Form.
		//Ne pas le modifier en utilisant l'éditeur de code.
		#region " Windows Form Designer generated code "
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes the designer component container when disposing managed resources, then lets
		/// the base form release its own.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
			base.Dispose(disposing);
		}

		//REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		//Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		//Ne la modifiez pas en utilisant l'éditeur de code.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListeRessourcesSecondaires));
            this.pan_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gri_Liste)).BeginInit();
            this.SuspendLayout();
            // 
            // pan_Bas
            // 
            this.pan_Bas.Location = new System.Drawing.Point(0, 355);
            this.pan_Bas.Size = new System.Drawing.Size(740, 36);
            // 
            // btn_Fermer
            // 
            this.btn_Fermer.Location = new System.Drawing.Point(719, 7);
            // 
            // grf_Liste
            // 
            this.grf_Liste.BtnVisible = true;
            this.grf_Liste.Size = new System.Drawing.Size(740, 24);
            // 
            // gri_Liste
            // 
            this.gri_Liste.Size = new System.Drawing.Size(740, 274);
            // 
            // pnl_Filtres
            // 
            this.pnl_Filtres.Size = new System.Drawing.Size(740, 30);
            // 
            // btn_Selectionner
            // 
            this.btn_Selectionner.Location = new System.Drawing.Point(622, 7);
            // 
            // frmListeRessourcesSecondaires
            // 
            this.Affiche_Bouton_Colonnes = true;
            this.Affiche_Bouton_Couleur = true;
            this.Affiche_Bouton_Recherche_Taches = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(740, 413);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(596, 353);
            this.Name = "frmListeRessourcesSecondaires";
            this.ShowIcon = true;
            this.Controls.SetChildIndex(this.pnl_Filtres, 0);
            this.Controls.SetChildIndex(this.grf_Liste, 0);
            this.Controls.SetChildIndex(this.pan_Bas, 0);
            this.Controls.SetChildIndex(this.gri_Liste, 0);
            this.pan_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gri_Liste)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion 
		
		#region "    DECLARATIONS    "
		
		/// <summary>
		/// Resource number passed to Formulaire_Configurer; Action_Nouveau hands it to the detail
		/// dialog as the starting code.
		/// </summary>
		private int _intNumRessourcesSecondaires;
		
		/// <summary>
		/// Shared management object; the delete, calendar and needs actions fill it through Factory
		/// with the resource of the current row.
		/// </summary>
		private claAppGestionRessourceSecondaire _oclaGestionRessourcesSecondaires;
		
		/// <summary>
		/// Set by a successful colour change or by an OK edit dialog that reports
		/// ActualiseAffichage, and never reset once true.
		/// </summary>
		private bool _blnActualisePlanning;
		
		/// <summary>
		/// Resource type shown by this list; it feeds the title, the TYPE_RS filter and every
		/// detail dialog.
		/// </summary>
		private eTypeRS _eTypeRS;
		#endregion
				#region "   PROPRIETES   "

        /// <summary>
        /// Read by the caller after the list closes to decide whether the planning view must be
        /// redrawn.
        /// </summary>
        public bool Actualise_Planning
        {
            get
            {
                return _blnActualisePlanning;
            }
        }
		
		#endregion
				#region "    METHODES PUBLIQUES    "

        /// <summary>
        /// Prepares the list for one resource type, and returns false as soon as a column, grid or
        /// base setup step fails. The need counts are computed before the grid is built so the "Nb
        /// besoins associés" column has values. The ID_RS filter set here is replaced by a TYPE_RS
        /// filter just before the base configuration, so the list that is finally configured shows
        /// all resources of p_TypeRS.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_NumRessourcessecondaires, eTypeRS p_TypeRS)
        {
            _intNumRessourcesSecondaires = p_NumRessourcessecondaires;
            _eTypeRS = p_TypeRS;

            _strTri = _oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ORDRE_RSColumn.ColumnName;
            _strFiltrePermanent = "ID_RS = " + p_NumRessourcessecondaires.ToString();
            _strFiltre = String.Empty;
            _strNomColonneFiltre = "ID_RS";

            // Cleared while columns and grid are rebuilt and set again once the title is in place,
            // so the base class can tell a load in progress from a finished one.
            _blnFormulaireCharger = false;
            f_CalcNbBesoinParRessourceSec();

            if (Formulaire_Generer_ListeChamp() == false)
            {
                return false;
            }
            if (Formulaire_Initialiser_Grille() == false)
            {
                return false;
            }
            // Title "Liste des ressources '%1'", where %1 is the localized, lower-cased
            // description of the type taken from claEnumAcces.
            this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2270", "Liste des ressources '%1'", _oBag.Local.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(p_TypeRS, "0")), claEnumAcces.GetCodeLocalisation(p_TypeRS), claEnumAcces.GetDescription(p_TypeRS), new string[] { }).ToLower());
            _blnFormulaireCharger = true;

            _strFiltrePermanent = "TYPE_RS=" + ((int)p_TypeRS).ToString();
            
            if (base.Formulaire_Configurer(p_Mode) == false)
            {
                return false;
            }
            // Links the header bar to the grid only after the base configuration has run; the form
            // width is then fixed at 800.
            grf_Liste.DataGrid = gri_Liste;
            Width = 800;
            return true;
        }

		#endregion
		#region "    METHODES VIRTUELLES    "
		
		/// <summary>
		/// Reloads the grid after a reorder and reselects the same row position, not the same
		/// resource, since ORDRE_RS values may have moved rows.
		/// </summary>
		public override void Change_Ordre()
		{
			int intLigne = Ligne_Courante();
			Formulaire_Charger_Grille(true);
			gri_Liste.Select(intLigne);
			gri_Liste.Refresh();
		}
		
		/// <summary>
		/// Sets title, width, editability and position for each column after the base has built the
		/// list from the dataset. The column order is 0 colour, 1 identifier, 2 order, 3 label, 4
		/// family, 5 need count, 6-9 shift flags, 10-13 quantities and 14-16 internal fields.
		/// _ColumnIdx_Couleur and _IdxColonneCode are set to match positions 0 and 1, so those two
		/// assignments must change with any reordering. Find is used without a null check, so each
		/// named column must exist in the table.
		/// </summary>
		protected override bool Formulaire_Generer_ListeChamp()
		{
			Colonne oColonne;

			if (base.Formulaire_Generer_ListeChamp())
			{
				// The type column is neither shown nor offered to the user, because the permanent
				// filter already restricts the list to one type.
				oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.TYPE_RSColumn.ColumnName);
				oColonne.blnVisualisable = false;
				oColonne.blnVisible = false;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.COULEUR_RSColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0677", "Couleur");
                oColonne.blnVisible = true;
                oColonne.blnModifiable = false;
                // Colour is handled as an integer with its value text hidden, so the cell shows
                // only the colour itself.
                oColonne.typType = typeof(int);
                oColonne.blnValeurVisible = false;
                oColonne.intWidth = 50;
                _ColumnIdx_Couleur = 0;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 0);

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ID_RSColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1661", "Identifiant");
                oColonne.intWidth = 60;
                oColonne.blnModifiable = false;
                oColonne.blnAutoSize = false;
                _IdxColonneCode = 1;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 1);
                // The identifier is hidden by default but stays visualisable, so the user can
                // still display it; the code lookups use its index 1.
                oColonne.blnVisible = false;
                oColonne.blnVisualisable = true;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ORDRE_RSColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2845", "#");
                oColonne.intWidth = 30;
                oColonne.blnModifiable = false;
                oColonne.blnAutoSize = false;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 2);
                oColonne.blnVisible = true;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.LIB_RSColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4256", "Libellé de la ressource");
                oColonne.intWidth = 400;
                oColonne.blnModifiable = false;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 3);
                oColonne.blnVisible = true;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.SUP_LIB_FAMILLEColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4257", "Famille de ressource");
                oColonne.intWidth = 150;
                oColonne.blnModifiable = false;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 4);
                oColonne.blnVisible = true;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.SUP_NB_BS_AFFECTESColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4258", "Nb besoins associés");
                oColonne.intWidth = 150;
                oColonne.blnModifiable = false;
                oColonne.blnAutoSize = false;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 5);
                oColonne.blnVisible = true;

                // The four shift flags and the four quantities below are marked editable but start
                // hidden.
                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.FLAG_FACTION_JOUR_ACTIFColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2970", "Faction de jour");
                oColonne.intWidth = 40;
                oColonne.blnModifiable = true;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 6);
                oColonne.blnVisible = false;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.FLAG_FACTION_MATIN_ACTIFColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2973", "Faction du matin");
                oColonne.intWidth = 40;
                oColonne.blnModifiable = true;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 7);
                oColonne.blnVisible = false;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.FLAG_FACTION_APREM_ACTIFColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4137", "Faction d'après-midi");
                oColonne.intWidth = 40;
                oColonne.blnModifiable = true;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 8);
                oColonne.blnVisible = false;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.FLAG_FACTION_NUIT_ACTIFColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2972", "Faction de nuit");
                oColonne.intWidth = 40;
                oColonne.blnModifiable = true;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 9);
                oColonne.blnVisible = false;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.QTE_DISPO_JOURColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4159", "Quantité de jour");
                oColonne.intWidth = 40;
                oColonne.blnModifiable = true;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 10);
                oColonne.blnVisible = false;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.QTE_DISPO_MATINColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4160", "Quantité du matin");
                oColonne.intWidth = 40;
                oColonne.blnModifiable = true;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 11);
                oColonne.blnVisible = false;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.QTE_DISPO_APREMColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4161", "Quantité d'après-midi");
                oColonne.intWidth = 40;
                oColonne.blnModifiable = true;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 12);
                oColonne.blnVisible = false;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.QTE_DISPO_NUITColumn.ColumnName);
                oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4162", "Quantité de nuit");
                oColonne.intWidth = 40;
                oColonne.blnModifiable = true;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 13);
                oColonne.blnVisible = false;

                // Interval, family id and short label get fixed positions at the end but can never
                // be displayed.
                oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.INTERVAL_SAISIEColumn.ColumnName);
				oColonne.blnVisualisable = false;
				oColonne.blnVisible = false;
				_tabListeColonnes.Set_Ordre_Colonne(oColonne, 14);
				
				oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ID_FAMILLEColumn.ColumnName);
				oColonne.blnVisualisable = false;
				oColonne.blnVisible = false;
				_tabListeColonnes.Set_Ordre_Colonne(oColonne, 15);
				
				oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.LIB_COURT_RSColumn.ColumnName);
				oColonne.blnVisualisable = false;
				oColonne.blnVisible = false;
				_tabListeColonnes.Set_Ordre_Colonne(oColonne, 16);
			}
			else
			{
				return false;
			}
			return true;
		}
		
		protected override void Formulaire_Localiser()
		{
			base.Formulaire_Localiser();
		}
		
		/// <summary>
		/// Reads the identifier of the current row and asks the management object to apply the
		/// colour action to it. A failure shows a localized error, and only a success marks the
		/// planning for refresh. The list is refreshed on that identifier in both cases.
		/// </summary>
		protected override void Action_Gestion_Couleur(eTypeActionCouleur eTypeActionCouleur)
		{
			int intCodeModif = (int)gri_Liste[Ligne_Courante(), _IdxColonneCode];
			if (_oclaGestionRessourcesSecondaires.Action_Gestion_Couleur(intCodeModif, eTypeActionCouleur) == false)
			{
				string strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#2253", "Une erreur est survenue lors de la modification des couleurs");
                string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2254", "Problème interne");
				MessageBox.Show(this, strMessage, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				_blnActualisePlanning = true;
			}
			Formulaire_Raffraichir_Liste(intCodeModif);
		}
		
		/// <summary>
		/// Opens the detail dialog for p_Code in consultation mode when the list is read-only, in
		/// add mode when duplicating (the source code seeds the new resource) and otherwise in
		/// modify mode. The current row's identifier is captured before the dialog opens and is
		/// passed to the refresh afterwards. Family labels and need counts are recomputed whatever
		/// the dialog result.
		/// </summary>
		protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
		{
            frmDetailRessourcesSecondaires frm = new frmDetailRessourcesSecondaires(_oBag, _oPlanning, this, new claPaletteDP());
            object intCodeRetour = gri_Liste[Ligne_Courante(), _IdxColonneCode];
            Cursor.Current = Cursors.WaitCursor;
            if (_blnModeConsultation)
            {
                frm.Formulaire_Configurer(eModeSaisie.Consultation, (int)p_Code, _eTypeRS);
            }
            else if (p_Dupliquer)
            {
                frm.Formulaire_Configurer(eModeSaisie.Ajout, (int)p_Code, _eTypeRS);
            }
            else
            {
                frm.Formulaire_Configurer(eModeSaisie.Modification, (int)p_Code, _eTypeRS);
            }
            Cursor.Current = Cursors.Default;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // Only an OK close can set the refresh flag. The dialog decides whether it is set.
                _blnActualisePlanning = _blnActualisePlanning || frm.ActualiseAffichage;
            }
            f_Actualise_Libelle_Famille();
            f_CalcNbBesoinParRessourceSec();
            Formulaire_Raffraichir_Liste(intCodeRetour);
            frm.Dispose();
            frm = null;
		}

        /// <summary>
        /// Copies each resource's family label into Sup_Lib_Famille, the field behind the "Famille
        /// de ressource" column, so a renamed or changed family shows after a dialog closes.
        /// </summary>
        private void f_Actualise_Libelle_Famille()
        {
            foreach (claAppGestionRessourceSecondaire oRS in _oPlanning.Collection_Ressources_Secondaires.Values)
            {
                oRS.Sup_Lib_Famille = oRS.Famille.Libelle;
            }
        }

		/// <summary>
		/// Adds two reference entries to the list, "Disponibilités" and "Besoins associés", each
		/// wired to the matching action on the current row.
		/// </summary>
		protected override bool Formulaire_Generer_Reference()
		{
            base.Formulaire_Ajoute_Reference(_oBag.Local.GetText(Asy.Id_Res, "_#0810", "Disponibilités"), WinLayer.My.Resources.Images.calendrier_16, new EventHandler((System.Object _, System.EventArgs __) =>
            {
				Action_Calendrier();
            }));
            base.Formulaire_Ajoute_Reference(_oBag.Local.GetText(Asy.Id_Res, "_#4259", "Besoins associés"), WinLayer.My.Resources.Images.besoins_16, new EventHandler((System.Object _, System.EventArgs __) =>
            {
                Action_Besoins_Associes();
            }));
			return true;
		}
		
		/// <summary>
		/// Opens the detail dialog in add mode for the stored resource number and type. The list is
		/// refreshed with no code to reselect, whatever the dialog result.
		/// </summary>
		protected override void Action_Nouveau()
		{
            frmDetailRessourcesSecondaires frm = new frmDetailRessourcesSecondaires(_oBag, _oPlanning, this, new claPaletteDP());
            frm.Formulaire_Configurer(eModeSaisie.Ajout, _intNumRessourcesSecondaires, _eTypeRS);
            frm.ShowDialog(this);
            frm.Dispose();
            Formulaire_Raffraichir_Liste(null);
		}
		
		/// <summary>
		/// Loads the resource for p_Code into the shared management object, asks for confirmation
		/// with its label, then deletes, validates and saves it. The save and the refresh happen
		/// only when Valider succeeds, and a saved deletion sets _SaisieEnregistree. The
		/// short-message handler is attached only for this call, so the management object can show
		/// its messages over this form, and it is detached even when the user answers No.
		/// </summary>
		protected override void Action_Supprimer(object p_Code)
		{
			string strMessage;
			string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0220", "Confirmation de suppression");
			
			if ((claAppGestionRessourceSecondaire.Factory(_oPlanning, int.Parse(p_Code.ToString()), ref _oclaGestionRessourcesSecondaires, true)))
			{
				_oclaGestionRessourcesSecondaires.Message_Court += new claAppGestionRessourceSecondaire.Message_CourtEventHandler(this._oGestionRessource_Message_Court);
				strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#4269", "Etes-vous sûr de vouloir supprimer %1 ?", _oclaGestionRessourcesSecondaires.Libelle);
                _oclaGestionRessourcesSecondaires.Active_Evenement_Message = true;
                if (MessageBox.Show(this, strMessage, strTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    _oclaGestionRessourcesSecondaires.Supprimer();
					int lngIdx = -1;
					if (_oclaGestionRessourcesSecondaires.Valider(ref lngIdx))
					{
						_oclaGestionRessourcesSecondaires.Enregistrer();
						Formulaire_Raffraichir_Liste(null);
						_SaisieEnregistree = true;
					}
				}
				_oclaGestionRessourcesSecondaires.Message_Court -= new claAppGestionRessourceSecondaire.Message_CourtEventHandler(this._oGestionRessource_Message_Court);
			}
		}

        /// <summary>
        /// Opens the availability calendar of the selected resource and does nothing when no row is
        /// selected or the resource fails to load.
        /// </summary>
        private void Action_Calendrier()
        {
            int intCodeModif;
            WinLayer.frmDetailDisponibilitesRessourceSecondaire oForm;
            if (Ligne_Courante() >= 0)
            {
                intCodeModif = (int)gri_Liste[Ligne_Courante(), _IdxColonneCode];
                if ((claAppGestionRessourceSecondaire.Factory(_oPlanning, int.Parse(intCodeModif.ToString()), ref _oclaGestionRessourcesSecondaires, true)))
                {
                    intCodeModif = (int)gri_Liste[Ligne_Courante(), _IdxColonneCode];
                    oForm = new WinLayer.frmDetailDisponibilitesRessourceSecondaire(_oBag, _oPlanning);
                    // Flag_Actif is a string; Boolean.TryParse accepts only "True" or "False" in
                    // any case, so a value such as "1" or an empty string is passed as false.
                    oForm.Formulaire_Configurer(_ModeSaisie, _oclaGestionRessourcesSecondaires, Boolean.TryParse(_oclaGestionRessourcesSecondaires.Flag_Actif, out var result_flag_actif) ? result_flag_actif : false, _oclaGestionRessourcesSecondaires.Interval_Saisie);
                    oForm.ShowDialog(this);
                    oForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Opens the needs list for the selected resource and then recomputes family labels and
        /// need counts, because needs may have been added or removed there. The list is refreshed
        /// on the same resource.
        /// </summary>
        private void Action_Besoins_Associes()
        {
            int intCodeModif;
            DirectPlanning.WinLayer.frmListeBesoins oForm;
            if (Ligne_Courante() >= 0)
            {
                intCodeModif = (int)gri_Liste[Ligne_Courante(), _IdxColonneCode];
                if ((claAppGestionRessourceSecondaire.Factory(_oPlanning, intCodeModif, ref _oclaGestionRessourcesSecondaires, true)))
                {
                    intCodeModif = (int)gri_Liste[Ligne_Courante(), _IdxColonneCode];
                    oForm = new DirectPlanning.WinLayer.frmListeBesoins(_oBag, _oPlanning);
                    oForm.Formulaire_Configurer(_ModeSaisie, 0, intCodeModif);
                    oForm.ShowDialog(this);
                    oForm.Dispose();
                    f_Actualise_Libelle_Famille();
                    f_CalcNbBesoinParRessourceSec();
                    Formulaire_Raffraichir_Liste(intCodeModif);
                }
            }
        }

        private void Actualise_Liste(ref object sender, ref System.EventArgs e)
        {
        }

        /// <summary>
        /// Counts, for each loaded resource, the loaded needs whose
        /// Identifiant_Ressource_Secondaire equals its identifier, and stores the total in
        /// Sup_Nb_Besoin_Affectes. For example, a resource with identifier 7 and three loaded needs
        /// pointing to 7 gets 3, and one with no such need gets 0. Resources that are not loaded
        /// keep their previous count. The counter is reset after each resource so totals do not add
        /// up across resources.
        /// </summary>
        private void f_CalcNbBesoinParRessourceSec()
        {
            int intCompteur = 0;

            foreach (claAppGestionRessourceSecondaire oRs in _oPlanning.Collection_Ressources_Secondaires.Values)
            {
                if (oRs.EstCharger)
                {
                    foreach (claAppGestionBesoinRessourceSecondaire oBesoin in _oPlanning.Collection_Besoins_Ressources_Secondaires.Values)
                    {
                        if (oBesoin.EstCharger && oRs.Identifiant == oBesoin.Identifiant_Ressource_Secondaire)
                        {
                            intCompteur += 1;
                            
                        }
                    }
                    oRs.Sup_Nb_Besoin_Affectes = intCompteur;
                    intCompteur = 0;
                }
            }
        }

        /// <summary>
        /// Enables the delete button and menu entry only when the current row's resource is found
        /// in the collection and has no assigned need. With no current row both keep their previous
        /// state.
        /// </summary>
        protected override void Grille_Selection_Change()
        {            
            base.Grille_Selection_Change();
            int intCode;
            claAppGestionRessourceSecondaire oRs;
            bool blnActif;                                       

            if (gri_Liste.CurrentRowIndex >= 0)
            {
                intCode = int.Parse(Grille_Get_Code_Courant());

                oRs = (claAppGestionRessourceSecondaire)_oPlanning.Collection_Ressources_Secondaires[intCode];

                blnActif = (null != oRs) && (!oRs.EstAffecterBesoin());

                ts_btn_Liste_Supprimer.Enabled = blnActif;
                ts_pop_Liste_Supprimer.Enabled = blnActif;                                
            }            
        }

        /// <summary>
        /// Shows the management layer's full message box, with default button and options, over
        /// this form and returns the user's choice through p_Args.Retour.
        /// </summary>
        private void _oGestionRessource_Message(string p_strMessage, string p_strTitre, System.Windows.Forms.MessageBoxButtons p_Boutons, System.Windows.Forms.MessageBoxOptions p_Options, System.Windows.Forms.MessageBoxDefaultButton p_BouttonDefaut, System.Windows.Forms.MessageBoxIcon p_Icon, AppLayer.AppGestionArg p_Args)
        {                     
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon, p_BouttonDefaut, p_Options);
        }

        /// <summary>
        /// Handler attached during Action_Supprimer; it shows the management layer's message over
        /// this form and writes the clicked button into p_Args.Retour for the caller to read.
        /// </summary>
        private void _oGestionRessource_Message_Court(string p_strMessage, string p_strTitre, System.Windows.Forms.MessageBoxButtons p_Boutons, System.Windows.Forms.MessageBoxIcon p_Icon, AppLayer.AppGestionArg p_Args)
        {

            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
        }
 						#endregion

        

    }
	
}
