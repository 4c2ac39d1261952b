/*
 * Records a set of grid cells being copied. Each cell becomes an element holding the cell, its
 * value at copy time, and its column and row offsets from an origin cell. Callers set the origin
 * with Point_Origine before adding cells. Add(VsDataGridViewCell) then computes the offsets and
 * updates CopyBorderStyle on the new cell and on already-added neighbours, using a row-then-column
 * dictionary of added cells. Efface and Clear set the origin to -1, and the cell Add refuses cells
 * until a new origin is set. The remaining members pass the IList contract through to the inner
 * list.
 */
using System;
using System.Collections;
using System.Windows.Forms; 
using System.Collections.Generic;

namespace CalreVo.Controls
{
    public class VsDataGridViewCopyCollection : IList<VsDataGridViewCopyElement>
    {

        #region "Attribut"

        /// <summary>
        /// Origin column index. The constructor leaves it at 0, and Efface or Clear set it to -1,
        /// which Add reads as "no origin".
        /// </summary>
        private int _intPointOrigineX;
        private int _intPointOrigineY;

        /// <summary>
        /// Copy elements in insertion order; Count, the indexer and enumeration all expose this
        /// list.
        /// </summary>
        private List<VsDataGridViewCopyElement> _oList;
        /// <summary>
        /// Added cells keyed by row index, then column index, used only to find neighbours when
        /// setting border bits. Lookups can insert empty rows and null cell entries, so a present
        /// key does not mean a cell was added there.
        /// </summary>
        private Dictionary<int, Dictionary<int, VsDataGridViewCell>> _oContigu;

        private eDataGridViewTypeSelection _eCopyType;
        private VSDataGridView _oDatagridView;

        #endregion

        #region "Propriétés"
        public VsDataGridViewCopyCollection(VSDataGridView p_DatagridView)
        {
            _oDatagridView = p_DatagridView;
            _oList = new List<VsDataGridViewCopyElement>();
            _oContigu = new Dictionary<int, Dictionary<int, VsDataGridViewCell>>();
        }

        public eDataGridViewTypeSelection CopyType
        {
            get { return _eCopyType; }
            set { _eCopyType = value;  }
        }

        public int OriginColumn
        {
            get { return _intPointOrigineX; }
        }

        public int OriginRow
        {
            get { return _intPointOrigineY; }
        }

        #endregion 

        #region "Méthodes"

        /// <summary>
        /// A null cell leaves the current origin unchanged.
        /// </summary>
        public void Point_Origine(VsDataGridViewCell p_Item)
        {
            if (p_Item != null)
            {
                _intPointOrigineX = p_Item.ColumnIndex;
                _intPointOrigineY = p_Item.RowIndex;
            }
        }

        /// <summary>
        /// Unlike Clear, this keeps the neighbour dictionary and CopyType; only the elements and
        /// the origin are reset.
        /// </summary>
        public void Efface()
        {
            _oList.Clear();
            _intPointOrigineX = -1;
            _intPointOrigineY = -1;
        }

        /// <summary>
        /// True while at least one element is held.
        /// </summary>
        public Boolean Copie_En_Cours()
        {
            return _oList.Count > 0;
        }
        #endregion 

        #region "IList"

        /// <summary>
        /// Stores the cell at its row and column, replacing any entry already there, including a
        /// null placeholder left by getColonneContigu.
        /// </summary>
        private void AddContigu(VsDataGridViewCell p_Cell)
        {
            if (!_oContigu.ContainsKey(p_Cell.RowIndex))
            {
                _oContigu.Add(p_Cell.RowIndex, new Dictionary<int, VsDataGridViewCell>());
            }
            Dictionary<int, VsDataGridViewCell> Li = _oContigu[p_Cell.RowIndex];
            if (!Li.ContainsKey(p_Cell.ColumnIndex))
            {
                Li.Add(p_Cell.ColumnIndex, p_Cell);
            }
            else
            {
                Li[p_Cell.ColumnIndex] = p_Cell;
            }

        }

