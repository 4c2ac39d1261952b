/*
 * Lists technical elements in a read-only two-column grid: the element label, headed by the
 * LABEL_ELEMENT_TECHNIQUE of one CONFIG_ELEMENT_TECHNIQUE row, and a text setup duration.
 * Formulaire_Configurer stores the activity id, resource code and element number, finds that
 * configuration row and fixes the column names. It then loads the grid, refreshes the status bar
 * and applies the filter before marking the form loaded. Only the edit command stays visible; new,
 * duplicate, delete and reordering buttons are hidden.
 */
using CalreVo.Controls;
using VelneTro;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using System.Runtime.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmListeReglageElementTech : frmListeRoot
    {
        private string _FiltreListe;
        private string _ColumnName_Code;
        private DataTable _TableReglages;
        private int _Id_Activite;
        private string _Cod_Ressource;
        private int _Num_ElementTech;
        /// <summary>
        /// Configuration row found by element number; Reglage_Init_Grille reads its label for a
        /// header, so the lookup has to find a row.
        /// </summary>
        private dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow _RowConfigElementTech;
        /// <summary>
        /// Fixed column names not taken from a typed dataset; the text one is what the second grid
        /// column maps to.
        /// </summary>
        private string _ColumnDureeReglage;
        private string _ColumnTextDureeReglage;
        private string _ColumnCodElementTech;
        private string _ColumnLibElementTech;

        // : Ce constructeur est nécessaire pour le Concepteur Windows Form.
        public frmListeReglageElementTech() : base()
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

        public frmListeReglageElementTech(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
        }

        /// <summary>
        /// Element number is cast to short for the key lookup. Column names are set before
        /// Formulaire_Liste_Charger, because Reglage_Init_Grille maps its columns through them.
        /// Always returns true.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_Id_Activite, string p_Cod_Ressource, int p_Num_ElementTech)
        {
            base.Formulaire_Configurer(p_Mode);

            _Id_Activite = p_Id_Activite;
            _Cod_Ressource = p_Cod_Ressource;
            _Num_ElementTech = p_Num_ElementTech;

            _RowConfigElementTech = _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUE((short)_Num_ElementTech);

            _ColumnDureeReglage = "DUREE_REGLAGE";
            _ColumnTextDureeReglage = "TEXT_DUREE_REGLAGE";
            _ColumnCodElementTech = _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.COD_ELEMENT_TECHNIQUEColumn.ColumnName;
            _ColumnLibElementTech = _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.LIB_ELEMENT_TECHNIQUEColumn.ColumnName;
            _FiltreListe = "";

            // The filter bar is hidden, yet Grille_Filtrer_Liste still reads its SyntaxError and
            // Filter values.
            grf_Liste.Visible = false;

            Formulaire_Localiser();
            Formulaire_Liste_Charger();
            Formulaire_Raffraichir_Liste();
            Grille_Filtrer_Liste();

            // FilterChanged ignores calls until this flag is set.
            _FormulaireCharge = true;
            return true;
        }

        /// <summary>
        /// Text follows the filtered count: 25 rows give "25 éléments trouvés", 1 row the singular
        /// text, 0 rows the empty text; the second panel is cleared.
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

            // Only the edit tooltip is localized, the other list buttons being hidden in
            // Reglage_Ajouter_MenusBoutons.
            ts_btn_Liste_Modifier.ToolTipText = _oLocal.GetText(Asy.Id_Res, "_#2801", "Modifier le réglage");
        }

        protected override void Formulaire_Liste_Charger()
        {
            Reglage_Init_Grille();
            Reglage_Charger_Liste();
            Reglage_Ajouter_MenusBoutons();
        }

        /// <summary>
        /// p_Code is ignored; only the status bar is updated, with no reselection or repaint.
        /// </summary>
        public override void Formulaire_Raffraichir_Liste(object p_Code = null)
        {
            Formulaire_Raffraichir_Barre_Status();
        }

        /// <summary>
        /// Style maps to the ELEMENT_TECHNIQUE table name, so the DataGrid applies it only to a
        /// bound table of that name. The label column is autosized; the duration column stays 150
        /// wide.
        /// </summary>
        private void Reglage_Init_Grille()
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
            oTableStyle.MappingName = _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.TableName;
            oTableStyle.ReadOnly = true;
            oTableStyle.RowHeadersVisible = false;
            oTableStyle.AllowSorting = true;

            {
                ref var withBlock = ref iCol[0];
                withBlock.HeaderText = _RowConfigElementTech.LABEL_ELEMENT_TECHNIQUE;
                withBlock.MappingName = _ColumnLibElementTech;
                withBlock.Width = 150;
                withBlock.Autosize = true;
            }

            {
                ref var withBlock1 = ref iCol[1];
                withBlock1.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1582", "Durée de réglage");
                withBlock1.MappingName = _ColumnTextDureeReglage;
                withBlock1.Width = 150;
                withBlock1.Autosize = false;
            }

            gri_Liste.CalcAutosize();
        }

        private void Reglage_Ajouter_MenusBoutons()
        {
            ts_btn_Liste_Down.Visible = false;
            ts_btn_Liste_Up.Visible = false;
            ts_btn_Liste_Dupliquer.Visible = false;
            ts_btn_Liste_Nouveau.Visible = false;
            ts_btn_Liste_Supprimer.Visible = false;
        }

        private void Reglage_Charger_Liste()
        {
            throw new Exception("Programme Modifié");
        }

        /// <summary>
        /// Joins _FiltreListe with the bar's filter. A bar syntax error or a rejected expression
        /// clears RowFilter, the latter with a warning. Then the status is updated and the first
        /// row selected.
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

        public override void Grille_DoubleClick(object sender, VSCellPositionEventArgs e)
        {
            Action_Modifier();
        }

        protected override void Action_Modifier(bool p_Dupliquer = false)
        {
            throw new Exception("Programme Modifié");
        }
    }
}
