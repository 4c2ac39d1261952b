using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using CalreVo;
using CalreVo.Controls;

namespace CalreVo.Controls
{
    /// <summary>
    /// DataGridView that has all functions implemented
    /// </summary>
    public partial class VSDataGridView : DataGridView
    {
        /// <summary>
        /// Raised when a cell is double-clicked.
        /// </summary>
        public event VSCellPositionEventHandler DoubleClick;
        /// <summary>
        /// Raised when the background of the vsdatagridview is double-clicked.
        /// </summary>
        public event BackgroundDoubleClickEventHandler BackgroundDoubleClick;
        /// <summary>
        /// Raised when the background of the vsdatagridview receive a right click
        /// </summary>
        public event VSCellPositionEventHandler BackgroundRightClick;
        /// <summary>
        /// Raised when a cell is right-clicked.
        /// </summary>
        public event VSCellPositionEventHandler RightClick;
        /// <summary>
        /// Raised when a cell is left-clicked.
        /// </summary>
        public event VSCellPositionEventHandler LeftClick;
        /// <summary>
        /// Raised when the header of the column is right-clicked.
        /// </summary>
        public event VSCellPositionEventHandler ColumnHeaderRightClick;
        /// <summary>
        /// Raised when a cell needs to compute the sum value.
        /// </summary>
        public event CalculateEventHandler Calculate;
        /// <summary>
        /// Raised when the grid needs a source list.
        /// </summary>
        public event GetSourceListEventHandler GetSourceList;
        /// <summary>
        /// Raised when the cell's edit event changed.
        /// </summary>
        public event CodeChangedEventHandler CodeChanged;
        /// <summary>
        /// Raised when the context menu is display on right clicking a cell.
        /// </summary>
        public event ContextMenuShowEventHandler ContextMenuShow;
        /// <summary>
        /// Raised when a get a value and when it is displayed
        /// </summary>
        public event CellFormatingEventHandler CellFormating;
        /// <summary>
        /// Raised when a get a header text and when it is displayed
        /// </summary>
        public event CellHeaderFormatingEventHandler CellHeaderFormating;
        /// <summary>
        /// Raised when the grid send a couple cancel action to permite the modification of the couple
        /// </summary>
        public event UserQueryUndoEventHandler UserQueryUndo;
        /// <summary>
        /// Raised when the grid send a couple redo action to permite the modification of the couple
        /// </summary>
        public event UserQueryRedoEventHandler UserQueryRedo;
        /// <summary>
        /// Raised when the grid send a couple cancel action to permite the modification of the cople
        /// </summary>
        public event UserQueryPasteEventHandler UserQueryPaste;
        /// <summary>
        /// Raised when the grid send a couple cancel action to permite the modification of the cople
        /// </summary>
        public event UserQueryCopyEventHandler UserQueryCopy;
        /// <summary>
        /// Raised when the grid must send datas to an external componment
        /// </summary>
        public event VSProcessingStepEventHandler ProcessingStep;
        /// <summary>
        /// Raised when the grid is reset
        /// </summary>
        public event ResetedEventHandler Reseted;
        /// <summary>
        /// Raised when a column is SortModed and it Sort.Default is TRUE
        /// </summary>
        public event DefaultSortEventHandler DefaultSort;
        /// <summary>
        /// Raised when a drag a nd drop modification has been done
        /// </summary>
        public event VSDataGridViewDragEventHandler DragDrop;
        /// <summary>
        /// Raised when sorting a column
        /// </summary>
        public event SortColumnEventHandler SortColumn;
        /// <summary>
        /// Raised when to remplies the editing control of a cell.
        /// </summary>
        public event CollerTerminerEventHandler CollerTerminer;



        private System.ComponentModel.IContainer components;
        private string _ReportSumText = "";
        private string _BreakSumText = "";
        private string _BreakMappingName = "";
        private string _Phase_Tableur = "";
        private string _ExportStartStepMessage = "";
        private string _ExportLinesStepMessage = "";
        private string _ExportWriteStepMessage = "";
        private bool _ExportColumnHeaders = true;
        private int _BeginSelectionIndex = -1;
        private int _EndSelectionIndex = -1;
        // Pendant l'impresison
        private int _KeySearchColumn;
        private int _KeySearchRow;
        private char _KeySearchChar;
        private PrintPageEventArgs _ePrint;
        private int _LeftXPrint;
        private int _RightXPrint;
        private int _CurrentYPrint;
        private int _RowNumPrint;
        private int _PageNum;
        private bool _flag_Printing;
        private Rectangle _PageBounds;
        private double[] _ReportSum;
        private double[] _BreakSum;
        private bool _ReportSumPrinted;
        private bool _BreakSumPrinted;
        private object _BreakValue;
        private object _BreakSumValue;
        private bool _flag_Break_Activated;
        private bool _flag_Break_Detected;
        private bool _blnPrintRowHeader;
        private String _Title = "";
        private String _SubTitle = "";
        private String _Date_Rapport = "";
        private Font _TitleFont;

