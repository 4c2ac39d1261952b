/*
 * Shows the contents of import files in a read-only, filterable grid, one file at a time, chosen
 * from a list. After construction, Formulaire_Initialiser takes the folder, lists its "*.csv.*"
 * files in the combo box and selects the first one. Each selection reads that file through
 * claSourceCSV and binds its "Source" table to the grid. Selecting a grid row retitles the columns
 * from the record type in column 1 and the version in column 2; with no row selected, the columns
 * get letters. _strLastTypeSelection is shared by the loader, the retitling and the reset, so
 * titles are rewritten only when the record type changes.
 */
#pragma warning disable 1591

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmVisualiserFichierImport : global::System.Windows.Forms.Form
    {
        //Form remplace Dispose pour nettoyer la liste des composants.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes the base Form dispose its controls even if disposing the
            // components container throws.
            try
            {
                // The container is disposed only on an explicit Dispose call, not from
                // finalization.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Container for components that are not controls. It is tested for null before it is
        /// disposed.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var vsDataGridViewRow1 = new global::CalreVo.Controls.VSDataGridViewRow();
            var vsDataGridViewRowHeaderCell1 = new global::CalreVo.Controls.VSDataGridViewRowHeaderCell();
            var dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmVisualiserFichierImport));
            cbo_Liste_Imports = new global::CalreVo.Controls.VSComboBox();
            cbo_Liste_Imports.SelectedIndexChanged += new global::System.EventHandler(cbo_Liste_Imports_SelectedIndexChanged);
            btn_Fermer = new global::System.Windows.Forms.Button();
            btn_Fermer.Click += new global::System.EventHandler(btn_Fermer_Click);
            dtgFichier = new global::CalreVo.Controls.VSDataGridView();
            dtgFichier.SelectionChanged += new global::System.EventHandler(dtgFichier_SelectionChanged);
            dtgFichier.Scroll += new global::System.Windows.Forms.ScrollEventHandler(dtgFichier_Scroll);
            grf_Fichier = new global::CalreVo.Controls.VSDataGridViewFilterBar();
            ((global::System.ComponentModel.ISupportInitialize)dtgFichier).BeginInit();
            SuspendLayout();
            // 
            // cbo_Liste_Imports
            // 
            cbo_Liste_Imports.BoxWidth = 375;
            cbo_Liste_Imports.DropDownHeight = 106;
            cbo_Liste_Imports.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbo_Liste_Imports.DropDownWidth = 500;
            cbo_Liste_Imports.ImageList = null;
            cbo_Liste_Imports.Item0ForeColor = global::System.Drawing.Color.Blue;
            cbo_Liste_Imports.ItemImageMethodSelection = global::CalreVo.Controls.eItemImageMethodSelection.ItemData;
            cbo_Liste_Imports.LabelFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            cbo_Liste_Imports.LabelText = "Fichier d'import";
            cbo_Liste_Imports.Location = new global::System.Drawing.Point(12, 12);
            cbo_Liste_Imports.Name = "cbo_Liste_Imports";
            cbo_Liste_Imports.SelectedKey = null;
            cbo_Liste_Imports.Size = new global::System.Drawing.Size(610, 21);
            cbo_Liste_Imports.TabIndex = 2;
            // 
            // btn_Fermer
            // 
            btn_Fermer.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            btn_Fermer.Location = new global::System.Drawing.Point(641, 12);
            btn_Fermer.Name = "btn_Fermer";
            btn_Fermer.Size = new global::System.Drawing.Size(147, 23);
            btn_Fermer.TabIndex = 3;
            btn_Fermer.Text = "Fermer";
            btn_Fermer.UseVisualStyleBackColor = true;
            // 
            // dtgFichier
            // 
            dtgFichier.ActivateColumnSelectionOnClick = false;
            dtgFichier.ActivateEnhancedCopyMode = false;
            dtgFichier.ActiveDropBefore = false;
            dtgFichier.AllowGridManageCopyPasteCut = false;
            dtgFichier.AllowGridManageHeaderRightClick = true;
            dtgFichier.AllowUserToAddRows = false;
            dtgFichier.AllowUserToChangeEditionMode = false;
            dtgFichier.AllowUserToDeleteRows = false;
            dtgFichier.AllowUserToResizeRows = false;
            dtgFichier.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            dtgFichier.AutomaticSelectionOnRightClick = false;
            dtgFichier.AutoSizeRowsMode = global::System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dtgFichier.BreakSumPrinted = false;
            dtgFichier.CellBorderStyle = global::System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dtgFichier.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dtgFichier.DataGridViewSumBar = null;
            dtgFichier.Datasource = null;
            dtgFichier.DisplayCopyOriginCell = false;
            dtgFichier.DropAfterLineColor = global::System.Drawing.Color.FromArgb(255, 0, 0);
            dtgFichier.DropBeforeLineColor = global::System.Drawing.Color.FromArgb(0, 255, 0);
            dtgFichier.EditMode = global::System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dtgFichier.Export_Sum_Values = false;
            dtgFichier.ExportZeroValueVisible = true;
            dtgFichier.FilterBar = null;
            dtgFichier.FirstDisplayedScrollingRowIndex = -1;
            dtgFichier.FrozenSeparationLineColor = global::System.Drawing.Color.Blue;
            dtgFichier.FrozenSeparationLineWidth = (short)2;
            dtgFichier.Location = new global::System.Drawing.Point(12, 68);
            dtgFichier.MultiSelect = false;
            dtgFichier.Name = "dtgFichier";
            dtgFichier.PermanentFilter = "";
            dtgFichier.PrintRowHeaders = true;
            dtgFichier.ReadOnly = true;
            dtgFichier.ReportSumPrinted = false;
            vsDataGridViewRow1.Copied = false;
            vsDataGridViewRowHeaderCell1.AdvancedBorderStyle = global::System.Windows.Forms.DataGridViewAdvancedCellBorderStyle.InsetDouble;
            vsDataGridViewRowHeaderCell1.BorderColor = global::System.Drawing.Color.Black;
            vsDataGridViewRowHeaderCell1.BorderStyle = global::System.Windows.Forms.DataGridViewCellBorderStyle.None;
            vsDataGridViewRowHeaderCell1.ErrorText = "";
            vsDataGridViewRowHeaderCell1.Style = dataGridViewCellStyle1;
            vsDataGridViewRowHeaderCell1.Value = null;
            vsDataGridViewRowHeaderCell1.ValueType = typeof(object);
            vsDataGridViewRow1.HeaderCell = vsDataGridViewRowHeaderCell1;
            dtgFichier.RowTemplate = vsDataGridViewRow1;
            dtgFichier.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dtgFichier.SeuilBasculeBeforeAfter = (short)50;
            dtgFichier.ShowFrozenSeparationLine = true;
            dtgFichier.Size = new global::System.Drawing.Size(776, 370);
            dtgFichier.SortString = "";
            dtgFichier.TabIndex = 7;
            dtgFichier.TitleFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)0);
            // 
            // grf_Fichier
            // 
            grf_Fichier.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            grf_Fichier.BtnBackColor = global::System.Drawing.Color.Gold;
            grf_Fichier.BtnVisible = true;
            grf_Fichier.DataGridView = dtgFichier;
            grf_Fichier.Filters = (global::System.Collections.Generic.IDictionary<int, string>)resources.GetObject("grf_Fichier.Filters");
            grf_Fichier.Gestion_Entity = false;
            grf_Fichier.KeySensitive = false;
            grf_Fichier.Location = new global::System.Drawing.Point(12, 45);
            grf_Fichier.Name = "grf_Fichier";
            grf_Fichier.Size = new global::System.Drawing.Size(776, 23);
            grf_Fichier.TabIndex = 8;
            // 
            // frmVisualiserFichierImport
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(800, 450);
            Controls.Add(grf_Fichier);
            Controls.Add(dtgFichier);
            Controls.Add(btn_Fermer);
            Controls.Add(cbo_Liste_Imports);
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "frmVisualiserFichierImport";
            Text = "frmVisualiserFichierImport";
            WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
            ((global::System.ComponentModel.ISupportInitialize)dtgFichier).EndInit();
            KeyDown += new global::System.Windows.Forms.KeyEventHandler(frmVisualiserFichierImport_KeyDown);
            ResumeLayout(false);
        }

        /// <summary>
        /// The flag is raised before InitializeComponent and lowered only at the end, so any
        /// SelectedIndexChanged raised while the form is being built does not load a file.
        /// </summary>
        public frmVisualiserFichierImport(claBag p_oBag, global::DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning) : base()
        {
            this._blnChargement = true;

            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            // Both fields are set after InitializeComponent and before Formulaire_Localiser, which
            // reads _oBag.
            _oBag = p_oBag;

            _oPlanning = p_oPlanning;

            // An empty string, not null, is passed as the %1 argument at this point.
            _strRepertoire = string.Empty;

            // The folder is still empty here, so the %1 in the title is replaced by nothing until
            // Formulaire_Initialiser sets it and localises again.
            Formulaire_Localiser();

            // From here on, a selection in the list loads the file it names.
            this._blnChargement = false;
        }

        /// <summary>
    /// initialise la liste des fichiers du répertoire
    /// </summary>
    /// <remarks></remarks>
        public void Formulaire_Initialiser(string p_strRepertoire)
        {
            // The folder must be set first: both the file scan and the title read it.
            _strRepertoire = p_strRepertoire;
            // If GetFiles throws, the list has already been emptied and the caption still shows
            // the previous folder.
            f_Charger_liste_Fichiers();
            Formulaire_Localiser();
            // Selecting the first entry raises SelectedIndexChanged, which loads that file. An
            // empty folder leaves the list empty and the grid unchanged.
            if (cbo_Liste_Imports.Items.Count > 0)
            {
                cbo_Liste_Imports.SelectedIndex = 0;
            }
        }

        /// <summary>
    /// localise la fenêtre
    /// </summary>
    /// <remarks></remarks>
        private void Formulaire_Localiser()
        {
            // %1 in the text is replaced by the import folder path.
            this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4046", "Liste des fichiers du répertoire d'import : %1", new string[] { _strRepertoire });
            // The button and the list label use their own text keys; only the caption takes the
            // folder.
            btn_Fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
            cbo_Liste_Imports.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#4047", "Fichiers d'import");
        }

        /// <summary>
    /// scane tous les fichiers d'import en.csv et les ajoute à la liste
    /// </summary>
    /// <remarks></remarks>
        private void f_Charger_liste_Fichiers()
        {
            // Receives the full paths that GetFiles returns.
            string[] Fichiers;
            string strFile;
            string strlabel;

            // The list is emptied first, so calling this again for the same folder does not add
            // duplicate entries.
            cbo_Liste_Imports.ClearKeys();

            // The pattern keeps only names with ".csv." followed by more text, for example
            // "x.csv.001". Directory.GetFiles throws on an empty or missing path, so the folder
            // must be set before this runs.
            Fichiers = global::System.IO.Directory.GetFiles(_strRepertoire, "*.csv.*");

            // Entries are added in the order GetFiles returns them. This code does not sort them.
            foreach (var currentStrFile in Fichiers)
            {
                strFile = currentStrFile;
                strlabel = global::System.IO.Path.GetFileName(strFile);
                // The entry shows the bare file name, while its key holds the full path that
                // GetFiles returned; the selection handler passes that key on.
                cbo_Liste_Imports.AddKey(strlabel, strFile);
            }
        }

        /// <summary>
        /// The grid is disabled and layout is suspended while the CSV is read and bound, and the
        /// wait cursor shows for the same span. Each step is undone in reverse order.
        /// </summary>
        private void f_Charger_Fichier(string p_strNomFichier)
        {
            // The wait cursor is set on the form, so it shows over all of its controls.
            this.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
            this.SuspendLayout();
            // Disabling the grid keeps rows from being clicked while the columns and data are
            // rebuilt.
            dtgFichier.Enabled = false;
            dtgFichier.SuspendLayout();
            // claSourceCSV receives the folder and the full path taken from the list key. Its
            // Source property gives the DataSet that is handed to the grid.
            var oImport = new claSourceCSV(_strRepertoire, p_strNomFichier);
            var dstSource = oImport.Source;
            // Passed by ref to match the signature of f_Initialiser_Grille. That method never
            // assigns the parameter.
            f_Initialiser_Grille(ref dstSource);
            // ResumeLayout(true) lays out the grid at once with its new columns and rows.
            dtgFichier.ResumeLayout(true);
            dtgFichier.Enabled = true;
            this.ResumeLayout(true);
            this.Cursor = global::System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
    /// charge les données du DataView dans la Grille
    /// </summary>
    /// <param name="p_DataSource"> DataSet source </param>
    /// <remarks></remarks>
        private void f_Initialiser_Grille(ref global::System.Data.DataSet p_DataSource)
        {
            // The grid is unbound and its columns are cleared before the null checks, so a null
            // dataset or one with no "Source" table leaves an empty grid rather than the previous
            // file.
            dtgFichier.Datasource = null;
            // Clearing the columns also drops the previous file's titles.
            dtgFichier.Columns.Clear();
            // Reset so that the first row selected in the new file writes its titles, even when
            // its type matches the last type titled in the previous file.
            _strLastTypeSelection = null;
            // AllCells from InitializeComponent is replaced by None, so row heights are not
            // computed from every cell's contents during binding.
            dtgFichier.AutoSizeRowsMode = global::System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            // The filter bar is linked to the grid again after the columns are cleared, before the
            // new ones are added.
            grf_Fichier.DataGridView = dtgFichier;
            // A missing dataset or a missing table leaves the grid empty and unbound, with the
            // filter bar still linked.
            if (p_DataSource is null)
            {
                return;
            }
            if (!p_DataSource.Tables.Contains("Source"))
            {
                return;
            }
            // One grid column is added for each column of the "Source" table, in table order. The
            // title handlers rely on that order by index.
            foreach (global::System.Data.DataColumn col in p_DataSource.Tables["Source"].Columns)
            {
                // The "#" column is matched ignoring case, width and kana type. It is the only one
                // typed as an integer and the only one that can be sorted.
                if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(col.ColumnName, "#", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
                {
                    // The column name serves as both the name and the title. With width 100 and
                    // AutoSizeWidth off, every column keeps that width.
                    global::CalreVo.Controls.VSDataGridViewColumn colonne = dtgFichier.AddColumn(col.ColumnName, col.ColumnName, global::CalreVo.Controls.eTextBoxColumnType.Integer, global::CalreVo.Controls.eDataGridViewTypeSaisie.Standard, 100, true, null, 0);
                    colonne.AutoSizeWidth = false;
                    colonne.FilterVisible = true;
                    colonne.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                }
                else
                {
                    // Every other column is added as text, whatever type the table gives it.
                    global::CalreVo.Controls.VSDataGridViewColumn colonne = dtgFichier.AddColumn(col.ColumnName, col.ColumnName, global::CalreVo.Controls.eTextBoxColumnType.String, global::CalreVo.Controls.eDataGridViewTypeSaisie.Standard, 100, true, null, 0);
                    colonne.AutoSizeWidth = false;
                    colonne.FilterVisible = true;
                    // With NotSortable, a header click leaves the rows in their bound order. The
                    // version lookup in dtgFichier_SelectionChanged reads the next row by its
                    // position.
                    colonne.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                }
            }
            // The filter bar is redrawn after all the columns are in place.
            grf_Fichier.Refresh();
            // The grid is hidden while it is bound to the table, then shown again.
            dtgFichier.Visible = false;
            // Datasource is set first, and then DataMember names the table inside that DataSet.
            dtgFichier.Datasource = p_DataSource;
            dtgFichier.DataMember = "Source";
            dtgFichier.Visible = true;
            dtgFichier.RowSelectionAdd(0);
        }

        private void cbo_Liste_Imports_SelectedIndexChanged(object sender, global::System.EventArgs e)
        {
            // While the form is being built, and while no entry is selected, nothing is loaded.
            // The key is the full file path.
            if (!_blnChargement && cbo_Liste_Imports.SelectedKey is not null)
            {
                f_Charger_Fichier(cbo_Liste_Imports.SelectedKey.ToString());
            }
        }

        private void btn_Fermer_Click(object sender, global::System.EventArgs e)
        {
            // Escape does the same through frmVisualiserFichierImport_KeyDown.
            Close();
        }

        /// <summary>
        /// Column 1 holds the record type and column 2 its version. The grid must have at least
        /// three columns.
        /// </summary>
        private void dtgFichier_SelectionChanged(object sender, global::System.EventArgs e)
        {
            string strType;
            int intColVersion = 0;
            // The wait cursor covers the retitling, which can touch more than two hundred headers
            // for a TASK row.
            this.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
            // An empty grid, or a change that leaves no row selected, takes the reset branch.
            if (dtgFichier.SelectedRows.Count > 0)
            {
                {
                    var withBlock = dtgFichier;
                    // MultiSelect is off and selection is by full row, so at most one row is
                    // selected and SelectedRows[0] is the current row.
                    int lgnSel = withBlock.SelectedRows[0].Index;
                    int intSCol = withBlock.FirstDisplayedScrollingColumnIndex;
                    // A DBNull version leaves intColVersion at 0.
                    if (withBlock.Rows[lgnSel].Cells[2].Value != global::System.DBNull.Value)
                    {
                        // TryParse leaves 0 when the text is not an integer, so an unreadable
                        // version is treated the same as a missing one.
                        int.TryParse(withBlock.Rows[lgnSel].Cells[2].Value.ToString(), out intColVersion);
                    }

                    // si version nulle et qu'on a une ligne suivante on prend la version de la suivante.
                    if (intColVersion == 0 && lgnSel < withBlock.Rows.Count - 1 && withBlock.Rows[lgnSel + 1].Cells[2].Value != global::System.DBNull.Value)
                    {
                        // Only the next row is tried. For example, a row with an empty version
                        // followed by a row with version 4 is titled as version 4.
                        int.TryParse(withBlock.Rows[lgnSel + 1].Cells[2].Value.ToString(), out intColVersion);
                    }

                    // A DBNull type gives an empty string, which matches no prefix.
                    strType = withBlock.Rows[lgnSel].Cells[1].Value.ToString();
                    // Titles change only for version 4. Any other version leaves the headers as
                    // they were and leaves _strLastTypeSelection unchanged.
                    f_Change_TitreColonnes(intColVersion, strType);
                    // After the titles change, the grid scrolls back to its first column.
                    withBlock.FirstDisplayedScrollingColumnIndex = 0;
                }
            }
            else
            {
                // With no row selected, the headers go back to "#" and letters.
                f_Reset_TitreColonne();
            }

            // The cursor is restored on both branches, after any retitling.
            this.Cursor = global::System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
    /// change les titres des colonnes en fonction du type de l'enregistrement en cours de sélection et de la version de cet enregistrement
    /// </summary>
    /// <param name="p_NumVersion"></param>
    /// <param name="p_strType"></param>
    /// <remarks></remarks>
        private void f_Change_TitreColonnes(int p_NumVersion, string p_strType)
        {
            // The first column to get a letter title. It stays 0 when no named set applies.
            int intNum = 0;
            int intAlpha1 = 1;
            int intAlpha2 = 0;
            string strAlpha = string.Empty;

            // Within version 4, the type may carry a "#" or "# " in front. That prefix and case do
            // not change which title set is chosen.
            if (p_NumVersion == 4)
            {
                // For example, "ENT", "#ENT" and "# ENT" all choose this set, and so does any
                // longer type that starts with one of them.
                if (p_strType.StartsWith("ENT") || p_strType.StartsWith("#ENT") || p_strType.StartsWith("# ENT"))
                {
                    // If the last titled type is the same, the method returns, so moving between
                    // rows of one type does not rewrite the headers. The first call always goes
                    // on, since the field starts null and a null compares unequal to "ENT".
                    if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(_strLastTypeSelection, "ENT", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
                        return;
                    // Recorded before the titles are written, so the next row of the same type
                    // returns early.
                    _strLastTypeSelection = "ENT";
                    // The set writes by fixed index, from 1 to 25, so ENT needs at least 26 grid
                    // columns.
                    dtgFichier.Columns[1].HeaderText = "ENT";
                    dtgFichier.Columns[2].HeaderText = "Version";
                    dtgFichier.Columns[3].HeaderText = "Action";
                    dtgFichier.Columns[4].HeaderText = "ID";
                    dtgFichier.Columns[5].HeaderText = "Lib";
                    // zones
                    dtgFichier.Columns[6].HeaderText = "ZC1";
                    dtgFichier.Columns[7].HeaderText = "ZC2";
                    dtgFichier.Columns[8].HeaderText = "ZC3";
                    dtgFichier.Columns[9].HeaderText = "ZC4";
                    dtgFichier.Columns[10].HeaderText = "ZC5";
                    dtgFichier.Columns[11].HeaderText = "ZC6";
                    dtgFichier.Columns[12].HeaderText = "ZC7";
                    dtgFichier.Columns[13].HeaderText = "ZC8";
                    dtgFichier.Columns[14].HeaderText = "ZC9";
                    dtgFichier.Columns[15].HeaderText = "ZC10";
                    dtgFichier.Columns[16].HeaderText = "Couleur";
                    dtgFichier.Columns[17].HeaderText = "ID E1";
                    dtgFichier.Columns[18].HeaderText = "ID E2";
                    dtgFichier.Columns[19].HeaderText = "ID E3";
                    dtgFichier.Columns[20].HeaderText = "ID E4";
                    dtgFichier.Columns[21].HeaderText = "ID E5";
                    dtgFichier.Columns[22].HeaderText = "ID E6";
                    dtgFichier.Columns[23].HeaderText = "ID E7";
                    dtgFichier.Columns[24].HeaderText = "ID E8";
                    dtgFichier.Columns[25].HeaderText = "ID E9";
                    // The named titles end at index 25, so the letters start at index 26 with
                    // "AA".
                    intNum = 26;
                }
                else if (p_strType.StartsWith("DREF") || p_strType.StartsWith("#DREF") || p_strType.StartsWith("# DREF"))
                {
                    if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(_strLastTypeSelection, "DREF", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
                        return;
                    // DREF names indexes 1 to 6 and needs at least seven grid columns.
                    _strLastTypeSelection = "DREF";
                    dtgFichier.Columns[1].HeaderText = "DREF";
                    dtgFichier.Columns[2].HeaderText = "Version";
                    dtgFichier.Columns[3].HeaderText = "Action";
                    dtgFichier.Columns[4].HeaderText = "ID REF";
                    dtgFichier.Columns[5].HeaderText = "Lib REF";
                    // zones
                    dtgFichier.Columns[6].HeaderText = "Couleur";
                    intNum = 7;
                }
                else if (p_strType.StartsWith("TASK-IP") || p_strType.StartsWith("#TASK-IP") || p_strType.StartsWith("# TASK-IP"))
                {
                    // TASK-IP is tested before TASK because every "TASK-IP" type also starts with
                    // "TASK". With the branches swapped, such rows would get the TASK titles.
                    if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(_strLastTypeSelection, "TASK-IP", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
                        return;
                    _strLastTypeSelection = "TASK-IP";
                    dtgFichier.Columns[1].HeaderText = "TASK-IP";
                    dtgFichier.Columns[2].HeaderText = "Version";
                    dtgFichier.Columns[3].HeaderText = "Action";
                    dtgFichier.Columns[4].HeaderText = "ID Ext";
                    // zones
                    dtgFichier.Columns[5].HeaderText = "ZC 1";
                    dtgFichier.Columns[6].HeaderText = "ZC 2";
                    dtgFichier.Columns[7].HeaderText = "ZC 3";
                    dtgFichier.Columns[8].HeaderText = "ZC 4";
                    dtgFichier.Columns[9].HeaderText = "ZC 5";
                    dtgFichier.Columns[10].HeaderText = "ZC 6";
                    dtgFichier.Columns[11].HeaderText = "ZC 7";
                    dtgFichier.Columns[12].HeaderText = "ZC 8";
                    dtgFichier.Columns[13].HeaderText = "ZC 9";
                    dtgFichier.Columns[14].HeaderText = "ZC 10";
                    // TASK-IP names indexes 1 to 14, so the letters start at index 15 with "P".
                    intNum = 15;
                }
                else if (p_strType.StartsWith("TASK") || p_strType.StartsWith("#TASK") || p_strType.StartsWith("# TASK"))
                {
                    if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(_strLastTypeSelection, "TASK", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
                        return;
                    // TASK names indexes 1 to 202, so a TASK row needs at least 203 grid columns.
                    _strLastTypeSelection = "TASK";
                    dtgFichier.Columns[1].HeaderText = "TASK";
                    dtgFichier.Columns[2].HeaderText = "Version";
                    dtgFichier.Columns[3].HeaderText = "Action";
                    dtgFichier.Columns[4].HeaderText = "ID Ext";
                    dtgFichier.Columns[5].HeaderText = "Description";
                    dtgFichier.Columns[6].HeaderText = "ID Ressource";
                    dtgFichier.Columns[7].HeaderText = "ID Operation";
                    dtgFichier.Columns[8].HeaderText = "Debut";
                    dtgFichier.Columns[9].HeaderText = "Fin";
                    dtgFichier.Columns[10].HeaderText = "Qte prevue";
                    dtgFichier.Columns[11].HeaderText = "% gv";
                    dtgFichier.Columns[12].HeaderText = "uapr";
                    dtgFichier.Columns[13].HeaderText = "ucad";
                    dtgFichier.Columns[14].HeaderText = "Qte realisee";
                    dtgFichier.Columns[15].HeaderText = "Qte rebut";
                    dtgFichier.Columns[16].HeaderText = "%Av";
                    dtgFichier.Columns[17].HeaderText = "Duree transition";
                    dtgFichier.Columns[18].HeaderText = "Duree reglage prevu";
                    dtgFichier.Columns[19].HeaderText = "Duree reglage realise";
                    dtgFichier.Columns[20].HeaderText = "Duree arrets REG REA";
                    dtgFichier.Columns[21].HeaderText = "Reglage termine";
                    dtgFichier.Columns[22].HeaderText = "Duree passage prevu";
                    dtgFichier.Columns[23].HeaderText = "Duree passage realise";
                    dtgFichier.Columns[24].HeaderText = "Duree arrets realises";
                    dtgFichier.Columns[25].HeaderText = "Debut + tot";
                    dtgFichier.Columns[26].HeaderText = "Fin + tard";
                    dtgFichier.Columns[27].HeaderText = "Msg alerte";
                    dtgFichier.Columns[28].HeaderText = "Date deb realisee";
                    dtgFichier.Columns[29].HeaderText = "Date fin realisee";
                    dtgFichier.Columns[30].HeaderText = "tache commencee";
                    dtgFichier.Columns[31].HeaderText = "tache terminee";
                    dtgFichier.Columns[32].HeaderText = "methode saisie tps";
                    // Ten ENT titles take indexes 33 to 42.
                    dtgFichier.Columns[33].HeaderText = "ENT1";
                    dtgFichier.Columns[34].HeaderText = "ENT2";
                    dtgFichier.Columns[35].HeaderText = "ENT3";
                    dtgFichier.Columns[36].HeaderText = "ENT4";
                    dtgFichier.Columns[37].HeaderText = "ENT5";
                    dtgFichier.Columns[38].HeaderText = "ENT6";
                    dtgFichier.Columns[39].HeaderText = "ENT7";
                    dtgFichier.Columns[40].HeaderText = "ENT8";
                    dtgFichier.Columns[41].HeaderText = "ENT9";
                    dtgFichier.Columns[42].HeaderText = "ENT10";
                    // zones
                    dtgFichier.Columns[43].HeaderText = "ZC1";
                    dtgFichier.Columns[44].HeaderText = "ZC2";
                    dtgFichier.Columns[45].HeaderText = "ZC3";
                    dtgFichier.Columns[46].HeaderText = "ZC4";
                    dtgFichier.Columns[47].HeaderText = "ZC5";
                    dtgFichier.Columns[48].HeaderText = "ZC6";
                    dtgFichier.Columns[49].HeaderText = "ZC7";
                    dtgFichier.Columns[50].HeaderText = "ZC8";
                    dtgFichier.Columns[51].HeaderText = "ZC9";
                    dtgFichier.Columns[52].HeaderText = "ZC10";

                    // donnée tech
                    dtgFichier.Columns[53].HeaderText = "El tech 1";
                    dtgFichier.Columns[54].HeaderText = "El tech 2";
                    dtgFichier.Columns[55].HeaderText = "El tech 3";
                    dtgFichier.Columns[56].HeaderText = "El tech 4";
                    dtgFichier.Columns[57].HeaderText = "El tech 5";
                    dtgFichier.Columns[58].HeaderText = "El tech 6";
                    dtgFichier.Columns[59].HeaderText = "El tech 7";
                    dtgFichier.Columns[60].HeaderText = "El tech 8";
                    dtgFichier.Columns[61].HeaderText = "El tech 9";
                    dtgFichier.Columns[62].HeaderText = "El tech 10";
                    dtgFichier.Columns[63].HeaderText = "El tech 11";
                    dtgFichier.Columns[64].HeaderText = "El tech 12";
                    dtgFichier.Columns[65].HeaderText = "El tech 13";
                    dtgFichier.Columns[66].HeaderText = "El tech 14";
                    dtgFichier.Columns[67].HeaderText = "El tech 15";
                    dtgFichier.Columns[68].HeaderText = "El tech 16";
                    dtgFichier.Columns[69].HeaderText = "El tech 17";
                    dtgFichier.Columns[70].HeaderText = "El tech 18";
                    dtgFichier.Columns[71].HeaderText = "El tech 19";
                    dtgFichier.Columns[72].HeaderText = "El tech 20";

                    // marqueur 1
                    dtgFichier.Columns[73].HeaderText = "Statut marqueur 1";
                    // Each of the ten marker blocks takes 13 columns: a status, two reception
                    // titles and ten zones. Block n starts at index 73 + 13 × (n − 1), so block 10
                    // starts at 190.
                    dtgFichier.Columns[74].HeaderText = "Reception prevue";
                    dtgFichier.Columns[75].HeaderText = "Reception effective";
                    dtgFichier.Columns[76].HeaderText = "ZC 1";
                    dtgFichier.Columns[77].HeaderText = "ZC 2";
                    dtgFichier.Columns[78].HeaderText = "ZC 3";
                    dtgFichier.Columns[79].HeaderText = "ZC 4";
                    dtgFichier.Columns[80].HeaderText = "ZC 5";
                    dtgFichier.Columns[81].HeaderText = "ZC 6";
                    dtgFichier.Columns[82].HeaderText = "ZC 7";
                    dtgFichier.Columns[83].HeaderText = "ZC 8";
                    dtgFichier.Columns[84].HeaderText = "ZC 9";
                    dtgFichier.Columns[85].HeaderText = "ZC 10";
                    // marqueur 2
                    dtgFichier.Columns[86].HeaderText = "Statut marqueur 2";
                    dtgFichier.Columns[87].HeaderText = "Reception prevue";
                    dtgFichier.Columns[88].HeaderText = "Reception effective";
                    dtgFichier.Columns[89].HeaderText = "ZC 1";
                    dtgFichier.Columns[90].HeaderText = "ZC 2";
                    dtgFichier.Columns[91].HeaderText = "ZC 3";
                    dtgFichier.Columns[92].HeaderText = "ZC 4";
                    dtgFichier.Columns[93].HeaderText = "ZC 5";
                    dtgFichier.Columns[94].HeaderText = "ZC 6";
                    dtgFichier.Columns[95].HeaderText = "ZC 7";
                    dtgFichier.Columns[96].HeaderText = "ZC 8";
                    dtgFichier.Columns[97].HeaderText = "ZC 9";
                    dtgFichier.Columns[98].HeaderText = "ZC 10";
                    // marqueur 3
                    dtgFichier.Columns[99].HeaderText = "Statut marqueur 3";
                    dtgFichier.Columns[100].HeaderText = "Reception prevue";
                    dtgFichier.Columns[101].HeaderText = "Reception effective";
                    dtgFichier.Columns[102].HeaderText = "ZC 1";
                    dtgFichier.Columns[103].HeaderText = "ZC 2";
                    dtgFichier.Columns[104].HeaderText = "ZC 3";
                    dtgFichier.Columns[105].HeaderText = "ZC 4";
                    dtgFichier.Columns[106].HeaderText = "ZC 5";
                    dtgFichier.Columns[107].HeaderText = "ZC 6";
                    dtgFichier.Columns[108].HeaderText = "ZC 7";
                    dtgFichier.Columns[109].HeaderText = "ZC 8";
                    dtgFichier.Columns[110].HeaderText = "ZC 9";
                    dtgFichier.Columns[111].HeaderText = "ZC 10";
                    // marqueur 4
                    dtgFichier.Columns[112].HeaderText = "Statut marqueur 4";
                    dtgFichier.Columns[113].HeaderText = "Reception prevue";
                    dtgFichier.Columns[114].HeaderText = "Reception effective";
                    dtgFichier.Columns[115].HeaderText = "ZC 1";
                    dtgFichier.Columns[116].HeaderText = "ZC 2";
                    dtgFichier.Columns[117].HeaderText = "ZC 3";
                    dtgFichier.Columns[118].HeaderText = "ZC 4";
                    dtgFichier.Columns[119].HeaderText = "ZC 5";
                    dtgFichier.Columns[120].HeaderText = "ZC 6";
                    dtgFichier.Columns[121].HeaderText = "ZC 7";
                    dtgFichier.Columns[122].HeaderText = "ZC 8";
                    dtgFichier.Columns[123].HeaderText = "ZC 9";
                    dtgFichier.Columns[124].HeaderText = "ZC 10";
                    // marqueur 5
                    dtgFichier.Columns[125].HeaderText = "Statut marqueur 5";
                    dtgFichier.Columns[126].HeaderText = "Reception prevue";
                    dtgFichier.Columns[127].HeaderText = "Reception effective";
                    dtgFichier.Columns[128].HeaderText = "ZC 1";
                    dtgFichier.Columns[129].HeaderText = "ZC 2";
                    dtgFichier.Columns[130].HeaderText = "ZC 3";
                    dtgFichier.Columns[131].HeaderText = "ZC 4";
                    dtgFichier.Columns[132].HeaderText = "ZC 5";
                    dtgFichier.Columns[133].HeaderText = "ZC 6";
                    dtgFichier.Columns[134].HeaderText = "ZC 7";
                    dtgFichier.Columns[135].HeaderText = "ZC 8";
                    dtgFichier.Columns[136].HeaderText = "ZC 9";
                    dtgFichier.Columns[137].HeaderText = "ZC 10";
                    // marqueur 6
                    dtgFichier.Columns[138].HeaderText = "Statut marqueur 6";
                    dtgFichier.Columns[139].HeaderText = "Reception prevue";
                    dtgFichier.Columns[140].HeaderText = "Reception effective";
                    dtgFichier.Columns[141].HeaderText = "ZC 1";
                    dtgFichier.Columns[142].HeaderText = "ZC 2";
                    dtgFichier.Columns[143].HeaderText = "ZC 3";
                    dtgFichier.Columns[144].HeaderText = "ZC 4";
                    dtgFichier.Columns[145].HeaderText = "ZC 5";
                    dtgFichier.Columns[146].HeaderText = "ZC 6";
                    dtgFichier.Columns[147].HeaderText = "ZC 7";
                    dtgFichier.Columns[148].HeaderText = "ZC 8";
                    dtgFichier.Columns[149].HeaderText = "ZC 9";
                    dtgFichier.Columns[150].HeaderText = "ZC 10";
                    // marqueur 7
                    dtgFichier.Columns[151].HeaderText = "Statut marqueur 7";
                    dtgFichier.Columns[152].HeaderText = "Reception prevue";
                    dtgFichier.Columns[153].HeaderText = "Reception effective";
                    dtgFichier.Columns[154].HeaderText = "ZC 1";
                    dtgFichier.Columns[155].HeaderText = "ZC 2";
                    dtgFichier.Columns[156].HeaderText = "ZC 3";
                    dtgFichier.Columns[157].HeaderText = "ZC 4";
                    dtgFichier.Columns[158].HeaderText = "ZC 5";
                    dtgFichier.Columns[159].HeaderText = "ZC 6";
                    dtgFichier.Columns[160].HeaderText = "ZC 7";
                    dtgFichier.Columns[161].HeaderText = "ZC 8";
                    dtgFichier.Columns[162].HeaderText = "ZC 9";
                    dtgFichier.Columns[163].HeaderText = "ZC 10";
                    // marqueur 8
                    dtgFichier.Columns[164].HeaderText = "Statut marqueur 8";
                    dtgFichier.Columns[165].HeaderText = "Reception prevue";
                    dtgFichier.Columns[166].HeaderText = "Reception effective";
                    dtgFichier.Columns[167].HeaderText = "ZC 1";
                    dtgFichier.Columns[168].HeaderText = "ZC 2";
                    dtgFichier.Columns[169].HeaderText = "ZC 3";
                    dtgFichier.Columns[170].HeaderText = "ZC 4";
                    dtgFichier.Columns[171].HeaderText = "ZC 5";
                    dtgFichier.Columns[172].HeaderText = "ZC 6";
                    dtgFichier.Columns[173].HeaderText = "ZC 7";
                    dtgFichier.Columns[174].HeaderText = "ZC 8";
                    dtgFichier.Columns[175].HeaderText = "ZC 9";
                    dtgFichier.Columns[176].HeaderText = "ZC 10";
                    // marqueur 9
                    dtgFichier.Columns[177].HeaderText = "Statut marqueur 9";
                    dtgFichier.Columns[178].HeaderText = "Reception prevue";
                    dtgFichier.Columns[179].HeaderText = "Reception effective";
                    dtgFichier.Columns[180].HeaderText = "ZC 1";
                    dtgFichier.Columns[181].HeaderText = "ZC 2";
                    dtgFichier.Columns[182].HeaderText = "ZC 3";
                    dtgFichier.Columns[183].HeaderText = "ZC 4";
                    dtgFichier.Columns[184].HeaderText = "ZC 5";
                    dtgFichier.Columns[185].HeaderText = "ZC 6";
                    dtgFichier.Columns[186].HeaderText = "ZC 7";
                    dtgFichier.Columns[187].HeaderText = "ZC 8";
                    dtgFichier.Columns[188].HeaderText = "ZC 9";
                    dtgFichier.Columns[189].HeaderText = "ZC 10";
                    // marqueur 10
                    dtgFichier.Columns[190].HeaderText = "Statut marqueur 10";
                    dtgFichier.Columns[191].HeaderText = "Reception prevue";
                    dtgFichier.Columns[192].HeaderText = "Reception effective";
                    dtgFichier.Columns[193].HeaderText = "ZC 1";
                    dtgFichier.Columns[194].HeaderText = "ZC 2";
                    dtgFichier.Columns[195].HeaderText = "ZC 3";
                    dtgFichier.Columns[196].HeaderText = "ZC 4";
                    dtgFichier.Columns[197].HeaderText = "ZC 5";
                    dtgFichier.Columns[198].HeaderText = "ZC 6";
                    dtgFichier.Columns[199].HeaderText = "ZC 7";
                    dtgFichier.Columns[200].HeaderText = "ZC 8";
                    dtgFichier.Columns[201].HeaderText = "ZC 9";
                    dtgFichier.Columns[202].HeaderText = "ZC 10";
                    // 203 / 26 = 7 and 203 % 26 = 21, so the letters start at "GV".
                    intNum = 203;
                }
                else if (p_strType.StartsWith("TEC"))
                {
                    // TechValue
                }
                else if (p_strType.StartsWith("LINK") || p_strType.StartsWith("#LINK") || p_strType.StartsWith("# LINK"))
                {
                    // The TEC branch above sets nothing, so a TEC row leaves intNum at 0 and is
                    // handled below like an unrecognised type.
                    if (global::System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(_strLastTypeSelection, "LINK", global::System.Globalization.CompareOptions.IgnoreWidth | global::System.Globalization.CompareOptions.IgnoreKanaType | global::System.Globalization.CompareOptions.IgnoreCase) == 0)
                        return;
                    _strLastTypeSelection = "LINK";
                    // This set titles column 1 "# LINK"; the other sets use the bare type.
                    dtgFichier.Columns[1].HeaderText = "# LINK";
                    dtgFichier.Columns[2].HeaderText = "Version";
                    dtgFichier.Columns[3].HeaderText = "Action";
                    dtgFichier.Columns[4].HeaderText = "ID_Source";
                    dtgFichier.Columns[5].HeaderText = "ID_Destination";
                    dtgFichier.Columns[6].HeaderText = "Duree";
                    intNum = 7;
                }

                // The first letter-titled column gets the letter of its own zero-based index, as a
                // spreadsheet would. intAlpha1 is the last letter (0 = A) and intAlpha2 the first
                // letter plus one (0 = none). For example, 7 gives "H" and 26 gives "AA". The same
                // also applies when no branch matched and intNum is still 0.
                if (intNum == 0)
                    _strLastTypeSelection = null;
                // When no set applied, the last type is cleared so that a later row of a named
                // type writes its titles again. The loop then letters every column from index 0,
                // so column 0 loses its "#" title and becomes "A".
                intAlpha1 = intNum % 26;
                intAlpha2 = intNum / 26;
                // The loop runs to the last grid column, so a wider file simply gets more letters.
                for (int col = intNum, loopTo = dtgFichier.Columns.Count - 1; col <= loopTo; col++)
                {
                    strAlpha = string.Empty;
                    // intAlpha2 of 0 means a single letter, and 1 means an "A" prefix. For
                    // example, 26 gives "AA" and 52 gives "BA".
                    if (intAlpha2 >= 1)
                    {
                        // At most two letters are built.
                        strAlpha = ((char)(65 + intAlpha2 - 1)).ToString();
                    }

                    strAlpha += ((char)(65 + intAlpha1)).ToString();
                    dtgFichier.Columns[col].HeaderText = strAlpha;
                    intAlpha1 += 1;
                    // Past "Z" the last letter wraps to "A" and the first letter moves up, so "AZ"
                    // is followed by "BA".
                    if (intAlpha1 >= 26)
                    {
                        intAlpha1 = 0;
                        intAlpha2 += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Column 0 is titled "#". The letters then start at "B" for index 1, so each column's
        /// letter matches its index, as in f_Change_TitreColonnes: 25 is "Z" and 26 is "AA".
        /// _strLastTypeSelection is cleared, so the next titled row writes its titles again.
        /// </summary>
        private void f_Reset_TitreColonne()
        {
            _strLastTypeSelection = null;
            int intAlpha1 = 1;
            int intAlpha2 = 0;
            string strAlpha = string.Empty;
            // Column 0 keeps "#" here, while f_Change_TitreColonnes gives it a letter when no set
            // applies.
            dtgFichier.Columns[0].HeaderText = "#";
            for (int col = 1, loopTo = dtgFichier.Columns.Count - 1; col <= loopTo; col++)
            {
                strAlpha = string.Empty;
                if (intAlpha2 >= 1)
                {
                    // At index 27, intAlpha2 is 1 and intAlpha1 is 1, which gives "AB".
                    strAlpha = ((char)(65 + intAlpha2 - 1)).ToString();
                }

                strAlpha += ((char)(65 + intAlpha1)).ToString();
                dtgFichier.Columns[col].HeaderText = strAlpha;
                intAlpha1 += 1;
                // Reaching 26 moves the last letter back to A and moves the first letter up by
                // one.
                if (intAlpha1 == 26)
                {
                    intAlpha1 = 0;
                    intAlpha2 += 1;
                }
            }
        }

        private void frmVisualiserFichierImport_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even when the grid or the list has
            // focus.
            if (e.KeyCode == global::System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
        }

        private void dtgFichier_Scroll(object sender, global::System.Windows.Forms.ScrollEventArgs e)
        {
            // Only horizontal scrolling records the first visible column.
            if (e.ScrollOrientation == global::System.Windows.Forms.ScrollOrientation.HorizontalScroll)
            {
                // FirstDisplayedScrollingColumnIndex is read after the scroll has moved the view.
                _intFirstVisibleCol = dtgFichier.FirstDisplayedScrollingColumnIndex;
            }
        }
        internal global::CalreVo.Controls.VSComboBox cbo_Liste_Imports;
        internal global::System.Windows.Forms.Button btn_Fermer;
        internal global::CalreVo.Controls.VSDataGridView dtgFichier;
        /// <summary>
        /// grf_Fichier is linked to dtgFichier in InitializeComponent and again in
        /// f_Initialiser_Grille.
        /// </summary>
        internal global::CalreVo.Controls.VSDataGridViewFilterBar grf_Fichier;

        private claBag _oBag;
        private global::DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;
        /// <summary>
        /// The import folder. It is set by Formulaire_Initialiser and read by the file scan, the
        /// caption and claSourceCSV.
        /// </summary>
        private string _strRepertoire;
        /// <summary>
        /// True only while the constructor runs. cbo_Liste_Imports_SelectedIndexChanged loads
        /// nothing while it is set.
        /// </summary>
        private bool _blnChargement;
        /// <summary>
        /// The type whose titles the headers show now ("ENT", "DREF", "TASK-IP", "TASK" or "LINK").
        /// It is null when the headers show letters or when a new file has just been loaded.
        /// </summary>
        private string _strLastTypeSelection;
        private int _intFirstVisibleCol;
    }
}
