/*
 * Edits the setup times of one operation on one machine as a grid whose rows are the values of a
 * first technical element of the machine and whose columns are either a single duration column or
 * the values of a second element. Formulaire_Configurer must run first: it settles which elements
 * are used, writes their numbers back into the operation-machine record, loads the value lists and
 * existing durations, and fills the grid. Formulaire_Fermer, called once the dialog has closed,
 * rebuilds the duration rows from the grid and saves the record. Both methods rely on the two
 * value arrays, whose order fixes the grid's row and column positions.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Temps de réglage (en heures) d'une opération sur une machine selon la valeur d'un élément
    /// technique de la machine : une ligne par valeur, ou, avec deux éléments, une durée par couple
    /// (les valeurs du second en colonnes). La case des valeurs de référence (celles de la tâche d'où
    /// l'on vient) est mise en évidence. Validé par OK en modification, le tableau remplace les durées
    /// de l'opération et de la machine à la fermeture (Formulaire_Fermer).
    /// </summary>
    public class frmSaisieReglage : Form
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        private eModeSaisie _ModeSaisie;
        private claAppGestionActiviteRessource _oclaActiviteRessource;
        private claAppGestionActiviteRessourceReglage _oclaReglages;
        /// <summary>
        /// One entry per grid row, in grid order; Formulaire_Fermer reads row n of the grid back as
        /// entry n.
        /// </summary>
        private DataRow[] _colValeurs1;
        /// <summary>
        /// One entry per duration column (grid column i + 1); with a single element it holds one
        /// null, which yields exactly one column whose code is empty.
        /// </summary>
        private DataRow[] _colValeurs2;

        internal DataGridView gri_Reglages;
        internal Label lbl_Elements;
        internal Button btn_OK;
        internal Button btn_Annuler;

        public frmSaisieReglage(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            Code_Element_Technique_1 = string.Empty;
            Code_Element_Technique_2 = string.Empty;
            Quantite_Reference = -1;

            lbl_Elements = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            gri_Reglages = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            btn_OK = new Button { Text = _oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK"), DialogResult = DialogResult.OK, Width = 100 };
            btn_Annuler = new Button { Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler"), DialogResult = DialogResult.Cancel, Width = 100 };
            var w_Bas = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            w_Bas.Controls.Add(btn_Annuler);
            w_Bas.Controls.Add(btn_OK);
            Controls.Add(gri_Reglages);
            Controls.Add(lbl_Elements);
            Controls.Add(w_Bas);
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
            ClientSize = new Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        /// <summary>Avec deux éléments, une durée par couple de valeurs ; sinon une par valeur du premier.</summary>
        public bool Gestion_Deux_Elements_Techniques { get; set; }

        /// <summary>Quantité de la tâche d'où l'on vient ; elle ne change pas un temps de réglage.</summary>
        public int Quantite_Reference { get; set; }

        /// <summary>Valeurs des éléments de la tâche d'où l'on vient : leur case est mise en évidence.</summary>
        public string Code_Element_Technique_1 { get; set; }

        public string Code_Element_Technique_2 { get; set; }

        /// <summary>
        /// Prépare le tableau des durées de l'opération sur la machine ; faux, avec un message, quand
        /// la machine ne porte pas assez d'éléments techniques.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_ModeSaisie, ref claAppGestionActivite p_oclaActivite, ref claAppGestionRessource p_oclaRessource, ref claAppGestionActiviteRessource p_oclaActiviteRessource, ref claAppGestionActiviteRessourceReglage p_oclaReglages)
        {
            _ModeSaisie = p_ModeSaisie;
            _oclaActiviteRessource = p_oclaActiviteRessource;
            _oclaReglages = p_oclaReglages;
            var w_Enregistrement = _oclaActiviteRessource.Enregistrement;
            // The sources must be loaded before they are counted or looked up by ID below.
            _oclaActiviteRessource.ChargeDatasetSources(true);
            int w_intElements = Gestion_Deux_Elements_Techniques ? 2 : 1;
            if (_oclaActiviteRessource.CompteSources() < w_intElements)
            {
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, null, "La machine « %1 » ne porte pas assez d'éléments techniques.", p_oclaRessource.Libelle), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Un élément retenu que la machine ne porte plus laisse la place à la première source.
            string w_strType = _oclaActiviteRessource.Type_SourceByID(1);
            // The stored element number is turned into a source ID; -1 means it is not among the
            // machine's sources, so ID 1 is taken and its number is written back.
            int w_idElement1 = _oclaActiviteRessource.getIDFromDataSource(w_strType, w_Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1);
            if (w_idElement1 == -1)
                w_idElement1 = 1;
            w_Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1 = (short)_oclaActiviteRessource.Num_SourceByID(w_idElement1);
            int w_idElement2 = -1;
            if (Gestion_Deux_Elements_Techniques)
            {
                w_idElement2 = _oclaActiviteRessource.getIDFromDataSource(w_strType, w_Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_2);
                // The second element must differ from the first: with element 1 at ID 1 and the
                // stored second also resolving to ID 1, ID 2 is taken; with element 1 at ID 3 and
                // no stored second, ID 1 is taken.
                if (w_idElement2 == -1 || w_idElement2 == w_idElement1)
                    w_idElement2 = w_idElement1 == 1 ? 2 : 1;
                w_Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_2 = (short)_oclaActiviteRessource.Num_SourceByID(w_idElement2);
            }
            else
                w_Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_2 = 0;

            lbl_Elements.Text = _oclaActiviteRessource.LibelleComplet_SourceByID(w_idElement1) + (Gestion_Deux_Elements_Techniques ? "   x   " + _oclaActiviteRessource.LibelleComplet_SourceByID(w_idElement2) : string.Empty);
            _colValeurs1 = _oclaActiviteRessource.getDatas_Element(w_strType, w_Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1);
            _colValeurs2 = Gestion_Deux_Elements_Techniques
                ? _oclaActiviteRessource.getDatas_Element(w_strType, w_Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_2)
                : new DataRow[] { null };
            f_Charger_Grille(p_oclaActivite.Enregistrement.COD_ACTIVITE, p_oclaRessource.Enregistrement.COD_RESSOURCE);

            btn_OK.Visible = _ModeSaisie != eModeSaisie.Consultation;
            // In consultation the grid is read-only and OK is hidden, so only Cancel can close it
            // and Formulaire_Fermer saves nothing.
            gri_Reglages.ReadOnly = _ModeSaisie == eModeSaisie.Consultation;
            Text = _oBag.Local.GetText(Asy.Id_Res, null, "Temps de réglage pour l'opération « %1 » sur la machine « %2 »", p_oclaActivite.Enregistrement.LIB_ACTIVITE, p_oclaRessource.Enregistrement.LIB_RESSOURCE);
            return true;
        }

        /// <summary>
        /// Null maps to an empty code, which is how the single-element sentinel column is matched
        /// and saved.
        /// </summary>
        private static string f_Code(DataRow p_Valeur) => p_Valeur == null ? string.Empty : Convert.ToString(p_Valeur["COD_ELEMENT_TECHNIQUE"]);

        private void f_Charger_Grille(string p_strCodeActivite, string p_strCodeRessource)
        {
            gri_Reglages.Columns.Clear();
            gri_Reglages.Columns.Add("VALEUR", string.Empty);
            // Column 0 holds the row labels and is never edited; duration columns start at index
            // 1.
            gri_Reglages.Columns[0].ReadOnly = true;
            foreach (DataRow w_Valeur2 in _colValeurs2)
            {
                int w_intColonne = gri_Reglages.Columns.Add(f_Code(w_Valeur2), w_Valeur2 == null ? _oBag.Local.GetText(Asy.Id_Res, null, "Durée (h)") : Convert.ToString(w_Valeur2["LIB_ELEMENT_TECHNIQUE"]));
                gri_Reglages.Columns[w_intColonne].ValueType = typeof(double);
            }
            _oclaReglages.Charger(p_strCodeActivite, p_strCodeRessource);
            var w_colDurees = _oclaReglages.Enregistrements;
            foreach (DataRow w_Valeur1 in _colValeurs1)
            {
                int w_intLigne = gri_Reglages.Rows.Add();
                DataGridViewRow w_Ligne = gri_Reglages.Rows[w_intLigne];
                w_Ligne.Cells[0].Value = w_Valeur1["LIB_ELEMENT_TECHNIQUE"];
                for (int i = 0; i < _colValeurs2.Length; i++)
                {
                    // A missing second code is read as empty, so in single-element mode stored
                    // rows match the sentinel column; this match compares codes exactly, unlike
                    // the highlight test below.
                    var w_Duree = w_colDurees.FirstOrDefault(r => r.COD_ELEMENT_TECHNIQUE_1 == f_Code(w_Valeur1) && (r.COD_ELEMENT_TECHNIQUE_2 ?? string.Empty) == f_Code(_colValeurs2[i]));
                    // A cell with no stored duration stays empty and is skipped at save time.
                    w_Ligne.Cells[i + 1].Value = w_Duree == null ? (object)null : w_Duree.DUREE_REGLAGE;
                    // Case-insensitive; in single-element mode only the first code must equal the
                    // reference value.
                    if (string.Equals(f_Code(w_Valeur1), Code_Element_Technique_1, StringComparison.CurrentCultureIgnoreCase)
                        && (!Gestion_Deux_Elements_Techniques || string.Equals(f_Code(_colValeurs2[i]), Code_Element_Technique_2, StringComparison.CurrentCultureIgnoreCase)))
                        w_Ligne.Cells[i + 1].Style.BackColor = Color.Khaki;
                }
            }
        }

        /// <summary>Validé en modification, le tableau remplace les durées de réglage de l'opération sur la machine ; le mode est enregistré avec elles.</summary>
        public void Formulaire_Fermer()
        {
            if (_ModeSaisie == eModeSaisie.Consultation || DialogResult != DialogResult.OK)
                return;
            // Commits a cell still being edited so its value is read below.
            gri_Reglages.EndEdit();
            var w_Enregistrement = _oclaActiviteRessource.Enregistrement;
            var w_Table = _oPlanning.dsActiviteRessourceReglage.ACTIVITE_RESSOURCE_REGLAGE;
            // Existing durations are removed before rows are added, so the grid becomes the whole
            // set rather than being merged with it.
            _oclaReglages.Supprimer();
            for (int w_intLigne = 0; w_intLigne < _colValeurs1.Length; w_intLigne++)
            {
                for (int i = 0; i < _colValeurs2.Length; i++)
                {
                    // Grid row index equals the _colValeurs1 index because rows were added in that
                    // order; i + 1 skips the label column.
                    object w_Valeur = gri_Reglages.Rows[w_intLigne].Cells[i + 1].Value;
                    // Empty cells produce no row, so clearing a cell removes that duration.
                    if (w_Valeur == null || w_Valeur == DBNull.Value)
                        continue;
                    var w_Row = w_Table.NewACTIVITE_RESSOURCE_REGLAGERow();
                    w_Row.COD_ACTIVITE = _oclaActiviteRessource.Code_Activite;
                    w_Row.COD_RESSOURCE = w_Enregistrement.COD_RESSOURCE;
                    // Element numbers come from the record as settled in Formulaire_Configurer.
                    w_Row.NUM_ELEMENT_TECHNIQUE_1 = w_Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1;
                    w_Row.COD_ELEMENT_TECHNIQUE_1 = f_Code(_colValeurs1[w_intLigne]);
                    w_Row.NUM_ELEMENT_TECHNIQUE_2 = w_Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_2;
                    w_Row.COD_ELEMENT_TECHNIQUE_2 = f_Code(_colValeurs2[i]);
                    w_Row.DUREE_REGLAGE = Convert.ToDouble(w_Valeur);
                    w_Table.AddACTIVITE_RESSOURCE_REGLAGERow(w_Row);
                }
            }
            int w_intChamp = -1;
            // The record is saved only when Valider succeeds; the field index it returns by
            // reference is not used here.
            if (_oclaActiviteRessource.Valider(ref w_intChamp))
                _oclaActiviteRessource.Enregistrer();
        }
    }
}
