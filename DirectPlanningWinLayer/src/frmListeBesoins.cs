/*
 * Shows the secondary-resource needs (BESOIN rows of dsRessourceSecondaire) in the inherited list
 * grid, optionally narrowed to the needs linked to one secondary resource. The constructor sets
 * the base list settings and creates a claAppGestionBesoin whose Message events are shown as
 * dialogs owned by this form. Formulaire_Configurer must then be called to set the resource
 * filter, build the columns and load the grid. The resource picker, edits and deletions recompute
 * the filter string and write it into _dv_Liste.RowFilter. Actualise_Planning reports whether a
 * colour change has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My;

namespace DirectPlanning.WinLayer
{
	public partial class frmListeBesoins : frmAdvListeRoot
	{
		private SortedList<int, int> _tabIdxColonneCodes = new SortedList<int, int>();

		/// <summary>
		/// Need number given to Formulaire_Configurer; passed to the colour action and to the
		/// detail form in add mode, 0 until configured.
		/// </summary>
		private int _intNumBesoin;

		private claAppGestionBesoin _oclaGestionBesoin;

		/// <summary>
		/// Set to true only after a successful colour change, and never reset in this class.
		/// </summary>
		private bool _blnActualisePlanning;
		private eTypeRS _eTypeRS;
		/// <summary>
		/// Resource used to filter the list; -1 means no filter, and only positive values are
		/// reapplied after an edit.
		/// </summary>
		private int _intCodeRessource;

		public frmListeBesoins(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
		{
			InitializeComponent();

			_oBag = p_oBag;

			_intNumBesoin = 0;
			_intCodeRessource = -1;

			// Rows come from table BESOIN, keyed by ID_BESOIN and sorted and ordered by
			// ORDRE_BESOIN; the colour and code column indexes stay -1 until
			// Formulaire_Generer_ListeChamp sets them to 0 and 4.
			_strMapping = p_oPlanning.dsRessourceSecondaire.BESOIN.TableName;
			_ColumnIdx_Couleur = -1;
			_IdxColonneCode = -1;
			_NomColonneCode = p_oPlanning.dsRessourceSecondaire.BESOIN.ID_BESOINColumn.ColumnName;
			_dsSource = p_oPlanning.dsRessourceSecondaire;
			_blnAfficheBoutonOrdre = true;
			_blnGestionInactif = false;
			_strMappingInactif = "";
			_strFiltre = string.Empty;
			_strTri = p_oPlanning.dsRessourceSecondaire.BESOIN.ORDRE_BESOINColumn.ColumnName;
			_strColonneOrdre = p_oPlanning.dsRessourceSecondaire.BESOIN.ORDRE_BESOINColumn.ColumnName;

			ts_btn_Recherche_Taches.Visible = false;
			ts_pop_Recherche_Taches.Visible = false;
			ts_pop_sep_taches.Visible = false;
			ts_btn_Liste_Dupliquer.Visible = false;
			ts_pop_Liste_Dupliquer.Visible = false;

			// Created with the handlers attached before Formulaire_Initialiser, so messages raised
			// by the management object can show dialogs owned by this form.
			_oclaGestionBesoin = new claAppGestionBesoin(_oBag, _oPlanning);
			f_AddHandlers_GestionBesoin();

			_blnActualisePlanning = false;
			_eTypeRS = eTypeRS.tRSTous;

			Formulaire_Initialiser();
		}

		public bool Actualise_Planning
		{
			get
			{
				return _blnActualisePlanning;
			}
		}

		/// <summary>
		/// Stores the need and resource, computes the filter, then runs base configuration, column
		/// generation and grid initialisation, returning false at the first failed step with
		/// _blnFormulaireCharger left false. The filter is written to the view only once the grid
		/// is initialised.
		/// </summary>
		public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_NumBesoin, int p_intCodeRessource = -1)
		{
			_intNumBesoin = p_NumBesoin;
			_intCodeRessource = p_intCodeRessource;

			_strTri = _oPlanning.dsRessourceSecondaire.BESOIN.ORDRE_BESOINColumn.ColumnName;

			// For example, resource 7 filters the list to its needs and shows code 7 with the
			// resource label in the picker.
			if (p_intCodeRessource != -1)
			{
				_strFiltrePermanent = f_GetFiltreRessourceBesoin(p_intCodeRessource);
				txt_Cod_Ressource.SetCode(p_intCodeRessource.ToString());
				txt_Cod_Ressource.SetLibelle(f_getLibelle(p_intCodeRessource));
			}

			_strNomColonneFiltre = _oPlanning.dsRessourceSecondaire.BESOIN.ID_BESOINColumn.ColumnName;
			_blnFormulaireCharger = false;

			if (!base.Formulaire_Configurer(p_Mode))
			{
				return false;
			}

			if (!Formulaire_Generer_ListeChamp())
			{
				return false;
			}

			if (!Formulaire_Initialiser_Grille())
			{
				return false;
			}

			if (!string.IsNullOrWhiteSpace(_strFiltrePermanent))
			{
				_dv_Liste.RowFilter = _strFiltrePermanent;
			}

			_blnFormulaireCharger = true;

			// Binds the picker to table RESSOURCE_SECONDAIRE, where ID_RS is the code, LIB_RS the
			// label and COULEUR_RS the colour.
			txt_Cod_Ressource.Source = _oPlanning.dsRessourceSecondaire;
			txt_Cod_Ressource.Table = "RESSOURCE_SECONDAIRE";
			txt_Cod_Ressource.Nom_Colonne_Couleur = "COULEUR_RS";
			txt_Cod_Ressource.Colonne_Code = "ID_RS";
			txt_Cod_Ressource.Colonne_Libelle = "LIB_RS";
			txt_Cod_Ressource.SupprimmeFiltre(-1);
			txt_Cod_Ressource.SupprimmeOption(-1);

			this.Width = 700;

			grf_Liste.DataGrid = gri_Liste;


			return true;
		}

		/// <summary>
		/// Builds a DataView filter from the Besoin_Ressource_Secondaire links. For resource 5
		/// linked to needs 3 and 8 it returns "ID_BESOIN IN ( 3,8)". A resource with no links gives
		/// "1=2", which no row matches, so the grid is empty. Zero or a negative value gives an
		/// empty string, meaning no filter.
		/// </summary>
		private string f_GetFiltreRessourceBesoin(int p_intRessource)
		{
			string strFiltre = string.Empty;
			List<int> sstrNum = new List<int>();

			if (p_intRessource > 0)
			{
				dsRessourceSecondaire.Besoin_Ressource_SecondaireRow[] rows = (dsRessourceSecondaire.Besoin_Ressource_SecondaireRow[])_oPlanning.dsRessourceSecondaire.Besoin_Ressource_Secondaire.Select(_oPlanning.dsRessourceSecondaire.Besoin_Ressource_Secondaire.ID_RSColumn.ColumnName + " = " + p_intRessource.ToString());
				foreach (dsRessourceSecondaire.Besoin_Ressource_SecondaireRow row in rows)
				{
					sstrNum.Add(row.ID_BESOIN);
				}

				if (sstrNum.Count > 0)
				{
					strFiltre = _oPlanning.dsRessourceSecondaire.BESOIN.ID_BESOINColumn.ColumnName + " IN ( " + string.Join(",", sstrNum) + ")";
				}
				else
				{
					strFiltre = "1=2";
				}
			}

			txt_Cod_Ressource.GetLibelle();
			return strFiltre;
		}

		/// <summary>
		/// Sets up the columns on top of the base list. Colour, order and label get positions 0, 1
		/// and 2; both count columns are given position 3, and the machine count is hidden. The
		/// identifier gets position 4 and is hidden but can be shown. Returns false if the base
		/// generation fails.
		/// </summary>
		protected override bool Formulaire_Generer_ListeChamp()
		{


			if (base.Formulaire_Generer_ListeChamp())
			{

				//Couleur
				Colonne tabListeColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.BESOIN.COULEURColumn.ColumnName);
				tabListeColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0677", "Couleur"); //Couleur

				tabListeColonne.blnVisible = true;
				tabListeColonne.blnModifiable = false;
				tabListeColonne.typType = typeof(int);
				tabListeColonne.blnValeurVisible = false;
				tabListeColonne.intWidth = 50;
				// Matches the order position 0 given to the colour column just below.
				_ColumnIdx_Couleur = 0;
				_tabListeColonnes.Set_Ordre_Colonne(tabListeColonne, 0);


				//Ordre besoin
				tabListeColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.BESOIN.ORDRE_BESOINColumn.ColumnName);
				tabListeColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2845", "#");
				tabListeColonne.intWidth = 30;
				tabListeColonne.blnModifiable = false;
				tabListeColonne.blnAutoSize = false;
				_tabListeColonnes.Set_Ordre_Colonne(tabListeColonne, 1);
				tabListeColonne.blnVisible = true;

				//Libelle
				tabListeColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.BESOIN.LIB_BESOINColumn.ColumnName);
				tabListeColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4188", "Libellé du besoin");
				tabListeColonne.intWidth = 400;
				tabListeColonne.blnModifiable = false;
				tabListeColonne.blnAutoSize = true;
				_tabListeColonnes.Set_Ordre_Colonne(tabListeColonne, 2);
				tabListeColonne.blnVisible = true;

				//Nb machines associées
				tabListeColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.BESOIN.SUP_NB_MACHINE_ASSOCIEESColumn.ColumnName);
				tabListeColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4270", "Nb machines associées");
				tabListeColonne.intWidth = 100;
				tabListeColonne.blnAutoSize = false;
				tabListeColonne.blnVisible = false;
				_tabListeColonnes.Set_Ordre_Colonne(tabListeColonne, 3);
				tabListeColonne.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;

				//Nb ressources secondaires associées
				tabListeColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.BESOIN.SUP_NB_RS_AFFECTESColumn.ColumnName);
				tabListeColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4248", "Nb ressources associées");
				tabListeColonne.intWidth = 150;
				tabListeColonne.blnAutoSize = false;
				tabListeColonne.blnVisible = true;
				_tabListeColonnes.Set_Ordre_Colonne(tabListeColonne, 3);
				tabListeColonne.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYes;

				//Identifiant besoin
				tabListeColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.BESOIN.ID_BESOINColumn.ColumnName);
				_tabListeColonnes.Set_Ordre_Colonne(tabListeColonne, 4);
				tabListeColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1661", "Identifiant");
				tabListeColonne.intWidth = 60;
				tabListeColonne.blnVisible = false;
				tabListeColonne.blnVisualisable = true;
				// Matches the position 4 given to the identifier column above.
				_IdxColonneCode = 4;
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

			Text = _oBag.Local.GetText(Asy.Id_Res, "_#4249", "Liste des besoins");
			txt_Cod_Ressource.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2277", "Utilisant cette ressource");
		}

		/// <summary>
		/// Delegates the colour change for _intNumBesoin to the management object. On failure it
		/// shows an error, and on success it flags the planning for refresh. The grid is reloaded
		/// in both cases.
		/// </summary>
		protected override void Action_Gestion_Couleur(eTypeActionCouleur eTypeActionCouleur)
		{
			if (!_oclaGestionBesoin.Action_Gestion_Couleur(_intNumBesoin, eTypeActionCouleur))
			{
				string strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#2253", "Une erreur est survenue lors de la modification des couleurs");
				string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2254", "Problème interne");
				MessageBox.Show(this, strMessage, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				_blnActualisePlanning = true;
			}
			Formulaire_Charger_Grille(true);
		}

		/// <summary>
		/// Opens the detail form modally, read-only when the list is in consultation mode and
		/// editable otherwise. After the dialog it recomputes an active resource filter from the
		/// current Besoin_Ressource_Secondaire links.
		/// </summary>
		protected override void Action_Modifier(bool p_Dupliquer, Object p_Code)
		{
			frmDetailBesoins oFrmDetailBesoin = new frmDetailBesoins(_oBag, _oPlanning, this, new claPaletteDP());

			if (_blnModeConsultation)
			{
				oFrmDetailBesoin.Formulaire_Configurer(eModeSaisie.Consultation, p_Code);
			}
			else
			{
				oFrmDetailBesoin.Formulaire_Configurer(eModeSaisie.Modification, p_Code);
			}

			oFrmDetailBesoin.ShowDialog(this);
			oFrmDetailBesoin.Close();
			gri_Liste.Refresh();
			oFrmDetailBesoin.Dispose();
			oFrmDetailBesoin = null;

			if (_intCodeRessource > 0)
			{
				_strFiltrePermanent = f_GetFiltreRessourceBesoin(_intCodeRessource);
				// With a positive resource the helper never returns an empty string, so the filter
				// is always applied here.
				if (!string.IsNullOrWhiteSpace(_strFiltrePermanent))
				{
					_dv_Liste.RowFilter = _strFiltrePermanent;
				}
			}
		}

		/// <summary>
		/// Opens the detail form in add mode for _intNumBesoin, then reloads the whole grid.
		/// </summary>
		protected override void Action_Nouveau()
		{
			frmDetailBesoins oFrmDetailBesoin = new frmDetailBesoins(_oBag, _oPlanning, this, new claPaletteDP());
			oFrmDetailBesoin.Formulaire_Configurer(eModeSaisie.Ajout, _intNumBesoin);

			oFrmDetailBesoin.ShowDialog(this);
			oFrmDetailBesoin.Close();
			oFrmDetailBesoin.Dispose();

			Formulaire_Charger_Grille(true);
		}

		/// <summary>
		/// Unloads the current need and detaches its handlers before Factory replaces
		/// _oclaGestionBesoin by reference, so the handlers are reattached only to the new
		/// instance. If Factory fails, no handlers are reattached. After confirmation, Supprimer
		/// marks the deletion, and the list is refreshed and _SaisieEnregistree set only when both
		/// Valider and Enregistrer succeed. The object is unloaded again in every case.
		/// </summary>
		protected override void Action_Supprimer(Object p_Code)
		{
			DialogResult rslt;

			string strMessage;
			string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0220", "Confirmation de suppression");

			_oclaGestionBesoin.Decharger();
			_oclaGestionBesoin.Active_Evenement_Message = true;

			f_RemoveHandlers_GestionBesoin();

			// The cast throws InvalidCastException unless p_Code holds a boxed int.
			if (claAppGestionBesoin.Factory(_oPlanning, (int)p_Code, ref _oclaGestionBesoin, true))
			{
				f_AddHandlers_GestionBesoin();

				strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#4269", "Etes-vous sûr de vouloir supprimer %1 ?", _oclaGestionBesoin.Libelle);
				rslt = MessageBox.Show(this, strMessage, strTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (rslt == DialogResult.Yes)
				{
					_oclaGestionBesoin.Supprimer();

					int intErreur = -1;
					if (_oclaGestionBesoin.Valider(ref intErreur) && _oclaGestionBesoin.Enregistrer())
					{
						Formulaire_Raffraichir_Liste();
						_SaisieEnregistree = true;
					}
				}
			}

			_oclaGestionBesoin.Decharger();
		}

		/// <summary>
		/// Refreshes the list, with a ref event-style signature.
		/// </summary>
		private void Actualise_Liste(ref System.Object sender, ref System.EventArgs e)
		{
			Formulaire_Raffraichir_Liste();
		}

		/// <summary>
		/// Creates the picker form when the picker asks for one, points it at the
		/// secondary-resource dataset and removes its filters and options.
		/// </summary>
		private void txt_Cod_Besoin_NouveauCodeLibellePicker(System.Object sender, System.EventArgs e)
		{
			((VsCodeLibellePicker)sender).Picker = new frmPickerCodeLib(_oBag);
			((VsCodeLibellePicker)sender).BorderStyle = BorderStyle.FixedSingle;
			((VsCodeLibellePicker)sender).Picker.ds_ListeCodes = _oPlanning.dsRessourceSecondaire;
			((VsCodeLibellePicker)sender).SupprimmeFiltre(-1);
			((VsCodeLibellePicker)sender).SupprimmeOption(-1);
			((VsCodeLibellePicker)sender).Picker.Options_Visible = false;
		}

		/// <summary>
		/// A non-empty code such as "12" is parsed with int.Parse, which throws FormatException on
		/// non-numeric text, and the list is filtered to that resource's needs. An empty code
		/// resets the resource to -1 and sets an empty RowFilter, which shows every row.
		/// </summary>
		private void txt_Cod_Ressource_Changement_Code(System.Object sender, System.EventArgs e)
		{
			string strCod = txt_Cod_Ressource.GetCode();

			if (!string.IsNullOrWhiteSpace(strCod))
			{
				_intCodeRessource = int.Parse(strCod);
				_strFiltrePermanent = f_GetFiltreRessourceBesoin(_intCodeRessource);
			}
			else
			{
				_strFiltrePermanent = string.Empty;
				_intCodeRessource = -1;
			}

			txt_Cod_Ressource.SetCode(strCod);

			
			_dv_Liste.RowFilter = _strFiltrePermanent;
		}

		/// <summary>
		/// Looks the resource up in Collection_Ressources_Secondaires by number and returns its
		/// label, or an empty string when none is found.
		/// </summary>
		private string f_getLibelle(int p_intRS)
		{
			string strLibelle = string.Empty;

			claAppGestionRessourceSecondaire oGestionRessourceSecondaire = (claAppGestionRessourceSecondaire)_oPlanning.Collection_Ressources_Secondaires[p_intRS];
			if (oGestionRessourceSecondaire != null)
			{
				strLibelle = oGestionRessourceSecondaire.Libelle;
			}

			return strLibelle;
		}

		/// <summary>
		/// Stores the user's answer in p_Args.Retour so the management object can read the choice
		/// made in the dialog.
		/// </summary>
		private void _oGestionBesoin_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args)
		{
			p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon, p_BouttonDefaut, p_Options);
		}

		/// <summary>
		/// Same as the handler above, with only buttons and icon.
		/// </summary>
		private void _oGestionBesoin_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
		{
			p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
		}

		/// <summary>
		/// The add and remove calls are paired: add in the constructor and after Factory, remove
		/// before Factory and on closing, which keeps one subscription per instance. Both skip a
		/// null object.
		/// </summary>
		private void f_AddHandlers_GestionBesoin()
		{
			if (_oclaGestionBesoin != null)
			{
				_oclaGestionBesoin.Message += _oGestionBesoin_Message;
				_oclaGestionBesoin.Message_Court += _oGestionBesoin_Message_Court;
			}
		}

		private void f_RemoveHandlers_GestionBesoin()
		{
			if (_oclaGestionBesoin != null)
			{
				_oclaGestionBesoin.Message -= _oGestionBesoin_Message;
				_oclaGestionBesoin.Message_Court -= _oGestionBesoin_Message_Court;
			}
		}

		/// <summary>
		/// Detaches the message handlers so that the management object no longer points to the
		/// closing form.
		/// </summary>
		private void frmListeBesoins_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			f_RemoveHandlers_GestionBesoin();
		}

		/// <summary>
		/// Allows deletion only when the selected need exists in Collection_Besoins and is not
		/// assigned to a machine. With no current row the delete buttons keep their previous state.
		/// </summary>
		protected override void Grille_Selection_Change()
		{
			base.Grille_Selection_Change();

			if (gri_Liste.CurrentRowIndex >= 0)
			{
				int intCode = int.Parse(Grille_Get_Code_Courant());

				claAppGestionBesoin oBesoin = (claAppGestionBesoin)_oPlanning.Collection_Besoins[intCode];
				bool blnEstAffecter = oBesoin != null && !oBesoin.EstAffecterMachine();

				ts_btn_Liste_Supprimer.Enabled = blnEstAffecter;
				ts_pop_Liste_Supprimer.Enabled = blnEstAffecter;
			}

		}
	}
}
