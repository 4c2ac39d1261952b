using System;
using System.Collections.Generic;
using System.Linq;

namespace DpWpf.Classes
{
    /// <summary>
    /// Turns a routing graph into routes and places each task on a grid of columns and lines. Both
    /// start at 1.
    /// </summary>
    public class claVisualisationGamme
    {
        #region parametres et propriétés de la classe

        private List<TaskModel> _lstVisuTaches;
        private List<INoeudReelVisu> _Gamme;
        private List<claParcours_Gamme> _lstBranches;


        #endregion

        #region constructeur

        public claVisualisationGamme()
        {
            _lstVisuTaches = new List<TaskModel>();
            _Gamme = new List<INoeudReelVisu>();
        }

        public claVisualisationGamme(List<INoeudReelVisu> p_gamme) : this()
        {
            _Gamme = p_gamme;
        }

        public DateTime DateDebutAffichage { get; set; }

        public DateTime DateFinAffichage { get; set; }

        #endregion

        #region fonctions

        /// <summary>
        /// Cette méthode renvoi les parcours de la gamme
        /// </summary>
        public List<claParcours_Gamme> Branches()
        {
            return _lstBranches;
        }

        /// <summary>
        /// Cette méthode renvoi la liste des taches filles la gamme
        /// </summary>
        /// <returns>Retourne un objet de type List<INoeudReelVisu> contenant les taches filles de la gamme.</returns>
        public List<INoeudReelVisu> Gamme()
        {
            return _Gamme;
        }

        /// <summary>
        /// Cette méthode renvoi les objets qui seront affichés par le contrôle TaskView.
        /// </summary>
        public List<TaskModel> ListeTaches()
        {
            return _lstVisuTaches;
        }

        public long NbColonnes { get; private set; }
        public long NbLignes { get; private set; }
        #endregion

        #region Méthodes
        #region Méthodes visu
        /// <summary>
        /// Cette méthode renvoi le noeud visu gamme en fonction de son identifiant.
        /// </summary>
        /// <param name="p_Identifiant">Identifiant du noeud à rechercher.</param>
        /// <returns>Le noeud visu gamme en fonction de son identifiant.</returns>
        public TaskModel getTacheVisu(long p_Identifiant)
        {
            TaskModel w_tache = _lstVisuTaches.Find(x => x.Identifiant == p_Identifiant);
            if (w_tache == null)
            {
                return null;
            }
            return  w_tache;
        }

        /// <summary>
        /// Cette méthode renvoi le noeud visu gamme en fonction du noeud réel de la gamme.
        /// </summary>
        /// <param name="pNoeud">Le noeud réel de la gamme.</param>
        /// <returns>Le noeud visu gamme en fonction de son identifiant passé en paramètre.</returns>
        public TaskModel getTacheVisu(INoeudReelVisu pNoeud)
        {
            // Creates and stores the TaskModel the first time an id is seen. Later calls with the
            // same id return that same instance.
            TaskModel w_tache = _lstVisuTaches.Find(x => x.Identifiant == pNoeud.lngIdentifiant);
            if (w_tache == null)
            {
                w_tache = new TaskModel(pNoeud);
                _lstVisuTaches.Add(w_tache);
            }
            return w_tache;
        }

        /// <summary>
        /// Cette méthode contrôle si une tache peut être insérée à la ligne spécifiée en paramètre.
        /// </summary>
        /// <param name="p_Colonne">Colonne à controller pour y insérer une tache.</param>
        /// <param name="p_Ligne">Ligne à controller pour y insérer une tache.</param>
        /// <returns>Booléen indiquant si la tache peut être insérée à la colonne et ligne spécifiés en paramètre.</returns>
        public bool getTacheAPosition(long p_Colonne, long p_Ligne)
        {
            TaskModel w_tache = _lstVisuTaches.Find(x => x.Colonne == p_Colonne && x.Ligne == p_Ligne);
            if (w_tache == null)
            {
                return false;
            }
            return true;
        }
        #endregion


