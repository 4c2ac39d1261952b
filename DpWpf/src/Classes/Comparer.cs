/*
 * Three comparers order planning items for sorting. Two of them order claParcours_Gamme routes,
 * one by the Identifiant of each route's first task and one by Poids, and each has a flag set at
 * construction that flips the order. The third orders INoeudReelVisu nodes by NumSudivision, then
 * by lngIdentifiant.
 */
using DirectPlanning;
using System.Collections.Generic;

namespace DpWpf.Classes
{
    /// <summary>
    /// Routes with no tasks sort before routes with tasks, and a null on either side counts as
    /// equal.
    /// </summary>
    public class ComparerFistTaskGamme : IComparer<claParcours_Gamme>
    {
        #region Private

        /// <summary>
        /// When false (the default), larger first-task Identifiant values come first; when true,
        /// smaller ones do. Example: Identifiant 5 against 9 returns 1 when false, so 9 sorts
        /// first, and -1 when true.
        /// </summary>
        private bool blnTriDescendant;

        #endregion
        #region Constructors

        public ComparerFistTaskGamme(bool p_Descendig = false) => blnTriDescendant = p_Descendig;

        #endregion
        public int Compare(claParcours_Gamme x, claParcours_Gamme y)
        {
            if(x == null || y == null)  return 0;
            if (x.Taches.Count == 0 && y.Taches.Count == 0) return 0;
            if (x.Taches.Count == 0 && y.Taches.Count != 0) return -1;
            if (x.Taches.Count != 0 && y.Taches.Count == 0) return 1;
            if (blnTriDescendant)
            {
                if (x.Taches[0].Identifiant > y.Taches[0].Identifiant) return 1;
                else if (x.Taches[0].Identifiant < y.Taches[0].Identifiant) return -1;
                else return 0;
            }
            else
            {
                if (x.Taches[0].Identifiant > y.Taches[0].Identifiant) return -1;
                else if (x.Taches[0].Identifiant < y.Taches[0].Identifiant) return 1;
                else return 0;
            }
        }
    }

    public class ComparerGamme : IComparer<INoeudReelVisu>
    {
        /// <summary>
        /// Higher NumSudivision comes first, and equal subdivisions fall back to ascending
        /// lngIdentifiant. Example: (2, 7) sorts before (1, 3), and (1, 3) sorts before (1, 8).
        /// </summary>
        public int Compare(INoeudReelVisu x, INoeudReelVisu y)
        {
            // order descendand
            if (x.NumSudivision == y.NumSudivision)
            {
                return (x.lngIdentifiant.CompareTo(y.lngIdentifiant));
            }
            else
            {
                return (y.NumSudivision.CompareTo(x.NumSudivision));
            }
        }
    }

    public class ComparerParcoursGamme : IComparer<claParcours_Gamme>
    {
        #region Private

        /// <summary>
        /// Works like the flag in ComparerFistTaskGamme but on Poids: false puts heavier routes
        /// first and true puts lighter ones first.
        /// </summary>
        private bool blnTriDescendant;

        #endregion
        #region Constructors

        public ComparerParcoursGamme(bool p_Descendig = false) => blnTriDescendant = p_Descendig;

        #endregion
        public int Compare(claParcours_Gamme x, claParcours_Gamme y)
        {
            if(x == null || y == null)
                return 0;

            if (blnTriDescendant)
            {
                if (x.Poids > y.Poids) return 1;
                else if (x.Poids < y.Poids) return -1;
                else return 0;
            }
            else
            {
                if (x.Poids > y.Poids) return -1;
                else if (x.Poids < y.Poids) return 1;
                else return 0;
            }
        }
    }
}
