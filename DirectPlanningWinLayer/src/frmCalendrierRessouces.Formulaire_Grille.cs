/*
 * Shows one year of resource calendars in a grid where each row is a week. For every resource that
 * passes the filter, two adjacent columns hold the week-type code and its label. The constructor
 * builds a controller over the bag and planning, and Formulaire_Configurer must run next to set
 * read-only mode, load the year and show the detail panel. Year and filter changes go through
 * f_Visualiser_Annee, which rebuilds the columns in f_Configurer_Grille, reloads the controller
 * for that year and rebinds the grid. The cell, column and row refresh methods ask the controller
 * for a calendar's week at a date and write the result back into the grid.
 */
#pragma warning disable CA1416

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.Controls;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;

namespace DirectPlanning.WinLayer;

public partial class frmCalendrierRessouces : Form
{
  private List<string> _lstCalendriersModifies = [];

  /// <summary>
  /// InitializeComponent runs first so the controls exist before the fields are set.
  /// Formulaire_Initialiser must precede Formulaire_Localiser, because localisation reads
  /// _oPlanning. The copy options start from their defaults, and the print helper is bound to the
  /// form's PrintDocument1.
  /// </summary>
  public frmCalendrierRessouces(claBag p_oBag, ClaAppPlanning p_oPlanning)
  {
    InitializeComponent();
    _oBag = p_oBag;
    _oPlanning = p_oPlanning;
    _oCtrlCalendriers = new claControleurCalendriers(_oBag, _oPlanning);
    _OptionsCopieCourante.Defaut();

    Formulaire_Initialiser();
    Formulaire_Localiser();

    _WinPrint = new claWinPrint(_oBag, PrintDocument1);
  }

  /// <summary>
  /// Declared with new, so this hides Form.Dispose and runs only when called through a
  /// frmCalendrierRessouces reference. It releases the selection forms, the controller and the grid
  /// before the base form.
  /// </summary>
  public new void Dispose()
  {
    _frmSelectionMachine?.Dispose();
    _frmSelectionSemaine?.Dispose();
    _oBag = null;
    _oPlanning = null;
    _oCtrlCalendriers.Dispose();
    _oCtrlCalendriers = null;
    gri_Calendrier.Dispose();
    base.Dispose();
  }

  /// <summary>
  /// These three properties read straight from the controller, so they must be read before Dispose
  /// nulls _oCtrlCalendriers.
  /// </summary>
  public List<string> GetListeCalendriersModifies => _oCtrlCalendriers.ListeCalendrierModifies;

  public List<string> GetListeSemainesModifies => _oCtrlCalendriers.ListeSemainesModifiees;

  public Dictionary<string, List<DateTime>> GetListeDateModifiees => _oCtrlCalendriers.ListeDatesCalendrierModifies;

  /// <summary>
  /// Formulaire_Configurer copies this flag into the controller, so it must be set before that call
  /// to take effect.
  /// </summary>
  public bool Calendrier_Echelle
  {
    get => _blnEchelleDeTemps;
    set => _blnEchelleDeTemps = value;
  }

  public bool Actualise_Planning => _blnActualisePlanning;

  // 'Traitements du formulaire

  // 'Initialisation générale du formulaire
  private void Formulaire_Initialiser()
  {
    // The current year comes from the registry's date rather than the system clock, cast to short
    // like every year value in this form.
    _oAnneeCourante = (short)_oPlanning.SysRegistre.GetDateNow().Year;
    _blnAfficheDetail = false;
    _blnEchelleDeTemps = false;
    tsm_Principal.BackColor = Color.FromArgb(214, 228, 244);
    pan_Detail_Semaines.BackColor = Color.FromArgb(214, 228, 244);
  }

