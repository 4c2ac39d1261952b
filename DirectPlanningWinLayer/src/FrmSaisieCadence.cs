/*
 * Edits the production rates of one operation on one machine: up to six quantity ranges, each with
 * its own rate, kept on the activity-resource record, plus an optional grid of rate coefficients
 * keyed by one or two technical elements, kept as cadence records. The caller constructs the form,
 * sets the one-element or two-element flag and the reference values, then calls
 * Formulaire_Configurer, which fills the boxes, resolves the elements, builds and loads the grid
 * and applies the highlights. Range and rate boxes write into the record from their Validated
 * handlers, and grid cells write into the cadence object from CellValidating. Closing runs
 * formulaire_Valider, which can cancel the close, and Formulaire_Fermer saves the four business
 * objects. The _blnInitialisationGrille flag silences the grid handlers whenever the code itself
 * rebuilds or blanks the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class frmSaisieCadence : Form
    {
        /// <summary>
        /// Services bag whose Local.GetText supplies the localized labels and messages; it is also
        /// handed to the element picker.
        /// </summary>
        private claBag _oBag;
        private ClaAppPlanning _oPlanning;
        private DataView _dv_Liste;
        /// <summary>
        /// Keys of the activity and the resource, copied from their records in
        /// Formulaire_Configurer and used to load, add, clear and purge the cadence records of this
        /// pair.
        /// </summary>
        private string _strCodeActivite;
        private string _strCodeRessource;

        /// <summary>
        /// Number of the technical element shown on the rows (1) and on the columns (2); paired
        /// with the type fields below, it identifies a source of _oclaActiviteRessource and is
        /// written back to the record's PASSAGE_1 and PASSAGE_2 fields.
        /// </summary>
        private int _intNumElementTechnique_1;
        private int _intNumElementTechnique_2;

        /// <summary>
        /// Source type of each element; an empty type for element 2 means no second element has
        /// been chosen yet, and both pickers treat that case as a free change needing no
        /// confirmation.
        /// </summary>
        private string _strTypeElementTechnique_1;
        private string _strTypeElementTechnique_2;

        /// <summary>
        /// Grid mode flags. Wherever both are tested, two-element mode wins, and with neither set
        /// the grid, information and element panels stay hidden.
        /// </summary>
        private bool _blnGestion2Elements;
        private bool _blnGestion1Element;
        /// <summary>
        /// Rows built from the element sources: Code_Element, Lib_Element, then C1 alone in
        /// one-element mode, or one text column C1..Cn per column element in two-element mode.
        /// </summary>
        private DataTable _dtReglages;
        /// <summary>
        /// _TabCol maps each code of element 2 to its column name "Cn", and _TabColLibelle maps
        /// that name to the label used as column header. Both are built only in two-element mode.
        /// </summary>
        private SortedList<string, string> _TabCol;
        private SortedList<string, string> _TabColLibelle;

        /// <summary>
        /// Business objects passed in by Formulaire_Configurer: the cadence object holds the
        /// coefficient records, and the activity-resource object holds the ranges, the rates and
        /// the chosen elements.
        /// </summary>
        private claAppGestionActiviteRessourceCadence _oclaGestion_Cadences;
        private claAppGestionRessource _oclaRessource;
        private claAppGestionActivite _oclaActivite;
        private claAppGestionActiviteRessource _oclaActiviteRessource;

        private bool _blnTab;
        private bool _blnAltTab;
        /// <summary>
        /// While true, the grid handlers return at once and both code lookups return empty strings,
        /// so rebuilding or blanking the grid in code is not taken for user input.
        /// </summary>
        private bool _blnInitialisationGrille;
        /// <summary>
        /// In TOP mode every input is read-only, the erase button is disabled and both element
        /// pickers return before they open.
        /// </summary>
        private eModeSaisie _ModeSaisie;
        /// <summary>
        /// Quantity whose range is highlighted in the rates row; the default -1, or any value of 0
        /// or below, turns the highlight off.
        /// </summary>
        private int _intQuantite_Reference;
        /// <summary>
        /// Codes of the coefficient cell to highlight in the grid; an empty element-1 code, or an
        /// empty element-2 code in two-element mode, turns that highlight off.
        /// </summary>
        private string _strCodeElementTechnique_1;
        private string _strCodeElementTechnique_2;

        /// <summary>
        /// _oBag has to be stored before Formulaire_Initialiser, since localizing the labels reads
        /// it. Both mode flags start false, so the form opens in its compact range-only layout at
        /// height 180.
        /// </summary>
        public frmSaisieCadence(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            _blnGestion2Elements = false;
            _intNumElementTechnique_1 = 1;
            _intNumElementTechnique_2 = 2;
            _intQuantite_Reference = -1;
            _strCodeElementTechnique_1 = string.Empty;
            _strCodeElementTechnique_2 = string.Empty;
            this.InitializeComponent();
            this.Formulaire_Initialiser();
        }

        /// <summary>
        /// The setter re-runs localization and layout. Set it before Formulaire_Configurer, which
        /// reads it to pick the second element and to decide whether the grid is built at all.
        /// </summary>
        public bool Gestion_Deux_Elements_Techniques
        {
            get
            {
                return _blnGestion2Elements;
            }

            set
            {
                _blnGestion2Elements = value;
                this.Formulaire_Initialiser();
            }
        }

        /// <summary>
        /// Same as the two-element flag: the setter re-runs localization and layout, and the value
        /// has to be in place before Formulaire_Configurer runs.
        /// </summary>
        public bool Gestion_Un_Element_Technique
        {
            get
            {
                return _blnGestion1Element;
            }

            set
            {
                _blnGestion1Element = value;
                this.Formulaire_Initialiser();
            }
        }

        /// <summary>
        /// Read by Formulaire_Positionne_Quantite_Reference during Formulaire_Configurer, so it has
        /// to be set before that call to have any effect.
        /// </summary>
        public int Quantite_Reference
        {
            get
            {
                return _intQuantite_Reference;
            }

            set
            {
                _intQuantite_Reference = value;
            }
        }

        /// <summary>
        /// Element-1 code of the coefficient to highlight. Formulaire_Positionne_Reference compares
        /// it with the row codes, ignoring case, kana type and width.
        /// </summary>
        public string Code_Element_Technique_1
        {
            get
            {
                return _strCodeElementTechnique_1;
            }

            set
            {
                _strCodeElementTechnique_1 = value;
            }
        }

        /// <summary>
        /// Element-2 code of the coefficient to highlight, compared with the column codes in the
        /// same way; only used in two-element mode.
        /// </summary>
        public string Code_Element_Technique_2
        {
            get
            {
                return _strCodeElementTechnique_2;
            }

            set
            {
                _strCodeElementTechnique_2 = value;
            }
        }

        /// <summary>
        /// Binds the form to one activity and resource pair and fills it. Returns false only when a
        /// stored element no longer matches any source and the user declines the resulting clear of
        /// the grid; otherwise returns true. The fields hold the objects passed in, so every later
        /// edit changes the caller's instances.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_ModeSaisie, ref claAppGestionActivite p_oclaActivite, ref claAppGestionRessource p_oclaRessource, ref claAppGestionActiviteRessource p_oclaActiviteRessource, ref claAppGestionActiviteRessourceCadence p_oclaRessouceCadence)
        {
            _ModeSaisie = p_ModeSaisie;
            _oclaRessource = p_oclaRessource;
            _oclaActivite = p_oclaActivite;
            _oclaActiviteRessource = p_oclaActiviteRessource;
            _strCodeActivite = _oclaActivite.Enregistrement.COD_ACTIVITE;
            _strCodeRessource = _oclaRessource.Enregistrement.COD_RESSOURCE;
            _oclaGestion_Cadences = p_oclaRessouceCadence;

            // The default rate is the resource's average rate. A positive rate on the
            // activity-resource record replaces it, and only then are ranges 2-6 and rates 2-6
            // loaded, each one only when its column is not null.
            txt_Cadence_1.BoxText = _oclaRessource.Enregistrement.CADENCE_MOYENNE.ToString();

            if (_oclaActiviteRessource.Enregistrement.CADENCE > 0)
            {
                txt_Cadence_1.BoxText = _oclaActiviteRessource.Enregistrement.CADENCE.ToString();

                if (!_oclaActiviteRessource.Enregistrement.IsCADENCE_2Null())
                    txt_Cadence_2.BoxText = _oclaActiviteRessource.Enregistrement.CADENCE_2.ToString();

                if (!_oclaActiviteRessource.Enregistrement.IsCADENCE_3Null())
                    txt_Cadence_3.BoxText = _oclaActiviteRessource.Enregistrement.CADENCE_3.ToString();

                if (!_oclaActiviteRessource.Enregistrement.IsCADENCE_4Null())
                    txt_Cadence_4.BoxText = _oclaActiviteRessource.Enregistrement.CADENCE_4.ToString();

                if (!_oclaActiviteRessource.Enregistrement.IsCADENCE_5Null())
                    txt_Cadence_5.BoxText = _oclaActiviteRessource.Enregistrement.CADENCE_5.ToString();

                if (!_oclaActiviteRessource.Enregistrement.IsCADENCE_6Null())
                    txt_Cadence_6.BoxText = _oclaActiviteRessource.Enregistrement.CADENCE_6.ToString();

                if (!_oclaActiviteRessource.Enregistrement.IsQUANTITE_2Null())
                    txt_Plage_2.BoxText = _oclaActiviteRessource.Enregistrement.QUANTITE_2.ToString();

                if (!_oclaActiviteRessource.Enregistrement.IsQUANTITE_3Null())
                    txt_Plage_3.BoxText = _oclaActiviteRessource.Enregistrement.QUANTITE_3.ToString();

                if (!_oclaActiviteRessource.Enregistrement.IsQUANTITE_4Null())
                    txt_Plage_4.BoxText = _oclaActiviteRessource.Enregistrement.QUANTITE_4.ToString();

                if (!_oclaActiviteRessource.Enregistrement.IsQUANTITE_5Null())
                    txt_Plage_5.BoxText = _oclaActiviteRessource.Enregistrement.QUANTITE_5.ToString();

                if (!_oclaActiviteRessource.Enregistrement.IsQUANTITE_6Null())
                    txt_Plage_6.BoxText = _oclaActiviteRessource.Enregistrement.QUANTITE_6.ToString();
            }

            // The sources are loaded here, before the ID lookups below read them.
            _oclaActiviteRessource.ChargeDatasetSources(false);

            // récupération de l'identifiant du premier element
            int idElement1 = 0;

            int idElement2 = 0;


            // Gestion du premier element

            if (_oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1 > 0)
            {
                // On récupère le premier element de l'enregistrement

                _strTypeElementTechnique_1 = _oclaActiviteRessource.Enregistrement.TYPE_DATA_PASSAGE_1;
                _intNumElementTechnique_1 = _oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1;
                idElement1 = _oclaActiviteRessource.getIDFromDataSource(_strTypeElementTechnique_1, (short)_intNumElementTechnique_1);

                // -1 means no source matches the stored type and number, so element 1 falls back
                // to source ID 1 and the stale coefficients are cleared once the user confirms.
                if (idElement1 == -1) // pas de data tables correspondant aux paramêtres recus de la composition du Datagrid
                {
                    _strTypeElementTechnique_1 = _oclaActiviteRessource.Type_SourceByID(1);
                    _intNumElementTechnique_1 = _oclaActiviteRessource.Num_SourceByID(1);
                    idElement1 = 1;

                    if (!f_Effacer_Tout(true))
                    {
                        return false;
                    }
                }
            }
            else // on récupère la première source
            {
                // With no stored element, source ID 1 is taken and written into the record so that
                // it is saved with it.
                _strTypeElementTechnique_1 = _oclaActiviteRessource.Type_SourceByID(1);
                _intNumElementTechnique_1 = _oclaActiviteRessource.Num_SourceByID(1);
                _oclaActiviteRessource.Enregistrement.TYPE_DATA_PASSAGE_1 = _strTypeElementTechnique_1;
                _oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1 = (short)_oclaActiviteRessource.Num_SourceByID(1);
                idElement1 = 1;
            }

            // The label comes from the resolved ID; when element 1 was not stored, that ID is 1.
            txt_Element_Technique_1.BoxText = _oclaActiviteRessource.LibelleComplet_SourceByID(idElement1);

            // Gestion du deuxième elément

            _strTypeElementTechnique_2 = _oclaActiviteRessource.Enregistrement.TYPE_DATA_PASSAGE_2;

            // Element 2 is resolved the same way, but its defaults come from the source that
            // follows element 1. Example: element 1 at ID 3 gives element 2 at ID 4.
            if (_oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_2 > 0)
            {
                _strTypeElementTechnique_2 = _oclaActiviteRessource.Enregistrement.TYPE_DATA_PASSAGE_2;
                _intNumElementTechnique_2 = _oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_2;
                idElement2 = _oclaActiviteRessource.getIDFromDataSource(_strTypeElementTechnique_2, (short)_intNumElementTechnique_2);

                if (idElement2 == -1) // pas de data tables correspondant aux paramêtres recus de la composition du Datagrid
                {
                    // An unmatched element 2 falls back to the source after element 1, again only
                    // after the user confirms the clear.
                    idElement2 = idElement1 + 1;
                    _strTypeElementTechnique_2 = _oclaActiviteRessource.Type_SourceByID(idElement2);
                    _intNumElementTechnique_2 = _oclaActiviteRessource.Num_SourceByID(idElement2);

                    if (!f_Effacer_Tout(true))
                    {
                        return false;
                    }
                }
            }
            else// on récupère la première source dans le cas ou il n'ya pas de deuxième element technique
            if (!_blnGestion2Elements)
            {
                // Single-element mode with nothing stored: the record keeps no second element, and
                // idElement2 stays 0 for the label lookup below.
                _oclaActiviteRessource.Enregistrement.TYPE_DATA_PASSAGE_2 = "";
                _oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_2 = 0;
            }
            else
            {
                // Two-element mode with nothing stored: source idElement1 + 1 is taken and written
                // into the record.
                idElement2 = idElement1 + 1;
                _strTypeElementTechnique_2 = _oclaActiviteRessource.Type_SourceByID(idElement2);
                _intNumElementTechnique_2 = _oclaActiviteRessource.Num_SourceByID(idElement2);
                _oclaActiviteRessource.Enregistrement.TYPE_DATA_PASSAGE_2 = _strTypeElementTechnique_2;
                _oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_2 = (short)_oclaActiviteRessource.Num_SourceByID(idElement2);
            }

            txt_Element_Technique_2.BoxText = _oclaActiviteRessource.LibelleComplet_SourceByID(idElement2);

            // Positionnement de la quantité de référence
            Formulaire_Positionne_Quantite_Reference();

            // The grid is built only when a mode is set. Formulaire_Positionne_Reference runs last
            // because it reads the loaded rows.
            if (_blnGestion1Element | _blnGestion2Elements)
            {
                Formulaire_Initialiser_Grille();
                Formulaire_Charger_Grille();
                Formulaire_Positionne_Reference();
            }

            // The read-only chain is computed again now that the boxes hold the loaded values.
            Formulaire_Gestion_Controle();

            // The rate label is localized again, this time with the resource's unit, replacing the
            // unit-less text set by Formulaire_Localiser.
            txt_Cadence_1.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2877", "Cadences (en %1 /h)", _oclaRessource.Libelle_Unite_Oeuvre_Cadence);

            Text = _oBag.Local.GetText(Asy.Id_Res, "_#1426", "Cadences pour l'opération « %1 » sur la machine « %2 »", _oclaActivite.Enregistrement.LIB_ACTIVITE, _oclaRessource.Enregistrement.LIB_RESSOURCE);

            return true;
        }

        /// <summary>
        /// Validates and saves the activity, the resource, the cadences and the activity-resource
        /// objects, in that order; any object whose Valider returns false is skipped. The result
        /// code filled through ref is not read. All four references are then set to null.
        /// </summary>
        public void Formulaire_Fermer()
        {
            int intResultat_Validation = -1;

            if (_oclaActivite.Valider(ref intResultat_Validation))
                _oclaActivite.Enregistrer();

            int intResultat_Besoin = -1;

            if (_oclaRessource.Valider(ref intResultat_Besoin))
                _oclaRessource.Enregistrer();

            int intResultat_OperationRessource = -1;

            if (_oclaGestion_Cadences.Valider(ref intResultat_OperationRessource))
                _oclaGestion_Cadences.Enregistrer();

            int intResultat_ActiviteRessource = -1;

            if (_oclaActiviteRessource.Valider(ref intResultat_ActiviteRessource))
                _oclaActiviteRessource.Enregistrer();

            _oclaActivite = null;
            _oclaActiviteRessource = null;
            _oclaGestion_Cadences = null;
            _oclaRessource = null;
        }

        /// <summary>
        /// Runs from the constructor and again each time a mode flag is set.
        /// </summary>
        private void Formulaire_Initialiser()
        {
            Formulaire_Localiser();
            Formulaire_Gestion_Affichage();
        }

        /// <summary>
        /// The element labels and the explanatory text depend on the mode; when neither flag is
        /// set, those controls keep their designer text.
        /// </summary>
        private void Formulaire_Localiser()
        {
            txt_Plage_1.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2876", "Plages de quantités");
            txt_Cadence_1.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2877", "Cadences (en %1 /h)", "");
            ts_btn_Effacer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2923", "Tout effacer");
            ts_btn_Effacer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#2923", "Tout effacer");

            if (_blnGestion2Elements)
            {
                txt_Element_Technique_1.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1427", "Premier élément :");
                txt_Element_Technique_2.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1428", "Second élément :");
                lbl_Informations.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1429", "Veuillez saisir ci-dessous les coefficients de réduction/majoration des cadences, en fonction des deux données techniques spécifiées. Si vous laissez le coefficient à blanc, la cadence ne sera pas altérée.");
            }
            else if (_blnGestion1Element)
            {
                txt_Element_Technique_1.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3618", "Donnée technique");
                lbl_Informations.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1431", "Veuillez saisir ci-dessous les coefficients de réduction/majoration des cadences, en fonction de la donnée technique spécifiée. Si vous laissez le coefficient à blanc, la cadence ne sera pas altérée.");
            }
            btn_Fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
        }

        /// <summary>
        /// Columns and rows are cleared and rebuilt with the flag raised, so the cell handlers
        /// ignore the work. The DataTable is rebuilt first because the two-element columns are read
        /// from the _TabCol it fills.
        /// </summary>
        private void Formulaire_Initialiser_Grille()
        {
            _blnInitialisationGrille = true;
            f_Contruit_DataTable();
            gri_Reglages.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            gri_Reglages.RowHeadersVisible = true;
            gri_Reglages.SuspendLayout();

            gri_Reglages.Rows.Clear();
            gri_Reglages.Columns.Clear();
            if (_blnGestion2Elements)
                Formulaire_Initialiser_Grille_2_Elements();
            else if (_blnGestion1Element)
                Formulaire_Initialiser_Grille_1_Element();
            gri_Reglages.ResumeLayout();
            _blnInitialisationGrille = false;
        }

        /// <summary>
        /// Three columns: two hidden ones that carry each row's element, then C1, the coefficient
        /// column, which fills the remaining width.
        /// </summary>
        private void Formulaire_Initialiser_Grille_1_Element()
        {
            gri_Reglages.ColumnCount = 3;
            gri_Reglages.Columns[0].ValueType = typeof(string);
            gri_Reglages.Columns[0].DataPropertyName = "Lib_Element";
            gri_Reglages.Columns[0].Width = 0;
            gri_Reglages.Columns[0].HeaderText = "";
            gri_Reglages.Columns[0].ReadOnly = true;
            gri_Reglages.Columns[0].Visible = false;
            gri_Reglages.Columns[1].ValueType = typeof(string);
            gri_Reglages.Columns[1].DataPropertyName = "Code_Element";
            gri_Reglages.Columns[1].Width = 0;
            gri_Reglages.Columns[1].Visible = false;
            gri_Reglages.Columns[1].HeaderText = txt_Element_Technique_1.BoxText;
            gri_Reglages.Columns[1].ReadOnly = true;
            gri_Reglages.Columns[2].ValueType = typeof(string);
            gri_Reglages.Columns[2].DataPropertyName = "C1";
            gri_Reglages.Columns[2].Width = 150;
            gri_Reglages.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gri_Reglages.Columns[2].HeaderText = _oBag.Local.GetText(Asy.Id_Res, "_#1432", "Coefficient de réduction/majoration de la cadence");
            gri_Reglages.Columns[1].ReadOnly = false;
        }

        /// <summary>
        /// Two hidden columns, then one editable column per entry of _TabCol. The loop walks C1,
        /// C2, ... and stops at the first missing name, so grid column i+1 holds Ci. Example:
        /// column codes X and Y give {X:C1, Y:C2}, four columns, with C1 at index 2 and C2 at index
        /// 3.
        /// </summary>
        private void Formulaire_Initialiser_Grille_2_Elements()
        {
            bool blnTerminer = false;

            gri_Reglages.ColumnCount = _TabCol.Count + 2;
            gri_Reglages.Columns[0].ValueType = typeof(string);
            gri_Reglages.Columns[0].DataPropertyName = "Lib_Element";
            gri_Reglages.Columns[0].Width = 0;
            gri_Reglages.Columns[0].HeaderText = "";
            gri_Reglages.Columns[0].ReadOnly = true;
            gri_Reglages.Columns[0].Visible = false;
            gri_Reglages.Columns[1].ValueType = typeof(string);
            gri_Reglages.Columns[1].DataPropertyName = "Code_Element";
            gri_Reglages.Columns[1].Width = 0;
            gri_Reglages.Columns[1].Visible = false;
            gri_Reglages.Columns[1].HeaderText = txt_Element_Technique_1.BoxText;
            gri_Reglages.Columns[1].ReadOnly = true;

            int i = 1;

            while (!blnTerminer)
            {
                if (_TabCol.ContainsValue("C" + i.ToString()))
                {
                    gri_Reglages.Columns[i + 1].ValueType = typeof(string);
                    gri_Reglages.Columns[i + 1].DataPropertyName = "C" + i.ToString();
                    gri_Reglages.Columns[i + 1].Width = 150;
                    gri_Reglages.Columns[i + 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                    gri_Reglages.Columns[i + 1].HeaderText = _TabColLibelle["C" + i.ToString()];
                    gri_Reglages.Columns[i + 1].ReadOnly = false;
                    // This sets the edit mode of the whole grid, not of the column: cells enter
                    // edit mode only when code calls BeginEdit, which gri_Reglages_CellEnter does.
                    gri_Reglages.Columns[i + 1].DataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
                    i += 1;
                }
                else
                {
                    blnTerminer = true;
                }
            }
        }

        /// <summary>
        /// The grid is not data-bound. Each DataTable row is copied with Rows.Add(ItemArray), so
        /// grid column k receives DataTable column k whatever its DataPropertyName says: cell 0
        /// holds the element code and cell 1 its label. f_Recupere_Code_ElementTech_1 and the row
        /// headers rely on that order.
        /// </summary>
        private void Formulaire_Charger_Grille()
        {
            f_Charger_DataTable();

            _dv_Liste = new DataView();
            _dv_Liste.Table = _dtReglages;
            _dv_Liste.Sort = "";
            _dv_Liste.AllowEdit = true;

            _dtReglages.DefaultView.AllowEdit = true;
            gri_Reglages.Rows.Clear();

            foreach (DataRow dr in _dtReglages.Rows)
                gri_Reglages.Rows.Add(dr.ItemArray);

            // The first coefficient cell is selected when the grid has rows.
            if (gri_Reglages.Rows.Count > 0)
            {
                gri_Reglages.Rows[0].Selected = true;
                if (gri_Reglages.Rows[0].Cells.Count > 2)
                    gri_Reglages.Rows[0].Cells[2].Selected = true;
            }

            // Programmatic sort mode stops header clicks from reordering rows, so grid row i keeps
            // matching DataTable row i, which Formulaire_Positionne_Reference relies on.
            foreach (var col in gri_Reglages.Columns)
                ((DataGridViewColumn)col).SortMode = DataGridViewColumnSortMode.Programmatic;
        }

        /// <summary>
        /// Highlights the rate of the range that contains the reference quantity. It scans from
        /// range 6 down to 1 and stops at the first range whose start is positive and not above the
        /// reference. Example: ranges 1, 100 and 500 with reference 300: ranges 6-3 are shaded
        /// LemonChiffon, then range 2 (100 &lt;= 300) gets yellow on red and the scan stops.
        /// </summary>
        private void Formulaire_Positionne_Quantite_Reference()
        {
            int i;
            if (_intQuantite_Reference <= 0)
                return;
            for (i = 6; i >= 1; i -= 1)
            {
                // Lookup by name in a ControlCollection ignores case, so "txt_plage_" finds
                // txt_Plage_i. Empty ranges read 0 and never match.
                if ((int)((CalreVo.Controls.VSTextBox)pnl_Cadences.Controls["txt_plage_" + i.ToString()]).Value > 0 && (int)((CalreVo.Controls.VSTextBox)pnl_Cadences.Controls["txt_plage_" + i.ToString()]).Value <= _intQuantite_Reference)
                {
                    ((CalreVo.Controls.VSTextBox)pnl_Cadences.Controls["txt_Cadence_" + i.ToString()]).BoxRoBackColor = Color.Yellow;
                    ((CalreVo.Controls.VSTextBox)pnl_Cadences.Controls["txt_Cadence_" + i.ToString()]).BoxRoForeColor = Color.Red;
                    return;
                }
                else
                    ((CalreVo.Controls.VSTextBox)pnl_Cadences.Controls["txt_Cadence_" + i.ToString()]).BoxRoBackColor = Color.LemonChiffon;
            }
        }

        /// <summary>
        /// Finds the cell whose row code, and in two-element mode whose column code, equal the
        /// reference codes, ignoring case. It colours that cell and selects the cell after it. In
        /// one-element mode the first coefficient column of the matching row is used. The search
        /// stops at the first match.
        /// </summary>
        private void Formulaire_Positionne_Reference()
        {
            int i = 0;
            if (_strCodeElementTechnique_1.Trim().Length == 0 || (_blnGestion2Elements && _strCodeElementTechnique_2.Trim().Length == 0))
                return;
            int ic;
            string s1, s2;
            bool blnTrouve = false;
            foreach (DataRow dr in _dtReglages.Rows)
            {
                s1 = f_Recupere_Code_ElementTech_1(i);
                // Coefficient cells start at column 2. Row i of the grid is taken to be row i of
                // _dtReglages, which holds while the grid is filled in table order and never
                // sorted.
                for (ic = 2; ic <= gri_Reglages.Rows[i].Cells.Count - 1; ic++)
                {
                    if (_blnGestion2Elements)
                    {
                        s2 = f_Recupere_Code_ElementTech_2(ic);
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(s1, _strCodeElementTechnique_1, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        {
                            if (CultureInfo.CurrentCulture.CompareInfo.Compare(s2, _strCodeElementTechnique_2, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                            {
                                SelectNextCell(i, ic);
                                gri_Reglages.Rows[i].Cells[ic].Style.BackColor = Color.Yellow;
                                gri_Reglages.Rows[i].Cells[ic].Style.ForeColor = Color.Red;
                                blnTrouve = true;
                                break;
                            }
                        }
                    }
                    else if (CultureInfo.CurrentCulture.CompareInfo.Compare(s1, _strCodeElementTechnique_1, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        SelectNextCell(i, ic);
                        gri_Reglages.Rows[i].Cells[ic].Style.BackColor = Color.Yellow;
                        gri_Reglages.Rows[i].Cells[ic].Style.ForeColor = Color.Red;
                        blnTrouve = true;
                        break;
                    }
                }
                if (blnTrouve)
                    return;
                i += 1;
            }
        }

        /// <summary>
        /// Selects the next cell to the right. At the last column it moves to the first coefficient
        /// cell of the next row. On the last row it wraps to row 0 only when that row's index is
        /// above 1.
        /// </summary>
        private void SelectNextCell(int p_intLigne, int p_intCol)
        {
            if (gri_Reglages.ColumnCount > p_intCol + 1)
            {
                gri_Reglages.Rows[p_intLigne].Cells[p_intCol + 1].Selected = true;
                return;
            }
            else if (gri_Reglages.RowCount > p_intLigne + 1)
            {
                gri_Reglages.Rows[p_intLigne + 1].Cells[2].Selected = true;
                return;
            }
            else if ((p_intLigne > 1))
                gri_Reglages.Rows[(0)].Cells[2].Selected = true;
        }

        /// <summary>
        /// Shows or hides the element, grid and information panels for the current mode and sets
        /// the form height: 652 with a grid, 180 without. Layout is suspended so the panels resize
        /// once.
        /// </summary>
        private void Formulaire_Gestion_Affichage()
        {
            SuspendLayout();
            if (_blnGestion1Element | _blnGestion2Elements)
            {
                if (_blnGestion2Elements)
                {
                    pnl_ComboElementTech1.Visible = true;
                    pnl_ComboElementTech2.Visible = true;
                    Height = 652;
                }
                else if (_blnGestion1Element)
                {
                    pnl_ComboElementTech1.Visible = true;
                    pnl_ComboElementTech2.Visible = false;
                    Height = 652;
                }
                pnl_Grille.Visible = true;
                pnl_Information.Visible = true;
            }
            else
            {
                pnl_ComboElementTech1.Visible = false;
                pnl_ComboElementTech2.Visible = false;
                pnl_Grille.Visible = false;
                pnl_Information.Visible = false;
                Height = 180;
            }

            Formulaire_Gestion_Controle();
            ResumeLayout(true);
        }

        /// <summary>
        /// Keeps the ranges and rates a chain filled from left to right. A range opens only when
        /// the rate before it is non-zero, and a rate opens only when its range is non-zero.
        /// Example: rate 1 = 120, range 2 = 100, rate 2 = 0 leaves range 2 and rate 2 editable and
        /// range 3 onward read-only. This branch never changes the grid, the element boxes or the
        /// erase button.
        /// </summary>
        private void Formulaire_Gestion_Controle()
        {
            if (_ModeSaisie == eModeSaisie.TOP)
            {
                txt_Cadence_1.ReadOnly = true;
                txt_Cadence_2.ReadOnly = true;
                txt_Cadence_3.ReadOnly = true;
                txt_Cadence_4.ReadOnly = true;
                txt_Cadence_5.ReadOnly = true;
                txt_Cadence_6.ReadOnly = true;
                gri_Reglages.ReadOnly = true;
                txt_Element_Technique_1.ReadOnly = true;
                txt_Element_Technique_2.ReadOnly = true;
                ts_btn_Effacer.Enabled = false;
            }
            else
            {
                if ((int)txt_Cadence_1.Value == 0)
                    txt_Plage_2.ReadOnly = true;
                else
                    txt_Plage_2.ReadOnly = false;

                if ((int)txt_Plage_2.Value == 0)
                {
                    txt_Plage_3.ReadOnly = true;
                    txt_Cadence_2.ReadOnly = true;
                }
                else
                {
                    txt_Cadence_2.ReadOnly = false;
                    if ((int)txt_Cadence_2.Value == 0)
                        txt_Plage_3.ReadOnly = true;
                    else
                        txt_Plage_3.ReadOnly = false;
                }

                if ((int)txt_Plage_3.Value == 0)
                {
                    txt_Plage_4.ReadOnly = true;
                    txt_Cadence_3.ReadOnly = true;
                }
                else
                {
                    txt_Cadence_3.ReadOnly = false;
                    if ((int)txt_Cadence_3.Value == 0)
                        txt_Plage_4.ReadOnly = true;
                    else
                        txt_Plage_4.ReadOnly = false;
                }

                if ((int)txt_Plage_4.Value == 0)
                {
                    txt_Plage_5.ReadOnly = true;
                    txt_Cadence_4.ReadOnly = true;
                }
                else
                {
                    txt_Cadence_4.ReadOnly = false;
                    if ((int)txt_Cadence_4.Value == 0)
                        txt_Plage_5.ReadOnly = true;
                    else
                        txt_Plage_5.ReadOnly = false;
                }

                if ((int)txt_Plage_5.Value == 0)
                {
                    txt_Plage_6.ReadOnly = true;
                    txt_Cadence_5.ReadOnly = true;
                }
                else
                {
                    txt_Cadence_5.ReadOnly = false;
                    if ((int)txt_Cadence_5.Value == 0)
                        txt_Plage_6.ReadOnly = true;
                    else
                        txt_Plage_6.ReadOnly = false;
                }

                if ((int)txt_Plage_6.Value == 0)
                    txt_Cadence_6.ReadOnly = true;
                else
                    txt_Cadence_6.ReadOnly = false;
            }
        }

        /// <summary>
        /// Checks that rate 1 is set, and that each range 2-6 holding a positive start has a
        /// non-zero rate; the first rate that fails is shaded salmon and reported, and false is
        /// returned. On success, loaded cadence records are validated and saved.
        /// </summary>
        private bool formulaire_Valider()
        {
            string s;

            CalreVo.Controls.VSTextBox txt_Plage;
            CalreVo.Controls.VSTextBox txt_Cadence;

            string str_Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1433", "Contrôle de validation du formulaire");

            if (txt_Cadence_1.BoxText.Trim().Length == 0 || (int)txt_Cadence_1.Value == 0)
            {
                s = _oBag.Local.GetText(Asy.Id_Res, "_#1434", "La cadence par défaut doit être saisie");
                MessageBox.Show(this, s, "DirectPlanning : " + str_Titre, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Validate() is forced on each pair first so the values checked are the committed
            // ones.
            for (int i = 2; i <= 6; i++)
            {
                txt_Plage = (CalreVo.Controls.VSTextBox)pnl_Cadences.Controls["txt_Plage_" + i.ToString()];
                txt_Cadence = (CalreVo.Controls.VSTextBox)pnl_Cadences.Controls["txt_Cadence_" + i.ToString()];

                txt_Plage.Validate();
                txt_Cadence.Validate();

                if (txt_Plage.BoxText.Trim().Length > 0 && (int)txt_Plage.Value > 0)
                {
                    if (txt_Cadence.BoxText.Trim().Length == 0 || (int)txt_Cadence.Value == 0)
                    {
                        s = _oBag.Local.GetText(Asy.Id_Res, "_#1435", "La cadence %1 doit être saisie", i.ToString());
                        txt_Cadence.BoxBackColor = Color.Salmon;
                        MessageBox.Show(this, s, "DirectPlanning : " + str_Titre, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            if (_oclaGestion_Cadences.EstCharger)
            {
                int intResultat_Besoin = -1;

                if (_oclaGestion_Cadences.Valider(ref intResultat_Besoin))
                    _oclaGestion_Cadences.Enregistrer();
            }

            return true;
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape reaches the form from any child control.
        /// Close still goes through FormClosing, and therefore through validation.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        #region FonctionsGrille

        /// <summary>
        /// Picks the table layout for the current mode; with neither flag set, _dtReglages is left
        /// as it was.
        /// </summary>
        private void f_Contruit_DataTable()
        {
            if (_blnGestion2Elements)
                f_Contruit_DataTable_2_Element();
            else if (_blnGestion1Element)
                f_Contruit_DataTable_1_Element();
        }

        private void f_Contruit_DataTable_1_Element()
        {
            _dtReglages = new DataTable("Reglages");
            _dtReglages.Columns.Add("Code_Element", typeof(string));
            _dtReglages.Columns.Add("Lib_Element", typeof(string));
            _dtReglages.Columns.Add("C1", typeof(string));
        }

        /// <summary>
        /// One Cn column per source row of element 2, in source order. _TabCol is keyed by code, so
        /// two rows with the same code make SortedList.Add throw; codes and labels are cast to
        /// string.
        /// </summary>
        private void f_Contruit_DataTable_2_Element()
        {
            int i = 1;

            _dtReglages = new DataTable("Reglages");
            _dtReglages.Columns.Add("Code_Element", typeof(string));
            _dtReglages.Columns.Add("Lib_Element", typeof(string));

            _TabCol = new SortedList<string, string>();
            _TabColLibelle = new SortedList<string, string>();

            DataRow[] dr = _oclaActiviteRessource.getDatas_Element(_strTypeElementTechnique_2, _intNumElementTechnique_2);

            string strNomColCode = _oclaActiviteRessource.getColonne_Code_Element(_strTypeElementTechnique_2);
            string strNomColLib = _oclaActiviteRessource.getColonne_Lib_Element(_strTypeElementTechnique_2);

            foreach (DataRow dr2 in dr)
            {
                _dtReglages.Columns.Add("C" + i.ToString(), typeof(string));
                _dtReglages.Columns["C" + i.ToString()].ReadOnly = false;
                _TabCol.Add((string)dr2[strNomColCode], "C" + i.ToString());
                _TabColLibelle.Add("C" + i.ToString(), (string)dr2[strNomColLib]);

                i += 1;
            }
        }

        /// <summary>
        /// Dispatches on the mode, like f_Contruit_DataTable, which must have built a matching
        /// schema first.
        /// </summary>
        private void f_Charger_DataTable()
        {
            if (_blnGestion2Elements)
                f_Charger_DataTable_2_Element();
            else if (_blnGestion1Element)
                f_Charger_DataTable_1_Element();
        }

        /// <summary>
        /// One row per source value of element 1. The cadences stored for this activity and
        /// resource are scanned, and the coefficient of every record with the same element-1 code
        /// goes into C1; when several match, the last one wins.
        /// </summary>
        private void f_Charger_DataTable_1_Element()
        {
            DataRow dr;

            DataRow[] dr_Data_Passage1 = _oclaActiviteRessource.getDatas_Element(_strTypeElementTechnique_1, _intNumElementTechnique_1);

            string strNomColCode1 = _oclaActiviteRessource.getColonne_Code_Element(_strTypeElementTechnique_1);
            string strNomColLib1 = _oclaActiviteRessource.getColonne_Lib_Element(_strTypeElementTechnique_1);

            _oclaGestion_Cadences.Charger(_strCodeActivite, _strCodeRessource);

            var dr_Reglages = _oclaGestion_Cadences.Enregistrements;

            _dtReglages.Clear();
            foreach (DataRow dr_Data1 in dr_Data_Passage1)
            {
                dr = _dtReglages.NewRow();
                dr["Code_Element"] = dr_Data1[strNomColCode1];
                dr["Lib_Element"] = dr_Data1[strNomColLib1];

                foreach (var dr_cadence in dr_Reglages)
                {
                    if (dr_cadence.COD_ELEMENT_TECHNIQUE_1 == (string)dr_Data1[strNomColCode1])
                    {
                        // COEFF_CADENCE.ToString() follows the current culture, and
                        // Controle_Format converts it. Example: under a French culture 1.5 gives
                        // "1,5", which is stored in the cell as "1.5".
                        var str = dr_cadence.COEFF_CADENCE.ToString();
                        if (Controle_Format(ref str))
                            dr["C1"] = str;
                    }
                }

                _dtReglages.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Fills the row × column matrix. For each element-1 row and each element-2 value, a
        /// cadence record matching both codes writes its normalized coefficient into the column
        /// that _TabCol gives for that element-2 code. Cells with no match stay DBNull.
        /// </summary>
        private void f_Charger_DataTable_2_Element()
        {
            DataRow dr;

            DataRow[] dr_Data_Passage1 = _oclaActiviteRessource.getDatas_Element(_strTypeElementTechnique_1, _intNumElementTechnique_1);
            DataRow[] dr_Data_Passage2 = _oclaActiviteRessource.getDatas_Element(_strTypeElementTechnique_2, _intNumElementTechnique_2);

            string strNomColCode1 = _oclaActiviteRessource.getColonne_Code_Element(_strTypeElementTechnique_1);
            string strNomColLib1 = _oclaActiviteRessource.getColonne_Lib_Element(_strTypeElementTechnique_1);
            string strNomColCode2 = _oclaActiviteRessource.getColonne_Code_Element(_strTypeElementTechnique_2);
            string strNomColLib2 = _oclaActiviteRessource.getColonne_Lib_Element(_strTypeElementTechnique_2);

            _oclaGestion_Cadences.Charger(_strCodeActivite, _strCodeRessource);

            var dr_Reglages = _oclaGestion_Cadences.Enregistrements;

            _dtReglages.Clear();
            foreach (DataRow dr_Data1 in dr_Data_Passage1)
            {
                dr = _dtReglages.NewRow();
                dr["Code_Element"] = dr_Data1[strNomColCode1];
                dr["Lib_Element"] = dr_Data1[strNomColLib1];

                foreach (DataRow dr_Data2 in dr_Data_Passage2)
                {
                    foreach (var dr_cadence in dr_Reglages)
                    {
                        if (dr_cadence.COD_ELEMENT_TECHNIQUE_1 == dr_Data1[strNomColCode1].ToString() && dr_cadence.COD_ELEMENT_TECHNIQUE_2 == dr_Data2[strNomColCode2].ToString())
                        {
                            var str = dr_cadence.COEFF_CADENCE.ToString();
                            if (Controle_Format(ref str))
                                dr[_TabCol[dr_Data2[strNomColCode2].ToString()]] = str;
                        }
                    }
                }

                _dtReglages.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Asks for confirmation when requested (No returns false), then commits any edit in
        /// progress, calls Supprimer on the cadences loaded for this activity and resource, and
        /// blanks every coefficient cell. Returns true whenever the user did not refuse.
        /// </summary>
        private bool f_Effacer_Tout(bool p_blnMessage = true)
        {
            string msg;

            string str_Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");

            msg = _oBag.Local.GetText(Asy.Id_Res, "_#1436", "Attention cette action effacera l'ensemble des informations saisies dans la grille.%/%/Etes-vous sûr de vouloir continuer ?");

            if (p_blnMessage)
            {
                if (MessageBox.Show(this, msg, "DirectPlanning : " + str_Titre, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;
            }

            gri_Reglages.EndEdit();

            // Charger returns false when there is nothing to load, and then Supprimer is skipped.
            if (_oclaGestion_Cadences != null && _oclaGestion_Cadences.Charger(_strCodeActivite, _strCodeRessource))
            {
                _oclaGestion_Cadences.Supprimer();
            }

            // Blanking the cells would otherwise fire the cell handlers, which would write these
            // empty values back to the cadence object.
            _blnInitialisationGrille = true;

            // On grise le tableau

            if (_blnGestion2Elements)
            {
                // si 2 elements techniques
                foreach (DataGridViewRow dgvr in gri_Reglages.Rows)
                    for (int colonne = 2, loopTo = gri_Reglages.ColumnCount - 1; colonne <= loopTo; colonne++)
                        dgvr.Cells[colonne].Value = string.Empty;
            }
            else
            {
                // element technique unique
                foreach (DataGridViewRow dgvr in gri_Reglages.Rows)
                    dgvr.Cells[2].Value = string.Empty;
            }

            // Re-selects the current cell so the selection shows again after the cells were
            // blanked.
            if (gri_Reglages.CurrentCell != null)
                gri_Reglages.CurrentCell.Selected = true;
            _blnInitialisationGrille = false;

            return true;
        }

        /// <summary>
        /// After an edit, the cell text is normalized to the invariant decimal form. DBNull is
        /// skipped, and the value is assumed to be a string, since every column has ValueType
        /// string.
        /// </summary>
        private void gri_Reglages_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (_blnInitialisationGrille)
                return;

            if (!(gri_Reglages.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is DBNull))
            {
                string str = (string)gri_Reglages.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (str != null)
                {
                    if (Controle_Format(ref str))
                        gri_Reglages.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = str;
                }
            }
        }

        /// <summary>
        /// Commits any edit still open, then opens editing on the entered cell; the grid's
        /// EditProgrammatically mode needs this call. false leaves the text unselected.
        /// </summary>
        private void gri_Reglages_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_blnInitialisationGrille)
                return;

            gri_Reglages.EndEdit();
            gri_Reglages.BeginEdit(false);
        }

        /// <summary>
        /// Each click re-applies the reference highlight and its selection.
        /// </summary>
        private void gri_Reglages_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Formulaire_Positionne_Reference();
        }

        /// <summary>
        /// Validates a coefficient when the user leaves the cell. A value Controle_Format accepts
        /// is stored through f_Enregistre_Valeur_Cadence and written back in normalized form.
        /// Anything else shades the cell salmon and cancels, so focus stays in the cell. Example:
        /// "1,25" becomes "1.25", ".5" becomes "0.5", and "abc" is refused.
        /// </summary>
        private void gri_Reglages_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_blnInitialisationGrille)
                return;

            string str_CodeElementTechnique_1;
            string str_CodeElementTechnique_2 = string.Empty;

            str_CodeElementTechnique_1 = f_Recupere_Code_ElementTech_1(e.RowIndex);
            if (_blnGestion2Elements)
                str_CodeElementTechnique_2 = f_Recupere_Code_ElementTech_2(e.ColumnIndex);

            var str = e.FormattedValue.ToString();
            if (Controle_Format(ref str))
            {
                if (gri_Reglages.EditingControl != null)
                    gri_Reglages.EditingControl.BackColor = Color.White;
                gri_Reglages.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                // A blank value deletes the stored coefficient. A value the decimal parse refuses
                // comes back empty, and that empty value is what gets written to the cell.
                f_Enregistre_Valeur_Cadence(str_CodeElementTechnique_1, str_CodeElementTechnique_2, ref str);
                gri_Reglages.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = str;
            }
            else
            {
                if (gri_Reglages.EditingControl != null)
                    gri_Reglages.EditingControl.BackColor = Color.Salmon;
                gri_Reglages.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Salmon;
                gri_Reglages.Refresh();
                e.Cancel = true;
            }
        }

        private void gri_Reglages_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
        }

        private void gri_Reglages_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Rows arrive one by one from Rows.Add, so the header shows column 1 of the new row, which
        /// holds the element-1 label.
        /// </summary>
        private void gri_Reglages_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gri_Reglages.Rows[e.RowIndex].HeaderCell.Value = gri_Reglages[1, e.RowIndex].Value;
        }

        /// <summary>
        /// Turns a grid column index into its element-2 code: column ic holds C(ic-1), whose key in
        /// _TabCol is the code. Example: column 3 gives "C2" and then that entry's code. The index
        /// must be 2 or more and map to a column that exists.
        /// </summary>
        private string f_Recupere_Code_ElementTech_2(int p_IndexColonne)
        {
            string str = string.Empty;

            if (!_blnInitialisationGrille)
            {
                var intIndx = _TabCol.IndexOfValue("C" + (p_IndexColonne - 1).ToString());
                str = _TabCol.Keys[intIndx];
            }

            return str;
        }

        /// <summary>
        /// Reads cell 0 of the row, which holds the element-1 code (see Formulaire_Charger_Grille).
        /// Returns empty while the grid is being rebuilt.
        /// </summary>
        private string f_Recupere_Code_ElementTech_1(int p_IndexLigne)
        {
            string str = string.Empty;
            if (!_blnInitialisationGrille)
                str = (string)gri_Reglages[0, p_IndexLigne].Value;
            return str;
        }

        #endregion

        #region FonctionsPlageCadence

        /// <summary>
        /// Writes one range or rate box into the activity-resource record. The box's Tag gives its
        /// number: 1-6 for rates, 2-6 for ranges. A blank box sets that column to null, except rate
        /// 1, which is left unchanged. Always returns true.
        /// </summary>
        private bool f_Enregistre_Valeur_Plage_Cadence(CalreVo.Controls.VSTextBox p_txt)
        {
            int i = int.Parse(p_txt.Tag.ToString());
            p_txt.Validate();

            if (p_txt.Name.StartsWith("txt_Plage"))
            {
                if (p_txt.BoxText.Trim().Length == 0)
                {
                    switch (i)
                    {
                        case 2:
                            {
                                _oclaActiviteRessource.Enregistrement.SetQUANTITE_2Null();
                                break;
                            }

                        case 3:
                            {
                                _oclaActiviteRessource.Enregistrement.SetQUANTITE_3Null();
                                break;
                            }

                        case 4:
                            {
                                _oclaActiviteRessource.Enregistrement.SetQUANTITE_4Null();
                                break;
                            }

                        case 5:
                            {
                                _oclaActiviteRessource.Enregistrement.SetQUANTITE_5Null();
                                break;
                            }

                        case 6:
                            {
                                _oclaActiviteRessource.Enregistrement.SetQUANTITE_6Null();
                                break;
                            }

                        default:
                            {
                                MessageBox.Show("Internal error : zone quantite non gérée", "Internal error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                    }
                }
                else
                {
                    // The column name is built from the number, so range 4 writes QUANTITE_4
                    // through the row's string indexer.
                    _oclaActiviteRessource.Enregistrement["QUANTITE_" + i.ToString()] = p_txt.Value;
                }
            }
            else
            {
                if (p_txt.BoxText.Trim().Length == 0)
                {
                    switch (i)
                    {
                        case 1:
                            {
                                break;
                            }

                        case 2:
                            {
                                _oclaActiviteRessource.Enregistrement.SetCADENCE_2Null();
                                break;
                            }

                        case 3:
                            {
                                _oclaActiviteRessource.Enregistrement.SetCADENCE_3Null();
                                break;
                            }

                        case 4:
                            {
                                _oclaActiviteRessource.Enregistrement.SetCADENCE_4Null();
                                break;
                            }

                        case 5:
                            {
                                _oclaActiviteRessource.Enregistrement.SetCADENCE_5Null();
                                break;

                            }

                        case 6:
                            {
                                _oclaActiviteRessource.Enregistrement.SetCADENCE_6Null();
                                break;
                            }

                        default:
                            {
                                MessageBox.Show("Internal error : zone cadence non gérée", "Internal error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                    }
                }
                else
                {
                    // Rate 1 goes to CADENCE, the column Formulaire_Configurer reads back as the
                    // main rate.
                    if (i == 1)
                        _oclaActiviteRessource.Enregistrement.CADENCE = (int)p_txt.Value;
                    else
                        _oclaActiviteRessource.Enregistrement["CADENCE_" + i.ToString()] = p_txt.Value;
                }
            }

            return true;
        }

        #endregion

        #region FonctionsCadence

        /// <summary>
        /// Stores or deletes the coefficient for one code pair. A non-blank value updates the
        /// matching record, or adds a new record when none matches. A blank value deletes the
        /// loaded match. Returns false for a null value, and for a new value that does not parse,
        /// which it also clears through ref.
        /// </summary>
        private bool f_Enregistre_Valeur_Cadence(string p_strCode1, string p_strCode2, ref string p_strValeur)
        {
            bool blnTrouve = false;

            if (p_strValeur == null)
                return false;

            // In single-element mode, element 2 is recorded as number 0 with an empty code, both
            // when searching and when adding.
            if (!_blnGestion2Elements)
                _intNumElementTechnique_2 = 0;

            if (p_strValeur.Trim().Length > 0)
            {
                // On controle si une valeur existe déjà.
                if (_oclaGestion_Cadences.Charger(p_strCode1, _intNumElementTechnique_1, p_strCode2, _intNumElementTechnique_2))
                {
                    // Charger may return more than the exact pair, so number and code are checked
                    // again, ignoring case. An existing record is only changed in memory here;
                    // formulaire_Valider and Formulaire_Fermer save it later.
                    foreach (dsActiviteRessourceCadence0.ACTIVITE_RESSOURCE_CADENCERow dr in _oclaGestion_Cadences.Enregistrements)
                    {
                        if (dr.NUM_ELEMENT_TECHNIQUE_1 == _intNumElementTechnique_1 && dr.NUM_ELEMENT_TECHNIQUE_2 == _intNumElementTechnique_2)
                        {
                            if (CultureInfo.CurrentCulture.CompareInfo.Compare(dr.COD_ELEMENT_TECHNIQUE_1 ?? "", p_strCode1 ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                            {
                                if (CultureInfo.CurrentCulture.CompareInfo.Compare(dr.COD_ELEMENT_TECHNIQUE_2 ?? "", p_strCode2 ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                                {
                                    blnTrouve = true;
                                    decimal dbCoeffCadence;
                                    // The value arrives normalized with "." as separator, hence
                                    // the invariant parse. A value that fails to parse updates an
                                    // existing record to 0.
                                    if (decimal.TryParse(p_strValeur, NumberStyles.Float, CultureInfo.InvariantCulture, out dbCoeffCadence))
                                        dr.COEFF_CADENCE = dbCoeffCadence;
                                    else
                                        dr.COEFF_CADENCE = 0.0M;
                                }
                            }
                        }
                    }
                }

                // On tente d'ajouter la cadence.
                if (!blnTrouve)
                {
                    // A new record is saved at once when it passes Valider.
                    _oclaGestion_Cadences.Ajouter(_strCodeActivite, _strCodeRessource);
                    _oclaGestion_Cadences.Enregistrement.NUM_ELEMENT_TECHNIQUE_1 = (short)_intNumElementTechnique_1;
                    _oclaGestion_Cadences.Enregistrement.COD_ELEMENT_TECHNIQUE_1 = p_strCode1;

                    if (_blnGestion2Elements)
                    {
                        _oclaGestion_Cadences.Enregistrement.NUM_ELEMENT_TECHNIQUE_2 = (short)_intNumElementTechnique_2;
                        _oclaGestion_Cadences.Enregistrement.COD_ELEMENT_TECHNIQUE_2 = p_strCode2;
                    }
                    else
                    {
                        _oclaGestion_Cadences.Enregistrement.NUM_ELEMENT_TECHNIQUE_2 = 0;
                        _oclaGestion_Cadences.Enregistrement.COD_ELEMENT_TECHNIQUE_2 = string.Empty;
                    }

                    decimal dbCoeffCadence1;
                    if (decimal.TryParse(p_strValeur, NumberStyles.Float, CultureInfo.InvariantCulture, out dbCoeffCadence1))
                    {
                        _oclaGestion_Cadences.Enregistrement.COEFF_CADENCE = dbCoeffCadence1;

                        int intResultat_Besoin = -1;

                        if (_oclaGestion_Cadences.Valider(ref intResultat_Besoin))
                            _oclaGestion_Cadences.Enregistrer();
                    }
                    else
                    {
                        p_strValeur = string.Empty;
                        return false;
                    }
                }
            }
            else
            {
                // A blank cell removes the current loaded record, then unloads the set.
                if (_oclaGestion_Cadences.Charger(p_strCode1, _intNumElementTechnique_1, p_strCode2, _intNumElementTechnique_2))
                {
                    _oclaGestion_Cadences.SupprimerCourant();
                    _oclaGestion_Cadences.Decharger();
                }
            }

            return true;
        }

        #endregion

        #region Fonctions

        /// <summary>
        /// Normalizes a decimal typed with either separator to invariant form and returns whether
        /// it is acceptable. null or blank is accepted unchanged, which callers treat as deleting
        /// the coefficient. Example: "2" gives "2.000", "3,5" gives "3.5", ".7" gives "0.7". A lone
        /// separator or any other text is refused.
        /// </summary>
        private bool Controle_Format(ref string p_strValeur)
        {
            if (p_strValeur == null)
                return true;
            if (p_strValeur.Trim().Length == 0)
                return true;
            // Optional digits, an optional separator from the class [,|.], then optional digits,
            // with spaces allowed at both ends. A comma, a dot and a vertical bar are all taken as
            // the separator.
            var Expression = new Regex(@"^[\s]*(?:([0-9]*)[,|\.]?([0-9]*))[\s]*$");
            var Res = Expression.Match(p_strValeur.Trim());

            if (Res.Captures.Count > 0)
            {
                if (Res.Groups[1].Value.Trim().Length > 0)
                {
                    p_strValeur = Res.Groups[1].Value.Trim();
                    // The invariant CurrencyDecimalSeparator is ".", so the output parses with
                    // CultureInfo.InvariantCulture in f_Enregistre_Valeur_Cadence.
                    if (Res.Groups[2].Value.Trim().Length > 0)
                        p_strValeur = p_strValeur + CultureInfo.InvariantCulture.NumberFormat.CurrencyDecimalSeparator + Res.Groups[2].Value.Trim();
                    else
                        p_strValeur = p_strValeur + CultureInfo.InvariantCulture.NumberFormat.CurrencyDecimalSeparator + "000";
                }
                else if (Res.Groups[2].Value.Trim().Length > 0)
                {
                    p_strValeur = "0" + CultureInfo.InvariantCulture.NumberFormat.CurrencyDecimalSeparator + Res.Groups[2].Value.Trim();
                }
                else
                    return false;
            }
            else
                return false;

            return true;
        }
        #endregion

        /// <summary>
        /// A failed validation cancels the close and keeps the form open. Otherwise Purge runs on
        /// the cadences loaded for this activity and resource.
        /// </summary>
        private void frmSaisieReglage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!formulaire_Valider())
            {
                e.Cancel = true;
                return;
            }

            if (_oclaGestion_Cadences.Charger(_strCodeActivite, _strCodeRessource))
                _oclaGestion_Cadences.Purge();
        }

        private void btn_Fermer_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Empty cells (null or DBNull) sort before filled ones, and two empty cells compare equal.
        /// When both cells hold values, Handled stays false and the grid's default comparison
        /// applies.
        /// </summary>
        private void gri_Reglages_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.CellValue1 is null || e.CellValue1 is DBNull)
            {
                if (e.CellValue2 is null || e.CellValue2 is DBNull)
                {
                    e.SortResult = 0;
                    e.Handled = true;
                }
                else
                {
                    e.SortResult = -1;
                    e.Handled = true;
                }
            }
            else if (e.CellValue2 is null || e.CellValue2 is DBNull)
            {
                e.SortResult = 1;
                e.Handled = true;
            }
        }

        /// <summary>
        /// After a range is accepted, a value that parses to zero is blanked, the read-only chain
        /// is recomputed, and the box is written into the record unless it is now read-only.
        /// </summary>
        private void txt_Plage_Validated(object sender, EventArgs e)
        {
            CalreVo.Controls.VSTextBox txt_Plage = (CalreVo.Controls.VSTextBox)sender;

            if (txt_Plage.BoxText.Trim().Length > 0 && decimal.TryParse(txt_Plage.BoxText.Replace(" ", ""), out decimal decPlage) && decPlage == 0)
            {
                txt_Plage.BoxText = string.Empty;
            }

            Formulaire_Gestion_Controle();

            // When leaving the box sent focus to the grid, or to Fermer while the grid is hidden,
            // focus goes instead to the next box of the panel in tab order, if that box is
            // editable, so the user stays in the range/rate row.
            if (ActiveControl == gri_Reglages && gri_Reglages.Visible || (!gri_Reglages.Visible && ActiveControl == btn_Fermer))
            {
                if (pnl_Cadences.GetNextControl((Control)sender, true) != null)
                {
                    if (!((CalreVo.Controls.VSTextBox)pnl_Cadences.GetNextControl((Control)sender, true)).ReadOnly)
                        pnl_Cadences.GetNextControl((Control)sender, true).Focus();
                }
            }

            if (!txt_Plage.ReadOnly)
                f_Enregistre_Valeur_Plage_Cadence(txt_Plage);
        }

        /// <summary>
        /// Same flow as for ranges: a zero rate is blanked, the salmon warning is cleared, the
        /// chain is recomputed, the focus redirect is applied and the box is written into the
        /// record if still editable.
        /// </summary>
        private void txt_Cadence_Validated(object sender, EventArgs e)
        {
            CalreVo.Controls.VSTextBox txt_Cadence;

            int dbCadence = 0;

            txt_Cadence = (CalreVo.Controls.VSTextBox)sender;

            if (txt_Cadence.BoxText.Trim().Length > 0)
            {
                // The parse uses the text with spaces removed; text that does not parse leaves 0,
                // and the box is then blanked as well.
                int.TryParse(txt_Cadence.BoxText.Replace(" ", ""), out dbCadence);

                if (dbCadence == 0)
                    txt_Cadence.BoxText = string.Empty;
            }

            txt_Cadence.BoxBackColor = Color.White;

            Formulaire_Gestion_Controle();

            if (ActiveControl == gri_Reglages && gri_Reglages.Visible || (!gri_Reglages.Visible && ActiveControl == btn_Fermer))
            {
                if (pnl_Cadences.GetNextControl((Control)sender, true) != null)
                {
                    if (!((CalreVo.Controls.VSTextBox)pnl_Cadences.GetNextControl((Control)sender, true)).ReadOnly)
                        pnl_Cadences.GetNextControl((Control)sender, true).Focus();
                }
            }

            if (!txt_Cadence.ReadOnly)
                f_Enregistre_Valeur_Plage_Cadence(txt_Cadence);
        }

        /// <summary>
        /// A blank rate is refused while the control after it in tab order, the range box of the
        /// next number, holds text. For rate 6 there is no next control, so a blank rate 6 is
        /// always accepted.
        /// </summary>
        private void txt_Cadence_Validating(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            CalreVo.Controls.VSTextBox txt_Cadence = (CalreVo.Controls.VSTextBox)sender;
            CalreVo.Controls.VSTextBox txt_PlageNext = (CalreVo.Controls.VSTextBox)pnl_Cadences.GetNextControl((Control)sender, true);

            // si Cadence suivante
            if (txt_Cadence.Text.Trim().Length == 0 && txt_PlageNext != null && txt_PlageNext.BoxText.Trim().Length > 0)
            {
                e.Cancel = true;
                txt_Cadence.BoxBackColor = Color.Salmon;
            }
            else
            {
                txt_Cadence.BoxBackColor = Color.White;

                Formulaire_Gestion_Controle();
            }
        }

        /// <summary>
        /// Checks a range before it is committed. Text that is not a number is refused (when a next
        /// control exists). A non-zero range is refused unless it is greater than the range before
        /// it (f_Controle_Valeur_Plage_Precedente). A refused range is shaded light salmon.
        /// </summary>
        private void txt_Plage_Validating(object sender, CalreVo.Controls.VSCancelEventArgs e)
        {
            CalreVo.Controls.VSTextBox txt_Plage, txt_PlageNext;
            decimal val;
            val = 0m;
            int dbPlage = 0;

            txt_Plage = (CalreVo.Controls.VSTextBox)sender;
            // In tab order the control after range k is rate k, because the designer interleaves
            // range k and rate k.
            txt_PlageNext = (CalreVo.Controls.VSTextBox)pnl_Cadences.GetNextControl((Control)sender, true);

            if (txt_Plage.Text.Trim().Length > 0 && txt_PlageNext != null)
            {
                // si suivante non vide
                if (!decimal.TryParse(txt_Plage.Text.Replace(" ", ""), out val))
                {
                    // si valeur non valide
                    e.Cancel = true;
                    txt_Plage.BoxBackColor = Color.LightSalmon;
                    return;
                }
            }

            int.TryParse(txt_Plage.Text.Replace(" ", ""), out dbPlage);
            if (txt_Plage.Text.Trim().Length == 0 || val == 0)
            {
                // Si plage courante vide ou a zéro
                if (txt_PlageNext.BoxText.Trim().Length > 0 && val > 0)
                {
                    // Et si la valeur suivante n'est pas vide
                    e.Cancel = true;
                    txt_Plage.BoxBackColor = Color.LightSalmon;
                    return;
                }
            }

            if (txt_Plage.Text.Trim().Length != 0 && val != 0 && !f_Controle_Valeur_Plage_Precedente(txt_Plage))
            {
                // Controle de validité des données
                e.Cancel = true;
                txt_Plage.BoxBackColor = Color.LightSalmon;
            }
            else
                txt_Plage.BoxBackColor = Color.White;

            Formulaire_Gestion_Controle();
        }

        /// <summary>
        /// Returns false when the previous range is greater than or equal to this one. Example:
        /// range 2 = 100 refuses 80 or 100 for range 3 and accepts 150. A previous box that does
        /// not parse counts as 0, and with no previous box the check passes.
        /// </summary>
        private bool f_Controle_Valeur_Plage_Precedente(CalreVo.Controls.VSTextBox p_txt)
        {
            string str;
            int i;
            CalreVo.Controls.VSTextBox txt;
            decimal val, val_ref;
            val = 0m;
            val_ref = 0m;

            decimal.TryParse(p_txt.Text.Replace(" ", ""), out val);
            i = int.Parse(p_txt.Tag.ToString());
            str = "txt_Plage_" + (i - 1).ToString();
            txt = (CalreVo.Controls.VSTextBox)pnl_Cadences.Controls[str];
            if (txt != null)
            {
                decimal.TryParse(txt.Text.Replace(" ", ""), out val_ref);
                if (val_ref >= val)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Lets the user choose element 1 from the sources. A different choice clears the stored
        /// coefficients and rebuilds the grid; the confirmation is skipped when the grid is empty
        /// or, in two-element mode, when element 2 has no type yet.
        /// </summary>
        private void txt_Element_Technique_1_RightButtonClick(object sender, EventArgs e)
        {
            // Combo pour changement Elément technique sélectionné
            frmPickerLibre oPicker = new frmPickerLibre(_oBag);
            Rectangle rectScreen;
            string str_Msg, str_Titre;

            DataSet ds = _oclaActiviteRessource.ChargeDatasetSources(true);

            // In TOP mode the picker is never shown.
            if (_ModeSaisie == eModeSaisie.TOP)
                return;

            oPicker.ds_ListeCodes = ds;
            oPicker.Nom_DataTable = ds.Tables["SOURCE"].TableName;
            oPicker.Nom_Colonne_Code = "ID";
            oPicker.Nom_Colonne_Libelle = "LIBELLE";
            oPicker.Largeur_Colonne_Code = 60;
            oPicker.FiltreGrille = "";
            oPicker.Options_Visible = false;
            oPicker.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#3619", "Sélection d'un élément");
            oPicker.SelectionMultiplePermise = false;

            // The picker opens at the right end of the box, 16 pixels in from its right edge, with
            // the current element's ID preselected.
            rectScreen = txt_Element_Technique_1.RectangleToScreen(txt_Element_Technique_1.ClientRectangle);
            rectScreen.X = rectScreen.X + txt_Element_Technique_1.Width - 16;
            oPicker.Location = rectScreen.Location;
            oPicker.Code_Initial = _oclaActiviteRessource.getIDFromDataSource(_strTypeElementTechnique_1, (short)_intNumElementTechnique_1).ToString();

            oPicker.Ajoute_Colonne(0, "ID", "ID", typeof(int), false, 100);
            oPicker.Ajoute_Colonne(1, "LIB_TYPE", _oBag.Local.GetText(Asy.Id_Res, "_#0955", "Elément"), typeof(string), true, 250);
            oPicker.Ajoute_Colonne(2, "LIBELLE", _oBag.Local.GetText(Asy.Id_Res, "_#3040", "Libellé"), typeof(string), true, 210);

            oPicker.Formulaire_Configurer();
            if (oPicker.ShowDialog(this) == DialogResult.OK)
            {

                str_Msg = _oBag.Local.GetText(Asy.Id_Res, "_#1438", "La modification de l'élément technique va provoquer la réinitialisation du tableau.%/%/Etes-vous sûr de vouloir continuer ?");
                str_Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");

                if (oPicker._Code_Choisi.Length > 0)
                {
                    var strTypeElementTechnique = _oclaActiviteRessource.Type_SourceByID(int.Parse(oPicker._Code_Choisi[0]));
                    var intNumElementTechnique = _oclaActiviteRessource.Num_SourceByID(int.Parse(oPicker._Code_Choisi[0]));
                    bool blnChangement_Valeur = f_Changement_Valeur(1, strTypeElementTechnique, intNumElementTechnique);

                    // The clear-and-rebuild path runs when the grid is empty, when element 2 is
                    // missing in two-element mode, or when the choice changed and the user
                    // confirms; otherwise focus returns to the box.
                    if (GrilleVide() || (_blnGestion2Elements && string.IsNullOrEmpty(_strTypeElementTechnique_2)) || (blnChangement_Valeur && MessageBox.Show(this, str_Msg, "DirectPlanning : " + str_Titre, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
                    {
                        f_Effacer_Tout(false);
                        // si on supprime l'element du bas parce qu'il est le même que celui du dessus => on le passe en dessous.
                        if (_blnGestion2Elements)
                        {
                            // Choosing the current element 2 as element 1 swaps the two, so
                            // element 2 takes the old element 1 instead of repeating it.
                            if (CultureInfo.CurrentCulture.CompareInfo.Compare(strTypeElementTechnique ?? "", _strTypeElementTechnique_2 ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && intNumElementTechnique == _intNumElementTechnique_2)
                            {
                                _strTypeElementTechnique_2 = _strTypeElementTechnique_1;
                                _intNumElementTechnique_2 = _intNumElementTechnique_1;
                                txt_Element_Technique_2.BoxText = txt_Element_Technique_1.BoxText;
                            }
                        }

                        _strTypeElementTechnique_1 = strTypeElementTechnique;
                        _intNumElementTechnique_1 = intNumElementTechnique;
                        txt_Element_Technique_1.BoxText = _oclaActiviteRessource.LibelleComplet_SourceByID(int.Parse(oPicker._Code_Choisi[0]));

                        // Selecting the next control leaves any grid cell still in edit mode
                        // before the grid is rebuilt.
                        this.Select(true, true);   // to leave any modified field of datagridview
                        _oclaActiviteRessource.Enregistrement.TYPE_DATA_PASSAGE_1 = _strTypeElementTechnique_1;
                        _oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1 = (short)_intNumElementTechnique_1;
                        _oclaActiviteRessource.Enregistrement.TYPE_DATA_PASSAGE_2 = _strTypeElementTechnique_2;
                        // A number of -1 is stored as 0.
                        _oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_2 = _intNumElementTechnique_2 == -1 ? (short)0 : (short)_intNumElementTechnique_2;
                        Formulaire_Initialiser_Grille();
                        Formulaire_Charger_Grille();
                    }
                    else
                    {
                        txt_Element_Technique_1.Focus();
                    }
                }
                else
                {
                    txt_Element_Technique_1.Focus();
                }
            }
            else
            {
                txt_Element_Technique_1.Focus();
            }

            oPicker.Dispose();

        }

        /// <summary>
        /// Tells whether a picked source differs from the element in the given slot (1 or 2). For
        /// slot 1 it compares type (ignoring case) and number. For slot 2, any call made in
        /// two-element mode counts as a change.
        /// </summary>
        private bool f_Changement_Valeur(byte p_Num, string p_strType, int p_intNum)
        {
            switch (p_Num)
            {
                case 1:
                    {
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(p_strType ?? "", _strTypeElementTechnique_1 ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0 || p_intNum != _intNumElementTechnique_1)
                            return true;
                        break;
                    }

                case 2:
                    {
                        if (_blnGestion2Elements || CultureInfo.CurrentCulture.CompareInfo.Compare(p_strType ?? "", _strTypeElementTechnique_2 ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0 || p_intNum != _intNumElementTechnique_1)
                            return true;
                        break;
                    }
            }

            return false;
        }

        /// <summary>
        /// Same as the element-1 picker, for element 2. It proceeds without confirmation when the
        /// grid is empty or element 2 has no type. A pick equal to element 1 moves the old element
        /// 2 into slot 1, and both are then saved to the record before the grid is rebuilt.
        /// </summary>
        private void txt_Element_Technique_2_RightButtonClick(object sender, EventArgs e)
        {
            frmPickerLibre oPicker = new frmPickerLibre(_oBag);
            Rectangle rectScreen;
            string str_Msg, str_Titre;

            DataSet ds = _oclaActiviteRessource.ChargeDatasetSources(true);

            if (_ModeSaisie == eModeSaisie.TOP)
                return;

            oPicker.ds_ListeCodes = ds;
            oPicker.Nom_DataTable = ds.Tables["SOURCE"].TableName;
            oPicker.Nom_Colonne_Code = "ID";
            oPicker.Nom_Colonne_Libelle = "LIBELLE";
            oPicker.Largeur_Colonne_Code = 60;
            oPicker.FiltreGrille = "";
            oPicker.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#3619", "Sélection d'un élément");
            oPicker.Options_Visible = false;
            oPicker.SelectionMultiplePermise = false;

            rectScreen = txt_Element_Technique_2.RectangleToScreen(txt_Element_Technique_2.ClientRectangle);
            rectScreen.X = rectScreen.X + txt_Element_Technique_2.Width - 16;
            oPicker.Location = rectScreen.Location;
            oPicker.Code_Initial = _oclaActiviteRessource.getIDFromDataSource(_strTypeElementTechnique_2, (short)_intNumElementTechnique_2).ToString();

            oPicker.Ajoute_Colonne(0, "ID", "ID", typeof(int), false, 100);
            oPicker.Ajoute_Colonne(1, "LIB_TYPE", _oBag.Local.GetText(Asy.Id_Res, "_#0955", "Elément"), typeof(string), true, 250);
            oPicker.Ajoute_Colonne(2, "LIBELLE", _oBag.Local.GetText(Asy.Id_Res, "_#3040", "Libellé"), typeof(string), true, 210);

            oPicker.Formulaire_Configurer();
            if (oPicker.ShowDialog(this) == DialogResult.OK)
            {
                str_Msg = _oBag.Local.GetText(Asy.Id_Res, "_#1438", "La modification de l'élément technique va provoquer la réinitialisation du tableau.%/%/Etes-vous sûr de vouloir continuer ?");
                str_Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");

                if (oPicker._Code_Choisi.Length > 0)
                {
                    var strTypeElementTechnique = _oclaActiviteRessource.Type_SourceByID(int.Parse(oPicker._Code_Choisi[0]));
                    var intNumElementTechnique = _oclaActiviteRessource.Num_SourceByID(int.Parse(oPicker._Code_Choisi[0]));
                    bool blnChangement_Valeur = f_Changement_Valeur(2, strTypeElementTechnique, intNumElementTechnique);

                    if (GrilleVide() || string.IsNullOrEmpty(_strTypeElementTechnique_2) || (blnChangement_Valeur && MessageBox.Show(this, str_Msg, "DirectPlanning : " + str_Titre, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
                    {
                        f_Effacer_Tout(false);
                        // si on supprime l'element du bas parce qu'il est le même que celui du dessus => on le passe en dessous.
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(strTypeElementTechnique ?? "", _strTypeElementTechnique_1 ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && intNumElementTechnique == _intNumElementTechnique_1)
                        {
                            // The swap runs after f_Effacer_Tout, so the coefficients are already
                            // gone and the rebuilt grid starts blank whichever way the elements
                            // end up.
                            _intNumElementTechnique_1 = _intNumElementTechnique_2;
                            _strTypeElementTechnique_1 = _strTypeElementTechnique_2;
                            txt_Element_Technique_1.BoxText = txt_Element_Technique_2.BoxText;
                        }

                        _intNumElementTechnique_2 = intNumElementTechnique;
                        _strTypeElementTechnique_2 = strTypeElementTechnique;
                        txt_Element_Technique_2.BoxText = _oclaActiviteRessource.LibelleComplet_SourceByID(int.Parse(oPicker._Code_Choisi[0]));

                        this.Select(true, true);   // to leave any modifyied field of datagridview
                        _oclaActiviteRessource.Enregistrement.TYPE_DATA_PASSAGE_1 = _strTypeElementTechnique_1;
                        _oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1 = (short)_intNumElementTechnique_1;
                        _oclaActiviteRessource.Enregistrement.TYPE_DATA_PASSAGE_2 = _strTypeElementTechnique_2;
                        _oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_2 = _intNumElementTechnique_2 == -1 ? (short)0 : (short)_intNumElementTechnique_2;
                        Formulaire_Initialiser_Grille();
                        Formulaire_Charger_Grille();
                    }
                }
                else
                {
                    txt_Element_Technique_2.Focus();
                }
            }
            else
            {
                txt_Element_Technique_2.Focus();
            }

            oPicker.Dispose();

        }

        /// <summary>
        /// The toolbar button always asks for confirmation before clearing.
        /// </summary>
        private void ts_btn_Effacer_Click(object sender, EventArgs e)
        {
            f_Effacer_Tout();
        }

        /// <summary>
        /// Returns false as soon as any coefficient cell (column 2 onward) holds non-blank text.
        /// DBNull.ToString() is empty, so coefficients that were never loaded count as blank.
        /// </summary>
        private bool GrilleVide()
        {
            foreach (DataGridViewRow dgvr in gri_Reglages.Rows)
            {
                for (int colonne = 2, loopTo = gri_Reglages.Columns.Count - 1; colonne <= loopTo; colonne++)
                {
                    if ((dgvr.Cells[colonne].Value.ToString().Trim().Length > 0))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Re-applies both highlights: the reference cell in the grid and the reference range among
        /// the rates.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            Formulaire_Positionne_Reference();
            Formulaire_Positionne_Quantite_Reference();
        }
    }
}
