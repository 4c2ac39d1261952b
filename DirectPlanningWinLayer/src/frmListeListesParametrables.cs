/*
 * Shows the planning's configurable lists from LISTE_PARAMETRABLE in a read-only grid sorted by
 * ORDRE, with the grid style built here. Formulaire_Configurer localises, builds the grid and its
 * view, refreshes the count, and only then marks the form loaded so that FilterChanged may filter.
 * Opening, creating and duplicating all go through f_Ouvrir. It passes AffichageActif to
 * frmDetailListeParametrable and reselects the edited list afterwards. _SaisieEnregistree records
 * that a detail was saved with OK or a list was deleted.
 */
using System.Data;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Liste des listes paramétrables du planning (LISTE_PARAMETRABLE, dans leur ordre) ; chacune
    /// s'ouvre, se crée ou se duplique dans frmDetailListeParametrable.
    /// </summary>
    public class frmListeListesParametrables : frmListeRoot
    {
        public frmListeListesParametrables(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        /// <summary>Mode d'affichage du Gantt, passé aux listes ouvertes (leurs restrictions de dates).</summary>
        public claGanttAffichage AffichageActif { get; set; }

        /// <summary>
        /// Read through the planning's dataset on each access.
        /// </summary>
        private dsListeParametrable.LISTE_PARAMETRABLEDataTable Table => _oPlanning.dsListeParametrable.LISTE_PARAMETRABLE;

        public override bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            base.Formulaire_Configurer(p_Mode);
            Formulaire_Localiser();
            Formulaire_Liste_Charger();
            Formulaire_Raffraichir_Liste();
            // Set last, so FilterChanged cannot touch _dv_Liste before the view exists.
            _FormulaireCharge = true;
            return true;
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            Text = _oLocal.GetText(Asy.Id_Res, "_#2501", "Listes paramétrables");
        }

        protected override void Formulaire_Liste_Charger()
        {
            // The style's MappingName equals the table name, which is what makes the DataGrid
            // apply it to the view bound below.
            var w_Style = new DataGridTableStyle { MappingName = Table.TableName, ReadOnly = true, RowHeadersVisible = false };
            w_Style.GridColumnStyles.Add(new VSDataGridTextBoxColumn(0) { HeaderText = "#", MappingName = "ORDRE", Width = 35, ColumnType = eTextBoxColumnType.Integer });
            w_Style.GridColumnStyles.Add(new VSDataGridTextBoxColumn(1) { HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3040", "Libellé"), MappingName = "LIB_LISTE_PARAMETRABLE", Width = 250, Autosize = true });
            gri_Liste.TableStyles.Clear();
            gri_Liste.TableStyles.Add(w_Style);
            // Empty filter, sorted by ORDRE, current rows only, so a row marked deleted by
            // Action_Supprimer drops out of the view.
            _dv_Liste = new DataView(Table, string.Empty, "ORDRE", DataViewRowState.CurrentRows);
            gri_Liste.DataSource = _dv_Liste;
        }

        public override void Formulaire_Raffraichir_Liste(object p_Code = null)
        {
            // A missing view counts as zero. Counts above one use the "#,###" pattern, e.g. 1234
            // shows as 1,234 under an English culture.
            int w_intNombre = _dv_Liste?.Count ?? 0;
            bar_Status_pan_0.Text = w_intNombre > 1 ? _oLocal.GetText(Asy.Id_Res, "_#2792", "%1 éléments trouvés", w_intNombre.ToString("#,###"))
                : w_intNombre == 1 ? _oLocal.GetText(Asy.Id_Res, "_#2793", "1 élément trouvé") : _oLocal.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");
            // With a code, the grid moves to the row whose ID_LISTE_PARAMETRABLE equals it. Equals
            // compares boxed values, so p_Code must be an int like the column.
            for (int i = 0; p_Code != null && i < w_intNombre; i++)
                if (Equals(_dv_Liste[i]["ID_LISTE_PARAMETRABLE"], p_Code))
                    gri_Liste.CurrentRowIndex = i;
            gri_Liste.Refresh();
        }

        public override void FilterChanged()
        {
            // A filter with a syntax error is not applied, but the count is still refreshed.
            if (_FormulaireCharge && !grf_Liste.SyntaxError)
                _dv_Liste.RowFilter = grf_Liste.Filter;
            Formulaire_Raffraichir_Liste();
        }

        public override void Grille_DoubleClick(object sender, VSCellPositionEventArgs e)
        {
            Action_Modifier(false);
        }

        protected override void Action_Nouveau()
        {
            f_Ouvrir(eModeSaisie.Ajout, 0);
        }

        protected override void Action_Modifier(bool p_Dupliquer = false)
        {
            // With no current row or an empty view there is nothing to open.
            if (gri_Liste.CurrentRowIndex < 0 || _dv_Liste.Count == 0)
                return;
            // CurrentRowIndex follows the view's sorted and filtered order, so it indexes
            // _dv_Liste and not the table.
            int w_Id = (int)_dv_Liste[gri_Liste.CurrentRowIndex]["ID_LISTE_PARAMETRABLE"];
            f_Ouvrir(p_Dupliquer ? eModeSaisie.Duplication : _ModeSaisie == eModeSaisie.Consultation ? eModeSaisie.Consultation : eModeSaisie.Modification, w_Id);
        }

        /// <summary>Supprime la liste courante après confirmation.</summary>
        protected override void Action_Supprimer()
        {
            if (gri_Liste.CurrentRowIndex < 0 || _dv_Liste.Count == 0)
                return;
            DataRow w_Row = _dv_Liste[gri_Liste.CurrentRowIndex].Row;
            if (MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#4016", "Êtes-vous sûr de vouloir supprimer la liste paramétrable '%1' ?", (string)w_Row["LIB_LISTE_PARAMETRABLE"]), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Delete marks the row deleted, which drops it from the CurrentRows view.
            w_Row.Delete();
            _SaisieEnregistree = true;
        }

        private void f_Ouvrir(eModeSaisie p_Mode, int p_Id)
        {
            using (var w_frm = new frmDetailListeParametrable(_oBag, _oPlanning, this) { AffichageActif = AffichageActif })
            {
                // The third argument is true only in consultation. _SaisieEnregistree is set only
                // when the detail form returns OK.
                if (w_frm.Formulaire_Configurer(false, p_Mode, p_Mode == eModeSaisie.Consultation, false, p_Id) && w_frm.ShowDialog(this) == DialogResult.OK)
                    _SaisieEnregistree = true;
            }
            // The list is refreshed even after Cancel. For a new list the id passed is 0, so the
            // current row changes only if some row has id 0.
            Formulaire_Raffraichir_Liste(p_Id);
        }
    }
}
