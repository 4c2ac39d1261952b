/*
 * View model that turns a list of routing nodes into displayable tasks. SetGamme copies the
 * display window into its claVisualisationGamme and runs the layout. It then wraps each laid-out
 * TaskModel that overlaps the window in a TaskView stored by identifier, and picks a tooltip side
 * for tasks near the right or bottom edge. The column and line counts, task list and node list are
 * read back from the same claVisualisationGamme, so they reflect the last SetGamme call.
 */
using DpWpf.Classes;
using DpWpf.Controls;
using DpWpf.MVVM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DpWpf.Core
{
    public class GammeVM : BaseVM
    {
        List<INoeudReelVisu> _Gamme;
        claVisualisationGamme _claVisu;

        #region Champ privé Dictionnaire tache

        /// <summary>
        /// Rebuilt from scratch by each SetGamme; Add throws if two tasks share an Identifiant.
        /// </summary>
        private readonly Dictionary<long, TaskView> _dictTaches;

        #endregion

        #region Constructeur du VM

        public GammeVM() : base()
        {
            _dictTaches = new Dictionary<long, TaskView>();
            _claVisu = new claVisualisationGamme();
        }

        #endregion

        #region Récupération des TaskView

        /// <summary>
        /// Builds a new list on every read, so changes to it do not reach the dictionary.
        /// </summary>
        public List<TaskView> Taches => _dictTaches.Values.ToList();

        public Dictionary<long, TaskView> TachesDictionary { get { return _dictTaches; } }

        #endregion

        public DateTime DateDebutAffichage { get; set; }

        public DateTime DateFinAffichage { get; set; }
        public List<string> CodeRessource { get; set; }

        public long GetNbColonnes
        {
            get
            {
                // _claVisu is assigned in the constructor, so these counters normally report the
                // last layout and are 0 before any SetGamme.
                return _claVisu != null ? _claVisu.NbColonnes : 1;
            }
        }

        public long GetNbLignes
        {
            get
            {
                return _claVisu != null ? _claVisu.NbLignes : 1;
            }
        }

        public List<TaskModel> ListeTachesGamme
        {
            get
            {
                return _claVisu != null ? _claVisu.ListeTaches() : new List<TaskModel>();
            }
        }

        public List<INoeudReelVisu> Gamme
        {
            get
            {
                return _claVisu != null ? _claVisu.Gamme() : new List<INoeudReelVisu>();
            }
        }


        #region Property Bindings

        double _back_MinZoom = 1d; public double MinZoom { get { return _back_MinZoom; } set { SetProperty(ref _back_MinZoom, value); } }

        double _back_MaxZoom = 4d; public double MaxZoom { get { return _back_MaxZoom; } set { SetProperty(ref _back_MaxZoom, value); } }

        public long _back_TaskWithContextualMenu; public long TaskWithContextualMenu { get { return _back_TaskWithContextualMenu; } set { SetProperty(ref _back_TaskWithContextualMenu, value); } }

        #endregion
        #region Surcharge VM

        public override void Cleanup()
        {

        }

        #endregion

        #region Init

        public override void Init(IParameter parameter = null)
        {
        }

        #endregion

        #region Start

        public override void Start()
        {
        }

        #endregion

        #region Méthode récupérant la TaskView en fonction de l'id

        public TaskView GetTaskView(long id)
        {
            return _dictTaches.ContainsKey(id) ? _dictTaches[id] : null;
        }

        public bool TryGetTaskView(long id, out TaskView taskView)
        {
            return _dictTaches.TryGetValue(id, out taskView);
        }

        #endregion

        public void SetGamme(List<INoeudReelVisu> p_Gamme)
        {
            _Gamme = p_Gamme;
            _dictTaches.Clear();
            // These copies must precede Calcul_Gamme, since the layout keeps only nodes whose
            // dates overlap this window.
            _claVisu.DateDebutAffichage = DateDebutAffichage;
            _claVisu.DateFinAffichage = DateFinAffichage;
            _claVisu.Calcul_Gamme(p_Gamme);
            long w_NbColonnes = GetNbColonnes;
            long w_nbLignes = GetNbLignes;
            foreach(TaskModel w_CurrentTask in _claVisu.ListeTaches())
            {
                // Both bounds are strict, so a task ending exactly at DateDebutAffichage or
                // starting exactly at DateFinAffichage gets no TaskView.
                if (w_CurrentTask.TaskBeginDate < DateFinAffichage && w_CurrentTask.TaskEndDate > DateDebutAffichage)
                {
                    _dictTaches.Add(w_CurrentTask.Identifiant, new TaskView(w_CurrentTask));

                    // Tasks in the last two columns get a left tooltip, and other tasks in the
                    // last two lines get a top one: with 5 columns, columns 4 and 5 qualify. All
                    // other tasks keep their existing TooltipPosition.
                    if (w_CurrentTask.Colonne > w_NbColonnes - 2)
                    {
                        w_CurrentTask.TooltipPosition = eTooltipPosition.Left;
                    }
                    else if (w_CurrentTask.Ligne > w_nbLignes - 2)
                    {
                        w_CurrentTask.TooltipPosition = eTooltipPosition.Top;
                    }
                }
            }

        }
    }
}