  // 'localisation des libelles
  private void Formulaire_Localiser()
  {
    // An ordonnancement planning gets a fixed machine label. Any other planning type substitutes
    // the resource definition stored in the registry for %1.
    if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
      tsb_Selection_Machine.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3045", "Sélection machine");
    else
      tsb_Selection_Machine.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3240", "Sélection des ressources '%1'", (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.DEFINITION));
    tsb_Selection_Periode.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3046", "Sélection période");
    tsb_Jours_Type.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2631", "Jours types");
    tsb_Semaines_Type.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2632", "Semaines types");
    tsb_Jour_Feries.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3200", "Jours fériés");
    txt_Semaine_Annuelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1512", "Semaine type annuelle :");
    txt_Semaine_Hebdo.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3047", "Semaine type hebdomadaire :");
    tsb_Jours_Type.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1527", "Liste des jours types");
    tsb_Semaines_Type.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1528", "Liste des semaines types");
    tsb_Apercu.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#0683", "Aperçu avant impression");
    tsb_Coller.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3048", "Coller les éléments copiés");
    tsb_Copier.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3049", "Copier la sélection courante");
    tsb_Effacer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3050", "Effacer la sélection courante");
    tsb_Imprimer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3052", "Imprimer la grille de données");
    tsb_Selection_Machine.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3053", "Sélection des machines affichées");
    tsb_Selection_Periode.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3054", "Sélection des semaines visibles");
    tsb_Legende.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3206", "Légende de la grille");
    txt_Jour_1.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0635", "Lundi");
    txt_Jour_2.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0636", "Mardi");
    txt_Jour_3.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0637", "Mercredi");
    txt_Jour_4.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0638", "Jeudi");
    txt_Jour_5.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0639", "Vendredi");
    txt_Jour_6.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0640", "Samedi");
    txt_Jour_7.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0641", "Dimanche");
    lbl_Annee.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1473", "Année :");
    lbl_Legende.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3055", "Légende des jours types :");
    lbl_Legende_Herite.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3056", "Hérité");
    lbl_Legende_Impose.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3057", "Imposé");
    lbl_Legende_Exception.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3058", "Horaire exceptionnel");
    lbl_Selection_Multiple.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3059", "Le détail de la semaine n'est pas disponible pour cette sélection multiple.");
    txt_Alerte.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#3060", "Attention, jours imposés");
    btn_Fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
    Text = _oBag.Local.GetText(Asy.Id_Res, "_#3061", "Vue générale des calendriers");
  }

  /// <summary>
  /// Any mode other than Modification, including unknown ones, makes the controller read-only. The
  /// method always returns true.
  /// </summary>
  public bool Formulaire_Configurer(eModeSaisie p_Mode, DateTime p_dteVisu = default)
  {
    switch (p_Mode)
    {
      case eModeSaisie.Consultation:

        _oCtrlCalendriers.Lecture_Seule = true;
        break;
      case eModeSaisie.Modification:
        _oCtrlCalendriers.Lecture_Seule = false;
        break;
      default:
        _oCtrlCalendriers.Lecture_Seule = true;
        break;
    }

    gri_Calendrier.ShowEditingIcon = false;

    _oCtrlCalendriers.EchelleDeTemps = _blnEchelleDeTemps;

    // In read-only mode the copy, paste, erase and public holiday buttons are hidden, so only
    // viewing and export remain.
    Formulaire_Configurer_Export();
    if (_oCtrlCalendriers.Lecture_Seule)
    {
      tsb_Coller.Visible = false;
      tsb_Copier.Visible = false;
      tsb_Effacer.Visible = false;
      tss_Separateur1.Visible = false;
      tsb_Jour_Feries.Visible = false;
    }

    // The controller is initialised before the first year is loaded, because f_Visualiser_Annee
    // calls its Charger and DataSource.
    _oCtrlCalendriers.Initialiser();
    f_Afficher_Detail(false);

    // default(DateTime) equals DateTime.MinValue, so omitting p_dteVisu falls back to the registry
    // date. Given 2024-03-15, txt_Annee shows "2024" and the 2024 grid is loaded.
    if (p_dteVisu == DateTime.MinValue)
      p_dteVisu = _oPlanning.SysRegistre.GetDateNow();
    txt_Annee.Text = p_dteVisu.Year.ToString();

    gri_Calendrier.Focus();
    f_Visualiser_Annee((short)p_dteVisu.Year);
    // This is computed after the year is loaded, because looking up the row of the current week's
    // first day needs the grid rows to exist.
    _intRowToDay = f_getLigneDate(DateTimeTools.GetFirstDayOfWeek(_oPlanning.SysRegistre.GetDateNow()));

    f_Rafraichir_Detail();
    Icon = Icon.FromHandle(DirectPlanning.WinLayer.My.Resources.Images.calendrier_liste16.GetHicon());
    return true;
  }

