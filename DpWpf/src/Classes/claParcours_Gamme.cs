/*
 * Holds one path through the routing graph as an ordered list of nodes, plus an index and a weight
 * used to sort paths. claVisualisationGamme creates a path per start node, clones it at each fork,
 * and adds nodes with Ajoute_Noeud. Ajoute_Noeud reuses a node already on the path with the same
 * identifier and ties each new node to the TaskModel the visualisation keeps per identifier.
 * Calcul_Poids then derives the weight from the nodes and their parent links.
 */
using System.Collections.Generic;

namespace DpWpf.Classes
{
    public class claParcours_Gamme
    {
        /// <summary>
        /// Shared by all instances and never reset here, so indices keep rising across successive
        /// layouts; each constructor call, including the one in Clone, takes the next value, the
        /// first being 1.
        /// </summary>
        public static int CompteurIndice;
        private int _Indice;
        private List<claNoeudGamme> _lstTaches;
        private readonly claVisualisationGamme _claVisuGamme;
        private int _intPoids;

        #region ctor
        public claParcours_Gamme(claVisualisationGamme claVisuGamme)
        {
            _Indice = CompteurIndice=CompteurIndice+1;
            _lstTaches = new List<claNoeudGamme>();
            _claVisuGamme = claVisuGamme;
            _intPoids = 0;
        }
        #endregion

        #region accesseurs classes
        public int Indice
        {
            get { return _Indice; }
            set { _Indice = value; }
        }

        public List<claNoeudGamme> Taches
        {
            get { return _lstTaches; }
            set { _lstTaches = value; }
        }

        public int Poids
        {
            get { return _intPoids; }
            set { _intPoids = value; }
        }
        #endregion

        #region clone
        public claParcours_Gamme Clone()
        {
            // Nodes are cloned one by one, so the copy can be extended without touching this path,
            // but the clone gets a fresh Indice.
            claParcours_Gamme w_clone = new claParcours_Gamme(this._claVisuGamme);
            foreach (claNoeudGamme w_tache in this.Taches)
            {
                w_clone.Taches.Add(w_tache.Clone());
            }
            w_clone.Poids = this.Poids;
            return w_clone;
        }
        #endregion

        #region Méthodes de la classe

        /// <summary>
        /// Cette méthode est utilisé pour ajouter un nouveau noeud à la liste de taches. Contrôle sur l'identifiant de la tache que l'on ajoute.
        /// </summary>
        /// <param name="p_Noeud">Noeud qui sera ajouté à la liste de taches.</param>
        /// <param name="pDureeTache">Durée de la tache.</param>
        /// <param name="p_Duree_Lien">Durée du lien.</param>
        public claNoeudGamme Ajoute_Noeud(INoeudReelVisu p_Noeud, int pDureeTache, int p_Duree_Lien)
        {
            // The new node is built before the lookup and dropped when the identifier is already
            // on the path; in that case the durations passed in are ignored and the existing node
            // is returned.
            claNoeudGamme w_NoeudClaVisu = new claNoeudGamme(p_Noeud.lngIdentifiant, pDureeTache, p_Duree_Lien);
            claNoeudGamme w_NoeudRecherche = _lstTaches.Find(t => t.Identifiant == p_Noeud.lngIdentifiant);
            if (w_NoeudRecherche == null)
            {
                w_NoeudClaVisu.NoeudVisuGamme = this._claVisuGamme.getTacheVisu(p_Noeud);
                _lstTaches.Add(w_NoeudClaVisu);
                return w_NoeudClaVisu;
            }
            return w_NoeudRecherche;
        }

        public claNoeudGamme Ajoute_Noeud(INoeudReelVisu p_Noeud)
        {
            claNoeudGamme w_NoeudClaVisu = new claNoeudGamme(p_Noeud.lngIdentifiant, p_Noeud.Duree_Tache, p_Noeud.Duree_Lien);
            w_NoeudClaVisu.NumSubdivision = p_Noeud.NumSudivision;
            claNoeudGamme w_NoeudRecherche = _lstTaches.Find(t => t.Identifiant == p_Noeud.lngIdentifiant);
            if (w_NoeudRecherche == null)
            {
                w_NoeudClaVisu.NoeudVisuGamme = this._claVisuGamme.getTacheVisu(p_Noeud);
                _lstTaches.Add(w_NoeudClaVisu);
                return w_NoeudClaVisu;
            }
            return w_NoeudRecherche;
        }

        /// <summary>
        /// Cette méthode est utilisé pour le calcul du poids de la branche.
        /// </summary>
        public void Calcul_Poids()
        {
            // Weight is the node count plus one for every parent beyond the first: three nodes,
            // one of them with three parents, give 3 + 2 = 5.
            _intPoids = _lstTaches.Count;
            foreach (claNoeudGamme w_noeud in _lstTaches)
            {
                if (w_noeud.Parents.Count > 1)
                {
                    _intPoids += (w_noeud.Parents.Count - 1);
                }
            }
        }
        #endregion
    }
}
