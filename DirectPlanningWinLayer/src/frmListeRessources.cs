/*
 * Shows the planning's resources (machines) in a grid and lets the user add, edit, duplicate,
 * delete, recolour and reorder them. The form works on a private copy of the planning's resource
 * dataset, `_dsSource`. Extra `SUP_DONNEE_PARAM_n` and label columns are added to that copy and
 * filled per row from a resource management object. `Formulaire_Configurer` sets an optional group
 * or work-unit filter, then builds the column layout and applies saved widths. After each
 * successful dialog the grid is rebuilt and flags are set that callers read through
 * `Actualise_Planning`, `Actualise_Calendrier` and `GetListeCalendrierModifies`. Every management
 * object used here has its `Message` events routed to this form by `f_AddHandlers` and detached by
 * `f_RemoveHandlers`, always as a pair around the object's use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;
using DirectPlanning.WinLayer.My.Resources;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	/// <summary>
	/// List form for resources built on `frmAdvListeRoot`; the grid, toolbar, filter state and
	/// column list come from the base class.
	/// </summary>
	[DesignerGenerated]
	public class frmListeRessources : frmAdvListeRoot
	{
		private IContainer components;

		/// <summary>
		/// Group code used as the list filter. Empty means no group filter. Set by
		/// `Formulaire_Configurer` with type 0, and forced onto new resources in `Action_Nouveau`.
		/// </summary>
		private string _strCodeGroupeRessource;

		/// <summary>
		/// Work-unit code used as the list filter, set by `Formulaire_Configurer` with type 1. When
		/// both codes are non-empty, `Formulaire_Charger_Grille` lets this one win.
		/// </summary>
		private string _strCodeUniteOeuvre;

		/// <summary>
		/// Shared management object with the message handlers attached. `Action_Supprimer` replaces
		/// it, and the colour action runs through it.
		/// </summary>
		private claAppGestionRessource _oGestionRessource;

		/// <summary>
		/// Set after saves, deletions, colour changes and calendar edits. Exposed, together with
		/// the base order-change flag, through `Actualise_Planning`.
		/// </summary>
		private bool _blnActualisePlanning;

		/// <summary>
		/// Set only by `Action_Modifier` when the detail form reports changed data or a
		/// duplication.
		/// </summary>
		private bool _blnActualiseCalendrier;

		/// <summary>
		/// Keeps the 270-pixel width reduction in service mode to a single time, because the column
		/// list is rebuilt on every grid refresh.
		/// </summary>
		private bool _blnLargeurReduite;

		/// <summary>
		/// Calendar codes of edited resources, appended in `Action_Modifier` without a duplicate
		/// check, so the same code can appear more than once.
		/// </summary>
		private List<string> _lstCalendriersAjoutes;

		public object Over;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the base form disposes everything
			// else.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the inherited panels, grid and buttons, hides the filter panel and turns on the
		/// column, colour and task-search buttons. Both closing handlers are attached to
		/// `FormClosing`. The `CancelEventArgs` handler fits because `FormClosingEventArgs` derives
		/// from `CancelEventArgs`.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmListeRessources));
			pan_Bas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gri_Liste).BeginInit();
			SuspendLayout();
			pan_Bas.Location = new Point(0, 550);
			pan_Bas.Size = new Size(970, 36);
			btn_Fermer.Location = new Point(1246, 6);
			grf_Liste.BtnVisible = true;
			grf_Liste.Location = new Point(0, 61);
			grf_Liste.Size = new Size(970, 24);
			gri_Liste.Location = new Point(0, 85);
			gri_Liste.Size = new Size(970, 465);
			pnl_Filtres.Location = new Point(0, 31);
			pnl_Filtres.Size = new Size(970, 30);
			pnl_Filtres.Visible = false;
			btn_Selectionner.Location = new Point(1159, 6);
			base.Affiche_Bouton_Colonnes = true;
			base.Affiche_Bouton_Couleur = true;
			base.Affiche_Bouton_Recherche_Taches = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.ClientSize = new Size(970, 612);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "frmListeRessources";
			base.ShowIcon = true;
			base.Controls.SetChildIndex(pan_Bas, 0);
			base.Controls.SetChildIndex(pnl_Filtres, 0);
			base.Controls.SetChildIndex(grf_Liste, 0);
			base.Controls.SetChildIndex(gri_Liste, 0);
			pan_Bas.ResumeLayout(performLayout: false);
			((System.ComponentModel.ISupportInitialize)gri_Liste).EndInit();
			base.FormClosing += frmListeRessources_FormClosing;
			base.FormClosing += frmListeRessources_Closing;
			ResumeLayout(performLayout: false);
			PerformLayout();
		}

		/// <summary>
		/// Construction order matters. `_strMapping` must be set before
		/// `f_Dataset_Ressource_Modifier`, which looks up `_dsSource.Tables[_strMapping]`.
		/// `_dsSource` must be copied before its lookup tables are merged and before the column
		/// list is generated.
		/// </summary>
		public frmListeRessources(claBag p_oBag, ClaAppPlanning p_oPlanning)
			: base(p_oBag, p_oPlanning)
		{
			InitializeComponent();
			_oBag = p_oBag;
			_strMapping = "Ressource";
			// Outside service mode the display name is a localized text; in service mode it is
			// read from the registry's default-zones settings.
			if (!_oPlanning.Mode_Service)
			{
				_strNomClairTable = _oBag.Local.GetText(Asy.Id_Res, "_#1541", "Machines");
			}
			else
			{
				_strNomClairTable = Conversions.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)eCleSysRegistre_Ressource.Ressource_Nom_machine));
			}
			// Stays -1 (no colour column) until `Formulaire_Generer_ListeChamp` moves the colour
			// column to position 0.
			_ColumnIdx_Couleur = -1;
			_IdxColonneCode = 0;
			_NomColonneCode = _oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName;
			// The grid edits a copy, so the planning's own dataset changes only through the
			// management objects or through `Change_Ordre`.
			_dsSource = _oPlanning.dsRessource.Copy();
			f_Dataset_Ressource_Modifier();
			// Merging the unit, group and activity tables lets the relation columns added in
			// `Formulaire_Generer_ListeChamp` resolve their labels through `datColonneRelation`.
			_dsSource.Tables["UNITE_OEUVRE"]!.Merge(_oPlanning.dsUniteOeuvre.UNITE_OEUVRE);
			_dsSource.Tables["GROUPE_RESSOURCE"]!.Merge(_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE);
			_dsSource.Tables["ACTIVITE"]!.Merge(_oPlanning.dsActivite.ACTIVITE);
			_strCodeGroupeRessource = string.Empty;
			_strCodeUniteOeuvre = string.Empty;
			_blnAfficheBoutonOrdre = true;
			_blnGestionInactif = false;
			_strMappingInactif = "";
			_blnActualisePlanning = false;
			_strFiltre = string.Empty;
			_eChapitreSauvegarde = (Enum)eChapitreSysRegistre.Spe;
			_eSousChapitreSauvegarde = (Enum)eSousChapitreSysRegistre_General.Liste_Ressource;
			_eCleSauvegarde = (Enum)eCleSysRegistre_Liste_Colonnes.Largeurs;
			_oGestionRessource = new claAppGestionRessource(_oBag, _oPlanning);
			_lstCalendriersAjoutes = new List<string>();
			_blnActualiseCalendrier = false;
			// `f_AddHandlers` takes `ref claAppGestionRoot`, so the field goes through a
			// base-typed local and is cast back afterwards. The same pattern recurs wherever
			// handlers are added or removed.
			claAppGestionRoot p_claGestion = _oGestionRessource;
			f_AddHandlers(ref p_claGestion);
			_oGestionRessource = (claAppGestionRessource)p_claGestion;
			Formulaire_Initialiser();
		}

		public bool Actualise_Calendrier => _blnActualiseCalendrier;

		public List<string> GetListeCalendrierModifies => _lstCalendriersAjoutes;

		/// <summary>
		/// The planning also needs a refresh when only the row order changed (`_blnChangementOrdre`
		/// from the base class).
		/// </summary>
		public bool Actualise_Planning => _blnActualisePlanning || _blnChangementOrdre;

		/// <summary>
		/// The cast holds as long as `_dsSource` comes from `dsRessource.Copy()`, which is how this
		/// class assigns it in the constructor and in `Formulaire_Charger_Grille`.
		/// </summary>
		public dsRessource0 Source => (dsRessource0)_dsSource;

		/// <summary>
		/// Uses filter type 0 (group) and returns true whatever the full overload returns.
		/// </summary>
		public bool Formulaire_Configurer(eModeSaisie p_Mode, string p_strCode)
		{
			Formulaire_Configurer(p_Mode, p_strCode, 0);
			return true;
		}

		/// <summary>
		/// `p_TypeCode` 0 filters on group and 1 on work unit; any other value sets no filter. A
		/// blank or whitespace code is stored but sets no filter column and triggers no refresh.
		/// Steps: sort by order, build columns, apply saved widths, base configuration, then drop
		/// to read-only consultation if the user lacks the `Gestion_Ressources` role.
		/// </summary>
		public bool Formulaire_Configurer(eModeSaisie p_Mode, string p_strCode, int p_TypeCode)
		{
			switch (p_TypeCode)
			{
			case 0:
				_strCodeGroupeRessource = p_strCode;
				if (_strCodeGroupeRessource.Trim().Length > 0)
				{
					_strNomColonneFiltre = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName;
					Formulaire_Raffraichir_Liste();
				}
				break;
			case 1:
				_strCodeUniteOeuvre = p_strCode;
				if (_strCodeUniteOeuvre.Trim().Length > 0)
				{
					_strNomColonneFiltre = _oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVREColumn.ColumnName;
					Formulaire_Raffraichir_Liste();
				}
				break;
			}
			// The sort is fixed on the order column so that `Change_Ordre` and the order button
			// work on a stable sequence.
			_strTri = "Ordre ASC";
			if (!Formulaire_Generer_ListeChamp())
			{
				return false;
			}
			// Saved widths are read after the column list is built, so they apply to the final set
			// of columns.
			f_Lecture_Colonne_Registre();
			if (!base.Formulaire_Configurer(p_Mode))
			{
				return false;
			}
			if (!_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Gestion_Ressources))
			{
				Mode_Consultation();
			}
			return true;
		}

		/// <summary>
		/// Builds the column layout on top of the base list. Fixed positions come first: colour 0,
		/// order 1, code 2, label 3, group code 4, group label 5. Positions from 6 are assigned by
		/// the running counter `intOrdre`. Outside service mode, twelve production columns take
		/// 6–17. With two labelled parameters, those parameters take 18 and 19, the constraint
		/// column 20 and the needs column 21. In service mode the parameters start at 6.
		/// </summary>
		protected override bool Formulaire_Generer_ListeChamp()
		{
			if (base.Formulaire_Generer_ListeChamp())
			{
				Colonne colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COULEURColumn.ColumnName);
				colonne.strTitre = "";
				colonne.blnVisible = true;
				colonne.blnModifiable = false;
				colonne.typType = typeof(int);
				colonne.blnValeurVisible = false;
				colonne.intWidth = 50;
				// Must match the position set on the next line; the base class uses this index to
				// paint the colour cell.
				_ColumnIdx_Couleur = 0;
				_tabListeColonnes.Set_Ordre_Colonne(colonne, 0);
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName);
				colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2845", "#");
				colonne.ZeroValue = eTextBoxZero.ZeroNoEmpty;
				colonne.typType = typeof(int);
				colonne.blnVisible = true;
				colonne.blnModifiable = false;
				colonne.intWidth = 30;
				_tabListeColonnes.Set_Ordre_Colonne(colonne, 1);
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName);
				if (_oPlanning.Mode_Service)
				{
					colonne.strTitre = Conversions.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)eCleSysRegistre_Ressource.Ressource_Intitule_code));
				}
				else
				{
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1741", "Code machine");
				}
				colonne.intWidth = 90;
				colonne.blnModifiable = false;
				colonne.blnAutoSize = false;
				// Must match position 2. `Grille_Selection_Change`, `Action_ref_Operation` and
				// `Action_ref_Calendrier` read the resource code from the grid cell at this index.
				_IdxColonneCode = 2;
				_tabListeColonnes.Set_Ordre_Colonne(colonne, 2);
				colonne.blnVisible = true;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.LIB_RESSOURCEColumn.ColumnName);
				if (_oPlanning.Mode_Service)
				{
					colonne.strTitre = Conversions.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)eCleSysRegistre_Ressource.Ressource_Intitule_libelle));
				}
				else
				{
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1742", "Libellé machine");
				}
				colonne.intWidth = 150;
				colonne.blnModifiable = false;
				colonne.blnAutoSize = true;
				_tabListeColonnes.Set_Ordre_Colonne(colonne, 3);
				colonne.blnVisible = true;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName);
				colonne.intWidth = 150;
				if (_oPlanning.Mode_Service)
				{
					colonne.strTitre = Conversions.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)eCleSysRegistre_Ressource.Nom_Code_Groupe_Ressource));
				}
				else
				{
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0197", "Code section");
				}
				_tabListeColonnes.Set_Ordre_Colonne(colonne, 4);
				colonne.blnVisible = true;
				// The calendar code, the label helper columns and the expert-constraint columns
				// are flagged `blnVisualisable = false`. Their values are shown through the
				// relation columns or dialogs instead.
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COD_CALENDRIERColumn.ColumnName);
				colonne.blnVisualisable = false;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.SUP_LIB_ACTIVITEColumn.ColumnName);
				colonne.blnVisualisable = false;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.SUP_LIB_UNITEColumn.ColumnName);
				colonne.blnVisualisable = false;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.SUP_LIB_GROUPEColumn.ColumnName);
				colonne.blnVisualisable = false;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.SUP_LIB_UNITECADColumn.ColumnName);
				colonne.blnVisualisable = false;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.SUP_LIB_UNITEOPEColumn.ColumnName);
				colonne.blnVisualisable = false;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.FLAG_MODE_EXPERT_CONTRAINTE_ACTIFColumn.ColumnName);
				colonne.blnVisualisable = false;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.ID_METHODE_CALCUL_EXPERT_CONTRAINTEColumn.ColumnName);
				colonne.blnVisualisable = false;
				// In service mode the production columns are flagged off here; outside service
				// mode they are configured one by one further down.
				if (_oPlanning.Mode_Service)
				{
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.DUREE_REGLAGEColumn.ColumnName);
					colonne.blnVisualisable = false;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COD_ACTIVITE_DEFAUTColumn.ColumnName);
					colonne.blnVisualisable = false;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.CADENCE_MOYENNEColumn.ColumnName);
					colonne.blnVisualisable = false;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVRE_CADColumn.ColumnName);
					colonne.blnVisualisable = false;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVRE_OPEColumn.ColumnName);
					colonne.blnVisualisable = false;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.FLAG_CALCUL_AUTOMATIQUEColumn.ColumnName);
					colonne.blnVisualisable = false;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.POURC_GACHE_VARIABLEColumn.ColumnName);
					colonne.blnVisualisable = false;
				}
				// Added relation column. The `_1` suffix keeps its name distinct from the existing
				// group-code column. It maps to `SUP_LIB_GROUPE` and links through
				// `GROUPE_RESSOURCE_RESSOURCE` to the merged group table.
				colonne = new Colonne();
				colonne.strNom = $"{_oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName}_1";
				colonne.strMapping = _oPlanning.dsRessource.RESSOURCE.SUP_LIB_GROUPEColumn.ColumnName;
				if (_oPlanning.Mode_Service)
				{
					colonne.strTitre = Conversions.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)eCleSysRegistre_Ressource.Nom_Libelle_Groupe_Ressource));
				}
				else
				{
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0198", "Libellé section");
				}
				colonne.intWidth = 150;
				colonne.blnAutoSize = false;
				colonne.blnColonneRelation = true;
				colonne.blnVisible = true;
				colonne.blnVisualisable = true;
				colonne.datColonneRelation = _dsSource.Tables["GROUPE_RESSOURCE"].Columns[_oPlanning.dsRessource.GROUPE_RESSOURCE.LIB_GROUPE_RESSOURCEColumn.ColumnName];
				colonne.strNomRelation = "GROUPE_RESSOURCE_RESSOURCE";
				// The count taken before `Add` is the index the new column gets when appended;
				// `Set_Ordre_Colonne` then moves it to its display position.
				colonne.intOrdre = _tabListeColonnes.Count();
				_tabListeColonnes.Add(ref colonne);
				_tabListeColonnes.Set_Ordre_Colonne(colonne, 5);
				int intOrdre = 6;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVREColumn.ColumnName);
				colonne.intWidth = 120;
				colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1752", "UO Qté à produire");
				if (_oPlanning.Mode_Service)
				{
					colonne.blnVisible = false;
					colonne.blnVisualisable = false;
					// This method runs again on every refresh from `Formulaire_Charger_Grille`.
					// Without the flag the form would shrink by another 270 pixels each time.
					if (!_blnLargeurReduite)
					{
						this.Width -= 270;
						_blnLargeurReduite = true;
					}
				}
				else
				{
					colonne.blnVisible = true;
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
				}
				// The relation columns below use `_1` or `_2` suffixes for the same naming reason
				// as the group label. They link to the merged `UNITE_OEUVRE` and `ACTIVITE`
				// tables.
				if (!_oPlanning.Mode_Service)
				{
					colonne = new Colonne();
					colonne.strNom = $"{_oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVREColumn.ColumnName}_1";
					colonne.strMapping = _oPlanning.dsRessource.RESSOURCE.SUP_LIB_UNITEColumn.ColumnName;
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1753", "Lib. UO Qté à produire");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = true;
					colonne.blnVisible = true;
					colonne.blnVisualisable = true;
					colonne.datColonneRelation = _dsSource.Tables["UNITE_OEUVRE"].Columns[_oPlanning.dsRessource.UNITE_OEUVRE.LIB_UNITE_OEUVREColumn.ColumnName];
					colonne.strNomRelation = "UNITE_OEUVRE_RESSOURCE";
					colonne.intOrdre = _tabListeColonnes.Count();
					_tabListeColonnes.Add(ref colonne);
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COD_ACTIVITE_DEFAUTColumn.ColumnName);
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2283", "Code opération défaut");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = false;
					colonne.blnVisible = false;
					colonne.blnVisualisable = true;
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
					colonne = new Colonne();
					colonne.strNom = $"{_oPlanning.dsRessource.RESSOURCE.COD_ACTIVITE_DEFAUTColumn.ColumnName}_2";
					colonne.strMapping = _oPlanning.dsRessource.RESSOURCE.SUP_LIB_ACTIVITEColumn.ColumnName;
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2284", "Libéllé opération défaut");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = true;
					colonne.blnVisible = false;
					colonne.blnVisualisable = true;
					colonne.datColonneRelation = _dsSource.Tables["ACTIVITE"].Columns[_oPlanning.dsRessource.ACTIVITE.LIB_ACTIVITEColumn.ColumnName];
					colonne.strNomRelation = "ACTIVITE_RESSOURCE";
					colonne.intOrdre = _tabListeColonnes.Count();
					_tabListeColonnes.Add(ref colonne);
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.FLAG_CALCUL_AUTOMATIQUEColumn.ColumnName);
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3723", "Calcul auto.");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = false;
					colonne.blnVisible = false;
					colonne.blnVisualisable = true;
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVRE_OPEColumn.ColumnName);
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3724", "UO Qté opératoire");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = false;
					colonne.blnVisible = false;
					colonne.blnVisualisable = true;
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
					colonne = new Colonne();
					colonne.strNom = $"{_oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVRE_OPEColumn.ColumnName}_2";
					colonne.strMapping = _oPlanning.dsRessource.RESSOURCE.SUP_LIB_UNITEOPEColumn.ColumnName;
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3725", "Lib. UO Qté opératoire");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = true;
					colonne.blnVisible = false;
					colonne.blnVisualisable = true;
					colonne.datColonneRelation = _dsSource.Tables["UNITE_OEUVRE"].Columns[_oPlanning.dsRessource.UNITE_OEUVRE.LIB_UNITE_OEUVREColumn.ColumnName];
					colonne.strNomRelation = "UNITE_OEUVRE_OPE_RESSOURCE";
					colonne.intOrdre = _tabListeColonnes.Count();
					_tabListeColonnes.Add(ref colonne);
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.DUREE_REGLAGEColumn.ColumnName);
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2285", "Durée réglage défaut");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = false;
					colonne.blnVisible = false;
					colonne.blnVisualisable = true;
					// The setup duration is shown as a `TimeSpan`.
					colonne.typType = typeof(TimeSpan);
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.CADENCE_MOYENNEColumn.ColumnName);
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1779", "Cadence moyenne");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = false;
					colonne.blnVisible = false;
					colonne.blnVisualisable = true;
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVRE_CADColumn.ColumnName);
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3726", "UO Qté cadence");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = false;
					colonne.blnVisible = false;
					colonne.blnVisualisable = true;
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
					colonne = new Colonne();
					colonne.strNom = $"{_oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVRE_CADColumn.ColumnName}_2";
					colonne.strMapping = _oPlanning.dsRessource.RESSOURCE.SUP_LIB_UNITECADColumn.ColumnName;
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3727", "Lib. UO Qté cadence");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = true;
					colonne.blnVisible = false;
					colonne.blnVisualisable = true;
					colonne.datColonneRelation = _dsSource.Tables["UNITE_OEUVRE"].Columns[_oPlanning.dsRessource.UNITE_OEUVRE.LIB_UNITE_OEUVREColumn.ColumnName];
					colonne.strNomRelation = "UNITE_OEUVRE_CAD_RESSOURCE";
					colonne.intOrdre = _tabListeColonnes.Count();
					_tabListeColonnes.Add(ref colonne);
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
					colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.POURC_GACHE_VARIABLEColumn.ColumnName);
					colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3728", "% gâche var.");
					colonne.intWidth = 150;
					colonne.blnAutoSize = false;
					colonne.blnColonneRelation = false;
					colonne.blnVisible = false;
					colonne.blnVisualisable = true;
					colonne.ZeroValue = eTextBoxZero.ZeroYes;
					_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
					intOrdre++;
				}
				// Registry keys for parameter labels run from enum value 6 and for parameter types
				// from 16. For parameter 3, for example, the label key is 8 and the type key is
				// 18. `f_Dataset_Ressource_Modifier` uses the same offsets.
				int intDebutLibelle = 6;
				int intDebutType = 16;
				for (int intParam = 1; intParam <= 10; intParam++)
				{
					// Name of the raw parameter column, built from `DONNEE_PARAM_1`'s name with
					// `intParam` as its last number.
					string nomColonne_Source = _oPlanning.dsRessource.RESSOURCE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(intParam.ToString());
					// The raw column stays hidden; the display goes through the `SUP_` copy filled
					// by `f_Actualise_Data`.
					colonne = _tabListeColonnes.Find(nomColonne_Source);
					colonne.blnVisualisable = false;
					colonne.blnVisible = false;
					colonne = _tabListeColonnes.Find("SUP_" + nomColonne_Source);
					// The `SUP_` column can be absent, so this lookup may return null and is
					// skipped in that case.
					if (colonne != null)
					{
						colonne.strTitre = Conversions.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)(eCleSysRegistre_Ressource)(intDebutLibelle + intParam - 1)));
						// A blank registry label means the parameter is unused, so its column is
						// not shown.
						if (colonne.strTitre.Trim().Length > 0)
						{
							colonne.blnVisible = true;
							colonne.blnAutoSize = false;
							colonne.blnModifiable = true;
							colonne.blnVisualisable = true;
							colonne.intWidth = 100;
							// The registry value is unboxed as `long` before narrowing to the
							// enum. An unboxing cast must match the boxed type exactly, so any
							// other boxed type would throw `InvalidCastException`.
							colonne.typType = f_SetTypeZone((eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)(eCleSysRegistre_Ressource)(intDebutType + intParam - 1)));
							colonne.ZeroValue = eTextBoxZero.ZeroNoEmpty;
							colonne.StringFormat = f_SetFormatZone((eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)(eCleSysRegistre_Ressource)(intDebutType + intParam - 1)));
							_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
							intOrdre++;
						}
						else
						{
							colonne.blnVisualisable = false;
						}
					}
				}
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.SUP_LIB_FORMULE_CONTRAINTEColumn.ColumnName);
				colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4023", "Contrainte technique");
				colonne.intWidth = 150;
				colonne.blnAutoSize = false;
				colonne.blnColonneRelation = false;
				colonne.blnVisible = false;
				colonne.blnVisualisable = true;
				colonne.ZeroValue = eTextBoxZero.ZeroYes;
				_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
				intOrdre++;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.MEMO_RESSOURCEColumn.ColumnName);
				colonne.blnVisualisable = false;
				colonne = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.SUP_NB_BESOINS_AFFECTESColumn.ColumnName);
				colonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4247", "Besoins affectés");
				colonne.intWidth = 100;
				colonne.blnAutoSize = false;
				colonne.blnColonneRelation = false;
				// The column of assigned needs appears only when the planning allows needs and
				// resources together.
				if (_oPlanning.AutoriseBesoinsEtRessources())
				{
					colonne.blnVisible = true;
					colonne.blnVisualisable = true;
				}
				else
				{
					colonne.blnVisible = false;
					colonne.blnVisualisable = false;
				}
				colonne.ZeroValue = eTextBoxZero.ZeroNoEmpty;
				_tabListeColonnes.Set_Ordre_Colonne(colonne, intOrdre);
				intOrdre++;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Rebuilds the filter from the two codes; when both are set, the work-unit code overwrites
		/// the group code. With `p_blnRefresh`, admins first save the current widths to the
		/// registry so the rebuild doesn't lose them. Then the dataset is copied again, the
		/// parameter columns are added again, and the column list, saved widths, grid and list are
		/// regenerated in that order before the base load.
		/// </summary>
		public override bool Formulaire_Charger_Grille(bool p_blnRefresh = true)
		{
			_strFiltre = string.Empty;
			if (_strCodeGroupeRessource.Trim().Length > 0)
			{
				_strFiltre = _strCodeGroupeRessource;
			}
			if (_strCodeUniteOeuvre.Trim().Length > 0)
			{
				_strFiltre = _strCodeUniteOeuvre;
			}
			if (p_blnRefresh)
			{
				// The non-short-circuit `|` evaluates both the access-level and the role test.
				if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) | _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Administration))
				{
					f_Sauvegarde_Colonne_Registre();
				}
				_dsSource = _oPlanning.dsRessource.Copy();
				f_Dataset_Ressource_Modifier();
				Formulaire_Generer_ListeChamp();
				f_Lecture_Colonne_Registre();
				Formulaire_Initialiser_Grille();
				Formulaire_Raffraichir_Liste();
			}
			return base.Formulaire_Charger_Grille(p_blnRefresh);
		}

		/// <summary>
		/// Fills the computed columns of every live row. Parameters 1–10 count only when the
		/// read-only configuration object gives them a non-blank label. The type array is sized 11
		/// so that parameter numbers index it directly and slot 0 stays unused. For each row a
		/// management object is loaded by code; a row whose load fails keeps its current values.
		/// </summary>
		private void f_Actualise_Data()
		{
			List<int> lstParametres = new List<int>();
			eNumTypeZone[] tabTypesParametres = new eNumTypeZone[11];
			claAppGestionConfigRessource oConfigRessource = new claAppGestionConfigRessource(_oBag, _oPlanning);
			oConfigRessource.Lecture_Seule = true;
			for (int i = 1; i <= 10; i++)
			{
				if (oConfigRessource.Label_Parametre(i).ToString().Trim().Length > 0)
				{
					lstParametres.Add(i);
					tabTypesParametres[i] = oConfigRessource.Type_Parametre(i);
				}
			}
			// The `Added`, `ModifiedCurrent` and `Unchanged` states together leave out deleted
			// rows. Writing into an unchanged row below moves its state to `Modified`.
			DataRow[] tabLignes = _dsSource.Tables[_strMapping].Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Unchanged);
			foreach (DataRow dataRow in tabLignes)
			{
				claAppGestionRessource oGestionRessource = null;
				if (claAppGestionRessource.Factory(_oPlanning, (string)dataRow[_oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName], ref oGestionRessource))
				{
					// Handlers stay attached only while this row's object is evaluated, so its
					// messages can reach the user; they are removed at the end of the row.
					claAppGestionRoot p_claGestion = oGestionRessource;
					f_AddHandlers(ref p_claGestion);
					oGestionRessource = (claAppGestionRessource)p_claGestion;
					foreach (int intParam in lstParametres)
					{
						_oPlanning.dsRessource.RESSOURCE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(intParam.ToString());
						claTypeParamComplexe oTypeParam = new claTypeParamComplexe((long)tabTypesParametres[intParam]);
						// A configurable-function parameter runs the compiled function with the
						// object and the parameter's default data, and stores the returned value.
						// When the function number is 0, the cell is left as it is.
						if (oTypeParam.TypeZone == eNumTypeZone.FonctionParametrable)
						{
							if (oTypeParam.NumFonction > 0)
							{
								object[] tabArguments = new object[2]
								{
									oGestionRessource,
									claDataZoneParametrable.GetDataDefaut(tabTypesParametres[intParam], oGestionRessource.get_Donnee_Param(intParam))
								};
								dataRow["SUP_DONNEE_PARAM_" + Conversions.ToString(intParam)] = _oPlanning.Compilateur.ExecuteMethode(oTypeParam.NumFonction, tabArguments);
							}
						}
						else if (oTypeParam.TypeZone == eNumTypeZone.MapResPreOptZone)
						{
							// For this zone type the compiled method is called with five arguments
							// and writes its results into the array. Slots 3 and 4 are read back
							// afterwards and joined with a space.
							object[] tabArguments = new object[5]
							{
								oGestionRessource,
								false,
								string.Empty,
								string.Empty,
								string.Empty
							};
							_oPlanning.Compilateur.ExecuteMethode(oTypeParam.NumFonction, tabArguments);
							dataRow["SUP_DONNEE_PARAM_" + Conversions.ToString(intParam)] = Conversions.ToString(tabArguments[3]) + " " + Conversions.ToString(tabArguments[4]);
						}
						else
						{
							// Any other type stores the parameter's default data as given by
							// `claDataZoneParametrable`.
							dataRow["SUP_DONNEE_PARAM_" + Conversions.ToString(intParam)] = claDataZoneParametrable.GetDataDefaut(tabTypesParametres[intParam], oGestionRessource.get_Donnee_Param(intParam));
						}
					}
					// The label columns are copied from the object so the grid can show them
					// without joins.
					dataRow["SUP_LIB_ACTIVITE"] = oGestionRessource.Libelle_Activite_Defaut;
					dataRow["SUP_LIB_UNITE"] = oGestionRessource.Libelle_Unite_Oeuvre_Production;
					dataRow["SUP_LIB_GROUPE"] = oGestionRessource.Libelle_Section;
					dataRow["SUP_LIB_UNITECAD"] = oGestionRessource.Libelle_Unite_Oeuvre_Cadence;
					dataRow["SUP_LIB_UNITEOPE"] = oGestionRessource.Libelle_Unite_Oeuvre_Operatoire;
					p_claGestion = oGestionRessource;
					f_RemoveHandlers(ref p_claGestion);
					oGestionRessource = (claAppGestionRessource)p_claGestion;
				}
			}
		}

		/// <summary>
		/// The title's `%1` takes the resource name from the registry in service mode.
		/// </summary>
		protected override void Formulaire_Localiser()
		{
			base.Formulaire_Localiser();
			if (!_oPlanning.Mode_Service)
			{
				this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2235", "Liste des machines");
			}
			else
			{
				this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2270", "Liste des ressources '%1'", Conversions.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)eCleSysRegistre_Ressource.Ressource_Nom_machine)));
			}
		}

		/// <summary>
		/// No extra actions are added; returning true keeps base generation going.
		/// </summary>
		protected override bool Formulaire_Generer_Action()
		{
			return true;
		}

		/// <summary>
		/// The operations link exists only outside service mode. `Grille_Selection_Change` finds it
		/// again by comparing toolbar texts with the same localized string. The calendar link is
		/// always added.
		/// </summary>
		protected override bool Formulaire_Generer_Reference()
		{
			if (!_oPlanning.Mode_Service)
			{
				base.Formulaire_Ajoute_Reference(_oBag.Local.GetText(Asy.Id_Res, "_#2286", "Opérations associées"), My.Resources.Images.operation_2_16, delegate
				{
					Action_ref_Operation();
				});
			}
			base.Formulaire_Ajoute_Reference(_oBag.Local.GetText(Asy.Id_Res, "_#0810", "Calendrier"), My.Resources.Images.calendrier_16, delegate
			{
				Action_ref_Calendrier();
			});
			return true;
		}

		/// <summary>
		/// Mode precedence: consultation mode wins, then duplication, then modification. The
		/// `IsDisposed` check keeps `ShowDialog` from being called on a form disposed during its
		/// own configuration, which would throw `ObjectDisposedException`. On OK, a change or a
		/// duplication flags the planning and calendar refresh and records the edited resource's
		/// calendar code. The computed columns are then refilled and the grid reloaded.
		/// </summary>
		protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
		{
			claPalette p_oPalette = new claPaletteDP();
			frmDetailRessource frmDetail = new frmDetailRessource(_oBag, _oPlanning, this, p_oPalette);
			if (_blnModeConsultation)
			{
				frmDetail.Formulaire_Configurer(eModeSaisie.Consultation, p_Code);
			}
			else if (p_Dupliquer)
			{
				frmDetail.Formulaire_Configurer(eModeSaisie.Duplication, p_Code);
			}
			else
			{
				frmDetail.Formulaire_Configurer(eModeSaisie.Modification, p_Code);
			}
			if (!frmDetail.IsDisposed && frmDetail.ShowDialog(this) == DialogResult.OK)
			{
				if (frmDetail.Donnees_Modifiees || p_Dupliquer)
				{
					_blnActualisePlanning = true;
					_blnActualiseCalendrier = true;
					_lstCalendriersAjoutes.Add(frmDetail.ClasseGestion.Code_Calendrier);
				}
				f_Actualise_Data();
				_SaisieEnregistree = true;
				Formulaire_Charger_Grille();
			}
			frmDetail.Dispose();
			frmDetail = null;
		}

		/// <summary>
		/// Writes the order values edited in the copy back to the planning's dataset, matching rows
		/// by resource code. Deleted and detached rows are skipped. A value is assigned only when
		/// it differs, so rows whose order didn't change are not marked as modified.
		/// </summary>
		public override void Change_Ordre()
		{
			foreach (dsRessource0.RESSOURCERow rowSource in (InternalDataCollectionBase)_dsSource.Tables["RESSOURCE"].Rows)
			{
				if (rowSource != null && rowSource.RowState != DataRowState.Deleted && rowSource.RowState != DataRowState.Detached)
				{
					dsRessource0.RESSOURCERow rowPlanning = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(rowSource.COD_RESSOURCE);
					if (rowPlanning.ORDRE != rowSource.ORDRE)
					{
						rowPlanning.ORDRE = rowSource.ORDRE;
					}
				}
			}
		}

		/// <summary>
		/// When the list is filtered on a group, the new resource gets that group. After OK the
		/// computed columns are refilled and the planning is flagged before the grid reloads.
		/// </summary>
		protected override void Action_Nouveau()
		{
			claPalette p_oPalette = new claPaletteDP();
			frmDetailRessource frmDetail = new frmDetailRessource(_oBag, _oPlanning, this, p_oPalette);
			if (_strCodeGroupeRessource.Trim().Length > 0)
			{
				frmDetail.Cod_Groupe_Ressource_Force = _strCodeGroupeRessource;
			}
			frmDetail.Formulaire_Configurer(eModeSaisie.Ajout, "");
			if (!frmDetail.IsDisposed && frmDetail.ShowDialog(this) == DialogResult.OK)
			{
				_SaisieEnregistree = true;
				f_Actualise_Data();
				_blnActualisePlanning = true;
				Formulaire_Charger_Grille();
			}
			frmDetail = null;
		}

		/// <summary>
		/// Handlers are removed from the current shared object before `Factory` replaces it through
		/// the `ref` argument, so the old instance no longer calls into this form. After deletion
		/// they are removed from the new object too. `Valider` runs with line -1 before
		/// `Supprimer`. Only a successful delete sets the save, planning and deletion flags and
		/// reloads the grid.
		/// </summary>
		protected override void Action_Supprimer(object p_Code)
		{
			claAppGestionRoot p_claGestion = _oGestionRessource;
			f_RemoveHandlers(ref p_claGestion);
			_oGestionRessource = (claAppGestionRessource)p_claGestion;
			if (claAppGestionRessource.Factory(_oPlanning, (string)p_Code, ref _oGestionRessource))
			{
				claAppGestionRoot p_claGestion2 = _oGestionRessource;
				f_AddHandlers(ref p_claGestion2);
				_oGestionRessource = (claAppGestionRessource)p_claGestion2;
				int n_Ligne = -1;
				_oGestionRessource.Valider(ref n_Ligne);
				if (_oGestionRessource.Supprimer())
				{
					_SaisieEnregistree = true;
					_blnActualisePlanning = true;
					_blnSuppression = true;
					Formulaire_Charger_Grille();
				}
				p_claGestion2 = _oGestionRessource;
				f_RemoveHandlers(ref p_claGestion2);
				_oGestionRessource = (claAppGestionRessource)p_claGestion2;
			}
		}

		/// <summary>
		/// A failure shows an error box and leaves the planning flag alone; the grid reloads in
		/// both cases.
		/// </summary>
		protected override void Action_Gestion_Couleur(eTypeActionCouleur eTypeActionCouleur)
		{
			if (!_oGestionRessource.Action_Gestion_Couleur(eTypeActionCouleur))
			{
				string text = _oBag.Local.GetText(Asy.Id_Res, "_#2253", "Une erreur est survenue lors de la modification des couleurs");
				string caption = _oBag.Local.GetText(Asy.Id_Res, "_#2254", "Problème interne");
				MessageBox.Show(this, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				_blnActualisePlanning = true;
			}
			Formulaire_Charger_Grille();
		}

		/// <summary>
		/// Passes the current row's code to the main form's task search, with a data zone on the
		/// resource code.
		/// </summary>
		protected override void Action_Rechercher_Taches()
		{
			claZoneDonnee p_ZoneDonnee = new claZoneDonnee("COD", "RESSOURCE", 1);
			string code = Grille_Get_Code_Courant();
			frmMain.DefInstance.Action_Rechercher_Taches(p_ZoneDonnee, code);
		}

		/// <summary>
		/// Enables the operations link when a row is selected and disables it otherwise. `oBouton`
		/// ends as the last toolbar item when no text matches, so the change is made only when
		/// `blnTrouve` is set. In service mode the link doesn't exist and nothing changes.
		/// </summary>
		protected override void Grille_Selection_Change()
		{
			base.Grille_Selection_Change();
			bool blnTrouve = false;
			ToolStripItem oBouton = null;
			if (Ligne_Courante() >= 0)
			{
				Conversions.ToString(((DataGrid)gri_Liste)[Ligne_Courante(), _IdxColonneCode]);
				foreach (ToolStripItem item in ts_bar_Liste.Items)
				{
					oBouton = item;
					if (CultureInfo.CurrentCulture.CompareInfo.Compare(item.Text ?? "", _oBag.Local.GetText(Asy.Id_Res, "_#2286", "Opérations associées"), CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
					{
						blnTrouve = true;
						break;
					}
				}
				if (blnTrouve && oBouton != null)
				{
					oBouton.Enabled = true;
				}
			}
			else
			{
				foreach (ToolStripItem item2 in ts_bar_Liste.Items)
				{
					oBouton = item2;
					if (CultureInfo.CurrentCulture.CompareInfo.Compare(item2.Text ?? "", _oBag.Local.GetText(Asy.Id_Res, "_#2286", "Opérations associées"), CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
					{
						blnTrouve = true;
						break;
					}
				}
				if (blnTrouve)
				{
					oBouton.Enabled = false;
				}
			}
		}

		/// <summary>
		/// For parameter index 0–9 (parameter n = index + 1), the label key is index + 6 and the
		/// type key index + 16. Index 0, for example, reads keys 6 and 16 for `SUP_DONNEE_PARAM_1`.
		/// An existing column is removed first so it is recreated with the current registry type;
		/// adding a duplicate name would throw `DuplicateNameException`. The new columns are then
		/// filled by `f_Actualise_Data`.
		/// </summary>
		private bool f_Dataset_Ressource_Modifier()
		{
			int intDebutLibelle = 6;
			int intDebutType = 16;
			for (int intParam = 0; intParam <= 9; intParam++)
			{
				if (Conversions.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)(eCleSysRegistre_Ressource)(intParam + intDebutLibelle))).ToString().Trim().Length > 0)
				{
					if (_dsSource.Tables[_strMapping].Columns.Contains("SUP_DONNEE_PARAM_" + Conversions.ToString(intParam + 1)))
					{
						_dsSource.Tables[_strMapping].Columns.Remove("SUP_DONNEE_PARAM_" + Conversions.ToString(intParam + 1));
					}
					_dsSource.Tables[_strMapping].Columns.Add(new DataColumn("SUP_DONNEE_PARAM_" + Conversions.ToString(intParam + 1), f_SetTypeZone((eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, (Enum)eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (Enum)(eCleSysRegistre_Ressource)(intDebutType + intParam)))));
				}
			}
			f_Actualise_Data();
			return true;
		}

		/// <summary>
		/// Opens the operation list filtered on the selected machine. This only happens when the
		/// row's code isn't blank and the resource loads and has a production work unit; otherwise
		/// a warning is shown, also when the load fails. After the dialog, the planning's unit
		/// table and activity-resource table are reloaded from copies of `dsUniteOeuvre` and
		/// `dsActiviteRessource`.
		/// </summary>
		public void Action_ref_Operation()
		{
			int num = Ligne_Courante();
			claAppGestionRessource oGestionRessource = null;
			if (num > -1)
			{
				string text = Conversions.ToString(((DataGrid)gri_Liste)[num, _IdxColonneCode]);
				if (text.Trim().Length > 0)
				{
					if (claAppGestionRessource.Factory(_oPlanning, text, ref oGestionRessource) && oGestionRessource.Enregistrement.COD_UNITE_OEUVRE.Trim().Length > 0)
					{
						claAppGestionRoot p_claGestion = oGestionRessource;
						f_AddHandlers(ref p_claGestion);
						oGestionRessource = (claAppGestionRessource)p_claGestion;
						frmListeOperations frmOperations = new frmListeOperations(_oBag, _oPlanning);
						frmOperations.Filtre_Machine = Conversions.ToString(((DataGrid)gri_Liste)[num, _IdxColonneCode]);
						frmOperations.Formulaire_Configurer(_ModeSaisie, "");
						frmOperations.ShowDialog(this);
						_oPlanning.dsRessource.UNITE_OEUVRE.Clear();
						_oPlanning.dsRessource.UNITE_OEUVRE.Merge(_oPlanning.dsUniteOeuvre.UNITE_OEUVRE.Copy());
						_oPlanning.dsActivite.ACTIVITE_RESSOURCE.Clear();
						_oPlanning.dsActivite.ACTIVITE_RESSOURCE.Merge(_oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.Copy());
						frmOperations.Dispose();
					}
					else
					{
						MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#2290", "Seules les machines dotées d'une unité d'œuvre peuvent être associées à une opération."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
			// Runs even when nothing was loaded; `f_RemoveHandlers` ignores null.
			claAppGestionRoot p_claGestion2 = oGestionRessource;
			f_RemoveHandlers(ref p_claGestion2);
			oGestionRessource = (claAppGestionRessource)p_claGestion2;
		}

		/// <summary>
		/// Opens the selected resource's calendar. Editing is allowed outside consultation mode for
		/// administrators or users with the `Tout_Planifier` role; everyone else gets read-only
		/// access. The non-short-circuit `&amp;` evaluates both sides.
		/// </summary>
		public void Action_ref_Calendrier()
		{
			frmCalendrierUnique frmCalendrier = null;
			claAppGestionRessource oGestionRessource = null;
			if (Ligne_Courante() >= 0)
			{
				frmCalendrier = new frmCalendrierUnique(_oBag, _oPlanning);
				string text = Conversions.ToString(((DataGrid)gri_Liste)[Ligne_Courante(), _IdxColonneCode]);
				if (claAppGestionRessource.Factory(_oPlanning, text, ref oGestionRessource))
				{
					claAppGestionRoot p_claGestion = oGestionRessource;
					f_AddHandlers(ref p_claGestion);
					oGestionRessource = (claAppGestionRessource)p_claGestion;
					if (!_blnModeConsultation & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Tout_Planifier)))
					{
						frmCalendrier.Formulaire_Configurer(eModeSaisie.Modification, oGestionRessource.Enregistrement.COD_CALENDRIER, default(DateTime));
					}
					else
					{
						frmCalendrier.Formulaire_Configurer(eModeSaisie.Consultation, oGestionRessource.Enregistrement.COD_CALENDRIER, default(DateTime));
					}
					frmCalendrier.ShowDialog(this);
					// The flag is ORed so an earlier pending refresh isn't cleared. When the
					// calendar changed, tasks on the modified dates are updated at once.
					_blnActualisePlanning |= frmCalendrier.Actualise_Planning;
					if (frmCalendrier.Actualise_Planning)
					{
						_oPlanning.Actualise_Tache_Changement_Calendrier(frmCalendrier.GetListeDateModifiees);
					}
					p_claGestion = oGestionRessource;
					f_RemoveHandlers(ref p_claGestion);
					oGestionRessource = (claAppGestionRessource)p_claGestion;
				}
				// Only reached when a row was selected, because the dialog is created only in that
				// branch.
				frmCalendrier.dispose();
			}
			frmCalendrier = null;
		}

		/// <summary>
		/// Shows the management object's full message box with this form as owner, and returns the
		/// chosen button through `p_Args.Retour`.
		/// </summary>
		private void _oGestionRessource_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args)
		{
			p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon, p_BouttonDefaut, p_Options);
		}

		/// <summary>
		/// Short variant without default-button or options, answered through `p_Args.Retour` in the
		/// same way.
		/// </summary>
		private void _oGestionRessource_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
		{
			p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
		}

		/// <summary>
		/// Null is ignored. Each call adds another subscription, so every add must be matched by
		/// one `f_RemoveHandlers` on the same object, or messages would be shown more than once.
		/// </summary>
		private void f_AddHandlers(ref claAppGestionRoot p_claGestion)
		{
			if (p_claGestion != null)
			{
				p_claGestion.Message_Court += _oGestionRessource_Message_Court;
				p_claGestion.Message += _oGestionRessource_Message;
			}
		}

		/// <summary>
		/// With default event accessors, removing a handler that isn't attached has no effect, so
		/// the repeated removals on closing are harmless.
		/// </summary>
		private void f_RemoveHandlers(ref claAppGestionRoot p_claGestion)
		{
			if (p_claGestion != null)
			{
				p_claGestion.Message_Court -= _oGestionRessource_Message_Court;
				p_claGestion.Message -= _oGestionRessource_Message;
			}
		}

		/// <summary>
		/// Detaches the shared object's handlers when the form closes; a null object only produces
		/// a message box.
		/// </summary>
		private void frmListeRessources_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_oGestionRessource != null)
			{
				claAppGestionRoot p_claGestion = _oGestionRessource;
				f_RemoveHandlers(ref p_claGestion);
				_oGestionRessource = (claAppGestionRessource)p_claGestion;
			}
			else
			{
				MessageBox.Show("Déjà à Nothing");
			}
		}

		/// <summary>
		/// Also subscribed to `FormClosing` and repeats the detach. The removals above make it a
		/// no-op for handlers already gone.
		/// </summary>
		private void frmListeRessources_Closing(object sender, CancelEventArgs e)
		{
			claAppGestionRoot p_claGestion = _oGestionRessource;
			f_RemoveHandlers(ref p_claGestion);
			_oGestionRessource = (claAppGestionRessource)p_claGestion;
		}
	}
}
