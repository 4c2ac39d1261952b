/*
 * Builds and refreshes two grids that show the same task table through two separate DataViews.
 * Grille_Charger drives a reload: it recreates the DataSet and both views, fills the table through
 * Liste_Charger_Dataset, rebuilds the grid columns, rebinds the views, computes extra fields,
 * reapplies each grid's permanent filter and clears the selection. Columns come in two groups: ten
 * fixed frozen columns added first, then one column per checked, non-frozen row of _dt_ChampRef in
 * ORDER sequence. The _blnChargementGrilleEnCours flag marks a load in progress, and ListeChange
 * ignores view changes while it is set. The column picker edits _dt_ChampRef, then triggers a
 * reload that keeps the selected tasks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My.Resources;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    internal partial class frmOrdonnancerRessource : Form
    {
        private void Grille_Charger(bool p_chargement_initial = false)
        {


            // blnReentr records whether this call set the flag. Only the call that set it clears
            // it again, so a nested call made while an outer load runs leaves the flag set for the
            // outer one. The load itself still runs in either case.
            bool blnReentr = false;
            if (!_blnChargementGrilleEnCours)
            {
                _blnChargementGrilleEnCours = true;
                blnReentr = true;
            }

            Cursor = Cursors.WaitCursor;

            // The shared progress window is attached to this form and titled with its caption
            // before it starts, so it shows at 50 percent with a localized loading text.
            _oBag.Progression.Formulaire_Principal = this;
            _oBag.Progression.Titre = Text;
            _oBag.Progression.Start();
            _oBag.Progression.ModifierProgression1(50, _oBag.Local.GetText(Asy.Id_Res, "_#3862", "Chargement en cours"));
            // DoEvents lets the wait cursor and progress text paint before the long load. It also
            // processes other pending messages, so handlers may run before the load continues.
            Application.DoEvents();

            // Créér le dataset
            Grille_Creer_Dataset();

            // Charger les données dans le dataset
            if (Liste_Charger_Dataset() == false)
            {
                // Erreur : sortir
                _oBag.Progression.Stop();
                // Error path: undoes the cursor and progress setup and releases the flag only if
                // this call owns it. The grids stay bound to whatever they had before, because the
                // detach below has not happened yet.
                Cursor = Cursors.Default;
                if (blnReentr)
                    _blnChargementGrilleEnCours = false;
                return;
            }

            // Charger les grilles
            gri_Liste1.Datasource = null;
            // Both grids are detached before their columns are cleared and rebuilt against the
            // newly created table, and they are reattached to the new views only after the columns
            // exist.
            gri_Liste2.Datasource = null;

            // Créer les colonnes de la grille
            Grille_Generer_Colonnes();

            grf_Liste.DataGridView = gri_Liste1;

            // Remplacer les dataviews des grilles
            gri_Liste1.SetFilter(string.Empty);
            gri_Liste1.Datasource = _dv_Liste1;
            gri_Liste2.Datasource = _dv_Liste2;
            f_Calcul_Indice_Champ_Special_Couleur();
            // Extra fields are computed only after both views are bound to their grids.
            Grille_Calcul_Alternance();

            // Appliquer les filtres permanents
            _dv_Liste1.RowFilter = gri_Liste1.PermanentFilter;
            // The views are new objects after every reload, so each grid's permanent filter string
            // must be copied onto its view's RowFilter again, or the rows it hides would reappear.
            _dv_Liste2.RowFilter = gri_Liste2.PermanentFilter;

            // Effacer la selection
            f_Efface_Selection_Grille(1);
            // Selection is cleared in both grids. Callers that need to keep a selection must
            // capture it before calling this method, as the column picker does.
            f_Efface_Selection_Grille(2);

            Cursor = Cursors.Default;
            _oBag.Progression.Stop();

            if (blnReentr)
                _blnChargementGrilleEnCours = false;
        }

        private void Grille_Calcul_Alternance()
        {
            // Recomputes extra fields over each whole list. ListeChange passes the old and new row
            // indexes to the same method instead.
            f_Dataset_Calcul_Champs_Supplementaires(1);
            f_Dataset_Calcul_Champs_Supplementaires(2);
        }

        private void Grille_Creer_Dataset()
        {
            // Recréer le dataset à chaque fois pour compter les entites sélectionnées
            _ds_Liste = new DataSet();
            // The single table starts with no columns and no rows. Liste_Charger_Dataset fills it
            // after this method returns, and Grille_Generer_Colonnes checks its columns by name.
            _ds_Liste.Tables.Add(new DataTable("dt_liste"));
            f_Grille_Creer_Dataviews();
        }

        /// <summary>
        ///         ''' Création des deux vues du dataset
        ///         ''' </summary>
        private void f_Grille_Creer_Dataviews(bool p_blnSource = false)
        {
            // Two views over one table: rows and edits are shared, but each view keeps its own
            // RowFilter and Sort. CaseSensitive is set on the shared table, so it affects string
            // comparisons in both views' filters and sorts. CurrentRows hides deleted rows and
            // shows modified rows with their current values.
            _dv_Liste1 = new DataView();
            _dv_Liste2 = new DataView();

            _dv_Liste1.Table = _ds_Liste.Tables[0];
            _dv_Liste1.Table.CaseSensitive = false;
            _dv_Liste1.RowStateFilter = DataViewRowState.CurrentRows;
            _dv_Liste1.AllowEdit = true;

            _dv_Liste2.Table = _ds_Liste.Tables[0];
            _dv_Liste2.Table.CaseSensitive = false;
            _dv_Liste2.RowStateFilter = DataViewRowState.CurrentRows;
            _dv_Liste2.AllowEdit = true;

            // When p_blnSource is true, the new views are sorted by task start and bound directly.
            // Each grid's permanent filter is saved, blanked while the view is assigned, then set
            // back to the same string afterwards.
            if (p_blnSource)
            {
                gri_Liste1.Datasource = null;
                gri_Liste2.Datasource = null;

                _dv_Liste1.Sort = "DATE_DEBUT_TACHE";
                _dv_Liste2.Sort = "DATE_DEBUT_TACHE";

                // Effacer les filtres permanents
                string strPerm1 = gri_Liste1.PermanentFilter;
                string strPerm2 = gri_Liste2.PermanentFilter;
                gri_Liste1.PermanentFilter = string.Empty;
                gri_Liste2.PermanentFilter = string.Empty;
                gri_Liste1.Datasource = _dv_Liste1;
                gri_Liste2.Datasource = _dv_Liste2;
                gri_Liste1.PermanentFilter = strPerm1;
                gri_Liste2.PermanentFilter = strPerm2;
            }
        }

        private void ListeChange(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            short shtIdListe = 0;

            // Changes raised during a load are ignored, so the extra fields are not recomputed row
            // by row while the table is being rebuilt.
            if (_blnChargementGrilleEnCours)
            {
                return;
            }

            // Any sender other than the first view is treated as list 2.
            if (ReferenceEquals(sender, _dv_Liste1))
            {
                shtIdListe = 1;
            }
            else
            {
                shtIdListe = 2;
            }

            // Only a row move triggers a recompute, limited to the range between the old and new
            // positions. Adds, deletes and edits are ignored here.
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemMoved)
                f_Dataset_Calcul_Champs_Supplementaires(shtIdListe, e.OldIndex, e.NewIndex);
        }

        private void Grille_Generer_Colonnes()
        {
            DataView dataviewChamp = new DataView();

            // With no dataset there are no columns to bind, so the method shows an internal error
            // and leaves the grids unchanged.
            if (_ds_Liste == null || _ds_Liste.Tables.Count == 0)
            {
                _ = MessageBox.Show(this, "Internal Error - the list dataset is empty", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both grids are cleared and rebuilt with the same calls, so their column indexes stay
            // identical.
            gri_Liste1.Columns.Clear();
            gri_Liste2.Columns.Clear();

            // Ajout des colonnes figées fixes
            f_Ajout_Colonne_Figees(gri_Liste1);
            f_Ajout_Colonne_Figees(gri_Liste2);
            // Field columns are numbered after the fixed ones. For example, with the ten fixed
            // columns added by f_Ajout_Colonne_Figees, the first checked field gets Order 10, the
            // next 11, and so on.
            int shtIndex = gri_Liste1.ColumnCount;

            // The select string already limits rows to non-frozen, checked fields and sorts them
            // by ORDER.
            foreach (DataRow dr in _dt_ChampRef.Select("Frozen = 0 AND Checked = 1", "ORDER"))
            {
                dsListeConfig.dtListeChampRow Row = (dsListeConfig.dtListeChampRow)dr;

                if (Row.Frozen == true)
                    continue;
                if (Row.Checked == false)
                {
                    Row.Order = -1;
                    continue;
                }

                // Order is rewritten to the field's sequential position, which persists the new
                // numbering into _dt_ChampRef. The counter advances even when
                // Grille_Ajouter_Colonne returns null.
                Row.Order = (short)shtIndex;
                _ = Grille_Ajouter_Colonne(gri_Liste1, Row);
                _ = Grille_Ajouter_Colonne(gri_Liste2, Row);
                shtIndex += 1;
            }
        }

        private void f_Ajout_Colonne_Figees(VSDataGridView p_griListe)
        {
            // itemList maps value 1 to "Collé" and value 2 to "Non Collé" with their images, and
            // is shared by the Couleur and Image columns. listVerrou holds one entry, for the
            // value true.
            VSDataGridViewItemDataSource item, item2, item3;
            VSDataGridViewColumn col;
            List<VSDataGridViewItemDataSource> itemList = new List<VSDataGridViewItemDataSource>();
            Image imgCollee, imgNonCollee;
            imgCollee = My.Resources.Images.tache_collee_sans_trait_dessus;
            item = new VSDataGridViewItemDataSource(1, "Collé", ref imgCollee, "");
            itemList.Add(item);
            imgNonCollee = My.Resources.Images.tache_non_collee;
            item2 = new VSDataGridViewItemDataSource(2, "Non Collé", ref imgNonCollee, "");
            itemList.Add(item2);

            List<VSDataGridViewItemDataSource> listVerrou = new List<VSDataGridViewItemDataSource>();
            Image imgVerrou;
            imgVerrou = My.Resources.Images.tache_verrouillee_16;
            item3 = new VSDataGridViewItemDataSource(true, "Verrou", ref imgVerrou, "");
            listVerrou.Add(item3);

            // Semaine Debut
            col = p_griListe.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0083", "Sem"), "DATE_DEBUT_TACHE_NS", eTextBoxColumnType.Integer, 40, true);
            col.Frozen = true;
            col.Moveable = false;
            col.DisplayIndex = 0;
            col.FilterVisible = false;
            col.Selectable = false;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.HeaderCell.Style.BackColor = Color.LightGray;
            _ctColumnSemaineDebut = col.Index;

            // Jour
            col = p_griListe.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#1668", "J"), "DATE_DEBUT_TACHE", eTextBoxColumnType.DateTime, 40, true);
            col.Frozen = true;
            col.Moveable = false;
            col.CellTemplate.Style.Format = "ddd";
            col.FilterVisible = false;
            col.Selectable = false;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.HeaderCell.Style.BackColor = Color.LightGray;
            _ctColumnJour = col.Index;

            // Date
            col = p_griListe.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0932", "Date"), "DATE_DEBUT_TACHE", eTextBoxColumnType.DateTime, 80, true);
            col.Frozen = true;
            col.Moveable = false;
            col.CellTemplate.Style.Format = "dd/MM/yyyy";
            col.FilterVisible = false;
            col.Selectable = false;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.HeaderCell.Style.BackColor = Color.LightGray;
            _ctColumnJourDebut = col.Index;

            // Heure Debut
            col = p_griListe.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0644", "Début"), "DATE_DEBUT_TACHE", eTextBoxColumnType.DateTime, 45, true);
            col.Frozen = true;
            col.Moveable = false;
            col.CellTemplate.Style.Format = "HH:mm";
            col.FilterVisible = false;
            col.Selectable = false;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.HeaderCell.Style.BackColor = Color.LightGray;
            _ctColumnHeureDebut = col.Index;

            // The end column binds LIB_FIN_TACHE as plain text rather than a date, with no format.
            col = p_griListe.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0645", "Fin"), "LIB_FIN_TACHE", eTextBoxColumnType.Text, 50, true);
            col.Frozen = true;
            col.Moveable = false;
            col.CellTemplate.Style.Format = string.Empty;
            col.FilterVisible = false;
            col.Selectable = false;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.HeaderCell.Style.BackColor = Color.LightGray;

            _ctColumnHeureFin = col.Index;

            // Couleur
            col = p_griListe.AddColumn(string.Empty, "Couleur", eTextBoxColumnType.Text, eDataGridViewTypeSaisie.Standard, 20, true, itemList, 0);
            col.Frozen = true;
            col.Moveable = false;
            col.FilterVisible = false;
            col.Selectable = false;
            col.HeaderCell.Style.BackColor = Color.LightGray;
            col.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Visible = false;
            _ctColumnCouleur = col.Index;

            // Boolean image combo: a true value shows the single listVerrou item. The
            // closed-padlock image is added to the column's image list.
            col = p_griListe.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#4271", "Verr"), "FLAG_TACHE_VERROUILLEE", eTextBoxColumnType.Boolean, eDataGridViewTypeSaisie.ImageComboBox, 40, true, listVerrou, 0);
            col.Frozen = true;
            col.Moveable = false;
            col.ListeImage.Images.Add(My.Resources.Images.cadenas_ferme16);
            col.CellTemplate.Style.Format = string.Empty;
            col.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.FilterVisible = false;
            col.Selectable = false;
            col.Visible = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.HeaderCell.Style.BackColor = Color.LightGray;
            _ctColumnVerrou = col.Index;

            // Image
            col = p_griListe.AddColumn(string.Empty, "Image", eTextBoxColumnType.Integer, eDataGridViewTypeSaisie.ImageComboBox, 20, true, itemList, 0);
            col.Frozen = true;
            col.Moveable = false;
            ImageList imgList = new ImageList();
            imgList.Images.Add(My.Resources.Images.tache_collee_sans_trait_dessus);
            imgList.Images.Add(My.Resources.Images.tache_non_collee);
            col.ListeImage = imgList;
            col.FilterVisible = false;
            col.Selectable = false;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.HeaderCell.Style.BackColor = Color.LightGray;
            _ctColumnImage = col.Index;


            // Flag terminee
            col = p_griListe.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0000", ""), "FLAG_TACHE_TERMINEE", eTextBoxColumnType.Boolean, 50, true);
            col.Frozen = true;
            col.Moveable = false;
            col.Visible = false;
            col.CellTemplate.Style.Format = "";
            col.FilterVisible = false;
            col.Selectable = false;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.HeaderCell.Style.BackColor = Color.LightGray;
            _ctColumnTerminee = col.Index;

            // Flag Filtre
            col = p_griListe.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0000", ""), "FLAG_FILTRE", eTextBoxColumnType.Boolean, 50, true);
            col.Frozen = true;
            col.Moveable = false;
            col.Visible = false;
            col.CellTemplate.Style.Format = "";
            col.FilterVisible = false;
            col.Selectable = false;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.HeaderCell.Style.BackColor = Color.LightGray;
            _ctColumnFiltre = col.Index;
        }

        private void Grille_Tracer_Colonnes_Debug()
        {
            // Lists the non-frozen field rows with Order above -1 in order, as two-digit Order,
            // field name, and a marker when unchecked. It then lists the non-frozen columns of the
            // first grid in display order, building one text of both lists.
            DataView dv = new DataView();
            dv.Table = _dt_ChampRef;
            dv.RowFilter = "order > -1";
            dv.Sort = "order";

            dsListeConfig.dtListeChampRow Row;
            string strMessage = "Dataset :" + Environment.NewLine;
            foreach (DataRowView drview in dv)
            {
                Row = (dsListeConfig.dtListeChampRow)drview.Row;

                if (Row.Frozen == true)
                    continue;
                strMessage += Row.Order.ToString("00") + " " + Row.FieldName + (Row.Checked == false ? " NON CHECKEE" : "") + Environment.NewLine;
            }

            List<VSDataGridViewColumn> lst = gri_Liste1.getColumnsByDisplayOrder();
            strMessage += "Colonnes : " + Environment.NewLine;
            foreach (VSDataGridViewColumn col in lst)
            {
                if (col.Frozen == true)
                    continue;
                strMessage += col.DisplayIndex.ToString() + " " + col.Name + (col.Frozen == true ? " (frozen)" : "") + Environment.NewLine;
            }
        }

        private VSDataGridViewColumn Grille_Ajouter_Colonne(VSDataGridView p_Grille, dsListeConfig.dtListeChampRow p_Row)
        {
            VSDataGridViewColumn col;

            // A configured field missing from the loaded table shows an internal error and returns
            // null. The caller keeps going with the next field.
            if (!_ds_Liste.Tables[0].Columns.Contains(p_Row.FieldName))
            {
                MessageBox.Show(this, "Internal Error - Column " + p_Row.FieldName + " not found in the list dataset", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // Frozen rows return null. Frozen columns come only from f_Ajout_Colonne_Figees.
            if (p_Row.Frozen == true)
                return null;

            col = p_Grille.AddColumn(p_Row.HeaderText, p_Row.FieldName, f_Convert_IdStyle_to_ColumnType((eSchemaStyleChampListe)p_Row.id_Style), p_Row.Width, true);
            // The column is named after its field, so later code can look columns up by field name
            // and the "_NS" suffix test below works.
            col.Name = p_Row.FieldName;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Visible = p_Row.Visible;
            col.Frozen = p_Row.Frozen;
            col.Moveable = !p_Row.Frozen;
            if (p_Row.Frozen == true)
            {
                col.DisplayIndex = p_Row.Order;
                col.FilterVisible = false;
                col.HeaderCell.Style.BackColor = Color.LightGray;
            }

            // A minimum width of 5 keeps a column from being shrunk to nothing.
            col.MinimumWidth = 5;

            // Paramétrage des styles de colonnes
            var style = p_Row.id_Style;
            // Style from the field row decides alignment, unit suffix, decimals, thousands
            // separator and zero display. Styles not listed keep only the base setup above. The
            // Number3 variants and Numerique_0_5 use ZeroYes, where Number, Number2 and Percent
            // use ZeroEmptyYes.
            switch (style)
            {
                // OBLIGATOIRE : Désactive la recherche des dates non admises (Min = 01/01/0001, max = 31/12/9999)
                case (short)eSchemaStyleChampListe.Date:
                    col.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
                    break;
                case (short)eSchemaStyleChampListe.DateTime:
                    col.MinDate = claGlobalInfo.XGANTT_DATE_NULLE;
                    break;
                case (short)eSchemaStyleChampListe.Icon:
                    col.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
                case (short)eSchemaStyleChampListe.Number:
                    col.TextAlignment = StringAlignment.Far;
                    col.ThousandsVisible = true;
                    col.ZeroValue = eTextBoxZero.ZeroEmptyYes;
                    if (col.Name.EndsWith("_NS"))
                        col.ZeroValue = eTextBoxZero.ZeroEmptyYes;
                    break;
                case (short)eSchemaStyleChampListe.Number2:
                    col.TextAlignment = StringAlignment.Far;
                    col.DecimalDigits = p_Row.DecimalDigits;
                    col.ThousandsVisible = true;
                    col.ZeroValue = eTextBoxZero.ZeroEmptyYes;
                    col.DefaultCellStyle.Format = string.Empty;
                    break;
                case (short)eSchemaStyleChampListe.Number3t:
                    col.TextAlignment = StringAlignment.Far;
                    col.RightUnit = "T";
                    col.DecimalDigits = p_Row.DecimalDigits;
                    col.ThousandsVisible = true;
                    col.ZeroValue = eTextBoxZero.ZeroYes;
                    break;
                case (short)eSchemaStyleChampListe.Number3kg:
                    col.TextAlignment = StringAlignment.Far;
                    col.RightUnit = "kg";
                    col.DecimalDigits = p_Row.DecimalDigits;
                    col.ThousandsVisible = true;
                    col.ZeroValue = eTextBoxZero.ZeroYes;
                    break;
                case (short)eSchemaStyleChampListe.Number3m2:
                    col.TextAlignment = StringAlignment.Far;
                    col.RightUnit = "m²";
                    col.DecimalDigits = p_Row.DecimalDigits;
                    col.ThousandsVisible = true;
                    col.ZeroValue = eTextBoxZero.ZeroYes;
                    break;
                case (short)eSchemaStyleChampListe.Percent:
                    col.TextAlignment = StringAlignment.Far;
                    col.RightUnit = "%";
                    col.DecimalDigits = p_Row.DecimalDigits;
                    col.ZeroValue = eTextBoxZero.ZeroEmptyYes;
                    break;
                case (short)eSchemaStyleChampListe.Numerique_0_5:
                    col.TextAlignment = StringAlignment.Far;
                    col.ZeroValue = eTextBoxZero.ZeroYes;
                    break;
                case (short)eSchemaStyleChampListe.SzKilo:
                    col.TextAlignment = StringAlignment.Far;
                    // The SzKilo unit suffix reuses the same localized text as the fixed day
                    // column header.
                    col.RightUnit = _oLocal.GetText(Asy.Id_Res, "_#1668", "J");
                    col.DecimalDigits = p_Row.DecimalDigits;
                    col.ThousandsVisible = true;
                    col.ZeroValue = eTextBoxZero.ZeroYes;
                    break;
            }

            // paramétrage des champs date et heure
            string strChampName = p_Row.FieldName;
            if (string.Compare(strChampName, "DATE_DEBUT_TACHE", true) == 0)
            {
                col.Format = "dd'/'MM'/'yy";
            }
            else if (string.Compare(strChampName, "HEURE_DEBUT_TACHE", true) == 0)
            {
                col.Format = "HH:mm";
            }
            else if (string.Compare(strChampName, "DUREE_TACHE", true) == 0)
            {
                col.Format = "mm";
            }
            else if (string.Compare(strChampName, "FLAG_TACHE_VERROUILLEE", true) == 0)
            {
                col.ListeImage.Images.Add(My.Resources.Images.cadenas_ferme16);
                col.TextAlignment = StringAlignment.Center;
            }

            return col;
        }

        private void f_Action_Ouvrir_Picker_Colonnes(Point p_Emplacement)
        {
            // The picker receives the same _dt_ChampRef and _dt_Groupe objects, configured for the
            // current planning type. Any change it makes to those tables is what Grille_Charger
            // later reads.
            frmPickerChampListe frm = new frmPickerChampListe(_oBag);
            bool blnInitTopStatus;
            List<long> lstEntites = new List<long>();

            blnInitTopStatus = TopMost;

            frm.Location = p_Emplacement;
            frm.dt_Champ = _dt_ChampRef;
            frm.dt_Groupe = _dt_Groupe;
            frm.Formulaire_Configurer(_oPlanning.Type_Planning);

            // On OK, the selected task ids from both grids are captured before reloading, because
            // Grille_Charger recreates the dataset and clears the selection. The selection is then
            // restored and scrolled into view, and the field setup is saved into the origin XML's
            // field table. _blnSelectionEnCours is set only while the ids are read.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                TopMost = true;
                _blnSelectionEnCours = true;
                lstEntites.AddRange(f_getListeTache_FromGridSelection(1));
                lstEntites.AddRange(f_getListeTache_FromGridSelection(2));
                _blnSelectionEnCours = false;
                Grille_Charger();
                f_Action_Selection_Change(lstEntites, true);
                Positionne_Selection_Visu_Grille(lstEntites);
                Selection_Enregistrer_Champs(_oXML_Origine.Tableau_Champs, _dt_ChampRef);
            }

            // TopMost, raised during the reload, is restored to its value from before the dialog
            // opened. The form is then shown, raised and focused again.
            TopMost = blnInitTopStatus;
            Visible = true;
            BringToFront();
            Focus();

            frm.Dispose();
            frm = null;
        }

        /// <summary>
        /// Bands the four date cells (week, day name, date, start time) by calendar day. Rows are
        /// compared on the formatted dd/MM/yyyy value, so tasks on the same day share a colour
        /// whatever their times. A new day switches between the two alternate colours. For example,
        /// days A, A, B, C, A give Alt1, Alt1, Alt2, Alt1, Alt2. An empty grid returns at once.
        /// </summary>
        private void Grille_Colorisation_Alternee(VSDataGridView p_grille)
        {
            if (p_grille.RowCount == 0)
                return;

            p_grille.Rows[0].Cells[_ctColumnSemaineDebut].Style.BackColor = _ctColorAlt1;
            p_grille.Rows[0].Cells[_ctColumnJourDebut].Style.BackColor = _ctColorAlt1;
            p_grille.Rows[0].Cells[_ctColumnHeureDebut].Style.BackColor = _ctColorAlt1;
            p_grille.Rows[0].Cells[_ctColumnJour].Style.BackColor = _ctColorAlt1;
            for (int i = 1, loopTo = p_grille.RowCount - 1; i <= loopTo; i++)
            {
                // The previous row's date cell colour, set in the previous iteration or for row 0,
                // is the reference for copying or switching. Rows are taken in grid order, so a
                // day that reappears later gets a new band.
                if (Equals(p_grille[_ctColumnJourDebut, i - 1].FormattedValue, p_grille[_ctColumnJourDebut, i].FormattedValue))
                {
                    p_grille.Rows[i].Cells[_ctColumnJourDebut].Style.BackColor = p_grille[_ctColumnJourDebut, i - 1].Style.BackColor;
                    p_grille.Rows[i].Cells[_ctColumnHeureDebut].Style.BackColor = p_grille[_ctColumnJourDebut, i - 1].Style.BackColor;
                    p_grille.Rows[i].Cells[_ctColumnSemaineDebut].Style.BackColor = p_grille[_ctColumnJourDebut, i - 1].Style.BackColor;
                    p_grille.Rows[i].Cells[_ctColumnJour].Style.BackColor = p_grille[_ctColumnJourDebut, i - 1].Style.BackColor;
                }
                else if (p_grille[_ctColumnJourDebut, i - 1].Style.BackColor == _ctColorAlt1)
                {
                    p_grille.Rows[i].Cells[_ctColumnJourDebut].Style.BackColor = _ctColorAlt2;
                    p_grille.Rows[i].Cells[_ctColumnHeureDebut].Style.BackColor = _ctColorAlt2;
                    p_grille.Rows[i].Cells[_ctColumnSemaineDebut].Style.BackColor = _ctColorAlt2;
                    p_grille.Rows[i].Cells[_ctColumnJour].Style.BackColor = _ctColorAlt2;
                }
                else
                {
                    p_grille.Rows[i].Cells[_ctColumnJourDebut].Style.BackColor = _ctColorAlt1;
                    p_grille.Rows[i].Cells[_ctColumnHeureDebut].Style.BackColor = _ctColorAlt1;
                    p_grille.Rows[i].Cells[_ctColumnSemaineDebut].Style.BackColor = _ctColorAlt1;
                    p_grille.Rows[i].Cells[_ctColumnJour].Style.BackColor = _ctColorAlt1;
                }
            }
        }
    }
}
