/*
 * Lets the user inspect two kinds of saved files: an XML history file, shown as a tree in
 * trv_Histo, and an XML dataset, shown in grd_Taches with cbo_Table choosing which table is bound.
 * The history path parses the file into _claHistorique, then walks its groups from Premier_Groupe
 * through Groupe_Suivant, adding one subtree per group. The dataset path reads into _dsTache with
 * constraints off, then turns them back on; if that throws, the tables with errors are cleaned of
 * null and duplicate rows before the combo is filled and the grid bound. _dsTache is shared by
 * loading, table switching and the Button1 data viewer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using DirectPlanning;
using CalreVo.Kernel;

namespace DPL2_File_Viewer
{
	public partial class frm_Analyser : Form
	{
		

		public frm_Analyser()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replaced on each history load; kept after the tree is built.
		/// </summary>
		private claAppGestionHistorique _claHistorique = null;
		/// <summary>
		/// Null until a dataset loads; f_Affiche_Donnees does nothing while it is null.
		/// </summary>
		private dsTache1 _dsTache = null;

		// Bouton btn_Charger_Historique
		private void btn_Charger_Historique_Click(object sender, System.EventArgs e)
		{
			string w_strFichier = string.Empty;
			OpenFileDialog w_dlgOpenFile = new OpenFileDialog();
			// Both dialogs start in the same folder under the user's roaming application data.
			w_dlgOpenFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Fabrikam Labs\DirectPlanning 4\";
			w_dlgOpenFile.Multiselect = false;
			if (w_dlgOpenFile.ShowDialog() == DialogResult.OK)
				f_Charger_Historique(w_dlgOpenFile.FileName);
		}

		// Bouton btn_Charger_Dataset
		private void btn_Charger_Dataset_Click(object sender, EventArgs e)
		{
			string w_strFichier = string.Empty;
			OpenFileDialog w_dlgOpenFile = new OpenFileDialog();
			w_dlgOpenFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Fabrikam Labs\DirectPlanning 4\";
			w_dlgOpenFile.Multiselect = false;
			if (w_dlgOpenFile.ShowDialog() == DialogResult.OK)
				f_Charger_Dataset(w_dlgOpenFile.FileName);
		}

		/// <summary>
		/// Any failure in reading, parsing or walking the groups shows one message and returns
		/// before ExpandAll, so the tree can stay partly filled.
		/// </summary>
		private void f_Charger_Historique(string p_strfile)
		{
			string w_strFichier = string.Empty;
			claAppGroupeHistorique w_claGroupe, w_claPrecedent = null;
			TreeNode w_trvNodeRacine = null, w_trvNodeCur = null;

			int i = 1;

			try
			{
				w_strFichier = System.IO.File.ReadAllText(p_strfile);

				_claHistorique = new claAppGestionHistorique();
				_claHistorique.From_XML(w_strFichier);

				trv_Histo.Nodes.Clear();
				w_trvNodeRacine = new TreeNode("Historiques");
				trv_Histo.Nodes.Add(w_trvNodeRacine);
				// The current group is listed first, ahead of the chained groups.
				w_trvNodeRacine.Nodes.Add(" Groupe courant : " + _claHistorique.Groupe_Courant.Numero.ToString() + " - " + _claHistorique.Groupe_Courant.Designation);

				w_claGroupe = _claHistorique.Premier_Groupe;
				while (w_claGroupe is not null)
				{
					// On the first pass w_claPrecedent is still null, so the first group is linked
					// to no predecessor.
					w_claGroupe.Lie_Groupe_Precedent(ref w_claPrecedent);

					w_trvNodeCur = w_trvNodeRacine.Nodes.Add("Groupe : " + w_claGroupe.Numero.ToString());
					f_Ajoute_Groupe_Trv(ref w_trvNodeCur, ref w_claGroupe);
					// The predecessor must be saved before advancing, so the next group links to
					// this one.
					w_claPrecedent = w_claGroupe;
					w_claGroupe = w_claGroupe.Groupe_Suivant;
					i += 1;
				}
			}
			catch
			{
				MessageBox.Show("Erreur lors de la lecture du fichier");
				return;
			}
			trv_Histo.ExpandAll();
		}

		/// <summary>
		/// Adds the group's fields as children of p_nodeCur, then a "Modifications" node with one
		/// child per change, numbered from 1 in the dictionary's enumeration order.
		/// </summary>
		private void f_Ajoute_Groupe_Trv(ref TreeNode p_nodeCur, ref claAppGroupeHistorique p_claGroupe)
		{
			TreeNode w_trvNodeModif = null, w_trvNodeSuivant = null;
			int i = 1;

			p_nodeCur.Nodes.Add("Designation : " + p_claGroupe.Designation);
			p_nodeCur.Nodes.Add("Type: " + p_claGroupe.Type_Groupe.ToString());
			p_nodeCur.Nodes.Add("Action Initiale : " + p_claGroupe.Action_Initiale.ToString());
			p_nodeCur.Nodes.Add("Action Finale : " + p_claGroupe.Action_Finale.ToString());
			p_nodeCur.Nodes.Add("Date Debut : " + p_claGroupe.DateDebutGauche.ToString());
			p_nodeCur.Nodes.Add("Date Fin : " + p_claGroupe.DateFinGauche.ToString());
			p_nodeCur.Nodes.Add("Position initiale : " + p_claGroupe.Position_Initiale.ToString());
			p_nodeCur.Nodes.Add("Position finale : " + p_claGroupe.Position_Finale.ToString());
			w_trvNodeModif = p_nodeCur.Nodes.Add("Modifications");

			i = 1;
			foreach (claAppHistorique w_claHisto in p_claGroupe.Modifications.Values)
			{
				w_trvNodeSuivant = w_trvNodeModif.Nodes.Add(i.ToString());
				w_trvNodeSuivant.Nodes.Add("Type : " + w_claHisto.TypeElement.ToString());
				w_trvNodeSuivant.Nodes.Add("Action : " + w_claHisto.TypeAction.ToString());
				w_trvNodeSuivant.Nodes.Add("Statut : " + w_claHisto.Statut.ToString());

				string w_strValeur = string.Empty;
				// Each value is followed by ':', so values 3 and "A" give "3:A:"; a null state
				// shows an empty text.
				if (w_claHisto.EtatInitial is not null)
					foreach (object valeur in w_claHisto.EtatInitial)
						w_strValeur = w_strValeur + valeur.ToString() + ":";
				w_trvNodeSuivant.Nodes.Add("Etat Initial : " + w_strValeur);

				w_strValeur = string.Empty;
				if (w_claHisto.EtatFinal is not null)
					foreach (object valeur in w_claHisto.EtatFinal)
						w_strValeur = w_strValeur + valeur.ToString() + ":";
				w_trvNodeSuivant.Nodes.Add("Etat Final : " + w_strValeur);

				i++;
			}
		}



		/// <summary>
		/// Any exception, including one from the combo or grid binding, restores the cursor and
		/// shows a message.
		/// </summary>
		private void f_Charger_Dataset(string p_strFile)
		{
			try
			{
				this.SuspendLayout();
				this.Cursor = Cursors.WaitCursor;
				// The grid is unbound before _dsTache is replaced, so it never shows the old
				// dataset's rows.
				grd_Taches.DataSource = null;
				grd_Taches.DataMember = string.Empty;
				_dsTache = new dsTache1();
				// Loading with constraints off lets a file with nulls or duplicate keys be read;
				// turning them back on checks every row and throws if one breaks a constraint.
				_dsTache.EnforceConstraints = false;
				_dsTache.ReadXml(p_strFile);
				try
				{
					_dsTache.EnforceConstraints = true;
				}
				catch 
				{
					if (_dsTache.HasErrors)
					{
						foreach (DataTable w_dtDataTable in _dsTache.Tables)
						{
							if (w_dtDataTable.HasErrors)
							{
								// Rows with null errors are removed first, so the duplicate check
								// only compares the rows left.
								f_Supprime_Null(w_dtDataTable);
								f_Supprime_Doublons(w_dtDataTable);
							}
						}
					}

				}

				this.Cursor = Cursors.Default;
				this.ResumeLayout();
				// Filling the combo sets SelectedIndex to 0, which raises SelectedIndexChanged and
				// binds the grid once; the next call binds it again.
				f_Charger_Combo_Tables();
				f_Change_Table();
				grd_Taches.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			}
			catch 
			{
				this.Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show("Erreur lors de la lecture du fichier");
				return;
			}
			
		}

		/// <summary>
		/// Returns the selected item's Valeur as text, or an empty string when nothing is selected
		/// (index -1).
		/// </summary>
		private string f_getTable()
		{
			string w_strResult = string.Empty;

			int w_iIndex = cbo_Table.SelectedIndex;
			if (w_iIndex >= 0)
				w_strResult = (((cboItem)cbo_Table.Items[w_iIndex]).Valeur).ToString();

			return w_strResult;
		}

		private void f_Change_Table()
		{
			this.SuspendLayout();
			this.Cursor = Cursors.WaitCursor;
			// Clearing DataSource and DataMember first means the new member is resolved against
			// _dsTache alone.
			grd_Taches.DataSource = null;
			grd_Taches.DataMember = string.Empty;
			grd_Taches.DataSource = _dsTache;
			grd_Taches.DataMember = f_getTable();
			this.Cursor = Cursors.Default;
			this.ResumeLayout();
		}

		/// <summary>
		/// Builds one column per DataColumn of the selected table, binding each by column name.
		/// </summary>
		private void f_Generer_ListeChamp()
		{
			DataTable w_dtTache = _dsTache.Tables[f_getTable()];
			grd_Taches.Columns.Clear();

			foreach (DataColumn w_dtColonne in w_dtTache.Columns)
			{
				CalreVo.Controls.VSDataGridViewColumn w_VSColonne = new CalreVo.Controls.VSDataGridViewColumn();
				w_VSColonne.Name = w_dtColonne.ColumnName;
				w_VSColonne.DataColumnType = w_dtColonne.DataType;
				w_VSColonne.DataPropertyName = w_dtColonne.ColumnName;
				grd_Taches.Columns.Add(w_VSColonne);
			}
		}

		private void f_Charger_Combo_Tables()
		{
			cboItem w_item;

			cbo_Table.Items.Clear();
			w_item = new cboItem("TACHES", "TACHE");
			cbo_Table.Items.Add(w_item);
			// The first item is selected as soon as it is added, so "TACHES" is the default table.
			cbo_Table.SelectedIndex = 0;
			w_item = new cboItem("INFORMATIONS PROCESS", "TACHE_INFO_PROCESS");
			cbo_Table.Items.Add(w_item);
			w_item = new cboItem("MARQUEURS", "TACHE_MARQUEUR");
			cbo_Table.Items.Add(w_item);
			w_item = new cboItem("ELEMENTS TECHNIQUE", "TACHE_ELEMENT_TECHNIQUE");
			cbo_Table.Items.Add(w_item);
		}

		private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		private void cbo_Table_SelectedIndexChanged(object sender, EventArgs e)
		{
			f_Change_Table();
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			f_Affiche_Donnees();
		}

		/// <summary>
		/// Opens a modal viewer on the whole dataset; the form is disposed after ShowDialog
		/// returns, and any exception is swallowed.
		/// </summary>
		private void f_Affiche_Donnees()
		{
			CalreVo.Kernel.frmTableViewer w_FrmView;

			if (_dsTache is not null)
			{
				try
				{
					w_FrmView = new CalreVo.Kernel.frmTableViewer();
					w_FrmView.Ajouter_Dataset(_dsTache, "");
					w_FrmView.Formulaire_Configurer();
					w_FrmView.ShowDialog(this);
					w_FrmView.Dispose();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// For each row whose error mentions UNIQUE, compares it with the other error rows on the
		/// columns in error; if every such column is equal, the row is deleted and the inner loop
		/// stops.
		/// </summary>
		private void f_Supprime_Doublons(DataTable p_dtDataTable)
		{
			foreach (var row in p_dtDataTable.GetErrors())
			{
				if (row.RowError.ToUpper().Contains("UNIQUE"))
				{
					if (row.RowState != DataRowState.Deleted)
					{
						foreach (var row2 in p_dtDataTable.GetErrors())
						{
							if (row.RowState != DataRowState.Deleted)
							{
								if (row2.RowState != DataRowState.Deleted)
								{
									var rowIdentique = row == row2;
									if (rowIdentique is false)
									{
										var w_iColUnisQuile = 0;

										foreach (var colonne in row.GetColumnsInError())
										{
											Console.WriteLine("Comparaison entre les colonnes " + colonne.ColumnName + " ");
											Console.WriteLine($"Valeur de la colonne sur w_row {row[colonne.ColumnName]} ");
											Console.WriteLine($"Valeur de la colonne sur w_row2 {row2[colonne.ColumnName]} ");

											if (row[colonne.ColumnName].Equals(row2[colonne.ColumnName]))
											{
												w_iColUnisQuile = w_iColUnisQuile + 1;
												Console.WriteLine("Valeur de la colonne " + colonne.ColumnName + " identique détectée");
											}
										}

										// For example, with one column in error, ID, and both rows
										// holding 5, the count is 1, equal to the number of
										// columns in error, so the row is deleted.
										if (w_iColUnisQuile == row.GetColumnsInError().Count())
										{
											row.Delete();
											Console.WriteLine("Ligne supprimée");
											break;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Deletes each error row whose message contains "NULL", in any case, unless it is already
		/// deleted.
		/// </summary>
		private void f_Supprime_Null(DataTable p_dtDataTable)
		{
			foreach (var row in p_dtDataTable.GetErrors())
			{
				Console.WriteLine(row.RowError.ToUpper());
				if (row.RowError.ToUpper().Contains("NULL"))
				{
					if (row.RowState != DataRowState.Deleted)
					{
						row.Delete();
					}
				}
			}
		}
	}
}
