/*
 * Holds the display settings for one DataGridView column and turns raw cell values into text. The
 * settings cover value type, units, thousands separators, zero and null display, alignment,
 * relation names, a code list and background colour settings. Setting ColumnType picks both the
 * data type and the cell template's format. The unit and thousands setters clear a cached flag, so
 * the next FormatCell rebuilds its .NET format string through f_Init_BoxFormat before handing the
 * value to a per-type formatter. FindIndexList and GetNextIndexList search and step through the
 * code list kept in List. The alignment setters edit a private StringFormat copy, and
 * TextAlignment also keeps the template's alignment in step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace CalreVo.Controls
{
    /// <summary>
    /// Many properties only store a value for other code to read. The ones that act on the column
    /// are DisplayIndex, DefaultBackColor, ColumnType, Format, DecimalDigits, TextAlignment,
    /// AutoSizeWidth and the unit, thousands and relation setters.
    /// </summary>
    public class VSDataGridViewColumn : DataGridViewColumn
    {

        /// <summary>
        /// Created by InitializeComponent and disposed by Dispose(bool) when the column is disposed
        /// explicitly.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Runs the parameterless constructor first, then registers the column in the given
        /// container so that disposing the container also disposes the column. A null container
        /// throws at the Add call.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public VSDataGridViewColumn(System.ComponentModel.IContainer Container) : this()
        {
            //Requis pour la prise en charge du Concepteur Windows Forms
            Container.Add(this);
        }

        #region " champs"

        // champs
        private bool _ThousandsVisible;
        /// <summary>
        /// Drives the default format set by ColumnType, the format built by f_Init_BoxFormat and
        /// the formatter FormatCell picks.
        /// </summary>
        private eTextBoxColumnType _ColumnType;
        private System.Type _DataColumnType;
        private Int32 _DecimalDigits;
        private string _LeftUnit = "";
        private string _RightUnit = "";

        /// <summary>
        /// False means _BoxFormat must be rebuilt before the next value is formatted. It starts
        /// false, the thousands and unit setters clear it, and only the end of f_Init_BoxFormat
        /// sets it.
        /// </summary>
        private bool _FormatLoaded;
        /// <summary>
        /// Format string passed to ToString by the integer, decimal and date formatters.
        /// </summary>
        private string _BoxFormat = "";

        private eTextBoxZero _ZeroValue;

        /// <summary>
        /// Dates equal to this value show as empty text. Left unset, it holds DateTime.MinValue,
        /// the default of a DateTime field.
        /// </summary>
        private DateTime _MinDate;

        /// <summary>
        /// Each column starts with its own pair of empty image lists. The setters can swap in other
        /// lists.
        /// </summary>
        private ImageList _lstImage = new ImageList();
        private ImageList _lstSelectedImage = new ImageList();

        private string _ExportFormat = "";
        private bool _ExportVisible = true;

        protected bool _ValueVisible = true;

        private bool _SumVisible = false;
        private bool _DBNullVisible = false;
        private string _SumLeftText = "";
        private string _SumRightText = "";

        private double _MaxValue = double.MaxValue;
        /// <summary>
        /// Per-column drawing format whose Alignment and LineAlignment back the TextAlignment and
        /// LineAlignment properties.
        /// </summary>
        protected StringFormat _StringFormat;

        private bool _Autosize;
        private int _MinimumWidth;

        private string _strRelationName;
        private string _strColumnRelationName;
        private bool _blnRelationActive;

        private bool _FilterVisible = true;

        /// <summary>
        /// FindIndexList searches this list and GetNextIndexList steps through it. It stays null
        /// until set, and both methods return -1 for a null list just as for an empty one.
        /// </summary>
        private List<VSDataGridViewItemDataSource> _oList;

        private bool _blnBascule;
        private bool _blnSaisieAutorisee;
        private bool _blnSelectionnable;
        private bool _blnSelected;
        private VSDataGridViewBackGroundColorType _BackgroundColorType;
        private VSDataGridViewBackGroundColorReference _BackgroundColorReference;
        private string _BackgroundColorFieldReference;
        private string _BackgroundColorFieldRelation;
        private Int32 _BackgroundColorColumnReference;
        private bool _AutoSizeWidth;
        private bool _blnCopied;
        private bool _blnEditOnSelect;
        private Int32 _indexColonneSort;
        private Int32 _OriginalDisplayIndex;
        private bool _blnMoveable;

        // Contructeur
        [System.Diagnostics.DebuggerNonUserCode()]
        public VSDataGridViewColumn()
        {
            //Cet appel est requis par le concepteur
            InitializeComponent();

            // The default template is a VsDataGridViewCell. The constructor that takes a template
            // replaces it after this runs.
            CellTemplate = new VsDataGridViewCell();
            // Alignment setters change this StringFormat object directly.
            // StringFormat.GenericDefault wraps the one shared default format (the one a DrawString
            // with no format uses under Mono), so each column changes its own copy.
            _StringFormat = (StringFormat)StringFormat.GenericDefault.Clone();
            // The header cell must stay a VsDataGridViewColumnHeaderCell, because GetHeaderCell
            // casts to that type.
            this.HeaderCell = new VsDataGridViewColumnHeaderCell();

            _oList = null;
            _blnBascule = false;
            _blnSaisieAutorisee = true;
            _BackgroundColorType = VSDataGridViewBackGroundColorType.Standard;
            _blnSelectionnable = true;
            _AutoSizeWidth = false;
            _blnEditOnSelect = false;
            // Both indexes start at -1, below any real column index.
            _indexColonneSort = -1;
            _OriginalDisplayIndex = -1;
            _blnMoveable = true;
        }

        #endregion

        #region " composants"

        /// <summary>
        /// Only creates the components container. It runs once, from the parameterless constructor,
        /// which both other constructors chain to.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, when disposing is true,
        /// and then lets the base column release its own resources.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region " propriétés"

        /// <summary>
        /// Chains to the parameterless constructor, so the default template is built first and then
        /// replaced by p_CellTemplate.
        /// </summary>
        public VSDataGridViewColumn(VsDataGridViewCell p_CellTemplate) : this()
        {
            base.CellTemplate = p_CellTemplate;
        }

        /// <summary>
        /// Releases the header cell and the cell template and sets the template to null. After this call,
        /// properties that read CellTemplate will fail.
        /// </summary>
        public void Dispose()
        {
            // The header cell is disposed but kept. The template is disposed and detached, so a
            // second call skips the template and disposes the header again.
            if (this.HeaderCell != null) {
                this.HeaderCell.Dispose();
                // Mono's column takes no null header cell: the disposed one stays with the column.
            }
            if (CellTemplate != null) {
                CellTemplate.Dispose();
                CellTemplate = null;
            }
        }

        /// <summary>
        /// Hides the base property, so calls made through a DataGridViewColumn reference skip this
        /// check. Values outside 0 to ColumnCount-1 are dropped without an error: with 5 columns, 4
        /// is applied while 5 and -1 are ignored. The check reads DataGridView, so the column must
        /// already belong to a grid when this is set.
        /// </summary>
        public int DisplayIndex {
            get { return base.DisplayIndex; }
            set {
                if (value >= 0 && value < DataGridView.ColumnCount) {
                    base.DisplayIndex = value;
                }
            }
        }

        public bool Moveable {
            get { return _blnMoveable; }
            set { _blnMoveable = value; }
        }

        /// <summary>
        /// Reads and writes the cell template's back colour. When there is no template, or its
        /// colour is Color.Empty, it reports opaque RGB 240,240,240 instead. A set with no template
        /// is ignored.
        /// </summary>
        public Color DefaultBackColor {
            get {
                if (CellTemplate != null) {
                    if (CellTemplate.Style.BackColor == Color.Empty) {
                        return Color.FromArgb(255, 240, 240, 240);
                    } else {
                        return CellTemplate.Style.BackColor;
                    }
                } else {
                    return Color.FromArgb(255, 240, 240, 240);
                }
            }
            set {
                if (CellTemplate != null) {
                    CellTemplate.Style.BackColor = value;
                }
            }
        }

        public string ExportFormat {
            get { return _ExportFormat; }
            set { _ExportFormat = value; }
        }

        public bool ExportVisible {
            get { return _ExportVisible; }
            set { _ExportVisible = value; }
        }

        public bool EditOnSelect {
            get { return _blnEditOnSelect; }
            set { _blnEditOnSelect = value; }
        }

        /// <summary>
        /// Each type sets both DataColumnType and the template format, overwriting any Format set
        /// earlier, so set ColumnType before Format. Boolean maps to Byte with format D. Date and
        /// DateTime quote their slashes and colons, so the culture's separators do not replace
        /// them. TimeSpan and MinTimeSpan map to DateTime, and any unlisted type becomes String
        /// with no format. CellTemplate.Style is read with no null check, so a template must be
        /// present.
        /// </summary>
        public eTextBoxColumnType ColumnType {
            get { return _ColumnType; }
            set {
                _ColumnType = value;
                switch (_ColumnType) {
                    case eTextBoxColumnType.Boolean:
                        _DataColumnType = Type.GetType("System.Byte");
                        CellTemplate.Style.Format = "D";
                        break;
                    case eTextBoxColumnType.Integer:
                        _DataColumnType = Type.GetType("System.Int32");
                        CellTemplate.Style.Format = "D";
                        break;
                    case eTextBoxColumnType.Decimal:
                        _DataColumnType = Type.GetType("System.Double");
                        CellTemplate.Style.Format = "F2";
                        break;
                    case eTextBoxColumnType.Date:
                        _DataColumnType = Type.GetType("System.DateTime");
                        CellTemplate.Style.Format = "dd'/'MM'/'yyyy";
                        break;
                    case eTextBoxColumnType.DateTime:
                        _DataColumnType = Type.GetType("System.DateTime");
                        CellTemplate.Style.Format = "dd'/'MM'/'yyyy HH':'mm";
                        break;
                    case eTextBoxColumnType.TimeSpan:
                    case eTextBoxColumnType.MinTimeSpan:
                        _DataColumnType = Type.GetType("System.DateTime");
                        CellTemplate.Style.Format = "hh':'mm";
                        break;
                    case eTextBoxColumnType.IntTimeSpan:
                        _DataColumnType = Type.GetType("System.Int32");
                        CellTemplate.Style.Format = "hh':'mm";
                        break;

                    default:
                        _DataColumnType = Type.GetType("System.String");
                        CellTemplate.Style.Format = "";
                        break;
                }
            }
        }

        /// <summary>
        /// Reads and writes the cell template's format directly, the same string ColumnType
        /// overwrites. FormatCell builds its own format from DefaultCellStyle and the unit
        /// settings.
        /// </summary>
        public string Format {
            get { return CellTemplate.Style.Format; }
            set { CellTemplate.Style.Format = value; }
        }

        /// <summary>
        /// ColumnType also sets this field, so a value set here is replaced the next time
        /// ColumnType is assigned.
        /// </summary>
        public Type DataColumnType {
            get { return _DataColumnType; }
            set { _DataColumnType = value; }
        }

        /// <summary>
        /// Values outside 0 to 10 are stored as 0 rather than rejected, so 12 and -1 both become 0.
        /// The single &amp; evaluates both comparisons, with the same result as &amp;&amp;.
        /// </summary>
        public Int32 DecimalDigits {
            get { return _DecimalDigits; }
            set {
                if (value >= 0 & value <= 10) {
                    _DecimalDigits = value;
                } else {
                    _DecimalDigits = 0;
                }
            }
        }

        /// <summary>
        /// Only ZeroYesHide is tested in this class. With it, the integer, decimal and minute
        /// formatters return empty text for zero; with any other value, zero is formatted normally.
        /// </summary>
        public eTextBoxZero ZeroValue {
            get { return _ZeroValue; }
            set { _ZeroValue = value; }
        }


        /// <summary>
        /// Clearing _FormatLoaded makes the next FormatCell rebuild the format with or without the
        /// group separator.
        /// </summary>
        public bool ThousandsVisible {
            get { return _ThousandsVisible; }
            set {
                _ThousandsVisible = value;
                _FormatLoaded = false;
            }
        }

        public bool SumVisible {
            get { return _SumVisible; }
            set { _SumVisible = value; }
        }

        public string SumLeftText {
            get { return _SumLeftText; }
            set { _SumLeftText = value; }
        }

        public string SumRightText {
            get { return _SumRightText; }
            set { _SumRightText = value; }
        }

        public double MaxValue {
            get { return _MaxValue; }
            set { _MaxValue = value; }
        }

        /// <summary>
        /// Updates the drawing format, then swaps only the horizontal part of the template
        /// alignment and keeps its vertical band. For example, TopLeft set to Far becomes TopRight.
        /// NotSet is treated as the middle band, so NotSet with Center becomes MiddleCenter. The
        /// getter reads the StringFormat, not the template.
        /// </summary>
        public StringAlignment TextAlignment {
            get { return _StringFormat.Alignment; }
            set {
                _StringFormat.Alignment = value;

                switch (CellTemplate.Style.Alignment) {
                    case DataGridViewContentAlignment.BottomCenter:
                    case DataGridViewContentAlignment.BottomLeft:
                    case DataGridViewContentAlignment.BottomRight:
                        switch (value) {
                            case StringAlignment.Center:
                                CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                                break;
                            case StringAlignment.Far:
                                CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                                break;
                            case StringAlignment.Near:
                                CellTemplate.Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                                break;
                        }
                        break;
                    case DataGridViewContentAlignment.NotSet:
                    case DataGridViewContentAlignment.MiddleCenter:
                    case DataGridViewContentAlignment.MiddleLeft:
                    case DataGridViewContentAlignment.MiddleRight:
                        switch (value) {
                            case StringAlignment.Center:
                                CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                break;
                            case StringAlignment.Far:
                                CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                break;
                            case StringAlignment.Near:
                                CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                break;
                        }
                        break;
                    case DataGridViewContentAlignment.TopCenter:
                    case DataGridViewContentAlignment.TopLeft:
                    case DataGridViewContentAlignment.TopRight:
                        switch (value) {
                            case StringAlignment.Center:
                                CellTemplate.Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                break;
                            case StringAlignment.Far:
                                CellTemplate.Style.Alignment = DataGridViewContentAlignment.TopRight;
                                break;
                            case StringAlignment.Near:
                                CellTemplate.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Changes only the drawing format. Unlike TextAlignment, it leaves the template alignment
        /// as it was.
        /// </summary>
        public StringAlignment LineAlignment {
            get { return _StringFormat.LineAlignment; }
            set { _StringFormat.LineAlignment = value; }
        }

        public bool Autosize {
            get { return _Autosize; }
            set { _Autosize = value; }
        }

        /// <summary>
        /// Turning this on locks user resizing. Turning it off leaves Resizable unchanged, so
        /// resizing must be re-enabled separately.
        /// </summary>
        public bool AutoSizeWidth {
            get { return _AutoSizeWidth; }
            set {
                _AutoSizeWidth = value;
                if (value) {
                    Resizable = DataGridViewTriState.False;
                }
            }
        }

        /// <summary>
        /// A non-empty unit is quoted into the built integer or decimal format ahead of the number.
        /// Clearing _FormatLoaded makes the next FormatCell pick it up. A null unit makes the next
        /// rebuild throw at its Length check.
        /// </summary>
        public string LeftUnit {
            get { return _LeftUnit; }
            set {
                _LeftUnit = value;
                _FormatLoaded = false;
            }
        }

        /// <summary>
        /// Added after the number in the same quoted way, and it likewise forces a rebuild on the
        /// next FormatCell.
        /// </summary>
        public string RightUnit {
            get { return _RightUnit; }
            set {
                _RightUnit = value;
                _FormatLoaded = false;
            }
        }

        public DateTime MinDate {
            get { return _MinDate; }
            set { _MinDate = value; }
        }

        /// <summary>
        /// When true, FormatCell shows DBNull as the literal text &lt;DBNull&gt; instead of empty
        /// text.
        /// </summary>
        public bool DBNullVisible {
            get { return _DBNullVisible; }
            set { _DBNullVisible = value; }
        }

        public ImageList ListeImage {
            get { return _lstImage; }
            set { _lstImage = value; }
        }

        public ImageList ListeImageSelection {
            get { return _lstSelectedImage; }
            set { _lstSelectedImage = value; }
        }

        /// <summary>
        /// Each set re-evaluates RelationActive through f_ActiveRelation, so RelationName and
        /// ColumnRelationName can be set in either order.
        /// </summary>
        public string RelationName {
            get { return _strRelationName; }
            set {
                _strRelationName = value;
                f_ActiveRelation();
            }
        }

        public string ColumnRelationName {
            get { return _strColumnRelationName; }
            set {
                _strColumnRelationName = value;
                f_ActiveRelation();
            }
        }

        /// <summary>
        /// Read-only. It is true only when both relation names are non-null and contain more than
        /// whitespace.
        /// </summary>
        public bool RelationActive {
            get { return _blnRelationActive; }
        }


        /// <summary>
        /// Casts whatever header cell is current. If the header has been replaced with a different
        /// cell type, the cast throws InvalidCastException.
        /// </summary>
        public VsDataGridViewColumnHeaderCell GetHeaderCell {
            get { return (VsDataGridViewColumnHeaderCell)HeaderCell; }
        }

        public List<VSDataGridViewItemDataSource> List {
            get { return _oList; }
            set { _oList = value; }
        }

        public bool Bascule {
            get { return _blnBascule; }
            set {
                _blnBascule = value;
            }
        }

        public bool AllowUserInput {
            get { return _blnSaisieAutorisee; }
            set { _blnSaisieAutorisee = value; }
        }

        public VSDataGridViewBackGroundColorType BackgroundColorType {
            get { return _BackgroundColorType; }
            set { _BackgroundColorType = value; }
        }

        public VSDataGridViewBackGroundColorReference BackgroundColorReference {
            get { return _BackgroundColorReference; }
            set { _BackgroundColorReference = value; }
        }

        public string BackgroundColorFieldReference {
            get { return _BackgroundColorFieldReference; }
            set { _BackgroundColorFieldReference = value; }
        }

        public string BackGroundColorRelationReference {
            get { return _BackgroundColorFieldRelation; }
            set { _BackgroundColorFieldRelation = value; }
        }

        public Int32 BackGroundColorColumnReference {
            get { return _BackgroundColorColumnReference; }
            set { _BackgroundColorColumnReference = value; }
        }

        public bool Selectable {
            get { return _blnSelectionnable; }
            set { _blnSelectionnable = value; }
        }

        public bool Copied {
            get { return _blnCopied; }
            set { _blnCopied = value; }
        }

        public bool Selected {
            get { return _blnSelected; }
            set { _blnSelected = value; }
        }

        public int SortedLinkColumn {
            get { return _indexColonneSort; }
            set { _indexColonneSort = value; }
        }

        public int OriginalDisplayIndex {
            get { return _OriginalDisplayIndex; }
            set { _OriginalDisplayIndex = value; }
        }

        public bool FilterVisible {
            get { return _FilterVisible; }
            set { _FilterVisible = value; }
        }

        #endregion

        #region " Méthodes"

        /// <summary>
        /// Turns a cell value into display text for the column type. The box format is rebuilt
        /// lazily, only when a unit or thousands setting has changed since the last build. Null
        /// and DBNull are handled before the type switch, so the typed formatters never see them.
        /// Types without their own formatter fall back to ToString().
        /// </summary>
        public string FormatCell(object p_value)
        {
            // The format is built at first use and again after each unit or thousands change, so
            // at most once between such changes. When DefaultCellStyle.Format is set, the flag
            // stays false and the style is re-read on every call.
            if (!_FormatLoaded) {
                f_Init_BoxFormat();
            }

            // An empty cell (a row added without values) has a null value and shows empty.
            if (p_value == null) {
                return "";
            }

            // Database nulls arrive as DBNull rather than null, so they are tested separately.
            if (p_value is DBNull) {
                if (_DBNullVisible) {
                    return "<DBNull>";
                } else {
                    return "";
                }
            }

            // Only these four types have their own formatter. Boolean, DateTime, TimeSpan,
            // IntTimeSpan, String and any other type go through plain ToString.
            switch (_ColumnType) {
                case eTextBoxColumnType.Decimal:
                    return f_Format_Decimal(p_value);
                case eTextBoxColumnType.Integer:
                    return f_Format_Integer(p_value);
                case eTextBoxColumnType.MinTimeSpan:
                    return f_Format_MinTimeSpan(p_value);
                case eTextBoxColumnType.Date:
                    return f_Format_Date(p_value);

                default:
                    return p_value.ToString();
            }
        }

        /// <summary>
        /// Scans the list in order and returns the index of the first item whose Code equals value,
        /// or -1 when the list is null, empty or has no match. The static Equals defers to the
        /// boxed value's own Equals, so the types must match exactly: an Int32 Code of 5 matches an
        /// int 5 but not a long 5. A null value matches the first null Code.
        /// </summary>
        public int FindIndexList(object value)
        {

            int i = -1;
            int index = -1;

            if (_oList != null) {


                if (_oList.Count > 0) {
                    for (i = 0; (i <= _oList.Count - 1); i++) {
                        if (Equals(_oList[i].Code, value)) {
                            index = i;
                            break;
                        }
                    }
                }
            }

            return index;
        }

        /// <summary>
        /// Steps forward and wraps to the start. With 3 items, 0 gives 1, 1 gives 2 and 2 gives 0.
        /// An index past the end also gives 0 (7 gives 0), and -1 gives 0. Returns -1 when the list
        /// is null or empty.
        /// </summary>
        public int GetNextIndexList(int p_indexCur)
        {
            if (_oList != null) {
                if (_oList.Count > 0) {
                    if (p_indexCur < (_oList.Count - 1)) {
                        return (p_indexCur + 1);
                    } else {
                        return 0;
                    }
                } else {
                    return -1;
                }
            } else {
                return -1;
            }
        }

        #endregion

        #region " private"

        /// <summary>
        /// Whitespace-only names count as empty, so a blank relation name with any column name
        /// leaves the relation inactive.
        /// </summary>
        private void f_ActiveRelation()
        {
            if (_strColumnRelationName != null && _strRelationName != null) {
                if (_strRelationName.Trim().Length > 0 && _strColumnRelationName.Trim().Length > 0) {
                    _blnRelationActive = true;
                } else {
                    _blnRelationActive = false;
                }
            } else {
                _blnRelationActive = false;
            }
        }

        /// <summary>
        /// A non-empty DefaultCellStyle.Format is used as it stands, and the method returns before
        /// _FormatLoaded is set. In that case the units, thousands and digit settings are not used,
        /// and the check repeats on each FormatCell call.
        /// </summary>
        private void f_Init_BoxFormat()
        {
            if (base.DefaultCellStyle.Format.Length > 0) {
                _BoxFormat = base.DefaultCellStyle.Format;
                return;
            }

            switch (_ColumnType) {
                case eTextBoxColumnType.Integer:
                    if (_ThousandsVisible) {
                        // Group separators come from the current culture: 1234567 shows as
                        // 1,234,567 where the culture groups with commas.
                        _BoxFormat = new string("#,0".ToCharArray());
                    } else {
                        _BoxFormat = new string("0".ToCharArray());
                    }

                    if (_LeftUnit.Length > 0) {
                        // Units are wrapped in double quotes so the number format treats them as
                        // literal text. With LeftUnit x and RightUnit y, the value 5 shows as x 5
                        // y.
                        _BoxFormat = "\"" + _LeftUnit + "\" " + _BoxFormat;
                    }
                    if (_RightUnit.Length > 0) {
                        _BoxFormat = _BoxFormat + " \"" + _RightUnit + "\"";
                    }
                    break;
                case eTextBoxColumnType.Decimal:
                    if (_ThousandsVisible) {
                        // PadRight fills with zeros up to a total length. #,0. has 4 characters,
                        // so DecimalDigits 2 pads it to 6, giving #,0.00, and 1234.5 shows as
                        // 1,234.50. Without thousands, 0. pads to 4, giving 0.00.
                        _BoxFormat = new string("#,0.".ToCharArray()).PadRight((_DecimalDigits + 4), '0');
                    } else {
                        _BoxFormat = new string("0.".ToCharArray()).PadRight((_DecimalDigits + 2), '0');
                    }

                    if (_LeftUnit.Length > 0) {
                        _BoxFormat = "\"" + _LeftUnit + "\" " + _BoxFormat;
                    }
                    if (_RightUnit.Length > 0) {
                        _BoxFormat = _BoxFormat + " \"" + _RightUnit + "\"";
                    }
                    break;
                case eTextBoxColumnType.Date:
                    // d is the current culture's standard short date pattern.
                    _BoxFormat = "d";
                    break;
                default:
                    // Every other type gets an empty format, and FormatCell shows those values
                    // with ToString.
                    _BoxFormat = "";
                    break;
            }

            _FormatLoaded = true;
        }

        /// <summary>
        /// Parses the value's text instead of casting it, so any value whose text is a whole number
        /// works. A value such as 3.7, or plain text, fails to parse and shows as empty text.
        /// </summary>
        private string f_Format_Integer(object Value)
        {
            Int32 number;

            if (int.TryParse(Value.ToString(), out number)) {
                if (number == 0 && _ZeroValue == eTextBoxZero.ZeroYesHide) {
                    return "";
                } else {
                    return number.ToString(_BoxFormat);
                }
            } else {
                return "";
            }
        }

        private string f_Format_Decimal(object Value)
        {
            decimal number;

            // Goes through the value's text, so a double is first reduced to its printed digits
            // before it becomes a decimal. Text that is not a number shows as empty text.
            if (decimal.TryParse(Value.ToString(), out number)) {
                if (number == 0 && _ZeroValue == eTextBoxZero.ZeroYesHide) {
                    return "";
                } else {
                    return number.ToString(_BoxFormat);
                }
            } else {
                return "";
            }
        }

        private string f_Format_Date(object Value)
        {
            DateTime date;

            if (DateTime.TryParse(Value.ToString(), out date)) {
                // A parsed date equal to MinDate shows as empty text. With MinDate unset, only
                // DateTime.MinValue is hidden. Text that does not parse as a date also shows as
                // empty text.
                if (date == _MinDate) {
                    return "";
                } else {
                    return date.ToString(_BoxFormat);
                }
            } else {
                return "";
            }
        }

        /// <summary>
        /// Treats the value as a count of minutes. 135 gives 2 H 15 min, 1500 gives 25 H 00 min,
        /// and 45 gives 45 min. Minutes are padded to two digits only when an hour part is shown,
        /// and the seconds from fractional minutes are not shown.
        /// </summary>
        private string f_Format_MinTimeSpan(object Value)
        {
            decimal minutes;

            if (decimal.TryParse(Value.ToString(), out minutes)) {
                if (minutes == 0 && _ZeroValue == eTextBoxZero.ZeroYesHide) {
                    return "";
                } else {
                    TimeSpan span = TimeSpan.FromMinutes(Convert.ToDouble(minutes));
                    Int32 hours;

                    // TimeSpan.Hours alone runs from 0 to 23, so whole days are folded back in:
                    // 1500 minutes is 1 day and 1 hour, which gives 25.
                    hours = (span.Days * 24 + span.Hours);

                    // Negative totals also reach the minutes-only branch, so -30 gives -30 min.
                    if (hours > 0) {
                        return hours.ToString() + " H " + span.Minutes.ToString().PadLeft(2, Convert.ToChar("0")) + " min";
                    } else {
                        return span.Minutes.ToString() + " min";
                    }
                }
            } else {
                return "";
            }
        }

        #endregion

        #region " Destructeur"

        ~VSDataGridViewColumn()
        {
        }

        #endregion

        #region " Autres"

        /// <summary>
        /// Returns 0 for Fill, NotSet and None. For other modes it takes the base measurement and
        /// raises it to MinimumWidth, so a 20-pixel measurement with a 50-pixel minimum returns 50.
        /// </summary>
        public override int GetPreferredWidth(DataGridViewAutoSizeColumnMode autoSizeColumnMode, bool fixedHeight)
        {
            int width = 0;

            if (autoSizeColumnMode != DataGridViewAutoSizeColumnMode.Fill && autoSizeColumnMode != DataGridViewAutoSizeColumnMode.NotSet && autoSizeColumnMode != DataGridViewAutoSizeColumnMode.None) {
                width = base.GetPreferredWidth(autoSizeColumnMode, fixedHeight);

                if (width < MinimumWidth) {
                    width = MinimumWidth;
                }
            }
            return width;
        }

        #endregion

    }
}
