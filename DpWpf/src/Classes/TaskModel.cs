/*
 * Wraps one INoeudReelVisu planning node as a task for WPF views, copying its texts, dates, state
 * flags and colour at construction. Properties are stored through the inherited SetProperty, and
 * some setters cascade. Changing Couleur, Commencer, Terminer or Selected recomputes the displayed
 * colours through f_SyncTaskColor. Changing TooltipPosition recomputes the tooltip placement and
 * offsets through f_SyncToolTipPosition. Colonne, Ligne and Machine are not taken from the node
 * and are left for callers to set.
 */
using DirectPlanning;
using DpWpf.MVVM;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Image = System.Drawing.Image;

namespace DpWpf.Classes
{
    /// <summary>
    ///     Represent the model of a task
    /// </summary>
    public class TaskModel : ObservableObject
    {
        #region Fields

        private long _back_Identifiant;
        private int _back_NumColonne;
        private int _back_NumLigne;
        private string _back_Machine;
        private string _back_Texte1;
        private string _back_Texte2;
        private System.DateTime _back_TaskBeginDate;
        private System.DateTime _back_TaskEndDate;
        private Color _back_Couleur;
        private Color _back_CurrentCouleur;
        private Brush _back_CurrentForeCouleur;
        private Visibility _back_VerrouVisible;
        private Image _back_ImageVerrou;
        private bool _back_Commencer;
        private bool _back_Terminer;
        private bool _back_Selected;
        private short _back_Avancement;
        private PlacementMode _back_ToolTipPlacement;
        private double _back_TooltipVerticalOffset;
        private double _back_TooltipHorizontalOffset;
        /// <summary>
        /// Unlike the _back_ fields, this one is written directly rather than through SetProperty.
        /// </summary>
        private eTooltipPosition _toolTipPosition;
        private bool _back_IsMainTask;

        #endregion

        #region Constructor

        /// <summary>
        /// Setter order matters only for the final colours. Commencer and Terminer run
        /// f_SyncTaskColor before Couleur is set, and the later Couleur and Selected assignments
        /// recompute it with all values in place.
        /// </summary>
        public TaskModel(INoeudReelVisu p_Noeud)
        {
            Identifiant = p_Noeud.lngIdentifiant;
            // Both start at -1, and nothing in this class assigns other values.
            Colonne = -1;
            Ligne = -1;
            Machine = string.Empty;
            Texte1 = p_Noeud.Texte_Ligne1;
            Texte2 = p_Noeud.Texte_Ligne2;
            TaskBeginDate = p_Noeud.DteDateDebut;
            TaskEndDate = p_Noeud.DteDateFin;
            Commencer = p_Noeud.Commencer;
            Terminer = p_Noeud.Terminer;
            // A node without a colour gets opaque white.
            Couleur = p_Noeud.Couleur.HasValue
                ? p_Noeud.Couleur.Value.vswGetWpfColor()
                : Color.FromRgb(255, 255, 255);
            Avancement = p_Noeud.Avancement;
            Selected = false;
            TooltipContent = p_Noeud.TooltipContent;
            // This runs f_SyncToolTipPosition, so new tasks start with Right placement, a
            // horizontal offset of 50 and a vertical offset of 25.
            TooltipPosition = eTooltipPosition.Right;
            IsMainTask = false;
            // Hidden, unlike Collapsed, keeps the lock's layout space, so layout does not shift
            // between locked and unlocked tasks.
            if (p_Noeud.Verrouiller)
            {
                VerrouVisible = Visibility.Visible;
            }
            else
            {
                VerrouVisible = Visibility.Hidden;
            }
        }

        #endregion

        #region Public Properties

        public long Identifiant
        {
            get => _back_Identifiant;
            set => SetProperty(ref _back_Identifiant, value);
        }

        public int Colonne
        {
            get => _back_NumColonne;
            set => SetProperty(ref _back_NumColonne, value);
        }

        public int Ligne
        {
            get => _back_NumLigne;
            set => SetProperty(ref _back_NumLigne, value);
        }

        public string Machine
        {
            get => _back_Machine;
            set => SetProperty(ref _back_Machine, value);
        }

        public string Texte1
        {
            get => _back_Texte1;
            set => SetProperty(ref _back_Texte1, value);
        }

        public string Texte2
        {
            get => _back_Texte2;
            set => SetProperty(ref _back_Texte2, value);
        }

        public System.DateTime TaskBeginDate
        {
            get => _back_TaskBeginDate;
            set => SetProperty(ref _back_TaskBeginDate, value);
        }

        public System.DateTime TaskEndDate
        {
            get => _back_TaskEndDate;
            set => SetProperty(ref _back_TaskEndDate, value);
        }

        /// <summary>
        ///     Base color
        /// </summary>
        public Color Couleur
        {
            get => _back_Couleur;
            set
            {
                // The base colour is stored first so that f_SyncTaskColor reads the new value.
                SetProperty(ref _back_Couleur, value);
                f_SyncTaskColor();
            }
        }

