/*
 * Provides WinForms helpers: a row comparer keyed on the first cell, GDI screen capture into a
 * Bitmap, a cursor built from a bitmap, and a filter bar that sits above a VSDataGridView. The bar
 * gets one VSFilterTextBox per grid column, indexed by column index, and keeps their positions in
 * step with the grid's frozen columns, horizontal scroll and column widths. Box filters are
 * combined with AND in f_Filtrer, which passes the result to the grid through SetFilter, raising
 * FilterChanging first and FilterChanged after. Boxes exist only once the DataGridView property
 * has been assigned. In Gestion_Entity mode, filter requests raise FilterChanged without building
 * or applying a filter string.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClosedXML.Excel;
using System.Runtime.CompilerServices;

namespace CalreVo.Controls
{
    /// <summary>
    /// Orders rows by the Value of their first cell, using Comparer.Default, so null values sort
    /// before non-null ones. Cells is resolved at run time through dynamic, so an argument without
    /// a Cells[0].Value member throws a RuntimeBinderException instead of failing to compile.
    /// </summary>
    public class VSDataGridViewRowComparer1 : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return System.Collections.Comparer.Default.Compare((object)((dynamic)x).Cells[0].Value, (object)((dynamic)y).Cells[0].Value);
        }
    }
    public sealed class ScreenImage
    {
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr handlerToDestinationDeviceContext, int x, int y, int nWidth, int nHeight, IntPtr handlerToSourceDeviceContext, int xSrc, int ySrc, int opCode);
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr windowHandle);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr windowHandle, IntPtr dc);
        private static int SRCCOPY = 13369376;

        /// <summary>
        /// Copies a rectangle of a window's pixels into a new Bitmap of the requested size.
        /// GetWindowDC covers the whole window, including its non-client area, so location is
        /// measured from the window's top-left corner. For example, location (10,20) and size
        /// 100x50 copy window pixels x 10..109 and y 20..69 into bitmap 0..99, 0..49. The caller
        /// owns the returned image.
        /// </summary>
        public static Image GetScreenshot(IntPtr windowHandle, Point location, Size size)
        {
            var image = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(image))
            {
                // GetHdc locks the Graphics, so ReleaseHdc must run before the using block
                // disposes it, and the window DC is handed back with ReleaseDC.
                var dc1 = g.GetHdc();
                var dc2 = GetWindowDC(windowHandle);
                BitBlt(dc1, 0, 0, size.Width, size.Height, dc2, location.X, location.Y, SRCCOPY
                );
                ReleaseDC(windowHandle, dc2);
                g.ReleaseHdc(dc1);
            }

            return image;
        }

    }


    public class CursorUtil
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr CreateIconIndirect(ref IconInfo icon);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr handle);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool DestroyIcon(IntPtr handle);
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr windowHandle);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr windowHandle, IntPtr dc);
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr handlerToDestinationDeviceContext, int x, int y, int nWidth, int nHeight, IntPtr handlerToSourceDeviceContext, int xSrc, int ySrc, int opCode);

        private static int SRCCOPY = 13369376;

        /// <summary>
        /// Turns a bitmap into a cursor. GetHicon makes a temporary icon, and GetIconInfo fills tmp
        /// with its colour and mask bitmaps. The hotspot is then set, and fIcon false marks the
        /// result as a cursor. The hotspot is in pixels from the bitmap's top-left corner, so (8,8)
        /// on a 16x16 bitmap puts the click point at the centre.
        /// </summary>
        public static Cursor CreateCursor(Bitmap bm, int xHotspot, int yHotspot)
        {
            IconInfo tmp = new IconInfo();
            var hIcon = bm.GetHicon();
            GetIconInfo(hIcon, ref tmp);
            tmp.xHotspot = xHotspot;
            tmp.yHotspot = yHotspot;
            tmp.fIcon = false;
            var ptr = CreateIconIndirect(ref tmp);

            // The bitmaps returned by GetIconInfo and the temporary icon are freed once
            // CreateIconIndirect has built its own handle; only ptr is kept in the returned
            // Cursor.
            if (tmp.hbmColor != IntPtr.Zero)
            {
                DeleteObject(tmp.hbmColor);
            }
            if (tmp.hbmMask != IntPtr.Zero)
            {
                DeleteObject(tmp.hbmMask);
            }
            if (hIcon != IntPtr.Zero)
            {
                DestroyIcon(hIcon);
            }

            return new Cursor(ptr);
        }


        public static Bitmap AsBitmap(Control c)
        {
            // Renders the control at its current size through DrawToBitmap. The caller must
            // dispose the returned bitmap.
            var bm = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bm, new Rectangle(0, 0, c.Width, c.Height));
            return bm;
        }

        public static Bitmap AsBitmap(Image c)
        {
            // Returns a new Bitmap copy of the image at the image's own size.
            return new Bitmap(c);
        }

        /// <summary>
        /// Same capture as ScreenImage.GetScreenshot: the location is relative to the window's
        /// top-left corner, and the caller owns the image.
        /// </summary>
        public static Image GetScreenshot(IntPtr windowHandle, Point location, Size size)
        {
            var image = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(image))
            {
                var dc1 = g.GetHdc();
                var dc2 = GetWindowDC(windowHandle);
                BitBlt(dc1, 0, 0, size.Width, size.Height, dc2, location.X, location.Y, SRCCOPY
                );
                ReleaseDC(windowHandle, dc2);
                g.ReleaseHdc(dc1);
            }

            return image;
        }

    }

    /// <summary>
    /// Barre de filtres pour Datagrids standard VisualControl
    /// </summary>
    public class VSDataGridViewFilterBar : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// InitializeProperties runs after the designer code, so its Height of 24 overrides the
        /// designer size and the box arrays start empty. Until a grid is attached, loops over
        /// _TextBox therefore run zero times.
        /// </summary>
        public VSDataGridViewFilterBar()
        {
            InitializeComponent();
            InitializeProperties();
        }

        /// <summary>
        /// The setter moves the Click handler from the old button to the new one, so replacing the
        /// button never leaves two live handlers. Synchronized serialises access on the instance.
        /// </summary>
        internal virtual Button btn_Raz
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btn_Raz;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btn_Raz != null)
                {
                    _btn_Raz.Click -= btn_Raz_Click;
                }

                _btn_Raz = value;
                if (_btn_Raz != null)
                {
                    _btn_Raz.Click += btn_Raz_Click;
                }
            }
        }


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region	"WindowsFormsDesigner"

        /// <summary>
        /// Required method for DesignerSupport - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.Resources.ResourceManager(typeof(VSDataGridFilterBar));
            _btn_Raz = new Button();
            _btn_Raz.Click += new System.EventHandler(this.btn_Raz_Click);
            this.SuspendLayout();
            // 
            // btn_Raz
            // 
            _btn_Raz.Anchor = AnchorStyles.Right;
            _btn_Raz.BackColor = Color.Gold;
            _btn_Raz.Image = (Image)resources.GetObject("btn_Raz.Image");
            _btn_Raz.Location = new System.Drawing.Point(280, 2);
            _btn_Raz.Name = "_btn_Raz";
            _btn_Raz.Size = new System.Drawing.Size(19, 19);
            _btn_Raz.TabIndex = 0;
            // 
            // VSDataGridViewFilterBar
            // 
            this.Controls.Add(_btn_Raz);
            this.Name = "VSDataGridViewFilterBar";
            this.Size = new System.Drawing.Size(312, 32);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// FilterChanging is raised before the grid receives a new filter, and setting Cancel skips
        /// both SetFilter and FilterChanged. Filter already holds the new text when the event
        /// fires.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler FilterChanging;
        public event System.EventHandler FilterChanged;

        private void InitializeProperties()
        {
            // Double-buffered user painting for the bar itself; the boxes paint themselves.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Height = 24;
            _TextBox = new VSFilterTextBox[0];
            _strLastFilterValue = new string[0];
            _Filter = "";
            _SyntaxError = false;
            _blnGestionEntity = false;
        }



        /// <summary>
        /// The finalizer detaches the Resize and ColumnDisplayIndexChanged handlers from the
        /// attached grid.
        /// </summary>
        ~VSDataGridViewFilterBar()
        {
            if (_DataGridView != null)
            {
                _DataGridView.Resize -= f_OnDatagridResize;
                _DataGridView.ColumnDisplayIndexChanged -= f_OnDataGridColumnMoved;
                _DataGridView.ColumnDisplayIndexChanged -= f_OnColumnWidthChanged;
            }
        }


        private Button _btn_Raz;
        private VSDataGridView _DataGridView;
        /// <summary>
        /// One box per grid column, indexed by the column's Index rather than its display order.
        /// _strLastFilterValue runs parallel to it.
        /// </summary>
        private VSFilterTextBox[] _TextBox;
        private string _Filter;
        private bool _SyntaxError;
        /// <summary>
        /// While true, the Validated handler does nothing, so programmatic text changes in
        /// SetFilterText cannot trigger filtering.
        /// </summary>
        private bool _SuspendUpdate;
        private bool _TextChanged;
        private bool _KeySensitive;
        /// <summary>
        /// Last text seen per column. In Gestion_Entity mode it is used to raise FilterChanged only
        /// when a box's text really changed.
        /// </summary>
        private string[] _strLastFilterValue;
        private bool _blnGestionEntity;
        /// <summary>
        /// Set by Clear so that the next f_Filtrer re-queries the grid even if the combined filter
        /// text is unchanged.
        /// </summary>
        private bool _FilterPending;
        private const string _ct_Indicateur_erreur = " (?)";

        public VSDataGridView DataGridView
        {
            get
            {
                return _DataGridView;
            }

            set
            {
                // The field is assigned before clearing or initialising, so the rebuild reads the
                // new grid; assigning null removes every box.
                _DataGridView = value;
                if (value == null)
                    f_Clear();
                else
                    f_Init_Datagrid();
            }
        }

        public string Filter
        {
            get
            {
                return _Filter;
            }
        }

        public string get_FilterText(int Index)
        {
            // An out-of-range index returns an empty string instead of throwing. With no boxes,
            // GetUpperBound(0) is -1, so every index falls outside the range.
            if (Index >= 0 & Index <= _TextBox.GetUpperBound(0))
                return _TextBox[Index].BoxText;
            return "";
        }

        public void SetFilterText(int index, string Text)
        {
            // Only visible boxes are written; hidden boxes keep their text. The grid is not
            // re-queried here, so callers follow with BuildFilter.
            if (index >= 0 & index <= _TextBox.GetUpperBound(0) && _TextBox[index].Visible)
            {
                _SuspendUpdate = true;
                _TextBox[index].BoxText = Text;
                // The value is also recorded as the last seen value, so in Gestion_Entity mode a
                // later Validated on an unchanged box raises no FilterChanged.
                _strLastFilterValue[index] = Text;
                _SuspendUpdate = false;
                _TextChanged = false;
            }
        }

        /// <summary>
        /// Requete le datagrid avec le filtre actif
        /// </summary>
        public void BuildFilter()
        {
            // In entity mode no filter string is built and SetFilter is not called; listeners of
            // FilterChanged receive the request.
            if (_blnGestionEntity)
            {
                FilterChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                f_Filtrer();
            }
        }

        /// <summary>
        /// Couleur d'arrière plan du bouton de remise à blanc des filtres
        /// </summary>
        public Color BtnBackColor
        {
            get
            {
                return btn_Raz.BackColor;
            }

            set
            {
                btn_Raz.BackColor = value;
            }
        }

        /// <summary>
        /// Affiche le bouton de remise à blanc des filtres
        /// </summary>
        public bool BtnVisible
        {
            get
            {
                return btn_Raz.Visible;
            }

            set
            {
                btn_Raz.Visible = value;
            }
        }

        /// <summary>
        /// When true, each key release in a string-typed box filters at once. Other column types,
        /// and the case where this is false, wait for Validated.
        /// </summary>
        public bool KeySensitive
        {
            get
            {
                return _KeySensitive;
            }

            set
            {
                _KeySensitive = value;
            }
        }

        public bool SyntaxError
        {
            // True after f_Filtrer when at least one box failed to build its filter; Filter is
            // then empty.
            get
            {
                return _SyntaxError;
            }
        }

        public bool Gestion_Entity
        {
            get
            {
                return _blnGestionEntity;
            }

            set
            {
                _blnGestionEntity = value;
            }
        }


        /// <summary>
        /// Efface toutes les boxes
        /// </summary>
        private void f_Clear()
        {
            // Detaches the box handlers, removes and disposes each box, then resets the arrays and
            // state. The grid's own event subscriptions are left in place.
            for (int iCpt = 0, loopTo = _TextBox.GetUpperBound(0); iCpt <= loopTo; iCpt++)
            {
                _TextBox[iCpt].KeyUp -= f_OnTextBoxKeyUp;
                _TextBox[iCpt].Validated -= f_OnTextBoxValidated;
                this.Controls.Remove(_TextBox[iCpt]);
                _TextBox[iCpt].Dispose();
                _TextBox[iCpt] = null;
            }

            _TextBox = new VSFilterTextBox[0];
            _strLastFilterValue = new string[0];
            _Filter = "";
            _SyntaxError = false;
            _TextChanged = false;
        }
        private bool f_Existe_colonne()
        {
            // True when the attached grid has at least one column.
            return _DataGridView.Columns.Count > 0;
        }

        /// <summary>
        /// Synchronise la FilterBar avec la datagrid
        /// </summary>
        private void f_Init_Datagrid()
        {
            // Places the bar above the grid before the boxes are rebuilt. The grid gets its
            // FilterBar back reference only when it has columns.
            f_OnDatagridResize(this, new EventArgs());
            f_Clear();

            // s'il n'existe pas de colonne, on retourne
            if (!f_Existe_colonne())
                return;

            f_Init_Boxes();
            if (_DataGridView == null)
                return;

            // s'il existe un objet DatagridView, on créé une référence en retour pour le
            // DataGridView	: un requèteur s'initialise avec le requetage précédent du datagrid
            _DataGridView.FilterBar = this;
        }

        /// <summary>
        /// Charge Toutes les boxes pour le nombre de colonnes du datagrid
        /// </summary>
        private void f_Init_Boxes()
        {
            // Rebuilds every box from the grid's current columns, which discards any text typed so
            // far.
            f_Clear();

            // s'il n'existe pas de colonne, on retourne
            if (!f_Existe_colonne())
                return;

            if (_DataGridView == null)
                return;

            // f_Tables
            _TextBox = new VSFilterTextBox[_DataGridView.Columns.Count];
            _strLastFilterValue = new string[_DataGridView.Columns.Count];

            // f_TextBox
            int iCpt;
            // Initial positions add up widths in column index order, offset by the horizontal
            // scroll. With widths 100 and 80 and an offset of 30, the boxes start at Left -28 and
            // 72. f_Positionne_TextBox then corrects this for display order and frozen columns.
            int iLeft = 0; // borne de gauche à l'intérieur de la scrollbar
            var loopTo = _DataGridView.Columns.Count - 1;
            for (iCpt = 0; iCpt <= loopTo; iCpt++)
            {
                if (_DataGridView.get_Columns(iCpt) != null)
                {
                    f_Add_Box(iCpt, _DataGridView.get_Columns(iCpt), iLeft - _DataGridView.HorizontalScrollingOffset);
                }

                iLeft += _DataGridView.get_Columns(iCpt).Width;
            }

            f_Positionne_TextBox();

            _Filter = "";
            _SyntaxError = false;
            _TextChanged = false;

            // Each handler is removed before it is added, and removing an absent handler is a
            // no-op, so repeated rebuilds keep exactly one subscription each.
            _DataGridView.Resize -= f_OnDatagridResize;
            _DataGridView.ColumnDisplayIndexChanged -= f_OnDataGridColumnMoved;
            _DataGridView.ColumnDisplayIndexChanged -= f_OnColumnWidthChanged;
            _DataGridView.Resize += f_OnDatagridResize;
            _DataGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(f_OnDataGridColumnMoved);
            _DataGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(f_OnColumnWidthChanged);
        }

        /// <summary>
        /// Ajoute une box de filtre à la datagridview
        /// </summary>
        /// <param name="p_idx">index de la colonne dans la datagrid</param>
        /// <param name="p_Column">Colonne de la datagrid</param>
        /// <param name="p_left">position de la box</param>
        private void f_Add_Box(int p_idx, VSDataGridViewColumn p_Column, int p_left)
        {
            // création de la box
            _TextBox[p_idx] = new VSFilterTextBox();
            _strLastFilterValue[p_idx] = string.Empty;
            // ref local: box writes go straight into the array slot.
            ref VSFilterTextBox box = ref _TextBox[p_idx];
            box.ColumnName = p_Column.DataPropertyName;
            // The column type is cast numerically into the box's enum, so the two enums must share
            // their values.
            box.ColumnType = (eFilterTextBoxColumnType)(short)p_Column.ColumnType;
            // A 2-pixel inset and a width one pixel short of the column; BoxWidth mirrors Width.
            box.Left = p_left + 2;
            box.Top = 2;
            box.Width = p_Column.Width - 1;
            box.Height = this.Height;
            box.BoxWidth = box.Width;

            // propriétés de relation
            if (p_Column.RelationActive)
            {
                box.SetRelation(p_Column.RelationName, p_Column.ColumnRelationName);
            }

            // traitement des événements
            box.Tag = p_idx;
            // Tag holds the column index, and the Validated handler reads it back to index
            // _strLastFilterValue.
            _TextBox[p_idx].KeyUp += new KeyEventHandler(f_OnTextBoxKeyUp);
            _TextBox[p_idx].Validated += new EventHandler(f_OnTextBoxValidated);

            // ajout de la box au conteneur
            this.Controls.Add(_TextBox[p_idx]);

            // événements de la datagridview
            _DataGridView.Scroll -= f_OnScroll;
            // This runs once per box, but the unsubscribe-then-subscribe pattern leaves the grid
            // with a single Scroll and width handler however many columns there are.
            _DataGridView.ColumnWidthChanged -= f_OnColumnWidthChanged;
            _DataGridView.ColumnDisplayIndexChanged -= f_OnColumnWidthChanged;
            _DataGridView.Scroll += f_OnScroll;
            _DataGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(f_OnColumnWidthChanged);
            _DataGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(f_OnColumnWidthChanged);
        }

        /// <summary>
        /// Validation du texte de la box selon le type de colonne
        /// </summary>
        /// <param name="sender"></param>
        /// <returns>True si la box contient un filtre</returns>
        private bool f_Validate(object sender)
        {
            VSFilterTextBox box;
            bool result = false;
            // Only string columns report true, so KeySensitive filtering on key release applies to
            // text columns only.
            if (sender is VSFilterTextBox)
            {
                box = (VSFilterTextBox)sender;
                if ((int)box.ColumnType == (int)eDijonColumnType.CT_String)   // text
                {
                    box.Validate();
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Procédure de filtrage de la collection des boxes
        /// </summary>
        private void f_Filtrer()
        {
            int iCpt;
            // The previous filter is kept so that an unchanged result raises no events.
            string LastFilter = _Filter;
            var boxFilters = new List<string>();
            _Filter = "";
            _SyntaxError = false;
            _TextChanged = false;

            // s'il n'existe pas de colonne, on retourne
            if (!f_Existe_colonne())
                return;

            if (_DataGridView == null)
                return;

            // Construit le filtre en boucle sur les boxes
            var loopTo = _DataGridView.Columns.Count - 1;
            for (iCpt = 0; iCpt <= loopTo; iCpt++)
            {
                if (_DataGridView.get_Columns(iCpt) == null)
                    continue;
                // Empty boxes are skipped without calling their BuildFilter.
                if (_TextBox[iCpt].BoxText.Length == 0)
                    continue;
                if (_TextBox[iCpt].BuildFilter())
                {
                    if (_TextBox[iCpt].Filter.Length > 0)
                        boxFilters.Add(_TextBox[iCpt].Filter);
                }
                else
                {
                    // The loop keeps going after a failure, but the combined filter then stays
                    // empty.
                    _SyntaxError = true;
                }
            }

            if (boxFilters.Any() && !_SyntaxError)
            {
                // One filter is used as is; several are wrapped and joined, so f1 and f2 become
                // "(f1) AND (f2)".
                if (boxFilters.Count == 1)
                {
                    _Filter = boxFilters[0];
                }
                else
                {
                    _Filter = $"({string.Join(") AND (", boxFilters.ToArray())})";
                }
            }

            // The grid is only re-queried when the combined filter text differs from the previous
            // one or after Clear. Typing that yields the same filter raises no events.
            if (_FilterPending || (LastFilter ?? "") != (_Filter ?? ""))
            {
                // The pending flag is consumed whether or not a handler cancels the change.
                _FilterPending = false;
                var e = new System.ComponentModel.CancelEventArgs();
                FilterChanging?.Invoke(this, e);
                if (!e.Cancel)
                {
                    // An empty string is passed when no box contributes or a syntax error
                    // occurred. If the previous filter was already empty, that case raises no
                    // events at all.
                    _DataGridView.SetFilter(this.Filter);
                    FilterChanged?.Invoke(this, new EventArgs());
                }
            }
        }

        public override void Refresh()
        {
            // Rebuilds the boxes, which clears their text and _Filter, but the filter already
            // applied to the grid is left as it was.
            base.Refresh();
            f_Init_Boxes();
        }


        /// <summary>
        /// Supprime tous les filtres
        /// </summary>
        public void Clear()
        {
            // Empties visible boxes only, since SetFilterText skips hidden ones. The grid is
            // untouched until the next BuildFilter, which re-queries it because _FilterPending is
            // set.
            for (int i = 0, loopTo = _TextBox.Length - 1; i <= loopTo; i++)
            {
                SetFilterText(i, string.Empty);
            }

            _Filter = string.Empty;
            _FilterPending = true;
        }


        /// <summary>
        /// Obtient ou fixe la liste des filtres, sous forme d'un tableau clé-valeur.
        /// La clé est l'index de la colonne à laquelle le filtre est associé.
        /// </summary>
        public IDictionary<int, string> Filters
        {
            get
            {
                // One entry per box, keyed by column index, with an empty string for an empty box.
                var filters = new Dictionary<int, string>();
                for (int i = 0, loopTo = _TextBox.Length - 1; i <= loopTo; i++)
                {
                    filters.Add(i, get_FilterText(i));
                }

                return filters;
            }

            set
            {
                // The setter is applied only when the counts match, and keys must then run from 0
                // to n-1 or the indexer throws KeyNotFoundException. It sets text without
                // filtering.
                if (value != null && value.Count == _TextBox.Length)
                {
                    for (int i = 0, loopTo = _TextBox.Length - 1; i <= loopTo; i++)
                    {
                        SetFilterText(i, value[i]);
                    }
                }
            }
        }



        /// <summary>
        /// Evénements des boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void f_OnTextBoxKeyUp(object sender, KeyEventArgs e)
        {
            _TextChanged = true;
            // f_Validate runs first, so non-string boxes never filter on a key release.
            if (KeySensitive && f_Validate(sender))
                f_Filtrer();
        }

        private void f_OnTextBoxValidated(object sender, EventArgs e)
        {
            if (_SuspendUpdate)
                return;

            if (_blnGestionEntity)
            {
                // The box's Tag gives its column index; FilterChanged is raised only when the text
                // differs from the last value recorded for that column.
                if (_strLastFilterValue[(int)((VSTextBox)sender).Tag] != ((VSTextBox)sender).BoxText)
                {
                    _strLastFilterValue[(int)((VSTextBox)sender).Tag] = ((VSTextBox)sender).BoxText;
                    FilterChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            else
            {
                f_Filtrer();
            }
        }


        /// <summary>
        /// Evénements gérés sur le datagrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void f_OnDatagridResize(object sender, EventArgs e)
        {
            if (_DataGridView == null)
                return;
            // Docks the bar directly above the grid, with the reset button at its right edge. For
            // a grid at Left 10, Top 100, Width 500, the bar gets Top 77 and Width 500, and the
            // button gets Left 480. The coordinates are in the parent's space, so the bar lines up
            // only if it shares the grid's parent.
            this.Width = _DataGridView.Width;
            this.Height = 23;
            this.Top = _DataGridView.Top - this.Height;
            this.Left = _DataGridView.Left;
            btn_Raz.Width = 20;
            btn_Raz.Height = 20;
            btn_Raz.Top = 2;
            btn_Raz.Left = this.Width - 20;
        }


        /// <summary>
        /// Evénements gérés sur DataGrid.
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        public void f_OnDataGridColumnMoved(object Sender, DataGridViewColumnEventArgs e)
        {

        }

        public void f_OnScroll(object Sender, ScrollEventArgs e)
        {
            // Repositions on every scroll, vertical scrolls included.
            f_Positionne_TextBox();
        }

        /// <summary>
        /// Works in display order. The first pass lays out visible frozen columns from the
        /// row-header edge, unaffected by scrolling. The second pass sets each box's visibility
        /// from FilterVisible and Visible, then places the scrolled columns after the frozen area.
        /// </summary>
        private void f_Positionne_TextBox()
        {
            int iRightFrozen = 0;
            int iLeft = 0;
            if (_DataGridView == null) return;
            if (_DataGridView.RowHeadersVisible) iRightFrozen = _DataGridView.RowHeadersWidth;
            foreach (VSDataGridViewColumn c in _DataGridView.getColumnsByDisplayOrder())
            {
                if (c.Visible && c.Frozen)
                {
                    _TextBox[c.Index].Left = iRightFrozen;
                    _TextBox[c.Index].Width = _DataGridView.get_Columns(c.Index).Width - 1;
                    _TextBox[c.Index].BoxWidth = _TextBox[c.Index].Width;
                    iRightFrozen += _DataGridView.get_Columns(c.Index).Width;
                }
            }

            iLeft = iRightFrozen;
            foreach (VSDataGridViewColumn c in _DataGridView.getColumnsByDisplayOrder())
            {
                _TextBox[c.Index].Visible = c.FilterVisible && c.Visible;
                if (c.Visible && !c.Frozen)
                {
                    // Here iRightFrozen is the running unscrolled right edge. Example: row headers
                    // 40 and one frozen column of 100 give iLeft 140; a next column of 120 with
                    // offset 50 lands at Left 90 with BoxWidth 119.
                    _TextBox[c.Index].Left = iRightFrozen - _DataGridView.HorizontalScrollingOffset;
                    _TextBox[c.Index].BoxWidth = _DataGridView.get_Columns(c.Index).Width - 1;
                    _TextBox[c.Index].Width = _TextBox[c.Index].BoxWidth;
                    // That box is clipped: BoxWidth 119-(140-90)=69 and Left 140, so it never
                    // overlaps the frozen boxes. A box starting exactly at the edge passes through
                    // here with no reduction.
                    if (_TextBox[c.Index].Left <= iLeft)
                    {
                        // box coupée à gauche
                        _TextBox[c.Index].BoxWidth -= iLeft - _TextBox[c.Index].Left;
                        _TextBox[c.Index].Width = _TextBox[c.Index].BoxWidth;
                        _TextBox[c.Index].Left = iLeft;
                    }

                    // A box whose right edge does not pass the frozen edge is hidden.
                    if (_TextBox[c.Index].Right <= iLeft)
                    {
                        // box cachée à gauche
                        _TextBox[c.Index].Visible = false;
                    }

                    iRightFrozen += _DataGridView.get_Columns(c.Index).Width;
                }
            }
        }

        public void f_OnColumnWidthChanged(object Sender, DataGridViewColumnEventArgs e)
        {
            if (_DataGridView == null)
                return;
            // Re-docks the bar like a resize, but leaves the button alone. This handler is also
            // attached to ColumnDisplayIndexChanged, so reordering columns repositions the boxes
            // too.
            this.Width = _DataGridView.Width;
            this.Height = 23;
            this.Top = _DataGridView.Top - this.Height;
            this.Left = _DataGridView.Left;

            // s'il n'existe pas de colonne, on retourne
            if (!f_Existe_colonne())
                return;

            f_Positionne_TextBox();
        }

        private void btn_Raz_Click(object sender, EventArgs e)
        {
            // remise à zéro des boxes
            for (int iCpt = 0, loopTo = _TextBox.GetUpperBound(0); iCpt <= loopTo; iCpt++)
                _TextBox[iCpt].BoxText = "";
            _Filter = "";
            _SyntaxError = false;
            // _Filter is cleared before FilterChanging, so handlers read an empty Filter. The
            // events fire even if the filter was already empty, and Gestion_Entity is not
            // consulted.
            _TextChanged = true;
            var ecancel = new System.ComponentModel.CancelEventArgs();
            FilterChanging?.Invoke(this, ecancel);
            if (!ecancel.Cancel)
            {
                if (_DataGridView != null)
                {
                    _DataGridView.SetFilter(this.Filter);
                }

                FilterChanged?.Invoke(this, new EventArgs());
            }
        }
    }
}
