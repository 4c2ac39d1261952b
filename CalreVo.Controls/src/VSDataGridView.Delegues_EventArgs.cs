using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace CalreVo.Controls
{
    /// <summary>
    /// Summary description for VSDataGridView.
    /// </summary>
    public partial class VSDataGridView : DataGridView
    {
        #region "Délégués"
        /// <summary>
       /// Delegue pour la copie du focus pour les contrôles Associés
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       public delegate void AssociationCopyChangedEventHandler(object sender, EventArgs e);
       /// <summary>
       /// Delegue pour la copie du focus pour les contrôles Associés
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       public delegate void AssociationSelectionChangedEventHandler(object sender, EventArgs e);
       /// <summary>
       /// Detecte le double clique sur le fond de la grille
       /// </summary>
       public delegate void BackgroundDoubleClickEventHandler();
       /// <summary>
       /// Delegue pour l'evenement Calculate
       /// </summary>
       public delegate void CalculateEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Delegue pour l'evenement CellFormating
        /// </summary>
        public delegate void CellFormatingEventHandler(object sender, VSDataGridViewCellFormatEventArg e);
       /// <summary>
       /// Delegue pour l'evenement CellHeaderFormating
       /// </summary>
       public delegate void CellHeaderFormatingEventHandler(object sender, VSDataGridViewRowHeaderCellFormatEventArg e);
       /// <summary>
       /// Delegue pour l'evenement CodeChanged
       /// </summary>
       public delegate void CodeChangedEventHandler(object sender, VSDatagridViewCodeChangedEventArg e);
       /// <summary>
       /// Delegue pour l'evenement DataGridViewPaste
       /// </summary>
       public delegate void CollerTerminerEventHandler(object Sender, vsDataGridViewPasted List);
       /// <summary>
       /// Delegue pour l'evenement ContextMenuShow
       /// </summary>
       public delegate void ContextMenuShowEventHandler(object sender, VSDataGridViewContextMenuEventArg e);
        /// <summary>
        /// Delegue pour l'evenement CellValueChanged
        /// </summary>
        public delegate void DataModifiedEventHandler(object sender, VSDataGridViewCellModifiedEventArg e);
        /// <summary>
       /// Delegue pour l'evenement SetDefaultSort
       /// </summary>
       public delegate void DefaultSortEventHandler(object Sender, EventArgs e);
       /// <summary>
       /// Delegue pour l'evenement GetSourceList
       /// </summary>
       public delegate void GetSourceListEventHandler(object sender, VSDataGridViewListEventArg e);
       /// <summary>
       /// Delegue pour l'evenement Reset
       /// </summary>
       public delegate void ResetedEventHandler(object sender, EventArgs e);
       /// <summary>
       /// Delegue pour l'evenement SortColumn
       /// </summary>
       public delegate void SortColumnEventHandler(VSDataGridViewColumn Column, System.ComponentModel.ListSortDirection Direction);
       /// <summary>
       /// Delegue pour l'evenement UserQueryCopy
       /// </summary>
       public delegate void UserQueryCopyEventHandler(object sender, EventArgs e);
       /// <summary>
       /// Delegue pour l'evenement UserQueryPaste
       /// </summary>
       public delegate void UserQueryPasteEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Delegue pour l'evenement UserQueryRedo
        /// </summary>
        public delegate void UserQueryRedoEventHandler(object sender, EventArgs e);
        /// <summary>
       /// Delegue pour l'evenement UserQueryUndo
       /// </summary>
       public delegate void UserQueryUndoEventHandler(object sender, EventArgs e);
        #endregion
    }

    /// <summary>
    /// Evenement Source List
    /// </summary>
    public class VSDataGridViewListEventArg : EventArgs
    {
        /// <summary>
        /// The column and row indexes are fixed at construction. Only the list can be replaced by a
        /// handler.
        /// </summary>
        private int _intColumn;
        private int _intRow;
        private List<VSDataGridViewItemDataSource> _List;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_intColumn">Index de la colonne</param>
        /// <param name="p_intRow">Index de la ligne</param>
        /// <param name="p_List">Liste de Type VSDataGridViewItemDataSource</param>
        public VSDataGridViewListEventArg(int p_intColumn, int p_intRow, List<VSDataGridViewItemDataSource> p_List)
        {
            _intColumn = p_intColumn;
            _intRow = p_intRow;
            // The list is stored by reference, so items a handler adds to it are visible to the
            // code that raised the event. A null list is accepted as given.
            _List = p_List;
        }

        /// <summary>
        /// Index de la colonne
        /// </summary>
        public int Column { get { return _intColumn; } }
        /// <summary>
        /// Index de la ligne
        /// </summary>
        public int Row { get { return _intRow; } }
        /// <summary>
        /// Liste de Type VSDataGridViewItemDataSource
        /// </summary>
        public List<VSDataGridViewItemDataSource> p_List { get { return _List; } set { _List = value; } }
    }

    /// <summary>
    /// Evenement CodeChanged
    /// </summary>
    public class VSDatagridViewCodeChangedEventArg : EventArgs
    {
        /// <summary>
        /// Every value here is read-only after construction. Handlers learn which cell changed and
        /// the new code, but cannot alter them.
        /// </summary>
        private int _intColumn;
        private int _intRow;
        private string _strCode;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_intColumn">Index de la colonne</param>
        /// <param name="p_intRow">Index de la ligne</param>
        /// <param name="p_strCode">Code de destination</param>
        public VSDatagridViewCodeChangedEventArg(int p_intColumn, int p_intRow, string p_strCode)
        {
            _intColumn = p_intColumn;
            _intRow = p_intRow;
            // A null or empty code is stored as given, with no check.
            _strCode = p_strCode;
        }

        /// <summary>
        /// Index de la colonne
        /// </summary>
        public int Column { get { return _intColumn; } }
        /// <summary>
        /// Index de la ligne
        /// </summary>
        public int Row { get { return _intRow; } }
        /// <summary>
        /// Code de destination
        /// </summary>
        public string Code { get { return _strCode; } }
    }

    /// <summary>
    /// Evenement ContextMenuShow
    /// </summary>
    public class VSDataGridViewContextMenuEventArg : EventArgs
    {
        /// <summary>
        /// Unlike the other argument classes, every member here has a setter. A handler can replace
        /// the menu or retarget the column, row and value before the menu is shown.
        /// </summary>
        private ContextMenuStrip _cm;
        private DataGridViewHitTestType _TypeElement;
        private int _intColumn;
        private int _intRow;
        private object _oCurrentValue;

        /// <summary>
        /// ContextMenu
        /// </summary>
        public ContextMenuStrip ContextMenu { get { return _cm; } set { _cm = value; } }
        /// <summary>
        /// Type d'element derriere la souris
        /// </summary>
        public DataGridViewHitTestType TypeElement { get { return _TypeElement; } set { _TypeElement = value; } }
        /// <summary>
        /// Index de la colonne
        /// </summary>
        public int ColumnIndex { get { return _intColumn; }  set { _intColumn = value; } }
        /// <summary>
        /// Index de la ligne
        /// </summary>
        public int RowIndex { get { return _intRow; }  set { _intRow = value; } }
        /// <summary>
        /// Valeur de la cellule
        /// </summary>
        public object Value { get { return _oCurrentValue; }  set { _oCurrentValue = value; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_cm">ContextMenu</param>
        /// <param name="p_Type">Type d'element derriere la souris</param>
        /// <param name="p_Column">Index de la colonne</param>
        /// <param name="p_Row">Index de la ligne</param>
        /// <param name="p_Value">Valeur de la cellule</param>
        public VSDataGridViewContextMenuEventArg(ContextMenuStrip p_cm, System.Windows.Forms.DataGridViewHitTestType p_Type, Int32 p_Column, Int32 p_Row, Object p_Value)
        {
            // The menu is kept by reference, so items a handler adds or hides change that same
            // menu instance.
            _cm = p_cm;
            _TypeElement = p_Type;
            _intColumn = p_Column;
            _intRow = p_Row;
            _oCurrentValue = p_Value;
        }
    }

    /// <summary>
    /// Evenement CellFormating
    /// </summary>
    public class VSDataGridViewCellFormatEventArg : EventArgs
    {
        /// <summary>
        /// The properties below are get-only, but the style and border objects are reference types.
        /// A handler that changes their members changes the objects that were passed in.
        /// </summary>
        private VsDataGridViewCell _cell;
        private int _intColumn;
        private int _intRow;
        private object _oValue;
        private DataGridViewCellStyle _cellStyle;
        private DataGridViewAdvancedBorderStyle _advancedBorderStyle;
        private DataGridViewElementStates _cellState;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_Cell">Cellule</param>
        /// <param name="p_ColumnIndex">Index de la colonne</param>
        /// <param name="p_rowindex">Index de la ligne</param>
        /// <param name="p_Value">Valeur de la cellule</param>
        /// <param name="cellStyle">cellStyle</param>
        /// <param name="advancedBorderStyle">advancedBorderStyle</param>
        /// <param name="cellState">Etat de la cellule</param>
        public VSDataGridViewCellFormatEventArg(VsDataGridViewCell p_Cell, Int32 p_ColumnIndex, Int32 p_rowindex, Object p_Value, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewElementStates cellState)
        {
            _cell = p_Cell;
            _intColumn = p_ColumnIndex;
            _intRow = p_rowindex;
            _oValue = p_Value;
            // The style is stored by reference, not copied. Colour or font changes made by a
            // handler apply to the style supplied by the caller.
            _cellStyle = cellStyle;
            // The border style is kept by reference for the same reason as the cell style.
            _advancedBorderStyle = advancedBorderStyle;
            // DataGridViewElementStates is a flags enumeration, so a cell can be selected and
            // read-only at the same time. Test single bits with HasFlag or a mask.
            _cellState = cellState;
        }

        /// <summary>
        /// Cellule
        /// </summary>
        public VsDataGridViewCell Cell { get { return _cell; } }

        /// <summary>
        /// Index de la colonne
        /// </summary>
        public int ColumnIndex { get { return _intColumn; } }
        /// <summary>
        /// Index de la ligne
        /// </summary>
        public int RowIndex { get { return _intRow; } }
        /// <summary>
        /// Valeur de la cellule
        /// </summary>
        public object Value { get { return _oValue; } }
        /// <summary>
        /// CellStyle
        /// </summary>
        public DataGridViewCellStyle CellStyle { get { return _cellStyle; } }
        /// <summary>
        /// Etat de la cellule
        /// </summary>
        public DataGridViewElementStates CellState { get { return _cellState; } }
        /// <summary>
        /// AdvancedBorderStyle
        /// </summary>
        public DataGridViewAdvancedBorderStyle AdvancedBorderStyle { get { return _advancedBorderStyle; } }
    }

    /// <summary>
    /// Evenement RowHeaderCellFormat
    /// </summary>
    public class VSDataGridViewRowHeaderCellFormatEventArg : EventArgs
    {
        /// <summary>
        /// This has the same shape as VSDataGridViewCellFormatEventArg, but it carries a row header
        /// cell instead of a data cell. Keep the two in step when a member is added to either.
        /// </summary>
        private VSDataGridViewRowHeaderCell _cell;
        private int _intColumn;
        private int _intRow;
        private object _oValue;
        /// <summary>
        /// The style is stored by reference, so a handler's changes to it reach the caller's style
        /// object.
        /// </summary>
        private DataGridViewCellStyle _cellStyle;
        private DataGridViewAdvancedBorderStyle _advancedBorderStyle;
        private DataGridViewElementStates _cellState;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_Cell">Cellule</param>
        /// <param name="p_ColumnIndex">Index de la colonne</param>
        /// <param name="p_rowindex">Index de la ligne</param>
        /// <param name="p_Value">Valeur de la cellule</param>
        /// <param name="cellStyle">cellStyle</param>
        /// <param name="advancedBorderStyle">advancedBorderStyle</param>
        /// <param name="cellState">Etat de la cellule</param>
        public VSDataGridViewRowHeaderCellFormatEventArg(VSDataGridViewRowHeaderCell p_Cell, Int32 p_ColumnIndex, Int32 p_rowindex, Object p_Value, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewElementStates cellState)
        {
            _cell = p_Cell;
            _intColumn = p_ColumnIndex;
            _intRow = p_rowindex;
            _oValue = p_Value;
            _cellStyle = cellStyle;
            _advancedBorderStyle = advancedBorderStyle;
            _cellState = cellState;
        }

        /// <summary>
        /// Cellule
        /// </summary>
        public VSDataGridViewRowHeaderCell Cell { get { return _cell; } }

        /// <summary>
        /// Index de la colonne
        /// </summary>
        public int ColumnIndex { get { return _intColumn; } }
        /// <summary>
        /// Index de la ligne
        /// </summary>
        public int RowIndex { get { return _intRow; } }
        /// <summary>
        /// Valeur de la cellule
        /// </summary>
        public object Value { get { return _oValue; } }
        /// <summary>
        /// CellStyle
        /// </summary>
        public DataGridViewCellStyle CellStyle { get { return _cellStyle; } }
        /// <summary>
        /// Etat de la Cellule
        /// </summary>
        public DataGridViewElementStates CellState { get { return _cellState; } }
        /// <summary>
        /// ModeBordure
        /// </summary>
        public DataGridViewAdvancedBorderStyle AdvancedBorderStyle { get { return _advancedBorderStyle; } }
    }

    /// <summary>
    /// Evenement CellValueChanged
    /// </summary>
    public class VSDataGridViewCellModifiedEventArg : EventArgs
    {
        /// <summary>
        /// The value is left null when the two-index constructor is used.
        /// </summary>
        private int _intColumn;
        private int _intRow;
        private object _oValeur;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_ColumnIndex">Index de la colonne</param>
        /// <param name="p_rowindex">Index de la ligne</param>
        public VSDataGridViewCellModifiedEventArg(Int32 p_ColumnIndex, Int32 p_rowindex)
        {
            // No value is set here. Value reads null, which a handler cannot tell apart from a
            // cell whose new value really is null.
            this._intColumn = p_ColumnIndex;
            this._intRow = p_rowindex;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_ColumnIndex">Index de la colonne</param>
        /// <param name="p_rowindex">Index de la ligne</param>
        /// <param name="p_oValue">Valeur de la cellule</param>
        public VSDataGridViewCellModifiedEventArg(Int32 p_ColumnIndex, Int32 p_rowindex, object p_oValue)
        {
            this._intColumn = p_ColumnIndex;
            this._intRow = p_rowindex;
            // The value is kept as the boxed object received and is not converted to the column's
            // type.
            this._oValeur = p_oValue;
        }

        /// <summary>
        /// Index de la colonne
        /// </summary>
        public int ColumnIndex { get { return this._intColumn; } }
        /// <summary>
        /// Index de la ligne
        /// </summary>
        public int RowIndex { get { return this._intRow; } }
        /// <summary>
        /// Valeur de la cellule
        /// </summary>
        public Object Value { get { return this._oValeur; } }
    }

    /// <summary>
    /// Evenement vsDataGridViewDrop
    /// </summary>
    public class VSDataGridViewDragEventArgs : EventArgs
    {
        /// <summary>
        /// The grid is passed so a handler can tell which grid received the drop when several grids
        /// share one handler.
        /// </summary>
        private VSDataGridView _Grid;
        private int _Row;
        private int _Column;
        private DataGridViewHitTestType _HitType;
        private String _Data;
        private List<int> _SelectedRows;
        private bool _blnAvant;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Grid">Grid</param>
        /// <param name="Row">Index de la ligne</param>
        /// <param name="Column">Index de la colonne</param>
        /// <param name="HitType">Type d'element derriere la souris</param>
        /// <param name="Data">Donnée</param>
        /// <param name="SelectedRows">Index des lignes selectionnées</param>
        /// <param name="p_blnAvant">Avant</param>
        public VSDataGridViewDragEventArgs(VSDataGridView Grid, int Row, int Column, DataGridViewHitTestType HitType, string Data, List<int> SelectedRows, bool p_blnAvant = false)
        {
            _Grid = Grid;
            _Row = Row;
            _Column = Column;
            _HitType = HitType;
            _Data = Data;
            // The list of selected row indexes is kept by reference. If the caller later changes
            // it, handlers see the change.
            _SelectedRows = SelectedRows;
            // Avant is false whenever the caller omits the last argument.
            _blnAvant = p_blnAvant;
        }

        /// <summary>
        /// Avant
        /// </summary>
        public bool Avant { get { return _blnAvant; } }

        /// <summary>
        /// Grid
        /// </summary>
        public VSDataGridView Grid { get { return this._Grid; } }
        /// <summary>
        /// Index de la ligne
        /// </summary>
        public int Row { get { return this._Row; } }
        /// <summary>
        /// Index de la colonne
        /// </summary>
        public int Column { get { return this._Column; } }
        /// <summary>
        /// Type d'element derriere la souris
        /// </summary>
        public DataGridViewHitTestType HitType { get { return this._HitType; } }
        /// <summary>
        /// Donnée
        /// </summary>
        public String Data { get { return this._Data; } }
        /// <summary>
        /// Index des lignes selectionnées
        /// </summary>
        public List<int> SelectedRows { get { return _SelectedRows; } }
    }

    /// <summary>
    /// Evenement DataGridViewPaste
    /// </summary>
    public class vsDataGridViewPasted : EventArgs
    {
        /// <summary>
        /// Liste
        /// </summary>
        public List<sDataGridViewPaste> Liste;
        /// <summary>
        /// Constructor
        /// </summary>
        public vsDataGridViewPasted()
        {
            // Liste starts empty, so handlers can add to it without a null check. Because it is a
            // public field, a handler can still assign null to it.
            Liste = new List<sDataGridViewPaste>();
        }
    }

    /// <summary>
    /// Comparateur de ligne
    /// </summary>
    public class VSDataGridViewRowComparer : IComparer<DataGridViewRow>
    {
        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="x">1ere Ligne</param>
        /// <param name="y">2eme Ligne</param>
        /// <returns>Résultat de la comparaison</returns>
        public int Compare(DataGridViewRow x, DataGridViewRow y)
        {
            return System.Collections.Comparer.Default.Compare(x.Cells[0].Value, y.Cells[0].Value);
        }
    }
}
