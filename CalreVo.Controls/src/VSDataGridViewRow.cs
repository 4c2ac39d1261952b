/*
 * Row type that installs a VSDataGridViewRowHeaderCell as its header, keeps its own selection and
 * copy flags next to the base row state, and exposes typed accessors that cast the base header,
 * cells and grid to their VS types. The header cell reads Selected and Copied from this row when
 * it paints.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CalreVo.Controls
{
    public class VSDataGridViewRow : DataGridViewRow
    {
        #region Const And Variables

        private bool _blnSelected;// Permet de bien indiquer que le Select de la ligne n'a pas de lien avec le select
        // sur les cellules
        private bool _blnCopied;

        #endregion Const And Variables

        #region Constructor

        public VSDataGridViewRow()
            : base()
        {
            // Replaces the default header so that the HeaderCell getter's cast to
            // VSDataGridViewRowHeaderCell succeeds.
            HeaderCell = new VSDataGridViewRowHeaderCell();
            _blnSelected = false;
        }

        #endregion Constructor

        #region Function And Methods

        /// <summary>
        /// Disposes the header cell, then every cell up to the grid's column count. A row with no
        /// VSDataGridView disposes only its header.
        /// </summary>
        public void Dispose()
        {
            HeaderCell.Dispose();
            // Mono's row takes no null header cell: the disposed one stays with the row.
            if (VsDataGridView != null)
            {
                for (int f_intColumn = 0, loopTo = VsDataGridView.Columns.Count - 1; f_intColumn <= loopTo; f_intColumn++)
                    Cells(f_intColumn).Dispose();
            }
        }

        #endregion Functios And Methodes

        #region Properties

        /// <summary>
        /// Hides the base property. The getter throws InvalidCastException if a header cell of
        /// another type is assigned.
        /// </summary>
        new public VSDataGridViewRowHeaderCell HeaderCell
        {
            get
            {
                return (VSDataGridViewRowHeaderCell)base.HeaderCell;
            }

            set
            {
                base.HeaderCell = value;
            }
        }

        /// <summary>
        /// The getter reports only what was last set through this property. It ignores base
        /// selection changes made by other paths.
        /// </summary>
        new public bool Selected
        {
            get
            {
                return _blnSelected;
            }

            set
            {
                base.Selected = value;
                _blnSelected = value;
            }
        }

        /// <summary>
        /// Casts the base cell, so every cell in the row must be a VsDataGridViewCell.
        /// </summary>
        public VsDataGridViewCell Cells(int p_intColumn)
        {
            return (VsDataGridViewCell)base.Cells[p_intColumn];
        }

        new public VSDataGridView VsDataGridView
        {
            get
            {
                return (VSDataGridView)base.DataGridView;
            }
        }

        public bool Copied
        {
            get
            {
                return _blnCopied;
            }

            set
            {
                _blnCopied = value;
            }
        }

        #endregion Properties   

        #region Movement

        /// <summary>
        /// Scans columns by index order, not by display order. It returns the first cell whose
        /// column is Selectable and whose cell is Visible, or null if none qualifies. The row must
        /// belong to a grid.
        /// </summary>
        public VsDataGridViewCell GetFirstVisibleCell()
        {
            for (int f_intColumn = 0, loopTo = DataGridView.ColumnCount - 1; f_intColumn <= loopTo; f_intColumn++)
            {
                if (VsDataGridView.Columns[f_intColumn].Selectable == true && Cells(f_intColumn).Visible == true)
                    return Cells(f_intColumn);
            }
            return null;
        }

        #endregion
    }
}
