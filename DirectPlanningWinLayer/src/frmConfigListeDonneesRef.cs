/*
 * A list window for the reference data stored in the planning's CONFIG_DONNEE_REF table. It shows
 * the table read-only in a grid sorted by ORDRE, filters it from the grid's filter bar and opens a
 * frmConfigDonneeRef dialog to add, edit, duplicate or view a row. After construction,
 * Formulaire_Configurer must run: it builds the columns, binds _dv_Liste, applies the filter and
 * only then sets _FormulaireCharge, which FilterChanged checks. Deletion goes through the
 * claAppGestionConfigDonneeReference object, whose short-message event is shown as message boxes
 * and detached when the form closes. The grid setup fills _IdxColCodeInterne and _ColumnName_Code,
 * which selection and the actions read later.
 */
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
namespace DirectPlanning.WinLayer
{
  /// <summary>
  /// The grid, filter bar, panels, toolbar and popup items, _dv_Liste, _oLocal, _ModeSaisie and the
  /// flags used here are inherited from frmListeRoot.
  /// </summary>
  [DesignerGenerated]
  public class frmConfigListeDonneesRef : DirectPlanning.WinLayer.frmListeRoot
  {
    private IContainer components;
    internal Panel pan_Haut;
    internal Label lbl_Description;
    /// <summary>
    /// Only the parameterized constructor assigns this, so deletion and the FormClosing unsubscribe
    /// depend on that constructor.
    /// </summary>
    private claAppGestionConfigDonneeReference _oclaGestion;
    /// <summary>
    /// Fixed restriction placed before the filter bar expression; Formulaire_Configurer resets it
    /// to empty.
    /// </summary>
    private string _FiltreListe;
    /// <summary>
    /// Column whose value identifies the current row to Action_Modifier and Action_Supprimer.
    /// </summary>
    private string _ColumnName_Code;
    /// <summary>
    /// Grid column index of the code, set to 1 by DonneeRef_Init_Grille and read by f_Select_Code.
    /// </summary>
    private int _IdxColCodeInterne;

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (frmConfigListeDonneesRef));
      this.pan_Haut = new Panel();
      this.lbl_Description = new Label();
      this.pan_Bas.SuspendLayout();
      this.gri_Liste.BeginInit();
      this.pan_Haut.SuspendLayout();
      this.SuspendLayout();
      this.pan_Bas.Location = new Point(0, 366);
      this.pan_Bas.Size = new Size(663, 36);
      this.btn_Fermer.Location = new Point(649, 6);
      this.grf_Liste.BtnVisible = true;
      this.grf_Liste.Location = new Point(0, 56);
      this.grf_Liste.Size = new Size(663, 24);
      this.gri_Liste.Location = new Point(0, 80);
      this.gri_Liste.Size = new Size(663, 286);
      this.pan_Haut.Controls.Add(this.lbl_Description);
      this.pan_Haut.Dock = DockStyle.Top;
      this.pan_Haut.Location = new Point(0, 27);
      this.pan_Haut.Name = "pan_Haut";
      this.pan_Haut.Size = new Size(663, 29);
      this.pan_Haut.TabIndex = 40;
      this.lbl_Description.AutoSize = true;
      this.lbl_Description.Location = new Point(13, 8);
      this.lbl_Description.Name = "lbl_Description";
      this.lbl_Description.Size = new Size(45, 15);
      this.lbl_Description.TabIndex = 0;
      this.lbl_Description.Text = "Label1";
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.ClientSize = new Size(663, 428);
      this.Controls.Add(this.pan_Haut);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (frmConfigListeDonneesRef);
      this.ShowIcon = true;
      this.Controls.SetChildIndex(this.pan_Haut, 0);
      this.Controls.SetChildIndex(this.pan_Bas, 0);
      this.Controls.SetChildIndex(this.grf_Liste, 0);
      this.Controls.SetChildIndex(this.gri_Liste, 0);
      this.pan_Bas.ResumeLayout(false);
      this.gri_Liste.EndInit();
      this.pan_Haut.ResumeLayout(false);
      this.pan_Haut.PerformLayout();
      this.Activated += new EventHandler(this.frmConfigListeDonneesRef_Activated);
      this.FormClosing += new FormClosingEventHandler(this.frmConfigListeDonneesRef_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public frmConfigListeDonneesRef()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// The business object is built after InitializeComponent, using the bag and planning kept by
    /// the base constructor.
    /// </summary>
    public frmConfigListeDonneesRef(claBag p_oBag, ClaAppPlanning p_oPlanning)
      : base(p_oBag, p_oPlanning)
    {
      this.InitializeComponent();
      this._oclaGestion = new claAppGestionConfigDonneeReference(this._oBag, this._oPlanning);
      // Detached again in frmConfigListeDonneesRef_FormClosing.
      this._oclaGestion.Message_Court += new claAppGestionRoot.Message_CourtEventHandler(this.f_Gestion_Message_Court);
    }

    /// <summary>
    /// Order matters: localize, build columns and bind the view, refresh status, filter, then
    /// restrict buttons for ModeChoix; it always returns true.
    /// </summary>
    public bool Formulaire_Configurer(eModeSaisie p_Mode)
    {
      base.Formulaire_Configurer(p_Mode);
      this._FiltreListe = "";
      // The filter bar is hidden, but Grille_Filtrer_Liste still combines its Filter into the row
      // filter.
      this.grf_Liste.Visible = false;
      this.ts_btn_Liste_Dupliquer.Visible = false;
      this.Formulaire_Localiser();
      this.Formulaire_Liste_Charger();
      this.Formulaire_Raffraichir_Liste(null);
      this.Grille_Filtrer_Liste();
      this.Formulaire_Agencer();
      // Set last so filter-change events raised during setup do not refilter early.
      this._FormulaireCharge = true;
      // Hidden once more after every setup step has run.
      this.ts_btn_Liste_Dupliquer.Visible = false;
      return true;
    }

    private void Formulaire_Raffraichir_Barre_Status()
    {
      // More than one row uses the "#,###" format, e.g. 1234 rows gives "1,234" with a comma group
      // separator; one and zero rows get their own messages.
      if (this._dv_Liste.Count > 1)
        this.bar_Status_pan_0.Text = this._oLocal.GetText(Asy.Id_Res, "_#2792", "%1 éléments trouvés", new string[1]
        {
          this._dv_Liste.Count.ToString("#,###")
        });
      else if (this._dv_Liste.Count == 1)
        this.bar_Status_pan_0.Text = this._oLocal.GetText(Asy.Id_Res, "_#2793", "1 élément trouvé", new string[0]);
      else
        this.bar_Status_pan_0.Text = this._oLocal.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé", new string[0]);
      this.bar_Status_pan_1.Text = "";
      // The popup is rebuilt on each refresh so it offers only New, Modify and Delete.
      this.ts_popr_Liste.Items.Clear();
      this.ts_popr_Liste.Items.Add(this.ts_pop_Liste_Nouveau);
      this.ts_popr_Liste.Items.Add(this.ts_pop_Liste_Modifier);
      this.ts_popr_Liste.Items.Add(this.ts_pop_Liste_Supprimer);
    }

    private void Formulaire_Agencer()
    {
      // Only ModeChoix changes anything: creation, duplication, deletion and reordering are
      // disabled, while Modify stays enabled and is relabelled "Afficher" by Formulaire_Localiser.
      if (this._ModeSaisie != eModeSaisie.ModeChoix)
        return;
      this.ts_btn_Liste_Dupliquer.Enabled = false;
      this.ts_btn_Liste_Nouveau.Enabled = false;
      this.ts_btn_Liste_Supprimer.Enabled = false;
      this.ts_btn_Liste_Up.Enabled = false;
      this.ts_btn_Liste_Down.Enabled = false;
      this.ts_pop_Liste_Nouveau.Enabled = false;
      this.ts_pop_Liste_Dupliquer.Enabled = false;
      this.ts_pop_Liste_Supprimer.Enabled = false;
    }

    protected override void Formulaire_Localiser()
    {
      base.Formulaire_Localiser();
      this.Text = this._oLocal.GetText(Asy.Id_Res, "_#3628", "Configuration des données de référence", new string[0]);
      this.lbl_Description.Text = this._oLocal.GetText(Asy.Id_Res, "_#3629", "Les données de référence sont utilisées pour typer les zones configurables (celles des entités par exemple)", new string[0]);
      this.ts_btn_Liste_Nouveau.ToolTipText = this._oLocal.GetText(Asy.Id_Res, "_#3630", "Nouvelle donnée de référence ", new string[0]);
      this.ts_btn_Liste_Supprimer.ToolTipText = this._oLocal.GetText(Asy.Id_Res, "_#3632", "Supprimer la donnée de référence", new string[0]);
      if (this._ModeSaisie == eModeSaisie.ModeChoix)
      {
        this.ts_btn_Liste_Modifier.Text = this._oLocal.GetText(Asy.Id_Res, "_#1589", "Afficher", new string[0]);
        this.ts_btn_Liste_Modifier.ToolTipText = this._oLocal.GetText(Asy.Id_Res, "_#3871", "Afficher la donnée de référence", new string[0]);
        this.ts_pop_Liste_Modifier.Text = this._oLocal.GetText(Asy.Id_Res, "_#1589", "Afficher", new string[0]);
      }
      else
        this.ts_btn_Liste_Modifier.ToolTipText = this._oLocal.GetText(Asy.Id_Res, "_#3631", "Modifier la donnée de référence", new string[0]);
    }

    /// <summary>
    /// Columns are defined before the view is bound so the table style's mapping name is already
    /// present.
    /// </summary>
    protected override void Formulaire_Liste_Charger()
    {
      this.DonneeRef_Init_Grille();
      this.DonneeRef_Charger_Liste();
      this.DonneeRef_Ajouter_MenusBoutons();
    }

    /// <summary>
    /// A null p_Code skips reselection; the cast needs the DataView bound by
    /// DonneeRef_Charger_Liste.
    /// </summary>
    public override void Formulaire_Raffraichir_Liste(object p_Code = null)
    {
      this.Formulaire_Raffraichir_Barre_Status();
      if (p_Code != null)
        this.f_Select_Code(p_Code);
      DataView dataSource = (DataView) this.gri_Liste.DataSource;
      int count = dataSource.Count;
      this.gri_Liste.Refresh();
      this.ts_btn_Liste_Down.Enabled = count > 0;
      this.ts_btn_Liste_Up.Enabled = count > 0;
    }

    /// <summary>
    /// Linear scan comparing string forms of each row's code cell with p_Code, so code 5 matches a
    /// cell holding 5; it selects the first match. Any exception is swallowed, which leaves the
    /// selection unchanged.
    /// </summary>
    private void f_Select_Code(object p_Code)
    {
      checked
      {
        try
        {
          int num = this._dv_Liste.Count - 1;
          int index = 0;
          while (index <= num)
          {
            if (Conversions.ToString(this.gri_Liste[index, this._IdxColCodeInterne]) == Conversions.ToString(p_Code))
            {
              this.gri_Liste.Select(index);
              break;
            }
            ++index;
          }
        }
        catch (Exception)
        {
        }
      }
    }

    /// <summary>
    /// When this form has an owner, the owner is repainted each time this form becomes active.
    /// </summary>
    private void frmConfigListeDonneesRef_Activated(object sender, EventArgs e)
    {
      if (this.Owner == null)
        return;
      this.Owner.Refresh();
    }

    /// <summary>
    /// Exceptions while detaching are ignored so closing is never blocked.
    /// </summary>
    private void frmConfigListeDonneesRef_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        this._oclaGestion.Message_Court -= new claAppGestionRoot.Message_CourtEventHandler(this.f_Gestion_Message_Court);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Builds three read-only, sortable columns: ORDRE as "#" (35 px), NUM_DONNEE_REF (150 px) and
    /// the label (150 px, autosized). The style's MappingName is the table name, so it applies to
    /// the view over that table.
    /// </summary>
    private void DonneeRef_Init_Grille()
    {
      checked
      {
        DataGridTableStyle table = new DataGridTableStyle();
        VSDataGridTextBoxColumn[] dataGridTextBoxColumnArray = new VSDataGridTextBoxColumn[3];
        int index = 0;
        while (index <= 2)
        {
          dataGridTextBoxColumnArray[index] = new VSDataGridTextBoxColumn(index);
          dataGridTextBoxColumnArray[index].CellFormat += new VSFormatCellEventHandler(this.Grille_FormatterCellules);
          ++index;
        }
        this.gri_Liste.TableStyles.Add(table);
        table.GridColumnStyles.AddRange(dataGridTextBoxColumnArray);
        table.GridLineStyle = DataGridLineStyle.None;
        table.MappingName = this._oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.TableName;
        table.ReadOnly = true;
        table.RowHeadersVisible = false;
        table.AllowSorting = true;
        dataGridTextBoxColumnArray[0].HeaderText = "#";
        dataGridTextBoxColumnArray[0].MappingName = this._oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.ORDREColumn.ColumnName;
        dataGridTextBoxColumnArray[0].Width = 35;
        dataGridTextBoxColumnArray[0].ColumnType = eTextBoxColumnType.Integer;
        dataGridTextBoxColumnArray[1].HeaderText = this._oLocal.GetText(Asy.Id_Res, "_#3633", "N° de donnée", new string[0]);
        dataGridTextBoxColumnArray[1].MappingName = this._oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.NUM_DONNEE_REFColumn.ColumnName;
        dataGridTextBoxColumnArray[1].Width = 150;
        dataGridTextBoxColumnArray[1].ColumnType = eTextBoxColumnType.Integer;
        // Must equal the array position of the NUM_DONNEE_REF column; if columns are reordered,
        // this index must be updated to match.
        this._IdxColCodeInterne = 1;
        dataGridTextBoxColumnArray[2].HeaderText = this._oLocal.GetText(Asy.Id_Res, "_#3622", "Libellé de la donnée", new string[0]);
        dataGridTextBoxColumnArray[2].MappingName = this._oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.LABEL_DONNEE_REFColumn.ColumnName;
        dataGridTextBoxColumnArray[2].Width = 150;
        dataGridTextBoxColumnArray[2].Autosize = true;
        // Run after all widths and the Autosize flag are set.
        this.gri_Liste.CalcAutosize();
        this._ColumnName_Code = this._oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.NUM_DONNEE_REFColumn.ColumnName;
      }
    }

    /// <summary>
    /// Called by Formulaire_Liste_Charger but adds no menus or buttons.
    /// </summary>
    private void DonneeRef_Ajouter_MenusBoutons()
    {
    }

    private void DonneeRef_Charger_Liste()
    {
      // A new view is created on each load. Sorting by ORDRE sets the display order, and the
      // actions read _dv_Liste[CurrentRowIndex], so grid row index and view index must match.
      this._dv_Liste = new DataView();
      this._dv_Liste.Table = this._oPlanning.dsDonneesReference.CONFIG_DONNEE_REF;
      this._dv_Liste.Sort = this._oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.ORDREColumn.ColumnName;
      this.gri_Liste.DataSource = this._dv_Liste;
      this.gri_Liste.DataMember = "";
      this.grf_Liste.DataGrid = this.gri_Liste;
    }

    /// <summary>
    /// Joins _FiltreListe and the filter bar expression with SqlTools.addAnd. If the bar reports a
    /// syntax error, the filter is cleared silently; if the DataView rejects the expression, it is
    /// cleared and a warning is shown. Afterwards the status is refreshed and the first row is
    /// selected.
    /// </summary>
    private void Grille_Filtrer_Liste()
    {
      string Restrict = "";
      bool FiltreValide = true;
      this.Cursor = Cursors.WaitCursor;
      this.gri_Liste.UnSelectAllRows();
      string RestrictIn = Restrict + this._FiltreListe;
      if (this.grf_Liste.SyntaxError)
      {
        FiltreValide = false;
        this._dv_Liste.RowFilter = "";
      }
      else
        SqlTools.addAnd(ref RestrictIn, this.grf_Liste.Filter);
      if (FiltreValide)
      {
        try
        {
          // Makes filter string comparisons ignore case on the whole table.
          this._dv_Liste.Table.CaseSensitive = false;
          this._dv_Liste.RowFilter = RestrictIn;
        }
        catch (Exception)
        {
          this._dv_Liste.RowFilter = "";
          MessageBox.Show(this._oLocal.GetText(Asy.Id_Res, "_#0986", "La syntaxe d'une des expressions de filtrage est incorrecte.", new string[0]), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
      this.Formulaire_Raffraichir_Barre_Status();
      if (this._dv_Liste.Count > 0)
        this.gri_Liste.Select(0);
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Each cell gets its row's brushes from the grid.
    /// </summary>
    private void Grille_FormatterCellules(object sender, VSFormatCellEventArgs e)
    {
      this.gri_Liste.SetRowBrushes(e);
    }

    /// <summary>
    /// Ignored until Formulaire_Configurer has finished.
    /// </summary>
    public override void FilterChanged()
    {
      if (!this._FormulaireCharge)
        return;
      this.Grille_Filtrer_Liste();
    }

    /// <summary>
    /// Double-click edits the row, or shows it in ModeChoix.
    /// </summary>
    public override void Grille_DoubleClick(object sender, VSCellPositionEventArgs e)
    {
      this.Action_Modifier(false);
    }

    /// <summary>
    /// Add mode passes -1 as the code; an OK result marks the input as saved for the base form.
    /// </summary>
    protected override void Action_Nouveau()
    {
      frmConfigDonneeRef frmConfigDonneeRef = new frmConfigDonneeRef(this._oBag, this._oPlanning, this);
      frmConfigDonneeRef.Formulaire_Configurer(eModeSaisie.Ajout, -1);
      if (frmConfigDonneeRef.ShowDialog(this) == DialogResult.OK)
        this._SaisieEnregistree = true;
      frmConfigDonneeRef.Dispose();
    }

    protected override void Action_Modifier(bool p_Dupliquer)
    {
      frmConfigDonneeRef frmConfigDonneeRef = new frmConfigDonneeRef(this._oBag, this._oPlanning, this);
      if (this.gri_Liste.CurrentRowIndex == -1)
        return;
      // The code is read from the view row at the grid's current index and converted to short, so
      // a value outside the short range throws.
      object obj = this._dv_Liste[this.gri_Liste.CurrentRowIndex].Row[this._ColumnName_Code];
      // ModeChoix opens read-only display; otherwise p_Dupliquer chooses Duplication over
      // Modification.
      if (this._ModeSaisie == eModeSaisie.ModeChoix)
        frmConfigDonneeRef.Formulaire_Configurer(eModeSaisie.ModeChoix, Conversions.ToShort(obj));
      else if (p_Dupliquer)
        frmConfigDonneeRef.Formulaire_Configurer(eModeSaisie.Duplication, Conversions.ToShort(obj));
      else
        frmConfigDonneeRef.Formulaire_Configurer(eModeSaisie.Modification, Conversions.ToShort(obj));
      if (frmConfigDonneeRef.ShowDialog(this) == DialogResult.OK)
        this._SaisieEnregistree = true;
      frmConfigDonneeRef.Dispose();
      frmConfigDonneeRef = null;
      // Repaints the grid so changes made by the dialog appear.
      this.gri_Liste.Refresh();
    }

    protected override void Action_Supprimer()
    {
      // The check uses the planning's ModeSaisie rather than the form's, and returns when no row
      // is current.
      if (this._oPlanning.ModeSaisie == eModeSaisie.ModeChoix || !(this.gri_Liste.CurrentRowIndex != -1))
        return;
      object p_Code = this._dv_Liste[this.gri_Liste.CurrentRowIndex].Row[this._ColumnName_Code];
      // Decharger clears any earlier load. Enabling messages lets the business object raise
      // Message_Court, which f_Gestion_Message_Court shows. Load, delete, validate and save run in
      // sequence, and a failing step skips the rest.
      this._oclaGestion.Decharger();
      this._oclaGestion.Active_Evenement_Message = true;
      if (this._oclaGestion.Charger(p_Code))
      {
        this._oclaGestion.Supprimer();
        // Passed by reference; its value after Valider is not used here.
        int p_IdSite = -1;
        if (this._oclaGestion.Valider(ref p_IdSite))
        {
          this._oclaGestion.Enregistrer();
          this._SaisieEnregistree = true;
        }
      }
      this._oclaGestion.Decharger();
      this.gri_Liste.Refresh();
    }

    /// <summary>
    /// Shows the message box over this form when it is visible, otherwise over the first open form;
    /// the chosen button goes back through p_Args.Retour.
    /// </summary>
    private void f_Gestion_Message_Court(
      string p_strMessage,
      string p_strTitre,
      MessageBoxButtons p_Boutons,
      MessageBoxIcon p_Icon,
      AppGestionArg p_Args)
    {
      if (this.Visible)
        p_Args.Retour = MessageBox.Show(this, p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
      else
        p_Args.Retour = MessageBox.Show(Application.OpenForms[0], p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
    }
  }
}
