using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Visualisation de tables : un onglet par table ajoutée, avec sa grille en lecture seule et
	/// son nombre de lignes.
	/// </summary>
	public class frmTableViewer : Form
	{
		private readonly List<KeyValuePair<string, DataTable>> _Tables = new List<KeyValuePair<string, DataTable>>();
		private readonly TabControl tab_Tables = new TabControl();

		public frmTableViewer()
		{
			Size = new Size(900, 600);
			StartPosition = FormStartPosition.CenterParent;
			tab_Tables.Dock = DockStyle.Fill;
			Controls.Add(tab_Tables);
		}

		/// <summary>Ajoute chaque table du DataSet, préfixée de p_strNom s'il est donné.</summary>
		public void Ajouter_Dataset(DataSet p_DataSet, string p_strNom = "")
		{
			foreach (DataTable w_Table in p_DataSet.Tables)
				Ajouter_Datatable(w_Table, p_strNom);
		}

		public void Ajouter_Datatable(DataTable p_Table, string p_strNom = "")
		{
			string w_strTitre = string.IsNullOrEmpty(p_strNom) ? p_Table.TableName : p_strNom + "." + p_Table.TableName;
			_Tables.Add(new KeyValuePair<string, DataTable>(w_strTitre, p_Table));
		}

		/// <summary>Crée les onglets des tables ajoutées.</summary>
		public void Formulaire_Configurer()
		{
			tab_Tables.TabPages.Clear();
			foreach (KeyValuePair<string, DataTable> w_Table in _Tables)
			{
				TabPage w_Page = new TabPage(w_Table.Key + " (" + w_Table.Value.Rows.Count + ")");
				DataGridView w_Grille = new DataGridView();
				w_Grille.Dock = DockStyle.Fill;
				w_Grille.ReadOnly = true;
				w_Grille.AllowUserToAddRows = false;
				w_Grille.DataSource = w_Table.Value;
				w_Page.Controls.Add(w_Grille);
				tab_Tables.TabPages.Add(w_Page);
			}
			Text = _Tables.Count == 1 ? _Tables[0].Key : string.Join(", ", _Tables.ConvertAll(t => t.Value.DataSet?.DataSetName ?? t.Key).Distinct());
		}
	}
}
