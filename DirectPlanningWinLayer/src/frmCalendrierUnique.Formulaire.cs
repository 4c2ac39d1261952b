/*
 * Drives a form that shows one calendar, or the condensed time-scale calendar, as a grid with one
 * row per week of a chosen year. The grid is bound to a controller object, which loads, edits and
 * tracks the calendar data; the form handles layout, labels, filters and positioning. Callers
 * construct the form and then call Formulaire_Configurer, which sets read-only mode, picks the
 * calendar, loads the year and finds the row for the date to show. The Shown handler then scrolls
 * to that row. Every year change goes through f_Visualiser_Annee, which rebuilds the grid columns
 * before reloading the data.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using dsCalendrier = DirectPlanning.dsCalendrier;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmCalendrierUnique : Form
    {

        /// <summary>
        /// InitializeComponent must run first because the later steps set properties on the
        /// designer controls. The bag and planning must be stored before Formulaire_Initialiser and
        /// Formulaire_Localiser run, since those read _oPlanning and _oBag. The controller is
        /// switched to single-calendar mode here. _dteVisualisation starts as today but is replaced
        /// by Formulaire_Configurer.
        /// </summary>
        public frmCalendrierUnique(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning)
        {
            InitializeComponent();
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            _oCtrlCalendriers = new claControleurCalendriers(_oBag, _oPlanning);
            _oCtrlCalendriers.Calendrier_Unique = true;
            _OptionsCopieCourante.Defaut();
            Formulaire_Initialiser();
            Formulaire_Localiser();
            _WinPrint = new claWinPrint(_oBag, PrintDocument1);
            _dteVisualisation = DateTime.Today;
        }

        /// <summary>
        /// Tears the form down by hand. It cancels any pending grid edit, disposes the selection
        /// forms if they were created, drops the bag and planning references, disposes the
        /// controller and the grid, and finally disposes the form itself.
        /// </summary>
        public void dispose()
        {
            gri_Calendrier.CancelEdit();
            if (_frmSelectionMachine is object)
            {
                _frmSelectionMachine.Dispose();
            }

            if (_frmSelectionSemaine is object)
            {
                _frmSelectionSemaine.Dispose();
            }

            _oBag = null;
            _oPlanning = null;
            _oCtrlCalendriers.Dispose();
            _oCtrlCalendriers = null;
            gri_Calendrier.Dispose();
            Dispose();
        }

        /// <summary>
        /// Names of the calendars the controller has recorded as modified, read from the controller
        /// on each get so the caller can refresh after the form closes.
        /// </summary>
        public List<string> GetListeCalendrierModifies
        {
            get
            {
                return _oCtrlCalendriers.ListeCalendrierModifies;
            }
        }

        public List<string> GetListeSemaineModifiees
        {
            get
            {
                return _oCtrlCalendriers.ListeSemainesModifiees;
            }
        }

        /// <summary>
        /// Modified dates grouped by calendar key, taken straight from the controller.
        /// </summary>
        public Dictionary<string, List<DateTime>> GetListeDateModifiees
        {
            get
            {
                return _oCtrlCalendriers.ListeDatesCalendrierModifies;
            }
        }

        /// <summary>
        /// The setter only changes the local flag, not the controller's EchelleDeTemps.
        /// Formulaire_Configurer overwrites the flag from the calendar code in any case.
        /// </summary>
        public bool Calendrier_Echelle
        {
            get
            {
                return _blnEchelleDeTemps;
            }

            set
            {
                _blnEchelleDeTemps = value;
            }
        }

        /// <summary>
        /// Read-only view of the flag; this property offers no way to set it.
        /// </summary>
        public bool Actualise_Planning
        {
            get
            {
                return _blnActualisePlanning;
            }
        }

        /// <summary>
        /// Date the grid should open on. Formulaire_Configurer overwrites it with the date it
        /// receives, and the Shown handler uses it to choose the day column.
        /// </summary>
        public DateTime Date_Visualisation
        {
            get
            {
                return _dteVisualisation;
            }
            set
            {
                _dteVisualisation = value;
            }
        }

        private void Formulaire_Initialiser()
        {
            {
                // The starting year comes from SysRegistre's current date rather than
                // DateTime.Today, and is stored as a short.
                _oAnneeCourante = (short)_oPlanning.SysRegistre.GetDateNow().Year;
                _blnAfficheDetail = false;
                _blnEchelleDeTemps = false;
                tsm_Principal.BackColor = Color.FromArgb(214, 228, 244);
                pan_Detail_Semaines.BackColor = Color.FromArgb(214, 228, 244);
            }
        }

        private void Formulaire_Localiser()
        {
            {
                // Toolbar__
                tsb_Selection_Periode.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3046", "Sélection période");      // frmCalendrierUnique
                tsb_Jours_Type.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2631", "Jours types");
                tsb_Semaines_Type.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2632", "Semaines types");
                txt_SemaineHebdomadaire.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3047", "Semaine type hebdomadaire :");   // frmCalendrierUnique
                txt_SemaineAnnuelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1512", "Semaine type annuelle :");
                txt_JourType.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1515", "Jour type :");
                tsb_Jours_Type.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1527", "Liste des jours types");
                tsb_Semaines_Type.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1528", "Liste des semaines types");
                tsb_Apercu.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#0683", "Aperçu avant impression");
                tsb_Coller.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3048", "Coller les éléments copiés");       // frmCalendrierUnique
                tsb_Copier.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3049", "Copier la sélection courante");     // frmCalendrierUnique
                tsb_Effacer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3050", "Effacer la sélection courante");   // frmCalendrierUnique
                tsb_Export.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3051", "Exporter la grille de données");    // frmCalendrierUnique
                tsb_Imprimer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3052", "Imprimer la grille de données");    // frmCalendrierUnique
                tsb_Selection_Periode.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3054", "Sélection des semaines visibles"); // frmCalendrierUnique
                tsb_Legende.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3206", "Légende de la grille");       // frmCalendrierUnique
                btn_CopierVers.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3101", "Copier vers ...");                 // frmCalendrierUnique
                lbl_Annee.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1473", "Année :");
                lbl_Legende.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3055", "Légende des jours types :");      // frmCalendrierUnique
                lbl_Legende_Herite.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3056", "Hérité");                      // frmCalendrierUnique
                lbl_Legende_Impose.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3057", "Imposé");                      // frmCalendrierUnique
                lbl_Legende_Exception.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3058", "Horaire exceptionnel");     // frmCalendrierUnique
                lbl_Selection_Multiple.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3102", "Le détail de la semaine n'est pas disponible pour sélection multiple.");     // frmCalendrierUnique
                lbl_JourNonTravaille.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3103", "Jour non travaillé.");         // frmCalendrierUnique
                btn_Fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
                txt_Calendrier.Label_Texte = _oBag.Local.GetText(Asy.Id_Res, "_#0810", "Calendrier");
                // The time-scale box reuses the same resource id as the calendar box, so both show
                // the same label.
                txt_Echelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0810", "Calendrier");                    // frmCalendrierUnique

                Text = _oBag.Local.GetText(Asy.Id_Res, "_#3104", "Vue détaillée d'un calendrier");                            // frmCalendrierUnique

            }
        }

        /// <summary>
        /// Configures the form and loads the data, and returns true on every path. Call it once
        /// after construction and before showing the form. The order of the steps matters:
        /// read-only mode must be set before the toolbar and the grid columns are built, and the
        /// controller's EchelleDeTemps and calendar code must be set before Initialiser and the
        /// year load.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, string p_strCodeCalendrier, DateTime p_dteVisu = default)
        {
            switch (p_Mode)
            {
                case eModeSaisie.Consultation:
                    {
                        _oCtrlCalendriers.Lecture_Seule = true;
                        break;
                    }

                case eModeSaisie.Modification:
                    {
                        _oCtrlCalendriers.Lecture_Seule = false;
                        break;
                    }

                // Any mode other than Modification, including Consultation, leaves the controller
                // read-only.
                default:
                    {
                        _oCtrlCalendriers.Lecture_Seule = true;
                        break;
                    }
            }

            gri_Calendrier.ShowEditingIcon = false;
            txt_Calendrier.Source = _oPlanning.dsRessource;
            txt_Calendrier.ReadOnly = true;
            txt_Calendrier.RbtnVisible = false;
            txt_Calendrier.LbtnVisible = false;

            // In read-only mode the editing tools are hidden, along with the separator that groups
            // them.
            if (_oCtrlCalendriers.Lecture_Seule)
            {
                tsb_Coller.Visible = false;
                tsb_Copier.Visible = false;
                tsb_Effacer.Visible = false;
                tss_Separateur1.Visible = false;
                btn_CopierVers.Visible = false;
            }

            // A null code is compared as an empty string. The match is case-, kana- and
            // width-insensitive, so "basecalendar" also switches the form to the time-scale view.
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(p_strCodeCalendrier ?? "", "BaseCalendar", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
            {
                _blnEchelleDeTemps = true;
            }
            else
            {
                _blnEchelleDeTemps = false;
            }

            _oCtrlCalendriers.EchelleDeTemps = _blnEchelleDeTemps;
            if (_blnEchelleDeTemps == false)
            {
                // For an ordinary calendar, the box shows the resource that owns the calendar, and
                // the calendar code itself becomes the controller's single calendar.
                txt_Calendrier.SetCode(_oCtrlCalendriers.get_Code_Ressource_Calendrier(p_strCodeCalendrier));
                _oCtrlCalendriers.Code_Calendrier_Unique = p_strCodeCalendrier;
                txt_Calendrier.Visible = true;
                txt_Echelle.Visible = false;
                pan_Echelle_Temps.Visible = false;
            }
            else if (_blnEchelleDeTemps == true)
            {
                txt_Echelle.Visible = true;
                txt_Calendrier.Visible = false;
                btn_CopierVers.Visible = false;
                txt_Echelle.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#3105", "Echelle des temps condensée");            // frmCalendrierUnique
                txt_Calendrier.RbtnVisible = false;
                pan_Echelle_Temps.Visible = true;
                lbl_Echelle_Temps.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3106", "Direct Planning dispose d'une échelle des temps modulable. Vous pouvez choisir de masquer certains jours (typiquement les week-end) ou certains horaires (masquer de 21:00 à 05:00 si vous ne travaillez pas de nuit).%/Dans le calendrier dédié à l'échelle des temps condensée, les horaires de fermeture correspondent aux périodes que vous souhaitez masquer à l'écran.");                      // frmCalendrierUnique
                lbl_Echelle_Temps.Visible = true;
                // The time-scale view always works on the fixed "BaseCalendar" code, whatever
                // casing the caller passed.
                _oCtrlCalendriers.Code_Calendrier_Unique = "BaseCalendar";
            }

            Formulaire_Configurer_Export();
            _oCtrlCalendriers.Initialiser();
            f_Afficher_Detail(false);
            // The default parameter value is DateTime.MinValue, which stands for "no date given";
            // it is replaced by the registry's current date.
            if (p_dteVisu == DateTime.MinValue)
            {
                p_dteVisu = _oPlanning.SysRegistre.GetDateNow();
            }

            txt_Annee.Text = p_dteVisu.Year.ToString();
            gri_Calendrier.Focus();
            // The flag stays raised only while the first year load runs and is cleared as soon as
            // it returns.
            _blnActionEncours = true;
            f_Visualiser_Annee((short)p_dteVisu.Year);
            _blnActionEncours = false;
            // Both rows are located by the first day of the week that holds the date. A result of
            // -1 means the week is not in the loaded grid, which is why the next check uses > -1.
            _intRowVisu = f_getLigneDate(DateTimeTools.GetFirstDayOfWeek(p_dteVisu));
            _intRowToDay = f_getLigneDate(DateTimeTools.GetFirstDayOfWeek(_oPlanning.SysRegistre.GetDateNow()));
            _dteVisualisation = p_dteVisu;
            gri_Calendrier.SelectionMode = DataGridViewSelectionMode.CellSelect;
            f_Afficher_Detail(true);
            if (_intRowVisu > -1)
            {
                int v_intCol;
                // The first six columns come before the day columns, and each day then adds three
                // columns (_LIB, the code, _TYP), so the visible _LIB cell sits at 6 + (day - 1) *
                // 3. For example, a day number of 3 gives 6 + 2 * 3 = 12, the J3_LIB column.
                v_intCol = 6 + (DateTimeTools.GetDayOfWeek(p_dteVisu) - 1) * 3;
                // Any failure to move the current cell is ignored, and the grid keeps its default
                // position.
                try
                {
                    gri_Calendrier.CurrentCell = gri_Calendrier.Rows[_intRowVisu].Cells[v_intCol];
                }
                catch (Exception)
                {
                }
            }

            return true;
        }

        /// <summary>
        /// Disposes the selection forms and clears the fields, so that later code that checks them
        /// with "is object" treats them as absent.
        /// </summary>
        private void frmCalendrierUnique_FormClosed(object sender, FormClosedEventArgs e)
        {
            {
                if (_frmSelectionMachine is object)
                {
                    _frmSelectionMachine.Dispose();
                    _frmSelectionMachine = null;
                }

                if (_frmSelectionSemaine is object)
                {
                    _frmSelectionSemaine.Dispose();
                    _frmSelectionSemaine = null;
                }
            }
        }

        private void frmCalendrierUnique_Shown(object sender, EventArgs e)
        {
            {
                int intCol;
                // Scrolling has to wait until the form is shown. The row index is checked against
                // the current row count so that a stale or -1 index is skipped.
                if (_intRowVisu >= 0 & _intRowVisu < gri_Calendrier.Rows.Count)
                {
                    try
                    {
                        intCol = 6 + (DateTimeTools.GetDayOfWeek(_dteVisualisation) - 1) * 3;
                        // The week row is scrolled to the top before the current cell is set, and
                        // the week detail panel is then filled from the new selection.
                        gri_Calendrier.FirstDisplayedScrollingRowIndex = _intRowVisu;
                        gri_Calendrier.CurrentCell = gri_Calendrier.Rows[_intRowVisu].Cells[intCol];
                        f_Affiche_Detail_Semaine_Selection(f_Calcul_Detail_Semaine());
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void frmCalendrierRessouces_KeyDown(object sender, KeyEventArgs e)
        {
            {
                // Delete is always marked handled. The selection is erased only when the grid has
                // focus and the calendar is editable, so pressing Delete in other controls does
                // nothing here.
                if (e.KeyCode == Keys.Delete)
                {
                    e.Handled = true;
                    if ((ActiveControl == gri_Calendrier) & (_oCtrlCalendriers.Lecture_Seule == false))
                    {
                        f_Efface_Contenu();
                        return;
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }

        private void frmCalendrierRessouces_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void frmCalendrierRessouces_Resize(object sender, EventArgs e)
        {
            // Centres the year panel but never lets it start left of 550 pixels. For example, a
            // width of 1400 with a 200-pixel panel gives (1400 - 200) / 2 = 600; a width of 1000
            // gives 400, which is raised to 550.
            pan_Annee.Left = (int)Math.Round(Math.Max((Width - pan_Annee.Width) / 2d, 550d));
            // Centres the annual-week box on the year panel, with a floor of 546 pixels. For
            // example, a panel at 600 that is 200 wide and a box 300 wide give 600 - (300 - 200) /
            // 2 = 550.
            txt_SemaineAnnuelle.Left = (int)Math.Round(Math.Max(546d, pan_Annee.Left - (txt_SemaineAnnuelle.Width - pan_Annee.Width) / 2d));
            // The erase icon and the copy button are then chained to the right of the box, 5 and
            // 20 pixels apart.
            pic_Efface_Annuelle.Left = txt_SemaineAnnuelle.Left + txt_SemaineAnnuelle.Width + 5;
            btn_CopierVers.Left = pic_Efface_Annuelle.Right + 20;
        }

        /// <summary>
        /// Pass true to lock the year and detail panels, pause grid layout and show the wait
        /// cursor; pass false to undo each of these. Calls should come in pairs so that
        /// SuspendLayout and ResumeLayout stay balanced.
        /// </summary>
        private void Formulaire_Suspendre(bool p_Suspendu)
        {
            if (p_Suspendu == true)
            {
                pan_Annee.Enabled = false;
                pan_Detail_Semaines.Enabled = false;
                gri_Calendrier.SuspendLayout();
                Cursor = Cursors.WaitCursor;
            }
            else
            {
                pan_Annee.Enabled = true;
                pan_Detail_Semaines.Enabled = true;
                gri_Calendrier.ResumeLayout(true);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Switches the single calendar to the one linked to the given resource, resets the
        /// controller, and reloads the year currently shown.
        /// </summary>
        private void f_Action_ChangementCalendrier(string p_strCodeRessource)
        {
            _oCtrlCalendriers.Code_Calendrier_Unique = _oCtrlCalendriers.get_Calendrier_Ressource(p_strCodeRessource);
            _oCtrlCalendriers.Initialiser();
            _oCtrlCalendriers.Charger((int)_oAnneeCourante);
        }

        /// <summary>
        /// Returns the smallest column index and the smallest row index found among the selected
        /// cells, taken separately. The result is the top-left corner of the selection's bounding
        /// box, which need not itself be a selected cell. It returns (-1, -1) when nothing is
        /// selected.
        /// </summary>
        private sDataGridViewCellCoordinate f_getTopCellCurrentSelection()
        {
            {
                sDataGridViewCellCoordinate v_sPositionCourante;
                CalreVo.Controls.VsDataGridViewCell v_dtCell;
                int intMinCol;
                int intMinRow;
                intMinCol = int.MaxValue;
                intMinRow = int.MaxValue;
                if (gri_Calendrier.SelectedCells.Count > 0)
                {
                    // The loop casts every selected cell to VsDataGridViewCell, so the grid must
                    // hold only that cell type.
                    foreach (CalreVo.Controls.VsDataGridViewCell currentV_dtCell in gri_Calendrier.SelectedCells)
                    {
                        v_dtCell = currentV_dtCell;
                        if (v_dtCell.ColumnIndex < intMinCol)
                        {
                            intMinCol = v_dtCell.ColumnIndex;
                        }

                        if (v_dtCell.RowIndex < intMinRow)
                        {
                            intMinRow = v_dtCell.RowIndex;
                        }
                    }

                    v_sPositionCourante.Column = intMinCol;
                    v_sPositionCourante.Row = intMinRow;
                }
                else
                {
                    v_sPositionCourante.Column = -1;
                    v_sPositionCourante.Row = -1;
                }

                return v_sPositionCourante;
            }
        }

        /// <summary>
        /// Pushes the current filters into the controller and then redraws the year. A null machine
        /// filter, and null dates with false, mean "no filter"; these are used when a selection
        /// form was never opened or its filter is off.
        /// </summary>
        private void f_Actualiser_Liste()
        {
            {
                if (_frmSelectionMachine is object)
                {
                    if (_frmSelectionMachine.FiltreActif)
                    {
                        _oCtrlCalendriers.SetfiltreMachines(_frmSelectionMachine.Selection);
                    }
                    else
                    {
                        _oCtrlCalendriers.SetfiltreMachines(null);
                    }
                }
                else
                {
                    _oCtrlCalendriers.SetfiltreMachines(null);
                }

                if (_frmSelectionSemaine is object)
                {
                    if (_frmSelectionSemaine.FiltreActif)
                    {
                        _oCtrlCalendriers.SetfiltreDate(_frmSelectionSemaine.DateDebut, _frmSelectionSemaine.DateFin, _frmSelectionSemaine.Semaines_Differentes);
                    }
                    else
                    {
                        _oCtrlCalendriers.SetfiltreDate(null, null, false);
                    }
                }
                else
                {
                    _oCtrlCalendriers.SetfiltreDate(null, null, false);
                }

                // txt_Annee must hold a number that fits a short, because short.Parse throws
                // otherwise.
                f_Visualiser_Annee(short.Parse(txt_Annee.Text));
            }
        }

        /// <summary>
        /// Rebuilds every grid column from scratch and rebinds the grid to the controller's
        /// "Calendriers" table. It also clears any copy held by the controller, so a pending paste
        /// does not survive a reload.
        /// </summary>
        private void f_Configurer_Grille()
        {
            {
                VSDataGridViewColumn v_dtgColumn;

                var v_lstGridItemSource = new List<VSDataGridViewItemDataSource>();
                // Builds the drop-down choices from the controller's day types. JT_FERIE is
                // compared case-insensitively and left out, so that day type can never be picked
                // in a cell. Each choice carries an image made from its colour.
                foreach (dsCalendrier.JOUR_TYPERow v_dtrJourType in _oCtrlCalendriers.getListeJourType())
                {
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(v_dtrJourType.COD_JOUR_TYPE, "JT_FERIE", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        Image v_imgImage = _oCtrlCalendriers.f_Create_Image(v_dtrJourType.COULEUR);
                        v_lstGridItemSource.Add(new VSDataGridViewItemDataSource(v_dtrJourType.COD_JOUR_TYPE, v_dtrJourType.LIB_JOUR_TYPE, ref v_imgImage));
                    }
                }

                gri_Calendrier.Columns.Clear();
                _oCtrlCalendriers.Efface_Copie_EnCours();
                gri_Calendrier.Datasource = _oCtrlCalendriers.DataSource;
                gri_Calendrier.DataMember = "Calendriers";
                gri_Calendrier.AllowUserToOrderColumns = false;
                gri_Calendrier.SelectionMode = DataGridViewSelectionMode.CellSelect;
                gri_Calendrier.ReadOnly = false;
                gri_Calendrier.ActivateColumnSelectionOnClick = true;
                gri_Calendrier.AutomaticSelectionOnRightClick = true;
                gri_Calendrier.AllowGridManageCopyPasteCut = false;
                // The column order sets the indexes used elsewhere: Date (0, hidden), Num_Sem (1),
                // Du (2), Au (3), Sem_Hebdo (4, hidden and not exported), Lib_Sem_Hebdo (5), and
                // then three columns per day starting at 6.
                v_dtgColumn = gri_Calendrier.AddColumn("Date", "Date", eTextBoxColumnType.Date, eDataGridViewTypeSaisie.Standard, 100, true);
                v_dtgColumn.TextAlignment = StringAlignment.Center;
                v_dtgColumn.Visible = false;
                v_dtgColumn.CellTemplate.Style.BackColor = Color.LightSalmon;
                v_dtgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                v_dtgColumn = gri_Calendrier.AddHeaderColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0083", "Sem"), "Num_Sem", eTextBoxColumnType.Integer, 25);
                v_dtgColumn.TextAlignment = StringAlignment.Center;
                v_dtgColumn.CellTemplate.Style.BackColor = Color.LightSalmon;
                v_dtgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                v_dtgColumn = gri_Calendrier.AddHeaderColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3958", "Du"), "Du", eTextBoxColumnType.String, 70);
                v_dtgColumn.TextAlignment = StringAlignment.Near;
                v_dtgColumn.CellTemplate.Style.BackColor = Color.LightSalmon;
                v_dtgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                v_dtgColumn = gri_Calendrier.AddHeaderColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3957", "Au"), "Au", eTextBoxColumnType.String, 70);
                v_dtgColumn.TextAlignment = StringAlignment.Near;
                v_dtgColumn.CellTemplate.Style.BackColor = Color.LightSalmon;
                v_dtgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                v_dtgColumn = gri_Calendrier.AddColumn("Sem_Hebdo", "Sem_Hebdo", eTextBoxColumnType.String, eDataGridViewTypeSaisie.Standard, 100, true);
                v_dtgColumn.TextAlignment = StringAlignment.Near;
                v_dtgColumn.CellTemplate.Style.BackColor = Color.LightSalmon;
                v_dtgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                v_dtgColumn.Visible = false;
                v_dtgColumn.ExportVisible = false;
                v_dtgColumn = gri_Calendrier.AddHeaderColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0809", "Semaine type"), "Lib_Sem_Hebdo", eTextBoxColumnType.String, 200);
                v_dtgColumn.TextAlignment = StringAlignment.Near;
                v_dtgColumn.CellTemplate.Style.BackColor = Color.LightSalmon;
                v_dtgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

                // Jours
                for (int v_intNoJour = 1, loopTo = 7; v_intNoJour <= loopTo; v_intNoJour++)
                {
                    v_dtgColumn = gri_Calendrier.AddColumn(f_getLibelleJour(v_intNoJour), "J" + v_intNoJour + "_LIB", eTextBoxColumnType.String, eDataGridViewTypeSaisie.ComboBox, 175, false, v_lstGridItemSource);
                    v_dtgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    v_dtgColumn.AutoSizeWidth = true;
                    v_dtgColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    v_dtgColumn.Selectable = true;
                    if (_oCtrlCalendriers.Lecture_Seule)
                    {
                        v_dtgColumn.AllowUserInput = false;
                    }
                    else
                    {
                        v_dtgColumn.AllowUserInput = true;
                    }

                    v_dtgColumn = gri_Calendrier.AddColumn("J" + v_intNoJour, "J" + v_intNoJour, eTextBoxColumnType.String, eDataGridViewTypeSaisie.Standard, 175, true, v_lstGridItemSource);
                    v_dtgColumn.AllowUserInput = false;
                    v_dtgColumn.Selectable = false;
                    v_dtgColumn.Visible = false;
                    v_dtgColumn.ExportVisible = false;
                    v_dtgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

                    v_dtgColumn = gri_Calendrier.AddColumn("J" + v_intNoJour + "_TYP", "J" + v_intNoJour + "_TYP", eTextBoxColumnType.String, eDataGridViewTypeSaisie.Standard, 175, true, v_lstGridItemSource);
                    v_dtgColumn.AllowUserInput = false;
                    v_dtgColumn.Selectable = false;
                    v_dtgColumn.Visible = false;
                    v_dtgColumn.ExportVisible = false;
                    v_dtgColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        /// <summary>
        /// Shows a given year. It stores the year, rebuilds the grid columns, copies the year and
        /// date range into the week selection form if one exists, and then asks the controller to
        /// load. It is the single path used by Formulaire_Configurer and f_Actualiser_Liste.
        /// </summary>
        private void f_Visualiser_Annee(short p_Annee)
        {
            {
                this.Cursor = Cursors.WaitCursor;
                SuspendLayout();
                gri_Calendrier.SuspendLayout();
                _oAnneeCourante = p_Annee;
                f_Configurer_Grille();
                if (_frmSelectionSemaine is object)
                {
                    // The selection form's dates are re-read after its year changes, and the
                    // toolbar button shows its image only while the period filter is active, as a
                    // visual cue.
                    _frmSelectionSemaine.Annee = _oAnneeCourante;
                    _oCtrlCalendriers.SetfiltreDate(_frmSelectionSemaine.DateDebut, _frmSelectionSemaine.DateFin, _frmSelectionSemaine.Semaines_Differentes);
                    if (_frmSelectionSemaine.FiltreActif)
                    {
                        tsb_Selection_Periode.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    }
                    else
                    {
                        tsb_Selection_Periode.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    }
                }

                // If loading fails, the cursor and both layouts are restored and the method stops.
                // The grid keeps its fresh columns, but the annual-week controls are left
                // unchanged.
                if (_oCtrlCalendriers.Charger((int)_oAnneeCourante) == false)
                {
                    Cursor = Cursors.Default;
                    gri_Calendrier.ResumeLayout(true);
                    ResumeLayout(true);
                    return;
                }

                gri_Calendrier.Datasource = _oCtrlCalendriers.DataSource;
                gri_Calendrier.ResumeLayout(true);
                gri_Calendrier.CalcAutosize();
                gri_Calendrier.Enabled = true;
                txt_Calendrier.Validate();
                // The annual week label is read for the calendar and year just loaded.
                txt_SemaineAnnuelle.BoxText = _oCtrlCalendriers.getLibSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante);
                // Annual-week editing and "Copy to" are enabled only when a calendar code is set
                // or the time-scale view is on. The right button follows the read-only flag, and
                // the left button is enabled only when an annual week label exists.
                if (_oCtrlCalendriers.Code_Calendrier_Unique.Trim().Length > 0 || _blnEchelleDeTemps == true)
                {
                    if (txt_SemaineAnnuelle.BoxText.Trim().Length == 0)
                    {
                        txt_SemaineAnnuelle.RbtnEnabled = !_oCtrlCalendriers.Lecture_Seule;
                        txt_SemaineAnnuelle.LbtnEnabled = false;
                    }
                    else
                    {
                        txt_SemaineAnnuelle.RbtnEnabled = !_oCtrlCalendriers.Lecture_Seule;
                        txt_SemaineAnnuelle.LbtnEnabled = true;
                    }

                    txt_SemaineAnnuelle.Enabled = true;
                    btn_CopierVers.Enabled = true;
                    // The annual erase icon appears only when the controller allows deleting that
                    // year and the calendar is editable; both conditions are evaluated.
                    pic_Efface_Annuelle.Visible = _oCtrlCalendriers.Supprimer_Annee_Possible(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante) & !_oCtrlCalendriers.Lecture_Seule;
                }
                else
                {
                    txt_SemaineAnnuelle.Enabled = false;
                    btn_CopierVers.Enabled = false;
                }

                // The week detail panel is refreshed from the new data before layout resumes, and
                // the grid is then fully repainted.
                f_Rafraichir_Detail();
                ResumeLayout(true);
                gri_Calendrier.Invalidate(true);
                Cursor = Cursors.Default;
            }
        }
    }
}
