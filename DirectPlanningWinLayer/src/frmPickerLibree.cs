using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmPickerLibre : CalreVo.Controls.IfrmPickerCodeLib
    {
        // Parametres Généraux
        private string _Nom_DataTable = "";
        /// <summary>
        /// Base RowFilter expression, ANDed with the filter bar and the option filters.
        /// </summary>
        private string _FiltreGrille = "";
        private string _Titre_Colonne_Code = "";
        private string _Titre_Colonne_Libelle = "";
        private string _Nom_Colonne_Code = "";
        private string _Nom_Colonne_Libelle = "";
        /// <summary>
        /// Raised to 150 in Codes_InitGrille.
        /// </summary>
        private int _Largeur_Colonne_Code = 70;

        // DATA
        private DataSet _ds_ListeCodes;
        //  Sélections
        private bool _SelectionMultiplePermise;
        /// <summary>
        /// When true, the text box receives labels instead of codes.
        /// </summary>
        private bool _SelectionLibelle;
        // Retour de code choisi
        private VSTextBox _TextBox;
        // Tableau des codes sélectionnés
        public string[] _Code_Choisi;
        // Tableau des libellés sélectionnés
        public string[] _Libelle_Choisi;
        // Booléen Ajouter les codes à la chaine (ex : 1;2;3)
        public bool _Ajouter;

        /// <summary>Référence à la structure globale de DirectQualite (Bag). Utile pour les objets globaux</summary>
        private claBag _oBag;
        /// <summary>Référence à la localisation de l'application</summary>
        private CalreVo.Kernel.ClaLocalisation _oLocal;

        // Attribut privé de la grille
        private DataView dv_ListeCodes;

        // ToolTip
        private ToolTip _ToolTip = new ToolTip();

        // Gestion du filtrage
        bool _FormulaireCharge = false;

        // option
        private string _strCodeInitial;
        private int _intOptionCourante;

        // Filtrage de colonne supplémentaire
        private bool _blnGestionFiltreSupplementaire;
        /// <summary>
        /// Number of code/label filters; each adds two grid columns.
        /// </summary>
        private int _intNbColonneSupplementaires;

        // Tri
        private string _strTri;

        // Ajout d'éléments autorisé
        private bool _blnAjoutAutoriser;

        // Colonnes libres de la grille
        private SortedDictionary<int, Colonne> _listColonnes;

        // structure
        private struct sOptionFiltre
        {
            /// <summary>
            /// RowFilter expression applied while the option is checked.
            /// </summary>
            public string Fitre;
            /// <summary>
            /// Name of a relation from the code table, used by the linked filter.
            /// </summary>
            public string RelationLier;
            /// <summary>
            /// Child column compared with the values in FiltreLier.
            /// </summary>
            public string ColonneLier;
            /// <summary>
            /// Comma-separated quoted values a child row must hold.
            /// </summary>
            public string FiltreLier;
        }
        /// <summary>
        /// Keyed by option code, which is also the radio button's Tag.
        /// </summary>
        private SortedList<int, sOptionFiltre> _tabFiltreOption = new SortedList<int, sOptionFiltre>();

        // variables permettant de gerer le passage de filtre en filtre
        private string _strFiltreEnCours = "";
        /// <summary>
        /// Last applied filter and linked state, used to skip a pass that would change nothing.
        /// </summary>
        private bool _blnFiltrerLierEnCours = false;
        private int _intIdFilterLierEnCours = -1;

        // Propriété TextBox
        public CalreVo.Controls.VSTextBox TextBox
        {
            get { return _TextBox; }
            set { _TextBox = value; }
        }

        /// <summary>
        /// Hides Form.Height inside the class; the explicit interface property goes through it.
        /// </summary>
        private int Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }
        private int Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }

        // La propriété Tri contient le nom d'une colonne de chargement de la dataTable
        /// <summary>[String, RW] Propriété qui permet de fixer le tri du listview</summary>
        public string Tri
        {
            get { return _strTri; }
            set { _strTri = value; }
        }
        // Lecture seule de l'état des options choisis
        public int Option_Courante
        {
            get { return _intOptionCourante; }
        }

        // Constructeur
        public frmPickerLibre()
        {
            // This constructor leaves _oBag, _oLocal, _listColonnes and _strCodeInitial null, and
            // Formulaire_Configurer dereferences them. The claBag constructor sets them.
            InitializeComponent();
        }

        // Constructeur2
        public frmPickerLibre(claBag p_oBag)
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            InitializeComponent();
            _ToolTip.AutoPopDelay = 2000;
            _ToolTip.InitialDelay = 1000;
            _ToolTip.ReshowDelay = 500;
            _ToolTip.ShowAlways = true;
            _strCodeInitial = string.Empty;
            // -1 means no option is checked yet.
            _intOptionCourante = -1;
            _intNbColonneSupplementaires = 0;
            _strTri = string.Empty;
            _blnAjoutAutoriser = false;

            _listColonnes = new SortedDictionary<int, Colonne>();
        }

        /// <summary>
        /// Runs on every activation, so the form is pulled back on screen each time it gets focus.
        /// </summary>
        private void frmPickerCodeLib_Activated(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form frm = this;
            FitFormInScreen(ref frm);
        }

        private void FitFormInScreen(ref System.Windows.Forms.Form p_Form)
        {
            System.Drawing.Rectangle oChildWorkingArea = Screen.GetWorkingArea(p_Form);
            System.Drawing.Rectangle oAppWorkingArea = SystemInformation.WorkingArea;
            // oAppWorkingArea - full working area that includes all monitors
            //      oChildWorkingArea - working area of the monitor on which current form is
            // reside 

            if (p_Form.Left < 0)
            {
                // A form past the left edge of its monitor is moved back to that edge, e.g. Left
                // -100 on a monitor starting at 0 gives Left 0.
                if (p_Form.Left < oChildWorkingArea.Left)
                {
                    p_Form.Left = oChildWorkingArea.Left;
                }
                else if (p_Form.Left + p_Form.Width > oChildWorkingArea.Right)
                {
                    p_Form.Left = oChildWorkingArea.Right - p_Form.Width;
                }
            }
            else if (p_Form.Left > oAppWorkingArea.Width)
            {
                // Beyond the full working area width, the right edge is clamped to the sum of both
                // widths.
                if (p_Form.Left + p_Form.Width > oAppWorkingArea.Width + oChildWorkingArea.Width)
                {
                    p_Form.Left = (oAppWorkingArea.Width + oChildWorkingArea.Width) - p_Form.Width;
                }
            }
            else
            {
                if (p_Form.Left + p_Form.Width > oChildWorkingArea.Width)
                {
                    // e.g. a working width of 1920 with Left 1800 and Width 470 gives Left 1450.
                    p_Form.Left = oChildWorkingArea.Width - p_Form.Width;
                }
            }

            if (p_Form.Top < 0)
            {
                // e.g. Top -50 with the monitor top at 0 gives 0.
                p_Form.Top = Math.Max(0 - p_Form.Height, oChildWorkingArea.Top);
            }
            else if (p_Form.Top > oAppWorkingArea.Height)
            {
                if (p_Form.Top + p_Form.Height > oAppWorkingArea.Height + oChildWorkingArea.Height)
                {
                    p_Form.Top = (oAppWorkingArea.Height + oChildWorkingArea.Height) - p_Form.Height;
                }
            }
            else
            {
                if (p_Form.Top + p_Form.Height > oChildWorkingArea.Height)
                {
                    p_Form.Top = oChildWorkingArea.Height - p_Form.Height;
                }
            }
        }

        /// <summary>Méthode de configuration du formulaire (Interface IfrmPickerCodeLib)</summary>
        public void Formulaire_Configurer()
        {
            // Localiser le formulaire
            Formulaire_Localiser();
            // Chargement des colonnes
            if (_listColonnes.Count == 0)
            {
                // With no column declared through Ajoute_Colonne, the fixed code/label layout is
                // used.
                Codes_InitGrille();
            }
            else
            {
                InitGrille_Libre();
            }
            // Chargement de la liste des codes
            Codes_ChargerListe();
            // Mise en place du filtrage sur la liste
            Codes_Filtrer_Liste();
            // Sélectionner la colonne initiale
            Selection_LigneInitial();
            // Msie en place des boutons contexteul
            btn_Ajouter.Visible = _SelectionMultiplePermise;
            btn_Ajouter_Nouveau.Visible = _blnAjoutAutoriser;
            btn_Dupliquer_Selection.Visible = _blnAjoutAutoriser;
            // Init des valeurs
            _Code_Choisi = new string[0];
            // Both result arrays start empty, so closing without OK returns no choice.
            _Libelle_Choisi = new string[0];
            // Cleared after the first load, so later filter passes sort by the code column.
            _strTri = string.Empty;

            // Si la grille est vide, le bouton dupliquer doit être désactivé
            if (gri_ListeCodes.CurrentRowIndex == -1)
            {
                // A CurrentRowIndex of -1 means the grid has no current row, so there is nothing
                // to duplicate.
                btn_Dupliquer_Selection.Enabled = false;
            }
        }

        // Formulaire_Localiser
        private void Formulaire_Localiser()
        {
            // Titre du formulaire
            Text = _oLocal.GetText(Asy.Id_Res, "_#2490", "Recherche d'un code");
            // Libelle des boutons
            if (_Titre_Colonne_Code.Length == 0)
            {
                _Titre_Colonne_Code = _oLocal.GetText(Asy.Id_Res, "_#2292", "Code");
            }
            if (_Titre_Colonne_Libelle.Length == 0)
            {
                _Titre_Colonne_Libelle = _oLocal.GetText(Asy.Id_Res, "_#2491", "Libellé");
            }

            // Colonne du bouton
            btn_Ajouter.Text = _oLocal.GetText(Asy.Id_Res, "_#2828", "Ajouter à la sélection");
            if (_SelectionMultiplePermise)
            {
                btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#2829", "Finir la sélection");
                btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");
            }
            else
            {
                btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
                btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
            }

            lbl_Vide.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");
            btn_Ajouter_Nouveau.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0606", "Nouveau");
        }

        // Key Down sur le formulaire
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this before the focused control, and setting
            // DialogResult closes a modal dialog. base.OnKeyDown is not called, so KeyDown
            // handlers attached to the form are not raised.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        // ********************** Méthodes de configuration de la grille *******************

        // Méthode d'initialisation de la grille, ajout des colonnes dynamiquement à l'aide des 2 tableaux construits au chargement du formulaire
        private void InitGrille_Libre()
        {
            // Colonne_Style pour la grille
            System.Windows.Forms.DataGridTableStyle TableStyle = new System.Windows.Forms.DataGridTableStyle();
            VSDataGridTextBoxColumn[] Columns_Style = new VSDataGridTextBoxColumn[_listColonnes.Count];
            // _listColonnes[i] reads by key, so the orders given to Ajoute_Colonne must be exactly
            // 0 to Count-1. A gap throws KeyNotFoundException.
            for (int i = 0; i <= _listColonnes.Count - 1; i++)
            {
                Columns_Style[i] = new VSDataGridTextBoxColumn(i);
                Columns_Style[i].CellFormat += Codes_FormatterCellules;
                Columns_Style[i].DataColumnType = _listColonnes[i].typType;
            }

            // Configurer la grille
            {
                var withBlock = gri_ListeCodes;
                withBlock.CaptionText = "";
                withBlock.CaptionVisible = false;
                withBlock.RowSelectionEnabled = _SelectionMultiplePermise;
                withBlock.TableStyles.Add(TableStyle);
                TableStyle.GridColumnStyles.AddRange(Columns_Style);
                TableStyle.GridLineColor = Color.White;
                TableStyle.GridLineStyle = DataGridLineStyle.None;
                TableStyle.HeaderBackColor = Color.Gold;
                TableStyle.HeaderForeColor = SystemColors.ControlText;
                // Must equal the bound table's name for this style to apply.
                TableStyle.MappingName = _Nom_DataTable;
                TableStyle.ReadOnly = true;
                TableStyle.RowHeadersVisible = false;
                TableStyle.AllowSorting = true;
            }

            // Parametres Colonnes
            int i2 = 0;
            // Values come in ascending key order, so i2 lines up with the index used in the loop
            // above.
            foreach (Colonne oColonne_i in _listColonnes.Values)
            {
                {
                    var withBlock1 = Columns_Style[i2];
                    withBlock1.HeaderText = oColonne_i.strTitre;
                    withBlock1.MappingName = oColonne_i.strMapping;
                    withBlock1.ReadOnly = true;
                    withBlock1.Autosize = oColonne_i.blnAutoSize;
                    withBlock1.Width = oColonne_i.intWidth;
                    if (oColonne_i.blnVisible == false)
                    {
                        withBlock1.Width = 0;
                        withBlock1.Autosize = false;
                    }

                }
                i2 += 1;
            }
            gri_ListeCodes.CalcAutosize();
        }

        // Méthode d'initialisation de la grille, ajout des colonnes + paramétrage des propriétés
        private void Codes_InitGrille()
        {
            // Colonne_Style pour la grille
            System.Windows.Forms.DataGridTableStyle TableStyle = new System.Windows.Forms.DataGridTableStyle();
            // One code column, one label column, then a code/label pair per ctlFiltreCodeLibelle.
            // With 2 such filters that gives 1 + 4 + 1 = 6 styles, indexes 0 to 5.
            VSDataGridTextBoxColumn[] Columns_Style = new VSDataGridTextBoxColumn[1 + _intNbColonneSupplementaires * 2 + 1];
            for (int i = 0; i <= 1 + _intNbColonneSupplementaires * 2; i++)
            {
                Columns_Style[i] = new VSDataGridTextBoxColumn(i);
                Columns_Style[i].CellFormat += Codes_FormatterCellules;
            }

            // Configurer la grille
            {
                var withBlock = gri_ListeCodes;
                withBlock.CaptionText = "";
                withBlock.CaptionVisible = false;
                withBlock.RowSelectionEnabled = _SelectionMultiplePermise;
                withBlock.TableStyles.Add(TableStyle);
                TableStyle.GridColumnStyles.AddRange(Columns_Style);
                TableStyle.GridLineColor = Color.White;
                TableStyle.GridLineStyle = DataGridLineStyle.None;
                TableStyle.HeaderBackColor = Color.Gold;
                TableStyle.HeaderForeColor = SystemColors.ControlText;
                TableStyle.MappingName = _Nom_DataTable;
                TableStyle.ReadOnly = true;
                TableStyle.RowHeadersVisible = false;
                TableStyle.AllowSorting = true;
            }

            // Parametres Colonnes
            
            {
                var withBlock2 = Columns_Style[0];
                withBlock2.HeaderText = _Titre_Colonne_Code;
                // Empty names fall back to "code" and "libelle" for the mapping only. Sorting and
                // result reads use _Nom_Colonne_Code and _Nom_Colonne_Libelle as given.
                withBlock2.MappingName = _Nom_Colonne_Code.Length == 0 ? "code" : _Nom_Colonne_Code;
                withBlock2.ReadOnly = true;
                withBlock2.Autosize = true;
                withBlock2.Width = _Largeur_Colonne_Code;
            }
            {
                var withBlock3 = Columns_Style[1];
                withBlock3.HeaderText = _Titre_Colonne_Libelle;
                withBlock3.MappingName = _Nom_Colonne_Libelle.Length == 0 ? "libelle" : _Nom_Colonne_Libelle;
                withBlock3.ReadOnly = true;
                withBlock3.Autosize = true;
            }
            if (_intNbColonneSupplementaires > 0)
            {
                // The filter whose Code is k fills styles 2k and 2k+1, so the codes must run from
                // 1 to N. A style whose pair finds no control is left without the header and
                // mapping set here.
                for (int i = 2; i <= _intNbColonneSupplementaires * 2; i += 2)
                {
                    foreach (System.Windows.Forms.Control ctl in pnl_Options.Controls)
                    {
                        if (ctl.GetType() == typeof(ctlFiltreCodeLibelle))
                        {
                            if (((ctlFiltreCodeLibelle)ctl).Code == i / 2.0d)
                            {
                                {
                                    var withBlock4 = Columns_Style[i];
                                    withBlock4.HeaderText = ((ctlFiltreCodeLibelle)ctl).LibelleChampCode;
                                    withBlock4.MappingName = ((ctlFiltreCodeLibelle)ctl).NomChampCode;
                                    withBlock4.ReadOnly = true;
                                    withBlock4.Autosize = false;
                                    withBlock4.Width = 150;
                                    withBlock4.FilterVisible = false;
                                }
                                {
                                    var withBlock5 = Columns_Style[i + 1];
                                    withBlock5.HeaderText = ((ctlFiltreCodeLibelle)ctl).LibelleChampLibelle;
                                    withBlock5.MappingName = ((ctlFiltreCodeLibelle)ctl).NomChampLibelle;
                                    withBlock5.ReadOnly = true;
                                    withBlock5.Autosize = false;
                                    withBlock5.Width = 150;
                                    withBlock5.FilterVisible = false;
                                }
                            }
                        }
                    }
                }
            }
            gri_ListeCodes.CalcAutosize();

            // Applied after CalcAutosize, so the code and label columns are never narrower than
            // 150, whatever Largeur_Colonne_Code holds.
            if (Columns_Style[0].Width < 150)
                Columns_Style[0].Width = 150;
            if (Columns_Style[1].Width < 150)
                Columns_Style[1].Width = 150;
        }

        // Méthode provoquant le chargement de la liste des codes
        private void Codes_ChargerListe()
        {
            dv_ListeCodes = new System.Data.DataView();

            // A copy is bound so that the row deletions of the linked filter only mark rows in the
            // copy and leave the caller's DataSet unchanged. Copy keeps the table name, so the
            // table style mapped to _Nom_DataTable still applies.
            dv_ListeCodes.Table = ds_ListeCodes.Tables[_Nom_DataTable].Copy();
            gri_ListeCodes.DataSource = dv_ListeCodes;
            gri_ListeCodes.DataMember = "";

            grf_ListeCodes.DataGrid = gri_ListeCodes;
            grf_ListeCodes.KeySensitive = true;
            grf_ListeCodes.BuildFilter();

            // Tri sur une autre colonne que le code si demandé,
            // pour être bien sûr que la ligne initialement sélectionnée est affichée.
            if (_strTri.Trim().Length == 0)
            {
                dv_ListeCodes.Sort = _Nom_Colonne_Code;
            }
            else
            {
                dv_ListeCodes.Sort = _strTri;
            }
        }

        // ****************************** Méthodes sur la grille ***************************

        // La méthode *Codes_FormatterCellules* applique les couleurs de ligne de la grille
        private void Codes_FormatterCellules(object sender, VSFormatCellEventArgs e)
        {
            gri_ListeCodes.SetRowBrushes(e);
            return;
        }

        // Le Double clique sur une des cases du tableau renvoie la sélection et ferme la fenêtre
        private void gri_ListeCodes_DoubleClick(object sender, VSCellPositionEventArgs e)
        {
            // Lancer le click sur le bouton OK
            btn_OK_Click(sender, new System.EventArgs());
        }

        // Le Click sur une des cases du tableau
        private void gri_ListeCodes_LeftClick(object sender, VSCellPositionEventArgs e)
        {
            // Afficher le Tooltip
            if (!(((DataGrid)gri_ListeCodes)[e.Row, e.Column] is DBNull))
            {
                // A cell holding DBNull leaves the previous tooltip in place.
                _ToolTip.SetToolTip(gri_ListeCodes, ((DataGrid)gri_ListeCodes)[e.Row, e.Column].ToString());
            }
        }

        // KeyDown Dans le formulaire
        private void gri_ListeCodes_KeyDown(object sender, KeyEventArgs e)
        {
            // Surcharge de la méthode keydown
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the grid validates the same way as OK.
                btn_OK_Click(sender, new System.EventArgs());
            }
        }

        // FilterChanged
        private void grf_ListeCodes_FilterChanged()
        {
            Codes_Filtrer_Liste();
        }

        // Méthode de filtrage de la liste des codes
        private void Codes_Filtrer_Liste()
        {

            // recuperattion du filtre
            string strFiltre = _FiltreGrille;
            bool blnFiltrerLier = false;
            int intFiltreLier = 0;

            // When the filter bar reports a syntax error, its expression is left out and the other
            // filters still apply.
            if (!grf_ListeCodes.SyntaxError)
            {
                SqlTools.addAnd(ref strFiltre, (grf_ListeCodes.Filter));
            }

            if (_blnGestionFiltreSupplementaire == true)
            {
                foreach (System.Windows.Forms.Control ctl in pnl_Options.Controls)
                {
                    if (ctl.GetType() == typeof(ctlFiltreCodeLibelle))
                    {
                        // gestion du filtre combinée code libelle
                        if (((ctlFiltreCodeLibelle)ctl).Filtre.Trim().Length > 0)
                        {

                            // Each part is wrapped in brackets and joined with AND, e.g. "a = 1"
                            // followed by "b = 2" gives "a = 1 AND  (b = 2) ".
                            if (strFiltre.Trim().Length > 0)
                                strFiltre += " AND ";
                            strFiltre = strFiltre + " (" + ((ctlFiltreCodeLibelle)ctl).Filtre + ") ";
                        }

                    }
                    else
                    {
                        // gestion du filtre passé par les radiobuttons
                        if (ctl.GetType() == typeof(System.Windows.Forms.RadioButton))
                        {
                            if (((System.Windows.Forms.RadioButton)ctl).Checked)
                            {
                                if (_tabFiltreOption[(int)ctl.Tag].Fitre.Trim().Length > 0)
                                {
                                    if (strFiltre.Trim().Length > 0)
                                        strFiltre += " AND ";
                                    strFiltre = strFiltre + " (" + _tabFiltreOption[(int)ctl.Tag].Fitre + ") ";
                                }

                                // stockage des informations permettant un filtre sur les champs liés
                                // on note simement qu'un filtre doit être fait ensuite.
                                if (_tabFiltreOption[(int)ctl.Tag].RelationLier.Trim().Length > 0)
                                {
                                    // Only one radio button in the panel can be checked, so at
                                    // most one option gives the linked filter.
                                    blnFiltrerLier = true;
                                    intFiltreLier = Convert.ToInt32(ctl.Tag);
                                }
                            }

                        }
                    }
                }
            }

            // test pour ne faire réaliser le filtrage que si nécessaire
            // => pas de nécessité de repasser dans la boucle enparticulier dans le filtrage ilée
            if (dv_ListeCodes != null)
            {
                // The Text comparison ignores case, so a filter that differs from the last applied
                // one only in letter case counts as unchanged. The linked-filter flag and option
                // code must also match before the pass returns here. On the first call from
                // Formulaire_Configurer with no filter at all, the pass returns here, which is why
                // the initial row is selected separately afterwards.
                if (Strings.StrComp(strFiltre, _strFiltreEnCours, Microsoft.VisualBasic.CompareMethod.Text) == 0
                    && blnFiltrerLier == _blnFiltrerLierEnCours && intFiltreLier == _intIdFilterLierEnCours)
                {
                    //filtrage inutile
                    return;
                }
            }

            // mise en mémoire des valeurs en cours
            _strFiltreEnCours = strFiltre;
            _blnFiltrerLierEnCours = blnFiltrerLier;
            _intIdFilterLierEnCours = intFiltreLier;

            // Chargement du dv
            // Déclaration de la dataview si elel n'est pas déclaré
            if (dv_ListeCodes == null)
            {
                dv_ListeCodes = new System.Data.DataView();
                dv_ListeCodes.Table = ds_ListeCodes.Tables[_Nom_DataTable];
                gri_ListeCodes.DataSource = dv_ListeCodes;
            }

            // chargement à partir d'une copie de la table
            dv_ListeCodes.Table = ds_ListeCodes.Tables[_Nom_DataTable].Copy();
            // Row indexes change with the new table and filter, so earlier row selections are
            // cleared first.
            gri_ListeCodes.UnSelectAllRows();
            try
            {
                // An invalid expression throws here. The message is shown and the pass stops
                // before the linked removal and the row selection.
                dv_ListeCodes.RowFilter = strFiltre;
            }
            catch (Exception)
            {
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#0986", "La syntaxe d'une des expressions de filtrage est incorrecte."), _oBag.Local.GetText(Asy.Id_Res, "_#0002", "Attention"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Tri sur une autre colonne que le code si demandé,
            // pour être bien sûr que la ligne initialement sélectionnée est affichée.
            if (_strTri.Trim().Length == 0)
            {
                dv_ListeCodes.Sort = _Nom_Colonne_Code;
            }
            else
            {
                dv_ListeCodes.Sort = _strTri;
            }

            // Suppression des éléments qui ne sont pas liés aux codes du filtre lié
            if (blnFiltrerLier == true)
            {
                // FiltreLier is a comma list of quoted values. Quotes are stripped but spaces are
                // kept, e.g. "'A','B'" gives A and B, while "'A', 'B'" gives A and " B".
                string[] strCodeLier = _tabFiltreOption[intFiltreLier].FiltreLier.Split(',');
                bool blnTrouve;
                for (int i = 0; i < strCodeLier.Length; i++)
                    strCodeLier[i] = strCodeLier[i].Replace("'", "");

                // Walks backwards because Delete removes the row from the view and shifts every
                // later index down by one. Going forward would skip the row after each deletion.
                for (int i = dv_ListeCodes.Count - 1; i >= 0; i += -1)
                {
                    // Rows.Find searches the DataSet's own table, not the copy bound to the view.
                    // The relation named in RelationLier belongs to the DataSet, and a standalone
                    // copy has no relations. Find needs a primary key on that table and throws
                    // MissingPrimaryKeyException without one.
                    System.Data.DataRow oRowAvant = ds_ListeCodes.Tables[_Nom_DataTable].Rows.Find(dv_ListeCodes[i].Row[_Nom_Colonne_Code]);
                    blnTrouve = false;
                    if (oRowAvant != null)
                    {
                        DataRow[] oRowCompare = oRowAvant.GetChildRows(_tabFiltreOption[intFiltreLier].RelationLier);
                        if (oRowCompare.Length != 0)
                        {
                            foreach (System.Data.DataRow dr in oRowCompare)
                            {
                                foreach (string str in strCodeLier)
                                {
                                    // Exact, case-sensitive match on the child column's text. A
                                    // row stays when any of its child rows holds any listed value.
                                    if (str == dr[_tabFiltreOption[intFiltreLier].ColonneLier].ToString())
                                    {
                                        blnTrouve = true;
                                        break;
                                    }
                                }
                                if (blnTrouve)
                                    break;
                            }
                        }
                    }

                    // A row with no match in the source table, no child rows, or no matching child
                    // value is removed from the view.
                    if (!blnTrouve)
                        dv_ListeCodes[i].Delete();
                }
            }

            // Gestion de la ligne initiale sélectionnée
            if (dv_ListeCodes.Count > 0)
            {
                gri_ListeCodes.Visible = true;
                // Sans code initial, se placer sur la première ligne
                if (_strCodeInitial.Trim().Length > 0)
                {
                    Selection_LigneInitial();
                }
                else
                {
                    gri_ListeCodes.Select(0);
                }
                lbl_Vide.Visible = false;
            }
            else
            {
                gri_ListeCodes.Visible = false;
                lbl_Vide.Visible = true;
            }
        }

        void IfrmPickerCodeLib.Codes_Filtrer_Liste()
        {
            Codes_Filtrer_Liste();
        }

        // Méthode de retour des codes ou libellés de valeurs sélectionnés (en simple)
        private void Codes_Valider_Selection_Simple()
        {
            System.Data.DataRow oDataRow;

            // Single mode reads only the current row; an index of -1 gives empty arrays.
            if (gri_ListeCodes.CurrentRowIndex == -1)
            {
                _Code_Choisi = new string[0];
                _Libelle_Choisi = new string[0];
                return;
            }
            _Code_Choisi = new string[1];
            _Libelle_Choisi = new string[1];
            // Grid row indexes are view indexes because the grid is bound to dv_ListeCodes, so
            // sorting and filtering are already taken into account.
            oDataRow = dv_ListeCodes[gri_ListeCodes.CurrentRowIndex].Row;
            _Code_Choisi[0] = oDataRow[_Nom_Colonne_Code].ToString();
            _Libelle_Choisi[0] = oDataRow[_Nom_Colonne_Libelle].ToString();
        }


        // Méthode de retour des codes ou libellés de valeurs sélectionnés (en multi)
        private void Codes_Valider_Selection_Multiple()
        {
            System.Data.DataRow oDataRow;
            int intIndice;

            // Trouver le nb de lignes sélectionnées
            int intNbSelection = gri_ListeCodes.GetSelection_Count();

            int intElementRempli = -1;
            if (intNbSelection == 0)
            {
                _Code_Choisi = new string[0];
                _Libelle_Choisi = new string[0];
                return;
            }

            // Déclaré les tableaux
            _Code_Choisi = new string[intNbSelection];
            _Libelle_Choisi = new string[intNbSelection];

            // Remplir les tableaux de retour
            intIndice = gri_ListeCodes.GetSelection_FirstRowIndex();
            // The loop stops when the next index is -1. The arrays were sized from
            // GetSelection_Count, so that count must equal the number of rows visited.
            while (intIndice > -1)
            {
                // Passer les données
                oDataRow = dv_ListeCodes[intIndice].Row;
                intElementRempli += 1;
                // Values are converted with ToString, as in single mode.
                _Code_Choisi[intElementRempli] = oDataRow[_Nom_Colonne_Code].ToString();
                _Libelle_Choisi[intElementRempli] = oDataRow[_Nom_Colonne_Libelle].ToString();

                // Passer à la ligne suivante
                intIndice = gri_ListeCodes.GetSelection_NextRowIndex(intIndice);
            }
        }

        //  Méthode privée de remplissage TextBox si elle existe, si retour False alors annuler
        private bool Codes_Remplir_FilterTextBox()
        {
            // Variables locales
            int intNbElement = gri_ListeCodes.GetSelection_Count();
            string[] _Tableau_Retour;

            // Le remplissage de la TextBox est optionnel.
            //  Si une TextBox n'a pas été spécifiée (variante simple de la picklist),
            //  descendre de suite jusqu'a la fermerture du formulaire.
            if (_TextBox == null)
                return true;

            // Déterminer le tableau de valeurs de retour
            if (_SelectionLibelle == true)
            {
                // SelectionLibelle chooses which array is written to the text box.
                _Tableau_Retour = _Libelle_Choisi;
            }
            else
            {
                _Tableau_Retour = _Code_Choisi;
            }

            // Remplir la Textbox si elle existe et ne pas remplir si pas de sélection
            if (_Ajouter && !string.IsNullOrEmpty(_TextBox.BoxText))
            {
                // En ajout, s'assurer qu'une valeur n'a pas déjà été ajoutée
                if (intNbElement > 0)
                {
                    for (int i = 0, loopTo = _Tableau_Retour.GetUpperBound(0); i <= loopTo; i++)
                    {
                        string strToAdd = _Tableau_Retour[i].Trim(); // Code à rajouter
                        if (!(";" + _TextBox.BoxText + ";").Contains(";" + strToAdd + ";"))
                        {
                            _TextBox.BoxText = _TextBox.BoxText + ";" + strToAdd;
                        }
                    }
                }
            }
            else
            {
                // Replace mode joins the values with ';', e.g. A and B give "A;B". No selected row
                // clears the box.
                if (intNbElement == 0)
                {
                    _TextBox.BoxText = "";
                }
                else
                {
                    _TextBox.BoxText = _Tableau_Retour[0].Trim();
                    for (int i = 1, loopTo1 = _Tableau_Retour.GetUpperBound(0); i <= loopTo1; i++)
                        _TextBox.BoxText = _TextBox.BoxText + ";" + _Tableau_Retour[i].Trim();
                }
            }
            return true;
        }

        // Clique sur le bouton OK du formulaire
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            // Validation des lignes sélectionnées
            if (_SelectionMultiplePermise)
            {
                Codes_Valider_Selection_Multiple();
                if (Codes_Remplir_FilterTextBox())
                {
                    // Codes_Remplir_FilterTextBox returns true on every path, so OK always closes
                    // in multiple mode.
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                Codes_Valider_Selection_Simple();
                // In single mode the text box is not filled; callers read Code_Choisi and
                // Libelle_Choisi.
                DialogResult = DialogResult.OK;
            }
        }

        // Clique sur le bouton Ajouter du formulaire
        private void btn_Ajouter_Click(object sender, System.EventArgs e)
        {
            // This class never resets _Ajouter, so after one Ajouter click, OK also appends
            // instead of replacing.
            _Ajouter = true;
            Codes_Valider_Selection_Multiple();
            Codes_Remplir_FilterTextBox();
        }

        // Clique sur le bouton Annuler du formulaire
        private void btn_Annuler_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        //************************************************************************************************************ 
        //        ajouté le 25/08/2005 pour avoir la meme fonctionalité abec VSPickerCodeLib

        public bool Ajoute_Colonne(int p_intOrdre, string p_strNom, string p_strLibelle, Type p_type, bool p_Visible, int p_Width = 100)
        {
            Colonne oColonne;

            oColonne = new Colonne();
            oColonne.strNom = p_strNom;
            oColonne.strMapping = p_strNom;
            oColonne.strTitre = p_strLibelle;
            oColonne.typType = p_type;

            // A width of -1 means autosize, starting from 100.
            if (p_Width == -1)
            {
                oColonne.intWidth = 100;
                oColonne.blnAutoSize = true;
            }
            else
            {
                oColonne.intWidth = p_Width;
            }
            oColonne.intOrdre = p_intOrdre;
            oColonne.intGroupe = 0;
            oColonne.blnVisible = p_Visible;

            // Delegates so that both overloads share the duplicate-order rule.
            return Ajoute_Colonne(p_intOrdre, ref oColonne);


        }

        public bool Ajoute_Colonne(int p_intOrdre, ref Colonne p_Colonne)
        {
            // A second column with the same order is refused with false, and the first one is
            // kept.
            if (_listColonnes.ContainsKey(p_intOrdre) == false)
            {
                _listColonnes.Add(p_intOrdre, p_Colonne);
            }
            else
            {
                return false;
            }

            return true;
        }


        public bool Ajoute_Option(
            int p_intCode,
            string p_strLabel,
            bool p_blnEtat,
            string p_strFiltre = "",
            string p_strRelationFiltreLier = "",
            string p_strColonneLier = "",
            string p_strFiltreLier = "")
        {

            System.Windows.Forms.Control ctlNew;
            sOptionFiltre stuFiltre;
            ctlNew = new System.Windows.Forms.RadioButton();
            ctlNew.Text = p_strLabel;
            ctlNew.Tag = p_intCode;
            ctlNew.Dock = DockStyle.Top;
            stuFiltre.Fitre = p_strFiltre;
            stuFiltre.RelationLier = p_strRelationFiltreLier;
            stuFiltre.ColonneLier = p_strColonneLier;
            stuFiltre.FiltreLier = p_strFiltreLier;
            // Add throws ArgumentException when the code is already used by another option. The
            // code also goes into the radio button's Tag, which Codes_Filtrer_Liste unboxes as int
            // to find this entry.
            _tabFiltreOption.Add(p_intCode, stuFiltre);
            pnl_Options.Controls.Add(ctlNew);
            ctlNew.Padding = new Padding(4, 0, 0, 0);

            // passage dans le mode filtrage complexe
            _blnGestionFiltreSupplementaire = true;
            if (p_blnEtat == true)
            {
                _intOptionCourante = p_intCode;
            }
            ((System.Windows.Forms.RadioButton)ctlNew).Checked = p_blnEtat;
            ctlNew.Click += Click_Controle;
            ctlNew.Visible = true;
            // With Dock Top, the control at the front of the z-order is docked last. Each new
            // control therefore lands below the previous ones, and the panel lists them in the
            // order added.
            ctlNew.BringToFront();
            {
                var withBlock = pnl_Options;
                Calcul_Hauteur_Panel(ref withBlock);
                pnl_Options = withBlock;
            }
            return true;
        }

        public bool Ajoute_Label(string p_strLabel)
        {
            System.Windows.Forms.Control ctlNew;
            ctlNew = new System.Windows.Forms.Label();
            ctlNew.Text = p_strLabel;
            ctlNew.Dock = DockStyle.Top;
            ((Label)ctlNew).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            pnl_Options.Controls.Add(ctlNew);
            ctlNew.Visible = true;
            ctlNew.BringToFront();
            {
                var withBlock = pnl_Options;
                Calcul_Hauteur_Panel(ref withBlock);
                pnl_Options = withBlock;
            }
            return true;
        }

        public bool Ajoute_Filtre_Code_Libelle(
            int p_intCode,
            string p_strLabel,
            string p_strNomChampCodeFiltrage,
            string p_strNomChampLibFiltrage,
            string p_strLibelleChampCode,
            string p_strLibelleChampLibelle,
            string p_strFiltreCodeDefaut = "",
            string p_strFiltreLibelleDefaut = "",
            string p_strFiltreOptionnel = "")
        {

            System.Windows.Forms.Control ctlNew;
            ctlFiltreCodeLibelle ctlNewL;

            // The code passed here decides which grid column pair this filter fills.
            ctlNewL = new ctlFiltreCodeLibelle(p_intCode, p_strLabel, p_strNomChampCodeFiltrage, p_strNomChampLibFiltrage);
            ctlNew = ctlNewL;
            ctlNew.Dock = DockStyle.Top;
            ctlNewL.Code_Filtre = p_strFiltreCodeDefaut;
            ctlNewL.Libelle_Filtre = p_strFiltreLibelleDefaut;
            ctlNewL.Filtre_Supplementaire = p_strFiltreOptionnel;
            ctlNewL.LibelleChampCode = p_strLibelleChampCode;
            ctlNewL.LibelleChampLibelle = p_strLibelleChampLibelle;

            pnl_Options.Controls.Add(ctlNew);
            ctlNewL.Changement_Filtre += Change_Filtre;
            ctlNew.Visible = true;
            ctlNew.BringToFront();
            {
                var withBlock = pnl_Options;
                Calcul_Hauteur_Panel(ref withBlock);
                pnl_Options = withBlock;
            }
            // Each code/label filter adds two grid columns in Codes_InitGrille, so filters must be
            // added before Formulaire_Configurer for their columns to appear.
            _intNbColonneSupplementaires += 1;
            _blnGestionFiltreSupplementaire = true;
            Selection_LigneInitial();
            return true;
        }

        //************************************************************************************************************
        // Méthode privée permettant de redimensioner la hauteur du pannel
        private void Calcul_Hauteur_Panel(ref System.Windows.Forms.Panel p_Panel)
        {
            int hauteur = 0;
            foreach (System.Windows.Forms.Control c in p_Panel.Controls)
            {
                if (hauteur < (c.Bottom))
                    hauteur = c.Bottom;
            }
            // Height is the lowest control bottom plus 3, e.g. bottoms at 24 and 48 give 51.
            p_Panel.Height = hauteur + 3;
        }

        // Option cliquée
        private void Click_Controle(object sender, System.EventArgs e)
        {
            _intOptionCourante = (int)((System.Windows.Forms.Control)sender).Tag;
            Codes_Filtrer_Liste();
        }

        // Changement de filtre
        private void Change_Filtre(int p_intCode)
        {
            Codes_Filtrer_Liste();
        }

        // méthode de sélection de la ligne initiale
        private void Selection_LigneInitial()
        {
            if (dv_ListeCodes != null)
            {
                int i;
                for (i = 0; i <= dv_ListeCodes.Count - 1; i++)
                {
                    // The first row whose code text equals the initial code exactly, case
                    // included, is selected. With no match, nothing is selected.
                    if (dv_ListeCodes[i].Row[_Nom_Colonne_Code].ToString() == _strCodeInitial)
                    {
                        gri_ListeCodes.Select(i);
                        break;
                    }
                }
            }
        }
        //************************************************************************************************************
        // Les Propriétés
        // NE PAS MODIFIER ORDRE !!!

        // Code (s) choisi (s)
        public string[] Code_Choisi
        {
            set
            {
                _Code_Choisi = value;
            }
            get
            {
                return _Code_Choisi;
            }
        }

        // DataSet des des codes
        public DataSet ds_ListeCodes
        {
            set
            {
                _ds_ListeCodes = value;
            }
            get
            {
                return _ds_ListeCodes;
            }
        }

        // Filtre de la grille
        public string FiltreGrille
        {
            set
            {
                _FiltreGrille = value;
            }
            get
            {
                return _FiltreGrille;
            }
        }


        // Libellé (s) choisi (s)
        public string[] Libelle_Choisi
        {
            set
            {
                _Libelle_Choisi = value;
            }
            get
            {
                return _Libelle_Choisi;
            }
        }

        // Ordre
        new public System.Drawing.Point Location
        {
            set
            {
                base.Location = value;
            }
            get
            {
                return base.Location;
            }
        }

        // Hauteur
        int CalreVo.Controls.IfrmPickerCodeLib.Height
        {
            set
            {
                Height = value;
            }
            get
            {
                return Height;
            }
        }

        // Largeur
        int CalreVo.Controls.IfrmPickerCodeLib.Width
        {
            set
            {
                Width = value;
            }
            get
            {
                return Width;
            }
        }

        // Le Nom de colonne dans le DataBase des codes
        public string Nom_Colonne_Code
        {
            set
            {
                _Nom_Colonne_Code = value;
            }
            get
            {
                return _Nom_Colonne_Code;
            }
        }

        // Le Nom de colonne dans le DataBase des libellés
        public string Nom_Colonne_Libelle
        {
            set
            {
                _Nom_Colonne_Libelle = value;
            }
            get
            {
                return _Nom_Colonne_Libelle;
            }
        }

        // Le Nom du DataTable contenant les codes
        public string Nom_DataTable
        {
            set
            {
                _Nom_DataTable = value;
            }
            get
            {
                return _Nom_DataTable;
            }
        }

        // Pannel options visibles (décocher si vous aimez surcharger la procédure AjoutOption)
        public bool Options_Visible
        {
            set
            {
                pnl_Options.Visible = value;
            }
            get
            {
                return pnl_Options.Visible;
            }
        }

        // Méthode d'affichage du formulaire
        public System.Windows.Forms.DialogResult ShowDialog1(object Owner)
        {
            // Owner must be null or an IWin32Window, otherwise the cast throws
            // InvalidCastException.
            return ShowDialog((System.Windows.Forms.IWin32Window)Owner);
        }
        System.Windows.Forms.DialogResult CalreVo.Controls.IfrmPickerCodeLib.ShowDialog(object Owner)
        {
            return ShowDialog1(Owner);
        }

        // Le Titre du formulaire
        public string Titre
        {
            set
            {
                lbl_Titre.Text = value;
            }
            get
            {
                return lbl_Titre.Text;
            }
        }

        // La Valeur Initiale
        public string Code_Initial
        {
            set
            {
                _strCodeInitial = value;
            }
            get
            {
                return _strCodeInitial;
            }
        }

        // Largeur de la colonne des codes
        public int Largeur_Colonne_Code
        {
            set
            {
                _Largeur_Colonne_Code = value;
            }
            get
            {
                return _Largeur_Colonne_Code;
            }
        }

        // Permettre la sélection multiple de lignes
        public bool SelectionMultiplePermise
        {
            set
            {
                _SelectionMultiplePermise = value;
            }
            get
            {
                return _SelectionMultiplePermise;
            }
        }

        // Titre Colonne Code
        public string Titre_Colonne_Code
        {
            set
            {
                _Titre_Colonne_Code = value;
            }
            get
            {
                return _Titre_Colonne_Code;
            }
        }

        // Titre Colonne Libelle
        public string Titre_Colonne_Libelle
        {
            set
            {
                _Titre_Colonne_Libelle = value;
            }
            get
            {
                return _Titre_Colonne_Libelle;
            }
        }

        // Sélection du libellé et non du code
        public bool SelectionLibelle
        {
            set
            {
                _SelectionLibelle = value;
            }
            get
            {
                return _SelectionLibelle;
            }
        }

        public event CalreVo.Controls.IfrmPickerCodeLib.Ajoute_ElementEventHandler Ajoute_Element;
        public event CalreVo.Controls.IfrmPickerCodeLib.Duplique_ElementEventHandler Duplique_Element;
        public bool Autorise_Ajout
        {
            get => _blnAjoutAutoriser;
            set => _blnAjoutAutoriser = value;
        }

        public bool Nouvel_Element(string p_strCode, string p_strLabel)
        {
            _Code_Choisi = new string[1];
            _Libelle_Choisi = new string[1];
            _Code_Choisi[0] = p_strCode;
            _Libelle_Choisi[0] = p_strLabel;

            // Hide ends ShowDialog with the result set just above. The new element is returned as
            // the single choice in place of any grid selection.
            DialogResult = DialogResult.OK;
            Hide();
            return true;
        }
        private void btn_Ajouter_Nouveau_Click(object sender, System.EventArgs e)
        {
            // With no subscriber, the button does nothing.
            if (Ajoute_Element != null)
            {
                Ajoute_Element(this, EventArgs.Empty);
            }
        }

        // Clique sur le bouton Duplication de element séléctionné
        private void btn_Dupliquer_Selection_Click(object sender, System.EventArgs e)
        {
            // on n'autorise la mise en route que sur une selection 
            if (gri_ListeCodes.CurrentRowIndex > -1)
            {
                System.Data.DataRow oDataRow;
                oDataRow = dv_ListeCodes[gri_ListeCodes.CurrentRowIndex].Row;
                if (Duplique_Element != null)
                {
                    // The code column must hold a non-null string for this cast.
                    Duplique_Element(this, new CalreVo.Controls.CodeEventArg((string)oDataRow[_Nom_Colonne_Code]));
                }
            }
        }
    }
}