        /// <summary>
        /// Returns the column dictionary for a row, creating an empty one when the row has none
        /// yet.
        /// </summary>
        private Dictionary<int, VsDataGridViewCell> getLigneContigu(int p_IntLigne)
        {
            if (!_oContigu.ContainsKey(p_IntLigne))
            {
                _oContigu.Add(p_IntLigne, new Dictionary<int, VsDataGridViewCell>());
            }
            return _oContigu[p_IntLigne];
        }

        /// <summary>
        /// Returns the cell stored at a column, or null. When the column is absent, a null entry is
        /// inserted first.
        /// </summary>
        private VsDataGridViewCell getColonneContigu(int p_intColonne, Dictionary<int, VsDataGridViewCell> p_lstColonne)
        {
            if (!p_lstColonne.ContainsKey(p_intColonne))
            {
                p_lstColonne.Add(p_intColonne, null);
            }
            return p_lstColonne[p_intColonne];
        }

        /// <summary>
        /// Clears shared border bits between the new cell and each added neighbour to its left,
        /// right, top and bottom. Left and right neighbours are searched past columns whose
        /// Selectable is false, so cells separated only by such columns count as adjacent. Each
        /// neighbour found loses one bit and the new cell loses the opposite one: left clears 1 on
        /// the neighbour and 4 on the new cell, right clears 4 and 1, top clears 8 and 2, bottom
        /// clears 2 and 8.
        /// </summary>
        private void TestContigusAdd(VsDataGridViewCell p_Cell)
        {
            int intColonne = p_Cell.ColumnIndex;
            int intLigne = p_Cell.RowIndex;
            int i = 1;
            VsDataGridViewCell oCell;
            Dictionary<int, VsDataGridViewCell> oLigne;
            //gauche 
            oLigne = getLigneContigu(intLigne);

            if (intColonne > 0)
            {
                // Steps left one column at a time while the column is not selectable. For example,
                // from column 5 with column 4 not selectable, i ends at 2 and column 3 is checked.
                while (true)
                {

                    if ((intColonne - i) <= 0)
                    {
                        break;
                    }
                    else if (_oDatagridView.Columns[(intColonne - i)].Selectable == false)
                    {
                        i++;
                    }
                    else
                    {
                        break;
                    }
                }

                if ((intColonne - i) > 0)
                {
                    oCell = getColonneContigu(intColonne - i, oLigne);
                    if (oCell != null)
                    {
                        oCell.CopyBorderStyle = oCell.CopyBorderStyle & (Byte)14;
                        p_Cell.CopyBorderStyle = p_Cell.CopyBorderStyle & (Byte)11;
                    }
                }
            }

            i = 1;
            //droite 
            if (intColonne < _oDatagridView.Columns.Count - 1)
            {
                // Same walk to the right, stopping once the index reaches the column count.
                while (true)
                {

                    if ((intColonne + i) == _oDatagridView.Columns.Count)
                    {
                        break;
                    }
                    else if (_oDatagridView.Columns[(intColonne + i)].Selectable == false)
                    {
                        i++;
                    }
                    else
                    {
                        break;
                    }
                }

                if ((intColonne + i) < _oDatagridView.Columns.Count)
                {
                    oCell = getColonneContigu(intColonne + i, oLigne);
                    if (oCell != null)
                    {
                        oCell.CopyBorderStyle = oCell.CopyBorderStyle & (Byte)11;
                        p_Cell.CopyBorderStyle = p_Cell.CopyBorderStyle & (Byte)14;
                    }
                }
            }

            // top
            if (intLigne > 0)
            {
                oLigne = getLigneContigu(intLigne - 1);
                oCell = getColonneContigu(intColonne, oLigne);
                if (oCell != null)
                {
                    oCell.CopyBorderStyle = oCell.CopyBorderStyle & (Byte)7;
                    p_Cell.CopyBorderStyle = p_Cell.CopyBorderStyle & (Byte)13;
                }
            }
            // bottom
            oLigne = getLigneContigu(intLigne + 1);

            // The row below is looked up without a bounds check; a row with no cells yields an
            // empty dictionary and so no neighbour.
            oCell = getColonneContigu(intColonne, oLigne);
            if (oCell != null)
            {

                oCell.CopyBorderStyle = oCell.CopyBorderStyle & (Byte)13;
                p_Cell.CopyBorderStyle = p_Cell.CopyBorderStyle & (Byte)7;
            }
        }

