/*
 * Lays out the tasks of a routing on a Canvas inside a ScrollViewer. GammeVM gives each tile a
 * column and a row, f_X and f_Y turn these into positions, and f_Dessiner rebuilds the links and
 * tiles from scratch. Callers pass their callbacks through InitCallback and the data through
 * setGamme, which copies the list, redraws and marks the main task. _dicVues, rebuilt on every
 * redraw, is the lookup used by selection, the Move methods, UpdateTache and scrolling. Click
 * fires when the selection changes through a left click or a Move method, never from setSelected
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using DpWpf.Classes;
using DpWpf.Controls;

namespace DpWpf.Core
{
    /// <summary>Dit si l'entrée p_idMenu du menu d'une tâche est montrée et active.</summary>
    public delegate void MenuShowDelegate(long TaskID, int idMenu, out bool p_Visible, out bool p_Actif);

    /// <summary>
    /// Vue de la gamme d'une tâche : les tâches de la fenêtre d'affichage en tuiles (TaskView) aux
    /// colonnes et lignes que son modèle (GammeVM) calcule, reliées par leurs liens. Un clic sélectionne une tâche (Click),
    /// un clic droit ouvre son menu (RightClick, puis les actions données à InitCallback), un double
    /// clic navigue vers elle ; le bouton « Recentrer » ramène la tâche principale en vue.
    /// </summary>
    public class GammeView : UserControl
    {
        /// <summary>
        /// Layout is in WPF units: a tile is 170 wide and 44 high, columns step by 170 + 40 = 210,
        /// rows step by 44 + 14 = 58, and a margin of 10 surrounds the canvas.
        /// </summary>
        private const double LARGEUR = 170, HAUTEUR = 44, ECART_X = 40, ECART_Y = 14, MARGE = 10;

        public event RoutedEventHandler Click;
        public event RoutedEventHandler RightClick;

        private readonly Canvas _cnvGamme = new Canvas();
        private readonly ScrollViewer _scvGamme;
        private readonly Button _btnRecentrer = new Button { Content = "Recentrer", Margin = new Thickness(2), HorizontalAlignment = HorizontalAlignment.Left, Padding = new Thickness(6, 1, 6, 1) };
        private readonly GammeVM _oVM = new GammeVM();
        /// <summary>
        /// Holds the tiles actually placed on the canvas, keyed by task identifier. It is
        /// reassigned by every f_Dessiner, and only tiles with a non-negative column and row are
        /// added.
        /// </summary>
        private Dictionary<long, TaskView> _dicVues = new Dictionary<long, TaskView>();
        private List<INoeudReelVisu> _lstGamme = new List<INoeudReelVisu>();
        private TaskDelegate _delNavigation;
        private List<TackContextualMenuParams> _lstActions = new List<TackContextualMenuParams>();
        private MenuShowDelegate _delMenuShow;

        public GammeView()
        {
            _scvGamme = new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Content = _cnvGamme };
            var w_Panel = new DockPanel();
            DockPanel.SetDock(_btnRecentrer, Dock.Top);
            w_Panel.Children.Add(_btnRecentrer);
            w_Panel.Children.Add(_scvGamme);
            Content = w_Panel;
            _btnRecentrer.Click += (s, e) => f_Montrer(TachePrincipale);
            Focusable = true;
        }

        /// <summary>Début et fin de la fenêtre d'affichage : seules les tâches qui la chevauchent sont montrées.</summary>
        public DateTime DateDebutAffichage
        {
            get => _oVM.DateDebutAffichage;
            set => _oVM.DateDebutAffichage = value;
        }

        public DateTime DateFinAffichage
        {
            get => _oVM.DateFinAffichage;
            set => _oVM.DateFinAffichage = value;
        }

        /// <summary>
        /// Stays -1 until set. setGamme replaces it only with a positive identifier, so a later
        /// setGamme given 0 or less keeps the previous main task.
        /// </summary>
        public long TachePrincipale { get; set; } = -1;

        /// <summary>La tuile de la tâche sélectionnée ; null sans sélection.</summary>
        public TaskView SelectNode { get; private set; }

        /// <summary>Texte du bouton p_intNumero (1 : recentrer sur la tâche principale).</summary>
        public void setText(int p_intNumero, string p_strTexte)
        {
            if (p_intNumero == 1)
                _btnRecentrer.Content = p_strTexte;
        }

        public void InitCallback(TaskDelegate p_Navigation, List<TackContextualMenuParams> p_Actions, MenuShowDelegate p_MenuShow)
        {
            _delNavigation = p_Navigation;
            // A null action list becomes an empty one, so the right-click menu then has no items
            // and does not open.
            _lstActions = p_Actions ?? new List<TackContextualMenuParams>();
            _delMenuShow = p_MenuShow;
        }

        /// <summary>Montre la gamme p_Gamme ; p_Principale (si positive) devient la tâche principale.</summary>
        public void setGamme(List<INoeudReelVisu> p_Gamme, long p_Principale)
        {
            // The caller's list is copied here and copied again for the model, so adding or
            // removing items afterwards does not reach the view; null means an empty routing.
            _lstGamme = new List<INoeudReelVisu>(p_Gamme ?? new List<INoeudReelVisu>());
            if (p_Principale > 0)
                TachePrincipale = p_Principale;
            _oVM.SetGamme(new List<INoeudReelVisu>(_lstGamme));
            // Drawing must follow SetGamme, because the tiles and their columns and rows come from
            // the model's TachesDictionary; setPrincipal then sets IsMainTask on the tiles just
            // placed.
            f_Dessiner();
            setPrincipal(TachePrincipale);
        }

        public void setSelected(long p_IdTache)
        {
            // Every tile is visited, so at most one stays Selected. An identifier with no tile
            // clears the selection and scrolls nowhere.
            SelectNode = null;
            foreach (TaskView w_Vue in _dicVues.Values)
            {
                w_Vue.Model.Selected = w_Vue.Model.Identifiant == p_IdTache;
                if (w_Vue.Model.Selected)
                    SelectNode = w_Vue;
                w_Vue.Actualiser();
            }
            f_Montrer(p_IdTache);
        }

        public void setPrincipal(long p_IdTache)
        {
            TachePrincipale = p_IdTache;
            foreach (TaskView w_Vue in _dicVues.Values)
            {
                w_Vue.Model.IsMainTask = w_Vue.Model.Identifiant == p_IdTache;
                w_Vue.Actualiser();
            }
        }

        /// <summary>Reprend l'état de la tâche p_IdTache dans sa tuile.</summary>
        public void UpdateTache(long p_IdTache, INoeudReelVisu p_Noeud)
        {
            // A task with no tile in _dicVues is silently ignored.
            if (!_dicVues.TryGetValue(p_IdTache, out TaskView w_Vue))
                return;
            TaskModel w_Model = w_Vue.Model;
            w_Model.Texte1 = p_Noeud.Texte_Ligne1;
            w_Model.Texte2 = p_Noeud.Texte_Ligne2;
            w_Model.TaskBeginDate = p_Noeud.DteDateDebut;
            w_Model.TaskEndDate = p_Noeud.DteDateFin;
            w_Model.Commencer = p_Noeud.Commencer;
            w_Model.Terminer = p_Noeud.Terminer;
            w_Model.Avancement = p_Noeud.Avancement;
            // A null Couleur keeps the tile's current colour.
            if (p_Noeud.Couleur.HasValue)
                w_Model.Couleur = p_Noeud.Couleur.Value.vswGetWpfColor();
            w_Vue.Actualiser();
        }

        public void Window_OnRezise()
        {
            f_Dessiner();
        }

        #region Déplacements de la sélection

        public void MoveUp() => f_Deplacer(0, -1);

        public void MoveDown() => f_Deplacer(0, 1);

        public void MoveLeft() => f_Deplacer(-1, 0);

        public void MoveRight() => f_Deplacer(1, 0);

        public void MovePageUp() => f_Deplacer(0, -f_Lignes_Visibles());

        public void MovePageDown() => f_Deplacer(0, f_Lignes_Visibles());

        /// <summary>
        /// Sorting by column and then by row makes MoveFirst pick the top tile of the leftmost
        /// column and MoveLast the bottom tile of the rightmost column. With no tiles, nothing
        /// happens.
        /// </summary>
        public void MoveFirst() => f_Selectionner(_dicVues.Values.OrderBy(v => v.Model.Colonne).ThenBy(v => v.Model.Ligne).FirstOrDefault());

        public void MoveLast() => f_Selectionner(_dicVues.Values.OrderBy(v => v.Model.Colonne).ThenBy(v => v.Model.Ligne).LastOrDefault());

        // La tuile la plus proche dans la direction donnée (d'abord sur la même ligne ou colonne).
        private void f_Deplacer(int p_intColonnes, int p_intLignes)
        {
            if (SelectNode == null)
            {
                MoveFirst();
                return;
            }
            int w_intColonne = SelectNode.Model.Colonne + p_intColonnes, w_intLigne = SelectNode.Model.Ligne + p_intLignes;
            // Candidates are only the tiles strictly on the moving side: rows above or below for a
            // vertical move, columns to the left or right, in any row, for a horizontal move. The
            // candidate nearest the target cell, by column distance plus row distance, wins.
            // Example: from column 2 row 1, MoveRight targets column 3 row 1; a tile at column 3
            // row 4 scores 3 and a tile at column 5 row 1 scores 2, so the second one wins. Ties
            // go to the first tile in dictionary order.
            TaskView w_Cible = _dicVues.Values
                .Where(v => p_intColonnes == 0 ? Math.Sign(v.Model.Ligne - SelectNode.Model.Ligne) == Math.Sign(p_intLignes) : Math.Sign(v.Model.Colonne - SelectNode.Model.Colonne) == Math.Sign(p_intColonnes))
                .OrderBy(v => Math.Abs(v.Model.Colonne - w_intColonne) + Math.Abs(v.Model.Ligne - w_intLigne)).FirstOrDefault();
            // When no tile lies in that direction, the selection stays where it is.
            if (w_Cible != null)
                f_Selectionner(w_Cible);
        }

        /// <summary>
        /// Counts the rows that fit fully in the viewport, with a minimum of 1. A viewport 300 high
        /// gives 300 / 58 = 5.17, truncated to 5; a viewport under 58 high gives 0, raised to 1.
        /// </summary>
        private int f_Lignes_Visibles() => Math.Max(1, (int)(_scvGamme.ViewportHeight / (HAUTEUR + ECART_Y)));

        private void f_Selectionner(TaskView p_Vue)
        {
            if (p_Vue == null)
                return;
            setSelected(p_Vue.Model.Identifiant);
            Click?.Invoke(this, new RoutedEventArgs());
        }

        #endregion

        // Les liens d'abord (du bord droit de la précédente au bord gauche de la suivante), puis les tuiles.
        private void f_Dessiner()
        {
            // The selected identifier is saved before the canvas is cleared, because SelectNode is
            // reset and _dicVues is replaced; it is applied again at the end.
            long w_IdSelection = SelectNode?.Model.Identifiant ?? -1;
            _cnvGamme.Children.Clear();
            SelectNode = null;
            // Tiles with a negative column or row stay off the canvas, and the loop below skips
            // their links too.
            _dicVues = _oVM.TachesDictionary.Where(t => t.Value.Model.Colonne >= 0 && t.Value.Model.Ligne >= 0).ToDictionary(t => t.Key, t => t.Value);
            foreach (TaskView w_Vue in _dicVues.Values)
            {
                w_Vue.Width = LARGEUR;
                w_Vue.Height = HAUTEUR;
                Canvas.SetLeft(w_Vue, f_X(w_Vue.Model));
                Canvas.SetTop(w_Vue, f_Y(w_Vue.Model));
                // Detaching before attaching leaves a single handler on each tile when the same
                // TaskView is placed again by a later redraw. Removing a handler that was never
                // attached does nothing.
                w_Vue.MouseLeftButtonDown -= f_Tuile_MouseLeftButtonDown;
                w_Vue.MouseRightButtonUp -= f_Tuile_MouseRightButtonUp;
                w_Vue.MouseLeftButtonDown += f_Tuile_MouseLeftButtonDown;
                w_Vue.MouseRightButtonUp += f_Tuile_MouseRightButtonUp;
            }

            foreach (INoeudReelVisu w_Noeud in _lstGamme)
            {
                if (!_dicVues.TryGetValue(w_Noeud.lngIdentifiant, out TaskView w_Source))
                    continue;
                foreach (INoeudReelVisu w_Suivant in w_Noeud.Sortant)
                {
                    if (!_dicVues.TryGetValue(w_Suivant.lngIdentifiant, out TaskView w_Destination))
                        continue;
                    // Adding the lines before the tiles puts the tiles on top of them. Example: a
                    // link from column 0 row 0 to column 1 row 0 runs from (180, 32) to (220, 32).
                    _cnvGamme.Children.Add(new Line
                    {
                        X1 = f_X(w_Source.Model) + LARGEUR, Y1 = f_Y(w_Source.Model) + HAUTEUR / 2,
                        X2 = f_X(w_Destination.Model), Y2 = f_Y(w_Destination.Model) + HAUTEUR / 2,
                        Stroke = Brushes.Gray, StrokeThickness = 1.5
                    });
                }
            }

            foreach (TaskView w_Vue in _dicVues.Values)
                _cnvGamme.Children.Add(w_Vue);
            // The canvas covers the largest column and row plus the margins, so the ScrollViewer
            // can reach every tile. For example, 3 columns and 2 rows give 20 + 3 × 210 = 650 by
            // 20 + 2 × 58 = 136. With no tiles, DefaultIfEmpty gives a 1 by 1 grid.
            int w_intColonnes = _dicVues.Values.Select(v => v.Model.Colonne).DefaultIfEmpty(0).Max() + 1;
            int w_intLignes = _dicVues.Values.Select(v => v.Model.Ligne).DefaultIfEmpty(0).Max() + 1;
            _cnvGamme.Width = 2 * MARGE + w_intColonnes * (LARGEUR + ECART_X);
            _cnvGamme.Height = 2 * MARGE + w_intLignes * (HAUTEUR + ECART_Y);
            // Applying the selection again also scrolls it into view. If the task no longer has a
            // tile, nothing stays selected.
            if (w_IdSelection != -1)
                setSelected(w_IdSelection);
        }

        private static double f_X(TaskModel p_Model) => MARGE + p_Model.Colonne * (LARGEUR + ECART_X);

        private static double f_Y(TaskModel p_Model) => MARGE + p_Model.Ligne * (HAUTEUR + ECART_Y);

        private void f_Montrer(long p_IdTache)
        {
            if (_dicVues.TryGetValue(p_IdTache, out TaskView w_Vue))
                w_Vue.BringIntoView();
        }

        private void f_Tuile_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var w_Vue = (TaskView)sender;
            // WPF calls this handler with ClickCount 1 on the first press of a double click, so
            // the tile is already selected when the second press navigates.
            if (e.ClickCount == 2)
            {
                _delNavigation?.Invoke(w_Vue.Model.Identifiant);
                return;
            }
            f_Selectionner(w_Vue);
        }

        // Le menu de la tâche : chaque action montrée (et active) selon MenuShowDelegate, appelée avec la tâche.
        private void f_Tuile_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var w_Vue = (TaskView)sender;
            // The tile is selected first, so SelectNode already points at it when the RightClick
            // handlers run.
            setSelected(w_Vue.Model.Identifiant);
            RightClick?.Invoke(this, new RoutedEventArgs());
            var w_Menu = new ContextMenu();
            foreach (TackContextualMenuParams w_Action in _lstActions)
            {
                // Both flags start as true, so without a MenuShowDelegate every action is shown
                // and enabled.
                bool w_blnVisible = true, w_blnActif = true;
                _delMenuShow?.Invoke(w_Vue.Model.Identifiant, w_Action.Identifiant, out w_blnVisible, out w_blnActif);
                if (!w_blnVisible)
                    continue;
                // The identifier and the action's delegate are copied into locals, so each item's
                // click handler acts on this tile with this action.
                long w_IdTache = w_Vue.Model.Identifiant;
                var w_Item = new MenuItem { Header = w_Action.Header, IsEnabled = w_blnActif };
                if (w_Action.Icon != null)
                    w_Item.Icon = new Image { Source = w_Action.Icon.ToBitmapImage(), Width = 16, Height = 16 };
                TaskDelegate w_Delegue = w_Action.Action;
                w_Item.Click += (s, a) => w_Delegue?.Invoke(w_IdTache);
                w_Menu.Items.Add(w_Item);
            }
            if (w_Menu.Items.Count > 0)
            {
                w_Menu.PlacementTarget = w_Vue;
                w_Menu.IsOpen = true;
            }
            // Marking the event handled stops the right click from bubbling further up the visual
            // tree.
            e.Handled = true;
        }
    }
}
