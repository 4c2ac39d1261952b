/*
 * Lists the display modes of the planning's MODE_AFFICHAGE table in a read-only grid sorted by
 * ORDRE, and lets the user add, duplicate, edit or delete them through frmDetailModeAffichage.
 * Formulaire_Configurer must run first. It stores the keys of the modes in use and starts a fresh
 * list of changed keys. It then builds the grid, binds the DataView, refreshes the status bar and
 * applies the filter, and only then marks the form loaded, so FilterChanged does nothing before
 * that. Each accepted creation or edit sets _SaisieEnregistree and records a key in
 * ListeAffichagesModifies for the caller to read. Mode 1 is treated apart: editing it opens
 * ConfigurerAffectation, and its delete commands are disabled.
 */
using CalreVo.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using System.Runtime.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmListeModesAffichage : frmListeRoot
    {
        private claPaletteDP _oPalette;
        /// <summary>
        /// Base filter expression that Grille_Filtrer_Liste joins with the filter bar's filter;
        /// Formulaire_Configurer resets it to empty, so only grf_Liste's filter can restrict rows.
        /// </summary>
        private string _FiltreListe;
        private string _ColumnName_Code;
        /// <summary>
        /// Grid column index read by f_Select_Code; Affichage_Init_Grille sets it to 0, the column
        /// mapped to ORDRE.
        /// </summary>
        private int _IdxColCodeInterne;
        /// <summary>
        /// Keys of the modes in use, handed in by the caller; Affichage_Supprimer checks them as
        /// BuildKey output and Action_Supprimer as the plain id string.
        /// </summary>
        private List<string> _ListeAffichagesActifs;
        /// <summary>
        /// Keys of modes created or changed while the form is open; a new list is made on each
        /// Formulaire_Configurer call, so it is null before the first one.
        /// </summary>
        private List<string> _ListeAffichagesModifies;

        /// <summary>
        /// Returns the list the form fills itself, not a copy, so read it after the dialog closes
        /// and only after Formulaire_Configurer has run.
        /// </summary>
        public List<string> ListeAffichagesModifies
        {
            get
            {
                return _ListeAffichagesModifies;
            }
        }

        // : Ce constructeur est nécessaire pour le Concepteur Windows Form.
        public frmListeModesAffichage() : base()
        {

            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
        }


        // : Le code de procédure s'inscrit dans la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runtime constructor; the form has no grid style, data view or lists until
        /// Formulaire_Configurer is called.
        /// </summary>
        public frmListeModesAffichage(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            _oPalette = new claPaletteDP();
        }

        /// <summary>
        /// Order matters: Formulaire_Liste_Charger builds the table style and binds _dv_Liste
        /// before the status bar reads _dv_Liste.Count and Grille_Filtrer_Liste sets its RowFilter.
        /// Always returns true.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, List<string> p_ListeAffichagesActifs)
        {
            base.Formulaire_Configurer(p_Mode);

            _FiltreListe = string.Empty;
            _ListeAffichagesActifs = p_ListeAffichagesActifs;
            _ListeAffichagesModifies = new List<string>();

            // The filter bar is hidden, yet Grille_Filtrer_Liste still reads its SyntaxError and
            // Filter values.
            grf_Liste.Visible = false;

            Formulaire_Localiser();
            Formulaire_Liste_Charger();
            Formulaire_Raffraichir_Liste();
            Grille_Filtrer_Liste();

            // FilterChanged ignores every call until this flag is set, so filter events raised
            // during setup do not filter twice.
            _FormulaireCharge = true;
            return true;
        }

        /// <summary>
        /// Picks the text by row count of the filtered view: 1234 rows give "1,234 éléments
        /// trouvés" with the current culture's group separator, 1 row the singular text, 0 rows the
        /// empty text; the second panel is always cleared.
        /// </summary>
        private void Formulaire_Raffraichir_Barre_Status()
        {

            if (_dv_Liste.Count > 1)
            {
                bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2792", "%1 éléments trouvés", new[] { _dv_Liste.Count.ToString("#,###") });
            }
            else if (_dv_Liste.Count == 1)
            {
                bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2793", "1 élément trouvé");
            }
            else
            {
                bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");
            }

            bar_Status_pan_1.Text = "";
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();

            Text = _oLocal.GetText(Asy.Id_Res, "_#2262", "Liste des modes d'affichage");
            ts_btn_Liste_Nouveau.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#2263", "Nouveau mode d'affichage");
            ts_btn_Liste_Dupliquer.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#2264", "Dupliquer le mode d'affichage");
            ts_btn_Liste_Modifier.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#2265", "Modifier le mode d'affichage");
            ts_btn_Liste_Supprimer.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#2266", "Supprimer le mode d'affichage");
        }

        protected override void Formulaire_Liste_Charger()
        {
            Affichage_Init_Grille();
            Affichage_Charger_Liste();
            Affichage_Ajouter_MenusBoutons();
        }

        /// <summary>
        /// Without p_Code only the status bar and a repaint happen; with it, f_Select_Code also
        /// tries to select the matching row.
        /// </summary>
        public override void Formulaire_Raffraichir_Liste(object p_Code = null)
        {
            Formulaire_Raffraichir_Barre_Status();

            // On selectionne le Code
            if (p_Code is object)
                f_Select_Code(p_Code);

            gri_Liste.Refresh();
        }

        /// <summary>
        /// Scans view rows from 0 to Count-1, unboxing the cell at _IdxColCodeInterne and p_Code as
        /// int, and selects the first equal row. Any exception, such as p_Code not being a boxed
        /// int, is swallowed and the selection is left as it was.
        /// </summary>
        private void f_Select_Code(object p_Code)
        {
            try
            {
                int i;
                for (i = 0; i <= _dv_Liste.Count - 1; i++)
                {
                    if ((int)((DataGrid)gri_Liste)[i, _IdxColCodeInterne] == (int)p_Code)
                    {
                        gri_Liste.Select(i);
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a two-column style: order number under "#" (35 wide, integer) and the label
        /// (autosized). The style's MappingName is the MODE_AFFICHAGE table name, which the
        /// DataGrid matches against the bound table to apply it. Every column routes CellFormat to
        /// Grille_FormatterCellules.
        /// </summary>
        private void Affichage_Init_Grille()
        {
            var oTableStyle = new DataGridTableStyle();
            var iCol = new VSDataGridTextBoxColumn[2];
            for (int i = 0; i <= 1; i++)
            {
                iCol[i] = new VSDataGridTextBoxColumn(i);
                iCol[i].CellFormat += Grille_FormatterCellules;
            }

            gri_Liste.TableStyles.Add(oTableStyle);
            oTableStyle.GridColumnStyles.AddRange(iCol);
            oTableStyle.GridLineStyle = DataGridLineStyle.None;
            oTableStyle.MappingName = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.TableName;
            oTableStyle.ReadOnly = true;
            oTableStyle.RowHeadersVisible = false;
            oTableStyle.AllowSorting = true;

            {
                ref var withBlock = ref iCol[0];
                withBlock.HeaderText = "#";
                withBlock.MappingName = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.ORDREColumn.ColumnName;
                withBlock.Width = 35;
                withBlock.ColumnType = eTextBoxColumnType.Integer;
            }

            _IdxColCodeInterne = 0;
            {
                ref var withBlock1 = ref iCol[1];
                withBlock1.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1727", "Mode d'affichage");
                withBlock1.MappingName = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.LIB_MODE_AFFICHAGEColumn.ColumnName;
                withBlock1.Width = 150;
                withBlock1.Autosize = true;
            }

            // Runs after both columns are configured so the autosize flag of the label column is
            // already set.
            gri_Liste.CalcAutosize();

            // Id column of the table, not shown in the grid; Action_Modifier, Action_Supprimer and
            // Grille_Selection_Changed read the current row's id through it.
            _ColumnName_Code = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.ID_MODE_AFFICHAGEColumn.ColumnName;
        }

        private void Affichage_Ajouter_MenusBoutons()
        {
            ts_btn_Liste_Down.Visible = true;
            ts_btn_Liste_Up.Visible = true;
        }

        /// <summary>
        /// The DataView wraps the planning's own MODE_AFFICHAGE table, so rows changed in that
        /// table by the detail form show here without reloading. Binding the grid and linking the
        /// filter bar to it must happen before any filtering.
        /// </summary>
        private void Affichage_Charger_Liste()
        {
            _dv_Liste = new DataView();

            _dv_Liste.Table = _oPlanning.dsModeAffichage.MODE_AFFICHAGE;
            _dv_Liste.Sort = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.ORDREColumn.ColumnName;

            gri_Liste.DataSource = _dv_Liste;
            gri_Liste.DataMember = "";
            grf_Liste.DataGrid = gri_Liste;
        }

        /// <summary>
        /// Refuses in this order: mode in the active list, mode set as a user's default, user
        /// answering No, application layer refusing. Returns true only when claAppModeAffichage
        /// deletes the mode. rowModeAff is looked up only to put the label into the messages.
        /// </summary>
        private bool Affichage_Supprimer(int p_Id_Affichage)
        {
            string Key = claStrModeAffichage.BuildKey(p_Id_Affichage);
            dsModeAffichage0.MODE_AFFICHAGERow rowModeAff = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(p_Id_Affichage);

            if (_ListeAffichagesActifs.Contains(Key))
            {
                MessageBox.Show(_oLocal.GetText(Asy.Id_Res, "_#2798", "Le mode d'affichage '%1' est utilisé et ne peut donc pas être supprimé", new[] { rowModeAff.LIB_MODE_AFFICHAGE }), _oLocal.GetText(Asy.Id_Res, "_#2267", "Suppression d'un mode d'affichage"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Si le modéaff est le mode par défaut d'un utilisateur, impossible
            if (_oPlanning.dsSysUser.SYS_USER.Select(_oPlanning.dsSysUser.SYS_USER.ID_MODE_AFFICHAGE_DEFAUTColumn.ColumnName + " = " + p_Id_Affichage.ToString(), "", DataViewRowState.Added | DataViewRowState.CurrentRows).Length != 0)
            {
                // Reached when any SYS_USER row, current or newly added, has the default-mode
                // column equal to the id; id 3 builds the filter "<column> = 3".
                MessageBox.Show(_oLocal.GetText(Asy.Id_Res, "_#2799", "Le mode d'affichage '%1' est utilisé comme mode d'affichage par défaut.", new[] { rowModeAff.LIB_MODE_AFFICHAGE }), _oLocal.GetText(Asy.Id_Res, "_#2267", "Suppression d'un mode d'affichage"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // The confirmation offers only Yes and No, so No is the only way to cancel here.
            if (MessageBox.Show(_oLocal.GetText(Asy.Id_Res, "_#2800", "êtes-vous sûr de vouloir supprimer le mode d'affichage '%1' ?", new[] { rowModeAff.LIB_MODE_AFFICHAGE }), _oLocal.GetText(Asy.Id_Res, "_#2267", "Suppression d'un mode d'affichage"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return false;

            var oAppModeAff = new claAppModeAffichage(_oBag, _oPlanning);

            // On refusal the text shown comes from the application layer's MessageRefus.
            if (!oAppModeAff.SupprimerModeAffichage(p_Id_Affichage))
            {
                MessageBox.Show(oAppModeAff.MessageRefus, _oLocal.GetText(Asy.Id_Res, "_#2267", "Suppression d'un mode d'affichage"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Joins _FiltreListe with the filter bar's filter through SqlTools.addAnd. A syntax error
        /// reported by the bar clears RowFilter. An expression that the DataView rejects on
        /// assignment also clears it and shows a warning. The status bar is then updated and the
        /// first visible row selected, with the wait cursor shown throughout.
        /// </summary>
        private void Grille_Filtrer_Liste()
        {
            string Filtre;
            string cTmp;
            bool Sql_OK = true;
            Cursor = Cursors.WaitCursor;

            // On enlève la ligne sélectionnée
            gri_Liste.UnSelectAllRows();

            // le filtre est détermine dans la barre de status 
            Filtre = _FiltreListe;

            if (Sql_OK)
            {
                if (grf_Liste.SyntaxError)
                {
                    Sql_OK = false;
                    _dv_Liste.RowFilter = "";
                }
                else
                {
                    CalreVo.Kernel.SqlTools.addAnd(ref Filtre, grf_Liste.Filter);
                }
            }

            if (Sql_OK)
            {
                try
                {
                    // Makes string comparisons in the row filter ignore case for the whole table.
                    _dv_Liste.Table.CaseSensitive = false;
                    _dv_Liste.RowFilter = Filtre;
                }
                catch
                {
                    _dv_Liste.RowFilter = "";
                    cTmp = _oLocal.GetText(Asy.Id_Res, "_#0986", "La syntaxe d'une des expressions de filtrage est incorrecte.");
                    MessageBox.Show(cTmp, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            Formulaire_Raffraichir_Barre_Status();

            // Select First Lines
            if (_dv_Liste.Count > 0)
            {
                gri_Liste.Select(0);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Every cell of both columns is painted through the grid's SetRowBrushes.
        /// </summary>
        private void Grille_FormatterCellules(object sender, VSFormatCellEventArgs e)
        {
            gri_Liste.SetRowBrushes(e);
        }

        public override void FilterChanged()
        {
            if (_FormulaireCharge)
            {
                Grille_Filtrer_Liste();
            }
        }

        /// <summary>
        /// A double-click edits the row and never duplicates it.
        /// </summary>
        public override void Grille_DoubleClick(object sender, VSCellPositionEventArgs e)
        {
            Action_Modifier();
        }

        /// <summary>
        /// Opens the detail form in Ajout mode with id -1. On OK it flags the save and adds an
        /// empty string, not a key, to the changed list. The dialog is disposed explicitly, because
        /// a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        protected override void Action_Nouveau()
        {
            var oFrm = new frmDetailModeAffichage(_oBag, _oPlanning, this);

            oFrm.Formulaire_Configurer_Identifiant(eModeSaisie.Ajout, -1);
            if (oFrm.ShowDialog(this) == DialogResult.OK)
            {
                _SaisieEnregistree = true;
                _ListeAffichagesModifies.Add("");
            }
            oFrm.Dispose();
        }

        /// <summary>
        /// Returns at once when no row is current. Duplicating gives Duplication; otherwise
        /// Modification, except id 1, which opens in ConfigurerAffectation. Double-clicking mode 1
        /// gives ConfigurerAffectation, duplicating it gives Duplication.
        /// </summary>
        protected override void Action_Modifier(bool p_Dupliquer = false)
        {
            if (gri_Liste.CurrentRowIndex == -1)
                return;

            int IdAffichage;
            string sKey_Affichage;
            eModeSaisie Mode;

            if (p_Dupliquer)
            {
                Mode = eModeSaisie.Duplication;
            }
            else
            {
                Mode = eModeSaisie.Modification;
            }

            var oFrm = new frmDetailModeAffichage(_oBag, _oPlanning, this);

            // CurrentRowIndex indexes the bound DataView, so the id comes from the row as sorted
            // and filtered on screen.
            IdAffichage = (int)_dv_Liste[gri_Liste.CurrentRowIndex].Row[_ColumnName_Code];
            sKey_Affichage = claStrModeAffichage.BuildKey(IdAffichage);

            // Mode Défaut
            if (IdAffichage == 1)
            {
                if (p_Dupliquer == false)
                    Mode = eModeSaisie.ConfigurerAffectation;
            }

            oFrm.Formulaire_Configurer_Identifiant(Mode, IdAffichage);
            if (oFrm.ShowDialog(this) == DialogResult.OK)
            {
                _SaisieEnregistree = true;
                // Each key is added once, however often the same mode is edited.
                if (_ListeAffichagesModifies.Contains(sKey_Affichage) == false)
                    _ListeAffichagesModifies.Add(sKey_Affichage);

                // The row is looked up again after the dialog, and
                // CompareAffectationsModeAffichage runs on it only when it still exists.
                dsModeAffichage0.MODE_AFFICHAGERow RowModeAff = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(IdAffichage);
                if (RowModeAff is object)
                    _oPlanning.MethodesCalculPlanning.CompareAffectationsModeAffichage(ref RowModeAff);
            }
            oFrm.Dispose();
        }

        /// <summary>
        /// Blocks deletion when any active entry equals the id as text under a culture compare that
        /// ignores case, width and kana type; null entries count as empty. Otherwise
        /// Affichage_Supprimer decides, and on success the status bar is refreshed and the save
        /// flagged.
        /// </summary>
        protected override void Action_Supprimer()
        {
            if (gri_Liste.CurrentRowIndex == -1)
                return;

            DataRowView oDVRow = _dv_Liste[gri_Liste.CurrentRowIndex];

            int IdAffichage = (int)oDVRow.Row[_ColumnName_Code];

            foreach (string cModeAff in _ListeAffichagesActifs)
            {
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(cModeAff ?? "", IdAffichage.ToString(), CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType) == 0)
                {
                    MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#2268", "Vous ne pouvez pas supprimer le mode d'affichage en cours."), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (Affichage_Supprimer(IdAffichage))
            {
                Formulaire_Raffraichir_Liste();
                _SaisieEnregistree = true;
            }
        }

        /// <summary>
        /// Each time this form is activated, the owning form, if any, is repainted.
        /// </summary>
        private void frmListeModesAffichage_Activated(object sender, EventArgs e)
        {
            if (Owner is object)
            {
                Owner.Refresh();
            }
        }

        /// <summary>
        /// After the base refresh, a negative row index stops here; otherwise the delete button and
        /// menu entry are disabled for mode 1 and enabled for any other id.
        /// </summary>
        protected override void Grille_Selection_Changed()
        {
            // Raffraîchissements communs
            base.Grille_Selection_Changed();
            if (gri_Liste.CurrentRowIndex < 0)
                return;

            int IdModeAff = (int)_dv_Liste[gri_Liste.CurrentRowIndex].Row[_ColumnName_Code];
            ts_btn_Liste_Supprimer.Enabled = IdModeAff != 1;
            ts_pop_Liste_Supprimer.Enabled = IdModeAff != 1;
        }
    }

}
