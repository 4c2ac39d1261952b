/*
 * Drives the grid controls the way a form would use them and checks the visible result: filter and
 * sum bars, selection, Ctrl+A, undo and redo, toggle and list cells, header groups, and exports to
 * CSV, VMC data and .xlsx. Each test sets the French culture first, because formatting and number
 * grouping follow the thread culture. It then builds a shown form, either through GridForm for
 * VSDataGridView or by hand with a DataGridTableStyle for the legacy VSDataGrid. It acts on the
 * grid through its public methods or through ControlTestHelper's raw messages. Exported files go
 * to the temp folder under a GUID name, are read back with ClosedXML, and are deleted in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CalreVo.Controls;
using ClosedXML.Excel;
using Xunit;

namespace Tests.Controls
{
    public class VSDataGridViewTests
    {
        /// <summary>
        /// Three tasks with quantities 10, 5 and 7, which sum to 22. Most tests rely on these rows
        /// and their order.
        /// </summary>
        private static DataTable Taches()
        {
            var table = new DataTable("TACHE");
            table.Columns.Add("COD_TACHE", typeof(string));
            table.Columns.Add("QTE", typeof(int));
            table.Rows.Add("Montage", 10);
            table.Rows.Add("Moulage", 5);
            table.Rows.Add("Peinture", 7);
            return table;
        }

        /// <summary>A shown form holding a grid with a text column, a number column and, if a type is given, a duration column bound to the table.</summary>
        private static Form GridForm(object p_Source, out VSDataGridView p_Grid, eTextBoxColumnType? p_DureeType = null)
        {
            // ShowInTaskbar is off so the shown form stays out of the taskbar. The caller owns the
            // form and disposes it, which also disposes the grid it holds.
            var form = new Form { Size = new Size(500, 300), ShowInTaskbar = false };
            // With AutoGenerateColumns off, the grid shows only the columns added below, so column
            // 0 is COD_TACHE, column 1 is QTE and column 2, when present, is DUREE.
            p_Grid = new VSDataGridView { Size = new Size(400, 150), AutoGenerateColumns = false };
            form.Controls.Add(p_Grid);
            p_Grid.AddColumn("Tâche", "COD_TACHE", eTextBoxColumnType.String);
            p_Grid.AddColumn("Quantité", "QTE", eTextBoxColumnType.Integer);
            if (p_DureeType.HasValue)
                p_Grid.AddColumn("Durée", "DUREE", p_DureeType.Value);
            // The columns are added before the source is bound, so they exist when the rows
            // arrive.
            p_Grid.Datasource = p_Source;
            // Showing the form creates the handles and lays out the rows, which cell rectangles,
            // clicks and editing controls need.
            form.Show();
            return form;
        }

        [Fact]
        public void Filter_bar_keeps_the_rows_matching_the_typed_text()
        {
            ControlTestHelper.FrenchCulture();
            DataTable table = Taches();
            using (Form form = GridForm(table, out VSDataGridView grid))
            {
                var bar = new VSDataGridViewFilterBar();
                form.Controls.Add(bar);
                bar.DataGridView = grid;

                // Of Montage, Moulage and Peinture, only the first two contain "Mo", so two rows
                // are expected to stay.
                bar.SetFilterText(0, "Mo");
                bar.BuildFilter();
                Assert.False(bar.SyntaxError);
                Assert.Equal(2, grid.Rows.Count);
                // The bar filters the bound table's DefaultView, so the filter is checked both in
                // the grid and in the view.
                Assert.Equal(2, table.DefaultView.Count);

                // An empty filter text builds a filter that keeps every row, so all three come
                // back.
                bar.SetFilterText(0, "");
                bar.BuildFilter();
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        [Fact]
        public void Filter_bar_cleared_then_built_shows_every_row_again()
        {
            ControlTestHelper.FrenchCulture();
            DataTable table = Taches();
            using (Form form = GridForm(table, out VSDataGridView grid))
            {
                var bar = new VSDataGridViewFilterBar();
                form.Controls.Add(bar);
                bar.DataGridView = grid;

                bar.SetFilterText(0, "Mo");
                bar.BuildFilter();
                Assert.Equal(2, grid.Rows.Count);

                // Clear alone is not checked; BuildFilter still has to run after it before the
                // rows return.
                bar.Clear();
                bar.BuildFilter();
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        [Fact]
        public void Filter_bar_excludes_every_joker_item_after_the_not_sign()
        {
            ControlTestHelper.FrenchCulture();
            using (Form form = GridForm(Taches(), out VSDataGridView grid))
            {
                var bar = new VSDataGridViewFilterBar();
                form.Controls.Add(bar);
                bar.DataGridView = grid;

                // The not sign applies to both ";"-separated joker items: "Mou*" drops Moulage and
                // "*ture" drops Peinture, which leaves only Montage.
                bar.SetFilterText(0, "<>Mou*;*ture");
                bar.BuildFilter();
                Assert.False(bar.SyntaxError);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("Montage", grid.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void Sum_bar_sums_a_number_column_of_the_rows_shown()
        {
            ControlTestHelper.FrenchCulture();
            // The source is a DataView, so the SetFilter call below can narrow the rows the sum
            // bar sees.
            using (Form form = GridForm(new DataView(Taches()), out VSDataGridView grid))
            {
                // Only columns marked SumVisible are summed; here that is the QTE column, at index
                // 1.
                grid.get_Columns(1).SumVisible = true;
                var sum = new VSDataGridViewSumBar();
                form.Controls.Add(sum);
                sum.DataGridView = grid;

                // Over all three rows, 10 + 5 + 7 gives 22.
                sum.Calculate();
                Assert.Equal(22m, Convert.ToDecimal(sum.Value(1)));

                // The LIKE filter keeps Montage (10) and Moulage (5), so the next sum is 15.
                grid.SetFilter("COD_TACHE LIKE 'Mo%'");
                sum.Calculate();
                Assert.Equal(15m, Convert.ToDecimal(sum.Value(1)));
            }
        }

        [Fact]
        public void Selecting_again_the_only_selected_cell_leaves_the_next_selection_change_raised()
        {
            ControlTestHelper.FrenchCulture();
            using (Form form = GridForm(Taches(), out VSDataGridView grid))
            {
                grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                int changes = 0;
                grid.SelectionChanged += (s, e) => changes++;
                // Selecting cell (0, 0) twice puts the grid in the case under test, where the only
                // selected cell is selected again.
                grid.CellSelectionChange(0, 0);
                grid.CellSelectionChange(0, 0);

                // The counter is reset so that only events from the next selection are counted.
                changes = 0;
                grid.CellSelectionChange(1, 1);
                Assert.True(changes > 0);
                Assert.Equal(1, grid.CurrentCell.RowIndex);
            }
        }

        [Fact]
        public void Ctrl_A_on_a_grid_scrolled_down_selects_the_rows_above_the_view_too()
        {
            ControlTestHelper.FrenchCulture();
            DataTable table = Taches();
            // Forty more rows bring the table to 43, enough that row 30 can be the first one
            // displayed.
            for (int i = 0; i < 40; i++)
                table.Rows.Add("Contrôle " + i, i);
            using (Form form = GridForm(table, out VSDataGridView grid))
            {
                grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                // Scrolled down: the view starts at row 30.
                grid.FirstDisplayedCell = grid.Rows[30].Cells[0];

                // Raising OnKeyDown directly delivers Ctrl+A without a message loop.
                ControlTestHelper.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
                Assert.True(grid.Rows[0].Cells[0].Selected);
                // The check covers both the first row, which lies above the view, and the last
                // cell of the last row, so the whole table must be selected.
                Assert.True(grid.Rows[grid.Rows.Count - 1].Cells[1].Selected);
            }
        }

        [Fact]
        public void OpenXml_export_writes_headers_and_rows_read_back_by_ClosedXML()
        {
            ControlTestHelper.FrenchCulture();
            // The GUID in the file name keeps runs from clashing over one temp file; the file is
            // deleted in the finally block.
            string file = Path.Combine(Path.GetTempPath(), "vsgrid_export_" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                using (Form form = GridForm(Taches(), out VSDataGridView grid))
                {
                    // The form is disposed before the workbook is opened, so the file is read only
                    // after the export has returned.
                    Assert.True(grid.ExportOpenXML(file));
                }
                using (var book = new XLWorkbook(file))
                {
                    IXLWorksheet sheet = book.Worksheet("Export");
                    IXLCell header = FirstCell(sheet, "Quantité");
                    Assert.NotNull(header);
                    // Headers are found by text, not by a fixed address. The cell under "Quantité"
                    // holds the first row's quantity, 10.
                    IXLCell first = header.CellBelow();
                    Assert.Equal(10, first.GetValue<int>());
                    // Two cells further down is the third row, Peinture, with 7.
                    Assert.Equal(7, first.CellBelow().CellBelow().GetValue<int>());
                    // One row down and one column left is the second row's task name, which checks
                    // that names and quantities stay lined up.
                    Assert.Equal("Moulage", first.CellBelow().CellLeft().GetString());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void OpenXml_export_of_the_legacy_grid_reads_back_with_ClosedXML()
        {
            ControlTestHelper.FrenchCulture();
            string file = Path.Combine(Path.GetTempPath(), "vsdatagrid_export_" + Guid.NewGuid().ToString("N") + ".xlsx");
            DataTable table = Taches();
            try
            {
                using (var form = new Form { Size = new Size(500, 300), ShowInTaskbar = false })
                using (var grid = new VSDataGrid { Size = new Size(400, 150) })
                {
                    // The table style only applies when its MappingName matches the bound table's
                    // name, "TACHE".
                    var style = new DataGridTableStyle { MappingName = table.TableName };
                    var tache = new VSDataGridTextBoxColumn(0) { HeaderText = "Tâche", MappingName = "COD_TACHE", ColumnType = eTextBoxColumnType.String };
                    var qte = new VSDataGridTextBoxColumn(1) { HeaderText = "Quantité", MappingName = "QTE", ColumnType = eTextBoxColumnType.Integer };
                    style.GridColumnStyles.AddRange(new DataGridColumnStyle[] { tache, qte });
                    grid.TableStyles.Add(style);
                    form.Controls.Add(grid);
                    grid.DataSource = table;
                    form.Show();
                    // The export runs while the form is still shown, inside the using blocks.
                    Assert.True(grid.ExportOpenXML(file));
                }
                using (var book = new XLWorkbook(file))
                {
                    IXLCell header = FirstCell(book.Worksheet("Export"), "Quantité");
                    Assert.NotNull(header);
                    // Two cells under the header is the second row's quantity, Moulage's 5.
                    Assert.Equal(5, header.CellBelow().CellBelow().GetValue<int>());
                    // Three cells down and one to the left is the third row's name, Peinture.
                    Assert.Equal("Peinture", header.CellBelow().CellBelow().CellBelow().CellLeft().GetString());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void VMC_export_of_the_legacy_grid_writes_an_integer_column_held_as_long()
        {
            ControlTestHelper.FrenchCulture();
            var table = new DataTable("TACHE");
            table.Columns.Add("COD_TACHE", typeof(string));
            // QTE is typed long here, while the column style below declares Integer, so the export
            // has to handle an Int64 value in an Integer column.
            table.Columns.Add("QTE", typeof(long));
            table.Rows.Add("Montage", 10L);
            table.Rows.Add("Moulage", 5L);
            using (var form = new Form { Size = new Size(500, 300), ShowInTaskbar = false })
            using (var grid = new VSDataGrid { Size = new Size(400, 150) })
            {
                var style = new DataGridTableStyle { MappingName = table.TableName };
                var tache = new VSDataGridTextBoxColumn(0) { HeaderText = "Tâche", MappingName = "COD_TACHE", ColumnType = eTextBoxColumnType.String };
                var qte = new VSDataGridTextBoxColumn(1) { HeaderText = "Quantité", MappingName = "QTE", ColumnType = eTextBoxColumnType.Integer };
                style.GridColumnStyles.AddRange(new DataGridColumnStyle[] { tache, qte });
                grid.TableStyles.Add(style);
                form.Controls.Add(grid);
                grid.DataSource = table;
                form.Show();

                // ExportVMCData returns one string per row, which makes two for this table.
                var data = grid.ExportVMCData();
                Assert.Equal(2, data.Count);
                // Only the end of each line is checked: the task name followed by the text written
                // for its quantity.
                Assert.EndsWith("Montage0210", data[0]);
                Assert.EndsWith("Moulage015", data[1]);
            }
        }

        /// <summary>Tasks with a duration in minutes: a day and an hour, an hour and a half, and none.</summary>
        private static DataTable Durees()
        {
            DataTable table = Taches();
            // The third row gets no DUREE value, so that cell stays DBNull.
            table.Columns.Add("DUREE", typeof(int));
            // 1500 minutes is 25 hours, and 90 minutes is 1 hour 30.
            table.Rows[0]["DUREE"] = 1500;
            table.Rows[1]["DUREE"] = 90;
            return table;
        }

        [Fact]
        public void CSV_export_writes_a_duration_of_a_day_or_more_in_total_hours()
        {
            ControlTestHelper.FrenchCulture();
            string file = Path.Combine(Path.GetTempPath(), "vsgrid_export_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                using (Form form = GridForm(Durees(), out VSDataGridView grid, eTextBoxColumnType.MinTimeSpan))
                {
                    // ";" is passed as the separator, and the expected lines below use it.
                    Assert.True(grid.ExportCSV(file, ";"));
                }
                string[] lines = File.ReadAllLines(file);
                // lines[0] is not checked; the data rows start at index 1. 1500 minutes is written
                // as total hours, "25:00", not as a day plus one hour.
                Assert.Equal("Montage;10;25:00", lines[1]);
                Assert.Equal("Moulage;5;01:30", lines[2]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void OpenXml_export_goes_through_an_empty_duration_cell()
        {
            ControlTestHelper.FrenchCulture();
            string file = Path.Combine(Path.GetTempPath(), "vsgrid_export_" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                bool exported = false;
                using (Form form = GridForm(Durees(), out VSDataGridView grid, eTextBoxColumnType.IntTimeSpan))
                {
                    // Fenetres answers OK to any modal window and returns their types;
                    // Assert.Empty requires that the export opened none.
                    Assert.Empty(Tests.Start.FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.OK, () => exported = grid.ExportOpenXML(file)));
                }
                Assert.True(exported);
                using (var book = new XLWorkbook(file))
                {
                    IXLCell header = FirstCell(book.Worksheet("Export"), "Durée");
                    Assert.NotNull(header);
                    // The second row's duration of 90 minutes shows as "01:30" in the cell's
                    // display format.
                    Assert.Equal("01:30", header.CellBelow().CellBelow().GetFormattedString());
                    // The third row has no duration, so its cell is left empty rather than
                    // breaking the export.
                    Assert.True(header.CellBelow().CellBelow().CellBelow().IsEmpty());
                    // Durée is the third column, so two cells to the left of the empty cell is
                    // that row's task name, Peinture.
                    Assert.Equal("Peinture", header.CellBelow().CellBelow().CellBelow().CellLeft().CellLeft().GetString());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>Exports to .xlsx, through the legacy grid, the tasks and the column p_Colonne of p_Table as p_Type; no window may show. Gives that column's cells as displayed.</summary>
        private static List<string> LegacyExportOpenXml(DataTable p_Table, string p_Colonne, eTextBoxColumnType p_Type)
        {
            string file = Path.Combine(Path.GetTempPath(), "vsdatagrid_export_" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                bool exported = false;
                using (var form = new Form { Size = new Size(500, 300), ShowInTaskbar = false })
                using (var grid = new VSDataGrid { Size = new Size(400, 150) })
                {
                    var style = new DataGridTableStyle { MappingName = p_Table.TableName };
                    var tache = new VSDataGridTextBoxColumn(0) { HeaderText = "Tâche", MappingName = "COD_TACHE", ColumnType = eTextBoxColumnType.String };
                    // The column under test uses its own name both as header and as MappingName,
                    // and FirstCell below finds it by that header.
                    var colonne = new VSDataGridTextBoxColumn(1) { HeaderText = p_Colonne, MappingName = p_Colonne, ColumnType = p_Type };
                    style.GridColumnStyles.AddRange(new DataGridColumnStyle[] { tache, colonne });
                    grid.TableStyles.Add(style);
                    form.Controls.Add(grid);
                    grid.DataSource = p_Table;
                    form.Show();
                    // If any window opened during the export, this assert fails before the file is
                    // read.
                    Assert.Empty(Tests.Start.FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.OK, () => exported = grid.ExportOpenXML(file)));
                }
                Assert.True(exported);
                var cells = new List<string>();
                using (var book = new XLWorkbook(file))
                {
                    // Starting at the header, each step down reads the next row's cell, once per
                    // table row, and collects its formatted string.
                    IXLCell cell = FirstCell(book.Worksheet("Export"), p_Colonne);
                    for (int i = 0; i < p_Table.Rows.Count; i++)
                        cells.Add((cell = cell.CellBelow()).GetFormattedString());
                }
                return cells;
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void OpenXml_export_of_the_legacy_grid_under_a_french_culture_groups_the_thousands_of_a_number_column()
        {
            ControlTestHelper.FrenchCulture();
            DataTable table = Taches();
            table.Rows[0]["QTE"] = 1234567;
            List<string> cells = LegacyExportOpenXml(table, "QTE", eTextBoxColumnType.Integer);
            // The expected text is built with the current French culture's group separator, so the
            // check does not depend on which separator that culture uses.
            Assert.Equal(1234567.ToString("#,##0"), cells[0]);
            Assert.Equal("5", cells[1]);
        }

        [Fact]
        public void OpenXml_export_of_the_legacy_grid_shows_a_duration_held_in_whole_minutes_in_hours_and_minutes()
        {
            ControlTestHelper.FrenchCulture();
            // The durations come out as hours and minutes: 1500 minutes gives "25:00" and 90
            // minutes gives "01:30".
            List<string> cells = LegacyExportOpenXml(Durees(), "DUREE", eTextBoxColumnType.IntTimeSpan);
            Assert.Equal("25:00", cells[0]);
            Assert.Equal("01:30", cells[1]);
        }

        [Fact]
        public void OpenXml_export_of_the_legacy_grid_goes_through_an_empty_boolean_cell()
        {
            ControlTestHelper.FrenchCulture();
            DataTable table = Taches();
            table.Columns.Add("FAITE", typeof(bool));
            table.Rows[0]["FAITE"] = true;
            // The second row's FAITE stays DBNull, so the middle exported cell is expected to be
            // empty.
            table.Rows[2]["FAITE"] = false;
            List<string> cells = LegacyExportOpenXml(table, "FAITE", eTextBoxColumnType.Boolean);
            Assert.Equal(new[] { "TRUE", "", "FALSE" }, cells);
        }

        [Fact]
        public void Undo_then_a_new_edit_drops_the_undone_step_from_redo()
        {
            ControlTestHelper.FrenchCulture();
            using (Form form = GridForm(Taches(), out VSDataGridView grid))
            {
                VsDataGridViewCell montage = grid.get_Rows(0).Cells(1);
                VsDataGridViewCell moulage = grid.get_Rows(1).Cells(1);
                // The edit to 11 and the undo that follows leave Montage's own step on the redo
                // side.
                montage.Value = 11;
                grid.Annuler();
                Assert.Equal(10, montage.Value);

                // A new edit after an undo is expected to drop the undone Montage step. The two
                // undos then reach Moulage's 5, and the single redo gives Moulage 6 back, while
                // Montage stays at 10.
                moulage.Value = 6;
                grid.Annuler();
                grid.Annuler();
                grid.Refaire();
                Assert.Equal(10, montage.Value);
                Assert.Equal(6, moulage.Value);
            }
        }

        [Fact]
        public void A_click_on_a_toggle_column_moves_its_value_to_the_next_item_of_its_list()
        {
            ControlTestHelper.FrenchCulture();
            using (var form = new Form { Size = new Size(500, 300), ShowInTaskbar = false })
            {
                var grid = new VSDataGridView { Size = new Size(400, 150), AutoGenerateColumns = false, ReadOnly = false };
                form.Controls.Add(grid);
                grid.AddColumn("Tâche", "COD_TACHE", eTextBoxColumnType.String);
                var liste = new List<VSDataGridViewItemDataSource> { new VSDataGridViewItemDataSource(5, "Cinq"), new VSDataGridViewItemDataSource(7, "Sept"), new VSDataGridViewItemDataSource(10, "Dix") };
                // The list 5, 7, 10 makes QTE a toggle column (Bascule), and each click moves the
                // value to the next item.
                grid.AddColumn("Quantité", "QTE", eTextBoxColumnType.Integer, eDataGridViewTypeSaisie.Bascule, 100, false, liste);
                grid.Datasource = Taches();
                form.Show();

                Rectangle peinture = grid.GetCellDisplayRectangle(1, 2, false);
                // The click lands in the middle of Peinture's quantity cell, row 2 column 1, which
                // holds 7.
                ControlTestHelper.Clic(grid, new Point(peinture.X + peinture.Width / 2, peinture.Y + peinture.Height / 2));
                // 7 is followed by 10 in the list, so the cell ends up holding 10.
                Assert.Equal(10, grid.Rows[2].Cells[1].Value);
            }
        }

        [Fact]
        public void A_list_cell_edited_takes_the_code_of_the_item_chosen_in_its_combo()
        {
            ControlTestHelper.FrenchCulture();
            using (var form = new Form { Size = new Size(500, 300), ShowInTaskbar = false })
            {
                var grid = new VSDataGridView { Size = new Size(400, 150), AutoGenerateColumns = false, ReadOnly = false };
                form.Controls.Add(grid);
                var liste = new List<VSDataGridViewItemDataSource> { new VSDataGridViewItemDataSource("Montage", "Montage du moule"), new VSDataGridViewItemDataSource("Moulage", "Moulage des pièces"), new VSDataGridViewItemDataSource("Peinture", "Peinture des pièces") };
                grid.AddColumn("Tâche", "COD_TACHE", eTextBoxColumnType.String, eDataGridViewTypeSaisie.ListeChoix, 100, false, liste);
                grid.Datasource = Taches();
                form.Show();

                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(false);
                var combo = Assert.IsType<VsDataGridViewListeEditingControl>(grid.EditingControl);
                // Index 2 is the item with code "Peinture" and label "Peinture des pièces".
                combo.SelectedIndex = 2;
                grid.EndEdit();
                // The cell takes the item's code, not its label.
                Assert.Equal("Peinture", grid.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void A_list_cell_opened_for_editing_shows_its_own_item_chosen_in_the_combo()
        {
            ControlTestHelper.FrenchCulture();
            using (var form = new Form { Size = new Size(500, 300), ShowInTaskbar = false })
            {
                var grid = new VSDataGridView { Size = new Size(400, 150), AutoGenerateColumns = false, ReadOnly = false };
                form.Controls.Add(grid);
                var liste = new List<VSDataGridViewItemDataSource> { new VSDataGridViewItemDataSource("Montage", "Montage du moule"), new VSDataGridViewItemDataSource("Moulage", "Moulage des pièces"), new VSDataGridViewItemDataSource("Peinture", "Peinture des pièces") };
                grid.AddColumn("Tâche", "COD_TACHE", eTextBoxColumnType.String, eDataGridViewTypeSaisie.ListeChoix, 100, false, liste);
                DataTable table = Taches();
                // The code as read from a planning: a string of its own, not the list's.
                table.Rows[1]["COD_TACHE"] = string.Concat("Mou", "lage");
                grid.Datasource = table;
                form.Show();

                grid.CurrentCell = grid.Rows[1].Cells[0];
                grid.BeginEdit(false);
                var combo = Assert.IsType<VsDataGridViewListeEditingControl>(grid.EditingControl);
                // The combo opens on index 1, Moulage, even though the cell's string is a separate
                // instance from the list's.
                Assert.Equal(1, combo.SelectedIndex);
            }
        }

        [Fact]
        public void Closing_the_form_of_a_legacy_grid_sorted_on_a_joined_column_takes_the_sort_column_out_of_the_table()
        {
            ControlTestHelper.FrenchCulture();
            var data = new DataSet();
            DataTable types = data.Tables.Add("TYPE");
            types.Columns.Add("ID_TYPE", typeof(int));
            types.Columns.Add("LIB_TYPE", typeof(string));
            types.Rows.Add(1, "Fabrication");
            types.Rows.Add(2, "Finition");
            DataTable table = data.Tables.Add("TACHE");
            table.Columns.Add("COD_TACHE", typeof(string));
            table.Columns.Add("ID_TYPE", typeof(int));
            table.Rows.Add("Peinture", 2);
            table.Rows.Add("Moulage", 1);
            // The relation from TYPE to TACHE on ID_TYPE is what the joined column below reads
            // LIB_TYPE through.
            data.Relations.Add("TYPE_TACHE", types.Columns["ID_TYPE"], table.Columns["ID_TYPE"]);

            var form = new Form { Size = new Size(500, 300), ShowInTaskbar = false };
            var grid = new VSDataGrid { Size = new Size(400, 150) };
            var style = new DataGridTableStyle { MappingName = table.TableName };
            var tache = new VSDataGridTextBoxColumn(0) { HeaderText = "Tâche", MappingName = "COD_TACHE", ColumnType = eTextBoxColumnType.String };
            // This column is bound to ID_TYPE but shows LIB_TYPE reached through the TYPE_TACHE
            // relation.
            var type = new VSDataGridJoinTextBoxColumn(1, "TYPE_TACHE", types.Columns["LIB_TYPE"]) { HeaderText = "Type", MappingName = "ID_TYPE", ColumnType = eTextBoxColumnType.String };
            style.GridColumnStyles.AddRange(new DataGridColumnStyle[] { tache, type });
            grid.TableStyles.Add(style);
            form.Controls.Add(grid);
            // The grid is bound to a DataView, so sorting on the joined column goes through that
            // view.
            grid.DataSource = new DataView(table);
            form.Show();

            // Cell (row 0, column 1) gives the Type column's left and right edges; 5 pixels above
            // its top lands in the column header, which the HitTest assert checks.
            Rectangle cellule = grid.GetCellBounds(0, 1);
            Point entete = new Point(cellule.X + cellule.Width / 2, cellule.Y - 5);
            Assert.Equal(DataGrid.HitTestType.ColumnHeader, grid.HitTest(entete).Type);
            ControlTestHelper.Clic(grid, entete);
            // Sorting on the joined column adds a column named after the relation and the field to
            // the TACHE table.
            Assert.True(table.Columns.Contains("TYPE_TACHE.LIB_TYPE"));

            // The form is not in a using block, because disposing it is the step under test; once
            // disposed, the added column is expected to be gone from the table.
            form.Dispose();
            Assert.False(table.Columns.Contains("TYPE_TACHE.LIB_TYPE"));
        }

        [Fact]
        public void A_row_added_with_an_empty_cell_is_painted_with_that_cell_blank()
        {
            ControlTestHelper.FrenchCulture();
            using (var form = new Form { Size = new Size(500, 300), ShowInTaskbar = false })
            {
                var grid = new VSDataGridView { Size = new Size(400, 150), AutoGenerateColumns = false };
                form.Controls.Add(grid);
                grid.AddColumn("Tâche", "COD_TACHE", eTextBoxColumnType.String);
                grid.AddColumn("Quantité", "QTE", eTextBoxColumnType.Integer);
                form.Show();

                // No quantity given: the cell's value stays null.
                grid.Rows.Add("Montage");
                // Refresh forces a paint of the new row, which has no value in its second cell.
                grid.Refresh();
                Assert.Null(grid.Rows[0].Cells[1].Value);
                Assert.Equal("Montage", grid.Rows[0].Cells[0].FormattedValue);
            }
        }

        [Fact]
        public void Disposing_a_header_group_takes_only_that_group_out_of_its_grid()
        {
            ControlTestHelper.FrenchCulture();
            using (var grid = new VSDataGridView())
            {
                grid.AddGroup("FAB", "Fabrication");
                grid.AddGroup("FIN", "Finition");
                // Groupes is keyed from 1, so key 1 is the first group added, FAB.
                grid.Groupes[1].Dispose();
                // After FAB is removed, Finition keeps its key, 2; the remaining keys are not
                // renumbered.
                Assert.Equal(new[] { 2 }, grid.Groupes.Keys);
                Assert.Equal("Finition", grid.Groupes[2].Libelle);
            }
            // A group that was never added to a grid has no collection to leave.
            new VSDatagridViewHeaderGroup("CTL", "Contrôle").Dispose();
        }

        private static IXLCell FirstCell(IXLWorksheet p_Sheet, string p_Text)
        {
            // This scans the used cells in order and returns the first whose text equals p_Text
            // exactly, or null when no cell matches.
            foreach (IXLCell cell in p_Sheet.CellsUsed())
                if (cell.GetString() == p_Text)
                    return cell;
            return null;
        }

        [Fact]
        public void A_list_cell_of_a_second_column_opened_for_editing_has_its_combo_on_that_cell()
        {
            ControlTestHelper.FrenchCulture();
            using (var form = new Form { Size = new Size(500, 300), ShowInTaskbar = false })
            {
                var grid = new VSDataGridView { Size = new Size(400, 150), AutoGenerateColumns = false, ReadOnly = false };
                form.Controls.Add(grid);
                var liste = new List<VSDataGridViewItemDataSource> { new VSDataGridViewItemDataSource("Montage", "Montage du moule"), new VSDataGridViewItemDataSource("Moulage", "Moulage des pièces") };
                grid.AddColumn("Quantité", "QTE", eTextBoxColumnType.Integer);
                // The list column is added second, so the combo has to be placed in column 1, not
                // at column 0.
                grid.AddColumn("Tâche", "COD_TACHE", eTextBoxColumnType.String, eDataGridViewTypeSaisie.ListeChoix, 100, false, liste);
                grid.Datasource = Taches();
                form.Show();

                grid.CurrentCell = grid.Rows[1].Cells[1];
                grid.BeginEdit(false);
                var combo = Assert.IsType<VsDataGridViewListeEditingControl>(grid.EditingControl);
                Rectangle cellule = grid.GetCellDisplayRectangle(1, 1, false);
                // The combo's left edge has to fall within the edited cell's displayed bounds, row
                // 1 column 1.
                Assert.InRange(combo.Left, cellule.Left, cellule.Right - 1);
            }
        }
    }
}
