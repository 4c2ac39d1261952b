/*
 * Orders and matches task evidence items, each holding a task identifier and a start date, where
 * DateTime.MaxValue stands for an unknown date. Items sort by start date, and by identifier only
 * when their dates tie. Equality and hashing look only at the identifier. claItemEvidence carries
 * these rules itself, while OrderItemEvidence applies the same rules as an outside comparer.
 */
using System;
using System.Collections.Generic;

namespace VelneTro.AppLayer
{
    public class claItemEvidence : IComparable<claItemEvidence>, IEqualityComparer<claItemEvidence>
    {
        private Int64 _IdTache;
        private DateTime _dteDebut;

        /// <summary>
        /// An item built with no arguments has identifier -1 and a MaxValue date, so it sorts after
        /// every item with a known date.
        /// </summary>
        public claItemEvidence()
        {
            _IdTache = -1;
            _dteDebut = DateTime.MaxValue;
        }

        public claItemEvidence(Int64 p_idTache, DateTime p_dteTache)
        {
            _IdTache = p_idTache;
            _dteDebut = p_dteTache;
        }

        public Int64 Id_Tache
        {
            get { return _IdTache; }
            set { _IdTache = value; }
        }
        public DateTime Date_Debut
        {
            get
            {
                return _dteDebut;
            }
            set
            {
                _dteDebut = value;
            }
        }

        /// <summary>
        /// Matches on the identifier alone, so two items for one task with different dates count as
        /// equal here even though CompareTo orders them apart.
        /// </summary>
        public bool Equals(claItemEvidence x, claItemEvidence y)
        {
            if (x.Id_Tache == y.Id_Tache)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the identifier unchanged as a long; the hash used through IEqualityComparer
        /// comes from the explicit implementation below.
        /// </summary>
        public long GetHashCode(claItemEvidence obj)
        {
            return obj.Id_Tache;
        }

        public int CompareTo(claItemEvidence other)
        {
            Int32 iId;
            Int32 idteDebut;

            iId = Id_Tache.CompareTo(other.Id_Tache);

            // A MaxValue date sorts after every known date; two MaxValue dates tie, so ordering
            // falls back to the identifier. Example: task 5 with an unknown date against task 3
            // dated today gives 1.
            if (Date_Debut == DateTime.MaxValue & other.Date_Debut == DateTime.MaxValue)
                idteDebut = 0;
            else
                idteDebut = Date_Debut.CompareTo(other.Date_Debut);


            // The date result decides first, and the identifier decides only when dates tie: on
            // the same date, tasks 3 and 7 give a negative result.
            if(idteDebut==0 && iId == 0)
            {
                return 0;
            }
            else
            {
                if (idteDebut == 0)
                {
                    return iId;
                }
                else
                {
                    return idteDebut;
                }
            }

        }

        int IEqualityComparer<claItemEvidence>.GetHashCode(claItemEvidence obj)
        {
            return obj.Id_Tache.GetHashCode();
        }
    }

    /// <summary>
    /// Lets sorting and hashing collections use the same date-then-identifier order and
    /// identifier-only equality from outside the item.
    /// </summary>
    public class OrderItemEvidence : IComparer<claItemEvidence>, IEqualityComparer<claItemEvidence>
    {
        public int Compare(claItemEvidence x, claItemEvidence y)
        {
            Int32 iId;
            Int32 idteDebut;
            
            iId = x.Id_Tache.CompareTo(y.Id_Tache);

            // Two unknown dates compare equal, as in claItemEvidence.CompareTo.
            if (x.Date_Debut == DateTime.MaxValue & y.Date_Debut == DateTime.MaxValue)
                idteDebut = 0;
            else
                idteDebut = x.Date_Debut.CompareTo(y.Date_Debut);


            if (idteDebut == 0 && iId == 0)
                return 0;
            else if (idteDebut == 0)
                    return iId;
            else
                return idteDebut;

        }

        public bool Equals(claItemEvidence x, claItemEvidence y)
        {
            if (x.Id_Tache == y.Id_Tache)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(claItemEvidence obj)
        {
            return obj.Id_Tache.GetHashCode();
        }
    }
}