        // Variable globale au tableau-----
        private int[] _DisplayIndexTable;
        private object _oDataSource;
        private string _strMember;
        private System.Drawing.Point _CurrentClickPosition;
        private System.Drawing.Point _ScreenOffset;
        private VSDataGridViewDragEventArgs _DragSource;
        private bool _blnDropBefore;
        private System.Drawing.Rectangle _DragBox = Rectangle.Empty;
        private System.Drawing.Size _DragSize = SystemInformation.DragSize;
        private int _DropRowIndex = -1;
        private int _DropRowIndex_Old = -1;
        private VSDatagridViewHeaderGroupCollection _colGroupes;
        private bool _CopieEnCours;
        private int _intResizeColumn = -1;
        private VsDataGridViewCopyCollection _CopieCell;
        private DataGridViewCell _LastSelectedCell;
        private ContextMenuStrip _cmsMenu = new ContextMenuStrip();
        private vsDataGridViewUndoRedoCollection _oModifications;
        private List<VSDataGridView> _oListAssociation;
        private bool _blnAllowUserToChangeEditionMode;
        private bool _blnActivateEnhancedCopyMode;
        private bool _blnAllowGridManageCopyPasteCut;
        private bool _blnAllowGridManageHeaderRightClick;
        private bool _blnActivateColumnSelectionOnClick;
        private bool _blnPasteInProgress;
        private String _strFiltrePermanent;
        private String _strFiltreCourant;
        private VSDataGridViewFilterBar _oFilterBar;
        private object _oCurrentDatasource;
        private string _strCurrentDataMember;
        private bool _blnAssociationEnCours;
        private VSDatagridViewHeaderGroup _GroupeCourant;
        private eDataGridViewTypeSelection _TypeSelectionCourante;
        private SortedList<int, int> _ListSelectionLignes;
        private SortedList<int, int> _ListSelectionColonnes;
        private SortedList<int, sDataGridViewCellCoordinate> _ListSelectionCellules;
        private sDataGridViewLastSelection _sLastSelection;
        private sDataGridViewCellCoordinate _sLastPosition;
        private bool _blnSelectionEncours;
        private bool _blnSelectionChange;
        private bool _blnBloqueSelectionChange;
        private bool _blnOnMouseDown;
        private VSDataGridViewColumnCollection _Columns;
        private int _intLastRowSelectionKey;
        private int _intLastColSelectionKey;
        private int _intLastCellSelectionKey;
        private bool _blnAutomaticSelectionOnRightClick;
        private bool _blnDisplayCopyOrigineCell;
        private bool _blnSuspendLayout = false;
        private bool _blnDisposing;
        private bool _blnStartMultiSelect;
        private List<String> _lstTitleLine;
        private bool _ExportSumValues = false;
        private VSDataGridViewSumBar _DataGridViewSumBar = null;
        private bool _blnAllowUserToDragCells;
        private bool _blnAllowUserToDragRowHeaders;
        private bool _blnAllowDropBetweenRows;
        private bool _blnActiveDropBefore;
        private short _shtSeuilBasculeBeforeAfter;
        private sDataGridViewCellCoordinate _lastRightClickCoordinates;
        private bool _blnAllowUserToOrderColumns;
        private bool _blnShowFrozenSeparation;
        private Color _clrFrozenSeparationColor;
        private short _shtFrozenSeparationWitdh;
        private Color _clrDropBeforeLineColor;
        private Color _clrDropAfterLineColor;
        private bool _blnAllowMultiSelectionByMouseMove;
        private bool _blnExportZeroValueVisible;
        private int _OpenOfficeFormatId = -1;
        private string _OpenOfficeFormat = "";
        private string _StepEventText = "";
        // Pour LE resize des colonnes pour les figées
        private Boolean _blnSensUp;
        private Boolean _blnLastShit;
        private Point _lastCursorPos = new Point(0, 0);
        private Boolean _blnresize;
        private Cursor _dragCursor;
        private int DragDropSourceIndex;
        private int DragDropCurrentIndex = -1;
        private int DragDropTargetIndex;
        private int DragDropType;
        private Timer _autoScrollTimer;
        private int _scrollDirection;

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path.
            if (disposing && !_blnDisposing)
            {
                // Disposed by a parent form or container: the handlers on associated grids, the
                // grid's own handlers and the context menu are released here.
                _blnDisposing = true;
                if (_oListAssociation != null)
                {
                    foreach (VSDataGridView o in _oListAssociation)
                    {
                        o.AssociationSelectionChanged -= new AssociationSelectionChangedEventHandler(f_Association_Selection_Change);
                        o.AssociationCopyChanged -= new AssociationCopyChangedEventHandler(f_Association_Copie_Change);
                    }
                    _oListAssociation.Clear();
                }
                this.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
                CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(_DataGridView_CellValueChanged);
                HorizontalScrollBar.Scroll -= new System.Windows.Forms.ScrollEventHandler(Horizontal_Scroll);
                _cmsMenu.Dispose();
            }
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {

            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
             
            ((ISupportInitialize)(this)).EndInit();
            this.DataSourceChanged += new System.EventHandler(VSDataGridView_DataSourceChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(VSDataGridView_KeyUp);

            this.RowHeightInfoNeeded += new DataGridViewRowHeightInfoNeededEventHandler(VSDataGridView_RowHeightInfoNeeded);
            this.DragLeave += new System.EventHandler(VSDataGridView_DragLeave);
            this.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(VSDataGridView_RowsAdded);
            this.ResumeLayout(false);
        }

        #endregion


        /// <summary>
        /// Initialises a new instance of the class
        /// </summary>
        public VSDataGridView()
        {
            // Any failure during construction is swallowed, so a partly initialized grid can still
            // be created.
            try
            {
                // This call is required by the Windows.Forms Form Designer.
                InitializeComponent();

                InitializeProperties();

                // Rajouté pour la gestion de la synthèse--------------
                this.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
                // Rajouté pour la gestion de la synthèse--------------
                CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(_DataGridView_CellValueChanged);

                // This overrides the AutoSize mode set in InitializeProperties; the fixed height
                // of 30 below only holds because resizing mode is enabled here.
                this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;

                this.ColumnHeadersHeight = 30;

                _colGroupes = new VSDatagridViewHeaderGroupCollection(this);
                _oModifications = new vsDataGridViewUndoRedoCollection(this);
                _CopieCell = new VsDataGridViewCopyCollection(this);
                _blnPasteInProgress = false;
                this.HorizontalScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(Horizontal_Scroll);

                _oListAssociation = new List<VSDataGridView>();
                _strFiltrePermanent = String.Empty;
                _strFiltreCourant = String.Empty;
                _strCurrentDataMember = String.Empty;

                _ListSelectionLignes = new SortedList<int, int>();
                _ListSelectionColonnes = new SortedList<int, int>();
                _ListSelectionCellules = new SortedList<int, sDataGridViewCellCoordinate>();
                _Columns = new VSDataGridViewColumnCollection(this);
                // The wrapper collection works on the base columns, so columns added through
                // either collection are the same objects.
                _Columns.Columns = base.Columns;
                _intLastRowSelectionKey = 0;
                _intLastColSelectionKey = 0;
                _intLastCellSelectionKey = 0;
                _blnDisplayCopyOrigineCell = false;

                _blnAllowGridManageCopyPasteCut = false;
                _blnAllowGridManageHeaderRightClick = true;
                _blnAllowUserToDragCells = false;
                _blnAllowUserToDragRowHeaders = false;
                _blnAllowDropBetweenRows = false;

                // -------- Variables Impression ------------
                _blnPrintRowHeader = true;
                _blnDisposing = false;

                _lstTitleLine = new List<string>();
                _ExportSumValues = false;
                _DataGridViewSumBar = null;
                _blnDropBefore = false;
                _blnActiveDropBefore = false;
                _shtSeuilBasculeBeforeAfter = 50;
                // This runs after InitializeProperties, which had enabled base column reordering,
                // so the grid's own reordering flag is the one in force.
                base.AllowUserToOrderColumns = false;
                _blnShowFrozenSeparation = true;
                _shtFrozenSeparationWitdh = 2;
                _clrFrozenSeparationColor = Color.Blue;
                SetupTimer();

                // Drop-before lines default to green and drop-after lines to red.
                _clrDropBeforeLineColor = Color.FromArgb(255, 0, 255, 0);
                _clrDropAfterLineColor = Color.FromArgb(255, 255, 0, 0);
                _blnAllowMultiSelectionByMouseMove = true;
                // Drop starts disabled to match AllowMultiSelectionByMouseMove being true just
                // above.
                base.AllowDrop = false;
                _blnBloqueSelectionChange = false;

                this.DoubleBuffered = true;
                _blnExportZeroValueVisible = true;
                _cmsMenu.Opening += new System.ComponentModel.CancelEventHandler(f_Display_MenuContextuel);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~VSDataGridView()
        {

            this.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
            CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(_DataGridView_CellValueChanged);
            this.HorizontalScrollBar.Scroll -= new System.Windows.Forms.ScrollEventHandler(Horizontal_Scroll);
            // The timer is stopped and unhooked so a pending tick cannot reach this instance once
            // it is being finalized.
            StopAutoscrollTimer();
            _autoScrollTimer.Tick -= new System.EventHandler(OnAutoscrollTimerTick);
            _cmsMenu.Opening -= new System.ComponentModel.CancelEventHandler(f_Display_MenuContextuel);
        }
        /// <summary>
        /// Clear and dispose all datas from the current structure
        /// </summary>
        public new void Dispose()
        {
            // Set first so handlers that run during the teardown below can tell the grid is being
            // disposed.
            _blnDisposing = true;
            if (this.CurrentCell != null)
            {
                // A pending edit is committed before the source is detached, otherwise the edited
                // value would be lost with the binding.
                if (this.CurrentCell.IsInEditMode)
                {
                    this.EndEdit();
                }
            }
            // The source is cleared through the property so the filter and column widths are reset
            // before rows and columns are disposed.
            Datasource = null;
            _cmsMenu.Dispose();
            _colGroupes.Clear();
            _colGroupes = null;
            _CopieCell = null;
            this.RowTemplate.Dispose();
            this.RowTemplate = null;

            // The handlers on associated grids are removed, otherwise those grids would keep this
            // one alive and call into it after disposal.
            foreach (VSDataGridView o in _oListAssociation)
            {
                o.AssociationSelectionChanged -= new AssociationSelectionChangedEventHandler(f_Association_Selection_Change);
                o.AssociationCopyChanged -= new AssociationCopyChangedEventHandler(f_Association_Copie_Change);
            }
            _oListAssociation.Clear();

            // Every row is cast to VSDataGridViewRow, so all rows must come from the
            // VSDataGridViewRow template set in InitializeProperties.
            foreach (VSDataGridViewRow oLine in this.Rows)
            {
                oLine.Dispose();
            }
            Columns.Dispose();
            this.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
            CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(_DataGridView_CellValueChanged);

            HorizontalScrollBar.Scroll -= new System.Windows.Forms.ScrollEventHandler(Horizontal_Scroll);

            _oCurrentDatasource = null;
            _oDataSource = null;
            base.Dispose();
        }
        /// <summary>
        /// Initialises all global variables to their default values
        /// </summary>
        public void InitializeProperties()
        {
            // The grid starts read-only with programmatic editing only; cells enter edit mode only
            // when code asks for it.
            this.ReadOnly = true;
            this.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.AutoGenerateColumns = false;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.MultiSelect = true;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            this.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AllowUserToResizeRows = false;
            this.AllowUserToResizeColumns = true;
            base.AllowUserToOrderColumns = true;

            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DoubleBuffered = true;

            this._blnAllowUserToChangeEditionMode = false;
            this._blnActivateEnhancedCopyMode = false;

            // The title font defaults to the grid's font at initialization time; later changes to
            // Font do not follow.
            _TitleFont = this.Font;

            this.f_KeySearch_Init(-1);
            // The row template must be a VSDataGridViewRow, since RowTemplate and Dispose cast
            // rows to that type.
            this.RowTemplate = new VSDataGridViewRow();
            this.TopLeftHeaderCell = new VSDataGridViewTopLeftHeaderCell();
            this._blnActivateColumnSelectionOnClick = false;

        }

        #region "ExportZeroValueVisible"
        /// <summary>
        /// Active / désactive l'export des lignes vides dans un Excel
        /// </summary>
        [Browsable (false)]
        public bool ExportZeroValueVisible
        {
            set
            {
                _blnExportZeroValueVisible = value;
            }
            get
            {
                return _blnExportZeroValueVisible;
            }
        }

        /// <summary>
        /// Désactive le drag and drop à l'intérieur de la cellule, mais Active la multi sélection par la souris
        /// </summary>
        [Category("Functionality"), DefaultValue(true), Description("Active la multi sélection par la souris, mais désactive le drag/drop")]
        public bool AllowMultiSelectionByMouseMove
        {
            get
            {
                return _blnAllowMultiSelectionByMouseMove;
            }
            set
            {
                _blnAllowMultiSelectionByMouseMove = value;
                // Enabling mouse-move multi-selection switches base drop off; setting it to false
                // leaves AllowDrop as it was.
                if (value)
                    base.AllowDrop = false;
            }
        }
        #endregion







        #region "Gestion des filtres"
        /// <summary>
        /// Field used to know if the filterbar is to be take into acoount in the datagridview's filer
        /// </summary>
        [Category("Functionality"), DefaultValue(false), Description("La bar de filtre n'est pas prise en compte par défaut dans le filtre permanent")]
        public bool FilterBarIndependante
        {
            set;
            get;
        }
        #endregion




        #region "Gestion des colonnes figées"
        /// <summary>
        /// Permet de définir si on affiche un trait de séparation entre les colonnes figées et les autres
        /// </summary>
        [Category("Apparence"), DefaultValue(false), Description("Affiche une ligne de séparation à la droite des colonnes figées")]
        public bool ShowFrozenSeparationLine
        {
            get
            {
                return _blnShowFrozenSeparation;
            }
            set
            {
                _blnShowFrozenSeparation = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Permet de définir la couleur du trait de séparation de la colonne si vrai
        /// </summary>
        [Category("Apparence"), DefaultValue(false), Description("Couleur du trait de séparation à la droite des colonnes figées")]
        public Color FrozenSeparationLineColor
        {
            get
            {
                return _clrFrozenSeparationColor;
            }
            set
            {
                _clrFrozenSeparationColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Permet de définir la largeur du trait de séparation de la colonne si vrai
        /// </summary>
        [Category("Apparence"), DefaultValue(false), Description("Largeur du trait de séparation à la droite des colonnes figées")]
        public short FrozenSeparationLineWidth
        {
            get
            {
                return _shtFrozenSeparationWitdh;
            }
            set
            {
                _shtFrozenSeparationWitdh = value;
                this.Invalidate();
            }
        }
        #endregion


        #region "Gestion des Drag and drop"

        /// <summary>
        /// Permet de définir la couleur du trait de séparation avant entre ligne si vrai
        /// </summary>
        [Category("Apparence"), Description("Largeur du trait de séparation à la droite des colonnes figées")]
        public Color DropBeforeLineColor
        {
            get
            {
                return _clrDropBeforeLineColor;
            }
            set
            {
                _clrDropBeforeLineColor = value;
            }
        }

        /// <summary>
        /// Permet de définir la couleur du trait de séparation avant entre ligne si vrai
        /// </summary>
        [Category("Apparence"), Description("Largeur du trait de séparation à la droite des colonnes figées")]
        public Color DropAfterLineColor
        {
            get
            {
                return _clrDropAfterLineColor;
            }
            set
            {
                _clrDropAfterLineColor = value;
            }
        }

        /// <summary>
        /// Active / désactive la gestion du drag des cellules.
        /// </summary>
        /// <value>AllowUserToDragCells</value>
        [Category("Drag and drop"), DefaultValue(false), Description("Active / désactive la gestion du drag des cellules.")]
        public bool AllowUserToDragCells
        {
            get
            {
                return _blnAllowUserToDragCells;
            }
            set
            {
                _blnAllowUserToDragCells = value;
            }
        }

        /// <summary>
        /// Active / désactive la gestion du drag des entetes de ligne.
        /// </summary>
        /// <value>AllowUserToDragRowHeaders</value>
        [Category("Drag and drop"), DefaultValue(false), Description("Active / désactive la gestion du drag des entetes de ligne.")]
        public bool AllowUserToDragRowHeaders
        {
            get
            {
                return _blnAllowUserToDragRowHeaders;
            }
            set
            {
                _blnAllowUserToDragRowHeaders = value;
            }
        }
        /// <summary>
        /// Active / désactive la gestion du drop.
        /// </summary>
        /// <value>AllowUserToDragRowHeaders</value>
        [Category("Drag and drop"), DefaultValue(false), Description("Active / désactive la gestion du drop.")]
        public new bool AllowDrop
        {
            get
            {
                return base.AllowDrop;
            }
            set
            {
                base.AllowDrop = value;
                // Dropping and mouse-move multi-selection exclude each other: enabling drop turns
                // off multi-selection here, and enabling multi-selection turns drop off in
                // AllowMultiSelectionByMouseMove.
                if (value)
                    _blnAllowMultiSelectionByMouseMove = false;
            }
        }
        /// <summary>
        /// Active / désactive la gestion du drag des entetes de ligne.
        /// </summary>
        /// <value>AllowUserToDragRowHeaders</value>
        [Category("Drag and drop"), DefaultValue(false), Description("Active / désactive la gestion du drag des entetes de ligne.")]
        public bool AllowDropBetweenRows
        {
            get
            {
                return _blnAllowDropBetweenRows;
            }
            set
            {
                _blnAllowDropBetweenRows = value;
            }
        }

        /// <summary>
        /// Active / desactive la gestion des changement d'ordre des colonnes par le drag and drop.
        /// </summary>
        /// <value>AllowUserToOrderColumns</value>
        [Category("Drag and drop"), DefaultValue(false), Description("Active / desactive la gestion des changement d'ordre des colonnes par le drag and drop.")]
        public bool AllowUserToOrderColumns
        {
            get
            {
                return _blnAllowUserToOrderColumns;
            }
            set
            {
                _blnAllowUserToOrderColumns = value;
            }
        }

        #endregion


        #region "Gestion de l'impression"
        /// <summary>
        /// Determines if the rowheaders should be printed when using the print function
        /// </summary>
        [Category("Impression"), DefaultValue("True"), Description("Imprime les entêtes de lignes")]
        public bool PrintRowHeaders
        {
            get
            {
                return _blnPrintRowHeader;
            }
            set
            {
                _blnPrintRowHeader = value;
            }
        }
        /// <summary>
        /// Gets or Set the Title of the report
        /// </summary>
        [Category("Impression"), DefaultValue(""), Description("Titre du rapport.")]
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
            }
        }
        /// <summary>
        /// Gets or Sets the date of the report
        /// </summary>
        [Category("Impression"), DefaultValue(""), Description("Date du rapport.")]
        public string Date_Rapport
        {
            get
            {
                return _Date_Rapport;
            }
            set
            {
                _Date_Rapport = value;
            }
        }
        /// <summary>
        /// Gets or Set the subtitle of the report
        /// </summary>
        [Category("Impression"), DefaultValue(""), Description("Titre du rapport.")]
        public string SubTitle
        {
            get
            {
                return _SubTitle;
            }
            set
            {
                _SubTitle = value;
            }
        }
        /// <summary>
        /// Active ou Désactive l'exportation des valeurs de l'entête de la derniere ligne a la place des formules
        /// </summary>
        public bool Export_Sum_Values
        {
            get
            {
                return _ExportSumValues;
            }
            set
            {
                _ExportSumValues = value;
            }
        }
        /// <summary>
        /// Gets or sets the VSDataGridViewSumBar for the DataGridView. The DataGridViewSumBar is seen like a row of the datagridview.
        /// </summary>
        public VSDataGridViewSumBar DataGridViewSumBar
        {
            set
            {
                _DataGridViewSumBar = value;
            }
            get
            {
                return _DataGridViewSumBar;
            }
        }
        /// <summary>
        /// Gets or Set the title font that will be use on printing or exporting
        /// </summary>
        [Category("Impression"), DefaultValue(""), Description("Fonte du titre.")]
        public Font TitleFont
        {
            get
            {
                return _TitleFont;
            }
            set
            {
                _TitleFont = value;
            }
        }
        /// <summary>
        /// Active ou désactive l'impression du total général a la fin de l'impression du tableau.
        /// </summary>
        [Category("Impression"), DefaultValue(""), Description("Imprime les totaux.")]
        public bool ReportSumPrinted
        {
            get
            {
                return _ReportSumPrinted;
            }
            set
            {
                _ReportSumPrinted = value;
            }
        }
        /// <summary>
        /// Active ou désactive l'impression du sous-total des ruptures du tableau
        /// </summary>
        [Category("Impression"), DefaultValue(""), Description("Imprime les sous-totaux par rupture.")]
        public bool BreakSumPrinted
        {
            get
            {
                return _BreakSumPrinted;
            }
            set
            {
                _BreakSumPrinted = value;
            }
        }
        /// <summary>
        /// Nom de la colonne qui doit activer la rupture.
        /// </summary>
        [Category("Impression"), DefaultValue(""), Description("MappingName de la colonne de rupture.")]
        public String BreakMappingName
        {
            get
            {
                return _BreakMappingName;
            }
            set
            {
                _BreakMappingName = value;
            }
        }
        /// <summary>
        /// Gets or Set the text that will be display for the break.
        /// </summary>
        [Category("Impression"), DefaultValue(""), Description("Libellé des sous-totaux de rupture.")]
        public string BreakSumText
        {
            get
            {
                return _BreakSumText;
            }
            set
            {
                _BreakSumText = value;
            }
        }
        /// <summary>
        /// Gets or Set the text that will appear in the sum line at the bottom of the printing or exporting file
        /// </summary>
        [Category("Impression"), DefaultValue(""), Description("Libellé du total général.")]
        public string ReportSumText
        {
            get
            {
                return _ReportSumText;
            }
            set
            {
                _ReportSumText = value;
            }
        }
        #endregion


        public Point CurrentClickPosition
        {
            get
            {
                return _CurrentClickPosition;
            }
        }
        /// <summary>
        /// Last right click coordinates. Used for selective delete rows
        /// </summary>
        public sDataGridViewCellCoordinate LastRightClickCoordinates
        {
            get
            {
                return _lastRightClickCoordinates;
            }
        }

        /// <summary>
        /// Retourne la collection des Du datagrid
        /// </summary>
        public VSDatagridViewHeaderGroupCollection Groupes
        {
            get
            {
                return _colGroupes;
            }
        }
        #region DragDrop
        internal int DropRowIndex
        {
            get
            {
                return _DropRowIndex;
            }
        }
        internal bool DropBefore
        {
            get
            {
                return _blnDropBefore;
            }
        }
        /// <summary>
        /// Active/désactive l'affichage de la "fleche" signalant le drop avant/apres
        /// </summary>
        public bool ActiveDropBefore
        {
            get
            {
                return _blnActiveDropBefore;
            }
            set
            {
                _blnActiveDropBefore = value;
            }
        }
        /// <summary>
        /// Seuil de basculement avant/aprés
        /// </summary>
        public short SeuilBasculeBeforeAfter
        {
            get
            {
                return _shtSeuilBasculeBeforeAfter;
            }
            set
            {
                // Only values from 2 to 98 are kept; anything else is silently ignored and the
                // previous threshold (50 by default) stays in place.
                if (value > 1 && value < 99)
                    _shtSeuilBasculeBeforeAfter = value;
            }
        }

        #endregion
        #region "Liste des propriétés pour la gestion des colones par l'utilisateur"
        /// <summary>
        /// Gets or sets whether the user can change which column is displayed using the list.
        /// </summary>
        public bool AllowUserToChangeEditionMode
        {
            get
            {
                return _blnAllowUserToChangeEditionMode;
            }
            set
            {
                _blnAllowUserToChangeEditionMode = value;
            }
        }
        /// <summary>
        /// Active ou Désactive la possiblité en Excel de copier plusieurs zones
        /// </summary>
        public bool ActivateEnhancedCopyMode
        {
            get
            {
                return _blnActivateEnhancedCopyMode;
            }
            set
            {
                _blnActivateEnhancedCopyMode = value;
            }
        }
        #endregion

        #region "Gestion de l'activation de la séléction de colonnes"
        /// <summary>
        /// Activate of Deactivate the Columns Selection when user click on Column Header
        /// </summary>
        public bool ActivateColumnSelectionOnClick
        {
            get
            {
                return _blnActivateColumnSelectionOnClick;
            }
            set
            {
                _blnActivateColumnSelectionOnClick = value;
            }
        }
        #endregion


        #region "Gestion des collages en cours"
        /// <summary>
        /// Retourne l'état en cours de l'opération du style collé
        /// </summary>
        public bool PasteInProgress
        {
            get
            {
                return _blnPasteInProgress;
            }
        }
        #endregion


        #region "Gestion de lafonction de filtre"
        /// <summary>
        /// Gets or sets the filters that must no be discard by the user.
        /// </summary>
        public String PermanentFilter
        {
            set
            {
                _strFiltrePermanent = value;
                if (FilterBarIndependante == false && _oFilterBar != null)
                {
                    this.SetFilter(_oFilterBar.Filter);
                }
                else
                {
                    this.SetFilter("");
                }
            }
            get
            {
                return _strFiltrePermanent;
            }
        }
        /// <summary>
        /// Gets the current filter that are used
        /// </summary>
        public String ActualFilter
        {
            get
            {
                return _strFiltreCourant;
            }
        }
        /// <summary>
        /// Gets or sets the VSDataGridViewFilterBar for the DataGridView. The DataGridViewFilterBar is seen like a row of the datagridview.
        /// </summary>
        public VSDataGridViewFilterBar FilterBar
        {
            get
            {
                return _oFilterBar;
            }
            set
            {
                _oFilterBar = value;
            }
        }
        #endregion


        #region "Gestion du datasource du vsdatagridview"
        /// <summary>
        /// Datasource of the data grid view
        /// </summary>
        public object Datasource
        {
            get
            {
                return _oCurrentDatasource;
            }
            set
            {
                _oCurrentDatasource = value;
                // The columns take the types of the data they show (minutes of a MinTimeSpan column, as int).
                this.f_AppliqueAllDataColumType();
                // Setting the source always reapplies the filter, so the bar filter, when present,
                // is kept across a source change.
                if (_oFilterBar != null)
                {
                    this.SetFilter(_oFilterBar.Filter);
                }
                else
                {
                    this.SetFilter("");
                }
                // Column widths are recomputed after the filter so they reflect the rows now
                // shown.
                this.f_Calcul_Largeur_Colonne();
            }
        }
        /// <summary>
        /// Gets or sets type of the selection that you want to use
        /// </summary>
        public new DataGridViewSelectionMode SelectionMode
        {
            get
            {
                return base.SelectionMode;
            }
            set
            {
                base.SelectionMode = value;
            }
        }
        /// <summary>
        /// Gets or sets the current display row.
        /// </summary>
        public new int FirstDisplayedScrollingRowIndex
        {
            set
            {

                try
                {
                    // Out-of-range values are ignored, so setting this on an empty grid or past
                    // the last row leaves the scroll position unchanged instead of throwing.
                    if (value >= 0 && value < this.Rows.Count)
                        base.FirstDisplayedScrollingRowIndex = value;
                }
                catch (Exception)
                {
                }
            }
            get
            {
                return base.FirstDisplayedScrollingRowIndex;
            }
        }
        void f_AppliqueAllDataColumType()
        {
            // Without a data source there is no column type to read, so nothing is applied.
            if (this._oCurrentDatasource != null)
            {
                foreach (VSDataGridViewColumn oCol in this.Columns)
                {
                    f_AppliqueDataColumType(oCol);
                }
            }
        }
        void f_AppliqueDataColumType(VSDataGridViewColumn p_Column)
        {
            Type oTypeCol = null;
            // A DataPropertyName that does not exist in the table, or an unknown DataMember, ends
            // here without changing the column.
            try
            {
                if (this._oCurrentDatasource != null && p_Column.DataPropertyName.Trim().Length > 0)
                {
                    Type oSourceType = this._oCurrentDatasource.GetType();
                    // The exact type is compared, so a class derived from DataSet, DataTable or
                    // DataView falls to the last branch and the column type is left unchanged.
                    if (oSourceType == typeof(DataSet))
                    {
                        // A DataSet without a DataMember has no table to read the column type
                        // from, so the column is left untouched.
                        if (this._strCurrentDataMember.Trim().Length > 0)
                        {
                            oTypeCol = ((DataSet)this._oCurrentDatasource).Tables[_strCurrentDataMember].Columns[p_Column.DataPropertyName].DataType;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (oSourceType == typeof(DataTable))
                    {
                        oTypeCol = ((DataTable)this._oCurrentDatasource).Columns[p_Column.DataPropertyName].DataType;
                    }
                    else if (oSourceType == typeof(DataView))
                    {
                        oTypeCol = ((DataView)this._oCurrentDatasource).Table.Columns[p_Column.DataPropertyName].DataType;
                    }
                    else
                    {
                        oTypeCol = null;
                    }
                    if (oTypeCol != null)
                    {
                        // ValueType is written only when the type differs, so repeated calls on an
                        // unchanged source do not reset the column.
                        if (p_Column.DataColumnType != oTypeCol)
                        {
                            p_Column.DataColumnType = oTypeCol;
                            p_Column.ValueType = oTypeCol;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Gets or Sets the DataMember of the datagridview
        /// </summary>
        public string DataMember
        {
            set
            {
                _strCurrentDataMember = value;
                // With no data source or a blank member the filter is not reapplied; the member is
                // only stored for later use by Datasource.
                if (this._oCurrentDatasource != null && value.Trim().Length > 0)
                {
                    if (_oFilterBar != null)
                    {
                        this.SetFilter(_oFilterBar.Filter);
                    }
                    else
                    {
                        this.SetFilter("");
                    }
                }
            }
            get
            {
                return _strCurrentDataMember;
            }
        }
        #endregion
        /// <summary>
        /// Retourne le contenu en cours de copie dans le tableau
        /// </summary>
        /// <value>GetCopieEnCours : VsDataGridViewCopyCollection</value>
        public VsDataGridViewCopyCollection GetCopieEnCours
        {
            get
            {
                return _CopieCell;
            }
        }
        /// <summary>
        /// Gives the DataGridViewRowCollection of the datagridview
        /// </summary>
        /// <value>Rows</value>
        public new DataGridViewRowCollection Rows
        {
            get
            {
                return base.Rows;
            }
        }
        /// <summary>
        /// Gets or sets the cursor of the datagridview
        /// </summary>
        /// <value>Cursor</value>
        public new Cursor Cursor
        {
            get
            {
                return base.Cursor;
            }
            set
            {
                base.Cursor = value;
            }
        }
        /// <summary>
        /// Gets or sets the VSDataGridViewRow based on the physical number of the row given
        /// </summary>
        /// <param name="p_intRow">The physical row number</param>
        /// <returns>The VSDataGridViewRow needed</returns>
        public VSDataGridViewRow get_Rows(int p_intRow)
        {
            // Negative or too large indexes return null instead of throwing; callers must test for
            // null.
            if (p_intRow > -1 && p_intRow < this.Rows.Count)
            {
                return (VSDataGridViewRow)this.Rows[p_intRow];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the template for the VSDataGridView
        /// </summary>
        public new VSDataGridViewRow RowTemplate
        {
            set
            {
                base.RowTemplate = value;
            }
            get
            {
                // The cast throws if a base template of another row type was assigned.
                return (VSDataGridViewRow)base.RowTemplate;
            }
        }
        /// <summary>
        /// Get the type of the current selection
        /// </summary>
        public eDataGridViewTypeSelection CurrentSelectionType
        {
            get
            {
                return _sLastSelection.Type;
            }
        }
        /// <summary>
        /// Gets the current list of Rows that are selected
        /// </summary>
        public SortedList<int, int> CurrentSelectionRows
        {
            get
            {
                return _ListSelectionLignes;
            }
        }
        /// <summary>
        /// Gets the current list of Columns that are selected
        /// </summary>
        public SortedList<int, int> CurrentSelectionColumns
        {
            get
            {
                return _ListSelectionColonnes;
            }
        }

        /// <summary>
        /// Gets a list of Cells that are selected
        /// </summary>
        public SortedList<int, sDataGridViewCellCoordinate> CurrentSelectionCells
        {
            get
            {
                return _ListSelectionCellules;
            }
        }

        /// <summary>
        /// Check if a selection has been made by the user
        /// </summary>
        public bool IsSelectionAvailable
        {
            get
            {
                // A selection exists as soon as the last selection has any type other than None.
                return (_sLastSelection.Type != eDataGridViewTypeSelection.Aucun);
            }
        }
        /// <summary>
        /// Returns the current Columns collection
        /// </summary>
        public new VSDataGridViewColumnCollection Columns
        {
            get
            {
                return _Columns;
            }
        }
        
        /// <summary>
        /// Automaticaly set the selection to a cell if a selection has not been done as soon as the user click on the grid.
        /// </summary>
        public bool AutomaticSelectionOnRightClick
        {
            get
            {
                return _blnAutomaticSelectionOnRightClick;
            }
            set
            {
                _blnAutomaticSelectionOnRightClick = value;
            }
        }
        /// <summary>
        /// Displays a selection rectangle around the cells that went to be copied
        /// </summary>
        public bool DisplayCopyOriginCell
        {
            get
            {
                return _blnDisplayCopyOrigineCell;
            }
            set
            {
                _blnDisplayCopyOrigineCell = value;
            }
        }
        /// <summary>
        /// Allows the VSDatagridView to Manage Cell Copy and Paste by using the UserCopy and UserPaste virtual functions.
        /// </summary>
        public bool AllowGridManageCopyPasteCut
        {
            get
            {
                return _blnAllowGridManageCopyPasteCut;
            }
            set
            {
                _blnAllowGridManageCopyPasteCut = value;
            }
        }
        /// <summary>
        /// Allows the VSDatagridView to manage the RightClick menu that depends of the value of the selection
        /// </summary>
        public bool AllowGridManageHeaderRightClick
        {
            get
            {
                return _blnAllowGridManageHeaderRightClick;
            }
            set
            {
                _blnAllowGridManageHeaderRightClick = value;
            }
        }
        /// <summary>
        /// Gives the width of all columns.
        /// </summary>
        [Browsable(false)]
        public int AllColumnsWidth
        {
            get
            {
                int _intTotalWidth = 0;
                // Row header columns are counted only when row headers are printed, so the width
                // matches the printed report rather than the screen.
                if (_blnPrintRowHeader)
                {
                    foreach (VSDataGridViewColumn oHeaderColumn in RowTemplate.HeaderCell.Columns.Values)
                    {
                        _intTotalWidth += oHeaderColumn.Width;
                    }
                }
                // Only data columns are summed here, in collection order; the row header part was
                // added above.
                for (int c = 0; c <= Columns.Count - 1; c++) //On calcule la largeur du rapport
                {
                    // Hidden columns take no space in the report and are left out of the total.
                    if (get_Columns(c).Visible)
                    {
                        _intTotalWidth += get_Columns(c).Width;
                    }
                }
                return _intTotalWidth;
            }
        }
        /// <summary>
        /// Gives the height of a row
        /// </summary>
        [Browsable(false)]
        public int AllRowsHeight
        {
            get
            {
                // Three extra row heights are added to the row count, for example a row height of
                // 20 and 10 rows gives 20 * 13 = 260.
                return Convert.ToInt32(RowTemplate.Height * (f_Get_RowCount() + 3));
            }
        }

        /// <summary>
        /// True while a column is being resized.
        /// </summary>
        public bool Resizing
        {
            get
            {
                return _blnresize;
            }
        }
        // ---------- Key Search -------------
        void f_KeySearch_Init(int p_Column)
        {
            // The searched row is reset only when the column changes, so successive key searches
            // in one column continue from the last found row.
            if (p_Column != _KeySearchColumn)
            {
                _KeySearchRow = -1;
                _KeySearchColumn = p_Column;
            }
            // The search character is cleared on every call, even when the column stays the same.
            _KeySearchChar = ' ';
        }
    }
}
