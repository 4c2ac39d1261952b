using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	public partial class frmListeMethodesCalcul : frmListeRoot
	{
		//Déclarations


		//Collection
		private claAppGestionMethodesCalculCollection _oclaGestionCollection;


		//Paramétrage de la liste
		private string _FiltreListe;

		private eTypeMethodeCalcul _TypeMethodeCalcul;
		private string _strLibMethodeCalcul;

		//Colonnes du dataView
		private string _ColumnName_Code;
		private int _IdxColCodeInterne;

		private frmDetailMethodeCalcul _frmDetail;

		private bool _blnDoitRecompiler;
		public bool DoitRecompiler
		{
			get { return _blnDoitRecompiler; }
		}

		private bool _blnDoitLancerCalcul;
		/// <summary>
		/// Demande de lancement du calcul des formules
		/// </summary>
		public bool DoitLancerCalculTaches
		{
			get { return _blnDoitLancerCalcul; }
		}

		private bool _blnDoitActualiser;
		/// <summary>
		/// Demande d'actualisation
		/// </summary>
		public bool DoitActualiser
		{
			get { return _blnDoitActualiser; }
		}

		/// <summary>
		/// Index de la colonne Active
		/// </summary>
		private int _intColActive;

		private SolidBrush _bError = new SolidBrush(Color.LightSalmon);


		#region "Constructeurs - Destructeurs"

		public frmListeMethodesCalcul() : base()
		{

			//Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();

			_blnDoitRecompiler = false;
			_blnDoitLancerCalcul = false;
			_blnDoitActualiser = false;


			_blnActionEchangeOrdre = true;

			_strColonneID = "ID";

		}

		public frmListeMethodesCalcul(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
		{

			//Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();

			// The message handlers are removed in FormClosing. The parameterless constructor
			// leaves the collection null, and the try/catch there absorbs that.
			_oclaGestionCollection = _oPlanning.MethodesCalculPlanning;
			_oclaGestionCollection.Message += f_Gestion_Message;
			_oclaGestionCollection.Message_Court += f_Gestion_Message_Court;

			_blnActionEchangeOrdre = true;

			_blnDoitRecompiler = false;
			_blnDoitLancerCalcul = false;
			_blnDoitActualiser = false;


			_strColonneID = "ID";

		}

		#endregion

		#region "déclaration"

		//Identification de la liste à afficher
		//Charge les tables dont le libellé comporte les lettres saisies par l'utilisateur

		public bool Formulaire_Configurer(eModeSaisie p_Mode, eTypeMethodeCalcul p_TypeMethodeCalcul)
		{

			//Configuration du formulaire stantard
			base.Formulaire_Configurer(p_Mode);

			string strCodeLocal;
			string strLibLocalisation;

			//Configuration des dernières données passées en paramètres
			_TypeMethodeCalcul = p_TypeMethodeCalcul;
			_strLibMethodeCalcul = claEnumAcces.GetDescription(_TypeMethodeCalcul);

			//Code ressource
			strCodeLocal = claEnumAcces.GetCodeLocalisation(_TypeMethodeCalcul);

			//Source Ressource
			strLibLocalisation = claEnumAcces.GetSourceLocalisation(_TypeMethodeCalcul, "1");

			//Description dans l'entete
			Text = _oLocal.GetText(Asy.Id_Res, "_#3698", "Formules programmables") + " : " + _oBag.Local.GetText(int.Parse(strLibLocalisation), strCodeLocal, _strLibMethodeCalcul);

			//Configuration du filtre de la liste
			_FiltreListe = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.TYPEColumn.ColumnName + "=" + ((int)_TypeMethodeCalcul).ToString();

			//On rend invisible la grille de filtrage
			grf_Liste.Visible = false;

			//Verrouillage de la barre d'outils pendant un calcul
			if (_ModeSaisie == eModeSaisie.eCalculEnCours)
			{
				// The toolbar stays locked for the whole life of the window when it is opened
				// during a calculation.
				ts_bar_Liste.Enabled = false;
			}


			//Positionne les libellés affichés en fonction de la langue
			Formulaire_Localiser();

			//Initialisation de la liste à afficher
			Formulaire_Liste_Charger();

			//Raffraichissement complet de la liste
			Formulaire_Raffraichir_Liste(null);

			//Applique le filtre à la table d'affichage
			Grille_Filtrer_Liste();

			//Indicateur de configuration du formulaire terminé
			_FormulaireCharge = true;

			return true;
		}

		private void Formulaire_Raffraichir_Barre_Status()
		{
			//la barre de status
			if (_dv_Liste.Count > 1)
			{
				// Used only for two or more rows, so the "#,###" format never receives zero. For
				// example, 1234 shows as 1,234 with the current culture's separator.
				bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2792", "%1 éléments trouvés", _dv_Liste.Count.ToString("#,###"));
			}
			else if (_dv_Liste.Count == 1)
			{
				bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2793", "1 élément trouvé");
			}
			else
			{
				bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");
			}
			bar_Status_pan_1.Text = "";

			//Efface le menu déroulant principal
			ts_popr_Liste.Items.Clear();

			//Menu déroulant
			ts_popr_Liste.Items.Add(ts_pop_Liste_Nouveau);
			ts_popr_Liste.Items.Add(ts_pop_Liste_Dupliquer);
			ts_popr_Liste.Items.Add(ts_pop_Liste_Modifier);
			ts_popr_Liste.Items.Add(ts_pop_Liste_Supprimer);


		}

		protected override void Formulaire_Localiser()
		{
			//Positionnement des libellés
			base.Formulaire_Localiser();


			//Contextuelles
			ts_btn_Liste_Nouveau.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#3708", "Nouvelle formule programmable");
			ts_btn_Liste_Dupliquer.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#3709", "Dupliquer la formule programmable");
			ts_btn_Liste_Modifier.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#3710", "Modifier la formule programmable");
			ts_btn_Liste_Supprimer.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#3711", "Supprimer la formule programmable");

			#region "Descriptions"
			switch (_TypeMethodeCalcul)
			{
				case eTypeMethodeCalcul.TempsReglage:
					lbl_Description.Text = _oLocal.GetText(Asy.Id_Res, "_#3976", "Ces formules permettent de définir automatiquement la durée de réglage en fonction de critères contextuels personnalisés.");
					break;
				case eTypeMethodeCalcul.Cadence:
					lbl_Description.Text = _oLocal.GetText(Asy.Id_Res, "_#3977", "Ces formules permettent de définir automatiquement la cadence machine en fonction de critères contextuels personnalisés.");
					break;

				case eTypeMethodeCalcul.ContraintesTechniques:
					lbl_Description.Text = _oLocal.GetText(Asy.Id_Res, "_#3978", "Ces formules permettent d'automatiser les vérifications de compatibilité technique en fonction de critères contextuels personnalisés.");
					break;
				case eTypeMethodeCalcul.Couleur:
					lbl_Description.Text = _oLocal.GetText(Asy.Id_Res, "_#3979", "Ces formules permettent de fournir une couleur en fonction d'un contexte précis, permettant de coloriser les lignes des tâches ou les zones paramétrables.");
					break;
				case eTypeMethodeCalcul.DonneeProgrammable:
					lbl_Description.Text = _oLocal.GetText(Asy.Id_Res, "_#3980", "Ces formules permettent de définir automatiquement des valeurs personnalisées en fonction d'un contexte précis.");
					break;
				case eTypeMethodeCalcul.QuantiteRS:
					lbl_Description.Text = _oLocal.GetText(Asy.Id_Res, "_#4246", "Ces formules permettent de définir automatiquement une quantité de besoin en fonction de critères contextuels personnalisés.");
					break;

			}
			#endregion
		}


		protected override void Formulaire_Liste_Charger()
		{

			//Configuration de la grille
			MethodeCalcul_Init_Grille();

			//Remplie la grille
			MethodeCalcul_Charger_Liste();

			//Ajout des menus et boutons au menu Donnée et à la barre d'outils
			MethodeCalcul_Ajouter_MenusBoutons();

		}

		public override void Formulaire_Raffraichir_Liste(object p_Code = null)
		{

			//Rafraichit la barre de status
			Formulaire_Raffraichir_Barre_Status();

			//Positionne l'enregistrement courant defini par p_Code
			if (p_Code != null)
			{
				f_Select_Code(p_Code);
			}

			//Force le rafraichissement de la grille 
			gri_Liste.Refresh();

			//S'il y a moins de deux lignes
			if (_dv_Liste.Count < 2)
			{
				//Bouton Monter - Descendre
				ts_btn_Liste_Down.Enabled = false;
				ts_btn_Liste_Up.Enabled = false;
			}
			else
			{
				//Bouton Monter - Descendre
				ts_btn_Liste_Down.Enabled = true;
				ts_btn_Liste_Up.Enabled = true;
			}

			// Duplicate, modify and delete all act on the current row, so they are disabled when
			// the list is empty.
			if (_dv_Liste.Count == 0)
			{
				//Boutons
				ts_btn_Liste_Dupliquer.Enabled = false;
				ts_btn_Liste_Modifier.Enabled = false;
				ts_btn_Liste_Supprimer.Enabled = false;
			}
			else
			{
				ts_btn_Liste_Dupliquer.Enabled = true;
				ts_btn_Liste_Modifier.Enabled = true;
				ts_btn_Liste_Supprimer.Enabled = true;

			}

		}


		private void f_Select_Code(Object p_Code)
		{
			//Positionner l'enregistrement courant defini par p_Code

			int i;

			// Any failure while searching is swallowed, and a code that is not found leaves the
			// current selection as it was.
			try
			{
				//Parcours des lignes de la liste
				for (i = 0; i <= _dv_Liste.Count - 1; i++)
				{
					//Code Principal trouvé 
					if (object.Equals(gri_Liste[i, _IdxColCodeInterne], p_Code))
					{
						//Positionner l'enregistrement trouvé
						gri_Liste.Select(i);
						break;
					}
				}
			}

			catch (Exception)
			{
			}

		}
		#endregion

		#region "Evénements"

		private void frmListeMethodesCalcul_Activated(object sender, EventArgs e)
		{
			if (Owner != null)
			{

				// Refreshes the owner each time this window is activated.
				Owner.Refresh();

			}
		}


		private void frmListeMethodesCalcul_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				_oclaGestionCollection.Message -= f_Gestion_Message;
				_oclaGestionCollection.Message_Court -= f_Gestion_Message_Court;
			}
			catch
			{ }
		}


		#endregion

		//********************************       GESTION DES LOCAL  DE LA LISTE  *******************************
		#region "Liste : La grille "

		private void MethodeCalcul_Init_Grille()
		{
			//*****************
			//*** Paramètres
			//*****************

			//Gestion de l'affichage de la liste
			DataGridTableStyle oStyle_Categorie = new DataGridTableStyle();
			// The array is sized to the last column index n for the formula type. The default
			// gives 5 columns (order, ID, name, active, error). Colour and technical-need formulas
			// add a context column, for 6. Custom-value formulas add context and return type, for
			// 7. These sizes must stay in step with the context and return-type switches further
			// down, or oCol[n] will go out of range or be left null.
			VSDataGridTextBoxColumn[] oCol = new VSDataGridTextBoxColumn[5]; // 5 Columns... 
			int n = 4;
			switch (_TypeMethodeCalcul)
			{
				case eTypeMethodeCalcul.DonneeProgrammable:
					{
						Array.Resize(ref oCol, 7);
						n = 6;
						break;
					}

				case eTypeMethodeCalcul.Couleur:
				case eTypeMethodeCalcul.LancementApplication:
					{
						Array.Resize(ref oCol, 6);
						n = 5;
						break;
					}

				default:
					{
						Array.Resize(ref oCol, 5);
						break;
					}
			}

			for (int i = 0; i <= n; i++)
			{
				oCol[i] = new VSDataGridTextBoxColumn(i);
				oCol[i].CellFormat += Grille_FormatterCellules;
			}

			gri_Liste.TableStyles.Add(oStyle_Categorie);
			oStyle_Categorie.GridColumnStyles.AddRange(oCol);
			oStyle_Categorie.GridLineStyle = DataGridLineStyle.None;
			oStyle_Categorie.MappingName = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.TableName;
			oStyle_Categorie.ReadOnly = true;
			oStyle_Categorie.RowHeadersVisible = false;
			oStyle_Categorie.AllowSorting = true;
			//***
			//***** Ordre
			oCol[0].HeaderText = "#";
			oCol[0].MappingName = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.ORDREColumn.ColumnName;
			// Width 0 keeps the order column mapped but out of sight. The visible sort comes from
			// the DataView.
			oCol[0].Width = 0;
			oCol[0].ColumnType = eTextBoxColumnType.String;

			//***** ID
			oCol[1].HeaderText = "#";
			oCol[1].MappingName = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.IDColumn.ColumnName;
			oCol[1].Width = 35;
			oCol[1].ColumnType = eTextBoxColumnType.String;
			// f_Select_Code reads the ID from this column index to find a row.
			_IdxColCodeInterne = 1;

			//***** Libelle
			oCol[2].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3712", "Nom de la formule programmable");
			oCol[2].MappingName = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.LIBELLEColumn.ColumnName;
			oCol[2].Width = 150;
			oCol[2].Autosize = true;

			//*** Contexte 
			n = 3;
			// Column positions shift with the type. For custom values: 0 order, 1 ID, 2 name, 3
			// context, 4 return type, 5 active, 6 error. Without the extra columns, active is at 3
			// and error at 4.
			switch (_TypeMethodeCalcul)
			{
				case eTypeMethodeCalcul.Couleur:
				case eTypeMethodeCalcul.DonneeProgrammable:
				case eTypeMethodeCalcul.LancementApplication:
					{
						oCol[n].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#4022", "Contexte");
						oCol[n].MappingName = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.SUP_LIBELLE_CONTEXTEColumn.ColumnName;
						oCol[n].Width = 80;
						oCol[n].Autosize = false;
						n = n + 1;
						break;
					}
			}

			//*** Type du retour 
			switch (_TypeMethodeCalcul)
			{
				case eTypeMethodeCalcul.DonneeProgrammable:
					{
						oCol[n].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3995", "Type de retour");
						oCol[n].MappingName = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.SUP_TYPE_RETOURColumn.ColumnName;
						oCol[n].Width = 80;
						oCol[n].Autosize = false;
						n = n + 1;
						break;
					}


			}

			//*** Active 
			oCol[n].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3713", "Active");
			oCol[n].MappingName = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.FLAG_ACTIFColumn.ColumnName;
			oCol[n].Width = 50;
			oCol[n].ColumnType = eTextBoxColumnType.Boolean;
			// Records where Active ended up: index 3, 4 or 5 depending on the formula type.
			_intColActive = n;
			n = n + 1;

			//*** Erreur 
			oCol[n].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0712", "Erreur");
			oCol[n].MappingName = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.SUP_FLAG_EN_ERREURColumn.ColumnName;
			oCol[n].Width = 50;
			oCol[n].ColumnType = eTextBoxColumnType.Boolean;

			gri_Liste.CalcAutosize();

			//*****************
			//*** Init 
			//*****************
			_ColumnName_Code = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.IDColumn.ColumnName;
		}

		private void MethodeCalcul_Ajouter_MenusBoutons()
		{
		}

		private void MethodeCalcul_Charger_Liste()
		{
			//Collection à lier aux lignes de la liste
			_dv_Liste = new DataView();
			_dv_Liste.Table = _oPlanning.dsMethodesCalcul.METHODES_CALCUL;
			_dv_Liste.Sort = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.ORDREColumn.ColumnName;
			// This type-only filter is replaced by Grille_Filtrer_Liste, which combines
			// _FiltreListe with any user filter.
			_dv_Liste.RowFilter = "TYPE=" + ((int)_TypeMethodeCalcul).ToString();
			gri_Liste.DataSource = _dv_Liste;
			gri_Liste.DataMember = "";

			grf_Liste.DataGrid = gri_Liste;
		}

		private void Grille_Filtrer_Liste()
		{
			//Lecture du filtre actuel

			string ltxt_Filtre = "";
			string ltxt_Erreur;
			bool bFiltreOk = true;

			this.Cursor = Cursors.WaitCursor;
			gri_Liste.UnSelectAllRows();

			ltxt_Filtre = _FiltreListe;

			//***** Filtrer par la grille de filtrage
			if (bFiltreOk)
			{
				if (grf_Liste.SyntaxError)
				{
					//Filtre incorrect : 0 lignes affichées

					bFiltreOk = false;
					_dv_Liste.RowFilter = "";
				}
				else
				{
					//Ajoute les filtres de l'utilisateur

					SqlTools.addAnd(ref ltxt_Filtre, grf_Liste.Filter);
				}
			}

			//Déclenche le filtrage de la liste en fonction des conditions choisies par l'utilisateur
			if (bFiltreOk)
			{
				try
				{
					// CaseSensitive is set on the table itself, so every view over METHODES_CALCUL
					// compares strings without case.
					_dv_Liste.Table.CaseSensitive = false;
					_dv_Liste.RowFilter = ltxt_Filtre;

				}
				catch
				{
					// An invalid filter expression clears the filter and shows a warning instead
					// of throwing.
					_dv_Liste.RowFilter = "";
					ltxt_Erreur = _oLocal.GetText(Asy.Id_Res, "_#0986", "La syntaxe d'une des expressions de filtrage est incorrecte.");
					MessageBox.Show(ltxt_Erreur, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			//Affiche le nombre d'enregitrement
			Formulaire_Raffraichir_Barre_Status();

			//par défaut, on se positionne sur le premier enregistrement
			if (_dv_Liste.Count > 0)
			{
				gri_Liste.Select(0);
			}
			this.Cursor = Cursors.Default;
		}

		private void Grille_FormatterCellules(object sender, VSFormatCellEventArgs e)
		{

			gri_Liste.SetRowBrushes(e);

			//Affiche le fond en couleur pour les formules inactives
			if (!(bool)((System.Data.DataView)gri_Liste.DataSource)[e.Row].Row["FLAG_ACTIF"])
			{
				e.BackBrush = _bError;
			}
		}

		#endregion

		#region "Evénements Override"

		public override void FilterChanged()
		{
			if (_FormulaireCharge)
			{
				Grille_Filtrer_Liste();
			}
		}

		public override void Grille_DoubleClick(object sender, VSCellPositionEventArgs e)
		{
			Action_Modifier(false);
		}

		#endregion

		#region "Procédures"

		//Réordonne les méthodes de calcul
		protected override void Interne_ActionChangeOrdre(string p_Id, int p_Ordre)
		{
			int lintIndice;
			// Ids that do not parse as int are ignored. If validation fails, the new ORDRE stays
			// in the in-memory record but is not saved.
			if (int.TryParse(p_Id, out lintIndice))
			{
				claAppGestionMethodeCalcul oGestionMethodeCalcul = _oPlanning.MethodesCalculPlanning.FindByID(lintIndice);
				if (oGestionMethodeCalcul is object)
				{
					oGestionMethodeCalcul.Enregistrement.ORDRE = p_Ordre;
					int lintErreur = -1;
					if (oGestionMethodeCalcul.Valider(ref lintErreur))
					{
						oGestionMethodeCalcul.Enregistrer();
					}
				}
			}
		}

		protected override void Action_Nouveau()
		{

			_frmDetail = new frmDetailMethodeCalcul(_oBag, _oPlanning, this);
			_frmDetail.Formulaire_Configurer(eModeSaisie.Ajout, _TypeMethodeCalcul);

			// _frmDetail stays set while the dialog is shown so that the message handlers stay
			// silent, and it is cleared once the dialog is disposed.
			if (_frmDetail.ShowDialog(this) == DialogResult.OK)
			{
				_SaisieEnregistree = true;

				//Raffraichit la grille
				Formulaire_Raffraichir_Liste();

				// A new formula only needs recompiling. No recalculation of tasks is requested.
				_blnDoitRecompiler = true;

			}

			_frmDetail.Dispose();
			_frmDetail = null;

		}


		protected override void Action_Modifier(bool p_Dupliquer)
		{
			// -1 means no current row.
			if (gri_Liste.CurrentRowIndex == -1)
			{
				return;
			}

			_frmDetail = new frmDetailMethodeCalcul(_oBag, _oPlanning, this);
			long lngCode;

			DataRowView drw = _dv_Liste[gri_Liste.CurrentRowIndex];
			// The unboxing cast needs the ID column to hold a long exactly. Any other numeric type
			// throws here.
			lngCode = (long)drw.Row[_ColumnName_Code];

			//**** Prépare la fenetre en mode calcul
			if (_oPlanning.ModeSaisie == eModeSaisie.eCalculEnCours)
			{
				// The Contexte field is unboxed as sbyte before the enum conversion, so the column
				// type must be sbyte.
				_frmDetail.Formulaire_Configurer(eModeSaisie.eCalculEnCours, _TypeMethodeCalcul, lngCode, (eContexteExecution)(sbyte)drw.Row["Contexte"]);
			}
			else
			{
				//**** Prépare la fenetre selon paramètre dupliquer
				if (p_Dupliquer)
				{
					_frmDetail.Formulaire_Configurer(eModeSaisie.Duplication, _TypeMethodeCalcul, lngCode, (eContexteExecution)(sbyte)drw.Row["Contexte"]);
				}
				else
				{
					_frmDetail.Formulaire_Configurer(eModeSaisie.Modification, _TypeMethodeCalcul, lngCode, (eContexteExecution)(sbyte)drw.Row["Contexte"]);
				}
			}



			if (_frmDetail.ShowDialog(this) == DialogResult.OK)
			{
				//Raffraichit la grille
				Formulaire_Raffraichir_Liste();

				_SaisieEnregistree = true;
			}

			//Simule le recalcul en cas de modification
			if (_frmDetail.MethodeCalcul is object && _frmDetail.MethodeCalcul.Doit_Recompiler)
			{
				if (_frmDetail.MethodeCalcul.Affectations.Count > 0)
				{
					_blnDoitLancerCalcul = true;
				}
				_blnDoitRecompiler = true;
			}

			//Le champs actif a été modifié, on recalcul si la méthode est désactivée
			if (_frmDetail.MethodeCalcul is object && _frmDetail.ModificationActif && _frmDetail.MethodeCalcul.Actif == false)
			{
				_blnDoitActualiser = true;
			}

			_frmDetail.Dispose();
			_frmDetail = null;

		}


		protected override void Action_Supprimer()
		{
			// Deleting is not allowed while a calculation is running.
			if (_oPlanning.ModeSaisie == eModeSaisie.eCalculEnCours)
			{
				return;
			}

			if (gri_Liste.CurrentRowIndex == -1)
			{
				return;
			}

			//Lit le code principal de l'enregistrement sélectionné dans la grille
			long lngCode = (long)_dv_Liste[(gri_Liste.CurrentRowIndex)].Row[_ColumnName_Code];

			//Permettre la remonté des message d'erreurs
			_oclaGestionCollection.Active_Evenement_Message = true;

			//Cherche le code correspondant au numéro d'enregistrement sélectionné
			claAppGestionMethodeCalcul oMethodeCalcul = _oclaGestionCollection.FindByID(lngCode);

			if (oMethodeCalcul is null)
			{
				return;
			}

			// Anything other than an explicit No goes on to delete.
			if (MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3904", "Désirez-vous supprimer la formule ' %1 ' ?", oMethodeCalcul.Libelle), "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			//Suppression en cascade dans la gestion
			_oclaGestionCollection.Supprimer(oMethodeCalcul.Identifiant);

			int lintErreur = -1;

			//La suppression est complète, on peut valider
			if (_oclaGestionCollection.Valider(ref lintErreur))
			{
				_oclaGestionCollection.Enregistrer();
				_SaisieEnregistree = true;
				_blnDoitRecompiler = true;

				Formulaire_Raffraichir_Liste();
			}
		}

		#endregion

		#region "GESTION DES RETOURS D'ERREURS"

		private void f_Gestion_Message(string p_strMessage, string p_strTitre, System.Windows.Forms.MessageBoxButtons p_Boutons, System.Windows.Forms.MessageBoxOptions p_Options, System.Windows.Forms.MessageBoxDefaultButton p_BouttonDefaut, System.Windows.Forms.MessageBoxIcon p_Icon, AppGestionArg p_Args)
		{
			// While a detail window is open, collection messages are dropped and p_Args.Retour is
			// left unchanged.
			if (_frmDetail is object)
			{
				//La fenetre est affichée par dessus le message donc on ne veut pas afficher d'erreur 
				return;
			}

			//Est ce que le formulaire est ouvert
			if (Visible)
			{
				p_Args.Retour = MessageBox.Show(this, p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
			}
			else
			{
				// When this window is hidden, the message box is owned by the first open form of
				// the application.
				p_Args.Retour = MessageBox.Show(System.Windows.Forms.Application.OpenForms[0], p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
			}
		}


		private void f_Gestion_Message_Court(string p_strMessage, string p_strTitre, System.Windows.Forms.MessageBoxButtons p_Boutons, System.Windows.Forms.MessageBoxIcon p_Icon, AppGestionArg p_Args)
		{
			if (_frmDetail is object)
			{
				//La fenetre est affichée par dessus le message donc on ne veut pas afficher d'erreur 
				return;
			}

			//Est ce que le formulaire est ouvert
			if (Visible)
			{
				p_Args.Retour = MessageBox.Show(this, p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
			}
			else
			{
				p_Args.Retour = MessageBox.Show(System.Windows.Forms.Application.OpenForms[0], p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
			}
		}

		#endregion


		private void frmListeMethodesCalcul_Resize(object sender, EventArgs e)
		{
			// Keeps the close button 25 pixels from the right edge after a resize.
			btn_Fermer.Left = Width - btn_Fermer.Width - 25;
		}
	}
}