        /// <summary>
        /// Returns false and adds nothing when no origin is set. Offsets are measured from the
        /// origin: a cell at column 5, row 3 with origin column 2, row 1 gets offsets 3 and 2.
        /// Value holds the cell's value as read at this moment.
        /// </summary>
        public Boolean Add(VsDataGridViewCell p_Item)
        {
            VsDataGridViewCopyElement oVsItem = new VsDataGridViewCopyElement();

            if (_intPointOrigineX == -1 || _intPointOrigineY == -1)
                return false;

            oVsItem.Cell = p_Item;

            oVsItem.Decalage_Reference_X = p_Item.ColumnIndex - _intPointOrigineX;
            oVsItem.Decalage_Reference_Y = p_Item.RowIndex - _intPointOrigineY;
            oVsItem.Value = p_Item.Value;

            // Starts with all four bits set, so TestContigusAdd only has to clear the sides that
            // touch an added cell.
            p_Item.CopyBorderStyle = (Byte)15;
            TestContigusAdd(p_Item);
            AddContigu(p_Item);
            _oList.Add(oVsItem);
            return true;
        }

        /// <summary>
        /// Appends the element as given, with no origin check, offset calculation or border update.
        /// </summary>
        public void Add(VsDataGridViewCopyElement item)
        {
            _oList.Add(item);
        }

        /// <summary>
        /// Full reset: the elements, the neighbour dictionary, the copy type back to Aucun and the
        /// origin to -1.
        /// </summary>
        public void Clear()
        {
            _oList.Clear();
            _oContigu.Clear();
            _eCopyType = eDataGridViewTypeSelection.Aucun;

            _intPointOrigineX = -1;
            _intPointOrigineY = -1;
        }

        public bool Contains(VsDataGridViewCopyElement item)
        {
            return _oList.Contains(item);
        }

        public void CopyTo(VsDataGridViewCopyElement[] array, int arrayIndex)
        {
            _oList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _oList.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(VsDataGridViewCopyElement item)
        {
            return _oList.Remove(item);
        }

        public IEnumerator<VsDataGridViewCopyElement> GetEnumerator()
        {
            return _oList.GetEnumerator();
        }

        public int IndexOf(VsDataGridViewCopyElement item)
        {
            return _oList.IndexOf(item);
        }

        public void Insert(int index, VsDataGridViewCopyElement item)
        {
            _oList.Insert(index, item);
        }

        public VsDataGridViewCopyElement this[int index]
        {
            get
            {
                return _oList[index];
            }
            set
            {
                _oList[index] = value;
            }
        }

        public void RemoveAt(int index)
        {
            _oList.RemoveAt(index);
        }

        /// <summary>
        /// Non-generic enumerator used by the explicit IEnumerable implementation below.
        /// </summary>
        public IEnumerator GetEnumerator1()
        {
            return _oList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator1();
        }

        #endregion 

    }

    /// <summary>
    /// One copied cell: the cell itself, its value when copied and its offset from the collection's
    /// origin. Offsets default to 0 and Value to null until Add fills them.
    /// </summary>
    public class VsDataGridViewCopyElement
    {
        private int _intDecalageReferenceX;
        private int _intDecalageReferenceY;
        private Object _oValue;
        private VsDataGridViewCell _oCell;

        public VsDataGridViewCopyElement()
        {
            _intDecalageReferenceX = 0;
            _intDecalageReferenceY = 0;
            _oValue = null;
        }

        #region "Propriétés"

        public int Decalage_Reference_X
        {
            get { return _intDecalageReferenceX; }
            set { _intDecalageReferenceX = value; }
        }

        public int Decalage_Reference_Y
        {
            get { return _intDecalageReferenceY; }
            set { _intDecalageReferenceY = value; }
        }

        public Object Value
        {
            get { return _oValue; }
            set { _oValue = value; }
        }

        public VsDataGridViewCell Cell
        {
            get { return _oCell; }
            set { _oCell = value; }
        }

        #endregion 

    }
}
