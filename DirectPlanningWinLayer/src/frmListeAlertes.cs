/*
 * Shows the task alerts of one planning in a read-only grid and lets the user acknowledge or
 * reactivate them. The constructor keeps the bag and the planning and builds the alert collection
 * `_oclaAlerte`. The caller must then call `Formulaire_Configurer`, which adds the grid columns
 * and then binds and filters the grid. Column positions matter later: the cell-formatting handler
 * and the acknowledge and reactivate actions read cells by index. Context-menu items carry integer
 * tags that `OnclickMenu` dispatches to the `f_Action_*` methods. The "show acknowledged" checkbox
 * reloads the grid with a wider or narrower filter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class frmListeAlertes : Form
    {
        #region Propriétés
        public frmMain frmMain
        {
            get
            {
                return _frmMain;
            }
            set
            {
                _frmMain = value;
            }
        }
        #endregion

        #region Déclaration des variables
        eModeSaisie _ModeSaisie;
        claListeColonnes _tabListeColonnes;

        System.Data.DataSet _dsSource;
        string _strMapping;
        claBag _oBag;
        /// <summary>
        /// Source of the dataset (`dsTache`) that the grid binds to and whose column names define
        /// every grid column.
        /// </summary>
        ClaAppPlanning _oPlanning;
        private frmMain _frmMain;
        #endregion

        #region Constructeur
        /// <summary>
        /// Stores the shared bag and planning before anything else runs, because
        /// `Formulaire_Configurer` and the handlers all read `_oBag` and `_oPlanning`;
        /// `InitializeComponent` comes first so the designer controls exist.
        /// </summary>
        public frmListeAlertes(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            InitializeComponent();
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            _dsSource = p_oPlanning.dsTache;
            _strMapping = "ALERTE_TACHES";

            // One alert collection is reused for every acknowledge or reactivate action; each
            // action loads it per row and unloads it afterwards.
            _oclaAlerte = new claAppGestionTacheAlertesCollection(_oBag, _oPlanning);

        }
        #endregion

        #region Méthodes Publiques
        /// <summary>
        /// Builds the columns before loading, since `Formulaire_Charger` sorts on `Columns[1]` and
        /// needs the columns to exist; calling it twice would add every column again.
        /// </summary>
        public void Formulaire_Configurer(eModeSaisie p_ModeSaisie)
        {
            Formulaire_Configurer_Grille();
            Formulaire_Charger();
        }
        #endregion

        #region Méthodes Privées
        private void Fomulaire_Initialiser()
        {
        }

        private void Formulaire_Localiser()
        {
        }

        /// <summary>
        /// Columns are added in a fixed order, so their indices are 0 alert id, 1 task id, 2 task
        /// label, 3 alert number, 4 alert label, 5 reference, 6 start, 7 end, 8 started, 9
        /// finished, 10 acknowledged, 11 permanently acknowledged. The handlers below rely on these
        /// indices, so inserting or reordering a column means updating those handlers too.
        /// </summary>
        private void Formulaire_Configurer_Grille()
        {
            gri_Liste.AllowGridManageCopyPasteCut = false;
            gri_Liste.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            VSDataGridViewColumn oCol = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3929", "N° alerte"), this._oPlanning.dsTache.TACHE_ALERTES.ID_ALERTEColumn.ColumnName, eTextBoxColumnType.Integer, 0, true);
            oCol.Visible = false;
            oCol.SortMode = DataGridViewColumnSortMode.NotSortable;

            VSDataGridViewColumn oCol2 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0895", "N° tâche"), this._oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName, eTextBoxColumnType.Integer, 50, true);
            oCol2.Visible = true;
            oCol2.SortMode = DataGridViewColumnSortMode.Automatic;

            // Bound to `ID_TACHE` but shows `LIB_TACHE` from the parent `TACHE` row through the
            // `TACHE_TACHE_ALERTES` relation; columns 6 to 9 use the same pattern for dates and
            // flags.
            VSDataGridViewColumn oCol3 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3930", "Libellé tâche"), this._oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName, eTextBoxColumnType.String, 150, true);
            oCol3.Visible = true;
            oCol3.SortMode = DataGridViewColumnSortMode.NotSortable;
            oCol3.ColumnRelationName = this._oPlanning.dsTache.TACHE.LIB_TACHEColumn.ColumnName;
            oCol3.RelationName = "TACHE_TACHE_ALERTES";
            oCol3.Autosize = true;
            oCol3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            VSDataGridViewColumn oCol4 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3931", "Numéro d'alerte"), this._oPlanning.dsTache.TACHE_ALERTES.NUM_ALERTEColumn.ColumnName, eTextBoxColumnType.Integer, 100, true);
            oCol4.Visible = false;
            oCol4.SortMode = DataGridViewColumnSortMode.Automatic;

            // "Temp" is not a dataset column; `gri_Liste_CellFormating` fills this cell's value
            // each time it is formatted.
            VSDataGridViewColumn oCol5 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3932", "Libellé alerte"), "Temp", eTextBoxColumnType.String, 100, true);
            oCol5.Visible = true;
            oCol5.SortMode = DataGridViewColumnSortMode.Automatic;
            oCol5.Autosize = true;
            oCol5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Index 3 is the hidden alert-number column set up just above.
            oCol5.SortedLinkColumn = 3;

            VSDataGridViewColumn oCol6 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3933", "Reference alerte"), this._oPlanning.dsTache.TACHE_ALERTES.ID_REFERENCEColumn.ColumnName, eTextBoxColumnType.String, 100, true);
            oCol6.Visible = false;

            VSDataGridViewColumn oCol7 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3934", "Début de tâche"), this._oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName, eTextBoxColumnType.Date, 150, true);
            oCol7.Visible = true;
            oCol7.SortMode = DataGridViewColumnSortMode.NotSortable;
            oCol7.ColumnRelationName = this._oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName;
            oCol7.RelationName = "TACHE_TACHE_ALERTES";

            VSDataGridViewColumn oCol8 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3935", "Fin de tâche"), this._oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName, eTextBoxColumnType.Date, 150, true);
            oCol8.Visible = true;
            oCol8.SortMode = DataGridViewColumnSortMode.NotSortable;
            oCol8.ColumnRelationName = this._oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName;
            oCol8.RelationName = "TACHE_TACHE_ALERTES";

            VSDataGridViewColumn oCol9 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3936", "Commencer"), this._oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName, eTextBoxColumnType.Boolean, 150, true);
            oCol9.Visible = true;
            oCol9.SortMode = DataGridViewColumnSortMode.NotSortable;
            oCol9.ColumnRelationName = this._oPlanning.dsTache.TACHE.FLAG_TACHE_COMMENCEEColumn.ColumnName;
            oCol9.RelationName = "TACHE_TACHE_ALERTES";

            VSDataGridViewColumn oCol10 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#1058", "Terminer"), this._oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName, eTextBoxColumnType.Boolean, 150, true);
            oCol10.Visible = true;
            oCol10.SortMode = DataGridViewColumnSortMode.NotSortable;
            oCol10.ColumnRelationName = this._oPlanning.dsTache.TACHE.FLAG_TACHE_TERMINEEColumn.ColumnName;
            oCol10.RelationName = "TACHE_TACHE_ALERTES";

            VSDataGridViewColumn oCol11 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3937", "Acqu."), this._oPlanning.dsTache.TACHE_ALERTES.FLAG_ALERTE_ACQUITTEEColumn.ColumnName, eTextBoxColumnType.Boolean, 50, true);
            oCol11.Visible = true;
            oCol11.TextAlignment = StringAlignment.Center;

            VSDataGridViewColumn oCol12 = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3938", "Acqu. Perm."), this._oPlanning.dsTache.TACHE_ALERTES.FLAG_ALERTE_ACQUITTEE_PERMANENTColumn.ColumnName, eTextBoxColumnType.Boolean, 70, true);
            oCol12.Visible = true;
            oCol12.TextAlignment = StringAlignment.Center;

            grf_Filtres.DataGridView = gri_Liste;

        }

        /// <summary>
        /// Binds the grid to the `TACHE_ALERTES` table and applies a row filter. This runs again on
        /// every checkbox change, so the filter is replaced each time rather than added to.
        /// </summary>
        private void Formulaire_Charger()
        {
            gri_Liste.DataMember = "TACHE_ALERTES";
            gri_Liste.Datasource = _oPlanning.dsTache;

            // Unchecked shows only rows that are active and have neither acknowledged flag set;
            // for example, an active alert with `FLAG_ALERTE_ACQUITTEE` = 1 is hidden. Checked
            // drops both acknowledgement conditions and shows every active alert.
            if (!chk_Inactif.Checked)
                gri_Liste.SetFilter(_oPlanning.dsTache.TACHE_ALERTES.FLAG_ACTIVEColumn.ColumnName + " = 1 AND " + _oPlanning.dsTache.TACHE_ALERTES.FLAG_ALERTE_ACQUITTEE_PERMANENTColumn.ColumnName + " = 0 AND " + _oPlanning.dsTache.TACHE_ALERTES.FLAG_ALERTE_ACQUITTEEColumn.ColumnName + " =0");
            else
                gri_Liste.SetFilter(_oPlanning.dsTache.TACHE_ALERTES.FLAG_ACTIVEColumn.ColumnName + " = 1");

            // Index 1 is the task-number column, so rows come out in ascending task order.
            gri_Liste.Sort(gri_Liste.Columns[1], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Computes the alert label for column 4 from the same row's alert number (cell 3) and
        /// reference (cell 5). `Conversions.ToInteger` converts those cell values to integers for
        /// `GetLibAlerte_Tache`.
        /// </summary>
        private void gri_Liste_CellFormating(object sender, VSDataGridViewCellFormatEventArg e)
        {
            int iPosTextIn = 0;

            // Libellé alerte
            if (e.Cell.ColumnIndex == 4)
            {
                e.Cell.Value = _oclaAlerte.GetLibAlerte_Tache(Conversions.ToInteger(gri_Liste.Rows[e.Cell.RowIndex].Cells[3].Value), Conversions.ToInteger(gri_Liste.Rows[e.Cell.RowIndex].Cells[5].Value), ref iPosTextIn);
            }
        }

        private void gri_Liste_ContextMenuShow(object sender, VSDataGridViewContextMenuEventArg e)
        {
            // The menu is cleared before items are added, so repeated right-clicks do not pile up
            // duplicate entries.
            e.ContextMenu.Items.Clear();
            // The `Tag` value (1 to 6) is what `OnclickMenu` switches on; the menu text plays no
            // part in dispatch.
            e.ContextMenu.Items.Add("Acquitter l'alerte", null, OnclickMenu).Tag = 1;
            e.ContextMenu.Items.Add("Réactiver l'alerte", null, OnclickMenu).Tag = 2;
            e.ContextMenu.Items.Add("-");
            e.ContextMenu.Items.Add("Afficher / Masquer les alertes acquittées", null, OnclickMenu).Tag = 3;
            e.ContextMenu.Items.Add("-");
            e.ContextMenu.Items.Add("Tout sélectionner", null, OnclickMenu).Tag = 4;
            e.ContextMenu.Items.Add("Tout dé-sélectionner", null, OnclickMenu).Tag = 5;
            e.ContextMenu.Items.Add("Inverser la sélection", null, OnclickMenu).Tag = 6;

        }
        /// <summary>
        /// Reapplies the filter for the new checkbox state through a full `Formulaire_Charger`
        /// call.
        /// </summary>
        private void chk_Inactif_CheckedChanged(object sender, EventArgs e)
        {
            Formulaire_Charger();
        }

        private void OnclickMenu(object sender, EventArgs e)
        {
            var tItemMenu = ((ToolStripItem)sender).Tag;

            // The "-" separators are added without a tag, so this type check makes `OnclickMenu`
            // ignore any item that has no integer tag.
            if (tItemMenu is int)
            {
                int id = Conversions.ToInteger(tItemMenu);
                switch (id)
                {
                    case 1:
                        {
                            f_Action_Acquitter();
                            break;
                        }

                    case 2:
                        {
                            f_Action_Reactiver();
                            break;
                        }

                    case 3:
                        {
                            f_Action_Masquer_Afficher_Acquitter();
                            break;
                        }

                    case 4:
                        {
                            f_Action_Tout_Selectionner();
                            break;
                        }

                    case 5:
                        {
                            f_Action_Tout_Deselectionner();
                            break;
                        }

                    case 6:
                        {
                            f_Action_Inverser_Selection();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Loads the alert collection for the row's task, acknowledges the row's alert, then saves
        /// only if `Valider` succeeds. After each row the collection is unloaded, so each row is
        /// handled on its own.
        /// </summary>
        private void f_Action_Acquitter()
        {
            foreach (DataGridViewRow oRow in gri_Liste.SelectedRows)
            {
                _oclaAlerte.Decharger();
                // The `(long)` casts unbox the cell values, so they throw `InvalidCastException`
                // unless cell 1 (task id) and cell 0 (alert id) hold boxed `long` values.
                if (_oclaAlerte.Charger((long)oRow.Cells[1].Value))
                { _oclaAlerte.AcquitterAlerte((long)oRow.Cells[0].Value, false, true); }

                int iRetour = -1;
                if (_oclaAlerte.Valider(ref iRetour))
                    _oclaAlerte.Enregistrer();
                _oclaAlerte.Decharger();
            }
        }

        /// <summary>
        /// Mirrors `f_Action_Acquitter` but passes `false` as the last argument to
        /// `AcquitterAlerte`. It also has no `Decharger` call before loading, so it relies on the
        /// previous iteration or action having unloaded the collection.
        /// </summary>
        private void f_Action_Reactiver()
        {
            foreach (DataGridViewRow oRow in gri_Liste.SelectedRows)
            {
                if (_oclaAlerte.Charger((long)oRow.Cells[1].Value))
                { _oclaAlerte.AcquitterAlerte((long)oRow.Cells[0].Value, false, false); }

                int iRetour = -1;
                if (_oclaAlerte.Valider(ref iRetour))
                    _oclaAlerte.Enregistrer();
                _oclaAlerte.Decharger();
            }
        }

        /// <summary>
        /// Flipping `Checked` is enough: the designer wires `CheckedChanged` to
        /// `chk_Inactif_CheckedChanged`, which reloads the grid with the other filter.
        /// </summary>
        private void f_Action_Masquer_Afficher_Acquitter()
        {
            chk_Inactif.Checked = !chk_Inactif.Checked;
        }

        private void f_Action_Tout_Selectionner()
        {
            gri_Liste.SelectAllRows();
        }

        private void f_Action_Tout_Deselectionner()
        {
            gri_Liste.ClearSelection();
        }

        private void f_Action_Inverser_Selection()
        {
            gri_Liste.InvertSelection();
        }


        #endregion
    }
}
