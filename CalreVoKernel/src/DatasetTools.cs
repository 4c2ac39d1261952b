using System.Data;

namespace CalreVo.Kernel
{
	public static class DatasetTools
	{
		/// <summary>
		/// Copie dans p_Destination la valeur de chaque colonne de p_Source qui existe sous le même
		/// nom dans la table de destination et n'y est pas en lecture seule.
		/// </summary>
		public static void CopyRow(DataRow p_Source, ref DataRow p_Destination)
		{
			foreach (DataColumn w_Colonne in p_Source.Table.Columns)
			{
				DataColumn w_Cible = p_Destination.Table.Columns[w_Colonne.ColumnName];
				if (w_Cible != null && !w_Cible.ReadOnly)
					p_Destination[w_Cible] = p_Source[w_Colonne];
			}
		}

		/// <summary>Nombre de lignes non supprimées de la table.</summary>
		public static int GetRowCount(DataTable p_Table)
		{
			return p_Table.Select("", "", DataViewRowState.CurrentRows).Length;
		}

		public static bool HasChanges(DataSet p_DataSet)
		{
			return p_DataSet.HasChanges();
		}
	}
}