  /// <summary>
  /// The selection forms are disposed and nulled here, so a later Dispose call skips them through
  /// its null-conditional calls.
  /// </summary>
  private void frmCalendrierRessouces_FormClosed(object? sender, FormClosedEventArgs e)
  {
    if (_frmSelectionMachine != null)
    {
      _frmSelectionMachine.Dispose();
      _frmSelectionMachine = null;
    }
    if (_frmSelectionSemaine != null)
    {
      _frmSelectionSemaine.Dispose();
      _frmSelectionSemaine = null;
    }
  }

  private void frmCalendrierRessouces_KeyDown(object? sender, KeyEventArgs e)
  {
    // Delete is marked handled even in read-only mode, and content is erased only when the
    // controller is editable. Escape closes the form.
    if (e.KeyCode == Keys.Delete)
    {
      e.Handled = true;
      if (!_oCtrlCalendriers.Lecture_Seule)
        f_Efface_Contenu();
    }
    else if (e.KeyCode == Keys.Escape)
    {
      Close();
    }
  }

  private void frmCalendrierRessouces_KeyPress(object? sender, KeyPressEventArgs e)
  {
  }

  private void frmCalendrierRessouces_Resize(object sender, EventArgs e)
  {
    // Keeps the year panel centred horizontally. With Width 800 and a panel 200 wide, Left becomes
    // 300.
    pan_Annee.Left = (int)Math.Round((Width - pan_Annee.Width) / (double)2);
  }

