/*
 * Represents one task as it sits on one path of the routing layout: its identifier, task and link
 * durations, grid position, subdivision number, the nodes it follows and the TaskModel it is drawn
 * with. claParcours_Gamme creates these nodes, claVisualisationGamme fills Parents while linking
 * each node to its predecessor, and Clone copies nodes when a path splits.
 */
using System.Collections.Generic;

namespace DpWpf.Classes
{
    public class claNoeudGamme
    {
        #region Accesseurs classe
        public long Identifiant
        {
            get;
            set;
        }

        public int DureeTache
        {
            get;
            set;
        }

        public int DureeLien
        {
            get;
            set;
        }

        public int Colonne
        {
            get;
            set;
        }

        public int Ligne
        {
            get;
            set;
        }

        public int NumSubdivision
        {
            get;
            set;
        }

        /// <summary>
        /// Filled while walking the graph; the largest Colonne among the parents' TaskModels fixes
        /// where this node's column starts.
        /// </summary>
        public List<claNoeudGamme> Parents
        {
            get;
            set;
        }

        public TaskModel NoeudVisuGamme
        {
            get;
            set;
        }

        #endregion

        #region ctor
        public claNoeudGamme(long p_Identiant, int pDureeTache, int p_Duree_Lien)
        {
            Identifiant = p_Identiant;
            DureeTache = pDureeTache;
            DureeLien = p_Duree_Lien;
            // Column and line start at -1; the layout in claVisualisationGamme writes positions to
            // NoeudVisuGamme, not to these.
            Colonne = -1;
            Ligne = -1;
            Parents = new List<claNoeudGamme>();
            NoeudVisuGamme = null;
        }

        public claNoeudGamme(long p_Identiant, int pDureeTache, int p_Duree_Lien, TaskModel p_NoeudVisuGamme)
        {
            Identifiant = p_Identiant;
            DureeTache = pDureeTache;
            DureeLien = p_Duree_Lien;
            Colonne = -1;
            Ligne = -1;
            Parents = new List<claNoeudGamme>();
            NoeudVisuGamme = p_NoeudVisuGamme;
        }
        #endregion

        #region clone

        public claNoeudGamme Clone()
        {
            claNoeudGamme w_clone = new claNoeudGamme(this.Identifiant, this.DureeTache, this.DureeLien, this.NoeudVisuGamme);
            // The clone gets the same Parents list object, not a copy, so adding a parent through
            // either node changes both.
            w_clone.Parents = this.Parents;
            return w_clone;
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            return "Identifiant : " + Identifiant.ToString() + " / Durée tâche : " + DureeTache.ToString(); ;
        }
        #endregion
    }
}