        #region calcul_gamme

        /// <summary>
        /// Cette méthode déclenche le calcul des tâches à afficher dans le contrôle TaskView.
        /// </summary>
        /// <param name="p_List">Liste des noeuds composant la gamme.</param>
        public void Calcul_Gamme(List<INoeudReelVisu> p_List)
        {
            f_Rechargement();

            _Gamme = p_List;
            Calcul_Gamme();
        }
        private void f_Rechargement()
        {
            if (this._lstVisuTaches != null)
            {
                this._lstVisuTaches.Clear();
            }
            if (this._lstBranches != null)
            {
                this._lstBranches.Clear();
            }
            if (this._Gamme != null)
            {
                this._Gamme = new List<INoeudReelVisu>();
            }
        }
        /// <summary>
        /// Cette méthode déclenche le calcul des tâches à afficher dans le contrôle TaskView.
        /// </summary>
        public void Calcul_Gamme()
        {
            if (_Gamme == null)
            {
                return;
            }
            List<claParcours_Gamme> lst_parcours = new List<claParcours_Gamme>();
            // Nodes are sorted before the walk, so the order of the routes follows ComparerGamme.
            _Gamme.Sort((new ComparerGamme()));
            foreach (INoeudReelVisu w_noeud in _Gamme)
            {
                // A node with no incoming link starts a route. A graph with no such node yields no
                // route and an empty grid.
                if (w_noeud.Entrant.Count == 0)
                {
                    lst_parcours.AddRange(f_Parcours_Gamme(w_noeud));
                }
            }
            lst_parcours.Sort((new ComparerFistTaskGamme(false)));
            foreach (claParcours_Gamme w_parcours in lst_parcours)
            {
                // -1 means "no weight yet". It lets the loop below give each route its base weight
                // only once.
                w_parcours.Poids = -1; //On initialise le poids des parcours pour être certains de leur valeur après le premier tri.
            }
            //On assure les subdivions des tâches en effectuant un poids de commande
            int w_currentPoids = 0;
            int maxCount = 0;
            foreach (claParcours_Gamme w_parcours in lst_parcours)
            {
                maxCount = Math.Max(maxCount, w_parcours.Taches.Count);
            }
            // Goes column by column, stopping before the longest route's last index. Each route's
            // weight grows by 100 × NumSubdivision of the task in that column.
            for (int colonneNum = 0; colonneNum < maxCount - 1; colonneNum++)
            {
                foreach (claParcours_Gamme w_parcours in lst_parcours)
                {
                    claNoeudGamme w_tache;
                    if (w_parcours.Taches.Count > colonneNum)
                    {
                        w_tache = w_parcours.Taches[colonneNum];
                        // Routes that share this task anywhere get base weights 4 apart (0, 4,
                        // 8…), so they end up next to each other after the sort.
                        List<claParcours_Gamme> tachesIdentiques = lst_parcours.FindAll(x => x.Taches.Find(y => w_tache.Identifiant == y.Identifiant) != null);
                        if (tachesIdentiques.Count > 1)
                        {
                            if (w_parcours.Poids == -1)
                            {
                                w_parcours.Poids = w_currentPoids;
                                w_currentPoids = w_currentPoids + 4;
                            }
                            foreach (claParcours_Gamme w_parco in tachesIdentiques)
                            {
                                if (w_parco.Taches.Count > colonneNum && w_parco.Taches[colonneNum].Identifiant == w_tache.Identifiant)
                                {
                                    if (w_parco.Poids == -1)
                                    {
                                        w_parco.Poids = w_currentPoids;
                                        w_currentPoids = w_currentPoids + 4;
                                    }
                                }
                            }
                        }
                        // For example, a route with base 4 whose tasks at indices 0 and 1 have
                        // subdivisions 0 and 2 ends at 4 + 0 + 200 = 204. A route that shares no
                        // task keeps its -1 as its base.
                        w_parcours.Poids = w_parcours.Poids + (100 * w_tache.NumSubdivision);
                    }
                }
            }
            lst_parcours.Sort((new ComparerParcoursGamme(false)));
            int w_currColumnNum = 1;
            int w_currentColumn = 1;
            int w_ligneEnCours = 1;
            bool w_jumpLine = false;
            NbColonnes = 0;
            NbLignes = 0;
            foreach (claParcours_Gamme w_parcours in lst_parcours)
            {
                w_currColumnNum = 1;
                w_jumpLine = false;
                foreach (claNoeudGamme w_tache in w_parcours.Taches)
                {
                    // The line is set by the first route that reaches the task. A task shared by
                    // several routes stays on that line.
                    if (w_tache.NoeudVisuGamme.Ligne == -1)
                    {
                        w_tache.NoeudVisuGamme.Ligne = w_ligneEnCours;
                        w_jumpLine = true;
                    }
                    NbLignes = Math.Max(w_ligneEnCours, NbLignes);
                    // A task is placed one column past its right-most parent. Without a placed
                    // parent, it goes one column past the previous task of the route.
                    w_currentColumn = f_RechercheColonneNoeudParent(w_tache);
                    //Si le noeud précédent existe, on se place directement à la colonne suivant celle du parent
                    if (w_currentColumn > 0)
                    {
                        w_currColumnNum = w_currentColumn + 1;
                    }
                    // The largest column wins. A task reached by several routes therefore sits to
                    // the right of all its predecessors.
                    int relativeColumn = Math.Max(w_currColumnNum, w_tache.NoeudVisuGamme.Colonne);
                    w_tache.NoeudVisuGamme.Colonne = relativeColumn;
                    NbColonnes = Math.Max(NbColonnes, relativeColumn);
                    w_currColumnNum = w_currColumnNum + 1;
                }
                // The line counter moves on only when this route placed at least one new task, so
                // a route made only of shared tasks adds no line.
                if (w_jumpLine)
                {
                    w_ligneEnCours = w_ligneEnCours + 1;
                }
            }

            lst_parcours.Sort((new ComparerParcoursGamme(false)));

            _lstBranches = lst_parcours;
        }
        private void f_Calcul_Gamme()
        {
            if (_Gamme == null)
            {
                return;
            }
            List<claParcours_Gamme> lst_parcours = new List<claParcours_Gamme>();
            foreach (INoeudReelVisu w_noeud in _Gamme)
            {
                if (w_noeud.Entrant.Count == 0)
                {
                    lst_parcours.AddRange(f_Parcours_Gamme(w_noeud));
                }
            }

            _lstBranches = lst_parcours;
        }
        /// <summary>
        /// Puts a merge node halfway between the lines of its parents. For parents on lines 2 and 5
        /// that gives floor(3/2) + 2 = 3, then it moves down while that cell is taken, and it
        /// recurses into the children.
        /// </summary>
        private void f_LissageNoeud(INoeudReelVisu p_noeud)
        {
            int w_min = int.MaxValue;
            int w_max = int.MinValue;
            int w_resultat = 0;
            if (p_noeud.Entrant.Count > 1)
            {
                TaskModel w_currentTask = this.getTacheVisu(p_noeud);
                foreach (INoeudReelVisu w_noeudEntrant in p_noeud.Entrant)
                {
                    TaskModel w_prevTask = this.getTacheVisu(w_noeudEntrant);
                    w_min = Math.Min(w_min, w_prevTask.Ligne);
                    w_max = Math.Max(w_max, w_prevTask.Ligne);
                }
                w_resultat = (int)Math.Floor((double)(w_max - w_min) / 2) + w_min;
                while (getTacheAPosition(w_currentTask.Colonne, w_resultat))
                {
                    w_resultat = w_resultat + 1;
                }
                w_currentTask.Ligne = w_resultat;
            }
            foreach (INoeudReelVisu w_noeudSortant in p_noeud.Sortant)
            {
                f_LissageNoeud(w_noeudSortant);
            }
        }