  /// <summary>
  /// Suspend and resume calls must be paired. Suspending disables the year and detail panels,
  /// pauses grid layout and shows the wait cursor. Resuming reverses each step, repaints the grid
  /// and brings the form to the front. _blnSuspendu records the current state.
  /// </summary>
  private void Formulaire_Suspendre(bool p_Suspendu)
  {
    _blnSuspendu = p_Suspendu;
    if (p_Suspendu)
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
      gri_Calendrier.Refresh();
      BringToFront();
      UpdateZOrder();
      Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// The smallest column and the smallest row are found independently, so the result is the
  /// top-left corner of the selection's bounding box, which need not itself be selected. Cells
  /// (3,5) and (2,7) give column 2, row 5. With no selection, both are -1.
  /// </summary>
  private sDataGridViewCellCoordinate f_getTopCellCurrentSelection()
  {
    sDataGridViewCellCoordinate l_current;
    var l_intColumn = int.MaxValue;
    var l_intRow = int.MaxValue;
    if (gri_Calendrier.SelectedCells.Count > 0)
    {
      foreach (VsDataGridViewCell l_cell in gri_Calendrier.SelectedCells)
      {
        if (l_cell.ColumnIndex < l_intColumn)
          l_intColumn = l_cell.ColumnIndex;
        if (l_cell.RowIndex < l_intRow)
          l_intRow = l_cell.RowIndex;
      }

      l_current.Column = l_intColumn;
      l_current.Row = l_intRow;
    }
    else
    {
      l_current.Column = -1;
      l_current.Row = -1;
    }

    return l_current;
  }

  /// <summary>
  /// A filter reaches the controller only when its selection form exists and reports an active
  /// filter; otherwise null clears it. The grid is then rebuilt for the year in txt_Annee, and
  /// short.Parse throws if that text is not a valid short.
  /// </summary>
  private void f_Actualiser_Liste()
  {
    if (_frmSelectionMachine != null)
      if (_frmSelectionMachine.FiltreActif)
        _oCtrlCalendriers.SetfiltreMachines(_frmSelectionMachine.Selection);
      else
        _oCtrlCalendriers.SetfiltreMachines(null);
    else
      _oCtrlCalendriers.SetfiltreMachines(null);

    if (_frmSelectionSemaine != null)
      if (_frmSelectionSemaine.FiltreActif)
        _oCtrlCalendriers.SetfiltreDate(_frmSelectionSemaine.DateDebut, _frmSelectionSemaine.DateFin, _frmSelectionSemaine.Semaines_Differentes);
      else
        _oCtrlCalendriers.SetfiltreDate(null, null, false);
    else
      _oCtrlCalendriers.SetfiltreDate(null, null, false);

    f_Visualiser_Annee(short.Parse(txt_Annee.Text));
  }

  // 'Configuration de la grille
  private void f_Configurer_Grille()
  {
    // Each week type becomes a choice item carrying its code, label and a colour image built by
    // the controller. The same list feeds every resource's week column.
    List<VSDataGridViewItemDataSource> l_LISTE_VALEURS_POSSIBLES = new();
    foreach (dsCalendrier.SEMAINE_TYPERow l_oSemaine in _oCtrlCalendriers.getListeSemaineType())
    {
      Image l_pic = _oCtrlCalendriers.f_Create_Image(l_oSemaine.COULEUR);

      l_LISTE_VALEURS_POSSIBLES.Add(new VSDataGridViewItemDataSource(l_oSemaine.COD_SEMAINE_TYPE, l_oSemaine.LIB_SEMAINE_TYPE, ref l_pic));
    }

    // Rebuilding the columns also discards any copy in progress held by the controller before the
    // grid is rebound to the "Calendriers" table.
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

    // 'COLONNE DES DATES
    VSDataGridViewColumn l_Column = gri_Calendrier.AddColumn("Date", "Date", eTextBoxColumnType.Date, eDataGridViewTypeSaisie.Standard, 100, true, null, 0);
    l_Column.TextAlignment = StringAlignment.Center;
    l_Column.Visible = false;
    l_Column.ExportVisible = false;
    l_Column.CellTemplate.Style.BackColor = Color.LightSalmon;
    l_Column.SortMode = DataGridViewColumnSortMode.NotSortable;

    // 'COLONNE DES NUMEROS DE SEMAINES
    l_Column = gri_Calendrier.AddHeaderColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0083", "Sem"), "Num_Sem", eTextBoxColumnType.Integer, 25);
    l_Column.TextAlignment = StringAlignment.Center;
    l_Column.CellTemplate.Style.BackColor = Color.LightSalmon;
    l_Column.SortMode = DataGridViewColumnSortMode.NotSortable;

    // 'COLONNE DES DATES
    l_Column = gri_Calendrier.AddHeaderColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3958", "Du"), "Du", eTextBoxColumnType.String, 70);
    l_Column.TextAlignment = StringAlignment.Near;
    l_Column.CellTemplate.Style.BackColor = Color.LightSalmon;
    l_Column.SortMode = DataGridViewColumnSortMode.NotSortable;

    l_Column = gri_Calendrier.AddHeaderColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3957", "Au"), "Au", eTextBoxColumnType.String, 70);
    l_Column.TextAlignment = StringAlignment.Near;
    l_Column.CellTemplate.Style.BackColor = Color.LightSalmon;
    l_Column.SortMode = DataGridViewColumnSortMode.NotSortable;

    string l_strLIBELLE;
    int l_intGroup;
    // An empty filter with ORDRE as the sort order lists every current resource row in display
    // order. Deleted rows are excluded by DataViewRowState.CurrentRows.
    foreach (dsRessource0.RESSOURCERow l_rowRessource in ((IEnumerable<DataRow>)_oPlanning.dsRessource.RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows)))
    {
      // When RessourceFiltrer returns true, the resource is excluded and gets no group or columns.
      if (!_oCtrlCalendriers.RessourceFiltrer(l_rowRessource.COD_RESSOURCE))
      {
        // The header shows the label of the calendar's annual week for the current year, which is
        // why _oAnneeCourante must be set before this runs.
        l_strLIBELLE = _oCtrlCalendriers.getLibSemaineAnnuelle(l_rowRessource.COD_CALENDRIER, _oAnneeCourante);

        // 'on crée le groupe
        l_intGroup = gri_Calendrier.AddGroup(l_rowRessource.COD_RESSOURCE, l_rowRessource.LIB_RESSOURCE);

        // 'COLONNE DE SEMAINE
        l_Column = gri_Calendrier.AddColumn(l_strLIBELLE, l_rowRessource.COD_RESSOURCE + "_SEM", eTextBoxColumnType.String, eDataGridViewTypeSaisie.ListeChoix, 100, false, l_LISTE_VALEURS_POSSIBLES, l_intGroup);
        l_Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        l_Column.MinimumWidth = 200;
        l_Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        l_Column.Selectable = true;
        l_strLIBELLE = _oCtrlCalendriers.getCodeSemaineAnnuelle(l_rowRessource.COD_CALENDRIER, _oAnneeCourante);
        // The tag keeps the annual week code, resource code and calendar code on the column. The
        // refresh methods read it back to find which calendar a column shows.
        sTagCalendrier l_oTag;
        l_oTag.strCodeSem = l_strLIBELLE;
        l_oTag.strCodeRes = l_rowRessource.COD_RESSOURCE;
        l_oTag.strCodeCal = l_rowRessource.COD_CALENDRIER;
        l_Column.Tag = l_oTag;

        // 'colonne de ressource
        l_Column = gri_Calendrier.AddColumn(l_rowRessource.LIB_RESSOURCE, l_rowRessource.COD_RESSOURCE, eTextBoxColumnType.String, eDataGridViewTypeSaisie.ListeChoix, 150, true, l_LISTE_VALEURS_POSSIBLES, l_intGroup);
        l_Column.AllowUserInput = false;
        l_Column.Selectable = false;
        l_Column.Visible = false;
        l_Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        l_Column.ExportVisible = false;
      }
    }
  }

