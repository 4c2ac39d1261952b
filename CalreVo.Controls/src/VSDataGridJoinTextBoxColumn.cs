/*
 * Shows, for each row of a grid bound to a DataView, a value from the parent row reached through a
 * named relation. The text is cached per view row index until Refresh clears the cache, and added
 * or modified rows are always read again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace CalreVo.Controls
{
	#region VSDataGridJoinTextBoxColumn

	/// <summary>
	/// Colonne pour le Datagrid permettant d'afficher une valeur d'une autre
	/// table liée à la colonne affichée à l'aide d'une relation parent/enfant.
	/// </summary>
	public class VSDataGridJoinTextBoxColumn : VSDataGridTextBoxColumn
	{

		private string _RelationName;
		private DataColumn _ParentField;
		/// <summary>
		/// Cache of displayed text, keyed by row index in the current view.
		/// </summary>
		private SortedList<int, string> _colData = new SortedList<int, string>();

		public VSDataGridJoinTextBoxColumn(int Table, int Column, string RelationName, DataColumn ParentField) : base(Table, Column)
		{
			_RelationName = RelationName;
			_ParentField = ParentField;
		}

		public VSDataGridJoinTextBoxColumn(int p_ColumnIndex, string RelationName, DataColumn ParentField) : base(p_ColumnIndex)
		{
			_RelationName = RelationName;
			_ParentField = ParentField;
		}

		public string RelationName
		{
			get
			{
				return _RelationName;
			}
			set
			{
				_RelationName = value;
			}
		}

		public DataColumn ParentField
		{
			get
			{
				return _ParentField;
			}
			set
			{
				_ParentField = value;
			}
		}

		/// <summary>
		/// Reads the parent row through the relation. A missing parent row or any exception yields
		/// an empty string, which is cached as well.
		/// </summary>
		protected override object GetColumnValueAtRow(CurrencyManager cm, int RowNum)
		{
			try
			{
				string _Result;
				DataRow _Row = ((DataView)cm.List)[RowNum].Row;
				// The row is read again when it is not cached, or when it is modified or added, so
				// edits show without a Refresh.
				if (_colData.ContainsKey(RowNum) == false | _Row.RowState == DataRowState.Modified || _Row.RowState == DataRowState.Added)
				{
					DataRow _ParentRow = _Row.GetParentRow(_RelationName);
					if (_ParentRow != null)
					{
						_Result = _ParentRow[_ParentField].ToString();
					}
					else
					{
						_Result = string.Empty;
					}
					_colData[RowNum] = _Result;
					return _Result;
				}
				else
				{
					return _colData[RowNum];
				}
			}
			catch (Exception ex)
			{
				_colData[RowNum] = "";
				return "";
			}
		}

		/// <summary>
		/// Empties the cache so the next paint reads every row again. Keys are view indices, so
		/// cached text belongs to whatever row held that index.
		/// </summary>
		internal override void Refresh()
		{
			_colData.Clear();
		}
	}

	#endregion
}
