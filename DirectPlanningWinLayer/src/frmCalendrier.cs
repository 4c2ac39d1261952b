/*
 * Shows, for a chosen year, one row per week and, for each resource, the week type its calendar
 * assigns to that week, with cells coloured by week type. After construction the caller must run
 * Formulaire_Configurer: it sets the year, builds a "Liste_Semaine" table inside the shared
 * calendar dataset with one relation per resource, binds and lays out the grid on that table, then
 * fills it. Loaded resource calendars are kept in a dictionary keyed by resource code across
 * fills. Closing removes the table and its relations from the shared dataset again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DirectPlanning.AppLayer;

using Microsoft.VisualBasic;
namespace DirectPlanning.WinLayer
{
	public partial class frmCalendrier
	{
		private claBag _oBag;
		private ClaAppPlanning _oPlanning;

		/// <summary>
		/// Week table placed in dsCalendrier: columns Date, Num_Sem, Du, Au, then a code column and
		/// a "_SEM" label column per resource.
		/// </summary>
		private DataTable _oDtSource;
		/// <summary>
		/// Keyed by resource code; holds only calendars whose Charger call succeeded.
		/// </summary>
		private Dictionary<string, claAppGestionCalendrier> _olstClaCalendrier;
		/// <summary>
		/// Exposed through Actualise_Planning; no shown code sets it to true.
		/// </summary>
		private bool _blnActualisePlanning;

		/// <summary>
		/// Looked up by week type code in f_Creation_Couleur_Semaine.
		/// </summary>
		private Dictionary<string, Image> _olstCouleurSemaine;

		/// <summary>
		/// Only stores references and creates the empty dictionaries; the grid stays unbound until
		/// Formulaire_Configurer runs.
		/// </summary>
		public frmCalendrier(ref claBag p_oBag, ClaAppPlanning p_oPlanning)
		{
			// Cet appel est requis par le concepteur Windows Form.
			InitializeComponent();
			_oBag = p_oBag;
			_oPlanning = p_oPlanning;

			_olstClaCalendrier = new Dictionary<string, claAppGestionCalendrier>();
			_olstCouleurSemaine = new Dictionary<string, Image>();

			_blnActualisePlanning = false;
		}

		public bool Actualise_Planning
		{
			get
			{
				return _blnActualisePlanning;
			}
		}
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// The table and its relations live in the shared calendar dataset, so they are removed
			// on closing to let the next opening add them again; the grid lets go of the table first,
			// as the window can still be painted before it hides (Mono dispatches a pending paint
			// after a closing raised from a timer's tick) and its cells read their colours from it.
			Grille_Semaine.Datasource = null;
			f_remove_DataTable_Liste_Semaine();
			base.OnClosing(e);
		}

		#region "Evenement Onglet Calendrier"

		/// <summary>
		/// The input mode is not used, and the result is always true.
		/// </summary>
		public bool Formulaire_Configurer(eModeSaisie p_ModeSaisie)
		{
			Formulaire_Initialiser();
			Formulaire_Localiser();
			return true;
		}
		/// <summary>
		/// Order matters: the grid binds to the "Liste_Semaine" member, so the table must exist
		/// first, and the fill reads the year set on the first line.
		/// </summary>
		private void Formulaire_Initialiser()
		{
			txt_Annee.Value = _oPlanning.SysRegistre.GetDateNow(false).Year;

			f_Construire_Dataset();
			f_Configurer_Grille();
			f_Remplit_DataTable();
		}
		private void Formulaire_Localiser()
		{

		}

		/// <summary>
		/// Remplit _DataTable suivant l'année choisie
		/// </summary>
	private void f_Remplit_DataTable()
		{
			var oCalendrier = new claAppGestionCalendrier(_oBag, _oPlanning);
			// iAnneeMax is the following year, used to number weeks whose last day falls past the
			// chosen year.
			var iAnnee = Convert.ToInt16(txt_Annee.Value);
			var iAnneeMax = Convert.ToInt16(iAnnee + 1);

			f_Chargement_Calendriers();

			var DtDateDebut = oCalendrier.Get1stDayOfYear(iAnnee);
			int iNumSem = 1;
			// Premier numéro de semaine

			short iSemaine = Convert.ToInt16(iNumSem);
			// Week and year go in by ref; the week number returned becomes the number of the first
			// row.
			oCalendrier.GetWeekOfYear(DtDateDebut, ref iSemaine, ref iAnnee);
			iNumSem = iSemaine;

			do
			{

				string strDu = _oBag.Local.Format(DtDateDebut, "dd/MM");
				// A start date outside the chosen year gets its year appended, e.g. "30/12 2019"
				// when 2020 is shown.
				if (DtDateDebut.Year != iAnnee)
				{
					strDu += " " + DtDateDebut.Year;
				}


				DateTime DtDateFin = DtDateDebut.AddDays(6);
				string strAu = _oBag.Local.Format(DtDateFin, "dd/MM");
				// When the week ends in the next year, it is renumbered against iAnneeMax; a
				// result of 1 means the week counts as next year's first week, so the loop stops
				// without adding it.
				if (DtDateFin.Year != iAnnee)
				{
					strAu += " " + DtDateFin.Year;
					short iSemaineFin = Convert.ToInt16(iNumSem);
					oCalendrier.GetWeekOfYear(DtDateFin, ref iSemaineFin, ref iAnneeMax);
					iNumSem = iSemaineFin;
					if (iNumSem == 1)
					{
						break;
					}
				}

				var oRow = _oDtSource.NewRow();

				oRow["Date"] = DtDateDebut;
				oRow["Num_Sem"] = iNumSem;
				oRow["Du"] = strDu;
				oRow["Au"] = strAu;

				// Per calendar, priority is the exceptional week, then the weekly type, then the
				// year's annual type; an unknown week gets the annual type and a year the calendar
				// lacks gets empty strings. Resources without a cached calendar keep DBNull cells.
				foreach (string strKey in _olstClaCalendrier.Keys)
				{
					var oCalendrierRessource = _olstClaCalendrier[strKey];

					if (oCalendrierRessource.EstCharger)
					{
						if (oCalendrierRessource.Annees.SetAnneeCourante(iAnnee))
						{
							if (oCalendrierRessource.Semaines.Find(DtDateDebut))
							{
								if (oCalendrierRessource.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE)
								{
									oRow[strKey] = oCalendrierRessource.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE;
									oRow[strKey + "_SEM"] = oCalendrierRessource.Semaines.Enregistrement.SEMAINE_TYPERowBySEMAINE_TYPE_EXCEPTIONNELLE.LIB_SEMAINE_TYPE;
								}
								else if (oCalendrierRessource.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE)
								{
									oRow[strKey] = oCalendrierRessource.Semaines.Enregistrement.COD_SEMAINE_TYPE_HEBDO;
									oRow[strKey + "_SEM"] = oCalendrierRessource.Semaines.Enregistrement.SEMAINE_TYPERowBySEMAINE_TYPE_HEBDO.LIB_SEMAINE_TYPE;
								}
								else
								{
									oRow[strKey] = oCalendrierRessource.Annees.Enregistrement.COD_SEMAINE_TYPE_ANNUELLE;
									oRow[strKey + "_SEM"] = oCalendrierRessource.Annees.Enregistrement.SEMAINE_TYPERow.LIB_SEMAINE_TYPE;
								}
							}
							else
							{
								oRow[strKey] = oCalendrierRessource.Annees.Enregistrement.COD_SEMAINE_TYPE_ANNUELLE;
								oRow[strKey + "_SEM"] = oCalendrierRessource.Annees.Enregistrement.SEMAINE_TYPERow.LIB_SEMAINE_TYPE;
							}
						}
						else
						{
							oRow[strKey] = "";
							oRow[strKey + "_SEM"] = "";
						}
					}
				}

				_oDtSource.Rows.Add(oRow);

				// The next week starts the day after this one ends; the do-while runs at least
				// once and stops as soon as a start date leaves the chosen year.
				DtDateDebut = DtDateFin.AddDays(1);
				iNumSem += Convert.ToInt16(1);
			}
			while (!(DtDateDebut.Year != iAnnee));

		}
		/// <summary>
		/// Each resource is loaded through its calendar code; already cached ones are skipped, and
		/// a failed load is not stored, so it is tried again on the next call.
		/// </summary>
		private void f_Chargement_Calendriers()
		{
			dsRessource0.RESSOURCERow oRow;

			claAppGestionCalendrier oGestCalendrier;

			foreach (dsRessource0.RESSOURCERow oRow_loopVariable in _oPlanning.dsRessource.RESSOURCE)
			{
				oRow = oRow_loopVariable;
				if (!_olstClaCalendrier.ContainsKey(oRow.COD_RESSOURCE))
				{
					oGestCalendrier = new claAppGestionCalendrier(_oBag, _oPlanning);
					if (oGestCalendrier.Charger(oRow.COD_CALENDRIER))
					{
						_olstClaCalendrier.Add(oRow.COD_RESSOURCE, oGestCalendrier);
					}
				}
			}
		}

		/// <summary>
		/// These settings override the designer's values: columns cannot be reordered, single cells
		/// are selectable and the grid becomes editable.
		/// </summary>
		private void f_Configurer_Grille()
		{
			CalreVo.Controls.VSDataGridViewColumn oCol;
			List<CalreVo.Controls.VSDataGridViewItemDataSource> oLstDataSource;

			oLstDataSource = new List<CalreVo.Controls.VSDataGridViewItemDataSource>();

			Grille_Semaine.Datasource = _oPlanning.dsCalendrier;
			Grille_Semaine.DataMember = "Liste_Semaine";

			Grille_Semaine.AllowUserToOrderColumns = false;
			Grille_Semaine.SelectionMode = DataGridViewSelectionMode.CellSelect;
			Grille_Semaine.ReadOnly = false;

			// Built before the resource columns, which all use this list as their choice list.
			f_Remplit_Liste_Semaines(ref oLstDataSource);

			// The hidden column takes the smallest width a grid column accepts (5): a width of 0 is
			// refused by DataGridViewColumn.
			oCol = Grille_Semaine.AddColumn("Date", "Date", CalreVo.Controls.eTextBoxColumnType.DateTime, CalreVo.Controls.eDataGridViewTypeSaisie.Standard, 5, true, default, 1);
			oCol.TextAlignment = StringAlignment.Near;
			oCol.Frozen = true;
			oCol.Visible = false;
			oCol.CellTemplate.Style.BackColor = Color.LightSalmon;
			oCol.SortMode = DataGridViewColumnSortMode.NotSortable;

			// Columns 0 to 3 are frozen; Grille_Semaine_CellClick treats index 3 as the last fixed
			// column.
			oCol = Grille_Semaine.AddColumn("Sem", "Num_Sem", CalreVo.Controls.eTextBoxColumnType.Integer, CalreVo.Controls.eDataGridViewTypeSaisie.Standard, 25, true, default, 1);
			oCol.TextAlignment = StringAlignment.Center;
			oCol.Frozen = true;
			oCol.CellTemplate.Style.BackColor = Color.LightSalmon;
			oCol.SortMode = DataGridViewColumnSortMode.NotSortable;

			oCol = Grille_Semaine.AddColumn("Du", "Du", CalreVo.Controls.eTextBoxColumnType.String, CalreVo.Controls.eDataGridViewTypeSaisie.Standard, 40, true, default, 1);
			oCol.TextAlignment = StringAlignment.Near;
			oCol.Frozen = true;
			oCol.CellTemplate.Style.BackColor = Color.LightSalmon;
			oCol.SortMode = DataGridViewColumnSortMode.NotSortable;

			oCol = Grille_Semaine.AddColumn("Au", "Au", CalreVo.Controls.eTextBoxColumnType.String, CalreVo.Controls.eDataGridViewTypeSaisie.Standard, 40, true, default, 1);
			oCol.TextAlignment = StringAlignment.Near;
			oCol.Frozen = true;
			oCol.CellTemplate.Style.BackColor = Color.LightSalmon;
			oCol.SortMode = DataGridViewColumnSortMode.NotSortable;


			// Resources in ORDRE order, the same order used for the table's columns in
			// f_Construire_Dataset.
			foreach (dsRessource0.RESSOURCERow oRow in _oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows))
			{
				oCol = Grille_Semaine.AddColumn(oRow.COD_RESSOURCE, oRow.COD_RESSOURCE, CalreVo.Controls.eTextBoxColumnType.String, CalreVo.Controls.eDataGridViewTypeSaisie.ListeChoix, 100, false, oLstDataSource, 1);
				// The cell colour comes from the row reached through the relation named code +
				// "_SEM", reading the field that bears the name of RESSOURCE's COULEUR column.
				oCol.BackgroundColorType = CalreVo.Controls.VSDataGridViewBackGroundColorType.EnFonctionDesValeurs;
				oCol.BackgroundColorReference = CalreVo.Controls.VSDataGridViewBackGroundColorReference.ListeEnLigne;
				oCol.BackGroundColorRelationReference = oRow.COD_RESSOURCE + "_SEM";
				oCol.BackgroundColorFieldReference = _oPlanning.dsRessource.RESSOURCE.COULEURColumn.ColumnName;
				oCol.SortMode = DataGridViewColumnSortMode.NotSortable;
				oCol.AllowUserInput = false;

				// Hidden label column, headed by the resource name and bound to the "_SEM" field.
				oCol = Grille_Semaine.AddColumn(oRow.LIB_RESSOURCE, oRow.COD_RESSOURCE + "_SEM", CalreVo.Controls.eTextBoxColumnType.String, CalreVo.Controls.eDataGridViewTypeSaisie.ListeChoix, 150, true, oLstDataSource, 1);
				oCol.Visible = false;
				oCol.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

		}
		/// <summary>
		/// Only week types of category 1 are offered; each item carries the code, a "code : label"
		/// text and a colour swatch.
		/// </summary>
		private void f_Remplit_Liste_Semaines(ref List<CalreVo.Controls.VSDataGridViewItemDataSource> p_List)
		{
			Image oImage;
			foreach (dsCalendrier.SEMAINE_TYPERow oRow in _oPlanning.dsCalendrier.SEMAINE_TYPE)
			{
				if (oRow.CATEGORIE_SEMAINE_TYPE == 1)
				{
					oImage = f_Creation_Couleur_Semaine(oRow.COD_SEMAINE_TYPE, oRow.COULEUR);
					p_List.Add(new CalreVo.Controls.VSDataGridViewItemDataSource(oRow.COD_SEMAINE_TYPE, oRow.COD_SEMAINE_TYPE + " : " + oRow.LIB_SEMAINE_TYPE, ref oImage, "", -1));
				}
			}
		}
		/// <summary>
		/// Returns the dictionary entry when the code is present, otherwise a newly drawn 16×16
		/// square of the given colour.
		/// </summary>
		private Image f_Creation_Couleur_Semaine(string p_Code, int p_Couleur)
		{
			Image oImage = new Bitmap(16, 16);
			// Color.FromArgb(int) reads alpha from the high byte, so 0xFF00FF00 is opaque green
			// while 0x0000FF00 would be fully transparent.
			var brsCouleurSemaine = new SolidBrush(Color.FromArgb(p_Couleur));

			if (_olstCouleurSemaine.ContainsKey(p_Code))
			{
				return _olstCouleurSemaine[p_Code];
			}
			else
			{
				var oGraph = Graphics.FromImage(oImage);
				oGraph.FillRectangle(brsCouleurSemaine, new Rectangle(0, 0, 16, 16));
				oGraph.Flush();
				oGraph.Dispose();
				brsCouleurSemaine.Dispose();
			}

			return oImage;
		}

		/// <summary>
		/// Construit le DataSet (variable pour la grille Calendrier)
		/// </summary>
		private void f_Construire_Dataset()
		{
			var olstDataRelation = new List<DataRelation>();
			DataRelation oDataRelation;

			// A fresh table each call; any previous one is removed first, as a DataSet rejects a
			// second table with the same name.
			_oDtSource = new DataTable("Liste_Semaine");

			// Supprime les critères sur le dataset (pour éviter des erreurs)
			f_remove_DataTable_Liste_Semaine();
			_oPlanning.dsCalendrier.Tables.Add(_oDtSource);

			_oDtSource.Columns.Add("Date", typeof(System.DateTime));
			_oDtSource.Columns.Add("Num_Sem", typeof(int));
			_oDtSource.Columns.Add("Du", typeof(string));
			_oDtSource.Columns.Add("Au", typeof(string));
			foreach (dsRessource0.RESSOURCERow oRow in _oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows))
			{
				_oDtSource.Columns.Add(oRow.COD_RESSOURCE, typeof(string));
				_oDtSource.Columns.Add(oRow.COD_RESSOURCE + "_SEM", typeof(string));
				_oDtSource.Columns[oRow.COD_RESSOURCE + "_SEM"].MaxLength = 250;
				// Named code + "_SEM", from SEMAINE_TYPE's code to the resource column; with
				// constraints off, codes absent from SEMAINE_TYPE, such as "", are still accepted.
				oDataRelation = new DataRelation(oRow.COD_RESSOURCE + "_SEM", _oPlanning.dsCalendrier.SEMAINE_TYPE.COD_SEMAINE_TYPEColumn, _oDtSource.Columns[oRow.COD_RESSOURCE], false);
				olstDataRelation.Add(oDataRelation);
			}

			// Added once all columns exist; both tables already belong to dsCalendrier, which a
			// relation requires.
			foreach (DataRelation oDataRel_loopVariable in olstDataRelation)
			{
				oDataRelation = oDataRel_loopVariable;
				_oPlanning.dsCalendrier.Relations.Add(oDataRelation);
			}
		}

		/// <summary>
		/// Enlève la table et les relations sur le dataset
		/// </summary>
		private void f_remove_DataTable_Liste_Semaine()
		{
			DataRelation oDataRelation;

			// With no such table present, nothing is removed.
			if (_oPlanning.dsCalendrier.Tables.Contains("Liste_Semaine"))
			{
				// Walks backwards so that removing a relation does not shift the indices still to
				// visit.
				for (int iCpt = _oPlanning.dsCalendrier.Relations.Count - 1; iCpt >= 0; iCpt -= 1)
				{
					oDataRelation = _oPlanning.dsCalendrier.Relations[iCpt];
					// Every relation whose name ends in "_SEM" is removed, which covers those
					// added by f_Construire_Dataset.
					if (oDataRelation.RelationName.EndsWith("_SEM"))
					{
						if (_oPlanning.dsCalendrier.Relations.CanRemove(oDataRelation))
						{
							_oPlanning.dsCalendrier.Relations.Remove(oDataRelation);
						}
					}
				}
				// The table goes last, since a DataSet refuses to remove a table still taking part
				// in relations.
				_oPlanning.dsCalendrier.Tables.Remove("Liste_Semaine");
			}
		}

		private void txt_Annee_LeftButtonClick(object sender, EventArgs e)
		{

		}
		private void txt_Annee_RightButtonClick(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Clicking a fixed column (0 to 3) of a data row selects every resource cell of that row,
		/// from column 4 to the end; header clicks (row -1) are ignored.
		/// </summary>
		private void Grille_Semaine_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex <= 3 && e.RowIndex >= 0)
			{
				Grille_Semaine.ClearSelection();
				for (int iColonne = 4; iColonne <= Grille_Semaine.ColumnCount - 1; iColonne++)
				{
					Grille_Semaine.Rows[e.RowIndex].Cells[iColonne].Selected = true;
				}
			}
		}

		private void Grille_Semaine_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Adds one item per hit type; any other hit type adds nothing.
		/// </summary>
		private void Grille_Semaine_MenuContextuel(object sender, CalreVo.Controls.VSDataGridViewContextMenuEventArg e)
		{
			switch (e.TypeElement)
			{
				case DataGridViewHitTestType.Cell:
					{
						e.ContextMenu.Items.Add("Cellules");
						break;
					}

				case DataGridViewHitTestType.ColumnHeader:
					{
						e.ContextMenu.Items.Add("Colonne Header");
						break;
					}

				case DataGridViewHitTestType.RowHeader:
					{
						e.ContextMenu.Items.Add("Row Cellules");
						break;
					}
			}
		}
		#endregion

	}
}
