/*
 * Steps through a VSDataGridViewColumnCollection by position, reading each column from its Columns
 * and casting it to VSDataGridViewColumn. The position starts at -1, so Current throws
 * InvalidOperationException until MoveNext has succeeded once. MoveNext returns false when the
 * position reaches Count. Dispose only records that it has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public class VsDataGridViewColumnEnumerator : IEnumerator<VSDataGridViewColumn>
    {
        private VSDataGridViewColumnCollection _collection;
        private Int32 curIndex;
        private VSDataGridViewColumn curColumn;

        public VsDataGridViewColumnEnumerator(VSDataGridViewColumnCollection collection)
        {
            this._collection = collection;
            this.curIndex = -1;
            this.curColumn = null;
        }

        public VSDataGridViewColumn Current
        {
            get
            {
                if (curColumn == null)
                {
                    throw new InvalidOperationException();
                }
                return this.curColumn;
            }
        }

        public object Current1
        {
            get
            {
                if (curColumn == null)
                {
                    throw new InvalidOperationException();
                }
                return this.curColumn;
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current1;
            }
        }

        public bool MoveNext()
        {
            this.curIndex++;
            // Count is read afresh at every step, so the end test follows the collection's size at
            // that moment.
            if (this.curIndex == this._collection.Count)
            {
                return false;
            }
            this.curColumn = (VSDataGridViewColumn)_collection.Columns[curIndex];
            return true;
        }

        public void Reset()
        {
            // Only the position moves back. The last column is kept, so Current still returns it
            // until MoveNext runs.
            this.curIndex = -1;
        }

        #region IDispoble Support
        private bool disposedValue = false; // Pour détecter les appels redondants

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
            }
            this.disposedValue = true;
        }
        

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
    }
}
