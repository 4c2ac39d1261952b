/*
 * Lets the user tick one or several values in the first table of ds_ListeCodes and writes them
 * back into a VSTextBox as filter text of the form "a;b<>c;d": included values come before "<>"
 * and excluded values after it. The caller sets the properties, TextBox and ds_ListeCodes, then
 * calls Formulaire_Configurer. That method parses the box's current text into a Boolean "select"
 * column, adds optional code/label filter zones and their grid columns, binds a DataView, and
 * applies the combined filters. Grid clicks toggle "select". OK, Enter, a double-click or
 * Actualiser serialize the ticks, and on multi-select save entries holding filter operators from
 * the original text are carried over. Escape and Fermer set DialogResult.Abort.
 */
using System;
using CalreVo.Controls;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Data;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	/// <summary>
	/// Formulaire de sélection de valeurs dans une liste filtrable, pour renseigner une zone de saisie.
	/// </summary>
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public class frmPickerFiltreListeParam : System.Windows.Forms.Form
	{
        #region Déclarations

        /// <summary>
        /// Compared case-insensitively with "RESSOURCE" and "ENTITE" in Filtre_Agencer_Panel to
        /// decide which filter zones exist. It is also the table style MappingName, so it must
        /// match the bound table's name for the column setup to apply.
        /// </summary>
        public string Nom_DataTable
        {
            get { return this._Nom_DataTable; }
            set { this._Nom_DataTable = value; }
        }

        /// <summary>
        /// Fixed row filter expression that Codes_Filtrer_Liste starts from on every pass, before
        /// the filter bar and filter zone expressions are appended.
        /// </summary>
        public string FiltreGrille
        {
            get { return this._FiltreGrille; }
            set { this._FiltreGrille = value; }
        }

        /// <summary>
        /// Must be set before Formulaire_Configurer, which reads its LabelText for the title and
        /// its BoxText for the initial ticks; the saves write the result to its Value.
        /// </summary>
        public CalreVo.Controls.VSTextBox TextBox
        {
            get { return this._TextBox; }
            set { _TextBox = value; }
        }

        /// <summary>
        /// Chooses between the single and multiple save paths, enables grid row selection, shows
        /// the Actualiser and Tout cocher buttons, and enables the range copy in the click handler.
        /// </summary>
        public bool SelectionMultiplePermise
        {
            get { return this._SelectionMultiplePermise; }
            set { _SelectionMultiplePermise = value; }
        }

        /// <summary>
        /// When true, the label column instead of the code column is read, matched against the box
        /// text and written back.
        /// </summary>
        public bool SelectionLibelle
        {
            get { return this._SelectionLibelle; }
            set { _SelectionLibelle = value; }
        }

        /// <summary>
        /// Defaults to "code". Values in this column are cast to string when loading and saving.
        /// </summary>
        public string Nom_Colonne_Code
        {
            get { return this._Nom_Colonne_Code; }
            set { this._Nom_Colonne_Code = value; }
        }

        /// <summary>
        /// Defaults to "libelle". Like the code column, it is read with a string cast.
        /// </summary>
        public string Nom_Colonne_Libelle
        {
            get { return this._Nom_Colonne_Libelle; }
            set { this._Nom_Colonne_Libelle = value; }
        }

        /// <summary>
        /// Formulaire_Localiser fills this in the constructor, so a caller value set afterwards
        /// wins, except for ENTITE, where Filtre_Agencer_Panel overwrites it from the entity
        /// configuration.
        /// </summary>
        public string Titre_Colonne_Code
        {
            get { return this._Titre_Colonne_Code; }
            set { this._Titre_Colonne_Code = value; }
        }

        public string Titre_Colonne_Libelle
        {
            get { return this._Titre_Colonne_Libelle; }
            set { this._Titre_Colonne_Libelle = value; }
        }

        /// <summary>
        /// Width in pixels given to the code grid column, default 70.
        /// </summary>
        public int Largeur_Colonne_Code
        {
            get { return this._Largeur_Colonne_Code; }
            set { this._Largeur_Colonne_Code = value; }
        }

        /// <summary>
        /// Sort expression reapplied to the DataView after each successful filter change.
        /// </summary>
        public string Tri
        {
            get { return this._Tri; }
            set { this._Tri = value; }
        }

        public CalreVo.Controls.eTextBoxColumnType Type_Colonne_Code
        {
            get { return this._Type_Colonne_Code; }
            set { this._Type_Colonne_Code = value; }
        }

        /// <summary>
        /// Reset to an empty array at the end of Formulaire_Configurer.
        /// </summary>
        public string[] Code_Choisi
        {
            get { return this._Code_Choisi; }
            set { this._Code_Choisi = value; }
        }

        public string[] Libelle_Choisi
        {
            get { return this._Libelle_Choisi; }
            set { this._Libelle_Choisi = value; }
        }

        /// <summary>
        /// Set to true by the Actualiser button, which writes the selection without closing the
        /// form.
        /// </summary>
        public bool Ajouter
        {
            get { return this._Ajouter; }
            set { this._Ajouter = value; }
        }

        /// <summary>
        /// Entity configuration number, default 1. For ENTITE, linked configurations 1 to
        /// NumDonnee-1 may each add a filter zone.
        /// </summary>
        public int NumDonnee
        {
            get { return this._NumDonnee; }
            set { this._NumDonnee = value; }
        }

        #region Déclaration Variable
        private string _Nom_DataTable = "";
        private string _FiltreGrille = "";
        private string _Titre_Colonne_Code = "";
        private string _Titre_Colonne_Libelle = "";
        private string _Nom_Colonne_Code = "code";
        private string _Nom_Colonne_Libelle = "libelle";
        private int _Largeur_Colonne_Code = 70;
        private string _Tri = "";
        private int _NumDonnee = 1;
        private ToolTip _ToolTip = new ToolTip();
        /// <summary>
        /// An entry of the box text that contains any of these characters counts as an expression,
        /// not a plain value. For example "B*" is never ticked at load, but on multi-select save it
        /// is kept verbatim.
        /// </summary>
        private char[] _OperateursFiltre = new char[] { '<', '>', ':', '*', '%' };
        /// <summary>
        /// This is the view index of the row last clicked in single-select mode. It is -1 until
        /// the first click, and again after each reset of the view (filter or sort).
        /// </summary>
        private int _CurrentRowSelected = -1;

        /// <summary>
        /// These three fields are set only by the parameterised constructor; the parameterless one
        /// leaves them null, although Formulaire_Configurer and the filtering code use them.
        /// </summary>
        claBag _oBag;
		CalreVo.Kernel.ClaLocalisation _oLocal ;//	Gestion localisation
		DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;
		#endregion
		
		private string _CodeOrigine = "";

        /// <summary>
        /// The part of the box text before the first "&lt;&gt;", or the whole text when there is
        /// none. It is captured at load and read again at save.
        /// </summary>
        private string _Filtre_Inclure_old = "";
        /// <summary>
        /// The part after the first "&lt;&gt;"; any later "&lt;&gt;" is turned into ";" so it
        /// splits like the include part.
        /// </summary>
        private string _Filtre_Exclure_old = "";
        /// <summary>
        /// Supplied by the caller and only Tables[0] is used. Loading adds a "select" column, so
        /// the same table cannot be loaded twice: DataColumnCollection.Add rejects a duplicate
        /// column name.
        /// </summary>
        public DataSet ds_ListeCodes;
		CalreVo.Controls.VSTextBox _TextBox;
		private bool _SelectionMultiplePermise;
		private bool _SelectionLibelle;
		CalreVo.Controls.eTextBoxColumnType _Type_Colonne_Code;
		string[] _Code_Choisi;
		string[] _Libelle_Choisi;
		private bool _Ajouter;
		/// <summary>
		/// Count of filter zones added. It sizes the grid columns (two per zone) and decides
		/// whether zone expressions join the row filter.
		/// </summary>
		private int _Nb_Zones_Filtres;
		#endregion
		
		/// <summary>
		/// Bound to the grid, so row indices from the grid (CurrentRowIndex and the selection
		/// helpers) are indices into this view, not into the table.
		/// </summary>
		DataView dv_ListeCodes;
		/// <summary>
		/// Becomes true only at the end of Formulaire_Configurer; it guards handlers that would
		/// otherwise run against a view not yet built.
		/// </summary>
		private bool _FormulaireCharge = false;
		/// <summary>
		/// Records whether the load chose include mode. Saisie_Enregistrer_Multiple uses it to
		/// carry over the plain excluded values that were not ticked.
		/// </summary>
		private bool _Flag_Chargement_Inclure;

		public frmPickerFiltreListeParam()//constructeur sans parametre
		{InitializeComponent();} // Fin Sub New

        /// <summary>
        /// _oLocal must be assigned before Formulaire_Initialiser, because localisation reads it.
        /// InitializeComponent must run before it too, since the controls it labels are created
        /// there.
        /// </summary>
        public frmPickerFiltreListeParam(claBag p_oBag, ref DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;

            //Récupérer les sous objets de l'objet principal
            this._oLocal = p_oBag.Local;
            this._oPlanning = p_oPlanning;

            InitializeComponent();
            Formulaire_Initialiser();
        } // Fin Sub New

        private void Formulaire_Initialiser()
		{
			// The tooltip appears after 1 s, hides after 2 s, and reappears after 0.5 s when
			// moving between cells.
			_ToolTip.AutoPopDelay = 2000;
			_ToolTip.InitialDelay = 1000;
			_ToolTip.ReshowDelay = 500;
			_ToolTip.ShowAlways = true;
			Formulaire_Localiser();
			// The filter panel stays hidden until a zone is added; Filtre_Calculer_Hauteur_Panel
			// shows it again.
			this.Pan_Filtre.Visible = false;		
		}

		/// <summary>
		/// The order matters. Saisie_Charger adds the "select" column before the grid maps it.
		/// Agencer_Panel must count zones before InitGrille sizes the columns. Charger_Liste
		/// creates the view that Filtrer_Liste then filters.
		/// </summary>
		public void Formulaire_Configurer()
		{
			//Elle sert à aligner  les formulaires par rapport au bord de la fenètre
			Rectangle monEnv = System.Windows.Forms.Screen.GetWorkingArea(this.Location);
			// position horizontal
			if (this.Left + this.Width > monEnv.Right)
			{
				// Clamps the form inside the working area. For example, with the right edge at
				// 1280, Left 1000 and Width 476, the form ends at 1476, so Left becomes 804.
				this.Left = monEnv.Right - this.Width;
			}
			// position vertical
			if (this.Top + this.Height > monEnv.Bottom)
			{
				this.Top = monEnv.Bottom - this.Height;
			}
			// The %1 placeholder receives the text box's label.
			lbl_Titre.Text = this._oLocal.GetText(Asy.Id_Res, "_#2492", "Liste des valeurs de : %1", new string[] {this._TextBox.LabelText});

			Formulaire_Saisie_Charger();
			Filtre_Agencer_Panel();
			Codes_InitGrille();
			Codes_Charger_Liste();

			this.Codes_Filtrer_Liste();

			this.btn_Actualiser.Visible = this._SelectionMultiplePermise;
			this.btn_ToutCocher.Visible = this._SelectionMultiplePermise;	
			this._Code_Choisi = new string[0];
			this._Libelle_Choisi = new string[0];

			_FormulaireCharge = true;
		} // Fin Sub

		/// <summary>
		/// Column titles set here are only defaults; the caller and the ENTITE configuration may
		/// overwrite them before the grid is built.
		/// </summary>
		private void Formulaire_Localiser()
		{
			this.Text = "";
			_Titre_Colonne_Code = this._oLocal.GetText(Asy.Id_Res, "_#2292", "Code");
			_Titre_Colonne_Libelle = this._oLocal.GetText(Asy.Id_Res, "_#0931", "Libellé");
			this.btn_Actualiser.Text = this._oLocal.GetText(Asy.Id_Res, "_#2830", "Actualiser la sélection");
			this.btn_OK.Text = this._oLocal.GetText(Asy.Id_Res, "_#2829", "Finir la sélection");
			this.btn_Annuler.Text = this._oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");
			this.rad_Inclure.Text = this._oLocal.GetText(Asy.Id_Res, "_#2831", "Egal à") + " :";
			this.rad_Exclure.Text = this._oLocal.GetText(Asy.Id_Res, "_#2832", "Différent de") + " :";
			this.btn_ToutCocher.Text = this._oLocal.GetText(Asy.Id_Res, "_#3951", "Tout cocher");
		}

		/// <summary>
		/// KeyPreview is true, so the form sees Escape before the grid does. Setting DialogResult
		/// on a modal form closes it.
		/// </summary>
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Abort;
			}
		} // Fin Sub

		/// <summary>
		/// Only the RESSOURCE and ENTITE tables get zones; any other name adds none and leaves
		/// _Nb_Zones_Filtres at zero.
		/// </summary>
		private void Filtre_Agencer_Panel() 
		{

			string strTitreCode, strTitreLibelle;

			if (this._Nom_DataTable.ToUpperInvariant() == ("RESSOURCE").ToUpperInvariant())
			{
				// In service mode the zone titles come from the system registry; otherwise
				// localised section titles are used. The code title serves both as the zone label
				// and as the code column header.
				if (this._oPlanning.Mode_Service)
				{
					strTitreCode = Convert.ToString(this._oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.RESSOURCE, DirectPlanning.eCleSysRegistre_Ressource.Service_Nom_Code));
					strTitreLibelle = Convert.ToString(this._oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.RESSOURCE, DirectPlanning.eCleSysRegistre_Ressource.Service_Nom_Libelle));

				}
				else
				{
					strTitreCode = this._oLocal.GetText(Asy.Id_Res, "_#0197", "Code section");
					strTitreLibelle = this._oLocal.GetText(Asy.Id_Res, "_#0502", "Libellé section");

				}

				Ajouter_Filtre_Code_Libelle(0, strTitreCode, "COD_GROUPE_RESSOURCE", "SUP_LIB_GROUPE", strTitreCode, strTitreLibelle, "", "");

			}
			else if (this._Nom_DataTable.ToUpperInvariant() == ("ENTITE").ToUpperInvariant())
			{
				claAppGestionConfigEntite oConfigEntite = null;
				claAppGestionConfigEntite oConfigEntite2 = null;

				// If the main entity configuration cannot be loaded, the method returns with no
				// zones and the column titles unchanged.
				if (!claAppGestionConfigEntite.Factory(this._oPlanning, this._NumDonnee, ref oConfigEntite)) { return; }

				this._Titre_Colonne_Code = oConfigEntite.Enregistrement.LABEL_COD_ENTITE;
				this._Titre_Colonne_Libelle = oConfigEntite.Enregistrement.LABEL_LIB_ENTITE;

				// For example, NumDonnee 3 gives i = 1 and 2. A zone is added only if
				// configuration i loads and the main configuration's link i is active. Its column
				// names come from the _1 linked columns passed through Replace_Format_LastInt with
				// i.
				for (int i = 1; i <= this._NumDonnee - 1; i++)
				{
					//Récupérer la config pour le numéro donnée spécifié
					if (claAppGestionConfigEntite.Factory(this._oPlanning, i, ref oConfigEntite2) && oConfigEntite.get_Liaison_Active(i))
					{
						Ajouter_Filtre_Code_Libelle(i, oConfigEntite2.Enregistrement.LABEL_ENTITE, this._oPlanning.dsEntite.ENTITE.COD_ENTITE_LIEE_1Column.ColumnName.Replace_Format_LastInt(i.ToString()), this._oPlanning.dsEntite.ENTITE.SUP_LIB_ENTITE_1Column.ColumnName.Replace_Format_LastInt(i.ToString()), oConfigEntite2.Enregistrement.LABEL_COD_ENTITE, oConfigEntite2.Enregistrement.LABEL_LIB_ENTITE, "", "");
					}
				}
			}

		} // Fin Sub

		/// <summary>
		/// Always returns true. The grid columns are built once in Codes_InitGrille, so a zone
		/// added after Formulaire_Configurer still filters the rows but shows no columns.
		/// </summary>
		public bool Ajouter_Filtre_Code_Libelle(int p_intCode, string p_strLabel, string p_strNomChampCodeFiltrage, string p_strNomChampLibFiltrage, string p_strLibelleChampCode, string p_strLibelleChampLibelle, string p_strFiltreCodeDefaut = "", string p_strFiltreLibelleDefaut = "", string p_strFiltreOptionnel = "")
		{
			ctlFiltreCodeLibelle oFiltreCodeLibelle = new ctlFiltreCodeLibelle(p_intCode, p_strLabel, p_strNomChampCodeFiltrage, p_strNomChampLibFiltrage);
			oFiltreCodeLibelle.Dock = DockStyle.Top;
			// Puts the code box's right edge 4 pixels left of the label box.
			oFiltreCodeLibelle.txt_Code.BoxLeft = oFiltreCodeLibelle.txt_Libelle.Left - oFiltreCodeLibelle.txt_Code.BoxWidth - 4;

			oFiltreCodeLibelle.Code_Filtre = p_strFiltreCodeDefaut;
			oFiltreCodeLibelle.Libelle_Filtre = p_strFiltreLibelleDefaut;
			oFiltreCodeLibelle.Filtre_Supplementaire = p_strFiltreOptionnel;
			oFiltreCodeLibelle.LibelleChampCode = p_strLibelleChampCode;
			oFiltreCodeLibelle.LibelleChampLibelle = p_strLibelleChampLibelle;

			this.Pan_Filtre.Controls.Add(oFiltreCodeLibelle);
			// Any edit in the zone reruns the whole filter through Evt_Changement_Filtre.
			oFiltreCodeLibelle.Changement_Filtre += Evt_Changement_Filtre;

			oFiltreCodeLibelle.Visible = true;
			// With Dock Top, the control at the front of the z-order is docked last, so each new
			// zone stacks below the zones already in the panel.
			oFiltreCodeLibelle.BringToFront();
			Filtre_Calculer_Hauteur_Panel();

			_Nb_Zones_Filtres += 1;

			return true;

		}

		/// <summary>
		/// The zone code is ignored; every zone change rebuilds the complete row filter.
		/// </summary>
		private void Evt_Changement_Filtre(int p_intCode)
		{
			Codes_Filtrer_Liste();
		}

		/// <summary>
		/// Joins the non-blank Filtre of every ctlFiltreCodeLibelle in the panel through
		/// SqlTools.addAnd and skips other control types. With no non-blank zone it returns "".
		/// </summary>
		private string Filtre_Calculer_Expression()
		{

			string strFiltre = "";

			foreach (Control x in this.Pan_Filtre.Controls)
			{
				if (x.GetType() == typeof(ctlFiltreCodeLibelle))
				{
					if (((ctlFiltreCodeLibelle)x).Filtre.Trim().Length > 0)
					{
						CalreVo.Kernel.SqlTools.addAnd(ref strFiltre, ((ctlFiltreCodeLibelle)x).Filtre);
					}
				}
			}

			return strFiltre;
		}

		/// <summary>
		/// The height is the lowest child bottom plus 3. For example, zones ending at 25 and 50
		/// give a height of 53.
		/// </summary>
		private void Filtre_Calculer_Hauteur_Panel()
		{
			int Pos = 0;

			foreach (Control x in this.Pan_Filtre.Controls)
			{
				if (Pos < x.Bottom)
				{
					Pos = x.Bottom;
				}
			}

			this.Pan_Filtre.Height = Pos + 3;
			this.Pan_Filtre.Visible = true;
		} // Fin Sub

		private void Codes_InitGrille()
		{
			DataGridTableStyle MonTableStyle = new DataGridTableStyle();

			// There are three fixed columns (tick, code, label) plus two per zone. For example, 2
			// zones give 7 columns, indices 0 to 6, which is also the loop bound 2 + 2*2.
			VSDataGridTextBoxColumn[] MaColonne = new VSDataGridTextBoxColumn[2 + (this._Nb_Zones_Filtres * 2) + 1];


			for (int Pos = 0, loopTo = 2 + this._Nb_Zones_Filtres * 2; Pos <= loopTo; Pos++)
			{
				MaColonne[Pos] = new VSDataGridTextBoxColumn(Pos);
				MaColonne[Pos].CellFormat += Codes_FormatterCellules;
			}

			VSDataGrid grid = this.gri_ListeCodes;
			grid.CaptionText = "";
			grid.CaptionVisible = false;
			grid.RowSelectionEnabled = this._SelectionMultiplePermise;

			// The style's MappingName must equal the bound table's name for the grid to use these
			// columns instead of its default layout.
			grid.TableStyles.Add(MonTableStyle);
			MonTableStyle.GridColumnStyles.AddRange(MaColonne);
			MonTableStyle.GridLineColor = Color.White;
			MonTableStyle.GridLineStyle = DataGridLineStyle.None;
			MonTableStyle.HeaderBackColor = Color.Gold;
			MonTableStyle.HeaderForeColor = SystemColors.ControlText;
			MonTableStyle.MappingName = this._Nom_DataTable;
			MonTableStyle.ReadOnly = true;
			MonTableStyle.RowHeadersVisible = false;
			MonTableStyle.AllowSorting = true;

			MaColonne[0].HeaderText = "";
			// Maps the Boolean column added in Formulaire_Saisie_Charger, which must already
			// exist.
			MaColonne[0].MappingName = "select";
			MaColonne[0].ReadOnly = true;
			MaColonne[0].Width = 40;
			MaColonne[0].ColumnType = CalreVo.Controls.eTextBoxColumnType.Boolean;
			MaColonne[0].FilterVisible = false;
			MaColonne[1].HeaderText = this._Titre_Colonne_Code;
			MaColonne[1].MappingName = this._Nom_Colonne_Code;
			MaColonne[1].ReadOnly = true;
			MaColonne[1].Width = this._Largeur_Colonne_Code;
			MaColonne[1].ColumnType = this._Type_Colonne_Code;
			MaColonne[1].ZeroValue = eTextBoxZero.ZeroEmptyYes;
			MaColonne[2].HeaderText = this._Titre_Colonne_Libelle;
			MaColonne[2].MappingName = this._Nom_Colonne_Libelle;
			MaColonne[2].ReadOnly = true;
			MaColonne[2].Autosize = true;

			if (this._Nb_Zones_Filtres > 0)
			{
				// Zone columns start at index 3 and follow the order of Pan_Filtre.Controls,
				// taking one code column (75 px) and one label column (100 px) per zone.
				int PosCol = 2;

				foreach (Control x in this.Pan_Filtre.Controls)

				{
					if (x.GetType() == typeof(ctlFiltreCodeLibelle))
					{
						PosCol += 1;
						MaColonne[PosCol].HeaderText = ((ctlFiltreCodeLibelle)x).LibelleChampCode;
						MaColonne[PosCol].MappingName = ((ctlFiltreCodeLibelle)x).NomChampCode;
						MaColonne[PosCol].ReadOnly = true;
						MaColonne[PosCol].Autosize = false;
						MaColonne[PosCol].Width = 75;
						PosCol += 1;
						MaColonne[PosCol].HeaderText = ((ctlFiltreCodeLibelle)x).LibelleChampLibelle;
						MaColonne[PosCol].MappingName = ((ctlFiltreCodeLibelle)x).NomChampLibelle;
						MaColonne[PosCol].ReadOnly = true;
						MaColonne[PosCol].Autosize = false;
						MaColonne[PosCol].Width = 100;
					}
				}
			}

			gri_ListeCodes.CalcAutosize();
		} // Fin Sub

		private void Codes_Charger_Liste()
		{
			dv_ListeCodes = new DataView();
			dv_ListeCodes.Table = this.ds_ListeCodes.Tables[0];
			// RowFilter and Sort changes raise a Reset. After a Reset the stored view index may
			// point to another row, so it is dropped.
			dv_ListeCodes.ListChanged += (s, ev) => { if (ev.ListChangedType == System.ComponentModel.ListChangedType.Reset) this._CurrentRowSelected = -1; };
			this.gri_ListeCodes.DataSource = dv_ListeCodes;
			this.gri_ListeCodes.DataMember = "";

			//Liaison du DBFilterBar au DataSource
			this.grf_ListeCodes.DataGrid = this.gri_ListeCodes;
			this.grf_ListeCodes.KeySensitive = true;
			this.grf_ListeCodes.BuildFilter();

		}

		/// <summary>
		/// Ticks only the rows visible through the current view filter; hidden rows keep their
		/// state.
		/// </summary>
		private void Codes_Cocher_Liste()
		{
				foreach (DataRowView DR in dv_ListeCodes)
				{
					DR.Row["select"] = true;
				}
		} // Fin Sub
       
		private void Codes_FormatterCellules(object sender, CalreVo.Controls.VSFormatCellEventArgs e)
		{
			gri_ListeCodes.SetRowBrushes(e);
		}

		private void Codes_Click_HeaderColumnLeftClick(object sender, CalreVo.Controls.VSCellPositionEventArgs e)
		{

			// Clicking the tick column header turns sorting off, so that header click does not
			// reorder rows; any other header turns it back on.
			if (e.Column == 0)
			{
				this.gri_ListeCodes.TableStyles[0].AllowSorting = false;
			}
			else
			{
				this.gri_ListeCodes.TableStyles[0].AllowSorting = true;
			}

		} 

		private void gri_ListeCodes_DoubleClick(object sender, CalreVo.Controls.VSCellPositionEventArgs e)
		{

			// A double-click on the tick column is ignored; elsewhere it confirms like OK.
			if (e.Column > 0)
			{
				this.btn_OK_Click(sender, new EventArgs());
			}

		}

		/// <summary>
		/// In multi-select with more than one selected row, the state of the anchor row is copied
		/// to every other selected row and no toggle follows. For example, with rows 2 to 5
		/// selected, current row 5 and row 2 ticked, rows 3 to 5 become ticked. Otherwise the
		/// current row's tick is flipped.
		/// </summary>
		private void gri_ListeCodes_LeftClick(object sender, CalreVo.Controls.VSCellPositionEventArgs e)
		{
			int Pos;

			bool Etat = false;

			//Si la cellule est nulle
			if (this.gri_ListeCodes[e.Row, e.Column] is System.DBNull)
			{
				return;
			}

			if (this.gri_ListeCodes.CurrentRowIndex == -1)
			{
				return;
			}

			if (e.Column > 0)
			{
				this._ToolTip.SetToolTip(this.gri_ListeCodes, this.gri_ListeCodes[e.Row, e.Column].ToString());
			}

			if (this._SelectionMultiplePermise)  //si c'est la selection multiple qui est active
			{
				if ((this.gri_ListeCodes.GetSelection_Count() > 1))
				{
					// If the first selected row is above the current row, the anchor is the first
					// row and the walk goes forward; otherwise the anchor is the last row and the
					// walk goes backward.
					if (this.gri_ListeCodes.GetSelection_FirstRowIndex() < this.gri_ListeCodes.CurrentRowIndex)
					{
						Pos = this.gri_ListeCodes.GetSelection_FirstRowIndex();
						bool bFlag = true;

						while (Pos > -1)
						{

							if (bFlag)
							{
								Etat = (bool)dv_ListeCodes[Pos].Row["select"];
								bFlag = false;
							}
							else
							{
								dv_ListeCodes[Pos].Row["select"] = Etat;
							}
							Pos = this.gri_ListeCodes.GetSelection_NextRowIndex(Pos);
						}
					}
					else
					{
						Pos = this.gri_ListeCodes.GetSelection_LastRowIndex();
						bool bFlag = true;

						while ((Pos > -1))
						{

							if (bFlag)
							{
								Etat = (bool)dv_ListeCodes[Pos].Row["select"];
								bFlag = false;
							}
							else
							{
								dv_ListeCodes[Pos].Row["select"] = Etat;
							}

							Pos = this.gri_ListeCodes.GetSelection_PrevRowIndex(Pos);
						}
					}
					return;
				}
			}
			else
			{
				// Single-select keeps one tick: the row clicked before is cleared. On the first
				// click, or after the view was reset, while _CurrentRowSelected is -1, every tick
				// is cleared across the whole table.
				if (this._CurrentRowSelected > -1)
				{
					DataRow oDr;
					oDr = dv_ListeCodes[this._CurrentRowSelected].Row;
					oDr["select"] = false;

				}
				else
				{

					// These row states cover every non-deleted row, including rows hidden by the
					// view filter.
					foreach (DataRow oDr in this.ds_ListeCodes.Tables[0].Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Unchanged))
					{
						if ((bool)oDr["select"])
						{
							oDr["select"] = false;
						}
					}

				}

			}

			DataRow DR;
			// In single-select, clicking the ticked row again first clears it as the previous row
			// and then flips it back. For example, with row 3 ticked, a second click on row 3
			// leaves it ticked.
			DR = dv_ListeCodes[gri_ListeCodes.CurrentRowIndex].Row;
			if ((bool)(DR["select"]))
				DR["select"] = false;
			else
				DR["select"] = true;

			_CurrentRowSelected = this.gri_ListeCodes.CurrentRowIndex;
		}

		private void gri_ListeCodes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.btn_OK_Click(sender, new EventArgs());
			}
		}

		private void grf_ListeCodes_FilterChanged()
		{
			Codes_Filtrer_Liste();
		}

		private void Codes_Filtrer_Liste()
		{

			string strFiltre = this._FiltreGrille;

			// Clearing the selection first stops selected indices from pointing at other rows once
			// the view changes.
			this.gri_ListeCodes.UnSelectAllRows();

			if ((this.grf_ListeCodes.SyntaxError == false))
			{
				// The filter bar's expression is left out while it reports a syntax error, so the
				// other filters still apply.
				CalreVo.Kernel.SqlTools.addAnd(ref strFiltre, this.grf_ListeCodes.Filter);
			}

			if (this._Nb_Zones_Filtres > 0)
			{
				CalreVo.Kernel.SqlTools.addAnd(ref strFiltre, Filtre_Calculer_Expression());
			}

			// Setting RowFilter raises a Reset, which clears _CurrentRowSelected.
			try
			{
				//Remplissage de la grille avec les données filtrées
				this.dv_ListeCodes.RowFilter = strFiltre;
			}
			catch (Exception)
			{
				// On a bad expression the method returns before reapplying the sort and selecting
				// the first row.
				MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#0986", "La syntaxe d'une des expressions de filtrage est incorrecte."), _oBag.Local.GetText(Asy.Id_Res, "_#0002", "Attention"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			this.dv_ListeCodes.Sort = this._Tri;

			if (this.dv_ListeCodes.Count > 0)
				this.gri_ListeCodes.Select(0);
		} // Fin Sub

		/// <summary>
		/// For example, "A;B*&lt;&gt;C;D&lt;&gt;E" gives include "A;B*" and exclude "C;D;E". "A" is
		/// plain, so include mode is chosen and only A is ticked; C, D and E are not ticked. For
		/// "B*&lt;&gt;C" no include entry is plain, so exclude mode is chosen and C is ticked.
		/// </summary>
		private void Formulaire_Saisie_Charger()
		{

			string[] Tableau;
			System.Collections.ArrayList MonArrayList = new System.Collections.ArrayList();
			string CodeValeur;
			int ValInclure = -1;

			this._Filtre_Inclure_old = "";
			this._Filtre_Exclure_old = "";

			ValInclure = this._TextBox.BoxText.IndexOf("<>");

			if (ValInclure > -1)
			{
				// When the text starts with "<>", the include part stays "".
				if (ValInclure > 0)
				{
					this._Filtre_Inclure_old = this._TextBox.BoxText.Substring(0, ValInclure);
				}

				if ((ValInclure + 2) < this._TextBox.BoxText.Length)
				{
					this._Filtre_Exclure_old = this._TextBox.BoxText.Substring(ValInclure + 2);
				}

				this._Filtre_Exclure_old = this._Filtre_Exclure_old.Replace("<>", ";");
				bool Flag = false;


				if (this._Filtre_Inclure_old.Length > 0)
				{
					Tableau = this._Filtre_Inclure_old.Split(';');
					for (int I = 0, loopTo = Tableau.GetUpperBound(0); I <= loopTo; I++)
					{
						if (Tableau[I].IndexOfAny(this._OperateursFiltre) == -1)
						{
							MonArrayList.Add(Tableau[I]);
							Flag = true;
						}
					}

				}
				if (Flag)
				{
					this.rad_Inclure.Checked = true;
					this._Flag_Chargement_Inclure = true;
				}
				else
				{
					if (this._Filtre_Exclure_old.Length > 0)
					{
						Tableau = this._Filtre_Exclure_old.Split(';');
						for (int I = 0, loopTo1 = Tableau.GetUpperBound(0); I <= loopTo1; I++)
						{
							if (Tableau[I].IndexOfAny(this._OperateursFiltre) == -1)
							{
								MonArrayList.Add(Tableau[I]);
							}
						}
					}
					this.rad_Exclure.Checked = true;
					this._Flag_Chargement_Inclure = false;
				}
				
			}
			else
			{
				this._Filtre_Inclure_old = this._TextBox.BoxText;

				if (this._Filtre_Inclure_old.Length > 0)
				{
					Tableau = this._Filtre_Inclure_old.Split(';');
					for (int I = 0, loopTo2 = Tableau.GetUpperBound(0); I <= loopTo2; I++)
					{
						if (Tableau[I].IndexOfAny(this._OperateursFiltre) == -1)
						{
							MonArrayList.Add(Tableau[I]);
						}
					}
				}

				this.rad_Inclure.Checked = true;
				this._Flag_Chargement_Inclure = true;
			}


			//Mettre à jour l'état de la variable Select avant affichage
			ds_ListeCodes.Tables[0].Columns.Add("select", System.Type.GetType("System.Boolean"));
			foreach (DataRow oDr in this.ds_ListeCodes.Tables[0].Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Unchanged))
			{
				if (this._SelectionLibelle)
				{
					CodeValeur = (string)oDr[this._Nom_Colonne_Libelle];
				}
				else
				{
					CodeValeur = (string)oDr[this._Nom_Colonne_Code];
				}

				oDr["select"] = MonArrayList.Contains(CodeValeur.Trim());
			}

			return;

		} // Fin Sub

		private bool Formulaire_Saisie_Enregistrer()
		{

            // Si le controle doit supporter une selection multiple
            if (this._SelectionMultiplePermise)
                return Saisie_Enregistrer_Multiple();
            else
                return Saisie_Enregistrer_Simple();
		} // Fin Sub

		/// <summary>
		/// Writes only the first ticked row in table order, prefixed with "&lt;&gt;" in exclude
		/// mode. With nothing ticked the result is "" or "&lt;&gt;". Operator entries from the old
		/// text are not kept.
		/// </summary>
		private bool Saisie_Enregistrer_Simple()
		{
			string CodeValeur;
			string Saisie = "";
			System.Collections.ArrayList MonArrayList = new System.Collections.ArrayList();

			if (this.rad_Exclure.Checked)
			{
				Saisie = "<>";
			}

			//Pour toutes les lignes déjà sélectionnées
			foreach (DataRow oDr in this.ds_ListeCodes.Tables[0].Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Unchanged))
			{

				if ((bool)oDr["select"])
				{
					if (this._SelectionLibelle)
					{
						CodeValeur = (string)oDr[this._Nom_Colonne_Libelle];
					}
					else
					{
						CodeValeur = (string)oDr[this._Nom_Colonne_Code];
					}

					Saisie += CodeValeur.Trim();
					break;
				}
			}

			_TextBox.Value = Saisie;
			return true;
		}

		/// <summary>
		/// Operator entries from the old parts come first, then the ticked rows in table order. For
		/// example, old "A;B*&lt;&gt;C" with A and D ticked in include mode gives
		/// "B*;A;D&lt;&gt;C". C comes through the carry-over below, because it was never ticked.
		/// With no entries at all the result is "".
		/// </summary>
		private bool Saisie_Enregistrer_Multiple()
		{
			string CodeValeur = "";
			string Saisie = "";
			string[] Tableau;
			ArrayList ListeInclure = new ArrayList();
			ArrayList ListeExclure = new ArrayList();
			bool FlagPremier = true;

			if (this._Filtre_Inclure_old.Length > 0)
			{
				Tableau = this._Filtre_Inclure_old.Split(';');
				for (int I = 0, loopTo = Tableau.GetUpperBound(0); I <= loopTo; I++)
				{
					if (Tableau[I].IndexOfAny(this._OperateursFiltre) > -1)
					{
						ListeInclure.Add(Tableau[I]);
					}
				}
			}

			if (this._Filtre_Exclure_old.Length > 0)
			{
				Tableau = this._Filtre_Exclure_old.Split(';');
				for (int I = 0, loopTo1 = Tableau.GetUpperBound(0); I <= loopTo1; I++)
				{
					if (Tableau[I].IndexOfAny(this._OperateursFiltre) > -1)
					{
						ListeExclure.Add(Tableau[I]);
					}
				}
			}



			//Pour toutes les lignes sélectionnées
			foreach (DataRow oDr in this.ds_ListeCodes.Tables[0].Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Unchanged))
			{

				if ((bool)oDr["select"])
				{
					if (this._SelectionLibelle)
					{
						CodeValeur = (string)oDr[this._Nom_Colonne_Libelle];
					}
					else
					{
						CodeValeur = (string)oDr[this._Nom_Colonne_Code];
					}

					if (this.rad_Inclure.Checked)
					{
						ListeInclure.Add(CodeValeur);

					}
					else
					{
						ListeExclure.Add(CodeValeur);

					}
				}
			}

			// In include mode the excluded plain values were never ticked at load, so they are
			// copied back here to keep them.
			if ((this._Flag_Chargement_Inclure) && (this.rad_Inclure.Checked) && (this._Filtre_Exclure_old.Length > 0))
			{
				Tableau = this._Filtre_Exclure_old.Split(';');
				for (int I = 0, loopTo2 = Tableau.GetUpperBound(0); I <= loopTo2; I++)
				{
					if (Tableau[I].IndexOfAny(this._OperateursFiltre) == -1)
					{
						ListeExclure.Add(Tableau[I]);
					}
				}
			}

			Saisie = "";
			FlagPremier = true;

			foreach (object obj in ListeInclure)
			{
				CodeValeur = (string)obj;
				if (FlagPremier)
				{
					Saisie = Saisie + CodeValeur.Trim();
					FlagPremier = false;
				}
				else
				{
					Saisie = Saisie + ";" + CodeValeur.Trim();
				}

			}

			// "<>" is written only when there is at least one excluded entry, so an empty include
			// list with exclusions gives text such as "<>C".
			if (ListeExclure.Count > 0)
			{
				Saisie = Saisie + "<>";

				FlagPremier = true;

				foreach (object obj in ListeExclure)
				{
					CodeValeur = (string)obj;
					if (FlagPremier)
					{
						Saisie = Saisie + CodeValeur.Trim();
						FlagPremier = false;
					}
					else
					{
						Saisie = Saisie + ";" + CodeValeur.Trim();
					}

				}
			}

			_TextBox.Value = Saisie;

			return true;
		} // Fin Sub

		/// <summary>
		/// Ignored until Formulaire_Configurer has finished.
		/// </summary>
		private void btn_ToutCocher_Click(object sender, System.EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				Codes_Cocher_Liste();
			}
		} // fin Sub
       
		/// <summary>
		/// Both saves return true, so OK always sets DialogResult.OK, which closes a modal form.
		/// </summary>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			if ((this.Formulaire_Saisie_Enregistrer()))

			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		} // fin Sub

		/// <summary>
		/// Writes the selection to the box but sets no DialogResult, so the form stays open.
		/// </summary>
		private void btn_Ajouter_Click(object sender, System.EventArgs e)
		{
			this._Ajouter = true;
			this.Formulaire_Saisie_Enregistrer();

		}// fin Sub

		private void btn_Annuler_Click(object sender, System.EventArgs e)
		{
			// Abort is set before Close, so the caller sees Abort rather than the default Cancel.
			this.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.Close();
		} // fin Sub

		/// <summary>
		/// Refilters only after loading has finished.
		/// </summary>
		private void cbo_Filtre_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				Codes_Filtrer_Liste();
			}
		} // fin Sub

		#region Code généré par le Concepteur Windows Form 

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its
        /// controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne pas modifier
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            gri_ListeCodes = new VSDataGrid();
            gri_ListeCodes.ColumnHeaderLeftClick += Codes_Click_HeaderColumnLeftClick;
            gri_ListeCodes.DoubleClick += gri_ListeCodes_DoubleClick;
            gri_ListeCodes.LeftClick += gri_ListeCodes_LeftClick;
            gri_ListeCodes.KeyDown += gri_ListeCodes_KeyDown;
            btn_OK = new Button();
            btn_OK.Click += btn_OK_Click;
            pan_bas = new Panel();
            btn_ToutCocher = new Button();
            btn_ToutCocher.Click += btn_ToutCocher_Click;
            btn_Annuler = new Button();
            btn_Annuler.Click += btn_Annuler_Click;
            btn_Actualiser = new Button();
            btn_Actualiser.Click += btn_Ajouter_Click;
            pan_Form = new Panel();
            grf_ListeCodes = new VSDataGridFilterBar();
            grf_ListeCodes.FilterChanged += grf_ListeCodes_FilterChanged;
            pan_Options = new Panel();
            rad_Exclure = new RadioButton();
            rad_Inclure = new RadioButton();
            Pan_Filtre = new Panel();
            Pan_haut = new Panel();
            lbl_Titre = new Label();
            ((System.ComponentModel.ISupportInitialize)gri_ListeCodes).BeginInit();
            pan_bas.SuspendLayout();
            pan_Form.SuspendLayout();
            pan_Options.SuspendLayout();
            Pan_haut.SuspendLayout();
            SuspendLayout();
            // 
            // gri_ListeCodes
            // 
            gri_ListeCodes.AlternatingBackColor = System.Drawing.Color.Lavender;
            gri_ListeCodes.BackColor = System.Drawing.Color.LemonChiffon;
            gri_ListeCodes.BackgroundColor = System.Drawing.Color.LemonChiffon;
            gri_ListeCodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            gri_ListeCodes.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
            gri_ListeCodes.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            gri_ListeCodes.CaptionForeColor = System.Drawing.SystemColors.WindowText;
            gri_ListeCodes.CaptionText = "Liste des sociétés";
            gri_ListeCodes.CaptionVisible = false;
            gri_ListeCodes.DataMember = "";
            gri_ListeCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            gri_ListeCodes.ExportLinesStepMessage = "Transfert des lignes #1 à #2";
            gri_ListeCodes.ExportStartStepMessage = "Ouverture du tableur";
            gri_ListeCodes.ExportWriteStepMessage = "Enregistrement du fichier sur disque dur";
            gri_ListeCodes.FlatMode = true;
            gri_ListeCodes.GridLineColor = System.Drawing.Color.White;
            gri_ListeCodes.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            gri_ListeCodes.HeaderBackColor = System.Drawing.Color.Gold;
            gri_ListeCodes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            gri_ListeCodes.Location = new System.Drawing.Point(0, 111);
            gri_ListeCodes.Name = "gri_ListeCodes";
            gri_ListeCodes.PreferredColumnWidth = 50;
            gri_ListeCodes.PreferredRowHeight = 15;
            gri_ListeCodes.ReadOnly = true;
            gri_ListeCodes.RowHeaderWidth = 30;
            gri_ListeCodes.RowSelectionBackColor = System.Drawing.Color.LightBlue;
            gri_ListeCodes.RowSelectionForeColor = System.Drawing.Color.Black;
            gri_ListeCodes.SelectionBackColor = System.Drawing.Color.SteelBlue;
            gri_ListeCodes.SelectionForeColor = System.Drawing.Color.White;
            gri_ListeCodes.Size = new System.Drawing.Size(474, 314);
            gri_ListeCodes.TabIndex = 28;
            // 
            // btn_OK
            // 
            btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_OK.BackColor = System.Drawing.SystemColors.Control;
            btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_OK.Location = new System.Drawing.Point(239, 6);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new System.Drawing.Size(115, 23);
            btn_OK.TabIndex = 2;
            btn_OK.Text = "Finir la sélection";
            btn_OK.UseVisualStyleBackColor = false;
            // 
            // pan_bas
            // 
            pan_bas.BackColor = System.Drawing.Color.PaleGoldenrod;
            pan_bas.Controls.Add(btn_ToutCocher);
            pan_bas.Controls.Add(btn_Annuler);
            pan_bas.Controls.Add(btn_Actualiser);
            pan_bas.Controls.Add(btn_OK);
            pan_bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            pan_bas.Location = new System.Drawing.Point(0, 425);
            pan_bas.Name = "pan_bas";
            pan_bas.Size = new System.Drawing.Size(474, 32);
            pan_bas.TabIndex = 29;
            // 
            // btn_ToutCocher
            // 
            btn_ToutCocher.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_ToutCocher.BackColor = System.Drawing.SystemColors.Control;
            btn_ToutCocher.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_ToutCocher.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_ToutCocher.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_ToutCocher.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_ToutCocher.Location = new System.Drawing.Point(5, 6);
            btn_ToutCocher.Name = "btn_ToutCocher";
            btn_ToutCocher.Size = new System.Drawing.Size(115, 23);
            btn_ToutCocher.TabIndex = 0;
            btn_ToutCocher.Text = "Tout cocher";
            btn_ToutCocher.UseVisualStyleBackColor = false;
            // 
            // btn_Annuler
            // 
            btn_Annuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_Annuler.BackColor = System.Drawing.SystemColors.Control;
            btn_Annuler.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_Annuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_Annuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_Annuler.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_Annuler.Location = new System.Drawing.Point(356, 6);
            btn_Annuler.Name = "btn_Annuler";
            btn_Annuler.Size = new System.Drawing.Size(115, 23);
            btn_Annuler.TabIndex = 3;
            btn_Annuler.Text = "Fermer";
            btn_Annuler.UseVisualStyleBackColor = false;
            // 
            // btn_Actualiser
            // 
            btn_Actualiser.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_Actualiser.BackColor = System.Drawing.SystemColors.Control;
            btn_Actualiser.Cursor = System.Windows.Forms.Cursors.Hand;
            btn_Actualiser.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_Actualiser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_Actualiser.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_Actualiser.Location = new System.Drawing.Point(122, 6);
            btn_Actualiser.Name = "btn_Actualiser";
            btn_Actualiser.Size = new System.Drawing.Size(115, 23);
            btn_Actualiser.TabIndex = 1;
            btn_Actualiser.Text = "Ajouter à la sélection";
            btn_Actualiser.UseVisualStyleBackColor = false;
            // 
            // pan_Form
            // 
            pan_Form.BackColor = System.Drawing.Color.Bisque;
            pan_Form.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pan_Form.Controls.Add(gri_ListeCodes);
            pan_Form.Controls.Add(grf_ListeCodes);
            pan_Form.Controls.Add(pan_Options);
            pan_Form.Controls.Add(pan_bas);
            pan_Form.Controls.Add(Pan_Filtre);
            pan_Form.Controls.Add(Pan_haut);
            pan_Form.Dock = System.Windows.Forms.DockStyle.Fill;
            pan_Form.Location = new System.Drawing.Point(0, 0);
            pan_Form.Name = "pan_Form";
            pan_Form.Size = new System.Drawing.Size(476, 459);
            pan_Form.TabIndex = 30;
            // 
            // grf_ListeCodes
            // 
            grf_ListeCodes.BackColor = System.Drawing.Color.PaleGoldenrod;
            grf_ListeCodes.BtnVisible = false;
            grf_ListeCodes.Dock = System.Windows.Forms.DockStyle.Top;
            grf_ListeCodes.Location = new System.Drawing.Point(0, 84);
            grf_ListeCodes.Name = "grf_ListeCodes";
            grf_ListeCodes.Size = new System.Drawing.Size(474, 27);
            grf_ListeCodes.TabIndex = 30;
            // 
            // pan_Options
            // 
            pan_Options.BackColor = System.Drawing.Color.PaleGoldenrod;
            pan_Options.Controls.Add(rad_Exclure);
            pan_Options.Controls.Add(rad_Inclure);
            pan_Options.Dock = System.Windows.Forms.DockStyle.Top;
            pan_Options.Location = new System.Drawing.Point(0, 55);
            pan_Options.Name = "pan_Options";
            pan_Options.Size = new System.Drawing.Size(474, 29);
            pan_Options.TabIndex = 34;
            // 
            // rad_Exclure
            // 
            rad_Exclure.AutoSize = true;
            rad_Exclure.Location = new System.Drawing.Point(208, 5);
            rad_Exclure.Name = "rad_Exclure";
            rad_Exclure.Size = new System.Drawing.Size(40, 17);
            rad_Exclure.TabIndex = 2;
            rad_Exclure.TabStop = true;
            rad_Exclure.Text = "xxx";
            rad_Exclure.UseVisualStyleBackColor = true;
            // 
            // rad_Inclure
            // 
            rad_Inclure.AutoSize = true;
            rad_Inclure.Location = new System.Drawing.Point(12, 5);
            rad_Inclure.Name = "rad_Inclure";
            rad_Inclure.Size = new System.Drawing.Size(40, 17);
            rad_Inclure.TabIndex = 1;
            rad_Inclure.TabStop = true;
            rad_Inclure.Text = "xxx";
            rad_Inclure.UseVisualStyleBackColor = true;
            // 
            // Pan_Filtre
            // 
            Pan_Filtre.BackColor = System.Drawing.Color.PaleGoldenrod;
            Pan_Filtre.Dock = System.Windows.Forms.DockStyle.Top;
            Pan_Filtre.Location = new System.Drawing.Point(0, 27);
            Pan_Filtre.Name = "Pan_Filtre";
            Pan_Filtre.Size = new System.Drawing.Size(474, 28);
            Pan_Filtre.TabIndex = 33;
            // 
            // Pan_haut
            // 
            Pan_haut.BackColor = System.Drawing.Color.PaleGoldenrod;
            Pan_haut.Controls.Add(lbl_Titre);
            Pan_haut.Dock = System.Windows.Forms.DockStyle.Top;
            Pan_haut.Location = new System.Drawing.Point(0, 0);
            Pan_haut.Name = "Pan_haut";
            Pan_haut.Size = new System.Drawing.Size(474, 27);
            Pan_haut.TabIndex = 32;
            // 
            // lbl_Titre
            // 
            lbl_Titre.AutoSize = true;
            lbl_Titre.Location = new System.Drawing.Point(12, 10);
            lbl_Titre.Name = "lbl_Titre";
            lbl_Titre.Size = new System.Drawing.Size(27, 13);
            lbl_Titre.TabIndex = 0;
            lbl_Titre.Text = "xxxx";
            // 
            // frmPickerFiltreListeParam
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(476, 459);
            Controls.Add(pan_Form);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            Name = "frmPickerFiltreListeParam";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "frmPickerFiltreListeParam";
            ((System.ComponentModel.ISupportInitialize)gri_ListeCodes).EndInit();
            pan_bas.ResumeLayout(false);
            pan_Form.ResumeLayout(false);
            pan_Options.ResumeLayout(false);
            pan_Options.PerformLayout();
            Pan_haut.ResumeLayout(false);
            Pan_haut.PerformLayout();
            ResumeLayout(false);
        }
        /// <summary>
        /// gri_ListeCodes shows dv_ListeCodes, and its click, double-click and key handlers drive
        /// the tick logic.
        /// </summary>
        internal VSDataGrid gri_ListeCodes;
        internal Button btn_OK;
        internal Panel pan_bas;
        internal Panel pan_Form;
        /// <summary>
        /// The filter bar builds an expression from the grid columns; Codes_Filtrer_Liste reads its
        /// Filter and SyntaxError.
        /// </summary>
        internal VSDataGridFilterBar grf_ListeCodes;
        internal Button btn_Annuler;
        internal Button btn_Actualiser;
        internal Panel Pan_haut;
        internal Label lbl_Titre;
        /// <summary>
        /// Hosts the ctlFiltreCodeLibelle zones, which are walked to build both the row filter and
        /// the extra grid columns.
        /// </summary>
        internal Panel Pan_Filtre;
        /// <summary>
        /// Both buttons sit in pan_Options, so only one can be checked. The load sets one of them,
        /// and the saves read rad_Inclure or rad_Exclure to put ticked values on the include or the
        /// exclude side.
        /// </summary>
        internal RadioButton rad_Exclure;
        internal RadioButton rad_Inclure;
        internal Button btn_ToutCocher;
        internal Panel pan_Options;
        #endregion
    }
}
