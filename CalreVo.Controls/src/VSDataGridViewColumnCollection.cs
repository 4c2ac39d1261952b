/*
 * Wraps a WinForms DataGridViewColumnCollection so that columns come back typed as
 * VSDataGridViewColumn. That collection is assigned through Columns after construction. Removing
 * or clearing columns also resets the owning grid's selection and copy buffer, and clearing also
 * resets its groups. Enumeration goes through VsDataGridViewColumnEnumerator, which reads Columns
 * by position. Most members read Columns, so it must be set before they are used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VSDataGridViewColumnCollection : ICollection<VSDataGridViewColumn>, IEnumerable<VSDataGridViewColumn>
    {
        private System.Windows.Forms.DataGridViewColumnCollection _Columns;
        private VSDataGridView _DataGridView;

        public VSDataGridViewColumnCollection(VSDataGridView p_DataGrid)
        {
            this._DataGridView = p_DataGrid;
        }

        public void Dispose()
        {
            // After Dispose both references are null, so any later call that reaches Columns or
            // the grid throws NullReferenceException.
            this._DataGridView = null;
            foreach (VSDataGridViewColumn column in this)
            {
                column.Dispose();
            }
            this._Columns.Clear();
            this._Columns = null;
        }

        public System.Windows.Forms.DataGridViewColumnCollection Columns
        {
            get
            {
                return this._Columns;
            }
            set
            {
                this._Columns = value;
            }
        }
        
        public VSDataGridViewColumn this[int p_Index]
        {
            get
            {
                // The cast throws InvalidCastException when the column at that place is not a
                // VSDataGridViewColumn.
                return (VSDataGridViewColumn)this._Columns[p_Index];
            }
        }

        public VSDataGridViewColumn this[string p_Name]
        {
            get
            {
                return (VSDataGridViewColumn)this._Columns[p_Name];
            }
        }

        public void Add(VSDataGridViewColumn item)
        {
            this._Columns.Add(item);
        }

        /// <summary>
        /// The selection and copy buffer are emptied before the columns go, and the groups and row
        /// header headers are emptied after them.
        /// </summary>
        public void Clear()
        {
            this._DataGridView.ClearSelection();
            this._DataGridView.GetCopieEnCours.Clear();
            this._Columns.Clear();
            this._DataGridView.Groupes.Clear();
            this._DataGridView.RowTemplate.HeaderCell.RemoveHeaders();
        }

        public bool Contains(VSDataGridViewColumn item)
        {
            return this._Columns.Contains(item);
        }

        public void CopyTo(VSDataGridViewColumn[] array, int arrayIndex)
        {
            this._Columns.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return this._Columns.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this._Columns.IsReadOnly;
            }
        }

        public bool Remove(VSDataGridViewColumn item)
        {
            // The column's Index is read while the column is still in the grid, since a removed
            // column no longer has a position. Its selection and the copy buffer are cleared
            // before removal.
            this._DataGridView.ColumnSelectionRemove(item.Index);
            this._DataGridView.GetCopieEnCours.Clear();
            this._Columns.Remove(item);
            return false;
        }

        public IEnumerator<VSDataGridViewColumn> GetEnumerator()
        {
            return new VsDataGridViewColumnEnumerator(this);
        }

        /// <summary>
        /// Scans only to the right of ColumnIndex, in collection order rather than display order.
        /// With five columns, ColumnIndex 1, column 2 hidden and column 3 visible, column 3 is
        /// returned. ColumnIndex 4, the last, gives null at once, and so does a run of hidden
        /// columns up to the end.
        /// </summary>
        public VSDataGridViewColumn GetNextVisibleColumn(int ColumnIndex)
        {
            int index;
            if (ColumnIndex < (this._Columns.Count - 1))
            {
                index = ColumnIndex + 1;
                int num2 = this._Columns.Count - 1;
                while (index <= num2)
                {
                    if (this._Columns[index].Visible == true)
                    {
                        return (VSDataGridViewColumn)_Columns[index];
                    }
                    index++;
                }
            }
            return null;
        }

        /// <summary>
        /// Each call returns a new enumerator placed before the first column; the non-generic
        /// GetEnumerator below uses it.
        /// </summary>
        public IEnumerator GetEnumerator1()
        {
            return new VsDataGridViewColumnEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator1();
        }
    }
}