        /// <summary>
        /// Returns 0 when the node is null or has no parent, which the caller reads as "no parent
        /// column".
        /// </summary>
        private int f_RechercheColonneNoeudParent(claNoeudGamme p_Noeud)
        {
            int w_ColonneDispo = 0;
            if (p_Noeud != null)
            {
                foreach (claNoeudGamme w_noeud in p_Noeud.Parents)
                {
                    w_ColonneDispo = Math.Max(w_noeud.NoeudVisuGamme.Colonne, w_ColonneDispo);
                }
            }
            return w_ColonneDispo;
        }

        /// <summary>
        /// Cette méthode permet de définir les parcours des visuNoeud dans la liste List<claParcours_Gamme> directement rattachée à la classe claVisualisation
        /// </summary>
        /// <param name="p_noeud">Noeud à traiter pour identifier ses enfants</param>
        /// <param name="p_Branche">Nouveau Parcours de la gamme</param>
        private List<claParcours_Gamme> f_Parcours_Gamme(INoeudReelVisu p_noeud, claParcours_Gamme p_Branche = null)
        {
            bool w_premierPassage = true;
            claParcours_Gamme w_OldBranche;
            claParcours_Gamme w_Branche;
            claNoeudGamme w_NoeudVisuGamme = null;
            claNoeudGamme w_NoeudVisuParentGamme = null;
            List<claParcours_Gamme> w_lstparco = new List<claParcours_Gamme>();
            if (p_Branche == null)
            {
                w_Branche = new claParcours_Gamme(this);
                w_lstparco.Add(w_Branche);
            }
            else
            {
                w_Branche = p_Branche;
            }
            // A node outside the display window is left out of the route, but its children are
            // still walked. They then get no parent link from it.
            if (p_noeud.DteDateDebut < DateFinAffichage && p_noeud.DteDateFin > DateDebutAffichage)
            {
                w_NoeudVisuParentGamme = w_Branche.Ajoute_Noeud(p_noeud);
            }
            // A snapshot taken before the children are added. Every child after the first starts a
            // new route from this shared prefix.
            w_OldBranche = w_Branche.Clone();
            foreach (INoeudReelVisu w_noeud in p_noeud.Sortant)
            {
                // The first child extends the current route. Each further child gets its own copy
                // of the prefix.
                if (w_premierPassage != true)
                {
                    claParcours_Gamme w_BrancheClone = w_OldBranche.Clone();
                    w_lstparco.Add(w_BrancheClone);
                    if (w_noeud.DteDateDebut < DateFinAffichage && w_noeud.DteDateFin > DateDebutAffichage)
                    {
                        w_NoeudVisuGamme = w_BrancheClone.Ajoute_Noeud(w_noeud);
                        if (w_NoeudVisuParentGamme != null)
                        {
                            w_NoeudVisuGamme.Parents.Add(w_NoeudVisuParentGamme);
                        }
                    }
                    List<claParcours_Gamme> w_lstNoeud = f_Parcours_Gamme(w_noeud, w_BrancheClone);
                    w_lstparco.AddRange(w_lstNoeud);
                }
                else
                {
                    if (w_noeud.DteDateDebut < DateFinAffichage && w_noeud.DteDateFin > DateDebutAffichage)
                    {
                        w_NoeudVisuGamme = w_Branche.Ajoute_Noeud(w_noeud);
                        if (w_NoeudVisuParentGamme != null)
                        {
                            w_NoeudVisuGamme.Parents.Add(w_NoeudVisuParentGamme);
                        }
                    }
                    w_premierPassage = false;
                    List<claParcours_Gamme> w_lstNoeud = f_Parcours_Gamme(w_noeud, w_Branche);
                    w_lstparco.AddRange(w_lstNoeud);
                }
            }
            //On calcul le poids de la branche lors de chaque itération
            w_Branche.Calcul_Poids();
            return w_lstparco;
        }
        #endregion
        #endregion
    }
}