        /// <summary>
        ///     Current color (with change if allocate or done).
        /// </summary>
        public Color CurrentColor
        {
            get => _back_CurrentCouleur;
            // The setter is private, and only f_SyncTaskColor changes the value, so it follows
            // Couleur and Terminer.
            private set => SetProperty(ref _back_CurrentCouleur, value);
        }

        /// <summary>
        ///     Current forecolor (change if allocate or done).
        /// </summary>
        public Brush CurrentForeColor
        {
            get => _back_CurrentForeCouleur;
            private set => SetProperty(ref _back_CurrentForeCouleur, value);
        }

        public Visibility VerrouVisible
        {
            get => _back_VerrouVisible;
            private set => SetProperty(ref _back_VerrouVisible, value);
        }

        public Image ImageVerrou
        {
            get => _back_ImageVerrou;
            private set => SetProperty(ref _back_ImageVerrou, value);
        }

        /// <summary>
        ///     If task already start
        /// </summary>
        public bool Commencer
        {
            get => _back_Commencer;
            set
            {
                // The value is stored before the sync, but f_SyncTaskColor does not read
                // Commencer, so the current colours do not change with it.
                SetProperty(ref _back_Commencer, value);
                // update rendering
                f_SyncTaskColor();
            }
        }

        /// <summary>
        ///     If task already ended
        /// </summary>
        public bool Terminer
        {
            get => _back_Terminer;
            set
            {
                SetProperty(ref _back_Terminer, value);
                f_SyncTaskColor();
            }
        }

        /// <summary>
        ///     If the task is selected.
        /// </summary>
        public bool Selected
        {
            get => _back_Selected;
            set
            {
                // Selected also triggers f_SyncTaskColor, but selection itself does not change the
                // colours computed there.
                SetProperty(ref _back_Selected, value);
                f_SyncTaskColor();
            }
        }

        public short Avancement
        {
            get => _back_Avancement;
            set => SetProperty(ref _back_Avancement, value);
        }

        /// <summary>
        ///     Tooltip position type
        /// </summary>
        public PlacementMode ToolTipPlacement
        {
            get => _back_ToolTipPlacement;
            // Only f_SyncToolTipPosition sets this, from TooltipPosition.
            private set => SetProperty(ref _back_ToolTipPlacement, value);
        }


        /// <summary>
        ///     Position of the tooltip,
        /// </summary>
        public double ToolTipVerticalOffset
        {
            get => _back_TooltipVerticalOffset;
            set => SetProperty(ref _back_TooltipVerticalOffset, value);
        }

        /// <summary>
        ///     Position of the tooltip,
        /// </summary>
        public double ToolTipHorizontalOffset
        {
            get => _back_TooltipHorizontalOffset;
            set => SetProperty(ref _back_TooltipHorizontalOffset, value);
        }

        public eTooltipPosition TooltipPosition
        {
            get => _toolTipPosition;
            set
            {
                // TooltipPosition itself goes through no SetProperty call; the derived placement
                // and offset properties go through their own setters instead. Setting the same
                // value again still re-runs the sync.
                _toolTipPosition = value;
                f_SyncToolTipPosition();
            }
        }

        public bool IsMainTask
        {
            get => _back_IsMainTask;
            set => SetProperty(ref _back_IsMainTask, value);
        }

        /// <summary>
        /// Holds the node's list as given at construction, and the private setter means only the
        /// constructor assigns it.
        /// </summary>
        public List<string> TooltipContent { get; private set; }

        #endregion

        #region Private Helpper

        /// <summary>
        /// Only Terminer decides the result: a finished task shows white with gray text, and any
        /// other task shows Couleur with black text. Example: with Couleur red and Terminer false
        /// the result is red with black text, and setting Terminer to true switches it to white
        /// with gray text.
        /// </summary>
        private void f_SyncTaskColor()
        {
            if (Terminer)
            {
                CurrentColor = Colors.White;
                CurrentForeColor = Brushes.Gray;
            }
            else
            {
                CurrentColor = Couleur;
                CurrentForeColor = Brushes.Black;
            }
        }

        private void f_SyncToolTipPosition()
        {
            // Each case sets the placement and both offsets together. A value with no case leaves
            // the previous placement and offsets unchanged.
            switch (this.TooltipPosition)
            {
                case eTooltipPosition.Bottom:
                    this.ToolTipPlacement = PlacementMode.Bottom;
                    this.ToolTipHorizontalOffset = 0;
                    this.ToolTipVerticalOffset = 0;
                    break;
                case eTooltipPosition.Right:
                    this.ToolTipPlacement = PlacementMode.Right;
                    this.ToolTipHorizontalOffset = 50;
                    this.ToolTipVerticalOffset = 25;
                    break;
                case eTooltipPosition.Left:
                    this.ToolTipPlacement = PlacementMode.Left;
                    this.ToolTipHorizontalOffset = 20;
                    this.ToolTipVerticalOffset = 0;
                    break;
                case eTooltipPosition.Top:
                    this.ToolTipPlacement = PlacementMode.Top;
                    this.ToolTipHorizontalOffset = 0;
                    this.ToolTipVerticalOffset = 0;
                    break;
            }
        }

        #endregion

    }
}
