/*
 * Row collection for VSDataGridView whose members hide the base ones with versions typed to
 * VSDataGridViewRow. Each member forwards to the base collection, and Item casts what it returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CalreVo.Controls
{
    public class VSDataGridViewRowCollection : DataGridViewRowCollection
    {

        /// <summary>
        /// Binds the collection to its grid through the base constructor.
        /// </summary>
        public VSDataGridViewRowCollection(VSDataGridView p_VsDataGridView)
            : base(p_VsDataGridView)
        { }

        /// <summary>
        /// Removes every row from the grid; it does not call Dispose on the rows.
        /// </summary>
        public void Dispose()
        {
            Clear();
        }

        /// <summary>
        /// Adds a fresh VSDataGridViewRow and returns its index.
        /// </summary>
        public int Add()
        {
            return Add(new VSDataGridViewRow());
        }

        public override int AddCopies(int indexSource, int count)
        {
            return base.AddCopies(indexSource, count);
        }

        /// <summary>
        /// These are new members, not overrides, so a call made through a DataGridViewRowCollection
        /// reference reaches the base method instead.
        /// </summary>
        new public int Add(VSDataGridViewRow dataGridViewRow)
        {
            return base.Add(dataGridViewRow);
        }

        new public bool Contains(VSDataGridViewRow dataGridViewRow)
        {
            return base.Contains(dataGridViewRow);
        }

        new public DataGridViewElementStates GetRowState(int rowIndex)
        {
            return base.GetRowState(rowIndex);
        }

        new public void Insert(int rowIndex, params object[] values)
        {
            base.Insert(rowIndex, values);
        }

        new public void Insert(int rowIndex, VSDataGridViewRow dataGridViewRow)
        {
            base.Insert(rowIndex, dataGridViewRow);
        }

        new public void InsertRange(int rowIndex, params VSDataGridViewRow[] dataGridViewRows)
        {
            base.InsertRange(rowIndex, dataGridViewRows);
        }

        new public void Remove(VSDataGridViewRow dataGridViewRow)
        {
            base.Remove(dataGridViewRow);
        }

        /// <summary>
        /// Throws InvalidCastException if the row at that index is not a VSDataGridViewRow.
        /// </summary>
        new public VSDataGridViewRow Item(int index)
        {
            return (VSDataGridViewRow)base[index];
        }
    }
}