  /// <summary>
  /// The year is stored before the grid is rebuilt, because f_Configurer_Grille uses it for the
  /// headers. The week filter is pushed to the controller before Charger so the loaded rows respect
  /// it. The grid stays disabled with layout suspended until the data is rebound.
  /// </summary>
  private void f_Visualiser_Annee(short p_Annee)
  {
    Cursor = Cursors.WaitCursor;
    SuspendLayout();
    gri_Calendrier.SuspendLayout();
    gri_Calendrier.Enabled = false;
    _oAnneeCourante = p_Annee;
    f_Configurer_Grille();
    if (_frmSelectionSemaine != null)
    {
      _frmSelectionSemaine.Annee = _oAnneeCourante;
      _oCtrlCalendriers.SetfiltreDate(_frmSelectionSemaine.DateDebut, _frmSelectionSemaine.DateFin, _frmSelectionSemaine.Semaines_Differentes);
      if (_frmSelectionSemaine.FiltreActif)
        tsb_Selection_Periode.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
      else
        tsb_Selection_Periode.DisplayStyle = ToolStripItemDisplayStyle.Text;
    }
    _oCtrlCalendriers.Charger(_oAnneeCourante);
    gri_Calendrier.Datasource = _oCtrlCalendriers.DataSource;
    gri_Calendrier.ResumeLayout(true);

    gri_Calendrier.CalcAutosize();
    gri_Calendrier.Enabled = true;
    f_Rafraichir_Detail();
    ResumeLayout(true);
    gri_Calendrier.Invalidate(true);
    Cursor = Cursors.Default;
  }

