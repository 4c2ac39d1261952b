/*
 * Holds a grid's header groups in a dictionary keyed by int and gives each group a path to its
 * siblings. Add stores a group and sets its VsGroupeCollection back-reference, which the group's
 * Paint and HighLight setter use. getPrevious and getNext look for neighbours at the key minus one
 * and plus one, so neighbours are found only when keys are consecutive. ChangeHighLightGroup keeps
 * a single group highlighted.
 */
using System.Collections.Generic;

namespace CalreVo.Controls
{
    public class VSDatagridViewHeaderGroupCollection : IDictionary<int, VSDatagridViewHeaderGroup>
    {
        VSDataGridView _oGrid;
        Dictionary<int, VSDatagridViewHeaderGroup> _tabGroupes;
        bool _blnScrolling;
        public VSDatagridViewHeaderGroupCollection(VSDataGridView p_VSDatagridView)
        {
            _oGrid = p_VSDatagridView;
            _tabGroupes = new Dictionary<int, VSDatagridViewHeaderGroup>();
        }
        public bool Scrolling
        {
            get { return _blnScrolling; }
            set { _blnScrolling = value; }
        }
        /// <summary>
        /// Repaints the member headers of every group.
        /// </summary>
        public void Invalidate()
        {
            foreach (VSDatagridViewHeaderGroup g in _tabGroupes.Values)
            {
                g.Invalidate();
            }
        }
        /// <summary>
        /// Clearing the others goes through their HighLight setter, which calls back here only when
        /// set to true, so this does not recurse.
        /// </summary>
        public void ChangeHighLightGroup(VSDatagridViewHeaderGroup p_group)
        {
            foreach (VSDatagridViewHeaderGroup g in _tabGroupes.Values)
            {
                if (g != p_group)
                {
                    if (g.HighLight)
                        g.HighLight = false;
                }
            }
        }
        /// <summary>
        /// Returns the group at the key one below p_Value's, or p_Value itself when there is none;
        /// the group's Paint takes that self-return to mean no previous group. Example: with keys
        /// 0, 1 and 2, the group at 1 gets the group at 0, and the group at 0 gets itself.
        /// </summary>
        public VSDatagridViewHeaderGroup getPrevious(VSDatagridViewHeaderGroup p_Value)
        {
            int idx = 0;
            foreach (int key in this.Keys)
            {
                if (this[key] == p_Value)
                {
                    idx = key;
                    break;
                }
            }
            idx--;
            if (!this.ContainsKey(idx))
                return p_Value;

            return this[idx];
        }
        /// <summary>
        /// Works like getPrevious but looks one key up, and returns null instead of p_Value when no
        /// group follows.
        /// </summary>
        public VSDatagridViewHeaderGroup getNext(VSDatagridViewHeaderGroup p_Value)
        {
            int idx = 0;
            foreach (int key in this.Keys)
            {
                if (this[key] == p_Value)
                {
                    idx = key;
                    break;
                }
            }
            idx++;

            if (!this.ContainsKey(idx))
                return null;
            return this[idx];
        }
        #region IDictionary<int,VSDatagridViewHeaderGroup> membres
        public void Add(KeyValuePair<int, VSDatagridViewHeaderGroup> item)
        {
        }
        public void Clear()
        {
            _tabGroupes.Clear();
        }
        public bool Contains(KeyValuePair<int, VSDatagridViewHeaderGroup> item)
        {
            return false;
        }
        public void CopyTo(KeyValuePair<int, VSDatagridViewHeaderGroup>[] array, int arrayIndex)
        {
        }
        public int Count
        {
            get { return _tabGroupes.Count; }
        }
        public bool IsReadOnly
        {
            get { return false; }
        }
        public bool Remove(KeyValuePair<int, VSDatagridViewHeaderGroup> item)
        {
            return false;
        }
        /// <summary>
        /// The back-reference is set before Dictionary.Add, so a duplicate key throws
        /// ArgumentException with the group already pointing at this collection.
        /// </summary>
        public void Add(int key, VSDatagridViewHeaderGroup value)
        {
            value.VsGroupeCollection = this;
            _tabGroupes.Add(key, value);
        }
        public bool ContainsKey(int key)
        {
            return _tabGroupes.ContainsKey(key);
        }
        public VSDatagridViewHeaderGroup this[int key]
        {
            get
            {
                return _tabGroupes[key];
            }
            // Replacing through the indexer does not set the group's back-reference, unlike Add.
            set
            {
                _tabGroupes[key] = value;
            }
        }
        public ICollection<int> Keys
        {
            get { return _tabGroupes.Keys; }
        }
        /// <summary>
        /// Leaves the removed group's VsGroupeCollection pointing at this collection.
        /// </summary>
        public bool Remove(int key)
        {
            return _tabGroupes.Remove(key);
        }
        public bool TryGetValue(int key, out VSDatagridViewHeaderGroup value)
        {
            return _tabGroupes.TryGetValue(key, out value);
        }
        public ICollection<VSDatagridViewHeaderGroup> Values
        {
            get { return _tabGroupes.Values; }
        }
        #endregion
        #region IEnumerable<KeyValuePair<int,VSDatagridViewHeaderGroup>> membres
        public IEnumerator<KeyValuePair<int, VSDatagridViewHeaderGroup>> GetEnumerator()
        {
            return _tabGroupes.GetEnumerator();
        }
        #endregion
        #region IEnumerable membres
        public System.Collections.IEnumerator GetEnumerator1()
        {
            return _tabGroupes.GetEnumerator();
        }
        /// <summary>
        /// The non-generic enumerator yields the same KeyValuePair entries as the generic one.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator1();
        }
        #endregion
    }
}