  // '----Fonctions utiles--
  private void f_Actualise_Cellule(int p_intColonne, int p_intLigne)
  {
    // Only columns whose tag carries a calendar code are refreshed, and only rows with a real
    // date. The week-type code goes into this column and its label into the next one.
    sTagCalendrier l_oTag;
    DateTime l_dteJour;
    string strLibelle;
    string strCodeSemaineType;
    strLibelle = string.Empty;
    strCodeSemaineType = string.Empty;
    VSDataGridViewColumn l_oColonne = gri_Calendrier.get_Columns(p_intColonne);
    l_oTag = f_getColonneTag(p_intColonne);
    if (l_oTag.strCodeCal.Trim().Length == 0)
      return;

    // _blnActionEncours is raised while cell values are written by code rather than by the user.
    _blnActionEncours = true;
    // 'on recupere le code du jour
    l_dteJour = f_getDateLigne(p_intLigne);
    if (l_dteJour > DateTime.MinValue)
    {
      _oCtrlCalendriers.get_Semaine_Calendrier(l_oTag.strCodeCal, _oAnneeCourante, l_dteJour, ref strLibelle, ref strCodeSemaineType);
      gri_Calendrier.get_Rows(p_intLigne).Cells(p_intColonne).Value = strCodeSemaineType;
      gri_Calendrier.get_Rows(p_intLigne).Cells(p_intColonne + 1).Value = strLibelle;
    }
    _blnActionEncours = false;
    // 'actualiser le détail
    gri_Calendrier.InvalidateColumn(p_intColonne);
  }

  /// <summary>
  /// sTagCalendrier is a struct, since its fields are set on an unassigned local, so l_oTag is a
  /// copy. The refreshed annual code only reaches the column when the tag is written back after the
  /// loop.
  /// </summary>
  private void f_Actualise_Colonne(int p_intColonne)
  {
    sTagCalendrier l_oTag;
    VSDataGridViewColumn l_oColonne = gri_Calendrier.get_Columns(p_intColonne);
    l_oTag = f_getColonneTag(p_intColonne);
    if (l_oTag.strCodeCal.Trim().Length == 0)
      return;

    _blnActionEncours = true;

    // The annual week code and header label are recomputed for the current year before every row
    // of the column is refreshed.
    l_oTag.strCodeSem = _oCtrlCalendriers.getCodeSemaineAnnuelle(l_oTag.strCodeCal, _oAnneeCourante);
    // 'on recupere le libelle de la semaine
    l_oColonne.HeaderText = _oCtrlCalendriers.getLibSemaineAnnuelle(l_oTag.strCodeCal, _oAnneeCourante);

    foreach (VSDataGridViewRow l_oLigne in gri_Calendrier.Rows)
    {
      f_Actualise_Cellule(l_oColonne.Index, l_oLigne.Index);
    }

    // 'on sauvegarde le tag dans la colonne
    l_oColonne.Tag = l_oTag;

    _blnActionEncours = false;
    // 'actualiser le détail
    gri_Calendrier.InvalidateColumn(p_intColonne);
  }

  /// <summary>
  /// Row indexes outside 0 to Rows.Count - 1 are ignored, so -1 or Count returns without changes.
  /// Otherwise every column is refreshed on that row, and columns without a calendar code leave
  /// their cells as they are.
  /// </summary>
  private void f_Actualise_Ligne(int p_intLigne)
  {
    if (p_intLigne < 0 || p_intLigne > gri_Calendrier.Rows.Count - 1)
      return;

    DateTime l_dteJour = f_getDateLigne(p_intLigne);
    _blnActionEncours = true;
    foreach (VSDataGridViewColumn l_oColonne in gri_Calendrier.Columns)
    {
      f_Actualise_Cellule(l_oColonne.Index, p_intLigne);
    }
    _blnActionEncours = false;
    // 'actualiser le détail de la ligne
    gri_Calendrier.InvalidateRow(p_intLigne);
  }
}
